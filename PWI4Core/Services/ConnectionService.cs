using System;
using System.Threading;
using MountDevice;
using NLog;

namespace PWI4Core.Services
{
    /// <summary>How the program reaches the hand controller.</summary>
    public enum ConnectionMode
    {
        Usb = 0,
        Ip = 1,
        Wlan = 2,
    }

    public enum ConnectionStatus
    {
        Connected = 0,
        Disconnected = 1,
        Searching = 2,
    }

    /// <summary>
    /// Finds the mount over the chosen link, then its accessories, and runs the status loop (ten
    /// times a second) that keeps the services up to date while connected.
    /// </summary>
    public class ConnectionService
    {
        private static readonly Logger _log = LogManager.GetLogger("Connection");
        private readonly object _sync = new object();
        private readonly SelmenexSettings _settings;
        private HandController _device;
        private int _session;

        public ConnectionService(SelmenexSettings settings)
        {
            _settings = settings;
        }

        public ConnectionStatus Status { get; private set; } = ConnectionStatus.Disconnected;

        public ConnectionStatus StarSenseStatus { get; private set; } = ConnectionStatus.Disconnected;

        public ConnectionStatus FocuserStatus { get; private set; } = ConnectionStatus.Disconnected;

        public ConnectionStatus GpsStatus { get; private set; } = ConnectionStatus.Disconnected;

        /// <summary>Starts searching for the mount; Status goes to Searching, then Connected or back to Disconnected.</summary>
        public void Connect(ConnectionMode mode)
        {
            int session;
            lock (_sync)
            {
                if (Status != ConnectionStatus.Disconnected)
                    return;
                Status = ConnectionStatus.Searching;
                session = ++_session;
            }
            new Thread(() => _Open(mode, session)) { IsBackground = true, Name = "Connect" }.Start();
        }

        /// <summary>Closes the connection, or cancels a search.</summary>
        public void Disconnect()
        {
            lock (_sync)
            {
                _session++;
                _device = null;
                Status = StarSenseStatus = FocuserStatus = GpsStatus = ConnectionStatus.Disconnected;
                SELMENEX.Mount.Detach();
                SELMENEX.Focuser.Attach(null);
                SELMENEX.StarSense.Attach(null);
                SELMENEX.Gps.Attach(null);
            }
            SELMENEX.User?.DestroyAllNotifications();
        }

        public void SearchForStarSense() => _Search(s => StarSenseStatus = s, d => SELMENEX.StarSense.Attach(d.Camera));

        public void SearchForFocuser() => _Search(s => FocuserStatus = s, d => SELMENEX.Focuser.Attach(d.Focuser));

        public void SearchForGps() => _Search(s => GpsStatus = s, d => SELMENEX.Gps.Attach(d.Gps));

        /// <summary>
        /// Gives the WiFi module (reached at WlanAddress, while not connected) the network to join,
        /// and points WLAN connections at the address it then has. False when the module cannot join.
        /// </summary>
        public bool ConfigureWifiModule(string networkName, string password)
        {
            string address = DeviceBus.OpenNetwork(_settings.WlanAddress).Wifi.Join(networkName, password);
            if (address == null)
                return false;
            _settings.WlanAddress = address;
            _settings.Save();
            return true;
        }

        private void _Open(ConnectionMode mode, int session)
        {
            HandController device;
            try
            {
                device = mode == ConnectionMode.Usb ? DeviceBus.OpenUsb()
                    : DeviceBus.OpenNetwork(mode == ConnectionMode.Ip ? _settings.HandControllerAddress : _settings.WlanAddress);
            }
            catch (Exception e)
            {
                _log.Warn(e, "No mount over " + mode);
                lock (_sync)
                {
                    if (session != _session)
                        return;
                    Status = ConnectionStatus.Disconnected;
                }
                SELMENEX.User?.NotifyUser("Unable to find the mount over " + mode + ": " + e.Message);
                return;
            }
            lock (_sync)
            {
                if (session != _session)
                    return;
                _device = device;
                SELMENEX.Mount.Attach(device.Mount);
                Status = ConnectionStatus.Connected;
            }
            _log.Info("Connected over " + mode);
            SearchForStarSense();
            SearchForFocuser();
            SearchForGps();
            while (session == _session)
            {
                try
                {
                    SELMENEX.Mount.Poll();
                    SELMENEX.Focuser.Poll();
                    SELMENEX.StarSense.Poll();
                }
                catch (Exception e)
                {
                    _log.Error(e, "Status loop");
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>Asks the hand controller for an accessory; attach returns whether it answered.</summary>
        private void _Search(Action<ConnectionStatus> setStatus, Func<HandController, bool> attach)
        {
            lock (_sync)
            {
                if (_device == null)
                    return;
                setStatus(attach(_device) ? ConnectionStatus.Connected : ConnectionStatus.Disconnected);
            }
        }
    }
}
