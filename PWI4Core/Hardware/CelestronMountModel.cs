using System.Linq;

namespace PWLib.Hardware.Celestron
{
    /// <summary>What a mount model can do, looked up from the model number its hand controller reports.</summary>
    public class CelestronMountModel
    {
        private static readonly CelestronMountModel[] _models =
        {
            new CelestronMountModel(1, "German Equatorial", true, false, 20),
            new CelestronMountModel(2, "Fork Alt-Az", false, true, 0),
        };

        private CelestronMountModel(int id, string name, bool isGem, bool isFork, int meridianSweepAngleDeg)
        {
            Id = id;
            Name = name;
            IsGem = isGem;
            CanDoWedge = isFork;
            HasBattery = true;
            HasSwitches = isGem;
            HasPec = isGem;
            HasRaLimits = isGem;
            HasAgPort = true;
            HasCustomRate9 = true;
            HasCordwrap = !isGem;
            MeridianSweepAngleDeg = meridianSweepAngleDeg;
        }

        /// <summary>The model with this number; an unknown number is taken for a German equatorial mount.</summary>
        public static CelestronMountModel FromId(int id)
        {
            CelestronMountModel known = _models.FirstOrDefault(m => m.Id == id) ?? _models[0];
            return (CelestronMountModel)known.MemberwiseClone();
        }

        public int Id { get; }

        public string Name { get; }

        public bool IsGem { get; }

        public bool HasSwitches { get; }

        public bool HasBattery { get; }

        public bool HasPec { get; }

        public bool CanDoWedge { get; }

        /// <summary>A fork mount set up on an equatorial wedge; chosen by the user at each alignment.</summary>
        public bool WedgeEnable { get; set; }

        public bool HasCustomRate9 { get; }

        public bool HasRaLimits { get; }

        public bool HasAgPort { get; }

        public bool HasCordwrap { get; }

        /// <summary>How far past the meridian the mount can track before it must flip (0: no sweep).</summary>
        public int MeridianSweepAngleDeg { get; }
    }
}
