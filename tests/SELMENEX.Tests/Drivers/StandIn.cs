/*
 * Starts the SELMENEX server used by the driver tests on port 5555 with a fixed site, and provides
 * a polling wait.
 */
using System;
using System.Diagnostics;
using System.Threading;
using SelmenexServer;

namespace SELMENEX.Tests.Drivers
{
    /// <summary>Starts the stand-in SELMENEX server where the drivers look for it.</summary>
    internal static class StandIn
    {
        public const double LatitudeDegs = 40.0;
        public const double LongitudeDegs = -105.0;

        /// <summary>
        /// Each call starts a new server on port 5555. Callers dispose it to free the port before
        /// the next test starts.
        /// </summary>
        public static StandInServer Start() => new StandInServer(5555, LatitudeDegs, LongitudeDegs);

        /// <summary>
        /// Checks the condition every 50 ms and throws TimeoutException once more than timeoutMsec
        /// (15000 by default) has passed.
        /// </summary>
        public static void WaitUntil(Func<bool> condition, int timeoutMsec = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMsec)
                    throw new TimeoutException("condition not met in " + timeoutMsec + " ms");
                Thread.Sleep(50);
            }
        }
    }
}
