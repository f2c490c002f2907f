using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using PWLib.Config;

namespace PWI4Core
{
    /// <summary>
    /// The user's settings, kept as "Name=value" lines in a file under the user's application-data
    /// folder. A missing file or an unreadable value leaves the default.
    /// </summary>
    public class SelmenexSettings
    {
        private readonly string _path;

        public SelmenexSettings(string path)
        {
            _path = path;
            if (!File.Exists(path))
                return;
            var values = new ConfigFileDict();
            try
            {
                values.LoadFromString(File.ReadAllText(path));
            }
            catch (InvalidDataException)
            {
                return;
            }
            foreach (PropertyInfo p in Properties())
            {
                try
                {
                    if (values.Keys.Contains(p.Name))
                        p.SetValue(this, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, values[p.Name])
                            : Convert.ChangeType(values[p.Name], p.PropertyType, CultureInfo.InvariantCulture));
                }
                catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
                {
                }
            }
        }

        /// <summary>The observing site.</summary>
        public double LatitudeDegsNorth { get; set; } = 40.0;

        public double LongitudeDegsEast { get; set; } = -105.0;

        public bool SkyViewerSolarSystem { get; set; } = true;
        public bool SkyViewerRaDecGrid { get; set; }
        public bool SkyViewerAltAzGrid { get; set; } = true;
        public bool SkyViewerNgc { get; set; } = true;
        public bool SkyViewerConstellations { get; set; } = true;
        public bool SkyViewerObjectNames { get; set; } = true;
        public bool SkyViewerZenith { get; set; } = true;
        public bool SkyViewerStars { get; set; } = true;
        public bool SkyViewerMeridian { get; set; } = true;
        public bool SkyViewerGalacticPlane { get; set; }
        public int SkyViewerMaxObjectMagnitude { get; set; } = 6;
        public bool SkyViewerAlignRefs { get; set; } = true;

        /// <summary>The mount was left parked at the end of the last session.</summary>
        public bool MountWasParked { get; set; }

        public int ScreenLocationX { get; set; } = 50;
        public int ScreenLocationY { get; set; } = 50;
        public int ScreenLocationWidth { get; set; } = 1280;
        public int ScreenLocationHeight { get; set; } = 800;
        public bool WasFullScreen { get; set; }

        public bool ShowFireWallWarningMessage { get; set; } = true;

        /// <summary>The version whose welcome message the user chose to hide.</summary>
        public string HidePreviewStatusMessageForVersion { get; set; } = "";

        public bool LastAlignUsedWedge { get; set; }

        /// <summary>The gamepad (XInput user index) that drives the mount.</summary>
        public int UserIndex { get; set; }

        /// <summary>The mount's and the focuser's hand-paddle rates (1 to 9, 1 to 3).</summary>
        public int SlewRate { get; set; } = 9;
        public int FocuserSlewRate { get; set; } = 3;

        public int MountMeridianSweepAngleDeg { get; set; } = 10;
        public Mount.MeridianSweepModes MountMeridianSweepMode { get; set; }

        /// <summary>Gotos to targets outside these altitudes are refused.</summary>
        public bool SlewLimitAltitudeEnabled { get; set; } = true;
        public int SlewLimitAltitudeHighDegs { get; set; } = 90;
        public int SlewLimitAltitudeLowDegs { get; set; }

        /// <summary>Where the hand controller (Ip) and the WiFi module (Wlan) answer on the network.</summary>
        public string HandControllerAddress { get; set; } = "127.0.0.1";
        public string WlanAddress { get; set; } = "127.0.0.1";

        /// <summary>The base address of the online object-lookup service that "SIMBAD Online" asks.</summary>
        public string ObjectLookupUrl { get; set; } = "http://localhost:5556/";

        /// <summary>The encoder positions the mount parks at.</summary>
        public double ParkAxis0Rads { get; set; } = Math.PI / 2;
        public double ParkAxis1Rads { get; set; } = Math.PI / 2;

        /// <summary>PEC playback was on, to be restored at the next connection.</summary>
        public bool PecPlayback { get; set; }

        /// <summary>How far the StarSense camera points from the tube, on the two axes.</summary>
        public double StarSenseOffset0Rads { get; set; }
        public double StarSenseOffset1Rads { get; set; }
        public bool StarSenseCalibrated { get; set; }

        /// <summary>Writes every setting to the file, creating its folder on first use.</summary>
        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            File.WriteAllLines(_path, Properties().Select(p => p.Name + "=" + Convert.ToString(p.GetValue(this), CultureInfo.InvariantCulture)));
        }

        private static PropertyInfo[] Properties() => typeof(SelmenexSettings).GetProperties();
    }
}
