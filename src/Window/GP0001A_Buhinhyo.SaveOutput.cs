/*
 * Event handlers for a parts-list form cover several actions: adding and removing revision rows,
 * saving, saving and closing, exporting to CSV, and opening a generated PDF. Both save handlers
 * call registData, then upload the added files, and set isUpdated once registration succeeds.
 * Apply also checks CAD-to-PDF conversion before saving, sends converted files after saving, and
 * then closes the form. Every handler catches any exception and reports it through
 * DmsSendException with the current user id and form name instead of rethrowing.
 */
using FarPoint.Win.Spread;
using System;
using System.IO;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.FormControl;
using DrawingManagement.Common;
using System.Security.Cryptography;
using System.Net.Http;
using Stec.FormControl.Spread;
using System.Deployment;


using DrawingManagementCommon.Common;
using System.Diagnostics;
using System.Net.Http.Headers;
using DrawingManagementParking.Common;
using System.CodeDom;
using Microsoft.Win32;
using FarPoint.Win;

namespace DrawingManagementParking.Window
{
    public partial class GP0001A_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// Appends one row to the end of the revision grid and fills it from the current revision
        /// number, today's local date and the signed-in user.
        /// </summary>
        private async void btnAddKaitei_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                var activeSheet = Spr_Kaitei.ActiveSheet;

                (Spr_Kaitei as StecSpread).AddRows(1);
                activeSheet.Cells[activeSheet.RowCount - 1, colIdx_Kaitei_No].Value = displayKaiteiNo;
                // The detail id starts as the new row count, which is the new row's 1-based
                // position; reorderKaiteiMeisaiId then runs over the whole sheet after all values
                // are set.
                activeSheet.Cells[activeSheet.RowCount - 1, colIdx_Kaitei_Meisai_ID].Value = activeSheet.RowCount;
                activeSheet.Cells[activeSheet.RowCount - 1, colIdx_Kaitei_Date].Value = DateTime.Today.ToString("yyyy/MM/dd");
                activeSheet.Cells[activeSheet.RowCount - 1, colIdx_Kaitei_Name].Value = UserInfo.GetInstance().UserName;
                // The revision symbol is the revision number padded to two digits plus a hyphen,
                // so "3" becomes "03-". A non-numeric displayKaiteiNo throws here after the row
                // has already been added, leaving that row partly filled.
                activeSheet.Cells[activeSheet.RowCount - 1, colIdx_Kaitei_kaitei_Kigou].Value = int.Parse(displayKaiteiNo).ToString("00") + "-";

