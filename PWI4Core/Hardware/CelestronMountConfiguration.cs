using System.Collections.Generic;

namespace PWLib.Hardware.Celestron
{
    /// <summary>The settings kept in the mount's hand controller.</summary>
    public class CelestronMountConfiguration
    {
        public bool CustomRate9Enabled { get; set; }

        /// <summary>Rate 9 in degrees per second when CustomRate9Enabled.</summary>
        public double CustomRate9 { get; set; } = 4.0;

        public bool RaSlewLimitEnabled { get; set; }

        /// <summary>Lowest RA axis position (degrees; 0 is the meridian on the east side of the pier).</summary>
        public int RaSlewLimitNegative { get; set; }

        /// <summary>Highest RA axis position (degrees; 180 is the meridian on the west side of the pier).</summary>
        public int RaSlewLimitPositive { get; set; } = 180;

        public bool PecEnabled { get; set; }

        /// <summary>Guide rates in 256ths of the sidereal rate.</summary>
        public int AutoGuiderRateRa { get; set; } = 128;

        public int AutoGuiderRateDec { get; set; } = 128;

        public int BacklashRa { get; set; }

        public int BacklashDec { get; set; }

        public bool GotoApproachIsPosRa { get; set; } = true;

        public bool GotoApproachIsPosDec { get; set; } = true;

        public bool CordwrapEnabled { get; set; }

        public int CordwrapPositionDeg { get; set; }

        /// <summary>Reads the configuration from the hand controller's memory; unset values keep their defaults.</summary>
        internal static CelestronMountConfiguration Read(IDictionary<string, double> memory)
        {
            var config = new CelestronMountConfiguration();
            foreach (var p in typeof(CelestronMountConfiguration).GetProperties())
            {
                if (memory.TryGetValue(p.Name, out double v))
                    p.SetValue(config, p.PropertyType == typeof(bool) ? (object)(v != 0) : System.Convert.ChangeType(v, p.PropertyType));
            }
            return config;
        }

        /// <summary>Writes every value into the hand controller's memory.</summary>
        internal void Write(IDictionary<string, double> memory)
        {
            foreach (var p in typeof(CelestronMountConfiguration).GetProperties())
                memory[p.Name] = System.Convert.ToDouble(p.GetValue(this));
        }
    }
}
