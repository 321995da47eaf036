/*
 * Edits an SMS server number, parameter 160, and nine authorized numbers, parameters 161 to 169.
 * The server number lives in a one-row table bound to a text box. The authorized numbers are one
 * row each in a second table, shown in a grid that allows no added or deleted rows, so the row
 * count stays nine. SetDataBindings rebuilds both tables through CreateBindingSource and binds
 * only when every read succeeds. PullData writes the values back only if both binding sources
 * exist and are non-empty.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Globalization;

namespace tavl.FM4Configuration.AT1000
{
  public class SmsPanel : ConfigurationPanel
  {
    //--------CONSTANTS-----------
    private const int _SERVER_NO_ID = 160;
    private const string _SERVER_NO_NAME = "ServerNo";

    /// <summary>
    /// Inclusive bounds: 169 - 161 + 1 gives nine authorized numbers.
    /// </summary>
    private const int _AUTH_NO_FROM_ID = 161;
    private const int _AUTH_NO_TO_ID = 169;
    private const string _AUTH_NO_NAME = "Number";
    //--------END CONSTANTS-----------
    private DataTable _t = null;
    private DataTable _authNumbersT = null;
    private BindingSource _bindingSource = null;
    private BindingSource _authNoBindingSource = null;

    private System.ComponentModel.IContainer components = null;
    private DataGridView authorizedNumbersDataGridView;
    private Label label3;
    private TextBox serverPhoneTextBox;
    private Label label2;

    public SmsPanel()
      : base()
    {
      InitializeComponent();
      _t = new DataTable();
      _t.Locale = CultureInfo.InvariantCulture;

      _t.Columns.Add(_SERVER_NO_NAME, typeof(string));
      _authNumbersT = new DataTable();
      _authNumbersT.Locale = CultureInfo.InvariantCulture;
      _authNumbersT.Columns.Add(_AUTH_NO_NAME, typeof(string));
    }

    /// <summary>
    /// Set parameters on currentDeviceParameter object
    /// </summary>
    public override void PullData()
    {
      base.PullData();
      if (_table == null || _table.Rows.Count == 0 ||
        _bindingSource == null || _bindingSource.Count == 0 ||
        _authNoBindingSource == null || _authNoBindingSource.Count == 0)
        return;
      // Both sources are committed before reading, so edits still open in the text box or the grid
      // reach their tables.
      _bindingSource.EndEdit();
      _authNoBindingSource.EndEdit();

      DataRowView v = (DataRowView)_bindingSource.Current;
      SetCurrentStatusParameterValue(_SERVER_NO_ID, v[_SERVER_NO_NAME]);
      // Row i of the grid goes back to parameter 161 + i, so rows 0 to 8 cover IDs 161 to 169;
      // the rows are read from the table, which keeps the load order even when the grid is sorted.
      for (int i = 0; i < _authNumbersT.Rows.Count; ++i)
      {
        SetCurrentStatusParameterValue(_AUTH_NO_FROM_ID + i, _authNumbersT.Rows[i][_AUTH_NO_NAME]);
      }
    }

    protected override void SetDataBindings()
    {
      base.SetDataBindings();
      serverPhoneTextBox.DataBindings.Clear();

      if (CreateBindingSource())
      {
        Binding b = new Binding("Text", _bindingSource, _SERVER_NO_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
        serverPhoneTextBox.DataBindings.Add(b);

        // The grid gets the BindingSource rather than the table, so its edits pass through
        // _authNoBindingSource, which PullData ends before reading.
        authorizedNumbersDataGridView.DataSource = _authNoBindingSource;
      }
    }

    private bool CreateBindingSource()
    {
      // Both sources are reset first because PullData needs both of them non-null.
      _bindingSource = null;
      _authNoBindingSource = null;
      _t.Clear();
      _authNumbersT.Clear();

      DataRow dr = _t.NewRow();

      object value = null;

      if ((value = GetCurrentStatusParameterValue(_SERVER_NO_ID)) == null) return false;
      else dr[_SERVER_NO_NAME] = value;
      // The server row and its source are set before the loop. A failed authorized-number read
      // therefore returns false with _bindingSource set but _authNoBindingSource null, which keeps
      // PullData from writing anything.
      _t.Rows.Add(dr);
      _bindingSource = new BindingSource(_t, string.Empty);

      for (int i = _AUTH_NO_FROM_ID; i <= _AUTH_NO_TO_ID; ++i)
      {
        // Each successful read is appended as a new row in ID order, the order PullData relies on
        // when it maps rows back to IDs.
        if ((value = GetCurrentStatusParameterValue(i)) == null) return false;
        dr = _authNumbersT.NewRow();
        dr[_AUTH_NO_NAME] = value;
        _authNumbersT.Rows.Add(dr);
      }

      _authNoBindingSource = new BindingSource(_authNumbersT, string.Empty);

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmsPanel));
      this.label2 = new System.Windows.Forms.Label();
      this.serverPhoneTextBox = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.authorizedNumbersDataGridView = new System.Windows.Forms.DataGridView();
      this.panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.authorizedNumbersDataGridView)).BeginInit();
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
      this.panel.Controls.Add(this.authorizedNumbersDataGridView);
      this.panel.Controls.Add(this.label3);
      this.panel.Controls.Add(this.serverPhoneTextBox);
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
      // serverPhoneTextBox
      // 
      this.serverPhoneTextBox.AccessibleDescription = null;
      this.serverPhoneTextBox.AccessibleName = null;
      resources.ApplyResources(this.serverPhoneTextBox, "serverPhoneTextBox");
      this.serverPhoneTextBox.BackgroundImage = null;
      this.serverPhoneTextBox.Font = null;
      this.serverPhoneTextBox.Name = "serverPhoneTextBox";
      // 
      // label3
      // 
      this.label3.AccessibleDescription = null;
      this.label3.AccessibleName = null;
      resources.ApplyResources(this.label3, "label3");
      this.label3.Font = null;
      this.label3.Name = "label3";
      // 
      // authorizedNumbersDataGridView
      // 
      this.authorizedNumbersDataGridView.AccessibleDescription = null;
      this.authorizedNumbersDataGridView.AccessibleName = null;
      this.authorizedNumbersDataGridView.AllowUserToAddRows = false;
      this.authorizedNumbersDataGridView.AllowUserToDeleteRows = false;
      this.authorizedNumbersDataGridView.AllowUserToResizeRows = false;
      resources.ApplyResources(this.authorizedNumbersDataGridView, "authorizedNumbersDataGridView");
      this.authorizedNumbersDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.authorizedNumbersDataGridView.BackgroundImage = null;
      this.authorizedNumbersDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.authorizedNumbersDataGridView.Font = null;
      this.authorizedNumbersDataGridView.Name = "authorizedNumbersDataGridView";
      // 
      // SmsPanel
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Font = null;
      this.Name = "SmsPanel";
      this.panel.ResumeLayout(false);
      this.panel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.authorizedNumbersDataGridView)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
