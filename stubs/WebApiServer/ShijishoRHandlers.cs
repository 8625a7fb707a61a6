// Stand-in handlers of the kind R instruction sheet (GP0002R_Shijisho) beyond those it shares with kind K
// (ShijishoHandlers): the expansion of a parts-list line (GP0002/EXPAND_BUHINHYO), which answers as the
// K sheet's expansion does (WEB_DP003/EXPAND_BUHINHYO: the parts list's lines for the line's work), the PDF
// preview (Shijisho_Preview), made as the K sheet's (DOUGAI_SHIJISHO), the import of an arrangement request's
// lines (ASSY_PARKING_SHIJI/SIYO_IMPORT), answered as the K sheet's (CommonController/SIYO_IMPORT), and the
// check the line menu makes before it offers editing a line's revision number (editKaiteiNoCheckbox).
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class ShijishoRHandlers
    {
        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["GP0002/EXPAND_BUHINHYO"] = req => server.Handlers["WEB_DP003/EXPAND_BUHINHYO"](req);
            server.Handlers["Shijisho_Preview"] = req => server.Handlers["DOUGAI_SHIJISHO"](req);
            server.Handlers["ASSY_PARKING_SHIJI/SIYO_IMPORT"] = req => server.Handlers["CommonController/SIYO_IMPORT"](req);
            // the revision number of a stored record may be edited unless another user has it checked out
            server.Handlers["editKaiteiNoCheckbox"] = req =>
            {
                JObject r = s.Find("TBW_RECORD", "RECORD_ID", req.P("RECORD_ID"));
                if (r == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
                string holder = (string)r["CHECKOUT_USER"];
                return ApiResponse.Ok(new JObject { ["ChangeableFlg"] = string.IsNullOrEmpty(holder) || holder == (string)req.User?["USER_ID"] ? 1 : 0 });
            };
        }
    }
}
