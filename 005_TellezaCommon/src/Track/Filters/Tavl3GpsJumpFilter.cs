/*
 * Gps jump filtering for tables whose time column is DateTime and whose speed column is Speed.
 */
namespace Telleza.Common.Track.Filters
{
	public class Tavl3GpsJumpFilter : GpsJumpFilter
	{
		protected override string GpsTimeColumnName { get { return "DateTime"; } }
		protected override string SpeedColumnName { get { return "Speed"; } }
	}
}
