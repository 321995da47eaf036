/*
 * Data source attribute ids held as int; only id 13 is named here.
 */
namespace Telleza.Common
{
	public enum DataSourceAttributeType : int
	{
		GasTank_RememberLastIgnitionValue = 13,
	}
}
