using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MountDevice;
using PWI4Core;
using PWI4Core.Services;
using PWI4Core.Services.Mount;
using PWLib.Astro;
using PWLib.Catalogs;
using SYNORO;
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

        private static void WaitUntil(Func<bool> condition, Action eachTurn = null) => CoreRig.WaitUntil(condition, 30000, eachTurn);

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void LabeledSliderRaisesValueChanged()
        {
            using (var slider = new LabeledSlider { Minimum = 3, Maximum = 16, Value = 6 })
            {
                int seen = 0;
                slider.ValueChanged += (o, e) => seen = slider.Value;
                slider.Value = 9;
                Assert.Equal(9, seen);
            }
        }

        [Fact]
        public void GotoRaDecFormSendsTheEnteredPositionInRadians()
        {
            using (var form = new GotoRaDecForm())
            {
                double ra = 0, dec = 0;
                bool stopped = false;
                form.GotoSelected += (r, d) => { ra = r; dec = d; };
                form.StopSelected += () => stopped = true;
                form.Show();
                Find<TextBox>(form, "textBoxRa").Text = "05:34:31.9";
                Find<TextBox>(form, "textBoxDec").Text = "-22:00:52";
                Find<Button>(form, "buttonGoto").PerformClick();
                Find<Button>(form, "buttonStop").PerformClick();
                Assert.Equal((5 + 34 / 60.0 + 31.9 / 3600) * Math.PI / 12, ra, 9);
                Assert.Equal(-(22 + 52 / 3600.0) * Math.PI / 180, dec, 9);
                Assert.True(stopped);
            }
        }

        [Fact]
        public void GotoRaDecFormRefusesAnEmptyOrBadField()
        {
            using (var form = new GotoRaDecForm())
            {
                int gotos = 0;
                form.GotoSelected += (r, d) => gotos++;
                form.Show();
                Label error = Find<Label>(form, "labelError");
                Find<TextBox>(form, "textBoxDec").Text = "+10:00:00";
                Find<Button>(form, "buttonGoto").PerformClick();
                Assert.StartsWith("RA", error.Text);
                Find<TextBox>(form, "textBoxRa").Text = "12:00:00";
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
                Message m = Message.Create(Handle, 0x100, (IntPtr)key, IntPtr.Zero);
                ProcessCmdKey(ref m, key);
            }

            public void Release(Keys key) => OnKeyUp(new KeyEventArgs(key));
        }

        [Fact]
        public void JogFormRateAndHotKeysSlewTheMount()
        {
            MountService mount = Connected();
            SimulatedMount device = DeviceBus.OpenUsb().Mount;
            using (var jog = new KeyedJogForm())
            {
                jog.Show();
                jog.SetRate(5);
                Find<Button>(jog, "buttonSlower").PerformClick();
                Assert.Equal(4, SelmenexHotKeys.SlewRate);
                Assert.Equal(4, Selmenex.Settings.SlewRate);

                SelmenexHotKeys.SetEnabled(true);
                jog.Press(Keys.D7);
                WaitUntil(() => Find<Label>(jog, "labelRate").Text == "7");
                double start = device.GetEncoderRads(1);
                jog.Press(Keys.Up);
                Assert.Equal(MountTask.ManualSlew, mount.MountTask);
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

        /// <summary>Stands in for the main window's alignment area: records what each step shows.</summary>
        private class FakeView : IAlignmentView, UserInterface
        {
            public string Title, LeftText, RightText;
            public Action Left, Right, Periodic;
            public Action<string, RaDec> TargetListener;
            public List<SkyObject> Suggested;

            public void Reset()
            {
                Title = LeftText = RightText = null;
                Left = Right = Periodic = null;
                TargetListener = null;
            }

            public void SetTitle(string title) => Title = title;
            public void SetView(Control c) { }
            public void SetView(string message) { }
            public void SetLeftButton(string text, Action action) { LeftText = text; Left = action; }
            public void SetRightButton(string text, Action action) { RightText = text; Right = action; }
            public void SetSlewControlValid(bool useSlowSpeeds) { }
            public void SetPeriodicEventHandler(Action handler) => Periodic = handler;
            public void SetTargetSelectedListener(Action<string, RaDec> handler) => TargetListener = handler;
            public void ShowSuggestTarget(List<SkyObject> targets) => Suggested = targets;
            public void ForceUpdateAlignmentInfo() { }
            public void NotifyUser(string notification) { }
            public void AskUserQuestion(string question, string questionType, Action<bool> callback) { }
            public void CreateNotification(string message, out int handle) => handle = 0;
            public void DestroyNotification(int handle) { }
            public void DestroyAllNotifications() { }
            public void CenterTelescope() { }
            public void CenterRaDec(RaDec raDec) { }

            public void TickUntil(string title) => WaitUntil(() => Title == title, () => Periodic?.Invoke());
        }

        [Fact]
        public void ManualAlignmentHomesSlewsToAStarAndModelsIt()
        {
            MountService mount = Connected();
            mount.PointXPCore.ClearCalPoints();
            var view = new FakeView();
            Selmenex.User = view;
            var helper = new MountAlignmentHelper(view);

            helper.RunManualAlignment();
            Assert.Equal("Home Switches", view.Title);
            view.Left();
            view.TickUntil("Select Target");
            SkyObject star = view.Suggested[0];
            view.TargetListener(star.Name, star.RaDec2000);
            Assert.Equal("Goto " + star.Name, view.LeftText);
            view.Left();
            view.TickUntil("Center Target");
            view.Left();
            Assert.Equal(1, mount.PointXP.NumCalPoints);
            Assert.Equal("Select Target", view.Title);

            view.Right();
            Assert.Equal("Alignment Complete!", view.Title);
            Assert.True(mount.IsAligned());
            view.Right();
            Assert.False(helper.IsAligning);
        }

        [Fact]
        public void LocationSettingsFormRefusesABadLatitudeAndSavesAGoodSite()
        {
            Connected();
            using (var form = new LocationSettingsForm())
            {
                form.Show();
                Find<TextBox>(form, "textBoxLatitude").Text = "+95:00:00";
                Find<TextBox>(form, "textBoxLongitude").Text = "+151:12:30";
                Find<Button>(form, "buttonOk").PerformClick();
                Assert.NotEqual("", Find<Label>(form, "labelError").Text);
                Assert.NotEqual(151.2083, Selmenex.Settings.LongitudeDegsEast, 4);

                Find<TextBox>(form, "textBoxLatitude").Text = "-33:52:00";
                Find<Button>(form, "buttonOk").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            var saved = new SelmenexSettings(Path.Combine(CoreRig.ConfigHome, "DorrovanPWI", "Settings.txt"));
            Assert.Equal(-(33 + 52 / 60.0), saved.LatitudeDegsNorth, 6);
            Assert.Equal(151 + 12.5 / 60, saved.LongitudeDegsEast, 6);
            Assert.Equal(-(33 + 52 / 60.0), Selmenex.Mount.LatestStatus.LatitudeDegsNorth, 6);
            // Back to the stand-in device's site, which the other tests' pointing relies on.
            Selmenex.Mount.SetLongitudeLatitude(DeviceBus.SiteLongitudeDegs, DeviceBus.SiteLatitudeDegs);
        }

        [Fact]
        public void HomingStatusFormHomesTheMountAndClosesWhenDone()
        {
            MountService mount = Connected();
            mount.Stop();
            var form = new HomingStatusForm();
            form.Show();
            Assert.Equal(MountTask.FindHome, mount.MountTask);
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
