/*
 * Edits four text parameters, IDs 900 to 903, as one row of a local DataTable with columns
 * ProfileSwitch0 to ProfileSwitch3, each bound to one of four text boxes. SetDataBindings clears
 * old bindings and calls CreateBindingSource, which reads all four values. The boxes are bound
 * only if none of the values is null. In that case, if the inherited table's DataSet holds a
 * SWITCHPROFILECONDITIONINFO table, that table is shown read-only in the legend grid. PullData
 * commits the pending edit and writes column i back to ID 900 + i, while each box's TextChanged
 * handler shows a remaining-character count in its label.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

namespace tavl.FM4Configuration.AT1000
{
  public class ProfileSwitchPanel : ConfigurationPanel
  {
    //--------CONSTANTS-----------
    private const int _PROFILESWITCH_FROM_ID = 900;
    private const string _PROFILESWITCH_NAME = "ProfileSwitch";
    //--------END CONSTANTS-------
    private DataTable _t = null;
    private BindingSource _bindingSource = null;
    private System.ComponentModel.IContainer components = null;
    private TextBox profile1TextBox;
    private Label label2;
    private Label profile1LeftLabel;
    private Label profile3LeftLabel;
    private TextBox profile3TextBox;
    private Label label4;
    private Label profile2LeftLabel;
    private TextBox profile2TextBox;
    private Label label3;
    private Label profile4LeftLabel;
    private TextBox profile4TextBox;
    private Label label5;
    private DataGridView legendDataGridView;
    private Label label6;

    public ProfileSwitchPanel()
      : base()
    {
      InitializeComponent();
      _t = new DataTable();
      _t.Locale = CultureInfo.InvariantCulture;
      // Column suffix i matches ID offset i; for example, ProfileSwitch2 is read from and written
      // to ID 902.
      for (int i = 0; i < 4; ++i)
        _t.Columns.Add(_PROFILESWITCH_NAME + i, typeof(string));
    }

    /// <summary>
    /// Set parameters on currentDeviceParameter object
    /// </summary>
    public override void PullData()
    {
      base.PullData();
      if (_table == null || _table.Rows.Count == 0 || _bindingSource == null || _bindingSource.Count == 0)
        return;
      // Commits the open edit so typed text is in the row before the values are copied back.
      _bindingSource.EndEdit();
      DataRowView v = (DataRowView)_bindingSource.Current;
      for (int i = 0; i < 4; ++i)
        SetCurrentStatusParameterValue(_PROFILESWITCH_FROM_ID + i, v[_PROFILESWITCH_NAME + i]);
    }

    protected override void SetDataBindings()
    {
      base.SetDataBindings();
      profile1TextBox.DataBindings.Clear();
      profile2TextBox.DataBindings.Clear();
      profile3TextBox.DataBindings.Clear();
      profile4TextBox.DataBindings.Clear();

      if (CreateBindingSource())
      {
        // Boxes 1 to 4 bind to columns 0 to 3 in that order, which must stay in step with the ID
        // offsets used in CreateBindingSource and PullData.
        Binding b = new Binding("Text", _bindingSource, _PROFILESWITCH_NAME + 0, true, DataSourceUpdateMode.OnPropertyChanged);
        profile1TextBox.DataBindings.Add(b);

        b = new Binding("Text", _bindingSource, _PROFILESWITCH_NAME + 1, true, DataSourceUpdateMode.OnPropertyChanged);
        profile2TextBox.DataBindings.Add(b);

        b = new Binding("Text", _bindingSource, _PROFILESWITCH_NAME + 2, true, DataSourceUpdateMode.OnPropertyChanged);
        profile3TextBox.DataBindings.Add(b);

        b = new Binding("Text", _bindingSource, _PROFILESWITCH_NAME + 3, true, DataSourceUpdateMode.OnPropertyChanged);
        profile4TextBox.DataBindings.Add(b);

        // Looked up by name because the legend table may be absent; when it is, the grid's
        // DataSource is not touched.
        if (_table.DataSet.Tables.Contains("SWITCHPROFILECONDITIONINFO"))
        {
          legendDataGridView.DataSource = _table.DataSet.Tables["SWITCHPROFILECONDITIONINFO"];
        }
      }
    }

    private bool CreateBindingSource()
    {
      _bindingSource = null;
      _t.Clear();
      DataRow dr = _t.NewRow();
      object value = null;

      for (int i = 0; i < 4; ++i)
      {
        // A null read returns false before the row is added, leaving _t empty and _bindingSource
        // null.
        if ((value = GetCurrentStatusParameterValue(_PROFILESWITCH_FROM_ID + i)) == null) return false;
        else dr[_PROFILESWITCH_NAME + i] = value;
      }

      _t.Rows.Add(dr);

      _bindingSource = new BindingSource(_t, string.Empty);

      return true;
    }
    private void profile1TextBox_TextChanged(object sender, EventArgs e)
    {
      // Shows 50 minus the text length, so 12 characters display 38. The handler also fires when
      // the binding fills the box, so the count follows loaded values as well as typing.
      profile1LeftLabel.Text = (50 - ((TextBox)sender).Text.Length).ToString();
    }

    private void profile2TextBox_TextChanged(object sender, EventArgs e)
    {
      profile2LeftLabel.Text = (50 - ((TextBox)sender).Text.Length).ToString();
    }

    private void profile3TextBox_TextChanged(object sender, EventArgs e)
    {
      profile3LeftLabel.Text = (50 - ((TextBox)sender).Text.Length).ToString();
    }

    private void profile4TextBox_TextChanged(object sender, EventArgs e)
    {
      profile4LeftLabel.Text = (50 - ((TextBox)sender).Text.Length).ToString();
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileSwitchPanel));
      this.label2 = new System.Windows.Forms.Label();
      this.profile1TextBox = new System.Windows.Forms.TextBox();
      this.profile1LeftLabel = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.profile2TextBox = new System.Windows.Forms.TextBox();
      this.profile2LeftLabel = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.profile3TextBox = new System.Windows.Forms.TextBox();
      this.profile3LeftLabel = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.profile4TextBox = new System.Windows.Forms.TextBox();
      this.profile4LeftLabel = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.legendDataGridView = new System.Windows.Forms.DataGridView();
      this.panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.legendDataGridView)).BeginInit();
      this.SuspendLayout();
      // 
      // topLabel
      // 
      resources.ApplyResources(this.topLabel, "topLabel");
      // 
      // panel
      // 
      this.panel.Controls.Add(this.legendDataGridView);
      this.panel.Controls.Add(this.label6);
      this.panel.Controls.Add(this.profile4LeftLabel);
      this.panel.Controls.Add(this.profile4TextBox);
      this.panel.Controls.Add(this.label5);
      this.panel.Controls.Add(this.profile3LeftLabel);
      this.panel.Controls.Add(this.profile3TextBox);
      this.panel.Controls.Add(this.label4);
      this.panel.Controls.Add(this.profile2LeftLabel);
      this.panel.Controls.Add(this.profile2TextBox);
      this.panel.Controls.Add(this.label3);
      this.panel.Controls.Add(this.profile1LeftLabel);
      this.panel.Controls.Add(this.profile1TextBox);
      this.panel.Controls.Add(this.label2);
      resources.ApplyResources(this.panel, "panel");
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // profile1TextBox
      // 
      resources.ApplyResources(this.profile1TextBox, "profile1TextBox");
      this.profile1TextBox.Name = "profile1TextBox";
      this.profile1TextBox.TextChanged += new System.EventHandler(this.profile1TextBox_TextChanged);
      // 
      // profile1LeftLabel
      // 
      resources.ApplyResources(this.profile1LeftLabel, "profile1LeftLabel");
      this.profile1LeftLabel.Name = "profile1LeftLabel";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // profile2TextBox
      // 
      resources.ApplyResources(this.profile2TextBox, "profile2TextBox");
      this.profile2TextBox.Name = "profile2TextBox";
      this.profile2TextBox.TextChanged += new System.EventHandler(this.profile2TextBox_TextChanged);
      // 
      // profile2LeftLabel
      // 
      resources.ApplyResources(this.profile2LeftLabel, "profile2LeftLabel");
      this.profile2LeftLabel.Name = "profile2LeftLabel";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // profile3TextBox
      // 
      resources.ApplyResources(this.profile3TextBox, "profile3TextBox");
      this.profile3TextBox.Name = "profile3TextBox";
      this.profile3TextBox.TextChanged += new System.EventHandler(this.profile3TextBox_TextChanged);
      // 
      // profile3LeftLabel
      // 
      resources.ApplyResources(this.profile3LeftLabel, "profile3LeftLabel");
      this.profile3LeftLabel.Name = "profile3LeftLabel";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // profile4TextBox
      // 
      resources.ApplyResources(this.profile4TextBox, "profile4TextBox");
      this.profile4TextBox.Name = "profile4TextBox";
      this.profile4TextBox.TextChanged += new System.EventHandler(this.profile4TextBox_TextChanged);
      // 
      // profile4LeftLabel
      // 
      resources.ApplyResources(this.profile4LeftLabel, "profile4LeftLabel");
      this.profile4LeftLabel.Name = "profile4LeftLabel";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // legendDataGridView
      // 
      this.legendDataGridView.AllowUserToAddRows = false;
      this.legendDataGridView.AllowUserToDeleteRows = false;
      this.legendDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      resources.ApplyResources(this.legendDataGridView, "legendDataGridView");
      this.legendDataGridView.Name = "legendDataGridView";
      this.legendDataGridView.ReadOnly = true;
      this.legendDataGridView.RowHeadersVisible = false;
      // 
      // ProfileSwitchPanel
      // 
      resources.ApplyResources(this, "$this");
      this.Name = "ProfileSwitchPanel";
      this.panel.ResumeLayout(false);
      this.panel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.legendDataGridView)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
