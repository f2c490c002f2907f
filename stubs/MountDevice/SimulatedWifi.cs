// Stand-in for the device: the WiFi module. It joins the network it is given (WPA passwords of 8
// to 63 characters) and then answers on this machine. None of the program's own logic lives here.
using System.Net;

namespace MountDevice
{
    public class SimulatedWifi
    {
        /// <summary>The module's address on the network, or null when it cannot join.</summary>
        public string Join(string networkName, string password)
        {
            if (string.IsNullOrEmpty(networkName) || password == null || password.Length < 8 || password.Length > 63)
                return null;
            return IPAddress.Loopback.ToString();
        }
    }
}
