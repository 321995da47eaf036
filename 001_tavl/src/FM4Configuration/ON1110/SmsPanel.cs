/*
 * Edits a device's SMS control settings: an on/off choice, login, password, server phone, a list
 * of authorized phone numbers and a weekly time schedule. SetDataBindings reads the current
 * parameter values into two in-memory tables, one row of scalars and one row per authorized
 * number. It wraps them in binding sources and binds the editors and grid to them. PullData goes
 * the other way: it commits pending edits and writes the table contents back as parameters, with
 * plus signs removed from phone numbers. Key filtering and validation handlers limit phone input,
 * and the week-time button edits its parameter directly through a dialog, bypassing the tables.
 */
namespace tavl.FM4Configuration.ON1110
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Views.Base;
    using Telleza.Common;

    /// <summary>
    /// A <see cref="SmsPanel"/> lets the user configure the SMS control features of
    /// the FM4 devices.
    /// </summary>
    public partial class SmsPanel : ConfigurationPanel
    {
        /// <summary>
        /// Longest phone text the grid editor accepts; it matches the input pattern's limit of a
        /// plus sign with 15 digits, or 16 bare digits.
        /// </summary>
        private const int MaxPhoneInputLen = 16;
        /// <summary>
        /// Each parameter id below pairs with the column name its value is held under in the data
        /// tables.
        /// </summary>
        private const int SmsEnablePropId = 1120;
        private const string SmsEnablePropName = "SmsEnable";
        private const int SmsLoginPropId = 1122;
        private const string SmsLoginPropName = "SmsLogin";
        private const int SmsPassPropId = 1123;
        private const string SmsPassPropName = "SmsPassword";
        private const int SmsServerPhonePropId = 1130;
        private const string SmsServerPhonePropName = "SmsServerPhone";
        /// <summary>
        /// Bounds of the parameter id range that is read and written as one block for the
        /// authorized numbers.
        /// </summary>
        private const int SmsFirstAuthPhonePropId = 1131;
        private const int SmsLastAuthPhonePropId = 1139;
        private const string SmsAuthPhonePropName = "SmsAuthNumber";
        private const int SmsWeekTimeParameterId = 1143;
        /// <summary>
        /// Checked on every keystroke against the text the edit would produce, so partial input
        /// such as "+" or an empty string must match; "+123" and sixteen bare digits pass, "12+3"
        /// fails.
        /// </summary>
        private static readonly Regex PhoneNumberInputRegex = new Regex(@"^(\+?(\d){0,15}|(\d){0,16})$", RegexOptions.CultureInvariant | RegexOptions.Compiled);
        /// <summary>
        /// Checked when a grid cell edit is committed: an optional leading plus, then at least one
        /// digit.
        /// </summary>
        private static readonly Regex PhoneNumberRegex = new Regex(@"^\+?\d+$", RegexOptions.CultureInvariant | RegexOptions.Compiled);
        /// <summary>
        /// Holds the single row of scalar settings bound to the combo box and text boxes.
        /// </summary>
        private readonly DataTable _dataTable1;
        /// <summary>
        /// Holds one row per authorized phone number, shown in the grid.
        /// </summary>
        private readonly DataTable _dataTable2;
        /// <summary>
        /// Rebuilt on each SetDataBindings; stays null when a required parameter value was missing,
        /// which makes PullData return early.
        /// </summary>
        private BindingSource _bindingSource;
        private BindingSource _authPhoneBindingSource;

        public SmsPanel()
        {
            this.InitializeComponent();

            // Key/Value pairs make EditValue the int 0 or 1, matching the int column it is bound
            // to.
            this.smsEnableComboBox.Properties.ValueMember = "Key";
            this.smsEnableComboBox.Properties.DisplayMember = "Value";
            this.smsEnableComboBox.Properties.DataSource = new[]
            {
                new KeyValuePair<int, string>(0, Properties.Resources.Disable),
                new KeyValuePair<int, string>(1, Properties.Resources.Enable),
            };
            this.smsEnableComboBox.Properties.ShowHeader = false;

            this._dataTable1 = new DataTable
            {
                Locale = CultureInfo.InvariantCulture
            };
            this._dataTable1.Columns.Add(SmsEnablePropName, typeof(int));
            this._dataTable1.Columns.Add(SmsLoginPropName, typeof(string));
            this._dataTable1.Columns.Add(SmsPassPropName, typeof(string));
            this._dataTable1.Columns.Add(SmsServerPhonePropName, typeof(string));

            this._dataTable2 = new DataTable
            {
                Locale = CultureInfo.InvariantCulture
            };
            this._dataTable2.Columns.Add(SmsAuthPhonePropName, typeof(string));

            // table 2 col
            this.authPhoneGridColumn.FieldName = SmsAuthPhonePropName;
            this.authPhoneGridColumn.Name = SmsAuthPhonePropName;
            this.authPhoneGridColumn.Caption = Properties.Resources.Authorized_Phone_Numbers;
            this.authPhoneRepositoryItemTextEdit.MaxLength = MaxPhoneInputLen;
            this.authPhoneGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // Starting width; SetIndicatorWidth replaces it once the grid has rows.
            this.authPhoneNumbersGridView.IndicatorWidth = 40;

            // Rejects keystrokes that would turn the cell text into something the input pattern
            // does not match.
            this.authPhoneRepositoryItemTextEdit.KeyPress += this.authPhoneRepositoryItemTextEdit_KeyPress;
        }

        public override void PullData()
        {
            base.PullData();

            // Nothing is written back when the base table is missing or empty, or when bindings
            // were never created.
            if (this._table == null || (this._table != null && this._table.Rows.Count == 0 || this._bindingSource == null))
            {
                return;
            }

            // Commits any pending edit so the row holds the latest control values.
            this._bindingSource.EndEdit();

            var row = (DataRowView)this._bindingSource.Current;
            this.SetCurrentStatusParameterValue(SmsEnablePropId, row[SmsEnablePropName], ConfigurationParameterCategory.Setting);
            this.SetCurrentStatusParameterValue(SmsLoginPropId, row[SmsLoginPropName], ConfigurationParameterCategory.Setting);
            this.SetCurrentStatusParameterValue(SmsPassPropId, row[SmsPassPropName], ConfigurationParameterCategory.Setting);

            // A cleared server phone box leaves no string in the row and is stored as an empty
            // value; the plus sign is stripped before the value is stored.
            var phoneNum = row[SmsServerPhonePropName] as string ?? string.Empty;
            phoneNum = phoneNum.Replace("+", "");
            this.SetCurrentStatusParameterValue(SmsServerPhonePropId, phoneNum, ConfigurationParameterCategory.Setting);

            if (this._authPhoneBindingSource == null)
            {
                return;
            }

            // Commits list edits; PostEditor then pushes the value of the grid's open cell editor
            // into the source before the rows are read.
            this._authPhoneBindingSource.EndEdit();
            var phoneNums = new object[this._authPhoneBindingSource.Count];
            this.authPhoneNumbersGridView.PostEditor();

            // Empty cells become empty strings, so every array slot holds a string; "+123" is
            // stored as "123".
            for (var i = 0; i < this._authPhoneBindingSource.Count; i++)
            {
                row = (DataRowView)this._authPhoneBindingSource[i];
                var pn = row[SmsAuthPhonePropName] as string;
                pn = pn != null ? pn.Replace("+", string.Empty) : string.Empty;
                phoneNums[i] = pn;
            }

            // The whole id range is written from the array in one call.
            this.SetCurrentStatusParameterRange(SmsFirstAuthPhonePropId, SmsLastAuthPhonePropId, phoneNums, ConfigurationParameterCategory.Setting);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // Old bindings are cleared first, because WinForms refuses a second binding on a
            // property that is already bound.
            this.smsEnableComboBox.DataBindings.Clear();
            this.loginTextBox.DataBindings.Clear();
            this.passwordTextBox.DataBindings.Clear();
            this.serverPhoneTextBox.DataBindings.Clear();
            this.authPhoneNumbersGridControl.DataSource = null;

            // When any parameter value is missing, the controls stay unbound and the grid stays
            // empty.
            if (this.CreateNewBindingSource())
            {
                // OnPropertyChanged writes each change into the row at once instead of waiting for
                // validation.
                this.smsEnableComboBox.DataBindings.Add("EditValue", this._bindingSource, SmsEnablePropName, false, DataSourceUpdateMode.OnPropertyChanged);

                var loginBinding = new Binding("Text", this._bindingSource, SmsLoginPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                this.loginTextBox.DataBindings.Add(loginBinding);

                var passBinding = new Binding("Text", this._bindingSource, SmsPassPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                this.passwordTextBox.DataBindings.Add(passBinding);

                var servPhoneBinding = new Binding("Text", this._bindingSource, SmsServerPhonePropName, true, DataSourceUpdateMode.OnPropertyChanged);
                this.serverPhoneTextBox.DataBindings.Add(servPhoneBinding);

                this.authPhoneNumbersGridControl.DataSource = this._authPhoneBindingSource;
                // Sized after the data source is set, so RowCount reflects the loaded numbers.
                this.SetIndicatorWidth(this.authPhoneNumbersGridView);
                this.CheckSmsEnabled();
            }
        }

        /// <summary>
        /// Rebuilds both tables from the current parameter values and returns false at the first
        /// missing value. Both sources are nulled first, so a false result leaves at least the
        /// phone source null.
        /// </summary>
        private bool CreateNewBindingSource()
        {
            this._bindingSource = null;
            this._authPhoneBindingSource = null;

            // Removes old rows so a reload does not append to earlier data.
            this._dataTable1.Clear();
            this._dataTable2.Clear();

            var row = this._dataTable1.NewRow();

            object value;

            value = this.GetCurrentStatusParameterValue(SmsEnablePropId, ConfigurationParameterCategory.Setting);
            if (value == null)
            {
                return false;
            }

            row[SmsEnablePropName] = value;

            value = this.GetCurrentStatusParameterValue(SmsLoginPropId, ConfigurationParameterCategory.Setting);
            if (value == null)
            {
                return false;
            }

            row[SmsLoginPropName] = value;

            value = this.GetCurrentStatusParameterValue(SmsPassPropId, ConfigurationParameterCategory.Setting);
            if (value == null)
            {
                return false;
            }

            row[SmsPassPropName] = value;

            value = this.GetCurrentStatusParameterValue(SmsServerPhonePropId, ConfigurationParameterCategory.Setting);
            if (value == null)
            {
                return false;
            }

            row[SmsServerPhonePropName] = value;
            this._dataTable1.Rows.Add(row);
            // Created before the phone range is read, so a missing range leaves this source set
            // while the phone source stays null and the result is false.
            this._bindingSource = new BindingSource(this._dataTable1, string.Empty);

            var vals = this.GetCurrentStatusParameterRange(SmsFirstAuthPhonePropId, SmsLastAuthPhonePropId, ConfigurationParameterCategory.Setting);
            if (vals == null)
            {
                return false;
            }

            // One grid row per value in the range, in the order returned.
            foreach (var val in vals)
            {
                row = this._dataTable2.NewRow();
                row[SmsAuthPhonePropName] = val;
                this._dataTable2.Rows.Add(row);
            }

            this._authPhoneBindingSource = new BindingSource(this._dataTable2, string.Empty);

            return true;
        }

        /// <summary>
        /// Opens the week-time dialog with the current value as text and writes the dialog's result
        /// back only on OK; with no current value the click does nothing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            var val = this.GetCurrentStatusParameterValue(SmsWeekTimeParameterId, ConfigurationParameterCategory.Setting);
            if (val == null)
            {
                return;
            }

            using (var form = new WeekDayMinutes(val.ToString(), "SMS Week Time"))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    var rowParValue = form.GetRowParameterValue();
                    this.SetCurrentStatusParameterValue(SmsWeekTimeParameterId, rowParValue, ConfigurationParameterCategory.Setting);
                }
            }
        }

        /// <summary>
        /// Enables every direct child of the panel except labels and the combo box; in the designer
        /// those children are the phone grid and the layout table.
        /// </summary>
        private void CheckSmsEnabled()
        {
            foreach (Control control in this.panel.Controls)
            {
                if (control is Label || ReferenceEquals(control, this.smsEnableComboBox))
                {
                    continue;
                }

                control.Enabled = true;
            }
        }

        /// <summary>
        /// Empty text passes; anything else must parse as a long. "+123" passes, while "12a" or a
        /// value beyond the long range cancels validation and keeps focus in the box.
        /// </summary>
        private void serverPhoneTextBox_Validating_1(object sender, CancelEventArgs e)
        {
            var text = this.serverPhoneTextBox.Text;
            if (string.IsNullOrEmpty(text))
            {
                e.Cancel = false;
                return;
            }

            long num;
            e.Cancel = !long.TryParse(text, out num);
        }

        private void authPhoneRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            var editor = sender as DevExpress.XtraEditors.TextEdit;
            if (editor == null)
            {
                return;
            }

            // Builds the text as it would read after this keystroke: the selected text removed,
            // then the character inserted at the caret. For example, "123" with the caret at the
            // end and key 'a' gives "123a", which fails, so the key is swallowed.
            StringBuilder sb = new StringBuilder(editor.Text);
            if (editor.SelectionLength > 0)
            {
                sb.Remove(editor.SelectionStart, editor.SelectionLength);
            }

            sb.Insert(editor.SelectionStart, e.KeyChar);

            var match = PhoneNumberInputRegex.Match(sb.ToString());

            // Backspace (char 8) is always let through, since inserting it never yields a matching
            // text.
            if (!(match.Success || e.KeyChar == 8))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any change of the on/off choice reapplies the enabled state of the panel's controls.
        /// </summary>
        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            this.CheckSmsEnabled();
        }

        private void authPhoneNumbersGridView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Negative handles are not data rows; they keep their default display.
            if (e.RowHandle < 0)
            {
                return;
            }

            // Pads row numbers to the digit count of the row total: with 12 rows the format is
            // "{0:D2}", so the first row shows "01".
            string formatString = "{0:D" + this.authPhoneNumbersGridView.RowCount.ToString(CultureInfo.InvariantCulture).Length + "}";
            e.Info.DisplayText = string.Format(formatString, e.RowHandle + 1);
        }

        private void SetIndicatorWidth(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // set the width of the indicator column
            if (gridView.RowCount > 0)
            {
                // Adds 6 pixels per digit to a 25 pixel base: 12 rows give 25 + 2*6 = 37. With no
                // rows the width is left unchanged.
                gridView.IndicatorWidth = 25 + gridView.RowCount.ToString(CultureInfo.InvariantCulture).Length * 6;
            }
        }

        private void authPhoneNumbersGridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            var enteredText = e.Value.ToString();
            var match = PhoneNumberRegex.Match(enteredText);
            // Empty text is accepted, so a number can be cleared; otherwise a failed match blocks
            // the edit and shows the error text.
            if (enteredText.Length > 0 && !match.Success)
            {
                e.Valid = false;
                e.ErrorText = "Entered phone number does not meet the standard";
            }
        }
    }
}
