/*
 * Edits the SMS settings of the current device profile. Five single values live in a one-row table
 * bound to the check box, numeric box and text boxes, and the authorized numbers live in a second
 * table shown in the grid. SetDataBindings removes the old bindings, refills both tables from the
 * profile through CreateNewBindingSource, and binds the controls only if every value was read.
 * PullData goes the other way: it commits pending edits, then writes each column and the number
 * list back to their profile parameter IDs. Phone entries must match PhoneNumberRegex, and a
 * failed check cancels validation and shows an error until validation passes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using tavl;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration
{
    [ToolboxItem(false)]
    public partial class SmsPanel : ConfigurationPanel
    {
        #region Constants

        /// <summary>
        /// Applied to every text column the grid adds, through the ColumnAdded handler; the grid
        /// then refuses a 17th typed character.
        /// </summary>
        private const int     MAX_PHONE_INPUT_LEN = 16;
        
        /// <summary>
        /// Each ID/name pair links a Device parameter in the profile to the DataTable column that
        /// holds its value while the panel is bound.
        /// </summary>
        private const int     SMSENABLE_PROP_ID = 1250;
        private const string  SMSENABLE_PROP_NAME = "SmsEnable";

        private const int     SMSTIMEOUT_PROP_ID = 1251;
        private const string  SMSTIMEOUT_PROP_NAME = "SmsTimeout";

        private const int     SMSLOGIN_PROP_ID = 1252;
        private const string  SMSLOGIN_PROP_NAME = "SmsLogin";

        private const int     SMSPASS_PROP_ID = 1253;
        private const string  SMSPASS_PROP_NAME = "SmsPassword";

        private const int     SMSSERVERPHONE_PROP_ID = 1260;
        private const string  SMSSERVERPHONE_PROP_NAME = "SmsServerPhone";

        /// <summary>
        /// The authorized numbers use a block of IDs; these are the first and last IDs passed to
        /// the range get and set calls.
        /// </summary>
        private const int     SMSFIRSTAUTHPHONE_PROP_ID = 1261;
        private const int     SMSLASTAUTHPHONE_PROP_ID = 1269;
        private const string  SMSAUTHPHONE_PROP_NAME = "SmsAuthNumber";
        #endregion
        #region Fields

        /// <summary>
        /// Accepts an optional leading '+' and then one or more digits only: "+37060000000" passes,
        /// while "+", "123-45" and " 123" fail.
        /// </summary>
        private static readonly Regex PhoneNumberRegex = new Regex(@"^\+?\d+$", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        /// <summary>
        /// t1 holds exactly one row with a string column per single setting, and t2 holds one row
        /// per authorized number. Both are created once and only cleared on each rebind, so their
        /// columns are defined just here.
        /// </summary>
        private DataTable                  t1;
        private DataTable                  t2;

        /// <summary>
        /// Both are set back to null at the start of every CreateNewBindingSource call.
        /// _bindingSource wraps t1 and _authPhoneBindingSource wraps t2.
        /// </summary>
        private BindingSource              _bindingSource;
        private BindingSource              _authPhoneBindingSource;
        #endregion
        #region Constructors

        public SmsPanel()
        {
            InitializeComponent();
            // Turned off so the grid shows only the column defined below and does not build its
            // own from t2.
            authPhoneNumbersDataGridView.AutoGenerateColumns = false;
            tabControl.TabPages[0].UseVisualStyleBackColor = false;
            tabControl.TabPages[1].UseVisualStyleBackColor = false;
            // creating column definitions
            t1 = new DataTable { Locale = System.Globalization.CultureInfo.InvariantCulture };
            t1.Columns.Add(SMSENABLE_PROP_NAME, typeof(string));
            t1.Columns.Add(SMSTIMEOUT_PROP_NAME, typeof(string));
            t1.Columns.Add(SMSLOGIN_PROP_NAME, typeof(string));
            t1.Columns.Add(SMSPASS_PROP_NAME, typeof(string));
            t1.Columns.Add(SMSSERVERPHONE_PROP_NAME, typeof(string));
            t2 = new DataTable { Locale = System.Globalization.CultureInfo.InvariantCulture };
            t2.Columns.Add(SMSAUTHPHONE_PROP_NAME, typeof(string));
            authPhoneNumbersDataGridView.AutoGenerateColumns = false;
           
            // DataPropertyName matches t2's column so binding fills the cells. Fill stretches it
            // to the grid width. Adding it raises ColumnAdded, which caps the input length.
            DataGridViewColumn column1 = new DataGridViewTextBoxColumn
            {
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                DataPropertyName = SMSAUTHPHONE_PROP_NAME,
                Name = SMSAUTHPHONE_PROP_NAME,
                HeaderText = Resources.SmsConfig_PhoneNumbers
            };
            authPhoneNumbersDataGridView.Columns.Add(column1);
        }
        #endregion

        #region Overridden implementation

        /// <summary>
        /// Calls the base first, then skips all writing when no data is loaded or no bindings were
        /// built.
        /// </summary>
        public override void PullData()
        {
            base.PullData();
            if (_table == null || (_table != null && _table.Rows.Count == 0 || _bindingSource == null))
                return;
            // Commits the current edit so typed values reach the row before they are read.
            _bindingSource.EndEdit();

            // update sms settings
            DataRowView _drv = (DataRowView)_bindingSource.Current;
            // Each column of the single bound row goes to its own Device parameter ID, passed as
            // stored, as a string.
            SetCurrentProfileParameterValue(SMSENABLE_PROP_ID, _drv[SMSENABLE_PROP_NAME], ConfigurationParameterCategory.Device);
            SetCurrentProfileParameterValue(SMSTIMEOUT_PROP_ID, _drv[SMSTIMEOUT_PROP_NAME], ConfigurationParameterCategory.Device);
            SetCurrentProfileParameterValue(SMSLOGIN_PROP_ID, _drv[SMSLOGIN_PROP_NAME], ConfigurationParameterCategory.Device);
            SetCurrentProfileParameterValue(SMSPASS_PROP_ID, _drv[SMSPASS_PROP_NAME], ConfigurationParameterCategory.Device);
            SetCurrentProfileParameterValue(SMSSERVERPHONE_PROP_ID, _drv[SMSSERVERPHONE_PROP_NAME], ConfigurationParameterCategory.Device);

            // update authorized phone numbers
            if (_authPhoneBindingSource == null)
                return;
            _authPhoneBindingSource.EndEdit();
            // Row i of the grid becomes element i, so it goes to the i-th ID from the first ID;
            // three rows give a three-element array.
            object[] values = new object[_authPhoneBindingSource.Count];
            authPhoneNumbersDataGridView.EndEdit();
            for (int i = 0; i < _authPhoneBindingSource.Count; i++)
            {
                _drv = (DataRowView)_authPhoneBindingSource[i];
                values[i] = _drv[SMSAUTHPHONE_PROP_NAME];
            }
            SetCurrentProfileParameterRange(SMSFIRSTAUTHPHONE_PROP_ID, SMSLASTAUTHPHONE_PROP_ID, values, ConfigurationParameterCategory.Device);
        }

        /// <summary>
        /// Removes every existing binding and detaches the grid before rebuilding, because
        /// CreateNewBindingSource replaces the binding sources the controls would still point at.
        /// If the rebuild fails, the controls stay unbound.
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();
            enabledCheckBox.DataBindings.Clear();
            timeoutNumericUpDown.DataBindings.Clear();
            loginTextBox.DataBindings.Clear();
            passwordTextBox.DataBindings.Clear();
            serverPhoneTextBox.DataBindings.Clear();            
            authPhoneNumbersDataGridView.DataSource = null;

            if (CreateNewBindingSource())
            {
                // Checked is a bool while the column holds a string, so the Parse and Format
                // handlers convert in each direction. OnPropertyChanged writes each click into the
                // row at once.
                Binding b = new Binding("Checked", _bindingSource, SMSENABLE_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                b.Parse += OnOffCheckboxBinding_Parse;
                b.Format += OnOffCheckboxBinding_Format;
                enabledCheckBox.DataBindings.Add(b);

                // The decimal Value is converted to and from the string column through formatting;
                // the designer caps it at 65535.
                b = new Binding("Value", _bindingSource, SMSTIMEOUT_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                timeoutNumericUpDown.DataBindings.Add(b);

                b = new Binding("Text", _bindingSource, SMSLOGIN_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                loginTextBox.DataBindings.Add(b);

                b = new Binding("Text", _bindingSource, SMSPASS_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                passwordTextBox.DataBindings.Add(b);

                b = new Binding("Text", _bindingSource, SMSSERVERPHONE_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                serverPhoneTextBox.DataBindings.Add(b);

                // The grid is bound last, to the authorized-number table.
                authPhoneNumbersDataGridView.DataSource = _authPhoneBindingSource;
            }
        }

        /// <summary>
        /// Reads each single setting in turn and returns false at the first null; it then reads the
        /// number range. _bindingSource is created before the range is read, so a null range leaves
        /// _bindingSource set and _authPhoneBindingSource null. True means both tables are filled.
        /// </summary>
        private bool CreateNewBindingSource()
        {
            _bindingSource = null;
            _authPhoneBindingSource = null;
            // Clear drops rows only and keeps the columns from the constructor.
            t1.Clear();
            t2.Clear();

            // entries
            DataRow drow = t1.NewRow();
            object     value;

            // Returning here leaves t1 empty, because the row is added only after all five values
            // are read.
            if ((value = GetCurrentProfileParameterValue(SMSENABLE_PROP_ID, ConfigurationParameterCategory.Device)) == null)
                return false;
            
            drow[SMSENABLE_PROP_NAME] = value;

            if ((value = GetCurrentProfileParameterValue(SMSTIMEOUT_PROP_ID, ConfigurationParameterCategory.Device)) == null)
                return false;
            drow[SMSTIMEOUT_PROP_NAME] = value;

            if ((value = GetCurrentProfileParameterValue(SMSLOGIN_PROP_ID, ConfigurationParameterCategory.Device)) == null)
                return false;
            drow[SMSLOGIN_PROP_NAME] = value;

            if ((value = GetCurrentProfileParameterValue(SMSPASS_PROP_ID, ConfigurationParameterCategory.Device)) == null)
                return false;
            drow[SMSPASS_PROP_NAME] = value;

            if ((value = GetCurrentProfileParameterValue(SMSSERVERPHONE_PROP_ID, ConfigurationParameterCategory.Device)) == null)
                return false;
            drow[SMSSERVERPHONE_PROP_NAME] = value;

            t1.Rows.Add(drow);

            // binding source with the configuration data
            _bindingSource = new BindingSource(t1, String.Empty);

            // authorized phone numbers
            object[] values = GetCurrentProfileParameterRange(SMSFIRSTAUTHPHONE_PROP_ID, SMSLASTAUTHPHONE_PROP_ID, ConfigurationParameterCategory.Device);
            if (values == null)
                return false;

            // Adds one t2 row per value, in order; an empty array gives an empty grid and still
            // returns true.
            foreach (var v in values)
            {
                drow = t2.NewRow();
                drow[SMSAUTHPHONE_PROP_NAME] = v;
                t2.Rows.Add(drow);
            }
            // binding source with the configuration data
            _authPhoneBindingSource = new BindingSource(t2, String.Empty);
            return true;
        }
        #endregion

        /// <summary>
        /// Empty cells are accepted. Any other text that fails the pattern cancels validation,
        /// which keeps the user in the cell, and the error is shown beside topLabel.
        /// </summary>
        private void authPhoneNumbersDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.FormattedValue == null || String.IsNullOrEmpty(e.FormattedValue.ToString()))
                return;
            if (!PhoneNumberRegex.IsMatch(e.FormattedValue.ToString()))
                e.Cancel = true;
            if (e.Cancel)
                phoneNumErrorProvider.SetError(topLabel, Resources.NotValidPhoneNumEntered);
        }

        /// <summary>
        /// Runs only after validation succeeded, and clears the provider's errors on all controls.
        /// </summary>
        private void authPhoneNumbersDataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            phoneNumErrorProvider.Clear();
        }

        /// <summary>
        /// Trimmed before matching, so surrounding spaces are accepted while the bound Text keeps
        /// them; an empty box is accepted.
        /// </summary>
        private void serverPhoneTextBox_Validating(object sender, CancelEventArgs e)
        {
            var phone = serverPhoneTextBox.Text.Trim();
            if (string.IsNullOrEmpty(phone))
                return;

            if (!PhoneNumberRegex.IsMatch(phone))
            {
                phoneNumErrorProvider.SetError(serverPhoneTextBox, Resources.NotValidPhoneNumEntered);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs only when Validating was not cancelled; Clear removes every error this provider
        /// shows, including the grid's.
        /// </summary>
        private void serverPhoneTextBox_Validated(object sender, EventArgs e)
        {
            phoneNumErrorProvider.Clear();
        }

        /// <summary>
        /// Only text box columns get the length cap; other column types pass through unchanged.
        /// </summary>
        private void authPhoneNumbersDataGridView_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            var columnCasted = e.Column as DataGridViewTextBoxColumn;
            if (columnCasted != null)
                columnCasted.MaxInputLength = MAX_PHONE_INPUT_LEN;
        }
    }
}
