// Stand-in handlers of the instruction sheet APIs (kind K: GP0002A_Shijisho, kind R: GP0002R_Shijisho) and
// the work number / property search dialogs. Sheets are kept in TBW_SHIJISHO_HEADER (one row per sheet),
// TBW_SHIJISHO_MEISAI (lines, HEADER_RECORD_ID) and TBW_SHIJISHO_FILE (attachments); the choices of the
// screen's combo boxes come from TBM_KUBUN rows (KBN = list name), TBM_USER_GROUP and TBM_ASSY.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class ShijishoHandlers
    {
        private const string H = "TBW_SHIJISHO_HEADER", M = "TBW_SHIJISHO_MEISAI", F = "TBW_SHIJISHO_FILE";

        /// <summary>Header columns the screens read back (all present, empty when never given)</summary>
        private static readonly string[] HeaderColumns = ("ASSY_CODE BAD_CODE BIKO BUHINHYO_NO BUNSHO_CODE DAISU_A DAISU_B DAISU_C DAISU_D FREE_A FREE_B FREE_C FREE_D "
            + "GENPIN_SYORI GENZU_TEISEI_FUYO GENZU_TEISEI_HIKAESUMI GENZU_TEISEI_MI GENZU_TEISEI_SUMI HAKKO_NAME HAKKO_RIYU HOSYU_FLG HYOMEN_SYORI JISSHI "
            + "KANREN_SHIJISHONO_1 KANREN_SHIJISHONO_2 KANREN_SHIJISHONO_3 KANRI_CODE KANRI_NO_A KANRI_NO_B KANRI_NO_C KANRI_NO_D KATASHIKI KIBO_NOKI MAGOBAN "
            + "MAIL_GROUP_ID NONYUSAKI SAKUBAN SEIHIN_KBN SHIJISHONO SUETSUKE_FLG TEHAISEQNO TEHAI_HAKKO_KBN TEHAI_SHIJIMAIL_FLG TOKKIJIKO TOUROKU_KBN HAIFU_HIKAE "
            + "HAIFU_2 HAIFU_3 HAIFU_4 HAIFU_5 HAIFU_6 HAIFU_7 HAIFU_8 HAIFU_9 HAIFU_2_NAME HAIFU_3_NAME HAIFU_4_NAME HAIFU_5_NAME HAIFU_6_NAME HAIFU_7_NAME "
            + "HAIFU_8_NAME HAIFU_9_NAME").Split(' ');

        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["ShijishoReference/LOAD_INS"] = req => ApiResponse.Ok(Lists(s, req));
            server.Handlers["ShijishoReference/LOAD_UPD"] = req => Load(s, req);
            // a line's drawing: its attributes, its latest revision, and the check before registering
            foreach (string api in new[] { "ShijishoReference", "WebAPI__Parking", "Drawing" })
                server.Handlers[api + "/GET_ZOKUSEI"] = req => ApiResponse.Ok(new JObject { ["ZUBAN_ZOKUSEI_LIST"] = new JArray(Drawings(s, req.P("Zuban")).Select(r => Zokusei(s, r, Kbn(req)))) });
            foreach (string api in new[] { "WebAPI__Parking", "Drawing" })
            {
                // maker and model of the drawing's part; the assembly drawing (TBW_KOSEI parent) it belongs to
                server.Handlers[api + "/GET_MAKER"] = req => ApiResponse.Ok(new JObject { ["MakerList"] = new JArray(Drawings(s, req.P("Zuban"))
                    .Select(r => new JObject { ["MAKER_NAME"] = r["MAKER_NAME"] ?? "", ["MODEL_NUMBER"] = r["MODEL_NUMBER"] ?? r["KATASHIKI"] ?? "" })) });
                server.Handlers[api + "/GET_BUHINHYO"] = req => ApiResponse.Ok(new JObject { ["KumizuList"] = new JArray(Drawings(s, req.P("Zuban"))
                    .SelectMany(r => s.Where("TBW_KOSEI", "CRECORD_ID", (string)r["RECORD_ID"])).Select(k => s.Find("TBW_RECORD", "RECORD_ID", (string)k["PRECORD_ID"])).Where(p => p != null)
                    .Select(p => new JObject { ["KUMIZU_ZUBAN"] = p["ZUBAN"] ?? "", ["KUMIZU_SAGYO"] = p["SAGYO"] ?? "" })) });
            }
            server.Handlers["ShijishoReference/SEARCH_LATEST_KAITEI"] = req => ApiResponse.Ok(new JObject { ["LatestKaiteiList"] = Latest(s, req) });
            server.Handlers["ShijishoReference/SEARCH_CHECK_REGISTER"] = req =>
            {
                var numbers = Rows(req.Params["ZubanList"]).Select(z => (string)z["Zuban"]).Distinct().ToList();
                string me = (string)req.User?["USER_ID"];
                return ApiResponse.Ok(new JObject
                {
                    ["NGZubanList"] = new JArray(numbers.Where(z => !Drawings(s, z).Any())),
                    ["OnCheckOutZubanList"] = new JArray(numbers.SelectMany(z => Drawings(s, z)).Where(r => r["CHECKOUT_USER"]?.Type == JTokenType.String && (string)r["CHECKOUT_USER"] != me)
                        .Select(r => new JObject { ["ZUBAN"] = r["ZUBAN"], ["CO_USER_ID"] = r["CHECKOUT_USER"], ["CO_USER_NAME"] = s.Find("TBM_USER", "USER_ID", (string)r["CHECKOUT_USER"])?["USER_NAME"] })),
                    ["LatestKaiteiList"] = Latest(s, req),
                });
            };
            server.Handlers["ShijishoReference/TEHAI_TORIKESHI"] = req => Torikeshi(s, req, "1");
            server.Handlers["ShijishoReference/TEHAI_TORIKESHI_KAIJO"] = req => Torikeshi(s, req, "0");
            // R lines: 手配取消 / 取消解除 / 削除 of stored lines
            server.Handlers["GP0002/TEHAISEI_TORIKESHI"] = req => MarkLines(s, s.Where(M, "RECORD_ID", req.P("RECORD_ID")), req.P("TEHAI_TORIKESHI_FLG"), req.P("BACK_COLOR"));
            server.Handlers["GP0002/TEHAISEI_TORIKESHI_KAIJOU"] = req => Kaijo(s, req);
            server.Handlers["GP0002/DELETE_MEISAI"] = req =>
            {
                s.Table(M).RemoveAll(r => (string)r["RECORD_ID_MEISAI"] == req.P("RECORD_ID") && (string)r["SAGYO"] == req.P("SAGYO"));
                return ApiResponse.Ok();
            };
            foreach (string api in new[] { "IRAI_SHIJISHO", "Shijisho_Saiban" })
                server.Handlers[api + "/SAIBAN"] = req => Saiban(s, req);
            foreach (string api in new[] { "DMS0003_SET_SHIJISHO", "DMS0007_SET_SHIJISHO_FILEUPLOAD", "ShijishoSaveDB", "FileuploadShijishoSaveDB" })
                server.Handlers[api] = req => Save(s, req);
            server.Handlers["WEBAPI_096_SAK001_SAKUBAN_SEARCH"] = req => Search(s, "TBM_SAKUBAN", "SakubanBukkenList", req,
                ("Sakuban", "SAKUBAN"), ("YearMonth", "HAKKO_YM"), ("BkName", "BK_NAME"), ("KojiName", "KOUJI_NAME"),
                ("KanriBango", "KANRI_NO"), ("Katashiki", "KATASHIKI"), ("TantoEigyosho", "BUMON_NAME"));
            // 手配依頼 (GP0002_RicchuDialog) and their import into a K sheet's lines
            server.Handlers["CMD_0004_GP0002_DATA/TEHAIIRAI_SEARCH"] = req => Search(s, "TBW_TEHAI_IRAI", "TehaiList", req, r =>
                string.CompareOrdinal(Day(r["TEHAIIRAIDAY"]), Day(req.P("IraiDayFrom")) ?? "") >= 0 && string.CompareOrdinal(Day(r["TEHAIIRAIDAY"]), Day(req.P("IraiDayTo")) ?? "99999999") <= 0,
                ("Sakuban", "SAKUBAN"), ("KojiName", "KOJI_NAME"), ("IraiTanto", "TEHAIIRAITANTO"), ("Bkname", "BKNAME"), ("Eigyoshoname", "EIGYOSHONAME"));
            server.Handlers["CommonController/SIYO_IMPORT"] = req => ImportRequest(s, req);
            // 作番台帳 (GP0002_Dialog): work numbers by number and branch number
            server.Handlers["Selection_SakubanList/SAKUBAN_DAICHOU_SEARCH"] = req => Search(s, "TBM_SAKUBAN", "SakubanList", req,
                ("Sakuban", "SAKUBAN"), ("Magoban", "MAGOBAN"), ("KojiName", "KOJI_NAME"));
            server.Handlers["GP0002_BukkenSearch"] = req => Search(s, "TBM_BUKKEN", "BukkenSetsubiList", req,
                ("KanriBango", "KANRI_NO"), ("BkCode", "BUKKEN_CD"), ("BkName", "BUKKEN_NAME"), ("Address", "ADDRESS"),
                ("TantoEigyosho", "BUMON_MEI"), ("Katashiki", "D_KATASIKI"));
        }

        private static string Kbn(ApiRequest req) => req.P("DATA_KBN") ?? "K";

        private static JArray Kubun(Store s, string list, string kbn) =>
            new JArray(s.Where("TBM_KUBUN", "KBN", list).Where(r => r["DATA_KBN"] == null || (string)r["DATA_KBN"] == kbn));

        /// <summary>The choices of the screen's combo boxes and the last values chosen</summary>
        private static JObject Lists(Store s, ApiRequest req)
        {
            string kbn = Kbn(req);
            var res = new JObject();
            foreach (string list in new[] { "SeihinList", "BunshoList", "BadCodeList", "KbnHaifuDefNameList", "KbnShijiKbnList", "KbnKanriCodeList", "KbnGenpinShoriList" })
                res[list] = Kubun(s, list, kbn);
            res["MailHaishinGroupList"] = new JArray(s.Table("TBM_USER_GROUP").Where(r => r["GROUP_CODE"] != null));   // the mail groups only
            res["AssyCodeList"] = new JArray(s.Table("TBM_ASSY").Select(AssyHandlers.Entry));
            // 前回値: what this user chose on the sheet of this kind saved last (UPDATE_DATETIME; a sheet only numbered has none)
            var last = s.Table(H).Where(r => (string)r["DATA_KBN"] == kbn && (string)r["UPDATE_USER"] == (string)req.User?["USER_ID"] && r["UPDATE_DATETIME"] != null)
                .OrderBy(r => (string)r["UPDATE_DATETIME"]).LastOrDefault();
            res["ZenkaitiValue"] = (string)last?["SEIHIN_KBN_NAME"] ?? "";
            res["MaileZenkaitiValue"] = (string)last?["MAILE_HAISHIN_GROUP_NAME"] ?? "";
            return res;
        }

        private static JObject Header(Store s, ApiRequest req) =>
            req.P("RecordId") != null ? s.Find(H, "RECORD_ID", req.P("RecordId")) : s.Find(H, "SHIJISHONO", req.P("ShijishoNo"));

        /// <summary>LOAD_UPD: one sheet by its record id (or by its number, to copy from) with its lines and files</summary>
        private static ApiResponse Load(Store s, ApiRequest req)
        {
            JObject head = Header(s, req);
            if (head == null) return ApiResponse.Message("E0010");
            JObject res = Lists(s, req);
            var h = (JObject)head.DeepClone();
            foreach (string c in HeaderColumns) if (h[c] == null || h[c].Type == JTokenType.Null) h[c] = "";
            h["TOROKU_NAME"] = new[] { "未登録", "仮登録", "本登録" }[int.TryParse((string)h["TOUROKU_KBN"], out int k) && k >= 0 && k <= 2 ? k : 0];
            res["ShijishoHeader"] = h;
            JObject record = s.Find("TBW_RECORD", "RECORD_ID", (string)h["RECORD_ID"]);
            res["Record"] = new JObject
            {
                ["KAITEI_NO"] = (string)record?["KAITEI_NO"] ?? (string)h["KAITEI_NO"], ["STATUS"] = h["STATUS"] ?? "", ["STATUS_NAME"] = h["STATUS"] ?? "", ["SHONIN_DATE"] = "",
                ["TOUROKU_KBN"] = h["TOUROKU_KBN"], ["TOROKU_NAME"] = h["TOROKU_NAME"],
                ["CHECK_OUT"] = (string)(record?["CHECKOUT_USER"] ?? h["CHECK_OUT_USER"]) == (string)req.User?["USER_ID"] ? "1" : "0",
            };
            // an R line's 指示区分 is saved by its name and shown by its id (KbnShijiKbnList KOMOKU_ID);
            // an inner count is saved without its brackets (UCHISU_x_FLG "1") and given back in them, as the sheets send it
            var shijiKbn = s.Where("TBM_KUBUN", "KBN", "KbnShijiKbnList").ToList();
            res["ShijishoMeisai"] = new JArray(s.Where(M, "HEADER_RECORD_ID", (string)head["RECORD_ID"]).OrderBy(r => (int?)r["SORT_NO_GAMEN"] ?? 0).Select(r => (JObject)r.DeepClone())
                .Select(r => { var k = shijiKbn.FirstOrDefault(x => r["SHIJI_KBN"] != null && (string)x["KUBUN_NAME"] == (string)r["SHIJI_KBN"]); if (k != null) r["SHIJI_KBN"] = k["KOMOKU_ID"]; return r; })
                .Select(r => { foreach (string c in new[] { "A", "B", "C", "D" }) if ((string)r["UCHISU_" + c + "_FLG"] == "1") r[c] = "(" + r[c] + ")"; return r; }));
            res["ShijishoAddedFiles"] = new JArray(s.Where(F, "RECORD_ID", (string)head["RECORD_ID"]));
            // 改訂変更一覧: lines whose drawing has a newer revision than the one the line was written with
            res["ZokuseiKaiteiChgList"] = new JArray(((JArray)res["ShijishoMeisai"]).Select(line => new { line, rec = s.Find("TBW_RECORD", "ZUBAN", (string)line["ZUBAN"]) })
                .Where(x => x.rec != null && int.TryParse((string)x.line["ZOKUSEI_KAITEI_NO"], out int was) && (int?)x.rec["KAITEI_NO"] > was)
                .Select(x => new JObject { ["KOUBAN"] = x.line["KOUBAN"], ["ZUBAN"] = x.line["ZUBAN"], ["ZOKUSEI_KAITEI"] = x.rec["KAITEI_NO"], ["SHONIN_DATE"] = x.rec["SHONIN_DATE"] ?? "" }));
            return ApiResponse.Ok(res);
        }

        /// <summary>SAIBAN: numbers a new sheet for a work number (TBM_SAKUBAN) and checks it out to the user</summary>
        private static ApiResponse Saiban(Store s, ApiRequest req)
        {
            JObject sakuban = s.Find("TBM_SAKUBAN", "SAKUBAN", req.P("Sakuban"));
            if (sakuban == null) return ApiResponse.Message("E0010");
            string kbn = Kbn(req), recordId = s.NextId(H, "RECORD_ID", "S" + kbn);
            string no = kbn + "-" + req.P("Sakuban") + "-" + (s.Where(H, "SAKUBAN", req.P("Sakuban")).Count() + 1).ToString("D3");
            s.Table(H).Add(new JObject
            {
                ["RECORD_ID"] = recordId, ["SHIJISHONO"] = no, ["DATA_KBN"] = kbn, ["KAITEI_NO"] = "1", ["TOUROKU_KBN"] = "0",
                ["SAKUBAN"] = req.P("Sakuban"), ["MAGOBAN"] = req.P("Magoban"), ["SEIHIN_KBN"] = req.P("SeihinKbnId"), ["SEIHIN_KBN_NAME"] = req.P("SeihinKbnName"),
                ["BUNSHO_CODE"] = req.P("BunshoShuruiId"), ["KATASHIKI"] = sakuban["KATASHIKI"], ["NONYUSAKI"] = sakuban["NONYU_SAKI"],
                ["HAKKO_NAME"] = req.User?["USER_NAME"], ["CHECK_OUT_USER"] = req.User?["USER_ID"], ["UPDATE_USER"] = req.User?["USER_ID"],
            });
            // the sheet is also a record (document type 2) checked out to the user, in the folder of its kind (K 空港, R 離着陸帯):
            // its files and the main list's menus use it
            s.Table("TBW_RECORD").Add(new JObject
            {
                ["RECORD_ID"] = recordId, ["KANRI_NO"] = no, ["RECORD_NAME"] = no, ["ZUBAN"] = no, ["KAITEI_NO"] = 1, ["APPROVED_KAITEI_NO"] = 0, ["FOLDER_ID"] = kbn == "K" ? "2" : "3",
                ["DATA_KBN"] = kbn, ["DOC_TYPE"] = "2", ["STATUS"] = "", ["CHECKOUT_USER"] = req.User?["USER_ID"],
            });
            return ApiResponse.Ok(new JObject
            {
                ["RecordId"] = recordId, ["ShijishoNo"] = no,
                ["Sakuban"] = new JObject { ["KATASHIKI"] = sakuban["KATASHIKI"] ?? "", ["NONYU_SAKI"] = sakuban["NONYU_SAKI"] ?? "", ["BK_NAME"] = sakuban["BK_NAME"] ?? "" },
            });
        }

        /// <summary>SAVETEMP / SAVE: keeps the header values, replaces the lines and the attachment list; SAVE registers it (TOUROKU_KBN 2)</summary>
        private static ApiResponse Save(Store s, ApiRequest req)
        {
            var given = req.Params["ShijishoHeader"] as JObject ?? new JObject();
            JObject head = s.Find(H, "RECORD_ID", (string)given["RECORD_ID"]);
            if (head == null) return ApiResponse.Message("E0105");
            foreach (var p in given.Properties().Where(p => p.Name != "RECORD_ID" && p.Name != "SHIJISHONO")) head[p.Name] = p.Value;
            // 0: 未登録 (numbered), 1: 仮登録, 2: 本登録 (checked in: the check-out ends)
            bool checkIn = req.P("ProcType") == "SAVE";
            head["TOUROKU_KBN"] = checkIn ? "2" : "1";
            if (checkIn) { head["CHECK_OUT_USER"] = null; if (s.Find("TBW_RECORD", "RECORD_ID", (string)head["RECORD_ID"]) is JObject rec) rec["CHECKOUT_USER"] = null; }
            head["UPDATE_USER"] = req.User?["USER_ID"];
            head["UPDATE_DATETIME"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff");
            string id = (string)head["RECORD_ID"];
            s.Table(M).RemoveAll(r => (string)r["HEADER_RECORD_ID"] == id);
            int n = 0;
            foreach (JObject line in Rows(req.Params["ShijishoMeisai"]))
            {
                line["HEADER_RECORD_ID"] = id;
                line["SORT_NO_GAMEN"] = ++n;
                s.Table(M).Add(line);
            }
            s.Table(F).RemoveAll(r => (string)r["RECORD_ID"] == id);
            foreach (JObject file in Rows(req.Params["ShijishoAddedFiles"]))
            {
                file["RECORD_ID"] = id;
                s.Table(F).Add(file);
            }
            foreach (var f in req.Files) s.SaveFile(id + "_" + f.Key, f.Value);
            return ApiResponse.Ok(new JObject { ["ErrorRecords"] = new JArray() });
        }

        /// <summary>Rows sent as a JSON array (or as a JSON text of one)</summary>
        private static JObject[] Rows(JToken t) =>
            (t?.Type == JTokenType.String ? JToken.Parse((string)t) : t) is JArray a ? a.OfType<JObject>().Select(r => (JObject)r.DeepClone()).ToArray() : new JObject[0];

        private static ApiResponse MarkLines(Store s, System.Collections.Generic.IEnumerable<JObject> lines, string flag, string backColor)
        {
            foreach (JObject line in lines.ToList())
            {
                line["TEHAI_TORIKESHI_FLG"] = flag;
                if (backColor != null) line["BACK_COLOR"] = backColor;
            }
            return ApiResponse.Ok();
        }

        /// <summary>取消解除: the flags of the sheet's lines as the screen lists them (SpreadData: flag, drawing, work)</summary>
        private static ApiResponse Kaijo(Store s, ApiRequest req)
        {
            foreach (JObject entry in Rows(req.Params["SpreadData"]))
                MarkLines(s, s.Where(M, "HEADER_RECORD_ID", req.P("RecordId"))
                    .Where(r => (string)r["ZUBAN"] == (string)entry["ZUBAN"] && (string)r["SAGYO"] == (string)entry["SAGYO"]), (string)entry["TEHAI_TORIKESHI_FLG"], null);
            return ApiResponse.Ok();
        }

        /// <summary>手配取消 / 解除: marks (1) or unmarks (0) the sheet's arrangement as cancelled</summary>
        private static ApiResponse Torikeshi(Store s, ApiRequest req, string flag)
        {
            JObject head = Header(s, req);
            if (head == null) return ApiResponse.Message("E0010");
            head["TEHAI_TORIKESHI_FLG"] = flag;
            return ApiResponse.Ok();
        }

        private static System.Collections.Generic.IEnumerable<JObject> Drawings(Store s, string zuban) =>
            string.IsNullOrEmpty(zuban) ? Enumerable.Empty<JObject>() : s.Where("TBW_RECORD", "ZUBAN", zuban);

        private static bool HasFile(Store s, JObject rec) => s.Where("TBW_FILE", "RECORD_ID", (string)rec["RECORD_ID"]).Any();

        /// <summary>Attributes of a drawing for a line (its latest revision is the attribute revision; a parts list (type 1) is named as the kind names it)</summary>
        private static JObject Zokusei(Store s, JObject rec, string kbn) => new JObject
        {
            ["RECORD_ID"] = rec["RECORD_ID"], ["KAITEI_NO"] = (string)rec["KAITEI_NO"], ["ZOKUSEI_KAITEI_NO"] = (string)rec["KAITEI_NO"],
            ["HINMEI"] = rec["RECORD_NAME"] ?? "", ["KUMIZU_ZUBAN"] = "", ["KUMIZU_SAGYO"] = "", ["DOC_TYPE"] = (string)rec["DOC_TYPE"] == "1" ? (kbn == "K" ? "部品表" : "(PF)部品表") : rec["DOC_TYPE"] ?? "",
            ["FILE_FLG"] = HasFile(s, rec) ? "1" : "0", ["SECURITY"] = "1", ["HYOJUN"] = rec["HYOJUN"] ?? "",
        };

        /// <summary>Latest revision of each drawing number in ZubanList</summary>
        private static JArray Latest(Store s, ApiRequest req) => new JArray(Rows(req.Params["ZubanList"]).Select(z => Drawings(s, (string)z["Zuban"]).FirstOrDefault() is JObject r
            ? new JObject { ["Zuban"] = z["Zuban"], ["RecordId"] = r["RECORD_ID"], ["KaiteiNo"] = (string)r["KAITEI_NO"], ["FileFlg"] = HasFile(s, r) ? "1" : "0",
                ["Security"] = "1", ["ZokuseiKaiteiNo"] = (string)r["KAITEI_NO"], ["ShoninDate"] = (string)r["SHONIN_DATE"] ?? "", ["KatabanFlg"] = "0" }
            : new JObject { ["Zuban"] = z["Zuban"] }));

        /// <summary>SIYO_IMPORT: the lines of an arrangement request (TBW_TEHAI_IRAI_MEISAI by TI_SEQ_NO); the request is marked as taken.
        /// A request already taken into another sheet is asked about (QS0001, that sheet's number) unless WarningOKFlg is 1</summary>
        private static ApiResponse ImportRequest(Store s, ApiRequest req)
        {
            JObject irai = s.Find("TBW_TEHAI_IRAI", "TI_SEQ_NO", req.P("SeqNo"));
            if (irai == null) return ApiResponse.Message("E0010");
            string taken = (string)irai["TORIKOMI_SHIJISHONO"];
            if (!string.IsNullOrEmpty(taken) && taken != req.P("ShijishoNo") && req.P("WarningOKFlg") != "1") return ApiResponse.Message("QS0001", taken);
            irai["TORIKOMI_SHIJISHONO"] = req.P("ShijishoNo");
            return ApiResponse.Ok(new JObject { ["OrderMeisai"] = new JArray(s.Where("TBW_TEHAI_IRAI_MEISAI", "TI_SEQ_NO", req.P("SeqNo"))
                .Select(r => { var line = (JObject)r.DeepClone(); line.Remove("TI_SEQ_NO"); return line; })) });
        }

        /// <summary>Rows of a table whose columns contain each given condition (empty conditions are ignored)</summary>
        private static ApiResponse Search(Store s, string table, string resKey, ApiRequest req, params (string param, string column)[] conds) =>
            Search(s, table, resKey, req, r => true, conds);

        private static string Day(JToken t) => string.IsNullOrEmpty((string)t) ? null : ((string)t).Replace("/", "").Replace("-", "");

        private static ApiResponse Search(Store s, string table, string resKey, ApiRequest req, Func<JObject, bool> also, params (string param, string column)[] conds)
        {
            var rows = s.Table(table).Where(also).Where(r => conds.All(c => string.IsNullOrEmpty(req.P(c.param))
                || ((string)r[c.column] ?? "").IndexOf(req.P(c.param), StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
            return ApiResponse.Ok(new JObject { [resKey] = new JArray(rows) });
        }
    }
}
