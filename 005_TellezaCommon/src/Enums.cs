using System;
using Jalterex.Localization;
using System.ComponentModel;

namespace Telleza.Common {
	/// <summary>
	/// Depicts whether the stop at the same position
	/// must be considered or not. The value 0 means that
	/// STOP at the same position is not considered
	/// at all. The other values (greater than 0)
	/// explain on which basis the same position could
	/// be considered.
	/// </summary>
	public enum LastStopOptions {
		Disable = 0,
		LastStop,
		LastMessage
	}

	/// <summary>
	/// Defines options how determine the vehicle moving state.
	/// </summary>
	public enum MovementSource {
		Speed = 0,
		Engine,
		SpeedOrEngine,
		SpeedAndEngine
	}

	/// <summary>
	/// Defines speed source
	/// </summary>
	public enum SpeedSource {
		Auto = 0,
		VectorSpeed,
		CanSpeed
	}

	public enum WebMapTypes {
		OpenLayers,
		AtlasCT
	}

	/// <summary>
	/// Job enums
	/// </summary>
	public enum ProcessType : int {
		/// <summary>
		/// Members are numbered by position, from 0 up to 10 for Events, so their order fixes their
		/// values.
		/// </summary>
		Geofending = 0,

		ObjectActivity,

		NearestZone,

		ObjectDowntime,

		EngineWorkTime,

		ObjectDriverStateTachograph,

		ObjectDriverStateIButton,

		ObjectDriverStateRfid,

		NoData,

		NoFix,

		Events,
	}

	/// <summary>
	/// No member is 0, so default(TachoDriver) is not a named driver.
	/// </summary>
	public enum TachoDriver : int {
		Driver_No1 = 1,

		Driver_No2 = 2,

		// Names the callers use for these values (new values numbered on from the last).
		One = Driver_No1,
		Two = Driver_No2,
	}

	[TypeConverter(typeof(GlobalEnumConverter))]
	public enum TachoDriverWorkingState : int {
		/// <summary>
		/// These are fixed codes with gaps at 4 and 5. Unknown is 0xFF (255), outside the 0 to 7
		/// span of the rest.
		/// </summary>
		Rest = 0x00,

		DriverAvailable = 0x01,

		Work = 0x02,

		Drive = 0x03,

		Error = 0x06,

		NotAvailable = 0x07,

		Unknown = 0xFF,

		// Names the callers use for these values (new values numbered on from the last).
		Available = DriverAvailable,
	}

	[TypeConverter(typeof(GlobalEnumConverter))]
	public enum TachoDriverTimeRelatedState : int {
		/// <summary>
		/// Codes 7 to 13 have no member. Error and NotAvailable sit at 14 and 15.
		/// </summary>
		Normal = 0,

		FifteenMinBefFourAndHalfHours = 1, // non-documented

		FourAndHalfHoursReached = 2,

		FifteenMinBefNineHours = 3, // non-documented

		NineHoursReached = 4,

		FifteenMinBefSixteenHours = 5, // non-documented

		SixteenHoursReached = 6,

		Error = 14, // non-documented

		NotAvailable = 15, // non-documented

		// Names the callers use for these values (new values numbered on from the last).
		Unknown = 0xFF,
	}

	/// <summary>
	/// Numbering starts at 1, so a zero value names no modification.
	/// </summary>
	public enum On1110Modification : int {
		Hw1 = 1,
		Hw2 = 2,
		Hw3 = 3,
		Hw4 = 4,

		// Names the callers use for these values (new values numbered on from the last).
		Hardware1 = Hw1,
		Hardware2 = Hw2,
		Hardware3 = Hw3,
		Hardware4 = Hw4,
		EYE234_5 = 5,
		EYE235_LGT = 6,
		LVCAN = 7,
		BeaconLVCAN = 8,
	}

	/// <summary>
	/// Tachograph message type representation.
	/// </summary>
	public enum TachographMessageDataType : byte {
		/// <summary>
		/// Stored as a byte and numbered 1 to 14, so DistanceOfCurrentJourney is 14.
		/// </summary>
		Driver1CardPresent = 1,

		Driver2CardPresent,

		TachoDriver1Id,

		TachoDriver2Id,

		Driver1WorkingState,

		Driver2WorkingState,

