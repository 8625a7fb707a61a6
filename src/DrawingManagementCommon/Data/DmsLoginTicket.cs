/*
 * Saves the logged-in user's ID, token and login date as a JSON object in ticket.json, placed in
 * PrivateDataFileFolder or, when that is null, the system temp folder.
 */
using System.IO;
using Newtonsoft.Json.Linq;

namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// ログインチケット。ログインしたユーザID・トークン・日付を一時ファイル格納フォルダの ticket.json に書き、
    /// 次回のチケットログイン（UserInfo.AuthenticateTicket）に使えるようにする。
    /// </summary>
    public class DmsLoginTicket
    {
        /// <summary>チケットファイルのパス</summary>
        public static string TicketPath => Path.Combine(SystemVariable.PrivateDataFileFolder ?? Path.GetTempPath(), "ticket.json");

        /// <summary>ログイン中のユーザのチケットを書く</summary>
        public void writeTicketInfo()
        {
            UserInfo user = UserInfo.GetInstance();
            var json = new JObject { ["UserID"] = user.UserId, ["Ticket"] = user.Token, ["Date"] = user.LoginDate };
            // WriteAllText replaces any earlier ticket file.
            File.WriteAllText(TicketPath, json.ToString());
        }
    }
}
