/*
 * Specializes the base request form with its own approval grid of six columns and eleven rows: row
 * 0 holds the applicant and rows 1 to 10 hold approval levels 1 to 10. Route rows from
 * shoninRouteList and status rows from shoninStatus are copied into the grid through per-level
 * keys such as SHONIN_KBN_LV3. Grid values are read back by the validation, packing and
 * request-building overrides, which the base form calls. initGamen also fetches the remembered
 * state of the add-me-to-CC checkbox and the last-used route from the server, and closes the form
 * if that call fails. The file also covers the PDF, property-dialog and explanation-label actions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Stec.Common.Exception;
using Stec.Common.Log;
using Stec.Common.Utility;

using DrawingManagementCommon;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Common;

using DrawingManagementParking.Popup;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using DrawingManagement.Common;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Validation;

namespace DrawingManagementParking.Window
{
    public partial class G0007P_Shinsei : DrawingManagement.Window.G0007_Shinsei
    {
        #region 定数

        /// <summary>
        /// 列定義
        /// </summary>
        enum COLUMNS
        {
            /// <summary>
            /// Enum values 0 to 5 are used directly as column indexes, so their order must match
            /// the rows of listConfAry one to one.
            /// </summary>
            ICON_DISP,    //アイコン
            /// <summary>
            /// Shows the level caption: the applicant caption in row 0, and the text for key "LV"+n
            /// in row n.
            /// </summary>
            LEVEL,      //承認順序
            SHONIN_KBN, //区分
            SHONIN_USER,//承認者
            COMMENT,    //コメント
            SHONIN_TIME,//承認日時
        }

        /// <summary>
        /// リスト設定
        /// </summary>
        enum listConfIdx
        {
            /// <summary>
            /// Indexes the second dimension of listConfAry; each listConfAry row describes the
            /// column with the same index.
            /// </summary>
            LIST_KOMOKU_NAME,        //LABEL
            LIST_KOMOKU_ID,          //項目名ID
            LIST_WIDTH,              //幅
            LIST_COL_TYPE,           //表示タイプ
            /// <summary>
            /// initShoninListControl unlocks a cell only when this value is exactly "1".
            /// </summary>
            LIST_MODIFY_FLG          //修正不可設定フラグ（1：修正可、修正不可以外：修正不可）
        }

        /// <summary>
        /// Names of keys in the server's JSON response, passed to DeserializeObject through
        /// ToString(); this file reads LastShoninRouteID and ZenkaitiValue.
        /// </summary>
        private enum CUST_JSON
        {
            KbnMstList,
            RequestId,
            ShoninRouteID,
            ShoninComment,
            ShoninRouteList,
            ShoninStatus,
            RecordListHeader,
            RecordListData,
            UserList,
            ColumnsInfoList,
            HaitaList,
            ErrorList,
            ZenkaitiValue,
            LastShoninRouteID
        }
        /// <summary>
        /// The KEY_ prefixes take a level number from 1 to 10 as a suffix (for example
        /// "STATUS_LV2"). They serve both as DataRow column names and as request parameter names.
        /// </summary>
        private const string KEY_STATUS = "STATUS_LV";
        private const string KEY_KUBUN = "SHONIN_KBN_LV";
        private const string KEY_USER = "SHONIN_USER_ID_LV";
        private const string KEY_COMMENT = "SHONIN_COMMENT_LV";
        private const string KEY_TIME = "SHONIN_TIME_LV";
        #endregion

        #region 変数
        /// <summary>
        /// 承認ルートマスター
        /// </summary>
        private string shoninRootId;

        /// <summary>
        /// Raw value the server returns for the CC checkbox: "1" means checked, any other non-blank
        /// value means unchecked, and blank falls back to checked.
        /// </summary>
        private string zenkaitiValue;

        /// <summary>
        /// コマンド定義
        /// </summary>
        DmsCommandParking cmd = (DmsCommandParking)DmsCommand.GetInstance();

        /// <summary>
        /// リスト設定
        /// </summary>
        string[,] listConfAry = new string[,]
        {   //{LABEL, COLUMN_NAME, 列の幅, 列タイプ, 修正可フラグ}
            //6:FarPoint.Win.Spread.CellType.ComboBoxCellType
            //9:アイコン
            //その他:FarPoint.Win.Spread.CellType.TextCellType
            {"", " ", "30","9","0"},//承認アイコン
            { LabelId.SEQUENCE_NO.ToString(),       COLUMNS.LEVEL.ToString(),      "40","1","0"},//①【承認順序】
            { LabelId.SHONIN_KBN.ToString(),        COLUMNS.SHONIN_KBN.ToString(), "80","6","1"},//②【区分】
            { LabelId.SHONIN_USER.ToString(),       COLUMNS.SHONIN_USER.ToString(),"120","6","1"},//③【承認者】
            { LabelId.COMMENT.ToString(),           COLUMNS.COMMENT.ToString(),    "140","1","0"},//④【コメント】
            { LabelId.SHONIN_TIME.ToString(),       COLUMNS.SHONIN_TIME.ToString(),"120","1","0"}//⑤【承認日時】
        };

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G0007P_Shinsei()
            : base()
        {
            // Runs after the base constructor, because InitializeComponent removes
            // Panel_ShoninList from tableLayoutPanel1 and puts Spr_ShoninList in its cell (column
            // 0, row 1). Both of those controls must already exist at that point.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a_requestId"></param>
        public G0007P_Shinsei(string a_requestId)
            : base(a_requestId)
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a_recordIdList"></param>
        public G0007P_Shinsei(string[] a_recordIdList)
            : base(a_recordIdList)
        {
            InitializeComponent();
        }
        #endregion

        #region オーバーライド

        /// <summary>
        /// Configures the approval grid once: the clipboard works as plain text and skips hidden
        /// cells, the grid uses row selection and a filter context menu, and headers, widths and
        /// cell types come from listConfAry.
        /// </summary>
        protected override void initSpread()
        {
            base.initSpread();
            this.Spr_ShoninList.InitializeSpread();

            #region 申請情報settting
            this.Spr_ShoninList.AutoClipboard = true;
            InputMap inputMap = this.Spr_ShoninList.GetInputMap(InputMapMode.WhenFocused);
            this.Spr_ShoninList.ClipboardOptions = ClipboardOptions.NoHeaders;
            // Replaces the Ctrl+V/C/X bindings that the designer put in the WhenFocused map with
            // variants that treat the content as a string and skip hidden cells.
            inputMap.Put(new Keystroke(Keys.V, Keys.Control), SpreadActions.ClipboardPasteAsStringSkipHidden);
            inputMap.Put(new Keystroke(Keys.C, Keys.Control), SpreadActions.ClipboardCopyAsStringSkipHidden);
            inputMap.Put(new Keystroke(Keys.X, Keys.Control), SpreadActions.ClipboardCutAsStringSkipHidden);

            SheetView sheet1 = this.Spr_ShoninList.ActiveSheet;
            // Clears both data and formatting across the whole current sheet size before the
            // columns are set up.
            sheet1.ClearRange(0, 0, sheet1.Rows.Count, sheet1.Columns.Count, false);

            // ヘッダ非表示
            sheet1.RowHeader.Visible = false;

            // 列自動設定無効
            sheet1.AutoGenerateColumns = false;

            // 行選択モード
            sheet1.OperationMode = OperationMode.RowMode;

            // フィルタモード
            sheet1.AutoFilterMode = AutoFilterMode.EnhancedContextMenu;

            // 選択時ヘッダの色が変更されないように設定
            this.Spr_ShoninList.PaintSelectionHeader = false;

            //CellType (ColumnHeader)
            EnhancedColumnHeaderRenderer headerRenderer = new EnhancedColumnHeaderRenderer(
                SystemColors.Control,
                SystemColors.Control,
                SystemColors.ControlDark,
                SystemColors.Control,
                SystemColors.Control,
                SystemColors.Control,
                false);
            // Visual styles are turned off so that the renderer draws with the given Control and
            // ControlDark colours instead of the theme.
            headerRenderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sheet1.ColumnHeader.DefaultStyle.Renderer = headerRenderer;

            // 列情報
            for (int i = 0; i < this.listConfAry.GetLength(0); i++)
            {
                string listKomokuName = this.listConfAry[i, (int)listConfIdx.LIST_KOMOKU_NAME];
                string listColType = this.listConfAry[i, (int)listConfIdx.LIST_COL_TYPE];

                // A blank label is shown as a single space and is not passed to DmsLanguage.
                if ("".Equals(listKomokuName))
                {
                    sheet1.ColumnHeader.Cells[0, i].Text = " ";
                }
                else
                {
                    sheet1.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(listKomokuName);
                }
                sheet1.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                // Column i gets the width from row i of listConfAry; for example, the SHONIN_USER
                // column gets 120.
                sheet1.SetColumnWidth(i, int.Parse(this.listConfAry[i, (int)listConfIdx.LIST_WIDTH]));

                ICellType cellType;
                switch (listColType)
                {
                    case "6":
                        ComboBoxCellType comboBoxCellType = new ComboBoxCellType();
                        cellType = comboBoxCellType;
                        break;
                    // The icon column skips the CellType assignment below; setShoninStatus later
                    // sets a text or image type on each of its cells.
                    case "9":
                        //アイコン
                        continue;
                    default:
                        TextCellType textCellType = new TextCellType();

                        // コメントの場合のみ改行を有効にする
                        if (i == (int)COLUMNS.COMMENT)
                        {
                            // Only the COMMENT column wraps lines. The other text columns keep a
                            // single-line TextCellType.
                            textCellType.Multiline = true;
                        }
                        cellType = textCellType;
                        break;
                }
                sheet1.Columns[i].CellType = cellType;
            }
            #endregion
        }

        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="mode"></param>
        protected override void initGamen(MODE mode)
        {
            //リストを作成する。
            createShoninListRow();

            //ラベルを初期化する。
            this.initLabel();

            //コンボボックスを初期化する。
            this.initComboBox();

            //コントロールの有効無効を設定する。
            this.initControlStatus(mode);

            //一覧（スプレッド）にデータをセットする。
            base.setSpread(this.recordListData);

            //申請ID
            this.Txt_RequestId.ReadOnly = true;

            // Stays false unless the call succeeds and returns no message ID. Any other outcome
            // closes the form below.
            bool isSuccess = false;
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.CloseableUserControl;
                req.ProcId = ProcDefine.Select;
                // The control's Name ("CC", set in the designer) is the key for the remembered
                // checkbox value. setRequestParameters sends the same key back when the form is
                // submitted.
                req.SetParams(TBW_USER_PREVIOUS_VALUE.CONTROL.ToString(), this.Chk_AddCC.Name);
                var task = req.DoPostAsync(false);
                // Reading task.Result waits for the POST to finish before initialisation
                // continues.
                if (task.Result)
                {
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        isSuccess = true;
                        this.shoninRootId = req.DeserializeObject<string>(CUST_JSON.LastShoninRouteID.ToString());
                        this.zenkaitiValue = req.DeserializeObject<string>(CUST_JSON.ZenkaitiValue.ToString());
                        if (!string.IsNullOrWhiteSpace(this.zenkaitiValue))
                        {
                            // Worked cases: "1" gives checked, "0" gives unchecked, and an empty
                            // or whitespace value takes the else branch, which gives checked.
                            this.Chk_AddCC.Checked = "1".Equals(this.zenkaitiValue);
                        }
                        else
                        {
                            // 規定値としてチェックを入れる
                            this.Chk_AddCC.Checked = true;
                        }
                    }
                }
            }

            // Closes before the FormClosing handler is attached, so a failed load never runs the
            // preview re-parenting logic.
            if (!isSuccess)
            {
                base.Close();
                return;
            }

            this.FormClosing += G0007P_Shinsei_FormClosing;

            //申請情報
            if (mode == MODE.EDIT)
            {
                // In edit mode the grid is filled from the stored status. In other modes the
                // applicant row shows the logged-in user, and the CC checkbox stays enabled.
                this.setShoninStatus();
            } else {
                this.Chk_AddCC.Enabled = true;
                var userData = this.getUser(UserInfo.GetInstance().UserId);
                if(userData != null)
                {
                    Spr_ShoninList.ActiveSheet.Cells[0, (int)COLUMNS.SHONIN_USER].Text = userData[PARAMETERS.USER_NAME.ToString()].ToString();
                    Spr_ShoninList.ActiveSheet.Cells[0, (int)COLUMNS.SHONIN_KBN].Text = DmsLanguage.GetText(LabelId.APL_KBN);
                }
                
            }

            // Preselects the route that was used last, but only if it is still in shoninRouteList.
            // The value is compared with the DataRow field through Equals, so a missing or
            // differently typed value leaves the combo unchanged.
            if (mode == MODE.REGISTER)
            {
                // 申請ルート
                foreach (DataRow dr in this.shoninRouteList.Rows)
                {
                    if (this.shoninRootId != null && this.shoninRootId.Equals(dr[PARAMETERS.SHONIN_ROUTE_ID.ToString()]))
                    {
                        this.Cmb_ShoninRoute.SelectedValue = this.shoninRootId;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 画面を閉じる時、表示中のプレビュー画面の親をメイン画面に戻す。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void G0007P_Shinsei_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Exceptions are logged and not rethrown, so a failure here never blocks the form from
            // closing.
            try
            {
                // Only a form that was shown modally re-parents its previews. A non-modal instance
                // leaves them as they are.
                if (!this.Modal) return;

                // Previews are first gathered into a separate list, so the loop over OwnedForms is
                // finished before any preview is passed to SetParentToMain.
                List<GP0004_TifPreview> previews = new List<GP0004_TifPreview>();
                foreach (Form ownedForm in this.OwnedForms)
                {
                    if (ownedForm is GP0004_TifPreview && !ownedForm.IsDisposed)
                    {
                        previews.Add((GP0004_TifPreview)ownedForm);
                    }
                }

                foreach (GP0004_TifPreview preview in previews)
                {
                    DrawingManagementParking.Common.CommonAction.SetParentToMain(preview, false);
                }
            }
            catch (System.Exception ex)
            {
                StecLogger.Fatal(ex);
            }
        }

        /// <summary>
        /// Sets only the two checkbox captions; the base implementation is not called.
        /// </summary>
        protected override void initLabel()
        {
            this.Chk_RegisterShoninRoute.Text = DmsLanguage.GetText(LabelId.SAVE_SHONIN_ROUTE);
            this.Chk_AddCC.Text = DmsLanguage.GetText(LabelId.ADD_ME_TO_CC);
        }

        /// <summary>
        /// リスト行を作成する。
        /// </summary>
        private void createShoninListRow()
        {
            // Builds the fixed row layout and per-cell editors. initGamen calls it first, because
            // the later steps write to cells in these rows.
            SheetView sheet1 = this.Spr_ShoninList.ActiveSheet;

            // Row 0 is the applicant and rows 1 to 10 are approval levels. Every per-level loop
            // and every KEY_* suffix depends on this count.
            sheet1.RowCount = 11;
            sheet1.ColumnCount = this.listConfAry.GetLength(0);

            sheet1.Cells[0, (int)COLUMNS.LEVEL].Text = DmsLanguage.GetText(LabelId.APL);

            // 区分
            sheet1.Cells[0, (int)COLUMNS.SHONIN_KBN].CellType = new TextCellType();
            // Row 0 overrides the column combo types with plain text, and the row is locked, so
            // the applicant and the applicant category cannot be picked from a list.
            sheet1.Cells[0, (int)COLUMNS.SHONIN_USER].CellType = new TextCellType();

            sheet1.SetRowHeight(0, (int)sheet1.GetPreferredRowHeight(0));
            sheet1.Rows[0].Locked = true;

            string CONST_LEVEL = "LV";
            // Each list gets a leading "" so that Items and ItemData stay aligned by index, and so
            // that the first entry means no selection. For example, users (U1, "Alice") give Items
            // ["", "Alice"] and ItemData ["", "U1"].
            var comboUserItem = this.makeItemArray(this.userList, TBM_USER.USER_NAME, true);
            var comboUserItemData = this.makeItemArray(this.userList, TBM_USER.USER_ID, true);
            var comboKubunTextItem = this.makeItemArray(this.kbnMstList, "KOMOKU_NAME", true);
            var comboKubunValueItem = this.makeItemArray(this.kbnMstList, TBM_KUBUN.KOMOKU_ID, true);

            // Each level row gets its own new ComboBoxCellType instances, which share the same
            // item arrays.
            for (int i = 1; i < sheet1.Rows.Count; i++)
            {
                // The caption key is built as "LV" plus the row index, so row 3 looks up "LV3".
                sheet1.Cells[i, (int)COLUMNS.LEVEL].Text = DmsLanguage.GetText(CONST_LEVEL + i);

                //承認者
                var comboBoxCellType = new ComboBoxCellType();
                comboBoxCellType.ItemData = comboUserItemData;
                comboBoxCellType.Items = comboUserItem;
                // With EditorValue.ItemData, the cell Value is the user ID rather than the display
                // name. setShoninStatus, isAllEqual and setShoninListInfo all work with IDs.
                comboBoxCellType.EditorValue = EditorValue.ItemData;
                // The user combo can be typed into, with completion from its list. The category
                // combo below is not editable.
                comboBoxCellType.Editable = true;
                comboBoxCellType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                comboBoxCellType.AutoCompleteSource = AutoCompleteSource.ListItems;
                sheet1.Cells[i, (int)COLUMNS.SHONIN_USER].CellType = comboBoxCellType;

                //区分
                var comboBoxCellType2 = new ComboBoxCellType();
                comboBoxCellType2.ItemData = comboKubunValueItem;
                comboBoxCellType2.Items = comboKubunTextItem;
                comboBoxCellType2.EditorValue = EditorValue.ItemData;
                sheet1.Cells[i, (int)COLUMNS.SHONIN_KBN].CellType = comboBoxCellType2;

                sheet1.SetRowHeight(i, (int)sheet1.GetPreferredRowHeight(i));
            }

            // SpreadのComboDropDownイベントにハンドラを追加
            this.Spr_ShoninList.ComboDropDown += Spr_ShoninList_ComboDropDown;
        }

        // ドロップダウンの幅を自動調整
        private void Spr_ShoninList_ComboDropDown(object sender, EditorNotifyEventArgs e)
        {
            // Any failure, including a cell whose type is not a combo box at the cast below, is
            // reported through ShowException.
            try
            {
                var sheet = this.Spr_ShoninList.ActiveSheet;
                var col = sheet.Columns[e.Column];
                var cbox = (ComboBoxCellType)sheet.Cells[e.Row, e.Column].CellType;

                // --- 列幅計測 ---
                float columnWidth = col.Width; // 列幅(px)

                // --- 文字列長チェック ---
                string[] items = cbox.Items;
                // Set to true as soon as one item, measured in the grid's font, is wider than the
                // column. Measuring stops at the first such item.
                bool hasLongText = false;

                if (items != null && items.Length > 0)
                {
                    for (int i = 0; i < items.Length; i++)
                    {
                        string item = items[i];
                        int textWidth = TextRenderer.MeasureText(item ?? string.Empty, this.Spr_ShoninList.Font).Width;
                        if (textWidth > columnWidth)
                        {
                            hasLongText = true;
                            break;
                        }
                    }
                }
                            
                // 文字列が一つでも列幅を超えたら自動調整モード
                cbox.ListWidth = hasLongText ? 0 : -1;
            }
            catch (System.Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Clears the four data columns in every row, the applicant row included. The level
        /// captions and icon cells are left as they are.
        /// </summary>
        protected override void clearStatus()
        {
            //申請ID
            this.Txt_RequestId.ResetText();

            //コメント
            this.Txt_ShoninComment.ResetText();

            //申請情報
            var sheet = this.Spr_ShoninList.ActiveSheet;
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                sheet.Cells[i, (int)COLUMNS.SHONIN_KBN].Text = string.Empty;
                sheet.Cells[i, (int)COLUMNS.SHONIN_USER].Text = string.Empty;
                sheet.Cells[i, (int)COLUMNS.COMMENT].Text = string.Empty;
                sheet.Cells[i, (int)COLUMNS.SHONIN_TIME].Text = string.Empty;
            }

            //申請ルート名称
            this.Txt_ShoninRouteName.Text = string.Empty;
            // The route-name box is disabled after clearing. checkInput validates the name only
            // while the box is enabled.
            this.Txt_ShoninRouteName.Enabled = false;
        }

        /// <summary>
        /// In register mode the grid switches to cell editing: row 0 stays locked, and in rows 1 to
        /// 10 only the columns whose flag is "1" (category and approver) are unlocked. Other modes
        /// use read-only row selection.
        /// </summary>
        protected override void initShoninListControl(bool isRegisterMode)
        {
            SheetView sheet = this.Spr_ShoninList.ActiveSheet;
            if (isRegisterMode)
            {
                //申請ルートの登録時、申請情報だけ編集可能
                sheet.OperationMode = OperationMode.Normal;

                sheet.Rows[0].Locked = true;
                for (int i = 1; i < sheet.Rows.Count; i++)
                {
                    for (int j = 0; j < sheet.Columns.Count; j++)
                    {
                        // j indexes listConfAry rows, so this relies on the sheet having exactly
                        // as many columns as listConfAry has rows, as set in createShoninListRow.
                        sheet.Cells[i, j].Locked = !"1".Equals(this.listConfAry[j, (int)listConfIdx.LIST_MODIFY_FLG]);
                    }
                }
            } else {
                sheet.OperationMode = OperationMode.RowMode;
            }
        }

        /// <summary>
        /// 申請ステータスを設定する。
        /// </summary>
        protected override void setShoninStatus()
        {
            // Fills the grid from the first row of shoninStatus and decides which action buttons
            // this user sees. An empty or null status leaves the grid and buttons unchanged.
            var status = this.shoninStatus;
            if (status == null || status.Rows.Count == 0)
            {
                return;
            }
            var row = status.Rows[0];
            var lastUserId = row[PARAMETERS.LAST_UPDATE_USER.ToString()].ToString();
            var logonUserId = UserInfo.GetInstance().UserId;

            //申請者本人により編集
            var isSelf = logonUserId.Equals(lastUserId);

            //申請ID
            this.Txt_RequestId.Text = this.requestId;
            SheetView sheet = this.Spr_ShoninList.ActiveSheet;
            //申請情報
            var user = this.getUser(lastUserId);
            if (user != null)
            {
                sheet.Cells[0, (int)COLUMNS.SHONIN_USER].Text = user[PARAMETERS.USER_NAME.ToString()].ToString();
            }
            sheet.Cells[0, (int)COLUMNS.COMMENT].Text = row[PARAMETERS.SHONIN_COMMENT.ToString()].ToString();
            sheet.Cells[0, (int)COLUMNS.SHONIN_TIME].Text = row[PARAMETERS.LAST_UPDATE_DATETIME.ToString()].ToString();
            sheet.Cells[0, (int)COLUMNS.SHONIN_KBN].Text = DmsLanguage.GetText(LabelId.APL_KBN);

            int currentShoninLevel = 0; //今の承認レベル
            bool canShonin = false;     //この承認者は承認できるか
            sheet.SetRowHeight(0, (int)sheet.GetPreferredRowHeight(0));
            //申請情報
            for (int i = 1; i < sheet.Rows.Count; i++)
            {
                // Levels with a blank category are skipped, so their cells and icons stay as
                // createShoninListRow left them, and only the row height is refreshed.
                if (!string.IsNullOrWhiteSpace(row[KEY_KUBUN + i].ToString()))
                {
                    string statusLv = row[KEY_STATUS + i].ToString();
                    string userId = row[KEY_USER + i].ToString();
                    // Status "1" marks the level that is waiting. If several levels carry "1", the
                    // highest one wins, because later iterations overwrite the earlier values.
                    if ("1".Equals(statusLv))
                    {
                        currentShoninLevel = i;
                        canShonin = logonUserId.Equals(userId);
                    }
                    sheet.Cells[i, (int)COLUMNS.SHONIN_KBN].Value = row[KEY_KUBUN + i].ToString();
                    sheet.Cells[i, (int)COLUMNS.SHONIN_USER].Value = userId;
                    sheet.Cells[i, (int)COLUMNS.COMMENT].Value = row[KEY_COMMENT + i].ToString();
                    sheet.Cells[i, (int)COLUMNS.SHONIN_TIME].Value = row[KEY_TIME + i].ToString();
                    // "1" shows a text label. "2" and "3" show the two bundled images, and any
                    // other status gets an image cell with no image.
                    if ("1".Equals(statusLv))
                    {
                        //申請中
                        sheet.Cells[i, (int)COLUMNS.ICON_DISP].CellType = new TextCellType();
                        sheet.Cells[i, (int)COLUMNS.ICON_DISP].Text = DmsLanguage.GetText(LabelId.PROCCONDITION_SHINNA);
                    }
                    else
                    {
                        Bitmap img = null;
                        switch (statusLv)
                        {
                            case "2":
                                img = Properties.Resources.approval_stamp;
                                break;
                            case "3":
                                img = Properties.Resources.alert;
                                break;
                            default: break;
                        }
                        sheet.Cells[i, (int)COLUMNS.ICON_DISP].CellType = new ImageCellType();
                        sheet.Cells[i, (int)COLUMNS.ICON_DISP].Value = img;
                    }
                    sheet.Cells[i, (int)COLUMNS.ICON_DISP].HorizontalAlignment = CellHorizontalAlignment.Center;
                    sheet.Cells[i, (int)COLUMNS.ICON_DISP].VerticalAlignment = CellVerticalAlignment.Center;
                }
                sheet.SetRowHeight(i, (int)sheet.GetPreferredRowHeight(i));
            }
            //承認取消
            if (currentShoninLevel == 1)
            {
                // The cancel button is handled only while level 1 is the waiting level. At any
                // other level its visibility and enabled state stay as the base form set them.
                if (isSelf)
                {
                    this.Btn_CancelShinsei.Visible = true;
                    this.Btn_CancelShinsei.Enabled = this.isEditable;
                }
                else
                {
                    this.Btn_CancelShinsei.Hide();
                }
            }
            // Stored as text. For example, if level 2 is waiting, shoninLevel becomes "2"; if no
            // level is waiting, it becomes "0".
            this.shoninLevel = currentShoninLevel.ToString();

            // Approve and remand are shown only to the approver of the waiting level, and they are
            // enabled only while the request is also editable.
            this.Btn_Approval.Visible = this.Btn_Remand.Visible = canShonin;
            this.Btn_Approval.Enabled = this.Btn_Remand.Enabled = canShonin && this.isEditable;
            this.Lbl_Comment.Visible = this.Txt_ShoninComment.Visible = this.Btn_Approval.Enabled;
            this.Txt_ShoninComment.Enabled = this.Btn_Approval.Enabled;
            // CC can be changed only when the user can act on the request, either by approving or
            // by cancelling.
            this.Chk_AddCC.Enabled = this.Btn_Approval.Enabled || this.Btn_CancelShinsei.Enabled;
            return;
        }

        /// <summary>
        /// Array型に構成されているListを作成する。
        /// </summary>
        /// <param name="table">設定するDataTable</param>
        /// <param name="itemName">設定するアイテム名</param>
        /// <param name="isFirstEmpty">１つ目の要素に空白が必要な場合True</param>
        /// <returns>Array型に構成されているList</returns>
        private string[] makeItemArray(DataTable table, Enum itemName, bool isFirstEmpty = true)
        {
            // Passes the enum member's name as the column name.
            return this.makeItemArray(table, itemName.ToString(), isFirstEmpty);
        }

        /// <summary>
        /// Array型に構成されているListを作成する。
        /// </summary>
        /// <param name="table">設定するDataTable</param>
        /// <param name="itemName">設定するアイテム名</param>
        /// <param name="isFirstEmpty">１つ目の要素に空白が必要な場合True</param>
        /// <returns>Array型に構成されているList</returns>
        private string[] makeItemArray(DataTable table, string itemName, bool isFirstEmpty = true)
        {
            if (isFirstEmpty)
            {
                // Each row's value is converted with ToString, so a DBNull becomes an empty
                // string. The resulting array has one element per row, plus the leading blank when
                // one is requested.
                List<string> list = table.Rows.OfType<DataRow>().Select(k => k[itemName].ToString()).ToList();
                list.Insert(0, "");

                return list.ToArray();
            }

            return table.Rows.OfType<DataRow>().Select(k => k[itemName].ToString()).ToArray();
        }

        /// <summary>
        ///  承認者と区分を詰めた状態に変更する。
        /// </summary>
        protected override void packShoninUserAndKubun()
        {
            // Moves every filled level upward to close gaps, keeping the order. start holds the
            // first empty row found so far, and 0 means none yet.
            SheetView sheet = this.Spr_ShoninList.ActiveSheet;
            int start = 0;
            for (int i = 1; i < sheet.Rows.Count; i++)
            {
                string kubun = ConvertUtility.ToString(sheet.Cells[i, (int)COLUMNS.SHONIN_KBN].Value, "");
                string user = ConvertUtility.ToString(sheet.Cells[i, (int)COLUMNS.SHONIN_USER].Value, "");
                // A row counts as empty only if both category and approver are blank. A row with
                // just one of them filled is moved like a full row.
                if (string.IsNullOrWhiteSpace(kubun) && string.IsNullOrWhiteSpace(user))
                {
                    if (start == 0) start = i;
                    continue;
                }

                if (start > 0)
                {
                    sheet.Cells[start, (int)COLUMNS.SHONIN_KBN].Value = kubun;
                    sheet.Cells[start, (int)COLUMNS.SHONIN_USER].Value = user;
                    sheet.Cells[i, (int)COLUMNS.SHONIN_KBN].Value = string.Empty;
                    sheet.Cells[i, (int)COLUMNS.SHONIN_USER].Value = string.Empty;
                    // Restarts the scan just after the row that was filled. For example, with rows
                    // 1 and 2 empty and A at 3, B at 4, A moves to 1 and scanning resumes at 2;
                    // row 2 becomes start, and B then moves to 2.
                    i = start;
                    start = 0;
                }
            }
        }

        /// <summary>
        /// 入力チェックを行う。
        /// </summary>
        protected override void checkInput()
        {
            // Clears earlier error colours and restores the alternating backgrounds before
            // validating again, so only the current errors stay highlighted.
            Txt_ShoninRouteName.ResetErrorColor();
            Txt_ShoninComment.ResetErrorColor();

            var sheet = this.Spr_ShoninList.ActiveSheet;
            for (int i = 1; i < sheet.Rows.Count; i++)
            {
                // Odd rows get the alternating colour and even rows the not-input colour. For
                // example, row 1 uses SPREAD_ALTERNATING_ROWS_COLOR and row 2 uses
                // SPREAD_NOT_INPUT_BACK_COLOR.
                sheet.Cells[i, (int)COLUMNS.SHONIN_KBN].BackColor = i % 2 == 1 ? DmsConstColor.SPREAD_ALTERNATING_ROWS_COLOR : DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;
                sheet.Cells[i, (int)COLUMNS.SHONIN_USER].BackColor = i % 2 == 1 ? DmsConstColor.SPREAD_ALTERNATING_ROWS_COLOR : DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;
            }

            // Route checks apply only when registering a new request. The comment length limit of
            // 256 applies in every mode.
            if (this.shinseiMode == MODE.REGISTER)
            {
                //申請ルート名称
                if (this.Txt_ShoninRouteName.Enabled)
                {
                    // The route name is required, with at most 254 characters, but only while its
                    // box is enabled.
                    Validator.ValidateRequired(DmsLanguage.GetText(LabelId.SHONIN_ROUTE_NAME), this.Txt_ShoninRouteName);
                    Validator.ValidateLength(DmsLanguage.GetText(LabelId.SHONIN_ROUTE_NAME), this.Txt_ShoninRouteName, 254);
                }
                //承認ルートの入力状態を確認する。
                this.checkShoninLevelInput();
            }

            Validator.ValidateLength(DmsLanguage.GetText(LabelId.COMMENT), this.Txt_ShoninComment, 256);
        }

        /// <summary>
        /// 承認ルートの入力状態を確認する。
        /// </summary>
        private void checkShoninLevelInput()
        {
            // Stops at the first level in error: it colours the offending cell and throws
            // LogicException E0002 with the caption for that column and level.
            SheetView sheet = this.Spr_ShoninList.ActiveSheet;

            string LABEL_KBN = "shoninKbnLV";
            string LABEL_USER = "shoninUserLV";

            string errorColumn = null;
            for (int i = 1; i < sheet.Rows.Count; i++)
            {
                var kubunEmpty = string.IsNullOrWhiteSpace(ConvertUtility.ToString(sheet.Cells[i, (int)COLUMNS.SHONIN_KBN].Value, ""));
                var userEmpty = string.IsNullOrWhiteSpace(ConvertUtility.ToString(sheet.Cells[i, (int)COLUMNS.SHONIN_USER].Value, ""));
                // Level 1 must be filled. Empty rows after it are allowed, so gaps pass here.
                if (kubunEmpty && userEmpty)
                {
                    if (i == 1)
                    {
                        sheet.Cells[i, (int)COLUMNS.SHONIN_KBN].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        errorColumn = LABEL_KBN + i;
                        break;
                    }

                    continue;
                }
                else
                {
                    // A half-filled row is an error. The category is checked before the approver,
                    // so a row with neither filled is handled by the branch above.
                    if (kubunEmpty)
                    {
                        sheet.Cells[i, (int)COLUMNS.SHONIN_KBN].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        errorColumn = LABEL_KBN + i;
                        break;
                    }

                    if (userEmpty)
                    {
                        sheet.Cells[i, (int)COLUMNS.SHONIN_USER].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        errorColumn = LABEL_USER + i;
                        break;
                    }
                }
            }

            if (errorColumn != null)
            {
                // The key is built from the label prefix and level number; for example, a missing
                // approver at level 3 gives "shoninUserLV3".
                throw new LogicException("E0002", DmsLanguage.GetText(errorColumn));
            }
        }

        /// <summary>
        /// 承認ルートと一致しているかチェックする。
        /// </summary>
        protected override bool isAllEqual(string routeId)
        {
            // Compares levels 1 to 10 of the route with matching ID against the grid as strings.
            // If no route has that ID, the loop ends and the method returns true.
            foreach (DataRow dr in this.shoninRouteList.Rows)
            {
                if (!dr[PARAMETERS.SHONIN_ROUTE_ID.ToString()].Equals(routeId))
                {
                    continue;
                }

                SheetView sheet = this.Spr_ShoninList.ActiveSheet;
                for (int i = 1; i < sheet.Rows.Count; i++)
                {
                    var kubunValue = ConvertUtility.ToString(dr[KEY_KUBUN + i], "");
                    var userValue = ConvertUtility.ToString(dr[KEY_USER + i], "");
                    var kubunText = ConvertUtility.ToString(sheet.Cells[i, (int)COLUMNS.SHONIN_KBN].Value, "");
                    var userText = ConvertUtility.ToString(sheet.Cells[i, (int)COLUMNS.SHONIN_USER].Value, "");
                    // The stored route and the grid must agree on both category and approver at
                    // every level; an empty route field matches only an empty cell.
                    if (!kubunValue.Equals(kubunText) || !userValue.Equals(userText))
                    {
                        return false;
                    }
                }

                break;
            }

            return true;
        }

        /// <summary>
        /// 要求のパラメータに承認情報を部分を設定する。
        /// </summary>
        /// <param name="req">対象要求</param>
        protected override void setShoninListInfo(DmsWebRequest req)
        {
            // Writes four parameters for each of levels 1 to 10. The level comment is always sent
            // empty.
            SheetView sheet = this.Spr_ShoninList.ActiveSheet;
            for (int i = 1; i < sheet.Rows.Count; i++)
            {
                string kubun = ConvertUtility.ToString(sheet.Cells[i, (int)COLUMNS.SHONIN_KBN].Value, "");
                string user = ConvertUtility.ToString(sheet.Cells[i, (int)COLUMNS.SHONIN_USER].Value, "");
                req.SetParams(KEY_KUBUN + i, kubun);
                req.SetParams(KEY_USER + i, user);
                req.SetParams(KEY_COMMENT + i, string.Empty);
                // A level without an approver gets an empty status. Level 1 with an approver
                // becomes "1", and later filled levels get "0". Example: approvers at levels 1 and
                // 2 give STATUS_LV1="1", STATUS_LV2="0", STATUS_LV3="".
                if (string.IsNullOrWhiteSpace(user))
                {
                    req.SetParams(KEY_STATUS + i, "");
                }
                else
                {
                    req.SetParams(KEY_STATUS + i, (i == 1 ? "1" : "0"));
                }
            }
        }

        /// <summary>
        /// 承認ルートをクリアする。
        /// </summary>
        protected override void clearShoninRoute()
        {
            // Clears only the category and approver of levels 1 to 10; row 0, comments and times
            // are kept.
            SheetView sheet = this.Spr_ShoninList.ActiveSheet;
            for (int i = 1; i < sheet.Rows.Count; i++)
            {
                sheet.Cells[i, (int)COLUMNS.SHONIN_KBN].Text = string.Empty;
                sheet.Cells[i, (int)COLUMNS.SHONIN_USER].Text = string.Empty;
            }
            //申請ルート名称
            this.Txt_ShoninRouteName.Text = string.Empty;
            // Also used by setShoninRoute, which first calls this method and then sets the name
            // again for a route the user owns.
            this.Txt_ShoninRouteName.Enabled = false;
        }

        /// <summary>
        /// 選択した申請ルートを設定する。
        /// </summary>
        /// <param name="routeId">対象申請ルートID</param>
        protected override void setShoninRoute(string routeId)
        {
            // Clears the grid first. If routeId matches no route, the grid stays empty and the
            // copy button and register checkbox are left as they were.
            this.clearShoninRoute();
            if (!string.IsNullOrEmpty(routeId))
            {
                foreach (DataRow dr in this.shoninRouteList.Rows)
                {
                    if (!routeId.Equals(dr[PARAMETERS.SHONIN_ROUTE_ID.ToString()]))
                    {
                        continue;
                    }

                    //ログインユーザーと登録ユーザーが一致しない場合、編集不可とする。
                    if (!UserInfo.GetInstance().UserId.Equals(dr[PARAMETERS.INSERT_USER.ToString()]))
                    {
                        // A route created by another user can still be applied, but it cannot be
                        // saved over: the register checkbox is unchecked and disabled, and the
                        // name box is emptied.
                        this.Chk_RegisterShoninRoute.Checked = false;
                        this.Chk_RegisterShoninRoute.Enabled = false;
                        this.Txt_ShoninRouteName.ResetText();
                    }
                    else
                    {
                        this.Chk_RegisterShoninRoute.Checked = false;
                        this.Chk_RegisterShoninRoute.Enabled = true;

                        this.Txt_ShoninRouteName.Text = dr[PARAMETERS.SHONIN_ROUTE_NAME.ToString()].ToString();
                    }
                    this.Btn_Copy.Enabled = true;

                    SheetView sheet = this.Spr_ShoninList.ActiveSheet;
                    for (int i = 1; i < sheet.Rows.Count; i++)
                    {
                        // Copies the stored ID values into the cells. Since the combos use
                        // ItemData, the cells show the matching names.
                        sheet.Cells[i, (int)COLUMNS.SHONIN_KBN].Value = dr[KEY_KUBUN + i].ToString();
                        sheet.Cells[i, (int)COLUMNS.SHONIN_USER].Value = dr[KEY_USER + i].ToString();
                    }

                    break;
                }
            }
            else
            {
                // With no route selected, copying is disabled and the user may still choose to
                // register a new route.
                this.Btn_Copy.Enabled = false;
                this.Chk_RegisterShoninRoute.Enabled = true;
                this.Chk_RegisterShoninRoute.Checked = false;
            }
        }

        /// <summary>
        /// 要求にパラメータをセットする。
        /// </summary>
        /// <param name="req">リクエストクラス</param>
        protected override void setRequestParameters(DmsWebRequest req)
        {
            // The base parameters are set first, and the CC and comment values are added
            // afterwards.
            base.setRequestParameters(req);
            // CC追加コントロールの値保存用
            req.SetParams(TBW_USER_PREVIOUS_VALUE.CONTROL.ToString(), this.Chk_AddCC.Name);

            // CC追加フラグ
            req.SetParams(TBW_SHONIN_P.CC_FLG.ToString(), this.Chk_AddCC.Checked ? "1" : "0");
            // The approval comment is sent under a literal key. This key name also appears in the
            // CUST_JSON names.
            req.SetParams("ShoninComment", Txt_ShoninComment.Text);
        }

        /// <summary>
        /// 申請承認ボタンイベント
        /// </summary>
        protected override async void approveShoninShinsei(object sender, EventArgs e)
        {
            // Validation errors from checkInput and request failures both land in the catch block,
            // which sends the exception through DmsSendException.
            try
            {
                //入力チェックを行う
                this.checkInput();

                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    req.WebAPI = CustomWebAPI.Shonin;
                    // The request goes to the custom Shonin API with ProcDefine.Delete as its
                    // process ID.
                    req.ProcId = ProcDefine.Delete;
                    req.ProcName = DmsLanguage.GetText(LabelId.SHONIN);

                    //言語
                    req.Language = SystemVariable.ApplicationLanguage;

                    //要求パラメータの設定
                    this.setRequestParameters(req);

                    //WEBAPIを実行（非同期）
                    var task = req.DoPostAsync(true);

                    // Reading task.Result waits on the POST. A false result means the form stays
                    // open with no further action here.
                    if (task.Result)
                    {
                        if (string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage("I0001", req.ProcName.ToString());

                            //一覧画面の画面更新必要フラグをオンにする
                            this._isRefresh = true;

                            this.Close();
                        } else
                        {
                            // For EP0001 the form stays open, but all three action buttons are
                            // disabled and the list is marked for refresh. Other message IDs
                            // change nothing here.
                            if(req.ResMessageId == "EP0001")
                            {
                                this._isRefresh = true;
                                this.Btn_Approval.Enabled = false;
                                this.Btn_Remand.Enabled = false;
                                this.Btn_CancelShinsei.Enabled = false;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// プロパティにジャンプする。
        /// </summary>
        protected override void openProperty()
        {
            // Opens the property dialog for each selected record. If a dialog for the same record
            // and revision is already open, that dialog is restored and activated, and no new
            // dialog is opened for it.
            if (this.selectedIds != null)
            {
                List<string> idList = new List<string>();
                List<string> kaiteiList = new List<string>();

                foreach (string recordId in this.selectedIds)
                {
                    // Takes the revision from the first selected row with the same RECORD_ID.
                    // First() throws if selectedIds holds an ID that is not in selectedRows.
                    string kaitei = this.selectedRows.Where(s => recordId.Equals(s["RECORD_ID"])).First()["KAITEI_NO"].ToString();
                    bool hasChildWindowShown = false;
                    foreach (DmsBaseForm childform in this.ChildWindows)
                    {
                        if (childform is G0004P_Dialog && childform.IsDisposed == false)
                        {
                            G0004P_Dialog child = (G0004P_Dialog)childform;
                            if (child.RecordId == recordId && child.KaiteiNo == kaitei)
                            {
                                if (child.WindowState == FormWindowState.Minimized) child.WindowState = FormWindowState.Normal;
                                child.Activate();
                                hasChildWindowShown = true;
                                break;
                            }
                        }
                    }
                    if (hasChildWindowShown == false)
                    {
                        idList.Add(recordId);
                        kaiteiList.Add(kaitei);
                    }
                }

                // Nothing is opened when every selected record already has a dialog.
                if (idList.Count == 0) return;

                // One dialog receives all the remaining records, with parallel ID and revision
                // lists. A dialog that reports IsShow false is disposed without being shown.
                G0004P_Dialog dialog = new G0004P_Dialog(idList, kaiteiList, 0);
                if (dialog.IsShow)
                {
                    dialog.ShowForm(this, true);
                }
                else
                {
                    dialog.Dispose();
                }
            }
        }

        /// <summary>
        /// PDFファイルを表示する
        /// </summary>
        /// <param name="rowIndex">PDFを表示する図面の行</param>
        protected override async void showRecordImagePDF(int rowIndex)
        {
            // rowIndex indexes recordListData directly. KAITEI_NO must parse as an integer, or
            // Convert.ToInt32 throws.
            DataRow row = this.recordListData.Rows[rowIndex];
            string recordId = row[TBW_RECORD.RECORD_ID.ToString()].ToString();
            int kaiteiNo = Convert.ToInt32(row[TBW_RECORD.KAITEI_NO.ToString()].ToString());
            string recordName = row[TBW_RECORD.RECORD_NAME.ToString()].ToString();
            string security = row["SECURITY"].ToString();

            // カラム存在チェックし、削除フラグ確認を行う
            if (row.Table.Columns.Contains("DEL_CURRENT_FLG"))
            {
                string delFlg = row["DEL_CURRENT_FLG"].ToString();

                //削除図面
                if ("1" == delFlg)
                {
                    DMSMessageBox.ShowMessage("E0010", DmsLanguage.GetText(LabelId.ONLY_DRAWING));
                    return;
                }
            }

            // Records whose security value equals the HISHAKAI description are refused with E0101
            // before any file is opened.
            if (security == EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.HISHAKAI))
            {
                DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(LabelId.ONLY_DRAWING));
                return;
            }
            DmsRecordFile pdffile = new DmsRecordFile();
            pdffile.RECORD_ID = recordId;
            pdffile.KAITEI_NO = kaiteiNo;
            pdffile.RECORD_NAME = recordName;
            // Yields once before opening the file, so the rest of the method runs as a
            // continuation instead of inside the caller's call.
            await Task.Yield();
            cmd.OpenDisplayableRefFile(this, pdffile, true);
                
        }

        /// <summary>
        /// 「PDFを開く」メニュー押下時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        protected override void menuOpenPDF_Click(object sender, EventArgs e)
        {
            // Opens the files of all selected rows in one call; errors are shown through
            // ShowException.
            try
            {
                this.StatusMessage = "";

                var files = new List<DmsRecordFile>();
                var fileSet = new HashSet<string>();

                foreach (DataRow dr in this.selectedRows)
                {
                    //図面番号が重複する場合ファイルリストに除外する
                    string recordId = dr[TBW_RECORD.RECORD_ID.ToString()].ToString();
                    // HashSet.Add returns false for an ID already seen. The first row of each
                    // RECORD_ID decides its revision, and later rows with the same ID are skipped
                    // even if their revision differs.
                    if (!fileSet.Add(recordId)) continue;

                    // int.Parse throws on a non-numeric revision, and the exception ends the whole
                    // action in the catch block.
                    int kaiteiNo = int.Parse(dr[TBW_RECORD.KAITEI_NO.ToString()].ToString());
                    string recordName = dr[TBW_RECORD.RECORD_NAME.ToString()].ToString();

                    DmsRecordFile pdffile = new DmsRecordFile();
                    pdffile.RECORD_ID = recordId;
                    pdffile.KAITEI_NO = kaiteiNo;
                    pdffile.RECORD_NAME = recordName;

                    files.Add(pdffile);
                }

                this.cmd.OpenDisplayableRefFiles(this, files, true);
            }
            catch (System.Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 機器区分一覧の画面を開く
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void Lbl_ExpForRichu_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the explanation window as a modal dialog owned by this form; the label
                // click returns only after that dialog closes.
                var form = new G0007P_ExpForRichu();
                form.ShowDialog(this);
            }
            catch (System.Exception ex)
            {
                this.ShowException(ex);
            }
        }
    }
}
