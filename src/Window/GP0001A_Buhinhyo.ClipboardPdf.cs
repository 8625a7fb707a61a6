/*
 * Handles copying, clearing and pasting cell ranges in the result spread, and builds PDF output
 * from the screen data plus attached files. The selection helpers turn the spread's current
 * selection into a half-open row and column range keyed 0 to 3, limited to visible columns. That
 * range feeds both the tab-separated copy text and the clearing of editable cells, while paste
 * walks the visible columns to the right of a start column. The PDF part works in a per-record
 * hidden Preview folder, converts Excel workbooks to PDF, and merges a server-generated screen PDF
 * with each attached file into one file under the user's private data folder. Server calls go
 * through DmsWebRequest, which first fetches a file ID and then downloads or uploads.
 */
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Common;
using Excel = Microsoft.Office.Interop.Excel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Const;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using DrawingManagementParking.Converter;
using DrawingManagementCommon;
using Stec.Common.Utility;

namespace DrawingManagementParking.Window
{
    public partial class GP0001A_Buhinhyo : DmsBaseForm
    {
        #region Spread
        /// <summary>
        /// Turns the first selection of the active sheet into four bounds stored under keys 0 to 3:
        /// row start, row end (exclusive), column start and column end (exclusive). It also returns
        /// the visible column indexes. With no selection it uses the active cell alone. A negative
        /// row start or count widens the range to all rows, and a negative column start or count
        /// widens it to the visible column span. Example: a selection at row 5 spanning 3 rows, on
        /// a sheet of 6 rows, gives 0:5 and 1:6 after clamping.
        /// </summary>
        private void GetSelectedRange(out Dictionary<int, int> rangeFromTo, out List<int> visibleColList)
        {
            var sp = this.Spr_Result.ActiveSheet;
            var cell = sp.GetSelection(0);

            rangeFromTo = new Dictionary<int, int>();

            int colFirst, colLast;

            // This must run before the selection is clamped, because colFirst and colLast drive
            // the column limits below. Both are -1 when no column is visible.
            visibleColList = this.GetVisibleColList(out colFirst, out colLast);

            int startRowIndex;
            int rowCount;
            int startColIndex;
            int colCount;

            if (cell == null)
            {
                startRowIndex = sp.ActiveRowIndex;
                rowCount = 1;
                startColIndex = sp.ActiveColumnIndex;
                colCount = 1;
            }
            else
            {
                startRowIndex = cell.Row;
                rowCount = cell.RowCount;
                startColIndex = cell.Column;
                colCount = cell.ColumnCount;

                if (startRowIndex < 0 || rowCount < 0)
                {
                    startRowIndex = 0;
                    rowCount = sp.Rows.Count;
                }

                if (startColIndex < 0 || colCount < 0)
                {
                    startColIndex = colFirst;
                    colCount = colLast - colFirst + 1;
                }

                // A start before the first visible column is moved up to it and its count shrinks
                // by the same amount. A start past the last visible column keeps only that last
                // column. For example, with visible columns 2..9, a start at 12 becomes column 9
                // with a count of 1.
                if (startColIndex < colFirst)
                {
                    colCount -= colFirst - startColIndex;
                    startColIndex = colFirst;
                }
                else if (startColIndex > colLast)
                {
                    startColIndex = colLast;
                    colCount = 1;
                }
            }

            // The end bounds are exclusive and capped: rows at the sheet's row count, columns at
            // one past the last visible column. A selection running off the sheet therefore stops
            // at its edge.
            int rowTo = startRowIndex + rowCount;
            rowTo = Math.Min(sp.Rows.Count, rowTo);

            int colTo = startColIndex + colCount;
            colTo = Math.Min(colLast + 1, colTo);

            // The keys are fixed positions that GetClipboardCopyString and GetResetValueList read
            // back by the same numbers, so their meaning must stay in step with those readers.
            rangeFromTo.Add(0, startRowIndex);
            rangeFromTo.Add(1, rowTo);
            rangeFromTo.Add(2, startColIndex);
            rangeFromTo.Add(3, colTo);
        }

