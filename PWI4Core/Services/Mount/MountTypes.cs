namespace PWI4Core.Services.Mount
{
    /// <summary>What the mount is doing.</summary>
    public enum MountTask
    {
        Parked = 0,
        GotoRaDec2000 = 1,
        GotoAltAz,
        Idle,
        Tracking,
        ManualSlew,
        FindHome,
        Parking,
    }

    /// <summary>PEC as the mount reports it (see MountService.PecStatus).</summary>
    public enum PecStatus
    {
        PEC_None = 0,
        PEC_Training_Running = 1,
        PEC_Data_Available = 2,
        PEC_Data_Unavailable = 3,
        Disabled = 4,
        Enabled = 5,
    }

    /// <summary>The ways of aligning the mount that the alignment menu offers.</summary>
    public enum AlignmentTypes
    {
        Manual = 0,
        QuickStar = 1,
        StarSenseAuto = 2,
        StarSenseManual = 3,
        StarSenseCalibrate = 4,
        Load = 5,
        LoadModel = 6,
        Sync = 7,
        Add = 8,
        Aspa = 9,
        Park = 10,
    }

    /// <summary>Names for the pointing model's mount types and polar-alignment qualities.</summary>
    public static class AlignmentModelXpExtendedInfo
    {
        /// <summary>Values of PointXP.MountType.</summary>
        public static class MountTypes
        {
            public const int Fork = 0;
            public const int Wedge = 1;
            public const int Gem = 2;
        }

        /// <summary>Ordered from worse to better, as MountAlignmentStatus.StatusItem.QUALITY.</summary>
        public enum PolarAlignmentQuality
        {
            Bad = 0,
            Poor = 1,
            Fair = 2,
            Moderate = 3,
            Good = 4,
            Excellent = 5,
        }
    }

    /// <summary>A snapshot of the mount, taken by the status loop.</summary>
    public class MountStatus2
    {
        public double Ra2000Rads { get; internal set; }
        public double Dec2000Rads { get; internal set; }
        public double AltitudeRads { get; internal set; }
        public double AzimuthRads { get; internal set; }
        public double LstRads { get; internal set; }
        public double LatitudeDegsNorth { get; internal set; }
        public double LongitudeDegsEast { get; internal set; }

        /// <summary>The encoders have been set from a known position (home, sync or model).</summary>
        public bool MotorsHaveBeenOffset { get; internal set; }

        public bool[] IsPulseGuideInProgress { get; internal set; } = new bool[2];

        /// <summary>Tracking drives both axes from the model rather than the RA axis alone.</summary>
        public bool RaDecTracking { get; internal set; }

        public PWI4Core.Mount.TrackingRateTypes TrackingRate { get; internal set; }
    }

    /// <summary>The StarSense camera's state.</summary>
    public class StarSenseStatus
    {
        /// <summary>No capture is running.</summary>
        public bool isReady = true;
        public bool calibrationSucceeded;
        public bool lastPlateSolved;

        /// <summary>The pixel of the camera's image the tube points at.</summary>
        public double xCentroid;
        public double yCentroid;

        public string status = "Not connected";
    }
}
