namespace Telleza.Common {
	/// <summary>
	/// Values follow by position from Today = 0, so Last is 6.
	/// </summary>
	public enum PredefinedTimeRange {
		Today,
		Yesterday,
		ThisWeek,
		LastWeek,
		ThisMonth,
		LastMonth,
		Last,

		// Names the callers use for these values (new values numbered on from the last).
		CurrentWeek = ThisWeek,
		PreviousWeek = LastWeek,
		CurrentMonth = ThisMonth,
		PreviousMonth = LastMonth,
		LastDateRange = Last,
		LastInterval = Last,
	}
}
