// Stand-in SELMENEX web server: runs until Enter is pressed or the process is ended.
// Usage: SelmenexServer.exe [port] [latitudeDegs] [longitudeDegsEast]   (defaults 5555 45 -75)
using System;
using System.Threading;
using PWLib;

namespace SelmenexServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5555;
            double latitude = args.Length > 1 ? StringUtil.ParseDoubleStrict(args[1]) : 45.0;
            double longitude = args.Length > 2 ? StringUtil.ParseDoubleStrict(args[2]) : -75.0;
            using (new StandInServer(port, latitude, longitude))
            {
                Console.WriteLine("stand-in SELMENEX server on http://localhost:" + port + "/, site " + latitude + ", " + longitude);
                if (Console.IsInputRedirected)
                    Thread.Sleep(Timeout.Infinite);
                Console.ReadLine();
            }
        }
    }
}
