using System;

namespace PWLib.Astro
{
    /// <summary>A direction in the observer's sky: altitude above the horizon, azimuth from north through east.</summary>
    public class AltAz
    {
        public AltAz(Angle alt, Angle az)
        {
            Alt = alt;
            Az = az;
        }

        public static AltAz FromDegs(double altDegs, double azDegs)
        {
            return new AltAz(Angle.FromDegs(altDegs), Angle.FromDegs(azDegs));
        }

        public Angle Alt { get; }

        public Angle Az { get; }

        /// <summary>The J2000 RA/Dec seen in this direction from the place at the Julian day (UT).</summary>
        public RaDec ToRaDec(LatLon observer, double julianDay)
        {
            HaDec haDec = ToHaDec(observer.Latitude);
            double lst = AstroTime.Lmst(julianDay, observer.Longitude).Rads;
            RaDec apparent = RaDec.FromRads(Coordinates.Wrap2Pi(lst - haDec.Ha.Rads), haDec.Dec.Rads);
            return apparent.ToJ2000(julianDay);
        }

        /// <summary>The hour angle and declination of this direction at the latitude.</summary>
        public HaDec ToHaDec(Angle latitude)
        {
            Coordinates.Rotate(Alt.Rads, Az.Rads, latitude.Rads, out double dec, out double ha);
            return new HaDec(Angle.FromRads(Coordinates.WrapPi(ha)), Angle.FromRads(dec));
        }
    }
}
