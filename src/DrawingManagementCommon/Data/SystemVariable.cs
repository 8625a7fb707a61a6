using System.Drawing;
using System.Net.Http;

namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// システム全体で共有する変数（起動時に Program が設定し、各画面が参照する）
    /// </summary>
    public static class SystemVariable
    {
        /// <summary>WebAPI の URL（http(s)://サーバ/仮想ディレクトリ）</summary>
        public static string APIUrl { get; set; }
        /// <summary>IIS の仮想ディレクトリ名</summary>
        public static string Context { get; set; }
        /// <summary>アプリケーションの言語（JPN 等）</summary>
        public static string ApplicationLanguage { get; set; } = "JPN";
        /// <summary>一時ファイル格納フォルダのパス</summary>
        public static string PrivateDataFileFolder { get; set; }
        /// <summary>フォームアイコン</summary>
        public static Icon ClientIcon { get; set; }
        /// <summary>メニューイメージ</summary>
        public static Image ClientImage { get; set; }
        /// <summary>クライアントのバージョン</summary>
        public static string ClientVersion { get; set; }
        /// <summary>システムのバージョン</summary>
        public static string SystemVersion { get; set; }
        /// <summary>セキュリティレベル</summary>
        public static string SecurityLv { get; set; }
        /// <summary>メンテナンスフラグ（"1":メンテナンス中）</summary>
        public static string MaintenanceFlg { get; set; } = "0";
        /// <summary>システムモード</summary>
        public static string SystemMode { get; set; }
        /// <summary>マニュアルのレコードID</summary>
        public static string ManualRecordId { get; set; }
        /// <summary>テスト環境フラグ</summary>
        public static string TestEnvironmentFlg { get; set; }
        /// <summary>テスト環境の背景色コード</summary>
        public static string TestEnvironmentColorCode { get; set; }
        /// <summary>承認依頼の更新間隔</summary>
        public static int ApprovalRequestUpdateInterval { get; set; }
        /// <summary>サムネイル表示件数の上限</summary>
        public static int ThumbnailDisplayLimitCount { get; set; }
        /// <summary>サムネイルサーバの URI</summary>
        public static string ThumbnailUri { get; set; }
        /// <summary>サムネイルサーバのユーザID</summary>
        public static string ThumbnailUserId { get; set; }
        /// <summary>サムネイルサーバのパスワード</summary>
        public static string ThumbnailPassword { get; set; }
        /// <summary>サムネイルサーバ用の HttpClient</summary>
        public static HttpClient ThumbnailClient { get; set; }
    }
}
