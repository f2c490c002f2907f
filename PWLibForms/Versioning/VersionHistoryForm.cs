/*
 * Lists every entry of the current version history in a read-only text box, one paragraph each,
 * and marks the entry that matches the running version.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PWLibForms;

namespace PWI4Core.Versioning
{
    /// <summary>
    /// Shows the program's versions, newest first, with what changed in each (VersionHistory.GetCurrent()).
    /// </summary>
    public class VersionHistoryForm : Form
    {
        public VersionHistoryForm()
        {
            Text = "Version History";
            ClientSize = new Size(480, 360);
            MinimizeBox = false;
            ShowInTaskbar = false;

            VersionHistory history = VersionHistory.GetCurrent();
            // Each entry reads "Version V (date) - this version", with its changes on the next
            // line. An empty date or empty change text is left out. \r\n is used because a
            // multiline TextBox needs it to break lines.
            var text = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill,
                Text = string.Join("\r\n\r\n", history.Entries.Select(e =>
                    "Version " + e.Version + (e.Date.Length > 0 ? " (" + e.Date + ")" : "")
                    + (e.Version == history.CurrentVersion ? " - this version" : "")
                    + (e.Changes.Length > 0 ? "\r\n" + e.Changes : "")))
            };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(text);
            Controls.Add(ok);
            AcceptButton = ok;
            // Focus starts on OK rather than in the text box.
            ActiveControl = ok;
            WinFormsThemer.ApplyTheme(this);
        }
    }
}
