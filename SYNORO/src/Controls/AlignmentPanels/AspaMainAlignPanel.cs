using System.Drawing;
using System.Windows.Forms;

using PWLib.Astro;

namespace SYNORO.Controls.AlignmentPanels
{
    /// <summary>
    /// The first step of the All-Star Polar Alignment: the polar axis error found in the model
    /// and what the user does next.
    /// </summary>
    public class AspaMainAlignPanel : UserControl
    {
        /// <param name="alt">Altitude correction of the polar axis, in radians.</param>
        /// <param name="az">Azimuth correction of the polar axis, in radians.</param>
        public AspaMainAlignPanel(double alt, double az)
        {
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "Polar alignment error\n\nAltitude: " + Angle.FromRads(alt).ToDms() +
                    "\nAzimuth: " + Angle.FromRads(az).ToDms() +
                    "\n\nClick 'Next', then select one of the suggested stars to begin the correction."
            });
        }
    }
}
