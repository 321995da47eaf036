/*
 * Edits ten CAN input slots, plus a bus-wide CAN mode and baud rate, that are stored as parameters
 * of the current profile. CreateNewBindingSource copies those parameters into local DataTables,
 * SetDataBindings ties the editors to the tables through BindingSources, and PullData writes the
 * edited rows back under the same parameter ids. SetDataEx fills the input list from the CAN input
 * mapping table it is given and records which list entries are drawn in bold. Each change to the
 * enable editor or to a mask check box is written into the tables at once and then followed by
 * UpdateBytesUsed. GetUsedByteCount sums bytes from the active inputs and their mask bits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Telleza.Common.Exceptions;
using tavl.Properties;
using Jalterex.Windows.Forms;
using Button = System.Windows.Forms.Button;
using Control = System.Windows.Forms.Control;
using Label = System.Windows.Forms.Label;
using MessageBox = System.Windows.Forms.MessageBox;
using Orientation = System.Windows.Forms.Orientation;
using TextBox = System.Windows.Forms.TextBox;
using telleza.FM4Configuration.FM53;

namespace tavl.FM4Configuration.FM53
{
    public partial class ManualCanPanel : ConfigurationPanel
    {
        /// <summary>
        /// One row per CAN input, ten in all, with columns Type, OuptputMask, FilterId and Active,
        /// filled from the profile by CreateNewBindingSource.
        /// </summary>
        private readonly DataTable t;
        /// <summary>
        /// Single-row table holding the CAN mode value (parameter 761) under the CanModePropName
        /// column, typed int.
        /// </summary>
        private readonly DataTable t2;
        /// <summary>
        /// Single-row table holding the baud rate value (parameter 760), also under the
        /// CanModePropName column but typed string.
        /// </summary>
        private readonly DataTable t3;
        /// <summary>
        /// Built from t by CanConfigConverter.ToExtendedCanConfig; row i holds the boolean columns
        /// Output_Data_Mask_Bit_0 to Output_Data_Mask_Bit_7 for input i.
        /// </summary>
        private DataTable _outputMaskTable;
        private DataTable _tempCanView;
        private DataTable _tempCanViewFiltred;
        private DataTable _canBoldTable;
        private DataView _canInputMappingView;
        private DataView _dataSourceView;
        /// <summary>
        /// Name looked for by TableNameIs; Array.FindIndex passes only the table to its predicate,
        /// so this must be set before each search.
        /// </summary>
        private static string _findTableWithName = "";
        private DataView _ioPropertyMappingView;
        private DataView _canInputMappingViewFiltred;
        public BindingSource _bindingSource;
        public BindingSource _outputDataMaskBindingSource;
        public BindingSource _canModeBindingSource;
        public BindingSource _canBaudrateBindingSource;
        /// <summary>
        /// Holds the name last compared while SetDataEx marks bold entries.
        /// </summary>
        public string FiltredStr;
        /// <summary>
        /// Entry i is i + 1 when list item i is drawn in bold and 0 otherwise; read by
        /// propertyInputListBoxControl_DrawItem.
        /// </summary>
        public int[] Arr1;

        /// <summary>
        /// Each pair joins a resource caption with the integer code for a baud rate choice; the
        /// BoudrateAuto caption pairs with 0.
        /// </summary>
        private readonly KeyValuePair<string, int>[] _canBoudrates =
        {
            new KeyValuePair<string, int>(global::tavl.Properties.Resources.BoudrateAuto, 0),
            new KeyValuePair<string, int>(global::tavl.Properties.Resources.Boudrate50k, 50),
            new KeyValuePair<string, int>(global::tavl.Properties.Resources.Boudrate100k, 100),
            new KeyValuePair<string, int>(global::tavl.Properties.Resources.Boudrate125k, 125),
            new KeyValuePair<string, int>(global::tavl.Properties.Resources.Boudrate250k, 250),
            new KeyValuePair<string, int>(global::tavl.Properties.Resources.Boudrate500k, 500),
        };

        private readonly KeyValuePair<string, int>[] _canidTypes =
        {
            new KeyValuePair<string, int>(global::tavl.Properties.Resources.StandardID, 0),
            new KeyValuePair<string, int>(global::tavl.Properties.Resources.ExtendedID, 1),
        };

        private readonly KeyValuePair<string, int>[] _canPropertyStatus =
        {
            new KeyValuePair<string, int>(global::tavl.Properties.Resources.Disabled, 0),
            new KeyValuePair<string, int>(global::tavl.Properties.Resources.Enabled, 1),
        };

        private readonly KeyValuePair<string, int>[]  _canModes =
        {
            new KeyValuePair<string, int>(global::tavl.Properties.Resources.Mode_Normal, 0),
            new KeyValuePair<string, int>(global::tavl.Properties.Resources.Mode_Silent, 1),
        };

        /// <summary>
        /// InitializeComponent runs first so that every control exists before its text, tooltip and
        /// choices are set below.
        /// </summary>
        public ManualCanPanel()
        {
            InitializeComponent();

            t = new DataTable {Locale = CultureInfo.InvariantCulture};
            t.Columns.Add("Type", typeof (int));
            t.Columns.Add("OuptputMask", typeof (string));
            t.Columns.Add("FilterId", typeof (string));
            t.Columns.Add("Active", typeof (int));

            t2 = new DataTable {Locale = CultureInfo.InvariantCulture};
            t2.Columns.Add(FM53Constants.CanModePropName, typeof (int));

            // Disabled pairs with 0 and Enabled with 1, matching the "Active" test in
            // enableLookUpEdit_EditValueChanged and GetUsedByteCount, which treat any value above
            // 0 as active.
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

            canModeLookUpEdit.Initialize(_canModes);
            
            canBaudrateLookUpEdit.Initialize(_canBoudrates);

            t3 = new DataTable {Locale = CultureInfo.InvariantCulture};
            t3.Columns.Add(FM53Constants.CanModePropName, typeof (string));
        }
        

        protected override void SetDataBindings()
        {
            base.SetDataBindings();
            // Old bindings are made to move nothing and removed (ClearBindings) before new ones
            // are added over the refilled tables. Adding a second binding for the same property
            // of a control throws.
            ClearBindings(enableLookUpEdit, idTypeLookUpEdit, eTxbCanId, canBaudrateLookUpEdit, canModeLookUpEdit);
            // Check edits are found by name, so outDataMask1CheckEdit to outDataMask8CheckEdit
            // must keep these names for their bindings to be cleared.
            for (int i = 0; i < 8; i++)
            {
                CheckEdit c = pnlOoutputDataMask.Controls.Find(string.Format("outDataMask{0}CheckEdit", i + 1), false)[0] as CheckEdit;
                if (c != null)
                    ClearBindings(c);
            }
            ClearBindings(propertyInputListBoxControl);
            // When any profile parameter is missing, no bindings are added and the editors stay
            // unbound until the next call.
            if (CreateNewBindingSource())
            {
                enableLookUpEdit.DataBindings.Add("EditValue", _bindingSource, "Active", false,
                                              DataSourceUpdateMode.OnPropertyChanged);
                idTypeLookUpEdit.DataBindings.Add("EditValue", _bindingSource, "Type", false,
                                              DataSourceUpdateMode.OnPropertyChanged);
                eTxbCanId.DataBindings.Add("Text", _bindingSource, "FilterId", false, DataSourceUpdateMode.OnPropertyChanged);

                // The mask table is rebuilt from the freshly loaded t on every call, so its rows
                // follow the current profile.
                _outputMaskTable = CanConfigConverter.ToExtendedCanConfig(t);
                _outputDataMaskBindingSource = new BindingSource(_outputMaskTable, string.Empty);
                // Check edit n binds to Output_Data_Mask_Bit_{n-1}; outDataMask1CheckEdit, placed
                // in the rightmost layout column, therefore shows bit 0 and outDataMask8CheckEdit,
                // in the leftmost, shows bit 7.
                for (int i = 0; i < 8; i++)
                {
                    CheckEdit c = pnlOoutputDataMask.Controls.Find(string.Format("outDataMask{0}CheckEdit", i+1), false)[0] as CheckEdit;
                    if (c != null)
                    {
                        c.DataBindings.Add("Checked", _outputDataMaskBindingSource, string.Format("Output_Data_Mask_Bit_{0}", i));
                        c.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    }
                        
                }
                
                // Both lookups bind with formatting enabled and route their values through
                // ComboboxBinding_Format and ComboboxBinding_Parse; the baud rate binding reads
                // t3, whose column shares the CanModePropName name.
                Binding canModeBinding = new Binding("EditValue", _canModeBindingSource, FM53Constants.CanModePropName, true, DataSourceUpdateMode.OnPropertyChanged);
                canModeBinding.Format += ComboboxBinding_Format;
                canModeBinding.Parse += ComboboxBinding_Parse;
                canModeLookUpEdit.DataBindings.Add(canModeBinding);

                Binding canBaudrateBinding = new Binding("EditValue", _canBaudrateBindingSource, FM53Constants.CanModePropName, true, DataSourceUpdateMode.OnPropertyChanged);
                canBaudrateBinding.Format += ComboboxBinding_Format;
                canBaudrateBinding.Parse += ComboboxBinding_Parse;
                canBaudrateLookUpEdit.DataBindings.Add(canBaudrateBinding);
            }

            // This runs even when no bindings were added; UpdateBindingSourcePosition returns
            // early while _bindingSource is null.
            UpdateBindingSourcePosition();
            UpdateBytesUsed();
        }

        /// <summary>
        /// Loads the ten inputs and the bus settings from the current profile into the local
        /// tables. Returns false as soon as any parameter is missing; _bindingSource is then null,
        /// and SetDataBindings adds no bindings.
        /// </summary>
        public bool CreateNewBindingSource()
        {
            // Cleared first so that any early return leaves no source built from a partly filled
            // table.
            _bindingSource = null;
            t.Clear();
            DataRow r;
            object o;
            for (int i = 0; i < 10; i++)
            {
                // Each input owns a block of ten parameter ids; for i = 3 the block starts at 800,
                // so Type, OuptputMask, FilterId and Active are read from 800, 801, 802 and 803.
                int baseParamID = 770 + i*10;

                r = t.NewRow();

                if ((o = GetCurrentProfileParameterValue(baseParamID)) == null) return false;
                r["Type"] = Convert.ToInt16(o, CultureInfo.InvariantCulture);


                if ((o = GetCurrentProfileParameterValue(baseParamID + 1)) == null) return false;
                r["OuptputMask"] = o.ToString();

                if ((o = GetCurrentProfileParameterValue(baseParamID + 2)) == null) return false;
                r["FilterId"] = o.ToString();

                if ((o = GetCurrentProfileParameterValue(baseParamID + 3)) == null) return false;
                r["Active"] = Convert.ToInt16(o, CultureInfo.InvariantCulture);
                t.Rows.Add(r);
            }

            t2.Clear();
            r = t2.NewRow();
            if ((o = GetCurrentProfileParameterValue(761)) == null) return false;
            r[FM53Constants.CanModePropName] = o;
            t2.Rows.Add(r);
            _canModeBindingSource = new BindingSource(t2, string.Empty);
            
            t3.Clear();
            r = t3.NewRow();
            if ((o = GetCurrentProfileParameterValue(760)) == null) return false;
            r[FM53Constants.CanModePropName] = o;
            t3.Rows.Add(r);
            _canBaudrateBindingSource = new BindingSource(t3, string.Empty);

            // Created last, so a non-null _bindingSource means every parameter above was found.
            _bindingSource = new BindingSource(t, string.Empty);
            return true;
        }

        /// <summary>
        /// Writes every input and both bus settings back to the profile, using the same ids that
        /// CreateNewBindingSource reads.
        /// </summary>
        public override void PullData()
        {
            base.PullData();
            if (t == null) return;
            // An empty mask table means there is nothing to convert, so nothing is written.
            if (_outputMaskTable != null && _outputMaskTable.Rows.Count == 0) return;
            if (_bindingSource == null || _outputDataMaskBindingSource == null || _canModeBindingSource == null || _canBaudrateBindingSource == null) return;
            // Pending edits are committed before CanConfigConverter.ToCanConfig is called with the
            // mask table, t and the input count, so the rows it reads hold the latest check
            // states.
            _outputDataMaskBindingSource.EndEdit();
            _bindingSource.EndEdit();
            CanConfigConverter.ToCanConfig(_outputMaskTable, t, 10);
            DataRowView r;
            for (int i = 0; i < 10; i++)
            {
                // Rows are taken through _bindingSource, which wraps t, so item i is the row
                // loaded from block 770 + i*10.
                r = (DataRowView)_bindingSource[i];
                int baseParamID = 770 + i*10;
                SetCurrentProfileParameterValue(baseParamID, r["Type"]);
                SetCurrentProfileParameterValue(baseParamID + 1, r["OuptputMask"]);
                SetCurrentProfileParameterValue(baseParamID + 2, r["FilterId"]);
                SetCurrentProfileParameterValue(baseParamID + 3, r["Active"]);
            }

            r = (DataRowView) _canModeBindingSource.Current;
            SetCurrentProfileParameterValue(761, r[FM53Constants.CanModePropName]);

            r = (DataRowView)_canBaudrateBindingSource.Current;
            SetCurrentProfileParameterValue(760, r[FM53Constants.CanModePropName]);
        }

        public override void SetDataEx(DataTable[] dataTables)
        {
            base.SetDataEx(dataTables);

            // Each lookup sets _findTableWithName before Array.FindIndex; a table that is not
            // found leaves the matching view unchanged.
            _findTableWithName = "DATASOURCE";
            int index = Array.FindIndex(dataTables, TableNameIs);
            if (index != -1)
            {
                // Sorted by SourceNameId so that FormatCANInputFilter can look rows up by that key
                // with DataView.Find.
                _dataSourceView = new DataView(dataTables[index], string.Empty, "SourceNameId",
                                               DataViewRowState.CurrentRows);
            }

            _findTableWithName = "FM53IOPROPERTYMAPPING";
            index = Array.FindIndex(dataTables, TableNameIs);
            if (index != -1)
            {
                // A copy is changed, so the table passed in does not gain the Mapped column.
                DataTable table = dataTables[index].Copy();
                table.Columns.Add("Mapped", typeof (bool));
                foreach (DataRow row in table.Rows)
                {
                    row["Mapped"] = true;
                }
                _ioPropertyMappingView = new DataView(table, string.Empty, "IOProperty", DataViewRowState.CurrentRows);
                ReplaceNameWithDataSourceName(_dataSourceView, _ioPropertyMappingView);
            }

            _findTableWithName = "FM53CANINPUTMAPPING";      
            index = Array.FindIndex(dataTables, TableNameIs);
            if (index != -1)
            {
                // The view is sorted by CANInput, so list items appear in input order.
                _canInputMappingView = new DataView(dataTables[index], string.Empty, "CANInput", DataViewRowState.CurrentRows);
                ReplaceNameWithDataSourceName(_dataSourceView, _canInputMappingView);
                propertyInputListBoxControl.DataBindings.Clear();
                propertyInputListBoxControl.DisplayMember = "Name";
                propertyInputListBoxControl.ValueMember = "CANInput";

                // Snapshot taken before the row filter, so it keeps every CAN input row.
                _tempCanView = _canInputMappingView.ToTable();    

                // An empty or null filter keeps every row; in that case every name in the full
                // list matches a kept name, and every item becomes bold.
                _canInputMappingView.RowFilter = FormatCANInputFilter();

                // This refers to the same view object as _canInputMappingView and so carries the
                // filter just set.
                _canInputMappingViewFiltred = _canInputMappingView;

                _tempCanViewFiltred = _canInputMappingViewFiltred.ToTable();

                var v1 = new DataView(_tempCanView);

                // The list is bound to a view over the unfiltered snapshot, so it shows all
                // inputs; the filtered rows only decide which items are bold.
                _canInputMappingView = v1;
                propertyInputListBoxControl.DataSource = _canInputMappingView;

                // One "Contains" flag per list item for ten items, all starting at 0.
                _canBoldTable = new DataTable("Status");
                _canBoldTable.Columns.Add("Contains", typeof(int));
                _canBoldTable.Rows.Add(new object[] { 0 });
                _canBoldTable.Rows.Add(new object[] { 0 });
                _canBoldTable.Rows.Add(new object[] { 0 });
                _canBoldTable.Rows.Add(new object[] { 0 });
                _canBoldTable.Rows.Add(new object[] { 0 });
                _canBoldTable.Rows.Add(new object[] { 0 });
                _canBoldTable.Rows.Add(new object[] { 0 });
                _canBoldTable.Rows.Add(new object[] { 0 });
                _canBoldTable.Rows.Add(new object[] { 0 });
                _canBoldTable.Rows.Add(new object[] { 0 });

                // Item i is flagged when its name contains any kept name as a substring, so a kept
                // name "AB" also flags an item named "ABC".
                for (int i = 0; i < v1.Count; i++)
                {
                    for (int j = 0; j < _tempCanViewFiltred.Rows.Count; j++)
                    {
                        FiltredStr = _tempCanViewFiltred.Rows[j]["Name"].ToString();

                        if (_tempCanView.Rows[i]["Name"].ToString().Contains(FiltredStr))
                        {
                            _canBoldTable.Rows[i]["Contains"] = 1;                           
                        }
                    }

                }

                // Flags become index-plus-one values; if items 0 and 2 are flagged, Arr1 starts 1,
                // 0, 3, 0.
                Arr1 = new int[10];
                for (int i = 0; i < _canBoldTable.Rows.Count; i++)
                {
                    if ((int)_canBoldTable.Rows[i]["Contains"] == 1)
                    {
                        Arr1[i] = i + 1;
                    }
                }                                
            }
        }

        /// <summary>
        /// Builds a row filter for the can input mapping view that leaves out CAN inputs
        /// mapped to data sources which are missing from the data source view.
        /// </summary>
        private string FormatCANInputFilter()
        {
            // Without a data source view no input can be excluded, and a null RowFilter keeps
            // every row.
            if (_dataSourceView == null) return null;

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < _canInputMappingView.Count; i++)
            {
                DataRowView canInputMappingRow = _canInputMappingView[i];
                int dataSourceName = (int)canInputMappingRow["DataSourceNameId"];

                // A DataSourceNameId of -1 is never excluded; any other id absent from the data
                // source view excludes that input.
                if (dataSourceName != -1 
                    && _dataSourceView.Find(dataSourceName) == -1)
                {
                    int canInput = (int) canInputMappingRow["CANInput"];
                    // Clauses are joined with AND, so excluding inputs 5 and 7 gives "CANInput <>
                    // 5 AND CANInput <> 7".
                    if (sb.ToString().Length > 0)
                        sb.Append(" AND ");
                    sb.Append("CANInput <> ").Append(canInput);
                }
            }
            return sb.ToString();
        }


        /// <summary>
        /// Case-insensitive match against _findTableWithName; null entries in the array are
        /// skipped.
        /// </summary>
        private static bool TableNameIs(DataTable t)
        {
            if (t == null) return false;
            return t.TableName.Equals(_findTableWithName, StringComparison.InvariantCultureIgnoreCase);
        }

        private void propertyInputListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateBindingSourcePosition();
        }

        private void UpdateBindingSourcePosition()
        {
            if (propertyInputListBoxControl.SelectedValue == null) return;
            if (_bindingSource == null) return;
            // The selected CANInput value is offset by 2 to give the row index shared by t and the
            // mask table, so CANInput 2 selects row 0 and CANInput 11 selects row 9.
            int position = (Convert.ToInt32(propertyInputListBoxControl.SelectedValue)) - 2;
            _bindingSource.Position = position;
            // Both sources move together so that the mask check boxes show the same input as the
            // other editors.
            _outputDataMaskBindingSource.Position = position;
        }

        private void enableLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Any value above 0 counts as enabled and unlocks the ID type, mask and CAN ID
            // editors; 0 or an empty value locks them.
            bool inputEnabled = (Convert.ToInt32(enableLookUpEdit.EditValue) > 0);
            idTypeLookUpEdit.Enabled = pnlOoutputDataMask1.Enabled = panel1.Enabled = inputEnabled;

            // The value is written into t at once, so the byte count that follows reads the new
            // Active flag.
            if (enableLookUpEdit.DataBindings.Count > 0)
                enableLookUpEdit.DataBindings[0].WriteValue();
            UpdateBytesUsed();
        }

        private void propertyInputListBoxControl_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            // With no DataView bound there is nothing to draw, and the item is marked handled
            // without painting.
            var table = propertyInputListBoxControl.DataSource as DataView;
            if (table == null)
            {
                e.Handled = true;
                return;
            }

            var mySolidBrush = new SolidBrush(Color.CornflowerBlue);
            string s = propertyInputListBoxControl.GetItemText(e.Index);
            // The selected item is drawn in bold white text on a CornflowerBlue fill with a 3D
            // border, whatever its bold flag.
            if ((e.State & DrawItemState.Selected) != 0)
            {
                e.Cache.FillRectangle(mySolidBrush, e.Bounds);
                ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
                e.Cache.DrawString(s, new Font(e.Appearance.Font.Name, e.Appearance.Font.Size, FontStyle.Bold),new SolidBrush(Color.White),e.Bounds, e.Appearance.GetStringFormat());
                e.Handled = true;
            }
            else
            {
                // Item i turns bold only when Arr1[i] equals i + 1, which SetDataEx sets for
                // flagged items.
                if (e.Index == 0 && Arr1[0] == 1)
                e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
                if (e.Index == 1 && Arr1[1] == 2)
                    e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
                if (e.Index == 2 && Arr1[2] == 3)
                    e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
                if (e.Index == 3 && Arr1[3] == 4)
                    e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
                if (e.Index == 4 && Arr1[4] == 5)
                    e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
                if (e.Index == 5 && Arr1[5] == 6)
                    e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
                if (e.Index == 6 && Arr1[6] == 7)
                    e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
                if (e.Index == 7 && Arr1[7] == 8)
                    e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
                if (e.Index == 8 && Arr1[8] == 9)
                    e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);
                if (e.Index == 9 && Arr1[9] == 10)
                    e.Appearance.Font = e.Cache.GetFont(e.Appearance.Font, FontStyle.Bold);

                e.Cache.DrawString(s,e.Appearance.Font,new SolidBrush(Color.Black),e.Bounds,e.Appearance.GetStringFormat());
                // Marking the event handled stops the list box from drawing the item a second time
                // over this text.
                e.Handled = true;
            }
        }

        private void outDataMaskCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit c = (CheckEdit) sender;
            // The check state is written into the mask table at once, so the byte count that
            // follows sees it.
            if(c.DataBindings.Count > 0)
                c.DataBindings[0].WriteValue();
            UpdateBytesUsed();
        }

        public override void UpdateBytesAvailable(int bytesAvailable)
        {
            // Shows the count supplied by the caller, formatted with the invariant culture.
            bytesAvailableTextBox.Text = bytesAvailable.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each active input costs one byte plus the size of its mask; two active inputs with three
        /// mask bits each give (1 + 4) * 2 = 10.
        /// </summary>
        public override int GetUsedByteCount()
        {
            if (t == null) return 0;
            if (_outputMaskTable == null) return 0;
            int result = 0;
            for (int i = 0; i < t.Rows.Count; i++)
            {
                // Row i of the mask table is taken to describe row i of t, so both tables must
                // keep the same row order.
                if ((int) t.Rows[i]["Active"] > 0)
                {
                    ++result;
                    result += GetBitMaskSize(i);
                }
            }
            return result;
        }

        /// <summary>
        /// Maps the number of set mask bits to a byte size: 0, 1 and 2 bits give themselves, 3 or 4
        /// bits give 4, and 5 to 8 bits give 8.
        /// </summary>
        private int GetBitMaskSize(int i)
        {
            int size;
            int enabledItemCounter = 0;
            for (int j = 0; j < 8; j++)
            {
                if ((bool)_outputMaskTable.Rows[i][string.Format("Output_Data_Mask_Bit_{0}", j)])
                {
                    ++enabledItemCounter;
                }
            }
            switch (enabledItemCounter)
            {
                case 0:
                    size = 0;
                    break;
                case 1:
                    size = 1;
                    break;
                case 2:
                    size = 2;
                    break;
                case 3:
                    size = 4;
                    break;
                case 4:
                    size = 4;
                    break;
                default:
                    size = 8;
                    break;
            }
            return size;
        }

        /// <summary> Clean up any resources being used.  </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the error provider, tooltip and CAN ID text box created in
            // InitializeComponent, so disposing it releases them with the panel.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
