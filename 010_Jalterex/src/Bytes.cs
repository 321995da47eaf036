/*
 * Swaps the byte order of 16-, 32- and 64-bit integers. The signed overloads reinterpret their
 * bits as unsigned, swap them, and reinterpret the result back.
 */
namespace Jalterex
{
    /// <summary>
    /// Reverses the byte order of integers, e.g. 0x1234 becomes 0x3412.
    /// </summary>
    public static class Bytes
    {
        public static short Reverse(short value)
        {
            return (short)Reverse((ushort)value);
        }

        public static ushort Reverse(ushort value)
        {
            // The shifts work on int, and the cast drops the bits above 16.
            return (ushort)((value >> 8) | (value << 8));
        }

        public static int Reverse(int value)
        {
            return (int)Reverse((uint)value);
        }

        public static uint Reverse(uint value)
        {
            return (value >> 24) | ((value >> 8) & 0xff00u) | ((value << 8) & 0xff0000u) | (value << 24);
        }

        public static long Reverse(long value)
        {
            return (long)Reverse((ulong)value);
        }

        public static ulong Reverse(ulong value)
        {
            // Swaps the bytes within each 32-bit half and exchanges the halves, so
            // 0x0102030405060708 becomes 0x0807060504030201.
            return ((ulong)Reverse((uint)value) << 32) | Reverse((uint)(value >> 32));
        }
    }
}
