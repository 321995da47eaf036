using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using tavl.Properties;
using Telleza.Common;

namespace tavl.FM4Configuration.FM11
{
    /// <summary>
    /// Data grid view control for displaying (configuring) users get mapped data source.
    /// </summary>
    public class IoPanel : ConfigurationPanel
    {
        /// <summary>
        /// ComboBox index of On range exit event.
        /// </summary>
        private const int GeneventOnrangeexit = 0;

        /// <summary>
        /// ComboBox index of On range entrance event.
        /// </summary>
        private const int GeneventOnrangeentrance = 1;

        /// <summary>
        /// ComboBox index of On both event.
        /// </summary>
        private const int GeneventOnboth = 2;

        /// <summary>
        /// ComboBox index of Monitoring event.
        /// </summary>
        private const int GeneventMonitoring = 3;

        /// <summary>
        /// ComboBox index of Hysteresis event.
        /// </summary>
        private const int GeneventHysteresis = 4;

        /// <summary>
        /// ComboBox index of On change event.
        /// </summary>
        private const int GeneventOnchange = 5;

        /// <summary>
        /// Value indicating, that property is not enabled.
        /// </summary>
        private const int IoPropertyDisabledId = 0;

        /// <summary>
        /// Minimum amount of offset between two start address ig (same) FM11 IO properties.
        /// </summary>
        private const int IoRangeOffset = 10;

        /// <summary>
        /// Main index DataTable column that holds IO properties.
        /// </summary>
        private const string IoPropertyIndexName = "IOProperty";

        /// <summary>
        /// Property name, that is <c> true </c> for extended property mapping (<b> extra IO properties </b>) list.
        /// </summary>
        private const string IoSelectPropName = "IOFlag";

        /// <summary>
        /// Property name, that is <c> priority </c> for extended property mapping (<b> extra IO properties </b>) list.
        /// </summary>
        private const string IoPriorityPropName = "IOPriority";

        /// <summary>
        /// Property name, that is <c> high level </c> for extended property mapping (<b> extra IO properties </b>) list.
        /// </summary>
        private const string IoHighLevelPropName = "IOHighLevel";

        /// <summary>
        /// Property name, that is <c> low level </c> for extended property mapping (<b> extra IO properties </b>) list.
        /// </summary>
        private const string IoLowLevelPropName = "IOLowLevel";
        
        /// <summary>
        /// Property name, that is <c> operand </c> (generate event) for extended property mapping (<b> extra IO properties </b>) list.
        /// </summary>
        private const string IoOperandPropName = "IOOperand";

        /// <summary>
        /// Property name, that is <c> averaging constant </c> for extended property mapping (<b> extra IO properties </b>) list.
        /// </summary>
        private const string IoAvgPropName = "IOAVGCounter";
        
        /// <summary>
        /// Size of vary first part (of all IO fields) of configuration fields (in datagrid).
        /// </summary>
        private const int PrefixSizeIoElements = 44;
        
        /// <summary>
        /// <c>IOFlag</c> or <c>IOPriority</c> (depends on <see cref="_modification"/>).
        /// This field value is initializes in comstructor <see cref="IoPanel"/>.
        /// </summary>
        /// <value>
        /// Value by <see cref="_modification"/>, used as property name and field.
        /// </value>
        private string _ioSelectPropName;

        /// <summary>
        /// In respect to this record is offset (added to IO RecordId "beginning") is <see cref="_ioSelectPropName"/>.
        /// </summary>
        private int _ioSelectPropIdOffset;

        /// <summary>
        /// In respect to this record is offset (added to IO RecordId "beginning") is <see cref="IoPriorityPropName"/>.
        /// </summary>
        private int _ioPriorityPropIdOffset;

        /// <summary>
        /// In respect to this record is offset (added to IO RecordId "beginning") is <see cref="IoHighLevelPropName"/>.
        /// </summary>
        private int _ioHighLevelPropIdOffset;

        /// <summary>
        /// In respect to this record is offset (added to IO RecordId "beginning") is <see cref="IoLowLevelPropName"/>.
        /// </summary>
        private int _ioLowLevelPropIdOffset;

        /// <summary>
        /// In respect to this record is offset (added to IO RecordId "beginning") is <see cref="IoOperandPropName"/>.
        /// </summary>
        private int _ioOperandPropIdOffset;

        /// <summary>
        /// In respect to this record is offset (added to IO RecordId "beginning") is <see cref="IoAvgPropName"/>.
        /// </summary>
        private int _ioAvgPropIdOffset;
        
        /// <summary>
        /// This list holds specific values for <see cref="_modification"/> "IoPriority" field.
        /// </summary>
        private List<KeyValuePair<int, string>> _priority;

        /// <summary>
        /// List generation event for this panel.
        /// </summary>
        private readonly List<KeyValuePair<int, string>> _operands = new List<KeyValuePair<int, string>>();

        #region Field initializer
            /// <summary>
            /// Used in <see cref="SetDataEx"/>.
            /// </summary>
            /// <value>
            /// Current table name we are searching for.
            /// </value>
            private string _findTableWithName = "";

            /// <summary>
            /// UI binding source.
            /// </summary>
            public BindingSource BindingSource { get; set; }

            /// <summary>
            /// Refreshes the enabled (CAN) dropdown list filter when events view is assigned.
            /// </summary>
            public DataView EventsView
            {
                set
                {
                    this.propertyInputGridLookUpEdit_EditValueChanged(null, EventArgs.Empty);
                }
            }

