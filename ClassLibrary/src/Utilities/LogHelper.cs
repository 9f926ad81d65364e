/*
 * Appends timestamped lines to a per-day log file under logs\run in the application base
 * directory, creating the folders and the file as needed. The public methods differ only in the
 * type label they pass (debug, operation or error) and in the optional log name. All writes go
 * through one static lock, so threads in the process do not interleave their lines.
 */
using System;
using System.Text;
using System.IO;
using System.Web;
using System.Web.Configuration;
using System.Runtime.CompilerServices;

namespace ClassLibrary.Utilities
{
    /// <summary>
    /// 日志记录工具类
    /// </summary>
    public class LogHelper
    {
        /// <summary>
        /// Every call shares this lock, so writes from threads in this AppDomain are serialised;
        /// other processes are not coordinated.
        /// </summary>
        private static readonly object obj = new object();  //线程锁

        private const int LOG_LEVENL = 3;    //LOG 不记录等级 （1~5)

        #region"调试日志"
        public static void WriteDebug(string title, string content)
        {
            // With an empty log name, the file name ends in "_.log" right after the date.
            WriteLogs(title, content, "调试日志","");
        }

        public static void WriteDebug(string title, string content, string logname)
        {
            WriteLogs(title, content, "调试日志", logname);
        }
        #endregion


        #region"记录日志"
        public static void WriteLog(string title, string content)
        {
            WriteLogs(title, content, "操作日志","");
        }
        public static void WriteLog(string title, string content, string logname)
        {
            WriteLogs(title, content, "操作日志", logname);
        }
        #endregion

        #region"记录错误日志"
        public static void WriteError(string title, string content)
        {
            WriteLogs(title, content, "错误日志","");
        }

        public static void WriteError(string title, string content, string logname)
        {
            WriteLogs(title, content, "错误日志", logname);
        }

        #endregion


        #region"记录日志方法"

        /// <summary>
        /// 写入日志
        /// </summary>
        private static void WriteLogs(string title, string content, string type,string logname)
        {
            lock (obj)
            {
                string url = AppDomain.CurrentDomain.BaseDirectory;
                // When the base directory is empty, nothing is written and no error is raised.
                if (!String.IsNullOrEmpty(url))
                {
                    url = AppDomain.CurrentDomain.BaseDirectory + @"logs";
                    if (!Directory.Exists(url))
                    {
                        Directory.CreateDirectory(url);
                    }

                    url = url + @"\run";
                    if (!Directory.Exists(url))
                    {
                        Directory.CreateDirectory(url);
                    }

                    // Each local calendar day and log name gets its own file; for example, the
                    // name "pay" gives logs\run\<yyyy-MM-dd>_pay.log.
                    url = url + @"\" + DateTime.Now.ToString("yyyy-MM-dd") + "_"+ logname + ".log";

                    if (!File.Exists(url))
                    {
                        // File.Create returns an open stream, and closing it at once lets the
                        // StreamWriter below open the same file.
                        File.Create(url).Close();
                    }

                    if (File.Exists(url))
                    {
                        // Opens in append mode with the system ANSI code page, so earlier lines
                        // for the day are kept.
                        StreamWriter sw = new StreamWriter(url, true, Encoding.Default);
                        string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        // Each line is the timestamp, the type label, the title, a colon and the
                        // content; title "Start" with content "ok" ends in "Start: ok".
                        string logs = time + " " + type + " " + title + ": " + content;

                        sw.WriteLine(logs);

                        sw.Close();
                    }
                }

            }

        }

        #endregion

    }
}
