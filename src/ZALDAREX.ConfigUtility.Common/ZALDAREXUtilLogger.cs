/*
 * Writes timestamped, level-tagged lines to one log file in the program's base directory, through
 * a single shared instance. Each public method builds the message text and hands it to Write. The
 * server methods put the host name in brackets first, and the error methods append the exception's
 * type name and message. Write appends under a lock and opens and closes the file for each entry.
 */
using System;
using System.IO;

namespace ZALDAREX.ConfigUtility.Common
{
    /// <summary>
    /// Appends the utility's log entries to ZALDAREXUtil.log in the program's base directory.
    /// One shared instance; entries from several threads are written one at a time.
    /// </summary>
    public sealed class ZALDAREXUtilLogger
    {
        private const string LOG_FILE_NAME = "ZALDAREXUtil.log";

        /// <summary>
        /// Built once when the type initialises. The private constructor keeps it the only
        /// instance, so the lock below serialises every entry written through this class.
        /// </summary>
        private static readonly ZALDAREXUtilLogger instance = new ZALDAREXUtilLogger();

        private readonly object writeLock = new object();

        private readonly string logFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LOG_FILE_NAME);

        private ZALDAREXUtilLogger() { }

        /// <summary>
        /// The shared logger
        /// </summary>
        public static ZALDAREXUtilLogger Instance
        {
            get { return instance; }
        }

        public void Info(string message)
        {
            Write("INFO", message);
        }

        public void Error(string message, Exception ex)
        {
            // Example: "copy failed" with a TimeoutException("late") gives "copy failed
            // System.TimeoutException: late".
            Write("ERROR", message + " " + Describe(ex));
        }

        public void WriteServerInfo(string hostName, string message)
        {
            Write("INFO", "[" + hostName + "] " + message);
        }

        public void WriteServerDebug(string hostName, string message, string detail)
        {
            Write("DEBUG", "[" + hostName + "] " + message + " " + detail);
        }

        public void WriteServerError(string hostName, string message, Exception ex)
        {
            Write("ERROR", "[" + hostName + "] " + message + " " + Describe(ex));
        }

        private static string Describe(Exception ex)
        {
            return ex.GetType().FullName + ": " + ex.Message;
        }

        private void Write(string level, string text)
        {
            // The whole line, newline included, is built before the lock is taken, so each Write
            // puts one complete line in the file. The time is read outside the lock, so under
            // contention lines can land slightly out of time order.
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}{3}", DateTime.Now, level, text, Environment.NewLine);
            lock (writeLock)
            {
                // Whoever reads the log may have it open meanwhile.
                using (FileStream stream = new FileStream(logFilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    writer.Write(line);
                }
            }
        }
    }
}
