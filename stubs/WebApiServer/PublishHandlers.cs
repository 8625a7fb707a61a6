// Stands in for the product's web API server: publish folders (TBM_PUBLISH_FOLDER: FOLDER_ID, PFOLDER_ID,
// ROOT_FOLDER_ID, FOLDER_NAME, LV, SORT_KEY; a root folder's ZOKUSEI_GROUP_ID), the user groups they are
// published to (TBW_PUBLISH_USER_GRP) and the records sent to them (TBW_PUBLISH_RECORD).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class PublishHandlers
    {
        private const string FOLDERS = "TBM_PUBLISH_FOLDER", GROUPS = "TBW_PUBLISH_USER_GRP", RECORDS = "TBW_PUBLISH_RECORD";
        /// <summary>The lock of the publish folder settings screen</summary>
        private const string HAITA_KEY = "M8002P_PublishFolder";

        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["no_164"] = req => Tree(s);
            server.Handlers["PublishTree"] = req => Tree(s);
            server.Handlers["PARKING_PUBLISHLINKAGE"] = req => Send(s, req);
            server.Handlers["PublishDelete"] = req => Remove(s, req);
            server.Handlers["GetJoubunFolderJoubunList"] = req => List(s, req);
            server.Handlers["M40009_PublishFolder"] = req => Setting(s, req);
        }

        private static IEnumerable<string> Ids(JToken t) => (t as JArray ?? new JArray()).Select(x => (string)x);

        /// <summary>The folder and all below it</summary>
        private static HashSet<string> Subtree(Store s, string folderId)
        {
            var ids = new HashSet<string> { folderId };
            for (int n = -1; n != ids.Count;)
            {
                n = ids.Count;
                foreach (JObject f in s.Table(FOLDERS).Where(f => ids.Contains((string)f["PFOLDER_ID"])).ToList()) ids.Add((string)f["FOLDER_ID"]);
            }
            return ids;
        }

        /// <summary>The publish folders as tree nodes (PublishList)</summary>
        private static ApiResponse Tree(Store s) => ApiResponse.Ok(new JObject
        {
            ["PublishList"] = new JArray(s.Table(FOLDERS).OrderBy(f => (int?)f["LV"] ?? 0).ThenBy(f => (int?)f["SORT_KEY"] ?? 0).Select(f => new JObject
            {
                ["FOLDER_ID"] = f["FOLDER_ID"], ["PARENT_FOLDER_ID"] = f["PFOLDER_ID"], ["FOLDER_NAME"] = f["FOLDER_NAME"],
                ["FOLDER_TYPE"] = "PUBLISH_FILE_LINKAGE", ["FOLDER_OWNER"] = "PUBLISH_INIT", ["ZOKUSEI_GROUP_ID"] = s.Find(FOLDERS, "FOLDER_ID", (string)f["ROOT_FOLDER_ID"])?["ZOKUSEI_GROUP_ID"],
            })),
        });

        /// <summary>
        /// Puts records in a publish folder: SendType "0" the records, "1" (parts list) the record with the parts
        /// below it (TBW_KOSEI PRECORD_ID -> CRECORD_ID). Unknown records are ErrorRecords.
        /// </summary>
        private static ApiResponse Send(Store s, ApiRequest req)
        {
            string folderId = req.P("FolderId");
            if (s.Find(FOLDERS, "FOLDER_ID", folderId) == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
            var errors = new JArray();
            var ids = new List<string>();
            foreach (string id in Ids(req.Params["RecordIds"]))
            {
                if (s.Find("TBW_RECORD", "RECORD_ID", id) == null) { errors.Add(new JObject { ["RECORD_ID"] = id, ["MessageId"] = RecordHandlers.NO_DATA }); continue; }
                ids.Add(id);
                for (int i = ids.Count - 1; req.P("SendType") == "1" && i < ids.Count; i++)
                    ids.AddRange(s.Where("TBW_KOSEI", "PRECORD_ID", ids[i]).Select(k => (string)k["CRECORD_ID"]).Where(c => !ids.Contains(c) && s.Find("TBW_RECORD", "RECORD_ID", c) != null));
            }
            if (errors.Count == 0)
                foreach (string id in ids.Where(id => !s.Where(RECORDS, "FOLDER_ID", folderId).Any(r => (string)r["RECORD_ID"] == id)))
                    s.Table(RECORDS).Add(new JObject { ["FOLDER_ID"] = folderId, ["RECORD_ID"] = id, ["SEND_TYPE"] = req.P("SendType") });
            return ApiResponse.Ok(new JObject { ["ErrorRecords"] = errors });
        }

        private static ApiResponse Remove(Store s, ApiRequest req)
        {
            var ids = Ids(req.Params["RecordIds"]).ToList();
            s.Table(RECORDS).RemoveAll(r => (string)r["FOLDER_ID"] == req.P("FolderId") && ids.Contains((string)r["RECORD_ID"]));
            return ApiResponse.Ok();
        }

        /// <summary>
        /// The records of a publish folder (those with the keyword) as the main list shows them: the root folder's attributes, as its
        /// display setting (PUBLISH_INIT, keyed by the root folder) shows them
        /// </summary>
        private static ApiResponse List(Store s, ApiRequest req)
        {
            JObject folder = s.Find(FOLDERS, "FOLDER_ID", req.P("Folder_Id"));
            var group = (string)s.Find(FOLDERS, "FOLDER_ID", (string)folder?["ROOT_FOLDER_ID"])?["ZOKUSEI_GROUP_ID"];
            var records = s.Where(RECORDS, "FOLDER_ID", req.P("Folder_Id")).Select(p => s.Find("TBW_RECORD", "RECORD_ID", (string)p["RECORD_ID"])).Where(r => r != null).ToList();
            var rows = MainHandlers.Listed(s, req, records, new List<string> { group }, "PUBLISH_INIT", (string)folder?["ROOT_FOLDER_ID"], out List<JObject> columns)
                .Select(r => MainHandlers.Row(s, r, columns));
            return ApiResponse.Ok(new JObject
            {
                ["ColumnList"] = MainHandlers.ColumnList(columns),
                ["ResultList"] = new JArray(rows),
                ["FolderPath"] = req.P("RootFolderName") + "\\" + folder?["FOLDER_NAME"],
                ["IsLocked"] = "0",
            });
        }

        /// <summary>The ids of the columns a root folder's publish lists show (its display setting, PUBLISH_INIT keyed by the root folder, offers these)</summary>
        internal static HashSet<string> ColumnIds(Store s, string rootId) => new HashSet<string>(MainHandlers.Columns(s,
            new List<string> { (string)s.Find(FOLDERS, "FOLDER_ID", rootId)?["ZOKUSEI_GROUP_ID"] }).Select(c => (string)c["ZOKUSEI_KOMOKU_ID"]));

        /// <summary>User groups as TBM_USER_GROUP keeps them (GROUP_ID/GROUP_NAME)</summary>
        private static IEnumerable<JObject> UserGroups(Store s) => s.Table("TBM_USER_GROUP").Where(g => g["GROUP_ID"] != null)
            .Select((g, i) => new JObject { ["USER_GROUP_ID"] = g["GROUP_ID"], ["USER_GROUP_NAME"] = g["GROUP_NAME"], ["SORT_KEY"] = g["SORT_KEY"] ?? i + 1 });

        /// <summary>M40009: the folder list (and the settings lock), a root folder's settings, delete, and entry of a folder or of the settings</summary>
        private static ApiResponse Setting(Store s, ApiRequest req)
        {
            string folderId = req.P("FolderId"), user = (string)req.User?["USER_ID"];
            switch ((string)req.Body["ProcId"])
            {
                case "PUBLISH_FOLDER_LIST_INFO":
                    var res = new JObject { ["PublishFolderInfoList"] = new JArray(s.Table(FOLDERS).OrderBy(f => (int?)f["LV"] ?? 0).ThenBy(f => (int?)f["SORT_KEY"] ?? 0)) };
                    if (req.P("AccessWriteFlg") == "1" && req.P("RefreshFlg") != "1")
                    {
                        var haita = s.Table("TBW_HAITA");
                        if (!haita.Any(h => (string)h["HAITA_KEY"] == HAITA_KEY))
                            haita.Add(new JObject { ["HAITA_KBN"] = "USER", ["HAITA_KEY"] = HAITA_KEY, ["GAMEN_ID"] = "M8002P", ["USER_ID"] = user, ["USER_NAME"] = req.User?["USER_NAME"] });
                        res["HaitaList"] = new JArray(haita.Where(h => (string)h["HAITA_KEY"] == HAITA_KEY));
                    }
                    return ApiResponse.Ok(res);
                case "PUBLISH_FOLDER_LIST_DTL":
                    JObject root = s.Find(FOLDERS, "FOLDER_ID", folderId);
                    // A new folder not yet entered (no id) has no settings yet
                    if (root == null && !string.IsNullOrEmpty(folderId)) return ApiResponse.Message(RecordHandlers.NO_DATA);
                    return ApiResponse.Ok(new JObject
                    {
                        ["ZokuseiGroupList"] = new JArray(s.Table("TBM_ZOKUSEI_GROUP").Select(g => new JObject { ["ZOKUSEI_GROUP_ID"] = g["ZOKUSEI_GROUP_ID"], ["ZOKUSEI_GROUP_NAME"] = g["ZOKUSEI_GROUP_NAME"] })),
                        ["UserGroupList"] = new JArray(UserGroups(s)),
                        ["PublishUserGroupList"] = new JArray(s.Where(GROUPS, "FOLDER_ID", folderId).Select(p => new JObject
                        {
                            ["FOLDER_ID"] = folderId, ["USER_GROUP_ID"] = p["USER_GROUP_ID"],
                            ["USER_GROUP_NAME"] = UserGroups(s).FirstOrDefault(g => (string)g["USER_GROUP_ID"] == (string)p["USER_GROUP_ID"])?["USER_GROUP_NAME"],
                        })),
                        ["PublishZokuseiGroupId"] = root?["ZOKUSEI_GROUP_ID"],
                    });
                case "PUBLISH_FOLDER_DEL":
                    if (s.Find(FOLDERS, "FOLDER_ID", folderId) == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
                    var all = Subtree(s, folderId);
                    if (req.P("ConfirmFlg") != "1" && (all.Count > 1 || s.Table(RECORDS).Any(r => all.Contains((string)r["FOLDER_ID"]))))
                        return ApiResponse.Message("QP0007", req.P("LabelFolder"));
                    foreach (string table in new[] { FOLDERS, GROUPS, RECORDS }) s.Table(table).RemoveAll(r => all.Contains((string)r["FOLDER_ID"]));
                    s.Table("TBW_DISP_SETTING").RemoveAll(r => (string)r["CONFIG_ID"] == "PUBLISH_INIT" && all.Contains((string)r["KEY_ID"]));
                    return ApiResponse.Ok();
                case "PUBLISH_FOLDER_ENTRY":
                    if (req.P("ProcType") == "PublishSetting")
                    {
                        JObject folder = s.Find(FOLDERS, "FOLDER_ID", folderId);
                        if (folder == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
                        folder["ZOKUSEI_GROUP_ID"] = req.P("PublishZokuseiGroupId");
                        s.Table(GROUPS).RemoveAll(g => (string)g["FOLDER_ID"] == folderId);
                        foreach (string g in Ids(req.Params["PublishUserGroupList"])) s.Table(GROUPS).Add(new JObject { ["FOLDER_ID"] = folderId, ["USER_GROUP_ID"] = g });
                        return ApiResponse.Ok();
                    }
                    return EntryFolder(s, req.Params["FolderInfo"] as JObject ?? new JObject(), req.P("LabelFolderName"));
            }
            return ApiResponse.Message(RecordHandlers.NO_DATA);
        }

        /// <summary>Adds a folder (no FOLDER_ID; under PFOLDER_ID, "0" for a root) or renames one; a name its siblings have is E0009</summary>
        private static ApiResponse EntryFolder(Store s, JObject info, string nameLabel)
        {
            string id = (string)info["FOLDER_ID"], parent = (string)info["PFOLDER_ID"], name = (string)info["FOLDER_NAME"];
            if (s.Table(FOLDERS).Any(f => (string)f["PFOLDER_ID"] == parent && (string)f["FOLDER_NAME"] == name && (string)f["FOLDER_ID"] != id))
                return ApiResponse.Message("E0009", nameLabel);
            if (!string.IsNullOrEmpty(id))
            {
                JObject folder = s.Find(FOLDERS, "FOLDER_ID", id);
                if (folder == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
                folder["FOLDER_NAME"] = name;
                return ApiResponse.Ok(new JObject { ["FolderId"] = id });
            }
            id = s.NextId(FOLDERS, "FOLDER_ID", "PF");
            JObject up = s.Find(FOLDERS, "FOLDER_ID", parent);
            s.Table(FOLDERS).Add(new JObject
            {
                ["FOLDER_ID"] = id, ["PFOLDER_ID"] = parent, ["ROOT_FOLDER_ID"] = up == null ? id : up["ROOT_FOLDER_ID"], ["FOLDER_NAME"] = name,
                ["LV"] = up == null ? 1 : (int)up["LV"] + 1, ["SORT_KEY"] = s.Table(FOLDERS).Count(f => (string)f["PFOLDER_ID"] == parent) + 1,
            });
            return ApiResponse.Ok(new JObject { ["FolderId"] = id });
        }
    }
}
