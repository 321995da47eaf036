namespace tavl.FM4Configuration.FM12
{
	/// <summary>
	/// Positions in the IO list of the inputs that share one pin; the third input can be read
	/// as digital input 3 or as analog input 1 (see IoPanel.DigitalAnalogIO).
	/// </summary>
	internal enum DinAin
	{
		DINandAIN = 2
	}
}
