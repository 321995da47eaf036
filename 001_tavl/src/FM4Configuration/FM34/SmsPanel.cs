/*
 * Moves the SMS settings between the device's current-status parameters and editable controls, and
 * back. SetDataBindings rebuilds two in-memory tables through CreateNewBindingSource: one row of
 * single settings and one row per authorized phone number. It binds them to editors and a grid
 * only if every parameter was found. PullData reads the bound rows back, removes '+' from phone
 * numbers and writes them to the same parameter ids. Key filtering and validation handlers limit
 * what can be typed, and the week-time button edits its own parameter directly without going
 * through the tables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration.FM34
{
  public class SmsPanel : ConfigurationPanel
  {
    /// <summary>
    /// Accepts partial input while typing: an optional '+' and up to 15 digits, or up to 16 bare
    /// digits; the empty string matches too. For example "+123" passes and "12+3" fails.
    /// </summary>
    static readonly Regex PhoneNumberInputRegex = new Regex(
      @"^(\+?(\d){0,15}|(\d){0,16})$",
      RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>
    /// Checks a finished number: an optional '+' and then at least one digit, so a lone "+" fails.
    /// </summary>
    static readonly Regex PhoneNumberRegex = new Regex(
      @"^\+?\d+$",
      RegexOptions.Compiled | RegexOptions.CultureInvariant);


    private const int SmsEnablePropId = 1250;
    private const string SmsEnablePropName = "SmsEnable";

    private const int SmsLoginPropId = 1252;
    private const string SmsLoginPropName = "SmsLogin";

    private const int SmsPassPropId = 1253;
    private const string SmsPassPropName = "SmsPassword";

    private const int SmsServerPhonePropId = 1260;
    private const string SmsServerPhonePropName = "SmsServerPhone";

    /// <summary>
    /// Authorized numbers occupy the inclusive id range 1261 to 1269, read and written as one
    /// array.
    /// </summary>
    private const int SmsFirstAuthPhonePropId = 1261;
    private const int SmsLastAuthPhonePropId = 1269;
    private const string SmsAuthPhonePropName = "SmsAuthNumber";

    /// <summary>
    /// Handled only by the week-time button handler; it is not held in either table.
    /// </summary>
    private const int SmsWeekTimeParameterId = 1273;

    /// <summary>
    /// Holds at most one row of single settings; PullData reads its columns by the same names the
    /// constructor gives them.
    /// </summary>
    private DataTable t1;
    /// <summary>
    /// One row per authorized number, in parameter order, so row i stands for id 1261 + i.
    /// </summary>
    private DataTable t2;
    private BindingSource _bindingSource;
    private BindingSource _authPhoneBindingSource;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ErrorProvider phoneNumErrorProvider;
    private DevExpress.XtraEditors.SimpleButton smsWeekTimeButton;
    private System.Windows.Forms.Label label2;
    private DevExpress.XtraEditors.TextEdit passwordTextBox;
    private System.Windows.Forms.Label passwordLabel;
    private DevExpress.XtraEditors.TextEdit loginTextBox;
    private System.Windows.Forms.Label loginLabel;
    private System.Windows.Forms.Label serverPhoneLabel;
    private DevExpress.XtraEditors.TextEdit serverPhoneTextBox;
    private DevExpress.XtraEditors.LookUpEdit smsEnableComboBox;
    private DevExpress.XtraGrid.GridControl authPhoneNumbersGridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView authPhoneNumbersGridView;
    private DevExpress.XtraGrid.Columns.GridColumn authPhoneGridColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit authPhoneRepositoryItemTextEdit;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

    /// <summary>
    /// The lookup stores key 0 or 1 into the integer SmsEnable column, while the localized text is
    /// only displayed.
    /// </summary>
    public SmsPanel()
    {
      InitializeComponent();

      smsEnableComboBox.Properties.ValueMember = "Key";
      smsEnableComboBox.Properties.DisplayMember = "Value";
      smsEnableComboBox.Properties.DataSource = new KeyValuePair<int, string>[]
                                                  {
                                                    new KeyValuePair<int, string>(0, Resources.Disable),
                                                    new KeyValuePair<int, string>(1, Resources.Enable)
                                                  };
      smsEnableComboBox.Properties.ShowHeader = false;

      t1 = new DataTable { Locale = CultureInfo.InvariantCulture };
      t1.Columns.Add(SmsEnablePropName, typeof(int));
      t1.Columns.Add(SmsLoginPropName, typeof(string));
      t1.Columns.Add(SmsPassPropName, typeof(string));
      t1.Columns.Add(SmsServerPhonePropName, typeof(string));


      t2 = new DataTable { Locale = CultureInfo.InvariantCulture };
      t2.Columns.Add(SmsAuthPhonePropName, typeof(string));


      authPhoneGridColumn.FieldName = SmsAuthPhonePropName;
      authPhoneGridColumn.Name = SmsAuthPhonePropName;
      authPhoneGridColumn.Caption = Resources.Authorized_Phone_Numbers;

      // Matches the 16-character maximum of PhoneNumberInputRegex, the same value the designer
      // sets.
      authPhoneRepositoryItemTextEdit.MaxLength = 16;
      authPhoneGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;

      this.authPhoneNumbersGridView.IndicatorWidth = 40;

      authPhoneRepositoryItemTextEdit.KeyPress += authPhoneRepositoryItemTextEdit_KeyPress;
    }

    public override void PullData()
    {
      base.PullData();
      // Leaves without writing anything when nothing was loaded or bound, for example when
      // CreateNewBindingSource failed at a missing scalar parameter.
      if (_table == null || (_table != null && _table.Rows.Count == 0) || _bindingSource == null) return;

      // Commits pending control edits into the current row before it is read.
      _bindingSource.EndEdit();
      var c = ((DataRowView)_bindingSource.Current);

      SetCurrentStatusParameterValue(SmsEnablePropId, c[SmsEnablePropName], ConfigurationParameterCategory.Misc);
      SetCurrentStatusParameterValue(SmsLoginPropId, c[SmsLoginPropName], ConfigurationParameterCategory.Misc);
      SetCurrentStatusParameterValue(SmsPassPropId, c[SmsPassPropName], ConfigurationParameterCategory.Misc);
      // A null or DBNull cell gives null from 'as string' and is stored as empty; "+3706" is
      // stored as "3706".
      string s = c[SmsServerPhonePropName] as string ?? string.Empty;
      s = s.Replace("+", "");
      SetCurrentStatusParameterValue(SmsServerPhonePropId, s, ConfigurationParameterCategory.Misc);

      if (_authPhoneBindingSource == null) return;

      _authPhoneBindingSource.EndEdit();
      object[] r = new object[_authPhoneBindingSource.Count];
      // Pushes the value of the cell being edited into its row, so that a number still being typed
      // is included in the loop.
      authPhoneNumbersGridView.PostEditor();
      for (int i = 0; i < _authPhoneBindingSource.Count; i++)
      {
        c = ((DataRowView)_authPhoneBindingSource[i]);
        string newval = c[SmsAuthPhonePropName] as string;
        // Empty or DBNull cells become empty strings, so every slot in the range gets a value.
        newval = newval != null ? newval.Replace("+", "") : string.Empty;
        r[i] = newval;
      }

      // Writes the array by position over ids 1261 to 1269.
      SetCurrentStatusParameterRange(SmsFirstAuthPhonePropId, SmsLastAuthPhonePropId, r, ConfigurationParameterCategory.Misc);
    }


    protected override void SetDataBindings()
    {
      base.SetDataBindings();

      // Old bindings are removed first because adding a second binding to the same property raises
      // an exception when this method runs again.
      smsEnableComboBox.DataBindings.Clear();
      loginTextBox.DataBindings.Clear();
      passwordTextBox.DataBindings.Clear();
      serverPhoneTextBox.DataBindings.Clear();
      authPhoneNumbersGridControl.DataSource = null;

      if (CreateNewBindingSource())
      {
        // OnPropertyChanged writes each change into the row at once, so PullData sees it.
        smsEnableComboBox.DataBindings.Add("EditValue", _bindingSource, SmsEnablePropName, false, DataSourceUpdateMode.OnPropertyChanged);

        Binding bnd2 = new Binding("Text", _bindingSource, SmsLoginPropName, true, DataSourceUpdateMode.OnPropertyChanged);
        loginTextBox.DataBindings.Add(bnd2);

        Binding bnd3 = new Binding("Text", _bindingSource, SmsPassPropName, true, DataSourceUpdateMode.OnPropertyChanged);
        passwordTextBox.DataBindings.Add(bnd3);

        Binding bnd4 = new Binding("Text", _bindingSource, SmsServerPhonePropName, true, DataSourceUpdateMode.OnPropertyChanged);
        serverPhoneTextBox.DataBindings.Add(bnd4);

        authPhoneNumbersGridControl.DataSource = _authPhoneBindingSource;
        // Called after the grid receives its data, because the width depends on RowCount.
        SetIndicatorWidth(authPhoneNumbersGridView);

        CheckSmsEnabled();
      }
    }

    /// <summary>
    /// Resets both sources and tables first, so a missing parameter leaves nothing bound. A missing
    /// scalar returns before its row is added. A missing range returns false with _bindingSource
    /// already set and _authPhoneBindingSource null.
    /// </summary>
    private bool CreateNewBindingSource()
    {
      _bindingSource = null;
      _authPhoneBindingSource = null;

      t1.Clear();
      t2.Clear();

      DataRow drow = t1.NewRow();
      object v;

      if ((v = GetCurrentStatusParameterValue(SmsEnablePropId, ConfigurationParameterCategory.Misc)) == null)
      { return false; }

      drow[SmsEnablePropName] = v;


      if ((v = GetCurrentStatusParameterValue(SmsLoginPropId, ConfigurationParameterCategory.Misc)) == null)
      { return false; }

      drow[SmsLoginPropName] = v;


      if ((v = GetCurrentStatusParameterValue(SmsPassPropId, ConfigurationParameterCategory.Misc)) == null)
      { return false; }

      drow[SmsPassPropName] = v;


      if ((v = GetCurrentStatusParameterValue(SmsServerPhonePropId, ConfigurationParameterCategory.Misc)) == null)
      { return false; }

      drow[SmsServerPhonePropName] = v;


      t1.Rows.Add(drow);
      this._bindingSource = new BindingSource(t1, String.Empty);


      object[] pattern = GetCurrentStatusParameterRange(SmsFirstAuthPhonePropId, SmsLastAuthPhonePropId, ConfigurationParameterCategory.Misc);
      if (pattern == null)
      { return false; }


      // Keeps array order, which PullData relies on when it writes the rows back by position.
      foreach (object o in pattern)
      {
        drow = t2.NewRow();
        drow[SmsAuthPhonePropName] = o;
        t2.Rows.Add(drow);
      }

      this._authPhoneBindingSource = new BindingSource(t2, String.Empty);

      return true;
    }

    private void button1_Click(object sender, EventArgs e)
    {
      // Does nothing if the parameter is absent; the dialog's result is written only on OK, and
      // the using block disposes the dialog afterwards.
      object v = GetCurrentStatusParameterValue(SmsWeekTimeParameterId, ConfigurationParameterCategory.Misc);
      if (v == null)
      { return; }

      WeekDayMinutes w = new WeekDayMinutes(v.ToString(), "SMS Week Time");
      using (w)
        if (w.ShowDialog(this) == DialogResult.OK)
        {
          string p = w.GetRowParameterValue();
          SetCurrentStatusParameterValue(SmsWeekTimeParameterId, p, ConfigurationParameterCategory.Misc);
        }
    }

    /// <summary>
    /// Walks only the direct children of panel, which the designer fills with the grid and the
    /// layout panel. It enables them whatever the combo value is.
    /// </summary>
    private void CheckSmsEnabled()
    {
      foreach (Control c in panel.Controls)
      {
        if (!(c is Label) && !ReferenceEquals(c, smsEnableComboBox))
          c.Enabled = true;
      }
    }

    /// <summary>
    /// Empty text passes. Any other text must parse as a long, and the default integer style
    /// accepts a leading sign, so "+37060000000" passes while "37 06" fails and keeps focus in the
    /// box.
    /// </summary>
    private void serverPhoneTextBox_Validating_1(object sender, CancelEventArgs e)
    {
      var p = serverPhoneTextBox.Text;

      if (string.IsNullOrEmpty(p))
      {
        e.Cancel = false;
      }
      else
      {
        long l;
        e.Cancel = !long.TryParse(p, out l);
      }
    }

    /// <summary>
    /// Builds the text the key would produce: the selection is removed and the character is
    /// inserted at SelectionStart. The key is rejected if that result fails the input pattern.
    /// Backspace is inserted literally, so its result never matches; it is let through by an
    /// explicit check. With "+12" and key 'a', the result "+12a" fails and the key is swallowed.
    /// </summary>
    private void authPhoneRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
    {
      var control = sender as DevExpress.XtraEditors.TextEdit;
      if (control == null) return;

      var newText = new System.Text.StringBuilder(control.Text);
      var length = control.SelectionLength;
      if (length != 0)
      {
        int start = control.SelectionStart;
        newText.Remove(start, length);
      }

      newText.Insert(control.SelectionStart, e.KeyChar);

      var match = PhoneNumberInputRegex.Match(newText.ToString());
      if (!match.Success)
      {
        if (e.KeyChar != '\b')
          e.Handled = true;
      }
    }

    private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
    {
      CheckSmsEnabled();
    }

    private void authPhoneNumbersGridView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
    {
      // Pads the row number to the digit count of RowCount: with 9 rows it shows "1".."9", with 12
      // rows "01".."12". Negative handles are left as drawn.
      if (e.RowHandle >= 0)
      {
        string numStr = "{0:D" + authPhoneNumbersGridView.RowCount.ToString(CultureInfo.InvariantCulture).Length + "}";
        e.Info.DisplayText = string.Format(numStr, (e.RowHandle + 1));
      }
    }

    private void SetIndicatorWidth(GridView gridView)
    {
      if (gridView.RowCount > 0)
      {
        // Allows 25 pixels plus 6 per digit; for 9 rows that is 31. An empty grid keeps the
        // constructor's 40.
        gridView.IndicatorWidth = 25 + gridView.RowCount.ToString(CultureInfo.InvariantCulture).Length * 6;
      }
    }

    private void authPhoneNumbersGridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
      // An empty cell passes. A non-empty cell that fails the pattern gets an error text set on
      // the event and is refused.
      string s = e.Value.ToString();
      // "+37060000000" matches, and "12-3" fails.
      var match = PhoneNumberRegex.Match(s);

      if (s.Length > 0 && !match.Success)
      {
        e.Valid = false;
        e.ErrorText = "Entered phone number does not meet the standard";
      }
    }

    /// <summary>
    /// Disposes the designer-created components, such as the error provider, before the base
    /// cleanup.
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
    /// Designer layout: login and password allow at most 5 characters, the grid cell editor allows
    /// 16. Panel's direct children are only the grid and the layout panel that holds the other
    /// editors.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmsPanel));
      this.phoneNumErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.smsWeekTimeButton = new DevExpress.XtraEditors.SimpleButton();
      this.label2 = new System.Windows.Forms.Label();
      this.passwordTextBox = new DevExpress.XtraEditors.TextEdit();
      this.passwordLabel = new System.Windows.Forms.Label();
      this.loginTextBox = new DevExpress.XtraEditors.TextEdit();
      this.loginLabel = new System.Windows.Forms.Label();
      this.serverPhoneLabel = new System.Windows.Forms.Label();
      this.serverPhoneTextBox = new DevExpress.XtraEditors.TextEdit();
      this.smsEnableComboBox = new DevExpress.XtraEditors.LookUpEdit();
      this.authPhoneNumbersGridControl = new DevExpress.XtraGrid.GridControl();
      this.authPhoneNumbersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.authPhoneGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.authPhoneRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.loginTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.serverPhoneTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.smsEnableComboBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.authPhoneRepositoryItemTextEdit)).BeginInit();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel
      // 
      this.panel.Controls.Add(this.authPhoneNumbersGridControl);
      this.panel.Controls.Add(this.tableLayoutPanel1);
      resources.ApplyResources(this.panel, "panel");
      // 
      // topLabel
      // 
      this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
      resources.ApplyResources(this.topLabel, "topLabel");
      // 
      // phoneNumErrorProvider
      // 
      this.phoneNumErrorProvider.ContainerControl = this;
      // 
      // smsWeekTimeButton
      // 
      resources.ApplyResources(this.smsWeekTimeButton, "smsWeekTimeButton");
      this.smsWeekTimeButton.Name = "smsWeekTimeButton";
      this.smsWeekTimeButton.Click += new System.EventHandler(this.button1_Click);
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // passwordTextBox
      // 
      resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
      this.passwordTextBox.Name = "passwordTextBox";
      this.passwordTextBox.Properties.MaxLength = 5;
      // 
      // passwordLabel
      // 
      resources.ApplyResources(this.passwordLabel, "passwordLabel");
      this.passwordLabel.Name = "passwordLabel";
      // 
      // loginTextBox
      // 
      resources.ApplyResources(this.loginTextBox, "loginTextBox");
      this.loginTextBox.Name = "loginTextBox";
      this.loginTextBox.Properties.MaxLength = 5;
      // 
      // loginLabel
      // 
      resources.ApplyResources(this.loginLabel, "loginLabel");
      this.loginLabel.Name = "loginLabel";
      // 
      // serverPhoneLabel
      // 
      resources.ApplyResources(this.serverPhoneLabel, "serverPhoneLabel");
      this.serverPhoneLabel.Name = "serverPhoneLabel";
      // 
      // serverPhoneTextBox
      // 
      resources.ApplyResources(this.serverPhoneTextBox, "serverPhoneTextBox");
      this.serverPhoneTextBox.Name = "serverPhoneTextBox";
      this.serverPhoneTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.serverPhoneTextBox_Validating_1);
      // 
      // smsEnableComboBox
      // 
      resources.ApplyResources(this.smsEnableComboBox, "smsEnableComboBox");
      this.smsEnableComboBox.Name = "smsEnableComboBox";
      this.smsEnableComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("smsEnableComboBox.Properties.Buttons"))))});
      this.smsEnableComboBox.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("smsEnableComboBox.Properties.Columns"), resources.GetString("smsEnableComboBox.Properties.Columns1"))});
      this.smsEnableComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(104, 0);
      this.smsEnableComboBox.EditValueChanged += new System.EventHandler(this.lookUpEdit1_EditValueChanged);
      // 
      // authPhoneNumbersGridControl
      // 
      resources.ApplyResources(this.authPhoneNumbersGridControl, "authPhoneNumbersGridControl");
      this.authPhoneNumbersGridControl.MainView = this.authPhoneNumbersGridView;
      this.authPhoneNumbersGridControl.Name = "authPhoneNumbersGridControl";
      this.authPhoneNumbersGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.authPhoneRepositoryItemTextEdit});
      this.authPhoneNumbersGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.authPhoneNumbersGridView});
      // 
      // authPhoneNumbersGridView
      // 
      this.authPhoneNumbersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.authPhoneGridColumn});
      this.authPhoneNumbersGridView.GridControl = this.authPhoneNumbersGridControl;
      this.authPhoneNumbersGridView.Name = "authPhoneNumbersGridView";
      this.authPhoneNumbersGridView.OptionsBehavior.AutoPopulateColumns = false;
      this.authPhoneNumbersGridView.OptionsCustomization.AllowColumnMoving = false;
      this.authPhoneNumbersGridView.OptionsCustomization.AllowFilter = false;
      this.authPhoneNumbersGridView.OptionsCustomization.AllowGroup = false;
      this.authPhoneNumbersGridView.OptionsCustomization.AllowSort = false;
      this.authPhoneNumbersGridView.OptionsMenu.EnableColumnMenu = false;
      this.authPhoneNumbersGridView.OptionsView.ShowGroupPanel = false;
      this.authPhoneNumbersGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.authPhoneNumbersGridView_CustomDrawRowIndicator);
      this.authPhoneNumbersGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.authPhoneNumbersGridView_ValidatingEditor);
      // 
      // authPhoneGridColumn
      // 
      resources.ApplyResources(this.authPhoneGridColumn, "authPhoneGridColumn");
      this.authPhoneGridColumn.ColumnEdit = this.authPhoneRepositoryItemTextEdit;
      this.authPhoneGridColumn.Name = "authPhoneGridColumn";
      // 
      // authPhoneRepositoryItemTextEdit
      // 
      resources.ApplyResources(this.authPhoneRepositoryItemTextEdit, "authPhoneRepositoryItemTextEdit");
      this.authPhoneRepositoryItemTextEdit.MaxLength = 16;
      this.authPhoneRepositoryItemTextEdit.Name = "authPhoneRepositoryItemTextEdit";
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add(this.smsWeekTimeButton, 2, 0);
      this.tableLayoutPanel1.Controls.Add(this.smsEnableComboBox, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.serverPhoneLabel, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.serverPhoneTextBox, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.loginTextBox, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.passwordTextBox, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.loginLabel, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.passwordLabel, 0, 2);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // SmsPanel
      // 
      resources.ApplyResources(this, "$this");
      this.Name = "SmsPanel";
      this.panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.loginTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.serverPhoneTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.smsEnableComboBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.authPhoneRepositoryItemTextEdit)).EndInit();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);

    }


  }
}
