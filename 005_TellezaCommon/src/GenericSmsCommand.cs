namespace Telleza.Common
{
	/// <summary>
	/// The legacy commands use negative numbers, which keeps them apart from the positive command
	/// codes.
	/// </summary>
	public enum GenericSmsCommand
	{
		None = 0,
		/// <summary>
		/// Used by legacy protocol. Not used anymore
		/// </summary>
		GetSms24Coords = -1,
		/// <summary>
		/// Used by legacy protocol. Corresponds to CommandType.GetLocation
		/// </summary>
		GetLocation = -2,
		/// <summary>
		/// Used by legacy protocol. Corresponds to CommandType.Flush
		/// </summary>
		Flush = -3,
	}
}
