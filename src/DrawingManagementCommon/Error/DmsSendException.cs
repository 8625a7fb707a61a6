/*
 * Reports exceptions in two ways. A LogicException only shows its own message to the user. Any
 * other exception is logged at FATAL level with the user and form, and doAsyncShow also shows it.
 * Despite the names, both methods do their work synchronously, and doAsync returns an already
 * completed task.
 */
using System;
using System.Threading.Tasks;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Log;

namespace DrawingManagementCommon.Error
{
    /// <summary>
    /// 例外の通知。ログに記録する（doAsyncShow は利用者にも表示する）。
    /// </summary>
    public static class DmsSendException
    {
        /// <summary>例外をログに記録する（業務エラーはメッセージを表示する）</summary>
        public static Task doAsync(Exception ex, string userId, string formName)
        {
            // 入力チェックなどの業務エラー（LogicException）は利用者にそのメッセージを表示する
            if (ex is Stec.Common.Exception.LogicException) { DMSMessageBox.ShowMessage(ex); return Task.CompletedTask; }
            // The log line carries the user id and form name ahead of the full exception text.
            Logger.Output($"user={userId} form={formName} {ex}", formName, LogLevels.FATAL);
            return Task.CompletedTask;
        }

        /// <summary>例外をログに記録し、メッセージを表示する</summary>
        public static void doAsyncShow(Exception ex, string formName)
        {
            string userId = null;
            // Any failure while reading the current user is swallowed, so reporting cannot throw
            // from here; the user id in the log is then null.
            try { userId = UserInfo.GetInstance()?.UserId; } catch (Exception) { }
            doAsync(ex, userId, formName);
            // A LogicException has already been shown inside doAsync, so it is skipped here to
            // avoid showing it twice.
            if (!(ex is Stec.Common.Exception.LogicException)) DMSMessageBox.ShowMessage(ex);
        }
    }
}
