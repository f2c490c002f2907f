using System.Drawing;
using System.Windows.Forms;

using PWLibForms;

namespace SYNORO.Forms
{
    /// <summary>
    /// A notice the program shows until the user asks not to see it again: an optional heading, the
    /// text, a "do not show again" box and OK.
    /// </summary>
    public class NoticeForm : Form
    {
        private readonly CheckBox checkBoxDoNotShow;

        protected NoticeForm(string title, string heading, string text, int textWidth, string doNotShowText)
        {
            var table = new TableLayoutPanel { AutoSize = true, ColumnCount = 1, Padding = new Padding(10) };
            if (heading != null)
                table.Controls.Add(new Label { Text = heading, AutoSize = true, Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold) });
            table.Controls.Add(new Label { MaximumSize = new Size(textWidth, 0), AutoSize = true, Text = text });
            checkBoxDoNotShow = new CheckBox { Text = doNotShowText, AutoSize = true };
            table.Controls.Add(checkBoxDoNotShow);
            var buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            table.Controls.Add(buttonOk);
            Controls.Add(table);

            AcceptButton = buttonOk;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = title;
            WinFormsThemer.ApplyTheme(this);
        }

        /// <summary>Whether the user ticked the "do not show again" box.</summary>
        public bool DoNotShowAgain => checkBoxDoNotShow.Checked;
    }
}
