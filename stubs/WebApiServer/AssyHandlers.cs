// Stands in for the product's web API server: the assembly master (TBM_ASSY) list (ASSY_MASTER_SEARCH_LIST) and
// its maintenance (WAPI_M8001PAssyMaintenance: PROCID_LOAD with the entry's lock, PROCID_REGIST).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class AssyHandlers
    {
        /// <summary>That code is already registered / no such master entry</summary>
        private const string EXISTS = "E0009", NO_MASTER = "E0060";
        private const string HAITA_KBN = "ASSY";
        private static readonly string[] Fields = { "ASSY_NAME", "KANRI_CODE", "BIKO", "TOKKIJIKO", "DEL_FLG", "HAIFU_HIKAE",
            "HAIFU_1_NAME", "HAIFU_1", "HAIFU_2_NAME", "HAIFU_2", "HAIFU_3_NAME", "HAIFU_3", "HAIFU_4_NAME", "HAIFU_4", "HAIFU_5_NAME", "HAIFU_5", "KISHU" };
        /// <summary>The request's name of each field (AssyName, KanriCode, ... Haifu_1_Name, Del_Flg)</summary>
        private static string Param(string field) =>
            field == "DEL_FLG" ? "Del_Flg" : string.Join("_", field.Split('_').Select(p => p.Substring(0, 1) + p.Substring(1).ToLower())).Replace("Assy_Name", "AssyName").Replace("Kanri_Code", "KanriCode");

        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["ASSY_MASTER_SEARCH_LIST"] = req => Search(s, req);
            server.Handlers["WAPI_M8001PAssyMaintenance/PROCID_LOAD"] = req => Load(s, req);
            server.Handlers["WAPI_M8001PAssyMaintenance/PROCID_REGIST"] = req => Regist(s, req);
        }

        private static bool Has(JObject row, string column, string part) =>
            string.IsNullOrEmpty(part) || ((string)row[column] ?? "").IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;

        /// <summary>The entries whose name and model contain, and whose creator and updater are, the given values; by code</summary>
        private static ApiResponse Search(Store s, ApiRequest req)
        {
            var list = s.Table("TBM_ASSY").Where(a => Has(a, "ASSY_NAME", req.P("AssyName")) && Has(a, "KISHU", req.P("Kishu"))
                    && (string.IsNullOrEmpty(req.P("MakeUserId")) || (string)a["MAKE_USER_ID"] == req.P("MakeUserId"))
                    && (string.IsNullOrEmpty(req.P("UpdUserId")) || (string)a["UPD_USER_ID"] == req.P("UpdUserId")))
                .OrderBy(a => (string)a["ASSY_CODE"], StringComparer.Ordinal)
                .Select(a => new JObject
                {
                    ["ASSY_CODE"] = a["ASSY_CODE"], ["ASSY_NAME"] = a["ASSY_NAME"], ["TOROKU_DATE"] = a["TOROKU_DATE"] ?? "", ["KOSHIN_DATE"] = a["KOSHIN_DATE"] ?? "",
                    ["MAKE_USER_ID"] = a["MAKE_USER_ID"] ?? "", ["UPD_USER_ID"] = a["UPD_USER_ID"] ?? "", ["KISHU"] = a["KISHU"] ?? "",
                    ["DEL_FLG"] = a["DEL_FLG"] ?? "0",
                });
            return ApiResponse.Ok(new JObject { ["AssySearchList"] = new JArray(list) });
        }

        private static JArray Codes(Store s, string kubun) =>
            new JArray(s.Where("TBM_KUBUN", "KUBUN_NAME", kubun).Select(k => new JObject { ["KUBUN_CD"] = k["KUBUN_ID"] }));

        /// <summary>The entry's lock for the user (another user's lock comes back as it is: the screen opens read-only)</summary>
        private static JArray Lock(Store s, ApiRequest req, string code)
        {
            var table = s.Table("TBW_HAITA");
            if (!table.Any(h => (string)h["HAITA_KBN"] == HAITA_KBN && (string)h["HAITA_KEY"] == code))
                table.Add(new JObject { ["HAITA_KBN"] = HAITA_KBN, ["HAITA_KEY"] = code, ["GAMEN_ID"] = req.Body["PgId"], ["USER_ID"] = req.User?["USER_ID"], ["USER_NAME"] = req.User?["USER_NAME"] });
            return new JArray(table.Where(h => (string)h["HAITA_KBN"] == HAITA_KBN && (string)h["HAITA_KEY"] == code));
        }

        /// <summary>The code lists; on an update load the entry (none: the master-missing message) and its lock</summary>
        private static ApiResponse Load(Store s, ApiRequest req)
        {
            var res = ApiResponse.Ok(new JObject { ["KanriCodeList"] = Codes(s, "ASSY_KANRI_CODE"), ["KishuList"] = Codes(s, "KISHU") });
            if (req.P("IsUpdateLoad") != "1") return res;
            JObject assy = s.Find("TBM_ASSY", "ASSY_CODE", req.P("AssyCode"));
            if (assy == null)
            {
                res.Json["MessageId"] = NO_MASTER;
                res.Json["MessageArgs"] = new JArray(req.P("LabelAssyCode") ?? "");
                res.Json["AssyMasterInfo"] = new JObject { ["ASSY_CODE"] = req.P("AssyCode") };
                return res;
            }
            res.Json["AssyMasterInfo"] = Entry(assy);
            if (req.P("IsNeedHaita") == "1") res.Json["HaitaList"] = Lock(s, req, (string)assy["ASSY_CODE"]);
            return res;
        }

        /// <summary>An entry with every field the maintenance saves (the sheets' assembly list too)</summary>
        internal static JObject Entry(JObject assy)
        {
            var info = new JObject { ["ASSY_CODE"] = assy["ASSY_CODE"] };
            foreach (string f in Fields) info[f] = (string)assy[f] ?? (f == "HAIFU_HIKAE" ? "1" : "");
            return info;
        }

        /// <summary>New (IsRegist "1"): adds the entry (an existing code: EXISTS) and locks it; else updates it (gone: NO_MASTER)</summary>
        private static ApiResponse Regist(Store s, ApiRequest req)
        {
            string code = req.P("AssyCode");
            JObject assy = s.Find("TBM_ASSY", "ASSY_CODE", code);
            bool isNew = req.P("IsRegist") == "1";
            if (isNew && assy != null) return ApiResponse.Message(EXISTS, req.P("LabelAssyCode") ?? code);
            if (!isNew && assy == null) return ApiResponse.Message(NO_MASTER, req.P("LabelAssyCode") ?? code);
            string now = DateTime.Now.ToString("yyyy/MM/dd");
            if (isNew) s.Table("TBM_ASSY").Add(assy = new JObject { ["ASSY_CODE"] = code, ["TOROKU_DATE"] = now, ["MAKE_USER_ID"] = req.User?["USER_ID"] });
            foreach (string f in Fields)
            {
                if (req.Params[Param(f)] != null) assy[f] = req.P(Param(f));
            }
            assy["KOSHIN_DATE"] = now;
            assy["UPD_USER_ID"] = req.User?["USER_ID"];
            return ApiResponse.Ok(new JObject { ["HaitaList"] = isNew ? Lock(s, req, code) : new JArray() });
        }
    }
}
