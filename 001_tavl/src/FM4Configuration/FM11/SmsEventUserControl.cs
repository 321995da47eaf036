/*
 * Edits the SMS event settings of an FM11 device. A grid lists event sources, and the editors on
 * the right show the enable flag, phone number choice and message text for the event at the
 * focused grid row. SetDataEx fills the grid from a copy of the IO property mapping table, adding
 * rows that depend on the device modification. SetDataBindings then parses each stored event
 * parameter into a row of a private DataTable and binds the editors to it through a BindingSource.
 * Focusing a grid row moves that BindingSource to the position given by the row's IOProperty
 * value, and PullData writes every row back as an "enable,index,text" string.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

using Telleza.Common;

using System.Text.RegularExpressions;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;

namespace tavl.FM4Configuration.FM11
{
    public partial class SmsEventUserControl : ConfigurationPanel
    {
        /// <summary>
        /// Maps the device modification to parameter values; here it supplies the number of SMS
        /// events read in CreateNewBindingSource.
        /// </summary>
        private ParameterIdFetcher _idFetcher;
        private readonly ConfigurationForm _confForm;
        /// <summary>
        /// Name tested by TableNameIs, so it must be set just before each Array.FindIndex call.
        /// Being static, it is shared by every instance of this control.
        /// </summary>
        private static string _findTableWithName = "";
        /// <summary>
        /// One row per SMS event, with the columns added in the constructor. CreateNewBindingSource
        /// clears and refills it, and PullData reads it back.
        /// </summary>
        private readonly DataTable _dataTable;
        /// <summary>
        /// Null until CreateNewBindingSource succeeds; PullData and the focus handler do nothing
        /// while it is null.
        /// </summary>
        private BindingSource _bindingSource;
        private DataView _dataSourceView;
        private DataView _ioPropertyMappingView;

        private const string SmsEventIndexPropName = "EventIndex";
        private const string SmsEventEnablePropName = "SMSEventEnable";
        private const string SmsNumberIndexPropName = "SMSEventNumberIndex";
        private const string SmsTextPropName = "SMSEventText";
        private const int SmsEventStartPropId = -900;
        private const int SmsEventStartPropIdFm1125 = 2000;
        private const string SmsAuthPhonePropName = "SmsAuthNumber";

        private BindingSource _smsNumbersBiningSource;

        public SmsEventUserControl(ConfigurationForm confForm)
        {
            InitializeComponent();

            _confForm = confForm;
            _idFetcher = new ParameterIdFetcher(confForm.ModuleTypeModification);
            // The lookup shows only the SmsAuthNumber column of the numbers table and stores that
            // row's Nr value as its edit value.
            numberComboBox.Properties.DisplayMember = SmsAuthPhonePropName;
            numberComboBox.Properties.ValueMember = "Nr";
            numberComboBox.Properties.ShowHeader = false;
            numberComboBox.Properties.Columns.Add(new LookUpColumnInfo(SmsAuthPhonePropName));

            _dataTable = new DataTable { Locale = System.Globalization.CultureInfo.InvariantCulture };
            _dataTable.Columns.Add(SmsEventIndexPropName, typeof(int));
            _dataTable.Columns.Add(SmsEventEnablePropName, typeof(int));
            _dataTable.Columns.Add(SmsNumberIndexPropName, typeof(int));
            _dataTable.Columns.Add(SmsTextPropName, typeof(string));
        }

        /// <summary>
        /// Writes each event row back to its parameter as enable flag, number index and text joined
        /// by commas, the same layout CreateNewBindingSource parses. Example: a row with EventIndex
        /// -900, enable 1, index 2 and text Alarm stores "1,2,Alarm" under parameter -900.
        /// </summary>
        public override void PullData()
        {
            base.PullData();

            // Nothing is written when the base table is missing or empty, or when no binding
            // source was built.
            if (_table == null || _table != null && _table.Rows.Count == 0 || _bindingSource == null)
                return;

            _bindingSource.EndEdit();
            _bindingSource.EndEdit(); // DataView needs to be called twice, otherwise rows are not getting updated correctly

            for (int i = 0; i < _dataTable.Rows.Count; i++)
            {
                string eventText = string.Format("{0},{1},{2}", _dataTable.Rows[i][SmsEventEnablePropName], _dataTable.Rows[i][SmsNumberIndexPropName], _dataTable.Rows[i][SmsTextPropName]);
                SetCurrentStatusParameterValue((int)_dataTable.Rows[i][SmsEventIndexPropName], eventText, ConfigurationParameterCategory.General);
            }
        }

        /// <summary>
        /// Match predicate for Array.FindIndex. It compares the table name with _findTableWithName
        /// ignoring case, and returns false for null entries in the array.
        /// </summary>
        private static bool TableNameIs(DataTable t)
        {
            if (t == null)
                return false;

            return t.TableName.Equals(_findTableWithName, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Builds the grid's data view. The start index for the added event rows is 29 for the
        /// listed FM1100 variants and FM1125, and 25 for every other modification.
        /// </summary>
        public override void SetDataEx(DataTable[] dataTables)
        {
            base.SetDataEx(dataTables);
            int tablePosition;
            int smsStartIndex;

            Fm11Modification deviceType = _confForm.ModuleTypeModification;


            // The DATASOURCE view, sorted by SourceNameId, is passed to
            // ReplaceNameWithDataSourceName below. If that table is absent, the view from an
            // earlier call is kept.
            _findTableWithName = "DATASOURCE";
            if ((tablePosition = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                _dataSourceView = new DataView(dataTables[tablePosition], string.Empty, "SourceNameId", DataViewRowState.CurrentRows);
            }

            switch (deviceType)
            {
                case Fm11Modification.FM1100_ECAN:
                case Fm11Modification.FM1100_SLIM_RS232:
                case Fm11Modification.FM1100_SLIM:
                case Fm11Modification.FM1100_SLIM_CAMERA:
                case Fm11Modification.FM1100_5:
                case Fm11Modification.FM1105:
                case Fm11Modification.FM1100_ECAN_CAN:
                case Fm11Modification.FM1100_SLIM_RS232_ECAN:
                    smsStartIndex = 29;
                    break;
                case Fm11Modification.FM1125:
                    smsStartIndex = 29;
                    break;
                default:
                    smsStartIndex = 25;
                    break;
            }

            _findTableWithName = "FM11IOPROPERTYMAPPING";
            if ((tablePosition = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                // Working on a copy keeps the added rows and the Mapped column out of the caller's
                // table.
                DataTable ioPropertyMappingTable = dataTables[tablePosition].Copy();
                ioPropertyMappingTable.Columns.Add("Mapped", typeof(bool));

                // Each added row fills the first three columns of the copied table plus Mapped.
                // The two ECAN variants listed here get 19 rows, at values 29 through 47; FM1125
                // gets none.
                if (deviceType == Fm11Modification.FM1100_ECAN_CAN || deviceType == Fm11Modification.FM1100_SLIM_RS232_ECAN)
                {
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 0, 0, "LVCAN Speed", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 1, 0, "LVCAN Acc Pedal Position", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 2, 0, "LVCAN Total Fuel Used", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 3, 0, "LVCAN Fuel Level", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 4, 0, "LVCAN Engine RPM", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 5, 0, "LVCAN Vehicle Distance", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 6, 0, "LVCAN Fuel Level Percent", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 7, 0, "LVCAN Program Number", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 8, 0, "Green Driving", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 9, 0, "OverSpeeding", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 10, 0, "Authorized Driving", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 11, 0, "Immobilizer", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 12, 0, "Trip", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 13, 0, "Geofence Zone 1", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 14, 0, "Geofence Zone 2", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 15, 0, "Geofence Zone 3", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 16, 0, "Geofence Zone 4", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 17, 0, "Geofence Zone 5", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 18, 0, "AutoGeofence", true);
                }
                else if (deviceType != Fm11Modification.FM1125)
                {
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 0, 0, "Green Driving", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 1, 0, "OverSpeeding", true);

                    // SLIM_RS232 and SLIM_CAMERA skip offsets 2 and 3, so with start 29 their
                    // values jump from 30 to 33; the later offsets are not shifted down.
                    if (deviceType != Fm11Modification.FM1100_SLIM_RS232 && deviceType != Fm11Modification.FM1100_SLIM_CAMERA)
                    {
                        ioPropertyMappingTable.Rows.Add(smsStartIndex + 2, 0, "Authorized Driving", true);
                        ioPropertyMappingTable.Rows.Add(smsStartIndex + 3, 0, "Immobilizer", true);
                    }

                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 4, 0, "Trip", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 5, 0, "Geo Zone 1", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 6, 0, "Geo Zone 2", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 7, 0, "Geo Zone 3", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 8, 0, "Geo Zone 4", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 9, 0, "Geo Zone 5", true);
                    ioPropertyMappingTable.Rows.Add(smsStartIndex + 10, 0, "Auto Geofence", true);
                }

                // Mapped is set on the copied source rows too, so it is true on every row.
                foreach (DataRow dataRow in ioPropertyMappingTable.Rows)
                {
                    dataRow["Mapped"] = true;
                }

                // Sorting by IOProperty sets the grid's row order. The focus handler reads the
                // same column to pick the event row.
                _ioPropertyMappingView = new DataView(ioPropertyMappingTable, string.Empty, "IOProperty", DataViewRowState.CurrentRows);
                ReplaceNameWithDataSourceName(_dataSourceView, _ioPropertyMappingView);
            }

            // If the mapping table was not found, the grid gets whichever view was stored earlier,
            // or null on the first call.
            smsEventGridControl.DataSource = _ioPropertyMappingView;
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // Old bindings are removed first, because a control cannot hold two bindings to the
            // same property, and so that none of them moves a value into the rebuilt rows.
            ClearBindings(enabledCheckBox, numberComboBox, textMemoEdit);

            // If any stored event text has a field that does not parse, the editors stay unbound
            // and _bindingSource stays null.
            if (!CreateNewBindingSource())
                return;

            Binding b1 = new Binding("Checked", _bindingSource, SmsEventEnablePropName, true, DataSourceUpdateMode.OnPropertyChanged);
            enabledCheckBox.DataBindings.Add(b1);

            // Values pass through ComboboxBinding_Format and ComboboxBinding_Parse on their way to
            // and from the lookup.
            Binding b2 = new Binding("EditValue", _bindingSource, SmsNumberIndexPropName, true, DataSourceUpdateMode.OnPropertyChanged);
            b2.Format += ComboboxBinding_Format;
            b2.Parse += ComboboxBinding_Parse;
            numberComboBox.DataBindings.Add(b2);

            Binding b3 = new Binding("Text", _bindingSource, SmsTextPropName, true, DataSourceUpdateMode.OnPropertyChanged);
            textMemoEdit.DataBindings.Add(b3);
            // The position is set to the row the grid already has focused.
            smsEventGridView_FocusedRowChanged(null, null);
        }

        /// <summary>
        /// Rebuilds _dataTable from the device parameters and wraps it in a new BindingSource. It
        /// returns false, leaving _bindingSource null, as soon as a matched value has a field that
        /// fails to parse.
        /// </summary>
        private bool CreateNewBindingSource()
        {
            // The pattern is not anchored, so the first place in the text that matches digit,
            // comma, digits, comma is used. Singleline lets the message part span line breaks.
            // Example: "1,3,Low fuel" gives enabled 1, index 3 and text Low fuel.
            Regex regex
                = new Regex(
                @"(?<enabled>\d),(?<telephoneIndex>\d+),(?<smsText>.*)",
                RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.Singleline);
            _bindingSource = null;

            _dataTable.Clear();

            // The event count comes from the fetcher, so it depends on the device modification.
            int numberOfSmsEvents = _idFetcher.GetId(Parameter.SmsEventCount);

            for (int i = 0; i < numberOfSmsEvents; i++)
            {
                // Parameter ids run consecutively from 2000 for FM1125 and from -900 otherwise.
                // Event i uses base plus i, e.g. -900 + 4 = -896.
                int smsEventType = (_confForm.ModuleTypeModification == Fm11Modification.FM1125 ? SmsEventStartPropIdFm1125 : SmsEventStartPropId) + i;
                DataRow row = _dataTable.NewRow();
                object eventText = GetCurrentStatusParameterValue(smsEventType, ConfigurationParameterCategory.General);

                // A missing parameter is treated as a disabled event with number index 0 and a
                // single space as text.
                if (eventText == null)
                    eventText = "0,0, ";

                Match match = regex.Match(eventText.ToString());

                row[SmsEventIndexPropName] = smsEventType;

                if (match.Success)
                {
                    byte enabled;
                    if (byte.TryParse(match.Groups["enabled"].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out enabled))
                        row[SmsEventEnablePropName] = enabled;
                    else
                        return false;

                    // An index above 65535 fails the ushort parse and aborts the whole rebuild.
                    ushort phoneIndex;
                    if (ushort.TryParse(match.Groups["telephoneIndex"].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out phoneIndex))
                        row[SmsNumberIndexPropName] = phoneIndex;
                    else
                        return false;

                    row[SmsTextPropName] = match.Groups["smsText"];
                }
                else
                {
                    // Text that does not match the pattern at all becomes a disabled event with
                    // index 0 and empty text.
                    row[SmsEventEnablePropName] = 0;
                    row[SmsNumberIndexPropName] = 0;
                    row[SmsTextPropName] = "";
                }
                _dataTable.Rows.Add(row);
            }

            _bindingSource = new BindingSource(_dataTable, string.Empty);

            return true;
        }

        /// <summary>
        /// Keeps the editors on the event that belongs to the focused grid row. The row's
        /// IOProperty value is used directly as the position in _dataTable, so IOProperty 29
        /// selects the 30th event row. It ignores its arguments, which lets SetDataBindings call it
        /// with nulls.
        /// </summary>
        private void smsEventGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (smsEventGridView.FocusedRowHandle > -1 && _bindingSource != null)
            {
                _bindingSource.Position = Convert.ToInt32(smsEventGridView.GetFocusedDataRow()["IOProperty"]);
            }
        }

        /// <summary>
        /// Binds the number lookup to the table the form currently holds, replacing any earlier
        /// binding source.
        /// </summary>
        public void RenewSmsNumbers()
        {
            _smsNumbersBiningSource = new BindingSource(_confForm.SmsEventsNumbersDataTable, string.Empty);

            if (_smsNumbersBiningSource != null)
            {
                numberComboBox.Properties.DataSource = _smsNumbersBiningSource;
            }
        }

        /// <summary>
        /// Disables the number and text editors while the event is disabled. This also runs when
        /// the binding sets Checked from the data.
        /// </summary>
        private void enabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            numberComboBox.Enabled = enabledCheckBox.Checked;
            textMemoEdit.Enabled = enabledCheckBox.Checked;
        }
    }
}
