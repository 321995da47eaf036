/*
 * Tests the handler chain of HttpListenerServer on a free local port. The handler registered
 * before Start answers /map.js and returns true; for any other path it returns false, and the
 * server is expected to answer 404 when no handler claims the request. Stop runs in finally, so
 * the port is freed even when an assert fails.
 */
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Tests.Jalterex
{
    public class HttpListenerServerTests
    {
        /// <summary>
        /// Binding to port 0 makes the system pick a free loopback port, which is read back and
        /// then released for the server.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void ServesRegisteredHandlerAndAnswersNotFoundOtherwise()
        {
            int port = FreePort();
            var server = new global::Jalterex.HttpListenerServer(port);
            server.Register(context =>
            {
                if (context.Request.Url.AbsolutePath != "/map.js")
                    return false;
                // The handler writes the body and closes the response itself before returning true
                // to claim the request.
                context.Response.Close(System.Text.Encoding.UTF8.GetBytes("var map;"), false);
                return true;
            });
            server.Start();
            try
            {
                using (var client = new WebClient())
                {
                    Assert.Equal("var map;", client.DownloadString("http://localhost:" + port + "/map.js"));
                    var error = Assert.Throws<WebException>(() => client.DownloadString("http://localhost:" + port + "/other"));
                    Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)error.Response).StatusCode);
                }
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
