using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PWLib.Astro;
using PWLibForms.Forms;
using SYNORO.Forms;

namespace SYNORO.Controls.AlignmentPanels
{
    /// <summary>
    /// Lets the user pick where StarSense plate-solves during an automatic alignment: the default
    /// four positions, the positions of a user auto-align file, or positions picked on a sky plot.
    /// </summary>
    public class StarSenseAutoChoicesAlignPanel : UserControl
    {
        public StarSenseAutoChoicesAlignPanel()
        {
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            flow.Controls.Add(new Label { Text = "Where should StarSense capture images?", AutoSize = true });
            flow.Controls.Add(_CreateButton("Default 4 Points", () => Default4Click?.Invoke()));
            flow.Controls.Add(_CreateButton("Load User File...", _LoadUserFile));
            flow.Controls.Add(_CreateButton("Select Points...", _SelectPoints));
            Controls.Add(flow);
        }

        /// <summary>Run when the user chooses the default four positions.</summary>
        public Action Default4Click { get; set; }

        /// <summary>Run with the positions the user chose instead (never an empty list).</summary>
        public Action<List<AltAz>> UseCustomPoints { get; set; }

        private static Button _CreateButton(string text, Action onClick)
        {
            var b = new Button { Text = text, AutoSize = true, FlatStyle = FlatStyle.Flat };
            b.Click += (o, e) => onClick();
            return b;
        }

        private void _LoadUserFile()
        {
            using (var dialog = new OpenFileDialog())
            {
                string ext = StarSenseUserAutoAlignFile.FILE_EXTENSION;
                dialog.Filter = "sua files (*" + ext + ")|*" + ext + "|All files (*.*)|*.*";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                List<AltAz> points;
                try
                {
                    points = StarSenseUserAutoAlignFile.LoadFile(dialog.FileName);
                }
                catch (Exception e)
                {
                    ThemedMessageBox.ShowError("Unable to load the user auto-align file: " + e.Message);
                    return;
                }
                if (points.Count == 0)
                    ThemedMessageBox.ShowError("The user auto-align file holds no positions");
                else
                    UseCustomPoints?.Invoke(points);
            }
        }

        private void _SelectPoints()
        {
            using (var config = new StarSenseAutoAlignConfig())
            {
                // The dialog returns OK only with three or more points.
                if (config.ShowDialog() == DialogResult.OK)
                    UseCustomPoints?.Invoke(config.GetSelectedPoints());
            }
        }
    }
}
