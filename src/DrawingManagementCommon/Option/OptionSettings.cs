/*
 * Caches option flags from the option master table in a dictionary keyed by OPTION_ID. outSettings
 * must run after the table is loaded and again whenever it changes. Each Is... method reads only
 * the cache and uses its own method name as the option ID.
 */
using System.Collections.Generic;
using System.Data;
using DrawingManagementCommon.Data;

namespace DrawingManagementCommon.Option
{
    /// <summary>
    /// オプション設定（SystemTables.Options の OPTION_ID / OPTION_VALUE）。値 "1" で有効。
    /// </summary>
    public static class OptionSettings
    {
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        /// <summary>SystemTables.Options の内容を取り込む</summary>
        public static void outSettings()
        {
            // Clearing first means a missing table or column leaves every option off instead of
            // keeping old values.
            values.Clear();
            DataTable table = SystemTables.Options;
            if (table == null || !table.Columns.Contains("OPTION_ID") || !table.Columns.Contains("OPTION_VALUE")) return;
            foreach (DataRow row in table.Rows)
            {
                // A later row with the same ID overwrites an earlier one.
                values[row["OPTION_ID"].ToString()] = row["OPTION_VALUE"]?.ToString();
            }
        }

        /// <summary>
        /// Only the exact string '1' turns an option on; '0', 'true', a missing ID or a null value
        /// all read as off.
        /// </summary>
        private static bool IsOn(string id) => values.TryGetValue(id, out string v) && v == "1";

        /// <summary>チェックアウト時にプロパティ画面を開く</summary>
        public static bool IsCheckoutPropertyOpen() => IsOn(nameof(IsCheckoutPropertyOpen));
        /// <summary>共通フォルダツリーを使う</summary>
        public static bool IsCommonFolderTree() => IsOn(nameof(IsCommonFolderTree));
        /// <summary>文書名を編集できる</summary>
        public static bool IsRecordNameEditable() => IsOn(nameof(IsRecordNameEditable));
        /// <summary>自己承認できる</summary>
        public static bool IsSelfApproval() => IsOn(nameof(IsSelfApproval));
        /// <summary>PDF を Adobe Reader のコントロールで表示する</summary>
        public static bool IsUserAdobeControl() => IsOn(nameof(IsUserAdobeControl));
    }
}
