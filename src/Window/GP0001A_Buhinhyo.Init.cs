/*
 * Sets up the form's two FarPoint spreads, their right-click menus and the checks run before
 * numbering. initControl sets four images to ImgMinus, then calls initSpread before
 * initContextMenu. initSpread builds each sheet's columns from a definition array, one row per
 * column: slot 0 is a label id, 1 the bound field name, 2 the width, 3 a visibility flag and 4 an
 * IME flag. While doing so it stores the position of each known column in colIdx_* fields, so
 * other code can address cells by index. Each sheet is then bound to an empty DataTable with a
 * matching schema.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Util;
using DrawingManagementCommon.Validation;
using DrawingManagementParking;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using DrawingManagementParking.Window;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 共通改訂部品表システム
    /// </summary>
    public partial class GP0001A_Buhinhyo : DmsBaseForm
    {

        /// <summary>
        /// 画面キーダウン
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The try/catch keeps an exception thrown while handling a shortcut key inside
                // this handler and reports it through ShowException.
                DrawingManagementParking.Common.SetShortcutKeys.ShortcutKeyOpen(e);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// コントロール初期化
        /// </summary>
        private void initControl()
        {
            imgImport.Image = ImgMinus;
            imgKaitei.Image = ImgMinus;
            imgWork.Image = ImgMinus;
            imgKiji.Image = ImgMinus;

            //スプレッド初期化
            initSpread();
            //右クリックメニュー初期化
            initContextMenu();
        }

        /// <summary>
        /// スプレッド初期化
        /// </summary>
        private void initSpread()
        {
            // Spr_Kaitei is initialized before its ActiveSheet is read and configured below.
            Spr_Kaitei.InitializeSpread();

            #region 改訂一覧スプレッド設定
            SheetView sheetKaitei = Spr_Kaitei.ActiveSheet;
            // Existing cells are cleared before ColumnCount is reset, so nothing from an earlier
            // layout stays on the sheet.
            sheetKaitei.ClearRange(0, 0, sheetKaitei.Rows.Count, sheetKaitei.Columns.Count, false);
            sheetKaitei.RowHeader.Visible = false;
            // The sheet gets one column per definition row, so column i always matches
            // listKaiteiAry row i. For example, 10 definition rows give columns 0 to 9.
            sheetKaitei.ColumnCount = listKaiteiAry.GetLength(0);
            sheetKaitei.OperationMode = OperationMode.Normal;
            sheetKaitei.AutoGenerateColumns = false;
            Spr_Kaitei.PaintSelectionHeader = false;

            // 固定列ヘッダーセル書式
            EnhancedColumnHeaderRenderer headerRenderer = new EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            headerRenderer.VisualStyles = VisualStyles.Off;
            sheetKaitei.ColumnHeader.DefaultStyle.Renderer = headerRenderer;

            DataTable dt = new DataTable();
            for (int i = 0; i < listKaiteiAry.GetLength(0); i++)
            {
                // Only a definition marked "1" gets a header text, a width and an IME mode; any
                // other value hides the column. A hidden column is still bound and added to the
                // DataTable below, so it can hold data such as IDs.
                if (listKaiteiAry[i, 3].Equals("1"))
                {
                    sheetKaitei.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(listKaiteiAry[i, 0]);
                    sheetKaitei.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    // The width string is parsed only for visible columns; a non-numeric width
                    // throws FormatException here.
                    sheetKaitei.SetColumnWidth(i, Int32.Parse(listKaiteiAry[i, 2]));
                    sheetKaitei.Columns[i].ImeMode = listKaiteiAry[i, 4].Equals("1") ? ImeMode.On : ImeMode.Off;
                }
                else
                {
                    sheetKaitei.Columns[i].Visible = false;
                }
                // The column is bound to the field name in slot 1, and a DataColumn with the same
                // name is added so that the table and the sheet line up.
                sheetKaitei.BindDataColumn(i, listKaiteiAry[i, 1]);
                dt.Columns.Add(new DataColumn(listKaiteiAry[i, 1]));

                // Each column first gets its own TextCellType; a later match, such as MEISAI_ID,
                // can replace it.
                TextCellType celltype = new TextCellType();
                sheetKaitei.Columns[i].CellType = celltype;

                // These are separate ifs rather than else-ifs, so one label can set several
                // things. If a label occurs twice, the last index wins; if it is absent, the field
                // keeps its earlier value.
                if (listKaiteiAry[i, 0].Equals(DrawingManagementParking.Const.TBW_E_BOM_KAITEI.KAITEI_NO.ToString()))
                {
                    colIdx_Kaitei_No = i;
                }
                if (listKaiteiAry[i, 0].Equals(DrawingManagementParking.Const.TBW_E_BOM_KAITEI.MEISAI_ID.ToString()))
                {
                    colIdx_Kaitei_Meisai_ID = i;
                    sheetKaitei.Columns[i].CellType = new NumberCellType();
                }
                if (listKaiteiAry[i, 0].Equals(LabelId.lblRangoSekiKigo.ToString()))
                {
                    colIdx_Kaitei_kaitei_Kigou = i;
                }
                if (listKaiteiAry[i, 0].Equals(LabelId.lblRangoRaireki.ToString()))
                {
                    colIdx_Kaitei_Raireki = i;
                }
                if (listKaiteiAry[i, 0].Equals(LabelId.lblRangoShijisho.ToString()))
                {
                    colIdx_Kaitei_Shijisho = i;
                }
                if (listKaiteiAry[i, 0].Equals(LabelId.lblRangoJisshi.ToString()))
                {
                    colIdx_Kaitei_Jisshi = i;
                }
                if (listKaiteiAry[i, 0].Equals(LabelId.lblRangoKaiteiDate.ToString()))
                {
                    colIdx_Kaitei_Date = i;
                }
                if (listKaiteiAry[i, 0].Equals(LabelId.lblRangoKaiteiTantoName.ToString()))
                {
                    colIdx_Kaitei_Name = i;
                }
                if (listKaiteiAry[i, 0].Equals(LabelId.lblRangoKaiteiBunrui.ToString()))
                {
                    colIdx_Kaitei_Status = i;
                }
            }
            // The sheet is bound to a copy of the table, which has all columns but no rows, so the
            // list starts empty.
            sheetKaitei.DataSource = dt.Copy();
            #endregion

            Spr_Result.InitializeSpread();

            #region 組図/部品帳リストスプレッド設定
            SheetView sheetResult = Spr_Result.ActiveSheet;
            sheetResult.ClearRange(0, 0, sheetResult.Rows.Count, sheetResult.Columns.Count, false);
            sheetResult.RowHeader.Visible = false;
            // Same layout rule as the revision sheet: column i of Spr_Result matches row i of
            // listConfAry.
            sheetResult.ColumnCount = listConfAry.GetLength(0);
            sheetResult.OperationMode = OperationMode.Normal;
            sheetResult.AutoGenerateColumns = false;
            Spr_Result.PaintSelectionHeader = false;
            sheetResult.ColumnHeader.DefaultStyle.Renderer = headerRenderer;

            dt = new DataTable();
            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                if (listConfAry[i, 3].Equals("1"))
                {
                    sheetResult.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(listConfAry[i, 0]);
                    sheetResult.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    sheetResult.SetColumnWidth(i, Int32.Parse(listConfAry[i, 2]));
                    sheetResult.Columns[i].ImeMode = listConfAry[i, 4].Equals("1") ? ImeMode.On : ImeMode.Off;
                }
                else
                {
                    sheetResult.Columns[i].Visible = false;
                }
                sheetResult.BindDataColumn(i, listConfAry[i, 1]);
                dt.Columns.Add(new DataColumn(listConfAry[i, 1]));

                // The celltype object set here is the one later adjusted for the numeric and
                // single-letter columns. Only lblRangoZu swaps it for an ImageCellType.
                TextCellType celltype = new TextCellType();
                sheetResult.Columns[i].CellType = celltype;

                if (listConfAry[i, 0].Equals(LabelId.lblRangoZu.ToString()))
                {
                    ImageCellType img = new ImageCellType();
                    sheetResult.Columns[i].CellType = img;
                }
                if (listConfAry[i, 0].Equals(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.KUMIZU.ToString()))
                {
                    colIdx_KUMIZU = i;
                }
                // The column with this label gets a numeric-only character set and is stored as
                // colIdx_KOBAN.
                if (listConfAry[i, 0].Equals(LabelId.lblRangoKaiteiKigo.ToString()))
                {
                    celltype.CharacterSet = CharacterSet.Numeric;
                    colIdx_KOBAN = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.lblD.ToString()))
                {
                    colIdx_D = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.lblC.ToString()))
                {
                    colIdx_C = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.lblB.ToString()))
                {
                    colIdx_B = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.lblA.ToString()))
                {
                    colIdx_A = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.lblKaiteiKigo.ToString()))
                {
                    colIdx_KAITEI_KIGO = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.lblKojiKbnTitle.ToString()))
                {
                    colIdx_KOJI_KBN = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.lblRangoZuban.ToString()))
                {
                    colIdx_Zuban = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.lblRangoZu.ToString()))
                {
                    colIdx_Zu = i;
                }
                // Input here is limited to one alphanumeric character, in upper case.
                if (listConfAry[i, 0].Equals(LabelId.lblRangoSagyo.ToString()))
                {
                    celltype.CharacterSet = CharacterSet.AlphaNumeric;
                    celltype.CharacterCasing = CharacterCasing.Upper;
                    celltype.MaxLength = 1;
                    colIdx_SAGYO = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.lblRangoBuhin.ToString()))
                {
                    colIdx_BUHIN = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.lblRangoZaishitsu.ToString()))
                {
                    colIdx_ZAISHITSU = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.lblRangoSozai.ToString()))
                {
                    colIdx_SOZAI_SUNPOU = i;
                    // All columns to the left of this one are frozen. For example, if the column
                    // is at index 8, columns 0 to 7 stay in place while the sheet scrolls
                    // sideways.
                    Spr_Result.ActiveSheet.FrozenColumnCount = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.lblBikou.ToString()))
                {
                    colIdx_BIKOU = i;
                }
                if (listConfAry[i, 0].Equals(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()))
                {
                    colIdx_MEISAI_STATUS = i;
                }
                if (listConfAry[i, 0].Equals(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.MEISAI_ID.ToString()))
                {
                    colIdx_MEISAI_ID = i;
                }

                if (listConfAry[i, 0].Equals(DrawingManagementCommon.Const.TBW_RECORD.RECORD_ID.ToString()))
                {
                    colIdx_RECORD_ID = i;
                }
                if (listConfAry[i, 0].Equals(DrawingManagementCommon.Const.TBW_RECORD.KAITEI_NO.ToString()))
                {
                    colIdx_KAITEI_NO = i;
                }
                if (listConfAry[i, 0].Equals(DrawingManagementCommon.Const.TBW_RECORD.FILE_FLG.ToString()))
                {
                    colIdx_FILE_FLG = i;
                }
                if (listConfAry[i, 0].Equals(CON_COLUMN_SECURITY))
                {
                    colIdx_SECURITY = i;
                }
                if (listConfAry[i, 0].Equals(CON_COLUMN_DOC_TYPE))
                {
                    colIdx_DOCTYPE = i;
                }
                // Unlike the other checks, this one compares the field name in slot 1, not the
                // label id in slot 0.
                if (listConfAry[i, 1].Equals(CON_COLUMN_COPY_ORIGIN))
                {
                    colIdx_COPY_ORIGIN = i;
                }
            }
            // The handlers are attached once the column indexes are set. Each call to initSpread
            // adds another subscription.
            Spr_Result.Change += cellData_GeneralEvents;
            Spr_Result.CellClick += removeLink_MouseUp_Spr_Result;
            // Binding comes last, after every column's cell type and index are set.
            sheetResult.DataSource = dt.Copy();
            #endregion
        }

        /// <summary>
        /// 右クリックメニュー初期化
        /// </summary>
        private void initContextMenu()
        {
            this.contextKaitei = new System.Windows.Forms.ContextMenuStrip();
            // Each menu item takes its text from DmsLanguage and its click handler as an
            // EventHandler. This menu is attached only to the revision list.
            this.contextKaitei.Items.Add(DmsLanguage.GetText(LabelId.lblBtnAdd.ToString()), null, new System.EventHandler(this.btnAddKaitei_ClickAsync));
            this.contextKaitei.Items.Add(DmsLanguage.GetText(LabelId.lblBtnDelete.ToString()), null, new System.EventHandler(this.btnDelKaitei_ClickAsync));
            contextKaitei.Opening += ContextMenu_Opening;
            Spr_Kaitei.ContextMenuStrip = contextKaitei;

            this.contextMeisai = new System.Windows.Forms.ContextMenuStrip();
            // The two Add entries share one caption and are told apart by a bracketed suffix from
            // DmsLanguage.
            this.contextMeisai.Items.Add(DmsLanguage.GetText(LabelId.lblBtnAdd.ToString()) + "(" + DmsLanguage.GetText(LabelId.lblKumizu) + ")", null, new System.EventHandler(addRowSekisaku));
            this.contextMeisai.Items.Add(DmsLanguage.GetText(LabelId.lblBtnAdd.ToString())  + "(" + DmsLanguage.GetText(LabelId.lblBuhinhyo) + ")", null, new System.EventHandler(addRowBuhin));
            this.contextMeisai.Items.Add(DmsLanguage.GetText(LabelId.lblBtnInsert.ToString()), null, new System.EventHandler(this.recoverDeleteRow));
            this.contextMeisai.Items.Add(DmsLanguage.GetText(LabelId.lblBtnCopy.ToString()), null, new System.EventHandler(this.addRowSelectionForm));
            // The lambda drops the sender and arguments, because pasteCopyOriginRow takes none.
            this.contextMeisai.Items.Add(DmsLanguage.GetText(LabelId.lblBtnPaste.ToString()), null, new System.EventHandler((s, a) => this.pasteCopyOriginRow()));
            // A "-" entry becomes a separator line, which groups the items that follow.
            this.contextMeisai.Items.Add("-");
            this.contextMeisai.Items.Add(DmsLanguage.GetText(LabelId.lblBtnChange.ToString()), null, new System.EventHandler(this.Btn_add_Copy_Click));
            this.contextMeisai.Items.Add(DmsLanguage.GetText(LabelId.lblBtnChangeCancel.ToString()), null, new System.EventHandler(this.Btn_Row_Delete_Click));
            this.contextMeisai.Items.Add(DmsLanguage.GetText(LabelId.lblBtnDelete.ToString()), null, new System.EventHandler(this.Btn_RowDelet_Click));
            this.contextMeisai.Items.Add(DmsLanguage.GetText(LabelId.lblBtnDeleteCancel.ToString()), null, new System.EventHandler(this.Btn_Delete_Cancel_Click));
            this.contextMeisai.Items.Add("-");

            this.contextMeisai.Items.Add(DmsLanguage.GetText(LabelId.lblBtnSaishutoku.ToString()), null, new System.EventHandler(this.Btn_Row_up_Click));
            this.contextMeisai.Items.Add("-");

            this.contextMeisai.Items.Add(DmsLanguage.GetText(LabelId.lblBtnIdouKumizu.ToString()), null, new System.EventHandler(this.Btn_Unit_Copy_Click)); 
            this.contextMeisai.Items.Add("-");

            this.contextMeisai.Items.Add(DmsLanguage.GetText(LabelId.lblBtnShijisho.ToString()), null, new System.EventHandler(ButtonSankou_Click));
            // Ms_Main_Opening runs each time this menu opens, before it is shown.
            contextMeisai.Opening += Ms_Main_Opening;
            Spr_Result.ContextMenuStrip = contextMeisai;
        }

        /// <summary>
        /// 最終検証
        /// </summary>
        private void validateSaiban()
        {
            // Error colours and status text are reset first, so that only the checks below decide
            // what is marked.
            resetErrorColor();
            resetStatusTxt();

            // Cmb_Seihin must have a selection, Txt_Hinmei must be filled, and Txt_Hinmei and
            // Txt_Katashiki may hold at most 80 characters each.
            Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.lblSeihin), Cmb_Seihin);
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.lblHinmei), Txt_Hinmei);
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.lblHinmei), Txt_Hinmei, 80);
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.lblKatashiki), Txt_Katashiki, 80);
            // The last check requires a selection in Cmb_TechKbn.
            Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.lblKojiKbn), Cmb_TechKbn);
        }
    }
}
