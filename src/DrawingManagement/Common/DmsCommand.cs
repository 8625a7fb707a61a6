/*
 * Provides one shared, replaceable set of document actions: opening, saving and printing reference
 * PDFs and main files, plus checkout, checkout cancel and check-in. Most actions first call
 * GetCurrentInfo, which turns record IDs into current revisions through a web request. Each file
 * is then downloaded, and failures are collected in a list whose MessageId and ResMessageArgs
 * drive ShowError. Checkout and check-in go through RecordEdit, which posts a ProcType to the
 * record edit API and separates server errors from the returned list. Virtual members let a
 * derived instance set through SetInstance change behaviour, while the static helpers clean ID
 * lists and build messages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Print;
using DrawingManagementCommon.Trans;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

namespace DrawingManagement.Common
{
    /// <summary>共通の文言</summary>
    public enum StringName
    {
        /// <summary>参照図</summary>
        RefrenceZudo,
    }

    /// <summary>
    /// 文書に対する共通操作（参照ファイルを開く・保存・印刷、チェックアウト・チェックイン）。
    /// システム毎の派生クラスを SetInstance する。
    /// </summary>
    public class DmsCommand
    {
        /// <summary>
        /// Set by SetInstance; if GetInstance runs first it stores a plain DmsCommand here, and a
        /// later SetInstance replaces it.
        /// </summary>
        private static DmsCommand instance;

        /// <summary>制御インスタンスを設定する</summary>
        public static void SetInstance(DmsCommand command) => instance = command;

        /// <summary>制御インスタンス（未設定なら既定の動作）</summary>
        public static DmsCommand GetInstance() => instance ?? (instance = new DmsCommand());

        #region 画面

        /// <summary>メイン画面（最初に開いた共通画面）</summary>
        public DmsBaseForm GetMainForm() => Application.OpenForms.OfType<DmsBaseForm>().FirstOrDefault(f => !f.IsDisposed);

        /// <summary>画面の所有者をたどった一番上の画面。frm が誰にも所有されていなければ null。</summary>
        public virtual DmsBaseForm GetMainForm(DmsBaseForm frm)
        {
            // Walks the Owner chain upward; if A owns B and B owns C, GetMainForm(C) returns A.
            System.Windows.Forms.Form top = frm;
            while (top?.Owner != null) top = top.Owner;
            // When frm has no owner the loop leaves top equal to frm, so null is returned and
            // GetParentForm falls back to the first open, undisposed DmsBaseForm; a top form that
            // is not a DmsBaseForm also yields null.
            return top != frm ? top as DmsBaseForm : null;
        }

        /// <summary>子画面を管理する親（メイン）画面</summary>
        public DmsBaseForm GetParentForm(DmsBaseForm frm) => GetMainForm(frm) ?? GetMainForm();

        /// <summary>画面を最前面に出す（最小化されていれば元に戻す）</summary>
        public static void ActivateForm(System.Windows.Forms.Form frm)
        {
            // Restoring first means the following calls act on a visible window rather than a
            // minimized one.
            if (frm.WindowState == FormWindowState.Minimized) frm.WindowState = FormWindowState.Normal;
            frm.TopMost = true;
            frm.BringToFront();
            frm.Activate();
        }

        /// <summary>共通の文言</summary>
        public string GetString(StringName name) => DmsLanguage.GetText(name.ToString());

        #endregion

        #region 権限

        /// <summary>チェックイン・チェックアウトできるか（画面の権限が編集以上）</summary>
        public bool HasCheckInAuth(DmsBaseForm frm) => UserInfo.GetInstance().checkAccessLevelOver(frm.GamenId, SECURITY.EDIT);

        /// <summary>採番（新規登録）できるか（画面の権限が実行以上）</summary>
        public bool HasSaibanAuth(DmsBaseForm frm) => UserInfo.GetInstance().checkAccessLevelOver(frm.GamenId, SECURITY.EXECUTE);

        /// <summary>メイン画面にチェックインボタンを出すか（フォルダ画面の権限が編集以上）</summary>
        public virtual bool HasMainCheckinAuth() => UserInfo.GetInstance().checkAccessLevelOver(FormId.FOLDER, SECURITY.EDIT);

        #endregion

        #region 一覧の整理とメッセージ

        /// <summary>重複と空白を除いたID</summary>
        public static string[] DelDupOrBlank(string[] ids) => (ids ?? new string[0]).Where(s => !string.IsNullOrWhiteSpace(s)).Distinct().ToArray();

        /// <summary>重複と空白を除いた一覧</summary>
        public static List<string> DelDupOrBlank(List<string> ids) => DelDupOrBlank(ids?.ToArray()).ToList();

        /// <summary>
        /// 開ける文書（メッセージ無し、レコードID・改訂№で重複除去）とエラーの文書（メッセージ有り）に分ける。
        /// isShowMessage ならエラーを表示する。
        /// </summary>
        public static void GetOpenErrorList(List<DmsRecordFile> list, out List<DmsRecordFile> openList, out List<DmsRecordFile> errorList, bool isShowMessage)
        {
            // A null list is treated as empty, so both out lists are always non-null.
            list = list ?? new List<DmsRecordFile>();
            // A record with either a client MessageId or a server ResMessageId counts as an error.
            errorList = list.Where(f => !string.IsNullOrWhiteSpace(f.MessageId) || !string.IsNullOrWhiteSpace(f.ResMessageId)).ToList();
            // Keeps the first record for each RECORD_ID and KAITEI_NO pair; the tab separator
            // stops "1"+"23" and "12"+"3" from forming the same key.
            openList = list.Except(errorList).GroupBy(f => f.RECORD_ID + "\t" + f.KAITEI_NO).Select(g => g.First()).ToList();
            // More than one error is shown as a bulk list with an empty process name.
            if (isShowMessage && errorList.Count > 0) ShowError(errorList, errorList.Count > 1, "");
        }

        /// <summary>文書の表示名（文書名、無ければファイル名、無ければレコードID）</summary>
        public static string GetRecordDispName(DmsRecordFile file) =>
            !string.IsNullOrWhiteSpace(file.RECORD_NAME) ? file.RECORD_NAME : !string.IsNullOrWhiteSpace(file.FILE_NAME) ? file.FILE_NAME : file.RECORD_ID;

        /// <summary>
        /// Prefers the client-side MessageId and falls back to the server's ResMessageId.
        /// </summary>
        private static string IdOf(DmsRecordFile f) => string.IsNullOrWhiteSpace(f.MessageId) ? f.ResMessageId : f.MessageId;

        /// <summary>エラーを表示する。複数なら処理名と一覧、1件ならその文書のメッセージ。</summary>
        public static void ShowError(List<DmsRecordFile> errors, bool isMulti, string procName)
        {
            // Null or empty input shows nothing.
            if (errors == null || errors.Count == 0) return;
            // Uses the bulk dialog when asked or when there are several errors; a single error
            // uses its own message with ResMessageArgs, or the display name as the only argument
            // when no arguments were set.
            if (isMulti || errors.Count > 1) DMSMessageBox.ShowProccessErrorBulk(procName, errors);
            else DMSMessageBox.ShowMessage(IdOf(errors[0]), (object[])errors[0].ResMessageArgs ?? new object[] { GetRecordDispName(errors[0]) });
        }

        /// <summary>エラーを表示する（処理名はラベル）</summary>
        public static void ShowError(List<DmsRecordFile> errors, bool isMulti, LabelId procName) => ShowError(errors, isMulti, DmsLanguage.GetText(procName));

        /// <summary>
        /// 1つのメッセージに文書の一覧を埋め込んで表示する。一覧は listArgIndex 番目の引数、処理名は 0 番目（listArgIndex が 0 でなければ）。
        /// </summary>
        public static DialogResult ShowSingleMessageWithBulkList(List<DmsRecordFile> list, string messageId, string procName, int listArgIndex)
        {
            // The array is sized to reach listArgIndex: index 1 gives [procName, list], and index
            // 0 gives just [list], leaving procName unused.
            var args = new object[Math.Max(1, listArgIndex + 1)];
            if (listArgIndex > 0) args[0] = procName;
            // The list starts on a new line with one display name per line; a null list gives only
            // the leading newline.
            args[listArgIndex] = Environment.NewLine + string.Join(Environment.NewLine, (list ?? new List<DmsRecordFile>()).Select(GetRecordDispName));
            return DMSMessageBox.ShowMessage(messageId, args);
        }

        /// <summary>文書毎の理由（メッセージ）を並べて1つのメッセージで表示する（{0}:処理名、{1}:一覧）</summary>
        public static DialogResult ShowBulkMessageWithMultiReason(List<DmsRecordFile> list, string messageId, string procName)
        {
            // Each line is the display name, followed by " : " and the expanded message when the
            // record has a message ID; a record with no ID gives just its name.
            var lines = (list ?? new List<DmsRecordFile>()).Select(f =>
                GetRecordDispName(f) + (string.IsNullOrWhiteSpace(IdOf(f)) ? "" : " : " + DMSMessageBox.GetMessage(IdOf(f), f.ResMessageArgs)));
            return DMSMessageBox.ShowMessage(messageId, procName, Environment.NewLine + string.Join(Environment.NewLine, lines));
        }

        #endregion

        #region 文書の情報

        /// <summary>レコードの現在の改訂（開ける文書の一覧）。失敗したら null。</summary>
        public List<DmsRecordFile> GetCurrentInfo(DmsBaseForm frm, string[] recordIds, bool isShowMessage = true)
        {
            // IDs are cleaned here so blanks and repeats are never sent; an all-blank input
            // returns null without a request.
            recordIds = DelDupOrBlank(recordIds);
            if (recordIds.Length == 0) return null;
            using (var req = new DmsWebRequest(frm))
            {
                req.WebAPI = CustomWebAPI.GetCurrentRecordInfoAPI;
                req.SetParams("IsSourceId", "1");
                req.SetParams("RecordsInfo", recordIds);
                // Waits for the post; a failed post or any response message ID makes the whole
                // call return null, which every caller treats as an abort.
                if (!req.DoPostAsync(isShowMessage, "").Result || !string.IsNullOrWhiteSpace(req.ResMessageId)) return null;
                var errors = req.DeserializeObject<List<DmsRecordFile>>("ErrorRecords") ?? new List<DmsRecordFile>();
                // Per-record errors are shown here, with the single or bulk form chosen by the
                // cleaned ID count.
                if (isShowMessage) ShowError(errors, recordIds.Length > 1, "");
                // A successful call always returns a list, possibly empty, so null only ever means
                // the request did not succeed.
                return req.DeserializeObject<List<DmsRecordFile>>("OpenRecords") ?? new List<DmsRecordFile>();
            }
        }

        #endregion

        #region 参照ファイル（PDF）

        /// <summary>参照ファイル（PDF）を取得して既定のアプリケーションで開く</summary>
        public virtual void OpenRefFile(DmsBaseForm frm, string[] recordIds)
        {
            var list = GetCurrentInfo(frm, recordIds);
            // Null means no IDs were given or the request failed.
            if (list == null) return;
            DownloadOnlyRefFile(frm, list, out var comp, out var errors);
            // Each downloaded PDF is opened through the shell, so the application associated with
            // the file type handles it.
            foreach (var f in comp) Process.Start(new ProcessStartInfo(Path.Combine(f.Hidden_PdfPath, f.Hidden_PdfFileName)) { UseShellExecute = true });
            // The single or bulk choice here uses the caller's array length from before blank and
            // duplicate removal.
            ShowError(errors, recordIds.Length > 1, LabelId.BTN_DISPLAY_LABEL);
        }

        /// <summary>参照ファイル（PDF）に名前を付けて保存する</summary>
        public virtual void SaveAsRefFile(DmsBaseForm frm, string[] recordIds)
        {
            var list = GetCurrentInfo(frm, recordIds);
            if (list == null || list.Count == 0) return;
            // One record gets a save-file dialog with a default name; several records get a folder
            // dialog and are saved under their display names.
            if (list.Count == 1) SaveAsRefFile(frm, list[0]); else SaveAtRefFile(frm, list);
        }

        /// <summary>1件の参照ファイル（PDF）を保存先を選んで保存する</summary>
        public void SaveAsRefFile(DmsBaseForm frm, DmsRecordFile file)
        {
            // The PDF is downloaded to its temporary location before the dialog; if that fails,
            // the method returns without showing a dialog.
            if (!file.DownloadPdf(frm, true, true)) return;
            // The default name is the display name plus the extension of the downloaded file;
            // record name "Plan" and file "x.pdf" give "Plan.pdf".
            using (var dlg = new SaveFileDialog { FileName = GetRecordDispName(file) + Path.GetExtension(file.Hidden_PdfFileName) })
            {
                if (dlg.ShowDialog(frm) != DialogResult.OK) return;
                // CopyTo shows its own success or error message because isMessageBox is true.
                CopyTo(file, dlg.FileName, true);
            }
        }

        /// <summary>参照ファイル（PDF）を選んだフォルダに保存する</summary>
        public void SaveAtRefFile(DmsBaseForm frm, List<DmsRecordFile> list)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                // The folder is chosen before any download, so cancelling costs no transfer.
                if (dlg.ShowDialog(frm) != DialogResult.OK) return;
                DownloadOnlyRefFile(frm, list, out var comp, out var errors);
                foreach (var f in comp)
                {
                    // Failed copies carry the reason set by CopyTo and are merged with the
                    // download failures.
                    if (!CopyTo(f, Path.Combine(dlg.SelectedPath, GetRecordDispName(f) + Path.GetExtension(f.Hidden_PdfFileName)), false)) errors.Add(f);
                }
                // Errors always use the bulk form, and the success message appears only when every
                // file was saved.
                if (errors.Count > 0) ShowError(errors, true, LabelId.BTN_SAVEAS_LABEL);
                else DMSMessageBox.ShowMessage(DmsMessage.ID_SUCCESS_SAVE, DmsLanguage.GetText(LabelId.BTN_SAVEAS_LABEL));
            }
        }

        /// <summary>
        /// Copies the downloaded PDF to dest, overwriting any existing file; on failure it stores
        /// the reason on the record so ShowError can report it later, and with isMessageBox it
        /// reports success or failure at once.
        /// </summary>
        private static bool CopyTo(DmsRecordFile file, string dest, bool isMessageBox)
        {
            try
            {
                // A destination held open elsewhere is not overwritten; the record gets a message
                // with its display name and the destination file name.
                if (file.IsFileinUse(dest))
                {
                    file.MessageId = "E0094";
                    file.ResMessageArgs = new[] { GetRecordDispName(file), Path.GetFileName(dest) };
                }
                else
                {
                    File.Copy(Path.Combine(file.Hidden_PdfPath, file.Hidden_PdfFileName), dest, true);
                    if (isMessageBox) DMSMessageBox.ShowMessage(DmsMessage.ID_SUCCESS_SAVE, GetRecordDispName(file));
                    return true;
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // Only I/O and access errors become a save-error message with the exception text;
                // other exceptions propagate to the caller.
                file.MessageId = DmsMessage.ID_ERROR_SAVE;
                file.ResMessageArgs = new[] { ex.Message };
            }
            // Both failure paths reach this line, so a single-file save always reports why it
            // failed.
            if (isMessageBox) DMSMessageBox.ShowMessage(file.MessageId, (object[])file.ResMessageArgs);
            return false;
        }

        /// <summary>参照ファイル（PDF）を印刷する</summary>
        public virtual void PrintRefFile(DmsBaseForm frm, string[] recordIds)
        {
            var list = GetCurrentInfo(frm, recordIds);
            // A null result means the information request failed, so nothing is printed.
            if (list != null) PrintRefFile(frm, list);
        }

        /// <summary>参照ファイル（PDF）を取得して印刷する</summary>
        public void PrintRefFile(DmsBaseForm frm, List<DmsRecordFile> list)
        {
            DownloadOnlyRefFile(frm, list, out var comp, out var errors);
            if (comp.Count > 0)
            {
                // Only downloaded files are sent, together in one print call; a missing revision
                // number is sent as 0.
                DmsPrint.PrintPdf(comp.Select(f => new DmsPrintItem
                {
                    RECORD_ID = f.RECORD_ID,
                    KAITEI_NO = f.KAITEI_NO ?? 0,
                    FilePath = Path.Combine(f.Hidden_PdfPath, f.Hidden_PdfFileName),
                }).ToList());
            }
            // Download failures are reported after the print call.
            ShowError(errors, list.Count > 1, LabelId.BTN_PRINT_LABEL);
        }

        /// <summary>レコードの参照ファイル（PDF）を一時フォルダに取得する</summary>
        public virtual bool DownloadOnlyRefFile(DmsBaseForm frm, string[] recordIds, out List<DmsRecordFile> compList, out List<DmsRecordFile> errorList)
        {
            var list = GetCurrentInfo(frm, recordIds);
            // Both out lists are null rather than empty when the information request fails, so
            // callers must check the return value before using them.
            if (list == null) { compList = null; errorList = null; return false; }
            return DownloadOnlyRefFile(frm, list, out compList, out errorList);
        }

        /// <summary>参照ファイル（PDF）を一時フォルダに取得し、取得できたものとできなかったものに分ける。全部取得できたら真。</summary>
        public virtual bool DownloadOnlyRefFile(DmsBaseForm frm, List<DmsRecordFile> list, out List<DmsRecordFile> compList, out List<DmsRecordFile> errorList)
        {
            compList = new List<DmsRecordFile>();
            errorList = new List<DmsRecordFile>();
            // A null list yields two empty lists and a true result.
            foreach (var f in list ?? new List<DmsRecordFile>())
            {
                (f.DownloadPdf(frm, false, true) ? compList : errorList).Add(f);
            }
            // True only when every file downloaded; an empty input also gives true.
            return errorList.Count == 0;
        }

        #endregion

        #region 実ファイル

        /// <summary>メインファイル（実ファイル）を取得して関連付けられたアプリケーションで開く（読み取り専用）</summary>
        public void OpenMainFile(DmsBaseForm frm, string[] recordIds)
        {
            var list = GetCurrentInfo(frm, recordIds);
            if (list == null) return;
            var errors = new List<DmsRecordFile>();
            foreach (var f in list)
            {
                // Each file is downloaded and opened on success; failures are gathered and shown
                // once after the loop.
                if (f.DowonloadSaveTo(frm, true, false)) f.Open(true, true);
                else errors.Add(f);
            }
            // Unlike OpenRefFile, the single or bulk choice uses the count of current records.
            ShowError(errors, list.Count > 1, LabelId.BTN_DISPLAY_LABEL);
        }

        /// <summary>メインファイル（実ファイル）を選んだフォルダに保存する</summary>
        public void SaveAsRealFile(DmsBaseForm frm, string[] recordIds)
        {
            var list = GetCurrentInfo(frm, recordIds);
            // No folder dialog appears when there are no current records.
            if (list == null || list.Count == 0) return;
            using (var dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog(frm) != DialogResult.OK) return;
                // ToList runs each download exactly once, inside the dialog's using block, before
                // the errors are counted.
                var errors = list.Where(f => !f.DownloadSaveAt(frm, dlg.SelectedPath, false, true)).ToList();
                if (errors.Count > 0) ShowError(errors, list.Count > 1, LabelId.BTN_SAVEAS_LABEL);
                else DMSMessageBox.ShowMessage(DmsMessage.ID_SUCCESS_SAVE, DmsLanguage.GetText(LabelId.BTN_SAVEAS_LABEL));
            }
        }

        #endregion

        #region チェックアウト・チェックイン

        /// <summary>チェックアウト（選択レコードのチェックアウト画面を開く）</summary>
        public bool ProcCheckout(DmsBaseForm frm, string[] recordIds, bool dispNoTargetMsg = true)
        {
            // With nothing left after cleanup, it shows the no-target message if asked and returns
            // false without a request.
            recordIds = DelDupOrBlank(recordIds);
            if (recordIds.Length == 0)
            {
                if (dispNoTargetMsg) DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.TXT_RECORD_LABEL));
                return false;
            }
            // True means checkout was attempted, not that it succeeded; results are reported by
            // OpenCheckoutForm.
            OpenCheckoutForm(frm, recordIds);
            return true;
        }

        /// <summary>チェックアウトして、編集用ファイルを取得する</summary>
        public virtual void OpenCheckoutForm(DmsBaseForm frm, string[] recordIds)
        {
            // The response list is read from "DownloadFiles", the records whose edit files must be
            // fetched; a failed request returns null, which the loop treats as empty.
            var files = RecordEdit(frm, "CHECKOUT", recordIds, true, out var errors, "DownloadFiles");
            foreach (var f in files ?? new List<DmsRecordFile>())
            {
                // Records whose edit file fails to download are added to the server's error list
                // so both are reported together.
                if (!f.DowonloadEditFile(frm, false, false)) errors.Add(f);
            }
            ShowError(errors, recordIds.Length > 1, "");
        }

        /// <summary>チェックアウトを取り消し、編集用ファイルを消す</summary>
        public virtual bool ProcCheckoutCancel(DmsBaseForm frm, string[] recordIds, bool isDispMsg = true)
        {
            recordIds = DelDupOrBlank(recordIds);
            if (recordIds.Length == 0)
            {
                if (isDispMsg) DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.TXT_RECORD_LABEL));
                return false;
            }
            // Null means the request failed, and no local files are touched.
            if (RecordEdit(frm, "CHECKOUT_CANCEL", recordIds, isDispMsg, out var errors) == null) return false;
            // Edit files are deleted only for records the server did not reject; with IDs A and B
            // and B in errors, only A's files go and the result is false.
            foreach (string id in recordIds.Except(errors.Select(e => e.RECORD_ID)))
            {
                DmsCheckInUpload.GetEditFiles(id).ForEach(File.Delete);
            }
            // True only when every record was cancelled.
            return errors.Count == 0;
        }

        /// <summary>チェックイン（編集用ファイルをアップロードしてからチェックインする）</summary>
        public virtual bool ProcCheckIn(DmsBaseForm frm, string[] recordIds, bool dispNoTargetMsg = true)
        {
            recordIds = DelDupOrBlank(recordIds);
            if (recordIds.Length == 0)
            {
                if (dispNoTargetMsg) DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.TXT_RECORD_LABEL));
                return false;
            }
            // Edit files are uploaded first, and only IDs in PassedIds move on to check-in; &&
            // skips check-in entirely when FileUpload returns false.
            var upload = new DmsCheckInUpload(frm);
            return upload.FileUpload(recordIds, true, true) && ProcCheckInOnly(frm, upload.PassedIds);
        }

        /// <summary>チェックインのみ行う。isCheckAttribute ならサーバで属性の必須入力を検査する。成功したら編集用ファイルを消す。</summary>
        public bool ProcCheckInOnly(DmsBaseForm frm, string[] recordIds, bool isCheckAttribute = true, bool isShowMessage = true)
        {
            // Blank or duplicate IDs are dropped; with nothing to check in, it returns false
            // without a request.
            recordIds = DelDupOrBlank(recordIds);
            if (recordIds.Length == 0) return false;
            // The ProcType decides whether the server checks required attributes.
            if (RecordEdit(frm, isCheckAttribute ? "CHECKIN" : "CHECKIN_NO_ATTRIBUTE", recordIds, isShowMessage, out var errors) == null) return false;
            // As with cancel, edit files are removed only for records that checked in.
            foreach (string id in recordIds.Except(errors.Select(e => e.RECORD_ID)))
            {
                DmsCheckInUpload.GetEditFiles(id).ForEach(File.Delete);
            }
            // True when at least one record checked in: 3 IDs with 1 error give true, and 3 errors
            // give false.
            return errors.Count < recordIds.Length;
        }

        /// <summary>
        /// レコード操作（RecordEdit、ProcType で操作を指定）を送る。失敗したら null。
        /// エラーのレコード（ErrorRecords）は表示して errors に返し、listKey の一覧を返す。
        /// </summary>
        protected List<DmsRecordFile> RecordEdit(DmsBaseForm frm, string procType, string[] recordIds, bool isShowMessage, out List<DmsRecordFile> errors, string listKey = "Records")
        {
            // Assigned first so the out list is never null, even on the null return paths.
            errors = new List<DmsRecordFile>();
            using (var req = new DmsWebRequest(frm))
            {
                req.WebAPI = WebAPIDefine.RecordEdit;
                req.SetParams("ProcType", procType);
                req.SetParams("RecordIds", recordIds);
                if (!req.DoPostAsync(isShowMessage, "").Result) return null;
                // エラーのメッセージは DoPostAsync が表示済み
                if (!DmsMessage.IsCanContinu(req.ResMessageId)) return null;
                // Per-record rejections come back in "ErrorRecords" while the request as a whole
                // still succeeds.
                errors = req.DeserializeObject<List<DmsRecordFile>>("ErrorRecords") ?? new List<DmsRecordFile>();
                // The bulk dialog is titled with the request's process name, or the raw ProcType
                // when it has none.
                if (isShowMessage && errors.Count > 0) DMSMessageBox.ShowProccessErrorBulk(req.ProcName ?? procType, errors);
                // listKey picks which response list is returned: "Records" by default, or
                // "DownloadFiles" for checkout.
                return req.DeserializeObject<List<DmsRecordFile>>(listKey) ?? new List<DmsRecordFile>();
            }
        }

        #endregion
    }
}
