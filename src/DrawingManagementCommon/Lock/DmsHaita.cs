/*
 * Takes and releases record locks through the RecordEdit web API. Lock and both UnLock overloads
 * go through Send. Send posts the process type and screen ID with either a lock kind and keys or a
 * list of existing lock rows, and reads back the server's HaitaList. A lock counts as taken only
 * when the call succeeded and every returned row belongs to the logged-in user. The list Lock
 * returns is what the list-based UnLock takes later.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Trans;
using Newtonsoft.Json;

namespace DrawingManagementCommon.Lock
{
    /// <summary>排他ロックの種類（ロックのキーの意味）</summary>
    public enum HAITA
    {
        /// <summary>
        /// Member names are sent as HaitaKbn through ToString, so renaming a member changes the
        /// value the server receives.
        /// </summary>
        COPY_REQUEST, COPY_REQUEST_LIST, CopyRequest, TBL_COPY_REQUEST, G012, Shijisho, ProhibitWindow, TORIKESHI, USER,
        DMS_COMMON_HINBAN,
    }

    /// <summary>排他ロック1件（サーバの HaitaList の行）</summary>
    public class DmsHaitaItem
    {
        /// <summary>ロックの種類（HAITA のメンバー名）</summary>
        public string HAITA_KBN { get; set; }
        /// <summary>ロックのキー（レコードID等）</summary>
        public string HAITA_KEY { get; set; }
        /// <summary>ロックした画面</summary>
        public string GAMEN_ID { get; set; }
        /// <summary>ロックしているユーザ</summary>
        public string USER_ID { get; set; }
        /// <summary>ロックしているユーザ名</summary>
        public string USER_NAME { get; set; }
        /// <summary>ログインユーザのロックか</summary>
        [JsonIgnore]
        public bool IsMine => USER_ID == UserInfo.GetInstance().UserId;
    }

    /// <summary>
    /// 排他ロックの取得・解除（RecordEdit の ProcType HAITA_LOCK / HAITA_UNLOCK）
    /// </summary>
    public static class DmsHaita
    {
        /// <summary>
        /// keys をロックし、そのロック一覧を返す。他のユーザがロック中なら null（showMessage ならサーバのメッセージを表示）。
        /// </summary>
        public static List<DmsHaitaItem> Lock(string gamenId, HAITA haita, string[] keys, bool showMessage)
        {
            var items = Send("HAITA_LOCK", gamenId, haita, keys, null, showMessage, out bool ok);
            // If any returned row belongs to another user, the whole request gives null, e.g.
            // locking two keys where one is held by someone else.
            return ok && items.All(i => i.IsMine) ? items : null;
        }

        /// <summary>keys のロックを解除する</summary>
        public static bool UnLock(string gamenId, HAITA haita, string[] keys, bool showMessage)
        {
            Send("HAITA_UNLOCK", gamenId, haita, keys, null, showMessage, out bool ok);
            return ok;
        }

        /// <summary>ロック一覧（自分のロック）を解除する</summary>
        public static bool UnLock(string gamenId, List<DmsHaitaItem> items)
        {
            // Only rows held by the current user are sent. A null list, or one with only other
            // users' rows, needs no server call and reports success.
            var mine = (items ?? new List<DmsHaitaItem>()).Where(i => i.IsMine).ToList();
            if (mine.Count == 0) return true;
            Send("HAITA_UNLOCK", gamenId, null, null, mine, false, out bool ok);
            return ok;
        }

        private static List<DmsHaitaItem> Send(string procType, string gamenId, HAITA? haita, string[] keys, List<DmsHaitaItem> items, bool showMessage, out bool ok)
        {
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), gamenId))
            {
                req.WebAPI = WebAPIDefine.RecordEdit;
                req.SetParams("ProcType", procType);
                req.SetParams("GamenId", gamenId);
                // Each parameter is sent only when supplied, so key-based calls carry HaitaKbn and
                // HaitaKeys and list-based calls carry HaitaList.
                if (haita != null) req.SetParams("HaitaKbn", haita.ToString());
                if (keys != null) req.SetParams("HaitaKeys", keys);
                if (items != null) req.SetParams("HaitaList", items);
                // Success needs both a completed post and an empty message ID. The post is told
                // not to show messages, so showMessage decides display here.
                ok = req.DoPostAsync(false, "").Result && string.IsNullOrWhiteSpace(req.ResMessageId);
                if (!ok && showMessage && !string.IsNullOrWhiteSpace(req.ResMessageId)) DMSMessageBox.ShowMessage(req.ResMessageId, (object[])req.ResMessageArgs);
                // A missing HaitaList becomes an empty list, so Send never returns null.
                return req.DeserializeObject<List<DmsHaitaItem>>("HaitaList") ?? new List<DmsHaitaItem>();
            }
        }
    }
}
