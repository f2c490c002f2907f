using System.Drawing;
using System.Windows.Forms;

using PWI4Core;

namespace SYNORO.Controls
{
    /// <summary>
    /// Shows how good the mount's alignment is: the quality and description of its pointing (axis
    /// offsets) and of its polar alignment, from SELMENEX.MountAlignmentStatus.
    /// </summary>
    public class AlignmentInfoPanel : UserControl
    {
        private readonly Label labelPointingQuality = new Label { AutoSize = true };
        private readonly Label labelPointing = new Label { AutoSize = true };
        private readonly Label labelPolarQuality = new Label { AutoSize = true };
        private readonly Label labelPolar = new Label { AutoSize = true };
        private int _shownPoints = -1;
        private bool _shownOffset;

        public AlignmentInfoPanel()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(5) };
            _AddRow(table, "Pointing", labelPointingQuality, labelPointing);
            _AddRow(table, "Polar Alignment", labelPolarQuality, labelPolar);
            Controls.Add(table);
        }

        private void _AddRow(TableLayoutPanel table, string name, Label quality, Label description)
        {
            table.Controls.Add(new Label { Text = name + ":", AutoSize = true });
            table.Controls.Add(quality);
            table.Controls.Add(description);
            table.SetColumnSpan(description, 2);
        }

        /// <summary>Refreshes the panel when the model's points or the axis offsets changed since it was last shown.</summary>
        public void UpdateUI()
        {
            if (SELMENEX.Mount.PointXP.NumCalPoints != _shownPoints || SELMENEX.Mount.LatestStatus.MotorsHaveBeenOffset != _shownOffset)
                ForceUpdateUI();
        }

        /// <summary>Refreshes the panel now, e.g. after the model's points were moved.</summary>
        public void ForceUpdateUI()
        {
            _shownPoints = SELMENEX.Mount.PointXP.NumCalPoints;
            _shownOffset = SELMENEX.Mount.LatestStatus.MotorsHaveBeenOffset;
            _Show(SELMENEX.MountAlignmentStatus.MotorOffsetStatus, labelPointingQuality, labelPointing);
            _Show(SELMENEX.MountAlignmentStatus.PolarAlignmentStatus, labelPolarQuality, labelPolar);
        }

        private static void _Show(MountAlignmentStatus.StatusItem item, Label quality, Label description)
        {
            quality.Text = item.Quality.ToString();
            quality.ForeColor = item.Quality >= MountAlignmentStatus.StatusItem.QUALITY.GOOD ? Color.LightGreen
                : item.Quality >= MountAlignmentStatus.StatusItem.QUALITY.FAIR ? Color.Gold : Color.OrangeRed;
            description.Text = item.Text;
        }
    }
}
