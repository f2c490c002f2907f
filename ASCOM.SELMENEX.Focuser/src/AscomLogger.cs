using System;
using System.Diagnostics;
using System.IO;

namespace ASCOM.SELMENEX
{
    enum LoggerLevel
    {
        Trace = 0,
        Debug = 10,
        Info = 20,
        Warning = 30, 
        Error = 40
    }

    /// <summary>
    /// Ascom logger utility class.  Support for creating logfile on startup
    /// Contains initalisation code for creation of a new file each time the application starts.
    /// </summary>
    class AscomLogger
    {
        /// <summary>
        /// stream writer for the logging
        /// </summary>
        StreamWriter file;
        public bool logDebug = false;

        /// <summary>
        /// Initialise the logging service and create new file.  
        /// </summary>
        public AscomLogger(string driverType)
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            string directoryPath = Path.Combine(folderPath, "ASCOM", "SELMENEX_Logs");
            Console.WriteLine("creating log in directory: " + directoryPath);

            //create Log folder if needed
            if (!Directory.Exists(directoryPath))
            {
                try
                {
                    Directory.CreateDirectory(directoryPath);
                }
                catch (Exception E)
                {
                    Console.WriteLine("Unable to create log directory " + E.ToString());
                    // If the folder cannot be created the file stays null, so every later log call
                    // writes nothing and Dispose does nothing.
                    return;
                }
            }

            // calculate log name
            string procName = Process.GetCurrentProcess().ProcessName;
            DateTime currentTime = DateTime.Now;
            string dateToday = currentTime.ToString("yyyy_MM_dd");
            int log_idx = 0;
            string filename;
            // The index counts up from 0 until a free name is found, so each start gets its own
            // file, for example ..._2024_01_05_0.txt, then _1, and so on.
            while (true)
            {
                string log_idx_suffix = "_" + dateToday + "_" + log_idx.ToString();
                string nameSuffix = driverType + "_log_" + procName + log_idx_suffix + ".txt";
                string nameOnly = "ASCOM_" + nameSuffix;
                filename = Path.Combine(directoryPath, nameOnly);
                if (!File.Exists(filename))
                {
                    break;
                }
                log_idx++;
            }
            Console.WriteLine("using ASCOM log file: " + filename);
            // Append mode only matters if another process creates the same name between the
            // existence check and here.
            file = new StreamWriter(filename, true);
            Info("Connecting process : " + procName);
            Debug("Current Time : " + currentTime.ToString());
        }

        /// <summary>
        /// Basic logging. 
        /// </summary>
        public void Info(string message)
        {
            DoLog("  INFO:   " + message);
        }

        /// <summary>
        /// Basic logging. 
        /// </summary>
        internal void Debug(string message)
        {
            // logDebug starts false and is never set here, so Debug messages, including the start
            // time, are dropped.
            if (logDebug)
            {
                DoLog("  DEBUG:  " + message);
            }
        }

        /// <summary>
        /// log a messate with timestamp insered. 
        /// </summary>
        /// <param name="message">to log </param>
        private void DoLog(string message)
        {
            string dateTime = DateTime.Now.ToString("HH:mm:ss.fff ");
            // The lock keeps lines from different threads from interleaving; the flush after each
            // line keeps the file complete if the process exits abruptly.
            lock (this)
            {
                if (file != null)
                {
                    file.WriteLine(dateTime + " " + message);
                    file.Flush();
                }
            }
        }

        /// <summary>
        /// cleanly closes the file
        /// </summary>
        public void Dispose()
        {
            // Dispose does not clear file, so logging after Dispose would write to a closed
            // stream.
            if (file != null)
            {
                Info("Logger exiting... End of file");
                file.Dispose();
            }
        }
    }
}
