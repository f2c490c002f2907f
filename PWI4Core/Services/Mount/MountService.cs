using System;
using System.Collections.Concurrent;
using System.IO;
using MountDevice;
using PWLib.UserControls;
using PWLib.Astro;
using static PWLib.Astro.Coordinates;
using PWLib.Hardware.Celestron;
using PXPLibWF;
using MountTypes = PWI4Core.Services.Mount.AlignmentModelXpExtendedInfo.MountTypes;
using MountOptions = PWI4Core.Mount;

namespace PWI4Core.Services.Mount
{
    /// <summary>
    /// The mount: gotos through the pointing model with the slew limits and the meridian rules,
    /// tracking, the hand paddle, homing, parking, PEC and guiding. The status loop calls Poll to
    /// move each task on and to take LatestStatus.
    /// </summary>
    public class MountService
    {
        public const double SiderealRadsPerSec = 2 * Math.PI / 86164.0905;

        /// <summary>Tracking rates against the sidereal one: sidereal, lunar, solar.</summary>
        private static readonly double[] _rateFactors = { 1.0, 14.685 / 15.041, 15.0 / 15.041 };

        /// <summary>Hand-paddle rates 1 to 8 in multiples of the sidereal rate; 9 is rate 9 of the configuration.</summary>
        private static readonly double[] _jogSidereal = { 0, 2, 4, 8, 16, 32, 72, 240, 480 };

        private const double ArrivedRads = 5.0 / 3600 * Math.PI / 180;
        private const double HomeSearchRadsPerSec = 0.5 * Math.PI / 180;

        private enum Slew
        {
            None,
            Slewing,
            Complete,
            Aborted,
        }

        private readonly object _sync = new object();
        private readonly SelmenexSettings _settings;
        private readonly ConcurrentQueue<Action<UserInterface>> _toUser = new ConcurrentQueue<Action<UserInterface>>();
        private readonly double[] _manual = new double[2];
        private readonly int[] _homeSearch = new int[2];
        private SimulatedMount _device;
        private MountTask _task = MountTask.Idle;
        private Slew _slew;
        private RaDec _target;
        private bool _tracking;
        private RaDec _trackRaDec;
        private double _trackJd;
        private bool _raDecTracking = true;
        private MountOptions.TrackingRateTypes _rate;
        private bool _aligned;
        private bool _motorsOffset;
        private bool _homed;
        private bool _pecSession;
        private bool _wasTraining;
        private int? _pecSeekNotice;
        private bool _batteryWarned;

        public MountService(SelmenexSettings settings)
        {
            _settings = settings;
            PointXP = new PointXP(PointXPCore);
            LatestStatus = new MountStatus2 { LatitudeDegsNorth = settings.LatitudeDegsNorth, LongitudeDegsEast = settings.LongitudeDegsEast, RaDecTracking = true };
        }

        public PointXPCore PointXPCore { get; } = new PointXPCore();

        public PointXP PointXP { get; }

        /// <summary>What the connected mount model can do.</summary>
        public CelestronMountModel Info { get; private set; } = CelestronMountModel.FromId(0);

        public MountStatus2 LatestStatus { get; private set; }

        public MountTask MountTask => _task;

        public bool IsLastSlewComplete => _slew == Slew.Complete;

        public bool IsLastSlewAborted => _slew == Slew.Aborted;

        public bool IsFindHomeComplete => _homed;

        public bool TrackingEnabled => _tracking;

        public CelestronMountConfiguration Config
        {
            get
            {
                lock (_sync)
                    return _device == null ? new CelestronMountConfiguration() : CelestronMountConfiguration.Read(_device.Parameters);
            }
        }

        public BatteryStatus BatteryStatus => new BatteryStatus(_device?.BatteryVolts ?? 0, _device?.OnExternalPower ?? false);

        /// <summary>
        /// Training and a training session's result (until CancelPecTraining ends the session) come
        /// first, then the index and data states; Enabled while playing back, Disabled for a mount without PEC.
        /// </summary>
        public PecStatus PecStatus
        {
            get
            {
                SimulatedMount d = _device;
                if (!Info.HasPec)
                    return PecStatus.Disabled;
                if (d == null || (!d.PecIndexFound && !d.PecTraining))
                    return PecStatus.PEC_None;
                if (d.PecTraining)
                    return PecStatus.PEC_Training_Running;
                if (!d.PecTrained)
                    return PecStatus.PEC_Data_Unavailable;
                return d.PecPlayback && !_pecSession ? PecStatus.Enabled : PecStatus.PEC_Data_Available;
            }
        }

