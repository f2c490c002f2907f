/*
 * Grades the pointing model in two ways, each as a quality level plus a line of text to show with
 * it. Both properties read the shared mount's model afresh on every get and count only the
 * calibration points marked Include. Their results therefore change as references are added or
 * excluded. Nothing is cached, and the properties can be read in any order.
 */
using System;
using System.Linq;
using PXPLibWF;

namespace PWI4Core
{
    /// <summary>How good the current alignment is: the axis offsets and, on an equatorial mount, the polar alignment.</summary>
    public class MountAlignmentStatus
    {
        /// <summary>
        /// An immutable grade: the level and the sentence to show with it. Only code in this
        /// assembly can create one.
        /// </summary>
        public class StatusItem
        {
            /// <summary>Ordered from worse to better; GOOD matches PolarAlignmentQuality.Good.</summary>
            public enum QUALITY
            {
                BAD = 0,
                POOR = 1,
                FAIR = 2,
                MODERATE = 3,
                GOOD = 4,
                EXCELLENT = 5,
            }

            internal StatusItem(QUALITY quality, string text)
            {
                Quality = quality;
                Text = text;
            }

            public QUALITY Quality { get; }

            public string Text { get; }
        }

        /// <summary>BAD while the axis positions are unknown; better with each reference and a closer fit.</summary>
        public StatusItem MotorOffsetStatus
        {
            get
            {
                PointXPCore model = SELMENEX.Mount.PointXPCore;
                int n = model.CalPoints.Count(p => p.Include);
                double errorDegs = model.RmsErrorRads * 180 / Math.PI;
                // With no included reference there is no fit, so the grade rests only on whether
                // the motor positions have been offset at all.
                if (n == 0)
                {
                    return SELMENEX.Mount.LatestStatus.MotorsHaveBeenOffset
                        ? new StatusItem(StatusItem.QUALITY.POOR, "Axis positions set from the home position only")
                        : new StatusItem(StatusItem.QUALITY.BAD, "The axis positions are not known yet");
                }
                // One reference gives FAIR and two give MODERATE, whatever the fit. From three on,
                // the RMS error decides. For example, 4 references at 0.0005 rad RMS give 0.0005 ×
                // 180 / π ≈ 0.029°, which is under 0.05°, so EXCELLENT, shown as "4 references,
                // pointing error 0.03°".
                StatusItem.QUALITY quality = n == 1 ? StatusItem.QUALITY.FAIR : n == 2 ? StatusItem.QUALITY.MODERATE
                    : errorDegs < 0.05 ? StatusItem.QUALITY.EXCELLENT : StatusItem.QUALITY.GOOD;
                return new StatusItem(quality, n + " references, pointing error " + errorDegs.ToString("0.00") + "°");
            }
        }

        /// <summary>Needs three references on an equatorial mount; GOOD from three that agree within a degree.</summary>
        public StatusItem PolarAlignmentStatus
        {
            get
            {
                PointXPCore model = SELMENEX.Mount.PointXPCore;
                int n = model.CalPoints.Count(p => p.Include);
                if (!model.Equatorial)
                    return new StatusItem(StatusItem.QUALITY.BAD, "Not an equatorial mount");
                // Below three references the cast maps the count onto the enum: 0 gives BAD, 1
                // POOR and 2 FAIR.
                if (n < 3)
                    return new StatusItem((StatusItem.QUALITY)n, "At least 3 references are needed to measure the polar alignment");
                model.GetEquatorialPolarAlignmentAdjustments(out double az, out double alt, out double rot);
                // An RMS error over one degree caps the grade at MODERATE. Otherwise six or more
                // references give EXCELLENT and three to five give GOOD. Only the azimuth and
                // altitude adjustments are reported, converted from radians.
                StatusItem.QUALITY quality = model.RmsErrorRads * 180 / Math.PI > 1 ? StatusItem.QUALITY.MODERATE
                    : n >= 6 ? StatusItem.QUALITY.EXCELLENT : StatusItem.QUALITY.GOOD;
                return new StatusItem(quality, "Polar axis off by " + (az * 180 / Math.PI).ToString("0.00") + "° in azimuth and "
                    + (alt * 180 / Math.PI).ToString("0.00") + "° in altitude");
            }
        }
    }
}
