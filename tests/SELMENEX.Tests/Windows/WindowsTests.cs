/*
 * Tests secondary windows: the online object lookup against a local server and with no server, the
 * version history text built from a file, and the pointing model window listing calibration
 * points. All collects every control of a type from the whole control tree, and the tests pick
 * from it by index.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObjectLookupServer;
using PWI4Core;
using PWI4Core.Versioning;
using PWLib.Astro;
using PXPLibWF;
using SYNORO.Forms;
using Xunit;

namespace SELMENEX.Tests.Windows
{
    public class WindowsTests
    {
        private static T[] All<T>(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => All<T>(x).Concat(x is T t ? new[] { t } : new T[0])).ToArray();

        /// <summary>Looks the name up in a shown online form at the URL; returns the form's message and the selected RA/Dec.</summary>
        private static (string text, double[] selected) LookUp(string url, string name)
        {
            // Settings must be ready before the lookup URL setting is changed.
            CoreRig.Initialized();
            PWI4Core.SELMENEX.Settings.ObjectLookupUrl = url;
            using (var form = new FindTargetOnlineForm())
            {
                double[] selected = null;
                form.RaDec2000Selected += (ra, dec) => selected = new[] { ra, dec };
                form.Show();
                // The first text box is taken as the name input, and the first label as the
                // message.
                All<TextBox>(form)[0].Text = name;
                All<Button>(form).First(b => b.Text == "Search").PerformClick();
                // Select is pressed even after a failed search; selected stays null unless the
                // form raises RaDec2000Selected.
                All<Button>(form).First(b => b.Text == "Select").PerformClick();
                return (All<Label>(form)[0].Text, selected);
            }
        }

        [Fact]
        public void OnlineLookupRefusesAnUnknownNameAndAnUnreachableService()
        {
            // The local server is disposed when the block ends, so the second lookup finds nothing
            // listening on port 5566.
            using (new LookupServer(5566))
            {
                var (text, selected) = LookUp("http://localhost:5566", "Nowhere 1");
                Assert.Equal("No object named \"Nowhere 1\" was found.", text);
                Assert.Null(selected);
            }
            Assert.StartsWith("The lookup service could not be reached", LookUp("http://localhost:5566/", "Vega").text);
        }

        [Fact]
        public void VersionHistoryFormListsTheRunningVersionThenTheFilesVersionsNewestFirst()
        {
            string path = Path.Combine(PWLib.Paths.CurrentExecutableDir, "VersionHistory.txt");
            // VersionHistory keeps its result in a static field; it is cleared so the new file is
            // read, and cleared again afterwards.
            FieldInfo current = typeof(VersionHistory).GetField("_current", BindingFlags.NonPublic | BindingFlags.Static);
            // Each line holds version, date and text separated by bars, with the newer version
            // first.
            File.WriteAllLines(path, new[] { "0.9.0.0|2026-05-01|Sky chart", "0.8.0.0|2026-01-01|First steps" });
            current.SetValue(null, null);
            try
            {
                using (var form = new VersionHistoryForm())
                {
                    string text = All<TextBox>(form)[0].Text;
                    // Finds the running version's heading and the two file entries, each shown as
                    // a heading with the date in brackets and the text on the next line; they must
                    // all be present and in this order.
                    int[] at = new[] { "Version " + new VersionHistory().CurrentVersion + " - this version", "Version 0.9.0.0 (2026-05-01)\r\nSky chart", "Version 0.8.0.0 (2026-01-01)\r\nFirst steps" }
                        .Select(s => text.IndexOf(s, System.StringComparison.Ordinal)).ToArray();
                    Assert.Equal(at.OrderBy(i => i), at);
                    Assert.DoesNotContain(-1, at);
                }
            }
            finally
            {
                File.Delete(path);
                current.SetValue(null, null);
            }
        }

        [Fact]
        public void PointingModelWindowListsTheCoresPoints()
        {
            var core = new PointXPCore();
            var site = LatLon.FromDegs(40, -105);
            // Each sky point is turned into axes by the same core, so the model fits them exactly.
            foreach (var (alt, az) in new[] { (30.0, 90.0), (50.0, 200.0), (70.0, 300.0) })
            {
                AltAz sky = AltAz.FromDegs(alt, az);
                double[] axes = core.ToAxes(sky, site.Latitude.Rads, false);
                // The RA/Dec comes from the same alt/az, site and Julian day, so the point agrees
                // with its axes.
                core.AddCalPoint(new CalPoint { JulianDay = 2460000.5, Axis0Rads = axes[0], Axis1Rads = axes[1], Site = site, RaDec2000 = sky.ToRaDec(site, 2460000.5) });
            }
            using (var form = new PointXP6MainForm(core))
            {
                ListViewItem[] rows = All<ListView>(form)[0].Items.Cast<ListViewItem>().ToArray();
                Assert.Equal(3, rows.Length);
                // The second column of the second row is that point's RA in hours, minutes and
                // seconds.
                Assert.Equal(core.CalPoints[1].RaDec2000.Ra.ToHms(), rows[1].SubItems[1].Text);
                // The sixth column holds each point's error, which is 0.0 because the points fit
                // exactly.
                Assert.All(rows, r => Assert.Equal("0.0", r.SubItems[5].Text));
                // The summary label gives the point count and an RMS error of 0.0 arcseconds.
                Assert.StartsWith("3 points, RMS error 0.0\"", All<Label>(form)[0].Text);
                // The menu strip's first item must have an Open entry among its drop-down items.
                var file = (ToolStripMenuItem)All<MenuStrip>(form)[0].Items[0];
                Assert.Contains(file.DropDownItems.Cast<ToolStripItem>(), i => i.Text.Contains("Open"));
            }
        }
    }
}
