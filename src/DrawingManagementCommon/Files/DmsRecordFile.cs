/*
 * Represents one document file and moves it between the server and per-user temporary folders.
 * SetHiddenPath derives the cache, PDF and edit folders and the file names from the record keys,
 * and creates the folders. Every download method calls it first, then goes through the shared
 * Download. Download posts the keys and flags, writes the file, and on failure fills MessageId,
 * ResMessageId and ResMessageArgs for the caller. URL-based documents use a separate path:
 * GetURLAsync must run before GetFileAsync, because the URL it builds is kept in a field. Each
 * constructor fills a different set of fields.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Log;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Trans;
using Newtonsoft.Json;

namespace DrawingManagementCommon.Files
{
    /// <summary>
    /// 文書（レコードファイル）情報。サーバから取得したファイル・PDF は
    /// 一時ファイル格納フォルダ（SystemVariable.PrivateDataFileFolder\ユーザID）の下に置く。
    /// </summary>
    public class DmsRecordFile
    {
        /// <summary>レコードID</summary>
        public string RECORD_ID { get; set; }
        /// <summary>改訂№</summary>
        public int? KAITEI_NO { get; set; }
        /// <summary>文書名</summary>
        public string RECORD_NAME { get; set; }
        /// <summary>ファイルID</summary>
        public string FILE_ID { get; set; }
        /// <summary>ファイル名（拡張子なし）</summary>
        public string FILE_NAME { get; set; }
        /// <summary>文書種別区分（拡張子。例 ".pdf"）</summary>
        public string DOC_KIND_KBN { get; set; }
        /// <summary>押印№</summary>
        public int? OI_NO { get; set; }
        /// <summary>処理結果のメッセージID</summary>
        public string MessageId { get; set; }
        /// <summary>サーバが返したメッセージID</summary>
        public string ResMessageId { get; set; }
        /// <summary>メッセージの埋め込み文字列</summary>
        public string[] ResMessageArgs { get; set; }

        /// <summary>ファイル名として使えない文字を "_" に置き換えたファイル名</summary>
        [JsonIgnore]
        public string FileNameSecure =>
            FILE_NAME == null ? null : new string(FILE_NAME.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());

        /// <summary>参照ファイルの保存フォルダ</summary>
        [JsonIgnore] public string Hidden_FilePath { get; set; }
        /// <summary>参照ファイルの保存ファイル名</summary>
        [JsonIgnore] public string Hidden_FileName { get; set; }
        /// <summary>PDF の保存フォルダ</summary>
        [JsonIgnore] public string Hidden_PdfPath { get; set; }
        /// <summary>PDF の保存ファイル名</summary>
        [JsonIgnore] public string Hidden_PdfFileName { get; set; }
        /// <summary>編集用ファイルの保存フォルダ</summary>
        [JsonIgnore] public string Hidden_EditFilePath { get; set; }

        /// <summary>URL で取得する文書の参照先（ビュー名）と画面</summary>
        private readonly string urlSource;
        /// <summary>
        /// Read only by GetFileAsync as the owner of its failure message; when it is null, no
        /// message is shown.
        /// </summary>
        private readonly Control urlOwner;

        public DmsRecordFile() { }

        /// <summary>ファイル一覧の行（RECORD_ID, KAITEI_NO, FILE_ID, FILE_NAME, RECORD_NAME, DOC_KIND_KBN, OI_NO 列）から作る</summary>
        public DmsRecordFile(DataRow row)
        {
            // Same rule as the upload item: an absent column or DBNull gives null.
            string Col(string name) => row.Table.Columns.Contains(name) && !row.IsNull(name) ? row[name].ToString() : null;
            RECORD_ID = Col(nameof(RECORD_ID));
            // Revision and seal numbers are parsed from text. A missing column or non-numeric text
            // gives null rather than an exception.
            KAITEI_NO = ToInt(Col(nameof(KAITEI_NO)));
            FILE_ID = Col(nameof(FILE_ID));
            FILE_NAME = Col(nameof(FILE_NAME));
            RECORD_NAME = Col(nameof(RECORD_NAME));
            DOC_KIND_KBN = Col(nameof(DOC_KIND_KBN));
            OI_NO = ToInt(Col(nameof(OI_NO)));
        }

        /// <summary>ツリーの文書ノードから作る</summary>
        public DmsRecordFile(DmsNode node)
        {
            // File fields stay null, so SetHiddenPath names the cached file after RECORD_ID.
            RECORD_ID = node.RECORD_ID;
            KAITEI_NO = node.KAITEI_NO;
            // The folder name stands in when the node has no record name.
            RECORD_NAME = node.RECORD_NAME ?? node.FOLDER_NAME;
        }

        /// <summary>
        /// Unlike the other numbers, the seal number arrives as text and goes through ToInt, so
        /// unparseable input gives a null OI_NO.
        /// </summary>
        public DmsRecordFile(string fileId, string fileName, string recordName, string recordId, int kaiteiNo, string docKindKbn, string oiNo)
        {
            FILE_ID = fileId; FILE_NAME = fileName; RECORD_NAME = recordName; RECORD_ID = recordId;
            KAITEI_NO = kaiteiNo; DOC_KIND_KBN = docKindKbn; OI_NO = ToInt(oiNo);
        }

        /// <summary>URL（APIUrl/source?検索条件）で取得する文書</summary>
        public DmsRecordFile(string source, Control owner)
        {
            // Only the URL source and owner are set; all record keys stay null.
            urlSource = source;
            urlOwner = owner;
        }

        /// <summary>
        /// Example: "12" gives 12, while "" or "a" gives null.
        /// </summary>
        private static int? ToInt(string s) => int.TryParse(s, out int i) ? i : (int?)null;

        /// <summary>
        /// 一時フォルダ内の保存先を決めて、フォルダを作る。
        /// ユーザID\files|pdf\レコードID\改訂№、編集用は ユーザID\edit\レコードID。
        /// </summary>
        private static bool IsTiff(string ext) => string.Equals(ext, ".tif", StringComparison.OrdinalIgnoreCase) || string.Equals(ext, ".tiff", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Example: user u1, record R5, revision 2 gives u1\files\R5\2 and u1\pdf\R5\2 for the
        /// cached and PDF files, and u1\edit\R5 for editing. The edit folder is shared by every
        /// revision of a record.
        /// </summary>
        public void SetHiddenPath()
        {
            // Uses the system temp folder when PrivateDataFileFolder is null. With no current user
            // id, the user segment is empty.
            string root = Path.Combine(SystemVariable.PrivateDataFileFolder ?? Path.GetTempPath(), UserInfo.GetInstance()?.UserId ?? "");
            // A missing record id or revision becomes an empty segment instead of raising an
            // error.
            string rec = RECORD_ID ?? "", kai = KAITEI_NO?.ToString() ?? "";
            Hidden_FilePath = Path.Combine(root, "files", rec, kai);
            Hidden_PdfPath = Path.Combine(root, "pdf", rec, kai);
            Hidden_EditFilePath = Path.Combine(root, "edit", rec);
            // Example: FILE_NAME "A/B" with ".dwg" gives "A_B.dwg". Without FILE_NAME, FILE_ID is
            // used, or else RECORD_ID.
            Hidden_FileName = (string.IsNullOrEmpty(FILE_NAME) ? FILE_ID ?? RECORD_ID : FileNameSecure) + DOC_KIND_KBN;
            // 参照ファイルは PDF（TIFF の図面は TIFF のまま）
            Hidden_PdfFileName = (string.IsNullOrEmpty(FILE_ID) ? RECORD_ID ?? "record" : FILE_ID) + (IsTiff(DOC_KIND_KBN) ? DOC_KIND_KBN : ".pdf");
            // CreateDirectory leaves existing folders alone, so repeated calls only recompute the
            // names.
            foreach (string dir in new[] { Hidden_FilePath, Hidden_PdfPath, Hidden_EditFilePath })
            {
                Directory.CreateDirectory(dir);
            }
        }

        /// <summary>
        /// PDF を一時フォルダ（Hidden_PdfPath）に取得する。取得済みなら再取得しない。
        /// 失敗時は MessageId / ResMessageArgs に理由を設定し、isMessageBox なら表示する。
        /// </summary>
        public bool DownloadPdf(Control form, bool isMessageBox = true, bool isCheckSecurity = false, bool isPreview = false)
        {
            SetHiddenPath();
            // A PDF already present under the computed name is returned without contacting the
            // server.
            if (File.Exists(Path.Combine(Hidden_PdfPath, Hidden_PdfFileName))) return true;
            // The PDF request never sets the save-as or edit flags.
            return Download(form, CustomWebAPI.DownloadPdf, Hidden_PdfPath, Hidden_PdfFileName, isMessageBox, isCheckSecurity, false, false);
        }

        /// <summary>
        /// 参照ファイルを一時フォルダ（Hidden_FilePath）に取得する。
        /// isToCahce なら取得済みのファイルを使う。isSaveDb ならダウンロードの記録をサーバに残す。
        /// </summary>
        public bool DowonloadSaveTo(Control form, bool isToCahce = true, bool isSaveDb = false)
        {
            SetHiddenPath();
            // With isToCahce false the file is always fetched again. Failures from this method
            // always show a message.
            if (isToCahce && HiddenFileExists(true)) return true;
            return Download(form, WebAPIDefine.DmsDownload, Hidden_FilePath, Hidden_FileName, true, false, isSaveDb, false);
        }

        /// <summary>参照ファイルを指定フォルダに取得する</summary>
        public bool DownloadSaveAt(Control form, string folderPath, bool isMessageBox = true, bool isCheckSecurity = false)
        {
            SetHiddenPath();
            // The target folder is created here because SetHiddenPath only creates the temporary
            // folders. The file keeps the computed Hidden_FileName, and the server is told this is
            // a save-as.
            Directory.CreateDirectory(folderPath);
            return Download(form, WebAPIDefine.DmsDownload, folderPath, Hidden_FileName, isMessageBox, isCheckSecurity, true, false);
        }

        /// <summary>編集用ファイルを Hidden_EditFilePath に取得する</summary>
        public bool DowonloadEditFile(Control form, bool isMessageBox = true, bool isCheckSecurity = false)
        {
            SetHiddenPath();
            // The file goes to the edit folder for the record, regardless of revision;
            // DmsCheckInUpload later reads that folder.
            return Download(form, WebAPIDefine.DmsDownload, Hidden_EditFilePath, Hidden_FileName, isMessageBox, isCheckSecurity, false, true);
        }

        private bool Download(Control form, WebAPIDefine api, string folder, string fileName, bool isMessageBox, bool isCheckSecurity, bool isSaveAs, bool isEdit)
        {
            // Clears results from any earlier call so a stale message never carries over.
            MessageId = ResMessageId = null;
            ResMessageArgs = null;
            try
            {
                // The request's program id is the form's name, or this class name when there is no
                // form.
                using (var req = new DmsWebRequest(UserInfo.GetInstance(), form?.Name ?? GetType().Name))
                {
                    req.WebAPI = api;
                    req.SetParams(nameof(RECORD_ID), RECORD_ID);
                    req.SetParams(nameof(KAITEI_NO), KAITEI_NO);
                    req.SetParams(nameof(FILE_ID), FILE_ID);
                    req.SetParams(nameof(DOC_KIND_KBN), DOC_KIND_KBN);
                    req.SetParams("CheckSecurityFlg", isCheckSecurity ? "1" : "0");
                    req.SetParams("IS_SAVEAS", isSaveAs ? "1" : "0");
                    req.SetParams("IS_EDIT", isEdit ? "1" : "0");
                    req.SetParams("MachineName", Environment.MachineName);
                    // Blocks on the async download.
                    bool ok = req.DoDownload(folder, fileName, false).Result;
                    // Success needs all three conditions: the transport succeeded, the server sent
                    // no message, and the file is actually on disk.
                    if (ok && string.IsNullOrWhiteSpace(req.ResMessageId) && File.Exists(Path.Combine(folder, fileName))) return true;
                    // Example: the server sends no message but no file arrives. MessageId becomes
                    // ID_WARN_GET_FAILED, with the record name (or file name) as its argument.
                    MessageId = ResMessageId = string.IsNullOrWhiteSpace(req.ResMessageId) ? DmsMessage.ID_WARN_GET_FAILED : req.ResMessageId;
                    ResMessageArgs = req.ResMessageArgs ?? new[] { RECORD_NAME ?? FILE_NAME };
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into the same generic message, so callers
                // only see true or false.
                Logger.OutputException(ex, LogLevels.ERROR);
                MessageId = ResMessageId = DmsMessage.ID_WARN_GET_FAILED;
                ResMessageArgs = new[] { RECORD_NAME ?? FILE_NAME };
            }
            // One display point serves both failure paths.
            if (isMessageBox) DMSMessageBox.ShowMessage(MessageId, (object[])ResMessageArgs);
            return false;
        }

        /// <summary>参照ファイルが一時フォルダにあるか</summary>
        public bool HiddenFileExists(bool isForm)
        {
            // Computes the paths only if they have not been set yet.
            if (Hidden_FilePath == null) SetHiddenPath();
            return File.Exists(Path.Combine(Hidden_FilePath, Hidden_FileName));
        }

        /// <summary>一時フォルダの参照ファイルを関連付けられたアプリケーションで開く。isReadOnly なら読み取り専用にする。</summary>
        public void Open(bool isForm, bool isReadOnly)
        {
            string path = Path.Combine(Hidden_FilePath, Hidden_FileName);
            // Adds ReadOnly to the file's existing attributes. This expects the paths to have been
            // set by a download or by HiddenFileExists.
            if (isReadOnly) File.SetAttributes(path, File.GetAttributes(path) | FileAttributes.ReadOnly);
            // Shell execute opens the file with the application associated with its extension.
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }

        /// <summary>ファイルが他で使用中（書き込み用に開けない）か。無いファイルは使用中でない。</summary>
        public bool IsFileinUse(string path)
        {
            // A file that does not exist is reported as not in use.
            if (!File.Exists(path)) return false;
            try
            {
                // An exclusive read/write open fails with IOException when any other handle is
                // open. Other exception types, such as access denied, are not caught.
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
                return false;
            }
            catch (IOException) { return true; }
        }

        /// <summary>操作ログを出力する</summary>
        public void SetApLog(string message) =>
            Logger.Output($"{message} RECORD_ID={RECORD_ID} KAITEI_NO={KAITEI_NO} FILE_ID={FILE_ID}", GetType().Name, LogLevels.INFO);

        /// <summary>文書の URL（APIUrl/参照先?条件）を返す。参照先が無ければ空。</summary>
        public Task<string> GetURLAsync(object query)
        {
            // Returns an empty string when there is no source or no query.
            if (string.IsNullOrEmpty(urlSource) || query == null) return Task.FromResult(string.Empty);
            // Each public property of the query becomes name=value, with values escaped and null
            // written as empty. Example: new { RECORD_ID = "R 1", KAITEI_NO = 2 } gives
            // RECORD_ID=R%201&KAITEI_NO=2.
            string q = string.Join("&", query.GetType().GetProperties()
                .Select(p => p.Name + "=" + Uri.EscapeDataString(p.GetValue(query)?.ToString() ?? "")));
            // Trailing slashes on APIUrl are trimmed so exactly one slash separates it from the
            // source. The result is kept for GetFileAsync.
            url = SystemVariable.APIUrl?.TrimEnd('/') + "/" + urlSource + "?" + q;
            return Task.FromResult(url);
        }
        /// <summary>
        /// Set only by GetURLAsync; GetFileAsync reads it.
        /// </summary>
        private string url;

        /// <summary>GetURLAsync の URL から文書を一時フォルダに取得し、そのパスを返す。失敗時は空。</summary>
        public async Task<string> GetFileAsync(string fileName)
        {
            // Nothing is fetched until GetURLAsync has built a URL.
            if (string.IsNullOrEmpty(url)) return string.Empty;
            SetHiddenPath();
            // fileName is used as given, inside the cache folder derived from this instance's
            // record keys.
            string path = Path.Combine(Hidden_FilePath, fileName);
            try
            {
                using (var client = new HttpClient())
                using (var res = await client.GetAsync(url))
                {
                    // A non-success status returns an empty string without logging or showing a
                    // message.
                    if (!res.IsSuccessStatusCode) return string.Empty;
                    // The whole response body is read into memory and then written to the file.
                    File.WriteAllBytes(path, await res.Content.ReadAsByteArrayAsync());
                }
                return path;
            }
            catch (HttpRequestException ex)
            {
                // Only HttpRequestException is caught here; errors while writing the file reach
                // the caller.
                Logger.OutputException(ex, LogLevels.ERROR);
                if (urlOwner != null) DMSMessageBox.ShowMessage(urlOwner, DmsMessage.ID_WARN_GET_FAILED, fileName);
                return string.Empty;
            }
        }
    }
}
