using System;
using System.Windows.Forms;

namespace SYNORO.Controls
{
    /// <summary>
    /// A label that, while visible, animates its text with 0 to 3 trailing dots ("Searching",
    /// "Searching.", ... "Searching..."). Dots ending the assigned text are part of the animation.
    /// </summary>
    public class DotDotDotLabel : Label
    {
        private readonly Timer _timer = new Timer { Interval = 400 };
        private string _baseText = "";
        private int _dots;

        public DotDotDotLabel()
        {
            _timer.Tick += (o, e) =>
            {
                _dots = (_dots + 1) % 4;
                base.Text = _baseText + new string('.', _dots);
            };
        }

        public override string Text
        {
            get => base.Text;
            set
            {
                _baseText = (value ?? "").TrimEnd('.');
                base.Text = value;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            _timer.Enabled = Visible;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
