/*
 * Byte-sized fuel alarm kind; Filling gets 1 by implicit numbering.
 */
namespace Telleza.Common
{
	public enum FuelPouringAlarmType : byte
	{
		Pouring = 0,
		Filling
	}
}
