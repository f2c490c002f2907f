/*
 * Tests the main window's sky chart. One test covers every check box of the sky viewer menu, its
 * magnitude slider and the zoom buttons. Another covers a star clicked on the chart, gone to, and
 * then added to the pointing model. The using static import lets MainWindowRig's helpers be called
 * without qualification. The chart test restores the one setting it toggles, and the star test
 * uses FindTargetsTests' helpers to start from an aligned window and close it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PWLib.Astro;
using PWLibForms.Controls;
using SYNORO.Forms;
using Xunit;
using static SELMENEX.Tests.MainWindow.MainWindowRig;
using Selmenex = PWI4Core.SELMENEX;

namespace SELMENEX.Tests.MainWindow
{
    public class SkyViewerJobsTests
    {
        [Fact]
        public void EveryChartChoiceOfTheMenuAndTheZoomButtonsChangeTheChart()
        {
            DorrovanPWIMainForm form = Open();
            var sky = Field<ucNewSkyViewer>(form, "skyViewer");
            // Only the alignment references choice is read from the settings rather than from the
            // viewer, so it alone is saved here and restored in finally.
            bool alignRefs = Selmenex.Settings.SkyViewerAlignRefs;
            try
            {
                // Maps each check box text in the menu to a getter for the chart property or
                // setting it controls.
                var shown = new Dictionary<string, System.Func<bool>>
                {
                    ["Solar System"] = () => sky.ShowSolarSystemObjects, ["Ra/Dec Grid"] = () => sky.ShowRaDecGrid,
                    ["Alt/Azm Grid"] = () => sky.ShowAltAzGrid, ["NGC Objects"] = () => sky.ShowNgcObjects,
                    ["Constellation"] = () => sky.ShowConstellationLines, ["Labels"] = () => sky.ShowLabels,
                    ["Alignment Refs"] = () => Selmenex.Settings.SkyViewerAlignRefs, ["Zenith"] = () => sky.ShowZenith,
                    ["Stars"] = () => sky.ShowStars, ["Meridian"] = () => sky.ShowMeridian, ["Galactic Plane"] = () => sky.ShowGalacticPlane,
                };
                List<Control> menu = Menu(form, "labelSkyViewer");
                // The sorted keys must equal the sorted check box texts, so every box has a getter
                // and the lookups below cannot throw KeyNotFoundException.
                Assert.Equal(shown.Keys.OrderBy(k => k), menu.OfType<CheckBox>().Select(c => c.Text).OrderBy(k => k));
                foreach (CheckBox box in menu.OfType<CheckBox>())
                {
                    // Each box must match its property both before and after it is flipped, which
                    // checks both the initial state and the change.
                    Assert.Equal(box.Checked, shown[box.Text]());
                    box.Checked = !box.Checked;
                    Assert.Equal(box.Checked, shown[box.Text]());
                }

                // The menu has exactly one slider, and it sets the faintest magnitude shown on the
                // chart.
                menu.OfType<SYNORO.Controls.LabeledSlider>().Single().Value = 9;
                Assert.Equal(9, sky.FaintestMag);

                Field<Button>(form, "buttonZoomIn").PerformClick();
                // zoomedIn is the field width after one zoom in, and it is the baseline for the
                // three comparisons below.
                double zoomedIn = sky.DegsPerEdge;
                Field<Button>(form, "buttonZoomOut").PerformClick();
                Assert.True(sky.DegsPerEdge > zoomedIn);
                menu.OfType<Button>().Single(b => b.Text == "Show All Sky").PerformClick();
                // Show All Sky centres the chart on the zenith, at 90 degrees altitude, and leaves
                // a wider field than zoomedIn.
                Assert.Equal(90, sky.CenterAltDegs);
                Assert.True(sky.DegsPerEdge > zoomedIn);
                Field<Button>(form, "buttonZoomOut").PerformClick();
                // A further zoom out from the all-sky view must still leave the field wider than
                // zoomedIn; nothing more is required of it.
                Assert.True(sky.DegsPerEdge > zoomedIn);
            }
            finally
            {
                Selmenex.Settings.SkyViewerAlignRefs = alignRefs;
                MainWindowRig.Close(form);
            }
        }

        [Fact]
        public void AStarClickedOnTheChartCanBeGoneToAndAddedToTheModel()
        {
            DorrovanPWIMainForm form = FindTargetsTests.AlignedWindow();
            try
            {
                // Kochab, J2000: 14h50m42.3s +74d09'20".
                var kochab = RaDec.FromRads(Angle.FromHms("14:50:42.3").Rads, Angle.FromDms("+74:09:20").Rads);
                ClickSky(form, kochab);
                var target = Field<SelectedTargetForm>(form, "_selectedTargetForm");
                Assert.True(target.Visible);
                Assert.Equal("Kochab", target.TargetName);
                All(target).OfType<Button>().First(b => b.Text == "Goto").PerformClick();
                // Waits for the slew to complete, then checks that the mount's J2000 position lies
                // within 0.1 degrees of Kochab.
                CoreRig.WaitUntil(() => Selmenex.Mount.IsLastSlewComplete);
                MountStatus2Check(kochab);

                ClickSky(form, kochab);
                All(target).OfType<Button>().First(b => b.Text == "Add to Model").PerformClick();
                // Adding to the model walks through the alignment steps: the target is centred and
                // confirmed, after which exactly one calibration point must exist.
                Step(form, "Center Target");
                Press(form, "buttonLeftAlignStep", "Centered");
                Step(form, "Reference Added");
                Assert.Equal(1, Selmenex.Mount.PointXP.NumCalPoints);
                Press(form, "buttonLeftAlignStep", "Close");
            }
            finally
            {
                FindTargetsTests.Close(form);
            }
        }

        /// <summary>
        /// Compares the mount's latest J2000 status, converted from radians, with the target by
        /// great-circle distance, and requires less than 0.1 degrees.
        /// </summary>
        private static void MountStatus2Check(RaDec target)
        {
            var status = Selmenex.Mount.LatestStatus;
            Assert.True(Angle.SphericalDistance(target.Ra, target.Dec, Angle.FromRads(status.Ra2000Rads), Angle.FromRads(status.Dec2000Rads)).Degs < 0.1);
        }
    }
}
