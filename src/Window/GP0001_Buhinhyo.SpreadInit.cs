/*
 * Builds the revision and result spreads of the parts-list form from the column definition arrays
 * listKaiteiAry and listConfAry, sets up their right-click menus and checks the header inputs.
 * Each row of a definition array describes one column: index 0 is the text key that is translated
 * for the header and matched against known keys, 1 is the bound field name, 2 is the width, 3
 * marks the column as shown and 4 turns the IME on. initSpread records the position of every
 * recognized column in a colIdx_ field as it goes, and only binds the empty data table once all
 * columns are configured.
 */
using DrawingManagementCommon.Dms;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Validation;
using DrawingManagementParking.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementParking.Const;
using static DrawingManagementCommon.Dms.DmsRecordLoader;
using DrawingManagementCommon;
using static DrawingManagementParking.Model.BuhinhyoKaiteiModel;
using static DrawingManagementParking.Model.BuhinhyoMeisaiModel;
using DrawingManagementCommon.Const;
using System.Linq;

namespace DrawingManagementParking.Window {
    public partial class GP0001_Buhinhyo : DmsBaseForm {

        #region 画面初期化

        /// <summary>
        ///  スプレッドの初期化
        /// </summary>
        private void initSpread() {

            // 改訂【スプレッド】 >> Spr_Kaitei
            Spr_Kaitei.InitializeSpread();
            SheetView Spr_Kaitei_Sheet_1 = Spr_Kaitei.ActiveSheet;
            // With dataOnly set to false, formatting as well as values is cleared over the whole
            // sheet, so settings left from an earlier layout do not carry into the new one.
            Spr_Kaitei_Sheet_1.ClearRange(0, 0, Spr_Kaitei_Sheet_1.Rows.Count, Spr_Kaitei_Sheet_1.Columns.Count, false);
            Spr_Kaitei_Sheet_1.RowHeader.Visible = false;
            // One spread column is created per row of the definition array, so array row i always
            // configures spread column i.
            Spr_Kaitei_Sheet_1.ColumnCount = listKaiteiAry.GetLength(0);
            Spr_Kaitei_Sheet_1.OperationMode = OperationMode.Normal;
            // Columns are not generated from the DataTable; each column is bound to its field by
            // BindDataColumn below, which keeps the array order even if the table's columns
            // differ.
            Spr_Kaitei_Sheet_1.AutoGenerateColumns = false;
            Spr_Kaitei.PaintSelectionHeader = false;
            // The header is drawn in plain system control colors with visual styles off, and the
            // same renderer instance is reused for the result spread.
            EnhancedColumnHeaderRenderer hr = new EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark,
                            SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            hr.VisualStyles = FarPoint.Win.VisualStyles.Off;
            Spr_Kaitei_Sheet_1.ColumnHeader.DefaultStyle.Renderer = hr;

            DataTable Spr_Kaitei_ds = new DataTable();
            for (int i = 0; i < listKaiteiAry.GetLength(0); i++) {
                // Only "1" in index 3 shows the column; width comes from Int32.Parse, so a
                // non-numeric width entry throws a FormatException and stops initialization.
                if (listKaiteiAry[i, 3].Equals("1")) {
                    Spr_Kaitei_Sheet_1.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(listKaiteiAry[i, 0]);
                    Spr_Kaitei_Sheet_1.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    Spr_Kaitei_Sheet_1.SetColumnWidth(i, Int32.Parse(listKaiteiAry[i, 2]));
                    Spr_Kaitei_Sheet_1.Columns[i].ImeMode = (listKaiteiAry[i, 4].Equals("1") ? ImeMode.On : ImeMode.Off);

                } else {
                    // Hidden columns are still bound and added to the table below, so their values
                    // stay in the data source for the code that reads them by index.
                    Spr_Kaitei_Sheet_1.Columns[i].Visible = false;
                }
                Spr_Kaitei_Sheet_1.BindDataColumn(i, listKaiteiAry[i, 1]);
                // The DataColumn carries the same name as the bound field; a field name listed
                // twice in the array makes Columns.Add throw a DuplicateNameException.
                Spr_Kaitei_ds.Columns.Add(new DataColumn(listKaiteiAry[i, 1]));

                // Every column starts as text; the detail ID column is switched to a number cell
                // below.
                Spr_Kaitei_Sheet_1.Columns[i].CellType = new TextCellType();
                // Noカラム位置取得
                if (listKaiteiAry[i, 0].Equals(TBW_E_BOM_KAITEI.KAITEI_NO.ToString())) {
                    // Positions are found by string comparison of the key; if a key never appears,
                    // its field keeps whatever value it had, and if it appears twice the later
                    // column wins.
                    colIdx_Kaitei_No = i;
                }
                // 明細IDカラム位置取得
                if (listKaiteiAry[i, 0].Equals(TBW_E_BOM_KAITEI.MEISAI_ID.ToString())) {
                    colIdx_Kaitei_Meisai_ID = i;
                    Spr_Kaitei_Sheet_1.Columns[i].CellType = new NumberCellType();
                }
                // <Condition>カラム位置
                if (listKaiteiAry[i, 0].Equals(LabelId._569.ToString())) {
                    colIdx_Kaitei_kaitei_Kigou = i;
                }
                // <Condition>カラム位置取得
                if (listKaiteiAry[i, 0].Equals(LabelId._568.ToString())) {
                    colIdx_Kaitei_Raireki = i;
                }
                // <Date time of Requested implementation>カラム位置取得
                if (listKaiteiAry[i, 0].Equals(LabelId._540.ToString())) {
                    colIdx_Kaitei_Shijisho = i;
                }
                // <Date time of actual implement>カラム位置取得
                if (listKaiteiAry[i, 0].Equals(LabelId._541.ToString())) {
                    colIdx_Kaitei_Jisshi = i;
                }
                // Dateカラム位置取得
                if (listKaiteiAry[i, 0].Equals(LabelId._542.ToString())) {
                    colIdx_Kaitei_Date = i;
                }
                // Nameカラム位置取得
                if (listKaiteiAry[i, 0].Equals(LabelId._543.ToString())) {
                    colIdx_Kaitei_Name = i;
                }
                // Statusカラム位置取得
                if (listKaiteiAry[i, 0].Equals(LabelId._544.ToString())) {
                    colIdx_Kaitei_Status = i;
                }
            }
            // The sheet receives a copy of the schema-only table, so the revision spread starts
            // with its columns defined and zero rows.
            Spr_Kaitei_Sheet_1.DataSource = Spr_Kaitei_ds.Copy();

            // 組図検索【スプレッド】 >> Spr_Result
            Spr_Result.InitializeSpread();
            SheetView Spr_Result_Sheet_1 = Spr_Result.ActiveSheet;
            Spr_Result_Sheet_1.ClearRange(0, 0, Spr_Result_Sheet_1.Rows.Count, Spr_Result_Sheet_1.Columns.Count, false);
            Spr_Result_Sheet_1.RowHeader.Visible = false;
            Spr_Result_Sheet_1.ColumnCount = listConfAry.GetLength(0);
            Spr_Result_Sheet_1.OperationMode = OperationMode.Normal;
            Spr_Result_Sheet_1.AutoGenerateColumns = false;
            Spr_Result.PaintSelectionHeader = false;
            // The result spread gets the same header renderer, so both spreads share one header
            // look.
            Spr_Result_Sheet_1.ColumnHeader.DefaultStyle.Renderer = hr;
            DataTable Spr_Result_ds = new DataTable();
            for (int i = 0; i < listConfAry.GetLength(0); i++) {
                if (listConfAry[i, 3].Equals("1")) {
                    Spr_Result_Sheet_1.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(listConfAry[i, 0]);
                    Spr_Result_Sheet_1.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    Spr_Result_Sheet_1.SetColumnWidth(i, Int32.Parse(listConfAry[i, 2]));
                    Spr_Result_Sheet_1.Columns[i].ImeMode = (listConfAry[i, 4].Equals("1") ? ImeMode.On : ImeMode.Off);
                } else {
                    Spr_Result_Sheet_1.Columns[i].Visible = false;
                }
                Spr_Result_Sheet_1.BindDataColumn(i, listConfAry[i, 1]);
                Spr_Result_ds.Columns.Add(new DataColumn(listConfAry[i, 1]));
                // A new TextCellType per column lets the character set and length settings applied
                // further down affect this column only; they take effect because the column keeps
                // a reference to this same object.
                TextCellType textCellType = new TextCellType();
                Spr_Result_Sheet_1.Columns[i].CellType = textCellType;
                if (listConfAry[i,0].Equals(LabelId._508.ToString())) {
                    // For the _508 key the text cell is replaced by an image cell, so the numeric
                    // and casing settings on textCellType do not apply to this column.
                    ImageCellType imageCell = new ImageCellType();
                    Spr_Result_Sheet_1.Columns[i].CellType = imageCell;
                }
                // 組図No.カラム位置取得
                if (listConfAry[i, 0].Equals(TBW_E_BOM_MEISAI.KUMIZU.ToString())) {
                    colIdx_KUMIZU = i;
                }
                // 項番カラム位置取得
                if (listConfAry[i, 0].Equals(LabelId._504.ToString())) {
                    // The item-number column accepts only numeric characters.
                    textCellType.CharacterSet = CharacterSet.Numeric;
                    colIdx_KOBAN = i;
                }
                // 改訂Aカラム位置取得
                if (listConfAry[i, 0].Equals(LabelId._471.ToString())) {
                    colIdx_A = i;
                }
                // 図記号カラム位置取得
                if (listConfAry[i, 0].Equals(LabelId._202.ToString())) {
                    colIdx_KAITEI_KIGO = i;
                }
                // 工事区分カラム位置取得
                if (listConfAry[i, 0].Equals(LabelId._549.ToString())) {
                    colIdx_KOJI_KBN = i;
                }
                // 図番カラム位置取得
                if (listConfAry[i, 0].Equals(LabelId._550.ToString())) {
                    colIdx_Zuban = i;
                }
                // 図No.カラム位置取得
                if (listConfAry[i, 0].Equals(LabelId._508.ToString())) {
                    colIdx_Zu = i;
                }
                // 作業隧カラム位置取得
                if (listConfAry[i, 0].Equals(LabelId._429.ToString())) {
                    // The work column takes exactly one alphanumeric character, converted to upper
                    // case as it is typed.
                    textCellType.CharacterSet = CharacterSet.AlphaNumeric;
                    textCellType.CharacterCasing = CharacterCasing.Upper;
                    textCellType.MaxLength = 1;
                    colIdx_SAGYO = i;
                }
                // 部品カラム位置取得
                if (listConfAry[i, 0].Equals(LabelId._551.ToString())) {
                    colIdx_BUHIN = i;
                }
                // 材質カラム位置取得
                if (listConfAry[i, 0].Equals(LabelId._552.ToString())) {
                    colIdx_ZAISHITSU = i;
                }
                // 材質*素材寸法カラム位置取得
                if (listConfAry[i, 0].Equals(LabelId._553.ToString())) {
                    colIdx_SOZAI_SUNPOU = i;
                    // Freezing i columns keeps every column left of this one fixed during
                    // horizontal scrolling; for example, if this column is at index 9, columns 0
                    // to 8 stay in place.
                    Spr_Result.ActiveSheet.FrozenColumnCount = i;
                }
                // 備考カラム位置取得
                if (listConfAry[i, 0].Equals(LabelId._404.ToString())) {
                    colIdx_BIKOU = i;
                }
                // 明細ステータスカラム位置取得
                if (listConfAry[i, 0].Equals(TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString())) {
                    colIdx_MEISAI_STATUS = i;
                }
                // 明細IDカラム位置取得
                if (listConfAry[i, 0].Equals(TBW_E_BOM_MEISAI.MEISAI_ID.ToString())) {
                    colIdx_MEISAI_ID = i;
                }
                // 履歴IDカラム位置取得
                if (listConfAry[i, 0].Equals(TBW_RECORD.RECORD_ID.ToString())) {
                    colIdx_RECORD_ID = i;
                }
                // 履歴カラム位置取得
                if (listConfAry[i, 0].Equals(TBW_RECORD.KAITEI_NO.ToString())) {
                    colIdx_KAITEI_NO = i;

                }
                // ファイルフラグカラム位置取得
                if (listConfAry[i, 0].Equals(TBW_RECORD.FILE_FLG.ToString())) {
                    colIdx_FILE_FLG = i;

                }
                if (listConfAry[i,0].Equals(CON_COLUMN_SECURITY)) {
                    colIdx_SECURITY = i;
                }
                if (listConfAry[i, 0].Equals(CON_COLUMN_DOC_TYPE)) {
                    colIdx_DOCTYPE = i;
                }
                // Unlike the other checks, this one matches the bound field name in index 1 rather
                // than the text key in index 0.
                if (listConfAry[i, 1].Equals(CON_COLUMN_COPY_ORIGIN)) {
                    colIdx_COPY_ORIGIN = i;
                }
            }
            // Change and CellClick handlers are attached only after every column's cell type and
            // index are set.
            Spr_Result.Change += Spr_Result_Change;

            Spr_Result.CellClick += new CellClickEventHandler(Spr_Result_CellClick);
            // As with the revision spread, a schema-only copy is bound, so the result spread
            // starts empty.
            Spr_Result_Sheet_1.DataSource = Spr_Result_ds.Copy();

        }