        public string GetMountTask()
        {
            switch (_task)
            {
                case MountTask.GotoRaDec2000:
                case MountTask.GotoAltAz:
                    return "Slewing";
                case MountTask.ManualSlew:
                    return "Moving";
                case MountTask.FindHome:
                    return "Finding home";
                default:
                    return _task.ToString();
            }
        }

        public void GotoRaDec2000(double ra2000Rads, double dec2000Rads) => _Goto(RaDec.FromRads(ra2000Rads, dec2000Rads), MountTask.GotoRaDec2000);

        public void GotoAltAz(double altRads, double azRads) => _Goto(new AltAz(Angle.FromRads(altRads), Angle.FromRads(azRads)).ToRaDec(_Site(), AstroTime.JulianDay()), MountTask.GotoAltAz);

        /// <summary>Stops every motion, tracking included.</summary>
        public void Stop()
        {
            lock (_sync)
            {
                _EndSlew();
                _manual[0] = _manual[1] = 0;
                _tracking = false;
                if (_task != MountTask.Parked)
                    _task = MountTask.Idle;
                _device?.Stop();
            }
        }

        /// <summary>Moves the axes of the direction at hand-paddle rate 1 to 9; rate 0 stops them.</summary>
        public void ManualSlewMount(DirectionButton direction, int rate)
        {
            lock (_sync)
            {
                if (_device == null || _task == MountTask.Parked)
                    return;
                rate = Math.Max(0, Math.Min(9, rate));
                double radsPerSec = rate < 9 ? _jogSidereal[rate] * SiderealRadsPerSec : _Rate9RadsPerSec();
                if ((direction & (DirectionButton.Left | DirectionButton.Right)) != 0)
                    _manual[0] = direction.HasFlag(DirectionButton.Right) ? radsPerSec : -radsPerSec;
                if ((direction & (DirectionButton.Up | DirectionButton.Down)) != 0)
                    _manual[1] = direction.HasFlag(DirectionButton.Up) ? radsPerSec : -radsPerSec;
                _EndSlew();
                _task = _manual[0] != 0 || _manual[1] != 0 ? MountTask.ManualSlew : _tracking ? MountTask.Tracking : MountTask.Idle;
                _Drive(_Axes());
            }
        }

        /// <summary>Hand-paddle rate 9: the mount's custom rate 9 when enabled, else 4°/s.</summary>
        private double _Rate9RadsPerSec()
        {
            CelestronMountConfiguration config = CelestronMountConfiguration.Read(_device.Parameters);
            return (config.CustomRate9Enabled ? config.CustomRate9 : 4.0) * Math.PI / 180;
        }

        /// <summary>Tracks the position the mount points at now.</summary>
        public void StartTrackingAndWait()
        {
            lock (_sync)
            {
                if (_device == null || _task == MountTask.Parked)
                    return;
                double[] axes = _Axes();
                _Track(RaDecOf(axes, AstroTime.JulianDay()));
                if (_task == MountTask.Idle)
                    _task = MountTask.Tracking;
                _Drive(axes);
            }
        }

        public void StopTracking()
        {
            lock (_sync)
            {
                _tracking = false;
                if (_task == MountTask.Tracking)
                    _task = MountTask.Idle;
                if (_device != null)
                    _Drive(_Axes());
            }
        }

        public void SetTrackingRate(MountOptions.TrackingRateTypes rate)
        {
            lock (_sync)
            {
                _rate = rate;
                if (_tracking && _device != null)
                    _Track(RaDecOf(_Axes(), AstroTime.JulianDay()));
            }
        }

        /// <summary>Tracks with both axes from the model (true) or the RA axis alone at the tracking rate.</summary>
        public void SetRaDecTracking(bool enable) => _raDecTracking = enable;

        /// <summary>The mount points at this star: sets the encoders to where the model has it.</summary>
        public void SyncRaDec2000(double ra2000Rads, double dec2000Rads)
        {
            lock (_sync)
            {
                if (_device == null)
                    return;
                RaDec star = RaDec.FromRads(ra2000Rads, dec2000Rads);
                double[] axes = AxesOf(star, AstroTime.JulianDay(), _Axes());
                _device.SetEncoderRads(0, axes[0]);
                _device.SetEncoderRads(1, axes[1]);
                _motorsOffset = true;
                _Track(star);
                _Refresh();
            }
        }

