using System;
using PWLib.Astro;
using PXPLibWF;

namespace PWI4Core.Services.Mount
{
    /// <summary>The pointing model as the program's screens use it: calibration points by 1-based index, files, mount type and terms.</summary>
    public class PointXP
    {
        private readonly PointXPCore _core;

        internal PointXP(PointXPCore core)
        {
            _core = core;
        }

        public int NumCalPoints => _core.CalPoints.Count;

        /// <summary>AlignmentModelXpExtendedInfo.MountTypes: 0 fork alt-az, 1 fork on a wedge, 2 German equatorial.</summary>
        public int MountType
        {
            get => _core.MountType;
            set => _core.MountType = value;
        }

        public void EnableTermsForEquatorial() => _core.Equatorial = true;

        public void EnableTermsForAltAz() => _core.Equatorial = false;

        public void SaveFile(string path) => _core.Save(path);

        public void LoadFile(string path) => _core.Load(path);

        /// <summary>
        /// Point number index (from 1): its Julian day, the star's azimuth, J2000 RA/Dec and altitude
        /// then, the azimuth the fitted model gives for the recorded axes, the time and site as text,
        /// and whether the fit uses it.
        /// </summary>
        public void GetCalPoint(short index, ref double time, ref double azmRads, ref double raRads, ref double decRads,
            ref double altRads, ref double retAzmRads, ref string timeString, ref string siteString, ref bool include)
        {
            CalPoint p = _core.CalPoints[index - 1];
            AltAz sky = p.Sky;
            time = p.JulianDay;
            azmRads = sky.Az.Rads;
            altRads = sky.Alt.Rads;
            raRads = p.RaDec2000.Ra.Rads;
            decRads = p.RaDec2000.Dec.Rads;
            retAzmRads = _core.ToSky(p.Axis0Rads, p.Axis1Rads, p.Site.Latitude.Rads).Az.Rads;
            timeString = new DateTime(1970, 1, 1).AddDays(p.JulianDay - 2440587.5).ToString("yyyy-MM-dd HH:mm:ss") + " UTC";
            siteString = p.Site.Latitude.ToDms(SexagesimalFormat.Latitude) + " " + p.Site.Longitude.ToDms(SexagesimalFormat.Longitude);
            include = p.Include;
        }
    }
}
