// Stand-in for the vendor library Stec.Common.MessageHandler: the one shared holder of the
// status-bar message that every form reads and writes.
namespace Stec.Common.MessageHandler
{
    public class MessageHandler
    {
        /// <summary>共有インスタンス</summary>
        public static MessageHandler I { get; } = new MessageHandler();

        /// <summary>ステータスバーに表示するメッセージ</summary>
        public string StatusMessage { get; set; } = string.Empty;
    }
}
