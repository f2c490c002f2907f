/*
 * Validates a typed J2000 RA and Dec and raises GotoSelected with them in radians, or raises
 * StopSelected with nothing checked. The Goto handler parses RA as hours:minutes:seconds and Dec
 * as degrees:minutes:seconds through Angle, checks the ranges, and reports the first problem in
 * labelError instead of raising the event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PWLib.Astro;
using PWLibForms;

namespace SYNORO.Forms
{
    /// <summary>
    /// Lets the user type a J2000 RA and Dec and send the mount there, or stop it. An entry that
    /// is not an angle is refused with a message beside the buttons.
    /// </summary>
    public class GotoRaDecForm : Form
    {
        private readonly TextBox textBoxRa = new TextBox { Name = "textBoxRa", Width = 140 };
        private readonly TextBox textBoxDec = new TextBox { Name = "textBoxDec", Width = 140 };
        private readonly Label labelError = new Label { Name = "labelError", AutoSize = true };

        /// <summary>Raised with the entered RA and Dec (J2000, radians) when the user clicks Goto.</summary>
        public event Action<double, double> GotoSelected;

        public event Action StopSelected;

        public GotoRaDecForm()
        {
            // Two columns fill row by row: RA label and box, Dec label and box, then Goto and Stop
            // side by side, then the error label across both columns.
            var table = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Padding = new Padding(10) };
            table.Controls.Add(new Label { Text = "RA (hh:mm:ss)", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(textBoxRa);
            table.Controls.Add(new Label { Text = "Dec (dd:mm:ss)", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(textBoxDec);
            var buttonGoto = new Button { Name = "buttonGoto", Text = "Goto", AutoSize = true };
            var buttonStop = new Button { Name = "buttonStop", Text = "Stop", AutoSize = true };
            buttonGoto.Click += buttonGoto_Click;
            buttonStop.Click += (o, e) => StopSelected?.Invoke();
            table.Controls.Add(buttonGoto);
            table.Controls.Add(buttonStop);
            table.Controls.Add(labelError);
            table.SetColumnSpan(labelError, 2);
            Controls.Add(table);

            // Enter in either box runs the same validation as clicking Goto.
            AcceptButton = buttonGoto;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Text = "GoTo RA/Dec (J2000)";
            WinFormsThemer.ApplyTheme(this);
            // Set after ApplyTheme, so this colour replaces whatever the themer gave the label.
            labelError.ForeColor = Color.OrangeRed;
        }

        private void buttonGoto_Click(object sender, EventArgs e)
        {
            // RA is parsed first and its failure returns at once, so only one message shows even
            // when both entries are bad.
            Angle ra, dec;
            try
            {
                ra = Angle.FromHms(textBoxRa.Text);
            }
            catch (FormatException)
            {
                labelError.Text = "RA must be hours:minutes:seconds, e.g. 05:34:31.9";
                return;
            }
            try
            {
                dec = Angle.FromDms(textBoxDec.Text);
            }
            catch (FormatException)
            {
                labelError.Text = "Dec must be degrees:minutes:seconds, e.g. +22:00:52";
                return;
            }
            // RA's upper end is excluded: 24:00:00 is refused while 23:59:59 passes; Dec accepts
            // exactly ±90. The message stays until a later Goto passes every test and clears it.
            if (ra.Hours < 0 || ra.Hours >= 24 || Math.Abs(dec.Degs) > 90)
            {
                labelError.Text = "RA must be 0 to 24 hours and Dec -90 to +90 degrees";
                return;
            }
            labelError.Text = "";
            GotoSelected?.Invoke(ra.Rads, dec.Rads);
        }
    }
}
