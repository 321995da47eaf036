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
		SendingExpiredOutOfSms = 22,

		// Names the callers use for these values (new values numbered on from the last).
		CheckFailure = 0,
		Allowed = SendingEnabled,
		NotEnabled = SendingDisabled,
		DisabledInDatabase = SendingDisabled,
		LimitReached = OutOfSms,
		Expired = SendingExpired,
		ExpiredOutOfSms = SendingExpiredOutOfSms,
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
