/*
 * Sends a network name and password to the mount's WiFi module through
 * SELMENEX.Connection.ConfigureWifiModule and shows the outcome in labelStatus. Send refuses an
 * empty name, shows a sending note, then blocks on the call; a true result, a false result and any
 * exception each give their own status text, and the form stays open for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PWI4Core;
using PWLibForms;

namespace SYNORO.Forms
{
    /// <summary>
    /// Gives the mount's WiFi module the name and password of the network it should join, so that
    /// SELMENEX can then connect to the mount over that network.
    /// </summary>
    public class WlanWifiConfigForm : Form
    {
        private readonly TextBox textBoxNetwork = new TextBox { Name = "textBoxNetwork", Width = 180 };
        private readonly TextBox textBoxPassword = new TextBox { Name = "textBoxPassword", Width = 180, UseSystemPasswordChar = true };
        /// <summary>
        /// A maximum width of 320 with height 0 lets the auto-sized label wrap long messages
        /// instead of widening the dialog.
        /// </summary>
        private readonly Label labelStatus = new Label { Name = "labelStatus", AutoSize = true, MaximumSize = new Size(320, 0) };

        public WlanWifiConfigForm()
        {
            var table = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Padding = new Padding(10) };
            table.Controls.Add(new Label { Text = "Network name", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(textBoxNetwork);
            table.Controls.Add(new Label { Text = "Password", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(textBoxPassword);
            var buttonSend = new Button { Name = "buttonSend", Text = "Send", AutoSize = true };
            var buttonClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
            buttonSend.Click += buttonSend_Click;
            table.Controls.Add(buttonSend);
            table.Controls.Add(buttonClose);
            table.Controls.Add(labelStatus);
            table.SetColumnSpan(labelStatus, 2);
            Controls.Add(table);

            AcceptButton = buttonSend;
            CancelButton = buttonClose;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "WiFi Module Network";
            WinFormsThemer.ApplyTheme(this);
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            // Only the name is trimmed; the password goes as typed, so an empty password is sent
            // as empty.
            string network = textBoxNetwork.Text.Trim();
            if (network.Length == 0)
            {
                labelStatus.Text = "Enter the name of the network the WiFi module should join";
                return;
            }
            labelStatus.Text = "Sending...";
            // Refresh repaints now, since the call below runs on the UI thread and would otherwise
            // keep "Sending..." from ever showing.
            labelStatus.Refresh();
            try
            {
                labelStatus.Text = SELMENEX.Connection.ConfigureWifiModule(network, textBoxPassword.Text)
                    ? "The WiFi module joined " + network + ". Connect to the mount with WiFi."
                    : "The WiFi module could not join " + network + ". Check the name and password.";
            }
            catch (Exception ex)
            {
                labelStatus.Text = "Unable to reach the WiFi module: " + ex.Message;
            }
        }
    }
}
