// Stands in for DevExpress (DevExpress.XtraCharts.ChartControl): draws its series' points as
// lines (or bars) in an XY diagram, each series against its own Y axis, with the X axis showing
// the visible range; the mouse wheel zooms and dragging scrolls the X axis when the diagram
// allows it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraCharts
{
    public class ChartControl : Control, ISupportInitialize, IRangeControlClient
    {
        static readonly Color[] Palette =
        {
            Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162),
            Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70), Color.FromArgb(44, 77, 117), Color.FromArgb(119, 44, 42),
            Color.FromArgb(95, 117, 48), Color.FromArgb(77, 59, 98), Color.FromArgb(39, 106, 124), Color.FromArgb(182, 87, 8),
        };

        Diagram diagram;
        Rectangle plot;
        Point? dragStart;
        double dragMin, dragMax;
        bool dateArgs;
        int initCount;

        public ChartControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Series.Changed += (s, e) => Redraw();
        }

        public SeriesCollection Series { get; } = new SeriesCollection();
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();
        public Legend Legend { get; } = new Legend();
        public BorderOptions BorderOptions { get; } = new BorderOptions();
        /// <summary>
        /// CacheToMemory, RefreshDataOnRepaint, RuntimeHitTesting, RuntimeSelection,
        /// RuntimeSeriesSelectionMode, CrosshairEnabled, ShowHelpLines and ShowToolTips are only
        /// stored and change nothing this stub draws or does; in DevExpress they turn on features
        /// such as the crosshair cursor, tooltips and runtime selection.
        /// </summary>
        public bool CacheToMemory { get; set; }
        public bool RefreshDataOnRepaint { get; set; } = true;
        public bool RuntimeHitTesting { get; set; }
        public bool RuntimeSelection { get; set; }
        public SeriesSelectionMode RuntimeSeriesSelectionMode { get; set; }
        public DefaultBoolean CrosshairEnabled { get; set; }
        public bool ShowHelpLines { get; set; } = true;
        public bool ShowToolTips { get; set; } = true;

        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); if (value != null) Series.AddRange(value); } }

        /// <summary>A range control over a chart selects among the points of its first visible series.</summary>
        object IRangeControlClient.DataSource => Series.FirstOrDefault(s => s.Visible)?.DataPoints.ToList() ?? new List<SeriesPoint>();

        public event ChartZoomEventHandler Zoom;
        public event ChartScrollEventHandler Scroll;

        public Diagram Diagram
        {
            get
            {
                // Any series gets a SwiftPlotDiagram here, even one whose view is a
                // SplineSeriesView. DevExpress picks the diagram type from the first series' view,
                // so a spline series would get an XYDiagram there instead.
                if (diagram == null && Series.Count > 0) Diagram = new SwiftPlotDiagram();
                return diagram;
            }
            set
            {
                if (diagram != null) { diagram.Changed -= OnDiagramChanged; diagram.Chart = null; }
                diagram = value;
                if (diagram != null)
                {
                    diagram.Chart = this;
                    diagram.Changed += OnDiagramChanged;
                    if (diagram is XYDiagram2D xy) xy.AxisX.DataExtent = ArgumentExtent;
                }
                Redraw();
            }
        }

        void OnDiagramChanged(object sender, EventArgs e) => Redraw();
        void Redraw() { if (initCount == 0) Invalidate(); }

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0) initCount--; Redraw(); }

        /// <summary>Distinct colours for a number of series (the palette repeats when it runs out).</summary>
        public PaletteEntry[] GetPaletteEntries(int count) =>
            Enumerable.Range(0, Math.Max(0, count)).Select(i => new PaletteEntry(Palette[i % Palette.Length])).ToArray();

        /// <summary>What is at a point of the control (the point, for PointToDiagram).</summary>
        public ChartHitInfo CalcHitInfo(int x, int y) => new ChartHitInfo(new Point(x, y));

        static double Num(object value) => value is DateTime d ? d.ToOADate() : value == null ? double.NaN : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        object FromNum(double value) => dateArgs ? (object)DateTime.FromOADate(Math.Max(-657434, Math.Min(2958465, value))) : value;

        /// <summary>The smallest and largest argument of the visible series.</summary>
        Tuple<object, object> ArgumentExtent()
        {
            var args = Series.Where(s => s.Visible).SelectMany(s => s.DataPoints).Select(p => p.Argument).Where(a => a != null).ToList();
            if (args.Count == 0) return null;
            dateArgs = args[0] is DateTime;
            var numbers = args.Select(Num).Where(n => !double.IsNaN(n)).ToList();
            return numbers.Count == 0 ? null : Tuple.Create(FromNum(numbers.Min()), FromNum(numbers.Max()));
        }

        static AxisBase AxisOf(XYDiagram2D xy, Series series) => (series.View as LineSeriesView)?.AxisY ?? xy.AxisY;

        Tuple<double, double> XRange(XYDiagram2D xy)
        {
            var visual = xy.AxisX.VisualRange;
            double min = Num(visual.MinValue), max = Num(visual.MaxValue);
            if (double.IsNaN(min) || double.IsNaN(max)) return Tuple.Create(0d, 1d);
            return max > min ? Tuple.Create(min, max) : Tuple.Create(min - 0.5, min + 0.5);
        }

        Tuple<double, double> YRange(XYDiagram2D xy, AxisBase axis)
        {
            double min = Num(axis.WholeRange.MinValue is DateTime ? null : axis.WholeRange.MinValue);
            double max = Num(axis.WholeRange.MaxValue is DateTime ? null : axis.WholeRange.MaxValue);
            if (double.IsNaN(min) || double.IsNaN(max))
            {
                var values = Series.Where(s => s.Visible && AxisOf(xy, s) == axis).SelectMany(s => s.DataPoints).Select(p => p.Value).Where(v => !double.IsNaN(v)).ToList();
                if (axis.WholeRange.AlwaysShowZeroLevel) values.Add(0);
                if (values.Count == 0) return Tuple.Create(0d, 1d);
                min = values.Min(); max = values.Max();
            }
            if (max <= min) { max = min + 1; min -= 1; }
            double pad = (max - min) * 0.05;
            return Tuple.Create(min - pad, max + pad);
        }

        float ToX(double value, Tuple<double, double> range) => (float)(plot.Left + (value - range.Item1) / (range.Item2 - range.Item1) * plot.Width);
        float ToY(double value, Tuple<double, double> range) => (float)(plot.Bottom - (value - range.Item1) / (range.Item2 - range.Item1) * plot.Height);

        internal DiagramCoordinates PointToDiagram(Point p)
        {
            var xy = Diagram as XYDiagram2D;
            if (xy == null || !plot.Contains(p)) return new DiagramCoordinates(null);
            ArgumentExtent();
            var x = XRange(xy);
            double arg = x.Item1 + (p.X - plot.Left) * (x.Item2 - x.Item1) / plot.Width;
            return new DiagramCoordinates(FromNum(arg));
        }

        /// <summary>An X label: a date when the visible range spans days, else the time of day too.</summary>
        string FormatArgument(double value, Tuple<double, double> range)
        {
            if (!dateArgs) return value.ToString("G4", CultureInfo.CurrentCulture);
            var date = DateTime.FromOADate(value);
            return range.Item2 - range.Item1 > 4 ? date.ToString("d", CultureInfo.CurrentCulture) : date.ToString("g", CultureInfo.CurrentCulture);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            if (BorderOptions.Thickness > 0)
                using (var pen = new Pen(BorderOptions.Color, BorderOptions.Thickness)) g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            var xy = Diagram as XYDiagram2D;
            if (xy == null) return;
            ArgumentExtent();
            var visible = Series.Where(s => s.Visible).ToList();
            var secondary = xy.SecondaryAxesY.Where(a => a.Visible && visible.Any(s => AxisOf(xy, s) == a)).ToList();
            int axisWidth = 55;
            int right = 10 + secondary.Count * axisWidth;
            plot = new Rectangle(axisWidth, 10, Math.Max(10, Width - axisWidth - right), Math.Max(10, Height - 40));
            using (var axisPen = new Pen(SystemColors.ControlDark))
            using (var gridPen = new Pen(Color.FromArgb(230, 230, 230)))
            using (var textBrush = new SolidBrush(ForeColor))
            {
                g.DrawRectangle(axisPen, plot);
                var x = XRange(xy);
                // The X grid and labels always use five evenly spaced ticks and ignore
                // DateTimeScaleOptions. DevExpress places them by the axis's measure unit, grid
                // alignment and grid spacing.
                if (xy.AxisX.Visible)
                    for (int i = 0; i <= 4; i++)
                    {
                        double v = x.Item1 + (x.Item2 - x.Item1) * i / 4;
                        float px = ToX(v, x);
                        g.DrawLine(gridPen, px, plot.Top + 1, px, plot.Bottom - 1);
                        var text = FormatArgument(v, x);
                        var size = g.MeasureString(text, Font);
                        g.DrawString(text, Font, textBrush, Math.Max(0, Math.Min(Width - size.Width, px - size.Width / 2)), plot.Bottom + 4);
                    }
                DrawValueAxis(g, xy, xy.AxisY, plot.Left, true, textBrush, axisPen);
                for (int i = 0; i < secondary.Count; i++) DrawValueAxis(g, xy, secondary[i], plot.Right + i * axisWidth, false, textBrush, axisPen);

                var clip = g.Clip;
                g.SetClip(plot);
                for (int i = 0; i < visible.Count; i++)
                {
                    var series = visible[i];
                    var color = series.View.Color.IsEmpty ? Palette[i % Palette.Length] : series.View.Color;
                    var y = YRange(xy, AxisOf(xy, series));
                    var points = series.DataPoints.Where(p => !double.IsNaN(Num(p.Argument)))
                        .Select(p => new PointF(ToX(Num(p.Argument), x), ToY(p.Value, y))).OrderBy(p => p.X).ToArray();
                    if (points.Length == 0) continue;
                    if (points.Length == 1)
                        using (var brush = new SolidBrush(color)) g.FillEllipse(brush, points[0].X - 2, points[0].Y - 2, 4, 4);
                    else
                        using (var pen = new Pen(color, 1.5f)) g.DrawLines(pen, points);
                }
                g.Clip = clip;

                // Legend.AlignmentHorizontal is ignored, so the legend is always drawn inside the
                // plot's top right corner. DevExpress places it by that alignment, outside the
                // diagram for RightOutside.
                if (Legend.Visible)
                {
                    float ly = plot.Top + 4;
                    for (int i = 0; i < visible.Count; i++)
                    {
                        var color = visible[i].View.Color.IsEmpty ? Palette[i % Palette.Length] : visible[i].View.Color;
                        var size = g.MeasureString(visible[i].Name, Font);
                        float lx = plot.Right - size.Width - 18;
                        using (var brush = new SolidBrush(color)) g.FillRectangle(brush, lx, ly + 3, 10, 10);
                        g.DrawString(visible[i].Name, Font, textBrush, lx + 14, ly);
                        ly += size.Height + 2;
                    }
                }
            }
        }

        void DrawValueAxis(Graphics g, XYDiagram2D xy, AxisBase axis, int at, bool left, Brush brush, Pen pen)
        {
            if (!axis.Visible) return;
            var range = YRange(xy, axis);
            g.DrawLine(pen, at, plot.Top, at, plot.Bottom);
            for (int i = 0; i <= 4; i++)
            {
                double v = range.Item1 + (range.Item2 - range.Item1) * i / 4;
                // Only the label's EndText is applied and TextPattern is ignored, whereas
                // DevExpress formats axis labels with the pattern.
                var text = v.ToString("G4", CultureInfo.CurrentCulture) + axis.Label.EndText;
                var size = g.MeasureString(text, Font);
                float py = ToY(v, range) - size.Height / 2;
                g.DrawString(text, Font, brush, left ? at - size.Width - 2 : at + 2, py);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            var xy = Diagram as XYDiagram2D;
            // Only the X axis can be zoomed, and the same holds for scrolling on mouse down.
            // EnableAxisYZooming, EnableAxisYScrolling and ZoomingOptions are stored but never
            // read here, whereas in DevExpress the Y flags let the user zoom and scroll the Y
            // axis.
            if (xy == null || !xy.EnableAxisXZooming || !plot.Contains(e.Location)) return;
            var x = XRange(xy);
            double at = x.Item1 + (e.X - plot.Left) * (x.Item2 - x.Item1) / plot.Width;
            double factor = e.Delta > 0 ? 0.8 : 1.25;
            SetVisualRange(xy, at - (at - x.Item1) * factor, at + (x.Item2 - at) * factor);
            Zoom?.Invoke(this, new ChartZoomEventArgs());
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var xy = Diagram as XYDiagram2D;
            if (e.Button != MouseButtons.Left || xy == null || !xy.EnableAxisXScrolling || !plot.Contains(e.Location)) return;
            dragStart = e.Location;
            var x = XRange(xy);
            dragMin = x.Item1; dragMax = x.Item2;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var xy = Diagram as XYDiagram2D;
            if (dragStart == null || xy == null || Math.Abs(e.X - dragStart.Value.X) < 4) return;
            double shift = (dragStart.Value.X - e.X) * (dragMax - dragMin) / plot.Width;
            SetVisualRange(xy, dragMin + shift, dragMax + shift);
            Scroll?.Invoke(this, new ChartScrollEventArgs());
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragStart = null;
        }

        /// <summary>Sets the visible X range, kept inside the whole range.</summary>
        void SetVisualRange(XYDiagram2D xy, double min, double max)
        {
            double wholeMin = Num(xy.AxisX.WholeRange.MinValue), wholeMax = Num(xy.AxisX.WholeRange.MaxValue);
            if (!double.IsNaN(wholeMin) && !double.IsNaN(wholeMax))
            {
                double width = Math.Min(max - min, wholeMax - wholeMin);
                if (min < wholeMin) { min = wholeMin; max = min + width; }
                if (max > wholeMax) { max = wholeMax; min = max - width; }
            }
            xy.AxisX.VisualRange.SetMinMaxValues(FromNum(min), FromNum(max));
        }
    }
}
