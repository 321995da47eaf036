/*
 * Edits the per-input I/O settings and the CAN baud rate of the current configuration profile
 * through a WinForms panel. CreateNewBindingSource reads 30 groups of six profile parameters, plus
 * the baud rate, into two local DataTables. SetDataBindings binds the controls to those tables,
 * and PullData writes every value back under the Changed category. SetDataEx must run first: it
 * supplies the data-source, I/O mapping and CAN mapping views that fill the property and enable
 * combo boxes. Choosing a property moves the binding position and filters the CAN list. Choosing
 * an enable entry locks or unlocks the event fields, depending on whether an event configuration
 * row already uses that input's data source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration
{
    public class IOPanel : ConfigurationPanel
    {
        #region Constants
        /// <summary>
        /// Priority values stored in the IOPriority parameter. The list built in the constructor
        /// starts Low, High, Panic, so those three sit at combo indices 0, 1 and 2, equal to their
        /// values. The event-driven code sets SelectedIndex straight from PRIORITY_PANIC or
        /// PRIORITY_HIGH and relies on that match. No entry uses value 3.
        /// </summary>
        const int PRIORITY_LOW = 0;
        const int PRIORITY_HIGH = 1;      
        const int PRIORITY_PANIC = 2;    
        const int PRIORITY_SW21 = 4;
        const int PRIORITY_SW22 = 5;
        const int PRIORITY_SW23 = 6;
        const int PRIORITY_SW24 = 7;
      

        /// <summary>
        /// Operand values stored in IOOperand. They are added in order 0 to 4, so each value equals
        /// its combo index, and an event row's Condition can be used directly as SelectedIndex.
        /// </summary>
        const int GENEVENT_ONRANGEEXIT = 0;
        const int GENEVENT_ONRANGEENTRANCE = 1;
        const int GENEVENT_ONBOTH = 2;
        const int GENEVENT_MONITORING = 3;
        const int GENEVENT_HYSTERESIS = 4;

        /// <summary>
        /// Values stored in the CANBaudrate parameter. Zero is the automatic entry, and the rest
        /// are shown through resource labels.
        /// </summary>
        const int CAN_BOUDRATE_AUTO = 0;
        const int CAN_BOUDRATE_50 = 50;
        const int CAN_BOUDRATE_100 = 100;
        const int CAN_BOUDRATE_125 = 125;
        const int CAN_BOUDRATE_250 = 250;
        const int CAN_BOUDRATE_500 = 500;
        
        /// <summary>
        /// Values of the IOFlag parameter. Zero and one are the Disabled and Enabled rows that
        /// SetDataEx inserts into the CAN mapping. Any other value is a CAN input number taken from
        /// that mapping's CANInput column.
        /// </summary>
        const int IOPROPERTY_DISABLED_ID = 0;
        const int IOPROPERTY_ENABLED_ID = 1;
        /// <summary>
        /// Each of the 30 inputs owns a block of ten parameter ids starting at 1300, and the six
        /// offsets below pick one parameter within the block. Input 0 uses 1300 to 1305, and input
        /// 29 uses 1590 to 1595.
        /// </summary>
        const int IOSTART_PROP_ID = 1300;
        const int IO_RANGE_OFFSET = 10;
        const int IO_COUNT = 30;
        const int IOSELECT_PROP_ID_OFFSET = 0;
        const string IOSELECT_PROP_NAME = "IOFlag";
        const int IOPRIORITY_PROP_ID_OFFSET = 1;
        const string IOPRIORITY_PROP_NAME = "IOPriority";
        const int IOHLEVEL_PROP_ID_OFFSET = 2;
        const string IOHLEVEL_PROP_NAME = "IOHighLevel";
        const int IOLLEVEL_PROP_ID_OFFSET = 3;
        const string IOLLEVEL_PROP_NAME = "IOLowLevel";
        const int IOOPERAND_PROP_ID_OFFSET = 4;
        const string IOOPERAND_PROP_NAME = "IOOperand";
        const int IOAVG_PROP_ID_OFFSET = 5;
        const string IOAVG_PROP_NAME = "IOAVGCounter";
        /// <summary>
        /// The CAN baud rate is a single parameter. Each CAN input owns a block of ten ids from
        /// 1610, with the four offsets below inside the block.
        /// </summary>
        const int CANBOUDRATE_PROP_ID = 1600;
        const string CANBOUDRATE_PROP_NAME = "CANBaudrate";
        const int CANINPUTSTART_PROP_ID = 1610;
        const int CANINPUT_RANGE_OFFSET = 10;
        const int CANINPUT_COUNT = 10;
        const int CANIDTYPE_PROP_ID_OFFSET = 0;
        const int CANOUTPUTDATAMASK_PROP_ID_OFFSET = 1;
        const int CANID_PROP_ID_OFFSET = 2;
        const int CANMASKID_PROP_ID_OFFSET = 3;

        #endregion

        #region Fields

        /// <summary>
        /// Holds one row per I/O input, 30 in all, with columns named after the profile parameters;
        /// _bindingSource is built over it. t2 holds the single baud-rate row behind
        /// _canBaudrateBindingSource.
        /// </summary>
        readonly DataTable t;
        readonly DataTable t2;
        public BindingSource _bindingSource;
        private BindingSource _canBaudrateBindingSource;
        /// <summary>
        /// Sorted by SourceNameId, so Find can look up a data source by that id.
        /// </summary>
        private DataView _dataSourceView;
        private DataView _IOPropertyMappingView;
        private DataView _CANInputMappingView;
        /// <summary>
        /// Event configuration rows, matched by ClientDataSourceId, that lock the priority, level
        /// and operand fields when they exist for the selected input.
        /// </summary>
        private DataView eventConfigurationDataView;

        /// <summary>
        /// Display text and stored value pairs used as combo box data sources through their Key and
        /// Value members.
        /// </summary>
        private readonly List<KeyValuePair<string, int>> priority = new List<KeyValuePair<string, int>>();
        private readonly List<KeyValuePair<string, int>> operands = new List<KeyValuePair<string, int>>();
        private readonly List<KeyValuePair<string, int>> canBoudrates = new List<KeyValuePair<string, int>>();

        private IContainer components;
        private Label propertyLabel;
        private Label hLevelLabel;
        private Label priorityLabel;
        private ComboBox propertyInputEnabledComboBox;
        private Label lowLevelLabel;
        private NumericUpDown avgNumericUpDown;
        private Label avgLabel;
        private Label operandLabel;
        private ComboBox canBaudrateComboBox;
        private Label canBoudratelabel;
        private Button canPropertiesButton;
        public ComboBox operandComboBox;
        public NumericUpDown highLevelNumericUpDown;
        public ComboBox priorityComboBox;
        public NumericUpDown lowLevelNumericUpDown;
        public ComboBox propertyInputComboBox;
        private TableLayoutPanel tableLayoutPanel1;

        #endregion

        #region Properties

        /// <summary>
        /// Setting the view immediately reruns the property selection handler, so the event fields'
        /// enabled state reflects the new events.
        /// </summary>
        public DataView EventsView { set { eventConfigurationDataView = value; propertyInputComboBox_SelectedIndexChanged(null, EventArgs.Empty); } }

        #endregion

        #region Constructors

        public IOPanel()
        {
            InitializeComponent();

            #region Settings for control components

            // Both level fields show two decimals and step by 0.01, matching the decimal columns
            // they bind to.
            lowLevelNumericUpDown.DecimalPlaces = 2;
            lowLevelNumericUpDown.Increment = 0.01M;
            highLevelNumericUpDown.DecimalPlaces = 2;
            highLevelNumericUpDown.Increment = 0.01M;

            priority.Add(new KeyValuePair<string, int>(Resources.Low, PRIORITY_LOW));
            priority.Add(new KeyValuePair<string, int>(Resources.High, PRIORITY_HIGH));
            priority.Add(new KeyValuePair<string, int>(Resources.Panic, PRIORITY_PANIC));
            priority.Add(new KeyValuePair<string, int>("SW21", PRIORITY_SW21));
            priority.Add(new KeyValuePair<string, int>("SW22", PRIORITY_SW22));
            priority.Add(new KeyValuePair<string, int>("SW23", PRIORITY_SW23));
            priority.Add(new KeyValuePair<string, int>("SW24", PRIORITY_SW24));
            operands.Add(new KeyValuePair<string, int>(Resources.OnRangeExit, GENEVENT_ONRANGEEXIT));
            operands.Add(new KeyValuePair<string, int>(Resources.OnRangeEntrance, GENEVENT_ONRANGEENTRANCE));
            operands.Add(new KeyValuePair<string, int>(Resources.OnBoth, GENEVENT_ONBOTH));
            operands.Add(new KeyValuePair<string, int>(Resources.Monitoring, GENEVENT_MONITORING));
            operands.Add(new KeyValuePair<string, int>(Resources.Hysteresis, GENEVENT_HYSTERESIS));

            canBoudrates.Add(new KeyValuePair<string, int>(Resources.BoudrateAuto, CAN_BOUDRATE_AUTO));
            canBoudrates.Add(new KeyValuePair<string, int>(Resources.Boudrate50k, CAN_BOUDRATE_50));
            canBoudrates.Add(new KeyValuePair<string, int>(Resources.Boudrate100k, CAN_BOUDRATE_100));
            canBoudrates.Add(new KeyValuePair<string, int>(Resources.Boudrate125k, CAN_BOUDRATE_125));
            canBoudrates.Add(new KeyValuePair<string, int>(Resources.Boudrate250k, CAN_BOUDRATE_250));
            canBoudrates.Add(new KeyValuePair<string, int>(Resources.Boudrate500k, CAN_BOUDRATE_500));

            // Each combo shows the pair's Key and stores its integer Value in SelectedValue, which
            // the bindings read and write.
            priorityComboBox.DisplayMember = "Key";
            priorityComboBox.ValueMember = "Value";
            priorityComboBox.DataSource = priority;
            operandComboBox.DisplayMember = "Key";
            operandComboBox.ValueMember = "Value";
            operandComboBox.DataSource = operands;
            canBaudrateComboBox.DisplayMember = "Key";
            canBaudrateComboBox.ValueMember = "Value";
            canBaudrateComboBox.DataSource = canBoudrates;
            #endregion

            #region Table
            // Invariant locale keeps the table's string comparisons and formatting independent of
            // the user's culture. The level columns are decimal so the NumericUpDown Value
            // bindings convert without parsing.
            t = new DataTable();
            t.Locale = CultureInfo.InvariantCulture;
            t.Columns.Add(IOSELECT_PROP_NAME, typeof(string));
            t.Columns.Add(IOPRIORITY_PROP_NAME, typeof(string));
            t.Columns.Add(IOHLEVEL_PROP_NAME, typeof(decimal));
            t.Columns.Add(IOLLEVEL_PROP_NAME, typeof(decimal));
            t.Columns.Add(IOOPERAND_PROP_NAME, typeof(string));
            t.Columns.Add(IOAVG_PROP_NAME, typeof(string));

            t2 = new DataTable();
            t2.Locale = CultureInfo.InvariantCulture;
            t2.Columns.Add(CANBOUDRATE_PROP_NAME, typeof(string));
            #endregion
        }
        #endregion

        #region Methods

        /// <summary>
        /// Copies every bound value back into the profile as a Changed parameter. Both the
        /// input-enable handler and external callers invoke it.
        /// </summary>
        public override void PullData()
        {
            base.PullData();
            // Returns silently until the base table holds rows and both binding sources exist,
            // which is the case only after CreateNewBindingSource has succeeded.
            if (_table == null || _table != null && _table.Rows.Count == 0 ||
                (_bindingSource == null || _canBaudrateBindingSource == null)) return;

            // Commits any pending edit on the current row, so the loop reads what the controls
            // last showed.
            _bindingSource.EndEdit();
            DataRowView row = null;
            for (int i = 0; i < IO_COUNT; i++)
            {
                row = (DataRowView)_bindingSource[i];
                // Example: for i = 2 the block starts at 1320, so priority goes to 1321 and the
                // averaging counter to 1325.
                int id = IOSTART_PROP_ID + i * IO_RANGE_OFFSET;
                SetCurrentProfileParameterValue(id + IOSELECT_PROP_ID_OFFSET, row[IOSELECT_PROP_NAME], ConfigurationParameterCategory.Changed);
                SetCurrentProfileParameterValue(id + IOPRIORITY_PROP_ID_OFFSET, row[IOPRIORITY_PROP_NAME], ConfigurationParameterCategory.Changed);
                // Levels are written as invariant-culture strings, for example 12.5 rather than
                // 12,5, which matches the invariant parsing in CreateNewBindingSource.
                SetCurrentProfileParameterValue(id + IOHLEVEL_PROP_ID_OFFSET, Convert.ToDecimal(row[IOHLEVEL_PROP_NAME]).ToString(CultureInfo.InvariantCulture), ConfigurationParameterCategory.Changed);
                SetCurrentProfileParameterValue(id + IOLLEVEL_PROP_ID_OFFSET, Convert.ToDecimal(row[IOLLEVEL_PROP_NAME]).ToString(CultureInfo.InvariantCulture), ConfigurationParameterCategory.Changed);
                SetCurrentProfileParameterValue(id + IOOPERAND_PROP_ID_OFFSET, row[IOOPERAND_PROP_NAME], ConfigurationParameterCategory.Changed);
                SetCurrentProfileParameterValue(id + IOAVG_PROP_ID_OFFSET, row[IOAVG_PROP_NAME], ConfigurationParameterCategory.Changed);
            }
            // t2 has exactly one row, so Current is that row.
            row = (DataRowView)_canBaudrateBindingSource.Current;
            SetCurrentProfileParameterValue(CANBOUDRATE_PROP_ID, row[CANBOUDRATE_PROP_NAME], ConfigurationParameterCategory.Changed);
        }

        /// <summary>
        /// Static name read by TableNameIs. Because Array.FindIndex takes only a predicate, it is
        /// assigned just before each search, and it is shared by every instance of the panel.
        /// </summary>
        private static string _findTableWithName = "";
        /// <summary>
        /// Helper method to meketable names case insensitive and ingore white spaces
        /// </summary>
        private static bool TableNameIs(DataTable t)
        {
            if (t == null) return false;
            return t.TableName.Equals(_findTableWithName, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Builds the lookup views from the supplied tables, each located by a case-insensitive
        /// name. The data-source view comes first because both mapping views are passed it. Any
        /// table that is not found leaves its view as it was.
        /// </summary>
        public override void SetDataEx(DataTable[] dataTables)
        {
            base.SetDataEx(dataTables);

            _findTableWithName = "DATASOURCE";
            int pos = -1;
            if ((pos = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                _dataSourceView = new DataView(dataTables[pos], string.Empty, "SourceNameId", DataViewRowState.CurrentRows);
            }
            #region Tables for IO configuration

            _findTableWithName = "FM4IOPROPERTYMAPPING";
            if ((pos = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                // Works on a copy, so the added Mapped column, set true on every row, does not
                // change the caller's table. The draw handler shows Mapped rows in bold.
                DataTable t = dataTables[pos].Copy();
                t.Columns.Add("Mapped", typeof(bool));
                foreach (DataRow r in t.Rows) r["Mapped"] = true;

                _IOPropertyMappingView = new DataView(t, string.Empty, "IOProperty", DataViewRowState.CurrentRows);
                ReplaceNameWithDataSourceName(_dataSourceView, _IOPropertyMappingView);

                propertyInputComboBox.DisplayMember = "Name";
                propertyInputComboBox.ValueMember = "IOProperty";
                propertyInputComboBox.DataSource = _IOPropertyMappingView;
            }
            _findTableWithName = "FM4CANINPUTMAPPING";
            if ((pos = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                // Inserts Disabled (CANInput 0) and Enabled (CANInput 1) rows at the top, both
                // with DataSourceNameId -1. These rows go into the passed table itself, so each
                // call adds another pair.
                DataRow r = dataTables[pos].NewRow();
                r["CANInput"] = 0;
                r["DataSourceNameId"] = -1;
                r["Name"] = Resources.Disabled;
                dataTables[pos].Rows.InsertAt(r, 0);
                r = dataTables[pos].NewRow();
                r["CANInput"] = 1;
                r["DataSourceNameId"] = -1;
                r["Name"] = Resources.EnabledDefault;
                dataTables[pos].Rows.InsertAt(r, 1);

                _CANInputMappingView = new DataView(dataTables[pos], string.Empty, "CANInput", DataViewRowState.CurrentRows);
                ReplaceNameWithDataSourceName(_dataSourceView, _CANInputMappingView);
                // Bindings are cleared before DataSource is replaced and then rebuilt, so
                // SelectedValue is re-read against the new item list.
                ClearBindings(propertyInputEnabledComboBox);
                propertyInputEnabledComboBox.DisplayMember = "Name";
                propertyInputEnabledComboBox.ValueMember = "CANInput";
                propertyInputEnabledComboBox.DataSource = _CANInputMappingView;

                ReCreatePropertyEnableBinding();
            }
            #endregion
        }

        /// <summary>
        /// Rebuilds all control bindings. It clears the old ones first so a repeated call does not
        /// add a second binding to the same property. Nothing is bound when any profile parameter
        /// is missing.
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();
            ClearBindings(propertyInputEnabledComboBox, priorityComboBox, highLevelNumericUpDown, lowLevelNumericUpDown,
                          operandComboBox, avgNumericUpDown, canBaudrateComboBox);
            if (CreateNewBindingSource())
            {
                // OnPropertyChanged pushes each control change into the row immediately rather
                // than on validation. The Format and Parse handlers attached to each combo binding
                // convert between the stored and displayed values.
                Binding propertyInputEnabledComboBoxBinding = new Binding("SelectedValue", _bindingSource, IOSELECT_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                propertyInputEnabledComboBoxBinding.Format += ComboboxBinding_Format;
                propertyInputEnabledComboBoxBinding.Parse += ComboboxBinding_Parse;
                propertyInputEnabledComboBox.DataBindings.Add(propertyInputEnabledComboBoxBinding);
                Binding propertyInputComboBoxBinding = new Binding("SelectedValue", _bindingSource, IOPRIORITY_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                propertyInputComboBoxBinding.Format += ComboboxBinding_Format;
                propertyInputComboBoxBinding.Parse += ComboboxBinding_Parse;
                priorityComboBox.DataBindings.Add(propertyInputComboBoxBinding);
                Binding highLevelNumericBinding = new Binding("Value", _bindingSource, IOHLEVEL_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                highLevelNumericUpDown.DataBindings.Add(highLevelNumericBinding);
                Binding lowLevelNumericBinding = new Binding("Value", _bindingSource, IOLLEVEL_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                lowLevelNumericUpDown.DataBindings.Add(lowLevelNumericBinding);
                Binding operandComboBoxBinding = new Binding("SelectedValue", _bindingSource, IOOPERAND_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                operandComboBoxBinding.Format += ComboboxBinding_Format;
                operandComboBoxBinding.Parse += ComboboxBinding_Parse;
                operandComboBox.DataBindings.Add(operandComboBoxBinding);
                Binding avgNumericBinding = new Binding("Value", _bindingSource, IOAVG_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                avgNumericUpDown.DataBindings.Add(avgNumericBinding);

                Binding canBaudrateComboBoxBinding = new Binding("SelectedValue", _canBaudrateBindingSource, CANBOUDRATE_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                canBaudrateComboBoxBinding.Format += ComboboxBinding_Format;
                canBaudrateComboBoxBinding.Parse += ComboboxBinding_Parse;
                canBaudrateComboBox.DataBindings.Add(canBaudrateComboBoxBinding);
                
                // Synchronises the binding position and the enabled state of the fields with
                // whatever property is already selected.
                propertyInputComboBox_SelectedIndexChanged(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Creates a new binding source.
        /// </summary>
        public bool CreateNewBindingSource()
        {
            // Clears the previous state first. On any missing parameter the method returns false
            // with _bindingSource still null, so PullData and the handlers skip their work. t may
            // then hold only part of the rows.
            _bindingSource = null;
            t.Clear();
            DataRow r;
            object value;
            for (int i = 0; i < IO_COUNT; i++)
            {
                int id = IOSTART_PROP_ID + i * IO_RANGE_OFFSET;
                r = this.t.NewRow();
                value = null;
                if ((value = GetCurrentProfileParameterValue(id + IOSELECT_PROP_ID_OFFSET, ConfigurationParameterCategory.Changed)) == null) return false;
                // When no mapping row exists for input i, the stored flag is kept as read from the
                // profile.
                if (_IOPropertyMappingView == null || i >= _IOPropertyMappingView.Count)
                {
                    r[IOSELECT_PROP_NAME] = value;
                }
                else
                {
                    int v = 0;
                    // A value that does not parse leaves v at 0, so it is copied unchanged. Only a
                    // flag of exactly 1 is checked against the mapping row, and it becomes 0 when
                    // that row is not Mapped.
                    Int32.TryParse(value.ToString(), NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out v);
                    if (v == IOPROPERTY_ENABLED_ID)
                    {
                        DataRowView drv = _IOPropertyMappingView[i];
                        r[IOSELECT_PROP_NAME] = (bool)drv["Mapped"] ? value : IOPROPERTY_DISABLED_ID;
                    }
                    else
                    {
                        r[IOSELECT_PROP_NAME] = value;
                    }
                }
                if ((value = GetCurrentProfileParameterValue(id + IOPRIORITY_PROP_ID_OFFSET, ConfigurationParameterCategory.Changed)) == null) return false;
                else r[IOPRIORITY_PROP_NAME] = value;
                // Levels are parsed with the invariant culture, so a stored "3.75" becomes 3.75m.
                if ((value = GetCurrentProfileParameterValue(id + IOHLEVEL_PROP_ID_OFFSET, ConfigurationParameterCategory.Changed)) == null) return false;
                else r[IOHLEVEL_PROP_NAME] = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                if ((value = GetCurrentProfileParameterValue(id + IOLLEVEL_PROP_ID_OFFSET, ConfigurationParameterCategory.Changed)) == null) return false;
                else r[IOLLEVEL_PROP_NAME] = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                if ((value = GetCurrentProfileParameterValue(id + IOOPERAND_PROP_ID_OFFSET, ConfigurationParameterCategory.Changed)) == null) return false;
                else r[IOOPERAND_PROP_NAME] = value;
                if ((value = GetCurrentProfileParameterValue(id + IOAVG_PROP_ID_OFFSET, ConfigurationParameterCategory.Changed)) == null) return false;
                else r[IOAVG_PROP_NAME] = value;
                this.t.Rows.Add(r);
            }
            _bindingSource = new BindingSource(t, string.Empty);
            
            #region CAN parameter
            // t2 is reloaded with the one baud-rate row. A missing parameter returns false after
            // _bindingSource has already been set.
            t2.Clear();
            r = t2.NewRow();
            if ((value = GetCurrentProfileParameterValue(CANBOUDRATE_PROP_ID, ConfigurationParameterCategory.Changed)) == null) return false;
            else r[CANBOUDRATE_PROP_NAME] = value;
            t2.Rows.Add(r);
            _canBaudrateBindingSource = new BindingSource(t2, string.Empty);
            #endregion

            return true;
        }

        /// <summary>
        /// Formats the can input filter.
        /// </summary>
        /// <param name="IOProperty">The IO property.</param>
        private string FormatCANInputFilter(int IOProperty)
        {
            if (_dataSourceView == null) return null;
            StringBuilder f = new StringBuilder();
            int dataSourceNameId = -1;
            for (int i = 0; i < _CANInputMappingView.Count; i++)
            {
                DataRowView drv = _CANInputMappingView[i];
                dataSourceNameId = (int)drv["DataSourceNameId"];
                if (dataSourceNameId != -1 && _dataSourceView.Find(dataSourceNameId) == -1)
                {
                    int CANInput = (int)drv["CANInput"];
                    if (f.ToString().Length > 0) f.Append(" AND ");
                    f.Append("CANInput <> ").Append(CANInput);
                }
            }
            return f.ToString();
        }

        /// <summary>
        /// Binds the enable combo's SelectedValue to IOFlag of the current row. After its item list
        /// is filtered or replaced it is called again, so the selection is re-read.
        /// </summary>
        public void ReCreatePropertyEnableBinding()
        {
            if (_bindingSource == null) return;

            Binding bnd = new Binding("SelectedValue", _bindingSource, IOSELECT_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
            bnd.Format += ComboboxBinding_Format;
            bnd.Parse += ComboboxBinding_Parse;
            ClearBindings(propertyInputEnabledComboBox);
            propertyInputEnabledComboBox.DataBindings.Add(bnd);
        }

        /// <summary>
        /// Handles both real selections and direct calls with a null sender. It moves to the
        /// selected property's row, refilters the CAN inputs, and decides whether priority, levels
        /// and operand may be edited.
        /// </summary>
        private void propertyInputComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (propertyInputComboBox.SelectedValue != null)
            {
                int IOProperty = (int)propertyInputComboBox.SelectedValue;
                int index = propertyInputComboBox.SelectedIndex;
                // The position is set to the selected IOProperty value, guarded only by the combo
                // index being within the row count.
                if (_bindingSource != null && index < _bindingSource.Count)
                {
                    _bindingSource.Position = IOProperty;
                }
                if (_CANInputMappingView != null)
                {
                    int sourceNameId = (int)propertyInputComboBox.SelectedValue;
                    // The filter is reset to null before the new one is applied, so the new filter
                    // is set from a cleared state.
                    _CANInputMappingView.RowFilter = null;
                    _CANInputMappingView.RowFilter = FormatCANInputFilter(sourceNameId);
                    ReCreatePropertyEnableBinding();
                    // If the stored value is not in the filtered list, for example a CAN input
                    // that has just been hidden, the input is written back as disabled (once the
                    // panel holds its data: the events view is set before it).
                    if (_bindingSource != null && propertyInputEnabledComboBox.SelectedIndex == -1)
                    {
                        DataRowView drv = _bindingSource.Current as DataRowView;
                        if (drv != null)
                        {
                            drv[IOSELECT_PROP_NAME] = IOPROPERTY_DISABLED_ID;
                            _bindingSource.EndEdit();
                        }
                    }
                    // With a single remaining item there is nothing to choose, so the combo is
                    // disabled.
                    if (propertyInputEnabledComboBox.Items.Count == 1) propertyInputEnabledComboBox.Enabled = false;
                    else propertyInputEnabledComboBox.Enabled = true;
                }
                if (eventConfigurationDataView != null)
                {
                    DataRowView drvProperty = (DataRowView)propertyInputComboBox.SelectedItem;
                    DataRowView drvEnabled = (DataRowView)propertyInputEnabledComboBox.SelectedItem;
                    if (_dataSourceView != null)
                    {
                        // The enable entry's data source takes precedence over the property's own.
                        // The fields stay editable only when no event configuration row shares
                        // that source's ClientDataSourceId, or the source has none, and when the
                        // enable entry is past index 0, the Disabled row in the ascending CANInput
                        // order.
                        DataRow[] rs = _dataSourceView.Table.Select("SourceNameId =" + drvProperty["DataSourceNameId"]);
                        DataRow[] rs2 = new DataRow[0];
                        if (drvEnabled != null)
                        {
                            rs2 = _dataSourceView.Table.Select("SourceNameId =" + drvEnabled["DataSourceNameId"]);
                        }

                        bool eventFieldsEditable = false;
                        if (rs2.Length > 0)
                        {
                            string str = rs2[0]["ClientDataSourceId"].ToString();
                            eventFieldsEditable = (str.Length == 0 || eventConfigurationDataView.ToTable().Select("ClientDataSourceId =" + str).Length == 0) && propertyInputEnabledComboBox.SelectedIndex >= IOPROPERTY_ENABLED_ID;
                        }
                        else if (rs.Length > 0)
                        {
                            string str = rs[0]["ClientDataSourceId"].ToString();
                            eventFieldsEditable = (str.Length == 0 || eventConfigurationDataView.ToTable().Select("ClientDataSourceId =" + str).Length == 0) && propertyInputEnabledComboBox.SelectedIndex >= IOPROPERTY_ENABLED_ID;
                        }
                        else
                        {
                            eventFieldsEditable = propertyInputEnabledComboBox.SelectedIndex >= IOPROPERTY_ENABLED_ID;
                        }
                        priorityComboBox.Enabled = highLevelNumericUpDown.Enabled = lowLevelNumericUpDown.Enabled = operandComboBox.Enabled = eventFieldsEditable;
                    }
                }
            }
        }

        /// <summary>
        /// Edits the four parameters of the selected CAN input in a dialog and writes them back
        /// only on OK. The selected CANInput is at least 2 here: this handler enables the button
        /// only for CAN entries.
        /// </summary>
        private void canPropertiesButton_Click(object sender, EventArgs e)
        {
            DataRowView drv = (DataRowView)propertyInputEnabledComboBox.SelectedItem;
            int CANInput = (int)drv["CANInput"];
            // Subtracting 2 skips the Disabled and Enabled values. Example: CANInput 4 gives 1610
            // + 10 * 2 = 1630, so id type, output mask, CAN id and mask id are 1630 to 1633.
            int propId_Offset = CANINPUTSTART_PROP_ID + CANINPUT_RANGE_OFFSET * (CANInput - 2);

            int propId = propId_Offset + CANIDTYPE_PROP_ID_OFFSET;
            int propId2 = propId_Offset + CANOUTPUTDATAMASK_PROP_ID_OFFSET;
            int propId3 = propId_Offset + CANID_PROP_ID_OFFSET;
            int propId4 = propId_Offset + CANMASKID_PROP_ID_OFFSET;

            string name = drv["Name"].ToString();
            int idType = Convert.ToInt32(GetCurrentProfileParameterValue(propId, ConfigurationParameterCategory.Changed), CultureInfo.InvariantCulture);
            // The output mask is read as a byte, so a stored value above 255 makes Convert.ToByte
            // throw.
            byte outputMask = Convert.ToByte(GetCurrentProfileParameterValue(propId2, ConfigurationParameterCategory.Changed), CultureInfo.InvariantCulture);
            int canId = Convert.ToInt32(GetCurrentProfileParameterValue(propId3, ConfigurationParameterCategory.Changed), CultureInfo.InvariantCulture);
            int maskId = Convert.ToInt32(GetCurrentProfileParameterValue(propId4, ConfigurationParameterCategory.Changed), CultureInfo.InvariantCulture);

            CANInputForm f = new CANInputForm(name, idType, outputMask, canId, maskId);
            using (f)
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    SetCurrentProfileParameterValue(propId, f.CANIdType, ConfigurationParameterCategory.Changed);
                    SetCurrentProfileParameterValue(propId2, f.OutputMask, ConfigurationParameterCategory.Changed);
                    SetCurrentProfileParameterValue(propId3, f.CANID, ConfigurationParameterCategory.Changed);
                    SetCurrentProfileParameterValue(propId4, f.MaskId, ConfigurationParameterCategory.Changed);
                }
        }

        /// <summary>
        /// Reacts to a new enable choice. A CAN entry uses its own data source, while Disabled or
        /// Enabled falls back to the selected property's data source. The handler then toggles the
        /// CAN button and event fields and writes all values back through PullData.
        /// </summary>
        private void propertyInputEnabledComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView drvEnabled = (DataRowView)propertyInputEnabledComboBox.SelectedItem;
            DataRowView drvProperty = (DataRowView)propertyInputComboBox.SelectedItem;
            int rsCount = -1;
            if (drvEnabled != null)
            {
                int currEnabled = Convert.ToInt32(drvEnabled["CanINPUT"]);
                int dataSoucreNameId = -1;
                if (currEnabled != 0 && currEnabled != 1)//CAN id input enabled
                {
                    dataSoucreNameId = (int)drvEnabled["DataSourceNameId"];
                }
                else
                {
                    dataSoucreNameId = (int)drvProperty["DataSourceNameId"];
                }
                // The CAN properties button is available only for CAN entries that refer to a data
                // source.
                if (dataSoucreNameId != -1 && currEnabled != 0 && currEnabled != 1)
                {
                    canPropertiesButton.Enabled = true;
                }
                else
                {
                    canPropertiesButton.Enabled = false;
                }
                if (dataSoucreNameId != -1) 
                {
                    DataRow[] dataSourceRows = _dataSourceView != null ?_dataSourceView.Table.Select("SourceNameId =" + dataSoucreNameId):null;
                    if (dataSourceRows != null && dataSourceRows.Length > 0)
                    {
                        string dataSourceClientId = dataSourceRows[0]["ClientDataSourceId"].ToString();
                        // An empty ClientDataSourceId counts as no matching event rows.
                        DataRow[] eventConfigurationRows = dataSourceClientId.Length > 0 ? eventConfigurationDataView.ToTable().Select("ClientDataSourceId =" + dataSourceClientId) : null;
                        rsCount = eventConfigurationRows != null ? eventConfigurationRows.Length : 0;
                        // When an event configuration already exists, its values are shown
                        // read-only. Critical maps to Panic, otherwise High, and Condition is used
                        // as the operand index.
                        if (rsCount > 0)
                        {
                            priorityComboBox.Enabled = false;
                            highLevelNumericUpDown.Enabled = false;
                            lowLevelNumericUpDown.Enabled = false;
                            operandComboBox.Enabled = false;
                            priorityComboBox.SelectedIndex = Convert.ToBoolean(eventConfigurationRows[0]["Critical"]) ? PRIORITY_PANIC : PRIORITY_HIGH;
                            highLevelNumericUpDown.Value = Convert.ToDecimal(eventConfigurationRows[0]["High"], CultureInfo.InvariantCulture);
                            lowLevelNumericUpDown.Value = Convert.ToDecimal(eventConfigurationRows[0]["Low"], CultureInfo.InvariantCulture);
                            operandComboBox.SelectedIndex = Convert.ToInt32(eventConfigurationRows[0]["Condition"]);
                        }
                        else priorityComboBox.Enabled = highLevelNumericUpDown.Enabled = lowLevelNumericUpDown.Enabled = operandComboBox.Enabled = propertyInputEnabledComboBox.SelectedIndex >= 1;
                    }
                    else
                    {
                        canPropertiesButton.Enabled = false;
                        priorityComboBox.Enabled = true;
                        highLevelNumericUpDown.Enabled = true;
                        lowLevelNumericUpDown.Enabled = true;
                        operandComboBox.Enabled = true;
                    }
                }
                else if (currEnabled == IOPROPERTY_DISABLED_ID || currEnabled == IOPROPERTY_ENABLED_ID)
                {
                    canPropertiesButton.Enabled = false;
                    priorityComboBox.Enabled = true;
                    highLevelNumericUpDown.Enabled = true;
                    lowLevelNumericUpDown.Enabled = true;
                    operandComboBox.Enabled = true;
                }
                else
                {
                    canPropertiesButton.Enabled = false;
                }
                propertyInputComboBox.Refresh();
                // Writes every input's values back into the profile and then commits the current
                // row again.
                PullData();
                if (_bindingSource != null) _bindingSource.EndEdit();
            }
        }

        public void setEventValues(DataRow row)
        {
        }

        /// <summary>
        /// Owner-draws each property entry: bold when its mapping row is Mapped, followed by a unit
        /// and a state suffix. Combo item i is paired with binding row i to read that input's
        /// IOFlag.
        /// </summary>
        private void propertyInputComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            DataView dataSource = propertyInputComboBox.DataSource as DataView;
            if (dataSource == null || e.Index < 0) return;
            DataRowView drv = dataSource[e.Index];

            string unit = string.Empty;
            if (_dataSourceView != null)
            {
                var index = _dataSourceView.Find(drv["DataSourceNameId"]);
                // A unit of "-" is treated as no unit.
                if (index != -1 && _dataSourceView[index]["Units"] is string
                    && !((string)_dataSourceView[index]["Units"]).Equals("-"))
                {
                    unit = (string)_dataSourceView[index]["Units"];
                }
            }

            Brush b = null;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) b = SystemBrushes.HighlightText;
            else b = SystemBrushes.WindowText;

            bool bold = drv["Mapped"] != DBNull.Value ? Convert.ToBoolean(drv["Mapped"]) : false;
            Font oldFont = null;
            if (bold)
            {
                oldFont = new Font(this.Font, FontStyle.Bold);
            }

            if (oldFont == null) oldFont = this.Font;

            string s = drv["Name"].ToString();
            int DataSourceNameId = Convert.ToInt32(drv["DataSourceNameId"], NumberFormatInfo.InvariantInfo);
            ///Data binding control combobox
            int EnableState = 0;
            if (_bindingSource != null)
            {
                DataRowView row = (DataRowView)_bindingSource[e.Index];
                EnableState = Convert.ToInt32(row[IOSELECT_PROP_NAME], NumberFormatInfo.InvariantInfo);
            }
            // Suffix rules: a disabled or unmapped input shows only the unit, flag 1 shows
            // Enabled, and any other flag shows CAN. Example: name "Speed", unit "km/h" and flag 1
            // draw "Speed (Enabled; km/h)".
            if (EnableState == IOPROPERTY_DISABLED_ID || !bold)
            {
                s += string.IsNullOrEmpty(unit) ? string.Empty : " (" + unit + ")";
            }
            else if (EnableState == IOPROPERTY_ENABLED_ID)
            {
                s += " " + (string.IsNullOrEmpty(unit) ? "(Enabled)" : "(Enabled; " + unit + ")");
            }
            else
            {
                s += " " + (string.IsNullOrEmpty(unit) ? "(CAN)" : "(CAN; " + unit + ")");
            }

            e.DrawBackground();
            e.Graphics.DrawString(s, oldFont, b, e.Bounds.X, e.Bounds.Y);
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Disposes the components container when disposing, then lets the base class release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Creates the controls, applies their localized resources, and places them in a grid
        /// layout. It also wires the owner-draw and selection handlers of the two property combos
        /// and the CAN button click. OwnerDrawFixed is what makes propertyInputComboBox_DrawItem
        /// run.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IOPanel));
            this.propertyLabel = new System.Windows.Forms.Label();
            this.propertyInputComboBox = new System.Windows.Forms.ComboBox();
            this.propertyInputEnabledComboBox = new System.Windows.Forms.ComboBox();
            this.priorityLabel = new System.Windows.Forms.Label();
            this.priorityComboBox = new System.Windows.Forms.ComboBox();
            this.hLevelLabel = new System.Windows.Forms.Label();
            this.highLevelNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.lowLevelLabel = new System.Windows.Forms.Label();
            this.lowLevelNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.operandLabel = new System.Windows.Forms.Label();
            this.operandComboBox = new System.Windows.Forms.ComboBox();
            this.avgLabel = new System.Windows.Forms.Label();
            this.avgNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.canPropertiesButton = new System.Windows.Forms.Button();
            this.canBoudratelabel = new System.Windows.Forms.Label();
            this.canBaudrateComboBox = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.highLevelNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.avgNumericUpDown)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // propertyLabel
            // 
            resources.ApplyResources(this.propertyLabel, "propertyLabel");
            this.propertyLabel.ImageKey = Resources.AppConfigMinSatellitesInTrackDescription;
            this.propertyLabel.Name = "propertyLabel";
            // 
            // propertyInputComboBox
            // 
            resources.ApplyResources(this.propertyInputComboBox, "propertyInputComboBox");
            this.propertyInputComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.propertyInputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.propertyInputComboBox.FormattingEnabled = true;
            this.propertyInputComboBox.Name = "propertyInputComboBox";
            this.propertyInputComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.propertyInputComboBox_DrawItem);
            this.propertyInputComboBox.SelectedIndexChanged += new System.EventHandler(this.propertyInputComboBox_SelectedIndexChanged);
            // 
            // propertyInputEnabledComboBox
            // 
            resources.ApplyResources(this.propertyInputEnabledComboBox, "propertyInputEnabledComboBox");
            this.propertyInputEnabledComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.propertyInputEnabledComboBox.FormattingEnabled = true;
            this.propertyInputEnabledComboBox.Name = "propertyInputEnabledComboBox";
            this.propertyInputEnabledComboBox.SelectedIndexChanged += new System.EventHandler(this.propertyInputEnabledComboBox_SelectedIndexChanged);
            // 
            // priorityLabel
            // 
            resources.ApplyResources(this.priorityLabel, "priorityLabel");
            this.priorityLabel.ImageKey = Resources.AppConfigMinSatellitesInTrackDescription;
            this.priorityLabel.Name = "priorityLabel";
            // 
            // priorityComboBox
            // 
            resources.ApplyResources(this.priorityComboBox, "priorityComboBox");
            this.priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.priorityComboBox.FormattingEnabled = true;
            this.priorityComboBox.Name = "priorityComboBox";
            // 
            // hLevelLabel
            // 
            resources.ApplyResources(this.hLevelLabel, "hLevelLabel");
            this.hLevelLabel.ImageKey = Resources.AppConfigMinSatellitesInTrackDescription;
            this.hLevelLabel.Name = "hLevelLabel";
            // 
            // highLevelNumericUpDown
            // 
            resources.ApplyResources(this.highLevelNumericUpDown, "highLevelNumericUpDown");
            this.highLevelNumericUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.highLevelNumericUpDown.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.highLevelNumericUpDown.Name = "highLevelNumericUpDown";
            // 
            // lowLevelLabel
            // 
            resources.ApplyResources(this.lowLevelLabel, "lowLevelLabel");
            this.lowLevelLabel.ImageKey = Resources.AppConfigMinSatellitesInTrackDescription;
            this.lowLevelLabel.Name = "lowLevelLabel";
            // 
            // lowLevelNumericUpDown
            // 
            resources.ApplyResources(this.lowLevelNumericUpDown, "lowLevelNumericUpDown");
            this.lowLevelNumericUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.lowLevelNumericUpDown.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.lowLevelNumericUpDown.Name = "lowLevelNumericUpDown";
            // 
            // operandLabel
            // 
            resources.ApplyResources(this.operandLabel, "operandLabel");
            this.operandLabel.ImageKey = Resources.AppConfigMinSatellitesInTrackDescription;
            this.operandLabel.Name = "operandLabel";
            // 
            // operandComboBox
            // 
            resources.ApplyResources(this.operandComboBox, "operandComboBox");
            this.operandComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.operandComboBox.FormattingEnabled = true;
            this.operandComboBox.Name = "operandComboBox";
            // 
            // avgLabel
            // 
            resources.ApplyResources(this.avgLabel, "avgLabel");
            this.avgLabel.ImageKey = Resources.AppConfigMinSatellitesInTrackDescription;
            this.avgLabel.Name = "avgLabel";
            // 
            // avgNumericUpDown
            // 
            resources.ApplyResources(this.avgNumericUpDown, "avgNumericUpDown");
            this.avgNumericUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.avgNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.avgNumericUpDown.Name = "avgNumericUpDown";
            this.avgNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // canPropertiesButton
            // 
            resources.ApplyResources(this.canPropertiesButton, "canPropertiesButton");
            this.canPropertiesButton.ImageKey = Resources.AppConfigMinSatellitesInTrackDescription;
            this.canPropertiesButton.Name = "canPropertiesButton";
            this.canPropertiesButton.UseVisualStyleBackColor = true;
            this.canPropertiesButton.Click += new System.EventHandler(this.canPropertiesButton_Click);
            // 
            // canBoudratelabel
            // 
            resources.ApplyResources(this.canBoudratelabel, "canBoudratelabel");
            this.canBoudratelabel.ImageKey = Resources.AppConfigMinSatellitesInTrackDescription;
            this.canBoudratelabel.Name = "canBoudratelabel";
            // 
            // canBaudrateComboBox
            // 
            resources.ApplyResources(this.canBaudrateComboBox, "canBaudrateComboBox");
            this.canBaudrateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.canBaudrateComboBox.FormattingEnabled = true;
            this.canBaudrateComboBox.Name = "canBaudrateComboBox";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.canBoudratelabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.avgLabel, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.avgNumericUpDown, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.canPropertiesButton, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.canBaudrateComboBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.operandComboBox, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.propertyLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.operandLabel, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.propertyInputComboBox, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lowLevelNumericUpDown, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.propertyInputEnabledComboBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lowLevelLabel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.priorityLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.hLevelLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.highLevelNumericUpDown, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.priorityComboBox, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // IOPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "IOPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.highLevelNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.avgNumericUpDown)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
