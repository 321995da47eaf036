/*
 * Edits the per-input IO settings of a device profile: forty input slots, each stored as six
 * device parameters starting at ID 300 + slot × 10. SetDataEx loads the data-source and
 * IO-property-mapping tables that feed the input list. SetDataBindings then calls
 * CreateNewBindingSource to copy the parameters into a forty-row table, binds the editors to it
 * and keeps its position in step with the list selection. PullData writes the rows back to the
 * same parameter IDs, and GetUsedByteCount adds up a byte size for each enabled slot. Selecting an
 * input or changing its enable value decides which editors can be used, depending on whether
 * events are configured for that input's data source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Jalterex.Mapping;
using tavl.Properties;
using Convert = System.Convert;
using telleza.FM4Configuration;
using telleza.FM4Configuration.FM53;
using Telleza.Common;

namespace tavl.FM4Configuration.FM53
{
    /// <summary>
    /// Panel for the IO section. The base class supplies the parameter get/set helpers, the binding
    /// Format/Parse handlers and UpdateBytesUsed.
    /// </summary>
    public class IOPanel : ConfigurationPanel
    {
        #region Fields

        #region Private

        /// <summary>
        /// Wraps the forty-row table built by CreateNewBindingSource, one row per IO slot. It is
        /// null until that method succeeds, and PullData, DrawItem and GetUsedByteCount then do
        /// nothing with it.
        /// </summary>
        public BindingSource _bindingSource;
        /// <summary>
        /// Data-source rows sorted by SourceNameId. GetSelectedPropertyUnits and the
        /// editor-enabling logic search the table under it.
        /// </summary>
        private DataView _dataSourceView;
        /// <summary>
        /// Event configuration rows supplied through EventsView. When this is null, selecting an
        /// input leaves the editors' enabled state unchanged.
        /// </summary>
        private DataView _eventConfigurationDataView;
        /// <summary>
        /// Copy of the mapping table with an added Mapped column. It is the list box's data source,
        /// and its row order must match the binding-source rows, because both are read by the same
        /// index.
        /// </summary>
        private DataView _ioPropertyMappingView;

        /// <summary>
        /// Bold version of the list font, used to draw mapped inputs.
        /// </summary>
        private readonly Font _dataSourceFont;

        /// <summary>
        /// The editors switched on or off together by the enable lookup.
        /// </summary>
        private readonly List<Control> _ioPropertyDependentControls;

        /// <summary>
        /// Byte size of each slot, matched by position with binding-source rows, not by name. There
        /// are 37 entries, so slots 37 to 39 never add bytes.
        /// </summary>
        private static readonly SizedElement[] IoElementSizes =
        {
            new SizedElement("IO_DIN1", 2),
            new SizedElement("IO_DIN2", 2),
            new SizedElement("IO_DIN3", 2),
            new SizedElement("IO_DIN4", 2),
            new SizedElement("IO_AIN1", 3),
            new SizedElement("IO_AIN2", 3),
            new SizedElement("IO_AIN3", 3),
            new SizedElement("IO_AIN4", 3),
            new SizedElement("IO_Profile", 2),
            new SizedElement("IO_BatteryVoltage", 3),
            new SizedElement("IO_BatteryCurrent", 3),
            new SizedElement("IO_FuelLevelMeter1", 3),
            new SizedElement("IO_FuelTemperature1", 2),
            new SizedElement("IO_FuelLevelMeter2", 3),
            new SizedElement("IO_FuelTemperature2", 2),
            new SizedElement("IO_GPS_PDOP", 3),
            new SizedElement("IO_GPS_HDOP", 3),
            new SizedElement("IO_ExternalVoltage", 3),
            new SizedElement("IO_GNSS_Status", 2),
            new SizedElement("IO_MovementSensor", 2),
            new SizedElement("IO_OdometerValue", 5),
            new SizedElement("IO_GSM_Operator", 5),
            new SizedElement("IO_Speed", 3),
            new SizedElement("IO_iButton_ID", 9),
            new SizedElement("IO_GSM_Signal", 2),
            new SizedElement("IO_DeepSleep", 2),
            new SizedElement("IO_Cell_ID", 3),
            new SizedElement("IO_AreaCode", 3),
            new SizedElement("IO_PCB_Temperature", 5),
            new SizedElement("IO_DallasTemperature1", 5),
            new SizedElement("IO_DallasTemperature2", 5),
            new SizedElement("IO_DallasTemperature3", 5),
            new SizedElement("IO_FuelCounter", 5),
            new SizedElement("IO_RFID_ID", 9),
            new SizedElement("IO_Reserved", 0),
            new SizedElement("IO_Reserved", 0),
            new SizedElement("IO_Reserved", 0)
        };

        #region for Selection table derived values

        /// <summary>
        /// Name that TableNameIs compares against. It must be set just before each Array.FindIndex
        /// call, and because it is static it is shared by every instance.
        /// </summary>
        private static string _findTableWithName = "";

        /// <summary>
        /// Priority choices shown in the lookup, with the integer stored in the parameter. No entry
        /// stores the value 3.
        /// </summary>
        private readonly KeyValuePair<string, int>[] _priority =
        {
            new KeyValuePair<string, int>(Resources.Low, 0),
            new KeyValuePair<string, int>(Resources.High, 1),
            new KeyValuePair<string, int>(Resources.Panic, 2),
            new KeyValuePair<string, int>(Resources.SW21, 4),
            new KeyValuePair<string, int>(Resources.SW22, 5),
            new KeyValuePair<string, int>(Resources.SW23, 6),
            new KeyValuePair<string, int>(Resources.SW24, 7)
        };

        /// <summary>
        /// Event-generation modes stored as 0 to 5.
        /// </summary>
        private readonly KeyValuePair<string, int>[] _operands =
        {
            new KeyValuePair<string, int>(Resources.EventOnExit, 0),
            new KeyValuePair<string, int>(Resources.EventOnEntrance, 1),
            new KeyValuePair<string, int>(Resources.EventOnBoth, 2),
            new KeyValuePair<string, int>(Resources.Monitoring, 3),
            new KeyValuePair<string, int>(Resources.Hysteresis, 4),
            new KeyValuePair<string, int>(Resources.OnChange, 5)
        };

        /// <summary>
        /// Values of the enable lookup. The list holds Disabled at item index 0 and Enabled at item
        /// index 1.
        /// </summary>
        private readonly KeyValuePair<string, int>[] _enableStatus =
        {
            new KeyValuePair<string, int>(Resources.Disabled, 0),
            new KeyValuePair<string, int>(Resources.Enabled, 1),
        };

        #endregion

        #endregion

        #endregion

        #region Constructors

        public IOPanel()
        {
            InitializeComponent();

            // Same family and size as the list font, only bold, so mapped items stand out without
            // changing their height.
            _dataSourceFont = new Font(propertyInputListBoxControl.Appearance.Font.FontFamily,
                propertyInputListBoxControl.Appearance.Font.Size, FontStyle.Bold);

            _ioPropertyDependentControls = new List<Control>
            {
                priorityLookUpEdit,
                highLevelSpinEdit,
                lowLevelSpinEdit,
                generateEventLookUpEdit,
                averagingConstantSpinEdit
            };

            // Creates the enable lookup's control if it has not been created yet, before its items
            // are set up below.
            if (!propertyInputEnabledLookUpEdit.Created)
                propertyInputEnabledLookUpEdit.CreateControl();

            lowLevelSpinEdit.Numberize(-int.MaxValue, int.MaxValue, 1, 0);
            highLevelSpinEdit.Numberize(-int.MaxValue, int.MaxValue, 1, 0);
            averagingConstantSpinEdit.Numberize(1, int.MaxValue, 1, 1);

            propertyInputEnabledLookUpEdit.Initialize(_enableStatus);
            priorityLookUpEdit.Initialize(_priority);
            generateEventLookUpEdit.Initialize(_operands, Convert.ToInt16(3));
        }

        #endregion

        #region Properties

        public DataView EventsView
        {
            set { _eventConfigurationDataView = value; }
        }

        #endregion

        #region Methods

        #region Public

        public override void ShowNewParams(bool isNewFirmware)
        {
        }

        public override void PullData()
        {
            base.PullData();

            if (_table == null || (_table != null && _table.Rows.Count == 0) || _bindingSource == null) return;

            // Commits any pending edit from the bound editors so the current row's values are
            // included.
            _bindingSource.EndEdit();

            // Assumes the binding source holds forty rows; CreateNewBindingSource only builds it
            // that way. For example, slot 2 writes parameters 320 to 325.
            for (int i = 0; i < 40; i++)
            {
                DataRowView view = (DataRowView) _bindingSource[i];
                int baseId = 300 + i * 10;

                SetCurrentProfileParameterValue(baseId + 0, view[FM53Constants.IoSelectPropName], ConfigurationParameterCategory.Device);
                SetCurrentProfileParameterValue(baseId + 1, view[FM53Constants.IoPriorityPropName], ConfigurationParameterCategory.Device);

                // Levels go through decimal and the invariant culture, so a value is always
                // written with a period (for example "12.5"), whatever the user's locale.
                String hLvel = Convert.ToDecimal((view[FM53Constants.IoHLevelPropName])).ToString(CultureInfo.InvariantCulture);
                SetCurrentProfileParameterValue(baseId + 2, hLvel, ConfigurationParameterCategory.Device);
                String lLvel = Convert.ToDecimal((view[FM53Constants.IoLLevelPropName])).ToString(CultureInfo.InvariantCulture);
                SetCurrentProfileParameterValue(baseId + 3, lLvel, ConfigurationParameterCategory.Device);
                SetCurrentProfileParameterValue(baseId + 4, view[FM53Constants.IoOperandPropName], ConfigurationParameterCategory.Device);
                SetCurrentProfileParameterValue(baseId + 5, view[FM53Constants.IoAvgPropName], ConfigurationParameterCategory.Device);
            }
        }

        public override void SetDataEx(DataTable[] dataTables)
        {
            base.SetDataEx(dataTables);

            int foundIndex;

            _findTableWithName = "DATASOURCE";
            if ((foundIndex = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                // Sorts by SourceNameId. This view must be built before the mapping block below,
                // which passes it to ReplaceNameWithDataSourceName.
                _dataSourceView = new DataView(dataTables[foundIndex], string.Empty, "SourceNameId",
                    DataViewRowState.CurrentRows);
            }

            _findTableWithName = "FM53IOPROPERTYMAPPING";
            if ((foundIndex = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                // Works on a copy so the added Mapped column does not change the caller's table.
                DataTable ioPropMapTable = dataTables[foundIndex].Copy();
                ioPropMapTable.Columns.Add("Mapped", typeof (bool));
                foreach (DataRow dr in ioPropMapTable.Rows)
                {
                    // Every loaded mapping row starts out marked as mapped.
                    dr["Mapped"] = true;
                }
                _ioPropertyMappingView = new DataView(ioPropMapTable, string.Empty, "IOProperty",
                    DataViewRowState.CurrentRows);
                ReplaceNameWithDataSourceName(_dataSourceView, _ioPropertyMappingView);

                propertyInputListBoxControl.DisplayMember = "Name";
                propertyInputListBoxControl.ValueMember = "IOProperty";
                // The list shows Name and uses IOProperty as its value. SelectedIndexChanged uses
                // that value as the binding-source position.
                propertyInputListBoxControl.DataSource = _ioPropertyMappingView;
            }
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();
            // Clears the old bindings first. Adding a second binding to the same property would
            // throw, and the editors must follow the new binding source.
            propertyInputEnabledLookUpEdit.DataBindings.Clear();
            priorityLookUpEdit.DataBindings.Clear();
            highLevelSpinEdit.DataBindings.Clear();
            lowLevelSpinEdit.DataBindings.Clear();
            generateEventLookUpEdit.DataBindings.Clear();
            averagingConstantSpinEdit.DataBindings.Clear();

            // If any parameter is missing, the editors are left unbound, but the byte count is
            // still refreshed.
            if (CreateNewBindingSource())
            {
                // With OnPropertyChanged, each change in an editor is written to the row at once,
                // without waiting for the editor to lose focus.
                Binding lookupBinding = new Binding("EditValue", _bindingSource, FM53Constants.IoSelectPropName, true,
                    DataSourceUpdateMode.OnPropertyChanged);

                lookupBinding.Format += ComboboxBinding_Format;
                lookupBinding.Parse += ComboboxBinding_Parse;
                propertyInputEnabledLookUpEdit.DataBindings.Add(lookupBinding);

                Binding priorityLookupBinding = new Binding("EditValue", _bindingSource, FM53Constants.IoPriorityPropName,
                    true, DataSourceUpdateMode.OnPropertyChanged);
                priorityLookupBinding.Format += ComboboxBinding_Format;
                priorityLookupBinding.Parse += ComboboxBinding_Parse;
                priorityLookUpEdit.DataBindings.Add(priorityLookupBinding);

                Binding hLevelBinding = new Binding("Value", _bindingSource, FM53Constants.IoHLevelPropName, true,
                    DataSourceUpdateMode.OnPropertyChanged);
                highLevelSpinEdit.DataBindings.Add(hLevelBinding);

                Binding lLevelBinding = new Binding("Value", _bindingSource, FM53Constants.IoLLevelPropName, true,
                    DataSourceUpdateMode.OnPropertyChanged);
                lowLevelSpinEdit.DataBindings.Add(lLevelBinding);

                Binding generateEventLookUpBinding = new Binding("EditValue", _bindingSource, FM53Constants.IoOperandPropName,
                    true, DataSourceUpdateMode.OnPropertyChanged);
                generateEventLookUpBinding.Format += ComboboxBinding_Format;
                generateEventLookUpBinding.Parse += ComboboxBinding_Parse;
                generateEventLookUpEdit.DataBindings.Add(generateEventLookUpBinding);

                Binding averageSpinEditBinding = new Binding("Value", _bindingSource, FM53Constants.IoAvgPropName, true,
                    DataSourceUpdateMode.OnPropertyChanged);
                averagingConstantSpinEdit.DataBindings.Add(averageSpinEditBinding);

                // Run by hand so the new binding position matches the input already selected.
                propertyInputListBoxControl_SelectedIndexChanged(null, EventArgs.Empty);
            }

            UpdateBytesUsed();
        }

        public bool CreateNewBindingSource()
        {
            // Cleared first so a failed build leaves no stale source behind.
            _bindingSource = null;

            // Levels are decimal columns to match the spin editors' Value property. The other
            // columns keep the parameter values as strings.
            DataTable values = new DataTable {Locale = CultureInfo.InvariantCulture};
            values.Columns.Add(FM53Constants.IoSelectPropName, typeof (string));
            values.Columns.Add(FM53Constants.IoPriorityPropName, typeof (string));
            values.Columns.Add(FM53Constants.IoHLevelPropName, typeof (decimal));
            values.Columns.Add(FM53Constants.IoLLevelPropName, typeof (decimal));
            values.Columns.Add(FM53Constants.IoOperandPropName, typeof (string));
            values.Columns.Add(FM53Constants.IoAvgPropName, typeof (string));

            for (int i = 0; i < 40; i++)
            {
                int baseId = 300 + i * 10;
                DataRow row = values.NewRow();
                object value;

                // Returns false as soon as any of a slot's six parameters is missing; the partly
                // filled table is then discarded.
                if ((value = GetCurrentProfileParameterValue(baseId + 0, ConfigurationParameterCategory.Device)) == null)
                    return false;
                // An enable value of 1 is kept only when the slot's mapping row is marked Mapped,
                // and 0 is stored otherwise. Any other value, including one that fails to parse,
                // is copied as it is. Slots beyond the mapping view's row count are never changed.
                if (_ioPropertyMappingView != null && i < _ioPropertyMappingView.Count)
                {
                    int enableState;
                    int.TryParse(value.ToString(), NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out enableState);
                    if (enableState == 1)
                    {
                        var row2 = _ioPropertyMappingView[i];
                        row[FM53Constants.IoSelectPropName] = (bool) row2["Mapped"] ? value : 0;
                    }
                    else
                        row[FM53Constants.IoSelectPropName] = value;
                }
                else
                    row[FM53Constants.IoSelectPropName] = value;
                if ((value = GetCurrentProfileParameterValue(baseId + 1, ConfigurationParameterCategory.Device)) == null)
                    return false;
                row[FM53Constants.IoPriorityPropName] = value;

                if ((value = GetCurrentProfileParameterValue(baseId + 2, ConfigurationParameterCategory.Device)) == null)
                    return false;
                row[FM53Constants.IoHLevelPropName] = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                if ((value = GetCurrentProfileParameterValue(baseId + 3, ConfigurationParameterCategory.Device)) == null)
                    return false;
                row[FM53Constants.IoLLevelPropName] = Convert.ToDecimal(value, CultureInfo.InvariantCulture);

                if ((value = GetCurrentProfileParameterValue(baseId + 4, ConfigurationParameterCategory.Device)) == null)
                    return false;
                row[FM53Constants.IoOperandPropName] = value;
                if ((value = GetCurrentProfileParameterValue(baseId + 5, ConfigurationParameterCategory.Device)) == null)
                    return false;
                row[FM53Constants.IoAvgPropName] = value;

                values.Rows.Add(row);
            }

            _bindingSource = new BindingSource(values, string.Empty);

            return true;
        }

        public void ReCreatePropertyEnableBinding()
        {
            // Does nothing until a binding source exists.
            if (_bindingSource == null) return;

            Binding lookupBinding = new Binding("EditValue", _bindingSource, FM53Constants.IoSelectPropName, true,
                DataSourceUpdateMode.OnPropertyChanged);
            lookupBinding.Format += ComboboxBinding_Format;
            lookupBinding.Parse += ComboboxBinding_Parse;
            // Only the enable lookup is rebound. The list is then refreshed so the drawn labels
            // show the current enable state.
            propertyInputEnabledLookUpEdit.DataBindings.Clear();
            propertyInputEnabledLookUpEdit.DataBindings.Add(lookupBinding);

            propertyInputListBoxControl.Refresh();
        }

        #endregion

        #region Private

        private static bool TableNameIs(DataTable t)
        {
            // Null entries in the table array are skipped. Names match without regard to case.
            if (t == null) return false;

            return t.TableName.Equals(_findTableWithName, StringComparison.InvariantCultureIgnoreCase);
        }

        private void propertyInputListBoxControl_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            // The mapping view and the binding source are both indexed by e.Index, so they must
            // list the slots in the same order.
            DataView dataView = propertyInputListBoxControl.DataSource as DataView;
            if (dataView == null)
            {
                e.Handled = true;
                return;
            }

            try
            {
                DataRowView propRow = dataView[e.Index];
                // A DBNull Mapped value counts as unmapped and is drawn in the normal font.
                bool mapped = propRow["Mapped"] != DBNull.Value && Convert.ToBoolean(propRow["Mapped"]);
                Font usedFont = mapped ? _dataSourceFont : e.Appearance.Font;

                string str = propRow["Name"].ToString();

                if (_bindingSource != null)
                {
                    var units = GetSelectedPropertyUnits((int) propRow["DataSourceNameId"]);

                    var iRow = ((DataRowView) _bindingSource[e.Index]);
                    // The label depends on IOFlag and Mapped. A value of 0, or an unmapped slot,
                    // gives "Name (units)". A value of 1 on a mapped slot gives the localized
                    // Enabled text first, for example "(Enabled) - AIN1 (V)". Any other value
                    // keeps the plain name without units. Empty units drop the brackets.
                    int ioFlag = Convert.ToInt32(iRow["IOFlag"], NumberFormatInfo.InvariantInfo);

                    if (ioFlag == 0 || !mapped)
                    {
                        str = string.Format("{0}{1}", str,
                            string.IsNullOrEmpty(units) ? string.Empty : string.Format(" ({0})", units));
                    }
                    else if (ioFlag == 1)
                    {
                        str = string.Format("({0}) - {1}{2}", Resources.Enabled, str,
                            string.IsNullOrEmpty(units) ? string.Empty : string.Format(" ({0})", units));
                    }
                }

                // Both branches paint the whole item themselves and set Handled, so the list does
                // not draw it again.
                if ((e.State & DrawItemState.Selected) != 0)
                {
                    e.Cache.FillRectangle(new SolidBrush(Color.RoyalBlue), e.Bounds);
                    e.Cache.DrawString(str, usedFont, new SolidBrush(Color.White), e.Bounds, e.Appearance.GetStringFormat());
                    e.Handled = true;
                }
                else
                {
                    e.Cache.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                    e.Cache.DrawString(str, usedFont, new SolidBrush(Color.Black), e.Bounds, e.Appearance.GetStringFormat());
                    e.Handled = true;
                }

            }
            catch
            {
            }
        }

        private string GetSelectedPropertyUnits(int sourceNameId)
        {
            // Returns an empty string when the list has no DataView source.
            DataView dataView = propertyInputListBoxControl.DataSource as DataView;
            if (dataView == null) return string.Empty;

            string units = string.Empty;

            // Searches the whole table under the view and takes the first row with this
            // SourceNameId whose Units is not "-"; "-" counts as having no units.
            DataRow isFind = _dataSourceView.Table.AsEnumerable().FirstOrDefault(
                x => x.Field<int>("SourceNameId") == sourceNameId && x.Field<string>("Units") != "-");

            if (isFind != null)
            {
                units = (string) isFind["Units"];
            }

            return units;
        }

        private void propertyInputListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Change data binding position
            if (propertyInputListBoxControl.SelectedValue != null)
            {
                // SelectedValue is the IOProperty value and becomes the binding position.
                // SelectedIndex is only used to check the range and to index the mapping view, so
                // the IOProperty values are expected to be row indexes.
                int position = (int) propertyInputListBoxControl.SelectedValue;
                int integer = propertyInputListBoxControl.SelectedIndex;
                if ((_bindingSource != null) && (integer < _bindingSource.Count))
                {
                    _bindingSource.Position = position;

                    DataView dataView = propertyInputListBoxControl.DataSource as DataView;
                    if (dataView == null)
                        return;

                    string units = GetSelectedPropertyUnits((int) dataView[integer]["DataSourceNameId"]);
                    // Both level labels show the units of the selected input.
                    labelControlLowLevel.Text = units;
                    labelControlHighLevel.Text = units;
                }

                if (_eventConfigurationDataView != null)
                {
                    var inputList = (DataRowView) propertyInputListBoxControl.SelectedItem;
                    // Looks up the enable lookup's row whose display value is "CANInput", which
                    // can be null. It is used only when the selected input has no data-source row.
                    var canInput = (DataRowView) propertyInputEnabledLookUpEdit.Properties.GetDataSourceRowByDisplayValue("CANInput");

                    if (_dataSourceView != null)
                    {
                        var finds = _dataSourceView.Table.Select("SourceNameId =" + inputList["DataSourceNameId"]);
                        var findsCanInput = new DataRow [] {};
                        if(canInput!= null)
                            findsCanInput = _dataSourceView.Table.Select("SourceNameId =" + canInput["DataSourceNameId"]);

                        if (finds.Length > 0)
                        {
                            string clientDsId = finds[0]["ClientDataSourceId"].ToString();
                            // An empty ClientDataSourceId leaves the editors as they were.
                            if (!Equals(clientDsId, string.Empty))
                            {
                                var enabledEvents = _eventConfigurationDataView.ToTable().Select("ClientDataSourceId =" + clientDsId);
                                // The editors stay usable when no event uses this data source, or
                                // when the enable lookup is at item index 1 or above (Enabled).
                                // ItemIndex is -1 when nothing is selected. The averaging editor
                                // is not changed here.
                                priorityLookUpEdit.Enabled = enabledEvents.Length == 0 || (propertyInputEnabledLookUpEdit.ItemIndex < 1 ? false : true);
                                highLevelSpinEdit.Enabled = enabledEvents.Length == 0 || (propertyInputEnabledLookUpEdit.ItemIndex < 1 ? false : true);
                                lowLevelSpinEdit.Enabled = enabledEvents.Length == 0 || (propertyInputEnabledLookUpEdit.ItemIndex < 1 ? false : true);
                                generateEventLookUpEdit.Enabled = enabledEvents.Length == 0 || (propertyInputEnabledLookUpEdit.ItemIndex < 1 ? false : true);
                            }
                        }
                        else if (findsCanInput.Length > 0)
                        {
                            string clientDsId = findsCanInput[0]["ClientDataSourceId"].ToString();
                            if (!Equals(clientDsId, string.Empty))
                            {
                                var enabledEvents = _eventConfigurationDataView.ToTable().Select("ClientDataSourceId =" + clientDsId);
                                // For the CAN input, any configured event locks the editors.
                                priorityLookUpEdit.Enabled = enabledEvents.Length == 0;
                                highLevelSpinEdit.Enabled = enabledEvents.Length == 0;
                                lowLevelSpinEdit.Enabled = enabledEvents.Length == 0;
                                generateEventLookUpEdit.Enabled = enabledEvents.Length == 0;
                            }
                        }
                        else
                        {
                            // Without a matching data-source row, the four editors are always
                            // enabled.
                            priorityLookUpEdit.Enabled = true;
                            highLevelSpinEdit.Enabled = true;
                            lowLevelSpinEdit.Enabled = true;
                            generateEventLookUpEdit.Enabled = true;
                        }
                    }
                }
            }
        }

        #region Control Event Handlers

        private void enableLookupEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Ignored while no input is selected in the list.
            if (propertyInputListBoxControl.SelectedIndex < 0) return;
            // A null EditValue converts to 0, so it disables the dependent editors.
            int enableValue = Convert.ToInt32(propertyInputEnabledLookUpEdit.EditValue);

            _ioPropertyDependentControls.ForEach(x => x.Enabled = enableValue > 0);

            // Pushes the new value into the row straight away so the byte count below reads it.
            if (propertyInputEnabledLookUpEdit.DataBindings.Count > 0)
                propertyInputEnabledLookUpEdit.DataBindings[0].WriteValue();

            UpdateBytesUsed();
        }

        #endregion

        #endregion

        #region Helper Methods

        public override void UpdateBytesAvailable(int bytesAvailable)
        {
            // Shown in the current culture, while all stored values use the invariant culture.
            bytesAvailableTextBox.Text = bytesAvailable.ToString(CultureInfo.CurrentCulture);
        }

        public override int GetUsedByteCount()
        {
            try
            {
                int usedBytes = 0;
                var list = _bindingSource != null ? _bindingSource.List : null;

                // Counts a slot only when its IOFlag text parses to 1 and the slot has a size
                // entry. For example, with slots 0 (2 bytes) and 4 (3 bytes) enabled, the result
                // is 5.
                for (int i = 0; list != null && i < 40; i++)
                {
                    DataRowView row = (DataRowView) list[i];

                    int enabled;
                    string state = row["IOFlag"] as string;
                    if (i < IoElementSizes.Length && state != null && int.TryParse(state, out enabled) && Equals(enabled, 1))
                        usedBytes += IoElementSizes[i].Size;
                }

                return usedBytes;
            }
            catch
            {
                // Any failure while reading the rows reports zero bytes used.
                return 0;
            }
        }

        #endregion

        #region Designer generated code

        private IContainer components;
        private Label propertyLabel;
        private Label hLevelLabel;
        private Label priorityLabel;
        private Label lowLevelLabel;
        private Label avgLabel;
        private Label operandLabel;
        private SpinEdit averagingConstantSpinEdit;
        private SpinEdit lowLevelSpinEdit;
        private LookUpEdit generateEventLookUpEdit;
        private SpinEdit highLevelSpinEdit;
        private LookUpEdit priorityLookUpEdit;
        private LookUpEdit propertyInputEnabledLookUpEdit;
        private ListBoxControl propertyInputListBoxControl;
        private LabelControl labelControlHighLevel;
        private LabelControl labelControlLowLevel;
        private TableLayoutPanel tableLayoutPanel4;
        private TextEdit bytesAvailableTextBox;
        private Label label7;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires the enable lookup's EditValueChanged handler and the
        /// list's SelectedIndexChanged and DrawItem handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IOPanel));
            this.propertyLabel = new System.Windows.Forms.Label();
            this.priorityLabel = new System.Windows.Forms.Label();
            this.hLevelLabel = new System.Windows.Forms.Label();
            this.lowLevelLabel = new System.Windows.Forms.Label();
            this.operandLabel = new System.Windows.Forms.Label();
            this.avgLabel = new System.Windows.Forms.Label();
            this.propertyInputEnabledLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.averagingConstantSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.lowLevelSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.generateEventLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.highLevelSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.priorityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControlHighLevel = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLowLevel = new DevExpress.XtraEditors.LabelControl();
            this.propertyInputListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.bytesAvailableTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputEnabledLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.averagingConstantSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.highLevelSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputListBoxControl)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bytesAvailableTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel4);
            this.panel.Controls.Add(this.propertyInputListBoxControl);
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
            this.propertyLabel.Name = "propertyLabel";
            // 
            // priorityLabel
            // 
            resources.ApplyResources(this.priorityLabel, "priorityLabel");
            this.priorityLabel.Name = "priorityLabel";
            // 
            // hLevelLabel
            // 
            resources.ApplyResources(this.hLevelLabel, "hLevelLabel");
            this.hLevelLabel.Name = "hLevelLabel";
            // 
            // lowLevelLabel
            // 
            resources.ApplyResources(this.lowLevelLabel, "lowLevelLabel");
            this.lowLevelLabel.Name = "lowLevelLabel";
            // 
            // operandLabel
            // 
            resources.ApplyResources(this.operandLabel, "operandLabel");
            this.operandLabel.Name = "operandLabel";
            // 
            // avgLabel
            // 
            resources.ApplyResources(this.avgLabel, "avgLabel");
            this.avgLabel.Name = "avgLabel";
            // 
            // propertyInputEnabledLookUpEdit
            // 
            resources.ApplyResources(this.propertyInputEnabledLookUpEdit, "propertyInputEnabledLookUpEdit");
            this.propertyInputEnabledLookUpEdit.Name = "propertyInputEnabledLookUpEdit";
            this.propertyInputEnabledLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("propertyInputEnabledLookUpEdit.Properties.Buttons"))))});
            this.propertyInputEnabledLookUpEdit.EditValueChanged += new System.EventHandler(this.enableLookupEdit_EditValueChanged);
            // 
            // averagingConstantSpinEdit
            // 
            resources.ApplyResources(this.averagingConstantSpinEdit, "averagingConstantSpinEdit");
            this.averagingConstantSpinEdit.Name = "averagingConstantSpinEdit";
            this.averagingConstantSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("averagingConstantSpinEdit.Properties.Buttons"))))});
            this.averagingConstantSpinEdit.Properties.Mask.EditMask = resources.GetString("averagingConstantSpinEdit.Properties.Mask.EditMask");
            // 
            // lowLevelSpinEdit
            // 
            resources.ApplyResources(this.lowLevelSpinEdit, "lowLevelSpinEdit");
            this.lowLevelSpinEdit.Name = "lowLevelSpinEdit";
            this.lowLevelSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lowLevelSpinEdit.Properties.Buttons"))))});
            this.lowLevelSpinEdit.Properties.Mask.EditMask = resources.GetString("lowLevelSpinEdit.Properties.Mask.EditMask");
            // 
            // generateEventLookUpEdit
            // 
            resources.ApplyResources(this.generateEventLookUpEdit, "generateEventLookUpEdit");
            this.generateEventLookUpEdit.Name = "generateEventLookUpEdit";
            this.generateEventLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("generateEventLookUpEdit.Properties.Buttons"))))});
            // 
            // highLevelSpinEdit
            // 
            resources.ApplyResources(this.highLevelSpinEdit, "highLevelSpinEdit");
            this.highLevelSpinEdit.Name = "highLevelSpinEdit";
            this.highLevelSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("highLevelSpinEdit.Properties.Buttons"))))});
            this.highLevelSpinEdit.Properties.Mask.EditMask = resources.GetString("highLevelSpinEdit.Properties.Mask.EditMask");
            // 
            // priorityLookUpEdit
            // 
            resources.ApplyResources(this.priorityLookUpEdit, "priorityLookUpEdit");
            this.priorityLookUpEdit.Name = "priorityLookUpEdit";
            this.priorityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("priorityLookUpEdit.Properties.Buttons"))))});
            // 
            // labelControlHighLevel
            // 
            resources.ApplyResources(this.labelControlHighLevel, "labelControlHighLevel");
            this.labelControlHighLevel.Name = "labelControlHighLevel";
            // 
            // labelControlLowLevel
            // 
            resources.ApplyResources(this.labelControlLowLevel, "labelControlLowLevel");
            this.labelControlLowLevel.Name = "labelControlLowLevel";
            // 
            // propertyInputListBoxControl
            // 
            resources.ApplyResources(this.propertyInputListBoxControl, "propertyInputListBoxControl");
            this.propertyInputListBoxControl.Name = "propertyInputListBoxControl";
            this.propertyInputListBoxControl.SelectedIndexChanged += new System.EventHandler(this.propertyInputListBoxControl_SelectedIndexChanged);
            this.propertyInputListBoxControl.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.propertyInputListBoxControl_DrawItem);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.bytesAvailableTextBox, 1, 7);
            this.tableLayoutPanel4.Controls.Add(this.averagingConstantSpinEdit, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.propertyInputEnabledLookUpEdit, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.generateEventLookUpEdit, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.lowLevelSpinEdit, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.labelControlHighLevel, 2, 3);
            this.tableLayoutPanel4.Controls.Add(this.priorityLabel, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.propertyLabel, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.highLevelSpinEdit, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelControlLowLevel, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.operandLabel, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.priorityLookUpEdit, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.lowLevelLabel, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.avgLabel, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.hLevelLabel, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.label7, 0, 7);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // bytesAvailableTextBox
            // 
            resources.ApplyResources(this.bytesAvailableTextBox, "bytesAvailableTextBox");
            this.bytesAvailableTextBox.Name = "bytesAvailableTextBox";
            this.bytesAvailableTextBox.Properties.Appearance.Options.UseTextOptions = true;
            this.bytesAvailableTextBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bytesAvailableTextBox.Properties.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // IOPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "IOPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputEnabledLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.averagingConstantSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.highLevelSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputListBoxControl)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bytesAvailableTextBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
