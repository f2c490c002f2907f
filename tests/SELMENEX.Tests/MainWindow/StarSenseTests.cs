/*
 * Tests the StarSense menu of the main window. One test walks a center calibration through the
 * alignment step buttons. The other checks that the user auto-align tool saves clicked points to a
 * .sua file. The calibration test keeps the camera offsets and the calibrated flag before it
 * starts and writes them back in finally, because the calibration replaces them in the shared
 * settings.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PWLib.Astro;
using SYNORO.Controls;
using SYNORO.Forms;
using Xunit;
using static SELMENEX.Tests.MainWindow.MainWindowRig;
using Selmenex = PWI4Core.SELMENEX;

namespace SELMENEX.Tests.MainWindow
{
    public class StarSenseTests
    {
        [Fact]
        public void CenterCalibrationLearnsTheCameraOffsetAndTheMenuShowsTheNewCentroid()
        {
            DorrovanPWIMainForm form = Open();
            var settings = Selmenex.Settings;
            double offset0 = settings.StarSenseOffset0Rads, offset1 = settings.StarSenseOffset1Rads;
            bool calibrated = settings.StarSenseCalibrated;
            try
            {
                Connect(form);
                Click(form, "labelStarsense", "Center Calibration");
                // Skip passes over the first step, after which the chart must offer at least one
                // suggested target to click.
                Press(form, "buttonRightAlignStep", "Skip");
                var sky = Field<PWLibForms.Controls.ucNewSkyViewer>(form, "skyViewer");
                CoreRig.WaitUntil(() => sky.SuggestedTargets.Count > 0);
                ClickSky(form, sky.SuggestedTargets[0].RaDec2000);
                // The left step button is labelled with the target's name, so the first
                // suggestion's name is part of the expected text.
                Press(form, "buttonLeftAlignStep", "Goto " + sky.SuggestedTargets[0].Name);
                Press(form, "buttonLeftAlignStep", "Centered");
                Step(form, "Calibrating");
                Press(form, "buttonRightAlignStep", "Next");
                Assert.True(Selmenex.StarSense.Status.calibrationSucceeded);
                // A successful center calibration must leave the mount unaligned.
                Assert.False(Selmenex.Mount.IsAligned());
                Assert.Equal("Center x: " + Selmenex.StarSense.Status.xCentroid + ", y: " + Selmenex.StarSense.Status.yCentroid,
                    Menu(form, "labelStarsense")[0].Text);
            }
            finally
            {
                settings.StarSenseOffset0Rads = offset0;
                settings.StarSenseOffset1Rads = offset1;
                settings.StarSenseCalibrated = calibrated;
                settings.Save();
                FindTargetsTests.Close(form);
            }
        }

        [Fact]
        public void UserAutoAlignCreationToolSavesTheClickedPointsToASuaFile()
        {
            DorrovanPWIMainForm form = Open();
            string path = Path.Combine(CoreRig.ConfigHome, "mine");
            // A file left by an earlier run is removed first, so the load below reads only this
            // run's save; File.Delete does nothing when the file is missing.
            File.Delete(path + ".sua");
            try
            {
                WhenFormOpens<StarSenseAutoAlignConfig>(config =>
                {
                    var field = All(config).OfType<FieldView>().Single();
                    MethodInfo click = typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Three left clicks 60 pixels apart, all 40 pixels below the field's centre,
                    // give three points in the order left, middle, right.
                    int x = field.Width / 2, y = field.Height / 2;
                    foreach (int dx in new[] { -60, 0, 60 })
                        click.Invoke(field, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x + dx, y + 40, 0) });
                    All(config).OfType<Button>().First(b => b.Text == "Complete").PerformClick();
                });
                // Registered before the menu click so that the tool's file dialog receives path;
                // the saved file is then loaded with .sua appended.
                WhenFileDialogOpens(path);
                Click(form, "labelStarsense", "User Auto-Align Creation Tool");
                var points = StarSenseUserAutoAlignFile.LoadFile(path + ".sua");
                Assert.Equal(3, points.Count);
                // The middle click was due south of the zenith, the others either side of it.
                Assert.Equal(180, points[1].Az.Degs, 1);
                // The left click must give an azimuth below 180 and the right click one above it.
                Assert.True(points[0].Az.Degs < 180 && points[2].Az.Degs > 180);
            }
            finally
            {
                MainWindowRig.Close(form);
            }
        }
    }
}
