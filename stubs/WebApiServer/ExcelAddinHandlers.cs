// Stands in for the product's web API server: the Excel add-in package (ExcelAddinInfo) and the add-in's
// request to open a drawing by its management number (post_excelAddin).
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class ExcelAddinHandlers
    {
        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["ExcelAddinInfo"] = req => Info(s);
            server.Handlers["post_excelAddin"] = req => Drawings(s, req);
        }

        /// <summary>The stored add-in file (ADDIN_FLG "1"); none: an empty FileId</summary>
        private static ApiResponse Info(Store s)
        {
            JObject file = s.Where("TBW_FILE", "ADDIN_FLG", "1").LastOrDefault();
            return ApiResponse.Ok(new JObject { ["FileId"] = file?["FILE_ID"], ["FileName"] = file?["FILE_NAME"], ["Extension"] = file?["DOC_KIND_KBN"] });
        }

        /// <summary>The records of that management number that have an approved revision (ZumenList: RECORD_ID, KAITEI_NO); none: no such data</summary>
        private static ApiResponse Drawings(Store s, ApiRequest req)
        {
            var list = new JArray(s.Where("TBW_RECORD", "KANRI_NO", req.P("KanriNo")).Where(r => r["APPROVED_KAITEI_NO"]?.Type == JTokenType.Integer)
                .Select(r => new JObject { ["RECORD_ID"] = r["RECORD_ID"], ["KAITEI_NO"] = r["APPROVED_KAITEI_NO"].ToString() }));
            return list.Count == 0 ? ApiResponse.Message(RecordHandlers.NO_DATA) : ApiResponse.Ok(new JObject { ["ZumenList"] = list });
        }
    }
}
