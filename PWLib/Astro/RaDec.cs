using System;

namespace PWLib.Astro
{
    /// <summary>Right ascension and declination, J2000 unless a method says otherwise.</summary>
    public class RaDec
    {
        public RaDec(Angle ra, Angle dec)
        {
            Ra = ra;
            Dec = dec;
        }

        public static RaDec FromRads(double raRads, double decRads)
        {
            return new RaDec(Angle.FromRads(raRads), Angle.FromRads(decRads));
        }

        public Angle Ra { get; }

        public Angle Dec { get; }

        /// <summary>Where this J2000 position stands in the sky of the place at the Julian day (UT).</summary>
        public AltAz ToAltAz(LatLon observer, double julianDay)
        {
            return ToHaDec(observer, julianDay).ToAltAz(observer.Latitude);
        }

        /// <summary>The hour angle and declination of date of this J2000 position at the place and Julian day.</summary>
        public HaDec ToHaDec(LatLon observer, double julianDay)
        {
            RaDec apparent = ToApparent(julianDay);
            double lst = AstroTime.Lmst(julianDay, observer.Longitude).Rads;
            return new HaDec(Angle.FromRads(Coordinates.WrapPi(lst - apparent.Ra.Rads)), apparent.Dec);
        }

        /// <summary>This J2000 position precessed to the equator and equinox of the Julian day.</summary>
        public RaDec ToApparent(double julianDay)
        {
            return Coordinates.Precess(this, julianDay, false);
        }

        /// <summary>This position of the Julian day's equator and equinox, precessed back to J2000.</summary>
        public RaDec ToJ2000(double julianDay)
        {
            return Coordinates.Precess(this, julianDay, true);
        }
    }

    /// <summary>The spherical rotations behind the coordinate conversions.</summary>
    public static class Coordinates
    {
        private const double ArcsecToRads = Math.PI / (180.0 * 3600.0);

        public static double Wrap2Pi(double rads)
        {
            double wrapped = rads % (2.0 * Math.PI);
            return wrapped < 0 ? wrapped + 2.0 * Math.PI : wrapped;
        }

        public static double WrapPi(double rads)
        {
            return Wrap2Pi(rads + Math.PI) - Math.PI;
        }

        /// <summary>
        /// Turns (latitude-like b, longitude-like l) about the east-west axis by the site latitude: dec and hour
        /// angle into altitude and azimuth (from north through east), and the same call turns them back.
        /// </summary>
        public static void Rotate(double b, double l, double latitude, out double bOut, out double lOut)
        {
            double sinB = Math.Sin(b) * Math.Sin(latitude) + Math.Cos(b) * Math.Cos(latitude) * Math.Cos(l);
            bOut = Math.Asin(Math.Max(-1.0, Math.Min(1.0, sinB)));
            lOut = Math.Atan2(-Math.Cos(b) * Math.Sin(l), Math.Sin(b) * Math.Cos(latitude) - Math.Cos(b) * Math.Sin(latitude) * Math.Cos(l));
        }

        /// <summary>IAU 1976 precession between J2000 and the Julian day (rigorous rotation by zeta, theta, z).</summary>
        public static RaDec Precess(RaDec from, double julianDay, bool toJ2000)
        {
            double t = (julianDay - 2451545.0) / 36525.0;
            double zeta = (2306.2181 * t + 0.30188 * t * t + 0.017998 * t * t * t) * ArcsecToRads;
            double z = (2306.2181 * t + 1.09468 * t * t + 0.018203 * t * t * t) * ArcsecToRads;
            double theta = (2004.3109 * t - 0.42665 * t * t - 0.041833 * t * t * t) * ArcsecToRads;
            if (toJ2000)
            {
                // The inverse rotation: the same angles in reverse order with opposite signs.
                double swap = zeta;
                zeta = -z;
                z = -swap;
                theta = -theta;
            }
            double ra = from.Ra.Rads + zeta;
            double dec = from.Dec.Rads;
            double a = Math.Cos(dec) * Math.Sin(ra);
            double b = Math.Cos(theta) * Math.Cos(dec) * Math.Cos(ra) - Math.Sin(theta) * Math.Sin(dec);
            double c = Math.Sin(theta) * Math.Cos(dec) * Math.Cos(ra) + Math.Cos(theta) * Math.Sin(dec);
            return RaDec.FromRads(Wrap2Pi(Math.Atan2(a, b) + z), Math.Asin(Math.Max(-1.0, Math.Min(1.0, c))));
        }
    }
}
