/*
 * Sets up the two FarPoint Spread grids of this form, Spr_Kaitei from listKaiteiAry and Spr_Result
 * from listConfAry, wires their right-click menus, and runs input checks. Each row of a format
 * array describes one grid column: [0] is a label id that is translated for the header and matched
 * to find the column, [1] is the bound data field name, [2] is the width, [3] is "1" when the
 * column is visible, and [4] is "1" when the IME is on. initSpread binds each grid to an empty
 * DataTable with one column per format row. It stores the position of each recognised column in a
 * colIdx_* field of the form. initContextMenu builds the two menus, and validateSaiban clears
 * earlier error marks before checking the required fields.
 */
using DrawingManagementCommon.FormControl;
using System;
using DrawingManagementCommon.Lang;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;
using MessageBox = System.Windows.Forms.MessageBox;

namespace DrawingManagementParking.Window
{
    public partial class GP0001R_Buhinhyo : DmsBaseForm
    {

        #region イベントハンドラー

        /// <summary>
        /// 検索改訂スプレッド初期化
        /// </summary>
        private void initSpread()
        {

            // The sheet is reset and cleared before it is reshaped, so columns, text and
            // formatting from an earlier layout do not carry over; the false last argument asks
            // ClearRange to clear more than data only.
            Spr_Kaitei.InitializeSpread();
            SheetView spk = ((FpSpread)this.Spr_Kaitei).ActiveSheet;
            spk.ClearRange(0, 0, spk.Rows.Count, spk.Columns.Count, false);
            spk.RowHeader.Visible = false;
            // Grid column i always corresponds to format row i, and the loop below addresses
            // ColumnHeader.Cells[0, i] and Columns[i] on that basis.
            spk.ColumnCount = listKaiteiAry.GetLength(0);
            spk.OperationMode = OperationMode.Normal;
            // With automatic generation off, assigning DataSource later adds no columns of its
            // own; the sheet keeps exactly the columns bound one by one with BindDataColumn.
            spk.AutoGenerateColumns = false;
            Spr_Kaitei.PaintSelectionHeader = false;
            // A flat header renderer drawn in system control colours; the same instance is reused
            // for the Spr_Result header further down.
            EnhancedColumnHeaderRenderer renderer = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer(SystemColors.Control,
                                     SystemColors.Control,
                                     SystemColors.ControlDark,
                                     SystemColors.Control,
                                     SystemColors.Control,
                                     SystemColors.Control,
                                     false);
            // With visual styles off, the renderer's colours are drawn instead of the operating
            // system theme.
            renderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            spk.ColumnHeader.DefaultStyle.Renderer = renderer;
            // dtbl2 only supplies the column schema; each DataColumn created with just a name is
            // typed as string.
            DataTable dtbl2 = new DataTable();

            // Example: a row with [3] = "1", [2] = "120" and [4] = "0" gets a translated,
            // left-aligned header, a width of 120 and the IME off. A row with [3] = "0" is hidden
            // but is still bound and still indexed below.
            for (int i = 0; i < listKaiteiAry.GetLength(0); i++)
            {
                //フォーマット初期設定
                if (listKaiteiAry[i, 3].Equals("1"))
                {
                    spk.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(listKaiteiAry[i, 0]);
                    spk.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    // int.Parse throws FormatException on a non-numeric width, and it runs only
                    // for visible rows.
                    spk.SetColumnWidth(i, int.Parse(listKaiteiAry[i, 2]));
                    spk.Columns[i].ImeMode = listKaiteiAry[i, 4].Equals("1") ? ImeMode.On : ImeMode.Off;
                }
                else
                {
                    // Hidden columns stay in the sheet and stay bound, so their data is still held
                    // and can be read through the recorded indexes.
                    spk.Columns[i].Visible = false;
                }
                //bindding設定
                spk.BindDataColumn(i, listKaiteiAry[i, 1]);
                // The column is named after field [1]; two format rows with the same field name
                // make Columns.Add throw DuplicateNameException.
                dtbl2.Columns.Add(new DataColumn(listKaiteiAry[i, 1]));
                // Every column starts as text; the MEISAI_ID branch below then replaces this with
                // a number cell, so that override has to come after this line.
                spk.Columns[i].CellType = new TextCellType();

                //index設定
                if (listKaiteiAry[i, 0].Equals(Const.TBW_E_BOM_KAITEI.KAITEI_NO.ToString()))
                {
                    // The index fields are set only when a matching label appears. If a label
                    // appears twice the last match wins, and if it never appears the field keeps
                    // whatever value it held before.
                    colIdx_Kaitei_No = i;
                }
                if (listKaiteiAry[i, 0].Equals(Const.TBW_E_BOM_KAITEI.MEISAI_ID.ToString()))
                {
                    colIdx_Kaitei_Meisai_ID= i;
                    spk.Columns[i].CellType = new NumberCellType();
                }
                if (listKaiteiAry[i, 0].Equals(LabelId.LBL_0581.ToString()))
                {
                    colIdx_Kaitei_kaitei_Kigou = i;
                }
                if (listKaiteiAry[i, 0].Equals(LabelId.LBL_0580.ToString()))
                {
                    colIdx_Kaitei_Raireki = i;
                }
                if (listKaiteiAry[i, 0].Equals(LabelId.LBL_0551.ToString()))
                {
                    colIdx_Kaitei_Shijisho= i;
                }
                if (listKaiteiAry[i, 0].Equals(LabelId.LBL_0552.ToString()))
                {
                    colIdx_Kaitei_Jisshi= i;
                }
                if (listKaiteiAry[i, 0].Equals(LabelId.LBL_0553.ToString()))
                {
                    colIdx_Kaitei_Date = i;
                }
                if (listKaiteiAry[i, 0].Equals(LabelId.LBL_0554.ToString()))
                {
                    colIdx_Kaitei_Name = i;
                }
                if (listKaiteiAry[i, 0].Equals(LabelId.LBL_0556.ToString()))
                {
                    colIdx_Kaitei_Status = i;
                }
            }
            // The grid is bound to a copy of the empty schema table, so it starts with zero rows
            // and dtbl2 itself is never attached.
            spk.DataSource = dtbl2.Copy();

            //部品明細
            Spr_Result.InitializeSpread();
            // Same reset and clear as the revision grid, applied to the component detail grid.
            SheetView spm = ((FpSpread)this.Spr_Result).ActiveSheet;
            spm.ClearRange(0, 0, spm.Rows.Count, spm.Columns.Count, false);
            spm.RowHeader.Visible = false;
            spm.ColumnCount = listConfAry.GetLength(0);
            spm.OperationMode = OperationMode.Normal;
            spm.AutoGenerateColumns = false;
            // This later assignment replaces the Normal mode set two lines above, so the detail
            // sheet ends up read-only.
            spm.OperationMode = OperationMode.ReadOnly;
            Spr_Result.PaintSelectionHeader = false;
            // Shares the renderer instance built for Spr_Kaitei, so both headers look the same.
            spm.ColumnHeader.DefaultStyle.Renderer = renderer;
            DataTable dtbl = new DataTable();

            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                //フォーマット初期設定
                if (listConfAry[i, 3].Equals("1"))
                {
                    spm.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(listConfAry[i, 0]);
                    spm.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    spm.SetColumnWidth(i, int.Parse(listConfAry[i, 2]));
                    spm.Columns[i].ImeMode = listConfAry[i, 4].Equals("1") ? ImeMode.On : ImeMode.Off;
                }
                else
                {
                    spm.Columns[i].Visible = false;
                }
                //bindding設定
                spm.BindDataColumn(i, listConfAry[i, 1]);
                dtbl.Columns.Add(new DataColumn(listConfAry[i, 1]));
                // セルタイプ　テキスト
                TextCellType tct = new TextCellType();
                // tct is assigned before the label checks. The row-number and work-content
                // branches below change this same instance after assignment, while the image and
                // remarks branches replace it with another cell type.
                spm.Columns[i].CellType = tct;
                if (listConfAry[i, 0].Equals(LabelId.LBL_0519.ToString()))
                {
                    // セルタイプ　イメージ
                    ImageCellType ict = new ImageCellType();
                    // The LBL_0519 column shows images; the same label is also recorded as
                    // colIdx_Zu further down.
                    spm.Columns[i].CellType = ict;

                }
                //index設定
                // 構成図番の列番　Index取得
                if (listConfAry[i, 0].Equals(LabelId.LBL_0560.ToString()))
                {
                    colIdx_KUMIZU = i;
                }
                // 行番の列番　Index取得
                if (listConfAry[i, 0].Equals(LabelId.LBL_0515.ToString()))
                {
                    // 行番セルは全角を入力できるようにセル編集のIME属性を
                    // 有効(ON)に設定する。
                    tct.CharacterSet = CharacterSet.DbChar;
                    // colIdx_KOBAN is recorded in the same branch that sets double-byte input on
                    // this column's text cell.
                    colIdx_KOBAN = i;
                }
                // 工法棚2~9列目の列番　Index取得
                if (listConfAry[i, 0].Equals(LabelId.C_A.ToString()))
                {
                    colIdx_A = i;
                }
                // 各列を再表示するケースを考慮して工法棚2列目以降日本語メッセージから列を特定すると手間なため、
                // プロパティの持ち方を検討するまでは棚番表示が無意味でもCONF_LINE_FORMATに登録しておく。
                if (listConfAry[i, 0].Equals(LabelId.LBL_0206.ToString()))
                {
                    colIdx_KAITEI_KIGO = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0561.ToString()))
                {
                    colIdx_KOJI_KBN = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.ZUBAN.ToString()))
                {
                    colIdx_Zuban = i;
                }
                // 図の列番　Index取得
                if (listConfAry[i, 0].Equals(LabelId.LBL_0519.ToString()))
                {
                    colIdx_Zu = i;
                }
                // 作業内容の列番　Index取得
                if (listConfAry[i, 0].Equals(LabelId.LBL_0434.ToString()))
                {
                    // The work-content column accepts all character kinds and converts typed
                    // letters to upper case.
                    tct.CharacterSet = CharacterSet.AllChar;
                    tct.CharacterCasing = CharacterCasing.Upper;
                    colIdx_SAGYO = i;
                }
                // 部品記号
                if (listConfAry[i, 0].Equals(LabelId.HINMEI.ToString()))
                {
                    colIdx_BUHIN = i;
                }
                // 材質の列番　Index取得
                if (listConfAry[i, 0].Equals(LabelId.ZAISHITSU.ToString()))
                {
                    colIdx_ZAISHITSU = i;
                }
                // 素材寸法の列番　Index取得
                if (listConfAry[i, 0].Equals(LabelId.LBL_0565.ToString()))
                {
                    colIdx_SOZAI_SUNPOU = i;
                }
                // 備考の列番Index取得
                if (listConfAry[i, 0].Equals(LabelId.LBL_0409.ToString()))
                {
                    // The remarks column drops the plain text cell in favour of a multi-line,
                    // word-wrapping rich text cell.
                    RichTextCellType richTextCellType = new RichTextCellType();
                    richTextCellType.Multiline = true;
                    richTextCellType.WordWrap = true;
                    spm.Columns[i].CellType = richTextCellType;
                    colIdx_BIKOU = i;
                }
                // 明細ステータスの列番  Index取得
                if (listConfAry[i, 0].Equals(Const.TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()))
                {
                    colIdx_MEISAI_STATUS = i;
                }
                // 明細IDの列番  Index取得
                if (listConfAry[i, 0].Equals(Const.TBW_E_BOM_MEISAI.MEISAI_ID.ToString()))
                {
                    colIdx_MEISAI_ID = i;
                }
                // レコードIDの列番　Index取得
                if (listConfAry[i, 0].Equals(DrawingManagementCommon.Const.TBW_RECORD.RECORD_ID.ToString()))
                {
                    colIdx_RECORD_ID = i;
                }
                // 改訂Noの列番　Index取得
                if (listConfAry[i, 0].Equals(DrawingManagementCommon.Const.TBW_RECORD.LATEST_KAITEI_NO.ToString()))
                {
                    colIdx_KAITEI_NO = i;
                }
                // 添付フラグの列番　Index取得
                if (listConfAry[i, 0].Equals(DrawingManagementCommon.Const.TBW_RECORD.FILE_FLG.ToString()))
                {
                    colIdx_FILE_FLG = i;
                }
                // セキュリティ属性
                if (listConfAry[i, 0].Equals(CON_COLUMN_SECURITY))
                {
                    colIdx_SECURITY = i;
                }
                // 文書分類属性
                if (listConfAry[i, 0].Equals(CON_COLUMN_DOC_TYPE))
                {
                    colIdx_DOCTYPE = i;
                }
                // 予測ECN属性(複写元棚番)
                if (listConfAry[i, 1].Equals(CON_COLUMN_COPY_ORIGIN))
                {
                    colIdx_COPY_ORIGIN = i;
                }
                // デルタ記号
                if (listConfAry[i, 0].Equals(LabelId.LBL_1046.ToString()))
                {
                    colIdx_DELTA_NO = i;
                }
                // 本体
                if (listConfAry[i, 0].Equals(LabelId.LBL_0983.ToString()))
                {
                    colIdx_HONTAI = i;
                }
                // 行為
                if (listConfAry[i, 0].Equals(LabelId.LBL_0985.ToString()))
                {
                    colIdx_HOSYU = i;
                }
                // 保修
                if (listConfAry[i, 0].Equals(LabelId.LBL_0984.ToString()))
                {
                    colIdx_KOJI = i;
                }
                // 標準
                if (listConfAry[i, 0].Equals(LabelId.LBL_1029.ToString()))
                {
                    colIdx_HYOJUN = i;
                }
                // 属性改訂No属性
                if (listConfAry[i, 1].Equals(CON_COLUMN_ZOKUSEI_KAITEI_NO))
                {
                    colIdx_ZOKUSEI_KAITEI_NO = i;
                }
                // 承認日
                if (listConfAry[i, 0].Equals(DrawingManagementCommon.Const.TBW_RECORD.SHONIN_DATE.ToString()))
                {
                    colIdx_SHONIN_DATE = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.C_B.ToString()))
                {
                    // colIdx_B through colIdx_Z are found the same way as colIdx_A; the block
                    // after the loop hides all of them.
                    colIdx_B = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.C_C.ToString()))
                {
                    colIdx_C = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.C_D.ToString()))
                {
                    colIdx_D = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0480.ToString()))
                {
                    colIdx_E = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0481.ToString()))
                {
                    colIdx_F = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0482.ToString()))
                {
                    colIdx_G = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0483.ToString()))
                {
                    colIdx_H = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0484.ToString()))
                {
                    colIdx_I = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0485.ToString()))
                {
                    colIdx_J = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0486.ToString()))
                {
                    colIdx_K = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0487.ToString()))
                {
                    colIdx_L = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0488.ToString()))
                {
                    colIdx_M = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0489.ToString()))
                {
                    colIdx_N = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0490.ToString()))
                {
                    colIdx_O = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0491.ToString()))
                {
                    colIdx_P = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0492.ToString()))
                {
                    colIdx_Q = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0493.ToString()))
                {
                    colIdx_R = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0494.ToString()))
                {
                    colIdx_S = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0495.ToString()))
                {
                    colIdx_T = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0496.ToString()))
                {
                    colIdx_U = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0497.ToString()))
                {
                    colIdx_V = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0498.ToString()))
                {
                    colIdx_W = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0499.ToString()))
                {
                    colIdx_X = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0500.ToString()))
                {
                    colIdx_Y = i;
                }
                if (listConfAry[i, 0].Equals(LabelId.LBL_0501.ToString()))
                {
                    colIdx_Z = i;
                }
            }
            //cell click イベント追加
            this.Spr_Result.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spr_Result_CellClick);
            // As with the revision grid, the sheet is bound to a copy of an empty schema, so it
            // starts with no rows.
            spm.DataSource = dtbl.Copy();

            #region member 列非表示。形ばかりtableに入れる必要があるらしい
            //2~9列目　Noneだとフィルター処理の関係で使えないので、一旦invisibleに設定する。
            spm.Columns[colIdx_A].Visible = false;
            spm.Columns[colIdx_B].Visible = false;
            spm.Columns[colIdx_C].Visible = false;
            spm.Columns[colIdx_D].Visible = false;
            spm.Columns[colIdx_E].Visible = false;
            spm.Columns[colIdx_F].Visible = false;
            spm.Columns[colIdx_G].Visible = false;
            spm.Columns[colIdx_H].Visible = false;
            spm.Columns[colIdx_I].Visible = false;
            spm.Columns[colIdx_J].Visible = false;
            spm.Columns[colIdx_K].Visible = false;
            spm.Columns[colIdx_L].Visible = false;
            spm.Columns[colIdx_M].Visible = false;
            spm.Columns[colIdx_N].Visible = false;
            spm.Columns[colIdx_O].Visible = false;
            spm.Columns[colIdx_P].Visible = false;
            spm.Columns[colIdx_Q].Visible = false;
            spm.Columns[colIdx_R].Visible = false;
            spm.Columns[colIdx_S].Visible = false;
            spm.Columns[colIdx_T].Visible = false;
            spm.Columns[colIdx_U].Visible = false;
            spm.Columns[colIdx_V].Visible = false;
            spm.Columns[colIdx_W].Visible = false;
            spm.Columns[colIdx_X].Visible = false;
            spm.Columns[colIdx_Y].Visible = false;
            spm.Columns[colIdx_Z].Visible = false;
            #endregion

        }

        // 右クリックコンテキストメニュー システム機器
        private void initContextMenu()
        {
            // 改訂一覧
            // コンテキストメニュー削除、追加
            this.contextKaitei = new System.Windows.Forms.ContextMenuStrip();
            // Each call creates a new strip and assigns it to the grid, replacing any earlier one.
            // The Kaitei menu has two items, add and delete, each tied to its own click handler.
            this.contextKaitei.Items.Add(DmsLanguage.GetText(LabelId.LBL_0045.ToString()), null, this.cms_AddKaitei_Click); // "追加"
            // The text is looked up through DmsLanguage at build time, so the menu uses the
            // language that is active when initContextMenu runs.
            this.contextKaitei.Items.Add(DmsLanguage.GetText(LabelId.LBL_0094.ToString()), null, this.cms_DelKaitei_Click); // "削除"
            // メニュー表示ポップアップイベント
            this.contextKaitei.Opening += this.cms_Kaitei_Open;
            // スプレッドにコンテキストメニューを設定
            this.Spr_Kaitei.ContextMenuStrip = this.contextKaitei;

            // 構成明細
            // コンテキストメニュー削除、追加
            this.contextMeisai = new System.Windows.Forms.ContextMenuStrip();
            // The detail menu has two items, refetch and revision-symbol edit, each tied to its
            // own click handler.
            this.contextMeisai.Items.Add(DmsLanguage.GetText(LabelId.LBL_0702.ToString()), null, this.cms_Result_ItemClicked); // "再取得"
            this.contextMeisai.Items.Add(DmsLanguage.GetText(LabelId.LBL_1023.ToString()), null, this.cms_Result_Opening_ItemClicked); // "改訂記号編集"
            // メニュー表示ポップアップイベント
            this.contextMeisai.Opening += this.cms_Result_Opening;
            // スプレッドにコンテキストメニューを設定
            this.Spr_Result.ContextMenuStrip = this.contextMeisai;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private void validateSaiban()
        {
            // 必須入力チェック
            resetErrorColor();
            // Error colours and status text are reset first, so marks from an earlier check do not
            // remain once the fields are fixed.
            resetStatusTxt();
            // Each check is given the translated label of the field together with the control to
            // test; product and document are required selections.
            this.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.LBL_0380), this.Cmb_Seihin, true);
            this.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.LBL_0437), this.Cmb_Bunsho, true);
            // Txt_Hinmei gets both the required check and the 80-character length check, while
            // Txt_Katashiki gets only the length check.
            this.ValidateRequired(DmsLanguage.GetText(LabelId.LBL_0436), this.Txt_Hinmei, true);
            this.ValidateLength(DmsLanguage.GetText(LabelId.LBL_0436), this.Txt_Hinmei, 80, true);
            this.ValidateLength(DmsLanguage.GetText(LabelId.LBL_0452), this.Txt_Katashiki, 80, true);
        }

        #endregion

    }
}
