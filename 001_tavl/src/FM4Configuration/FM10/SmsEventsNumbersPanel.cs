/*
 * Edits up to ten SMS phone numbers that are stored as one comma-separated dynamic parameter (id
 * 150). SetDataBindings splits the stored value into a ten-row DataTable and shows it in a grid.
 * The keystroke and validation handlers keep each cell to digits, and PullData joins the rows back
 * into one string and writes it to the same parameter. PullData writes nothing until
 * SetDataBindings has built the binding source.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Telleza.Common;

namespace tavl.FM4Configuration.FM10
{
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public partial class SmsEventsNumbersPanel : ConfigurationPanel
    {
        #region Fields
        private const int MaxPhoneInputLen = 16;
        private static readonly Regex PhoneNumberInputRegex;
        private static readonly Regex PhoneNumberRegex;
        private readonly DataTable _t2;

        private const int SmsPhonePropId = 150;
        private const string SmsAuthPhonePropName = "SmsAuthNumber";
        #endregion

        #region Constructors and destructor
        static SmsEventsNumbersPanel()
        {
            // The input pattern accepts zero to sixteen digits and nothing else, so a partly typed
            // number still passes. The second pattern accepts any run of digits and is used when a
            // finished cell value is validated.
            PhoneNumberInputRegex = new Regex(@"^(?!\+)(\d{0,16})$", RegexOptions.CultureInvariant | RegexOptions.Compiled);
            PhoneNumberRegex = new Regex(@"^(?!\+)\d*$", RegexOptions.CultureInvariant | RegexOptions.Compiled);
        }

        public SmsEventsNumbersPanel()
        {
            InitializeComponent();

            // Column 0 holds the row index. The second column holds the number text and has the
            // same name as the grid column's FieldName, which is how the grid binds to it.
            _t2 = new DataTable { Locale = CultureInfo.InvariantCulture };
            _t2.Columns.Add("Nr", typeof(int));
            _t2.Columns.Add(SmsAuthPhonePropName, typeof(String));

            authPhoneGridColumn.FieldName = SmsAuthPhonePropName;
            authPhoneGridColumn.Name = SmsAuthPhonePropName;
            authPhoneGridColumn.Caption = Properties.Resources.SmsConfig_PhoneNumbers;
            authPhoneGridColumn.OptionsColumn.AllowSort = DefaultBoolean.False;

            authPhoneRepositoryItemTextEdit.MaxLength = MaxPhoneInputLen;
            authPhoneNumbersGridView.IndicatorWidth = 40;

            authPhoneRepositoryItemTextEdit.KeyPress += new KeyPressEventHandler(authPhoneRepositoryItemTextEdit_KeyPress);

        }
        private BindingSource _authPhoneBindingSource = null;
        #endregion

        #region Base members overriden

        public override void PullData()
        {
            base.PullData();
            // Nothing is written when the inherited table is missing or empty, or when no binding
            // source was built; in those cases the parameter keeps its old value.
            if(_table == null || (_table !=null && _table.Rows.Count == 0 || _authPhoneBindingSource == null))
            {
                return;
            }
            if (_authPhoneBindingSource == null) return;
            _authPhoneBindingSource.EndEdit();

            String strPhone = "";

            // Commits the value still in the grid's active cell editor, so a number that is being
            // typed is included in the loop.
            authPhoneNumbersGridView.PostEditor();
            for (int irow = 0; irow < _authPhoneBindingSource.Count; ++irow)
            {
                DataRowView rowView = (DataRowView)_authPhoneBindingSource[irow];
                String strName = rowView["SmsAuthNumber"] as String;
                // A null cell becomes an empty entry and any '+' is removed. For example, rows
                // "123", "" and "45" give "123,,45,", and the trailing comma is then cut.
                strName = strName != null ? strName.Replace("+", "") : string.Empty;
                strPhone += String.Format("{0},", strName);
            }

            strPhone = strPhone.Remove(strPhone.Length - 1);

            SetCurrentStatusParameterValue(SmsPhonePropId, strPhone, ConfigurationParameterCategory.Dynamic);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // The grid is detached before the table is cleared and refilled. It stays detached if
            // the parameter has no value.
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
            _t2.Clear();

            object authPhonePropValue;
            if ((authPhonePropValue = GetCurrentStatusParameterValue(SmsPhonePropId, ConfigurationParameterCategory.Dynamic)) == null) return false;

            String[] phoneNumbers = authPhonePropValue.ToString().Split(',');

            // Always builds exactly ten rows. Missing entries become empty strings through the
            // catch on the out-of-range index, and entries after the tenth are dropped; for
            // example, "111,222" fills rows 0 and 1 and leaves rows 2–9 empty.
            for (int i = 0; i < 10; ++i)
            {
                object phone;
                try
                {
                    phone = phoneNumbers[i];
                }
                catch
                {
                    phone = "";
                }

                DataRow row = _t2.NewRow();
                row[0] = i;
                row[SmsAuthPhonePropName] = phone;
                _t2.Rows.Add(row);
            }
            _authPhoneBindingSource = new BindingSource(_t2, string.Empty);

            return true;
        }

        public DataTable AuthPhoneDataTable
        {
            get { return _t2; }
        }
        #endregion

        #region Event handlers

        private void authPhoneNumbersGridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0)
            {
                return;
            }

            // Pads row numbers with zeros to the digit count of RowCount. With ten rows the format
            // is {0:D2}, so the first row shows 01; negative handles are skipped above.
            var formatString = "{0:D" + authPhoneNumbersGridView.RowCount.ToString(CultureInfo.InvariantCulture).Length + "}";
            e.Info.DisplayText = String.Format(formatString, e.RowHandle + 1);
        }

        #endregion

        #region Methods

        private void SetIndicatorWidth(GridView gridView)
        {
            if (gridView.RowCount <= 0) return;
            // Starts from 25 pixels and adds 6 pixels per digit of the row count; ten rows give 25
            // + 2*6 = 37.
            gridView.IndicatorWidth = 25 + gridView.RowCount.ToString(CultureInfo.InvariantCulture).Length * 6;
        }

        #endregion

        private void authPhoneRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            var textEdit = sender as TextEdit;
            if (textEdit == null) return;

            // Builds the text as it would be after this key: the selection is removed and the
            // character is inserted at SelectionStart. For example, "123" with "2" selected and
            // '9' typed gives "193".
            var strBuilder = new StringBuilder(textEdit.Text);

            var selectedTextLen = textEdit.SelectionLength;
            if (selectedTextLen != 0)
            {
                var strInsertPos = textEdit.SelectionStart;
                strBuilder.Remove(strInsertPos, selectedTextLen);
            }
            strBuilder.Insert(textEdit.SelectionStart, e.KeyChar);

            var match = PhoneNumberInputRegex.Match(strBuilder.ToString());
            // A key is swallowed if it would add a non-digit or a seventeenth digit. Backspace
            // (char 8) is let through even though it fails the pattern, but other control
            // characters are suppressed.
            if (!match.Success && e.KeyChar != 8) e.Handled = true;
        }

        private void authPhoneNumbersGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Value.ToString()))
            {
                e.Value = string.Empty;
                return;
            }

            String str = e.Value.ToString();
            var match = PhoneNumberRegex.Match(str);

            if (str.Length > 0 && !match.Success)
            {
                e.Valid = false;
                e.ErrorText = "Entered phone number does not meet the standard";
            }
        }
    }
}
