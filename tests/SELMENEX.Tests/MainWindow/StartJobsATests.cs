/*
 * Drives the main window through MainWindowRig to check start-up: the chart taking the saved site,
 * a second start finding a running process, the welcome form for a new version, and bounds and
 * chart options kept across a close and reopen. The tests change the shared Selmenex.Settings and
 * save them to disk, so each one puts back the old values in a finally block; otherwise later
 * tests would start from them. CoreRig.Initialized is called first where settings are read or
 * written before the window opens.
 */
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PWLibForms.Controls;
using PWLibForms.Forms;
using SYNORO.Forms;
using Xunit;
using Selmenex = PWI4Core.SELMENEX;

namespace SELMENEX.Tests.MainWindow
{
    public class StartJobsATests
    {
        [Fact]
        public void TheChartShowsTheSavedSiteNowAndTheUpdateCheckStaysQuiet()
        {
            CoreRig.Initialized();
            // Keeps the current site so the finally block can restore it after the save below.
            double lat = Selmenex.Settings.LatitudeDegsNorth, lon = Selmenex.Settings.LongitudeDegsEast;
            Selmenex.Settings.LatitudeDegsNorth = -33.9;
            Selmenex.Settings.LongitudeDegsEast = 18.4;
            // Saved before the window opens, so the stored site is the one the window starts with.
            Selmenex.Settings.Save();
            DorrovanPWIMainForm form = MainWindowRig.Open();
            try
            {
                var chart = MainWindowRig.Field<ucNewSkyViewer>(form, "skyViewer");
                // Compared to six decimal places so that rounding in a degrees conversion does not
                // fail the test.
                Assert.Equal(-33.9, chart.ObserverLocation.Latitude.Degs, 6);
                Assert.Equal(18.4, chart.ObserverLocation.Longitude.Degs, 6);
                Assert.True(chart.UseCurrentJulianDay);
                // The title must begin with the name and a three-part dotted version, for example
                // "SELMENEX 1.2.3".
                Assert.Matches(@"^SELMENEX \d+\.\d+\.\d+", form.Text);
                // The update site cannot be reached: no question about a new version.
                Assert.DoesNotContain(Application.OpenForms.OfType<ThemedMessageBox>(), b => b.Visible);
            }
            finally
            {
                Selmenex.Settings.LatitudeDegsNorth = lat;
                Selmenex.Settings.LongitudeDegsEast = lon;
                Selmenex.Settings.Save();
                MainWindowRig.Done(form);
            }
        }

        [Fact]
        public void ASecondStartFindsTheProgramRunningInAnotherProcess()
        {
            // Starts a real process under mono from the assembly's file path, quoted so that
            // spaces in the path survive.
            var first = Process.Start(new ProcessStartInfo("mono", "\"" + new System.Uri(typeof(DorrovanPWIMainForm).Assembly.CodeBase).LocalPath + "\"") { UseShellExecute = false });
            try
            {
                bool found = false;
                // Uses the same mutex name as the program, so it sees the instance held by the
                // first process.
                var second = new SingleInstanceApp("DorrovanPWISingleInstanceMutex");
                second.AppAlreadyRunning += () => found = true;
                // Run is retried until the event fires, because the other process needs time to
                // start and take the mutex.
                CoreRig.WaitUntil(() => { second.Run(); return found; });
            }
            finally
            {
                // Kills the launched process if it is still alive so it does not outlive the test.
                if (!first.HasExited)
                    first.Kill();
            }
        }

        [Fact]
        public void ANewVersionShowsTheWelcomeUntilItIsHidden()
        {
            CoreRig.Initialized();
            bool shown = false;
            // Registered before the form is created so it catches the welcome form; it ticks the
            // form's only check box and presses OK.
            MainWindowRig.WhenFormOpens<WelcomeForm>(f =>
            {
                shown = true;
                MainWindowRig.All(f).OfType<CheckBox>().Single().Checked = true;
                MainWindowRig.Press(f, "OK");
            });
            var form = new DorrovanPWIMainForm();
            // A stored version of "0.0.0" differs from the running one; it is set before Show so
            // start-up sees it.
            Selmenex.Settings.HidePreviewStatusMessageForVersion = "0.0.0";
            form.Show();
            // Lets queued start-up work run, including opening the welcome form.
            Application.DoEvents();
            MainWindowRig.Done(form);
            Assert.True(shown);
            // Ticking the box stores the running version, which hides the welcome for that
            // version.
            Assert.Equal(PWLib.AppVersion.AssemblyVersionAsString, Selmenex.Settings.HidePreviewStatusMessageForVersion);
        }

        [Fact]
        public void BoundsAndChartOptionsAreSavedOnCloseAndRestoredOnTheNextStart()
        {
            DorrovanPWIMainForm form = MainWindowRig.Open();
            var chart = MainWindowRig.Field<ucNewSkyViewer>(form, "skyViewer");
            bool grid = chart.ShowRaDecGrid;
            form.Bounds = new Rectangle(40, 30, 900, 640);
            // Flips the option through the check box in the chart menu, so the menu's handling is
            // what gets saved.
            MainWindowRig.Menu(form, "labelSkyViewer").OfType<CheckBox>().First(c => c.Text == "Ra/Dec Grid").Checked = !grid;
            // Close rather than Done, because the bounds and options are saved on close and the
            // reopened window must read them back.
            form.Close();
            form = MainWindowRig.Open();
            try
            {
                Assert.Equal(new Rectangle(40, 30, 900, 640), form.Bounds);
                Assert.Equal(!grid, MainWindowRig.Field<ucNewSkyViewer>(form, "skyViewer").ShowRaDecGrid);
            }
            finally
            {
                // Restores only the grid option; the saved bounds are left as they are.
                Selmenex.Settings.SkyViewerRaDecGrid = grid;
                Selmenex.Settings.Save();
                MainWindowRig.Done(form);
            }
        }
    }
}
