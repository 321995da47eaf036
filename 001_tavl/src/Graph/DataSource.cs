/*
 * Describes one measured channel of a tracked object: its units, display format, valid range and
 * optional link to a ClientDataSource. It also owns the chart series and legend check box that
 * draw the channel, and the logic that sums up its values across a set of messages. Message's
 * indexer writes values into it through IsValid, GetValue(double) and
 * MessageIdSortedSessionReadGroups. FrmGraphInfo then reads them back through GetValue(messages)
 * and GetValueTypeString. The unit type, and for volumes the client input type, decide whether a
 * selection is summarised as a range, an average or a delta.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using tavl;
using Telleza.Common;
using tavl.Properties;
using Jalterex.Globalization;

namespace tavl.Graph
{
    public sealed class DataSource
    {
        /// <summary>
        /// Range shows the first and last values, Average shows the mean of the non-null values,
        /// and Delta shows the last non-null value minus the first.
        /// </summary>
        public enum ValueType
        {
            Range,
            Average,
            Delta
        }

        private PaletteEntry _paletteEntry;

        public DataSource()
        { }

        /// <summary>
        /// The defaults for min and max accept any finite value in IsValid, and format "0" rounds
        /// values to whole numbers in GetString.
        /// </summary>
        public DataSource(int dataSourceId, int objectId, string units, double min = double.MinValue, double max = Double.MaxValue, string format = "0", ClientDataSource clientDataSource = null)
        {
            DataSourceId = dataSourceId;
            ObjectId = objectId;
            Units = units;
            Min = min;
            Max = max;
            Format = format;

            ClientDataSource = clientDataSource;
        }

        /// <summary>
        /// Null columns become 0 for the ids, Type, Min and Max, while ClientDataSourceId and
        /// AttributeGroupId stay null. ClientDataSource is not set here.
        /// </summary>
        public DataSource(DataRow dataSourceRow)
        {
            DataSourceId = dataSourceRow.Field<int?>("DataSourceId") ?? 0;
            ObjectId = dataSourceRow.Field<int?>("ObjectId") ?? 0;
            SourceNameId = dataSourceRow.Field<int?>("SourceNameId") ?? 0;
            Units = dataSourceRow.Field<string>("Units");
            Format = dataSourceRow.Field<string>("Format");
            Type = dataSourceRow.Field<short?>("Type") ?? 0;
            Min = dataSourceRow.Field<double?>("Min") ?? 0;
            Max = dataSourceRow.Field<double?>("Max") ?? 0;
            Name = dataSourceRow.Field<string>("Name");

            ClientDataSourceId = dataSourceRow.Field<int?>("ClientDataSourceId");
            AttributeGroupId = dataSourceRow.Field<int?>("AttributeGroupId");
        }

        /// <summary>
        /// The row is read first by the chained constructor, and then the client source is looked
        /// up by the id it read. If the id is null, not in the dictionary, or mapped to null,
        /// ClientDataSource stays null and InputType reports Unspecified.
        /// </summary>
        public DataSource(IDictionary<int, ClientDataSource> clientDataSources, DataRow dataSourceRow) : this(dataSourceRow)
        {
            int? clientDataSourceId = ClientDataSourceId;
            ClientDataSource clientDataSource;
            if (clientDataSourceId != null && (clientDataSources.TryGetValue(clientDataSourceId.Value, out clientDataSource) && clientDataSource != null))
            {
                ClientDataSource = clientDataSource;
            }
        }

        public int DataSourceId { get; set; }
        public int ObjectId { get; set; }
        public int SourceNameId { get; set; }
        public string Units { get; set; }
        public string Format { get; set; }
        public short Type { get; set; }
        public double Min { get; set; }
        public double Max { get; set; }
        public string Name { get; set; }
        public int? ClientDataSourceId { get; set; }
        public int? AttributeGroupId { get; set; }

        public ClientDataSource ClientDataSource { get; set; }
        
        /// <summary>
        /// Used only in GetValueType, to tell fuel counter or calculated volumes (Delta) from other
        /// volumes (Range).
        /// </summary>
        public InputType InputType
        {
            get
            {
                if (ClientDataSource == null)
                {
                    return InputType.Unspecified;
                }

                return ClientDataSource.Type;
            }
        }

        /// <summary>
        /// Set to true by Message's indexer when a valid value is stored. Nothing in this class
        /// clears it again.
        /// </summary>
        public bool HasData { get; set; }

        /// <summary>
        /// The source's values by the id of the message they were read in, in message order.
        /// </summary>
        public SortedDictionary<long, double> MessageIdSortedSessionReadGroups { get; } = new SortedDictionary<long, double>();

        public string FormattedName => HasUnits
            ? String.Format("{0} ({1})", Name, Units)
            : Name;

        /// <summary>
        /// A units string of "-" counts as no units, so FormattedName becomes just Name and
        /// UnitType becomes Unknown.
        /// </summary>
        public bool HasUnits => !String.IsNullOrWhiteSpace(Units) && Units != "-";

        /// <summary>
        /// "%" is checked before parsing. Any other string must parse through UnitsConverter, and
        /// only kilometres, miles, km/h, mph, litres, gallons, L/100km and mpg get a known type;
        /// every other result is Unknown.
        /// </summary>
        public UnitType UnitType
        {
            get
            {
                if (!HasUnits)
                {
                    return UnitType.Unknown;
                }
                if (Units == "%")
                {
                    return UnitType.Percentage;
                }

                Jalterex.Globalization.Units units = default(Jalterex.Globalization.Units);
                if (!UnitsConverter.TryParseUnits(Units, ref units))
                {
                    return UnitType.Unknown;
                }

                switch (units)
                {
                    case Jalterex.Globalization.Units.Km:
                    case Jalterex.Globalization.Units.Mi:
                        return UnitType.Distance;

                    case Jalterex.Globalization.Units.Kmph:
                    case Jalterex.Globalization.Units.Mph:
                        return UnitType.Speed;

                    case Jalterex.Globalization.Units.L:
                    case Jalterex.Globalization.Units.Gal:
                    case Jalterex.Globalization.Units.Lp100km:
                    case Jalterex.Globalization.Units.Mpg:
                        return UnitType.Volume;

                    default:
                        return UnitType.Unknown;
                }
            }
        }

        private Series _series;
        /// <summary>
        /// Created on first access with the FormattedName of that moment, so a later change to Name
        /// or Units does not rename an existing series.
        /// </summary>
        public Series Series => _series ?? (_series = new Series(FormattedName, ViewType.SwiftPlot));

        /// <summary>
        /// Null if the series view is not a SwiftPlotSeriesView; Axis checks for this.
        /// </summary>
        public SwiftPlotSeriesView View => Series.View as SwiftPlotSeriesView;

        private CheckEdit _legendControl;
        /// <summary>
        /// Rebuilt whenever the cached control is missing or disposed. The new control's text,
        /// check state and colour are bound to the series name, visibility and view colour, so
        /// ticking the box shows or hides the series. Tag points back to this DataSource.
        /// </summary>
        public CheckEdit LegendControl
        {
            get
            {
                if (_legendControl == null || _legendControl.Disposing || _legendControl.IsDisposed)
                {
                    var control = new CheckEdit();
                    control.DataBindings.Add("Text", Series, "Name", false, DataSourceUpdateMode.OnPropertyChanged, false);
                    control.DataBindings.Add("Checked", Series, "Visible", false, DataSourceUpdateMode.OnPropertyChanged, false);
                    control.DataBindings.Add("ForeColor", Series.View, "Color", false, DataSourceUpdateMode.OnPropertyChanged);
                    control.Tag = this;
                    _legendControl = control;
                }

                return _legendControl;
            }
        }

        public PaletteEntry PaletteEntry
        {
            get { return _paletteEntry; }
            // Assigning the same entry again does nothing. A new entry also recolours the series
            // view.
            set
            {
                if (_paletteEntry != value)
                {
                    _paletteEntry = value;
                    Series.View.Color = value.Color;
                }
            }
        }

        /// <summary>
        /// Returns null when the view is not a swift plot or its Y axis is not a secondary axis,
        /// and a set is ignored when there is no swift-plot view.
        /// </summary>
        public SwiftPlotDiagramSecondaryAxisY Axis
        {
            get
            {
                SwiftPlotSeriesView view = View;
                if (view == null)
                {
                    return null;
                }

                return view.AxisY as SwiftPlotDiagramSecondaryAxisY;
            }
            set
            {
                SwiftPlotSeriesView view = View;
                if (view != null)
                {
                    view.AxisY = value;
                }
            }
        }

        /// <summary>
        /// Both bounds are inclusive. With Min 0 and Max 100, the value 100 is valid, 100.1 is not,
        /// and null is never valid.
        /// </summary>
        public bool IsValid(double? value)
        {
            return value != null && Min <= value && value <= Max;
        }

        /// <summary>
        /// Example: units "km" give Distance, so the result is Delta. Units "L" give Delta only
        /// when the client input is a fuel counter or a calculated fuel input, and Range otherwise.
        /// Units "%" and unknown units give Range.
        /// </summary>
        public ValueType GetValueType()
        {
            switch (UnitType)
            {
                case UnitType.Distance:
                    return ValueType.Delta;

                case UnitType.Speed:
                    return ValueType.Average;

                case UnitType.Percentage:
                    return ValueType.Range;

                case UnitType.Volume:
                    switch (InputType)
                    {
                        case InputType.FuelInputCalculated:
                        case InputType.FuelInputCounter:
                            return ValueType.Delta;

                        default:
                            return ValueType.Range;
                    }

                default:
                    return ValueType.Range;
            }
        }

        /// <summary>
        /// Returns the localised name of the value type; FrmGraphInfo adds it to the caption only
        /// when more than one message is shown.
        /// </summary>
        public string GetValueTypeString()
        {
            ValueType valueType = GetValueType();
            switch (valueType)
            {
                case ValueType.Average:
                    return Resources.DataSourceValueTypeAverage;

                case ValueType.Delta:
                    return Resources.DataSourceValueTypeDelta;

                case ValueType.Range:
                    return Resources.DataSourceValueTypeRange;

                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Clamps to [Min, Max] before converting from Units to the current display units. With Min
        /// 0 and Max 100, an input of 150 is converted as 100.
        /// </summary>
        public double GetValue(double value)
        {
            if (value < Min)
            {
                return AppConfig.CurrentDisplayUnitsConverter.DisplayUnitsFrom(Units, Min);
            }
            if (value > Max)
            {
                return AppConfig.CurrentDisplayUnitsConverter.DisplayUnitsFrom(Units, Max);
            }

            return AppConfig.CurrentDisplayUnitsConverter.DisplayUnitsFrom(Units, value);
        }

        /// <summary>
        /// The table needs a "GpsTime" column for the arguments and a column named exactly like
        /// Name for the values. Tag lets chart code get back to this DataSource from the series.
        /// </summary>
        public void BindToData(DataTable messageDataTable)
        {
            Series.BindToData(messageDataTable, "GpsTime", Name);
            Series.ArgumentScaleType = ScaleType.DateTime;
            Series.Tag = this;
        }

        /// <summary>
        /// Dispatches on GetValueType. The range and delta paths take an ICollection because they
        /// need First/Last or Count.
        /// </summary>
        public string GetValue(ICollection<Message> messages)
        {
            switch (GetValueType())
            {
                case ValueType.Average:
                    return GetAverageValue(messages);

                case ValueType.Delta:
                    return GetDeltaValue(messages);

                case ValueType.Range:
                    return GetRangeValue(messages);

                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Needs at least one message, because First throws on an empty collection. It uses the
        /// first and last messages themselves, not the first and last non-null values, so a message
        /// with no value shows as NaN text. A single message gives one value and no range.
        /// </summary>
        private string GetRangeValue(ICollection<Message> messages)
        {
            Message firstMessage = messages.First();
            Message lastMessage = messages.Last();

            string firstString = GetString(firstMessage[this]);
            string lastString = GetString(lastMessage[this]);
            if (messages.Count == 1)
            {
                if (HasUnits)
                {
                    return String.Format("{0} ({1})", firstString, Units);
                }

                return String.Format("{0}", firstString);
            }

            if (HasUnits)
            {
                // The units are placed after both ends, as in "10 (km) - 25 (km)".
                return String.Format("{0} ({2}) - {1} ({2})", firstString, lastString, Units);
            }

            return String.Format("{0} - {1}", firstString, lastString);
        }

        private string GetAverageValue(IEnumerable<Message> messages)
        {
            var value = double.NaN;
            try
            {
                // Missing values are skipped. If none are left, Average throws
                // InvalidOperationException, which is caught so that the value stays NaN.
                value = messages.Select(x => x[this]).Where(x => x != null).Select(x => (double) x).Average();
            }
            catch (InvalidOperationException)
            { }

            if (HasUnits)
            {
                return String.Format("{0} ({1})", GetString(value), Units);
            }

            return String.Format("{0}", GetString(value));
        }

        private string GetDeltaValue(ICollection<Message> messages)
        {
            // The first and last non-null values are looked up on their own, so gaps at either end
            // are skipped.
            double? firstValue = messages.Select(x => x[this]).FirstOrDefault(x => x != null);
            double? lastValue = messages.Select(x => x[this]).LastOrDefault(x => x != null);

            // The subtraction binds before ??, so NaN is used when either end is null. Example: a
            // first value of 120.5 and a last of 135.0 give 14.5.
            var value = lastValue - firstValue ?? Double.NaN;
            if (HasUnits)
            {
                return String.Format("{0} ({1})", GetString(value), Units);
            }

            return String.Format("{0}", GetString(value));
        }

        /// <summary>
        /// A non-blank Format is applied with the current culture. An empty Format uses the current
        /// culture's default, and any exception while formatting falls back to the invariant
        /// culture.
        /// </summary>
        public string GetString(double value)
        {
            try
            {
                if (!String.IsNullOrWhiteSpace(Format))
                {
                    return value.ToString(Format);
                }

                return value.ToString(CultureInfo.CurrentCulture);
            }
            catch
            {
                return value.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// A missing value is formatted as NaN through the same Format path.
        /// </summary>
        public string GetString(double? value)
        {
            if (value == null)
            {
                return GetString(double.NaN);
            }

            return GetString(value.Value);
        }
    }
}
