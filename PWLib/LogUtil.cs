using NLog;
using NLog.Config;
using NLog.Targets;
using PWLib.Logging;

namespace PWLib
{
    public static class LogUtil
    {
        /// <summary>The name under which the in-memory target (the log window's source) is registered.</summary>
        public const string RecentLogTargetName = "RecentLog";

        /// <summary>
        /// Sends the messages of the loggers whose names match the patterns (e.g. "*"), at the level and above,
        /// to the file and to the in-memory RecentLogTarget; rules set up before stay. Returns the file's path.
        /// </summary>
        public static string SetupFileLogging(string logFilePath, LogLevel level, params string[] loggerNamePatterns)
        {
            var config = LogManager.Configuration ?? new LoggingConfiguration();
            var file = new FileTarget("file:" + logFilePath)
            {
                FileName = logFilePath,
                Layout = "${longdate} ${level:uppercase=true} ${logger}: ${message}${onexception:${newline}${exception:format=tostring}}"
            };
            if (!(config.FindTargetByName(RecentLogTargetName) is RecentLogTarget recent))
            {
                recent = new RecentLogTarget { Name = RecentLogTargetName, Layout = "${time} ${level:uppercase=true} ${logger}: ${message}" };
                config.AddTarget(recent);
            }
            config.AddTarget(file);
            foreach (string pattern in loggerNamePatterns)
            {
                config.AddRule(level, LogLevel.Fatal, file, pattern);
                config.AddRule(level, LogLevel.Fatal, recent, pattern);
            }
            LogManager.Configuration = config;
            return logFilePath;
        }
    }
}
