using System;
using System.IO;
using PWI4Core.Services;
using PWI4Core.Services.Mount;

namespace PWI4Core
{
    /// <summary>The program's core: its settings and the services that drive the mount and its accessories.</summary>
    public static class SELMENEX
    {
        /// <summary>The window the core tells and asks the user through; set by the main window.</summary>
        public static UserInterface User { get; set; }

        public static SelmenexSettings Settings { get; private set; }

        public static ConnectionService Connection { get; private set; }

        public static MountService Mount { get; private set; }

        public static FocuserService Focuser { get; private set; }

        public static GpsService Gps { get; private set; }

        public static StarSenseService StarSense { get; private set; }

        public static MountAlignmentStatus MountAlignmentStatus { get; } = new MountAlignmentStatus();

        /// <summary>The user's folder for the core's files (settings, last alignment).</summary>
        internal static string DataDirectory => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DorrovanPWI");

        /// <summary>Loads the settings (defaults on first start) and creates the services, closing any connection first.</summary>
        public static void Initialize()
        {
            Connection?.Disconnect();
            Settings = new SelmenexSettings(Path.Combine(DataDirectory, "Settings.txt"));
            Mount = new MountService(Settings);
            Focuser = new FocuserService();
            Gps = new GpsService();
            StarSense = new StarSenseService(Settings);
            Connection = new ConnectionService(Settings);
        }

        /// <summary>Stops the mount unless it is parked, and closes the connection.</summary>
        public static void SafeShutdown()
        {
            if (Connection?.Status == ConnectionStatus.Connected && Mount.MountTask != MountTask.Parked)
                Mount.Stop();
            Connection?.Disconnect();
        }
    }
}
