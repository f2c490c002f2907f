/*
 * Tests the ASCOM Telescope driver by comparing what the driver reports with the StandIn server's
 * own mount state. Coordinates are chosen relative to the current sidereal time, so hour angles
 * are fixed no matter when the tests run; the hour angle is LST − RA, so RA = LST + 23 gives +1 h.
 * Two tests replace the server with a raw HttpListener on the same port, so they control exactly
 * what the status thread receives. The rate-collection tests need no server at all. Each test
 * disposes the telescope before the server stops.
 */
using System;
using System.Collections;
using System.Net;
using System.Text;
using System.Threading;
using ASCOM;
using ASCOM.DeviceInterface;
using ASCOM.SELMENEX;
using Xunit;

namespace SELMENEX.Tests.Drivers
{
    public class TelescopeTests
    {
        /// <summary>
        /// Constructs the driver and connects it. Connecting throws if no server is listening.
        /// </summary>
        private static Telescope Connect()
        {
            var telescope = new Telescope();
            telescope.Connected = true;
            return telescope;
        }

        [Fact]
        public void ConnectedTelescopeReportsTheMountsPositionAndSite()
        {
            using (var server = StandIn.Start())
            {
                Telescope telescope = Connect();
                Assert.True(telescope.Connected);
                // Gives the status thread time to poll before the reported values are compared.
                Thread.Sleep(300);
                // RA is in hours and Dec is in degrees, compared to 2 decimals; altitude is
                // compared to 1 decimal and sidereal time to 3.
                Assert.Equal(server.Mount.RaHours, telescope.RightAscension, 2);
                Assert.Equal(server.Mount.DecDegs, telescope.Declination, 2);
                Assert.Equal(server.Mount.AltitudeDegs, telescope.Altitude, 1);
                Assert.Equal(StandIn.LatitudeDegs, telescope.SiteLatitude);
                Assert.Equal(StandIn.LongitudeDegs, telescope.SiteLongitude);
                Assert.Equal(server.Mount.LstHours, telescope.SiderealTime, 3);
                telescope.Connected = false;
                Assert.False(telescope.Connected);
                // Once disconnected, Altitude throws instead of returning the last value.
                Assert.Throws<NotConnectedException>(() => telescope.Altitude);
                telescope.Dispose();
            }
        }

        [Fact]
        public void SlewToCoordinatesEndsAtTheTargetAndAbortStopsAnAsyncSlew()
        {
            using (var server = StandIn.Start())
            {
                Telescope telescope = Connect();
                // (LST + 23) mod 24 puts the target 1 h west of the meridian; for example, LST 0.5
                // gives RA 23.5.
                double ra = (telescope.SiderealTime + 23.0) % 24.0;
                // The synchronous slew has finished when the call returns, so Slewing is already
                // false.
                telescope.SlewToCoordinates(ra, 20.0);
                Assert.False(telescope.Slewing);
                Assert.Equal(ra, server.Mount.RaHours, 2);
                Assert.Equal(20.0, server.Mount.DecDegs, 1);

                // The asynchronous slew returns while the mount is still moving. Aborting it
                // leaves Dec strictly between the start at 20 and the target at −10, hence the
                // range −9 to 19.
                telescope.SlewToCoordinatesAsync((ra + 3.0) % 24.0, -10.0);
                Assert.True(telescope.Slewing);
                telescope.AbortSlew();
                Assert.False(telescope.Slewing);
                Assert.InRange(server.Mount.DecDegs, -9.0, 19.0);
                telescope.Dispose();
            }
        }

        [Fact]
        public void TargetsMustBeSetAndInRange()
        {
            using (var server = StandIn.Start())
            {
                Telescope telescope = Connect();
                // Reading a target before it has been set throws InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => telescope.TargetRightAscension);
                Assert.Throws<InvalidOperationException>(() => telescope.TargetDeclination);
                // A Dec of 90.5 and an RA of 24.5 are both rejected, and neither starts a slew.
                Assert.Throws<InvalidValueException>(() => telescope.TargetDeclination = 90.5);
                Assert.Throws<InvalidValueException>(() => telescope.SlewToCoordinatesAsync(24.5, 0));
                Assert.False(server.Mount.IsSlewing);

                // (LST + 1) mod 24 is 1 h east of the meridian.
                telescope.TargetRightAscension = (telescope.SiderealTime + 1.0) % 24.0;
                telescope.TargetDeclination = 50.0;
                telescope.SlewToTarget();
                Assert.Equal(50.0, server.Mount.DecDegs, 1);
                telescope.Dispose();
            }
        }

