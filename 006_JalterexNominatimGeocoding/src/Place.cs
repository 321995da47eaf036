/*
 * Represents one search result deserialized from JSON and converts its raw coordinate data into
 * IGpsLocation values. The bounding box and polygon arrays have private getters, so outside code
 * can set them but can read them only through GetBounds and GetPolygon.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Jalterex.Gps;

namespace Jalterex.Nominatim.Geocoding
{
    public sealed class Place
    {
        #region Json ----------------------------------------------------------------------------------------------

        [JsonProperty("place_id")]
        public long PlaceId { get; set; }

        [JsonProperty("license")]
        public string License { get; set; }

        [JsonProperty("osm_type")]
        public string OsmType { get; set; }

        [JsonProperty("osm_id")]
        public long OsmId { get; set; }

        [JsonProperty("boundingbox")]
        public double[] BoundingBox { private get; set; }

        [JsonProperty("polygonpoints")]
        public double[,] PolygonPoints { private get; set; }

        [JsonProperty("lat")]
        public double Latitude { get; set; }

        [JsonProperty("lon")]
        public double Longitude { get; set; }

        [JsonProperty("display_name")]
        public string DisplayName { get; set; }

        [JsonProperty("class")]
        public string Class { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("address")]
        public Address Address { get; set; }
        #endregion --------------------------------------------------------------------------------------------------

        public IGpsLocation GetLocation()
        {
            return new GpsLocation(Latitude, Longitude);
        }

        /// <summary>
        /// Each row of the two-column array becomes one point, with column 0 as the first
        /// GpsLocation argument and column 1 as the second. A null array gives null, not an empty
        /// list.
        /// </summary>
        public IList<IGpsLocation> GetPolygon()
        {
            if (PolygonPoints == null)
            {
                return null;
            }

            var points = new List<IGpsLocation>();
            int length = PolygonPoints.GetLength(0);
            for (var i = 0; i < length; i++)
            {
                points.Add(new GpsLocation(PolygonPoints[i, 0], PolygonPoints[i, 1]));
            }

            return points;
        }

        /// <summary>
        /// Needs exactly four values; otherwise both outputs stay null and false is returned.
        /// Elements 0 and 2 form topLeft and elements 1 and 3 form rightBottom, so [10, 20, 30, 40]
        /// gives (10, 30) and (20, 40).
        /// </summary>
        public bool GetBounds(out IGpsLocation topLeft, out IGpsLocation rightBottom)
        {
            topLeft = null;
            rightBottom = null;
            if (BoundingBox == null || BoundingBox.Length != 4)
            {
                return false;
            }

            topLeft = new GpsLocation(BoundingBox[0], BoundingBox[2]);
            rightBottom = new GpsLocation(BoundingBox[1], BoundingBox[3]);
            return true;
        }
    }
}
