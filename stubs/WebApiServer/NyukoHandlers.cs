// Stands in for the product's web API server: registering scanned returns of copy requests. The scan and staging
// folders the client uses (T_AP_CP0002LoadController NYUKO_SELECT; TBM_SYSTEM keys NyukoScanPath/NyukoRegistPath, a
// relative one under the store folder, else folders of the user under the temporary folder), the registration sheet's
// attributes (GP0004 P001), the attributes of known drawing numbers (GP0004 P004) and the registration of one scanned
// file (GP0003 P003).
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class NyukoHandlers
    {
        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["T_AP_CP0002LoadController"] = req => ApiResponse.Ok(new JObject { ["NyukoScanPath"] = Folder(s, req, "NyukoScanPath"), ["NyukoRegistPath"] = Folder(s, req, "NyukoRegistPath") });
            server.Handlers["GP0004/P001"] = req => ApiResponse.Ok(new JObject
            {
                ["NyukoRegistPath"] = Folder(s, req, "NyukoRegistPath"),
                ["NyukoZokuseiList"] = new JArray(Column("REC_NO", "図番", "1", 20, "0"), Column("HINMEI", "品名", "1", 100, "1")),
                ["NeedIdList"] = new JArray(), ["ZokuseiRecNo"] = Column("REC_NO", "図番", "1", 20, "0"), ["ZokuseiRevision"] = Column("KAITEI_NO", "改訂", "5", 3, "0"),
                ["GroupIdList"] = new JObject(), ["KomokuIdList"] = new JObject(),
            });
            server.Handlers["GP0004/P004"] = req => ApiResponse.Ok(new JObject
            {
                ["ZubanInfo"] = new JArray((req.Params["ZubanList"] as JArray ?? new JArray()).Select(z => s.Find("TBW_RECORD", "ZUBAN", (string)z)).Where(r => r != null)
                    .Select(r => new JObject { ["ZUBAN"] = r["ZUBAN"], ["HINMEI"] = r["RECORD_NAME"] })),
            });
            server.Handlers["GP0003/P003"] = req => Regist(s, req);
        }

        private static string Folder(Store s, ApiRequest req, string key) =>
            CopyRequestHandlers.Folder(s, key) ?? Path.Combine(Path.GetTempPath(), "DmsNyuko", (string)req.User?["USER_ID"] ?? "", key == "NyukoScanPath" ? "scan" : "regist");

        private static JObject Column(string id, string name, string inputType, int length, string must) => new JObject
        {
            ["ZOKUSEI_GROUP_ID"] = "NYUKO", ["ZOKUSEI_KOMOKU_ID"] = id, ["ZOKUSEI_KOMOKU_NAME"] = name, ["INPUT_TYPE"] = inputType,
            ["LENGTH"] = length, ["WIDTH"] = 100, ["MUST_INPUT_FLG"] = must,
        };

        /// <summary>
        /// NYUKO_REGIST: the scanned file becomes the next revision of the drawing of that number (a new drawing record
        /// when none: in the folder of its data kind) with the entered name, and the request lines of that drawing
        /// are marked returned (NYUKO_FLG "1").
        /// </summary>
        private static ApiResponse Regist(Store s, ApiRequest req)
        {
            var info = req.Params["FileInfo"] as JObject ?? new JObject();
            string zuban = (string)info["ZUBAN"], kind = req.P("DataKbn") ?? "R";
            if (string.IsNullOrWhiteSpace(zuban) || req.Files.Count == 0) return ApiResponse.Message(RecordHandlers.NO_DATA);
            string hinmei = (info["VALUE_LIST"] as JArray ?? new JArray()).OfType<JObject>().Where(z => (string)z["ZOKUSEI_KOMOKU_ID"] == "HINMEI").Select(z => (string)z["VALUE"]).FirstOrDefault();
            JObject record = s.Find("TBW_RECORD", "ZUBAN", zuban);
            if (record == null)
            {
                record = new JObject
                {
                    ["RECORD_ID"] = s.NextId("TBW_RECORD", "RECORD_ID", "R"), ["KANRI_NO"] = zuban, ["ZUBAN"] = zuban, ["KAITEI_NO"] = 0, ["APPROVED_KAITEI_NO"] = null,
                    ["FOLDER_ID"] = kind == "K" ? "2" : "3", ["ZOKUSEI_GROUP_ID"] = "G01", ["DATA_KBN"] = kind, ["STATUS"] = "WORK",
                };
                s.Table("TBW_RECORD").Add(record);
            }
            int kaitei = ((int?)record["KAITEI_NO"] ?? 0) + 1;
            record["KAITEI_NO"] = kaitei;
            record["SAIBAN_DATE"] = info["SAIBAN_DATE"];
            if (!string.IsNullOrEmpty(hinmei)) record["RECORD_NAME"] = hinmei;
            string fileId = s.NextId("TBW_FILE", "FILE_ID", "F"), ext = Path.GetExtension(req.Files[0].Key);
            s.SaveFile(fileId + ext, req.Files[0].Value);
            s.Table("TBW_FILE").Add(new JObject
            {
                ["FILE_ID"] = fileId, ["RECORD_ID"] = record["RECORD_ID"], ["KAITEI_NO"] = kaitei, ["FILE_NAME"] = zuban, ["DOC_KIND_KBN"] = ext, ["MAIN_FILE_FLG"] = "1",
                ["UPDATE_DATETIME"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
            });
            foreach (JObject line in s.Table("TBW_COPY_REQUEST_MEISAI_N").Select(m => m["INFO"]).OfType<JObject>().Where(l => (string)l["RECORD_ID"] == (string)record["RECORD_ID"]))
                line["NYUKO_FLG"] = "1";
            return ApiResponse.Ok(new JObject { ["RECORD_ID"] = record["RECORD_ID"], ["KAITEI_NO"] = kaitei });
        }
    }
}