        [Fact]
        public void SyncMovesTheReportedPositionWithoutSlewing()
        {
            using (var server = StandIn.Start())
            {
                Telescope telescope = Connect();
                telescope.SyncToCoordinates(3.25, 12.5);
                Assert.Equal(3.25, telescope.RightAscension, 3);
                Assert.Equal(12.5, telescope.Declination, 3);
                telescope.TargetDeclination = 13.5;
                telescope.SyncToTarget();
                Assert.Equal(13.5, telescope.Declination, 3);
                Assert.False(server.Mount.IsSlewing);
                telescope.Dispose();
            }
        }

        [Fact]
        public void ParkSetParkAndUnpark()
        {
            using (var server = StandIn.Start())
            {
                Telescope telescope = Connect();
                // The park position is set at hour angle +2 h and Dec 10°. The mount then slews
                // away to −1 h and 60° before parking.
                telescope.SlewToCoordinates((telescope.SiderealTime + 22.0) % 24.0, 10.0);
                telescope.SetPark();
                telescope.SlewToCoordinates((telescope.SiderealTime + 1.0) % 24.0, 60.0);
                telescope.Park();
                Assert.True(telescope.AtPark);
                Assert.Equal(10.0, server.Mount.DecDegs, 1);
                // Park returns to hour angle 2 h and Dec 10°, and stops tracking.
                Assert.Equal(2.0, server.Mount.HaHours, 1);
                Assert.False(telescope.Tracking);
                // A slew while parked throws InvalidOperationException until Unpark.
                Assert.Throws<InvalidOperationException>(() => telescope.SlewToCoordinates(1.0, 1.0));
                telescope.Unpark();
                Assert.False(telescope.AtPark);
                telescope.Dispose();
            }
        }

        [Fact]
        public void FindHomeEndsAtTheHomeSwitches()
        {
            using (var server = StandIn.Start())
            {
                Telescope telescope = Connect();
                // Slews to hour angle +1 h and Dec 30°, away from home, so that AtHome starts out
                // false.
                telescope.SlewToCoordinates((telescope.SiderealTime + 23.0) % 24.0, 30.0);
                Assert.True(telescope.CanFindHome);
                Assert.False(telescope.AtHome);
                telescope.FindHome();
                Assert.True(telescope.AtHome);
                // Home puts the declination axis at 90°.
                Assert.Equal(90.0, server.Mount.DecDegs, 1);
                telescope.Tracking = true;
                // Turning tracking on moves the mount off home.
                Assert.False(telescope.AtHome);
                telescope.Dispose();
            }
        }

        [Fact]
        public void TrackingTurnsOnAndOffAndOnlyListedRatesAreAccepted()
        {
            using (var server = StandIn.Start())
            {
                Telescope telescope = Connect();
                telescope.Tracking = true;
                // The server sees tracking at once. The driver's Tracking is read only after 400
                // ms, so its status has been refreshed.
                Assert.True(server.Mount.IsTracking);
                Thread.Sleep(400);
                Assert.True(telescope.Tracking);
                telescope.Tracking = false;
                Thread.Sleep(400);
                Assert.False(telescope.Tracking);

                telescope.TrackingRate = DriveRates.driveSolar;
                Assert.Equal(DriveRates.driveSolar, telescope.TrackingRate);
                // 7 is not one of the three listed rates, so it is rejected.
                Assert.Throws<InvalidValueException>(() => telescope.TrackingRate = (DriveRates)7);
                Assert.Equal(3, telescope.TrackingRates.Count);
                telescope.Dispose();
            }
        }

