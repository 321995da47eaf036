/*
 * A base DevExpress user control for configuration panels that keeps a parameter DataTable and
 * reads and writes single parameter values for the current profile, status and configuration.
 * PushData builds a sorted DataView over the table and then calls SetFilter, which stores the key
 * ids and refreshes the bindings. The Get/Set helpers all go through FindRow, which looks up
 * exactly one row by those ids and reads or writes its PARAMETERVALUE column. Derived panels
 * override GetUsedByteCount and call UpdateBytesUsed, which raises BytesUsedChanged. Until
 * PushData has been given a table, every lookup returns null and every set does nothing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Telleza.Common;
using DevExpress.XtraEditors;
using System.Drawing;
using Jalterex.Logging;

namespace tavl.FM4Configuration
{
	public class ConfigurationPanel : DevExpress.XtraEditors.XtraUserControl, IConfigurationPanel
	{
		protected const int LAST_PROFILE_NUM = 4;
		/// <summary>
		/// The column that every value getter and setter reads or writes on the row found by
		/// FindRow.
		/// </summary>
		private const string DatasourceValueCol = "PARAMETERVALUE";
		#region fields
		protected int _profileNum = 0;
		protected ConfigurationParameterCategory ParameterCategory;
		/// <summary>
		/// Used as the ProfileId key only by profile lookups; status lookups put null in that key
		/// position instead.
		/// </summary>
		internal protected int _profileId = -1;
		protected int _configurationStatus = -1;
		protected int _configurationId = -1;
		private ConfigurationMode _configurationMode = ConfigurationMode.Object;
		/// <summary>
		/// The sorted view that FindRow searches; it stays null until PushData receives a non-null
		/// table.
		/// </summary>
		private DataView _filteredView = null;
		private int _bytesUsed = 0;

		private IContainer components = null;
		protected Panel panel;
		private GroupControl groupControlPanel;
		protected LabelControl topLabel;

		#endregion // fields

		#region events
		public event EventHandler BytesUsedChanged;
		public event EventHandler<SelectConfigurationPanelEventArgs> SelectConfigurationPanel;
		#endregion // events

		public ConfigurationPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The Sort column order must match the key order built in FindRow, because
		/// DataView.FindRows matches keys by position against the Sort columns. Category is
		/// appended only when the table has that column, the same condition FindRow checks. An
		/// empty filter string keeps every current row.
		/// </summary>
		public virtual void PushData(DataTable dataTable, int profileId, int profileNum, int configurationStatus, int configurationId)
		{
			_table = dataTable;
			if (_table != null)
				_filteredView = _table.Columns.Contains("Category")
					                ? new DataView(_table, "", "ID, ProfileId, StatusId, ConfigurationId, Category",
						                DataViewRowState.CurrentRows)
					                : new DataView(_table, "", "ID, ProfileId, StatusId, ConfigurationId",
						                DataViewRowState.CurrentRows);
			else
				_filteredView = null;
			// This runs even for a null table, so the ids are still stored and the bindings
			// refreshed.
			SetFilter(profileId, profileNum, configurationStatus, configurationId);
		}

		public virtual void SetDataEx(DataTable[] dataTables)
		{
		}

		/// <summary>
		/// Writes back only when the table has rows and a section has been assigned.
		/// </summary>
		public virtual void PullData()
		{
			if (IsConfigurationValuesAvailable && ConfigurationSection != null)
				ConfigurationSection.SetCurrentStatusParameterValues();
		}

		public virtual void ShowNewParams(bool isNewFirmware)
		{
		}

		public virtual void SetFilter(int profileId, int profileNum, int configurationStatus, int configurationId)
		{
			_profileId = profileId;
			_profileNum = profileNum;
			_configurationStatus = configurationStatus;
			_configurationId = configurationId;
			// The bindings are refreshed after the ids change because the bound values now come
			// from different rows.
			SetDataBindings();
		}

		public virtual int GetUsedByteCount()
		{
			return 0;
		}

		/// <summary>
		/// The BytesUsed setter does not compare values, so BytesUsedChanged fires on every call,
		/// even when the count is unchanged.
		/// </summary>
		protected void UpdateBytesUsed()
		{
			BytesUsed = GetUsedByteCount();
		}

		public int BytesUsed
		{
			get { return _bytesUsed; }
			protected set
			{
				_bytesUsed = value;
				OnBytesUsedChanged();
			}
		}

		private void OnBytesUsedChanged()
		{
			if (BytesUsedChanged != null)
				BytesUsedChanged(this, EventArgs.Empty);
		}

		public virtual void UpdateBytesAvailable(int bytesAvailable)
		{
		}

		public void SetConfigurationMode(ConfigurationMode mode)
		{
			_configurationMode = mode;
		}

		#region Properties

		public Control PanelControl
		{
			get { return this; }
		}

		protected DataTable _table { get; set; }

		protected ConfigurationSection ConfigurationSection { get; set; }

		protected ConfigurationMode Mode
		{
			get { return _configurationMode; }
		}

		#endregion // Properties


		#region Settings

		protected virtual void SetDataBindings()
		{
			// ReSharper disable once InvertIf
			if (ConfigurationSection != null)
				ConfigurationSection.SetDataBindings();
		}

		protected internal virtual object GetCurrentProfileParameterValue(int parameterId)
		{
			return GetCurrentProfileParameterValue(parameterId, ParameterCategory);
		}

		/// <summary>
		/// The result is null when there is no view or when the keys do not match exactly one row.
		/// </summary>
		protected internal virtual object GetCurrentProfileParameterValue(int parameterId, ConfigurationParameterCategory paramCategory)
		{
			DataRow row = FindRow(parameterId, true, paramCategory);
			return row != null ? row[DatasourceValueCol] : null;
		}

		internal virtual object GetCurrentStatusParameterValue(int parameterId)
		{
			return GetCurrentStatusParameterValue(parameterId, ParameterCategory);
		}

		internal virtual object GetCurrentStatusParameterValue(int parameterId, ConfigurationParameterCategory paramCategory)
		{
			DataRow row = FindRow(parameterId, false, paramCategory);
			return row != null ? row[DatasourceValueCol] : null;
		}

		protected virtual object[] GetCurrentProfileParameterRange(int firstParamId, int lastParamId)
		{
			return GetCurrentProfileParameterRange(firstParamId, lastParamId, ParameterCategory);
		}

		/// <summary>
		/// The range is inclusive: 10..13 gives a 4-element array in which index 0 holds parameter
		/// 10. If any single value is missing, the whole result is null rather than a partly filled
		/// array.
		/// </summary>
		protected virtual object[] GetCurrentProfileParameterRange(int firstParamId, int lastParamId, ConfigurationParameterCategory paramCategory)
		{
			var values = new object[lastParamId - firstParamId + 1];

			for (int i = firstParamId; i <= lastParamId; i++)
			{
				object value = GetCurrentProfileParameterValue(i, paramCategory);
				if (value == null)
					return null;
				values[i - firstParamId] = value;
			}
			return values;
		}

		protected virtual object[] GetCurrentStatusParameterRange(int firstParamId, int lastParamId)
		{
			return GetCurrentStatusParameterRange(firstParamId, lastParamId, ParameterCategory);
		}

		protected virtual object[] GetCurrentStatusParameterRange(int firstParamId, int lastParamId, ConfigurationParameterCategory paramCategory)
		{
			var values = new object[lastParamId - firstParamId + 1];
			for (int i = firstParamId; i <= lastParamId; i++)
			{
				object value = GetCurrentStatusParameterValue(i, paramCategory);
				if (value == null)
					return null;
				values[i - firstParamId] = value;
			}
			return values;
		}

		protected internal virtual void SetCurrentProfileParameterValue(int parameterId, object value)
		{
			SetCurrentProfileParameterValue(parameterId, value, ParameterCategory);
		}

		/// <summary>
		/// If no unique row is found, the value is dropped without any signal.
		/// </summary>
		protected internal virtual void SetCurrentProfileParameterValue(int parameterId, object value, ConfigurationParameterCategory paramCategory)
		{
			DataRow row = FindRow(parameterId, true, paramCategory);
			if (row != null)
				row[DatasourceValueCol] = value;
		}

		internal virtual void SetCurrentStatusParameterValue(int parameterId, object value)
		{
			SetCurrentStatusParameterValue(parameterId, value, ParameterCategory);
		}

		internal virtual void SetCurrentStatusParameterValue(int parameterId, object value, ConfigurationParameterCategory paramCategory)
		{
			DataRow row = FindRow(parameterId, false, paramCategory);
			if (row != null)
				row[DatasourceValueCol] = value;
		}

		protected virtual void SetCurrentProfileParameterRange(int firstParamId, int lastParamId, object[] values)
		{
			SetCurrentProfileParameterRange(firstParamId, lastParamId, values, ParameterCategory);
		}

		/// <summary>
		/// values must hold at least lastParamId - firstParamId + 1 items, and values[0] goes to
		/// firstParamId.
		/// </summary>
		protected virtual void SetCurrentProfileParameterRange(int firstParamId, int lastParamId, object[] values, ConfigurationParameterCategory paramCategory)
		{
			for (int i = firstParamId; i <= lastParamId; i++)
			{
				object value = values[i - firstParamId];
				SetCurrentProfileParameterValue(i, value, paramCategory);
			}
		}

		protected virtual void SetCurrentStatusParameterRange(int firstParamId, int lastParamId, object[] values)
		{
			SetCurrentStatusParameterRange(firstParamId, lastParamId, values, ParameterCategory);
		}

		protected virtual void SetCurrentStatusParameterRange(int firstParamId, int lastParamId, object[] values, ConfigurationParameterCategory paramCategory)
		{
			for (int i = firstParamId; i <= lastParamId; i++)
			{
				object value = values[i - firstParamId];
				SetCurrentStatusParameterValue(i, value, paramCategory);
			}
		}

		#endregion // Settings


		#region Event Handling

		/// <summary>
		/// Any stored value whose text is not "0" shows as checked, so "1" and "2" both become
		/// true.
		/// </summary>
		protected virtual void OnOffCheckboxBinding_Format(object sender, ConvertEventArgs e)
		{
			e.Value = e.Value.ToString() != "0";
		}

		/// <summary>
		/// Writes the checkbox state back as the strings "1" or "0", not as a bool.
		/// </summary>
		protected virtual void OnOffCheckboxBinding_Parse(object sender, ConvertEventArgs e)
		{
			e.Value = (bool)e.Value ? "1" : "0";
		}

		/// <summary>
		/// Turns the stored text into an int for the combobox, so "3" becomes 3. Text that does not
		/// parse is passed through unchanged.
		/// </summary>
		protected virtual void ComboboxBinding_Format(object sender, ConvertEventArgs e)
		{
			int integer;
			if (Int32.TryParse(e.Value.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out integer))
				e.Value = integer;
		}

		protected virtual void ComboboxBinding_Parse(object sender, ConvertEventArgs e)
		{
			e.Value = e.Value.ToString();
		}

		/// <summary>
		/// The controls' bindings cleared as ControlExtensions.ClearBindings does (under Mono, so that none
		/// of them moves a value any more).
		/// </summary>
		protected static void ClearBindings(params Control[] controls)
		{
			foreach (Control control in controls)
				control.ClearBindings();
		}

		/// <summary>
		/// dataSourceView.Find searches the view's Sort column, so that view must be sorted by the
		/// id that DataSourceNameId holds. Rows with no match keep their Name. In Object mode,
		/// Mapped is set to true or false for every row, whether it matched or not.
		/// </summary>
		protected virtual void ReplaceNameWithDataSourceName(DataView dataSourceView, DataView dataView)
		{
			if (dataSourceView == null) return;
			foreach (DataRowView row in dataView)
			{
				var rowIndex = dataSourceView.Find(row["DataSourceNameId"]);
				if (rowIndex != -1)
					row["Name"] = dataSourceView[rowIndex]["SourceName"];
				if (Mode == ConfigurationMode.Object && dataView.Table.Columns.Contains("Mapped"))
					row["Mapped"] = rowIndex != -1;
			}
		}

		#endregion // Event Handling

		/// <summary>
		/// A status lookup puts null in the ProfileId key position. Category is appended last,
		/// matching the Sort order that PushData sets. Zero matches and duplicate matches both
		/// return null.
		/// </summary>
		private DataRow FindRow(int parameterId, bool byProfile, ConfigurationParameterCategory paramCategory)
		{
			// ReSharper disable once ConvertIfStatementToReturnStatement
			if (_filteredView == null)
				return null;

			object[] keys = (byProfile ?
				new object[] { parameterId, _profileId, _configurationStatus, _configurationId } :
				new object[] { parameterId, null, _configurationStatus, _configurationId }
				);
			// _table is non-null here, because PushData builds _filteredView only from a non-null
			// table.
			if (_table.Columns.Contains("Category"))
			{
				Array.Resize(ref keys, keys.Length + 1);
				keys[keys.Length - 1] = paramCategory;
			}

			var rows = _filteredView.FindRows(keys);
			return rows.Length == 1 ? rows[0].Row : null;
		}

		public bool IsConfigurationValuesAvailable
		{
			get { return _table != null && _table.Rows.Count > 0; }
		}

		public bool IsParameterFilterAvailable
		{
			get { return !(_filteredView == null); }
		}

		/// <summary>
		/// The event is not raised when the requested type is this panel's own type, so a panel
		/// never asks to select itself.
		/// </summary>
		protected virtual void OnSelectConfigurationPanel(Type selectType)
		{
			// ReSharper disable once ConvertIfStatementToReturnStatement
			if (SelectConfigurationPanel != null && GetType() != selectType)
				SelectConfigurationPanel(this, new SelectConfigurationPanelEventArgs(selectType));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the group control holds the top label and the inner panel, and sizes
		/// and text come from the resource file.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(ConfigurationPanel));
			panel = new Panel();
			groupControlPanel = new GroupControl();
			topLabel = new LabelControl();
			((ISupportInitialize)groupControlPanel).BeginInit();
			groupControlPanel.SuspendLayout();
			SuspendLayout();
			// 
			// panel
			// 
			resources.ApplyResources(panel, "panel");
			panel.Name = "panel";
			// 
			// groupControlPanel
			// 
			groupControlPanel.Controls.Add(topLabel);
			groupControlPanel.Controls.Add(panel);
			resources.ApplyResources(groupControlPanel, "groupControlPanel");
			groupControlPanel.LookAndFeel.SkinName = "Whiteprint";
			groupControlPanel.LookAndFeel.UseDefaultLookAndFeel = false;
			groupControlPanel.Name = "groupControlPanel";
			// 
			// topLabel
			// 
			topLabel.Appearance.Font = (Font)resources.GetObject("topLabel.Appearance.Font");
			resources.ApplyResources(topLabel, "topLabel");
			topLabel.Name = "topLabel";
			// 
			// ConfigurationPanel
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(groupControlPanel);
			Name = "ConfigurationPanel";
			((ISupportInitialize)groupControlPanel).EndInit();
			groupControlPanel.ResumeLayout(false);
			groupControlPanel.PerformLayout();
			ResumeLayout(false);
		}
	}
}
