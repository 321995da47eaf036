namespace Telleza.Common {
	public enum TransitionType {
		Any,
		Inside,
		Outside,
		OverSpeeding,
		StopOutside,

		// Names the callers use for these values (new values numbered on from the last).
		TransitionAny = Any,
		TransitionInside = Inside,
		TransitionOutside = Outside,
	}
	public enum WarningNotificationType {
		Sms,
		Email,

		// Names the callers use for these values (new values numbered on from the last).
		SMS = Sms,
		UdpNtcn = Sms,
		E_Mail = Email,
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
		Events,

		// Names the callers use for these values (new values numbered on from the last).
		SOS = 24,
		SupplyVoltage = 25,
		BatteryVoltage = 26,
		GpsAntennaCutOff = 27,
		GSMAntennaCutOff = 28,
		GSMJamming = 29,
		GPSJamming = 30,
		PowerCutOff = 31,
		PowerConnected = 32,
		Towing = 33,
		Dragging = 34,
		ExcessiveIdling = 35,
		GDistance = 36,
		GReverseDistance = 37,
		GOffBalance = 38,
		MaxSpeed = 39,
		AverageSpeed = 40,
		InputStateChange = 41,
		SpeedingOver = 42,
		TowingDetect = 43,
		HarshBraking = 44,
		HarshCornering = 45,
		HarshAcceleration = 46,
		Event = Events,
		E_GenericEvent = Events,
		GeofenceEnter = Geofencing,
		TimeZoneChange = NoDataTimeout,
		StopWork = NoDataTimeout,
		MaintenanceServiceExpired = MaintenanceService,
		AvlAreaBrief = MaintenanceService,
		NoGpsInfoWarning = NoGpsInfo,
		CAN_DISABLED_MANUALLY = CANDistanceDisabledManually,
	}
	public enum SmsType {
		Any = 0,
		DeliveryReport,

		// Names the callers use for these values (new values numbered on from the last).
		Default = Any,
	}
	public enum ZoneParameterType {
		RoadZoneDiameter = 1,

		// Names the callers use for these values (new values numbered on from the last).
		RoadDiameterMeters = RoadZoneDiameter,
		Crossroad = RoadZoneDiameter,
	}
}
