/*
 * Edits phone numbers that are stored in device parameter 150 as one comma-separated string.
 * CreateNewBindingSource splits that string into exactly ten rows of a reused DataTable, which is
 * bound to a one-column grid. PullData joins the rows back with commas, strips every '+', and
 * writes the result to the same parameter. Key presses and cell validation together keep each cell
 * either empty or an optional '+' followed by digits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace tavl.FM4Configuration.FM34
{
    public partial class SmsEventsNumbersPanel : ConfigurationPanel
    {
        /// <summary>
        /// The table is created once and only cleared and refilled, so AuthPhoneDataTable always
        /// returns this same instance.
        /// </summary>
        private readonly DataTable _dataTable = null;
        private BindingSource _authPhoneBindingSource = null;
        private const int MaxPhoneInputLength = 16;
        private static readonly Regex PhoneNumberInputRegex = new Regex(@"^\+?(\d+)?$", RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private static readonly Regex PhoneNumberRegex = new Regex(@"^\+?\d+$", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private const int SmsAuthorizedPhoneId = 150;
        private const string SmsAuthorizedPhoneName = "SmsAuthNumber";

        public SmsEventsNumbersPanel()
        {
            InitializeComponent();

            _dataTable = new DataTable { Locale = CultureInfo.InvariantCulture };
            _dataTable.Columns.Add("Nr", typeof(int));
            _dataTable.Columns.Add(SmsAuthorizedPhoneName, typeof(string));
            authPhoneGridColumn.FieldName = SmsAuthorizedPhoneName;
            authPhoneGridColumn.Name = SmsAuthorizedPhoneName;
            authPhoneGridColumn.Caption = Properties.Resources.Authorized_Phone_Numbers;
            authPhoneGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            authPhoneRepositoryItemTextEdit.MaxLength = MaxPhoneInputLength;
            authPhoneNumbersGridView.IndicatorWidth = 40;


            authPhoneRepositoryItemTextEdit.KeyPress += authPhoneRepositoryItemTextEdit_KeyPress;
        }

        public override void PullData()
        {
            base.PullData();

            //check validation.
            if (!(_table == null || (_table != null && _table.Rows.Count == 0 || _authPhoneBindingSource == null)))
            {
                if (_authPhoneBindingSource == null)
                    return;

                _authPhoneBindingSource.EndEdit();
                var authPhone = "";

                authPhoneNumbersGridView.PostEditor();

                for (var i = 0; i < _authPhoneBindingSource.Count; i++)
                {
                    var row = (DataRowView)_authPhoneBindingSource[i];
                    var phone = row[SmsAuthorizedPhoneName] as string;
                    // A null cell becomes an empty slot and "+123" is stored as "123". Empty slots
                    // still add a comma, which keeps every number in its position.
                    phone = phone != null ? phone.Replace("+", "") : String.Empty;
                    authPhone += String.Format("{0},", phone);
                }
                // This drops the trailing comma: rows "123", "" and "45" give "123,,45," and then
                // "123,,45".
                authPhone = authPhone.Remove(authPhone.Length - 1);
                SetCurrentStatusParameterValue(SmsAuthorizedPhoneId, authPhone, Telleza.Common.ConfigurationParameterCategory.DeviceExpansion);
            }
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // The grid is detached before the table is cleared and refilled. It stays unbound if
            // no parameter value exists.
            authPhoneNumbersGridControl.DataSource = null;
            if (CreateNewBindingSource())
            {
                authPhoneNumbersGridControl.DataSource = _authPhoneBindingSource;
                SetIndicatorWidth(authPhoneNumbersGridView);
            }
        }

        private bool CreateNewBindingSource()
        {
            _authPhoneBindingSource = null;
            _dataTable.Clear();
            //pull the phone numbers, fill the datatable and create a bindingsource
            object phoneNumbers;
            // A null parameter value leaves the binding source null, so SetDataBindings leaves the
            // grid empty.
            if ((phoneNumbers = GetCurrentStatusParameterValue(SmsAuthorizedPhoneId, Telleza.Common.ConfigurationParameterCategory.DeviceExpansion)) == null)
                return false;

            var phoneNumber = phoneNumbers.ToString().Split(new[] { ',' });
            // This always builds ten rows. For "11,22", rows 0 and 1 get "11" and "22", indices
            // past the split array throw and are caught as empty strings, and entries past the
            // tenth are ignored.
            for (int i = 0; i < 10; i++)
            {
                object stringObject;
                try
                {
                    stringObject = phoneNumber[i];
                }
                catch
                {
                    stringObject = "";
                }
                var row = _dataTable.NewRow();
                row["Nr"] = i;
                row[SmsAuthorizedPhoneName] = stringObject;
                _dataTable.Rows.Add(row);
            }

            _authPhoneBindingSource = new BindingSource(_dataTable, String.Empty);
            return true;
        }


        public DataTable AuthPhoneDataTable
        {
            get { return _dataTable; }
        }

        private void authPhoneNumbersGridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;

            // The 1-based row number is padded to the digit count of RowCount. With 10 rows the
            // format is {0:D2}, so the first row reads 01.
            var rowIndicatorFormatString = "{0:D" + authPhoneNumbersGridView.RowCount.ToString().Length + "}";
            e.Info.DisplayText = String.Format(rowIndicatorFormatString, e.RowHandle + 1);
        }

        private void SetIndicatorWidth(GridView gridView)
        {
            if (gridView.RowCount <= 0) return;

            var rowMaxWidth = gridView.RowCount.ToString().Length;
            // The width grows by 6 pixels per digit: 10 rows have 2 digits, giving 25 + 12 = 37.
            gridView.IndicatorWidth = 25 + rowMaxWidth * 6;
        }

        private void authPhoneRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            var textEdit = sender as TextEdit;
            if (textEdit == null) return;
            // This rebuilds the text as it would be after the key: selected text is removed, then
            // the character is inserted at the caret.
            var sb = new StringBuilder(textEdit.Text);

            var selectionLength = textEdit.SelectionLength;
            if (selectionLength != 0)
            {
                var start = textEdit.SelectionStart;
                sb.Remove(start, selectionLength);
            }
            sb.Insert(textEdit.SelectionStart, e.KeyChar);
            Match match = PhoneNumberInputRegex.Match(sb.ToString());
            // Backspace passes even though inserting it fails the pattern. Any other key that
            // breaks the pattern is swallowed, so typing '+' at the end of "12" gives "12+" and is
            // rejected.
            if (!match.Success && e.KeyChar != (char)Keys.Back)
                e.Handled = true;
        }

        private void authPhoneNumbersGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // An empty cell is accepted and stored as an empty slot.
            if (String.IsNullOrEmpty(e.Value.ToString()))
            {
                e.Value = String.Empty;
                return;
            }
            var str = e.Value.ToString();
            // A lone "+" passes the key filter but fails here, because this pattern needs at least
            // one digit.
            Match match = PhoneNumberRegex.Match(str);

            if (str.Length > 0 && !match.Success)
            {
                e.Valid = false;
                e.ErrorText = "Entered phone number does not meet the standard";
            }
        }
    }
}
