/*
 * Converts between IGpsLocation and NetTopologySuite coordinates, with X as longitude and Y as
 * latitude. It also uses NetTopologySuite's buffer to widen a polyline into a polygon, returned as
 * a list of rings with the outer ring first and then each hole.
 */
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Geometries;
using Jalterex.Gps;

namespace Jalterex.Mapping {
    public class NetTopologySuiteHelper {
        public static ICollection<ICollection<IGpsLocation>> CreatePolygon(ICollection<IGpsLocation> lineCoords, float diameter) {
            ICollection<ICollection<IGpsLocation>> result = new List<ICollection<IGpsLocation>>();
            List<Coordinate> coordinates = new List<Coordinate>(lineCoords.Count);
            coordinates.AddRange(lineCoords.Select(GpsLocationToGeoApiCoordinate));
            var line = new LineString(coordinates.ToArray());

            // The diameter is divided by a fixed factor before NetTopologySuite uses it as the
            // buffer distance, which is measured in the coordinates' own units.
            diameter /= 111319.5f;
            Geometry geoapiGeometry = line.Buffer(diameter);
            // A buffer that is not a single Polygon adds nothing, so the result is empty.
            var geometry = geoapiGeometry as Polygon;
            if (geometry != null) {
                // NetTopologySuite rings are closed, so the first point appears again at the end.
                List<IGpsLocation> polygon = geometry.ExteriorRing.Coordinates.Select(GeoApiCoordinateToGpsLocation).ToList();
                result.Add(polygon);

                foreach (LinearRing hole in geometry.Holes) {
                    result.Add(LinearRingToGpsLocation(hole));
                }
            }
            return result;
        }

        public static ICollection<IGpsLocation> LinearRingToGpsLocation(LinearRing hole) {
            ICollection<IGpsLocation> result = new List<IGpsLocation>(hole.Coordinates.Length);
            foreach (Coordinate c in hole.Coordinates) {
                result.Add(GeoApiCoordinateToGpsLocation(c));
            }
            return result;
        }

        public static IGpsLocation GeoApiCoordinateToGpsLocation(Coordinate coord) {
            // GpsLocation gets Y first, making a round trip with GpsLocationToGeoApiCoordinate
            // keep latitude and longitude in place.
            return new GpsLocation(coord.Y, coord.X);
        }

        public static Coordinate GpsLocationToGeoApiCoordinate(IGpsLocation location) {
            return new Coordinate(location.Long, location.Lat);
        }
    }
}
