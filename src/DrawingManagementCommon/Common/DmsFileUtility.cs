/*
 * Writes Base64 file content from the server to disk, creating the folder first.
 */
using System;
using System.IO;

namespace DrawingManagementCommon.Common.Dialog
{
    /// <summary>ファイル出力の共通処理</summary>
    public static class DmsFileUtility
    {
        /// <summary>サーバから受け取った Base64 のファイル内容を path に書き出す（フォルダが無ければ作る）</summary>
        public static void WriteToFile(string base64Data, string path)
        {
            // GetFullPath gives a relative file name a folder to create.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            // Null or empty data writes an empty file; an existing file is overwritten.
            File.WriteAllBytes(path, string.IsNullOrEmpty(base64Data) ? new byte[0] : Convert.FromBase64String(base64Data));
        }
    }
}
