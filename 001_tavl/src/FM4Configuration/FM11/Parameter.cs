namespace tavl.FM4Configuration.FM11
{
	/// <summary>
	/// The FM11 settings whose device parameter number depends on the modification; see
	/// ParameterIdFetcher for the numbers.
	/// </summary>
	public enum Parameter
	{
		GprsEnable,
		GprsApn,
		GprsUser,
		GprsPassword,
		GprsDomain,
		GprsPort,
		GprsProtocol,

		SmsEnable,
		SmsTimeout,
		SmsLogin,
		SmsPassword,

		SecureNumber0,
		SecureNumber1,
		SecureNumber2,
		SecureNumber3,
		SecureNumber4,
		SecureNumber5,
		SecureNumber6,
		SecureNumber7,
		SecureNumber8,
		SecureNumber9,

		OperatorCode,
		SmsWeekTime,

		TripEnable,
		TripStartStopSpeed,
		TripIgnitionOffTimeout,
		TripContinuousOdometer,

		IoStart,
		IoStart2,
		IoCount,
		SmsEventCount,
		MaxBytesAvailable,

		Rs232Mode,
		Rs232Baudrate,
		Rs232Parity,
		Rs232Prefix1,
		Rs232Prefix2,
		Rs232Prefix3,
		Rs232GarminPingFilter,
		Rs232GarminUnicodeFIlter,
		Rs485Mode,
		Rs485Baudrate,
		Lls1Address,
		Lls2Address,
		Lls3Address,
		Lls4Address,
		Lls5Address
	}
}
