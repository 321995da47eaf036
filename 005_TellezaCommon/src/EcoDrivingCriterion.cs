/*
 * Eco-driving criteria; Custom is zero and so the default value.
 */
namespace Telleza.Common
{
	public enum EcoDrivingCriterion
	{
		Custom = 0,
		Speeding = 1,
		Acceleration = 2,
		Braking = 3,
		Turn = 4
	}
}
