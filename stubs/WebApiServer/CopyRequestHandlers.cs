// Stands in for the product's web API server: copy requests of kinds K (airport: CO_REQUEST_LOAD, API_NEW_COPY,
// P0009Tenkai) and R (runway: G8002PR_CopyRequest, CopyRequestRegistApi, G8xxWebApi), drawing lines looked up by
// drawing number (OSC_SELROZO_COPY_REQUEST RECORD), the output to the print machines and the files it takes (OSC_SELROZO_COPY_REQUEST
// PRINT, OSC_SELROZO_FILE_WRITE, DownloadApi, BC_172_RIS0080; the old kind: CopyRequest ZubanHaifu, TransferFile). A request is a record of document type "3" with its header and lines.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class CopyRequestHandlers
    {
        public const string DOC_TYPE = "3";
        private const string HEADER = "TBW_COPY_REQUEST_HEADER_N", MEISAI = "TBW_COPY_REQUEST_MEISAI_N";

        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["G8002PR_CopyRequest/INIT"] = server.Handlers["CO_REQUEST_LOAD/INIT"] = req => Load(s, req);
            // The old kind (GP0003_CopyRequest): records of data kind OLD
            server.Handlers["GP0003_CopyRequestMenu/FORM_LOAD"] = req => Load(s, req);
            server.Handlers["CopyRequest/Regist"] = req => Save(s, req);
            server.Handlers["SEEKADO/GP0003"] = req => Line(s, req);
            // The parts check (確認): the state, revision and pages of each drawing number of the lines
            server.Handlers["OSC_SELROZO_COPY_REQUEST/BUHIN_CHECK"] = server.Handlers["BIND0010_JSON_GETSEL/Id_BIND0040"] = req => Check(s, req);
            server.Handlers["OSC_SELROZO_COPY_REQUEST/RECORD"] = req => Line(s, req);
            server.Handlers["G8xxWebApi/TENKAI"] = server.Handlers["P0009Tenkai/TENKAI"] = req => Expand(s, req);
            foreach (string api in new[] { "CopyRequestRegistApi", "API_NEW_COPY" })
                server.Handlers[api + "/REGIST"] = server.Handlers[api + "/UPDATE"] = req => Save(s, req);
            server.Handlers["SYOHYO_000/HYOSHI"] = req => ApiResponse.Ok(new JObject
            {
                ["TitleKbnList"] = Kubun(s, "HYOSHI_TITLE"), ["YotoKbnList"] = Kubun(s, "HYOSHI_YOTO"),
            });
            server.Handlers["SYOHYO_000/RICHU_SEARCH"] = req => Sakuban(s, req);
            // Output to print machine 1 or 2: its hot folder (TBM_SYSTEM BrainTechPath1/2, else a temporary folder) and the
            // job settings every print sheet starts with; the drawings of the lines as their files (PDF or TIFF)
            server.Handlers["CopyRequest/ZubanHaifu"] = server.Handlers["OSC_SELROZO_COPY_REQUEST/PRINT"] = req => ApiResponse.Ok(new JObject
            {
                ["BrainTechInfo"] = new JObject
                {
                    ["PATH"] = Folder(s, "BrainTechPath" + req.P("BrainTechOutputTo")) ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "BrainTech", req.P("BrainTechOutputTo") ?? ""),
                    ["COMMON_SETTING"] = Sys(s, "BrainTechCommonSetting") ?? "",
                },
            });
            server.Handlers["OSC_SELROZO_FILE_WRITE/OUTPUT"] = req => server.Handlers["DmsDownload"](req);
            server.Handlers["OSC_SELROZO_COPY_REQUEST/UPDATE_BUSU_ZUMI"] = req =>
            {
                JObject header = s.Find(HEADER, "COPY_REQUEST_NO", req.P("COPY_REQUEST_NO"));
                if (header == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
                header["INFO"]["BUSU_ZUMI"] = int.TryParse(req.P("BUSU_ZUMI"), out int zumi) ? zumi : 0;
                return ApiResponse.Ok();
            };
            // The request sheet (印刷依頼書) and the cover, back cover and end sheet of a stored request, as PDF
            server.Handlers["OSC_SELROZO_FILE_WRITE/PREVIEW"] = req => new ApiResponse { File = PartsListHandlers.TextPdf(Text(req.Params["CopyRequestHeaderInfo"] as JObject,
                req.Params["CopyRequestMeisaiList"] as JArray)), FileName = "Preview.pdf" };
            // The old kind downloads both through TransferFile: its request sheet (PREVIEW) and each line's drawing (OUTPUT)
            server.Handlers["TransferFile"] = req => server.Handlers[req.P("DownloadType") == "PREVIEW" ? "OSC_SELROZO_FILE_WRITE/PREVIEW" : "OSC_SELROZO_FILE_WRITE/OUTPUT"](req);
            // The queue status of the request's installation sheet in the installation system (TBW_SUETSUKE_QUE; none: "0")
            server.Handlers["BC_172_RIS0080/SUETSUKE_CHECK"] = req => s.Find(HEADER, "COPY_REQUEST_NO", req.P("COPY_REQUEST_NO")) == null
                ? ApiResponse.Message(RecordHandlers.NO_DATA)
                : ApiResponse.Ok(new JObject { ["QueStatus"] = (string)s.Find("TBW_SUETSUKE_QUE", "COPY_REQUEST_NO", req.P("COPY_REQUEST_NO"))?["QUE_STATUS"] ?? "0" });
            server.Handlers["DownloadApi/OUTPUT_PDF"] = req =>
            {
                JObject header = s.Find(HEADER, "COPY_REQUEST_NO", req.P("KEY_NO"));
                if (header == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
                var info = (JObject)header["INFO"];
                var lines = req.P("FileKbn") == "Hyoshi" ? new[] { "HYOSHI_TITLE", "HYOSHI_SAKUBAN", "HYOSHI_BUKKEN_NAME", "HYOSHI_KATASHIKI", "HYOSHI_YOTO" }.Select(k => (string)info[k] ?? "")
                    : req.P("FileKbn") == "Suetsuke" ? Text(info, new JArray(s.Where(MEISAI, "REQUEST_RECORD_ID", (string)header["RECORD_ID"]).Select(m => m["INFO"]))) : new[] { (string)info["COPY_REQUEST_NO"] };
                return new ApiResponse { File = PartsListHandlers.TextPdf(lines), FileName = req.P("FileKbn") + "_" + req.P("KEY_NO") + ".pdf" };
            };
        }

        private static string Sys(Store s, string key) => (string)s.Find("TBM_SYSTEM", "KEY", key)?["VALUE"];

        /// <summary>A folder setting (TBM_SYSTEM); a relative one lies under the store folder. None: null</summary>
        internal static string Folder(Store s, string key) =>
            Sys(s, key) is string path ? System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(s.FileDir), path)) : null;

        /// <summary>A request as text: its header's values, then one line per drawing (number, work, name, kind, pages)</summary>
        private static System.Collections.Generic.IEnumerable<string> Text(JObject header, JArray lines) =>
            new[] { string.Join(" ", (header ?? new JObject()).Properties().Select(p => p.Value.ToString()).Where(v => !string.IsNullOrWhiteSpace(v))) }
            .Concat((lines ?? new JArray()).OfType<JObject>().Select(m => string.Join(" ", new[] { "ZUBAN", "SAGYO", "HINMEI", "DOCUMENT_TYPE", "PAGECOUNT_TOTAL" }.Select(k => (string)m[k])))).Take(60);

        /// <summary>The codes of a kind (TBM_KUBUN: KUBUN_NAME, KUBUN_ID, KOMOKU_NAME) as KEY and LABEL_ID</summary>
        private static JArray Kubun(Store s, string kubun) =>
            new JArray(s.Where("TBM_KUBUN", "KUBUN_NAME", kubun).Select(k => new JObject { ["KEY"] = k["KUBUN_ID"], ["LABEL_ID"] = k["KOMOKU_NAME"] }));

        /// <summary>RICHU_SEARCH: the order's property name and model from the order master (TBM_SAKUBAN); unknown: no such data</summary>
        private static ApiResponse Sakuban(Store s, ApiRequest req)
        {
            JObject row = s.Find("TBM_SAKUBAN", "SAKUBAN", req.P("Sakuban"));
            if (row == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
            return ApiResponse.Ok(new JObject { ["SakubanMstRIcchuInfo"] = new JObject { ["BK_NAME"] = row["BK_NAME"], ["KATASHIKI"] = row["KATASHIKI"] } });
        }

        private static JArray Codes(params string[] idNames) =>
            new JArray(Enumerable.Range(0, idNames.Length / 2).Select(i => new JObject { ["KOMOKU_ID"] = idNames[2 * i], ["KOMOKU_NAME"] = idNames[2 * i + 1], ["WHERE"] = idNames[2 * i + 1] }));

        /// <summary>
        /// INIT: the code lists and the user's defaults (the output PCs of TalrabexPc, localhost: the machine the server runs
        /// on; for a new request what the user entered last time); with RecordId_CopyRequest also the stored header, lines
        /// and revision (an unknown request: no such data).
        /// </summary>
        private static ApiResponse Load(Store s, ApiRequest req)
        {
            var res = new JObject
            {
                ["ProductKbnList"] = Codes("1", "新規", "2", "改訂", "3", "再発行"),
                ["StatusKbnList"] = Codes("0", "未依頼", "1", "依頼中", "2", "受付済", "3", "出庫済", "4", "完了"),
                ["FutanCodeList"] = Codes(),
                ["GroupIdList"] = new JObject(), ["KomokuIdList"] = new JObject(),
                ["GenzukoUserFlg"] = (string)req.User?["ADMIN_FLG"] == "1" ? "1" : "0", ["TalrabexFlg"] = (Sys(s, "TalrabexPc") ?? "").Split(',').Select(pc => pc == "localhost" ? Environment.MachineName : pc).Contains(req.P("ConsoleName")) ? "1" : "0", ["ReadOnlyFlg"] = "0",
                ["KiboNoki"] = DateTime.Today.AddDays(7).ToString("yyyy/MM/dd"), ["CoUserId"] = req.User?["USER_ID"],
                ["CopyRequestMeisaiList"] = new JArray(),
            };
            // What the user entered last time (request kind, telephone, delivery place): for a new request only
            string recordId = req.P("RecordId_CopyRequest"), shijisho = req.P("RecordId_Shijisho");
            JObject last = string.IsNullOrEmpty(recordId) ? s.Find("TBW_COPY_REQUEST_ZENKAI", "USER_ID", (string)req.User?["USER_ID"]) : null;
            res["ZenkaitiKbnValue"] = res["ZenkaitiValue"] = (string)last?["PRODUCT_KBN_VALUE"] ?? "";
            res["ZenkaitiHaifuValue"] = last?["HAIFUSAKI"];
            res["ZenkaitiHaitatsuValue"] = last?["HAITATSUSAKI"];
            if (string.IsNullOrEmpty(recordId) && !string.IsNullOrEmpty(shijisho))
            {
                // From an instruction sheet: its lines' drawings (TBW_SHIJISHO_MEISAI of the sheet: RECORD_ID_MEISAI, else ZUBAN) with the work symbol
                res["CopyRequestMeisaiList"] = new JArray(s.Where("TBW_SHIJISHO_MEISAI", "HEADER_RECORD_ID", shijisho).OrderBy(m => (int?)m["SORT_NO_GAMEN"] ?? 0)
                    .Select(m => s.Find("TBW_RECORD", "RECORD_ID", (string)m["RECORD_ID_MEISAI"]) ?? s.Find("TBW_RECORD", "ZUBAN", (string)m["ZUBAN"]))
                    .Where(r => r != null).Select(r => { var line = DocumentInfo(r, 1); line["SAGYO"] = req.P("Sagyo"); return line; }));
            }
            if (!string.IsNullOrEmpty(recordId))
            {
                JObject header = s.Find(HEADER, "RECORD_ID", recordId);
                if (header == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
                // The wished delivery date is kept as the client sends it (yyyyMMddHHmmss) and answered as a date
                var info = (JObject)header["INFO"].DeepClone();
                if (DateTime.TryParseExact((string)info["KIBO_NOKI"], "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out DateTime noki))
                    info["KIBO_NOKI"] = noki.ToString("yyyy/MM/dd HH:mm:ss");
                res["CopyRequestHeaderInfo"] = info;
                res["CopyRequestMeisaiList"] = new JArray(s.Where(MEISAI, "REQUEST_RECORD_ID", recordId).Select(m => m["INFO"]));
                res["KaiteiNo"] = s.Find("TBW_RECORD", "RECORD_ID", recordId)?["KAITEI_NO"]?.ToString();
            }
            return ApiResponse.Ok(res);
        }

        /// <summary>A request line of a record (drawing, parts list, catalogue ...)</summary>
        private static JObject DocumentInfo(JObject record, int lv) => new JObject
        {
            ["RECORD_ID"] = record["RECORD_ID"], ["ZUBAN"] = record["ZUBAN"] ?? record["KANRI_NO"], ["HINMEI"] = record["RECORD_NAME"],
            ["KAITEI_NO"] = (record["APPROVED_KAITEI_NO"]?.Type == JTokenType.Integer ? record["APPROVED_KAITEI_NO"] : record["KAITEI_NO"])?.ToString(),
            ["STATUS"] = record["STATUS"], ["LV"] = lv, ["SHORI_KBN"] = "出力する", ["OLD_DATA_FLG"] = "0",
            ["DOCUMENT_TYPE"] = (string)record["DOC_TYPE"] == CatalogueHandlers.DOC_TYPE ? "図面目録" : (string)record["DOC_TYPE"] == "1" ? ((string)record["DATA_KBN"] == "R" ? "(PF)部品表" : "部品表") : (string)record["DOC_TYPE"] == "2" ? "指示書" : "図面",
            ["DOCUMENT_KBN"] = record["DOC_TYPE"] ?? "0",
        };

        /// <summary>
        /// BUHIN_CHECK, CHECK_BASIC: per drawing number (ZubanList) its record, state (承認済み: an approved revision;
        /// ファイル未登録: no file; 未登録: no record), name, kind and the pages of its revision by paper size (the record's
        /// PAPER_SIZE, A3 when none: one page a file). CHECK_FILE: nothing to add (no line is a DL drawing).
        /// </summary>
        private static ApiResponse Check(Store s, ApiRequest req)
        {
            if (req.P("Level") == "CHECK_FILE") return ApiResponse.Ok(new JObject { ["ZubanInfo"] = new JObject() });
            var rows = new JArray();
            foreach (string zuban in (req.Params["ZubanList"] as JArray ?? new JArray()).Select(z => ((string)z ?? "").Trim()).Distinct())
            {
                JObject record = s.Table("TBW_RECORD").FirstOrDefault(r => ((string)r["ZUBAN"] ?? (string)r["KANRI_NO"]) == zuban && (string)r["DOC_TYPE"] != DOC_TYPE);
                JObject line = record == null ? new JObject { ["ZUBAN"] = zuban, ["RECORD_ID"] = "", ["KAITEI_NO"] = "", ["HINMEI"] = "", ["DOCUMENT_TYPE"] = "", ["DOCUMENT_KBN"] = "" } : DocumentInfo(record, 1);
                int? kaitei = (int?)record?["APPROVED_KAITEI_NO"] ?? (int?)record?["KAITEI_NO"];
                int files = record == null ? 0 : s.Where("TBW_FILE", "RECORD_ID", (string)record["RECORD_ID"]).Count(f => (int?)f["KAITEI_NO"] == kaitei);
                string size = (string)record?["PAPER_SIZE"] ?? "A3";
                line["ZUBAN"] = zuban;
                line["SAGYO_TO"] = "ALL";
                line["STATUS"] = record == null ? "未登録" : files == 0 ? "ファイル未登録" : record["APPROVED_KAITEI_NO"]?.Type == JTokenType.Integer ? "承認済み" : "作業中";
                foreach (string a in new[] { "A1", "A2", "A3", "A4" }) line["PAGECOUNT_" + a] = a == size ? files : 0;
                line["PAGECOUNT_TOTAL"] = files;
                line["PAPER_SIZE_DEF"] = size;
                line["TECH_KBN"] = line["SONAE"] = line["DL_ID"] = line["DMR_ID"] = line["SIZE_PER_PAGE"] = "";
                line["OLD_DATA_FLG"] = line["DL_FLG"] = "0";
                line.Remove("SHORI_KBN");
                line.Remove("LV");
                rows.Add(line);
            }
            return ApiResponse.Ok(new JObject { ["ZubanInfo"] = rows });
        }

        /// <summary>RECORD: the record of that drawing (or catalogue) number and data kind, with the work symbol sent; none: no such data</summary>
        private static ApiResponse Line(Store s, ApiRequest req)
        {
            string zuban = req.P("Zuban"), kind = req.P("DataKbn");
            JObject record = s.Table("TBW_RECORD").FirstOrDefault(r => ((string)r["ZUBAN"] ?? (string)r["KANRI_NO"]) == zuban
                && (kind == null || (string)r["DATA_KBN"] == kind) && (string)r["DOC_TYPE"] != DOC_TYPE);
            if (record == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
            JObject line = DocumentInfo(record, 0);
            line["SAGYO"] = req.P("Sagyo");
            return ApiResponse.Ok(new JObject { ["DocumentInfo"] = line });
        }

        /// <summary>
        /// TENKAI: the lines under a line. MokurokuFlg "1": the catalogue's drawings in its order, one level down;
        /// else the parts of the assembly (TBW_KOSEI: PRECORD_ID -> CRECORD_ID by SORT_KEY), all levels below it
        /// with ZentenkaiFlg "1". None: an empty list.
        /// </summary>
        private static ApiResponse Expand(Store s, ApiRequest req)
        {
            var lines = new JArray();
            int lv = int.TryParse(req.P("Level"), out int l) ? l : 0;
            if (req.P("MokurokuFlg") == "1")
            {
                foreach (var m in s.Where("TBW_MOKUROKU_MEISAI", "MOKUROKU_RECORD_ID", req.P("RecordId")).OrderBy(m => (int)m["MEISAI_NO"]))
                    Add(s, lines, (string)m["RECORD_ID"], lv + 1, req.P("Zuban"), req.P("SortKey"));
            }
            else
            {
                Parts(s, lines, req.P("RecordId"), req.P("Zuban"), req.P("SortKey"), lv + 1, req.P("ZentenkaiFlg") == "1", new System.Collections.Generic.HashSet<string>());
            }
            return ApiResponse.Ok(new JObject { ["DocumentInfo"] = lines });
        }

        private static JObject Add(Store s, JArray lines, string recordId, int lv, string parentZuban, string parentSortKey)
        {
            JObject record = s.Find("TBW_RECORD", "RECORD_ID", recordId);
            if (record == null) return null;
            JObject line = DocumentInfo(record, lv);
            line["P_ZUBAN"] = parentZuban;
            line["P_SORT_KEY"] = int.TryParse(parentSortKey, out int k) ? k : (int?)null;
            lines.Add(line);
            return line;
        }

        private static void Parts(Store s, JArray lines, string parentId, string parentZuban, string parentSortKey, int lv, bool all, System.Collections.Generic.HashSet<string> path)
        {
            if (!path.Add(parentId)) return;
            foreach (var k in s.Where("TBW_KOSEI", "PRECORD_ID", parentId).OrderBy(k => (int?)k["SORT_KEY"] ?? 0))
            {
                JObject line = Add(s, lines, (string)k["CRECORD_ID"], lv, parentZuban, parentSortKey);
                if (line != null && all) Parts(s, lines, (string)k["CRECORD_ID"], (string)line["ZUBAN"], k["SORT_KEY"]?.ToString(), lv + 1, true, path);
            }
            path.Remove(parentId);
        }

        /// <summary>
        /// REGIST/UPDATE: keeps the header and lines; a new request becomes a record of document type "3" in the folder of
        /// its data kind with the next request number, and its id comes back (CopyIraiRecordId); a REGIST (new or stored)
        /// becomes requested (IRAI_STATUS "1") with its issue date. A line whose record is gone is an error record.
        /// </summary>
        private static ApiResponse Save(Store s, ApiRequest req)
        {
            string recordId = req.P("RecordId_CopyRequest"), kind = req.P("DataKbn") ?? "OLD";
            var header = req.Params["CopyRequestHeaderInfo"] as JObject ?? new JObject();
            var lines = (req.Params["CopyRequestMeisaiList"] as JArray ?? new JArray()).OfType<JObject>().ToList();
            var errors = new JArray(lines.Where(m => !string.IsNullOrEmpty((string)m["RECORD_ID"]) && s.Find("TBW_RECORD", "RECORD_ID", (string)m["RECORD_ID"]) == null)
                .Select(m => new JObject { ["RECORD_ID"] = m["RECORD_ID"], ["FILE_NAME"] = m["ZUBAN"], ["MessageId"] = RecordHandlers.NO_DATA }));
            if (errors.Count > 0) return ApiResponse.Ok(new JObject { ["ErrorRecords"] = errors });
            JObject record = string.IsNullOrEmpty(recordId) ? null : s.Find("TBW_RECORD", "RECORD_ID", recordId);
            if (!string.IsNullOrEmpty(recordId) && record == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
            if (record == null)
            {
                recordId = s.NextId("TBW_RECORD", "RECORD_ID", "R");
                string no = s.NextId(HEADER, "COPY_REQUEST_NO", kind == "K" ? "CK" : kind == "R" ? "CR" : "CO");
                header["COPY_REQUEST_NO"] = no;
                record = new JObject
                {
                    ["RECORD_ID"] = recordId, ["KANRI_NO"] = no, ["RECORD_NAME"] = no, ["KAITEI_NO"] = 1, ["APPROVED_KAITEI_NO"] = null,
                    ["FOLDER_ID"] = kind == "K" ? "2" : "3", ["DOC_TYPE"] = DOC_TYPE, ["DATA_KBN"] = kind, ["STATUS"] = "WORK",
                    ["CREATE_USER_ID"] = req.User?["USER_ID"],
                };
                s.Table("TBW_RECORD").Add(record);
            }
            if ((req.P("SaveType") ?? req.P("ProcType")) == "REGIST")
            {
                header["IRAI_STATUS"] = "1";
                header["HAKKO_DATE"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            }
            s.Table("TBW_COPY_REQUEST_ZENKAI").RemoveAll(z => (string)z["USER_ID"] == (string)req.User?["USER_ID"]);
            s.Table("TBW_COPY_REQUEST_ZENKAI").Add(new JObject
            {
                ["USER_ID"] = req.User?["USER_ID"], ["PRODUCT_KBN_VALUE"] = header["PRODUCT_KBN_VALUE"],
                ["HAIFUSAKI"] = header["HAIFUSAKI"], ["HAITATSUSAKI"] = header["HAITATSUSAKI"],
            });
            s.Table(HEADER).RemoveAll(h => (string)h["RECORD_ID"] == recordId);
            s.Table(HEADER).Add(new JObject { ["RECORD_ID"] = recordId, ["COPY_REQUEST_NO"] = header["COPY_REQUEST_NO"], ["INFO"] = header });
            s.Table(MEISAI).RemoveAll(m => (string)m["REQUEST_RECORD_ID"] == recordId);
            int meisaiNo = 0;
            foreach (JObject line in lines)
            {
                line["COPY_REQUEST_NO"] = header["COPY_REQUEST_NO"];
                line["MEISAI_NO"] = (++meisaiNo).ToString();
                s.Table(MEISAI).Add(new JObject { ["REQUEST_RECORD_ID"] = recordId, ["INFO"] = line });
            }
            return ApiResponse.Ok(new JObject { ["ErrorRecords"] = new JArray(), ["CopyIraiRecordId"] = recordId });
        }
    }
}
