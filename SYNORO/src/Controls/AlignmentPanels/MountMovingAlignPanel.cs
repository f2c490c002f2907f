using System.Drawing;
using System.Windows.Forms;

namespace SYNORO.Controls.AlignmentPanels
{
    /// <summary>
    /// An alignment step shown while the mount moves: its Label with animated dots.
    /// </summary>
    public class MountMovingAlignPanel : UserControl
    {
        private readonly DotDotDotLabel _label = new DotDotDotLabel
        {
            AutoSize = false,
            Dock = DockStyle.Fill,
            TextAlign = ContentAlignment.MiddleCenter,
            Text = "Mount Moving"
        };

        public MountMovingAlignPanel()
        {
            Controls.Add(_label);
        }

        public string Label
        {
            get => _label.Text;
            set => _label.Text = value;
        }
    }
}
