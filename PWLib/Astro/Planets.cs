using System;
using PWLib.ExtensionMethods;

namespace PWLib.Astro
{
    public enum PlanetNames
    {
        Mercury = 0,
        Venus = 1,
        Mars = 2,
        Jupiter = 3,
        Saturn = 4,
        Uranus = 5,
        Neptune = 6,
        Pluto = 7,
        Moon = 8,
        Sun = 9
    }

    /// <summary>Where the last calculation found one body: J2000 RA and Dec in radians, as the observer sees it.</summary>
    public class PlanetPosition
    {
        public double RA { get; internal set; }

        public double Dec { get; internal set; }
    }

    /// <summary>The positions of the Sun, the Moon and the planets, one per PlanetNames value.</summary>
    public class PlanetCollection
    {
        private readonly PlanetPosition[] _positions = new PlanetPosition[(int)PlanetNames.Sun + 1];

        public PlanetCollection()
        {
            for (int i = 0; i < _positions.Length; i++)
                _positions[i] = new PlanetPosition();
        }

        public PlanetPosition Get(PlanetNames planet) => _positions[(int)planet];
    }

    /// <summary>
    /// Low-precision positions of the Sun, the Moon and the planets from the date. Planets and Sun: the mean
    /// orbital elements and their rates of E. M. Standish, "Keplerian Elements for Approximate Positions of the
    /// Major Planets" (JPL), table 1 (1800-2050; about an arcminute, light time and aberration left out). Moon:
    /// the low-precision formulae of the Astronomical Almanac (about 0.3 degree), seen from the observer's place.
    /// </summary>
    public class Planets
    {
        private const double DegsToRads = Math.PI / 180.0;
        private const double EarthRadiusMetres = 6378140.0;
        private const double J2000Obliquity = 23.43928 * DegsToRads;

        /// <summary>
        /// Per planet (Mercury to Pluto, as PlanetNames): a (au), e, inclination, mean longitude, longitude of
        /// perihelion, longitude of the ascending node (degrees; J2000 ecliptic and equinox), then the six rates
        /// per Julian century. Values as d3-celestial 0.7.35 (BSD licence) ships the JPL table.
        /// </summary>
        private static readonly double[][] Elements =
        {
            new[] { 0.38709927, 0.20563593, 7.00497902, 252.2503235, 77.45779628, 48.33076593, 0.00000037, 0.00001906, -0.00594749, 149472.67411175, 0.16047689, -0.12534081 },
            new[] { 0.72333566, 0.00677672, 3.39467605, 181.9790995, 131.60246718, 76.67984255, 0.00000390, -0.00004107, -0.00078890, 58517.81538729, 0.00268329, -0.27769418 },
            new[] { 1.52371034, 0.09339410, 1.84969142, -4.55343205, -23.94362959, 49.55953891, 0.00001847, 0.00007882, -0.00813131, 19140.30268499, 0.44441088, -0.29257343 },
            new[] { 5.20288700, 0.04838624, 1.30439695, 34.39644051, 14.72847983, 100.47390909, -0.00011607, -0.00013253, -0.00183714, 3034.74612775, 0.21252668, 0.20469106 },
            new[] { 9.53667594, 0.05386179, 2.48599187, 49.95424423, 92.59887831, 113.66242448, -0.00125060, -0.00050991, 0.00193609, 1222.49362201, -0.41897216, -0.28867794 },
            new[] { 19.18916464, 0.04725744, 0.77263783, 313.23810451, 170.95427630, 74.01692503, -0.00196176, -0.00004397, -0.00242939, 428.48202785, 0.40805281, 0.04240589 },
            new[] { 30.06992276, 0.00859048, 1.77004347, -55.12002969, 44.96476227, 131.78422574, 0.00026291, 0.00005105, 0.00035372, 218.45945325, -0.32241464, -0.00508664 },
            new[] { 39.48211675, 0.24882730, 17.14001206, 238.92903833, 224.06891629, 110.30393684, -0.00031596, 0.00005170, 0.00004818, 145.20780515, -0.04062942, -0.01183482 }
        };

        private static readonly double[] EarthMoonBarycentre =
            { 1.00000261, 0.01671123, -0.00001531, 100.46457166, 102.93768193, 0.0, 0.00000562, -0.00004392, -0.01294668, 35999.37244981, 0.32327364, 0.0 };

        private readonly double _latitudeRads;
        private readonly double _longitudeRads;
        private readonly double _elevationMetres;

        /// <summary>
        /// An observer at the latitude and east longitude (radians) and elevation (metres). The positions come from
        /// the tables built into this class, whatever the ephemeris source names (the callers pass "EMBEDDED_RESOURCE").
        /// </summary>
        public Planets(double latitudeRads, double longitudeRads, double elevation, string ephemerisSource)
        {
            _latitudeRads = latitudeRads;
            _longitudeRads = longitudeRads;
            _elevationMetres = elevation;
        }

        public PlanetCollection All { get; } = new PlanetCollection();

        public void CalculateAllPositions(double julianDay)
        {
            for (int planet = 0; planet <= (int)PlanetNames.Sun; planet++)
                CalculatePlanetPosition(planet, julianDay);
        }

