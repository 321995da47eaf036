/*
 * Edits the zone visitor report's parameters, which are rows of the PARAMETER table in the base
 * class's Parameters data set, each row named prefix_suffix such as
 * "RP_ZONEVISITOR_BASEZONESGROUP". When the control loads outside the designer, each combo box is
 * bound to a one-row DataView filtered by that name. Each SelectedValueChanged event then writes
 * the choice straight into ParamValue and refreshes ParametersBindingSource. The reset buttons
 * find their row from their Tag, call the base Reset on it, and are enabled again only when that
 * row has a ClientId or LoginId. Parameters must already hold the PARAMETER and ZONEGROUP tables
 * when Load fires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Telleza.Reporting.Reports.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Telleza.Reporting.Reports
{
    public class ZoneVisitorParameters : ReportParametersBase
    {
		protected const string nameRowFilter = "Name = '{0}'";
		protected const string paramNameFormat = "{0}_{1}";
		/// <summary>
		/// Reset buttons whose Tag names a parameter suffix; checkEnabledResetButtons and
		/// resetButton_Click both resolve rows through this list.
		/// </summary>
		protected List<Button> resetButtons;
        private string paramNamePrefix;

		private System.ComponentModel.IContainer components;

		protected System.Windows.Forms.GroupBox groupBox1;
		protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.ComboBox speedCalcDataSourceComboBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button resetButton1;
		protected ToolTip toolTip;
		private ComboBox zoneGroup2ComboBox;
		private Label zoneGroup2Label;
		private Label zoneGroup1Label;
		private ComboBox zoneGroup1ComboBox;


		public ZoneVisitorParameters()
		{
			InitializeComponent();
			
			paramNamePrefix = "RP_ZONEVISITOR";

			// This runs after InitializeComponent, so it overrides the true set there and keeps
			// the base reset button hidden.
			this.ResetButtonVisible = false;

			this.Load += new EventHandler(TripStopParameters_Load);

            this.speedCalcDataSourceComboBox.SelectedValueChanged += new EventHandler(Control_SelectedValueChanged);

            this.zoneGroup1ComboBox.SelectedValueChanged += new EventHandler(Control_SelectedValueChanged);
            this.zoneGroup2ComboBox.SelectedValueChanged += new EventHandler(Control_SelectedValueChanged);

			// The list is filled here, so any later OnParametersChanged call has buttons to check.
			resetButtons = new List<Button>();
			resetButtons.Add(resetButton1);
		}

		/// <summary>
		/// After the base handling, reset buttons are re-evaluated so they follow the current row
		/// values.
		/// </summary>
		protected override void OnParametersChanged()
		{
			base.OnParametersChanged();

			checkEnabledResetButtons();
		}

		/// <summary>
		/// Writes only when the binding exists and its DataView has at least one row; a missing
		/// parameter row makes this do nothing. EndEdit on row 0 commits the pending edit, and the
		/// refresh lets other views of the binding source see it.
		/// </summary>
		protected void WriteValueToDataSource(Control control, string propertyName)
		{
			if (control != null)
			{
				if (control.DataBindings[propertyName] != null &&
					control.DataBindings[propertyName].DataSource != null &&
					((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
				{
					control.DataBindings[propertyName].WriteValue();
					((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();
					this.ParametersBindingSource.CurrencyManager.Refresh();
				}
			}
		}

		/// <summary>
		/// For example, a prefix of "RP_ZONEVISITOR" and a tag of "DistCalcDataSource" give "Name =
		/// 'RP_ZONEVISITOR_DistCalcDataSource'". A null or empty tag uses the prefix alone.
		/// </summary>
		protected string GetRowFilter(string paramNamePrefix, object tag)
        {
			if (tag != null && !String.IsNullOrEmpty(tag.ToString()))
			{
				return String.Format(CultureInfo.InvariantCulture, ZoneVisitorParameters.nameRowFilter, String.Format(CultureInfo.InvariantCulture,
					ZoneVisitorParameters.paramNameFormat, paramNamePrefix, tag.ToString()));
			}
			else
			{
				return String.Format(CultureInfo.InvariantCulture, ZoneVisitorParameters.nameRowFilter, paramNamePrefix);
			}
        }

		#region Events

		private void TripStopParameters_Load(Object sender, EventArgs e)
		{
			// Bindings are skipped in design mode because the designer has no parameter data to
			// bind to.
			if (!this.DesignMode)
			{
                addControlDataBindings();
			}
		}

		#endregion

        #region Methods


		private void addControlDataBindings()
		{
			DataView dv;

			// Display text paired with the string stored in ParamValue; the empty key shows a
			// blank entry for "0".
			List<KeyValuePair<string, string>> confirmationTimeKeyValue = new List<KeyValuePair<string, string>>();
			confirmationTimeKeyValue.Add(new KeyValuePair<string, string>("", "0"));
			confirmationTimeKeyValue.Add(new KeyValuePair<string, string>("GPS", "1"));
			confirmationTimeKeyValue.Add(new KeyValuePair<string, string>("CAN", "2"));
			confirmationTimeKeyValue.Add(new KeyValuePair<string, string>("Odometer", "3"));
			// DisplayMember and ValueMember are set before DataSource, so the list binds with the
			// right columns at once.
			speedCalcDataSourceComboBox.DisplayMember = "Key";
			speedCalcDataSourceComboBox.ValueMember = "Value";
			speedCalcDataSourceComboBox.DataSource = confirmationTimeKeyValue;

			dv = new DataView(this.Parameters.Tables["PARAMETER"]);
			dv.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, String.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "DistCalcDataSource"));
			// OnPropertyChanged pushes each selection to ParamValue immediately rather than on
			// validation.
			speedCalcDataSourceComboBox.DataBindings.Add("SelectedValue", dv, "ParamValue", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

			// Without a matching parameter row there is nothing to edit, so only this box is
			// disabled; the zone group boxes stay enabled either way.
			if (dv.Count == 0)
			{
                speedCalcDataSourceComboBox.Enabled = false;
			}
			else
			{
                speedCalcDataSourceComboBox.Enabled = true;
			}

            zoneGroup1ComboBox.ValueMember = "ZoneGroupId";
            zoneGroup1ComboBox.DisplayMember = "Name";
            // Each zone group box gets its own BindingSource, so it has its own currency manager
            // and selecting in one box does not move the other.
            zoneGroup1ComboBox.DataSource = new BindingSource(this.Parameters, "ZONEGROUP");

			dv = new DataView(this.Parameters.Tables["PARAMETER"]);
			dv.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, String.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "BASEZONESGROUP"));
            zoneGroup1ComboBox.DataBindings.Add("SelectedValue", dv, "ParamValue", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            zoneGroup2ComboBox.ValueMember = "ZoneGroupId";
            zoneGroup2ComboBox.DisplayMember = "Name";
            zoneGroup2ComboBox.DataSource = new BindingSource(this.Parameters, "ZONEGROUP");

			dv = new DataView(this.Parameters.Tables["PARAMETER"]);
			dv.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, String.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "VISITEDZONESGROUP"));
            zoneGroup2ComboBox.DataBindings.Add("SelectedValue", dv, "ParamValue", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
		}

		private void checkEnabledResetButtons()
		{
			foreach (Button button in resetButtons)
			{
				// The button's Tag selects the parameter row; an empty Tag
				// matches the row named by the bare prefix, "RP_ZONEVISITOR".
				DataRow[] rs = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, button.Tag));
				if (rs.Length > 0)
				{
					// Only rows tied to a client or login have something to reset. A row where
					// both columns are DBNull leaves the button disabled, as does a missing row.
					if (rs[0]["ClientId"] != System.DBNull.Value || rs[0]["LoginId"] != System.DBNull.Value)
					{
						button.Enabled = true;
					}
					else
					{
						button.Enabled = false;
					}
				}
				else
				{
					button.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Sets every listed button to the same state, with no row checks.
		/// </summary>
		private void enableResetButtons(bool enable)
		{
			foreach (Button button in resetButtons)
			{
				button.Enabled = enable;
			}
		}

		private void decimal_Format(object sender, ConvertEventArgs e)
		{
			decimal d;

			// Converts the stored string to a decimal for display; values that fail to parse pass
			// through unchanged.
			if ((e.DesiredType == typeof(decimal)) && (decimal.TryParse(e.Value.ToString(), out d)))
			{
				e.Value = d;
			}
		}

		private void decimal_Parse(object sender, ConvertEventArgs e)
		{
			if ((e.DesiredType == typeof(string)) && (e.Value is decimal))
			{
				e.Value = e.Value.ToString();
			}
		}

		private void distance_Format(object sender, ConvertEventArgs e)
		{
			decimal d;

			// Parses with the invariant culture and converts kilometres to the report's current
			// display units.
			if ((e.DesiredType == typeof(decimal)) && (decimal.TryParse(e.Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d)))
			{
				e.Value = (decimal)base.Report.CurrentDisplayUnitsConverter.DisplayUnitsFromKm((double)d);
			}
		}

		private void distance_Parse(object sender, ConvertEventArgs e)
		{
			if ((e.DesiredType == typeof(string)) && (e.Value is decimal))
			{
				// Converts back to kilometres and stores a whole number, so for example 12.6 km is
				// stored as "13".
				e.Value = Math.Round(base.Report.CurrentDisplayUnitsConverter.KmFromDisplayUnits((double)(decimal)e.Value), 0).ToString("0", CultureInfo.InvariantCulture);
			}
		}

        #endregion

		#region ControlValues_Changed

		private void Control_SelectedValueChanged(object sender, EventArgs e)
		{
			WriteValueToDataSource(sender as Control, "SelectedValue");
		}

		private void Control_ValueChanged(object sender, EventArgs e)
		{
			WriteValueToDataSource(sender as Control, "Value");
		}

		#endregion

		#region resetButtons

		private void resetButton_Click(object sender, EventArgs e)
		{
			Control button = sender as Control;
			if (button != null)
			{
				DataRow[] rs = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, button.Tag));
				if (rs.Length > 0)
				{
					try
					{
						// The buttons stay disabled while Reset runs, and the finally block
						// recomputes their state even when Reset throws.
						enableResetButtons(false);
						Reset(rs[0]);
					}
					finally
					{
						checkEnabledResetButtons();
					}
				}
			}

		}
		#endregion


		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container holds the ToolTip, so disposing it releases that tooltip.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoneVisitorParameters));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.zoneGroup2ComboBox = new System.Windows.Forms.ComboBox();
            this.zoneGroup2Label = new System.Windows.Forms.Label();
            this.speedCalcDataSourceComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.resetButton1 = new System.Windows.Forms.Button();
            this.zoneGroup1Label = new System.Windows.Forms.Label();
            this.zoneGroup1ComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.zoneGroup2ComboBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.zoneGroup2Label, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.speedCalcDataSourceComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.zoneGroup1Label, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.zoneGroup1ComboBox, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // zoneGroup2ComboBox
            // 
            resources.ApplyResources(this.zoneGroup2ComboBox, "zoneGroup2ComboBox");
            this.zoneGroup2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zoneGroup2ComboBox.FormattingEnabled = true;
            this.zoneGroup2ComboBox.Name = "zoneGroup2ComboBox";
            // 
            // zoneGroup2Label
            // 
            resources.ApplyResources(this.zoneGroup2Label, "zoneGroup2Label");
            this.zoneGroup2Label.Name = "zoneGroup2Label";
            // 
            // speedCalcDataSourceComboBox
            // 
            resources.ApplyResources(this.speedCalcDataSourceComboBox, "speedCalcDataSourceComboBox");
            this.speedCalcDataSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.speedCalcDataSourceComboBox.FormattingEnabled = true;
            this.speedCalcDataSourceComboBox.Name = "speedCalcDataSourceComboBox";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // resetButton1
            // 
            resources.ApplyResources(this.resetButton1, "resetButton1");
            this.resetButton1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton1.Name = "resetButton1";
            this.resetButton1.Tag = "DistCalcDataSource";
            this.toolTip.SetToolTip(this.resetButton1, resources.GetString("resetButton1.ToolTip"));
            this.resetButton1.UseVisualStyleBackColor = true;
            this.resetButton1.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // zoneGroup1Label
            // 
            resources.ApplyResources(this.zoneGroup1Label, "zoneGroup1Label");
            this.zoneGroup1Label.Name = "zoneGroup1Label";
            // 
            // zoneGroup1ComboBox
            // 
            resources.ApplyResources(this.zoneGroup1ComboBox, "zoneGroup1ComboBox");
            this.zoneGroup1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zoneGroup1ComboBox.FormattingEnabled = true;
            this.zoneGroup1ComboBox.Name = "zoneGroup1ComboBox";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ZoneVisitorParameters
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "ZoneVisitorParameters";
            this.ResetButtonVisible = true;
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.resetButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

    }
}
