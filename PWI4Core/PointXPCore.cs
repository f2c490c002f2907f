using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using PWLib.Astro;
using static PWLib.Astro.Coordinates;
using MountTypes = PWI4Core.Services.Mount.AlignmentModelXpExtendedInfo.MountTypes;

namespace PXPLibWF
{
    /// <summary>A star the mount was pointed at: when, from where, where its axes stood and where the star is.</summary>
    public class CalPoint
    {
        public double JulianDay { get; set; }
        public double Axis0Rads { get; set; }
        public double Axis1Rads { get; set; }
        public RaDec RaDec2000 { get; set; }
        public LatLon Site { get; set; }
        public bool Include { get; set; } = true;

        /// <summary>Where the star stood in the site's sky at the time.</summary>
        public AltAz Sky => RaDec2000.ToAltAz(Site, JulianDay);
    }

    /// <summary>
    /// The pointing model. Its terms are the index offsets of the two axes and the tilt of the
    /// mount's frame from the sky's (the polar axis's misalignment on an equatorial mount, the
    /// base's tilt on an alt-az one), fitted by least squares to the calibration points: with one
    /// or two points only the index offsets, with three or more all four. The model turns sky
    /// positions into encoder positions and back.
    /// </summary>
    public class PointXPCore
    {
        private readonly List<CalPoint> _points = new List<CalPoint>();
        private double[] _terms = new double[4];
        private bool _equatorial = true;

        public IReadOnlyList<CalPoint> CalPoints => _points;

        /// <summary>AlignmentModelXpExtendedInfo.MountTypes value; 2 (German equatorial) flips the tube over the pier.</summary>
        public int MountType { get; set; } = MountTypes.Gem;

        /// <summary>The terms for an equatorial mount (axes turn in hour angle and declination) or an alt-az one.</summary>
        public bool Equatorial
        {
            get => _equatorial;
            set
            {
                _equatorial = value;
                Fit();
            }
        }

        public double Index0Rads => _terms[0];
        public double Index1Rads => _terms[1];
        public double TiltAzRads => _terms[2];
        public double TiltAltRads => _terms[3];

        /// <summary>The points' root-mean-square distance from the fit, on the sky.</summary>
        public double RmsErrorRads { get; private set; }

        public void AddCalPoint(CalPoint point)
        {
            _points.Add(point);
            Fit();
        }

        public void ClearCalPoints()
        {
            _points.Clear();
            Fit();
        }

        /// <summary>
        /// How far the polar axis stands off the pole: in azimuth and in altitude (the turns of the
        /// knobs that would fix it), and the whole angle between the two, in radians.
        /// </summary>
        public void GetEquatorialPolarAlignmentAdjustments(out double az, out double alt, out double rot)
        {
            az = TiltAzRads;
            alt = TiltAltRads;
            double lat = _points.Count > 0 ? _points[_points.Count - 1].Site.Latitude.Rads : 0;
            AltAz pole = new AltAz(Angle.FromRads(Math.Abs(lat)), Angle.FromRads(lat < 0 ? Math.PI : 0));
            AltAz mountPole = Turn(pole, _terms, true);
            rot = Angle.SphericalDistance(pole.Az, pole.Alt, mountPole.Az, mountPole.Alt).Rads;
        }

        /// <summary>
        /// Moves every point's star to where it would be seen with the polar axis on the pole, and
        /// drops the tilt: the model of a polar-aligned mount, which the user then makes true by
        /// turning the knobs until a star is centred again.
        /// </summary>
        public void RotateCalPointRaDecsToPolarAlignEquatorial()
        {
            double[] aligned = { _terms[0], _terms[1], 0, 0 };
            foreach (CalPoint p in _points)
                p.RaDec2000 = ToSky(p.Axis0Rads, p.Axis1Rads, p.Site.Latitude.Rads, aligned).ToRaDec(p.Site, p.JulianDay);
            Fit();
        }

        /// <summary>Whether encoder position axis 1 has a German equatorial mount's tube flipped over the pier.</summary>
        public bool IsFlipped(double axis1Rads) => _equatorial && MountType == MountTypes.Gem && Math.Cos(axis1Rads - _terms[1]) < 0;

        /// <summary>The encoder positions that point at the sky position (on the flipped side of a German mount if asked).</summary>
        public double[] ToAxes(AltAz sky, double latRads, bool flipped) => ToAxes(sky, latRads, flipped, _terms);

