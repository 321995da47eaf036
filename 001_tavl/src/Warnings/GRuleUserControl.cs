/*
 * Shows a checkbox grid that links list items to the current geofencing rule and keeps a link
 * table in step with the ticks. The nested GRuleDataSource reads the current rule row from a
 * shared binding source. It rebuilds a composed table (Id, Assigned, Name, rule id, optional group
 * id) from the item list and the link table, and the grid binds to it. Ticking or clearing a cell
 * calls Add or Remove, which add, restore or delete link rows for the current rule id; the
 * select-all and clear buttons do this for every row. The include-all box shows the rule's
 * assigned flag inverted, and when the rule changes the data source rebuilds and raises an event
 * that resyncs that box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using tavl.DataExplorer;
using Telleza.Common;
using Jalterex.Windows.Forms;

namespace tavl.Warnings
{
    /// <summary>
    /// User control for modifying geofencing rules.
    /// </summary>
    public class GRuleUserControl : XtraUserControl, IGRuleControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null until DataSource receives a GRuleDataSource; RefreshContent, EndEdit, Reset
        /// and CheckListAssigned do nothing with it while it is null.
        /// </summary>
        private GRuleDataSource _dataSource;
        /// <summary>
        /// Backing value for Frozen; CheckListAssigned skips syncing the include-all box while it
        /// is true.
        /// </summary>
        private bool _frozen;

        private IContainer components;
        private DataGridView mainDataGridView;
        private GroupControl mainGroupControl;
        private SimpleButton clearSelectionButton;
        private SimpleButton selectAllButton;
        private CheckButton showAllButton;
        private CheckEdit includeAllCheckEdit;

        #region Constructors
        /// <summary>
        /// Constructor for the object module.
        /// </summary>
        public GRuleUserControl()
        {
            GroupNone = true;
            // The designer controls must exist before InitializeDataGridView adds columns to
            // mainDataGridView and hooks its CellValueChanged handler.
            InitializeComponent();
            InitializeDataGridView();
        }
        #endregion

        #region Events

        /// <summary>
        /// Fires when any checkbox checked changes.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Fires when show all checked changed.
        /// </summary>
        public event EventHandler ShowAllCheckedChanged;
        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets underlying data source for user control.
        /// </summary>
        public object DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                //Checks for compatibility of user control and underlying data source
                _dataSource = value as GRuleDataSource;

                // A value of another type, or null, leaves _dataSource null, and the setter
                // returns before the grid or any handler is touched.
                if (_dataSource == null)
                {
                    return;
                }

                // Freezing first keeps the buttons disabled and the grid read-only while the grid
                // binds. Frozen stays true when the composed source has no rows, so the Frozen =
                // false below only unfreezes a non-empty list.
                Frozen = true;

                _dataSource.GeofencingRuleIdChanged += OnGeofencingRuleIdChanged;
                mainDataGridView.DataSource = _dataSource.ComposedBindingSource;

                Frozen = false;

                // Runs after unfreezing because CheckListAssigned does nothing while frozen; for
                // an empty list it therefore leaves IncludeAll as it was.
                CheckListAssigned();
            }
        }

        /// <summary>
        /// Used for checking if control is validated or not.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // No check is made; the control always reports itself valid.
                return true;
            }
        }

        /// <summary>
        /// Sets if user control is frozen or unfrozen.
        /// </summary>
        public bool Frozen
        {
            get
            {
                return _frozen;
            }
            set
            {
                // A missing or empty data source forces the frozen state whatever value is passed,
                // so the grid stays read-only and all four option controls stay disabled until
                // rows exist.
                if (IsEmpty)
                {
                    _frozen                          = true;
                    mainDataGridView.ReadOnly        = true;
                    showAllButton.Enabled            = false;
                    selectAllButton.Enabled          = false;
                    clearSelectionButton.Enabled     = false;
                    includeAllCheckEdit.Enabled      = false;
                    return;
                }

                // Unfreezing enables every option control and makes the grid editable, whatever
                // the include-all box shows; OnIncludeAllChanged sets those controls separately.
                _frozen                        = value;
                showAllButton.Enabled          = !value;
                selectAllButton.Enabled        = !value;
                clearSelectionButton.Enabled   = !value;
                includeAllCheckEdit.Enabled    = !value;
                // When frozen, the grid is read-only. Unfrozen, it is
                // always editable.
                mainDataGridView.ReadOnly      = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether list can be changed or not.
        /// </summary>
        public bool AllowChange { private get; set; }

        /// <summary>
        /// Disables grouping when set to true.
        /// </summary>
        /// <value>
        /// True if grouping should be disabled.
        /// </value>
        public bool GroupNone { private get; set; }
        #endregion

        #region Public methods

        /// <summary>
        /// For external refreshing.
        /// </summary>
        public void RefreshContent()
        {
            // A tick box still in edit (a refused save leaves it so) is committed before the list
            // is rebuilt: Mono's grid commits it on the rebuild's reset, into the cleared rows.
            mainDataGridView.EndEdit();
            // CheckListAssigned runs first so the include-all box matches the rule's flag; if the
            // box changes, OnIncludeAllChanged also repopulates before the PolulateList below.
            CheckListAssigned();
            if (_dataSource != null)
            {
                _dataSource.PolulateList();
            }
        }

        /// <summary>
        /// For ending edit of current forms.
        /// </summary>
        public void EndEdit()
        {
            // The link binding source ends its edit before the grid does. A checkbox still in edit
            // is committed by the grid's EndEdit, which raises CellValueChanged and so reaches Add
            // or Remove.
            if (_dataSource != null)
            {
                _dataSource.EndEdit();
            }

            mainDataGridView.EndEdit();
        }

        /// <summary>
        /// Resets changes made to underlying datasource.
        /// </summary>
        public void Reset()
        {
            if (_dataSource != null)
            {
                // The data source undoes the change and rebuilds the composed list; the
                // include-all box is not resynced here.
                _dataSource.Reset();
            }
        }

        /// <summary>
        /// Gets or sets if show all button is checked.
        /// </summary>
        public bool ShowAll
        {
            get
            {
                return showAllButton.Checked;
            }
            set
            {
                // Returning on an unchanged value avoids a PropertyChanged with nothing changed;
                // changing Checked also fires showAllButton's CheckedChanged, which runs
                // OnShowAllCheckedChanged.
                if (showAllButton.Checked == value)
                {
                    return;
                }

                showAllButton.Checked = value;
                RaisePropertyChanged("ShowAll");
            }
        }

        /// <summary>
        /// Gets or sets if include all option is checked.
        /// </summary>
        public bool IncludeAll
        {
            get
            {
                return includeAllCheckEdit.Checked;
            }
            set
            {
                // Setting Checked to a new value fires OnIncludeAllCheckEditCheckedChanged. That
                // handler writes the inverted value to the rule's assigned flag, rebuilds the list
                // and raises ValueChanged, so even the sync in CheckListAssigned causes a rebuild.
                includeAllCheckEdit.Checked = value;
            }
        }

        /// <summary>
        /// Sets the group filter of controls. Used by the DataExplorer-DataList's grouping function.
        /// </summary>
        /// <param name="groupId">The group id</param>
        public void SetGroupFilter(int? groupId)
        {
        }

        /// <summary>
        /// Gets or sets user control title.
        /// </summary>
        public string Title
        {
            get
            {
                return mainGroupControl.Text;
            }
            set
            {
                mainGroupControl.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets Assigned column header text.
        /// </summary>
        public string AssignedColumnHeaderText
        {
            get
            {
                // Columns are looked up by name, and InitializeDataGridView makes each name equal
                // to the composed table's column name.
                return mainDataGridView.GetColumnHeaderText(GRuleDataSource.AssignedColumnName);
            }
            set
            {
                mainDataGridView.SetColumnHeaderText(GRuleDataSource.AssignedColumnName, value);
            }
        }

        /// <summary>
        /// Gets or sets Name column header text.
        /// </summary>
        public string NameColumnHeaderText
        {
            get
            {
                return mainDataGridView.GetColumnHeaderText(GRuleDataSource.NameColumnName);
            }
            set
            {
                mainDataGridView.SetColumnHeaderText(GRuleDataSource.NameColumnName, value);
            }
        }
        #endregion

        #region Private event handlers

        /// <summary>
        /// The data source has already rebuilt the list for the new rule when this runs, so only
        /// the include-all box needs resyncing here.
        /// </summary>
        private void OnGeofencingRuleIdChanged(object sender, EventArgs e)
        {
            CheckListAssigned();
        }

        /// <summary>
        /// Toggle change of checkboxes.
        /// </summary>
        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Negative indexes point at header cells, which have no bound row to read.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            DataGridViewCell selectCell     = mainDataGridView[e.ColumnIndex, e.RowIndex];
            DataGridViewRow currentRow      = selectCell.OwningRow;

            // Id is read from the bound DataRowView rather than from a grid cell, because no Id
            // column is added to the grid.
            DataRowView dataRowView         = currentRow.DataBoundItem as DataRowView;
            int currentElementId            = (int)dataRowView["Id"];

            // Only the Assigned column is editable, as Name and GroupId are read-only, so the
            // changed cell holds the tick state.
            bool isSelected                 = (bool)selectCell.Value;

            // Example: ticking the row whose Id is 12 calls Add(12), which links item 12 to the
            // current rule; clearing it calls Remove(12).
            if (isSelected)
            {
                _dataSource.Add(currentElementId);
            }
            else
            {
                _dataSource.Remove(currentElementId);
            }

            OnValueChanged();
        }

        /// <summary>
        /// Assigns or unassigns every row in the list.
        /// </summary>
        private void OnSelectAllButtonClick(object sender, EventArgs e)
        {
            // The grid is made editable and the rule is switched to an explicit list before the
            // rebuild, so the rebuilt Assigned values come from the link table instead of all
            // being true.
            mainDataGridView.ReadOnly           = false;
            _dataSource.AssignedList            = true; //assignes(deletes) every element from lists datatable
            _dataSource.PolulateList();

            // With AllowChange false, only the switch to an explicit list and the rebuild happen.
            // Each cell write raises OnCellValueChanged, so every row goes through Add, which
            // leaves an existing link as it is.
            if (AllowChange)
            {
                // assigns every element in the list
                foreach (DataGridViewRow row in mainDataGridView.Rows)
                {
                    row.Cells["Assigned"].Value = true;
                }
            }

            OnValueChanged();
        }

        /// <summary>
        /// Toggles all rows to unassigned state.
        /// </summary>
        private void OnClearSelectionButtonClick(object sender, EventArgs e)
        {
            mainDataGridView.ReadOnly      = false;
            _dataSource.AssignedList       = true; //assignes(deletes) every element from lists datatable
            _dataSource.PolulateList();

            // Each false written here raises OnCellValueChanged and reaches Remove, which deletes
            // the current rule's link for that row if one exists.
            if (AllowChange)
            {
                //unassigns every element in the list
                foreach (DataGridViewRow row in mainDataGridView.Rows)
                {
                    row.Cells["Assigned"].Value = false;
                }
            }

            OnValueChanged();
        }

        /// <summary>
        /// Refreshes data grid view data.
        /// </summary>
        private void OnShowAllCheckedChanged(object sender, EventArgs e)
        {
            OnShowAllCheckedChanged();
        }

        /// <summary>
        /// Freezes or unfreezes the control.
        /// </summary>
        private void OnIncludeAllCheckEditCheckedChanged(object sender, EventArgs e)
        {
            OnIncludeAllChanged();
        }

        /// <summary>
        /// Hides duplicate rows from view.
        /// </summary>
        private void OnMainDataGridViewDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Duplicates are hidden only in show-all mode and only when the host has given this
            // control that name; InitializeComponent names it GRuleUserControl.
            if (!ShowAll || Name != "objectsGRuleUserControl")
            {
                return;
            }

            // Example: rows with Id 5, 7, 5 keep the first 5 and the 7 visible and hide the second
            // 5. Row[0] is the Id column, the first column added to the composed table.
            HashSet<int> hashset = new HashSet<int>();
            mainDataGridView.SuspendLayout();

            foreach (DataGridViewRow row in mainDataGridView.Rows)
            {
                int id = (int)((DataRowView)row.DataBoundItem).Row[0];
                if (hashset.Contains(id))
                {
                    row.Visible = false;
                    continue;
                }

                hashset.Add(id);
            }

            mainDataGridView.ResumeLayout();
        }
        #endregion

        #region Private methods

        private void InitializeDataGridView()
        {
            // With automatic columns off, the composed table's Id and GeofencingRuleId columns
            // stay out of view, and only the three columns below appear.
            mainDataGridView.AutoGenerateColumns         = false;
            mainDataGridView.SelectionMode               = DataGridViewSelectionMode.FullRowSelect;
            // Hooked here rather than in InitializeComponent; this handler turns each tick into
            // Add or Remove.
            mainDataGridView.CellValueChanged           += OnCellValueChanged;

            // Each column's Name, DataPropertyName and initial HeaderText equal the composed
            // table's column name, which lets code find cells by that name, as
            // row.Cells["Assigned"] does.
            DataGridViewCheckBoxColumn assignedColumn    = new DataGridViewCheckBoxColumn
            {
                DataPropertyName                         = GRuleDataSource.AssignedColumnName,
                HeaderText                               = GRuleDataSource.AssignedColumnName,
                Name                                     = GRuleDataSource.AssignedColumnName,
            };
            mainDataGridView.Columns.Add(assignedColumn);

            DataGridViewTextBoxColumn nameColumn         = new DataGridViewTextBoxColumn
            {
                DataPropertyName                         = GRuleDataSource.NameColumnName,
                HeaderText                               = GRuleDataSource.NameColumnName,
                Name                                     = GRuleDataSource.NameColumnName,
                ReadOnly                                 = true,
                AutoSizeMode                             = DataGridViewAutoSizeColumnMode.Fill,
            };
            mainDataGridView.Columns.Add(nameColumn);

            // GroupId is bound but hidden; the composed table has that column only when grouping
            // was enabled when the table was created.
            DataGridViewTextBoxColumn groupIdColumn = new DataGridViewTextBoxColumn
            {
                DataPropertyName = GRuleDataSource.GroupIdColumnName,
                HeaderText = GRuleDataSource.GroupIdColumnName,
                Name = GRuleDataSource.GroupIdColumnName,
                Visible = false,
                ReadOnly = true,
            };
            mainDataGridView.Columns.Add(groupIdColumn);
        }

        /// <summary>
        /// Syncs the include all option with the data source unless the control is frozen.
        /// </summary>
        private void CheckListAssigned()
        {
            // Skipped while frozen, which is why the DataSource setter calls it again after
            // unfreezing.
            if (Frozen || _dataSource == null)
            {
                return;
            }

            // AssignedList false means every item counts as assigned, shown as a checked
            // include-all box. Example: a flag of 1 gives AssignedList true and IncludeAll false.
            IncludeAll = !_dataSource.AssignedList;
        }

        private void OnValueChanged()
        {
            // Copying the delegate keeps the null check and the call on the same list of handlers.
            EventHandler handler        = ValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnShowAllCheckedChanged()
        {
            RaisePropertyChanged("ShowAll");

            EventHandler handler        = ShowAllCheckedChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnIncludeAllChanged()
        {
            // Include-all disables the buttons and locks the grid, but it does not change the
            // Frozen state.
            bool include                                = includeAllCheckEdit.Checked;

            showAllButton.Enabled                       = !include;
            selectAllButton.Enabled                     = !include;
            clearSelectionButton.Enabled                = !include;
            mainDataGridView.ReadOnly                   = include;
            // Example: checking the box sets the rule's flag to false, and the rebuilt list then
            // shows every item as assigned.
            _dataSource.AssignedList                    = !include;
            _dataSource.PolulateList(); //refreshes list

            OnValueChanged();
            RaisePropertyChanged("IncludeAll");
        }

        private bool IsEmpty
        {
            get
            {
                // Empty means there is no data source, or the composed source has no rows; the
                // Frozen setter then keeps everything disabled.
                return _dataSource == null || (_dataSource != null && _dataSource.ComposedBindingSource.Count == 0);
            }
        }
        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised when property value has been changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged event for specific property
        /// </summary>
        /// <param name="propertyName"></param>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, sizes and positions of the child controls come from the resources through
        /// ApplyResources, and the include-all caption is read under its own resource key.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowsCellStyle  = new DataGridViewCellStyle();
            ComponentResourceManager resources              = new ComponentResourceManager(typeof(GRuleUserControl));
            DataGridViewCellStyle defaultCellStyle          = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle             = new DataGridViewCellStyle();
            mainDataGridView                                = new DataGridView();
            mainGroupControl                                = new GroupControl();
            clearSelectionButton                            = new SimpleButton();
            selectAllButton                                 = new SimpleButton();
            showAllButton                                   = new CheckButton();
            includeAllCheckEdit                             = new CheckEdit();
            ((ISupportInitialize)mainDataGridView).BeginInit();
            ((ISupportInitialize)mainGroupControl).BeginInit();
            mainGroupControl.SuspendLayout();
            ((ISupportInitialize)includeAllCheckEdit.Properties).BeginInit();
            SuspendLayout();

            // mainDataGridView
            mainDataGridView.AllowUserToAddRows                 = false;
            mainDataGridView.AllowUserToDeleteRows              = false;
            alternatingRowsCellStyle.BackColor                  = Color.White;
            alternatingRowsCellStyle.ForeColor                  = SystemColors.ControlText;
            alternatingRowsCellStyle.SelectionBackColor         = SystemColors.Highlight;
            alternatingRowsCellStyle.SelectionForeColor         = SystemColors.HighlightText;
            mainDataGridView.AlternatingRowsDefaultCellStyle    = alternatingRowsCellStyle;
            resources.ApplyResources(mainDataGridView, "mainDataGridView");
            mainDataGridView.BackgroundColor                    = Color.FromArgb(221, 236, 254);
            mainDataGridView.ColumnHeadersHeightSizeMode        = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment                          = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor                          = SystemColors.Window;
            defaultCellStyle.Font                               = new System.Drawing.Font("Tahoma", 8.25F);
            defaultCellStyle.ForeColor                          = Color.FromArgb(32, 31, 53);
            defaultCellStyle.SelectionBackColor                 = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor                 = SystemColors.HighlightText;
            defaultCellStyle.WrapMode                           = DataGridViewTriState.False;
            mainDataGridView.DefaultCellStyle                   = defaultCellStyle;
            mainDataGridView.Name                               = "mainDataGridView";
            rowsCellStyle.BackColor                             = Color.FromArgb(231, 242, 254);
            rowsCellStyle.ForeColor                             = Color.Black;
            rowsCellStyle.SelectionBackColor                    = SystemColors.Highlight;
            rowsCellStyle.SelectionForeColor                    = SystemColors.HighlightText;
            mainDataGridView.RowsDefaultCellStyle               = rowsCellStyle;
            mainDataGridView.DataBindingComplete               += OnMainDataGridViewDataBindingComplete;

            // mainGroupControl
            resources.ApplyResources(mainGroupControl, "mainGroupControl");
            mainGroupControl.Controls.Add(includeAllCheckEdit);
            mainGroupControl.Controls.Add(clearSelectionButton);
            mainGroupControl.Controls.Add(selectAllButton);
            mainGroupControl.Controls.Add(showAllButton);
            mainGroupControl.Controls.Add(mainDataGridView);
            mainGroupControl.LookAndFeel.SkinName               = "Blue";
            mainGroupControl.LookAndFeel.UseDefaultLookAndFeel  = false;
            mainGroupControl.Name                               = "mainGroupControl";

            // clearSelectionButton
            resources.ApplyResources(clearSelectionButton, "clearSelectionButton");
            clearSelectionButton.Name                           = "clearSelectionButton";
            clearSelectionButton.Click                         += OnClearSelectionButtonClick;

            // selectAllButton
            resources.ApplyResources(selectAllButton, "selectAllButton");
            selectAllButton.Name                                = "selectAllButton";
            selectAllButton.Click                              += OnSelectAllButtonClick;

            // showAllButton
            resources.ApplyResources(showAllButton, "showAllButton");
            showAllButton.Name                                  = "showAllButton";
            showAllButton.CheckedChanged                       += OnShowAllCheckedChanged;

            // includeAllCheckEdit
            resources.ApplyResources(includeAllCheckEdit, "includeAllCheckEdit");
            includeAllCheckEdit.Name                            = "includeAllCheckEdit";
            includeAllCheckEdit.Properties.Caption              = resources.GetString("checkEdit1.Properties.Caption");
            includeAllCheckEdit.CheckedChanged                 += OnIncludeAllCheckEditCheckedChanged;

            // GRuleUserControl
            resources.ApplyResources(this, "$this");
            AutoScaleMode                                       = AutoScaleMode.Font;
            Controls.Add(mainGroupControl);
            LookAndFeel.SkinName                                = "Blue";
            LookAndFeel.UseDefaultLookAndFeel                   = false;
            Name                                                = "GRuleUserControl";
            ((ISupportInitialize)mainDataGridView).EndInit();
            ((ISupportInitialize)mainGroupControl).EndInit();
            mainGroupControl.ResumeLayout(false);
            ((ISupportInitialize)includeAllCheckEdit.Properties).EndInit();
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Handles view of user control to mediate DataList changes.
        /// </summary>
        public class GRuleDataSource
        {
            //private field's
            private readonly DataTable          _listDataTable;
            /// <summary>
            /// Shared rule binding source from the IDataSource. Its current row is the rule whose
            /// links are edited and whose id and assigned flag are read.
            /// </summary>
            private readonly BindingSource      _geofencingRuleBindingSource;
            /// <summary>
            /// Link rows between items and rules, bound to gruleMember in the same DataSet. Add,
            /// Remove and the rebuild read its underlying table directly.
            /// </summary>
            private readonly BindingSource      _gruleBindingSource;

            /// <summary>
            /// Column names from the caller: the item id is used in both the list and the link
            /// tables, the name in the list table, and the assigned flag in the rule row.
            /// </summary>
            private readonly string             _idMember;
            private readonly string             _nameMember;
            private readonly string             _assignedMember;
            /// <summary>
            /// Last rule id seen by OnCurrentItemChanged; it starts at -1, so the first rule with
            /// an id triggers a rebuild.
            /// </summary>
            private int                         _geofencingRuleId = -1;

            public const string IdColumnName                     = "Id";
            public const string NameColumnName                   = "Name";
            public const string AssignedColumnName               = "Assigned";
            public const string GeofencingRuleMember             = "GeofencingRule";
            public const string GeofencingRuleIdColumnName       = "GeofencingRuleId";
            public const string GroupIdColumnName                = "GroupId";

            /// <summary>
            /// Created on the first CreateOrUpdateComposedBindingSource call and reused afterwards.
            /// Later rebuilds clear and refill its DataTable, so the grid stays bound to the same
            /// source.
            /// </summary>
            private BindingSource composedBindingSource;

            /// <summary>
            /// Creates new instance of GRuleDataSource.
            /// </summary>
            public GRuleDataSource(IDataSource dataSource, DataTable listDataTable, string gruleMember, string idMember, string nameMember, string assignedMember)
            {
                _listDataTable               = listDataTable;
                _geofencingRuleBindingSource = dataSource.BindingSource;

                // Subscribed before the first build, so each later move of the shared rule source
                // can trigger a rebuild.
                _geofencingRuleBindingSource.CurrentItemChanged += new EventHandler(OnCurrentItemChanged);

                _gruleBindingSource          = new BindingSource(dataSource.SourceDataSet, gruleMember);

                _idMember                    = idMember;
                _nameMember                  = nameMember;
                _assignedMember              = assignedMember;

                // The composed source exists once the constructor returns, and the control's
                // DataSource setter binds the grid to it.
                CreateOrUpdateComposedBindingSource();
            }

            /// <summary>
            /// Gets or sets if grule list is assigned(item deleted) or not(item added)
            /// </summary>
            public bool AssignedList
            {
                get
                {
                    // True only when a rule row is current and its flag is non-null and equals 1
                    // as an Int16. Null, 0 or no current rule give false, which the control shows
                    // as include-all.
                    DataRowView currentDataRow = CurrentGeofencingRuleDataRowView;
                    return currentDataRow != null &&
                           !currentDataRow[_assignedMember].Equals(DBNull.Value) &&
                           ((Int16)currentDataRow[_assignedMember] == 1);
                }
                set
                {
                    DataRowView currentDataRow = CurrentGeofencingRuleDataRowView;
                    if (currentDataRow != null)
                    {
                        // Nothing is written when no rule row is current.
                        currentDataRow[_assignedMember] = value;
                    }
                }
            }


            /// <summary>
            /// Gets composed bindingsource
            /// </summary>
            public BindingSource ComposedBindingSource
            {
                get
                {
                    return composedBindingSource;
                }
                private set
                {
                    composedBindingSource = value;
                }
            }

            /// <summary>
            /// GeofencingRuleId member was changed.
            /// </summary>
            public event EventHandler GeofencingRuleIdChanged;

            #region Public methods

            /// <summary>
            /// Adds recored with selected item id to geofencing rule.
            /// </summary>
            /// <param name="itemId"></param>
            public void Add(int itemId)
            {
                if (_gruleBindingSource == null)
                {
                    return;
                }

                //check if needed row alrady exists if so update it and return
                bool updated = false; // indicates if row already there
                bool readded = false; // indicates if row is in deleted state

                if (_gruleBindingSource != null)
                {
                    // The table is taken from the binding source's DataSet, so rows in Deleted
                    // state, which a binding view hides, are also visited.
                    DataTable gruleDataTable  = ((DataSet)_gruleBindingSource.DataSource).Tables[_gruleBindingSource.DataMember];
                    foreach (DataRow row in gruleDataTable.AsEnumerable())
                    {
                        // A deleted row's values cannot be read until it is restored, so
                        // RejectChanges comes first. A restored row for this item and rule is
                        // kept; any other row is deleted again.
                        if (row.RowState == DataRowState.Deleted || 
                            row.RowState == DataRowState.Detached)
                        {
                            // unmark row for deletion(actually it is re-added)
                            row.RejectChanges();
                            // Example: item 12 linked to rule 3 and then unticked is a deleted
                            // row, and ticking 12 again restores that row instead of adding a
                            // second link.
                            if ((int)row[_idMember] == itemId &&
                                (int)row[GeofencingRuleIdColumnName] == GeofencingRuleId)
                            {
                                readded = true;
                                break;
                            }
                            row.Delete();
                        }
                        else if ((int)row[_idMember] == itemId &&
                                 (int)row[GeofencingRuleIdColumnName] == GeofencingRuleId)
                        {
                            updated = true;
                            break;
                        }
                    }
                }

                // A link that already exists, or that was just restored, needs no new row.
                if (readded || updated)
                {
                    return;
                }

                // AddNew creates a row in the link table; only the item id and the rule id are
                // filled here, so other columns take their defaults.
                DataRowView newDataRow            = (DataRowView)_gruleBindingSource.AddNew();
                if (newDataRow != null)
                {
                    newDataRow[_idMember]         = itemId;
                    newDataRow[GeofencingRuleIdColumnName] = GeofencingRuleId;
                    // Mono's AddNew leaves the position on an older link, whose edit the source's
                    // EndEdit ends; the new link stayed pending and was lost on saving.
                    newDataRow.EndEdit();
                }
                _gruleBindingSource.EndEdit();

            }

            /// <summary>
            /// Removes record with selected item id from geofencing rules.
            /// </summary>
            /// <param name="itemId"></param>
            public void Remove(int itemId)
            {
                DataRow linkRow                = null;
                if (_gruleBindingSource != null)
                {
                    DataTable gruleDataTable       = ((DataSet)_gruleBindingSource.DataSource).Tables[_gruleBindingSource.DataMember];

                    // Deleted rows are skipped. Equals on boxed values also compares types, so a
                    // match needs Int32 values in both columns.
                    IEnumerable<DataRow> dataRows  = gruleDataTable
                                                       .AsEnumerable()
                                                       .Where(x => x.RowState != DataRowState.Deleted)
                                                       .Where(x => x[_idMember].Equals(itemId))
                                                       .Where(x => x[GeofencingRuleIdColumnName].Equals(GeofencingRuleId));

                    // Only the first match is used.
                    foreach (DataRow dataRow in dataRows)
                    {
                        linkRow                         = dataRow;
                        break;
                    }
                }

                if (linkRow != null)
                {
                    // Delete marks a row loaded from the store for deletion on save, and removes a
                    // row added since the last accept from the table outright.
                    linkRow.Delete();
                }
            }

            /// <summary>.
            /// Repopulates list
            /// </summary>
            public void PolulateList()
            {
                // The same rebuild as in the constructor; the control calls it after changing
                // AssignedList.
                CreateOrUpdateComposedBindingSource();
            }

            /// <summary>
            /// Ens edit of data sources.
            /// </summary>
            public void EndEdit()
            {
                _gruleBindingSource.EndEdit();
            }

            /// <summary>
            /// Resets changes made to geofencing rule binding source.
            /// </summary>
            public void Reset()
            {
                // Only the link source's current row has its changes rejected; a detached row has
                // none to reject.
                if (_gruleBindingSource.Current != null)
                {
                    DataRowView currentDataRow  = (DataRowView)_gruleBindingSource.Current;
                    if (currentDataRow.Row.RowState != DataRowState.Detached)
                    {
                        //undo all changes to datarow
                        currentDataRow.Row.RejectChanges();
                        _gruleBindingSource.ResetCurrentItem();
                    }
                }

                //removes edited items from memory (List)
                _gruleBindingSource.ResetBindings(false);

                // Rebuilt so the ticks reflect the link table after the undo.
                CreateOrUpdateComposedBindingSource();
            }

            /// <summary>
            /// Handles current item changed in binding source.
            /// </summary>
            private void OnCurrentItemChanged(object sender, EventArgs e)
            {
                // Example: moving from rule 4 to rule 9 stores 9 and rebuilds. An edit within rule
                // 9, or moving to a row without an id (-1), changes nothing here.
                int geofencingRuleId = GeofencingRuleId;
                if (geofencingRuleId == -1 ||
                    geofencingRuleId == -1 ||
                    _geofencingRuleId == geofencingRuleId)
                {
                    return;
                }

                _geofencingRuleId   = geofencingRuleId;
                OnGeofencingRuleIdChanged();
            }

            /// <summary>
            /// Fires GeofencingRuleIdChanged event.
            /// </summary> 
            private void OnGeofencingRuleIdChanged()
            {
                // The list is rebuilt before the event is raised, so handlers such as the
                // control's OnGeofencingRuleIdChanged see the new rule's ticks.
                CreateOrUpdateComposedBindingSource();

                EventHandler handler = GeofencingRuleIdChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }

            /// <summary>
            /// Creates new or updates exising composed binding source.
            /// </summary>
            private void CreateOrUpdateComposedBindingSource()
            {
                //create binding source if null
                if (ComposedBindingSource == null)
                {
                    // The columns are created only once, and GroupId is included only if grouping
                    // is enabled at that moment.
                    DataTable records       = new DataTable(){Locale = CultureInfo.CurrentCulture};
                    records.Columns.Add(GRuleDataSource.IdColumnName, typeof(int));
                    records.Columns.Add(GRuleDataSource.AssignedColumnName, typeof(bool));
                    records.Columns.Add(GRuleDataSource.NameColumnName, typeof(string));
                    records.Columns.Add(GRuleDataSource.GeofencingRuleIdColumnName, typeof(int)).AllowDBNull = true;
                    if (UserRights.GetInstance().GroupingEnabled())
                    {
                        records.Columns.Add(GRuleDataSource.GroupIdColumnName, typeof (int)).AllowDBNull = true;
                    }

                    ComposedBindingSource  = new BindingSource(records, String.Empty);
                }

                //check to see if necessary data is set
                if (_listDataTable == null ||
                    _gruleBindingSource == null ||
                    String.IsNullOrEmpty(_idMember) ||
                    String.IsNullOrEmpty(_nameMember))
                {
                    return;
                }

                // Position is saved before clearing and set again after refilling, so the grid's
                // current row keeps its index.
                int position                = ComposedBindingSource.Position;

                DataTable dataTable         = ComposedBindingSource.DataSource as DataTable;
                if (dataTable != null)
                {
                    dataTable.Clear();

                    // One composed row is added for each list row, in list order.
                    foreach (DataRow listRow in _listDataTable.AsEnumerable())
                    {
                        DataRow composedRow           = dataTable.NewRow();
                        composedRow[IdColumnName]     = listRow[_idMember];
                        composedRow[NameColumnName]   = listRow[_nameMember];
                        // AssignedList is read again for each row. False (include-all) marks every
                        // row assigned and leaves GeofencingRuleId null.
                        if (!AssignedList)
                        {
                            composedRow[AssignedColumnName] = true;
                        }
                        else
                        {
                            int geofencingRuleId = GeofencingRuleId;
                            // Example: item 12 under rule 3 gives the filter "<idMember>=12 AND
                            // GeofencingRuleId=3". With no current rule (-1), only the item id is
                            // filtered, so links to any rule match.
                            string filterString = geofencingRuleId != -1
                                                      ? String.Format(CultureInfo.InvariantCulture,
                                                                      "{0}={1} AND {2}={3}",
                                                                      _idMember, listRow[_idMember],
                                                                      GRuleDataSource.GeofencingRuleIdColumnName,
                                                                      geofencingRuleId)
                                                      : String.Format(CultureInfo.InvariantCulture,
                                                                      "{0}={1}",
                                                                      _idMember, listRow[_idMember]);
                            DataSet dataSet = _gruleBindingSource.DataSource as DataSet;
                            if (dataSet != null)
                            {
                                DataTable gruleDataTable = dataSet.Tables[_gruleBindingSource.DataMember];

                                // DataTable.Select without a state argument skips deleted rows, so
                                // unticked links show as unassigned.
                                DataRow[] drv = gruleDataTable.Select(filterString);

                                // Only an exact single match counts as assigned. With no current
                                // rule and links to two rules, two rows match and the item shows
                                // unassigned.
                                if (drv.Length == 1)
                                {
                                    composedRow[AssignedColumnName] = true;
                                    composedRow[GeofencingRuleIdColumnName] = drv[0][GRuleDataSource.GeofencingRuleIdColumnName];
                                }
                                else
                                {
                                    composedRow[AssignedColumnName] = false;
                                }
                            }
                        }


                        // GroupId is copied only when grouping is on now and the list table has
                        // that column.
                        if (UserRights.GetInstance().GroupingEnabled() && _listDataTable.Columns.Contains(GRuleDataSource.GroupIdColumnName))
                        {
                            composedRow[GRuleDataSource.GroupIdColumnName] = listRow[GRuleDataSource.GroupIdColumnName];
                        }    

                        dataTable.Rows.Add(composedRow);
                    }
                }

                ComposedBindingSource.Position = position;
            }

            /// <summary>
            /// Gets current geofencing rule id or -1 if unavailable.
            /// </summary>
            private int GeofencingRuleId
            {
                get
                {
                    // Returns -1 when no rule row is current or its id is null;
                    // OnCurrentItemChanged and the rebuild's filter treat -1 as no rule.
                    var currentDataRow  = CurrentGeofencingRuleDataRowView;
                    if (currentDataRow  != null && 
                        !currentDataRow[GRuleDataSource.GeofencingRuleIdColumnName].Equals(DBNull.Value))
                    {
                        return (int)currentDataRow[GeofencingRuleIdColumnName];
                    }

                    return -1;
                }
            }

            /// <summary>
            /// Gets current geofencing rule data row view or null if unavailable.
            /// </summary>
            private DataRowView CurrentGeofencingRuleDataRowView
            {
                get
                {
                    // An empty assigned-member name also gives null, so AssignedList then reads
                    // false and GeofencingRuleId reads -1.
                    if (_geofencingRuleBindingSource == null ||
                        String.IsNullOrEmpty(_assignedMember) ||
                        _geofencingRuleBindingSource.Position == -1)
                    {
                        return null;
                    }

                    // A current item that is not a DataRowView also gives null.
                    return _geofencingRuleBindingSource.Current as DataRowView;
                }
            }
            #endregion
        }
    }
}