        /// <summary>The mount points at this star: adds it to the pointing model as a calibration point.</summary>
        public void ModelRaDec2000(double ra2000Rads, double dec2000Rads)
        {
            lock (_sync)
            {
                if (_device != null)
                    AddCalPoint(AstroTime.JulianDay(), _Axes(), RaDec.FromRads(ra2000Rads, dec2000Rads));
            }
        }

        /// <summary>Degrees between the star and where the model says the mount points.</summary>
        public double CheckCalPointError(double ra2000Rads, double dec2000Rads)
        {
            RaDec here = RaDec.FromRads(LatestStatus.Ra2000Rads, LatestStatus.Dec2000Rads);
            return Angle.SphericalDistance(Angle.FromRads(ra2000Rads), Angle.FromRads(dec2000Rads), here.Ra, here.Dec).Degs;
        }

        public void SetAligned(bool aligned)
        {
            _aligned = aligned;
            if (aligned)
                PointXP.SaveFile(LastAlignPath);
        }

        public bool IsAligned() => _aligned;

        /// <summary>An alignment was saved that LoadLastAlign can bring back.</summary>
        public bool WasAligned() => File.Exists(LastAlignPath);

        public void LoadLastAlign()
        {
            if (WasAligned())
                PointXP.LoadFile(LastAlignPath);
        }

        public void SetEncodersAndWait(double axis0Rads, double axis1Rads)
        {
            lock (_sync)
            {
                if (_device == null)
                    return;
                _device.SetEncoderRads(0, axis0Rads);
                _device.SetEncoderRads(1, axis1Rads);
                _motorsOffset = true;
                if (_tracking)
                    _Track(RaDecOf(_Axes(), AstroTime.JulianDay()));
                _Refresh();
            }
        }

        public double GetAxis0Rads() => _device?.GetEncoderRads(0) ?? 0;

        /// <summary>Goes near home, then finds each axis's home switch and sets its encoder there.</summary>
        public void FindHome()
        {
            lock (_sync)
            {
                if (_device == null || !Info.HasSwitches || _task == MountTask.Parked)
                    return;
                _EndSlew();
                _tracking = false;
                _manual[0] = _manual[1] = 0;
                _homed = false;
                _homeSearch[0] = _homeSearch[1] = 0;
                _task = MountTask.FindHome;
                _device.SlewTo(0, Math.PI / 2);
                _device.SlewTo(1, Math.PI / 2);
            }
        }

        /// <summary>Parks where the mount stands, which becomes the park position.</summary>
        public void ParkHere()
        {
            lock (_sync)
            {
                if (_device == null)
                    return;
                double[] axes = _Axes();
                _settings.ParkAxis0Rads = axes[0];
                _settings.ParkAxis1Rads = axes[1];
                _Park();
            }
        }

        /// <summary>Slews to the park position and parks there.</summary>
        public void ParkPrevious()
        {
            lock (_sync)
            {
                if (_device == null || _task == MountTask.Parked)
                    return;
                _EndSlew();
                _tracking = false;
                _manual[0] = _manual[1] = 0;
                _task = MountTask.Parking;
                _device.SlewTo(0, _settings.ParkAxis0Rads);
                _device.SlewTo(1, _settings.ParkAxis1Rads);
            }
        }

        /// <summary>
        /// Leaves the park: the axes are where they were parked, so the encoders are set to the park
        /// position and the alignment saved at the park is brought back.
        /// </summary>
        public void UnParkMount()
        {
            lock (_sync)
            {
                if (_device == null || _task != MountTask.Parked)
                    return;
                _device.SetEncoderRads(0, _settings.ParkAxis0Rads);
                _device.SetEncoderRads(1, _settings.ParkAxis1Rads);
                _motorsOffset = true;
                if (PointXPCore.CalPoints.Count == 0)
                    LoadLastAlign();
                _aligned = WasAligned();
                _task = MountTask.Idle;
                _settings.MountWasParked = false;
                _settings.Save();
                _Refresh();
            }
        }

