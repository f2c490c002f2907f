using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using PWLib.Astro;

namespace SYNORO.Controls
{
    /// <summary>
    /// The sky seen from below as a circle: the zenith in the middle, the horizon at the rim,
    /// north up and east to the left, with circles every 30 degrees of altitude. Clicking the sky
    /// adds a point there (up to MaxPoints); clicking a point removes it. Points are numbered in
    /// the order they were added.
    /// </summary>
    public class FieldView : Control
    {
        private const int PointRadius = 6;
        private readonly List<AltAz> _points = new List<AltAz>();

        public FieldView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>The most points the user may select.</summary>
        public int MaxPoints { get; set; } = 100;

        /// <summary>The selected positions in the order the user added them.</summary>
        public List<AltAz> GetSelectedPoints()
        {
            return new List<AltAz>(_points);
        }

        private PointF Center => new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);

        /// <summary>Distance in pixels from the zenith to the horizon.</summary>
        private float HorizonRadius => Math.Max(1f, Math.Min(ClientSize.Width, ClientSize.Height) / 2f - 20f);

        private PointF ToScreen(AltAz altAz)
        {
            float r = (float)((90.0 - altAz.Alt.Degs) / 90.0) * HorizonRadius;
            return new PointF(Center.X - r * (float)Math.Sin(altAz.Az.Rads), Center.Y - r * (float)Math.Cos(altAz.Az.Rads));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int hit = _points.FindIndex(p =>
            {
                PointF s = ToScreen(p);
                return Math.Abs(s.X - e.X) <= PointRadius && Math.Abs(s.Y - e.Y) <= PointRadius;
            });
            if (hit >= 0)
            {
                _points.RemoveAt(hit);
            }
            else
            {
                double dx = Center.X - e.X;
                double dy = Center.Y - e.Y;
                double r = Math.Sqrt(dx * dx + dy * dy) / HorizonRadius;
                if (r > 1.0 || _points.Count >= MaxPoints)
                    return;
                double azDegs = Math.Atan2(dx, dy) * 180.0 / Math.PI;
                _points.Add(AltAz.FromDegs(90.0 * (1.0 - r), azDegs < 0 ? azDegs + 360.0 : azDegs));
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            PointF c = Center;
            float radius = HorizonRadius;
            using (var grid = new Pen(Color.DimGray))
            using (var text = new SolidBrush(Color.LightGray))
            using (var point = new SolidBrush(Color.Red))
            {
                for (int alt = 0; alt < 90; alt += 30)
                {
                    float r = radius * (90 - alt) / 90f;
                    g.DrawEllipse(grid, c.X - r, c.Y - r, 2 * r, 2 * r);
                }
                g.DrawLine(grid, c.X - radius, c.Y, c.X + radius, c.Y);
                g.DrawLine(grid, c.X, c.Y - radius, c.X, c.Y + radius);
                var centered = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                g.DrawString("N", Font, text, c.X, c.Y - radius - 10, centered);
                g.DrawString("S", Font, text, c.X, c.Y + radius + 10, centered);
                g.DrawString("E", Font, text, c.X - radius - 10, c.Y, centered);
                g.DrawString("W", Font, text, c.X + radius + 10, c.Y, centered);
                for (int i = 0; i < _points.Count; i++)
                {
                    PointF s = ToScreen(_points[i]);
                    g.FillEllipse(point, s.X - PointRadius, s.Y - PointRadius, 2 * PointRadius, 2 * PointRadius);
                    g.DrawString((i + 1).ToString(), Font, text, s.X + PointRadius, s.Y - 2 * PointRadius);
                }
            }
        }
    }
}
