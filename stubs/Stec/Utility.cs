// Stand-in for the vendor library Stec.Common.Utility: value conversion, string checks, the
// settings XML reader and the string/date/row extension methods the screens call.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace Stec.Common.Utility
{
    /// <summary>値の変換（null/DBNull・変換できない値は既定値）</summary>
    public static class ConvertUtility
    {
        /// <summary>
        /// Converts values to a default when they are null or DBNull, checks strings with regular
        /// expressions, and reads one value from an XML file by child element or attribute. It also
        /// adds string, date and row helpers. The Japanese era date scans the era start dates from
        /// newest to oldest and counts years from the first era that has started.
        /// </summary>
        public static string ToString(object value) { return ToString(value, string.Empty); }

        public static string ToString(object value, string defaultValue)
        {
            return value == null || value is DBNull ? defaultValue : value.ToString();
        }

        /// <summary>整数へ変換する。bool は 1/0。</summary>
        public static int ToInt(object value, int defaultValue)
        {
            if (value == null || value is DBNull) return defaultValue;
            if (value is bool b) return b ? 1 : 0;
            return int.TryParse(value.ToString().Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out int result) ? result : defaultValue;
        }

        /// <summary>bool へ変換する。"1"/"true" は true、"0"/"false"/空 は false、数値は 0 以外が true。</summary>
        public static bool ToBoolean(object value, bool defaultValue)
        {
            if (value == null || value is DBNull) return defaultValue;
            if (value is bool b) return b;
            string text = value.ToString().Trim();
            if (text.Length == 0) return false;
            if (bool.TryParse(text, out bool flag)) return flag;
            if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal number)) return number != 0;
            return defaultValue;
        }
    }

    /// <summary>数値の判定</summary>
    public static class NumberUtility
    {
        /// <summary>整数として解釈できるか</summary>
        public static bool IsIntParse(string value)
        {
            return int.TryParse(value, out _);
        }
    }

    /// <summary>文字列の判定</summary>
    public static class StringUtility
    {
        /// <summary>正規表現に一致するか（null は不一致）</summary>
        public static bool IsMatch(string value, string pattern)
        {
            return value != null && Regex.IsMatch(value, pattern);
        }

        /// <summary>半角英数字だけからなるか（空は不可）</summary>
        public static bool IsHalfAlphaNumber(string value)
        {
            return IsMatch(value, "^[0-9A-Za-z]+$");
        }
    }

    /// <summary>設定XMLの読み込み</summary>
    public static class XmlDocumentUtility
    {
        /// <summary>
        /// XMLファイルの nodeName 要素の下の key 要素（無ければ nodeName 要素の key 属性）の値を返す。
        /// ファイル・要素が無ければ null。
        /// </summary>
        public static string ReadSingleNode(string key, string xmlPath, string nodeName)
        {
            if (string.IsNullOrEmpty(xmlPath) || !File.Exists(xmlPath)) return null;
            var doc = new XmlDocument();
            doc.Load(xmlPath);
            foreach (XmlNode node in doc.GetElementsByTagName(nodeName))
            {
                XmlNode child = node[key];
                if (child != null) return child.InnerText;
                XmlAttribute attr = node.Attributes?[key];
                if (attr != null) return attr.Value;
            }
            return null;
        }
    }

    /// <summary>文字列・日付・行の拡張メソッド</summary>
    public static class StecExtensions
    {
        /// <summary>null または空文字か</summary>
        public static bool IsNull(this string value) { return string.IsNullOrEmpty(value); }

        /// <summary>整数へ変換する（変換できなければ 0）</summary>
        public static int ToInt(this string value) { return ConvertUtility.ToInt(value, 0); }

        /// <summary>日付として解釈する</summary>
        public static bool TryParseDate(this string value, out DateTime date)
        {
            return DateTime.TryParse(value, out date);
        }

        /// <summary>行に列があり、値が null/DBNull でないか</summary>
        public static bool IsNPD(this DataRow row, string columnName)
        {
            return row != null && row.Table.Columns.Contains(columnName) && !row.IsNull(columnName);
        }

        private static readonly (DateTime Start, string Name)[] Eras =
        {
            (new DateTime(2019, 5, 1), "令和"), (new DateTime(1989, 1, 8), "平成"),
            (new DateTime(1926, 12, 25), "昭和"), (new DateTime(1912, 7, 30), "大正"), (new DateTime(1868, 1, 1), "明治"),
        };

        /// <summary>和暦の年月日（例: 令和6年4月1日）</summary>
        public static string WarekiToday(this DateTime date)
        {
            foreach (var era in Eras)
            {
                if (date.Date >= era.Start)
                {
                    return string.Format("{0}{1}年{2}月{3}日", era.Name, date.Year - era.Start.Year + 1, date.Month, date.Day);
                }
            }
            return date.ToString("yyyy年M月d日");
        }
    }
}
