/// 
/// 共通機能 部品表情報画面定義ファイル
///
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using NPOI.SS.UserModel;
using ExcelDataReader;
using Newtonsoft.Json.Linq;

using DrawingManagementCommon.Lang;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Window;
using DrawingManagementParking.Const;
using DrawingManagementCommon.IO;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Stec.FormControl.Spread;
using DrawingManagementCommon;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 共通機能 部品表情報クラス
    /// </summary>
    public partial class GP0001_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// Excelインポートを行います。
        /// このメソッドは外部から直接呼ばないでください。
        /// コントロールを操作するためUIスレッド上から呼び出してください。
        /// </summary>
        /// <param name="filePath">Excelのファイルパス</param>
        private void importExcel(string filePath)
        {
            // The try/finally puts the default cursor back on every way out of this method: normal
            // completion, the early return on a bad header cell, or an exception from file access
            // or an out-of-range row or column read. Exceptions are not caught here, so they reach
            // the caller.
            try
            {
                // The DataSet is filled only inside the using blocks below. Reader and stream are
                // both closed before any row is read from it.
                DataSet dataSet = null;
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // FileShare.ReadWrite lets this open succeed even while another process already
                // has the workbook open for writing. FileAccess.Read means this code never changes
                // the file.
                using (var stream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // CreateReader picks the reader from the file content. AsDataSet turns each
                    // sheet into a DataTable whose rows and ItemArray positions are zero-based
                    // sheet rows and columns, so ItemArray[1] is column B.
                    using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                    {
                        dataSet = reader.AsDataSet();
                    }
                }

                // Only the first sheet is imported. Any further sheets in the workbook are
                // ignored.
                DataTable dtBuhinhyo = dataSet.Tables[0];

                // The header cell at row 0, column 25 is the format gate. Its text must begin with
                // "M" or "F", case-sensitive. For example, "M-123" passes and "m-123" or an empty
                // cell fails. On failure the message is shown and nothing on the form is changed.
                if (!dtBuhinhyo.Rows[0].ItemArray[25].ToString().StartsWith("M") &&
                    !dtBuhinhyo.Rows[0].ItemArray[25].ToString().StartsWith("F"))
                {
                    // The error message names the missing item by its localized label. The return
                    // is still inside the try, so the finally block resets the cursor.
                    DMSMessageBox.ShowMessage("ES0012", DmsLanguage.GetText(LabelId.BUI_KOWAKE_NO));
                    // Returning here leaves the text boxes and both grids exactly as they were
                    // before the import.
                    return;
                }

                // 索引
                int idxWork = -1;
                // -1 means "marker not found". Each later section checks its index before reading
                // the rows it needs.
                int idxKiji = -1;
                // The header index stores the row two below the marker row, not the marker row
                // itself. A marker at row 10 makes detail reading start at row 12.
                int idxMeisaiHeader = -1;
                // This index is also stored two rows below its marker. It bounds the start of the
                // revision-history rows read in the "1" format.
                int idxMeisai = -1;

                // The scan visits every row and does not stop at a match. When a marker text
                // appears more than once, the last occurrence wins for each of the four indexes.
                for (int iCnt = 0; iCnt < dtBuhinhyo.Rows.Count; iCnt++)
                {
                    // The work-content marker is matched in column 1. Its row becomes the first of
                    // four consecutive work rows read later.
                    if (dtBuhinhyo.Rows[iCnt].ItemArray[1].ToString().Equals(CON_EXCEL_SAGYONAIYO))
                    {
                        idxWork = iCnt;
                    }

                    // The note marker is looked up in column 18, but the note text itself is read
                    // from column 19 of that row and the three rows after it.
                    if (dtBuhinhyo.Rows[iCnt].ItemArray[18].ToString().Equals(CON_EXCEL_KIJI))
                    {
                        idxKiji = iCnt;
                    }

                    // An exact string match on the column-1 text. Surrounding spaces or a
                    // different spelling in the cell mean the detail section is not found.
                    if (dtBuhinhyo.Rows[iCnt].ItemArray[1].ToString().Equals(CON_EXCEL_KOUBAN))
                    {
                        // With the marker at row iCnt, the detail rows start at iCnt + 2. This
                        // index is shared by the strikethrough scan and the detail import, so both
                        // walk the same rows.
                        idxMeisaiHeader = iCnt + 2;
                    }

                    // Like the header index, this index points two rows past its marker and marks
                    // where the revision rows begin.
                    if (dtBuhinhyo.Rows[iCnt].ItemArray[1].ToString().Equals(CON_EXCEL_KIGOU))
                    {
                        idxMeisai = iCnt + 2;
                    }
                }

                // Excel中の取り消し線をチェック
                List<int> deletedLine = new List<int>();
                // Both lists hold zero-based sheet row indexes from NPOI. They are later compared
                // with DataTable row indexes, so the code treats the two numberings as the same
                // rows.
                List<int> cancelLine = new List<int>();
                // The file is opened a second time with NPOI so the cell font can be read. The
                // values themselves still come from the DataTable built above.
                using (var ioStream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // WorkbookFactory.Create accepts both the older binary and the newer XML
                    // workbook formats. Only the first sheet is examined, matching the sheet used
                    // for values.
                    IWorkbook wb = WorkbookFactory.Create(ioStream);
                    ISheet sheet = wb.GetSheetAt(0);
                    // LastRowNum is the zero-based index of the last row, so the loop bound is
                    // inclusive. Rows above the detail header are never classified.
                    for (int idx = idxMeisaiHeader; idx <= sheet.LastRowNum; idx++)
                    {
                        // GetRow returns null for a row that was never written. Such a row is
                        // skipped at the null-cell check below.
                        IRow sheetRow = sheet.GetRow(idx);
                        // Only column 1 is inspected. A row's strikethrough or blank state is
                        // decided by that one cell, whatever the other columns hold.
                        ICell cell = sheetRow == null ? null : sheetRow.GetCell(1);
                        if (cell == null)
                        {
                            continue;
                        }
                        // The font comes from the cell's whole style, so strikethrough applied to
                        // only part of the cell's text is not seen here.
                        IFont font = cell.CellStyle.GetFont(wb);
                        // The blank test runs first. A blank cell with a struck-through style
                        // therefore goes into the cancel list and never into the deleted list, so
                        // no row is in both lists.
                        if (string.IsNullOrWhiteSpace(cell.ToString()))
                        {
                            // A row whose column-1 cell exists but holds only whitespace is
                            // recorded as a cancel row.
                            cancelLine.Add(idx);
                        }
                        else if (font.IsStrikeout)
                        {
                            // A non-blank, struck-through column-1 cell marks the row as deleted.
                            // A row with no cell at all, or a cell that is neither blank nor
                            // struck through, lands in neither list.
                            deletedLine.Add(idx);
                        }
                    }
                }

                // 改訂管理部標準フォーマット
                if (migrationHeaderFlg.Equals("1"))
                {
                    // 改訂管理
                    SheetView kaiteiSheetView = Spr_Kaitei.ActiveSheet;

                    // The drafter name and date come from fixed cells in row 2, columns 12 and 17.
                    // This part runs only for the "1" format.
                    string draftingName = dtBuhinhyo.Rows[2].ItemArray[12].ToString();
                    string draftingDate = dtBuhinhyo.Rows[2].ItemArray[17].ToString();

                    // 項目コードで取得できない場合は項目名称で取得する
                    if (string.IsNullOrWhiteSpace(draftingName))
                    {
                        // If column 12 is blank, column 16 of the same row is used for the name
                        // instead.
                        draftingName = dtBuhinhyo.Rows[2].ItemArray[16].ToString();
                    }
                    if (string.IsNullOrWhiteSpace(draftingDate))
                    {
                        // If column 17 is blank, the date falls back to column 19 of row 2.
                        draftingDate = dtBuhinhyo.Rows[2].ItemArray[19].ToString();
                    }

                    Txt_DraftingName.Text = draftingName;
                    // The second argument to reEditDate is true whenever displayKaiteiNo is
                    // anything other than "0". Revision rows further down always pass false.
                    Txt_DraftingDate.Text = reEditDate(draftingDate, !displayKaiteiNo.Equals("0"));

                    // Revision rows are read from idxMeisai up to but not including idxWork. If
                    // the work marker lies before the revision rows, or was not found (-1), the
                    // loop body never runs.
                    for (int iCnt = idxMeisai; iCnt < idxWork; iCnt++)
                    {
                        // A row is imported only if at least one of the seven columns 1, 8, 19,
                        // 23, 26, 29 or 31 has non-whitespace text. Fully blank spacer rows inside
                        // the block are skipped.
                        if (!string.IsNullOrWhiteSpace(dtBuhinhyo.Rows[iCnt].ItemArray[1].ToString()) ||
                            !string.IsNullOrWhiteSpace(dtBuhinhyo.Rows[iCnt].ItemArray[8].ToString()) ||
                            !string.IsNullOrWhiteSpace(dtBuhinhyo.Rows[iCnt].ItemArray[19].ToString()) ||
                            !string.IsNullOrWhiteSpace(dtBuhinhyo.Rows[iCnt].ItemArray[23].ToString()) ||
                            !string.IsNullOrWhiteSpace(dtBuhinhyo.Rows[iCnt].ItemArray[26].ToString()) ||
                            !string.IsNullOrWhiteSpace(dtBuhinhyo.Rows[iCnt].ItemArray[29].ToString()) ||
                            !string.IsNullOrWhiteSpace(dtBuhinhyo.Rows[iCnt].ItemArray[31].ToString()))
                        {
                            // Each cell write after this goes to RowCount - 1, so the code treats
                            // the newly added row as the last row of the revision sheet.
                            Spr_Kaitei.AddRows(1);
                            // Every imported revision row gets the current displayed revision
                            // number, not a value from the workbook.
                            kaiteiSheetView.Cells[kaiteiSheetView.RowCount - 1, colIdx_Kaitei_No].Value = displayKaiteiNo;
                            // The row ID equals the row count after the add. For an empty sheet,
                            // three imported rows get IDs 1, 2 and 3. Rows already present keep
                            // their IDs, and numbering continues after them.
                            kaiteiSheetView.Cells[kaiteiSheetView.RowCount - 1, colIdx_Kaitei_Meisai_ID].Value = kaiteiSheetView.RowCount;
                            // The remaining cells copy columns 1, 8, 19, 23, 26, 29 and 31 in the
                            // same order as the filter above.
                            kaiteiSheetView.Cells[kaiteiSheetView.RowCount - 1, colIdx_Kaitei_kaitei_Kigou].Value = dtBuhinhyo.Rows[iCnt].ItemArray[1].ToString();
                            kaiteiSheetView.Cells[kaiteiSheetView.RowCount - 1, colIdx_Kaitei_Raireki].Value = dtBuhinhyo.Rows[iCnt].ItemArray[8].ToString();
                            kaiteiSheetView.Cells[kaiteiSheetView.RowCount - 1, colIdx_Kaitei_Shijisho].Value = dtBuhinhyo.Rows[iCnt].ItemArray[19].ToString();
                            kaiteiSheetView.Cells[kaiteiSheetView.RowCount - 1, colIdx_Kaitei_Jisshi].Value = dtBuhinhyo.Rows[iCnt].ItemArray[23].ToString();
                            // Only the date column goes through reEditDate. The other revision
                            // cells are copied as raw text.
                            kaiteiSheetView.Cells[kaiteiSheetView.RowCount - 1, colIdx_Kaitei_Date].Value = reEditDate(dtBuhinhyo.Rows[iCnt].ItemArray[26].ToString(), false);
                            // The name column takes column 29 as plain text.
                            kaiteiSheetView.Cells[kaiteiSheetView.RowCount - 1, colIdx_Kaitei_Name].Value = dtBuhinhyo.Rows[iCnt].ItemArray[29].ToString();
                            // The status cell takes the text of column 31 unchanged.
                            kaiteiSheetView.Cells[kaiteiSheetView.RowCount - 1, colIdx_Kaitei_Status].Value = dtBuhinhyo.Rows[iCnt].ItemArray[31].ToString();
                        }
                    }
                }

                // The test is "> 0", so a marker found at row 0 is treated as not found. Rows
                // idxWork through idxWork + 3 must all exist in the table.
                if (idxWork > 0)
                {
                    // Column 3 of four consecutive rows fills fields A to D, from the marker row
                    // downward.
                    Txt_WorkA.Text = dtBuhinhyo.Rows[idxWork].ItemArray[3].ToString();
                    Txt_WorkB.Text = dtBuhinhyo.Rows[idxWork + 1].ItemArray[3].ToString();
                    Txt_WorkC.Text = dtBuhinhyo.Rows[idxWork + 2].ItemArray[3].ToString();
                    Txt_WorkD.Text = dtBuhinhyo.Rows[idxWork + 3].ItemArray[3].ToString();
                }

                // The same "> 0" rule applies. Four rows starting at the marker row must exist.
                if (idxKiji > 0)
                {
                    // The four column-19 texts are joined with CRLF into one multi-line note.
                    // Blank cells still produce their line break, so four blanks give three CRLFs.
                    Txt_Kiji.Text = dtBuhinhyo.Rows[idxKiji].ItemArray[19].ToString() + "\r\n" +
                                    dtBuhinhyo.Rows[idxKiji + 1].ItemArray[19].ToString() + "\r\n" +
                                    dtBuhinhyo.Rows[idxKiji + 2].ItemArray[19].ToString() + "\r\n" +
                                    dtBuhinhyo.Rows[idxKiji + 3].ItemArray[19].ToString();
                }

                // Because the index is the marker row plus 2, it is at least 2 when found and -1
                // when not. This test therefore only rules out the missing-marker case.
                if (idxMeisaiHeader > 0)
                {
                    // The detail rows are first built in a separate table shaped for import. The
                    // grid is only filled by setMeisaiData after every row is built.
                    DataTable dtMeisai = initMeisaiImportColumns();

                    // Layout is suspended while the grid is refilled and regrouped. It is resumed
                    // after grouping, further down in this block.
                    Spr_Result.SuspendLayout();

                    // This counter numbers only the rows that are actually imported. It is used in
                    // the "0" format only.
                    int cnt = 1;
                    // Every row from the detail header to the end of the table is a candidate,
                    // including rows that pass neither the strikethrough nor the blank test.
                    for (int iCnt = idxMeisaiHeader; iCnt < dtBuhinhyo.Rows.Count; iCnt++)
                    {
                        // 取り消し線が設定されている行またセルに入力されていないがレ線が設定されている行はインポートしない
                        if (migrationHeaderFlg.Equals("0"))
                        {
                            // In the "0" format, struck-through rows are dropped and do not use up
                            // a number. If rows 12 to 14 are read and row 13 is struck through,
                            // the imported rows are numbered 1 and 2.
                            if (deletedLine.Contains(iCnt))
                            {
                                continue;
                            }
                            // Rows with a blank column-1 cell are dropped the same way in the "0"
                            // format.
                            if (cancelLine.Contains(iCnt))
                            {
                                continue;
                            }
                        }

                        // NewRow only creates a row with this table's schema. It becomes part of
                        // the table at the Rows.Add call below.
                        var row = dtMeisai.NewRow();

                        // 手配ステータス
                        row[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "0";

                        // 部品表標準フォーマットからのインポートの場合はExcelそのまま
                        if (migrationHeaderFlg.Equals("0"))
                        {
                            // The post-increment stores the current count and then advances it, so
                            // the first imported row gets 1. In this format, column 1 of the
                            // workbook is never used for the item number.
                            row[TBW_E_BOM_MEISAI.KOBAN.ToString()] = cnt++;
                            // 訂号はブランクにする
                            row[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = string.Empty;
                        }
                        else
                        {
                            // In the "1" format the item number and revision symbol are taken from
                            // columns 1 and 7 as written. Excluded rows are kept and marked
                            // through the status instead.
                            row[TBW_E_BOM_MEISAI.KOBAN.ToString()] = dtBuhinhyo.Rows[iCnt].ItemArray[1].ToString();
                            // Column 7 supplies the revision symbol, copied as text.
                            row[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = dtBuhinhyo.Rows[iCnt].ItemArray[7].ToString();
                            // A struck-through row stays in the table with status "2", replacing
                            // the default "0" set above.
                            if (deletedLine.Contains(iCnt))
                            {
                                // Status "2" is used only for rows in the deleted list.
                                row[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "2";
                            }
                            // A blank-cell row gets status "1". Since a row is never in both
                            // lists, at most one of these two overrides applies.
                            if (cancelLine.Contains(iCnt))
                            {
                                // Status "1" is used only for rows in the cancel list.
                                row[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "1";
                            }
                        }

                        // Quantity columns 3 to 6 map in reverse order, D, C, B, A. Each value
                        // passes through editSuryo before it is stored.
                        row[TBW_E_BOM_MEISAI.SURYO_D.ToString()] = editSuryo(dtBuhinhyo.Rows[iCnt].ItemArray[3].ToString());
                        // Column 4 holds quantity C.
                        row[TBW_E_BOM_MEISAI.SURYO_C.ToString()] = editSuryo(dtBuhinhyo.Rows[iCnt].ItemArray[4].ToString());
                        // Column 5 holds quantity B.
                        row[TBW_E_BOM_MEISAI.SURYO_B.ToString()] = editSuryo(dtBuhinhyo.Rows[iCnt].ItemArray[5].ToString());
                        // Column 6 holds quantity A.
                        row[TBW_E_BOM_MEISAI.SURYO_A.ToString()] = editSuryo(dtBuhinhyo.Rows[iCnt].ItemArray[6].ToString());
                        // The remaining fields are copied as text from columns 8, 9, 14, 16, 22,
                        // 25 and 31.
                        row[TBW_E_BOM_MEISAI.KOJI_KBN.ToString()] = dtBuhinhyo.Rows[iCnt].ItemArray[8].ToString();
                        // Column 9 supplies this field.
                        row[TBW_E_BOM_MEISAI.ZUBAN.ToString()] = dtBuhinhyo.Rows[iCnt].ItemArray[9].ToString();
                        // Column 14 supplies this field.
                        row[TBW_E_BOM_MEISAI.SAGYOU.ToString()] = dtBuhinhyo.Rows[iCnt].ItemArray[14].ToString();
                        // Column 16 supplies this field.
                        row[TBW_E_BOM_MEISAI.HINMEI.ToString()] = dtBuhinhyo.Rows[iCnt].ItemArray[16].ToString();
                        // Column 22 supplies this field.
                        row[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()] = dtBuhinhyo.Rows[iCnt].ItemArray[22].ToString();
                        // Column 25 of a detail row is read here. In row 0, the same column is the
                        // format gate checked at the top.
                        row[TBW_E_BOM_MEISAI.SUNPOU.ToString()] = dtBuhinhyo.Rows[iCnt].ItemArray[25].ToString();
                        // Column 31 supplies the last field.
                        row[TBW_E_BOM_MEISAI.BIKOU.ToString()] = dtBuhinhyo.Rows[iCnt].ItemArray[31].ToString();

                        // The row joins the table only at this point, after every field has been
                        // set.
                        dtMeisai.Rows.Add(row);
                    }

                    // The whole built table is handed over in one call, tagged as coming from an
                    // Excel import.
                    setMeisaiData(dtMeisai, SET_MEISAI_TYPE.EXCEL);

                    // Grouping is switched off and then on again, in that order, after the new
                    // data is in the grid.
                    groupOffSpread();
                    // Grouping is reapplied over the rows that were just set.
                    groupOnSpread();

                    // Layout is resumed only after both the data and the grouping are in place.
                    Spr_Result.ResumeLayout();
                }

                // This runs even when no detail section was found and the grid was left untouched.
                enableDelLastRow();

                // インポートが完了しました。
                DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.BUI_KOMOKU_HENKOU_REKI));
            }
            finally
            {
                // This always runs, so the wait cursor never stays on after the method ends.
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 引数のFormをPopupで起動する処理
        /// </summary>
        /// <param name="frm">起動するフォーム</param>
        public virtual void OpenGP0004(GP0004_TifPreview frm)
        {
            // The popup passed in must be assignable to GP0004_TifPreview. The CSV output and
            // add/move/edit dialogs opened below all come through this one path.
            if (frm.IsErrorAdobeReader)
            {
                // ファイルの呼出に失敗しました。
                DMSMessageBox.ShowMessage("E0108");

                // When the reader failed, the form is disposed without being shown.
                frm.Dispose();
            }
            else
            {
                // A form that reports it should be shown is displayed with this form as its owner
                // and then brought to the front.
                if (frm.isShow)
                {
                    // The form is shown with this form as its owner.
                    frm.ShowForm(this, false);
                    // Activate brings the shown form to the front.
                    frm.Activate();
                }
                else
                {
                    // A form that should not be shown may still carry errors gathered before
                    // display. A null list and an empty list are both treated as "no errors".
                    if(frm.PreErrorList != null)
                    {
                        // The bulk message is used only when the list holds at least one entry.
                        if (frm.PreErrorList.Count > 0)
                        {
                            // All gathered errors are reported together under the localized PDF
                            // error label.
                            DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.CM_LB_PDF_ERR), frm.PreErrorList);
                        }
                    }
                    
                    // Whether or not errors were reported, a form that is not shown is disposed
                    // here.
                    frm.Dispose();
                }
            }
        }

        /// <summary>
        /// Spr_Result_Changeイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void Spr_Result_Change(object sender, ChangeEventArgs e)
        {
            // 行ヘッダの場合は処理しない
            if (e.RowHeader)
            {
                // Changes reported for the row header carry no data cell, so they are ignored.
                return;
            }

            // The changed cell's row and column are handed to the shared check, which is also used
            // by the revision grid.
            await checkSiajiCellChange(Spr_Result, e.Row, e.Column);

        }

        /// <summary>
        /// Spr_Result_Errorイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private void Spr_Result_Error(object sender, FarPoint.Win.Spread.ErrorEventArgs e)
        {
            // Only format errors in edits are canceled. Every other kind of edit error is left to
            // the grid's normal handling.
            if (e.EditError == EditError.Format)
            {
                // Setting Cancel on the event arguments applies only to this format-error case.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Spr_Kaitei_Changeイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void Spr_Kaitei_Change(object sender, ChangeEventArgs e)
        {
            // 行ヘッダの場合は処理しない
            if (e.RowHeader)
            {
                // As with the detail grid, row-header changes on the revision grid are skipped.
                return;
            }

            // The revision grid uses the same cell check as the detail grid, passing its own
            // control.
            await checkSiajiCellChange(Spr_Kaitei, e.Row, e.Column);
        }

        /// <summary>
        /// MeisaiMenu_Opening
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void MeisaiMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // One context menu serves both grids. When the revision grid holds focus, every row
            // operation is disabled.
            if (((FarPoint.Win.Spread.FpSpread)Spr_Kaitei).ContainsFocus)
            {
                // All nine items are switched off in this branch.
                menuCopyRow.Enabled = false; //改訂管理からはコピーの元にはならない。
                // Pasting is also switched off for the revision grid.
                menuPasteRow.Enabled = false; //貼り付け不可
                // Insert, request, delete, cancel, refetch and both change items are disabled in
                // this branch as well.
                insertRowToolStripMenuItem.Enabled = false;
                toolStripMenuItemShokaiIraisho.Enabled = false;
                toolStripMenuItemDelete.Enabled = false;
                toolStripMenuItemCancel.Enabled = false;
                toolStripMenuItemSaiShutoku.Enabled = false;
                toolStripMenuItemKumizuHenkou.Enabled = false;
                toolStripMenuItemBuhinhyoHenkou.Enabled = false;
            }
            else
            {
                // In the "1" import format the detail grid is read-only from this menu, so the
                // same nine items are disabled.
                if (migrationHeaderFlg.Equals("1"))
                {
                    //migrationHeaderFlg==1のときはコピーや貼り付けを無効にしておく。
                    menuCopyRow.Enabled = false;
                    // Paste is disabled in this format too.
                    menuPasteRow.Enabled = false;
                    // The remaining row operations are disabled for the "1" format.
                    insertRowToolStripMenuItem.Enabled = false;
                    toolStripMenuItemShokaiIraisho.Enabled = false;
                    toolStripMenuItemDelete.Enabled = false;
                    toolStripMenuItemCancel.Enabled = false;
                    toolStripMenuItemSaiShutoku.Enabled = false;
                    toolStripMenuItemKumizuHenkou.Enabled = false;
                    toolStripMenuItemBuhinhyoHenkou.Enabled = false;
                }
                else
                {
                    // In the editable case, copy is always available, but paste depends on
                    // pasteRowValidation checking what is on the clipboard.
                    menuCopyRow.Enabled = true;
                    /* クリップボードの内容確認 */
                    menuPasteRow.Enabled = pasteRowValidation();
                    // 行挿入
                    insertRowToolStripMenuItem.Enabled = true;

                    // These items are enabled for the editable detail grid.
                    toolStripMenuItemShokaiIraisho.Enabled = true;
                    // Both change items are also enabled in this case.
                    toolStripMenuItemBuhinhyoHenkou.Enabled = true;
                    // This change item is enabled along with the others.
                    toolStripMenuItemKumizuHenkou.Enabled = true;
                    // Refetch is disabled in all three branches of this handler, so this menu
                    // opening never enables it.
                    toolStripMenuItemSaiShutoku.Enabled = false;
                    // Delete and cancel are enabled in this case.
                    toolStripMenuItemDelete.Enabled = true;
                    // Cancel is enabled alongside delete.
                    toolStripMenuItemCancel.Enabled = true;
                }
            }
        }

        /// <summary>
        /// addRowKumizuイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void addRowKumizu(object sender, EventArgs e)
        {

            // 結果の幅員が、チェックイン中の場合
            if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
            {
                // If the detail grid is not editable, the state is fetched again and editability
                // is checked a second time. The warning and early return happen only if the grid
                // is still locked after that fetch.
                await this.GetHachuu((IList<int>)null);
                // This second check uses the state just fetched. The same two-step check guards
                // each editing handler below.
                if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
                {
                    // チェアウトされています。
                    DMSMessageBox.ShowMessage("W0060", DmsLanguage.GetText(LabelId.KCG_LB_CHECK_OUT_ERR));
                    // Returning here means no dialog is created while the grid is locked.
                    return;
                }
            }

            // The endpoint is the configured base URL plus a fixed path. SelectedValue + "" turns
            // a null selection into an empty string instead of throwing.
            OPE_BUHINHYO_ADDNonDialog GP0004 = new OPE_BUHINHYO_ADDNonDialog(DmsGlobal.SYSTEM_SETTING_SYDBA_URL + Constants.URI_BUIHINHYO_KUMIZUADD,
                DmsGlobal.apiResultToken, getDrawingDeclarationNo(), this.Cb_DrawingNo.SelectedValue + "");
            // The dialog keeps a reference back to this form. That reference is set before the
            // dialog is opened.
            GP0004.formGP0001 = this;

            // フォームを開く
            this.OpenGP0004(GP0004);
        }

        /// <summary>
        /// addRowBuhinイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void addRowBuhin(object sender, EventArgs e)
        {
            // 結果の幅員が、チェックイン中の場合
            if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
            {
                // The same refetch-then-recheck step as the other editing handlers.
                await this.GetHachuu((IList<int>)null);
                if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
                {
                    // チェアウトされています。
                    DMSMessageBox.ShowMessage("W0060", DmsLanguage.GetText(LabelId.KCG_LB_CHECK_OUT_ERR));
                    // The part-add dialog is not created when the grid is still locked.
                    return;
                }
            }

            // This is the same dialog type as the assembly-add handler, but it uses the part-add
            // path.
            OPE_BUHINHYO_ADDNonDialog GP0005 = new OPE_BUHINHYO_ADDNonDialog(DmsGlobal.SYSTEM_SETTING_SYDBA_URL + Constants.URI_BUIHINHYO_BUIHINADD,
                DmsGlobal.apiResultToken, getDrawingDeclarationNo(), this.Cb_DrawingNo.SelectedValue + "");

            // The back-reference to this form is set before the dialog is opened.
            GP0005.formGP0001 = this;
            // フォームを開く
            this.OpenGP0004(GP0005);
        }

        /// <summary>
        /// insertRowイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void insertRow(object sender, EventArgs e)
        {
            // 結果の幅員が、チェックイン中の場合
            if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
            {
                // The editability check runs before any row is inserted.
                await this.GetHachuu((IList<int>)null);
                if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
                {
                    // チェアウトされています。
                    DMSMessageBox.ShowMessage("W0060", DmsLanguage.GetText(LabelId.KCG_LB_CHECK_OUT_ERR));
                    // Returning here leaves the grid unchanged.
                    return;
                }
            }

            // changeCancelItemClick supplies the index where the blank row is inserted and filled.
            int targetRow = changeCancelItemClick();

            ((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet.AddRows(targetRow, 1);
            // The clipboard JSON is read back as a DataTable. The as cast gives null if the result
            // is some other type.
            DataTable dtCopyData = DmsClipBoard.GetData(new TBW_E_BOM_MEISAI(), WebApiUtil.GET_JSON) as DataTable;
            // If the clipboard rows are applied, the grid is refreshed, re-sorted by the current
            // sort settings and the inserted row is made active. Otherwise the blank row added
            // just above is removed again, so the grid stays as it was.
            if (ChangeRowItemsClick(dtCopyData, targetRow))
            {
                // After a successful fill, the list data cells are updated.
                changeListDataCell();
                // The grid is re-sorted using the current sort column, order and packing-sort
                // setting.
                Sort(Spr_Result, _meisaiSortColumn, _meisaiSortOrder, this.isMeisaiKonpouSort);
                ((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet.SetActiveCell(targetRow, colIdx_MEISAI_ID);
                // The last-row delete state is refreshed after a successful insert.
                enableDelLastRow();
            }
            else
            {
                ((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet.RemoveRows(targetRow, 1);
            }

        }

        /// <summary>
        /// menuCopyRowに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void menuCopyRow_Click(object sender, EventArgs e)
        {
            // 結果の幅員が、チェックイン中の場合
            if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
            {
                // The copy handler uses the same locked-grid check before touching the clipboard.
                await this.GetHachuu((IList<int>)null);
                if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
                {
                    // チェアウトされています。
                    DMSMessageBox.ShowMessage("W0060", DmsLanguage.GetText(LabelId.KCG_LB_CHECK_OUT_ERR));
                    // Nothing is copied while the grid is locked.
                    return;
                }
            }

            // The menu's Tag carries the row the menu was opened on. Any non-int Tag becomes -1.
            int rowNum = MeisaiMenu.Tag is int ? (int)MeisaiMenu.Tag : -1;
            // The origin is recorded in two places: its ID in a field and a "1" flag in a grid
            // column. Paste later compares both.
            setCopyOriginByRowIdx(rowNum);
            // Only the copied row carries the flag after this call.
            setCopyOriginFlag(rowNum);
            // The selected row's data is taken from the detail sheet for the row the menu was
            // opened on.
            DataTable dtData = getMeisaiSelectedRowData(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet, rowNum);
            // The row data is stored on the clipboard as JSON. It is read back in the same format
            // by paste and insert.
            DmsClipBoard.SetData(dtData, WebApiUtil.GET_JSON);

            // The last-row delete state is refreshed after the copy.
            enableDelLastRow();
        }

        /// <summary>
        /// コピー元処理
        /// </summary>
        /// <param name="rowIdx">コピー元の行</param>
        private void setCopyOriginByRowIdx(int rowIdx)
        {
            // The detail sheet is read directly from the grid control.
            SheetView sheetView = ((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet;
            // The origin ID cell's text must parse as an integer. Int32.Parse throws on blank or
            // non-numeric text.
            copyOriginalMeisaiId = Int32.Parse(sheetView.Cells[rowIdx, colIdx_MEISAI_ID].Text);
        }

        /// <summary>
        /// コピー元の列にフラグを設定します
        /// </summary>
        /// <param name="rowIdx">フラグを設定する列</param>
        private void setCopyOriginFlag(int rowIdx)
        {
            // The detail sheet is walked row by row.
            SheetView sheetView = ((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet;
            // Every row is visited, so only one flag exists afterward.
            for (int i = 0; i < sheetView.Rows.Count; i++)
            {
                // The target row gets "1" and all others are cleared. An index outside the sheet
                // clears every flag.
                sheetView.Cells[i, colIdx_COPY_ORIGIN].Text = i == rowIdx ? "1" : string.Empty;
            }
        }

        /// <summary>
        /// コピー元の行番号を取得する
        /// </summary>
        /// <returns>コピー元の行番号 ない場合は-1</returns>
        private int getCopyOriginRowIdx()
        {
            // The flag column is searched top to bottom.
            SheetView sheetView = ((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet;
            // The scan stops at the first flagged row.
            for (int i = 0; i < sheetView.Rows.Count; i++)
            {
                // The flag is compared as the exact text "1".
                if ("1" == sheetView.Cells[i, colIdx_COPY_ORIGIN].Text)
                {
                    // Because setCopyOriginFlag leaves at most one flag, the first match is the
                    // origin row.
                    return i;
                }
            }
            // -1 means no row is flagged as the copy origin.
            return -1;
        }

        /// <summary>
        /// menuPasteRowイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void menuPasteRow_Click(object sender, EventArgs e)
        {
            // 結果の幅員が、チェックイン中の場合
            if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
            {
                // Paste uses the same locked-grid check as the other editing handlers.
                await this.GetHachuu((IList<int>)null);
                if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
                {
                    // チェアウトされています。
                    DMSMessageBox.ShowMessage("W0060", DmsLanguage.GetText(LabelId.KCG_LB_CHECK_OUT_ERR));
                    // Nothing is pasted while the grid is locked.
                    return;
                }
            }

            // The paste steps run inside ExceptionCatch, so a failure in any of them is handled
            // there rather than escaping the click handler.
            ExceptionCatch(() =>
            {
                // The target row comes from the menu Tag, with -1 when the Tag is not an int.
                int rowNum = MeisaiMenu.Tag is int ? (int)MeisaiMenu.Tag : -1;
                // The flagged origin row is read before any rows change.
                int copyOriginRowIdx = getCopyOriginRowIdx();

                // The message appears only when the flagged row and the stored origin ID both
                // equal the target row. For example, with target 3, flag on row 3 and stored ID 3
                // the paste stops; with a stored ID of 5 it continues.
                if (copyOriginRowIdx == rowNum && copyOriginalMeisaiId == rowNum)
                {
                    // Returning here leaves the grid unchanged.
                    DMSMessageBox.ShowMessage("接続できません。指定した対象は挿入元の行と同じ行です。");
                    // Ends the paste early without touching the grid.
                    return;
                }

                // The paste rows are collected in a fresh table with the grid's detail columns.
                DataTable dtMeisai = initMeisaiColumns();

                // When pasting onto the origin row, an empty row is added first and the table is
                // reordered by the origin ID.
                if (copyOriginRowIdx == rowNum)
                {
                    // The blank row comes before any clipboard rows.
                    var row = dtMeisai.NewRow();
                    // The blank row is added to the table.
                    dtMeisai.Rows.Add(row);
                    // 挿入先が挿入元の一番上にコピーされるので並び替えて合わせる
                    sortCopyOriginFirst(dtMeisai, copyOriginalMeisaiId.ToString());
                }

                // After the loop, copyIdx holds the table index of the last pasted row. With one
                // blank row and two clipboard rows, it ends at 2.
                int copyIdx = 0;
                // The clipboard rows are read back from the same JSON format used by copy.
                DataTable dtCopyData = DmsClipBoard.GetData(new TBW_E_BOM_MEISAI(), WebApiUtil.GET_JSON) as DataTable;
                // Each clipboard row becomes one new row in the paste table.
                foreach (DataRow drCopyData in dtCopyData.Rows)
                {
                    // A new row with the detail-table schema is created for each clipboard row.
                    var row = dtMeisai.NewRow();
                    // Values move by matching column name. Target columns missing from the
                    // clipboard stay DBNull, and clipboard-only columns are dropped.
                    foreach (DataColumn drToColumn in dtMeisai.Columns)
                    {
                        // The inner loop looks for a clipboard column with the same name.
                        foreach (DataColumn drFromColumn in dtCopyData.Columns)
                        {
                            // Name matching is exact and case-sensitive.
                            if (drToColumn.ColumnName == drFromColumn.ColumnName)
                            {
                                // The matched value is copied into the target row.
                                row[drToColumn.ColumnName] = drCopyData[drFromColumn.ColumnName];
                                // Stops at the first matching name.
                                break;
                            }
                        }
                    }
                    // The index is taken before the add, so it equals the position the row is
                    // about to take.
                    copyIdx = dtMeisai.Rows.Count;
                    // The row joins the paste table at that position.
                    dtMeisai.Rows.Add(row);
                }

                // 挿入されるデータを除いたものを更新する
                dtMeisai.Columns.Remove(TBW_E_BOM_MEISAI.KIHON_ID_BUHINHYO_MEISAI.ToString());

                // The table, without the removed ID column, is applied as a post-copy update at
                // the target row.
                setMeisaiData(dtMeisai, SET_MEISAI_TYPE.POST_COPY, rowNum);

                // When the paste lands above the origin, the origin flag is moved to the index
                // recorded for the last pasted row.
                if (rowNum < copyOriginRowIdx)
                {
                    // The flag is moved to the recorded index.
                    setCopyOriginFlag(copyIdx);
                }

                ((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet.SetActiveCell(rowNum + 1, colIdx_MEISAI_ID);
                // The last-row delete state is refreshed after the paste.
                enableDelLastRow();
            });
        }

        /// <summary>
        /// changeRowイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void changeRow(object sender, EventArgs e)
        {
            // 結果の幅員が、チェックイン中の場合
            if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
            {
                // The change handler uses the same locked-grid check.
                await this.GetHachuu((IList<int>)null);
                if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
                {
                    // チェアウトされています。
                    DMSMessageBox.ShowMessage("W0060", DmsLanguage.GetText(LabelId.KCG_LB_CHECK_OUT_ERR));
                    // Nothing changes while the grid is locked.
                    return;
                }
            }

            // 挿入モード
            changeCancelItemClick();
        }

        /// <summary>
        /// changeRowCancelイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void changeRowCancel(object sender, EventArgs e)
        {
            // 結果の幅員が、チェックイン中の場合
            if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
            {
                // The change-cancel handler uses the same locked-grid check.
                await this.GetHachuu((IList<int>)null);
                if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
                {
                    // チェアウトされています。
                    DMSMessageBox.ShowMessage("W0060", DmsLanguage.GetText(LabelId.KCG_LB_CHECK_OUT_ERR));
                    // Nothing changes while the grid is locked.
                    return;
                }
            }

            // This handler and changeRow end in the same call. Unlike insertRow, the returned row
            // index is not used here.
            changeCancelItemClick();
        }

        /// <summary>
        /// deleteRowイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void deleteRow(object sender, EventArgs e)
        {
            // 結果の幅員が、チェックイン中の場合
            if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
            {
                // The delete handler uses the same locked-grid check.
                await this.GetHachuu((IList<int>)null);
                if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
                {
                    // チェアウトされています。
                    DMSMessageBox.ShowMessage("W0060", DmsLanguage.GetText(LabelId.KCG_LB_CHECK_OUT_ERR));
                    // No row is deleted while the grid is locked.
                    return;
                }
            }

            // The delete is done by deleteItemClick.
            deleteItemClick();

            // After the delete, the shared flag update runs with no item and index -1, the same
            // call used after revision-row changes.
            setExistSiajiToItemOrKumizu(null, -1);
        }

        /// <summary>
        /// deleteRowCancelイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void deleteRowCancel(object sender, EventArgs e)
        {
            // 結果の幅員が、チェックイン中の場合
            if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
            {
                // The delete-cancel handler uses the same locked-grid check.
                await this.GetHachuu((IList<int>)null);
                if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
                {
                    // チェアウトされています。
                    DMSMessageBox.ShowMessage("W0060", DmsLanguage.GetText(LabelId.KCG_LB_CHECK_OUT_ERR));
                    // Nothing changes while the grid is locked.
                    return;
                }
            }

            // The cancel is done by cancelItemClick.
            cancelItemClick();
        }

        /// <summary>
        /// saiShutokuイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void saiShutoku(object sender, EventArgs e)
        {
            // 結果の幅員が、チェックイン中の場合
            if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
            {
                // The refetch handler uses the same locked-grid check.
                await this.GetHachuu((IList<int>)null);
                if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
                {
                    // チェアウトされています。
                    DMSMessageBox.ShowMessage("W0060", DmsLanguage.GetText(LabelId.KCG_LB_CHECK_OUT_ERR));
                    // No popup opens while the grid is locked.
                    return;
                }
            }

            // The row comes from the menu Tag, with -1 for a non-int Tag.
            int rowNum = MeisaiMenu.Tag is int ? (int)MeisaiMenu.Tag : -1;
            // The ID text decides whether the popup opens at all. A row with an empty ID cell does
            // nothing.
            string ID_HINBAN = ((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet.Cells[rowNum, colIdx_MEISAI_ID].Text;
            // データ変更対象が存在する場合
            if (!string.IsNullOrEmpty(ID_HINBAN))
            {
                // The popup gets the endpoint, the token, the declaration number, the detail sheet
                // and the row, and works on that sheet directly.
                MasterPopup masterPopup = new MasterPopup(this, DmsGlobal.SYSTEM_SETTING_SYDBA_URL + Constants.URI_SPRD_EBOM_SAIJI_POPUP, DmsGlobal.apiResultToken);
                // The drawing declaration number is passed to the popup.
                masterPopup.DrawingDeclarationNo = this.getDrawingDeclarationNo();
                // The detail sheet itself is handed to the popup.
                masterPopup.SheetView = ((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet;
                // The row to work on is handed to the popup.
                masterPopup.RowNum = rowNum;
                // The success handler is an empty lambda.
                masterPopup.WebapiSuccess += (seretedItem) =>
                {
                };
                // The popup is opened with its row and sheet already set.
                masterPopup.Show();
            }
        }

        /// <summary>
        /// moveKumizuイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void moveKumizu(object sender, EventArgs e)
        {
            // 結果の幅員が、チェックイン中の場合
            if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
            {
                // The assembly-move handler uses the same locked-grid check.
                await this.GetHachuu((IList<int>)null);
                if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
                {
                    // チェアウトされています。
                    DMSMessageBox.ShowMessage("W0060", DmsLanguage.GetText(LabelId.KCG_LB_CHECK_OUT_ERR));
                    // No dialog opens while the grid is locked.
                    return;
                }
            }

            // The row comes from the menu Tag, with -1 for a non-int Tag.
            int rowNum = MeisaiMenu.Tag is int ? (int)MeisaiMenu.Tag : -1;
            // The move dialog receives the sheet, the ID column index and the row, so it reads the
            // selected row itself rather than getting copied values.
            OPE_BUHINHYO_KUMIZUMOVE GP0005 = new OPE_BUHINHYO_KUMIZUMOVE(DmsGlobal.SYSTEM_SETTING_SYDBA_URL + Constants.URI_BUIHINHYO_GETTOPKUMIZU, DmsGlobal.apiResultToken, getDrawingDeclarationNo(), this.Cb_DrawingNo.SelectedValue + "", (SheetView)((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet, colIdx_MEISAI_ID, rowNum);
            // The back-reference to this form is set before opening.
            GP0005.formGP0001 = this;

            // フォームを開く
            this.OpenGP0004(GP0005);
        }

        /// <summary>
        /// editBuhinhyoイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void editBuhinhyo(object sender, EventArgs e)
        {
            // 結果の幅員が、チェックイン中の場合
            if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
            {
                // The part-edit handler uses the same locked-grid check.
                await this.GetHachuu((IList<int>)null);
                if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
                {
                    // チェアウトされています。
                    DMSMessageBox.ShowMessage("W0060", DmsLanguage.GetText(LabelId.KCG_LB_CHECK_OUT_ERR));
                    // No dialog opens while the grid is locked.
                    return;
                }
            }

            // The row comes from the menu Tag, with -1 for a non-int Tag.
            int rowNum = MeisaiMenu.Tag is int ? (int)MeisaiMenu.Tag : -1;
            // Like the move dialog, the edit dialog gets the live sheet, the ID column and the row
            // index.
            OPE_BUHINHYO_BUIHOZONEdit GP0005 = new OPE_BUHINHYO_BUIHOZONEdit(DmsGlobal.SYSTEM_SETTING_SYDBA_URL + Constants.URI_BUIHINHYO_GETTOPBUHIN,
                DmsGlobal.apiResultToken, getDrawingDeclarationNo(), this.Cb_DrawingNo.SelectedValue + "", (SheetView)((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet, colIdx_MEISAI_ID, rowNum);
            // The back-reference to this form is set before opening.
            GP0005.formGP0001 = this;

            // フォームを開く
            this.OpenGP0004(GP0005);
        }

        /// <summary>
        /// KaiteiMenu_Openingイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void KaiteiMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This check looks at the revision grid, not the detail grid. It only warns; e.Cancel
            // is not set, so the menu still opens.
            if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Kaitei).ActiveSheet))
            {
                // The state is fetched again before the second check.
                await this.GetHachuu((IList<int>)null);
                // The warning is shown only if the revision grid is still locked after the fetch.
                if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Kaitei).ActiveSheet))
                {
                    // チェアウトされています。
                    DMSMessageBox.ShowMessage("W0060", DmsLanguage.GetText(LabelId.KCG_LB_CHECK_OUT_ERR));
                }
            }
        }

        /// <summary>
        /// addKaiteiイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void addKaitei(object sender, EventArgs e)
        {
            //スプレッドの確認

            // 結果の幅員が、チェックイン中の場合
            if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
            {
                // Adding a revision row is guarded by the detail grid's editability, not the
                // revision grid's.
                await this.GetHachuu((IList<int>)null);
                if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
                {
                    // チェアウトされています。
                    DMSMessageBox.ShowMessage("W0060", DmsLanguage.GetText(LabelId.KCG_LB_CHECK_OUT_ERR));
                    // No revision row is added while the grid is locked.
                    return;
                }
            }

            // New revision rows are always inserted at the top with ID 1, and the rows below are
            // renumbered after it.
            int targetRow = 0;
            // The new row is inserted at index 0, pushing existing rows down.
            Spr_Kaitei.ActiveSheet.AddRows(targetRow, 1);
            // The new row gets the current displayed revision number.
            Spr_Kaitei.ActiveSheet.Cells[targetRow, colIdx_Kaitei_No].Text = this.displayKaiteiNo;
            // The ID written here is 1, and the renumbering below rewrites every row's ID in order
            // anyway.
            Spr_Kaitei.ActiveSheet.Cells[targetRow, colIdx_Kaitei_Meisai_ID].Text = (targetRow + 1).ToString();
            // After renumbering, the IDs run 1..n from the top, so the old first row becomes 2.
            reorderKaiteiMeisaiId();
            // The active cell is set on row 1, the row just below the inserted one.
            Spr_Kaitei.ActiveSheet.SetActiveCell(targetRow + 1, colIdx_Kaitei_kaitei_Kigou);

            // With more than 10 rows, the vertical scrollbar switches to as-needed. Nothing here
            // switches it back when rows are removed.
            if (Spr_Kaitei.ActiveSheet.Rows.Count > 10)
            {
                // The scrollbar policy is changed only in this case.
                Spr_Kaitei.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            }

            // 追加した行は改訂情報として登録されるため改訂フラグを設定する
            setExistSiajiToItemOrKumizu(null, -1);
        }

        /// <summary>
        /// deleteKaiteiイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void deleteKaitei(object sender, EventArgs e)
        {
            //スプレッドの確認

            // 結果の幅員が、チェックイン中の場合
            if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
            {
                // Deleting a revision row is also guarded by the detail grid's editability.
                await this.GetHachuu((IList<int>)null);
                if (!this.EditableSpread(((FarPoint.Win.Spread.FpSpread)Spr_Result).ActiveSheet))
                {
                    // チェアウトされています。
                    DMSMessageBox.ShowMessage("W0060", DmsLanguage.GetText(LabelId.KCG_LB_CHECK_OUT_ERR));
                    // No revision row is removed while the grid is locked.
                    return;
                }
            }

            // Only the active revision row is removed. A negative index means no row is active,
            // and nothing is removed.
            int targetRow = Spr_Kaitei.ActiveSheet.ActiveRowIndex;
            if (targetRow >= 0)
            {
                // One row is removed at the active index.
                Spr_Kaitei.ActiveSheet.RemoveRows(targetRow, 1);
                // IDs are renumbered so no gap is left. Deleting the middle row of 1, 2, 3 leaves
                // 1, 2.
                reorderKaiteiMeisaiId();
            }

            // The flag update runs even when no row was removed.
            setExistSiajiToItemOrKumizu(null, -1);
        }

        /// <summary>
        /// 指定列の明細IDを採番し直します
        /// </summary>
        private void reorderKaiteiMeisaiId()
        {
            // Numbering starts at 1 and follows display order.
            int iCnt = 1;
            // The revision sheet is numbered in place.
            SheetView sheetView = Spr_Kaitei.ActiveSheet;
            // Every row gets a new ID, whatever its old value.
            for (int iRow = 0; iRow < sheetView.Rows.Count; iRow++)
            {
                // The ID is written as an integer value, not text.
                sheetView.Cells[iRow, colIdx_Kaitei_Meisai_ID].Value = iCnt;
                // Advances the number for the next row.
                iCnt++;
            }
        }

        /// <summary>
        /// Btn_SaveTemp_Clickイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void Btn_SaveTemp_Click(object sender, EventArgs e)
        {
            // isOk separates the success message from the save call. It is set only when
            // SaveBuhinhyoData with mode 1 returns true.
            bool isOk = false;
            // 正常終了した場合
            if (await this.SaveBuhinhyoData(1, false))
            {
                // 一次保存処理
                isOk = true;
                // 処理終了時にロックの判定を行いボタンの使用可否をコントロールする。
                this.SetTimerControl();
            }
            else
            {
                // 一次保存処理
                DMSMessageBox.ShowMessage("E0128");
            }

            // The success message is shown after the timer control has been updated.
            if (isOk)
            {
                // 一次保存が完了しました。
                DMSMessageBox.ShowMessage("I0055");
            }
        }

        /// <summary>
        /// Btn_CheckIn_Clickイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void Btn_CheckIn_Click(object sender, EventArgs e)
        {
            // Without a selected drawing, check-in does nothing at all, not even the editability
            // update below.
            if (this.Cb_DrawingNo.SelectedValue == null)
            {
                return;
            }

            // Both conditions must pass before saving. Because && short-circuits,
            // checkInAndOutExClick is not called when the change check fails.
            bool isCheckEditOk =  await checkEramDataChange();

            // Both the change check and the check-in call must succeed before any save.
            if (isCheckEditOk && this.checkInAndOutExClick(Constants.URI_BUIHINHYO_GETINFO_IN))
            {
                // When the BOM check-in option is on, the total count is recalculated from the
                // detail sheet before bomInputData uses it.
                if (this.bomCheckInUse)
                {
                    //トータル個所数の再計算
                    bomSetTotalCnt(this.Spr_Result.ActiveSheet);
                    // The newly computed total is passed on.
                    await bomInputData(this.bomTotalCnt);
                }

                // 正常終了した場合
                if (await this.SaveBuhinhyoData(3, false))
                {
                    // 図面マスタの改訂情報を更新する
                    this.updateOnlyDrawingMasterKaiteiInfo();
                }
            }

            // 画面に対する操作を制御する
            this.controllEditable();

            // 処理終了時にロックの判定を行いボタンの使用可否をコントロールする。
            this.SetTimerControl();

            // グリッドにフォーカスを当てる
            switch (this.lastSelectedTab)
            {
                // Focus goes back to the grid of the last selected tab.
                case LAST_SELECTED_TAB_BUHINHYO:
                    // The detail grid is focused for the parts-list tab.
                    this.Spr_Result.Focus();
                    // Ends the parts-list case.
                    break;
                // The assembly tab focuses its own grid.
                case LAST_SELECTED_TAB_KUMIZU:
                    // The assembly grid is focused.
                    this.Spr_Result_Kumizu.Focus();
                    // Ends the assembly case.
                    break;
                // Any other tab value falls back to the detail grid.
                default:
                    // The detail grid is focused by default.
                    this.Spr_Result.Focus();
                    // Ends the default case.
                    break;
            }

        }

        /// <summary>
        /// Btn_OutputCSV_Clickイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void Btn_OutputCSV_Click(object sender, EventArgs e)
        {
            // Everything runs inside ExceptionCatchAsync, including the empty-grid check.
            await ExceptionCatchAsync(async () =>
            {
                // An empty detail grid produces no CSV dialog.
                if (Spr_Result.ActiveSheet.Rows.Count <= 0)
                {
                    // Returns without opening anything.
                    return;
                }

                //1次改訂対応 改訂案KEはGET用のパラメータを引き継ぐ。
                var pramKaiteiAnKe = new ParamBean1RevGetBuhinhyo()
                {
                    p_drawing_no = Cb_DrawingNo.SelectedValue + "",
                    p_drawing_kaitei_no = DrawingInfo == null ? "" : DrawingInfo.RevNo + "",
                    p_drawing_kaitei_d_no = DrawingInfo == null ? "" : DrawingInfo.RevDrawingNo + ""
                };


                // The CSV dialog gets both sheets and the current text-box values. When
                // DrawingInfo is null, the revision parameters above are empty strings.
                GP0004_OutputCSV GP0004 = new GP0004_OutputCSV(
                    Cb_DrawingNo.SelectedValue + "",
                    Spr_Result.ActiveSheet,
                    Spr_Kaitei.ActiveSheet, 
                    Txt_WorkA.Text, Txt_WorkB.Text,
                    Txt_WorkC.Text, Txt_WorkD.Text, Txt_Kiji.Text, Txt_DraftingName.Text,
                    Txt_DraftingDate.Text,

                    pramKaiteiAnKe
                );
                // フォームを開く
                this.OpenGP0004(GP0004);
            });
        }

        /// <summary>
        /// Btn_PDFPreview_Clickイベントに関する処理
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private async void Btn_PDFPreview_Click(object sender, EventArgs e)
        {
            // Unlike the CSV handler, this empty-grid check runs before the exception wrapper.
            if (Spr_Result.ActiveSheet.Rows.Count <= 0)
            {
                // An empty grid opens no preview.
                return;
            }

            // The preview steps and the timestamp update run inside ExceptionCatchAsync.
            await ExceptionCatchAsync(async () =>
            {
                // The only parameter put in the JSON object is the PDF project code, keyed by the
                // enum name.
                JObject param = new JObject();
                // The project code value comes from global settings.
                param.Add(TIF_CREATION_PARAMS.PDF_PROJECT_CODE.ToString(), DmsGlobal.PDF_PROJECT_CODE);
                // The status column index is passed as an int cast from the column enum. The
                // pick-up checkbox state is passed as well.
                GP0004_TifPreview GP0004 = new GP0004_TifPreview(
                    Cb_DrawingNo.SelectedValue + "",
                    Spr_Result.ActiveSheet,
                    Spr_Kaitei.ActiveSheet,
                    (int)TBW_E_BOM_MEISAI_Column.MEISAI_STATUS,
                    Txt_WorkA.Text, Txt_WorkB.Text,
                    Txt_WorkC.Text, Txt_WorkD.Text, Txt_Kiji.Text, Txt_DraftingName.Text,
                    Txt_DraftingDate.Text,
                    chkPickUpPDF.Checked, param);

                // This sets isShow on this form. OpenGP0004 reads isShow on the preview form
                // instead.
                this.isShow = false;

                // フォームを開く
                this.OpenGP0004(GP0004);

                // The last-modified update runs after the preview has been opened or disposed,
                // keyed by the selected drawing.
                bool bChk = await DmsGlobal.UpdateDtLastModified(DmsGlobal.TBL_E_BOM_BUIHIN, DmsGlobal.TBL_E_BOM_MEISAI, Cb_DrawingNo.SelectedValue + "");
                // On failure the error is shown and the final EditableSpread call is skipped.
                if (!bChk)
                {
                    // 表示データの取得に失敗しました。
                    DMSMessageBox.ShowMessage("E9999", DmsLanguage.GetText(LabelId.CM_LB_DISPLAY_ERR));
                    // Returns before refreshing editability.
                    return;
                }

                // The parameterless EditableSpread overload is called and its result is not used.
                this.EditableSpread();
            });
        }

        /// <summary>
        /// コントロールを初期化します
        /// </summary>
        private void initControl()
        {
            // All four expander icons start in the minus state before the grid and menu are set
            // up.
            imgImport.Image = ImgMinus;
            // The revision section icon starts as minus.
            imgKaitei.Image = ImgMinus;
            // The work section icon starts as minus.
            imgWork.Image = ImgMinus;
            // The note section icon starts as minus.
            imgKiji.Image = ImgMinus;
            // The grids are set up after the icons.
            initSpread();
            // The context menus are set up last.
            initContextMenu();
        }
    }
}
