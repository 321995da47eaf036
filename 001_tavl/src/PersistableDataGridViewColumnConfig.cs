/*
 * Holds one grid column's saved layout (size, order, freezing, visibility, header) in a form that
 * can be edited in a property grid and read through IColumnConfig. Editable properties take
 * localized category, name and description text from resources by key, while Browsable(false)
 * hides the ordering and identity members from the editor. The explicit IColumnConfig members map
 * onto the same data, so the interface and the public properties never disagree.
 */
using System;
using System.Windows.Forms;

namespace tavl
{
	public class PersistableDataGridViewColumnConfig : IColumnConfig
	{
		/// <summary>
		/// Backing store for both DisplayIndex and IColumnConfig.Index, so a change through either
		/// is seen by both.
		/// </summary>
		private int _displayIndex;

		#region visible signal definition
		[Jalterex.Localization.ResourceCategory("PersDGVBehaviorCategory", typeof(PersistableDataGridViewColumnConfig))]
		[Jalterex.Localization.ResourceDescription("PersDGVAutoSizeModeDescription", typeof(PersistableDataGridViewColumnConfig))]
		[Jalterex.Localization.ResourceDisplayName("PersDGVAutoSizeModeDisplayName", typeof(PersistableDataGridViewColumnConfig))]
		public DataGridViewAutoSizeColumnMode AutoSizeMode
		{
			get;
			set;
		}

		[System.ComponentModel.Browsable(false)]
		public int DisplayIndex
		{
			get
			{
				return _displayIndex;
			}
			set
			{
				_displayIndex = value;
			}
		}

		[Jalterex.Localization.ResourceCategory("PersDGVAppearanceCategory", typeof(PersistableDataGridViewColumnConfig))]
		[Jalterex.Localization.ResourceDescription("PersDGVFrozenDescription", typeof(PersistableDataGridViewColumnConfig))]
		[Jalterex.Localization.ResourceDisplayName("PersDGVFrozenDisplayName", typeof(PersistableDataGridViewColumnConfig))]
		public bool Frozen
		{
			get;
			set;
		}

		[Jalterex.Localization.ResourceCategory("PersDGVAppearanceCategory", typeof(PersistableDataGridViewColumnConfig))]
		[Jalterex.Localization.ResourceDisplayName("PersDGVVisibleDisplayName", typeof(PersistableDataGridViewColumnConfig))]
		[Jalterex.Localization.ResourceDescription("PersDGVVisibleDescription", typeof(PersistableDataGridViewColumnConfig))]
		public bool Visible
		{
			get;
			set;
		}

		[Jalterex.Localization.ResourceCategory("PersDGVAppearanceCategory", typeof(PersistableDataGridViewColumnConfig))]
		[Jalterex.Localization.ResourceDisplayName("PersDGVWidthDisplayName", typeof(PersistableDataGridViewColumnConfig))]
		[Jalterex.Localization.ResourceDescription("PersDGVWidthDescription", typeof(PersistableDataGridViewColumnConfig))]
		public int Width
		{
			get;
			set;
		}

		[Jalterex.Localization.ResourceDisplayName("PersDGVMinimumWidthDisplayName", typeof(PersistableDataGridViewColumnConfig))]
		[Jalterex.Localization.ResourceCategory("PersDGVAppearanceCategory", typeof(PersistableDataGridViewColumnConfig))]
		[Jalterex.Localization.ResourceDescription("PersDGVMinimumWidthDescription", typeof(PersistableDataGridViewColumnConfig))]
		public int MinimumWidth
		{
			get;
			set;
		}

		#endregion

		#region hidden signal definition
		/// <summary>
		/// Column identity: the settings class finds a column's saved layout by an ordinal,
		/// case-sensitive match on this name.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string Name
		{
			get;
			set;
		}
		#endregion

		[Jalterex.Localization.ResourceCategory("PersDGVDisplayCategory", typeof(PersistableDataGridViewColumnConfig))]
		[Jalterex.Localization.ResourceDescription("PersDGVHeaderTextDescription", typeof(PersistableDataGridViewColumnConfig))]
		[Jalterex.Localization.ResourceDisplayName("PersDGVHeaderTextDisplayName", typeof(PersistableDataGridViewColumnConfig))]
		public string HeaderText
		{
			get;
			set;
		}

		#region IColumnConfig

		[System.ComponentModel.Browsable(false)]
		int IColumnConfig.Index
		{
			get
			{
				return _displayIndex;
			}
			set
			{
				_displayIndex = value;
			}
		}

		/// <summary>
		/// Read-only through the interface, so code holding only IColumnConfig cannot rename the
		/// column.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		string IColumnConfig.Name
		{
			get
			{
				return Name;
			}
		}

		/// <summary>
		/// Falls back to Name when HeaderText is null or empty, so a column with no custom header
		/// still shows a label.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		string IColumnConfig.DisplayName
		{
			get
			{
				if (!String.IsNullOrEmpty(HeaderText))
				{
					return HeaderText;
				}
				return Name;
			}
		}
		#endregion

		#region constructor
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to rebuild the layout list,
		/// which the settings class stores as XML.
		/// </summary>
		public PersistableDataGridViewColumnConfig()
		{
		}
		#endregion
	}
}
