/*
 * Shows a bold heading above a centred message that the owner replaces through SetMessage.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SYNORO.Controls.AlignmentPanels
{
    /// <summary>
    /// An alignment step that shows what the StarSense camera is doing.
    /// </summary>
    public class StarSenseStatusAlignPanel : UserControl
    {
        private readonly Label _message = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public StarSenseStatusAlignPanel()
        {
            Controls.Add(_message);
            // Added after the filling message, so WinForms docks the heading to the top first. Its
            // bold font is derived from the panel's font.
            Controls.Add(new Label { Text = "StarSense", Dock = DockStyle.Top, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font, FontStyle.Bold) });
        }

        public void SetMessage(string message)
        {
            _message.Text = message;
        }
    }
}
