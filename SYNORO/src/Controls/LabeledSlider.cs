/*
 * Shows a caption and the live value of a track bar, and re-raises the bar's changes as its own
 * ValueChanged event. The constructor lays out a two-row table with caption and value on top and
 * the bar spanning both columns below. The properties pass straight through to the inner controls,
 * so the track bar holds the only state.
 */
using System;
using System.Windows.Forms;

namespace SYNORO.Controls
{
    /// <summary>
    /// A track bar with its name above it on the left and its current value on the right.
    /// </summary>
    public class LabeledSlider : UserControl
    {
        private readonly Label _label = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        /// <summary>
        /// Starts at "0" to match the track bar's default Value until its first change.
        /// </summary>
        private readonly Label _value = new Label { AutoSize = true, Anchor = AnchorStyles.Right, Text = "0" };
        private readonly TrackBar _trackBar = new TrackBar
        {
            AutoSize = false,
            Height = 26,
            Dock = DockStyle.Fill,
            TickStyle = TickStyle.None
        };

        /// <summary>Raised whenever Value changes, by the user or in code.</summary>
        public event EventHandler ValueChanged;

        public LabeledSlider()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // A default ColumnStyle autosizes, so the value label keeps its width and the caption
            // column takes the rest.
            table.ColumnStyles.Add(new ColumnStyle());
            table.RowStyles.Add(new RowStyle());
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            table.Controls.Add(_label, 0, 0);
            table.Controls.Add(_value, 1, 0);
            table.Controls.Add(_trackBar, 0, 1);
            table.SetColumnSpan(_trackBar, 2);
            Controls.Add(table);

            _trackBar.ValueChanged += (o, e) =>
            {
                // The label is updated before subscribers are told, so they see matching text.
                _value.Text = _trackBar.Value.ToString();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            };
        }

        public string Label
        {
            get => _label.Text;
            set => _label.Text = value;
        }

        public int Minimum
        {
            get => _trackBar.Minimum;
            set => _trackBar.Minimum = value;
        }

        public int Maximum
        {
            get => _trackBar.Maximum;
            set => _trackBar.Maximum = value;
        }

        public int Value
        {
            get => _trackBar.Value;
            // Out-of-range values make the track bar throw; assigning the current value raises no
            // event.
            set => _trackBar.Value = value;
        }
    }
}
