using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Jalterex.Gps;
using Jalterex.Mapping;
using tavl.Mapping;

namespace tavl
{
    /// <summary>The objects' transitions: the line from each object's previous position to its new one.</summary>
    public interface ITripsService
    {
        Task DoTripsAndMapCalculation(DataRow row, Tuple<double, double> position, int graphIndex, int mode);

        Task DetailedTripSelectedPathChanged(DataRow row);
    }

    /// <summary>
    /// Keeps each object's last painted position and draws the move to a new position as a line
    /// on the maps (one line per object: the older one is cleared).
    /// </summary>
    public sealed class TripsService : ITripsService
    {
        private static readonly TripsService _instance = new TripsService();
        private readonly Dictionary<int, IGpsLocation> _lastPositions = new Dictionary<int, IGpsLocation>();
        private readonly Dictionary<int, int> _lineIds = new Dictionary<int, int>();

        public static TripsService Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// <paramref name="position"/> is (X, Y): longitude first, latitude second, as the rows
        /// hold them.
        /// </summary>
        public Task DoTripsAndMapCalculation(DataRow row, Tuple<double, double> position, int graphIndex, int mode)
        {
            Draw(row.Field<int>("ObjectId"), new GpsLocation(position.Item2, position.Item1));
            return Task.FromResult(0);
        }

        public void DrawTransition(DataRow row)
        {
            Draw(row.Field<int>("ObjectId"), new GpsLocation(row.Field<double?>("Y") ?? 0, row.Field<double?>("X") ?? 0));
        }

        /// <summary>Centers the maps on the newly focused object.</summary>
        public Task DetailedTripSelectedPathChanged(DataRow row)
        {
            if (row.Table.Columns.Contains("X") && row.Table.Columns.Contains("Y") && !row.IsNull("X") && !row.IsNull("Y"))
            {
                MapsManager.Default.CenterAt(new GpsLocation(row.Field<double>("Y"), row.Field<double>("X")));
            }
            return Task.FromResult(0);
        }

        private void Draw(int objectId, IGpsLocation location)
        {
            IGpsLocation last;
            if (_lastPositions.TryGetValue(objectId, out last)
                && (last.Lat != location.Lat || last.Long != location.Long))
            {
                int oldLineId;
                if (_lineIds.TryGetValue(objectId, out oldLineId))
                {
                    MapsManager.Default.ClearPolyline(oldLineId);
                }
                var line = new Polyline(new List<IGpsLocation> { last, location }, AppConfig.Default.MapLineColor, AppConfig.Default.MapLineWidth);
                _lineIds[objectId] = MapsManager.Default.DrawPolyline(line, false);
            }
            _lastPositions[objectId] = location;
        }
    }
}
