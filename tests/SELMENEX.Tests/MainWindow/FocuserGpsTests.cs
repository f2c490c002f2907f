/*
 * Drives the main window's focuser and GPS menus against the connected simulated devices and
 * checks the results through the shared Selmenex state. The focuser test is one long sequence:
 * press-and-hold movement, then the control panel's Move To and slew-rate slider, then the
 * calibration window. Each step starts from the position the previous one left. The GPS test reads
 * the menu and the time/location panel once GPS has a lock. It then checks that changing location
 * is refused while GPS is in use and allowed once it is turned off. Both tests release the window
 * in a finally block, whether or not an assertion throws.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PWI4Core.Services;
using PWLib.Astro;
using SYNORO.Controls;
using SYNORO.Forms;
using Xunit;
using Selmenex = PWI4Core.SELMENEX;

namespace SELMENEX.Tests.MainWindow
{
    public class FocuserGpsTests
    {
        /// <summary>
        /// Calls the protected Control handler named by method through reflection with a single
        /// left click at (1, 1), as a real press would; a misspelt name makes GetMethod return
        /// null, so Invoke then throws a NullReferenceException.
        /// </summary>
        private static void Mouse(Control c, string method) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });

        [Fact]
        public void TheFocuserMovesWhilePressedAndItsWindowsMoveAndCalibrateIt()
        {
            DorrovanPWIMainForm form = MainWindowRig.OpenConnected();
            try
            {
                CoreRig.WaitUntil(() => Selmenex.Connection.FocuserStatus == ConnectionStatus.Connected);
                // Mid-travel, so that an earlier test's calibration has not left it at the outer stop.
                Selmenex.Focuser.MoveTo(MountDevice.SimulatedFocuser.TravelSteps / 2, false);
                // Waits for the move to finish so that start is the settled midpoint and not a
                // value read during travel.
                CoreRig.WaitUntil(() => Selmenex.Focuser.Position == MountDevice.SimulatedFocuser.TravelSteps / 2);
                int start = Selmenex.Focuser.Position;
                Control moveOut = MainWindowRig.Menu(form, "labelFocuser").First(c => c.Text == "Move Out");
                Mouse(moveOut, "OnMouseDown");
                // Holding the button must move the focuser outward; a gain of more than 10 steps
                // past start shows real movement.
                CoreRig.WaitUntil(() => Selmenex.Focuser.Position > start + 10);
                Mouse(moveOut, "OnMouseUp");
                // The first 200 ms lets the release take effect; the position read after it must
                // then hold for another 300 ms, which shows the motion stopped and did not merely
                // slow.
                Thread.Sleep(200);
                int stopped = Selmenex.Focuser.Position;
                Thread.Sleep(300);
                Assert.Equal(stopped, Selmenex.Focuser.Position);
                CoreRig.WaitUntil(() => MainWindowRig.Field<Label>(form, "labelFocusPosition").Text == "Position: " + stopped);

                MainWindowRig.Click(form, "labelFocuser", "Control Panel");
                var panel = MainWindowRig.Field<FocuserControlsForm>(form, "_focuserControlsForm");
                // The panel is reached through the form's private field, and it holds exactly one
                // spin box, so Single throws if the layout ever gains a second.
                MainWindowRig.All(panel).OfType<NumericUpDown>().Single().Value = stopped + 500;
                MainWindowRig.Press(panel, "Move To:");
                CoreRig.WaitUntil(() => Selmenex.Focuser.Position == stopped + 500);
                // Asked for again while open, it leaves no hidden copy writing back the rate it started with.
                MainWindowRig.All(panel).OfType<LabeledSlider>().Single().Value = 1;
                CoreRig.WaitUntil(() => Selmenex.Settings.FocuserSlewRate == 1);
                MainWindowRig.Click(form, "labelFocuser", "Control Panel");
                MainWindowRig.All(panel).OfType<LabeledSlider>().Single().Value = 2;
                CoreRig.WaitUntil(() => Selmenex.Settings.FocuserSlewRate == 2);
                // Five rounds of 150 ms, with the message queue pumped each time, give any timer
                // of the open panel or of a second copy about 750 ms to write its rate back; the
                // rate must stay at 2 throughout.
                for (int tick = 0; tick < 5; tick++)
                {
                    Thread.Sleep(150);
                    Application.DoEvents();
                    Assert.Equal(2, Selmenex.Settings.FocuserSlewRate);
                }
                // Once closed, the panel no longer writes its rate into the settings.
                panel.Close();
                // The setting is changed while the panel is closed, and the later pumping of
                // messages would let a still-running panel timer overwrite it.
                Selmenex.Settings.FocuserSlewRate = 1;
                Thread.Sleep(300);
                Application.DoEvents();
                Assert.Equal(1, Selmenex.Settings.FocuserSlewRate);

                MainWindowRig.Click(form, "labelFocuser", "Calibration");
                var calibration = MainWindowRig.Field<FocuserCalibrationForm>(form, "_focuserCalibrationForm");
                MainWindowRig.Press(calibration, "Begin");
                CoreRig.WaitUntil(() => Selmenex.Focuser.IsCalibrating);
                MainWindowRig.Press(calibration, "Force Stop");
                // Force Stop must end calibration at once, because the check follows without any
                // wait.
                Assert.False(Selmenex.Focuser.IsCalibrating);
                // Closing the calibration window stops its timer.
                calibration.Close();
                // timer is a private field, so it is read through reflection; Enabled being false
                // shows that Close stopped it.
                var timer = (System.Windows.Forms.Timer)typeof(FocuserCalibrationForm)
                    .GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(calibration);
                Assert.False(timer.Enabled);
            }
            finally
            {
                MainWindowRig.Done(form);
            }
        }

        [Fact]
        public void TheGpsMenuAndTheTimePanelShowTheLockedSiteAndManualChangesAreRefused()
        {
            DorrovanPWIMainForm form = MainWindowRig.OpenConnected();
            try
            {
                CoreRig.WaitUntil(() => Selmenex.Gps.HasLock);
                var lines = MainWindowRig.Menu(form, "labelGps").Select(c => c.Text).ToList();
                Assert.Equal("Position Locked", lines[0]);
                // The menu's latitude line uses the default ToDms format, while the panel label
                // further down uses the Latitude format, so each is compared with its own
                // rendering.
                Assert.Equal("Latitude: " + Angle.FromDegs(Selmenex.Gps.LatitudeDeg).ToDms(), lines[1]);

                // After connecting the window offers the alignments with the time/location panel.
                Assert.True(MainWindowRig.Field<Control>(form, "_alignSelectionPanel").Visible);
                var useGps = MainWindowRig.Field<CheckBox>(form, "checkBoxEnableGps");
                useGps.Checked = true;
                string latitude = Angle.FromDegs(Selmenex.Gps.LatitudeDeg).ToDms(SexagesimalFormat.Latitude);
                CoreRig.WaitUntil(() => MainWindowRig.Field<Label>(form, "labelLatitude").Text == latitude);
                // Only the date prefix is compared, because the time part of the label keeps
                // moving on.
                Assert.StartsWith(DateTime.Now.ToLongDateString(), MainWindowRig.Field<Label>(form, "labelLocalTime").Text);

                string refusal = null;
                // The handler is registered before the click that opens the box; it keeps the
                // message text and closes the box so the test can go on.
                MainWindowRig.WhenFormOpens<PWLibForms.Forms.ThemedMessageBox>(b => { refusal = b.Message; b.Close(); });
                MainWindowRig.Field<Button>(form, "buttonChangeLocation").PerformClick();
                Assert.Equal("Cannot change location when using GPS", refusal);

                // With GPS turned off, the same button must open the location settings window
                // instead of the refusal.
                useGps.Checked = false;
                bool opened = false;
                MainWindowRig.WhenFormOpens<LocationSettingsForm>(f => { opened = true; f.Close(); });
                MainWindowRig.Field<Button>(form, "buttonChangeLocation").PerformClick();
                Assert.True(opened);

                // Not on Windows: the system clock setting is not opened, and nothing fails.
                MainWindowRig.Field<Button>(form, "buttonChangeTime").PerformClick();
            }
            finally
            {
                MainWindowRig.Done(form);
            }
        }
    }
}
