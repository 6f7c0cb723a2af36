/*
 * Appends timestamped error text to IdGen.log, a relative path resolved against the current
 * directory. Once the file grows past 512 KB it is deleted first. The exception overloads build a
 * message-plus-stack-trace string and pass it to the string overload.
 */
namespace Octopus.Classes
{
    using System;
    using System.IO;

    class ClsIdGen
    {
        private static string formatFileTimeStamp = "yyyy-MM-dd HH.mm.ss";
        private static string logFile = "IdGen.log";

        public static void LogError(string errorData)
        {
            FileInfo f_info = new FileInfo(logFile);
            // The limit is 512 * 1024 = 524288 bytes. A larger file is removed so the next append
            // starts a fresh one. A failed delete is ignored and the append still runs.
            if (f_info.Exists)
                if (f_info.Length > 512 * 1024)
                {
                    try
                    {
                        f_info.Delete();
                    }
                    catch { }
                }

            try
            {
                // Any write failure is swallowed, so logging never throws back to the caller; each
                // entry ends with a blank line.
                File.AppendAllText(logFile, DateTime.Now.ToString(formatFileTimeStamp) + ": " + errorData + Environment.NewLine + Environment.NewLine);
            }
            catch { }
        }

        public static void LogError(Exception ex)
        {
            LogError(ex.Message + Environment.NewLine + ex.StackTrace);
        }

        public static void LogError(Exception ex, string sqlStmt)
        {
            LogError(sqlStmt + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }
}
