using System;
using System.IO;

namespace Jalterex.Avl
{
    /// <summary>
    /// Writes AVL data to a stream; integers are written in the stream's byte order.
    /// </summary>
    public interface IBitWriter : IDisposable
    {
        Stream BaseStream { get; }

        void Write(byte value);

        void Write(byte[] value);

        void Write(short value);

        void Write(int value);

        void Write(long value);

        void Write(ushort value);

        void Write(uint value);

        void Write(ulong value);
    }
}
