// Stand-in for the vendor library Stec.Common.Log (StecLogger): the program's log, written
// through System.Diagnostics to a file under the program's data folder
// (LocalApplicationData/<company>/<product>/Log).
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Stec.Common.Log
{
    /// <summary>アプリケーションログ（レベル付きで日付ごとのログファイルへ追記する）</summary>
    public static class StecLogger
    {
        /// <summary>
        /// Each message gets the time, thread id and level, then goes under one lock to a per-day
        /// file in LogFolder. The file changes with the date, and the line goes to debug output if
        /// the file can't be written.
        /// </summary>
        private static readonly object sync = new object();
        private static TraceListener listener;
        private static string listenerDate;

        /// <summary>ログファイルを置くフォルダ</summary>
        public static string LogFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    Application.CompanyName, Application.ProductName, "Log");
            }
        }

        public static void Debug(object message) { Write("DEBUG", message); }
        public static void Info(object message) { Write("INFO", message); }
        public static void InfoFormat(string format, params object[] args) { Write("INFO", args == null || args.Length == 0 ? format : string.Format(format, args)); }
        public static void Fatal(object message) { Write("FATAL", message); }
        public static void Log(object message) { Write("ERROR", message); }

        private static void Write(string level, object message)
        {
            string line = string.Format("{0:yyyy/MM/dd HH:mm:ss.fff} [{1}] {2,-5} {3}",
                DateTime.Now, System.Threading.Thread.CurrentThread.ManagedThreadId, level, message);
            lock (sync)
            {
                try
                {
                    string today = DateTime.Now.ToString("yyyyMMdd");
                    if (listener == null || listenerDate != today)
                    {
                        listener?.Dispose();
                        Directory.CreateDirectory(LogFolder);
                        listener = new TextWriterTraceListener(Path.Combine(LogFolder, Application.ProductName + "_" + today + ".log"));
                        listenerDate = today;
                    }
                    listener.WriteLine(line);
                    listener.Flush();
                }
                catch (IOException)
                {
                    // ログが書けなくても処理は続ける
                    System.Diagnostics.Debug.WriteLine(line);
                }
                catch (UnauthorizedAccessException)
                {
                    System.Diagnostics.Debug.WriteLine(line);
                }
            }
        }
    }
}
