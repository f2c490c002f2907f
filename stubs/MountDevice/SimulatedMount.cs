// Stand-in for the device: the mount's motor controllers. Two axes turn toward their targets or
// at the commanded rates as time passes, with home switches, a worm with periodic error and PEC,
// and a battery. Its home switches and polar axis sit a little off, which is the pointing error
// the program's model has to find. None of the program's own logic lives here.
using System;
using System.Collections.Generic;
using PWLib.Astro;

namespace MountDevice
{
    public class SimulatedMount
    {
        private const double Deg = Math.PI / 180.0;
        private const int WormTeeth = 144;
        private const double PeriodicErrorRads = 8.0 / 3600.0 * Deg;
        private const double PolarAzErrorRads = 0.4 * Deg;
        private const double PolarAltErrorRads = -0.3 * Deg;
        private static readonly double[] HomeSwitchRads = { 90.6 * Deg, 89.7 * Deg };

        private readonly object _lock = new object();
        private readonly double[] _motor = { 90.8 * Deg, 89.5 * Deg };
        private readonly double[] _offset = new double[2];
        private readonly double[] _rate = new double[2];
        private readonly double?[] _slewTo = new double?[2];
        private readonly double[] _guideRate = new double[2];
        private readonly DateTime[] _guideEnd = new DateTime[2];
        private readonly DateTime _poweredOn = DateTime.UtcNow;
        private DateTime _last = DateTime.UtcNow;
        private DateTime _indexFoundAt = DateTime.MaxValue;
        private double _trainFrom;
        private bool _training;
        private bool _trained;

        /// <summary>The model number the hand controller reports: 1, a German equatorial mount.</summary>
        public int ModelId => 1;

        /// <summary>The site the program stored in the hand controller.</summary>
        public double SiteLatitudeDegs { get; set; }

        public double SiteLongitudeDegs { get; set; }

        /// <summary>The hand controller's memory of named settings.</summary>
        public Dictionary<string, double> Parameters { get; } = new Dictionary<string, double>();

        public bool OnExternalPower => false;

        /// <summary>A full battery (12.6 V) that loses 0.3 V an hour.</summary>
        public double BatteryVolts => Math.Max(10.5, 12.6 - 0.3 * (DateTime.UtcNow - _poweredOn).TotalHours);

        public double GetEncoderRads(int axis)
        {
            lock (_lock)
            {
                Advance();
                return _motor[axis] + _offset[axis];
            }
        }

        /// <summary>Makes the encoder read the value where the axis now stands.</summary>
        public void SetEncoderRads(int axis, double rads)
        {
            lock (_lock)
            {
                Advance();
                _offset[axis] = rads - _motor[axis];
            }
        }

        /// <summary>Turns the axis at the goto speed until its encoder reads the value.</summary>
        public void SlewTo(int axis, double encoderRads)
        {
            lock (_lock)
            {
                Advance();
                _slewTo[axis] = encoderRads - _offset[axis];
                _rate[axis] = 0;
            }
        }

        /// <summary>Turns the axis at a constant rate (0 holds it still).</summary>
        public void SetRate(int axis, double radsPerSec)
        {
            lock (_lock)
            {
                Advance();
                _slewTo[axis] = null;
                _rate[axis] = radsPerSec;
            }
        }

        public bool IsSlewing(int axis)
        {
            lock (_lock)
            {
                Advance();
                return _slewTo[axis].HasValue;
            }
        }

        public void Stop()
        {
            lock (_lock)
            {
                Advance();
                for (int i = 0; i < 2; i++)
                {
                    _slewTo[i] = null;
                    _rate[i] = 0;
                    _guideEnd[i] = DateTime.MinValue;
                }
            }
        }

        /// <summary>The home switch of the axis: closed on one side of its position, open on the other.</summary>
        public bool HomeSwitch(int axis)
        {
            lock (_lock)
            {
                Advance();
                return _motor[axis] >= HomeSwitchRads[axis];
            }
        }

        /// <summary>Adds the rate to the axis for the time given.</summary>
        public void PulseGuide(int axis, double radsPerSec, int msec)
        {
            lock (_lock)
            {
                Advance();
                _guideRate[axis] = radsPerSec;
                _guideEnd[axis] = DateTime.UtcNow.AddMilliseconds(msec);
            }
        }