        [Fact]
        public void MoveAxisMovesAtARateWithinTheAxisRates()
        {
            using (var server = StandIn.Start())
            {
                Telescope telescope = Connect();
                IAxisRates rates = telescope.AxisRates(TelescopeAxes.axisSecondary);
                // The secondary axis allows up to 4.0 °/s, so 4.1 is rejected.
                Assert.Equal(4.0, rates[1].Maximum, 6);
                Assert.Throws<InvalidValueException>(() => telescope.MoveAxis(TelescopeAxes.axisSecondary, 4.1));
                double before = server.Mount.DecDegs;
                telescope.MoveAxis(TelescopeAxes.axisSecondary, -3.0);
                Thread.Sleep(1000);
                telescope.MoveAxis(TelescopeAxes.axisSecondary, 0.0);
                // −3 °/s for about 1 s lowers Dec by about 3°. The range 2.5 to 3.5 allows for
                // timing at start and stop.
                Assert.InRange(before - server.Mount.DecDegs, 2.5, 3.5);
                // The tertiary axis has no rates, so any move on it is rejected.
                Assert.Throws<InvalidValueException>(() => telescope.MoveAxis(TelescopeAxes.axisTertiary, 1.0));
                telescope.Dispose();
            }
        }

        [Fact]
        public void PulseGuideMovesNorthAndReportsGuidingUntilDone()
        {
            using (var server = StandIn.Start())
            {
                Telescope telescope = Connect();
                // Syncs to the meridian at Dec 0, so the guide pulse starts from a known Dec.
                telescope.SyncToCoordinates(telescope.SiderealTime, 0.0);
                telescope.GuideRateDeclination = 1.0;
                // At 1.0 °/s, 600 ms north should add 0.6° of Dec; the accepted range is 0.5 to
                // 0.7.
                telescope.PulseGuide(GuideDirections.guideNorth, 600);
                Assert.True(telescope.IsPulseGuiding);
                StandIn.WaitUntil(() => !telescope.IsPulseGuiding);
                // The wait lets the server's Dec settle after guiding ends.
                Thread.Sleep(100);
                Assert.InRange(server.Mount.DecDegs, 0.5, 0.7);
                telescope.Dispose();
            }
        }

        [Fact]
        public void SideOfPierFollowsTheHourAngle()
        {
            using (var server = StandIn.Start())
            {
                Telescope telescope = Connect();
                double lst = telescope.SiderealTime;
                // Hour angle +2 h gives pierEast, and −2 h gives pierWest.
                Assert.Equal(PierSide.pierEast, telescope.DestinationSideOfPier((lst + 22.0) % 24.0, 0.0));
                Assert.Equal(PierSide.pierWest, telescope.DestinationSideOfPier((lst + 2.0) % 24.0, 0.0));
                telescope.SlewToCoordinates((lst + 2.0) % 24.0, 0.0);
                Assert.Equal(PierSide.pierWest, telescope.SideOfPier);
                Assert.Equal(AlignmentModes.algGermanPolar, telescope.AlignmentMode);
                telescope.Dispose();
            }
        }

        [Fact]
        public void AddAlignmentReferenceActionAddsAReferenceAtTheGivenPosition()
        {
            using (var server = StandIn.Start())
            {
                Telescope telescope = Connect();
                // The action parameter is RA hours and Dec degrees separated by a colon, and it
                // returns "0". The server then counts one reference and reports RA 6.5.
                Assert.Equal("0", telescope.Action("Telescope:AddAlignmentReference", "6.5:-20.25"));
                Assert.Equal(1, server.Mount.ReferenceCount);
                Assert.Equal(6.5, server.Mount.RaHours, 2);
                // An action name the driver does not know throws ActionNotImplementedException.
                Assert.Throws<ActionNotImplementedException>(() => telescope.Action("Telescope:Nothing", ""));
                telescope.Dispose();
            }
        }

        [Fact]
        public void ConnectingWithoutTheServerFails()
        {
            var telescope = new Telescope();
            // With no server, connecting throws a DriverException or a subclass of it.
            Assert.ThrowsAny<DriverException>(() => telescope.Connected = true);
            Assert.Throws<NotConnectedException>(() => telescope.Altitude);
            telescope.Dispose();
        }

