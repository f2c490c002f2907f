/*
 * Holds a fixed latitude and longitude as Angle values. The parameterless constructor gives 0, 0,
 * and FromDegs builds one from degrees.
 */
namespace PWLib.Astro
{
    /// <summary>A place on the Earth: latitude north-positive, longitude east-positive.</summary>
    public class LatLon
    {
        public LatLon() : this(Angle.Zero, Angle.Zero)
        {
        }

        public LatLon(Angle latitude, Angle longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public static LatLon FromDegs(double latitudeDegs, double longitudeDegs)
        {
            return new LatLon(Angle.FromDegs(latitudeDegs), Angle.FromDegs(longitudeDegs));
        }

        public Angle Latitude { get; }

        public Angle Longitude { get; }
    }
}
