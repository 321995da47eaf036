/*
 * Lets the user tick mobile operators in a full list and order the ticked ones by priority, then
 * gives them back as a comma-separated code string padded with zeros. LoadData must run first: it
 * fills one private DataTable from an operator table and a code string, and binds two views of
 * that table. One view shows every row; the other shows only Selected rows sorted by Priority.
 * Ticking a checkbox changes Selected, and DataTable_ColumnChanged renumbers Priority, while the
 * up and down buttons swap a row's Priority with its neighbour's. MobileOpCodes reads the sorted
 * view in order.
 */
#region -   Using   -

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Telleza.Common;
using tavl.Properties;

#endregion

namespace tavl.FM4Configuration
{
    public class MobileOperatorsForm : Form
    {
        #region -   Fields   -

        /// <summary>
        /// The selected view keeps only ticked rows and orders them by Priority, so its row order
        /// is exactly the order MobileOpCodes emits.
        /// </summary>
        private const string _SELECTED_SOURCE_FILTER = "Selected = True";
        private const string _SELECTED_SOURCE_SORTEXPR = "Priority ASC";

        /// <summary>
        /// Used only by LoadDefaultData to match rows in _profileMobileOpDataTable.
        /// </summary>
        private int _profileId;

        private DataTable _profileMobileOpDataTable;
        /// <summary>
        /// The one working table behind both binding sources; every selection and priority edit
        /// lands here.
        /// </summary>
        private DataTable _dataTable;

        private BindingSource _fullSource;
        private BindingSource _selectedSource;

        /// <summary>
        /// Upper limit on ticked operators, compared in CellBeginEdit with the selected grid's row
        /// count.
        /// </summary>
        private int _maxRows;

        private IContainer components;
        private DataGridView operatorsDataGridView;
        private DataGridView selectedDataGridView;
        private Button upButton;
        private Button downButton;
        private Label label1;
        private Label label2;
        private Button saveButton;
        private Button cancelButton;
        private Button setDefaultButton;
        private DataGridViewTextBoxColumn SelectedOpName;
        private DataGridViewTextBoxColumn SelectedOpCode;
        private DataGridViewCheckBoxColumn OpSelected;
        private DataGridViewTextBoxColumn OpName;
        private DataGridViewTextBoxColumn OpCode;
        private DataGridViewTextBoxColumn OpComment;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;

        #endregion

        #region -   Constructors   -

        public MobileOperatorsForm(int maxRows)
        {
            InitializeComponent();

            _maxRows = maxRows;

            // Only the designer columns, bound by DataPropertyName, are shown; the extra Priority
            // and MobileOperatorId columns stay hidden.
            operatorsDataGridView.AutoGenerateColumns = false;
            selectedDataGridView.AutoGenerateColumns = false;

            operatorsDataGridView.CellContentClick += operatorsDataGridView_CellContentClick;

            ((Bitmap)upButton.Image).MakeTransparent( Color.White );
            ((Bitmap)downButton.Image).MakeTransparent( Color.White );
        }

        #endregion

        #region -   Properties   -

        public bool SetDefaultButtonVisible
        {
            get { return setDefaultButton.Visible; }
            set { setDefaultButton.Visible = value; }
        }

        #endregion

        #region -   Methods   -

