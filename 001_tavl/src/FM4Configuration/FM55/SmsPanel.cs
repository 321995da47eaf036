/*
 * Edits the SMS settings of the current configuration profile: an enable flag, a login, a password
 * and a range of authorized phone numbers. SetDataBindings calls CreateNewBindingSource, which
 * reads the profile values into two DataTables and wraps each in a BindingSource. The first table
 * holds one row of scalar settings, and the second holds one row per phone number. The editors and
 * the grid are then bound to these sources. PullData commits pending edits and writes the rows
 * back, with '+' removed from each phone. The week-time button edits parameter 273 through a
 * dialog, and it is enabled only while the enable value equals 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using tavl.Properties;
using Label = System.Windows.Forms.Label;

// ReSharper disable LocalizableElement
namespace tavl.FM4Configuration.FM55
{
    public class SmsPanel : ConfigurationPanel
    {
        /// <summary>
        /// The phone input limit matches PhoneNumberInputRegex: a leading '+' with up to 15 digits,
        /// or up to 16 digits with no '+'.
        /// </summary>
        private const int MaxPhoneInputLength = 16;
        private const int SmsEnablePropId = 250;
        private const string SmsEnablePropName = "SmsEnable";
        private const int SmsLoginPropId = 252;
        private const string SmsLoginPropName = "SmsLogin";
        private const int SmsPassPropId = 253;
        private const string SmsPassPropName = "SmsPassword";
        /// <summary>
        /// The first and last ids of the authorized-number range, passed together to the range get
        /// and set calls.
        /// </summary>
        private const int SmsFirstAuthPhonePropId = 260;
        private const int SmsLastAuthPhonePropId = 269;
        private const string SmsAuthPhonePropName = "SmsAuthNumber";

        /// <summary>
        /// Holds the single row of enable, login and password values. It is cleared and refilled on
        /// every CreateNewBindingSource call.
        /// </summary>
        private readonly System.Data.DataTable _table1;
        /// <summary>
        /// Holds one row per authorized phone number, in the order the profile range returns them.
        /// </summary>
        private readonly System.Data.DataTable _table2;

        private BindingSource _bindingSource;
        private BindingSource _authPhoneBindingSource;

        /// <summary>
        /// Null until CreateNewBindingSource reaches its last step, so callers must handle null.
        /// </summary>
        public BindingSource AuthPhoneBindingSource { get { return _authPhoneBindingSource; } }

        /// <summary>
        /// Key is the stored parameter value and Value is the display text. The lookup edit binds
        /// to Key and shows Value.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] SmsEnable = {
                                                                       new KeyValuePair<int, string>(0, Resources.Disabled),
                                                                       new KeyValuePair<int, string>(1, Resources.Enabled)
                                                                   };

        /// <summary>
        /// Accepts partial input while typing, including the empty string. For example, "+12" and
        /// "123" match, but "12+3" does not.
        /// </summary>
        private static readonly Regex PhoneNumberInputRegex = new Regex(@"^(\+?(\d){0,15}|(\d){0,16})$", RegexOptions.CultureInvariant | RegexOptions.Compiled);
        /// <summary>
        /// Checks the finished value: an optional leading '+' followed by at least one digit.
        /// </summary>
        private static readonly Regex PhoneNumberRegex = new Regex(@"^\+?\d+$", RegexOptions.CultureInvariant | RegexOptions.Compiled);

        public SmsPanel()
        {
            InitializeComponent();

            smsEnableLookUpEdit.Properties.ValueMember = "Key";
            smsEnableLookUpEdit.Properties.DisplayMember = "Value";
            smsEnableLookUpEdit.Properties.DataSource = SmsEnable;

            smsEnableLookUpEdit.Properties.ShowHeader = false;
            smsEnableLookUpEdit.Properties.ShowFooter = false;
            smsEnableLookUpEdit.Properties.Columns.Clear();
            smsEnableLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value"));
            // Sizes the drop-down to the two entries, so no scrolling is needed.
            smsEnableLookUpEdit.Properties.DropDownRows = SmsEnable.Length;
            smsEnableLookUpEdit.Popup += lookUpEdit_Width;

            // Starts at 0 (Disabled) before any binding, so CheckSmsEnabled reads a defined value.
            smsEnableLookUpEdit.EditValue = Convert.ToInt16(0);

            // Tables for the (single) displayed data row
            _table1 = new System.Data.DataTable {Locale = CultureInfo.InvariantCulture};
            _table1.Columns.Add(SmsEnablePropName, typeof(int));
            _table1.Columns.Add(SmsLoginPropName, typeof(string));
            _table1.Columns.Add(SmsPassPropName, typeof(string));

            _table2 = new System.Data.DataTable {Locale = CultureInfo.InvariantCulture};
            _table2.Columns.Add(SmsAuthPhonePropName, typeof(string));

            authPhoneGridColumn.FieldName = SmsAuthPhonePropName;
            authPhoneGridColumn.Name = SmsAuthPhonePropName;
            authPhoneGridColumn.Caption = Resources.Authorized_Phone_Numbers;

            // Overrides the designer's MaxLength with the shared constant, which is 16 here as
            // well.
            authPhoneRepositoryItemTextEdit.MaxLength = MaxPhoneInputLength;

            authPhoneGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // Leaves room for the zero-padded row numbers drawn in CustomDrawRowIndicator.
            authPhoneNumbersGridView.IndicatorWidth = 40;
            authPhoneRepositoryItemTextEdit.KeyPress += authPhoneRepositoryItemTextEdit_KeyPress;
        }

        public override void ShowNewParams(bool isNewFirmware)
        {
            
        }

        public override void PullData()
        {
            base.PullData();

            if (_table == null || (_table != null && _table.Rows.Count == 0) || _bindingSource == null)
                return;

            // EndEdit pushes any uncommitted editor value into the row; without it, the last
            // change could be lost.
            _bindingSource.EndEdit();

            // The binding source has exactly one row, so Current is that row.
            var row = (DataRowView)_bindingSource.Current;

            SetCurrentProfileParameterValue(SmsEnablePropId, row[SmsEnablePropName], Telleza.Common.ConfigurationParameterCategory.SmsGprs);
            SetCurrentProfileParameterValue(SmsLoginPropId, row[SmsLoginPropName], Telleza.Common.ConfigurationParameterCategory.SmsGprs);
            SetCurrentProfileParameterValue(SmsPassPropId, row[SmsPassPropName], Telleza.Common.ConfigurationParameterCategory.SmsGprs);

            // The phone source is null when the range read failed in CreateNewBindingSource. In
            // that case only the scalar values are written.
            if (_authPhoneBindingSource == null)
                return;

            _authPhoneBindingSource.EndEdit();

            var values = new object[_authPhoneBindingSource.Count];

            for (var i = 0; i < _authPhoneBindingSource.Count; ++i)
            {
                row = (DataRowView)_authPhoneBindingSource[i];
                // remove leading '+'
                var phone = row[SmsAuthPhonePropName] as string;
                // Replace strips every '+', not only a leading one, and a null cell becomes empty.
                // For example, "+123" is stored as "123".
                phone = phone != null ? phone.Replace("+", "") : string.Empty;
                values[i] = phone;
            }

            // Values are written in grid order, so grid row i maps to the i-th id of the range.
            SetCurrentProfileParameterRange(SmsFirstAuthPhonePropId, SmsLastAuthPhonePropId, values, Telleza.Common.ConfigurationParameterCategory.SmsGprs);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // Existing bindings are cleared first, because adding a second binding to the same
            // property on a repeated call would throw.
            smsEnableLookUpEdit.DataBindings.Clear();
            loginTextEdit.DataBindings.Clear();
            passwordTextEdit.DataBindings.Clear();
            authPhoneNumbersGridControl.DataSource = null;

            // When the profile lacks any value, the editors stay unbound and the grid stays empty.
            if (CreateNewBindingSource())
            {
                smsEnableLookUpEdit.DataBindings.Add("EditValue", _bindingSource, SmsEnablePropName, false, DataSourceUpdateMode.OnPropertyChanged);

                var binding = new Binding("Text", _bindingSource, SmsLoginPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                loginTextEdit.DataBindings.Add(binding);

                binding = new Binding("Text", _bindingSource, SmsPassPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                passwordTextEdit.DataBindings.Add(binding);

                authPhoneNumbersGridControl.DataSource = _authPhoneBindingSource;

                // Syncs the week-time button with the freshly bound enable value.
                CheckSmsEnabled();
            }
        }

        private bool CreateNewBindingSource()
        {
            // Nulling both sources first means any early return leaves them null, which is what
            // PullData checks.
            _bindingSource = null;
            _authPhoneBindingSource = null;

            _table1.Clear();
            _table2.Clear();

            var row = _table1.NewRow();

            var value = GetCurrentProfileParameterValue(SmsEnablePropId, Telleza.Common.ConfigurationParameterCategory.SmsGprs);
            // A null or empty enable value aborts before any row is added to _table1.
            if (value == null || string.Compare((string)value, "", false, CultureInfo.InvariantCulture) == 0)
                return false;
            row[SmsEnablePropName] = value;

            if ((value = GetCurrentProfileParameterValue(SmsLoginPropId, Telleza.Common.ConfigurationParameterCategory.SmsGprs)) == null)
                return false;
            row[SmsLoginPropName] = value;

            if ((value = GetCurrentProfileParameterValue(SmsPassPropId, Telleza.Common.ConfigurationParameterCategory.SmsGprs)) == null)
                return false;
            row[SmsPassPropName] = value;

            // The row is added only after all three scalar values were read.
            _table1.Rows.Add(row);

            // This source survives even if the range read below fails. In that case the method
            // returns false, but PullData can still write the scalar values.
            _bindingSource = new BindingSource(_table1, string.Empty);

            var rangeValues = GetCurrentProfileParameterRange(SmsFirstAuthPhonePropId, SmsLastAuthPhonePropId, Telleza.Common.ConfigurationParameterCategory.SmsGprs);
            if (rangeValues == null)
                return false;

            // Adds one grid row per returned value, so the grid length equals the range result
            // length.
            foreach (var phone in rangeValues)
            {
                row = _table2.NewRow();
                row[SmsAuthPhonePropName] = phone;
                _table2.Rows.Add(row);
            }

            _authPhoneBindingSource = new BindingSource(_table2, string.Empty);

            return true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Parameter 273 is passed as text to the WeekDayMinutes dialog. A null value skips the
            // dialog.
            var value = GetCurrentProfileParameterValue(273, Telleza.Common.ConfigurationParameterCategory.SmsGprs);
            if (value == null)
                return;

            using (var weekDayMinutes = new WeekDayMinutes((value.ToString()), "SMS Week Time"))
            {
                // The value is written back only when the dialog closes with OK; any other result
                // leaves the profile unchanged.
                if (weekDayMinutes.ShowDialog(this) != DialogResult.OK)
                    return;

                var parameterValue = weekDayMinutes.GetRowParameterValue();
                SetCurrentProfileParameterValue(273, parameterValue, Telleza.Common.ConfigurationParameterCategory.SmsGprs);
            }
        }

        private void CheckSmsEnabled()
        {
            // Convert.ToInt32 maps a null EditValue to 0, which counts as disabled.
            bool smsEnabled = Convert.ToInt32(smsEnableLookUpEdit.EditValue) == 1;

            smsWeekTimeSimpleButton.Enabled = smsEnabled;
        }

        /// <summary>
        /// Event on SMS enabled state changed
        /// </summary>
        private void smsEnableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // InitializeComponent wires this handler to the lookup edit's EditValueChanged event.
            CheckSmsEnabled();
            smsWeekTimeSimpleButton.Enabled = Convert.ToInt32(smsEnableLookUpEdit.EditValue) == 1;
        }

        private void lookUpEdit_Width(object sender, EventArgs e)
        {
            var editor = sender as DevExpress.XtraEditors.LookUpEdit;
            if (editor == null)
                return;

            var icon = editor as DevExpress.Utils.Win.IPopupControl;
            if (icon == null)
                return;

            // Widens the popup form to the editor's own width, so the list lines up under the
            // field.
            var p = (DevExpress.XtraEditors.Popup.PopupLookUpEditForm)(icon).PopupWindow;
            p.Width = editor.Width;
        }

        private void authPhoneRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            var textEdit = sender as DevExpress.XtraEditors.TextEdit;
            if (textEdit == null)
                return;

            // Builds the text as it would look after the key is applied. For example, with "123",
            // SelectionStart 1 and SelectionLength 1, pressing '9' gives "193".
            var newText = new StringBuilder(textEdit.Text);
            var selectionLength = textEdit.SelectionLength;
            if (selectionLength != 0)
            {
                var selectionStart = textEdit.SelectionStart;
                newText.Remove(selectionStart, selectionLength);
            }
            newText.Insert(textEdit.SelectionStart, e.KeyChar);

            var match = PhoneNumberInputRegex.Match(newText.ToString());

            // Backspace (char 8) always passes. Otherwise, a key that would make the text fail the
            // input regex is dropped; for example, '+' typed after "12" gives "12+" and is
            // rejected.
            if (match.Success || e.KeyChar == 8)
                return;

            e.Handled = true;
        }

        private void authPhoneNumbersGridView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Negative handles are not data rows, so they keep their default indicator text.
            if (e.RowHandle < 0)
                return;

            // Zero padded counter from the grid view row count
            var formatString = "{0:D" + authPhoneNumbersGridView.RowCount.ToString(CultureInfo.InvariantCulture).Length + "}";

            e.Info.DisplayText = string.Format(formatString, (e.RowHandle + 1));
        }

        private void authPhoneNumbersGridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // An empty value is accepted. A non-empty value must match PhoneNumberRegex, so "+123"
            // passes while "12+3" shows the error text.
            var value = e.Value.ToString();
            var match = PhoneNumberRegex.Match(value);
            if (value.Length > 0 && !match.Success)
            {
                e.Valid = false;
                e.ErrorText = @"Entered phone number does not meet the standard";
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the designer-created ErrorProvider and is disposed only on an
            // explicit Dispose call.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SmsPanel));
            this.phoneNumErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.smsWeekTimeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new Label();
            this.loginTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.passwordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new Label();
            this.label4 = new Label();
            this.smsEnableLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.authPhoneNumbersGridControl = new DevExpress.XtraGrid.GridControl();
            this.authPhoneNumbersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.authPhoneGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.authPhoneRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loginTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEnableLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneRepositoryItemTextEdit)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel2);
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.smsWeekTimeSimpleButton, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.loginTextEdit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.passwordTextEdit, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.smsEnableLookUpEdit, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // smsWeekTimeSimpleButton
            // 
            resources.ApplyResources(this.smsWeekTimeSimpleButton, "smsWeekTimeSimpleButton");
            this.smsWeekTimeSimpleButton.Name = "smsWeekTimeSimpleButton";
            this.smsWeekTimeSimpleButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // loginTextEdit
            // 
            resources.ApplyResources(this.loginTextEdit, "loginTextEdit");
            this.loginTextEdit.Name = "loginTextEdit";
            this.loginTextEdit.Properties.MaxLength = 5;
            // 
            // passwordTextEdit
            // 
            resources.ApplyResources(this.passwordTextEdit, "passwordTextEdit");
            this.passwordTextEdit.Name = "passwordTextEdit";
            this.passwordTextEdit.Properties.MaxLength = 5;
            this.passwordTextEdit.Properties.PasswordChar = '*';
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // smsEnableLookUpEdit
            // 
            resources.ApplyResources(this.smsEnableLookUpEdit, "smsEnableLookUpEdit");
            this.smsEnableLookUpEdit.Name = "smsEnableLookUpEdit";
            this.smsEnableLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("smsEnableLookUpEdit.Properties.Buttons"))))});
            this.smsEnableLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("smsEnableLookUpEdit.Properties.Columns"), resources.GetString("smsEnableLookUpEdit.Properties.Columns1"))});
            this.smsEnableLookUpEdit.Properties.PopupFormMinSize = new System.Drawing.Size(104, 0);
            this.smsEnableLookUpEdit.EditValueChanged += new System.EventHandler(this.smsEnableComboBox_SelectedIndexChanged);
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
            this.authPhoneNumbersGridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.authPhoneNumbersGridView.Name = "authPhoneNumbersGridView";
            this.authPhoneNumbersGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.authPhoneNumbersGridView.OptionsCustomization.AllowColumnMoving = false;
            this.authPhoneNumbersGridView.OptionsCustomization.AllowFilter = false;
            this.authPhoneNumbersGridView.OptionsCustomization.AllowGroup = false;
            this.authPhoneNumbersGridView.OptionsCustomization.AllowSort = false;
            this.authPhoneNumbersGridView.OptionsMenu.EnableColumnMenu = false;
            this.authPhoneNumbersGridView.OptionsView.ShowGroupPanel = false;
            this.authPhoneNumbersGridView.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.authPhoneNumbersGridView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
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
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.authPhoneNumbersGridControl, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // SmsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SmsPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loginTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEnableLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneRepositoryItemTextEdit)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container created in InitializeComponent for components that need disposal with the
        /// panel.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.ErrorProvider phoneNumErrorProvider;
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton smsWeekTimeSimpleButton;
        /// <summary>
        /// Bound to the enable column. Its Key values 0 and 1 drive the state of the week-time
        /// button.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit smsEnableLookUpEdit;
        private Label label1;
        private DevExpress.XtraEditors.TextEdit loginTextEdit;
        private DevExpress.XtraEditors.TextEdit passwordTextEdit;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Its main view is authPhoneNumbersGridView. The DataSource is set to the phone binding
        /// source in SetDataBindings and reset to null before each rebinding.
        /// </summary>
        private DevExpress.XtraGrid.GridControl authPhoneNumbersGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView authPhoneNumbersGridView;
        private DevExpress.XtraGrid.Columns.GridColumn authPhoneGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit authPhoneRepositoryItemTextEdit;
        private TableLayoutPanel tableLayoutPanel2;
    }
}
