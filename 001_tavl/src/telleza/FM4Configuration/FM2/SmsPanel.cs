/*
 * Edits the device's SMS settings: an enable flag, a timeout, a login, a password, a server phone
 * and a list of authorised phone numbers held under a range of parameter IDs. SetDataBindings
 * reads the parameters into two DataTables and binds the tab controls to them through two
 * BindingSources. t1 holds one row for the scalar settings and t2 holds one row per authorised
 * number. PullData later commits pending edits and writes the bound values back under the same
 * IDs. Phone input is checked against PhoneNumberRegex as the user leaves a field, and failures
 * are shown through phoneNumErrorProvider.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using tavl.FM4Configuration;
using tavl;
using Properties = tavl.Properties;

namespace telleza.FM4Configuration.FM2
{
    public partial class SmsPanel : ConfigurationPanel
    {
        /// <summary>
        /// Limits how many characters a user can type into a grid phone cell;
        /// authPhoneNumbersDataGridView_ColumnAdded applies it to text columns.
        /// </summary>
        private const int MAX_PHONE_INPUT_LEN = 16;

        /// <summary>
        /// Each setting pairs a device parameter ID with the DataTable column name it is bound
        /// through.
        /// </summary>
        private const int SMSENABLE_PROP_ID = 1250;
        private const string SMSENABLE_PROP_NAME = "SmsEnable";
        private const int SMSTIMEOUT_PROP_ID = 1251;
        private const string SMSTIMEOUT_PROP_NAME = "SmsTimeout";
        private const int SMSLOGIN_PROP_ID = 1252;
        private const string SMSLOGIN_PROP_NAME = "SmsLogin";
        private const int SMSPASS_PROP_ID = 1253;
        private const string SMSPASS_PROP_NAME = "SmsPassword";
        private const int SMSSERVERPHONE_PROP_ID = 1260;
        private const string SMSSERVERPHONE_PROP_NAME = "SmsServerPhone";
        /// <summary>
        /// The authorised numbers run from this ID up to SMSLASTAUTHPHONE_PROP_ID and are read and
        /// written together as one range.
        /// </summary>
        private const int SMSFIRSTAUTHPHONE_PROP_ID = 1261;
        private const int SMSLASTAUTHPHONE_PROP_ID = 1269;
        private const string SMSAUTHPHONE_PROP_NAME = "SmsAuthNumber";
        /// <summary>
        /// Accepts an optional leading plus followed by one or more digits and nothing else: "+123"
        /// and "123" match, while "+", "12 34" and "12-34" do not.
        /// </summary>
        private static readonly Regex PhoneNumberRegex = new Regex(@"^\+?\d+$", RegexOptions.Compiled|RegexOptions.CultureInvariant);
        /// <summary>
        /// t1 holds one row of scalar settings, all stored as strings, and t2 holds one row per
        /// authorised number; both are created once and refilled by CreateNewBindingSource.
        /// </summary>
        private DataTable t1;
        private DataTable t2;
        /// <summary>
        /// Both stay null until CreateNewBindingSource has loaded their parameters; PullData checks
        /// for null and skips writing when nothing was loaded.
        /// </summary>
        private BindingSource _bindingSource;
        private BindingSource _authPhoneBindingSource;

        #region Constructors

        public SmsPanel()
        {
            InitializeComponent();

            // Without this the grid would generate its own column for t2 alongside the one built
            // below.
            authPhoneNumbersDataGridView.AutoGenerateColumns = false;
            // Overrides the designer's true setting on both tab pages.
            tabControl.TabPages[0].UseVisualStyleBackColor = false;
            tabControl.TabPages[1].UseVisualStyleBackColor = false;

            t1 = new DataTable {Locale = CultureInfo.InvariantCulture};
            t1.Columns.Add(SMSENABLE_PROP_NAME, typeof(String));
            t1.Columns.Add(SMSTIMEOUT_PROP_NAME, typeof(String));
            t1.Columns.Add(SMSLOGIN_PROP_NAME, typeof(String));
            t1.Columns.Add(SMSPASS_PROP_NAME, typeof(String));
            t1.Columns.Add(SMSSERVERPHONE_PROP_NAME, typeof(String));

            t2 = new DataTable {Locale = CultureInfo.InvariantCulture};
            t2.Columns.Add(SMSAUTHPHONE_PROP_NAME, typeof(String));

            authPhoneNumbersDataGridView.AutoGenerateColumns = false;
            // Adding the column raises ColumnAdded, which InitializeComponent has already hooked,
            // so this column gets the MAX_PHONE_INPUT_LEN limit; Fill mode stretches it across the
            // grid and DataPropertyName ties it to the t2 column.
            var column = new DataGridViewTextBoxColumn();
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.DataPropertyName = SMSAUTHPHONE_PROP_NAME;
            column.Name = SMSAUTHPHONE_PROP_NAME;
            column.HeaderText = Properties.Resources.SmsConfig_PhoneNumbers;
            authPhoneNumbersDataGridView.Columns.Add(column);
        }

        #endregion

        /// <summary>
        /// Get values from the GUI elements and update the central storage.
        /// </summary>
        public override void PullData()
        {
            base.PullData();

            // Nothing is written when the base table is missing or empty, or when the last load
            // built no binding source.
            if (_table == null || ((_table != null && _table.Rows.Count == 0) || _bindingSource == null))
            {
                return;
            }

            // Commits any pending edit so the row view holds the latest control values before it
            // is read.
            _bindingSource.EndEdit();

            // t1 has exactly one row, so Current is that row.
            DataRowView drv1 = (DataRowView) _bindingSource.Current;

            SetCurrentStatusParameterValue(SMSENABLE_PROP_ID, drv1[SMSENABLE_PROP_NAME]);
            SetCurrentStatusParameterValue(SMSTIMEOUT_PROP_ID, drv1[SMSTIMEOUT_PROP_NAME]);
            SetCurrentStatusParameterValue(SMSLOGIN_PROP_ID, drv1[SMSLOGIN_PROP_NAME]);
            SetCurrentStatusParameterValue(SMSPASS_PROP_ID, drv1[SMSPASS_PROP_NAME]);
            SetCurrentStatusParameterValue(SMSSERVERPHONE_PROP_ID, drv1[SMSSERVERPHONE_PROP_NAME]);

            // This is null when the scalar values loaded but the phone range did not; the five
            // settings above are still written in that case.
            if (_authPhoneBindingSource == null)
            {
                return;
            }

            _authPhoneBindingSource.EndEdit();

            // The array is sized before the loop; because the grid lets users neither add nor
            // delete rows, the count stays the number of rows in t2.
            var phoneNumsArray = new object[_authPhoneBindingSource.Count];

            // Commits an edit still open in a grid cell before the rows are read.
            authPhoneNumbersDataGridView.EndEdit();
            for (int i = 0; i < _authPhoneBindingSource.Count; i ++)
            {
                drv1 = (DataRowView) _authPhoneBindingSource[i];
                phoneNumsArray[i] = drv1[SMSAUTHPHONE_PROP_NAME];
            }
            // The numbers go back in grid row order, with the first row written to
            // SMSFIRSTAUTHPHONE_PROP_ID.
            SetCurrentStatusParameterRange(SMSFIRSTAUTHPHONE_PROP_ID,  SMSLASTAUTHPHONE_PROP_ID, phoneNumsArray);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // Old bindings are removed first because this method can run more than once, and
            // adding a second binding to the same control property throws.
            enabledCheckBox.DataBindings.Clear();
            timeoutNumericUpDown.DataBindings.Clear();
            loginTextBox.DataBindings.Clear();
            passwordTextBox.DataBindings.Clear();
            serverPhoneTextBox.DataBindings.Clear();
            authPhoneNumbersDataGridView.DataSource = null;

            // When any parameter is missing, the controls stay unbound and the grid stays empty.
            if (CreateNewBindingSource())
            {
                // Checkbox
                var binding = new Binding("Checked", _bindingSource, SMSENABLE_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                binding.Parse += OnOffCheckboxBinding_Parse;
                binding.Format += OnOffCheckboxBinding_Format;
                enabledCheckBox.DataBindings.Add(binding);

                // Numeric
                Binding binding2 = new Binding("Value",  _bindingSource, SMSTIMEOUT_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                timeoutNumericUpDown.DataBindings.Add(binding2);

                // Text
                Binding binding3 = new Binding("Text",  _bindingSource, SMSLOGIN_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                loginTextBox.DataBindings.Add(binding3);

                // Password
                Binding binding4 = new Binding("Text", _bindingSource, SMSPASS_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                passwordTextBox.DataBindings.Add(binding4);

                // Server phone
                Binding binding5 = new Binding("Text",  _bindingSource, SMSSERVERPHONE_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                serverPhoneTextBox.DataBindings.Add(binding5);

                authPhoneNumbersDataGridView.DataSource = _authPhoneBindingSource;
            }
        }

        private bool CreateNewBindingSource()
        {
            // Both sources are reset first, so a failed load leaves them null and PullData writes
            // nothing.
            _bindingSource = null;
            _authPhoneBindingSource = null;

            t1.Clear();
            t2.Clear();

            DataRow row1 = t1.NewRow();

            object val;
            // Stops at the first parameter that comes back null; the row is then never added and
            // t1 stays empty.
            if ((val = GetCurrentStatusParameterValue(SMSENABLE_PROP_ID)) == null)
            {
                return false;
            }
            row1[SMSENABLE_PROP_NAME] = val;
            if ((val = GetCurrentStatusParameterValue(SMSTIMEOUT_PROP_ID)) == null)
            {
                return false;
            }
            row1[SMSTIMEOUT_PROP_NAME] = val;
            if ((val = GetCurrentStatusParameterValue(SMSLOGIN_PROP_ID)) == null)
            {
                return false;
            }
            row1[SMSLOGIN_PROP_NAME] = val;
            if ((val = GetCurrentStatusParameterValue(SMSPASS_PROP_ID)) == null)
            {
                return false;
            }
            row1[SMSPASS_PROP_NAME] = val;
            if ((val = GetCurrentStatusParameterValue(SMSSERVERPHONE_PROP_ID)) == null)
            {
                return false;
            }
            row1[SMSSERVERPHONE_PROP_NAME] = val;
            t1.Rows.Add(row1);
            // This is set before the phone range is read, so a missing range leaves this source
            // set even though the method returns false.
            _bindingSource = new BindingSource(t1, String.Empty);

            var phoneNums = GetCurrentStatusParameterRange(SMSFIRSTAUTHPHONE_PROP_ID,  SMSLASTAUTHPHONE_PROP_ID);
            if (phoneNums == null)
            {
                return false;
            }

            // Each returned value becomes one grid row, in range order.
            foreach (var phoneNum in phoneNums)
            {
                var drow = t2.NewRow();

                drow[SMSAUTHPHONE_PROP_NAME] = phoneNum;

                t2.Rows.Add(drow);
            }
            _authPhoneBindingSource = new BindingSource(t2, String.Empty);

            return true;
        }

        private void authPhoneNumbersDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Empty cells are allowed and skip the format check.
            if (e.FormattedValue == null || string.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                return;
            }

            // Cancelling keeps the user in the cell until the value matches; the error icon is
            // placed on topLabel, not on the grid.
            if (!PhoneNumberRegex.IsMatch(e.FormattedValue.ToString()))
                e.Cancel = true;

            if (e.Cancel)
            {
                phoneNumErrorProvider.SetError(topLabel, Properties.Resources.NotValidPhoneNumEntered);
            }
        }

        private void authPhoneNumbersDataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Clears every error the provider shows, including one set by the server phone check.
            phoneNumErrorProvider.Clear();
        }

        private void serverPhoneTextBox_Validating(object sender, CancelEventArgs e)
        {
            // The trimmed text is tested, so surrounding spaces do not fail the check; an empty
            // field is accepted.
            string str = serverPhoneTextBox.Text.Trim();
            if (string.IsNullOrEmpty(str))
            {
                return;
            }

            if (!PhoneNumberRegex.IsMatch(str))
            {
                phoneNumErrorProvider.SetError(serverPhoneTextBox, Properties.Resources.NotValidPhoneNumEntered);
                // Cancelling keeps focus in the text box until a matching number or an empty value
                // is entered.
                e.Cancel = true; 
            }
        }

        private void serverPhoneTextBox_Validated(object sender, EventArgs e)
        {
            phoneNumErrorProvider.Clear();
        }

        private void authPhoneNumbersDataGridView_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // Only text columns have MaxInputLength; other column types are left unchanged.
            var textBoxColumn = e.Column as DataGridViewTextBoxColumn;
            if (textBoxColumn != null)
            {
                textBoxColumn.MaxInputLength = MAX_PHONE_INPUT_LEN;
            }
        }
    }
}
