/*
 * Holds the logged-in user's identity, token and per-screen rights in one shared instance, filled
 * from the server's login response. Authenticate and AuthenticateTicket both go through Login,
 * which posts to the login API, stores the server's message and passes the response to the
 * overridable doRequestCompProcLogin. Only a response that carries a UserInfo object reaches
 * SetLoginUserInfo, which copies the fields and rebuilds AccessLevels. Screens then call
 * checkAccessLevel or checkAccessLevelOver. These look up a level by the form's numeric id, fall
 * back to the "*" entry, and otherwise use SECURITY.NONE.
 */
using System;
using System.Collections.Generic;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Trans;
using Newtonsoft.Json.Linq;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// ログイン情報（ユーザ、トークン、画面毎の権限）。システム毎に派生クラスを SetInstance する。
    /// ログインの応答: { UserInfo:{USER_ID, USER_NAME, USER_CODE, ADMIN_FLG, TOKEN, LOGIN_DATE}, Rights:{FormIdの数値:レベル, "*":既定} }
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// Shared by every caller of GetInstance. A derived instance installed by SetInstance
        /// replaces it for all of them.
        /// </summary>
        private static UserInfo instance;

        /// <summary>
        /// Replaces the shared instance outright. If null is passed, the next GetInstance creates a
        /// plain UserInfo.
        /// </summary>
        public static void SetInstance(UserInfo userInfo) => instance = userInfo;

        /// <summary>
        /// Creates a base UserInfo on first use, so callers always receive an instance.
        /// </summary>
        public static UserInfo GetInstance() => instance ?? (instance = new UserInfo());

        /// <summary>ログインユーザの名前</summary>
        public static string GetLoginUserName() => GetInstance().UserName;

        public string UserId { get; set; }
        public string UserName { get; set; }
        public string UserCode { get; set; }
        public bool AdminFlg { get; set; }
        /// <summary>ログインで発行されたトークン（WebAPI の呼び出し毎に送る。チケットログインのチケットにもなる）</summary>
        public string Token { get; set; }
        /// <summary>ログイン日時（yyyyMMddHHmmss、チケットログインの日付）</summary>
        public string LoginDate { get; set; }
        /// <summary>画面（FormId の数値）毎の権限レベル。"*" は一覧に無い画面のレベル。</summary>
        public Dictionary<string, int> AccessLevels { get; } = new Dictionary<string, int>();
        /// <summary>最後のログイン要求でサーバが返したメッセージ（ログイン画面が表示する）</summary>
        public string LoginMessageId { get; private set; }
        public string[] LoginMessageArgs { get; private set; }

        /// <summary>ID・パスワードでログインする</summary>
        public bool Authenticate(string userId, string password, string language, string pgId)
        {
            // An id/password login sends the caller's language and marks the login as id/password
            // for the response handler.
            return Login(userId, language, pgId, true, new Dictionary<string, string> { ["UserId"] = userId, ["Password"] = password });
        }

        /// <summary>チケット（前回ログインのトークンと日付）でログインする</summary>
        public bool AuthenticateTicket(string userId, string ticket, string date, string pgId)
        {
            // A ticket login uses the current application language and passes isIdPassLogin as
            // false.
            return Login(userId, SystemVariable.ApplicationLanguage, pgId, false, new Dictionary<string, string> { ["UserId"] = userId, ["Ticket"] = ticket, ["Date"] = date });
        }

        private bool Login(string userId, string language, string pgId, bool isIdPassLogin, Dictionary<string, string> prms)
        {
            // The request is tied to this UserInfo and is disposed once the response has been
            // handled.
            using (DmsWebRequest req = new DmsWebRequest(this, pgId))
            {
                req.WebAPI = CustomWebAPI.Login;
                req.Language = language;
                req.UserId = userId;
                foreach (var kv in prms) req.SetParams(kv.Key, kv.Value);
                // Blocks on the async post. If the transport fails, the method returns before
                // LoginMessageId and LoginMessageArgs are set, so the values from an earlier
                // attempt remain.
                if (!req.DoPostAsync(false, "").Result)
                {
                    return false;
                }
                // The message is stored even when the response has no user info, so the login
                // screen can show why the login was refused.
                LoginMessageId = req.ResMessageId;
                LoginMessageArgs = req.ResMessageArgs;
                return doRequestCompProcLogin(req, userId, isIdPassLogin);
            }
        }

        /// <summary>ログイン要求の応答処理。応答にユーザ情報があればログイン状態にして true。</summary>
        protected virtual bool doRequestCompProcLogin(DmsWebRequest req, string userId, bool isIdPassLogin = true)
        {
            // A missing or non-object UserInfo entry fails this check and leaves the current user
            // state unchanged.
            if (req.ResJson["UserInfo"] is JObject)
            {
                SetLoginUserInfo(req, userId, isIdPassLogin);
                return true;
            }
            return false;
        }

        /// <summary>ログイン応答からユーザ情報と権限を取り込む</summary>
        public void SetLoginUserInfo(DmsWebRequest req, string userId, bool isIdPassLogin)
        {
            JObject info = (JObject)req.ResJson["UserInfo"];
            // The server's USER_ID takes precedence. The id typed at login is used only when the
            // response has no USER_ID.
            UserId = (string)info["USER_ID"] ?? userId;
            UserName = (string)info["USER_NAME"];
            UserCode = (string)info["USER_CODE"];
            // Only the exact string "1" sets the admin flag. Null, "0" or any other value gives
            // false.
            AdminFlg = "1".Equals((string)info["ADMIN_FLG"]);
            Token = (string)info["TOKEN"];
            LoginDate = (string)info["LOGIN_DATE"];
            // Cleared first so rights from an earlier login never survive. A response without a
            // Rights object leaves the dictionary empty, and every screen then resolves to
            // SECURITY.NONE.
            AccessLevels.Clear();
            foreach (var p in (req.ResJson["Rights"] as JObject)?.Properties() ?? new JProperty[0])
            {
                // Each property name is a screen id as text, or "*". The cast throws if a value
                // cannot be read as an int.
                AccessLevels[p.Name] = (int)p.Value;
            }
        }

        /// <summary>画面の権限レベル。画面IDの数値で引く（同じ値の名前があるため）。無ければ "*"、それも無ければ権限なし。</summary>
        protected int getAccessLevel(FormId formId)
        {
            // Example: with Rights {"12":3,"*":1}, form id 12 gives 3 and any other form gives 1.
            // With no "*" entry, an unlisted form gets SECURITY.NONE.
            return AccessLevels.TryGetValue(((int)formId).ToString(), out int level) ? level
                 : AccessLevels.TryGetValue("*", out level) ? level : (int)SECURITY.NONE;
        }

        /// <summary>画面の権限が指定のレベルと同じか</summary>
        public bool checkAccessLevel(FormId formId, SECURITY security) => getAccessLevel(formId) == Convert.ToInt32(security);

        /// <summary>画面の権限が指定のレベル以上か</summary>
        public bool checkAccessLevelOver(FormId formId, SECURITY security) => getAccessLevel(formId) >= Convert.ToInt32(security);
    }
}
