/*
 * Runs the main window's alignment workflows end to end: manual, saved and last alignments,
 * StarSense automatic and manual, ASPA, park and reconnect, and the pointing-model viewer. Each
 * test starts from a connected or already aligned window. It drives the alignment panel through
 * its two step buttons and the labelAlignment menu with the MainWindowRig helpers, then asserts on
 * the mount state held in the SELMENEX statics. The mount and its PointXP model are shared, so
 * every test ends in a finally that deletes the alignment and closes the window; the parking tests
 * cancel the park first.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PWI4Core.Services.Mount;
using PWLib.Catalogs;
using PWLibForms.Controls;
using PXPLibWF;
using SYNORO.Forms;
using Xunit;
using static SELMENEX.Tests.MainWindow.MainWindowRig;
using Selmenex = PWI4Core.SELMENEX;

namespace SELMENEX.Tests.MainWindow
{
    public class AlignmentTests
    {
        /// <summary>
        /// Control names of the two step buttons, whose captions change with each step of a
        /// workflow.
        /// </summary>
        private const string Left = "buttonLeftAlignStep", Right = "buttonRightAlignStep";

        /// <summary>On "Select Target": clicks the first suggested star on the chart, goes there and centres it.</summary>
        private static void CenterSuggestedStar(DorrovanPWIMainForm form)
        {
            var sky = Field<ucNewSkyViewer>(form, "skyViewer");
            // The chart may take time to fill its suggestions, so the first one is taken only
            // after the list is non-empty.
            CoreRig.WaitUntil(() => sky.SuggestedTargets.Count > 0);
            SkyObject star = sky.SuggestedTargets[0];
            ClickSky(form, star.RaDec2000);
            // Once the star is clicked on the chart, the left button's caption is expected to name
            // it.
            Press(form, Left, "Goto " + star.Name);
            Step(form, "Center Target");
            Press(form, Left, "Centered");
        }

        private static DorrovanPWIMainForm Connected()
        {
            DorrovanPWIMainForm form = Open();
            Connect(form);
            return form;
        }

        [Fact]
        public void ManualAlignmentModelsTheCentredStarsAndFinishes()
        {
            DorrovanPWIMainForm form = Connected();
            try
            {
                // Leaving the alignment picker first means the workflow below starts from the
                // menu, with the selection panel hidden.
                Field<Button>(form, "buttonExitPerformAlign").PerformClick();
                Assert.False(Field<Control>(form, "_alignSelectionPanel").Visible);
                Click(form, "labelAlignment", "Perform Alignment");
                AlignOption(form, "Manual Alignment");
                Step(form, "Home Switches");
                Press(form, Left, "Ready");
                Step(form, "Select Target");
                CenterSuggestedStar(form);
                // After centring, the workflow returns to target selection with one calibration
                // point in the model.
                Step(form, "Select Target");
                Assert.Equal(1, Selmenex.Mount.PointXP.NumCalPoints);
                Press(form, Right, "Finish");
                Step(form, "Alignment Complete!");
                Press(form, Right, "Exit");
                // Finishing must leave the mount aligned and tracking.
                Assert.True(Selmenex.Mount.IsAligned());
                Assert.Equal(MountTask.Tracking, Selmenex.Mount.MountTask);
            }
            finally
            {
                FindTargetsTests.Close(form);
            }
        }

        [Fact]
        public void SavedAlignmentIsDeletedThenLoadedFromItsFileAndSynced()
        {
            DorrovanPWIMainForm form = FindTargetsTests.AlignedWindow();
            string path = Path.Combine(CoreRig.ConfigHome, "saved.pxp");
            try
            {
                // After Solve Here the model must hold exactly one calibration point, and that
                // point is what the save and reload carry.
                Click(form, "labelAlignment", "Add Reference(s)");
                Step(form, "Select Capture Point");
                Press(form, Left, "Solve Here");
                Step(form, "Select Capture Point");
                Assert.Equal(1, Selmenex.Mount.PointXP.NumCalPoints);
                Press(form, Right, "Cancel");
                // Cancel closes the panel; the wait lets it hide before the next menu click.
                CoreRig.WaitUntil(() => !Field<Control>(form, "tableLayoutPanelAlignment").Visible);

                // Deleted first so that File.Exists below proves the save wrote the file.
                File.Delete(path);
                // Armed before the click that opens the file dialog, with path as the file to use.
                WhenFileDialogOpens(path);
                Click(form, "labelAlignment", "Save Alignment");
                Assert.True(File.Exists(path));

                Click(form, "labelAlignment", "Delete Alignment");
                // Deleting must clear both the aligned state and the model's points.
                Assert.False(Selmenex.Mount.IsAligned());
                Assert.Equal(0, Selmenex.Mount.PointXP.NumCalPoints);

                Click(form, "labelAlignment", "Perform Alignment");
                AlignOption(form, "Load Alignment");
                WhenFileDialogOpens(path);
                // Skip leads to the Load Alignment step, where the one saved point is back in the
                // model; centring a star afterwards syncs it.
                Press(form, Right, "Skip");
                Step(form, "Load Alignment");
                Assert.Equal(1, Selmenex.Mount.PointXP.NumCalPoints);
                Press(form, Left, "Next");
                CenterSuggestedStar(form);
                Step(form, "Alignment Complete!");
                Press(form, Right, "Exit");
                CoreRig.WaitUntil(() => !Field<Control>(form, "tableLayoutPanelAlignment").Visible);
                Assert.True(Selmenex.Mount.IsAligned());
            }
            finally
            {
                FindTargetsTests.Close(form);
            }
        }

        [Fact]
        public void LastAlignmentComesBackAndSyncOnObjectKeepsTheModel()
        {
            DorrovanPWIMainForm form = FindTargetsTests.AlignedWindow();
            try
            {
                Click(form, "labelAlignment", "Delete Alignment");
                Click(form, "labelAlignment", "Perform Alignment");
                // Last Alignment restores the model that was just deleted, without a file dialog.
                AlignOption(form, "Last Alignment");
                Press(form, Right, "Skip");
                Step(form, "Load Alignment");
                Press(form, Left, "Next");
                CenterSuggestedStar(form);
                Step(form, "Alignment Complete!");
                Press(form, Right, "Exit");
                CoreRig.WaitUntil(() => !Field<Control>(form, "tableLayoutPanelAlignment").Visible);
                Assert.True(Selmenex.Mount.IsAligned());

                // Syncing on another centred star must keep the mount aligned.
                Click(form, "labelAlignment", "Sync on Object");
                CenterSuggestedStar(form);
                CoreRig.WaitUntil(() => !Field<Control>(form, "tableLayoutPanelAlignment").Visible);
                Assert.True(Selmenex.Mount.IsAligned());
            }
            finally
            {
                FindTargetsTests.Close(form);
            }
        }

        [Fact]
        public void StarSenseAutomaticAlignmentThenAspaCorrectsThePolarAxis()
        {
            DorrovanPWIMainForm form = Connected();
            try
            {
                AlignOption(form, "StarSense Auto Alignment");
                Press(form, Right, "Skip");
                Press(form, Left, "Ready");
                Step(form, "StarSense Automatic");
                // Uses the four-point preset; the automatic run then gets up to 120 s to reach its
                // final step.
                All(form).OfType<Button>().First(b => b.Text == "Default 4 Points").PerformClick();
                CoreRig.WaitUntil(() => Field<Label>(form, "labelAlignTitle").Text == "Alignment Complete!", 120000);
                // The automatic run must leave at least three points, not an exact count.
                Assert.True(Selmenex.Mount.PointXP.NumCalPoints >= 3);

                Click(form, "labelAlignment", "Perform ASPA");
                Step(form, "All-Star Polar Alignment");
                Press(form, Left, "Next");
                CenterSuggestedStar(form);
                Step(form, "Adjust Knobs");
                Press(form, Left, "Complete");
                Step(form, "ASPA Complete!");
                Press(form, Right, "Exit");
                // Once ASPA completes, the alignment menu no longer offers it.
                Assert.DoesNotContain(Menu(form, "labelAlignment"), c => c.Text == "Perform ASPA");
            }
            finally
            {
                FindTargetsTests.Close(form);
            }
        }

        [Fact]
        public void AspaIsRefusedWithoutEnoughReferences()
        {
            DorrovanPWIMainForm form = FindTargetsTests.AlignedWindow();
            try
            {
                string caption = null;
                // Armed before the click. The handler keeps the message box caption for the
                // assertion and then closes the box.
                WhenFormOpens<PWLibForms.Forms.ThemedMessageBox>(box => { caption = box.Text; box.Close(); });
                Click(form, "labelAlignment", "Perform ASPA");
                Assert.Equal("Cannot perform ASPA", caption);
                // The refusal must leave the alignment helper idle.
                Assert.False(Field<SYNORO.MountAlignmentHelper>(form, "_mountAlignmentHelper").IsAligning);
            }
            finally
            {
                FindTargetsTests.Close(form);
            }
        }

        [Fact]
        public void StarSenseManualAlignmentSolvesWhereTheTubePoints()
        {
            DorrovanPWIMainForm form = Connected();
            try
            {
                AlignOption(form, "StarSense Manual Alignment");
                Press(form, Right, "Skip");
                Press(form, Left, "Ready");
                Press(form, Left, "Solve Here");
                Step(form, "Select Capture Point");
                // Solve Here on the StarSense manual workflow adds the one point; Cancel then ends
                // the workflow as complete.
                Assert.Equal(1, Selmenex.Mount.PointXP.NumCalPoints);
                Press(form, Right, "Cancel");
                Step(form, "Alignment Complete!");
                Press(form, Right, "Exit");
                Assert.True(Selmenex.Mount.IsAligned());
            }
            finally
            {
                FindTargetsTests.Close(form);
            }
        }

        [Fact]
        public void SaveAndParkParksTheMountAndCancelUnparksIt()
        {
            DorrovanPWIMainForm form = FindTargetsTests.AlignedWindow();
            try
            {
                Click(form, "labelAlignment", "Save Alignment and Park Mount");
                Step(form, "Park Mount");
                Press(form, Left, "Here");
                Step(form, "Mount parked");
                // Here parks at the current position; Cancel on the next step must unpark the
                // mount.
                Assert.Equal(MountTask.Parked, Selmenex.Mount.MountTask);
                Press(form, Right, "Cancel");
                Assert.NotEqual(MountTask.Parked, Selmenex.Mount.MountTask);
            }
            finally
            {
                // Cancelled even if the test failed midway, so later tests don't start parked.
                Selmenex.Mount.CancelPark();
                FindTargetsTests.Close(form);
            }
        }

        [Fact]
        public void AfterTheParkPanelsDisconnectTheMountUnparksAlignedAndAlignsAgain()
        {
            DorrovanPWIMainForm form = FindTargetsTests.AlignedWindow();
            // Parks, disconnects and reconnects over Mount USB, giving answer to the unpark
            // question. The wait ends once the window is connected, the mount is unparked and the
            // GPS has a lock.
            void ParkDisconnectAndReconnect(string answer)
            {
                Click(form, "labelAlignment", "Save Alignment and Park Mount");
                Press(form, Left, "Here");
                Press(form, Left, "Disconnect");
                // Reconnecting starts only after the window reports the disconnect.
                CoreRig.WaitUntil(() => !Field<bool>(form, "wasConnected"));
                WhenFormOpens<PWLibForms.Forms.ThemedMessageBox>(box => Press(box, answer));
                Click(form, "labelConnect", "Mount USB");
                CoreRig.WaitUntil(() => Field<bool>(form, "wasConnected") && Selmenex.Mount.MountTask != MountTask.Parked && Selmenex.Gps.HasLock);
            }
            try
            {
                // Un-Park keeps the saved alignment. The second answer drops it, so Quick Align is
                // needed again.
                ParkDisconnectAndReconnect("Un-Park");
                Assert.True(Selmenex.Mount.IsAligned());
                ParkDisconnectAndReconnect("No, Delete Parked Alignment");
                AlignOption(form, "Quick Align");
                Press(form, Right, "Skip");
                Step(form, "Alignment Complete!");
                Press(form, Right, "Exit");
            }
            finally
            {
                Selmenex.Mount.CancelPark();
                FindTargetsTests.Close(form);
            }
        }

        [Fact]
        public void HomeSwitchesFromFarAwayAreFoundInAboutTheTimeOfAGoto()
        {
            DorrovanPWIMainForm form = Connected();
            try
            {
                // From home to 55° altitude, 12° azimuth the axes turn about 24° and 17°: some 6 s back at the
                // slew rate (4°/s), where the search rate (0.5°/s) alone takes most of a minute.
                Selmenex.Mount.GotoAltAz(55 * Math.PI / 180, 12 * Math.PI / 180);
                CoreRig.WaitUntil(() => Selmenex.Mount.IsLastSlewComplete);
                AlignOption(form, "Quick Align");
                Press(form, Left, "Ready");
                // The 12 s limit is twice the roughly 6 s of the slew-rate search and far below
                // the 48 s a 24° turn takes at 0.5°/s, so only the fast search can pass.
                CoreRig.WaitUntil(() => Field<Label>(form, "labelAlignTitle").Text == "Alignment Complete!", 12000);
                Press(form, Right, "Exit");
            }
            finally
            {
                FindTargetsTests.Close(form);
            }
        }

        [Fact]
        public void ViewPointingModelShowsTheModelWithHelpAndWithoutOpen()
        {
            DorrovanPWIMainForm form = FindTargetsTests.AlignedWindow();
            try
            {
                Click(form, "labelAlignment", "View Pointing Model");
                // The viewer is held in the window's _pxpForm field. It must show a Help menu and
                // a File menu that has no Open entry.
                var pxp = Field<PointXP6MainForm>(form, "_pxpForm");
                Assert.True(pxp.Visible);
                MenuStrip menu = pxp.Controls.OfType<MenuStrip>().First();
                Assert.Contains(menu.Items.Cast<ToolStripItem>(), i => i.Text == "Help");
                var file = menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text.Contains("File"));
                Assert.DoesNotContain(file.DropDownItems.Cast<ToolStripItem>(), i => i.Text.Contains("Open"));
                pxp.Close();
            }
            finally
            {
                FindTargetsTests.Close(form);
            }
        }
    }
}
