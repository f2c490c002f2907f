using System;
using NLog;

namespace PWLib
{
    /// <summary>Messages for the user: logged at warning level, where the notification window shows them.</summary>
    public static class Notification
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public static void Warning(string message, string details = null, Exception exception = null)
        {
            Log.Warn(exception, details == null ? message : message + ": " + details);
        }
    }
}
