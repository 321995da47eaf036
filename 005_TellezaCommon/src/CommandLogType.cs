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
		AT1000_DEBUG_REQUEST_SENT = 3
	}
}
