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

		// Names the callers use for these values (new values numbered on from the last).
		Rectangle = Square,
		SinglePolygon = Polygon,
	}
}
