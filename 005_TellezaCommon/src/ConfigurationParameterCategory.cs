using System;

namespace Telleza.Common
{
	/// <summary>
	/// These are flag bits, so categories combine. Unknown (0) means no bits are set.
	/// </summary>
	[Flags]
	public enum ConfigurationParameterCategory : uint
	{
		Unknown = 0x0,
		Profile = 0x1,
		Global = 0x2,
		KLineData = 0x4,
		Can = 0x8,
		Geofencing = 0x10
	}
}
