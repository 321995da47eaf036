// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Names of the tables and columns of the object messages data set the server returns for a
	/// track (a table is found in it by its name in any letter case).
	/// </summary>
	public static class Message
	{
		/// <summary>
		/// Table names for looking up tables in the data set. The constants are compiled into the
		/// code that uses them, so changing one means rebuilding that code too.
		/// </summary>
		public static class Tables
		{
			/// <summary>
			/// Tables.Message shares its name with the enclosing class, so from outside it is
			/// written Message.Tables.Message.
			/// </summary>
			public const string Message = "Message";
			public const string Data = "Data";
			public const string DataSource = "DataSource";
			public const string ClientDataSource = "ClientDataSource";
			public const string DataSourceInterpretation = "DataSourceInterpretation";
			public const string EventLog = "EventLog";
			public const string IButtonData = "IButtonData";
			/// <summary>
			/// The member name and the stored text differ in letter case, so use the constant
			/// rather than typing the name.
			/// </summary>
			public const string Rfid = "RFID";
			public const string TachoData = "TachoData";
			public const string Object = "Object";
			public const string ObjectTrailer = "ObjectTrailer";
			public const string ObjectTrailerState = "ObjectTrailerState";
		}

		/// <summary>
		/// Column names as they appear in the data set. A name that does not match fails only at
		/// run time, when the lookup finds no column.
		/// </summary>
		public static class Columns
		{
			public const string MessageId = "MessageId";
			public const string ClientId = "ClientId";
			public const string ObjectId = "ObjectId";
			public const string Number = "Number";
			public const string Comment = "Comment";
			/// <summary>
			/// Inside Columns, an expression that starts with DateTime or Type binds to these
			/// string constants rather than to the types, so System.DateTime or System.Type must be
			/// written out there.
			/// </summary>
			public const string DateTime = "DateTime";
			public const string GpsTime = "GpsTime";
			public const string Timestamp = "Timestamp";
			public const string Speed = "Speed";
			public const string VectorSpeed = "VectorSpeed";
			public const string Course = "Course";
			public const string VectorAngle = "VectorAngle";
			public const string Latitude = "Latitude";
			public const string Longitude = "Longitude";
			public const string Altitude = "Altitude";
			/// <summary>
			/// The text must match the column name in the data exactly as it is spelled here.
			/// </summary>
			public const string VisibleSatelites = "VisibleSatelites";
			public const string EngineOn = "EngineOn";
			public const string Flag = "Flag";
			public const string DataSourceId = "DataSourceId";
			public const string ClientDataSourceId = "ClientDataSourceId";
			public const string Value = "Value";
			public const string Name = "Name";
			public const string Type = "Type";
			public const string Interpret = "Interpret";
			public const string Synthesize = "Synthesize";
			public const string Digital = "Digital";
			public const string Format = "Format";
			public const string Units = "Units";
			public const string Min = "Min";
			public const string Max = "Max";
			public const string TachographTime = "TachographTime";
			public const string TachoDriver1Id = "TachoDriver1Id";
			public const string TachoDriver2Id = "TachoDriver2Id";
			public const string Driver1CardPresent = "Driver1CardPresent";
			public const string Driver2CardPresent = "Driver2CardPresent";
			public const string TachoDriver1WorkingState = "TachoDriver1WorkingState";
			public const string TachoDriver2WorkingState = "TachoDriver2WorkingState";
			public const string Driver1TimeRelatedState = "Driver1TimeRelatedState";
			public const string Driver2TimeRelatedState = "Driver2TimeRelatedState";
			public const string VehicleMotionDetected = "VehicleMotionDetected";
			public const string VehicleSpeed = "VehicleSpeed";
			public const string Overspeed = "Overspeed";
			public const string TachoOdometer = "TachoOdometer";
			public const string DistanceOfCurrentJourney = "DistanceOfCurrentJourney";
		}
	}
}
