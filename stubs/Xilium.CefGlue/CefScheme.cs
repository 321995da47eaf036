// Stand-in for Xilium.CefGlue (the .NET binding of the Chromium Embedded Framework): custom scheme
// handlers, the requests they answer and the responses they give.
namespace Xilium.CefGlue
{
    using System.IO;

    public abstract class CefSchemeHandlerFactory
    {
        protected abstract CefResourceHandler Create(CefBrowser browser, CefFrame frame, string schemeName, CefRequest request);
    }

    public abstract class CefResourceHandler
    {
        protected abstract bool ProcessRequest(CefRequest request, CefCallback callback);

        protected abstract void GetResponseHeaders(CefResponse response, out long responseLength, out string redirectUrl);

        protected abstract bool ReadResponse(Stream response, int bytesToRead, out int bytesRead, CefCallback callback);

        protected abstract void Cancel();
    }

    public sealed class CefRequest
    {
        public string Url { get; set; }
    }

    public sealed class CefResponse
    {
        public int Status { get; set; }
        public string StatusText { get; set; }
        public string MimeType { get; set; }
    }

    public sealed class CefCallback
    {
        public void Continue()
        {
        }
    }
}
