// Stands in for the product's web API server: a record's properties (attribute values per revision in TBW_ZOKUSEI,
// files in TBW_FILE, history in TBW_RIREKI) read for the property screens and saved from them.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class PropertyHandlers
    {
        /// <summary>Changed or deleted by another user meanwhile</summary>
        public const string NOT_CURRENT = "E0105";

        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["G0004_GetData/GetData"] = req => req.Params["RecordId"] != null ? Revision(s, req) : Properties(s, req);
            server.Handlers["G0004_GetData/Check"] = req => ApiResponse.Ok(new JObject { ["RefreshRecords"] = new JArray(Ids(req.Params["RecordIdList"])
                .Select(id => s.Find("TBW_RECORD", "RECORD_ID", id)).Where(r => r == null || string.CompareOrdinal((string)r["UPDATE_DATETIME"] ?? "", req.P("Sysdate") ?? "") > 0
                    && (string)r["UPDATE_USER_ID"] != (string)req.User?["USER_ID"]).Select(r => r?["RECORD_ID"])) });
            server.Handlers["G0004_GetData/Seigyo"] = req => Seigyo(s, req);
            server.Handlers["G0004_Property"] = req => Update(s, req);
            server.Handlers["G0004_PropertyFileUpload"] = req => Update(s, req);
        }

        private static IEnumerable<string> Ids(JToken list) => (list as JArray ?? new JArray()).Select(t => (string)t);

        private static string Now() => DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff");

        private static int KaiteiOf(JObject record, string asked) => int.TryParse(asked, out int k) ? k : (int?)record["KAITEI_NO"] ?? 0;

        /// <summary>
        /// An attribute's value at a revision: the current revision's values stand in the record's row (column = item id, as the
        /// search reads them); each revision's saved values are also kept in TBW_ZOKUSEI (a value holds until a later revision sets one)
        /// </summary>
        private static string Value(Store s, JObject r, int kaitei, string komokuId) =>
            kaitei == ((int?)r["KAITEI_NO"] ?? 0) && r[komokuId] != null ? (string)r[komokuId] ?? ""
            : (string)s.Where("TBW_ZOKUSEI", "RECORD_ID", (string)r["RECORD_ID"]).Where(z => (string)z["ZOKUSEI_KOMOKU_ID"] == komokuId && ((int?)z["KAITEI_NO"] ?? 0) <= kaitei)
                .OrderByDescending(z => (int?)z["KAITEI_NO"] ?? 0).FirstOrDefault()?["ZOKUSEI_VALUE"] ?? (string)r[komokuId] ?? "";

        private static IEnumerable<JObject> Komoku(Store s, JObject record) => Komoku(s, (string)record["ZOKUSEI_GROUP_ID"]);

        /// <summary>A group's attribute items, with MUST_INPUT_FLG and UPDATE_DISABLED_FLG where the attribute master keeps them (TBM_ZOKUSEI_SET)</summary>
        public static IEnumerable<JObject> Komoku(Store s, string group) =>
            s.Where("TBM_ZOKUSEI_KOMOKU", "ZOKUSEI_GROUP_ID", group).OrderBy(k => (int?)k["SORT_KEY"] ?? 0).Select(k =>
            {
                JObject set = s.Where("TBM_ZOKUSEI_SET", "ZOKUSEI_GROUP_ID", group).FirstOrDefault(x => (string)x["ZOKUSEI_KOMOKU_ID"] == (string)k["ZOKUSEI_KOMOKU_ID"]);
                return new JObject(k) { ["MUST_INPUT_FLG"] = set?["MUST_INPUT_FLG"] ?? "0", ["UPDATE_DISABLED_FLG"] = set?["UPDATE_DISABLED_FLG"] ?? "0" };
            });

        private static JArray Files(Store s, string recordId, int kaitei) => new JArray(s.Where("TBW_FILE", "RECORD_ID", recordId)
            .Where(f => (int?)f["KAITEI_NO"] == kaitei).OrderByDescending(f => (string)f["MAIN_FILE_FLG"]).Select(f => new JObject(f) { ["DEL_FLG"] = "0" }));

        private static string UserName(Store s, string userId) => (string)s.Find("TBM_USER", "USER_ID", userId)?["USER_NAME"] ?? userId ?? "";

        /// <summary>One revision of one record (history dialog): Property (a row), Komoku (name, value), FileList</summary>
        private static ApiResponse Revision(Store s, ApiRequest req)
        {
            JObject r = s.Find("TBW_RECORD", "RECORD_ID", req.P("RecordId"));
            int kaitei = r == null ? 0 : KaiteiOf(r, req.P("KaiteiNo"));
            if (r == null || kaitei > ((int?)r["KAITEI_NO"] ?? 0)) return ApiResponse.Message(RecordHandlers.NO_DATA);
            return ApiResponse.Ok(new JObject
            {
                ["Property"] = new JArray(new JObject { ["RECORD_ID"] = r["RECORD_ID"], ["KAITEI_NO"] = kaitei, ["RECORD_NAME"] = r["RECORD_NAME"], ["ZUBAN"] = r["ZUBAN"] }),
                ["Komoku"] = new JArray(Komoku(s, r).Select(k => new JObject
                    { ["ZOKUSEI_KOMOKU_NAME"] = k["ZOKUSEI_KOMOKU_NAME"], ["ZOKUSEI_VALUE"] = Value(s, r, kaitei, (string)k["ZOKUSEI_KOMOKU_ID"]) })),
                ["FileList"] = Files(s, (string)r["RECORD_ID"], kaitei),
            });
        }

        /// <summary>
        /// The records of RecordIdList at their current revision, for viewing and editing: PropertiesList (a row per record with
        /// UPD_STATUS "1" when the user has it checked out, KOMOKU_LIST: the record's attribute group and its items, KANREN_FILE_LIST),
        /// RecordRireki (history), Sysdate (to find later changes by others), HaitaList.
        /// </summary>
        private static ApiResponse Properties(Store s, ApiRequest req)
        {
            var list = new JArray(); var errors = new JArray();
            foreach (string id in Ids(req.Params["RecordIdList"]))
            {
                JObject r = s.Find("TBW_RECORD", "RECORD_ID", id);
                if (r == null) { errors.Add(new JObject { ["RECORD_ID"] = id, ["RECORD_NAME"] = id, ["MessageId"] = RecordHandlers.NO_DATA }); continue; }
                int kaitei = (int?)r["KAITEI_NO"] ?? 0;
                JObject group = s.Find("TBM_ZOKUSEI_GROUP", "ZOKUSEI_GROUP_ID", (string)r["ZOKUSEI_GROUP_ID"]) ?? new JObject();
                list.Add(new JObject
                {
                    ["RECORD_ID"] = id, ["KAITEI_NO"] = kaitei, ["LATEST_KAITEI_NO"] = kaitei, ["RECORD_NAME"] = r["RECORD_NAME"], ["RECORD_NAME_MOD"] = r["RECORD_NAME"],
                    ["UPD_STATUS"] = (string)r["CHECKOUT_USER"] != null && (string)r["CHECKOUT_USER"] == (string)req.User?["USER_ID"] ? "1" : "0",
                    ["SAIBAN_DATE"] = r["SAIBAN_DATE"] ?? "", ["SAIBAN_USER_NAME"] = r["SAIBAN_USER_ID"] == null ? "" : UserName(s, (string)r["SAIBAN_USER_ID"]),
                    ["CHECKIN_DATE"] = r["CHECKIN_DATE"] ?? "", ["CHECKIN_USER_NAME"] = r["CHECKIN_USER_ID"] == null ? "" : UserName(s, (string)r["CHECKIN_USER_ID"]),
                    ["KOMOKU_LIST"] = new JArray(new JObject
                    {
                        ["ZOKUSEI_GROUP_ID"] = r["ZOKUSEI_GROUP_ID"], ["ZOKUSEI_GROUP_NAME"] = group["ZOKUSEI_GROUP_NAME"], ["IS_COMMON"] = "1",
                        ["ZOKUSEI_KOMOKU_LIST"] = new JArray(Komoku(s, r).Select(k => new JObject
                        {
                            ["ZOKUSEI_GROUP_ID"] = k["ZOKUSEI_GROUP_ID"], ["ZOKUSEI_GROUP_NAME"] = group["ZOKUSEI_GROUP_NAME"],
                            ["ZOKUSEI_KOMOKU_ID"] = k["ZOKUSEI_KOMOKU_ID"], ["ZOKUSEI_KOMOKU_NAME"] = k["ZOKUSEI_KOMOKU_NAME"],
                            ["INPUT_TYPE"] = (string)k["DATA_TYPE"] == "DATE" ? "2" : "1", ["MUST_INPUT_FLG"] = k["MUST_INPUT_FLG"] ?? "0", ["LENGTH"] = k["LENGTH"] ?? 0,
                            ["ZOKUSEI_VALUE"] = Value(s, r, kaitei, (string)k["ZOKUSEI_KOMOKU_ID"]), ["MOD_FLG"] = "0",
                        })),
                    }),
                    ["KANREN_FILE_LIST"] = Files(s, id, kaitei),
                });
                // A record without files (numbered, not yet checked in) has no list: Json.NET types an empty first one as an array the screen can't read
                if (!list.Last["KANREN_FILE_LIST"].HasValues) ((JObject)list.Last).Remove("KANREN_FILE_LIST");
            }
            var rireki = Ids(req.Params["RecordIdList"]).SelectMany(id => s.Where("TBW_RIREKI", "RECORD_ID", id))
                .OrderByDescending(h => (string)h["RIREKI_DATE"]).Select(h => new JObject(h) { ["KAITEI_NO_DISP"] = RevisionShown(s, h) });
            return ApiResponse.Ok(new JObject
            {
                ["PropertiesList"] = list, ["RecordRireki"] = new JArray(rireki), ["Sysdate"] = Now(), ["HaitaList"] = new JArray(), ["ErrorRecords"] = errors,
            });
        }

        /// <summary>A history row's revision as shown: at the record's current revision the number as last set (G8012P)</summary>
        private static string RevisionShown(Store s, JObject h)
        {
            JObject r = s.Find("TBW_RECORD", "RECORD_ID", (string)h["RECORD_ID"]);
            return ((int?)r?["KAITEI_NO"] == (int?)h["KAITEI_NO"] ? (string)r?["DISP_KAITEI_NO"] : null) ?? h["KAITEI_NO"]?.ToString();
        }

        /// <summary>ZOKUSEISETP: the record's attribute settings (value, UPDATE_DISABLED_FLG); TYPE_PROHIBIT: why it was withdrawn, if it was</summary>
        private static ApiResponse Seigyo(Store s, ApiRequest req)
        {
            JObject r = s.Find("TBW_RECORD", "RECORD_ID", req.P("RecordId"));
            if (r == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
            int kaitei = KaiteiOf(r, req.P("KaiteiNo"));
            if (req.P("SearchType") == "TYPE_PROHIBIT")
                return ApiResponse.Ok(new JObject { ["ProhibitList"] = (string)r["HAIZU_FLG"] != "1" ? new JArray()
                    : new JArray(new JObject { ["HAIZU_RIYU"] = r["HAIZU_RIYU"] ?? "", ["HAIZU_BIKO"] = r["HAIZU_BIKO"] ?? "" }) });
            return ApiResponse.Ok(new JObject
            {
                ["ZokuseiSetList"] = new JArray(Komoku(s, r).Select(k => new JObject
                {
                    ["ZOKUSEI_KOMOKU_ID"] = k["ZOKUSEI_KOMOKU_ID"], ["ZOKUSEI_VALUE"] = Value(s, r, kaitei, (string)k["ZOKUSEI_KOMOKU_ID"]),
                    ["UPDATE_DISABLED_FLG"] = k["UPDATE_DISABLED_FLG"] ?? "0",
                })),
            });
        }

        /// <summary>
        /// Saves PropertiesList: changed attribute values (MOD_FLG "1") at the record's revision, file comments and deletions
        /// (DEL_FLG "1"), the uploaded files (new or replacing FILE_ID); CheckInFlg "1" also checks the record in. Only a record
        /// the user has checked out is saved; others come back in ErrorRecords. The screen sends all its records: only one with a
        /// change (an item, a file added, removed or re-commented, or the check-in) gets a new update date and a history row.
        /// </summary>
        private static ApiResponse Update(Store s, ApiRequest req)
        {
            string user = (string)req.User?["USER_ID"];
            bool checkIn = req.P("CheckInFlg") == "1";
            var errors = new JArray(); var saved = new HashSet<string>();
            var uploading = new HashSet<string>((req.Body["Files"] as JArray ?? new JArray()).Select(m => (string)m["RECORD_ID"]));
            foreach (JObject row in (req.Params["PropertiesList"] as JArray ?? new JArray()).OfType<JObject>())
            {
                string id = (string)row["RECORD_ID"];
                JObject r = s.Find("TBW_RECORD", "RECORD_ID", id);
                if (r == null || user == null || (string)r["CHECKOUT_USER"] != user)
                {
                    errors.Add(new JObject { ["RECORD_ID"] = id, ["RECORD_NAME"] = row["RECORD_NAME"], ["MessageId"] = r == null ? RecordHandlers.NO_DATA : NOT_CURRENT });
                    continue;
                }
                int kaitei = (int?)r["KAITEI_NO"] ?? 0;
                bool changed = checkIn || uploading.Contains(id);
                foreach (JObject item in (row["KOMOKU_LIST"] as JArray ?? new JArray()).SelectMany(g => g["ZOKUSEI_KOMOKU_LIST"] as JArray ?? new JArray()).OfType<JObject>()
                    .Where(i => (string)i["MOD_FLG"] == "1"))
                {
                    s.Table("TBW_ZOKUSEI").RemoveAll(z => (string)z["RECORD_ID"] == id && (int?)z["KAITEI_NO"] == kaitei && (string)z["ZOKUSEI_KOMOKU_ID"] == (string)item["ZOKUSEI_KOMOKU_ID"]);
                    s.Table("TBW_ZOKUSEI").Add(new JObject { ["RECORD_ID"] = id, ["KAITEI_NO"] = kaitei, ["ZOKUSEI_KOMOKU_ID"] = item["ZOKUSEI_KOMOKU_ID"], ["ZOKUSEI_VALUE"] = item["ZOKUSEI_VALUE"] ?? "" });
                    r[(string)item["ZOKUSEI_KOMOKU_ID"]] = item["ZOKUSEI_VALUE"] ?? "";
                    changed = true;
                }
                foreach (JObject f in (row["KANREN_FILE_LIST"] as JArray ?? new JArray()).OfType<JObject>().Where(f => !string.IsNullOrEmpty((string)f["FILE_ID"])))
                {
                    if ((string)f["DEL_FLG"] == "1") changed |= s.Table("TBW_FILE").RemoveAll(x => (string)x["FILE_ID"] == (string)f["FILE_ID"] && (string)x["RECORD_ID"] == id) > 0;
                    else if (s.Find("TBW_FILE", "FILE_ID", (string)f["FILE_ID"]) is JObject stored && ((string)stored["FILE_COMMENT"] ?? "") != ((string)f["FILE_COMMENT"] ?? ""))
                    {
                        stored["FILE_COMMENT"] = f["FILE_COMMENT"];
                        changed = true;
                    }
                }
                saved.Add(id);
                if (!changed) continue;
                string now = Now();
                r["UPDATE_DATETIME"] = now;
                r["UPDATE_USER_ID"] = user;
                if (checkIn) { r["CHECKOUT_USER"] = null; r["CHECKIN_DATE"] = now; r["CHECKIN_USER_ID"] = user; }
                s.Table("TBW_RIREKI").Add(new JObject { ["RECORD_ID"] = id, ["KAITEI_NO"] = kaitei, ["RIREKI_DATE"] = now, ["TANTO_USER"] = UserName(s, user), ["PROC_NAIYO"] = req.Body["ProcName"] });
            }
            JObject res = new JObject();
            if (req.Files.Count > 0)
            {
                // only the saved records' files are kept
                var meta = req.Body["Files"] as JArray ?? new JArray();
                var keep = Enumerable.Range(0, req.Files.Count).Where(i => meta.Count <= i || saved.Contains((string)meta[i]["RECORD_ID"])).ToList();
                req.Body["Files"] = new JArray(keep.Where(i => i < meta.Count).Select(i => meta[i]));
                var files = keep.Select(i => req.Files[i]).ToList();
                req.Files.Clear();
                req.Files.AddRange(files);
                res = RecordHandlers.Upload(s, req).Json;
            }
            res["RefreshRecords"] = new JArray(saved);
            res["ErrorRecords"] = errors;
            res["RegisteredTempRecords"] = new JObject();
            return ApiResponse.Ok(res);
        }
    }
}
