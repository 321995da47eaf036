/*
 * Edits per-input settings for 38 I/O properties. A list box shows the property mapping view, and
 * six editors bind to the selected row of a 38-row table. CreateNewBindingSource fills that table
 * from profile parameters 300, 310, … 670, each with offsets 0 to 5. SetDataBindings binds the
 * editors to it, and PullData writes the rows back to the same ids. SetDataEx supplies the data
 * source and mapping views that the list, unit lookup and row filling read. Selecting a list item
 * moves the binding position, sets unit masks on the level editors, and enables or disables
 * editors against the event configuration view.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using tavl.Properties;
using Telleza.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Jalterex.Windows.Forms;
using Binding = System.Windows.Forms.Binding;
using telleza.FM4Configuration;
using FM55Constants = telleza.FM4Configuration.FM53.FM53Constants;

#endregion

namespace tavl.FM4Configuration.FM55
{
    public class IoPanel : ConfigurationPanel
    {
        #region Structaures

        /// <summary>
        /// Write-only. The selection handler reads this view to decide which editors stay enabled;
        /// while it is null that enablement logic is skipped.
        /// </summary>
        public DataView EventsView
        {
            set { this.eventConfigurationDataView = value; }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Static, so every panel instance shares it. TableNameIs reads it because the
        /// Array.FindIndex predicate receives only the table, so it must be set just before each
        /// FindIndex call.
        /// </summary>
        private static string _findTableWithName = "";
        /// <summary>
        /// Backing table for the binding source, with one row per I/O slot in parameter order.
        /// CreateNewBindingSource clears and refills it.
        /// </summary>
        private DataTable t;
        /// <summary>
        /// Null until CreateNewBindingSource succeeds, and reset to null at the start of every
        /// rebuild. Its Position follows the value of the selected list item.
        /// </summary>
        public BindingSource _bindingSource;
        /// <summary>
        /// Data source table sorted by SourceNameId. Unit lookup and ClientDataSourceId lookup read
        /// its underlying Table.
        /// </summary>
        private DataView _dataSourceView;
        private DataView eventConfigurationDataView;
        /// <summary>
        /// Bold variant of the list font, used for items whose Mapped flag is true.
        /// </summary>
        private readonly Font _dataSourceFont;
        /// <summary>
        /// Copy of the mapping table with an added Mapped column, sorted by IOProperty. Row i of
        /// this view is paired with binding row i in CreateNewBindingSource and DrawItem.
        /// </summary>
        private DataView _IOPropertyMappingView;

        /// <summary>
        /// Display text and stored value pairs for the priority editor. The values run 0, 1, 2, 4,
        /// 5, 6, 7; no entry has value 3.
        /// </summary>
        private readonly KeyValuePair<string, int>[] _priority = {
            new KeyValuePair<string, int>(Resources.Low, 0),
            new KeyValuePair<string, int>(Resources.High, 1),
            new KeyValuePair<string, int>(Resources.Panic, 2),
            new KeyValuePair<string, int>(Resources.SW21, 4),
            new KeyValuePair<string, int>(Resources.SW22, 5),
            new KeyValuePair<string, int>(Resources.SW23, 6),
            new KeyValuePair<string, int>(Resources.SW24, 7)
        };

        /// <summary>
        /// Pairs for the generate-event editor, with values 0 to 5.
        /// </summary>
        private readonly KeyValuePair<string, int>[] _operands = {
            new KeyValuePair<string, int>(Resources.EventOnExit, 0),
            new KeyValuePair<string, int>(Resources.EventOnEntrance, 1),
            new KeyValuePair<string, int>(Resources.EventOnBoth, 2),
            new KeyValuePair<string, int>(Resources.Monitoring, 3),
            new KeyValuePair<string, int>(Resources.Hysteresis, 4),
            new KeyValuePair<string, int>(Resources.OnChange, 5)
        };

        /// <summary>
        /// Pairs for the enable editor. Any value above 0 enables the parameter group in the
        /// edit-value handler.
        /// </summary>
        private readonly KeyValuePair<string, int>[] _enableStatus = {
            new KeyValuePair<string, int>(Resources.Disabled, 0),
            new KeyValuePair<string, int>(Resources.Enabled, 1),
        };

        /// <summary>
        /// Byte size per row index, summed by GetUsedByteCount for enabled rows. There are 37
        /// entries against 38 rows, so row 37 adds nothing. For example, rows 0 and 4 enabled give
        /// 2 + 3 = 5 bytes.
        /// </summary>
        private readonly SizedElement[] _ioElementSizes = {
            new SizedElement("Digital Input 1", 2), 
            new SizedElement("Digital Input 2", 2), 
            new SizedElement("Digital Input 3", 2), 
            new SizedElement("Digital Input 4", 2),
            new SizedElement("Analog Input 1 (mV)", 3), 
            new SizedElement("Analog Input 2 (mV)", 3), 
            new SizedElement("Analog Input 3 (mV)", 3), 
            new SizedElement("Analog Input 4 (mV)", 3),
            new SizedElement("Profile", 2),
            new SizedElement("Bat Voltage", 3),
            new SizedElement("Bat Current", 3),
            new SizedElement("Fuel level meter 1", 3), 
            new SizedElement("Fuel temperature 1", 2), 
            new SizedElement("Fuel level meter 2", 3), 
            new SizedElement("Fuel temperature 2", 2), 
            new SizedElement("GPS PDOP", 3), 
            new SizedElement("GPS HDOP", 3),
            new SizedElement("External Voltage (mV)", 3),
            new SizedElement("GNSS Status", 2), 
            new SizedElement("Movement Sensor", 2),
            new SizedElement("Odometer Value (m)", 5), 
            new SizedElement("GSM Operator", 5), 
            new SizedElement("Speed (Km/h)", 3), 
            new SizedElement("iButton ID", 9), 
            new SizedElement("GSM Signal", 2), 
            new SizedElement("Deep Sleep", 2), 
            new SizedElement("Cell ID", 3),
            new SizedElement("Area Code", 3),
            new SizedElement("PCB Temperature", 5),
            new SizedElement("Dallas Temperature 1", 5),
            new SizedElement("Dallas Temperature 2", 5),
            new SizedElement("Dallas Temperature 3", 5),
            new SizedElement("Fuel Counter", 5),
            new SizedElement("RFID ID", 9),
            new SizedElement("Reserved", 0),
            new SizedElement("Reserved", 0),
            new SizedElement("Reserved", 0),
        };

        #endregion

        /// <summary>
        /// Builds controls, derives the bold list font, sets editor ranges and lookup lists, and
        /// defines the six columns of the backing table.
        /// </summary>
        public IoPanel()
        {
            InitializeComponent();

            Font origFont = this.propertyInputListBoxControl.Appearance.Font;
            this._dataSourceFont = new Font(origFont.FontFamily, origFont.Size, FontStyle.Bold);

            // Forces creation of the enable editor's control if it does not exist yet, before
            // Initialize and the later bindings act on it.
            if (!this.propertyInputEnabledLookUpEdit.Created)
            {
                this.propertyInputEnabledLookUpEdit.CreateControl();
            }

            this.lowLevelSpinEdit.Numberize(-int.MaxValue, int.MaxValue, 1, 0);
            this.highLevelSpinEdit.Numberize(-int.MaxValue, int.MaxValue, 1, 0);
            // The averaging editor's first bound is 1, where the level editors use -int.MaxValue.
            this.averagingConstantSpinEdit.Numberize(1, int.MaxValue, 1, 1);

            this.propertyInputEnabledLookUpEdit.Initialize(_enableStatus);
            this.priorityLookUpEdit.Initialize(_priority);
            this.generateEventLookUpEdit.Initialize(_operands, Convert.ToInt16(3));
 
            // Invariant locale so that the decimal level columns do not depend on the user's
            // culture. Only the two level columns are decimal; the others hold the raw parameter
            // values as strings.
            this.t = new DataTable {Locale = CultureInfo.InvariantCulture};
            this.t.Columns.Add(FM55Constants.IoSelectPropName, typeof(string));
            this.t.Columns.Add(FM55Constants.IoPriorityPropName, typeof(string));
            this.t.Columns.Add(FM55Constants.IoHLevelPropName, typeof(decimal));
            this.t.Columns.Add(FM55Constants.IoLLevelPropName, typeof(decimal));
            this.t.Columns.Add(FM55Constants.IoOperandPropName, typeof(string));
            this.t.Columns.Add(FM55Constants.IoAvgPropName, typeof(string));
            // Placeholder figure shown until UpdateBytesAvailable replaces it.
            this.bytesAvailableTextBox.Text = "221";
        }

        /// <summary>
        /// Does nothing on this panel, whatever the firmware flag.
        /// </summary>
        public override void ShowNewParams(bool isNewFirmware)
        {
        }

        /// <summary>
        /// Copies each of the 38 binding rows back into profile parameters. The column order and
        /// offsets mirror CreateNewBindingSource.
        /// </summary>
        public override void PullData()
        {
            base.PullData();

            // Nothing is written when the base table is missing or empty, or when no binding
            // source was built.
            if (this._table == null || (_table != null && _table.Rows.Count == 0 || _bindingSource == null))
            {
                return;
            }

            // Commits the pending edit of the current row, so a value still being typed is
            // included in what is written.
            _bindingSource.EndEdit();

            // Assumes 38 rows. CreateNewBindingSource only creates the binding source after adding
            // all 38.
            for (int i = 0; i < 38; i++)
            {
                DataRowView dataview = (DataRowView)_bindingSource[i];
                // Row i maps to ids 300 + 10·i through +5. For example, i = 2 uses 320 to 325.
                int id = 300 + (i * 10);

                this.SetCurrentProfileParameterValue(id, dataview[FM55Constants.IoSelectPropName],
                    ConfigurationParameterCategory.Default);
                this.SetCurrentProfileParameterValue(id + 1, dataview[FM55Constants.IoPriorityPropName],
                    ConfigurationParameterCategory.Default);

                string value;
                // Level values are written as invariant-culture decimal strings, so a value of
                // 1500.5 is always stored as "1500.5" whatever the UI culture.
                value = Convert.ToDecimal(dataview[FM55Constants.IoHLevelPropName]).ToString(CultureInfo.InvariantCulture);
                this.SetCurrentProfileParameterValue(id + 2, value, ConfigurationParameterCategory.Default);

                string value1 = Convert.ToDecimal(dataview[FM55Constants.IoLLevelPropName]).ToString(CultureInfo.InvariantCulture);
                this.SetCurrentProfileParameterValue(id + 3, value1, ConfigurationParameterCategory.Default);

                this.SetCurrentProfileParameterValue(id + 4, dataview[FM55Constants.IoOperandPropName],
                    ConfigurationParameterCategory.Default);
                this.SetCurrentProfileParameterValue(id + 5, dataview[FM55Constants.IoAvgPropName],
                    ConfigurationParameterCategory.Default);
            }
        }

        /// <summary>
        /// Locates the DATASOURCE and FM55IOPROPERTYMAPPING tables by name (case-insensitive) and
        /// builds the views the list box, unit lookup and row filling use. A table that is not
        /// found leaves its view as it was.
        /// </summary>
        public override void SetDataEx(DataTable[] dataTables)
        {
            base.SetDataEx(dataTables);
            
            _findTableWithName = "DATASOURCE";
            int dataSourceIndex;
            if ((dataSourceIndex = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                // Sorted by SourceNameId over current rows only.
                _dataSourceView = new DataView(dataTables[dataSourceIndex],
                    string.Empty, "SourceNameId", DataViewRowState.CurrentRows);
            }

            _findTableWithName = "FM55IOPROPERTYMAPPING";
            int ioPropertyMappingIndex;
            if ((ioPropertyMappingIndex = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                // Works on a copy so that adding the Mapped column leaves the caller's table
                // unchanged.
                DataTable copy = dataTables[ioPropertyMappingIndex].Copy();
                copy.Columns.Add("Mapped", typeof(bool));
                foreach (DataRow row in copy.Rows)
                {
                    // Every row is marked mapped. As a result all items draw bold, and
                    // CreateNewBindingSource keeps an enabled value as read.
                    row["Mapped"] = true;
                }
                _IOPropertyMappingView = new DataView(copy,
                    string.Empty, "IOProperty", DataViewRowState.CurrentRows);

                // Runs before the list is bound, so the list shows the names as left by
                // ReplaceNameWithDataSourceName.
                this.ReplaceNameWithDataSourceName(_dataSourceView, _IOPropertyMappingView);

                this.propertyInputListBoxControl.DisplayMember = "Name";
                // IOProperty becomes SelectedValue. The selection handler casts it to int and uses
                // it as the binding position.
                this.propertyInputListBoxControl.ValueMember = "IOProperty";
                this.propertyInputListBoxControl.DataSource = this._IOPropertyMappingView;
            }
        }

        /// <summary>
        /// Existing bindings are cleared first (ClearBindings, so that none of them moves a value
        /// any more) before rebinding to a new binding source. Bindings are added only if all
        /// parameters were found. The byte count is refreshed either way.
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();
            
            ClearBindings(this.propertyInputEnabledLookUpEdit, this.priorityLookUpEdit, this.highLevelSpinEdit,
                this.lowLevelSpinEdit, this.generateEventLookUpEdit, this.averagingConstantSpinEdit);

            if (CreateNewBindingSource())
            {
                // The lookup editors bind EditValue through the Format and Parse handlers. The
                // spin editors bind Value with no handlers.
                Binding binding = new Binding("EditValue", _bindingSource, FM55Constants.IoSelectPropName, 
                    true, DataSourceUpdateMode.OnPropertyChanged);
                binding.Format += this.ComboboxBinding_Format;
                binding.Parse += this.ComboboxBinding_Parse;
                this.propertyInputEnabledLookUpEdit.DataBindings.Add(binding);

                binding = new Binding("EditValue", _bindingSource, FM55Constants.IoPriorityPropName,
                    true, DataSourceUpdateMode.OnPropertyChanged);
                binding.Format += this.ComboboxBinding_Format;
                binding.Parse += this.ComboboxBinding_Parse;
                this.priorityLookUpEdit.DataBindings.Add(binding);

                binding = new Binding("Value", _bindingSource, FM55Constants.IoHLevelPropName,
                    true, DataSourceUpdateMode.OnPropertyChanged);
                this.highLevelSpinEdit.DataBindings.Add(binding);

                binding = new Binding("Value", _bindingSource, FM55Constants.IoLLevelPropName,
                    true, DataSourceUpdateMode.OnPropertyChanged);
                this.lowLevelSpinEdit.DataBindings.Add(binding);

                binding = new Binding("EditValue", _bindingSource, FM55Constants.IoOperandPropName,
                    true, DataSourceUpdateMode.OnPropertyChanged);
                binding.Format += this.ComboboxBinding_Format;
                binding.Parse += this.ComboboxBinding_Parse;
                this.generateEventLookUpEdit.DataBindings.Add(binding);

                binding = new Binding("Value", _bindingSource, FM55Constants.IoAvgPropName,
                    true, DataSourceUpdateMode.OnPropertyChanged);
                this.averagingConstantSpinEdit.DataBindings.Add(binding);
                // Run by hand so the binding position matches the selection already there.
                this.OnPropertyInputListBoxControlSelectedIndexChanged(null, EventArgs.Empty);
            }

            UpdateBytesUsed();
        }

        /// <summary>
        /// Fills the table from profile parameters and wraps it in a new binding source. It returns
        /// false at the first missing parameter; _bindingSource then stays null, and any rows
        /// completed before that point remain in the table.
        /// </summary>
        public bool CreateNewBindingSource()
        {
            this._bindingSource = null;
            this.t.Clear();
            for (int i = 0; i < 38; i++)
            {
                int id = 300 + (i * 10);
                DataRow row = this.t.NewRow();
                object value;

                #region property enable/disable
                value = GetCurrentProfileParameterValue(id, ConfigurationParameterCategory.Default);
                if (value == null)
                {
                    return false;
                }

                // When the stored value parses as 1 but the paired mapping row has Mapped false, 0
                // is stored instead. For example, "1" with Mapped false becomes 0. A value that
                // fails to parse leaves v at 0 and is stored as read.
                if (_IOPropertyMappingView != null && i < _IOPropertyMappingView.Count)
                {
                    int v;

                    Int32.TryParse(value.ToString(), NumberStyles.Integer,
                        NumberFormatInfo.InvariantInfo, out v);

                    if (v == 1)
                    {
                        DataRowView idp = _IOPropertyMappingView[i];
                        row[FM55Constants.IoSelectPropName] = (bool) idp["Mapped"] ? value : 0; 
                    }
                    else
                    {
                        row[FM55Constants.IoSelectPropName] = value;
                    }
                }
                else
                {
                    row[FM55Constants.IoSelectPropName] = value;
                }
                #endregion

                #region priority
                value = this.GetCurrentProfileParameterValue(id + 1, ConfigurationParameterCategory.Default);
                if (value == null)
                {
                    return false;
                }
                row[FM55Constants.IoPriorityPropName] = value;
                #endregion

                #region High level
                value = this.GetCurrentProfileParameterValue(id + 2, ConfigurationParameterCategory.Default);
                if (value == null)
                {
                    return false;
                }
                // Invariant decimal conversion. A non-numeric string makes Convert.ToDecimal
                // throw, which is not caught here.
                row[FM55Constants.IoHLevelPropName] = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                #endregion
                #region Low level
                value = this.GetCurrentProfileParameterValue(id + 3, ConfigurationParameterCategory.Default);
                if (value == null)
                {
                    return false;
                }
                row[FM55Constants.IoLLevelPropName] = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                #endregion

                #region Generate event
                value = this.GetCurrentProfileParameterValue(id + 4, ConfigurationParameterCategory.Default);
                if (value == null)
                {
                    return false;
                }
                row[FM55Constants.IoOperandPropName] = value;
                #endregion

                #region Average constant
                value = this.GetCurrentProfileParameterValue(id + 5, ConfigurationParameterCategory.Default);
                if (value == null)
                {
                    return false;
                }
                row[FM55Constants.IoAvgPropName] = value;
                #endregion
                this.t.Rows.Add(row);
            }

            // Created only after all 38 rows are added, so PullData and the drawing code can index
            // rows 0 to 37.
            _bindingSource = new BindingSource(
                this.t, string.Empty);

            return true;
        }

        /// <summary>
        /// Rebuilds only the enable editor's binding on the current binding source. It does nothing
        /// before one exists, and redraws the list so the "(Enabled)" prefixes match.
        /// </summary>
        public void ReCreatePropertyEnableBinding()
        {
            if (_bindingSource == null)
            {
                return;
            }
            Binding binding = new Binding("EditValue", this._bindingSource, FM55Constants.IoSelectPropName,
                    true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Format += this.ComboboxBinding_Format;
            binding.Parse += this.ComboboxBinding_Parse;
            ClearBindings(this.propertyInputEnabledLookUpEdit);
            this.propertyInputEnabledLookUpEdit.DataBindings.Add(binding);
            this.propertyInputListBoxControl.Refresh();
        }

        /// <summary>
        /// Escapes characters that have meaning in an edit mask, so unit text appears literally.
        /// Backslash is replaced first; otherwise the backslashes added by later pairs would be
        /// doubled. For example, "0.1" becomes "\0\.1".
        /// </summary>
        private string AddMaskEscapeCharacters(string mask)
        {
            var maskCharacters = new[]
                {   new KeyValuePair<string, string>(@"\", @"\\"),
                    new KeyValuePair<string, string> (".", @"\."),
                    new KeyValuePair<string, string> (",", @"\,"),
                    new KeyValuePair<string, string> ("0", @"\0"),
                    new KeyValuePair<string, string> ("#", @"\#") };
            return maskCharacters.Aggregate(mask, (current, pair) => current.Replace(pair.Key, pair.Value));
        }

        /// <summary>
        /// FindIndex predicate that skips null entries and compares names case-insensitively
        /// against _findTableWithName.
        /// </summary>
        private static bool TableNameIs(DataTable t)
        {
            if (t == null)
            {
                return false;
            }

            return t.TableName.Equals(_findTableWithName, StringComparison.InvariantCultureIgnoreCase);
        }

        #region Event handlers
        /// <summary>
        /// Owner-draws list items: bold when mapped, with a units suffix, and with an "(Enabled) -
        /// " prefix when the paired binding row's IOFlag is 1. Any exception ends drawing for that
        /// item without setting e.Handled.
        /// </summary>
        private void propertyInputListBoxControl_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            DataView dataView = this.propertyInputListBoxControl.DataSource as DataView;
            if (dataView == null)
            {
                e.Handled = true;
                return;
            }
            try
            {
                DataRowView drv = dataView[e.Index];
                // A DBNull Mapped value counts as not mapped.
                bool mapped = (drv["Mapped"] != DBNull.Value && Convert.ToBoolean(drv["Mapped"]));
                Font itemFont = mapped ? _dataSourceFont : e.Appearance.Font;
                string text = drv["Name"].ToString();
                if (_bindingSource != null)
                {
                    string units = GetSelectedPropertyUnits((int) drv["DataSourceNameId"]);
                    DataRowView drv2 = (DataRowView)_bindingSource[e.Index];
                    int ioFlag = Convert.ToInt32(drv2["IOFlag"], NumberFormatInfo.InvariantInfo);
                    // For example, name "Speed" with units "km/h" draws "Speed (km/h)" for flag 0
                    // and "(Enabled) - Speed (km/h)" for flag 1. Any other flag value on a mapped
                    // item leaves the bare name with no units.
                    if (ioFlag == 0 || mapped == false)
                    {
                        text = string.Format("{0}{1}", text, 
                            string.IsNullOrEmpty(units) ? string.Empty : string.Format(" ({0})", units));
                    }
                    else if (ioFlag == 1)
                    {
                        text = string.Format("({0}) - {1}{2}", Resources.Enabled, text,
                            string.IsNullOrEmpty(units) ? string.Empty : string.Format(" ({0})", units));
                    } 
                }
                // The selected item is drawn white on royal blue; the others black on white.
                if ((e.State & DrawItemState.Selected) != 0)
                {
                    e.Cache.FillRectangle(new SolidBrush(Color.RoyalBlue), e.Bounds);
                    e.Cache.DrawString(text,
                        itemFont, new SolidBrush(Color.White), e.Bounds, e.Appearance.GetStringFormat());
                    e.Handled = true;
                }
                else
                {
                    e.Cache.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                    e.Cache.DrawString(text, itemFont, new SolidBrush(Color.Black), e.Bounds, e.Appearance.GetStringFormat());
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the Units of the first data source row with the given SourceNameId whose Units
        /// is not "-", or an empty string when none matches. It also returns empty when the list
        /// has no DataView.
        /// </summary>
        private string GetSelectedPropertyUnits(int sourceNameId)
        {
            DataView dataView = this.propertyInputListBoxControl.DataSource as DataView;
            if (dataView == null)
            {
                return string.Empty;
            }

            string units = string.Empty;

            var ds = _dataSourceView.Table.AsEnumerable().FirstOrDefault(x =>
                x.Field<int>("SourceNameId") == sourceNameId && x.Field<string>("Units") != "-");
            
            if (ds != null)
                units = (string) ds["Units"];

            return units;
        }

        private void OnPropertyInputListBoxControlSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.propertyInputListBoxControl.SelectedValue != null)
            {
                // SelectedValue is the item's IOProperty and becomes the binding position. The
                // bounds check, however, uses SelectedIndex.
                int property = (int) this.propertyInputListBoxControl.SelectedValue;
                int index = this.propertyInputListBoxControl.SelectedIndex;
                if (_bindingSource != null && index < _bindingSource.Count)
                {
                    this._bindingSource.Position = property;
                    
                    DataView dataView = this.propertyInputListBoxControl.DataSource as DataView;
                    if (dataView == null)
                    {
                        return;
                    }

                    string units = this.GetSelectedPropertyUnits((int)dataView[index]["DataSourceNameId"]);
                    // For example, units "mV" give the mask "##########0 mV" on both level
                    // editors.
                    this.highLevelSpinEdit.Properties.EditMask = string.Format("##########0 {0}",
                        this.AddMaskEscapeCharacters(units));

                    this.lowLevelSpinEdit.Properties.EditMask = string.Format("##########0 {0}",
                        this.AddMaskEscapeCharacters(units));
                }

                if (eventConfigurationDataView != null)
                {
                    DataRowView drv = (DataRowView)this.propertyInputListBoxControl.SelectedItem;
                    // Row of the enable editor whose display value is "CANInput", or null when
                    // there is none.
                    DataRowView can = (DataRowView)this.propertyInputEnabledLookUpEdit.Properties.GetDataSourceRowByDisplayValue("CANInput");

                    if (_dataSourceView != null)
                    {
                        DataRow[] theRow = _dataSourceView.Table.Select("SourceNameId =" + drv["DataSourceNameId"]);
                        DataRow[] theRow2 = new DataRow[0];
                        if (can != null)
                        {
                            theRow2 = _dataSourceView.Table.Select("SourceNameId =" + can["DataSourceNameId"]);
                        }

                        // A data source row with a non-empty ClientDataSourceId leaves the four
                        // editors enabled when no event row references it, or when the enable
                        // editor's item index is 1 or more.
                        if (theRow.Length > 0)
                        {
                            string id = theRow[0]["ClientDataSourceId"].ToString();
                            if (id != "")
                            {
                                DataRow[] theRow1 =
                                    eventConfigurationDataView.ToTable().Select("ClientDataSourceId =" + id);
                                this.priorityLookUpEdit.Enabled = theRow1.Length == 0 ||
                                                                  this.propertyInputEnabledLookUpEdit.ItemIndex >= 1;
                                this.highLevelSpinEdit.Enabled = theRow1.Length == 0 ||
                                                                 this.propertyInputEnabledLookUpEdit.ItemIndex >= 1;
                                this.lowLevelSpinEdit.Enabled = theRow1.Length == 0 ||
                                                                this.propertyInputEnabledLookUpEdit.ItemIndex >= 1;
                                this.generateEventLookUpEdit.Enabled = theRow1.Length == 0 ||
                                                                       this.propertyInputEnabledLookUpEdit.ItemIndex >= 1;
                            }
                        }
                        else if (theRow2.Length > 0)
                        {
                            string id = theRow2[0]["ClientDataSourceId"].ToString();
                            if (id != "")
                            {
                                DataRow[] theRow1 =
                                    eventConfigurationDataView.ToTable().Select("ClientDataSourceId =" + id);
                                this.priorityLookUpEdit.Enabled = theRow1.Length == 0;
                                this.highLevelSpinEdit.Enabled = theRow1.Length == 0;
                                this.lowLevelSpinEdit.Enabled = theRow1.Length == 0;
                                this.generateEventLookUpEdit.Enabled = theRow1.Length == 0;
                            }
                        }
                        else
                        {
                            this.priorityLookUpEdit.Enabled = true;
                            this.highLevelSpinEdit.Enabled = true;
                            this.lowLevelSpinEdit.Enabled = true;
                            this.generateEventLookUpEdit.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reacts to the enable editor while an item is selected. It enables the parameter group
        /// for values above 0, pushes the value into the binding row at once, then refreshes the
        /// byte count.
        /// </summary>
        private void OnPropertyInputEnabledLookUpEditEditValueChanged
            (object sender, EventArgs e)
        {
            if (this.propertyInputListBoxControl.SelectedIndex < 0)
            {
                return;
            }

            // A null EditValue converts to 0, which disables the group.
            int val = Convert.ToInt32(this.propertyInputEnabledLookUpEdit.EditValue);
            this.parametersLayoutControlGroup.Enabled = val > 0;

            if (this.propertyInputEnabledLookUpEdit.DataBindings.Count > 0)
            {
                this.propertyInputEnabledLookUpEdit.DataBindings[0].WriteValue();
            }
            UpdateBytesUsed();
        }

        #endregion

        /// <summary>
        /// Shows the remaining byte count, formatted for the current culture.
        /// </summary>
        public override void UpdateBytesAvailable(int bytesAvailable)
        {
            this.bytesAvailableTextBox.Text = bytesAvailable.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Sums _ioElementSizes for rows whose IOFlag parses to 1. It returns 0 when no binding
        /// source exists or when any exception occurs.
        /// </summary>
        public override int GetUsedByteCount()
        {
            try
            {
                int res = 0;

                var l = _bindingSource != null ? _bindingSource.List : null;

                for (int i = 0; l != null && i < 38; i++)
                {
                    DataRowView row = (DataRowView)l[i];
                    // IOFlag is read with an "as string" cast, so a value of any other type gives
                    // null and that row adds nothing.
                    string value = row["IOFlag"] as string;
                    int v;
                    if (value != null && Int32.TryParse(value, out v) && Equals(v, 1) && i < this._ioElementSizes.Length)
                    {
                        res += this._ioElementSizes[i].Size;
                    }
                }
                return res;
            }
            catch
            {
                return 0;
            }
        }

        #region Window forms designer generated code

        /// <summary>
        /// Container for designer components, disposed in Dispose.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraEditors.SpinEdit averagingConstantSpinEdit;
        private DevExpress.XtraEditors.SpinEdit lowLevelSpinEdit;
        private DevExpress.XtraEditors.LookUpEdit generateEventLookUpEdit;
        private DevExpress.XtraEditors.SpinEdit highLevelSpinEdit;
        private DevExpress.XtraEditors.LookUpEdit priorityLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit propertyInputEnabledLookUpEdit;
        private DevExpress.XtraEditors.ListBoxControl propertyInputListBoxControl;
        private DevExpress.XtraEditors.TextEdit bytesAvailableTextBox;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem LayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem bytesAvailableLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup parametersLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem priorityLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem highLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem lowLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem generateEventLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem averagingConstantLayoutControlItem;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Besides placing controls, it wires the enable editor's EditValueChanged
        /// and the list's SelectedIndexChanged and DrawItem handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IoPanel));
            this.propertyInputEnabledLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.bytesAvailableTextBox = new DevExpress.XtraEditors.TextEdit();
            this.averagingConstantSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.lowLevelSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.generateEventLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.priorityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.highLevelSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.bytesAvailableLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.parametersLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.priorityLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.highLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.lowLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.generateEventLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.averagingConstantLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.propertyInputListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputEnabledLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bytesAvailableTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.averagingConstantSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.highLevelSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bytesAvailableLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.highLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.averagingConstantLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputListBoxControl)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.layoutControl1);
            this.panel.Controls.Add(this.propertyInputListBoxControl);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // propertyInputEnabledLookUpEdit
            // 
            resources.ApplyResources(this.propertyInputEnabledLookUpEdit, "propertyInputEnabledLookUpEdit");
            this.propertyInputEnabledLookUpEdit.Name = "propertyInputEnabledLookUpEdit";
            this.propertyInputEnabledLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("propertyInputEnabledLookUpEdit.Properties.Buttons"))))});
            this.propertyInputEnabledLookUpEdit.StyleController = this.layoutControl1;
            this.propertyInputEnabledLookUpEdit.EditValueChanged += new System.EventHandler(this.OnPropertyInputEnabledLookUpEditEditValueChanged);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.bytesAvailableTextBox);
            this.layoutControl1.Controls.Add(this.propertyInputEnabledLookUpEdit);
            this.layoutControl1.Controls.Add(this.averagingConstantSpinEdit);
            this.layoutControl1.Controls.Add(this.lowLevelSpinEdit);
            this.layoutControl1.Controls.Add(this.generateEventLookUpEdit);
            this.layoutControl1.Controls.Add(this.priorityLookUpEdit);
            this.layoutControl1.Controls.Add(this.highLevelSpinEdit);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // bytesAvailableTextBox
            // 
            resources.ApplyResources(this.bytesAvailableTextBox, "bytesAvailableTextBox");
            this.bytesAvailableTextBox.Name = "bytesAvailableTextBox";
            this.bytesAvailableTextBox.Properties.Appearance.Options.UseTextOptions = true;
            this.bytesAvailableTextBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bytesAvailableTextBox.Properties.ReadOnly = true;
            this.bytesAvailableTextBox.StyleController = this.layoutControl1;
            // 
            // averagingConstantSpinEdit
            // 
            resources.ApplyResources(this.averagingConstantSpinEdit, "averagingConstantSpinEdit");
            this.averagingConstantSpinEdit.Name = "averagingConstantSpinEdit";
            this.averagingConstantSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("averagingConstantSpinEdit.Properties.Buttons"))))});
            this.averagingConstantSpinEdit.Properties.Mask.EditMask = resources.GetString("averagingConstantSpinEdit.Properties.Mask.EditMask");
            this.averagingConstantSpinEdit.StyleController = this.layoutControl1;
            // 
            // lowLevelSpinEdit
            // 
            resources.ApplyResources(this.lowLevelSpinEdit, "lowLevelSpinEdit");
            this.lowLevelSpinEdit.Name = "lowLevelSpinEdit";
            this.lowLevelSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lowLevelSpinEdit.Properties.Buttons"))))});
            this.lowLevelSpinEdit.Properties.Mask.EditMask = resources.GetString("lowLevelSpinEdit.Properties.Mask.EditMask");
            this.lowLevelSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("lowLevelSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.lowLevelSpinEdit.StyleController = this.layoutControl1;
            // 
            // generateEventLookUpEdit
            // 
            resources.ApplyResources(this.generateEventLookUpEdit, "generateEventLookUpEdit");
            this.generateEventLookUpEdit.Name = "generateEventLookUpEdit";
            this.generateEventLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("generateEventLookUpEdit.Properties.Buttons"))))});
            this.generateEventLookUpEdit.StyleController = this.layoutControl1;
            // 
            // priorityLookUpEdit
            // 
            resources.ApplyResources(this.priorityLookUpEdit, "priorityLookUpEdit");
            this.priorityLookUpEdit.Name = "priorityLookUpEdit";
            this.priorityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("priorityLookUpEdit.Properties.Buttons"))))});
            this.priorityLookUpEdit.StyleController = this.layoutControl1;
            // 
            // highLevelSpinEdit
            // 
            resources.ApplyResources(this.highLevelSpinEdit, "highLevelSpinEdit");
            this.highLevelSpinEdit.Name = "highLevelSpinEdit";
            this.highLevelSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("highLevelSpinEdit.Properties.Buttons"))))});
            this.highLevelSpinEdit.Properties.Mask.EditMask = resources.GetString("highLevelSpinEdit.Properties.Mask.EditMask");
            this.highLevelSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("highLevelSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.highLevelSpinEdit.StyleController = this.layoutControl1;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.LayoutControlItem,
            this.bytesAvailableLayoutControlItem,
            this.parametersLayoutControlGroup});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(360, 293);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // LayoutControlItem
            // 
            this.LayoutControlItem.Control = this.propertyInputEnabledLookUpEdit;
            resources.ApplyResources(this.LayoutControlItem, "LayoutControlItem");
            this.LayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlItem.Name = "LayoutControlItem";
            this.LayoutControlItem.Size = new System.Drawing.Size(340, 24);
            this.LayoutControlItem.TextSize = new System.Drawing.Size(94, 13);
            // 
            // bytesAvailableLayoutControlItem
            // 
            this.bytesAvailableLayoutControlItem.Control = this.bytesAvailableTextBox;
            resources.ApplyResources(this.bytesAvailableLayoutControlItem, "bytesAvailableLayoutControlItem");
            this.bytesAvailableLayoutControlItem.Location = new System.Drawing.Point(0, 146);
            this.bytesAvailableLayoutControlItem.Name = "bytesAvailableLayoutControlItem";
            this.bytesAvailableLayoutControlItem.Size = new System.Drawing.Size(340, 127);
            this.bytesAvailableLayoutControlItem.TextSize = new System.Drawing.Size(94, 13);
            // 
            // parametersLayoutControlGroup
            // 
            resources.ApplyResources(this.parametersLayoutControlGroup, "parametersLayoutControlGroup");
            this.parametersLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.priorityLayoutControlItem,
            this.highLayoutControlItem,
            this.lowLayoutControlItem,
            this.generateEventLayoutControlItem,
            this.averagingConstantLayoutControlItem});
            this.parametersLayoutControlGroup.Location = new System.Drawing.Point(0, 24);
            this.parametersLayoutControlGroup.Name = "parametersLayoutControlGroup";
            this.parametersLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.parametersLayoutControlGroup.Size = new System.Drawing.Size(340, 122);
            this.parametersLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.parametersLayoutControlGroup.TextVisible = false;
            // 
            // priorityLayoutControlItem
            // 
            this.priorityLayoutControlItem.Control = this.priorityLookUpEdit;
            resources.ApplyResources(this.priorityLayoutControlItem, "priorityLayoutControlItem");
            this.priorityLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.priorityLayoutControlItem.Name = "priorityLayoutControlItem";
            this.priorityLayoutControlItem.Size = new System.Drawing.Size(338, 24);
            this.priorityLayoutControlItem.TextSize = new System.Drawing.Size(94, 13);
            // 
            // highLayoutControlItem
            // 
            this.highLayoutControlItem.Control = this.highLevelSpinEdit;
            resources.ApplyResources(this.highLayoutControlItem, "highLayoutControlItem");
            this.highLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.highLayoutControlItem.Name = "highLayoutControlItem";
            this.highLayoutControlItem.Size = new System.Drawing.Size(338, 24);
            this.highLayoutControlItem.TextSize = new System.Drawing.Size(94, 13);
            // 
            // lowLayoutControlItem
            // 
            this.lowLayoutControlItem.Control = this.lowLevelSpinEdit;
            resources.ApplyResources(this.lowLayoutControlItem, "lowLayoutControlItem");
            this.lowLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.lowLayoutControlItem.Name = "lowLayoutControlItem";
            this.lowLayoutControlItem.Size = new System.Drawing.Size(338, 24);
            this.lowLayoutControlItem.TextSize = new System.Drawing.Size(94, 13);
            // 
            // generateEventLayoutControlItem
            // 
            this.generateEventLayoutControlItem.Control = this.generateEventLookUpEdit;
            resources.ApplyResources(this.generateEventLayoutControlItem, "generateEventLayoutControlItem");
            this.generateEventLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.generateEventLayoutControlItem.Name = "generateEventLayoutControlItem";
            this.generateEventLayoutControlItem.Size = new System.Drawing.Size(338, 24);
            this.generateEventLayoutControlItem.TextSize = new System.Drawing.Size(94, 13);
            // 
            // averagingConstantLayoutControlItem
            // 
            this.averagingConstantLayoutControlItem.Control = this.averagingConstantSpinEdit;
            resources.ApplyResources(this.averagingConstantLayoutControlItem, "averagingConstantLayoutControlItem");
            this.averagingConstantLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.averagingConstantLayoutControlItem.Name = "averagingConstantLayoutControlItem";
            this.averagingConstantLayoutControlItem.Size = new System.Drawing.Size(338, 24);
            this.averagingConstantLayoutControlItem.TextSize = new System.Drawing.Size(94, 13);
            // 
            // propertyInputListBoxControl
            // 
            resources.ApplyResources(this.propertyInputListBoxControl, "propertyInputListBoxControl");
            this.propertyInputListBoxControl.Name = "propertyInputListBoxControl";
            this.propertyInputListBoxControl.SelectedIndexChanged += new System.EventHandler(this.OnPropertyInputListBoxControlSelectedIndexChanged);
            this.propertyInputListBoxControl.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.propertyInputListBoxControl_DrawItem);
            // 
            // IoPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "IoPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputEnabledLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bytesAvailableTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.averagingConstantSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.highLevelSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bytesAvailableLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.highLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.averagingConstantLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputListBoxControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
