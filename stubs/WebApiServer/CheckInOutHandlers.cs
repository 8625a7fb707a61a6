// Stands in for the product's web API server: check-out (with count-up), check-in, exclusive locks,
// numbering and registration (G0005_Saiban), CAD to PDF conversion of checked-in drawings,
// prohibition of distribution and the revision number.
// Records keep their attribute values in their own row (column = attribute item id), as the search does;
// CHECKOUT_USER is who has a record checked out; HAIZU_FLG "1" = distribution prohibited.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class CheckInOutHandlers
    {
        /// <summary>Checked out by another user</summary>
        public const string OTHER_USER = "W0060";
        /// <summary>Updated by another user (or not in the state asked for)</summary>
        public const string CHANGED = "E0105";

        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["RecordEdit/CHECKOUT"] = req => Each(s, req, r => CheckOut(s, req, r, false), "DownloadFiles");
            server.Handlers["RecordEdit/CHECKOUT_CANCEL"] = req => Each(s, req, r => CancelCheckOut(s, req, r), null);
            server.Handlers["RecordEdit/CHECKIN"] = req => Each(s, req, r => CheckIn(s, req, r, true), null);
            server.Handlers["RecordEdit/CHECKIN_NO_ATTRIBUTE"] = req => Each(s, req, r => CheckIn(s, req, r, false), null);
            server.Handlers["RecordEdit/HAITA_LOCK"] = req => Haita(s, req, true);
            server.Handlers["RecordEdit/HAITA_UNLOCK"] = req => Haita(s, req, false);

            server.Handlers["G0005_Saiban/INIT"] = req => SaibanInit(s, req);
            server.Handlers["G0005_Saiban/INIT_PARKING"] = req => ApiResponse.Ok(new JObject
            {
                ["CommonZokuseiGroupId"] = Sys(s, "CommonZokuseiGroupId"), ["SeihinZokuseiKomokuId"] = Sys(s, "SeihinZokuseiKomokuId"),
                ["PreSeihinValue"] = (string)req.User?["PRE_SEIHIN_VALUE"] ?? "",
            });
            server.Handlers["G0005_Saiban/SEARCH_FILE"] = req => ApiResponse.Ok(new JObject { ["SearchResult"] = new JArray(
                Rows(req, "List").SelectMany(l => ByFileName(s, (string)l["FILE_NAME"])).Select(r => new JObject { ["RECORD_ID"] = r["RECORD_ID"], ["RECORD_NO"] = r["KANRI_NO"] })) });
            server.Handlers["G0005_Saiban/SAIBAN"] = req => Saiban(s, req);
            server.Handlers["G0005_Saiban/UPLOAD"] = req => Upload(server, s, req);
            server.Handlers["G0005_Saiban/CHECK_NG_PARKING"] = req => CheckPublish(s, req);
            server.Handlers["G0005_Saiban/PUBLISH_PARKING"] = req => Publish(s, req);

            server.Handlers["GET_CADCONV_EXTENSIONLIST"] = req => ApiResponse.Ok(new JObject { ["CadConvertExtList"] = new JArray(CadExtensions(s)) });
            server.Handlers["DWGPUB02/P004_EXPORT"] = req => ConvertTargets(s, req);
            server.Handlers["DWGPUB02/P003_SYNC"] = req => ConvertStatus(s, req);
            server.Handlers["DWGPUB03/P003_SYNC"] = req => ConvertedUpload(server, s, req);
            // PROC_TYPE LOAD_INIT: the files to download and the plot folders; LOAD_SIZE: the paper of each script
            server.Handlers["GET_CAD_PDF_SETTING"] = req => ApiResponse.Ok(req.P("PROC_TYPE") == "LOAD_SIZE"
                ? new JObject { ["CAD_CONVERT_SIZE_LIST"] = new JArray(s.Where("TBM_KUBUN", "KUBUN_ID", "CAD_SIZE_" + req.P("OS_LANGUAGE"))) }
                : new JObject
                {
                    ["CAD_INIT_FILE_LIST"] = new JArray(s.Where("TBM_KUBUN", "KUBUN_ID", "CAD_INIT_FILE")),
                    ["CAD_SETTING_FILE_PATH"] = new JArray(s.Where("TBM_KUBUN", "KUBUN_ID", "CAD_SETTING_PATH")),
                });
            server.Handlers["DOWNLOAD_CAD_PDF_SETTING"] = req =>
            {
                byte[] data = s.ReadFile(Path.Combine("cad", req.P("FILE_TYPE") ?? "", Path.GetFileName(req.P("FILE_NAME") ?? "")));
                return data == null ? ApiResponse.Message(RecordHandlers.NO_DATA) : new ApiResponse { File = data, FileName = req.P("FILE_NAME") };
            };

            server.Handlers["G0017_CheckCountUp/LOAD"] = req => CountUpLoad(s, req);
            server.Handlers["G0017_CheckCountUp/PROCID_CUSTOM_CHECK"] = req => CustomCheck(s, req);
            server.Handlers["G0017_CheckCountUp/EXECUTE"] = req => CountUpExecute(s, req);
            server.Handlers["G0017_CheckCountUp/PROCID_CUSTOM_OPEN_LIST"] = req =>
            {
                var ids = Ids(req, "RECORD_ID");
                var kinds = new[] { "Buhinhyo", "Shijisho", "CopyRequest", "Mokuroku" };
                var res = new JObject();
                for (int k = 0; k < kinds.Length; k++)
                    res[kinds[k]] = new JArray(ids.Where(id => (string)s.Find("TBW_RECORD", "RECORD_ID", id)?["DOC_TYPE"] == (k + 1).ToString()));
                return ApiResponse.Ok(res);
            };

            server.Handlers["TRANS_G8007P_LOAD"] = req => ProhibitLoad(s, req);
            server.Handlers["TRANS_G8007P_HAIZU_Register/GP_001"] = req => WithRecord(s, req.P("KEY_RECORD_ID"), r => ApiResponse.Ok(new JObject { ["KANRI_NO"] = r["KANRI_NO"] }));
            server.Handlers["TRANS_G8007P_HAIZU_Register/GP_003"] = req => WithRecord(s, req.P("KEY_RECORD_ID"), r =>
            {
                if ((string)r["HAIZU_FLG"] == "1") return ApiResponse.Message(CHANGED);
                r["HAIZU_FLG"] = "1"; r["HAIZU_RIYU"] = req.P("HAIZU_RIYU"); r["HAIZU_BIKO"] = req.P("HAIZU_BIKO");
                r["HAIZU_USER"] = req.User?["USER_ID"]; r["HAIZU_DATE"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                return ApiResponse.Ok();
            });
            server.Handlers["TbmParking/PKG_W_PARKING2_N_OUT_HAIZU"] = req => WithRecord(s, req.P("RECORD_ID"), r =>
            {
                if ((string)r["HAIZU_FLG"] != "1") return ApiResponse.Message(CHANGED);
                r["HAIZU_FLG"] = "0";
                return ApiResponse.Ok();
            });
            // The main window asks a record's state before it opens the prohibit screen (answered elsewhere if another part does)
            if (!server.Handlers.ContainsKey("TbwKaitei"))
                server.Handlers["TbwKaitei"] = req => WithRecord(s, req.P("RECORD_ID"), r => ApiResponse.Ok(new JObject { ["RECORD_STATUS"] = RecordStatus(r) }));

            server.Handlers["D6266/SelectProc"] = req => WithRecord(s, req.P("RecordId"), r => ApiResponse.Ok(new JObject
            {
                ["KanriNo"] = r["KANRI_NO"], ["KaiteiNo"] = (string)r["DISP_KAITEI_NO"] ?? (string)r["KAITEI_NO"], ["RecordKaiteiNo"] = r["KAITEI_NO"],
            }));
            server.Handlers["D6266/UpdateProc"] = req => WithRecord(s, req.P("RecordId"), r =>
            {
                if ((string)r["KAITEI_NO"] != req.P("RecordKaiteiNo")) return ApiResponse.Message("E0014");
                r["DISP_KAITEI_NO"] = req.P("RegistKaiteiNo");
                return ApiResponse.Ok();
            });
        }

        #region Records

        private static string[] Ids(ApiRequest req, string key) =>
            (req.Params[key] as JArray)?.Select(t => (string)t).Where(t => !string.IsNullOrWhiteSpace(t)).Distinct().ToArray()
            ?? (req.P(key) ?? "").Split(',').Where(t => t.Length > 0).ToArray();

        private static IEnumerable<JObject> Rows(ApiRequest req, string key) => (req.Params[key] as JArray ?? new JArray()).OfType<JObject>();

        private static string User(ApiRequest req) => (string)req.User?["USER_ID"];

        private static bool Mine(ApiRequest req, JObject r) => (string)r["CHECKOUT_USER"] == User(req);

        private static string Set(JObject r, string column, string value) { r[column] = value == null ? JValue.CreateNull() : new JValue(value); return null; }

        private static string Sys(Store s, string key) => (string)s.Find("TBM_SYSTEM", "KEY", key)?["VALUE"] ?? "";

        private static ApiResponse WithRecord(Store s, string recordId, Func<JObject, ApiResponse> f)
        {
            JObject r = s.Find("TBW_RECORD", "RECORD_ID", recordId);
            return r == null ? ApiResponse.Message(RecordHandlers.NO_DATA) : f(r);
        }

        /// <summary>RecordIds one by one: op answers null (done) or a message id (an ErrorRecords row)</summary>
        private static ApiResponse Each(Store s, ApiRequest req, Func<JObject, string> op, string listKey)
        {
            var errors = new JArray(); var done = new JArray();
            foreach (string id in Ids(req, "RecordIds"))
            {
                JObject r = s.Find("TBW_RECORD", "RECORD_ID", id);
                string message = r == null ? RecordHandlers.NO_DATA : op(r);
                if (message != null) errors.Add(new JObject { ["RECORD_ID"] = id, ["RECORD_NAME"] = r?["RECORD_NAME"], ["KANRI_NO"] = r?["KANRI_NO"], ["MessageId"] = message });
                else if (listKey != null && MainFile(s, r) is JObject f) done.Add(RecordFile(r, f));
            }
            var res = new JObject { ["ErrorRecords"] = errors };
            if (listKey != null) res[listKey] = done;
            return ApiResponse.Ok(res);
        }

        private static string CheckOut(Store s, ApiRequest req, JObject r, bool countUp)
        {
            if (r["CHECKOUT_USER"]?.Type == JTokenType.String && !Mine(req, r)) return OTHER_USER;
            if ((string)r["HAIZU_FLG"] == "1") return CHANGED;
            if (!Mine(req, r)) r.Remove("PRE_KAITEI_NO");
            if (countUp)
            {
                // 版数アップ: the next revision starts with a copy of the current revision's files
                int now = (int?)r["KAITEI_NO"] ?? 1;
                foreach (JObject f in s.Where("TBW_FILE", "RECORD_ID", (string)r["RECORD_ID"]).Where(f => (int?)f["KAITEI_NO"] == now).ToList())
                {
                    string id = s.NextId("TBW_FILE", "FILE_ID", "F");
                    byte[] data = s.ReadFile((string)f["FILE_ID"] + (string)f["DOC_KIND_KBN"]);
                    if (data != null) s.SaveFile(id + (string)f["DOC_KIND_KBN"], data);
                    s.Table("TBW_FILE").Add(new JObject(f) { ["FILE_ID"] = id, ["KAITEI_NO"] = now + 1 });
                }
                r["PRE_KAITEI_NO"] = now;
                r["KAITEI_NO"] = now + 1;
            }
            r["CHECKOUT_USER"] = User(req);
            return null;
        }

        /// <summary>Check-out cancel: the user's own check-out ends; a revision the check-out counted up (PRE_KAITEI_NO) is dropped with its files</summary>
        private static string CancelCheckOut(Store s, ApiRequest req, JObject r)
        {
            if (!Mine(req, r)) return CHANGED;
            if (r["PRE_KAITEI_NO"] != null)
            {
                s.Table("TBW_FILE").RemoveAll(f => (string)f["RECORD_ID"] == (string)r["RECORD_ID"] && (int?)f["KAITEI_NO"] == (int?)r["KAITEI_NO"]);
                r["KAITEI_NO"] = (int)r["PRE_KAITEI_NO"];
                r.Remove("PRE_KAITEI_NO");
            }
            return Set(r, "CHECKOUT_USER", null);
        }

        /// <summary>Check-in: the user's own check-out ends; with attributes, every required attribute must hold a value</summary>
        private static string CheckIn(Store s, ApiRequest req, JObject r, bool attributes)
        {
            if (!Mine(req, r)) return CHANGED;
            if (attributes && PropertyHandlers.Komoku(s, (string)r["ZOKUSEI_GROUP_ID"])
                    .Any(k => (string)k["MUST_INPUT_FLG"] == "1" && string.IsNullOrWhiteSpace((string)r[(string)k["ZOKUSEI_KOMOKU_ID"]])))
                return "E0002";
            r["CHECKOUT_USER"] = null;
            r["CHECKIN_DATE"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            return null;
        }

        private static JObject MainFile(Store s, JObject r) =>
            s.Where("TBW_FILE", "RECORD_ID", (string)r["RECORD_ID"]).Where(f => (int?)f["KAITEI_NO"] == (int?)r["KAITEI_NO"] && (string)f["DOC_KIND_KBN"] != null)
                .OrderByDescending(f => (string)f["MAIN_FILE_FLG"]).FirstOrDefault();

        private static JObject RecordFile(JObject r, JObject f) => new JObject
        {
            ["RECORD_ID"] = r["RECORD_ID"], ["KAITEI_NO"] = r["KAITEI_NO"], ["RECORD_NAME"] = r["RECORD_NAME"], ["KANRI_NO"] = r["KANRI_NO"],
            ["FILE_ID"] = f?["FILE_ID"], ["FILE_NAME"] = f?["FILE_NAME"], ["DOC_KIND_KBN"] = f?["DOC_KIND_KBN"],
        };

        /// <summary>排他: a key locked by another user can't be locked; answers the locks of the keys asked</summary>
        private static ApiResponse Haita(Store s, ApiRequest req, bool locking)
        {
            var table = s.Table("TBW_HAITA");
            var asked = Rows(req, "HaitaList").Select(h => ((string)h["HAITA_KBN"], (string)h["HAITA_KEY"]))
                .Concat(Ids(req, "HaitaKeys").Select(k => (req.P("HaitaKbn"), k))).ToList();
            bool Same(JObject h, (string kbn, string key) a) => (string)h["HAITA_KBN"] == a.kbn && (string)h["HAITA_KEY"] == a.key;
            if (!locking)
            {
                table.RemoveAll(h => (string)h["USER_ID"] == User(req) && asked.Any(a => Same(h, a)));
                return ApiResponse.Ok(new JObject { ["HaitaList"] = new JArray() });
            }
            var others = table.Where(h => (string)h["USER_ID"] != User(req) && asked.Any(a => Same(h, a))).ToList();
            if (others.Count == 0)
                foreach (var a in asked.Where(a => !table.Any(h => Same(h, a))))
                    table.Add(new JObject { ["HAITA_KBN"] = a.Item1, ["HAITA_KEY"] = a.Item2, ["GAMEN_ID"] = req.P("GamenId"), ["USER_ID"] = User(req), ["USER_NAME"] = req.User?["USER_NAME"] });
            var res = ApiResponse.Ok(new JObject { ["HaitaList"] = new JArray(table.Where(h => asked.Any(a => Same(h, a)))) });
            if (others.Count > 0) { res.Json["MessageId"] = CHANGED; }
            return res;
        }

        #endregion

        #region Numbering (G0005_Saiban)

        private static ApiResponse SaibanInit(Store s, ApiRequest req)
        {
            string group = req.P("ZokuseiGroupId") ?? "";
            var columns = PropertyHandlers.Komoku(s, group);
            var records = Ids(req, "RecordIds").Select(id => s.Find("TBW_RECORD", "RECORD_ID", id)).Where(r => r != null)
                .Select(r => new JObject(r) { ["RECORD_NO"] = r["KANRI_NO"] });
            return ApiResponse.Ok(new JObject
            {
                ["ZokuseiGroupList"] = new JArray(s.Table("TBM_ZOKUSEI_GROUP").OrderBy(g => (int?)g["SORT_KEY"] ?? 0)),
                ["DispColumnList"] = new JArray(columns), ["RecordList"] = new JArray(records),
            });
        }

        /// <summary>Records whose main file has the name (with extension)</summary>
        private static IEnumerable<JObject> ByFileName(Store s, string fileName) =>
            s.Table("TBW_FILE").Where(f => (string)f["MAIN_FILE_FLG"] == "1" && (string)f["FILE_NAME"] + (string)f["DOC_KIND_KBN"] == fileName)
                .Select(f => s.Find("TBW_RECORD", "RECORD_ID", (string)f["RECORD_ID"])).Where(r => r != null).Distinct();

        /// <summary>
        /// 採番: each row gets a new record numbered "<attribute group>-<running number>", checked out to the user,
        /// holding the row's attribute values; answers RegList (ROW_INDEX, SAIBAN_RESULT, RECORD_ID, RECORD_NO, ZOKUSEI_VALUE_LIST).
        /// </summary>
        private static ApiResponse Saiban(Store s, ApiRequest req)
        {
            var regList = new JArray();
            foreach (JObject row in Rows(req, "List"))
            {
                string group = (string)row["ZokuseiGroupId"] ?? "";
                if (string.IsNullOrEmpty(group) && s.Find("TBM_ZOKUSEI_GROUP", "ZOKUSEI_GROUP_ID", group) == null) group = Sys(s, "DefaultZokuseiGroupId");
                var komoku = PropertyHandlers.Komoku(s, group).ToList();
                string missing = komoku.Where(k => (string)k["MUST_INPUT_FLG"] == "1" && string.IsNullOrWhiteSpace((string)row[(string)k["ZOKUSEI_KOMOKU_ID"]]))
                    .Select(k => (string)k["ZOKUSEI_KOMOKU_NAME"]).FirstOrDefault();
                if (missing != null)
                {
                    regList.Add(new JObject { ["ROW_INDEX"] = row["ROW_INDEX"], ["SAIBAN_RESULT"] = "0", ["MESSAGE_ID"] = "E0002", ["ZOKUSEI_VALUE_LIST"] = new JArray(new JObject()) });
                    continue;
                }
                string no = s.NextId("TBW_RECORD", "KANRI_NO", (group.Length > 0 ? group : "N") + "-");
                var record = new JObject
                {
                    ["RECORD_ID"] = s.NextId("TBW_RECORD", "RECORD_ID", "R"), ["KANRI_NO"] = no, ["ZUBAN"] = no,
                    ["RECORD_NAME"] = string.IsNullOrEmpty((string)row["FILE_NAME"]) ? no : Path.GetFileNameWithoutExtension((string)row["FILE_NAME"]),
                    ["KAITEI_NO"] = 1, ["APPROVED_KAITEI_NO"] = null, ["FOLDER_ID"] = row["FolderId"], ["ZOKUSEI_GROUP_ID"] = group,
                    ["DATA_KBN"] = req.P("DataKbn"), ["STATUS"] = "WORK", ["CHECKOUT_USER"] = User(req), ["CREATE_USER"] = User(req),
                    ["CREATE_DATE"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
                };
                var values = new JArray();
                foreach (JObject k in komoku)
                {
                    string id = (string)k["ZOKUSEI_KOMOKU_ID"];
                    record[id] = row[id]?.ToString() ?? "";
                    values.Add(new JObject { ["ZOKUSEI_GROUP_ID"] = group, ["ZOKUSEI_KOMOKU_ID"] = id, ["ZOKUSEI_VALUE"] = record[id] });
                }
                if (values.Count == 0) values.Add(new JObject { ["ZOKUSEI_GROUP_ID"] = group, ["ZOKUSEI_KOMOKU_ID"] = "", ["ZOKUSEI_VALUE"] = "" });
                s.Table("TBW_RECORD").Add(record);
                // 前製品属性値: the user's last value of the product attribute is the next default
                string seihin = Sys(s, "SeihinZokuseiKomokuId");
                if (req.User != null && seihin.Length > 0 && record[seihin] != null) req.User["PRE_SEIHIN_VALUE"] = record[seihin];
                regList.Add(new JObject
                {
                    ["ROW_INDEX"] = row["ROW_INDEX"], ["SAIBAN_RESULT"] = "1", ["RECORD_ID"] = record["RECORD_ID"], ["RECORD_NO"] = no,
                    ["MESSAGE_ID"] = "", ["ZOKUSEI_VALUE_LIST"] = values,
                });
            }
            return ApiResponse.Ok(new JObject { ["RegList"] = regList });
        }

        /// <summary>Files chosen for numbered records become their main files (the name without its extension)</summary>
        private static ApiResponse Upload(ApiServer server, Store s, ApiRequest req)
        {
            foreach (JObject f in (req.Body["Files"] as JArray ?? new JArray()).OfType<JObject>())
            {
                string ext = (string)f["DOC_KIND_KBN"] ?? "";
                if (((string)f["FILE_NAME"] ?? "").EndsWith(ext, StringComparison.OrdinalIgnoreCase) && ext.Length > 0)
                    f["FILE_NAME"] = ((string)f["FILE_NAME"]).Substring(0, ((string)f["FILE_NAME"]).Length - ext.Length);
                f["MAIN_FILE_FLG"] = "1";
                string recordId = (string)f["RECORD_ID"];
                JObject r = s.Find("TBW_RECORD", "RECORD_ID", recordId);
                // The new file replaces the revision's main file
                if (r != null) s.Table("TBW_FILE").RemoveAll(x => (string)x["RECORD_ID"] == recordId && (int?)x["KAITEI_NO"] == (int?)r["KAITEI_NO"] && (string)x["MAIN_FILE_FLG"] == "1");
            }
            ApiResponse res = server.Handlers["UploadMulti"](req);
            foreach (JObject up in res.Json["UploadedFiles"] as JArray ?? new JArray())
            {
                JObject row = s.Find("TBW_FILE", "FILE_ID", (string)up["FILE_ID"]);
                if (row != null && CadExtensions(s).Contains(((string)row["DOC_KIND_KBN"] ?? "").ToLower())) row["CONVERT_OUTPUT_STATUS"] = "0";
            }
            return res;
        }

        /// <summary>
        /// A new main file (uploaded without FILE_ID) replaces the revision's file of its name and kind and the PDF made from that;
        /// a CAD file waits for its PDF
        /// </summary>
        internal static void ReplaceMainFile(Store s, JObject file)
        {
            s.Table("TBW_FILE").RemoveAll(f => (string)f["RECORD_ID"] == (string)file["RECORD_ID"] && (int?)f["KAITEI_NO"] == (int?)file["KAITEI_NO"]
                && (string)f["FILE_NAME"] == (string)file["FILE_NAME"] && ((string)f["DOC_KIND_KBN"] == (string)file["DOC_KIND_KBN"] || f["SOURCE_FILE_ID"] != null));
            if (CadExtensions(s).Contains(((string)file["DOC_KIND_KBN"] ?? "").ToLower())) file["CONVERT_OUTPUT_STATUS"] = "0";
        }

        /// <summary>
        /// External user: the folder must be a publish folder; its attribute group is answered (INIT).
        /// A file whose name is a record's main file outside this folder is refused (DispNGList), the others pass (DispClearList).
        /// </summary>
        private static ApiResponse CheckPublish(Store s, ApiRequest req)
        {
            JObject folder = s.Find("TBM_PUBLISH_FOLDER", "FOLDER_ID", req.P("FolderId"));
            if (folder == null) return ApiResponse.Message("E0101", req.P("TargetName"));
            string group = (string)s.Find("TBM_PUBLISH_FOLDER", "FOLDER_ID", (string)folder["ROOT_FOLDER_ID"])?["ZOKUSEI_GROUP_ID"] ?? "";
            var ng = new JArray(); var clear = new JArray();
            foreach (JObject row in Rows(req, "List"))
            {
                var other = ByFileName(s, (string)row["FILE_NAME"]).FirstOrDefault(r =>
                    !s.Table("TBW_PUBLISH_RECORD").Any(l => (string)l["FOLDER_ID"] == (string)folder["FOLDER_ID"] && (string)l["RECORD_ID"] == (string)r["RECORD_ID"]));
                if (other != null) ng.Add(new JObject { ["RECORD_ID"] = other["RECORD_ID"], ["FILE_NAME"] = row["FILE_NAME"], ["MessageId"] = "E0101" });
                else clear.Add(new JObject { ["RECORD_ID"] = row["RECORD_ID"] ?? "", ["FILE_NAME"] = row["FILE_NAME"], ["LOCAL_PATH"] = row["LOCAL_PATH"] ?? "" });
            }
            return ApiResponse.Ok(new JObject
            {
                ["PublishGroupInfo"] = new JArray(s.Where("TBM_ZOKUSEI_GROUP", "ZOKUSEI_GROUP_ID", group)),
                ["DispNGList"] = ng, ["DispClearList"] = clear,
            });
        }

        /// <summary>The numbered records join the publish folder (TBW_PUBLISH_RECORD)</summary>
        private static ApiResponse Publish(Store s, ApiRequest req)
        {
            string folder = req.P("FolderId");
            if (s.Find("TBM_PUBLISH_FOLDER", "FOLDER_ID", folder) == null) return ApiResponse.Message("E0101", req.P("TargetName"));
            foreach (string id in Ids(req, "RecordIds").Where(id => s.Find("TBW_RECORD", "RECORD_ID", id) != null))
                if (!s.Table("TBW_PUBLISH_RECORD").Any(l => (string)l["FOLDER_ID"] == folder && (string)l["RECORD_ID"] == id))
                    s.Table("TBW_PUBLISH_RECORD").Add(new JObject { ["FOLDER_ID"] = folder, ["RECORD_ID"] = id });
            return ApiResponse.Ok();
        }

        #endregion

        #region CAD to PDF

        private static List<string> CadExtensions(Store s) =>
            s.Where("TBM_KUBUN", "KUBUN_ID", "CADCONV_EXTENSION").Select(k => ((string)k["KOMOKU_NAME"]).ToLower()).ToList();

        /// <summary>
        /// The CAD files of the records' current revisions (TARGET_FILE_LIST) with their records' number and paper (TARGET_FILE_INFO).
        /// Before check-in (CHECK_TIMING "1") converted ones are listed too (CONVERT_OUTPUT_STATUS "1"); after it only those still to convert.
        /// </summary>
        private static ApiResponse ConvertTargets(Store s, ApiRequest req)
        {
            var list = new JArray(); var info = new JArray();
            foreach (string id in Ids(req, "RECORD_ID_LIST"))
            {
                JObject r = s.Find("TBW_RECORD", "RECORD_ID", id);
                if (r == null || (string)r["HAIZU_FLG"] == "1") continue;
                var files = s.Where("TBW_FILE", "RECORD_ID", id).Where(f => (int?)f["KAITEI_NO"] == (int?)r["KAITEI_NO"] && f["CONVERT_OUTPUT_STATUS"] != null
                    && (req.P("CHECK_TIMING") == "1" || (string)f["CONVERT_OUTPUT_STATUS"] != "1")).ToList();
                for (int i = 0; i < files.Count; i++)
                    list.Add(new JObject
                    {
                        ["RECORD_ID"] = id, ["KAITEI_NO"] = r["KAITEI_NO"], ["FILE_ID"] = files[i]["FILE_ID"], ["FILE_NAME"] = files[i]["FILE_NAME"],
                        ["DOC_KIND_KBN"] = files[i]["DOC_KIND_KBN"], ["OI_NO"] = i + 1, ["CONVERT_OUTPUT_STATUS"] = files[i]["CONVERT_OUTPUT_STATUS"],
                    });
                if (files.Count > 0) info.Add(new JObject { ["RECORD_ID"] = id, ["KANRI_NO"] = r["KANRI_NO"], ["DOC_TYPE"] = (string)r["DOC_TYPE"] ?? "" });
            }
            return ApiResponse.Ok(new JObject { ["TARGET_FILE_LIST"] = list, // no rows when nothing is to be converted (callers count the rows)
                ["TARGET_FILE_INFO"] = Table(info, "RECORD_ID", "KANRI_NO", "DOC_TYPE") });
        }

        /// <summary>An empty list still names its columns (the client selects on them)</summary>
        private static JArray Table(JArray rows, params string[] columns) => rows.Count > 0 ? rows : new JArray(new JObject(columns.Select(c => new JProperty(c, ""))));

        /// <summary>SUCCESS_FLG "1": the records' CAD files need no conversion; "0": their conversion failed</summary>
        private static ApiResponse ConvertStatus(Store s, ApiRequest req)
        {
            foreach (string id in Ids(req, "RECORD_ID_LIST"))
                foreach (JObject f in s.Where("TBW_FILE", "RECORD_ID", id).Where(f => f["CONVERT_OUTPUT_STATUS"] != null))
                    f["CONVERT_OUTPUT_STATUS"] = req.P("SUCCESS_FLG") == "1" ? "1" : "9";
            return ApiResponse.Ok();
        }

        /// <summary>Converted PDFs become the reference files of their CAD files' revisions</summary>
        private static ApiResponse ConvertedUpload(ApiServer server, Store s, ApiRequest req)
        {
            var meta = req.Body["Files"] as JArray ?? new JArray();
            var errors = new JArray();
            for (int i = 0; i < req.Files.Count; i++)
            {
                var info = meta.Count > i ? (JObject)meta[i] : new JObject();
                JObject cad = s.Find("TBW_FILE", "FILE_ID", (string)info["FILE_ID"]);
                if (cad == null) { errors.Add(new JObject { ["RECORD_ID"] = info["RECORD_ID"], ["MessageId"] = RecordHandlers.NO_DATA }); continue; }
                s.Table("TBW_FILE").RemoveAll(f => (string)f["SOURCE_FILE_ID"] == (string)cad["FILE_ID"]);
                string id = s.NextId("TBW_FILE", "FILE_ID", "F");
                s.SaveFile(id + ".pdf", req.Files[i].Value);
                s.Table("TBW_FILE").Add(new JObject
                {
                    ["FILE_ID"] = id, ["RECORD_ID"] = cad["RECORD_ID"], ["KAITEI_NO"] = cad["KAITEI_NO"], ["FILE_NAME"] = cad["FILE_NAME"],
                    ["DOC_KIND_KBN"] = ".pdf", ["MAIN_FILE_FLG"] = "0", ["SOURCE_FILE_ID"] = cad["FILE_ID"],
                    ["UPDATE_DATETIME"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
                });
                cad["CONVERT_OUTPUT_STATUS"] = "1";
            }
            return ApiResponse.Ok(new JObject { ["ERROR_FILE_LIST"] = errors });
        }

        #endregion

        #region Check-out with count-up (G0017_CheckCountUp)

        /// <summary>Why a record can't be checked out (an ERROR_ID), or null</summary>
        private static string CantCheckOut(ApiRequest req, JObject r) =>
            r == null ? RecordHandlers.NO_DATA : r["CHECKOUT_USER"]?.Type == JTokenType.String && !Mine(req, r) ? OTHER_USER : (string)r["HAIZU_FLG"] == "1" ? CHANGED : null;

        private static ApiResponse CountUpLoad(Store s, ApiRequest req)
        {
            var list = new JArray();
            foreach (string id in Ids(req, "RecordIdList"))
            {
                JObject r = s.Find("TBW_RECORD", "RECORD_ID", id);
                JObject f = r == null ? null : MainFile(s, r);
                string error = CantCheckOut(req, r);
                int now = (int?)r?["KAITEI_NO"] ?? 0;
                list.Add(new JObject
                {
                    ["RECORD_ID"] = id, ["RECORD_NAME"] = r?["RECORD_NAME"] ?? id, ["KAITEI_NO"] = (string)r?["DISP_KAITEI_NO"] ?? now.ToString(),
                    ["FILE_NAME"] = f == null ? "" : (string)f["FILE_NAME"] + (string)f["DOC_KIND_KBN"], ["PRE_VERSION"] = now.ToString(),
                    ["NEW_VERSION"] = r == null || Mine(req, r) ? "" : (now + 1).ToString(), ["FILE_FLG"] = f == null ? "0" : "1",
                    ["OK_FLG"] = error == null ? "1" : "0", ["ERROR_ID"] = error ?? "",
                });
            }
            return ApiResponse.Ok(new JObject { ["CountUpList"] = list, ["ReasonList"] = Reasons(s) });
        }

        private static JArray Reasons(Store s) => new JArray(new[] { RecordHandlers.NO_DATA, OTHER_USER, CHANGED }.Select(id => new JObject
        {
            ["VALUE_SUPPORT1"] = id, ["KOMOKU_NAME"] = (string)s.Find("TBM_MESSAGE", "MESSAGE_ID", id)?["MESSAGE"] ?? id,
        }));

        /// <summary>Which records may still be checked out (REQ_ERROR_KEY_LIST) and why not the others; E0121 when some can't</summary>
        private static ApiResponse CustomCheck(Store s, ApiRequest req)
        {
            var ok = new JArray(); var rows = new JArray();
            foreach (string id in Ids(req, "RecordIdList"))
            {
                string error = CantCheckOut(req, s.Find("TBW_RECORD", "RECORD_ID", id));
                if (error == null) ok.Add(id);
                rows.Add(new JObject { ["RECORD_ID"] = id, ["ERROR_ID"] = error ?? "", ["OK_FLG"] = error == null ? "1" : "0" });
            }
            var res = ApiResponse.Ok(new JObject { ["REQ_ERROR_KEY_LIST"] = ok, ["REQ_ERROR_KEY_LIST_DATATABLE"] = rows });
            if (ok.Count < rows.Count) res.Json["MessageId"] = "E0121";
            return res;
        }

        /// <summary>Checks the records out, counting up the revision where UP_FLG is "1"; answers CheckoutRecords, DownloadFiles, ErrorRecords</summary>
        private static ApiResponse CountUpExecute(Store s, ApiRequest req)
        {
            var up = Rows(req, "CountUpList").Where(r => (string)r["UP_FLG"] == "1").Select(r => (string)r["RECORD_ID"]).ToList();
            var checkedOut = new JArray(); var files = new JArray(); var errors = new JArray();
            foreach (string id in Ids(req, "RecordIdList"))
            {
                JObject r = s.Find("TBW_RECORD", "RECORD_ID", id);
                string error = r == null ? RecordHandlers.NO_DATA : CheckOut(s, req, r, up.Contains(id) && !Mine(req, r));
                if (error != null) { errors.Add(new JObject { ["RECORD_ID"] = id, ["MessageId"] = error }); continue; }
                JObject f = MainFile(s, r);
                checkedOut.Add(RecordFile(r, f));
                if (f != null) files.Add(RecordFile(r, f));
            }
            return ApiResponse.Ok(new JObject { ["CheckoutRecords"] = checkedOut, ["DownloadFiles"] = files, ["ErrorRecords"] = errors });
        }

        #endregion

        #region Prohibit

        /// <summary>
        /// State codes the client tells apart: 001 in work, 002 approved, 009 in approval, 013 prohibited.
        /// </summary>
        private static string RecordStatus(JObject r) =>
            (string)r["HAIZU_FLG"] == "1" ? "013" : (string)r["STATUS"] == "SHINSEI" ? "009" : r["APPROVED_KAITEI_NO"]?.Type == JTokenType.Integer ? "002" : "001";

        /// <summary>The record's state, and its prohibit lock (taken by the main window) as HaitaList</summary>
        private static ApiResponse ProhibitLoad(Store s, ApiRequest req) => WithRecord(s, req.P("KEY_RECORD_ID"), r => ApiResponse.Ok(new JObject
        {
            ["RECORD_STATUS"] = RecordStatus(r),
            ["HaitaList"] = new JArray(s.Where("TBW_HAITA", "HAITA_KEY", (string)r["RECORD_ID"]).Where(h => (string)h["HAITA_KBN"] == "ProhibitWindow")),
        }));

        #endregion
    }
}
