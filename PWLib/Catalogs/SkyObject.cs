using PWLib.Astro;

namespace PWLib.Catalogs
{
    /// <summary>Something in the sky that a catalog lists: a name, a J2000 position and a brightness.</summary>
    public class SkyObject
    {
        public SkyObject(string name, RaDec raDec2000, double magnitude)
        {
            Name = name;
            RaDec2000 = raDec2000;
            Magnitude = magnitude;
        }

        public string Name { get; }

        public RaDec RaDec2000 { get; }

        /// <summary>Visual magnitude; NaN when the catalog gives none.</summary>
        public double Magnitude { get; }

        public override string ToString() => Name;
    }

    /// <summary>A star of the bright star catalog.</summary>
    public class CatalogStar : SkyObject
    {
        public CatalogStar(string name, Angle ra2000, Angle dec2000, double magnitude)
            : base(name, new RaDec(ra2000, dec2000), magnitude)
        {
        }

        public Angle Ra2000 => RaDec2000.Ra;

        public Angle Dec2000 => RaDec2000.Dec;
    }
}
