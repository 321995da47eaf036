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

		// Names the callers use for these values (new values numbered on from the last).
		VehicleTachograph = Tachograph,
		Ibutton = IButton,
		iButton = IButton,
		CanBluetooth = RFID,
		iButton2 = RFID,
	}
}
