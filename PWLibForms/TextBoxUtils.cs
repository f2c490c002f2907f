using System;
using System.Windows.Forms;

namespace PWLibForms
{
    public static class TextBoxUtils
    {
        /// <summary>
        /// Selects the whole text whenever the box gets focus, so typing replaces it. Posted, so
        /// that the click which gave focus does not undo the selection.
        /// </summary>
        public static void SelectAllTextWhenFocused(TextBox textBox)
        {
            textBox.Enter += (o, e) => textBox.BeginInvoke((Action)textBox.SelectAll);
        }

        /// <summary>
        /// Puts a small button at the right end of the box that empties it; shown only while the
        /// box holds text.
        /// </summary>
        public static void AddClearButton(TextBox textBox)
        {
            Button clear = new Button
            {
                Text = "x",
                Dock = DockStyle.Right,
                Width = 18,
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Default,
                TabStop = false,
                Visible = textBox.TextLength > 0
            };
            clear.FlatAppearance.BorderSize = 0;
            clear.Click += (o, e) =>
            {
                textBox.Clear();
                textBox.Focus();
            };
            textBox.TextChanged += (o, e) => clear.Visible = textBox.TextLength > 0;
            textBox.Controls.Add(clear);
        }
    }
}
