/*
 * Appends text log entries to files in a SystemLog folder, by default under the application base
 * directory and otherwise under the folder given to SetLog. There is one file per day, named
 * Log_yyyyMMdd.txt. The SaveLog overloads format a title, a message and an optional exception
 * block ended by a timestamped separator, then write it on a newly started thread. SaveLogFile
 * writes synchronously to a file the caller names. Every write holds _writeLock, and write
 * failures are swallowed so they do not reach the caller.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace CommonExtend
{
    public static class Log
    {
        private static string _logDirectory;
        private static readonly object _writeLock = new object();
        public static string LogDirectory => _logDirectory;

        /// <summary>
        /// Runs before the first use of Log, so the default folder exists even if SetLog is never
        /// called.
        /// </summary>
        static Log()
        {
            _logDirectory = Utils.GetBaseDirectory() + "SystemLog";
            if (!Directory.Exists(_logDirectory))
                Directory.CreateDirectory(_logDirectory);
        }

        public static void SetLog(string logDir)
        {
            // Changes the folder for later writes, including queued SaveLog threads that have not
            // run yet, because the file name is built at write time.
            _logDirectory = Path.Combine(logDir, "SystemLog");
            if (!Directory.Exists(_logDirectory))
                Directory.CreateDirectory(_logDirectory);
        }

        private static string GetCurrentLogName()
        {
            // The date comes from the moment the write runs, so an entry queued just before
            // midnight can land in the next day's file.
            string name = _logDirectory + @"\" +
                "Log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
            return name;
        }

        /// <summary>
        /// 写入日志时间
        /// </summary>
        /// <returns></returns>
        private static string LogCreateTime()
        {
            return "[" + Utils.DateTimeNowString() + "]";
        }

        /// <summary>
        /// 写入消息msg
        /// </summary>
        /// <param name="msg"></param>
        public static void SaveLog(string msg)
        {
            // The message is written as given, with no timestamp, title or trailing newline added.
            WriteLogThread(msg);
        }

        /// <summary>
        /// 写入标题title,消息msg
        /// </summary>
        /// <param name="title"></param>
        /// <param name="msg"></param>
        public static void SaveLog(string title, string msg)
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("标题：" + title);
            str.AppendLine("消息：" + msg);
            str.AppendLine("------------------------------------" + LogCreateTime() + "------------------------------------");
            str.AppendLine();
            str.AppendLine();
            // Passing the StringBuilder itself works because WriteLog calls ToString on whatever
            // object it receives.
            WriteLogThread(str);
        }

        /// <summary>
        /// 写入消息msg,并写入指定文件logFileName
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="logFileName"></param>
        public static void SaveLogFile(string msg, string logFileName)
        {
            // Runs on the caller's thread. A relative logFileName resolves against the current
            // directory, not the log folder.
            WriteLog(msg, logFileName);
        }

        /// <summary>
        /// 写入标题title,消息msg,并写入指定文件logFileName
        /// </summary>
        /// <param name="title"></param>
        /// <param name="msg"></param>
        /// <param name="logFileName"></param>
        public static void SaveLogFile(string title, string msg, string logFileName)
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("标题：" + title);
            str.AppendLine("消息：" + msg);
            str.AppendLine("------------------------------------" + LogCreateTime() + "------------------------------------");
            str.AppendLine();
            str.AppendLine();
            WriteLog(str, logFileName);
        }

        /// <summary>
        /// 保存异常到日志(带有额外标题)
        /// </summary>
        /// <param name="title"></param>
        /// <param name="ex"></param>
        /// <param name="msg"></param>
        public static void SaveLog(string title, Exception ex, string msg)
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("标题：" + title);
            // A null exception simply omits the two exception lines.
            if (ex != null)
            {
                str.AppendLine("异常：" + ex.Message);
                str.AppendLine("异常：" + ex.StackTrace);
            }
            str.AppendLine("消息：" + msg);
            str.AppendLine("------------------------------------" + LogCreateTime() + "------------------------------------");
            str.AppendLine();
            str.AppendLine();
            WriteLogThread(str);
        }

        /// <summary>
        /// 保存异常到日志(带有额外标题)
        /// </summary>
        /// <param name="title"></param>
        /// <param name="ex"></param>
        public static void SaveLog(string title, Exception ex)
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("标题：" + title);
            if (ex != null)
            {
                str.AppendLine("异常：" + ex.Message);
                str.AppendLine("异常：" + ex.StackTrace);
            }
            str.AppendLine("------------------------------------" + LogCreateTime() + "------------------------------------");
            str.AppendLine();
            str.AppendLine();
            WriteLogThread(str);
        }

        /// <summary>
        /// 开启新线程写日志
        /// </summary>
        /// <param name="value"></param>
        private static void WriteLogThread(object value)
        {
            // A new thread for each message means the order of entries is not guaranteed; the
            // writes themselves take turns under _writeLock, so none is lost.
            Thread thread = new Thread(WriteLog);
            thread.Start(value);
        }

        /// <summary>
        /// write log
        /// </summary>
        /// <param name="value"></param>
        /// <param name="logFileName"></param>
        private static void WriteLog(object value, string logFileName)
        {
            try
            {
                lock (_writeLock)
                {
                    // Any exception, including one from a null value or an unwritable path, is
                    // discarded, so the entry is lost without notice.
                    Utils.WriteLog(logFileName, value.ToString());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// write log
        /// </summary>
        /// <param name="value"></param>
        private static void WriteLog(object value)
        {
            try
            {
                lock (_writeLock)
                {
                    // Same rules as the overload above, except the target is the current day's
                    // file in the log folder.
                    Utils.WriteLog(GetCurrentLogName(), value.ToString());
                }
            }
            catch
            {
            }
        }
    }
}
