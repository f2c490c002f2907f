using PecStatusValue = PWI4Core.Services.Mount.PecStatus;

namespace PWI4Core
{
    /// <summary>The mount settings the configuration screen offers.</summary>
    public static class Mount
    {
        /// <summary>The rate the mount tracks at: the stars', the Moon's or the Sun's.</summary>
        public enum TrackingRateTypes
        {
            Sidereal,
            Lunar,
            Solar,
        }

        /// <summary>Which side of the pier a German equatorial mount keeps while a target is up to the sweep angle past the meridian.</summary>
        public enum MeridianSweepModes
        {
            None = 0,
            PreferCurrentSide,
            PreferWestSide,
            PreferEastSide,
        }

        /// <summary>The playback states the configuration screen compares MountService.PecStatus with.</summary>
        public static class PecStatus
        {
            public const PecStatusValue Disabled = PecStatusValue.Disabled;
            public const PecStatusValue Enabled = PecStatusValue.Enabled;
        }
    }
}
