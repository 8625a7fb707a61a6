// Stands in for the product's web API server: parts lists (部品表) of kind K (GP0001A) and R (GP0001R):
// load, numbering, save/check-in of header, revisions and lines, drawing lookups, file ids, the PDF
// of a parts list, and attached files.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class PartsListHandlers
    {
        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            foreach (string api in new[] { "API_95", "MainDataLoad" }) server.Handlers[api] = req => Load(s, req);
            foreach (string api in new[] { "BOMREG", "WEBAPI_SAVEDATA" }) server.Handlers[api] = req => Saiban(s, req);
            foreach (string api in new[] { "BOM_SAVE", "FBW_S081" }) server.Handlers[api] = req => Save(s, req);
            foreach (string api in new[] { "GetBuhinhyo", "W0095", "WEB_API_SEARCH_TBW_RECORD_DRAWING" }) server.Handlers[api] = req => Drawing(s, req);
            foreach (string api in new[] { "GetFileID", "API061", "URL_FILE_UPLOAD_NVO", "UploadExcel" }) server.Handlers[api] = req => FileId(s, req);
            server.Handlers["GetDummyRecord"] = req => Pdf(req);
            server.Handlers["REF0001_008"] = req => LatestRevision(s, req);
            server.Handlers["GeneralFileUpdate"] = req => ReplaceFiles(s, req);
            server.Handlers["IOfileget"] = req => AttachedFiles(s, req);
            server.Handlers["IOfilereg"] = req => RegisterAttached(s, req);
        }

        /// <summary>The rows of a parts list (BOM_ID: its record; a line's own RECORD_ID is the drawing's)</summary>
        private static JArray Rows(Store s, string table, string recordId) =>
            new JArray(s.Where(table, "BOM_ID", recordId).Select(r => { var c = (JObject)r.DeepClone(); c.Remove("BOM_ID"); return c; }));

        /// <summary>Combo lists (TBM_ZOKUSEI_SELECT by KOMOKU_ID: VALUE code, TEXT name) in both column forms the screens bind:
        /// GP0001A shows VALUE and keeps TEXT, GP0001R shows KEY and keeps VALUE1, so both show the name and keep the code</summary>
        private static JArray Select(Store s, string komoku) => new JArray(s.Where("TBM_ZOKUSEI_SELECT", "KOMOKU_ID", komoku)
            .Select(r => new JObject { ["VALUE"] = r["TEXT"], ["TEXT"] = r["VALUE"], ["KEY"] = r["TEXT"], ["VALUE1"] = r["VALUE"] }));

        /// <summary>NEW: combos and the user's last product; UPDATE: also the record, header, revisions and lines</summary>
        private static ApiResponse Load(Store s, ApiRequest req)
        {
            string kbn = req.P("DataKbn");
            var last = s.Table("TBW_RECORD").LastOrDefault(r => (string)r["BOM_KBN"] == kbn && (string)r["MAKE_USER"] == (string)req.User?["USER_ID"]);
            var res = new JObject
            {
                ["SeihinList"] = Select(s, "SEIHIN"), ["TechKbnList"] = Select(s, "TECH_KBN"), ["DocTypeList"] = Select(s, "DOCTYPE"),
                ["ZenkaitiValue"] = (string)last?["SEIHIN_TEXT"] ?? "",
            };
            if (req.P("ProcType") != "UPDATE") return ApiResponse.Ok(res);
            JObject record = s.Find("TBW_RECORD", "RECORD_ID", req.P("RECORD_ID"));
            if (record == null || (string)record["DATA_KBN"] != kbn) return ApiResponse.Message(RecordHandlers.NO_DATA);
            int status = (string)record["STATUS"] == "APPROVED" ? 2 : (string)record["STATUS"] == "APPLY" ? 1 : 0;
            res["Record"] = new JObject
            {
                ["KAITEI_NO"] = record["KAITEI_NO"], ["RECORD_NAME"] = record["RECORD_NAME"], ["STATUS"] = status, ["STATUS_KBN"] = status,
                ["RECORD_WORK_ID"] = record["CHECKOUT_USER"] ?? "", ["CHECKOUT_USER"] = record["CHECKOUT_USER"] ?? "",
            };
            res["ZokuseiKaiteiNo"] = record["ZOKUSEI_KAITEI_NO"] ?? "0";
            res["Header"] = Rows(s, "TBW_E_BOM_HEADER", (string)record["RECORD_ID"]);
            res["Kaitei"] = Rows(s, "TBW_E_BOM_KAITEI", (string)record["RECORD_ID"]);
            res["Meisai"] = Rows(s, "TBW_E_BOM_MEISAI", (string)record["RECORD_ID"]);
            res["MigrationHeaderFlg"] = "0";
            res["MigrationHeaderFileId"] = "";
            return ApiResponse.Ok(res);
        }

        /// <summary>Numbers a new parts list: a record checked out to the user in the folder of its kind (K 空港, R 離着陸帯), with its first header row</summary>
        private static ApiResponse Saiban(Store s, ApiRequest req)
        {
            string kbn = req.P("DataKbn");
            if (string.IsNullOrWhiteSpace(req.P("SEIHIN_TYPE"))) return ApiResponse.Message("E0001", "SEIHIN_TYPE");
            string id = s.NextId("TBW_RECORD", "RECORD_ID", "R");
            string no = s.NextId("TBW_RECORD", "RECORD_NAME", "BOM-" + kbn + "-");
            s.Table("TBW_RECORD").Add(new JObject
            {
                ["RECORD_ID"] = id, ["KANRI_NO"] = no, ["RECORD_NAME"] = no, ["ZUBAN"] = no, ["KAITEI_NO"] = 1, ["APPROVED_KAITEI_NO"] = null,
                ["DATA_KBN"] = kbn, ["BOM_KBN"] = kbn, ["DOC_TYPE"] = "1", ["STATUS"] = "WORK", ["CHECKOUT_USER"] = req.User?["USER_ID"], ["MAKE_USER"] = req.User?["USER_ID"],
                ["SEIHIN_TEXT"] = req.P("SEIHIN_TYPE"), ["ZOKUSEI_KAITEI_NO"] = "0", ["FOLDER_ID"] = kbn == "K" ? "2" : "3", ["ZOKUSEI_GROUP_ID"] = "G01",
            });
            s.Table("TBW_E_BOM_HEADER").Add(new JObject
            {
                ["BOM_ID"] = id, ["RECORD_ID"] = id, ["KAITEI_NO"] = 1, ["ZUBAN"] = no, ["SEIHIN_TYPE"] = req.P("SEIHIN_CD"), ["HINMEI"] = req.P("HINMEI"),
                ["KATASHIKI"] = req.P("KATASHIKI"), ["TECH_KBN"] = req.P("TECH_KBN"), ["DocType"] = req.P("DOCTYPE_VALUE"),
                ["ATTACH_FILE_NAME"] = "", ["ATTACH_SAVE_NAME"] = "", ["KIJI"] = "", ["DRAFTING_NAME"] = "", ["DRAFTING_DATE"] = "",
            });
            for (char c = 'A'; c <= 'Z'; c++) s.Table("TBW_E_BOM_HEADER").Last()["SAGYONAIYO_" + c] = "";
            return ApiResponse.Ok(new JObject { ["RecordId"] = id, ["SaibanVal"] = no });
        }

        /// <summary>Keeps header, revisions and lines of a record the user holds; check-in also returns it</summary>
        private static ApiResponse Save(Store s, ApiRequest req)
        {
            var header = (req.Params["Header"] as JArray)?.FirstOrDefault() as JObject;
            JObject record = header == null ? null : s.Find("TBW_RECORD", "RECORD_ID", (string)header["RECORD_ID"]);
            var errors = new JArray();
            if (record == null) errors.Add(new JObject { ["RECORD_ID"] = header?["RECORD_ID"], ["MessageId"] = RecordHandlers.NO_DATA });
            else if ((string)record["CHECKOUT_USER"] != (string)req.User?["USER_ID"])
                errors.Add(new JObject { ["RECORD_ID"] = record["RECORD_ID"], ["RECORD_NAME"] = record["RECORD_NAME"], ["MessageId"] = CheckInOutHandlers.OTHER_USER });
            if (errors.Count > 0) return ApiResponse.Ok(new JObject { ["ErrorRecords"] = errors });
            string id = (string)record["RECORD_ID"];
            var old = s.Find("TBW_E_BOM_HEADER", "BOM_ID", id);
            if (header["DocType"] == null && old != null) header["DocType"] = old["DocType"];
            foreach (string table in new[] { "TBW_E_BOM_HEADER", "TBW_E_BOM_KAITEI", "TBW_E_BOM_MEISAI" })
                s.Table(table).RemoveAll(r => (string)r["BOM_ID"] == id);
            header["BOM_ID"] = id;
            s.Table("TBW_E_BOM_HEADER").Add(header);
            foreach (string part in new[] { "Kaitei", "Meisai" })
                foreach (JObject row in (req.Params[part] as JArray ?? new JArray()).OfType<JObject>())
                {
                    row["BOM_ID"] = id;
                    s.Table("TBW_E_BOM_" + part.ToUpper()).Add(row);
                }
            record["ZOKUSEI_KAITEI_NO"] = req.P("DisplayKaiteiNo") ?? record["ZOKUSEI_KAITEI_NO"];
            record["SEIHIN_TEXT"] = (string)header["SeihinText"] ?? record["SEIHIN_TEXT"];
            if (req.P("ProcType") == "CHECKIN") record["CHECKOUT_USER"] = null;
            return ApiResponse.Ok(new JObject { ["ErrorRecords"] = new JArray(), ["MessageId"] = "I0001" });
        }

        /// <summary>A drawing by its number: ZUBAN_CHECK gives its data kind and 型番品 flag; ZUBAN its attributes for a line</summary>
        private static ApiResponse Drawing(Store s, ApiRequest req)
        {
            string zuban = req.P("Zuban");
            var found = s.Table("TBW_RECORD").Where(r => (string)r["ZUBAN"] == zuban || (string)r["RECORD_NAME"] == zuban).ToList();
            if (req.P("ProcType") == "ZUBAN_CHECK")
                return ApiResponse.Ok(new JObject
                {
                    ["DataKbn"] = new JArray(found.Select(r => new JObject { ["DATA_KBN"] = r["DATA_KBN"] })),
                    ["KatabanhinFlg"] = found.Any(r => (string)r["KATABANHIN_FLG"] == "1") ? "1" : "0",
                });
            var list = new JArray();
            foreach (JObject r in found.Where(r => req.P("DataKbn") == null || (string)r["DATA_KBN"] == req.P("DataKbn")))
            {
                bool hasFile = s.Where("TBW_FILE", "RECORD_ID", (string)r["RECORD_ID"]).Any(f => (int?)f["KAITEI_NO"] == (int?)r["KAITEI_NO"]);
                list.Add(new JObject
                {
                    ["RECORD_ID"] = r["RECORD_ID"], ["KAITEI_NO"] = (int?)r["APPROVED_KAITEI_NO"] ?? (int?)r["KAITEI_NO"], ["HINMEI"] = r["HINMEI"] ?? r["RECORD_NAME"],
                    ["ZAISHITSU"] = r["ZAISHITSU"] ?? "", ["SUNPOU"] = r["SUNPOU"] ?? "", ["HYOJUN"] = r["HYOJUN"] ?? "", ["DocType"] = r["DOC_TYPE"] ?? "",
                    ["Security"] = r["SECURITY"] ?? "0", ["FILE_FLG"] = hasFile ? "1" : "0", ["SAGYO"] = req.P("Sagyo") ?? "",
                });
            }
            return ApiResponse.Ok(new JObject { ["ZokuseiList"] = list });
        }

        /// <summary>
        /// The file id of a record's main file (FILE_ID/MAIN_FILE_FLG/UPLOAD_KBN "1") or other file ("0") at its current
        /// revision; a new id when it has none yet (kept by the upload that follows)
        /// </summary>
        private static ApiResponse FileId(Store s, ApiRequest req)
        {
            JObject record = s.Find("TBW_RECORD", "RECORD_ID", req.P("RECORD_ID"));
            if (record == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
            string main = req.P("MAIN_FILE_FLG") ?? req.P("UPLOAD_KBN") ?? req.P("FILE_ID") ?? "1";
            JObject file = s.Where("TBW_FILE", "RECORD_ID", (string)record["RECORD_ID"])
                .LastOrDefault(f => (int?)f["KAITEI_NO"] == (int?)record["KAITEI_NO"] && (string)f["MAIN_FILE_FLG"] == main && (string)f["ATTACH_FLG"] != "1");
            return ApiResponse.Ok(new JObject { ["FileId"] = new JArray(new JObject
            {
                ["FILE_ID"] = file?["FILE_ID"] ?? s.NextId("TBW_FILE", "FILE_ID", "F"), ["DOC_KIND_KBN"] = file?["DOC_KIND_KBN"] ?? "",
            }) });
        }

        /// <summary>Latest revision and approval date of a drawing (by its name/number)</summary>
        private static ApiResponse LatestRevision(Store s, ApiRequest req)
        {
            string name = req.P("RECORD_NAME");
            JObject r = s.Table("TBW_RECORD").LastOrDefault(x => (string)x["RECORD_NAME"] == name || (string)x["ZUBAN"] == name);
            // a drawing not stored has no revision yet (blank)
            return ApiResponse.Ok(new JObject
            {
                ["ErrorRecords"] = new JArray(), ["KaiteiNo"] = ((int?)r?["APPROVED_KAITEI_NO"] ?? (int?)r?["KAITEI_NO"])?.ToString() ?? "", ["ShoninDate"] = (string)r?["SHONIN_DATE"] ?? "",
            });
        }

        /// <summary>
        /// Replaces the record's stored file of the same kind at its current revision (e.g. the PDF of its sheets),
        /// or keeps it as a new one when there is none yet
        /// </summary>
        private static ApiResponse ReplaceFiles(Store s, ApiRequest req)
        {
            var meta = req.Body["Files"] as JArray ?? new JArray();
            var errors = new JArray();
            for (int i = 0; i < req.Files.Count; i++)
            {
                var info = meta.Count > i ? (JObject)meta[i] : new JObject();
                JObject record = s.Find("TBW_RECORD", "RECORD_ID", (string)info["RECORD_ID"]);
                if (record == null) { errors.Add(new JObject { ["RECORD_ID"] = info["RECORD_ID"], ["FILE_NAME"] = info["FILE_NAME"], ["MessageId"] = RecordHandlers.NO_DATA }); continue; }
                string ext = Path.GetExtension(req.Files[i].Key);
                JObject file = s.Where("TBW_FILE", "RECORD_ID", (string)record["RECORD_ID"])
                    .LastOrDefault(f => (int?)f["KAITEI_NO"] == (int?)record["KAITEI_NO"] && (string)f["DOC_KIND_KBN"] == ext && (string)f["ATTACH_FLG"] != "1");
                if (file == null)
                    s.Table("TBW_FILE").Add(file = new JObject
                    {
                        ["FILE_ID"] = s.NextId("TBW_FILE", "FILE_ID", "F"), ["RECORD_ID"] = record["RECORD_ID"], ["KAITEI_NO"] = record["KAITEI_NO"],
                        ["FILE_NAME"] = (string)info["FILE_NAME"] ?? Path.GetFileNameWithoutExtension(req.Files[i].Key), ["DOC_KIND_KBN"] = ext, ["MAIN_FILE_FLG"] = "0",
                    });
                s.SaveFile((string)file["FILE_ID"] + ext, req.Files[i].Value);
                file["UPDATE_DATETIME"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            }
            return ApiResponse.Ok(new JObject { ["ErrorFiles"] = errors });
        }

        /// <summary>The attached files of a record revision, in their order</summary>
        private static ApiResponse AttachedFiles(Store s, ApiRequest req)
        {
            var list = s.Where("TBW_FILE", "RECORD_ID", req.P("RecordId")).Where(f => (string)f["ATTACH_FLG"] == "1" && (string)f["KAITEI_NO"] == req.P("KaiteiNo"))
                .OrderBy(f => (int?)f["SORT_KEY"] ?? 0).Select(f => new JObject
                {
                    ["RECORD_ID"] = f["RECORD_ID"], ["RECORD_NAME"] = s.Find("TBW_RECORD", "RECORD_ID", (string)f["RECORD_ID"])?["RECORD_NAME"], ["KAITEI_NO"] = f["KAITEI_NO"], ["ID"] = "", ["FILE_ID"] = f["FILE_ID"], ["FILE_NAME"] = f["FILE_NAME"],
                    ["FILE_NAME_DISP"] = (string)f["FILE_NAME"] + (string)f["DOC_KIND_KBN"], ["DOC_KIND_KBN"] = f["DOC_KIND_KBN"], ["OI_NO"] = "",
                    ["FILE_MAKE_TIME"] = f["FILE_MAKE_TIME"], ["FILE_MAKE_USER_NAME"] = f["FILE_MAKE_USER_NAME"], ["LOCAL_PATH"] = "",
                    ["SORT_KEY"] = (int?)f["SORT_KEY"] ?? 0, ["DEL_FLG"] = "0", ["MOD_FLG"] = "0",
                });
            // no rows: no table (the control then sets up its own columns)
            return ApiResponse.Ok(new JObject { ["fileList"] = list.Any() ? new JArray(list) : null });
        }

        /// <summary>
        /// Attached files: rows of fileListUpdate flagged deleted are dropped, changed ones get their order, and the
        /// uploaded files (rows with a local path, in order) are kept as new attached files.
        /// </summary>
        private static ApiResponse RegisterAttached(Store s, ApiRequest req)
        {
            var rows = (req.Params["fileListUpdate"] as JArray ?? new JArray()).OfType<JObject>().ToList();
            foreach (JObject row in rows.Where(r => !string.IsNullOrEmpty((string)r["FILE_ID"])))
            {
                JObject file = s.Find("TBW_FILE", "FILE_ID", (string)row["FILE_ID"]);
                if (file == null) continue;
                if ((string)row["DEL_FLG"] == "1") s.Table("TBW_FILE").Remove(file);
                else file["SORT_KEY"] = row["SORT_KEY"];
            }
            var added = rows.Where(r => !string.IsNullOrEmpty((string)r["LOCAL_PATH"])).ToList();
            var meta = req.Body["Files"] as JArray ?? new JArray();
            var uploaded = new JArray();
            for (int i = 0; i < req.Files.Count; i++)
            {
                var info = (meta.Count > i ? (JObject)meta[i] : new JObject());
                var row = added.Count > i ? added[i] : info;
                string recordId = (string)row["RECORD_ID"] ?? (string)info["RECORD_ID"];
                JObject record = s.Find("TBW_RECORD", "RECORD_ID", recordId);
                if (record == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
                string fileId = s.NextId("TBW_FILE", "FILE_ID", "F"), ext = Path.GetExtension(req.Files[i].Key);
                s.SaveFile(fileId + ext, req.Files[i].Value);
                var file = new JObject
                {
                    ["FILE_ID"] = fileId, ["RECORD_ID"] = recordId, ["KAITEI_NO"] = record["KAITEI_NO"], ["FILE_NAME"] = Path.GetFileNameWithoutExtension(req.Files[i].Key),
                    ["DOC_KIND_KBN"] = ext, ["MAIN_FILE_FLG"] = "0", ["ATTACH_FLG"] = "1", ["SORT_KEY"] = row["SORT_KEY"] ?? i,
                    ["FILE_MAKE_TIME"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), ["FILE_MAKE_USER_NAME"] = req.User?["USER_NAME"],
                };
                s.Table("TBW_FILE").Add(file);
                uploaded.Add(file);
            }
            return ApiResponse.Ok(new JObject { ["UploadedFiles"] = uploaded });
        }

        /// <summary>The parts list (header, revisions, lines) as a one-page text PDF (Preview.pdf)</summary>
        private static ApiResponse Pdf(ApiRequest req)
        {
            var lines = new System.Collections.Generic.List<string>();
            foreach (string part in new[] { "Header", "Kaitei", "Meisai" })
                foreach (JObject row in (req.Params[part] as JArray ?? new JArray()).OfType<JObject>())
                    lines.Add(part + ": " + string.Join(" ", row.Properties().Select(p => (string)p.Value).Where(v => !string.IsNullOrWhiteSpace(v))));
            // the client reads it back as Preview.pdf in the folder it downloads to
            return new ApiResponse { File = TextPdf(lines.Take(60)), FileName = "Preview.pdf" };
        }

        /// <summary>A minimal PDF of text lines (ASCII shown; other characters as '?')</summary>
        internal static byte[] TextPdf(System.Collections.Generic.IEnumerable<string> lines)
        {
            var text = new StringBuilder("BT /F1 8 Tf 30 810 Td 10 TL\n");
            foreach (string l in lines)
                text.Append('(').Append(new string(l.Select(c => c < 32 || c > 126 ? '?' : c).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
            text.Append("ET");
            string[] objs =
            {
                "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                "<< /Length " + Encoding.ASCII.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new int[objs.Length];
            for (int i = 0; i < objs.Length; i++) { offsets[i] = pdf.Length; pdf.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n"); }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objs.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objs.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
