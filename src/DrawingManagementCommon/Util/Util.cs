/*
 * Small static helpers: enum member names as strings, a file check that treats null or empty paths
 * as missing, lenient parsing to long that yields 0, and conversion of Excel column letters to a
 * column index.
 */
using System;

namespace DrawingManagementCommon.Util
{
    /// <summary>列挙値の拡張メソッド</summary>
    public static class EnumExtensions
    {
        /// <summary>列挙値のメンバー名（列名・キー名として使う）</summary>
        public static string GetString(this Enum value) => value.ToString();
    }

    /// <summary>ファイルの共通処理</summary>
    public static class FileUtil
    {
        /// <summary>ファイルがあるか</summary>
        public static bool Exists(string path) => !string.IsNullOrEmpty(path) && System.IO.File.Exists(path);
    }

    /// <summary>文字列の変換</summary>
    public static class StringUtil
    {
        /// <summary>数値にする（数値でなければ 0）</summary>
        public static long ToLong(string text) => long.TryParse(text, out long v) ? v : 0;

        /// <summary>Excel の列名（A, B, … Z, AA …）を 0 始まりの列番号にする。列名でなければ -1。</summary>
        public static int GetExcelColIndex(string column)
        {
            if (string.IsNullOrEmpty(column)) return -1;
            int index = 0;
            // Upper-casing first makes "ab" map to the same column as "AB".
            foreach (char c in column.ToUpperInvariant())
            {
                // Any non-letter, such as the digit in "A1", rejects the whole name with -1.
                if (c < 'A' || c > 'Z') return -1;
                // Letters are read as base-26 digits running from A=1 to Z=26, so "AB" gives 1,
                // then 1*26+2 = 28.
                index = index * 26 + (c - 'A' + 1);
            }
            // Subtracting one makes the index zero-based: "A" becomes 0, "Z" 25, "AA" 26 and "AB"
            // 27.
            return index - 1;
        }
    }
}
