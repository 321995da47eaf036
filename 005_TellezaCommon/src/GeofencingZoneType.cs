namespace Telleza.Common
{
	/// <summary>
	/// The values are stored numbers.
	/// </summary>
	public enum GeofencingZoneType
	{
		Square = 0,
		Circle = 1,
		Polygon = 2,
		Road = 3,
	}
}
