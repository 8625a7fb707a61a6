/*
 * Saves a parts list to the server, reads its CSV import files, normalizes quantity and date input
 * and handles clipboard keys in the detail grid. registData validates the screen and, on check-in
 * only, checks the attachment, looks for unregistered drawings, and builds and uploads a PDF. It
 * then posts one header row and the revision and detail tables built by the ScreenToData methods.
 * While the detail table is built, grid grouping is switched off and on again, and bracketed
 * quantities such as "(3)" are split into a plain value and a flag; uchisuReEditAlpha puts the
 * bracket back. CSV reading uses JudgeEndode for the encoding, JudgeSplitChar on the first two
 * lines for the separator, and splitLine for each line.
 */
using System;
using System.Text;
using System.IO;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Stec.Common.Utility;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.Files;

namespace DrawingManagementParking.Window {
    public partial class GP0001A_Buhinhyo : DmsBaseForm {

        /// <summary>
        /// Columns read from an imported parts list CSV
        /// </summary>
        private DataTable initMeisaiImportColumns() {
            // Holds column names only, with no rows; columns added without a type are strings, and
            // their order is the order they are added here, with quantity D first and A last.
            DataTable importColumns = new DataTable();
            importColumns.Columns.Add(Const.TBW_E_BOM_MEISAI.SURYO_D.ToString());
            importColumns.Columns.Add(Const.TBW_E_BOM_MEISAI.SURYO_C.ToString());
            importColumns.Columns.Add(Const.TBW_E_BOM_MEISAI.SURYO_B.ToString());
            importColumns.Columns.Add(Const.TBW_E_BOM_MEISAI.SURYO_A.ToString());
            importColumns.Columns.Add(Const.TBW_E_BOM_MEISAI.KUMIZU.ToString());
            importColumns.Columns.Add(Const.TBW_E_BOM_MEISAI.KOBAN.ToString());
            importColumns.Columns.Add(Const.TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString());
            importColumns.Columns.Add(Const.TBW_E_BOM_MEISAI.KOJI_KBN.ToString());
            importColumns.Columns.Add(Const.TBW_E_BOM_MEISAI.ZUBAN.ToString());
            importColumns.Columns.Add(Const.TBW_E_BOM_MEISAI.SAGYOU.ToString());
            importColumns.Columns.Add(Const.TBW_E_BOM_MEISAI.HINMEI.ToString());
            importColumns.Columns.Add(Const.TBW_E_BOM_MEISAI.ZAISHITSU.ToString());
            importColumns.Columns.Add(Const.TBW_E_BOM_MEISAI.SUNPOU.ToString());
            importColumns.Columns.Add(Const.TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString());
            importColumns.Columns.Add(Const.TBW_E_BOM_MEISAI.BIKOU.ToString());
            return importColumns;
        }

        /// <summary>
        /// CSV header cell for a label
        /// </summary>
        private string getCSVHeader(LabelId labelid) {
            // The label text is wrapped in full-width brackets and then in double quotes, so a
            // label "X" gives "【X】" inside quotes.
            return "\"【" + DmsLanguage.GetText(labelid) + "】\"";
        }

