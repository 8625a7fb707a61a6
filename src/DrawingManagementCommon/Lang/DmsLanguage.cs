/*
 * Looks up label text for the current application language in the label master table.
 * GetText(LabelId) tries the member name, then the numeric value, then falls back to the name
 * itself. Every path goes through Lookup, which returns null when nothing is found so that callers
 * can chain these fallbacks.
 */
using System.Data;
using System.Linq;
using DrawingManagementCommon.Data;

namespace DrawingManagementCommon.Lang
{
    /// <summary>
    /// ラベルの多言語対応。SystemTables.Labels から SystemVariable.ApplicationLanguage の文言を引く。
    /// </summary>
    public static class DmsLanguage
    {
        /// <summary>ラベルIDの文言。名前で引き、無ければ番号（(LabelId)1076 など）で引く。未定義なら名前そのもの。</summary>
        public static string GetText(LabelId id) =>
            Lookup(SystemTables.Labels, "LABEL_ID", "LABEL", id.ToString())
            ?? Lookup(SystemTables.Labels, "LABEL_ID", "LABEL", ((int)id).ToString()) ?? id.ToString();

        /// <summary>ラベルID（文字列）の文言（未定義ならIDそのもの）</summary>
        public static string GetText(string id)
        {
            // Null or empty IDs are returned unchanged without reading the table.
            if (string.IsNullOrEmpty(id)) return id;
            return Lookup(SystemTables.Labels, "LABEL_ID", "LABEL", id) ?? id;
        }

        /// <summary>ラベルの文言を最大20文字で返す</summary>
        public static string GetText20Length(LabelId id)
        {
            string text = GetText(id);
            // Truncation counts UTF-16 code units; a 25-character label keeps its first 20.
            return text.Length > 20 ? text.Substring(0, 20) : text;
        }

        /// <summary>
        /// マスタ表から ID の行を探し、現在の言語コード名の列（無ければ既定列）の値を返す。無ければ null。
        /// </summary>
        internal static string Lookup(DataTable table, string idColumn, string defaultColumn, string id)
        {
            // A missing table or ID column gives null instead of an exception.
            if (table == null || !table.Columns.Contains(idColumn)) return null;
            string lang = SystemVariable.ApplicationLanguage;
            // The column named after the language code wins; otherwise the default column is used,
            // and if neither exists the result is null.
            string column = !string.IsNullOrEmpty(lang) && table.Columns.Contains(lang) ? lang
                          : table.Columns.Contains(defaultColumn) ? defaultColumn : null;
            if (column == null) return null;
            // IDs are compared as text, so a numeric cell 1076 matches the ID '1076'.
            DataRow row = table.Rows.Cast<DataRow>().FirstOrDefault(r => id.Equals(r[idColumn]?.ToString()));
            // 言語の列が空の行は既定列の文言
            if (row != null && row.IsNull(column) && table.Columns.Contains(defaultColumn)) column = defaultColumn;
            return row == null || row.IsNull(column) ? null : row[column].ToString();
        }
    }
}
