// Stands in for the product's web API server: work links (SPR002). A work link is a record with a work symbol
// (TBW_SAGYO_LINK: RECORD_ID, SAGYO); its purchased-part maker data per data kind is kept in TBW_MAKER_INFO
// (KONYUHIN_NAME/MAKER_NAME/MODEL_NUMBER with _A for the airport kind and _R for the runway kind).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class WorkLinkHandlers
    {
        private static readonly string[] Maker = { "KONYUHIN_NAME_A", "MAKER_NAME_A", "MODEL_NUMBER_A", "KONYUHIN_NAME_R", "MAKER_NAME_R", "MODEL_NUMBER_R" };

        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["SPR002/LOAD"] = req => req.P("ProcType") == "EXPAND" ? Expand(s, req) : Load(s, req);
            server.Handlers["SPR002/SEARCH"] = req => Search(s, req);
            server.Handlers["SPR002/UPDATE"] = req => Update(s, req);
        }

        private static JObject Column(string id, string name, int width, string inputType = "1", int sort = 0) => new JObject
        {
            ["ZOKUSEI_KOMOKU_ID"] = id, ["ZOKUSEI_KOMOKU_NAME"] = name, ["WIDTH"] = width, ["INPUT_TYPE"] = inputType,
            ["RECORD_SORT_NO"] = sort, ["ASC_DESC"] = sort > 0 ? "ASC" : null,
        };

        /// <summary>
        /// LOAD: the record's drawing number and work symbols (none given: every work symbol), the result columns and
        /// the data kind the user chose last; an unknown record: no such data.
        /// </summary>
        private static ApiResponse Load(Store s, ApiRequest req)
        {
            string recordId = req.P("RECORD_ID");
            JObject record = string.IsNullOrEmpty(recordId) ? null : s.Find("TBW_RECORD", "RECORD_ID", recordId);
            if (!string.IsNullOrEmpty(recordId) && record == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
            var links = s.Table("TBW_SAGYO_LINK").Where(l => record == null || (string)l["RECORD_ID"] == recordId);
            var columns = new JArray(
                Column("RECORD_ID", "RECORD_ID", 0), Column("ZUBAN", "図番", 120, "1", 1), Column("SAGYO", "作業", 60, "1", 2),
                Column("HINMEI", "品名", 160), Column("DATA_KBN", "区分", 50),
                Column("KONYUHIN_NAME_A", "購入品名(空港)", 120), Column("MAKER_NAME_A", "メーカー(空港)", 110), Column("MODEL_NUMBER_A", "型式(空港)", 110),
                Column("KONYUHIN_NAME_R", "購入品名(離着陸帯)", 120), Column("MAKER_NAME_R", "メーカー(離着陸帯)", 110), Column("MODEL_NUMBER_R", "型式(離着陸帯)", 110),
                Column("SEI_TENKAI", "正展開", 60, "8"), Column("GYAKU_TENKAI", "逆展開", 60, "8"));
            return ApiResponse.Ok(new JObject
            {
                ["Zuban"] = record?["ZUBAN"] ?? "",
                ["SagyoList"] = new JArray(links.Select(l => (string)l["SAGYO"]).Distinct().OrderBy(x => x).Select(x => new JObject { ["SAGYO"] = x })),
                ["ColumnsList"] = columns,
                ["PreviousValue"] = s.Find("TBW_SAGYO_LINK_ZENKAI", "USER_ID", (string)req.User?["USER_ID"])?["DATA_KBN"],
            });
        }

        private static bool Has(string value, string part) => string.IsNullOrEmpty(part) || (value ?? "").IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;

        /// <summary>
        /// SEARCH: the work links whose drawing number, name, work symbol, maker and model (of the chosen data kind:
        /// K, R or A for both) match; none: no matching data. Remembers the data kind for the user.
        /// </summary>
        private static ApiResponse Search(Store s, ApiRequest req)
        {
            string kbn = req.P("DATA_KBN") ?? "A";
            s.Table("TBW_SAGYO_LINK_ZENKAI").RemoveAll(z => (string)z["USER_ID"] == (string)req.User?["USER_ID"]);
            s.Table("TBW_SAGYO_LINK_ZENKAI").Add(new JObject { ["USER_ID"] = req.User?["USER_ID"], ["DATA_KBN"] = kbn });
            string[] suffixes = kbn == "K" ? new[] { "_A" } : kbn == "R" ? new[] { "_R" } : new[] { "_A", "_R" };
            var rows = new JArray();
            foreach (JObject link in s.Table("TBW_SAGYO_LINK"))
            {
                JObject record = s.Find("TBW_RECORD", "RECORD_ID", (string)link["RECORD_ID"]);
                if (record == null || kbn != "A" && (string)record["DATA_KBN"] != kbn) continue;
                if (!Has((string)record["ZUBAN"], req.P("ZUBAN")) || !Has((string)record["RECORD_NAME"], req.P("HINMEI"))) continue;
                if (!string.IsNullOrEmpty(req.P("SAGYO")) && (string)link["SAGYO"] != req.P("SAGYO")) continue;
                JObject maker = MakerInfo(s, (string)link["RECORD_ID"], (string)link["SAGYO"]);
                if (!suffixes.Any(x => Has((string)maker?["MAKER_NAME" + x], req.P("MAKER_NAME")) && Has((string)maker?["MODEL_NUMBER" + x], req.P("MODEL_NUMBER")))) continue;
                var row = new JObject
                {
                    ["RECORD_ID"] = link["RECORD_ID"], ["ZUBAN"] = record["ZUBAN"], ["SAGYO"] = link["SAGYO"], ["HINMEI"] = record["RECORD_NAME"],
                    ["DATA_KBN"] = record["DATA_KBN"], ["SEI_TENKAI"] = "", ["GYAKU_TENKAI"] = "", ["EDIT_FLG"] = "",
                };
                foreach (string m in Maker) row[m] = (string)maker?[m] ?? "";
                rows.Add(row);
            }
            if (rows.Count == 0) return ApiResponse.Message("E0010");
            return ApiResponse.Ok(new JObject { ["SearchResult"] = rows });
        }

        private static JObject MakerInfo(Store s, string recordId, string sagyo) =>
            s.Where("TBW_MAKER_INFO", "RECORD_ID", recordId).FirstOrDefault(m => (string)m["SAGYO"] == sagyo);

        /// <summary>MAKER_UPDATE: keeps the maker data of each changed work link (by RECORD_ID and SAGYO)</summary>
        private static ApiResponse Update(Store s, ApiRequest req)
        {
            foreach (JObject row in (req.Params["MAKER_INFO"] as JArray ?? new JArray()).OfType<JObject>())
            {
                JObject maker = MakerInfo(s, (string)row["RECORD_ID"], (string)row["SAGYO"]);
                if (maker == null) s.Table("TBW_MAKER_INFO").Add(maker = new JObject { ["RECORD_ID"] = row["RECORD_ID"], ["SAGYO"] = row["SAGYO"] });
                foreach (string m in Maker) maker[m] = row[m];
                maker["UPDATE_USER_ID"] = req.User?["USER_ID"];
            }
            return ApiResponse.Ok();
        }

        /// <summary>
        /// EXPAND: forward ("1"): the parts of the linked record (TBW_KOSEI); reverse: the assemblies that use it; of
        /// the data kind asked (A: both). Each with its work symbols.
        /// </summary>
        private static ApiResponse Expand(Store s, ApiRequest req)
        {
            bool forward = req.P("SEI_GYAKU") == "1";
            string id = req.P("RECORD_ID"), kbn = req.P("DATA_KBN");
            var ids = forward ? s.Where("TBW_KOSEI", "PRECORD_ID", id).OrderBy(k => (int?)k["SORT_KEY"] ?? 0).Select(k => (string)k["CRECORD_ID"])
                              : s.Where("TBW_KOSEI", "CRECORD_ID", id).Select(k => (string)k["PRECORD_ID"]);
            var rows = new JArray(ids.Select(x => s.Find("TBW_RECORD", "RECORD_ID", x))
                .Where(r => r != null && (string.IsNullOrEmpty(kbn) || kbn == "A" || (string)r["DATA_KBN"] == kbn))
                .Select(r => new JObject
                {
                    ["ZUBAN"] = r["ZUBAN"], ["HINMEI"] = r["RECORD_NAME"], ["DATA_KBN"] = r["DATA_KBN"],
                    ["SAGYO"] = string.Join(",", s.Where("TBW_SAGYO_LINK", "RECORD_ID", (string)r["RECORD_ID"]).Select(l => (string)l["SAGYO"])),
                }));
            return ApiResponse.Ok(new JObject { ["ResultList"] = rows });
        }
    }
}
