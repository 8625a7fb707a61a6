// Stands in for the product's web API server: which revision of a record opens, file download and upload.
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class RecordHandlers
    {
        /// <summary>No such data</summary>
        public const string NO_DATA = "E0062";

        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["GetCurrentRecordInfoAPI"] = req => CurrentRecordInfo(s, req);
            server.Handlers["DmsDownload"] = req => Download(s, req, false);
            server.Handlers["DownloadPdf"] = req => Download(s, req, true);
            foreach (string api in new[] { "UploadMulti", "FILE_UPLOAD", "UploadByteFile", "GeneralFileUpload" })
                server.Handlers[api] = req => Upload(s, req);
        }

        /// <summary>
        /// RecordsInfo: record ids (IsSourceId "1") or record files. A record opens at its approved revision
        /// (APPROVED_KAITEI_NO), one in work not yet approved at its current revision, with or without a file;
        /// asked for another revision it opens the approved (or current) one instead (DispChangeRecords); an
        /// approved revision without a file can't be shown (DispUnableRecords); an unknown record is an error.
        /// </summary>
        private static ApiResponse CurrentRecordInfo(Store s, ApiRequest req)
        {
            var open = new JArray(); var change = new JArray(); var unable = new JArray(); var errors = new JArray();
            var sources = req.Params["RecordsInfo"] as JArray ?? new JArray();
            foreach (JToken src in sources)
            {
                string recordId = src.Type == JTokenType.Object ? (string)src["RECORD_ID"] : (string)src;
                int? asked = src.Type == JTokenType.Object ? (int?)src["KAITEI_NO"] : null;
                JObject record = s.Find("TBW_RECORD", "RECORD_ID", recordId);
                if (record == null)
                {
                    errors.Add(new JObject { ["RECORD_ID"] = recordId, ["MessageId"] = NO_DATA });
                    continue;
                }
                int? approved = (int?)record["APPROVED_KAITEI_NO"], kaitei = approved ?? (int?)record["KAITEI_NO"];
                JObject file = kaitei == null ? null : MainFile(s, recordId, kaitei.Value);
                if (file == null && approved != null) unable.Add(RecordFile(record, null, asked));
                else if (asked != null && asked != kaitei) { change.Add(RecordFile(record, file, kaitei)); open.Add(RecordFile(record, file, kaitei)); }
                else open.Add(RecordFile(record, file, kaitei));
            }
            return ApiResponse.Ok(new JObject
            {
                ["SourceCount"] = sources.Count,
                ["OpenRecords"] = open, ["DispChangeRecords"] = change, ["DispUnableRecords"] = unable, ["ErrorRecords"] = errors,
            });
        }

        private static JObject MainFile(Store s, string recordId, int kaiteiNo) =>
            s.Where("TBW_FILE", "RECORD_ID", recordId).Where(f => (int?)f["KAITEI_NO"] == kaiteiNo)
                .OrderByDescending(f => (string)f["MAIN_FILE_FLG"]).FirstOrDefault();

        private static JObject RecordFile(JObject record, JObject file, int? kaiteiNo) => new JObject
        {
            ["RECORD_ID"] = record["RECORD_ID"], ["KAITEI_NO"] = kaiteiNo, ["RECORD_NAME"] = record["RECORD_NAME"],
            ["FILE_ID"] = file?["FILE_ID"], ["FILE_NAME"] = file?["FILE_NAME"], ["DOC_KIND_KBN"] = file?["DOC_KIND_KBN"],
        };

        /// <summary>A stored file by FILE_ID, else the main file of RECORD_ID/KAITEI_NO; pdf: its PDF rendition</summary>
        private static ApiResponse Download(Store s, ApiRequest req, bool pdf)
        {
            JObject file = s.Find("TBW_FILE", "FILE_ID", req.P("FILE_ID"));
            // the reference file (pdf) of a record is its PDF; a TIFF drawing asked for as TIFF (DOC_KIND_KBN) is its own
            string asked = (req.P("DOC_KIND_KBN") ?? "").ToLowerInvariant();
            bool Ref(JObject f) => ((string)f["DOC_KIND_KBN"] ?? "").ToLowerInvariant() is string ext && (ext == ".pdf" || (asked == ".tif" || asked == ".tiff") && ext == asked);
            if (file == null || pdf && !Ref(file))
            {
                var files = s.Where("TBW_FILE", "RECORD_ID", req.P("RECORD_ID") ?? (string)file?["RECORD_ID"]);
                if (int.TryParse(req.P("KAITEI_NO"), out int kaitei)) files = files.Where(f => (int?)f["KAITEI_NO"] == kaitei);
                file = files.Where(f => !pdf || Ref(f))
                    .OrderByDescending(f => (int?)f["KAITEI_NO"]).ThenByDescending(f => (string)f["MAIN_FILE_FLG"]).FirstOrDefault();
            }
            byte[] data = file == null ? null : s.ReadFile((string)file["FILE_ID"] + (string)file["DOC_KIND_KBN"]);
            if (data == null) return ApiResponse.Message(NO_DATA);
            return new ApiResponse { File = data, FileName = (string)file["FILE_NAME"] + (string)file["DOC_KIND_KBN"] };
        }

        /// <summary>
        /// Keeps each uploaded file (its details in the body's "Files", in the same order) as a TBW_FILE row
        /// with the time of the upload (UPDATE_DATETIME) and its bytes; a file without FILE_ID gets a new one. Answers UploadedFiles and ErrorFiles.
        /// </summary>
        internal static ApiResponse Upload(Store s, ApiRequest req)
        {
            var meta = req.Body["Files"] as JArray ?? new JArray();
            var uploaded = new JArray(); var errors = new JArray();
            for (int i = 0; i < req.Files.Count; i++)
            {
                var info = meta.Count > i ? (JObject)meta[i] : new JObject();
                string name = req.Files[i].Key;
                string ext = (string)info["DOC_KIND_KBN"] ?? Path.GetExtension(name);
                string fileId = (string)info["FILE_ID"];
                if (string.IsNullOrEmpty(fileId)) fileId = s.NextId("TBW_FILE", "FILE_ID", "F");
                if (string.IsNullOrEmpty((string)info["RECORD_ID"]) || s.Find("TBW_RECORD", "RECORD_ID", (string)info["RECORD_ID"]) == null)
                {
                    errors.Add(new JObject { ["RECORD_ID"] = info["RECORD_ID"], ["FILE_NAME"] = Path.GetFileNameWithoutExtension(name), ["MessageId"] = NO_DATA });
                    continue;
                }
                s.SaveFile(fileId + ext, req.Files[i].Value);
                s.Table("TBW_FILE").RemoveAll(f => (string)f["FILE_ID"] == fileId);
                var row = new JObject
                {
                    ["FILE_ID"] = fileId, ["RECORD_ID"] = info["RECORD_ID"],
                    ["KAITEI_NO"] = info["KAITEI_NO"] ?? s.Find("TBW_RECORD", "RECORD_ID", (string)info["RECORD_ID"])["KAITEI_NO"],
                    ["FILE_NAME"] = (string)info["FILE_NAME"] ?? Path.GetFileNameWithoutExtension(name),
                    ["DOC_KIND_KBN"] = ext, ["MAIN_FILE_FLG"] = (string)info["MAIN_FILE_FLG"] ?? "0",
                    ["UPDATE_DATETIME"] = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
                };
                if (string.IsNullOrEmpty((string)info["FILE_ID"]) && (string)row["MAIN_FILE_FLG"] == "1") CheckInOutHandlers.ReplaceMainFile(s, row);
                s.Table("TBW_FILE").Add(row);
                uploaded.Add(row);
            }
            return ApiResponse.Ok(new JObject { ["UploadedFiles"] = uploaded, ["ErrorFiles"] = errors });
        }
    }
}