        /// <summary>
        /// Scans every column once and returns the visible column indexes in ascending order,
        /// reporting the first and last of them. colFirst and colLast stay -1 if no column is
        /// visible.
        /// </summary>
        private List<int> GetVisibleColList(out int colFirst, out int colLast)
        {
            List<int> resSet = new List<int>();
            colFirst = colLast = -1;

            var sp = this.Spr_Result.ActiveSheet;

            for (int index = 0; index < sp.Columns.Count; index++)
            {
                if (sp.Columns[index].Visible)
                {
                    if (colFirst == -1) colFirst = index;
                    colLast = index;
                    resSet.Add(index);
                }
            }

            return resSet;
        }

        /// <summary>
        /// Returns the visible column indexes at or after colFrom, in ascending order.
        /// SetPasteValueList maps the n-th pasted value of a line to the n-th entry, so hidden
        /// columns are skipped rather than filled.
        /// </summary>
        private List<int> GetVisibleColListAfter(int colFrom)
        {
            var sp = this.Spr_Result.ActiveSheet;

            List<int> resSet = new List<int>();

            for (int index = 0; index < sp.Columns.Count; index++)
            {
                if (sp.Columns[index].Visible && index >= colFrom)
                {
                    resSet.Add(index);
                }
            }

            return resSet;
        }

        /// <summary>
        /// Builds tab-separated text: rows joined by the platform newline, cells by tabs, with no
        /// trailing newline. Hidden columns inside the range are skipped. Rows reported by
        /// isGroupHeader still produce a line, but every cell on it is empty, so the copied block
        /// keeps its row count.
        /// </summary>
        private string GetClipboardCopyString(Dictionary<int, int> rangeInfo, List<int> visibleColList)
        {
            var sp = this.Spr_Result.ActiveSheet;

            int rowFrom = rangeInfo[0];
            int rowTo = rangeInfo[1];
            int colFrom = rangeInfo[2];
            int colTo = rangeInfo[3];

            StringBuilder resValue = new StringBuilder();

            for (int iLoop0 = rowFrom; iLoop0 < rowTo; iLoop0++)
            {
                if (iLoop0 != rowFrom)
                {
                    resValue.Append(Environment.NewLine);
                }

                bool isGroupLine = this.isGroupHeader(iLoop0);

                for (int iLoop1 = colFrom; iLoop1 < colTo; iLoop1++)
                {
                    if (!visibleColList.Contains(iLoop1))
                    {
                        continue;
                    }

                    // A tab goes before each emitted cell whose index is not colFrom, so the cells
                    // of one row come out tab-separated.
                    if (iLoop1 != colFrom)
                    {
                        resValue.Append('\t');
                    }

                    if (isGroupLine)
                    {
                        resValue.Append(string.Empty);
                    }
                    else
                    {
                        // Uses the displayed Text rather than the stored value, so copied values
                        // carry the cell's formatting. A null text becomes empty.
                        string cell = sp.Cells[iLoop0, iLoop1].Text ?? string.Empty;
                        resValue.Append(cell);
                    }
                }
            }

            return resValue.ToString();
        }

        /// <summary>
        /// Clears the value of every cell in the range that can be edited, and returns their
        /// positions as "row,col" strings in row-major order. Group header rows, hidden columns,
        /// hyperlink, button and checkbox columns, locked cells, and cells whose text is empty or
        /// whitespace are left alone. The returned list therefore holds only cells whose value was
        /// actually reset.
        /// </summary>
        private List<string> GetResetValueList(Dictionary<int, int> range)
        {
            var sp = this.Spr_Result.ActiveSheet;
            List<string> resList = new List<string>();

            int rowFrom = range[0];
            int rowTo = range[1];
            int colFrom = range[2];
            int colTo = range[3];

            for (int iLoop0 = rowFrom; iLoop0 < rowTo; iLoop0++)
            {
                if (this.isGroupHeader(iLoop0))
                {
                    continue;
                }

                for (int iLoop1 = colFrom; iLoop1 < colTo; iLoop1++)
                {
                    if (!sp.Columns[iLoop1].Visible)
                    {
                        continue;
                    }

                    if ((sp.Columns[iLoop1].CellType is HyperLinkCellType)
                            || (sp.Columns[iLoop1].CellType is ButtonCellType)
                            || (sp.Columns[iLoop1].CellType is CheckBoxCellType))
                    {
                        continue;
                    }

                    if (sp.Cells[iLoop0, iLoop1].Locked)
                    {
                        continue;
                    }

                    if (string.IsNullOrWhiteSpace(sp.Cells[iLoop0, iLoop1].Text))
                    {
                        continue;
                    }

                    // The value is reset during the scan, before the list is returned, so the list
                    // records cells that are already cleared.
                    sp.Cells[iLoop0, iLoop1].ResetValue();
                    resList.Add($"{iLoop0},{iLoop1}");
                }
            }

            return resList;
        }

