/*
 * Appends timestamped lines to one log file per day and keeps the log folder small. Each public
 * writer passes a level to WriteLog, which makes sure the folder exists, deletes old log files,
 * then appends one Shift-JIS line. Debug lines are written only when Const.IsWriteDebugLog is set.
 * Any failure is swallowed, so logging never throws to the caller.
 */
using System;
using System.IO;
using System.Text;

namespace Monitor.Util
{
    /// <summary>
    /// システムログを出力するクラス
    /// </summary>
    public static class SystemLog
    {
        /// <summary>
        /// The member name itself is written into each line, so renaming a level changes the log
        /// text.
        /// </summary>
        private enum LogLevel
        {
            ERROR,
            WARNING,
            INFO,
            DEBUG
        }

        /// <summary>
        /// 情報ログの書き込み
        /// </summary>
        /// <param name="msg">メッセージ</param>
        public static void WriteInfo(string msg)
        {
            WriteLog(LogLevel.INFO, msg);
        }

        /// <summary>
        /// 警告ログの書き込み
        /// </summary>
        /// <param name="msg">メッセージ</param>
        public static void WriteWarning(string msg)
        {
            WriteLog(LogLevel.WARNING, msg);
        }

        /// <summary>
        /// エラーログの書き込み
        /// </summary>
        /// <param name="msg">メッセージ</param>
        public static void WriteError(string msg)
        {
            WriteLog(LogLevel.ERROR, msg);
        }

        /// <summary>
        /// デバッグログの書き込み
        /// </summary>
        /// <param name="msg">メッセージ</param>
        public static void WriteDebug(string msg)
        {
            if (Const.IsWriteDebugLog)
            {
                WriteLog(LogLevel.DEBUG, msg);
            }
        }

        /// <summary>
        /// ログの書き込み
        /// </summary>
        /// <param name="level">ログレベル</param>
        /// <param name="msg">出力する文言</param>
        private static void WriteLog(LogLevel level, string msg)
        {
            try
            {
                var nowDate = DateTime.Now;

                FileUtil.CreateDirectory(DirectoryPath.SystemLog);
                // The file name carries the current date as yyyyMMdd, so the first write after
                // midnight starts a new file.
                var path = Path.Combine(DirectoryPath.SystemLog, "dare-watcher" + nowDate.ToString("yyyyMMdd") + ".log");

                // Cleanup runs on every write. If it throws, the outer catch also drops this
                // message.
                CheckOldLogfile();

                // Each line holds the local date and time, the level name such as ERROR, and then
                // the message, separated by single spaces.
                var logMessage = nowDate.ToString("yyyy/MM/dd HH:mm:ss") + " " + level + " " + msg;
                StreamWriter streamWriter = null;
                try
                {
                    streamWriter = new StreamWriter(path, true, Encoding.GetEncoding("Shift-JIS"));
                    streamWriter.WriteLine(logMessage);
                }
                catch
                {
                }
                finally
                {
                    streamWriter?.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 古いログファイルの削除
        /// </summary>
        private static void CheckOldLogfile()
        {
            // With a value of 1, any file whose name contains the log prefix and was last written
            // before midnight at the start of yesterday is deleted. Today's and yesterday's files
            // remain.
            const uint deleteDays = 1;

            var directory = new DirectoryInfo(DirectoryPath.SystemLog);
            var deleteDate = DateTime.Today.AddDays(-deleteDays);

            foreach (var fileInfo in directory.GetFiles())
            {
                if (fileInfo.Name.Contains("dare-watcher") && fileInfo.LastWriteTime < deleteDate)
                {
                    fileInfo.Delete();
                }
            }
        }
    }
}
