/*
 * Edits the device's SMS event settings. A grid lists IO properties, and the editors beside it
 * show the enable flag, phone number index and message text of one SMS event, chosen by the grid's
 * focused row. SetDataEx finds the source-name and IO mapping tables among the caller's tables and
 * feeds the grid. SetDataBindings then parses the 40 SMS event parameters into the local table t
 * and binds the editors to it through _bindingSource. Focus changes in the grid move that binding
 * source's position, and PullData writes every row of t back as a comma-joined parameter string.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using tavl.Properties;
using Telleza.Common;
using ListSortDirection = System.ComponentModel.ListSortDirection;

namespace tavl.FM4Configuration.FM34
{
    public partial class SmsEventUserControl : ConfigurationPanel
    {
        #region Internals
        /// <summary>
        /// Column in t holding each row's configuration parameter id; PullData uses it to write the
        /// row back to the right parameter.
        /// </summary>
        private const string SmsEventIndexPropName = "EventIndex";
        private const int SMSEVENTENABLE_PROP_ID_OFFSET = 0;       // Defines the property index used to Enable/Disable monitoring
        private const string SMSEVENTENABLE_PROP_NAME = "SMSEventEnable"; // Defines the property name used to Enable/Disable montoring
        private const int SMSNUMBERINDEX_PROP_ID_OFFSET = 1;
        private const string SMSNUMBERINDEX_PROP_NAME = "SMSEventNumberIndex";

        private const int SMSTEXT_PROP_ID_OFFSET = 2;       // Defines the property index used to set Message Text
        private const string SmsTextPropertyName = "SMSEventText"; // Defines the property name used to set Message Text

        /// <summary>
        /// With SmsEventCount, the SMS event parameter ids run from 100 to 139 inclusive.
        /// </summary>
        private const int SmsEventStartId = 100;          // defines the first SMS Event Property Id
        private const int SmsEventCount = 40;

        private const string SmsAuthorizedPhoneName = "SmsAuthNumber";
        #endregion
        /// <summary>
        /// Static, so it is shared by all instances; it must be set right before each
        /// Array.FindIndex call because the static TableNameIs predicate reads it.
        /// </summary>
        private static string _findTableWithName = "";
        /// <summary>
        /// Holds one row per SMS event in id order, so row position j holds parameter 100 + j.
        /// </summary>
        private System.Data.DataTable t;
        public System.Windows.Forms.BindingSource _bindingSource;

        #region private members
        #region FM4xx Parameter Domains
        private DataView _dataSourceView;

        private DataView _ioPropertyMappingView;

        #endregion
        private readonly ConfigurationForm _confForm;
        private BindingSource _smsNumbersBiningSource;
        #endregion

        private global::System.Data.DataView eventConfigurationDataView;
        #region Constructors

        public SmsEventUserControl(ConfigurationForm confForm)
        {
            InitializeComponent();

            _confForm = confForm;

            enabledCheckBox.Text = Resources.Enable;

            // Setting Telephone Number Combobox's Display and Value members
            numberComboBox.Properties.DisplayMember = SmsAuthorizedPhoneName;
            // The lookup stores the "Nr" value of the picked entry in the bound number index,
            // while showing the SmsAuthNumber text.
            numberComboBox.Properties.ValueMember = "Nr";
            numberComboBox.Properties.ShowHeader = false;
            numberComboBox.Properties.Columns.Add(new LookUpColumnInfo(SmsAuthorizedPhoneName));

            // Third step is to create a "hand-made" DataTable that will store copy and edit
            // properties used by the SMS Event.
            // We have to do this. Both Enabled state and number are stored in one single property.
            t = new DataTable
            {
                Locale = System.Globalization.CultureInfo.InvariantCulture
            };

            t.Columns.Add(SmsEventIndexPropName, typeof(int));
            t.Columns.Add(SMSEVENTENABLE_PROP_NAME, typeof(int));
            t.Columns.Add(SMSNUMBERINDEX_PROP_NAME, typeof(int));
            t.Columns.Add(SmsTextPropertyName, typeof(string));
        }

        #endregion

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

            // Returns without writing when the base table is missing or empty, or when no binding
            // source was built, so the parameters keep their earlier values.
            if (_table == null || (_table != null && _table.Rows.Count == 0) || _bindingSource == null)
            {
                return;
            }
            else
            {
                // Commits the pending edit of the current row, so the last typed value reaches t
                // before it is serialized below.
                _bindingSource.EndEdit();
                _bindingSource.EndEdit();

                // Push changed values to current configuration
                for (int i = 0; i < t.Rows.Count; i++)
                {
                    // For example, a row with enable 1, number index 2 and text "Door open"
                    // becomes "1,2,Door open" and is written to the id in its EventIndex column,
                    // such as 102.
                    var value = string.Format("{0},{1},{2}", t.Rows[i][SMSEVENTENABLE_PROP_NAME], t.Rows[i][SMSNUMBERINDEX_PROP_NAME], t.Rows[i][SmsTextPropertyName]);
                    SetCurrentStatusParameterValue((int)t.Rows[i][SmsEventIndexPropName], value, ConfigurationParameterCategory.SmsEvents);
                }
            }
        }

        public override void SetDataEx(DataTable[] dataTables)
        {
            // save the caller's table references handle (BYREF)
            base.SetDataEx(dataTables);
            _findTableWithName = "DATASOURCE";

            int idx;
            // FindIndex returns -1 when no table has the name, which leaves _dataSourceView as it
            // was (null on the first call).
            if ((idx = Array.FindIndex(dataTables, new Predicate<DataTable>(TableNameIs))) != -1)
            {
                // Create a view on top of the Caller-provided configuration DataTable
                _dataSourceView = new DataView(dataTables[idx], string.Empty, "SourceNameId", DataViewRowState.CurrentRows);
            }

            _findTableWithName = ConfigurationForm.IoPropertyMappingTableName;
            if ((idx = Array.FindIndex(dataTables, new Predicate<DataTable>(TableNameIs))) != -1)
            {
                // make a new (hand-made) DataTable
                DataTable handMadeDataTable = dataTables[idx].Copy();

                handMadeDataTable.Columns.Add("Mapped", typeof(Boolean));

                // Add extra mapping entries manually
                handMadeDataTable.Rows.Add(new object[] { 25, 0, "Green Driving", true });
                handMadeDataTable.Rows.Add(new object[] { 26, 0, "OverSpeeding", true });
                handMadeDataTable.Rows.Add(new object[] { 27, 0, "Jamming Detection", false });
                handMadeDataTable.Rows.Add(new object[] { 29, 0, "Trip", true });
                handMadeDataTable.Rows.Add(new object[] { 30, 0, "Geo Zone 1", true });
                handMadeDataTable.Rows.Add(new object[] { 31, 0, "Geo Zone 2", true });
                handMadeDataTable.Rows.Add(new object[] { 32, 0, "Geo Zone 3", true });
                handMadeDataTable.Rows.Add(new object[] { 33, 0, "Geo Zone 4", true });
                handMadeDataTable.Rows.Add(new object[] { 34, 0, "Geo Zone 5", true });
                handMadeDataTable.Rows.Add(new object[] { 35, 0, "Auto Geofence", true });

                foreach (DataRow row in handMadeDataTable.Rows)
                {
                     // Every row ends up with Mapped set to true, including those added above with
                     // false.
                     row["Mapped"] = true; 
                }

                // Sorted by IOProperty, so the grid shows its rows in IOProperty order.
                _ioPropertyMappingView = new DataView(handMadeDataTable, string.Empty, "IOProperty", DataViewRowState.CurrentRows);

                ReplaceNameWithDataSourceName(_dataSourceView, _ioPropertyMappingView);
            }
            

            // Set grid control's datasource
            this.smsEventGridControl.DataSource = _ioPropertyMappingView;
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // clear all current bindings
            ClearBindings(this.enabledCheckBox, this.numberComboBox, this.textMemoEdit);

            // create a new binding source
            if (CreateNewBindingSource())
            {
                // setup databindings to created BindingSource
                Binding b = new Binding("Checked", _bindingSource, SMSEVENTENABLE_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                this.enabledCheckBox.DataBindings.Add(b);

                b = new Binding("EditValue", _bindingSource, SMSNUMBERINDEX_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                // Values of the number lookup pass through these Format and Parse handlers on
                // their way between t and the editor.
                b.Format += ComboboxBinding_Format;
                b.Parse += ComboboxBinding_Parse;
                this.numberComboBox.DataBindings.Add(b);

                b = new Binding("Text", _bindingSource, SmsTextPropertyName, true, DataSourceUpdateMode.OnPropertyChanged);
                this.textMemoEdit.DataBindings.Add(b);
                // The position is set to the row the grid already has focused.
                smsEventGridView_FocusedRowChanged(null, null);
            }
        }

        private bool CreateNewBindingSource()
        {
            // For example, "1,3,Door open" gives enabled 1, telephoneIndex 3 and smsText "Door
            // open". The enabled group takes one digit only, and Singleline lets the text run
            // across line breaks.
            const String regexPattern = @"(?<enabled>\d),(?<telephoneIndex>\d+),(?<smsText>.*)";
            Regex eventRegex = new Regex(regexPattern, RegexOptions.CultureInvariant | RegexOptions.Compiled | RegexOptions.Singleline);

            // Reset first, so a failed parse below leaves it null; SetDataBindings then adds no
            // bindings and PullData skips writing.
            _bindingSource = null;
            // clear old contents
            t.Clear();

            for (var j = 0; j < SmsEventCount; j++)
            {
                int eventPropertyId = SmsEventStartId + j;
                // create new row
                var row = t.NewRow();

                object value = GetCurrentStatusParameterValue(eventPropertyId, ConfigurationParameterCategory.SmsEvents);

                if (value == null)
                {
                    // A missing parameter is treated as disabled, with number index 0 and a single
                    // space as text.
                    value = "0,0, ";
                }
                
                var match = eventRegex.Match(value.ToString());
                row[SmsEventIndexPropName] = eventPropertyId;
                if (match.Success)
                {
                    byte eventEnableVal;
                    if (byte.TryParse(match.Groups["enabled"].Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out eventEnableVal))
                    {
                        row[SMSEVENTENABLE_PROP_NAME] = eventEnableVal;
                    }
                    else
                    {
                        return false;
                    }

                    ushort smsNumberIndex;
                    // A digit string above 65535 fails this parse and stops the whole build with
                    // false.
                    if (ushort.TryParse(match.Groups["telephoneIndex"].Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out smsNumberIndex))
                    {
                        row[SMSNUMBERINDEX_PROP_NAME] = smsNumberIndex;
                    }
                    else
                    {
                        return false;
                    }

                    row[SmsTextPropertyName] = match.Groups["smsText"];
                }
                else
                {
                    // A value that does not match the pattern yields a disabled event with index 0
                    // and empty text instead of failing.
                    row[SMSEVENTENABLE_PROP_NAME] = 0;
                    row[SMSNUMBERINDEX_PROP_NAME] = 0;
                    row[SmsTextPropertyName] = "";
                }

                t.Rows.Add(row);
            }

            // create a new binding source
            _bindingSource = new BindingSource(t, string.Empty);

            return true;
        }

        private static bool TableNameIs(DataTable t)
        {
            if (t == null) return false;
            // The comparison ignores case, and null entries in the array never match.
            return t.TableName.Equals(_findTableWithName, StringComparison.InvariantCultureIgnoreCase);
        }

        private void smsEventGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // A negative handle means no data row is focused, for example in an empty grid, so the
            // position stays unchanged.
            if (smsEventGridView.FocusedRowHandle > -1)
            {
                // Index into binding source's position
                if (_bindingSource != null)
                {
                    // The focused row's IOProperty value is used directly as the position in t, so
                    // IOProperty n edits event parameter 100 + n.
                    _bindingSource.Position = Convert.ToInt32(smsEventGridView.GetFocusedDataRow()["IOProperty"]);
                }
            }
        }

        /// <summary>
        /// Sets numbers combobox control's datasource
        /// </summary>
        public void RenewSmsNumbers()
        {
            // A new binding source is made on each call and replaces the lookup's previous data
            // source.
            _smsNumbersBiningSource = new BindingSource(this._confForm.SmsEventsNumbersDataTable, string.Empty);

            if (_smsNumbersBiningSource != null)
            {
                numberComboBox.Properties.DataSource = _smsNumbersBiningSource;
            }
        }

        private void enabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking only disables the editors; their values stay in t and PullData still
            // writes them.
            numberComboBox.Enabled = enabledCheckBox.Checked;
            textMemoEdit.Enabled = enabledCheckBox.Checked;
        }
    }
}
