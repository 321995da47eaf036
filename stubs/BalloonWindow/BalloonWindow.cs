// Stands in for the BalloonWindow control library: a borderless, top-level form drawn as a
// balloon whose pointer (anchor) touches the screen point it is shown at.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BalloonWindow
{
    public class BalloonWindow : Form
    {
        private int _anchorMargin = 30;
        private int _anchorOffsetBase;
        private bool _shadow = true;

        public BalloonWindow()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            BackColor = SystemColors.Info;
            Padding = new Padding(4, 4, 4, 4 + AnchorHeight);
        }

        /// <summary>
        /// Height of the pointer drawn below the balloon's body.
        /// </summary>
        protected int AnchorHeight
        {
            get { return 12; }
        }

        /// <summary>
        /// Distance of the pointer from the right edge of the balloon.
        /// </summary>
        public int AnchorMargin
        {
            get { return _anchorMargin; }
            set { _anchorMargin = value; UpdateShape(); }
        }

        /// <summary>
        /// Width of the pointer where it joins the balloon; 0 gives the default width.
        /// </summary>
        public int AnchorOffsetBase
        {
            get { return _anchorOffsetBase; }
            set { _anchorOffsetBase = value; UpdateShape(); }
        }

        /// <summary>
        /// Whether the balloon casts a drop shadow.
        /// </summary>
        public bool Shadow
        {
            get { return _shadow; }
            set { _shadow = value; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                const int CS_DROPSHADOW = 0x00020000;
                CreateParams cp = base.CreateParams;
                if (_shadow)
                    cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        /// <summary>
        /// False while the program keeps balloons away (Show then does nothing).
        /// </summary>
        public bool CanShow { get; set; } = true;

        /// <summary>
        /// Shows the balloon with its pointer at the given screen point.
        /// </summary>
        public void Show(Point anchorPoint)
        {
            if (!CanShow)
                return;
            Location = new Point(anchorPoint.X - Width + AnchorMargin, anchorPoint.Y - Height);
            Show();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateShape();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (GraphicsPath path = CreatePath(new Rectangle(0, 0, Width - 1, Height - 1)))
            using (var pen = new Pen(SystemColors.WindowFrame))
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.DrawPath(pen, path);
            }
        }

        private void UpdateShape()
        {
            if (Width <= 0 || Height <= AnchorHeight)
                return;
            using (GraphicsPath path = CreatePath(new Rectangle(0, 0, Width, Height)))
                Region = new Region(path);
            Invalidate();
        }

        private GraphicsPath CreatePath(Rectangle bounds)
        {
            var body = new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height - AnchorHeight);
            int tipX = Math.Max(body.Left, body.Right - AnchorMargin);
            int baseWidth = _anchorOffsetBase > 0 ? _anchorOffsetBase : AnchorHeight;
            var path = new GraphicsPath();
            path.AddLine(body.Left, body.Top, body.Right, body.Top);
            path.AddLine(body.Right, body.Top, body.Right, body.Bottom);
            path.AddLine(body.Right, body.Bottom, Math.Min(body.Right, tipX + baseWidth / 2), body.Bottom);
            path.AddLine(Math.Min(body.Right, tipX + baseWidth / 2), body.Bottom, tipX, bounds.Bottom);
            path.AddLine(tipX, bounds.Bottom, Math.Max(body.Left, tipX - baseWidth / 2), body.Bottom);
            path.AddLine(Math.Max(body.Left, tipX - baseWidth / 2), body.Bottom, body.Left, body.Bottom);
            path.CloseFigure();
            return path;
        }
    }

    /// <summary>
    /// Icon shown in a balloon's title.
    /// </summary>
    public enum BalloonIcon
    {
        None,
        Info,
        Warning,
        Error,
        Success
    }
}
