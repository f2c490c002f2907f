namespace PWLib.ExtensionMethods
{
    public static class DoubleExtensions
    {
        /// <summary>The angle in degrees brought into 0 (inclusive) to 360 (exclusive).</summary>
        public static double WrapDegs(this double degs)
        {
            double wrapped = degs % 360.0;
            return wrapped < 0 ? wrapped + 360.0 : wrapped;
        }
    }
}
