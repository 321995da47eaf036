/*
 * Checks that the URL helpers build a full entry address from server, scheme and path, and take
 * the port, server and scheme back out of it. Port 0 keeps the port already written in the server
 * text, and ReplacePortInUrl inserts a port where the URL had none.
 */
using Jalterex.Utils;
using Xunit;

namespace Tests.Jalterex
{
    public class UrlTests
    {
        [Fact]
        public void EntryUrlIsBuiltFromServerAndSplitBack()
        {
            string url = StringUtils.BuildFullUrl("tracking.example:8080", "http", 0, "tavlentry/tavlentry.asmx");

            Assert.Equal("http://tracking.example:8080/tavlentry/tavlentry.asmx", url);
            Assert.Equal(8080, StringUtils.ParsePortFromUrl(url));
            Assert.Equal("tracking.example", StringUtils.ParseServerFromUrl(url));
            Assert.Equal("https", StringUtils.ParseProtocolFromUrl("https://tracking.example/ws"));
            Assert.Equal("http://tracking.example:9000/ws/service.asmx",
                StringUtils.ReplacePortInUrl("http://tracking.example/ws/service.asmx", 9000));
        }
    }
}
