/*
 * Configuration states, converted by GlobalEnumConverter. Values 0 to 8 are distinct, and every
 * later member reuses one of those numbers.
 */
using Jalterex.Localization;
using System.ComponentModel;

namespace Telleza.Common
{
	[TypeConverter(typeof(GlobalEnumConverter))]
	public enum ConfigurationStatus
	{
		None = 0,
		Active = 1,
		Synchronizing = 2,
		New = 3,
		Failure = 4,
		Template = 5,
		GlobalTemplate = 6,

		// Names the callers use for these values (new values numbered on from the last).
		Default = 7,
		/// <summary>
		/// Default (7) and Normal (8) are distinct values, numbered on after GlobalTemplate.
		/// </summary>
		Normal = 8,
		/// <summary>
		/// Aliases share numbers, so Enum.ToString on such a value may return any of its names; for
		/// example, Archived and Template are both 5.
		/// </summary>
		Sync = Synchronizing,
		ToDownload = New,
		UserTemplate = Template,
		FactoryDefault = New,
		CommittedData = New,
		ActiveStored = New,
		Next = Template,
		Archive = Template,
		Editing = Template,
		Inactive = Template,
		Archived = Template,
		Old = Template,
		Draft = Template,
		Factory = Template,
		CrashTrace = Template,
		Synchronized = Template,
		DataSource = Template,
		FactoryDefaultConfiguration = Template,
		RemovedData = Template,
		ManufacturingDefault = Template,
		Deleted = GlobalTemplate,
		BeingConfigured = GlobalTemplate,
		Overwrite = GlobalTemplate,
		LoadedConfiguration = GlobalTemplate,
		RemovedDefaultConfiguration = GlobalTemplate,
		ModemSetup = GlobalTemplate,
		Backup = GlobalTemplate,
	}
}
