/*
 * Validates rows of the Spr_ShijishoMeisai spread, saves header and detail data through
 * DmsWebRequest, imports a 36-row Excel sheet into the header controls and the detail spread, and
 * writes header and detail rows to a CSV file. The validators color the failing cell, make it
 * active and scroll to it before throwing LogicException, so the exception is what stops the
 * calling flow. DoSaveProcess renumbers MEISAI_NO from the on-screen sort order, then posts either
 * a plain or a multipart request depending on whether upload files exist, and sets isUpdated only
 * on full success. Btn_ImportShijishoExcel_Click picks a mode from the check boxes, may call
 * DoSaveProcess first, and then fills the spread from a mode-specific builder. The CSV helpers
 * quote every field and swap newlines for CSV_NEW_LINE, which DecodeCsv reverses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Threading.Tasks;
using Stec.Common;
using Stec.Common.Utility;
using Stec.Common.Exception;
using Stec.FormControl;
using FarPoint.Win.Spread;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using ExcelDataReader;

using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Const;
using DrawingManagementCommon;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Const;
using DrawingManagementCommon.Files;
using static DrawingManagementCommon.Const.DmsConstDefine;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;
using NPOI.SS.Formula.Functions;

namespace DrawingManagementParking.Window
{
    public partial class GP0002_Shijisho : DmsBaseForm
    {
        // 必須入力チェック
        private void ValidateRequired(DmsSpread spread, int rowIndex, int columnIndex, string itemName)
        {
            // スプレッドの値を取得
            SheetView sheetView = spread.ActiveSheet;
            // Reads the cell's displayed Text, so both a null and an empty value count as missing
            // in the check below.
            string cellText = sheetView.Cells[rowIndex, columnIndex].Text;

            // 必須項目チェック
            if (string.IsNullOrEmpty(cellText))
            {
                // The cell is colored, activated and scrolled into view before the throw, so the
                // user is already on the offending cell when the message appears; DoSaveProcess
                // clears earlier colors before validating.
                sheetView.Cells[rowIndex, columnIndex].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                sheetView.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(VerticalPosition.Nearest, HorizontalPosition.Nearest);
                // E0001 receives only the item name as its message argument.
                throw new LogicException("E0001", itemName);
            }
        }

        // 作業入力チェック
        private void ValidateSagyo(DmsSpread spread, int rowIndex, int columnIndex, string itemName)
        {
            // スプレッドの値を取得
            SheetView sheetView = spread.ActiveSheet;
            string cellText = sheetView.Cells[rowIndex, columnIndex].Text;

            // An empty SAGYO is accepted; only a value that is present is constrained.
            if (string.IsNullOrEmpty(cellText))
            {
                return;
            }
            // The length test limits the value to one character, which must then match [A-Z]; e.g.
            // "B" passes, while "AB" fails on length alone.
            if (cellText.Length != 1 || !StringUtility.IsMatch(cellText, @"[A-Z]"))
            {
                sheetView.Cells[rowIndex, columnIndex].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                sheetView.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(VerticalPosition.Nearest, HorizontalPosition.Nearest);

                // The extra arguments pass the allowed range, A to Z, into the message.
                throw new LogicException("E0025", itemName, "A", "Z");
            }
        }

        //図番存在チェック
        private void ValidateZuban(DmsSpread spread, int rowIndex)
        {
            // スプレッドの値を取得
            SheetView sheetView = spread.ActiveSheet;
            // A non-empty RECORD_ID_MEISAI marks a row that is already stored, and such rows skip
            // this check.
            string RecordIdMeisai = sheetView.Cells[rowIndex, meisaiColumnIndex.RECORD_ID_MEISAI].Text;

            // 登録済みの明細の場合はチェック不要
            if (!string.IsNullOrEmpty(RecordIdMeisai))
            {
                return;
            }

            // 図番、作用の入力有無を確認する
            string Zuban = sheetView.Cells[rowIndex, meisaiColumnIndex.ZUBAN].Text;
            string Sagyo = sheetView.Cells[rowIndex, meisaiColumnIndex.SAGYO].Text;
            // Returns without error when either ZUBAN or SAGYO is empty, so only an unsaved row
            // with both filled goes on to the error below.
            if (string.IsNullOrEmpty(Zuban) || string.IsNullOrEmpty(Sagyo))
            {
                return;
            }

            // Every row that reaches this point fails: the ZUBAN cell is marked and made active,
            // then E0106 is raised with the label text as its argument.
            sheetView.Cells[rowIndex, meisaiColumnIndex.ZUBAN].BackColor = DmsConstColor.ERROR_BACK_COLOR;
            sheetView.SetActiveCell(rowIndex, meisaiColumnIndex.ZUBAN);
            spread.ShowActiveCell(VerticalPosition.Nearest, HorizontalPosition.Nearest);
            throw new LogicException("E0106", DmsLanguage.GetText(LabelId.SelhinHyojiHyo));

        }

        #region 共通処理

        // 登録処理
        private async void Btn_Regist_Click(object sender, EventArgs e)
        {
            // 保存のみ
            DoSaveProcess(true);
        }

        // 保存処理
        /// <summary>
        /// 指示書データを保存する際の保存共通処理
        /// </summary>
        /// <param name="isSave">登録の場合はTrue、一時保存の場合はFalse</param>
        /// <param name="isShowMessage">メッセージを表示するか</param>
        /// <returns></returns>
        private bool DoSaveProcess(bool isSave, bool isShowMessage = true, bool isFileSave = false, bool isTemplateFileSave = false)
        {
            // Clears earlier error colors on the form and resets the detail spread's colors before
            // validating, so only cells flagged by this run stay highlighted.
            Validator.ResetErrorColor(this);
            ChangeBackColorMaisaiSpread();

            // 画面の入力チェックを行う
            ValidateSave(isSave);

            // The ZUBAN/SAGYO scan below only runs for a registration (isSave true), not for a
            // temporary save.
            if (isSave)
            {
                List<string> zubanErrorList = new List<string>();
                List<string> zubanAndSagyoErrorList = new List<string>();

                // Gathers unsaved, non-empty rows that have a ZUBAN into two de-duplicated lists:
                // ZUBAN alone, and ZUBAN together with SAGYO.
                for (int i = 0; i < Spr_ShijishoMeisai.ActiveSheet.RowCount; i++)
                {
                    if (IsEmptyMeisaiRecord(i))
                    {
                        continue;
                    }

                    // Rows that already carry a RECORD_ID_MEISAI are stored records and are left
                    // out of both lists.
                    if (!string.IsNullOrEmpty(Spr_ShijishoMeisai.ActiveSheet.Cells[i, meisaiColumnIndex.RECORD_ID_MEISAI].Text))
                    {
                        continue;
                    }

                    string zuban = Spr_ShijishoMeisai.ActiveSheet.Cells[i, meisaiColumnIndex.ZUBAN].Text;
                    string sagyo = Spr_ShijishoMeisai.ActiveSheet.Cells[i, meisaiColumnIndex.SAGYO].Text;

                    if (string.IsNullOrEmpty(zuban))
                    {
                        continue;
                    }

                    // 図番のみ
                    if (string.IsNullOrEmpty(sagyo))
                    {
                        string zubanStr = zuban;
                        if (!zubanErrorList.Contains(zubanStr))
                        {
                            zubanErrorList.Add(zubanStr);
                        }
                    }
                    // 図番+作用
                    else
                    {
                        // The pair is joined with one space; e.g. ZUBAN "X-100" and SAGYO "A" give
                        // "X-100 A", and the same pair on two rows is listed only once.
                        string zubanAndSagyo = zuban + " " + sagyo;
                        if (!zubanAndSagyoErrorList.Contains(zubanAndSagyo))
                        {
                            zubanAndSagyoErrorList.Add(zubanAndSagyo);
                        }
                    }
                }

                // The ZUBAN plus SAGYO list is a hard stop: the message is shown and the save
                // returns false without asking.
                if (zubanAndSagyoErrorList.Count > 0)
                {
                    // Each entry is indented by three spaces and followed by a carriage return;
                    // e.g. two entries give "   X-100 A\r   Y-200 B\r".
                    string zubanAndSagyoMessagePart = "   " + string.Join("\r   ", zubanAndSagyoErrorList) + "\r";
                    DMSMessageBox.ShowMessage("ES0026", zubanAndSagyoMessagePart);
                    return false;
                }


                // The ZUBAN-only list is just a warning: answering No cancels the save, and any
                // other answer carries on.
                if (zubanErrorList.Count > 0)
                {
                    string zubanMessagePart = "   " + string.Join("\r   ", zubanErrorList) + "\r";
                    if (DMSMessageBox.ShowMessage("QS0003", zubanMessagePart) == DialogResult.No)
                    {
                        return false;
                    }
                }
            }

            // アップロードファイル登録
            if (isFileSave)
            {
                // Adds the imported Excel file, using the label text and the excelFilePath field,
                // before ValidateFiles and GetUploadFileList are called below.
                AddRegistedFile(Lbl_ExcelFileName.Text, excelFilePath);
            }
            else if (isTemplateFileSave)
            {
            }

            // When ValidateFiles returns false, the save ends with false before any request is
            // built.
            if (!ValidateFiles())
            {
                return false;
            }

            // 前処理のエラー表示をもとに戻す
            StatusMessage = "";

            // 画面の入力情報（ヘッダー情報）を基に保存用データセットを作成する
            Dictionary<string, string> headerData = GetHeaderData();

            // 保存用データセットを作成して保存する(ファイルがある場合はマルチパートで保存)
            List<DmsFileUploadItem> uploadFileList = GetUploadFileList();

            // 登録前にすべてのレコードのMEISAI_NOを昇順で振り直す
            ((DataTable)Spr_ShijishoMeisai.DataSource).AcceptChanges();
            // AcceptChanges above commits pending edits; Select with "1=1" returns every row,
            // ordered by SORT_NO_GAMEN, so MEISAI_NO follows the on-screen order.
            DataRow[] dataRowArray = ((DataTable)Spr_ShijishoMeisai.DataSource).Select("1=1", SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString());
            // Numbering starts at 1 and is stored as a string; e.g. rows with SORT_NO_GAMEN 30,
            // 10, 20 get MEISAI_NO 3, 1, 2.
            int mesaiNoix = 1;
            foreach (DataRow row in dataRowArray)
            {
                // These rows belong to the spread's DataSource, so the renumbering also changes
                // the table bound to the screen.
                row[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = mesaiNoix.ToString();
                mesaiNoix++;
            }

            // CopyToDataTable throws when the array is empty, so an empty array takes a copy of
            // the detail table's structure instead.
            DataTable meisaiRecord = dataRowArray.Length > 0 ? dataRowArray.CopyToDataTable() : ((DataTable)Spr_ShijishoMeisai.DataSource).Clone();
            // CopyToDataTable and Clone both create a new table, so resetNonUsingColumnData and
            // editUchisu change only the copy that is sent, not the bound table.
            resetNonUsingColumnData(meisaiRecord);

            editUchisu(meisaiRecord);

            // The request is disposed on every return path inside this block.
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                // The file-upload endpoint is used only when GetUploadFileList returned at least
                // one item; otherwise the plain save endpoint is used.
                request.WebAPI = (uploadFileList.Count > 0) ?
                    WebAPIDefine.P0002_SHIJISHO_FILEUPLOAD_SAVE : WebAPIDefine.P0002_SHIJISHO_SAVE;

                request.ProcId = ProcDefine.P0002_SHIJISHO;
                // isSave selects both the process name used in messages and the ProcType
                // parameter: SAVE for a registration, SAVETEMP for a temporary save.
                if (isSave)
                {
                    request.ProcName = DmsLanguage.GetText(LabelId.ShijishoTorokuSyori);
                    request.SetParams(SAVE_REQUEST_PARAMETERS.ProcType.ToString(), PROC_TYPE.SAVE.ToString());
                }
                else
                {
                    request.ProcName = DmsLanguage.GetText(LabelId.ShijishoHozonSyori);
                    request.SetParams(SAVE_REQUEST_PARAMETERS.ProcType.ToString(), PROC_TYPE.SAVETEMP.ToString());
                }
                request.SetParams(SAVE_REQUEST_PARAMETERS.shijiShoHeader.ToString(), headerData);
                request.SetParams(SAVE_REQUEST_PARAMETERS.shijiShoMeisai.ToString(), meisaiRecord);
                // Both paths send the same header and detail parameters; the upload path sends the
                // files along with them.
                Task<bool> response = uploadFileList.Count > 0 ?
                    request.FileuploadAsync(uploadFileList) : request.DoPostAsync();

                // Result waits for the request to finish, which is how this non-async method gets
                // its bool.
                if (response.Result)
                {
                    if (isSave)
                    {
                        // Per-record errors are read only for a registration; any entry shows the
                        // bulk error list and ends with false.
                        List<DmsRecordFile> errorRecords = request.DeserializeObject<List<DmsRecordFile>>(
                            SAVE_RESPONSE_PARAMETERS.ErrorRecords.ToString());
                        if (errorRecords != null && errorRecords.Count > 0)
                        {
                            // エラー一覧を表示
                            DMSMessageBox.ShowProccessErrorBulk(request.ProcName, errorRecords);
                            return false;
                        }
                    }

                    // サーバーエラー発生
                    if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        // A non-blank ResMessageId from the server is shown with its arguments,
                        // and the result is false even though the call itself returned true.
                        DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        return false;
                    }

                    // isShowMessage lets callers save without the completion message, as the Excel
                    // import does with DoSaveProcess(true, false).
                    if (isShowMessage)
                    {
                        DMSMessageBox.ShowMessage("I0001", request.ProcName);
                    }
                    // isUpdated is set only after a successful call with no record errors and no
                    // server message.
                    isUpdated = true;
                }

                // When the request returns false, none of the checks above ran and isUpdated keeps
                // its earlier value.
                return response.Result;

            } // end using
        }

        /// <summary>
        /// 行の各セルから改行コードと末尾の空白を削除する
        /// </summary>
        private void removeLineCodes(int rowIdx)
        {
            // Walks every column of the given row in the detail spread.
            var sheet = Spr_ShijishoMeisai.ActiveSheet;
            for (int j = 0; j < sheet.Columns.Count; j++)
            {
                string cellValue = sheet.Cells[rowIdx, j].Text;

                // Whitespace-only cells are emptied; other cells lose every CR and LF through
                // replaceLineBreak with its empty default replacement.
                if (string.IsNullOrWhiteSpace(cellValue))
                {
                    cellValue = string.Empty;
                }
                else
                {
                    cellValue = replaceLineBreak(cellValue);
                }

                // ZUBAN is trimmed at both ends and every other column only at the end; e.g. "
                // AB-1 \r\n" becomes "AB-1" in ZUBAN but " AB-1" elsewhere.
                sheet.Cells[rowIdx, j].Text = j == meisaiColumnIndex.ZUBAN ? cellValue.Trim() : cellValue.TrimEnd();
            }
        }

        /// <summary>
        /// CSV書き込み対象レコード作成
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        private string CreateNewLineCsvFormat(List<object> record)
        {
            // Fields are separated by commas with none before the first or after the last; e.g.
            // the list "a", true gives "a","1".
            var buffer = new StringBuilder();
            for (int i = 0; i < record.Count; i++)
            {
                if (i != 0)
                {
                    buffer.Append(',');
                }
                buffer.Append(EncodeCsv(record[i]));
            }
            return buffer.ToString();
        }

        /// <summary>
        /// 値をCSVの項目形式に変換する
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string EncodeCsv(object value)
        {
            var buffer = new StringBuilder();
            // Every value is wrapped in double quotes, and booleans are written as "1" for true
            // and "0" for false.
            if (value is bool)
            {
                if ((bool)value)
                {
                    buffer.Append(@"""");
                    buffer.Append("1");
                    buffer.Append(@"""");
                }
                else
                {
                    buffer.Append(@"""");
                    buffer.Append("0");
                    buffer.Append(@"""");
                }
            }
            else if (value is string)
            {
                // Embedded quotes are doubled, e.g. ab"c becomes ab""c, and each
                // Environment.NewLine sequence is replaced by CSV_NEW_LINE so the field stays on
                // one output line.
                value = ((string)value).Replace(@"""", @"""""");
                value = ((string)value).Replace(Environment.NewLine, CSV_NEW_LINE);
                buffer.Append(@"""");
                buffer.Append(value);
                buffer.Append(@"""");
            }
            else
            {
                // Other values go through StringBuilder.Append(object), which writes the value's
                // ToString(); null writes nothing, giving an empty quoted field.
                buffer.Append(@"""");
                buffer.Append(value);
                buffer.Append(@"""");
            }
            return buffer.ToString();
        }

        /// <summary>
        /// CSVインポート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_ImportCSV_Click(object sender, EventArgs e)
        {
            DataTable resData = null;
            bool submitResult = false;
            var requestParams = new Dictionary<string, object>();
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
            }
        }

        /// <summary>
        /// CSVの1行を項目ごとに分割し、引用符と改行のエスケープを解除する
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string[] DecodeCsv(string value)
        {
            // Splits on the quote-comma pair that closes every field except the last; e.g. "a","b"
            // splits into "a and "b".
            var tokens = new[] { "\"," };
            string[] parts = value.Split(tokens, StringSplitOptions.None);

            if (parts.Length > 0)
            {
                for (int i = 0; i < parts.Length; i++)
                {
                    // Removes the leading quote from each part, so the example becomes a and b".
                    parts[i] = parts[i].Substring(1);
                }

                // Only the last part still ends with its closing quote, which is cut here, so the
                // example ends as a and b.
                parts[parts.Length - 1] = parts[parts.Length - 1].Substring(0, parts[parts.Length - 1].Length - 1);

                for (int i = 0; i < parts.Length; i++)
                {
                    // Undoes EncodeCsv: doubled quotes become single quotes and CSV_NEW_LINE
                    // becomes Environment.NewLine.
                    parts[i] = parts[i].Replace(@"""""", @"""");
                    parts[i] = parts[i].Replace(CSV_NEW_LINE, Environment.NewLine);
                }
            }

            return parts;
        }

        /// <summary>
        /// Only the exact string "1" maps to true; "0", an empty string, null or " 1" all give
        /// false.
        /// </summary>
        private bool ConversionFlgValue(string flg)
        {
            if ("1".Equals(flg))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 日付文字列を指定の書式で変換する（変換できない場合はnull）
        /// </summary>
        /// <param name="targetValue"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        private System.Nullable<System.DateTime> InspectionDateTimeFormat(string targetValue, string format)
        {
            // Parses against the exact format with the current culture; any text that does not
            // match exactly, including null or empty, gives null instead of throwing.
            CultureInfo provider = CultureInfo.CurrentCulture;

            DateTimeStyles styles = DateTimeStyles.None;
            DateTime date;

            if (DateTime.TryParseExact(targetValue, format, provider, styles, out date))
            {
                return date;
            }

            return null;
        }

        // 内数判定："(数値)"の形式の場合は内数とする
        private bool IsUchisuu(string number)
        {
            // A null or empty string is never treated as a bracketed number.
            if (string.IsNullOrEmpty(number))
            {
                return false;
            }

            // The first character must be '(' and the last ')', and the text between must parse as
            // a double; e.g. "(3)" and "(1.5)" give true, while "3", "()" and "(x)" give false.
            if (number[0].Equals('(') && number[number.Length - 1].Equals(')'))
            {
                double parsedValue;

                var convNumber = number.Substring(1, number.Length - 2);
                if (double.TryParse(convNumber, out parsedValue))
                {
                    return true;
                }

                return false;
            }

            return false;
        }


        // 数値を整形：数値でない場合は空文字を返す。内数チェック時は括弧を外して判定する
        private string InspectionNumberFormat(string number, bool isCheckUchisuu = false)
        {
            var nbr = number;

            // With isCheckUchisuu, a bracketed number is unwrapped first, so "(3)" yields "3";
            // without it "(3)" does not parse and yields an empty string.
            if (isCheckUchisuu && IsUchisuu(nbr))
            {
                nbr = nbr.Substring(1, number.Length - 2);
            }

            double parsedValue;

            // Returns the original text, not a reformatted number, when it parses as a double;
            // otherwise, null included, an empty string.
            if (double.TryParse(nbr, out parsedValue))
            {
                return nbr;
            }

            return string.Empty;
        }

        // １６－１票インポート
        private async void Btn_ImportShijishoExcel_Click(object sender, EventArgs e)
        {
            var excelFileServerPath = string.Empty;

            Dictionary<string, DataTable> filterdDataSet = null;

            var workTable = new DataTable();

            var mode = "";
            var resHeaderData = default(DataTable);
            // The mode comes from the first checked option in this order; Chk_Sen together with
            // Txt_KakePro also gives SENIN.
            if (this.Txt_Yuzai.Checked)
            {
                mode = "YUZAI";
            }
            else if (this.Txt_SenInorSenIgai.Checked)
            {
                mode = "SENIN";
            }
            else if(Chk_Sen.Checked && Txt_KakePro.Checked)
            {
                mode = "SENIN";
            }
            else if (this.Txt_SenIgai.Checked)
            {
                mode = "SENIGAI";
            }
            else
            {
                // With none of those options checked nothing is imported: the current record may
                // be reset, an empty table is bound, and the method returns.
                mode = "ALL";
                DataTable dummy = new DataTable();

                if (!Spr_ShijishoMeisai.ActiveSheet.RowCount.Equals(0))
                {
                    // Asked only when the spread has rows; Cancel keeps them, and any other answer
                    // resets through DoResetProcess using the current header record id.
                    if(DialogResult.Cancel == DMSMessageBox.ShowMessage("QS0302"))
                        return;
                    else
                    {

                        await DoResetProcess(Guid.Parse(recordIdShijishoHeader));
                    }
                }

                ((FarPoint.Win.Spread.FpSpread)Spr_ShijishoMeisai).DataSource = (DataTable)dummy.Copy();

                return;
                
            }

            // The table returned by ImportExcel holds the sheet rows, and the layout checks below
            // expect exactly 36 of them.
            var sheet = ImportExcel(filterdDataSet);

            // 見開きチェック
            if (sheet.Rows.Count != 36)
            {
                DMSMessageBox.ShowMessage("E9216", "I", "36");
                return;
            }


            // The second item of the first row is read as the local file path; if no file exists
            // there, E0050 is shown and the import stops.
            var workFilePath = ((DataRow[])sheet.Select())[0].ItemArray[1].ToString();

            //ファイルパスチェック
            if (!File.Exists(workFilePath))
            {
                DMSMessageBox.ShowMessage("E0050");
                return;
            }

            excelFileServerPath = workFilePath;

            // DataRow.Table returns the owning table, so resHeaderData is the sheet table itself,
            // and FILE_PATH_EXCEL and EDITABLE are read from its first row.
            resHeaderData = ((DataRow[])sheet.Select())[1].Table;

            // Any exception in this check is caught and ignored, so a missing column or an
            // unrecognised file name lets the import continue.
            try
            {
                // 対象以外のシートの場合
                var filePath = resHeaderData.Rows[0]["FILE_PATH_EXCEL"].ToString();
                // GetMode derives a mode from the file name; a non-empty result that differs from
                // the checked mode stops the import with one of three messages chosen by the
                // derived mode.
                var mode2 = new NdmsCommon().GetMode(Path.GetFileName(filePath));

                if (!string.IsNullOrEmpty(mode2) && mode != mode2)
                {
                    DMSMessageBox.ShowMessage(mode2.Equals("YUZAI") ? "E9225" : mode2.Equals("SENIN") ? "E9226" : "E9227");
                    return;
                }
            }
            catch (Exception) { }

            // 仕様書編集権限警告
            if (Int16.Parse(resHeaderData.Rows[0]["EDITABLE"].ToString()) == (Int16)EDITABLE.NG)
            {
                // The Yes/No warning is shown only when EDITABLE equals EDITABLE.NG; answering No
                // cancels the import.
                string msgPart = DmsLanguage.GetText(LabelId.ExcelKoushin);
                if (DialogResult.No == DMSMessageBox.ShowMessage(DmsConstDefine.DmsWarningMessageID.WR0023_HenkousaremasuYesNoNo.ToString(), msgPart))
                {
                    return;
                }
            }

            // 保存前の場合はメッセージを表示する
            while (!DoProcessAfterSave(isShowMessage: false))
            {
                // No　の場合は取り込み処理を中止する
                if (DialogResult.No == DMSMessageBox.ShowMessage("QS0017"))
                {
                    // The loop keeps asking while DoProcessAfterSave(isShowMessage: false) returns
                    // false, and answering No ends the import.
                    return;
                }

                // Yesの場合は保存してから取り込み処理を行う
                if (DoSaveProcess(true, false) == true)
                {
                    // A successful silent save leaves the loop; a failed save repeats the check
                    // and asks the question again.
                    break;
                }
            }

            // ヘッダー情報にRecord_Idを保持
            if (resHeaderData != null && resHeaderData.Columns.Contains(TBW_SHIJISHO_HEADER.RECORD_ID.ToString()))
            {
                //取り込んだ追加依頼の同じRecordが存在する場合は、取り込みを行わない
                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    // Searches for stored headers that match the imported header table; any rows
                    // in searchExistHeader are listed with E9074 and the import stops.
                    request.WebAPI = WebAPIDefine.P0002_SHIJISHO_SEARCH;
                    request.ProcId = ProcDefine.P0002_SHIJISHO;
                    request.ProcName = DmsLanguage.GetText(LabelId.Kensaku);
                    request.SetParams(SEARCH_REQUEST_PARAMETERS.ExcelHeader.ToString(), resHeaderData);

                    // A search call that returns false is not reported here, and the import goes
                    // on.
                    var headerSearchResult = await request.DoPostAsync(false);
                    if (headerSearchResult)
                    {
                        DataSet getData = request.ResponseData;

                        if (!getData.Tables[SEARCH_RESPONSE_PARAMETERS.searchExistHeader.ToString()].Rows.Count.Equals(0))
                        {
                            DMSMessageBox.ShowProccessErrorBulk("E9074", getData.Tables[SEARCH_RESPONSE_PARAMETERS.searchExistHeader.ToString()]);
                            return;
                        }
                    }
                }

                // Keeps the imported RECORD_ID, or creates a new GUID when the sheet has none, and
                // writes it back; ImportShijishoSenIgai later stamps the same id on its detail
                // rows.
                recordIdShijishoHeader = resHeaderData.Rows[0][TBW_SHIJISHO_HEADER.RECORD_ID.ToString()].ToString();
                if (string.IsNullOrEmpty(recordIdShijishoHeader))
                {
                    recordIdShijishoHeader = Guid.NewGuid().ToString();
                }
                resHeaderData.Rows[0][TBW_SHIJISHO_HEADER.RECORD_ID.ToString()] = recordIdShijishoHeader;
                resHeaderData.Columns.Remove("EDITABLE");// 編集権限はヘッダー情報に保持しないので削除する
                              
                // ヘッダーに情報をセット
                SetHeaderData(resHeaderData);
            }

            // meisaiSheetを加工しdatatableに情報を作成
            DataTable meisaiData = null;
            // SENIGAI fills the screen itself in ImportShijishoSenIgai and returns early, skipping
            // the merge, the flag prompts and the YUZAI confirmation below.
            switch (mode)
            {
                case "YUZAI":
                    meisaiData = CreateMeisaiTableYuzai(sheet);
                    break;
                case "SENIN":
                    meisaiData = CreateMeisaiTableSenIn(sheet);
                    break;
                case "SENIGAI":
                    ImportShijishoSenIgai(sheet);
                    excelFilePath = workFilePath;
                    Lbl_ExcelFileName.Text = Path.GetFileName(excelFileServerPath);
                    return;
                case "ALL":
                    meisaiData = CreateMeisaiTableYA(sheet);

                    break;
            }

            // A null meisaiData means only the header was imported; unless
            // DoProcessAfterSave(true) ends the import here, the bound table is kept with its
            // empty rows removed.
            if (meisaiData == null)
            {
                // 指示書（全て）でない場合は、編集権限チェック
                if (DoProcessAfterSave(true)) { return; }

                // ヘッダー情報のみの場合
                workTable = ((FarPoint.Win.Spread.FpSpread)Spr_ShijishoMeisai).DataSource != null ?
                    (DataTable)((FarPoint.Win.Spread.FpSpread)Spr_ShijishoMeisai).DataSource : new DataTable();

                // 空の行を削除
                for (int index = workTable.Rows.Count - 1; index >= 0; index--)
                {
                    // The loop runs backwards so RemoveAt does not shift rows that are still to be
                    // visited.
                    if (!IsEmptyMeisaiRecord(index))
                    {
                        continue;
                    }

                    workTable.Rows.RemoveAt(index);
                }
            }

            // excelFilePath is the path DoSaveProcess passes to AddRegistedFile when it is called
            // with isFileSave.
            excelFilePath = workFilePath;

            // ファイル欄に取込んだファイル名を表示
            Lbl_ExcelFileName.Text = Path.GetFileName(excelFileServerPath);

            // スプレッドに取込んだ情報を表示
            // 内数フラグ追加時の処理追加
            if (meisaiData != null)
            {
                // 内数フラグが未設定であることを確認
                if (string.IsNullOrEmpty(sheet.Rows[11][2].ToString()))
                {

                    // Prompts only when the sheet cell at row 11, column 2 is empty; each flag
                    // column with any non-empty value in meisaiData is listed once, in D, C, B, A
                    // order.
                    List<string> result = new List<string>();

                    foreach (DataRow target in meisaiData.Rows)
                    {
                        if (!string.IsNullOrEmpty(target[UCHISU_D_FLG].ToString()))
                        {
                            result.Add(UCHISU_D_FLG);
                            break;
                        }
                    }

                    foreach (DataRow target in meisaiData.Rows)
                    {
                        if (!string.IsNullOrEmpty(target[UCHISU_C_FLG].ToString()))
                        {
                            result.Add(UCHISU_C_FLG);
                            break;
                        }
                    }

                    foreach (DataRow target in meisaiData.Rows)
                    {
                        if (!string.IsNullOrEmpty(target[UCHISU_B_FLG].ToString()))
                        {
                            result.Add(UCHISU_B_FLG);
                            break;
                        }
                    }

                    foreach (DataRow target in meisaiData.Rows)
                    {
                        if (!string.IsNullOrEmpty(target[UCHISU_A_FLG].ToString()))
                        {
                            result.Add(UCHISU_A_FLG);
                            break;
                        }
                    }

                    // For each listed flag, No sets it to "0" on every row, Cancel empties and
                    // binds the detail table and stops, and any other answer keeps the values.
                    foreach (var target in result)
                    {
                        DialogResult resultDialog = DMSMessageBox.ShowMessage("QS0304", target);

                        if (resultDialog == DialogResult.No)
                        {

                            foreach (DataRow row in meisaiData.Rows)
                            {
                                row[target] = "0";
                            }

                        }
                        else if (resultDialog == DialogResult.Cancel)
                        {
                            meisaiData.Clear();
                            ((FarPoint.Win.Spread.FpSpread)Spr_ShijishoMeisai).DataSource = meisaiData;
                            ChangeValue();
                            return;
                        }

                    }
                }

            }

            // テーブルマージ
            if (workTable.Rows.Count > 0 && meisaiData != null)
            {
                // MEISAI_NO here is based on GetMaxValue over workTable; DoSaveProcess renumbers
                // every row by SORT_NO_GAMEN before saving.
                foreach (DataRow row in meisaiData.Rows)
                {
                    // 明細NOは取込部品表の次で採番する
                    int maxMeisaiNo = GetMaxValue(workTable, null, TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString());
                    row[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = ++maxMeisaiNo;
                }

                foreach (DataRow row in meisaiData.Rows)
                {
                    // Rows.Add with ItemArray copies values by position, so the column order of
                    // meisaiData must match workTable.
                    workTable.Rows.Add(row.ItemArray);
                }
                // AcceptChanges marks all rows unchanged before the table is bound to the spread.
                workTable.AcceptChanges();
            }
            else if (meisaiData != null)
            {
                workTable = meisaiData;
                workTable.AcceptChanges();
            }

            // For YUZAI, when checkChangeValue returns true the user must confirm; No returns
            // after the header is set but before the new details are bound.
            if(Txt_Yuzai.Checked && checkChangeValue())
            {
                if(DialogResult.No == DMSMessageBox.ShowMessage("QS0557", Txt_KanrenShijishoNo1.Text))
                {
                    return;
                }
            }

            // スプレッドに取込んだ情報を表示する
            ((FarPoint.Win.Spread.FpSpread)Spr_ShijishoMeisai).DataSource = workTable;

            // ChangeValue runs after the new table is bound, as on the Cancel path above.
            ChangeValue();
        }

        /// <summary>
        /// 指示書（線以外）のExcelシートの内容を画面に取り込む
        /// </summary>
        /// <param name="sheet">シートデータ</param>
        private void ImportShijishoSenIgai(DataTable sheet)
        {

            // Header values are read from fixed row and column positions of the 36-row sheet, and
            // the second and third related-number boxes are cleared.
            Txt_KanrenShijishoNo1.Text = sheet.Rows[0].ItemArray[29].ToString();
            Txt_KanrenShijishoNo2.Text = "";
            Txt_KanrenShijishoNo3.Text = "";

            Txt_HakkoRiyu.Text = sheet.Rows[2].ItemArray[13].ToString();
            Txt_Jisshi.Text = sheet.Rows[4].ItemArray[5].ToString();
            Cmb_BadCode.Text = sheet.Rows[3].ItemArray[25].ToString();
            Txt_BuhinhyoNo.Text = sheet.Rows[4].ItemArray[13].ToString();



            // Counts go through InspectionNumberFormat without bracket handling, so non-numeric or
            // bracketed text becomes empty.
            Txt_DaisuD.Text = InspectionNumberFormat(sheet.Rows[6].ItemArray[5].ToString());
            Txt_DaisuC.Text = InspectionNumberFormat(sheet.Rows[6].ItemArray[6].ToString());
            Txt_DaisuB.Text = InspectionNumberFormat(sheet.Rows[6].ItemArray[7].ToString());
            Txt_DaisuA.Text = InspectionNumberFormat(sheet.Rows[6].ItemArray[8].ToString());
            // Line feeds from the cell become CRLF for the multiline text box.
            Txt_Biko.Text = sheet.Rows[5].ItemArray[13].ToString().Replace("\n", "\r\n");

            // Distribution counts come from column 2 of rows 27 to 31 and row 33; row 32 is not
            // read.
            Txt_HaifuHikae.Text = InspectionNumberFormat(sheet.Rows[27].ItemArray[2].ToString());
            Txt_HaifuKomu.Text = InspectionNumberFormat(sheet.Rows[28].ItemArray[2].ToString());
            Txt_HaifuSeisaku.Text = InspectionNumberFormat(sheet.Rows[29].ItemArray[2].ToString());
            Txt_HaifuHinshou.Text = InspectionNumberFormat(sheet.Rows[30].ItemArray[2].ToString());
            Txt_HaifuShizai.Text = InspectionNumberFormat(sheet.Rows[31].ItemArray[2].ToString());
            Txt_HaifuService.Text = InspectionNumberFormat(sheet.Rows[33].ItemArray[2].ToString());

            DataTable meisaiRecord = new DataTable();
            // ComplementMeisaiTable gives the empty table its detail columns before any row is
            // built.
            ComplementMeisaiTable(meisaiRecord);

            // 明細行情報の格納
            for (int i = 10; i < sheet.Rows.Count; i++)
            {
                // Detail rows start at sheet row 10 and stop at the first row whose string cells
                // are all empty.
                DataRow newRecord = meisaiRecord.NewRow();
                // FormKD folds full-width digits and brackets to their ASCII forms, so IsUchisuu
                // can recognise a full-width bracketed count as "(3)".
                string D = sheet.Rows[i].ItemArray[5].ToString().Normalize(System.Text.NormalizationForm.FormKD);
                string C = sheet.Rows[i].ItemArray[6].ToString().Normalize(System.Text.NormalizationForm.FormKD);
                string B = sheet.Rows[i].ItemArray[7].ToString().Normalize(System.Text.NormalizationForm.FormKD);
                string A = sheet.Rows[i].ItemArray[8].ToString().Normalize(System.Text.NormalizationForm.FormKD);

                newRecord[TBW_SHIJISHO_MEISAI.D.ToString()] = D;
                newRecord[TBW_SHIJISHO_MEISAI.C.ToString()] = C;
                newRecord[TBW_SHIJISHO_MEISAI.B.ToString()] = B;
                newRecord[TBW_SHIJISHO_MEISAI.A.ToString()] = A;
                newRecord[TBW_SHIJISHO_MEISAI.CODE.ToString()] = sheet.Rows[i].ItemArray[9].ToString();
                newRecord[TBW_SHIJISHO_MEISAI.ZUBAN.ToString()] = sheet.Rows[i].ItemArray[10].ToString();
                newRecord[TBW_SHIJISHO_MEISAI.SAGYO.ToString()] = sheet.Rows[i].ItemArray[15].ToString();
                // Each CR and each LF in these text fields becomes one space, so a CRLF turns into
                // two spaces.
                newRecord[TBW_SHIJISHO_MEISAI.HINMEI.ToString()] = sheet.Rows[i].ItemArray[16].ToString().Replace("\r", " ").Replace("\n", " ");
                newRecord[TBW_SHIJISHO_MEISAI.ZAISHITSU.ToString()] = sheet.Rows[i].ItemArray[22].ToString().Replace("\r", " ").Replace("\n", " ");
                newRecord[TBW_SHIJISHO_MEISAI.KATASHIKI.ToString()] = sheet.Rows[i].ItemArray[25].ToString().Replace("\r", " ").Replace("\n", " ");
                newRecord[TBW_SHIJISHO_MEISAI.SOZAI.ToString()] = sheet.Rows[i].ItemArray[31].ToString();
                newRecord[TBW_SHIJISHO_MEISAI.SIAGE.ToString()] = sheet.Rows[i].ItemArray[32].ToString();
                // IsEmpty runs before flags and ids are filled, so only the copied sheet values
                // decide whether the row is blank, and a blank row ends the detail import.
                if (IsEmpty(newRecord))
                {
                    break;
                }

                // D C B A：内数の場合は内数フラグをたてる
                newRecord[TBW_SHIJISHO_MEISAI.UCHISU_A_FLG.ToString()] = IsUchisuu(A) ? "1" : "0";
                newRecord[TBW_SHIJISHO_MEISAI.UCHISU_B_FLG.ToString()] = IsUchisuu(B) ? "1" : "0";
                newRecord[TBW_SHIJISHO_MEISAI.UCHISU_C_FLG.ToString()] = IsUchisuu(C) ? "1" : "0";
                newRecord[TBW_SHIJISHO_MEISAI.UCHISU_D_FLG.ToString()] = IsUchisuu(D) ? "1" : "0";
                newRecord[TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = recordIdShijishoHeader;
                // 明細NOは連番で採番する
                newRecord[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = GetMaxValue(meisaiRecord, null, TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()) + 1;
                newRecord[TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = "0";
                // Imported rows are marked as added and not deleted, with "*" in the view column
                // for the add flag.
                newRecord[TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()] = "1";
                newRecord[SHIJISHO_MEISAI.ROW_ADD_FLG_VIEW.ToString()] = "*";
                newRecord[TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()] = "0";

                // SORT_NO_GAMEN is the sheet row index plus SORT_NO_GAMEN_INIT_VALUE, which keeps
                // sheet order when DoSaveProcess renumbers by it.
                newRecord[SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = i + SORT_NO_GAMEN_INIT_VALUE;
                newRecord[SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString()] = "0";
                meisaiRecord.Rows.Add(newRecord);
            }

            // スプレッドに取込んだ情報を表示
            ((FarPoint.Win.Spread.FpSpread)Spr_ShijishoMeisai).DataSource = meisaiRecord;

            ChangeValue();
        }

        private bool IsEmpty(DataRow row)
        {
            // Only string-typed cells are tested; DBNull and non-string values are ignored, so a
            // row holding only numbers or nulls counts as empty.
            for (int i = 0; i < row.Table.Columns.Count; i++)
            {
                if (row[i] is string)
                {
                    if (!string.IsNullOrEmpty((string)row[i]))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        // 文字操作
        // CRLFを含む文字の改行を空白・ブランクにする
        private string replaceLineBreak(string target, string replacementString = "")
        {
            // 改行コードを置換する
            string buf = target ?? string.Empty;
            // Each \r, \r\n or \n becomes replacementString; the bare \r alternative is tried
            // first, so a CRLF is replaced as two separate characters, e.g. "a\r\nb" with " "
            // gives "a  b", and null input gives an empty string.
            buf = Regex.Replace(buf, @"\r|\r\n?|\n", replacementString);

            return buf;
        }


        #endregion

        private void Btn_CopyRequest_Click(object sender, EventArgs e)
        {
            // 指示書複写依頼画面が開かれている場合はアクティブにする
            bool isOpenCopyRequest = false;
            // Searches the owner's child windows, using OwnerForm when Owner is null, and
            // activates every open, undisposed F_GP_0003 window.
            foreach (var child in ((DmsBaseForm)Owner ?? OwnerForm).ChildWindows)
            {
                if (child.GamenId == (DmsCommonConstValue.FormId)FormNoType.F_GP_0003 && !child.IsDisposed)
                {

                    isOpenCopyRequest = true;
                    child.Activate();
                }
            }

            if (!isOpenCopyRequest)
            {
                // 指示書複写依頼画面
                int[] contractorBudgets = new int[7];    // 配布部数[控/工務/製作/品証/資材/サービス/SAP]
                int parsed = 0;
                // Each count is 0 unless its text parses as an int; e.g. "5" gives 5, while "" or
                // "abc" gives 0.
                contractorBudgets[0] = int.TryParse(Txt_HaifuHikae.Text, out parsed) ? int.Parse(Txt_HaifuHikae.Text) : 0;    // 0：控
                contractorBudgets[1] = int.TryParse(Txt_HaifuKomu.Text, out parsed) ? int.Parse(Txt_HaifuKomu.Text) : 0;      // 1：工務
                contractorBudgets[2] = int.TryParse(Txt_HaifuSeisaku.Text, out parsed) ? int.Parse(Txt_HaifuSeisaku.Text) : 0;    // 2：製作

                contractorBudgets[3] = int.TryParse(Txt_HaifuHinshou.Text, out parsed) ? int.Parse(Txt_HaifuHinshou.Text) : 0;    // 3：品証
                contractorBudgets[4] = int.TryParse(Txt_HaifuShizai.Text, out parsed) ? int.Parse(Txt_HaifuShizai.Text) : 0;     // 4：資材
                contractorBudgets[5] = int.TryParse(Txt_HaifuService.Text, out parsed) ? int.Parse(Txt_HaifuService.Text) : 0;    // 5：サービス
                contractorBudgets[6] = int.TryParse(Txt_HaifuSap.Text, out parsed) ? int.Parse(Txt_HaifuSap.Text) : 0;       // 6：SAP

                // Passes the header record id, the fixed value "A", the Sakuban text, the product
                // category text and the seven counts.
                GP0003_CopyRequest frm = new GP0003_CopyRequest(recordIdShijishoHeader, "A", Txt_Sakuban.Text, Cmb_SeihinKbn.Text, contractorBudgets);
                frm.ShowForm((DmsBaseForm)Owner ?? OwnerForm, false);
            }
            // The form closes whether an existing window was activated or a new one was opened.
            Close();
        }


        // 指示書CSV出力
        private async void Btn_OutputCsv_Click(object sender, EventArgs e)
        {
            // Uses the same color reset as DoSaveProcess, then commits pending cell edits before
            // the required and cross checks run.
            Validator.ResetErrorColor(this);
            ChangeBackColorMaisaiSpread();

            // 画面の入力チェックを行う
            // セルが編集中の場合は確定させる
            EditToSetValue();
            // 必須入力
            BeforeValidateRequired();

            // 相関チェック
            BeforeCrossCheck();

            try
            {
                // One list per output line: a header-name row, one header-values row per spread
                // row, a detail-name row, then one detail row per spread row.
                List<List<object>> allData = new List<List<object>>();

                List<object> workList = new List<object>();

                workList.Add("製品区分");
                workList.Add("件名");
                workList.Add("製番");
                workList.Add("図面番号");
                workList.Add("完成図予定日");
                workList.Add("見積期限日");
                workList.Add("発行理由");
                workList.Add("納期指定日");
                workList.Add("試作性能試験報告書完了予定日");
                workList.Add("海外輸送要否");
                workList.Add("検図・構想確定日");
                workList.Add("試産用組付要求日");
                workList.Add("資材受入日");
                workList.Add("備考");
                workList.Add("登録日");
                workList.Add("登録時刻");
                workList.Add("登録者");
                workList.Add("制定者");

                // ヘッダー行
                allData.Add(workList);

                // records covers every spread row, empty ones included, and both loops below use
                // the same count.
                var records = Spr_ShijishoMeisai.ActiveSheet.Rows;

                for (int i = 0; i < records.Count; i++)
                {
                    DataRow drow = Spr_ShijishoMeisai.ActiveSheet.GetDataRow(i);
                    workList = new List<object>();

                    // Index 0 of Cmb_SeihinKbn is written as T, and any other index as C.
                    workList.Add(Cmb_SeihinKbn.SelectedIndex == 0 ? "T" : "C");

                    workList.Add(Txt_ShijishoName.Text);

                    workList.Add(Txt_Sakuban.Text);

                    workList.Add(drow[TBW_SHIJISHO_MEISAI.ZUBAN.ToString()].ToString());
                    // Dates are taken from the picker's displayed text, with slashes turned into
                    // hyphens.
                    workList.Add(Pic_KanseiZumiYoteiDate.CustomDayTextBoxText.Replace("/", "-"));
                    workList.Add(Pic_MitsumoriKigen.CustomDayTextBoxText.Replace("/", "-"));
                    workList.Add(Txt_HakkoRiyu.Text);
                    
                    // This mask text is what an empty Nouki picker shows, and it is written as a
                    // dash instead of a blank date.
                    if (Pic_Nouki.CustomDayTextBoxText.Equals("    /  /"))
                    {
                        workList.Add("－");
                    }
                    else
                    {
                        workList.Add(Pic_Nouki.CustomDayTextBoxText.Replace("/", "-"));
                    }
                    
                    workList.Add(Pic_SogyoSiyosyoKanryYoteiDate.CustomDayTextBoxText.Replace("/", "-"));
                    workList.Add(Txt_KaigaiYushuYohikbn.Checked ? "要" : "否");
                    workList.Add(Pic_Kakuteibi.CustomDayTextBoxText.Replace("/", "-"));
                    workList.Add(Pic_SanCanKumitukeDate.CustomDayTextBoxText.Replace("/", "-"));
                    workList.Add(Pic_ShizaiUkeireDate.CustomDayTextBoxText.Replace("/", "-"));
                    // The remarks column is written empty on every row.
                    workList.Add("");
                    // The date and the time are read from the local clock separately when each row
                    // is built.
                    workList.Add(DateTime.Now.ToString("yyyy-MM-dd"));
                    workList.Add(DateTime.Now.ToString("HH:mm:ss"));
                    workList.Add(AppInformation.LoginUserCode);
                    workList.Add(Txt_Seitei.Text);

                    allData.Add(workList);
                }

                // The second header row, with the detail column names, follows the header records
                // in the same file.
                workList = new List<object>();
                workList.Add("製品区分");
                workList.Add("件名");
                workList.Add("製番");
                workList.Add("図番");
                workList.Add("作用箇所");
                workList.Add("図面画用");
                workList.Add("数量内訳.内作換算");
                workList.Add("数量内訳.内作");
                workList.Add("数量内訳.製作");
                workList.Add("数量内訳.品受");
                workList.Add("数量内訳.資材");
                workList.Add("数量内訳.サービス");
                workList.Add("数量内訳.SAP");
                workList.Add("設変防止");
                workList.Add("納入品振分先");
                workList.Add("条件");
                workList.Add("完成図予定日");
                workList.Add("床剛性・摺動面・精度指示");
                workList.Add("古図番");
                workList.Add("行追加");
                workList.Add("行削除");
                workList.Add("ファイル有無");
                workList.Add("基本図面登録Flg");
                workList.Add("登録日");
                workList.Add("登録時刻");
                workList.Add("登録者");
                workList.Add("制定者");

                // 明細のヘッダー行
                allData.Add(workList);

                for (int i = 0; i < records.Count; i++)
                {
                    DataRow drow = Spr_ShijishoMeisai.ActiveSheet.GetDataRow(i);
                    workList = new List<object>();

                    // 画面上で変更された項目を判定する
                    workList.Add(drow[TBW_SHIJISHO_MEISAI.ZUBAN.ToString()].Equals(
                        Convert.ToString(Spr_ShijishoMeisai.Sheets[0].Cells[i, CommonUtil.FindColumnIndex(Spr_ShijishoMeisai, TBW_SHIJISHO_MEISAI.ZUBAN.ToString())].Text))
                        ? "N" : "Y");
                    // For ZUBAN and then SAGYO, each detail row writes N when the bound data
                    // equals the displayed cell text and Y when it does not.
                    workList.Add(drow[TBW_SHIJISHO_MEISAI.SAGYO.ToString()].Equals(
                            Convert.ToString(Spr_ShijishoMeisai.Sheets[0].Cells[i, CommonUtil.FindColumnIndex(Spr_ShijishoMeisai, TBW_SHIJISHO_MEISAI.SAGYO.ToString())].Text))
                        ? "N" : "Y");

                    allData.Add(workList);
                }

                // 文字列を一行ずつ出力する
                var outputString = new StringBuilder();
                // Each record list becomes one comma-separated, fully quoted line ended by
                // Environment.NewLine.
                foreach (var something in allData)
                {
                    outputString.Append(CreateNewLineCsvFormat(something));
                    outputString.Append(Environment.NewLine);
                }

                // GP0007_FileExportHoldPath.OpenForm supplies the target path for the csv
                // extension.
                var outPath = await GP0007_FileExportHoldPath.OpenForm(this, "csv");

                // AppendAllText adds to an existing file instead of replacing it, and writes UTF-8
                // without a byte order mark.
                File.AppendAllText(@outPath, outputString.ToString());
            }
            catch (Common.OfficeAutomationException ex)
            {
                // Office automation failures are logged and shown to the user, and are not
                // rethrown.
                NLogHandler.Ins.Warning(ex.ToString());
                //メッセージ表示
                DialogResult msgRes = CommonUtil.ShowOfficeAutomationExceptionMessage(ex, this.Name);
            }
            catch (Exception ex)
            {
                //ログ出力
                NLogHandler.Ins.Warning(ex.ToString());
                // Any other exception is logged and then rethrown.
                throw;
            }
        }

    }
}
