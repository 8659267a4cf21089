/*
 * Appends time-stamped lines to ErrorLog.txt in ProjectInfo.CommonAppDataPath. Traces are written
 * only while Settings.Default.EnableApplicationTracing is set. Exceptions are always written, with
 * type, message and stack trace.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using BpmGen2GUI.Properties;

namespace GalnoRex.Common
{
    /// <summary>
    /// The application's log file: start and close lines, traces (when tracing is enabled) and exceptions.
    /// </summary>
    public static class ErrorLog
    {
        public static string LogFilePath
        {
            get
            {
                return Path.Combine(ProjectInfo.CommonAppDataPath, "ErrorLog.txt");
            }
        }

        public static void WriteLine(string message)
        {
            // Creating the folder on every write lets the first write succeed; an existing folder
            // is left as it is.
            Directory.CreateDirectory(Path.GetDirectoryName(LogFilePath));
            // The stamp is local time to the second, on a 24-hour clock.
            File.AppendAllText(LogFilePath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }

        /// <summary>
        /// CallerMemberName fills caller with the calling member's name at compile time, so callers
        /// pass only the message.
        /// </summary>
        public static void TraceEntry(string message, [CallerMemberName] string caller = "")
        {
            if (Settings.Default.EnableApplicationTracing)
            {
                WriteLine("Enter " + caller + ": " + message);
            }
        }

        public static void TraceExit(string message, [CallerMemberName] string caller = "")
        {
            if (Settings.Default.EnableApplicationTracing)
            {
                WriteLine("Exit " + caller + ": " + message);
            }
        }

        public static void LogException(Exception ex)
        {
            WriteLine("Exception: " + ex.GetType().FullName + ": " + ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }
}
