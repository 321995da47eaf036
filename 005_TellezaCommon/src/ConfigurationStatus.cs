using Jalterex.Localization;
using System.ComponentModel;

namespace Telleza.Common
{
	/// <summary>
	/// The type converter supplies localized display names for these values.
	/// </summary>
	[TypeConverter(typeof(GlobalEnumConverter))]
	public enum ConfigurationStatus
	{
		None = 0,
		ACTIVE = 1,
		SYNCHRONIZING = 2,
		NEW = 3,
		FAILURE = 4,
		TEMPLATE = 5,
		GLOBAL_TEMPLATE = 6
	}
}
