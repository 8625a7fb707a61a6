// Stand-in for the vendor library Stec.Common.Exception (LogicException): the exception a
// screen throws for a business rule, carrying a message id and the message's arguments.
using Stec.Common.Log;

namespace Stec.Common.Exception
{
    /// <summary>業務エラー（メッセージIDと埋め込み引数を持つ）</summary>
    public class LogicException : System.Exception
    {
        public LogicException(string errorCode, params string[] args)
            : base(args == null || args.Length == 0 ? errorCode : errorCode + " (" + string.Join(", ", args) + ")")
        {
            this.ErrorCode = errorCode;
            this.Args = args ?? new string[0];
        }

        /// <summary>メッセージID</summary>
        public string ErrorCode { get; }

        /// <summary>メッセージへ埋め込む引数</summary>
        public string[] Args { get; }

        /// <summary>ログへ出力する</summary>
        public void OutputLog()
        {
            StecLogger.Log(this.GetType().Name + ": " + this.Message + System.Environment.NewLine + this.StackTrace);
        }
    }
}
