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
	}
}
