using System;
using System.IO;
using System.Text;

namespace Jalterex.Utils
{
    /// <summary>
    /// String helpers. The URL helpers take a server given as "host", "host:port" or a full URL;
    /// a missing protocol reads as http and a missing or default port reads as 0.
    /// </summary>
    public static class StringUtils
    {
        public static string StringFromTimeSpan(TimeSpan timeSpan)
        {
            return TimeSpanUtils.StringFromTimeSpan(timeSpan);
        }

        /// <summary>
        /// Replaces every character that may not stand in a file name with the given one.
        /// </summary>
        public static string ReplaceInvalidFileNameChars(string fileName, char replacement)
        {
            var builder = new StringBuilder(fileName);
            foreach (char invalid in Path.GetInvalidFileNameChars())
            {
                builder.Replace(invalid, replacement);
            }
            return builder.ToString();
        }

        public static int ParsePortFromUrl(string url)
        {
            Uri uri = ParseUrl(url);
            return uri == null || uri.IsDefaultPort ? 0 : uri.Port;
        }

        public static string ParseProtocolFromUrl(string url)
        {
            Uri uri = ParseUrl(url);
            return uri == null ? Uri.UriSchemeHttp : uri.Scheme;
        }

        public static string ParseServerFromUrl(string url)
        {
            Uri uri = ParseUrl(url);
            return uri == null ? string.Empty : uri.Host;
        }

        /// <summary>
        /// Builds protocol://server[:port]/path. A protocol, port or path inside the server text
        /// wins over the defaults; a non-zero port argument wins over the server's port, and a
        /// non-empty path argument over the server's path.
        /// </summary>
        public static string BuildFullUrl(string server, string defaultProtocol, int port, string path)
        {
            Uri uri = ParseUrl(server, defaultProtocol);
            if (uri == null)
                return server;

            var builder = new UriBuilder(uri);
            if (port != 0)
                builder.Port = port;
            if (!string.IsNullOrEmpty(path))
                builder.Path = path;
            return builder.Uri.ToString();
        }

        public static string ReplacePortInUrl(string url, int port)
        {
            Uri uri = ParseUrl(url);
            if (uri == null)
                return url;

            return new UriBuilder(uri) { Port = port }.Uri.ToString();
        }

        private static Uri ParseUrl(string url, string defaultProtocol = "http")
        {
            if (string.IsNullOrEmpty(url))
                return null;

            if (!url.Contains(Uri.SchemeDelimiter))
                url = defaultProtocol + Uri.SchemeDelimiter + url;

            Uri uri;
            return Uri.TryCreate(url.Trim(), UriKind.Absolute, out uri) ? uri : null;
        }
    }
}
