/*
 * Shows six connection settings (mode, APN, user name, password, IP and port) as editable controls
 * by copying them from numbered parameters into a one-row DataTable that the controls bind to.
 * SetDataBindings rebuilds that row through CreateBindingSource each time it runs. PullData writes
 * the row's values back to the same parameter ids, so it has nothing to push until a binding has
 * been built. If any of the six values reads as null, no binding source is made and the controls
 * stay unbound. The operators button joins the non-empty values from ids 200 to 399 into a comma
 * list and shows it in MobileOperatorsForm. On OK it rewrites that whole id range from the chosen
 * codes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;


namespace tavl.FM4Configuration.AT1000
{
  public class GprsPanel : ConfigurationPanel
  {
    /// <summary>
    /// Each setting pairs a numeric id, used with the Get/SetCurrentStatusParameterValue calls,
    /// with the DataTable column name its control binds to.
    /// </summary>
    private const Int32 _GPRS_MODE_ID = 101;
    private const String _GPRS_MODE_NAME = "Mode";
    private const Int32 _GPRS_APN_ID = 102;
    private const String _GPRS_APN_NAME = "Apn";
    private const Int32 _GPRS_USERNAME_ID = 103;
    private const String _GPRS_USERNAME_NAME = "UserName";
    private const Int32 _GPRS_PASSWORD_ID = 104;
    private const String _GPRS_PASSWORD_NAME = "Password";
    private const Int32 _GPRS_IP_ID = 105;
    private const String _GPRS_IP_NAME = "IP";
    private const Int32 _GPRS_PORT_ID = 106;
    private const String _GPRS_PORT_NAME = "Port";

    /// <summary>
    /// Operator codes use ids 200 through 399, because the loops run from _OPERATORS_FROM_ID up to
    /// but not including _OPERATORS_FROM_ID + _OPERATORS_COUNT.
    /// </summary>
    private const Int32 _OPERATORS_FROM_ID = 200;
    private const Int32 _OPERATORS_COUNT = 200;

    /// <summary>
    /// The one-row table is built in the constructor and refilled by CreateBindingSource, and its
    /// columns are the binding targets of the six controls.
    /// </summary>
    private DataTable t;
    /// <summary>
    /// Stays null until CreateBindingSource succeeds, and PullData treats null as nothing bound.
    /// </summary>
    private BindingSource _bindingSource;
    private IContainer components;
    private Label label2;
    private Label label6;
    private TextBox passwordTextBox;
    private Label label5;
    private TextBox userNameTextBox;
    private Label label4;
    private TextBox apnTextBox;
    private Label label3;
    private ComboBox modeComboBox;
    private NumericUpDown portNumericUpDown;
    private Label label7;
    private IPAddressControlLib.IPAddressControl ipAddress;
    private Button gsmOperatorsButton;

    public GprsPanel()
    {
      this.InitializeComponent();

      // Index 0 is TCP and 1 is UDP. The binding uses SelectedIndex, so the stored byte is the
      // list position, which equals Key only while the array keeps this order.
      var m = new[]
      { 
          new KeyValuePair<Int32, String>(0, "TCP"),
          new KeyValuePair<Int32, String>(1, "UDP")
      };

      this.modeComboBox.ValueMember = "Key";
      this.modeComboBox.DisplayMember = "Value";
      this.modeComboBox.DataSource = m;

      this.t = new DataTable();
      this.t.Locale = System.Globalization.CultureInfo.InvariantCulture;

      // Values read from the parameters are assigned into these typed columns, so each must
      // convert to Byte, String or UInt16, or the assignment throws.
      this.t.Columns.Add(GprsPanel._GPRS_MODE_NAME, typeof(Byte));
      this.t.Columns.Add(GprsPanel._GPRS_APN_NAME, typeof(String));
      this.t.Columns.Add(GprsPanel._GPRS_USERNAME_NAME, typeof(String));
      this.t.Columns.Add(GprsPanel._GPRS_PASSWORD_NAME, typeof(String));
      this.t.Columns.Add(GprsPanel._GPRS_IP_NAME, typeof(String));
      this.t.Columns.Add(GprsPanel._GPRS_PORT_NAME, typeof(UInt16));

      // This runs after InitializeComponent, so the port limit becomes 65535 to match the UInt16
      // column rather than the designer value.
      this.portNumericUpDown.Maximum = UInt16.MaxValue;
    }

    public override void PullData()
    {
      base.PullData();

      // Returns without writing when the base table is missing or empty, or when
      // CreateBindingSource failed or has not run.
      if ((this._table == null) || (this._table.Rows.Count == 0) || (this._bindingSource == null) || (this._bindingSource.Count == 0))
      {
        return;
      }

      // EndEdit commits any pending control edit into the row, so the last change is included in
      // what gets written.
      this._bindingSource.EndEdit();

      // The table holds at most one row, so Current is that row.
      DataRowView dataView = (DataRowView)this._bindingSource.Current;

      this.SetCurrentStatusParameterValue(GprsPanel._GPRS_MODE_ID, dataView[GprsPanel._GPRS_MODE_NAME]);
      this.SetCurrentStatusParameterValue(GprsPanel._GPRS_APN_ID, dataView[GprsPanel._GPRS_APN_NAME]);
      this.SetCurrentStatusParameterValue(GprsPanel._GPRS_USERNAME_ID, dataView[GprsPanel._GPRS_USERNAME_NAME]);
      this.SetCurrentStatusParameterValue(GprsPanel._GPRS_PASSWORD_ID, dataView[GprsPanel._GPRS_PASSWORD_NAME]);
      this.SetCurrentStatusParameterValue(GprsPanel._GPRS_IP_ID, dataView[GprsPanel._GPRS_IP_NAME]);
      this.SetCurrentStatusParameterValue(GprsPanel._GPRS_PORT_ID, dataView[GprsPanel._GPRS_PORT_NAME]);
    }

    protected override void SetDataBindings()
    {
      base.SetDataBindings();

      // Clearing first stops repeated calls from adding a second binding to the same property,
      // which throws. It also leaves the controls unbound, not tied to an old source, when
      // CreateBindingSource fails.
      this.modeComboBox.DataBindings.Clear();
      this.apnTextBox.DataBindings.Clear();
      this.userNameTextBox.DataBindings.Clear();
      this.passwordTextBox.DataBindings.Clear();
      this.ipAddress.DataBindings.Clear();
      this.portNumericUpDown.DataBindings.Clear();

      if (this.CreateBindingSource())
      {
        // With formatting enabled, the binding converts between each control property (int index,
        // decimal Value, string Text) and its column type. OnPropertyChanged pushes every change
        // into the row at once.
        var b1 = new Binding("SelectedIndex", this._bindingSource, GprsPanel._GPRS_MODE_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
        this.modeComboBox.DataBindings.Add(b1);

        var b2 = new Binding("Text", this._bindingSource, GprsPanel._GPRS_APN_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
        this.apnTextBox.DataBindings.Add(b2);

        var b3 = new Binding("Text", this._bindingSource, GprsPanel._GPRS_USERNAME_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
        this.userNameTextBox.DataBindings.Add(b3);

        var b4 = new Binding("Text", this._bindingSource, GprsPanel._GPRS_PASSWORD_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
        this.passwordTextBox.DataBindings.Add(b4);

        var b5 = new Binding("Text", this._bindingSource, GprsPanel._GPRS_IP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
        this.ipAddress.DataBindings.Add(b5);

        var b6 = new Binding("Value", this._bindingSource, GprsPanel._GPRS_PORT_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
        this.portNumericUpDown.DataBindings.Add(b6);
      }
    }

    private Boolean CreateBindingSource()
    {
      // Resetting first means a failed read leaves _bindingSource null.
      this._bindingSource = null;
      // Clearing the table drops the previous row, so it never holds more than one.
      this.t.Clear();

      DataRow row = this.t.NewRow();

      Object dataObject = null;

      // The values are checked in order, and the first null returns false. The partly filled row
      // is then discarded without being added.
      if ((dataObject = this.GetCurrentStatusParameterValue(GprsPanel._GPRS_MODE_ID)) == null) { return false; }
      row[GprsPanel._GPRS_MODE_NAME] = dataObject;

      if ((dataObject = this.GetCurrentStatusParameterValue(GprsPanel._GPRS_APN_ID)) == null) { return false; }
      row[GprsPanel._GPRS_APN_NAME] = dataObject;

      if ((dataObject = this.GetCurrentStatusParameterValue(GprsPanel._GPRS_USERNAME_ID)) == null) { return false; }
      row[GprsPanel._GPRS_USERNAME_NAME] = dataObject;

      if ((dataObject = this.GetCurrentStatusParameterValue(GprsPanel._GPRS_PASSWORD_ID)) == null) { return false; }
      row[GprsPanel._GPRS_PASSWORD_NAME] = dataObject;

      if ((dataObject = this.GetCurrentStatusParameterValue(GprsPanel._GPRS_IP_ID)) == null) { return false; }
      row[GprsPanel._GPRS_IP_NAME] = dataObject;

      if ((dataObject = this.GetCurrentStatusParameterValue(GprsPanel._GPRS_PORT_ID)) == null) { return false; }
      row[GprsPanel._GPRS_PORT_NAME] = dataObject;

      this.t.Rows.Add(row);

      // An empty data member binds to the table itself, with one item per row.
      this._bindingSource = new BindingSource(this.t, String.Empty);

      return true;
    }

    private void gsmOperatorsButton_Click(object sender, EventArgs e)
    {
      // If ids 200 and 201 hold A and B, the list becomes "A,B". Empty values are skipped, and
      // reading stops at the first id whose value is null.
      StringBuilder operators = new StringBuilder();

      Object dataObject = null;

      for (Int32 i = GprsPanel._OPERATORS_FROM_ID; i < (GprsPanel._OPERATORS_FROM_ID + GprsPanel._OPERATORS_COUNT); i++)
      {
        if ((dataObject = this.GetCurrentStatusParameterValue(i)) == null) { break; }

        String s = Convert.ToString(dataObject);

        if (!String.IsNullOrEmpty(s))
        {
          if (operators.Length > 0)
          { 
            operators.Append(","); 
          }

          operators.Append(s);
        }
      }
      
      using (MobileOperatorsForm f = new MobileOperatorsForm(50))
      {
        f.SetDefaultButtonVisible = false;

        // Without a base table, the dialog opens without loaded data.
        if (this._table != null)
        {
          f.LoadData(this._profileId, this._table.DataSet.Tables["PROFILEMOBILEOP"], this._table.DataSet.Tables["MOBILEOPERATOR"], operators.ToString());
        }

        if (f.ShowDialog(this) == DialogResult.OK)
        {
          var opCodes = f.MobileOpCodes;

          // RemoveEmptyEntries drops empty pieces, so "A,,B" gives two codes.
          var opc = opCodes.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

          // All 200 ids are blanked first so that slots past the new list lose their old codes.
          // For example, with three old codes and two new ones, id 202 ends up empty.
          for (Int32 i = GprsPanel._OPERATORS_FROM_ID; i < (GprsPanel._OPERATORS_FROM_ID + GprsPanel._OPERATORS_COUNT); i++)
          {
            this.SetCurrentStatusParameterValue(i, String.Empty);
          }

          // Codes are written in order from id 200. A list longer than 200 codes loses its extras,
          // because j never passes 199.
          for (Int32 i = GprsPanel._OPERATORS_FROM_ID; i < (GprsPanel._OPERATORS_FROM_ID + GprsPanel._OPERATORS_COUNT); i++)
          {
            var j = i - GprsPanel._OPERATORS_FROM_ID;

            if (j < opc.Length)
            {
              this.SetCurrentStatusParameterValue(i, opc[j]);
            }
          }
        }
      }
    }

    #region Component Designer generated code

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
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GprsPanel));
      this.label2 = new System.Windows.Forms.Label();
      this.modeComboBox = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.apnTextBox = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.userNameTextBox = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.passwordTextBox = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.ipAddress = new IPAddressControlLib.IPAddressControl();
      this.label7 = new System.Windows.Forms.Label();
      this.portNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.gsmOperatorsButton = new System.Windows.Forms.Button();
      this.panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.portNumericUpDown)).BeginInit();
      this.SuspendLayout();
      // 
      // topLabel
      // 
      this.topLabel.AccessibleDescription = null;
      this.topLabel.AccessibleName = null;
      resources.ApplyResources(this.topLabel, "topLabel");
      this.topLabel.Font = null;
      // 
      // panel
      // 
      this.panel.AccessibleDescription = null;
      this.panel.AccessibleName = null;
      resources.ApplyResources(this.panel, "panel");
      this.panel.BackgroundImage = null;
      this.panel.Controls.Add(this.gsmOperatorsButton);
      this.panel.Controls.Add(this.portNumericUpDown);
      this.panel.Controls.Add(this.label7);
      this.panel.Controls.Add(this.ipAddress);
      this.panel.Controls.Add(this.label6);
      this.panel.Controls.Add(this.passwordTextBox);
      this.panel.Controls.Add(this.label5);
      this.panel.Controls.Add(this.userNameTextBox);
      this.panel.Controls.Add(this.label4);
      this.panel.Controls.Add(this.apnTextBox);
      this.panel.Controls.Add(this.label3);
      this.panel.Controls.Add(this.modeComboBox);
      this.panel.Controls.Add(this.label2);
      this.panel.Font = null;
      // 
      // label2
      // 
      this.label2.AccessibleDescription = null;
      this.label2.AccessibleName = null;
      resources.ApplyResources(this.label2, "label2");
      this.label2.Font = null;
      this.label2.Name = "label2";
      // 
      // modeComboBox
      // 
      this.modeComboBox.AccessibleDescription = null;
      this.modeComboBox.AccessibleName = null;
      resources.ApplyResources(this.modeComboBox, "modeComboBox");
      this.modeComboBox.BackgroundImage = null;
      this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.modeComboBox.Font = null;
      this.modeComboBox.FormattingEnabled = true;
      this.modeComboBox.Name = "modeComboBox";
      // 
      // label3
      // 
      this.label3.AccessibleDescription = null;
      this.label3.AccessibleName = null;
      resources.ApplyResources(this.label3, "label3");
      this.label3.Font = null;
      this.label3.Name = "label3";
      // 
      // apnTextBox
      // 
      this.apnTextBox.AccessibleDescription = null;
      this.apnTextBox.AccessibleName = null;
      resources.ApplyResources(this.apnTextBox, "apnTextBox");
      this.apnTextBox.BackgroundImage = null;
      this.apnTextBox.Font = null;
      this.apnTextBox.Name = "apnTextBox";
      // 
      // label4
      // 
      this.label4.AccessibleDescription = null;
      this.label4.AccessibleName = null;
      resources.ApplyResources(this.label4, "label4");
      this.label4.Font = null;
      this.label4.Name = "label4";
      // 
      // userNameTextBox
      // 
      this.userNameTextBox.AccessibleDescription = null;
      this.userNameTextBox.AccessibleName = null;
      resources.ApplyResources(this.userNameTextBox, "userNameTextBox");
      this.userNameTextBox.BackgroundImage = null;
      this.userNameTextBox.Font = null;
      this.userNameTextBox.Name = "userNameTextBox";
      // 
      // label5
      // 
      this.label5.AccessibleDescription = null;
      this.label5.AccessibleName = null;
      resources.ApplyResources(this.label5, "label5");
      this.label5.Font = null;
      this.label5.Name = "label5";
      // 
      // passwordTextBox
      // 
      this.passwordTextBox.AccessibleDescription = null;
      this.passwordTextBox.AccessibleName = null;
      resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
      this.passwordTextBox.BackgroundImage = null;
      this.passwordTextBox.Font = null;
      this.passwordTextBox.Name = "passwordTextBox";
      // 
      // label6
      // 
      this.label6.AccessibleDescription = null;
      this.label6.AccessibleName = null;
      resources.ApplyResources(this.label6, "label6");
      this.label6.Font = null;
      this.label6.Name = "label6";
      // 
      // ipAddress
      // 
      this.ipAddress.AccessibleDescription = null;
      this.ipAddress.AccessibleName = null;
      resources.ApplyResources(this.ipAddress, "ipAddress");
      this.ipAddress.BackColor = System.Drawing.SystemColors.Window;
      this.ipAddress.BackgroundImage = null;
      this.ipAddress.Font = null;
      this.ipAddress.MinimumSize = new System.Drawing.Size(136, 20);
      this.ipAddress.Name = "ipAddress";
      this.ipAddress.ReadOnly = false;
      // 
      // label7
      // 
      this.label7.AccessibleDescription = null;
      this.label7.AccessibleName = null;
      resources.ApplyResources(this.label7, "label7");
      this.label7.Font = null;
      this.label7.Name = "label7";
      // 
      // portNumericUpDown
      // 
      this.portNumericUpDown.AccessibleDescription = null;
      this.portNumericUpDown.AccessibleName = null;
      resources.ApplyResources(this.portNumericUpDown, "portNumericUpDown");
      this.portNumericUpDown.Font = null;
      this.portNumericUpDown.Maximum = new decimal(new int[] {
            65355,
            0,
            0,
            0});
      this.portNumericUpDown.Name = "portNumericUpDown";
      // 
      // gsmOperatorsButton
      // 
      this.gsmOperatorsButton.AccessibleDescription = null;
      this.gsmOperatorsButton.AccessibleName = null;
      resources.ApplyResources(this.gsmOperatorsButton, "gsmOperatorsButton");
      this.gsmOperatorsButton.BackgroundImage = null;
      this.gsmOperatorsButton.Font = null;
      this.gsmOperatorsButton.Name = "gsmOperatorsButton";
      this.gsmOperatorsButton.UseVisualStyleBackColor = true;
      this.gsmOperatorsButton.Click += new System.EventHandler(this.gsmOperatorsButton_Click);
      // 
      // GprsPanel
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Font = null;
      this.Name = "GprsPanel";
      this.panel.ResumeLayout(false);
      this.panel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.portNumericUpDown)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