        /// <summary>
        /// Reads clipboard text into a jagged array, one string array per line split on tabs. It
        /// returns false and leaves res null when the clipboard holds no text. Lines may differ in
        /// length, so the result is not necessarily a rectangular grid.
        /// </summary>
        public bool GetClipboardPasteString(out string[][] res)
        {
            res = null;

            if (!Clipboard.ContainsText()) return false;

            // When XML Spreadsheet data is also present, the text is split on Environment.NewLine
            // and one trailing newline is dropped from the row count. Example: "a\tb\r\nc\td\r\n"
            // splits into three parts, the last one empty, so rowCount is 2 and res holds
            // ["a","b"] and ["c","d"].
            if (Clipboard.ContainsData("XML Spreadsheet"))
            {
                var str = Clipboard.GetText();
                var splited = str.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                var hasNextLine = str.EndsWith(Environment.NewLine);

                var rowCount = splited.Length - (hasNextLine ? 1 : 0);
                var colCount = splited[0].Split('\t').Length;
                res = new string[rowCount][];

                for (int i = 0; i < rowCount; i++)
                {
                    var vals = splited[i].Split('\t');
                    res[i] = vals;
                }
            }
            else
            {
                // Otherwise lines are read with StringReader, which accepts \r\n, \n or \r and
                // returns no final empty line after a trailing break. maxCol tracks the widest
                // line.
                var str = Clipboard.GetText();
                List<string[]> ArrayList = new List<string[]>();
                int maxCol = 0;

                using (var sr = new StringReader(str))
                {
                    while (sr.Peek() != -1)
                    {
                        var line = sr.ReadLine();
                        var vals = line.Split('\t');
                        ArrayList.Add(vals);
                        maxCol = Math.Max(maxCol, vals.Length);
                    }
                }

                var arr = new string[ArrayList.Count][];
                for (int rowindex = 0; rowindex < ArrayList.Count; rowindex++)
                {
                    arr[rowindex] = ArrayList[rowindex];
                }

                res = arr;
            }

            return true;
        }

        /// <summary>
        /// Writes the pasted array starting at rowFrom, mapping each value in a line to consecutive
        /// visible columns from colFrom. Group header rows are skipped but still consume their
        /// array line, so the block keeps its vertical alignment. Values beyond the last visible
        /// column are dropped. Each written cell then goes through cellData_GeneralEvents.
        /// </summary>
        public void SetPasteValueList(string[][] arr, int rowFrom, int colFrom)
        {
            List<int> visibleList = this.GetVisibleColListAfter(colFrom);
            var sp = this.Spr_Result.ActiveSheet;

            for (int iLoop0 = 0; iLoop0 < arr.Length; iLoop0++)
            {
                int rowIndex = rowFrom + iLoop0;

                if (this.isGroupHeader(rowIndex))
                {
                    continue;
                }

                // SetRowEditable runs before the per-cell Locked test below, so that test sees the
                // row's state after this call.
                this.SetRowEditable(rowIndex);
                
                var arr2 = arr[iLoop0];

                for (int loopCol = 0; loopCol < arr2.Length; loopCol++)
                {
                    if (loopCol >= visibleList.Count)
                    {
                        break;
                    }

                    int colIndex = visibleList[loopCol];

                    var colCellType = (sp.Columns[colIndex].CellType as FarPoint.Win.Spread.CellType.ICellType);

                    var cell = sp.Cells[rowIndex, colIndex];

                    // Locked cells, hyperlink and button columns, and the colIdx_Zu column are
                    // passed over but still use up a pasted value. The next value therefore goes
                    // to the next visible column rather than taking the skipped one's place.
                    if (cell.Locked)
                    {
                        continue;
                    }

                    if ((colCellType is HyperLinkCellType) || (colCellType is FarPoint.Win.Spread.CellType.ButtonCellType))
                    {
                        continue;
                    }

                    if (colIndex == colIdx_Zu)
                    {
                        continue;
                    }

                    // Line breaks inside a pasted value are replaced by a space both for this
                    // comparison and for the write. A value that equals the current text after
                    // that replacement causes no write and no change event.
                    if (String.Equals(cell.Text, this.replaceLineBreak(arr2[loopCol] ?? string.Empty, " ")))
                    {
                        continue;
                    }

                    bool isParamsChange = true;

                    cell.Text = this.replaceLineBreak(arr2[loopCol] ?? string.Empty, " ");

                    if (isParamsChange)
                    {
                        // Runs the same handler that cell changes go through, passing the root
                        // workbook plus the row and column of the written cell.
                        this.cellData_GeneralEvents(this.Spr_Result, new ChangeEventArgs(((FpSpread)this.Spr_Result).GetRootWorkbook(), rowIndex, colIndex));
                    }
                }
            }
        }

