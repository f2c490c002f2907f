/*
 * Tests the sky chart control on its own: where it paints a star, what a click selects, how the
 * selection follows a turn of the view, and the zoom limits. The nested Chart fixes the main
 * window's designer settings, a fixed time and site, and adds a way to click. Expected works out
 * the orthographic projection independently, so a test can find the pixel of a known alt/az.
 * BrightStarUp picks a well-placed bright star as the target.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PWLib;
using PWLib.Astro;
using PWLib.Catalogs;
using PWLibForms.Controls;
using Xunit;

namespace SELMENEX.Tests.SkyViewer
{
    public class SkyViewerTests
    {
        /// <summary>
        /// A fixed time keeps star positions, and therefore pixels, the same on every run.
        /// </summary>
        private const double JulianDay = 2457597.448396206;

        /// <summary>
        /// The observer's site, at latitude 40 and longitude -75 degrees.
        /// </summary>
        private static readonly LatLon Place = LatLon.FromDegs(40, -75);

        /// <summary>The chart with the main window's designer settings, whose mouse clicks a test can make.</summary>
        private sealed class Chart : ucNewSkyViewer
        {
            public Chart()
            {
                BrightestMag = -10;
                CanSelectArbitraryPosition = true;
                DegsPerEdge = 40;
                ExtendedObjectsToDraw = 2;
                FaintestMag = 6;
                Font = new Font("Verdana", 10F);
                JulianDay = SkyViewerTests.JulianDay;
                MaxClickSnapRadius = 10;
                ObserverLocation = Place;
                PreventOverlappingLabels = true;
                ProjectionType = PWLib.Maths.SphericalProjectionType.Orthographic;
                SelectTargetOnClick = true;
                ShowCursorPosition = true;
                Size = new Size(1283, 682);
                StarMagLabelLimit = 3;
                TelescopeCrosshairRadiusPixels = 8;
            }

            /// <summary>
            /// Calls OnMouseClick directly, so no real input is needed; the point is rounded to
            /// whole pixels, for example 640.6 becomes 641.
            /// </summary>
            public void ClickAt(PointF p) => OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0));
        }

        /// <summary>Where the orthographic chart puts a direction.</summary>
        private static PointF Expected(Chart chart, AltAz a)
        {
            // alt0 is the centre's altitude in radians and dAz is the direction's azimuth offset
            // from the centre.
            double deg = Math.PI / 180, alt0 = chart.CenterAltDegs * deg, dAz = a.Az.Rads - chart.CenterAzmDegs * deg;
            // Radius of the projection sphere in pixels: with 682 as the shorter side and 40
            // degrees per edge, r = 341 / sin 20° ≈ 997.
            double r = Math.Min(chart.Width, chart.Height) / 2.0 / Math.Sin(chart.DegsPerEdge / 2 * deg);
            // x grows with the azimuth offset times cos alt; y counts downward on screen, so the
            // orthographic height term is subtracted from the centre.
            return new PointF((float)(chart.Width / 2.0 + r * Math.Cos(a.Alt.Rads) * Math.Sin(dAz)),
                (float)(chart.Height / 2.0 - r * (Math.Cos(alt0) * Math.Sin(a.Alt.Rads) - Math.Sin(alt0) * Math.Cos(a.Alt.Rads) * Math.Cos(dAz))));
        }

        /// <summary>Equal within the tenth of a degree that a pixel's rounding makes.</summary>
        private static void Near(double expected, double actual) => Assert.InRange(actual, expected - 0.1, expected + 0.1);

        /// <summary>The brightest catalog star between 20 and 60 degrees up, and where it stands.</summary>
        private static (CatalogStar Star, AltAz AltAz) BrightStarUp()
        {
            var catalog = new BrightStarCatalog();
            catalog.Load();
            // Pairs each star with its alt/az at the fixed time and site, keeps those 20 to 60
            // degrees up, and takes the lowest magnitude, which is the brightest.
            return catalog.Stars.Select(s => (s, s.RaDec2000.ToAltAz(Place, JulianDay)))
                .Where(s => s.Item2.Alt.Degs > 20 && s.Item2.Alt.Degs < 60).OrderBy(s => s.s.Magnitude).First();
        }

        [Fact]
        public void PaintsAStarWhereItsAltAzPutsIt()
        {
            var (star, altAz) = BrightStarUp();
            // Centring 5 degrees below and 20 degrees east of the star puts the star left of and
            // above the centre.
            using (var form = new Form { ClientSize = new Size(1283, 682) })
            using (var chart = new Chart { CenterAltDegs = altAz.Alt.Degs - 5, CenterAzmDegs = altAz.Az.Degs + 20 })
            {
                // All overlays are on, so the star's pixel must stay bright with everything drawn.
                chart.ShowAltAzGrid = chart.ShowRaDecGrid = chart.ShowConstellationLines = chart.ShowGalacticPlane = chart.ShowMeridian = true;
                // NGC objects are loaded from the data folder beside the executable.
                chart.LoadCsvObjects(Path.Combine(Paths.CurrentExecutableDir, "data", "Ngc.csv"));
                // The telescope crosshair is placed on the star as well.
                chart.TelescopeRaDec2000 = star.RaDec2000;
                form.Controls.Add(chart);
                form.Show();
                using (var bitmap = new Bitmap(chart.Width, chart.Height))
                {
                    chart.DrawToBitmap(bitmap, new Rectangle(Point.Empty, chart.Size));
                    Point p = Point.Round(Expected(chart, altAz));
                    // The star is left of centre and above it; its disc is white on the black sky.
                    Assert.InRange(p.X, 100, chart.Width / 2 - 100);
                    Assert.InRange(p.Y, 50, chart.Height / 2 - 50);
                    // A brightness above 0.8 tells the star's disc apart from the dark sky.
                    Assert.True(bitmap.GetPixel(p.X, p.Y).GetBrightness() > 0.8);
                }
            }
        }

        [Fact]
        public void AClickNearAStarSelectsItAndAFarClickThePositionWhenAllowed()
        {
            var (star, altAz) = BrightStarUp();
            // At the star's own altitude and 15 degrees east of it, the star sits left of centre,
            // close to the middle row.
            using (var chart = new Chart { CenterAltDegs = altAz.Alt.Degs, CenterAzmDegs = altAz.Az.Degs + 15 })
            {
                string name = null;
                bool hasMag = false;
                double mag = 0;
                AltAz clicked = null;
                // Records the clicked alt/az, the name, whether a magnitude came with it, and that
                // magnitude.
                chart.SkyViewerMouseClick += (a, r, h, n, m, v) => { clicked = a; name = n; hasMag = m; mag = v; };
                PointF p = Expected(chart, altAz);
                // An offset of 5 right and 6 up is about 7.8 pixels (√61), inside the snap radius
                // of 10, so the star is chosen.
                chart.ClickAt(new PointF(p.X + 5, p.Y - 6));
                Assert.Equal(star.Name, name);
                Assert.True(hasMag);
                Assert.Equal(star.Magnitude, mag);
                // The cursor takes the star's catalog RA exactly, not the RA of the clicked pixel.
                Assert.Equal(star.Ra2000.Rads, chart.CursorPosition.Ra.Rads);

                // 12.7 pixels away: beyond the snap radius, and no bare positions.
                name = null;
                chart.CanSelectArbitraryPosition = false;
                // With bare positions turned off and no star within reach, no event is raised, so
                // name stays null.
                chart.ClickAt(new PointF(p.X + 9, p.Y - 9));
                Assert.Null(name);

                chart.CanSelectArbitraryPosition = true;
                // With stars hidden, a click on the star's spot selects the bare position, which
                // must match the star's alt/az within a tenth of a degree.
                chart.ShowStars = false;
                chart.ClickAt(p);
                Assert.False(hasMag);
                Near(altAz.Alt.Degs, clicked.Alt.Degs);
                Near(altAz.Az.Degs, clicked.Az.Degs);
            }
        }

        [Fact]
        public void BelowTheHorizonNothingIsSelectedUnlessAllowed()
        {
            // The view is centred 10 degrees below the horizon at azimuth 200; with stars hidden,
            // the click is a bare position.
            using (var chart = new Chart { CenterAltDegs = -10, CenterAzmDegs = 200, ShowStars = false })
            {
                AltAz clicked = null;
                chart.SkyViewerMouseClick += (a, r, h, n, m, v) => clicked = a;
                var centre = new PointF(chart.Width / 2f, chart.Height / 2f);
                chart.CanSelectTargetBelowHorizon = false;
                // The centre pixel maps to the centre direction, so this click lands 10 degrees
                // below the horizon.
                chart.ClickAt(centre);
                Assert.Null(clicked);
                chart.CanSelectTargetBelowHorizon = true;
                chart.ClickAt(centre);
                Near(-10, clicked.Alt.Degs);
                Near(200, clicked.Az.Degs);
            }
        }

        [Fact]
        public void TurningTheChartMovesTheSelectionAndTellsWhere()
        {
            // Stars and solar-system objects are hidden, so the click selects a bare position.
            using (var chart = new Chart { CenterAltDegs = 30, CenterAzmDegs = 100, ShowStars = false, ShowSolarSystemObjects = false })
            using (var bitmap = new Bitmap(chart.Width, chart.Height))
            {
                var points = new List<Point>();
                chart.SelectedObjectLocationChanged += p => points.Add(p);
                // (641, 341) is the centre pixel of the 1283 by 682 chart.
                chart.ClickAt(new PointF(641, 341));
                chart.DrawToBitmap(bitmap, new Rectangle(Point.Empty, chart.Size));
                // The same view is drawn twice before the turn, yet only two reports are expected
                // overall.
                chart.DrawToBitmap(bitmap, new Rectangle(Point.Empty, chart.Size));
                chart.CenterAzmDegs = 105;
                chart.DrawToBitmap(bitmap, new Rectangle(Point.Empty, chart.Size));
                // Facing 5 degrees further east puts the selection some 75 pixels further left.
                Assert.Equal(2, points.Count);
                // With r ≈ 997 at 30 degrees up, 997 · cos 30° · sin 5° ≈ 75 pixels, hence the
                // range 70 to 80.
                Assert.InRange(points[0].X - points[1].X, 70, 80);
                // The height changes by no more than 3 pixels, since the selection stays near the
                // middle altitude.
                Assert.InRange(points[1].Y - points[0].Y, -3, 3);
            }
        }

        [Fact]
        public void ZoomStopsAtItsLimitsAndAllSkyPutsTheZenithInTheCentre()
        {
            using (var chart = new Chart())
            {
                // Twenty steps go well past the limit, showing that zooming in stops at 1 degree
                // per edge.
                for (int i = 0; i < 20; i++)
                    chart.ZoomIn();
                Assert.Equal(1, chart.DegsPerEdge);
                // One step out from 1 degree gives 1.5.
                chart.ZoomOut();
                Assert.Equal(1.5, chart.DegsPerEdge, 9);
                for (int i = 0; i < 20; i++)
                    chart.ZoomOut();
                Assert.Equal(180, chart.DegsPerEdge);

                chart.ZoomIn();
                // ShowAllSky from a zoomed-in view sets 180 degrees again.
                chart.ShowAllSky();
                Assert.Equal(180, chart.DegsPerEdge);
                AltAz clicked = null;
                chart.ShowStars = chart.ShowSolarSystemObjects = false;
                chart.SkyViewerMouseClick += (a, r, h, n, m, v) => clicked = a;
                chart.ClickAt(new PointF(chart.Width / 2f, chart.Height / 2f));
                // In the all-sky view the centre pixel is the zenith, at 90 degrees up.
                Near(90, clicked.Alt.Degs);
            }
        }
    }
}