            /// <summary>
            /// Holds array of byte sizes by IO index.
            /// </summary>
            /// <c>
            /// int[] ioSizes = [ioIndex] = size;
            /// </c>
            private readonly int[] _ioSizes;

            /// <summary>
            /// FM11 modification. Used in <see cref="SetFieldsByModification"/>.
            /// </summary>
            private readonly Fm11Modification _modification;

            /// <summary>
            /// Temporary 'table'. Used in <see cref="CreateNewBindingSource"/>.
            /// </summary>
            private readonly DataTable _tempDataTable;

            /// <summary>
            /// Data source ('table') of data sources.
            /// </summary>
            private DataView _dataSourceView;

            /// <summary>
            /// Data source ('table') for <b> IoProperty </b> list.
            /// </summary>
            private DataView _ioPropertyMappingView;

            /// <summary>
            /// Data source ('table') for <b> CAN input enabled </b> (in terms of data source) feature.
            /// </summary>
            private DataView _canInputMappingView;

            /// <summary>
            /// Controls, which are enabled when CAN property is enabled.
            /// </summary>
            private List<Control> _ioPropertyDependentControls;

            /// <summary>
            /// Used to draw <b> ListBox </b> item looks e.t.c.
            /// </summary>
            private readonly Font _dataSourceFont;

            /// <summary> Caches record id's we will need: e.g. "IoPropId". </summary>
            private readonly ParameterIdFetcher _idFetcher;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="IoPanel"/> class.
        /// </summary>
        /// <param name="modification">The FM11 modification.</param>
        public IoPanel(Fm11Modification modification)
        {
            InitializeComponent();
            _modification = modification;
            // This must run before the lookups and the temp table are set up, because it assigns
            // _priority, _ioSelectPropName and the offsets that they read.
            SetFieldsByModification();
            
            _idFetcher = new ParameterIdFetcher(modification);
            
            // Each modification has its own size table, indexed by IO index, and GetUsedByteCount
            // reads it; an index past the end of the table throws there and is caught.
            if (modification == Fm11Modification.Fm11Yx
                || modification == Fm11Modification.Fm11YxPriority) {
	            _ioSizes = Fm11YxIoElementSizes;
	        } else if (modification == Fm11Modification.Fm110114Xx) {
				_ioSizes = Fm110114XxIoElementSizes;
			} else {
                _ioSizes = IoElementSizes;
	        }
            
            #region Create IO Property List boldFont
                Font baseFont = this.propertyInputListBoxControl.Appearance.Font;
                this._dataSourceFont = new System.Drawing.Font(baseFont.FontFamily, baseFont.Size, FontStyle.Bold);
            #endregion
            
            #region AplicationDataInitialization
                // The enable lookup is forced to create its handle here so that the data binding
                // and the DataSource assignments made later act on a live control.
                if (!this.propertyInputEnabledLookUpEdit.Created)
                {
                    this.propertyInputEnabledLookUpEdit.CreateControl();
                }

                this.lowLevelSpinEdit.Properties.Increment = 0.001M;
                this.lowLevelSpinEdit.Value = 0;
                this.highLevelSpinEdit.Properties.Increment = 0.001M;
                this.highLevelSpinEdit.Value = 0;

                _operands.Add(new KeyValuePair<int, string>(GeneventOnrangeexit, Resources.OnRangeExit));
                _operands.Add(new KeyValuePair<int, string>(GeneventOnrangeentrance, Resources.OnRangeEntrance));
                _operands.Add(new KeyValuePair<int, string>(GeneventOnboth, Resources.OnBoth));
                _operands.Add(new KeyValuePair<int, string>(GeneventMonitoring, Resources.Monitoring));
                _operands.Add(new KeyValuePair<int, string>(GeneventHysteresis, Resources.Hysteresis));
                _operands.Add(new KeyValuePair<int, string>(GeneventOnchange, Resources.OnChange));


                this.priorityLookUpEdit.Properties.DisplayMember = "Value";
                this.priorityLookUpEdit.Properties.ValueMember = "Key";
                // _priority is already filled by SetFieldsByModification, so the list matches the
                // modification.
                this.priorityLookUpEdit.Properties.DataSource = this._priority;

                this.priorityLookUpEdit.Properties.ShowHeader = false;

                this.generateEventLookUpEdit.Properties.DisplayMember = "Value";
                this.generateEventLookUpEdit.Properties.ValueMember = "Key";
                this.generateEventLookUpEdit.Properties.DataSource = this._operands;
                this.generateEventLookUpEdit.Properties.ShowHeader = false;
            #endregion

            // Create a new DataTable to hold a table.
            _tempDataTable = new DataTable { Locale = CultureInfo.InvariantCulture };

            _tempDataTable.Columns.Add(IoPropertyIndexName, typeof(int));
            
            // The enable column exists only when there is a separate enable field; in priority
            // mode, _ioSelectPropName names the priority column added below.
            if (this._ioSelectPropIdOffset > -1) {
                _tempDataTable.Columns.Add(this._ioSelectPropName,   typeof(string));
            }

            _tempDataTable.Columns.Add(IoPriorityPropName,  typeof(string));
            _tempDataTable.Columns.Add(IoHighLevelPropName, typeof(decimal));
            _tempDataTable.Columns.Add(IoLowLevelPropName,  typeof(decimal));
            _tempDataTable.Columns.Add(IoOperandPropName,   typeof(string));
            _tempDataTable.Columns.Add(IoAvgPropName,       typeof(string));
        }

