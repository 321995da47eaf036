/*
 * Reads and writes one AVL record in the layout its summary gives, through IBitReader and
 * IBitWriter, which decide how each value is laid out in bytes. Decode and Encode walk the fields
 * in the same order and group IO elements by value size 1, 2, 4 and 8. A decoded record therefore
 * re-encodes with its elements sorted by size, and each group keeps its own order.
 */
using System;
using System.Linq;

namespace Jalterex.Avl.Data.Encoding
{
    /// <summary>
    /// The AVL record layout: timestamp (8 bytes, milliseconds since 1970 UTC), priority (1),
    /// GPS element (longitude 4, latitude 4, altitude 2, angle 2, satellites 1, speed 2), event
    /// IO id (1), IO count (1), then for IO values of 1, 2, 4 and 8 bytes in turn a count (1)
    /// followed by that many id (1) and value pairs.
    /// </summary>
    public class DefaultAvlDataEncoding
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static readonly int[] IoSizes = { 1, 2, 4, 8 };

        public static readonly DefaultAvlDataEncoding Instance = new DefaultAvlDataEncoding();

        public AvlData Decode(IBitReader reader)
        {
            // Object initializers run in the order written, and that order is the read order of
            // the fields, so these assignments must not be reordered.
            var data = new AvlData
            {
                Timestamp = Epoch.AddMilliseconds(reader.ReadInt64()),
                Priority = reader.ReadByte(),
                Longitude = reader.ReadInt32(),
                Latitude = reader.ReadInt32(),
                Altitude = reader.ReadInt16(),
                Angle = reader.ReadUInt16(),
                Satellites = reader.ReadByte(),
                Speed = reader.ReadUInt16(),
                EventIoId = reader.ReadByte()
            };
            // Decode rebuilds the elements from the per-size counts, so this value is not checked
            // against them.
            reader.ReadByte(); // total IO count, the sum of the counts below

            foreach (int size in IoSizes)
            {
                int count = reader.ReadByte();
                for (int i = 0; i < count; i++)
                {
                    byte id = reader.ReadByte();
                    long value;
                    switch (size)
                    {
                        case 1: value = reader.ReadByte(); break;
                        // The 2-, 4- and 8-byte values are read as signed, so 0xFFFF read as two
                        // bytes is stored as -1, while 1-byte values stay between 0 and 255.
                        case 2: value = reader.ReadInt16(); break;
                        case 4: value = reader.ReadInt32(); break;
                        default: value = reader.ReadInt64(); break;
                    }
                    data.IoElements.Add(new AvlIoElement { Id = id, Size = size, Value = value });
                }
            }
            return data;
        }

        public void Encode(AvlData data, IBitWriter writer)
        {
            // Local and unspecified times are converted to UTC first, and the cast drops any
            // fraction of a millisecond.
            writer.Write((long)(data.Timestamp.ToUniversalTime() - Epoch).TotalMilliseconds);
            writer.Write(data.Priority);
            writer.Write(data.Longitude);
            writer.Write(data.Latitude);
            writer.Write(data.Altitude);
            writer.Write(data.Angle);
            writer.Write(data.Satellites);
            writer.Write(data.Speed);
            writer.Write(data.EventIoId);
            // The byte cast keeps only the low 8 bits, so 300 elements would be written as 44.
            writer.Write((byte)data.IoElements.Count);

            foreach (int size in IoSizes)
            {
                var elements = data.IoElements.Where(x => x.Size == size).ToList();
                writer.Write((byte)elements.Count);
                foreach (var element in elements)
                {
                    writer.Write(element.Id);
                    switch (size)
                    {
                        // Unchecked casts keep only the low bytes of Value, so a 1-byte element
                        // holding 300 is written as 44; only elements of size 1, 2, 4 or 8 are
                        // written in these groups.
                        case 1: writer.Write((byte)element.Value); break;
                        case 2: writer.Write((short)element.Value); break;
                        case 4: writer.Write((int)element.Value); break;
                        default: writer.Write(element.Value); break;
                    }
                }
            }
        }
    }
}
