/*
 * Round-trips objects through XML strings with XmlSerializer, writing through StringWriter and
 * reading through StringReader.
 */
using System.IO;
using System.Xml.Serialization;

namespace Telleza.Common
{
    public static class GenericXmlSerializer
    {
        public static string Serialize<T>(this T obj)
        {
            // The serializer is built from the static type T, not from the object's runtime type.
            var xmlSerializer = new XmlSerializer(typeof(T));
            return Serialize(xmlSerializer, obj);
        }

        static string Serialize<T>(this XmlSerializer serializer, T obj)
        {
            using var xmlString = new StringWriter();
            serializer.Serialize(xmlString, obj);
            return xmlString.ToString();
        }

        public static T Deserialize<T>(string xml)
        {
            var xmlSerializer = new XmlSerializer(typeof(T));
            using var xmlReader = new StringReader(xml);
            return (T) xmlSerializer.Deserialize(xmlReader);
        }

        /// <summary>
        /// Reuses a serializer the caller already holds instead of building a new one for each
        /// call.
        /// </summary>
        public static T Deserialize<T>(this XmlSerializer serializer, string xml)
        {
            using var xmlReader = new StringReader(xml);
            return (T) serializer.Deserialize(xmlReader);
        }
    }
}
