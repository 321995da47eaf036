/*
 * Shows the device's SMS-event phone numbers as a fixed list of ten editable grid rows and writes
 * them back to one configuration parameter. SetDataBindings calls CreateNewBindingSource, which
 * splits the stored comma-separated value into the shared table t3 and wraps it in a binding
 * source for the grid. While editing, the KeyPress filter blocks keystrokes that would form a
 * malformed number, and ValidatingEditor checks the finished cell. PullData later walks the same
 * binding source and joins the rows back into one comma-separated string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Telleza.Common;
using tavl.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

namespace tavl.FM4Configuration.FM33
{
    public partial class SmsEventsNumbersPanel : ConfigurationPanel
    {        
        private const int MAX_PHONE_INPUT_LEN = 16;
        /// <summary>
        /// Parameter that holds all ten numbers as one comma-separated string; it is both read and
        /// written here.
        /// </summary>
        private const int SMSEVENTLASTsmsEvent_PROP_ID = 150;
        /// <summary>
        /// Serves as the table column name and the grid column's FieldName, so the grid cell and
        /// PullData reach the same value.
        /// </summary>
        private const string SMSEVENTsmsEvent_PROP_NAME = "SmsEventAuthNumber";              
        
        /// <summary>
        /// Accepts partial input while typing: empty text, a lone "+", or an optional "+" followed
        /// by digits.
        /// </summary>
        private static readonly Regex PhoneNumberInputRegex = new Regex(@"^\+?(\d+)?$", RegexOptions.Compiled | RegexOptions.CultureInvariant);        
        /// <summary>
        /// Stricter check for a finished cell: at least one digit is required, so a lone "+" passes
        /// the key filter but fails here.
        /// </summary>
        private static readonly Regex PhoneNumberRegex = new Regex(@"^\+?\d+$", RegexOptions.Compiled | RegexOptions.CultureInvariant);
              
        /// <summary>
        /// Rebuilt on each data binding; the binding source and the smsEventDataTable property both
        /// expose this same instance.
        /// </summary>
        private DataTable t3;
        BindingSource _smsEventsBindingSource;

        public SmsEventsNumbersPanel()
        {
            InitializeComponent();
            
            t3 = new System.Data.DataTable();
            t3.Locale = System.Globalization.CultureInfo.InvariantCulture;
            t3.Columns.Add("Nr", typeof(int));
            t3.Columns.Add(SMSEVENTsmsEvent_PROP_NAME, typeof(string));
             
            smsEventGridColumn.FieldName = SMSEVENTsmsEvent_PROP_NAME;
            smsEventGridColumn.Name = SMSEVENTsmsEvent_PROP_NAME;
            smsEventGridColumn.Caption = Resources.Authorized_Phone_Numbers;
            smsEventGridColumn.OptionsColumn.AllowSort = DefaultBoolean.False;

            smsEventRepositoryItemTextEdit.MaxLength = MAX_PHONE_INPUT_LEN;

            // Starting width only; SetIndicatorWidth replaces it once the grid has rows.
            smsEventNumbersGridView.IndicatorWidth = 40;
            
            
            smsEventRepositoryItemTextEdit.KeyPress += new KeyPressEventHandler(smsEventRepositoryItemTextEdit_KeyPress);
            ParameterCategory = ConfigurationParameterCategory.CONF_PARAM_CATEGORY_BASIC;
        }

        public override void PullData()
        {
            base.PullData();

            // Data is pulled only after a successful binding, which always leaves ten rows, so the
            // trailing-comma trim below never runs on an empty string.
            if (_table == null || (_table != null && _table.Rows.Count == 0) || _smsEventsBindingSource == null)
            {
                return;
            }
            DataRowView smsEvent = (DataRowView)_smsEventsBindingSource.Current;

            if(_smsEventsBindingSource == null)
            {
                return;
            }
            _smsEventsBindingSource.EndEdit();
           
            string newValue = "";
            // Commits the value of a cell still open in the editor so the loop reads the typed
            // text.
            smsEventNumbersGridView.PostEditor();
            for (var i = 0; i < _smsEventsBindingSource.Count; i++)
            {
                
                smsEvent = (DataRowView)_smsEventsBindingSource[i];
                string num = smsEvent[SMSEVENTsmsEvent_PROP_NAME] as string;
                if (num != null)
                {
                    // The "+" prefix is dropped before storing, so a reloaded number shows without
                    // it.
                    num = num.Replace("+", "");
                }
                else
                {
                    num = string.Empty;
                }
                newValue += string.Format("{0},", num);
            }
            // Removes the last separator: "+123" followed by nine empty rows gives "123" plus nine
            // commas.
            newValue = newValue.Remove(newValue.Length - 1);
            SetCurrentStatusParameterValue(SMSEVENTLASTsmsEvent_PROP_ID, newValue);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            smsEventsNumbersGridControl.DataSource = null;
            if (CreateNewBindingSource())
            {
                smsEventsNumbersGridControl.DataSource = _smsEventsBindingSource;
                SetIndicatorWidth(smsEventNumbersGridView);
            }            
        }

        private bool CreateNewBindingSource()
        {
            _smsEventsBindingSource = null;

            // Clearing first keeps repeated bindings from adding a second set of rows.
            t3.Clear();

            object value = GetCurrentStatusParameterValue(SMSEVENTLASTsmsEvent_PROP_ID);

            if (value == null)
            {
                return false;
            }
            object[] phoneNumbers = value.ToString().Split(new char[] { ',' });

            if (phoneNumbers == null)
            {
                return false;
            }
            DataRow drLastsmsEvents;

            // Always builds exactly ten rows. Reading past the split array throws and is caught,
            // so "111,222" gives rows 0 and 1 filled and rows 2 to 9 empty; entries after the
            // tenth are ignored.
            for (int i = 0; i < 10; i++)
            {
                string num;
                try
                {
                    num = ((string)phoneNumbers[i]);
                }
                catch
                {
                    num = "";
                }

                drLastsmsEvents = t3.NewRow();
                drLastsmsEvents["Nr"] = i;
                drLastsmsEvents[SMSEVENTsmsEvent_PROP_NAME] = num;

                t3.Rows.Add(drLastsmsEvents);
            }
            _smsEventsBindingSource = new BindingSource(t3, String.Empty);

            return true;
        }

        public DataTable smsEventDataTable
        {
            get { return t3; }
        }

        private void smsEventNumbersGridView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Negative handles are not data rows, so they keep the default indicator text.
            if (e.RowHandle < 0)
            {
                return;
            }

            // Zero-pads to the digit count of the row count: with ten rows the format is "{0:D2}",
            // showing "01" to "10".
            string numFormat = "{0:D" + this.smsEventNumbersGridView.RowCount.ToString().Length + "}";
            e.Info.DisplayText = string.Format(numFormat, e.RowHandle + 1);
        }

        /// <summary>
        /// Sets indicator width based on the amound of rows in the gridview.
        /// </summary>
        /// <param name="gridView">GridView control which indicator width needs be be changed.</param>
        private void SetIndicatorWidth(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            if (gridView.RowCount > 0)
            {
                // Ten rows have two digits, giving 25 + 2 * 6 = 37 pixels; with no rows the
                // previous width stays.
                gridView.IndicatorWidth = 25 + gridView.RowCount.ToString().Length * 6;
            }
        }

        private void smsEventRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextEdit textEdit = sender as TextEdit;

            if (textEdit == null)
            {
                return;
            }

            // Builds the text as it would look after this key, replacing any selected text, so the
            // regex judges the result rather than the single character.
            StringBuilder textWithKeyPress = new StringBuilder(textEdit.Text);

            //Support highlighted text. 
            int selectionLenght = textEdit.SelectionLength;

            if (selectionLenght != 0)
            {
                int selectionStart = textEdit.SelectionStart;
                textWithKeyPress.Remove(selectionStart, selectionLenght);
            }

            textWithKeyPress.Insert(textEdit.SelectionStart, e.KeyChar);

            Match matcher = PhoneNumberInputRegex.Match(textWithKeyPress.ToString());
            
            // Backspace is let through even though inserting it makes the text fail the pattern.
            if (!matcher.Success && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void smsEventNumbersGridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // An empty cell is stored as an empty slot and skips the pattern check.
            if (string.IsNullOrEmpty(e.Value.ToString()))
            {
                e.Value = string.Empty;
                return;
            }

            string numberText = e.Value.ToString();
            Match matcher = PhoneNumberRegex.Match(numberText);

            if (numberText.Length > 0 && !matcher.Success)
            {
                e.Valid = false;
                e.ErrorText = "Entered phone number does not meet the standard";
            }
        }
    }
}
