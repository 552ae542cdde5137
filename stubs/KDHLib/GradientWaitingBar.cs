// Stand-in for KDHLib's GradientWaitingBar (third-party, not served): a bar whose two-colour gradient scrolls while Enabled.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace KDHLib.Controls
{
    public class GradientWaitingBar : Control
    {
        public enum SCROLLGRADIENTALIGN { HORIZONTAL, VERTICAL }

        readonly Timer timer = new Timer();
        int offset;

        public GradientWaitingBar()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            timer.Interval = 100;
            timer.Tick += delegate { offset += Speed; Invalidate(); };
        }

        public Color GradientColor1 { get; set; } = Color.White;
        public Color GradientColor2 { get; set; } = Color.Gray;
        public int Speed { get; set; } = 1;
        public SCROLLGRADIENTALIGN ScrollWAY { get; set; }

        /// <summary>Milliseconds between two steps of the gradient.</summary>
        public int Interval
        {
            get { return timer.Interval; }
            set { timer.Interval = value; }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            timer.Enabled = Enabled;
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            bool horizontal = ScrollWAY == SCROLLGRADIENTALIGN.HORIZONTAL;
            int length = Math.Max(1, horizontal ? Width : Height);
            int shift = offset % (2 * length);
            Rectangle band = horizontal ? new Rectangle(shift - length, 0, length, Math.Max(1, Height))
                                        : new Rectangle(0, shift - length, Math.Max(1, Width), length);
            using (LinearGradientBrush brush = new LinearGradientBrush(band, GradientColor1, GradientColor2,
                       horizontal ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical))
            {
                brush.WrapMode = WrapMode.TileFlipX;
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
