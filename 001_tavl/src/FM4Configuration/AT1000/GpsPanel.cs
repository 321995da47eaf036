/*
 * Shows one setting, a fix timeout stored under id 401, as an editable number. SetDataBindings
 * copies the value into a one-row Int32 table through CreateBindingSource and binds the up-down
 * control's Value to it. PullData commits the edit and writes the value back to id 401. A null
 * value at id 401 leaves the control unbound, and PullData then does nothing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;


namespace tavl.FM4Configuration.AT1000
{
  public class GpsPanel : ConfigurationPanel
  {
    private const Int32 _FIX_TIMEOUT_ID = 401;
    private const String _FIX_TIMEOUT_NAME = "FixTimeout";

    private DataTable t;
    private BindingSource _bindingSource;
    private IContainer components;
    private NumericUpDown fixTimeoutNumericUpDown;
    private Label label2;
    private Label label3;

    public GpsPanel()
    {
      this.InitializeComponent();
      
      this.t = new DataTable();
      this.t.Locale = System.Globalization.CultureInfo.InvariantCulture;

      this.t.Columns.Add(GpsPanel._FIX_TIMEOUT_NAME, typeof(Int32));

      // This runs after InitializeComponent, so the limit becomes Int32.MaxValue to match the
      // Int32 column instead of the designer's 65535.
      this.fixTimeoutNumericUpDown.Maximum = Int32.MaxValue;
    }

    public override void PullData()
    {
      base.PullData();

      // Returns without writing when the base table is missing or empty, or when no binding source
      // was built.
      if ((this._table == null) || (this._table.Rows.Count == 0) || (this._bindingSource == null) || (this._bindingSource.Count == 0))
      {
        return;
      }

      // Commits a pending spin or typed value into the row before it is read.
      this._bindingSource.EndEdit();

      DataRowView dataView = (DataRowView)this._bindingSource.Current;

      this.SetCurrentStatusParameterValue(GpsPanel._FIX_TIMEOUT_ID, dataView[GpsPanel._FIX_TIMEOUT_NAME]);
    }

    protected override void SetDataBindings()
    {
      base.SetDataBindings();

      this.fixTimeoutNumericUpDown.DataBindings.Clear();

      if (this.CreateBindingSource())
      {
        // OnPropertyChanged pushes each change of Value into the row immediately.
        var b1 = new Binding("Value", this._bindingSource, GpsPanel._FIX_TIMEOUT_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
        this.fixTimeoutNumericUpDown.DataBindings.Add(b1);
      }
    }

    private Boolean CreateBindingSource()
    {
      // Resetting before the read means a null value leaves _bindingSource null, which PullData
      // treats as nothing to write.
      this._bindingSource = null;
      // Clearing removes the previous row, so Current always refers to the freshly read value.
      this.t.Clear();

      DataRow row = this.t.NewRow();

      Object dataObject = null;

      if ((dataObject = this.GetCurrentStatusParameterValue(GpsPanel._FIX_TIMEOUT_ID)) == null) { return false; }
      row[GpsPanel._FIX_TIMEOUT_NAME] = dataObject;

      this.t.Rows.Add(row);
      
      this._bindingSource = new BindingSource(this.t, String.Empty);

      return true;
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GpsPanel));
      this.label2 = new System.Windows.Forms.Label();
      this.fixTimeoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.label3 = new System.Windows.Forms.Label();
      this.panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.fixTimeoutNumericUpDown)).BeginInit();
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
      this.panel.Controls.Add(this.label3);
      this.panel.Controls.Add(this.fixTimeoutNumericUpDown);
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
      // fixTimeoutNumericUpDown
      // 
      this.fixTimeoutNumericUpDown.AccessibleDescription = null;
      this.fixTimeoutNumericUpDown.AccessibleName = null;
      resources.ApplyResources(this.fixTimeoutNumericUpDown, "fixTimeoutNumericUpDown");
      this.fixTimeoutNumericUpDown.Font = null;
      this.fixTimeoutNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.fixTimeoutNumericUpDown.Name = "fixTimeoutNumericUpDown";
      // 
      // label3
      // 
      this.label3.AccessibleDescription = null;
      this.label3.AccessibleName = null;
      resources.ApplyResources(this.label3, "label3");
      this.label3.Font = null;
      this.label3.Name = "label3";
      // 
      // GpsPanel
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Font = null;
      this.Name = "GpsPanel";
      this.panel.ResumeLayout(false);
      this.panel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.fixTimeoutNumericUpDown)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
