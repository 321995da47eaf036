/*
 * Serves files embedded in this assembly by request path. On the first Get, each manifest resource
 * whose name starts with the namespace prefix and whose stream opens is read fully into memory,
 * given a content type from its extension, and stored under its name minus the prefix. Get turns a
 * URL-style path into that dotted key and returns the cached resource or null. The map is built
 * once per instance and never refreshed; Default is a shared instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Jalterex.Mapping.OpenLayers
{
    public sealed class OpenLayersResourceManager
    {
        public static readonly OpenLayersResourceManager Default = new OpenLayersResourceManager();
        private const string ResourcePrefix = "Jalterex.Mapping.OpenLayers.";

        /// <summary>
        /// Case-insensitive, so .PNG and .png both map to image/png.
        /// </summary>
        private static readonly IDictionary<string, string> ContentTypeMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            {".htm", "text/html"},
            {".html", "text/html"},
            {".js", "text/javascript"},
            {".css", "text/css"},
            {".png", "image/png"},
            {".gif", "image/gif"}
        };

        private Dictionary<string, OpenLayersResource> _resources;

        private Dictionary<string, OpenLayersResource> Resources
        {
            // Built on first access and reused by every later Get.
            get { return _resources ?? (_resources = BuildResourceMap()); }
        }

        private static Dictionary<string, OpenLayersResource> BuildResourceMap()
        {
            var assembly = Assembly.GetExecutingAssembly();

            // Resources outside the prefix get a null path and are dropped; names are unique, so
            // no two entries share a key.
            return assembly.GetManifestResourceNames()
                .Select(x => new
                {
                    id = x,
                    path = GetPath(assembly, x),
                    type = GetContentType(x)
                })
                .Where(x => !string.IsNullOrWhiteSpace(x.path) && !string.IsNullOrWhiteSpace(x.type))
                .Select(x => new
                {
                    x.path,
                    x.type,
                    content = GetContent(assembly, x.id)
                })
                .Where(x => x.content != null)
                .ToDictionary(x => x.path, x => new OpenLayersResource(x.type, x.content));
        }

        private static string GetPath(Assembly assembly, string path)
        {
            // Strips the namespace prefix, e.g. "Jalterex.Mapping.OpenLayers.js.map.js" becomes
            // "js.map.js".
            return !path.StartsWith(ResourcePrefix) || path.Length <= ResourcePrefix.Length ? null : path.Substring(ResourcePrefix.Length);
        }

        private static string GetContentType(string path)
        {
            // Example: the last dot decides, so a name ending in .map.js yields .js and
            // text/javascript.
            string extension = Path.GetExtension(path);
            if (string.IsNullOrWhiteSpace(extension))
            {
                return "text/plain";
            }

            string contentType;
            // Unknown extensions also fall back to text/plain, so this never returns null.
            return ContentTypeMap.TryGetValue(extension, out contentType) ? contentType : "text/plain";
        }

        private static byte[] GetContent(Assembly assembly, string path)
        {
            Stream stream = assembly.GetManifestResourceStream(path);
            if (stream == null)
            {
                return null;
            }

            // Sizes the buffer from the stream length and fills it with one Read call.
            var content = new byte[stream.Length];
            stream.Read(content, 0, content.Length);

            return content;
        }

        public OpenLayersResource Get(string path)
        {
            OpenLayersResource resource;
            string name = GetResourceName(path);

            // Paths that match no embedded file, including null or blank ones, return null.
            return Resources.TryGetValue(name, out resource) ? resource : null;
        }

        private static string GetResourceName(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return string.Empty;
            }

            // Example: /js/map.js drops the leading slash and becomes js.map.js, the key that
            // GetPath produced.
            if (path[0] == '/')
            {
                path = path.Substring(1);
            }

            path = path.Replace('/', '.');
            return path;
        }
    }
}
