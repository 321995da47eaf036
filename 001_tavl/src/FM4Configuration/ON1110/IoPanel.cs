/*
 * Edits the IO input settings of the ON1110 configuration. Each input comes from a mapping table
 * and has an enable flag, priority, high and low levels, event operand and averaging constant.
 * SetDataEx loads the mapping and data source tables and fills the list box. SetDataBindings then
 * copies current parameter values into a private table through CreateNewBindingSource and binds
 * the editors to it, so it needs the mapping view from SetDataEx first; choosing a list item moves
 * the binding position so the editors show that input. PullData writes the rows back as
 * parameters, and the bytes-available box shows 90 minus the bytes every panel on the parent form
 * reports as used.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Telleza.Common;
using tavl.Extensions;
using tavl.Properties;

#endregion

namespace tavl.FM4Configuration.ON1110 {
    public partial class IoPanel : ConfigurationPanel {
        #region Constants

        /// <summary>
        /// Priority codes offered in priorityLookUpEdit; the code of the chosen pair is what lands
        /// in the IOPriority column and is written back by PullData.
        /// </summary>
        private const int PriorityLow = 0;
        private const int PriorityHigh = 1;
        private const int PriorityPanic = 2;
        /// <summary>
        /// Operand codes offered in generateEventLookUpEdit and stored in the IOOperand column.
        /// </summary>
        private const int GenEventOnRangeExit = 0;
        private const int GenEventOnRangeEntrance = 1;
        private const int GenEventOnBoth = 2;
        private const int GenEventMonitoring = 3;
        private const int GenEventHysteresis = 4;
        private const int GenEventOnChange = 5;
        /// <summary>
        /// Values of the IOFlag column: GetUsedByteCount counts only rows whose flag parses to 1,
        /// and the enable handler switches the dependent editors on 0 and 1.
        /// </summary>
        private const int IoPropertyDisabledId = 0;
        private const int IoPropertyEnabledId = 1;
        /// <summary>
        /// Each IO property owns a block of ten parameter ids: base id = 1160 + index * 10, and the
        /// offsets below pick a field inside that block. For index 3 the flag is 1190, priority
        /// 1191, high level 1192, low level 1193, operand 1194 and averaging 1195. The names beside
        /// each offset are the private table's column names.
        /// </summary>
        private const int IoStartPropId = 1160;
        private const int IoRangeOffset = 10;
        private const string IoPropertyIndexName = "IOProperty";
        private const int IoSelectPropIdOffset = 0;
        private const string IoSelectPropName = "IOFlag";
        private const int IoPriorityPropIdOffset = 1;
        private const string IoPriorityPropName = "IOPriority";
        private const int IoHLevelPropIdOffset = 2;
        private const string IoHLevelPropName = "IOHighLevel";
        private const int IoLLevelPropIdOffset = 3;
        private const string IoLLevelPropName = "IOLowLevel";
        private const int IooperandPropIdOffset = 4;
        private const string IooperandPropName = "IOOperand";
        private const int IoAvgPropIdOffset = 5;
        private const string IoAvgPropName = "IOAVGCounter";
        /// <summary>
        /// Total bytes for IO elements; the panel shows this minus what the panels on the parent
        /// form report as used.
        /// </summary>
        private const int MaxSizeIoElements = 90;
        /// <summary>
        /// Bytes counted even when no input is enabled, and also the fallback result of
        /// GetUsedByteCount.
        /// </summary>
        private const int PrefixSizeIoElements = 6;
        /// <summary>
        /// One row per mapping-view row, rebuilt by CreateNewBindingSource and wrapped by
        /// BindingSource.
        /// </summary>
        private readonly DataTable _tempDataTable;
        /// <summary>
        /// DATASOURCE table sorted by SourceNameId; GetSelectedPropertyUnits reads its table for
        /// units.
        /// </summary>
        private DataView _dataSourceView;
        /// <summary>
        /// Bold form of the list font, used to draw mapped entries.
        /// </summary>
        private readonly Font _dataSourceFont;
        /// <summary>
        /// Byte size per IO element, indexed by a row's IOProperty value; GetUsedByteCount adds the
        /// entry for each enabled row, and an index past the end throws, which it turns into the
        /// prefix size alone.
        /// </summary>
        private static readonly int[] IoElementSizes = {
            2, 2, 2, 3, 2, 2, 3, 3, 3, 2, 2, 5, 5, 3, 9, 2, 2, 2, 3, 3, 5, 3, 3, 2, 3, 0, 0, 0, 0
        };
        /// <summary>
        /// Name that TableNameIs compares against; SetDataEx sets it just before each
        /// Array.FindIndex call, so the predicate depends on that order.
        /// </summary>
        private string _findTableWithName = "";
        /// <summary>
        /// Copied mapping rows, with an added Mapped column, sorted by IOProperty; it is both the
        /// list box source and the row order of the private table, so a list index and a binding
        /// position point to the same input.
        /// </summary>
        private DataView _ioPropertyMappingView;
        private DataView _eventConfigurationDataView;
        /// <summary>
        /// Editors switched on or off together by the IOFlag selection.
        /// </summary>
        private readonly List<Control> _ioPropertyDependentControls;

        /// <summary>
        /// Key/text pairs for the lookup editors; the key is the value stored in the row.
        /// </summary>
        private readonly KeyValuePair<int, string>[] _priority = new[] {
            new KeyValuePair<int, string>(PriorityLow, Resources.Low),
            new KeyValuePair<int, string>(PriorityHigh, Resources.High),
            new KeyValuePair<int, string>(PriorityPanic, Resources.Panic)
        };

        private readonly KeyValuePair<int, string>[] _operands = new[] {
            new KeyValuePair<int, string>(GenEventOnRangeExit, Resources.OnRangeExit),
            new KeyValuePair<int, string>(GenEventOnRangeEntrance, Resources.OnRangeEntrance),
            new KeyValuePair<int, string>(GenEventOnBoth, Resources.OnBoth),
            new KeyValuePair<int, string>(GenEventMonitoring, Resources.Monitoring),
            new KeyValuePair<int, string>(GenEventHysteresis, Resources.Hysteresis),
            new KeyValuePair<int, string>(GenEventOnChange, Resources.OnChange)
        };

        #endregion
        /// <summary>
        /// Choices for the enable lookup; keys 0 and 1 match the IOFlag values.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] PropertyInputEnabled = {
            new KeyValuePair<int, string>(IoPropertyDisabledId, Resources.Disabled),
            new KeyValuePair<int, string>(IoPropertyEnabledId, Resources.Enabled)
        };
         

        #region Constructor

        /// <summary>
        /// Builds the controls, the dependent-editor list, the bold font and the lookup choices,
        /// then defines the private table's columns, whose names must match the binding data
        /// members and the names read in PullData.
        /// </summary>
        public IoPanel() {
            InitializeComponent();
            var a = propertyInputListBoxControl.Appearance.Font;

            _ioPropertyDependentControls = new List<Control>
            {
                priorityLookUpEdit,
                highLevelSpinEdit,
                lowLevelSpinEdit,
                generateEventLookUpEdit,
                averagingConstantSpinEdit
            };

            _dataSourceFont = new Font(a.FontFamily, a.Size, FontStyle.Bold);

            // Hack to avoid correct combobox non-responsive behavior on the first call at runtime
            if (!propertyInputEnabledLookUpEdit.Created)
                propertyInputEnabledLookUpEdit.CreateControl();

            SetConfigurationControlsProperties();

            _tempDataTable = new DataTable { Locale = CultureInfo.InvariantCulture };
            _tempDataTable.Columns.Add(IoPropertyIndexName, typeof(int));
            _tempDataTable.Columns.Add(IoSelectPropName, typeof(string));
            _tempDataTable.Columns.Add(IoPriorityPropName, typeof(string));
            // Levels are decimal so the spin editors can bind Value directly; the other fields are
            // kept as strings.
            _tempDataTable.Columns.Add(IoHLevelPropName, typeof(decimal));
            _tempDataTable.Columns.Add(IoLLevelPropName, typeof(decimal));
            _tempDataTable.Columns.Add(IooperandPropName, typeof(string));
            _tempDataTable.Columns.Add(IoAvgPropName, typeof(string));
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Wraps the private table while bound; null until CreateNewBindingSource succeeds and
        /// reset to null at the start of each rebuild, and readers return early or fall back when
        /// it is null.
        /// </summary>
        public BindingSource BindingSource { get; set; }

        /// <summary>
        /// Write-only; each new view refreshes the bytes-available count.
        /// </summary>
        public DataView EventsView {
            set {
                _eventConfigurationDataView = value;
                OnIoElementChanged();
            }
        }
        #endregion

        #region Public

        /// <summary>
        /// Writes every row of the private table back as ByCommand parameters at the ids derived
        /// from its IOProperty index. EndEdit first commits a pending edit in the current row so
        /// the last change is included. Does nothing when configuration values are unavailable or
        /// nothing is bound.
        /// </summary>
        public override void PullData() {
            base.PullData();
            if (!IsConfigurationValuesAvailable || BindingSource == null)
                return;

            BindingSource.EndEdit();
            int elementPropId;
            foreach (DataRowView item in BindingSource.List) {
                // Example: index 2 gives 1160 + 2 * 10 = 1180, so its priority goes to 1181.
                elementPropId = IoStartPropId + (Convert.ToInt32(item[IoPropertyIndexName]) * IoRangeOffset);
                SetCurrentStatusParameterValue(elementPropId, item[IoSelectPropName], ConfigurationParameterCategory.ByCommand);
                SetCurrentStatusParameterValue(elementPropId + IoPriorityPropIdOffset, item[IoPriorityPropName],
                    ConfigurationParameterCategory.ByCommand);

                // Levels go out as invariant-culture text so the written value does not depend on
                // the user culture, matching the invariant parse in CreateNewBindingSource.
                SetCurrentStatusParameterValue(elementPropId + IoHLevelPropIdOffset,
                    ((decimal)item[IoHLevelPropName]).ToString(CultureInfo.InvariantCulture),
                    ConfigurationParameterCategory.ByCommand);

                SetCurrentStatusParameterValue(elementPropId + IoLLevelPropIdOffset,
                    ((decimal)item[IoLLevelPropName]).ToString(CultureInfo.InvariantCulture),
                    ConfigurationParameterCategory.ByCommand);

                SetCurrentStatusParameterValue(elementPropId + IooperandPropIdOffset, item[IooperandPropName],
                    ConfigurationParameterCategory.ByCommand);

                SetCurrentStatusParameterValue(elementPropId + IoAvgPropIdOffset, item[IoAvgPropName],
                    ConfigurationParameterCategory.ByCommand);
            }
        }
       
        /// <summary>
        /// Picks the two input tables by case-insensitive name. DATASOURCE becomes the units
        /// lookup; the IO property mapping table is copied, given a Mapped column set true on every
        /// row, passed through ReplaceNameWithDataSourceName and made the list box source. A table
        /// that is not found leaves its view as it was.
        /// </summary>
        public override void SetDataEx(DataTable[] dataTables) {
            base.SetDataEx(dataTables);

            _findTableWithName = "DATASOURCE";
            int index;
            if ((index = Array.FindIndex(dataTables, TableNameIs)) != -1) {
                _dataSourceView = new DataView(dataTables[index], string.Empty, "SourceNameId", DataViewRowState.CurrentRows);
            }

            _findTableWithName = "ON1110IOPROPERTYMAPPING";
            if ((index = Array.FindIndex(dataTables, TableNameIs)) != -1) {
                // Works on a copy so the added column and changed names stay out of the caller's
                // table.
                var dataTable = dataTables[index].Copy();
                dataTable.Columns.Add("Mapped", typeof(bool));

                foreach (DataRow row in dataTable.Rows) {
                    row["Mapped"] = true;
                }

                _ioPropertyMappingView = new DataView(dataTable, string.Empty, IoPropertyIndexName, DataViewRowState.CurrentRows);
                // Runs before the view becomes the list source, so the list binds to the names as
                // changed here.
                ReplaceNameWithDataSourceName(_dataSourceView, _ioPropertyMappingView);
                propertyInputListBoxControl.DisplayMember = "Name";
                propertyInputListBoxControl.ValueMember = IoPropertyIndexName;
                propertyInputListBoxControl.DataSource = _ioPropertyMappingView;
            }
        }

        /// <summary>
        /// Bytes this panel uses: the prefix plus the IoElementSizes entry of each row whose IOFlag
        /// parses to 1. Example: rows with index 0 and 3 enabled give 6 + 2 + 3 = 11. With no
        /// binding source, or on any exception in the loop, only the prefix is counted.
        /// </summary>
        public override int GetUsedByteCount() {
            if (BindingSource == null)
                return PrefixSizeIoElements;

            int i;

            try {
                var selectedPropertiesByteSize = 0;
                foreach (DataRowView item in BindingSource.List) {
                    if (int.TryParse(item[IoSelectPropName].ToString(), out i) && (i == IoPropertyEnabledId)) {
                        selectedPropertiesByteSize += IoElementSizes[Convert.ToInt32(item[IoPropertyIndexName])];
                    }
                }

                return selectedPropertiesByteSize + PrefixSizeIoElements;
            }
            catch {
                return PrefixSizeIoElements;
            }
        }
        #endregion

        #region Private

        /// <summary>
        /// Rebinds the six editors to a fresh binding source; old bindings are cleared first so no
        /// editor holds two bindings to the same property. Lookup bindings add the shared Format
        /// and Parse handlers, spin edits bind Value directly. If the source cannot be built the
        /// editors stay unbound, but the byte count is still refreshed.
        /// </summary>
        protected override void SetDataBindings() {
            base.SetDataBindings();
            ClearBindings(propertyInputEnabledLookUpEdit, priorityLookUpEdit, highLevelSpinEdit,
                          lowLevelSpinEdit, generateEventLookUpEdit, averagingConstantSpinEdit);
            if (CreateNewBindingSource()) {
                // OnPropertyChanged pushes each edit into the row as soon as the editor value
                // changes, without waiting for focus to leave.
                var propertyEnabledBinding = new Binding("EditValue", BindingSource, IoSelectPropName, true,
                    DataSourceUpdateMode.OnPropertyChanged);
                propertyEnabledBinding.Format += ComboboxBinding_Format;
                propertyEnabledBinding.Parse += ComboboxBinding_Parse;
                propertyInputEnabledLookUpEdit.DataBindings.Add(propertyEnabledBinding);

                var priorityBinding = new Binding("EditValue", BindingSource, IoPriorityPropName, true,
                    DataSourceUpdateMode.OnPropertyChanged);
                priorityBinding.Parse += ComboboxBinding_Parse;
                priorityBinding.Format += ComboboxBinding_Format;
                priorityLookUpEdit.DataBindings.Add(priorityBinding);

                var hLevelBinding = new Binding("Value", BindingSource, IoHLevelPropName, true,
                    DataSourceUpdateMode.OnPropertyChanged);
                highLevelSpinEdit.DataBindings.Add(hLevelBinding);

                var lLevelBinding = new Binding("Value", BindingSource, IoLLevelPropName, true,
                    DataSourceUpdateMode.OnPropertyChanged);
                lowLevelSpinEdit.DataBindings.Add(lLevelBinding);

                var operandBinding = new Binding("EditValue", BindingSource, IooperandPropName, true,
                    DataSourceUpdateMode.OnPropertyChanged);
                operandBinding.Parse += ComboboxBinding_Parse;
                operandBinding.Format += ComboboxBinding_Format;
                generateEventLookUpEdit.DataBindings.Add(operandBinding);

                var avgBinding = new Binding("Value", BindingSource, IoAvgPropName, true,
                    DataSourceUpdateMode.OnPropertyChanged);
                averagingConstantSpinEdit.DataBindings.Add(avgBinding);
                // Run by hand so the new binding position matches the input already selected.
                propertyInputListBoxControl_SelectedIndexChanged(null, EventArgs.Empty);
                OnIoElementChanged();
            }
            UpdateBytesAvailable();
        }

        #endregion

        #region Events

        /// <summary>
        /// Only refreshes the byte count.
        /// </summary>
        private void OnIoElementChanged() {
            UpdateBytesAvailable();
        }

        /// <summary>
        /// Enables the dependent editors for 1 and disables them for 0; any other value leaves them
        /// as they are. The cast expects an int key from PropertyInputEnabled. The byte count is
        /// recomputed because the flag decides whether this input counts.
        /// </summary>
        private void propertyInputEnabledLookUpEdit_EditValueChanged(object sender, EventArgs e) {
            var propertyInputStatus = (int)propertyInputEnabledLookUpEdit.EditValue;
            switch (propertyInputStatus) {
                case 0:
                    EnableIoPropertyDependentControls(false);
                    break;

                case 1:
                    EnableIoPropertyDependentControls(true);
                    break;
            }
            UpdateBytesAvailable();
        }

        /// <summary>
        /// Draws each entry itself: mapped rows in bold, the name followed by its units in brackets
        /// when known, prefixed with the localized Enabled text when the row's flag is 1. The
        /// selected entry gets white text on royal blue, the others black on white. An exception
        /// before drawing leaves Handled unset, so the list falls back to default drawing.
        /// </summary>
        private void propertyInputListBoxControl_DrawItem(object sender, ListBoxDrawItemEventArgs e) {
            var dataView = propertyInputListBoxControl.DataSource as DataView;
            if (dataView == null) {
                e.Handled = true;
                return;
            }

            try {
                var dataRow = dataView[e.Index];
                var mapped = (dataRow["Mapped"] != DBNull.Value) &&
                    Convert.ToBoolean(dataRow["Mapped"]);
                var drawFont = mapped ? _dataSourceFont : e.Appearance.Font;

                var dataSourceName = dataRow["Name"].ToString();
                if (BindingSource != null) {
                    var units = GetSelectedPropertyUnits((int)dataRow["DataSourceNameId"]);

                    // Reads the binding source at the list's own index, relying on both following
                    // the mapping view's row order.
                    var row = (DataRowView)BindingSource[e.Index];
                    int enabled;
                    // Example with units V on a mapped row: flag 1 draws "(Enabled) - Name (V)",
                    // flag 0 draws "Name (V)"; an unmapped row always draws the plain form.
                    if ((enabled = Convert.ToInt32(row[IoSelectPropName], NumberFormatInfo.InvariantInfo)) == 0 || !mapped)
                        dataSourceName = $"{dataSourceName}{(string.IsNullOrEmpty(units) ? string.Empty:$" ({units})")}";
                    else if (enabled == 1)
                        dataSourceName =
                            $"({Resources.Enabled}) - {dataSourceName}{(string.IsNullOrEmpty(units) ? string.Empty : $" ({units})")}";
                }

                if ((e.State & DrawItemState.Selected) != 0) {
                    e.Cache.FillRectangle(new SolidBrush(Color.RoyalBlue), e.Bounds);
                    e.Cache.DrawString(dataSourceName, drawFont, new SolidBrush(Color.White), e.Bounds, e.Appearance.GetStringFormat());
                    e.Handled = true;
                }
                else {
                    e.Cache.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                    e.Cache.DrawString(dataSourceName, drawFont, new SolidBrush(Color.Black), e.Bounds, e.Appearance.GetStringFormat());
                    e.Handled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Visibility and parent changes can change ParentForm, which decides whether the other
        /// panels are counted.
        /// </summary>
        private void IOPanel_VisibleChanged(object sender, EventArgs e) {
            UpdateBytesAvailable();
        }

        private void IOPanel_ParentChanged(object sender, EventArgs e) {
            UpdateBytesAvailable();
        }

        /// <summary>
        /// Moves the binding position to the selected list index so every editor shows that input's
        /// row, and puts the input's units beside both level editors. An index at or beyond the
        /// binding source count is ignored.
        /// </summary>
        private void propertyInputListBoxControl_SelectedIndexChanged(object sender, EventArgs e) {
            if (propertyInputListBoxControl.SelectedItem == null)
                return;

            _ = (int)propertyInputListBoxControl.SelectedValue;
            var index = propertyInputListBoxControl.SelectedIndex;
            if ((BindingSource != null) && (index < BindingSource.Count)) {
                BindingSource.Position = index;
                var view = propertyInputListBoxControl.DataSource as DataView;
                if (view == null)
                    return;
                var units = GetSelectedPropertyUnits((int)view[index]["DataSourceNameId"]);
                labelControlLowLevel.Text = units;
                labelControlHighLevel.Text = units;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Fills the three lookups with their key/text pairs and sets the ranges of the level
        /// editors.
        /// </summary>
        private void SetConfigurationControlsProperties() {
            propertyInputEnabledLookUpEdit.Initialize(PropertyInputEnabled);
            priorityLookUpEdit.Initialize(_priority);
            generateEventLookUpEdit.Initialize(_operands);
            lowLevelSpinEdit.Numberize(-2147483672m, 2147483672m, 1, 0);
            highLevelSpinEdit.Numberize(-2147483672m, 2147483672m, 1, 0);
        }

        /// <summary>
        /// Predicate for Array.FindIndex; reads _findTableWithName, so callers set that field
        /// first. Null entries never match.
        /// </summary>
        private bool TableNameIs(DataTable table) {
            return ((table != null) && table.TableName.Equals(_findTableWithName, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Rebuilds the private table from current parameter values, one row per mapping-view row
        /// in its sorted order. If any of a row's six parameters is null it returns false before
        /// creating a binding source, leaving BindingSource null and the rows added so far in the
        /// table.
        /// </summary>
        private bool CreateNewBindingSource() {
            if (_ioPropertyMappingView == null)
                return false;

            BindingSource = null;
            _tempDataTable.Clear();
            
            foreach (DataRowView row in _ioPropertyMappingView) {
                var propertyIndex = Convert.ToInt32(row[IoPropertyIndexName]);
                int elementPropId = IoStartPropId + (propertyIndex * IoRangeOffset);
                var tableRow = _tempDataTable.NewRow();
                tableRow[IoPropertyIndexName] = propertyIndex;

                Object tempValue;

                if ((tempValue = GetCurrentStatusParameterValue(elementPropId, ConfigurationParameterCategory.ByCommand))== null)
                    return false;

                tableRow[IoSelectPropName] = tempValue;

                // Unmapped rows get flag 0 whatever value is stored.
                tableRow[IoSelectPropName] = (bool)row["Mapped"] ? tempValue : IoPropertyDisabledId;

                if ((tempValue = GetCurrentStatusParameterValue(elementPropId + IoPriorityPropIdOffset,
                        ConfigurationParameterCategory.ByCommand)) ==  null)
                    return false;
                tableRow[IoPriorityPropName] = tempValue;

                if ((tempValue = GetCurrentStatusParameterValue(elementPropId + IoHLevelPropIdOffset, ConfigurationParameterCategory.ByCommand)) == null)
                    return false;
                // Parsed with invariant culture to match the text PullData writes.
                tableRow[IoHLevelPropName] = Convert.ToDecimal(tempValue, CultureInfo.InvariantCulture);

                if ((tempValue = GetCurrentStatusParameterValue(elementPropId + IoLLevelPropIdOffset, ConfigurationParameterCategory.ByCommand)) == null)
                    return false;
                tableRow[IoLLevelPropName] = Convert.ToDecimal(tempValue, CultureInfo.InvariantCulture);

                if ((tempValue = GetCurrentStatusParameterValue(elementPropId + IooperandPropIdOffset, ConfigurationParameterCategory.ByCommand)) == null)
                    return false;
                tableRow[IooperandPropName] = tempValue;


                if ((tempValue = GetCurrentStatusParameterValue(elementPropId + IoAvgPropIdOffset, ConfigurationParameterCategory.ByCommand)) == null)
                    return false;
                tableRow[IoAvgPropName] = tempValue;

                _tempDataTable.Rows.Add(tableRow);
            }

            // Created only after every row is added, so the editors never bind to a half-built
            // table.
            BindingSource = new BindingSource(_tempDataTable, string.Empty);
            return true;
        }

        private void UpdateBytesAvailable() {
            bytesAvailableTextBox.Text = GetAvailableBytesCount().ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Free bytes = 90 minus the sum of GetUsedByteCount over the panels the parent form lists;
        /// with panels using 11 and 20 it shows 59.
        /// </summary>
        private int GetAvailableBytesCount() {
            var i = 0;
            // Before the panel is placed on a ConfigurationForm there is no parent form, and the
            // count stays at zero, showing the full 90 bytes; so too on the FM10 form, which shows
            // this panel (FM10.IoPanel) and is no ON1110 form.
            var form = ParentForm as ConfigurationForm;
            if (form != null) {
                i = form.GetConfigurationList().Select(x => x.GetUsedByteCount()).Sum();
            }

            return MaxSizeIoElements - i;
        }

        /// <summary>
        /// Returns the units of the first DATASOURCE row with that SourceNameId whose units are not
        /// "-", or empty if there is none or the list has no DataView source.
        /// </summary>
        private string GetSelectedPropertyUnits(int sourceNameId) {
            if (propertyInputListBoxControl.DataSource is not DataView dataView) return string.Empty;
            var result = string.Empty;
            DataRow row = _dataSourceView.Table.AsEnumerable().FirstOrDefault(x => x.Field<int>("SourceNameId") == sourceNameId && x.Field<string>("Units") != "-");
            if (row != null)
                result = (string)row["Units"];
            return result;
        }

        private void EnableIoPropertyDependentControls(bool enable) {
            _ioPropertyDependentControls.ForEach(c => c.Enabled = enable);
        }
        #endregion
    }
}
