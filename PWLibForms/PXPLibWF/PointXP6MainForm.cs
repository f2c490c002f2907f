/*
 * Shows the pointing model as a table of its calibration points and a summary of the fitted terms.
 * _Fill rebuilds the whole view from the PointXPCore passed in and recomputes each point's miss
 * from the model. It runs at construction, each time the window is activated and after a file is
 * opened, so the view follows changes made to the model while the window is in the background.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using PWLib.Astro;
using PWLibForms;
using PWLibForms.Forms;

namespace PXPLibWF
{
    /// <summary>
    /// The pointing-model window: the model's calibration points with how far the fit misses each,
    /// the fitted terms and the overall error; File opens a model file.
    /// </summary>
    public class PointXP6MainForm : Form
    {
        /// <summary>
        /// About 206265; dividing by 60 also gives arcminutes.
        /// </summary>
        private const double ArcsecPerRad = 180.0 * 3600.0 / Math.PI;

        private readonly PointXPCore _core;
        private readonly ListView _listViewPoints = new ListView { View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill };
        private readonly Label _labelFit = new Label { Dock = DockStyle.Bottom, Height = 40 };

        public PointXP6MainForm(PointXPCore core)
        {
            _core = core;
            Text = "Pointing Model";
            ClientSize = new Size(620, 360);

            foreach (string column in new[] { "#", "RA (J2000)", "Dec (J2000)", "Alt", "Az", "Error (\")", "Used" })
                _listViewPoints.Columns.Add(column, column == "#" || column == "Used" ? 40 : 100);

            var file = new ToolStripMenuItem("File");
            file.DropDownItems.Add(new ToolStripMenuItem("Open...", null, (o, e) => _Open()));
            var menu = new MenuStrip();
            menu.Items.Add(file);

            // The filling list is added first, so the bottom label and the top menu are docked
            // before it takes the remaining space.
            Controls.Add(_listViewPoints);
            Controls.Add(_labelFit);
            Controls.Add(menu);
            MainMenuStrip = menu;
            Activated += (o, e) => _Fill();
            _Fill();
        }

        /// <summary>Gives the window the program's theme.</summary>
        public void ApplyThemeToAllForms()
        {
            WinFormsThemer.ApplyTheme(this);
        }

        private void _Fill()
        {
            // BeginUpdate holds repainting until every row is in.
            _listViewPoints.BeginUpdate();
            _listViewPoints.Items.Clear();
            for (int i = 0; i < _core.CalPoints.Count; i++)
            {
                CalPoint p = _core.CalPoints[i];
                AltAz sky = p.Sky;
                // Each point's error is the great-circle distance, in arcseconds, between the
                // recorded sky position and the one the model gives for the recorded axes. For
                // example, 0.0001 rad shows as 20.6. Excluded points get an error too and are
                // marked "no" under Used.
                AltAz model = _core.ToSky(p.Axis0Rads, p.Axis1Rads, p.Site.Latitude.Rads);
                double error = Angle.SphericalDistance(sky.Az, sky.Alt, model.Az, model.Alt).Rads * ArcsecPerRad;
                _listViewPoints.Items.Add(new ListViewItem(new[]
                {
                    (i + 1).ToString(), p.RaDec2000.Ra.ToHms(), p.RaDec2000.Dec.ToDms(), sky.Alt.ToDms(), sky.Az.ToDms(),
                    error.ToString("F1", CultureInfo.InvariantCulture), p.Include ? "yes" : "no"
                }));
            }
            _listViewPoints.EndUpdate();

            _labelFit.Text = string.Format(CultureInfo.InvariantCulture,
                "{0} points, RMS error {1:F1}\"\nIndex offsets {2:F1}' / {3:F1}'   Tilt: azimuth {4:F1}', altitude {5:F1}'",
                _core.CalPoints.Count, _core.RmsErrorRads * ArcsecPerRad, _Arcmin(_core.Index0Rads), _Arcmin(_core.Index1Rads),
                _Arcmin(_core.TiltAzRads), _Arcmin(_core.TiltAltRads));
        }

        /// <summary>
        /// For example, 0.001 rad × 206265 / 60 ≈ 3.4 arcminutes.
        /// </summary>
        private static double _Arcmin(double rads) => rads * ArcsecPerRad / 60.0;

        /// <summary>Asks for a model file, then loads it; a failure is shown, not thrown.</summary>
        private void _Open()
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = "PointXP files (*.pxp)|*.pxp|All files|*.*";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // Only file, access and format errors are caught and shown; any other exception
                // propagates.
                try
                {
                    _core.Load(dialog.FileName);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is FormatException)
                {
                    ThemedMessageBox.ShowError(ex.Message, Text);
                }
                // Refills after a failed load too, so the view matches whatever the model then
                // holds. A cancelled dialog returns before this point.
                _Fill();
            }
        }
    }
}
