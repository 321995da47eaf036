/*
 * Edits fifteen numbered I/O setting groups through one shared set of controls: a combo box picks
 * the I/O, and the other editors show and change that I/O's row. SetDataEx supplies lookup tables
 * (data sources, the I/O property mapping, and a two-row disabled/enabled list). SetDataBindings
 * then reads six parameters per I/O into a private table and binds the editors to it through a
 * BindingSource, and PullData writes the rows back as parameters. Picking an I/O moves the
 * BindingSource position, refilters and rebinds the enable combo, and locks or unlocks the level,
 * priority and operand editors depending on the event configuration. The I/O list is owner-drawn,
 * so each entry shows its units and an enabled mark.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;


namespace tavl.FM4Configuration.FM2
{
    public partial class IOPanel : ConfigurationPanel
    {
        /// <summary>
        /// Stored priority values; 3 has no constant, so from SW21 onward the combo index differs
        /// from the value, and the binding stores the value: picking SW21 (index 3) stores 4.
        /// </summary>
        private const int PRIORITY_LOW = 0;  //!< Property priority is Low
        private const int PRIORITY_HIGH = 1; //!< Property priority is High
        private const int PRIORITY_PANIC = 2; //!< Property priority is Panic
        private const int PRIORITY_SW21 = 4; //!< Property priority is SW 21
        private const int PRIORITY_SW22 = 5; //!< Property priority is SW 22
        private const int PRIORITY_SW23 = 6; //!< Property priority is SW 23
        private const int PRIORITY_SW24 = 7; //!< Property priority is SW 24

        /// <summary>
        /// Values stored in the IOOperand parameter, listed in the operand combo in this order.
        /// </summary>
        private const int GENEVENT_ONRANGEEXIT = 0;   //!< OnRangeExit
        private const int GENEVENT_ONRANGEENTRANCE = 1;   //!< OnRangeEntry
        private const int GENEVENT_ONBOTH = 2;  //!< OnBoth
        private const int GENEVENT_MONITORING = 3;  //!< Monitoring
        private const int GENEVENT_HYSTERESIS = 4;  //!< Hysteresis

        private const int CAN_BOUDRATE_AUTO = 0; //!< Adaptive
        private const int CAN_BOUDRATE_50 = 50; //!< 50 kHz
        private const int CAN_BOUDRATE_100 = 100; //!< 100 kHz
        private const int CAN_BOUDRATE_125 = 125; //!< 125 kHz
        private const int CAN_BOUDRATE_250 = 250; //!< 250 kHz
        private const int CAN_BOUDRATE_500 = 500; //!< 500 kHz

        //Mask used to identify possible actions on BitSet parameter
        private const int IOPROPERTY_DISABLED_ID = 0; //!< Mask used to identify property disable action
        /// <summary>
        /// Values of the IOFlag column: 0 keeps the I/O disabled and 1 enables it; the enable
        /// combo's CANInput values and the draw routine use the same two numbers.
        /// </summary>
        private const int IOPROPERTY_ENABLED_ID = 1; //!< Mask used to identify property enable action

        /// <summary>
        /// Each I/O owns a block of ten parameter ids starting at 1300, and its six settings sit at
        /// offsets 0 to 5 of that block, so I/O 3 (zero-based) uses ids 1330 through 1335.
        /// </summary>
        private const int IOSTART_PROP_ID = 1300;
        private const int IO_RANGE_OFFSET = 10;
        /// <summary>
        /// Number of rows built in the table and written back, and so the number of BindingSource
        /// positions.
        /// </summary>
        private const int IO_COUNT = 15;
        private const int IOSELECT_PROP_ID_OFFSET = 0;
        /// <summary>
        /// Each *_PROP_NAME string is both a column name of the private table and the data member
        /// used by the bindings.
        /// </summary>
        private const string IOSELECT_PROP_NAME = "IOFlag";
        private const int IOPRIORITY_PROP_ID_OFFSET = 1;
        private const string IOPRIORITY_PROP_NAME = "IOPriority";
        private const int IOHLEVEL_PROP_ID_OFFSET = 2;
        private const string IOHLEVEL_PROP_NAME = "IOHighLevel";
        private const int IOLLEVEL_PROP_ID_OFFSET = 3;
        private const string IOLLEVEL_PROP_NAME = "IOLowLevel";
        private const int IOOPERAND_PROP_ID_OFFSET = 4;
        private const string IOOPERAND_PROP_NAME = "IOOperand";
        private const int IOAVG_PROP_ID_OFFSET = 5;
        private const string IOAVG_PROP_NAME = "IOAVGCounter";

        /// <summary>
        /// Working table with one row per I/O, rebuilt from parameters by CreateNewBindingSource;
        /// the two levels are decimal columns and the other four are string columns.
        /// </summary>
        private DataTable t;

        /// <summary>
        /// Display text and stored value pairs used as the priority combo's DataSource; operands
        /// does the same for the operand combo.
        /// </summary>
        private readonly List<KeyValuePair<string, int>> priority = new List<KeyValuePair<string, int>> ();
        private readonly List<KeyValuePair<string, int>> operands = new List<KeyValuePair<string, int>> ();
        public BindingSource _bindingSource;

        /// <summary>
        /// Search key read by TableNameIs; it is static and set just before each Array.FindIndex
        /// call in SetDataEx, since the predicate takes no extra argument.
        /// </summary>
        private static string _findTableWithName = "";

        public IOPanel()
        {
            InitializeComponent ();
            // Two decimal places and a step of 0.01 (1 scaled by 10^2) let the level spinners edit
            // fractional thresholds within the designer's range of plus or minus Int32.MaxValue.
            lowLevelNumericUpDown.DecimalPlaces = 2;
            lowLevelNumericUpDown.Increment = new decimal (1, 0, 0, false, 2);
            highLevelNumericUpDown.DecimalPlaces = 2;
            highLevelNumericUpDown.Increment = new decimal (1, 0, 0, false, 2);

            // Insertion order is the combo order; the first three names come from resources, the
            // SW entries are fixed text.
            priority.Add (new KeyValuePair<string, int> (Properties.Resources.Low, PRIORITY_LOW));
            priority.Add (new KeyValuePair<string, int> (Properties.Resources.High, PRIORITY_HIGH));
            priority.Add (new KeyValuePair<string, int> (Properties.Resources.Panic, PRIORITY_PANIC));
            priority.Add (new KeyValuePair<string, int> ("SW21", PRIORITY_SW21));
            priority.Add (new KeyValuePair<string, int> ("SW22", PRIORITY_SW22));
            priority.Add (new KeyValuePair<string, int> ("SW23", PRIORITY_SW23));
            priority.Add (new KeyValuePair<string, int> ("SW24", PRIORITY_SW24));

            operands.Add (new KeyValuePair<string, int> (Properties.Resources.OnRangeExit, GENEVENT_ONRANGEEXIT));
            operands.Add (new KeyValuePair<string, int> (Properties.Resources.OnRangeEntrance, GENEVENT_ONRANGEENTRANCE));
            operands.Add (new KeyValuePair<string, int> (Properties.Resources.OnBoth, GENEVENT_ONBOTH));
            operands.Add (new KeyValuePair<string, int> (Properties.Resources.Monitoring, GENEVENT_MONITORING));
            operands.Add (new KeyValuePair<string, int> (Properties.Resources.Hysteresis, GENEVENT_HYSTERESIS));

            // With Key shown and Value as SelectedValue, the bindings read and write the integer
            // rather than the text.
            priorityComboBox.DisplayMember = "Key";
            priorityComboBox.ValueMember = "Value";
            priorityComboBox.DataSource = priority;

            operandComboBox.DisplayMember = "Key";
            operandComboBox.ValueMember = "Value";
            operandComboBox.DataSource = operands;

            //!< Create raw table here
            t = new DataTable();
            // Invariant locale fixes how the table compares and sorts strings regardless of the
            // user's culture.
            t.Locale = CultureInfo.InvariantCulture;
            t.Columns.Add(IOSELECT_PROP_NAME, typeof(string));
            t.Columns.Add(IOPRIORITY_PROP_NAME, typeof(string));
            // Decimal columns match NumericUpDown.Value, so the level bindings need no Format or
            // Parse handlers, unlike the combo bindings.
            t.Columns.Add(IOHLEVEL_PROP_NAME, typeof(decimal));
            t.Columns.Add(IOLLEVEL_PROP_NAME, typeof(decimal));
            t.Columns.Add(IOOPERAND_PROP_NAME, typeof(string));
            t.Columns.Add(IOAVG_PROP_NAME, typeof(string));
        }

        /// <summary>
        /// Data source rows sorted by SourceNameId so that Find(id) works in DrawItem and
        /// FormatCANInputFilter; also supplies Units and ClientDataSourceId.
        /// </summary>
        private DataView _dataSourceView = null;
        /// <summary>
        /// Copy of the I/O property mapping with an added Mapped column, sorted by IOProperty; it
        /// is the DataSource of the I/O selector.
        /// </summary>
        private DataView _IOPropertyMappingView = null;
        /// <summary>
        /// Choices for the enable combo (0 disabled, 1 enabled), refiltered on each selection by
        /// FormatCANInputFilter.
        /// </summary>
        private DataView _CANInputMappingView = null;
        /// <summary>
        /// Event configuration rows searched by ClientDataSourceId to decide whether the level,
        /// priority and operand editors may be changed.
        /// </summary>
        private DataView eventConfigurationDataView = null;
        /// <summary>
        /// Write-only; assigning it reruns the selection handler at once, so the editors' enabled
        /// state reflects the new events.
        /// </summary>
        public DataView EventsView
        {
            set
            {
                eventConfigurationDataView = value;
                propertyInputComboBox_SelectedIndexChanged(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Writes every I/O row back as six parameters; without a BindingSource from
        /// SetDataBindings nothing beyond the base pull happens.
        /// </summary>
        public override void PullData()
        {
            base.PullData ();

            // Nothing is written when the base table is missing or empty, or when no BindingSource
            // exists (none built yet, or CreateNewBindingSource failed).
            if (_table == null || (_table != null && _table.Rows.Count == 0) || _bindingSource == null)
                return;

            // Commits a pending edit on the current row so a value still being entered reaches the
            // table before it is read.
            _bindingSource.EndEdit ();

            DataRowView t = null;
            for (int i = 0; i < IO_COUNT; ++i)
            {
                // Position i holds I/O i, as rows were added in that order; a BindingSource exists
                // only once all fifteen rows were added, so each index here is valid.
                t = (DataRowView)_bindingSource[i];
                // Example: i = 4 gives id 1340, so IOFlag goes to 1340 and the average counter to
                // 1345.
                System.Int32 id = IOSTART_PROP_ID + i * IO_RANGE_OFFSET;
                SetCurrentStatusParameterValue (id + IOSELECT_PROP_ID_OFFSET, //Select
                                                t[IOSELECT_PROP_NAME]);
                SetCurrentStatusParameterValue (id + IOPRIORITY_PROP_ID_OFFSET, //Priority
                                                t[IOPRIORITY_PROP_NAME]);
                // Levels are written as invariant strings, so 12.50 is sent as "12.50", not
                // "12,50", whatever the user's culture.
                SetCurrentStatusParameterValue (id + IOHLEVEL_PROP_ID_OFFSET, //HLevel
                                                Convert.ToDecimal (t[IOHLEVEL_PROP_NAME]).ToString (CultureInfo.InvariantCulture));
                SetCurrentStatusParameterValue (id + IOLLEVEL_PROP_ID_OFFSET, //LLevel
                                                Convert.ToDecimal (t[IOLLEVEL_PROP_NAME]).ToString (CultureInfo.InvariantCulture));
                SetCurrentStatusParameterValue (id + IOOPERAND_PROP_ID_OFFSET,
                                                t[IOOPERAND_PROP_NAME]);
                SetCurrentStatusParameterValue (id + IOAVG_PROP_ID_OFFSET,
                                                t[IOAVG_PROP_NAME]);
            }
        }

        /// <summary>
        /// Takes the lookup tables by name from the passed array; an absent table leaves its view
        /// as it was. The data source view is built first because the mapping step reads it.
        /// </summary>
        public override void SetDataEx(DataTable[] dataTables)
        {
            base.SetDataEx(dataTables);

            int tableIndex = -1;

            _findTableWithName = "DATASOURCE";
            // The DATASOURCE view is sorted by SourceNameId so later Find calls can search by that
            // id.
            if ((tableIndex = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                // fill data source view
                _dataSourceView = new DataView(dataTables[tableIndex], string.Empty, "SourceNameId", DataViewRowState.CurrentRows);
            }

            _findTableWithName = "FM4IOPROPERTYMAPPING";
            if ((tableIndex = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                // The copy keeps the added Mapped column out of the caller's table; every row is
                // marked true, which draws items bold and lets CreateNewBindingSource keep their
                // IOFlag value.
                DataTable dataTable = dataTables[tableIndex].Copy();
                dataTable.Columns.Add("Mapped", typeof(bool));
                foreach (DataRow dr in dataTable.Rows)
                {
                    dr["Mapped"] = true;
                }

                // fill properties mapping view
                _IOPropertyMappingView = new DataView(dataTable, string.Empty, "IOProperty", DataViewRowState.CurrentRows);

                // Runs before the combo is bound, so the list shows the Name values as this call
                // leaves them; it reads _dataSourceView from the step above, which is still null
                // if no DATASOURCE table has been found.
                ReplaceNameWithDataSourceName(_dataSourceView, _IOPropertyMappingView);

                propertyInputComboBox.DisplayMember = "Name";
                propertyInputComboBox.ValueMember = "IOProperty";
                // Each item's value is its IOProperty, which the selection handler uses as the
                // BindingSource position.
                propertyInputComboBox.DataSource = _IOPropertyMappingView;

            }

            #region Fill CAN Input mapping
            {
                // fill CAN input mapping view
                DataTable CANInput = new DataTable();
                // Two fixed choices, both with DataSourceNameId -1, so FormatCANInputFilter never
                // hides them.
                CANInput.Locale = CultureInfo.InvariantCulture;
                CANInput.Columns.Add("CANInput", typeof(int));
                CANInput.Columns.Add("DataSourceNameId", typeof(int));
                CANInput.Columns.Add("Name", typeof(string));

                {
                    DataRow dr = CANInput.NewRow();
                    dr["CANInput"] = 0; // disabled
                    dr["DataSourceNameId"] = -1;
                    dr["Name"] = Properties.Resources.Disabled;
                    // The view's sort by CANInput also puts Disabled at index 0 and Enabled at
                    // index 1; the enable-state checks treat SelectedIndex 1 as enabled.
                    CANInput.Rows.InsertAt(dr, 0);

                    dr = CANInput.NewRow();
                    dr["CANInput"] = 1; // enabled
                    dr["DataSourceNameId"] = -1;
                    dr["Name"] = Properties.Resources.EnabledDefault;
                    CANInput.Rows.InsertAt(dr, 1);

                    _CANInputMappingView = new DataView(CANInput, string.Empty, "CANInput", DataViewRowState.CurrentRows);

                    // detach binding, so data would not be lost during data source change
                    ClearBindings(propertyInputEnabledComboBox);
                    propertyInputEnabledComboBox.DisplayMember = "Name";
                    propertyInputEnabledComboBox.ValueMember = "CANInput";
                    propertyInputEnabledComboBox.DataSource = _CANInputMappingView;
                    // Rebinds IOFlag against the new list; does nothing before SetDataBindings has
                    // built a BindingSource.
                    ReCreatePropertyEnableBinding();
                }
            }
            #endregion
        }


        /// <summary>
        /// Rebuilds the table from current parameters and binds each editor to one column; if any
        /// parameter is missing the editors stay unbound.
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings ();

            // Old bindings point at the previous BindingSource and must be removed first, since a
            // control property can hold only one binding.
            ClearBindings(propertyInputEnabledComboBox, priorityComboBox, highLevelNumericUpDown,
                          lowLevelNumericUpDown, operandComboBox, avgNumericUpDown);

            if (CreateNewBindingSource ())
            {
                // The string column reaches SelectedValue through ComboboxBinding_Format and
                // ComboboxBinding_Parse, and OnPropertyChanged writes each pick to the row at
                // once.
                Binding b = new Binding ("SelectedValue", _bindingSource, IOSELECT_PROP_NAME, true,
                                                          DataSourceUpdateMode.OnPropertyChanged);
                //!< Attach the ConvertEventHandler objects.
                b.Format += new ConvertEventHandler (ComboboxBinding_Format);
                b.Parse += new ConvertEventHandler (ComboboxBinding_Parse);
                propertyInputEnabledComboBox.DataBindings.Add (b);

                Binding p = new Binding ("SelectedValue", _bindingSource, IOPRIORITY_PROP_NAME, true,
                                                          DataSourceUpdateMode.OnPropertyChanged);
                //!< Attach the ConvertEventHandler objects.
                p.Format += new ConvertEventHandler (ComboboxBinding_Format);
                p.Parse += new ConvertEventHandler (ComboboxBinding_Parse);
                priorityComboBox.DataBindings.Add (p);

                Binding h = new Binding ("Value", _bindingSource, IOHLEVEL_PROP_NAME, true,
                                                  DataSourceUpdateMode.OnPropertyChanged);
                highLevelNumericUpDown.DataBindings.Add (h);

                Binding l = new Binding ("Value", _bindingSource, IOLLEVEL_PROP_NAME, true,
                                                  DataSourceUpdateMode.OnPropertyChanged);
                lowLevelNumericUpDown.DataBindings.Add (l);

                Binding o = new Binding ("SelectedValue", _bindingSource, IOOPERAND_PROP_NAME, true,
                                                          DataSourceUpdateMode.OnPropertyChanged);
                //!< Attach the ConvertEventHandler objects.
                o.Format += new ConvertEventHandler (ComboboxBinding_Format);
                o.Parse += new ConvertEventHandler (ComboboxBinding_Parse);
                operandComboBox.DataBindings.Add (o);

                // The average column is a string; with formatting enabled the binding converts it
                // to and from the spinner's decimal Value, whose minimum is 1 and default 10.
                Binding a = new Binding("Value", _bindingSource, IOAVG_PROP_NAME, true,
                                                         DataSourceUpdateMode.OnPropertyChanged);
                avgNumericUpDown.DataBindings.Add (a);

                // Moves the new BindingSource, which starts at position 0, to the I/O already
                // chosen in the selector.
                propertyInputComboBox_SelectedIndexChanged (null, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Reads all six parameters of each I/O into t and wraps t in a new BindingSource; returns
        /// false at the first null parameter, leaving _bindingSource null and t holding only the
        /// rows built so far.
        /// </summary>
        private bool CreateNewBindingSource()
        {
            _bindingSource = null;
            // Clearing first keeps row i aligned with I/O i each time the table is rebuilt.
            t.Clear();

            for (int i = 0; i < IO_COUNT; i++)
            {
                System.Int32 id = IOSTART_PROP_ID + i * IO_RANGE_OFFSET;

                DataRow dr = t.NewRow();
                Object v = null;

                if ((v = GetCurrentStatusParameterValue(id + IOSELECT_PROP_ID_OFFSET)) == null)
                    return false;
                dr[IOSELECT_PROP_NAME] = v;

                // Without a mapping row for this I/O the flag is kept; otherwise an unmapped entry
                // forces it to 0. Rows copied in SetDataEx all have Mapped true, so for them the
                // value passes through.
                if (_IOPropertyMappingView == null || i >= _IOPropertyMappingView.Count)
                    dr[IOSELECT_PROP_NAME] = v;
                else
                {
                    DataRowView item = _IOPropertyMappingView[i];
                    dr[IOSELECT_PROP_NAME] = ((bool)item["Mapped"]) ? v : 0;
                }

                //0 - LOW
                //1 - HIGH
                //2 - PANIC
                if ((v = GetCurrentStatusParameterValue(id + IOPRIORITY_PROP_ID_OFFSET)) == null)
                    return false;
                dr[IOPRIORITY_PROP_NAME] = v;

                if ((v = GetCurrentStatusParameterValue(id + IOHLEVEL_PROP_ID_OFFSET)) == null)
                    return false;
                // Levels are parsed with the invariant culture, matching the invariant strings
                // PullData writes, so "12.5" round-trips unchanged.
                dr[IOHLEVEL_PROP_NAME] = Convert.ToDecimal(v, CultureInfo.InvariantCulture);

                if ((v = GetCurrentStatusParameterValue(id + IOLLEVEL_PROP_ID_OFFSET)) == null)
                    return false;
                dr[IOLLEVEL_PROP_NAME] = Convert.ToDecimal(v, CultureInfo.InvariantCulture);

                if ((v = GetCurrentStatusParameterValue(id + IOOPERAND_PROP_ID_OFFSET)) == null)
                    return false;
                dr[IOOPERAND_PROP_NAME] = v;

                if ((v = GetCurrentStatusParameterValue(id + IOAVG_PROP_ID_OFFSET)) == null)
                    return false;
                dr[IOAVG_PROP_NAME] = v;

                t.Rows.Add(dr);
            }

            // Created only after all rows exist, so a non-null _bindingSource always has IO_COUNT
            // positions.
            _bindingSource = new BindingSource(t, string.Empty);
            return true;
        }

        /// <summary>
        /// Builds a RowFilter hiding enable choices tied to a data source id that is missing from
        /// the data source view; returns null without a data source view and an empty string when
        /// nothing is hidden.
        /// </summary>
        private string FormatCANInputFilter (int IOProperty)
        {
            if (_dataSourceView == null)
                return null;

            StringBuilder strb = new StringBuilder();
            int dataSourceNameId = -1;
            for (int i = 0; i < _CANInputMappingView.Count; ++i)
            {
                DataRowView item = _CANInputMappingView[i];

                dataSourceNameId = (int)item["DataSourceNameId"];

                // Id -1 marks a choice with no data source, which is never hidden; both fixed rows
                // use -1, so with only them the filter stays empty.
                if (dataSourceNameId != -1 && _dataSourceView.Find(dataSourceNameId) == -1)
                {
                    int CANInput = (int)item["CANInput"];

                    if (strb.ToString().Length > 0)
                        strb.Append(" AND ");
                    // Example: hidden rows with CANInput 2 and 3 give "CANInput <> 2 AND CANInput
                    // <> 3".
                    strb.Append("CANInput <> ").Append(CANInput);
                }
            }

            return strb.ToString();
        }

        /// <summary>
        /// Replaces the enable combo's IOFlag binding with a fresh one on the current BindingSource
        /// so the combo re-reads the flag after its list or filter changed.
        /// </summary>
        private void ReCreatePropertyEnableBinding()
        {
            if (_bindingSource == null)
                return;

            Binding b = new Binding("SelectedValue", _bindingSource, IOSELECT_PROP_NAME, true,
                                                          DataSourceUpdateMode.OnPropertyChanged);
            //!< Attach the ConvertEventHandler objects.
            b.Format += new ConvertEventHandler(ComboboxBinding_Format);
            b.Parse += new ConvertEventHandler(ComboboxBinding_Parse);
            // The old binding is cleared just before the new one is added, as the combo can carry
            // only one SelectedValue binding.
            ClearBindings(propertyInputEnabledComboBox);
            propertyInputEnabledComboBox.DataBindings.Add(b);
        }

        /// <summary>
        /// Keeps the panel in step with the chosen I/O: BindingSource position, enable choices,
        /// flag and editor lock. Called with a null sender from EventsView and SetDataBindings as
        /// well as by the combo.
        /// </summary>
        void propertyInputComboBox_SelectedIndexChanged (object sender, EventArgs e)
        {
            if (propertyInputComboBox.SelectedValue != null)
            {
                // SelectedValue is the item's IOProperty and must be an Int32 for this cast.
                System.Int32 value = (System.Int32)propertyInputComboBox.SelectedValue;
                int index = propertyInputComboBox.SelectedIndex;

                if (_bindingSource != null && index < _bindingSource.Count)
                {
                    // The IOProperty value, not the list index, becomes the row position, so
                    // IOProperty n edits row n, the I/O at ids 1300 + 10n.
                    _bindingSource.Position = value;
                }

                if (_CANInputMappingView != null)
                {
                    int IOProperty = (int)propertyInputComboBox.SelectedValue;
                    // The filter is reset and rebuilt for each selection, then the binding is
                    // recreated so the combo selects the current row's flag among the remaining
                    // choices.
                    _CANInputMappingView.RowFilter = null;
                    _CANInputMappingView.RowFilter = FormatCANInputFilter(IOProperty);
                    ReCreatePropertyEnableBinding();
                    // No selection means the row's flag is not among the visible choices; it is
                    // then set to 0 and committed so the stored value matches what the combo can
                    // show.
                    if (propertyInputEnabledComboBox.SelectedIndex == -1)
                    {
                        DataRowView dataRow = _bindingSource.Current as DataRowView;
                        if (dataRow != null)
                        {
                            dataRow[IOSELECT_PROP_NAME] = 0; // disable property
                            _bindingSource.EndEdit();
                        }
                    }
                    // With a single choice left there is nothing to pick, so the combo is
                    // disabled.
                    if (propertyInputEnabledComboBox.Items.Count == 1)
                        propertyInputEnabledComboBox.Enabled = false;
                    else
                        propertyInputEnabledComboBox.Enabled = true;
                }

                // Editors are locked when the I/O's data source has a client id that appears in
                // the event configuration, unless the enable combo is on index 1 (Enabled).
                if (eventConfigurationDataView != null)
                {
                    DataRowView dataRow = (DataRowView) propertyInputComboBox.SelectedItem;
                    if (_dataSourceView != null)
                    {
                        // Looks up the data source by the selected item's DataSourceNameId to get
                        // its ClientDataSourceId.
                        DataRow[] foundDataSourceDataRows = _dataSourceView.Table.Select("SourceNameId =" + dataRow["DataSourceNameId"]);
                        if (foundDataSourceDataRows.Length > 0)
                        {
                            string clientDataSource = foundDataSourceDataRows[0]["ClientDataSourceId"].ToString();
                        
                            // An empty client id leaves the editors' Enabled state as it was.
                            if(clientDataSource != "")
                            {
                            
                            DataRow[] foundEventDataRows = eventConfigurationDataView.ToTable().Select("ClientDataSourceId =" + clientDataSource);
                                
                            // Example: two matching event rows with Disabled chosen (index 0)
                            // disable all four editors; choosing Enabled re-enables them. The
                            // average spinner is not touched.
                            priorityComboBox.Enabled = foundEventDataRows.Length == 0 || propertyInputEnabledComboBox.SelectedIndex == 1;
                            highLevelNumericUpDown.Enabled = foundEventDataRows.Length == 0 || propertyInputEnabledComboBox.SelectedIndex == 1;
                            lowLevelNumericUpDown.Enabled = foundEventDataRows.Length == 0 || propertyInputEnabledComboBox.SelectedIndex == 1;
                            operandComboBox.Enabled = foundEventDataRows.Length == 0 || propertyInputEnabledComboBox.SelectedIndex == 1;
                            }
                        }
                        else 
                        {
                            // A data source id that is not found unlocks the four editors.
                            priorityComboBox.Enabled = true ;
                            highLevelNumericUpDown.Enabled = true;
                            lowLevelNumericUpDown.Enabled = true;
                            operandComboBox.Enabled = true;
                        }
                    }
                }   
            }
        }

        /// <summary>
        /// Reapplies the event-based lock when the enable choice changes, then redraws the I/O
        /// list.
        /// </summary>
        void propertyInputEnabledComboBox_SelectedIndexChanged (object sender, EventArgs e)
        {
            if (eventConfigurationDataView != null)
            {
                DataRowView dataRow = (DataRowView)propertyInputComboBox.SelectedItem;
                if (_dataSourceView != null)
                {
                    DataRow[] foundDataSourceDataRows = _dataSourceView.Table.Select("SourceNameId =" + dataRow["DataSourceNameId"]);
                    if (foundDataSourceDataRows.Length > 0)
                    {
                        string clientDataSource = foundDataSourceDataRows[0]["ClientDataSourceId"].ToString();

                        if (clientDataSource != "")
                        {
                            DataRow[] foundEventDataRows = eventConfigurationDataView.ToTable().Select("ClientDataSourceId =" + clientDataSource);

                            priorityComboBox.Enabled = foundEventDataRows.Length == 0 || propertyInputEnabledComboBox.SelectedIndex == 1;
                            highLevelNumericUpDown.Enabled = foundEventDataRows.Length == 0 || propertyInputEnabledComboBox.SelectedIndex == 1;
                            lowLevelNumericUpDown.Enabled = foundEventDataRows.Length == 0 || propertyInputEnabledComboBox.SelectedIndex == 1;
                            operandComboBox.Enabled = foundEventDataRows.Length == 0 || propertyInputEnabledComboBox.SelectedIndex == 1;
                        }
                    }
                    else
                    {
                        priorityComboBox.Enabled = true;
                        highLevelNumericUpDown.Enabled = true;
                        lowLevelNumericUpDown.Enabled = true;
                        operandComboBox.Enabled = true;
                    }
                }
            }
            // The owner-drawn selector reads the flag at draw time, so it must repaint for
            // "(Enabled)" to appear or vanish.
            propertyInputComboBox.Refresh();
        }

        /// <summary>
        /// Predicate for Array.FindIndex; skips null entries and compares names ignoring case under
        /// the invariant culture.
        /// </summary>
        private static bool TableNameIs(DataTable t)
        {
            if (t == null)
                return false;

            return t.TableName.Equals(_findTableWithName, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Draws each I/O entry: bold when mapped, followed by its units and, for an enabled flag,
        /// an Enabled mark.
        /// </summary>
        private  void propertyInputComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            DataView itemView = propertyInputComboBox.DataSource as DataView;
            if (itemView != null && e.Index >= 0)
            {
                DataRowView item = itemView[e.Index];
                // Relies on _dataSourceView, whose sort by SourceNameId lets Find take the id
                // directly; -1 means no data source row and so no units.
                int foundRow = _dataSourceView.Find(item["DataSourceNameId"]);
                string units = string.Empty;
                // A units value of "-" counts as no units.
                if (foundRow != -1 && _dataSourceView[foundRow]["Units"] is string && !((string)_dataSourceView[foundRow]["Units"]).Equals("-"))
                    units = (string)_dataSourceView[foundRow]["Units"];

                Brush brush = null;
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    brush = SystemBrushes.HighlightText;
                else
                    brush = SystemBrushes.WindowText;

                // DBNull counts as not mapped, so such items use the normal font and never get the
                // Enabled mark.
                bool mapped = item["Mapped"] != DBNull.Value && Convert.ToBoolean(item["Mapped"]);
                Font itemFont = null;
                if (mapped)
                    itemFont = new Font(Font, FontStyle.Bold);
                if (itemFont == null)
                    itemFont = Font;
                string propertyName = item["Name"].ToString();
                int DataSourceNameId = Convert.ToInt32(item["DataSourceNameId"], System.Globalization.NumberFormatInfo.InvariantInfo);

                // The flag comes from the BindingSource row with the same index as the list entry;
                // before bindings exist, or past the last row, it counts as disabled.
                int selected = IOPROPERTY_DISABLED_ID;
                if (_bindingSource != null && e.Index < _bindingSource.Count)
                {
                    DataRowView itemBaseView = (DataRowView)_bindingSource[e.Index];
                    selected = Convert.ToInt32(itemBaseView[IOSELECT_PROP_NAME], NumberFormatInfo.InvariantInfo);
                }
                // Example: "Speed" with units "km/h" shows "Speed (km/h)" when disabled and "Speed
                // (Enabled; km/h)" when enabled; a flag other than 0 or 1 shows the bare name.
                if (selected == IOPROPERTY_DISABLED_ID || !mapped)
                    propertyName += (string.IsNullOrEmpty(units) ? string.Empty : " (" + units + ")");
                else if (selected == IOPROPERTY_ENABLED_ID)
                    propertyName += " " + (string.IsNullOrEmpty(units) ? "(Enabled)" : ("(Enabled; " + units + ")"));
                // Background and focus rectangle come from the event arguments, so highlighting
                // follows the item's selected and focused state.
                e.DrawBackground();
                e.Graphics.DrawString(propertyName, itemFont, brush, e.Bounds.X, e.Bounds.Y);
                e.DrawFocusRectangle();
            }
        }
    }
}
