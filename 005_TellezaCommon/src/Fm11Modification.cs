namespace Telleza.Common
{
	/// <summary>
	/// The values are stored numbers, so append new ones only.
	/// </summary>
	public enum Fm11Modification
	{
		Base = 0,
		DualSim = 1,
		Fm1110 = 2,
		Fm1111 = 3,
		Fm1120 = 4,
		Fm1121 = 5,
		Fm1122 = 6,
		Fm1130 = 7,
		Fm11YX = 8,
		Fm1125 = 9,
		Fm11_0114xx = 10
	}
}
