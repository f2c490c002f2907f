namespace ASCOM.SELMENEX {
    /// <summary>
    /// Holds one snapshot of telescope state: public position, site and motion fields, plus
    /// internal values kept for altitude checks.
    /// </summary>
    class AscomTelescopeStatus {
        #region Public Ascom Values
        public bool IsConnected = false;
        public double RaAppHours = 0;
        public double DecAppDegs = 0;
        public double AzimuthDegs = 0;
        public double AltitudeDegs = 0;
        public double SiteLongitudeDegs = 0;
        public double SiteLatitudeDegs = 0;
        public bool IsSlewing = false;
        public bool IsTracking = false;
        public bool IsPulseGuiding = false;

        #endregion
        #region Calculated values for synchonous switch for altitude checks

        internal bool IsGem = false;
        internal double LstRads = 0;
        internal double MeridianSweepAngleRads = 0;
        internal bool  IsSideOfPierWest = false;
        internal double AlignReferenceCount = 0;
        #endregion
        /// <summary>
        /// MemberwiseClone makes a shallow copy, but every field is a bool or double, so changes to
        /// the copy never reach the original.
        /// </summary>
        public AscomTelescopeStatus Clone() {
             return (AscomTelescopeStatus)this.MemberwiseClone();
        }
    }
}
