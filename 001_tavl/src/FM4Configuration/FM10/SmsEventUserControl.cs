/*
 * Edits per-event SMS alert settings, where each event has an enabled flag, a phone-number index
 * and a message text. SetDataEx copies an IO-property mapping table, appends fixed entries and
 * shows the result in the grid. SetDataBindings rebuilds _dataTable from status parameters stored
 * as "enabled,index,text" strings and binds the three editors to it through _bindingSource.
 * Focusing a grid row moves that binding source to the row's IOProperty value, and PullData writes
 * every row back in the same string format. The number lookup gets its list only when
 * RenewSmsNumbers runs.
 */
namespace tavl.FM4Configuration.FM10
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Builds on ConfigurationPanel, which supplies the status-parameter store, the _table field
    /// and the PullData, SetDataEx and SetDataBindings hooks overridden here.
    /// </summary>
    public class SmsEventUserControl : ConfigurationPanel
    {
        /// <summary>
        /// Column names of _dataTable; SmsAuthNumber is instead the display column of the number
        /// lookup's source table.
        /// </summary>
        private const string SmsEventIndexPropName = "EventIndex";
        private const string SmsEventEnablePropName = "SMSEventEnable";
        private const string SmsNumberIndexPropName = "SMSEventNumberIndex";
        private const string SmsTextPropName = "SMSEventText";
        private const string SmsAuthPhonePropName = "SmsAuthNumber";

        /// <summary>
        /// Event list.
        /// </summary>
        private readonly IList<int> _smsEventIdList;
        /// <summary>
        /// Owning form, read only for its SMS numbers table in RenewSmsNumbers.
        /// </summary>
        private readonly ConfigurationForm _configurationForm;
        /// <summary>
        /// Holds one row per id in _smsEventIdList, in list order; CreateNewBindingSource rebuilds
        /// it, PullData reads it, and _bindingSource.Position picks a row by its position here.
        /// </summary>
        private readonly DataTable _dataTable;
        /// <summary>
        /// Static, so every instance shares it; SetDataEx sets it just before each Array.FindIndex
        /// because the static predicate TableNameIs reads the wanted name from here.
        /// </summary>
        private static string _findTableWithName = string.Empty;

        /// <summary>
        /// The data source bining source.
        /// </summary>
        private BindingSource _bindingSource;

        /// <summary>
        /// Gets or sets the data source view.
        /// </summary>
        /// <value>The data source view.</value>
        private DataView _dataSourceView;

        /// <summary>
        /// Gets or sets the IO property mapping view.
        /// </summary>
        /// <value>The IO property mapping view.</value>
        private DataView _ioPropertyMappingView;

        /// <summary>
        /// Gets or sets the sms number binding source.
        /// </summary>
        /// <value>The sms number binding source.</value>
        private BindingSource _smsNumbersBiningSource;

        /// <summary>
        /// Creates the event id list, sets up the lookup columns and builds the empty four-column
        /// edit table; rows are added later by CreateNewBindingSource.
        /// </summary>
        public SmsEventUserControl(ConfigurationForm configurationForm)
        {
            InitializeComponent();
            _configurationForm = configurationForm;
            // Ids 100 through 149 from Range(100, 50), then 160, 161 and 162, for 53 in all, so
            // table positions 0–49 hold ids 100–149 and positions 50–52 hold 160–162.
            _smsEventIdList = Enumerable.Range(100, 50).Concat(new[] { 160, 161, 162 }).ToList();
            numberComboBox.Properties.DisplayMember = SmsAuthPhonePropName;
            numberComboBox.Properties.ValueMember = "Nr";
            numberComboBox.Properties.ShowHeader = false;
            numberComboBox.Properties.Columns.Add(new LookUpColumnInfo(SmsAuthPhonePropName));

            // Invariant locale, so string comparison and sorting in the table do not follow the
            // user's culture.
            _dataTable = new DataTable { Locale = CultureInfo.InvariantCulture };
            _dataTable.Columns.Add(SmsEventIndexPropName, typeof(int));
            _dataTable.Columns.Add(SmsEventEnablePropName, typeof(int));
            _dataTable.Columns.Add(SmsNumberIndexPropName, typeof(int));
            _dataTable.Columns.Add(SmsTextPropName, typeof(string));
        }

        /// <summary>
        /// Write-only; it only stores the view in _eventConfigurationDataView.
        /// </summary>
        public DataView EventsView
        {
            set
            {
                _eventConfigurationDataView = value;
            }
        }

        /// <summary>
        /// Pulls the data.
        /// </summary>
        public override void PullData()
        {
            base.PullData();

            // Nothing is written when the base table is missing or empty, or when no binding
            // source exists because SetDataBindings has not run or parsing failed.
            if (_table == null
                || (_table != null && _table.Rows.Count == 0)
                || _bindingSource == null)
            {
                return;
            }

            // Commits any edit still pending on the current row, so the last typed value is in
            // _dataTable before it is read.
            _bindingSource.EndEdit();

            for (var i = 0; i < _dataTable.Rows.Count; i++)
            {
                // Same layout that CreateNewBindingSource parses: enabled 1, number index 2 and
                // text "Door open" give "1,2,Door open". Commas inside the text survive, because
                // the parser takes everything after the second comma as text.
                var statusParameterValue = string.Format(
                    "{0},{1},{2}",
                    _dataTable.Rows[i][SmsEventEnablePropName],
                    _dataTable.Rows[i][SmsNumberIndexPropName],
                    _dataTable.Rows[i][SmsTextPropName]);

                this.SetCurrentStatusParameterValue(
                    (int)_dataTable.Rows[i][SmsEventIndexPropName],
                    statusParameterValue,
                    Telleza.Common.ConfigurationParameterCategory.SmsEvent);
            }
        }

        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="dataTables">The data tables.</param>
        public override void SetDataEx(DataTable[] dataTables)
        {
            base.SetDataEx(dataTables);

            // If no DATASOURCE table is present, _dataSourceView keeps whatever an earlier call
            // set.
            _findTableWithName = "DATASOURCE";
            var index = Array.FindIndex(dataTables, TableNameIs);
            if (index != -1)
            {
                _dataSourceView = new DataView(dataTables[index], string.Empty, "SourceNameId", DataViewRowState.CurrentRows);
            }

            // Ids for the appended rows start at 20; the last Add uses id without incrementing, so
            // the 33 rows get 20 through 52.
            var id = 20;
            _findTableWithName = "FM10IOPROPERTYMAPPING";
            index = Array.FindIndex(dataTables, TableNameIs);
            if (index != -1)
            {
                // Works on a copy, so the Mapped column and the rows added here leave the caller's
                // table unchanged.
                var copy = dataTables[index].Copy();
                copy.Columns.Add("Mapped", typeof(bool));

                // Values fill the copy's columns by position, so they must follow the copied
                // table's column order, with Mapped added last.
                copy.Rows.Add(id++, 8, "OBD Vehicle speed", true);
                copy.Rows.Add(id++, 6, "OBD Engine RPM", true);
                copy.Rows.Add(id++, 7, "OBD Throttle position", true);
                copy.Rows.Add(id++, 5, "OBD Engine coolant temperature", true);
                copy.Rows.Add(id++, 9, "OBD Fuel Level", true);
                copy.Rows.Add(id++, 10, "OBD Distance traveled with MIL on", true);
                copy.Rows.Add(id++, 98, "OBD Run time since engine start", true);
                copy.Rows.Add(id++, 90, "OBD Number of DTC", true);
                copy.Rows.Add(id++, 114, "OBD Average Fuel Consumption", true);
                copy.Rows.Add(id++, 91, "OBD Calculated engine load value", true);
                copy.Rows.Add(id++, 97, "OBD MAF air flow rate", true);
                copy.Rows.Add(id++, 106, "OBD Ambient air temperature", true);
                copy.Rows.Add(id++, 113, "OBD Engine fuel rate", true);
                copy.Rows.Add(id++, 103, "OBD Barometric pressure", true);
                copy.Rows.Add(id++, 92, "OBD Short term fuel trim", true);
                copy.Rows.Add(id++, 93, "OBD Fuel pressure", true);
                copy.Rows.Add(id++, 94, "OBD Intake manifold absolute pressure", true);
                copy.Rows.Add(id++, 95, "OBD Timing advance", true);
                copy.Rows.Add(id++, 96, "OBD Intake air temperature", true);
                copy.Rows.Add(id++, 99, "OBD Relative fuel rail pressure", true);

                copy.Rows.Add(id++, 155, "Geo Zone 1", true);
                copy.Rows.Add(id++, 156, "Geo Zone 2", true);
                copy.Rows.Add(id++, 157, "Geo Zone 3", true);
                copy.Rows.Add(id++, 158, "Geo Zone 4", true);
                copy.Rows.Add(id++, 159, "Geo Zone 5", true);
                copy.Rows.Add(id++, 175, "Auto Geofence", true);

                copy.Rows.Add(id++, 250, "Trip", true);
                copy.Rows.Add(id++, 255, "OverSpeeding", true);
                copy.Rows.Add(id++, 251, "Exc. Idling", true);
                copy.Rows.Add(id++, 253, "Green Driving", true);
                copy.Rows.Add(id++, 252, "Unplug detection", true);
                copy.Rows.Add(id++, 247, "Crash detection", true);
                copy.Rows.Add(id, 248, "Alarm", true);

                // Sets every row that is still false or null to true, so after this step all rows,
                // copied or appended, are marked mapped; ToList is taken first so rows are not
                // changed while the query is still enumerating them.
                copy.AsEnumerable()
                    .Where(x => x.Field<bool?>("Mapped") == false
                                || x.Field<bool?>("Mapped") == null)
                    .ToList()
                    .ForEach(row => { row["Mapped"] = true; });
                // Sorted by IOProperty, so grid order follows that value rather than insertion
                // order.
                _ioPropertyMappingView = new DataView(copy, string.Empty, "IOProperty", DataViewRowState.CurrentRows);

                // At this point _dataSourceView can still be null if no DATASOURCE table has been
                // found by this or an earlier call.
                ReplaceNameWithDataSourceName(_dataSourceView, _ioPropertyMappingView);
            }

            // Runs even when no mapping table was found; the grid then gets the view left by an
            // earlier call, or null.
            smsEventGridControl.DataSource = _ioPropertyMappingView;
        }

        /// <summary>
        /// Sets the data bindings.
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // Old bindings are removed first so that repeated calls do not stack a second binding
            // on each editor.
            ClearBindings(enabledCheckBox, numberComboBox, textMemoEdit);

            // If parsing fails, the editors are left unbound.
            if (CreateNewBindingSource())
            {
                // OnPropertyChanged pushes each change into _dataTable at once, not only when
                // focus leaves the editor.
                var enabledBinding = new Binding("Checked", _bindingSource, SmsEventEnablePropName, true, DataSourceUpdateMode.OnPropertyChanged);
                enabledCheckBox.DataBindings.Add(enabledBinding);

                var numberBinding = new Binding("EditValue", _bindingSource, SmsNumberIndexPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                // Format converts the stored index into the lookup's EditValue, and Parse converts
                // it back.
                numberBinding.Format += new ConvertEventHandler(ComboboxBinding_Format);
                numberBinding.Parse += new ConvertEventHandler(ComboboxBinding_Parse);
                numberComboBox.DataBindings.Add(numberBinding);

                var textBinding = new Binding("Text", _bindingSource, SmsTextPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                textMemoEdit.DataBindings.Add(textBinding);
                // The position is set to the row the grid already has focused.
                smsEventGridView_FocusedRowChanged(null, null);
            }
        }

        /// <summary>
        /// Creates the new binding source.
        /// </summary>
        /// <returns><c>True</c> if binding source was created)</returns>
        private bool CreateNewBindingSource()
        {
            // "1,3,Hello" gives enabled 1, telephoneIndex 3 and smsText "Hello". Enabled is
            // exactly one digit, Singleline lets the text span line breaks, and the pattern is
            // unanchored, so the first place it fits is used.
            var statusParametrRegex =
                new Regex(
                    @"(?<enabled>\d),(?<telephoneIndex>\d+),(?<smsText>.*)",
                    RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.Singleline);

            // Cleared first, so a failed rebuild leaves no binding source and PullData skips
            // writing.
            _bindingSource = null;
            _dataTable.Clear();

            foreach (var eventId in _smsEventIdList)
            {
                var row = _dataTable.NewRow();

                var statusParameterValue = this.GetCurrentStatusParameterValue(eventId, Telleza.Common.ConfigurationParameterCategory.SmsEvent);
                if (statusParameterValue == null)
                {
                    // A missing parameter is treated as disabled, number index 0 and empty text.
                    statusParameterValue = "0,0,";
                }

                var match = statusParametrRegex.Match(statusParameterValue.ToString());
                row[SmsEventIndexPropName] = eventId;

                if (match.Success)
                {
                    byte enabledValue;
                    // Always succeeds, because the group holds a single digit.
                    if (byte.TryParse(match.Groups["enabled"].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out enabledValue))
                    {
                        row[SmsEventEnablePropName] = enabledValue;
                    }
                    else
                    {
                        return false;
                    }

                    ushort numberIndexValue;
                    // Fails above 65535; returning here leaves only the rows built so far in
                    // _dataTable and no binding source.
                    if (ushort.TryParse(match.Groups["telephoneIndex"].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out numberIndexValue))
                    {
                        row[SmsNumberIndexPropName] = numberIndexValue;
                    }
                    else
                    {
                        return false;
                    }

                    row[SmsTextPropName] = match.Groups["smsText"];
                }
                else
                {
                    // A value the pattern does not fit, such as "abc", gets the same defaults as a
                    // missing parameter.
                    row[SmsEventEnablePropName] = 0;
                    row[SmsNumberIndexPropName] = 0;
                    row[SmsTextPropName] = string.Empty;
                }

                _dataTable.Rows.Add(row);
            }

            // Rows are in _smsEventIdList order, so a binding position equals a list index.
            _bindingSource = new BindingSource(_dataTable, string.Empty);
            return true;
        }

        /// <summary>
        /// Tables name is.
        /// </summary>
        /// <param name="dataTable">The data table.</param>
        private static bool TableNameIs(DataTable dataTable)
        {
            // Case-insensitive comparison with the invariant culture; null entries in the array
            // never match.
            return dataTable != null && dataTable.TableName.Equals(_findTableWithName, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Handles the FocusedRowChanged event of the smsEventGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs"/> instance containing the event data.</param>
        private void smsEventGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Negative handles are not data rows, and nothing is moved until a binding source
            // exists.
            if (smsEventGridView.FocusedRowHandle > -1 && _bindingSource != null)
            {
                var row = smsEventGridView.GetFocusedDataRow();

                if (row == null)
                {
                    return;
                }

                // The IOProperty value is used directly as the binding position: IOProperty 8
                // selects row 8 of _dataTable, which is event 108.
                var newIndex = Convert.ToInt32(row["IOProperty"]);
                _bindingSource.Position = newIndex;
            }
        }

        public void RenewSmsNumbers()
        {
            // A new BindingSource on each call, so the lookup picks up the form's current numbers
            // table.
            this._smsNumbersBiningSource = new BindingSource(this._configurationForm.SmsEventsNumbersDataTable, string.Empty);
            if (this._smsNumbersBiningSource != null)
            {
                this.numberComboBox.Properties.DataSource = this._smsNumbersBiningSource;
            }
        }

        /// <summary>
        /// Called when enabled check edit value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnEnabledCheckEditValueChanged(object sender, EventArgs e)
        {
            // Keeps the number and text editors enabled only while the event is enabled; the
            // designer starts the check box as checked.
            var check = this.enabledCheckBox.Checked;
            this.numberComboBox.Enabled = check;
            this.textMemoEdit.Enabled = check;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.ComponentModel.Component" /> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container before the base class disposes the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.enabledCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.textMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.smsEventGridControl = new DevExpress.XtraGrid.GridControl();
            this.smsEventGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.NameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.numberComboBox = new DevExpress.XtraEditors.LookUpEdit();
            this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.enableLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.smsNumberLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.smsTextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enabledCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsNumberLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsTextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            //
            this.panel.Controls.Add(this.mainLayoutControl);
            this.panel.Size = new System.Drawing.Size(725, 558);
            //
            // topLabel
            // 
            this.topLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.topLabel.Size = new System.Drawing.Size(65, 13);
            this.topLabel.Text = "SMS Events";
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.EditValue = true;
            this.enabledCheckBox.Location = new System.Drawing.Point(499, 12);
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.Properties.Caption = "Enable";
            this.enabledCheckBox.Size = new System.Drawing.Size(214, 19);
            this.enabledCheckBox.StyleController = this.mainLayoutControl;
            this.enabledCheckBox.TabIndex = 6;
            this.enabledCheckBox.CheckedChanged += new EventHandler(this.OnEnabledCheckEditValueChanged);
            // 
            // mainLayoutControl
            //
            this.mainLayoutControl.Controls.Add(this.textMemoEdit);
            this.mainLayoutControl.Controls.Add(this.smsEventGridControl);
            this.mainLayoutControl.Controls.Add(this.enabledCheckBox);
            this.mainLayoutControl.Controls.Add(this.numberComboBox);
            this.mainLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.Root = this.mainLayoutControlGroup;
            this.mainLayoutControl.Size = new System.Drawing.Size(725, 558);
            this.mainLayoutControl.TabIndex = 14;
            this.mainLayoutControl.Text = "mainLayoutControl";
            // 
            // textMemoEdit
            // 
            this.textMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textMemoEdit.Location = new System.Drawing.Point(499, 91);
            this.textMemoEdit.Name = "textMemoEdit";
            this.textMemoEdit.Size = new System.Drawing.Size(214, 455);
            this.textMemoEdit.StyleController = this.mainLayoutControl;
            this.textMemoEdit.TabIndex = 12;
            // 
            // smsEventGridControl
            // 
            this.smsEventGridControl.Location = new System.Drawing.Point(12, 12);
            this.smsEventGridControl.MainView = this.smsEventGridView;
            this.smsEventGridControl.Name = "smsEventGridControl";
            this.smsEventGridControl.Size = new System.Drawing.Size(483, 534);
            this.smsEventGridControl.TabIndex = 11;
            this.smsEventGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.smsEventGridView});
            // 
            // smsEventGridView
            // 
            this.smsEventGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.NameColumn});
            this.smsEventGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.smsEventGridView.GridControl = this.smsEventGridControl;
            this.smsEventGridView.Name = "smsEventGridView";
            this.smsEventGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.smsEventGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.smsEventGridView.OptionsCustomization.AllowColumnMoving = false;
            this.smsEventGridView.OptionsCustomization.AllowFilter = false;
            this.smsEventGridView.OptionsCustomization.AllowGroup = false;
            this.smsEventGridView.OptionsMenu.EnableColumnMenu = false;
            this.smsEventGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.smsEventGridView.OptionsView.ShowGroupPanel = false;
            this.smsEventGridView.OptionsView.ShowIndicator = false;
            this.smsEventGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.smsEventGridView_FocusedRowChanged);
            // 
            // NameColumn
            // 
            this.NameColumn.Caption = "Name";
            this.NameColumn.FieldName = "Name";
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.OptionsColumn.AllowEdit = false;
            this.NameColumn.OptionsColumn.ReadOnly = true;
            this.NameColumn.Visible = true;
            this.NameColumn.VisibleIndex = 0;
            // 
            // numberComboBox
            // 
            this.numberComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numberComboBox.Location = new System.Drawing.Point(499, 51);
            this.numberComboBox.Name = "numberComboBox";
            this.numberComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.numberComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(127, 0);
            this.numberComboBox.Size = new System.Drawing.Size(214, 20);
            this.numberComboBox.StyleController = this.mainLayoutControl;
            this.numberComboBox.TabIndex = 3;
            // 
            // mainLayoutControlGroup
            // 
            this.mainLayoutControlGroup.CustomizationFormText = "layoutControlGroup1";
            this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mainLayoutControlGroup.GroupBordersVisible = false;
            this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.enableLayoutControlItem,
            this.smsNumberLayoutControlItem,
            this.smsTextLayoutControlItem,
            this.gridLayoutControlItem});
            this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlGroup.Name = "mainLayoutControlGroup";
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(725, 558);
            this.mainLayoutControlGroup.Text = "mainLayoutControlGroup";
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // enableLayoutControlItem
            // 
            this.enableLayoutControlItem.Control = this.enabledCheckBox;
            this.enableLayoutControlItem.CustomizationFormText = "layoutControlItem1";
            this.enableLayoutControlItem.Location = new System.Drawing.Point(487, 0);
            this.enableLayoutControlItem.Name = "enableLayoutControlItem";
            this.enableLayoutControlItem.Size = new System.Drawing.Size(218, 23);
            this.enableLayoutControlItem.Text = "enableLayoutControlItem";
            this.enableLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.enableLayoutControlItem.TextToControlDistance = 0;
            this.enableLayoutControlItem.TextVisible = false;
            // 
            // smsNumberLayoutControlItem
            // 
            this.smsNumberLayoutControlItem.Control = this.numberComboBox;
            this.smsNumberLayoutControlItem.CustomizationFormText = "SMS Number:";
            this.smsNumberLayoutControlItem.Location = new System.Drawing.Point(487, 23);
            this.smsNumberLayoutControlItem.Name = "smsNumberLayoutControlItem";
            this.smsNumberLayoutControlItem.Size = new System.Drawing.Size(218, 40);
            this.smsNumberLayoutControlItem.Text = "SMS Number:";
            this.smsNumberLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.smsNumberLayoutControlItem.TextSize = new System.Drawing.Size(64, 13);
            // 
            // smsTextLayoutControlItem
            // 
            this.smsTextLayoutControlItem.Control = this.textMemoEdit;
            this.smsTextLayoutControlItem.CustomizationFormText = "SMS Text:";
            this.smsTextLayoutControlItem.Location = new System.Drawing.Point(487, 63);
            this.smsTextLayoutControlItem.Name = "smsTextLayoutControlItem";
            this.smsTextLayoutControlItem.Size = new System.Drawing.Size(218, 475);
            this.smsTextLayoutControlItem.Text = "SMS Text:";
            this.smsTextLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.smsTextLayoutControlItem.TextSize = new System.Drawing.Size(64, 13);
            // 
            // gridLayoutControlItem
            // 
            this.gridLayoutControlItem.Control = this.smsEventGridControl;
            this.gridLayoutControlItem.CustomizationFormText = " ";
            this.gridLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.gridLayoutControlItem.Name = "gridLayoutControlItem";
            this.gridLayoutControlItem.Size = new System.Drawing.Size(487, 538);
            this.gridLayoutControlItem.Text = " ";
            this.gridLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.gridLayoutControlItem.TextToControlDistance = 0;
            this.gridLayoutControlItem.TextVisible = false;
            // 
            // SmsEventUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SmsEventUserControl";
            this.Size = new System.Drawing.Size(729, 581);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.enabledCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsNumberLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsTextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Bound to SMSEventEnable; its CheckedChanged handler enables or disables the number and
        /// text editors.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit enabledCheckBox;
        /// <summary>
        /// A LookUpEdit, whose list comes from the form's numbers table once RenewSmsNumbers has
        /// run.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit numberComboBox;
        /// <summary>
        /// Gets or sets the event configuration data view.
        /// </summary>
        /// <value>The event configuration data view.</value>
        private DataView _eventConfigurationDataView;
        private DevExpress.XtraGrid.GridControl smsEventGridControl;
        /// <summary>
        /// Focus changes here drive _bindingSource.Position; the designer turns off adding,
        /// deleting, grouping and filtering.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView smsEventGridView;
        /// <summary>
        /// Shows the mapping view's Name field, read-only.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn NameColumn;
        private DevExpress.XtraEditors.MemoEdit textMemoEdit;
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem enableLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem smsNumberLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem smsTextLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem gridLayoutControlItem;
        /// <summary>
        /// Disposed in Dispose when disposing is true.
        /// </summary>
        private IContainer components;
        #endregion
    }
}
