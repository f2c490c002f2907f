// Stand-in device: a simulated focuser motor for the stand-in SELMENEX web server. Its position
// moves toward the target at a fixed speed as time passes (Tick); not the program's own logic.
using System;

namespace SelmenexServer
{
    public class SimulatedFocuser
    {
        public int MaxStep { get; set; }
        public double StepsPerSec { get; }
        public double Position { get; private set; }
        private double _target;

        public SimulatedFocuser(int maxStep, double stepsPerSec)
        {
            MaxStep = maxStep;
            StepsPerSec = stepsPerSec;
            Position = _target = maxStep / 2;
        }

        public bool IsMoving => Position != _target;

        public void MoveTo(int target)
        {
            _target = Math.Max(0, Math.Min(MaxStep, target));
        }

        public void Halt()
        {
            _target = Position = Math.Round(Position);
        }

        public void Tick(double seconds)
        {
            double step = StepsPerSec * seconds;
            double error = _target - Position;
            Position = Math.Abs(error) <= step ? _target : Position + Math.Sign(error) * step;
        }
    }
}
