using System.Drawing;
using System.Windows.Forms;

using PWI4Core;
using PWLib;
using PWLibForms;

namespace SYNORO.Forms
{
    /// <summary>
    /// Greets the user at start-up and says this is a preview release. Shown on every start until
    /// the user asks to hide it for the running version.
    /// </summary>
    public class WelcomeForm : Form
    {
        private readonly CheckBox checkBoxHide = new CheckBox { Text = "Do not show again for this version", AutoSize = true };

        public WelcomeForm()
        {
            var table = new TableLayoutPanel { AutoSize = true, ColumnCount = 1, Padding = new Padding(10) };
            table.Controls.Add(new Label { Text = "Welcome to " + Personality.AppNameShort + " " + Personality.AppVersion, AutoSize = true, Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold) });
            table.Controls.Add(new Label
            {
                MaximumSize = new Size(400, 0),
                AutoSize = true,
                Text = "This is a preview release: features may still change.\n\n" +
                    "Connect to your mount from the Connect menu on the left, then align it from the Alignment menu. " +
                    "Click an object on the sky chart to slew to it."
            });
            table.Controls.Add(checkBoxHide);
            var buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            table.Controls.Add(buttonOk);
            Controls.Add(table);

            AcceptButton = buttonOk;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Text = "Welcome";
            WinFormsThemer.ApplyTheme(this);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (checkBoxHide.Checked)
            {
                SELMENEX.Settings.HidePreviewStatusMessageForVersion = AppVersion.AssemblyVersionAsString;
                SELMENEX.Settings.Save();
            }
            base.OnFormClosed(e);
        }
    }
}
