/*
 * Runs one camera job at a time: either calibrating the camera's offset from the tube, or turning
 * a plate solve into a pointing-model reference. A job starts in _Capture, which records the mount
 * axes and the time and then starts the exposure. Poll, called repeatedly, waits until the camera
 * is idle and then finishes whichever job is pending, so a job completes only if Poll keeps being
 * called. The offsets are kept and saved in the shared settings, and the centroid in Status is
 * derived from them.
 */
using MountDevice;
using PWI4Core.Services.Mount;
using PWLib.Astro;

namespace PWI4Core.Services
{
    /// <summary>
    /// The StarSense camera: calibrating where it points relative to the tube, and adding model
    /// references from its plate solves. A capture runs in the background; Status.isReady turns
    /// true when its result is in.
    /// </summary>
    public class StarSenseService
    {
        /// <summary>
        /// Values of _job; 0 means no job is pending.
        /// </summary>
        private const int Calibrating = 1;
        private const int AddingReference = 2;

        private readonly SelmenexSettings _settings;
        private SimulatedCamera _camera;
        private int _job;
        /// <summary>
        /// _star, _jd and _axes are recorded when the exposure starts and used when Poll finishes
        /// the job. Both conversions therefore use the pointing and time of the exposure, not of
        /// the solve.
        /// </summary>
        private RaDec _star;
        private double _jd;
        private double[] _axes;

        public StarSenseService(SelmenexSettings settings)
        {
            _settings = settings;
            // Starts from the saved calibration, so the flag and the centroid are right before any
            // capture.
            Status.calibrationSucceeded = settings.StarSenseCalibrated;
            _SetCentroid();
        }

        public StarSenseStatus Status { get; } = new StarSenseStatus();

        /// <summary>Captures with the tube centred on the star and learns the camera's offset from it.</summary>
        public void PerformCalibration(RaDec raDec)
        {
            _star = raDec;
            _Capture(Calibrating, "Capturing for calibration");
        }

        /// <summary>Captures, solves and adds where the tube points to the pointing model.</summary>
        public void AddReferenceHere()
        {
            _Capture(AddingReference, "Capturing image");
        }

        public void Halt()
        {
            _camera?.Abort();
            _job = 0;
            Status.isReady = true;
            Status.status = "Halted";
        }

        internal bool Attach(SimulatedCamera camera)
        {
            _camera = camera;
            _job = 0;
            Status.isReady = true;
            Status.status = camera == null ? "Not connected" : "Ready";
            return camera != null;
        }

        internal void Poll()
        {
            // Reads _camera once, so the checks and the read of Solution use the same camera.
            SimulatedCamera camera = _camera;
            if (_job == 0 || camera == null || camera.IsBusy)
                return;
            RaDec solved = camera.Solution;
            MountService mount = SELMENEX.Mount;
            if (_job == Calibrating)
            {
                Status.calibrationSucceeded = solved != null;
                if (solved != null)
                {
                    // Both positions go through AxesOf with the same time and axis hint. The
                    // offset is then the difference in axis angles between where the camera looked
                    // and where the tube pointed.
                    double[] cameraAxes = mount.AxesOf(solved, _jd, _axes);
                    double[] tubeAxes = mount.AxesOf(_star, _jd, _axes);
                    _settings.StarSenseOffset0Rads = Coordinates.WrapPi(cameraAxes[0] - tubeAxes[0]);
                    _settings.StarSenseOffset1Rads = Coordinates.WrapPi(cameraAxes[1] - tubeAxes[1]);
                    _settings.StarSenseCalibrated = true;
                    _settings.Save();
                    _SetCentroid();
                }
                Status.status = solved != null ? "Calibration complete" : "Calibration failed: the image did not solve";
            }
            else
            {
                Status.lastPlateSolved = solved != null;
                if (solved != null)
                {
                    double[] cameraAxes = mount.AxesOf(solved, _jd, _axes);
                    // Removing the calibrated offset from the camera's axis angles gives the
                    // tube's axis angles. These are converted back to RA/Dec and stored against
                    // the axes recorded at capture.
                    RaDec tube = mount.RaDecOf(new[] { cameraAxes[0] - _settings.StarSenseOffset0Rads, cameraAxes[1] - _settings.StarSenseOffset1Rads }, _jd);
                    mount.AddCalPoint(_jd, _axes, tube);
                }
                Status.status = solved != null ? "Reference added" : "The image did not solve";
            }
            _job = 0;
            Status.isReady = true;
        }

        private void _Capture(int job, string status)
        {
            // With no camera the call is ignored and Status stays as it was.
            if (_camera == null)
                return;
            _axes = SELMENEX.Mount.CurrentAxes();
            _jd = AstroTime.JulianDay();
            Status.isReady = false;
            Status.status = status;
            _camera.Capture();
            _job = job;
        }

        /// <summary>The pixel the tube points at in the camera's image.</summary>
        private void _SetCentroid()
        {
            // Converts each offset into pixels and shifts the image centre by it, rounded to 0.1
            // pixel. For example, at 10 arcsec per pixel an offset of 0.001 rad (about 206 arcsec)
            // moves the centroid about 20.6 pixels.
            double radsPerPixel = SimulatedCamera.ArcsecPerPixel / 3600.0 * System.Math.PI / 180.0;
            Status.xCentroid = System.Math.Round(SimulatedCamera.WidthPixels / 2 - _settings.StarSenseOffset0Rads / radsPerPixel, 1);
            Status.yCentroid = System.Math.Round(SimulatedCamera.HeightPixels / 2 - _settings.StarSenseOffset1Rads / radsPerPixel, 1);
        }
    }
}
