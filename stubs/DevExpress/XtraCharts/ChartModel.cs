// Stands in for DevExpress (DevExpress.XtraCharts series, views, diagrams and axes): the data
// and settings a chart control draws. A series takes its points from a bound data table (or
// its own point list); its view gives the colour and the Y axis it is drawn against.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ViewType { SwiftPlot }
    public enum ScaleType { Auto, DateTime }
    public enum SeriesSelectionMode { Point }
    public enum LegendAlignmentHorizontal { RightOutside, Right }
    public enum DateTimeMeasureUnit { Minute, Day }
    public enum DateTimeGridAlignment { Minute, Day }
    public enum DateTimeFormat { General }

    /// <summary>Raises PropertyChanged so data bindings (legend check boxes) follow the chart objects.</summary>
    public abstract class ChartElement : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        internal event EventHandler Changed;
        protected void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            Changed?.Invoke(this, EventArgs.Empty);
        }
        protected void RaiseChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class PaletteEntry
    {
        internal PaletteEntry(Color color) { Color = color; }
        public Color Color { get; }
    }

    public class SeriesLabelBase : ChartElement, ISupportInitialize
    {
        bool lineVisible;
        public bool LineVisible { get => lineVisible; set => Set(ref lineVisible, value); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PointSeriesLabel : SeriesLabelBase { }

    public class RangeControlOptions
    {
        public bool Visible { get; set; } = true;
    }

    public abstract class SeriesViewBase : ChartElement, ISupportInitialize
    {
        Color color = Color.Empty;
        public Color Color { get => color; set => Set(ref color, value); }
        public RangeControlOptions RangeControlOptions { get; } = new RangeControlOptions();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LineSeriesView : SeriesViewBase
    {
        AxisBase axisY;
        /// <summary>The Y axis the series is drawn against (null: the diagram's own Y axis).</summary>
        public AxisBase AxisY { get => axisY; set => Set(ref axisY, value); }
    }

    public class SplineSeriesView : LineSeriesView { }
    public class SwiftPlotSeriesView : LineSeriesView { }

    /// <summary>One argument with its value.</summary>
    public class SeriesPoint
    {
        /// <summary>
        /// A point here holds a single value. A DevExpress SeriesPoint keeps an array of values,
        /// which views needing more than one value per argument use.
        /// </summary>
        internal SeriesPoint(object argument, double value) { Argument = argument; Value = value; }
        public object Argument { get; }
        public double Value { get; }
        public DateTime DateTimeArgument => Argument is DateTime d ? d : DateTime.MinValue;
    }

    public class SeriesBase : ChartElement
    {
        SeriesViewBase view;
        public SeriesBase() { View = new LineSeriesView(); }
        public ScaleType ArgumentScaleType { get; set; }
        public SeriesLabelBase Label { get; set; } = new PointSeriesLabel();
        public SeriesViewBase View
        {
            get => view;
            set { if (view != null) view.Changed -= OnViewChanged; view = value; if (view != null) view.Changed += OnViewChanged; RaiseChanged(); }
        }
        void OnViewChanged(object sender, EventArgs e) => RaiseChanged();
    }

    public class Series : SeriesBase
    {
        string name = "";
        bool visible = true;

        /// <summary>A series of a view type (the swift plot: a fast line).</summary>
        public Series(string name, ViewType viewType)
        {
            // The viewType argument is ignored and every series gets a swift plot view. DevExpress
            // creates the view that matches the given type.
            this.name = name ?? "";
            View = new SwiftPlotSeriesView();
        }

        public string Name { get => name; set => Set(ref name, value ?? ""); }
        public bool Visible { get => visible; set => Set(ref visible, value); }
        public object Tag { get; set; }
        object dataSource;
        string argumentMember, valueMember;

        /// <summary>Takes the points from a data table: the argument column and the value column.</summary>
        public void BindToData(object dataSource, string argumentDataMember, params string[] valueDataMembers)
        {
            this.dataSource = dataSource;
            argumentMember = argumentDataMember;
            // Only the first value member is kept, because a point here holds one value.
            valueMember = valueDataMembers.FirstOrDefault();
            RaiseChanged();
        }

        /// <summary>Selection is not kept, so there is nothing to clear.</summary>
        public void ClearSelection() { }

        /// <summary>The points of the series, in the order of the bound rows.</summary>
        public IList<SeriesPoint> Points => DataPoints.ToList();

        /// <summary>The (argument, value) pairs to draw: the bound rows.</summary>
        internal IEnumerable<SeriesPoint> DataPoints
        {
            get
            {
                // Only a DataTable or a DataView is read; any other source yields no points.
                // DevExpress also binds to other list sources, such as an IList or a
                // BindingSource.
                var table = dataSource as DataTable ?? (dataSource as DataView)?.Table;
                if (table == null || argumentMember == null || valueMember == null || !table.Columns.Contains(argumentMember) || !table.Columns.Contains(valueMember))
                    yield break;
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    var arg = row[argumentMember];
                    var value = row[valueMember];
                    if (arg is DBNull || value is DBNull || value == null) continue;
                    double number;
                    try { number = Convert.ToDouble(value); } catch (Exception ex) when (ex is FormatException || ex is InvalidCastException) { continue; }
                    yield return new SeriesPoint(arg, number);
                }
            }
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        internal event EventHandler Changed;
        internal void AddRange(Series[] series) { foreach (var s in series) Add(s); }
        protected override void InsertItem(int index, Series item) { base.InsertItem(index, item); item.Changed += OnItemChanged; Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { this[index].Changed -= OnItemChanged; base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { foreach (var s in this) s.Changed -= OnItemChanged; base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
        void OnItemChanged(object sender, EventArgs e) => Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A range of axis values; unset ends follow the data.</summary>
    public class Range : ChartElement
    {
        object minValue, maxValue;
        /// <summary>Gives the ends while they are unset (the whole range, or the data's extent).</summary>
        internal Func<Tuple<object, object>> Fallback;
        public object MinValue { get => minValue ?? Fallback?.Invoke()?.Item1; set => Set(ref minValue, value); }
        public object MaxValue { get => maxValue ?? Fallback?.Invoke()?.Item2; set => Set(ref maxValue, value); }
        public bool AlwaysShowZeroLevel { get; set; } = true;
        public void SetMinMaxValues(object min, object max) { minValue = min; maxValue = max; RaiseChanged(); }
    }

    /// <summary>A range of a date-time axis, with the ends as dates.</summary>
    public class DateTimeRange : Range
    {
        public new DateTime MinValue { get => base.MinValue is DateTime d ? d : DateTime.MinValue; set => base.MinValue = value; }
        public new DateTime MaxValue { get => base.MaxValue is DateTime d ? d : DateTime.MaxValue; set => base.MaxValue = value; }
    }

    public class DateTimeScaleOptions
    {
        public DateTimeMeasureUnit MeasureUnit { get; set; }
        public DateTimeGridAlignment GridAlignment { get; set; } = DateTimeGridAlignment.Day;
        public bool AutoGrid { get; set; } = true;
        public int GridOffset { get; set; }
        public double GridSpacing { get; set; } = 1;
    }

    public class DateTimeOptions
    {
        public DateTimeFormat Format { get; set; }
    }

    public class AxisLabel
    {
        public string TextPattern { get; set; }
        public string EndText { get; set; }
        public DateTimeOptions DateTimeOptions { get; } = new DateTimeOptions();
    }

    public abstract class AxisBase : ChartElement
    {
        bool visible = true;
        protected AxisBase()
        {
            VisualRange.Changed += (s, e) => RaiseChanged();
            WholeRange.Changed += (s, e) => RaiseChanged();
            VisualRange.Fallback = () => Tuple.Create(WholeRange.MinValue, WholeRange.MaxValue);
            WholeRange.Fallback = () => DataExtent?.Invoke();
        }
        /// <summary>The smallest and largest value of the data drawn against this axis.</summary>
        internal Func<Tuple<object, object>> DataExtent;
        internal string Name { get; set; }
        /// <summary>The range shown (zoomed or scrolled); unset, it is the whole range.</summary>
        public Range VisualRange { get; } = new DateTimeRange();
        public Range WholeRange { get; } = new DateTimeRange();
        public AxisLabel Label { get; } = new AxisLabel();
        public DateTimeScaleOptions DateTimeScaleOptions { get; } = new DateTimeScaleOptions();
        public bool Visible { get => visible; set => Set(ref visible, value); }
        public DefaultBoolean Visibility { get => visible ? DefaultBoolean.True : DefaultBoolean.False; set => Visible = value != DefaultBoolean.False; }
    }

    public class SwiftPlotDiagramAxisX : AxisBase { }
    public class SwiftPlotDiagramAxisY : AxisBase { }
    public class SwiftPlotDiagramSecondaryAxisY : SwiftPlotDiagramAxisY
    {
        public SwiftPlotDiagramSecondaryAxisY(string name) { Name = name; }
    }

    public class SecondaryAxisCollection<T> : Collection<T> where T : AxisBase
    {
        internal event EventHandler Changed;
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); item.Changed += (s, e) => Changed?.Invoke(this, e); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ZoomingOptions
    {
        public bool UseKeyboardWithMouse { get; set; }
    }

    /// <summary>A point of the diagram in axis values.</summary>
    public class DiagramCoordinates
    {
        internal DiagramCoordinates(object argument) { Argument = argument; }
        internal object Argument { get; }
        public DateTime DateTimeArgument => Argument is DateTime d ? d : DateTime.MinValue;
    }

    public abstract class Diagram : ChartElement, ISupportInitialize
    {
        public string Name { get; set; }
        internal ChartControl Chart { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XYDiagram2D : Diagram
    {
        internal readonly AxisBase axisX = new SwiftPlotDiagramAxisX(), axisY = new SwiftPlotDiagramAxisY();

        public XYDiagram2D()
        {
            axisX.Changed += (s, e) => RaiseChanged();
            axisY.Changed += (s, e) => RaiseChanged();
            SecondaryAxesY.Changed += (s, e) => RaiseChanged();
        }

        public AxisBase AxisX => axisX;
        /// <summary>
        /// AxisY is internal here, while DevExpress exposes the diagram's primary Y axis publicly.
        /// </summary>
        internal AxisBase AxisY => axisY;
        public SecondaryAxisCollection<SwiftPlotDiagramSecondaryAxisY> SecondaryAxesY { get; } = new SecondaryAxisCollection<SwiftPlotDiagramSecondaryAxisY>();
        public bool EnableAxisXZooming { get; set; }
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisYZooming { get; set; }
        public bool EnableAxisYScrolling { get; set; }
        public ZoomingOptions ZoomingOptions { get; } = new ZoomingOptions();

        /// <summary>The axis values at a point of the chart control (empty outside the plot).</summary>
        public DiagramCoordinates PointToDiagram(Point p) => Chart?.PointToDiagram(p) ?? new DiagramCoordinates(null);
    }

    public class SwiftPlotDiagram : XYDiagram2D
    {
        public new SwiftPlotDiagramAxisX AxisX => (SwiftPlotDiagramAxisX)axisX;
    }

    public class Legend
    {
        public bool Visible { get; set; } = true;
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
    }

    public class BorderOptions
    {
        public Color Color { get; set; } = SystemColors.ControlDark;
        public int Thickness { get; set; } = 1;
    }

    public class ChartHitInfo
    {
        /// <summary>
        /// This hit info holds only the point. DevExpress's ChartHitInfo also reports which chart
        /// element lies there, such as a series, a series point, the legend or an axis.
        /// </summary>
        internal ChartHitInfo(Point point) { HitPoint = point; }
        public Point HitPoint { get; }
    }

    /// <summary>
    /// These event args carry no data. DevExpress's zoom and scroll event args report the axis
    /// ranges before and after the change.
    /// </summary>
    public class ChartZoomEventArgs : EventArgs { }
    public class ChartScrollEventArgs : EventArgs { }
    public delegate void ChartZoomEventHandler(object sender, ChartZoomEventArgs e);
    public delegate void ChartScrollEventHandler(object sender, ChartScrollEventArgs e);
}

namespace DevExpress.XtraCharts.Localization
{
    public enum ChartStringId { DefaultSeriesName }

    public class ChartLocalizer
    {
        static readonly Dictionary<ChartStringId, string> Defaults = new Dictionary<ChartStringId, string>
        {
            { ChartStringId.DefaultSeriesName, "Series" },
        };

        static ChartLocalizer active;

        public static ChartLocalizer Active { get => active ?? (active = new ChartLocalizer()); set => active = value; }

        public virtual string GetLocalizedString(ChartStringId id) => Defaults.TryGetValue(id, out var text) ? text : id.ToString();
    }
}
