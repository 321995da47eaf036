using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Jalterex.Localization;
using System.Reflection;

namespace tavl
{
	/// <summary>
	/// User-scoped settings for a grid's column layout, sort state and UI culture.
	/// </summary>
	public sealed class PersistableDataGridViewConfig : ApplicationSettingsBase
	{		
		/// <summary>
		/// Mono's settings file keeps a class's settings by group name only, not by settings key:
		/// under Mono the key joins the group name, so each grid keeps a layout of its own (one
		/// layout for all gave a grid another's column widths, below its minimum widths).
		/// </summary>
		public new string SettingsKey
		{
			get { return base.SettingsKey; }
			set
			{
				base.SettingsKey = value;
				if (Type.GetType("Mono.Runtime") != null)
				{
					Context["GroupName"] = GetType().FullName + "." + value;
					Reload();
				}
			}
		}

		[System.Configuration.SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
		[UserScopedSetting]
		public List<PersistableDataGridViewColumnConfig> PersistableDataGridViewColumnsLayout
		{
			get
			{
				return (List<PersistableDataGridViewColumnConfig>)this["PersistableDataGridViewColumnsLayout"];
			}
			set
			{
				this["PersistableDataGridViewColumnsLayout"] = value;
			}
		}

		[UserScopedSetting]
		public int SortedColumn
		{
			get
			{
				// Unset values read as column 0 and SortOrder.None instead of failing on the
				// unboxing cast.
				if (this["SortedColumn"] == null)
				{
					return 0;
				}
				return (int)this["SortedColumn"];
			}
			set
			{
				this["SortedColumn"] = value;
			}
		}

		[UserScopedSetting]
		public SortOrder SortOrder
		{
			get
			{
				if (this["SortOrder"] == null)
				{
					return SortOrder.None;
				}
				return (SortOrder)this["SortOrder"];
			}
			set
			{
				this["SortOrder"] = value;
			}
		}

		[UserScopedSetting]
		public string Version
		{
			get
			{
				return (string)this["Version"];
			}
			set
			{
				this["Version"] = value;
			}
		}

		[UserScopedSetting]
		public string UICulture
		{
			get
			{
				// When empty, it is filled with the assembly's embedded resource culture and
				// stored, so the first read writes the setting.
				if (string.IsNullOrEmpty((string)this["UICulture"]))
				{
					var cultures = new LocalizedCultureCollection(Assembly.GetExecutingAssembly());
					this["UICulture"] = cultures.EmbeddedResourceCulture.Name;
				}
				return (string)this["UICulture"];
			}
			set
			{
				this["UICulture"] = value;
			}
		}

		public PersistableDataGridViewColumnConfig FindPersistableDataGridViewColumnConfig(string columnName)
		{
			if (PersistableDataGridViewColumnsLayout == null)
			{
				return null;
			}
			// Ordinal, case-sensitive match on column name; a saved entry with null Name throws
			// here.
			return PersistableDataGridViewColumnsLayout.FirstOrDefault(x => x.Name.Equals(columnName, StringComparison.Ordinal));
		}
	}
}
