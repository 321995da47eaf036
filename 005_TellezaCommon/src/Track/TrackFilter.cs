using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Telleza.Common.Track.Filters;
using Jalterex.Gps;
using Jalterex.Logging;

namespace Telleza.Common.Track
{
	public sealed class TrackFilter : ITrackFilter
	{
		/// <summary>
		/// The stop speed the track window paints with: slower records count as standing.
		/// </summary>
		public static int MinSpeedField { get; set; }

		private readonly bool _optimize;

		// From config
		private readonly bool _excludeEngineOffPoints;
		private readonly int _minSatellites;
		private readonly double _minDistance;
		private readonly double _minDistanceWhenIgnitionOff;
		private readonly double _maxSpeed;
		private readonly bool _removeFollowingStops;
		private readonly int _stopSpeed;
		private readonly double _skipCasualJumpDistanceWhenIgnitionOff;
		private readonly bool _trackFilterEnabled;

		// Internals
		private DataColumn _ignitionColumn;
		private DataColumn _engineOnColumn;
		private string _speedColumnName;
		private bool _hasEngineOn;
		private DataColumn _latColumn;
		private DataColumn _lngColumn;
		private DataRow _firstRowWithoutIgnition;

		public TrackFilter(bool optimize, AppConfig config)
		{
			_optimize = optimize;

			_excludeEngineOffPoints = config.ExcludeEngineOffPoints;
			_minSatellites = config.MinSatellitesInTrack;
			_minDistance = config.MinDistanceInTrack;
			_minDistanceWhenIgnitionOff = config.MinDistanceInTrackWhenEngineOff;
			_maxSpeed = config.MaxSpeedInTrack;
			_removeFollowingStops = config.RemoveFollowingStops;
			_stopSpeed = config.StopSpeed;
			_skipCasualJumpDistanceWhenIgnitionOff = config.SkipCasualJumpDistanceWhenIgnitionOff;
			_trackFilterEnabled = config.TrackFilterEnabled;
		}

		public void Initialize(DataTable dataTable)
		{
			_ignitionColumn = GetDataSourceColumn(dataTable, InputType.Engine);
			_engineOnColumn = dataTable.Columns["EngineOn"];
			_hasEngineOn = (_engineOnColumn != null);
			_latColumn = dataTable.Columns["Y"] ?? dataTable.Columns["Latitude"];
			_lngColumn = dataTable.Columns["X"] ?? dataTable.Columns["Longitude"];

			SetSpeedColumnName(dataTable.Columns);
		}

		/// <summary>
		/// When filtering is disabled, every row is kept. With optimization off, every row is
		/// kept.
		/// </summary>
		public bool Filter(DataRow dataRow0, DataRow dataRow1, bool isLast)
		{
			if(!_trackFilterEnabled)
				return true;

			if (!_optimize)
				return true;

				// Rows below the minimum satellite count are dropped before any speed or ignition
				// changes are made to them.
				int visibleSatelites = dataRow1.Field<int>("VisibleSatelites");
				if (visibleSatelites < _minSatellites) return false;
				
				int? speed = Speed(dataRow1);
				bool ignitionIsOn = IsIgnitionOn(dataRow1) ?? false;
				
					// Speeds at or below the stop threshold are written back as 0, so later stop
					// checks and stored data see a full stop.
					if (speed != null && speed <= _stopSpeed)
					{
						dataRow1[_speedColumnName] = speed = 0;
					}

				if (!ignitionIsOn)
				{
					// The first row with ignition off is the anchor. Small drift from it while off
					// is reported as standing still.
					if (_firstRowWithoutIgnition == null)
						_firstRowWithoutIgnition = dataRow1;

					double distanceWhenIgnitionOff = GetDistance(_firstRowWithoutIgnition, dataRow1, _latColumn, _lngColumn);
					if (distanceWhenIgnitionOff < _skipCasualJumpDistanceWhenIgnitionOff)
					{
						// A null speed compares false here, so no-fix rows stay null.
						if (speed > 0)
							dataRow1[_speedColumnName] = speed = 0;
					}
				}
				else
				{
					_firstRowWithoutIgnition = null;
				}

				// Do not change code flow: TrackFilter.Speed disables
				// points with speed 255, default optimization method
				// disables points with 255 speed without crossíng data base.
				if (dataRow0 == null)
				{
					return (!ignitionIsOn && _excludeEngineOffPoints)
						? isLast
						: true;
				}

				if (speed == null)
					return false;

				// Filter out stopping points (cannot do earlier,
				// 'cause new point's position depends on previous one)
				if (speed <= _stopSpeed)
				{
					// dataRow0 is the earlier input row even when that row was filtered out.
					int? previousSpeed = Speed(dataRow0);

					if (_removeFollowingStops)
					{
						// In case of two or more stops in a row - we want to include just the first one
						if (previousSpeed != null && previousSpeed > _stopSpeed)
						{
							return true;
						}

						return false;
					}

					// In case of two or more stops in a row - we want to place second one geographically
					// at the first stop's position
					if (previousSpeed != null && previousSpeed <= _stopSpeed)
					{
						// Change coordinates to those of first stop's
						dataRow1[_lngColumn] = dataRow0[_lngColumn];
						dataRow1[_latColumn] = dataRow0[_latColumn];
					}
				}

				double distance = GetDistance(dataRow0, dataRow1, _latColumn, _lngColumn);

				if (0.0 < _maxSpeed)
				{
					var timeDifference = dataRow1.Field<DateTime>("DateTime") - dataRow0.Field<DateTime>("DateTime");
					// Zero elapsed time gives an infinite speed, and the row is dropped whenever
					// the max speed check is on. Units follow GpsUtil.Distance per hour.
					var speedBetweenPoints = distance / timeDifference.TotalHours;

					if (_maxSpeed < speedBetweenPoints)
						return false;
				}

				if (isLast)
				{
					return true;		// Keep the last point
				}

				if (distance < _minDistance)
				{
					return false;		// Remove everything that is closer than the minimum distance from previous one
				}

				return ignitionIsOn ||										// Keep points with ignition ON
					 (!_excludeEngineOffPoints) ||							// Keep points if option "Exclude engine off points" is disabled
					((0.0 < _minDistanceWhenIgnitionOff) &&					// Keep ignition off points if option
					(_minDistanceWhenIgnitionOff < distance));				// "Distance when ignition is OFF" is properly set and
			}																// this point is not closer from previous one than its value