        /// <summary>
        /// Quotes a value for CSV output
        /// </summary>
        private string csvEdit(string value) {
            // Newlines become spaces so one record stays on one line, and embedded quotes are
            // doubled; for example a"b plus newline plus c becomes "a""b c" in quotes. value must
            // not be null.
            return "\"" + value.Replace("\n", " ").Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Header data from the screen
        /// </summary>
        private DataTable ScreenToData_Header(bool checkIn) {
            // Builds a one-row table; two columns use the form constants CON_TECH_KBN and
            // CON_HEADER_SEIHIN_TEXT instead of TBW_E_BOM_HEADER names.
            DataTable dt = new DataTable();
            dt.Columns.Add(Const.TBW_E_BOM_HEADER.RECORD_ID.ToString());
            dt.Columns.Add(Const.TBW_E_BOM_HEADER.KAITEI_NO.ToString());
            dt.Columns.Add(Const.TBW_E_BOM_HEADER.ZUBAN.ToString());
            dt.Columns.Add(Const.TBW_E_BOM_HEADER.SEIHIN_TYPE.ToString());
            dt.Columns.Add(Const.TBW_E_BOM_HEADER.HINMEI.ToString());
            dt.Columns.Add(Const.TBW_E_BOM_HEADER.KATASHIKI.ToString());
            dt.Columns.Add(CON_TECH_KBN);
            dt.Columns.Add(Const.TBW_E_BOM_HEADER.DRAFTING_NAME.ToString());
            dt.Columns.Add(Const.TBW_E_BOM_HEADER.DRAFTING_DATE.ToString());
            dt.Columns.Add(Const.TBW_E_BOM_HEADER.SAGYONAIYO_A.ToString());
            dt.Columns.Add(Const.TBW_E_BOM_HEADER.SAGYONAIYO_B.ToString());
            dt.Columns.Add(Const.TBW_E_BOM_HEADER.SAGYONAIYO_C.ToString());
            dt.Columns.Add(Const.TBW_E_BOM_HEADER.SAGYONAIYO_D.ToString());
            dt.Columns.Add(Const.TBW_E_BOM_HEADER.KIJI.ToString());
            dt.Columns.Add(CON_HEADER_SEIHIN_TEXT);
            dt.Columns.Add(Const.TBW_E_BOM_HEADER.ATTACH_FILE_NAME.ToString());
            dt.Columns.Add(Const.TBW_E_BOM_HEADER.ATTACH_SAVE_NAME.ToString());
            DataRow dr = dt.NewRow();
            // Record id and revision number come from form fields, not from controls.
            dr[Const.TBW_E_BOM_HEADER.RECORD_ID.ToString()] = receiveRecordId;
            dr[Const.TBW_E_BOM_HEADER.KAITEI_NO.ToString()] = recordKaiteiNo;
            dr[Const.TBW_E_BOM_HEADER.ZUBAN.ToString()] = Lbl_Zuban.Text;
            // SelectedValue can be null when nothing is selected, so it is passed to
            // ConvertUtility with "" as the second argument.
            dr[Const.TBW_E_BOM_HEADER.SEIHIN_TYPE.ToString()] = ConvertUtility.ToString(Cmb_Seihin.SelectedValue, "");
            dr[Const.TBW_E_BOM_HEADER.HINMEI.ToString()] = ConvertUtility.ToString(Txt_Hinmei.Text, "");
            dr[Const.TBW_E_BOM_HEADER.KATASHIKI.ToString()] = ConvertUtility.ToString(Txt_Katashiki.Text, "");
            dr[CON_TECH_KBN] = ConvertUtility.ToString(Cmb_TechKbn.SelectedValue, "");
            dr[Const.TBW_E_BOM_HEADER.DRAFTING_NAME.ToString()] = ConvertUtility.ToString(Txt_DraftingName.Text, "");
            dr[Const.TBW_E_BOM_HEADER.DRAFTING_DATE.ToString()] = ConvertUtility.ToString(Txt_DraftingDate.Text, "");
            dr[Const.TBW_E_BOM_HEADER.SAGYONAIYO_A.ToString()] = ConvertUtility.ToString(Txt_WorkA.Text, "");
            dr[Const.TBW_E_BOM_HEADER.SAGYONAIYO_B.ToString()] = ConvertUtility.ToString(Txt_WorkB.Text, "");
            dr[Const.TBW_E_BOM_HEADER.SAGYONAIYO_C.ToString()] = ConvertUtility.ToString(Txt_WorkC.Text, "");
            dr[Const.TBW_E_BOM_HEADER.SAGYONAIYO_D.ToString()] = ConvertUtility.ToString(Txt_WorkD.Text, "");
            // The article text and the product combo's display text are assigned as they are,
            // without ConvertUtility.
            dr[Const.TBW_E_BOM_HEADER.KIJI.ToString()] = Txt_Kiji.Text;
            dr[CON_HEADER_SEIHIN_TEXT] = Cmb_Seihin.Text;
            // The attachment name is set only when the label has text. The save name is set only
            // on check-in, as recordRecordName plus CON_PDF_EXTENTION, so a temporary save leaves
            // it DBNull.
            if (!string.IsNullOrWhiteSpace(Lbl_TempFile.Text)) {
                dr[Const.TBW_E_BOM_HEADER.ATTACH_FILE_NAME.ToString()] = Lbl_TempFile.Text;
                if (checkIn) {
                    dr[Const.TBW_E_BOM_HEADER.ATTACH_SAVE_NAME.ToString()] = recordRecordName + CON_PDF_EXTENTION;
                }
            }
            dt.Rows.Add(dr);
            return dt;
        }

        /// <summary>
        /// Revision data from the screen
        /// </summary>
        private DataTable ScreenToData_Kaitei() {
            ((DataTable)Spr_Kaitei.DataSource).AcceptChanges();

            // AcceptChanges above commits grid edits and drops rows marked deleted. Clone copies
            // only the schema and ImportRow copies values, so the string pass below changes the
            // copy and not the grid's table.
            DataTable dt = ((DataTable)Spr_Kaitei.DataSource).Clone();
            foreach (DataRow dRow in ((DataTable)Spr_Kaitei.DataSource).Rows) {
                dt.ImportRow(dRow);
            }

            foreach (DataRow dr in dt.Rows) {
                foreach (DataColumn dc in dt.Columns) {
                    // Only cells of type string are rewritten; DBNull and typed values are
                    // skipped.
                    if (dr[dc] != null && dr[dc].GetType() == typeof(string)) {
                        dr[dc] = ConvertUtility.ToString(dr[dc], "");
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Detail data from the screen
        /// </summary>
        private DataTable ScreenToData_Meisai() {

            // Grouping is removed first so that sheet row i lines up with data row i;
            // groupOnSpread restores it afterwards.
            groupOffSpread();

            ((DataTable)Spr_Result.DataSource).AcceptChanges();

            FarPoint.Win.Spread.SheetView sheetView = Spr_Result.ActiveSheet;

            DataTable dt = ((DataTable)Spr_Result.DataSource).Clone();
            // The loop is bounded by the sheet's row count, not the table's, and copies row i of
            // the table for sheet row i.
            for (int i = 0; i < sheetView.Rows.Count; i++) {
                dt.ImportRow(((DataTable)Spr_Result.DataSource).Rows[i]);
            }

            foreach (DataRow dr in dt.Rows) {
                foreach (DataColumn dc in dt.Columns) {
                    object value = dr[dc];
                    if (value != null && value.GetType() == typeof(string)) {
                        dr[dc] = ConvertUtility.ToString(value, "");
                    }
                }
            }

            // Only the A flag column is checked, and all four flag columns are added together when
            // it is missing.
            if (!dt.Columns.Contains(Const.TBW_E_BOM_MEISAI.UCHISU_A_FLG.ToString())) {
                dt.Columns.Add(Const.TBW_E_BOM_MEISAI.UCHISU_A_FLG.ToString());
                dt.Columns.Add(Const.TBW_E_BOM_MEISAI.UCHISU_B_FLG.ToString());
                dt.Columns.Add(Const.TBW_E_BOM_MEISAI.UCHISU_C_FLG.ToString());
                dt.Columns.Add(Const.TBW_E_BOM_MEISAI.UCHISU_D_FLG.ToString());
            }

            // Each row gets plain quantities and UCHISU flags before it is sent; dt is a copy, so
            // the grid keeps its brackets.
            foreach (DataRow dr in dt.Rows) {
                uchisuEdit(dr);
            }

            groupOnSpread();

            DataTable rtn;

            // Rows are sorted by MEISAI_ID parsed as an integer, so "10" comes after "9" and not
            // between "1" and "2". Every row must hold an integer id, or int.Parse throws.
            // CopyToDataTable throws on an empty sequence, so an empty result is returned as a new
            // table without columns.
            if (dt.Rows.Count > 0) {
                int colIdx = dt.Columns.IndexOf(string.Format("{0}", Const.TBW_E_BOM_MEISAI.MEISAI_ID));
                DataTable dt2 = dt.AsEnumerable().OrderBy(s => int.Parse(s[colIdx].ToString())).CopyToDataTable();
                dt = dt2;
                rtn = dt;
            } else {
                rtn = new DataTable();
            }

            return rtn;
        }

        /// <summary>
        /// Splits bracketed quantities A to D into value and flag
        /// </summary>
        private DataRow uchisuEdit(DataRow dr) {
            // The four calls change dr in place and return the same row.
            dr = uchisuEditAlpha(dr, "A");
            dr = uchisuEditAlpha(dr, "B");
            dr = uchisuEditAlpha(dr, "C");
            dr = uchisuEditAlpha(dr, "D");

            return dr;
        }

        /// <summary>
        /// Splits a bracketed quantity into value and flag
        /// </summary>
        private DataRow uchisuEditAlpha(DataRow dr, string alpha) {
            // Column names are joined from constants, for example CON_CONTROL_SURYO + "A" and
            // CON_CONTROL_UCHISU + "A" + CON_CONTROL_FLG. "(3)" becomes "3" with flag "1", while
            // "3" or an empty value stays as it is with flag "0". Only a leading "(" is tested,
            // but every bracket is removed.
            if (dr[CON_CONTROL_SURYO + alpha].ToString().StartsWith("(")) {
                dr[CON_CONTROL_SURYO + alpha] = dr[CON_CONTROL_SURYO + alpha].ToString().Replace("(", "").Replace(")", "");
                dr[CON_CONTROL_UCHISU + alpha + CON_CONTROL_FLG] = "1";
            } else {
                dr[CON_CONTROL_UCHISU + alpha + CON_CONTROL_FLG] = "0";
            }
            return dr;
        }

        /// <summary>
        /// Saves or checks in the parts list
        /// </summary>
        private bool registData(bool checkIn) {
            // These run before validation and before any screen data is read.
            resetMeisaiId(false);
            reorderKaiteiMeisaiId();
            if (checkIn) {
                // Their return values are not read here; whether to stop is decided by
                // validateRegist.
                validateSaiban();
                Validator.ValidateRequired(DmsLanguage.GetText(LabelId.LBL_KATASHIKI), Txt_Katashiki);
            }
            if (!validateRegist(checkIn)) {
                return false;
            }

            if (checkIn) {
                // Every added file that has a local path must be the file at previewPath. Any
                // other local file stops the check-in with EP0018, and rows without a local path
                // are skipped.
                DataTable addedFiles = ucUploadAddedFiles.AllRows;
                foreach (DataRow fileRow in addedFiles.Rows) {
                    if (!string.IsNullOrWhiteSpace(fileRow["LOCAL_PATH"].ToString())) {
                        if (previewPath != fileRow["LOCAL_PATH"].ToString()) {
                            DMSMessageBox.ShowMessage("EP0018");
                            return false;
                        }
                    }
                }

                List<string> zubanList = new List<string>();
                List<string> zubanSagyoList = new List<string>();
                FarPoint.Win.Spread.SheetView sheetView = Spr_Result.ActiveSheet;
                // Collects the grid rows that are not group headers, have status "0", have no
                // record id and do have a drawing number.
                for (int row = 0; row < sheetView.Rows.Count; row++) {
                    if (isGroupHeader(row)) continue;
                    if (sheetView.Cells[row, colIdx_MEISAI_STATUS].Text != "0") continue;
                    if (!string.IsNullOrEmpty(sheetView.Cells[row, colIdx_RECORD_ID].Text)) continue;
                    if (string.IsNullOrEmpty(sheetView.Cells[row, colIdx_Zuban].Text)) continue;

                    // Rows without a work value are listed by drawing number alone, and rows with
                    // one as "drawing work". Duplicates are listed once.
                    if (string.IsNullOrEmpty(sheetView.Cells[row, colIdx_SAGYO].Text)) {
                        string zuban = sheetView.Cells[row, colIdx_Zuban].Text;
                        if (!zubanList.Contains(zuban)) {
                            zubanList.Add(zuban);
                        }
                    } else {
                        string zubanSagyo = sheetView.Cells[row, colIdx_Zuban].Text + " " + sheetView.Cells[row, colIdx_SAGYO].Text;
                        if (!zubanSagyoList.Contains(zubanSagyo)) {
                            zubanSagyoList.Add(zubanSagyo);
                        }
                    }
                }

                // Any drawing-and-work entry blocks the check-in with ES0026, while plain drawing
                // entries only ask QS0003 and the user may go on. For the list A1, B2 the message
                // text is three spaces, A1, a return, three spaces, B2, a return.
                if (zubanSagyoList.Count > 0) {
                    string msg = "   " + string.Join("\r   ", zubanSagyoList) + "\r";
                    DMSMessageBox.ShowMessage("ES0026", msg);
                    return false;
                }
                if (zubanList.Count > 0) {
                    string msg = "   " + string.Join("\r   ", zubanList) + "\r";
                    if (DMSMessageBox.ShowMessage("QS0003", msg) == DialogResult.No) {
                        return false;
                    }
                }

                // An empty path from makePDF means the PDF was not made, and the check-in stops.
                string pdfPath = makePDF(false);
                if (string.IsNullOrEmpty(pdfPath)) {
                    return false;
                }

                using (DmsWebRequest uploadRequest = new DmsWebRequest(this)) {
                    List<DmsFileUploadItem> uploadItems = new List<DmsFileUploadItem>();
                    uploadItems.Add(CreateDmsFileUploadItem(pdfPath));
                    uploadRequest.WebAPI = WebAPIDefine.FILE_UPLOAD;
                    // Result blocks the UI thread until the upload ends. The upload counts as
                    // successful only when the task returns true and there is no message id. Even
                    // then, any entry in ErrorFiles is shown and stops the check-in.
                    Task<bool> uploadTask = uploadRequest.FileuploadAsync(uploadItems, true);
                    if (uploadTask.Result && string.IsNullOrWhiteSpace(uploadRequest.ResMessageId)) {
                        List<DmsRecordFile> errorFiles = uploadRequest.DeserializeObject<List<DmsRecordFile>>("ErrorFiles");
                        if (errorFiles.Count > 0) {
                            DMSMessageBox.ShowProccessErrorBulk(uploadRequest.ProcName, errorFiles);
                            return false;
                        }
                    } else {
                        return false;
                    }
                }
            }

            // The post carries the process type CHECKIN or SAVETEMP, the display revision number,
            // data kind "K" and the three screen tables. The header gets checkIn so that the save
            // name is sent only on check-in.
            using (DmsWebRequest request = new DmsWebRequest(this)) {
                request.ProcId = ProcDefine.REGIST;
                request.ProcName = DmsLanguage.GetText(checkIn ? LabelId.LBL_CHECKIN : LabelId.LBL_SAVE_TEMP);
                request.WebAPI = WebAPIDefine.BOM_SAVE;
                request.SetParams(SAVE_REQ_PARAMS.ProcType.ToString(), checkIn ? "CHECKIN" : "SAVETEMP");
                request.SetParams(SAVE_REQ_PARAMS.DisplayKaiteiNo.ToString(), displayKaiteiNo);
                request.SetParams(DATA_KBN_PARAMS.DataKbn.ToString(), "K");
                request.SetParams(SAVE_REQ_PARAMS.Header.ToString(), ScreenToData_Header(checkIn));
                request.SetParams(SAVE_REQ_PARAMS.Kaitei.ToString(), ScreenToData_Kaitei());
                request.SetParams(SAVE_REQ_PARAMS.Meisai.ToString(), ScreenToData_Meisai());

                // The first argument to DoPostAsync is false when isRyuyo is set and true
                // otherwise; Result waits for the post to finish.
                Task<bool> postTask = isRyuyo ? request.DoPostAsync(false, "") : request.DoPostAsync(true, "");
                if (postTask.Result) {
                    // When the message id does not allow going on, the form closes and the save
                    // reports failure.
                    if (!DmsMessage.IsCanContinu(request.ResMessageId)) {
                        Close();
                        return false;
                    }
                    List<DmsRecordFile> errorRecords = request.DeserializeObject<List<DmsRecordFile>>(SAVE_RES_PARAMS.ErrorRecords.ToString());
                    if (errorRecords != null && errorRecords.Count > 0) {
                        DMSMessageBox.ShowProccessErrorBulk(request.ProcName, errorRecords);
                        return false;
                    }
                    // A message id other than I0001 means failure: with isRyuyo it is shown first,
                    // otherwise false is returned without a message. An empty id or I0001 falls
                    // through to return true.
                    if (isRyuyo && !string.IsNullOrWhiteSpace(request.ResMessageId) && !request.ResMessageId.Equals("I0001")) {
                        DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        return false;
                    }
                    if (!string.IsNullOrWhiteSpace(request.ResMessageId) && !request.ResMessageId.Equals("I0001")) {
                        return false;
                    }
                }
                return postTask.Result;
            }
        }

        /// <summary>
        /// Restores the bracket of a flagged quantity
        /// </summary>
        private void uchisuReEditAlpha(DataRow dr, string alpha) {
            // Reverses uchisuEditAlpha: value "3" with flag "1" becomes "(3)". Equals compares
            // objects, so a DBNull flag doesn't match and the value is left as it is.
            if (dr[CON_CONTROL_UCHISU + alpha + CON_CONTROL_FLG].Equals("1")) {
                dr[CON_CONTROL_SURYO + alpha] = "(" + dr[CON_CONTROL_SURYO + alpha].ToString() + ")";
            }
        }

        /// <summary>
        /// When isShow is false the form closes as soon as it is shown; otherwise it is attached to
        /// the main form. Exceptions are shown rather than rethrown.
        /// </summary>
        private void GP0001A_Buhinhyo_Shown(object sender, EventArgs e) {
            try {
                if (DesignMode) return;

                if (!isShow) {
                    Close();
                    return;
                }

                DrawingManagementParking.Common.CommonAction.SetParentToMain(this, false);

            } catch (Exception ex) {
                ShowException(ex);
            }
        }

        /// <summary>
        /// After an update the main form is refreshed, found either as the direct owner or by
        /// walking the owner chain, with an empty folder-type list. The preview file is deleted on
        /// every close, updated or not.
        /// </summary>
        private void GP0001A_Buhinhyo_FormClosing(object sender, FormClosingEventArgs e) {
            if (isUpdated) {
                Form uOwner = this.Owner ?? this.OwnerForm;
                if (uOwner is G0002P_Main) {
                    ((G0002P_Main)uOwner).Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>());
                } else {
                    DmsBaseForm parentForm = getMainForm((DmsBaseForm)uOwner);
                    if (parentForm != null) {
                        ((G0002P_Main)parentForm).Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>());
                    }

                }
            }

            deletePreviewFile();
        }

        /// <summary>
        /// Main form found through the owner chain
        /// </summary>
        private DmsBaseForm getMainForm(DmsBaseForm currentOwner) {
            // Recursion checks the owner of currentOwner at each step and ends with null when the
            // chain runs out, because the next call gets null. Owners along the chain must be
            // DmsBaseForm, since the cast throws otherwise.
            if (currentOwner == null) {
                return null;
            }
            Form owner = currentOwner.Owner ?? currentOwner.OwnerForm;
            if (owner != null) {
                if (owner is G0002P_Main) {
                    return (G0002P_Main)owner;
                }
            }
            return getMainForm((DmsBaseForm)owner);
        }

        /// <summary>
        /// Encoding of a CSV file
        /// </summary>
        private bool JudgeEndode(string filePath, out Encoding enc) {
            // The whole file is read into memory. Files shorter than 3 bytes return false. The
            // UTF-8 byte order mark EF BB BF selects a UTF-8 encoding that emits a BOM and throws
            // on invalid bytes; anything else is read as Shift_JIS.
            enc = null;
            byte[] sByte = File.ReadAllBytes(filePath);
            if (sByte.Length < 3) {
                return false;
            }
            if (sByte[0] == 0xEF && sByte[1] == 0xBB && sByte[2] == 0xBF) {
                enc = new UTF8Encoding(true, true);
            } else {
                enc = Encoding.GetEncoding("Shift_JIS");
            }
            return true;
        }

        /// <summary>
        /// Separator of a CSV file
        /// </summary>
        private bool JudgeSplitChar(StreamReader sr, string line, out string splitChar) {
            // The caller passes the first line, and this method reads the second line from sr.
            // titleLength is 1 when the first line starts with a quote, so a quoted title "…" and
            // a bare title … both pass the CON_CSV_TITLE check.
            splitChar = string.Empty;
            if (line == null) {
                DMSMessageBox.ShowMessage("ES0015", DmsLanguage.GetText(LabelId.LBL_BOM_FILE));
                return false;
            }
            int titleLength = line.StartsWith("\"") ? 1 : 0;
            if (line.Substring(titleLength).IndexOf(CON_CSV_TITLE) != 0) {
                DMSMessageBox.ShowMessage("ES0015", DmsLanguage.GetText(LabelId.LBL_BOM_FILE));
                return false;
            }
            string line2 = sr.ReadLine();
            // The second line is assumed to be quoted the same way as the first. It must be long
            // enough to hold quote, CON_CSV_KANRI_NO, quote and one more character.
            if (line2 == null || line2.Length < titleLength * 2 + CON_CSV_KANRI_NO.Length + 1) {
                DMSMessageBox.ShowMessage("ES0015", DmsLanguage.GetText(LabelId.LBL_BOM_READ_FORMAT));
                return false;
            }
            // The separator is the character right after the management-number cell; if
            // CON_CSV_KANRI_NO had 4 characters and the line were quoted, it would be read at
            // index 1 + 4 + 1 = 6.
            splitChar = line2.Substring(titleLength + CON_CSV_KANRI_NO.Length + titleLength, 1); ;
            // Only a comma or a tab is accepted.
            if (!splitChar.Equals(",") && !splitChar.Equals("\t")) {
                DMSMessageBox.ShowMessage("ES0015", DmsLanguage.GetText(LabelId.LBL_BOM_READ_FORMAT));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Splits a CSV line
        /// </summary>
        private string[] splitLine(string line, string splitChar) {
            // Scans one character at a time and tracks whether it is inside quotes. A separator
            // inside quotes is kept as text. A doubled quote inside quotes adds one literal quote:
            // the first one appends and toggles off, and the second toggles back on. With a comma,
            // "a""b",c gives a"b and c.
            string bufText = string.Empty;
            string setText = string.Empty;
            bool dQuotation = false;
            List<string> rtnAry = new List<string>();
            for (int i = 0; i < line.Length; i++) {
                bufText = line.Substring(i, 1);
                if (bufText.Equals("\"")) {
                    if (dQuotation && i + 1 < line.Length && line.Substring(i + 1, 1).Equals("\"")) {
                        setText += bufText;
                    }
                    dQuotation = !dQuotation;

                } else if (bufText.Equals(splitChar) & dQuotation) {
                    setText += bufText;

                } else if (bufText.Equals(splitChar) && !dQuotation) {
                    rtnAry.Add(setText);
                    setText = string.Empty;
                } else {
                    setText += bufText;
                }
            }
            // The last field is always added, so an empty line gives one empty field and a
            // trailing separator gives a trailing empty field.
            rtnAry.Add(setText);
            return rtnAry.ToArray();
        }

        /// <summary>
        /// Whether more than one row is selected
        /// </summary>
        private bool isMultiRow(DmsSpread spread) {
            // Returns true when any selection spans more than one row or two selections start on
            // different rows. Ctrl-clicking two cells of the same row gives false.
            FarPoint.Win.Spread.SheetView sheetView = spread.ActiveSheet;
            int rownum = -1;
            for (int selcnt = 0; selcnt < sheetView.SelectionCount; selcnt++) {
                FarPoint.Win.Spread.Model.CellRange selCell = sheetView.GetSelection(selcnt);
                if (selCell.RowCount > 1) return true;

                if (rownum == -1) {
                    rownum = selCell.Row;
                } else {
                    if (rownum != selCell.Row) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Normalizes an entered quantity
        /// </summary>
        private string editSuryo(string suryo) {
            // A leading ASCII "-" becomes brackets, full-width brackets become ASCII, and
            // full-width digits are shifted by their offset from '０'. For example, "-5" gives
            // "(5)" and "（１２）" gives "(12)".
            if (string.IsNullOrWhiteSpace(suryo)) return string.Empty;
            string rstr = suryo;
            if (rstr.StartsWith("-")) {
               rstr = "(" + rstr.Substring(1) + ")";
            }
            rstr = rstr.Replace("（", "(").Replace("）", ")");
            rstr = Regex.Replace(rstr, "[０-９]", m => ((char)(m.Value[0] - '０' + '0')).ToString());
            return rstr;
        }

        /// <summary>
        /// Formats a date value
        /// </summary>
        private string reEditDate(string value, bool isErrClear) {
            // Parsing uses the current culture, and "/" in the output format is the culture's date
            // separator. When parsing fails, the value is cleared if isErrClear is set and
            // returned unchanged otherwise.
            DateTime dateVal;
            if (DateTime.TryParse(value, out dateVal)) {
                return dateVal.ToString("yyyy/MM/dd");
            } else
                return isErrClear ? string.Empty : value;
        }

        /// <summary>
        /// Copy, cut, paste and delete in the detail grid
        /// </summary>
        private void Spr_Result_KeyDown(object sender, KeyEventArgs e) {
            // Group header rows and keys other than Ctrl+C, Ctrl+X, Ctrl+V and Delete are ignored.
            FarPoint.Win.Spread.SheetView sheetView = Spr_Result.ActiveSheet;
            if (isGroupHeader(sheetView.ActiveCell.Row.Index)) return;

            KEY_TYPE keyType;
            if (!IsClipBoardProc(e, out keyType)) return;

            Dictionary<int, int> selectedRange;
            List<int> selectedIndexes;
            GetSelectedRange(out selectedRange, out selectedIndexes);
            // Entries 0 and 2 of the range are used as the start row and start column.
            int startRow = selectedRange[0];
            int startCol = selectedRange[2];

            if (keyType == KEY_TYPE.COPY || keyType == KEY_TYPE.CUT) {
                string copyText = GetClipboardCopyString(selectedRange, selectedIndexes);
                if (!string.IsNullOrWhiteSpace(copyText)) {
                    Clipboard.SetText(copyText);
                }
                if (keyType == KEY_TYPE.COPY) return;
            }

            // A disabled temporary-save button makes the grid read-only for cut, delete and paste;
            // copy still works.
            if (!Btn_SaveTemp.Enabled) {
                return;
            }

            if (keyType == KEY_TYPE.CUT || keyType == KEY_TYPE.DELETE) {
                List<string> resetCells = GetResetValueList(selectedRange);
                foreach (string cell in resetCells) {
                    // Each reset cell comes as a "row,col" string and is passed as a change event
                    // so the grid's per-cell change handling runs.
                    string[] pos = cell.Split(new char[] { ',' });
                    cellData_GeneralEvents(sender, new FarPoint.Win.Spread.ChangeEventArgs(Spr_Result.GetRootWorkbook(), int.Parse(pos[0]), int.Parse(pos[1])));
                }
            } else if (keyType == KEY_TYPE.PASTE) {
                if (!Clipboard.ContainsText()) {
                    return;
                }
                string[][] pasteValues;
                if (!GetClipboardPasteString(out pasteValues)) {
                    return;
                }
                // Rows are added when the paste runs past the end of the sheet: 5 pasted rows at
                // start row 8 of a 10-row sheet need 5 - (10 - 8) = 3 new rows.
                int addCount = pasteValues.Length - (sheetView.RowCount - startRow);
                if (addCount > 0) {
                    for (int i = 0; i < addCount; i++) {
                        Btn_Addrow_Click(sender, new EventArgs());
                    }
                }
                SetPasteValueList(pasteValues, startRow, startCol);
            }
        }

        /// <summary>
        /// Whether the key is a clipboard operation
        /// </summary>
        private bool IsClipBoardProc(KeyEventArgs e, out KEY_TYPE type) {
            // KeyData includes the modifiers, so the match is exact: Ctrl+Shift+C is not handled,
            // and Delete only counts without modifiers. When false is returned, the COPY type has
            // no meaning.
            bool isProc = false;
            type = KEY_TYPE.COPY;
            if (e.KeyData == (Keys.C | Keys.Control)) {
                isProc = true;
            } else if (e.KeyData == (Keys.X | Keys.Control)) {
                isProc = true;
                type = KEY_TYPE.CUT;
            } else if (e.KeyData == (Keys.V | Keys.Control)) {
                isProc = true;
                type = KEY_TYPE.PASTE;
            } else if (e.KeyData == Keys.Delete) {
                isProc = true;
                type = KEY_TYPE.DELETE;
            }
            return isProc;
        }
    }
}
