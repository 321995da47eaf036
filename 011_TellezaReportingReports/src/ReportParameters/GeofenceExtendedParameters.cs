/*
 * Binds four report settings to rows of the inherited Parameters table "PARAMETER": movement
 * detection mode, reverse-geocoding source, distance source and maximum stop speed. Each row is
 * picked by a Name filter built from the constructor's prefix plus a key. Bindings are added on
 * Load, outside design mode, and every control change is written straight back to its row. Each
 * reset button's Tag names its key; a click finds that row and hands it to the base Reset. A reset
 * button is enabled only while its row has a ClientId or LoginId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Telleza.Common;
using Telleza.Reporting.Reports.Properties;
using Jalterex.Globalization;
using DevExpress.XtraEditors;

namespace Telleza.Reporting.Reports.ReportParameters
{
	public class GeofenceExtendedParameters : ReportParametersBase
	{
		/// <summary>
		/// Row filter template; combined with ParamNameFormat, prefix "GEO" and key
		/// "RGEODATASOURCE" give "Name = 'GEO_RGEODATASOURCE'".
		/// </summary>
		protected const string NameRowFilter = "Name = '{0}'";
		protected const string ParamNameFormat = "{0}_{1}";

		/// <summary>
		/// Filled only by the prefix constructor; each button's Tag holds the parameter key it
		/// resets.
		/// </summary>
		protected List<SimpleButton> ResetButtons;

		private readonly string _paramNamePrefix;

		#region Controls

		private IContainer components;

		protected GroupBox groupBox1;
		protected TableLayoutPanel tableLayoutPanel1;

		private ComboBox movementDetectionComboBox;

		private Label label1;
		private Label label2;
		private Label label3;
		private Label maximalStopSpeedLabel;
		private ComboBox distanceSourceComboBox;
		private ComboBox revGeocodingSourceComboBox;
		private NumericUpDown maxSpeedNumericUpDown;
		private SimpleButton resetButton1;
		private SimpleButton resetButton4;
		private SimpleButton resetButton2;
		private SimpleButton resetButton3;
		protected ToolTip toolTip;

		#endregion

		#region Constructors, Init

		public GeofenceExtendedParameters(): base()
		{			
			InitializeComponent();

			// Runs after InitializeComponent, so the resource-applied label text is what gets
			// passed through the unit formatter.
			maximalStopSpeedLabel.Text = new DisplayUnitsConverter(ReportConfig.Default.MeasurementSystem).FormatSpeedUnits(maximalStopSpeedLabel.Text);
		}

		/// <summary>
		/// Chains to this() first so the controls exist before handlers are attached; hiding the
		/// base reset button overrides the true value set in InitializeComponent.
		/// </summary>
		public GeofenceExtendedParameters(string paramNamePrefix): this()
		{
			_paramNamePrefix = paramNamePrefix;

			ResetButtonVisible = false;

			// Bindings wait for Load instead of being made here in the constructor.
			Load += TripStopParameters_Load;

			movementDetectionComboBox.SelectedValueChanged += Control_SelectedValueChanged;
			distanceSourceComboBox.SelectedValueChanged += Control_SelectedValueChanged;
			revGeocodingSourceComboBox.SelectedValueChanged += Control_SelectedValueChanged;			
			
			maxSpeedNumericUpDown.ValueChanged += Control_ValueChanged;			

			ResetButtons = new List<SimpleButton>
			{
				resetButton1,
				resetButton2,
				resetButton3,				
				resetButton4
			};
		}

		#endregion

		#region Overrides

		/// <summary>
		/// After the base handling, re-evaluates which reset buttons apply to the current rows.
		/// </summary>
		protected override void OnParametersChanged()
		{
			base.OnParametersChanged();

			checkEnabledResetButtons();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Pushes the control's bound property into the first row of its DataView, ends the edit
		/// and refreshes the binding source. It does nothing when the control is null, has no
		/// binding for that property, or its view has no rows. The cast assumes the binding source
		/// is a DataView, as AddControlDataBindings sets up.
		/// </summary>
		protected void WriteValueToDataSource(Control control, string propertyName)
		{
			if (control != null
				&& control.DataBindings[propertyName] != null
				&& control.DataBindings[propertyName].DataSource != null
				&& ((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
			{
				control.DataBindings[propertyName].WriteValue();
				((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();
				ParametersBindingSource.CurrencyManager.Refresh();
			}
		}

		/// <summary>
		/// With prefix P and tag "MAX_STOP_SPEED" this yields "Name = 'P_MAX_STOP_SPEED'"; a null
		/// or empty tag yields "Name = 'P'".
		/// </summary>
		protected string GetRowFilter(string paramNamePrefix, object tag)
		{
			return tag != null && !string.IsNullOrEmpty(tag.ToString()) ?
				string.Format(CultureInfo.InvariantCulture, NameRowFilter, string.Format(CultureInfo.InvariantCulture, ParamNameFormat, paramNamePrefix, tag.ToString())) :
				string.Format(CultureInfo.InvariantCulture, NameRowFilter, paramNamePrefix);
		}

		private void TripStopParameters_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				AddControlDataBindings();
			}
		}

		private void AddControlDataBindings()
		{
			// Keys are strings so that SelectedValue can match the textual ParamValue column.
			var modes = new List<KeyValuePair<string, string>> 
			{ 
				new KeyValuePair<string, string>("0", Resources.BySpeed),
				new KeyValuePair<string, string>("1", Resources.ByIgnition),
				new KeyValuePair<string, string>("2", Resources.BySpeedOrIgnition),
				new KeyValuePair<string, string>("3", Resources.BySpeedAndIgnition)
			};

			var rowFilter = string.Format(CultureInfo.InvariantCulture, NameRowFilter, string.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "MOVEMENT_DETECTION_MODE"));

			AddComboBoxDataBindings(movementDetectionComboBox, modes, rowFilter);

			var sources = new List<KeyValuePair<string, string>>();

			// Enum values with no AssociatedExtraFeatureAttribute are always listed. Values with
			// attributes are listed only if the user has rights to every attached feature. Display
			// text comes from the resource "RGEODATASOURCE_<int value>".
			foreach (var item in Enum.GetValues(typeof(RevGeocodingSource)))
			{
				var fieldInfo = typeof (RevGeocodingSource).GetField(item.ToString());
				var attributes = fieldInfo.GetCustomAttributes(typeof (AssociatedExtraFeatureAttribute), true);

				if (attributes == null || attributes.Length == 0)
				{
					sources.Add(new KeyValuePair<string, string>(((int)item).ToString(), Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, "RGEODATASOURCE_{0}", (int)item))));
				}
				else
				{
					// Starts true and is ANDed with each attribute's rights check, so one missing
					// right hides the entry.
					var rightsFlag = true;

					foreach (var attribute in attributes)
					{
						var customAttr = (AssociatedExtraFeatureAttribute)attribute;

						rightsFlag &= UserRights.HasRightsToExtraFeature(UserRights.GetInstance(), customAttr.ExtraFeature);
					}

					if (rightsFlag)
					{
						sources.Add(new KeyValuePair<string, string>(((int)item).ToString(), Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, "RGEODATASOURCE_{0}", (int)item))));
					}
				}
			}

			rowFilter = string.Format(CultureInfo.InvariantCulture, NameRowFilter, string.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "RGEODATASOURCE"));

			AddComboBoxDataBindings(revGeocodingSourceComboBox, sources, rowFilter);

			var distanceSources = new List<KeyValuePair<string, string>>
			{
					new KeyValuePair<string, string>("-1", Resources.Auto),
					new KeyValuePair<string, string>("0", Resources.GPS),
					new KeyValuePair<string, string>("1", Resources.CAN_Distance),
					new KeyValuePair<string, string>("2", Resources.Odometer)
			};

			rowFilter = string.Format(CultureInfo.InvariantCulture, NameRowFilter, string.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "DISTANCE_INPUT_TYPE"));

			AddComboBoxDataBindings(distanceSourceComboBox, distanceSources, rowFilter);

			rowFilter = string.Format(CultureInfo.InvariantCulture, NameRowFilter, string.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "MAX_STOP_SPEED"));

			AddNumericUpDownDataBindings(maxSpeedNumericUpDown, rowFilter);
		}

		/// <summary>
		/// The item list is assigned before the binding so that SelectedValue can resolve to a Key.
		/// The binding writes on every property change, and the combo is disabled when no row
		/// matches the filter.
		/// </summary>
		private void AddComboBoxDataBindings(ComboBox comboBox, List<KeyValuePair<string, string>> dataSource, string rowFilter)
		{
			comboBox.DisplayMember = "Value";
			comboBox.ValueMember = "Key";

			comboBox.DataSource = dataSource;

			// A separate view per control, filtered to its own row; WriteValueToDataSource uses
			// row 0 of it.
			var dataView = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = rowFilter };

			comboBox.DataBindings.Add("SelectedValue", dataView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);

			comboBox.Enabled = dataView.Count != 0;
		}	

		private void AddNumericUpDownDataBindings(NumericUpDown numericUpDown, string rowFilter)
		{
			var dataView = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = rowFilter };

			// Formatting is enabled so the Parse and Format handlers below can convert between
			// decimal and the stored string.
			var valueBinding = new Binding("Value", dataView, "ParamValue", true,
							DataSourceUpdateMode.OnPropertyChanged);

			valueBinding.Parse += decimal_Parse;
			valueBinding.Format += decimal_Format;

			numericUpDown.DataBindings.Add(valueBinding);

			numericUpDown.Enabled = dataView.Count != 0;
		}

		/// <summary>
		/// Enabled only if the first matching row has a non-null ClientId or LoginId; a missing row
		/// disables the button.
		/// </summary>
		private void checkEnabledResetButtons()
		{
			foreach (var resetButton in this.ResetButtons)
			{
				var rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(_paramNamePrefix, resetButton.Tag));

				if (rows.Length > 0)
				{
					if (rows[0]["ClientId"] != DBNull.Value || rows[0]["LoginId"] != DBNull.Value)
						resetButton.Enabled = true;
					else
						resetButton.Enabled = false;
				}
				else
					resetButton.Enabled = false;
			}
		}

		private void enableResetButtons(bool enable)
		{
			foreach (var resetButton in this.ResetButtons)
			{
				resetButton.Enabled = enable;
			}
		}

		private void decimal_Format(object sender, ConvertEventArgs e)
		{
			decimal newValue;

			// Parses the stored text with the invariant culture, so "5.5" reads the same under any
			// UI culture; on failure the value is left unchanged.
			if (e.DesiredType == typeof(decimal) && decimal.TryParse(e.Value.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out newValue))
			{
				e.Value = newValue;
			}
		}

		private void decimal_Parse(object sender, ConvertEventArgs e)
		{
			// Writes back invariant text, e.g. 12.5m becomes "12.5".
			if (e.DesiredType == typeof(string) && e.Value is decimal)
			{
				e.Value = ((decimal)e.Value).ToString(CultureInfo.InvariantCulture);
			}
		}

		#endregion

		#region Control event handlers

		/// <summary>
		/// Uses "SelectedValue" because that is the property the combo boxes bind.
		/// </summary>
		private void Control_SelectedValueChanged(object sender, EventArgs e)
		{
			WriteValueToDataSource(sender as Control, "SelectedValue");
		}

		/// <summary>
		/// Uses "Value" because that is the property the NumericUpDown binds.
		/// </summary>
		private void Control_ValueChanged(object sender, EventArgs e)
		{
			WriteValueToDataSource(sender as Control, "Value");
		}

		/// <summary>
		/// Disables every reset button while Reset runs; the finally re-evaluates them, so their
		/// state is restored even if Reset throws.
		/// </summary>
		private void resetButton_Click(object sender, EventArgs e)
		{
			var control = sender as Control;

			if (control != null)
			{
				var rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(_paramNamePrefix, control.Tag));

				if (rows.Length > 0)
				{
					try
					{
						enableResetButtons(false);

						Reset(rows[0]);
					}
					finally
					{
						checkEnabledResetButtons();
					}
				}
			}
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes designer components such as the tooltip before the base cleanup.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: a grid of label, editor and reset button per row. The reset buttons'
		/// Tag values are the keys used to build row filters, so they must match the keys in
		/// AddControlDataBindings.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(GeofenceExtendedParameters));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.resetButton4 = new DevExpress.XtraEditors.SimpleButton();
			this.movementDetectionComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.maximalStopSpeedLabel = new System.Windows.Forms.Label();
			this.maxSpeedNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.resetButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.resetButton2 = new DevExpress.XtraEditors.SimpleButton();
			this.resetButton3 = new DevExpress.XtraEditors.SimpleButton();
			this.revGeocodingSourceComboBox = new System.Windows.Forms.ComboBox();
			this.distanceSourceComboBox = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxSpeedNumericUpDown)).BeginInit();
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
			this.tableLayoutPanel1.Controls.Add(this.resetButton4, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.movementDetectionComboBox, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.maximalStopSpeedLabel, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.maxSpeedNumericUpDown, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.resetButton2, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.resetButton3, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.revGeocodingSourceComboBox, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.distanceSourceComboBox, 1, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// resetButton4
			// 
			resources.ApplyResources(this.resetButton4, "resetButton4");
			this.resetButton4.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton4.Name = "resetButton4";
			this.resetButton4.Tag = "MAX_STOP_SPEED";
			this.toolTip.SetToolTip(this.resetButton4, resources.GetString("resetButton4.ToolTip"));
			this.resetButton4.Click += new EventHandler(this.resetButton_Click);
			// 
			// movementDetectionComboBox
			// 
			resources.ApplyResources(this.movementDetectionComboBox, "movementDetectionComboBox");
			this.movementDetectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.movementDetectionComboBox.FormattingEnabled = true;
			this.movementDetectionComboBox.Name = "movementDetectionComboBox";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// maximalStopSpeedLabel
			// 
			resources.ApplyResources(this.maximalStopSpeedLabel, "maximalStopSpeedLabel");
			this.maximalStopSpeedLabel.Name = "maximalStopSpeedLabel";
			// 
			// maxSpeedNumericUpDown
			// 
			resources.ApplyResources(this.maxSpeedNumericUpDown, "maxSpeedNumericUpDown");
			this.maxSpeedNumericUpDown.Name = "maxSpeedNumericUpDown";
			this.toolTip.SetToolTip(this.maxSpeedNumericUpDown, resources.GetString("maxSpeedNumericUpDown.ToolTip"));
			// 
			// resetButton1
			// 
			resources.ApplyResources(this.resetButton1, "resetButton1");
			this.resetButton1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton1.Name = "resetButton1";
			this.resetButton1.Tag = "MOVEMENT_DETECTION_MODE";
			this.toolTip.SetToolTip(this.resetButton1, resources.GetString("resetButton1.ToolTip"));
			this.resetButton1.Click += new EventHandler(this.resetButton_Click);
			// 
			// resetButton2
			// 
			resources.ApplyResources(this.resetButton2, "resetButton2");
			this.resetButton2.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton2.Name = "resetButton2";
			this.resetButton2.Tag = "RGEODATASOURCE";
			this.toolTip.SetToolTip(this.resetButton2, resources.GetString("resetButton2.ToolTip"));
			this.resetButton2.Click += new EventHandler(this.resetButton_Click);
			// 
			// resetButton3
			// 
			resources.ApplyResources(this.resetButton3, "resetButton3");
			this.resetButton3.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton3.Name = "resetButton3";
			this.resetButton3.Tag = "DISTANCE_INPUT_TYPE";
			this.toolTip.SetToolTip(this.resetButton3, resources.GetString("resetButton3.ToolTip"));
			this.resetButton3.Click += new EventHandler(this.resetButton_Click);
			// 
			// revGeocodingSourceComboBox
			// 
			resources.ApplyResources(this.revGeocodingSourceComboBox, "revGeocodingSourceComboBox");
			this.revGeocodingSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.revGeocodingSourceComboBox.FormattingEnabled = true;
			this.revGeocodingSourceComboBox.Name = "revGeocodingSourceComboBox";
			// 
			// distanceSourceComboBox
			// 
			resources.ApplyResources(this.distanceSourceComboBox, "distanceSourceComboBox");
			this.distanceSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.distanceSourceComboBox.FormattingEnabled = true;
			this.distanceSourceComboBox.Name = "distanceSourceComboBox";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.tableLayoutPanel1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// GeofenceExtendedParameters
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.groupBox1);
			this.Name = "GeofenceExtendedParameters";
			this.ResetButtonVisible = true;
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.Controls.SetChildIndex(this.okButton, 0);
			this.Controls.SetChildIndex(this.resetButton, 0);
			this.Controls.SetChildIndex(this.applyButton, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxSpeedNumericUpDown)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