        /// <summary>Leaves the park, or stops parking, without restoring anything.</summary>
        public void CancelPark()
        {
            lock (_sync)
            {
                if (_task == MountTask.Parking)
                    _device?.Stop();
                if (_task == MountTask.Parked || _task == MountTask.Parking)
                    _task = MountTask.Idle;
                _settings.MountWasParked = false;
                _settings.Save();
            }
        }

        public void SetLongitudeLatitude(double longitudeDegs, double latitudeDegs)
        {
            lock (_sync)
            {
                _settings.LongitudeDegsEast = longitudeDegs;
                _settings.LatitudeDegsNorth = latitudeDegs;
                _settings.Save();
                if (_device != null)
                {
                    _device.SiteLongitudeDegs = longitudeDegs;
                    _device.SiteLatitudeDegs = latitudeDegs;
                    _Refresh();
                }
            }
        }

        public void WriteConfig(CelestronMountConfiguration config)
        {
            lock (_sync)
            {
                if (_device != null)
                    config.Write(_device.Parameters);
            }
        }

        /// <summary>Asks the RA axis to find the worm's index when it has not yet.</summary>
        public void SeekPecIndexIfRequired()
        {
            SimulatedMount d = _device;
            if (d == null || d.PecIndexFound)
                return;
            d.SeekPecIndex();
            if (_pecSeekNotice == null && SELMENEX.User != null)
            {
                SELMENEX.User.CreateNotification("The RA axis is searching for the PEC index...", out int handle);
                _pecSeekNotice = handle;
            }
        }

        /// <summary>Records the periodic error over one worm turn while tracking; playback starts when it is done.</summary>
        public void BeginPecTraining()
        {
            if (_device == null)
                return;
            _pecSession = true;
            if (!_tracking)
                StartTrackingAndWait();
            _device.StartPecTraining();
        }

        /// <summary>Stops a running training and ends the training session.</summary>
        public void CancelPecTraining()
        {
            _device?.CancelPecTraining();
            _pecSession = false;
        }

        public void EnablePecPlayback(bool enable)
        {
            if (_device == null)
                return;
            if (enable)
                SeekPecIndexIfRequired();
            _device.PecPlayback = enable;
            _settings.PecPlayback = enable;
            _settings.Save();
        }

        /// <summary>Turns PEC playback back on when it was on at the end of the last session.</summary>
        public void RestorePecPlayback()
        {
            if (Info.HasPec && _settings.PecPlayback)
                EnablePecPlayback(true);
        }

        /// <summary>Guides the axis at the configured guide rate, in the direction of speed's sign, for the time.</summary>
        public void PulseGuideAxis(int axis, int speed, int durationMsec)
        {
            CelestronMountConfiguration config = Config;
            double fraction = (axis == 0 ? config.AutoGuiderRateRa : config.AutoGuiderRateDec) / 256.0;
            _device?.PulseGuide(axis, Math.Sign(speed) * fraction * SiderealRadsPerSec, durationMsec);
        }

        /// <summary>Hands the status loop's messages to the user, on the window's thread.</summary>
        public void FormSafeLoop()
        {
            while (_toUser.TryDequeue(out Action<UserInterface> message))
            {
                if (SELMENEX.User != null)
                    message(SELMENEX.User);
            }
        }

        internal static string LastAlignPath => Path.Combine(SELMENEX.DataDirectory, "LastAlignment.pxp");

        /// <summary>The encoder positions now, or null when not connected.</summary>
        internal double[] CurrentAxes() => _device == null ? null : _Axes();

        /// <summary>The encoder positions of the star at the Julian day, on the pier side of the positions given.</summary>
        internal double[] AxesOf(RaDec raDec, double jd, double[] sameSideAs)
        {
            LatLon site = _Site();
            return PointXPCore.ToAxes(raDec.ToAltAz(site, jd), site.Latitude.Rads, PointXPCore.IsFlipped(sameSideAs[1]));
        }

        internal RaDec RaDecOf(double[] axes, double jd)
        {
            LatLon site = _Site();
            return PointXPCore.ToSky(axes[0], axes[1], site.Latitude.Rads).ToRaDec(site, jd);
        }

