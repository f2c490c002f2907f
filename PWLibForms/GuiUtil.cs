using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace PWLibForms
{
    public static class GuiUtil
    {
        /// <summary>
        /// Makes every form created from now on show the running program's icon.
        /// </summary>
        public static void SetDefaultFormIcon()
        {
            Icon icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            // The framework keeps the default in a private static field ("default_icon" on Mono).
            FieldInfo field = typeof(Form).GetField("defaultIcon", BindingFlags.Static | BindingFlags.NonPublic)
                ?? typeof(Form).GetField("default_icon", BindingFlags.Static | BindingFlags.NonPublic);
            field?.SetValue(null, icon);
        }

        /// <summary>
        /// Moves the form the least distance that puts its bounds inside the region; a form larger
        /// than the region is aligned to the region's top-left corner.
        /// </summary>
        public static void MoveFormIntoRegion(Form form, Rectangle region)
        {
            int x = Math.Max(region.Left, Math.Min(form.Left, region.Right - form.Width));
            int y = Math.Max(region.Top, Math.Min(form.Top, region.Bottom - form.Height));
            form.Location = new Point(x, y);
        }

        /// <summary>
        /// Turns on double buffering (not public on most controls) to stop flicker on redraw.
        /// </summary>
        public static void SetControlDoubleBuffered(Control control)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(control, true, null);
        }
    }
}
