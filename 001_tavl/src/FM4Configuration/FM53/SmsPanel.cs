/*
 * Edits a profile's SMS settings: the enable flag (parameter 250), login (252), password (253), up
 * to ten authorised phone numbers (260 to 269), and a week-time schedule in parameter 273 edited
 * through a dialog. SetDataBindings calls CreateNewBindingSource, which copies the parameters into
 * two private DataTables, _t1 with one row of the three scalar settings and _t2 with one row per
 * phone, and wraps each in a BindingSource that the editors and the grid bind to. PullData goes
 * back the other way, committing pending edits and writing the values to the Edit category with
 * '+' removed from phones. Phone input is filtered per keystroke by PhoneNumberInputRegex and
 * checked on commit by PhoneNumberRegex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using tavl.Properties;
using Telleza.Common;

namespace tavl.FM4Configuration.FM53
{
    public class SmsPanel : ConfigurationPanel
    {
        /// <summary>
        /// Single-row table with one column each for enable flag, login and password; cleared and
        /// refilled on every rebinding.
        /// </summary>
        private readonly DataTable _t1;
        /// <summary>
        /// One row per value read from the authorised-phone parameter range, in range order.
        /// </summary>
        private readonly DataTable _t2;
        /// <summary>
        /// Null until CreateNewBindingSource gets past the three scalar parameters; PullData
        /// returns early while it is null.
        /// </summary>
        private BindingSource _bindingSource;
        private BindingSource _authPhoneBindingSource;

        /// <summary>
        /// Matches the 16-digit limit in PhoneNumberInputRegex; with a leading '+' the regex allows
        /// only 15 digits, so the limit still holds.
        /// </summary>
        private const int MaxPhoneInputLen = 16;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider phoneNumErrorProvider;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton smsWeekTimeSimpleButton;
        private DevExpress.XtraEditors.LookUpEdit smsEnableLookUpEdit;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit loginTextEdit;
        private DevExpress.XtraEditors.TextEdit passwordTextEdit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraGrid.GridControl authPhoneNumbersGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView authPhoneNumbersGridView;
        private DevExpress.XtraGrid.Columns.GridColumn authPhoneGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit authPhoneRepositoryItemTextEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        #region Standard members

        /// <summary>
        /// Null before binding and whenever CreateNewBindingSource stops early.
        /// </summary>
        public BindingSource AuthPhoneBindingSource
        {
            get { return _authPhoneBindingSource; }
        }

        public SmsPanel()
        {
            InitializeComponent();

            // The editor stores the pair's Key (0 or 1) in EditValue and shows its Value text.
            this.smsEnableLookUpEdit.Properties.ValueMember = "Key";
            this.smsEnableLookUpEdit.Properties.DisplayMember = "Value";
            this.smsEnableLookUpEdit.Properties.DataSource = SmsEnable;

            this.smsEnableLookUpEdit.Properties.ShowHeader = false;
            this.smsEnableLookUpEdit.Properties.ShowFooter = false;
            this.smsEnableLookUpEdit.Properties.Columns.Clear();
            this.smsEnableLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Value"));
            // One drop-down row per option, so both entries are visible without scrolling.
            this.smsEnableLookUpEdit.Properties.DropDownRows = SmsEnable.Length;
            this.smsEnableLookUpEdit.Popup += new EventHandler(lookUpEdit_Width);

            // Starts as 0 (Disabled) until SetDataBindings binds the editor to a loaded row.
            this.smsEnableLookUpEdit.EditValue = Convert.ToInt16(0);

            this._t1 = new DataTable { Locale = CultureInfo.InvariantCulture };
            this._t1.Columns.Add(SmsEnablePropName, typeof(Int32));
            this._t1.Columns.Add(SmsLoginPropName, typeof(string));
            this._t1.Columns.Add(SmsPassPropName, typeof(string));

            this._t2 = new DataTable { Locale = CultureInfo.InvariantCulture };
            this._t2.Columns.Add(SmsAuthPhonePropName, typeof(string));

            // The grid column's field name must equal _t2's only column name for the grid to show
            // the phones.
            authPhoneGridColumn.FieldName = SmsAuthPhonePropName;
            authPhoneGridColumn.Name = SmsAuthPhonePropName;
            authPhoneGridColumn.Caption = Resources.Authorized_Phone_Numbers;
            authPhoneRepositoryItemTextEdit.MaxLength = MaxPhoneInputLen;
            authPhoneGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            // Leaves room for the row numbers drawn by
            // authPhoneNumbersGridView_CustomDrawRowIndicator.
            authPhoneNumbersGridView.IndicatorWidth = 40;

            this.authPhoneRepositoryItemTextEdit.KeyPress += new KeyPressEventHandler(authPhoneRepositoryItemTextEdit_KeyPress);
        }

        private const int SmsEnablePropId = 250;
        private const string SmsEnablePropName = "SmsEnable";
        private const int SmsLoginPropId = 252;
        private const string SmsLoginPropName = "SmsLogin";
        private const int SmsPassPropId = 253;
        private const string SmsPassPropName = "SmsPassword";
        private const int SmsFirstAuthPhonePropId = 260; // start
        /// <summary>
        /// 260 through 269 inclusive gives ten phone parameters.
        /// </summary>
        private const int SmsLastAuthPhonePropId = 269; // END inclusive! (+10)

        private const string SmsAuthPhonePropName = "SmsAuthNumber";

        private static readonly
            KeyValuePair<int, string>[]
                SmsEnable =
                {
                    new KeyValuePair<int, string>(0, Resources.Disabled),
                    new KeyValuePair<int, string>(1, Resources.Enabled)
                };

        /// <summary>
        /// Accepts an empty string, an optional '+' followed by up to 15 digits, or up to 16
        /// digits; e.g. "+123" passes, while "1+2" and a 17th digit fail.
        /// </summary>
        private static readonly Regex PhoneNumberInputRegex =
            new Regex(@"^(\+?(\d){0,15}|(\d){0,16})$", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        /// <summary>
        /// Requires at least one digit with an optional leading '+', so the lone "+" that the input
        /// regex allows is rejected on commit.
        /// </summary>
        private static readonly Regex PhoneNumberRegex =
            new Regex(@"^\+?\d+$", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public override void ShowNewParams(bool isNewFirmware)
        {
        }

        public override void PullData()
        {
            base.PullData();
            // Any missing piece means no loaded values to save.
            if (_table == null || ((_table != null && _table.Rows.Count == 0) || _bindingSource == null))
            {
                return;
            }

            // EndEdit commits the value still inside an editor into the row before it is read.
            _bindingSource.EndEdit();
            var bindingRow = (DataRowView)_bindingSource.Current;
            this.SetCurrentProfileParameterValue(SmsEnablePropId, bindingRow[SmsEnablePropName],
                ConfigurationParameterCategory.Edit);
            this.SetCurrentProfileParameterValue(SmsLoginPropId, bindingRow[SmsLoginPropName],
                ConfigurationParameterCategory.Edit);
            this.SetCurrentProfileParameterValue(SmsPassPropId, bindingRow[SmsPassPropName],
                ConfigurationParameterCategory.Edit);

            // Reached after a partial load, where the scalar settings exist but the phone list
            // could not be read.
            if (this._authPhoneBindingSource == null)
            {
                return;
            }
            this._authPhoneBindingSource.EndEdit();
            // One slot per grid row, so the number of values passed on equals the number of phone
            // rows.
            var phones = new object[this._authPhoneBindingSource.Count];
            for (int i = 0; i < this._authPhoneBindingSource.Count; i++)
            {
                // save up to 10 auth phones
                bindingRow = (DataRowView)this._authPhoneBindingSource[i];
                string phoneStr = bindingRow[SmsAuthPhonePropName] as string;

                if (phoneStr != null)
                {
                    // Stored phones hold digits only; e.g. "+37060012345" is saved as
                    // "37060012345".
                    phoneStr = phoneStr.Replace("+", "");
                }
                else
                {
                    // An empty cell (null or DBNull, which the 'as string' cast turns into null)
                    // is saved as an empty string.
                    phoneStr = string.Empty;
                }
                phones[i] = phoneStr; //Save the number regardless of it being null
            }

            SetCurrentProfileParameterRange(SmsFirstAuthPhonePropId, SmsLastAuthPhonePropId, phones,
                ConfigurationParameterCategory.Edit);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // Old bindings are removed first, because WinForms rejects a second binding on the
            // same control property.
            this.smsEnableLookUpEdit.DataBindings.Clear();
            this.loginTextEdit.DataBindings.Clear();
            this.passwordTextEdit.DataBindings.Clear();
            // Detaching the grid leaves it empty if the new load fails.
            this.authPhoneNumbersGridControl.DataSource = null;

            if (CreateNewBindingSource())
            {
                this.smsEnableLookUpEdit.DataBindings.Add("EditValue", _bindingSource, SmsEnablePropName, false,
                    DataSourceUpdateMode.OnPropertyChanged);
                // OnPropertyChanged pushes each edit into the row at once, so PullData sees the
                // text even before focus leaves the box.
                var loginBinding = new Binding("Text", _bindingSource, SmsLoginPropName, true,
                    DataSourceUpdateMode.OnPropertyChanged);
                this.loginTextEdit.DataBindings.Add(loginBinding);
                var passBinding = new Binding("Text", _bindingSource, SmsPassPropName, true,
                    DataSourceUpdateMode.OnPropertyChanged);
                this.passwordTextEdit.DataBindings.Add(passBinding);

                this.authPhoneNumbersGridControl.DataSource = _authPhoneBindingSource;

                // Runs after binding so the week-time button matches the loaded enable flag.
                CheckSmsEnabled();
            }
        }

        private bool CreateNewBindingSource()
        {
            // Resetting first means a failed load leaves no stale binding source for PullData to
            // save from.
            this._bindingSource = null;
            this._authPhoneBindingSource = null;
            this._t1.Clear();
            this._t2.Clear();

            DataRow newRow = this._t1.NewRow();

            object rowParamValue;

            // The enable parameter must be present and not the empty string; the cast expects a
            // string value.
            if (
                (rowParamValue = GetCurrentProfileParameterValue(SmsEnablePropId, ConfigurationParameterCategory.Edit)) ==
                    null || string.Compare((string)rowParamValue, "", false, CultureInfo.InvariantCulture) == 0)
            {
                return false;
            }
            newRow[SmsEnablePropName] = rowParamValue;
            // Login and password are refused only when null; an empty string is accepted.
            if ((rowParamValue = GetCurrentProfileParameterValue(SmsLoginPropId, ConfigurationParameterCategory.Edit)) ==
                null)
            {
                return false;
            }
            newRow[SmsLoginPropName] = rowParamValue;
            if ((rowParamValue = GetCurrentProfileParameterValue(SmsPassPropId, ConfigurationParameterCategory.Edit)) ==
                null)
            {
                return false;
            }
            newRow[SmsPassPropName] = rowParamValue;
            // The row is added only once all three scalar values were found.
            this._t1.Rows.Add(newRow);

            // Created before the phones are read, so if the range comes back null the method
            // returns false with _bindingSource set and _authPhoneBindingSource still null.
            this._bindingSource = new BindingSource(_t1, string.Empty);

            var phones = GetCurrentProfileParameterRange(SmsFirstAuthPhonePropId, SmsLastAuthPhonePropId, ConfigurationParameterCategory.Edit);
            if (phones == null)
            {
                return false;
            }

            foreach (var phone in phones)
            {
                // Each returned value becomes its own row, so the grid shows as many rows as the
                // range returned.
                newRow = this._t2.NewRow();
                newRow[SmsAuthPhonePropName] = phone;
                this._t2.Rows.Add(newRow);
            }

            this._authPhoneBindingSource = new BindingSource(_t2, string.Empty);

            return true;
        }

        /// <summary>
        /// Attached to smsWeekTimeSimpleButton; parameter 273 goes to WeekDayMinutes as text and is
        /// replaced only when the dialog returns OK.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            object param = GetCurrentProfileParameterValue(273, ConfigurationParameterCategory.Edit);
            if (param == null)
            {
                return;
            }
            using (var form = new WeekDayMinutes(param.ToString(), "SMS Week Time"))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    string value = form.GetRowParameterValue();
                    this.SetCurrentProfileParameterValue(273, value, ConfigurationParameterCategory.Edit);
                }
            }
        }

        #endregion
        #region Events

        private void CheckSmsEnabled()
        {
            // Convert.ToInt32 turns a null EditValue into 0, so an unset editor counts as
            // disabled.
            bool enabled = Convert.ToInt32(this.smsEnableLookUpEdit.EditValue) == 1;
            this.smsWeekTimeSimpleButton.Enabled = enabled;
        }

        /// <summary>
        /// Handles EditValueChanged of smsEnableLookUpEdit.
        /// </summary>
        private void smsEnableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckSmsEnabled();

            this.smsWeekTimeSimpleButton.Enabled = (Convert.ToInt32(this.smsEnableLookUpEdit.EditValue) == 1);
        }

        private void lookUpEdit_Width(object sender, EventArgs e)
        {
            // Makes the drop-down exactly as wide as the editor; the cast expects the popup of a
            // LookUpEdit.
            LookUpEdit lookUpEdit = (LookUpEdit)sender;
            DevExpress.XtraEditors.Popup.PopupLookUpEditForm popupWindow =
                (DevExpress.XtraEditors.Popup.PopupLookUpEditForm)lookUpEdit.PopupWindow;
            popupWindow.Width = lookUpEdit.Width;
        }

        private void authPhoneRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            //allow digits, + on first position, backspace. Allow at most 16 characters

            TextEdit txtEdit = sender as TextEdit;
            if (txtEdit == null)
                return;
            // The key is tested against the text it would produce, not just the single character.
            StringBuilder txt = new StringBuilder(txtEdit.Text);

            int length = txtEdit.SelectionLength;
            // Typing over a selection replaces it, so the selected characters are removed first.
            if (length != 0)
            {
                int start = txtEdit.SelectionStart;
                //We simulate deleting the selection
                txt.Remove(start, length);
            }

            // simulate typing
            txt.Insert(txtEdit.SelectionStart, e.KeyChar);

            //The new simulated text is valid phone number no matter its length
            Match phoneNumberMatch = PhoneNumberInputRegex.Match(txt.ToString());
            //Allow only a proper format and backspace, as it does not trigger IsInputKey event
            if (!phoneNumberMatch.Success && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        private void authPhoneNumbersGridView_CustomDrawRowIndicator(object sender,
            RowIndicatorCustomDrawEventArgs e)
        {
            // Negative handles are special rows such as the new-item row; they keep the default
            // indicator.
            if (e.RowHandle < 0)
            {
                return;
            }
            // Pads row numbers to the digit count of RowCount; with 10 rows the format is
            // "{0:D2}", so the first row shows "01".
            string format = "{0:D" +
                            this.authPhoneNumbersGridView.RowCount.ToString(CultureInfo.InvariantCulture).Length +
                            "}";
            e.Info.DisplayText = string.Format(format, e.RowHandle + 1);
        }

        private void authPhoneNumbersGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // An empty value passes, so a slot can be cleared; anything else must match
            // PhoneNumberRegex, e.g. "12+3" is refused.
            string str = e.Value.ToString();
            Match phoneNumberMatch = PhoneNumberRegex.Match(str);
            //Allow only digits fro phone number in case of + its at first position only
            if (str.Length > 0 && !phoneNumberMatch.Success)
            {
                e.Valid = false;
                e.ErrorText = "Entered phone number does not meet the standard";
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout; it also sets MaxLength 5 on login and password and attaches
        /// the button, lookup and grid event handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmsPanel));
            this.phoneNumErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.smsWeekTimeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.loginTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.passwordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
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
            this.authPhoneRepositoryItemTextEdit.MaxLength = MaxPhoneInputLen;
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
    }
}
