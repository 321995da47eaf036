namespace tavl
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Configuration;
	using System.Globalization;
	using System.Linq;
	using System.Windows.Forms;
	using tavl.Properties;

	/// <summary>
	/// Data grid view that persists its column layout.
	/// </summary>
	public class PersistableDataGridView : DataGridView, IPersistComponentSettings
	{
		/// <summary>
		/// A list of instances of component in the main form.
		/// </summary>
		public static List<PersistableDataGridView> Instances = new List<PersistableDataGridView>();

		/// <summary>
		/// Indicates whether object should save configuration on closing. Normaly, should be TRUE.
		/// </summary>
		public static bool ShouldSaveOnClosing = true;

		private readonly ToolStripMenuItem _editColumnsMenuItem;

		/// <summary>
		/// Reads and writes configuration.
		/// </summary>
		private readonly PersistableDataGridViewConfig _configuration;

		private readonly Dictionary<string, ColumnConfigPreferences> _columnConfigPreferences =
			new Dictionary<string, ColumnConfigPreferences>();

		private bool _saveSettings;
		private bool _allowUserToEditColumns;
		private EventHandler _settingsKeyChanged;
		private EventHandler _zoneColumnAdded;
		private IContainer components;

		/// <summary>
		/// Initializes a new instance of the <see cref="PersistableDataGridView"/> class.
		/// </summary>
		public PersistableDataGridView()
		{
			InitializeComponent();
			this._editColumnsMenuItem = new ToolStripMenuItem(Resources.EditColumns);
			this._editColumnsMenuItem.Click += this.editColumnsMenuItem_Click;
			// A menu is created when none was assigned, so the Opening handler and the edit item
			// always have a strip to attach to.
			if (ContextMenuStrip == null)
			{
				ContextMenuStrip = new ContextMenuStrip();
			}

			ContextMenuStrip.Opening += this.ContextMenuStrip_Opening;
			// The field is still false at this point, so the item is only added later through
			// AllowUserToEditColumns or OnContextMenuStripChanged.
			if (this._allowUserToEditColumns)
			{
				ContextMenuStrip.Items.Add(this._editColumnsMenuItem);
			}

			// Name is usually still empty while the constructor runs, so the key here is often
			// empty until SettingsKey is set.
			this._configuration = new PersistableDataGridViewConfig {SettingsKey = Name};
			// Every instance is kept in this static list and is never removed from it here, so
			// disposed grids stay referenced.
			Instances.Add(this);
		}

		/// <summary>
		/// Gets or sets allow user to edit columns.
		/// </summary>
		public bool AllowUserToEditColumns
		{
			get { return this._allowUserToEditColumns; }
			set
			{
				this._allowUserToEditColumns = value;
				if (this._allowUserToEditColumns)
				{
					this.AddContextMenuItem();
				}
				else
				{
					this.RemoveContextMenuItem();
				}
			}
		}

		/// <summary>
		/// Sorts DataGridView rows.
		/// </summary>
		public void Sort()
		{
			if (this._configuration.SortOrder == SortOrder.None)
			{
				return;
			}

			// Descending maps to ListSortDirection value 1 and anything else to 0 (ascending).
			var sortDirection = (ListSortDirection) (this._configuration.SortOrder == SortOrder.Descending ? 1 : 0);
			DataGridViewColumn column = null;
			// A saved index past the last column falls back to the last column, e.g. index 5 with
			// 3 columns sorts column 2; the final branch is reached only when neither test holds.
			if (Columns.Count > this._configuration.SortedColumn)
			{
				column = Columns[this._configuration.SortedColumn];
			}
			else if (Columns.Count <= this._configuration.SortedColumn)
			{
				column = Columns[Columns.Count - 1];
			}
			else if (Columns.Count > 0)
			{
				column = Columns[0];
			}

			// Sorting through the grid's own Sort requires a data-bound column, so unbound columns
			// are left unsorted.
			if (column != null && column.IsDataBound)
			{
				Sort(column, sortDirection);
			}
		}

		/// <summary>
		/// Displays a dialog to edit columns.
		/// </summary>
		public void ShowColumnsEditor()
		{
			bool zoneVisibility = false;
			// The Zone visibility is captured before editing so a newly shown Zone column can be
			// detected afterwards.
			if (Columns["Zone"] != null && Name == "objectsDataGridView")
			{
				zoneVisibility = Columns["Zone"].Visible;
			}

			// Current widths and order are stored first so the editor starts from the on-screen
			// layout.
			this.SaveComponentSettings();
			this._configuration.UICulture = CultureInfo.CurrentUICulture.Name;
			var columnsList =
				new List<PersistableDataGridViewColumnConfig>(Columns.Count);
			columnsList.AddRange(
				from DataGridViewColumn column in Columns
				select new PersistableDataGridViewColumnConfig
				       	{
				       		AutoSizeMode = column.AutoSizeMode,
				       		DisplayIndex = column.DisplayIndex,
				       		Frozen = column.Frozen,
				       		HeaderText = this.GetHeaderTextForStorage(column.Name),
				       		Visible = column.Visible,
				       		Width = column.Width,
				       		MinimumWidth = column.MinimumWidth,
				       		Name = column.Name
				       	});
			var columnEditor = new ColumnEditor(columnsList.ConvertAll(x => (IColumnConfig) x));
			DialogResult result = columnEditor.ShowDialog(this);
			if (result != DialogResult.OK)
			{
				return;
			}

			// Each edited entry replaces any stored entry with the same name, so the layout holds
			// at most one entry per column.
			foreach (PersistableDataGridViewColumnConfig columnConfig in columnEditor.ColumsList)
			{
				RemoveFromList(this._configuration.PersistableDataGridViewColumnsLayout, columnConfig);
				this._configuration.PersistableDataGridViewColumnsLayout.Add(columnConfig);
				if (this._columnConfigPreferences.ContainsKey(columnConfig.Name) &&
				    this._columnConfigPreferences[columnConfig.Name] != null)
				{
					this._columnConfigPreferences[columnConfig.Name].HeaderText = columnConfig.HeaderText;
				}
			}

			// Reloading applies the edited layout to the live columns.
			this.LoadComponentSettings();
			// ZoneColumnAdded fires only for objectsDataGridView when Zone was hidden, is now
			// visible, and the first row's Zone cell is empty; a null cell value counts as empty.
			if (Name != "objectsDataGridView"
			    || zoneVisibility
			    || !Columns["Zone"].Visible
			    || Rows.Count <= 0
			    || Convert.ToString(Rows[0].Cells["Zone"].Value) != "")
			{
				return;
			}

			this.OnZoneColumnAdded();
		}

		#region IPersistComponentSettings Members

		/// <summary>
		/// Called when components, that implements <see cref="IPersistComponentSettings"/> interface, are asked to load settings.
		/// </summary>
		/// <exception cref="T:System.Configuration.SettingsPropertyNotFoundException">
		/// The <see cref="P:System.Configuration.SettingsProperty.Name"/> of the settingValue for the value to get is not found
		/// in the <see cref="T:System.Configuration.SettingsPropertyCollection"/> within the settings class instance.
		/// </exception>
		public void LoadComponentSettings()
		{
			if (DesignMode)
			{
				return;
			}

			try
			{
				// we must to save our configuration to another app.config file, because older version does't support versioning
				if (!string.IsNullOrEmpty(this._configuration.SettingsKey) && string.IsNullOrEmpty(this._configuration.Version))
				{
					this._configuration.Upgrade();
					_configuration.Version = ProductVersion;
				}
				if (this._configuration.PersistableDataGridViewColumnsLayout != null)
				{
					// Columns are unfrozen before reordering because a frozen column restricts
					// where others can move and where it can be placed.
					UnfrozeColumns(0);
					// unfroze all columns, because it needs to display whole layout on the screen
					// and frozen columns are not visible overlaping other columns.
					var sortedColumns =
						new SortedList<int, List<PersistableDataGridViewColumnConfig>>();

					// A SortedList of lists groups entries sharing a DisplayIndex, so duplicates
					// are kept and applied in ascending index order.
					foreach (PersistableDataGridViewColumnConfig pdgVColumnConfig in
						this._configuration.PersistableDataGridViewColumnsLayout)
					{
						if (!sortedColumns.ContainsKey(pdgVColumnConfig.DisplayIndex))
						{
							// here we sort columns by display index with List to enable duplicate keys
							sortedColumns.Add(pdgVColumnConfig.DisplayIndex,
							                  new List<PersistableDataGridViewColumnConfig> {pdgVColumnConfig});
						}
						else
						{
							sortedColumns[pdgVColumnConfig.DisplayIndex].Add(pdgVColumnConfig);
						}
					}

					// here we set column parameters according to information in list
					foreach (List<PersistableDataGridViewColumnConfig> columnConfigs in sortedColumns.Values)
					{
						foreach (PersistableDataGridViewColumnConfig columnConfig in columnConfigs)
						{
							// Stored entries for columns the grid no longer has are skipped.
							if (!Columns.Contains(columnConfig.Name))
							{
								continue; // if our list does't contain current column, then skip this column
							}

							DataGridViewColumn column = Columns[columnConfig.Name];
							int desiredDisplayIndex;
							// An out-of-range index is clamped to the last position, e.g. 7 with 4
							// columns becomes 3; the final branch is reached only when neither
							// test holds.
							if (columnConfig.DisplayIndex < Columns.Count)
							{
								desiredDisplayIndex = columnConfig.DisplayIndex;
							}
							else if (columnConfig.DisplayIndex >= Columns.Count)
							{
								desiredDisplayIndex = Columns.Count - 1;
							}
							else
							{
								desiredDisplayIndex = 0;
							}

							column.DisplayIndex = desiredDisplayIndex;
							column.AutoSizeMode = columnConfig.AutoSizeMode;
							column.Visible = columnConfig.Visible;
							column.Width = columnConfig.Width;
							column.MinimumWidth = columnConfig.MinimumWidth;
							// Saved captions are reused only for the same UI culture; otherwise
							// the current localized caption is kept and only its prefix is
							// rebuilt.
							if (this._configuration.UICulture == CultureInfo.CurrentUICulture.Name)
							{
								// if configuration was saved in the same culture then use saved column HeaderText
								column.HeaderText = GetHeaderTextForDisplay(columnConfig.Name);
							}
							else if (this._columnConfigPreferences.ContainsKey(columnConfig.Name) &&
							         this._columnConfigPreferences[columnConfig.Name] != null)
							{
								// otherwise default column HeaderText must be used
								var oldHeaderText = TrimHeaderTextPrefix(column.HeaderText,
								                                         this._columnConfigPreferences[columnConfig.Name]);
								this._columnConfigPreferences[columnConfig.Name].HeaderText = oldHeaderText;
								column.HeaderText = oldHeaderText + this._columnConfigPreferences[columnConfig.Name].HeaderPrefix;
							}
						}
					}

					// set Frozen property after display index
					foreach (
						PersistableDataGridViewColumnConfig columnConfig in
							this._configuration.PersistableDataGridViewColumnsLayout.Where(x => Columns.Contains(x.Name)))
					{
						// Frozen is applied after every DisplayIndex is set, because freezing
						// depends on final column positions.
						DataGridViewColumn column = Columns[columnConfig.Name];
						column.Frozen = columnConfig.Frozen;
					}

					// Unlike Sort(), an out-of-range saved column skips sorting instead of falling
					// back to the last column.
					if (this._configuration.SortOrder != SortOrder.None &&
					    Columns.Count > this._configuration.SortedColumn &&
					    Columns[this._configuration.SortedColumn].IsDataBound)
					{
						Sort(
							Columns[this._configuration.SortedColumn],
							(ListSortDirection) (this._configuration.SortOrder == SortOrder.Descending ? 1 : 0));
					}
				}
				else
				{
					// if there is no settings to load then set default column HeaderText
					foreach (DataGridViewColumn column in Columns)
					{
						column.HeaderText = GetHeaderTextForDisplay(column.Name);
					}
				}
			}
			catch (SettingsPropertyNotFoundException)
			{
				// just swallow it, because the component settings doesn't exist
			}
		}

		private void UnfrozeColumns(int fromIndex)
		{
			for (int index = fromIndex; index < Columns.Count; index++)
			{
				Columns[index].Frozen = false;
			}
		}

		/// <summary>
		/// Delete the settings for the component. Called when persisted settings for a component should be cleaned out.
		/// </summary>
		/// <exception cref="T:System.Exception">Not implemented yet.</exception>
		public void ResetComponentSettings()
		{
			if (DesignMode)
			{
				return;
			}
			throw new Exception(Resources.MethodNotImplemented);
		}

		/// <summary>
		/// Save the object to isolated storage settings.
		/// Called when settings for a component should be saved.
		/// </summary>
		public void SaveComponentSettings()
		{
			if (this.DesignMode)
			{
				return;
			}

			// The culture is recorded so captions saved in one language are not shown after
			// switching to another.
			this._configuration.UICulture = CultureInfo.CurrentUICulture.Name;
			if (this._configuration.PersistableDataGridViewColumnsLayout == null)
			{
				this._configuration.PersistableDataGridViewColumnsLayout =
					new List<PersistableDataGridViewColumnConfig>();
			}

			foreach (DataGridViewColumn column in Columns)
			{
				var columnConfig = new PersistableDataGridViewColumnConfig
				                   	{
				                   		AutoSizeMode = column.AutoSizeMode,
				                   		DisplayIndex = column.DisplayIndex,
				                   		Frozen = column.Frozen,
				                   		HeaderText = this.GetHeaderTextForStorage(column.Name),
				                   		Visible = column.Visible,
				                   		Width = column.Width,
				                   		MinimumWidth = column.MinimumWidth,
				                   		Name = column.Name
				                   	};

				// The stored entry for the column is replaced rather than appended, so repeated
				// saves do not grow the list; entries for columns no longer present are kept.
				RemoveFromList(this._configuration.PersistableDataGridViewColumnsLayout, columnConfig);
				this._configuration.PersistableDataGridViewColumnsLayout.Add(columnConfig);
			}

			// Without a sorted column the previous sort settings are left unchanged.
			if (SortedColumn != null)
			{
				this._configuration.SortedColumn = SortedColumn.Index;
				this._configuration.SortOrder = SortOrder;
			}
		}

		/// <summary>
		/// Indicates whether setting should be saved. Should be set to TRUE by default.
		/// </summary>
		[Browsable(false)]
		public bool SaveSettings
		{
			get { return this._saveSettings; }
			set { this._saveSettings = value; }
		}

		/// <summary>
		/// Key that is used when saving settings. If empty, panel and control names are used as settingValue key.
		/// </summary>
		[Browsable(false)]
		public string SettingsKey
		{
			get { return this._configuration.SettingsKey; }
			set
			{
				// Reload and reapply happen only on an actual change, so setting the same key
				// twice does not discard unsaved changes.
				var changed = this._configuration.SettingsKey != value;
				this._configuration.SettingsKey = value;
				if (changed)
				{
					this._configuration.Reload();
					this.OnSettingsKeyChanged();
					LoadComponentSettings();
				}
			}
		}

		#endregion

		/// <summary>
		/// Raised when <see cref="SettingsKey"/> changes.
		/// </summary>
		public event EventHandler SettingsKeyChanged
		{
			add { this._settingsKeyChanged += value; }
			remove { this._settingsKeyChanged -= value; }
		}

		/// <summary>
		/// Raised when Zone columns is added
		/// </summary>
		public event EventHandler ZoneColumnAdded
		{
			add { this._zoneColumnAdded += value; }
			remove { this._zoneColumnAdded -= value; }
		}

		/// <summary>
		/// Gets dictionary of <see cref="ColumnConfigPreferences"/>.
		/// </summary>
		public Dictionary<string, ColumnConfigPreferences> ColumnConfigPreferences
		{
			get { return this._columnConfigPreferences; }
		}

		/// <summary>
		/// Raises the <see cref="Control.CreateControl"/> method.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// Re-running the change handler once the control exists puts the edit item on a strip
			// assigned after construction.
			this.OnContextMenuStripChanged(new EventArgs());
		}

		/// <summary>
		/// Raises the <see cref="System.Windows.Forms.DataGridView.ContextMenuStripChanged" /> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
		protected override void OnContextMenuStripChanged(EventArgs e)
		{
			base.OnContextMenuStripChanged(e);
			if (this._allowUserToEditColumns)
			{
				this.AddContextMenuItem();
			}
		}

		/// <summary>
		/// Raised when SettingsKey changes.
		/// </summary>
		protected void OnSettingsKeyChanged()
		{
			if (this._settingsKeyChanged != null)
			{
				this._settingsKeyChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Raised when Zone column is added.
		/// </summary>
		protected void OnZoneColumnAdded()
		{
			if (this._zoneColumnAdded != null)
			{
				this._zoneColumnAdded(this, new EventArgs());
			}
		}

		/// <summary>
		/// Context menu item "'Customize columns".
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event data.</param>
		private void editColumnsMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowColumnsEditor();
		}

		/// <summary>
		/// Removes first instance of collection item from list.
		/// Compares object by Name property.
		/// </summary>
		/// <param name="list">List where to search.</param>
		/// <param name="value">Value of search.</param>
		/// <returns>true if operation successes, otherwise false.</returns>
		private static bool RemoveFromList(List<PersistableDataGridViewColumnConfig> list,
		                                   PersistableDataGridViewColumnConfig value)
		{
			bool ret = false;
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i].Name == value.Name)
				{
					// The index is decremented after removal so the next element, which shifted
					// into this slot, is still checked; every match is removed, not just the
					// first.
					list.RemoveAt(i--);
					ret = true;
				}
			}

			return ret;
		}

		private void AddContextMenuItem()
		{
			if (ContextMenuStrip != null && !ContextMenuStrip.Items.Contains(this._editColumnsMenuItem))
			{
				// A separator is added first unless the menu is empty or already ends with one.
				if (ContextMenuStrip.Items.Count > 0 && !(ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1] is ToolStripSeparator))
				{
					ContextMenuStrip.Items.Add(Resources.Hyphen);
				}

				ContextMenuStrip.Items.Add(this._editColumnsMenuItem);
				ContextMenuStrip.Items.Add(Resources.Hyphen);
			}
		}

		private void RemoveContextMenuItem()
		{
			if (ContextMenuStrip == null || !ContextMenuStrip.Items.Contains(this._editColumnsMenuItem))
			{
				return;
			}

			int index = ContextMenuStrip.Items.IndexOf(this._editColumnsMenuItem);
			// When separators surround the item, only the one before it goes, so the neighbouring
			// items stay separated.
			if (index > 0 && ContextMenuStrip.Items.Count > index + 1 &&
			    ContextMenuStrip.Items[index - 1] is ToolStripSeparator &&
			    ContextMenuStrip.Items[index + 1] is ToolStripSeparator)
			{
				ContextMenuStrip.Items.RemoveAt(index - 1);
			}

			index = ContextMenuStrip.Items.IndexOf(this._editColumnsMenuItem);
			// The trailing separator is removed only if it is the last entry in the menu.
			if (ContextMenuStrip.Items.Count == index + 2 && ContextMenuStrip.Items[index + 1] is ToolStripSeparator)
			{
				ContextMenuStrip.Items.RemoveAt(index + 1);
			}

			ContextMenuStrip.Items.Remove(this._editColumnsMenuItem);
		}

		private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			// Bringing the grid to the front keeps it above sibling controls while its menu is
			// shown.
			this.BringToFront();
		}

		private string GetHeaderTextForDisplay(string columnName)
		{
			ColumnConfigPreferences columnConfigPreferences = null;
			if (this._columnConfigPreferences.ContainsKey(columnName) && this._columnConfigPreferences[columnName] != null)
			{
				columnConfigPreferences = this._columnConfigPreferences[columnName];
			}

			PersistableDataGridViewColumnConfig columnConfig =
				this._configuration.FindPersistableDataGridViewColumnConfig(columnName);

			// A stored caption is preferred; the display prefix is stripped then reappended so it
			// is not doubled, and the bare text is written back to the preferences.
			if (columnConfig != null && columnConfig.HeaderText != null)
			{
				if (columnConfigPreferences != null)
				{
					var headerText = TrimHeaderTextPrefix(columnConfig.HeaderText, columnConfigPreferences);
					columnConfigPreferences.HeaderText = headerText;
					return headerText + columnConfigPreferences.HeaderPrefix;
				}
				else
				{
					return columnConfig.HeaderText;
				}
			}
			else
			{
				if (columnConfigPreferences != null)
				{
					return columnConfigPreferences.HeaderText + columnConfigPreferences.HeaderPrefix;
				}
				else
				{
					return Columns[columnName].HeaderText;
				}
			}
		}

		/// <summary>
		/// Stored captions come from preferences without the prefix, so the prefix is never
		/// persisted.
		/// </summary>
		private string GetHeaderTextForStorage(string columnName)
		{
			if (this._columnConfigPreferences.ContainsKey(columnName) && this._columnConfigPreferences[columnName] != null)
			{
				return this._columnConfigPreferences[columnName].HeaderText;
			}

			return Columns[columnName].HeaderText;
		}

		private static string TrimHeaderTextPrefix(string headerText, ColumnConfigPreferences preferences)
		{
			// Matching ignores case, e.g. caption "Speed (KM/H)" with prefix " (km/h)" trims to
			// "Speed".
			if (!string.IsNullOrEmpty(preferences.HeaderPrefix) && preferences.HeaderPrefix.Length > 0 &&
			    headerText.EndsWith(preferences.HeaderPrefix, StringComparison.CurrentCultureIgnoreCase))
			{
				return headerText.Substring(0, headerText.Length - preferences.HeaderPrefix.Length);
			}
			else
			{
				return headerText;
			}
		}

		/// <summary>
		/// Save configuration to file.
		/// </summary>
		public void SaveConfiguration()
		{
			this._configuration.Save();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// <b>true</b> if managed resources should be disposed; otherwise, <b>false</b>.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Settings are written on dispose only when both the instance and the global flag
			// allow it, so ShouldSaveOnClosing can suppress saving for all grids at once.
			if (this._saveSettings && ShouldSaveOnClosing)
			{
				this.SaveComponentSettings();
				this._configuration.Save();
			}

			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			((ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
