// Stands in for the product's web API server: forward and reverse structure expansion over the
// parent-child links between records kept in table TBW_KOSEI (PRECORD_ID, CRECORD_ID, SORT_KEY).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class ExpansionHandlers
    {
        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["G0009_SeiTenkai"] = req => Root(s, req.P("RecordId"), true);
            server.Handlers["G0010_GyakuTenkai"] = req => Root(s, req.P("RecordId"), false);
            server.Handlers["SeiTenkai"] = req => ApiResponse.Ok(new JObject { ["AllData"] = Related(s, req.P("pRecordId"), Level(req), true) });
            server.Handlers["GyakuTenkai"] = req => ApiResponse.Ok(new JObject { ["AllData"] = Related(s, req.P("pRecordId"), Level(req), false) });
            server.Handlers["T00023_Main_Search_Zumen_Main"] = req => (string)req.Body["ProcId"] == "P00034_main_cmCheckOut"
                ? ApiResponse.Ok(new JObject { ["RecordsInfo"] = RecordsInfo(s, req.Params["RecordIds"] as JArray ?? new JArray()) })
                : Root(s, req.P("RecordId"), false);
            server.Handlers["T00024_Main_Get_ParentZumenList"] = req => ApiResponse.Ok(new JObject { ["AllParentData"] = ParentList(s, req.P("pRecordId"), Level(req)) });
        }

        private static int Level(ApiRequest req) => int.TryParse(req.P("pLevel"), out int l) ? l : 0;

        private static IEnumerable<JObject> Links(Store s, string id, bool down) =>
            s.Where("TBW_KOSEI", down ? "PRECORD_ID" : "CRECORD_ID", id).OrderBy(l => (int?)l["SORT_KEY"] ?? 0);

        private static string Other(JObject link, bool down) => (string)link[down ? "CRECORD_ID" : "PRECORD_ID"];

        /// <summary>The list's columns: drawing number, the expand column, name, revision, approval status, checked out by</summary>
        private static JArray Columns() => new JArray(
            new[] { ("ZUBAN", "図番", 120), ("TENKAI", "展開", 60), ("RECORD_NAME", "名称", 200), ("KAITEI_NO", "改訂", 50), ("STATUS_NAME", "承認状況", 80), ("CO_USER_NAME", "チェックアウト者", 110) }
                .Select(c => new JObject { ["ZOKUSEI_KOMOKU_ID"] = c.Item1, ["ZOKUSEI_KOMOKU_NAME"] = c.Item2, ["INPUT_TYPE"] = "0", ["WIDTH"] = c.Item3 }));

        /// <summary>A record's row: its columns, status ("2" approved revision shown, else "0"), and how many records link on (C/PRECORD_COUNT)</summary>
        private static JObject Row(Store s, JObject r)
        {
            string id = (string)r["RECORD_ID"];
            bool approved = r["APPROVED_KAITEI_NO"] != null && r["APPROVED_KAITEI_NO"].Type != JTokenType.Null && (int?)r["APPROVED_KAITEI_NO"] == (int?)r["KAITEI_NO"];
            string coUser = (string)r["CHECKOUT_USER"];
            return new JObject
            {
                ["RECORD_ID"] = id, ["ZUBAN"] = r["ZUBAN"], ["RECORD_NAME"] = r["RECORD_NAME"], ["KAITEI_NO"] = (string)r["DISP_KAITEI_NO"] ?? r["KAITEI_NO"]?.ToString(),
                ["RECORDNAME_FULLPATH"] = r["RECORD_NAME"], ["SORT_KEY"] = 0,
                ["STATUS"] = approved ? "2" : "0", ["STATUS_NAME"] = approved ? "承認済" : "未承認",
                ["CO_USER_NAME"] = coUser == null ? "" : (string)s.Find("TBM_USER", "USER_ID", coUser)?["USER_NAME"] ?? coUser,
                ["SECURITY"] = r["SECURITY"] ?? "",
                ["CRECORD_COUNT"] = Links(s, id, true).Count(), ["PRECORD_COUNT"] = Links(s, id, false).Count(),
            };
        }

        /// <summary>Load: the columns and the starting record's row (an unknown record: no data)</summary>
        private static ApiResponse Root(Store s, string recordId, bool down)
        {
            JObject r = s.Find("TBW_RECORD", "RECORD_ID", recordId);
            if (r == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
            return ApiResponse.Ok(new JObject { ["ColumnsInfo"] = Columns(), ["RootData"] = new JArray(Row(s, r)) });
        }

        /// <summary>
        /// Expansion: every record under (down) or over recordId, level by level from level + 1: a row per link with
        /// RECORD_ID the record it hangs on, C/PRECORD_ID the linked record and LV its level, and the linked record's columns.
        /// A record already on the path is listed but not followed (no endless loops).
        /// </summary>
        private static JArray Related(Store s, string recordId, int level, bool down)
        {
            var rows = new JArray();
            void Walk(string id, int lv, HashSet<string> path)
            {
                foreach (JObject link in Links(s, id, down))
                {
                    JObject r = s.Find("TBW_RECORD", "RECORD_ID", Other(link, down));
                    if (r == null) continue;
                    JObject row = Row(s, r);
                    row[(down ? "C" : "P") + "RECORD_ID"] = r["RECORD_ID"];
                    row["RECORD_ID"] = id;
                    row["LV"] = lv;
                    row["SORT_KEY"] = link["SORT_KEY"] ?? 0;
                    rows.Add(row);
                    if (path.Add((string)r["RECORD_ID"])) { Walk((string)r["RECORD_ID"], lv + 1, path); path.Remove((string)r["RECORD_ID"]); }
                }
            }
            Walk(recordId, level + 1, new HashSet<string> { recordId });
            return rows;
        }

        /// <summary>
        /// Reverse expansion in the form the parking screen reads: for each record reached at display level d, rows with
        /// LV = d + 1 and that record's columns: one with no PRECORD_ID (the record's own row, sorted first) and one per parent
        /// (PRECORD_ID, PRECORD_NAME) to follow upwards.
        /// </summary>
        private static JArray ParentList(Store s, string recordId, int level)
        {
            var rows = new JArray();
            void Walk(string id, int lv, HashSet<string> path)
            {
                JObject r = s.Find("TBW_RECORD", "RECORD_ID", id);
                if (r == null) return;
                var links = Links(s, id, false).ToList();
                foreach (JObject link in new JObject[] { null }.Concat(links))
                {
                    JObject row = Row(s, r);
                    string parent = link == null ? "" : (string)link["PRECORD_ID"];
                    row["PRECORD_ID"] = parent;
                    row["PRECORD_NAME"] = parent == "" ? "" : (string)s.Find("TBW_RECORD", "RECORD_ID", parent)?["RECORD_NAME"] ?? "";
                    row["LV"] = lv;
                    rows.Add(row);
                }
                foreach (JObject link in links)
                    if (path.Add((string)link["PRECORD_ID"])) { Walk((string)link["PRECORD_ID"], lv + 1, path); path.Remove((string)link["PRECORD_ID"]); }
            }
            Walk(recordId, level + 1, new HashSet<string> { recordId });
            return rows;
        }

        /// <summary>The records' current revision (for check-out and properties)</summary>
        private static JArray RecordsInfo(Store s, JArray ids) => new JArray(ids.Select(i => s.Find("TBW_RECORD", "RECORD_ID", (string)i)).Where(r => r != null)
            .Select(r => new JObject { ["RECORD_ID"] = r["RECORD_ID"], ["KAITEI_NO"] = r["KAITEI_NO"], ["RECORD_NAME"] = r["RECORD_NAME"] }));
    }
}
