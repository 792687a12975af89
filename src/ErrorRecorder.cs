/*
 * Writes one line to the file named by ERROR_LOG for each call, either an exception's type name
 * and message or a free-text note, prefixed with the caller's location and stamped with the
 * current time formatted in Program.USA. Any failure to write is swallowed, so it is safe to call
 * from inside catch blocks.
 */
using System;
using System.IO;

namespace SpeedStatPC
{
    /// <summary>
    /// Appends dated lines to the error log. Logging never throws at its caller.
    /// </summary>
    public static class ErrorRecorder
    {
        public static frmMainForm frmMain;
        /// <summary>
        /// Must be set before the first call. The test harness sets it to DataDir + "ErrorLog.txt".
        /// </summary>
        public static string ERROR_LOG;

        public static void LogError(Exception ex, string where)
        {
            WriteLine(where + ": " + ex.GetType().Name + ": " + ex.Message);
        }

        public static void LogInfo(string where, string text)
        {
            WriteLine(where + ": " + text);
        }

        private static void WriteLine(string text)
        {
            try
            {
                // If ERROR_LOG is null or its folder does not exist, AppendAllText throws and the
                // empty catch drops the line.
                File.AppendAllText(ERROR_LOG, DateTime.Now.ToString("G", Program.USA) + " " + text + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
