/*
 * Stores values in the current HTTP context's Items, so they last only for one request.
 */
using System.Web;

namespace Jalterex.ScopedStorage
{
    public sealed class HttpRequestScopedStorage : ScopedStorage
    {
        public override object this[string key]
        {
            get
            {
                var httpContext = HttpContext.Current;
                // Outside a request there is no context: reads return null and writes are dropped.
                if (httpContext == null)
                    return null;
                return httpContext.Items[key];
            }
            set
            {
                var httpContext = HttpContext.Current;
                if (httpContext == null)
                    return;
                httpContext.Items[key] = value;
            }
        }
    }
}