        /// <summary>Adds the star, seen with the axes at the positions given, to the pointing model.</summary>
        internal void AddCalPoint(double jd, double[] axes, RaDec star)
        {
            lock (_sync)
            {
                PointXPCore.AddCalPoint(new CalPoint { JulianDay = jd, Axis0Rads = axes[0], Axis1Rads = axes[1], RaDec2000 = star, Site = _Site() });
                if (_tracking)
                    _Track(RaDecOf(_Axes(), AstroTime.JulianDay()));
                _Refresh();
            }
        }

        internal void Attach(SimulatedMount device)
        {
            lock (_sync)
            {
                _device = device;
                Info = CelestronMountModel.FromId(device.ModelId);
                device.SiteLatitudeDegs = _settings.LatitudeDegsNorth;
                device.SiteLongitudeDegs = _settings.LongitudeDegsEast;
                PointXPCore.ClearCalPoints();
                PointXPCore.MountType = Info.IsGem ? MountTypes.Gem : MountTypes.Fork;
                PointXPCore.Equatorial = Info.IsGem;
                _task = _settings.MountWasParked ? MountTask.Parked : MountTask.Idle;
                _slew = Slew.None;
                _tracking = _aligned = _motorsOffset = _homed = _pecSession = _batteryWarned = false;
                _manual[0] = _manual[1] = 0;
                _Refresh();
            }
        }

        internal void Detach()
        {
            lock (_sync)
            {
                _device = null;
                _aligned = false;
            }
        }

        /// <summary>One turn of the status loop: moves gotos, homing and parking on, drives tracking, takes LatestStatus.</summary>
        internal void Poll()
        {
            lock (_sync)
            {
                if (_device == null)
                    return;
                double jd = AstroTime.JulianDay();
                double[] axes = _Axes();
                bool moving = _device.IsSlewing(0) || _device.IsSlewing(1);
                if (_slew == Slew.Slewing && !moving)
                    _Arrive(axes);
                else if (_task == MountTask.Parking && !moving)
                    _Park();
                else if (_task == MountTask.FindHome && !moving)
                    _SearchHome();
                if (_manual[0] != 0 || _manual[1] != 0)
                    _Track(RaDecOf(axes, jd));
                if (_tracking && _slew != Slew.Slewing && _settings.SlewLimitAltitudeEnabled && LatestStatus.AltitudeRads * 180 / Math.PI < _settings.SlewLimitAltitudeLowDegs)
                {
                    _tracking = false;
                    _task = MountTask.Idle;
                    _Tell("Tracking stopped: the telescope reached the lower slew limit.");
                }
                _Drive(axes);
                if (_wasTraining && _device.PecTrained)
                {
                    _device.PecPlayback = _settings.PecPlayback = true;
                    _settings.Save();
                }
                _wasTraining = _device.PecTraining;
                if (_pecSeekNotice.HasValue && _device.PecIndexFound)
                {
                    int handle = _pecSeekNotice.Value;
                    _pecSeekNotice = null;
                    _toUser.Enqueue(u => u.DestroyNotification(handle));
                }
                if (Info.HasBattery && !_batteryWarned && BatteryStatus.BatteryLevel == BatteryStatus.BATTERY_LEVEL.LOW)
                {
                    _batteryWarned = true;
                    _Tell("The mount's battery is low (" + BatteryStatus.Voltage.ToString("0.0") + " V).");
                }
                LatestStatus = _Status(axes, jd);
            }
        }

        private void _Goto(RaDec target, MountTask task)
        {
            bool parked;
            lock (_sync)
            {
                parked = _device != null && _task == MountTask.Parked;
                if (!parked)
                {
                    _slew = Slew.Aborted;
                    if (_device == null)
                        return;
                    double[] axes = _GotoAxes(target, out string refusal);
                    if (axes == null)
                    {
                        _Tell(refusal);
                        return;
                    }
                    _manual[0] = _manual[1] = 0;
                    _target = target;
                    _task = task;
                    _slew = Slew.Slewing;
                    _device.SlewTo(0, axes[0]);
                    _device.SlewTo(1, axes[1]);
                    return;
                }
                _slew = Slew.Aborted;
            }
            SELMENEX.User?.AskUserQuestion("The mount is parked. Unpark it and slew to the target?", "Mount parked", yes =>
            {
                if (yes)
                {
                    UnParkMount();
                    _Goto(target, task);
                }
            });
        }

