/*
 * Where travelled distance is taken from; Auto is zero, the default value.
 */
namespace Telleza.Common
{
	public enum DistanceSource
	{
		Auto = 0,
		Gps = 1,
		CanDistance = 2,
		Odometer = 3
	}
}
