/*
 * Tests the Nominatim client against a one-shot local HTTP server. FreePort picks a loopback port,
 * and ServeOnce starts a listener on it before the client is created and answers exactly one
 * request in the background. Each test awaits that task, which gives the path and query the client
 * sent and shows that the request was made.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Jalterex.Gps;
using Jalterex.Nominatim.Geocoding;
using Xunit;

namespace Tests.NominatimGeocoding
{
    public class NominatimTests
    {
        /// <summary>
        /// A single place in a JSON array. Its place_id, lon, boundingbox and address are read back
        /// by the asserts below; it has no polygon field, and GetPolygon is expected to give null.
        /// </summary>
        private const string Response =
            "[{\"place_id\":1234,\"osm_type\":\"way\",\"osm_id\":99,\"lat\":\"54.6872\",\"lon\":\"25.2797\"," +
            "\"display_name\":\"Gedimino pr. 1, Vilnius\",\"class\":\"highway\",\"type\":\"residential\"," +
            "\"boundingbox\":[\"54.68\",\"54.69\",\"25.27\",\"25.28\"]," +
            "\"address\":{\"road\":\"Gedimino pr.\",\"city\":\"Vilnius\",\"country_code\":\"lt\"}}]";

        /// <summary>
        /// Answers one request on a free loopback port with the given status and body, and hands
        /// back the request's path and query.
        /// </summary>
        private static Task<string> ServeOnce(int port, int status, string body)
        {
            // The listener starts before the method returns, so a request made right after the
            // call finds it open. GetContext then blocks the background thread until that request
            // arrives.
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            return Task.Run(() =>
            {
                var context = listener.GetContext();
                context.Response.StatusCode = status;
                // Closing with the body writes the response and ends it, and the listener stops
                // after this one answer.
                context.Response.Close(Encoding.UTF8.GetBytes(body), false);
                listener.Stop();
                return context.Request.Url.PathAndQuery;
            });
        }

        private static int FreePort()
        {
            // Binding to port 0 makes the system choose a free port, which is read from
            // LocalEndpoint and then released for HttpListener to use.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public async Task SearchFillsTheTemplateAndReadsThePlaces()
        {
            int port = FreePort();
            var request = ServeOnce(port, 200, Response);
            // The bracketed placeholders are filled in by Search from its arguments.
            var nominatim = new Nominatim("http://127.0.0.1:" + port + "/search?q=[QUERY]&accept-language=[CULTURE]&addressdetails=[ADDRESS]&limit=[LIMIT]");

            var places = nominatim.Search("Gedimino 1", limit: 3, cultureInfo: new CultureInfo("lt-LT"));

            // The space is escaped as %20, the culture lt-LT becomes its language lt, ADDRESS
            // becomes 1 and LIMIT becomes 3.
            Assert.Equal("/search?q=Gedimino%201&accept-language=lt&addressdetails=1&limit=3", await request);
            var place = Assert.Single(places);
            Assert.Equal(1234, place.PlaceId);
            Assert.Equal(25.2797, place.GetLocation().Long);
            IGpsLocation topLeft, rightBottom;
            Assert.True(place.GetBounds(out topLeft, out rightBottom));
            Assert.Equal(54.69, rightBottom.Lat);
            Assert.Null(place.GetPolygon());
            // The road and city are joined with the given separator, and country_code is left out.
            Assert.Equal("Gedimino pr., Vilnius", place.Address.ToLongString(", "));
        }

        [Fact]
        public async Task SearchGivesNullWhenTheServiceFails()
        {
            int port = FreePort();
            var request = ServeOnce(port, 500, "error");

            // A 500 status makes Search give null rather than throw. Awaiting afterwards confirms
            // that the server was reached and has stopped.
            Assert.Null(new Nominatim("http://127.0.0.1:" + port + "/search?q=[QUERY]").Search("x"));
            await request;
        }
    }
}
