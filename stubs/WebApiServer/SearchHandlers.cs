// Stands in for the product's web API server: the search window (its search items, saved conditions,
// searches with the count check, attribute value lists, CSV output of the hits), display column settings and the direct
// search by management number.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class SearchHandlers
    {
        /// <summary>Search items of a user without own ones: TBW_SEARCH_ENTRY rows of this user id</summary>
        private const string DEFAULT_USER = "*";
        /// <summary>Folder the search window searches (the drawings' root folder)</summary>
        private const string ROOT_FOLDER = "1";

        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["API_8001P_DIRECTSEARCH"] = req => DirectSearch(s, req);
            server.Handlers["InitDisplaySimpleSearch"] = req => InitDisplay(s, req);
            server.Handlers["COMMON_API/GET_JOKEN"] = req => ApiResponse.Ok(new JObject { ["SearchEntryList"] = Entries(s, req) });
            server.Handlers["COMMON_API/GET_SEARCH_RANGE"] = req => ApiResponse.Ok(new JObject { ["SearchRange"] = string.Join(",",
                s.Table("TBW_RECORD").Select(r => (string)r["DATA_KBN"]).Where(k => k != null && k == req.P("Datakbn")).Distinct().OrderBy(k => k)) });
            server.Handlers["COMMON_API/SAVE_JOKEN"] = req => SaveJoken(s, req);
            server.Handlers["SEARCH_JOKEN/SAVE_JOKEN"] = req => SaveJoken(s, req);
            server.Handlers["COMMON_API/SAVE_PRODUCT_KBN"] = req => { UserRow(s, "TBW_SEARCH_USER", req)["PRODUCT_KBN"] = req.P("Datakbn"); return ApiResponse.Ok(); };
            server.Handlers["GetSearchListCount"] = req => Search(s, req);
            // The values of one attribute; MessageId is read as a table here, so no message is null, not ""
            server.Handlers["AttributeSelect"] = req => ApiResponse.Ok(new JObject
                { ["ZokuseiSelectList"] = new JArray(s.Where("TBM_ZOKUSEI_SELECT", "KOMOKU_ID", req.P("ZOKUSEI_KOMOKU_ID"))), ["MessageId"] = JValue.CreateNull() });
            server.Handlers["WAD00161"] = req => EditSearchItems(s, req);
            server.Handlers["G0013_Customize"] = req => Customize(s, req);
            server.Handlers["RecordDelete"] = req => Delete(s, req);
            server.Handlers["RecordDetailGet"] = req => WithRecord(s, req, r => ApiResponse.Ok(new JObject { ["RECORD_STATUS"] = ProhibitStatus(r) }));
            server.Handlers["RecordEdit/CANCEL_PROHIBIT"] = req => WithRecord(s, req, r =>
            {
                if (ProhibitStatus(r) != "001") return ApiResponse.Message(CheckInOutHandlers.CHANGED);
                r["HAIZU_FLG"] = "0";
                return ApiResponse.Ok();
            });
        }

        private static string UserId(ApiRequest req) => (string)req.User?["USER_ID"] ?? (string)req.Body["UserId"];

        /// <summary>The user's row of a per-user table (made when missing)</summary>
        private static JObject UserRow(Store s, string table, ApiRequest req)
        {
            JObject row = s.Find(table, "USER_ID", UserId(req));
            if (row == null) s.Table(table).Add(row = new JObject { ["USER_ID"] = UserId(req) });
            return row;
        }

        /// <summary>A management number opens the record at its approved (else latest) revision</summary>
        private static ApiResponse DirectSearch(Store s, ApiRequest req)
        {
            JObject record = s.Find("TBW_RECORD", "KANRI_NO", req.P("KanriNo"));
            if (record == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
            return ApiResponse.Ok(new JObject { ["ZumenList"] = new JArray(new JObject
            {
                ["RECORD_ID"] = record["RECORD_ID"], ["KAITEI_NO"] = record["APPROVED_KAITEI_NO"]?.Type == JTokenType.Integer ? record["APPROVED_KAITEI_NO"] : record["KAITEI_NO"],
            }) });
        }

        /// <summary>Every attribute a search can use or a list can show: the record's own columns and the attributes</summary>
        private static List<JObject> Columns(Store s) =>
            s.Table("TBM_SEARCH_COLUMN").Select(c => new JObject(c) { ["ZOKUSEI_GROUP_ID"] = "TBM_SEARCH_COLUMN", ["ZOKUSEI_GROUP_NAME"] = "" })
            .Concat(s.Table("TBM_ZOKUSEI_KOMOKU").Select(k => new JObject
            {
                ["ZOKUSEI_GROUP_ID"] = k["ZOKUSEI_GROUP_ID"], ["ZOKUSEI_GROUP_NAME"] = s.Find("TBM_ZOKUSEI_GROUP", "ZOKUSEI_GROUP_ID", (string)k["ZOKUSEI_GROUP_ID"])?["ZOKUSEI_GROUP_NAME"],
                ["ZOKUSEI_KOMOKU_ID"] = k["ZOKUSEI_KOMOKU_ID"], ["ZOKUSEI_KOMOKU_NAME"] = k["ZOKUSEI_KOMOKU_NAME"],
                ["INPUT_TYPE"] = (string)k["DATA_TYPE"] == "DATE" ? "2" : "1", ["WIDTH"] = 100,
            })).ToList();

        /// <summary>The user's search items (SORT_KEY 1..20 is the slot on the window), else the default ones</summary>
        private static JArray Entries(Store s, ApiRequest req)
        {
            var own = s.Where("TBW_SEARCH_ENTRY", "USER_ID", UserId(req)).ToList();
            if (own.Count == 0) own = s.Where("TBW_SEARCH_ENTRY", "USER_ID", DEFAULT_USER).ToList();
            var cols = Columns(s);
            return new JArray(own.OrderBy(e => (int)e["SORT_KEY"]).Select(e =>
            {
                JObject col = cols.FirstOrDefault(c => (string)c["ZOKUSEI_KOMOKU_ID"] == (string)e["ZOKUSEI_KOMOKU_ID"]) ?? new JObject();
                return new JObject
                {
                    ["SORT_KEY"] = e["SORT_KEY"].ToString(), ["ZOKUSEI_GROUP_ID"] = col["ZOKUSEI_GROUP_ID"], ["ZOKUSEI_KOMOKU_ID"] = e["ZOKUSEI_KOMOKU_ID"],
                    ["ZOKUSEI_KOMOKU_NAME"] = col["ZOKUSEI_KOMOKU_NAME"], ["INPUT_TYPE"] = col["INPUT_TYPE"], ["ZOKUSEI_SELECT_CNT"] = s.Where("TBM_ZOKUSEI_SELECT", "KOMOKU_ID", (string)e["ZOKUSEI_KOMOKU_ID"]).Count().ToString(),
                };
            }));
        }

        private static ApiResponse InitDisplay(Store s, ApiRequest req) => ApiResponse.Ok(new JObject
        {
            ["ProductKbn"] = UserRow(s, "TBW_SEARCH_USER", req)["PRODUCT_KBN"] ?? "A",
            ["FolderId"] = ROOT_FOLDER,
            ["SearchEntryList"] = Entries(s, req),
            ["JokenList"] = new JArray(s.Table("TBM_SEARCH_OPERATION")),
            ["JokenCustomList"] = new JArray(new JObject { ["KOMOKU_ID"] = "", ["VALUE_SUPPORT1"] = "", ["VALUE_SUPPORT2"] = "", ["VALUE_SUPPORT3"] = "", ["VALUE_SUPPORT4"] = "", ["VALUE_SUPPORT5"] = "" }),
            ["ColumnList"] = new JArray(DispColumns(s, req, "SEARCH_INIT", ROOT_FOLDER).Where(c => (string)c["DISP_FLG"] == "1")),
        });

        /// <summary>Keeps the conditions of one search (replacing the user's earlier ones for the folder)</summary>
        private static ApiResponse SaveJoken(Store s, ApiRequest req)
        {
            string user = UserId(req), folder = req.P("FolderId");
            s.Table("TBW_SEARCH_JOKEN").RemoveAll(r => (string)r["USER_ID"] == user && (string)r["FOLDER_ID"] == folder);
            foreach (JObject item in req.Params["SearchItemList"] as JArray ?? new JArray())
                s.Table("TBW_SEARCH_JOKEN").Add(new JObject(item) { ["USER_ID"] = user, ["FOLDER_ID"] = folder });
            return ApiResponse.Ok();
        }

        /// <summary>
        /// The records that meet all the saved conditions of the folder (SEARCH_OPE_KBN "1": data kinds, "2": an
        /// attribute compared by OPERATION). Over the count in TBM_SYSTEM SearchConfirmCount asks first (Q0001).
        /// </summary>
        private static ApiResponse Search(Store s, ApiRequest req)
        {
            var hits = Hits(s, req);
            int limit = (int?)s.Find("TBM_SYSTEM", "KEY", "SearchConfirmCount")?["VALUE"] ?? int.MaxValue;
            if (hits.Count > limit && req.P("ConfirmYes") != "1") return ApiResponse.Message("Q0001", hits.Count.ToString());
            var cols = ShownColumns(s, req);
            var rows = hits.Select(r =>
            {
                var row = new JObject { ["RECORD_ID"] = r["RECORD_ID"], ["KAITEI_NO"] = r["KAITEI_NO"], ["STATUS_DISP"] = (string)r["HAIZU_FLG"] == "1" ? "013" : r["APPROVED_KAITEI_NO"]?.Type == JTokenType.Integer ? "002" : "001", ["PDF_STATUS"] = r["PDF_STATUS"] ?? "2",
                    ["LAYOUT_DATA"] = r["LAYOUT_DATA"] ?? "", ["RECORD_REV_NO"] = r["RECORD_REV_NO"] ?? r["KAITEI_NO"] };
                foreach (JObject c in cols) row[(string)c["ZOKUSEI_KOMOKU_ID"]] = Value(s, r, (string)c["ZOKUSEI_KOMOKU_ID"]) ?? "";
                return row;
            }).ToList();
            // The window's CustomSort names one column (TableName) and its order (OrderBy)
            if (req.Params["CustomSort"] is JObject sort) rows = MainHandlers.Sorted(rows, new JObject { [(string)sort["TableName"] ?? ""] = sort["OrderBy"] });
            return ApiResponse.Ok(new JObject { ["ResultList"] = new JArray(rows) });
        }

        private static List<JObject> ShownColumns(Store s, ApiRequest req) =>
            DispColumns(s, req, "SEARCH_INIT", req.P("Folder_Id")).Where(c => (string)c["DISP_FLG"] == "1").ToList();

        private static List<JObject> Hits(Store s, ApiRequest req)
        {
            var conds = s.Where("TBW_SEARCH_JOKEN", "USER_ID", UserId(req)).Where(c => (string)c["FOLDER_ID"] == req.P("Folder_Id")).ToList();
            return s.Table("TBW_RECORD").Where(r => conds.All(c => Meets(s, r, c))).ToList();
        }

        /// <summary>The search window's CSV output: its hits (no count check) in the columns it shows, headed by their names</summary>
        public static ApiResponse Csv(Store s, ApiRequest req)
        {
            var cols = ShownColumns(s, req);
            string Line(IEnumerable<string> cells) => string.Join(",", cells.Select(v => "\"" + (v ?? "").Replace("\"", "\"\"") + "\"")) + "\r\n";
            string csv = Line(cols.Select(c => (string)c["ZOKUSEI_KOMOKU_NAME"]))
                + string.Concat(Hits(s, req).Select(r => Line(cols.Select(c => Value(s, r, (string)c["ZOKUSEI_KOMOKU_ID"])))));
            return new ApiResponse { File = Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(csv)).ToArray(), FileName = "Search.csv" };
        }

        /// <summary>An attribute's current value: the record's own column, else the latest kept in TBW_ZOKUSEI up to its revision</summary>
        internal static string Value(Store s, JObject r, string id) => r[id]?.ToString() ?? (string)s.Where("TBW_ZOKUSEI", "RECORD_ID", (string)r["RECORD_ID"])
            .Where(z => (string)z["ZOKUSEI_KOMOKU_ID"] == id && ((int?)z["KAITEI_NO"] ?? 0) <= ((int?)r["KAITEI_NO"] ?? 0)).OrderByDescending(z => (int?)z["KAITEI_NO"] ?? 0).FirstOrDefault()?["ZOKUSEI_VALUE"];

        /// <summary>
        /// 001 = / 002 ≠ / 003 &gt; / 004 ≥ (on or after) / 005 &lt; / 006 ≤ (on or before) / 007 starts / 008 contains / 009 ends / 010 empty / 011 not empty.
        /// Values picked from the attribute's list come ';'-separated: any of them. A record without the value meets none of 003-006 (as a NULL in SQL).
        /// </summary>
        private static bool Meets(Store s, JObject record, JObject cond)
        {
            string value = (string)cond["SEARCH_VALUE"] ?? "";
            if ((string)cond["SEARCH_OPE_KBN"] == "1") return value.Split(',').Contains((string)record["DATA_KBN"]);
            if (value.Contains(';')) return value.Split(';').Any(v => Meets(s, record, new JObject(cond) { ["SEARCH_VALUE"] = v }));
            string have = Value(s, record, (string)cond["ZOKUSEI_KOMOKU_ID"] ?? "") ?? "";
            if (have.Length == 0 && new[] { "003", "004", "005", "006" }.Contains((string)cond["OPERATION"])) return false;
            int cmp = decimal.TryParse(have, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal a) && decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal b)
                ? a.CompareTo(b) : string.CompareOrdinal(have, value);
            switch ((string)cond["OPERATION"])
            {
                case "001": return cmp == 0;
                case "002": return cmp != 0;
                case "003": return cmp > 0;
                case "004": return cmp >= 0;
                case "005": return cmp < 0;
                case "006": return cmp <= 0;
                case "007": return have.StartsWith(value, StringComparison.Ordinal);
                case "008": return have.Contains(value);
                case "009": return have.EndsWith(value, StringComparison.Ordinal);
                case "010": return have.Length == 0;
                case "011": return have.Length > 0;
                default: return true;
            }
        }

        /// <summary>ProcID0001: every attribute and the user's search items; ProcID0003: saves the search items</summary>
        private static ApiResponse EditSearchItems(Store s, ApiRequest req)
        {
            string user = UserId(req);
            if ((string)req.Body["ProcId"] == "ProcID0003")
            {
                s.Table("TBW_SEARCH_ENTRY").RemoveAll(r => (string)r["USER_ID"] == user);
                foreach (JObject item in req.Params["SearchItemList"] as JArray ?? new JArray())
                    s.Table("TBW_SEARCH_ENTRY").Add(new JObject { ["USER_ID"] = user, ["ZOKUSEI_KOMOKU_ID"] = item["ZOKUSEI_KOMOKU_ID"], ["SORT_KEY"] = int.Parse((string)item["SORT_KEY"]) });
                return ApiResponse.Ok();
            }
            return ApiResponse.Ok(new JObject
            {
                ["zokuseiInfoList"] = new JArray(Columns(s)),
                ["displaySettingList"] = new JArray(Entries(s, req).Select(e => new JObject
                    { ["ZOKUSEI_GROUP_ID"] = e["ZOKUSEI_GROUP_ID"], ["ZOKUSEI_KOMOKU_ID"] = e["ZOKUSEI_KOMOKU_ID"], ["ZOKUSEI_KOMOKU_NAME"] = e["ZOKUSEI_KOMOKU_NAME"], ["SORT_KEY"] = e["SORT_KEY"] })),
            });
        }

        /// <summary>
        /// The columns of a list (CONFIG_ID, KEY_ID) in their order: the user's own setting, else the common one
        /// (USER_ID ""), else every column shown in the default order.
        /// </summary>
        internal static List<JObject> DispColumns(Store s, ApiRequest req, string config, string key, bool common = false)
        {
            var settings = s.Where("TBW_DISP_SETTING", "CONFIG_ID", config).Where(r => (string)r["KEY_ID"] == (key ?? "")).ToList();
            var mine = common ? new List<JObject>() : settings.Where(r => (string)r["USER_ID"] == UserId(req)).ToList();
            if (mine.Count == 0) mine = settings.Where(r => (string)r["USER_ID"] == "").ToList();
            var cols = Columns(s);
            var result = new List<JObject>();
            foreach (JObject c in cols)
            {
                JObject set = mine.FirstOrDefault(m => (string)m["ZOKUSEI_KOMOKU_ID"] == (string)c["ZOKUSEI_KOMOKU_ID"]);
                var col = new JObject(c) { ["DISP_FLG"] = set == null ? (mine.Count == 0 ? "1" : "0") : set["DISP_FLG"], ["WIDTH"] = set?["WIDTH"] ?? c["WIDTH"] ?? 100 };
                col["SORT_NO"] = set == null ? 1000 + cols.IndexOf(c) : int.TryParse((string)set["SORT_NO"], out int n) ? n : 0;
                result.Add(col);
            }
            return result.OrderBy(c => (int)c["SORT_NO"]).ToList();
        }

        private static ApiResponse WithRecord(Store s, ApiRequest req, Func<JObject, ApiResponse> answer)
        {
            JObject record = s.Find("TBW_RECORD", "RECORD_ID", req.P("RECORD_ID"));
            return record == null ? ApiResponse.Message(RecordHandlers.NO_DATA) : answer(record);
        }

        /// <summary>The prohibit state the search window checks: 001 prohibited (HAIZU_FLG "1"), 013 checked out, 002 neither</summary>
        private static string ProhibitStatus(JObject r) =>
            (string)r["HAIZU_FLG"] == "1" ? "001" : r["CHECKOUT_USER"]?.Type == JTokenType.String ? "013" : "002";

        /// <summary>Deletes records with their files and folder entries; an unknown record is an ErrorRecord</summary>
        private static ApiResponse Delete(Store s, ApiRequest req)
        {
            var errors = new JArray();
            foreach (string id in (req.Params["RecordIds"] as JArray ?? new JArray()).Select(t => (string)t))
            {
                if (s.Table("TBW_RECORD").RemoveAll(r => (string)r["RECORD_ID"] == id) == 0)
                    errors.Add(new JObject { ["RECORD_ID"] = id, ["MessageId"] = RecordHandlers.NO_DATA });
                foreach (string table in new[] { "TBW_FILE", "TBW_FOLDER_RECORD", "TBW_PUBLISH_RECORD" })
                    s.Table(table).RemoveAll(r => (string)r["RECORD_ID"] == id);
            }
            return ApiResponse.Ok(new JObject { ["ErrorRecords"] = errors });
        }

        /// <summary>Display settings (G0013): LOAD the columns, REGIST the user's (or with ADMIN_FLG "1" the common) setting, Delete the user's</summary>
        private static ApiResponse Customize(Store s, ApiRequest req)
        {
            string config = req.P("CONFIG_ID"), key = req.P("KEY_ID") ?? "", user = req.P("ADMIN_FLG") == "1" ? "" : UserId(req);
            string proc = (string)req.Body["ProcId"];
            if (proc == "REGIST" || proc == "Delete")
                s.Table("TBW_DISP_SETTING").RemoveAll(r => (string)r["CONFIG_ID"] == config && (string)r["KEY_ID"] == key && (string)r["USER_ID"] == user);
            if (proc == "REGIST")
            {
                foreach (JObject c in req.Params["ColumnList"] as JArray ?? new JArray())
                    s.Table("TBW_DISP_SETTING").Add(new JObject(c) { ["CONFIG_ID"] = config, ["KEY_ID"] = key, ["USER_ID"] = user });
                return ApiResponse.Ok();
            }
            // The main and publish lists' settings offer the columns their lists can show
            HashSet<string> listed = config == "MAIN_INIT" ? MainHandlers.MainColumnIds(s, req, key) : config == "PUBLISH_INIT" ? PublishHandlers.ColumnIds(s, key) : null;
            return ApiResponse.Ok(new JObject { ["ColumnList"] = new JArray(DispColumns(s, req, config, key, req.P("ADMIN_FLG") == "1")
                .Where(c => listed?.Contains((string)c["ZOKUSEI_KOMOKU_ID"]) != false)) });
        }
    }
}
