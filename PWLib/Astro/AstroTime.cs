using System;

namespace PWLib.Astro
{
    public static class AstroTime
    {
        /// <summary>Julian day of 1970-01-01 00:00 UTC.</summary>
        private const double UnixEpochJulianDay = 2440587.5;

        /// <summary>Julian day of J2000.0 (2000-01-01 12:00 TT, taken as UT here).</summary>
        private const double J2000 = 2451545.0;

        /// <summary>The Julian day of the PC clock's current UTC time.</summary>
        public static double JulianDay()
        {
            return UnixEpochJulianDay + (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalDays;
        }

        /// <summary>
        /// Local mean sidereal time (0 to 24 h) for a Julian day (UT) and an east-positive longitude,
        /// from the IAU 1982 expression for Greenwich mean sidereal time.
        /// </summary>
        public static Angle Lmst(double julianDay, Angle longitudeEast)
        {
            double d = julianDay - J2000;
            double t = d / 36525.0;
            double gmstDegs = 280.46061837 + 360.98564736629 * d + 0.000387933 * t * t - t * t * t / 38710000.0;
            double lmstDegs = (gmstDegs + longitudeEast.Degs) % 360.0;
            if (lmstDegs < 0)
                lmstDegs += 360.0;
            return Angle.FromDegs(lmstDegs);
        }
    }
}
