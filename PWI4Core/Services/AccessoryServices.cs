using MountDevice;
using PWI4Core.Services.Mount;
using PWLib.Astro;
using PWLib.Hardware.Efa;

namespace PWI4Core.Services
{
    /// <summary>The focuser: hand-paddle moves, gotos and calibration.</summary>
    public class FocuserService
    {
        private EfaFocuser _focuser;

        public int Position => _focuser?.Position ?? 0;

        public bool IsCalibrating => _focuser?.IsCalibrating ?? false;

        public int PercentCalibrated => _focuser?.PercentCalibrated ?? 0;

        /// <summary>Moves inward at rate 1 to 3; 0 stops.</summary>
        public void MoveIn(int rate) => _focuser?.Move(-rate);

        /// <summary>Moves outward at rate 1 to 3; 0 stops.</summary>
        public void MoveOut(int rate) => _focuser?.Move(rate);

        /// <summary>Goes to the position; with compensateBacklash it always arrives moving outward.</summary>
        public void MoveTo(int position, bool compensateBacklash) => _focuser?.MoveTo(position, compensateBacklash);

        public void CalibrateEnable(bool enable) => _focuser?.Calibrate(enable);

        internal bool Attach(SimulatedFocuser motor)
        {
            _focuser = motor == null ? null : new EfaFocuser(motor);
            return motor != null;
        }

        internal void Poll() => _focuser?.Poll();
    }

    /// <summary>The GPS receiver.</summary>
    public class GpsService
    {
        private SimulatedGps _gps;

        public bool HasLock => _gps?.HasLock ?? false;

        public double LatitudeDeg => _gps?.LatitudeDegs ?? 0;

        public double LongitudeDeg => _gps?.LongitudeDegs ?? 0;

        internal bool Attach(SimulatedGps gps)
        {
            _gps = gps;
            gps?.Search();
            return gps != null;
        }
    }

    /// <summary>The mount's battery as the hand controller reports it.</summary>
    public class BatteryStatus
    {
        public enum BATTERY_LEVEL
        {
            EXTERNAL = 0,
            LOW = 1,
            MEDIUM = 2,
            HIGH = 3,
        }

        internal BatteryStatus(double volts, bool external)
        {
            Voltage = volts;
            ChargeState = external ? "Charging" : "Discharging";
            BatteryLevel = external ? BATTERY_LEVEL.EXTERNAL : volts < 11.5 ? BATTERY_LEVEL.LOW : volts < 12.2 ? BATTERY_LEVEL.MEDIUM : BATTERY_LEVEL.HIGH;
        }

        public string ChargeState { get; }

        public double Voltage { get; }

        public BATTERY_LEVEL BatteryLevel { get; }
    }
}
