using System.Drawing;

namespace SYNORO.Controls
{
    /// <summary>
    /// The program's theme colours: Primary for text, Secondary for backgrounds and Tertiary for
    /// highlights (hovered items and their borders).
    /// </summary>
    public static class SelmenexUI
    {
        public static Color Primary { get; } = Color.WhiteSmoke;

        public static Color Secondary { get; } = Color.FromArgb(52, 62, 72);

        public static Color Tertiary { get; } = Color.FromArgb(255, 170, 60);
    }
}
