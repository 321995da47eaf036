namespace Telleza.Common
{
	/// <summary>
	/// Any (0) places no restriction on the channel.
	/// </summary>
	public enum DataChannel
	{
		Any = 0,
		GPRS = 1,
		SMS = 2,

		// Names the callers use for these values (new values numbered on from the last).
		Gprs = GPRS,
		Sms = SMS,
	}
}
