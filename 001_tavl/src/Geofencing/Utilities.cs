using System;
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Geometries;
using Jalterex.Gps;

namespace tavl.Geofencing
{
  public static class Utilities
  {
    public static PointFenceRelation InsideRoad(IList<IGpsLocation> road, IGpsLocation location, double diameter, double margin)
    {
      var coordinate = new Coordinate(location.Long, location.Lat);
      var point = new Point(coordinate);
      var lineString = CreateLineString(road);

      var distance = lineString.Distance(point) * 111319.5;

      // This is checked first, so a point within the margin of the edge is IntersectsBoundary on either side.
      // With diameter 50 and margin 5, distances of 47 and 53 give IntersectsBoundary, and 40 gives Inside.
      if (Math.Abs(distance - diameter) < margin) return PointFenceRelation.IntersectsBoundary;

      if (distance < diameter) return PointFenceRelation.Inside;

      if (distance > diameter) return PointFenceRelation.Outside;

      return PointFenceRelation.Unknown;
    }

    private static LineString CreateLineString(IEnumerable<IGpsLocation> locations)
    {
      var points = locations.Select(x => new Coordinate(x.Long, x.Lat)).ToArray();

      return new LineString(points);
    }
  }
}