        /// <summary>
        /// The encoder positions for a goto to the target now, or null and the reason it is refused
        /// (outside the altitude slew limits, or beyond the RA slew limits of a German mount).
        /// </summary>
        private double[] _GotoAxes(RaDec target, out string refusal)
        {
            double jd = AstroTime.JulianDay();
            double altDegs = target.ToAltAz(_Site(), jd).Alt.Degs;
            refusal = null;
            if (_settings.SlewLimitAltitudeEnabled && (altDegs < _settings.SlewLimitAltitudeLowDegs || altDegs > _settings.SlewLimitAltitudeHighDegs))
            {
                refusal = "The target is at " + altDegs.ToString("0.0") + "° altitude, outside the slew limits (" + _settings.SlewLimitAltitudeLowDegs + "° to " + _settings.SlewLimitAltitudeHighDegs + "°).";
                return null;
            }
            double[] now = _Axes();
            double[] west = AxesOf(target, jd, new[] { 0.0, 0.0 });
            if (!PointXPCore.Equatorial || PointXPCore.MountType != MountTypes.Gem)
            {
                west[0] = now[0] + WrapPi(west[0] - now[0]);
                return west;
            }
            // Degrees the target stands past the meridian for the tube on the west side of the pier.
            double past = WrapPi(west[0] - PointXPCore.Index0Rads - Math.PI / 2) * 180 / Math.PI;
            bool flipped = past > 0, current = PointXPCore.IsFlipped(now[1]);
            MountOptions.MeridianSweepModes mode = _settings.MountMeridianSweepMode;
            bool preferEast = mode == MountOptions.MeridianSweepModes.PreferEastSide || (mode == MountOptions.MeridianSweepModes.PreferCurrentSide && current);
            if (mode != MountOptions.MeridianSweepModes.None && (preferEast ? -past : past) <= Math.Min(_settings.MountMeridianSweepAngleDeg, Info.MeridianSweepAngleDeg))
                flipped = preferEast;
            double[] axes = flipped ? AxesOf(target, jd, new[] { 0.0, Math.PI + PointXPCore.Index1Rads }) : west;
            // RA axis position as the configuration gives its limits: 0 and 180 are the meridian on the east and west sides.
            double raAxisDegs = WrapPi(axes[0] - PointXPCore.Index0Rads) * 180 / Math.PI + 90;
            CelestronMountConfiguration config = CelestronMountConfiguration.Read(_device.Parameters);
            if (config.RaSlewLimitEnabled && (raAxisDegs < config.RaSlewLimitNegative || raAxisDegs > config.RaSlewLimitPositive))
            {
                refusal = "The target is beyond the mount's RA slew limits.";
                return null;
            }
            return axes;
        }

        /// <summary>A goto's axes have stopped: done when on the target, else a short slew to where it has moved.</summary>
        private void _Arrive(double[] axes)
        {
            double[] goal = _GotoAxes(_target, out string refusal);
            if (goal == null)
            {
                _slew = Slew.Aborted;
                _task = MountTask.Idle;
                _Tell(refusal);
            }
            else if (Math.Abs(WrapPi(goal[0] - axes[0])) < ArrivedRads && Math.Abs(WrapPi(goal[1] - axes[1])) < ArrivedRads)
            {
                _slew = Slew.Complete;
                _task = MountTask.Tracking;
                _Track(_target);
            }
            else
            {
                _device.SlewTo(0, goal[0]);
                _device.SlewTo(1, goal[1]);
            }
        }

        /// <summary>
        /// Homing: once near home, each axis runs toward its switch at the slew rate (rate 9) until the switch
        /// changes, then back over it at the search rate and takes the home position where it changes again.
        /// </summary>
        private void _SearchHome()
        {
            for (int axis = 0; axis < 2; axis++)
            {
                bool closed = _device.HomeSwitch(axis);
                if (_homeSearch[axis] == 0)
                {
                    _homeSearch[axis] = closed ? -3 : 3;
                    _device.SetRate(axis, Math.Sign(_homeSearch[axis]) * _Rate9RadsPerSec());
                }
                else if (Math.Abs(_homeSearch[axis]) == 3 && closed != (_homeSearch[axis] < 0))
                {
                    _homeSearch[axis] = closed ? -1 : 1;
                    _device.SetRate(axis, _homeSearch[axis] * HomeSearchRadsPerSec);
                }
                else if (Math.Abs(_homeSearch[axis]) == 1 && closed != (_homeSearch[axis] < 0))
                {
                    _homeSearch[axis] = 2;
                    _device.SetRate(axis, 0);
                    _device.SetEncoderRads(axis, Math.PI / 2);
                }
            }
            if (_homeSearch[0] == 2 && _homeSearch[1] == 2)
            {
                _homed = _motorsOffset = true;
                _task = MountTask.Idle;
            }
        }