        /// <summary>
        /// Transfers the data from the merged DataTable instances to the SpecificConfigurationValues collection.
        /// </summary>
        public override void PullData() {
            base.PullData();
            // With no configuration values or no rows built yet there is nothing to write back,
            // and the stored parameters stay unchanged.
            if (!IsConfigurationValuesAvailable || BindingSource == null) {
                return;
            }

            // EndEdit commits a pending edit from the bound controls, so the loop reads the values
            // the user last entered.
            this.BindingSource.EndEdit();
            foreach (DataRowView mappedProperty in BindingSource.List)
            {
                int ioIndex = Convert.ToInt32(mappedProperty[IoPropertyIndexName]);
                int ioPropId = this.GetIoPropId(ioIndex);

                int ioSelect             = ioPropId + this._ioSelectPropIdOffset;
                int ioPriority           = ioPropId + this._ioPriorityPropIdOffset;
                int ioHighLevel          = ioPropId + this._ioHighLevelPropIdOffset;
                int ioLowLevel           = ioPropId + this._ioLowLevelPropIdOffset;
                int ioOperand            = ioPropId + this._ioOperandPropIdOffset;
                int ioAveragingConstant  = ioPropId + this._ioAvgPropIdOffset;

                // In priority mode the select offset is -1 and there is no separate enable
                // field, so only the priority column is written.
                if (this._ioSelectPropIdOffset > -1)
                {
                    this.SetCurrentStatusParameterValue(ioSelect, mappedProperty[this._ioSelectPropName], ConfigurationParameterCategory.IoElements);
                }
                this.SetCurrentStatusParameterValue(ioPriority, mappedProperty[IoPriorityPropName], ConfigurationParameterCategory.IoElements);

                // Levels are written with the invariant culture so the stored text always uses a
                // dot as the decimal separator, whatever the user's locale.
                this.SetCurrentStatusParameterValue(ioHighLevel, ((decimal)mappedProperty[IoHighLevelPropName]).ToString(CultureInfo.InvariantCulture), ConfigurationParameterCategory.IoElements);
                this.SetCurrentStatusParameterValue(ioLowLevel, ((decimal)mappedProperty[IoLowLevelPropName]).ToString(CultureInfo.InvariantCulture), ConfigurationParameterCategory.IoElements);
                this.SetCurrentStatusParameterValue(ioOperand, mappedProperty[IoOperandPropName], ConfigurationParameterCategory.IoElements);
                this.SetCurrentStatusParameterValue(ioAveragingConstant, mappedProperty[IoAvgPropName], ConfigurationParameterCategory.IoElements);
            }
        }

        /// <summary>
        /// Sets the original data.
        /// </summary>
        /// <param name="dataTables">A string array, containing appropriate table names for each dataTable.</param>
        public override void SetDataEx(DataTable[] dataTables)
        {
            base.SetDataEx(dataTables);

            // TableNameIs reads this field, so it must be set before each FindIndex call.
            _findTableWithName = "DATASOURCE";

            int dataSourceTableIndex = Array.FindIndex(dataTables, TableNameIs);

            // When no DATASOURCE table is present, _dataSourceView stays as it was, and the filter
            // and unit lookups that use it either skip their work or depend on an earlier value.
            if (dataSourceTableIndex != -1)
            {
                this._dataSourceView = new DataView(dataTables[dataSourceTableIndex], String.Empty, "SourceNameId", DataViewRowState.CurrentRows);
            }
            
            _findTableWithName = "FM11IOPROPERTYMAPPING";
            int inputMappingTableIndex = Array.FindIndex(dataTables, TableNameIs);
            
            if (inputMappingTableIndex != -1)
            {
                // The mapping table is copied so that adding the Mapped column does not change the
                // caller's table.
                var dt = dataTables[inputMappingTableIndex].Copy();
                dt.Columns.Add("Mapped", typeof(bool));
                foreach (DataRow row in dt.Rows)
                {
                    row["Mapped"] = true;
                }

                this._ioPropertyMappingView = new DataView(dt, String.Empty, IoPropertyIndexName, DataViewRowState.CurrentRows);

                // This runs after the view is built so that the list shows data source names
                // instead of the raw mapping names.
                ReplaceNameWithDataSourceName(this._dataSourceView, this._ioPropertyMappingView);

                this.propertyInputListBoxControl.DisplayMember = "Name";
                this.propertyInputListBoxControl.ValueMember = IoPropertyIndexName;
                this.propertyInputListBoxControl.DataSource = this._ioPropertyMappingView;
            }

            {
                // Only the fixed Disabled (0) and Enabled (1) choices are offered; both have
                // DataSourceNameId -1, so FormatCanInputFilter never filters them out.
                DataTable dt = new DataTable { Locale = CultureInfo.InvariantCulture };

                dt.Columns.Add("CANInput", typeof(int));
                dt.Columns.Add("DataSourceNameId", typeof(int));
                dt.Columns.Add("Name", typeof(string));
                DataRow r = dt.NewRow();

                r["CANInput"] = 0;
                r["DataSourceNameId"] = -1;
                r["Name"] = Resources.Disabled;
                dt.Rows.InsertAt(r, 0);

                r = dt.NewRow();
                r["CANInput"] = 1;
                r["DataSourceNameId"] = -1;
                r["Name"] = Resources.EnabledDefault;
                dt.Rows.InsertAt(r, 1);

                this._canInputMappingView = new DataView(dt, String.Empty, "CANInput", DataViewRowState.CurrentRows);

                ClearBindings(this.propertyInputEnabledLookUpEdit);
                this.propertyInputEnabledLookUpEdit.Properties.DisplayMember = "Name";
                this.propertyInputEnabledLookUpEdit.Properties.ValueMember = "CANInput";
                this.propertyInputEnabledLookUpEdit.Properties.DataSource = this._canInputMappingView;

                this.ReCreatePropertyEnableBinding();
            }
        }

