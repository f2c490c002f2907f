/*
 * Resolves a typed object name through the configured lookup service and offers the position it
 * returns. Search builds the request URL, fetches the reply synchronously on the UI thread, splits
 * it on semicolons and parses RA and Dec as invariant-culture degrees. A good reply is stored as
 * radians and enables Select and Go To, whose handlers raise RaDec2000Selected and GotoRaDec with
 * the stored values. Every search disables both buttons first, so they are live only while the
 * stored position comes from the last successful lookup.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using PWI4Core;
using PWLib.Astro;
using PWLib.Net;
using PWLibForms;

namespace SYNORO.Forms
{
    /// <summary>
    /// Looks an object name up at the online name-resolution service (SELMENEX.Settings.ObjectLookupUrl),
    /// which answers GET lookup?name=... with one line "name;RA2000 degrees;Dec2000 degrees;magnitude"
    /// (magnitude may be empty) or "not found", and offers the object found as a target.
    /// </summary>
    public class FindTargetOnlineForm : Form
    {
        /// <summary>
        /// Timeout handed to WebUtils.HttpGetString, in milliseconds (ten seconds).
        /// </summary>
        private const int TimeoutMsec = 10000;

        private readonly TextBox _textBoxName = new TextBox { Dock = DockStyle.Fill };
        private readonly Label _labelResult = new Label { Dock = DockStyle.Fill, Text = "Enter an object name, e.g. M 31, NGC 7000 or Vega." };
        private readonly Button _buttonSelect = new Button { Text = "Select", Enabled = false, AutoSize = true };
        private readonly Button _buttonGoto = new Button { Text = "Go To", Enabled = false, AutoSize = true };
        /// <summary>
        /// Last found position in radians; it outlives a failed search, which is why the buttons
        /// that read it are disabled then.
        /// </summary>
        private double _raRads;
        private double _decRads;

        public FindTargetOnlineForm()
        {
            Text = "SIMBAD Online";
            ClientSize = new Size(380, 160);
            MinimizeBox = false;
            ShowInTaskbar = false;

            var buttonSearch = new Button { Text = "Search", Width = 80, Dock = DockStyle.Right };
            buttonSearch.Click += (o, e) => Search();
            _buttonSelect.Click += (o, e) => RaDec2000Selected?.Invoke(_raRads, _decRads);
            _buttonGoto.Click += (o, e) => GotoRaDec?.Invoke(_raRads, _decRads);

            var top = new Panel { Dock = DockStyle.Top, Height = 34, Padding = new Padding(4) };
            top.Controls.Add(_textBoxName);
            top.Controls.Add(buttonSearch);
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            bottom.Controls.Add(_buttonGoto);
            bottom.Controls.Add(_buttonSelect);
            _labelResult.Padding = new Padding(4);
            // The filling label is added before the two docked panels because WinForms docks the
            // last-added controls first, so the label gets only the space the top and bottom
            // panels leave.
            Controls.Add(_labelResult);
            Controls.Add(top);
            Controls.Add(bottom);
            AcceptButton = buttonSearch;
            WinFormsThemer.ApplyTheme(this);
        }

        public event Action<double, double> RaDec2000Selected;
        public event Action<double, double> GotoRaDec;

        /// <summary>Looks up the typed name; shows the object found, or why none was.</summary>
        private void Search()
        {
            string name = _textBoxName.Text.Trim();
            _buttonSelect.Enabled = _buttonGoto.Enabled = false;
            if (name.Length == 0)
            {
                _labelResult.Text = "Enter an object name to look up.";
                return;
            }

            // TrimEnd keeps a base URL that ends in '/' from giving '//lookup'; EscapeDataString
            // turns "M 31" into "M%2031" so spaces and signs survive the query string.
            string url = SELMENEX.Settings.ObjectLookupUrl.TrimEnd('/') + "/lookup?name=" + Uri.EscapeDataString(name);
            string reply;
            try
            {
                // The cursor is set inside the try so the finally restores it on every exit; only
                // WebException becomes a message.
                Cursor = Cursors.WaitCursor;
                reply = WebUtils.HttpGetString(url, TimeoutMsec).Trim();
            }
            catch (WebException ex)
            {
                _labelResult.Text = "The lookup service could not be reached: " + ex.Message;
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // "not found" splits into one field and fails the count test, as does any reply whose
            // RA or Dec does not parse; both read as no object. "Vega;279.23;38.78;0.03" gives
            // four fields.
            string[] fields = reply.Split(';');
            if (fields.Length != 4
                || !double.TryParse(fields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double raDegs)
                || !double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out double decDegs))
            {
                _labelResult.Text = "No object named \"" + name + "\" was found.";
                return;
            }

            _raRads = Angle.FromDegs(raDegs).Rads;
            _decRads = Angle.FromDegs(decDegs).Rads;
            // The first field is the name as the service spells it; the magnitude line is added
            // only when the fourth field is non-empty.
            _labelResult.Text = fields[0] + "\nRA (J2000) " + Angle.FromRads(_raRads).ToHms()
                + "\nDec (J2000) " + Angle.FromRads(_decRads).ToDms()
                + (fields[3].Length > 0 ? "\nMagnitude " + fields[3] : "");
            _buttonSelect.Enabled = _buttonGoto.Enabled = true;
        }
    }
}
