// Stand-in online object-lookup service: runs until Enter is pressed or the process is ended.
// Usage: ObjectLookupServer.exe [port]   (default 5556)
using System;
using System.Threading;

namespace ObjectLookupServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5556;
            using (new LookupServer(port))
            {
                Console.WriteLine("stand-in object lookup on http://localhost:" + port + "/lookup?name=...");
                if (Console.IsInputRedirected)
                    Thread.Sleep(Timeout.Infinite);
                Console.ReadLine();
            }
        }
    }
}
