namespace Telleza.Common {
	public enum TransitionType {
		Any,
		Inside,
		Outside,
		OverSpeeding,
		StopOutside
	}
	public enum WarningNotificationType {
		Sms,
		Email
	}
	public enum WarningType {
		/// <summary>
		/// Undefined is -1 so Geofencing takes 0. Later members count up by position, so inserting
		/// one renumbers everything after it.
		/// </summary>
		Undefined = -1,
		Geofencing,
		General,
		FailedConfiguration,
		DataTimeout,
		SmsServer,
		DataServer,
		NotWorkingObject,
		StopOutsideGeozone,
		StopInsideGeozone,
		Alarm,
		Voltage,
		DoorWhileMoving,
		DoorWhileStanding,
		NoDataTimeout,
		PouringOff,
		NoGpsInfo,
		CANDistanceDisabledManually,
		CANDistanceManuallyIncreased,
		TrailerDoorWhileMoving,
		TrailerDoorWhileStanding,
		EngineWorkTime,
		Filling,
		MaintenanceService,
		Events
	}
	public enum SmsType {
		Any = 0,
		DeliveryReport,
	}
	public enum ZoneParameterType {
		RoadZoneDiameter = 1,
	}
}
