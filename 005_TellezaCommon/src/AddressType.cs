/*
 * Flag values naming which address lookups apply; combine them with bitwise OR.
 */
using System;
using System.Xml.Serialization;

namespace Telleza.Common
{
	[Flags]
	public enum AddressType
	{
		None = 0,
		RevGeocoding = 0x1,
		GeoFencing = 0x2,
	}
}
