using System;
using System.IO;

namespace PWLib
{
    public static class Paths
    {
        /// <summary>The folder the program (its entry assembly) was started from.</summary>
        public static string CurrentExecutableDir => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>The program's files: per-user ones under the user's application-data folder, created on first use.</summary>
        public static class DorrovanPwi
        {
            private const string FolderName = "DorrovanPWI";

            /// <summary>The path of a log file in the user's log folder.</summary>
            public static string LogFile(string fileName) => Path.Combine(UserFolder("Logs"), fileName);

            /// <summary>The user manual shipped beside the program.</summary>
            public static string UserManualFilePath => Path.Combine(CurrentExecutableDir, "SELMENEX_Manual.pdf");

            private static string UserFolder(string name)
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), FolderName, name);
                Directory.CreateDirectory(folder);
                return folder;
            }
        }
    }

    public static class PathUtil
    {
        /// <summary>Joins the parts with the platform's separator (Path.Combine).</summary>
        public static string CombinePaths(params string[] parts) => Path.Combine(parts);
    }
}
