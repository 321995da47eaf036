/*
 * Holds one embedded file as a content type and its raw bytes; the constructor rejects a null or
 * blank type and null content with ArgumentNullException, and neither value changes afterwards.
 */
using System;

namespace Jalterex.Mapping.OpenLayers
{
    public class OpenLayersResource
    {
        private readonly string _type;
        private readonly byte[] _content;

        public OpenLayersResource(string type, byte[] content)
        {
            if (string.IsNullOrWhiteSpace(type))
            {
                throw new ArgumentNullException("type");
            }

            if (content == null)
            {
                throw new ArgumentNullException("content");
            }

            _type = type;
            _content = content;
        }

        public string Type
        {
            get { return _type; }
        }

        public byte[] Content
        {
            // Returns the stored array itself, so callers share it with this instance.
            get { return _content; }
        }
    }
}
