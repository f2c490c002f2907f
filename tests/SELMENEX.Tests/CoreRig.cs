using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MountDevice;
using PWI4Core.Services;
using PWI4Core.Services.Mount;
using Selmenex = PWI4Core.SELMENEX;

namespace SELMENEX.Tests
{
    /// <summary>
    /// The core through SELMENEX, on the stand-in device, with the program's per-user files in one folder of the
    /// tests' own (the facade is static, so every test class shares it).
    /// </summary>
    internal static class CoreRig
    {
        public static readonly string ConfigHome = Path.Combine(Path.GetTempPath(), "selmenex-tests");

        static CoreRig()
        {
            if (Directory.Exists(ConfigHome))
                Directory.Delete(ConfigHome, true);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
            DeviceBus.SlewDegsPerSec = 90;
        }

        /// <summary>The facade, initialized once.</summary>
        public static void Initialized()
        {
            if (Selmenex.Settings == null)
                Selmenex.Initialize();
        }

        /// <summary>The mount connected by USB, unparked, without model points, at its home position.</summary>
        public static MountService Connected()
        {
            if (Selmenex.Connection?.Status != ConnectionStatus.Connected)
            {
                Selmenex.Initialize();
                Selmenex.Connection.Connect(ConnectionMode.Usb);
                WaitUntil(() => Selmenex.Connection.Status == ConnectionStatus.Connected);
            }
            Selmenex.Mount.CancelPark();
            Selmenex.Mount.PointXPCore.ClearCalPoints();
            Selmenex.Mount.FindHome();
            WaitUntil(() => Selmenex.Mount.IsFindHomeComplete);
            return Selmenex.Mount;
        }

        /// <summary>Waits for the condition, letting the windows run meanwhile.</summary>
        public static void WaitUntil(Func<bool> condition, int timeoutMsec = 30000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMsec)
                    throw new TimeoutException("condition not met in " + timeoutMsec + " ms");
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }
    }
}