        /// <summary>Where the encoder positions point in the sky.</summary>
        public AltAz ToSky(double axis0Rads, double axis1Rads, double latRads) => ToSky(axis0Rads, axis1Rads, latRads, _terms);

        public void Save(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            var lines = new List<string> { string.Join(" ", "PXP", MountType, _equatorial ? 1 : 0) };
            lines.AddRange(_points.Select(p => string.Join(" ", new[] { p.JulianDay, p.Axis0Rads, p.Axis1Rads, p.RaDec2000.Ra.Rads, p.RaDec2000.Dec.Rads,
                p.Site.Latitude.Degs, p.Site.Longitude.Degs, p.Include ? 1 : 0 }.Select(v => v.ToString("R", CultureInfo.InvariantCulture)))));
            File.WriteAllLines(path, lines);
        }

        /// <summary>Replaces the model with the file's; throws InvalidDataException when it is no model file.</summary>
        public void Load(string path)
        {
            string[] lines = File.ReadAllLines(path);
            string[] head = lines.Length > 0 ? lines[0].Split(' ') : new string[0];
            if (head.Length != 3 || head[0] != "PXP")
                throw new InvalidDataException(path + " is not a pointing model file");
            var points = new List<CalPoint>();
            foreach (string line in lines.Skip(1).Where(l => l.Trim().Length > 0))
            {
                double[] v = line.Split(' ').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                if (v.Length != 8)
                    throw new InvalidDataException(path + ": a point needs 8 values");
                points.Add(new CalPoint { JulianDay = v[0], Axis0Rads = v[1], Axis1Rads = v[2], RaDec2000 = RaDec.FromRads(v[3], v[4]),
                    Site = LatLon.FromDegs(v[5], v[6]), Include = v[7] != 0 });
            }
            MountType = int.Parse(head[1], CultureInfo.InvariantCulture);
            _equatorial = head[2] == "1";
            _points.Clear();
            _points.AddRange(points);
            Fit();
        }

        /// <summary>
        /// Least squares of the terms to the included points by damped (Levenberg) Gauss-Newton steps from zero: a
        /// step that does not lower the sum of squared residuals is not taken but tried again more damped, so
        /// shorter, and the fit ends where none does.
        /// </summary>
        private void Fit()
        {
            List<CalPoint> used = _points.Where(p => p.Include).ToList();
            AltAz[] skies = used.Select(p => p.Sky).ToArray();
            int n = used.Count == 0 ? 0 : used.Count < 3 ? 2 : 4;
            double[] terms = new double[4];
            double damping = 1e-6;
            for (int iteration = 0; iteration < 10 && n > 0; iteration++)
            {
                double[] r = Residuals(used, skies, terms);
                var jacobian = new double[n][];
                for (int k = 0; k < n; k++)
                {
                    double[] moved = (double[])terms.Clone();
                    moved[k] += 1e-7;
                    double[] rk = Residuals(used, skies, moved);
                    jacobian[k] = rk.Select((v, i) => (v - r[i]) / 1e-7).ToArray();
                }
                var system = new double[n, n + 1];
                for (int i = 0; i < n; i++)
                {
                    for (int j = 0; j < n; j++)
                        system[i, j] = jacobian[i].Zip(jacobian[j], (a, b) => a * b).Sum();
                    system[i, n] = -jacobian[i].Zip(r, (a, b) => a * b).Sum();
                }
                double before = r.Sum(v => v * v), after;
                double[] tried;
                do
                {
                    var damped = (double[,])system.Clone();
                    for (int k = 0; k < n; k++)
                        damped[k, k] += damping;
                    double[] step = Solve(damped, n);
                    tried = terms.Select((t, k) => k < n ? t + step[k] : t).ToArray();
                    damping *= 10;
                }
                while ((after = Residuals(used, skies, tried).Sum(v => v * v)) >= before && damping < 1e12);
                if (after >= before)
                    break;
                terms = tried;
                // The next step starts at a tenth of the damping that worked.
                damping /= 100;
            }
            _terms = terms;
            RmsErrorRads = used.Count == 0 ? 0 : Math.Sqrt(Residuals(used, skies, terms).Sum(v => v * v) / used.Count);
        }

