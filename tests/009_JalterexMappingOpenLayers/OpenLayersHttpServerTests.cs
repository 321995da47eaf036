/*
 * Starts the OpenLayers page server and fetches through its Url. A script held as a resource is
 * served with a JavaScript content type and its own text, and an unknown path gets a 404.
 */
using System.Net;
using Jalterex.Mapping.OpenLayers;
using Xunit;

namespace Tests.OpenLayers
{
    public class OpenLayersHttpServerTests
    {
        [Fact]
        public void ServesMapPageFromResources()
        {
            using (var server = new OpenLayersHttpServer())
            using (var client = new WebClient())
            {
                var script = client.DownloadString(server.Url + "js/map.js");

                Assert.Equal("text/javascript", client.ResponseHeaders[HttpResponseHeader.ContentType]);
                Assert.Contains("function AddCircle3(", script);

                // WebClient throws on the 404, so the status is read from the exception's
                // response.
                var error = Assert.Throws<WebException>(() => client.DownloadString(server.Url + "js/none.js"));
                Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)error.Response).StatusCode);
            }
        }
    }
}
