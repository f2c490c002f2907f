/*
 * Converts angles to and from radians. Hours convert at 12 hours per π radians, so 6 hours is π/2.
 */
using System;

namespace PWLib.Maths
{
    public static class MathUtil
    {
        public static double RadsToDegs(double rads)
        {
            return rads * 180.0 / Math.PI;
        }

        public static double DegsToRads(double degs)
        {
            return degs * Math.PI / 180.0;
        }

        public static double HoursToRads(double hours)
        {
            return hours * Math.PI / 12.0;
        }
    }
}
