/*
 * Handles the menu commands of the search-only drawing form. Each handler reads the selected
 * record ids in selectedIds and passes them to one of several helpers: the DmsCommand singleton,
 * CommonAction, a child dialog, or a DmsWebRequest call to the server. Web requests run
 * synchronously: the code starts the task and then reads task.Result before going on. Dialogs that
 * carry a PreCheck are shown only when that check leaves no message id and no error list. Handlers
 * whose server step succeeds call refresh(). Most handlers clear StatusMessage first and report
 * any exception through ShowException.
 */
using DrawingManagementParking.Common;
using DrawingManagementParking.Window;
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Log;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Zokusei;
using FarPoint.Win.Spread;
using static DrawingManagement.Common.DmsCommand;

namespace DrawingManagement.Window
{

    /// <summary>
    /// 図面検索台座参照画面
    /// </summary>
    public partial class G8005P_SearchOnly : DmsBaseForm
    {
        /// <summary>
        /// 印刷
        /// </summary>
        private void menuPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing uses the whole current selection. An exception from PrintRefFile is
                // reported here instead of leaving the click handler.
                DmsCommand.GetInstance().PrintRefFile(this, selectedIds);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        private async void menuProperties_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                // The await is inside the try, so an exception thrown by OpenProperty after it
                // resumes is still caught. Because the handler is async void, the menu does not
                // wait for the property view to finish.
                await CommonAction.OpenProperty(selectedIds, true);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 名称付け保存
        /// </summary>
        protected virtual void menuSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                // The whole selection goes to SaveAsRealFile. The PDF command further down uses
                // SaveAsRefFile with the same arguments.
                DmsCommand.GetInstance().SaveAsRealFile(this, selectedIds);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// PDFとして保存
        /// </summary>
        private void menuSaveAsPDF_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                DmsCommand.GetInstance().SaveAsRefFile(this, selectedIds);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 本体ファイル登録
        /// </summary>
        protected virtual void menuFileUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // The checkin object is created with this form and keeps Count and ExcludedCount
                // after FileUpload runs. The branch below reads those counts.
                DmsCheckInUpload checkin = new DmsCheckInUpload(this);
                bool isInsert = checkin.FileUpload(selectedIds, true, false);
                // I0001 is shown when FileUpload counted nothing and excluded nothing, whatever it
                // returned. In every other case the message appears only if FileUpload returned
                // true. For example, Count 2 with a false result shows no message.
                if (checkin.Count == 0 && checkin.ExcludedCount == 0)
                {
                    DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.TOUROKU));
                }
                else
                {
                    if (isInsert)
                    {
                        DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.TOUROKU));
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 関連ファイル登録
        /// </summary>
        protected virtual void menuRelFileUpload_Click(object sender, EventArgs e)
        {
            // A related file is attached to exactly one record. With zero or several rows
            // selected, the handler returns without any message.
            if (selectedIds.Length != 1) return;

            string recordId = selectedIds[0];

            try
            {
                // ファイル選択ダイアログ準備
                string localFile = null;

                // The using block disposes the dialog before the upload starts. Cancelling returns
                // before anything is sent.
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    localFile = dlg.FileName;
                }

                // ファイル情報
                List<DmsFileUploadItem> uploadList = new List<DmsFileUploadItem>();

                DmsFileUploadItem item = new DmsFileUploadItem();
                item.RECORD_ID = recordId;
                // The chosen path is split with Path helpers. "C:\work\plan.dwg" gives FILE_NAME
                // "plan" and DOC_KIND_KBN ".dwg", with the leading dot. A file with no extension
                // gives an empty DOC_KIND_KBN.
                item.FILE_NAME = Path.GetFileNameWithoutExtension(localFile);
                item.DOC_KIND_KBN = Path.GetExtension(localFile);
                item.MAIN_FILE_FLG = ConstValue.REL_FILE_FLG.No;
                item.Drag_Drop_Flag = ConstValue.Flag.ON;

                // LocalPath keeps the full path, which the upload reads. FILE_NAME and
                // DOC_KIND_KBN hold only the split parts.
                item.LocalPath = localFile;
                uploadList.Add(item);

                // ファイルUPLOAD
                bool isInsert = false;

                // The request object is disposed when the block ends, including after the error
                // dialog has been shown.
                using (DmsWebRequest webRequest = new DmsWebRequest(this))
                {
                    webRequest.ProcName = "Relation";
                    webRequest.WebAPI = WebAPIDefine.UploadMulti;

                    // FileuploadAsync is started, and the next line reads task.Result. That makes
                    // this thread wait until the upload ends.
                    Task<bool> task = webRequest.FileuploadAsync(uploadList, true);

                    if (task.Result)
                    {
                        // The upload counts as successful only when the task returned true and the
                        // server sent no message id. Even then, the "ErrorFiles" list in the
                        // response can name files that failed.
                        if (string.IsNullOrWhiteSpace(webRequest.ResMessageId))
                        {
                            // エラーがなければ正常終了
                            List<DmsRecordFile> erroFiles = webRequest.DeserializeObject<List<DmsRecordFile>>("ErrorFiles");

                            if (erroFiles.Count > 0)
                            {
                                // Files the server rejected are listed in one bulk dialog under
                                // ProcName "Relation".
                                DMSMessageBox.ShowProccessErrorBulk(webRequest.ProcName, erroFiles);
                            }
                            else
                            {
                                isInsert = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 作業場連携
        /// </summary>
        private void menuSendToWork_Click(object sender, EventArgs e)
        {
            try
            {
                openSendToWork();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void openSendToWork()
        {
            StatusMessage = "";

            if (selectedIds != null && selectedIds.Length > 0)
            {
                // The send dialog receives the whole selection as a list. FolderType XWORK picks
                // the work-area target, and the shared variant below uses SEARCH_COMMON instead.
                G0002_Dialog frm = new G0002_Dialog(selectedIds.ToList())
                {
                    FolderType = ConstValue.FOLDER_TYPE.XWORK
                };

                frm.ShowDialogForm(this);
            }
            else
            {
                // A null or empty selection shows E0002 with the Data label instead of opening the
                // dialog.
                DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.Data));
            }
        }

        /// <summary>
        /// 共通連携
        /// </summary>
        private void menuSendToCommon_Click(object sender, EventArgs e)
        {
            try
            {
                openSendToCommon();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void openSendToCommon()
        {
            StatusMessage = "";

            // This is the same guard and dialog as openSendToWork. Only the FolderType differs:
            // SEARCH_COMMON.
            if (selectedIds != null && selectedIds.Length > 0)
            {
                G0002_Dialog frm = new G0002_Dialog(selectedIds.ToList())
                {
                    FolderType = ConstValue.FOLDER_TYPE.SEARCH_COMMON
                };

                frm.ShowDialogForm(this);
            }
            else
            {
                DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.Data));
            }
        }

        /// <summary>
        /// ダウンロードリンク設定
        /// </summary>
        private async void menuLinkToDown_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                // Only the first selected id is passed on. An empty selection does nothing and
                // shows no message.
                if (selectedIds.Length > 0)
                {
                    await CommonAction.OpenG0009(selectedIds[0], true);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// リンクアップロード
        /// </summary>
        private async void menuLinkToUp_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                if (selectedIds.Length > 0)
                {
                    // As with the download link, only selectedIds[0] is used, and an empty
                    // selection is ignored without a message.
                    await CommonAction.OpenG0010(selectedIds[0], true);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }

        }

        /// <summary>
        /// 関連リンク
        /// </summary>
        private void menuSetLink_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                if (selectedIds.Length > 0)
                {
                    // Only the first selected record gets a related-link window.
                    openG0011(selectedIds[0]);

                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Avoids duplicate related-link windows. Every live child window whose GamenId is
        /// G0011_RelLink and whose pRecordId equals recordId is activated. The loop does not break,
        /// so several matches are all activated. A new G0011_Link is shown with ShowForm only when
        /// nothing matched.
        /// </summary>
        private void openG0011(string recordId)
        {
            bool flg = false;

            foreach (DmsBaseForm frm in ChildWindows)
            {
                if ((DmsCommonConstValue.FormId)frm.GamenId == DmsCommonConstValue.FormId.G0011_RelLink)
                {
                    // Windows in ChildWindows that are already disposed are skipped, so a closed
                    // window for the same record leads to a new one.
                    if (!frm.IsDisposed)
                    {
                        G0011_Link g0011Form = (G0011_Link)frm;

                        if (g0011Form.pRecordId == recordId)
                        {
                            flg = true;

                            frm.Activate();
                        }
                    }
                }
            }

            if (!flg)
            {
                G0011_Link frm = new G0011_Link();
                frm.pRecordId = recordId;

                frm.ShowForm(this);
            }
        }

        /// <summary>
        /// 修正
        /// </summary>
        private void menuCheckOut_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";


                if (selectedIds.Length > 0)
                {
                    // Checkout receives the whole selection. An empty selection shows E0002
                    // instead.
                    DmsCommand.GetInstance().ProcCheckout(this, selectedIds, true);
                }
                else
                {
                    DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.Data));
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 編集終了
        /// </summary>
        public void menuCheckIn_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                // The grid is reloaded only when ProcCheckIn reports success. A false result
                // leaves the displayed rows as they were.
                if (DmsCommand.GetInstance().ProcCheckIn(this, selectedIds, true))
                {
                    refresh();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// Uploads the checked-in files through FileUploadCheckIn(true, true) and reloads the grid
        /// only when it returns true. The method is virtual, so a derived form can replace this
        /// step.
        /// </summary>
        protected virtual void checkinProc(DmsCheckInUpload checkin)
        {
            bool isInsert = checkin.FileUploadCheckIn(true, true);
            if (isInsert)
            {
                refresh();
            }
        }
        /// <summary>
        /// 修正取消
        /// </summary>
        private void menuCheckOutCancel_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                // As with check-in, refresh runs only when ProcCheckoutCancel returns true.
                if (DmsCommand.GetInstance().ProcCheckoutCancel(this, selectedIds, true))
                {
                    refresh();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 審査願
        /// </summary>
        private void menuShinsei_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                if (selectedIds.Length > 0)
                {
                    // The form is built from the whole selection, but it is shown only if
                    // openG0007 accepts it. A rejected form is never shown, so it is disposed
                    // directly.
                    G0007P_Shinsei frm = new G0007P_Shinsei(selectedIds);

                    if (openG0007(frm))
                    {
                        frm.ShowDialogForm(this);
                    }
                    else
                    {
                        frm.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Decides whether the review-request form may open. PreArgsCheck runs first; failing it
        /// shows E0010 and returns false before PreCheck runs. PreCheck then fills PreMessageId,
        /// PreMessageArgs and PreErrorList. E0060 is shown with the Shigen label but still allows
        /// the form. E0101, or any other id, is shown and blocks it. With no id, a non-empty
        /// PreErrorList is shown in bulk and blocks it.
        /// </summary>
        public bool openG0007(G0007_Shinsei frm)
        {
            if (!frm.PreArgsCheck())
            {
                DMSMessageBox.ShowMessage("E0010");
                return false;
            }

            frm.PreCheck();

            bool isTransition = true;

            if (!string.IsNullOrWhiteSpace(frm.PreMessageId))
            {
                if ("E0060" == frm.PreMessageId)
                {
                    // This is the only message case that leaves isTransition true. The user sees
                    // E0060, and the form still opens afterwards.
                    DMSMessageBox.ShowMessage(frm.PreMessageId, DmsLanguage.GetText(LabelId.G0003_Shigen));
                }
                else if ("E0101" == frm.PreMessageId)
                {
                    DMSMessageBox.ShowMessage(frm.PreMessageId, DmsLanguage.GetText(LabelId.THEME_SINSEICHU));
                    isTransition = false;
                }
                else
                {
                    DMSMessageBox.ShowMessage(frm.PreMessageId, frm.PreMessageArgs);

                    isTransition = false;
                }
            }
            else
            {
                if (frm.PreErrorList.Count > 0)
                {
                    DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.THEME_SINSEICHU), frm.PreErrorList);

                    isTransition = false;
                }
            }
            return isTransition;
        }

        /// <summary>
        /// 自己承認
        /// </summary>
        protected virtual void menuSelfApproval_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                if (selectedIds.Length > 0)
                {
                    // 自己承認権限取得
                    if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.G0007_Shinsei, DmsCommonConstValue.SECURITY.JIKOSHONIN))
                    {
                        DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(LabelId.THEME_JIKOSHONIN));
                        return;
                    }
                    G0002_DialogSelfApproval frm = new G0002_DialogSelfApproval(selectedIds);

                    // PreCheck runs before the dialog is shown. Each rejection below shows its
                    // message and disposes the form, which was never displayed.
                    frm.PreCheck();

                    // A message id takes priority over the error list. When both are set, only the
                    // message is shown.
                    if (!string.IsNullOrWhiteSpace(frm.PreMessageId))
                    {
                        DMSMessageBox.ShowMessage(frm.PreMessageId, frm.PreMessageArgs);
                        frm.Dispose();
                    }
                    else if (frm.PreErrorList.Count > 0)
                    {
                        DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.THEME_JIKOSHONIN), frm.PreErrorList);
                        frm.Dispose();
                    }
                    else
                    {
                        frm.ShowDialogForm(this);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 削除
        /// </summary>
        private void menuDelete_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                if (selectedIds.Length > 0)
                {
                    // Deletion needs the user to answer Yes to Q0009. Any other answer returns
                    // before a request is built.
                    if (DialogResult.Yes != DMSMessageBox.ShowMessage("Q0009", DmsLanguage.GetText(LabelId.Zumen)))
                    {
                        return;
                    }

                    bool isDelete = false;

                    using (DmsWebRequest webRequest = new DmsWebRequest(this))
                    {
                        webRequest.WebAPI = WebAPIDefine.RecordDelete;
                        webRequest.ProcName = DmsLanguage.GetText(LabelId.DELETE);

                        webRequest.SetParams("RecordIds", selectedIds);
                        // The first post sends DelLinkFlg OFF. The server can reply with Q0012,
                        // and only after the user confirms is the request sent again with the flag
                        // ON.
                        webRequest.SetParams("DelLinkFlg", ConstValue.Flag.OFF);


                        Task<bool> task = webRequest.DoPostAsync(true);

                        if (task.Result)
                        {
                            // When IsCanContinu rejects the response message, the handler returns
                            // inside the using block. The request is still disposed, and the grid
                            // is not refreshed.
                            if (!DmsMessage.IsCanContinu(webRequest.ResMessageId))
                            {
                                return;
                            }

                            // The response lists records that could not be deleted under
                            // "ErrorRecords". If any are listed, they are shown and isDelete stays
                            // false.
                            List<DmsRecordFile> erroFiles = webRequest.DeserializeObject<List<DmsRecordFile>>("ErrorRecords");

                            if (erroFiles.Count > 0)
                            {
                                DMSMessageBox.ShowProccessErrorBulk(webRequest.ProcName, erroFiles);
                            }
                            else if (webRequest.ResMessageId == "Q0012") // 対象レコードに自代替元文書として設定中の場合の確認対応
                            {
                                DialogResult dr = DMSMessageBox.ShowMessage(webRequest.ResMessageId, webRequest.ResMessageArgs);

                                // Only a Yes answer resends. Any other answer leaves isDelete
                                // false, so the grid is not reloaded.
                                if (DialogResult.Yes == dr)
                                {
                                    webRequest.SetParams("DelLinkFlg", ConstValue.Flag.ON);

                                    // The same request object is posted again after DelLinkFlg was
                                    // set to ON. Its result and "ErrorRecords" are checked the
                                    // same way as the first post.
                                    task = webRequest.DoPostAsync(true);

                                    if (!task.Result || !DmsMessage.IsCanContinu(webRequest.ResMessageId))
                                    {
                                        return;
                                    }

                                    erroFiles = webRequest.DeserializeObject<List<DmsRecordFile>>("ErrorRecords");

                                    if (erroFiles.Count > 0)
                                    {
                                        DMSMessageBox.ShowProccessErrorBulk(webRequest.ProcName, erroFiles);
                                    }
                                    else
                                    {
                                        isDelete = true;
                                    }
                                }

                            }
                            else
                            {
                                isDelete = true;
                            }
                        }
                        // Refresh happens only when the first post or the confirmed second post
                        // finished with no error records.
                        if (isDelete)
                        {
                            refresh();
                        }
                    }
                }
                else
                {
                    DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.Data));
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);

                // After the error is shown, the exception is rethrown and leaves this handler.
                // None of the other handlers here do that.
                throw;
            }
        }

        /// <summary>
        /// CSV出力
        /// </summary>
        private void menuCsv_Click(object sender, EventArgs e)
        {
            try
            {
                // While isRefresh is true, E0092 is shown and the export does not start.
                if (isRefresh)
                {
                    DMSMessageBox.ShowMessage("E0092", new string[] { });
                    return;
                }
                SaveFileDialog saveCsv = new SaveFileDialog();
                saveCsv.FileName = "";
                // The filter limits the dialog to *.csv. AddExtension makes the dialog append .csv
                // when the user types a name without an extension.
                saveCsv.AddExtension = true;
                saveCsv.Filter = "csv file (*.csv)|*.csv";

                if (saveCsv.ShowDialog() == DialogResult.OK)
                {
                    using (DmsWebRequest webRequest = new DmsWebRequest(this))
                    {
                        webRequest.WebAPI = CustomWebAPI.CsvOutput;

                        // The export is keyed by this form's folderId, with Folder_Type 3 and
                        // GamenType "Main".
                        webRequest.SetParams("Folder_Id", folderId);
                        webRequest.SetParams("Folder_Type", 3);
                        webRequest.SetParams("GamenType", "Main");

                        // DoDownload takes the directory and file name separately.
                        // "D:\out\list.csv" becomes "D:\out" and "list.csv".
                        Task<bool> task = webRequest.DoDownload(Path.GetDirectoryName(saveCsv.FileName), Path.GetFileName(saveCsv.FileName), true);
                        if (task.Result)
                        {
                            // Only after a successful download is the file opened with the program
                            // associated with .csv files.
                            Process.Start(saveCsv.FileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 表示設定
        /// </summary>
        protected virtual void menuSetDisp_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                bool flg = false;

                string configId = "";
                string keyId = folderId;

                // The settings window for this form is identified by three values: configId
                // "SEARCH_INIT", AdminFlg "0" and KeyId set to folderId.
                configId = "SEARCH_INIT";

                foreach (DmsBaseForm frm in ChildWindows)
                {
                    if ((DmsCommonConstValue.FormId)frm.GamenId == DmsCommonConstValue.FormId.G0013_DispCustom)
                    {
                        if (!frm.IsDisposed)
                        {
                            G0013P_DispCustom g0013Form = (G0013P_DispCustom)frm;
                            // An open settings window is reused only when all three keys match.
                            // The break stops at the first match, so just one window is activated.
                            if (g0013Form.ConfigId == configId && g0013Form.AdminFlg == "0" && g0013Form.KeyId == keyId)
                            {
                                flg = true;
                                frm.Activate();
                                break;
                            }
                        }
                    }
                }
                if (!flg)
                {
                    Dictionary<string, int> colWidthList = null;
                    // Column widths are captured at the moment the window opens and passed along
                    // with it. IsSearchOnly is set so the window knows which form opened it.
                    colWidthList = getColWidthList();

                    G0013P_DispCustom frm = new G0013P_DispCustom();
                    frm.ConfigId = configId;
                    frm.AdminFlg = "0";
                    frm.KeyId = keyId;
                    frm.ColWidthList = colWidthList;
                    frm.IsSearchOnly = true;
                    frm.ShowForm(this);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 列幅設定で使用するリスト
        /// </summary>
        /// <returns></returns>
        protected Dictionary<string, int> getColWidthList()
        {
            // Builds a map from bound field name to width. When the spread has an active sheet,
            // only visible columns with a DataField are used, and widths are rounded up: 85.2
            // becomes 86. Without a sheet, the widths come from columnList through BindColumnName
            // and WIDTH. Field names must be unique in either source, because Dictionary.Add
            // throws on a duplicate key.
            Dictionary<string, int> colWidthList = new Dictionary<string, int>();

            if (Spd_SearchOnly.ActiveSheet != null)
            {
                SheetView sheet = Spd_SearchOnly.ActiveSheet;

                for (int index = 0; index < sheet.Columns.Count; index++)
                {
                    Column column = sheet.Columns[index];
                    string fieldName = sheet.Columns[index].DataField;

                    if (!string.IsNullOrWhiteSpace(fieldName) && column.Visible)
                    {
                        int columnWidth = (int)Math.Ceiling(column.Width);
                        colWidthList.Add(fieldName, columnWidth);
                    }
                }
            }
            else
            {
                foreach (ZokuseiKomoku zoku in columnList)
                {
                    string fieldName = zoku.BindColumnName();

                    if (!string.IsNullOrWhiteSpace(fieldName))
                    {
                        colWidthList.Add(fieldName, zoku.WIDTH);
                    }
                }
            }

            return colWidthList;
        }

        // 更新
        private void menuRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                refresh();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 禁止
        /// </summary>
        private void menuProhibit_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";


                // Only the first selected id is used. An empty selection throws here, and the
                // catch reports it through ShowException.
                G8007P_Prohibit frm = new G8007P_Prohibit(selectedIds[0]);

                // openG8007P locks the record before checking it. When it refuses, the lock is
                // released with the same HAITA.TORIKESHI kind and the same id, and the unshown
                // form is disposed.
                if (openG8007P(frm))
                {
                    frm.ShowDialogForm(this);
                }
                else
                {
                    this.HaitaRelese(HAITA.TORIKESHI, new string[] { selectedIds[0] },false);
                    frm.Dispose();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 禁止画面に遷移できるかチェック
        /// </summary>
        /// <param name="frm">禁止画面</param>
        /// <returns>true:遷移可 false:遷移不可</returns>
        public bool openG8007P(G8007P_Prohibit frm)
        {
            // The lock is taken first, and isHaitaEditable then decides whether to go on. A false
            // result returns without a message here, and the caller releases the lock.
            this.HaitaLock(HAITA.TORIKESHI, new string[] { selectedIds[0] },true);

            if (!isHaitaEditable())
            {
                
                return false;
            }
            
            frm.PreCheck();

            bool isTransition = true;

            if (isTransition)
            {
                if (!string.IsNullOrWhiteSpace(frm.PreMessageId))
                {
                    DMSMessageBox.ShowMessage(frm.PreMessageId, frm.PreMessageArgs);
                    isTransition = false;
                }
                else
                {
                    // The status from PreCheck decides the outcome. "001" to "006", "008" and
                    // JOKEN_START allow the form. "009" to "012" show E0041 with the TenkaiKinshi
                    // caption. "013" to "016" show E0041 with the Lock caption. Any other value
                    // blocks without a message.
                    switch (frm.RcordStatus)
                    {
                        case "001":
                        case "003":
                        case "005":
                        case JOKEN_START:
                        case "002":
                        case "004":
                        case "006":
                        case "008":
                            break;

                        case "009":
                        case "010":
                        case "011":
                        case "012":
                            DMSMessageBox.ShowMessage("E0041", DmsLanguage.GetText(LabelId.G8005_CaptionTenkaiKinshi), DmsLanguage.GetText(LabelId.G8005_CaptionKinshi));
                            isTransition = false;
                            break;
                        case "013":
                        case "014":
                        case "015":
                        case "016":
                            DMSMessageBox.ShowMessage("E0041", DmsLanguage.GetText(LabelId.G8005_CaptionLock), DmsLanguage.GetText(LabelId.G8005_CaptionKinshi));
                            isTransition = false;
                            break;

                        default:
                            isTransition = false;
                            break;
                    }
                }
            }
            return isTransition;
        }

        /// <summary>
        /// Cancelling a prohibition runs three steps in order. The record status is checked again
        /// on the server, the prohibition is cancelled, and then DmsCheckInUpload_Parking updates
        /// the status and the grid is refreshed. Each step runs only if the one before returned
        /// true.
        /// </summary>
        private void menuProhibitCancel_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                //実行前に台座に最新情報か確認する
                if (searchRecordStatus())
                {
                    if (CancelProhibit())
                    {
                        //作図データ設定ステイタス更新
                        DmsCheckInUpload_Parking checkin = new DmsCheckInUpload_Parking(this);
                        checkin.updateStatus(selectedIds);

                        refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// レコード情報取得
        /// </summary>
        /// <returns>true:正常 false:不正常</returns>
        private bool searchRecordStatus()
        {
            // Reads the current status of the first selected record through RecordDetailGet.
            // Returns true only for the states from which the prohibition may be cancelled.
            bool flg = true;

            using (DmsWebRequest webRequest = new DmsWebRequest(this))
            {
                webRequest.WebAPI = WebAPIDefine.RecordDetailGet;
                webRequest.Language = SystemVariable.ApplicationLanguage;
                webRequest.ProcName = DmsLanguage.GetText(LabelId.G8005_CaptionKinshi);

                webRequest.SetParams(nameof(TBW_RECORD.RECORD_ID), selectedIds[0]);

                Task<bool> task = webRequest.DoPostAsync();

                if (task.Result)
                {
                    if (!string.IsNullOrWhiteSpace(webRequest.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(webRequest.ResMessageId, webRequest.ResMessageArgs);
                        flg = false;
                    }
                    else
                    {
                        // RECORD_STATUS is read from the response as a string. It is compared
                        // against the same status codes that openG8007P uses.
                        string recordStatus = webRequest.DeserializeObject<string>(RES_PARAMS.RECORD_STATUS.ToString());

                        switch (recordStatus)
                        {
                            // This check is stricter than openG8007P. Only "001", "003", "005" and
                            // JOKEN_START pass. For example, "004" opens the prohibit form but is
                            // rejected here with the NotLock caption.
                            case "001":
                            case "003":
                            case "005":
                            case JOKEN_START:
                                break;

                            case "009":
                            case "010":
                            case "011":
                            case "012":
                                DMSMessageBox.ShowMessage("E0041", DmsLanguage.GetText(LabelId.G8005_CaptionTenkaiKinshi), DmsLanguage.GetText(LabelId.G8005_CaptionKinshi));
                                flg = false;
                                break;

                            case "002":
                            case "004":
                            case "006":
                            case "008":
                                DMSMessageBox.ShowMessage("E0041", DmsLanguage.GetText(LabelId.G8005_CaptionNotLock), DmsLanguage.GetText(LabelId.G8005_CaptionKinshi));
                                flg = false;
                                break;
                            case "013":
                            case "014":
                            case "015":
                            case "016":
                                DMSMessageBox.ShowMessage("E0041", DmsLanguage.GetText(LabelId.G8005_CaptionLock), DmsLanguage.GetText(LabelId.G8005_CaptionKinshi));
                                flg = false;
                                break;

                            default:
                                flg = false;
                                break;
                        }
                    }
                }
                else
                {
                    // A failed call returns false, so the caller does not go on to CancelProhibit.
                    flg = false;
                    if (!string.IsNullOrWhiteSpace(webRequest.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(webRequest.ResMessageId, webRequest.ResMessageArgs);
                    }
                }
            }

            return flg;
        }

        /// <summary>
        /// 禁止解除文書
        /// </summary>
        /// <returns></returns>
        private bool CancelProhibit()
        {
            bool flg = true;

            using (DmsWebRequest webRequest = new DmsWebRequest(this))
            {
                // The cancellation is sent as a RecordEdit call with ProcId CANCEL_PROHIBIT and
                // ProcType "PROHIBIT_UNLOCK" for the first selected record.
                webRequest.WebAPI = WebAPIDefine.RecordEdit;
                webRequest.ProcId = ProcDefine.CANCEL_PROHIBIT;
                webRequest.Language = SystemVariable.ApplicationLanguage;
                webRequest.ProcName = DmsLanguage.GetText(LabelId.G8005_CaptionKinshi);

                webRequest.SetParams(REQ_PARAMS.ProcType.ToString(), "PROHIBIT_UNLOCK");

                webRequest.SetParams(nameof(TBW_RECORD.RECORD_ID), selectedIds[0]);

                Task<bool> task = webRequest.DoPostAsync();

                if (task.Result)
                {
                    if (!string.IsNullOrWhiteSpace(webRequest.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(webRequest.ResMessageId, webRequest.ResMessageArgs);
                        flg = false;
                    }
                    else
                    {
                        // When the server sends no message id, the cancellation is treated as
                        // done. I0001 is shown, and flg stays true so the caller updates the
                        // status.
                        DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.G8005_CaptionCanselKinshi));
                    }
                }
                else
                {
                    // A failed call returns false, so the caller skips updateStatus and refresh.
                    flg = false;
                    if (!string.IsNullOrWhiteSpace(webRequest.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(webRequest.ResMessageId, webRequest.ResMessageArgs);
                    }
                }
            }
            return flg;
        }

        private void menuEditKaiteiNo_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                // The edit form is opened modally for the first selected id only. An empty
                // selection throws, and the catch reports it.
                G8012P_EditKaiteiNo frm = new G8012P_EditKaiteiNo(selectedIds[0]);

                frm.ShowDialogForm(this);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// 公開
        /// </summary>
        private void menuSendToPublish_Click(object sender, EventArgs e)
        {
            try
            {
                // The publish command passes type "0" without the single-selection rule. The
                // disclosure command below passes type "1" and requires exactly one record.
                openSendToPublish(false, "0");
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// 開示
        /// </summary>
        private void menuSendToPublishBOM_Click(object sender, EventArgs e)
        {
            try
            {
                openSendToPublish(true, "1");
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 3D公開連携画面を開く
        /// </summary>
        /// <param name="isTenkaiType">true:開示利用</param>
        /// <param name="type">連携種別</param>
        private void openSendToPublish(bool isTenkaiType = false, string type = "0")
        {
            // A null or empty selection, or a disclosure with more than one record, returns
            // silently without opening anything.
            if (selectedIds == null || selectedIds.Length == 0)  return;
            if (isTenkaiType && selectedIds.Length > 1) return; // 開示連携は単一選択のみ
            string groupId = string.Empty;
        
            // groupId is always the empty string here. The selection and type are passed as they
            // are to cmd.OpenSendToPublish.
            cmd.OpenSendToPublish(this, selectedIds, groupId, type);
        }

        /// <summary>
        /// CSV出力、シート枚数を返す
        /// </summary>
        /// <returns>シート枚数</returns>
        public int GetSheetTotalCount()
        {
            // Returns the number of sheets in Spd_SearchOnly, not a count of rows.
            return Spd_SearchOnly.Sheets.Count;
        }

        /// <summary>
        /// Disposes the components container only during explicit disposal, and only when one was
        /// created. The base form is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
