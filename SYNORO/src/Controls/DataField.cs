/*
 * Shows a name label followed directly by a value label in a row that never wraps, with font and
 * colour set on both labels at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SYNORO.Controls
{
    /// <summary>
    /// A name and its value side by side, e.g. "Altitude: +45:00:00.0".
    /// </summary>
    public class DataField : UserControl
    {
        /// <summary>
        /// No margins, so the value starts right where the name ends; any separator must be part of
        /// the name text.
        /// </summary>
        private readonly Label _nameLabel = new Label { AutoSize = true, Margin = Padding.Empty };
        private readonly Label _valueLabel = new Label { AutoSize = true, Margin = Padding.Empty };

        public DataField()
        {
            // The row sizes itself to fit the two labels.
            var flow = new FlowLayoutPanel
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = false,
                Margin = Padding.Empty
            };
            flow.Controls.Add(_nameLabel);
            flow.Controls.Add(_valueLabel);
            Controls.Add(flow);
        }

        /// <summary>Colour of the name and the value.</summary>
        public Color Color
        {
            // The getters read only the name label, while the setters keep both labels alike.
            get => _nameLabel.ForeColor;
            set => _nameLabel.ForeColor = _valueLabel.ForeColor = value;
        }

        public Font TheFont
        {
            get => _nameLabel.Font;
            set => _nameLabel.Font = _valueLabel.Font = value;
        }

        public string TheName
        {
            get => _nameLabel.Text;
            set => _nameLabel.Text = value;
        }

        public string Value
        {
            get => _valueLabel.Text;
            set => _valueLabel.Text = value;
        }
    }
}
