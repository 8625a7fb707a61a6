namespace DrawingManagementParking.Data
{
    /// <summary>
    /// システム変数
    /// </summary>
    public class SystemVariable
    {
        /// <summary>
        /// ユーザ名称
        /// </summary>
        public static string Userprint { get; set; }

        /// <summary>
        /// 電子フォルダ外部利用のログファンクション
        /// </summary>
        public static bool IsExternalUser { get; set; }
    }
}
