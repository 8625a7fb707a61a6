/*
 * Opens a record registration screen that adds two behaviours on top of the base screen. The first
 * is a default value for one product attribute, fetched when the screen opens and refreshed after
 * each SAIBAN_RESULT. The second is an external-user mode that works inside one publish folder. In
 * that mode, getDispData first runs a folder check through checkGaibuUserDisp, which stores the
 * folder's attribute group; the combo box and group comparison then use that group. Dropped or
 * referenced files are filtered by the same check, and records with a good SAIBAN_RESULT are added
 * to the folder afterwards. Single and bulk check-in require a comment for each attached file,
 * check for the CAD conversion console when needed, upload, check in and then upload the converted
 * PDF files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Stec.Common.Exception;

using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using DrawingManagement.Common;
using DrawingManagement.Window;
using DrawingManagementCommon.Zokusei;
using Newtonsoft.Json;
using DrawingManagementCommon.Common;
using DrawingManagementParking.Const;
using System.Data;
using DrawingManagementParking.Common;

namespace DrawingManagementParking.Window
{
    public partial class G0005P_SaibanToroku : G0005_SaibanToroku
    {
        /// <summary>外部ユーザーフラグ</summary>
        private bool isGaibuUser = DrawingManagementParking.Data.SystemVariable.IsExternalUser;

        /// <summary>閉じるボタン押下で画面を閉じるフラグ</summary>
        private bool isCloseType = false;

        /// <summary>大本設定-前共通属性グループID</summary>
        private string commonZokuseiGroupId;
        /// <summary>大本設定-前製品属性項目ID</summary>
        private string seihinZokuseiKomokuId;

        /// <summary>公開先フォルダグループの情報</summary>
        private DataTable publishZokuseiGroup;
        /// <summary>公開先フォルダグループID</summary>
        private string publishZokuseiGroupId;

        /// <summary>CAD変換対象の拡張子リスト</summary>
        private List<string> convExtensions;

        /// <summary>コンポーネント</summary>
        private IContainer components = null;

        #region 外部ユーザー用プロパティ
        /// <summary>
        /// Folder that an external user works in; getDispData refuses to open the screen when it is
        /// blank, and it is sent as FolderId in both the check request and the publish request.
        /// </summary>
        public string PublishFolderId { get; set; }
        #endregion

        /// <summary>
        /// コンストラクター
        /// </summary>
        public G0005P_SaibanToroku()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <returns></returns>
        protected override bool getDispData()
        {
            // The external-user check must run before base.getDispData, so that
            // publishZokuseiGroup and prmZokuseiGroupId are already filled from the folder when
            // the base initialisation runs.
            if (this.isGaibuUser)
            {
                if (String.IsNullOrWhiteSpace(this.PublishFolderId))
                {
                    //処理できませんでした。[{0}先のフォルダが指定できません。何度も発生する場合は管理者に連絡してください。]
                    DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(LabelId.LABEL_0199));
                    return false;
                }

                //該当フォルダを確認する
                if (!this.checkGaibuUserDisp(NG_CHECK_TYPE.INIT))
                {
                    return false;
                }
            }


            //初期処理
            bool result = base.getDispData();
            // A failed base initialisation returns at once, so the INIT_PARKING request below is
            // never sent.
            if (!result)
            {
                return result;
            }


            //外部ユーザーが独自設定
            if (this.isGaibuUser)
            {
                //公開先フォルダの属性グループIDと、画面の属性グループIDが等しくない場合
                if (!this.publishZokuseiGroupId.Equals(this.prmZokuseiGroupId))
                {
                    //処理できませんでした。[{0}先のフォルダが指定できません。何度も発生する場合は管理者に連絡してください。]
                    DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(LabelId.LABEL_0199));
                    // Reached when the base initialisation left prmZokuseiGroupId different from
                    // the folder's group, which checkGaibuUserDisp(INIT) had copied into it; the
                    // screen then does not open.
                    return false;
                }
            }


            //結果を初期化
            result = false;

            //Web通信
            using (var req = new DmsWebRequest(this))
            {
                req.WebAPI = CustomWebAPI.G0005_Saiban;
                req.ProcId = ProcDefine.GetData;
                req.ProcName = DmsLanguage.GetText(LabelId.LABEL_0099);

                //パラメータセット
                req.SetParams(REQ_PARAMS.Type, PROC_TYPE_PARKING.INIT_PARKING.ToString());

                //通信送信
                var task = req.DoPostAsync();
                // Reading Result waits synchronously for the post to finish before any response
                // field is read.
                if (task.Result)
                {
                    // An empty ResMessageId marks success; any message ID leaves result false, so
                    // the screen does not open.
                    if (String.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        //結果を取得
                        this.commonZokuseiGroupId = req.DeserializeObject<string>(REQ_PARAMS_P.CommonZokuseiGroupId.ToString());
                        this.seihinZokuseiKomokuId = req.DeserializeObject<string>(REQ_PARAMS_P.SeihinZokuseiKomokuId.ToString());
                        string preSeihinValue = req.DeserializeObject<string>(REQ_PARAMS_P.PreSeihinValue.ToString());
                        // A blank previous value leaves the column's INIT as the base set it.
                        if (!String.IsNullOrWhiteSpace(preSeihinValue))
                        {
                            this.setSeihinData(preSeihinValue, this.commonZokuseiGroupId, this.seihinZokuseiKomokuId, this._dispColumnList);
                        }

                        result = true;
                    }
                }
            }

            // True only when the INIT_PARKING post succeeded without a message ID; both earlier
            // failures have already returned false.
            return result;
        }

        /// <summary>
        /// 指定した前製品属性項目の初期値を、画面情報で設定されている情報(this._dispColumnList)に設定する
        /// </summary>
        /// <param name="preSeihinValue">前製品属性値</param>
        /// <param name="zokuseiGroupId">属性グループID</param>
        /// <param name="zokuseiKomokuId">製品属性項目ID</param>
        /// <param name="dispColumnList">this._dispColumnList</param>
        private void setSeihinData(string preSeihinValue, string zokuseiGroupId, string zokuseiKomokuId, List<ZokuseiKomoku> dispColumnList)
        {
            // Linear scan: only the first column whose group ID and item ID both match gets the
            // new INIT. Later matching columns are untouched, and when nothing matches the list is
            // left unchanged.
            foreach (var col in dispColumnList)
            {
                if (zokuseiGroupId.Equals(col.ZOKUSEI_GROUP_ID) && zokuseiKomokuId.Equals(col.ZOKUSEI_KOMOKU_ID))
                {
                    //初期値を設定
                    col.INIT = preSeihinValue;
                    break;
                }
            }
        }

        /// <summary>
        /// スプレッドに一覧を表示し、前製品属性値の初期値を設定する
        /// </summary>
        protected override void setListData()
        {
            // The base fills the grid first; the default is then written over it.
            base.setListData();

            SheetView sheet = this.Spd_SaibanList.ActiveSheet;
            int rowCount = sheet.Rows.Count;

            // Stays empty when no display column matches, and in that case nothing is written
            // unless colIdxList has an entry for an empty column name.
            string setPreSeihinValue = "";

            //列名取得：前製品属性値
            string bindPreSeihinCol = "";
            foreach (var col in this._dispColumnList)
            {
                if (this.commonZokuseiGroupId.Equals(col.ZOKUSEI_GROUP_ID) && this.seihinZokuseiKomokuId.Equals(col.ZOKUSEI_KOMOKU_ID))
                {
                    setPreSeihinValue = col.GetInitValue();
                    bindPreSeihinCol = col.BindColumnName();
                    break;
                }
            }

            //存在しない列は設定しない
            if (this.colIdxList.ContainsKey(bindPreSeihinCol))
            {
                // Only rows whose IS_WARNING text is "0" get the default; for example, with
                // IS_WARNING values 0, 1, 0, rows 0 and 2 are overwritten and row 1 keeps its
                // value.
                for (int i = 0; i < rowCount; i++)
                {
                    //判定が"0"の場合、セットを実施する
                    if (string.Equals("0", sheet.Cells[i, this.colIdxList[COLUMNS.IS_WARNING.ToString()]].Text))
                    {
                        sheet.Cells[i, this.colIdxList[bindPreSeihinCol]].Text = setPreSeihinValue;
                    }
                }
            }

        }

        /// <summary>
        /// 採番結果処理
        /// </summary>
        /// <param name="regList">採番結果リスト</param>
        protected override void setSaibanResultData(DataTable regList)
        {
            // The base handles the result table first; this override only derives the new default
            // and publishes records.
            base.setSaibanResultData(regList);

            string changedPreSeihinValue = "";

            //大本設定-前共通属性グループID、大本設定-前製品属性項目IDで絞り込む
            var zokuseiFilter = new StringBuilder();
            // Builds a DataTable.Select expression with both IDs in single quotes, e.g.
            // ZOKUSEI_GROUP_ID = 'G1' and ZOKUSEI_KOMOKU_ID = 'K9'.
            zokuseiFilter.Append($"{TBW_ZOKUSEI.ZOKUSEI_GROUP_ID} = '{this.commonZokuseiGroupId}' and ");
            zokuseiFilter.Append($"{TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID} = '{this.seihinZokuseiKomokuId}'");
            var zokuseiFilterStr = zokuseiFilter.ToString();


            var isExecute = false;

            //実行結果が正常のレコード
            for (int i = regList.Rows.Count - 1; i >= 0; i--)
            {
                var reg = regList.Rows[i];

                // Each result row carries its attribute values as a nested DataTable.
                var zokuseiListDt = (DataTable)reg["ZOKUSEI_VALUE_LIST"];

                if (reg["SAIBAN_RESULT"].ToString().Equals("1"))
                {
                    isExecute = true;

                    //前製品属性値を取得
                    var preSeihinValueRow = zokuseiListDt.Select(zokuseiFilterStr);
                    if (preSeihinValueRow.Length != 0)
                    {
                        changedPreSeihinValue = preSeihinValueRow[0]["ZOKUSEI_VALUE"].ToString();
                    }

                    break;
                }
            }

            // A blank or missing value keeps the current default.
            if (!string.IsNullOrWhiteSpace(changedPreSeihinValue))
            {
                //指定した属性項目の初期値を更新する
                this.setSeihinData(changedPreSeihinValue, this.commonZokuseiGroupId, this.seihinZokuseiKomokuId, this._dispColumnList);
            }

            //外部ユーザーでかつ採番が正常にできた場合、公開先フォルダに登録する
            if (isExecute && this.isGaibuUser)
            {
                // Runs only when at least one row had SAIBAN_RESULT "1" and the user is external.
                this.registerSaibanFolderList(regList);
            }
        }

        /// <summary>
        /// フォルダ確認チェック
        /// </summary>
        /// <param name="type">区分</param>
        /// <param name="fileName">ファイル名(ファイル参照の場合のみ使用する)</param>
        /// <returns>実行結果（一つでもエラーが在ったら、FALSEになる）</returns>
        private bool checkGaibuUserDisp(NG_CHECK_TYPE type, string fileName = null)
        {
            //Web通信
            using (var req = new DmsWebRequest(this))
            {
                // Sends a CHECK_NG_PARKING request carrying the check type, the folder ID and the
                // current _searchList.
                req.WebAPI = CustomWebAPI.G0005_Saiban;
                req.ProcId = ProcDefine.Check;
                req.ProcName = DmsLanguage.GetText(LabelId.LABEL_0199);

                //パラメータセット
                req.SetParams(REQ_PARAMS.Type, PROC_TYPE_PARKING.CHECK_NG_PARKING.ToString());
                req.SetParams(REQ_PARAMS_P.TargetName, DmsLanguage.GetText(LabelId.LABEL_0115));
                req.SetParams(REQ_PARAMS_P.NGCheckType, type.ToString());
                req.SetParams(ConstValueParking.ReqParams.FolderId, this.PublishFolderId);

                // For a single referenced file, _searchList is rebuilt as one row with a blank
                // RECORD_ID and that file name, so the server checks only that file.
                if (type == NG_CHECK_TYPE.REF_FILE)
                {
                    //リストを更新
                    this.newSearchList();

                    //新規行を作成
                    var row = this._searchList.NewRow();
                    row[TBW_RECORD.RECORD_ID.ToString()] = "";
                    row[TBW_FILE.FILE_NAME.ToString()] = fileName;

                    this._searchList.Rows.Add(row);
                }

                //一覧情報
                req.SetParams(REQ_PARAMS.List, this._searchList);

                //通信送信
                var task = req.DoPostAsync();
                // Any failed post or returned message ID falls through to return false.
                if (task.Result)
                {
                    if (String.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        // Only INIT reads the folder group. It takes the first row's ID and also
                        // writes it into prmZokuseiGroupId, the value that getDispData later
                        // compares.
                        if (type == NG_CHECK_TYPE.INIT)
                        {
                            //公開先フォルダグループ
                            this.publishZokuseiGroup = req.DeserializeObject<DataTable>(REQ_PARAMS_P.PublishGroupInfo);
                            this.publishZokuseiGroupId = this.publishZokuseiGroup.Rows[0]["ZOKUSEI_GROUP_ID"].ToString();

                            this.prmZokuseiGroupId = this.publishZokuseiGroupId;
                        }

                        //NGリスト・参照可能リストを取得
                        var ngList = req.DeserializeObject<List<DmsRecordFile>>(REQ_PARAMS_P.DispNGList);
                        var clearList = req.DeserializeObject<DataTable>(REQ_PARAMS_P.DispClearList);


                        //ファイル参照の場合
                        if (type == NG_CHECK_TYPE.REF_FILE)
                        {
                            // A referenced file passes if the server returned any clear row;
                            // otherwise the message ID of the first NG entry is shown and false is
                            // returned. _searchList keeps the single file row either way.
                            if (clearList.Rows.Count > 0)
                            {
                                return true;
                            }
                            else
                            {
                                var messageId = ngList[0].MessageId;

                                DMSMessageBox.ShowMessage(messageId, DmsLanguage.GetText(LabelId.LABEL_0199));
                                return false;
                            }
                        }


                        //指定フォルダ内のファイル一覧
                        if (clearList.Rows.Count > 0)
                        {
                            this._searchList = clearList;
                        }
                        else
                        {
                            this.newSearchList();
                        }


                        // NG entries are reported together but do not fail the check; only a
                        // failed post or message ID returns false.
                        if (ngList.Count > 0)
                        {
                            DrawingManagement.Common.DmsCommand.ShowBulkMessageWithMultiReason(
                                ngList, "I0007", DmsLanguage.GetText(LabelId.LABEL_0099));
                        }


                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 採番結果[正常]のレコードを公開先フォルダに登録する
        /// </summary>
        /// <param name="regList">採番結果リスト</param>
        private void registerSaibanFolderList(DataTable regList)
        {
            // Despite its name, this list collects the records with SAIBAN_RESULT "1"; it is shown
            // only if publishing fails.
            var ngList = new List<DmsRecordFile>();

            SheetView sheet = this.Spd_SaibanList.ActiveSheet;

            // Grid column holding RECORD_ID, used both as the search range and to read each
            // record's row.
            int iRecordId = this.colIdxList[TBW_RECORD.RECORD_ID.ToString()];

            //実行結果が正常のレコードは、レコードIDを取得する
            for (int i = 0; i < regList.Rows.Count; i++)
            {
                var reg = regList.Rows[i];
                
                // Only rows whose SAIBAN_RESULT value equals "1" are published.
                if ("1".Equals(reg["SAIBAN_RESULT"]))
                {
                    var recordId = reg["RECORD_ID"].ToString();

                    //スプレッドの行を取得するために、レコードIDで検索する
                    int findRow = -1;
                    int findCol = -1;
                    // Searches the RECORD_ID column across all grid rows to find the row of this
                    // record, whose record number cell is then read.
                    this.Spd_SaibanList.Search(0, recordId, true, true, true, false, 0, iRecordId, sheet.Rows.Count, iRecordId, ref findRow, ref findCol);

                    string recordNo = sheet.Cells[findRow, this.recordNoIdx].Text;

                    //レコードNO・レコードID
                    var dr = new DmsRecordFile { RECORD_ID = recordId, RECORD_NAME = recordNo };
                    ngList.Add(dr);
                }
            }

            bool addExecute = false;

            //対象フォルダに子要素登録する
            var addRecordIds = DrawingManagement.Common.DmsCommand.DelDupOrBlank(ngList.Select(s => s.RECORD_ID).ToArray());

            //Web通信
            using (var req2 = new DmsWebRequest(this))
            {
                req2.WebAPI = CustomWebAPI.G0005_Saiban;
                // Sends a PUBLISH_PARKING AddData request with the record IDs and the folder ID.
                req2.ProcId = ProcDefine.AddData;
                req2.ProcName = DmsLanguage.GetText(LabelId.LABEL_0199);

                //パラメータセット
                req2.SetParams(REQ_PARAMS.Type, PROC_TYPE_PARKING.PUBLISH_PARKING.ToString());
                req2.SetParams(ConstValueParking.ReqParams.RecordIds, addRecordIds);
                req2.SetParams(ConstValueParking.ReqParams.FolderId, this.PublishFolderId);

                //通信送信
                var task2 = req2.DoPostAsync();
                if (task2.Result)
                {
                    if (String.IsNullOrWhiteSpace(req2.ResMessageId))
                    {
                        addExecute = true;
                    }
                }
            }

            //実行失敗したら
            if (!addExecute)
            {
                // Success is silent; on a failed post or any message ID, the collected records are
                // listed under IP0003.
                DrawingManagement.Common.DmsCommand.ShowSingleMessageWithBulkList(ngList, "IP0003", null, 1);
            }
        }

        /// <summary>
        /// ファイル参照画面からドラッグ＆ドロップされたファイル一覧をスプレッドに追加する処理
        /// </summary>
        protected override void addDragDropFileListToSpread()
        {
            //外部ユーザーは事前チェックしてからのスプレッドに追加する
            if (this.isGaibuUser)
            {
                // External users' dropped files are first filtered by the server. Files that fail
                // are reported and removed from _searchList, and an empty list adds nothing.
                if (!this.checkGaibuUserDisp(NG_CHECK_TYPE.DROP_LIST))
                {
                    return;
                }

                if (this._searchList.Rows.Count == 0) return;

                // While set, searchSaibanRecordByFileName skips its per-file check. That check
                // would otherwise replace _searchList with a single row.
                this.isPreCheckComp = true;
            }

            // The finally block lowers the flag even if the base throws, so later single-file
            // lookups are checked again.
            try
            {
                //基底処理
                base.addDragDropFileListToSpread();
            }
            finally
            {
                //プロパティに初期値を代入
                this.isPreCheckComp = false;
            }
        }

        /// <summary>
        /// Raised only during addDragDropFileListToSpread for external users.
        /// </summary>
        private bool isPreCheckComp = false;
        /// <summary>
        /// 指定したファイル名がDBで発番済みの場合の処理
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>検索結果</returns>
        protected override DataTable searchSaibanRecordByFileName(string fileName, out bool result)
        {
            //外部ユーザーは事前チェックしてから検索する
            if (this.isGaibuUser)
            {
                //事前チェック済みの場合は実行しない
                if (!this.isPreCheckComp)
                {
                    // A file the folder check rejects returns an empty table with result false,
                    // and the base search is not called.
                    if (!this.checkGaibuUserDisp(NG_CHECK_TYPE.REF_FILE, fileName))
                    {
                        result = false;
                        return new DataTable();
                    }
                }
            }

            // Internal users and pre-checked files go straight to the base search.
            return base.searchSaibanRecordByFileName(fileName, out result);
        }

        /// <summary>
        /// コンボボックスに属性グループを設定する
        /// </summary>
        protected override void setZokuseiGroupCombobox(DmsWebRequest req)
        {
            //内部ユーザー
            if (!this.isGaibuUser)
            {
                base.setZokuseiGroupCombobox(req);
            }
            //外部ユーザー[公開先フォルダグループ]
            else
            {
                // initFlg is raised only while the combo is refilled and is lowered right after.
                initFlg = true;
                // No blank entry is added, so the combo holds only the folder group rows fetched
                // by the INIT check; that check must already have run.
                this.Cmb_ZokuseiGroup.FirstBlank = false;
                this.Cmb_ZokuseiGroup.setDataTable(this.publishZokuseiGroup, "ZOKUSEI_GROUP_NAME", "ZOKUSEI_GROUP_ID");
                initFlg = false;
            }
        }

        /// <summary>
        /// 各コントロールの活性設定を行う
        /// </summary>
        public override void setEnabledControl()
        {
            //基底処理
            base.setEnabledControl();

            // External users cannot change the group, which keeps prmZokuseiGroupId equal to the
            // folder's group.
            if (this.isGaibuUser)
            {
                //属性グループは使用できない
                this.Cmb_ZokuseiGroup.Enabled = false;
            }
        }

        /// <summary>
        /// スプレッドでボタンを押したときの処理
        /// </summary>
        protected override async void Spd_SaibanList_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            try
            {
                var btnTxt = e.EditingControl.Text;

                // Only the button whose text matches LABEL_0074 is handled here; every other grid
                // button goes to the base handler.
                if (!btnTxt.Equals(DmsLanguage.GetText(LabelId.LABEL_0074).ToString()))
                {
                    base.Spd_SaibanList_ButtonClicked(sender, e);
                    return;
                }

                var sheet = this.Spd_SaibanList.ActiveSheet;

                //エラー背景色をクリア
                this.Cmb_ZokuseiGroup.ResetErrorColor();
                // Error colours from an earlier attempt are cleared before the new checks colour
                // any cell.
                this.resetSpreadErrorColor(sheet);

                bool bResult = true;

                //レコード
                DataRow selectRow = ((DataTable)this.Spd_SaibanList.DataSource).Rows[e.Row];
                var recordId = selectRow[TBW_RECORD.RECORD_ID.ToString()].ToString();

                var cadToPdf = new CadToPdf();
                var uploadParkingChecker = new DmsCheckInUpload_Parking(this);

                //更新対象にCAD変換ファイルがあれば、コンソールチェックを行う
                var localFilePath = selectRow["LOCAL_PATH"].ToString();
                var isExistFile = !string.IsNullOrWhiteSpace(localFilePath);

                var uploadHasError = false;
                // The console check runs only when this row needs CAD conversion; a missing
                // console ends the click.
                if (HasCadConvertFiles(uploadParkingChecker, new List<DataRow>() { selectRow }, ref uploadHasError))
                {
                    if (!cadToPdf.CheckConsoleExists()) return;
                }
                //変換ファイルの取得に失敗した場合は終了
                if (uploadHasError)
                {
                    // hasError is set when the server could not return conversion data, and
                    // check-in is not attempted.
                    return;
                }

                //アップロードファイルがあるかどうか
                if (isExistFile)
                {
                    var fileComment = sheet.Cells[e.Row, this.colIdxList[TBW_FILE.FILE_COMMENT.ToString()]].Value?.ToString();

                    // An attached file requires a comment; the thrown LogicException colours the
                    // cell and is shown by the catch below.
                    if (string.IsNullOrWhiteSpace(fileComment))
                    {
                        //背景色を設定する
                        this.setSpreadErrorColor(sheet, e.Row, this.colIdxList[TBW_FILE.FILE_COMMENT.ToString()]);
                        //E0002 未入力エラー：{0}は必ず入力してください。
                        throw new LogicException("E0002", sheet.ColumnHeader.Cells[0, this.colIdxList[TBW_FILE.FILE_COMMENT.ToString()]].Text);
                    }

                    var fileUploadItems = new List<DmsFileUploadItem>();
                    var fileUploadItem = new DmsFileUploadItem(selectRow);
                    // Flag value "0" is set on every item uploaded from this handler and from the
                    // bulk check-in.
                    fileUploadItem.Drag_Drop_Flag = "0";
                    fileUploadItems.Add(fileUploadItem);

                    //アップロードファイルのチェック
                    if (this.checkBeforeUpload(btnTxt, fileUploadItems))
                    {
                        //ファイルアップロード
                        bResult = this.uploadFile(btnTxt, fileUploadItems, false);
                    }
                    else
                    {
                        return;
                    }
                }

                // True when there was no file to upload, or when the upload returned true.
                if (bResult)
                {
                    var checkInRowData = recordId;

                    //チェックイン処理
                    if (this.checkInRecord(checkInRowData))
                    {
                        // Converted PDF files are uploaded only after the check-in itself
                        // succeeds.
                        uploadParkingChecker.UploadPdfConvertFiles(new[] { checkInRowData }, cadToPdf);
                    }

                    // Set whenever the upload step passed, even if checkInRecord returned false.
                    this.isTodoRefresh = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown through ShowException, as in the bulk check-in.
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 一括チェックインボタン押下時の処理
        /// </summary>
        protected override void Btn_CheckinAll_Click(object sender, EventArgs e)
        {
            try
            {
                int rowIdx = 0;
                bool bResult = true;
                var fileUploadItems = new List<DmsFileUploadItem>();
                var targetRows = new List<DataRow>();
                string checkInRecordIds = "";

                // Rows whose IS_WARNING is "1" or "2" are check-in targets; rowIdx counts every
                // row so the grid cell at the same position supplies the comment.
                foreach (DataRow row in ((DataTable)this.Spd_SaibanList.DataSource).Rows)
                {
                    var status = row[COLUMNS.IS_WARNING.ToString()].ToString();
                    if (status.Equals("1") || status.Equals("2"))
                    {
                        targetRows.Add(row);

                        //アップロードファイルがある場合
                        if (!string.IsNullOrWhiteSpace(row["LOCAL_PATH"].ToString()))
                        {
                            var sheet = this.Spd_SaibanList.ActiveSheet;
                            int commentIdx = this.colIdxList[TBW_FILE.FILE_COMMENT.ToString()];
                            var fileComment = sheet.Cells[rowIdx, commentIdx].Value?.ToString();

                            if (string.IsNullOrWhiteSpace(fileComment))
                            {
                                //背景色を設定する
                                this.setSpreadErrorColor(sheet, rowIdx, commentIdx);
                                //E0002 未入力エラー：{0}は必ず入力してください。
                                throw new LogicException("E0002", sheet.ColumnHeader.Cells[0, commentIdx].Text);
                            }

                            var fileUploadItem = new DmsFileUploadItem(row);
                            fileUploadItem.Drag_Drop_Flag = "0";
                            fileUploadItems.Add(fileUploadItem);
                        }

                        // Builds a list with a leading comma: records 10 and 12 give ",10,12".
                        checkInRecordIds = checkInRecordIds + "," + row[TBW_RECORD.RECORD_ID.ToString()].ToString();
                    }

                    rowIdx++;
                }

                //対象なし
                if (string.IsNullOrWhiteSpace(checkInRecordIds))
                {
                    // Blank means no row was a target.
                    DMSMessageBox.ShowMessage("E0090");
                    return;
                }

                var uploadParkingChecker = new DmsCheckInUpload_Parking(this);
                var cadToPdf = new CadToPdf();

                //CAD変換ファイルがあれば、コンソールチェックを行う
                bool uploadHasError = false;
                // As in the single check-in, a failed conversion lookup (uploadHasError) stops
                // the bulk check-in here.
                if (HasCadConvertFiles(uploadParkingChecker, targetRows, ref uploadHasError))
                {
                    if (!cadToPdf.CheckConsoleExists())
                    {
                        return;
                    }
                }
                //変換ファイルの取得に失敗した場合は終了
                if (uploadHasError)
                {
                    return;
                }

                // Upload checks and upload run only if some target row has a local file; otherwise
                // bResult stays true.
                if (fileUploadItems.Count > 0)
                {
                    //アップロードファイルのチェック
                    if (!this.checkBeforeUpload(this.Btn_CheckinAll.Text, fileUploadItems))
                    {
                        return;
                    }

                    //ファイルアップロード
                    bResult = this.uploadFile(this.Btn_CheckinAll.Text, fileUploadItems, false);
                }

                if (bResult)
                {
                    // Drops the leading comma: ",10,12" becomes "10,12".
                    checkInRecordIds = checkInRecordIds.Substring(1, checkInRecordIds.Length - 1);

                    //チェックイン処理
                    if (this.checkInRecord(checkInRecordIds))
                    {
                        // The joined IDs are split back into an array for the PDF upload.
                        var recordIdAry = DrawingManagement.Common.DmsCommand.DelDupOrBlank(checkInRecordIds.Split(','));
                        uploadParkingChecker.UploadPdfConvertFiles(recordIdAry, cadToPdf);
                        this.isTodoRefresh = true;
                        // The form closes only after a successful bulk check-in.
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// チェックイン対象にCAD変換が必要なファイルがあるかどうか
        /// </summary>
        /// <returns>trueはあり、falseはなし</returns>
        private bool HasCadConvertFiles(DmsCheckInUpload_Parking checker, List<DataRow> rows, ref bool hasError)
        {
            // Returns true as soon as any row needs conversion; hasError is set only when the
            // server lookup returns null.
            var sheet = this.Spd_SaibanList.ActiveSheet;

            var recordIds = new HashSet<string>();
            var hasFiles = new HashSet<string>();

            //拡張子リストを取得する
            if (this.convExtensions == null)
            {
                if (!((DmsCommandParking)DrawingManagement.Common.DmsCommand.GetInstance()).GetCadConvertExtensionList(this, out this.convExtensions))
                {
                    return false;
                }
            }

            // Every row's record ID is collected for the server lookup, and rows with a local file
            // are also noted in hasFiles.
            foreach (var row in rows)
            {
                //チェック対象のレコードID取得
                var recordId = row[TBW_RECORD.RECORD_ID.ToString()].ToString();
                var localFilePath = row["LOCAL_PATH"].ToString();
                var isExistFile = !string.IsNullOrWhiteSpace(localFilePath);

                recordIds.Add(recordId);

                if (isExistFile)
                {
                    hasFiles.Add(recordId);

                    // Path.GetExtension keeps the dot, and the value is lowercased, so "Plan.DWG"
                    // is looked up as ".dwg".
                    var extension = Path.GetExtension(localFilePath).ToLower();
                    if (this.convExtensions.Contains(extension))
                    {
                        //アップロードファイルが変換対象
                        return true;
                    }
                }
            }

            //対象レコードの変換ファイル情報を取得する
            var convertFileData = checker.GetConvertFileData(recordIds.ToArray(), true);
            if (convertFileData == null)
            {
                //エラー：チェックインをしてはいけない
                hasError = true;
                return false;
            }

            //取得したファイルがあるので、コンソールチェック対象
            if (convertFileData.Rows.Count > 0)
            {
                // A file whose output status is not "1" needs conversion; so does one with status
                // "1" whose record has no new upload. For example, record A with a new non-CAD
                // upload and status "1" does not count, while record B without an upload does.
                foreach (DataRow row in convertFileData.Rows)
                {
                    //出力状態が"1"でない場合は、変換対象になる
                    if (!"1".Equals(row[$"{TBW_FILE.CONVERT_OUTPUT_STATUS}"]?.ToString()))
                    {
                        return true;
                    }

                    //アップロードファイルのないレコードの場合は、変換対象になる
                    if (!hasFiles.Contains(row[$"{TBW_FILE.RECORD_ID}"]?.ToString()))
                    {
                        return true;
                    }
                }
            }

            // False when the server returned no rows, or when every row has status "1" and belongs
            // to a record with an upload.
            return false;
        }

        /// <summary>リソースの後始末をする</summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。マネージ リソースを破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, before the base
            // releases its own resources.
            if (disposing && this.components != null) { this.components.Dispose(); }
            base.Dispose(disposing);
        }

        #region InitializeComponent()
        /// <summary>デザイナーサポートに必要なメソッドです。コードエディターで変更しないでください。</summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "G0005P_SaibanToroku";
            this.Spd_SaibanList.ClipboardPasteToFill = true;
        }
        #endregion

        #region 外部ユーザーチェック区分
        /// <summary>区分</summary>
        private enum NG_CHECK_TYPE
        {
            /// <summary>初期処理</summary>
            INIT,
            /// <summary>ファイル参照画面からドラッグ＆ドロップされたファイル一覧をスプレッドに追加する処理</summary>
            DROP_LIST,
            /// <summary>指定したファイル名がDBで発番済みの場合の処理</summary>
            REF_FILE,
        }
        #endregion

        /// <summary>リクエストパラメータ列挙体【区分】</summary>
        private enum PROC_TYPE_PARKING
        {
            /// <summary>初期処理</summary>
            INIT_PARKING,
            /// <summary>外部ユーザーチェック</summary>
            CHECK_NG_PARKING,
            /// <summary>公開先フォルダへの登録</summary>
            PUBLISH_PARKING
        }

        /// <summary>リクエストパラメータ列挙体</summary>
        protected enum REQ_PARAMS_P
        {
            /// <summary>大本設定-前共通属性グループID</summary>
            CommonZokuseiGroupId,
            /// <summary>大本設定-前製品属性項目ID</summary>
            SeihinZokuseiKomokuId,
            /// <summary>前製品属性値</summary>
            PreSeihinValue,
            /// <summary>名称</summary>
            TargetName,
            /// <summary>公開先フォルダグループ</summary>
            PublishGroupInfo,
            /// <summary>区分</summary>
            NGCheckType,
            /// <summary>表示用NGリスト</summary>
            DispNGList,
            /// <summary>表示用参照対象</summary>
            DispClearList,
        }

    }
}
