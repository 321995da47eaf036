/*
 * Holds one line between two GPS locations, with its drawing color and width.
 */
using System.Drawing;
using Jalterex.Gps;

namespace Jalterex.Mapping
{
	public class LineSegment
	{
		public LineSegment()
		{
		}

		public LineSegment(IGpsLocation locationFrom, IGpsLocation locationTo, Color color, int width)
		{
			LocationFrom = locationFrom;
			LocationTo = locationTo;
			Color = color;
			Width = width;
		}

		public IGpsLocation LocationFrom { get; set; }
		public IGpsLocation LocationTo { get; set; }
		public Color Color { get; set; }
		public int Width { get; set; }

		/// <summary>
		/// Delegates to GpsUtil.Distance on the two endpoints, so both must be set before this is
		/// called.
		/// </summary>
		public double GetLength()
		{
			return GpsUtil.Distance(LocationFrom, LocationTo);
		}
	}
}
