using NLog;

namespace PWLibForms.Forms
{
    /// <summary>
    /// Lists the warnings and errors the program logs, as they are written.
    /// </summary>
    public class NotificationForm : NLogForm
    {
        public NotificationForm() : base("RecentNotifications", LogLevel.Warn, "Notifications")
        {
        }
    }
}
