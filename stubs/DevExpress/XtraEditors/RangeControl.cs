// Stands in for DevExpress (DevExpress.XtraEditors.RangeControl): a bar over its client's data on
// which a range is chosen by dragging its two ends; the range is in the client's units (row indexes).
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>What a range control selects in: the rows of DataSource.</summary>
    public interface IRangeControlClient
    {
        object DataSource { get; }
    }

    public class RangeControlRange
    {
        public RangeControlRange() { }
        public RangeControlRange(object minimum, object maximum) { Minimum = minimum; Maximum = maximum; }
        public object Minimum { get; set; }
        public object Maximum { get; set; }
    }

    public class RangeControlRangeEventArgs : EventArgs
    {
        public RangeControlRangeEventArgs(RangeControlRange range) { Range = range; }
        public RangeControlRange Range { get; }
    }
    public delegate void RangeControlRangeEventHandler(object sender, RangeControlRangeEventArgs e);

    public class RangeControl : BaseControl
    {
        const int Thumb = 6;
        IRangeControlClient client;
        RangeControlRange selectedRange = new RangeControlRange(0, 0);
        int dragging;

        public RangeControl()
        {
            Size = new Size(200, 60);
        }

        public IRangeControlClient Client { get => client; set { client = value; SelectedRange = new RangeControlRange(0, Math.Max(0, Count - 1)); } }
        public RangeControlRange SelectedRange { get => selectedRange; set { selectedRange = value ?? new RangeControlRange(0, 0); Invalidate(); RangeChanged?.Invoke(this, new RangeControlRangeEventArgs(selectedRange)); } }
        public RangeControlRange SelectionRange { get => SelectedRange; set => SelectedRange = value; }
        public event RangeControlRangeEventHandler RangeChanged;

        int Count => (client?.DataSource as ICollection)?.Count ?? 0;

        /// <summary>
        /// This stub counts a DateTime bound as index 0, so a date range paints and drags as if it
        /// started at the first row. DevExpress takes DateTime ranges from its date-time clients.
        /// </summary>
        double Index(object value) => value is IConvertible c && !(value is DateTime) ? Convert.ToDouble(c) : 0;

        int ToX(double index) => Count <= 1 ? 0 : (int)(index / (Count - 1) * (Width - 1));
        int ToIndex(int x) => Count <= 1 ? 0 : Math.Max(0, Math.Min(Count - 1, (int)Math.Round((double)x / Math.Max(1, Width - 1) * (Count - 1))));

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x1 = ToX(Index(selectedRange.Minimum)), x2 = ToX(Index(selectedRange.Maximum));
            using (var shade = new SolidBrush(Color.FromArgb(60, SystemColors.Highlight)))
                e.Graphics.FillRectangle(shade, Math.Min(x1, x2), 0, Math.Abs(x2 - x1) + 1, Height);
            e.Graphics.FillRectangle(SystemBrushes.Highlight, x1 - Thumb / 2, 0, Thumb, Height);
            e.Graphics.FillRectangle(SystemBrushes.Highlight, x2 - Thumb / 2, 0, Thumb, Height);
            DrawBorder(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int x1 = ToX(Index(selectedRange.Minimum)), x2 = ToX(Index(selectedRange.Maximum));
            dragging = Math.Abs(e.X - x1) <= Math.Abs(e.X - x2) ? 1 : 2;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging == 0) return;
            int index = ToIndex(e.X);
            double min = Index(selectedRange.Minimum), max = Index(selectedRange.Maximum);
            if (dragging == 1) min = Math.Min(index, max); else max = Math.Max(index, min);
            selectedRange = new RangeControlRange((int)min, (int)max);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragging == 0) return;
            dragging = 0;
            RangeChanged?.Invoke(this, new RangeControlRangeEventArgs(selectedRange));
        }
    }
}
