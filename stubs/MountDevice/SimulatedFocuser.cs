// Stand-in for the device: the focuser motor. Its position moves at the commanded speed as time
// passes, between stops at 0 and 60000 steps; calibration runs it to the inner stop and out to
// the outer one. None of the program's own logic lives here.
using System;

namespace MountDevice
{
    public class SimulatedFocuser
    {
        public const int TravelSteps = 60000;
        private const double CalibrationStepsPerSec = 20000;

        private readonly object _lock = new object();
        private DateTime _last = DateTime.UtcNow;
        private double _position = TravelSteps / 2;
        private double _speed;
        private double? _target;
        private double _calibrationFrom;
        private int _calibrationLeg;
        private bool _calibrated;

        public int Position
        {
            get
            {
                lock (_lock)
                {
                    Advance();
                    return (int)Math.Round(_position);
                }
            }
        }

        public bool IsMoving
        {
            get
            {
                lock (_lock)
                {
                    Advance();
                    return _target.HasValue || _speed != 0;
                }
            }
        }

        /// <summary>Runs at the speed (negative inward) until stopped or a stop is reached; 0 stops.</summary>
        public void Move(double stepsPerSec)
        {
            lock (_lock)
            {
                Advance();
                _target = null;
                _speed = stepsPerSec;
            }
        }

        public void MoveTo(int position, double stepsPerSec)
        {
            lock (_lock)
            {
                Advance();
                _target = Math.Max(0, Math.Min(TravelSteps, position));
                _speed = Math.Abs(stepsPerSec);
            }
        }

        public void StartCalibration()
        {
            lock (_lock)
            {
                Advance();
                _calibrated = false;
                _calibrationLeg = 1;
                _calibrationFrom = Math.Max(1, _position);
                _target = 0;
                _speed = CalibrationStepsPerSec;
            }
        }

        public void AbortCalibration()
        {
            lock (_lock)
            {
                Advance();
                _calibrationLeg = 0;
                _target = null;
                _speed = 0;
            }
        }

        public bool IsCalibrating => PercentCalibrated < 100 && _calibrationLeg != 0;

        public int PercentCalibrated
        {
            get
            {
                lock (_lock)
                {
                    Advance();
                    if (_calibrationLeg == 1)
                        return (int)(50 * (1 - _position / _calibrationFrom));
                    return _calibrationLeg == 2 ? 50 + (int)(50 * _position / TravelSteps) : _calibrated ? 100 : 0;
                }
            }
        }

        private void Advance()
        {
            DateTime now = DateTime.UtcNow;
            double step = (now - _last).TotalSeconds * _speed;
            _last = now;
            if (_target.HasValue)
            {
                double error = _target.Value - _position;
                if (Math.Abs(error) > Math.Abs(step))
                {
                    _position += Math.Sign(error) * Math.Abs(step);
                    return;
                }
                _position = _target.Value;
                _target = null;
                _speed = 0;
                if (_calibrationLeg == 1)
                {
                    _calibrationLeg = 2;
                    _target = TravelSteps;
                    _speed = CalibrationStepsPerSec;
                }
                else if (_calibrationLeg == 2)
                {
                    _calibrationLeg = 0;
                    _calibrated = true;
                }
            }
            else
                _position = Math.Max(0, Math.Min(TravelSteps, _position + step));
        }
    }
}
