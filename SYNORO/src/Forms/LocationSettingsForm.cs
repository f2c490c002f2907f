/*
 * Edits the observing site. The constructor fills both boxes from the stored latitude and
 * longitude as degrees:minutes:seconds; OK parses them back, checks the ranges and hands them to
 * SELMENEX.Mount.SetLongitudeLatitude before closing with DialogResult.OK, while Cancel closes
 * with nothing stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PWI4Core;
using PWLib.Astro;
using PWLibForms;

namespace SYNORO.Forms
{
    /// <summary>
    /// Lets the user enter the observing site's latitude and longitude. OK stores them in the
    /// settings and tells a connected mount; an entry that is not an angle in range is refused
    /// with a message.
    /// </summary>
    public class LocationSettingsForm : Form
    {
        private readonly TextBox textBoxLatitude = new TextBox { Name = "textBoxLatitude", Width = 140 };
        private readonly TextBox textBoxLongitude = new TextBox { Name = "textBoxLongitude", Width = 140 };
        private readonly Label labelError = new Label { Name = "labelError", AutoSize = true };

        public LocationSettingsForm()
        {
            var table = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Padding = new Padding(10) };
            table.Controls.Add(new Label { Text = "Latitude (+N / -S)", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(textBoxLatitude);
            table.Controls.Add(new Label { Text = "Longitude (+E / -W)", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(textBoxLongitude);
            var buttonOk = new Button { Name = "buttonOk", Text = "OK" };
            // Having a DialogResult, this button closes a modal form by itself, with no handler
            // and no settings touched.
            var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            buttonOk.Click += buttonOk_Click;
            table.Controls.Add(buttonOk);
            table.Controls.Add(buttonCancel);
            table.Controls.Add(labelError);
            table.SetColumnSpan(labelError, 2);
            Controls.Add(table);

            textBoxLatitude.Text = Angle.FromDegs(SELMENEX.Settings.LatitudeDegsNorth).ToDms();
            textBoxLongitude.Text = Angle.FromDegs(SELMENEX.Settings.LongitudeDegsEast).ToDms();

            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Text = "Location";
            WinFormsThemer.ApplyTheme(this);
            labelError.ForeColor = Color.OrangeRed;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            double latitude, longitude;
            // Both entries are parsed in one try, so a bad latitude or longitude gives the same
            // message and neither is stored.
            try
            {
                latitude = Angle.FromDms(textBoxLatitude.Text).Degs;
                longitude = Angle.FromDms(textBoxLongitude.Text).Degs;
            }
            catch (FormatException)
            {
                labelError.Text = "Enter degrees:minutes:seconds, e.g. +45:30:00";
                return;
            }
            // Bounds are inclusive: +90 latitude and -180 longitude pass, while +90:00:01 or
            // -180:00:01 is refused and the dialog stays open with the message.
            if (Math.Abs(latitude) > 90 || Math.Abs(longitude) > 180)
            {
                labelError.Text = "Latitude must be -90 to +90 and longitude -180 to +180 degrees";
                return;
            }
            // Stores and saves the site, and gives it to the mount when one is connected.
            SELMENEX.Mount.SetLongitudeLatitude(longitude, latitude);
            // Set only after the site has been stored; it closes the form when it was shown with
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
