using System;

namespace PWLib.Astro
{
    /// <summary>An immutable angle, held in radians.</summary>
    public class Angle
    {
        private readonly double _rads;

        private Angle(double rads)
        {
            _rads = rads;
        }

        public static Angle FromRads(double rads) => new Angle(rads);

        public static Angle FromDegs(double degs) => new Angle(degs * Math.PI / 180.0);

        public double Rads => _rads;

        public double Degs => _rads * 180.0 / Math.PI;

        public double Hours => _rads * 12.0 / Math.PI;
    }
}