        #endregion

        #region PDF
        /// <summary>
        /// Lets the user pick a file, with the filter and title taken from language labels. On OK,
        /// the full path is kept in attachTempName and the label shows only the file name. Cancel
        /// leaves both unchanged.
        /// </summary>
        private void Btn_FileReference_Click(object sender, EventArgs e)
        {
            var ofDlg = new OpenFileDialog();
            ofDlg.Filter = DmsLanguage.GetText(LabelId.lbl_1041);
            ofDlg.Title = DmsLanguage.GetText(LabelId.lbl_1042);

            if (ofDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            this.attachTempName = ofDlg.FileName;
            this.Lbl_TempFile.Text = System.IO.Path.GetFileName(this.attachTempName);
        }
        /// <summary>
        /// Removes one trailing "\r\n", splits the text into lines on "\r\n", and then splits each
        /// line on tabs. Example: "a\tb\r\nc\r\n" gives ["a","b"] and ["c"]. An empty input yields
        /// one line holding one empty string.
        /// </summary>
        private List<string[]> sprLine(string target)
        {
            List<string[]> resSet = new List<string[]>();
            string lineTrim = System.Text.RegularExpressions.Regex.Replace(target, @"\r\n$", "");
            string[] sep = { "\r\n" };
            string[] lines = lineTrim.Split(sep, StringSplitOptions.None);

            for (int i = 0; i < lines.Length; i++)
            {
                string[] str = lines[i].Split('\t');
                resSet.Add(str);
            }

            return resSet;
        }

        /// <summary>
        /// Copies the workbook into the record's hidden Preview folder under the record name, opens
        /// it in a new Excel instance, and exports it to a PDF beside it, returning that PDF path.
        /// The finally block closes the workbook and quits Excel even when the export throws; the
        /// exception then propagates. int.Parse throws if recordKaiteiNo is not a number.
        /// </summary>
        private string editExcel(string inputFile)
        {
            string outFile = "";

            string extFile = Path.GetExtension(inputFile);

            DmsRecordFile recFile = new DmsRecordFile();
            recFile.RECORD_ID = receiveRecordId;
            recFile.KAITEI_NO = int.Parse(recordKaiteiNo);
            recFile.RECORD_NAME = recordRecordName;

            recFile.SetHiddenPath();

            string fileToConvert = recFile.Hidden_EditFilePath + Path.DirectorySeparatorChar + "Preview" + Path.DirectorySeparatorChar + recordRecordName + extFile;
            // This path ends with the PDF extension and is the export target.
            string fileToConvertWithoutExt = recFile.Hidden_EditFilePath + Path.DirectorySeparatorChar + "Preview" + Path.DirectorySeparatorChar + recordRecordName + CON_PDF_EXTENTION;

            Excel.Application excelApp = null;

            if (!Directory.Exists(recFile.Hidden_EditFilePath + Path.DirectorySeparatorChar + "Preview")) Directory.CreateDirectory(recFile.Hidden_EditFilePath + Path.DirectorySeparatorChar + "Preview");

            // Overwriting replaces any earlier copy of the same name. Excel opens the copy, never
            // the input file itself.
            File.Copy(inputFile, fileToConvert, true);

            excelApp = new Excel.Application();

            Excel.Workbook workbook = excelApp.Workbooks.Open(fileToConvert,
                                                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
														    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            try
            {
                workbook.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF,
                                                fileToConvertWithoutExt,
                                                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                outFile = fileToConvertWithoutExt;
            }
            finally
            {
                workbook.Close(Type.Missing, Type.Missing, Type.Missing);
                excelApp.Quit();
            }

            return outFile;
        }

        /// <summary>
        /// Clears read-only flags recursively. A read-only directory or file gets all its
        /// attributes set to Normal, which also drops any other flags it had. Recursive
        /// Directory.Delete fails on read-only files, so the delete paths run this first.
        /// </summary>
        private static void removeReadonlyAttribute(DirectoryInfo dirInfo)
        {
            if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                dirInfo.Attributes = FileAttributes.Normal;

            foreach (System.IO.FileInfo fi in dirInfo.GetFiles())
                if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    fi.Attributes = FileAttributes.Normal;

            foreach (System.IO.DirectoryInfo di in dirInfo.GetDirectories())
                removeReadonlyAttribute(di);
        }

        /// <summary>
        /// Sets one file's attributes to Normal when it is read-only.
        /// </summary>
        private static void removeReadonlyAttribute(FileInfo fileInfo)
        {
            if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)

            fileInfo.Attributes = FileAttributes.Normal;
        }

        /// <summary>
        /// Wraps one local file as an upload item with FILE_ID "1" and MAIN_FILE_FLG "0". Names are
        /// stored without the extension, and DOC_KIND_KBN holds the extension including its dot:
        /// "list.xlsx" gives "list" and ".xlsx".
        /// </summary>
        private List<DmsFileUploadItem> getUploadFileList(string filePath)
        {
            List<DmsFileUploadItem> resSet = new List<DmsFileUploadItem>();
            DmsFileUploadItem item = new DmsFileUploadItem();
            item.LocalPath = filePath;
            item.FileName = Path.GetFileNameWithoutExtension(filePath);
            item.FILE_NAME = Path.GetFileNameWithoutExtension(filePath);
            item.RECORD_ID = receiveRecordId;
            item.FILE_ID = "1";
            item.DOC_KIND_KBN = Path.GetExtension(filePath);
            item.MAIN_FILE_FLG = "0";
            resSet.Add(item);

            return resSet;
        }

        /// <summary>
        /// Deletes the record's Preview folder after clearing read-only flags. It does nothing when
        /// receiveRecordId is null or the folder does not exist. The path is built the same way as
        /// in editExcel and makePDF, so all three refer to the same folder.
        /// </summary>
        private void deletePreviewFile()
        {
            if (receiveRecordId != null)
            {
                string path;

                DmsRecordFile recFile = new DmsRecordFile();
                recFile.RECORD_ID = receiveRecordId;
                recFile.KAITEI_NO = int.Parse(recordKaiteiNo);
                recFile.RECORD_NAME = recordRecordName;

                recFile.SetHiddenPath();

                path =
                        recFile.Hidden_EditFilePath +
                        System.IO.Path.DirectorySeparatorChar +
                        "Preview" +
                        System.IO.Path.DirectorySeparatorChar;

                if (System.IO.Directory.Exists(path))
                {
                    DirectoryInfo rootPath = new DirectoryInfo(path);
                    removeReadonlyAttribute(rootPath);
                    System.IO.Directory.Delete(path, true);
                }
            }
        }

        /// <summary>
        /// Asks the server for the record's file ID, then uploads filePath under that ID using the
        /// same request object. Returns true only when the upload succeeds with no message id and
        /// no error files. Each .Result blocks the calling thread until the reply arrives.
        /// </summary>
        private bool uploadFile(string filePath)
        {
            bool isContinue = false;

            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.ProcId = ProcDefine.PC0140;
                req.WebAPI = WebAPIDefine.GetFileID;

                req.SetParams(TBW_RECORD.RECORD_ID.ToString(), receiveRecordId);
                req.SetParams(TBW_FILE.FILE_ID.ToString(), "0");
                req.SetParams(SEARCH_REQ_PARAMS.ProcType.ToString(), "FILEID");

                var isSc = req.DoPostAsync(true).Result;

                var fileId = "";
                // If the first request fails, fileId stays empty and the upload is still attempted
                // with it.
                if (isSc)
                {
                    // When the message cannot be continued, the form is closed and nothing is
                    // uploaded.
                    if (!DmsMessage.IsCanContinu(req.ResMessageId))
                    {
                        this.Close();
                        return isContinue;
                    }

                    // A message that allows continuing is shown, and processing then goes on.
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                    }

                    DataTable dt = req.DeserializeObject<DataTable>("FileId");
                    if (dt.Rows.Count > 0)
                    {
                        DataRow row = dt.Rows[0];
                        fileId = row[TBW_FILE_WORK.FILE_ID.ToString()].ToString();
                    }
                }

                var files = new List<DmsFileUploadItem>();

                DmsFileUploadItem item = new DmsFileUploadItem();
                item.RECORD_ID = receiveRecordId;
                item.FILE_NAME = Path.GetFileNameWithoutExtension(filePath);
                item.DOC_KIND_KBN = Path.GetExtension(filePath);
                item.MAIN_FILE_FLG = "0";
                item.LocalPath = filePath;
                item.FILE_ID = fileId;
                files.Add(item);

                // The same request object is reused, with only ProcName and WebAPI replaced here.
                req.ProcName = "UPLOAD";
                req.WebAPI = WebAPIDefine.UploadByteFile;
                var isScFile = req.FileuploadAsync(files, true);

                if (isScFile.Result)
                {
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        // A successful upload can still report failed files under "ErrorFiles".
                        // These are shown together and the result stays false.
                        var obj2 = req.DeserializeObject<List<DmsRecordFile>>("ErrorFiles");
                        if (obj2.Count > 0)
                        {
                            DMSMessageBox.ShowProccessErrorBulk(req.ProcName, obj2);
                        }
                        else
                        {
                            isContinue = true;
                        }
                    }
                }
            }

