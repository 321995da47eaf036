/*
 * Edits the 40 SMS event parameters, ids 100 to 139, each stored as a text value
 * "enabled,numberIndex,text". SetDataEx fills a grid with IO properties from the mapping table
 * plus fixed virtual events. SetDataBindings parses each parameter into a row of a private table
 * and binds the check box, number lookup and memo to that table. Selecting a grid row moves the
 * binding position to that row's IOProperty value, so the editors show the matching parameter.
 * PullData joins each row back into the text form and writes it as the current value, and
 * RenewSmsNumbers supplies the phone numbers the lookup offers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telleza.Common;
using System.Text.RegularExpressions;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace tavl.FM4Configuration.ON1110
{
    public class SmsEventUserControl : ConfigurationPanel
    {

        /// <summary>
        /// Column names of _dataTable; EventIndex holds the parameter id, and the other three hold
        /// the parts of the parameter text.
        /// </summary>
        private const string SmsEventIndexPropName = "EventIndex";

        private const int SmsEventEnablePropIdOffset = 0;
        private const string SmsEventEnablePropName = "SMSEventEnable";

        private const int SmsNumberIndexPropIdOffset = 1;
        private const string SmsNumberIndexPropName = "SMSEventNumberIndex";

        private const int SmsTextPropIdOffset = 2;
        private const string SmsTextPropName = "SMSEventText";

        /// <summary>
        /// Parameter ids run from 100 to 139, and row i of _dataTable holds id 100 + i.
        /// </summary>
        private const int SmsEventStartPropId = 100;
        private const int SmsEventCount = 40;

        private const string SmsAuthPhonePropName = "SmsAuthNumber";

        private readonly ConfigurationForm _confForm;
        private BindingSource _bindingSource;
        private DataView _dataSourceView;
        private DataView _ioPropertyMappingView;
        private readonly DataTable _dataTable;
        private BindingSource _smsNumbersBiningSource;
        /// <summary>
        /// Static name read by TableNameIs. It must be set right before each Array.FindIndex call
        /// because the predicate takes no name argument, and it is shared by all instances.
        /// </summary>
        private static string _findTableWithName = "";
        private DataView _eventConfigurationDataView;

        private IContainer components;
        private CheckBox enableCheckBox;
        private ComboBox smsNumberComboBox;
        private TextBox smsTextTextBox;
        private Label label2;
        private Label label3;
        private Label label4;
        private CheckEdit enabledCheckBox;
        private Label label5;
        private LookUpEdit numberComboBox;
        private GridControl smsEventGridControl;
        private GridView smsEventGridView;
        private GridColumn NameColumn;
        private MemoEdit textMemoEdit;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// A control that is loaded in sms event tab of ON1110 configurations form. Has list of all configurable
        /// io properties, so user can modify them.
        /// </summary>
        /// <param name="confForm">A parent form object that created this panel.</param>
        public SmsEventUserControl(ConfigurationForm confForm)
        {
            InitializeComponent();

            _confForm = confForm;

            // The lookup shows the SmsAuthNumber column and stores the Nr value of the chosen row,
            // which the binding writes into the SMSEventNumberIndex column.
            numberComboBox.Properties.DisplayMember = SmsAuthPhonePropName;
            numberComboBox.Properties.ValueMember = "Nr";
            numberComboBox.Properties.ShowHeader = false;
            numberComboBox.Properties.Columns.Add(new LookUpColumnInfo(SmsAuthPhonePropName));

            // Row layout for one SMS event; the rows are built in CreateNewBindingSource and read
            // back in PullData.
            _dataTable = new DataTable { Locale = CultureInfo.InvariantCulture };
            _dataTable.Columns.Add(SmsEventIndexPropName, typeof(int));
            _dataTable.Columns.Add(SmsEventEnablePropName, typeof(int));
            _dataTable.Columns.Add(SmsNumberIndexPropName, typeof(int));
            _dataTable.Columns.Add(SmsTextPropName, typeof(string));
        }

        public DataView EventsView
        {
            // ReSharper disable once UnusedMember.Global
            set { _eventConfigurationDataView = value; }
        }

        /// <summary>
        /// Sets the DataTable properties from the current GUI state.
        /// </summary>
        public override void PullData()
        {
            base.PullData();

            // Nothing is written when no parameter table was loaded or no binding source was
            // built, for example after a parse failure in CreateNewBindingSource.
            if (_table == null) return;
            if (_table != null && _table.Rows.Count == 0) return;
            if (_bindingSource == null) return;

            // Commits the edit in progress so the value in the current editor reaches _dataTable
            // before it is read.
            _bindingSource.EndEdit();

            for (int i = 0; i < _dataTable.Rows.Count; i++)
            {
                // Example: a row with EventIndex 105, enable 1, number 2 and text "Alarm" writes
                // "1,2,Alarm" to parameter 105.
                string value = string.Format("{0},{1},{2}", _dataTable.Rows[i][SmsEventEnablePropName],
                    _dataTable.Rows[i][SmsNumberIndexPropName],
                    _dataTable.Rows[i][SmsTextPropName]);
                SetCurrentStatusParameterValue((int)_dataTable.Rows[i][SmsEventIndexPropName], value,
                    ConfigurationParameterCategory.Read);
            }
        }

        /// <summary>
        /// Sets the data tables for the controller parameters and data sources.
        /// </summary>
        /// <param name="dataTables">Data tables with properties and events configuration, data sources etc.</param>
        public override void SetDataEx(DataTable[] dataTables)
        {
            base.SetDataEx(dataTables);

            // to display IO list, I need to know modification and
            // to which properties this modification can be mapped
            DataTable dataTable;

            var modification = _confForm.ModuleTypeModification;

            // Create data view for data source names
            _findTableWithName = "DATASOURCE";
            // TableNameIs compares each table name to _findTableWithName ignoring case. FindIndex
            // returns -1 when no table matches, and the view is then left as it was.
            int tableIndex = Array.FindIndex(dataTables, TableNameIs);
            if (tableIndex != -1)
            {
                _dataSourceView = new DataView(dataTables[tableIndex], string.Empty, "SourceNameId", DataViewRowState.CurrentRows);
            }

            // Get io mapping properties.
            _findTableWithName = "ON1110IOPROPERTYMAPPING";
            tableIndex = Array.FindIndex(dataTables, TableNameIs);
            if (tableIndex != -1)
            {
                // Works on a copy so the added column and rows do not change the table passed in.
                dataTable = dataTables[tableIndex].Copy();

                dataTable.Columns.Add("Mapped", typeof(bool));

                // add virtual io elements
                dataTable.Rows.Add(29, 0, "Green Driving", true);
                dataTable.Rows.Add(30, 0, "OverSpeeding", true);

                // Values 31 and 32 are added only for the LVCAN and BeaconLVCAN modifications; for
                // others those parameters do not appear in the grid.
                if (modification == On1110Modification.LVCAN || modification == On1110Modification.BeaconLVCAN) // LVLCAN modifications has different physical connections, so no multisensors are enabled
                {
                    dataTable.Rows.Add(31, 0, "Authorized Driving", true);
                    dataTable.Rows.Add(32, 0, "Immobilizer", true);
                }

                dataTable.Rows.Add(33, 0, "Trip", true);
                dataTable.Rows.Add(34, 0, "Geo Zone 1", true);
                dataTable.Rows.Add(35, 0, "Geo Zone 2", true);
                dataTable.Rows.Add(36, 0, "Geo Zone 3", true);
                dataTable.Rows.Add(37, 0, "Geo Zone 4", true);
                dataTable.Rows.Add(38, 0, "Geo Zone 5", true);
                dataTable.Rows.Add(39, 0, "Auto Geofence", true);

                foreach (var row in dataTable.Rows.Cast<DataRow>())
                {
                    row["Mapped"] = true;  // show all event properties, even if they're disabled in modification settings
                }

                // Like an SQL view, this object lets you sort and filter data. 
                _ioPropertyMappingView = new DataView(dataTable, string.Empty, "IOProperty", DataViewRowState.CurrentRows);
                // replace ds name with ds name from data source name id
                ReplaceNameWithDataSourceName(_dataSourceView, _ioPropertyMappingView);
            }

            // If the mapping table was not found, this assigns whatever view was built before, or
            // null.
            smsEventGridControl.DataSource = _ioPropertyMappingView;
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // remove old bindings.
            ClearBindings(enabledCheckBox, numberComboBox, textMemoEdit);

            // Register updates on controls with new bindings.
            if (CreateNewBindingSource())
            {
                /* The click on grid cell causes smsEventGridView_FocusedRowChanged event and after its changes
                 * _bindingSource position to the needed. */
                var checkedBinding = new Binding("Checked", _bindingSource, SmsEventEnablePropName, true, DataSourceUpdateMode.OnPropertyChanged);
                // With OnPropertyChanged, each change goes into the current row at once rather
                // than when the editor loses focus.
                enabledCheckBox.DataBindings.Add(checkedBinding);

                /* The click on grid cell causes smsEventGridView_FocusedRowChanged event and after its changes
                 * _bindingSource position to the needed. */
                var comboBinding = new Binding("EditValue", _bindingSource, SmsNumberIndexPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                comboBinding.Format += ComboboxBinding_Format;
                comboBinding.Parse += ComboboxBinding_Parse;
                numberComboBox.DataBindings.Add(comboBinding);

                /* The click on grid cell causes smsEventGridView_FocusedRowChanged event and after its changes
                 * _bindingSource position to the needed. */
                var textBinding = new Binding("Text", _bindingSource, SmsTextPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                textMemoEdit.DataBindings.Add(textBinding);
                // The position is set to the row the grid already has focused.
                smsEventGridView_FocusedRowChanged(null, null);
            }
        }

        /// <summary>
        /// Rebuilds _dataTable from the current parameter values and wraps it in a new binding
        /// source. It returns false, with _bindingSource left null, when an enable or number part
        /// cannot be parsed.
        /// </summary>
        private bool CreateNewBindingSource()
        {
            // Matches a digit, a comma, digits, a comma and the rest as text; Singleline lets the
            // text span lines. The pattern is not anchored, so "12,3,x" matches from the "2".
            Regex smsEventRegex = new Regex(@"(?<enabled>\d),(?<telephoneIndex>\d+),(?<smsText>.*)", RegexOptions.CultureInvariant | RegexOptions.Compiled | RegexOptions.Singleline);

            _bindingSource = null;

            // Clearing keeps the table at exactly 40 rows across repeated calls.
            _dataTable.Clear();

            for (int i = 0; i < SmsEventCount; i++)
            {
                int socketId = SmsEventStartPropId + i;
                DataRow row = _dataTable.NewRow();

                object paramValue;
                if ((paramValue = GetCurrentStatusParameterValue(socketId, ConfigurationParameterCategory.Read)) == null)
                {
                    // A missing parameter is read as disabled, number 0, with a text of one space.
                    paramValue = "0,0, ";
                }
                Match value = smsEventRegex.Match(paramValue.ToString());

                row[SmsEventIndexPropName] = socketId;
                if (value.Success)
                {
                    byte enableValue;
                    if (byte.TryParse(value.Groups["enabled"].Value, NumberStyles.Integer,
                        CultureInfo.InvariantCulture, out enableValue))
                    {
                        row[SmsEventEnablePropName] = enableValue;
                    }
                    else
                    {
                        return false;
                    }

                    ushort telephoneIndex;
                    // A number above 65535, as in "1,70000,x", fails here and stops the whole
                    // rebuild, leaving the rows already added in _dataTable.
                    if (ushort.TryParse(value.Groups["telephoneIndex"].Value, NumberStyles.Integer,
                        CultureInfo.InvariantCulture, out telephoneIndex))
                    {
                        row[SmsNumberIndexPropName] = telephoneIndex;
                    }
                    else
                    {
                        return false;
                    }

                    row[SmsTextPropName] = value.Groups["smsText"];
                }
                else /* not correct format for current row */
                {
                    // A value that does not match at all becomes a disabled event with empty text
                    // instead of stopping the rebuild.
                    row[SmsEventEnablePropName] = 0;
                    row[SmsNumberIndexPropName] = 0;
                    row[SmsTextPropName] = "";
                }

                // Rows are added in id order, which the position lookup in the focus handler
                // depends on.
                _dataTable.Rows.Add(row);
            }

            _bindingSource = new BindingSource(_dataTable, string.Empty);
            return true;
        }

        /// <summary>
        /// Predicate for Array.FindIndex; null entries in the array are skipped.
        /// </summary>
        private static bool TableNameIs(DataTable t)
        {
            if (t == null) return false;

            return t.TableName.Equals(_findTableWithName, StringComparison.InvariantCultureIgnoreCase);
        }

        private void smsEventGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Negative handles mean no data row is focused, and before bindings exist there is no
            // position to set.
            if (smsEventGridView.FocusedRowHandle > -1 && _bindingSource != null)
            {
                // The IOProperty value is used directly as a row index into _dataTable, so it must
                // lie within 0 to 39 to select a parameter.
                _bindingSource.Position = Convert.ToInt32(smsEventGridView.GetFocusedDataRow()["IOProperty"]);
            }
        }

        public void RenewSmsNumbers()
        {
            // Each call gives the lookup a fresh binding source over the form's current number
            // table.
            _smsNumbersBiningSource = new BindingSource(_confForm.SmsEventsNumbersDataTable, string.Empty);
            if (_smsNumbersBiningSource != null)
            {
                numberComboBox.Properties.DataSource = _smsNumbersBiningSource;
            }
        }

        private void enabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Number and text can be edited only while the event is enabled. Because the check box
            // is bound, this also follows each change of the selected row.
            numberComboBox.Enabled = enabledCheckBox.Checked;
            textMemoEdit.Enabled = enabledCheckBox.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the grid filling the left side and a two-column table docked right. The table
        /// stacks the check box, number label, lookup, text label and memo in rows 0 to 4, and the
        /// sixth row takes the remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            enableCheckBox = new CheckBox();
            smsNumberComboBox = new ComboBox();
            smsTextTextBox = new TextBox();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            enabledCheckBox = new CheckEdit();
            label5 = new Label();
            numberComboBox = new LookUpEdit();
            smsEventGridControl = new GridControl();
            smsEventGridView = new GridView();
            NameColumn = new GridColumn();
            textMemoEdit = new MemoEdit();
            tableLayoutPanel1 = new TableLayoutPanel();
            panel.SuspendLayout();
            ((ISupportInitialize)enabledCheckBox.Properties).BeginInit();
            ((ISupportInitialize)numberComboBox.Properties).BeginInit();
            ((ISupportInitialize)smsEventGridControl).BeginInit();
            ((ISupportInitialize)smsEventGridView).BeginInit();
            ((ISupportInitialize)textMemoEdit.Properties).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            // panel
            panel.Controls.Add(smsEventGridControl);
            panel.Controls.Add(tableLayoutPanel1);
            panel.Size = new Size(424, 263);

            // topLabel
            topLabel.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            topLabel.Size = new Size(65, 13);
            topLabel.Text = "SMS Events";

            // enableCheckBox
            enableCheckBox.AutoSize = true;
            enableCheckBox.CheckAlign = ContentAlignment.MiddleRight;
            enableCheckBox.Checked = true;
            enableCheckBox.CheckState = CheckState.Checked;
            enableCheckBox.Location = new Point(6, 24);
            enableCheckBox.Name = "enableCheckBox";
            enableCheckBox.Size = new Size(59, 17);
            enableCheckBox.TabIndex = 1;
            enableCheckBox.Text = "Enable";
            enableCheckBox.UseVisualStyleBackColor = true;

            // smsNumberComboBox
            smsNumberComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            smsNumberComboBox.FormattingEnabled = true;
            smsNumberComboBox.Location = new Point(162, 20);
            smsNumberComboBox.Name = "smsNumberComboBox";
            smsNumberComboBox.Size = new Size(127, 21);
            smsNumberComboBox.TabIndex = 2;

            // smsTextTextBox
            smsTextTextBox.Location = new Point(6, 69);
            smsTextTextBox.MaxLength = 90;
            smsTextTextBox.Multiline = true;
            smsTextTextBox.Name = "smsTextTextBox";
            smsTextTextBox.Size = new Size(425, 46);
            smsTextTextBox.TabIndex = 3;

            // label2
            label2.AutoSize = true;
            label2.Location = new Point(6, 53);
            label2.Name = "label2";
            label2.Size = new Size(54, 13);
            label2.TabIndex = 4;
            label2.Text = "SMS Text";

            // label3
            label3.AutoSize = true;
            label3.Location = new Point(86, 25);
            label3.Name = "label3";
            label3.Size = new Size(70, 13);
            label3.TabIndex = 5;
            label3.Text = "SMS Number";

            // label4
            label4.Anchor = AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Location = new Point(3, 25);
            label4.Name = "label4";
            label4.Size = new Size(67, 13);
            label4.TabIndex = 10;
            label4.Text = "SMS Number";

            // enabledCheckBox
            enabledCheckBox.EditValue = true;
            enabledCheckBox.Location = new Point(3, 3);
            enabledCheckBox.Name = "enabledCheckBox";
            enabledCheckBox.Properties.Caption = "Enable";
            enabledCheckBox.Size = new Size(59, 19);
            enabledCheckBox.TabIndex = 6;
            enabledCheckBox.CheckedChanged += enabledCheckBox_CheckedChanged;

            // label5
            label5.Anchor = AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Location = new Point(3, 64);
            label5.Name = "label5";
            label5.Size = new Size(52, 13);
            label5.TabIndex = 9;
            label5.Text = "SMS Text";

            // numberComboBox
            numberComboBox.Anchor = AnchorStyles.Left;
            numberComboBox.Location = new Point(3, 41);
            numberComboBox.Name = "numberComboBox";
            numberComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            numberComboBox.Properties.PopupFormMinSize = new Size(127, 0);
            numberComboBox.Size = new Size(127, 20);
            numberComboBox.TabIndex = 3;

            // smsEventGridControl
            smsEventGridControl.Dock = DockStyle.Fill;
            smsEventGridControl.Location = new Point(0, 0);
            smsEventGridControl.MainView = smsEventGridView;
            smsEventGridControl.Name = "smsEventGridControl";
            smsEventGridControl.Size = new Size(215, 263);
            smsEventGridControl.TabIndex = 11;
            smsEventGridControl.ViewCollection.AddRange(new BaseView[] { smsEventGridView });

            // smsEventGridView
            smsEventGridView.Columns.AddRange(new GridColumn[] { NameColumn });
            smsEventGridView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            smsEventGridView.GridControl = smsEventGridControl;
            smsEventGridView.Name = "smsEventGridView";
            smsEventGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            smsEventGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            smsEventGridView.OptionsCustomization.AllowColumnMoving = false;
            smsEventGridView.OptionsCustomization.AllowFilter = false;
            smsEventGridView.OptionsCustomization.AllowGroup = false;
            smsEventGridView.OptionsMenu.EnableColumnMenu = false;
            smsEventGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            smsEventGridView.OptionsView.ShowGroupPanel = false;
            smsEventGridView.OptionsView.ShowIndicator = false;
            smsEventGridView.FocusedRowChanged += smsEventGridView_FocusedRowChanged;

            // NameColumn
            NameColumn.Caption = "Name";
            NameColumn.FieldName = "Name";
            NameColumn.Name = "NameColumn";
            NameColumn.OptionsColumn.AllowEdit = false;
            NameColumn.OptionsColumn.ReadOnly = true;
            NameColumn.Visible = true;
            NameColumn.VisibleIndex = 0;

            // textMemoEdit
            textMemoEdit.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            textMemoEdit.Location = new Point(3, 80);
            textMemoEdit.Name = "textMemoEdit";
            textMemoEdit.Size = new Size(202, 163);
            textMemoEdit.TabIndex = 12;

            // tableLayoutPanel1
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.Controls.Add(enabledCheckBox, 0, 0);
            tableLayoutPanel1.Controls.Add(textMemoEdit, 0, 4);
            tableLayoutPanel1.Controls.Add(label4, 0, 1);
            tableLayoutPanel1.Controls.Add(numberComboBox, 0, 2);
            tableLayoutPanel1.Controls.Add(label5, 0, 3);
            tableLayoutPanel1.Dock = DockStyle.Right;
            tableLayoutPanel1.Location = new Point(215, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 6;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.Size = new Size(209, 263);
            tableLayoutPanel1.TabIndex = 13;

            // SmsEventUserControl
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "SmsEventUserControl";
            Size = new Size(428, 286);
            panel.ResumeLayout(false);
            ((ISupportInitialize)enabledCheckBox.Properties).EndInit();
            ((ISupportInitialize)numberComboBox.Properties).EndInit();
            ((ISupportInitialize)smsEventGridControl).EndInit();
            ((ISupportInitialize)smsEventGridView).EndInit();
            ((ISupportInitialize)textMemoEdit.Properties).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
