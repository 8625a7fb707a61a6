/*
 * Lets the user choose and order sheets in a dialog, and hands the chosen names back to the owning
 * form. The owner passes a list of dictionaries, and each one becomes a grid row with its sheet
 * name, a checkbox and up/down buttons. On Load, initSpread builds the four columns from
 * listConfAry, then setSpread adds one row per dictionary. The select button passes the checked
 * names, in the rows' current order, to the owner's setDialogSelectSheets. When isCheckIn is true,
 * leaving any other way asks for confirmation and passes null instead, and isClosing stops
 * FormClosing from asking a second time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// GP0001R:ブック登録_選択シート
    /// </summary>
    public partial class GP0001R_DialogSelectSheet : DmsBaseForm
    {
        /// <summary> シート選択ダイアログパラメータ </summary>
        private enum DIALOG_SELECT_PARAMS
        {
            /// <summary> シート名 </summary>
            SHEET_NAME = 0,
            /// <summary> 選択 </summary>
            SELECT = 1,
        }

        /// <summary> スプレッドの表示項目定義 </summary>
        private enum COLUMNS_DIALOG_SELECT_SHEET
        {
            /// <summary> シート名 </summary>
            SHEET_NAME,
            /// <summary> 選択 </summary>
            SELECT,
            /// <summary> 並び順(上) </summary>
            NARABI_UP,
            /// <summary> 並び順(下) </summary>
            NARABI_DOWN
        }

        /// <summary> スプレッドの表示項目定義 </summary>
        private enum listConfIdx
        {
            /// <summary> 項目名 </summary>
            LIST_KOMOKU_NAME = 0,
            /// <summary> 項目ID </summary>
            LIST_KOMOKU_ID = 1,
            /// <summary> 幅 </summary>
            LIST_WIDTH = 2,
            /// <summary> 表示可否 </summary>
            LIST_VISIBLE = 3,
            /// <summary> 任意 </summary>
            LIST_CELL_TYPE = 4
        }

        /// <summary> スプレッドの表示項目定義 </summary>
        private enum listColIdx
        {
            /// <summary> シート名 </summary>
            LIST_SHEET_NAME = 0,
            /// <summary> 選択フラグ </summary>
            LIST_SELECT_FLG = 1
        }

        /// <summary>
        /// 項目情報
        /// </summary>
        private readonly string[,] listConfAry =
        {
        //項目名, 項目ID, 幅, 表示可否, 任意
        { LabelId.LBL_SHEET_NAME.ToString(), COLUMNS_DIALOG_SELECT_SHEET.SHEET_NAME.ToString(), "210", "1", "1" },
        { LabelId.LBL_SELECT.ToString(), COLUMNS_DIALOG_SELECT_SHEET.SELECT.ToString(), "50", "1", "1" },
        { LabelId.LBL_NARABI.ToString(), COLUMNS_DIALOG_SELECT_SHEET.NARABI_UP.ToString(), "50", "1", "1" },
        { "", COLUMNS_DIALOG_SELECT_SHEET.NARABI_DOWN.ToString(), "50", "1", "1" }
        };

        /// <summary> 自身を生成した親フォーム</summary>
        private DmsBaseForm owner;

        /// <summary> 終了フラグ</summary>
        private bool isClosing = false;
        /// <summary>
        /// When true, leaving without selecting asks the Q0002 confirmation, and on Yes calls the
        /// owner's setDialogSelectSheets with null.
        /// </summary>
        private bool isCheckIn = false;

        /// <summary> シート情報Dictionaryのリスト(スプレッド情報)</summary>
        List<Dictionary<string, string>> sheetList = new List<Dictionary<string, string>>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">所有者フォーム</param>
        /// <param name="selectSheetList">シート情報Dictionaryのリスト(選択中情報)</param>
        /// <param name="isCheckIn">入庫か</param>
        public GP0001R_DialogSelectSheet(DmsBaseForm owner, List<Dictionary<string, string>> selectSheetList, bool isCheckIn)
        {
            InitializeComponent();
            // The list is kept by reference, and setSpread reads each entry's SHEET_NAME key from
            // it.
            this.sheetList = selectSheetList;
            this.isCheckIn = isCheckIn;
            this.owner = owner;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sheetList">起動パラメータ(選択シート情報)</param>
        public GP0001R_DialogSelectSheet(List<string> sheetList)
        {
            InitializeComponent();
        }

        /// <summary>
        /// シート選択ダイアログ:Loadイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GP0001R_DialogSelectSheet_Load(object sender, EventArgs e)
        {
            //画面タイトルを設定
            this.SetFormTitle(DmsCommonConstValue.FormId.GP0001R);
            // Runs on Load, after InitializeComponent has built the grid, so initSpread can
            // reshape its active sheet.
            this.initControl();
        }

        /// <summary>
        /// 画面のコントロールの初期化処理
        /// </summary>
        private void initControl()
        {
            // Columns must exist before setSpread adds rows and writes into column 0.
            this.initSpread();  //スプレッドコントロール

            //データの表示
            this.setSpread();

            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        /// <summary>
        /// スプレッドの初期化設定
        /// </summary>
        private void initSpread()
        {
            // アクティブシートを取得する
            SheetView sheet = this.Spr_DialogSelectSheet.ActiveSheet;

            //行列ヘッダー非表示
            sheet.RowHeader.Visible = false;

            // Clears all existing cell data before the column layout is rebuilt.
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);

            // 列数を設定する
            sheet.ColumnCount = listConfAry.GetLength(0);

            // Stops the sheet from generating columns of its own, so the columns come only from
            // listConfAry.
            sheet.AutoGenerateColumns = false;

            this.Spr_DialogSelectSheet.PaintSelectionHeader = false;

            // Gives column headers flat system colours; visual styles are turned off on it so
            // those colours are drawn.
            EnhancedColumnHeaderRenderer headerStyle = new EnhancedColumnHeaderRenderer(
               SystemColors.Control,
               SystemColors.Control,
               SystemColors.ControlDark,
               SystemColors.Control,
               SystemColors.Control,
               SystemColors.Control,
               false);
            headerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sheet.ColumnHeader.DefaultStyle.Renderer = headerStyle;

            // Each row of listConfAry configures the grid column with the same index.
            for (int ii = 0; ii < this.listConfAry.GetLength(0); ii++)
            {
                // Only rows whose visible flag is "1" are configured; all four rows here have it.
                if (this.listConfAry[ii, (int)listConfIdx.LIST_VISIBLE].Equals("1"))
                {
                    String caption = this.listConfAry[ii, (int)listConfIdx.LIST_KOMOKU_NAME];
                    String item = this.listConfAry[ii, (int)listConfIdx.LIST_KOMOKU_ID];
                    String cellType = this.listConfAry[ii, (int)listConfIdx.LIST_CELL_TYPE];

                    // The NARABI_DOWN row has an empty caption, so its header gets a single space
                    // instead of a looked-up label.
                    sheet.ColumnHeader.Cells[0, ii].Text = "".Equals(caption) ? " " : DmsLanguage.GetText(caption);

                    // 列幅を設定する
                    sheet.SetColumnWidth(ii, int.Parse(this.listConfAry[ii, (int)listConfIdx.LIST_WIDTH]));
                    sheet.ColumnHeader.Cells[0, ii].HorizontalAlignment = CellHorizontalAlignment.Left;

                    // 項目IDをバインドするデータ項目に設定する
                    if (!"".Equals(item))
                    {
                        // Binds the column to the data field named by the item ID, for example
                        // SHEET_NAME for column 0.
                        sheet.BindDataColumn(ii, this.listConfAry[ii, (int)listConfIdx.LIST_KOMOKU_ID]);
                    }

                    // Columns get their cell type by matching the caption label, not the item ID,
                    // so the select column becomes a centred checkbox.
                    if (LabelId.LBL_SELECT.ToString().Equals(caption))
                    {
                        sheet.Columns[ii].CellType = new CheckBoxCellType();
                        sheet.Columns[ii].HorizontalAlignment = CellHorizontalAlignment.Center;
                    }
                    // The NARABI row also sets up the next column, so the NARABI_DOWN row must
                    // stay directly after NARABI_UP in listConfAry.
                    if (LabelId.LBL_NARABI.ToString().Equals(caption))
                    {
                        sheet.Columns[ii].CellType = new ButtonCellType();
                        ((ButtonCellType)sheet.Columns[ii].CellType).Text = DmsLanguage.GetText(LabelId.LBL_BTN_JOUGE);
                        sheet.Columns[ii + 1].CellType = new ButtonCellType();
                        ((ButtonCellType)sheet.Columns[ii + 1].CellType).Text = DmsLanguage.GetText(LabelId.LBL_BTN_KAKA);
                    }

                    if (LabelId.LBL_SHEET_NAME.ToString().Equals(caption))
                    {
                        // Locking the sheet-name column keeps the names from being edited, so the
                        // text read in Btn_Select_Click is the name that was supplied.
                        sheet.Columns[ii].Locked = true;
                    }
                }
            }
            // Makes the NARABI header in column 2 span column 3 too, so one centred caption covers
            // both button columns and replaces the left alignment set in the loop.
            sheet.ColumnHeader.Cells[0, 2].ColumnSpan = 2;
            sheet.ColumnHeader.Cells[0, 2].HorizontalAlignment = CellHorizontalAlignment.Center;
        }

        /// <summary>
        /// スプレッドの設定
        /// </summary>
        private void setSpread()
        {
            // アクティブシートを取得する
            SheetView sheet = this.Spr_DialogSelectSheet.ActiveSheet;

            //シートの行数を指定しておく
            sheet.AddRows(0, this.sheetList.Count);

            // Row index that advances with each entry, so row n shows the nth dictionary; a
            // dictionary without the SHEET_NAME key makes the indexer throw.
            int spreadIndex = 0;
            //行データの設定
            foreach (Dictionary<string, string> sheetInfo in this.sheetList)
            {
                //シート名
                sheet.Cells[spreadIndex, (int)listColIdx.LIST_SHEET_NAME].Text = sheetInfo[DIALOG_SELECT_PARAMS.SHEET_NAME.ToString()];
                spreadIndex++;
            }
        }

        /// <summary>
        /// スプレッドボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Cell情報</param>
        private void Spr_DialogSelectSheet_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Columns 2 and 3 are the up and down button columns from COLUMNS_DIALOG_SELECT_SHEET.
            SheetView sheet = this.Spr_DialogSelectSheet.ActiveSheet;
            // 上ボタンを押下した時
            if (e.Column == 2 && e.Row > 0)
            {
                // Up on the first row is ignored by the e.Row > 0 test; otherwise the row swaps
                // places with the one above it.
                sheet.MoveRow(e.Row, e.Row - 1, true);
            }
            // 下ボタンを押下した時
            else if (e.Column == 3 && e.Row < sheet.RowCount - 1)
            {
                // Down on the last row is ignored; for example, with 3 rows, a click on row 2
                // fails 2 < 2 and nothing moves.
                sheet.MoveRow(e.Row, e.Row + 1, true);
            }
        }

        /// <summary>
        /// [選択]ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Strアクション情報</param>
        private void Btn_Select_Click(object sender, EventArgs e)
        {
            SheetView sheet = this.Spr_DialogSelectSheet.ActiveSheet;

            // Names are gathered in the grid's current row order, so any reordering by the buttons
            // is kept. For example, rows A, B, C with A and C checked and C moved to the top give
            // [C, A].
            List<string> selectSheets = new List<string>();
            //行データを取得
            for (int r = 0; r < sheet.RowCount; r++)
            {
                // A checkbox that was never clicked holds no value, so it is skipped here rather
                // than cast to bool.
                if (sheet.Cells[r, (int)listColIdx.LIST_SELECT_FLG].Value != null)
                {
                    bool isSelect = (bool)sheet.Cells[r, (int)listColIdx.LIST_SELECT_FLG].Value;
                    if (isSelect)
                    {
                        string sheetName = sheet.Cells[r, (int)listColIdx.LIST_SHEET_NAME].Text;
                        selectSheets.Add(sheetName);
                    }
                }
            }
            ((GP0001R_Buhinhyo)this.owner).setDialogSelectSheets(selectSheets);
            //閉じる
            this.isClosing = true;
            this.Close();
        }

        /// <summary>
        /// [戻る]ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Strアクション情報</param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Outside check-in mode, the dialog closes at once and the owner is not called.
            if (this.isCheckIn)
            {
                DialogResult result = DMSMessageBox.ShowMessage(
                    "Q0002",
                    DmsLanguage.GetText(LabelId.LBL_BOUZA),
                    DmsLanguage.GetText(LabelId.LBL_BTN_MODOSU));
                // Only Yes discards the selection; any other answer leaves the dialog open and
                // passes nothing to the owner.
                if (result == DialogResult.Yes)
                {
                    ((GP0001R_Buhinhyo)this.owner).setDialogSelectSheets(null);

                    this.isClosing = true;
                    this.Close();
                }
            }
            else
            {
                //閉じる
                this.isClosing = true;
                this.Close();
            }
        }

        /// <summary>
        /// Handles closes not started by the two buttons, such as the title-bar close button, which
        /// leave isClosing false.
        /// </summary>
        private void GP0001R_DialogSelectSheet_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.isCheckIn)
            {
                // Closes started by the buttons already set isClosing and, in check-in mode, have
                // already asked the question.
                if (!isClosing)
                {
                    DialogResult result = DMSMessageBox.ShowMessage(
                        "Q0002",
                        DmsLanguage.GetText(LabelId.LBL_BOUZA),
                        DmsLanguage.GetText(LabelId.LBL_BTN_MODOSU));
                    if (result == DialogResult.Yes)
                    {
                        ((GP0001R_Buhinhyo)this.owner).setDialogSelectSheets(null);
                    }
                    else
                    {
                        // Cancelling the close keeps the dialog open so the user can still select
                        // sheets.
                        e.Cancel = true;
                    }
                }
            }
        }
    }
}