		Driver1TimeRelatedState,

		Driver2TimeRelatedState,

		VehicleMotionDetected,

		Overspeed,

		Direction,

		VehicleSpeed,

		Odometer,

		DistanceOfCurrentJourney
	}

	/// <summary>
	/// Tacho object violation representation.
	/// </summary>
	[TypeConverter(typeof(GlobalEnumConverter))]
	public enum TachographViolation : int {
		/// <summary>
		/// Numbered from 0 by position. New violations go at the end so existing values stay the
		/// same.
		/// </summary>
		MoreThan4h30minDrivingTime = 0,
		[Description("EB Nr. 561/2006 6 str. 1 d.")]
		MoreThan9hDayWork,
		[Description("EB Nr. 561/2006 6 str. 1 d.")]
		MoreThan10hDayWork,
		ShortWeeklyRestTime,
		MoreThan56hWeeklyDriving,
		MoreThan90hDrivingInTwoWeeks,
		No9HoursRestTime, // non standard
		No11HoursRestTime, // non standard (11h-10h=1h)
		No8HoursRestInGroup, // non standard
		No9HoursRestInGroup, // non standard
		ToShort30MinRestTime, // non standard
		ToShort45MinRestTime, // non standard
		Exceeded48HoursWeekWorkTime, // non standard
		Exceeded60HoursWeekWorkTime, // non standard
		Exceeded10HoursNightWorkTime, // non standard
	}

	/// <summary>
	/// Object input type representation.
	/// </summary>
	public enum InputType : int {
		/// <summary>
		/// GPS is -1 and Undefined is 0. The members after them count up by position, so
		/// CameraImage is 55.
		/// </summary>
		GPS = -1,
		Undefined = 0,
		Engine,
		Fuel,
		GasTank,
		CanDistance,
		CanFuelCounter,
		SpreadStart,
		ShovelStart,
		CheckingStart,
		SpreadAndShovelStart,
		ActivityEnd,
		Odometer,
		Temperature1,
		URIgnition,
		Door,
		Cork,
		ClientId,
		Quantity,
		Diesel1,
		Diesel2,
		Mechanism,
		TemperatureSensor1,
		TemperatureSensor2,
		TemperatureSensor3,
		AlarmButton,
		Voltage,
		Spreader,
		SnowCleaner,
		Door2,
		Connected,
		GreenDrivingType,
		GreedDrivingValue,
		CanSpeed,
		GasTank2,
		RFID,
		Refrigerator1,
		Refrigerator2,
		TrailerDoor,
		Temperature2,
		CanCruiseControl,
		CanRpm,
		SpecEquipment,
		Weight1,
		Weight2,
		Weight3,
		Spreader_SpreadingDuration,
		Spreader_MaterialNumber,
		Spreader_ProgramNumber,
		Spreader_Dosage,
		Spreader_SpreadingWidth,
		Spreader_Asymmetry,
		Spreader_ShortIncrease,
		Spreader_ManualSpeedIncrease,
		Spreader_Humidity,
		Spreader_Distance,
		CameraImage,

		// Names the callers use for these values (new values numbered on from the last).
		SpreadingLeftSideWidth = CameraImage + 1,
		SpreadingRightSideWidth = CameraImage + 2,
		SpreadingLeftSideSprayingRate = CameraImage + 3,
		SpreadingRightSideSprayingRate = CameraImage + 4,
		SpreadingSpinnerRate = CameraImage + 5,
		Gps = GPS,
		None = Undefined,
		Null = Undefined,
		Unspecified = Undefined,
		Ignition = Engine,
		DigitalConnection_1 = Engine,
		CanOdometr = CanDistance,
		FuelCounter = CanFuelCounter,
		FuelInputCalculated = Fuel,
		FuelInputCounter = CanFuelCounter,
		ObjectID = ClientId,
		Password = ClientId,
		DriverName = RFID,
	}

	/// <summary>
	/// Maintenance service status of the object.
	/// </summary>
	[TypeConverter(typeof(GlobalEnumConverter))]
	public enum MaintenanceServiceObjectStatus : int {
		/// <summary>
		/// Pending is 0, so an unset status reads as Pending.
		/// </summary>
		Pending = 0,
		Alarm,
		Expired,
		Confirmed,

