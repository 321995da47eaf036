namespace Telleza.Common
{
	/// <summary>
	/// The numbering differs from DriverRecognitionMode, so do not cast between the two.
	/// </summary>
	public enum DriverIdentificationType
	{
		Tachograph = 0,
		IButton = 1,
		RFID = 2,
	}
}
