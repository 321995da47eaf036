/*
 * Edits four movement-sensor settings of a device as one row of a local DataTable, bound to a
 * checkbox and three numeric boxes. SetDataBindings clears old bindings, then CreateBindingSource
 * reads parameters 501 to 504 through the inherited GetCurrentStatusParameterValue into a fresh
 * row. The controls are bound only when all four values are present. PullData later commits the
 * pending edit and writes the row values back under the same IDs, so both methods must use
 * matching ID and column-name pairs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Globalization;

namespace tavl.FM4Configuration.AT1000
{
  public class MovementSensorPanel : ConfigurationPanel
  {
    //--------CONSTANTS-----------
    private const int _ENABLE_ID = 501;
    private const string _ENABLE_NAME = "Enable";

    /// <summary>
    /// Each ID pairs with the column name below it: CreateBindingSource reads by the ID into that
    /// column, and PullData writes the column back under the same ID.
    /// </summary>
    private const int _TIMEOUT_ID = 502;
    private const string _TIMEOUT_NAME = "Timeout";

    private const int _SCAN_TIME_ID = 503;
    private const string _SCAN_TIME_NAME = "ScanTimer";

    private const int _MOVE_STATE_TIME_ID = 504;
    private const string _MOVE_STATE_TIME_NAME = "MoveStateTimer";
    //--------END CONSTANTS-----------
    private DataTable _t = null;
    /// <summary>
    /// Null when the last CreateBindingSource call failed or has not run yet; PullData then returns
    /// without writing anything.
    /// </summary>
    private BindingSource _bindingSource = null;
    private System.ComponentModel.IContainer components = null;
    private Label label3;
    private NumericUpDown timeoutNumericUpDown;
    private Label label2;
    private CheckBox enableCheckBox;
    private Label label7;
    private NumericUpDown avgTimeToImpulsNumericUpDown;
    private Label label6;
    private Label label5;
    private NumericUpDown scanTimeNumericUpDown;
    private Label label4;

    public MovementSensorPanel()
      : base()
    {
      InitializeComponent();
      _t = new DataTable();
      _t.Locale = CultureInfo.InvariantCulture;

      // Enable is a byte column bound to the checkbox's Checked property with formatting on, so
      // the binding converts between the byte and the bool.
      _t.Columns.Add(_ENABLE_NAME, typeof(byte));
      _t.Columns.Add(_TIMEOUT_NAME, typeof(Int32));
      _t.Columns.Add(_SCAN_TIME_NAME, typeof(Int32));
      _t.Columns.Add(_MOVE_STATE_TIME_NAME, typeof(Int32));
      // Runs after InitializeComponent, so it replaces the designer's 99999999 maximum and lets
      // each box reach the full Int32 range of its column.
      timeoutNumericUpDown.Maximum = Int32.MaxValue;
      scanTimeNumericUpDown.Maximum = Int32.MaxValue;
      avgTimeToImpulsNumericUpDown.Maximum = Int32.MaxValue;
    }

    /// <summary>
    /// Set parameters on currentDeviceParameter object
    /// </summary>
    public override void PullData()
    {
      base.PullData();
      if (_table == null || _table.Rows.Count == 0 || _bindingSource == null || _bindingSource.Count == 0)
        return;
      // Commits the edit in progress so the row holds the latest control values before Current is
      // read.
      _bindingSource.EndEdit();
      DataRowView v = (DataRowView)_bindingSource.Current;
      SetCurrentStatusParameterValue(_ENABLE_ID, v[_ENABLE_NAME]);
      SetCurrentStatusParameterValue(_TIMEOUT_ID, v[_TIMEOUT_NAME]);
      SetCurrentStatusParameterValue(_SCAN_TIME_ID, v[_SCAN_TIME_NAME]);
      SetCurrentStatusParameterValue(_MOVE_STATE_TIME_ID, v[_MOVE_STATE_TIME_NAME]);
    }

    protected override void SetDataBindings()
    {
      base.SetDataBindings();
      enableCheckBox.DataBindings.Clear();

      timeoutNumericUpDown.DataBindings.Clear();
      scanTimeNumericUpDown.DataBindings.Clear();
      avgTimeToImpulsNumericUpDown.DataBindings.Clear();

      if (CreateBindingSource())
      {
        // OnPropertyChanged writes each change into the row at once rather than waiting for
        // validation.
        Binding b = new Binding("Checked", _bindingSource, _ENABLE_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
        enableCheckBox.DataBindings.Add(b);

        b = new Binding("Value", _bindingSource, _TIMEOUT_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
        timeoutNumericUpDown.DataBindings.Add(b);

        b = new Binding("Value", _bindingSource, _SCAN_TIME_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
        scanTimeNumericUpDown.DataBindings.Add(b);

        b = new Binding("Value", _bindingSource, _MOVE_STATE_TIME_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
        avgTimeToImpulsNumericUpDown.DataBindings.Add(b);
      }
    }

    private bool CreateBindingSource()
    {
      // Reset first so that a failed read below leaves no stale source for PullData to use.
      _bindingSource = null;
      _t.Clear();
      DataRow dr = _t.NewRow();
      object value = null;

      // The first parameter that reads as null stops the build; the half-filled row is never
      // added, so _t stays empty and the false result leaves the controls unbound.
      if ((value = GetCurrentStatusParameterValue(_ENABLE_ID)) == null) return false;
      else dr[_ENABLE_NAME] = value;

      if ((value = GetCurrentStatusParameterValue(_TIMEOUT_ID)) == null) return false;
      else dr[_TIMEOUT_NAME] = value;

      if ((value = GetCurrentStatusParameterValue(_SCAN_TIME_ID)) == null) return false;
      else dr[_SCAN_TIME_NAME] = value;

      if ((value = GetCurrentStatusParameterValue(_MOVE_STATE_TIME_ID)) == null) return false;
      else dr[_MOVE_STATE_TIME_NAME] = value;

      _t.Rows.Add(dr);

      // An empty data member binds to the table itself, so Current is its single row.
      _bindingSource = new BindingSource(_t, string.Empty);

      return true;
    }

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

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MovementSensorPanel));
      this.enableCheckBox = new System.Windows.Forms.CheckBox();
      this.label2 = new System.Windows.Forms.Label();
      this.timeoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.scanTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.avgTimeToImpulsNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.label7 = new System.Windows.Forms.Label();
      this.panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.timeoutNumericUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.scanTimeNumericUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.avgTimeToImpulsNumericUpDown)).BeginInit();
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
      this.panel.Controls.Add(this.label7);
      this.panel.Controls.Add(this.avgTimeToImpulsNumericUpDown);
      this.panel.Controls.Add(this.label6);
      this.panel.Controls.Add(this.label5);
      this.panel.Controls.Add(this.scanTimeNumericUpDown);
      this.panel.Controls.Add(this.label4);
      this.panel.Controls.Add(this.label3);
      this.panel.Controls.Add(this.timeoutNumericUpDown);
      this.panel.Controls.Add(this.label2);
      this.panel.Controls.Add(this.enableCheckBox);
      this.panel.Font = null;
      // 
      // enableCheckBox
      // 
      this.enableCheckBox.AccessibleDescription = null;
      this.enableCheckBox.AccessibleName = null;
      resources.ApplyResources(this.enableCheckBox, "enableCheckBox");
      this.enableCheckBox.BackgroundImage = null;
      this.enableCheckBox.Font = null;
      this.enableCheckBox.Name = "enableCheckBox";
      this.enableCheckBox.UseVisualStyleBackColor = true;
      // 
      // label2
      // 
      this.label2.AccessibleDescription = null;
      this.label2.AccessibleName = null;
      resources.ApplyResources(this.label2, "label2");
      this.label2.Font = null;
      this.label2.Name = "label2";
      // 
      // timeoutNumericUpDown
      // 
      this.timeoutNumericUpDown.AccessibleDescription = null;
      this.timeoutNumericUpDown.AccessibleName = null;
      resources.ApplyResources(this.timeoutNumericUpDown, "timeoutNumericUpDown");
      this.timeoutNumericUpDown.Font = null;
      this.timeoutNumericUpDown.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
      this.timeoutNumericUpDown.Name = "timeoutNumericUpDown";
      // 
      // label3
      // 
      this.label3.AccessibleDescription = null;
      this.label3.AccessibleName = null;
      resources.ApplyResources(this.label3, "label3");
      this.label3.Font = null;
      this.label3.Name = "label3";
      // 
      // label4
      // 
      this.label4.AccessibleDescription = null;
      this.label4.AccessibleName = null;
      resources.ApplyResources(this.label4, "label4");
      this.label4.Font = null;
      this.label4.Name = "label4";
      // 
      // scanTimeNumericUpDown
      // 
      this.scanTimeNumericUpDown.AccessibleDescription = null;
      this.scanTimeNumericUpDown.AccessibleName = null;
      resources.ApplyResources(this.scanTimeNumericUpDown, "scanTimeNumericUpDown");
      this.scanTimeNumericUpDown.Font = null;
      this.scanTimeNumericUpDown.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
      this.scanTimeNumericUpDown.Name = "scanTimeNumericUpDown";
      // 
      // label5
      // 
      this.label5.AccessibleDescription = null;
      this.label5.AccessibleName = null;
      resources.ApplyResources(this.label5, "label5");
      this.label5.Font = null;
      this.label5.Name = "label5";
      // 
      // label6
      // 
      this.label6.AccessibleDescription = null;
      this.label6.AccessibleName = null;
      resources.ApplyResources(this.label6, "label6");
      this.label6.Font = null;
      this.label6.Name = "label6";
      // 
      // avgTimeToImpulsNumericUpDown
      // 
      this.avgTimeToImpulsNumericUpDown.AccessibleDescription = null;
      this.avgTimeToImpulsNumericUpDown.AccessibleName = null;
      resources.ApplyResources(this.avgTimeToImpulsNumericUpDown, "avgTimeToImpulsNumericUpDown");
      this.avgTimeToImpulsNumericUpDown.Font = null;
      this.avgTimeToImpulsNumericUpDown.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
      this.avgTimeToImpulsNumericUpDown.Name = "avgTimeToImpulsNumericUpDown";
      // 
      // label7
      // 
      this.label7.AccessibleDescription = null;
      this.label7.AccessibleName = null;
      resources.ApplyResources(this.label7, "label7");
      this.label7.Font = null;
      this.label7.Name = "label7";
      // 
      // MovementSensorPanel
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Font = null;
      this.Name = "MovementSensorPanel";
      this.panel.ResumeLayout(false);
      this.panel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.timeoutNumericUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.scanTimeNumericUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.avgTimeToImpulsNumericUpDown)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
