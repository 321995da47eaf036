/*
 * Modification ids for this device; only the base variant (0) is named.
 */
namespace Telleza.Common
{
	public enum Fm36Modification
	{
		Base = 0,
	}
}
