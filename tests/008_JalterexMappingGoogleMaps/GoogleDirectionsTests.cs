/*
 * Tests the Google polyline codec and the parsing of a Directions answer.
 * ChromeMapControl.EncodeCoordinates and GoogleDirections.ParsePolyline are checked against the
 * same three points and encoded text. ParseResponse is fed a hand-written answer whose overview
 * polyline is that same text.
 */
using System.Linq;
using Jalterex.Gps;
using Jalterex.Mapping.GoogleMaps;
using Xunit;

namespace Tests.GoogleMaps
{
    public class GoogleDirectionsTests
    {
        // The example of Google's polyline algorithm description.
        private const string Encoded = "_p~iF~ps|U_ulLnnqC_mqNvxq`@";

        /// <summary>
        /// The three points that the Encoded text stands for, in the same order.
        /// </summary>
        private static readonly IGpsLocation[] Points =
        {
            new GpsLocation(38.5, -120.2), new GpsLocation(40.7, -120.95), new GpsLocation(43.252, -126.453)
        };

        [Fact]
        public void EncodesAndDecodesPolyline()
        {
            Assert.Equal(Encoded, ChromeMapControl.EncodeCoordinates(Points));

            var decoded = GoogleDirections.ParsePolyline(Encoded);

            // Decoded values are compared within 1e-9 because they come back as doubles that need
            // not equal the literals exactly.
            Assert.Equal(Points.Select(x => x.Lat), decoded.Select(x => x.Lat), new DoubleComparer());
            Assert.Equal(Points.Select(x => x.Long), decoded.Select(x => x.Long), new DoubleComparer());
        }

        [Fact]
        public void ReadsRoutesOfDirectionsAnswer()
        {
            const string answer = @"{ ""status"": ""OK"", ""routes"": [ {
                ""overview_polyline"": { ""points"": ""_p~iF~ps|U_ulLnnqC_mqNvxq`@"" },
                ""legs"": [ { ""distance"": { ""value"": 1200, ""text"": ""1.2 km"" }, ""duration"": { ""value"": 90, ""text"": ""2 mins"" } },
                            { ""distance"": { ""value"": 800, ""text"": ""0.8 km"" }, ""duration"": { ""value"": 30, ""text"": ""1 min"" } } ] } ] }";

            var route = GoogleDirections.ParseResponse(answer).Single();

            // Distance and duration are the sums of the legs: 1200 + 800 = 2000, and 90 + 30 = 120
            // seconds.
            Assert.Equal(2000, route.Distance);
            Assert.Equal(120, route.Duration.TotalSeconds);
            // Three points are decoded from the overview polyline.
            Assert.Equal(3, route.Polyline.Length);
            // A ZERO_RESULTS answer with no routes gives an empty sequence, not null.
            Assert.Empty(GoogleDirections.ParseResponse(@"{ ""status"": ""ZERO_RESULTS"", ""routes"": [] }"));
        }

        private sealed class DoubleComparer : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double x, double y) { return System.Math.Abs(x - y) < 1e-9; }

            /// <summary>
            /// A constant hash puts every value in one bucket, so any hash-based use falls back to
            /// the tolerant Equals.
            /// </summary>
            public int GetHashCode(double obj) { return 0; }
        }
    }
}
