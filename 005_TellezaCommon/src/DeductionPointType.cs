/*
 * Byte-sized kinds of deduction point: a distance measure, a work-time measure, or none.
 */
namespace Telleza.Common
{
	public enum DeductionPointType : byte
	{
		None = 0,
		GpsDistance = 1,
		OdometerDistance = 2,
		EngineWorkTime = 3,
		SpecEquipmentWorkTime = 4
	}
}
