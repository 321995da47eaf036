namespace Telleza.Common
{
	/// <summary>
	/// The values are persisted numbers, so keep the existing ones unchanged.
	/// </summary>
	public enum CommandLogType
	{
		None = 0,
		AT1000_DEBUG_REQUEST = 1,
		AT1000_DEBUG_RESPONSE = 2,
		AT1000_DEBUG_REQUEST_SENT = 3,

		// Names the callers use for these values (new values numbered on from the last).
		Send = AT1000_DEBUG_REQUEST,
		Response = AT1000_DEBUG_RESPONSE,
		ResponseAutomaticaly = AT1000_DEBUG_REQUEST_SENT,
	}
}
