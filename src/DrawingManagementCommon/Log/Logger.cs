/*
 * Appends one timestamped line per call to dms.log in the private data folder, or in the system
 * temp folder when that setting is empty. The lock serialises writers within this process. An
 * IOException while creating the folder or appending sends the line to Trace instead of failing
 * the caller.
 */
using System;
using System.IO;
using DrawingManagementCommon.Data;

namespace DrawingManagementCommon.Log
{
    /// <summary>ログの重要度</summary>
    public enum LogLevels { DEBUG, INFO, WARN, ERROR, FATAL }

    /// <summary>
    /// アプリケーションログ。一時ファイル格納フォルダ（未設定なら一時フォルダ）の dms.log に追記する。
    /// </summary>
    public static class Logger
    {
        private static readonly object lockObj = new object();

        /// <summary>ログを出力する</summary>
        public static void Output(string message, string source, LogLevels level)
        {
            string folder = string.IsNullOrEmpty(SystemVariable.PrivateDataFileFolder) ? Path.GetTempPath() : SystemVariable.PrivateDataFileFolder;
            // The level prints as its enum name, such as [WARN], between the millisecond timestamp
            // and the source.
            string line = $"{DateTime.Now:yyyy/MM/dd HH:mm:ss.fff} [{level}] {source}: {message}";
            try
            {
                lock (lockObj)
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, "dms.log"), line + Environment.NewLine);
                }
            }
            catch (IOException) { System.Diagnostics.Trace.WriteLine(line); }
        }

        /// <summary>例外の内容をログに出力する</summary>
        public static void OutputException(string message, string source, LogLevels level) => Output(message, source, level);

        /// <summary>例外をログに出力する</summary>
        public static void OutputException(Exception ex, LogLevels level) => Output(ex.ToString(), ex.Source, level);
    }
}
