namespace tavl.FM4Configuration
{
	/// <summary>
	/// The network a data acquisition mode applies to. Each value is the first parameter id of
	/// the mode's block (stop settings at +0..+5, moving settings at +10..+15, see
	/// DataAcquisitionModePanel), so the values stay 20 apart.
	/// </summary>
	public enum DataAcquisitionMode
	{
		Home = 1540,
		Roaming = 1560,
		Unknown = 1580
	}
}
