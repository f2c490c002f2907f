using System.Drawing;
using System.Windows.Forms;

namespace PWLibForms
{
    /// <summary>
    /// Gives windows the program's dark look.
    /// </summary>
    public static class WinFormsThemer
    {
        private static readonly Color Back = Color.FromArgb(37, 37, 38);
        private static readonly Color InputBack = Color.FromArgb(55, 55, 60);
        private static readonly Color Fore = Color.Gainsboro;

        /// <summary>
        /// While true, ApplyTheme leaves fonts as they are (for windows that bring their own).
        /// </summary>
        public static bool LockFont { get; set; }

        /// <summary>
        /// Colours the control and all its children; sets the theme font on the control itself,
        /// which children that have no font of their own inherit. Transparent backgrounds stay.
        /// </summary>
        public static void ApplyTheme(Control control)
        {
            if (!LockFont)
                control.Font = new Font("Segoe UI", 9f);
            _Colour(control);
        }

        private static void _Colour(Control c)
        {
            if (c.BackColor != Color.Transparent)
            {
                bool input = c is TextBoxBase || c is ListBox || c is ComboBox || c is ListView || c is UpDownBase;
                c.BackColor = input ? InputBack : Back;
            }
            c.ForeColor = Fore;

            if (c is ButtonBase b)
            {
                b.FlatStyle = FlatStyle.Flat;
                b.FlatAppearance.BorderColor = Color.DimGray;
            }

            foreach (Control child in c.Controls)
                _Colour(child);
        }
    }
}
