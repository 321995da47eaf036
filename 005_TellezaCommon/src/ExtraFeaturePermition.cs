/*
 * Permission levels; Enabled and Demo are implicitly numbered 1 and 2.
 */
namespace Telleza.Common
{
	public enum ExtraFeaturePermition
	{
		Disabled = 0, Enabled, Demo
	}
}
