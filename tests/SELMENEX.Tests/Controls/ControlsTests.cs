using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MountDevice;
using PWI4Core;
using PWI4Core.Services.Mount;
using SYNORO.Controls;
using SYNORO.Forms;
using Xunit;
using Selmenex = PWI4Core.SELMENEX;

namespace SELMENEX.Tests.Controls
{
    /// <summary>The program's own controls and windows, on the core connected to the stand-in device.</summary>
    public class ControlsTests
    {
        private static MountService Connected() => CoreRig.Connected();

        /// <summary>
        /// Every wait in these tests passes the same 30000 limit to CoreRig.WaitUntil.
        /// </summary>
        private static void WaitUntil(Func<bool> condition) => CoreRig.WaitUntil(condition, 30000);

        /// <summary>
        /// Searches all descendants (the true argument) and takes the first match. A misspelled
        /// name therefore throws IndexOutOfRangeException, and a wrong control type throws
        /// InvalidCastException.
        /// </summary>
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void GotoRaDecFormRefusesAnEmptyOrBadField()
        {
            using (var form = new GotoRaDecForm())
            {
                // Counts GotoSelected events. The count must still be 0 at the end, because both
                // clicks carry an empty or bad field.
                int gotos = 0;
                form.GotoSelected += (r, d) => gotos++;
                form.Show();
                Label error = Find<Label>(form, "labelError");
                // RA is left empty and Dec is valid, so the first click can only blame RA.
                Find<TextBox>(form, "textBoxDec").Text = "+10:00:00";
                Find<Button>(form, "buttonGoto").PerformClick();
                Assert.StartsWith("RA", error.Text);
                Find<TextBox>(form, "textBoxRa").Text = "12:00:00";
                // RA is now valid and Dec is not a coordinate, so the label must switch to a Dec
                // message.
                Find<TextBox>(form, "textBoxDec").Text = "north";
                Find<Button>(form, "buttonGoto").PerformClick();
                Assert.StartsWith("Dec", error.Text);
                Assert.Equal(0, gotos);
            }
        }

        /// <summary>A jog window whose keys the test presses, as the window's own key handling receives them.</summary>
        private class KeyedJogForm : JogForm
        {
            public void Press(Keys key)
            {
                // Wraps the key in a message for this form's own handle and passes it through
                // ProcessCmdKey. The key thus reaches the form's command-key handling without
                // focus or a real keyboard.
                Message m = Message.Create(Handle, 0x100, (IntPtr)key, IntPtr.Zero);
                ProcessCmdKey(ref m, key);
            }

            /// <summary>
            /// Calls OnKeyUp directly instead of sending a message. The test relies on this release
            /// to end the manual slew.
            /// </summary>
            public void Release(Keys key) => OnKeyUp(new KeyEventArgs(key));
        }

        [Fact]
        public void JogFormRateAndHotKeysSlewTheMount()
        {
            MountService mount = Connected();
            // The simulated device behind the connection lets the test read the encoder directly
            // and compare it with what the jog asked for.
            SimulatedMount device = DeviceBus.OpenUsb().Mount;
            using (var jog = new KeyedJogForm())
            {
                jog.Show();
                // From rate 5, one click on buttonSlower must give 4 in both the hot-key state and
                // the saved settings, so the two stay in step.
                jog.SetRate(5);
                Find<Button>(jog, "buttonSlower").PerformClick();
                Assert.Equal(4, SelmenexHotKeys.SlewRate);
                Assert.Equal(4, Selmenex.Settings.SlewRate);

                SelmenexHotKeys.SetEnabled(true);
                // Shift with Oemplus must step the rate up by one, from 4 to 5.
                jog.Press(Keys.Shift | Keys.Oemplus);
                Assert.Equal(5, SelmenexHotKeys.SlewRate);
                jog.Press(Keys.D7);
                // D7 selects rate 7 directly. The label may update after the key press returns, so
                // the test polls for it.
                WaitUntil(() => Find<Label>(jog, "labelRate").Text == "7");
                double start = device.GetEncoderRads(1);
                jog.Press(Keys.Up);
                Assert.Equal(MountTask.ManualSlew, mount.MountTask);
                // Up is held for about one second. At precision 0 the moved angle is rounded to
                // whole degrees, so a move of roughly 0.5 to 1.5 degrees passes.
                Thread.Sleep(1000);
                jog.Release(Keys.Up);
                Assert.NotEqual(MountTask.ManualSlew, mount.MountTask);
                // Rate 7 is 240 times sidereal, one degree a second.
                Assert.Equal(1.0, (device.GetEncoderRads(1) - start) * 180 / Math.PI, 0);

                SelmenexHotKeys.SetEnabled(false);
                jog.Press(Keys.Up);
                Assert.NotEqual(MountTask.ManualSlew, mount.MountTask);
            }
        }

