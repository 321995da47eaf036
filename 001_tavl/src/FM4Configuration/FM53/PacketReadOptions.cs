using System;

namespace tavl.FM4Configuration.FM53
{
	/// <summary>
	/// Kinds of device data, as bits of a configuration value's Category; GPS data are the
	/// geofencing parameters (ConfigurationParameterCategory.Geofencing).
	/// </summary>
	[Flags]
	internal enum PacketReadOptions
	{
		GPSData = 0x10
	}
}
