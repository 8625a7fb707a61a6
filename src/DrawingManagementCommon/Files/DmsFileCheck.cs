/*
 * Checks a local file before upload and stops at the first check that fails. The file must exist,
 * be non-empty, be no larger than DmsHttpClient.FileTransSize megabytes, and be openable for
 * reading while others may only read. The first failure chooses the message id and its arguments,
 * and the message is shown only when isShowMessage is set.
 */
using System.IO;
using DrawingManagementCommon.Trans;

namespace DrawingManagementCommon.Files
{
    /// <summary>
    /// 登録するファイルのチェック
    /// </summary>
    public static class DmsFileCheck
    {
        /// <summary>
        /// ファイルが登録できるか（存在する、空でない、転送できる大きさ（DmsHttpClient.FileTransSize MB）以下、他で書き込み中でない）。
        /// 不可のとき isShowMessage ならメッセージを表示する。
        /// </summary>
        public static bool CheckFile(string path, out FileInfo info, bool isShowMessage)
        {
            // A blank path leaves info null, so the existence check catches it and the caller
            // receives a null FileInfo.
            info = string.IsNullOrWhiteSpace(path) ? null : new FileInfo(path);
            string messageId = null;
            object[] args = { path };
            if (info == null || !info.Exists)
            {
                messageId = "E0099";
            }
            else if (info.Length == 0)
            {
                // E0102：{0} は空のファイルです
                messageId = "E0102";
                args = new object[] { info.Name };
            }
            else if (info.Length > (long)DmsHttpClient.GetInstance().FileTransSize * 1024 * 1024)
            {
                // E0100：ファイルサイズ {0}MB が上限 {1}MB を超えています
                messageId = "E0100";
                // Example: with FileTransSize 10 the limit is 10,485,760 bytes, and a
                // 12,582,912-byte file reports "12" against "10". The size is shown in whole
                // megabytes, rounded down.
                args = new object[] { (info.Length / 1048576).ToString("#,0"), DmsHttpClient.GetInstance().FileTransSize.ToString() };
            }
            else
            {
                try
                {
                    // Opening with FileShare.Read raises IOException when another process holds
                    // the file open for writing. The stream is closed at once.
                    using (info.Open(FileMode.Open, FileAccess.Read, FileShare.Read)) { }
                }
                catch (IOException)
                {
                    // This failure carries both the short name and the full path as arguments.
                    messageId = "E0094";
                    args = new object[] { info.Name, info.FullName };
                }
            }
            if (messageId == null) return true;
            if (isShowMessage) DMSMessageBox.ShowMessage(messageId, args);
            return false;
        }
    }
}
