/*
 * Where fuel data is taken from; Auto is zero, the default value.
 */
namespace Telleza.Common
{
	public enum FuelSource
	{
		Auto = 0,
		FuelCounter = 1,
		CanFuelCounter = 2,
		FuelLevel = 3,
		FuelRate = 4
	}
}
