/*
 * Edits the SMS settings of a device configuration: an enable flag, a login, a password, a server
 * phone number and a list of authorized phone numbers, each stored under a numeric parameter ID.
 * SetDataBindings calls CreateNewBindingSource, which copies the current parameter values into two
 * DataTables: t1 holds one row of scalar settings and t2 holds one row per authorized phone. It
 * then binds the editors and the grid to those tables through two BindingSources. PullData goes
 * the other way: it commits pending edits and writes the values back, with '+' removed from phone
 * numbers. Key-press and validating handlers limit what can be typed into the phone fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Telleza.Common;

namespace tavl.FM4Configuration.FM12
{
    public class SmsPanel : ConfigurationPanel
    {
        /// <summary>
        /// Parameter IDs are paired with the DataTable column names used to hold their values while
        /// the panel is bound.
        /// </summary>
        private const int SMSENABLE_PROP_ID = 250;
        private const string SMSENABLE_PROP_NAME = "SmsEnable";

        private const int SMSLOGIN_PROP_ID = 252;
        private const string SMSLOGIN_PROP_NAME = "SmsLogin";

        private const int SMSPASS_PROP_ID = 253;
        private const string SMSPASS_PROP_NAME = "SmsPassword";

        private const int SMSSERVERPHONE_PROP_ID = 260;
        private const string SMSSERVERPHONE_PROP_NAME = "SmsServerPhone";

        /// <summary>
        /// Authorized numbers use the inclusive ID range 261 through 269, read and written as one
        /// block, which gives nine slots.
        /// </summary>
        private const int SMSFIRSTAUTHPHONE_PROP_ID = 261;
        private const int SMSLASTAUTHPHONE_PROP_ID = 269;
        private const string SMSAUTHPHONE_PROP_NAME = "SmsAuthNumber";

        /// <summary>
        /// t1 holds exactly one row of scalar settings and t2 one row per authorized phone. Both
        /// tables are reused and cleared on every rebind.
        /// </summary>
        private DataTable t1;
        private DataTable t2;
        private BindingSource _bindingSource;
        private BindingSource _authPhoneBindingSource;

        /// <summary>
        /// Accepts a '+' followed by up to 15 digits, or up to 16 digits without one. An empty
        /// string also matches, which lets the user erase the field. For example, "+123" passes and
        /// "12+3" fails.
        /// </summary>
        private static readonly Regex PhoneNumberInputRegex = new Regex(@"^(\+?(\d){0,15}|(\d){0,16})$", RegexOptions.Compiled | RegexOptions.CultureInvariant);
        /// <summary>
        /// Used for a finished grid value: an optional leading '+' and at least one digit.
        /// </summary>
        private static readonly Regex PhoneNumberRegex = new Regex(@"^\+?\d+$", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public SmsPanel()
        {
            InitializeComponent();
            smsEnableComboBox.Properties.ValueMember = "Key";
            smsEnableComboBox.Properties.DisplayMember = "Value";
            // The lookup stores the int Key, 0 or 1, in the int-typed SmsEnable column and shows
            // the localized Value text.
            smsEnableComboBox.Properties.DataSource = new KeyValuePair<int, string>[] { new KeyValuePair<int, string>(0, Properties.Resources.Disable),
                new KeyValuePair<int, string>(1, Properties.Resources.Enable) };
            smsEnableComboBox.Properties.ShowHeader = false;

            t1 = new DataTable { Locale = CultureInfo.InvariantCulture };
            t1.Columns.Add(SMSENABLE_PROP_NAME, typeof(int));
            t1.Columns.Add(SMSLOGIN_PROP_NAME, typeof(string));
            t1.Columns.Add(SMSPASS_PROP_NAME, typeof(string));
            t1.Columns.Add(SMSSERVERPHONE_PROP_NAME, typeof(string));

            t2 = new DataTable { Locale = CultureInfo.InvariantCulture };
            t2.Columns.Add(SMSAUTHPHONE_PROP_NAME, typeof(string));

            authPhoneGridColumn.FieldName = SMSAUTHPHONE_PROP_NAME;
            authPhoneGridColumn.Name = SMSAUTHPHONE_PROP_NAME;
            authPhoneGridColumn.Caption = Properties.Resources.Authorized_Phone_Numbers;
            authPhoneRepositoryItemTextEdit.MaxLength = 16;
            authPhoneGridColumn.OptionsColumn.AllowSort = DefaultBoolean.True;

            authPhoneNumbersGridView.IndicatorWidth = 40;

            authPhoneRepositoryItemTextEdit.KeyPress += authPhoneRepositoryItemTextEdit_KeyPress;
        }

        #region Public methods
        public override void PullData()
        {
            base.PullData();
            // Nothing is written back unless the panel has been bound successfully and the base
            // table has at least one row.
            if (_table == null || (_table != null && _table.Rows.Count == 0 || _bindingSource == null))
                return;
            // EndEdit commits an edit still open on the bound controls, so the row read next holds
            // what the user typed.
            _bindingSource.EndEdit();
            var t = (DataRowView)_bindingSource.Current;
            SetCurrentStatusParameterValue(SMSENABLE_PROP_ID, t[SMSENABLE_PROP_NAME], ConfigurationParameterCategory.Configuration);
            SetCurrentStatusParameterValue(SMSLOGIN_PROP_ID, t[SMSLOGIN_PROP_NAME], ConfigurationParameterCategory.Configuration);
            SetCurrentStatusParameterValue(SMSPASS_PROP_ID, t[SMSPASS_PROP_NAME], ConfigurationParameterCategory.Configuration);
            // A null or DBNull server phone becomes an empty string before the '+' is stripped.
            string serverPhone = t[SMSSERVERPHONE_PROP_NAME] as string ?? string.Empty;
            serverPhone = serverPhone.Replace("+", "");
            SetCurrentStatusParameterValue(SMSSERVERPHONE_PROP_ID, serverPhone, ConfigurationParameterCategory.Configuration);
          
            // _authPhoneBindingSource can be null while _bindingSource is set, when
            // CreateNewBindingSource failed on the phone range. In that case only the scalar
            // settings are saved.
            if (_authPhoneBindingSource == null)
                return;
            _authPhoneBindingSource.EndEdit();
            var phones = new object[_authPhoneBindingSource.Count];
            // PostEditor pushes a grid cell that is still being edited into its row, so the loop
            // below sees the latest text.
            authPhoneNumbersGridView.PostEditor();
            for (int i = 0; i < _authPhoneBindingSource.Count; i++)
            {
                t = (DataRowView)_authPhoneBindingSource[i];
                
                var phone = t[SMSAUTHPHONE_PROP_NAME] as string;
                // Empty or DBNull cells are sent as empty strings, so each grid row still fills
                // one slot in the range.
                phone = phone != null ? phone.Replace("+", "") : string.Empty;
                phones[i] = phone;
            }
          
            SetCurrentStatusParameterRange(SMSFIRSTAUTHPHONE_PROP_ID, SMSLASTAUTHPHONE_PROP_ID, phones, ConfigurationParameterCategory.Configuration);
        }
        #endregion
        protected override void SetDataBindings()
        {
            base.SetDataBindings();
            // Old bindings are cleared first; adding a second binding for the same property of a
            // control would throw.
            smsEnableComboBox.DataBindings.Clear();
            loginTextBox.DataBindings.Clear();
            passwordTextBox.DataBindings.Clear();
            serverPhoneTextBox.DataBindings.Clear();
            authPhoneNumbersGridControl.DataSource = null;

            if (CreateNewBindingSource())
            {
                // The combo box binding is added without formatting, so the raw int goes to the
                // column. The text boxes bind with formatting enabled.
                smsEnableComboBox.DataBindings.Add("EditValue", _bindingSource, SMSENABLE_PROP_NAME, false, DataSourceUpdateMode.OnPropertyChanged);
                Binding b;
                b = new Binding("Text", _bindingSource, SMSLOGIN_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                loginTextBox.DataBindings.Add(b);
                b = new Binding("Text", _bindingSource, SMSPASS_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                passwordTextBox.DataBindings.Add(b);
                b = new Binding("Text", _bindingSource, SMSSERVERPHONE_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                serverPhoneTextBox.DataBindings.Add(b);

                authPhoneNumbersGridControl.DataSource = _authPhoneBindingSource;

                SetIndicatorWidth(authPhoneNumbersGridView);

                CheckSmsEnabled();
            }
        }
        #region Private methods

        /// <summary>
        /// Rebuilds both tables from the current parameters and returns true only if all four
        /// scalars and the phone range were found. On false, the controls stay unbound.
        /// </summary>
        private bool CreateNewBindingSource()
        {
            _bindingSource = null;
            _authPhoneBindingSource = null;
            t1.Clear();
            t2.Clear();

            var r = t1.NewRow();
            object o;
            // Each scalar is checked for null before it is stored, so a missing parameter stops
            // the load and leaves t1 without a row.
            if ((o = GetCurrentStatusParameterValue(SMSENABLE_PROP_ID, ConfigurationParameterCategory.Configuration)) == null)
                return false;
            r[SMSENABLE_PROP_NAME] = o;
            if ((o = GetCurrentStatusParameterValue(SMSLOGIN_PROP_ID, ConfigurationParameterCategory.Configuration)) == null)
                return false;
            r[SMSLOGIN_PROP_NAME] = o;
            if ((o = GetCurrentStatusParameterValue(SMSPASS_PROP_ID, ConfigurationParameterCategory.Configuration)) == null)
                return false;
            r[SMSPASS_PROP_NAME] = o;
            if ((o = GetCurrentStatusParameterValue(SMSSERVERPHONE_PROP_ID, ConfigurationParameterCategory.Configuration)) == null)
                return false;
            r[SMSSERVERPHONE_PROP_NAME] = o;
            t1.Rows.Add(r);

            _bindingSource = new BindingSource(t1, string.Empty);

            var phones = GetCurrentStatusParameterRange(SMSFIRSTAUTHPHONE_PROP_ID, SMSLASTAUTHPHONE_PROP_ID, ConfigurationParameterCategory.Configuration);
            if (phones == null)
                return false;
            foreach (var phone in phones)
            {
                r = t2.NewRow();
                r[SMSAUTHPHONE_PROP_NAME] = phone;
                t2.Rows.Add(r);
            }
            // Each entry from the range becomes one grid row, in the same order PullData writes
            // them back.
            _authPhoneBindingSource = new BindingSource(t2, string.Empty);
            return true;
        }

        #endregion
        #region Event handling
        private void button1_Click(object sender, EventArgs e)
        {
            // Parameter 273 is edited through its own dialog and written straight away on OK,
            // rather than later through PullData. If the parameter is absent, the button does
            // nothing.
            var o = GetCurrentStatusParameterValue(273, ConfigurationParameterCategory.Configuration);
            if (o == null)
                return;
            using (WeekDayMinutes w = new WeekDayMinutes(o.ToString(), "SMS Week Time"))
            {
                if (w.ShowDialog(this) == DialogResult.OK)
                {
                    string s = w.GetRowParameterValue();
                    SetCurrentStatusParameterValue(273, s, ConfigurationParameterCategory.Configuration);
                }
            }
        }

        private void CheckSmsEnabled()
        {
            // Sets Enabled to true on each direct child of panel except labels and the enable
            // combo box. It runs after binding and on each change of the combo box value.
            foreach (Control c in panel.Controls)
            {
                if (!(c is Label) && !ReferenceEquals(c,smsEnableComboBox))
                {
                    c.Enabled = true;
                }
            }
        }

        private void serverPhoneTextBox_Validating_1(object sender, CancelEventArgs e)
        {
            string phone = serverPhoneTextBox.Text;

            // An empty server phone is allowed, and focus may leave the field.
            if (String.IsNullOrEmpty(phone))
            {
                e.Cancel = false;
                return;
            }

            //checkDecimal
            long l;
            // long.TryParse uses NumberStyles.Integer, so a leading sign and surrounding
            // whitespace are accepted. For example, "+37060000000" passes, while letters or more
            // than 19 digits fail and keep focus in the box.
            e.Cancel = !long.TryParse(phone, out l);
        }
        /// <summary>
        /// Keypress event used to restrict phone number to maximum length of 16 characters and contain '+' only in front
        /// </summary>
        private void authPhoneRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            var editor = sender as TextEdit;
            if (editor == null)
                return;
            // Builds the text as it would look after the key: the selection is removed, then the
            // character is inserted at the caret. With "123" and the caret at 1, typing '+' gives
            // "1+23", which is rejected.
            var sb = new StringBuilder(editor.Text);
            var selectionLength = editor.SelectionLength;
            if (selectionLength != 0)
            {
                var selectionStart = editor.SelectionStart;
                sb.Remove(selectionStart, selectionLength);
            }

            sb.Insert(editor.SelectionStart, e.KeyChar);

            var match = PhoneNumberInputRegex.Match(sb.ToString());
            // Backspace is always let through, so a user can still delete characters even when the
            // remaining text would not match.
            if (!match.Success && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }
        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            CheckSmsEnabled();
        }

        private void authPhoneNumbersGridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Negative row handles, such as the header or new-item row, keep their default
            // indicator.
            if (e.RowHandle < 0)
                return;
            // Pads the row number to the digit count of RowCount. With 12 rows, the format is
            // "{0:D2}", so handle 4 shows "05".
            var f = "{0:D" + authPhoneNumbersGridView.RowCount.ToString(CultureInfo.InvariantCulture).Length + "}";
            e.Info.DisplayText = string.Format(f, (e.RowHandle + 1));
        }

        private void SetIndicatorWidth(GridView gridView)
        {
            // With no rows, the width set earlier, 40 from the constructor, is kept.
            if (gridView.RowCount > 0)
            {
                var w = 25 + gridView.RowCount.ToString(CultureInfo.InvariantCulture).Length * 6;
                gridView.IndicatorWidth = w;
            }
        }

        private void authPhoneNumbersGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // A non-empty value that fails PhoneNumberRegex is rejected and keeps the editor open
            // with the error text. An empty value is accepted.
            string val = e.Value.ToString();
            var match = PhoneNumberRegex.Match(val);

            if (val.Length > 0 && !match.Success)
            {
                e.Valid = false;
                e.ErrorText = "Entered phone number does not meet the standard";
            }
        }

        #endregion

        /// <summary>
        /// Releases the designer-created components container before the base panel's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.phoneNumErrorProvider.ContainerControl = ((System.Windows.Forms.ContainerControl)(this));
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


        #endregion

        /// <summary>
        /// Designer-created controls. smsEnableComboBox's value change triggers CheckSmsEnabled,
        /// and the grid view's events drive row numbering and phone validation.
        /// </summary>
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
    }
}
