/*
 * Round-trips two formats. A zone collection with a circle zone and a grouped road zone is
 * exported to a temporary XML file and imported back. An AVL record is decoded from big-endian
 * bytes and encoded again byte for byte. The private Writer and Reader adapt the little-endian
 * BinaryWriter and BinaryReader to the codec's bit interfaces by reversing each multi-byte value
 * through Bytes.Reverse.
 */
using System;
using System.IO;
using System.Linq;
using Jalterex.Avl;
using Jalterex.Avl.Data.Encoding;
using Jalterex.IO.Zones;
using Jalterex.IO.Zones.Domain;
using Xunit;

namespace Tests.Jalterex
{
    public class ZonesAndAvlTests
    {
        [Fact]
        public void ExportedZonesAreImportedBack()
        {
            var zones = new ZonesCollection();
            zones.Zones.Add(new CircleZone { Name = "Depot", Latitude = 54.7, Longitude = 25.3, Radius = 0.5, Margin = 0.001 });
            var group = new ZoneGroup { Name = "Roads" };
            group.Zones.Add(new RoadZone { Name = "A1", Radius = 0.1, Locations = { new Point { Latitude = 1, Longitude = 2 }, new Point { Latitude = 3, Longitude = 4 } } });
            zones.Groups.Add(group);
            // GetTempFileName creates an empty file; the finally block deletes it even when an
            // assertion fails.
            string file = Path.GetTempFileName();
            try
            {
                ZonesIoService.Instance.Export(zones, file, FileFormat.Xml);
                var imported = ZonesIoService.Instance.Import(file, FileFormat.Xml);

                // IsType checks the exact runtime type, so the importer must rebuild the derived
                // zone class and not only the shared zone data.
                var circle = Assert.IsType<CircleZone>(imported.Zones.Single());
                Assert.Equal(ZoneType.Circle, circle.Type);
                Assert.Equal(0.5, circle.Radius);
                var road = Assert.IsType<RoadZone>(imported.Groups.Single().Zones.Single());
                // Comparing the longitudes in order also checks that the road's points keep their
                // sequence.
                Assert.Equal(new[] { 2.0, 4.0 }, road.Locations.Select(x => x.Longitude));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Writes single bytes and byte arrays as given, and reverses every wider integer, so the
        /// little-endian writer puts it out most significant byte first.
        /// </summary>
        private sealed class Writer : IBitWriter
        {
            private readonly BinaryWriter _w;
            public Writer(Stream s) { _w = new BinaryWriter(s); }
            public Stream BaseStream { get { return _w.BaseStream; } }
            /// <summary>
            /// Flushing pushes the buffered bytes to the stream; the BinaryWriter is never closed,
            /// so the stream stays open.
            /// </summary>
            public void Dispose() { _w.Flush(); }
            public void Write(byte value) { _w.Write(value); }
            public void Write(byte[] value) { _w.Write(value); }
            public void Write(short value) { _w.Write(global::Jalterex.Bytes.Reverse(value)); }
            public void Write(int value) { _w.Write(global::Jalterex.Bytes.Reverse(value)); }
            public void Write(long value) { _w.Write(global::Jalterex.Bytes.Reverse(value)); }
            public void Write(ushort value) { _w.Write(global::Jalterex.Bytes.Reverse(value)); }
            public void Write(uint value) { _w.Write(global::Jalterex.Bytes.Reverse(value)); }
            public void Write(ulong value) { _w.Write(global::Jalterex.Bytes.Reverse(value)); }
        }

        /// <summary>
        /// Mirror of Writer: each wider integer is read little-endian and then reversed, so values
        /// stored big-endian come back correct.
        /// </summary>
        private sealed class Reader : IBitReader
        {
            private readonly BinaryReader _r;
            public Reader(Stream s) { _r = new BinaryReader(s); }
            public Stream BaseStream { get { return _r.BaseStream; } }
            /// <summary>
            /// Nothing to release here; the MemoryStream belongs to the test.
            /// </summary>
            public void Dispose() { }
            public int Read(byte[] buffer, int index, int count) { return _r.Read(buffer, index, count); }
            public byte ReadByte() { return _r.ReadByte(); }
            public byte[] ReadBytes(int count) { return _r.ReadBytes(count); }
            public short ReadInt16() { return global::Jalterex.Bytes.Reverse(_r.ReadInt16()); }
            public int ReadInt32() { return global::Jalterex.Bytes.Reverse(_r.ReadInt32()); }
            public long ReadInt64() { return global::Jalterex.Bytes.Reverse(_r.ReadInt64()); }
            public ushort ReadUInt16() { return global::Jalterex.Bytes.Reverse(_r.ReadUInt16()); }
            public uint ReadUInt32() { return global::Jalterex.Bytes.Reverse(_r.ReadUInt32()); }
            public ulong ReadUInt64() { return global::Jalterex.Bytes.Reverse(_r.ReadUInt64()); }
        }

        [Fact]
        public void AvlRecordIsDecodedFromBigEndianBytesAndEncodedBack()
        {
            // 2020-01-01T00:00:00Z, priority 1, GPS element, event IO 21, then one 1-byte IO (id 1 = 1)
            // and one 2-byte IO (id 66 = 12000); no 4- or 8-byte IO.
            var record = new byte[]
            {
                0, 0, 1, 0x6F, 0x5E, 0x66, 0xE8, 0x00, 1,
                0x0F, 0x14, 0xF6, 0x50, 0x20, 0x9C, 0xCA, 0x80, 0, 100, 0, 90, 7, 0, 60,
                21, 2, 1, 1, 1, 1, 66, 0x2E, 0xE0, 0, 0
            };
            // Decode consumes the record from the reader's stream; the using block only ends the
            // adapter, whose Dispose does nothing.
            AvlData data;
            using (var reader = new Reader(new MemoryStream(record)))
                data = DefaultAvlDataEncoding.Instance.Decode(reader);

            Assert.Equal(new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc), data.Timestamp);
            Assert.Equal(253032016, data.Longitude);
            Assert.Equal(60, data.Speed);
            Assert.Equal(12000, data.IoElements.Single(x => x.Id == 66).Value);

            var stream = new MemoryStream();
            using (var writer = new Writer(stream))
                DefaultAvlDataEncoding.Instance.Encode(data, writer);
            // Re-encoding must reproduce the input exactly, so Encode has to write every field,
            // empty IO groups included, in the same order and widths that Decode reads them.
            Assert.Equal(record, stream.ToArray());
        }
    }
}
