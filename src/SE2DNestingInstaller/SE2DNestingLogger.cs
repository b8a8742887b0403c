/*
 * Writes the installer's log to SE2DNestingInstaller.log in the temp folder. The first
 * WriteLogEntry call builds the path, overwrites any earlier file and writes a timestamp, and each
 * entry is flushed at once. After CloseLog, later entries are dropped, because the path stays set
 * and the file is never reopened.
 */
using System;
using System.IO;

using Microsoft.Win32;

namespace SE2DNestingInstaller
{
    public class SE2DNestingLogger
    {
        /// <summary>
        /// Empty until the first write; it also marks that opening the log has already been
        /// attempted.
        /// </summary>
        static string strLogFileName = "";
        static StreamWriter swWriteLog = null;

        public static void WriteLogEntry(string strLogMessage)
        {
            if (strLogFileName.Equals(""))
            {
                strLogFileName = System.IO.Path.GetTempPath();
                if (strLogFileName.EndsWith("\\") == false)
                {
                    strLogFileName = strLogFileName + "\\";
                }
                strLogFileName = strLogFileName + "SE2DNestingInstaller.log";

                swWriteLog = new StreamWriter(strLogFileName, false);
                swWriteLog.WriteLine(System.DateTime.Now.ToString());
                swWriteLog.Flush();
            }

            // No writer after CloseLog or a failed open: the entry is dropped.
            if (swWriteLog == null)
                return;

            swWriteLog.WriteLine(strLogMessage);
            swWriteLog.Flush();
        }

        public static void CloseLog()
        {
            if (swWriteLog != null)
            {
                swWriteLog.Flush();
                swWriteLog.Close();
                swWriteLog = null;
            }
        }
    }
}
