namespace Telleza.Common {

	/// <summary>
	/// Represents handle other sms options.
	/// </summary>
	[System.Flags]
	public enum SmsSendingStatus {
		/// <summary>
		/// These are flag values. The first four are single bits and may be combined.
		/// </summary>
		SendingDisabled = 1,
		SendingEnabled = 2,
		OutOfSms = 4,
		SendingExpired = 8,
		SendingExpiredOutOfSms = 22
	}

	public enum SmsSourceType {
		CommandSms,
		DriverSms,
		PushSms,
		EventSms,
		WarningSms,
		SignSms,
		ConfigurationSms
	}
}