        private void _Park()
        {
            _device.Stop();
            _tracking = false;
            _task = MountTask.Parked;
            _settings.MountWasParked = true;
            if (PointXPCore.CalPoints.Count > 0)
                PointXP.SaveFile(LastAlignPath);
            _settings.Save();
        }

        private void _EndSlew()
        {
            if (_slew == Slew.Slewing)
                _slew = Slew.Aborted;
        }

        private void _Track(RaDec raDec)
        {
            _tracking = true;
            _trackRaDec = raDec;
            _trackJd = AstroTime.JulianDay();
        }

        /// <summary>Sets the axis rates for tracking and the hand paddle, unless a goto, homing or the park holds the axes.</summary>
        private void _Drive(double[] axes)
        {
            if (_device == null || _slew == Slew.Slewing || _task == MountTask.FindHome || _task == MountTask.Parking || _task == MountTask.Parked)
                return;
            double[] rates = _tracking ? _TrackRates(axes) : new double[2];
            for (int i = 0; i < 2; i++)
                _device.SetRate(i, rates[i] + _manual[i]);
        }

        /// <summary>
        /// The rates that keep the tracked position: the RA axis alone at the tracking rate, or both
        /// axes steered to where the model puts the position a second from now.
        /// </summary>
        private double[] _TrackRates(double[] axes)
        {
            double factor = _rateFactors[(int)_rate];
            double raRate = (_Site().Latitude.Rads < 0 ? -1 : 1) * factor * SiderealRadsPerSec;
            if (PointXPCore.Equatorial && !_raDecTracking)
                return new[] { raRate, 0 };
            double jd = AstroTime.JulianDay() + 1 / 86400.0;
            // The Moon and the Sun drift east among the stars by the difference of the rates.
            RaDec target = RaDec.FromRads(_trackRaDec.Ra.Rads + (1 - factor) * SiderealRadsPerSec * (jd - _trackJd) * 86400, _trackRaDec.Dec.Rads);
            double[] next = AxesOf(target, jd, axes);
            double[] rates = { WrapPi(next[0] - axes[0]), WrapPi(next[1] - axes[1]) };
            // At the pole the hour angle, so the RA axis position, is undefined: keep the RA rate there.
            if (PointXPCore.Equatorial && Math.Abs(rates[0] - raRate) > SiderealRadsPerSec)
                rates[0] = raRate;
            return rates;
        }

        private void _Tell(string message) => _toUser.Enqueue(u => u.NotifyUser(message));

        private double[] _Axes() => new[] { _device.GetEncoderRads(0), _device.GetEncoderRads(1) };

        private LatLon _Site() => _device == null ? LatLon.FromDegs(_settings.LatitudeDegsNorth, _settings.LongitudeDegsEast)
            : LatLon.FromDegs(_device.SiteLatitudeDegs, _device.SiteLongitudeDegs);

        private void _Refresh() => LatestStatus = _Status(_Axes(), AstroTime.JulianDay());

        private MountStatus2 _Status(double[] axes, double jd)
        {
            LatLon site = _Site();
            AltAz sky = PointXPCore.ToSky(axes[0], axes[1], site.Latitude.Rads);
            RaDec raDec = sky.ToRaDec(site, jd);
            return new MountStatus2
            {
                Ra2000Rads = raDec.Ra.Rads,
                Dec2000Rads = raDec.Dec.Rads,
                AltitudeRads = sky.Alt.Rads,
                AzimuthRads = sky.Az.Rads,
                LstRads = AstroTime.Lmst(jd, site.Longitude).Rads,
                LatitudeDegsNorth = site.Latitude.Degs,
                LongitudeDegsEast = site.Longitude.Degs,
                MotorsHaveBeenOffset = _motorsOffset || PointXPCore.CalPoints.Count > 0,
                IsPulseGuideInProgress = new[] { _device.IsPulseGuiding(0), _device.IsPulseGuiding(1) },
                RaDecTracking = _raDecTracking,
                TrackingRate = _rate,
            };
        }
    }
}
