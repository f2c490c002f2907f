using System;
using System.Windows.Forms;

using PWI4Core;
using PWI4Core.Services.Mount;
using PWLibForms;

namespace SYNORO.Forms
{
    /// <summary>
    /// Sends the mount to its home switches when shown and follows the search of both axes,
    /// closing itself once both are home. Stop halts the mount and closes the window.
    /// </summary>
    public class HomingStatusForm : Form
    {
        private readonly Label labelState = new Label { Name = "labelState", AutoSize = true, Text = "Homing both axes..." };
        private readonly Timer timer = new Timer { Interval = 250 };

        public HomingStatusForm()
        {
            var table = new TableLayoutPanel { AutoSize = true, ColumnCount = 1, Padding = new Padding(10) };
            var buttonStop = new Button { Name = "buttonStop", Text = "Stop" };
            buttonStop.Click += (o, e) =>
            {
                SELMENEX.Mount.Stop();
                Close();
            };
            table.Controls.Add(labelState);
            table.Controls.Add(buttonStop);
            Controls.Add(table);
            timer.Tick += timer_Tick;

            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Goto Home";
            WinFormsThemer.ApplyTheme(this);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SELMENEX.Mount.FindHome();
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (SELMENEX.Mount.IsFindHomeComplete)
            {
                Close();
            }
            else if (SELMENEX.Mount.MountTask != MountTask.FindHome)
            {
                // Something else (a stop, a park or a lost connection) ended the search.
                timer.Stop();
                labelState.Text = "Homing stopped";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
