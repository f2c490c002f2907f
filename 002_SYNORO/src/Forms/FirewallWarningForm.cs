using System.Drawing;
using System.Windows.Forms;

using PWLibForms;

namespace SYNORO.Forms
{
    /// <summary>
    /// Warns, before a WiFi connection, that the firewall must let the program reach the mount's
    /// WiFi module; the user may ask not to see it again.
    /// </summary>
    public class FirewallWarningForm : Form
    {
        private readonly CheckBox checkBoxDoNotShow = new CheckBox { Text = "Do not show this message again", AutoSize = true };

        public FirewallWarningForm()
        {
            var table = new TableLayoutPanel { AutoSize = true, ColumnCount = 1, Padding = new Padding(10) };
            table.Controls.Add(new Label
            {
                MaximumSize = new Size(360, 0),
                AutoSize = true,
                Text = "SELMENEX talks to the mount's WiFi module over the network. If your firewall asks, " +
                    "allow SELMENEX to communicate on private networks; otherwise the connection will fail."
            });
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
            Text = "Firewall";
            WinFormsThemer.ApplyTheme(this);
        }

        /// <summary>Whether the user ticked "Do not show this message again".</summary>
        public bool DoNotShowAgain => checkBoxDoNotShow.Checked;
    }
}