        [Fact]
        public void LocationSettingsFormRefusesABadLatitudeAndSavesAGoodSite()
        {
            Connected();
            using (var form = new LocationSettingsForm())
            {
                form.Show();
                // Latitude +95 is outside -90 to +90, so OK must show an error and save nothing.
                // The check on longitude, 151 + 12.5/60 = 151.2083, proves that even the valid
                // field was not applied.
                Find<TextBox>(form, "textBoxLatitude").Text = "+95:00:00";
                Find<TextBox>(form, "textBoxLongitude").Text = "+151:12:30";
                Find<Button>(form, "buttonOk").PerformClick();
                Assert.NotEqual("", Find<Label>(form, "labelError").Text);
                Assert.NotEqual(151.2083, Selmenex.Settings.LongitudeDegsEast, 4);

                // Only the latitude is corrected. The longitude typed earlier is still in its box
                // and must now be saved with it.
                Find<TextBox>(form, "textBoxLatitude").Text = "-33:52:00";
                Find<Button>(form, "buttonOk").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // A fresh SelmenexSettings reads the file back under CoreRig.ConfigHome, proving the
            // site reached disk and not just memory. -33:52:00 becomes -(33 + 52/60) = -33.8667.
            var saved = new SelmenexSettings(Path.Combine(CoreRig.ConfigHome, "DorrovanPWI", "Settings.txt"));
            Assert.Equal(-(33 + 52 / 60.0), saved.LatitudeDegsNorth, 6);
            Assert.Equal(151 + 12.5 / 60, saved.LongitudeDegsEast, 6);
            // The new latitude must also appear in the mount's latest status, so the form sends
            // the site to the device as well as to the file.
            Assert.Equal(-(33 + 52 / 60.0), Selmenex.Mount.LatestStatus.LatitudeDegsNorth, 6);
            // Back to the stand-in device's site, which the other tests' pointing relies on.
            Selmenex.Mount.SetLongitudeLatitude(DeviceBus.SiteLongitudeDegs, DeviceBus.SiteLatitudeDegs);
        }

        [Fact]
        public void HomingStatusFormHomesTheMountAndClosesWhenDone()
        {
            MountService mount = Connected();
            // Stops any motion left over from earlier tests. Showing the form, with no click, must
            // then set the FindHome task.
            mount.Stop();
            var form = new HomingStatusForm();
            form.Show();
            Assert.Equal(MountTask.FindHome, mount.MountTask);
            // The form must close and dispose itself once homing ends, which is what the wait
            // observes. IsFindHomeComplete then confirms that the mount itself reports home.
            WaitUntil(() => form.IsDisposed);
            Assert.True(mount.IsFindHomeComplete);
        }

        [Fact]
        public void WlanWifiConfigFormSendsTheNetworkToTheWifiModule()
        {
            Connected();
            using (var form = new WlanWifiConfigForm())
            {
                form.Show();
                Label status = Find<Label>(form, "labelStatus");
                Find<TextBox>(form, "textBoxNetwork").Text = "Observatory";
                // A password the module rejects must show "could not join". Resending with another
                // password on the same open form must then report the network joined by name.
                Find<TextBox>(form, "textBoxPassword").Text = "short";
                Find<Button>(form, "buttonSend").PerformClick();
                Assert.Contains("could not join", status.Text);

                Find<TextBox>(form, "textBoxPassword").Text = "long enough";
                Find<Button>(form, "buttonSend").PerformClick();
                Assert.Contains("joined Observatory", status.Text);
            }
        }
    }
}
