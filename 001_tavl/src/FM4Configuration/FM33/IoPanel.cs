/*
 * Edits the FM33 module's IO parameters and its SMS event texts. SetDataEx fills the input list
 * from the FM33IOPROPERTYMAPPING table, trimmed to the module modification, and keeps the
 * DATASOURCE table for unit lookups. SetDataBindings then reads the current parameter values into
 * two tables: one row per IO that is valid for the modification, and 25 SMS event rows. It binds
 * the editors to those tables. Picking an item in the list moves both binding positions to that
 * row, and PullData writes the rows back as parameters. The list rows, the IO table rows and the
 * skip rules in IsIoPropertyIdValid must stay in the same order, because list positions are used
 * directly as row indexes.
 */
namespace tavl.FM4Configuration.FM33
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    using tavl.Properties;

    /// <summary>
    /// Panel of FM33 IO settings
    /// </summary>
    public class IoPanel : ConfigurationPanel
    {
        /// <summary>LOW priority constant</summary>
        private const int PRIORITY_LOW = 0;

        /// <summary>HIGH priority constant</summary>
        private const int PRIORITY_HIGH = 1;

        /// <summary>PANIC priority constant</summary>
        private const int PRIORITY_PANIC = 2;

        /// <summary>Event generation constant "On range exit"</summary>
        private const int GENEVENT_ONRANGEEXIT = 0;

        /// <summary>Event generation constant "On range entrance"</summary>
        private const int GENEVENT_ONRANGEENTRANCE = 1;

        /// <summary>Event generation constant "On both"</summary>
        private const int GENEVENT_ONBOTH = 2;

        /// <summary>Event generation constant "Monitoring"</summary>
        private const int GENEVENT_MONITORING = 3;

        /// <summary>Event generation constant "Hysteresis"</summary>
        private const int GENEVENT_HYSTERESIS = 4;

        /// <summary>Event generation constant "On change"</summary>
        private const int GENEVENT_ONCHANGE = 5;

        /// <summary>Ignore constant</summary>
        private const int IOPROPERTY_DISABLED_ID = 0;

        /// <summary>DIN1 constant</summary>
        private const int IOPROPERTY_ENABLED_ID = 1;

        /// <summary>AIN1 constant</summary>
        private const int IOPROPERTY_AIN1_ID = 2;

        /// <summary>Start IO property ID</summary>
        private const int IOSTART_PROP_ID = 0x0514;

        /// <summary>IO Range offset</summary>
        private const int IO_RANGE_OFFSET = 10;

        /// <summary>IO count</summary>
        private const int IO_COUNT = 21;

        /// <summary>Offset of IO property ID value for "IOFlag"</summary>
        private const int IOSELECT_PROP_ID_OFFSET = 0x00;

        /// <summary>Name of IO property</summary>
        private const string IOSELECT_PROP_NAME = "IOFlag";

        /// <summary>Offset of IO property ID value for "IOPriority"</summary>
        private const int IOPRIORITY_PROP_ID_OFFSET = 0x01;

        /// <summary>Name of IO property</summary>
        private const string IOPRIORITY_PROP_NAME = "IOPriority";

        /// <summary>Offset of IO property ID value for "IOHighLevel"</summary>
        private const int IOHLEVEL_PROP_ID_OFFSET = 0x02;

        /// <summary>Name of IO property</summary>
        private const string IOHLEVEL_PROP_NAME = "IOHighLevel";

        /// <summary>Offset of IO property ID value for "IOlowLevel"</summary>
        private const int IOLLEVEL_PROP_ID_OFFSET = 0x03;

        /// <summary>Name of IO property</summary>
        private const string IOLLEVEL_PROP_NAME = "IOLowLevel";

        /// <summary>Offset of IO property ID value for "IOOperand"</summary>
        private const int IOOPERAND_PROP_ID_OFFSET = 0x04;

        /// <summary>Name of IO property</summary>
        private const string IOOPERAND_PROP_NAME = "IOOperand";

        /// <summary>Offset of IO property ID value for "IOAVGCounter"</summary>
        private const int IOAVG_PROP_ID_OFFSET = 0x05;

        /// <summary>Name of IO property</summary>
        private const string IOAVG_PROP_NAME = "IOAVGCounter";

        /// <summary>Sms event index property</summary>
        private const string SMSEVENTINDEX_PROP_NAME = "EventIndex";

        /// <summary>Sms event property "SMS Event Enable"</summary>
        private const string SMSEVENTENABLE_PROP_NAME = "SMSEventEnable";

        /// <summary>Sms event property "Number index"</summary>
        private const string SMSNUMBERINDEX_PROP_NAME = "SMSEventNumberIndex";

        /// <summary>Sms event property "SMS text"</summary>
        private const string SMSTEXT_PROP_NAME = "SMSEventText";

        /// <summary>Start Sms event ID property</summary>
        private const int SMSEVENTSTART_PROP_ID = 0x64;

        /// <summary>Sms event ID property count </summary>
        private const int SMSEVENT_COUNT = 25;

        /// <summary>Authorized phone number</summary>
        private const string SMSAUTHPHONE_PROP_NAME = "SmsEventAuthNumber";

        /// <summary>FM33 IO Data Scale = 128 bytes</summary>
        private const int MaxSizeIOElements = 128;

        /// <summary>Length of existing IO events bytes. End of data check.</summary>
        private const int PrefixSizeIOElements = 44;

        /// <summary>Array of DIN fields for IO</summary>
        private static readonly KeyValuePair<int, string>[] DigitalAnalogIO = 
            new[] {new KeyValuePair<int, string>(IOPROPERTY_DISABLED_ID, Resources.Disable), new KeyValuePair<int, string>(IOPROPERTY_ENABLED_ID, Resources.Enable_DIN2), new KeyValuePair<int, string>(IOPROPERTY_AIN1_ID, Resources.Enable_AIN1)};

        /// <summary>Array of DIN fields for IO</summary>
        private static readonly KeyValuePair<int, string>[] PropertyInputEnabled = 
            new[] {new KeyValuePair<int, string>(IOPROPERTY_DISABLED_ID, Resources.Disable), new KeyValuePair<int, string>(IOPROPERTY_ENABLED_ID, Resources.Enable)};

        /// <summary>Binding source containing data displayed on this panel</summary>
        private BindingSource _bindingSource;
        
        /// <summary>Binding source containing sms numbers</summary>
        private BindingSource _smsNumbersBiningSource;
        
        /// <summary>
        /// Array of injected property element sizes in bytes
        /// </summary>
        private static readonly int[] IoElementSizes = {2, 2, 2, 3, 2, 2, 3, 3, 3, 2, 2, 5, 5, 3, 9, 2, 2, 2, 3, 3, 5, 0, 0, 0, 0};

        /// <summary>
        /// Logging priority
        /// </summary>
        private readonly List<KeyValuePair<int, string>> _priority = new List<KeyValuePair<int, string>>();

        /// <summary>
        /// Logging event generation "operand"
        /// </summary>
        private readonly List<KeyValuePair<int, string>> _operands = new List<KeyValuePair<int, string>>();

        /// <summary>
        /// Temporary IO data table
        /// </summary>
        private readonly DataTable _tempDataTable;

        /// <summary>
        /// Data source view
        /// </summary>
        private DataView _dataSourceView;

        /// <summary>
        /// IO property mapping view
        /// </summary>
        private DataView _ioPropertyMappingView;

        /// <summary>
        /// Control dependent from IO property enabled state
        /// </summary>
        private readonly List<Control> _ioPropertyDependentControls;

        /// <summary>
        /// Database font used in IO property input list box
        /// </summary>
        private readonly Font _dataSourceFont;

        /// <summary>Indicates the name of the <see cref="DataTable"/> currently being traversed.</summary>
        private String _findTableWithName = "";

        /// <summary>
        /// Parent configuration form
        /// </summary>
        private readonly ConfigurationForm _confForm;

        /// <summary>
        /// Data table containing sms events
        /// </summary>
        private readonly DataTable _dataTable;

        /// <summary>
        /// Initializes a new instance of the <see cref="IoPanel"/> class.
        /// </summary>
        /// <param name="confForm"></param>
        public IoPanel(ConfigurationForm confForm)
        {
            // Initialize Form
            this.InitializeComponent();
            // Kept so RenewSmsNumbers can reach the form's SMS numbers table later.
            _confForm = confForm;

            // Bold copy of the list box font, used by propertyInputListBoxControl_DrawItem for
            // items whose "Mapped" flag is true.
            _dataSourceFont = new Font(this.propertyInputListBoxControl.Appearance.Font.FontFamily, this.propertyInputListBoxControl.Appearance.Font.Size, FontStyle.Bold);

            // These editors are switched on or off together by EnableIoPropertyDependentControls,
            // whenever the IO flag lookup changes between disabled and an enabled value.
            _ioPropertyDependentControls = new List<Control>
            {
                this.priorityLookUpEdit,
                this.highLevelSpinEdit,
                this.lowLevelSpinEdit,
                this.generateEventLookUpEdit,
                this.averagingConstantSpinEdit,
                this.ioSmsEventGroupControl
            };

            // Creates the lookup's handle now if it does not exist yet, so the control is in place
            // before bindings are added to it in SetDataBindings.
            if (!this.propertyInputEnabledLookUpEdit.Created)
            {
                this.propertyInputEnabledLookUpEdit.CreateControl();
            }
            // Set low analog input
            this.lowLevelSpinEdit.Numberize(-Int32.MaxValue, Int32.MaxValue, 1, 0);
            // Set high analog input
            this.highLevelSpinEdit.Numberize(-Int32.MaxValue, Int32.MaxValue, 1, 0);
            // Set IO averaging constant input values
            this.averagingConstantSpinEdit.Numberize(1, 30 * 60 * 60 * 24, 1, 10);

            // Setup priority
            _priority.Add(new KeyValuePair<int, string>(PRIORITY_LOW, Resources.Low));
            // Keys 0, 1 and 2 are the priority values; the bound row keeps the priority as a
            // string, and the binding's Format and Parse handlers sit between the two.
            _priority.Add(new KeyValuePair<int, string>(PRIORITY_HIGH, Resources.High));
            _priority.Add(new KeyValuePair<int, string>(PRIORITY_PANIC, Resources.Panic));

            // Keys 0 to 5 are the event generation operand values that are stored in the IOOperand
            // column of each IO row.
            _operands.Add(new KeyValuePair<int, string>(GENEVENT_ONRANGEEXIT, Resources.OnRangeExit));
            _operands.Add(new KeyValuePair<int, string>(GENEVENT_ONRANGEENTRANCE, Resources.OnRangeEntrance));
            _operands.Add(new KeyValuePair<int, string>(GENEVENT_ONBOTH, Resources.OnBoth));
            _operands.Add(new KeyValuePair<int, string>(GENEVENT_MONITORING, Resources.Monitoring));
            _operands.Add(new KeyValuePair<int, string>(GENEVENT_HYSTERESIS, Resources.Hysteresis));
            _operands.Add(new KeyValuePair<int, string>(GENEVENT_ONCHANGE, Resources.OnChange));

            // Initialize LookUpEdit controls
            this.priorityLookUpEdit.Initialize(_priority);
            // The lookups show the resource texts and take the integer keys as their values.
            generateEventLookUpEdit.Initialize(_operands);

            // Initialize temporary data table
            _tempDataTable = new DataTable {
              Locale = CultureInfo.InvariantCulture
            };
            // One row per valid IO. The levels are decimal so they can bind to the spin editors'
            // Value, and the other columns keep the raw parameter strings.
            _tempDataTable.Columns.Add(IOSELECT_PROP_NAME, typeof(string));
            _tempDataTable.Columns.Add(IOPRIORITY_PROP_NAME, typeof(string));
            _tempDataTable.Columns.Add(IOHLEVEL_PROP_NAME, typeof(decimal));
            _tempDataTable.Columns.Add(IOLLEVEL_PROP_NAME, typeof(decimal));
            _tempDataTable.Columns.Add(IOOPERAND_PROP_NAME, typeof(string));
            _tempDataTable.Columns.Add(IOAVG_PROP_NAME, typeof(string));

            //Initialize table containing sms events
            this.numberLookUpEdit.Properties.DisplayMember = SMSAUTHPHONE_PROP_NAME;
            // The SMS number lookup stores the "Nr" column of the form's numbers table and shows
            // the authorized number column, which is the only column listed in its drop-down.
            this.numberLookUpEdit.Properties.ValueMember = "Nr";
            this.numberLookUpEdit.Properties.ShowHeader = false;
            this.numberLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(SMSAUTHPHONE_PROP_NAME));

            //Initialize temporary data table
            _dataTable = new DataTable()
            {
                Locale = CultureInfo.InvariantCulture
            };

            // One row per SMS event. EventIndex holds the parameter ID itself (0x64 + k), so
            // PullData can write each row back to the ID it was read from.
            _dataTable.Columns.Add(SMSEVENTINDEX_PROP_NAME, typeof(int));
            _dataTable.Columns.Add(SMSEVENTENABLE_PROP_NAME, typeof(int));
            _dataTable.Columns.Add(SMSNUMBERINDEX_PROP_NAME, typeof(int));
            _dataTable.Columns.Add(SMSTEXT_PROP_NAME, typeof(string));

            // Add configuration category
            this.ParameterCategory = Telleza.Common.ConfigurationParameterCategory.FM33_IO;
        }

        /// <summary>
        /// Binding source containing IO data displayed on this panel
        /// </summary>
        public BindingSource BindingSource { get; private set; }

        #region Public methods

        /// <summary>
        /// Pulls user data from panel
        /// </summary>
        public override void PullData()
        {
            // The base class runs first; its IsConfigurationValuesAvailable result decides whether
            // there is anything to write.
            base.PullData();

            // BindingSource is null when CreateNewBindingSource failed or has not run yet, and
            // then there are no rows to read.
            if (!IsConfigurationValuesAvailable || this.BindingSource == null)
            {
                return;
            }

            // Commits any edit still open in a bound editor to its row, so the loop below reads
            // the values the user typed and not the old ones.
            _bindingSource.EndEdit();
            this.BindingSource.EndEdit();

            // pull data
            int rowIndex = 0;
            // Set current values
            for (int i = 0; i < IO_COUNT; i++)
            {
                // Each IO owns a block of IO_RANGE_OFFSET IDs starting at 0x0514. For example i =
                // 4 gives 0x0514 + 40 = 0x053C, with IOPriority at 0x053D and IOAVGCounter at
                // 0x0541.
                var propId = IOSTART_PROP_ID + i * IO_RANGE_OFFSET;
                // Skips the same IDs that CreateNewBindingSource skipped, so rowIndex stays in
                // step with the rows that actually exist.
                if (!IsIoPropertyIdValid(propId)) continue;
                // Get row
                DataRowView dr = (DataRowView)this.BindingSource[rowIndex];

                // "IOFlag" property
                SetCurrentStatusParameterValue(propId, dr[IOSELECT_PROP_NAME]);

                // "IOPriority" property
                SetCurrentStatusParameterValue(propId + IOPRIORITY_PROP_ID_OFFSET, dr[IOPRIORITY_PROP_NAME]);

                // "IOHighLevel" property
                SetCurrentStatusParameterValue(propId + IOHLEVEL_PROP_ID_OFFSET, ((decimal)dr[IOHLEVEL_PROP_NAME]).ToString(CultureInfo.InvariantCulture));

                // "IOLowLevel" property
                SetCurrentStatusParameterValue(propId + IOLLEVEL_PROP_ID_OFFSET, ((decimal)dr[IOLLEVEL_PROP_NAME]).ToString(CultureInfo.InvariantCulture));

                // "IOOperand" property
                SetCurrentStatusParameterValue(propId + IOOPERAND_PROP_ID_OFFSET, dr[IOOPERAND_PROP_NAME]);
                
                // "IOAverageCounter" property
                SetCurrentStatusParameterValue(propId + IOAVG_PROP_ID_OFFSET, dr[IOAVG_PROP_NAME]);

                // rowIndex moves only for IOs that have a row. For example on Fm331, i = 1, 2 and
                // 3 are skipped, so i = 4 reads row 1.
                rowIndex++;
            }

            // SMS Settings
            for(int i = 0; i < _dataTable.Rows.Count; i++)
            {
                //Create string to show on main panel (sms events show area)
                string textString = string.Format("{0},{1},{2}", _dataTable.Rows[i][SMSEVENTENABLE_PROP_NAME], _dataTable.Rows[i][SMSNUMBERINDEX_PROP_NAME], _dataTable.Rows[i][SMSTEXT_PROP_NAME]);
                // Rebuilds the "enabled,numberIndex,text" string that CreateNewBindingSource
                // parses. For example enable 1, number index 2 and text "Alarm" are written as
                // "1,2,Alarm" to the row's own parameter ID.
                SetCurrentStatusParameterValue((int)_dataTable.Rows[i][SMSEVENTINDEX_PROP_NAME], textString);
            }
        }

        /// <summary>Sets dataset</summary>
        /// <param name="dataTables">List of datatables containing configuration values</param>
        public override void SetDataEx(DataTable[] dataTables)
        {
            // The base class handles its own part of the tables first; this panel only looks up
            // the two tables it needs, by name.
            base.SetDataEx(dataTables);

            //// Data source dataTable specific actions

            // data source proper panel can not be initialized here, because template dataTables dataTable is unknown at the moment
            this._findTableWithName = "DATASOURCE";

            // TableNameIs reads _findTableWithName, so that field must be set to the wanted name
            // before each FindIndex call.
            int dsIndex = Array.FindIndex(dataTables, TableNameIs);
            // If there is no DATASOURCE table, _dataSourceView keeps its earlier value, which is
            // null on the first call, and GetSelectedPropertyUnits depends on it.
            if (dsIndex != -1)
            {
                // create the dataview
                this._dataSourceView = new DataView(dataTables[dsIndex], string.Empty, "SourceNameId", DataViewRowState.CurrentRows);
            }

            //// IO mapping dataTable specific actions

            // template dataTable is unknown at the moment of calling this method
            this._findTableWithName = "FM33IOPROPERTYMAPPING";

            // Same lookup pattern as above, now matched case-insensitively against the IO mapping
            // table name.
            int ioMapIndex = Array.FindIndex(dataTables, TableNameIs);
            // Without the mapping table the list box keeps whatever data source it had before;
            // only the enable lookup below is re-initialized.
            if (ioMapIndex != -1)
            {
                // Make a copy of data table and add the "Mapped" column. 
                // In this column "True" value shows that corresponding IO is supported by configuration provider
                var dataTable = dataTables[ioMapIndex].Copy();
                // The table is copied so that the added column and the row deletions below do not
                // change the caller's table.
                dataTable.Columns.Add("Mapped", typeof(bool));

                // Every row is marked true, so propertyInputListBoxControl_DrawItem draws every
                // listed item in the bold font.
                foreach (DataRow dr in dataTable.Rows)
                {
                    dr["Mapped"] = true;
                }

                // Sorting by IOProperty makes view positions follow IO order, which the positional
                // deletes below rely on.
                _ioPropertyMappingView = new DataView(dataTable, string.Empty, "IOProperty", DataViewRowState.CurrentRows);
                // Runs with both views, after the DATASOURCE view above has been set, so it sees
                // the source names.
                ReplaceNameWithDataSourceName(_dataSourceView, _ioPropertyMappingView);

                // The list shows "Name". Its value is IOProperty, which EnumerationCorrection
                // later renumbers to match the list position.
                propertyInputListBoxControl.DisplayMember = "Name";
                // SelectedIndexChanged casts this value to int and uses it as the BindingSource
                // position.
                propertyInputListBoxControl.ValueMember = "IOProperty";

                // Removes the same IOs that IsIoPropertyIdValid rejects for each modification.
                // Each Delete hides a row from the CurrentRows view, so the positions after it
                // shift down by one.
                switch (ConfigurationForm.Instance.ModuleTypeModification)
                {
                    // Deleting position 2 twice removes IOs 2 and 3. Position 12 is then IO 14
                    // and, after that, position 17 is IO 20. These match IDs 0x0528, 0x0532, 1440
                    // and 1500.
                    case Telleza.Common.Fm33Modification.Fm330:
                        _ioPropertyMappingView.Delete(2);
                        _ioPropertyMappingView.Delete(2);
                        _ioPropertyMappingView.Delete(12);
                        _ioPropertyMappingView.Delete(17);
                        break;
                    // Three deletes at position 1 remove IOs 1, 2 and 3, matching IDs 0x51E,
                    // 0x0528 and 0x0532.
                    case Telleza.Common.Fm33Modification.Fm331:
                        _ioPropertyMappingView.Delete(1);
                        _ioPropertyMappingView.Delete(1);
                        _ioPropertyMappingView.Delete(1);
                        break;
                    // Two deletes at position 2 remove IOs 2 and 3; position 3 is then IO 5,
                    // matching IDs 0x0528, 0x0532 and 1350.
                    case Telleza.Common.Fm33Modification.Fm332:
                        _ioPropertyMappingView.Delete(2);
                        _ioPropertyMappingView.Delete(2);
                        _ioPropertyMappingView.Delete(3);
                        break;
                }

                // ToTable copies only the rows still visible, so the deleted IOs are gone from the
                // list data.
                var table = _ioPropertyMappingView.ToTable();
                // Drops rows whose second column is empty before the remaining rows are
                // renumbered.
                RemoveNullColumnFromDataTable(table);
                // Renumbers the first column to 0..n-1, so each item's value equals its list
                // position and the index of its row in the IO table.
                EnumerationCorrection(table);
                _ioPropertyMappingView = ConvertToDataView(table);
                // Setting the data source here fills the list and triggers drawing through
                // propertyInputListBoxControl_DrawItem.
                this.propertyInputListBoxControl.DataSource = _ioPropertyMappingView;
            }

            // Starts with the plain Disable/Enable list. CheckPropertyInputEnableLookUpEdit may
            // later swap in the list that also offers AIN1.
            propertyInputEnabledLookUpEdit.Initialize(PropertyInputEnabled);
        }

        /// <summary>
        /// Gets count of bytes used by setup
        /// </summary>
        public override int GetUsedByteCount()
        {
            // Any failure while reading the rows falls back to the fixed 44-byte prefix.
            try
            {
                int bytesUsed = 0;
                // Before bindings exist there are no rows, and only the prefix is counted.
                var data = this.BindingSource != null ? this.BindingSource.List : null;
                if (data == null) return bytesUsed + PrefixSizeIOElements;
                // IoElementSizes is indexed by row position, not by IO number. When a modification
                // skips IOs, later rows take the sizes of earlier entries.
                for (int i = 0; i < data.Count; i++)
                {
                    //Get current row
                    DataRowView dr = (DataRowView)data[i];
                    //Check that current prop is active
                    string stringValue = dr[IOSELECT_PROP_NAME] as string;
                    // Only a flag that parses to exactly 1 counts. Flag 0 and the AIN1 value 2 add
                    // no bytes.
                    int intValue;
                    // The flag column stores strings, so it is parsed here. A null or non-numeric
                    // value simply counts as not enabled.
                    if (stringValue != null && int.TryParse(stringValue, out intValue) && Equals(intValue, IOPROPERTY_ENABLED_ID))
                    {
                        //Get number of bytes used by this prop
                        bytesUsed += IoElementSizes[i];
                    }
                }

                // For example, with only rows 0 and 3 enabled: 2 + 3 + 44 = 49 bytes used.
                return bytesUsed + PrefixSizeIOElements;
            }
            catch
            {
                //In case of an error simply return the minimum size
                return PrefixSizeIOElements;
            }
        }

        #endregion
        #region Non-public methods

        /// <summary>
        /// This method is used to set the correct data bindings
        /// </summary>
        protected override void SetDataBindings()
        {
            // Each call rebuilds every binding from freshly read values, so the old bindings are
            // cleared first and no handlers or bindings are stacked.
            base.SetDataBindings();
            // Remove all old data bindings
            ClearBindings(this.propertyInputEnabledLookUpEdit, this.priorityLookUpEdit, this.highLevelSpinEdit, this.lowLevelSpinEdit,
                          this.generateEventLookUpEdit, this.averagingConstantSpinEdit, this.numberLookUpEdit, this.ioSmsCheckEdit, this.textMemoEdit);

            // Create new data bindings
            if (this.CreateNewBindingSource())
            {
                // IO property selector
                Binding ioPropertyOnOffBinding = new Binding("EditValue", BindingSource, IOSELECT_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                // The lookup works with integer keys while the column holds a string; the Format
                // and Parse handlers sit between the two on each read and write.
                ioPropertyOnOffBinding.Format += ComboboxBinding_Format;
                ioPropertyOnOffBinding.Parse += ComboboxBinding_Parse;
                // DataSourceUpdateMode.OnPropertyChanged writes each change to the row at once, so
                // UpdateBytesAvailable can see the new flag straight away.
                this.propertyInputEnabledLookUpEdit.DataBindings.Add(ioPropertyOnOffBinding);

                // Priority selector
                Binding priorityBinding = new Binding("EditValue", BindingSource, IOPRIORITY_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                // The priority lookup uses the same Parse and Format pair as the IO flag lookup.
                priorityBinding.Parse += ComboboxBinding_Parse;
                priorityBinding.Format += ComboboxBinding_Format;
                this.priorityLookUpEdit.DataBindings.Add(priorityBinding);

                // High level input value
                Binding hLevelBinding = new Binding("Value", BindingSource, IOHLEVEL_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                // The spin editors bind Value straight to the decimal columns, so no conversion
                // handlers are attached.
                this.highLevelSpinEdit.DataBindings.Add(hLevelBinding);

                // Low level input value
                Binding lLevelBinding = new Binding("Value", BindingSource, IOLLEVEL_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                // The low level uses the same kind of binding as the high level, on its own
                // decimal column.
                this.lowLevelSpinEdit.DataBindings.Add(lLevelBinding);

                // Event generation input value
                Binding operandBinding = new Binding("EditValue", BindingSource, IOOPERAND_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                // The event generation operand is stored as a string, like the flag and the
                // priority, and goes through the same handlers.
                operandBinding.Parse += ComboboxBinding_Parse;
                operandBinding.Format += ComboboxBinding_Format;
                generateEventLookUpEdit.DataBindings.Add(operandBinding);

                // Averaging constant value
                Binding avgBinding = new Binding("Value", BindingSource, IOAVG_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                // The averaging counter column holds a string, and the binding converts it to and
                // from the spin editor's Value.
                averagingConstantSpinEdit.DataBindings.Add(avgBinding);

                //Bind sms text values

                Binding telephoneBinding = new Binding("EditValue", this._bindingSource, SMSNUMBERINDEX_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                // These two lines attach the handlers to ioPropertyOnOffBinding again;
                // telephoneBinding itself gets no Format or Parse handler.
                ioPropertyOnOffBinding.Format += ComboboxBinding_Format;
                ioPropertyOnOffBinding.Parse += ComboboxBinding_Parse;
                // The SMS editors are bound to _bindingSource, whose position is set separately
                // from the IO BindingSource in SelectedIndexChanged.
                this.numberLookUpEdit.DataBindings.Add(telephoneBinding);

                // Ue SMS event
                Binding ioSmsBinding = new Binding("Checked", this._bindingSource, SMSEVENTENABLE_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                // The check box's Checked value is bound to the integer SMSEventEnable column of
                // the current SMS row.
                this.ioSmsCheckEdit.DataBindings.Add(ioSmsBinding);

                // Sms text
                Binding textBinding = new Binding("Text", this._bindingSource, SMSTEXT_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                // The memo text is bound to the SMSEventText column of the current SMS row.
                this.textMemoEdit.DataBindings.Add(textBinding);
                // Run by hand so the new binding position matches the input already selected.
                this.propertyInputListBoxControl_SelectedIndexChanged(null, EventArgs.Empty);
                // Refreshes the free-byte count once the new rows exist.
                this.UpdateBytesAvailable();
            }

            // This also runs when the bindings could not be created, so the displayed count still
            // reflects the current rows, or the prefix alone when there are none.
            this.UpdateBytesAvailable();
        }

        /// <summary>
        /// This method is called when input property is changed
        /// </summary>
        private void propertyInputEnabledLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The value arrives as an int key (0, 1 or 2) from the lookup list; any other value
            // leaves the dependent controls as they are.
            int ioSelectionRadioValue = (int)this.propertyInputEnabledLookUpEdit.EditValue;
            switch (ioSelectionRadioValue)
            {
                // Disabled greys out priority, levels, operand, averaging and the SMS group for
                // the selected IO.
                case IOPROPERTY_DISABLED_ID:
                    this.EnableIoPropertyDependentControls(false);
                    break;
                // Enabled and AIN1 both make the dependent editors available.
                case IOPROPERTY_ENABLED_ID:
                case IOPROPERTY_AIN1_ID:
                    this.EnableIoPropertyDependentControls(true);
                    break;
            }

            // Changing the flag changes GetUsedByteCount, so the count is refreshed here.
            this.UpdateBytesAvailable();
        }

        /// <summary>
        /// This method is used to paint the item in input properties list in bold, if it's source is present in the database
        /// </summary>
        private void propertyInputListBoxControl_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            // Until SetDataEx has given the list a DataView, the handler marks the item as handled
            // without drawing anything.
            DataView dv = this.propertyInputListBoxControl.DataSource as DataView;
            if (dv == null)
            {
                e.Handled = true;
                return;
            }

            // Any exception during drawing is swallowed; e.Handled then stays false for that item.
            try
            {
                // Get dataview, dataset and item's source
                DataRowView data = dv[e.Index];
                // A DBNull in "Mapped" counts as not mapped and is drawn in the normal font.
                bool keysMatch = data["Mapped"] != DBNull.Value && Convert.ToBoolean(data["Mapped"]);

                Font font = keysMatch ? this._dataSourceFont : e.Appearance.Font;
                // The base text is the mapping table's Name column, before any prefix or units are
                // added.
                string itemText = data["Name"].ToString();

                // Add "(units)" text when there is any data in List box
                if (this.BindingSource != null)
                {
                    // Units come from the DATASOURCE row matched on the item's DataSourceNameId.
                    string unit = GetSelectedPropertyUnits((int)data["DataSourceNameId"]);
                    // The list position is used directly as the IO row index; this works because
                    // the list rows and the IO rows are trimmed in the same order.
                    var selectedItem = (DataRowView)this.BindingSource[e.Index];
                    // The flag is kept as a string, so it is converted here with invariant
                    // formatting.
                    int ioSelect = Convert.ToInt32(selectedItem[IOSELECT_PROP_NAME], NumberFormatInfo.InvariantInfo);
                    // The IO select value decides the prefix. 0 shows the plain name, while both 1 and 2 show
                    // the "(Enabled) - " prefix. Units are added in parentheses only when they are
                    // not empty.
                    if (ioSelect == 0)
                    {
                        // For example, name "Speed" with units "km/h" shows as "Speed (km/h)",
                        // while empty units give just "Speed".
                        itemText = string.Format("{0}{1}", itemText, string.IsNullOrEmpty(unit) ? string.Empty : string.Format(" ({0})", unit));
                    }
                    else if (ioSelect == 1)
                    {
                        // For example, "Speed" with "km/h" shows as "(" + Resources.Enabled + ") -
                        // Speed (km/h)".
                        itemText = string.Format("({0}) - {1}{2}", Resources.Enabled, itemText, string.IsNullOrEmpty(unit) ? string.Empty : string.Format(" ({0})", unit));
                    }
                    else if (ioSelect == 2)
                    {
                        // This is case for AIN1
                        itemText = string.Format("({0}) - {1}{2}", Resources.Enabled, itemText, string.IsNullOrEmpty(unit) ? string.Empty : string.Format(" ({0})", unit));
                    }
                }

                // Draw the item
                if ((e.State & DrawItemState.Selected) != 0)
                {
                    // The selected item is painted as white text on a royal blue background.
                    e.Cache.FillRectangle(new SolidBrush(Color.RoyalBlue), e.Bounds);
                    // The item is drawn with the chosen font, bold when it is mapped, and the
                    // appearance's string format.
                    e.Cache.DrawString(itemText, font, new SolidBrush(Color.White), e.Bounds, e.Appearance.GetStringFormat());
                    // Setting Handled stops the list box from drawing the item again with its
                    // default look.
                    e.Handled = true;
                }
                else
                {
                    // Items that are not selected are painted as black text on white.
                    e.Cache.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                    e.Cache.DrawString(itemText, font, new SolidBrush(Color.Black), e.Bounds, e.Appearance.GetStringFormat());
                    // The item is fully painted here, so default drawing is suppressed as well.
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This method is used to calculate the number of bytes used by configuration changes
        /// </summary>
        /// <param name="sender">Sender of this event</param>
        /// <param name="e">Event parameters</param>
        private void IOPanel_VisibleChanged(object sender, EventArgs e)
        {
            // The count also depends on the other panels of the parent form, so it is refreshed
            // whenever this panel is shown or hidden.
            this.UpdateBytesAvailable();
        }

        /// <summary>
        /// This method is used to calculate the number of bytes used by configuration changes
        /// </summary>
        /// <param name="sender">Sender of this event</param>
        /// <param name="e">Event parameters</param>
        private void IOPanel_ParentChanged(object sender, EventArgs e)
        {
            // GetAvailableBytesCount can only find the parent form once the panel is placed under
            // it, so the count is refreshed when the parent changes.
            this.UpdateBytesAvailable();
        }

        /// <summary>
        /// This method is used to change the units on tooltip labels
        /// </summary>
        private void propertyInputListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SetDataBindings calls this with a null sender, so it must also work when nothing has
            // been selected yet.
            if (this.propertyInputListBoxControl.SelectedItem == null)
            {
                return;
            }
            
            // This is the renumbered IOProperty value, which equals the list position after
            // EnumerationCorrection.
            int selectedRow = (int) this.propertyInputListBoxControl.SelectedValue;
            // Despite its name, this holds the list index; it is used both as the SMS row position
            // and to read units from the view.
            int selectedValue = this.propertyInputListBoxControl.SelectedIndex;
            // Guards against a list that has more items than there are IO rows.
            if (this.BindingSource != null && selectedValue < this.BindingSource.Count)
            {
                // Moving the position makes every IO editor show the selected input's row.
                this.BindingSource.Position = selectedRow;

                // Change the text of tooltiplabels to be the same as the IOs units
                DataView dv = this.propertyInputListBoxControl.DataSource as DataView;
                if (dv == null)
                {
                    return;
                }

                // Both level unit labels show the same units, taken from the selected item's data
                // source.
                string units = GetSelectedPropertyUnits((int)dv[selectedValue]["DataSourceNameId"]);
                this.labelControlLowLevel.Text = units;
                this.labelControlHighLevel.Text = units;
            }

            // Runs on every selection, so the enable lookup offers AIN1 only while the input that
            // allows it is selected.
            CheckPropertyInputEnableLookUpEdit();

            if (_bindingSource != null)
            {
                // SMS event row k is tied to list position k, so selecting the third input edits
                // the third SMS event.
                _bindingSource.Position = selectedValue;

                // An empty message is pre-filled with the list item's text. Because of the two-way
                // binding, that text is then written into the SMS row.
                if (textMemoEdit.Text == "")
                {
                    textMemoEdit.Text =
                        propertyInputListBoxControl.GetItemText(selectedValue);
                }
            }
            
        }

        /// <summary>
        /// Offers the three-choice list (Disable, DIN, AIN1) only for list index 1 on the Fm330 and
        /// Fm332 modifications, and the plain Disable/Enable list otherwise. With no modification
        /// and index 1, the lookup is left unchanged.
        /// </summary>
        private void CheckPropertyInputEnableLookUpEdit()
        {
            if (propertyInputListBoxControl.SelectedIndex != 1)
            {
                ChangePropertyEnableLookUpEditDataSource(PropertyInputEnabled);
                return;
            }

            switch (ConfigurationForm.Instance.ModuleTypeModification)
            {
                case Telleza.Common.Fm33Modification.Fm330:
                case Telleza.Common.Fm33Modification.Fm332:
                    ChangePropertyEnableLookUpEditDataSource(DigitalAnalogIO);
                    break;

                case Telleza.Common.Fm33Modification.Fm331:
                    ChangePropertyEnableLookUpEditDataSource(PropertyInputEnabled);
                    break;
            }
        }

        /// <summary>
        /// Replaces the enable lookup's items and then rebuilds its binding, so the editor shows
        /// the current row's flag against the new list.
        /// </summary>
        private void ChangePropertyEnableLookUpEditDataSource(IEnumerable<KeyValuePair<int, string>> newDatasource)
        {
            // A null data source means the lookup has not been initialized yet, which happens in
            // SetDataEx; there is nothing to swap until then.
            if (this.propertyInputEnabledLookUpEdit.Properties.DataSource == null)
            {
                return;
            }

            // If the lookup already holds this list, as judged by Equals, the binding is left as
            // it is to avoid needless rebinding.
            if (this.propertyInputEnabledLookUpEdit.Properties.DataSource.Equals(newDatasource))
            {
                return;
            }

            // The binding is removed before the items change, so the old binding does not push a
            // value into the row during the swap.
            ClearBindings(this.propertyInputEnabledLookUpEdit);
            this.propertyInputEnabledLookUpEdit.Initialize(newDatasource);
            ReCreatePropertyEnableBinding();
        }

        /// <summary> Used for finding the right <see cref="DataTable"/>. </summary>
        private bool TableNameIs(DataTable t)
        {
            // Predicate for Array.FindIndex; it compares each table name case-insensitively with
            // _findTableWithName, which the caller sets beforehand.
            if (t == null) return false;
            return t.TableName.Equals(this._findTableWithName, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Decides which IO blocks exist for the current module modification. With no modification
        /// set, every block is valid. For example 0x0528 is 0x0514 + 2 * 10, so the third IO.
        /// </summary>
        private bool IsIoPropertyIdValid(int propId)
        {
            // Any modification drops IO blocks 2 and 3 (0x0528 and 0x0532).
            if (ConfigurationForm.Instance.ModuleTypeModification != Telleza.Common.Fm33Modification.None)
            {
                if (propId == 0x0528 || propId == 0x0532)
                {
                    return false;
                }
            }

            switch (ConfigurationForm.Instance.ModuleTypeModification)
            {
                // Fm330 also drops blocks 14 and 20 (1440 and 1500).
                case Telleza.Common.Fm33Modification.Fm330:
                    if (propId == 1440 || propId == 1500)
                    {
                        return false;
                    }
                    break;

                // Fm331 also drops block 1 (0x51E).
                case Telleza.Common.Fm33Modification.Fm331:
                    if (propId == 0x51E)
                    {
                        return false;
                    }
                    break;

                // Fm332 also drops block 5 (1350).
                case Telleza.Common.Fm33Modification.Fm332:
                    if (propId == 1350)
                    {
                        return false;
                    }
                    break;
            }

            // Whatever is valid here must match the rows removed from the list in SetDataEx, or
            // list positions and IO rows drift apart.
            return true;
        }

        /// <summary> Creates new binding source objects. </summary>
        private bool CreateNewBindingSource()
        {
            //Create regular expression to parse sms event strings
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("(?<enabled>\\d),(?<telephoneIndex>\\d+),(?<smsText>.*)", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.Singleline);

            //Initialize data
            this.BindingSource = null;
            // Both sources are reset first, so a failed read leaves them null and PullData and the
            // bindings skip their work.
            this._bindingSource = null;
            // The tables are reused across calls and cleared first, so a second load does not
            // append duplicate rows.
            this._dataTable.Clear();
            this._tempDataTable.Clear();

            // Create values
            for (int k = 0; k < IO_COUNT; k++)
            {
                var propId = IOSTART_PROP_ID + k * IO_RANGE_OFFSET;
                // Invalid blocks get no row, which keeps the row order aligned with the trimmed
                // list.
                if (!IsIoPropertyIdValid(propId)) continue;
                DataRow r = this._tempDataTable.NewRow();

                // "IOFlag" property
                object value;
                // Any missing IO parameter aborts the whole load with false, so no IO bindings are
                // created.
                if ((value = GetCurrentStatusParameterValue(propId)) == null)
                {
                    return false;
                }

                r[IOSELECT_PROP_NAME] = value;

                // "IOPriority" property
                if ((value = GetCurrentStatusParameterValue(propId + IOPRIORITY_PROP_ID_OFFSET)) == null)
                {
                    return false;
                }

                r[IOPRIORITY_PROP_NAME] = value;

                // "IOHighLevel" property
                if ((value = GetCurrentStatusParameterValue(propId + IOHLEVEL_PROP_ID_OFFSET)) == null)
                {
                    return false;
                }

                // Levels are parsed with the invariant culture. For example "12.5" becomes 12.5m
                // whatever the user's locale.
                r[IOHLEVEL_PROP_NAME] = Convert.ToDecimal(value, CultureInfo.InvariantCulture);

                // "IOLowLevel" property
                if ((value = GetCurrentStatusParameterValue(propId + IOLLEVEL_PROP_ID_OFFSET)) == null)
                {
                    return false;
                }

                r[IOLLEVEL_PROP_NAME] = Convert.ToDecimal(value, CultureInfo.InvariantCulture);

                // "IOOperand" property
                if ((value = GetCurrentStatusParameterValue(propId + IOOPERAND_PROP_ID_OFFSET)) == null)
                {
                    return false;
                }

                r[IOOPERAND_PROP_NAME] = value;

                // "IOAverageCounter" propertyd
                if ((value = GetCurrentStatusParameterValue(propId + IOAVG_PROP_ID_OFFSET)) == null)
                {
                    return false;
                }

                r[IOAVG_PROP_NAME] = value;

                // Rows are added only after all six values were read, so a failed IO never leaves
                // a half-filled row behind.
                this._tempDataTable.Rows.Add(r);
            }

            // Create binding source
            this.BindingSource = new BindingSource(_tempDataTable, string.Empty);

            //Set Sms events
            for (int k = 0; k < SMSEVENT_COUNT; k++)
            {
                // SMS event parameters use IDs 0x64 to 0x64 + 24, one for each of the 25 events.
                int smsPropId = SMSEVENTSTART_PROP_ID + k;
                //Create data row for this index
                DataRow r = this._dataTable.NewRow();

                //Check that event parameter exists
                object smsData;
                // A missing event parameter is treated as disabled, with number index 0 and a
                // single-space text.
                if ((smsData = GetCurrentStatusParameterValue(smsPropId)) == null)
                {
                    // This default matches the regex: enabled "0", index "0" and text " ".
                    smsData = "0,0, ";
                }

                //Parse the sms event
                System.Text.RegularExpressions.Match m = regex.Match(smsData.ToString());
                //Add index
                r[SMSEVENTINDEX_PROP_NAME] = smsPropId;
                //Check that string is parsed correctly
                if (m.Success)
                {
                    byte enable;
                    // The enabled group is a single digit, so it always fits a byte; failing to
                    // parse still aborts the load.
                    if (byte.TryParse(m.Groups["enabled"].Value, System.Globalization.NumberStyles.Integer, CultureInfo.InvariantCulture, out enable))
                    {
                        r[SMSEVENTENABLE_PROP_NAME] = enable;
                    }
                    else
                    {
                        return false;
                    }

                    UInt16 telephoneIndex;
                    // An index above 65535 fails to parse and aborts the load with false.
                    if (UInt16.TryParse(m.Groups["telephoneIndex"].Value, System.Globalization.NumberStyles.Integer, CultureInfo.InvariantCulture, out telephoneIndex))
                    {
                        r[SMSNUMBERINDEX_PROP_NAME] = telephoneIndex;
                    }
                    else
                    {
                        return false;
                    }

                    // Everything after the second comma is stored as the SMS text.
                    r[SMSTEXT_PROP_NAME] = m.Groups["smsText"];
                }
                else //Add defaults in case data is corrupted
                {
                    // A value the regex cannot match, for example one with fewer than two commas,
                    // is reset to a disabled, empty event.
                    r[SMSEVENTENABLE_PROP_NAME] = 0;
                    r[SMSNUMBERINDEX_PROP_NAME] = 0;
                    r[SMSTEXT_PROP_NAME] = "";
                }

                this._dataTable.Rows.Add(r);
            }

            // The SMS binding source is created only after all 25 rows are in place.
            _bindingSource = new BindingSource(_dataTable, string.Empty);

            // All binding sources are created
            return true;
        }

        /// <summary>
        /// This method is used to re-create the "Input property enabled" LookUpEdit's binding,
        /// to update the corresponding list box's data in this form.
        /// </summary>
        private void ReCreatePropertyEnableBinding()
        {
            // Nothing is rebound before CreateNewBindingSource has produced the IO rows.
            var bindingSource = this.BindingSource;
            if (bindingSource == null)
            {
                return;
            }

            // The new binding gets the same Format and Parse handlers as the one in
            // SetDataBindings.
            var ioPropertyOnOffBinding = new Binding("EditValue", bindingSource, IOSELECT_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
            ioPropertyOnOffBinding.Format += ComboboxBinding_Format;
            ioPropertyOnOffBinding.Parse += ComboboxBinding_Parse;
            // The old binding is removed so that the lookup has only one binding on EditValue.
            ClearBindings(this.propertyInputEnabledLookUpEdit);
            this.propertyInputEnabledLookUpEdit.DataBindings.Add(ioPropertyOnOffBinding);
            // Repaints the list so the "(Enabled) - " prefixes match the flags that are now bound.
            this.propertyInputListBoxControl.Refresh();
        }

        /// <summary>
        /// This method is use to update available room (in bytes) on FM33 internal memory
        /// </summary>
        private void UpdateBytesAvailable()
        {
            // Shown as an invariant-culture integer in the read-only text box.
            this.bytesAvailableTextBox.Text = this.GetAvailableBytesCount().ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets count of available bytes on FM33 memory
        /// </summary>
        /// <returns>Count of available bytes on FM33 memory</returns>
        private int GetAvailableBytesCount()
        {
            // With no parent form the panel counts nothing, and the full 128 bytes are shown.
            int usedBytes = 0;
            // This cast throws if the panel sits in a form of another type.
            ConfigurationForm parentForm = (ConfigurationForm)this.ParentForm;
            if (parentForm != null)
            {
                // Get count of used bytes by all configuration panels
                usedBytes = parentForm.GetConfigurationList().Select(x => x.GetUsedByteCount()).Sum();
            }

            // A result below zero is shown as it is, a negative count.
            return MaxSizeIOElements - usedBytes;
        }

        /// <summary>
        /// Gets units for the IO property of selected item from database and return it as string
        /// </summary>
        /// <param name="sourceNameId">Data source id</param>
        /// <returns>String containing current property units</returns>
        private string GetSelectedPropertyUnits(int sourceNameId)
        {
            // Without the list's DataView there are no units to find.
            DataView dv = this.propertyInputListBoxControl.DataSource as DataView;
            if (dv == null)
            {
                return string.Empty;
            }

            string units = string.Empty;
            // Takes the first DATASOURCE row with the given SourceNameId whose Units is not "-". A
            // "-" entry therefore counts as no units.
            var dr = _dataSourceView.Table.AsEnumerable().FirstOrDefault(x => x.Field<int>("SourceNameId") == sourceNameId && x.Field<string>("Units") != "-");
            if (dr != null)
            {
                // get units
                units = (string)dr["Units"];
            }
            
            // Returns an empty string when no row matched, which drops the "(units)" part of the
            // item text.
            return units;
        }

        /// <summary>
        /// Enables or disables IO property dependent controls
        /// </summary>
        /// <param name="enable">Boolean value indicating whether the controls are to be enabled or disabled</param>
        private void EnableIoPropertyDependentControls(bool enable)
        {
            // Only the controls listed in the constructor are affected; the IO flag lookup itself
            // stays enabled.
            _ioPropertyDependentControls.ForEach(c => c.Enabled = enable);
        }

        /// <summary>
        /// removes unnecessary null rows
        /// </summary>
        /// <param name="dt"></param>
        private static void RemoveNullColumnFromDataTable(DataTable dt)
        {
            // Runs backwards so that deleting a row cannot shift rows that have not been checked
            // yet.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                // A DBNull in the second column marks a row that should not be listed.
                if (dt.Rows[i][1] == DBNull.Value)
                {
                    dt.Rows[i].Delete();
                }
            }
            // Commits the deletions so that the deleted rows actually leave the table.
            dt.AcceptChanges();
        }

        /// <summary>
        /// enumerate the rows in datatable
        /// </summary>
        /// <param name="dt"></param>
        private void EnumerationCorrection(DataTable dt)
        {
            // Writes each row's position into its first column. For example, after trimming, rows
            // that were numbered 0, 4, 5 become 0, 1, 2.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                dt.Rows[i][0] = i;
            }

            // Accepts the new numbers as the table's current values.
            dt.AcceptChanges();
        }

        /// <summary>
        /// Datatable convert to Ddataview
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private DataView ConvertToDataView(DataTable dt)
        {
            // Wraps the trimmed and renumbered table in a fresh view, which becomes the list's
            // data source.
            DataView dv = new DataView(dt);
            return dv;
        }

        /// <summary>
        /// Rebinds the number lookup to the parent form's current SMS numbers table, so that
        /// numbers added elsewhere appear in the drop-down.
        /// </summary>
        public void RenewSmsNumbers()
        {
            //Update binding source for telephone numbers
            this._smsNumbersBiningSource = new BindingSource(this._confForm.SmsEventsNumbersDataTable, string.Empty);
            // The lookup reads its display and value columns as set in the constructor.
            if (this._smsNumbersBiningSource != null)
                this.numberLookUpEdit.Properties.DataSource = this._smsNumbersBiningSource;
        }

        /// <summary>
        /// The assigned view is not stored; setting this property only refreshes the
        /// bytes-available count.
        /// </summary>
        public DataView EventsView
        {
            set
            {
                UpdateBytesAvailable();
            }
        }

        /// <summary>
        /// Determines whether the group of controls dependent on selected sms evet should be enabled or not
        /// </summary>
        private void ioSmsCheckEdit_EditValueChanged(object sender, EventArgs e)
        {
            // A phone number can be picked only while the SMS event is switched on.
            this.numberLookUpEdit.Enabled = ioSmsCheckEdit.Checked;
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Container for components owned by the panel; Dispose disposes it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label hLevelLabel;
        private System.Windows.Forms.Label priorityLabel;
        private System.Windows.Forms.Label lowLevelLabel;
        private System.Windows.Forms.Label avgLabel;
        private System.Windows.Forms.Label operandLabel;
        private DevExpress.XtraEditors.TextEdit bytesAvailableTextBox;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.LookUpEdit priorityLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit generateEventLookUpEdit;
        private DevExpress.XtraEditors.SpinEdit lowLevelSpinEdit;
        private DevExpress.XtraEditors.SpinEdit highLevelSpinEdit;
        private DevExpress.XtraEditors.SpinEdit averagingConstantSpinEdit;
        /// <summary>
        /// Its EditValueChanged event drives the enabling of the dependent editors and the byte
        /// count.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit propertyInputEnabledLookUpEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControlLowLevel;
        private DevExpress.XtraEditors.LabelControl labelControlHighLevel;
        /// <summary>
        /// Its SelectedIndexChanged and DrawItem events tie the list to the binding positions and
        /// to the custom item text.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl propertyInputListBoxControl;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.LookUpEdit numberLookUpEdit;
        private DevExpress.XtraEditors.GroupControl ioSmsEventGroupControl;
        private DevExpress.XtraEditors.CheckEdit ioSmsCheckEdit;
        private DevExpress.XtraEditors.MemoEdit textMemoEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit dispose and not during finalization, then
            // lets the base class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base class releases its own resources after the container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies the localized layout from the resources and wires the event
        /// handlers this panel depends on: flag and SMS check changes, list selection and drawing,
        /// and visibility and parent changes. It runs first in the constructor, before any binding
        /// exists.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IoPanel));
            this.priorityLabel = new System.Windows.Forms.Label();
            this.hLevelLabel = new System.Windows.Forms.Label();
            this.lowLevelLabel = new System.Windows.Forms.Label();
            this.operandLabel = new System.Windows.Forms.Label();
            this.avgLabel = new System.Windows.Forms.Label();
            this.bytesAvailableTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.priorityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.generateEventLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.highLevelSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.lowLevelSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.averagingConstantSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.propertyInputEnabledLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControlHighLevel = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLowLevel = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new System.Windows.Forms.Label();
            this.propertyInputListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ioSmsEventGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numberLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.ioSmsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.textMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bytesAvailableTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.highLevelSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.averagingConstantSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputEnabledLookUpEdit.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ioSmsEventGroupControl)).BeginInit();
            this.ioSmsEventGroupControl.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ioSmsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();

            this.panel.Controls.Add(this.layoutControl1);
            resources.ApplyResources(this.panel, "panel");

            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");

            resources.ApplyResources(this.priorityLabel, "priorityLabel");
            this.priorityLabel.Name = "priorityLabel";

            resources.ApplyResources(this.hLevelLabel, "hLevelLabel");
            this.hLevelLabel.Name = "hLevelLabel";

            resources.ApplyResources(this.lowLevelLabel, "lowLevelLabel");
            this.lowLevelLabel.Name = "lowLevelLabel";

            resources.ApplyResources(this.operandLabel, "operandLabel");
            this.operandLabel.Name = "operandLabel";

            resources.ApplyResources(this.avgLabel, "avgLabel");
            this.avgLabel.Name = "avgLabel";

            resources.ApplyResources(this.bytesAvailableTextBox, "bytesAvailableTextBox");
            this.bytesAvailableTextBox.Name = "bytesAvailableTextBox";
            this.bytesAvailableTextBox.Properties.Appearance.Options.UseTextOptions = true;
            this.bytesAvailableTextBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bytesAvailableTextBox.Properties.ReadOnly = true;

            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";

            resources.ApplyResources(this.priorityLookUpEdit, "priorityLookUpEdit");
            this.priorityLookUpEdit.Name = "priorityLookUpEdit";
            this.priorityLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.priorityLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.priorityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("priorityLookUpEdit.Properties.Buttons"))))});
            this.priorityLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("priorityLookUpEdit.Properties.Columns"), resources.GetString("priorityLookUpEdit.Properties.Columns1"))});

            resources.ApplyResources(this.generateEventLookUpEdit, "generateEventLookUpEdit");
            this.generateEventLookUpEdit.Name = "generateEventLookUpEdit";
            this.generateEventLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.generateEventLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.generateEventLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("generateEventLookUpEdit.Properties.Buttons"))))});
            this.generateEventLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("generateEventLookUpEdit.Properties.Columns"), resources.GetString("generateEventLookUpEdit.Properties.Columns1"))});

            resources.ApplyResources(this.highLevelSpinEdit, "highLevelSpinEdit");
            this.highLevelSpinEdit.Name = "highLevelSpinEdit";
            this.highLevelSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.highLevelSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.highLevelSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.highLevelSpinEdit.Properties.MaxValue = new decimal(new int[] { 214783647, 0, 0, 0 });
            this.highLevelSpinEdit.Properties.MinValue = new decimal(new int[] { 214783647, 0, 0, -2147483648 });

            resources.ApplyResources(this.lowLevelSpinEdit, "lowLevelSpinEdit");
            this.lowLevelSpinEdit.Name = "lowLevelSpinEdit";
            this.lowLevelSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.lowLevelSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lowLevelSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.lowLevelSpinEdit.Properties.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.lowLevelSpinEdit.Properties.MinValue = new decimal(new int[] { 2147483647, 0, 0, -2147483648 });

            resources.ApplyResources(this.averagingConstantSpinEdit, "averagingConstantSpinEdit");
            this.averagingConstantSpinEdit.Name = "averagingConstantSpinEdit";
            this.averagingConstantSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.averagingConstantSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.averagingConstantSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.averagingConstantSpinEdit.Properties.MaxValue = new decimal(new int[] { 2592000, 0, 0, 0 });
            this.averagingConstantSpinEdit.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });

            resources.ApplyResources(this.propertyInputEnabledLookUpEdit, "propertyInputEnabledLookUpEdit");
            this.propertyInputEnabledLookUpEdit.Name = "propertyInputEnabledLookUpEdit";
            this.propertyInputEnabledLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.propertyInputEnabledLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.propertyInputEnabledLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("propertyInputEnabledLookUpEdit.Properties.Buttons"))))});
            this.propertyInputEnabledLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("propertyInputEnabledLookUpEdit.Properties.Columns"), resources.GetString("propertyInputEnabledLookUpEdit.Properties.Columns1"))});
            this.propertyInputEnabledLookUpEdit.Properties.ShowHeader = false;
            this.propertyInputEnabledLookUpEdit.EditValueChanged += new System.EventHandler(this.propertyInputEnabledLookUpEdit_EditValueChanged);

            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.bytesAvailableTextBox, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.averagingConstantSpinEdit, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.propertyInputEnabledLookUpEdit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.generateEventLookUpEdit, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lowLevelSpinEdit, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.highLevelSpinEdit, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.priorityLookUpEdit, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.priorityLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.hLevelLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lowLevelLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.operandLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.avgLabel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelControlHighLevel, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControlLowLevel, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            resources.ApplyResources(this.labelControlHighLevel, "labelControlHighLevel");
            this.labelControlHighLevel.Name = "labelControlHighLevel";

            resources.ApplyResources(this.labelControlLowLevel, "labelControlLowLevel");
            this.labelControlLowLevel.Name = "labelControlLowLevel";

            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";

            resources.ApplyResources(this.propertyInputListBoxControl, "propertyInputListBoxControl");
            this.propertyInputListBoxControl.Name = "propertyInputListBoxControl";
            this.propertyInputListBoxControl.StyleController = this.layoutControl1;
            this.propertyInputListBoxControl.SelectedIndexChanged += new System.EventHandler(this.propertyInputListBoxControl_SelectedIndexChanged);
            this.propertyInputListBoxControl.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.propertyInputListBoxControl_DrawItem);

            this.layoutControl1.Controls.Add(this.propertyInputListBoxControl);
            this.layoutControl1.Controls.Add(this.ioSmsEventGroupControl);
            this.layoutControl1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(603, 318, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;

            this.ioSmsEventGroupControl.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.ioSmsEventGroupControl, "ioSmsEventGroupControl");
            this.ioSmsEventGroupControl.Name = "ioSmsEventGroupControl";

            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.numberLookUpEdit, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.ioSmsCheckEdit, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.textMemoEdit, 0, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";

            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";

            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";

            resources.ApplyResources(this.numberLookUpEdit, "numberLookUpEdit");
            this.numberLookUpEdit.Name = "numberLookUpEdit";
            this.numberLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("numberLookUpEdit.Properties.Buttons"))))});

            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";

            resources.ApplyResources(this.ioSmsCheckEdit, "ioSmsCheckEdit");
            this.ioSmsCheckEdit.Name = "ioSmsCheckEdit";
            this.ioSmsCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.ioSmsCheckEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ioSmsCheckEdit.Properties.Caption = resources.GetString("ioSmsCheckEdit.Properties.Caption");
            this.ioSmsCheckEdit.EditValueChanged += new System.EventHandler(this.ioSmsCheckEdit_EditValueChanged);

            resources.ApplyResources(this.textMemoEdit, "textMemoEdit");
            this.tableLayoutPanel2.SetColumnSpan(this.textMemoEdit, 4);
            this.textMemoEdit.Name = "textMemoEdit";
            this.textMemoEdit.UseOptimizedRendering = true;

            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem2,
                this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(855, 617);
            this.layoutControlGroup1.TextVisible = false;

            this.layoutControlItem1.Control = this.propertyInputListBoxControl;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(262, 597);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;

            this.layoutControlItem2.Control = this.tableLayoutPanel1;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(262, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(573, 380);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;

            this.layoutControlItem3.Control = this.ioSmsEventGroupControl;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(262, 380);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(573, 217);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;

            resources.ApplyResources(this, "$this");
            this.Name = "IoPanel";
            this.VisibleChanged += new System.EventHandler(this.IOPanel_VisibleChanged);
            this.ParentChanged += new System.EventHandler(this.IOPanel_ParentChanged);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bytesAvailableTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.highLevelSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.averagingConstantSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputEnabledLookUpEdit.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ioSmsEventGroupControl)).EndInit();
            this.ioSmsEventGroupControl.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ioSmsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