            return isContinue;
        }

        /// <summary>
        /// Fetches the record's file ID and document kind, downloads that file into the hidden edit
        /// folder, and renames it to refFileName so it becomes the current attachment. The whole
        /// step is skipped when receiveRecordId is empty. Nothing is downloaded if the ID query
        /// returns no rows.
        /// </summary>
        private bool loadRefFile(string refFileName)
        {
            bool isContinue = false;

            string fileId = "";

            using (DmsWebRequest req = new DmsWebRequest(this))
            {

                if (!string.IsNullOrWhiteSpace(receiveRecordId))
                {
                    req.ProcId = ProcDefine.PC0140;
                    req.WebAPI = WebAPIDefine.GetFileID;

                    req.SetParams(TBW_RECORD.RECORD_ID.ToString(), receiveRecordId);
                    req.SetParams(TBW_FILE.FILE_ID.ToString(), "0");
                    req.SetParams(SEARCH_REQ_PARAMS.ProcType.ToString(), "FILEID");

                    var isSc = req.DoPostAsync(true).Result;

                    var isLoadRec = false;
                    string docKind = "";
                    if (isSc)
                    {
                        if (!DmsMessage.IsCanContinu(req.ResMessageId))
                        {
                            this.Close();
                            return isContinue;
                        }

                        if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                        }

                        DataTable dt = req.DeserializeObject<DataTable>("FileId");
                        if (dt.Rows.Count > 0)
                        {
                            DataRow row = dt.Rows[0];
                            fileId = row[TBW_FILE_WORK.FILE_ID.ToString()].ToString();
                            docKind = row[TBW_FILE_WORK.DOC_KIND_KBN.ToString()].ToString();
                            isLoadRec = true;
                        }
                    }

                    if (isLoadRec)
                    {
                        DmsRecordFile recFile = new DmsRecordFile();
                        recFile.RECORD_ID = receiveRecordId;
                        recFile.KAITEI_NO = int.Parse(recordKaiteiNo);
                        recFile.FILE_ID = fileId;
                        recFile.FILE_NAME = recordRecordName;
                        recFile.DOC_KIND_KBN = docKind;
                        recFile.SetHiddenPath();

                        if (recFile.DowonloadEditFile(this, false, false))
                        {
                            string path2 = recFile.Hidden_EditFilePath + Path.DirectorySeparatorChar + recFile.Hidden_FileName;
                            string path3 = recFile.Hidden_EditFilePath + Path.DirectorySeparatorChar + refFileName;
                            // File.Move fails if the target already exists, so any file already
                            // named refFileName is deleted first.
                            if (File.Exists(path3))
                            {
                                File.Delete(path3);
                            }

                            File.Move(path2, path3);

                            this.attachTempName = path3;
                            this.Lbl_TempFile.Text = refFileName;
                        }
                    }
                }
            }

            return isContinue;
        }

        /// <summary>
        /// Configures the attached-files control for this record: editability, owner form, record
        /// ID, revision number, and isMulti set to false. It then sets the allowed extensions to
        /// xls, xlsx and pdf and sets the dialog filter text. SetRecordId is called after the
        /// record ID and revision are passed in.
        /// </summary>
        private void setUcUploadAddedFiles(bool dispEdittable)
        {
            ucUploadAddedFiles.DispEditable(dispEdittable);
            ucUploadAddedFiles.DispForm(this);
            ucUploadAddedFiles.DispRecordId(receiveRecordId);
            ucUploadAddedFiles.DispKaiteiNo(recordKaiteiNo);
            ucUploadAddedFiles.isMulti(false);
            ucUploadAddedFiles.SetRecordId();

            ucUploadAddedFiles.filter(new string[] { CON_EXCEL_EXTENTION_XLS, CON_EXCEL_EXTENTION_XLSX, CON_PDF_EXTENTION });
            ucUploadAddedFiles.filterDialog(DmsLanguage.GetText(LabelId.lbl_1041));
        }

        /// <summary>
        /// Produces one combined PDF. The server renders the screen's header, revision and detail
        /// tables into Preview.pdf, then each attached file is added, with Excel files converted to
        /// PDF and other files copied. The list is combined in that order into a time-stamped file
        /// in a folder named after the record, with "_preview" in the name when preview is true.
        /// Returns that path, or an empty string when the download, a conversion or the combine
        /// fails.
        /// </summary>
        private string makePDF(bool preview = false)
        {
            List<string> fileList = new List<string>();

            string outfile = "";

            DmsRecordFile recFile = new DmsRecordFile();
            recFile.RECORD_ID = receiveRecordId;
            recFile.KAITEI_NO = int.Parse(recordKaiteiNo);
            recFile.RECORD_NAME = recordRecordName;

            recFile.SetHiddenPath();

            string createPath =
                recFile.Hidden_EditFilePath +
                System.IO.Path.DirectorySeparatorChar +
                "Preview" +
                System.IO.Path.DirectorySeparatorChar +
                "Preview.pdf";

            // The Preview folder is cleared and recreated on each call, so the download cannot mix
            // with files left from an earlier run.
            if (System.IO.Directory.Exists(Path.GetDirectoryName(createPath)))
            {
                DirectoryInfo rootPath = new DirectoryInfo(Path.GetDirectoryName(createPath));
                removeReadonlyAttribute(rootPath);
                System.IO.Directory.Delete(Path.GetDirectoryName(createPath), true);
            }
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(createPath));

            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                DataTable inputH = this.ScreenToData_Header(false);
                DataTable inputK = this.ScreenToData_Kaitei();
                DataTable inputM = this.ScreenToData_Meisai();

                req.ProcId = ProcDefine.PC1350;
                req.WebAPI = WebAPIDefine.GetDummyRecord;

                req.SetParams(SAVE_REQ_PARAMS.ProcType.ToString(), "PDF");
                req.SetParams(SAVE_REQ_PARAMS.DisplayKaiteiNo.ToString(), this.displayKaiteiNo);
                req.SetParams(SAVE_REQ_PARAMS.Header.ToString(), inputH);
                req.SetParams(SAVE_REQ_PARAMS.Kaitei.ToString(), inputK);
                req.SetParams(SAVE_REQ_PARAMS.Meisai.ToString(), inputM);

                // The server's response is saved into the Preview folder, and the code then
                // expects the file at createPath.
                var isSc = req.DoDownload(Path.GetDirectoryName(createPath), null, true);
                if (!isSc.Result)
                {
                    return outfile;
                }
            }

            // The screen PDF is always added first, so it leads the combined document.
            fileList.Add(createPath);

            string saveTo = SystemVariable.PrivateDataFileFolder +
                            System.IO.Path.DirectorySeparatorChar +
                            UserInfo.GetInstance().UserId +
                            Path.DirectorySeparatorChar;

            // The temporary folder name carries a timestamp to the second, so two runs within the
            // same second share it. It is deleted at the end of the method.
            string dirToMake = "RP0001_ADDED_" + DateTime.Now.ToString("yyyyMMddHHmmss");

            string fileName = "";
            string fromFileName = "";
            string toFileName = "";
            string toPath = "";

            var rows = this.ucUploadAddedFiles.AllRows;

            string localPath = "";
            foreach (DataRow row in rows.Rows)
            {
                DmsRecordFile chkFile = new DmsRecordFile(row);

                localPath = Stec.Common.Utility.ConvertUtility.ToString(row["LOCAL_PATH"], "");
                // Rows with an empty LOCAL_PATH go through DowonloadSaveTo and use the resulting
                // hidden path. Rows that have a path use that local file directly. A failed
                // download skips its row without failing the whole PDF.
                if (localPath == "")
                {
                    if (chkFile.DowonloadSaveTo(this, false, false))
                    {
                        if (!string.IsNullOrWhiteSpace(chkFile.Hidden_FileName))
                        {
                            string extFile = System.IO.Path.GetExtension(chkFile.Hidden_FileName);

                            // The extension is lowercased before it is compared with the
                            // constants.
                            if (CON_EXCEL_EXTENTION_XLS.Equals(extFile.ToLower()) || CON_EXCEL_EXTENTION_XLSX.Equals(extFile.ToLower()))
                            {
                                bool sucf = false;

                                // The PDF keeps the downloaded file name with its extension
                                // replaced, and is written into the temporary folder.
                                fileName = chkFile.Hidden_FileName.Replace(extFile, CON_PDF_EXTENTION);
                                fromFileName = chkFile.Hidden_FilePath + Path.DirectorySeparatorChar + chkFile.Hidden_FileName;
                                toFileName = saveTo + dirToMake + Path.DirectorySeparatorChar + fileName;
                                string exec = "";

                                sucf = DmsCommandParking.MakeExcelToPDF(fromFileName, toFileName, out exec, true);
                                if (sucf)
                                {
                                    fileList.Add(toFileName);
                                }
                                else
                                {
                                    // A single failed conversion ends the method with an empty
                                    // string, so no combined PDF is made.
                                    return string.Empty;
                                }
                            }
                            else
                            {
                                fileList.Add(chkFile.Hidden_FilePath + Path.DirectorySeparatorChar + chkFile.Hidden_FileName);
                            }
                        }
                    }
                }
                else
                {
                    string fileNameBackUp = System.IO.Path.GetExtension(localPath);
                    if (CON_EXCEL_EXTENTION_XLS.Equals(fileNameBackUp.ToLower()) || CON_EXCEL_EXTENTION_XLSX.Equals(fileNameBackUp.ToLower()))
                    {
                        bool sucf = false;

                        // For local files, the PDF is named from the row's FILE_NAME, not from the
                        // local path.
                        fileName = chkFile.FILE_NAME + CON_PDF_EXTENTION;
                        fromFileName = localPath;
                        toFileName = saveTo + dirToMake + Path.DirectorySeparatorChar + fileName;
                        string exec = "";
                        sucf = DmsCommandParking.MakeExcelToPDF(fromFileName, toFileName, out exec, true);
                        if (sucf)
                        {
                            fileList.Add(toFileName);
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                    else
                    {
                        // Non-Excel local files are copied into the temporary folder as FILE_NAME
                        // plus DOC_KIND_KBN, overwriting any earlier copy of the same name, and
                        // are combined from there.
                        toPath = saveTo + dirToMake;
                        if (!System.IO.Directory.Exists(toPath))
                        {
                            System.IO.Directory.CreateDirectory(toPath);
                        }
                        System.IO.File.Copy(localPath, toPath + Path.DirectorySeparatorChar + chkFile.FILE_NAME + chkFile.DOC_KIND_KBN, true);
                        fileList.Add(toPath + Path.DirectorySeparatorChar + chkFile.FILE_NAME + chkFile.DOC_KIND_KBN);

                    }
                }
            }

            // fileList always holds at least Preview.pdf at this point, so the combine runs
            // whenever the download succeeded.
            if (fileList.Count > 0)
            {
                CombinePdf cpdf = new CombinePdf();
                string createto = saveTo + this.recordRecordName;

                if (!System.IO.Directory.Exists(createto))
                {
                    System.IO.Directory.CreateDirectory(createto);
                }

                string fileToPath = preview ? "_preview" : "";
                var createFile = this.recordRecordName + fileToPath + DateTime.Now.ToString("yyyyMMddHHmmss") + CON_PDF_EXTENTION;
                createto = createto + System.IO.Path.DirectorySeparatorChar + createFile;

                if (cpdf.Combine(fileList, createto))
                {
                    outfile = createto;

                    if (preview)
                    {
                        this.previewPath = localPath;
                    }
                }
            }

            // The temporary folder of converted and copied files is removed after combining,
            // whatever the combine result. The combined file lives outside this folder and is
            // kept.
            if (System.IO.Directory.Exists(saveTo + dirToMake))
            {
                System.IO.Directory.Delete(saveTo + dirToMake, true);
            }
            return outfile;
        }
        #endregion

    }
}
