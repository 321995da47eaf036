/*
 * Builds immutable descriptions of data sources from the tables of a DataSet and turns raw numeric
 * readings into display strings. FromDataSet joins each DataSource row with its optional client
 * data source row and that client's interpretation ranges. It drops rows with no data when
 * trailers are hidden, and rows with a blank name. FormatValue range-checks a reading and, when
 * the source interprets values, returns the meaning of the matching range. Otherwise it formats
 * the number, converting it to display units when the source has units. Interpretation holds one
 * half-open value range and its meaning.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using Telleza.Common;
using Jalterex.Globalization;

namespace tavl.Formatting.Common
{
    /// <summary>
    /// Each field is set once in the constructor and never changes, so an instance can be shared
    /// freely between callers.
    /// </summary>
    [DebuggerDisplay("{Name} {Units} (#{Id} - Object: {ObjectId})")]
    public sealed class DataSource
    {
        private readonly int _id;
        private readonly int _objectId;
        private readonly string _name;
        private readonly string _units;
        private readonly string _format;
        private readonly double _min;
        private readonly double _max;
        private readonly string _clientDataSourceName;
        private readonly InputType _type;
        private readonly bool _interpret;
        private readonly IEnumerable<Interpretation> _interpretations;
        private readonly int _sourceNameId;

        public DataSource(int id, int objectId, int sourceNameId, string name, string units, string format, double min, double max, string clientDataSourceName, InputType type, bool interpret,
            IEnumerable<Interpretation> interpretations)
        {
            _id = id;
            _objectId = objectId;
            _sourceNameId = sourceNameId;
            _name = name;
            // Units are trimmed, and empty or "-" units become null, which FormatValue reads as a
            // unitless value; for example " km/h " is stored as "km/h", while null, "  " and "-"
            // are all stored as null.
            units = (units == null) ? string.Empty : units.Trim();
            if (units.Length == 0 || units == "-")
                units = null;
            _units = units;
            _format = format;
            _min = min;
            _max = max;
            _clientDataSourceName = clientDataSourceName;
            _type = type;
            _interpret = interpret;
            _interpretations = interpretations;
        }
        public int Id
        {
            get { return _id; }
        }
        public int ObjectId
        {
            get { return _objectId; }
        }
        public int SourceNameId
        {
            get { return _sourceNameId; }
        }
        public string Name
        {
            get { return _name; }
        }
        public string Units
        {
            get { return _units; }
        }
        public string Format
        {
            get { return _format; }
        }
        public double Min
        {
            get { return _min; }
        }
        public double Max
        {
            get { return _max; }
        }
        public InputType Type
        {
            get { return _type; }
        }
        public string ClientDataSourceName
        {
            get { return _clientDataSourceName; }
        }
        /// <summary>
        /// Both bounds are inclusive: with Min 0 and Max 100, both 0 and 100 pass and 100.5 fails;
        /// NaN fails because every comparison with NaN is false.
        /// </summary>
        public bool IsValid(double value)
        {
            return _min <= value && value <= Max && value.IsNotNaN();
        }
        /// <summary>
        /// An out-of-range reading gives null, so callers get no text instead of a formatted
        /// invalid value.
        /// </summary>
        public string FormatValue(double value, DisplayUnitsConverter converter)
        {
            if (!IsValid(value))
                return null;
            if (_interpret)
            {
                // Ranges are half-open, with the lower bound included and the upper bound
                // excluded, and the first match wins; FromDataSet sorts them by Min. Example: with
                // [0,1) "Off" and [1,2) "On", 1.0 gives "On". A value in no range, or a match
                // whose meaning is null, falls through to numeric formatting.
                string possibleInterpretation = _interpretations.Where(x => x.Min <= value && value < x.Max).Select(x => x.Meaning).FirstOrDefault();
                if (possibleInterpretation != null)
                    return possibleInterpretation;
            }
            string units = _units;
            string format = _format;
            // Without units the number is formatted with the source's format string alone, with no
            // conversion.
            if (units == null)
                return value.ToString(format);
            // The value is converted from its stored unit and shown with the name of the unit it
            // is converted to. A unit string the converter does not recognise comes back as
            // Units.None; it is then kept as written, and the value as it is.
            var origUnits = converter.GetUnits(units);
            var shownUnits = converter.UnitsConverter.FindDestinationUnits(origUnits);
            if (shownUnits != Jalterex.Globalization.Units.None)
                units = converter.LocalizedUnitsStringFromUnits(shownUnits);
            return converter.DisplayUnitsFrom(origUnits, value).ToString(format) + " " + units;
        }
        public static IEnumerable<DataSource> FromDataSet(DataSet dataSet)
        {
            // Trailers are shown only when both the configuration flag and the current user's
            // right allow it. Otherwise the distinct DataSourceId values found in the DATA table
            // become the filter for the sources built below.
            var showTrailers = AppConfig.Default.ShowTrailers && UserRights.GetInstance().CanUseTrailers();
            var dataSourceIds = new HashSet<int>();
            if (!showTrailers)
                dataSourceIds = (from x in dataSet.GetTable("DATA")
                                 select x.Field<int>("DataSourceId") into x
                                 group x by x).Select(x => x.Key).ToHashSet();

            // ClientDataSourceId, DataSourceInterpretation
            var interpretations = (from x in dataSet.GetTable("DataSourceInterpretation")
                                   select new { DataSourceInterpretationId = x.Field<int>("DataSourceInterpretationId"), ClientDataSourceId = x.Field<int>("ClientDataSourceId"),
                                       Min = x.Field<double>("MinValue"), Max = x.Field<double>("MaxValue"), Meaning = x.Field<string>("Meaning") } into x
                                   group new Interpretation(x.Min, x.Max, x.Meaning) by x.ClientDataSourceId into x
                                   select new { ClientDataSourceId = x.Key,
                                       Interpretations = x.OrderBy(y => y.Min).ToArray()}).ToDictionary(x => x.ClientDataSourceId, x => x.Interpretations);

            // ClientDataSourcId, ClientDataSource
            var clientDataSources = (from y in dataSet.GetTable("ClientDataSource")
                let clientDataSourceId = y.Field<int>("ClientDataSourceId")
                let clientId = y.Field<int>("ClientId")
                let name = y.Field<string>("Name")
                let type = y.Field<short>("Type")
                let interpret = y.Field<bool>("Interpret")
                let synthesize = y.Field<bool>("Synthesize")
                let VDSDL = y.Field<string>("VDSDL")
                let digital = y.Field<bool?>("Digital")
                select new { Id = clientDataSourceId, ClientId = clientId, Name = name, Type = (InputType)type, Interpret = interpret, Synthesize = synthesize, Digital = digital ?? false, VDSDL = VDSDL}
                ).ToDictionary(x => x.Id, x => new {x.Name, x.Type, x.Interpret});

            // Interpretation rows are grouped per ClientDataSourceId and sorted by Min, and client
            // data sources are keyed by their id; ToDictionary throws if either table repeats a
            // key. Each DataSource row that passes the trailer filter then yields one DataSource
            // joined with those lookups.
            var dataSources = (from x in dataSet.GetTable("DataSource")

                let dataSourceId = x.Field<int>("DataSourceId")
                let objectId = x.Field<int>("ObjectId")
                let name = x.Field<string>("Name")
                let units = x.Field<string>("Units")
                let format = x.Field<string>("Format")
                let min = x.Field<double>("Min")
                let max = x.Field<double>("Max")
                let srcNameId = x.Field<int>("SourceNameId")
                let cliDataSourceId = x.Field<int?>("ClientDataSourceId")
                select new {DataSourceId = dataSourceId, ObjectId = objectId, Name = name, Units = units, Format = format, Min = min, Max = max, SourceNameId = srcNameId, ClientDataSourceId = cliDataSourceId}
                ).Where(x => showTrailers || dataSourceIds.Contains(x.DataSourceId))
                .Select(x =>
                {
                    // A row without a ClientDataSourceId is looked up with int.MinValue. When the
                    // lookup gives null, the defaults below apply: type 0, no interpretation and
                    // an empty client name.
                    var cliDataSource = clientDataSources.GetValue(x.ClientDataSourceId ?? int.MinValue);
                    InputType cliDataSourceType = 0;
                    bool cliDataSourceInterpret = false;
                    string cliDataSourceName = string.Empty;
                    if (cliDataSource != null)
                    {
                        cliDataSourceType = cliDataSource.Type;
                        cliDataSourceInterpret = cliDataSource.Interpret;
                        cliDataSourceName = cliDataSource.Name;
                    }

                    IEnumerable<Interpretation> sourceInterpretations = Enumerable.Empty<Interpretation>();
                    // Interpretations are attached only when the client data source has Interpret
                    // set and has rows in DataSourceInterpretation. Otherwise an empty sequence is
                    // passed and FormatValue finds no match.
                    if (cliDataSourceInterpret && x.ClientDataSourceId != null && interpretations.TryGetValue(x.ClientDataSourceId.Value, out Interpretation[] clientInterpretations))
                        if (clientInterpretations != null)
                            sourceInterpretations = clientInterpretations;

                    // Sources with a blank name are filtered out after construction. ToArray
                    // materialises the result, so the joins run once rather than on every
                    // enumeration.
                    return new DataSource(x.DataSourceId, x.ObjectId, x.SourceNameId,
                        x.Name, x.Units, x.Format, x.Min, x.Max, cliDataSourceName, cliDataSourceType, cliDataSourceInterpret, sourceInterpretations);
                }).Where(x => !string.IsNullOrWhiteSpace(x.Name)).ToArray();
            return dataSources;
        }

        /// <summary>
        /// Sources whose SourceNameId is 78, and sources of type ObjectID, count as invalid; every
        /// other source is valid.
        /// </summary>
        public static bool IsValidDataSource(DataSource dataSource)
        {
            if (dataSource.SourceNameId == 78)
            {
                return false;
            }
            if (dataSource.Type == InputType.ObjectID)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// An immutable pairing of a value range, Min inclusive and Max exclusive, with the text
    /// DataSource.FormatValue shows for readings inside it.
    /// </summary>
    public sealed class Interpretation
    {
        private readonly double _min;
        private readonly double _max;
        private readonly string _meaning;
        public Interpretation(double min, double max, string meaning)
        {
            _min = min;
            _max = max;
            _meaning = meaning;
        }
        public double Min
        {
            get { return _min; }
        }
        public double Max
        {
            get { return _max; }
        }
        public string Meaning
        {
            get { return _meaning; }
        }
    }
}
