/*
 * Provides a 3 × 3 pad of arrow buttons around a caption and reports each click through one event
 * that carries the direction. Every button is built by AddButton, which places it in the grid and
 * wires its Click to DirectionClick. A handler therefore tells the buttons apart only by the
 * direction value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PWLib.UserControls
{
    /// <summary>
    /// A direction pad's button: Up/Down move the secondary axis (Dec or Alt) and Left/Right the primary
    /// axis (RA or Az); a corner moves both.
    /// </summary>
    [Flags]
    public enum DirectionButton
    {
        Up = 1,
        Down = 2,
        Left = 4,
        Right = 8,
        /// <summary>
        /// Corners combine two bits: for example, UpLeft = 1 | 4 = 5. A handler can then test each
        /// axis with HasFlag.
        /// </summary>
        UpLeft = Up | Left,
        UpRight = Up | Right,
        DownLeft = Down | Left,
        DownRight = Down | Right
    }

    public delegate void DirectionButtonHandler(object sender, DirectionButton direction);

    /// <summary>Eight direction buttons round a label, in a 3 x 3 grid that fills the control.</summary>
    public class ucDirectionButtons : UserControl
    {
        /// <summary>
        /// Only the corner buttons are kept in fields, so callers can reach them; the edge buttons
        /// are held only by the grid.
        /// </summary>
        public Button buttonUpLeft;
        public Button buttonUpRight;
        public Button buttonDownLeft;
        public Button buttonDownRight;

        private readonly Label _middleLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public ucDirectionButtons()
        {
            var grid = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 3 };
            for (int i = 0; i < 3; i++)
            {
                // Equal thirds in both directions, so the buttons resize with the control.
                grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3f));
                grid.RowStyles.Add(new RowStyle(SizeType.Percent, 33.3f));
            }
            buttonUpLeft = AddButton(grid, "\u2196", DirectionButton.UpLeft, 0, 0);
            AddButton(grid, "\u2191", DirectionButton.Up, 1, 0);
            buttonUpRight = AddButton(grid, "\u2197", DirectionButton.UpRight, 2, 0);
            AddButton(grid, "\u2190", DirectionButton.Left, 0, 1);
            grid.Controls.Add(_middleLabel, 1, 1);
            AddButton(grid, "\u2192", DirectionButton.Right, 2, 1);
            buttonDownLeft = AddButton(grid, "\u2199", DirectionButton.DownLeft, 0, 2);
            AddButton(grid, "\u2193", DirectionButton.Down, 1, 2);
            buttonDownRight = AddButton(grid, "\u2198", DirectionButton.DownRight, 2, 2);
            Controls.Add(grid);
        }

        public event DirectionButtonHandler DirectionClick;

        /// <summary>The text between the buttons.</summary>
        public string MiddleLabel
        {
            get => _middleLabel.Text;
            set => _middleLabel.Text = value;
        }

        private Button AddButton(TableLayoutPanel grid, string text, DirectionButton direction, int column, int row)
        {
            var button = new Button { Text = text, Dock = DockStyle.Fill, Margin = new Padding(1) };
            // The sender is this control, not the button, and each lambda captures its own
            // direction. With no subscriber the click is ignored.
            button.Click += (sender, e) => DirectionClick?.Invoke(this, direction);
            grid.Controls.Add(button, column, row);
            return button;
        }
    }
}
