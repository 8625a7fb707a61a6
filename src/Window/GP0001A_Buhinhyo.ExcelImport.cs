/*
 * Imports a parts list from an .xlsx workbook into the form and keeps copy-origin markers and
 * change-row numbering for the two spreads. The import reads the first sheet twice.
 * ExcelDataReader turns it into a DataTable, which supplies cell values and lets the code find
 * header rows by their text. NPOI opens the same file to read the blank cells and struck-through
 * fonts in column 1 from the detail start row on. Those two row lists then decide, depending on
 * migrationHeaderFlg, whether detail rows are dropped or kept with a status before the rows go
 * through setMeisaiData into Spr_Result. The copy-origin helpers share one marker column in
 * Spr_Result.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Const;
using ExcelDataReader;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Stec.FormControl.Spread;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static DrawingManagementParking.Window.GP0001A_Buhinhyo;
using Row = FarPoint.Win.Spread.Row;

namespace DrawingManagementParking.Window
{
    public partial class GP0001A_Buhinhyo : DmsBaseForm
    {
        #region コンポーネント呼び出し

        /// <summary>
        /// Shows a file dialog and imports the chosen workbook; cancelling the dialog ends the
        /// handler with no changes. With Multiselect on, FileName still holds only the first
        /// selected path, so one file is imported per click.
        /// </summary>
        private async void Btn_ImportExcel_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = true;
            ofd.Filter = "Excelファイル(*.xlsx) | *.xlsx";
            ofd.Title = "インポート対象ファイル選択";
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            importExcel(ofd.FileName);
        }

        /// <summary>
        /// Fills the header text boxes, the change spread and the detail spread from the workbook
        /// at filePath, then shows a completion message. The finally block restores the cursor on
        /// every exit, including the early return after a failed format check and any exception.
        /// </summary>
        private void importExcel(string filePath)
        {
            try
            {
                DataSet ds = null;

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // FileShare.ReadWrite lets the file open even while another process holds it open
                // for writing.
                using (var stream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (var reader = ExcelReaderFactory.CreateReader(stream))
                    {
                        // AsDataSet without configuration returns each sheet as a table with no
                        // header row. Empty cells come back as DBNull, whose ToString gives an
                        // empty string, so the ToString calls below yield "" rather than failing.
                        ds = reader.AsDataSet();
                    }
                }

                DataTable table = ds.Tables[0];

                int indexLine = 0;

                // Every row of a DataTable has the same column count. Passing the length check on
                // this row therefore guarantees at least 26 items in every row, which the column
                // 18 and 19 lookups below rely on.
                int checkColIdx = 25;
                // This label is used for the error when the row or column is missing; it is
                // replaced once the cell exists but may still fail the prefix test.
                LabelId labelId = LabelId.M00118;

                bool checkExcelFlg = true;

                // 取込対象Excelチェック(2024/02/06追加)
                if (table.Rows.Count <= indexLine)
                {
                    // 6行目がnullのため、入力サンプル判定OK以前のサンプル
                    checkExcelFlg = false;
                }
                else if (table.Rows[indexLine].ItemArray.Length <= checkColIdx)
                {
                    // 6行目の数がZ列を含まない、入力サンプル判定OK以前のサンプル
                    checkExcelFlg = false;
                }
                else
                {
                    // Excel 6行目のValueがD6またはZ6が空白、入力サンプル判定OK以前のサンプル
                    string checkExcelValue = (table.Rows[indexLine].ItemArray[checkColIdx] ?? string.Empty).ToString();

                    // The format passes only when the cell text starts with upper-case M or F;
                    // StartsWith is case-sensitive, so "m123" or an empty cell fails.
                    checkExcelFlg = checkExcelValue.StartsWith("M") || checkExcelValue.StartsWith("F");
                    labelId = LabelId.M00433;
                }

                if (!checkExcelFlg)
                {
                    // ExcelのフォーマットがD6またはZ6が空白の場合ERROR、キャンセルする
                    DMSMessageBox.ShowMessage("ES0012", DmsLanguage.GetText(labelId));
                    // Returning here leaves every control unchanged; the cursor is still reset by
                    // finally.
                    return;
                }

                int index = -1;
                int kijiIndex = -1;
                int kabanIndex = -1;
                int kigouIndex = -1;

                // Scans every row once, and a later match overwrites an earlier one, so the last
                // row carrying a marker wins. Markers not found leave their index at -1, which the
                // > 0 guards for index, kijiIndex and kabanIndex skip.
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    //作業・外面項目のインデックス番号を特定する
                    if (table.Rows[i].ItemArray[1].ToString().Equals(CON_EXCEL_SAGYONAIYO))
                    {
                        index = i;
                    }

                    //希望事項項目のインデックス番号を特定する
                    if (table.Rows[i].ItemArray[18].ToString().Equals(CON_EXCEL_KIJI))
                    {
                        kijiIndex = i;
                    }

                    //工番項目のインデックス番号を特定する
                    if (table.Rows[i].ItemArray[1].ToString().Equals(CON_EXCEL_KOUBAN))
                    {
                        // Detail rows start two rows below the header; for example, a header found
                        // at row 10 makes kabanIndex 12. Because of this offset, kabanIndex is
                        // never 0 or 1 once found.
                        kabanIndex = i + 2;
                    }

                    //記号項目のインデックス番号を特定する
                    if (table.Rows[i].ItemArray[1].ToString().Equals(CON_EXCEL_KIGOU))
                    {
                        // The change-history block uses the same two-row offset below its header.
                        kigouIndex = i + 2;
                    }
                }

                //取消線の行数を格納する配列
                List<int> arrLineDelete = new List<int>();
                //背景が黄色の行数を格納する配列
                List<int> arrBkgroundYellow = new List<int>();

                // The file is opened again because the DataTable carries no formatting; NPOI
                // supplies the text and font of each column-1 cell.
                using (var stream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    NPOI.SS.UserModel.IWorkbook workbook = NPOI.SS.UserModel.WorkbookFactory.Create(stream);
                    var sheet = workbook.GetSheetAt(0);

                    // The loop runs to LastRowNum, the last physical row included. If kabanIndex
                    // is still -1, GetRow(-1) is called for the first iteration.
                    for (int i = kabanIndex; i <= sheet.LastRowNum; i++)
                    {
                        // GetRow returns null for rows with no physical content, and the
                        // null-conditional skips them. Such rows land in neither list and are
                        // imported as ordinary rows later.
                        var hinmeiCell = sheet.GetRow(i)?.GetCell(1);
                        if (hinmeiCell == null)
                        {
                            continue;
                        }

                        var font = hinmeiCell.CellStyle.GetFont(workbook);

                        // The checks are exclusive. A blank cell goes to arrBkgroundYellow
                        // whatever its font, and only non-blank cells are tested for strikeout, so
                        // no row is in both lists. The stored numbers are sheet row numbers, which
                        // the detail loop matches against DataTable row numbers.
                        if (string.IsNullOrWhiteSpace(hinmeiCell.ToString()))
                        {
                            arrBkgroundYellow.Add(i);
                        }
                        else if (font.IsStrikeout)
                        {
                            arrLineDelete.Add(i);
                        }
                    }
                }

                // 状態：移行の場合、登録回数ごとに対象行を連続表示する
                if (this.migrationHeaderFlg.Equals("1"))
                {
                    // 変更点スプレッドのシート
                    SheetView spKaiteiSheet = Spr_Kaitei.ActiveSheet;

                    // Row 2 holds the drafting name and date. Columns 12 and 17 are read first;
                    // columns 16 and 19 are used only when the first choice is blank or
                    // whitespace.
                    string shourainen = ds.Tables[0].Rows[2].ItemArray[12].ToString();
                    string mitorisai = ds.Tables[0].Rows[2].ItemArray[17].ToString();

                    if (string.IsNullOrWhiteSpace(shourainen))
                    {
                        shourainen = ds.Tables[0].Rows[2].ItemArray[16].ToString();
                    }
                    if (string.IsNullOrWhiteSpace(mitorisai))
                    {
                        mitorisai = ds.Tables[0].Rows[2].ItemArray[19].ToString();
                    }

                    // 来歴
                    Txt_DraftingName.Text = shourainen;

                    // 年月日
                    Txt_DraftingDate.Text = reEditDate(mitorisai, (!this.displayKaiteiNo.Equals("0")));

                    // Change-history rows run from kigouIndex up to, but not including, the work
                    // header row. A row is added when any of columns 1, 8, 19, 23, 26, 29 or 31 is
                    // non-blank, so only a row blank in all seven is skipped.
                    for (int rowIndex = kigouIndex; rowIndex < index; rowIndex++)
                    {
                        if (!(string.IsNullOrWhiteSpace(ds.Tables[0].Rows[rowIndex].ItemArray[1].ToString()) && string.IsNullOrWhiteSpace(ds.Tables[0].Rows[rowIndex].ItemArray[8].ToString()) // 来歴
                          && string.IsNullOrWhiteSpace(ds.Tables[0].Rows[rowIndex].ItemArray[19].ToString()) && string.IsNullOrWhiteSpace(ds.Tables[0].Rows[rowIndex].ItemArray[23].ToString()) //指示書・実施
                          && string.IsNullOrWhiteSpace(ds.Tables[0].Rows[rowIndex].ItemArray[26].ToString()) && string.IsNullOrWhiteSpace(ds.Tables[0].Rows[rowIndex].ItemArray[29].ToString())) // 年月日・担当者
                          || !string.IsNullOrWhiteSpace(ds.Tables[0].Rows[rowIndex].ItemArray[31].ToString()))
                        {
                            Spr_Kaitei.AddRows(1);
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_No].Value = this.displayKaiteiNo; // 回番
                            // The Meisai ID is the new row's 1-based position, read after AddRows;
                            // appending to a spread that already has 3 rows gives ID 4.
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_Meisai_ID].Value = spKaiteiSheet.RowCount; // 明細ID
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_kaitei_Kigou].Value = ds.Tables[0].Rows[rowIndex].ItemArray[1].ToString(); // 改訂記号
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_Raireki].Value = ds.Tables[0].Rows[rowIndex].ItemArray[8].ToString(); // 来歴
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_Shijisho].Value = ds.Tables[0].Rows[rowIndex].ItemArray[19].ToString(); // 指示書
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_Jisshi].Value = ds.Tables[0].Rows[rowIndex].ItemArray[23].ToString(); // 実施
                            // reEditDate gets false for history dates, while the header date
                            // passes true whenever displayKaiteiNo is not "0".
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_Date].Value = reEditDate(ds.Tables[0].Rows[rowIndex].ItemArray[26].ToString(), false); // 年月日
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_Name].Value = ds.Tables[0].Rows[rowIndex].ItemArray[29].ToString(); // 担当者
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_Status].Value = ds.Tables[0].Rows[rowIndex].ItemArray[31].ToString(); // 状態
                        }
                    }
                }

                // 作業・外形
                if (index > 0)
                {
                    // The four work fields come from column 3 of the header row and the three rows
                    // after it. The index > 0 guard also excludes a header found in row 0.
                    Txt_WorkA.Text = ds.Tables[0].Rows[index].ItemArray[3].ToString();
                    Txt_WorkB.Text = ds.Tables[0].Rows[index + 1].ItemArray[3].ToString();
                    Txt_WorkC.Text = ds.Tables[0].Rows[index + 2].ItemArray[3].ToString();
                    Txt_WorkD.Text = ds.Tables[0].Rows[index + 3].ItemArray[3].ToString();
                }

                // 希望事項
                if (kijiIndex > 0)
                {
                    // The request marker is matched in column 18, but the text is taken from
                    // column 19 of the marker row and the next three rows, joined with CRLF into
                    // one multi-line value.
                    Txt_Kiji.Text = ds.Tables[0].Rows[kijiIndex].ItemArray[19].ToString() + "\r\n"
                        + ds.Tables[0].Rows[kijiIndex + 1].ItemArray[19].ToString() + "\r\n"
                        + ds.Tables[0].Rows[kijiIndex + 2].ItemArray[19].ToString() + "\r\n"
                        + ds.Tables[0].Rows[kijiIndex + 3].ItemArray[19].ToString();
                }

                // 明細
                if (kabanIndex > 0)
                {
                    // rowData is indexed by TBW_E_BOM_MEISAI member names, so the table from
                    // initMeisaiImportColumns must contain a column for each name used below.
                    DataTable meisaiTable = initMeisaiImportColumns();

                    // 明細スプレッドの更新中断通知
                    Spr_Result.SuspendLayout();

                    // In the non-migration path, koban numbers kept rows from 1, so skipped rows
                    // leave no gaps. For example, importing rows 12 to 16 with row 14 struck
                    // through yields numbers 1 to 4.
                    int koban = 1;

                    // 作業・外形 以下、取込を行う
                    for (int i = kabanIndex; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // 状態：正式化でなければ、取り消し線・背景色が黄色の行を取り込まない
                        if (this.migrationHeaderFlg.Equals("0")
                            && arrLineDelete.Contains(i))
                        {
                            // With migrationHeaderFlg "0", struck-through rows and rows with a
                            // blank column 1 are dropped entirely.
                            continue;
                        }

                        if (this.migrationHeaderFlg.Equals("0")
                            && arrBkgroundYellow.Contains(i))
                        {
                            continue;
                        }

                        DataRow rowData = meisaiTable.NewRow();

                        // The status defaults to "0"; only the migration branch below can change
                        // it.
                        rowData[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "0";

                        if (this.migrationHeaderFlg.Equals("0"))
                        {
                            rowData[TBW_E_BOM_MEISAI.KOBAN.ToString()] = koban++;
                            rowData[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = string.Empty;
                        }
                        else
                        {
                            // For any flag other than "0", the workbook's own number in column 1
                            // and revision symbol in column 7 are kept. Struck-through rows become
                            // status "2" and blank rows status "1" instead of being dropped. Since
                            // no row is in both lists, the second check never overwrites the
                            // first.
                            rowData[TBW_E_BOM_MEISAI.KOBAN.ToString()] = ds.Tables[0].Rows[i].ItemArray[1].ToString(); //工番
                            rowData[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = ds.Tables[0].Rows[i].ItemArray[7].ToString(); //改訂記号

                            if (arrLineDelete.Contains(i))
                            {
                                rowData[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "2"; // 状態：削除
                            }
                            if (arrBkgroundYellow.Contains(i))
                            {
                                rowData[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "1"; // 状態：保留
                            }
                        }

                        // Quantity columns 3 to 6 map in reverse order onto SURYO_D, C, B and A,
                        // and each value passes through editSuryo before it is stored.
                        rowData[TBW_E_BOM_MEISAI.SURYO_D.ToString()] = editSuryo(ds.Tables[0].Rows[i].ItemArray[3].ToString());
                        rowData[TBW_E_BOM_MEISAI.SURYO_C.ToString()] = editSuryo(ds.Tables[0].Rows[i].ItemArray[4].ToString());
                        rowData[TBW_E_BOM_MEISAI.SURYO_B.ToString()] = editSuryo(ds.Tables[0].Rows[i].ItemArray[5].ToString());
                        rowData[TBW_E_BOM_MEISAI.SURYO_A.ToString()] = editSuryo(ds.Tables[0].Rows[i].ItemArray[6].ToString());
                        rowData[TBW_E_BOM_MEISAI.KOJI_KBN.ToString()] = ds.Tables[0].Rows[i].ItemArray[8].ToString();
                        rowData[TBW_E_BOM_MEISAI.ZUBAN.ToString()] = ds.Tables[0].Rows[i].ItemArray[9].ToString();
                        rowData[TBW_E_BOM_MEISAI.SAGYOU.ToString()] = ds.Tables[0].Rows[i].ItemArray[14].ToString();
                        rowData[TBW_E_BOM_MEISAI.HINMEI.ToString()] = ds.Tables[0].Rows[i].ItemArray[16].ToString();
                        rowData[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()] = ds.Tables[0].Rows[i].ItemArray[22].ToString();
                        rowData[TBW_E_BOM_MEISAI.SUNPOU.ToString()] = ds.Tables[0].Rows[i].ItemArray[25].ToString();
                        rowData[TBW_E_BOM_MEISAI.BIKOU.ToString()] = ds.Tables[0].Rows[i].ItemArray[31].ToString();

                        meisaiTable.Rows.Add(rowData);

                    }

                    // The whole table is handed over in one call while Spr_Result layout is
                    // suspended. Grouping is then rebuilt over the new rows before layout resumes.
                    setMeisaiData(meisaiTable, SET_MEISAI_TYPE.EXCEL);

                    //2024-09-20
                    //グループから抜けているので再設定。
                    this.groupOffSpread();
                    this.groupOnSpread();

                    Spr_Result.ResumeLayout();
                }

                //2024-09-20
                //Excel取込後にも最終行へ処理に変更
                enableDelLastRow();

                //指示書キャッシュを削除する
                deletePreviewFile();

                // The completion message is shown even when no header marker was found and nothing
                // was imported.
                DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.M00549));
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion

        #region 明細スプレッド

        /// <summary>
        /// Cancels only type-conversion failures raised while editing Spr_Result; every other
        /// EditError is left to the spread's own handling.
        /// </summary>
        private void Spr_Result_Error(object sender, FarPoint.Win.Spread.ErrorEventArgs e)
        {
            if (e.EditError == EditError.TypeFail)
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region 変更点スプレッド

        #endregion

        #region 明細スプレッド・メニュー

        /// <summary>
        /// 指定行の明細IDをコピー対象行の明細IDに設定する
        /// </summary>
        /// <param name="rowIdx">行Index</param>
        private void setCopyOriginByRowIdx(int rowIdx)
        {
            var sheet = Spr_Result.ActiveSheet;
            // int.Parse throws FormatException when the MEISAI_ID cell text is empty or not an
            // integer, and copyOriginalMeisaiId then stays unchanged.
            copyOriginalMeisaiId = int.Parse(sheet.Cells[rowIdx, this.colIdx_MEISAI_ID].Text);
        }

        /// <summary>
        /// コピー対象行に印をつける
        /// </summary>
        /// <param name="rowIdx">行Index</param>
        private void setCopyOriginFlag(int rowIdx)
        {
            var sheet = Spr_Result.ActiveSheet;

            //1度全行クリアしてからフラグを立て直す
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                // Writing every row, not just rowIdx, leaves the "1" marker on at most one row. An
                // out-of-range rowIdx such as -1 clears all markers.
                sheet.Cells[i, this.colIdx_COPY_ORIGIN].Text = (i == rowIdx ? "1" : string.Empty);

            }
        }

        /// <summary>
        /// コピー元行のIndexを返す
        /// </summary>
        /// <returns>明細シートIndex</returns>
        private int getCopyOriginRowIdx()
        {
            var sheet = Spr_Result.ActiveSheet;

            // Returns the first row whose marker text is "1", or -1 when there is none; if several
            // rows carried "1", the lowest index would win.
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                // コピー元の印が付いている行を探す
                if ("1".Equals(sheet.Cells[i, this.colIdx_COPY_ORIGIN].Text))
                {
                    return i;
                }
            }

            return -1;
        }

        //2024/10/04 非同期による改修対応

        #endregion

        #region 仕様書タグ

        // 異動時起動機能

        #endregion

        #region 変更点スプレッド・メニュー

        /// <summary>
        /// リオーダ変更点明細ID
        /// </summary>
        private void reorderKaiteiMeisaiId()
        {
            // Renumbers the change rows in display order from 1. For example, after the second of
            // four rows is removed, the remaining IDs become 1, 2, 3 instead of 1, 3, 4, the same
            // numbering the import assigns by row position.
            int meisaiId = 1;

            var sheet = Spr_Kaitei.ActiveSheet;
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                sheet.Cells[i, this.colIdx_Kaitei_Meisai_ID].Value = meisaiId;
                meisaiId++;
            }
        }

        #endregion

        #region ファイル

        // CSV出力

        #endregion
    }
}
