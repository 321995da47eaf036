using System;
using System.Collections.Generic;

namespace Jalterex.Avl
{
    /// <summary>
    /// One AVL record: when and where the device was, and the IO values it reported.
    /// Coordinates are degrees times 10^7, as the device sends them.
    /// </summary>
    public class AvlData
    {
        public AvlData()
        {
            IoElements = new List<AvlIoElement>();
        }

        public DateTime Timestamp { get; set; }

        public byte Priority { get; set; }

        public int Longitude { get; set; }

        public int Latitude { get; set; }

        public short Altitude { get; set; }

        public ushort Angle { get; set; }

        public byte Satellites { get; set; }

        public ushort Speed { get; set; }

        /// <summary>
        /// The IO id whose change caused the record; 0 for a periodic record.
        /// </summary>
        public byte EventIoId { get; set; }

        public List<AvlIoElement> IoElements { get; private set; }
    }

    /// <summary>
    /// An IO value with its id and its size on the wire (1, 2, 4 or 8 bytes).
    /// </summary>
    public class AvlIoElement
    {
        public byte Id { get; set; }

        public int Size { get; set; }

        public long Value { get; set; }
    }
}
