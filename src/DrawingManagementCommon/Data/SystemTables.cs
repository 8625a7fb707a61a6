using System.Data;

namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// 起動時にサーバから取得するマスタ（ラベル・メッセージ・オプション）
    /// </summary>
    public static class SystemTables
    {
        /// <summary>ラベル（LABEL_ID と言語コード毎の列、または LABEL 列）</summary>
        public static DataTable Labels { get; set; }
        /// <summary>メッセージ（MESSAGE_ID と MESSAGE、または言語コード毎の列）</summary>
        public static DataTable Messages { get; set; }
        /// <summary>オプション設定</summary>
        public static DataTable Options { get; set; }
    }
}
