/*
 * Edits ten CAN input slots and one CAN baud rate setting of the current profile.
 * CreateNewBindingSource copies profile parameters into table and into a one-row baud rate table.
 * SetDataBindings then binds the editors to those tables and builds a per-bit output mask table
 * from table. PullData writes everything back to the same parameter ids. SetDataEx reads the data
 * source and mapping tables passed in by the host, fills the input list and marks which list rows
 * are drawn bold. Selecting a list entry moves both slot binding sources to the matching row, and
 * enable or mask changes are written through at once before byte usage is recounted.
 */
namespace tavl.FM4Configuration.FM55
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using Properties;
    using Telleza.Common;
    using Jalterex.Windows.Forms;
    using FM55Constants = telleza.FM4Configuration.FM53.FM53Constants;

    /// <summary>
    /// Its list box in the first layout column picks a slot, and the group box beside it edits that
    /// slot. The public binding sources are replaced on every successful CreateNewBindingSource.
    /// </summary>
    public class ManualCanPanel : ConfigurationPanel
    {
        /// <summary>
        /// Static, so shared by every instance. TableNameIs compares against it, so it has to be
        /// set right before each Array.FindIndex call that uses that predicate.
        /// </summary>
        private static string _findTableWithName = "";

        /// <summary>
        /// One row per slot, ten after a complete CreateNewBindingSource, with columns Type,
        /// OuptputMask, FilterId and Active. Every indexer that reads a column must use the same
        /// spelling as the column name.
        /// </summary>
        private readonly DataTable table;
        private readonly DataTable _table2;
        private readonly DataTable _table3;
        /// <summary>
        /// Bit view of the slots, built from table in SetDataBindings. It is expected to hold bool
        /// columns Output_Data_Mask_Bit_0 to Output_Data_Mask_Bit_7 per row, since the check edits
        /// and GetBitMaskSize read those names.
        /// </summary>
        private DataTable _outputMaskTable;
        /// <summary>
        /// Unfiltered snapshot of the CAN input mapping rows, taken before the row filter is set.
        /// The list box is bound to a view over it.
        /// </summary>
        private DataTable _tempCanView;
        /// <summary>
        /// Snapshot of only the mapping rows that pass FormatCANInputFilter. Its names decide which
        /// list rows are drawn bold.
        /// </summary>
        private DataTable _tempCanViewFiltred;
        /// <summary>
        /// Ten Contains flags, one per list position, set to 1 where that row matched a filtered
        /// name.
        /// </summary>
        private DataTable _canBoldTable;
        private DataView _canInputMappingView;
        private DataView _dataSourceView;
        private DataView _ioPropertyMappingView;
        private DataView _canInputMappingViewFiltred;
        /// <summary>
        /// Rebuilt by CreateNewBindingSource. It is null when the profile values could not all be
        /// read, and PullData and the list selection handler then stop early.
        /// </summary>
        public BindingSource BindingSource;
        public BindingSource OutputDataMaskBindingSource;
        /// <summary>
        /// Wraps the one-row table holding parameter 760 and is bound to the baud rate editor.
        /// </summary>
        public BindingSource CANBaudrateBindingSource;

        /// <summary>
        /// Display text paired with the stored value: Auto stores 0 and the others store 50, 100,
        /// 125, 250 and 500.
        /// </summary>
        private readonly KeyValuePair<string, int>[] _canBaudrates = new[] { new KeyValuePair<string, int>(Resources.BoudrateAuto, 0),
                                                                             new KeyValuePair<string, int>(Resources.Boudrate50k, 50),
                                                                             new KeyValuePair<string, int>(Resources.Boudrate100k, 100),
                                                                             new KeyValuePair<string, int>(Resources.Boudrate125k, 125),
                                                                             new KeyValuePair<string, int>(Resources.Boudrate250k, 250),
                                                                             new KeyValuePair<string, int>(Resources.Boudrate500k, 500) };
        /// <summary>
        /// Standard stores 0 and extended stores 1 in the Type column.
        /// </summary>
        private readonly KeyValuePair<string, int>[] _canidTypes = { new KeyValuePair<string, int>(Resources.StandardID, 0), new KeyValuePair<string, int>(Resources.ExtendedID, 1) };

        /// <summary>
        /// Disabled stores 0 and enabled stores 1. The enable handler treats any value above 0 as
        /// enabled.
        /// </summary>
        private readonly KeyValuePair<string, int>[] _canPropertyStatus = { new KeyValuePair<string, int>(Resources.Disabled, 0), new KeyValuePair<string, int>(Resources.Enabled, 1) };

        private string _filtredStr;

        /// <summary>
        /// Index i holds i + 1 when list row i is to be drawn bold and 0 otherwise. It is set only
        /// when SetDataEx finds the CAN input mapping table.
        /// </summary>
        private int[] _arr1;

        /// <summary>
        /// Builds the empty slot and baud rate tables with invariant culture and fills the look-up
        /// editors with their text and value pairs. No profile data is read here.
        /// </summary>
        public ManualCanPanel()
        {
            InitializeComponent();

            table = new DataTable();
            table.Locale = CultureInfo.InvariantCulture;
            table.Columns.Add("Type", typeof(int));
            table.Columns.Add("OuptputMask", typeof(string));
            table.Columns.Add("FilterId", typeof(string));
            table.Columns.Add("Active", typeof(int));

            _table2 = new DataTable();
            _table2.Locale = CultureInfo.InvariantCulture;
            _table2.Columns.Add(FM55Constants.CanModePropName, typeof(int));

            enableLookUpEdit.Initialize(_canPropertyStatus);

            Text = Resources.frm_CanInputFrom_Text;
            lblCanIdType.Text = Resources.lbl_CanIdType;
            lblOutputDataMask.Text = Resources.lbl_OutputDataMask;
            lblCanId.Text = Resources.lbl_CanId;
            lblMsb1.Text = Resources.MSB;
            canInputToolTip.SetToolTip(lblMsb1, Resources.lbl_MSB_ToolTip);
            lblMsb2.Text = Resources.MSB;
            canInputToolTip.SetToolTip(lblMsb2, Resources.lbl_MSB_ToolTip);
            lblLsb1.Text = Resources.LSB;
            canInputToolTip.SetToolTip(lblLsb1, Resources.lbl_LSB_ToolTip);
            lblLsb2.Text = Resources.LSB;
            canInputToolTip.SetToolTip(lblLsb2, Resources.lbl_LSB_ToolTip);

            idTypeLookUpEdit.Initialize(_canidTypes);
            canBaudrateLookUpEdit.Initialize(_canBaudrates);

            _table3 = new DataTable();
            _table3.Locale = CultureInfo.InvariantCulture;
            _table3.Columns.Add(FM55Constants.CanModePropName, typeof(string));
        }

        /// <summary>
        /// Old bindings are made to move nothing and removed first (ClearBindings), so that they
        /// leave the refilled tables alone and repeated calls do not add a second binding to the
        /// same property.
        /// </summary>
        protected override void SetDataBindings()
        {
            // Base bindings come first; the code below handles only this panel's own controls.
            base.SetDataBindings();

            #region Can Unbindings

            ClearBindings(enableLookUpEdit, idTypeLookUpEdit, eTxbCanId, canBaudrateLookUpEdit, canModeLookUpEdit);
            for (int index = 0; index < 8; index++)
            {
                // Looks up outDataMask1CheckEdit to outDataMask8CheckEdit by name among the direct
                // children of the mask layout only (searchAllChildren is false), so the control
                // names must keep that pattern.
                var chckEdit = (CheckEdit)pnlOoutputDataMask.Controls.Find(string.Format("outDataMask{0}CheckEdit", index + 1), false)[0];
                if (chckEdit != null)
                {
                    ClearBindings(chckEdit);
                }
            }
            // The list box is cleared too, although its data source is set in SetDataEx and not
            // here.
            ClearBindings(propertyInputListBoxControl);

            #endregion

            // create new binding source...
            if (CreateNewBindingSource())
            {
                #region Cbo Bindings

                // OnPropertyChanged pushes each edit into the current row of table right away
                // instead of on validation, so byte counts and PullData see it without a focus
                // change.
                enableLookUpEdit.DataBindings.Add("EditValue", BindingSource, "Active", false, DataSourceUpdateMode.OnPropertyChanged);
                idTypeLookUpEdit.DataBindings.Add("EditValue", BindingSource, "Type", false, DataSourceUpdateMode.OnPropertyChanged);
                eTxbCanId.DataBindings.Add("Text", BindingSource, "FilterId", false, DataSourceUpdateMode.OnPropertyChanged);
                // Built anew on each call, so mask edits live in this table until PullData
                // converts them back.
                _outputMaskTable = CanConfigConverter.ToExtendedCanConfig(table);
                OutputDataMaskBindingSource = new BindingSource(_outputMaskTable, string.Empty);
                for (int index = 0; index < 8; index++)
                {
                    var chckEdit = (CheckEdit)pnlOoutputDataMask.Controls.Find(string.Format("outDataMask{0}CheckEdit", index + 1), false)[0];
                    if (chckEdit != null)
                    {
                        // Check edit n is bound to bit n - 1. For example, outDataMask3CheckEdit
                        // shows Output_Data_Mask_Bit_2 of the slot at the current position.
                        chckEdit.DataBindings.Add("Checked", OutputDataMaskBindingSource, string.Format("Output_Data_Mask_Bit_{0}", index));
                        chckEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    }
                }

                // Routes values through ComboboxBinding_Format on the way to the editor and
                // through ComboboxBinding_Parse on the way back.
                Binding carnModeCanBaudrateBinding = new Binding("EditValue", CANBaudrateBindingSource, FM55Constants.CanModePropName, true, DataSourceUpdateMode.OnPropertyChanged);
                carnModeCanBaudrateBinding.Format += ComboboxBinding_Format;
                carnModeCanBaudrateBinding.Parse += ComboboxBinding_Parse;
                canBaudrateLookUpEdit.DataBindings.Add(carnModeCanBaudrateBinding);

                #endregion
            }
        }

        /// <summary>
        /// Slot i uses ids 770 + 10i to 773 + 10i; for example, slot 2 reads 790 Type, 791 mask,
        /// 792 filter id and 793 active. The method returns false at the first null value, and rows
        /// added before that stay in table while BindingSource stays null. It returns true only
        /// when all 40 slot values and 760 were read.
        /// </summary>
        public bool CreateNewBindingSource()
        {
            // Cleared first so that a failed read leaves no binding source pointing at a
            // half-filled table.
            BindingSource = null;
            table.Clear();

            for (int initPropertyIndex = 0; initPropertyIndex < 10; initPropertyIndex++)
            {
                int currentProperty = 770 + (initPropertyIndex * 10);

                DataRow row = table.NewRow();

                #region Cbo and BitMask

                object val = GetCurrentProfileParameterValue(currentProperty, ConfigurationParameterCategory.BaseIO);
                if (val == null)
                {
                    return false;
                }
                // Type and Active go through Convert.ToInt16 into int columns, while mask and
                // filter id are stored as their string text.
                row["Type"] = Convert.ToInt16(val, CultureInfo.InvariantCulture);

                val = GetCurrentProfileParameterValue(currentProperty + 1, ConfigurationParameterCategory.BaseIO);
                if (val == null)
                {
                    return false;
                }
                row["OuptputMask"] = val.ToString();

                val = GetCurrentProfileParameterValue(currentProperty + 2, ConfigurationParameterCategory.BaseIO);
                if (val == null)
                {
                    return false;
                }
                row["FilterId"] = val.ToString();

                val = GetCurrentProfileParameterValue(currentProperty + 3, ConfigurationParameterCategory.BaseIO);
                if (val == null)
                {
                    return false;
                }
                row["Active"] = Convert.ToInt16(val, CultureInfo.InvariantCulture);
                // The row is added only after all four of its values were read.
                table.Rows.Add(row);

                #endregion
            }

            BindingSource = new BindingSource(table, string.Empty);

            _table3.Clear();
            DataRow row3 = _table3.NewRow();
            // Read after the slots. On null the slot binding source is dropped too, so a true
            // result means both sources come from this call. CANBaudrateBindingSource keeps its
            // previous instance in that case.
            object value = GetCurrentProfileParameterValue(760, ConfigurationParameterCategory.BaseIO);
            if (value == null)
            {
                BindingSource = null;
                return false;
            }
            row3[FM55Constants.CanModePropName] = value;
            _table3.Rows.Add(row3);
            CANBaudrateBindingSource = new BindingSource(_table3, string.Empty);

            return true;
        }

        #region Overrides

        /// <summary>
        /// Copies edits back to the profile using the same id layout CreateNewBindingSource read
        /// from.
        /// </summary>
        public override void PullData()
        {
            base.PullData();

            // Sometimes if ManualCanPanel is opened we pull data again somehow, and by exceptions occur "Objectreference not set to an instance of an object"
            // this is why we do these check and back off if backoff conditions is true
            if (table == null || (_outputMaskTable != null && _outputMaskTable.Rows.Count == 0) || BindingSource == null || OutputDataMaskBindingSource == null || CANBaudrateBindingSource == null)
            {
                return;
            }

            // EndEdit commits the pending edit of the current row in both sources before any
            // values are read.
            OutputDataMaskBindingSource.EndEdit();
            BindingSource.EndEdit();

            // Runs before the loop, so whatever it writes into table from the mask table is what
            // the loop copies out.
            CanConfigConverter.ToCanConfig(_outputMaskTable, table, 10);

            for (int initPropertyIndex = 0; initPropertyIndex < 10; initPropertyIndex++)
            {
                // Reads in binding source position order, which matches the row order of table
                // because no sort or filter is set on this source.
                var row = (DataRowView)BindingSource[initPropertyIndex];
                int currentProperty = 770 + (initPropertyIndex * 10);
                #region Cbo and BitMask
                SetCurrentProfileParameterValue(currentProperty, row["Type"], ConfigurationParameterCategory.BaseIO);
                SetCurrentProfileParameterValue(currentProperty + 1, row["OuptputMask"], ConfigurationParameterCategory.BaseIO);
                SetCurrentProfileParameterValue(currentProperty + 2, row["FilterId"], ConfigurationParameterCategory.BaseIO);
                SetCurrentProfileParameterValue(currentProperty + 3, row["Active"], ConfigurationParameterCategory.BaseIO);
                #endregion
            }

            // Current is the single row of _table3.
            var selectedItem = (DataRowView)CANBaudrateBindingSource.Current;
            SetCurrentProfileParameterValue(760, selectedItem[FM55Constants.CanModePropName], ConfigurationParameterCategory.BaseIO);
        }

        /// <summary>
        /// Each lookup sets _findTableWithName and then searches. If a table is missing from the
        /// array, the matching view keeps what an earlier call set.
        /// </summary>
        public override void SetDataEx(DataTable[] dataTables)
        {
            base.SetDataEx(dataTables);

            #region Read additional tables

            _findTableWithName = "DATASOURCE";

            int foundTableIndex;

            if ((foundTableIndex = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                // Sorted by SourceNameId because FormatCANInputFilter calls Find with an id, and
                // DataView.Find searches on the sort key.
                _dataSourceView = new DataView(dataTables[foundTableIndex], string.Empty, "SourceNameId", DataViewRowState.CurrentRows);
            }

            _findTableWithName = "FM55IOPROPERTYMAPPING";

            if ((foundTableIndex = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                // Works on a copy so that the added Mapped column, set true on every row, does not
                // change the caller's table.
                var ioPropertyMappingTable = dataTables[foundTableIndex].Copy();
                ioPropertyMappingTable.Columns.Add("Mapped", typeof(bool));
                foreach (DataRow row in ioPropertyMappingTable.Rows)
                {
                    row["Mapped"] = true;
                }

                _ioPropertyMappingView = new DataView(ioPropertyMappingTable, string.Empty, "IOProperty", DataViewRowState.CurrentRows);

                ReplaceNameWithDataSourceName(_dataSourceView, _ioPropertyMappingView);
            }

            _findTableWithName = "FM55CANINPUTMAPPING";

            if ((foundTableIndex = Array.FindIndex(dataTables, TableNameIs)) != -1)
            {
                // Sorted by CANInput, so the list order follows the CANInput values.
                _canInputMappingView = new DataView(dataTables[foundTableIndex], string.Empty, "CANInput", DataViewRowState.CurrentRows);
                ReplaceNameWithDataSourceName(_dataSourceView, _canInputMappingView);
                propertyInputListBoxControl.DataBindings.Clear();
                propertyInputListBoxControl.DisplayMember = "Name";
                propertyInputListBoxControl.ValueMember = "CANInput";
                // Order matters here. The full snapshot is taken before RowFilter is set and the
                // filtered snapshot after it. The view is then replaced by an unfiltered view over
                // the full snapshot, so the list shows every input while the filtered rows only
                // drive bolding.
                _tempCanView = _canInputMappingView.ToTable();
                _canInputMappingView.RowFilter = FormatCANInputFilter();
                _canInputMappingViewFiltred = _canInputMappingView;
                _tempCanViewFiltred = _canInputMappingViewFiltred.ToTable();
                DataView _newView = new DataView(_tempCanView);
                _canInputMappingView = _newView;

                propertyInputListBoxControl.DataSource = _canInputMappingView;

                // create new datatable _canBoldTable
                _canBoldTable = new DataTable("Status");

                // add 1 column for _canBoldTable
                _canBoldTable.Columns.Add("Contains", typeof(int));

                // add 10 rows to table
                _canBoldTable.Rows.Add(0);
                // Ten flag rows, one per list position.
                _canBoldTable.Rows.Add(0);
                _canBoldTable.Rows.Add(0);
                _canBoldTable.Rows.Add(0);
                _canBoldTable.Rows.Add(0);
                _canBoldTable.Rows.Add(0);
                _canBoldTable.Rows.Add(0);
                _canBoldTable.Rows.Add(0);
                _canBoldTable.Rows.Add(0);
                _canBoldTable.Rows.Add(0);

                // iterate through Datatable rows
                for (int i = 0; i < _newView.Count; i++)
                {
                    // Row i is flagged when its Name contains any filtered Name as a substring.
                    // Filtered rows are a subset of the full list, so each row that passed the
                    // filter finds its own name and is flagged. For example, if input 4 is
                    // filtered out, the other rows become bold.
                    for (int x = 0; x < _tempCanViewFiltred.Rows.Count; x++)
                    {
                        _filtredStr = _tempCanViewFiltred.Rows[x]["Name"].ToString();

                        if (_tempCanView.Rows[i]["Name"].ToString().Contains(_filtredStr))
                        {
                            // Set row value by index
                            _canBoldTable.Rows[i]["Contains"] = 1;
                        }
                    }
                }

                // Turns the flags into the i + 1 markers the draw handler checks.
                _arr1 = new int[10];
                for (int i = 0; i < _canBoldTable.Rows.Count; i++)
                {
                    if (((int)_canBoldTable.Rows[i]["Contains"]) == 1)
                    {
                        _arr1[i] = (i + 1);
                    }
                }
            }

            #endregion
        }
        #endregion

        /// <summary>
        /// Builds a RowFilter that hides each input whose DataSourceNameId is set (not -1) but has
        /// no row in the data source view. For example, inputs 3 and 7 give "CANInput &lt;&gt; 3
        /// AND CANInput &lt;&gt; 7". An empty result applies no filter, and null is returned when
        /// no data source table was read.
        /// </summary>
        private string FormatCANInputFilter()
        {
            if (_dataSourceView == null)
            {
                return null;
            }

            StringBuilder filter = new StringBuilder();

            for (int i = 0; i < _canInputMappingView.Count; i++)
            {
                DataRowView row = _canInputMappingView[i];

                // The cast requires the column to hold int values.
                int dataSourceNameId = (int)row["DataSourceNameId"];
                if ((dataSourceNameId != -1) &&
                    (_dataSourceView.Find(dataSourceNameId) == -1))
                {
                    int canInput = (int)row["CANInput"];

                    if (filter.ToString().Length > 0) filter.Append(" AND ");
                    filter.Append("CANInput <> ").Append(canInput);
                }
            }

            return filter.ToString();
        }

        /// <summary>
        /// Predicate for Array.FindIndex. It skips null entries and matches table names
        /// case-insensitively against the shared _findTableWithName.
        /// </summary>
        private static bool TableNameIs(DataTable t)
        {
            if (t == null)
            {
                return false;
            }
            return t.TableName.Equals(_findTableWithName, StringComparison.InvariantCultureIgnoreCase);
        }

        #region UI Events

        /// <summary>
        /// The position is the CANInput value minus 2. For example, selecting the entry with
        /// CANInput 5 shows slot row 3.
        /// </summary>
        private void propertyInputListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (propertyInputListBoxControl.SelectedValue == null)
            {
                return;
            }
            var selectedIndex = (int)propertyInputListBoxControl.SelectedValue - 2;
            if (BindingSource == null)
            {
                return;
            }

            // Both sources move together so the mask check edits and the other editors show the
            // same slot.
            BindingSource.Position = selectedIndex;
            OutputDataMaskBindingSource.Position = selectedIndex;
        }

        /// <summary>
        /// A null or 0 value disables the id type, mask and CAN id areas, and any positive value
        /// enables them.
        /// </summary>
        private void enableLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            bool enable = Convert.ToInt32(enableLookUpEdit.EditValue) > 0;
            idTypeLookUpEdit.Enabled = pnlOoutputDataMask1.Enabled = panel1.Enabled = enable;

            if (enableLookUpEdit.DataBindings.Count > 0)
            {
                // Written through at once so that table's Active column already holds the new
                // value when the byte count is recomputed.
                enableLookUpEdit.DataBindings[0].WriteValue();
            }

            UpdateBytesUsed();
        }

        /// <summary>
        /// Draws each list item itself and sets Handled so default drawing is skipped. A selected
        /// item gets a blue fill, a 3D border and white bold text. Other items get black text, bold
        /// where SetDataEx marked that position.
        /// </summary>
        private void propertyInputListBoxControl_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            var canInputView = propertyInputListBoxControl.DataSource as DataView;
            if (canInputView == null)
            {
                e.Handled = true;
                return;
            }
           
            var selectbrush = new SolidBrush(Color.CornflowerBlue);
            var itemText = propertyInputListBoxControl.GetItemText(e.Index);
            if ((e.State & DrawItemState.Selected) != 0)
            {
                e.Cache.FillRectangle(selectbrush, e.Bounds);
                ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
                e.Cache.DrawString(itemText, new Font(e.Appearance.Font.Name, e.Appearance.Font.Size, FontStyle.Bold),
                                   new SolidBrush(Color.White), e.Bounds, e.Appearance.GetStringFormat());
                e.Handled = true;
                return;
            }

            // The ten checks below add up to _arr1[e.Index] == e.Index + 1 for positions 0 to 9;
            // positions past 9 are never bold.
            if((e.Index == 0) && (_arr1[0] == 1))
            {
                e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
            }
            
            if ((e.Index == 1) && (_arr1[1] == 2))
            {
                e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
            }
            
            if ((e.Index == 2) && (_arr1[2] == 3))
            {
                e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
            }

            if ((e.Index == 3) && (_arr1[3] == 4))
            {
                e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
            }

            if (( e.Index == 4) && (_arr1[4] == 5))
            {
                e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
            }

            if ((e.Index == 5) && (_arr1[5] == 6))
            {
                e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
            }

            if ((e.Index == 6 ) && (_arr1[6] == 7))
            {
                e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
            }

            if ((e.Index == 7) && (_arr1[7] == 8))
            {
                e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
            }

            if ((e.Index == 8) && (_arr1[8] == 9))
            {
                e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
            }

            if ((e.Index == 9) && (_arr1[9] == 10))
            {
                e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
            }

            e.Cache.DrawString(itemText, e.Appearance.Font, new SolidBrush(Color.Black), e.Bounds, e.Appearance.GetStringFormat());

            e.Handled = true;
            return;
        }

        /// <summary>
        /// Shared by all eight mask check edits. It writes the bit into the mask table at once so
        /// the recount reads the current state.
        /// </summary>
        private void outDataMaskCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            var chb = (CheckEdit)sender;
            if (chb.DataBindings.Count > 0)
            {
                chb.DataBindings[0].WriteValue();
            }

            UpdateBytesUsed();
        }
        #endregion

        #region Bytes used

        /// <summary>
        /// Shows the count with invariant culture in the read-only box.
        /// </summary>
        public override void UpdateBytesAvailable(int bytesAvailable)
        {
            bytesAvailableTextBox.Text = bytesAvailable.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Adds one byte per active slot plus that slot's mask size. For example, two active slots
        /// with 1 and 3 bits checked give (1 + 1) + (1 + 4) = 7. Returns 0 until SetDataBindings
        /// has built the mask table.
        /// </summary>
        public override int GetUsedByteCount()
        {
            if (table == null || _outputMaskTable == null)
            {
                return 0;
            }

            int usedBytes = 0;

            for (int i = 0; i < table.Rows.Count; i++)
            {
                if ((int)table.Rows[i]["Active"] > 0)
                {
                    usedBytes += 1;
                    usedBytes += GetBitMaskSize(i);
                }
            }

            return usedBytes;
        }

        /// <summary>
        /// Counts the checked bits of row i and maps that count to 0, 1, 2, 4 or 8 bytes. For
        /// example, 3 bits give 4, and 5 to 8 bits give 8.
        /// </summary>
        private int GetBitMaskSize(int i)
        {
            int usedBytes;
            int checkedChBCtr = 0;
            for (int j = 0; j < 8; j++)
            {
                if ((bool)_outputMaskTable.Rows[i][string.Format("Output_Data_Mask_Bit_{0}", j)])
                {
                    checkedChBCtr++;
                }
            }

            // Counts 3 and 4 share a size, as do all counts from 5 up.
            switch (checkedChBCtr)
            {
                case 0:
                    usedBytes = 0;
                    break;
                case 1:
                    usedBytes = 1;
                    break;
                case 2:
                    usedBytes = 2;
                    break;
                case 3:
                    usedBytes = 4;
                    break;
                case 4:
                    usedBytes = 4;
                    break;
                default:
                    usedBytes = 8;
                    break;
            }
            return usedBytes;
        }
        #endregion

        #region Component Designer generated code

        private IContainer components;
        private Label propertyLabel;
        private GroupBox gpbCanInput;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private Label lblCanId;
        private Panel pnlOoutputDataMask1;
        private Label lblLsb1;
        private Label lblMsb1;
        private Panel panel1;
        private Label lblLsb2;
        private Label lblMsb2;
        private Label label2;
        private ExtendedTextBox eTxbCanId;
        private Label lblCanIdType;
        private Label lblOutputDataMask;
        private ErrorProvider canInputErrorProvider;
        private ToolTip canInputToolTip;
        private Label label4;
        private ListBoxControl propertyInputListBoxControl;
        private LookUpEdit idTypeLookUpEdit;
        private LookUpEdit canModeLookUpEdit;
        private LookUpEdit enableLookUpEdit;
        private TableLayoutPanel pnlOoutputDataMask;
        /// <summary>
        /// outDataMask1CheckEdit is bound to bit 0 yet placed in the last layout column, while
        /// outDataMask8CheckEdit, bound to bit 7, sits in the first.
        /// </summary>
        private CheckEdit outDataMask1CheckEdit;
        private CheckEdit outDataMask2CheckEdit;
        private CheckEdit outDataMask3CheckEdit;
        private CheckEdit outDataMask4CheckEdit;
        private CheckEdit outDataMask5CheckEdit;
        private CheckEdit outDataMask6CheckEdit;
        private CheckEdit outDataMask7CheckEdit;
        private CheckEdit outDataMask8CheckEdit;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private LookUpEdit canBaudrateLookUpEdit;
        private Label canBoudratelabel;
        private Label label7;
        private TextEdit bytesAvailableTextBox;

        /// <summary>
        /// Disposes the components container, which holds the error provider, tooltip and CAN id
        /// text box created with it, and then the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls, with localized sizes and texts taken from the resource manager.
        /// It also wires the mask check edit, enable editor and list box event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ManualCanPanel));
            propertyLabel = new Label();
            gpbCanInput = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            bytesAvailableTextBox = new TextEdit();
            label7 = new Label();
            lblCanId = new Label();
            lblOutputDataMask = new Label();
            enableLookUpEdit = new LookUpEdit();
            panel1 = new Panel();
            lblLsb2 = new Label();
            lblMsb2 = new Label();
            label2 = new Label();
            eTxbCanId = new ExtendedTextBox(components);
            pnlOoutputDataMask1 = new Panel();
            pnlOoutputDataMask = new TableLayoutPanel();
            outDataMask1CheckEdit = new CheckEdit();
            outDataMask2CheckEdit = new CheckEdit();
            outDataMask3CheckEdit = new CheckEdit();
            outDataMask4CheckEdit = new CheckEdit();
            outDataMask5CheckEdit = new CheckEdit();
            outDataMask6CheckEdit = new CheckEdit();
            outDataMask7CheckEdit = new CheckEdit();
            outDataMask8CheckEdit = new CheckEdit();
            lblLsb1 = new Label();
            lblMsb1 = new Label();
            lblCanIdType = new Label();
            panel2 = new Panel();
            idTypeLookUpEdit = new LookUpEdit();
            canModeLookUpEdit = new LookUpEdit();
            label4 = new Label();
            canInputErrorProvider = new ErrorProvider(components);
            canInputToolTip = new ToolTip(components);
            propertyInputListBoxControl = new ListBoxControl();
            tableLayoutPanel2 = new TableLayoutPanel();
            tableLayoutPanel3 = new TableLayoutPanel();
            canBaudrateLookUpEdit = new LookUpEdit();
            canBoudratelabel = new Label();
            tableLayoutPanel4 = new TableLayoutPanel();
            panel.SuspendLayout();
            gpbCanInput.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)bytesAvailableTextBox.Properties).BeginInit();
            ((ISupportInitialize)enableLookUpEdit.Properties).BeginInit();
            panel1.SuspendLayout();
            pnlOoutputDataMask1.SuspendLayout();
            pnlOoutputDataMask.SuspendLayout();
            ((ISupportInitialize)outDataMask1CheckEdit.Properties).BeginInit();
            ((ISupportInitialize)outDataMask2CheckEdit.Properties).BeginInit();
            ((ISupportInitialize)outDataMask3CheckEdit.Properties).BeginInit();
            ((ISupportInitialize)outDataMask4CheckEdit.Properties).BeginInit();
            ((ISupportInitialize)outDataMask5CheckEdit.Properties).BeginInit();
            ((ISupportInitialize)outDataMask6CheckEdit.Properties).BeginInit();
            ((ISupportInitialize)outDataMask7CheckEdit.Properties).BeginInit();
            ((ISupportInitialize)outDataMask8CheckEdit.Properties).BeginInit();
            panel2.SuspendLayout();
            ((ISupportInitialize)idTypeLookUpEdit.Properties).BeginInit();
            ((ISupportInitialize)canModeLookUpEdit.Properties).BeginInit();
            ((ISupportInitialize)canInputErrorProvider).BeginInit();
            ((ISupportInitialize)propertyInputListBoxControl).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((ISupportInitialize)canBaudrateLookUpEdit.Properties).BeginInit();
            tableLayoutPanel4.SuspendLayout();
            SuspendLayout();
            // 
            // panel
            // 
            panel.Controls.Add(tableLayoutPanel4);
            panel.Controls.Add(propertyLabel);
            resources.ApplyResources(panel, "panel");
            // 
            // topLabel
            // 
            topLabel.Appearance.Font = (Font)resources.GetObject("topLabel.Appearance.Font");
            resources.ApplyResources(topLabel, "topLabel");
            // 
            // propertyLabel
            // 
            resources.ApplyResources(propertyLabel, "propertyLabel");
            propertyLabel.Name = "propertyLabel";
            // 
            // gpbCanInput
            // 
            gpbCanInput.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(gpbCanInput, "gpbCanInput");
            gpbCanInput.Name = "gpbCanInput";
            gpbCanInput.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(bytesAvailableTextBox, 1, 4);
            tableLayoutPanel1.Controls.Add(label7, 0, 4);
            tableLayoutPanel1.Controls.Add(lblCanId, 0, 3);
            tableLayoutPanel1.Controls.Add(lblOutputDataMask, 0, 2);
            tableLayoutPanel1.Controls.Add(enableLookUpEdit, 0, 0);
            tableLayoutPanel1.Controls.Add(panel1, 1, 3);
            tableLayoutPanel1.Controls.Add(pnlOoutputDataMask1, 1, 2);
            tableLayoutPanel1.Controls.Add(lblCanIdType, 0, 1);
            tableLayoutPanel1.Controls.Add(panel2, 1, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // bytesAvailableTextBox
            // 
            resources.ApplyResources(bytesAvailableTextBox, "bytesAvailableTextBox");
            bytesAvailableTextBox.Name = "bytesAvailableTextBox";
            bytesAvailableTextBox.Properties.Appearance.Options.UseTextOptions = true;
            bytesAvailableTextBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            bytesAvailableTextBox.Properties.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // lblCanId
            // 
            resources.ApplyResources(lblCanId, "lblCanId");
            lblCanId.Name = "lblCanId";
            // 
            // lblOutputDataMask
            // 
            resources.ApplyResources(lblOutputDataMask, "lblOutputDataMask");
            lblOutputDataMask.Name = "lblOutputDataMask";
            // 
            // enableLookUpEdit
            // 
            resources.ApplyResources(enableLookUpEdit, "enableLookUpEdit");
            enableLookUpEdit.Name = "enableLookUpEdit";
            enableLookUpEdit.Properties.Buttons.AddRange(new[] { new EditorButton((ButtonPredefines)resources.GetObject("enableLookUpEdit.Properties.Buttons")) });
            enableLookUpEdit.EditValueChanged += enableLookUpEdit_EditValueChanged;
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.Controls.Add(lblLsb2);
            panel1.Controls.Add(lblMsb2);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(eTxbCanId);
            panel1.Name = "panel1";
            // 
            // lblLsb2
            // 
            lblLsb2.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(lblLsb2, "lblLsb2");
            lblLsb2.Name = "lblLsb2";
            // 
            // lblMsb2
            // 
            lblMsb2.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(lblMsb2, "lblMsb2");
            lblMsb2.Name = "lblMsb2";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // eTxbCanId
            // 
            resources.ApplyResources(eTxbCanId, "eTxbCanId");
            eTxbCanId.Name = "eTxbCanId";
            eTxbCanId.ValidationOptions = ValidationOption.HexNumber;
            // 
            // pnlOoutputDataMask1
            // 
            resources.ApplyResources(pnlOoutputDataMask1, "pnlOoutputDataMask1");
            pnlOoutputDataMask1.Controls.Add(pnlOoutputDataMask);
            pnlOoutputDataMask1.Controls.Add(lblLsb1);
            pnlOoutputDataMask1.Controls.Add(lblMsb1);
            pnlOoutputDataMask1.Name = "pnlOoutputDataMask1";
            // 
            // pnlOoutputDataMask
            // 
            resources.ApplyResources(pnlOoutputDataMask, "pnlOoutputDataMask");
            pnlOoutputDataMask.Controls.Add(outDataMask1CheckEdit, 7, 0);
            pnlOoutputDataMask.Controls.Add(outDataMask2CheckEdit, 6, 0);
            pnlOoutputDataMask.Controls.Add(outDataMask3CheckEdit, 5, 0);
            pnlOoutputDataMask.Controls.Add(outDataMask4CheckEdit, 4, 0);
            pnlOoutputDataMask.Controls.Add(outDataMask5CheckEdit, 3, 0);
            pnlOoutputDataMask.Controls.Add(outDataMask6CheckEdit, 2, 0);
            pnlOoutputDataMask.Controls.Add(outDataMask7CheckEdit, 1, 0);
            pnlOoutputDataMask.Controls.Add(outDataMask8CheckEdit, 0, 0);
            pnlOoutputDataMask.Name = "pnlOoutputDataMask";
            // 
            // outDataMask1CheckEdit
            // 
            resources.ApplyResources(outDataMask1CheckEdit, "outDataMask1CheckEdit");
            outDataMask1CheckEdit.Name = "outDataMask1CheckEdit";
            outDataMask1CheckEdit.Properties.Caption = resources.GetString("outDataMask1CheckEdit.Properties.Caption");
            outDataMask1CheckEdit.CheckedChanged += outDataMaskCheckEdit_CheckedChanged;
            // 
            // outDataMask2CheckEdit
            // 
            resources.ApplyResources(outDataMask2CheckEdit, "outDataMask2CheckEdit");
            outDataMask2CheckEdit.Name = "outDataMask2CheckEdit";
            outDataMask2CheckEdit.Properties.Caption = resources.GetString("outDataMask2CheckEdit.Properties.Caption");
            outDataMask2CheckEdit.CheckedChanged += outDataMaskCheckEdit_CheckedChanged;
            // 
            // outDataMask3CheckEdit
            // 
            resources.ApplyResources(outDataMask3CheckEdit, "outDataMask3CheckEdit");
            outDataMask3CheckEdit.Name = "outDataMask3CheckEdit";
            outDataMask3CheckEdit.Properties.Caption = resources.GetString("outDataMask3CheckEdit.Properties.Caption");
            outDataMask3CheckEdit.CheckedChanged += outDataMaskCheckEdit_CheckedChanged;
            // 
            // outDataMask4CheckEdit
            // 
            resources.ApplyResources(outDataMask4CheckEdit, "outDataMask4CheckEdit");
            outDataMask4CheckEdit.Name = "outDataMask4CheckEdit";
            outDataMask4CheckEdit.Properties.Caption = resources.GetString("outDataMask4CheckEdit.Properties.Caption");
            outDataMask4CheckEdit.CheckedChanged += outDataMaskCheckEdit_CheckedChanged;
            // 
            // outDataMask5CheckEdit
            // 
            resources.ApplyResources(outDataMask5CheckEdit, "outDataMask5CheckEdit");
            outDataMask5CheckEdit.Name = "outDataMask5CheckEdit";
            outDataMask5CheckEdit.Properties.Caption = resources.GetString("outDataMask5CheckEdit.Properties.Caption");
            outDataMask5CheckEdit.CheckedChanged += outDataMaskCheckEdit_CheckedChanged;
            // 
            // outDataMask6CheckEdit
            // 
            resources.ApplyResources(outDataMask6CheckEdit, "outDataMask6CheckEdit");
            outDataMask6CheckEdit.Name = "outDataMask6CheckEdit";
            outDataMask6CheckEdit.Properties.Caption = resources.GetString("outDataMask6CheckEdit.Properties.Caption");
            outDataMask6CheckEdit.CheckedChanged += outDataMaskCheckEdit_CheckedChanged;
            // 
            // outDataMask7CheckEdit
            // 
            resources.ApplyResources(outDataMask7CheckEdit, "outDataMask7CheckEdit");
            outDataMask7CheckEdit.Name = "outDataMask7CheckEdit";
            outDataMask7CheckEdit.Properties.Caption = resources.GetString("outDataMask7CheckEdit.Properties.Caption");
            outDataMask7CheckEdit.CheckedChanged += outDataMaskCheckEdit_CheckedChanged;
            // 
            // outDataMask8CheckEdit
            // 
            resources.ApplyResources(outDataMask8CheckEdit, "outDataMask8CheckEdit");
            outDataMask8CheckEdit.Name = "outDataMask8CheckEdit";
            outDataMask8CheckEdit.Properties.Caption = resources.GetString("outDataMask8CheckEdit.Properties.Caption");
            outDataMask8CheckEdit.CheckedChanged += outDataMaskCheckEdit_CheckedChanged;
            // 
            // lblLsb1
            // 
            lblLsb1.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(lblLsb1, "lblLsb1");
            lblLsb1.Name = "lblLsb1";
            // 
            // lblMsb1
            // 
            lblMsb1.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(lblMsb1, "lblMsb1");
            lblMsb1.Name = "lblMsb1";
            // 
            // lblCanIdType
            // 
            resources.ApplyResources(lblCanIdType, "lblCanIdType");
            lblCanIdType.Name = "lblCanIdType";
            // 
            // panel2
            // 
            panel2.Controls.Add(idTypeLookUpEdit);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            // 
            // idTypeLookUpEdit
            // 
            resources.ApplyResources(idTypeLookUpEdit, "idTypeLookUpEdit");
            idTypeLookUpEdit.Name = "idTypeLookUpEdit";
            idTypeLookUpEdit.Properties.Buttons.AddRange(new[] { new EditorButton((ButtonPredefines)resources.GetObject("idTypeLookUpEdit.Properties.Buttons")) });
            // 
            // canModeLookUpEdit
            // 
            resources.ApplyResources(canModeLookUpEdit, "canModeLookUpEdit");
            canModeLookUpEdit.Name = "canModeLookUpEdit";
            canModeLookUpEdit.Properties.Buttons.AddRange(new[] { new EditorButton((ButtonPredefines)resources.GetObject("canModeLookUpEdit.Properties.Buttons")) });
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // canInputErrorProvider
            // 
            canInputErrorProvider.ContainerControl = this;
            // 
            // propertyInputListBoxControl
            // 
            resources.ApplyResources(propertyInputListBoxControl, "propertyInputListBoxControl");
            propertyInputListBoxControl.Name = "propertyInputListBoxControl";
            propertyInputListBoxControl.SelectedIndexChanged += propertyInputListBoxControl_SelectedIndexChanged;
            propertyInputListBoxControl.DrawItem += propertyInputListBoxControl_DrawItem;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(propertyInputListBoxControl, 0, 0);
            tableLayoutPanel2.Controls.Add(gpbCanInput, 1, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(canBaudrateLookUpEdit, 1, 0);
            tableLayoutPanel3.Controls.Add(canBoudratelabel, 0, 0);
            tableLayoutPanel3.Controls.Add(label4, 2, 0);
            tableLayoutPanel3.Controls.Add(canModeLookUpEdit, 3, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // canBaudrateLookUpEdit
            // 
            resources.ApplyResources(canBaudrateLookUpEdit, "canBaudrateLookUpEdit");
            canBaudrateLookUpEdit.Name = "canBaudrateLookUpEdit";
            canBaudrateLookUpEdit.Properties.Buttons.AddRange(new[] { new EditorButton((ButtonPredefines)resources.GetObject("canBaudrateLookUpEdit.Properties.Buttons")) });
            // 
            // canBoudratelabel
            // 
            resources.ApplyResources(canBoudratelabel, "canBoudratelabel");
            canBoudratelabel.Name = "canBoudratelabel";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
            tableLayoutPanel4.Controls.Add(tableLayoutPanel3, 0, 0);
            tableLayoutPanel4.Controls.Add(tableLayoutPanel2, 0, 1);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // ManualCanPanel
            // 
            resources.ApplyResources(this, "$this");
            Name = "ManualCanPanel";
            panel.ResumeLayout(false);
            panel.PerformLayout();
            gpbCanInput.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)bytesAvailableTextBox.Properties).EndInit();
            ((ISupportInitialize)enableLookUpEdit.Properties).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            pnlOoutputDataMask1.ResumeLayout(false);
            pnlOoutputDataMask.ResumeLayout(false);
            pnlOoutputDataMask.PerformLayout();
            ((ISupportInitialize)outDataMask1CheckEdit.Properties).EndInit();
            ((ISupportInitialize)outDataMask2CheckEdit.Properties).EndInit();
            ((ISupportInitialize)outDataMask3CheckEdit.Properties).EndInit();
            ((ISupportInitialize)outDataMask4CheckEdit.Properties).EndInit();
            ((ISupportInitialize)outDataMask5CheckEdit.Properties).EndInit();
            ((ISupportInitialize)outDataMask6CheckEdit.Properties).EndInit();
            ((ISupportInitialize)outDataMask7CheckEdit.Properties).EndInit();
            ((ISupportInitialize)outDataMask8CheckEdit.Properties).EndInit();
            panel2.ResumeLayout(false);
            ((ISupportInitialize)idTypeLookUpEdit.Properties).EndInit();
            ((ISupportInitialize)canModeLookUpEdit.Properties).EndInit();
            ((ISupportInitialize)canInputErrorProvider).EndInit();
            ((ISupportInitialize)propertyInputListBoxControl).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ((ISupportInitialize)canBaudrateLookUpEdit.Properties).EndInit();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
