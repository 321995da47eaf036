/*
 * Green driving event kinds; Acceleration, Braking and Cornering are implicitly numbered 1 to 3.
 */
namespace Telleza.Common
{
	public enum GreenDrivingType
	{
		Undefined = 0,
		Acceleration, 
		Braking,
		Cornering
	}
}
