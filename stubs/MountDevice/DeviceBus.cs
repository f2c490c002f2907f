// Stand-in for the device: the hand controller with its accessories (mount, focuser, StarSense
// camera, GPS receiver, WiFi module) as the program reaches it over USB or the network. One
// simulated device serves every link; none of the program's own logic lives here.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace MountDevice
{
    /// <summary>The one simulated hand controller and the accessories plugged into it.</summary>
    public class HandController
    {
        public SimulatedMount Mount { get; } = new SimulatedMount();

        public SimulatedFocuser Focuser { get; } = new SimulatedFocuser();

        public SimulatedCamera Camera { get; }

        public SimulatedGps Gps { get; } = new SimulatedGps();

        public SimulatedWifi Wifi { get; } = new SimulatedWifi();

        public HandController()
        {
            Camera = new SimulatedCamera(Mount);
        }
    }

    /// <summary>The links that reach the simulated device, and the stand-in's own settings.</summary>
    public static class DeviceBus
    {
        private static readonly HandController _device = new HandController();

        /// <summary>
        /// Where the device stands (GPS site and the sky the camera sees): SELMENEX_DEVICE_SITE="lat,lon"
        /// in degrees (north, east), else 40 N 105 W.
        /// </summary>
        public static double SiteLatitudeDegs { get; set; } = Site(0, 40.0);

        public static double SiteLongitudeDegs { get; set; } = Site(1, -105.0);

        /// <summary>How fast the axes turn during a goto.</summary>
        public static double SlewDegsPerSec { get; set; } = 4.0;

        /// <summary>The device on the USB port.</summary>
        public static HandController OpenUsb()
        {
            Thread.Sleep(300);
            return _device;
        }

        /// <summary>The device at a network address; only this machine answers.</summary>
        public static HandController OpenNetwork(string address)
        {
            Thread.Sleep(300);
            bool local = IPAddress.TryParse(address, out IPAddress ip) ? IPAddress.IsLoopback(ip)
                : string.Equals(address, "localhost", StringComparison.OrdinalIgnoreCase) || string.Equals(address, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase);
            if (!local)
                throw new IOException("No device answers at " + address);
            return _device;
        }

        private static double Site(int index, double fallback)
        {
            string[] parts = (Environment.GetEnvironmentVariable("SELMENEX_DEVICE_SITE") ?? "").Split(',');
            return parts.Length == 2 && double.TryParse(parts[index], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double v) ? v : fallback;
        }
    }
}