        /// <summary>Works out where the body (a PlanetNames value) stands at the Julian day (UT) and stores it in All.</summary>
        public void CalculatePlanetPosition(int planet, double julianDay)
        {
            double t = (julianDay - 2451545.0) / 36525.0;
            RaDec raDec;
            if (planet == (int)PlanetNames.Moon)
            {
                raDec = MoonJ2000(julianDay, t);
            }
            else
            {
                double[] earth = Heliocentric(EarthMoonBarycentre, t);
                double[] body = planet == (int)PlanetNames.Sun ? new double[3] : Heliocentric(Elements[planet], t);
                raDec = EclipticToRaDec(body[0] - earth[0], body[1] - earth[1], body[2] - earth[2], J2000Obliquity);
            }
            PlanetPosition position = All.Get((PlanetNames)planet);
            position.RA = raDec.Ra.Rads;
            position.Dec = raDec.Dec.Rads;
        }

        /// <summary>Heliocentric ecliptic x, y, z (au) from the elements at t Julian centuries after J2000.</summary>
        private static double[] Heliocentric(double[] el, double t)
        {
            double a = el[0] + el[6] * t;
            double e = el[1] + el[7] * t;
            double incl = (el[2] + el[8] * t) * DegsToRads;
            double perihelion = el[4] + el[10] * t;
            double node = el[5] + el[11] * t;
            double meanAnomaly = (el[3] + el[9] * t - perihelion).WrapDegs() * DegsToRads;
            double w = (perihelion - node) * DegsToRads;
            node *= DegsToRads;

            // Kepler's equation E - e sin E = M by Newton's method.
            double ea = meanAnomaly + e * Math.Sin(meanAnomaly);
            for (int k = 0; k < 20; k++)
            {
                double step = (ea - e * Math.Sin(ea) - meanAnomaly) / (1.0 - e * Math.Cos(ea));
                ea -= step;
                if (Math.Abs(step) < 1e-12)
                    break;
            }
            double xp = a * (Math.Cos(ea) - e);
            double yp = a * Math.Sqrt(1.0 - e * e) * Math.Sin(ea);

            double cw = Math.Cos(w), sw = Math.Sin(w), cn = Math.Cos(node), sn = Math.Sin(node), ci = Math.Cos(incl), si = Math.Sin(incl);
            return new[]
            {
                (cw * cn - sw * sn * ci) * xp - (sw * cn + cw * sn * ci) * yp,
                (cw * sn + sw * cn * ci) * xp + (cw * cn * ci - sw * sn) * yp,
                sw * si * xp + cw * si * yp
            };
        }

        /// <summary>The Moon from the observer, J2000; the series gives ecliptic coordinates of the date.</summary>
        private RaDec MoonJ2000(double julianDay, double t)
        {
            Func<double, double, double> sin = (start, rate) => Math.Sin((start + rate * t) * DegsToRads);
            Func<double, double, double> cos = (start, rate) => Math.Cos((start + rate * t) * DegsToRads);
            double longitude = 218.32 + 481267.881 * t + 6.29 * sin(135.0, 477198.87) - 1.27 * sin(259.3, -413335.36)
                + 0.66 * sin(235.7, 890534.22) + 0.21 * sin(269.9, 954397.74) - 0.19 * sin(357.5, 35999.05) - 0.11 * sin(186.5, 966404.03);
            double latitude = 5.13 * sin(93.3, 483202.02) + 0.28 * sin(228.2, 960400.89)
                - 0.28 * sin(318.3, 6003.15) - 0.17 * sin(217.6, -407332.21);
            double parallax = 0.9508 + 0.0518 * cos(135.0, 477198.87) + 0.0095 * cos(259.3, -413335.36)
                + 0.0078 * cos(235.7, 890534.22) + 0.0028 * cos(269.9, 954397.74);

            // Geocentric ecliptic rectangular coordinates in Earth radii, turned to the equator of the date.
            double r = 1.0 / Math.Sin(parallax * DegsToRads);
            double lon = longitude * DegsToRads, lat = latitude * DegsToRads;
            double obliquity = (23.43929 - 0.01300417 * t) * DegsToRads;
            double x = r * Math.Cos(lat) * Math.Cos(lon);
            double yEcl = r * Math.Cos(lat) * Math.Sin(lon);
            double zEcl = r * Math.Sin(lat);
            double y = yEcl * Math.Cos(obliquity) - zEcl * Math.Sin(obliquity);
            double z = yEcl * Math.Sin(obliquity) + zEcl * Math.Cos(obliquity);

            // Seen from the observer: take away the observer's place on the (spherical) Earth.
            double lst = AstroTime.Lmst(julianDay, Angle.FromRads(_longitudeRads)).Rads;
            double rho = 1.0 + _elevationMetres / EarthRadiusMetres;
            x -= rho * Math.Cos(_latitudeRads) * Math.Cos(lst);
            y -= rho * Math.Cos(_latitudeRads) * Math.Sin(lst);
            z -= rho * Math.Sin(_latitudeRads);
            return EclipticToRaDec(x, y, z, 0.0).ToJ2000(julianDay);
        }

        /// <summary>RA and Dec of a direction given in ecliptic rectangular coordinates for the obliquity (0: already equatorial).</summary>
        private static RaDec EclipticToRaDec(double x, double y, double z, double obliquity)
        {
            double yEq = y * Math.Cos(obliquity) - z * Math.Sin(obliquity);
            double zEq = y * Math.Sin(obliquity) + z * Math.Cos(obliquity);
            double ra = Math.Atan2(yEq, x);
            return RaDec.FromRads(ra < 0 ? ra + 2.0 * Math.PI : ra, Math.Atan2(zEq, Math.Sqrt(x * x + yEq * yEq)));
        }
    }
}