        /// <summary>
        /// Throws ArgumentNullException if any table or the code string is null; an empty string
        /// leaves every row unticked. May be called more than once: the table is built on the first
        /// call and cleared on later ones.
        /// </summary>
        public void LoadData( int profileId, DataTable profileMobileOp, DataTable mobileOpTable, string mobileOps )
        {
            if ( profileMobileOp == null )
                throw new ArgumentNullException( "profileMobileOp" );

            if ( mobileOpTable == null )
                throw new ArgumentNullException( "mobileOpTable" );

            if ( mobileOps == null )
                throw new ArgumentNullException("mobileOps");

            _profileId = profileId;
            _profileMobileOpDataTable = profileMobileOp;

            if ( _dataTable == null )
            {
                _dataTable = new DataTable();
                _dataTable.Locale = CultureInfo.InvariantCulture;
                _dataTable.Columns.Add( "MobileOperatorId", typeof ( int ) );
                _dataTable.Columns.Add( "Name", typeof ( string ) );
                _dataTable.Columns.Add( "Code", typeof ( int ) );
                _dataTable.Columns.Add( "Comment", typeof ( string ) );
                _dataTable.Columns.Add( "Selected", typeof ( bool ) );
                _dataTable.Columns.Add( "Priority", typeof ( int ) );
                // Subscribed only when the table is created, so repeated loads never attach the
                // handler twice.
                _dataTable.ColumnChanged += DataTable_ColumnChanged;
            }
            else
            {
                _dataTable.Clear();
                _dataTable.AcceptChanges();
            }

            // Codes may be separated by spaces or commas; their order becomes the priority order.
            List<string> mobileOpCodeList = ExtractMobileOpList( mobileOps );
            foreach ( DataRow row in mobileOpTable.Rows )
            {
                var codeRow = row;
                // A row counts as ticked if any listed code matches its Code, compared as
                // invariant strings.
                var isSelected = mobileOpCodeList.Exists( s =>
                {
                    var rowCode = Convert.ToString( codeRow["Code"], CultureInfo.InvariantCulture );
                    return string.Equals( s, rowCode, StringComparison.InvariantCultureIgnoreCase );
                });

                DataRow newRow = _dataTable.NewRow();

                newRow["MobileOperatorId"] = row["MobileOperatorId"];
                newRow["Name"] = row["Name"];
                newRow["Code"] = row["Code"];
                newRow["Comment"] = row["Comment"];
                newRow["Selected"] = isSelected;
                // Priority is the code's position in the list, so for "101,205" the row with code
                // 205 gets 1; rows not in the list get -1.
                newRow["Priority"] = mobileOpCodeList.IndexOf( Convert.ToString( row["Code"], CultureInfo.InvariantCulture ) );

                _dataTable.Rows.Add( newRow );
            }

            // Marks the freshly loaded rows as unchanged before the views are bound.
            _dataTable.AcceptChanges();

            // The old binding source is disposed before a new one is bound to a new view of the
            // same table.
            if ( _fullSource != null )
            {
                _fullSource.Dispose();
                _fullSource = null;
            }
            
            _fullSource = new BindingSource( new DataView( _dataTable ), string.Empty );
            operatorsDataGridView.DataSource = _fullSource;

            if ( _selectedSource != null )
            {
                _selectedSource.Dispose();
                _selectedSource = null;
            }

            // A second view over the same table, so ticking in the full grid shows up here at
            // once.
            _selectedSource = new BindingSource( new DataView( _dataTable ), string.Empty );
            _selectedSource.Filter = _SELECTED_SOURCE_FILTER;
            _selectedSource.Sort = _SELECTED_SOURCE_SORTEXPR;
            selectedDataGridView.DataSource = _selectedSource;
        }

