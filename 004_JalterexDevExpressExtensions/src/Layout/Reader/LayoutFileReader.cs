/*
 * Loads a stored layout of type T from disk. The injected service turns the key into a path, the
 * whole file is read, and the bytes are GZip-decompressed and deserialized as XML into T.
 */
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;
using Jalterex.DevExpressExtensions.Layout.Services;

namespace Jalterex.DevExpressExtensions.Layout.Reader
{
    public class LayoutFileReader<T> : ILayoutReader<T> where T : ILayout
    {
        private readonly ILayoutFileNameService _layoutFileNameService;

        public LayoutFileReader(ILayoutFileNameService layoutFileNameService)
        {
            _layoutFileNameService = layoutFileNameService;
        }

        public T LoadLayout(ILayoutKey layoutKey)
        {
            var layoutBytracts = ReadLayoutFromFile(layoutKey);

            // A missing file yields default(T), which is null for class layouts, rather than an
            // error.
            if (layoutBytracts == null)
            {
                return default(T);
            }

            T layout;
            // The memory stream is read-only over the file bytes, and both streams are disposed
            // before the result is returned.
            using (var stream = new MemoryStream(layoutBytracts, false))
            using (var gzipStream = new GZipStream(stream, CompressionMode.Decompress))
            {
                var serializer = new XmlSerializer(typeof(T));
                layout = (T)serializer.Deserialize(gzipStream);
            }

            return layout;
        }

        protected byte[] ReadLayoutFromFile(ILayoutKey layoutKey)
        {
            var filename = _layoutFileNameService.GetFileName(layoutKey);
            if (!File.Exists(filename))
            {
                return null;
            }

            return File.ReadAllBytes(filename);
        }
    }
}
