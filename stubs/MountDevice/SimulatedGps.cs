// Stand-in for the device: the GPS receiver. It finds a lock two seconds after it is searched
// for, at the device's site. None of the program's own logic lives here.
using System;

namespace MountDevice
{
    public class SimulatedGps
    {
        private DateTime _lockAt = DateTime.MaxValue;

        public void Search()
        {
            _lockAt = DateTime.UtcNow.AddSeconds(2);
        }

        public bool HasLock => DateTime.UtcNow >= _lockAt;

        public double LatitudeDegs => DeviceBus.SiteLatitudeDegs;

        public double LongitudeDegs => DeviceBus.SiteLongitudeDegs;
    }
}
