using System;
using System.Windows.Forms;

namespace SYNORO.Controls
{
    /// <summary>
    /// A window in which the SelmenexHotKeys work whenever it has the keyboard.
    /// </summary>
    public class SelmenexHotKeyForm : Form
    {
        public SelmenexHotKeyForm()
        {
            KeyPreview = true;
        }

        // Key-downs are taken here, before a focused button can use the arrow keys to move focus.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return SelmenexHotKeys.KeyDown(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            e.Handled = SelmenexHotKeys.KeyUp(e.KeyCode);
            base.OnKeyUp(e);
        }

        // A key released in another window never reaches this one, so its slew stops here.
        protected override void OnDeactivate(EventArgs e)
        {
            SelmenexHotKeys.ReleaseAll();
            base.OnDeactivate(e);
        }
    }
}
