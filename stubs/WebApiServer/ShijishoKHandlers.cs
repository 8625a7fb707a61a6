// Stand-in handlers of the kind K instruction sheet (GP0002A_Shijisho): the PDF preview of the sheet as the
// screen holds it (DOUGAI_SHIJISHO) and the expansion of a parts-list line into the
// parts list's lines (WEB_DP003, TBW_E_BOM_MEISAI rows of that parts list).
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class ShijishoKHandlers
    {
        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["DOUGAI_SHIJISHO"] = req => Preview(req);
            server.Handlers["WEB_DP003/EXPAND_BUHINHYO"] = req => Expand(s, req);
        }

        private static JObject[] Rows(JToken t) =>
            (t?.Type == JTokenType.String ? JToken.Parse((string)t) : t) is JArray a ? a.OfType<JObject>().ToArray() : new JObject[0];

        /// <summary>A PDF of the sheet's number and header values, then one text line per sheet line (item, drawing, work, name, quantities)</summary>
        private static ApiResponse Preview(ApiRequest req)
        {
            var head = req.Params["ShijishoHeader"] as JObject ?? new JObject();
            var text = new System.Collections.Generic.List<string> { "指示書 " + (string)head["SHIJISHONO"], "" };
            text.AddRange(head.Properties().Where(p => p.Name != "SHIJISHONO" && !string.IsNullOrWhiteSpace((string)p.Value)).Select(p => p.Name + ": " + (string)p.Value));
            text.Add("");
            text.AddRange(Rows(req.Params["ShijishoMeisai"]).Where(r => !string.IsNullOrWhiteSpace((string)r["ZUBAN"]))
                .Select(r => string.Join("  ", new[] { "KOUBAN", "ZUBAN", "SAGYO", "HINMEI", "A", "B", "C", "D" }.Select(c => (string)r[c] ?? ""))));
            return new ApiResponse { File = PartsListHandlers.TextPdf(text), FileName = "Preview.pdf" };
        }

        /// <summary>EXPAND_BUHINHYO: the lines of the parts list (RecordId) that have a quantity for the work (Sagyo: SURYO_&lt;work&gt;), in their order</summary>
        private static ApiResponse Expand(Store s, ApiRequest req)
        {
            if (s.Find("TBW_RECORD", "RECORD_ID", req.P("RecordId")) == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
            string work = (req.P("Sagyo") ?? "").Trim();
            var lines = s.Where("TBW_E_BOM_MEISAI", "BOM_ID", req.P("RecordId"))
                .Where(l => !string.IsNullOrWhiteSpace((string)l["ZUBAN"]) && (work.Length == 0 || !string.IsNullOrWhiteSpace((string)l["SURYO_" + work])));
            return ApiResponse.Ok(new JObject { ["TenkaiList"] = new JArray(lines.Select(l => new JObject { ["ZUBAN"] = l["ZUBAN"], ["SAGYOU"] = (string)l["SAGYOU"] ?? "" })) });
        }
    }
}
