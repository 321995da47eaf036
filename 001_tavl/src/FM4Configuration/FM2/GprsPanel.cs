/*
 * Edits a device's GPRS settings (enable flag, APN, user name, password, server IP and port)
 * through a single-row DataTable bound to WinForms controls. SetDataBindings loads the current
 * status parameters into that row via CreateNewBindingSource and binds each control to a column.
 * PullData later commits pending edits and writes each column back under its parameter ID. The
 * table t and _bindingSource are shared by these methods, so nothing is written back unless a load
 * has succeeded.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace tavl.FM4Configuration.FM2
{
	public class GprsPanel : ConfigurationPanel
	{
		public GprsPanel()
		{
			InitializeComponent();
			// Every column holds strings, and the formatting-enabled bindings convert to and from
			// control property types such as the decimal Value of a NumericUpDown.
			t = new DataTable();
			t.Locale = System.Globalization.CultureInfo.InvariantCulture;
			t.Columns.Add(GPRSENABLE_PROP_NAME, typeof(string));
			t.Columns.Add(GPRSAPN_PROP_NAME, typeof(string));
			t.Columns.Add(GPRSUSERNAME_PROP_NAME, typeof(string));
			t.Columns.Add(GPRSPASS_PROP_NAME, typeof(string));
			t.Columns.Add(GPRSIP_PROP_NAME, typeof(string));
			t.Columns.Add(GPRSPORT_PROP_NAME, typeof(string));
		}
		#region Common properties

		public override void PullData()
		{
			base.PullData();
			// Returns without writing when the base table is missing or empty, or when
			// CreateNewBindingSource failed and left _bindingSource null.
			if ((_table == null) || (_table != null && _table.Rows.Count == 0) || _bindingSource == null)
				return;
			// Commits the in-progress edit of the row view, so the values read below include the
			// latest control changes.
			_bindingSource.EndEdit();
			// Current is the table's single row, because CreateNewBindingSource adds exactly one.
			DataRowView r = (DataRowView)_bindingSource.Current;
			SetCurrentStatusParameterValue(GPRSENABLE_PROP_ID, r[GPRSENABLE_PROP_NAME]);
			SetCurrentStatusParameterValue(GPRSAPN_PROP_ID, r[GPRSAPN_PROP_NAME]);
			SetCurrentStatusParameterValue(GPRSUSERNAME_PROP_ID, r[GPRSUSERNAME_PROP_NAME]);
			SetCurrentStatusParameterValue(GPRSPASS_PROP_ID, r[GPRSPASS_PROP_NAME]);
			SetCurrentStatusParameterValue(GPRSIP_PROP_ID, r[GPRSIP_PROP_NAME]);
			SetCurrentStatusParameterValue(GPRSPORT_PROP_ID, r[GPRSPORT_PROP_NAME]);
		}
		#endregion
		#region Form Data Bindings

		protected override void SetDataBindings()
		{
			base.SetDataBindings();
			// Old bindings are cleared first because adding a second binding to an already bound
			// property throws; if loading then fails, the controls stay unbound.
			enabledCheckBox.DataBindings.Clear();
			apnTextBox.DataBindings.Clear();
			userNameTextBox.DataBindings.Clear();
			passwordTextBox.DataBindings.Clear();
			ipAddressControl.DataBindings.Clear();
			portNumericUpDown.DataBindings.Clear();
			if (CreateNewBindingSource())
			{
				Binding b = new Binding(
					"Checked",
					_bindingSource,
					GPRSENABLE_PROP_NAME,
					true,
					DataSourceUpdateMode.OnPropertyChanged);
				// The base handlers map between the checkbox's bool Checked and the string stored
				// in the column.
				b.Format += new ConvertEventHandler(OnOffCheckboxBinding_Format);
				b.Parse += new ConvertEventHandler(OnOffCheckboxBinding_Parse);
				enabledCheckBox.DataBindings.Add(b);
				Binding b2 = new Binding(
					"Text",
					_bindingSource,
					GPRSAPN_PROP_NAME,
					true,
					DataSourceUpdateMode.OnPropertyChanged);
				apnTextBox.DataBindings.Add(b2);
				Binding b3 = new Binding(
					"Text",
					_bindingSource,
					GPRSUSERNAME_PROP_NAME,
					true,
					DataSourceUpdateMode.OnPropertyChanged);
				userNameTextBox.DataBindings.Add(b3);
				Binding b4 = new Binding(
					"Text",
					_bindingSource,
					GPRSPASS_PROP_NAME,
					true,
					DataSourceUpdateMode.OnPropertyChanged);
				passwordTextBox.DataBindings.Add(b4);
				Binding b5 = new Binding(
					"Text",
					_bindingSource,
					GPRSIP_PROP_NAME,
					true,
					DataSourceUpdateMode.OnPropertyChanged);
				ipAddressControl.DataBindings.Add(b5);
				Binding b6 = new Binding(
					"Value",
					_bindingSource,
					GPRSPORT_PROP_NAME,
					true,
					DataSourceUpdateMode.OnPropertyChanged);
				portNumericUpDown.DataBindings.Add(b6);
			}
		}

		/// <summary>
		/// Rebuilds t as one row holding each GPRS parameter's current value and wraps it in a new
		/// BindingSource. At the first null value it returns false; the row is never added, t stays
		/// empty and _bindingSource stays null. For example, a null APN returns after only the
		/// enable column was filled.
		/// </summary>
		private bool CreateNewBindingSource()
		{
			_bindingSource = null;
			// Removes the row from a previous call so the binding source never sees more than one
			// row.
			t.Clear();
			DataRow r = t.NewRow();
			object v = null;
			if ((v = GetCurrentStatusParameterValue(GPRSENABLE_PROP_ID)) == null)
			{
				return false;
			}
			r[GPRSENABLE_PROP_NAME] = v;
			if ((v = GetCurrentStatusParameterValue(GPRSAPN_PROP_ID)) == null)
			{
				return false;
			}
			r[GPRSAPN_PROP_NAME] = v;
			if ((v = GetCurrentStatusParameterValue(GPRSUSERNAME_PROP_ID)) == null)
			{
				return false;
			}
			r[GPRSUSERNAME_PROP_NAME] = v;
			if ((v = GetCurrentStatusParameterValue(GPRSPASS_PROP_ID)) == null)
			{
				return false;
			}
			r[GPRSPASS_PROP_NAME] = v;
			if ((v = GetCurrentStatusParameterValue(GPRSIP_PROP_ID)) == null)
			{
				return false;
			}
			r[GPRSIP_PROP_NAME] = v;
			if ((v = GetCurrentStatusParameterValue(GPRSPORT_PROP_ID)) == null)
			{
				return false;
			}
			r[GPRSPORT_PROP_NAME] = v;
			t.Rows.Add(r);
			// An empty data member binds to the table itself, so Current is the view of the row
			// just added.
			_bindingSource = new BindingSource(t, string.Empty);
			return true;
		}
		#endregion
		#region Private member data and Constants
		/// <summary>
		/// Each ID selects a status parameter; the matching name is both its table column and its
		/// binding data member.
		/// </summary>
		private const int GPRSENABLE_PROP_ID = 1240;
		private const string GPRSENABLE_PROP_NAME = "GprsEnable";
		private const int GPRSAPN_PROP_ID = 1242;
		private const string GPRSAPN_PROP_NAME = "GprsApn";
		private const int GPRSUSERNAME_PROP_ID = 1243;
		private const string GPRSUSERNAME_PROP_NAME = "GprsUserName";
		private const int GPRSPASS_PROP_ID = 1244;
		private const string GPRSPASS_PROP_NAME = "GprsPassword";
		private const int GPRSIP_PROP_ID = 1245;
		private const string GPRSIP_PROP_NAME = "GprsIP";
		private const int GPRSPORT_PROP_ID = 1246;
		private const string GPRSPORT_PROP_NAME = "GprsPort";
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tavl.FM4Configuration.FM2.GprsPanel));
			this.enabledCheckBox = new System.Windows.Forms.CheckBox();
			this.apnLabel = new System.Windows.Forms.Label();
			this.apnTextBox = new System.Windows.Forms.TextBox();
			this.userNameLabel = new System.Windows.Forms.Label();
			this.userNameTextBox = new System.Windows.Forms.TextBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.ipLabel = new System.Windows.Forms.Label();
			this.ipAddressControl = new IPAddressControlLib.IPAddressControl();
			this.portLabel = new System.Windows.Forms.Label();
			this.portNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.portNumericUpDown)).BeginInit();
			this.SuspendLayout();
			//
			// topLabel
			//
			resources.ApplyResources(this.topLabel, "topLabel");
			//
			// panel
			//
			this.panel.Controls.Add(this.portNumericUpDown);
			this.panel.Controls.Add(this.portLabel);
			this.panel.Controls.Add(this.ipAddressControl);
			this.panel.Controls.Add(this.ipLabel);
			this.panel.Controls.Add(this.passwordTextBox);
			this.panel.Controls.Add(this.passwordLabel);
			this.panel.Controls.Add(this.userNameTextBox);
			this.panel.Controls.Add(this.userNameLabel);
			this.panel.Controls.Add(this.apnTextBox);
			this.panel.Controls.Add(this.apnLabel);
			this.panel.Controls.Add(this.enabledCheckBox);
			resources.ApplyResources(this.panel, "panel");
			//
			// enabledCheckBox
			//
			resources.ApplyResources(this.enabledCheckBox, "enabledCheckBox");
			this.enabledCheckBox.Name = "enabledCheckBox";
			this.enabledCheckBox.UseVisualStyleBackColor = true;
			//
			// apnLabel
			//
			resources.ApplyResources(this.apnLabel, "apnLabel");
			this.apnLabel.Name = "apnLabel";
			//
			// apnTextBox
			//
			resources.ApplyResources(this.apnTextBox, "apnTextBox");
			this.apnTextBox.Name = "apnTextBox";
			//
			// userNameLabel
			//
			resources.ApplyResources(this.userNameLabel, "userNameLabel");
			this.userNameLabel.Name = "userNameLabel";
			//
			// userNameTextBox
			//
			resources.ApplyResources(this.userNameTextBox, "userNameTextBox");
			this.userNameTextBox.Name = "userNameTextBox";
			//
			// passwordLabel
			//
			resources.ApplyResources(this.passwordLabel, "passwordLabel");
			this.passwordLabel.Name = "passwordLabel";
			//
			// passwordTextBox
			//
			resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
			this.passwordTextBox.Name = "passwordTextBox";
			//
			// ipLabel
			//
			resources.ApplyResources(this.ipLabel, "ipLabel");
			this.ipLabel.Name = "ipLabel";
			//
			// ipAddressControl
			//
			this.ipAddressControl.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.ipAddressControl, "ipAddressControl");
			this.ipAddressControl.MinimumSize = new System.Drawing.Size(136, 20);
			this.ipAddressControl.Name = "ipAddressControl";
			this.ipAddressControl.ReadOnly = false;
			//
			// portLabel
			//
			resources.ApplyResources(this.portLabel, "portLabel");
			this.portLabel.Name = "portLabel";
			//
			// portNumericUpDown
			//
			resources.ApplyResources(this.portNumericUpDown, "portNumericUpDown");
			this.portNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.portNumericUpDown.Name = "portNumericUpDown";
			//
			// GprsPanel
			//
			resources.ApplyResources(this, "$this");
			this.Name = "GprsPanel";
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.portNumericUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private Label apnLabel;
		private Label userNameLabel;
		private TextBox apnTextBox;
		private TextBox userNameTextBox;
		private CheckBox enabledCheckBox;
		private Label ipLabel;
		/// <summary>
		/// The designer limits it to 0 through 65535; it is bound through its decimal Value to the
		/// GprsPort column.
		/// </summary>
		private NumericUpDown portNumericUpDown;
		private Label portLabel;
		private IPAddressControlLib.IPAddressControl ipAddressControl;
		private Label passwordLabel;
		private TextBox passwordTextBox;
		private IContainer components;
	}
}
