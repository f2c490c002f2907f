using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PWLib;

namespace PWLibForms.Controls
{
    /// <summary>
    /// A slew pad: eight direction buttons round the current rate (1 to 9), with slower and faster
    /// buttons below. Pressing a direction calls DirectionClick(direction, Rate); releasing it calls
    /// DirectionClick(direction, 0), which stops that slew. The user changing the rate calls RateChanged.
    /// </summary>
    public class ucDorrovanDirectionButtons : UserControl
    {
        private const int MinRate = 1;
        private const int MaxRate = 9;
        private const int Cell = 45;

        private readonly List<Button> _edges = new List<Button>();
        private readonly List<Button> _corners = new List<Button>();
        private readonly Button _slower;
        private readonly Button _faster;
        private readonly Label _rateLabel;
        private int _rate = MaxRate;

        public ucDorrovanDirectionButtons()
        {
            _AddDirection("↖", SlewDirection.UpLeft, 0, 0);
            _AddDirection("↑", SlewDirection.Up, 1, 0);
            _AddDirection("↗", SlewDirection.UpRight, 2, 0);
            _AddDirection("←", SlewDirection.Left, 0, 1);
            _AddDirection("→", SlewDirection.Right, 2, 1);
            _AddDirection("↙", SlewDirection.DownLeft, 0, 2);
            _AddDirection("↓", SlewDirection.Down, 1, 2);
            _AddDirection("↘", SlewDirection.DownRight, 2, 2);

            _rateLabel = new Label
            {
                Name = "labelRate",
                Bounds = new Rectangle(Cell, Cell, Cell - 1, Cell - 1),
                TextAlign = ContentAlignment.MiddleCenter
            };
            _slower = new Button { Name = "buttonSlower", Text = "-", Bounds = new Rectangle(0, 3 * Cell, 66, 32) };
            _faster = new Button { Name = "buttonFaster", Text = "+", Bounds = new Rectangle(69, 3 * Cell, 66, 32) };
            _slower.Click += (o, e) => _SetRateByUser(_rate - 1);
            _faster.Click += (o, e) => _SetRateByUser(_rate + 1);
            Controls.AddRange(new Control[] { _rateLabel, _slower, _faster });
            Rate = MaxRate;
        }

        /// <summary>Called with the direction and rate on press, and with rate 0 on release.</summary>
        public Action<SlewDirection, int> DirectionClick { get; set; }

        /// <summary>Called when the user changes the rate with the buttons (not when Rate is set).</summary>
        public Action<int> RateChanged { get; set; }

        /// <summary>The slew rate, kept between 1 and 9.</summary>
        public int Rate
        {
            get { return _rate; }
            set
            {
                _rate = Math.Max(MinRate, Math.Min(MaxRate, value));
                _rateLabel.Text = _rate.ToString();
            }
        }

        public Color ButtonCornerColor
        {
            get { return _corners[0].BackColor; }
            set { _corners.ForEach(b => b.BackColor = value); }
        }

        public Color ButtonRateColor
        {
            get { return _slower.BackColor; }
            set { _slower.BackColor = _faster.BackColor = value; }
        }

        public Color ButtonUpDownLeftRightColor
        {
            get { return _edges[0].BackColor; }
            set { _edges.ForEach(b => b.BackColor = value); }
        }

        private void _AddDirection(string text, SlewDirection direction, int column, int row)
        {
            Button b = new Button
            {
                Name = "button" + direction,
                Text = text,
                Bounds = new Rectangle(column * Cell, row * Cell, Cell - 1, Cell - 1)
            };
            b.MouseDown += (o, e) => DirectionClick?.Invoke(direction, _rate);
            b.MouseUp += (o, e) => DirectionClick?.Invoke(direction, 0);
            (column == 1 || row == 1 ? _edges : _corners).Add(b);
            Controls.Add(b);
        }

        private void _SetRateByUser(int rate)
        {
            int old = _rate;
            Rate = rate;
            if (_rate != old)
                RateChanged?.Invoke(_rate);
        }
    }
}