        public bool IsPulseGuiding(int axis) => DateTime.UtcNow < _guideEnd[axis];

        /// <summary>Turns the worm to its index mark and back (three seconds).</summary>
        public void SeekPecIndex()
        {
            lock (_lock)
            {
                if (_indexFoundAt == DateTime.MaxValue)
                    _indexFoundAt = DateTime.UtcNow.AddSeconds(3);
            }
        }

        public bool PecIndexFound => DateTime.UtcNow >= _indexFoundAt;

        /// <summary>Records the periodic error over one turn of the worm while the axis tracks.</summary>
        public void StartPecTraining()
        {
            lock (_lock)
            {
                Advance();
                _training = PecIndexFound;
                _trainFrom = _motor[0];
            }
        }

        public void CancelPecTraining()
        {
            lock (_lock)
                _training = false;
        }

        public bool PecTraining
        {
            get
            {
                lock (_lock)
                {
                    Advance();
                    return _training;
                }
            }
        }

        public bool PecTrained => !PecTraining && _trained;

        /// <summary>Plays the recorded error back against the worm, once trained and indexed.</summary>
        public bool PecPlayback { get; set; }

        /// <summary>Where the tube (turned on the axes by d0, d1) really points, for the site latitude.</summary>
        internal AltAz Pointing(double d0, double d1, double latRads)
        {
            double m0, m1;
            lock (_lock)
            {
                Advance();
                bool corrected = PecPlayback && _trained && PecIndexFound;
                m0 = _motor[0] + d0 + (corrected ? 0 : PeriodicErrorRads * Math.Sin(WormTeeth * _motor[0]));
                m1 = _motor[1] + d1;
            }
            bool flipped = Math.Cos(m1) < 0;
            double s = latRads < 0 ? -1 : 1;
            HaDec mount = new HaDec(Angle.FromRads(s * (flipped ? m0 + Math.PI / 2 : m0 - Math.PI / 2)), Angle.FromRads(s * (flipped ? Math.PI - m1 : m1)));
            AltAz a = mount.ToAltAz(Angle.FromRads(latRads));
            // The polar axis stands off the pole: turn the mount's frame into the sky's.
            double x = Math.Cos(a.Alt.Rads) * Math.Cos(a.Az.Rads), y = Math.Cos(a.Alt.Rads) * Math.Sin(a.Az.Rads), z = Math.Sin(a.Alt.Rads);
            double t = x * Math.Cos(PolarAltErrorRads) - z * Math.Sin(PolarAltErrorRads);
            z = x * Math.Sin(PolarAltErrorRads) + z * Math.Cos(PolarAltErrorRads);
            x = t * Math.Cos(PolarAzErrorRads) - y * Math.Sin(PolarAzErrorRads);
            y = t * Math.Sin(PolarAzErrorRads) + y * Math.Cos(PolarAzErrorRads);
            return new AltAz(Angle.FromRads(Math.Asin(Math.Max(-1, Math.Min(1, z)))), Angle.FromRads((Math.Atan2(y, x) + 2 * Math.PI) % (2 * Math.PI)));
        }

        /// <summary>Moves the axes for the time that passed since the last call.</summary>
        private void Advance()
        {
            DateTime now = DateTime.UtcNow;
            double dt = (now - _last).TotalSeconds;
            _last = now;
            for (int i = 0; i < 2; i++)
            {
                if (_slewTo[i].HasValue)
                {
                    double step = DeviceBus.SlewDegsPerSec * Deg * dt, error = _slewTo[i].Value - _motor[i];
                    if (Math.Abs(error) <= step)
                    {
                        _motor[i] = _slewTo[i].Value;
                        _slewTo[i] = null;
                    }
                    else
                        _motor[i] += Math.Sign(error) * step;
                }
                else
                    _motor[i] += _rate[i] * dt;
                _motor[i] += _guideRate[i] * Math.Max(0, Math.Min(dt, (_guideEnd[i] - now).TotalSeconds + dt));
            }
            if (_training && Math.Abs(_motor[0] - _trainFrom) >= 2 * Math.PI / WormTeeth)
            {
                _training = false;
                _trained = true;
            }
        }
    }
}
