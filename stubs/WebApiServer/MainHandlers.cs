// Stands in for the product's web API server: the main window's folder trees, record list, CSV, folder
// membership (RecordEdit SEND_TO_FOLDER / DEL_FROM_FOLDER), the custom load data and the record-kind checks.
// Record columns read here as the other handler files keep them: STATUS (WORK, SHINSEI, APPROVED), CREATE_USER, CHECKOUT_USER,
// DOC_TYPE ("0" drawing, "1" parts list, "2" instruction), HAIZU_FLG ("1" prohibited); applications are TBW_SHONIN rows
// (ApprovalHandlers); folder LOCK_FLG "1" = locked; a search folder's KEYWORD.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class MainHandlers
    {
        /// <summary>More hits than this asks to confirm (Q0001) unless ConfirmYes</summary>
        public const int CONFIRM_COUNT = 1000;

        private static readonly string[] TodoTypes = { "TodoUnregisterd", "TodoCheckOut", "TodoShisei", "TodoShonin", "TodoOnRequest", "TodoApproved", "TodoPublishShonin" };
        private static readonly string[] FolderTypes = { "ItemList", "Shinchiku", "TodoUnregisterd", "TodoCheckOut", "TodoShisei", "TodoShonin", "TodoOnRequest",
            "TodoApproved", "TodoPublishShonin", "ToDoSendToWork", "SendToCommon", "MINE", "Documents" };

        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["MainTree"] = req => Tree(s, req);
            server.Handlers["MainSearch"] = req => Search(s, req);
            server.Handlers["CsvOutput"] = req => (string)req.Body["PgId"] == "G8005P_SearchOnly" ? SearchHandlers.Csv(s, req) : Csv(s, req);
            server.Handlers["RecordEdit/SEND_TO_FOLDER"] = req => Membership(s, req, true);
            server.Handlers["RecordEdit/DEL_FROM_FOLDER"] = req => Membership(s, req, false);
            server.Handlers["TbmParking/PUBLIC_PRINT"] = req => LoadData(s, req);
            server.Handlers["TbmParking/REQUEST_READ"] = req => ApiResponse.Ok(new JObject
            {
                ["RequestList"] = new JArray(RequestRecords(s, req.P("RequestId")).Select(r => new JObject { ["RECORD_ID"] = r["RECORD_ID"] })),
            });
            server.Handlers["PARKING_CHKCONTAINSPARKING"] = req => ApiResponse.Ok(new JObject
            {
                ["IsParking"] = Ids(req.Params["RECORD_ID"]).Select(id => s.Find("TBW_RECORD", "RECORD_ID", id)).Any(r => r != null && DocType(r) != "0") ? "1" : "0",
            });
            server.Handlers["PARKING_GET_CUSTOM_TYPE_LIST"] = req => WithRecord(s, req.P("RECORD_ID"), r => new JObject
            {
                ["resultList"] = new JObject
                {
                    ["dataKbn"] = (string)r["DATA_KBN"] ?? "", ["docType"] = DocType(r),
                    ["hasLink"] = s.Where("TBW_SAGYO_LINK", "RECORD_ID", (string)r["RECORD_ID"]).Any() ? "1" : "0",
                    ["changeableKaitei"] = r["CHECKOUT_USER"]?.Type == JTokenType.String ? "0" : "1",
                    ["enableHaizu"] = (string)r["STATUS"] == "APPROVED" && !Prohibited(r) ? "1" : "0",
                    ["enableHaizuKaijo"] = Prohibited(r) ? "1" : "0",
                },
            });
        }

        private static string DocType(JObject r) => (string)r["DOC_TYPE"] ?? "0";
        private static bool Prohibited(JObject r) => (string)r["HAIZU_FLG"] == "1";

        /// <summary>The status image code: 013 prohibited, 009 applied for, 002 approved before, 001 in work</summary>
        private static string RecordStatus(JObject r) => Prohibited(r) ? "013"
            : (string)r["STATUS"] == "SHINSEI" ? "009" : r["APPROVED_KAITEI_NO"]?.Type == JTokenType.Integer ? "002" : "001";

        /// <summary>The records of an application (TBW_SHONIN)</summary>
        private static IEnumerable<JObject> RequestRecords(Store s, string requestId) =>
            (s.Find("TBW_SHONIN", "REQUEST_ID", requestId)?["RecordIdList"] as JArray ?? new JArray())
                .Select(id => s.Find("TBW_RECORD", "RECORD_ID", (string)id)).Where(r => r != null);

        private static ApiResponse WithRecord(Store s, string recordId, Func<JObject, JObject> answer)
        {
            JObject record = s.Find("TBW_RECORD", "RECORD_ID", recordId);
            return record == null ? ApiResponse.Message(RecordHandlers.NO_DATA) : ApiResponse.Ok(answer(record));
        }

        private static IEnumerable<string> Ids(JToken t) =>
            t is JArray a ? a.Select(x => (string)x) : t == null || t.Type == JTokenType.Null ? new string[0] : new[] { (string)t };

        /// <summary>The folder type's name (the seed may hold its number)</summary>
        private static string TypeName(JToken t)
        {
            string v = (string)t ?? "0";
            return int.TryParse(v, out int n) && n >= 0 && n < FolderTypes.Length ? FolderTypes[n] : v;
        }

        #region MainTree
        /// <summary>
        /// The trees: folders of TBM_FOLDER by type (the work and own search folders only of their owner), and the
        /// to-do trees (the user's records in each state; the approved requests by request id). FolderType: only that tree.
        /// </summary>
        private static ApiResponse Tree(Store s, ApiRequest req)
        {
            string user = (string)req.User?["USER_ID"];
            var trees = new Dictionary<string, string[]>
            {
                ["SystemTree"] = new[] { "ItemList", "Shinchiku" }, ["CommonFileTree"] = new[] { "SendToCommon" },
                ["TempFileTree"] = new[] { "ToDoSendToWork" }, ["CommonSearchTree"] = new[] { "Documents" }, ["UserSearchTree"] = new[] { "MINE" },
            };
            string only = req.P("FolderType");
            var res = new JObject();
            foreach (var tree in trees.Where(t => only == null || t.Value.Contains(only)))
            {
                res[tree.Key] = new JArray(s.Table("TBM_FOLDER").Where(f => tree.Value.Contains(TypeName(f["FOLDER_TYPE"])))
                    .Where(f => !(tree.Key == "TempFileTree" || tree.Key == "UserSearchTree") || (string)f["FOLDER_OWNER"] == user)
                    .OrderBy(f => (int?)f["SORT_KEY"] ?? 0).Select(f => new JObject
                    {
                        ["FOLDER_ID"] = f["FOLDER_ID"], ["PARENT_FOLDER_ID"] = f["PARENT_FOLDER_ID"], ["FOLDER_NAME"] = f["FOLDER_NAME"],
                        ["FOLDER_TYPE"] = TypeName(f["FOLDER_TYPE"]), ["FOLDER_OWNER"] = f["FOLDER_OWNER"], ["ZOKUSEI_GROUP_ID"] = f["ZOKUSEI_GROUP_ID"],
                    }));
            }
            foreach (string todo in TodoTypes.Where(t => only == null || TodoTypes.Contains(only)))
            {
                if (todo == "TodoApproved" || todo == "TodoPublishShonin")
                {
                    res[todo] = new JArray(s.Table("TBW_SHONIN").Where(a => (string)a["LAST_UPDATE_USER"] == user && (string)a["STATE"] == "DONE"
                            && ((string)a["PUBLISH_FLG"] == "1") == (todo == "TodoPublishShonin"))
                        .Select(a => new JObject { ["FOLDER_ID"] = a["REQUEST_ID"], ["FOLDER_NAME"] = a["REQUEST_ID"], ["FOLDER_TYPE"] = todo }));
                    continue;
                }
                res[todo] = new JArray(Todo(s, todo, user).Select(r => new JObject
                {
                    ["RECORD_ID"] = r["RECORD_ID"], ["RECORD_NAME"] = r["RECORD_NAME"], ["KAITEI_NO"] = r["KAITEI_NO"], ["FOLDER_TYPE"] = todo,
                }));
            }
            return ApiResponse.Ok(res);
        }

        /// <summary>The user's records in a to-do state: in work, checked out, applied for, to approve now, to approve later</summary>
        private static IEnumerable<JObject> Todo(Store s, string todo, string user)
        {
            bool Mine(JObject a) => (string)a["LAST_UPDATE_USER"] == user;
            bool Now(JObject a) => Enumerable.Range(1, ApprovalHandlers.LEVELS).Any(i => (string)a["STATUS_LV" + i] == "1" && (string)a["SHONIN_USER_ID_LV" + i] == user);
            bool Later(JObject a) => Enumerable.Range(1, ApprovalHandlers.LEVELS).Any(i => (string)a["STATUS_LV" + i] == "0" && (string)a["SHONIN_USER_ID_LV" + i] == user);
            Func<JObject, bool> app = todo == "TodoShisei" ? Mine : todo == "TodoShonin" ? Now : todo == "TodoOnRequest" ? (Func<JObject, bool>)Later : null;
            if (app != null)
                return s.Table("TBW_SHONIN").Where(a => (string)a["STATE"] == "ACTIVE" && app(a)).SelectMany(a => RequestRecords(s, (string)a["REQUEST_ID"])).Distinct();
            if (todo == "TodoCheckOut") return s.Where("TBW_RECORD", "CHECKOUT_USER", user);
            if (todo == "TodoUnregisterd") return s.Table("TBW_RECORD").Where(r => (string)r["STATUS"] == "WORK" && ((string)r["CREATE_USER"] ?? user) == user);
            return new JObject[0];
        }
        #endregion

        #region MainSearch / CsvOutput
        /// <summary>
        /// A folder's records: a system folder holds the records of it and its sub-folders (FOLDER_ID), a work/common
        /// folder those put in it (TBW_FOLDER_RECORD), a to-do root the user's records in that state, a search folder
        /// those matching its KEYWORD.
        /// </summary>
        private static List<JObject> FolderRecords(Store s, string folderId, string type, string user)
        {
            JObject folder = s.Find("TBM_FOLDER", "FOLDER_ID", folderId);
            IEnumerable<JObject> rows;
            if (TodoTypes.Contains(type))
            {
                rows = type == "TodoApproved" || type == "TodoPublishShonin"
                    ? RequestRecords(s, folderId)
                    : Todo(s, type, user);
            }
            else if (type == "ToDoSendToWork" || type == "SendToCommon")
            {
                rows = s.Where("TBW_FOLDER_RECORD", "FOLDER_ID", folderId).Select(m => s.Find("TBW_RECORD", "RECORD_ID", (string)m["RECORD_ID"])).Where(r => r != null);
            }
            else if (type == "MINE" || type == "Documents")
            {
                rows = s.Table("TBW_RECORD").Where(r => Matches(r, (string)folder?["KEYWORD"]));
            }
            else
            {
                var ids = new HashSet<string> { folderId };
                for (int n = -1; n != ids.Count;)
                {
                    n = ids.Count;
                    foreach (JObject f in s.Table("TBM_FOLDER").Where(f => ids.Contains((string)f["PARENT_FOLDER_ID"])).ToList()) ids.Add((string)f["FOLDER_ID"]);
                }
                // An item-list folder stands for its attribute group: the records numbered from it get the group and no folder
                var itemGroups = s.Table("TBM_FOLDER").Where(f => ids.Contains((string)f["FOLDER_ID"]) && TypeName(f["FOLDER_TYPE"]) == "ItemList")
                    .Select(f => (string)f["ZOKUSEI_GROUP_ID"]).Where(g => !string.IsNullOrEmpty(g)).ToList();
                rows = s.Table("TBW_RECORD").Where(r => ids.Contains((string)r["FOLDER_ID"])
                    || string.IsNullOrEmpty((string)r["FOLDER_ID"]) && itemGroups.Contains((string)r["ZOKUSEI_GROUP_ID"]));
            }
            return rows.Distinct().ToList();
        }

        /// <summary>The attribute groups a list shows: its records' groups and its folder's group</summary>
        private static List<string> Groups(List<JObject> records, JObject folder) =>
            records.Select(r => (string)r["ZOKUSEI_GROUP_ID"]).Append((string)folder?["ZOKUSEI_GROUP_ID"]).Where(g => g != null).Distinct().ToList();

        /// <summary>
        /// The ids of the columns the lists under a MAIN_INIT display-setting key can show (G0013 offers these): those of the folders
        /// whose group, else id, is the key, or where no folder is, those of the to-do lists of that id
        /// </summary>
        internal static HashSet<string> MainColumnIds(Store s, ApiRequest req, string key)
        {
            string user = (string)req.User?["USER_ID"];
            var folders = s.Table("TBM_FOLDER").Where(f => ((string)f["ZOKUSEI_GROUP_ID"] ?? (string)f["FOLDER_ID"]) == key).ToList();
            var groups = folders.Count > 0 ? folders.SelectMany(f => Groups(FolderRecords(s, (string)f["FOLDER_ID"], TypeName(f["FOLDER_TYPE"]), user), f))
                : TodoTypes.SelectMany(t => Groups(FolderRecords(s, key, t, user), null));
            return new HashSet<string>(Columns(s, groups.Distinct().ToList()).Select(c => (string)c["ZOKUSEI_KOMOKU_ID"]));
        }

        /// <summary>A folder's records (FolderRecords), those showing the keyword in a column the list shows, sorted by CustomSort: column -> ASC/DESC</summary>
        private static List<JObject> Records(Store s, ApiRequest req, out List<JObject> columns)
        {
            string folderId = req.P("Folder_Id");
            JObject folder = s.Find("TBM_FOLDER", "FOLDER_ID", folderId);
            List<JObject> all = FolderRecords(s, folderId, req.P("Folder_Type"), (string)req.User?["USER_ID"]);
            List<JObject> list = Listed(s, req, all, Groups(all, folder), "MAIN_INIT", (string)folder?["ZOKUSEI_GROUP_ID"] ?? folderId, out columns);
            return req.Params["CustomSort"] is JObject sort ? Sorted(list, sort) : list;
        }

        /// <summary>Rows sorted by a CustomSort: column -> ASC/DESC</summary>
        internal static List<JObject> Sorted(List<JObject> list, JObject sort)
        {
            IOrderedEnumerable<JObject> sorted = null;
            foreach (JProperty p in sort.Properties())
            {
                Func<JObject, string> key = r => (string)r[p.Name] ?? "";
                bool desc = string.Equals((string)p.Value, "DESC", StringComparison.OrdinalIgnoreCase);
                sorted = sorted == null ? (desc ? list.OrderByDescending(key, StringComparer.Ordinal) : list.OrderBy(key, StringComparer.Ordinal))
                    : desc ? sorted.ThenByDescending(key, StringComparer.Ordinal) : sorted.ThenBy(key, StringComparer.Ordinal);
            }
            return sorted?.ToList() ?? list;
        }

        /// <summary>
        /// A list's columns: every record's own columns, then the attributes of the groups, as the display setting (config, key) orders,
        /// widens and hides them; and the records that show the keyword in one of them.
        /// </summary>
        internal static List<JObject> Listed(Store s, ApiRequest req, List<JObject> records, List<string> groups, string config, string key, out List<JObject> columns)
        {
            var all = Columns(s, groups);
            List<JObject> disp = SearchHandlers.DispColumns(s, req, config, key);
            List<JObject> displayed = all.Select(c => (c, set: disp.FirstOrDefault(d => (string)d["ZOKUSEI_KOMOKU_ID"] == (string)c["ZOKUSEI_KOMOKU_ID"])))
                .Where(p => (string)p.set?["DISP_FLG"] != "0").OrderBy(p => p.set == null ? -1 : disp.IndexOf(p.set))
                .Select(p => new JObject(p.c) { ["WIDTH"] = p.set?["WIDTH"] ?? p.c["WIDTH"] }).ToList();
            columns = displayed;
            string keyword = req.P("Keyword");
            return records.Where(r => string.IsNullOrWhiteSpace(keyword)
                || displayed.Any(c => (Shown(s, r, (string)c["ZOKUSEI_KOMOKU_ID"]) ?? "").IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
        }

        /// <summary>Every record's own columns first (named by their label, else the id shows), then the attributes of the groups</summary>
        internal static IEnumerable<JObject> Columns(Store s, List<string> groups) =>
            new[] { "KANRI_NO", "RECORD_NAME", "KAITEI_NO" }.Select(id => new JObject
                { ["ZOKUSEI_KOMOKU_ID"] = id, ["ZOKUSEI_KOMOKU_NAME"] = (string)s.Find("TBM_LABEL", "LABEL_ID", id)?["LABEL"] ?? id })
                .Concat(s.Table("TBM_ZOKUSEI_KOMOKU").Where(k => groups.Contains((string)k["ZOKUSEI_GROUP_ID"]))
                    .GroupBy(k => (string)k["ZOKUSEI_KOMOKU_ID"]).Select(g => g.First())
                    .OrderBy(k => groups.IndexOf((string)k["ZOKUSEI_GROUP_ID"])).ThenBy(k => (int?)k["SORT_KEY"] ?? 0));

        /// <summary>What a list shows in a column: the revision number as last set (G8012P), else the record's column or its kept attribute value</summary>
        private static string Shown(Store s, JObject r, string id) =>
            id == "KAITEI_NO" ? (string)r["DISP_KAITEI_NO"] ?? r["KAITEI_NO"]?.ToString() : SearchHandlers.Value(s, r, id);

        /// <summary>The list's columns as the client reads them</summary>
        internal static JArray ColumnList(List<JObject> columns) => new JArray(columns.Select(k => new JObject
        {
            ["ZOKUSEI_GROUP_ID"] = k["ZOKUSEI_GROUP_ID"], ["ZOKUSEI_KOMOKU_ID"] = k["ZOKUSEI_KOMOKU_ID"], ["ZOKUSEI_KOMOKU_NAME"] = k["ZOKUSEI_KOMOKU_NAME"],
            ["INPUT_TYPE"] = k["INPUT_TYPE"], ["WIDTH"] = k["WIDTH"] ?? 100, ["RECORD_SORT_NO"] = k["SORT_KEY"] ?? 0,
        }));

        private static bool Matches(JObject r, string keyword) =>
            string.IsNullOrWhiteSpace(keyword) || r.Properties().Any(p => p.Value.Type != JTokenType.Null && p.Value.ToString().IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0);

        /// <summary>The list row: the record's columns, the values the list's columns show, its status image and its folder's path</summary>
        internal static JObject Row(Store s, JObject r, List<JObject> columns)
        {
            var row = new JObject(r.Properties().Where(p => p.Value.Type != JTokenType.Object && p.Value.Type != JTokenType.Array).Select(p => new JProperty(p)));
            foreach (JObject c in columns) row[(string)c["ZOKUSEI_KOMOKU_ID"]] = Shown(s, r, (string)c["ZOKUSEI_KOMOKU_ID"]) ?? "";
            row["RECORD_VER_ID"] = r["RECORD_VER_ID"] ?? r["RECORD_ID"] + "-" + r["KAITEI_NO"];
            row["PDF_STATUS"] = r["PDF_STATUS"] ?? "2";
            row["STATUS_DISP"] = RecordStatus(r);
            return row;
        }

        private static string PathOf(Store s, string folderId)
        {
            var names = new List<string>();
            for (JObject f = s.Find("TBM_FOLDER", "FOLDER_ID", folderId); f != null && names.Count < 50; f = s.Find("TBM_FOLDER", "FOLDER_ID", (string)f["PARENT_FOLDER_ID"]))
                names.Insert(0, (string)f["FOLDER_NAME"]);
            return string.Join("\\", names);
        }

        private static ApiResponse Search(Store s, ApiRequest req)
        {
            List<JObject> list = Records(s, req, out List<JObject> columns);
            if (list.Count > CONFIRM_COUNT && req.P("ConfirmYes") != "1") return ApiResponse.Message("Q0001", list.Count.ToString());
            JObject folder = s.Find("TBM_FOLDER", "FOLDER_ID", req.P("Folder_Id"));
            string path = folder == null ? null : req.P("RootFolderName") + "\\" + PathOf(s, req.P("Folder_Id"));
            return ApiResponse.Ok(new JObject
            {
                ["ColumnList"] = ColumnList(columns),
                ["ResultList"] = new JArray(list.Select(r => Row(s, r, columns))),
                ["FolderPath"] = path,
                ["IsLocked"] = (string)folder?["LOCK_FLG"] == "1" ? "1" : "0",
            });
        }

        /// <summary>The list as CSV: a header of the column names, then a line per record</summary>
        private static ApiResponse Csv(Store s, ApiRequest req)
        {
            List<JObject> list = Records(s, req, out List<JObject> columns);
            var fields = new List<(string id, string name)> { ("RECORD_ID", "RECORD_ID") };
            fields.AddRange(columns.Select(k => ((string)k["ZOKUSEI_KOMOKU_ID"], (string)k["ZOKUSEI_KOMOKU_NAME"])));
            string Cell(string v) => "\"" + (v ?? "").Replace("\"", "\"\"") + "\"";
            var csv = new StringBuilder();
            csv.AppendLine(string.Join(",", fields.Select(f => Cell(f.name))));
            foreach (JObject r in list) csv.AppendLine(string.Join(",", fields.Select(f => Cell(Shown(s, r, f.id)))));
            return new ApiResponse { File = Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(csv.ToString())).ToArray(), FileName = "Main.csv" };
        }
        #endregion

        /// <summary>Puts records in a work/common folder or takes them out (TBW_FOLDER_RECORD); unknown records are ErrorRecords</summary>
        private static ApiResponse Membership(Store s, ApiRequest req, bool add)
        {
            string folderId = req.P("FolderId");
            if (s.Find("TBM_FOLDER", "FOLDER_ID", folderId) == null) return ApiResponse.Message(RecordHandlers.NO_DATA);
            var errors = new JArray();
            List<JObject> members = s.Table("TBW_FOLDER_RECORD");
            foreach (string id in Ids(req.Params["RecordIds"]))
            {
                bool known = s.Find("TBW_RECORD", "RECORD_ID", id) != null, inFolder = members.Any(m => (string)m["FOLDER_ID"] == folderId && (string)m["RECORD_ID"] == id);
                if (!known || !add && !inFolder) errors.Add(new JObject { ["RECORD_ID"] = id, ["MessageId"] = RecordHandlers.NO_DATA });
                else if (add && !inFolder) members.Add(new JObject { ["FOLDER_ID"] = folderId, ["RECORD_ID"] = id });
                else if (!add) members.RemoveAll(m => (string)m["FOLDER_ID"] == folderId && (string)m["RECORD_ID"] == id);
            }
            return ApiResponse.Ok(new JObject { ["ErrorRecords"] = errors });
        }

        /// <summary>Load data: the user's print control (PRINT_CONTROL, as the user master saves it) and, when the password
        /// change date plus the policy's PASS_YUKOKIGEN days lies within TEXT_MESSAGE_DISP_DATE days, the days left</summary>
        private static ApiResponse LoadData(Store s, ApiRequest req)
        {
            var res = new JObject { ["UserPrint"] = (string)req.User?["PRINT_CONTROL"] ?? "", ["MessageFlg"] = "0" };
            JObject policy = s.Table("TBM_PASSWORD_POLICY").FirstOrDefault();
            if (DateTime.TryParseExact((string)req.User?["PASSWORD_CHANGE_DATE"], "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime changed)
                && int.TryParse((string)policy?["PASS_YUKOKIGEN"], out int validDays) && int.TryParse((string)policy?["TEXT_MESSAGE_DISP_DATE"], out int noticeDays)
                && (changed.Date.AddDays(validDays) - DateTime.Today).Days is int daysLeft && daysLeft <= noticeDays)
            {
                res["MessageFlg"] = "1";
                res["DaysLeft"] = Math.Max(0, daysLeft).ToString();
            }
            return ApiResponse.Ok(res);
        }

    }
}
