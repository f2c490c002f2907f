/*
 * Exercises two stand-alone windows without the main form. The guider window sends a pulse to the
 * connected mount. The network time window queries an SNTP server that the test runs itself on a
 * loopback UDP port, and compares that server's clock with the local one.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using SYNORO.Forms;
using Xunit;

namespace SELMENEX.Tests.MainWindow
{
    public class GuiderNetworkTimeTests
    {
        [Fact]
        public void AGuidePulseReachesTheMount()
        {
            CoreRig.Connected();
            using (var guider = new GuiderForm())
            {
                guider.Show();
                // Axis 1's label is found by its starting text and then followed as it changes,
                // first to PulseGuiding and then back to Idle within the 5000 given to WaitUntil.
                Label axis1 = MainWindowRig.All(guider).OfType<Label>().Single(l => l.Text == "Axis 1 status");
                MainWindowRig.All(guider).OfType<NumericUpDown>().Single().Value = 2000;
                // The up-arrow button starts a pulse of the length set in the spin box just above.
                MainWindowRig.All(guider).OfType<Button>().Single(b => b.Text == "\u2191").PerformClick();
                CoreRig.WaitUntil(() => axis1.Text == "PulseGuiding");
                CoreRig.WaitUntil(() => axis1.Text == "Idle", 5000);
            }
        }

        [Fact]
        public void NetworkTimeComesFromTheTypedServerWithTheClockError()
        {
            // Port 0 lets the system pick a free port, which is read back below to build the
            // server address typed into the form.
            using (var sntp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // A server whose clock is 10 s ahead of this one.
                Task.Run(() =>
                {
                    IPEndPoint from = null;
                    // The server answers exactly one request, so the form must ask only once.
                    byte[] request = sntp.Receive(ref from);
                    var reply = new byte[48];
                    reply[0] = 0x24;
                    reply[1] = 2;
                    // Following the SNTP layout, the request's transmit timestamp is echoed as the
                    // originate timestamp. The seconds since 1900, plus 10, go big-endian into the
                    // seconds halves of the receive and transmit timestamps, whose fractions stay
                    // zero.
                    Array.Copy(request, 40, reply, 24, 8);
                    ulong seconds = (ulong)(DateTime.UtcNow.AddSeconds(10) - new DateTime(1900, 1, 1)).TotalSeconds;
                    // Shifts of 24, 16, 8 and 0 take the low four bytes of seconds, most
                    // significant first, and the same byte is written into both timestamps.
                    for (int i = 0; i < 4; i++)
                        reply[32 + i] = reply[40 + i] = (byte)(seconds >> (24 - 8 * i));
                    sntp.Send(reply, reply.Length, from);
                });
                using (var form = new NetworkTimeForm())
                {
                    form.Show();
                    MainWindowRig.All(form).OfType<ComboBox>().Single().Text = "127.0.0.1:" + ((IPEndPoint)sntp.Client.LocalEndPoint).Port;
                    MainWindowRig.All(form).OfType<Button>().Single(b => b.Text == "Get network time").PerformClick();
                    Application.DoEvents();
                    var texts = MainWindowRig.All(form).Select(c => c.Text).ToList();
                    // The fraction is dropped and the round trip takes time, so the measured
                    // offset can fall just under 10. The decimal separator follows the culture.
                    // Hence the pattern accepts 9 or 10 with either a dot or a comma.
                    Assert.Contains(texts, t => System.Text.RegularExpressions.Regex.IsMatch(t, @"^(9|10)[.,]\d+ seconds behind network time$"));
                    Assert.Contains("Clock error is high and should be corrected", texts);
                }
            }
        }
    }
}