        [Fact]
        public void AStatusWithAMissingKeyIsRejectedAsAWhole()
        {
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://localhost:5555/");
                listener.Start();
                // Answers exactly one request with key=value lines that lack the rest of the
                // status keys.
                listener.BeginGetContext(result =>
                {
                    var context = listener.EndGetContext(result);
                    byte[] body = Encoding.UTF8.GetBytes("mount.connected=true\nmount.ra_app_hours=5\n");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }, null);
                var thread = new AscomTelescopeThread(new AscomLogger("Test"));
                // A single poll run synchronously. The missing key rejects the whole reply, so
                // IsConnected stays false and RA stays 0 even though the body sets both.
                thread.RefreshStatusNow();
                AscomTelescopeStatus status = thread.GetLatestStatus();
                Assert.False(status.IsConnected);
                Assert.Equal(0.0, status.RaAppHours);
                // The parse failure is kept as LastException instead of being thrown.
                Assert.IsType<System.Collections.Generic.KeyNotFoundException>(thread.LastException);
            }
        }

        [Fact]
        public void StopEndsTheStatusThreadWaitingBehindARequestAndStartPollsAgain()
        {
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://localhost:5555/");
                listener.Start();
                int statusRequests = 0;
                AsyncCallback answer = null;
                // The handler re-arms the listener before handling each request, so it keeps
                // serving. When the listener is closed, EndGetContext throws and the handler
                // returns.
                answer = result =>
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.EndGetContext(result);
                        listener.BeginGetContext(answer, null);
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    // Status polls are counted. Any other path is held for 1 s, which keeps a
                    // command in flight while Stop runs.
                    if (context.Request.Url.AbsolutePath == "/status")
                        Interlocked.Increment(ref statusRequests);
                    else
                        Thread.Sleep(1000);
                    context.Response.Close();
                };
                listener.BeginGetContext(answer, null);
                var thread = new AscomTelescopeThread(new AscomLogger("Test"));
                // Two rounds check that Start polls again after a Stop.
                for (int round = 0; round < 2; round++)
                {
                    int beforeStart = statusRequests;
                    Assert.True(thread.Start());
                    var command = new Thread(() => thread.SubmitRequest("/mount/slow_command"));
                    command.Start();
                    Thread.Sleep(400);
                    // Stop is called 400 ms in, while the slow command is still waiting. Joining
                    // the command thread then waits for that request to return.
                    thread.Stop();
                    command.Join();
                    Assert.True(statusRequests > beforeStart);
                    int afterStop = statusRequests;
                    Thread.Sleep(1000);
                    // No polls in the following 1 s show that the status thread really stopped.
                    Assert.Equal(afterStop, statusRequests);
                }
            }
        }

        [Fact]
        public void RateCollectionsAreOneBased()
        {
            // The collections are 1-based: index 1 is the first entry and index 0 throws.
            var axisRates = new AxisRates(TelescopeAxes.axisPrimary, 3.0);
            Assert.Equal(3.0, axisRates[1].Maximum);
            Assert.Throws<IndexOutOfRangeException>(() => axisRates[0]);
            // The tertiary axis has no rates, so Count is 0.
            Assert.Equal(0, new AxisRates(TelescopeAxes.axisTertiary, 3.0).Count);

            var trackingRates = new TrackingRates();
            Assert.Equal(DriveRates.driveSidereal, trackingRates[1]);
            // Index 3 is the last of the three tracking rates.
            Assert.Equal(DriveRates.driveSolar, trackingRates[3]);
            Assert.Throws<IndexOutOfRangeException>(() => trackingRates[0]);
        }

        [Fact]
        public void TrackingRatesEnumeratorStartsBeforeTheFirstAndStopsAfterTheLast()
        {
            IEnumerator rates = new TrackingRates().GetEnumerator();
            // Current throws before the first MoveNext and again after MoveNext returns false.
            Assert.Throws<InvalidOperationException>(() => rates.Current);
            Assert.True(rates.MoveNext());
            Assert.Equal(DriveRates.driveSidereal, rates.Current);
            Assert.True(rates.MoveNext());
            // Three MoveNext calls succeed, one for each rate, and the fourth returns false.
            Assert.True(rates.MoveNext());
            Assert.False(rates.MoveNext());
            Assert.Throws<InvalidOperationException>(() => rates.Current);
            // Reset puts the enumerator back before the first rate.
            rates.Reset();
            Assert.True(rates.MoveNext());
            Assert.Equal(DriveRates.driveSidereal, rates.Current);
        }
    }
}
