/*
 * Edits the settings of 24 inputs and moves them between the device's configuration store and a
 * local table. Each input's six values are read by parameter ID into _tempDataTable, which
 * BindingSource wraps, and written back in PullData. The list box picks the input: its selection
 * moves BindingSource.Position so the shared editors all show that row. SetDataEx must run before
 * SetDataBindings, because the list source and mapping view it builds are used when the bindings
 * are created. The used byte count feeds a total across every panel of the parent
 * ConfigurationForm, and the free space is shown read-only.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Telleza.Common;
using tavl.Properties;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace tavl.FM4Configuration.FM12
{
    public partial class IoPanel : ConfigurationPanel
    {
        #region Class fields

        #region Constants

        private const int PRIORITY_LOW = 0;
        private const int PRIORITY_HIGH = 1;
        private const int PRIORITY_PANIC = 2;

        private const int GENEVENT_ONRANGEEXIT = 0;
        private const int GENEVENT_ONRANGEENTRANCE = 1;
        private const int GENEVENT_ONBOTH = 2;
        private const int GENEVENT_MONITORING = 3;
        private const int GENEVENT_HYSTERESIS = 4;
        private const int GENEVENT_ONCHANGE = 5;

        private const int IOPROPERTY_DISABLED_ID = 0;
        private const int IOPROPERTY_ENABLED_ID = 1;
        private const int IOPROPERTY_AIN1_ID = 2;

        /// <summary>
        /// Each input takes a block of 10 parameter IDs from 300 upward, and the six offsets below
        /// pick a value inside that block; for example input 3 uses 330 to 335 and input 23 uses
        /// 530 to 535.
        /// </summary>
        private const int IOSTART_PROP_ID = 300;
        private const int IO_RANGE_OFFSET = 10;
        private const int IO_COUNT = 24;

        private const int IOSELECT_PROP_ID_OFFSET = 0;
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
        /// The free byte count is this value minus the sum of GetUsedByteCount over all
        /// configuration panels, so it goes negative once that sum is over 128.
        /// </summary>
        private const int MaxSizeIOElements = 128;
        private const int PrefixSizeIOElements = 44;

        /// <summary>
        /// Indexed by input position in GetUsedByteCount; an entry is added only when that input's
        /// IOFlag parses to exactly 1.
        /// </summary>
        private static readonly int[] IoElementSizes = new[]
        { 2, 2, 2, 3, 2, 2, 3, 3, 3, 2, 2, 5,
          5, 3, 9, 2, 2, 2, 3, 3, 5, // each parameter byte count
          0, 0, 0, 0 // extra bytes for 23 - 26
        };

        /// <summary>
        /// Choices for the input that CheckPropertyInputEnableLookUpEdit matches to
        /// DinAin.DINandAIN; every other input gets PropertyInputEnabled. Both arrays are static,
        /// so ChangePropertyEnableLookUpEditDataSource can compare them by reference.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] DigitalAnalogIO = new[]
        {
            new KeyValuePair<int, string>(IOPROPERTY_DISABLED_ID, Resources.Disable),
            new KeyValuePair<int, string>(IOPROPERTY_ENABLED_ID, Resources.Enable_DIN3),
            new KeyValuePair<int, string>(IOPROPERTY_AIN1_ID, Resources.Enable_AIN1)
        };

        private static readonly KeyValuePair<int, string>[] PropertyInputEnabled = new[]
        {
            new KeyValuePair<int, string>(IOPROPERTY_DISABLED_ID, Resources.Disable),
            new KeyValuePair<int, string>(IOPROPERTY_ENABLED_ID, Resources.Enable)
        };

        #endregion // Constants

        #region [main binding source]

        /// <summary>
        /// Holds one row per input, IO_COUNT rows in all, with the IOFlag, IOPriority, IOHighLevel,
        /// IOLowLevel, IOOperand and IOAVGCounter columns; CreateNewBindingSource clears and
        /// refills it on each binding pass.
        /// </summary>
        private readonly DataTable _tempDataTable;

        /// <summary>
        /// Set to null at the start of CreateNewBindingSource and left null if any parameter is
        /// missing, so every user checks for null first.
        /// </summary>
        public BindingSource BindingSource { get; set; }

        #endregion // [main binding source]

        #region [types configuration]

        // properties from DataSource.xml
        private DataView _dataSourceView;

        // from FM12IOPropertyMapping
        private DataView _ioPropertyMappingView;

        // configured event xml
        private DataView _canInputMappingView;

        // used for designtime events
        public DataView EventsView
        {
            set
            {
                // Stores the view before the filter refresh below so that later refreshes can use
                // it.
                _eventConfigurationDataView = value;
                propertyInputGridLookUpEdit_EditValueChanged(null, EventArgs.Empty);
            }
        }

        #endregion // [types configuration]

        // events configuration
        private DataView _eventConfigurationDataView;

        #endregion // Class fields

        public IoPanel()
        {
            // Designer setup must finish first, since the font and the control list below read
            // controls that it creates.
            InitializeComponent();

            var currentFont = propertyInputListBoxControl.Appearance.Font;
            // Mapped rows in the list box are drawn with this bold copy of the list's own font.
            _dataSourceFont = new Font(currentFont.FontFamily, currentFont.Size, FontStyle.Bold);

            _ioPropertyDependentControls =
                new List<Control>
                    {
                        priorityLookUpEdit,
                        highLevelSpinEdit, lowLevelSpinEdit,
                        generateEventLookUpEdit, averagingConstantSpinEdit
                    };

            // Forces the handle to exist before any bindings are attached to this lookup.
            if (!propertyInputEnabledLookUpEdit.Created)
            {
                propertyInputEnabledLookUpEdit.CreateControl();
            }

            SetConfigurationControlsProperties();

            _tempDataTable = new DataTable { Locale = CultureInfo.InvariantCulture };
            _tempDataTable.Columns.Add(IOSELECT_PROP_NAME, typeof(string));
            _tempDataTable.Columns.Add(IOPRIORITY_PROP_NAME, typeof(string));
            // The two level columns are decimal to match the spin editors' Value; the other
            // columns keep the configuration's values as they come.
            _tempDataTable.Columns.Add(IOHLEVEL_PROP_NAME, typeof(decimal));
            _tempDataTable.Columns.Add(IOLLEVEL_PROP_NAME, typeof(decimal));
            _tempDataTable.Columns.Add(IOOPERAND_PROP_NAME, typeof(string));
            _tempDataTable.Columns.Add(IOAVG_PROP_NAME, typeof(string));
        }

        /// <summary>
        /// The lookups store the integer Key and show the Value text; the spin editors start at 0
        /// and step by 0.001.
        /// </summary>
        private void SetConfigurationControlsProperties()
        {
            lowLevelSpinEdit.Properties.Increment = 0.001m;
            lowLevelSpinEdit.Value = (decimal)0;

            highLevelSpinEdit.Properties.Increment = 0.001m;
            highLevelSpinEdit.Value = (decimal)0;

            priorityLookUpEdit.Properties.DisplayMember = "Value";
            priorityLookUpEdit.Properties.ValueMember = "Key";
            priorityLookUpEdit.Properties.ShowHeader = false;
            priorityLookUpEdit.Properties.DataSource = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(PRIORITY_LOW, Resources.Low),
                new KeyValuePair<int, string>(PRIORITY_HIGH, Resources.High),
                new KeyValuePair<int, string>(PRIORITY_PANIC, Resources.Panic)
            };

            generateEventLookUpEdit.Properties.DisplayMember = "Value";
            generateEventLookUpEdit.Properties.ValueMember = "Key";
            generateEventLookUpEdit.Properties.ShowHeader = false;
            generateEventLookUpEdit.Properties.DataSource = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(GENEVENT_ONRANGEEXIT, Resources.OnRangeExit),
                new KeyValuePair<int, string>(GENEVENT_ONRANGEENTRANCE, Resources.OnRangeEntrance),
                new KeyValuePair<int, string>(GENEVENT_ONBOTH, Resources.OnBoth),
                new KeyValuePair<int, string>(GENEVENT_MONITORING, Resources.Monitoring),
                new KeyValuePair<int, string>(GENEVENT_HYSTERESIS, Resources.Hysteresis),
                new KeyValuePair<int, string>(GENEVENT_ONCHANGE, Resources.OnChange),
            };
        }

        /// <summary>
        /// Writes the table back to the configuration, one block of six IDs per input.
        /// </summary>
        public override void PullData()
        {
            base.PullData();

            if (!IsConfigurationValuesAvailable || BindingSource == null)
            {
                return;
            }

            // Commits any pending edit on the current row, so the last change a user made is
            // included in the values written below.
            BindingSource.EndEdit();

            // save to current configuration
            for (int i = 0; i < IO_COUNT; i++)
            {
                // Reads by position 0..23; this relies on CreateNewBindingSource having added all
                // IO_COUNT rows before it set BindingSource.
                var row = (DataRowView)BindingSource[i];
                int paramIdOffset = IOSTART_PROP_ID + (i * IO_RANGE_OFFSET);

                SetCurrentStatusParameterValue(paramIdOffset + IOSELECT_PROP_ID_OFFSET, row[IOSELECT_PROP_NAME],
                                               ConfigurationParameterCategory.IO);
                SetCurrentStatusParameterValue(paramIdOffset + IOPRIORITY_PROP_ID_OFFSET, row[IOPRIORITY_PROP_NAME],
                                               ConfigurationParameterCategory.IO);
                // Levels are written with the invariant culture, so 12.5 becomes "12.5" whatever
                // the user's locale.
                SetCurrentStatusParameterValue(
                    paramIdOffset + IOHLEVEL_PROP_ID_OFFSET,
                    ((decimal)row[IOHLEVEL_PROP_NAME]).ToString(CultureInfo.InvariantCulture),
                    ConfigurationParameterCategory.IO);
                SetCurrentStatusParameterValue(
                    paramIdOffset + IOLLEVEL_PROP_ID_OFFSET,
                    ((decimal)row[IOLLEVEL_PROP_NAME]).ToString(CultureInfo.InvariantCulture),
                    ConfigurationParameterCategory.IO);
                SetCurrentStatusParameterValue(paramIdOffset + IOOPERAND_PROP_ID_OFFSET, row[IOOPERAND_PROP_NAME],
                                               ConfigurationParameterCategory.IO);
                SetCurrentStatusParameterValue(paramIdOffset + IOAVG_PROP_ID_OFFSET, row[IOAVG_PROP_NAME],
                                               ConfigurationParameterCategory.IO);
            }
        }

        /// <summary>
        /// The match target for TableNameIs; Array.FindIndex takes a one-argument predicate, so the
        /// name is set in this field just before each search.
        /// </summary>
        private string _findTableWithName = "";

        /// <summary>
        /// Finds the data source and mapping tables by name and makes the mapping view the list
        /// box's item source.
        /// </summary>
        public override void SetDataEx(DataTable[] dataTables)
        {
            base.SetDataEx(dataTables);

            #region [dataTables.Find]

            _findTableWithName = "DATASOURCE";
            var tableIndex = Array.FindIndex(dataTables, TableNameIs);
            if (tableIndex != -1)
            {
                // Sorted by SourceNameId so that DataView.Find in FormatCanInputFilter can look
                // rows up by that key.
                _dataSourceView = new DataView(dataTables[tableIndex], string.Empty, "SourceNameId",
                                               DataViewRowState.CurrentRows);
            }

            _findTableWithName = "FM12IOPROPERTYMAPPING";
            tableIndex = Array.FindIndex(dataTables, TableNameIs);
            if (tableIndex != -1)
            {
                // A copy is used so that adding the Mapped column leaves the caller's table
                // unchanged.
                DataTable ioPropertyMappingTable = dataTables[tableIndex].Copy();

                ioPropertyMappingTable.Columns.Add("Mapped", typeof(bool));

                foreach (DataRow ioPropertyMappingRow in ioPropertyMappingTable.Rows)
                {
                    // Every row starts as mapped, so the list box draws each of them bold.
                    ioPropertyMappingRow["Mapped"] = true;
                }

                // Sorted by IOProperty; the list's position i is matched to input i in
                // CreateNewBindingSource and in DrawItem.
                _ioPropertyMappingView = new DataView(ioPropertyMappingTable,
                                                      string.Empty,
                                                      "IOProperty",
                                                      DataViewRowState.CurrentRows);

                // ReplaceNameWithDataSourceName will swap the Names in _ioPropertyMappingView
                // with the ones in _dataSourceView
                ReplaceNameWithDataSourceName(_dataSourceView, _ioPropertyMappingView);

                propertyInputListBoxControl.DisplayMember = "Name";
                propertyInputListBoxControl.ValueMember = "IOProperty";
                propertyInputListBoxControl.DataSource = _ioPropertyMappingView;
            }

            // Each new data set starts with the two-choice Disable/Enable list.
            propertyInputEnabledLookUpEdit.Initialize(PropertyInputEnabled);

            #endregion // [dataTables.Find]
        }

        /// <summary>
        /// Adds up the bytes of each input whose IOFlag is exactly 1, plus the fixed prefix. For
        /// example, inputs 0 and 3 enabled give 2 + 3 + 44 = 49. With no BindingSource the loop is
        /// skipped and the result is 44.
        /// </summary>
        public override int GetUsedByteCount()
        {
            try
            {
                const int startIndex = 0;
                int totalSizeOfElementsUsedByConfiguration = startIndex;

                var currentIoElements = BindingSource != null ? BindingSource.List : null;

                for (int configIndex = 0; currentIoElements != null && configIndex < IO_COUNT; configIndex++)
                {
                    var currentIoElement = (DataRowView)currentIoElements[configIndex];

                    var elementNumberAsSTring = currentIoElement[IOSELECT_PROP_NAME] as string;
                    int elementNumber;

                    if (elementNumberAsSTring != null &&
                        Int32.TryParse(elementNumberAsSTring, out elementNumber) &&
                        Equals(elementNumber, 1))
                    {
                        totalSizeOfElementsUsedByConfiguration += IoElementSizes[configIndex];
                    }
                }

                var totalSizeOfElementsUsedByConfigurationAndPrefix = totalSizeOfElementsUsedByConfiguration + PrefixSizeIOElements;
                return totalSizeOfElementsUsedByConfigurationAndPrefix;
            }
            catch
            {
                // Any failure while reading rows falls back to the prefix size alone.
                return PrefixSizeIOElements;
            }
        }

        /// <summary>
        /// Rebuilds the table from the configuration and binds every editor to it again.
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // Old bindings are removed first; Windows Forms will not accept a second binding on
            // the same property, so a repeated call would throw without this.
            ClearBindings(propertyInputEnabledLookUpEdit, priorityLookUpEdit, highLevelSpinEdit, lowLevelSpinEdit,
                          generateEventLookUpEdit, averagingConstantSpinEdit);

            // If any parameter is missing, no bindings are made and the editors stay unbound, but
            // the byte count below is still refreshed.
            if (CreateNewBindingSource())
            {
                // property input
                var propertyEnableBinding = new Binding("EditValue", BindingSource, IOSELECT_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                propertyEnableBinding.Format += ComboboxBinding_Format;
                propertyEnableBinding.Parse += ComboboxBinding_Parse;
                propertyInputEnabledLookUpEdit.DataBindings.Add(propertyEnableBinding);

                var priorityBinding = new Binding("EditValue", BindingSource, IOPRIORITY_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                priorityBinding.Parse += ComboboxBinding_Parse;
                priorityBinding.Format += ComboboxBinding_Format;
                priorityLookUpEdit.DataBindings.Add(priorityBinding);

                var hLevelBinding = new Binding("Value", BindingSource, IOHLEVEL_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                highLevelSpinEdit.DataBindings.Add(hLevelBinding);

                var lLevelBinding = new Binding("Value", BindingSource, IOLLEVEL_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                lowLevelSpinEdit.DataBindings.Add(lLevelBinding);

                var eventBinding = new Binding("EditValue", BindingSource, IOOPERAND_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                eventBinding.Parse += ComboboxBinding_Parse;
                eventBinding.Format += ComboboxBinding_Format;
                generateEventLookUpEdit.DataBindings.Add(eventBinding);

                var avgBinding = new Binding("Value", BindingSource, IOAVG_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                averagingConstantSpinEdit.DataBindings.Add(avgBinding);
                // Run by hand so the new binding position matches the input already selected.
                propertyInputListBoxControl_SelectedIndexChanged(null, EventArgs.Empty);

                // Runs after the position is set so the filter refresh and enable-list check act
                // on the selected input's row.
                propertyInputGridLookUpEdit_EditValueChanged(null, EventArgs.Empty);
            }

            UpdateBytesAvailable();
        }

        /// <summary>
        /// Predicate for Array.FindIndex: null entries never match, and names are compared ignoring
        /// case with _findTableWithName.
        /// </summary>
        private bool TableNameIs(DataTable t)
        {
            if (t == null)
            {
                return false;
            }

            return t.TableName.Equals(_findTableWithName, StringComparison.InvariantCultureIgnoreCase);
        }

        #region [events]

        /// <summary>
        /// Refreshes the filter on the configured-event view, binds the enable lookup again, and
        /// resets the current input to disabled when its flag has no matching choice. It runs only
        /// when _canInputMappingView is set; the byte count is refreshed in either case.
        /// </summary>
        private void propertyInputGridLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_canInputMappingView != null)
            {
                // force update
                _canInputMappingView.RowFilter = null;
                // Clearing first makes the view apply the filter again even when the new filter
                // text equals the old one.
                _canInputMappingView.RowFilter = FormatCanInputFilter();

                ReCreatePropertyEnableBinding();

                // An ItemIndex of -1 means the stored flag is not among the current choices; for
                // example a flag of 2 on an input that only offers Disable/Enable is reset to 0
                // and committed.
                if (BindingSource != null && propertyInputEnabledLookUpEdit.ItemIndex == -1)
                {
                    var item = BindingSource.Current as DataRowView;

                    if (item != null)
                    {
                        item[IOSELECT_PROP_NAME] = 0;
                        BindingSource.EndEdit();
                    }
                }

                // The lookup is disabled when it offers only one choice, since there is nothing to
                // pick.
                propertyInputEnabledLookUpEdit.Enabled =
                    !((ICollection) propertyInputEnabledLookUpEdit.Properties.DataSource).Count.Equals(1);
            }

            UpdateBytesAvailable();
        }

        /// <summary>
        /// Flags 0, 1 and 2 turn the priority, level, event and averaging editors off or on; any
        /// other value leaves them as they are.
        /// </summary>
        private void propertyInputEnabledLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            int enabledPropertyId = (int)propertyInputEnabledLookUpEdit.EditValue;
            switch (enabledPropertyId)
            {
                case IOPROPERTY_DISABLED_ID:
                    EnableIoPropertyDependentControls(false);
                    break;
                case IOPROPERTY_ENABLED_ID:
                case IOPROPERTY_AIN1_ID:
                    EnableIoPropertyDependentControls(true);
                    break;
            }

            UpdateBytesAvailable();
        }

        #region DRAW UNIT - MADE CHANGES

        /// <summary>
        /// The five editors that only apply to an enabled input; they are switched together by
        /// EnableIoPropertyDependentControls.
        /// </summary>
        private readonly System.Collections.Generic.List<Control> _ioPropertyDependentControls;

        private readonly Font _dataSourceFont;

        /// <summary>
        /// Draws each input with its name, units in parentheses, and an "Enabled" prefix when its
        /// flag is 1 or 2. Mapped rows use the bold font, and the selected row is drawn white on
        /// blue.
        /// </summary>
        private void propertyInputListBoxControl_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            var propertyInputListBoxControlDataSource = propertyInputListBoxControl.DataSource as DataView;

            if (propertyInputListBoxControlDataSource == null)
            {
                // Marks the item as handled so nothing is drawn while the list has no DataView
                // source.
                e.Handled = true;
                return;
            }

            try
            {
                var currentItem = propertyInputListBoxControlDataSource[e.Index];

                bool isMapped = currentItem["Mapped"] != DBNull.Value && Convert.ToBoolean(currentItem["Mapped"]);
                var itemFont = isMapped ? _dataSourceFont : e.Appearance.Font;
                var itemText = currentItem["Name"].ToString();

                #region [BindingSource update]

                if (BindingSource != null)
                {
                    var units = GetSelectedPropertyUnits((int)currentItem["DataSourceNameId"]);

                    // The list row index is used as the input index into the bound table, the same
                    // position pairing CreateNewBindingSource uses.
                    var selectedItem = (DataRowView) BindingSource[e.Index];
                    int fmIoFlag = Convert.ToInt32(selectedItem[IOSELECT_PROP_NAME],NumberFormatInfo.InvariantInfo);

                    // Disabled or unmapped inputs show only "Name (units)"; units are left out
                    // when GetSelectedPropertyUnits returns an empty string.
                    if (fmIoFlag == IOPROPERTY_DISABLED_ID ||
                        ! isMapped)
                    {
                        itemText = string.Format("{0}{1}", itemText, string.IsNullOrEmpty(units) ? string.Empty : string.Format(" ({0})", units));
                    }
                    else if (fmIoFlag == IOPROPERTY_ENABLED_ID)
                    {
                        // Flags 1 and 2 produce the same "(Enabled) - Name (units)" text.
                        itemText = string.Format("({0}) - {1}{2}", Resources.Enabled, itemText, string.IsNullOrEmpty(units) ? string.Empty : string.Format(" ({0})", units));
                    }
                    else if (fmIoFlag == IOPROPERTY_AIN1_ID)
                    {
                        itemText = string.Format("({0}) - {1}{2}", Resources.Enabled, itemText, string.IsNullOrEmpty(units) ? string.Empty : string.Format(" ({0})", units));
                    }
                    
                }

                #endregion // BindingSource update

                if ((e.State & DrawItemState.Selected) != 0)
                {
                    e.Cache.FillRectangle(new SolidBrush(Color.RoyalBlue), e.Bounds);
                    e.Cache.DrawString(itemText, itemFont, new SolidBrush(Color.White), e.Bounds, e.Appearance.GetStringFormat());
                    e.Handled = true;
                }
                else
                {
                    e.Cache.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                    e.Cache.DrawString(itemText, itemFont, new SolidBrush(Color.Black), e.Bounds, e.Appearance.GetStringFormat());
                    e.Handled = true;
                }
            }
            catch
            {
                //ignored
            }
        }
        #endregion
        /// <summary>
        /// The free byte count depends on ParentForm, so it is recomputed when the panel is shown
        /// or hidden.
        /// </summary>
        private void IOPanel_VisibleChanged(object sender, EventArgs e)
        {
            // Visible could be changed because of ParentChanged,
            // but UpdateBytesAvailable() need only one call for one event
            UpdateBytesAvailable();
        }

        /// <summary>
        /// The parent decides which ConfigurationForm, if any, supplies the byte total, so the
        /// count is recomputed when the panel is reparented.
        /// </summary>
        private void IOPanel_ParentChanged(object sender, EventArgs e)
        {
            // Visible could be changed because of ParentChanged,
            // but UpdateBytesAvailable() need only one call for one event
            UpdateBytesAvailable();
        }

        /// <summary>
        /// Points BindingSource at the chosen input, puts its units beside both level editors, and
        /// then picks the enable-choice list for that input.
        /// </summary>
        private void propertyInputListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (propertyInputListBoxControl.SelectedItem == null)
            {
                return;
            }

            var selectedItemDataSourceNameId = (int)propertyInputListBoxControl.SelectedValue;
            var selectedIndex = propertyInputListBoxControl.SelectedIndex;
            // The selected index must be a valid row of the bound table before the position or
            // units are used.
            if (BindingSource != null && selectedIndex < BindingSource.Count)
            {
                BindingSource.Position = selectedItemDataSourceNameId;

                var currentItem = propertyInputListBoxControl.DataSource as DataView;

                if (currentItem == null)
                {
                    return;
                }

                var units = GetSelectedPropertyUnits((int)currentItem[selectedIndex]["DataSourceNameId"]);
                // Both limits use the same units, so both labels get the same text.
                labelControlLowLevel.Text = units;
                labelControlHighLevel.Text = units;
            }

            CheckPropertyInputEnableLookUpEdit();
        }

        private void CheckPropertyInputEnableLookUpEdit()
        {
            if (propertyInputListBoxControl.SelectedIndex == (int) DinAin.DINandAIN)
            {
                ChangePropertyEnableLookUpEditDataSource(DigitalAnalogIO);
            }
            else
            {
                ChangePropertyEnableLookUpEditDataSource(PropertyInputEnabled);
            }
        }

        /// <summary>
        /// Changes the enable lookup's choices only when they actually differ; a null data source
        /// also stops the change.
        /// </summary>
        private void ChangePropertyEnableLookUpEditDataSource(IEnumerable<KeyValuePair<int, string>> newDatasource)
        {
            if (propertyInputEnabledLookUpEdit.Properties.DataSource == null ||
                propertyInputEnabledLookUpEdit.Properties.DataSource.Equals(newDatasource))
            {
                return;
            }

            // Task 32019: disable Value change events which occur if BindingContext gets 
            // different values on refresh
            ClearBindings(propertyInputEnabledLookUpEdit);
            // Bindings were removed above so that loading new choices cannot push a value back
            // into the bound row.
            propertyInputEnabledLookUpEdit.Initialize(newDatasource);

            // Binds the lookup to the same row again and redraws the list with the new choices.
            ReCreatePropertyEnableBinding();
        }

        #endregion // [events]

        /// <summary>
        /// Fills one row per input from the configuration and wraps the table in a new
        /// BindingSource. Returns false on the first missing parameter, leaving BindingSource null
        /// and the table holding only the rows added so far.
        /// </summary>
        private bool CreateNewBindingSource()
        {
            BindingSource = null;
            _tempDataTable.Clear();

            for (int i = 0; i < IO_COUNT; i++)
            {
                // The same ID scheme as PullData: 300 + i * 10 plus the field's offset.
                int paramIdOffset = IOSTART_PROP_ID + (i * IO_RANGE_OFFSET);
                var row = _tempDataTable.NewRow();

                object paramValue;

                if ((paramValue = GetCurrentStatusParameterValue(paramIdOffset + IOSELECT_PROP_ID_OFFSET,
                                                                 ConfigurationParameterCategory.IO)) == null)
                {
                    return false;
                }

                row[IOSELECT_PROP_NAME] = paramValue;

                if (_ioPropertyMappingView == null || i >= _ioPropertyMappingView.Count)
                {
                    row[IOSELECT_PROP_NAME] = paramValue;
                }
                else
                {
                    var ioPropertyMappingRow = _ioPropertyMappingView[i];
                    // Inputs whose mapping row at the same position is not Mapped are stored with
                    // flag 0, that is disabled.
                    row[IOSELECT_PROP_NAME] = ((bool)ioPropertyMappingRow["Mapped"]) ? paramValue : 0;
                }

                if ((paramValue = GetCurrentStatusParameterValue(paramIdOffset + IOPRIORITY_PROP_ID_OFFSET,
                                                                 ConfigurationParameterCategory.IO)) == null)
                {
                    return false;
                }

                row[IOPRIORITY_PROP_NAME] = paramValue;

                if ((paramValue = GetCurrentStatusParameterValue(paramIdOffset + IOHLEVEL_PROP_ID_OFFSET,
                                                                 ConfigurationParameterCategory.IO)) == null)
                {
                    return false;
                }

                // The levels are converted with the invariant culture, matching the format
                // PullData writes.
                row[IOHLEVEL_PROP_NAME] = Convert.ToDecimal(paramValue, CultureInfo.InvariantCulture);

                if ((paramValue = GetCurrentStatusParameterValue(paramIdOffset + IOLLEVEL_PROP_ID_OFFSET,
                                                                 ConfigurationParameterCategory.IO)) == null)
                {
                    return false;
                }

                row[IOLLEVEL_PROP_NAME] = Convert.ToDecimal(paramValue, CultureInfo.InvariantCulture);

                if ((paramValue = GetCurrentStatusParameterValue(paramIdOffset + IOOPERAND_PROP_ID_OFFSET,
                                                                 ConfigurationParameterCategory.IO)) == null)
                {
                    return false;
                }

                row[IOOPERAND_PROP_NAME] = paramValue;

                if ((paramValue = GetCurrentStatusParameterValue(paramIdOffset + IOAVG_PROP_ID_OFFSET,
                                                                 ConfigurationParameterCategory.IO)) == null)
                {
                    return false;
                }

                row[IOAVG_PROP_NAME] = paramValue;

                _tempDataTable.Rows.Add(row);
            }

            // BindingSource is only set once all IO_COUNT rows have been added, which PullData and
            // GetUsedByteCount rely on.
            BindingSource = new BindingSource(_tempDataTable, string.Empty);
            return true;
        }

        /// <summary>
        /// Builds a row filter that hides each CAN input whose DataSourceNameId is not -1 and is
        /// not found in _dataSourceView, for example "CANInput &lt;&gt; 5 AND CANInput &lt;&gt; 7".
        /// It returns null without a data source view and an empty string when nothing is excluded.
        /// </summary>
        private string FormatCanInputFilter()
        {
            if (_dataSourceView == null)
            {
                return null;
            }

            StringBuilder result = new StringBuilder();

            for (int i = 0; i < _canInputMappingView.Count; i++)
            {
                DataRowView row = _canInputMappingView[i];

                int dataSourceNameId = (int)row["DataSourceNameId"];

                // Find works here because _dataSourceView is sorted by SourceNameId.
                if (dataSourceNameId != -1 && _dataSourceView.Find(dataSourceNameId) == -1)
                {
                    int canInput = (int)row["CANInput"];

                    if (result.ToString().Length > 0)
                    {
                        result.Append(" AND ");
                    }

                    result.Append("CANInput <> ").Append(canInput);
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Replaces the enable lookup's binding with a new one on the current BindingSource, then
        /// redraws the list so DrawItem shows the updated flags.
        /// </summary>
        private void ReCreatePropertyEnableBinding()
        {
            if (BindingSource == null)
            {
                return;
            }

            var enableBinding = new Binding("EditValue", BindingSource, IOSELECT_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
            enableBinding.Format += ComboboxBinding_Format;
            enableBinding.Parse += ComboboxBinding_Parse;

            ClearBindings(this.propertyInputEnabledLookUpEdit);
            this.propertyInputEnabledLookUpEdit.DataBindings.Add(enableBinding);

            propertyInputListBoxControl.Refresh();
        }

        private void UpdateBytesAvailable()
        {
            bytesAvailableTextBox.Text = GetAvailableBytesCount().ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Free space shared by all panels: 128 minus each panel's GetUsedByteCount from the parent
        /// ConfigurationForm. Without that form the used bytes are 0, so it shows 128. If the
        /// panels use 49 bytes in total, the result is 79.
        /// </summary>
        private int GetAvailableBytesCount()
        {
            var configurationForm = ParentForm as ConfigurationForm;
            int usedBytes = 0;

            if (configurationForm != null)
            {
                // Calculate total used bytes
                usedBytes = configurationForm.GetConfigurationList().Select(x => x.GetUsedByteCount()).Sum();
            }

            return MaxSizeIOElements - usedBytes;
        }

        /// <summary>
        /// Returns the Units text of the first data source row with this SourceNameId whose Units
        /// is not "-", and an empty string when the list has no DataView or no such row exists.
        /// </summary>
        private string GetSelectedPropertyUnits(int sourceNameId)
        {
            var dataView = propertyInputListBoxControl.DataSource as DataView;

            if (dataView == null)
            {
                return string.Empty;
            }

            string units = string.Empty;

            DataRow row = _dataSourceView.Table.AsEnumerable().FirstOrDefault(
                x => x.Field<int>("SourceNameId") == sourceNameId && x.Field<string>("Units") != "-");

            if (row != null)
            {
                units = (string)row["Units"];
            }

            return units;
        }

        /// <summary>
        /// Switches every editor in _ioPropertyDependentControls together, so they never differ in
        /// state.
        /// </summary>
        private void EnableIoPropertyDependentControls(bool enable)
        {
            _ioPropertyDependentControls.ForEach(c => c.Enabled = enable);
        }
    }
}
