// Stands in for the product's web API server: applications for approval (Shinsei LOAD/REGIST), the list
// of applications (Shonin SEARCH), approve (Shonin Delete), send back (Sashimodoshi), cancel (ShinseiCancel),
// self-approval (SelfApproval LOAD/REGIST) and the user's previous values (CloseableUserControl Select).
// An application is a TBW_SHONIN row with the approvers per level (SHONIN_KBN_LVi, SHONIN_USER_ID_LVi,
// STATUS_LVi: "0" waiting, "1" current, "2" approved, "3" sent back); STATE is ACTIVE, DONE, REMANDED or CANCELED.
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class ApprovalHandlers
    {
        public const int LEVELS = 10;
        /// <summary>The application changed meanwhile (the client disables its buttons)</summary>
        public const string STATE_CHANGED = "EP0001";
        /// <summary>A record that is in an application or approved already (no text in the seed, so the id shows)</summary>
        public const string NOT_APPLICABLE = "E0061";
        public const string NOT_FOUND = "E0010";

        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["Shinsei/LOAD"] = req => Load(s, req);
            server.Handlers["Shinsei/REGIST"] = req => Apply(s, req);
            server.Handlers["Shonin/SEARCH"] = req => Search(s, req);
            server.Handlers["Shonin/Delete"] = req => Step(s, req, false);
            server.Handlers["Sashimodoshi/UPDATE"] = req => Step(s, req, true);
            server.Handlers["ShinseiCancel/Delete"] = req => Cancel(s, req);
            server.Handlers["SelfApproval/LOAD"] = req => ApiResponse.Ok(new JObject { ["ErrorList"] = Errors(s, Ids(req)) });
            server.Handlers["SelfApproval/REGIST"] = req => SelfApprove(s, req);
            server.Handlers["CloseableUserControl/Select"] = req => ApiResponse.Ok(new JObject
            {
                ["ZenkaitiValue"] = Previous(s, req, req.P("CONTROL"))?["VALUE"],
                ["LastShoninRouteID"] = Previous(s, req, "LastShoninRouteID")?["VALUE"],
            });
        }

        private static string Now() => DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        private static string Me(ApiRequest req) => (string)req.User?["USER_ID"];
        private static string[] Ids(ApiRequest req) => (req.Params["RecordIdList"] as JArray)?.Select(t => (string)t).ToArray() ?? new string[0];

        /// <summary>TBW_USER_PREVIOUS_VALUE: the value a user last gave a control</summary>
        private static JObject Previous(Store s, ApiRequest req, string control) =>
            s.Table("TBW_USER_PREVIOUS_VALUE").FirstOrDefault(r => (string)r["USER_ID"] == Me(req) && (string)r["CONTROL"] == control);

        private static void Remember(Store s, ApiRequest req, string control, string value)
        {
            if (string.IsNullOrEmpty(control)) return;
            JObject row = Previous(s, req, control);
            if (row == null) s.Table("TBW_USER_PREVIOUS_VALUE").Add(row = new JObject { ["USER_ID"] = Me(req), ["CONTROL"] = control });
            row["VALUE"] = value;
        }

        /// <summary>Records that can't be applied for: unknown, approved already or in an application</summary>
        private static JArray Errors(Store s, string[] ids) => new JArray(ids.Select(id => new { id, r = s.Find("TBW_RECORD", "RECORD_ID", id) })
            .Where(x => x.r == null || (string)x.r["STATUS"] != "WORK")
            .Select(x => new JObject { ["RECORD_ID"] = x.id, ["KAITEI_NO"] = x.r?["KAITEI_NO"], ["RECORD_NAME"] = x.r?["RECORD_NAME"], ["MessageId"] = x.r == null ? NOT_FOUND : NOT_APPLICABLE }));

        private static void SetRecords(Store s, JObject app, string status)
        {
            foreach (string id in app["RecordIdList"].Select(t => (string)t))
            {
                JObject r = s.Find("TBW_RECORD", "RECORD_ID", id);
                if (r == null) continue;
                r["STATUS"] = status;
                if (status == "APPROVED") r["APPROVED_KAITEI_NO"] = r["KAITEI_NO"];
            }
        }

        private static ApiResponse Load(Store s, ApiRequest req)
        {
            JObject app = s.Find("TBW_SHONIN", "REQUEST_ID", req.P("RequestId"));
            string[] ids = app != null ? app["RecordIdList"].Select(t => (string)t).ToArray() : Ids(req);
            if (ids.Length == 0 || !string.IsNullOrEmpty(req.P("RequestId")) && app == null) return ApiResponse.Message(NOT_FOUND);
            var records = ids.Select(id => s.Find("TBW_RECORD", "RECORD_ID", id)).Where(r => r != null).Select(r => new JObject
            {
                ["RECORD_ID"] = r["RECORD_ID"], ["KAITEI_NO"] = r["KAITEI_NO"], ["RECORD_NAME"] = r["RECORD_NAME"], ["ZUBAN"] = r["ZUBAN"],
                ["SECURITY"] = r["SECURITY"] ?? "0", ["DEL_CURRENT_FLG"] = r["DEL_FLG"] ?? "0",
            });
            var status = new JArray();
            if (app != null) { var row = new JObject(app); row.Remove("RecordIdList"); status.Add(row); }
            return ApiResponse.Ok(new JObject
            {
                ["RequestId"] = app?["REQUEST_ID"],
                ["ErrorList"] = app == null ? Errors(s, ids) : new JArray(),
                ["KbnMstList"] = new JArray(s.Where("TBM_KUBUN", "KUBUN_NAME", "SHONIN_KBN")),
                ["ShoninRouteList"] = new JArray(s.Table("TBM_SHONIN_ROUTE")),
                ["ShoninStatus"] = status,
                ["RecordListData"] = new JArray(records),
                ["UserList"] = new JArray(s.Table("TBM_USER").Where(u => (string)u["DEL_FLG"] != "1")
                    .Select(u => new JObject { ["USER_ID"] = u["USER_ID"], ["USER_NAME"] = u["USER_NAME"] })),
            });
        }

        private static ApiResponse Apply(Store s, ApiRequest req)
        {
            string[] ids = Ids(req);
            if (ids.Length == 0) return ApiResponse.Message(NOT_FOUND);
            if (Errors(s, ids).Count > 0) return ApiResponse.Message(NOT_APPLICABLE, string.Join(",", Errors(s, ids).Select(e => (string)e["RECORD_ID"])));
            var app = new JObject
            {
                ["REQUEST_ID"] = s.NextId("TBW_SHONIN", "REQUEST_ID", "S"), ["RecordIdList"] = new JArray(ids), ["STATE"] = "ACTIVE",
                ["SHONIN_ROUTE_ID"] = req.P("ShoninRouteID"), ["SHONIN_COMMENT"] = req.P("ShoninComment") ?? "", ["CC_FLG"] = req.P("CC_FLG"),
                ["LAST_UPDATE_USER"] = Me(req), ["LAST_UPDATE_DATETIME"] = Now(),
            };
            var route = new JObject();
            for (int i = 1; i <= LEVELS; i++)
                foreach (string key in new[] { "SHONIN_KBN_LV", "SHONIN_USER_ID_LV", "STATUS_LV", "SHONIN_COMMENT_LV", "SHONIN_TIME_LV" })
                {
                    app[key + i] = req.P(key + i) ?? "";
                    if (key.StartsWith("SHONIN_KBN") || key.StartsWith("SHONIN_USER")) route[key + i] = app[key + i];
                }
            if (string.IsNullOrEmpty((string)app["SHONIN_USER_ID_LV1"])) return ApiResponse.Message("E0002", "shoninUserLV1");
            if (req.P("RegistRouteFlg") == "1")
            {
                JObject own = s.Table("TBM_SHONIN_ROUTE").FirstOrDefault(r => (string)r["SHONIN_ROUTE_ID"] == req.P("ShoninRouteID") && (string)r["INSERT_USER"] == Me(req));
                if (own == null) s.Table("TBM_SHONIN_ROUTE").Add(own = new JObject { ["SHONIN_ROUTE_ID"] = s.NextId("TBM_SHONIN_ROUTE", "SHONIN_ROUTE_ID", "RT"), ["INSERT_USER"] = Me(req) });
                own.Merge(route);
                own["SHONIN_ROUTE_NAME"] = req.P("ShoninRouteName");
                app["SHONIN_ROUTE_ID"] = own["SHONIN_ROUTE_ID"];
            }
            s.Table("TBW_SHONIN").Add(app);
            SetRecords(s, app, "SHINSEI");
            Remember(s, req, "LastShoninRouteID", (string)app["SHONIN_ROUTE_ID"]);
            Remember(s, req, req.P("CONTROL"), req.P("CC_FLG"));
            return ApiResponse.Ok();
        }

        /// <summary>Applications waiting for the user (TargetKbn 0), the user's own (1) or both (2); completed ones only when asked</summary>
        private static ApiResponse Search(Store s, ApiRequest req)
        {
            string me = Me(req), kbn = req.P("TargetKbn") ?? "0";
            bool Waiting(JObject a) => Enumerable.Range(1, LEVELS).Any(i => (string)a["STATUS_LV" + i] == "1" && (string)a["SHONIN_USER_ID_LV" + i] == me);
            bool Mine(JObject a) => (string)a["LAST_UPDATE_USER"] == me;
            bool Involved(JObject a) => Mine(a) || Enumerable.Range(1, LEVELS).Any(i => (string)a["SHONIN_USER_ID_LV" + i] == me);
            var rows = s.Table("TBW_SHONIN")
                .Where(a => kbn == "0" ? Waiting(a) : kbn == "1" ? Mine(a) : Involved(a))
                .Where(a => (string)a["STATE"] == "ACTIVE" || req.P("WithCompleted") == "1")
                .Select(a => new JObject
                {
                    ["REQUEST_ID"] = a["REQUEST_ID"], ["STATE"] = a["STATE"],
                    ["USER_NAME"] = s.Find("TBM_USER", "USER_ID", (string)a["LAST_UPDATE_USER"])?["USER_NAME"] ?? a["LAST_UPDATE_USER"],
                    ["RECORD_NAME"] = string.Join(", ", a["RecordIdList"].Select(id => (string)s.Find("TBW_RECORD", "RECORD_ID", (string)id)?["RECORD_NAME"] ?? (string)id)),
                    ["SHONIN_COMMENT"] = a["SHONIN_COMMENT"], ["LAST_UPDATE_DATETIME"] = a["LAST_UPDATE_DATETIME"],
                });
            return ApiResponse.Ok(new JObject { ["ShoninStatusList"] = new JArray(rows) });
        }

        /// <summary>The application at its current level for this user, or null when it changed meanwhile</summary>
        private static JObject Current(Store s, ApiRequest req, out string level)
        {
            level = req.P("ShoninLevel");
            JObject app = s.Find("TBW_SHONIN", "REQUEST_ID", req.P("RequestId"));
            return app != null && (string)app["STATE"] == "ACTIVE" && (string)app["STATUS_LV" + level] == "1"
                   && (string)app["SHONIN_USER_ID_LV" + level] == Me(req) ? app : null;
        }

        /// <summary>Approve the current level (the next approver's turn, or done), or send the application back</summary>
        private static ApiResponse Step(Store s, ApiRequest req, bool sendBack)
        {
            JObject app = Current(s, req, out string level);
            if (app == null) return ApiResponse.Message(STATE_CHANGED);
            int lv = int.Parse(level);
            app["STATUS_LV" + lv] = sendBack ? "3" : "2";
            app["SHONIN_COMMENT_LV" + lv] = req.P("ShoninComment") ?? "";
            app["SHONIN_TIME_LV" + lv] = Now();
            bool next = !sendBack && lv < LEVELS && !string.IsNullOrEmpty((string)app["SHONIN_USER_ID_LV" + (lv + 1)]);
            if (next) app["STATUS_LV" + (lv + 1)] = "1";
            else
            {
                app["STATE"] = sendBack ? "REMANDED" : "DONE";
                SetRecords(s, app, sendBack ? "WORK" : "APPROVED");
            }
            Remember(s, req, req.P("CONTROL"), req.P("CC_FLG"));
            return ApiResponse.Ok();
        }

        /// <summary>The applicant withdraws an application no approver has acted on yet</summary>
        private static ApiResponse Cancel(Store s, ApiRequest req)
        {
            JObject app = s.Find("TBW_SHONIN", "REQUEST_ID", req.P("RequestId"));
            if (app == null || (string)app["STATE"] != "ACTIVE" || (string)app["STATUS_LV1"] != "1" || (string)app["LAST_UPDATE_USER"] != Me(req))
                return ApiResponse.Message(STATE_CHANGED);
            app["STATE"] = "CANCELED";
            app["LAST_UPDATE_DATETIME"] = Now();
            SetRecords(s, app, "WORK");
            return ApiResponse.Ok();
        }

        /// <summary>Approves the records that can be at once (a finished application by the user); the others come back in ErrorList</summary>
        private static ApiResponse SelfApprove(Store s, ApiRequest req)
        {
            JArray errors = Errors(s, Ids(req));
            string[] ids = Ids(req).Where(id => errors.All(e => (string)e["RECORD_ID"] != id)).ToArray();
            if (ids.Length > 0)
            {
                var app = new JObject
                {
                    ["REQUEST_ID"] = s.NextId("TBW_SHONIN", "REQUEST_ID", "S"), ["RecordIdList"] = new JArray(ids), ["STATE"] = "DONE",
                    ["SHONIN_COMMENT"] = req.P("ShoninComment") ?? "", ["LAST_UPDATE_USER"] = Me(req), ["LAST_UPDATE_DATETIME"] = Now(),
                    ["SHONIN_USER_ID_LV1"] = Me(req), ["STATUS_LV1"] = "2", ["SHONIN_TIME_LV1"] = Now(),
                };
                s.Table("TBW_SHONIN").Add(app);
                SetRecords(s, app, "APPROVED");
            }
            return ApiResponse.Ok(new JObject { ["ErrorList"] = errors });
        }
    }
}
