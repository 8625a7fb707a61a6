/*
 * Uploads the files in each record's edit folder before check-in. FileUpload goes through the
 * record ids and checks every file with DmsFileCheck. It then sends one UploadMulti request per
 * record and collects the records that fully succeeded into PassedIds, along with per-file errors.
 * FileUploadCheckIn checks in exactly those ids, so FileUpload must run first: PassedIds starts
 * empty, and check-in does nothing while Count is zero. Each FileUpload call replaces PassedIds
 * and resets ExcludedCount.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;

namespace DrawingManagementCommon.Files
{
    /// <summary>
    /// チェックイン前のアップロード。チェックアウト時に編集用フォルダ（DmsRecordFile.Hidden_EditFilePath）へ
    /// 取得したファイルをサーバへ送り、送れたレコードを PassedIds に残す。
    /// </summary>
    public class DmsCheckInUpload
    {
        /// <summary>処理を行う画面</summary>
        protected DmsBaseForm form;

        public DmsCheckInUpload(DmsBaseForm form)
        {
            this.form = form;
        }

        /// <summary>アップロードに成功した（チェックインしてよい）レコードID</summary>
        public string[] PassedIds { get; private set; } = new string[0];

        /// <summary>PassedIds の件数</summary>
        public int Count => PassedIds.Length;

        /// <summary>登録するファイルが無く対象外にしたレコードの件数</summary>
        public int ExcludedCount { get; private set; }

        /// <summary>編集用フォルダのファイル（無ければ空）</summary>
        public static List<string> GetEditFiles(string recordId)
        {
            // SetHiddenPath creates the edit folder, so the folder always exists and a record with
            // no edited files gives an empty list.
            var file = new DmsRecordFile { RECORD_ID = recordId };
            file.SetHiddenPath();
            return Directory.GetFiles(file.Hidden_EditFilePath).ToList();
        }

        /// <summary>
        /// レコード毎に編集用フォルダのファイルをアップロードする（UploadMulti）。
        /// 編集したファイルの無いレコードは、isCheckIn（チェックイン前）ならそのまま通し、そうでなければ対象外にする。
        /// isCheckIn なら通ったレコードがあれば真、そうでなければ1件でもファイルを登録できたら真。失敗は isShowMessage なら一覧で表示する。
        /// </summary>
        public bool FileUpload(string[] recordIds, bool isShowMessage = true, bool isCheckIn = true)
        {
            var passed = new List<string>();
            var errors = new List<DmsRecordFile>();
            bool isInsert = false;
            // Reset on each call so the count reflects only this run.
            ExcludedCount = 0;
            // A null array is treated as empty: nothing is uploaded and PassedIds becomes empty.
            foreach (string recordId in recordIds ?? new string[0])
            {
                var items = new List<DmsFileUploadItem>();
                bool fileOk = true;
                foreach (string path in GetEditFiles(recordId))
                {
                    // The first file that fails the check skips the whole record. The record is
                    // then not passed, not excluded and not in the bulk error list; CheckFile has
                    // already shown its message when isShowMessage is set.
                    if (!DmsFileCheck.CheckFile(path, out FileInfo info, isShowMessage)) { fileOk = false; break; }
                    // Every file is sent as a main file ("1") that was not dragged in. Both name
                    // fields get the name without extension, and DOC_KIND_KBN gets the extension
                    // including its dot.
                    items.Add(new DmsFileUploadItem
                    {
                        RECORD_ID = recordId,
                        FILE_NAME = Path.GetFileNameWithoutExtension(path),
                        FileName = Path.GetFileNameWithoutExtension(path),
                        DOC_KIND_KBN = Path.GetExtension(path),
                        MAIN_FILE_FLG = "1",
                        Drag_Drop_Flag = "0",
                        LocalPath = path,
                    });
                }
                if (!fileOk) continue;
                if (items.Count == 0)
                {
                    // With isCheckIn, a record with no edited files still passes and can be
                    // checked in unchanged. Without isCheckIn, it is only counted in
                    // ExcludedCount.
                    if (isCheckIn) passed.Add(recordId); else ExcludedCount++;
                    continue;
                }
                using (var req = new DmsWebRequest(form))
                {
                    req.WebAPI = WebAPIDefine.UploadMulti;
                    req.SetParams("RECORD_ID", recordId);
                    // If the transport fails, the record is skipped without being added to errors.
                    if (!req.FileuploadAsync(items, isShowMessage).Result) continue;
                    var errorFiles = req.DeserializeObject<List<DmsRecordFile>>("ErrorFiles") ?? new List<DmsRecordFile>();
                    // A record passes only when the server returns no message id and no error
                    // files. Otherwise the server's per-file errors are kept; if it listed none,
                    // one entry is added that carries the response message for the record.
                    if (string.IsNullOrWhiteSpace(req.ResMessageId) && errorFiles.Count == 0)
                    {
                        passed.Add(recordId);
                        isInsert = true;
                    }
                    else errors.AddRange(errorFiles.Count > 0 ? errorFiles
                        : new List<DmsRecordFile> { new DmsRecordFile { RECORD_ID = recordId, MessageId = req.ResMessageId, ResMessageArgs = req.ResMessageArgs } });
                }
            }
            PassedIds = passed.ToArray();
            // All failures are shown together in one list, titled with the form's text.
            if (isShowMessage && errors.Count > 0) DMSMessageBox.ShowProccessErrorBulk(form?.Text, errors);
            // Example: one record with no files and two records whose uploads fail returns true in
            // check-in mode. In the other mode, true needs at least one record whose files
            // actually uploaded.
            return isCheckIn ? passed.Count > 0 : isInsert;
        }

        /// <summary>FileUpload で通ったレコードをチェックインする。チェックインできたら真。</summary>
        public bool FileUploadCheckIn(bool isShowMessage, bool isCheckAttribute) =>
            Count > 0 && DrawingManagement.Common.DmsCommand.GetInstance().ProcCheckInOnly(form, PassedIds, isCheckAttribute, isShowMessage);
    }
}
