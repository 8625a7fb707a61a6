/*
 * Error IDs as enum members whose ToString() name is the message key, so renaming a member changes
 * the lookup.
 */
namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// メッセージIDの定数。名前そのもの（ToString()）がメッセージ表のキーになる。
    /// </summary>
    public static class DmsConstMessage
    {
        /// <summary>エラーメッセージID</summary>
        public enum ErrorId
        {
            E0001,
            E0023,
            E0054,
            ES0004,
            ES0005,
            ES0017,
            ES0018,
        }
    }
}
