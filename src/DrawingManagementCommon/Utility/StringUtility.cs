/*
 * Shared string, folder and label helpers. Byte length is measured in Shift_JIS, and ParkingUtil
 * wraps text by that measure. CopyShijishoDir copies the current user's temporary record folder
 * into a shared folder on a background task. The extension methods pass label IDs to DmsLanguage
 * and switch the cursor to busy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Lang;

namespace DrawingManagementCommon.Utility
{
    /// <summary>
    /// 文字列の共通処理
    /// </summary>
    public static class StringUtility
    {
        /// <summary>Shift_JIS（全角2バイト）でのバイト数。null は 0。</summary>
        public static int GetByteCount(string text) => string.IsNullOrEmpty(text) ? 0 : Encoding.GetEncoding("Shift_JIS").GetByteCount(text);

        /// <summary>パスワードの暗号化（SHA-256 の16進小文字）</summary>
        public static string Encryption(string text)
        {
            using (var sha = SHA256.Create())
            {
                // Null text is hashed as an empty string, and each hash byte becomes two
                // lower-case hex digits, giving 64 characters.
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")).Select(b => b.ToString("x2")));
            }
        }
    }

    /// <summary>
    /// 駐車台システムの文字列処理
    /// </summary>
    public static class ParkingUtil
    {
        /// <summary>見出しと本文をつなぎ、40バイト（全角20文字）毎に改行した文字列</summary>
        public static string Conv40StrLength(string title, string text)
        {
            var lines = new List<string>();
            var line = new StringBuilder();
            // A null title or text counts as empty, and the two are joined with no separator
            // before wrapping.
            foreach (char c in (title ?? "") + (text ?? ""))
            {
                // CR is dropped and LF ends the current line, so both CRLF and LF endings give one
                // break.
                if (c == '\r' || c == '\n')
                {
                    if (c == '\n') { lines.Add(line.ToString()); line.Clear(); }
                    continue;
                }
                // The line is re-measured with the next character added. After 39 half-width
                // characters, a full-width one would make 41 bytes, so it starts a new line.
                if (StringUtility.GetByteCount(line.ToString() + c) > 40) { lines.Add(line.ToString()); line.Clear(); }
                line.Append(c);
            }
            // The last partial line is always added, so empty input returns one empty line and
            // text ending in LF gets a trailing empty line.
            lines.Add(line.ToString());
            return string.Join(Environment.NewLine, lines);
        }
    }

    /// <summary>
    /// フォルダの共通処理
    /// </summary>
    public static class FolderUtility
    {
        /// <summary>一時フォルダ（ユーザID\レコードID）の指示書ファイルを登録先フォルダ（share\レコードID）へコピーする</summary>
        public static Task CopyShijishoDir(string recordId, string share)
        {
            // The copy runs on a thread-pool task, so I/O errors surface only when the caller
            // awaits or inspects the returned task.
            return Task.Run(() =>
            {
                string src = Path.Combine(SystemVariable.PrivateDataFileFolder, UserInfo.GetInstance().UserId ?? "", recordId);
                // A missing source folder ends the task without copying anything.
                if (!Directory.Exists(src)) return;
                foreach (string file in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
                {
                    // The path relative to the source is kept, so subfolders are recreated under
                    // share\recordId.
                    string dest = Path.Combine(share, recordId, file.Substring(src.Length).TrimStart(Path.DirectorySeparatorChar));
                    Directory.CreateDirectory(Path.GetDirectoryName(dest));
                    // Files already at the destination are overwritten.
                    File.Copy(file, dest, true);
                }
            });
        }
    }

    /// <summary>
    /// ラベル・待機表示の拡張メソッド
    /// </summary>
    public static class LangExtensions
    {
        /// <summary>ラベルの文言</summary>
        public static string GetText(this LabelId id) => DmsLanguage.GetText(id);

        /// <summary>ラベルID（文字列）の文言</summary>
        public static string GetText(this string id) => DmsLanguage.GetText(id);

        /// <summary>通信中の待機カーソルを表示する（次の入力待ちで元に戻る）。milliseconds は表示を始めるまでの目安で、ここでは待たない。</summary>
        public static void ShowBusyDialog(this int milliseconds)
        {
            // Only the cursor changes; the milliseconds value is never read.
            Cursor.Current = Cursors.WaitCursor;
        }
    }
}