                reorderKaiteiMeisaiId();
            }
            catch (Exception ex)
            {
                // The handler is async void, so the exception is awaited and reported here and
                // never reaches the caller.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        private async void btnDelKaitei_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                var activeSheet = Spr_Kaitei.ActiveSheet;

                // Removes exactly one row, whichever row the grid cursor is on, and does not ask
                // for confirmation.
                activeSheet.RemoveRows(activeSheet.ActiveRowIndex, 1);

                reorderKaiteiMeisaiId();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        private async void F9UpdateBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // False means a plain save. File upload is attempted only after registration
                // succeeds.
                if (registData(false))
                {
                    if (ucUploadAddedFiles.Upload())
                    {
                        // The record id is assigned only when the upload reports success, but
                        // isUpdated is set either way once registData has succeeded.
                        ucUploadAddedFiles.SetRecordId();
                    }
                    isUpdated = true;
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        private async void F10ApplyBtn_Click(object sender, EventArgs e)
        {
            bool isCadConvert = false;
            var checkin = new DmsCheckInUpload_Parking(this);
            CadToPdf convertCad = new CadToPdf();
            HashSet<string> recordIdList = new HashSet<string>();
            try
            {
                // The conversion check only runs for a form opened with a received record id.
                // Otherwise, apply is just save-and-close.
                if (receiveRecordId != null)
                {
                    // The extension list is fetched once and cached in convExtensions; if fetching
                    // fails, apply stops before anything is saved.
                    if (convExtensions == null &&
                        !(DmsCommand.GetInstance() as DmsCommandParking).GetCadConvertExtensionList(this, out convExtensions))
                    {
                        return;
                    }
                    recordIdList.Add(receiveRecordId);
                    // Any returned row means the record has files to convert, so the converter
                    // console must exist. All of these checks come before registData so a missing
                    // converter aborts without saving.
                    var fList = checkin.GetConvertFileData(recordIdList.ToArray(), true);
                    if (fList.Rows.Count > 0)
                    {
                        if (!convertCad.CheckConsoleExists())
                        {
                            return;
                        }
                        isCadConvert = true;
                    }
                }
                // True selects the apply mode of registration; on failure the form stays open.
                if (!registData(true))
                {
                    return;
                }
                if (ucUploadAddedFiles.Upload())
                {
                    ucUploadAddedFiles.SetRecordId();
                }
                isUpdated = true;
                if (isCadConvert)
                {
                    // Conversion runs only after the save and the attachment upload have
                    // completed.
                    checkin.UploadPdfConvertFiles(recordIdList.ToArray(), convertCad);
                }
                // The form closes only on the success path; after an exception it stays open.
                this.Close();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        private async void F11CSVOutBtn_Click(object sender, EventArgs e)
        {
            try
            {
                var sfd = new SaveFileDialog();
                sfd.Filter = DmsLanguage.GetText(LabelId.Id0629);
                sfd.FileName = "Synchro_" + Lbl_Zuban.Text;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // The chosen file is overwritten, not appended to.
                    using (var sw = new StreamWriter(sfd.FileName, false, Encoding.GetEncoding("utf-8")))
                    {
                        string SEP = ",";

                        // The file layout is: title line, a header block, a blank line, the work
                        // section, a blank line, the notes, a blank line, then the detail table.
                        sw.WriteLine(csvEdit(CON_CSV_TITLE));

                        List<string> SynchroHeader = new List<string>
                        {
                            getCSVHeader(LabelId.Id0433),
                            getCSVHeader(LabelId.Id0521),
                            getCSVHeader(LabelId.Id0380),
                            getCSVHeader(LabelId.Id0436),
                            getCSVHeader(LabelId.Id0452),
                        };
                        sw.WriteLine(String.Join(SEP, SynchroHeader));

                        List<string> SynchroItem = new List<string>
                        {
                            csvEdit(Lbl_Zuban.Text),
                            csvEdit(displayKaiteiNo),
                            csvEdit(Cmb_Seihin.Text),
                            csvEdit(Txt_Hinmei.Text),
                            csvEdit(Txt_Katashiki.Text),
                        };
                        sw.WriteLine(String.Join(SEP, SynchroItem));
                        sw.WriteLine("");

                        List<string> tempHeader = new List<string>();
                        List<string> tempItem = new List<string>();
                        foreach (var worknm in workList)
                        {
                            tempHeader.Add(csvEdit($"【{worknm}】"));
                            // Each work value comes from a control in Lay_Work named by the prefix
                            // plus the work name. If no control has that name, the indexer yields
                            // null and reading Text throws, leaving a partly written file.
                            tempItem.Add(csvEdit(Lay_Work.Controls[CON_CONTROL_TEXT_WORK + worknm].Text));
                        }
                        sw.WriteLine(getCSVHeader(LabelId.Id0434));
                        sw.WriteLine(String.Join(SEP, tempHeader));
                        sw.WriteLine(String.Join(SEP, tempItem));
                        sw.WriteLine("");

                        sw.WriteLine(getCSVHeader(LabelId.Id0557));
                        // Windows line breaks in the notes are replaced with a marker so the note
                        // fits on one CSV line; lone "\n" characters are kept.
                        sw.WriteLine(csvEdit(Txt_Kiji.Text.Replace("\r\n", "【改行】")));
                        sw.WriteLine("");

                        // The first column header joins both labels because each row shows one of
                        // them, chosen by whether KUMIZU is "1".
                        List<string> csvHeader = new List<string>
                        {
                            csvEdit($"【{DmsLanguage.GetText(LabelId.Id0560)}/{DmsLanguage.GetText(LabelId.Id0621)}】"),
                            getCSVHeader(LabelId.Id0515),
                            getCSVHeader(LabelId.Id0206),
                            getCSVHeader(LabelId.Id0561),
                            getCSVHeader(LabelId.Id0562),
                            getCSVHeader(LabelId.Id0434),
                            getCSVHeader(LabelId.Id0563),
                            getCSVHeader(LabelId.Id0564),
                            getCSVHeader(LabelId.Id0565),
                            getCSVHeader(LabelId.Id0409),
                        };
                        foreach (var worknm in workList)
                        {
                            csvHeader.Add(csvEdit($"【{worknm}】"));
                        }
                        sw.WriteLine(String.Join(SEP, csvHeader));

                        var activeSheet = Spr_Result.ActiveSheet;
                        for (int idx = 0; idx < activeSheet.Rows.Count; idx++)
                        {
                            // Only real detail lines are exported: group headers, rows whose
                            // status text is not exactly "0", and blank detail rows are skipped.
                            if (isGroupHeader(idx) == true) { continue; }
                            if (activeSheet.Cells[idx, colIdx_MEISAI_STATUS].Text.Equals("0") == false) { continue; }
                            if (isBlankMeisai(idx) == true) { continue; }

                            List<string> tempItems = new List<string>()
                            {
                                csvEdit((activeSheet.Cells[idx, colIdx_KUMIZU].Text.Equals("1") ? DmsLanguage.GetText(LabelId.Id0560) : DmsLanguage.GetText(LabelId.Id0621))),
                                csvEdit(activeSheet.Cells[idx, colIdx_KOBAN].Text),
                                csvEdit(activeSheet.Cells[idx, colIdx_KAITEI_KIGO].Text),
                                csvEdit(activeSheet.Cells[idx, colIdx_KOJI_KBN].Text),
                                csvEdit(activeSheet.Cells[idx, colIdx_Zuban].Text),
                                csvEdit(activeSheet.Cells[idx, colIdx_SAGYO].Text),
                                csvEdit(activeSheet.Cells[idx, colIdx_BUHIN].Text),
                                csvEdit(activeSheet.Cells[idx, colIdx_ZAISHITSU].Text),
                                csvEdit(activeSheet.Cells[idx, colIdx_SOZAI_SUNPOU].Text),
                                csvEdit(activeSheet.Cells[idx, colIdx_BIKOU].Text),
                            };

                            // Work columns are read right to left starting at colIdx_A. For
                            // example, with three work names and colIdx_A = 20, it reads columns
                            // 20, 19 and 18, matching the header order from workList.
                            for (int workIdx = colIdx_A; workIdx > colIdx_A - workList.Count; workIdx--)
                            {
                                tempItems.Add(csvEdit(activeSheet.Cells[idx, workIdx].Text));
                            }
                            sw.WriteLine(String.Join(SEP, tempItems));
                        }
                    }
                    // The completion message appears after the using block has closed the writer,
                    // so the file is complete by then.
                    DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.Id0183));
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        private async void MakePdf_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty or null path means no PDF was produced, and nothing is opened.
                string path = makePDF(true);
                if (String.IsNullOrEmpty(path) == false)
                {
                    // Starting a file path opens the PDF in whatever program the system associates
                    // with it.
                    System.Diagnostics.Process.Start(path);
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
    }
}
