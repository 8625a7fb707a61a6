/*
 * Shows a search dialog that posts the entered conditions to a web API and lists the returned rows
 * in a FarPoint grid. The user ticks at most one row per D, C, B, A and bukken-name column, and
 * those picks go back to the caller. Load builds the grid from listConfAry through InitSpread,
 * which also stores column positions in bukkenListColumnIndex; the search, click and refer
 * handlers all depend on those positions. Btn_Refer_Click fills sakubanBukkenInfo, sets
 * DialogResult.OK and closes, and the caller then reads the picks through GetResult. Sakuban and
 * BukkenName may be set before the form is shown to prefill the matching boxes.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Const;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Data;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// Dialog form built on DmsBaseForm; all grid work goes through Spr_Result.ActiveSheet.
    /// </summary>
    public class GP0002_SakubanSearch : DmsBaseForm
    {
        /// <summary>
        /// Last table returned by the search. Each successful search replaces it, and it is bound
        /// directly as the grid's data source.
        /// </summary>
        private DataTable receiveBukkenList = new DataTable();
        /// <summary>
        /// Column positions filled in by InitSpread. Every field is 0 until then, so the grid
        /// handlers depend on Load having run first.
        /// </summary>
        private BukkenListColumnIndex bukkenListColumnIndex = new BukkenListColumnIndex();
        /// <summary>
        /// Selections returned by GetResult. Keys are the label-id strings of the D/C/B/A columns,
        /// with value [sakuban, kanri number], or the BK_NAME column name, with value [bukken
        /// name]. Dictionary.Add throws on a repeated key, so each key can appear only once.
        /// </summary>
        private Dictionary<string, List<string>> sakubanBukkenInfo = new Dictionary<string, List<string>>();
        /// <summary>
        /// Bind id of the last grid column, a checkbox that picks which row supplies the bukken
        /// name.
        /// </summary>
        private const string CHK_BUKKEN_NAME = "CHK_BUKKEN_NAME";

        /// <summary>
        /// Optional prefill: when non-blank at Load, it is copied into Txt_Sakuban.
        /// </summary>
        public string Sakuban { get; set; }

        /// <summary>
        /// Optional prefill: when non-blank at Load, it is copied into Txt_BkName.
        /// </summary>
        public string BukkenName { get; set; }

        private enum PROC_TYPE
        {
            /// <summary>
            /// The member's name string, not its number, is posted as the ProcType parameter.
            /// </summary>
            SEARCH_SAKUBAN_BUKKEN
        }

        /// <summary>
        /// Each member's ToString() is the key passed to SetParams, so renaming a member changes
        /// the posted key.
        /// </summary>
        private enum REQ_PARAMS
        {
            /// <summary>処理区分</summary>
            ProcType,
            /// <summary>作番</summary>
            Sakuban,
            /// <summary>発行年月</summary>
            YearMonth,
            /// <summary>物件名</summary>
            BkName,
            /// <summary>工事名称</summary>
            KojiName,
            /// <summary>管理番号</summary>
            KanriBango,
            /// <summary>型式</summary>
            Katashiki,
            /// <summary>担当営業所</summary>
            TantoEigyosho
        }

        /// <summary>
        /// Response key whose payload is deserialized as the result DataTable.
        /// </summary>
        private enum RES_PARAMS
        {
            /// <summary>作番紐づき物件リスト</summary>
            SakubanBukkenList
        }

        /// <summary>
        /// Positions in the second dimension of listConfAry. Casting a member to int selects that
        /// field of a column row.
        /// </summary>
        private enum listConfIdx
        {
            LIST_LABEL_ID,
            LIST_BIND_ID,
            LIST_WIDTH,
            LIST_VISIBLE,
            LIST_HORIZONATAL_ALIGNMENT
        }

        /// <summary>
        /// Alignment names stored in listConfAry. InitSpread compares them by name, and any other
        /// text falls through to right alignment.
        /// </summary>
        private enum HORIZONATAL_ALIGNMENT
        {
            LEFT,
            CENTER,
            RIGHT
        }

        /// <summary>
        /// One row per grid column, in display order: label id, bind id, width as text for
        /// int.Parse, visibility flag "1", alignment name. InitSpread uses the row index as the
        /// column index. With this order, SAKUBAN is column 0, BK_NAME 2, KANRI_NO 4, D through A 8
        /// to 11, and CHK_BUKKEN_NAME 12.
        /// </summary>
        private string[,] listConfAry = {                                                                     
                                         {LabelId.LBL_0456.ToString(), VW_RICHU_SAKUBAN_RENKEI.SAKUBAN.ToString() , "80", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString() }
                                        ,{LabelId.LBL_0544.ToString(), VW_RICHU_SAKUBAN_RENKEI.HAKKO_YM.ToString() , "80", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString() }
                                        ,{LabelId.LBL_0800.ToString(), VW_RICHU_SAKUBAN_RENKEI.BK_NAME.ToString() , "130", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString() }
                                        ,{LabelId.LBL_0543.ToString(), VW_RICHU_SAKUBAN_RENKEI.KOUJI_NAME.ToString() , "130", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString() }
                                        ,{LabelId.LBL_1026.ToString(), VW_RICHU_SAKUBAN_RENKEI.KANRI_NO.ToString() , "80", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString() }
                                        ,{LabelId.LBL_0452.ToString(), VW_RICHU_SAKUBAN_RENKEI.KATASHIKI.ToString() , "130", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString() }
                                        ,{LabelId.LBL_0802.ToString(), VW_RICHU_SAKUBAN_RENKEI.BUMON_CD.ToString() , "70", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString() }
                                        ,{LabelId.LBL_0803.ToString(), VW_RICHU_SAKUBAN_RENKEI.BUMON_NAME.ToString() , "70", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString() }
                                        ,{LabelId.LBL_0479.ToString(), "D" , "30", "1", HORIZONATAL_ALIGNMENT.CENTER.ToString() }
                                        ,{LabelId.LBL_0478.ToString(), "C" , "30", "1", HORIZONATAL_ALIGNMENT.CENTER.ToString() }
                                        ,{LabelId.LBL_0477.ToString(), "B" , "30", "1", HORIZONATAL_ALIGNMENT.CENTER.ToString() }
                                        ,{LabelId.LBL_0476.ToString(), "A" , "30", "1", HORIZONATAL_ALIGNMENT.CENTER.ToString() }
                                        ,{LabelId.LBL_0800.ToString(), CHK_BUKKEN_NAME , "80", "1", HORIZONATAL_ALIGNMENT.CENTER.ToString() }
                                    };

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel Lay_Screen;
        private System.Windows.Forms.TableLayoutPanel Lay_Main;
        private DmsLabel Lbl_Kanribango;
        private DmsLabel Lbl_SakubanYearMonth;
        private DmsLabel Lbl_BkName;
        private DmsTextBox Txt_Kanribango;
        private DmsTextBox Txt_TantoEigyosho;
        private DmsLabel Lbl_TantoEigyosho;
        private DmsTextBox Txt_BkName;
        private DmsTextBox Txt_KojiName;
        private DmsTextBox Txt_Katashiki;
        private DmsLabel Lbl_KojiName;
        private DmsLabel Lbl_Katashiki;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DmsButton Btn_Search;
        private DmsButton Btn_Clear;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DmsButton Btn_Refer;
        private DmsButton Btn_Cancel;
        /// <summary>
        /// Result grid. Its sheet is Spr_Result_Sheet1, which the code reaches through ActiveSheet.
        /// </summary>
        private DmsSpread Spr_Result;
        private FarPoint.Win.Spread.SheetView Spr_Result_Sheet1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        /// <summary>
        /// Shares one flow panel with Lbl_Line and Txt_YearMonth, so sakuban and year-month sit on
        /// a single row.
        /// </summary>
        private DmsTextBox Txt_Sakuban;
        private DmsLabel Lbl_Line;
        private DmsTextBox Txt_YearMonth;

        public GP0002_SakubanSearch()
        {
            // Builds the controls and wires the handlers. Grid columns are set up later, in the
            // Load handler.
            InitializeComponent();
        }

        public Dictionary<string, List<string>> GetResult()
        {
            // Returns the live dictionary, not a copy. It stays empty unless the dialog closed
            // through the refer button.
            return sakubanBukkenInfo;
        }

        #region イベント
        /// <summary>
        /// 読み込み開始時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void GP0002_SakubanSearch_Load(object sender, EventArgs e)
        {
            // InitSpread runs before the prefill and before any search, because it sets the column
            // indexes and the empty bound table. Exceptions are reported through DmsSendException
            // and not rethrown.
            try
            {
                // スプレッド初期化
                InitSpread();

                // 検索条件をあらかじめセット
                if (!string.IsNullOrWhiteSpace(BukkenName))
                {
                    Txt_BkName.Text = BukkenName;
                }
                if (!string.IsNullOrWhiteSpace(Sakuban))
                {
                    Txt_Sakuban.Text = Sakuban;
                }
                SetFormTitle(DmsCommonConstValue.FormId.FRM_ID_070);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 検索ボタンが押下された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Search_Click(object sender, EventArgs e)
        {
            try
            {
                // The order matters: clear the status, clear error colours, validate, and only
                // then post.
                StatusMessage = string.Empty;

                // エラー背景色リセット
                resetErrorColor();

                // 画面入力チェック
                checkInput();

                // checkInput throws LogicException E0001 when every box is empty, so this block is
                // skipped and the catch below reports it. All seven boxes are posted as they
                // stand, empty ones included.
                using (var web = new DmsWebRequest(this))
                {
                    web.WebAPI = WebAPIDefine.WEBAPI_096_SAK001_SAKUBAN_SEARCH;
                    web.ProcId = ProcDefine.PROC_ID_004;
                    web.ProcName = DmsLanguage.GetText(LabelId.LBL_0297);
                    web.SetParams(REQ_PARAMS.ProcType.ToString(), PROC_TYPE.SEARCH_SAKUBAN_BUKKEN.ToString());
                    web.SetParams(REQ_PARAMS.Sakuban.ToString(), Txt_Sakuban.Text);
                    web.SetParams(REQ_PARAMS.YearMonth.ToString(), Txt_YearMonth.Text);
                    web.SetParams(REQ_PARAMS.BkName.ToString(), Txt_BkName.Text);
                    web.SetParams(REQ_PARAMS.KojiName.ToString(), Txt_KojiName.Text);
                    web.SetParams(REQ_PARAMS.KanriBango.ToString(), Txt_Kanribango.Text);
                    web.SetParams(REQ_PARAMS.Katashiki.ToString(), Txt_Katashiki.Text);
                    web.SetParams(REQ_PARAMS.TantoEigyosho.ToString(), Txt_TantoEigyosho.Text);
                    // Result blocks until the post finishes, so the response fields below are read
                    // only after it completes.
                    bool result = web.DoPostAsync(true, "").Result;
                    if (result)
                    {
                        // メッセージIDが返却された場合
                        if (!string.IsNullOrWhiteSpace(web.ResMessageId))
                        {
                            // When the returned message id does not allow continuing, the dialog
                            // closes with no selection.
                            if (!DmsMessage.IsCanContinu(web.ResMessageId))
                            {
                                Close();
                                return;
                            }
                            // メッセージが指定メッセージでないとき処理してはならない
                            if (web.ResMessageId != "S0005")
                            {
                                return;
                            }
                        }
                        // Replaces the previous result table. If it has rows, the sheet's cells
                        // are cleared first and then the new table is bound; if it is empty, the
                        // empty table is bound.
                        receiveBukkenList = web.DeserializeObject<DataTable>(RES_PARAMS.SakubanBukkenList.ToString());
                        if (receiveBukkenList.Rows.Count > 0)
                        {
                            SheetView sheet = Spr_Result.ActiveSheet;
                            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
                            Spr_Result.DataSource = receiveBukkenList;
                        }
                        else
                        {
                            Spr_Result.DataSource = receiveBukkenList;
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
        /// クリアボタンが押下された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Clear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears only the search boxes and the status message; the grid keeps its rows.
                resetSearchItem();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 参照ボタンが押下された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Refer_Click(object sender, EventArgs e)
        {
            // Walks every grid row and builds a fresh [sakuban, kanri number] list for each one.
            // Each ticked box in columns D through CHK_BUKKEN_NAME (8 to 12 with the current
            // config) adds one entry. Example: a row with sakuban X, kanri number "なし", and D plus
            // the bukken-name box ticked adds LBL_0479 → [X, ""] and BK_NAME → [that row's bukken
            // name].
            string hakkoYm;
            string sakuban;
            string kanriNo;
            List<string> sakubanList;

            for (int row = 0; row < Spr_Result.ActiveSheet.RowCount; row++)
            {
                sakubanList = new List<string>();

                // InitSpread never assigns SAKUBAN, so it stays 0, which is the SAKUBAN column in
                // listConfAry.
                sakuban = Spr_Result.ActiveSheet.Cells[row, bukkenListColumnIndex.SAKUBAN].Text;
                kanriNo = Spr_Result.ActiveSheet.Cells[row, bukkenListColumnIndex.KANRINO].Text;
                // 管理番号が"なし"だった場合は空文字を格納
                if ("なし".Equals(kanriNo))
                {
                    kanriNo = string.Empty;
                }
                sakubanList.Add(sakuban);
                sakubanList.Add(kanriNo);

                // 発行元チェックボックスをループ
                for (int colIdx = bukkenListColumnIndex.D; colIdx <= bukkenListColumnIndex.CHK_BUKKEN_NAME; colIdx++)
                {
                    bool chkFlg;
                    // An unticked or empty cell either fails to parse or gives false, so only
                    // ticked boxes go on.
                    if (bool.TryParse(Spr_Result.ActiveSheet.Cells[row, colIdx].Text, out chkFlg) && chkFlg)
                    {
                        var tyushutuKey = "";
                        // チェック値からキーを決定
                        if (colIdx == bukkenListColumnIndex.D)
                            tyushutuKey = LabelId.LBL_0479.ToString(); // D図
                        else if (colIdx == bukkenListColumnIndex.C)
                            tyushutuKey = LabelId.LBL_0478.ToString(); // C図
                        else if (colIdx == bukkenListColumnIndex.B)
                            tyushutuKey = LabelId.LBL_0477.ToString(); // B図
                        else if (colIdx == bukkenListColumnIndex.A)
                            tyushutuKey = LabelId.LBL_0476.ToString(); // A図
                        // キーが設定されている場合はDictionaryに格納
                        if (!string.IsNullOrEmpty(tyushutuKey))
                        {
                            // The same sakubanList instance is stored under every letter key
                            // ticked on this row. A key already added from another row would make
                            // Add throw. Spr_Result_ButtonClicked unticks other rows in a column
                            // when a box is ticked by click, which keeps each key to one row.
                            sakubanBukkenInfo.Add(tyushutuKey, sakubanList);
                        }

                        // 物件名
                        if (colIdx == bukkenListColumnIndex.CHK_BUKKEN_NAME)
                        {
                            // CHK_BUKKEN_NAME leaves tyushutuKey empty, so it reaches only this
                            // branch. The name is read from the BK_NAME column (index 2) of the
                            // same row.
                            var bukkenName = Spr_Result.ActiveSheet.Cells[row, bukkenListColumnIndex.BKNAME].Text;
                            // 物件名のリストを生成
                            List<string> bukkenNameList = new List<string>() { bukkenName };
                            // 管理系Dictionaryに格納
                            sakubanBukkenInfo.Add(VW_RICHU_SAKUBAN_RENKEI.BK_NAME.ToString(), bukkenNameList);
                        }
                    }
                }
            }
            // DialogResult is set before Close so the caller sees OK. If no box was ticked, the
            // dictionary is still empty.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 閉じる処理を行う処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without filling sakubanBukkenInfo.
                Close();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// Makes each checkbox column act as a single choice, and only the D, C, B, A and
        /// CHK_BUKKEN_NAME columns are handled. If the clicked cell's text is False, the click was
        /// an untick and nothing else changes. Otherwise every other row in that column showing
        /// True is set to false. Example: ticking D on row 2 while row 0 has D ticked clears row 0.
        /// </summary>
        private void Spr_Result_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            int activeRow = e.Row;
            if (e.Column == bukkenListColumnIndex.D ||
                e.Column == bukkenListColumnIndex.C ||
                e.Column == bukkenListColumnIndex.B ||
                e.Column == bukkenListColumnIndex.A ||
                e.Column == bukkenListColumnIndex.CHK_BUKKEN_NAME)
            {
                if (bool.FalseString.Equals(Spr_Result.ActiveSheet.Cells[activeRow, e.Column].Text))
                {
                    return;
                }
                for(int i=0; i<Spr_Result.ActiveSheet.RowCount; i++)
                {
                    if (i != e.Row)
                    {
                        if (bool.TrueString.Equals(Spr_Result.ActiveSheet.Cells[i, e.Column].Text))
                        {
                            Spr_Result.ActiveSheet.Cells[i, e.Column].Value = false;
                        }
                    }
                }
            }
        }
        #endregion イベント

        #region メソッド
        /// <summary>
        /// エラー背景色をリセットする
        /// </summary>
        private void resetErrorColor()
        {
            // Clears error highlighting from the listed boxes so colours from an earlier failed
            // search do not linger.
            Txt_Sakuban.ResetErrorColor();
            Txt_BkName.ResetErrorColor();
            Txt_KojiName.ResetErrorColor();
            Txt_Kanribango.ResetErrorColor();
            Txt_TantoEigyosho.ResetErrorColor();
            Txt_Katashiki.ResetErrorColor();
        }

        /// <summary>
        /// 画面入力チェック
        /// </summary>
        private void checkInput()
        {
            // いずれかの項目に入力されているかどうか
            bool isInput = false;
            // 作番
            if (!string.IsNullOrEmpty(Txt_Sakuban.Text))
            {
                // Any non-empty box counts as input, including one holding only spaces, because
                // IsNullOrEmpty is used. Each filled box then gets its own length limit and, for
                // some boxes, a character rule.
                isInput = true;
                // 10バイト以内
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.LBL_0456), Txt_Sakuban, 10);
                // 半角英数字
                Validator.ValidateHalfsizeAlphanumeric(DmsLanguage.GetText(LabelId.LBL_0456), Txt_Sakuban);
            }
            // 発行年月
            if (!string.IsNullOrEmpty(Txt_YearMonth.Text))
            {
                isInput = true;
                // 6バイト以内
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.LBL_0544), Txt_YearMonth, 6);
                // 数字
                Validator.ValidateInteger(DmsLanguage.GetText(LabelId.LBL_0544), Txt_YearMonth);
            }
            // 物件名
            if (!string.IsNullOrEmpty(Txt_BkName.Text))
            {
                isInput = true;
                // 50バイト以内
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.LBL_0800), Txt_BkName, 50);
            }
            // 工事名称
            if (!string.IsNullOrEmpty(Txt_KojiName.Text))
            {
                isInput = true;
                // 40バイト以内
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.LBL_0543), Txt_KojiName, 40);
            }
            // 管理番号
            if (!string.IsNullOrEmpty(Txt_Kanribango.Text))
            {
                isInput = true;
                // 5バイト以内
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.LBL_1026), Txt_Kanribango, 5);
                // 半角英数字
                Validator.ValidateHalfsizeAlphanumeric(DmsLanguage.GetText(LabelId.LBL_1026), Txt_Kanribango);
            }
            // 型式
            if (!string.IsNullOrEmpty(Txt_Katashiki.Text))
            {
                isInput = true;
                // 50バイト以内
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.LBL_0452), Txt_Katashiki, 50);
            }
            // 担当営業所
            if (!string.IsNullOrEmpty(Txt_TantoEigyosho.Text))
            {
                // Uses LBL_1068, the label id shown by Lbl_TantoEigyosho, as the field name in the
                // message.
                isInput = true;
                // 50バイト以内
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.LBL_1068), Txt_TantoEigyosho, 50);
            }
            // inputにいずれの項目も入っていなかった場合
            if (!isInput)
            {
                // Reached only when all seven boxes are empty. The exception propagates to
                // Btn_Search_Click, which stops before the web request.
                throw new Stec.Common.Exception.LogicException("E0001", DmsLanguage.GetText(LabelId.LBL_0226));
            }
        }

        /// <summary>
        /// 検索結果スプレッドシート初期化
        /// </summary>
        private void InitSpread()
        {
            // Lays out the sheet from listConfAry. The column count equals its row count (13), so
            // each config row maps to the same column index.
            Spr_Result.InitializeSpread();

            SheetView result_sheetView = Spr_Result.ActiveSheet;
            // クリア
            result_sheetView.ClearRange(0, 0, result_sheetView.Rows.Count, result_sheetView.Columns.Count, false);

            result_sheetView.RowHeader.Visible = false;
            result_sheetView.ColumnCount = listConfAry.GetLength(0);
            result_sheetView.OperationMode = OperationMode.SingleSelect;
            // With auto-generation off, the bound table's columns appear only where BindDataColumn
            // maps them by name.
            result_sheetView.AutoGenerateColumns = false;
            result_sheetView.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            result_sheetView.Rows.Default.Height = 25;
            Spr_Result.PaintSelectionHeader = false;
            var heaederRenderer = new EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control,
                SystemColors.ControlDark, SystemColors.Control, SystemColors.Control,
                SystemColors.Control, false);
            heaederRenderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            result_sheetView.ColumnHeader.DefaultStyle.Renderer = heaederRenderer;

            // editedDT gets one column per config row, named by bind id. A copy of this empty
            // table is bound at the end so the headers show before any search.
            DataTable editedDT = new DataTable();
            // 1列ずつ設定する
            for (int clmnIdx = 0; clmnIdx < listConfAry.GetLength(0); clmnIdx++)
            {
                // Only "1" shows a column. Any other value hides it, but the column is still bound
                // and counted.
                if (listConfAry[clmnIdx, (int)listConfIdx.LIST_VISIBLE].Equals("1"))
                {
                    // ヘッダー設定
                    result_sheetView.ColumnHeader.Cells[0, clmnIdx].Text = DmsLanguage.GetText(listConfAry[clmnIdx, (int)listConfIdx.LIST_LABEL_ID]);

                    // 項目の幅を設定
                    result_sheetView.SetColumnWidth(clmnIdx, int.Parse(listConfAry[clmnIdx, (int)listConfIdx.LIST_WIDTH]));

                    // ヘッダー部を左寄せ
                    result_sheetView.ColumnHeader.Cells[0, clmnIdx].HorizontalAlignment = CellHorizontalAlignment.Left;

                    // ソートに関して
                    result_sheetView.Columns[clmnIdx].AllowAutoSort = false;
                    if (HORIZONATAL_ALIGNMENT.LEFT.ToString().Equals(listConfAry[clmnIdx, (int)listConfIdx.LIST_HORIZONATAL_ALIGNMENT]))
                    {
                        result_sheetView.Columns[clmnIdx].HorizontalAlignment = CellHorizontalAlignment.Left;
                    }
                    else if (HORIZONATAL_ALIGNMENT.CENTER.ToString().Equals(listConfAry[clmnIdx, (int)listConfIdx.LIST_HORIZONATAL_ALIGNMENT]))
                    {
                        result_sheetView.Columns[clmnIdx].HorizontalAlignment = CellHorizontalAlignment.Center;
                    }
                    else
                    {
                        result_sheetView.Columns[clmnIdx].HorizontalAlignment = CellHorizontalAlignment.Right;
                    }
                }
                else
                {
                    result_sheetView.Columns[clmnIdx].Visible = false;
                }

                // バインド設定
                result_sheetView.BindDataColumn(clmnIdx, listConfAry[clmnIdx, (int)listConfIdx.LIST_BIND_ID]);
                editedDT.Columns.Add(new DataColumn(listConfAry[clmnIdx, (int)listConfIdx.LIST_BIND_ID]));
                // Every column starts read-only; the checkbox block below unlocks only the four
                // letter columns and CHK_BUKKEN_NAME.
                result_sheetView.Columns[clmnIdx].Locked = true;

                // チェックボックス設定
                if (listConfAry[clmnIdx, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_0479.ToString())
                    || listConfAry[clmnIdx, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_0478.ToString())
                    || listConfAry[clmnIdx, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_0477.ToString())
                    || listConfAry[clmnIdx, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_0476.ToString())
                    || listConfAry[clmnIdx, (int)listConfIdx.LIST_BIND_ID].Equals(CHK_BUKKEN_NAME))
                {
                    var cbCelltype = new CheckBoxCellType();
                    result_sheetView.Columns[clmnIdx].CellType = cbCelltype;
                    result_sheetView.Columns[clmnIdx].Locked = false;
                }

                // Stores positions for the handlers. With listConfAry as shown, KANRINO ends at 4
                // and BKNAME at 2, since BKNAME is matched by bind id and so column 12 is not
                // taken. D, C, B and A end at 8 to 11, and CHK_BUKKEN_NAME at 12.
                if (listConfAry[clmnIdx, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_0456.ToString()))
                {
                    bukkenListColumnIndex.KANRINO = clmnIdx;
                }
                else if (listConfAry[clmnIdx, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_1026.ToString()))
                {
                    bukkenListColumnIndex.KANRINO = clmnIdx;
                }
                else if (listConfAry[clmnIdx, (int)listConfIdx.LIST_BIND_ID].Equals(VW_RICHU_SAKUBAN_RENKEI.BK_NAME.ToString()))
                {
                    bukkenListColumnIndex.BKNAME = clmnIdx;
                }
                else if (listConfAry[clmnIdx, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_0479.ToString()))
                {
                    bukkenListColumnIndex.D = clmnIdx;
                }
                else if (listConfAry[clmnIdx, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_0478.ToString()))
                {
                    bukkenListColumnIndex.C = clmnIdx;
                }
                else if (listConfAry[clmnIdx, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_0477.ToString()))
                {
                    bukkenListColumnIndex.B = clmnIdx;
                }
                else if (listConfAry[clmnIdx, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_0476.ToString()))
                {
                    bukkenListColumnIndex.A = clmnIdx;
                }
                else if (listConfAry[clmnIdx, (int)listConfIdx.LIST_BIND_ID].Equals(CHK_BUKKEN_NAME))
                {
                    bukkenListColumnIndex.CHK_BUKKEN_NAME = clmnIdx;
                }
            }
            // スプレッド初期化の最後でDataSourceをセット
            result_sheetView.DataSource = editedDT.Copy();
        }

        /// <summary>
        /// 検索項目をリセットする
        /// </summary>
        private void resetSearchItem()
        {
            // ステータスメッセージ初期化
            StatusMessage = "";
            // 作番
            Txt_Sakuban.Text = string.Empty;
            // 年月をクリア
            Txt_YearMonth.Text = string.Empty;
            // 物件
            Txt_BkName.Text = string.Empty;
            // 工事
            Txt_KojiName.Text = string.Empty;
            // 管理番号
            Txt_Kanribango.Text = string.Empty;
            // 型式
            Txt_Katashiki.Text = string.Empty;
            // 担当
            Txt_TantoEigyosho.Text = string.Empty;
        }
        #endregion メソッド

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists, then lets the base form release its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lay_Screen stacks the search area (135 px), the grid (remaining height) and the
        /// refer/cancel buttons (50 px), and Lay_Main places labels and boxes in six fixed-width
        /// columns. It wires the Load, Search, Clear, Refer, Cancel and grid ButtonClicked
        /// handlers. It maps Escape to no action in the grid, both when the grid has focus and when
        /// one of its children does.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            Lay_Screen = new System.Windows.Forms.TableLayoutPanel();
            flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            Btn_Refer = new DmsButton();
            Btn_Cancel = new DmsButton();
            Spr_Result = new DmsSpread();
            Spr_Result_Sheet1 = new FarPoint.Win.Spread.SheetView();
            Lay_Main = new System.Windows.Forms.TableLayoutPanel();
            flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            Txt_Sakuban = new DmsTextBox();
            Lbl_Line = new DmsLabel();
            Txt_YearMonth = new DmsTextBox();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            Btn_Search = new DmsButton();
            Btn_Clear = new DmsButton();
            Lbl_Katashiki = new DmsLabel();
            Lbl_KojiName = new DmsLabel();
            Lbl_Kanribango = new DmsLabel();
            Lbl_SakubanYearMonth = new DmsLabel();
            Lbl_BkName = new DmsLabel();
            Txt_Kanribango = new DmsTextBox();
            Lbl_TantoEigyosho = new DmsLabel();
            Txt_BkName = new DmsTextBox();
            Txt_KojiName = new DmsTextBox();
            Txt_Katashiki = new DmsTextBox();
            Txt_TantoEigyosho = new DmsTextBox();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            panel.SuspendLayout();
            Lay_Screen.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Spr_Result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Spr_Result_Sheet1)).BeginInit();
            Lay_Main.SuspendLayout();
            flowLayoutPanel3.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel
            // 
            panel.Controls.Add(Lay_Screen);
            panel.Size = new System.Drawing.Size(1010, 511);
            // 
            // Lay_Screen
            // 
            Lay_Screen.ColumnCount = 1;
            Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            Lay_Screen.Controls.Add(flowLayoutPanel2, 0, 2);
            Lay_Screen.Controls.Add(Spr_Result, 0, 1);
            Lay_Screen.Controls.Add(Lay_Main, 0, 0);
            Lay_Screen.Dock = System.Windows.Forms.DockStyle.Fill;
            Lay_Screen.Location = new System.Drawing.Point(0, 0);
            Lay_Screen.Name = "Lay_Screen";
            Lay_Screen.RowCount = 3;
            Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            Lay_Screen.Size = new System.Drawing.Size(1010, 511);
            Lay_Screen.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            flowLayoutPanel2.Controls.Add(Btn_Refer);
            flowLayoutPanel2.Controls.Add(Btn_Cancel);
            flowLayoutPanel2.Location = new System.Drawing.Point(706, 464);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new System.Drawing.Size(301, 44);
            flowLayoutPanel2.TabIndex = 2;
            // 
            // Btn_Refer
            // 
            Btn_Refer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            Btn_Refer.LabelTypeId = LabelId.LBL_1070;
            Btn_Refer.Location = new System.Drawing.Point(3, 10);
            Btn_Refer.Margin = new System.Windows.Forms.Padding(3, 10, 30, 3);
            Btn_Refer.Name = "Btn_Refer";
            Btn_Refer.Size = new System.Drawing.Size(111, 28);
            Btn_Refer.TabIndex = 0;
            Btn_Refer.Click += new System.EventHandler(Btn_Refer_Click);
            // 
            // Btn_Cancel
            // 
            Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            Btn_Cancel.LabelTypeId = LabelId.LBL_0065;
            Btn_Cancel.Location = new System.Drawing.Point(147, 10);
            Btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 10, 30, 3);
            Btn_Cancel.Name = "Btn_Cancel";
            Btn_Cancel.Size = new System.Drawing.Size(111, 28);
            Btn_Cancel.TabIndex = 1;
            Btn_Cancel.Click += new System.EventHandler(Btn_Cancel_Click);
            // 
            // Spr_Result
            // 
            Spr_Result.AccessibleDescription = "Spr_Result, Sheet1, Row 0, Column 0, ";
            Spr_Result.AllowUserZoom = false;
            Spr_Result.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            Spr_Result.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            Spr_Result.DisplayControled = false;
            Spr_Result.FocusRenderer = defaultFocusIndicatorRenderer1;
            Spr_Result.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            Spr_Result.HorizontalScrollBar.Name = "";
            Spr_Result.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            Spr_Result.Location = new System.Drawing.Point(3, 138);
            Spr_Result.Name = "Spr_Result";
            Spr_Result.NoSortColumnIndex = new int[0];
            Spr_Result.PerpetuationSerialId = null;
            Spr_Result.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            Spr_Result.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            Spr_Result_Sheet1});
            Spr_Result.Size = new System.Drawing.Size(1004, 320);
            Spr_Result.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            Spr_Result.TabIndex = 2;
            Spr_Result.UseClipboardCopy = false;
            Spr_Result.UseFrozen = false;
            Spr_Result.UseOutputCsv = false;
            Spr_Result.UseOutputExcel = false;
            Spr_Result.UsePreviewKeyDown = false;
            Spr_Result.UseSort = false;
            Spr_Result.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            Spr_Result.VerticalScrollBar.Name = "";
            Spr_Result.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            Spr_Result.VisualStyles = FarPoint.Win.VisualStyles.Off;
            Spr_Result.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(Spr_Result_ButtonClicked);
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spr_Result_Sheet1
            // 
            Spr_Result_Sheet1.Reset();
            Spr_Result_Sheet1.SheetName = "Sheet1";
            Spr_Result_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            Spr_Result_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            Spr_Result_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            Spr_Result_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            Spr_Result_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            Spr_Result_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            Spr_Result_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            Spr_Result_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            Spr_Result_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            Spr_Result_Sheet1.DataAutoCellTypes = false;
            Spr_Result_Sheet1.DataAutoSizeColumns = false;
            Spr_Result_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            Spr_Result_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            Spr_Result_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            Spr_Result_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            Spr_Result_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            Spr_Result_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            Spr_Result_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            Spr_Result_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            Spr_Result_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            Spr_Result_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            Spr_Result_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            Spr_Result_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            Spr_Result_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            Spr_Result_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            Spr_Result_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            Spr_Result_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            Spr_Result_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            Spr_Result_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            Spr_Result_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            Spr_Result_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            Spr_Result_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Lay_Main
            // 
            Lay_Main.ColumnCount = 6;
            Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 234F));
            Lay_Main.Controls.Add(flowLayoutPanel3, 1, 1);
            Lay_Main.Controls.Add(flowLayoutPanel1, 5, 3);
            Lay_Main.Controls.Add(Lbl_Katashiki, 2, 2);
            Lay_Main.Controls.Add(Lbl_KojiName, 4, 1);
            Lay_Main.Controls.Add(Lbl_Kanribango, 0, 2);
            Lay_Main.Controls.Add(Lbl_SakubanYearMonth, 0, 1);
            Lay_Main.Controls.Add(Lbl_BkName, 2, 1);
            Lay_Main.Controls.Add(Txt_Kanribango, 1, 2);
            Lay_Main.Controls.Add(Lbl_TantoEigyosho, 4, 2);
            Lay_Main.Controls.Add(Txt_BkName, 3, 1);
            Lay_Main.Controls.Add(Txt_KojiName, 5, 1);
            Lay_Main.Controls.Add(Txt_Katashiki, 3, 2);
            Lay_Main.Controls.Add(Txt_TantoEigyosho, 5, 2);
            Lay_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            Lay_Main.Location = new System.Drawing.Point(3, 3);
            Lay_Main.Name = "Lay_Main";
            Lay_Main.RowCount = 4;
            Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            Lay_Main.Size = new System.Drawing.Size(1004, 129);
            Lay_Main.TabIndex = 1;
            // 
            // flowLayoutPanel3
            // 
            flowLayoutPanel3.Controls.Add(Txt_Sakuban);
            flowLayoutPanel3.Controls.Add(Lbl_Line);
            flowLayoutPanel3.Controls.Add(Txt_YearMonth);
            flowLayoutPanel3.Location = new System.Drawing.Point(92, 11);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            flowLayoutPanel3.Size = new System.Drawing.Size(254, 36);
            flowLayoutPanel3.TabIndex = 22;
            // 
            // Txt_Sakuban
            // 
            Txt_Sakuban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Txt_Sakuban.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            Txt_Sakuban.ImeMode = System.Windows.Forms.ImeMode.Off;
            Txt_Sakuban.Location = new System.Drawing.Point(3, 3);
            Txt_Sakuban.Name = "Txt_Sakuban";
            Txt_Sakuban.Placeholder = "";
            Txt_Sakuban.Size = new System.Drawing.Size(87, 25);
            Txt_Sakuban.TabIndex = 2;
            Txt_Sakuban.WordWrap = false;
            // 
            // Lbl_Line
            // 
            Lbl_Line.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Lbl_Line.AutoSize = true;
            Lbl_Line.Location = new System.Drawing.Point(96, 6);
            Lbl_Line.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            Lbl_Line.Name = "Lbl_Line";
            Lbl_Line.Size = new System.Drawing.Size(20, 18);
            Lbl_Line.TabIndex = 3;
            Lbl_Line.Text = "ー";
            // 
            // Txt_YearMonth
            // 
            Txt_YearMonth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Txt_YearMonth.ImeMode = System.Windows.Forms.ImeMode.Off;
            Txt_YearMonth.Location = new System.Drawing.Point(122, 3);
            Txt_YearMonth.Name = "Txt_YearMonth";
            Txt_YearMonth.Placeholder = "";
            Txt_YearMonth.Size = new System.Drawing.Size(87, 25);
            Txt_YearMonth.TabIndex = 4;
            Txt_YearMonth.WordWrap = false;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            flowLayoutPanel1.Controls.Add(Btn_Search);
            flowLayoutPanel1.Controls.Add(Btn_Clear);
            flowLayoutPanel1.Location = new System.Drawing.Point(820, 93);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(181, 34);
            flowLayoutPanel1.TabIndex = 18;
            // 
            // Btn_Search
            // 
            Btn_Search.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Btn_Search.LabelTypeId = LabelId.LBL_0297;
            Btn_Search.Location = new System.Drawing.Point(3, 3);
            Btn_Search.Name = "Btn_Search";
            Btn_Search.Size = new System.Drawing.Size(80, 28);
            Btn_Search.TabIndex = 0;
            Btn_Search.Click += new System.EventHandler(Btn_Search_Click);
            // 
            // Btn_Clear
            // 
            Btn_Clear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Btn_Clear.LabelTypeId = LabelId.LBL_0080;
            Btn_Clear.Location = new System.Drawing.Point(89, 3);
            Btn_Clear.Name = "Btn_Clear";
            Btn_Clear.Size = new System.Drawing.Size(80, 28);
            Btn_Clear.TabIndex = 1;
            Btn_Clear.Click += new System.EventHandler(Btn_Clear_Click);
            // 
            // Lbl_Katashiki
            // 
            Lbl_Katashiki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Lbl_Katashiki.AutoSize = true;
            Lbl_Katashiki.LabelTypeId = LabelId.LBL_0452;
            Lbl_Katashiki.Location = new System.Drawing.Point(352, 61);
            Lbl_Katashiki.Name = "Lbl_Katashiki";
            Lbl_Katashiki.Size = new System.Drawing.Size(0, 18);
            Lbl_Katashiki.TabIndex = 10;
            // 
            // Lbl_KojiName
            // 
            Lbl_KojiName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Lbl_KojiName.AutoSize = true;
            Lbl_KojiName.LabelTypeId = LabelId.LBL_0543;
            Lbl_KojiName.Location = new System.Drawing.Point(608, 20);
            Lbl_KojiName.Name = "Lbl_KojiName";
            Lbl_KojiName.Size = new System.Drawing.Size(0, 18);
            Lbl_KojiName.TabIndex = 4;
            // 
            // Lbl_Kanribango
            // 
            Lbl_Kanribango.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Lbl_Kanribango.AutoSize = true;
            Lbl_Kanribango.LabelTypeId = LabelId.LBL_1026;
            Lbl_Kanribango.Location = new System.Drawing.Point(3, 61);
            Lbl_Kanribango.Name = "Lbl_Kanribango";
            Lbl_Kanribango.Size = new System.Drawing.Size(0, 18);
            Lbl_Kanribango.TabIndex = 6;
            // 
            // Lbl_SakubanYearMonth
            // 
            Lbl_SakubanYearMonth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Lbl_SakubanYearMonth.AutoSize = true;
            Lbl_SakubanYearMonth.LabelTypeId = LabelId.LBL_1071;
            Lbl_SakubanYearMonth.Location = new System.Drawing.Point(3, 20);
            Lbl_SakubanYearMonth.Name = "Lbl_SakubanYearMonth";
            Lbl_SakubanYearMonth.Size = new System.Drawing.Size(0, 18);
            Lbl_SakubanYearMonth.TabIndex = 0;
            // 
            // Lbl_BkName
            // 
            Lbl_BkName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Lbl_BkName.AutoSize = true;
            Lbl_BkName.LabelTypeId = LabelId.LBL_0800;
            Lbl_BkName.Location = new System.Drawing.Point(352, 20);
            Lbl_BkName.Name = "Lbl_BkName";
            Lbl_BkName.Size = new System.Drawing.Size(0, 18);
            Lbl_BkName.TabIndex = 2;
            Lbl_BkName.Tag = "";
            // 
            // Txt_Kanribango
            // 
            Txt_Kanribango.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Txt_Kanribango.ImeMode = System.Windows.Forms.ImeMode.On;
            Txt_Kanribango.Location = new System.Drawing.Point(92, 57);
            Txt_Kanribango.Name = "Txt_Kanribango";
            Txt_Kanribango.Placeholder = "";
            Txt_Kanribango.Size = new System.Drawing.Size(114, 25);
            Txt_Kanribango.TabIndex = 7;
            Txt_Kanribango.WordWrap = false;
            // 
            // Lbl_TantoEigyosho
            // 
            Lbl_TantoEigyosho.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Lbl_TantoEigyosho.AutoSize = true;
            Lbl_TantoEigyosho.LabelTypeId = LabelId.LBL_1068;
            Lbl_TantoEigyosho.Location = new System.Drawing.Point(608, 61);
            Lbl_TantoEigyosho.Name = "Lbl_TantoEigyosho";
            Lbl_TantoEigyosho.Size = new System.Drawing.Size(0, 18);
            Lbl_TantoEigyosho.TabIndex = 8;
            // 
            // Txt_BkName
            // 
            Txt_BkName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Txt_BkName.ImeMode = System.Windows.Forms.ImeMode.On;
            Txt_BkName.Location = new System.Drawing.Point(448, 16);
            Txt_BkName.Name = "Txt_BkName";
            Txt_BkName.Placeholder = "";
            Txt_BkName.Size = new System.Drawing.Size(114, 25);
            Txt_BkName.TabIndex = 3;
            Txt_BkName.WordWrap = false;
            // 
            // Txt_KojiName
            // 
            Txt_KojiName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Txt_KojiName.ImeMode = System.Windows.Forms.ImeMode.On;
            Txt_KojiName.Location = new System.Drawing.Point(709, 16);
            Txt_KojiName.Name = "Txt_KojiName";
            Txt_KojiName.Placeholder = "";
            Txt_KojiName.Size = new System.Drawing.Size(200, 25);
            Txt_KojiName.TabIndex = 5;
            Txt_KojiName.WordWrap = false;
            // 
            // Txt_Katashiki
            // 
            Txt_Katashiki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Txt_Katashiki.ImeMode = System.Windows.Forms.ImeMode.On;
            Txt_Katashiki.Location = new System.Drawing.Point(448, 57);
            Txt_Katashiki.Name = "Txt_Katashiki";
            Txt_Katashiki.Placeholder = "";
            Txt_Katashiki.Size = new System.Drawing.Size(114, 25);
            Txt_Katashiki.TabIndex = 11;
            Txt_Katashiki.WordWrap = false;
            // 
            // Txt_TantoEigyosho
            // 
            Txt_TantoEigyosho.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Txt_TantoEigyosho.ImeMode = System.Windows.Forms.ImeMode.On;
            Txt_TantoEigyosho.Location = new System.Drawing.Point(709, 57);
            Txt_TantoEigyosho.Name = "Txt_TantoEigyosho";
            Txt_TantoEigyosho.Placeholder = "";
            Txt_TantoEigyosho.Size = new System.Drawing.Size(114, 25);
            Txt_TantoEigyosho.TabIndex = 9;
            Txt_TantoEigyosho.WordWrap = false;
            // 
            // GP0002_SakubanSearch
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1010, 536);
            GamenId = DmsCommonConstValue.FormId.FRM_ID_042;
            Name = "GP0002_SakubanSearch";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Load += new System.EventHandler(GP0002_SakubanSearch_Load);
            panel.ResumeLayout(false);
            Lay_Screen.ResumeLayout(false);
            flowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(Spr_Result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Spr_Result_Sheet1)).EndInit();
            Lay_Main.ResumeLayout(false);
            Lay_Main.PerformLayout();
            flowLayoutPanel3.ResumeLayout(false);
            flowLayoutPanel3.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// 列番号
        /// </summary>
        private class BukkenListColumnIndex
        {
            /// <summary>
            /// 作番
            /// </summary>
            public int SAKUBAN = 0;
            /// <summary>
            /// 管理番号
            /// </summary>
            public int KANRINO = 0;
            /// <summary>
            /// 物件
            /// </summary>
            public int BKNAME = 0;
            /// <summary>
            /// 営業担当
            /// </summary>
            public int EIGYONAME = 0;
            /// <summary>
            /// 型式
            /// </summary>
            public int KATASHIKI = 0;
            /// <summary>
            /// D図
            /// </summary>
            public int D = 0;
            /// <summary>
            /// C図
            /// </summary>
            public int C = 0;
            /// <summary>
            /// B図
            /// </summary>
            public int B = 0;
            /// <summary>
            /// A図
            /// </summary>
            public int A = 0;

            /// <summary>
            /// Position of the bukken-name checkbox column, set to 12 by InitSpread. It is the
            /// upper bound of the loop in Btn_Refer_Click and one of the columns handled in
            /// Spr_Result_ButtonClicked.
            /// </summary>
            public int CHK_BUKKEN_NAME = 0;
        }
    }
}
