using System.Windows.Forms;

namespace PWLib.Forms
{
    /// <summary>
    /// A tool window that its owner creates once and shows again and again: closing it from its title bar only
    /// hides it, so it keeps its state; the program ending, or Dispose, closes it for good.
    /// </summary>
    public class SingleInstanceForm : Form
    {
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
