/*
 * Turns 16-, 32- and 64-bit integers into byte arrays through BitConverter, which lays the bytes
 * out in the machine's own order. Byte reversal of the same types is handed on to
 * Jalterex.Bytes.Reverse.
 */
using System;

namespace Telleza.Common
{
	public static class ByteExtensions
	{
		#region To - convert other value types to byte[]

		/// <summary>
		/// Signed overloads cast to the unsigned type first. The cast keeps the bit pattern, so
		/// (short)-1 yields the same two bytes as ushort 0xFFFF.
		/// </summary>
		public static byte[] ToByteArray(this short value) => ToByteArray((ushort)value);
		public static byte[] ToByteArray(this ushort value) => BitConverter.GetBytes(value);

		public static byte[] ToByteArray(this int value) => ToByteArray((uint)value);
		public static byte[] ToByteArray(this uint value) => BitConverter.GetBytes(value);

		public static byte[] ToByteArray(this long value) => ToByteArray((ulong)value);
		public static byte[] ToByteArray(this ulong value) => BitConverter.GetBytes(value);

		#endregion

		#region Reverse - reverse bytes in values

		public static short Reverse(this short value) => Jalterex.Bytes.Reverse(value);
		public static ushort Reverse(this ushort value) => Jalterex.Bytes.Reverse(value);

		public static int Reverse(this int value) => Jalterex.Bytes.Reverse(value);
		public static uint Reverse(this uint value) => Jalterex.Bytes.Reverse(value);

		public static long Reverse(this long value) => Jalterex.Bytes.Reverse(value);
		public static ulong Reverse(this ulong value) => Jalterex.Bytes.Reverse(value);

		#endregion
	}
}
