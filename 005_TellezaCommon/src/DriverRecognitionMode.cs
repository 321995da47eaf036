namespace Telleza.Common
{
	/// <summary>
	/// Numbers here differ from DriverIdentificationType, so casting between the two mixes up
	/// methods; -1 selects all.
	/// </summary>
	public enum DriverRecognitionMode
	{
		All = -1, 
        iButton = 0, 
        RFID = 1, 
        Tachograph = 2
	}
}
