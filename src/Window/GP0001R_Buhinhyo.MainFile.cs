/*
 * Handles the main file of the parts list form: the user picks a local file, a stored file is
 * downloaded for an existing record, and an upload item is built for it. When a workbook is given,
 * its sheets other than the cover and detail sheets are listed in a sheet selection dialog.
 * openGP0001R_DialogSelectSheet first resets dialogSelectSheets to an empty list, and
 * setDialogSelectSheets later replaces that list. The chosen path is kept in mainFileName, while
 * Lbl_MainFile shows only the file name and controls whether PDF preview is enabled.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace DrawingManagementParking.Window
{
    public partial class GP0001R_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// GP0001R部品表ダイアログ選択シート情報
        /// </summary>
        /// <param name="excelFileName"></param>
        private void openGP0001R_DialogSelectSheet(string excelFileName, bool isCheckIn)
        {
            //ダイアログ用選択シート
            dialogSelectSheets = new List<string>();
            // An empty or missing path returns before Excel is started, which leaves
            // dialogSelectSheets empty.
            if (string.IsNullOrWhiteSpace(excelFileName) || !File.Exists(excelFileName))
            {
                return;
            }

            // Excel and the workbook are opened before the try block, so an exception from either
            // one is not caught here and goes to the caller.
            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
            // for Excel file
            Microsoft.Office.Interop.Excel.Workbook workbook = xlApp.Workbooks.Open(excelFileName);

            try
            {
                // Each entry is a dictionary keyed by DIALOG_SELECT_PARAMS names, holding the
                // sheet name and a select value that starts at "0".
                List<Dictionary<string, string>> sheetList = new List<Dictionary<string, string>>();

                Microsoft.Office.Interop.Excel.Sheets worksheetSheets = workbook.Sheets;
                try
                {
                    // Excel's Sheets collection is 1-based, so the loop runs from 1 to Count
                    // inclusive.
                    for (int i = 1; i <= worksheetSheets.Count; i++)
                    {
                        Microsoft.Office.Interop.Excel.Worksheet worksheet = worksheetSheets[i];
                        try
                        {
                            // The cover and detail sheets are skipped, so a workbook with the
                            // sheets cover, detail, A and B gives two entries, A and B.
                            if (!CON_SHEET_NAME_HYOSHI.Equals(worksheet.Name) && !(CON_SHEET_NAME_MEISAI.Equals(worksheet.Name)))
                            {
                                // ダイアログ情報
                                Dictionary<string, string> dir = new Dictionary<string, string>();
                                dir.Add(DIALOG_SELECT_PARAMS.SHEET_NAME.ToString(), worksheet.Name);
                                dir.Add(DIALOG_SELECT_PARAMS.SELECT.ToString(), "0");
                                sheetList.Add(dir);
                            }
                        }
                        finally
                        {
                            // Each worksheet reference is released in its own finally block, so it
                            // is released even if reading its name throws.
                            if (System.Runtime.InteropServices.Marshal.IsComObject(worksheet)) System.Runtime.InteropServices.Marshal.ReleaseComObject(worksheet);
                        }
                    }
                }
                finally
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(worksheetSheets)) System.Runtime.InteropServices.Marshal.ReleaseComObject(worksheetSheets);
                }

                // If there are no selectable sheets, no dialog is shown, but the outer finally
                // still closes the workbook and quits Excel.
                if (sheetList.Count == 0)
                {
                    return;
                }

                //ダイアログをクリックした後、親画面を押下する場合、子画面を再表示させない。
                bool isDuplicateOpen = false;
                // If a sheet selection dialog is already open and not disposed, it is brought
                // forward instead of opening a second one; the loop does not break, so every
                // matching child is activated.
                foreach (DmsBaseForm child in ChildWindows)
                {
                    if (child.GamenId == DmsCommonConstValue.FormId.GP0001R_DIALOG_SELECT_SHEET
                        && !child.IsDisposed)
                    {
                        isDuplicateOpen = true;
                        child.Activate();
                    }
                }
                //新規ダイアログ画面起動
                if (!isDuplicateOpen)
                {
                    // The dialog gets this form, the sheet list and the check-in flag, and is
                    // shown through ShowDialogForm with this form.
                    GP0001R_DialogSelectSheet dialog = new GP0001R_DialogSelectSheet(this, sheetList, isCheckIn);
                    dialog.ShowDialogForm(this);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user and not rethrown; the finally block runs in
                // either case.
                ShowException(ex);
            }
            finally
            {
                // Close(false) closes the workbook without saving, and Quit plus ReleaseComObject
                // end this method's hold on the Excel application.
                workbook.Close(false);
                xlApp.Quit();
                if (System.Runtime.InteropServices.Marshal.IsComObject(xlApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(xlApp);
            }
        }

        /// <summary>
        /// ダイアログ選択シート設定
        /// </summary>
        /// <param name="sheetList"></param>
        public void setDialogSelectSheets(List<string> sheetList)
        {
            // The list passed in is stored as it is, not copied.
            dialogSelectSheets = sheetList;
        }


        /// <summary>
        /// 本紙選択ボタンClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_MainFileSelect_Click(object sender, EventArgs e)
        {
            //ファイルオープンダイアログを開く
            System.Windows.Forms.OpenFileDialog openFile = new System.Windows.Forms.OpenFileDialog();
            openFile.Title = DmsLanguage.GetText(LabelId.Common_MESSAGE_00004);

            //ダイアログを表示する
            if (openFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The full path stays in mainFileName while the label shows only the name; setting
                // the label text raises its TextChanged event.
                mainFileName = openFile.FileName;

                Lbl_MainFile.Text = Path.GetFileName(mainFileName);
            }
        }

        private void Lbl_MainFile_TextChanged(object sender, EventArgs e)
        {
            // The extension comparison uses string Equals, which is ordinal and case-sensitive, so
            // an extension is matched only when its case is the same as the constant's.
            if (CON_EXCEL_EXTENTION_XLS.Equals(Path.GetExtension(Lbl_MainFile.Text))
                || CON_EXCEL_EXTENTION_XLSX.Equals(Path.GetExtension(Lbl_MainFile.Text))
                || CON_EXCEL_EXTENTION_XLSM.Equals(Path.GetExtension(Lbl_MainFile.Text))
                || CON_PDF_EXTENTION.Equals(Path.GetExtension(Lbl_MainFile.Text)))
            {
                // Preview is enabled only for the three Excel extensions and PDF; any other
                // extension, or a name with no extension, disables it.
                Btn_PDFPreview.Enabled = true;
            }
            else
            {
                Btn_PDFPreview.Enabled = false;
            }
        }

        /// <summary>
        /// 本紙ファイルを読み込む
        /// </summary>
        /// <returns></returns>
        private bool loadMainFile()
        {
            bool isSuccess = false;
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                // Without a received record ID, nothing is requested and the method returns false.
                if (!string.IsNullOrWhiteSpace(receiveRecordId))
                {
                    req.ProcId = ProcDefine.PROC_0004;
                    req.WebAPI = WebAPIDefine.API061;
                    req.SetParams(TBW_RECORD.RECORD_ID.ToString(), receiveRecordId); // 帳票管理ID
                    // File ID "1" is the same fixed ID that CreateDmsFileUploadItem assigns.
                    req.SetParams(TBW_FILE.FILE_ID.ToString(), "1"); // ファイルID
                    req.SetParams(SEARCH_REQ_PARAMS.ProcType.ToString(), "FILEID"); // ファイルID

                    bool isGetFileId = false;
                    string docKindKbn = "";

                    // Reading Result blocks the calling thread until the post completes.
                    if (req.DoPostAsync(true).Result)
                    {
                        // If the response message says processing cannot continue, the form is
                        // closed and no file is loaded.
                        if (!DrawingManagementCommon.Message.DmsMessage.IsCanContinu(req.ResMessageId))
                        {
                            // The form is closed and the file is not loaded.
                            Close();
                            return isSuccess;
                        }
                        // Messages that allow continuing are still shown before the result is
                        // read.
                        if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            DrawingManagementCommon.DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                        }

                        // Only the first row of the "FileId" table is used; an empty table leaves
                        // isGetFileId false, so no download happens.
                        DataTable dt = req.DeserializeObject<DataTable>("FileId");
                        if (dt.Rows.Count > 0)
                        {
                            DataRow dr = dt.Rows[0];

                            // 取得したファイルIDをメンバー変数に保存
                            fileId = dr[TBW_FILE_WORK.FILE_ID.ToString()].ToString();
                            docKindKbn = dr[TBW_FILE_WORK.DOC_KIND_KBN.ToString()].ToString();
                            isGetFileId = true;
                        }
                    }


                    // ファイルIDが取得できた場合のみファイルをダウンロード
                    // ファイル(PDF)のダウンロードを行う
                    if (isGetFileId)
                    {
                        DrawingManagementCommon.Files.DmsRecordFile recordFile = new DrawingManagementCommon.Files.DmsRecordFile();

                        recordFile.RECORD_ID = receiveRecordId;
                        // int.Parse throws if recordKaiteiNo is null or not numeric, and nothing
                        // here catches that.
                        recordFile.KAITEI_NO = int.Parse(recordKaiteiNo);
                        recordFile.FILE_ID = fileId;  // 取得したファイルIDを使用
                        recordFile.FILE_NAME = recordRecordName;
                        recordFile.DOC_KIND_KBN = docKindKbn;

                        // SetHiddenPath is called after the record fields are set and before
                        // Hidden_PdfPath and Hidden_FileName are read.
                        recordFile.SetHiddenPath();
                        // For example, a hidden folder "X" and a file name "Y" give "X\Y" on
                        // Windows.
                        string saveUrl = recordFile.Hidden_PdfPath + Path.DirectorySeparatorChar + recordFile.Hidden_FileName;

                        // mainFileName changes only when the download succeeds; otherwise it keeps
                        // its earlier value.
                        if (recordFile.DownloadSaveAt(this, recordFile.Hidden_PdfPath, false, false))
                        {
                            // 本紙ファイル名を設定
                            mainFileName = saveUrl;
                        }


                        // The sample is switched whenever a file ID was found, even if the
                        // download failed.
                        worksCheckedChange(); // PDFサンプルを切替
                    }
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// For "C:\a\list.xlsx", FileName and FILE_NAME are both "list" and DOC_KIND_KBN is
        /// ".xlsx", with the dot included.
        /// </summary>
        private DrawingManagementCommon.Files.DmsFileUploadItem CreateDmsFileUploadItem(string filePath)
        {
            //アップロード項目を生成
            DrawingManagementCommon.Files.DmsFileUploadItem newFile = new DrawingManagementCommon.Files.DmsFileUploadItem();

            //ローカルパスの設定
            newFile.LocalPath = filePath;
            //ファイル名
            newFile.FileName = Path.GetFileNameWithoutExtension(filePath);

            //ファイル名
            newFile.FILE_NAME = Path.GetFileNameWithoutExtension(filePath);
            newFile.RECORD_ID = receiveRecordId;
            newFile.FILE_ID = "1";
            newFile.DOC_KIND_KBN = Path.GetExtension(filePath);
            // The main file flag and the drag-and-drop flag are set as the strings "0" and "1".
            newFile.MAIN_FILE_FLG = "0";

            newFile.Drag_Drop_Flag = "1";

            return newFile;
        }


        private void Lay_Saiban_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, and the base form is
            // disposed last in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
