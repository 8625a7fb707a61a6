// Stands in for the product's web API server: start-up settings, sign-in and two-factor codes.
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class LoginHandlers
    {
        /// <summary>Wrong user id or password (no text in the seed, so the id shows)</summary>
        public const string LOGIN_FAILED = "E0129";
        public const string NEED_2FA = "IP0001";
        public const string NO_MAIL_FOR_2FA = "EP0002";
        public const string CODE_NO_MATCH = "EP0003";
        public const string CODE_LIMIT = "EP0004";
        public const string CODE_EXPIRED = "EP0027";
        public const string NO_2FA_USER = "EP0029";
        private const string DATE_FORMAT = "yyyy/MM/dd HH:mm:ss";
        private const int CODE_MINUTES = 10, CODE_TRIES = 5;

        /// <summary>TBM_SYSTEM keys that SystemInit answers at the top level; all keys are also in "systems"</summary>
        private static readonly string[] TopLevel = { "systemname", "httptimeout", "httpfilesize", "manualrecordid", "testenvFlg", "testenvColor", "systemversion", "approvalRequestUpdateInterval" };

        private static readonly Random random = new Random();

        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["SystemInit"] = req => SystemInit(s);
            server.Handlers["UserLogin"] = req => UserLogin(s, req);
            server.Handlers["WS0058"] = req => Resend(s, req);
            server.Handlers["WS0059"] = req => Verify(s, req);
        }

        private static ApiResponse SystemInit(Store s)
        {
            var systems = new JObject();
            foreach (var row in s.Table("TBM_SYSTEM")) systems[(string)row["KEY"]] = row["VALUE"];
            var res = new JObject { ["systems"] = systems };
            foreach (string key in TopLevel) res[key] = systems[key];
            res["labels"] = new JArray(s.Table("TBM_LABEL"));
            res["messages"] = new JArray(s.Table("TBM_MESSAGE"));
            res["options"] = new JArray(s.Table("TBM_OPTION"));
            return ApiResponse.Ok(res);
        }

        /// <summary>Sign-in with Params UserId + Password, or UserId + Ticket + Date (the token and date of an earlier sign-in)</summary>
        private static ApiResponse UserLogin(Store s, ApiRequest req)
        {
            JObject user = s.Find("TBM_USER", "USER_ID", req.P("UserId"));
            // a deleted or locked user signs in no more
            if (user != null && ("1".Equals((string)user["DEL_FLG"]) || "1".Equals((string)user["KOZA_LOCK_KBN"]))) return ApiResponse.Message(LOGIN_FAILED);
            if (req.P("Ticket") != null)
            {
                bool valid = user != null && s.Sessions.TryGetValue(req.P("Ticket"), out var id) && id == (string)user["USER_ID"]
                             && req.P("Date") == (string)user["LOGIN_DATE"];
                return valid ? LoginAnswer(s, user) : ApiResponse.Message(LOGIN_FAILED);
            }
            if (user == null || !UserHandlers.PasswordMatches(user, req.P("Password")))
            {
                if (user != null) CountMiss(s, user);
                return ApiResponse.Message(LOGIN_FAILED);
            }
            user["FALSE_COUNT"] = "0";
            if ("1".Equals((string)user["TWO_FACTOR_FLG"]))
            {
                return IssueCode(s, user);
            }
            return LoginAnswer(s, user);
        }

        /// <summary>A wrong password: one more miss in a row; the policy's MISS_LOGIN_COUNT misses lock the account</summary>
        private static void CountMiss(Store s, JObject user)
        {
            int.TryParse((string)user["FALSE_COUNT"], out int misses);
            user["FALSE_COUNT"] = (++misses).ToString(CultureInfo.InvariantCulture);
            user["FALSE_LOGIN_DATE"] = DateTime.Now.ToString(DATE_FORMAT, CultureInfo.InvariantCulture);
            if (int.TryParse((string)s.Table("TBM_PASSWORD_POLICY").FirstOrDefault()?["MISS_LOGIN_COUNT"], out int limit) && limit > 0 && misses >= limit)
                user["KOZA_LOCK_KBN"] = "1";
        }

        /// <summary>Issues a two-factor code, "mails" it (TBW_MAIL and the console) and answers IP0001 with its key and time</summary>
        private static ApiResponse IssueCode(Store s, JObject user)
        {
            if (string.IsNullOrEmpty((string)user["MAIL_ADDRESS"])) return ApiResponse.Message(NO_MAIL_FOR_2FA);
            string userId = (string)user["USER_ID"];
            s.Table("TBW_2FA").RemoveAll(r => (string)r["USER_ID"] == userId);
            var row = new JObject
            {
                ["USER_ID"] = userId,
                ["RANDOM_KEY"] = Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant(),
                ["HAKKO_DATE"] = DateTime.Now.ToString(DATE_FORMAT, CultureInfo.InvariantCulture),
                ["CODE"] = random.Next(0, 1000000).ToString("D6"),
                ["TRIES"] = 0,
            };
            s.Table("TBW_2FA").Add(row);
            s.Table("TBW_MAIL").Add(new JObject { ["TO"] = user["MAIL_ADDRESS"], ["USER_ID"] = userId, ["BODY"] = "Code: " + row["CODE"] });
            Console.WriteLine("2FA code for " + userId + " <" + user["MAIL_ADDRESS"] + ">: " + row["CODE"]);
            var res = ApiResponse.Message(NEED_2FA);
            res.Json["RandomKey2FA"] = row["RANDOM_KEY"];
            res.Json["HakkoDate2FA"] = row["HAKKO_DATE"];
            return res;
        }

        private static ApiResponse Resend(Store s, ApiRequest req)
        {
            JObject user = s.Find("TBM_USER", "USER_ID", req.P("UserIdInput"));
            return user == null || !"1".Equals((string)user["TWO_FACTOR_FLG"]) ? ApiResponse.Message(NO_2FA_USER) : IssueCode(s, user);
        }

        private static ApiResponse Verify(Store s, ApiRequest req)
        {
            string userId = req.P("UserIdInput");
            JObject pending = s.Table("TBW_2FA").FirstOrDefault(r => (string)r["USER_ID"] == userId
                && (string)r["RANDOM_KEY"] == req.P("RandomKey2FA") && (string)r["HAKKO_DATE"] == req.P("HakkoDate2FA"));
            JObject user = s.Find("TBM_USER", "USER_ID", userId);
            if (pending == null || user == null) return ApiResponse.Message(NO_2FA_USER);
            DateTime issued = DateTime.ParseExact((string)pending["HAKKO_DATE"], DATE_FORMAT, CultureInfo.InvariantCulture);
            if (DateTime.Now > issued.AddMinutes(CODE_MINUTES))
            {
                s.Table("TBW_2FA").Remove(pending);
                return ApiResponse.Message(CODE_EXPIRED);
            }
            if ((string)pending["CODE"] != (req.P("UserInputCode2FA") ?? "").Trim())
            {
                pending["TRIES"] = (int)pending["TRIES"] + 1;
                if ((int)pending["TRIES"] < CODE_TRIES) return ApiResponse.Message(CODE_NO_MATCH);
                s.Table("TBW_2FA").Remove(pending);
                return ApiResponse.Message(CODE_LIMIT);
            }
            s.Table("TBW_2FA").Remove(pending);
            return LoginAnswer(s, user);
        }

        /// <summary>The signed-in answer: UserInfo (with a new token), Rights per screen (TBM_ROLL_PG of the user's role) and the flags</summary>
        private static ApiResponse LoginAnswer(Store s, JObject user)
        {
            string token = Guid.NewGuid().ToString("N");
            string userId = (string)user["USER_ID"];
            foreach (var old in s.Sessions.Where(kv => kv.Value == userId).Select(kv => kv.Key).ToList()) s.Sessions.Remove(old);
            s.Sessions[token] = userId;
            user["LOGIN_DATE"] = DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            var rights = new JObject();
            foreach (var r in s.Where("TBM_ROLL_PG", "ROLL_ID", (string)user["ROLL_ID"])) rights[(string)r["PG_ID"]] = (int)r["PG_AUTH_ID"];
            return ApiResponse.Ok(new JObject
            {
                ["UserInfo"] = new JObject
                {
                    ["USER_ID"] = userId,
                    ["USER_NAME"] = user["USER_NAME"],
                    ["USER_CODE"] = user["USER_CODE"],
                    ["ADMIN_FLG"] = user["ADMIN_FLG"],
                    ["TOKEN"] = token,
                    ["LOGIN_DATE"] = user["LOGIN_DATE"],
                },
                ["Rights"] = rights,
                ["ExceptionUserFlg"] = user["EXCEPTION_FLG"] ?? "0",
                ["ResetPasswordFlg"] = user["RESET_PASSWORD_FLG"] ?? "0",
            });
        }
    }
}
