// Stands in for the product's web API server: the drawing catalogue (ZumenMokuroku: LOAD, ZUBAN, SAVE),
// kept as a record of document type "4", data kind "R", and the record kind check (PARKING_CHK_DATAKBN).
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class CatalogueHandlers
    {
        /// <summary>Document type of a catalogue record (GAMEN_KBN zumenMokuroku)</summary>
        public const string DOC_TYPE = "4";

        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["ZumenMokuroku/LOAD"] = req => Load(s, req);
            server.Handlers["ZumenMokuroku/ZUBAN"] = req => Zuban(s, req);
            server.Handlers["ZumenMokuroku/SAVE"] = req => Save(s, req);
            // The record kind check is shared by the parts list, instruction sheet, copy request and catalogue screens
            if (!server.Handlers.ContainsKey("PARKING_CHK_DATAKBN")) server.Handlers["PARKING_CHK_DATAKBN"] = req => DataKbn(s, req);
        }

        /// <summary>
        /// The data kind (DATA_KBN: K, R or OLD) of a record of the screen's document type (GAMEN_KBN "1" parts list,
        /// "2" instruction sheet, "3" copy request, "4" catalogue; a record without DOC_TYPE is a drawing, "0");
        /// an unknown record or one of another type: no such data.
        /// </summary>
        public static ApiResponse DataKbn(Store s, ApiRequest req)
        {
            JObject record = s.Find("TBW_RECORD", "RECORD_ID", req.P("RECORD_ID"));
            string gamenKbn = req.P("GAMEN_KBN");
            if (record == null || gamenKbn != null && ((string)record["DOC_TYPE"] ?? "0") != gamenKbn)
                return ApiResponse.Message(RecordHandlers.NO_DATA);
            return ApiResponse.Ok(new JObject { ["DataKbn"] = record["DATA_KBN"] });
        }

        private static ApiResponse Load(Store s, ApiRequest req)
        {
            JObject header = s.Find("TBW_MOKUROKU_HEADER", "RECORD_ID", req.P("RecordId"));
            if (header == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
            var meisai = new JArray(s.Where("TBW_MOKUROKU_MEISAI", "MOKUROKU_RECORD_ID", req.P("RecordId"))
                .OrderBy(m => (int)m["MEISAI_NO"]).Select(m => Line(s, m)));
            return ApiResponse.Ok(new JObject
            {
                ["Header"] = new JObject { ["MOKUROKU_NO"] = header["MOKUROKU_NO"], ["TOKKI_JIKO"] = header["TOKKI_JIKO"] },
                ["Meisai"] = meisai,
            });
        }

        /// <summary>A catalogue line with the drawing's current number, name and approved revision</summary>
        public static JObject Line(Store s, JObject m)
        {
            JObject record = s.Find("TBW_RECORD", "RECORD_ID", (string)m["RECORD_ID"]);
            JObject line = record == null ? new JObject { ["RECORD_ID"] = m["RECORD_ID"], ["ZUBAN"] = m["ZUBAN"] } : Drawing(record);
            line["MEISAI_NO"] = m["MEISAI_NO"].ToString();
            return line;
        }

        private static JObject Drawing(JObject record) => new JObject
        {
            ["ZUBAN"] = record["ZUBAN"], ["HINMEI"] = record["RECORD_NAME"],
            ["KAITEI_NO"] = (record["APPROVED_KAITEI_NO"]?.Type == JTokenType.Integer ? record["APPROVED_KAITEI_NO"] : record["KAITEI_NO"])?.ToString(),
            ["RECORD_ID"] = record["RECORD_ID"],
        };

        /// <summary>The drawing (a record not a catalogue) with that drawing number; none: Drawing is null</summary>
        private static ApiResponse Zuban(Store s, ApiRequest req)
        {
            JObject record = s.Where("TBW_RECORD", "ZUBAN", req.P("ZUBAN")).FirstOrDefault(r => (string)r["DOC_TYPE"] != DOC_TYPE);
            return ApiResponse.Ok(new JObject { ["Drawing"] = record == null ? null : Drawing(record) });
        }

        /// <summary>New (RecordId empty): a new catalogue record in the runway folder; else replaces the header and lines</summary>
        private static ApiResponse Save(Store s, ApiRequest req)
        {
            string recordId = req.P("RecordId");
            JObject record = string.IsNullOrEmpty(recordId) ? null : s.Find("TBW_RECORD", "RECORD_ID", recordId);
            if (!string.IsNullOrEmpty(recordId) && (record == null || (string)record["DOC_TYPE"] != DOC_TYPE))
                return ApiResponse.Message(RecordHandlers.NO_DATA);
            if (record == null)
            {
                recordId = s.NextId("TBW_RECORD", "RECORD_ID", "R");
                record = new JObject
                {
                    ["RECORD_ID"] = recordId, ["KAITEI_NO"] = 1, ["APPROVED_KAITEI_NO"] = null, ["FOLDER_ID"] = "3",
                    ["DOC_TYPE"] = DOC_TYPE, ["DATA_KBN"] = "R", ["STATUS"] = "WORK", ["CREATE_USER_ID"] = req.User?["USER_ID"],
                };
                s.Table("TBW_RECORD").Add(record);
            }
            record["KANRI_NO"] = record["RECORD_NAME"] = req.P("MOKUROKU_NO");
            s.Table("TBW_MOKUROKU_HEADER").RemoveAll(h => (string)h["RECORD_ID"] == recordId);
            s.Table("TBW_MOKUROKU_HEADER").Add(new JObject { ["RECORD_ID"] = recordId, ["MOKUROKU_NO"] = req.P("MOKUROKU_NO"), ["TOKKI_JIKO"] = req.P("TOKKI_JIKO") });
            s.Table("TBW_MOKUROKU_MEISAI").RemoveAll(m => (string)m["MOKUROKU_RECORD_ID"] == recordId);
            int no = 0;
            foreach (JObject line in (req.Params["Meisai"] as JArray ?? new JArray()).OfType<JObject>())
                s.Table("TBW_MOKUROKU_MEISAI").Add(new JObject
                {
                    ["MOKUROKU_RECORD_ID"] = recordId, ["MEISAI_NO"] = ++no, ["RECORD_ID"] = line["RECORD_ID"], ["ZUBAN"] = line["ZUBAN"],
                });
            return ApiResponse.Ok(new JObject { ["RecordId"] = recordId });
        }
    }
}
