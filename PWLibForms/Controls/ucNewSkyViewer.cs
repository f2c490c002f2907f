/*
 * Draws a sky chart in two layers. The first is a cached bitmap of everything fixed by the view
 * settings and a time step: grids, paths, horizon, stars, catalog and solar-system objects, with
 * their labels. The second layer is repainted every time: alignment references, suggested targets,
 * telescope, selection reticle and snap circle. OnPaint rebuilds the bitmap only when a key of all
 * chart settings changes, and records its Julian day in _chartJd, which overlays and clicks reuse.
 * Positions go from RA/Dec to alt/az to screen through Project, and Unproject inverts Project for
 * clicks. Items lists the selectable objects in an order shared by drawing and clicking.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PWLib.Astro;
using PWLib.Catalogs;
using PWLib.Maths;

namespace PWLibForms.Controls
{
    /// <summary>A click on the chart selected an object (name, and magnitude when it has one) or a bare position.</summary>
    public delegate void SkyViewerMouseClickEventHandler(AltAz altAz, RaDec raDec, HaDec haDec, string name, bool hasMag, double mag);

    /// <summary>The selected position moved on the screen; the point is relative to the form's top-left corner.</summary>
    public delegate void SkyViewerSelectedObjectLocationChanged(Point point);

    /// <summary>
    /// Chart of the observer's sky at a time: stars, catalog objects, Sun, Moon and planets, grids, horizon,
    /// constellations, the telescope and the alignment references. The view is centred on an altitude and azimuth.
    /// </summary>
    public class ucNewSkyViewer : UserControl
    {
        private const double MinDegsPerEdge = 1.0;
        private const double MaxDegsPerEdge = 180.0;
        private const double ZoomFactor = 1.5;
        /// <summary>
        /// Radians per degree: multiplying by it converts degrees to radians, and dividing converts
        /// back.
        /// </summary>
        private const double Deg = Math.PI / 180.0;

        /// <summary>
        /// Candidate grid spacings in degrees, ascending; Spacing and DrawGrid take the first one
        /// that meets their limit and fall back to 30.
        /// </summary>
        private static readonly double[] NiceSpacings = { 0.1, 0.25, 0.5, 1, 2, 5, 10, 15, 30 };

        private readonly List<DorrovanCsvObject> _csvObjects = new List<DorrovanCsvObject>();
        /// <summary>
        /// Boxes of the object names already drawn on the current bitmap; DrawChart clears this
        /// list, so the overlap test only compares labels of one chart.
        /// </summary>
        private readonly List<RectangleF> _labels = new List<RectangleF>();
        private List<CatalogStar> _stars;
        private List<RaDec[]> _constellationLines;
        private List<KeyValuePair<string, RaDec>> _constellationNames;
        /// <summary>
        /// The planet positions are cached for one chart time and one site; Items recomputes them
        /// when either differs.
        /// </summary>
        private Planets _planets;
        private double _planetsJd;
        private LatLon _planetsSite;
        /// <summary>
        /// _chart is the cached chart layer, _chartKey is the settings string it was drawn with,
        /// and _chartJd is the Julian day it shows.
        /// </summary>
        private Bitmap _chart;
        private string _chartKey;
        private double _chartJd;
        private double _julianDay = AstroTime.JulianDay();
        private double _degsPerEdge = 40;
        /// <summary>
        /// Counts CSV loads; it is part of the chart key, so each load forces a redraw even when
        /// every setting is unchanged.
        /// </summary>
        private int _csvLoads;
        /// <summary>
        /// _mouse is the pointer position over the control, or null after it leaves;
        /// _selectionPoint is the point last reported through SelectedObjectLocationChanged.
        /// </summary>
        private Point? _mouse;
        private Point? _selectionPoint;

        public ucNewSkyViewer()
        {
            DoubleBuffered = true;
            // A resize repaints the whole control, and because Width and Height are in the chart
            // key, the bitmap is rebuilt at the new size.
            ResizeRedraw = true;
            BackColor = Color.Black;
        }

        /// <summary>A click snapped to an object or, when allowed, selected the clicked position.</summary>
        public event SkyViewerMouseClickEventHandler SkyViewerMouseClick;

        /// <summary>The selected position (CursorPosition) moved on the screen.</summary>
        public event SkyViewerSelectedObjectLocationChanged SelectedObjectLocationChanged;

        public LatLon ObserverLocation { get; set; } = new LatLon();

        /// <summary>Julian day (UT) of the chart; the clock's current one while UseCurrentJulianDay.</summary>
        public double JulianDay
        {
            // While UseCurrentJulianDay is on, the stored value is ignored but can still be set,
            // and it applies again once the flag is turned off.
            get => UseCurrentJulianDay ? AstroTime.JulianDay() : _julianDay;
            set => _julianDay = value;
        }

        public bool UseCurrentJulianDay { get; set; }

        public double CenterAltDegs { get; set; }

        /// <summary>Azimuth (from north through east) at the chart's centre: the direction the chart faces.</summary>
        public double CenterAzmDegs { get; set; }

        /// <summary>Clockwise turn of the chart on the screen.</summary>
        public double OrientationDegs { get; set; }

        /// <summary>Sky angle across the shorter edge of the chart, 1 to 180 degrees.</summary>
        public double DegsPerEdge
        {
            get => _degsPerEdge;
            set => _degsPerEdge = Math.Max(MinDegsPerEdge, Math.Min(MaxDegsPerEdge, value));
        }

        /// <summary>Extra magnification of the whole chart.</summary>
        public double ScaleFactor { get; set; } = 1;

        public SphericalProjectionType ProjectionType { get; set; }

        /// <summary>Spacing of the alt/az grid lines; 0 picks one from the zoom.</summary>
        public double AltGridSpacing { get; set; }

        public double BrightestMag { get; set; } = -30;

        public double FaintestMag { get; set; } = 6;

        /// <summary>Stars at least this bright are labelled (with ShowLabels).</summary>
        public double StarMagLabelLimit { get; set; } = 3;

        /// <summary>Catalog objects drawn: 1 those with a Messier number, 2 those with an NGC number (flags).</summary>
        public uint ExtendedObjectsToDraw { get; set; } = 3;

        /// <summary>Skyline points (by azimuth) drawn as the local horizon; null for none.</summary>
        public List<AltAz> LocalHorizon { get; set; }

        public bool PreventOverlappingLabels { get; set; }

        public bool ShowStars { get; set; } = true;

        public bool ShowLabels { get; set; } = true;

        public bool ShowNgcObjects { get; set; } = true;

        public bool ShowSolarSystemObjects { get; set; } = true;

        public bool ShowAltAzGrid { get; set; }

        public bool ShowRaDecGrid { get; set; }

        public bool ShowConstellationLines { get; set; }

        public bool ShowZenith { get; set; }

        public bool ShowMeridian { get; set; }

        public bool ShowGalacticPlane { get; set; }

        /// <summary>Pixels from the click within which the nearest object is selected.</summary>
        public double MaxClickSnapRadius { get; set; } = 10;

        /// <summary>A click away from every object selects the clicked position itself.</summary>
        public bool CanSelectArbitraryPosition { get; set; }

        public bool CanSelectTargetBelowHorizon { get; set; } = true;

        /// <summary>A click moves CursorPosition to what it selected.</summary>
        public bool SelectTargetOnClick { get; set; } = true;

        /// <summary>The selected position (J2000), marked on the chart.</summary>
        public RaDec CursorPosition { get; set; }

        public bool ShowCursorPosition { get; set; } = true;

        /// <summary>Draws the snap circle (MaxClickSnapRadius) around the mouse.</summary>
        public bool UseCircularMouseCursor { get; set; }

        /// <summary>Telescope position; TelescopeAltAz and TelescopeHaDec are used when this is null.</summary>
        public RaDec TelescopeRaDec2000 { get; set; }

        public AltAz TelescopeAltAz { get; set; }

        public HaDec TelescopeHaDec { get; set; }

        public string TelescopeMessage { get; set; }

        public double TelescopeCrosshairRadiusPixels { get; set; } = 8;

        /// <summary>Pointing-model references (J2000), marked on the chart.</summary>
        public List<RaDec> AlignmentPoints { get; set; } = new List<RaDec>();

        /// <summary>Joins the alignment references with lines in their order.</summary>
        public bool ConnectAltAzPoints { get; set; }

        /// <summary>Targets offered to the user, marked and named; a click selects them like any object.</summary>
        public List<SkyObject> SuggestedTargets { get; set; } = new List<SkyObject>();

        /// <summary>Loads the deep-sky objects of a catalog CSV file to draw.</summary>
        public void LoadCsvObjects(string path)
        {
            var file = new DorrovanCsvFile();
            file.Load(path);
            _csvObjects.Clear();
            _csvObjects.AddRange(file.Objects);
            _csvLoads++;
            Invalidate();
        }

        /// <summary>Repaints what changes every moment (telescope, cursor, references) over the chart.</summary>
        public void InvalidateOverlays()
        {
            // The chart underneath is drawn again only when its settings or time step changed.
            Invalidate();
        }

        public void ZoomIn()
        {
            // Dividing narrows the field, so 40 degrees becomes 26.7; the DegsPerEdge setter stops
            // it at 1.
            DegsPerEdge /= ZoomFactor;
            Invalidate();
        }

        public void ZoomOut()
        {
            // Multiplying widens the field, so 150 degrees gives 225, which the setter clamps to
            // 180.
            DegsPerEdge *= ZoomFactor;
            Invalidate();
        }

        /// <summary>The whole sky above the horizon, zenith in the centre, north up.</summary>
        public void ShowAllSky()
        {
            // With the zenith centred and a field of 180 degrees, the middle of each shorter edge
            // lies 90 degrees out, on the horizon (at ScaleFactor 1).
            CenterAltDegs = 90;
            CenterAzmDegs = 180;
            DegsPerEdge = MaxDegsPerEdge;
            Invalidate();
        }

        /// <summary>Turns the chart to put a J2000 position in the centre.</summary>
        public void CenterOn(double raRads, double decRads)
        {
            // The conversion uses JulianDay at this call, and the centre is stored as alt/az, so
            // the object drifts away from the centre as time passes.
            AltAz altAz = RaDec.FromRads(raRads, decRads).ToAltAz(ObserverLocation, JulianDay);
            CenterAltDegs = altAz.Alt.Degs;
            CenterAzmDegs = altAz.Az.Degs;
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            _mouse = e.Location;
            // Only the snap circle follows the mouse, so movement repaints only when the circle is
            // shown; the mouse is not in the chart key, so the bitmap is reused.
            if (UseCircularMouseCursor)
                Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _mouse = null;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // The click means what the chart shows: its time, or now before the first paint.
            if (_chart == null)
                _chartJd = JulianDay;
            double jd = _chartJd;
            SkyItem best = null;
            // Starting at the snap radius admits only items within that many pixels. Because the
            // test is <=, an item at an equal distance replaces an earlier one, so ties go to the
            // item Items lists later.
            double bestDistance = MaxClickSnapRadius;
            foreach (SkyItem item in Items())
            {
                AltAz altAz = item.RaDec.ToAltAz(ObserverLocation, jd);
                // Project still computes a point for items on its far side, so the returned flag
                // must be checked before the distance is used.
                if (!Project(altAz, out PointF p) || (!CanSelectTargetBelowHorizon && altAz.Alt.Rads < 0))
                    continue;
                // Pixel distance from the click: an item at (103, 104) and a click at (100, 100)
                // are 5 pixels apart, within the default radius of 10.
                double distance = Math.Sqrt((p.X - e.X) * (p.X - e.X) + (p.Y - e.Y) * (p.Y - e.Y));
                if (distance <= bestDistance)
                {
                    best = item;
                    bestDistance = distance;
                }
            }
            if (best == null && CanSelectArbitraryPosition)
            {
                // Unproject gives null outside the orthographic disc, so a click in a corner
                // beyond the sky selects nothing.
                AltAz clicked = Unproject(e.Location);
                if (clicked != null && (CanSelectTargetBelowHorizon || clicked.Alt.Rads >= 0))
                {
                    RaDec raDec = clicked.ToRaDec(ObserverLocation, jd);
                    // A bare position becomes an item named by its RA and Dec, with a NaN
                    // magnitude, so the event reports hasMag as false.
                    best = new SkyItem(new SkyObject("RA " + raDec.Ra.ToHms() + " Dec " + raDec.Dec.ToDms(), raDec, double.NaN), Kind.Position);
                }
            }
            if (best == null)
                return;
            // With SelectTargetOnClick off, the event is still raised, but the marked cursor stays
            // where it was.
            if (SelectTargetOnClick)
            {
                CursorPosition = best.RaDec;
                Invalidate();
            }
            // All three coordinate forms are computed at the chart's time jd, not the current
            // clock.
            SkyViewerMouseClick?.Invoke(best.RaDec.ToAltAz(ObserverLocation, jd), best.RaDec, best.RaDec.ToHaDec(ObserverLocation, jd),
                best.Name, !double.IsNaN(best.Mag), best.Mag);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A Bitmap cannot be created with a zero size, so a collapsed control paints nothing.
            if (Width < 2 || Height < 2)
                return;
            // The live time is rounded to 1/8640 of a day (10 seconds), so the key and the bitmap
            // change at most every 10 seconds while overlays repaint in between. For example, a
            // day fraction of 0.12345 becomes 1067/8640, or 0.1234954.
            double jd = UseCurrentJulianDay ? Math.Round(AstroTime.JulianDay() * 8640) / 8640 : _julianDay;
            // Every setting the chart layer depends on goes into the key, with the show flags
            // packed as a string of 0s and 1s. Overlay inputs such as the telescope, cursor,
            // references and targets are not part of it, so changing them reuses the bitmap.
            string key = string.Join("|", Width, Height, CenterAltDegs, CenterAzmDegs, OrientationDegs, DegsPerEdge, ScaleFactor,
                ProjectionType, ObserverLocation.Latitude.Rads, ObserverLocation.Longitude.Rads, jd, BrightestMag, FaintestMag,
                StarMagLabelLimit, ExtendedObjectsToDraw, AltGridSpacing, _csvLoads, Font, BackColor, LocalHorizon?.Count,
                string.Concat(new[] { ShowStars, ShowLabels, ShowNgcObjects, ShowSolarSystemObjects, ShowAltAzGrid, ShowRaDecGrid,
                    ShowConstellationLines, ShowZenith, ShowMeridian, ShowGalacticPlane, PreventOverlappingLabels }.Select(b => b ? 1 : 0)));
            if (key != _chartKey)
            {
                // This is set before DrawChart because every conversion in DrawChart and Items
                // reads _chartJd.
                _chartJd = jd;
                _chart?.Dispose();
                _chart = new Bitmap(Width, Height);
                using (Graphics g = Graphics.FromImage(_chart))
                    DrawChart(g);
                _chartKey = key;
            }
            e.Graphics.DrawImage(_chart, 0, 0);
            DrawOverlays(e.Graphics);
        }

        private void DrawChart(Graphics g)
        {
            // Later drawing covers earlier drawing: lines come first, then the horizon, compass
            // letters and zenith, and objects last so their marks lie on top.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.Clear(BackColor);
            _labels.Clear();
            double reach = Reach();
            AltAz centre = AltAz.FromDegs(CenterAltDegs, CenterAzmDegs);
            // The alt/az frame is the identity, with altitude as latitude and azimuth as
            // longitude, so one DrawGrid and DrawParallel serve both the alt/az and the RA/Dec
            // grids.
            Func<double, double, AltAz> altAzFrame = (alt, az) => AltAz.FromDegs(alt, az);
            if (ShowAltAzGrid)
                DrawGrid(g, Color.FromArgb(40, 70, 40), altAzFrame, CenterAltDegs, CenterAzmDegs, AltGridSpacing > 0 ? AltGridSpacing : Spacing());
            if (ShowRaDecGrid)
            {
                RaDec c = centre.ToRaDec(ObserverLocation, _chartJd);
                // The RA/Dec frame maps a (dec, ra) pair in degrees, at the chart time, to alt/az,
                // and its grid is centred on the RA/Dec of the chart's centre.
                DrawGrid(g, Color.FromArgb(30, 50, 90), (dec, ra) => RaDec.FromRads(ra * Deg, dec * Deg).ToAltAz(ObserverLocation, _chartJd),
                    c.Dec.Degs, c.Ra.Degs, Spacing());
            }
            if (ShowGalacticPlane)
                DrawPath(g, Color.FromArgb(90, 60, 110), 360, t => GalacticPlane(t * 360).ToAltAz(ObserverLocation, _chartJd));
            if (ShowMeridian)
                DrawPath(g, Color.FromArgb(110, 90, 40), 360, t => AltAz.FromDegs(t < 0.5 ? t * 180 : 180 - t * 180, t < 0.5 ? 180 : 0));
            if (ShowConstellationLines)
                DrawConstellations(g);
            // The horizon is the altitude-0 parallel, drawn only across the longitude span the
            // view can reach.
            DrawParallel(g, Color.FromArgb(0, 140, 0), altAzFrame, 0, CenterAltDegs, CenterAzmDegs, reach);
            if (LocalHorizon?.Count > 0)
                DrawPath(g, Color.FromArgb(0, 110, 0), LocalHorizon.Count, t => LocalHorizon[(int)Math.Round(t * LocalHorizon.Count) % LocalHorizon.Count]);
            foreach (var (name, az) in new[] { ("N", 0), ("E", 90), ("S", 180), ("W", 270) })
            {
                if (Project(AltAz.FromDegs(0, az), out PointF p))
                    DrawLabel(g, name, p, Color.FromArgb(0, 200, 0), true);
            }
            if (ShowZenith && Project(AltAz.FromDegs(90, 0), out PointF zenith))
            {
                using (var pen = new Pen(Color.FromArgb(0, 160, 0)))
                {
                    g.DrawLine(pen, zenith.X - 5, zenith.Y, zenith.X + 5, zenith.Y);
                    g.DrawLine(pen, zenith.X, zenith.Y - 5, zenith.X, zenith.Y + 5);
                }
                DrawLabel(g, "Zenith", zenith, Color.FromArgb(0, 160, 0), false);
            }
            // Suggested targets are drawn in the overlays instead. Other items are skipped when
            // they lie behind the projection or their rounded point falls outside the client area,
            // which keeps their labels off as well.
            foreach (SkyItem item in Items().Where(i => i.Kind != Kind.Target))
            {
                AltAz altAz = item.RaDec.ToAltAz(ObserverLocation, _chartJd);
                if (!Project(altAz, out PointF p) || !ClientRectangle.Contains(Point.Round(p)))
                    continue;
                // Objects below the horizon get half their alpha, so white at 255 becomes 127.
                Color colour = altAz.Alt.Rads < 0 ? Color.FromArgb(item.Colour.A / 2, item.Colour) : item.Colour;
                using (var brush = new SolidBrush(colour))
                using (var pen = new Pen(colour))
                {
                    float r = item.Size;
                    if (item.Kind == Kind.DeepSky)
                        g.DrawEllipse(pen, p.X - r, p.Y - r / 2, 2 * r, r);
                    else
                        g.FillEllipse(brush, p.X - r, p.Y - r, 2 * r, 2 * r);
                }
                // With the default limit of 3, a magnitude-2.5 star is named and a 4.0 star is
                // not; these labels are the ones subject to the overlap check.
                if (ShowLabels && (item.Kind != Kind.Star || item.Mag <= StarMagLabelLimit))
                    DrawLabel(g, item.Name, new PointF(p.X + item.Size, p.Y), colour, false, true);
            }
        }

        private void DrawOverlays(Graphics g)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // After a hidden reference, last is null, so the connecting line skips it and the
            // chain resumes at the next pair of visible points.
            PointF? last = null;
            using (var pen = new Pen(Color.Orange))
            {
                foreach (RaDec point in AlignmentPoints)
                {
                    bool shown = Project(point.ToAltAz(ObserverLocation, _chartJd), out PointF p);
                    if (shown)
                        g.DrawRectangle(pen, p.X - 4, p.Y - 4, 8, 8);
                    if (shown && last.HasValue && ConnectAltAzPoints)
                        g.DrawLine(pen, last.Value, p);
                    last = shown ? p : (PointF?)null;
                }
            }
            using (var pen = new Pen(Color.Cyan, 2))
            {
                foreach (SkyItem item in Items().Where(i => i.Kind == Kind.Target))
                {
                    if (Project(item.RaDec.ToAltAz(ObserverLocation, _chartJd), out PointF p))
                    {
                        g.DrawEllipse(pen, p.X - 7, p.Y - 7, 14, 14);
                        DrawLabel(g, item.Name, new PointF(p.X + 8, p.Y), Color.Cyan, false);
                    }
                }
            }
            // The telescope position comes from the J2000 RA/Dec converted at the chart time if
            // set; otherwise from the given alt/az; otherwise from the hour angle and declination,
            // which need only the latitude.
            AltAz scope = TelescopeRaDec2000?.ToAltAz(ObserverLocation, _chartJd) ?? TelescopeAltAz ?? TelescopeHaDec?.ToAltAz(ObserverLocation.Latitude);
            if (scope != null && Project(scope, out PointF s))
            {
                float r = (float)TelescopeCrosshairRadiusPixels;
                using (var pen = new Pen(Color.Red, 2))
                {
                    g.DrawEllipse(pen, s.X - r, s.Y - r, 2 * r, 2 * r);
                    // Each tick runs from r/2 inside the circle to 2r outside it, leaving the
                    // centre clear; at the default radius of 8, the ticks span 4 to 16 pixels.
                    g.DrawLine(pen, s.X - 2 * r, s.Y, s.X - r / 2, s.Y);
                    g.DrawLine(pen, s.X + r / 2, s.Y, s.X + 2 * r, s.Y);
                    g.DrawLine(pen, s.X, s.Y - 2 * r, s.X, s.Y - r / 2);
                    g.DrawLine(pen, s.X, s.Y + r / 2, s.X, s.Y + 2 * r);
                }
                if (!string.IsNullOrEmpty(TelescopeMessage))
                    DrawLabel(g, TelescopeMessage, new PointF(s.X + 2 * r, s.Y + r), Color.Red, false);
            }
            Point? selection = null;
            if (CursorPosition != null && Project(CursorPosition.ToAltAz(ObserverLocation, _chartJd), out PointF c))
            {
                // selection stays null when the cursor lies behind the projection.
                selection = Point.Round(c);
                if (ShowCursorPosition)
                {
                    using (var pen = new Pen(Color.Yellow, 2))
                    {
                        g.DrawEllipse(pen, c.X - 10, c.Y - 10, 20, 20);
                        g.DrawLine(pen, c.X, c.Y - 16, c.X, c.Y - 10);
                        g.DrawLine(pen, c.X, c.Y + 10, c.X, c.Y + 16);
                        g.DrawLine(pen, c.X - 16, c.Y, c.X - 10, c.Y);
                        g.DrawLine(pen, c.X + 10, c.Y, c.X + 16, c.Y);
                    }
                }
            }
            if (UseCircularMouseCursor && _mouse.HasValue)
            {
                float r = (float)MaxClickSnapRadius;
                using (var pen = new Pen(Color.FromArgb(160, Color.White)))
                    g.DrawEllipse(pen, _mouse.Value.X - r, _mouse.Value.Y - r, 2 * r, 2 * r);
            }
            // The event fires only when the rounded point changes or disappears, and a missing
            // point is reported far off screen. A point at screen (500, 400) in a form at (100,
            // 50) is reported as (400, 350).
            if (CursorPosition != null && selection != _selectionPoint)
            {
                _selectionPoint = selection;
                Form form = FindForm();
                Point screen = PointToScreen(selection ?? new Point(-100000, -100000));
                SelectedObjectLocationChanged?.Invoke(form == null ? screen : new Point(screen.X - form.Location.X, screen.Y - form.Location.Y));
            }
        }

        /// <summary>Everything a click can select, the names that matter most first: Sun, Moon and planets, stars
        /// from the brightest, catalog objects, suggested targets.</summary>
        private IEnumerable<SkyItem> Items()
        {
            if (ShowSolarSystemObjects)
            {
                // The positions are recalculated only when the chart's Julian day or the observer
                // location differs from the cached pair.
                if (_planets == null || _planetsJd != _chartJd || _planetsSite != ObserverLocation)
                {
                    _planets = new Planets(ObserverLocation.Latitude.Rads, ObserverLocation.Longitude.Rads, 0, "EMBEDDED_RESOURCE");
                    _planets.CalculateAllPositions(_chartJd);
                    _planetsJd = _chartJd;
                    _planetsSite = ObserverLocation;
                }
                // Sun and Moon first, so their names win where labels would overlap.
                foreach (PlanetNames planet in Enum.GetValues(typeof(PlanetNames)).Cast<PlanetNames>().Reverse())
                {
                    var position = _planets.All.Get(planet);
                    Kind kind = planet == PlanetNames.Sun ? Kind.Sun : planet == PlanetNames.Moon ? Kind.Moon : Kind.Planet;
                    yield return new SkyItem(new SkyObject(planet.ToString(), RaDec.FromRads(position.RA, position.Dec), double.NaN), kind);
                }
            }
            if (ShowStars)
            {
                // Stars() is sorted brightest first, so stars arrive in order of increasing
                // magnitude; both magnitude limits are inclusive.
                foreach (CatalogStar star in Stars().Where(s => s.Magnitude >= BrightestMag && s.Magnitude <= FaintestMag))
                    yield return new SkyItem(star, Kind.Star);
            }
            if (ShowNgcObjects)
            {
                // The negated comparison keeps objects whose magnitude is NaN, because any
                // comparison with NaN is false, so objects without a magnitude always pass.
                foreach (DorrovanCsvObject o in _csvObjects.Where(o => !(o.Magnitude > FaintestMag)))
                {
                    // With flags 1 only Messier objects appear, and with 3 either kind; an object
                    // carrying both numbers is still yielded once.
                    if ((o.HasMessierNumber && (ExtendedObjectsToDraw & 1) != 0) || (o.HasNgcNumber && (ExtendedObjectsToDraw & 2) != 0))
                        yield return new SkyItem(o, Kind.DeepSky);
                }
            }
            foreach (SkyObject target in SuggestedTargets)
                yield return new SkyItem(target, Kind.Target);
        }

        private List<CatalogStar> Stars()
        {
            // The catalog is loaded once. After an I/O, access or argument error an empty list is
            // cached, so stars stay hidden without a retry, while other exceptions propagate.
            if (_stars == null)
            {
                var catalog = new BrightStarCatalog();
                try
                {
                    catalog.Load();
                    _stars = catalog.Stars.OrderBy(s => s.Magnitude).ToList();
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
                {
                    _stars = new List<CatalogStar>();
                }
            }
            return _stars;
        }

        private void DrawConstellations(Graphics g)
        {
            if (_constellationLines == null)
            {
                _constellationLines = new List<RaDec[]>();
                _constellationNames = new List<KeyValuePair<string, RaDec>>();
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "Constellations.txt");
                // A missing file leaves both lists empty but non-null, so the file is not looked
                // for again.
                foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
                {
                    if (line.Trim().Length == 0 || line.StartsWith("#"))
                        continue;
                    string[] parts = line.Split('|');
                    // The last field holds space-separated "ra,dec" pairs in degrees, parsed with
                    // the invariant culture so the decimal point reads the same in every locale. A
                    // line with a field before them is a name placed at its first point; otherwise
                    // it is a polyline.
                    RaDec[] points = parts[parts.Length - 1].Split(' ').Select(p => p.Split(',')).Select(p => RaDec.FromRads(
                        double.Parse(p[0], CultureInfo.InvariantCulture) * Deg, double.Parse(p[1], CultureInfo.InvariantCulture) * Deg)).ToArray();
                    if (parts.Length > 1)
                        _constellationNames.Add(new KeyValuePair<string, RaDec>(parts[0], points[0]));
                    else
                        _constellationLines.Add(points);
                }
            }
            Color colour = Color.FromArgb(50, 90, 130);
            foreach (RaDec[] line in _constellationLines)
                DrawPath(g, colour, line.Length - 1, t => line[(int)Math.Round(t * (line.Length - 1))].ToAltAz(ObserverLocation, _chartJd));
            foreach (var name in _constellationNames)
            {
                if (Project(name.Value.ToAltAz(ObserverLocation, _chartJd), out PointF p))
                    DrawLabel(g, name.Key, p, colour, true);
            }
        }

        /// <summary>Lines of equal latitude and longitude of a frame (lat, lon degrees to alt/az) around its view centre.</summary>
        private void DrawGrid(Graphics g, Color colour, Func<double, double, AltAz> frame, double lat0, double lon0, double spacing)
        {
            double reach = Reach();
            // Parallels start at the first multiple of spacing inside the cap. With centre 30,
            // reach 25 and spacing 10, the start is ceil(5/10) × 10 = 10, giving 10, 20, 30, 40
            // and 50.
            for (double lat = Math.Ceiling(Math.Max(-90, lat0 - reach) / spacing) * spacing; lat <= Math.Min(90, lat0 + reach); lat += spacing)
                DrawParallel(g, colour, frame, lat, lat0, lon0, reach);
            double span = LongitudeSpan(lat0, reach);
            double south = Math.Max(-90, lat0 - reach), north = Math.Min(90, lat0 + reach);
            // At most some two dozen lines of longitude, however close they crowd near a pole.
            double lonSpacing = NiceSpacings.FirstOrDefault(s => s >= spacing && 2 * span / s <= 24);
            // With span 180 and spacing 10, 10 would give 36 lines; 15 gives 24, so 15 is chosen.
            lonSpacing = lonSpacing > 0 ? lonSpacing : 30;
            // The tiny tolerance includes the last meridian of a partial span despite rounding,
            // but excludes it for a full circle, where lon0 + 180 repeats lon0 - 180.
            for (double lon = Math.Ceiling((lon0 - span) / lonSpacing) * lonSpacing; lon < lon0 + span + (span < 180 ? 1e-9 : -1e-9); lon += lonSpacing)
                DrawPath(g, colour, 60, t => frame(south + t * (north - south), lon));
        }

        private void DrawParallel(Graphics g, Color colour, Func<double, double, AltAz> frame, double lat, double lat0, double lon0, double reach)
        {
            double span = LongitudeSpan(lat0, reach);
            // A full circle gets 360 steps; a partial arc gets 60 steps across its 2 × span
            // degrees of longitude.
            DrawPath(g, colour, span >= 180 ? 360 : 60, t => frame(lat, lon0 - span + 2 * span * t));
        }

        /// <summary>Half the longitude range of the cap of the given radius around a latitude.</summary>
        private static double LongitudeSpan(double lat0, double reach)
        {
            // When the cap reaches a pole, every longitude is in view, so the span is 180. With
            // centre 60 and reach 20, asin(0.342/0.5) gives 43.2 degrees.
            return Math.Abs(lat0) + reach >= 89.9 ? 180 : Math.Asin(Math.Sin(reach * Deg) / Math.Cos(lat0 * Deg)) / Deg;
        }

        /// <summary>Joins the visible points of a curve given at t from 0 to 1 in the given number of steps.</summary>
        private void DrawPath(Graphics g, Color colour, int steps, Func<double, AltAz> at)
        {
            using (var pen = new Pen(colour))
            {
                PointF? last = null;
                for (int i = 0; i <= steps; i++)
                {
                    bool shown = Project(at((double)i / steps), out PointF p);
                    // A hidden point clears last, so the curve breaks instead of joining across
                    // the far side.
                    if (shown && last.HasValue)
                        g.DrawLine(pen, last.Value, p);
                    last = shown ? p : (PointF?)null;
                }
            }
        }

        /// <summary>Draws a text beside (or centred on) a point; an object's name is left out where it would cover another.</summary>
        private void DrawLabel(Graphics g, string text, PointF at, Color colour, bool centred, bool objectName = false)
        {
            SizeF size = g.MeasureString(text, Font);
            // The box is vertically centred on the point and starts at its x, or is horizontally
            // centred on it when centred is set.
            var box = new RectangleF(centred ? at.X - size.Width / 2 : at.X, at.Y - size.Height / 2, size.Width, size.Height);
            // Only object names are checked and recorded, so compass, constellation and overlay
            // labels neither get skipped nor block others.
            if (objectName && PreventOverlappingLabels && _labels.Any(l => l.IntersectsWith(box)))
                return;
            if (objectName)
                _labels.Add(box);
            using (var brush = new SolidBrush(colour))
                g.DrawString(text, Font, brush, box.Location);
        }

        /// <summary>Grid spacing giving some six lines across the chart.</summary>
        private double Spacing()
        {
            // Dividing the field by six picks the spacing: 40 degrees gives 6.7, so 10; 180 gives
            // 30.
            double spacing = NiceSpacings.FirstOrDefault(s => s >= DegsPerEdge / 6);
            return spacing > 0 ? spacing : 30;
        }

        /// <summary>J2000 position of galactic longitude l (degrees) on the galactic equator.</summary>
        private static RaDec GalacticPlane(double l)
        {
            // A rotation from galactic to equatorial coordinates at galactic latitude 0: Atan2
            // gives the RA offset added to the constant term, and Asin gives the declination.
            double d = (122.93192 - l) * Deg, poleDec = 27.12825 * Deg;
            return RaDec.FromRads(192.85948 * Deg + Math.Atan2(Math.Sin(d), -Math.Sin(poleDec) * Math.Cos(d)), Math.Asin(Math.Cos(poleDec) * Math.Cos(d)));
        }

        private bool Stereographic => ProjectionType == SphericalProjectionType.Stereographic;

        /// <summary>Pixels per unit of the projection plane.</summary>
        private double Scale()
        {
            double half = DegsPerEdge / 2 * Deg;
            // Half the shorter edge spans half the field: 2 tan(c/2) on the stereographic plane
            // and sin c on the orthographic. At 800×600 with a 40-degree field, orthographic gives
            // 300 / 0.342 ≈ 877 pixels per unit.
            return ScaleFactor * Math.Min(Width, Height) / 2 / (Stereographic ? 2 * Math.Tan(half / 2) : Math.Sin(half));
        }

        /// <summary>Angle (degrees) from the centre to the chart's corners.</summary>
        private double Reach()
        {
            double rho = Math.Sqrt(Width * Width + Height * Height) / 2 / Scale();
            // At 800×600 the corner lies 500 pixels out, so with 877 pixels per unit rho is 0.570
            // and the reach is 34.8 degrees. On the orthographic plane a rho of 1 or more means
            // the whole hemisphere.
            return (Stereographic ? 2 * Math.Atan(rho / 2) : rho >= 1 ? Math.PI / 2 : Math.Asin(rho)) / Deg;
        }

        /// <summary>The screen point of a direction; false when it lies on the far side of the projection.</summary>
        private bool Project(AltAz altAz, out PointF point)
        {
            double alt = altAz.Alt.Rads, alt0 = CenterAltDegs * Deg, dAz = altAz.Az.Rads - CenterAzmDegs * Deg, o = OrientationDegs * Deg;
            // cosC is the cosine of the angle between the point and the chart's centre, and it
            // drives both the stereographic scale and visibility.
            double cosC = Math.Sin(alt0) * Math.Sin(alt) + Math.Cos(alt0) * Math.Cos(alt) * Math.Cos(dAz);
            double k = (Stereographic ? 2 / (1 + cosC) : 1) * Scale();
            double x = k * Math.Cos(alt) * Math.Sin(dAz), y = k * (Math.Cos(alt0) * Math.Sin(alt) - Math.Sin(alt0) * Math.Cos(alt) * Math.Cos(dAz));
            // The plane is turned by the orientation; screen y grows downward, hence the minus
            // sign, and x grows with azimuth to the right.
            point = new PointF((float)(Width / 2.0 + x * Math.Cos(o) + y * Math.Sin(o)), (float)(Height / 2.0 - y * Math.Cos(o) + x * Math.Sin(o)));
            // The orthographic projection shows only the near hemisphere; the stereographic one
            // shows points up to 120 degrees from the centre, where 2/(1 + cosC) reaches 4.
            return cosC >= (Stereographic ? -0.5 : 0);
        }

        /// <summary>The direction at a screen point, or null off the projected sky.</summary>
        private AltAz Unproject(Point point)
        {
            double scale = Scale(), o = OrientationDegs * Deg, alt0 = CenterAltDegs * Deg;
            double xr = (point.X - Width / 2.0) / scale, yr = (Height / 2.0 - point.Y) / scale;
            // This undoes the turn applied in Project, bringing the point back to the unrotated
            // plane.
            double x = xr * Math.Cos(o) - yr * Math.Sin(o), y = xr * Math.Sin(o) + yr * Math.Cos(o);
            double rho = Math.Sqrt(x * x + y * y);
            // At the exact centre rho is zero and the formulas below would divide by it, so the
            // centre is returned directly.
            if (rho < 1e-12)
                return AltAz.FromDegs(CenterAltDegs, CenterAzmDegs);
            // An orthographic point beyond radius 1 maps to no direction.
            if (!Stereographic && rho > 1)
                return null;
            // c is the angular distance from the centre, the inverse of the forward scaling.
            double c = Stereographic ? 2 * Math.Atan(rho / 2) : Math.Asin(rho);
            double alt = Math.Asin(Math.Cos(c) * Math.Sin(alt0) + y * Math.Sin(c) * Math.Cos(alt0) / rho);
            double az = CenterAzmDegs * Deg + Math.Atan2(x * Math.Sin(c), rho * Math.Cos(c) * Math.Cos(alt0) - y * Math.Sin(c) * Math.Sin(alt0));
            // The azimuth is wrapped into 0 to 2π, so -0.1 rad becomes 2π - 0.1.
            return new AltAz(Angle.FromRads(alt), Angle.FromRads((az % (2 * Math.PI) + 2 * Math.PI) % (2 * Math.PI)));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _chart?.Dispose();
            base.Dispose(disposing);
        }

        private enum Kind
        {
            Star,
            DeepSky,
            Sun,
            Moon,
            Planet,
            Target,
            Position
        }

        /// <summary>An object the chart draws and a click can select; Mag is NaN when it has none.</summary>
        private class SkyItem
        {
            public SkyItem(SkyObject o, Kind kind)
            {
                Name = o.Name;
                RaDec = o.RaDec2000;
                Mag = o.Magnitude;
                Kind = kind;
            }

            public string Name { get; }

            public RaDec RaDec { get; }

            public double Mag { get; }

            public Kind Kind { get; }

            /// <summary>
            /// Suggested targets and bare positions fall through to cyan.
            /// </summary>
            public Color Colour => Kind == Kind.Star ? Color.White : Kind == Kind.DeepSky ? Color.LimeGreen : Kind == Kind.Sun ? Color.Yellow
                : Kind == Kind.Moon ? Color.LightGray : Kind == Kind.Planet ? Color.Orange : Color.Cyan;

            /// <summary>Radius in pixels: stars by magnitude.</summary>
            public float Size => Kind == Kind.Star ? (float)Math.Max(0.8, (7 - Mag) * 0.6) : Kind == Kind.Sun || Kind == Kind.Moon ? 7 : Kind == Kind.Planet ? 3 : 5;
        }
    }
}