        /// <summary>
        /// Returns null before LoadData. The padding length depends on the module type; for
        /// example, an FM36 with codes 11, 22 and 33 selected yields "11,22,33" followed by 47 more
        /// ",0". With nothing selected, the first pad is "0" with no comma. An unknown type, or
        /// more selections than the pad length, adds nothing.
        /// </summary>
        public string MobileOpCodes
        {
            get
            {
                if ( _selectedSource == null )
                    return null;

                StringBuilder sb = new StringBuilder();
                foreach ( DataRowView drv in _selectedSource )
                {
                    if ( sb.Length > 0 )
                        sb.Append( "," );

                    sb.Append( drv["Code"].ToString() );
                }

                // Fill list to match profile mobileOp count
                int count;
                // The module type comes from the object selected in the main form's object list,
                // not from the profile given to LoadData.
                var moduleType = (ModuleType) ObjectData.Instance.GetObjectModuleType(MainForm.Instance.ObjectsForm.SelectedObjectId);
                switch ( moduleType )
                {
                    case ModuleType.MT_FM4000:
                    case ModuleType.MT_GH1100:
                    case ModuleType.MT_GH4100:
                    case ModuleType.MT_FM36:
                    case ModuleType.MT_GH1200:
                        count = 50;
                        break;
                    case ModuleType.MT_FM5000:
                    case ModuleType.MT_PROTEUS:
                        count = 100;
                        break;
                    case ModuleType.MT_TMT250:
                        count = 200;
                        break;
                    default:
                        count = 0;
                        break;
                }
                count -= _selectedSource.Count;
                for ( int i = 0; i < count; i++ )
                {
                    if ( i == 0 && _selectedSource.Count == 0 )
                        sb.Append( "0" );
                    else
                        sb.Append( ",0" );
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Does nothing without a current row or at the top. It finds the row whose Priority is one
        /// lower and swaps the two values. If the priorities have a gap, for example because listed
        /// codes are missing from the operator table, Find returns -1 and nothing moves.
        /// </summary>
        private void PriorityUp()
        {
            if ( _selectedSource == null || _selectedSource.Position == -1 || _selectedSource.Current == null || _selectedSource.Position <= 0 )
                return;

            DataRowView drv = (DataRowView)_selectedSource.Current;

            int priority = Convert.ToInt32( drv.Row["Priority"], NumberFormatInfo.InvariantInfo );
            int newIndex = _selectedSource.Find( "Priority", priority - 1 );
            if ( newIndex == -1 )
                return; //should not happen

            DataRow neighbourRow = ( (DataRowView)_selectedSource[newIndex] ).Row;

            drv["Priority"] = priority - 1;
            neighbourRow["Priority"] = priority;

            // After the swap the view re-sorts, so the current row is found again by its new
            // Priority to keep it highlighted.
            _dataTable.AcceptChanges();
            _selectedSource.Position = _selectedSource.Find( "Priority", priority - 1 );
        }

        /// <summary>
        /// Mirror of PriorityUp: it stops at the last row and swaps with the row whose Priority is
        /// one higher.
        /// </summary>
        private void PriorityDown()
        {
            if ( _selectedSource == null || _selectedSource.Position == -1 || _selectedSource.Current == null || _selectedSource.Position >= _selectedSource.Count - 1 )
                return;

            DataRowView drv = (DataRowView)_selectedSource.Current;

            int priority = Convert.ToInt32( drv.Row["Priority"], NumberFormatInfo.InvariantInfo );
            int newIndex = _selectedSource.Find( "Priority", priority + 1 );
            if ( newIndex == -1 )
                return; //should not happen

            DataRow neighbourRow = ( (DataRowView)_selectedSource[newIndex] ).Row;

            drv["Priority"] = priority + 1;
            neighbourRow["Priority"] = priority;

            _dataTable.AcceptChanges();
            _selectedSource.Position = _selectedSource.Find( "Priority", priority + 1 );
        }

        /// <summary>
        /// Clears every tick, then ticks each row that has a ProfileId/MobileOperatorId match in
        /// the profile table. Priorities are numbered 0, 1, 2 in table row order; for example,
        /// matches on the 2nd and 5th rows get 0 and 1. The value set here overrides the one the
        /// ColumnChanged handler assigns when Selected becomes true.
        /// </summary>
        public void LoadDefaultData()
        {
            int i = 0;

            ClearSelectionAndPriority();
            foreach ( DataRow row in _dataTable.Rows )
            {
                int mobileOperatorId = Convert.ToInt32( row["MobileOperatorId"], NumberFormatInfo.InvariantInfo );

                DataRow[] rows = _profileMobileOpDataTable.Select( string.Format( CultureInfo.InvariantCulture, "ProfileId = {0} AND MobileOperatorId = {1}", _profileId, mobileOperatorId ) );
                if ( rows.Length > 0 )
                {
                    row["Selected"] = true;
                    row["Priority"] = i++;
                }
            }

            _dataTable.AcceptChanges();
        }

        /// <summary>
        /// Each Selected=false write also triggers the renumbering in DataTable_ColumnChanged; the
        /// explicit -1 written afterwards is what remains.
        /// </summary>
        private void ClearSelectionAndPriority()
        {
            foreach ( DataRow row in _dataTable.Rows )
            {
                row["Selected"] = false;
                row["Priority"] = -1;
            }

            _dataTable.AcceptChanges();
        }

        /// <summary>
        /// A null string throws from Split. Empty pieces are dropped, so "7, 8" gives ["7","8"].
        /// </summary>
        public static List<string> ExtractMobileOpList( string mobileOps )
        {
            // Devices may report the list separated either by ',' or by ' '.
            List<string> result = new List<string>( mobileOps.Split(new char[]{' ', ','}, StringSplitOptions.RemoveEmptyEntries) );

            return result;
        }

        /// <summary>
        /// Joins codes with commas; an empty list gives an empty string.
        /// </summary>
        public static string CompactMobileOpList( List<string> mobileOpList )
        {
            StringBuilder sb = new StringBuilder();
            foreach ( string mobileOpCode in mobileOpList )
            {
                if ( sb.Length > 0 )
                    sb.Append( "," );

                sb.Append( mobileOpCode );
            }

            return sb.ToString();
        }

        #endregion

        #region -   Event Handling   -

        /// <summary>
        /// Keeps Priority dense for ticked rows. A newly ticked row gets the selected view's Count,
        /// which sorts it after the rows already ticked. An unticked row is skipped while the rest
        /// are renumbered from 0 in view order; for example, priorities 0, 1, 2 with the middle one
        /// unticked become 0 and 1.
        /// </summary>
        private void DataTable_ColumnChanged( object sender, DataColumnChangeEventArgs e )
        {
            if ( e.Column.ColumnName == "Selected" )
            {
                bool selected = Convert.ToBoolean( e.ProposedValue, CultureInfo.InvariantCulture );
                if ( selected && _selectedSource != null )
                {
                    //new row was added
                    e.Row["Priority"] = _selectedSource.Count;
                }
                else if( _selectedSource != null )
                {
                    //row was removed => update rows after it
                    int newPriority = 0;
                    for ( int i = 0; i < _selectedSource.Count; i++ )
                    {
                        DataRow selectedRow = ( (DataRowView)_selectedSource[i] ).Row;
                        if ( selectedRow == e.Row )
                            continue;

                        selectedRow["Priority"] = newPriority++;
                    }
                }
            }
        }

        private void saveButton_Click( object sender, EventArgs e )
        {
            // The caller tells Save from Cancel by DialogResult.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click( object sender, EventArgs e )
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void upButton_Click( object sender, EventArgs e )
        {
            PriorityUp();
        }

        private void downButton_Click( object sender, EventArgs e )
        {
            PriorityDown();
        }

        private void setDefaultButton_Click( object sender, EventArgs e )
        {
            LoadDefaultData();
        }

        /// <summary>
        /// Tints the whole row light green while its operator is ticked. It reads Selected from
        /// _fullSource at the same index because this grid is bound to it.
        /// </summary>
        private void operatorsDataGridView_CellFormatting( object sender, DataGridViewCellFormattingEventArgs e )
        {
            if ( e.RowIndex > -1 && operatorsDataGridView.Columns[e.ColumnIndex].Name == "OpSelected" )
            {
                bool selected = Convert.ToBoolean( ( (DataRowView)_fullSource[e.RowIndex] )["Selected"] );
                operatorsDataGridView.Rows[e.RowIndex].DefaultCellStyle.BackColor = selected ? Color.FromArgb( 0xC0, 0xFF, 0xC0 ) : SystemColors.Window;
            }
        }

        /// <summary>
        /// Runs only for the checkbox column and a valid row. The commit is deferred with
        /// BeginInvoke so it runs after the grid has finished handling the click. EndEdit pushes
        /// the tick into the table, which updates the selected view, and the scroll position is
        /// restored afterwards.
        /// </summary>
        private void operatorsDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (operatorsDataGridView.Columns[e.ColumnIndex].Name != "OpSelected" || e.RowIndex < 0 || e.RowIndex >= operatorsDataGridView.Rows.Count)
                return;

            BeginInvoke( new MethodInvoker( () =>
            {
                int firstIndex = operatorsDataGridView.FirstDisplayedScrollingRowIndex;
                operatorsDataGridView.EndEdit();
                _dataTable.AcceptChanges();
                operatorsDataGridView.FirstDisplayedScrollingRowIndex = firstIndex;
            } ) );
        }

        private void operatorsDataGridView_CellBeginEdit( object sender, DataGridViewCellCancelEventArgs e )
        {
            // Column 0 is the checkbox column. Only ticking is blocked at the limit; unticking is
            // always allowed.
            if ( e.ColumnIndex == 0 &&
                 !(bool)operatorsDataGridView.Rows[e.RowIndex].Cells[0].Value && selectedDataGridView.RowCount == _maxRows )
            {
                // Checkbox was clicked and selected operators count is maximum
                MessageBox.Show( string.Format(Resources.MaximumOperators, _maxRows ) );
                e.Cancel = true;
            }
        }

        #endregion

        #region -   Dispose   -

        /// <summary>
        /// Disposes designer components before the base form is disposed.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region -   Designer generated code   -

        /// <summary>
        /// Builds the controls, applies text and layout from the form's resources and wires the
        /// button and grid event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MobileOperatorsForm));
            this.operatorsDataGridView = new System.Windows.Forms.DataGridView();
            this.OpSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OpName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectedDataGridView = new System.Windows.Forms.DataGridView();
            this.SelectedOpName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectedOpCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.upButton = new System.Windows.Forms.Button();
            this.downButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.setDefaultButton = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.operatorsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // operatorsDataGridView
            // 
            this.operatorsDataGridView.AllowUserToAddRows = false;
            this.operatorsDataGridView.AllowUserToDeleteRows = false;
            this.operatorsDataGridView.AllowUserToResizeRows = false;
            this.operatorsDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.operatorsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.operatorsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OpSelected,
            this.OpName,
            this.OpCode,
            this.OpComment});
            resources.ApplyResources(this.operatorsDataGridView, "operatorsDataGridView");
            this.operatorsDataGridView.MultiSelect = false;
            this.operatorsDataGridView.Name = "operatorsDataGridView";
            this.operatorsDataGridView.RowHeadersVisible = false;
            this.operatorsDataGridView.RowTemplate.Height = 24;
            this.operatorsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.operatorsDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.operatorsDataGridView_CellBeginEdit);
            this.operatorsDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.operatorsDataGridView_CellFormatting);
            // 
            // OpSelected
            // 
            this.OpSelected.DataPropertyName = "Selected";
            this.OpSelected.Frozen = true;
            this.OpSelected.Name = "OpSelected";
            this.OpSelected.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.OpSelected.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.OpSelected, "OpSelected");
            // 
            // OpName
            // 
            this.OpName.DataPropertyName = "Name";
            this.OpName.Frozen = true;
            resources.ApplyResources(this.OpName, "OpName");
            this.OpName.Name = "OpName";
            this.OpName.ReadOnly = true;
            // 
            // OpCode
            // 
            this.OpCode.DataPropertyName = "Code";
            this.OpCode.Frozen = true;
            resources.ApplyResources(this.OpCode, "OpCode");
            this.OpCode.Name = "OpCode";
            this.OpCode.ReadOnly = true;
            // 
            // OpComment
            // 
            this.OpComment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.OpComment.DataPropertyName = "Comment";
            resources.ApplyResources(this.OpComment, "OpComment");
            this.OpComment.Name = "OpComment";
            this.OpComment.ReadOnly = true;
            // 
            // selectedDataGridView
            // 
            this.selectedDataGridView.AllowUserToAddRows = false;
            this.selectedDataGridView.AllowUserToDeleteRows = false;
            this.selectedDataGridView.AllowUserToResizeRows = false;
            this.selectedDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.selectedDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.selectedDataGridView.ColumnHeadersVisible = false;
            this.selectedDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectedOpName,
            this.SelectedOpCode});
            resources.ApplyResources(this.selectedDataGridView, "selectedDataGridView");
            this.selectedDataGridView.MultiSelect = false;
            this.selectedDataGridView.Name = "selectedDataGridView";
            this.selectedDataGridView.ReadOnly = true;
            this.selectedDataGridView.RowHeadersVisible = false;
            this.selectedDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // SelectedOpName
            // 
            this.SelectedOpName.DataPropertyName = "Name";
            resources.ApplyResources(this.SelectedOpName, "SelectedOpName");
            this.SelectedOpName.Name = "SelectedOpName";
            this.SelectedOpName.ReadOnly = true;
            // 
            // SelectedOpCode
            // 
            this.SelectedOpCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SelectedOpCode.DataPropertyName = "Code";
            resources.ApplyResources(this.SelectedOpCode, "SelectedOpCode");
            this.SelectedOpCode.Name = "SelectedOpCode";
            this.SelectedOpCode.ReadOnly = true;
            // 
            // upButton
            // 
            this.upButton.Image = global::tavl.Properties.Resources.upArrow;
            resources.ApplyResources(this.upButton, "upButton");
            this.upButton.Name = "upButton";
            this.upButton.UseVisualStyleBackColor = true;
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            // 
            // downButton
            // 
            this.downButton.Image = global::tavl.Properties.Resources.downArrow;
            resources.ApplyResources(this.downButton, "downButton");
            this.downButton.Name = "downButton";
            this.downButton.UseVisualStyleBackColor = true;
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // setDefaultButton
            // 
            resources.ApplyResources(this.setDefaultButton, "setDefaultButton");
            this.setDefaultButton.Name = "setDefaultButton";
            this.setDefaultButton.UseVisualStyleBackColor = true;
            this.setDefaultButton.Click += new System.EventHandler(this.setDefaultButton_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn1.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Code";
            this.dataGridViewTextBoxColumn2.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Comment";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Name";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Code";
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // MobileOperatorsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.setDefaultButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.downButton);
            this.Controls.Add(this.upButton);
            this.Controls.Add(this.selectedDataGridView);
            this.Controls.Add(this.operatorsDataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MobileOperatorsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.operatorsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
