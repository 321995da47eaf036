/*
 * Edits a device's GPS settings, an enable flag plus minimum period, distance and angle values,
 * with the same single-row table pattern as the other panels. SetDataBindings loads the four
 * status parameters into the row via CreateNewBindingSource and binds the checkbox and three
 * NumericUpDown controls to its columns. PullData commits edits and writes the four columns back
 * under their parameter IDs. Write-back happens only while _bindingSource holds a row built by a
 * successful load.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace tavl.FM4Configuration.FM2
{
	public class GpsPanel : ConfigurationPanel
	{
		public GpsPanel()
		{
			InitializeComponent();
			t = new DataTable();
			t.Locale = System.Globalization.CultureInfo.InvariantCulture;
			t.Columns.Add(GPSENABLE_PROP_NAME, typeof(string));
			t.Columns.Add(GPSMINPERIOD_PROP_NAME, typeof(string));
			t.Columns.Add(GPSMINDIST_PROP_NAME, typeof(string));
			t.Columns.Add(GPSMINANGLE_PROP_NAME, typeof(string));
		}
		#region Common properties

		public override void PullData()
		{
			base.PullData();
			// Returns early when there is no base table data or no binding source, leaving the
			// parameters unchanged.
			if ((_table == null) || (_table != null && _table.Rows.Count == 0) || _bindingSource == null)
				return;
			_bindingSource.EndEdit();
			DataRowView r = (DataRowView)_bindingSource.Current;
			SetCurrentStatusParameterValue(GPSENABLE_PROP_ID, r[GPSENABLE_PROP_NAME]);
			SetCurrentStatusParameterValue(GPSMINPERIOD_PROP_ID, r[GPSMINPERIOD_PROP_NAME]);
			SetCurrentStatusParameterValue(GPSMINDIST_PROP_ID, r[GPSMINDIST_PROP_NAME]);
			SetCurrentStatusParameterValue(GPSMINANGLE_PROP_ID, r[GPSMINANGLE_PROP_NAME]);
		}
		#endregion
		#region Form Data Bindings

		protected override void SetDataBindings()
		{
			base.SetDataBindings();
			// Removes earlier bindings before rebinding, because binding an already bound property
			// throws.
			enabledCheckBox.DataBindings.Clear();
			minPeriodNumericUpDown.DataBindings.Clear();
			minDistNumericUpDown.DataBindings.Clear();
			minAngleNumericUpDown.DataBindings.Clear();
			if (CreateNewBindingSource())
			{
				Binding b = new Binding(
					"Checked",
					_bindingSource,
					GPSENABLE_PROP_NAME,
					true,
					DataSourceUpdateMode.OnPropertyChanged);
				b.Format += new ConvertEventHandler(OnOffCheckboxBinding_Format);
				b.Parse += new ConvertEventHandler(OnOffCheckboxBinding_Parse);
				enabledCheckBox.DataBindings.Add(b);
				// Value is a decimal while the column holds strings; formatting-enabled bindings
				// convert between the two.
				Binding b2 = new Binding(
					"Value",
					_bindingSource,
					GPSMINPERIOD_PROP_NAME,
					true,
					DataSourceUpdateMode.OnPropertyChanged);
				minPeriodNumericUpDown.DataBindings.Add(b2);
				Binding b3 = new Binding(
					"Value",
					_bindingSource,
					GPSMINDIST_PROP_NAME,
					true,
					DataSourceUpdateMode.OnPropertyChanged);
				minDistNumericUpDown.DataBindings.Add(b3);
				Binding b4 = new Binding(
					"Value",
					_bindingSource,
					GPSMINANGLE_PROP_NAME,
					true,
					DataSourceUpdateMode.OnPropertyChanged);
				minAngleNumericUpDown.DataBindings.Add(b4);
			}
		}

		/// <summary>
		/// Returns false as soon as any of the four parameters reads null, leaving t empty and
		/// _bindingSource null. The controls then stay unbound and PullData skips writing.
		/// </summary>
		private bool CreateNewBindingSource()
		{
			_bindingSource = null;
			t.Clear();
			DataRow r = t.NewRow();
			object v = null;
			if ((v = GetCurrentStatusParameterValue(GPSENABLE_PROP_ID)) == null)
			{
				return false;
			}
			r[GPSENABLE_PROP_NAME] = v;
			if ((v = GetCurrentStatusParameterValue(GPSMINPERIOD_PROP_ID)) == null)
			{
				return false;
			}
			r[GPSMINPERIOD_PROP_NAME] = v;
			if ((v = GetCurrentStatusParameterValue(GPSMINDIST_PROP_ID)) == null)
			{
				return false;
			}
			r[GPSMINDIST_PROP_NAME] = v;
			if ((v = GetCurrentStatusParameterValue(GPSMINANGLE_PROP_ID)) == null)
			{
				return false;
			}
			r[GPSMINANGLE_PROP_NAME] = v;
			// The row is added only after all four values are set, so the table never holds a
			// partial row.
			t.Rows.Add(r);
			_bindingSource = new BindingSource(t, string.Empty);
			return true;
		}
		#endregion
		#region Private member data and Constants
		/// <summary>
		/// Each ID selects a status parameter; the paired name is its column and binding data
		/// member.
		/// </summary>
		private const int GPSENABLE_PROP_ID = 1010;
		private const string GPSENABLE_PROP_NAME = "GpsEnable";
		private const int GPSMINPERIOD_PROP_ID = 1011;
		private const string GPSMINPERIOD_PROP_NAME = "GpsMinPeriod";
		private const int GPSMINDIST_PROP_ID = 1012;
		private const string GPSMINDIST_PROP_NAME = "GpsMinDist";
		private const int GPSMINANGLE_PROP_ID = 1013;
		private const string GPSMINANGLE_PROP_NAME = "GpsMinAngle";
		private DataTable t;
		private BindingSource _bindingSource = null;
		#endregion
		#region KJUGP

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tavl.FM4Configuration.FM2.GpsPanel));
			this.enabledCheckBox = new System.Windows.Forms.CheckBox();
			this.minPeriodLabel = new System.Windows.Forms.Label();
			this.minPeriodNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.sec1Label = new System.Windows.Forms.Label();
			this.minDistLabel = new System.Windows.Forms.Label();
			this.minDistNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.mLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.minAngleNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.minPeriodNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.minDistNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.minAngleNumericUpDown)).BeginInit();
			this.SuspendLayout();
			//
			// topLabel
			//
			resources.ApplyResources(this.topLabel, "topLabel");
			//
			// panel
			//
			this.panel.Controls.Add(this.label3);
			this.panel.Controls.Add(this.minAngleNumericUpDown);
			this.panel.Controls.Add(this.label2);
			this.panel.Controls.Add(this.mLabel);
			this.panel.Controls.Add(this.minDistNumericUpDown);
			this.panel.Controls.Add(this.minDistLabel);
			this.panel.Controls.Add(this.sec1Label);
			this.panel.Controls.Add(this.minPeriodNumericUpDown);
			this.panel.Controls.Add(this.minPeriodLabel);
			this.panel.Controls.Add(this.enabledCheckBox);
			//
			// enabledCheckBox
			//
			resources.ApplyResources(this.enabledCheckBox, "enabledCheckBox");
			this.enabledCheckBox.Checked = true;
			this.enabledCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.enabledCheckBox.Name = "enabledCheckBox";
			this.enabledCheckBox.UseVisualStyleBackColor = true;
			//
			// minPeriodLabel
			//
			resources.ApplyResources(this.minPeriodLabel, "minPeriodLabel");
			this.minPeriodLabel.Name = "minPeriodLabel";
			//
			// minPeriodNumericUpDown
			//
			resources.ApplyResources(this.minPeriodNumericUpDown, "minPeriodNumericUpDown");
			this.minPeriodNumericUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.minPeriodNumericUpDown.Name = "minPeriodNumericUpDown";
			this.minPeriodNumericUpDown.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
			//
			// sec1Label
			//
			resources.ApplyResources(this.sec1Label, "sec1Label");
			this.sec1Label.Name = "sec1Label";
			//
			// minDistLabel
			//
			resources.ApplyResources(this.minDistLabel, "minDistLabel");
			this.minDistLabel.Name = "minDistLabel";
			//
			// minDistNumericUpDown
			//
			resources.ApplyResources(this.minDistNumericUpDown, "minDistNumericUpDown");
			this.minDistNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.minDistNumericUpDown.Name = "minDistNumericUpDown";
			this.minDistNumericUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			//
			// mLabel
			//
			resources.ApplyResources(this.mLabel, "mLabel");
			this.mLabel.Name = "mLabel";
			//
			// label2
			//
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			//
			// minAngleNumericUpDown
			//
			resources.ApplyResources(this.minAngleNumericUpDown, "minAngleNumericUpDown");
			this.minAngleNumericUpDown.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
			this.minAngleNumericUpDown.Name = "minAngleNumericUpDown";
			//
			// label3
			//
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			//
			// GpsPanel
			//
			resources.ApplyResources(this, "$this");
			this.Name = "GpsPanel";
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.minPeriodNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.minDistNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.minAngleNumericUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private Label minPeriodLabel;
		/// <summary>
		/// The designer allows 0 to 2147483647 and sets 600 as the initial value, which a binding
		/// then replaces with the stored one.
		/// </summary>
		private NumericUpDown minPeriodNumericUpDown;
		private Label sec1Label;
		private Label minDistLabel;
		/// <summary>
		/// The designer allows 0 to 65535 and sets 1000 as the initial value.
		/// </summary>
		private NumericUpDown minDistNumericUpDown;
		private Label mLabel;
		private Label label2;
		/// <summary>
		/// The designer allows 0 to 180.
		/// </summary>
		private NumericUpDown minAngleNumericUpDown;
		private Label label3;
		private IContainer components;
		private CheckBox enabledCheckBox;
		#endregion
	}
}
