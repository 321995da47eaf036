/*
 * Tells a car door from a trailer door; Car is the default value.
 */
namespace Telleza.Common
{
	public enum DoorType
	{
		Car = 0,
		Trailer = 1
	}
}
