using System.Drawing;
using System.Windows.Forms;

namespace SYNORO.Controls.AlignmentPanels
{
    /// <summary>
    /// An alignment step that only shows a message.
    /// </summary>
    public class SimpleTextAlignPanel : UserControl
    {
        public SimpleTextAlignPanel(string message)
        {
            Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
