using System;
using System.IO;

namespace Jalterex.Avl
{
    /// <summary>
    /// Reads AVL data from a stream; integers are read in the stream's byte order.
    /// </summary>
    public interface IBitReader : IDisposable
    {
        Stream BaseStream { get; }

        int Read(byte[] buffer, int index, int count);

        byte ReadByte();

        byte[] ReadBytes(int count);

        short ReadInt16();

        int ReadInt32();

        long ReadInt64();

        ushort ReadUInt16();

        uint ReadUInt32();

        ulong ReadUInt64();
    }
}
