/*
 * Tests the main window's mount controls menu against a connected mount. It covers the battery
 * line and Stop Mount, the jog window with arrow-key slewing, and the configuration window writing
 * to both the mount and the settings file. It also covers tracking, PEC training and homing on an
 * aligned mount. Two reflection helpers reach private control fields and protected event handlers.
 * Tests that change shared settings or the mount's aligned state reset them in finally blocks,
 * because later tests share the same Selmenex state.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PWI4Core;
using PWI4Core.Services.Mount;
using SYNORO.Controls;
using SYNORO.Forms;
using Xunit;
using Selmenex = PWI4Core.SELMENEX;

namespace SELMENEX.Tests.MainWindow
{
    public class MountControlsTests
    {
        /// <summary>
        /// Reads a private instance field of o by name and casts it to T; a wrong name makes
        /// GetField return null and so throws a NullReferenceException, and a wrong type throws an
        /// InvalidCastException.
        /// </summary>
        private static T Of<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Invokes the protected Control method named by method with e, as the framework would when
        /// that event occurs.
        /// </summary>
        private static void Raise(Control c, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });

        [Fact]
        public void TheMenuShowsTheBatteryAndStopMountEndsASlew()
        {
            DorrovanPWIMainForm form = MainWindowRig.OpenConnected();
            try
            {
                // The second menu line must hold a word, then " at ", then a voltage from 10.00 to
                // 19.99 with two decimals; [.,] accepts either decimal separator.
                Assert.Matches(@"^\w+ at 1\d[.,]\d\dV$", MainWindowRig.Menu(form, "labelMountControls")[1].Text);
                // A manual slew is started directly on the mount so that Stop Mount has a slew to
                // end; Idle is then expected at once, without any waiting.
                Selmenex.Mount.ManualSlewMount(PWLib.UserControls.DirectionButton.Up, 9);
                MainWindowRig.Click(form, "labelMountControls", "Stop Mount");
                Assert.Equal(MountTask.Idle, Selmenex.Mount.MountTask);
            }
            finally
            {
                MainWindowRig.Done(form);
            }
        }

        [Fact]
        public void SlewControlsOpenTheJogPadAndTheArrowKeysSlew()
        {
            DorrovanPWIMainForm form = MainWindowRig.OpenConnected();
            try
            {
                MainWindowRig.Click(form, "labelMountControls", "Slew Controls");
                Assert.True(MainWindowRig.Field<JogForm>(form, "_jogForm").Visible);
                // ProcessCmdKey is looked up on SelmenexHotKeyForm and invoked on the main form
                // with an empty message and the Up key, the way a key press would reach it.
                typeof(SelmenexHotKeyForm).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { new Message(), Keys.Up });
                Assert.Equal(MountTask.ManualSlew, Selmenex.Mount.MountTask);
                // Releasing the key must end the manual slew.
                Raise(form, "OnKeyUp", new KeyEventArgs(Keys.Up));
                Assert.NotEqual(MountTask.ManualSlew, Selmenex.Mount.MountTask);
            }
            finally
            {
                MainWindowRig.Done(form);
            }
        }

        [Fact]
        public void ConfigureMountSendsTheSettingsToTheMountAndTheSettingsFile()
        {
            DorrovanPWIMainForm form = MainWindowRig.OpenConnected();
            // The altitude limit values are saved before the test changes them, so the finally
            // block can restore them and write them to disk.
            int low = Selmenex.Settings.SlewLimitAltitudeLowDegs;
            bool altitudeLimits = Selmenex.Settings.SlewLimitAltitudeEnabled;
            try
            {
                MainWindowRig.Click(form, "labelMountControls", "Configure Mount");
                var config = MainWindowRig.Field<MountConfigurationForm>(form, "_mountConfigForm");
                Assert.True(config.Visible);
                Of<LabeledSlider>(config, "labeledSliderRaBL").Value = 37;
                Of<CheckBox>(config, "checkBoxAltitudeSlewLimits").Checked = true;
                Of<NumericUpDown>(config, "numericUpDownLowerSlewLimit").Value = 12;
                Of<LabeledSlider>(config, "labeledSliderAgRateRa").Value = 49;
                Of<Button>(config, "buttonAccept").PerformClick();
                // Accept must have sent the backlash value to the mount's config right away.
                Assert.Equal(37, Selmenex.Mount.Config.BacklashRa);
                // Accepting again without touching the guide rate keeps it.
                int guideRate = Selmenex.Mount.Config.AutoGuiderRateRa;
                MainWindowRig.Click(form, "labelMountControls", "Configure Mount");
                Of<Button>(MainWindowRig.Field<MountConfigurationForm>(form, "_mountConfigForm"), "buttonAccept").PerformClick();
                Assert.Equal(guideRate, Selmenex.Mount.Config.AutoGuiderRateRa);
                MainWindowRig.Click(form, "labelConnect", "Disconnect");
                // A fresh SelmenexSettings is built from the file instead of using
                // Selmenex.Settings, so the check passes only if 12 actually reached the disk.
                string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DorrovanPWI", "Settings.txt");
                Assert.Equal(12, new SelmenexSettings(file).SlewLimitAltitudeLowDegs);
            }
            finally
            {
                Selmenex.Settings.SlewLimitAltitudeLowDegs = low;
                Selmenex.Settings.SlewLimitAltitudeEnabled = altitudeLimits;
                Selmenex.Settings.Save();
                MainWindowRig.Done(form);
            }
        }

        [Fact]
        public void AnAlignedMountOffersPecTrainingAndTrackingAndHomes()
        {
            DorrovanPWIMainForm form = MainWindowRig.OpenConnected();
            try
            {
                // The mount is marked aligned before the tracking and PEC items are used, and the
                // finally block marks it unaligned again for later tests.
                Selmenex.Mount.SetAligned(true);
                Selmenex.Mount.StartTrackingAndWait();
                MainWindowRig.Click(form, "labelMountControls", "Disable Tracking");
                Assert.False(Selmenex.Mount.TrackingEnabled);
                MainWindowRig.Click(form, "labelMountControls", "Enable Tracking");
                Assert.True(Selmenex.Mount.TrackingEnabled);

                MainWindowRig.Click(form, "labelMountControls", "Train PEC");
                var pec = MainWindowRig.Field<PecTrainingForm>(form, "_pecTrainingForm");
                Button begin = MainWindowRig.All(pec).OfType<Button>().First(b => b.Text == "Begin PEC Training");
                // The test waits for Begin to become enabled before clicking it, and then waits
                // for training to report running before cancelling.
                CoreRig.WaitUntil(() => begin.Enabled);
                begin.PerformClick();
                CoreRig.WaitUntil(() => Selmenex.Mount.PecStatus == PecStatus.PEC_Training_Running);
                MainWindowRig.Press(pec, "Cancel PEC Training");

                // Moving to these alt-az values first gives Goto Home a move to make before the
                // homing window appears and completion is awaited.
                Selmenex.Mount.GotoAltAz(0.5, 1.0);
                MainWindowRig.Click(form, "labelMountControls", "Goto Home");
                Assert.True(MainWindowRig.Field<HomingStatusForm>(form, "_homingForm").Visible);
                CoreRig.WaitUntil(() => Selmenex.Mount.IsFindHomeComplete);
            }
            finally
            {
                Selmenex.Mount.SetAligned(false);
                MainWindowRig.Done(form);
            }
        }
    }
}
