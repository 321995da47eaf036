/*
 * Turns a messages DataSet for one tracked object into a flat, display-ready DataTable with one
 * row per kept message. Each column carries, in its ExtendedProperties, a value selector fed with
 * the message id, the message row and that message's data-source values, plus a format function
 * and a band. Building runs in a fixed order: filter GPS jumps, snapshot options from settings,
 * user rights and the tables present, then add columns. LoadData then evaluates the selectors in
 * GPS-time order, drops filtered rows, fills gaps and removes columns that stayed empty. Optional
 * median speed filtering and rewind follow, and the options are stored on the table so
 * HasOptionsChanged can decide whether to rebuild.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using tavl.Camera;
using tavl.Properties;
using Telleza.Common;
using Telleza.Common.Track;
using Telleza.Common.Track.Filters;
using Jalterex.Globalization;
using DataSets = Telleza.Common.Reporting.DataSets;
using Units = Jalterex.Globalization.Units;

namespace tavl.UserControls
{
	public static class TrackDataFormatter
	{
		#region Types

		/// <summary>
		/// Groups columns for display; GetColumnBandName maps each value to the band name consumers
		/// see.
		/// </summary>
		private enum BandType
		{
			Object = 0,
			Driver = 1,
			Tacho = 2,
			Trailer = 3
		}

		/// <summary>
		/// One data source of the tracked object or of a trailer, with its valid range, display
		/// format, units and optional value-to-text ranges.
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("{Name} {Units} (#{Id} - Object: {ObjectId})")]
		public sealed class DataSource
		{
			private readonly int _id;
			private readonly int _objectId;
			private readonly string _name;
			private readonly string _units;
			private readonly string _format;
			private readonly double _min;
			private readonly double _max;
			private readonly InputType _type;
			private readonly bool _interpret;
			/// <summary>
			/// Ranges sorted by Min in GetDataSources; consulted only when _interpret is true,
			/// otherwise an empty sequence.
			/// </summary>
			private readonly IEnumerable<Interpretation> _interpretations;
			/// <summary>
			/// Orders event debug sources and stands in for the name when Name is null;
			/// IsValidDataSource also filters on it.
			/// </summary>
			private readonly int _sourceNameId;

			public DataSource(int id, int objectId, int sourceNameId, string name, string units, string format, double min, double max, InputType type, bool interpret, IEnumerable<Interpretation> interpretations)
			{
				_id = id;
				_objectId = objectId;
				_name = name;
				_units = units;
				_format = format;
				_min = min;
				_max = max;
				_type = type;
				_interpret = interpret;
				_interpretations = interpretations;
				_sourceNameId = sourceNameId;
			}

			public int Id
			{
				get { return _id; }
			}

			public int ObjectId
			{
				get { return _objectId; }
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
			public int SourceNameId
			{
				get { return _sourceNameId; }
			}

			/// <summary>
			/// Returns null for values outside the inclusive [Min, Max] range, so out-of-range
			/// readings show as blank. Next comes the first interpretation whose half-open range
			/// [Min, Max) holds the value. Example: ranges [0,1)→"Off" and [1,2)→"On" turn 1.0 into
			/// "On", while 2.0 matches neither and falls through to numeric formatting.
			/// </summary>
			public string FormatValue(double value, DisplayUnitsConverter displayUnitsConverter)
			{
				if (value < _min || _max < value)
					return null;

				if (_interpret)
				{
					// FirstOrDefault yields null when no range matches, which sends the value on
					// to the numeric path below.
					var interpritation = _interpretations
														.Where(x => x.Min <= value && value < x.Max)
														.Select(x => x.Meaning).FirstOrDefault();
					if (interpritation != null)
						return interpritation;
				}

				// Null units and "-" both mean a unitless value, printed as stored. Any other unit
				// string is converted to the user's measurement system first.
				return _units == null || _units == "-"
						   ? value.ToString(_format)
						   : displayUnitsConverter.DisplayUnitsFrom(_units, value).ToString(_format);
			}
		}

		/// <summary>
		/// Immutable snapshot of every setting that shapes the table. It is compared by value so a
		/// stored table can be checked against freshly read settings.
		/// </summary>
		public sealed class Options : IEquatable<Options>
		{
			private readonly bool _rememberLastKnownValue;
			private readonly MeasurementSystem _measurementSystem;
			private readonly bool _isAdvanced;
			private readonly bool _excludeEngineOffPoints;
			private readonly short _stopSpeed;
			private readonly bool _showIButtons;
			private readonly bool _showRfid;
			private readonly bool _showTachographData;
			private readonly bool _useMedianTrackSpeedFilter;
			private readonly bool _showRewind;
			private readonly int _minSatellites;
			private readonly bool _showObjectActivity;
			private readonly bool _showTrailerInfo;
			private readonly bool _showDebugInfo;
			private readonly bool _showEventDebugInfo;
			private readonly DisplayUnitsConverter _converter;
			#region Constructors (1) 

			private Options(bool rememberLastKnownValue, MeasurementSystem measurementSystem, bool isAdvanced, bool excludeEngineOffPoints, short stopSpeed, bool showIButtons, bool showRfid, bool showTachographData, bool useMedianTrackSpeedFilter, bool showRewind, int minSatellites, bool showObjectActivity, bool showTrailerInfo, bool showDebugInfo, bool showEventDebugInfo)
			{
				_rememberLastKnownValue = rememberLastKnownValue;
				_measurementSystem = measurementSystem;
				_isAdvanced = isAdvanced;
				_excludeEngineOffPoints = excludeEngineOffPoints;
				_stopSpeed = stopSpeed;
				_showIButtons = showIButtons;
				_showRfid = showRfid;
				_showTachographData = showTachographData;
				_useMedianTrackSpeedFilter = useMedianTrackSpeedFilter;
				_showRewind = showRewind;
				_minSatellites = minSatellites;
				_showObjectActivity = showObjectActivity;
				_showTrailerInfo = showTrailerInfo;
				_showDebugInfo = showDebugInfo;
				_showEventDebugInfo = showEventDebugInfo;


				// The converter is derived from the measurement system alone, which is why Equals
				// and GetHashCode compare the system and leave the converter out.
				_converter = new DisplayUnitsConverter(_measurementSystem);
			}

			#endregion Constructors 

			#region Properties (4) 

			/// <summary>
			/// Each display flag combines a setting or user right with a check that the needed
			/// table or column exists in this dataset. The same settings can therefore give
			/// different options for different datasets.
			/// </summary>
			public static Options CreateOptions(DataSet messagesDataSet, bool isAdvanced)
			{
				var measurementSystem = AppConfig.Default.MeasurementSystem;
				var excludeEngineOffPoints = AppConfig.Default.ExcludeEngineOffPoints;
				var stopSpeed = AppConfig.Default.StopSpeed;
				var showIButtons = UserRights.GetInstance().CanUseIButton() && messagesDataSet.Tables.Contains(DataSets.Message.Tables.IButtonData);
				var showRfid = UserRights.GetInstance().CanUseRfid() && messagesDataSet.Tables.Contains(DataSets.Message.Tables.Rfid);
				var showTachographData = AppConfig.Default.ShowTachographData
										 && messagesDataSet.Tables.Contains(DataSets.Message.Tables.TachoData);
				var rememberLastKnownValue = AppConfig.Default.FillTrackEmptyFields;
				var useMedianTrackSpeedFilter = AppConfig.Default.UseMedianTrackSpeedFilter;
				// Rewind is tied directly to the advanced mode; no separate setting controls it.
				var showRewind = isAdvanced;
				var minSatellites = AppConfig.Default.MinSatellitesInTrack;
				var showObjectActivity = UserRights.GetInstance().CanUseObjectActivityReports() && messagesDataSet.Tables[DataSets.Message.Tables.Message].Columns.Contains(DataSets.Message.Columns.Flag);
				var showTrailerInfo = AppConfig.Default.ShowTrailers && UserRights.GetInstance().CanUseTrailers() && messagesDataSet.Tables[DataSets.Message.Tables.ObjectTrailerState].HasData();
				var showDebugInfo = UserRights.GetInstance().CanViewDebugInfo()
									&& messagesDataSet.Tables[DataSets.Message.Tables.Message].HasColumns(DataSets.Message.Columns.Timestamp);
				// Event debug info requires debug info, so it is never on by itself.
				var showEventDebugInfo = showDebugInfo && messagesDataSet.Tables[DataSets.Message.Tables.EventLog].HasData();
				return new Options(rememberLastKnownValue, measurementSystem, isAdvanced, excludeEngineOffPoints, stopSpeed, showIButtons, showRfid, showTachographData, useMedianTrackSpeedFilter, showRewind, minSatellites, showObjectActivity, showTrailerInfo, showDebugInfo, showEventDebugInfo);
			}

			public bool RememberLastKnownValue
			{
				get { return _rememberLastKnownValue; }
			}

			public MeasurementSystem MeasurementSystem
			{
				get { return _measurementSystem; }
			}

			public bool IsAdvanced
			{
				get { return _isAdvanced; }
			}

			public bool ExcludeEngineOffPoints
			{
				get { return _excludeEngineOffPoints; }
			}

			public short StopSpeed
			{
				get { return _stopSpeed; }
			}

			public bool ShowIButtons
			{
				get { return _showIButtons; }
			}

			public bool ShowRfid
			{
				get { return _showRfid; }
			}

			public bool ShowTachographData
			{
				get { return _showTachographData; }
			}

			public bool UseMedianTrackSpeedFilter
			{
				get { return _useMedianTrackSpeedFilter; }
			}

			public DisplayUnitsConverter Converter
			{
				get { return _converter; }
			}

			public bool ShowRewind
			{
				get { return _showRewind; }
			}

			public int MinSatellites
			{
				get { return _minSatellites; }
			}

			public bool ShowObjectActivity
			{
				get { return _showObjectActivity; }
			}

			public bool ShowTrailerInfo
			{
				get { return _showTrailerInfo; }
			}

			public bool ShowDebugInfo
			{
				get { return _showDebugInfo; }
			}

			public bool ShowEventDebugInfo
			{
				get { return _showEventDebugInfo; }
			}

			#endregion Properties 

			public override bool Equals(object obj)
			{
				return Equals(obj as Options);
			}

			/// <summary>
			/// Compares every field except the converter; any differing flag, the stop speed or the
			/// satellite minimum makes the options unequal.
			/// </summary>
			public bool Equals(Options other)
			{
				if (ReferenceEquals(null, other)) return false;
				if (ReferenceEquals(this, other)) return true;
				return _rememberLastKnownValue.Equals(other._rememberLastKnownValue)
					&& _measurementSystem == other._measurementSystem
					&& _isAdvanced.Equals(other._isAdvanced)
					&& _excludeEngineOffPoints.Equals(other._excludeEngineOffPoints)
					&& _stopSpeed == other._stopSpeed
					&& _showIButtons.Equals(other._showIButtons)
					&& _showRfid.Equals(other._showRfid)
					&& _showTachographData.Equals(other._showTachographData)
					&& _useMedianTrackSpeedFilter.Equals(other._useMedianTrackSpeedFilter)
					&& _showRewind.Equals(other._showRewind)
					&& _minSatellites == other._minSatellites
					&& _showObjectActivity == other._showObjectActivity
					&& _showTrailerInfo == other._showTrailerInfo
					&& _showDebugInfo == other._showDebugInfo
					&& _showEventDebugInfo == other._showEventDebugInfo;
			}

			/// <summary>
			/// Classic multiply-by-397-and-XOR combination over the same fields Equals compares.
			/// The unchecked block lets the multiplications wrap instead of throwing on overflow.
			/// </summary>
			public override int GetHashCode()
			{
				unchecked
				{
					var hashCode = _rememberLastKnownValue.GetHashCode();
					hashCode = (hashCode * 397) ^ (int)_measurementSystem;
					hashCode = (hashCode * 397) ^ _isAdvanced.GetHashCode();
					hashCode = (hashCode * 397) ^ _excludeEngineOffPoints.GetHashCode();
					hashCode = (hashCode * 397) ^ _stopSpeed.GetHashCode();
					hashCode = (hashCode * 397) ^ _showIButtons.GetHashCode();
					hashCode = (hashCode * 397) ^ _showRfid.GetHashCode();
					hashCode = (hashCode * 397) ^ _showTachographData.GetHashCode();
					hashCode = (hashCode * 397) ^ _useMedianTrackSpeedFilter.GetHashCode();
					hashCode = (hashCode * 397) ^ _showRewind.GetHashCode();
					hashCode = (hashCode * 397) ^ _minSatellites;
					hashCode = (hashCode * 397) ^ _showObjectActivity.GetHashCode();
					hashCode = (hashCode * 397) ^ _showTrailerInfo.GetHashCode();
					hashCode = (hashCode * 397) ^ _showDebugInfo.GetHashCode();
					hashCode = (hashCode * 397) ^ _showEventDebugInfo.GetHashCode();
					return hashCode;
				}
			}

			/// <summary>
			/// Static object.Equals handles two nulls (equal) and one null (unequal) before it
			/// calls the overridden Equals.
			/// </summary>
			public static bool operator ==(Options left, Options right)
			{
				return Equals(left, right);
			}

			public static bool operator !=(Options left, Options right)
			{
				return !Equals(left, right);
			}
		}

		/// <summary>
		/// Maps the half-open value range [Min, Max) of a data source to display text.
		/// DataSource.FormatValue reads it.
		/// </summary>
		public sealed class Interpretation
		{
			private readonly double _min;
			private readonly double _max;
			private readonly string _meaning;
			#region Constructors (1) 

			public Interpretation(double min, double max, string meaning)
			{
				_min = min;
				_max = max;
				_meaning = meaning;
			}

			#endregion Constructors 

			#region Properties (3) 

			/// <summary>
			/// Min в самой интерпретации
			/// </summary>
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

			#endregion Properties 
		}

		#endregion Types 

		/// <summary>
		/// Central column factory. It stores the selector that LoadData calls for every message,
		/// the formatter used by the public Format, and the band. The selector's third argument is
		/// null for messages with no data-source values, so selectors must handle that.
		/// </summary>
		private static DataColumn AddDataColumn<T>(this DataTable dataTable,
							  BandType band,
							  string columnName,
							  Func<long, DataRow, IDictionary<int, double>, object> valueSelector,
							  Func<object, string> format = null)
		{
			if (columnName == null)
				throw new ArgumentNullException("columnName");

			if (valueSelector == null)
				throw new ArgumentNullException("valueSelector");

			var dataColumn = dataTable.Columns.Add(columnName, typeof(T));
			dataColumn.ExtendedProperties["ValueSelector"] = valueSelector;
			// Without an explicit formatter the column prints ToString of the value, and null for
			// null or DBNull.
			dataColumn.ExtendedProperties["Format"] = format ?? new Func<object, string>(FormatValue);
			dataColumn.ExtendedProperties["Band"] = band;
			return dataColumn;
		}

		private static void AddConstDataColumn<T>(this DataTable dataTable,
											  string columnName,
											  T value,
											  BandType band = BandType.Object)
		{
			// The text is computed once. The formatter ignores its argument and always returns it,
			// with a null value shown as an empty string.
			string s = value == null
						   ? string.Empty
						   : value.ToString();
			AddDataColumn<T>(dataTable, band, columnName, (_, __, ___) => value, x => s);
		}

		private static void AddMessageRowColumn<T>(this DataTable dataTable,
										   string columnName,
										   string originalColumnName = null,
										   Func<object, string> format = null,
										   BandType band = BandType.Object)
		{
			// Copies the value from the source message row, reading originalColumnName when given
			// and otherwise the column's own name.
			AddDataColumn<T>(dataTable, band, columnName, (_, row, __) => row[originalColumnName ?? columnName], format);
		}

		/// <summary>
		/// Builds one column for a data source. Camera images get a fixed column name and an int
		/// value. Other types get "DataSource_&lt;id&gt;", and out-of-range values become DBNull so
		/// they count as empty in LoadData.
		/// </summary>
		private static DataColumn AddDataSourceColumn(this DataTable dataTable, DataSource dataSource, DisplayUnitsConverter displayUnitsConverter, BandType band)
		{
			DataColumn dataColumn;
			switch (dataSource.Type)
			{
				case InputType.CameraImage:
					{
						dataColumn = dataTable.AddDataColumn<int>(
							band,
							"_$$CameraImage_Column",
							(_, __, x) => x == null ? DBNull.Value : x.TryGetValue(dataSource.Id, out var value) ? (object)(int)(uint)value : DBNull.Value,
							CameraImageTextService.FormatValue);
					}
					break;
				default:
					{
						var min = dataSource.Min;
						var max = dataSource.Max;

						dataColumn = dataTable.AddDataColumn<double>(
							band,
							"DataSource_" + dataSource.Id,
							(_, __, x) =>
							{
								if (x == null) return DBNull.Value;
								if (!x.TryGetValue(dataSource.Id, out var value)) return DBNull.Value;
								// Uses the same inclusive bounds as DataSource.FormatValue, e.g.
								// Min 0 and Max 100 give DBNull for 100.5.
								if (value < min || max < value) return DBNull.Value;
								return value;
							},
							x => x is double s ? dataSource.FormatValue(s, displayUnitsConverter) : null);
					}
					break;
			}
			// LoadData reads this property to find the ignition column's ordinal.
			dataColumn.ExtendedProperties["DataSource"] = dataSource;
			dataColumn.ExtendedProperties["ClientDataSourceType"] = (int)dataSource.Type;
			return dataColumn;
		}

		private static void AddTrailerColumn(this DataTable dataTable, DataSet messagesDataSet)
		{
			// List of (connection start time, trailer id) pairs kept in the order of the
			// trailer-state table.
			var connectMap = messagesDataSet
				.GetTable(DataSets.Message.Tables.ObjectTrailerState)
				.Select(x => new
				{
					DateFrom = x.Field<DateTime>("DateFrom"),
					TrailerId = x.Field<int?>("TrailerId")
				})
				.Select(x => KeyValuePair.Create(x.DateFrom, x.TrailerId))
				.ToArray();
			var trailerColumn = dataTable.AddDataColumn<int>(
			   BandType.Trailer,
			   "Trailer_TrailerObjectId",
			   (_, x, __) =>
			   {
				   var gpsTime = x.Field<DateTime>(DataSets.Message.Columns.GpsTime);
				   // Takes the last entry in table order whose start is strictly before the GPS
				   // time, so the table must be in ascending time order for this to be the current
				   // trailer. Example: entries 08:00→5 and 12:00→null give 5 at 10:00, and -1 at
				   // 13:00 and at exactly 08:00.
				   var trailerId = connectMap.Where(r => r.Key < gpsTime).Select(r => r.Value).DefaultIfEmpty().Last();
				   return trailerId ?? -1;
			   },
			   x =>
			   {
				   // DBNull, null and non-positive ids, including the -1 sentinel from the
				   // selector, all show the no-trailer text, as does an object without a name.
				   if (x is DBNull)
					   return Resources.Trailer_NoTrailer;

				   var trailerId = (int?)x;

				   if (trailerId == null || trailerId <= 0)
					   return Resources.Trailer_NoTrailer;

				   return ObjectData.Instance.GetObjectName(trailerId.Value, true) ?? Resources.Trailer_NoTrailer;
			   }
		   );
			trailerColumn.Caption = Resources.Trailer;
		}

		private static void AddObjectActivityColumn(this DataTable dataTable)
		{
			dataTable.AddDataColumn<int>(
				BandType.Object,
				"ObjectActivity",
				(_, x, __) =>
				{
					// Shows a value only when the flag's decoded meaning is Activity; any other
					// meaning or a missing flag gives DBNull.
					var flag = x.Field<double?>(DataSets.Message.Columns.Flag);
					if (!flag.HasValue)
						return DBNull.Value;

					var meaning = TMessage.ExtractFlagMeaning(flag.Value);
					if (meaning == TMessageFlag.Activity)
						return TMessage.ExtractFlagValue(flag.Value);

					return DBNull.Value;
				});
		}

		/// <summary>
		/// Status comes from the raw message fields and the ignition source. UpdateStatusField
		/// recomputes it later from table columns when speeds are median-filtered.
		/// </summary>
		private static void AddStatusDataColumn(this DataTable dataTable, Options options, IList<DataSource> dataSources)
		{
			var stopSpeed = options.StopSpeed;
			var ignitionDataSourceId = GetDataSourceId(dataSources, InputType.DigitalConnection_1);
			dataTable.AddDataColumn<int>(
				BandType.Object,
				"Status",
				(id, row, data) =>
				{
					var speed = row["VectorSpeed"];
					// Missing angle, altitude or satellite counts become 0 through
					// GetValueOrDefault.
					var course = ((int?)row["VectorAngle"]).GetValueOrDefault();
					var altitude = ((int?)row["Altitude"]).GetValueOrDefault();
					var visibleSatellites = ((int?)row["VisibleSatelites"]).GetValueOrDefault();
					// An unknown ignition state, with no ignition source or no value for this
					// message, counts as engine on.
					var engineOn = IsEngineOn(ignitionDataSourceId, data) ?? true;

					return ObjectMessages.GetState(speed, engineOn, stopSpeed, course, altitude, visibleSatellites);
				});
		}

		private static void AddEngineDataColumn(this DataTable dataTable, IList<DataSource> dataSources)
		{
			var ignitionDataSourceId = GetDataSourceId(dataSources, InputType.DigitalConnection_1);

			// Same rule as the status column: unknown ignition counts as on, so this column never
			// holds DBNull.
			dataTable.AddDataColumn<bool>(
				BandType.Object,
				"EngineOn",
				(id, row, data) => IsEngineOn(ignitionDataSourceId, data) ?? true);
		}

		private static void AddIButtonIdColumn(this DataTable dataTable, DataSet messagesDataSet)
		{
			var iButtonData = GetIButtonData(messagesDataSet);
			// No column is added when the dataset has no iButton rows, so an empty column never
			// appears in the first place.
			if (iButtonData.Count <= 0)
				return;

			dataTable.AddDataColumn<long>(
				BandType.Driver,
				"IButton",
				(messageId, _, __) =>
				{
					// Message ids without a key, and keys equal to 0, are both treated as no key
					// and stored as DBNull.
					var buttonId = iButtonData.TryGetValue(messageId, out var value) ? value : 0;
					return buttonId != 0 ? (object)buttonId : DBNull.Value;
				},
				x => DriversService.Default.GetIButtonDriverName((long)x));
		}

		private static void AddRfidColumn(this DataTable dataTable, DataSet messagesDataSet)
		{
			var rfidData = GetRfidData(messagesDataSet);
			if (rfidData.Count <= 0)
				return;

			dataTable.AddDataColumn<long>(
				BandType.Driver,
				"RFID",
				(messageId, _, __) =>
				{
					// Same rule as the iButton column: a missing or zero tag becomes DBNull.
					var buttonId = rfidData.TryGetValue(messageId, out var value) ? value : 0;
					return buttonId != 0 ? (object)buttonId : DBNull.Value;
				},
				x => DriversService.Default.GetRfidDriverName((long)x));
		}

		private static void AddTachoColumns(this DataTable dataTable, DataSet messagesDataSet)
		{
			// One tacho record per message id; ToDictionary throws if a message id appears twice.
			var tachoData = messagesDataSet
				.GetTable(DataSets.Message.Tables.TachoData)
				.Select(x => new
				{
					MessageId = x.Field<long>(DataSets.Message.Columns.MessageId),
					DateTime = x.Field<DateTime>(DataSets.Message.Columns.TachographTime),
					Driver1Id = x.Field<string>(DataSets.Message.Columns.TachoDriver1Id),
					Driver1CardPresent = x.Field<bool?>(DataSets.Message.Columns.Driver1CardPresent),
					Driver1WorkingState = x.Field<byte?>(DataSets.Message.Columns.TachoDriver1WorkingState),
					Driver1TimeRelatedState = x.Field<byte?>(DataSets.Message.Columns.Driver1TimeRelatedState),
					Driver2Id = x.Field<string>(DataSets.Message.Columns.TachoDriver2Id),
					Driver2CardPresent = x.Field<bool?>(DataSets.Message.Columns.Driver2CardPresent),
					Driver2WorkingState = x.Field<byte?>(DataSets.Message.Columns.TachoDriver2WorkingState),
					Driver2TimeRelatedState = x.Field<byte?>(DataSets.Message.Columns.Driver2TimeRelatedState),
					MotionDetected = x.Field<bool?>(DataSets.Message.Columns.VehicleMotionDetected),
					Speed = x.Field<short?>(DataSets.Message.Columns.VehicleSpeed),
					Overspeeding = x.Field<bool?>(DataSets.Message.Columns.Overspeed),
					Distance = x.Field<int?>(DataSets.Message.Columns.TachoOdometer),
					JourneyDistance = x.Field<int?>(DataSets.Message.Columns.DistanceOfCurrentJourney)
				})
				.ToDictionary(x => x.MessageId, x => x);
			dataTable.AddDataColumn<DateTime>(
				BandType.Tacho,
				"Tacho_DateTime",
				(id, _, __) =>
				{
					// Every tacho column follows this pattern: no record, or a null field, gives
					// DBNull, and otherwise the field value.
					var value = tachoData.GetValue(id);
					if (value == null) return DBNull.Value;
					return value.DateTime;
				});

			dataTable.AddDataColumn<string>(
				BandType.Tacho,
				"Tacho_Driver1Id",
				(id, _, __) =>
				{
					var value = tachoData.GetValue(id);
					if (value == null || value.Driver1Id == null)
						return DBNull.Value;

					return value.Driver1Id;
				},
				FormatDriverId);

			dataTable.AddDataColumn<byte>(
				BandType.Tacho,
				"Tacho_Driver1WorkingState",
				(id, _, __) =>
				{
					var value = tachoData.GetValue(id);
					if (value == null || value.Driver1WorkingState == null) return DBNull.Value;
					return value.Driver1WorkingState.Value;
				},
				FormatWorkingState);

			dataTable.AddDataColumn<byte>(
				BandType.Tacho,
				"Tacho_Driver1TimeRelatedState",
				(id, _, __) =>
				{
					var value = tachoData.GetValue(id);
					if (value == null || value.Driver1TimeRelatedState == null) return DBNull.Value;
					return value.Driver1TimeRelatedState.Value;
				},
				FormatTimeRelatedState);

			dataTable.AddDataColumn<bool>(
				BandType.Tacho,
				"Tacho_Driver1CardPresent",
				(id, _, __) =>
				{
					var value = tachoData.GetValue(id);
					if (value == null || value.Driver1CardPresent == null) return DBNull.Value;
					return value.Driver1CardPresent.Value;
				},
				FormatIsCardPresent);

			dataTable.AddDataColumn<string>(
				BandType.Tacho,
				"Tacho_Driver2Id",
				(id, _, __) =>
				{
					var value = tachoData.GetValue(id);
					if (value == null || value.Driver2Id == null)
						return DBNull.Value;

					return value.Driver2Id;
				},
				FormatDriverId);

			dataTable.AddDataColumn<byte>(
				BandType.Tacho,
				"Tacho_Driver2WorkingState",
				(id, _, __) =>
				{
					var value = tachoData.GetValue(id);
					if (value == null || value.Driver2WorkingState == null) return DBNull.Value;
					return value.Driver2WorkingState.Value;
				},
				FormatWorkingState);

			dataTable.AddDataColumn<byte>(
				BandType.Tacho,
				"Tacho_Driver2TimeRelatedState",
				(id, _, __) =>
				{
					var value = tachoData.GetValue(id);
					if (value == null || value.Driver2TimeRelatedState == null) return DBNull.Value;
					return value.Driver2TimeRelatedState.Value;
				},
				FormatTimeRelatedState);

			dataTable.AddDataColumn<bool>(
				BandType.Tacho,
				"Tacho_Driver2CardPresent",
				(id, _, __) =>
				{
					var value = tachoData.GetValue(id);
					if (value == null || value.Driver2CardPresent == null) return DBNull.Value;
					return value.Driver2CardPresent.Value;
				},
				FormatIsCardPresent);

			dataTable.AddDataColumn<bool>(
				BandType.Tacho,
				"Tacho_MotionDetected",
				(id, _, __) =>
				{
					var value = tachoData.GetValue(id);
					if (value == null || value.MotionDetected == null) return DBNull.Value;
					return value.MotionDetected.Value;
				});

			dataTable.AddDataColumn<byte>(
				BandType.Tacho,
				"Tacho_Speed",
				(id, _, __) =>
				{
					var value = tachoData.GetValue(id);
					if (value == null || value.Speed == null) return DBNull.Value;
					return value.Speed.Value;
				});

			dataTable.AddDataColumn<bool>(
				BandType.Tacho,
				"Tacho_Speeding",
				(id, _, __) =>
				{
					var value = tachoData.GetValue(id);
					if (value == null || value.Overspeeding == null) return DBNull.Value;
					return value.Overspeeding.Value;
				});

			dataTable.AddDataColumn<int>(
				BandType.Tacho,
				"Tacho_Odometer",
				(id, _, __) =>
				{
					var value = tachoData.GetValue(id);
					if (value == null || value.Distance == null) return DBNull.Value;
					return value.Distance.Value;
				});

			dataTable.AddDataColumn<int>(
				BandType.Tacho,
				"Tacho_JourneyDistance",
				(id, _, __) =>
				{
					var value = tachoData.GetValue(id);
					if (value == null || value.JourneyDistance == null) return DBNull.Value;
					return value.JourneyDistance.Value;
				});
		}

		/// <summary>
		/// Decides whether an empty cell may take the previous row's value. Camera images and debug
		/// columns never carry over, and trailer data columns do not carry over across a trailer
		/// change.
		/// </summary>
		private static bool CanRememberLastKnownValue(this DataColumn dataColumn, bool hasTrailerChanged)
		{
			if (dataColumn.ColumnName == "_$$CameraImage_Column")
			{
				return false;
			}
			if (dataColumn.ColumnName.StartsWith("__DebugInfo_"))
			{
				return false;
			}
			if (true.Equals(dataColumn.ExtendedProperties["Trailer"]) && hasTrailerChanged)
			{
				return false;
			}
			return true;
		}

		private static void AddDebugInfo(this DataTable dataTable, DataSet messageDataSet, IEnumerable<DataSource> dataSources, bool showEventDebugInfo)
		{
			// Raw message timestamp, shown only with debug info on.
			dataTable.AddDataColumn<DateTime>(
				BandType.Object,
				"__DebugInfo_Timestamp",
				(_, x, __) => x["Timestamp"]);
			dataTable.AddDataColumn<TimeSpan>(
				BandType.Object,
				"__DebugInfo_MessageLatency",
				(_, x, __) =>
				{
					var gpsTime = x.Field<DateTime>(DataSets.Message.Columns.GpsTime);
					var timestamp = x.Field<DateTime>(DataSets.Message.Columns.Timestamp);
					// Latency is receive time minus GPS time, e.g. GPS 10:00:00 and timestamp
					// 10:00:05 give 5 seconds.
					return timestamp - gpsTime;
				},
				null);

			#region Event Data Source Map

			if (showEventDebugInfo)
			{
				// Inner join keeps only event rows whose data source id is among the loaded
				// sources. Sources are grouped per message and ordered by SourceNameId.
				var eventDataSourceMap = messageDataSet
						.GetTable(DataSets.Message.Tables.EventLog)
						.Select(x => new
						{
							MessageId = x.Field<long>(DataSets.Message.Columns.MessageId),
							DataSourceId = x.Field<int>("DataSourceId")
						})
						.Join(dataSources, x => x.DataSourceId, x => x.Id, (x, dataSource) => new { x.MessageId, DataSource = dataSource })
						.GroupBy(x => x.MessageId, y => y.DataSource)
						.ToDictionary(x => x.Key, x => x.OrderBy(d => d.SourceNameId).ToArray());
				dataTable.AddDataColumn<DataSource[]>(
					BandType.Object,
					"__DebugInfo_Event",
					(x, _, __) =>
					{
						if (eventDataSourceMap.TryGetValue(x, out var eventDataSources))
							return eventDataSources;

						return DBNull.Value;
					},
					x =>
					{
						var input = x as DataSource[];
						if (input == null || input.Length == 0) return null;

						// Lists source names separated by commas, with the invariant-culture
						// SourceNameId in place of a missing name.
						return string.Join(", ", input.Select(n => n.Name ?? n.SourceNameId.ToString(CultureInfo.InvariantCulture)).ToArray());
					});
			}
			#endregion
		}

		/// <summary>
		/// GPS jumps are filtered on the message table before options and columns are built. Every
		/// later step sees the filtered rows.
		/// </summary>
		public static DataTable Format(DataSet messagesDataSet, bool isAdvanced = false)
		{
			new GpsJumpFilter().FilterGpsJumps(messagesDataSet.Tables[DataSets.Message.Tables.Message]);

			var options = Options.CreateOptions(messagesDataSet, isAdvanced);
			return Format(messagesDataSet, options);
		}

		private static DataTable Format(DataSet messagesDataSet, Options options)
		{
			// First throws when the object table is empty, so the dataset must describe at least
			// one object. Only the first one is used.
			var info = messagesDataSet
				.GetTable(DataSets.Message.Tables.Object)
				.Select(x => new
				{
					ClientId = x.Field<int>(DataSets.Message.Columns.ClientId),
					ObjectId = x.Field<int>(DataSets.Message.Columns.ObjectId),
					Number = x.Field<string>(DataSets.Message.Columns.Number),
					Comment = x.Field<string>(DataSets.Message.Columns.Comment),
					Trailers = options.ShowTrailerInfo
						? string.Join(", ",
							messagesDataSet.GetTable(DataSets.Message.Tables.ObjectTrailer)
								.Select(t => t.Field<string>(DataSets.Message.Columns.Number))
								.ToArray())
						: string.Empty
				})
				.First();
			var clientId = info.ClientId;
			var objectId = info.ObjectId;
			var number = info.Number;
			var comment = info.Comment;
			if (!string.IsNullOrWhiteSpace(info.Trailers))
				number += string.Format(", {0}: {1}", tavl.Properties.Resources.Trailers.ToLower(), info.Trailers);
			var dataSources = GetDataSources(messagesDataSet);
			var messageData = GetMessageData(messagesDataSet);
			var dataTable = CreateTable(options, clientId, objectId, number, comment, dataSources, messagesDataSet);
			// Columns must exist before loading, because LoadData builds row arrays from the
			// column list and their selectors.
			LoadData(dataTable, options, messagesDataSet, dataSources, messageData);

			if (options.UseMedianTrackSpeedFilter)
			{
				// Filtered speeds change the stop/move decision, so Status is recomputed from the
				// new speeds right after.
				ApplyMedianSpeedFilter(dataTable);
				UpdateStatusField(dataTable, options);
			}

			if (options.ShowRewind)
				ApplyTrackRewind(dataSources, dataTable);

			// The key is set only after loading and filtering. AcceptChanges then marks every row
			// unchanged, and the options are stored for HasOptionsChanged.
			dataTable.SetPrimaryKey(DataSets.Message.Columns.MessageId);
			dataTable.ExtendedProperties["Options"] = options;
			dataTable.AcceptChanges();
			return dataTable;
		}

		/// <summary>
		/// Returns false when either argument is null. It returns true for a table with no stored
		/// options, and otherwise compares stored and freshly read options by value.
		/// </summary>
		public static bool HasOptionsChanged(DataSet messagesDataSet, DataTable dataTable, bool isAdvanced)
		{
			if (messagesDataSet == null || dataTable == null)
				return false;

			var currentOptions = dataTable.ExtendedProperties["Options"] as Options;
			if (currentOptions == null)
				return true;

			var newOptions = Options.CreateOptions(messagesDataSet, isAdvanced);
			return currentOptions != newOptions;
		}

		/// <summary>
		/// Column order here fixes the layout of each row array in LoadData and the fill steps.
		/// MessageId always comes first, which the trailer index checks rely on.
		/// </summary>
		private static DataTable CreateTable(Options options, int clientId, int objectId, string number, string comment, IList<DataSource> dataSources, DataSet messagesDataSet)
		{
			var dataTable = new DataTable();
			dataTable.BeginInit();
			try
			{
				dataTable.AddMessageRowColumn<long>(DataSets.Message.Columns.MessageId, null, null, BandType.Object);
				dataTable.AddConstDataColumn(DataSets.Message.Columns.ClientId, clientId, BandType.Object);
				dataTable.AddConstDataColumn(DataSets.Message.Columns.ObjectId, objectId, BandType.Object);
				dataTable.AddConstDataColumn(DataSets.Message.Columns.Number, number, BandType.Object);
				dataTable.AddConstDataColumn(DataSets.Message.Columns.Comment, comment, BandType.Object);
				dataTable.AddMessageRowColumn<DateTime>(DataSets.Message.Columns.DateTime, DataSets.Message.Columns.GpsTime, null, BandType.Object);
				// Speeds equal to UnknownSpeed, or not ints, show as not available. Others are
				// converted from km to display units with at most one decimal, e.g. 12.34 becomes
				// "12.3".
				dataTable.AddMessageRowColumn<int>(DataSets.Message.Columns.Speed, DataSets.Message.Columns.VectorSpeed, x => x is int && (int)x != ObjectMessages.UnknownSpeed ? options.Converter.DisplayUnitsFrom(Units.Km, (int)x).ToString("0.#") : Resources.NotAvailable, BandType.Object);
				dataTable.AddMessageRowColumn<double>("Y", null, null, BandType.Object);
				dataTable.AddMessageRowColumn<double>("X", null, null, BandType.Object);
				dataTable.AddMessageRowColumn<int>(DataSets.Message.Columns.Altitude, null, null, BandType.Object);
				dataTable.AddMessageRowColumn<int>("Angle", DataSets.Message.Columns.VectorAngle, null, BandType.Object);
				dataTable.AddStatusDataColumn(options, dataSources);
				dataTable.AddEngineDataColumn(dataSources);
				dataTable.AddMessageRowColumn<int>(DataSets.Message.Columns.VisibleSatelites, DataSets.Message.Columns.VisibleSatelites, null, BandType.Object);
				if (options.ShowObjectActivity)
					dataTable.AddObjectActivityColumn();

				if (options.ShowTrailerInfo)
					dataTable.AddTrailerColumn(messagesDataSet);

				if (options.IsAdvanced)
				{
					// Data-source columns exist only in advanced mode. Without them LoadData finds
					// no ignition column and never drops engine-off points.
					foreach (var dataSource in dataSources.Where(IsValidDataSource))
					{
						// A source whose ObjectId differs from the tracked object belongs to a
						// trailer. It is skipped unless trailer info is shown, and otherwise
						// flagged for FillTrailer.
						var isTrailer = dataSource.ObjectId != objectId;
						if (isTrailer && !options.ShowTrailerInfo)
						{
							continue;
						}

						var band = isTrailer ? BandType.Trailer : BandType.Object;
						var column = dataTable.AddDataSourceColumn(dataSource, options.Converter, band);
						if (isTrailer)
							column.ExtendedProperties["Trailer"] = true;
					}
				}

				if (options.ShowIButtons)
					dataTable.AddIButtonIdColumn(messagesDataSet);

				if (options.ShowRfid)
					dataTable.AddRfidColumn(messagesDataSet);

				if (options.ShowTachographData)
				{
					// Tacho data is processed on the dataset before its columns read the tacho
					// table.
					TachoDataService.ProcessTachoData(messagesDataSet);
					dataTable.AddTachoColumns(messagesDataSet);
				}

				if (options.ShowDebugInfo)
				{
					dataTable.AddDebugInfo(messagesDataSet, dataSources, options.ShowEventDebugInfo);
				}
			}
			finally
			{
				// EndInit runs even when adding a column throws, so the table never stays in init
				// mode.
				dataTable.EndInit();
			}
			return dataTable;
		}

		private static bool IsValidDataSource(DataSource dataSource)
		{
			// Sources with this source name id, and password inputs, never get a column.
			if (dataSource.SourceNameId == 78) return false;
			if (dataSource.Type == InputType.Password) return false;

			return true;
		}

		#region Static

		/// <summary>
		/// Maps a BandType value to its band name. A string stored as the band is returned as is,
		/// and anything else gives null.
		/// </summary>
		public static string GetColumnBandName(DataColumn dataColumn)
		{
			var o = dataColumn.ExtendedProperties["Band"];
			if (o is BandType)
			{
				var band = (BandType)o;
				switch (band)
				{
					case BandType.Object: return "Object";
					case BandType.Driver: return "Driver";
					case BandType.Tacho: return "Tachograph";
					case BandType.Trailer: return "Trailer";
					default: return null;
				}
			}
			return o as string;
		}

		#endregion

		#region Дополнительные методы

		/// <summary>
		/// Builds every row and keeps columns with data. Messages are sorted by GPS time and
		/// filtered by satellite count. Each column's selector runs, then engine-off rows are
		/// dropped and the optional fill steps run. The pipeline is lazy and executes inside the
		/// foreach below.
		/// </summary>
		private static void LoadData(
			DataTable dataTable,
			Options options,
			DataSet messageDataSet,
			IEnumerable<DataSource> dataSources,
			IDictionary<long, IDictionary<int, double>> messageData)
		{
			var minSatellites = options.MinSatellites;
			dataTable.BeginLoadData();
			try
			{
				var excludeEngineOffPoints = options.ExcludeEngineOffPoints;
				var ignitionDataSourceId = GetDataSourceId(dataSources, InputType.DigitalConnection_1);

				// Ordered by ordinal so that position i in each value array matches column i for
				// Rows.Add.
				var columns = dataTable.Columns
								   .Cast<DataColumn>()
									.OrderBy(x => x.Ordinal)
								   .Select(x => new { DataColumn = x, ValueSelector = x.ExtendedProperties["ValueSelector"] as Func<long, DataRow, IDictionary<int, double>, object> })
								   .ToArray();
				// Ordinal of the ignition data-source column, or -1 when there is none; IsEngineOn
				// then returns null and no row is dropped.
				var ignitionIndex = columns
										.Select(x => new { DataColumn = x.DataColumn, DataSource = x.DataColumn.ExtendedProperties["DataSource"] as DataSource })
										.Where(x => x.DataSource != null && x.DataSource.Id == ignitionDataSourceId)
										.Select(x => x.DataColumn.Ordinal)
										.DefaultIfEmpty(-1)
										.First();


				var dataColumns = columns.Select(c => c.DataColumn).ToArray();
				var columnCount = columns.Length;
				var nonEmptyValueCounts = new int[columnCount];
				var values = messageDataSet
					.GetTable(DataSets.Message.Tables.Message)
					.Select(x => new
					{
						Id = x.Field<long>(DataSets.Message.Columns.MessageId),
						GpsTime = x.Field<DateTime>(DataSets.Message.Columns.GpsTime),
						Row = x
					})
					.OrderBy(x => x.GpsTime)
					.Where(x =>
						   {
							   // A minimum of 0 turns the check off. A null satellite count counts
							   // as 0, so with a minimum of 4, both 3 and null are dropped.
							   if (minSatellites != 0)
							   {
								   return minSatellites <= (x.Row.Field<int?>(DataSets.Message.Columns.VisibleSatelites) ?? 0);
							   }
							   return true;
						   })
					.Select(x =>
					{
						// A message with no data rows gets null values, which the selectors turn
						// into DBNull.
						messageData.TryGetValue(x.Id, out var data);
						return new { x.Id, x.GpsTime, x.Row, Values = data };
					})
					.Select(x => columns.Select(c => GetDataColumnValue(x.Id, x.Row, x.Values, c.ValueSelector)).ToArray())
					.Where(x =>
						   {
							   // Runs before the fill steps, so only the message's own ignition
							   // value decides. Unknown ignition keeps the row.
							   if (excludeEngineOffPoints)
							   {
								   var isEngineOn = x.IsEngineOn(ignitionIndex);
								   return isEngineOn == true || isEngineOn == null;
							   }
							   return true;
						   })
					.Map(x => options.RememberLastKnownValue ? FillMissing(x, dataColumns) : x)
					.Map(x => options.RememberLastKnownValue ? FillTrailer(x, dataColumns) : x);

				foreach (var value in values)
				{
					dataTable.Rows.Add(value);
					// Counts non-empty cells after filling, so a column counts as used when filled
					// values reached it.
					for (var i = 0; i < columnCount; ++i)
					{
						var v = value[i];
						if (v != null && !(v is DBNull))
							++nonEmptyValueCounts[i];
					}
				}

				// Removes columns that were empty in every row, apart from constant fields. It
				// walks from the end so removals do not shift the indices still to be checked.
				for (var i = columnCount - 1; 0 <= i; --i)
				{
					if (nonEmptyValueCounts[i] <= 0 && !TrackDataView.IsConstantField(dataTable.Columns[i].ColumnName))
						dataTable.Columns.RemoveAt(i);
				}
			}
			finally
			{
				dataTable.EndLoadData();
			}
		}

		/// <summary>
		/// Forward-fills empty cells from the previous row. Arrays are changed in place, so a run
		/// of empty rows all take the last known value, e.g. ignition 1, empty, empty becomes 1, 1,
		/// 1.
		/// </summary>
		private static IEnumerable<object[]> FillMissing(IEnumerable<object[]> values, IList<DataColumn> columns)
		{
			var columnCount = columns.Count;
			var trailerIdIndex = columns.Where(x => x.ColumnName == "Trailer_TrailerObjectId").Select(x => x.Ordinal).DefaultIfEmpty(-1).First();
			object[] previousValues = null;

			foreach (var currentValues in values)
			{
				if (previousValues != null)
				{
					var hasTrailerChanged = false;
					// Index 0 is MessageId, so a positive index means the trailer column exists.
					// Without it a trailer change is never detected.
					if (trailerIdIndex > 0)
					{
						var previousTrailer = previousValues[trailerIdIndex];
						var currentTrailer = currentValues[trailerIdIndex];
						hasTrailerChanged = HasTrailerChanged(previousTrailer, currentTrailer);
					}
					for (int i = 0; i < columnCount; ++i)
					{
						var previousValue = previousValues[i];
						var currentValue = currentValues[i];
						if (columns[i].CanRememberLastKnownValue(hasTrailerChanged))
						{
							if (currentValue == null || currentValue is DBNull)
								currentValues[i] = previousValue;
						}
					}
				}

				yield return currentValues; //// Важно возвращать именно currentValues, т.к. туда может быть записан previousValue
				previousValues = currentValues;
			}
		}

		/// <summary>
		/// Runs after FillMissing and back-fills trailer data columns. Rows that still have empty
		/// rememberable cells are buffered. When a complete row arrives, a trailer changes or the
		/// input ends, empty trailer cells in the buffer take later values and the buffer is
		/// released in order.
		/// </summary>
		private static IEnumerable<object[]> FillTrailer(IEnumerable<object[]> values, IList<DataColumn> columns)
		{
			// Only columns flagged as trailer data in CreateTable are back-filled.
			var trailerColumns = columns.Where(IsTrailerDataColumn).Select(x => x.Ordinal).ToHashSet();
			var columnCount = columns.Count;
			var trailerIdIndex = columns.Where(x => x.ColumnName == "Trailer_TrailerObjectId").Select(x => x.Ordinal).DefaultIfEmpty(-1).First();
			var cache = new List<object[]>();
			object[] previousValues = null;

			foreach (var currentValues in values)
			{
				var currentMissingValues = false;
				if (previousValues != null)
				{
					var hasTrailerChanged = false;
					if (trailerIdIndex > 0)
					{
						var previousTrailer = previousValues[trailerIdIndex];
						var currentTrailer = currentValues[trailerIdIndex];
						hasTrailerChanged = HasTrailerChanged(previousTrailer, currentTrailer);
					}

					// Buffered rows belong to the old trailer, so they are back-filled and
					// released before the current row is handled.
					if (hasTrailerChanged)
					{
						foreach (var item in FillPreviousColumValues(cache, trailerColumns))
							yield return item;
					}

					for (int i = 0; i < columnCount; ++i)
					{
						var previousValue = previousValues[i];
						var currentValue = currentValues[i];
						if (columns[i].CanRememberLastKnownValue(hasTrailerChanged))
						{
							if (currentValue == null || currentValue is DBNull)
								currentValues[i] = currentValue = previousValue;

							// Only rememberable columns decide whether a row waits. Trailer
							// columns after a trailer change are skipped and do not hold a row
							// back.
							if (currentValue == null || currentValue is DBNull)
								currentMissingValues = true;
						}
					}
				}

				if (previousValues == null)
				{
					// The first row has nothing to fill from, so any empty cell in any column
					// buffers it.
					currentMissingValues = currentValues.Any(x => x == null || x is DBNull);
				}

				if (currentMissingValues)
				{
					cache.Add(currentValues);
				}
				else if (cache.Count > 0)
				{
					cache.Add(currentValues);
					foreach (var item in FillPreviousColumValues(cache, trailerColumns))
						yield return item;
				}
				else
				{
					yield return currentValues;
				}
				previousValues = currentValues;
			}
			// Releases whatever is still buffered at the end, back-filled from the last buffered
			// row.
			foreach (var item in FillPreviousColumValues(cache, trailerColumns))
				yield return item;
		}

		/// <summary>
		/// Walks the buffer from the second-to-last row back to the first, copying each later row's
		/// value into empty cells of the given columns. A value therefore spreads across a whole
		/// run, e.g. DBNull, DBNull, 7 becomes 7, 7, 7. It then yields the rows in order and clears
		/// the shared buffer.
		/// </summary>
		private static IEnumerable<object[]> FillPreviousColumValues(IList<object[]> values, ICollection<int> columnIds)
		{
			if (values.Count == 0)
				yield break;
			for (int i = values.Count - 2; 0 <= i; --i)
			{
				var previous = values[i + 1];
				var current = values[i];
				foreach (var columnId in columnIds)
				{
					var previousValue = previous[columnId];
					var currentValue = current[columnId];
					if (previousValue != currentValue)
					{
						if (currentValue == null || currentValue is DBNull)
							current[columnId] = previous[columnId];
					}
				}
			}
			foreach (var item in values)
				yield return item;
			values.Clear();
		}

		/// <summary>
		/// A missing id on either side counts as a change; otherwise ids are compared, e.g. -1 to 5
		/// is a change.
		/// </summary>
		private static bool HasTrailerChanged(object previousTrailer, object currentTrailer)
		{
			if (previousTrailer == null || previousTrailer is DBNull) return true;
			if (currentTrailer == null || currentTrailer is DBNull) return true;
			return (int)previousTrailer != (int)currentTrailer;
		}

		private static bool IsTrailerDataColumn(this DataColumn dataColumn)
		{
			return true.Equals(dataColumn.ExtendedProperties["Trailer"]);
		}

		private static void ApplyTrackRewind(IEnumerable<DataSource> dataSources, DataTable dataTable)
		{
			dataTable.BeginLoadData();
			try
			{
				// Rewind runs only when a fuel counter source exists. Its column is found by the
				// "DataSource_<id>" name that AddDataSourceColumn uses.
				var dataSourceId = GetDataSourceId(dataSources, InputType.FuelCounter);
				if (0 < dataSourceId)
					TrackRewindService.CalcRewind(string.Concat("DataSource_", dataSourceId), dataTable);
			}
			finally
			{
				dataTable.EndLoadData();
			}
		}

		/// <summary>
		/// 	http://en.wikipedia.org/wiki/Median_filter#Applications
		///		Накладывает на скорости GPS медианный фильтр 3x1 с целью устранать резкие выбросы графика, вызванные ошибками 
		///		определения местоположения, затормаживания или ускорения трейсинга.
		///			f(2) = median(3,255,37) = 37
		///			f(3) = median(255,37,37) = 37
		///			f(4) = median(37,37,36) = 37
		///			f(5) = median(37,36,35) = 36
		/// </summary>
		private static void ApplyMedianSpeedFilter(DataTable dataTable)
		{
			dataTable.BeginLoadData();
			try
			{
				// Rows with unknown speed are left out of the windows and keep their value. Each
				// 3-row window in time order gives its middle row the median speed. The first and
				// last rows have no full window, are not in the dictionary and keep their speed.
				var dict = dataTable.AsEnumerable()
								  .Select(x => new
								  {
									  Id = x.Field<long>(DataSets.Message.Columns.MessageId),
									  DateTime = x.Field<DateTime>(DataSets.Message.Columns.DateTime),
									  Speed = x.Field<int>(DataSets.Message.Columns.Speed)
								  })
								  .Where(x => x.Speed != ObjectMessages.UnknownSpeed)
								  .OrderBy(x => x.DateTime)
						   .SlidingWindow(3)
						   .Select(x =>
						   {
							   var p = x[0];
							   var c = x[1];
							   var n = x[2];
							   var median = Comparable.Median(p.Speed, c.Speed, n.Speed);
							   return new { c.Id, Speed = median };
						   })
						   .ToDictionary(x => x.Id, x => x.Speed);
				// Filtered speeds are written back by message id.
				foreach (var row in dataTable.AsEnumerable())
				{
					var id = row.Field<long>(DataSets.Message.Columns.MessageId);
					int speed;
					if (dict.TryGetValue(id, out speed))
						row[DataSets.Message.Columns.Speed] = speed;
				}
			}
			finally
			{
				dataTable.EndLoadData();
			}
		}

		/// <summary>
		/// Recomputes Status from table columns, including the filtered Speed and the EngineOn
		/// column, with the same stop speed as the initial status.
		/// </summary>
		private static void UpdateStatusField(DataTable dataTable, Options options)
		{
			var stopSpeed = options.StopSpeed;
			dataTable.BeginLoadData();
			try
			{
				foreach (var row in dataTable.AsEnumerable())
				{
					var speed = row["Speed"];
					var course = (int)row["Angle"];
					var altitude = (int)row[DataSets.Message.Columns.Altitude];
					var visibleSatellites = (int)row[DataSets.Message.Columns.VisibleSatelites];
					var engineOn = (bool)row[DataSets.Message.Columns.EngineOn];
					row["Status"] = ObjectMessages.GetState(speed, engineOn, stopSpeed, course, altitude, visibleSatellites);
				}
			}
			finally
			{
				dataTable.EndLoadData();
			}
		}

		#endregion Дополнительные методы

		private static object GetDataColumnValue(long messageId, DataRow row, IDictionary<int, double> values, Func<long, DataRow, IDictionary<int, double>, object> valueSelector)
		{
			if (valueSelector == null)
				throw new ArgumentNullException("valueSelector");

			if (row == null)
				throw new ArgumentNullException("row");

			// Called once per column for each message in LoadData.
			return valueSelector(messageId, row, values);
		}

		/// <summary>
		/// Returns the first source of the type, or -1 when none exists. Callers treat -1, or any
		/// non-positive id, as absent.
		/// </summary>
		private static int GetDataSourceId(this IEnumerable<DataSource> dataSources, InputType type)
		{
			return dataSources
					.Where(x => x.Type == type)
					.Select(x => x.Id)
					.DefaultIfEmpty(-1)
					.First();
		}

		/// <summary>
		/// Returns null for an absent source, a message without data, or a source with no value in
		/// this message.
		/// </summary>
		private static double? GetDataSourceValue(int dataSourceId, IDictionary<int, double> data)
		{
			if (dataSourceId == -1 || data == null)
				return null;

			double value;
			if (!data.TryGetValue(dataSourceId, out value))
				return null;

			return value;
		}

		/// <summary>
		/// Doubles within 0.5 of 1 mean on, e.g. 0.9 is on and 0.4 or 2.0 is off. Bools are used as
		/// they are. Anything else, or no ignition column, gives null.
		/// </summary>
		private static bool? IsEngineOn(this object[] values, int ignitionIndex)
		{
			if (ignitionIndex < 0)
				return null;

			var value = values[ignitionIndex];
			if (value == null || value is DBNull)
				return null;

			if (value is double)
				return Math.Abs((double)value - 1) < 0.5;

			if (value is bool)
				return (bool)value;

			return null;
		}

		private static bool? IsEngineOn(int ignitionDataSourceId, IDictionary<int, double> data)
		{
			var isEngineOn = GetDataSourceValue(ignitionDataSourceId, data);
			if (isEngineOn == null)
				return null;

			// Same threshold as the row-array overload, applied to the raw data-source value.
			return Math.Abs(isEngineOn.Value - 1) < 0.5;
		}

		#region Format routines

		private static string FormatValue(object value)
		{
			if (value == null || value is DBNull)
				return null;

			return value.ToString();
		}

		private static string FormatDriverId(object driverId)
		{
			return DriversService.Default.GetTachoDriverName(driverId as string) ?? "-";
		}

		/// <summary>
		/// The value must be a boxed bool.
		/// </summary>
		private static string FormatIsCardPresent(object value)
		{
			return (bool)value ? Resources.TachoCardPresent : Resources.TachoCardNotPresent;
		}

		private static string FormatWorkingState(object value)
		{
			// Unboxes the byte, casts it to the enum and uses the TypeConverter registered for
			// that enum to get the text.
			return TypeDescriptor.GetConverter(typeof(TachoDriverWorkingState)).ConvertToString((TachoDriverWorkingState)(byte)value);
		}

		private static string FormatTimeRelatedState(object value)
		{
			return TypeDescriptor.GetConverter(typeof(TachoDriverTimeRelatedState)).ConvertToString((TachoDriverTimeRelatedState)(byte)value);
		}

		#endregion

		/// <summary>
		/// The result depends on the column's stored formatter and the value. It is null for
		/// columns without a formatter, such as those not created here.
		/// </summary>
		public static string Format(DataTable dataTable, DataColumn dataTableColumn, DataRow dataRow, object value)
		{
			var formatFunc = dataTableColumn.ExtendedProperties["Format"] as Func<object, string>;
			if (formatFunc == null)
				return null;

			return formatFunc(value);
		}

		#region Data Loading

		private static IList<DataSource> GetDataSources(DataSet messageDataSet)
		{
			// Interpretations grouped per client data source and sorted by Min.
			var dataSourceInterpretationMap = messageDataSet
				.GetTable(DataSets.Message.Tables.DataSourceInterpretation)
				.Select(x => new
				{
					Id = x.Field<int>("DataSourceInterpretationId"),
					ClientDataSourceId = x.Field<int>(DataSets.Message.Columns.ClientDataSourceId),
					Min = x.Field<double>("MinValue"),
					Max = x.Field<double>("MaxValue"),
					Meaning = x.Field<string>("Meaning")
				})
				.GroupBy(x => x.ClientDataSourceId, x => new Interpretation(x.Min, x.Max, x.Meaning))
				.ToDictionary(x => x.Key, x => x.OrderBy(i => i.Min).ToArray());

			// Client data sources by id; ToDictionary throws on duplicate ids. Only name, type and
			// interpret flag are kept.
			var clientDataSourceMap = messageDataSet
				.GetTable(DataSets.Message.Tables.ClientDataSource)
				.Select(x => new
				{
					Id = x.Field<int>(DataSets.Message.Columns.ClientDataSourceId),
					ClientId = x.Field<int>(DataSets.Message.Columns.ClientId),
					Name = x.Field<string>(DataSets.Message.Columns.Name),
					Type = (InputType)x.Field<short>(DataSets.Message.Columns.Type),
					Interpret = x.Field<bool>(DataSets.Message.Columns.Interpret),
					Synthesize = x.Field<bool>(DataSets.Message.Columns.Synthesize),
					VDSDL = x.Field<string>("VDSDL"),
					Digital = x.Field<bool?>(DataSets.Message.Columns.Digital) ?? false
				})
				.ToDictionary(x => x.Id, x => new { x.Name, x.Type, x.Interpret });
			var dataSources = messageDataSet
				.GetTable(DataSets.Message.Tables.DataSource)
				.Select(x => new
				{
					Id = x.Field<int>(DataSets.Message.Columns.DataSourceId),
					ObjectId = x.Field<int>(DataSets.Message.Columns.ObjectId),
					Name = x.Field<string>(DataSets.Message.Columns.Name),
					Format = x.Field<string>(DataSets.Message.Columns.Format),
					Units = x.Field<string>(DataSets.Message.Columns.Units),
					Min = x.Field<double>(DataSets.Message.Columns.Min),
					Max = x.Field<double>(DataSets.Message.Columns.Max),
					SourceNameId = x.Field<int>("SourceNameId"),
					ClientDataSourceId = x.Field<int?>(DataSets.Message.Columns.ClientDataSourceId)
				})
				.Select(x =>
				{
					// A source with no linked client data source, or a link to an unknown one,
					// keeps type Null and gets no interpretations.
					InputType type = InputType.Null;
					bool interpret = false;
					var interpretations = Enumerable.Empty<Interpretation>();
					if (x.ClientDataSourceId != null)
					{
						var clientDataSource = clientDataSourceMap.GetValue(x.ClientDataSourceId ?? int.MinValue);
						if (clientDataSource != null)
						{
							type = clientDataSource.Type;
							interpret = clientDataSource.Interpret;
						}

						if (interpret)
						{
							if (dataSourceInterpretationMap.TryGetValue(x.ClientDataSourceId.Value, out var mappedInterpretations))
							{
								if (mappedInterpretations != null)
									interpretations = mappedInterpretations;
							}
						}
					}
					return new DataSource(x.Id, x.ObjectId, x.SourceNameId, x.Name, x.Units, x.Format, x.Min, x.Max, type, interpret, interpretations);
				})
				.ToArray();
			return dataSources;
		}

		/// <summary>
		/// Per message, a map from data-source id to value. A duplicate source for the same message
		/// makes ToDictionary throw, and messages without data rows get no entry.
		/// </summary>
		private static IDictionary<long, IDictionary<int, double>> GetMessageData(DataSet messageDataSet)
		{
			return messageDataSet
				.GetTable(DataSets.Message.Tables.Data)
				.Select(x => new
				{
					MessageId = x.Field<long>(DataSets.Message.Columns.MessageId),
					DataSourceId = x.Field<int>(DataSets.Message.Columns.DataSourceId),
					Value = x.Field<double>(DataSets.Message.Columns.Value),
				})
				.GroupBy(x => x.MessageId, (messageId, x) => new
				{
					MessageId = messageId,
					Values = x.ToDictionary(y => y.DataSourceId, y => y.Value)
				})
				.ToDictionary(x => x.MessageId, x => (IDictionary<int, double>)x.Values);
		}

		/// <summary>
		/// One iButton id per message; a second row for the same message makes ToDictionary throw.
		/// </summary>
		private static IDictionary<long, long> GetIButtonData(DataSet messageDataSet)
		{
			return messageDataSet.GetTable("IButtonData")
				.Select(x => new
				{
					MessageId = x.Field<long>(DataSets.Message.Columns.MessageId),
					Value = x.Field<long>("IButtonId")
				})
				.ToDictionary(x => x.MessageId, x => x.Value);
		}

		/// <summary>
		/// One RFID value per message, under the same uniqueness rule as the iButton map.
		/// </summary>
		private static Dictionary<long, long> GetRfidData(DataSet messageDataSet)
		{
			return messageDataSet.GetTable("RFID")
					.Select(x => new { MessageId = x.Field<long>(DataSets.Message.Columns.MessageId), Value = x.Field<long>("RFID") })
					.ToDictionary(x => x.MessageId, x => x.Value);
		}

		#endregion
	}

}