        /// <summary>
        /// Gets the bytes used by current expanded property UI mapping state.
        /// This includes only information mapped by user to smart card, that is unaccuared by configuration.
        /// </summary>
        public override int GetUsedByteCount()
        {
            if (this.BindingSource == null)
            {
                // With no rows yet, only the fixed 44-byte prefix is counted.
                return PrefixSizeIoElements;
            }

            int usedBytes;
            try
            {
                int bytesSum = 0;
                foreach (DataRowView mappedProperty in this.BindingSource.List)
                {
                    int ioSelect;
                    // Only rows whose enable or priority value parses to a number above zero add
                    // their element size; for example, enabled inputs of sizes 2, 3 and 5 give 44
                    // + 10 = 54.
                    if (Int32.TryParse(mappedProperty[this._ioSelectPropName].ToString(), out ioSelect)
                        && ioSelect > 0)
                    {
                        bytesSum += this._ioSizes[Convert.ToInt32(mappedProperty[IoPropertyIndexName])];
                    }
                }

                // IO Elements size
                usedBytes = bytesSum + PrefixSizeIoElements;
            }
            catch
            {
                usedBytes = PrefixSizeIoElements;
            }

            return usedBytes;
        }

        /// <summary>
        /// Sets the data binding properties.
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();
            
            // Old bindings are cleared first, so that none of them moves a value any more: the binding
            // source is rebuilt below and the old bindings would point at the replaced one.
            ClearBindings(this.propertyInputEnabledLookUpEdit, this.priorityLookUpEdit, this.highLevelSpinEdit,
                this.lowLevelSpinEdit, this.generateEventLookUpEdit, this.averagingConstantSpinEdit);

