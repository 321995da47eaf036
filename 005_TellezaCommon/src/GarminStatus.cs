namespace Telleza.Common
{
	/// <summary>
	/// The values are implicit and run from OK = 0 to New = 5. Do not insert members in between.
	/// </summary>
	public enum GarminStatus
	{
		OK = 0, Processing, Failure, Requesting, Requested, New,

		// Names the callers use for these values (new values numbered on from the last).
		Done = OK,
		Fail = Failure,
	}
}