		// Names the callers use for these values (new values numbered on from the last).
		Active = Pending,
		NotExpiredQuiet = Pending,
		NotExpiredAlarmed = Alarm,
		ExpiredAlarmed = Expired,
		Passed = Alarm,
		Stopped = Expired,
	}

	/// <summary>
	/// Maintenance service type.
	/// </summary>
	[TypeConverter(typeof(GlobalEnumConverter))]
	public enum MaintenanceServiceType : int {
		DateTime = 0,
		EngineWorkTime,
		MileageByCan,
		MileageByOdometer,
		MileageByGps,

		// Names the callers use for these values (new values numbered on from the last).
		Date = DateTime,
		ServiceByDate = DateTime,
		Runtime = EngineWorkTime,
		ServiceByIgnitionWorkTime = EngineWorkTime,
		Can = MileageByCan,
		ServiceByCANMileage = MileageByCan,
		Odometer = MileageByOdometer,
		ServiceByOdometerMileage = MileageByOdometer,
		Gps = MileageByGps,
		ServiceByGPSMileage = MileageByGps,
	}

	/// <summary>
	/// Object activity representation.
	/// </summary>
	public enum ObjectActivity : int {
		/// <summary>
		/// ActivityEnd is 0, and the activities follow as 1 to 4.
		/// </summary>
		ActivityEnd = 0,
		Spreading,
		Shoveling,
		Checking,
		SpreadingAndShoveling,
	}

	/// <summary>
	/// Object state representation.
	/// </summary>
	public enum ObjectState : int {
		/// <summary>
		/// Stopped is 0, so a default value reads as Stopped.
		/// </summary>
		Stopped = 0,
		Moving,
		Unknown,
		OldData,

		// Names the callers use for these values (new values numbered on from the last).
		Driving = Moving,
		Idle = Stopped,
		SignalLost = Unknown,
		NoSignal = OldData,
		NotCommunicating = OldData,
		NoData = OldData,
	}

	/// <summary>
	/// Point of interest type.
	/// </summary>
	public enum POIType : short {
		POI = 0,
		Customer = 1,

		// Names the callers use for these values (new values numbered on from the last).
		PointOfInterest = POI,
		Custom = POI,
		Client = Customer,
	}

	/// <summary>
	/// Pre-calculated value type.
	/// </summary>
	public enum PreCalculatedType : short {
		/// <summary>
		/// None is 0. The distance sources are 1 to 3 and the fuel sources are 4 and 5.
		/// </summary>
		None = 0,
		DrivenDistance_Source_GPS,
		DrivenDistance_Source_CAN,
		DrivenDistance_Source_Odometer,
		FuelUsage_Source_FuelCounter,
		FuelUsage_Source_CAN,
	}

	/// <summary>
	/// Railroad data source.
	/// </summary>
	public enum RailroadDatasource : int {
		/// <summary>
		/// All is 0, and Diesel1, Diesel2 and Mechanism are 1 to 3.
		/// </summary>
		All = 0,
		Diesel1,
		Diesel2,
		Mechanism,
	}

	/// <summary>
	/// Warning rule settings type.
	/// </summary>
	public enum WRuleSettingsType : int {
		/// <summary>
		/// Numbering starts at 1, so EventIncludeAllObjects is 11.
		/// </summary>
		TimeZone = 1,
		WorkWeek,
		WorkStart,
		WorkEnd,
		TypeMask,
		ExpirationTemplate,
		AlarmTemplate,
		EventClientDataSource,
		EventMessageTemplate,
		EventSendToConsole,
		EventIncludeAllObjects,

		// Names the callers use for these values (new values numbered on from the last).
		ReceiveWarning = TypeMask,
		ForwardMessageTime = TypeMask,
		GenericEventClientDataSourceId = EventClientDataSource,
		EventDataSource = EventClientDataSource,
		ClientDataSourceId = EventClientDataSource,
		GenericEventMessage = EventMessageTemplate,
		EventCustomMessage = EventMessageTemplate,
		Message = EventMessageTemplate,
		GenericEventSendToConsole = EventSendToConsole,
		Console = EventSendToConsole,
		GenericEventIncludeAllObjects = EventIncludeAllObjects,
		IncludeAllObjects = EventIncludeAllObjects,
	}
}
