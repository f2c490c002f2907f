// Stand-in for the ASCOM Platform's device interfaces (no package serves the platform here).
// Only the members that the SELMENEX focuser and telescope drivers implement and use.
using System;
using System.Collections;

namespace ASCOM.DeviceInterface
{
    public enum TelescopeAxes
    {
        axisPrimary = 0,
        axisSecondary = 1,
        axisTertiary = 2
    }

    /// <summary>
    /// Only three drive rates are defined in this stub; the ASCOM Platform's DriveRates also has
    /// driveKing = 3.
    /// </summary>
    public enum DriveRates
    {
        driveSidereal = 0,
        driveLunar = 1,
        driveSolar = 2
    }

    public enum PierSide
    {
        pierUnknown = -1,
        pierEast = 0,
        pierWest = 1
    }

    public enum GuideDirections
    {
        guideNorth = 0,
        guideSouth = 1,
        guideEast = 2,
        guideWest = 3
    }

    /// <summary>
    /// Only equTopocentric = 1 is defined in this stub; the ASCOM Platform's
    /// EquatorialCoordinateType also has equOther = 0, equJ2000 = 2, equJ2050 = 3 and equB1950 = 4.
    /// </summary>
    public enum EquatorialCoordinateType
    {
        equTopocentric = 1
    }

    public enum AlignmentModes
    {
        algAltAz = 0,
        algPolar = 1,
        algGermanPolar = 2
    }

    public interface IRate : IDisposable
    {
        double Maximum { get; set; }
        double Minimum { get; set; }
    }

    public interface IAxisRates : IDisposable
    {
        int Count { get; }
        IRate this[int index] { get; }
        IEnumerator GetEnumerator();
    }

    public interface ITrackingRates : IDisposable
    {
        int Count { get; }
        DriveRates this[int index] { get; }
        IEnumerator GetEnumerator();
    }

    /// <summary>Members every driver shares.</summary>
    public interface IAscomDriver : IDisposable
    {
        void SetupDialog();
        ArrayList SupportedActions { get; }
        string Action(string actionName, string actionParameters);
        void CommandBlind(string command, bool raw);
        bool CommandBool(string command, bool raw);
        string CommandString(string command, bool raw);
        bool Connected { get; set; }
        string Description { get; }
        string DriverInfo { get; }
        string DriverVersion { get; }
        short InterfaceVersion { get; }
        string Name { get; }
    }

    public interface IFocuserV3 : IAscomDriver
    {
        bool Absolute { get; }
        void Halt();
        bool IsMoving { get; }
        bool Link { get; set; }
        int MaxIncrement { get; }
        int MaxStep { get; }
        void Move(int Position);
        int Position { get; }
        double StepSize { get; }
        bool TempComp { get; set; }
        bool TempCompAvailable { get; }
        double Temperature { get; }
    }

    public interface ITelescopeV3 : IAscomDriver
    {
        double TargetDeclination { get; set; }
        double TargetRightAscension { get; set; }
        double Altitude { get; }
        double Azimuth { get; }
        double Declination { get; }
        double RightAscension { get; }
        IAxisRates AxisRates(TelescopeAxes Axis);
        bool CanMoveAxis(TelescopeAxes Axis);
        void MoveAxis(TelescopeAxes Axis, double Rate);
        bool CanSlew { get; }
        bool CanSlewAsync { get; }
        bool CanSlewAltAz { get; }
        bool CanSlewAltAzAsync { get; }
        short SlewSettleTime { get; set; }
        void SlewToAltAz(double Azimuth, double Altitude);
        void SlewToAltAzAsync(double Azimuth, double Altitude);
        void SlewToCoordinates(double RightAscension, double Declination);
        void SlewToCoordinatesAsync(double RightAscension, double Declination);
        void SlewToTarget();
        void SlewToTargetAsync();
        void AbortSlew();
        bool Slewing { get; }
        bool CanSetPierSide { get; }
        PierSide DestinationSideOfPier(double RightAscension, double Declination);
        PierSide SideOfPier { get; set; }
        bool CanFindHome { get; }
        void FindHome();
        bool AtHome { get; }
        bool CanPark { get; }
        bool CanSetPark { get; }
        bool CanUnpark { get; }
        void Park();
        bool AtPark { get; }
        void Unpark();
        void SetPark();
        bool CanSync { get; }
        void SyncToCoordinates(double RightAscension, double Declination);
        void SyncToTarget();
        bool CanSyncAltAz { get; }
        void SyncToAltAz(double Azimuth, double Altitude);
        bool CanSetTracking { get; }
        bool Tracking { get; set; }
        DriveRates TrackingRate { get; set; }
        ITrackingRates TrackingRates { get; }
        bool CanSetDeclinationRate { get; }
        double DeclinationRate { get; set; }
        bool CanSetRightAscensionRate { get; }
        double RightAscensionRate { get; set; }
        bool CanPulseGuide { get; }
        bool CanSetGuideRates { get; }
        double GuideRateRightAscension { get; set; }
        double GuideRateDeclination { get; set; }
        bool IsPulseGuiding { get; }
        void PulseGuide(GuideDirections Direction, int Duration);
        double SiteElevation { get; set; }
        double SiteLatitude { get; set; }
        double SiteLongitude { get; set; }
        EquatorialCoordinateType EquatorialSystem { get; }
        AlignmentModes AlignmentMode { get; }
        bool DoesRefraction { get; set; }
        double SiderealTime { get; }
        DateTime UTCDate { get; set; }
        double ApertureArea { get; }
        double ApertureDiameter { get; }
        double FocalLength { get; }
    }
}
