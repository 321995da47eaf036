/*
 * Queries the Google Maps Directions web service in JSON form and converts the answer into Route
 * objects. GetDirections on the shared Instance builds a URL from an ordered sequence of
 * locations, fetches it over HTTP in GetDirectionsCore, and passes the text to ParseResponse.
 * ParseResponse deserializes the text into the nested result classes and then hands each route to
 * Route.Create. The first location becomes the origin, the last becomes the destination, and any
 * in between become waypoints. ParsePolyline decodes encoded point strings such as those in
 * PolylineResult.Points.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.Net;
using Jalterex.Gps;
using Jalterex.Logging;

namespace Jalterex.Mapping.GoogleMaps
{
    public sealed class GoogleDirections
    {
        private const string BaseUrl = "http://maps.google.com/maps/api/directions/json?";

        static readonly ILog Log = LogManager.GetLogger(typeof(GoogleDirections));
        /// <summary>
        /// The invariant culture keeps number conversion during deserialization independent of the
        /// machine's regional settings.
        /// </summary>
        static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings { Culture = CultureInfo.InvariantCulture };
        static readonly JsonSerializer Serializer = JsonSerializer.Create(SerializerSettings);

        static GoogleDirections _instance;

        /// <summary>
        /// Created lazily. The first check skips locking once the instance exists, and the second
        /// check inside the lock lets only one instance be created when several threads arrive
        /// together at first use.
        /// </summary>
        public static GoogleDirections Instance
        {
            get
            {
                if( _instance != null )
                    return _instance;

                lock( typeof( GoogleDirections ) )
                {
                    return _instance ?? ( _instance = new GoogleDirections() );
                }
            }
        }
        /// <summary>
        /// Decodes Polyline encoded string http://code.google.com/apis/maps/documentation/utilities/polylinealgorithm.html
        /// </summary>
        public static IGpsLocation[] ParsePolyline(string polyline)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(polyline);
            List<IGpsLocation> list = new List<IGpsLocation>();
            double latitude = 0.0;
            double longitude = 0.0;
            // Each outer pass reads two variable-length values, the latitude delta and then the
            // longitude delta, so i advances inside the inner loop. Input that ends in the middle
            // of a point makes bytes[i++] throw.
            for (int i = 0; i < bytes.Length; )
            {
                double[] values = new double[2];
                for (int j = 0; j < 2; j++)
                {
                    byte chunk;
                    int result = 0;
                    byte shift = 0;
                    do
                    {
                        // Each byte minus 63 gives a 5-bit payload plus the continuation flag
                        // 0x20. Payloads are stacked lowest bits first, 5 bits per byte.
                        chunk = (byte)(bytes[i++] - 0x3f);
                        result |= (chunk & 0x1f) << shift;
                        shift = (byte)(shift + 5);
                    }
                    while (chunk >= 0x20);
                    // The lowest bit marks a negative value: result 4 gives 2, and result 3 gives
                    // ~1, which is -2.
                    values[j] = ((result & 1) != 0) ? ~(result >> 1) : (result >> 1);
                }
                
                // Values are differences from the previous point, so they are summed before
                // scaling.
                latitude += values[0];
                longitude += values[1];
                
                // Scales by 0.00001, so an accumulated 3850000 becomes 38.5 degrees.
                list.Add(new GpsLocation( ( latitude * 0.00001 ), ( longitude * 0.00001 ) ));
            }
            return list.ToArray();
        }

        /// <summary>
        /// Returns an empty array when deserialization yields null or when the status is anything
        /// but OK, so callers cannot tell a failure status from an empty answer. Malformed JSON
        /// makes the deserializer throw.
        /// </summary>
        public static Route[] ParseResponse(string response)
        {
            Results results = null;

            using (StringReader reader = new StringReader(response))
            {
                using (JsonTextReader jsonReader = new JsonTextReader(reader))
                {
                    results = Serializer.Deserialize<Results>(jsonReader);
                }
            }

            if (results == null || results.Status != "OK")
            {
                return new Route[0];
            }

            // Each deserialized route is converted by Route.Create, keeping response order.
            return results.Routes.Select(x => Route.Create(x)).ToArray();
        }

        private static string BuildUrl(IEnumerable<IGpsLocation> stops, CultureInfo culture, string units = "metric")
        {
            // Invariant formatting always gives a dot decimal separator, as in 52.5,13.4, whatever
            // the current culture.
            var stringStops = stops.Select(x => String.Format(CultureInfo.InvariantCulture, "{0},{1}", x.Lat, x.Long));

            // Sent as the language parameter, such as en-US. An empty tag makes the next overload
            // throw.
            string language = culture.IetfLanguageTag;

            return BuildUrl(stringStops, language, units);
        }

        /// <summary>
        /// Needs at least two stops: the first is the origin, the last is the destination, and the
        /// rest become waypoints in order. Spaces in any part are sent as '+'.
        /// </summary>
        private static string BuildUrl(IEnumerable<string> stops, string language, string units)
        {
            if (stops == null)
                throw new ArgumentNullException(nameof(stops));
            if (string.IsNullOrEmpty(language))
                throw new ArgumentNullException(nameof(language));
            if (string.IsNullOrEmpty(units))
                throw new ArgumentNullException(nameof(units));

            var stringWaypoints = new List<string>();
            var enumerator = stops.GetEnumerator();
            if (!enumerator.MoveNext())
                throw new ArgumentException("The stops collection must contain atleast two stops.", nameof(stops));
            var origin = enumerator.Current;
            if (!enumerator.MoveNext())
                throw new ArgumentException("The stops collection must contain atleast two stops.", nameof(stops));
            var destination = enumerator.Current;

            // Each further stop pushes the previous destination into the waypoints. For A,B,C,D
            // this gives origin A, waypoints B and C, and destination D.
            while (enumerator.MoveNext())
            {
                stringWaypoints.Add(destination);
                destination = enumerator.Current;
            }

            StringBuilder url = new StringBuilder(BaseUrl);

            url.AppendFormat(CultureInfo.InvariantCulture, "origin={0}", origin.Replace(' ', '+'));
            url.AppendFormat(CultureInfo.InvariantCulture, "&destination={0}", destination.Replace(' ', '+'));
            
            if (stringWaypoints.Count > 0)
            {
                url.AppendFormat("&waypoints={0}", String.Join("|", stringWaypoints.Select(x => x.ToString(CultureInfo.InvariantCulture)).ToArray()).Replace(' ', '+'));
            }

            url.Append("&sensor=false");

            url.AppendFormat("&language={0}", language.Replace(' ', '+'));

            url.AppendFormat("&units={0}", units.Replace(' ', '+'));
            
            return url.ToString();
        }

        /// <summary>
        /// With no culture given, the current culture picks the response language. Network and HTTP
        /// errors from GetDirectionsCore are not caught here and reach the caller.
        /// </summary>
        public Route[] GetDirections(IEnumerable<IGpsLocation> locations, CultureInfo cultureInfo = null)
        {
            if (cultureInfo == null)
                cultureInfo = CultureInfo.CurrentCulture;

            var responceString = GetDirectionsCore(locations, cultureInfo);

            Route[] route = ParseResponse(responceString);

            return route;
        }

        /// <summary>
        /// Performs a blocking GET and returns the whole body. The response, stream and reader are
        /// disposed on return, and GetResponse throws a WebException for HTTP error codes.
        /// </summary>
        string GetDirectionsCore(IEnumerable<IGpsLocation> locations, CultureInfo cultureInfo)
        {
            string url = BuildUrl(locations, cultureInfo);
            var request = (HttpWebRequest)WebRequest.Create(url);
            
            using (var response = ( HttpWebResponse )request.GetResponse())
            {
                using (Stream stream = response.GetResponseStream())
                {
                    using (var reader = new StreamReader(stream))
                    {
                        var responceString = reader.ReadToEnd();

                        // The body is formatted and logged only when debug logging is on.
                        if (Log.IsDebugEnabled)
                            Log.DebugFormat("Response: {0}", responceString);

                        return responceString;
                    }
                }
            }
        }

        #region Structs

        /// <summary>
        /// Top-level shape of the JSON answer. It and the nested classes below map the service's
        /// field names through JsonProperty.
        /// </summary>
        internal sealed class Results
        {
            [JsonProperty("status")]
            public string Status { get; set; }

            [JsonProperty("routes")]
            public RouteResult[] Routes { get; set; }
        }

        internal sealed class RouteResult
        {
            [JsonProperty("summary")]
            public string Summary { get; set; }

            [JsonProperty("legs")]
            public LegResult[] Legs { get; set; }

            [JsonProperty("copyrights")]
            public string Copyrights { get; set; }

            [JsonProperty("overview_polyline")]
            public PolylineResult OverviewPolyline { get; set; }

            [JsonProperty("warnings")]
            public string[] Warnings { get; set; }

            /// <summary>
            /// Waypoint visiting order as returned by the service.
            /// </summary>
            [JsonProperty("waypoint_order")]
            public int[] WaypointOrder { get; set; }

            [JsonProperty("bounds")]
            public BoundsResult Bounds { get; set; }
        }

        internal sealed class BoundsResult
        {
            [JsonProperty("southwest")]
            public LocationResult Southwest { get; set; }

            [JsonProperty("northeast")]
            public LocationResult Northeast { get; set; }
        }

        internal sealed class LegResult
        {
            [JsonProperty( "steps" )]
            public StepResult[] Steps { get; set; }

            [JsonProperty("distance")]
            public TextValueResult Distance { get; set; }

            [JsonProperty("duration")]
            public TextValueResult Duration { get; set; }

            [JsonProperty("start_location")]
            public LocationResult StartLocation { get; set; }

            [JsonProperty("end_location")]
            public LocationResult EndLocation { get; set; }

            [JsonProperty("start_address")]
            public string StartAddress { get; set; }

            [JsonProperty("end_address")]
            public string EndAddress { get; set; }
        }

        internal sealed class StepResult
        {
            [JsonProperty("travel_mode")]
            public string TravelMode { get; set; }

            [JsonProperty("polyline")]
            public PolylineResult Polyline { get; set; }

            [JsonProperty("html_instructions")]
            public string HtmlInstructions { get; set; }

            [JsonProperty("distance")]
            public TextValueResult Distance { get; set; }

            [JsonProperty("duration")]
            public TextValueResult Duration { get; set; }

            [JsonProperty("start_location")]
            public LocationResult StartLocation { get; set; }

            [JsonProperty("end_location")]
            public LocationResult EndLocation { get; set; }

            [JsonProperty("via_waypoint")]
            public string[] ViaWaypoint { get; set; }
        }

        /// <summary>
        /// Pairs a numeric value with its display text; used for distances and durations.
        /// </summary>
        internal sealed class TextValueResult
        {
            [JsonProperty("value")]
            public int Value { get; set; }

            [JsonProperty("text")]
            public string Text { get; set; }
        }

        internal sealed class LocationResult
        {
            [JsonProperty("lat")]
            public double Latitude { get; set; }

            [JsonProperty("lng")]
            public double Longitude { get; set; }
        }

        /// <summary>
        /// Points holds an encoded polyline that ParsePolyline can turn into locations.
        /// </summary>
        internal sealed class PolylineResult
        {
            [JsonProperty("points")]
            public string Points { get; set; }
        }

        #endregion
    }
}
