/*
 * Modification ids for this device; only the base variant is named.
 */
namespace Telleza.Common
{
	public enum Fm10Modification
	{
		Base = 0,
	}
}
