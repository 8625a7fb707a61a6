// Stands in for the product's web API server: administration. M0004 P_BEF (users, groups, roles and
// their rights per screen), P_AFT1 (save them), P_AFT2 (may a user be deleted), EXECUTE/UPDATE (password
// policy); M0003_ZokuseiMaster (attribute groups and the items each group uses).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    /// <summary>
    /// Register maps request names to handlers that all work on the server's one Store. LoadUsers
    /// builds the user, group, role and right lists. SaveUsers applies its changes in order: first
    /// it gives each group id starting with NEW_ a fresh id, so that the later membership rows
    /// refer to it, then it saves users, roles and rights. SavePolicy keeps a single policy row.
    /// Zokusei adds or renames attribute groups, turns an item's use in a group on or off, and
    /// returns the group lists.
    /// </summary>
    public static class AdminHandlers
    {
        public const string SAVED = "I0001";
        /// <summary>One's own user can't be deleted (no text in the seed, so the id shows)</summary>
        public const string CANT_DELETE_SELF = "E0063";
        /// <summary>The attribute group name is in use</summary>
        public const string GROUP_NAME_USED = "EP0006";
        private const string GROUP_SEPARATOR = "-@$!-";

        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["M0004/P_BEF"] = req => LoadUsers(s);
            server.Handlers["M0004/P_AFT1"] = req => SaveUsers(s, req);
            server.Handlers["M0004/P_AFT2"] = req => req.P("USER_ID") == (string)req.User?["USER_ID"] ? ApiResponse.Message(CANT_DELETE_SELF, req.P("USER_ID")) : ApiResponse.Message(SAVED);
            server.Handlers["M0004/EXECUTE"] = req => ApiResponse.Ok(new JObject
            {
                ["PolicyInfo"] = new JArray(s.Table("TBM_PASSWORD_POLICY")),
                ["PassYukoKigenList"] = Kubun(s, "PASS_YUKOKIGEN"),
                ["NewPassYukoKigenList"] = Kubun(s, "NEW_PASS_YUKOKIGEN"),
                ["LoginMissKaisuList"] = Kubun(s, "MISS_LOGIN_COUNT"),
            });
            server.Handlers["M0004/UPDATE"] = req => SavePolicy(s, req);
            server.Handlers["M0003_ZokuseiMaster"] = req => Zokusei(s, req);
        }

        private static JArray Kubun(Store s, string kubun) => new JArray(s.Where("TBM_KUBUN", "KUBUN_NAME", kubun));

        private static IEnumerable<JObject> Rows(ApiRequest req, string key) => (req.Params[key] as JArray)?.OfType<JObject>() ?? Enumerable.Empty<JObject>();

        private static string V(JObject row, string key) => row[key]?.Type == JTokenType.Null ? null : (string)row[key];

        /// <summary>Rolls: TBM_ROLL, and any role that only has rights (TBM_ROLL_PG)</summary>
        public static List<JObject> Rolls(Store s) => s.Table("TBM_ROLL").Concat(s.Table("TBM_ROLL_PG").Select(r => (string)r["ROLL_ID"]).Distinct()
            .Where(id => s.Find("TBM_ROLL", "ROLL_ID", id) == null).Select(id => new JObject { ["ROLL_ID"] = id, ["ROLL_NAME"] = id })).ToList();

        private static ApiResponse LoadUsers(Store s)
        {
            List<JObject> rolls = Rolls(s);
            var users = s.Table("TBM_USER").Select(u =>
            {
                string id = (string)u["USER_ID"];
                var groups = s.Where("TBM_USER_MEMBER", "USER_ID", id).Select(m => (string)m["GROUP_ID"]).ToList();
                string kana = (string)u["USER_KANA"] ?? "";
                return new JObject
                {
                    ["USER_ID"] = id, ["USER_NAME"] = u["USER_NAME"], ["NAME_DISP"] = u["USER_NAME"], ["USER_FURIGANA"] = kana, ["USER_KANA"] = kana,
                    ["MAIL_ADDRESS"] = u["MAIL_ADDRESS"] ?? "", ["PASSWORD"] = u["PASSWORD"], ["INIT_PASSWORD"] = "",
                    ["ADMIN_FLG"] = u["ADMIN_FLG"] ?? "0", ["AUTHORITY_KBN"] = u["ADMIN_FLG"] ?? "0", ["ROLL_UPDATE_FLG"] = u["ROLL_UPDATE_FLG"] ?? "0",
                    ["ROLL_ID"] = u["ROLL_ID"], ["ROLL_NAME"] = rolls.FirstOrDefault(r => (string)r["ROLL_ID"] == (string)u["ROLL_ID"])?["ROLL_NAME"],
                    ["PRINT_CONTROL_ID"] = u["PRINT_CONTROL"] ?? "", ["PRINT_CONTROL"] = u["PRINT_CONTROL"] ?? "", ["DEL_FLG"] = u["DEL_FLG"] ?? "0",
                    ["ACCESS_NO_FLG"] = u["ACCESS_NO_FLG"] ?? "0", ["UNLOCK_FLG"] = "0", ["SSO_RELATION"] = u["SSO_RELATION"] ?? "0",
                    ["NIDANKAI_KBN"] = u["TWO_FACTOR_FLG"] ?? "0", ["KOZA_LOCK_KBN"] = u["KOZA_LOCK_KBN"] ?? "0", ["RESET_KBN"] = u["RESET_PASSWORD_FLG"] ?? "0",
                    ["PASSWORD_CHANGE_DATE"] = u["PASSWORD_CHANGE_DATE"] ?? "", ["MAIL_CONFIRM_KBN"] = "1", ["CHG_USER_PASS_FLG"] = "",
                    ["LAST_PASSWORD_UPDATE_DATE"] = u["PASSWORD_CHANGE_DATE"] ?? "", ["FALSE_COUNT"] = u["FALSE_COUNT"] ?? "0", ["FALSE_LOGIN_DATE"] = u["FALSE_LOGIN_DATE"] ?? "",
                    ["LAST_LOGIN_DATE"] = u["LOGIN_DATE"] ?? "", ["LAST_LOGIN_DATE_DISP"] = DateTime.TryParseExact((string)u["LOGIN_DATE"], "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime login)
                        ? login.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) : "",
                    ["GROUP_ID"] = string.Join(GROUP_SEPARATOR, groups),
                    ["GROUP_NAME"] = string.Join(",", groups.Select(g => (string)s.Find("TBM_USER_GROUP", "GROUP_ID", g)?["GROUP_NAME"])),
                };
            });
            var programs = s.Table("TBM_ROLL_PG").GroupBy(r => (string)r["PG_ID"]).Select(g => new JObject { ["PG_ID"] = g.Key, ["PG_NAME"] = g.First()["PG_NAME"] });
            var rollPg = s.Table("TBM_ROLL_PG").Select(r => new JObject
            {
                ["ROLL_ID"] = r["ROLL_ID"], ["ROLL_NAME"] = rolls.First(x => (string)x["ROLL_ID"] == (string)r["ROLL_ID"])["ROLL_NAME"],
                ["PG_ID"] = r["PG_ID"], ["PG_AUTH_ID"] = r["PG_AUTH_ID"],
            });
            // roles without any right yet still show
            var noRights = rolls.Where(r => !s.Where("TBM_ROLL_PG", "ROLL_ID", (string)r["ROLL_ID"]).Any())
                .Select(r => new JObject { ["ROLL_ID"] = r["ROLL_ID"], ["ROLL_NAME"] = r["ROLL_NAME"], ["PG_ID"] = "", ["PG_AUTH_ID"] = null });
            return ApiResponse.Ok(new JObject
            {
                ["GroupList"] = new JArray(s.Table("TBM_USER_GROUP").Where(g => g["GROUP_ID"] != null).Select(g => new JObject
                {
                    ["GROUP_ID"] = g["GROUP_ID"], ["PARENT_GROUP_ID"] = g["PARENT_GROUP_ID"] ?? "", ["VIEW_NO"] = (string)(g["VIEW_NO"] ?? g["SORT_KEY"]) ?? "", ["GROUP_NAME"] = g["GROUP_NAME"],
                })),
                ["UserList"] = new JArray(users),
                ["PrintControlList"] = Kubun(s, "PRINT_CONTROL"),
                ["AccessList"] = new JArray(Kubun(s, "PG_AUTH").Select(k => new JObject { ["PG_AUTH_ID"] = k["KUBUN_ID"], ["KOMOKU_NAME"] = k["KOMOKU_NAME"] })),
                ["ProgrameIDList"] = new JArray(programs),
                ["RollPgList"] = new JArray(rollPg.Concat(noRights)),
            });
        }

        /// <summary>P_AFT1 SAVE_USERGROUP: groups, memberships, users (added or changed, disabled), roles and their rights</summary>
        private static ApiResponse SaveUsers(Store s, ApiRequest req)
        {
            var newIds = new Dictionary<string, string>();
            string GroupId(string id) => id != null && newIds.TryGetValue(id, out var n) ? n : id;
            foreach (var g in Rows(req, "RegistGroup").Where(g => V(g, "GROUP_ID").StartsWith("NEW_")))
                s.Table("TBM_USER_GROUP").Add(new JObject { ["GROUP_ID"] = newIds[V(g, "GROUP_ID")] = s.NextId("TBM_USER_GROUP", "GROUP_ID", "UG") });
            foreach (var g in Rows(req, "RegistGroup"))
            {
                string id = GroupId(V(g, "GROUP_ID"));
                JObject row = s.Find("TBM_USER_GROUP", "GROUP_ID", id);
                if (row == null) s.Table("TBM_USER_GROUP").Add(row = new JObject { ["GROUP_ID"] = id });
                row["PARENT_GROUP_ID"] = GroupId(V(g, "PARENT_GROUP_ID")) ?? "";
                row["VIEW_NO"] = V(g, "VIEW_NO");
                row["GROUP_NAME"] = V(g, "GROUP_NAME");
            }
            foreach (string id in Rows(req, "DeleteGroup").Select(g => V(g, "GROUP_ID")))
            {
                s.Table("TBM_USER_GROUP").RemoveAll(r => (string)r["GROUP_ID"] == id);
                s.Table("TBM_USER_MEMBER").RemoveAll(r => (string)r["GROUP_ID"] == id);
            }
            foreach (var m in Rows(req, "DeleteGroupMember"))
                s.Table("TBM_USER_MEMBER").RemoveAll(r => (string)r["GROUP_ID"] == GroupId(V(m, "GROUP_ID")) && (string)r["USER_ID"] == V(m, "USER_ID"));
            foreach (var m in Rows(req, "RegistGroupMember"))
                s.Table("TBM_USER_MEMBER").Add(new JObject { ["GROUP_ID"] = GroupId(V(m, "GROUP_ID")), ["USER_ID"] = V(m, "USER_ID") });

            foreach (var u in Rows(req, "RegistUser"))
            {
                JObject row = s.Find("TBM_USER", "USER_ID", V(u, "USER_ID"));
                if (row == null) s.Table("TBM_USER").Add(row = new JObject { ["USER_ID"] = V(u, "USER_ID"), ["TWO_FACTOR_FLG"] = "0", ["RESET_PASSWORD_FLG"] = "0" });
                if (!string.IsNullOrEmpty(V(u, "USER_NAME"))) row["USER_NAME"] = V(u, "USER_NAME");
                row["USER_KANA"] = V(u, "USER_FURIGANA") ?? "";
                row["MAIL_ADDRESS"] = V(u, "MAIL_ADDRESS") ?? "";
                row["ADMIN_FLG"] = V(u, "ADMIN_FLG") ?? "0";
                row["ROLL_UPDATE_FLG"] = V(u, "ROLL_UPDATE_FLG") ?? "0";
                row["PRINT_CONTROL"] = V(u, "PRINT_CONTROL_ID") ?? "";
                row["ROLL_ID"] = V(u, "ROLL_ID");
                row["DEL_FLG"] = V(u, "DEL_FLG") ?? "0";
                row["ACCESS_NO_FLG"] = V(u, "ACCESS_NO_FLG") ?? "0";
                row["TWO_FACTOR_FLG"] = V(u, "NIDANKAI_KBN") ?? "0";
                row["RESET_PASSWORD_FLG"] = V(u, "RESET_KBN") ?? "0";
                // unticking the lock or the unlock flag lifts a lock, and the misses count anew
                string locked = V(u, "UNLOCK_FLG") == "1" ? "0" : V(u, "KOZA_LOCK_KBN") ?? "0";
                if (locked == "0" && "1".Equals((string)row["KOZA_LOCK_KBN"])) row["FALSE_COUNT"] = "0";
                row["KOZA_LOCK_KBN"] = locked;
                string password = V(u, "PASSWORD");
                if (!string.IsNullOrEmpty(password) && password != (string)row["PASSWORD"])
                {
                    row["PASSWORD"] = password;
                    row["PASSWORD_CHANGE_DATE"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                    // a reset sets the password to the hash of the initial one: it is mailed and must be changed at the next sign-in
                    bool reset = UserHandlers.Hash(V(u, "INIT_PASSWORD")) == password;
                    row["RESET_PASSWORD_FLG"] = reset ? "1" : "0";
                    if (reset) s.Table("TBW_MAIL").Add(new JObject { ["TO"] = row["MAIL_ADDRESS"], ["USER_ID"] = row["USER_ID"], ["BODY"] = "Password: " + V(u, "INIT_PASSWORD") });
                }
            }
            foreach (var u in Rows(req, "InitUserList")) { JObject row = s.Find("TBM_USER", "USER_ID", V(u, "USER_ID")); if (row != null) row["DEL_FLG"] = "1"; }

            foreach (var r in Rows(req, "RegistProgrameId")) s.Table("TBM_ROLL").Add(new JObject { ["ROLL_ID"] = V(r, "ROLL_ID"), ["ROLL_NAME"] = V(r, "ROLL_NAME") });
            foreach (var r in Rows(req, "RegistPrintControl"))
            {
                JObject row = s.Find("TBM_ROLL", "ROLL_ID", V(r, "ROLL_ID"));
                if (row == null) s.Table("TBM_ROLL").Add(row = new JObject { ["ROLL_ID"] = V(r, "ROLL_ID") });
                row["ROLL_NAME"] = V(r, "ROLL_NAME");
            }
            foreach (string id in Rows(req, "RegistAccess").Concat(Rows(req, "DeleteRollPg")).Select(r => V(r, "ROLL_ID")))
            {
                s.Table("TBM_ROLL").RemoveAll(r => (string)r["ROLL_ID"] == id);
                s.Table("TBM_ROLL_PG").RemoveAll(r => (string)r["ROLL_ID"] == id);
            }
            foreach (var r in Rows(req, "RegistRollPg").Concat(Rows(req, "UpdateRollPg")))
            {
                JObject row = s.Table("TBM_ROLL_PG").FirstOrDefault(x => (string)x["ROLL_ID"] == V(r, "ROLL_ID") && (string)x["PG_ID"] == V(r, "PG_ID"));
                if (string.IsNullOrEmpty(V(r, "PG_AUTH_ID"))) { if (row != null) s.Table("TBM_ROLL_PG").Remove(row); continue; }
                if (row == null)
                {
                    string name = (string)s.Find("TBM_ROLL_PG", "PG_ID", V(r, "PG_ID"))?["PG_NAME"] ?? V(r, "PG_ID");
                    s.Table("TBM_ROLL_PG").Add(row = new JObject { ["ROLL_ID"] = V(r, "ROLL_ID"), ["PG_ID"] = V(r, "PG_ID"), ["PG_NAME"] = name });
                }
                row["PG_AUTH_ID"] = int.Parse(V(r, "PG_AUTH_ID"), CultureInfo.InvariantCulture);
            }
            var res = ApiResponse.Message(SAVED);
            res.Json["UserPrint"] = s.Find("TBM_USER", "USER_ID", (string)req.User["USER_ID"])?["PRINT_CONTROL"] ?? "";
            return res;
        }

        private static ApiResponse SavePolicy(Store s, ApiRequest req)
        {
            if (s.Table("TBM_PASSWORD_POLICY").Count == 0) s.Table("TBM_PASSWORD_POLICY").Add(new JObject());
            JObject policy = s.Table("TBM_PASSWORD_POLICY")[0];
            foreach (string key in new[] { "PASS_YUKOKIGEN", "NEW_PASS_YUKOKIGEN", "MISS_LOGIN_COUNT", "TEXT_MESSAGE_DISP_DATE", "MAIL_SEND_DATE", "MAIL_SEND_INTERVAL", "MAIL_SUBJECT", "MAIL_TEXT" })
                policy[key] = req.P(key) ?? "";
            return ApiResponse.Message(SAVED);
        }

        /// <summary>Attribute groups (TBM_ZOKUSEI_GROUP), the items (TBM_ZOKUSEI_KOMOKU) and which group uses which item (TBM_ZOKUSEI_SET)</summary>
        private static ApiResponse Zokusei(Store s, ApiRequest req)
        {
            string type = req.P("ProcType"), groupId = req.P("ZOKUSEI_GROUP_ID"), name = req.P("ZOKUSEI_GROUP_NAME");
            var res = new JObject();
            if (type == "INSERT_GROUP" || type == "UPDATE_GROUP_NAME")
            {
                if (s.Table("TBM_ZOKUSEI_GROUP").Any(g => (string)g["ZOKUSEI_GROUP_NAME"] == name && (string)g["ZOKUSEI_GROUP_ID"] != groupId))
                    return ApiResponse.Message(GROUP_NAME_USED, name);
                JObject group = type == "INSERT_GROUP" ? null : s.Find("TBM_ZOKUSEI_GROUP", "ZOKUSEI_GROUP_ID", groupId);
                if (group == null && type == "UPDATE_GROUP_NAME") return ApiResponse.Message("E0010");
                if (group == null)
                {
                    int next = s.Table("TBM_ZOKUSEI_GROUP").Select(g => ((string)g["ZOKUSEI_GROUP_ID"]).TrimStart('G')).Select(n => int.TryParse(n, out int i) ? i : 0).DefaultIfEmpty(0).Max() + 1;
                    s.Table("TBM_ZOKUSEI_GROUP").Add(group = new JObject { ["ZOKUSEI_GROUP_ID"] = "G" + next.ToString("D2"), ["SORT_KEY"] = next });
                }
                group["ZOKUSEI_GROUP_NAME"] = name;
                group["DATA_KBN"] = req.P("DATA_KBN") ?? "";
            }
            else if (type == "UPDATE_SET")
            {
                string komokuId = req.P("ZOKUSEI_KOMOKU_ID");
                if (s.Find("TBM_ZOKUSEI_GROUP", "ZOKUSEI_GROUP_ID", groupId) == null || string.IsNullOrEmpty(komokuId)) return ApiResponse.Message("E0010");
                JObject set = s.Table("TBM_ZOKUSEI_SET").FirstOrDefault(x => (string)x["ZOKUSEI_GROUP_ID"] == groupId && (string)x["ZOKUSEI_KOMOKU_ID"] == komokuId);
                if (req.P("USE_FLG") == "0") s.Table("TBM_ZOKUSEI_SET").Remove(set);
                else
                {
                    if (set == null) s.Table("TBM_ZOKUSEI_SET").Add(set = new JObject { ["ZOKUSEI_GROUP_ID"] = groupId, ["ZOKUSEI_KOMOKU_ID"] = komokuId });
                    set["MUST_INPUT_FLG"] = req.P("MUST_INPUT_FLG") ?? "0";
                    set["UPDATE_DISABLED_FLG"] = req.P("UPDATE_DISABLED_FLG") ?? "0";
                }
                res["ZokuseiSetList"] = new JArray(s.Table("TBM_ZOKUSEI_SET"));
                return ApiResponse.Ok(res);
            }
            res["ZokuseiGroupList"] = new JArray(s.Table("TBM_ZOKUSEI_GROUP").OrderBy(g => (int?)g["SORT_KEY"] ?? 0)
                .Select(g => new JObject { ["ZOKUSEI_GROUP_ID"] = g["ZOKUSEI_GROUP_ID"], ["ZOKUSEI_GROUP_NAME"] = g["ZOKUSEI_GROUP_NAME"] }));
            res["ZokuseiGroupPList"] = new JArray(s.Table("TBM_ZOKUSEI_GROUP").Select(g => new JObject { ["ZOKUSEI_GROUP_ID"] = g["ZOKUSEI_GROUP_ID"], ["DATA_KBN"] = g["DATA_KBN"] ?? "" }));
            if (type == "INIT")
            {
                res["ZokuseiKomokuList"] = new JArray(s.Table("TBM_ZOKUSEI_KOMOKU").GroupBy(k => (string)k["ZOKUSEI_KOMOKU_ID"]).Select(g => new JObject
                    { ["ZOKUSEI_KOMOKU_ID"] = g.Key, ["ZOKUSEI_KOMOKU_NAME"] = g.First()["ZOKUSEI_KOMOKU_NAME"], ["LABEL_SPAN"] = g.First()["LABEL_SPAN"] ?? "0" }));
                res["ZokuseiSetList"] = new JArray(s.Table("TBM_ZOKUSEI_SET"));
                res["ZokuseiSelectList"] = new JArray(s.Table("TBM_ZOKUSEI_SELECT"));
                res["DataKbnList"] = new JArray(Kubun(s, "DATA_KIND").Select(k => new JObject { ["DATA_KIND"] = k["KUBUN_ID"], ["KOMOKU_NAME"] = k["KOMOKU_NAME"] }));
            }
            return ApiResponse.Ok(res);
        }
    }
}
