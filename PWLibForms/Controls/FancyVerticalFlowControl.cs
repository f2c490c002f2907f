using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PWLibForms.Controls
{
    /// <summary>
    /// A pop-up menu: the given controls stacked top to bottom, the control sized to them (scrolling
    /// past MaximumSize). Unless locked, it disposes itself once the mouse is off it, which closes it.
    /// </summary>
    public class FancyVerticalFlowControl : Panel
    {
        private readonly Timer _closeTimer = new Timer { Interval = 250 };
        private bool _locked;

        public FancyVerticalFlowControl(List<Control> items)
        {
            AutoScroll = true;
            int y = 0;
            foreach (Control item in items)
            {
                item.Location = new Point(0, y);
                y += item.Height;
                Controls.Add(item);
            }
            _Fit();
            _closeTimer.Tick += (o, e) => _CloseIfMouseAway();
            _closeTimer.Start();
        }

        public override Size MaximumSize
        {
            get { return base.MaximumSize; }
            set
            {
                base.MaximumSize = value;
                _Fit();
            }
        }

        /// <summary>
        /// Locked keeps the menu open wherever the mouse is (while it is on the item that opened it).
        /// </summary>
        public void SetLocked(bool locked)
        {
            _locked = locked;
        }

        private void _Fit()
        {
            int width = 0, height = 0;
            foreach (Control c in Controls)
            {
                width = Math.Max(width, c.Width);
                height += c.Height;
            }
            Size max = MaximumSize;
            if (max.Height > 0 && height > max.Height)
            {
                width += SystemInformation.VerticalScrollBarWidth;
                height = max.Height;
            }
            if (max.Width > 0)
                width = Math.Min(width, max.Width);
            Size = new Size(width, height);
        }

        private void _CloseIfMouseAway()
        {
            // The timer's delay also lets the mouse cross the gap from the opening item.
            if (!_locked && Parent != null && !Parent.RectangleToScreen(Bounds).Contains(MousePosition))
                Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _closeTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
