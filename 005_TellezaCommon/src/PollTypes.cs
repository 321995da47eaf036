namespace Telleza.Common {
	/// <summary>
	/// Defines the types of polling
	/// </summary>
	public enum PollTypes : int {
		/// <summary>Used for configuration polling</summary>
		Configuration = 1,

		/// <summary>Used for event configuration polling</summary>
		Event,

		/// <summary>
		/// Value 3 is skipped. The Garmin types take 4 to 6, so GprsCommand is 7.
		/// </summary>
		GarminMessage = 4,
		GarminDestination,
		GarminEta,

		/// <summary>Used for GPRS command polling</summary>
		GprsCommand
	}
}
