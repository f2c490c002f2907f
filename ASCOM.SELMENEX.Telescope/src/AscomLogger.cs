using System;
using System.Diagnostics;
using System.IO;

namespace ASCOM.SELMENEX
{
    enum LoggerLevel
    {
        /// <summary> Detailed data used for debugging low-level operations </summary>
        Trace = 0,

        /// <summary> Basic data used for debugging </summary>
        Debug = 10,

        /// <summary> Informational data that is useful to include in normal application logs </summary>
        Info = 20,

        /// <summary> Event has occurred that is unexpected or incorrect but does not require
        /// immediate attention </summary>
        Warning = 30,

        /// <summary> Event that requires more immediate attention </summary>
        Error = 40
    }

    /// <summary>
    /// Writes timestamped lines to a per-process, per-day file under the user's documents folder.
    /// If the folder cannot be created, the file stays null and every log call does nothing.
    /// </summary>
    internal class AscomLogger
    {
        private StreamWriter file;
        private readonly bool logDebug = false;

        public AscomLogger(string driverType)
        {
            var documentsFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var logFolderPath = Path.Combine(documentsFolderPath, "ASCOM", "SELMENEX_Logs");
            Console.WriteLine("creating log in directory: " + logFolderPath);

            if (!Directory.Exists(logFolderPath))
            {
                try
                {
                    Directory.CreateDirectory(logFolderPath);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Unable to create log directory " + ex.ToString());
                    // Leaving here keeps the writer null, so DoLog silently drops all messages for
                    // this logger's lifetime.
                    return;
                }
            }

            string processName = Process.GetCurrentProcess().ProcessName;

            var curTime = DateTime.Now;
            var curTimeStr = curTime.ToString("yyyy_MM_dd");
            int logNumber = 0;

            string logFilePath; 
            // Picks the first unused number for today, so several processes or restarts on the
            // same day never append to one another's file, e.g. "_2024_05_01_0" exists so "_1" is
            // used.
            while (true)
            {
                string suffixStr = "_" + curTimeStr + "_" + logNumber.ToString();
                string logFileName = "ASCOM_" + driverType + "_log_" + processName + suffixStr + ".txt";
                logFilePath = Path.Combine(logFolderPath, logFileName);
                if (!File.Exists(logFilePath))
                    break;
                logNumber += 1;
            }

            Console.WriteLine("using ASCOM log file: " + logFilePath);

            // Opened in append mode, but the loop above already chose a name that did not exist.
            file = new StreamWriter(logFilePath, true);

            this.Info("Connecting process : " + processName);
            this.Debug("Current Time : " + curTime.ToString());
        }

        public void Info(string message)
        {
            DoLog("  INFO:   " + message);
        }

        internal void Debug(string message)
        {
            // logDebug is a readonly false, so Debug messages are never written unless that field
            // is changed.
            if (logDebug)
                DoLog("  DEBUG:  " + message);
        }

        private void DoLog(string message)
        {
            var curTime = DateTime.Now.ToString("HH:mm:ss.fff ");
            // Serializes writers from the background thread and caller threads so lines do not
            // interleave.
            lock (this)
            {
                if (file != null)
                {
                    file.WriteLine(curTime + " " + message);
                    // Flushed per line so the log survives an abrupt process exit.
                    file.Flush();
                }
            }
        }

        public void Dispose()
        {
            if (file != null)
            {
                // The closing line must be written before the writer is disposed; clearing the
                // reference makes a later line from the status thread write nothing.
                this.Info("Logger exiting... End of file");
                lock (this)
                {
                    file.Dispose();
                    file = null;
                }
            }
        }
    }
}
