namespace Telleza.Common
{
	/// <summary>
	/// Stored as a short. The numbers do not follow the order in which processing happens.
	/// </summary>
	public enum GprsMessageStatus : short
	{
		Pending = 0,
		Processing = 1,
		Failure = 2,
		Requesting = 3,
		SuccesfullySent = 4,

		// Names the callers use for these values (new values numbered on from the last).
		Created = Pending,
		Waiting = Processing,
		Accepted = Failure,
		Delivered = SuccesfullySent,
	}
}
