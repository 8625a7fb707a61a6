/*
 * Code for the shijisho form that loads a header, a detail grid and an attachment list from a
 * DmsWebRequest response, and handles the detail-row buttons. The isInitLoad flag chooses between
 * a first load and the copy-creation path. On the copy path, some header fields are cleared or
 * re-pointed, and the source attachments are downloaded to a chosen folder and re-added as new
 * files. The detail grid Spr_ShijishoMeisai is backed by a DataTable that the form keeps in the
 * shared dataSource field. Rows are ordered by a screen sort number that InsertRow shifts, and
 * several row actions post to the GP0002 web API before changing local rows. Fields such as
 * recordIdShijishoHeader, kaiteiNo, isCheckOut and isAssyCodeSelectedChanged are shared between
 * these methods, and fnc supplies the common helpers.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Newtonsoft.Json.Linq;
using Stec.Common.Utility;
using Stec.FormControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class GP0002R_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// 共通 ヘッダ　情報取得及びデータセット
        /// </summary>
        /// <param name="req"></param>
        public void SetHeaderInfo(DmsWebRequest req, bool isInitLoad)
        {
            var outputJson = req.ResJson[ShijishoCommonFunc.REQ_SHIJI.ShijishoHeader.ToString()];

            //初回読込時
            if (isInitLoad)
            {
                //共通
                assyCodeList = req.DeserializeObject<DataTable>(ShijishoCommonFunc.REQ_SHIJI.AssyCodeList);

                // The record info is keyed by enum values from several enums (TBW_RECORD, COLUMNS,
                // REQ_SHIJI). A Dictionary lookup throws KeyNotFoundException if fnc left one of
                // these keys out.
                Dictionary<Enum, string> RecordInfo = fnc.GetRecordInfo(req);

                kaiteiNo = RecordInfo[TBW_RECORD.KAITEI_NO];
                shoninStatusCD = RecordInfo[TBW_RECORD.STATUS];
                Lbl_ShoninStatusName.Text = RecordInfo[ShijishoCommonFunc.COLUMNS.STATUS_NAME];
                Lbl_ShoninDate.Text = RecordInfo[TBW_RECORD.SHONIN_DATE];
                // This normalises the value to exactly "1" or "0", so empty or any other text
                // counts as not checked out. SetSubFileInfo tests for "1" to decide whether
                // attachments are editable.
                isCheckOut = "1".Equals(RecordInfo[ShijishoCommonFunc.REQ_SHIJI.CHECK_OUT]) ? "1" : "0";

                tourokuStatusCD = outputJson[TBW_SHIJISHO_HEADER.TOUROKU_KBN.ToString()]?.ToString();
                Lbl_TourokuStatusName.Text = outputJson[ShijishoCommonFunc.COLUMNS.TOROKU_NAME.ToString()]?.ToString();

                //ドロップダウンリストのデータセット（初期ロード時のみ）
                fnc.SetInitComboBox(req);

                Lbl_ShijishoNo.Text = outputJson[TBW_SHIJISHO_HEADER.SHIJISHONO.ToString()].ToString();
                Cmb_SeihinKbn.SelectedValue = outputJson[TBW_SHIJISHO_HEADER.SEIHIN_KBN.ToString()].ToString();
                Cmb_Bunsho.SelectedValue = outputJson[TBW_SHIJISHO_HEADER.BUNSHO_CODE.ToString()].ToString();
                Txt_Sakuban.Text = outputJson[TBW_SHIJISHO_HEADER.SAKUBAN.ToString()].ToString();
                Txt_Magoban.Text = outputJson[TBW_SHIJISHO_HEADER.MAGOBAN.ToString()].ToString();
                Txt_HakkoName.Text = outputJson[TBW_SHIJISHO_HEADER.HAKKO_NAME.ToString()].ToString();
                Txt_KanrenShijishoNo1.Text = outputJson[TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_1.ToString()].ToString();
                Txt_KanrenShijishoNo2.Text = outputJson[TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_2.ToString()].ToString();
                Txt_KanrenShijishoNo3.Text = outputJson[TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_3.ToString()].ToString();

                // A missing value defaults to "". Text that arrives as the literal "null" is also
                // shown as blank in the two lines below.
                var strKatashiki = ConvertUtility.ToString(outputJson[TBW_SHIJISHO_HEADER.KATASHIKI.ToString()], "");
                var strNonyusaki = ConvertUtility.ToString(outputJson[TBW_SHIJISHO_HEADER.NONYUSAKI.ToString()], "");
                Txt_Katashiki.Text = "null".Equals(strKatashiki) ? string.Empty : strKatashiki;
                Txt_Nonyusaki.Text = "null".Equals(strNonyusaki) ? string.Empty : strNonyusaki;
            }
            //初回読込時以外
            else
            {
                // Copy path: the number typed in the call field becomes related number 1, and the
                // other two are cleared. The call field itself is emptied at the end of this
                // method.
                Txt_KanrenShijishoNo1.Text = Txt_ShijishoNoYobidashi.Text;
                Txt_KanrenShijishoNo2.Text = "";
                Txt_KanrenShijishoNo3.Text = "";
            }

            // From here on, the fields are filled on both the first-load and the copy paths.
            Cmb_MailHaishinGroup.SelectedValue = outputJson[TBW_SHIJISHO_HEADER.MAIL_GROUP_ID.ToString()].ToString();
            Txt_HakkoRiyu.Text = outputJson[TBW_SHIJISHO_HEADER.HAKKO_RIYU.ToString()].ToString();
            Txt_Jisshi.Text = outputJson[TBW_SHIJISHO_HEADER.JISSHI.ToString()].ToString();
            Cmb_BadCode.Text = outputJson[TBW_SHIJISHO_HEADER.BAD_CODE.ToString()].ToString();
            Txt_DaisuD.Text = outputJson[TBW_SHIJISHO_HEADER.DAISU_D.ToString()].ToString();
            Txt_DaisuC.Text = outputJson[TBW_SHIJISHO_HEADER.DAISU_C.ToString()].ToString();
            Txt_DaisuB.Text = outputJson[TBW_SHIJISHO_HEADER.DAISU_B.ToString()].ToString();
            Txt_DaisuA.Text = outputJson[TBW_SHIJISHO_HEADER.DAISU_A.ToString()].ToString();
            Txt_Tokki.Text = outputJson["TOKKIJIKO"].ToString();
            if (isInitLoad)
            {
                // Only the first load keeps the source's Tehaiseqno; a copy starts with an empty
                // one.
                Txt_Tehaiseqno.Text = outputJson["TEHAISEQNO"].ToString();
            } 
            else //コピー作成処理の場合　
            {
                Txt_Tehaiseqno.Text = string.Empty;
            }

            // The box is checked only when the flag is exactly "1".
            Chk_MaileHaishin.Checked = "1".Equals(outputJson["TEHAI_SHIJIMAIL_FLG"].ToString());

            //ここから下はコンボボックスに紐づくフィールドのデータ
            var dt = fnc.InspectionDateTimeFormat(outputJson[TBW_SHIJISHO_HEADER.KIBO_NOKI.ToString()].ToString(), "yyyy/MM/dd");
            // A null result means the text did not parse as yyyy/MM/dd. The raw text is then shown
            // as-is, and the typed Value is set only for a parsed date.
            if (dt == null)
            {
                Date_KiboNoki.Text = outputJson[TBW_SHIJISHO_HEADER.KIBO_NOKI.ToString()].ToString();
            }
            else
            {
                Date_KiboNoki.Value = dt;
            }
            // On the copy path the flag is already true from the end of the first load. It is
            // turned off around the assignment so that setting ASSY_CODE does not run the
            // selection-change reaction, and then turned back on.
            if (!isInitLoad) {
                isAssyCodeSelectedChanged = false;//フラグがTrueになっているのでここで一旦切る
                Cmb_AssyCode.SelectedValue = outputJson["ASSY_CODE"].ToString();
                isAssyCodeSelectedChanged = true;//また戻す
            } else {
                Cmb_AssyCode.SelectedValue = outputJson["ASSY_CODE"].ToString();
            }
            Cmb_GenpinShori.SelectedValue = outputJson["GENPIN_SYORI"].ToString(); //現品処理
            Cmb_KanriCode.SelectedValue = outputJson["KANRI_CODE"].ToString(); //管理区

            // Each radio pair is driven by one flag: "1" checks the first button, and any other
            // value checks the second. Exactly one button of each pair ends up checked.
            var suetsukeYo = "1".Equals(outputJson["SUETSUKE_FLG"].ToString());
            Rdb_SuetsukeYo.Checked = suetsukeYo;
            Rdb_SuetsukeHi.Checked = !suetsukeYo;

            var hoshuYo = "1".Equals(outputJson["HOSYU_FLG"].ToString());
            Rdb_HoshuYo.Checked = hoshuYo;
            Rdb_HoshuHi.Checked = !hoshuYo;

            var tehaiShiziKanryo = "1".Equals(outputJson["TEHAI_HAKKO_KBN"].ToString());
            Rdb_TehaiShiziKanryo.Checked = tehaiShiziKanryo;
            Rdb_TehaiShiziTotyu.Checked = !tehaiShiziKanryo;

            Txt_HyomenShori.Text = outputJson["HYOMEN_SYORI"].ToString(); //表面処理
            Txt_SagyoA_Goki.Text = outputJson["FREE_A"].ToString(); //フリー項目A
            Txt_SagyoA_Kanri.Text = outputJson["KANRI_NO_A"].ToString(); //管理点A
            Txt_SagyoB_Goki.Text = outputJson["FREE_B"].ToString(); //フリー項目B
            Txt_SagyoB_Kanri.Text = outputJson["KANRI_NO_B"].ToString(); //管理点B
            Txt_SagyoC_Goki.Text = outputJson["FREE_C"].ToString(); //フリー項目C
            Txt_SagyoC_Kanri.Text = outputJson["KANRI_NO_C"].ToString(); //管理点C
            Txt_SagyoD_Goki.Text = outputJson["FREE_D"].ToString(); //フリー項目D
            Txt_SagyoD_Kanri.Text = outputJson["KANRI_NO_D"].ToString(); //管理点D
            // The distribution destinations are filled by fnc from the same header JSON.
            fnc.SetHaifuSaki(outputJson);

            if (isInitLoad) {
                // From this point on, ASSY_CODE selection changes are reacted to.
                isAssyCodeSelectedChanged = true;
            } else {
                // The call number was consumed at the top of the copy path, so it is cleared here.
                Txt_ShijishoNoYobidashi.Text = ""; //指図書番号（呼出用）
            }
        }

        /// <summary>
        /// 共通 明細情報取得及びデータセット
        /// </summary>
        /// <param name="req"></param>
        /// <param name="isInitLoad"></param>
        void SetMeisaiInfo(DmsWebRequest req, bool isInitLoad)
        {
            // If deserialisation gives null, the grid is left exactly as it was.
            var dt = req.DeserializeObject<DataTable>(ShijishoCommonFunc.REQ_SHIJI.ShijishoMeisai.ToString());

            if (dt != null)
            {
                //ソート用列の追加
                ComplementMeisaiTable(dt);

                //画面表示用ソート№、レコードIDを再設定
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Screen sort numbers follow the row order from a base of 100000. For example,
                    // three rows get 100000, 100001 and 100002, and InsertRow later shifts these
                    // values.
                    var dr = dt.Rows[i];
                    //画面表示用ソート№を採番
                    dr[ShijishoCommonFunc.SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = i + 100000;

                    //初回読込時以外
                    if (!isInitLoad)
                    {
                        //指図書明細の記録IDをヘッダの記録IDで再設定
                        dr[TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = recordIdShijishoHeader;
                    }
                }

                //レコード数をチェック
                if (dt.Rows.Count == 0)
                {
                    //1行追加
                    AddEmptyRowMeisaiTable(dt);
                }

                // SetKouban's result becomes the grid source. InsertRow repeats this after each
                // insert.
                Spr_ShijishoMeisai.DataSource = fnc.SetKouban(dt);
            }
        }

        /// <summary>
        /// 共通 添付ファイル情報取得及びデータセット
        /// </summary>
        /// <param name="req"></param>
        void SetSubFileInfo(DmsWebRequest req, bool isInitLoad)
        {
            // First load only fills the attachment control's record ID, revision and editable
            // state. Editing is allowed only when isCheckOut is "1".
            if (isInitLoad)
            {
                //添付ファイルに記録IDを表示
                Con_AddedFiles.DispRecordId(recordIdShijishoHeader);
                Con_AddedFiles.DispKaiteiNo(kaiteiNo);
                Con_AddedFiles.DispEditable("1".Equals(isCheckOut));
                Con_AddedFiles.SetRecordId(); //書き換えた値を再設定
            }
            else
            {
                // Copy path: the source record's attachments are downloaded and added again as
                // files of the new sheet.
                var dt = req.DeserializeObject<DataTable>(ShijishoCommonFunc.REQ_SHIJI.ShijishoAddedFiles.ToString());
                dt = fnc.ComplementFileDataTable(dt);

                // The grid's current rows are cleared first. If there are no source files, or the
                // folder dialog is cancelled, the attachment list stays empty.
                DataTable dtSpr = (DataTable)Con_AddedFiles.Spd_FileRelated.ActiveSheet.DataSource;
                dtSpr.Rows.Clear();

                if (dt.Rows.Count == 0)
                {
                    return;
                }

                // The message is shown before the folder dialog opens.
                DMSMessageBox.ShowMessage("IP0006");

                FolderBrowserDialog fall = new FolderBrowserDialog();
                fall.Description = "フォルダを指定してください。";
                fall.SelectedPath = "";
                fall.ShowNewFolderButton = true;

                //ダイアログを表示し、戻り値が[OK]以外の場合は処理を抜ける
                if (fall.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                //添付ファイル取得先保存対象ディレクトリ
                string dirPath = fall.SelectedPath;
                List<string> strFileNameList = new List<string>();

                foreach (DataRow dr in dt.Rows)
                {
                    DmsRecordFile dmsRecordFile = new DmsRecordFile();
                    dmsRecordFile.RECORD_ID = dr["RECORD_ID"].ToString();
                    // KAITEI_NO must be integer text; otherwise int.Parse throws FormatException.
                    dmsRecordFile.KAITEI_NO = int.Parse(dr["KAITEI_NO"].ToString());
                    dmsRecordFile.RECORD_NAME = Lbl_ShijishoNo.Text;
                    dmsRecordFile.FILE_ID = dr["FILE_ID"].ToString();
                    dmsRecordFile.FILE_NAME = dr["FILE_NAME"].ToString();
                    dmsRecordFile.DOC_KIND_KBN = dr["DOC_KIND_KBN"].ToString();
                    // SetHiddenPath runs before the download. Hidden_FileName, read after a
                    // successful download, forms the saved path.
                    dmsRecordFile.SetHiddenPath();
                    
                    // Only files whose download returns true are collected; failed downloads are
                    // skipped without a message.
                    if (dmsRecordFile.DownloadSaveAt(this, dirPath, true, true))
                    {
                        //保存したフルパスを配列に格納
                        var strSaveFilePath = Path.Combine(dirPath, dmsRecordFile.Hidden_FileName);
                        strFileNameList.Add(strSaveFilePath);
                    }
                }

                // addKanrenFile is called only when at least one file was saved.
                if (strFileNameList.Count > 0)
                {
                    //添付ファイルを追加する
                    Con_AddedFiles.addKanrenFile(strFileNameList.ToArray());
                }
            }  
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        void InitForm()
        {
            //編集可否
            Con_AddedFiles.DispEditable(false);

            // The control starts as not editable; SetSubFileInfo may enable it later on first
            // load. It is then bound to this form, allows multiple selection, and uses the
            // Excel/PDF file filter.
            Con_AddedFiles.DispForm(this);
            Con_AddedFiles.SetRecordId();
            Con_AddedFiles.isMulti(true);
            Con_AddedFiles.filter(fnc.FilterList);
            Con_AddedFiles.filterDialog("Excelブック(*.xls;*.xlsx)|*.xls;*.xlsx|PDF(*.pdf)|*.pdf");

            //アイコン
            SetIcon();

            //ラベルName
            SetLabel();

            //スプレッドの初期化
            InitSpread();
        }

        /// <summary>
        /// アイコン設定
        /// </summary>
        void SetIcon()
        {
            // The header, production-order and special-notes sections start with the minus image.
            // The work-division section starts with the plus image and its group hidden.
            Img_ShijishoHeader.Image = fnc.ImgMinus; //ヘッダ情報
            Lbl_View_Katashiki.Visible = false; //型式（表示用）
            Txt_View_Katashiki.Visible = false; //型式（表示用）
            Img_SeisakuOrder.Image = fnc.ImgMinus; //生産指図書
            Img_Tokki.Image = fnc.ImgMinus; //特記記事
            Img_Sagyo.Image = fnc.ImgPlus; //作業区分
            Grp_Sagyo.Visible = false; //作業区分
        }

        /// <summary>
        /// ラベル設定
        /// </summary>
        void SetLabel()
        {
            // Both radio pairs use the same two label IDs, so their texts always match.
            this.Rdb_SuetsukeYo.Text = DmsLanguage.GetText(LabelId.Lbl_24_0100.ToString()); //要
            this.Rdb_SuetsukeHi.Text = DmsLanguage.GetText(LabelId.Lbl_21_0051.ToString()); //否
            this.Rdb_HoshuYo.Text = DmsLanguage.GetText(LabelId.Lbl_24_0100.ToString()); //要
            this.Rdb_HoshuHi.Text = DmsLanguage.GetText(LabelId.Lbl_21_0051.ToString()); //否
            this.Rdb_TehaiShiziKanryo.Text = DmsLanguage.GetText(LabelId.Lbl_0086_0424.ToString()); //完了
            this.Rdb_TehaiShiziTotyu.Text = DmsLanguage.GetText(LabelId.Lbl_0076_0276.ToString()); //途中
        }

        /// <summary>
        /// スプレッドの初期化
        /// </summary>
        void InitSpread()
        {
            //列設定情報作成
            fnc.InitSpread(listConfAry);

            //Change と CellClickで変化を捉える
            Spr_ShijishoMeisai.Change += Spr_ShijishoDetailInfo_Change;
            // Both CellClick handlers run on every click, in subscription order. InitSpread
            // subscribes each time it runs, so it is meant to run once per form.
            Spr_ShijishoMeisai.CellClick += Spr_ShijishoDetailInfo_CellClick;
            Spr_ShijishoMeisai.CellClick += Spr_ShijishoMeisai_CellClick; // 右クリックの明細メニュー
        }

        #region スプレッド操作系

        /// <summary>
        /// 行挿入ボタンの押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void InsertRow(object sender, EventArgs e)
        {
            // Inserts below the active row. Any exception, including a failed sort-number parse in
            // the core method, is shown by ShowException.
            try
            {
                InsertRow(Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex, false);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 明細行の挿入
        /// </summary>
        /// <param name="e"></param>
        void InsertRow(int rowIndex,bool insertUp)
        {
            //選択行のソート№を取得
            int sortno_thisrow = int.Parse(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.SORT_NO_GAMEN].Text);

            // dataSource is re-read from the grid on every insert. The sort number read above
            // comes from the cell text and must parse as an integer.
            dataSource = (DataTable)Spr_ShijishoMeisai.ActiveSheet.DataSource;

            //新規行のデータ登録
            var NewRow = dataSource.NewRow();
            // The detail number is the current maximum plus one; for example, a maximum of 7 gives
            // 8.
            NewRow[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = GetMaxValue(dataSource, null, TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()) + 1; //最大値取得
            NewRow[TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()] = "1"; //行追加フラグ
            NewRow[TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = "0"; //行削除フラグ
            NewRow[TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()] = "0"; //手配取消フラグ
            NewRow[ShijishoCommonFunc.SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString()] = "0"; //図番情報取得フラグ
            NewRow[TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = recordIdShijishoHeader; //記録ID
            NewRow[TBW_SHIJISHO_MEISAI.SHIJISHO_KAITEI_NO.ToString()] = kaiteiNo; //改訂No

            //挿入位置以降のソート№を+1
            IncrementTargetIntValue(dataSource, ShijishoCommonFunc.SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString(), insertUp ? sortno_thisrow : sortno_thisrow + 1);
            // Example: inserting below a row with sort number 100003 shifts rows from 100004
            // upward by one, and the new row takes 100004. Inserting above instead gives the new
            // row 100003, with 100003 and later rows shifted.
            NewRow[ShijishoCommonFunc.SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = insertUp ? sortno_thisrow : sortno_thisrow + 1;//ソート№(画面表示用)

            NewRow[TBW_SHIJISHO_MEISAI.COPY_FLG.ToString()] = "1"; //改訂前フラグ
            NewRow[TBW_SHIJISHO_MEISAI.SHIJI_KBN.ToString()] = "0"; //指図区分

            // The grid row index is used as the DataTable position, then SetKouban is applied
            // again so that the numbering covers the new row.
            dataSource.Rows.InsertAt(NewRow, insertUp ? rowIndex : rowIndex + 1);
            Spr_ShijishoMeisai.DataSource = fnc.SetKouban(dataSource);

            //フォーカス移動
            Spr_ShijishoMeisai.ActiveSheet.SetActiveCell(insertUp ? rowIndex : rowIndex + 1, 0);

            //作業区分の活性切り替え
            fnc.EnabledShijishoMaisaiSpread(insertUp ? rowIndex : rowIndex + 1, false);

            // The value-change logic and back colour are applied to the new row only, at the same
            // index used for the insert and the focus.
            ChangeValue(insertUp ? rowIndex : rowIndex + 1);

            ChangeBackColorMaisaiSpread(insertUp ? rowIndex : rowIndex + 1);
        }

        /// <summary>
        /// 行削除ボタンの押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void DeleteRow(object sender, EventArgs e)
        {
            try
            {
                // The row is removed from the grid only after the server delete succeeds without
                // returning a message. A failed post, or a post that returns a message, leaves the
                // grid untouched.
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    //選択行を取得
                    int row = Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex; //明細スプレッドで選択している行番号

                    //削除を行うレコードIDを退避（DELETE文に必須）
                    var deleteRecordId = Spr_ShijishoMeisai.ActiveSheet.Cells[row, meisaiColumnIndex.RECORD_ID_MEISAI].Text.ToString();
                    //削除を行う作業(DELETE文の絞り込み条件)
                    var deleteSagyo = Spr_ShijishoMeisai.ActiveSheet.Cells[row, meisaiColumnIndex.SAGYO].Text.ToString();

                    //行削除の確認ダイアログを表示して、「いいえ」を押された場合は処理を抜ける
                    DialogResult result = DMSMessageBox.ShowMessage(MessageId.II0024);
                    if (result == DialogResult.No)
                    {
                        return;
                    }

                    //指図書明細削除
                    req.WebAPI = WebAPIDefine.GP0002;
                    req.ProcId = ProcDefine.P1001;
                    req.ProcName = DmsLanguage.GetText(LabelId.Lbl_0096_1914);
                    req.SetParams(ConstValueParking.ReqParams.ProcType.ToString(), ShijishoCommonFunc.PROC_TYPE.DELETE_MEISAI.ToString());
                    req.SetParams(TBW_SHIJISHO_MEISAI.RECORD_ID.ToString(), deleteRecordId);
                    req.SetParams(TBW_SHIJISHO_MEISAI.SAGYO.ToString(), deleteSagyo);
                    req.SetParams(ShijishoCommonFunc.REQ_SHIJI.DATA_KBN, DataKbn);
                    // The post runs with false; a false result ends the handler without a message
                    // of its own.
                    var success = await req.DoPostAsync(false);
                    if (success)
                    {
                        if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                            return;
                        }
                    }
                    else
                    {
                        // 失敗した場合は終了する
                        return;
                    }

                    // Only the sheet row is removed here; the server row was deleted by the
                    // request above.
                    Spr_ShijishoMeisai.ActiveSheet.RemoveRows(row, 1);

                    //選択行を取得
                    row = Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex;
                    // The active row index is read again after the removal, because the removed
                    // row's index no longer refers to it.
                    fnc.EnabledShijishoMaisaiSpread(row, true);

                    //最終行削除時のRow,行追加を実行時にSoltNoGamenがマイナスになるのでそれの対策。
                    EnableJudgeBtn_DelLastRow();

                    ChangeValue(row);

                    //最終行をコピーする機能を復活させるためにボタンを判定する
                    EnableJudgeBtn_DelLastRow();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 手配取消ボタンの押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void TehaiTorikeshi(object sender, EventArgs e)
        {
            try
            {
                // Cancels arrangement on the active row. The row flags and TORIKESHI columns are
                // updated locally before the request is sent.
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    int row = Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex;

                    dataSource = (DataTable)Spr_ShijishoMeisai.ActiveSheet.DataSource;

                    //対象行をコンテナに格納
                    DataTable target = (DataTable)Spr_ShijishoMeisai.ActiveSheet.DataSource;
                    int drIndex = 0;
                    for (int i = 0; i < dataSource.Rows.Count; i++)
                    {
                        // target and dataSource both come from the same DataSource object, so the
                        // match is found at i == row and drIndex ends equal to row.
                        if (target.Rows[row] == dataSource.Rows[i])
                        {
                            drIndex = i;
                            break;
                        }
                    }

                    //取消フラグを立てる
                    var mainRecordId = dataSource.Rows[drIndex][TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()].ToString();//指図書明細ID
                    var mainKotoKbn = dataSource.Rows[drIndex][TBW_SHIJISHO_MEISAI.KOTO_KBN.ToString()].ToString();
                    dataSource.Rows[drIndex][TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()] = "1";


                    // Colour choice: a row with a non-empty COPY_FLG keeps TORIKESHI and has
                    // COPY_FLG cleared. A row with an empty COPY_FLG and ROW_ADD_FLG "1" gets
                    // DANDORI and its add flag changed to delflg. Any other row gets EMPTY.
                    var backColor = new Color();
                    //取消項目の背景色を設定する
                    backColor = ConstValueParking.BackColorMeisai.TORIKESHI;
                    if (dataSource.Rows[drIndex]["COPY_FLG"].ToString().Equals(""))
                    {
                        if (dataSource.Rows[drIndex]["ROW_ADD_FLG"].ToString().Equals("1"))
                        {
                            backColor = ConstValueParking.BackColorMeisai.DANDORI;
                            dataSource.Rows[drIndex]["ROW_ADD_FLG"] = ConstValueParking.ksnshi.delflg;
                        }
                        else
                        {
                            backColor = ConstValueParking.BackColorMeisai.EMPTY;
                        }
                    }
                    else
                    {
                        dataSource.Rows[drIndex]["COPY_FLG"] = "";
                    }

                    // The drawing and work at the time of cancelling are kept in the TORIKESHI
                    // columns. TehaiTorikeshiKaijo reads them back when building its spread data.
                    dataSource.Rows[drIndex]["TORIKESHI"] = "1";
                    dataSource.Rows[drIndex]["TORIKESHIZUBAN"] = dataSource.Rows[drIndex]["ZUBAN"];
                    dataSource.Rows[drIndex]["TORIKESHISAGYO"] = dataSource.Rows[drIndex]["SAGYO"];

                    //指図書明細の手配取消
                    req.WebAPI = WebAPIDefine.GP0002;
                    req.ProcId = ProcDefine.P1002;
                    req.ProcName = DmsLanguage.GetText(LabelId.Lbl_0096_4002);
                    req.SetParams(ConstValueParking.ReqParams.ProcType.ToString(), ShijishoCommonFunc.PROC_TYPE.TEHAISEI_TORIKESHI.ToString());
                    req.SetParams(TBW_SHIJISHO_MEISAI.RECORD_ID.ToString(), mainRecordId);
                    req.SetParams(TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString(), "1");
                    // ColorTranslator.ToHtml sends the colour as a named colour or as #RRGGBB
                    // text.
                    req.SetParams(TBW_SHIJISHO_MEISAI.BACK_COLOR.ToString(), ColorTranslator.ToHtml(backColor));
                    req.SetParams(TBW_SHIJISHO_MEISAI.KOTO_KBN.ToString(), mainKotoKbn);
                    req.SetParams(ShijishoCommonFunc.REQ_SHIJI.DATA_KBN, DataKbn);
                    // The local changes above are not reverted for either outcome; the result only
                    // decides whether a server message is shown.
                    var success = await req.DoPostAsync(false);
                    if (success)
                    {
                        if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                        }
                    }
                }
                // This runs after the request whatever its outcome, and always for row 0.
                ChangeValue(0);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 手配取消解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void TehaiTorikeshiKaijo(object sender, EventArgs e)
        {
            try
            {
                // The position is the row of the first selection range. It is used both for the
                // expanded entry in the spread data and as the insert position afterwards.
                int oldKaiteiRowPosition;
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    //対象位置を取得
                    oldKaiteiRowPosition
                        = Spr_ShijishoMeisai.ActiveSheet.GetSelection(0).Row; //旧版の指図書明細のスプレッドでの位置

                    //並び変えるためにスプレッド値を取得
                    var work_spread = Spr_ShijishoMeisai.ActiveSheet;
                    var check_row = oldKaiteiRowPosition;
                    var cell = work_spread.Cells;
                    // Example with three rows and row 1 selected gives, in order: row 2, row 1's
                    // cancelled values, row 1's current values, then row 0. The first field of
                    // each entry is the TORIKESHI text for the extra entry and the
                    // TEHAI_TORIKESHI_FLG text otherwise.
                    result_spr_entity[] work_spread_data = new result_spr_entity[] { };
                    for (int i = 0; i < work_spread.Rows.Count; i++)
                    {
                        cell = work_spread.Cells;
                        if (check_row == i)
                        {
                            // Every row is prepended, so work_spread_data ends up in reverse sheet
                            // order. The selected row adds two entries, its cancelled drawing and
                            // work values and its current ones. The index to check is then
                            // cleared, so no other row is expanded this way.
                            check_row = -1;
                            work_spread_data = new result_spr_entity[] {
                                new result_spr_entity(cell[i, meisaiColumnIndex.TORIKESHI].Text,cell[i, meisaiColumnIndex.TORIKESHIZUBAN].Text,cell[i, meisaiColumnIndex.TORIKESHISAGYO].Text),
                                new result_spr_entity(cell[i, meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text,cell[i, meisaiColumnIndex.ZUBAN].Text,cell[i, meisaiColumnIndex.SAGYO].Text)
                            }
                            .Concat(work_spread_data).ToArray();
                        }
                        else
                        {
                            work_spread_data = new result_spr_entity[] { new result_spr_entity(cell[i, meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text, cell[i, meisaiColumnIndex.ZUBAN].Text, cell[i, meisaiColumnIndex.SAGYO].Text) }
                                .Concat(work_spread_data).ToArray();
                        }
                    }

                    // fail marks a successful post that still returned a message. Either that case
                    // or a failed post returns before the table is touched.
                    bool fail = false;
                    //指図書明細の手配取消解除
                    req.WebAPI = WebAPIDefine.GP0002;
                    req.ProcId = ProcDefine.P1003;
                    req.ProcName = DmsLanguage.GetText(LabelId.Lbl_0096_1925);
                    req.SetParams(ConstValueParking.ReqParams.ProcType.ToString(), ShijishoCommonFunc.PROC_TYPE.TEHAISEI_TORIKESHI_KAIJOU.ToString()); ; //処理区分：取消解除
                    req.SetParams(ConstValueParking.ReqParams.RecordId.ToString(), recordIdShijishoHeader); //記録ID
                    req.SetParams(ConstValueParking.ReqParams.KaiteiNo.ToString(), kaiteiNo); //改訂No
                    req.SetParams(TBW_SHIJISHO_HEADER.KIBO_NOKI.ToString(), Date_KiboNoki.Text); //希望納期
                    req.SetParams(TBW_SHIJISHO_HEADER.JISSHI.ToString(), Txt_Jisshi.Text); //実施
                    req.SetParams(TBW_SHIJISHO_HEADER.DAISU_D.ToString(), Txt_DaisuD.Text); //台数D
                    req.SetParams(TBW_SHIJISHO_HEADER.DAISU_C.ToString(), Txt_DaisuC.Text); //台数C
                    req.SetParams(TBW_SHIJISHO_HEADER.DAISU_B.ToString(), Txt_DaisuB.Text); //台数B
                    req.SetParams(TBW_SHIJISHO_HEADER.DAISU_A.ToString(), Txt_DaisuA.Text); //台数A
                    req.SetParams(ShijishoCommonFunc.REQ_SHIJI.SpreadData.ToString(), work_spread_data);
                    req.SetParams(ShijishoCommonFunc.REQ_SHIJI.DATA_KBN, DataKbn);
                    var success = await req.DoPostAsync(false);
                    if (success)
                    {
                        if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                            fail = true;
                        }
                    }

                    if (fail || !success) return;
                }
                //でーた取得
                var dt = Spr_ShijishoMeisai.ActiveSheet.DataSource as DataTable;
                //変更を行ったもとの場所に挿入する
                var dumpDr = dt.NewRow();
                // The last row's values are copied into a new row at the selected position, and
                // then the original last row is removed. For example, [A,B,C,D] with position 1
                // becomes [A,D,B,C].
                dumpDr.ItemArray = dt.Rows[dt.Rows.Count - 1].ItemArray;
                dt.Rows.InsertAt(dumpDr, oldKaiteiRowPosition);
                //末尾を削除する
                dt.Rows.RemoveAt(dt.Rows.Count - 1);

                // The moved row's cancel flag is cleared, then the cancel handler runs again on
                // the active row. That handler is async void, so it is not awaited here.
                Spr_ShijishoMeisai.ActiveSheet.SetValue(oldKaiteiRowPosition, meisaiColumnIndex.TEHAI_TORIKESHI_FLG, "");
                TehaiTorikeshi(null, null);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 再取得ボタンの押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SaiShutoku(object sender, EventArgs e)
        {
            try
            {
                // Attribute data for the active row is fetched again first, then maker and order
                // data, and ChangeValue runs last.
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    //選択行を取得
                    int row = Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex;
                    SetZubanZokuseiInfo(row, false);
                    //メーカ、発注情報を設定
                    SetMakerAndHacchuJouhou(row, true);

                    ChangeValue(row);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 部品展開
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TenkaiBuhin(object sender, EventArgs e)
        {
            try
            {
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    //選択行を取得
                    int row = Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex;
                    // These values come from the active row. The local kaiteiNo hides the form
                    // field of the same name for the rest of this method.
                    string recordId = Spr_ShijishoMeisai.ActiveSheet.Cells[row, meisaiColumnIndex.RECORD_ID_MEISAI].Text;
                    string kaiteiNo = Spr_ShijishoMeisai.ActiveSheet.Cells[row, meisaiColumnIndex.KAITEI_NO].Text;
                    string sagyo = Spr_ShijishoMeisai.ActiveSheet.Cells[row, meisaiColumnIndex.SAGYO].Text;

                    //部品展開リストを取得
                    req.WebAPI = WebAPIDefine.GP0002;
                    req.ProcId = ProcDefine.P2000;
                    req.ProcName = DmsLanguage.GetText(LabelId.Lbl_0096_1954);
                    req.SetParams(ConstValueParking.ReqParams.ProcType.ToString(), ShijishoCommonFunc.PROC_TYPE.EXPAND_BUHINHYO.ToString());
                    req.SetParams(ConstValueParking.ReqParams.RecordId.ToString(), recordId);
                    req.SetParams(ConstValueParking.ReqParams.KaiteiNo.ToString(), kaiteiNo);
                    req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Sagyo.ToString(), sagyo);
                    req.SetParams(ShijishoCommonFunc.REQ_SHIJI.DATA_KBN, DataKbn);
                    // Reading Result makes the handler wait synchronously for the post instead of
                    // awaiting it.
                    var task = req.DoPostAsync(false);
                    if (task.Result)
                    {
                        if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                            return;
                        }

                        // Each list entry must have ZUBAN and SAGYOU keys; a missing key makes the
                        // indexer throw, and the exception is shown by ShowException.
                        var list = req.DeserializeObject<List<Dictionary<string, string>>>(ShijishoCommonFunc.REQ_SHIJI.TenkaiList.ToString());
                        // Each item is inserted below the previous one, so the list order is kept.
                        // For example, active row 4 with three items fills rows 5, 6 and 7.
                        int getrow = row;
                        foreach (var dic in list)
                        {
                            //行挿入
                            InsertRow(getrow, false);

                            //Zuban     Sagyo
                            Spr_ShijishoMeisai.ActiveSheet.Cells[getrow + 1, meisaiColumnIndex.ZUBAN].Text = dic[ShijishoCommonFunc.REQ_SHIJI.ZUBAN.ToString()];
                            Spr_ShijishoMeisai.ActiveSheet.Cells[getrow + 1, meisaiColumnIndex.SAGYO].Text = dic[ShijishoCommonFunc.REQ_SHIJI.SAGYOU.ToString()];

                            //数量（固定値で1）
                            Spr_ShijishoMeisai.ActiveSheet.Cells[getrow + 1, meisaiColumnIndex.A].Text = "1";

                            //図番情報取得
                            SetZubanZokuseiInfo(getrow + 1, false);

                            ChangeValue(getrow + 1);

                            SetMakerAndHacchuJouhou(getrow + 1, true);

                            getrow++;
                        }

                        // After all inserts, the button states are re-evaluated once for the new
                        // last row.
                        EnableJudgeBtn_DelLastRow();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 改訂No編集＋ボタンの押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void editKaiteiNo(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = Spr_ShijishoMeisai.ActiveSheet; //スプレッド情報取得
                // The dialog receives only the active row's record ID.
                string recordId = sheet.Cells[sheet.ActiveRowIndex, meisaiColumnIndex.RECORD_ID_MEISAI].Text;
                var form = new G8012P_EditKaiteiNo(recordId);
                form.ShowDialogForm(this);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region スプレッドボタン押下
        /// <summary>
        /// エラーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Spr_ShijishoMeisai_Error(object sender, FarPoint.Win.Spread.ErrorEventArgs e)
        {
            try
            {
                // Setting Cancel on parse errors suppresses Spread's default handling of them;
                // other edit errors keep it.
                if (e.EditError == EditError.Parse) e.Cancel = true;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion
    }
}
