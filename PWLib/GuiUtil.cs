using System.Windows.Forms;

namespace PWLib
{
    public static class GuiUtil
    {
        /// <summary>Shows the form, restored if it was minimised, in front of the others.</summary>
        public static void DisplayForm(Form form)
        {
            if (!form.Visible)
                form.Show();
            if (form.WindowState == FormWindowState.Minimized)
                form.WindowState = FormWindowState.Normal;
            form.BringToFront();
            form.Activate();
        }
    }
}
