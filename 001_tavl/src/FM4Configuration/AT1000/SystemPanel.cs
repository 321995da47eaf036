/*
 * Shows one profile parameter (id 101) as a two-entry combo box by copying its value into a
 * one-row, one-byte-column DataTable and binding the combo box to that row. SetDataBindings
 * rebuilds the row and the binding source from the current profile. PullData then writes the row's
 * value back to the profile. PullData does nothing unless a binding source with a row exists, so
 * SetDataBindings must run first.
 */
namespace tavl.FM4Configuration.AT1000 {
  using System.Collections.Generic;
  using System.Data;
  using System.Windows.Forms;

  public class SystemPanel : ConfigurationPanel {
    private const int _MODE_ID = 101;
    private const string _MODE_NAME = "Mode";

    /// <summary>
    /// Holds at most one row, because CreateBindingSource clears it before adding.
    /// </summary>
    private DataTable _t;
    private BindingSource _bindingSource;

    private System.ComponentModel.IContainer components;
    private ComboBox sleepComboBox;
    private Label label2;

    public SystemPanel() {
      InitializeComponent();

      this.sleepComboBox.ValueMember = "Key";
      this.sleepComboBox.DisplayMember = "Value";
      this.sleepComboBox.DataSource = new[] {
        new KeyValuePair<int, string>(0, "GSM offline"),
        new KeyValuePair<int, string>(1, "GSM online"),
      };

      this._t = new DataTable();
      this._t.Locale = System.Globalization.CultureInfo.InvariantCulture;
      this._t.Columns.Add(SystemPanel._MODE_NAME, typeof(byte));
    }

    override public void PullData() {
      base.PullData();

      if (this._table == null || this._table.Rows.Count == 0 || this._bindingSource == null || this._bindingSource.Count == 0) {
        return;
      }

      // Commits any pending edit so that Current reflects the latest combo selection before the
      // value is read.
      this._bindingSource.EndEdit();
      var drv = (DataRowView)this._bindingSource.Current;

      this.SetCurrentProfileParameterValue(SystemPanel._MODE_ID, drv[SystemPanel._MODE_NAME]);
    }

    override protected void SetDataBindings() {
      base.SetDataBindings();

      this.sleepComboBox.DataBindings.Clear();

      if (this.CreateBindingSource()) {
        // Binding SelectedIndex rather than the value works because the list order matches the
        // keys: a stored 1 selects index 1, "GSM online". OnPropertyChanged pushes each selection
        // change into the row straight away.
        var sleepComboBoxBinding = new Binding("SelectedIndex", this._bindingSource, SystemPanel._MODE_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
        this.sleepComboBox.DataBindings.Add(sleepComboBoxBinding);
      }
    }

    private bool CreateBindingSource() {
      // Nulling first means a false return leaves PullData's null check to skip the write.
      this._bindingSource = null;
      this._t.Clear();

      var row = this._t.NewRow();

      object value = null;
      // With no stored value there is no row and no binding, so the combo box stays unbound.
      if ((value = this.GetCurrentProfileParameterValue(SystemPanel._MODE_ID)) == null) {
        return false;
      }

      row[SystemPanel._MODE_NAME] = value;
      this._t.Rows.Add(row);

      this._bindingSource = new BindingSource(this._t, string.Empty);
      return true;
    }

    override protected void Dispose(bool disposing) {
      if (disposing && this.components != null) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.label2 = new Label();
      this.sleepComboBox = new ComboBox();
      this.panel.SuspendLayout();
      this.SuspendLayout();
      //
      // topLabel
      //
      this.topLabel.Size = new System.Drawing.Size(47, 13);
      this.topLabel.Text = "System";
      //
      // panel
      //
      this.panel.Controls.Add(this.sleepComboBox);
      this.panel.Controls.Add(this.label2);
      //
      // label2
      //
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 19);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(34, 13);
      this.label2.TabIndex = 0;
      this.label2.Text = "Sleep";
      //
      // sleepComboBox
      //
      this.sleepComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.sleepComboBox.FormattingEnabled = true;
      this.sleepComboBox.Location = new System.Drawing.Point(52, 16);
      this.sleepComboBox.Name = "sleepComboBox";
      this.sleepComboBox.Size = new System.Drawing.Size(121, 21);
      this.sleepComboBox.TabIndex = 1;
      //
      // SystemPanel
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Name = "SystemPanel";
      this.panel.ResumeLayout(false);
      this.panel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
