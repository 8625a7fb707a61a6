/*
 * Lists assembly master records in a spread grid, searches them through a web API, and opens a
 * maintenance dialog for adding or editing one. The constructor builds listConfAry, one row per
 * grid column, before the designer controls exist. On Load, Init_M8001P_Assy rebuilds the columns
 * from that table and sets the selection mode. It then works out the read-only flag, runs
 * SearchAssyList and sets the buttons. SearchAssyList posts the four text boxes and stores the
 * returned DataTable in receiveAssyMaster, which setData binds and decorates row by row. After
 * either maintenance dialog returns, Init_M8001P_Assy runs again so the grid reflects the changes.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Const;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class M8001P_Assy : DmsBaseForm
    {
        /// <summary>
        /// 表示モード：「１：新規登録」 ※M8000から遷移
        /// </summary>
        private const string CONST_NEW = "1";
        /// <summary>
        /// 表示モード：「２：修正」 ※M8000から遷移
        /// </summary>
        private const string CONST_UPDATE = "2";

        /// <summary>
        /// Neither load enum is read by the code in this class.
        /// </summary>
        private enum LOAD_JSON_REQ
        {
            LoadType,
        };

        protected enum LOAD_JSON_RES
        {
            AssyList
        };

        /// <summary>
        /// Each member's name, through ToString, is the parameter key posted to the search API, so
        /// renaming a member changes what the server receives.
        /// </summary>
        private enum SEARCH_JSON_REQ
        {
            SearchType,
            AssyName,
            Kishu,
            MakeUserId,
            UpdUserId,
        };

        /// <summary>
        /// The member name is the key used to pull the result table out of the search response.
        /// </summary>
        protected enum SEARCH_JSON_RES
        {
            AssySearchList,
        };

        /// <summary>
        /// It is never assigned here, so it stays 0, which is the ASSY_CODE column in listConfAry;
        /// getSelectedRecordIds reads its IDs from this column.
        /// </summary>
        protected int intIdColumn { get; set; }

        /// <summary>
        /// TYPE_SEARCH.ASSY is sent as the SearchType value; TYPE_LOAD is not read in this class.
        /// </summary>
        private enum TYPE_LOAD
        {
            ASSY,
        }

        private enum TYPE_SEARCH
        {
            ASSY,
        }

        /// <summary>
        /// The numeric values index the second dimension of listConfAry, so the order of members
        /// must match the five slots filled per row in the constructor.
        /// </summary>
        private enum listConfIdx
        {
            LIST_KOMOKU_NAME,            // LIST項目名   
            LIST_KOMOKU_ID,              // LIST項目ID
            LIST_WIDTH,                  // 幅
            LIST_VISIBLE,                // 表示/非表示(1:表示、0:非表示)
            LIST_CELL_TYPE,              // セルタイプ（1:text 2:number 3:textarea 4:Checkbox 5:SPIN 6:BUTTON）
        }

        /// <summary>
        /// The names, not the numbers, are used: ToString gives the bound DataTable column names,
        /// and setRowDisp reads DEL_FLG by that name.
        /// </summary>
        private enum COLUMNS
        {
            /// <summary>作成ユーザーID </summary>
            /// <remarks>UserList</remarks>
            MAKE_USER_ID = 0,
            /// <summary>更新ユーザーID</summary>
            /// <remarks>UserList</remarks>
            UPD_USER_ID = 1,
            /// <summary>削除フラグ</summary>
            /// <remarks>Common</remarks>
            DEL_FLG = 2
        }

        /// <summary>
        /// It is null until the first successful search and is replaced wholesale by each later
        /// search.
        /// </summary>
        private System.Data.DataTable receiveAssyMaster { get; set; }

        /// <summary>
        /// 編集不可権限フラグ
        /// </summary>
        private bool isReadOnly;

        /// <summary>ログインユーザーID</summary>
        private string userId;
        /// <summary>
        /// It is captured from the web request in SearchAssyList together with userId, and both are
        /// passed along when Init_M8001P_Assy reports an exception.
        /// </summary>
        private string pgId;
        /// <summary>
        /// LIST項目IDの列番号
        /// </summary>
        private Dictionary<string, int> colIdxList;

        /// <summary>
        /// LIST表示形式用配列
        /// ・必須値「LIST_KOMOKU_NAME」
        /// ・必須値「LIST_KOMOKU_ID」 列をHIDDENにするとき、""
        /// ・必須値「LIST_WIDTH」
        /// ・必須値「LIST_VISIBLE」:1(表示)、0(非表示)
        /// ・必須値「LIST_CELL_TYPE」:1:text、2:number、3:textarea、4:Checkbox、5:SPIN、6:BUTTON
        /// </summary>
        private readonly string[,] listConfAry;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public M8001P_Assy()
        {
            // The flag starts false here, and Init_M8001P_Assy recomputes it on every run.
            isReadOnly = false;

            // 各列情報
            colIdxList = new Dictionary<string, int>();

            // 項目名...該当項目タグIdで設定。(改行は「\n1」など数字よりも後に\nを付ける。)
            // 項目ID(テーブルのキー)... スプレッド作成の際のバインドに使用。

            string[,] m = new string[8, 5];
            //番号
            m[0, (int)listConfIdx.LIST_KOMOKU_NAME] = LabelId.LBL_NUMBER.ToString();
            // The KOMOKU_ID string becomes the DataTable field that initSpread binds to column 0
            // and the key of colIdxList.
            m[0, (int)listConfIdx.LIST_KOMOKU_ID] = Const.TBM_ASSY.ASSY_CODE.ToString();
            // Widths are stored as strings and parsed with int.Parse in initSpread, so a
            // non-numeric value throws at load.
            m[0, (int)listConfIdx.LIST_WIDTH] = "150";
            m[0, (int)listConfIdx.LIST_VISIBLE] = "1";
            // Cell type "1" makes initSpread lock the column, so the grid is display-only for it.
            m[0, (int)listConfIdx.LIST_CELL_TYPE] = "1";
            // ユニット名
            m[1, (int)listConfIdx.LIST_KOMOKU_NAME] = LabelId.LBL_ASSY.ToString();
            m[1, (int)listConfIdx.LIST_KOMOKU_ID] = Const.TBM_ASSY.ASSY_NAME.ToString();
            m[1, (int)listConfIdx.LIST_WIDTH] = "200";
            m[1, (int)listConfIdx.LIST_VISIBLE] = "1";
            m[1, (int)listConfIdx.LIST_CELL_TYPE] = "1";
            // 登録日時
            m[2, (int)listConfIdx.LIST_KOMOKU_NAME] = LabelId.LBL_CREATED_DATO.ToString();
            m[2, (int)listConfIdx.LIST_KOMOKU_ID] = Const.TBM_ASSY.TOROKU_DATE.ToString();
            m[2, (int)listConfIdx.LIST_WIDTH] = "90";
            m[2, (int)listConfIdx.LIST_VISIBLE] = "1";
            m[2, (int)listConfIdx.LIST_CELL_TYPE] = "1";
            // 更新日時
            m[3, (int)listConfIdx.LIST_KOMOKU_NAME] = LabelId.LBL_CHANGED_DATE.ToString();
            m[3, (int)listConfIdx.LIST_KOMOKU_ID] = Const.TBM_ASSY.KOSHIN_DATE.ToString();
            m[3, (int)listConfIdx.LIST_WIDTH] = "90";
            m[3, (int)listConfIdx.LIST_VISIBLE] = "1";
            m[3, (int)listConfIdx.LIST_CELL_TYPE] = "1";
            // 登録者
            m[4, (int)listConfIdx.LIST_KOMOKU_NAME] = LabelId.LBL_ADD_USER.ToString();
            m[4, (int)listConfIdx.LIST_KOMOKU_ID] = COLUMNS.MAKE_USER_ID.ToString();
            m[4, (int)listConfIdx.LIST_WIDTH] = "100";
            m[4, (int)listConfIdx.LIST_VISIBLE] = "1";
            m[4, (int)listConfIdx.LIST_CELL_TYPE] = "1";
            // 更新者
            m[5, (int)listConfIdx.LIST_KOMOKU_NAME] = LabelId.LBL_CHANGED_USER.ToString();
            m[5, (int)listConfIdx.LIST_KOMOKU_ID] = COLUMNS.UPD_USER_ID.ToString();
            m[5, (int)listConfIdx.LIST_WIDTH] = "100";
            m[5, (int)listConfIdx.LIST_VISIBLE] = "1";
            m[5, (int)listConfIdx.LIST_CELL_TYPE] = "1";
            // 機種
            m[6, (int)listConfIdx.LIST_KOMOKU_NAME] = LabelId.LBL_TARGET_MODEL.ToString();
            m[6, (int)listConfIdx.LIST_KOMOKU_ID] = Const.TBM_ASSY.KISHU.ToString();
            m[6, (int)listConfIdx.LIST_WIDTH] = "100";
            m[6, (int)listConfIdx.LIST_VISIBLE] = "1";
            m[6, (int)listConfIdx.LIST_CELL_TYPE] = "1";
            // 削除
            m[7, (int)listConfIdx.LIST_KOMOKU_NAME] = LabelId.LBL_DELETE.ToString();
            m[7, (int)listConfIdx.LIST_KOMOKU_ID] = COLUMNS.DEL_FLG.ToString();
            m[7, (int)listConfIdx.LIST_WIDTH] = "70";
            m[7, (int)listConfIdx.LIST_VISIBLE] = "1";
            // Cell type "4" turns column 7 into a checkbox column; setRowDisp writes the delete
            // flag into this same index 7.
            m[7, (int)listConfIdx.LIST_CELL_TYPE] = "4";

            // The matrix is assigned once here because the field is readonly.
            listConfAry = m;

            // The designer controls are created after the table is built; the sheet itself is only
            // configured later, when Load calls initSpread.
            InitializeComponent();
        }
        #region ApplicationException
        /// <summary>
        /// 初期処理
        /// </summary>
        private async void Init_M8001P_Assy()
        {
            // The method is async void and reached from events. Its exceptions never reach the
            // caller and are reported here instead. If initSpread or initControl throws on the
            // first load, userId and pgId have not yet been captured and are sent as null.
            try
            {
                // スプレッドの初期値設定
                initSpread();

                // コントロールの初期化処理
                initControl();

                //パラメータ取得
                isReadOnly = false;
                // The read-only result decides which of the two button-enabling branches runs
                // below.
                if (isAccessReadOnly())
                {
                    //編集不可
                    isReadOnly = true;
                }

                // 検索イベント
                SearchAssyList();

                // setButtonControl runs after this branch and sets Btn_Edit.Enabled again from the
                // current selection, so its result is what Btn_Edit ends with.
                if (isReadOnly == true)
                {
                    // 編集不可ボタンは全て使用不可とする
                    setAllDisableControl();
                }
                else
                {
                    // ボタンの制御
                    this.setEnabledControl();
                }
                // ボタンの制御
                this.setButtonControl();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, userId, pgId);
            }
        }
        #endregion
        #region スプレッド関連(基本)
        /// <summary>
        /// スプレッドの初期値設定
        /// </summary>
        private void initSpread()
        {
            //columnListの初期化
            colIdxList.Clear();

            //画面構成配列より、リスト列の要素数分列を増やす。
            SheetView sheet = Spr_AssyMaster.ActiveSheet;
            // 列内容クリア
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            //行見出し削除
            sheet.RowHeader.Visible = false;

            //列内容クリア
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            //列数を画面構成要素分(listConfAryの行数)に設定する
            sheet.ColumnCount = listConfAry.GetLength(0);
            //動的列生成を無効化
            sheet.AutoGenerateColumns = false;

            //選択部表示
            Spr_AssyMaster.PaintSelectionHeader = false;
            // The header renderer uses system control colours with visual styles off, so the
            // column headers keep the colours set here.
            EnhancedColumnHeaderRenderer headerRenderer = new EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control, SystemColors.Control, SystemColors.Control, false);//VS2019対応
            headerRenderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sheet.ColumnHeader.DefaultStyle.Renderer = headerRenderer;

            //Spreadをシート表示用設定配列に応じて作成
            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                // A row not marked "1" gets no title, width, binding or cell type, but still
                // counts in ColumnCount and leaves a default column at that index.
                if (listConfAry[i, (int)listConfIdx.LIST_VISIBLE].Equals("1"))
                {
                    // 列名取得
                    String komokuId = listConfAry[i, (int)listConfIdx.LIST_KOMOKU_ID];
                    // This value is a LabelId name that DmsLanguage.GetText turns into the header
                    // text; an empty id becomes a single space instead.
                    String colTitleId = listConfAry[i, (int)listConfIdx.LIST_KOMOKU_NAME];
                    String cellType = listConfAry[i, (int)listConfIdx.LIST_CELL_TYPE];

                    // The header text is looked up on every initSpread, so each reload resets the
                    // titles.
                    sheet.ColumnHeader.Cells[0, i].Text = "".Equals(colTitleId) ? " " : DmsLanguage.GetText(colTitleId);
                    // Column widths are applied in pixels from the configuration row, for example
                    // 150 for the number column.
                    sheet.SetColumnWidth(i, int.Parse(listConfAry[i, (int)listConfIdx.LIST_WIDTH]));
                    sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;

                    // KOMOKU_ID欄が""の場合はバインド及び辞書への設定は行わない
                    if (!"".Equals(komokuId))
                    {
                        // 表示するデータのフィールド名
                        sheet.BindDataColumn(i, listConfAry[i, (int)listConfIdx.LIST_KOMOKU_ID]);
                        // Dictionary.Add throws on a repeated key, which is why colIdxList.Clear
                        // runs at the start of each rebuild.
                        colIdxList.Add(komokuId, i);
                    }

                    // チェックボックスのセルタイプ設定
                    if ("4".Equals(cellType))
                    {
                        // A new checkbox cell type is made for each checkbox column rather than
                        // shared.
                        CheckBoxCellType cellTypeCheck = new CheckBoxCellType();
                        sheet.Columns[i].CellType = cellTypeCheck;
                        //セルタイプcheck列中央寄せ
                        sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                    }

                    //値が1のセルタイプをlock列とする
                    if ("1".Equals(cellType))
                    {
                        // Only type "1" columns are locked; the checkbox column stays unlocked.
                        sheet.Columns[i].Locked = true;
                    }
                }
            }
        }
        #endregion

        #region 	スプレッド関連(個別)
        /// <summary>
        /// It is virtual so a derived form can change the sheet's operation mode; it runs after
        /// initSpread on every Init.
        /// </summary>
        protected virtual void initControl()
        {
            // SingleSelect lets the user select one row at a time, which fits the one-ID check in
            // Btn_Edit_Click.
            this.Spr_AssyMaster.ActiveSheet.OperationMode =
                FarPoint.Win.Spread.OperationMode.SingleSelect;
        }
        /// <summary>
        /// スプレッドにデータソースをセットする
        /// </summary>
        private void setData()
        {
            // spreadセット
            this.setSpread();
        }
        /// <summary>
        /// スプレッドにデータソースをセットする
        /// </summary>
        private void setSpread()
        {
            // Detaching first clears the previous binding, so a null result leaves an empty grid
            // instead of stale rows.
            Spr_AssyMaster.ActiveSheet.DataSource = null;
            if (receiveAssyMaster != null)
            {
                // Binding uses the columns set up by BindDataColumn in initSpread, because
                // AutoGenerateColumns was turned off there.
                Spr_AssyMaster.ActiveSheet.DataSource = receiveAssyMaster;

                // Rows are visited in DataTable order, which is also the sheet row order after
                // binding.
                for (var i = 0; i < receiveAssyMaster.Rows.Count; i++)
                {
                    this.setRowDisp(i);
                }
            }
        }

        /// <summary>
        /// Row情報設定
        /// </summary>
        private void setRowDisp(int index)
        {
            // The sheet's DataSource is cast back to the table just bound, so this must run after
            // setSpread assigns it.
            SheetView sheet = this.Spr_AssyMaster.ActiveSheet;
            System.Data.DataTable data = (System.Data.DataTable)sheet.DataSource;

            //削除対象
            string delKey = data.Rows[index][COLUMNS.DEL_FLG.ToString()].ToString();

            // Only the exact string "1" counts as deleted; "0", an empty string or a DBNull value
            // all give false.
            bool DelFlg = "1".Equals(delKey);

            // Index 7 is the delete checkbox column from listConfAry row 7, so the bound flag is
            // shown as a checked box.
            sheet.Cells[index, 7].Value = DelFlg;
        }
        /// <summary>
        /// ボタンをすべて非活性に設定する
        /// </summary>
        private void setAllDisableControl()
        {
            // Btn_Search and Btn_Close are left enabled, so a read-only user can still search and
            // close.
            this.Btn_NewAdd.Enabled = false;
            this.Btn_Edit.Enabled = false;
        }

        /// <summary>
        /// ボタンを有効化する
        /// </summary>
        private void setEnabledControl()
        {
            //閲覧権限のみの場合は、編集を不可にする
            if (!(isAccessWritable() || isAccessDeletable()))
            {
                // Edit is disabled only when the user has neither write nor delete access.
                Btn_Edit.Enabled = false;
            }
        }
        #endregion
        #region イベントメソッド
        /// <summary>
        /// ロード時イベント
        /// </summary>
        private void M8001P_Assy_Load(object sender, EventArgs e)
        {
            // Init_M8001P_Assy is not awaited, so Load returns before the async method finishes.
            Init_M8001P_Assy();
        }
        /// <summary>
        /// 検索ボタンクリック時のイベント
        /// </summary>
        private void Btn_Search_Click(object sender, EventArgs e)
        {
            // A search error is shown to the user here, while the same error during Init is
            // reported through DmsSendException.
            try
            {
                // 検索
                SearchAssyList();

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 新規登録ボタンクリック時のイベント
        /// </summary>
        private void Btn_NewAdd_Click(object sender, EventArgs e)
        {
            // Every ASSY_CODE in the current result is collected, for example three listed rows
            // give three codes. They are passed to the dialog with a null code and mode "1", the
            // new-registration mode.
            try
            {
                List<string> assyCodeList = new List<string>();
                foreach (System.Data.DataRow row in receiveAssyMaster.Rows)
                {
                    assyCodeList.Add(row[Const.TBM_ASSY.ASSY_CODE.ToString()].ToString());
                }
                //選択された組図
                M8001P_AssyMaintenance maint = new M8001P_AssyMaintenance(assyCodeList, null, CONST_NEW);
                //画面を表示
                maint.ShowDialog(this);

                // The dialog is modal, so this reload runs only after it closes and picks up any
                // record it added.
                Init_M8001P_Assy();

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 編集ボタンクリック時のイベント
        /// </summary>
        private void Btn_Edit_Click(object sender, EventArgs e)
        {
            // The code is read only when exactly one distinct ID is selected; otherwise "" is
            // passed to the dialog.
            try
            {
                string assyCode = "";
                string[] assyCodes = getSelectedRecordIds();
                if (assyCodes.Length == 1)
                {
                    // The code is taken from column 0 of the active row, which is the bound
                    // ASSY_CODE column.
                    SheetView sheet = Spr_AssyMaster.ActiveSheet;
                    // 選択行取得
                    int rowIndex = sheet.ActiveRowIndex;
                    // アセンブリコード列取得
                    int colIndexByCode = 0;
                    // アセンブリコード取得
                    assyCode = sheet.Cells[rowIndex, colIndexByCode].Text;
                }

                // The designer gives this form the same GamenId, ID_VMS000101. An undisposed child
                // window with that id is brought to the front instead of opening another
                // maintenance dialog.
                bool exist = false;
                foreach (DmsBaseForm win in ChildWindows)
                {
                    if (win.GamenId == DmsCommonConstValue.FormId.ID_VMS000101 && !win.IsDisposed)
                    {
                        exist = true;
                        win.Activate();
                    }
                }

                // Only when no such window exists is a new dialog opened in mode "2", the update
                // mode, with the full code list and the selected code.
                if (!exist)
                {
                    List<string> assyCodeList = new List<string>();
                    foreach (System.Data.DataRow row in receiveAssyMaster.Rows)
                    {
                        assyCodeList.Add(row[Const.TBM_ASSY.ASSY_CODE.ToString()].ToString());
                    }

                    //選択された組図
                    M8001P_AssyMaintenance maint = new M8001P_AssyMaintenance(assyCodeList, assyCode, CONST_UPDATE);
                    //画面を表示
                    maint.ShowDialogForm(null);

                    // The list is reloaded once ShowDialogForm returns.
                    Init_M8001P_Assy();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 閉じるボタンクリック時のイベント
        /// </summary>
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            // Closing goes through the base form's Close, and any exception it raises is shown
            // like the other button handlers.
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        #endregion
        #region その他メソッド
        /// <summary>
        /// ボタン状態制御
        /// </summary>
        private void setButtonControl()
        {
            // 選択行の表示制御
            DmsSpread spread = this.Spr_AssyMaster;
            // Only the first selection range is checked. With no selection the array is empty and
            // Edit is disabled.
            CellRange[] cellRange = spread.ActiveSheet.GetSelections();
            bool isVisible = cellRange.Length != 0
                    && spread.ActiveSheet.Rows[cellRange[0].Row].Visible;
            // Edit needs a selected row that is visible and either read-only or write access.
            Btn_Edit.Enabled = isVisible && (isAccessReadOnly() || isAccessWritable());
        }

        /// <summary>
        /// セレクションチェンジイベント
        /// </summary>
        private void Spr_User_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every selection change re-runs the button check so Edit follows the current row.
            try
            {
                // 選択行の表示制御
                this.setButtonControl();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 選択されている行の管理No群を取得する
        /// </summary>
        /// <returns>管理No群(重複は除いている)</returns>
        private string[] getSelectedRecordIds()
        {
            // The HashSet drops duplicate IDs, so two selected rows with the same value count
            // once.
            HashSet<string> hRecordIds = new HashSet<string>();

            // 選択されている行を対象とする
            CellRange[] selectedCellRanges = Spr_AssyMaster.ActiveSheet.GetSelections();
            // The index is reassigned for every row read; its starting value is never used.
            int idx = -1;
            foreach (var selectedCellRange in selectedCellRanges)
            {
                var startRow = selectedCellRange.Row;
                // 1行選択されているかどうか
                if (selectedCellRange.RowCount == 1)
                {
                    // A single-row range reads just that row's ID column.
                    idx = selectedCellRange.Row;
                    // 管理Noが存在する列のidxは固定(intIdColumn)とする
                    hRecordIds.Add(Spr_AssyMaster.ActiveSheet.Cells[idx, intIdColumn].Value.ToString());
                }
                else
                {
                    // A multi-row range is walked row by row; for example Row 3 with RowCount 2
                    // reads rows 3 and 4.
                    for (int i = 0; i < selectedCellRange.RowCount; i++)
                    {
                        idx = startRow + i;
                        // 管理Noが存在する列のidxは固定(intIdColumn)とする
                        hRecordIds.Add(Spr_AssyMaster.ActiveSheet.Cells[idx, intIdColumn].Value.ToString());
                    }
                }
            }
            // The array order follows the HashSet, not necessarily the selection order.
            return hRecordIds.ToArray();
        }

        /// <summary>
        /// 検索条件でリストを検索する
        /// </summary>
        private void SearchAssyList()
        {
            // The using block disposes the request once the response has been read.
            using (DmsWebRequest wr = new DmsWebRequest(this))
            {
                //webmethod設定
                wr.WebAPI = WebAPIDefine.ASSY_MASTER_SEARCH_LIST;
                // The process name shown with the request's messages is the localized search
                // label.
                wr.ProcName = DmsLanguage.GetText(LabelId.PROC_SELECT);//"検索"
                wr.ProcId = ProcDefine.PROCID_SELECT;

                //パラメータ設定
                wr.SetParams(SEARCH_JSON_REQ.SearchType.ToString(), TYPE_SEARCH.ASSY.ToString());

                // The user and program IDs are taken from the request here so later exception
                // reports can include them.
                userId = wr.UserId;
                pgId = wr.PgId;

                // Each condition is trimmed; a null Text stays null through the ?. operator rather
                // than throwing.
                wr.SetParams(SEARCH_JSON_REQ.AssyName.ToString(), Txt_ASSYName.Text?.Trim());
                wr.SetParams(SEARCH_JSON_REQ.Kishu.ToString(), Txt_Kishu.Text?.Trim());
                wr.SetParams(SEARCH_JSON_REQ.MakeUserId.ToString(), Txt_MakeUserId.Text?.Trim());
                wr.SetParams(SEARCH_JSON_REQ.UpdUserId.ToString(), Txt_UpdateUserId.Text?.Trim());

                //検索ボタン押下時メッセージが出る
                bool result = wr.DoPostAsync(true).Result;

                // A false result from the post closes the form instead of showing partial data.
                if (result)
                {
                    // When the response message id does not allow continuing, the form closes and
                    // the existing data is kept.
                    if (!DmsMessage.IsCanContinu(wr.ResMessageId))
                    {
                        this.Close();
                        return;
                    }

                    //検索結果をセットする
                    this.receiveAssyMaster =
                        wr.DeserializeObject<System.Data.DataTable>(
                            SEARCH_JSON_RES.AssySearchList.ToString());



                    // setData binds the new table and refreshes the delete checkboxes.
                    this.setData();
                }
                else
                {
                    // A failed post also closes the form.
                    this.Close();
                }

            }
        }
        #endregion
    }
}
