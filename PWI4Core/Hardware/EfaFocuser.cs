using System;
using MountDevice;

namespace PWLib.Hardware.Efa
{
    /// <summary>
    /// Drives the focuser motor: the hand-paddle rates, gotos that end moving outward (so the gears
    /// always settle loaded the same way) and the motor's own calibration.
    /// </summary>
    public class EfaFocuser
    {
        /// <summary>Motor steps per second at rates 1 to 3.</summary>
        private static readonly double[] _rateStepsPerSec = { 0, 100, 500, 2500 };
        private const double GotoStepsPerSec = 5000;

        /// <summary>How far below the target an inward goto runs before it comes back out.</summary>
        public const int BacklashSteps = 200;

        private readonly SimulatedFocuser _motor;
        private int? _approachTarget;

        public EfaFocuser(SimulatedFocuser motor)
        {
            _motor = motor;
        }

        public int Position => _motor.Position;

        public bool IsCalibrating => _motor.IsCalibrating;

        public int PercentCalibrated => _motor.PercentCalibrated;

        /// <summary>Runs at the rate (negative inward, 0 stops).</summary>
        public void Move(int rate)
        {
            _approachTarget = null;
            _motor.Move(Math.Sign(rate) * _rateStepsPerSec[Math.Min(3, Math.Abs(rate))]);
        }

        /// <summary>Goes to the position; with compensateBacklash an inward move overshoots and comes back out.</summary>
        public void MoveTo(int position, bool compensateBacklash)
        {
            _approachTarget = compensateBacklash && position < _motor.Position ? position : (int?)null;
            _motor.MoveTo(_approachTarget.HasValue ? position - BacklashSteps : position, GotoStepsPerSec);
        }

        public void Calibrate(bool enable)
        {
            _approachTarget = null;
            if (enable)
                _motor.StartCalibration();
            else
                _motor.AbortCalibration();
        }

        /// <summary>Starts the outward leg of a compensated goto once the inward leg has stopped.</summary>
        public void Poll()
        {
            if (_approachTarget.HasValue && !_motor.IsMoving)
            {
                _motor.MoveTo(_approachTarget.Value, GotoStepsPerSec);
                _approachTarget = null;
            }
        }
    }
}
