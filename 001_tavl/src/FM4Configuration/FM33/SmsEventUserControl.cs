/*
 * Edits the device's SMS event settings, which are stored as parameters 125 to 139, each a string
 * of the form "enabled,numberIndex,text". CreateNewBindingSource parses those strings into rows of
 * a local table, and SetDataBindings binds the enable check box, number lookup and text memo to
 * that table. Focusing a row in the grid moves the binding position to the same row index.
 * PullData formats every row back into a string and writes it to its parameter. SetDataEx fills
 * the grid from the IO property mapping table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;

namespace tavl.FM4Configuration.FM33
{
    public class SmsEventUserControl : tavl.FM4Configuration.ConfigurationPanel
    {
        private const String SMSEVENTINDEX_PROP_NAME = "EventIndex";
        private const int SMSEVENTENABLE_PROP_ID_OFFSET = 0;
        private const String SMSEVENTENABLE_PROP_NAME = "SMSEventEnable";
        private const int SMSNUMBERINDEX_PROP_ID_OFFSET = 1;
        private const String SMSNUMBERINDEX_PROP_NAME = "SMSEventNumberIndex";
        private const int SMSTEXT_PROP_ID_OFFSET = 2;
        private const String SMSTEXT_PROP_NAME = "SMSEventText";
        private const int SMSEVENTSTART_PROP_ID = 125; //due to implementation decesion, this prop_id will act as INDEX
        /// <summary>
        /// Number of SMS event parameters. With a start id of 125, the events cover ids 125 through
        /// 139.
        /// </summary>
        private const int SMSEVENT_COUNT = 15;
        private const String SMSAUTHPHONE_PROP_NAME = "SmsEventAuthNumber";

        /// <summary>
        /// Holds one row per SMS event: the parameter id plus the three parsed fields. It is
        /// rebuilt by each call to CreateNewBindingSource.
        /// </summary>
        private DataTable _bindingDataTable;
        public BindingSource _bindingSource;
        private DataView _dataSourceView;
        private DataView _IOPropertyMappingView;
        private DataView _eventConfigurationDataView;
        private ConfigurationForm _confForm;
        private BindingSource _smsNumbersBiningSource;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox enableCheckBox;
        private System.Windows.Forms.ComboBox smsNumberComboBox;
        private System.Windows.Forms.TextBox smsTextTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.CheckEdit enabledCheckBox;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.LookUpEdit numberLookUpEdit;
        private DevExpress.XtraGrid.GridControl smsEventGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView smsEventGridView;
        private DevExpress.XtraGrid.Columns.GridColumn NameColumn;
        private DevExpress.XtraEditors.MemoEdit textMemoEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        public SmsEventUserControl(ConfigurationForm confForm)
            : base()
        {
            InitializeComponent();
            _confForm = confForm;
            // The lookup shows the SmsEventAuthNumber column but stores the matching "Nr" value,
            // which is bound to the event's number index.
            numberLookUpEdit.Properties.DisplayMember = SMSAUTHPHONE_PROP_NAME;
            numberLookUpEdit.Properties.ValueMember = "Nr";
            numberLookUpEdit.Properties.ShowHeader = false;

            numberLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(SMSAUTHPHONE_PROP_NAME));

            _bindingDataTable = new DataTable();
            // The invariant locale keeps the table's formatting independent of the user's culture,
            // as do the invariant parses used to fill it.
            _bindingDataTable.Locale = System.Globalization.CultureInfo.InvariantCulture;
            _bindingDataTable.Columns.Add(SMSEVENTINDEX_PROP_NAME, typeof(int));
            _bindingDataTable.Columns.Add(SMSEVENTENABLE_PROP_NAME, typeof(int));
            _bindingDataTable.Columns.Add(SMSNUMBERINDEX_PROP_NAME, typeof(int));
            _bindingDataTable.Columns.Add(SMSTEXT_PROP_NAME, typeof(string));

            ParameterCategory = Telleza.Common.ConfigurationParameterCategory.Device;
        }

        public DataView EventsView { set { _eventConfigurationDataView = value; } }

        public override void PullData()
        {
            base.PullData();

            // There is nothing to write back until the base table has rows and the bindings have
            // been built. _bindingSource stays null when CreateNewBindingSource failed to parse a
            // value.
            if (_table == null ||
                (_table != null && _table.Rows.Count == 0) ||
                _bindingSource == null)
                return;

            _bindingSource.EndEdit();
            _bindingSource.EndEdit();

            for (int i = 0; i < _bindingDataTable.Rows.Count; i++)
            {
                // For example, a row with enable 1, number index 2 and text "Door open" becomes
                // "1,2,Door open" and is stored under that row's EventIndex (125 + row).
                String str = string.Format(
                    "{0},{1},{2}", 
                    _bindingDataTable.Rows[i][SMSEVENTENABLE_PROP_NAME],
                    _bindingDataTable.Rows[i][SMSNUMBERINDEX_PROP_NAME],
                    _bindingDataTable.Rows[i][SMSTEXT_PROP_NAME]);

                SetCurrentStatusParameterValue((int)_bindingDataTable.Rows[i][SMSEVENTINDEX_PROP_NAME], str);
            }
        }

        /// <summary>
        /// Array.FindIndex takes a one-argument predicate, so the wanted table name is passed
        /// through this static field. It must be set just before each search.
        /// </summary>
        private static String _findTableWithName = "";

        public override void SetDataEx(DataTable[] dataTables)
        {
            base.SetDataEx(dataTables);
            int foundIndex = -1;


            _findTableWithName = "DATASOURCE";
            if ((foundIndex = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                _dataSourceView = new DataView(
                        dataTables[foundIndex],
                        String.Empty,
                        "SourceNameId",
                        DataViewRowState.CurrentRows);
            }

            _findTableWithName = "FM33IOPROPERTYMAPPING";
            if ((foundIndex = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                // The copy lets the extra column and rows be added without changing the table the
                // caller passed in.
                DataTable dtIOPropertyMapping = dataTables[foundIndex].Copy();
                dtIOPropertyMapping.Columns.Add("Mapped", typeof(bool));

                // Each added row supplies values for the copied table's columns in order, followed
                // by the new Mapped column.
                dtIOPropertyMapping.Rows.Add(25, 0, "Green Driving", true);
                dtIOPropertyMapping.Rows.Add(26, 0, "OverSpeeding", true);
                dtIOPropertyMapping.Rows.Add(27, 0, "Authorized Driving", true);
                dtIOPropertyMapping.Rows.Add(28, 0, "Immobilizer", true);
                dtIOPropertyMapping.Rows.Add(29, 0, "Trip", true);
                dtIOPropertyMapping.Rows.Add(30, 0, "Geo Zone 1", true);
                dtIOPropertyMapping.Rows.Add(31, 0, "Geo Zone 2", true);
                dtIOPropertyMapping.Rows.Add(32, 0, "Geo Zone 3", true);
                dtIOPropertyMapping.Rows.Add(33, 0, "Geo Zone 4", true);
                dtIOPropertyMapping.Rows.Add(34, 0, "Geo Zone 5", true);
                dtIOPropertyMapping.Rows.Add(35, 0, "Auto Geofence", true);

                foreach (DataRow dr in dtIOPropertyMapping.Rows)
                    dr["Mapped"] = true;

                // The view is sorted by IOProperty, so the table that ToTable produces below keeps
                // that order.
                _IOPropertyMappingView = new DataView(
                    dtIOPropertyMapping,
                    String.Empty,
                    "IOProperty",
                    DataViewRowState.CurrentRows);

                ReplaceNameWithDataSourceName(_dataSourceView, _IOPropertyMappingView);

                var enableOnlyExisting = _IOPropertyMappingView.ToTable();
                var toDelete = new List<DataRow>();
                // Doomed rows are collected first, because removing rows while enumerating the
                // same collection would throw.
                foreach (DataRow dr in enableOnlyExisting.Rows)
                    if ((int)dr["DataSourceNameID"] != 0)
                        toDelete.Add(dr);

                foreach (DataRow dr in toDelete)
                    enableOnlyExisting.Rows.Remove(dr);
                // The grid's row order comes from this filtered table, and a grid row's
                // data-source index becomes the event row position in
                // smsEventGridView_FocusedRowChanged.
                _IOPropertyMappingView = new DataView(enableOnlyExisting);
            }

            // When no mapping table was passed in, the grid keeps whatever view this field already
            // held, which may be null.
            smsEventGridControl.DataSource = _IOPropertyMappingView;
        }
        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // Old bindings must be removed first, because WinForms refuses a second binding to the
            // same property of a control.
            ClearBindings(enabledCheckBox, numberLookUpEdit, textMemoEdit);

            // If parsing fails, the editors stay unbound and _bindingSource stays null.
            if (CreateNewBindingSource())
            {
                // The enable column is an int. With formatting enabled, the binding converts it to
                // and from the check box's bool.
                Binding tmpBinding = new Binding("Checked", _bindingSource, SMSEVENTENABLE_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                enabledCheckBox.DataBindings.Add(tmpBinding);

                tmpBinding = new Binding("EditValue", _bindingSource, SMSNUMBERINDEX_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                tmpBinding.Format += new ConvertEventHandler(ComboboxBinding_Format);
                tmpBinding.Parse += new ConvertEventHandler(ComboboxBinding_Parse);
                numberLookUpEdit.DataBindings.Add(tmpBinding);

                tmpBinding = new Binding("Text", _bindingSource, SMSTEXT_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                textMemoEdit.DataBindings.Add(tmpBinding);
                // The position is set to the row the grid already has focused.
                smsEventGridView_FocusedRowChanged(null, null);
            }
        }

        private bool CreateNewBindingSource()
        {
            // Reads a single-digit enable flag, a numeric phone index, and then everything after
            // the second comma as the text. Singleline lets the text span line breaks.
            Regex SmsRule = new Regex(
                @"(?<enabled>\d),(?<telephoneIndex>\d+),(?<smsText>.*)",
                RegexOptions.Compiled |
                RegexOptions.CultureInvariant |
                RegexOptions.Singleline);

            _bindingSource = null;
            // Clearing the table first means that repeated calls always rebuild exactly
            // SMSEVENT_COUNT rows, not append to the old ones.
            _bindingDataTable.Clear();

            for (int i = 0; i < SMSEVENT_COUNT; i++)
            {
                int index = SMSEVENTSTART_PROP_ID + i;
                DataRow dr = _bindingDataTable.NewRow();
                object o;
                if ((o = GetCurrentStatusParameterValue(index)) == null)
                    o = "0,0, ";

                // For example, "1,3,Low battery" gives enabled 1, telephoneIndex 3 and smsText
                // "Low battery".
                Match m = SmsRule.Match(o.ToString());

                dr[SMSEVENTINDEX_PROP_NAME] = index;
                if (m.Success)
                {
                    Byte tmpByte;
                    // The parse can still fail, because \d also matches non-ASCII digits. Any
                    // failure aborts the whole rebuild and leaves the table only partly filled.
                    if (Byte.TryParse(m.Groups["enabled"].Value, NumberStyles.Integer,
                        CultureInfo.InvariantCulture, out tmpByte))
                        dr[SMSEVENTENABLE_PROP_NAME] = tmpByte;
                    else
                        return false;

                    UInt16 tmpUInt16;

                    // An index above 65535, such as "70000", fails the UInt16 parse and aborts in
                    // the same way.
                    if (UInt16.TryParse(m.Groups["telephoneIndex"].Value, NumberStyles.Integer,
                        CultureInfo.InvariantCulture, out tmpUInt16))
                        dr[SMSNUMBERINDEX_PROP_NAME] = tmpUInt16;
                    else
                        return false;

                    dr[SMSTEXT_PROP_NAME] = m.Groups["smsText"];
                }
                else
                {
                    // A value that does not match the pattern is shown as a disabled event with
                    // empty text.
                    dr[SMSEVENTENABLE_PROP_NAME] = 0;
                    dr[SMSNUMBERINDEX_PROP_NAME] = 0;
                    dr[SMSTEXT_PROP_NAME] = "";
                }

                _bindingDataTable.Rows.Add(dr);
            }

            _bindingSource = new BindingSource(_bindingDataTable, String.Empty);
            return true;
        }

        private static bool TableNameIs(DataTable t)
        {
            if (t == null)
                return false;
            // Null entries in the array are skipped. Names are compared without regard to case.
            return t.TableName.Equals(_findTableWithName, StringComparison.InvariantCultureIgnoreCase);
        }

        private void smsEventGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Negative handles mean no row is focused (or a non-data row), so the position is left
            // unchanged. SetDataBindings calls this with null arguments only to sync the position.
            if (smsEventGridView.FocusedRowHandle > -1 &&
                _bindingSource != null)
            {
                _bindingSource.Position = smsEventGridView.GetFocusedDataSourceRowIndex();
            }
        }
        public void RenewSmsNumbers()
        {
            // Rebuilds the lookup's list from the form's current SMS number table, so newly
            // entered numbers become selectable.
            _smsNumbersBiningSource = new BindingSource(_confForm.SmsEventsNumbersDataTable, String.Empty);
            if (_smsNumbersBiningSource != null)
                numberLookUpEdit.Properties.DataSource = _smsNumbersBiningSource;
        }

        private void enabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // A disabled event greys out its number and text editors. Their bound values are kept.
            numberLookUpEdit.Enabled = enabledCheckBox.Checked;
            textMemoEdit.Enabled = enabledCheckBox.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a read-only, single-column Name grid filling the left side, next to a
        /// right-docked column holding the enable box, number lookup and text memo. The grid cannot
        /// add or delete rows, so its rows always come from SetDataEx.
        /// </summary>
        private void InitializeComponent()
        {
            this.enableCheckBox = new System.Windows.Forms.CheckBox();
            this.smsNumberComboBox = new System.Windows.Forms.ComboBox();
            this.smsTextTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.enabledCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.numberLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.smsEventGridControl = new DevExpress.XtraGrid.GridControl();
            this.smsEventGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.NameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enabledCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMemoEdit.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.smsEventGridControl);
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Size = new System.Drawing.Size(424, 263);
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.topLabel.Size = new System.Drawing.Size(65, 13);
            this.topLabel.Text = "SMS Events";
            // 
            // enableCheckBox
            // 
            this.enableCheckBox.AutoSize = true;
            this.enableCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.enableCheckBox.Checked = true;
            this.enableCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableCheckBox.Location = new System.Drawing.Point(6, 24);
            this.enableCheckBox.Name = "enableCheckBox";
            this.enableCheckBox.Size = new System.Drawing.Size(59, 17);
            this.enableCheckBox.TabIndex = 1;
            this.enableCheckBox.Text = "Enable";
            this.enableCheckBox.UseVisualStyleBackColor = true;
            // 
            // smsNumberComboBox
            // 
            this.smsNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.smsNumberComboBox.FormattingEnabled = true;
            this.smsNumberComboBox.Location = new System.Drawing.Point(162, 20);
            this.smsNumberComboBox.Name = "smsNumberComboBox";
            this.smsNumberComboBox.Size = new System.Drawing.Size(127, 21);
            this.smsNumberComboBox.TabIndex = 2;
            // 
            // smsTextTextBox
            // 
            this.smsTextTextBox.Location = new System.Drawing.Point(6, 69);
            this.smsTextTextBox.MaxLength = 90;
            this.smsTextTextBox.Multiline = true;
            this.smsTextTextBox.Name = "smsTextTextBox";
            this.smsTextTextBox.Size = new System.Drawing.Size(425, 46);
            this.smsTextTextBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "SMS Text";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(86, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "SMS Number";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "SMS Number";
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.EditValue = true;
            this.enabledCheckBox.Location = new System.Drawing.Point(3, 3);
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.Properties.Caption = "Enable";
            this.enabledCheckBox.Size = new System.Drawing.Size(59, 19);
            this.enabledCheckBox.TabIndex = 6;
            this.enabledCheckBox.CheckedChanged += new System.EventHandler(this.enabledCheckBox_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "SMS Text";
            // 
            // numberLookUpEdit
            // 
            this.numberLookUpEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numberLookUpEdit.Location = new System.Drawing.Point(3, 41);
            this.numberLookUpEdit.Name = "numberLookUpEdit";
            this.numberLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.numberLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.numberLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.numberLookUpEdit.Properties.PopupFormMinSize = new System.Drawing.Size(127, 0);
            this.numberLookUpEdit.Size = new System.Drawing.Size(127, 20);
            this.numberLookUpEdit.TabIndex = 3;
            // 
            // smsEventGridControl
            // 
            this.smsEventGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smsEventGridControl.Location = new System.Drawing.Point(0, 0);
            this.smsEventGridControl.MainView = this.smsEventGridView;
            this.smsEventGridControl.Name = "smsEventGridControl";
            this.smsEventGridControl.Size = new System.Drawing.Size(215, 263);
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
            // textMemoEdit
            // 
            this.textMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textMemoEdit.Location = new System.Drawing.Point(3, 80);
            this.textMemoEdit.Name = "textMemoEdit";
            this.textMemoEdit.Size = new System.Drawing.Size(202, 163);
            this.textMemoEdit.TabIndex = 12;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.enabledCheckBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textMemoEdit, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.numberLookUpEdit, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(215, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(209, 263);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // SmsEventUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SmsEventUserControl";
            this.Size = new System.Drawing.Size(428, 286);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.enabledCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMemoEdit.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
