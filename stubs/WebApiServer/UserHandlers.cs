// Stands in for the product's web API server: the Common API's user procs (P01 load the signed-in
// user, P34 check a new password, P03 save the user), used by the user's own settings dialog and by
// the forced password change after sign-in.
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class UserHandlers
    {
        public const string SAVED = "I0001";
        /// <summary>The new password is the current one</summary>
        public const string SAME_PASSWORD = "EP0025";

        public static void Register(ApiServer server)
        {
            Store s = server.Store;
            server.Handlers["Common"] = req =>
            {
                if (req.User == null) return ApiResponse.Message(LoginHandlers.LOGIN_FAILED);
                switch ((string)req.Body["ProcId"])
                {
                    case "P01": return LoadUser(s, req);
                    case "P34": return CheckPassword(s, req);
                    case "P03": return SaveUser(s, req);
                    default: return null;
                }
            };
        }

        /// <summary>The client sends a new password as the SHA-256 hex of its text; the seed holds plain text.</summary>
        public static string Hash(string text)
        {
            using (var sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")).Select(b => b.ToString("x2")));
        }

        /// <summary>Whether a typed password (plain, as at sign-in) matches the stored one (plain or hashed)</summary>
        public static bool PasswordMatches(JObject user, string typed)
        {
            string stored = (string)user["PASSWORD"];
            return !string.IsNullOrEmpty(typed) && (typed == stored || Hash(typed) == stored);
        }

        /// <summary>A user the caller may read or change: themself, or anyone for an administrator</summary>
        private static JObject Target(Store s, ApiRequest req)
        {
            JObject user = s.Find("TBM_USER", "USER_ID", req.P("USER_ID"));
            bool allowed = user != null && (user == req.User || "1".Equals((string)req.User["ADMIN_FLG"]));
            return allowed ? user : null;
        }

        private static ApiResponse LoadUser(Store s, ApiRequest req)
        {
            JObject u = Target(s, req);
            if (u == null) return ApiResponse.Message("E0010");
            var row = new JObject
            {
                ["USER_ID"] = u["USER_ID"], ["USER_NAME"] = u["USER_NAME"], ["NAME_DISP"] = u["USER_NAME"],
                ["USER_KANA"] = u["USER_KANA"] ?? "", ["MAIL_ADDRESS"] = u["MAIL_ADDRESS"] ?? "", ["PASSWORD"] = u["PASSWORD"],
                ["ROLL_ID"] = u["ROLL_ID"], ["ADMIN_FLG"] = u["ADMIN_FLG"] ?? "0", ["AUTHORITY_KBN"] = u["ADMIN_FLG"] ?? "0",
                ["DEL_FLG"] = u["DEL_FLG"] ?? "0", ["RESET_KBN"] = u["RESET_PASSWORD_FLG"] ?? "0", ["SSO_RELATION"] = u["SSO_RELATION"] ?? "0",
                ["PRINT_CONTROL"] = u["PRINT_CONTROL"] ?? "", ["NIDANKAI_KBN"] = u["TWO_FACTOR_FLG"] ?? "0", ["KOZA_LOCK_KBN"] = u["KOZA_LOCK_KBN"] ?? "0",
            };
            return ApiResponse.Ok(new JObject
            {
                ["USER"] = new JArray(row),
                ["RollList"] = new JArray(AdminHandlers.Rolls(s)),
                ["PrintControlList"] = new JArray(s.Where("TBM_KUBUN", "KUBUN_NAME", "PRINT_CONTROL")),
            });
        }

        /// <summary>P34: a new password (hashed) must differ from the current one</summary>
        private static ApiResponse CheckPassword(Store s, ApiRequest req)
        {
            JObject u = Target(s, req);
            if (u == null && s.Find("TBM_USER", "USER_ID", req.P("USER_ID")) == null) return ApiResponse.Ok(); // a user being added: nothing to compare
            if (u == null) return ApiResponse.Message("E0010");
            string stored = (string)u["PASSWORD"];
            return req.P("PASSWORD") == stored || req.P("PASSWORD") == Hash(stored) ? ApiResponse.Message(SAME_PASSWORD) : ApiResponse.Ok();
        }

        /// <summary>P03 SAVE_USER: stores the user's fields; a changed password clears the must-change flag unless a reset is asked</summary>
        private static ApiResponse SaveUser(Store s, ApiRequest req)
        {
            JObject u = Target(s, req);
            if (u == null) return ApiResponse.Message("E0010");
            bool admin = "1".Equals((string)req.User["ADMIN_FLG"]);
            void Copy(string from, string to) { if (req.Params[from] != null) u[to] = req.P(from) ?? ""; }
            Copy("NAME_DISP", "USER_NAME");
            Copy("USER_KANA", "USER_KANA");
            Copy("MAIL_ADDRESS", "MAIL_ADDRESS");
            Copy("PRINT_CONTROL", "PRINT_CONTROL");
            Copy("NIDANKAI_KBN", "TWO_FACTOR_FLG");
            if (admin)
            {
                Copy("ROLL_ID", "ROLL_ID");
                Copy("AUTHORITY_KBN", "ADMIN_FLG");
                Copy("DEL_FLG", "DEL_FLG");
                Copy("KOZA_LOCK_KBN", "KOZA_LOCK_KBN");
            }
            string password = req.P("PASSWORD");
            if (!string.IsNullOrEmpty(password) && password != (string)u["PASSWORD"])
            {
                u["PASSWORD"] = password;
                u["PASSWORD_CHANGE_DATE"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                u["RESET_PASSWORD_FLG"] = "0";
            }
            if ("1".Equals(req.P("RESET_KBN")) && admin) u["RESET_PASSWORD_FLG"] = "1";
            return ApiResponse.Message(SAVED);
        }
    }
}
