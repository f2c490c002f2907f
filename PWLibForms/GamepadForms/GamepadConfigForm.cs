using System;
using System.Drawing;
using System.Windows.Forms;
using PWLibForms;
using XInput;

namespace GamepadForms.SelmenexForms
{
    /// <summary>
    /// Gamepad set-up view: shows the pad's buttons and sticks live, so the user can check that
    /// the pad at the configured index is the one answering.
    /// </summary>
    public class GamepadConfigForm : Form
    {
        private readonly Gamepad _gamepad;
        private readonly Label _state = new Label { Name = "labelState", Dock = DockStyle.Fill, Padding = new Padding(10) };
        private readonly Timer _poll = new Timer { Interval = 50 };

        public GamepadConfigForm(Gamepad gamepad)
        {
            _gamepad = gamepad;
            Text = "Gamepad Setup";
            ClientSize = new Size(300, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Controls.Add(_state);
            WinFormsThemer.ApplyTheme(this);
            _poll.Tick += (o, e) => _ShowState();
            _poll.Start();
            _ShowState();
        }

        private void _ShowState()
        {
            _state.Text = string.Format("Gamepad {0}\nButtons: {1}\nLeft stick: {2}, {3}\nRight stick: {4}, {5}",
                _gamepad.UserIndex + 1, _gamepad.Buttons,
                _gamepad.LeftThumbX, _gamepad.LeftThumbY, _gamepad.RightThumbX, _gamepad.RightThumbY);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _poll.Dispose();
            base.Dispose(disposing);
        }
    }
}
