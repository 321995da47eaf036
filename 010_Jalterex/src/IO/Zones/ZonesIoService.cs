/*
 * Saves a ZonesCollection to a file as XML and loads one back, with a single XmlSerializer shared
 * by all calls and Instance as the usual entry point. Both methods check the format before
 * touching the file. An unsupported format therefore throws NotSupportedException without
 * creating, truncating or opening anything.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Jalterex.IO.Zones.Domain;

namespace Jalterex.IO.Zones
{
    public enum FileFormat
    {
        Xml
    }

    /// <summary>
    /// Writes zones to a file and reads them back.
    /// </summary>
    public class ZonesIoService
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(ZonesCollection));

        public static readonly ZonesIoService Instance = new ZonesIoService();

        public void Export(ZonesCollection zones, string fileName, FileFormat format)
        {
            CheckFormat(format);
            // File.Create overwrites any existing file.
            using (var stream = File.Create(fileName))
            {
                Serializer.Serialize(stream, zones);
            }
        }

        public ZonesCollection Import(string fileName, FileFormat format)
        {
            CheckFormat(format);
            using (var stream = File.OpenRead(fileName))
            {
                return (ZonesCollection)Serializer.Deserialize(stream);
            }
        }

        private static void CheckFormat(FileFormat format)
        {
            if (format != FileFormat.Xml)
                throw new NotSupportedException("Unsupported zones file format: " + format);
        }
    }
}
