/*
 * Replaces the standard message box with a themed form built from an icon, a wrapped message and a
 * row of buttons. The static Show builds a box, picks the icon and adds the buttons for a
 * MessageBoxButtons value. It then shows the box modally and disposes of it. Callers who build a
 * box by hand must set Message, Caption and the icon and call AddButton themselves before showing
 * it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PWLibForms.Forms
{
    /// <summary>
    /// A message box in the program's theme. Buttons carry a DialogResult, which ends the box when
    /// it is shown with ShowDialog; a box shown modeless stays until closed.
    /// </summary>
    public class ThemedMessageBox : Form
    {
        // Indexed by MessageBoxButtons: OK, OKCancel, AbortRetryIgnore, YesNoCancel, YesNo, RetryCancel.
        private static readonly DialogResult[][] ButtonSets =
        {
            new[] { DialogResult.OK },
            new[] { DialogResult.OK, DialogResult.Cancel },
            new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore },
            new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel },
            new[] { DialogResult.Yes, DialogResult.No },
            new[] { DialogResult.Retry, DialogResult.Cancel }
        };

        /// <summary>
        /// Hidden until SetIconType finds an image, so a box without an icon leaves no gap.
        /// </summary>
        private readonly PictureBox _icon = new PictureBox { Size = new Size(32, 32), Margin = new Padding(10), Visible = false };
        /// <summary>
        /// A width limit of 420 with zero height makes long messages wrap and grow downwards.
        /// </summary>
        private readonly Label _message = new Label { AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(10) };
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel
        {
            AutoSize = true,
            FlowDirection = FlowDirection.RightToLeft,
            Dock = DockStyle.Bottom,
            Padding = new Padding(6)
        };

        public ThemedMessageBox()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // The form grows and shrinks to fit its content, but is never narrower than 240
            // pixels.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            StartPosition = FormStartPosition.CenterScreen;
            MinimumSize = new Size(240, 0);

            FlowLayoutPanel body = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, WrapContents = false };
            body.Controls.Add(_icon);
            body.Controls.Add(_message);
            Controls.Add(body);
            Controls.Add(_buttons);
            WinFormsThemer.ApplyTheme(this);
        }

        public string Message
        {
            get { return _message.Text; }
            set { _message.Text = value; }
        }

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public void SetIconType(MessageBoxIcon icon)
        {
            // Hand and Stop share Error's value, Exclamation shares Warning's and Asterisk shares
            // Information's, so those land in the same cases. None and any other value clear the
            // image.
            switch (icon)
            {
                case MessageBoxIcon.Error: _icon.Image = SystemIcons.Error.ToBitmap(); break;
                case MessageBoxIcon.Question: _icon.Image = SystemIcons.Question.ToBitmap(); break;
                case MessageBoxIcon.Warning: _icon.Image = SystemIcons.Warning.ToBitmap(); break;
                case MessageBoxIcon.Information: _icon.Image = SystemIcons.Information.ToBitmap(); break;
                default: _icon.Image = null; break;
            }
            _icon.Visible = _icon.Image != null;
        }

        /// <summary>
        /// Adds a button right of those added before; the first one added answers Enter.
        /// </summary>
        public Button AddButton(string text, DialogResult result)
        {
            // A minimum width of 75 gives short labels such as "OK" the usual button size, and
            // AutoSize lets longer labels widen.
            Button b = new Button { Text = text, DialogResult = result, AutoSize = true, MinimumSize = new Size(75, 0) };
            WinFormsThemer.ApplyTheme(b);
            _buttons.Controls.Add(b);
            // The panel flows right to left from child 0, so the newest button goes rightmost.
            _buttons.Controls.SetChildIndex(b, 0);
            // Only the first button becomes AcceptButton, so for YesNoCancel the Enter key answers
            // Yes.
            if (AcceptButton == null)
                AcceptButton = b;
            return b;
        }

        public static DialogResult Show(string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK,
            MessageBoxIcon icon = MessageBoxIcon.None)
        {
            using (ThemedMessageBox box = new ThemedMessageBox { Message = text, Caption = caption })
            {
                box.SetIconType(icon);
                // Labels are the enum names. For example, YesNo adds "Yes" then "No", shown left
                // to right in that order.
                foreach (DialogResult r in ButtonSets[(int)buttons])
                    box.AddButton(r.ToString(), r);
                // Closing with the title-bar button returns Cancel. The using block disposes of
                // the box once ShowDialog returns.
                return box.ShowDialog();
            }
        }

        public static DialogResult ShowError(string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            return Show(text, caption, buttons, MessageBoxIcon.Error);
        }
    }
}
