namespace PWLib.Astro
{
    /// <summary>Hour angle (west-positive, -12 to +12 h) and declination.</summary>
    public class HaDec
    {
        public HaDec(Angle ha, Angle dec)
        {
            Ha = ha;
            Dec = dec;
        }

        public Angle Ha { get; }

        public Angle Dec { get; }

        /// <summary>Where this hour angle and declination lie in the sky at the latitude.</summary>
        public AltAz ToAltAz(Angle latitude)
        {
            Coordinates.Rotate(Dec.Rads, Ha.Rads, latitude.Rads, out double alt, out double az);
            return new AltAz(Angle.FromRads(alt), Angle.FromRads(Coordinates.Wrap2Pi(az)));
        }
    }
}
