/*
 * Holds message ID constants and helpers built on DMSMessageBox. IsCanContinu classifies an ID by
 * its first letter. MessageManager takes argument lists that mix an owner window, flags and text
 * and passes them to ShowMessage as an owner plus texts.
 */
using System.Linq;
using System.Windows.Forms;

namespace DrawingManagementCommon.Message
{
    /// <summary>
    /// メッセージIDとメッセージの判定
    /// </summary>
    public static class DmsMessage
    {
        /// <summary>対象データが存在しません</summary>
        public const string E0062 = "E0062";
        /// <summary>{0}が完了しました</summary>
        public const string I0001 = "I0001";
        public const string QP0001 = "QP0001";
        public const string QP0003 = "QP0003";
        public const string QS0004 = "QS0004";
        /// <summary>{0}を保存しました</summary>
        public const string ID_SUCCESS_SAVE = "I0002";
        /// <summary>保存に失敗しました。{0}</summary>
        public const string ID_ERROR_SAVE = "E0008";
        /// <summary>{0}の取得に失敗しました（続行可能）</summary>
        public const string ID_WARN_GET_FAILED = "W0001";
        /// <summary>{0}に失敗しました。{1}</summary>
        public const string ID_ERROR_PROC = "E0003";

        /// <summary>
        /// 処理を続行してよいメッセージか。メッセージ無し、またはエラー（E で始まる）以外なら真。
        /// </summary>
        public static bool IsCanContinu(string messageId) =>
            string.IsNullOrWhiteSpace(messageId) || char.ToUpperInvariant(messageId.Trim()[0]) != 'E';

        /// <summary>「[ID] 文言」の形のメッセージを返す</summary>
        public static string GetMessageWithId(string messageId, params object[] args) =>
            "[" + messageId + "] " + DMSMessageBox.GetMessage(messageId, args);
    }

    /// <summary>
    /// メッセージID（定数）
    /// </summary>
    public static class MessageID
    {
        /// <summary>{0}が完了しました</summary>
        public const string I0001 = DmsMessage.I0001;
    }

    /// <summary>
    /// メッセージ表示（引数に親画面・真偽値が混ざった旧形式の呼び出し）
    /// </summary>
    public static class MessageManager
    {
        /// <summary>
        /// メッセージを表示する。args のうち画面は親画面として、真偽値は読み捨て、それ以外は埋め込み文字列として扱う。
        /// </summary>
        public static DialogResult ShowMessageBox(string messageId, params object[] args)
        {
            // A null params array is treated as no arguments.
            args = args ?? new object[0];
            // The first window argument becomes the owner. Any other windows and all booleans are
            // dropped, e.g. (form, true, 'file') shows the message with the single insert 'file'.
            IWin32Window owner = args.OfType<IWin32Window>().FirstOrDefault();
            object[] texts = args.Where(a => !(a is IWin32Window) && !(a is bool)).ToArray();
            return DMSMessageBox.ShowMessage(owner, messageId, texts);
        }
    }
}
