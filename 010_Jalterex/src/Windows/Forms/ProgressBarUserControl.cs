/*
 * Draws a progress bar by hand. Changing any of Value, InProgress, StartColor or EndColor
 * invalidates the control, so OnPaint redraws it. OnPaint clears the whole client area to a light
 * track, works out the filled width from Value or InProgress, and paints a horizontal gradient
 * over that width.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Jalterex.Windows.Forms
{
    /// <summary>
    /// A progress bar drawn as a gradient from StartColor to EndColor, filled to Value percent, on a light track.
    /// While InProgress is set the bar is drawn full, for work of unknown length.
    /// </summary>
    public class ProgressBarUserControl : UserControl
    {
        private int _value;
        private bool _inProgress;
        private Color _startColor = Color.SteelBlue;
        private Color _endColor = Color.SteelBlue;

        public ProgressBarUserControl()
        {
            // Double buffering with AllPaintingInWmPaint avoids flicker. ResizeRedraw repaints
            // everything on resize, because the fill width depends on the width of the control.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Percent done, from 0 to 100.
        /// </summary>
        public int Value
        {
            get { return _value; }
            set
            {
                // The check runs before the store, so _value never leaves 0..100.
                if (value < 0 || value > 100)
                    throw new ArgumentOutOfRangeException("value", value, "The value must be between 0 and 100.");
                _value = value;
                Invalidate();
            }
        }

        public bool InProgress
        {
            get { return _inProgress; }
            set
            {
                _inProgress = value;
                Invalidate();
            }
        }

        public Color StartColor
        {
            get { return _startColor; }
            set
            {
                _startColor = value;
                Invalidate();
            }
        }

        public Color EndColor
        {
            get { return _endColor; }
            set
            {
                _endColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, ClientRectangle);
            // Integer division truncates: a width of 250 at Value 33 gives 8250 / 100 = 82 pixels.
            // InProgress ignores Value and fills the whole width.
            int width = InProgress ? ClientSize.Width : ClientSize.Width * Value / 100;
            // Returning here also keeps LinearGradientBrush from being built on a zero-size
            // ClientRectangle, which it rejects.
            if (width <= 0 || ClientSize.Height <= 0)
                return;

            // The gradient spans the whole client width, not only the filled part, so each x
            // position keeps its color as Value grows. At 50% the bar ends in the middle color.
            using (var brush = new LinearGradientBrush(ClientRectangle, StartColor, EndColor, LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(brush, 0, 0, width, ClientSize.Height);
            }
        }
    }
}
