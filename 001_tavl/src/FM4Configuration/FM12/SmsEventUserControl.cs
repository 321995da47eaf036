/*
 * Edits the device's SMS event settings: one row per mapped event, with an enable flag, an index
 * into the authorised phone number list and a message text. SetDataEx builds the list of events
 * shown in the grid, and SetDataBindings reads each event's parameter string into the local table
 * and binds the three editors to it. Focusing a grid row moves the binding position to that
 * event's row. PullData writes every row back as an "enable,index,text" string under the event's
 * parameter ID.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace tavl.FM4Configuration.FM12
{
    public partial class SmsEventUserControl : ConfigurationPanel
    {
        /// <summary>
        /// Working table with one row per shown event. Its EventIndex column holds the device
        /// parameter ID (100 plus the event number), and PullData uses that ID to write the row
        /// back.
        /// </summary>
        DataTable t;
        public BindingSource _bindingSource;

        private const string SMSEVENTINDEX_PROP_NAME = "EventIndex";

        private const int SMSEVENTENABLE_PROP_ID_OFFSET = 0;
        private const string SMSEVENTENABLE_PROP_NAME = "SMSEventEnable";

        private const int SMSNUMBERINDEX_PROP_ID_OFFSET = 1;
        private const string SMSNUMBERINDEX_PROP_NAME = "SMSEventNumberIndex";

        private const int SMSTEXT_PROP_ID_OFFSET = 2;
        private const string SMSTEXT_PROP_NAME = "SMSEventText";

        /// <summary>
        /// Parameter IDs for events run from 100 to 139, one for each of the 40 event numbers 0 to
        /// 39.
        /// </summary>
        private const int SMSEVENTSTART_PROP_ID = 100;
        const int SMSEVENT_COUNT = 40;

        const string SMSAUTHPHONE_PROP_NAME = "SmsAuthNumber";

        /// <summary>
        /// Search key for TableNameIs, which Array.FindIndex calls as a predicate. It is static, so
        /// it must be set right before each search and is shared by every instance.
        /// </summary>
        static string _findTableWithName = "";

        private DataView _dataSourceView;
        private DataView _IOPropertyMappingView;

        private ConfigurationForm _confForm;


        public SmsEventUserControl(ConfigurationForm confForm)
        {
            InitializeComponent();
            _confForm = confForm;

            // The lookup shows the phone number text and stores the "Nr" value, so the event's
            // number index must match a row's Nr.
            numberComboBox.Properties.DisplayMember = SMSAUTHPHONE_PROP_NAME;
            numberComboBox.Properties.ValueMember = "Nr";
            numberComboBox.Properties.ShowHeader = false;
            numberComboBox.Properties.Columns.Add(new LookUpColumnInfo(SMSAUTHPHONE_PROP_NAME));

            t = new DataTable();
            t.Locale = System.Globalization.CultureInfo.InvariantCulture;
            t.Columns.Add(SMSEVENTINDEX_PROP_NAME, typeof(Int32));
            t.Columns.Add(SMSEVENTENABLE_PROP_NAME, typeof(Int32));
            t.Columns.Add(SMSNUMBERINDEX_PROP_NAME, typeof(Int32));
            t.Columns.Add(SMSTEXT_PROP_NAME, typeof(string));
        }

        private BindingSource _smsNumbersBiningSource;
        private DataView eventConfigurationDataView;

        public DataView EventsView
        {
            set
            {
                this.eventConfigurationDataView = value;
            }
        }

        public override void PullData()
        {
            base.PullData();

            // Nothing is written until the parameter table has rows and SetDataBindings has built
            // a binding source.
            if (_table == null || (_table != null && _table.Rows.Count == 0) || _bindingSource == null)
            {
                return;
            }

            // Commits any pending edit from the bound editors into the row before it is
            // serialised.
            _bindingSource.EndEdit();
            _bindingSource.EndEdit();

            for (int i = 0; i < t.Rows.Count; i++)
            {
                // For example, enable 1, number index 2 and text "Hi" become "1,2,Hi".
                string strSMSEvent = string.Format("{0},{1},{2}", t.Rows[i][SMSEVENTENABLE_PROP_NAME], t.Rows[i][SMSNUMBERINDEX_PROP_NAME], t.Rows[i][SMSTEXT_PROP_NAME]);
                SetCurrentStatusParameterValue((int)t.Rows[i][SMSEVENTINDEX_PROP_NAME], strSMSEvent, Telleza.Common.ConfigurationParameterCategory.Main);
            }
        }

        public override void SetDataEx(DataTable[] dataTables)
        {
            base.SetDataEx(dataTables);

            int tableIndex = -1;
            _findTableWithName = "DATASOURCE";
            if ((tableIndex = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                // Sorted by SourceNameId so that ReplaceNameWithDataSourceName can look rows up by
                // that key.
                _dataSourceView = new DataView(dataTables[tableIndex],
                    string.Empty, "SourceNameId", DataViewRowState.CurrentRows);
            }

            _findTableWithName = "FM12IOPROPERTYMAPPING";
            if ((tableIndex = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                // Works on a copy, so the added column and rows do not change the shared table.
                DataTable tempDT = dataTables[tableIndex].Copy();
                tempDT.Columns.Add("Mapped", typeof(Boolean));

                // Adds events 25 to 35 by hand. Each row needs as many values as the copy has
                // columns, including the new Mapped column.
                tempDT.Rows.Add(new object[] { 25, 0, "Green Driving", true });
                tempDT.Rows.Add(new object[] { 26, 0, "OverSpeeding", true });
                tempDT.Rows.Add(new object[] { 27, 0, "Authorized Driving", true });
                tempDT.Rows.Add(new object[] { 28, 0, "Immobilizer", true });
                tempDT.Rows.Add(new object[] { 29, 0, "Trip", true });
                tempDT.Rows.Add(new object[] { 30, 0, "Geo Zone 1", true });
                tempDT.Rows.Add(new object[] { 31, 0, "Geo Zone 2", true });
                tempDT.Rows.Add(new object[] { 32, 0, "Geo Zone 3", true });
                tempDT.Rows.Add(new object[] { 33, 0, "Geo Zone 4", true });
                tempDT.Rows.Add(new object[] { 34, 0, "Geo Zone 5", true });
                tempDT.Rows.Add(new object[] { 35, 0, "Auto Geofence", true });

                foreach (DataRow row in tempDT.Rows)
                {
                    row["Mapped"] = true;
                }

                // The sort on IOProperty lets CreateNewBindingSource use Find with an event
                // number.
                _IOPropertyMappingView = new DataView(tempDT,
                    string.Empty, "IOProperty", DataViewRowState.CurrentRows);

                ReplaceNameWithDataSourceName(_dataSourceView, _IOPropertyMappingView);
            }

            // Stays at the last view that was built if this call found no mapping table.
            this.smsEventGridControl.DataSource = _IOPropertyMappingView;
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // Removes the old bindings first, because SetDataBindings can run again and would
            // otherwise add a second binding to the same property.
            ClearBindings(enabledCheckBox, numberComboBox, textMemoEdit);


            // Controls stay unbound when any event's parameter string fails to parse.
            if (CreateNewBindingSource())
            {
                var b = new Binding("Checked", _bindingSource, SMSEVENTENABLE_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                this.enabledCheckBox.DataBindings.Add(b);

                var bindcomboNumber = new Binding("EditValue", _bindingSource, SMSNUMBERINDEX_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                // The Format and Parse handlers convert between the stored index and the lookup's
                // edit value.
                bindcomboNumber.Format += new ConvertEventHandler(ComboboxBinding_Format);
                bindcomboNumber.Parse += new ConvertEventHandler(ComboboxBinding_Parse);
                this.numberComboBox.DataBindings.Add(bindcomboNumber);

                var bindingText = new Binding("Text", _bindingSource, SMSTEXT_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                this.textMemoEdit.DataBindings.Add(bindingText);
                // The position is set to the row the grid already has focused.
                smsEventGridView_FocusedRowChanged(null, null);
            }
        }

        private bool CreateNewBindingSource()
        {
            // Singleline lets the text group run across line breaks. For example, "1,3,Door open"
            // gives enabled 1, telephoneIndex 3 and smsText "Door open".
            Regex re = new Regex(@"(?<enabled>\d),(?<telephoneIndex>\d+),(?<smsText>.*)", RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.Singleline);

            _bindingSource = null;

            t.Clear();

            for (int i = 0; i < SMSEVENT_COUNT; i++)
            {
                int index = SMSEVENTSTART_PROP_ID + i;

                // Only events whose number appears in the mapping view get a row. When there is no
                // view yet, all 40 events get one.
                if (_IOPropertyMappingView != null && _IOPropertyMappingView.Find(index - SMSEVENTSTART_PROP_ID) == -1)
                {
                    continue;
                }

                DataRow r = t.NewRow();
                object propObj = null;

                if ((propObj = GetCurrentStatusParameterValue(index, Telleza.Common.ConfigurationParameterCategory.Main)) == null)
                {
                    // An event with no stored value starts disabled, with index 0 and a text of
                    // one space.
                    propObj = "0,0, ";
                }

                Match match = re.Match(propObj.ToString());
                r[SMSEVENTINDEX_PROP_NAME] = index;
                if (match.Success)
                {
                    byte tmpByte;
                    if (Byte.TryParse(match.Groups["enabled"].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out tmpByte))
                    {
                        r[SMSEVENTENABLE_PROP_NAME] = tmpByte;
                    }
                    else
                    {
                        // Stops at the first bad value. The binding source stays null, so PullData
                        // writes nothing back.
                        return false;
                    }

                    UInt16 tmpUInt16;
                    if (UInt16.TryParse(match.Groups["telephoneIndex"].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out tmpUInt16))
                    {
                        r[SMSNUMBERINDEX_PROP_NAME] = tmpUInt16;
                    }
                    else
                    {
                        return false;
                    }

                    r[SMSTEXT_PROP_NAME] = match.Groups["smsText"];
                }
                else
                {
                    // A string that does not match the pattern is shown as a disabled event with
                    // empty text.
                    r[SMSEVENTENABLE_PROP_NAME] = 0;
                    r[SMSNUMBERINDEX_PROP_NAME] = 0;
                    r[SMSTEXT_PROP_NAME] = "";
                }

                t.Rows.Add(r);
            }

            // Rows are in ascending event order, the same order as the IOProperty-sorted grid. So
            // the grid's data-source row index lines up with this source's position when the
            // mapped events are distinct and lie within 0 to 39.
            _bindingSource = new BindingSource(t, string.Empty);
            return true;
        }

        static bool TableNameIs(DataTable t)
        {
            if (t == null)
                return false;

            return t.TableName.Equals(_findTableWithName, StringComparison.InvariantCultureIgnoreCase);
        }
      
        private void smsEventGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // A negative handle means no data row is focused, so the position is left alone.
            if (this.smsEventGridView.FocusedRowHandle > -1 && this._bindingSource != null)
            {
                this._bindingSource.Position = this.smsEventGridView.GetFocusedDataSourceRowIndex();
            }
        }

        public void RenewSmsNumbers()
        {
            // Builds a new source over the form's current number table, so the lookup shows
            // numbers added since the last call.
            this._smsNumbersBiningSource = new BindingSource(_confForm.SmsEventsNumbersDataTable, string.Empty);
            if (_smsNumbersBiningSource != null)
            {
                numberComboBox.Properties.DataSource = _smsNumbersBiningSource;
            }
        }

        private void enabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The number and text editors can only be changed while the event is enabled.
            numberComboBox.Enabled = enabledCheckBox.Checked;
            textMemoEdit.Enabled = enabledCheckBox.Checked;
        }
      
    }
}