		private static double GetDistance(DataRow dataRow0, DataRow dataRow1, DataColumn latColumn, DataColumn lngColumn)
		{
			double firstRowLat = dataRow0.Field<double>(latColumn);
			double firstRowLng = dataRow0.Field<double>(lngColumn);
			double lastRowLat = dataRow1.Field<double>(latColumn);
			double lastRowLng = dataRow1.Field<double>(lngColumn);

			// GpsUtil.Distance takes longitude before latitude.
			return GpsUtil.Distance(firstRowLng, firstRowLat, lastRowLng, lastRowLat);
		}

		private bool? IsIgnitionOn(DataRow dataRow)
		{
			if (_hasEngineOn)
			{
				return dataRow.Field<bool?>(_engineOnColumn);
			}

			if (_ignitionColumn == null)
			{
				return null;
			}

			// Only double columns are read. A value of 0 means ignition off, any other value means
			// on.
			if (_ignitionColumn.DataType == typeof(double))
			{
				double? ignition = GetDataSourceValue(dataRow, _ignitionColumn);
				return ignition == null ? null : new Nullable<bool>(Math.Abs(ignition.Value) >= 0.00001);
			}

			return null;
		}

		private double? GetDataSourceValue(DataRow dataRow, DataColumn dataColumn)
		{
			if (dataColumn == null)
			{
				return null;
			}

			if (dataColumn.DataType == typeof(double))
			{
				return dataRow.Field<double?>(dataColumn);
			}

			if (dataColumn.DataType == typeof(string))
			{
				string dataValue = dataRow.Field<string>(dataColumn);

				if (dataValue == null)
				{
					return null;
				}

				double converted;

				if (!(double.TryParse(dataValue, NumberStyles.Float, CultureInfo.InvariantCulture, out converted)))
				{
					return null;
				}

				return converted;
			}

			return null;
		}

		private DataColumn GetDataSourceColumn(DataTable dataTable, InputType inputType)
		{
			var clientColumn = dataTable.Columns["ClientId"];
			var objectColumn = dataTable.Columns["ObjectId"];

			// The data source is looked up from the client and object of the first row, so the
			// table is assumed to hold a single object.
			if (dataTable.Rows.Count == 0 || clientColumn == null || objectColumn == null)
			{
				return null;
			}

			DataRow firstRow = dataTable.Rows[0];
			int clientId = firstRow.Field<int>(clientColumn);
			int objectId = firstRow.Field<int>(objectColumn);

			var ioElement = ClientContext.Default.GetObjectClientDataSourceRow(inputType, clientId, objectId);
			string dataSourceName = ioElement != null ? ioElement.Field<string>("Name") : null;

			return String.IsNullOrEmpty(dataSourceName)
				? null
				: dataTable.Columns[dataSourceName];
		}

		private void SetSpeedColumnName(DataColumnCollection columns)
		{
			DataColumn dataColumn = GetSpeedColumn(columns);

			if (dataColumn != null)
			{
				_speedColumnName = dataColumn.ColumnName;
			}
		}

		public static DataColumn GetSpeedColumn(DataColumnCollection columns)
		{
			var speedColumn = columns["Speed"];

			if (speedColumn != null)
			{
				return speedColumn;
			}

			speedColumn = columns["VectorSpeed"];

			if (speedColumn != null)
			{
				return speedColumn;
			}

			// The last resort is any column whose name contains "Speed", in any case.
			return columns.Cast<DataColumn>().
				FirstOrDefault(x => (x.ColumnName.IndexOf("Speed", StringComparison.OrdinalIgnoreCase) != -1));
		}

		private int? Speed(DataRow row)
		{
			// The cast throws if the speed column is not int or is DBNull.
			int speed = (int)row[_speedColumnName];
			return speed != NoGpsFixTrackFilter.NoGpsFixSpeed ? speed : (int?)null;
		}

		#region IDisposable

		public void Dispose()
		{
			// Nothing to do.
		}

		#endregion
	}
}