            // When any stored parameter is missing, the source is not rebuilt and the controls
            // stay unbound, but the byte count is still refreshed below.
            if (this.CreateNewBindingSource()) {
                if (this._ioSelectPropIdOffset > -1)
                {
                    Binding propertyInputBinding = new Binding("EditValue", this.BindingSource, this._ioSelectPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                    propertyInputBinding.Format += this.ComboboxBinding_Format;
                    propertyInputBinding.Parse += this.ComboboxBinding_Parse;
                    this.propertyInputEnabledLookUpEdit.DataBindings.Add(propertyInputBinding);
                }

                Binding priorityBinding = new Binding("EditValue", this.BindingSource, IoPriorityPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                priorityBinding.Parse  += this.ComboboxBinding_Parse;
                priorityBinding.Format += this.ComboboxBinding_Format;
                this.priorityLookUpEdit.DataBindings.Add(priorityBinding);

                Binding highLevelBinding = new Binding("Value", this.BindingSource, IoHighLevelPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                this.highLevelSpinEdit.DataBindings.Add(highLevelBinding);

                Binding lowLevelBinding = new Binding("Value", this.BindingSource, IoLowLevelPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                this.lowLevelSpinEdit.DataBindings.Add(lowLevelBinding);

                Binding operandBinding = new Binding("EditValue", this.BindingSource, IoOperandPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                operandBinding.Parse += this.ComboboxBinding_Parse;
                operandBinding.Format += this.ComboboxBinding_Format;
                this.generateEventLookUpEdit.DataBindings.Add(operandBinding);
                
                Binding avgCounterBinding = new Binding("Value", this.BindingSource, IoAvgPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                this.averagingConstantSpinEdit.DataBindings.Add(avgCounterBinding);
                
                // This is called directly to apply the enable filter and reset an enable value
                // that no longer matches any entry, now that the new binding source exists.
                this.propertyInputGridLookUpEdit_EditValueChanged(null, EventArgs.Empty);
                // Run by hand so the new binding position matches the input already selected.
                this.propertyInputListBoxControl_SelectedIndexChanged(null, EventArgs.Empty);
            }

            this.UpdateBytesUsed();
        }

        /// <summary>
        /// Handles the EditValueChanged event of the propertyInputGridLookUpEdit control.
        /// Updates the filter for Enabled (CAN) dropdown list.
        /// </summary>
        /// <param name="sender">The <see cref="DevExpress.XtraEditors.LookUpEdit"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void propertyInputGridLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (this._canInputMappingView != null)
            {
                // The filter is cleared first so that the lookup sees every row before the new
                // filter applies.
                this._canInputMappingView.RowFilter = null;
                
                // Filters enabled property to only predefined and selected proerty enabled.
                this._canInputMappingView.RowFilter = this.FormatCanInputFilter();
                this.ReCreatePropertyEnableBinding();

                LookUpEdit enableEdit = this._ioSelectPropIdOffset > -1
                    ? this.propertyInputEnabledLookUpEdit
                    : this.priorityLookUpEdit;
                // When the current value matches no visible entry, the row is reset to 0 so it is
                // treated as disabled and is no longer counted in the bytes used.
                if (this.BindingSource != null && enableEdit.ItemIndex == -1)
                {
                    DataRowView currentRow = this.BindingSource.Current as DataRowView;
                    if (currentRow != null)
                    {
                        currentRow[this._ioSelectPropName] = 0;
                        this.BindingSource.EndEdit();
                    }
                }

                // The editor is locked when its list holds exactly one choice, because the user
                // has nothing to pick.
                enableEdit.Enabled = ((IList)enableEdit.Properties.DataSource).Count != 1;
            }

            this.UpdateBytesUsed();
        }

        /// <summary>
        /// Handles the EditValueChanged event of the enabledLookUpEdit control.
        /// Updates the visibility of control, that are bind with selected (enabled) property.
        /// </summary>
        /// <param name="sender">The <see cref="DevExpress.XtraEditors.LookUpEdit"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void enabledLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            LookUpEdit editor = (LookUpEdit)sender;
            // EditValue is unboxed straight to int; a null or non-int value throws here.
            int value = (int)editor.EditValue;

            switch (value)
            {
                case IoPropertyDisabledId:
                    this.EnableIoPropertyDependentControls(false);
                    break;
                default:
                    this.EnableIoPropertyDependentControls(true);
                    break;
            }

            this.UpdateBytesUsed();
        }

        /// <summary>
        /// Handles the DrawItem event of the propertyInputListBoxControl control.
        /// Used for drawing Mapped and Enabled items bold and displaying units.
        /// </summary>
        /// <param name="sender">The <see cref="DevExpress.XtraEditors.ListBoxControl"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.ListBoxDrawItemEventArgs"/> instance containing the event data.</param>
        private void propertyInputListBoxControl_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            DataView inputOptions = this.propertyInputListBoxControl.DataSource as DataView;
            if (inputOptions == null)
            {
                e.Handled = true;
                return;
            }
            
            try
            {
                // The list and BindingSource rows are matched by position, since both come from
                // the same mapping view in the same order.
                DataRowView currentItem = inputOptions[e.Index];
                bool mapped = currentItem["Mapped"] != DBNull.Value && Convert.ToBoolean(currentItem["Mapped"]);

                // Mapped properties are drawn bold
                Font f = mapped ? this._dataSourceFont : e.Appearance.Font;
                String displayName = currentItem["Name"].ToString();

                // Display source units for enabled properties
                if (this.BindingSource != null)
                {
                    string units = this.GetSelectedPropertyUnits((int)currentItem["DataSourceNameId"]);

                    DataRowView currentMapping = (DataRowView)this.BindingSource[e.Index];
                    int currentMappingEnabled = Convert.ToInt32(currentMapping[this._ioSelectPropName], NumberFormatInfo.InvariantInfo);

                    // Units are added to the name in both cases; the "Enabled" prefix appears only
                    // when the value is exactly 1, so with priority values of 2 or 3 the text is
                    // left with no units.
                    if (currentMappingEnabled == 0 || !mapped)
                    {
                        // Data source property is not mapped or not enabled
                        displayName = String.Format("{0}{1}", displayName,
                            String.IsNullOrEmpty(units) ? String.Empty : String.Format(" ({0})", units));
                    }
                    else if (currentMappingEnabled == 1)
                    {
                        // Data source property is mapped and is enabled
                        displayName = String.Format("({0}) - {1}{2}", Resources.Enabled, displayName,
                            String.IsNullOrEmpty(units) ? String.Empty : String.Format(" ({0})", units));
                    }
                }

                // Select item colors
                if ((e.State & DrawItemState.Selected) != 0)
                {
                    e.Cache.FillRectangle(new SolidBrush(Color.RoyalBlue), e.Bounds);
                    e.Cache.DrawString(displayName, f, new SolidBrush(Color.White), e.Bounds, e.Appearance.GetStringFormat());
                    e.Handled = true;
                }
                else
                {
                    e.Cache.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                    e.Cache.DrawString(displayName, f, new SolidBrush(Color.Black), e.Bounds, e.Appearance.GetStringFormat());
                    e.Handled = true;
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Handles the VisibleChanged event of the IOPanel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void IOPanel_VisibleChanged(object sender, EventArgs e)
        {
            this.UpdateBytesUsed();
        }

        /// <summary>
        /// Handles the ParentChanged event of the IOPanel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void IOPanel_ParentChanged(object sender, EventArgs e)
        {
            this.UpdateBytesUsed();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the propertyInputListBoxControl control.
        /// Sets ConfigurationPanel bindingSource's current row (the selected row) to match the selected row in gridLookUpEdit grid.
        /// </summary>
        /// <param name="sender">The <see cref="DevExpress.XtraEditors.ListBoxControl"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void propertyInputListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.propertyInputListBoxControl.SelectedItem == null)
            {
                return;
            }

            int rowIndex = this.propertyInputListBoxControl.SelectedIndex;
            // The list and BindingSource are matched by index, so a selection past the last row
            // does not move the position.
            if (this.BindingSource != null && rowIndex < this.BindingSource.Count)
            {
                this.BindingSource.Position = rowIndex;
                
                DataView inputOptions = this.propertyInputListBoxControl.DataSource as DataView;
                if (inputOptions == null)
                {
                    return;
                }

                string units = this.GetSelectedPropertyUnits((int)inputOptions[rowIndex]["DataSourceNameId"]);
                this.labelControlLowLevel.Text = units;
                this.labelControlHighLevel.Text = units;
                this.UpdateBytesUsed();
            }
        }

        /// <summary>
        /// Tells whether t name euqls with predefined string.
        /// </summary>
        /// <param name="t">The specified DataTable.</param>
        /// <returns>Tthe table name is equal or not.</returns>
        private bool TableNameIs(DataTable t)
        {
            if (t == null)
            {
                return false;
            }

            // The match ignores case, so both "DataSource" and "DATASOURCE" are found.
            return t.TableName.Equals(this._findTableWithName, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Creates a new binding source.
        /// </summary>
        /// <returns>Returns <c>bool</c> value indicating, that <see cref="BindingSource"/> is recreated.</returns>
        private bool CreateNewBindingSource()
        {
            if (this._ioPropertyMappingView == null)
            {
                return false;
            }

            // The old source is dropped before the table is refilled, so nothing stays bound to
            // rows while they are cleared.
            this.BindingSource = null;

            // Clear the data table, but keep table).
            this._tempDataTable.Clear();

            foreach (DataRowView mappedPropertyInfo in this._ioPropertyMappingView)
            {
                int ioIndex = Convert.ToInt32(mappedPropertyInfo[IoPropertyIndexName]);
                int ioPropId = this.GetIoPropId(ioIndex);

                DataRow newRow = this._tempDataTable.NewRow();

                newRow[IoPropertyIndexName] = ioIndex;

                if (this._ioSelectPropIdOffset > -1) {
                    object ioSelect = this.GetCurrentStatusParameterValue(ioPropId + this._ioSelectPropIdOffset, ConfigurationParameterCategory.IoElements);
                    // A missing parameter stops the build with the table only partly filled, and
                    // BindingSource is left null.
                    if (ioSelect == null) return false;

                    newRow[this._ioSelectPropName] = ioSelect;

                    // Rows marked unmapped are stored as disabled (0); every row is marked true in
                    // SetDataEx, so here the stored value is kept.
                    newRow[this._ioSelectPropName] = (bool)mappedPropertyInfo["Mapped"] ? ioSelect : 0;
                }
                
                object value = this.GetCurrentStatusParameterValue(ioPropId + this._ioPriorityPropIdOffset, ConfigurationParameterCategory.IoElements);
                if (value == null) return false;
                newRow[IoPriorityPropName] = value;

                value = this.GetCurrentStatusParameterValue(ioPropId + this._ioHighLevelPropIdOffset, ConfigurationParameterCategory.IoElements);
                if (value == null) return false;
                // Levels are converted with the invariant culture to match how PullData writes
                // them back.
                newRow[IoHighLevelPropName] = Convert.ToDecimal(value, CultureInfo.InvariantCulture);

                value = this.GetCurrentStatusParameterValue(ioPropId + this._ioLowLevelPropIdOffset, ConfigurationParameterCategory.IoElements);
                if (value == null) return false;
                newRow[IoLowLevelPropName] = Convert.ToDecimal(value, CultureInfo.InvariantCulture);

                value = this.GetCurrentStatusParameterValue(ioPropId + this._ioOperandPropIdOffset, ConfigurationParameterCategory.IoElements);
                if (value == null) return false;
                newRow[IoOperandPropName] = value;

                value = this.GetCurrentStatusParameterValue(ioPropId + this._ioAvgPropIdOffset, ConfigurationParameterCategory.IoElements);
                if (value == null) return false;
                newRow[IoAvgPropName] = value;

                this._tempDataTable.Rows.Add(newRow);
            }
            
            // results in accepting changes.
            this.BindingSource = new BindingSource(this._tempDataTable, String.Empty);
            return true;
        }
        
        /// <summary>
        /// Formats the CAN input filter.
        /// </summary>
        /// <returns>Formated filter string.</returns>
        private string FormatCanInputFilter()
        {
            // Returning null leaves the view with no filter at all.
            if (this._dataSourceView == null)
            {
                return null;
            }

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < this._canInputMappingView.Count; i++)
            {
                DataRowView dataValue = this._canInputMappingView[i];
                int dsToken = (int)dataValue["DataSourceNameId"];
                // Entries that point at a data source missing from the DATASOURCE view are
                // filtered out with "CANInput <> n" terms joined by AND.
                if (dsToken != -1 && this._dataSourceView.Find(dsToken) == -1)
                {
                    int selectedValue = (int)dataValue["CANInput"];
                    if (sb.ToString().Length > 0)
                    {
                        sb.Append(" AND ");
                    }

                    sb.Append("CANInput <> ").Append(selectedValue);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Re-creates data binding with propertyInputEnabledLookUpEdit. This is required to refresh control data.
        /// </summary>
        private void ReCreatePropertyEnableBinding()
        {
            if (this.BindingSource == null)
            {
                return;
            }

            // The binding is always rebuilt so the lookup reloads its value after a filter change;
            // it is attached only when a separate enable field exists.
            Binding propertyInputBinding = new Binding("EditValue", this.BindingSource, this._ioSelectPropName, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyInputBinding.Format += this.ComboboxBinding_Format;
            propertyInputBinding.Parse += this.ComboboxBinding_Parse;

            ClearBindings(this.propertyInputEnabledLookUpEdit);
            if (this._ioSelectPropIdOffset > -1)
            {
                this.propertyInputEnabledLookUpEdit.DataBindings.Add(propertyInputBinding);
            }
            
            // Refreshes the property list.
            this.propertyInputListBoxControl.Refresh();
        }

        /// <summary>
        /// Updates the bytes available.
        /// </summary>
        /// <param name="bytesAvailable">The bytes available.</param>
        public override void UpdateBytesAvailable(int bytesAvailable)
        {
            this.bytesAvailableTextBox.Text = bytesAvailable.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returned selected row source unit registration.
        /// </summary>
        /// <param name="sourceNameId">The index of source registration row we are seeking to find and use it's units.</param>
        /// <returns>The string representation of registration units.</returns>
        private string GetSelectedPropertyUnits(int sourceNameId)
        {
            DataView inputOptions = this.propertyInputListBoxControl.DataSource as DataView;
            if (inputOptions == null)
            {
                return string.Empty;
            }

            string selectedUnits = string.Empty;
            // A units value of "-" is skipped, so such sources show no units.
            DataRow fbInput = this._dataSourceView.Table.AsEnumerable()
                .FirstOrDefault(x => x.Field<int>("SourceNameId") == sourceNameId && x.Field<string> ("Units") != "-");

            if (fbInput != null)
            {
                selectedUnits = (string)fbInput["Units"];
            }

            return selectedUnits;
        }

        /// <summary>
        ///     Sets enabled state for all controls, that are linked to the enabled IO property.
        /// </summary>
        /// <param name="enable">
        /// <c> true </c> if controls (high level, low level e.t.c.) should be enabled, otherwise
        /// <c>false</c>.
        /// </param>
        private void EnableIoPropertyDependentControls(bool enable)
        {
            this._ioPropertyDependentControls.ForEach(c => { c.Enabled = enable; });
        }

        /// <summary>
        /// Sets fields (priority, _ioPropertyDependentControls) by modification.
        /// </summary>
        private void SetFieldsByModification()
        {
            this._ioPropertyDependentControls = new List<Control>
            {
                this.highLevelSpinEdit, this.lowLevelSpinEdit, 
                this.generateEventLookUpEdit, this.averagingConstantSpinEdit
            };

            switch (this._modification)
            {
                case Fm11Modification.Fm11YxPriority:

                    // In the priority modification there is no separate enable field, so the
                    // select offset is -1 and priority takes offset 0; every check of
                    // "_ioSelectPropIdOffset > -1" depends on this value.
                    this._ioSelectPropIdOffset   = -1;
                    this._ioPriorityPropIdOffset = 0;
                    this._ioHighLevelPropIdOffset= 1;
                    this._ioLowLevelPropIdOffset = 2;
                    this._ioOperandPropIdOffset  = 3;
                    this._ioAvgPropIdOffset      = 4;

                    this._priority = new List<KeyValuePair<int, string>>
                    {
                        new KeyValuePair<int, string>(0, Resources.Disable),
                        new KeyValuePair<int, string>(1, Resources.Low),
                        new KeyValuePair<int, string>(2, Resources.High),
                        new KeyValuePair<int, string>(3, Resources.Panic)
                    };

                    // The priority column doubles as the enable column here, so a priority of 0
                    // (Disable) is read everywhere as "not enabled", including the byte count and
                    // the list drawing.
                    this._ioSelectPropName = IoPriorityPropName;

                    // Disabling priority changes associated priority value disabled 
                    // (IN PRIOR FM STYLE WHERE IT BIND COMBOBOX INDEX OF ID.) and vise verse
                    this.propertyInputEnabledLookUpEdit.Visible = false;
                    // Only one of the two lookups may drive the dependent controls, so the handler
                    // is moved to the priority lookup and removed from the enable lookup, which
                    // InitializeComponent had already subscribed.
                    this.priorityLookUpEdit.EditValueChanged += this.enabledLookUpEdit_EditValueChanged;
                    this.propertyInputEnabledLookUpEdit.EditValueChanged -= this.enabledLookUpEdit_EditValueChanged;

                    break;
                default:

                    // In the other modifications the enable flag comes first and the other five
                    // fields follow it at offsets 1 to 5.
                    this._ioSelectPropIdOffset   = 0;
                    this._ioPriorityPropIdOffset = 1;
                    this._ioHighLevelPropIdOffset= 2;
                    this._ioLowLevelPropIdOffset = 3;
                    this._ioOperandPropIdOffset  = 4;
                    this._ioAvgPropIdOffset      = 5;
                    
                    this._ioSelectPropName = IoSelectPropName;
                    
                    this._priority = new List<KeyValuePair<int, string>>
                    {
                        new KeyValuePair<int, string>(0, Resources.Low),
                        new KeyValuePair<int, string>(1, Resources.High),
                        new KeyValuePair<int, string>(2, Resources.Panic)
                    };
                    // Priority is edited only when the IO is enabled here, so it joins the
                    // controls that are switched together with the enable flag.
                    this._ioPropertyDependentControls.Add(this.priorityLookUpEdit);

                    this.propertyInputEnabledLookUpEdit.Visible = true;
                    // This reverses the priority-mode wiring so the enable lookup stays the only
                    // editor that toggles the dependent controls.
                    this.priorityLookUpEdit.EditValueChanged -= this.enabledLookUpEdit_EditValueChanged;
                    this.propertyInputEnabledLookUpEdit.EditValueChanged += this.enabledLookUpEdit_EditValueChanged;

                    break;
            }
        }

        /// <summary>
        /// Gets the id of IO property, relatively using its accual id.
        /// </summary>
        /// <param name="ioIndex">Accual array index of current property, having CSD specified.</param>
        /// <returns>CSD specified index of that property.</returns>
        private int GetIoPropId(int ioIndex)
        {
            // Indexes below IoCount keep their own index as the offset from IoStart.
            int relativeId = ioIndex;
            Parameter propFirstParameter = Parameter.IoStart;

            // When the modification has no IoCount id, the count is treated as unlimited, so every
            // index stays in the first block starting at IoStart.
            var iocount = this._idFetcher.IdDictionary.ContainsKey(Parameter.IoCount)
                          ? this._idFetcher.GetId(Parameter.IoCount)
                          : int.MaxValue;
            
            // An index equal to the count is the first element of the second block, so its
            // relative id restarts at zero from IoStart2; for example, with a count of 20, index
            // 20 maps to IoStart2 and index 23 maps to IoStart2 + 30.
            if (iocount == ioIndex)
            {
                relativeId = 0;
                propFirstParameter = Parameter.IoStart2;
            }
            else if (ioIndex > iocount)
            {
                propFirstParameter = Parameter.IoStart2;
                relativeId = ioIndex - iocount;
            }
            
            // The property id is the block start plus ten ids per IO index; for example, with
            // IoStart at 100 and no IoCount entry, index 3 maps to 100 + 3 * 10 = 130, and the six
            // fields of that IO sit at 130 to 135 depending on the offsets.
            return this._idFetcher.GetId(propFirstParameter) + relativeId * IoRangeOffset;
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> if db dispose.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        
        #region IO Property element sizes

        /// <summary>
        /// Byte sizes of fm11 IO property <c> index/id </c> (array index) array.
        /// </summary>
        private static readonly int[] IoElementSizes = 
        {
            2, 2, 2, 3, 2, 2, 3, 3, 3, 2, 2,
            5, 5, 3, 9, 2, 2, 2, 3, 3, 5, 3, 3,
            2, 3, 0, 0, 0, 0
        };

        /// <summary>
        /// Byte sizes of fm11 IO property <c> index/id </c> (array index) array.
        /// </summary>
        /// <value>FM11 YX modyfications.</value>
        private static readonly int[] Fm11YxIoElementSizes = 
        {
            2, 2, 2, 2, 3, 3, 2, 2, 3, 3, 3, 2, 
            2, 5, 5, 3, 9, 2, 2, 2, 3, 3, 5, 3, 3,
            2, 0, 0, 0
        };
        
        /// <summary>
        /// Byte sizes of fm11 IO property <c> index/id </c> (array index) array.
        /// </summary>
        private static readonly int[] Fm110114XxIoElementSizes = 
        {
            2, 2, 2, 3, 2, 2, 3, 3, 3, 2, 
            2, 5, 5, 3, 9, 2, 2, 2, 3, 3, 
            5, 2, 3, 3, 3, 2, 0, 0, 0
        };
        
        #endregion IO Property element sizes
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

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
        private DevExpress.XtraEditors.LookUpEdit propertyInputEnabledLookUpEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControlLowLevel;
        private DevExpress.XtraEditors.LabelControl labelControlHighLevel;
        private DevExpress.XtraEditors.ListBoxControl propertyInputListBoxControl;
        
        /// <summary>
        /// Initializes component.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (IoPanel));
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
            this.propertyInputListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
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
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Controls.Add(this.propertyInputListBoxControl);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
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
            // priorityLookUpEdit
            // 
            resources.ApplyResources(this.priorityLookUpEdit, "priorityLookUpEdit");
            this.priorityLookUpEdit.Name = "priorityLookUpEdit";
            this.priorityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("priorityLookUpEdit.Properties.Buttons"))))});
            this.priorityLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("priorityLookUpEdit.Properties.Columns"), resources.GetString("priorityLookUpEdit.Properties.Columns1"))});
            // 
            // generateEventLookUpEdit
            // 
            resources.ApplyResources(this.generateEventLookUpEdit, "generateEventLookUpEdit");
            this.generateEventLookUpEdit.Name = "generateEventLookUpEdit";
            this.generateEventLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("generateEventLookUpEdit.Properties.Buttons"))))});
            this.generateEventLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("generateEventLookUpEdit.Properties.Columns"), resources.GetString("generateEventLookUpEdit.Properties.Columns1"))});
            // 
            // highLevelSpinEdit
            // 
            resources.ApplyResources(this.highLevelSpinEdit, "highLevelSpinEdit");
            this.highLevelSpinEdit.Name = "highLevelSpinEdit";
            this.highLevelSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.highLevelSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.highLevelSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.highLevelSpinEdit.Properties.MaxValue = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.highLevelSpinEdit.Properties.MinValue = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            -2147483648});
            // 
            // lowLevelSpinEdit
            // 
            resources.ApplyResources(this.lowLevelSpinEdit, "lowLevelSpinEdit");
            this.lowLevelSpinEdit.Name = "lowLevelSpinEdit";
            this.lowLevelSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.lowLevelSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lowLevelSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.lowLevelSpinEdit.Properties.MaxValue = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.lowLevelSpinEdit.Properties.MinValue = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            -2147483648});
            // 
            // averagingConstantSpinEdit
            // 
            resources.ApplyResources(this.averagingConstantSpinEdit, "averagingConstantSpinEdit");
            this.averagingConstantSpinEdit.Name = "averagingConstantSpinEdit";
            this.averagingConstantSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.averagingConstantSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.averagingConstantSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.averagingConstantSpinEdit.Properties.MaxValue = new decimal(new int[] {
            2592000,
            0,
            0,
            0});
            this.averagingConstantSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // propertyInputEnabledLookUpEdit
            // 
            resources.ApplyResources(this.propertyInputEnabledLookUpEdit, "propertyInputEnabledLookUpEdit");
            this.propertyInputEnabledLookUpEdit.Name = "propertyInputEnabledLookUpEdit";
            this.propertyInputEnabledLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("propertyInputEnabledLookUpEdit.Properties.Buttons"))))});
            this.propertyInputEnabledLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("propertyInputEnabledLookUpEdit.Properties.Columns"), resources.GetString("propertyInputEnabledLookUpEdit.Properties.Columns1"))});
            this.propertyInputEnabledLookUpEdit.Properties.ShowHeader = false;
            this.propertyInputEnabledLookUpEdit.EditValueChanged += new System.EventHandler(this.enabledLookUpEdit_EditValueChanged);
            // 
            // tableLayoutPanel1
            // 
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
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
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
            // $this
            // 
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
            this.ResumeLayout(false);

        }

        #endregion
    }
}