        /// <summary>Per point, on the pier side it was recorded on: the fitted encoder positions less the recorded ones, axis 0 scaled to an angle on the sky.</summary>
        private double[] Residuals(List<CalPoint> used, AltAz[] skies, double[] terms)
        {
            var r = new double[2 * used.Count];
            for (int i = 0; i < used.Count; i++)
            {
                CalPoint p = used[i];
                bool flipped = _equatorial && MountType == MountTypes.Gem && Math.Cos(p.Axis1Rads) < 0;
                double[] a = ToAxes(skies[i], p.Site.Latitude.Rads, flipped, terms);
                r[2 * i] = WrapPi(a[0] - p.Axis0Rads) * Math.Abs(Math.Cos(a[1] - terms[1]));
                r[2 * i + 1] = WrapPi(a[1] - p.Axis1Rads);
            }
            return r;
        }

        private double[] ToAxes(AltAz sky, double lat, bool flipped, double[] terms)
        {
            AltAz m = Turn(sky, terms, false);
            double a0 = m.Az.Rads, a1 = m.Alt.Rads;
            if (_equatorial)
            {
                HaDec hd = m.ToHaDec(Angle.FromRads(lat));
                double s = lat < 0 ? -1 : 1, ha = s * hd.Ha.Rads, dec = s * hd.Dec.Rads;
                a0 = MountType != MountTypes.Gem ? ha + Math.PI : flipped ? ha - Math.PI / 2 : ha + Math.PI / 2;
                a1 = MountType == MountTypes.Gem && flipped ? Math.PI - dec : dec;
            }
            return new[] { a0 + terms[0], a1 + terms[1] };
        }

        private AltAz ToSky(double a0, double a1, double lat, double[] terms)
        {
            a0 -= terms[0];
            a1 -= terms[1];
            AltAz m = new AltAz(Angle.FromRads(a1), Angle.FromRads(a0));
            if (_equatorial)
            {
                bool flipped = MountType == MountTypes.Gem && Math.Cos(a1) < 0;
                double s = lat < 0 ? -1 : 1;
                double ha = MountType != MountTypes.Gem ? a0 - Math.PI : flipped ? a0 + Math.PI / 2 : a0 - Math.PI / 2;
                m = new HaDec(Angle.FromRads(s * ha), Angle.FromRads(s * (flipped ? Math.PI - a1 : a1))).ToAltAz(Angle.FromRads(lat));
            }
            return Turn(m, terms, true);
        }

        /// <summary>Turns a direction from the mount's frame into the sky's (toSky) or back, by the tilt terms.</summary>
        private static AltAz Turn(AltAz from, double[] terms, bool toSky)
        {
            double alt = from.Alt.Rads, az = from.Az.Rads;
            double x = Math.Cos(alt) * Math.Cos(az), y = Math.Cos(alt) * Math.Sin(az), z = Math.Sin(alt);
            double e = toSky ? terms[3] : 0, a = toSky ? terms[2] : -terms[2];
            // In the sky's frame the tilt is a turn about the east axis by the altitude term, then about the zenith by the azimuth term.
            for (int step = 0; step < 2; step++)
            {
                double t = x * Math.Cos(e) - z * Math.Sin(e);
                z = x * Math.Sin(e) + z * Math.Cos(e);
                x = t * Math.Cos(a) - y * Math.Sin(a);
                y = t * Math.Sin(a) + y * Math.Cos(a);
                e = toSky ? 0 : -terms[3];
                a = 0;
            }
            return new AltAz(Angle.FromRads(Math.Asin(Math.Max(-1, Math.Min(1, z)))), Angle.FromRads((Math.Atan2(y, x) + 2 * Math.PI) % (2 * Math.PI)));
        }

        /// <summary>Gaussian elimination with partial pivoting of an n by n+1 system.</summary>
        private static double[] Solve(double[,] m, int n)
        {
            for (int c = 0; c < n; c++)
            {
                int pivot = Enumerable.Range(c, n - c).OrderByDescending(r => Math.Abs(m[r, c])).First();
                for (int k = 0; k <= n; k++)
                {
                    double t = m[c, k];
                    m[c, k] = m[pivot, k];
                    m[pivot, k] = t;
                }
                if (Math.Abs(m[c, c]) < 1e-15)
                    return new double[n];
                for (int r = c + 1; r < n; r++)
                {
                    double f = m[r, c] / m[c, c];
                    for (int k = c; k <= n; k++)
                        m[r, k] -= f * m[c, k];
                }
            }
            var x = new double[n];
            for (int r = n - 1; r >= 0; r--)
                x[r] = (m[r, n] - Enumerable.Range(r + 1, n - r - 1).Sum(k => m[r, k] * x[k])) / m[r, r];
            return x;
        }
    }
}
