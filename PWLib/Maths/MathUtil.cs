using System;

namespace PWLib.Maths
{
    public static class MathUtil
    {
        public static double RadsToDegs(double rads)
        {
            return rads * 180.0 / Math.PI;
        }
    }
}
