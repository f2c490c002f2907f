/*
 * Tests the SNTP client and the update checker against loopback servers run on background tasks.
 * Respond answers one UDP request with a hand-built 48-byte NTP reply whose timestamps are shifted
 * by a chosen offset. Serve answers one HTTP request with a fixed page and then closes. Each
 * server handles exactly one exchange, so every client call needs its own Task.Run started first.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using PWLib;
using PWLib.Net;
using Xunit;

namespace SELMENEX.Tests.Lib
{
    public class NetworkTests
    {
        [Fact]
        public void SntpQueryMeasuresTheClockAgainstTheServer()
        {
            // The responder's clock runs 10 s ahead of this PC's.
            using (var server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // The server was bound to port 0, so the system picked a free port, and the
                // client's address reads it back.
                Task answer = Task.Run(() => Respond(server, TimeSpan.FromSeconds(10), true));
                var client = new SntpClient { NtpServer = "127.0.0.1:" + ((IPEndPoint)server.Client.LocalEndPoint).Port };
                client.GetNetworkTime();
                answer.Wait();
                // The assertions take the error as this clock minus the server's. A server 10 s
                // ahead gives about -10 s, with 0.2 s allowed for the round trip.
                Assert.InRange(client.UtcEstimatedClockError.TotalSeconds, -10.2, -9.8);
                Assert.InRange(client.EstimatedClockErrorNow.TotalSeconds, -10.2, -9.8);

                // This reply leaves the originate timestamp zero, so it does not echo the request,
                // and the client is expected to throw. Assert.Throws requires exactly
                // InvalidDataException.
                answer = Task.Run(() => Respond(server, TimeSpan.Zero, false));
                Assert.Throws<InvalidDataException>(() => client.GetNetworkTime());
            }
        }

        [Fact]
        public void UpdateIsFoundOnThePageAndAnUnreachablePageMeansNone()
        {
            // Each version part is a single digit separated by '.', ':' or '|' (all three sit in
            // the character class), with an optional prefix.
            const string pattern = @"(?:SELMENEX_\:)?(?<major>\d)[\.|\:](?<minor>\d)[\.|\:](?<build>\d)";
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string baseUrl = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/updates/";
            // The page lists 0.0.1 and 9.9.9. The checker is expected to pick 9.9.9 and build its
            // address on the base URL.
            Task serve = Task.Run(() => Serve(listener, "<a href=\"SELMENEX_0.0.1.exe\">old</a> <a href=\"SELMENEX_9.9.9.exe\">new</a>"));
            var checker = new Versioning(baseUrl, pattern);
            Assert.True(checker.UpdateAvailable());
            Assert.Equal(baseUrl + "SELMENEX_9.9.9.exe", checker.UpdateUrl);
            serve.Wait();
            listener.Stop();

            // Serve accepted only one connection and the listener is now stopped, so this check
            // reaches no page and must report no update.
            Assert.False(new Versioning(baseUrl, pattern).UpdateAvailable());
        }

        private static void Respond(UdpClient server, TimeSpan clockAhead, bool answerTheRequest)
        {
            IPEndPoint from = null;
            byte[] request = server.Receive(ref from);
            var reply = new byte[48];
            reply[0] = 0x24; // version 4, mode 4 (server)
            // Byte 1 is the stratum field, set nonzero.
            reply[1] = 1;
            if (answerTheRequest)
                Array.Copy(request, 40, reply, 24, 8);
            double seconds = (DateTime.UtcNow + clockAhead - new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            // The NTP timestamp holds whole seconds since 1900 in the high 32 bits and the
            // fraction times 2^32 in the low 32; for example, 0.5 s gives 0x80000000.
            ulong stamp = ((ulong)Math.Floor(seconds) << 32) | (ulong)((seconds - Math.Floor(seconds)) * 4294967296.0);
            for (int i = 0; i < 8; i++)
                reply[32 + i] = reply[40 + i] = (byte)(stamp >> (56 - 8 * i));
            server.Send(reply, reply.Length, from);
        }

        private static void Serve(TcpListener listener, string page)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                var request = new StringBuilder();
                var buffer = new byte[1024];
                // Reads until the blank line that ends the HTTP headers; any request body is
                // ignored.
                while (!request.ToString().Contains("\r\n\r\n"))
                    request.Append(Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));
                // Content-Length uses the string length, which equals the byte count because the
                // page is ASCII. Connection: close ends the exchange after one page.
                byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/html\r\nContent-Length: " + page.Length + "\r\nConnection: close\r\n\r\n" + page);
                stream.Write(reply, 0, reply.Length);
            }
        }
    }
}
