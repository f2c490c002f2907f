using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace PWLib.Net
{
    /// <summary>Measures the PC clock against a network time server with one SNTP (RFC 4330) query over UDP.</summary>
    public class SntpClient
    {
        private const int DefaultPort = 123;
        private const int TimeoutMsec = 5000;
        private const int PacketLength = 48;

        private static readonly DateTime Era0 = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static readonly DateTime Era1 = new DateTime(2036, 2, 7, 6, 28, 16, DateTimeKind.Utc);

        private DateTime _networkUtcAtReply;
        private Stopwatch _sinceReply;

        /// <summary>The server to ask: "host" (port 123) or "host:port".</summary>
        public string NtpServer { get; set; }

        /// <summary>PC clock minus network time when the reply came (positive: the PC clock is ahead).</summary>
        public TimeSpan UtcEstimatedClockError { get; private set; }

        /// <summary>PC clock minus network time now, with the network time carried on by a stopwatch, so a clock set since shows.</summary>
        public TimeSpan EstimatedClockErrorNow => DateTime.UtcNow - (_networkUtcAtReply + _sinceReply.Elapsed);

        /// <summary>Asks the server; throws (SocketException, InvalidDataException) when there is no valid reply in time.</summary>
        public void GetNetworkTime()
        {
            string host = NtpServer;
            int port = DefaultPort;
            int colon = host.LastIndexOf(':');
            if (colon > 0 && host.IndexOf(':') == colon)
            {
                port = int.Parse(host.Substring(colon + 1));
                host = host.Substring(0, colon);
            }

            using (var udp = new UdpClient())
            {
                udp.Client.ReceiveTimeout = TimeoutMsec;
                udp.Connect(host, port);
                var request = new byte[PacketLength];
                request[0] = 0x23; // leap indicator 0, version 4, mode 3 (client)
                DateTime sent = DateTime.UtcNow;
                WriteTimestamp(request, 40, sent);
                udp.Send(request, request.Length);

                IPEndPoint from = null;
                byte[] reply = udp.Receive(ref from);
                DateTime received = DateTime.UtcNow;
                var sinceReply = Stopwatch.StartNew();

                int mode = reply.Length >= PacketLength ? reply[0] & 7 : 0;
                if ((mode != 4 && mode != 5) || reply[1] == 0)
                    throw new InvalidDataException(NtpServer + " sent no valid time (mode " + mode + ", stratum " + (reply.Length > 1 ? reply[1] : 0) + ")");
                for (int i = 0; i < 8; i++)
                {
                    if (reply[24 + i] != request[40 + i])
                        throw new InvalidDataException(NtpServer + " answered another request");
                }

                // RFC 4330: offset = ((T2 - T1) + (T3 - T4)) / 2 is network time minus PC time.
                DateTime serverReceived = ReadTimestamp(reply, 32);
                DateTime serverSent = ReadTimestamp(reply, 40);
                var offset = TimeSpan.FromTicks(((serverReceived - sent) + (serverSent - received)).Ticks / 2);
                UtcEstimatedClockError = offset.Negate();
                _networkUtcAtReply = received + offset;
                _sinceReply = sinceReply;
            }
        }

        /// <summary>An NTP timestamp: seconds since 1900 (from 2036 when the top bit is clear) and a binary fraction, big-endian.</summary>
        private static DateTime ReadTimestamp(byte[] packet, int offset)
        {
            ulong seconds = (ulong)packet[offset] << 24 | (ulong)packet[offset + 1] << 16 | (ulong)packet[offset + 2] << 8 | packet[offset + 3];
            ulong fraction = (ulong)packet[offset + 4] << 24 | (ulong)packet[offset + 5] << 16 | (ulong)packet[offset + 6] << 8 | packet[offset + 7];
            DateTime era = (seconds & 0x80000000) != 0 ? Era0 : Era1;
            return era.AddTicks((long)seconds * TimeSpan.TicksPerSecond + (long)((fraction * TimeSpan.TicksPerSecond) >> 32));
        }

        private static void WriteTimestamp(byte[] packet, int offset, DateTime utc)
        {
            DateTime era = utc < Era1 ? Era0 : Era1;
            long ticks = (utc - era).Ticks;
            ulong seconds = (ulong)(ticks / TimeSpan.TicksPerSecond);
            ulong fraction = ((ulong)(ticks % TimeSpan.TicksPerSecond) << 32) / TimeSpan.TicksPerSecond;
            for (int i = 0; i < 4; i++)
            {
                packet[offset + i] = (byte)(seconds >> (24 - 8 * i));
                packet[offset + 4 + i] = (byte)(fraction >> (24 - 8 * i));
            }
        }
    }
}
