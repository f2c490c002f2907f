/*
 * Tests the ASCOM focuser driver against the StandIn server on its fixed port. The extern alias is
 * needed because the focuser assembly declares types in the same ASCOM.SELMENEX namespace that the
 * telescope tests use. Each test holds the server in a using block so it is stopped before the
 * next one starts. The SelmenexLink tests probe its reply cache: a GET reply is reused for about
 * 250 ms, SendCommand always goes to the server and refreshes the cached reply, and
 * ExpireCachedValue forces the next request to fetch again. Starting from the server's focuser at
 * 30000, moves are checked through the driver's cached position and the server's own position.
 */
extern alias focuser;

using System;
using System.Threading;
using ASCOM;
using Xunit;
using Focuser = focuser::ASCOM.SELMENEX.Focuser;
using SelmenexLink = focuser::ASCOM.SELMENEX.SelmenexLink;
using AscomLogger = focuser::ASCOM.SELMENEX.AscomLogger;

namespace SELMENEX.Tests.Drivers
{
    public class FocuserTests
    {
        [Fact]
        public void ConnectsAndDisconnects()
        {
            using (StandIn.Start())
            {
                var focuser = new Focuser();
                focuser.Connected = true;
                Assert.True(focuser.Connected);
                focuser.Connected = false;
                Assert.False(focuser.Connected);
                // After disconnecting, IsMoving throws NotConnectedException instead of returning
                // a value.
                Assert.Throws<NotConnectedException>(() => focuser.IsMoving);
            }
        }

        [Fact]
        public void MoveRunsUntilThePositionReachesTheTarget()
        {
            using (var server = StandIn.Start())
            {
                var focuser = new Focuser { Connected = true };
                // Moves from 30000 up to 45000; IsMoving is true as soon as Move returns.
                focuser.Move(45000);
                Assert.True(focuser.IsMoving);
                StandIn.WaitUntil(() => !focuser.IsMoving);
                // The pause lets the cached position age past its lifetime, so Position reflects
                // the stopped focuser.
                Thread.Sleep(300);
                Assert.Equal(45000, focuser.Position);
            }
        }

        [Fact]
        public void HaltStopsTheMoveShortOfTheTarget()
        {
            using (var server = StandIn.Start())
            {
                var focuser = new Focuser { Connected = true };
                // Moves toward 0 from 30000. Halting after 300 ms must leave it strictly between
                // the two, which is why the range is 1 to 29999.
                focuser.Move(0);
                Thread.Sleep(300);
                focuser.Halt();
                Thread.Sleep(300);
                Assert.False(focuser.IsMoving);
                int position = focuser.Position;
                Assert.InRange(position, 1, 29999);
                // The driver's position and the server's position agree after the halt.
                Assert.Equal(position, (int)server.Focuser.Position);
            }
        }

        [Fact]
        public void MaxStepComesFromTheServerAndTooLargeAMaximumIsCapped()
        {
            using (var server = StandIn.Start())
            {
                // MaxStep is fetched from the server without connecting, and MaxIncrement reports
                // the same value.
                Assert.Equal(60000, new Focuser().MaxStep);
                Assert.Equal(60000, new Focuser().MaxIncrement);
                // 2^24 − 1 (16777215) passes through unchanged, while 2^24 (16777216) is capped to
                // 16777215.
                server.Focuser.MaxStep = (1 << 24) - 1;
                Assert.Equal((1 << 24) - 1, new Focuser().MaxStep);
                server.Focuser.MaxStep = 1 << 24;
                Assert.Equal((1 << 24) - 1, new Focuser().MaxStep);
            }
        }

        [Fact]
        public void VersionAndInfoComeFromTheServer()
        {
            using (StandIn.Start())
            {
                var focuser = new Focuser();
                // DriverVersion is exactly the text that the server's version endpoint returns.
                Assert.Equal(new System.Net.WebClient().DownloadString("http://localhost:5555/SELMENEX/version"), focuser.DriverVersion);
                Assert.Equal("ASCOM Focuser Driver for SELMENEX version " + focuser.DriverVersion, focuser.DriverInfo);
            }
        }

        [Fact]
        public void WithoutTheServerConstructionSucceedsButConnectingFails()
        {
            // Construction never contacts the server, so it succeeds when the server is absent.
            var focuser = new Focuser();
            Assert.False(focuser.Connected);
            // The connect attempt throws, and Connected stays false afterwards.
            Assert.Throws<DriverAccessCOMException>(() => focuser.Connected = true);
            Assert.False(focuser.Connected);
            Assert.Throws<NotConnectedException>(() => focuser.IsMoving);
            // IsMoving is refused with NotConnectedException. Position instead fails with
            // DriverAccessCOMException, because its request reaches the link and finds no server.
            Assert.Throws<DriverAccessCOMException>(() => focuser.Position);
        }

        [Fact]
        public void LinkServesRepliesFor250MsUnlessExpired()
        {
            using (var server = StandIn.Start())
            {
                const string position = "/focuser/position";
                var link = new SelmenexLink(new AscomLogger("Test"));
                // The first request fetches the starting position, 30000.
                Assert.Equal("30000", link.SubmitRequest(position));
                link.SendCommand("/focuser/move?target=60000");
                // 150 ms after the move starts, the cached 30000 is still returned even though the
                // focuser is moving.
                Thread.Sleep(150);
                Assert.Equal("30000", link.SubmitRequest(position));
                // SendCommand goes to the server, so it returns a moved position, and that reply
                // replaces the cached one.
                string sent = link.SendCommand(position);
                Assert.NotEqual("30000", sent);
                Thread.Sleep(100);
                // 100 ms later, the cache still holds the reply from SendCommand.
                Assert.Equal(sent, link.SubmitRequest(position));
                link.ExpireCachedValue(position);
                // After expiry, the next request fetches a newer position, because the focuser is
                // still moving.
                Assert.NotEqual(sent, link.SubmitRequest(position));
                Thread.Sleep(2000);
                // After 2 s, the move to 60000 has finished.
                Assert.Equal("60000", link.SubmitRequest(position));
            }
        }

        [Fact]
        public void LinkServesThreadsThatPollSendAndExpireAtOnce()
        {
            using (var server = StandIn.Start())
            {
                // For 2 s, four threads use one link: job 0 sends a command every 10 ms, job 1
                // expires the position without pausing, and jobs 2 and 3 poll position and
                // ismoving.
                var link = new SelmenexLink(new AscomLogger("Test"));
                Exception failure = null;
                DateTime end = DateTime.Now.AddSeconds(2);
                var threads = new Thread[4];
                for (int i = 0; i < threads.Length; i++)
                {
                    int job = i;
                    threads[i] = new Thread(() =>
                    {
                        try
                        {
                            while (DateTime.Now < end)
                            {
                                if (job == 0)
                                {
                                    link.SendCommand("/focuser/ismoving");
                                    Thread.Sleep(10);
                                }
                                else if (job == 1)
                                    link.ExpireCachedValue("/focuser/position");
                                else
                                    link.SubmitRequest(job == 2 ? "/focuser/position" : "/focuser/ismoving");
                            }
                        }
                        catch (Exception e)
                        {
                            // Any exception from a thread is recorded here. If several threads
                            // fail, the last one to write wins.
                            failure = e;
                        }
                    });
                    threads[i].Start();
                }
                foreach (Thread thread in threads)
                    Assert.True(thread.Join(10000));
                Assert.Null(failure);
            }
        }
    }
}
