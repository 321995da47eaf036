/*
 * Defines the factory signature that builds a ResourceHandlerBase for one custom-scheme request.
 */
using Xilium.CefGlue;

namespace Jalterex.Chromium.Handlers
{
    public delegate ResourceHandlerBase CreateSchemeHandler(CefBrowser browser, CefFrame frame, string schemeName, CefRequest request);
}
