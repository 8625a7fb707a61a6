/*
 * String message IDs whose values equal their names. MessageId is a non-static class, which lets
 * DmsCommonConstValue.MessageId derive from it and expose the same constants. The first letter
 * sets the dialog in DMSMessageBox.GetKind, so QP0002 opens Yes/No with a question icon and II0024
 * opens an information box.
 */
namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// メッセージID。値は名前そのもので、メッセージ表（SystemTables.Messages）のキーになる。
    /// 先頭の文字が種類を表す（E:エラー W:警告 Q,C:確認 I:情報）。
    /// </summary>
    public class MessageId
    {
        public const string E0001 = "E0001";
        public const string EP0026 = "EP0026";
        public const string ES0020 = "ES0020";
        public const string ES0021 = "ES0021";
        public const string I0001 = "I0001";
        public const string II0024 = "II0024";
        public const string QP0002 = "QP0002";
        public const string QP0006 = "QP0006";
        public const string QP0013 = "QP0013";
    }

    /// <summary>
    /// サーバが返すメッセージID（E_P_0027 は "EP0027"）
    /// </summary>
    public static class DmsMessageId
    {
        public const string E_P_0003 = "EP0003";
        public const string E_P_0027 = "EP0027";
        public const string E_P_0029 = "EP0029";
        public const string I_P_0001 = "IP0001";
    }
}
