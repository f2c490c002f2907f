// Stand-in device: a simulated German-equatorial mount for the stand-in SELMENEX web server.
// Its two axes move toward their targets at the commanded rates as time passes (Tick); not the
// program's own logic.
using System;
using PWLib.Astro;

namespace SelmenexServer
{
    public class SimulatedMount
    {
        /// <summary>Hours of RA per second of time that the sky turns by.</summary>
        private const double SiderealHoursPerSec = 1.00273790935 / 3600.0;

        public double LatitudeDegs { get; }
        public double LongitudeDegs { get; }
        public double SlewRateDegsPerSec { get; }

        public double RaHours { get; private set; }
        public double DecDegs { get; private set; }
        public bool IsTracking { get; private set; }
        public bool IsSlewing { get; private set; }
        public bool IsParked { get; private set; }
        public bool IsHomed { get; private set; }
        public int ReferenceCount { get; private set; }

        private double _targetRaHours;
        private double _targetDecDegs;
        private bool _parking;
        private bool _homing;
        /// <summary>Park and home targets stay at their hour angle; a goto's RA stays put.</summary>
        private bool _targetFixedInHa;
        private double _parkHaHours = 0.0;
        private double _parkDecDegs = 90.0;
        private readonly double[] _axisRatesDegsPerSec = new double[2];
        private readonly double[] _guideRatesDegsPerSec = new double[2];
        private readonly DateTime[] _guideEnds = new DateTime[2];

        public SimulatedMount(double latitudeDegs, double longitudeDegs, double slewRateDegsPerSec)
        {
            LatitudeDegs = latitudeDegs;
            LongitudeDegs = longitudeDegs;
            SlewRateDegsPerSec = slewRateDegsPerSec;
            // Starts pointing at the pole, not tracking.
            RaHours = LstHours;
            DecDegs = 90.0;
        }

        public double LstHours => AstroTime.Lmst(AstroTime.JulianDay(), Angle.FromDegs(LongitudeDegs)).Hours;

        public double HaHours => Wrap24(LstHours - RaHours);

        public bool IsPulseGuiding => DateTime.Now < _guideEnds[0] || DateTime.Now < _guideEnds[1];

        /// <summary>East side of the pier (looking west) while the hour angle is 0 to 12 h.</summary>
        public bool IsSideOfPierWest => !IsWestOfMeridian(HaHours);

        public static bool IsWestOfMeridian(double haHours) => Wrap24(haHours) < 12.0;

        public double AltitudeDegs => CurrentAltAz().Alt.Degs;

        public double AzimuthDegs => CurrentAltAz().Az.Degs;

        public void SlewTo(double raHours, double decDegs)
        {
            _targetRaHours = Wrap24(raHours);
            _targetDecDegs = decDegs;
            _targetFixedInHa = false;
            IsSlewing = true;
            IsHomed = false;
        }

        public void Stop()
        {
            IsSlewing = false;
            _parking = false;
            _homing = false;
            _axisRatesDegsPerSec[0] = _axisRatesDegsPerSec[1] = 0;
            _guideEnds[0] = _guideEnds[1] = DateTime.MinValue;
        }

        public void Sync(double raHours, double decDegs)
        {
            RaHours = Wrap24(raHours);
            DecDegs = decDegs;
        }

        public void AddReference(double raHours, double decDegs)
        {
            Sync(raHours, decDegs);
            ReferenceCount++;
        }

        public void SetTracking(bool on)
        {
            IsTracking = on;
        }

        public void MoveAxis(int axis, double rateDegsPerSec)
        {
            _axisRatesDegsPerSec[axis] = rateDegsPerSec;
            IsHomed = false;
        }

        /// <summary>direction: 0 north, 1 south, 2 east, 3 west.</summary>
        public void PulseGuide(int direction, int msec, double rateDegsPerSec)
        {
            int axis = direction < 2 ? 1 : 0;
            _guideRatesDegsPerSec[axis] = (direction == 0 || direction == 2) ? rateDegsPerSec : -rateDegsPerSec;
            _guideEnds[axis] = DateTime.Now.AddMilliseconds(msec);
        }

        public void Park()
        {
            IsTracking = false;
            _parking = true;
            SlewTo(LstHours - _parkHaHours, _parkDecDegs);
            _targetFixedInHa = true;
        }

        public void Unpark()
        {
            IsParked = false;
        }

        public void SetParkHere()
        {
            _parkHaHours = HaHours;
            _parkDecDegs = DecDegs;
        }

        /// <summary>The home switches sit with the tube at the pole on the meridian.</summary>
        public void FindHome()
        {
            IsTracking = false;
            _homing = true;
            SlewTo(LstHours, 90.0);
            _targetFixedInHa = true;
        }

        /// <summary>Moves the axes for the time that passed since the last tick.</summary>
        public void Tick(double seconds)
        {
            DateTime now = DateTime.Now;
            if (!IsTracking)
                RaHours = Wrap24(RaHours + SiderealHoursPerSec * seconds);
            if (IsSlewing)
            {
                if (_targetFixedInHa)
                    _targetRaHours = Wrap24(_targetRaHours + SiderealHoursPerSec * seconds);
                double stepDegs = SlewRateDegsPerSec * seconds;
                double raErrorDegs = Wrap12(_targetRaHours - RaHours) * 15.0;
                double decErrorDegs = _targetDecDegs - DecDegs;
                RaHours = Wrap24(RaHours + Clamp(raErrorDegs, stepDegs) / 15.0);
                DecDegs += Clamp(decErrorDegs, stepDegs);
                if (Math.Abs(raErrorDegs) <= stepDegs && Math.Abs(decErrorDegs) <= stepDegs)
                    EndSlew();
            }
            for (int axis = 0; axis < 2; axis++)
            {
                double rate = _axisRatesDegsPerSec[axis] + (now < _guideEnds[axis] ? _guideRatesDegsPerSec[axis] : 0.0);
                if (axis == 0)
                    RaHours = Wrap24(RaHours + rate * seconds / 15.0);
                else
                    DecDegs = Math.Max(-90.0, Math.Min(90.0, DecDegs + rate * seconds));
            }
        }

        private void EndSlew()
        {
            RaHours = _targetRaHours;
            DecDegs = _targetDecDegs;
            IsSlewing = false;
            if (_parking)
                IsParked = true;
            else if (_homing)
                IsHomed = true;
            else
                IsTracking = true;
            _parking = _homing = false;
        }

        private AltAz CurrentAltAz()
        {
            return new HaDec(Angle.FromHours(HaHours), Angle.FromDegs(DecDegs)).ToAltAz(Angle.FromDegs(LatitudeDegs));
        }

        private static double Clamp(double value, double limit) => Math.Max(-limit, Math.Min(limit, value));

        private static double Wrap24(double hours) => ((hours % 24.0) + 24.0) % 24.0;

        private static double Wrap12(double hours) => Wrap24(hours + 12.0) - 12.0;
    }
}