        /// <summary>
        /// コンテキストメニューの初期化
        /// </summary>
        private void initContextMenu() {

            // 組図改訂用の右クリックメニューを作成
            contextKaitei = new ContextMenuStrip();
            // Each menu item shows translated text and calls the given handler when clicked.
            contextKaitei.Items.Add(DmsLanguage.GetText(LabelId._45.ToString()), null, addKaitei);
            contextKaitei.Items.Add(DmsLanguage.GetText(LabelId._93.ToString()), null, deleteKaitei);
            // KaiteiMenu_Opening runs before the menu is shown each time.
            contextKaitei.Opening += KaiteiMenu_Opening;  //可開くイベント入れる
            Spr_Kaitei.ContextMenuStrip = contextKaitei;

            // オプション明細用の右クリックメニューを作成
            contextMeisai = new ContextMenuStrip();
            // The two add items share one base label and are told apart by a second translated
            // label in parentheses.
            contextMeisai.Items.Add(DmsLanguage.GetText(LabelId._45.ToString()) + "(" + DmsLanguage.GetText(LabelId._548) + ")", null, addRowKumizu);
            contextMeisai.Items.Add(DmsLanguage.GetText(LabelId._45.ToString()) + "(" + DmsLanguage.GetText(LabelId._607) + ")", null, addRowBuhin);
            contextMeisai.Items.Add(DmsLanguage.GetText(LabelId._570.ToString()), null, insertRow);
            contextMeisai.Items.Add(DmsLanguage.GetText(LabelId._555.ToString()), null, menuCopyRow_Click);
            contextMeisai.Items.Add(DmsLanguage.GetText(LabelId._556.ToString()), null, menuPasteRow_Click);
            // A "-" text makes the ToolStrip create a separator rather than a clickable item.
            contextMeisai.Items.Add("-");
            contextMeisai.Items.Add(DmsLanguage.GetText(LabelId._496.ToString()), null, changeRow);
            contextMeisai.Items.Add(DmsLanguage.GetText(LabelId._557.ToString()), null, changeRowCancel);
            contextMeisai.Items.Add(DmsLanguage.GetText(LabelId._93.ToString()), null, deleteRow);
            contextMeisai.Items.Add(DmsLanguage.GetText(LabelId._558.ToString()), null, deleteRowCancel);
            contextMeisai.Items.Add("-");
            contextMeisai.Items.Add(DmsLanguage.GetText(LabelId._686.ToString()), null, saiShutoku);
            contextMeisai.Items.Add("-");
            contextMeisai.Items.Add(DmsLanguage.GetText(LabelId._676.ToString()), null, moveKumizu);
            contextMeisai.Items.Add("-");
            contextMeisai.Items.Add(DmsLanguage.GetText(LabelId._559.ToString()), null, editBuhinhyo);
            // MeisaiMenu_Opening runs before the menu is shown each time.
            contextMeisai.Opening += MeisaiMenu_Opening;  //可開くイベント入れる
            Spr_Result.ContextMenuStrip = contextMeisai;

        }

        /// <summary>
        /// Clears earlier error colors and status text first, so that only the results of this pass
        /// are shown; then product must be selected, name is required and limited to 80 characters,
        /// and model is limited to 80 characters.
        /// </summary>
        private void validateSaiban() {

            // エラー色と警告メッセージのクリア
            this.resetErrorColor();

            // ステータスメッセージもクリアする
            this.resetStatusTxt();

            // 製品
            Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId._376), Cmb_Seihin);

            // 品名
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId._431), Txt_Hinmei);
            // Name is checked for length after the required check, so an entry can fail both the
            // empty and the 80-character rule in separate calls.
            Validator.ValidateLength(DmsLanguage.GetText(LabelId._431), Txt_Hinmei, 80);

            // 型式
            Validator.ValidateLength(DmsLanguage.GetText(LabelId._447), Txt_Katashiki, 80);

        }


        #endregion
    }
}
