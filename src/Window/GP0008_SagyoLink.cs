/*
 * Runs a search-and-edit screen over records fetched from the SPR002 web API. On load it requests
 * the Zuban, the Sagyo list, the column definitions and the last chosen data kind, then builds the
 * spread's columns from those definitions and a sort expression from their sort numbers. Searching
 * replaces the spread's DataSource with a sorted copy of the result table. Cell edits set a hidden
 * edit flag, and Update byte-checks the flagged rows before posting only those rows back. Button
 * cells open or re-activate a GP0008_SagyoExpand window, and the radio buttons show or hide the _A
 * and _R column groups, using column indices that initSpread records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Zokusei;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Stec.Common.Exception;

namespace DrawingManagementParking.Window
{
    public partial class GP0008_SagyoLink : DmsBaseForm
    {
        // パラメータ
        enum LOAD_REQ_PARAMS
        {
            /// <summary>
            /// Only the member name is used, through ToString(), as a request parameter key; the
            /// numeric value is never sent.
            /// </summary>
            ProcType
        }
        // レスポンス
        enum LOAD_RES_PARAMS
        {
            /// <summary>
            /// The member names are the keys read from the load response with DeserializeObject.
            /// </summary>
            Zuban,
            SagyoList,
            ColumnsList,
            PreviousValue
        }
        // パラメータ
        private enum SEARCH_REQ_PARAMS
        {
            ProcType
        }
        // レスポンス
        private enum SEARCH_RES_PARAMS
        {
            SearchResult
        }
        // パラメータ
        private enum SEARCH_REQ_PARAMS_MAKER
        {
            /// <summary>
            /// These keys carry Txt_Zaishitsu, Txt_SozaiSize and the A/K/R value from
            /// checkedDataKbn in the search request.
            /// </summary>
            MAKER_NAME,
            MODEL_NUMBER,
            DATA_KBN
        }
        // パラメータ
        private enum SAVE_REQ_PARAMS
        {
            /// <summary>
            /// MAKER_INFO carries the DataTable of flagged rows in the update request.
            /// </summary>
            ProcType,
            MAKER_INFO
        }
        /// <summary>
        /// The hidden column bound last in initSpread; "1" marks a row changed since the last
        /// successful update, and the update clears it to "".
        /// </summary>
        private const string COLUMN_EDIT_FLG = "EDIT_FLG";
        /// <summary>
        /// The six _A and _R columns are the editable ones: they are unlocked unless
        /// isAccessReadOnly() is true, byte-checked in validateRegist, and shown or hidden by the
        /// data kind radio buttons.
        /// </summary>
        private const string COLUMN_KONYUHIN_NAME_A = "KONYUHIN_NAME_A";
        private const string COLUMN_MODEL_NUMBER_A = "MODEL_NUMBER_A";
        private const string COLUMN_MAKER_NAME_A = "MAKER_NAME_A";
        private const string COLUMN_KONYUHIN_NAME_R = "KONYUHIN_NAME_R";
        private const string COLUMN_MODEL_NUMBER_R = "MODEL_NUMBER_R";
        private const string COLUMN_MAKER_NAME_R = "MAKER_NAME_R";
        /// <summary>
        /// Clicks in the SEI_TENKAI column open the expand window with flag "1"; clicks in any
        /// other button column, GYAKU_TENKAI included, send "0".
        /// </summary>
        private const string COLUMN_SEI_TENKAI = "SEI_TENKAI";
        private const string COLUMN_GYAKU_TENKAI = "GYAKU_TENKAI";

        /// <summary>
        /// This is never null: the constructor stores "" when no id is given. It is sent as
        /// RECORD_ID in the load request.
        /// </summary>
        private string receiveRecordId;
        /// <summary>
        /// These are the column definitions from the load response, in the same order as the spread
        /// columns.
        /// </summary>
        private List<ZokuseiKomoku> ColumnsInfo { get; set; }
        /// <summary>
        /// Each index stays 0 until initSpread meets a column of that name. If a name is absent,
        /// the radio handlers and validateRegist act on column 0 instead.
        /// </summary>
        private int colIdx_KonyuhinName_A;
        private int colIdx_MakerName_A;
        private int colIdx_ModelNumber_A;
        private int colIdx_KonyuhinName_R;
        private int colIdx_MakerName_R;
        private int colIdx_ModelNumber_R;
        private int colIdx_SeiTenkai;
        private int colIdx_GyakuTenkai;
        /// <summary>
        /// This is set to the last column, which is added after all server-defined columns.
        /// </summary>
        private int colIdx_EditFlg;
        /// <summary>
        /// This is the sort argument for DataTable.Select. Columns X (sort number 2, "DESC") and Y
        /// (sort number 1, "ASC") give "Y ASC,X DESC". An empty string applies no sort.
        /// </summary>
        private string sortKey;

        /// <summary>
        /// This maps INPUT_TYPE codes to cell types. initSpread replaces text and button entries
        /// with fresh instances. For the other codes, the instance in this dictionary itself is
        /// assigned to each column with that code. Codes that are empty or not listed fall back to
        /// a 1024-character text cell.
        /// </summary>
        private readonly Dictionary<string, ICellType> inputType = new Dictionary<string, ICellType>
        {
            {"1",new TextCellType()},
            {"2",new DateTimeCellType()},
            {"3",new NumberCellType()},
            {"4",new CheckBoxCellType()},
            {"5",new HyperLinkCellType()},
            {"6",new TextCellType()},
            {"7",new TextCellType()},
            {"8",new ButtonCellType()},
            {"9",new ImageCellType()}
        };
        /// <summary>
        /// This becomes true only when the load request succeeds without a message id. The Shown
        /// handler closes the form while it is false.
        /// </summary>
        private bool isOpen = false;

        public GP0008_SagyoLink(string recordId)
        {
            InitializeComponent();
            // A null or empty id is stored as "" so that later code never sees null.
            if (string.IsNullOrEmpty(recordId))
            {
                receiveRecordId = "";
            }
            else
            {
                receiveRecordId = recordId;
            }
        }

        /// <summary>
        /// The spread must be built before the radio buttons are set, because setting Checked
        /// raises the handlers that index columns through the colIdx fields.
        /// </summary>
        private async void GP0008_SagyoLink_Load(object sender, EventArgs e)
        {
            try
            {
                //画面構築
                initControl();
                //初期表示データ取得
                using (DmsWebRequest wkWebReq = new DmsWebRequest(this)
                {
                    ProcId = ProcDefine.LOAD,
                    WebAPI = WebAPIDefine.SPR002,
                })
                {
                    // The load request also sends ProcType "SEARCH"; ProcId LOAD is what sets it
                    // apart from the search request.
                    wkWebReq.SetParams(LOAD_REQ_PARAMS.ProcType.ToString(), "SEARCH");

                    //レコードID
                    wkWebReq.SetParams(TBW_MAKER_INFO.RECORD_ID.ToString(), receiveRecordId);

                    //検索処理名取得
                    wkWebReq.ProcName = DmsLanguage.GetText(LabelId.Sagyo_kensaku_No297);

                    //webapi通信
                    Task<bool> wkTask = wkWebReq.DoPostAsync(true, "");
                    // Result blocks until the post finishes. On false nothing is filled in and
                    // isOpen stays false, so the Shown handler closes the form.
                    if (wkTask.Result == true)
                    {
                        //webapi通信結果がエラー判定
                        if (string.IsNullOrWhiteSpace(wkWebReq.ResMessageId))
                        {
                            // This is set before the column check, so a load with no column
                            // definitions still leaves the form open with an unbuilt spread.
                            isOpen = true;

                            //図番取得
                            Txt_Zuban.Text = wkWebReq.DeserializeObject<string>(LOAD_RES_PARAMS.Zuban.ToString());

                            //工程を取得し、工程コンボボックスに設定
                            DataTable wkSagyoTbl = wkWebReq.DeserializeObject<DataTable>(LOAD_RES_PARAMS.SagyoList.ToString());

                            //工程コンボ設定
                            Cmb_Sagyo.Items.Clear();
                            // An empty or missing Sagyo table leaves the combo box with no items.
                            if (wkSagyoTbl != null && wkSagyoTbl.Rows.Count > 0)
                            {
                                // The SAGYO column name is passed for both the display and the
                                // value arguments.
                                Cmb_Sagyo.setDataTable(wkSagyoTbl,
                                    TBW_MAKER_INFO.SAGYO.ToString(),
                                    TBW_MAKER_INFO.SAGYO.ToString());
                            }

                            //列情報取得
                            ColumnsInfo = wkWebReq.DeserializeObject<List<ZokuseiKomoku>>(LOAD_RES_PARAMS.ColumnsList.ToString());
                            // Returning here skips building the spread, building sortKey and
                            // choosing a radio button.
                            if (ColumnsInfo == null || ColumnsInfo.Count == 0)
                            {
                                return;
                            }

                            // Must run before any radio button is checked below, because the
                            // handlers raised by Checked use the column indices recorded here.
                            initSpread(ColumnsInfo);

                            sortKey = "";

                            // The key is RECORD_SORT_NO. Two columns with the same number make Add
                            // throw, and the catch block then reports the exception.
                            Dictionary<int, string> sortDic = new Dictionary<int, string>();

                            foreach (ZokuseiKomoku wkRecord in ColumnsInfo)
                            {
                                //ソート順
                                if (wkRecord.RECORD_SORT_NO > 0)
                                {
                                    // Each entry is "column id" plus a space plus its ASC_DESC
                                    // value, so it can be used directly in a Select sort
                                    // expression.
                                    sortDic.Add(wkRecord.RECORD_SORT_NO, wkRecord.ZOKUSEI_KOMOKU_ID + " " + wkRecord.ASC_DESC);
                                }
                            }

                            // When no column has a positive sort number, sortKey stays "" and
                            // search results keep their table order.
                            if (sortDic.Count > 0)
                            {
                                // Orders the entries by ascending sort number, so number 1 becomes
                                // the primary sort key.
                                Dictionary<int, string> wkDic = sortDic.OrderBy(x => x.Key).ToDictionary(x => x.Key, x => x.Value);
                                sortKey = string.Join(",", new List<string>(wkDic.Values));
                            }

                            //直前に選択したデータ区分
                            string wkPreviousValue = wkWebReq.DeserializeObject<string>(LOAD_RES_PARAMS.PreviousValue.ToString());

                            //直前に選択したデータ区分で初期設定（空（起動直後）は全てで設定）
                            if (string.IsNullOrWhiteSpace(wkPreviousValue))
                            {
                                // Setting Checked raises Rdb_DataAll_CheckedChanged, which makes
                                // all six _A/_R columns visible.
                                Rdb_DataAll.Checked = true;
                            }
                            else
                            {
                                // A value other than A, K or R leaves every radio button
                                // unchecked; checkedDataKbn then sends "A".
                                if (wkPreviousValue.Equals("A"))
                                {
                                    Rdb_DataAll.Checked = true;
                                }
                                if (wkPreviousValue.Equals("K"))
                                {
                                    Rdb_DataAirport.Checked = true;
                                }
                                if (wkPreviousValue.Equals("R"))
                                {
                                    Rdb_DataRichu.Checked = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the load is passed to DmsSendException with the user id and
                // form name instead of being rethrown.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        private async void Btn_Search_Click(object sender, EventArgs e)
        {
            try
            {
                // Error colours and the status message are cleared before the request so that
                // marks from an earlier update check do not stay on the new rows.
                StatusMessage = string.Empty;
                serachResetErrorColor();

                //エラーメッセージ削除
                resetStatusTxt();

                //検索データ取得
                using (DmsWebRequest wkWebReq = new DmsWebRequest(this)
                {
                    ProcId = ProcDefine.SEARCH,
                    WebAPI = WebAPIDefine.SPR002,
                })
                {
                    //検索時処理区分
                    wkWebReq.SetParams(SEARCH_REQ_PARAMS.ProcType.ToString(), "SEARCH");
                    // Zuban, the selected Sagyo value and part name are sent under table column
                    // names; the two text fields below use the maker parameter keys.
                    wkWebReq.SetParams(TBW_E_BOM_HEADER.ZUBAN.ToString(), Txt_Zuban.Text);
                    wkWebReq.SetParams(TBW_SAGYO_LINK.SAGYO.ToString(), Cmb_Sagyo.SelectedValue);
                    wkWebReq.SetParams(TBW_E_BOM_HEADER.HINMEI.ToString(), Txt_PartsName.Text);

                    //メーカー名
                    wkWebReq.SetParams(SEARCH_REQ_PARAMS_MAKER.MAKER_NAME.ToString(), Txt_Zaishitsu.Text);
                    //　型式
                    wkWebReq.SetParams(SEARCH_REQ_PARAMS_MAKER.MODEL_NUMBER.ToString(), Txt_SozaiSize.Text);

                    //データ区分
                    wkWebReq.SetParams(SEARCH_REQ_PARAMS_MAKER.DATA_KBN.ToString(), checkedDataKbn());

                    //検索処理名取得
                    wkWebReq.ProcName = DmsLanguage.GetText(LabelId.Sagyo_kensaku_No297);

                    //webapi通信
                    Task<bool> wkTask = wkWebReq.DoPostAsync(true, "");
                    // When the post returns false, the spread keeps its current rows.
                    if (wkTask.Result == true)
                    {
                        //webapi通信結果がエラー判定
                        if (!string.IsNullOrWhiteSpace(wkWebReq.ResMessageId))
                        {
                            // "S0005" is the only message id that still reads the result. Any
                            // other id empties the spread and stops.
                            if (!wkWebReq.ResMessageId.Equals("S0005"))
                            {
                                //検索結果一覧の表示をクリア
                                Spr_Result.DataSource = null;
                                // Setting DataSource to null unbinds the sheet, and the row clear
                                // then empties the visible grid.
                                Spr_Result.ActiveSheet.Rows.Clear();
                                return;
                            }
                        }

                        //検索結果取得
                        DataTable wkSearchResultTbl
                            = wkWebReq.DeserializeObject<DataTable>(SEARCH_RES_PARAMS.SearchResult.ToString());

                        // Only a table with rows is bound; an empty result clears the grid the
                        // same way as an error does.
                        if (wkSearchResultTbl.Rows.Count > 0)
                        {
                            //ソート実行
                            DataRow[] _rows = wkSearchResultTbl.Select("", sortKey);
                            // Select("", sortKey) returns every row ordered by sortKey.
                            // CopyToDataTable builds a new table in that order, so spread row n is
                            // table row n, and edit flags from the previous table are gone.
                            Spr_Result.DataSource = _rows.CopyToDataTable();
                        }
                        else
                        {
                            //検索結果一覧の表示をクリア
                            Spr_Result.DataSource = null;
                            Spr_Result.ActiveSheet.Rows.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        ///【更新】ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Update_Click(object sender, EventArgs e)
        {
            // validateRegist throws LogicException at the first over-length cell; the catch below
            // reports it and no update request is sent.
            try
            {
                //入力チェック
                validateRegist();

                //---- 更新処理 ----
                DataTable wkSearchResultTbl
                    = (DataTable)Spr_Result.DataSource;

                // Clone copies only the columns, so wkEditTbl starts with the same schema and no
                // rows.
                DataTable wkEditTbl = wkSearchResultTbl.Clone();

                //変更したデータのみを配列にして、ワークテーブルに設定する
                foreach (DataRow row in wkSearchResultTbl.Rows)
                {
                    // Only the exact string "1" counts; "" or DBNull rows are left out of the
                    // update.
                    if (row[COLUMN_EDIT_FLG].Equals("1"))
                    {
                        // ImportRow copies the row's values into the work table and leaves the
                        // bound table unchanged.
                        wkEditTbl.ImportRow(row);
                    }
                }

                //メーカー情報更新
                if (wkEditTbl.Rows.Count > 0)
                {
                    using (DmsWebRequest wkWebReq = new DmsWebRequest(this)
                    {
                        ProcId = ProcDefine.UPDATE,
                        WebAPI = WebAPIDefine.SPR002,
                    })
                    {
                        //パラメータ設定
                        wkWebReq.SetParams(SAVE_REQ_PARAMS.ProcType.ToString(), "MAKER_UPDATE");
                        // Only the flagged rows are posted, with the full column set of the search
                        // result.
                        wkWebReq.SetParams(SAVE_REQ_PARAMS.MAKER_INFO.ToString(), wkEditTbl);

                        //更新処理名取得
                        wkWebReq.ProcName = DmsLanguage.GetText(LabelId.Kousin_No315);

                        //webapi通信
                        Task<bool> wkTask = wkWebReq.DoPostAsync(true, "");
                        // On failure, flags and the button stay as they are, so pressing Update
                        // again resends the same rows.
                        if (wkTask.Result == true)
                        {
                            //編集フラグ解除
                            foreach (DataRow row in wkSearchResultTbl.Rows)
                            {
                                // Clears every row, not only the ones sent, so the next update
                                // starts from no pending edits.
                                row[COLUMN_EDIT_FLG] = "";
                            }

                            //更新ボタン無効化
                            Btn_Update.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }

        }

        /// <summary>
        /// スプレッド変更時のイベント
        /// </summary>
        private async void Spr_Result_Change(object sender, ChangeEventArgs e)
        {
            // e.Row indexes the bound table directly. This matches because the search binds a
            // table already in display order, and the designer sets UseSort to false.
            try
            {
                // 行編集フラグ
                DataRow _drDetail = ((DataTable)Spr_Result.DataSource).Rows[e.Row];
                //編集フラグ設定
                _drDetail[COLUMN_EDIT_FLG] = "1";

                //更新ボタンを有効にする
                Btn_Update.Enabled = true;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// ButtonCellTypeクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spr_Result_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            try
            {
                // The row is found by spread row index in the bound table, as in
                // Spr_Result_Change.
                DataRow dataRow = ((DataTable)Spr_Result.DataSource).Rows[e.Row];
                //レコードIDと作業取得
                string wkRecordId = dataRow[TBW_MAKER_INFO.RECORD_ID.ToString()].ToString();
                string wkSagyo = dataRow[TBW_MAKER_INFO.SAGYO.ToString()].ToString();
                // The SEI_TENKAI column gives "1", and every other button column gives "0".
                string wkSeiGyaku = e.Column == colIdx_SeiTenkai ? "1" : "0";
                //すでに子画面が起動しているか確認
                bool isExist = false;

                // Scans the owner's child windows so that a second click on the same record, Sagyo
                // and flag brings the open window forward instead of opening another.
                foreach (DmsBaseForm form in OwnerForm.ChildWindows)
                {
                    // GP0008_SagyoLink sets this same GamenId, so the type check below is what
                    // limits matching to GP0008_SagyoExpand windows.
                    if (form.GamenId == DmsCommonConstValue.FormId.SAGYO_0020
                        && !form.IsDisposed)
                    {
                        //子窓がこの窓か
                        if (form is GP0008_SagyoExpand)
                        {
                            GP0008_SagyoExpand tmpForm = (GP0008_SagyoExpand)form;
                            if (wkRecordId == tmpForm.PARAM_ID &&
                                wkSagyo == tmpForm.PARAM_SAGYO &&
                                wkSeiGyaku == tmpForm.PARAM_SEIGYAKU)
                            {
                                isExist = true;
                                form.Activate();
                            }
                        }
                    }
                }
                // Maps the radio buttons to A, K or R. Unlike checkedDataKbn, this sends "" when
                // none is checked.
                if (!isExist)
                {
                    /* ビジネスロジック */
                    string wkDataKbn = "";

                    if (Rdb_DataAll.Checked)
                    {
                        wkDataKbn = "A";
                    }
                    else if (Rdb_DataAirport.Checked)
                    {
                        wkDataKbn = "K";
                    }
                    else if (Rdb_DataRichu.Checked)
                    {
                        wkDataKbn = "R";
                    }

                    /* 画面遷移 */
                    GP0008_SagyoExpand wkForm = new GP0008_SagyoExpand(wkRecordId,
                        wkSagyo,
                        wkSeiGyaku,
                        wkDataKbn);
                    //Formバッグ対応
                    wkForm.ShowForm(Owner != null ? (DmsBaseForm)Owner : OwnerForm, true);
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// Upper-cases the Zuban when focus leaves the box, so a search sends "ab-1" as "AB-1".
        /// </summary>
        private async void Txt_Zuban_Leave(object sender, EventArgs e)
        {
            try
            {
                //小文字を大文字に変換
                Txt_Zuban.Text = Txt_Zuban.Text.ToUpper();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        /// <summary>
        /// ショートカットキー押下
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so the form sees key presses before the focused
            // control does.
            try
            {
                //ショートカットキーOpen
                SetShortcutKeys.ShortcutKeyOpen(e);
            }
            catch (Exception ex)
            {
                // Errors here are shown on screen through ShowException instead of being sent with
                // DmsSendException.
                ShowException(ex);
            }
        }

        /// <summary>
        /// 初回設定
        /// </summary>
        private void initControl()
        {
            // Update stays disabled until a cell change in Spr_Result_Change enables it.
            Btn_Update.Enabled = false;
            // The radio buttons take their captions from the hidden labels in Pnl_DataKbn, which
            // have LabelTypeId set in the designer.
            Rdb_DataRichu.Text = Lbl_DataRichu.Text;
            Rdb_DataAirport.Text = Lbl_DataAirport.Text;
            Rdb_DataAll.Text = Lbl_DataAll.Text;
        }
        private void initSpread(List<ZokuseiKomoku> ColumnsInfo)
        {
            SheetView sheet = Spr_Result.ActiveSheet;
            // Clears cell contents only (false keeps formatting) before the column count is reset
            // from the definitions.
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);

            // 行ヘッダー非表示
            sheet.RowHeader.Visible = false;

            // 行選択マーク解除
            Spr_Result.PaintSelectionHeader = false;

            // 列数をcolumnName.Count列で初期化します。
            sheet.ColumnCount = ColumnsInfo.Count;

            // 編集モード
            sheet.OperationMode = OperationMode.Normal;
            // AutoGenerateColumns プロパティを False にします。
            // この設定によって、DataSource プロパティ プロパティにデータ ソースが割り当てられた際に 
            // データ ソース内の 各プロパティに対して列が生成されるのを防ぎます。
            sheet.AutoGenerateColumns = false;

            // Headerのスタイルを指定／
            sheet.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            Spr_Result.PaintSelectionHeader = false;

            // Header colours are set by this renderer; with VisualStyles left on, the colours
            // would not take effect.
            EnhancedColumnHeaderRenderer renderer = new EnhancedColumnHeaderRenderer(SystemColors.Control, // top 背景色
                            SystemColors.Control, // bottom 背景色
                            SystemColors.ControlDark, // bordr 背景色
                            SystemColors.Control, // top 前景色
                            SystemColors.Control, // bottom  背景色
                            SystemColors.Control, // bordr 背景色
                            false);
            // Lightにしているとヘッダーの表示色が変わらなくなる
            renderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sheet.ColumnHeader.DefaultStyle.Renderer = renderer;

            string wkInputType;
            // ColumnCount was just set to ColumnsInfo.Count, so colIdx always indexes a valid
            // definition.
            for (int colIdx = 0; colIdx < sheet.ColumnCount; colIdx++)
            {
                ZokuseiKomoku wkZokuseiInfo = ColumnsInfo[colIdx];

                //テーブル項目バインド
                sheet.BindDataColumn(colIdx, wkZokuseiInfo.ZOKUSEI_KOMOKU_ID);

                sheet.ColumnHeader.Cells[0, colIdx].HorizontalAlignment = CellHorizontalAlignment.Left;

                // WIDTH is already an int, and the parse gives back the same value.
                int wkWidth = wkZokuseiInfo.WIDTH;
                int wkSetWidth = int.Parse(wkWidth.ToString());

                //列幅設定
                sheet.SetColumnWidth(colIdx, wkSetWidth);

                //not widthの場合は非表示する
                if (wkSetWidth <= 0)
                {
                    // A width of 0 or less hides the column and leaves its header text unset.
                    sheet.Columns[colIdx].Visible = false;
                }
                else
                {
                    //列名設定
                    sheet.ColumnHeader.Cells[0, colIdx].Text = wkZokuseiInfo.ZOKUSEI_KOMOKU_NAME;
                }

                //入力種別取得
                wkInputType = wkZokuseiInfo.INPUT_TYPE;

                // Only codes found in inputType are used; the else branch covers empty and unknown
                // codes.
                if (!string.IsNullOrEmpty(wkInputType) && inputType.ContainsKey(wkInputType))
                {
                    ICellType cellType = inputType[wkInputType];
                    // Codes 1, 6 and 7 each get their own text cell limited to 1024 characters, so
                    // no text column shares an instance.
                    if (cellType is TextCellType)
                    {
                        TextCellType textCellType = new TextCellType();
                        textCellType.MaxLength = 1024;
                        cellType = textCellType;
                    }
                    // A button cell shows the column name as its caption, so the header is set to
                    // a space to avoid showing the name twice.
                    if (cellType is ButtonCellType)
                    {
                        ButtonCellType buttonCellType = new ButtonCellType();
                        buttonCellType.Text = wkZokuseiInfo.ZOKUSEI_KOMOKU_NAME;
                        cellType = buttonCellType;
                        //ボタン列のため、列名を消す
                        sheet.ColumnHeader.Cells[0, colIdx].Text = " ";
                    }
                    sheet.Columns[colIdx].CellType = cellType;
                }
                else
                {
                    TextCellType textCellType = new TextCellType();
                    textCellType.MaxLength = 1024;
                    sheet.Columns[colIdx].CellType = textCellType;
                }

                //書式設定
                if (!string.IsNullOrEmpty(wkZokuseiInfo.INPUT_FORM)
                    && sheet.Columns[colIdx].CellType != null)
                {
                    // INPUT_FORM is applied only to code "2" columns with a date cell, as a
                    // user-defined date format. For any other type it is ignored.
                    if ("2".Equals(wkInputType)
                        && sheet.Columns[colIdx].CellType is DateTimeCellType)
                    {
                        DateTimeCellType dateTimeCellType = (DateTimeCellType)sheet.Columns[colIdx].CellType;
                        dateTimeCellType.DateTimeFormat = DateTimeFormat.UserDefined;
                        dateTimeCellType.UserDefinedFormat = wkZokuseiInfo.INPUT_FORM;
                        sheet.Columns[colIdx].CellType = dateTimeCellType;
                    }
                }
                // Records where each known column sits and sets its lock. Columns not named here
                // stay locked and read-only.
                switch (wkZokuseiInfo.ZOKUSEI_KOMOKU_ID)
                {
                    // Button columns must be unlocked, or clicks would not raise ButtonClicked.
                    case COLUMN_SEI_TENKAI:
                        colIdx_SeiTenkai = colIdx;
                        sheet.Columns[colIdx].Locked = false;
                        break;
                    case COLUMN_GYAKU_TENKAI:
                        colIdx_GyakuTenkai = colIdx;
                        sheet.Columns[colIdx].Locked = false;
                        break;
                    // Editable only when isAccessReadOnly() is false. IME is switched on so this
                    // column accepts kana input.
                    case COLUMN_KONYUHIN_NAME_A:
                        colIdx_KonyuhinName_A = colIdx;

                        // ロック
                        sheet.Columns[colIdx].Locked = isAccessReadOnly();

                        // 入力モードをカタカナ・ひらがな可に設定
                        sheet.Columns[colIdx].ImeMode = ImeMode.On;

                        break;
                    // Same lock and IME rules as the other five _A/_R columns.
                    case COLUMN_MAKER_NAME_A:
                        colIdx_MakerName_A = colIdx;

                        // ロック
                        sheet.Columns[colIdx].Locked = isAccessReadOnly();

                        // 入力モードをカタカナ・ひらがな可に設定
                        sheet.Columns[colIdx].ImeMode = ImeMode.On;

                        break;
                    // Same lock and IME rules as the other five _A/_R columns.
                    case COLUMN_MODEL_NUMBER_A:
                        colIdx_ModelNumber_A = colIdx;

                        // ロック
                        sheet.Columns[colIdx].Locked = isAccessReadOnly();

                        // 入力モードをカタカナ・ひらがな可に設定
                        sheet.Columns[colIdx].ImeMode = ImeMode.On;

                        break;
                    // Same lock and IME rules as the other five _A/_R columns.
                    case COLUMN_KONYUHIN_NAME_R:
                        colIdx_KonyuhinName_R = colIdx;

                        // ロック
                        sheet.Columns[colIdx].Locked = isAccessReadOnly();

                        // 入力モードをカタカナ・ひらがな可に設定
                        sheet.Columns[colIdx].ImeMode = ImeMode.On;
                        break;
                    case COLUMN_MAKER_NAME_R:
                        // Same lock and IME rules as the other five _A/_R columns.
                        colIdx_MakerName_R = colIdx;

                        // ロック
                        sheet.Columns[colIdx].Locked = isAccessReadOnly();

                        // 入力モードをカタカナ・ひらがな可に設定
                        sheet.Columns[colIdx].ImeMode = ImeMode.On;

                        break;
                    case COLUMN_MODEL_NUMBER_R:
                        // Same lock and IME rules as the other five _A/_R columns.
                        colIdx_ModelNumber_R = colIdx;

                        // ロック
                        sheet.Columns[colIdx].Locked = isAccessReadOnly();

                        // 入力モードをカタカナ・ひらがな可に設定
                        sheet.Columns[colIdx].ImeMode = ImeMode.On;

                        break;
                    // Every other server column is locked, so only the cases above can raise
                    // Change from user edits.
                    default:
                        sheet.Columns[colIdx].Locked = true;
                        break;
                }
            }

            //スプレッドに編集フラグ用のカラム追加
            sheet.ColumnCount = sheet.ColumnCount + 1;
            // The flag column is appended after the loop, so its index is the definition count.
            // Three definitions give index 3.
            colIdx_EditFlg = sheet.ColumnCount - 1;
            // Binding by name requires the bound table to contain EDIT_FLG for the flag to show in
            // this column.
            sheet.BindDataColumn(colIdx_EditFlg, COLUMN_EDIT_FLG);
            sheet.Columns[colIdx_EditFlg].Visible = false;

        }

        /// <summary>
        /// Checks only rows whose hidden flag cell reads "1", and stops at the first failing cell
        /// by throwing.
        /// </summary>
        private void validateRegist()
        {
            // Clears error colours from any earlier check before new cells are marked.
            resetErrorColor();
            //エラーメッセージ削除
            resetStatusTxt();

            SheetView sheet = Spr_Result.ActiveSheet;

            //メーカー情報を更新しようとしたとき、購入品名・メーカー名及び型式をチェックし、
            //最大バイト数を超える入力があった場合はエラーメッセージを出す。
            for (int rowIdx = 0; rowIdx < sheet.Rows.Count; rowIdx++)
            {
                // Reads the flag from the spread cell text rather than from the DataTable.
                if (sheet.Cells[rowIdx, colIdx_EditFlg].Text.Equals("1"))
                {
                    // The limits are byte counts: 80 for the item name, 60 for the maker name and
                    // 120 for the model number, the same for _A and _R.
                    validateSpreadLength(sheet, rowIdx, colIdx_KonyuhinName_A, DmsLanguage.GetText(LabelId.Sagyou_Name_E1033), 80);
                    validateSpreadLength(sheet, rowIdx, colIdx_MakerName_A, DmsLanguage.GetText(LabelId.Sagyou_Name_E1034), 60);
                    validateSpreadLength(sheet, rowIdx, colIdx_ModelNumber_A, DmsLanguage.GetText(LabelId.Sagyou_Name_E1035), 120);

                    validateSpreadLength(sheet, rowIdx, colIdx_KonyuhinName_R, DmsLanguage.GetText(LabelId.Sagyou_Name_E1036), 80);
                    validateSpreadLength(sheet, rowIdx, colIdx_MakerName_R, DmsLanguage.GetText(LabelId.Sagyou_Name_E1037), 60);
                    validateSpreadLength(sheet, rowIdx, colIdx_ModelNumber_R, DmsLanguage.GetText(LabelId.Sagyou_Name_E1038), 120);
                }
            }

        }

        /// <summary>
        /// 入力チェック結果リセット
        /// </summary>
        private void resetErrorColor()
        {
            Spr_Result.ResetErrorColor();
        }

        /// <summary>
        /// エラーメッセージリセット
        /// </summary>
        private void resetStatusTxt()
        {
            StatusMessage = string.Empty;
        }

        /// <summary>
        /// 文字数チェック＆エラー背景色＆エラー処理　
        /// </summary>
        /// <param name="wkSheet">対象のシート</param>
        /// <param name="rowIdx">対象の行番号</param>
        /// <param name="colIdx">対象の列番号</param>
        /// <param name="itemName">項目名</param>
        /// <param name="maxLength">最大文字数</param>
        private void validateSpreadLength(SheetView wkSheet, int rowIdx, int colIdx, string itemName, int maxLength)
        {
            // Measures bytes with StringUtility.GetByteCount, not characters.
            string wkValue = wkSheet.Cells[rowIdx, colIdx].Text;
            int wkValueLength = StringUtility.GetByteCount(wkValue);
            // With maxLength 60 and a value of 61 bytes, the cell gets the error colour and E0004
            // is thrown with the item name, "60" and "61".
            if (wkValueLength > maxLength)
            {
                //最大文字数チェック
                wkSheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                // The throw ends validateRegist, so later cells in this row and later rows are not
                // checked.
                throw new LogicException("E0004",
                    itemName,
                    maxLength.ToString(),
                    wkValueLength.ToString());
            }
        }
        private void GP0008_SagyoLink_Shown(object sender, EventArgs e)
        {
            // Closes a form whose load request did not succeed, which also covers an exception
            // thrown before isOpen was set.
            if(!isOpen)
            {
                this.Close();
                return;
            }
            CommonAction.SetParentToMain(this, false);
        }

        /// <summary>
        /// 【空港名】（ラジオボタン）チェック状態変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rdb_DataAirport_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on the button being cleared and on the one being checked; the
            // guard makes only the newly checked one change columns. This one shows the _A columns
            // and hides the _R columns.
            if (Rdb_DataAirport.Checked == true)
            {
                SheetView sheet = Spr_Result.ActiveSheet;

                //購入品名
                sheet.Columns[colIdx_KonyuhinName_A].Visible = true;
                //メーカー名
                sheet.Columns[colIdx_MakerName_A].Visible = true;
                //型式
                sheet.Columns[colIdx_ModelNumber_A].Visible = true;
                //（り展）品名
                sheet.Columns[colIdx_KonyuhinName_R].Visible = false;
                //（り展）メーカー名
                sheet.Columns[colIdx_MakerName_R].Visible = false;
                //（り展）型式
                sheet.Columns[colIdx_ModelNumber_R].Visible = false;
            }
        }

        /// <summary>
        /// 【り展】（ラジオボタン）チェック状態変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rdb_DataRichu_CheckedChanged(object sender, EventArgs e)
        {
            // This shows the _R columns and hides the _A columns. Like the other handlers, it acts
            // only when this button becomes checked.
            if (Rdb_DataRichu.Checked == true)
            {
                SheetView sheet = Spr_Result.ActiveSheet;
                //購入品名
                sheet.Columns[colIdx_KonyuhinName_A].Visible = false;
                //メーカー名
                sheet.Columns[colIdx_MakerName_A].Visible = false;
                //型式
                sheet.Columns[colIdx_ModelNumber_A].Visible = false;
                //（り展）品名
                sheet.Columns[colIdx_KonyuhinName_R].Visible = true;
                //（り展）メーカー名
                sheet.Columns[colIdx_MakerName_R].Visible = true;
                //（り展）型式
                sheet.Columns[colIdx_ModelNumber_R].Visible = true;
            }
        }

        /// <summary>
        /// 【すべて】（ラジオボタン）チェック状態変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rdb_DataAll_CheckedChanged(object sender, EventArgs e)
        {
            // This shows all six _A/_R columns. Columns hidden because their width is 0 or less
            // are made visible here too if they are among the six.
            if (Rdb_DataAll.Checked == true)
            {
                SheetView sheet = Spr_Result.ActiveSheet;
                //購入品名
                sheet.Columns[colIdx_KonyuhinName_A].Visible = true;
                //メーカー名
                sheet.Columns[colIdx_MakerName_A].Visible = true;
                //型式
                sheet.Columns[colIdx_ModelNumber_A].Visible = true;
                //（り展）品名
                sheet.Columns[colIdx_KonyuhinName_R].Visible = true;
                //（り展）メーカー名
                sheet.Columns[colIdx_MakerName_R].Visible = true;
                //（り展）型式
                sheet.Columns[colIdx_ModelNumber_R].Visible = true;
            }
        }

        /// <summary>
        /// ラジオボタン選択判定
        /// </summary>
        private string checkedDataKbn()
        {
            // An Airport check gives "K" and a Richu check gives "R"; anything else, including no
            // selection, gives "A".
            if (Rdb_DataAirport.Checked == true)
            {
                return "K";
            }
            else if (Rdb_DataRichu.Checked == true)
            {
                return "R";
            }
            //全て
            return "A";
        }
        /// <summary>
        /// 検索前にエラーカラーリセット
        /// </summary>
        private void serachResetErrorColor()
        {
            // Walks every cell and turns error-coloured cells white. Cells with any other colour
            // keep it.
            SheetView sheet = Spr_Result.ActiveSheet;
            try
            {
                for (int rowIdx = 0; rowIdx < sheet.RowCount; rowIdx++)
                {
                    for (int colIdx = 0; colIdx < sheet.ColumnCount; colIdx++)
                    {
                        if (sheet.Cells[rowIdx, colIdx].BackColor == DmsConstColor.ERROR_BACK_COLOR)
                        {
                            sheet.Cells[rowIdx, colIdx].BackColor = Color.White;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
