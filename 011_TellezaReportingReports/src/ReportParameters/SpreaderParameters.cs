/*
 * Edits two report parameters held as strings in the shared PARAMETER table, a distance source and
 * a warehouse zone group, through two drop-down lists. On load outside the designer, each list is
 * filled with name/value pairs: a fixed list for distance and ZONEGROUP rows for zones. Each
 * list's SelectedValue is then bound to ParamValue of a DataView filtered to the one row named as
 * the prefix, an underscore and the parameter name. Every selection change is written back and
 * committed right away. One reset button, tagged for the distance-source row, is enabled only
 * while that row carries a ClientId or LoginId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telleza.Common;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports.ReportParameters
{
	public class SpreaderParameters : ReportParametersBase
	{
		protected const string NameRowFilter = "Name = '{0}'";
		protected const string ParamNameFormat = "{0}_{1}";
		/// <summary>
		/// Suffixes that name the two rows: with prefix "S" they are S_DistanceSource and
		/// S_WarehouseZoneGroupId.
		/// </summary>
		private const string DistanceSourceEnding = "DistanceSource";
		private const string WarehouseZoneGroupEnding = "WarehouseZoneGroupId";

		/// <summary>
		/// Pairs display text with the string stored in ParamValue, so choosing "CAN" writes "2".
		/// </summary>
		private static readonly IList<KeyValuePair<string, string>> DistanceSource = new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>("GPS", "1"), new KeyValuePair<string, string>("CAN", "2"),
				new KeyValuePair<string, string>("ODOMETER", "3")
			};

		/// <summary>
		/// Only the prefixed constructor fills this list; each button's Tag names the suffix of the
		/// row it resets.
		/// </summary>
		protected List<DevExpress.XtraEditors.SimpleButton> ResetButtons;
		private readonly string _paramNamePrefix;

		/// <summary>
		/// Builds the controls only; the prefixed constructor adds the prefix and all event wiring.
		/// </summary>
		public SpreaderParameters() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Create new parameters control
		/// </summary>
		/// <param name="paramNamePrefix">Name prefix of report-specific parameters</param>
		public SpreaderParameters(string paramNamePrefix) : this()
		{
			_paramNamePrefix = paramNamePrefix;
			// Add event handlers
			this.Load += (sender, e) =>
			{
				if (!DesignMode) // to properly display control in visual designer
				{
					AddControlDataBindings();
				}
			};
			// Buttons in this list get the click handler below and lose it on FormClosing, so a
			// new reset button must be added here and given a Tag.
			ResetButtons = new List<DevExpress.XtraEditors.SimpleButton>
			{
				resetButton1
			};
			foreach (var b in ResetButtons)
			{
				b.Click += new EventHandler(OnResetButtonClick);
			}

			// Removing a new delegate for the same method and instance detaches the handler added
			// above, because delegates compare by target and method.
			FormClosing += (sender, e) =>
			{
				foreach (var b in ResetButtons)
				{
					b.Click -= new EventHandler(OnResetButtonClick);
				}
			};

			// Both lists commit each selection through their SelectedValue binding.
			comboBoxDistanceDatasource.SelectedValueChanged += (sender, e) => WriteValueToDataSource(sender as Control, "SelectedValue");
			comboBoxWarehouseZoneGroup.SelectedValueChanged += (sender, e) => WriteValueToDataSource(sender as Control, "SelectedValue");
		}

		protected override void OnParametersChanged()
		{
			base.OnParametersChanged();
			CheckEnabledResetButtons();
		}

		/// <summary>
		/// Passes the first row matching the button's Tag to the base Reset, and does nothing when
		/// no row matches. All buttons stay disabled during Reset, and the finally block recomputes
		/// them even if Reset throws.
		/// </summary>
		private void OnResetButtonClick(object sender, EventArgs e)
		{
			var control = sender as Control;
			if (control == null)
			{
				return;
			}

			var rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(_paramNamePrefix, control.Tag));
			if (rows.Length <= 0)
			{
				return;
			}

			try
			{
				EnableResetButtons(false);
				Reset(rows[0]);
			}
			finally
			{
				CheckEnabledResetButtons();
			}
		}

		/// <summary>
		/// With prefix "S", tag "DistanceSource" gives Name = 'S_DistanceSource'; a null or empty
		/// tag gives Name = 'S'.
		/// </summary>
		protected string GetRowFilter(string paramNamePrefix, object tag)
		{
			if (tag != null && !String.IsNullOrEmpty(tag.ToString()))
			{
				return String.Format(CultureInfo.InvariantCulture, NameRowFilter, String.Format(CultureInfo.InvariantCulture, ParamNameFormat, paramNamePrefix, tag));
			}
			
			return String.Format(CultureInfo.InvariantCulture, NameRowFilter, paramNamePrefix);
		}

		private void EnableResetButtons(bool enable)
		{
			foreach (var b in ResetButtons)
			{
				b.Enabled = enable;
			}
		}

		/// <summary>
		/// A button is enabled only when a row matches its Tag and that first row has a non-null
		/// ClientId or LoginId; with no matching row it is disabled.
		/// </summary>
		private void CheckEnabledResetButtons()
		{
			foreach (var b in ResetButtons)
			{
				var rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(_paramNamePrefix, b.Tag));
				if (rows.Length > 0)
				{
					if (rows[0]["ClientId"] != DBNull.Value || rows[0]["LoginId"] != DBNull.Value)
					{
						b.Enabled = true;
					}
					else
					{
						b.Enabled = false;
					}
				}
				else
				{
					b.Enabled = false;
				}
			}
		}

		private void AddControlDataBindings()
		{
			BindDistanceDataSourceComboBox();
			BindWareZoneGroupComboBox();
		}

		private void BindDistanceDataSourceComboBox()
		{
			// The list is filled before SelectedValue is bound, so the bound row value has items
			// to select from.
			SetComboBoxDataSource(comboBoxDistanceDatasource, DistanceSource);
			var distanceSourceFilter = String.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, DistanceSourceEnding);
			var filteredValues = new DataView(Parameters.Tables["PARAMETER"])
			{
				RowFilter = String.Format(CultureInfo.InvariantCulture, NameRowFilter, distanceSourceFilter)
			};

			comboBoxDistanceDatasource.DataBindings.Add("SelectedValue", filteredValues, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged, "1");
		}

		private void BindWareZoneGroupComboBox()
		{
			// Each ZONEGROUP row becomes a pair of its Name and its ZoneGroupId as an invariant
			// string, so id 7 is offered as "7", a string like those in the distance list.
			var items = (from r in  Parameters.Tables["ZONEGROUP"].AsEnumerable()
				select KeyValuePair.Create(r.Field<string>("Name"), r.Field<int>("ZoneGroupId").ToString(CultureInfo.InvariantCulture))).ToList();
			SetComboBoxDataSource(comboBoxWarehouseZoneGroup, items);
			var distanceSourceFilter = String.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, WarehouseZoneGroupEnding);
			var filteredValues = new DataView(Parameters.Tables["PARAMETER"])
			{
				RowFilter = String.Format(CultureInfo.InvariantCulture, NameRowFilter, distanceSourceFilter)
			};

			comboBoxWarehouseZoneGroup.DataBindings.Add("SelectedValue", filteredValues, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
		}

		/// <summary>
		/// Pushes the control's bound value into its row and commits it. The method returns early
		/// when there is no control, no binding for propertyName, a source that is not a DataView,
		/// or an empty view.
		/// </summary>
		protected void WriteValueToDataSource(Control control, string propertyName)
		{
			var binding = (control != null) ? control.DataBindings[propertyName] : null;
			if (binding == null)
			{
				return;
			}

			var view = binding.DataSource as DataView;
			if (view == null || view.Count <= 0)
			{
				return;
			}

			binding.WriteValue();
			// All DataBindings of control have the same DataSource, updated values contains in its own DataView with the row for this control.
			// Commit changes
			view[0].EndEdit();
			// Commit changes for other DataBindings. Refresh to commit changes.
			ParametersBindingSource.CurrencyManager.Refresh();
		}

		/// <summary>
		/// Shows each pair's Key as text and makes its Value string the SelectedValue. The members
		/// are set before DataSource, so the list binds with them already in place.
		/// </summary>
		private static void SetComboBoxDataSource(ComboBox box, IList<KeyValuePair<string, string>> dataSource)
		{
			box.DisplayMember = "Key";
			box.ValueMember = "Value";
			box.DataSource = dataSource;
		}

		/// <summary>
		/// Disposes the designer container when one exists, then the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpreaderParameters));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.comboBoxDistanceDatasource = new System.Windows.Forms.ComboBox();
			this.labelDistanceDataSource = new System.Windows.Forms.Label();
			this.labelWarehouseZoneGroup = new System.Windows.Forms.Label();
			this.comboBoxWarehouseZoneGroup = new System.Windows.Forms.ComboBox();
			this.resetButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.groupBox1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			// 
			// resetButton
			// 
			resources.ApplyResources(this.resetButton, "resetButton");
			// 
			// applyButton
			// 
			resources.ApplyResources(this.applyButton, "applyButton");
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.tableLayoutPanel1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.comboBoxDistanceDatasource, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelDistanceDataSource, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelWarehouseZoneGroup, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.comboBoxWarehouseZoneGroup, 1, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// comboBoxDistanceDatasource
			// 
			resources.ApplyResources(this.comboBoxDistanceDatasource, "comboBoxDistanceDatasource");
			this.comboBoxDistanceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDistanceDatasource.FormattingEnabled = true;
			this.comboBoxDistanceDatasource.Name = "comboBoxDistanceDatasource";
			// 
			// labelDistanceDataSource
			// 
			resources.ApplyResources(this.labelDistanceDataSource, "labelDistanceDataSource");
			this.labelDistanceDataSource.Name = "labelDistanceDataSource";
			// 
			// labelWarehouseZoneGroup
			// 
			resources.ApplyResources(this.labelWarehouseZoneGroup, "labelWarehouseZoneGroup");
			this.labelWarehouseZoneGroup.Name = "labelWarehouseZoneGroup";
			// 
			// comboBoxWarehouseZoneGroup
			// 
			resources.ApplyResources(this.comboBoxWarehouseZoneGroup, "comboBoxWarehouseZoneGroup");
			this.comboBoxWarehouseZoneGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWarehouseZoneGroup.FormattingEnabled = true;
			this.comboBoxWarehouseZoneGroup.Name = "comboBoxWarehouseZoneGroup";
			// 
			// resetButton1
			// 
			resources.ApplyResources(this.resetButton1, "resetButton1");
			this.resetButton1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.resetButton1.Name = "resetButton1";
			this.resetButton1.Tag = "DistanceSource";
			this.resetButton1.DoubleClick += new System.EventHandler(this.OnResetButtonClick);
			// 
			// SpreaderParameters
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Name = "SpreaderParameters";
			this.ResetButtonVisible = true;
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.Controls.SetChildIndex(this.okButton, 0);
			this.Controls.SetChildIndex(this.resetButton, 0);
			this.Controls.SetChildIndex(this.applyButton, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.groupBox1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private IContainer components;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.ComboBox comboBoxDistanceDatasource;
		private System.Windows.Forms.Label labelDistanceDataSource;
		private System.Windows.Forms.Label labelWarehouseZoneGroup;
		private System.Windows.Forms.ComboBox comboBoxWarehouseZoneGroup;
		/// <summary>
		/// Its Tag "DistanceSource" selects the row this button resets.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton resetButton1;
	}
}
