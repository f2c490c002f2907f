/*
 * Drives the PWI4 core through the SELMENEX static entry points: gotos, the altitude slew limit,
 * sync and model points, parking, connection, focuser, StarSense references, pointing-model fits
 * and target suggestions. Most tests get a connected MountService from CoreRig.Connected() and
 * then poll with WaitUntil, because slews, captures and calibrations finish on their own threads.
 * Sky turns an altitude and azimuth chosen now into J2000 RA/Dec, so targets stay above the
 * horizon whenever the tests run. Capture reads the camera's plate solution from the device bus,
 * which gives a position that does not depend on what the mount reports. Selmenex.Settings is
 * shared static state, so a test that changes the slew limit restores it in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using MountDevice;
using PWI4Core;
using PWI4Core.Services;
using PWI4Core.Services.Mount;
using PWLib.Astro;
using Xunit;
using Selmenex = PWI4Core.SELMENEX;

namespace SELMENEX.Tests.Core
{
    /// <summary>The core through SELMENEX, connected to the stand-in device, with its files in a folder of its own.</summary>
    public class CoreTests
    {
        /// <summary>
        /// Every test that needs the mount starts here, so each one works against a mount that is
        /// already connected.
        /// </summary>
        private static MountService Connected() => CoreRig.Connected();

        /// <summary>
        /// Polls the condition with a default timeout of 20000 ms, through the shared CoreRig
        /// helper.
        /// </summary>
        private static void WaitUntil(Func<bool> condition, int timeoutMsec = 20000) => CoreRig.WaitUntil(condition, timeoutMsec);

        /// <summary>
        /// Built from Settings on every read, so it always uses the site that is configured at that
        /// moment.
        /// </summary>
        private static LatLon Site => LatLon.FromDegs(Selmenex.Settings.LatitudeDegsNorth, Selmenex.Settings.LongitudeDegsEast);

        /// <summary>The J2000 position at this altitude and azimuth now.</summary>
        private static RaDec Sky(double altDegs, double azDegs) => AltAz.FromDegs(altDegs, azDegs).ToRaDec(Site, AstroTime.JulianDay());

        /// <summary>
        /// Blocks until the mount reports that its last slew is complete. Assertions that follow
        /// therefore see the end of the slew and not the time in between.
        /// </summary>
        private static void Goto(MountService mount, RaDec target)
        {
            mount.GotoRaDec2000(target.Ra.Rads, target.Dec.Rads);
            WaitUntil(() => mount.IsLastSlewComplete);
        }

        /// <summary>Where the device's camera really points, from a capture.</summary>
        private static RaDec Capture()
        {
            // Opens the USB device bus on each call. The solution is read only after the camera
            // stops being busy, so it describes the finished exposure.
            SimulatedCamera camera = DeviceBus.OpenUsb().Camera;
            camera.Capture();
            WaitUntil(() => !camera.IsBusy);
            return camera.Solution;
        }

        /// <summary>
        /// Great-circle separation in degrees. The order of a and b does not matter.
        /// </summary>
        private static double Degs(RaDec a, RaDec b) => Angle.SphericalDistance(a.Ra, a.Dec, b.Ra, b.Dec).Degs;

        [Fact]
        public void GotoEndsTrackingAtTheAltAzOfItsRaDecForTheSiteAndTime()
        {
            MountService mount = Connected();
            RaDec target = Sky(50, 150);
            Goto(mount, target);
            Assert.Equal(MountTask.Tracking, mount.MountTask);
            // Waits so the status shows the settled tracking position. The expected altitude and
            // azimuth are computed after the wait, so both sides of the comparison refer to the
            // same moment.
            Thread.Sleep(1500);
            AltAz expected = target.ToAltAz(Site, AstroTime.JulianDay());
            // Status angles are in radians and are converted to degrees; each must match within
            // 0.01°.
            Assert.Equal(expected.Alt.Degs, mount.LatestStatus.AltitudeRads * 180 / Math.PI, 0.01);
            Assert.Equal(expected.Az.Degs, mount.LatestStatus.AzimuthRads * 180 / Math.PI, 0.01);
            Assert.True(Degs(target, RaDec.FromRads(mount.LatestStatus.Ra2000Rads, mount.LatestStatus.Dec2000Rads)) < 0.01);
        }

        [Fact]
        public void GotoBelowTheAltitudeSlewLimitIsRefused()
        {
            MountService mount = Connected();
            // With the low limit at 20° and the target at 15°, the goto must be refused. The
            // asserts run straight after the call, so the refusal has to take effect before the
            // call returns.
            Selmenex.Settings.SlewLimitAltitudeLowDegs = 20;
            try
            {
                RaDec target = Sky(15, 150);
                mount.GotoRaDec2000(target.Ra.Rads, target.Dec.Rads);
                Assert.True(mount.IsLastSlewAborted);
                Assert.NotEqual(MountTask.GotoRaDec2000, mount.MountTask);
            }
            finally
            {
                // Restores the shared setting so that later tests can slew low again.
                Selmenex.Settings.SlewLimitAltitudeLowDegs = 0;
            }
        }

        [Fact]
        public void SyncAndModelPointsMoveLaterGotos()
        {
            MountService mount = Connected();
            RaDec target = Sky(50, 150);
            Goto(mount, target);
            RaDec before = Capture();

            // Syncs with a Dec 1° (π/180 rad) higher than the true target. The next goto to the
            // same target should therefore land the camera about 1° away from where it landed
            // before.
            mount.SyncRaDec2000(target.Ra.Rads, target.Dec.Rads + Math.PI / 180);
            Goto(mount, target);
            RaDec afterSync = Capture();
            // Expects 1.0° ± 0.05° between the capture before the sync and the capture after it.
            Assert.Equal(1.0, Degs(before, afterSync), 0.05);

            // A model point 1° below the target adds one calibration point. It should shift the
            // next goto by about 1° again, relative to the position after the sync.
            mount.ModelRaDec2000(target.Ra.Rads, target.Dec.Rads - Math.PI / 180);
            Assert.Equal(1, mount.PointXP.NumCalPoints);
            Goto(mount, target);
            Assert.Equal(1.0, Degs(afterSync, Capture()), 0.05);
        }

        [Fact]
        public void ParkHereUnparkAndParkPrevious()
        {
            MountService mount = Connected();
            // ParkHere parks on the spot. Its axis-0 angle is kept as the park position and the
            // parked flag is persisted in Settings.
            mount.ParkHere();
            double park = mount.GetAxis0Rads();
            Assert.Equal(MountTask.Parked, mount.MountTask);
            Assert.True(Selmenex.Settings.MountWasParked);
            RaDec target = Sky(50, 150);
            // While parked, a goto is aborted at once.
            mount.GotoRaDec2000(target.Ra.Rads, target.Dec.Rads);
            Assert.True(mount.IsLastSlewAborted);

            mount.UnParkMount();
            Assert.Equal(MountTask.Idle, mount.MountTask);
            Assert.False(Selmenex.Settings.MountWasParked);
            Goto(mount, target);
            // ParkPrevious returns to the stored park position. The task is Parking as soon as the
            // call returns and becomes Parked only later.
            mount.ParkPrevious();
            Assert.Equal(MountTask.Parking, mount.MountTask);
            WaitUntil(() => mount.MountTask == MountTask.Parked);
            // The axis must come back to within 1e-6 rad of where ParkHere left it.
            Assert.Equal(park, mount.GetAxis0Rads(), 1e-6);
            mount.CancelPark();
        }

        [Fact]
        public void ConnectSearchesThenConnectsAndDisconnectCloses()
        {
            // The connection starts out Disconnected after Initialize.
            Selmenex.Initialize();
            ConnectionService connection = Selmenex.Connection;
            Assert.Equal(ConnectionStatus.Disconnected, connection.Status);
            connection.Connect(ConnectionMode.Ip);
            // Connect returns while the search is still running.
            Assert.Equal(ConnectionStatus.Searching, connection.Status);
            WaitUntil(() => connection.Status == ConnectionStatus.Connected);
            // StarSense and the focuser come up separately, after the main link is connected.
            WaitUntil(() => connection.StarSenseStatus == ConnectionStatus.Connected && connection.FocuserStatus == ConnectionStatus.Connected);
            connection.Disconnect();
            Assert.Equal(ConnectionStatus.Disconnected, connection.Status);
            // Disconnect also takes GPS status back to Disconnected.
            Assert.Equal(ConnectionStatus.Disconnected, connection.GpsStatus);

            // With the hand-controller address changed, the search fails and the status falls back
            // to Disconnected.
            Selmenex.Settings.HandControllerAddress = "192.0.2.1";
            connection.Connect(ConnectionMode.Ip);
            WaitUntil(() => connection.Status == ConnectionStatus.Disconnected);
        }

        [Fact]
        public void FocuserMovesToAPositionAndCalibrates()
        {
            Connected();
            FocuserService focuser = Selmenex.Focuser;
            WaitUntil(() => Selmenex.Connection.FocuserStatus == ConnectionStatus.Connected);
            // The target is 2000 steps below the current position.
            int target = focuser.Position - 2000;
            focuser.MoveTo(target, true);
            // The test waits for both the service's position and the device's own moving flag, so
            // the move has really stopped.
            WaitUntil(() => focuser.Position == target && !DeviceBus.OpenUsb().Focuser.IsMoving);

            // Calibration runs in the background: IsCalibrating is true right away and the run
            // ends at 100 percent.
            focuser.CalibrateEnable(true);
            Assert.True(focuser.IsCalibrating);
            WaitUntil(() => !focuser.IsCalibrating);
            Assert.Equal(100, focuser.PercentCalibrated);
        }

        [Fact]
        public void StarSenseCalibratesOnAStarAndAddsAReferenceThere()
        {
            MountService mount = Connected();
            StarSenseService starSense = Selmenex.StarSense;
            WaitUntil(() => Selmenex.Connection.StarSenseStatus == ConnectionStatus.Connected);
            RaDec star = Sky(50, 150);
            Goto(mount, star);

            // Calibration is asynchronous, so Status.isReady is false right after the call
            // returns.
            starSense.PerformCalibration(star);
            Assert.False(starSense.Status.isReady);
            WaitUntil(() => starSense.Status.isReady);
            // The status text is passed as the assertion message.
            Assert.True(starSense.Status.calibrationSucceeded, starSense.Status.status);

            // The plate-solved reference is added to the mount's pointing model as its first
            // point.
            starSense.AddReferenceHere();
            WaitUntil(() => starSense.Status.isReady);
            Assert.True(starSense.Status.lastPlateSolved);
            Assert.Equal(1, mount.PointXP.NumCalPoints);
            double time = 0, az = 0, ra = 0, dec = 0, alt = 0, modelAz = 0;
            string when = "", site = "";
            bool include = false;
            // Index 1 reads the only point. The ref arguments receive its fields, with ra and dec
            // in radians.
            mount.PointXP.GetCalPoint(1, ref time, ref az, ref ra, ref dec, ref alt, ref modelAz, ref when, ref site, ref include);
            Assert.True(Degs(star, RaDec.FromRads(ra, dec)) < 0.01);
        }

        [Fact]
        public void ReferencesSpreadOverTheSkyFitThePolarErrorAndCorrectGotos()
        {
            MountService mount = Connected();
            // Uncalibrated, the camera is the telescope: the model then points the camera.
            Selmenex.Settings.StarSenseOffset0Rads = Selmenex.Settings.StarSenseOffset1Rads = 0;
            // Four references at 45° altitude, two east of the meridian (60°, 130°) and two west
            // (230°, 300°), so the fit sees both sides of the sky.
            WaitUntil(() => Selmenex.Connection.StarSenseStatus == ConnectionStatus.Connected);
            foreach (double az in new[] { 60.0, 130.0, 230.0, 300.0 })
            {
                mount.GotoAltAz(45 * Math.PI / 180, az * Math.PI / 180);
                WaitUntil(() => mount.IsLastSlewComplete);
                Selmenex.StarSense.AddReferenceHere();
                WaitUntil(() => Selmenex.StarSense.Status.isReady);
            }
            Assert.Equal(MountAlignmentStatus.StatusItem.QUALITY.GOOD, Selmenex.MountAlignmentStatus.PolarAlignmentStatus.Quality);
            // The adjustments come out in radians. The fit must recover an azimuth error of 0.4°
            // and an altitude error of −0.3°, each within 0.02°.
            mount.PointXPCore.GetEquatorialPolarAlignmentAdjustments(out double az0, out double alt0, out double rot);
            Assert.Equal(0.4, az0 * 180 / Math.PI, 0.02);
            Assert.Equal(-0.3, alt0 * 180 / Math.PI, 0.02);

            RaDec target = Sky(60, 200);
            Goto(mount, target);
            // After the fit, a goto must put the camera within 0.02° of the target.
            Assert.True(Degs(target, Capture()) < 0.02);
        }

        [Fact]
        public void ReferencesAtHomeThenAStarWhereTheModelPointsKeepASmallFit()
        {
            MountService mount = Connected();
            // Solves at home minutes apart: the axes stand still at (90, 90) degrees, so the camera sees one spot near the pole.
            double jd = AstroTime.JulianDay();
            // The camera's solution at jd, expressed in altitude and azimuth at the home pose.
            AltAz home = Capture().ToAltAz(Site, jd);
            var model = mount.PointXPCore;
            // Three points 4 minutes apart (i·4/1440 days; i = 2 gives jd + 0.00556). The axes are
            // the same each time but the RA/Dec is recomputed, so the sky position moves with the
            // Earth while the altitude and azimuth stay fixed.
            for (int i = 0; i < 3; i++)
                model.AddCalPoint(new PXPLibWF.CalPoint { JulianDay = jd + i * 4 / 1440.0, Axis0Rads = Math.PI / 2, Axis1Rads = Math.PI / 2, Site = Site, RaDec2000 = home.ToRaDec(Site, jd + i * 4 / 1440.0) });
            RaDec star = Sky(60, 250);
            // Asks the model which axis angles it would use for the star, choosing the side with
            // IsFlipped. Adding the star at those axes should leave almost no residual.
            double[] axes = model.ToAxes(star.ToAltAz(Site, jd), Site.Latitude.Rads, model.IsFlipped(Math.PI / 2));
            model.AddCalPoint(new PXPLibWF.CalPoint { JulianDay = jd, Axis0Rads = axes[0], Axis1Rads = axes[1], Site = Site, RaDec2000 = star });
            // The RMS is converted from radians to arcseconds and must be below 1″. The message
            // reports the value.
            Assert.True(model.RmsErrorRads * 180 / Math.PI * 3600 < 1, "RMS " + model.RmsErrorRads * 180 / Math.PI * 3600 + "\"");
            // Neither index offset may grow beyond 1°.
            Assert.True(Math.Max(Math.Abs(model.Index0Rads), Math.Abs(model.Index1Rads)) * 180 / Math.PI < 1);
            // Each point as the pointing-model window measures it: where the model puts its axes, against the star.
            foreach (PXPLibWF.CalPoint p in model.CalPoints)
            {
                // Maps each point's axes back to the sky through the fitted model. The result must
                // lie within 1″ of the point's own sky position.
                AltAz fitted = model.ToSky(p.Axis0Rads, p.Axis1Rads, Site.Latitude.Rads);
                Assert.True(Angle.SphericalDistance(p.Sky.Az, p.Sky.Alt, fitted.Az, fitted.Alt).Degs * 3600 < 1);
            }
        }

        [Fact]
        public void SuggestedTargetsAreBrightStarsUpNowSpreadOverTheQuarters()
        {
            // Initialize runs before the catalogue search, with no mount connection.
            Selmenex.Initialize();
            double jd = AstroTime.JulianDay();
            // The assertions check magnitude ≤ 4, altitude ≥ 10° and at most 4 targets in each
            // quarter.
            var targets = PointingModelTargetHelper.FindSuggestedTargets(4, 4, 10).GetAll();
            Assert.NotEmpty(targets);
            Assert.All(targets, t => Assert.True(t.Magnitude <= 4 && t.RaDec2000.ToAltAz(Site, jd).Alt.Degs >= 10));
            // Truncating azimuth/90 gives the quarter index 0 to 3; for example, an azimuth of
            // 135° falls in quarter 1.
            Assert.All(targets.GroupBy(t => (int)(t.RaDec2000.ToAltAz(Site, jd).Az.Degs / 90)), q => Assert.True(q.Count() <= 4));

            // Between one and five ASPA targets, each within 50° of hour angle of the meridian.
            var aspa = PointingModelTargetHelper.FindSuggestedASPATargets(5, 50, 10);
            Assert.InRange(aspa.Count, 1, 5);
            Assert.All(aspa, t => Assert.True(Math.Abs(t.RaDec2000.ToHaDec(Site, jd).Ha.Degs) <= 50));
        }
    }
}
