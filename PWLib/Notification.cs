using System;
using NLog;

namespace PWLib
{
    /// <summary>Messages for the user: logged, and passed to whatever shows them (the notification window).</summary>
    public static class Notification
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>Raised with the message and its details for each warning.</summary>
        public static event Action<string, string> WarningPosted;

        public static void Warning(string message, string details = null, Exception exception = null)
        {
            Log.Warn(exception, details == null ? message : message + ": " + details);
            WarningPosted?.Invoke(message, details);
        }
    }
}
