/*
 * Drives the shared library's dialogs and controls on the test thread: a message box, the crash
 * report, the log window, the single-instance guard, the direction pad and the gamepad window.
 * Modal dialogs are answered by ClickWhenShown, which must be armed before ShowDialog blocks. Its
 * one-shot timer ticks inside the dialog's message loop, takes the newest open form and clicks a
 * button that All finds. Modeless forms are shown first and then polled with PumpUntil, which
 * keeps the message loop turning while the code under test updates them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GamepadForms.SelmenexForms;
using NLog;
using PWLib;
using PWLibForms.Controls;
using PWLibForms.Forms;
using Xunit;

namespace SELMENEX.Tests.Forms
{
    public class FormsTests
    {
        /// <summary>Once the last opened form is up, runs check on it and clicks its button of that text.</summary>
        private static void ClickWhenShown(string text, Action<Form> check = null)
        {
            // A Windows Forms timer ticks on the UI thread, so it fires inside the modal loop that
            // ShowDialog runs. The 100 ms interval gives the dialog time to open first.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                // Disposed at the first tick so the click happens only once; a second tick would
                // hit whatever form is open next.
                timer.Dispose();
                // The dialog is taken as the last entry of OpenForms, which holds only if no other
                // form opened after it.
                Form f = Application.OpenForms.Cast<Form>().Last();
                check?.Invoke(f);
                // First throws if no button has exactly that text.
                All<Button>(f).First(b => b.Text == text).PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// Collects every descendant of c that is a T, depth first, with each control's children
        /// ahead of the control itself; c itself is never included.
        /// </summary>
        private static T[] All<T>(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => All<T>(x).Concat(x is T t ? new[] { t } : new T[0])).ToArray();

        private static void PumpUntil(Func<bool> condition)
        {
            // Up to 100 rounds of 20 ms, about 2 s. On timeout it returns without failing and
            // leaves the caller's assertion to report it.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                // DoEvents lets queued messages and invoked updates run on this thread between
                // checks.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void MessageBoxAnswersTheClickedButton()
        {
            using (var box = new ThemedMessageBox { Message = "Go?", Caption = "Q" })
            {
                box.AddButton("Yes", DialogResult.Yes);
                box.AddButton("No", DialogResult.No);
                // Armed before ShowDialog, which blocks until the timer clicks No.
                ClickWhenShown("No");
                Assert.Equal(DialogResult.No, box.ShowDialog());
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CrashReportOffersContinueOnlyWhenItCanAndExitAborts(bool canContinue)
        {
            // Starts opposite to the expected answer, so the final assertion fails if the check
            // never ran.
            bool continueShown = !canContinue;
            using (var f = new CrashReportForm(new InvalidOperationException("boom")) { CanContinueRunning = canContinue })
            {
                // The check runs inside the dialog before Exit closes it, and it counts only a
                // visible Continue button.
                ClickWhenShown("Exit", form => continueShown = All<Button>(form).Any(b => b.Text == "Continue" && b.Visible));
                // Exit is expected to close the dialog with Abort in both cases.
                Assert.Equal(DialogResult.Abort, f.ShowDialog());
            }
            Assert.Equal(canContinue, continueShown);
        }

        [Fact]
        public void LogFormShowsMessagesLoggedAfterItOpened()
        {
            using (var f = new NLogForm())
            {
                // The form is shown first so the message is logged while it is open.
                f.Show();
                LogManager.GetLogger("FormsTest").Info("hello from the test");
                ListBox list = All<ListBox>(f).Single();
                PumpUntil(() => list.Items.Cast<string>().Any(l => l.Contains("hello from the test")));
                Assert.Contains(list.Items.Cast<string>(), l => l.Contains("hello from the test"));
            }
        }

        [Fact]
        public void SecondInstanceReportsAlreadyRunning()
        {
            // A fresh GUID keeps the name unique, so another run or a leftover instance cannot
            // share it.
            string name = "FormsTest" + Guid.NewGuid();
            bool alreadyRunning = false, secondRan = false;
            var first = new SingleInstanceApp(name);
            first.RunApp += () =>
            {
                // The second instance is built and run inside the first one's RunApp, while the
                // first is still running, and under the same name.
                var second = new SingleInstanceApp(name);
                second.AppAlreadyRunning += () => alreadyRunning = true;
                second.RunApp += () => secondRan = true;
                second.Run();
            };
            first.Run();
            // The second run must report that an instance is already running and never reach its
            // own RunApp.
            Assert.True(alreadyRunning);
            Assert.False(secondRan);
        }

        [Fact]
        public void DirectionPadReportsDirectionAndRate()
        {
            var pad = new ucDorrovanDirectionButtons { Rate = 3 };
            var calls = new System.Collections.Generic.List<string>();
            pad.DirectionClick = (d, r) => calls.Add(d + " " + r);
            pad.RateChanged = r => calls.Add("rate " + r);
            Button upLeft = All<Button>(pad).Single(b => b.Name == "buttonUpLeft");
            // OnMouseDown and OnMouseUp are protected on Control, so reflection raises them to
            // simulate a press and a release separately; PerformClick gives neither.
            foreach (string raise in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(raise, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(upLeft, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
            All<Button>(pad).Single(b => b.Name == "buttonFaster").PerformClick();
            pad.Rate = 20;
            // The press reports the current rate 3 and the release reports 0. The faster button
            // raises the rate to 4. Setting 20 directly ends at 9 and adds no RateChanged entry.
            Assert.Equal(new[] { "UpLeft 3", "UpLeft 0", "rate 4" }, calls);
            Assert.Equal(9, pad.Rate);
        }

        [Fact]
        public void GamepadFormShowsAButtonPress()
        {
            // Attaches a gamepad at index 2 so that the lookup below can find it.
            XInput.Gamepads.Attach(2);
            Assert.True(XInput.Gamepads.GetGamepadByXInputIndex(2, out XInput.Gamepad pad));
            using (var f = new GamepadConfigForm(pad))
            {
                f.Show();
                // Set after the form is shown; the window's single label must come to read
                // "Buttons: A".
                pad.Buttons = XInput.GamepadButtons.A;
                Label state = All<Label>(f).Single();
                PumpUntil(() => state.Text.Contains("Buttons: A"));
                Assert.Contains("Buttons: A", state.Text);
            }
        }
    }
}
