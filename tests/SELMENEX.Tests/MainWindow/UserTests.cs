/*
 * Checks how the main window serves the core from other threads and how it reports problems.
 * Notifications and questions raised through Task.Run must appear as ThemedMessageBox forms,
 * logged warnings must reach the notification window, and an exception while painting must reach
 * the program's crash report while the window stays open. CoreRig.WaitUntil polls because the work
 * crosses threads.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using PWLibForms.Forms;
using SYNORO.Forms;
using Xunit;
using Selmenex = PWI4Core.SELMENEX;

namespace SELMENEX.Tests.MainWindow
{
    public class UserTests
    {
        /// <summary>
        /// Returns null when no visible box shows exactly this message, so the waits can detect a
        /// box both opening and closing.
        /// </summary>
        private static ThemedMessageBox Box(string message) =>
            Application.OpenForms.OfType<ThemedMessageBox>().FirstOrDefault(b => b.Visible && b.Message == message);

        [Fact]
        public void TheCoreNotifiesAndAsksTheUserFromItsOwnThreads()
        {
            DorrovanPWIMainForm form = MainWindowRig.Open();
            try
            {
                // Task.Run makes the call from a pool thread, so the window has to bring it onto
                // its own thread.
                Task.Run(() => Selmenex.User.NotifyUser("Slew done"));
                CoreRig.WaitUntil(() => Box("Slew done") != null);
                MainWindowRig.Press(Box("Slew done"), "Ok");
                // Waits for the box to go away after Ok, since closing also happens on the UI
                // thread.
                CoreRig.WaitUntil(() => Box("Slew done") == null);

                bool? answer = null;
                // Registered before the question is asked, so the box is answered Yes as soon as
                // it opens.
                MainWindowRig.WhenFormOpens<ThemedMessageBox>(b => MainWindowRig.Press(b, "Yes"));
                // The answer arrives through the callback on another thread; answer stays null
                // until then, which ends the wait.
                Task.Run(() => Selmenex.User.AskUserQuestion("Park now?", "Park", a => answer = a));
                CoreRig.WaitUntil(() => answer != null);
                Assert.True(answer);

                Task.Run(() =>
                {
                    Selmenex.User.CreateNotification("Searching...", out int handle);
                    // The handle from CreateNotification lets the text be changed in place; the
                    // wait then looks for the new text.
                    form.ModifyNotification(handle, "Found");
                });
                CoreRig.WaitUntil(() => Box("Found") != null);
                // Disconnecting must remove open notifications at once, since no wait follows
                // before the check.
                Selmenex.Connection.Disconnect();
                Assert.Null(Box("Found"));
            }
            finally
            {
                MainWindowRig.Done(form);
            }
        }

        [Fact]
        public void TheNotificationsWindowShowsTheWarningsLogged()
        {
            DorrovanPWIMainForm form = MainWindowRig.Open();
            try
            {
                // The menu handler is private, so it is invoked by reflection with a null sender
                // to open the notification window.
                typeof(DorrovanPWIMainForm).GetMethod("notificationsToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
                // A warning on the "Mount" logger must turn up as a line in the window's only list
                // box.
                NLog.LogManager.GetLogger("Mount").Warn("Slew limit reached");
                var log = MainWindowRig.All(MainWindowRig.Field<NotificationForm>(form, "_notificationForm")).OfType<ListBox>().Single();
                CoreRig.WaitUntil(() => log.Items.Cast<string>().Any(l => l.Contains("Slew limit reached")));
            }
            finally
            {
                MainWindowRig.Done(form);
            }
        }

        [Fact]
        public void AnErrorInTheWindowShowsTheCrashReportAndTheProgramGoesOn()
        {
            // Binds the program's private static handler as a delegate so that UI-thread
            // exceptions reach it during this test.
            var handler = (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler),
                typeof(DorrovanPWIMainForm).Assembly.GetType("SYNORO.Program").GetMethod("Application_ThreadException", BindingFlags.NonPublic | BindingFlags.Static));
            Application.ThreadException += handler;
            DorrovanPWIMainForm form = MainWindowRig.Open();
            try
            {
                string report = null;
                MainWindowRig.WhenFormOpens<CrashReportForm>(f =>
                {
                    report = MainWindowRig.All(f).OfType<TextBox>().Single().Text;
                    MainWindowRig.Press(f, "Continue");
                });
                // A panel covering the client area is painted soon after; its handler disposes the
                // panel before throwing, so it fails only once.
                var broken = new Panel { Parent = form, Size = form.ClientSize };
                broken.Paint += (o, e) => { broken.Dispose(); throw new InvalidOperationException("broken paint"); };
                broken.BringToFront();
                CoreRig.WaitUntil(() => report != null);
                Assert.Contains("broken paint", report);
                Assert.True(form.Visible);
            }
            finally
            {
                // Detached so that later tests do not get the crash report.
                Application.ThreadException -= handler;
                MainWindowRig.Done(form);
            }
        }
    }
}
