namespace DrawingManagementTelvatec
{
    /// <summary>
    /// 静的変数保管クラス
    /// </summary>
    public class StaticVariable
    {
        /// <summary>Webサーバーのサーバー設定ファイルの読み込み用キー</summary>
        public const string WEB_SETTING = "webserverSetting";

        /// <summary>デフォルトの言語：日本語</summary>
        public const string DEFAUTLT_LANGUAGE = "JPN";




        /// <summary>一時ファイル作業場所</summary>
        public static string PrivateDataFileFolder { get;  internal set; }

        /// <summary>アプリケーション表示言語</summary>
        public static string ApplicationLanguage { get; set; }

        /// <summary>セキュリティレベル</summary>
        public static string SecurityLv { get; set; }

        /// <summary>承認ルート有無</summary>
        public static string WorkflowFlg { get; set; }

        /// <summary>メンテナンス状態</summary>
        public static string MaintenanceFlg { get; set; }
    }
}
