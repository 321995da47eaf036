/*
 * Turns pairs of consecutive track rows into map line segments. TrackColoringMapping draws a
 * segment between the two rows' positions using the configured color and width.
 * IgnitionBasedColoringMapping recolors each segment from speed and ignition columns. Initialize
 * must be called with the track table before Map, so that the subclass knows which columns to
 * read.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using JetBrains.Annotations;
using Telleza.Common.Track;
using Jalterex.Gps;
using Jalterex.Mapping;

namespace tavl.Filtering
{
    public abstract class TrackColoringMapping : IFilterMapping<LineSegment>, System.IDisposable
    {
        private readonly int _mapLineWidth;
        private readonly Color _mapLineColor;

        [UsedImplicitly]
        protected TrackColoringMapping(Color mapLineColor, int mapLineWidth)
        {
            _mapLineColor = mapLineColor;
            _mapLineWidth = mapLineWidth;
        }

        protected TrackColoringMapping(AppConfig config) :
            this(config.MapLineColor, config.MapLineWidth)
        {
            // The chained constructor has already stored this value, so the repeated assignment
            // leaves the color unchanged.
            _mapLineColor = config.MapLineColor;
        }

        protected int DefaultLineWidth => _mapLineWidth;

        protected Color DefaultLineColor => _mapLineColor;

        public virtual void Initialize(DataTable dataTable)
        {
        }

        public LineSegment Map(DataRow dataRow0, DataRow dataRow1)
        {
            // Only the first row is checked here. A null second row reaches GetLocation, so
            // callers must supply a non-null second row whenever the first is non-null.
            if (dataRow0 == null)
            {
                return null;
            }
            return CreateSegment(dataRow0, dataRow1);
        }

        protected virtual LineSegment CreateSegment(DataRow dataRow0, DataRow dataRow1)
        {
            var location0 = GetLocation(dataRow0);
            var location1 = GetLocation(dataRow1);
            return new LineSegment(location0, location1, _mapLineColor, _mapLineWidth);
        }

        private static GpsLocation GetLocation(DataRow dataRow)
        {
            // Y is passed first and X second. Field<double> and Field<int> throw
            // InvalidCastException when the cell holds DBNull.
            return new GpsLocation(dataRow.Field<double>("Y"), dataRow.Field<double>("X"), dataRow.Field<int>("Altitude"), dataRow);
        }

        public virtual void Dispose()
        {
        }
    }

    public class IgnitionBasedColoringMapping : TrackColoringMapping
    {
        protected string SpeedColumnName;
        protected string IgnitionColumnName;

        public IgnitionBasedColoringMapping(AppConfig config) : base(config)
        {
        }

        public override void Initialize(DataTable dataTable)
        {
            base.Initialize(dataTable);
            // Exact column names are tried first, then the first column whose name contains
            // "speed" in any case, and null if none matches. For example, columns X, Y and
            // GpsSpeed yield "GpsSpeed".
            SpeedColumnName = GetSpeedColumnName(dataTable.Columns);
            IgnitionColumnName = GetIgnitionColumnName(dataTable.Columns);
        }

        private static string GetSpeedColumnName(DataColumnCollection columns)
        {
            if (columns.Contains("Speed")) return "Speed";
            if (columns.Contains("VectorSpeed")) return "VectorSpeed";
            return columns.Cast<DataColumn>()
                .Select(x => x.ColumnName)
                .FirstOrDefault(c => c.IndexOf("speed", System.StringComparison.InvariantCultureIgnoreCase) > -1);
        }

        private static string GetIgnitionColumnName(DataColumnCollection columns)
        {
            if (columns.Contains("EngineOn")) return "EngineOn";
            if (columns.Contains("Ignition")) return "Ignition";
            // The fallback searches for "moving", not "ignition".
            return columns.Cast<DataColumn>()
                .Select(x => x.ColumnName)
                .FirstOrDefault(c => c.IndexOf("moving", System.StringComparison.InvariantCultureIgnoreCase) > -1);
        }

        protected override LineSegment CreateSegment(DataRow dataRow0, DataRow dataRow1)
        {
            var ls = base.CreateSegment(dataRow0, dataRow1);
            // Only the color is replaced, so the width stays at the configured default.
            ls.Color = GetColor(dataRow0, dataRow1);
            return ls;
        }

        protected virtual Color GetColor(DataRow dataRow0, DataRow dataRow1)
        {
            // Without a speed column the default color is used and ignition is never consulted.
            if (string.IsNullOrEmpty(SpeedColumnName))
            {
                return DefaultLineColor;
            }
            // The cells must hold boxed ints, because the direct cast throws on any other type or
            // DBNull. A speed of 255 in either row gives OrangeRed before ignition is checked. For
            // example, speeds 40 and 255 give OrangeRed whatever the ignition state.
            var speed0 = (int)dataRow0[SpeedColumnName];
            var speed1 = (int)dataRow1[SpeedColumnName];
            if (speed0 == 255 || speed1 == 255)
            {
                return Color.OrangeRed;
            }
            if (string.IsNullOrEmpty(IgnitionColumnName))
            {
                return DefaultLineColor;
            }
            // Field<bool?> reads DBNull as null, which never counts as off.
            var ignition0 = dataRow0.Field<bool?>(IgnitionColumnName);
            var ignition1 = dataRow1.Field<bool?>(IgnitionColumnName);
            // Gray requires an explicit false in both rows. For example, false and null give the
            // default color.
            if (ignition0.HasValue && !ignition0.Value && ignition1.HasValue && !ignition1.Value)
            {
                return Color.Gray;
            }
            return DefaultLineColor;
        }
    }
}
