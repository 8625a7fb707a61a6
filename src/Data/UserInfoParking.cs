/*
 * Extends the shared user-info class with extra login handling. After a successful base login it
 * reads two flags from the response. If the base login fails with message id IP0001, it shows the
 * G8003P_Authenticate dialog, built from two values in the same response. The two flags decide
 * IsNeedForcePasswordReset, and two access-level checks decide IsExternalUser.
 */
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Window;
using System.Windows.Forms;

namespace DrawingManagementParking.Data
{
    public class UserInfoParking : DrawingManagementCommon.Data.UserInfo
    {
        public bool IsRuleExceptionUser { get; set; }
        public bool IsLoginAfterReset { get; set; }

        private enum Param : int
        {
            HakkoDate2FA,
            RandomKey2FA,
            ExceptionUserFlg,
            ResetPasswordFlg,
        }

        protected override bool doRequestCompProcLogin(DmsWebRequest req, string userId, bool isIdPassLogin = true)
        {
            if (base.doRequestCompProcLogin(req, userId, isIdPassLogin))
            {
                // A flag counts as set only when the string is exactly "1". Null, "0" or any other
                // text gives false, and calling "1".Equals avoids a null reference when the value
                // is missing.
                IsRuleExceptionUser = "1".Equals(req.DeserializeObject<string>(Param.ExceptionUserFlg));
                IsLoginAfterReset = "1".Equals(req.DeserializeObject<string>(Param.ResetPasswordFlg));
                return true;
            }
            else if ("IP0001".Equals(req.ResMessageId))
            {//二段階認証メッセージが出る場合

                // This path is reached only when the base login failed with that message id. The
                // dialog's OK result alone then decides success, and the two flag properties are
                // not read here.
                string randomKey = req.DeserializeObject<string>(Param.RandomKey2FA);
                string hakkoDate = req.DeserializeObject<string>(Param.HakkoDate2FA);
                G8003P_Authenticate g8003P = new G8003P_Authenticate(userId, randomKey, hakkoDate);
                g8003P.ShowDialog();

                if (g8003P.DialogResult == DialogResult.OK)
                {
                    return true;
                }
            }

            // Any other failure, or a dialog closed without OK, returns false.
            return false;
        }

        /// <summary>
        /// 外部電子フォルダ利用ユーザかどうか
        /// </summary>
        /// <returns></returns>
        public bool IsExternalUser()
        {
            if (checkAccessLevel(DrawingManagementCommon.Const.DmsCommonConstValue.FormId.FOLDER, DrawingManagementCommon.Const.DmsCommonConstValue.SECURITY.SECURITY_ALLOW)
                && checkAccessLevelOver(DrawingManagementCommon.Const.DmsCommonConstValue.FormId.EXTENGROUP_MNT, DrawingManagementCommon.Const.DmsCommonConstValue.SECURITY.SECURITY_ONLYREAD))
            {
                return true;
            }
            return false;
        }

        public bool IsNeedForcePasswordReset()
        {
            // For example, IsLoginAfterReset true with IsRuleExceptionUser false gives true, while
            // both true gives false.
            return (IsRuleExceptionUser == false && IsLoginAfterReset);
        }

    }
}
