// Stand-in for the device: the StarSense camera. A capture takes two seconds and "solves" to
// where the simulated mount really points (its own pointing error included), as seen from the
// device's site. None of the program's own logic lives here.
using System;
using PWLib.Astro;

namespace MountDevice
{
    public class SimulatedCamera
    {
        public const int WidthPixels = 1280;
        public const int HeightPixels = 960;
        public const double ArcsecPerPixel = 30.0;

        /// <summary>The camera sits a little off the tube, as turned on the two axes.</summary>
        private const double Offset0Rads = 0.7 * Math.PI / 180.0;
        private const double Offset1Rads = -0.4 * Math.PI / 180.0;

        private readonly SimulatedMount _mount;
        private DateTime _readyAt = DateTime.MinValue;
        private RaDec _solution;

        public SimulatedCamera(SimulatedMount mount)
        {
            _mount = mount;
        }

        public void Capture()
        {
            LatLon site = LatLon.FromDegs(DeviceBus.SiteLatitudeDegs, DeviceBus.SiteLongitudeDegs);
            AltAz seen = _mount.Pointing(Offset0Rads, Offset1Rads, site.Latitude.Rads);
            // Below 10 degrees the camera sees the ground and nothing solves.
            _solution = seen.Alt.Degs < 10 ? null : seen.ToRaDec(site, AstroTime.JulianDay());
            _readyAt = DateTime.UtcNow.AddSeconds(2);
        }

        public void Abort()
        {
            _readyAt = DateTime.MinValue;
            _solution = null;
        }

        public bool IsBusy => DateTime.UtcNow < _readyAt;

        /// <summary>The J2000 centre of the last capture, or null when it did not solve.</summary>
        public RaDec Solution => IsBusy ? null : _solution;
    }
}
