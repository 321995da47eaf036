/*
 * Manages geofencing rules in a list tab with a grid and a details tab. The details tab binds the
 * rule's name, comment and group, three assignment lists (objects, zones, zone groups) and a
 * warning control to the current rule row. AddDetailsDataBindings loads the lookup tables from
 * SessionData.Service, wraps each one in a GRuleDataSource and registers the sub-controls in a
 * GRuleGroup, which passes validation, freezing, reset, end-edit, refresh and group filtering on
 * to each of them. When grouping is enabled, the group combo box sets a row filter on each list's
 * binding source. Before saving, assigned rows hidden by that filter are unassigned. Sync events
 * from the rule data source freeze the sub-controls and show a wait cursor until the sync ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using Telleza.Common;
using Telleza.Common.Track;
using tavl.DataExplorer;

using tavl.Properties;

namespace tavl.Warnings
{
    /// <summary>
    /// tabControl, listTabPage, detailsTabPage, toolStripContainer and GroupBindingSource are used
    /// here but not declared in this class, so they come from GroupedDataExplorerBase.
    /// </summary>
    public sealed class GeofencingRuleExplorer : GroupedDataExplorerBase
    {
        /// <summary>
        /// Holds the warning control and the three assignment controls, in the order
        /// AddDetailsDataBindings adds them. Every operation on it reaches only the controls added
        /// so far.
        /// </summary>
        private readonly GRuleGroup _controls;

        private IContainer components;
        private GeofencingRuleExplorerGrid geofencingRuleExplorerGrid;
        private GroupBox propertiesGroupBox;
        private TableLayoutPanel detailsTableLayoutPanel;
        private Label nameLabel;
        private Label commentLabel;
        private TextBox nameTextBox;
        private TextBox commentTextBox;
        private RequiredFieldValidator nameRequiredFieldValidator;
        private DevExpress.XtraTab.XtraTabControl exTabControl;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        private DevExpress.XtraTab.XtraTabPage tabPage2;
        private GRuleUserControl objectsGRuleUserControl;
        private DevExpress.XtraTab.XtraTabPage tabPage3;
        private DevExpress.XtraTab.XtraTabPage tabPage4;
        private GRuleWarningUserControl gRuleWarningUserControl;
        private GRuleUserControl zonesGRuleUserControl;
        private GRuleUserControl zoneGroupsGRuleUserControl;
        private Label groupLabel;
        private ComboBox groupComboBox;

        /// <summary>
        /// In design mode the constructor returns right after InitializeComponent, so _controls
        /// stays null and the resource titles are never applied. The designer placeholders
        /// ("Title", "Number", "Zones", "Groups") are replaced with resource strings only at run
        /// time.
        /// </summary>
        public GeofencingRuleExplorer()
        {
            InitializeComponent();
            if (this.IsInDesignMode())
            {
                return;
            }

            // Users without the right to modify geofencing zones get a read-only explorer.
            if (!UserRights.GetInstance().CanModifyGeofencingZones())
            {
                ReadOnly = true;
            }

            objectsGRuleUserControl.Title = Resources.GRuleObjectTitle;
            objectsGRuleUserControl.AssignedColumnHeaderText = Resources.GRuleObjectCol1;
            objectsGRuleUserControl.NameColumnHeaderText = Resources.GRuleObjectCol2;

            zonesGRuleUserControl.Title = Resources.GRuleZoneTitle;
            zonesGRuleUserControl.AssignedColumnHeaderText = Resources.GRuleZoneCol1;
            zonesGRuleUserControl.NameColumnHeaderText = Resources.GRuleZoneCol2;

            zoneGroupsGRuleUserControl.Title = Resources.GRuleZoneGrTitle;
            zoneGroupsGRuleUserControl.AssignedColumnHeaderText = Resources.GRuleZoneGrCol1;
            zoneGroupsGRuleUserControl.NameColumnHeaderText = Resources.GRuleZoneGrCol2;

            _controls = new GRuleGroup();

            if (!UserRights.GetInstance().GroupingEnabled())
            {
                // The group row's height must be read before it is set to 0, because that saved
                // value is used to shrink the panel and the group box. For example, a 27 px row
                // shrinks both by 27 px. The float height is truncated by the int cast.
                float height = detailsTableLayoutPanel.RowStyles[detailsTableLayoutPanel.GetRow(groupComboBox)].Height;
                detailsTableLayoutPanel.RowStyles[detailsTableLayoutPanel.GetRow(groupComboBox)].Height = 0;
                groupComboBox.Visible = false;
                groupLabel.Visible = false;
                detailsTableLayoutPanel.Controls.Remove(groupLabel);
                detailsTableLayoutPanel.Controls.Remove(groupComboBox);
                detailsTableLayoutPanel.Size = new System.Drawing.Size(detailsTableLayoutPanel.Width, detailsTableLayoutPanel.Height - (int)height);
                propertiesGroupBox.Size = new System.Drawing.Size(propertiesGroupBox.Width, propertiesGroupBox.Height - (int)height);
            }

            // Hands the rule grid to the base class as its list view.
            ListDataGridView = geofencingRuleExplorerGrid;
        }

        /// <summary>
        /// Chains to the parameterless constructor so that every control exists before DataSource
        /// is assigned.
        /// </summary>
        public GeofencingRuleExplorer(IDataSource dataSource) : this()
        {
            DataSource = dataSource;
        }

        #region Protected Methods

        /// <summary>
        /// Only a GeofencingRuleDataSource gets the sync handlers. With any other source type the
        /// sub-controls are never frozen or unfrozen during a sync.
        /// </summary>
        protected override void OnDataSourceChanged()
        {
            base.OnDataSourceChanged();

            GeofencingRuleDataSource dataSource = DataSource as GeofencingRuleDataSource;
            if (dataSource != null)
            {
                dataSource.BeginSync += OnGeoFencingRuleDataSourceBeginSync;
                dataSource.EndSync += OnGeoFencingRuleDataSourceEndSync;
            }
        }

        /// <summary>
        /// The wait cursor is set before the service calls below and reset only at the end of this
        /// method.
        /// </summary>
        protected override void AddDetailsDataBindings()
        {
            Cursor = Cursors.WaitCursor;
            base.AddDetailsDataBindings();

            groupComboBox.DisplayMember = "Name";
            groupComboBox.ValueMember = "GroupId";
            groupComboBox.SelectedValueChanged += OnGroupComboBoxSelectedValueChanged;
            GroupBindingSource.DataSourceChanged += OnGroupBindingSourceDataSourceChanged;

            // The combo box gets a copy of GroupBindingSource, not the source itself. When the
            // groups change later, OnGroupBindingSourceDataSourceChanged rebuilds that copy.
            if (GroupBindingSource.DataSource != null)
            {
                groupComboBox.DataSource = CreateGroupBindingSourceCopy();
            }

            // OnPropertyChanged writes each keystroke, selection and ShowAll toggle into the
            // current rule row at once, not on validation.
            nameTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Name", false, DataSourceUpdateMode.OnPropertyChanged);
            commentTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Comment", false, DataSourceUpdateMode.OnPropertyChanged);
            groupComboBox.DataBindings.Add("SelectedValue", DataSource.BindingSource, "GroupId", false, DataSourceUpdateMode.OnPropertyChanged);
            objectsGRuleUserControl.DataBindings.Add("ShowAll", DataSource.BindingSource, "AllObjects", false, DataSourceUpdateMode.OnPropertyChanged);
            zonesGRuleUserControl.DataBindings.Add("ShowAll", DataSource.BindingSource, "AllZones", false, DataSourceUpdateMode.OnPropertyChanged);
            zoneGroupsGRuleUserControl.DataBindings.Add("ShowAll", DataSource.BindingSource, "AllGeoZones", false, DataSourceUpdateMode.OnPropertyChanged);

            gRuleWarningUserControl.DataSource = DataSource.BindingSource;
            _controls.Add(gRuleWarningUserControl);

            DataSet dataSet = SessionData.Service.GetObjects(TrackData.ClientId);

            DataTable dataTable;

            // Without grouping, each object row is copied one to one. With grouping, Clone copies
            // only the schema, and the rows are expanded below, once per group membership.
            if (!UserRights.GetInstance().GroupingEnabled())
            {
                dataTable = dataSet.Tables["OBJECT"].Copy();
            }
            else
            {
                dataTable = dataSet.Tables["OBJECT"].Clone();
                // The primary key is dropped because an object that belongs to several groups
                // appears once per group. For example, an object in groups 3 and 7 yields two rows
                // with the same key, one with GroupId 3 and one with GroupId 7.
                dataTable.PrimaryKey = null;
                dataTable.Columns.Add("GroupId", typeof(int));
                foreach (DataRow row in dataSet.Tables["OBJECT"].Rows)
                {
                    DataRow[] dataRows = row.GetChildRows("Object_GroupObject");
                    if (dataRows.Length == 0)
                    {
                        DataRow newOne = dataTable.NewRow();
                        CopyAllColumns(row, ref newOne);
                        newOne["GroupId"] = DBNull.Value;
                        dataTable.Rows.Add(newOne);
                    }
                    else
                    {
                        foreach (DataRow dr in dataRows)
                        {
                            DataRow newOne = dataTable.NewRow();
                            CopyAllColumns(row, ref newOne);
                            newOne["GroupId"] = dr["GroupId"];
                            dataTable.Rows.Add(newOne);
                        }
                    }
                }
            }
            
            // Each list pairs the rule binding source with its lookup table and a set of column
            // names. SetGroupFilter maps positions 0, 1 and 2 to objects, zones and zone groups by
            // the order it inserts them.
            objectsGRuleUserControl.DataSource = new GRuleUserControl.GRuleDataSource(DataSource, dataTable, "GRULEOBJECT", "OBJECTID", "NUMBER", "ASSIGNEDOBJECT");
            _controls.Add(objectsGRuleUserControl);

                dataSet = SessionData.Service.GetClientGeofencingZones(TrackData.ClientId);
                DataTable z0 = dataSet.Tables["ZONE"];

                zonesGRuleUserControl.DataSource = new GRuleUserControl.GRuleDataSource(DataSource, z0, "GRULEZONE", "ZONEID", "NAME", "ASSIGNEDZONE");
                _controls.Add(zonesGRuleUserControl);

                    dataSet = SessionData.Service.GetClientGeofencingZoneGroups(TrackData.ClientId);
                    DataTable z = dataSet.Tables["ZONEGROUP"];

                    zoneGroupsGRuleUserControl.DataSource = new GRuleUserControl.GRuleDataSource(DataSource, z, "GRULEZONEGROUP", "ZONEGROUPID", "NAME", "ASSIGNEDZONEGR");
                    _controls.Add(zoneGroupsGRuleUserControl);

                    // The GRuleGroup event adder subscribes only the controls already in its list.
                    // This line must therefore stay after all four Add calls, or later controls
                    // would never mark the explorer dirty.
                    _controls.ValueChanged += OnControlsValueChanged;

                    // Applies the filter for the group selected right after binding.
                    SetGroupFilter();

                    Cursor = Cursors.Default;
        }

        /// <summary>
        /// After the base rejects the row changes, each sub-control is reset as well.
        /// </summary>
        protected override void OnRejectChanges()
        {
            base.OnRejectChanges();
            _controls.Reset();
        }

        /// <summary>
        /// Assignment edits are blocked and the combo handler is detached so that the base save
        /// checks and EndEdit cannot re-run SetGroupFilter midway. EndEdit runs only if nothing
        /// cancelled the save. AllowChange is restored only in OnSave or by switching to a non-list
        /// tab.
        /// </summary>
        protected override void BeforeSave(CancelEventArgs e)
        {
            objectsGRuleUserControl.AllowChange = false;
            zonesGRuleUserControl.AllowChange = false;
            zoneGroupsGRuleUserControl.AllowChange = false;
            groupComboBox.SelectedValueChanged -= OnGroupComboBoxSelectedValueChanged;

            base.BeforeSave(e);
            if (!e.Cancel)
            {
                _controls.EndEdit();
            }

            groupComboBox.SelectedValueChanged += OnGroupComboBoxSelectedValueChanged;

        }

        protected override void OnSave()
        {
            // Checks only lists whose source is an assigned list. A row counts as hidden when it
            // is assigned in the underlying table but Find on the filtered binding source returns
            // -1. For example, object 12 assigned under group 3 is hidden once the combo shows
            // group 5. Saving then clears its Assigned flag and removes id 12.
            if (UserRights.GetInstance().GroupingEnabled())
            {
                // unassign checked rows hidden by the group filter
                Dictionary<GRuleUserControl.GRuleDataSource, BindingSource> dataSourceList = new Dictionary<GRuleUserControl.GRuleDataSource, BindingSource>();

                if (objectsGRuleUserControl.DataSource != null)
                {
                    dataSourceList[(GRuleUserControl.GRuleDataSource)objectsGRuleUserControl.DataSource] =
                        ((GRuleUserControl.GRuleDataSource)objectsGRuleUserControl.DataSource).ComposedBindingSource;
                }
                if (zonesGRuleUserControl.DataSource != null)
                {
                    dataSourceList[(GRuleUserControl.GRuleDataSource)zonesGRuleUserControl.DataSource] =
                        ((GRuleUserControl.GRuleDataSource)zonesGRuleUserControl.DataSource).ComposedBindingSource;
                }
                if (zoneGroupsGRuleUserControl.DataSource != null)
                {
                    dataSourceList[(GRuleUserControl.GRuleDataSource)zoneGroupsGRuleUserControl.DataSource] =
                        ((GRuleUserControl.GRuleDataSource)zoneGroupsGRuleUserControl.DataSource).ComposedBindingSource;
                }

                foreach (GRuleUserControl.GRuleDataSource ds in dataSourceList.Keys)
                {
                    BindingSource bs = dataSourceList[ds];
                    if (bs != null)
                    {
                        if (ds.AssignedList)
                        {
                            IEnumerable<DataRow> hiddenAndChecked = ((DataTable)bs.DataSource)
                                .Rows.Cast<DataRow>()
                                .Where(r => r.Field<bool>("Assigned") && bs.Find("Id", r["Id"]) == -1);

                            foreach (DataRow dr in hiddenAndChecked)
                            {
                                dr["Assigned"] = false;
                                ds.Remove((int)dr["Id"]);
                            }
                        }
                    }
                }
            }

            // After the base save, editing is re-enabled and all three lists are refreshed, so the
            // cleared assignments disappear from view.
            base.OnSave();

            objectsGRuleUserControl.AllowChange = true;
            zonesGRuleUserControl.AllowChange = true;
            zoneGroupsGRuleUserControl.AllowChange = true;
            objectsGRuleUserControl.RefreshContent();
            zonesGRuleUserControl.RefreshContent();
            zoneGroupsGRuleUserControl.RefreshContent();
        }

        /// <summary>
        /// Controls are checked only while the details tab is selected. On the list tab this method
        /// always returns true.
        /// </summary>
        protected override bool ValidateControls()
        {
            bool valid = true;
            
            if (tabControl.SelectedTabPage == detailsTabPage)
            {
                // The &= operators evaluate both checks even if the name check fails, so every
                // validator shows its state.
                valid &= nameRequiredFieldValidator.IsValid;
                valid &= _controls.IsValid;
            }

            return valid;
        }

        /// <summary>
        /// Clears the name validator's message only when leaving edit mode goes ahead.
        /// </summary>
        protected override void OnExitingEditMode(CancelEventArgs e)
        {
            base.OnExitingEditMode(e);

            if (!e.Cancel)
            {
                nameRequiredFieldValidator.Clear();
            }
        }

        /// <summary>
        /// Reloads each sub-control every time the details tab is shown, so the lists match the
        /// currently selected rule.
        /// </summary>
        protected override void OnSelectedTabPageChanged()
        {
            base.OnSelectedTabPageChanged();

            if (tabControl.SelectedTabPage == detailsTabPage)
            {
                _controls.RefreshContent();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Freezing the sub-controls during a data source sync keeps them from reacting to rows
        /// that are still changing. EndSync undoes both steps in reverse order.
        /// </summary>
        private void OnGeoFencingRuleDataSourceBeginSync(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            _controls.Frozen = true;
        }

        private void OnGeoFencingRuleDataSourceEndSync(object sender, EventArgs e)
        {
            _controls.Frozen = false;
            Cursor = Cursors.Default;
        }

        private void OnGroupComboBoxSelectedValueChanged(object sender, EventArgs e)
        {
            SetGroupFilter();
        }

        private void OnGroupBindingSourceDataSourceChanged(object sender, EventArgs e)
        {
            groupComboBox.DataSource = CreateGroupBindingSourceCopy();
        }

        /// <summary>
        /// A value change in any registered sub-control marks the rule as modified.
        /// </summary>
        private void OnControlsValueChanged(object sender, EventArgs e)
        {
            Dirty = true;
        }

        /// <summary>
        /// InitializeComponent wires this handler to the ShowAllCheckedChanged event of all three
        /// lists. A ShowAll toggle changes that list's filter, so the filter is reapplied for all
        /// of them.
        /// </summary>
        private void OnObjectsGRuleUserControlShowAllCheckedChanged(object sender, EventArgs e)
        {
            SetGroupFilter();
            Dirty = true;
        }

        private void OnTabControlSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the list tab, where assignment editing is locked.
            if (tabControl.SelectedTabPageIndex == 0)
            {
                objectsGRuleUserControl.AllowChange = false;
                zonesGRuleUserControl.AllowChange = false;
                zoneGroupsGRuleUserControl.AllowChange = false;
            }
            else
            {
                // GroupNone is true when the combo box has no selection, DBNull or -1. The int
                // cast assumes any other selected value is an int.
                bool groupValueInvalid = groupComboBox.SelectedValue == null || groupComboBox.SelectedValue == DBNull.Value || (int)groupComboBox.SelectedValue == -1;
                objectsGRuleUserControl.GroupNone = groupValueInvalid;
                zonesGRuleUserControl.GroupNone = groupValueInvalid;
                zoneGroupsGRuleUserControl.GroupNone = groupValueInvalid;
                objectsGRuleUserControl.AllowChange = true;
                zonesGRuleUserControl.AllowChange = true;
                zoneGroupsGRuleUserControl.AllowChange = true;

            }

        }

        /// <summary>
        /// Does nothing unless grouping is enabled. Example: a selected value of 4 gives "GroupId =
        /// 4", while null, DBNull or -1 give "GroupId IS NULL". A list whose ShowAll is on gets an
        /// empty filter instead. InvariantCulture keeps the number in a form DataView filter
        /// expressions accept. The final call passes -1 through unchanged and turns DBNull into
        /// null.
        /// </summary>
        private void SetGroupFilter()
        {
            // add all sources
            
            if (!UserRights.GetInstance().GroupingEnabled())
            {
                return;
            }

            Dictionary<GRuleUserControl.GRuleDataSource, BindingSource> dataSourceList = new Dictionary<GRuleUserControl.GRuleDataSource, BindingSource>();

            if (objectsGRuleUserControl.DataSource != null)
            {
                dataSourceList[(GRuleUserControl.GRuleDataSource)objectsGRuleUserControl.DataSource] =
                    ((GRuleUserControl.GRuleDataSource)objectsGRuleUserControl.DataSource).ComposedBindingSource;
            }
            if (zonesGRuleUserControl.DataSource != null)
            {
                dataSourceList[(GRuleUserControl.GRuleDataSource)zonesGRuleUserControl.DataSource] =
                    ((GRuleUserControl.GRuleDataSource)zonesGRuleUserControl.DataSource).ComposedBindingSource;
            }
            if (zoneGroupsGRuleUserControl.DataSource != null)
            {
                dataSourceList[(GRuleUserControl.GRuleDataSource)zoneGroupsGRuleUserControl.DataSource] =
                    ((GRuleUserControl.GRuleDataSource)zoneGroupsGRuleUserControl.DataSource).ComposedBindingSource;
            }

            string filter;
            // apply filter for all
            if (groupComboBox.SelectedValue != null && groupComboBox.SelectedValue != DBNull.Value && ((int)groupComboBox.SelectedValue) != -1)
            {
                filter = String.Format(CultureInfo.InvariantCulture, "GroupId = {0}", groupComboBox.SelectedValue);
            }
            else
            {
                filter = "GroupId IS NULL";
            }

            // The index counts dictionary entries, not controls, so it matches the ShowAll checks
            // only while all three lists have a data source.
            int index = 0;
            foreach (BindingSource bs in dataSourceList.Keys.Select(x => dataSourceList[x]))
            {
                if (bs != null)
                {
                    // filter show all option
                    if (index == 0 && objectsGRuleUserControl.ShowAll)
                    {
                        bs.Filter = "";
                    }
                    else if (index == 1 && zonesGRuleUserControl.ShowAll)
                    {
                        bs.Filter = "";
                    }
                    else if (index == 2 && zoneGroupsGRuleUserControl.ShowAll)
                    {
                        bs.Filter = "";
                    }
                    else
                        // filter normally
                    {
                        bs.Filter = filter;
                    }
                }
                index++;
            }

            // reapply filter for verification
            _controls.SetGroupFilter(groupComboBox.SelectedValue == DBNull.Value ? (int?)null : (int?)groupComboBox.SelectedValue);

        }

        /// <summary>
        /// Copies values by column name, but only for columns the destination table also has. Here
        /// the destination is a clone of the source plus GroupId, so every source column is copied
        /// and the caller sets GroupId itself.
        /// </summary>
        private static void CopyAllColumns(DataRow sourceRow, ref DataRow destinationRow)
        {
            foreach (DataColumn c in sourceRow.Table.Columns)
            {
                if (destinationRow.Table.Columns.Contains(c.ColumnName))
                {
                    destinationRow[c.ColumnName] = sourceRow[c.ColumnName];
                }
            }
        }

        /// <summary>
        /// Builds and lays out the controls from the class resources. It also wires
        /// tabControl.SelectedPageChanged and the ShowAllCheckedChanged events of the three lists,
        /// which the handlers above depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeofencingRuleExplorer));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.geofencingRuleExplorerGrid = new GeofencingRuleExplorerGrid();
            this.propertiesGroupBox = new System.Windows.Forms.GroupBox();
            this.detailsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.commentLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.groupComboBox = new System.Windows.Forms.ComboBox();
            this.nameRequiredFieldValidator = new RequiredFieldValidator(this.components);
            this.exTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.objectsGRuleUserControl = new GRuleUserControl();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.zonesGRuleUserControl = new GRuleUserControl();
            this.tabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.zoneGroupsGRuleUserControl = new GRuleUserControl();
            this.tabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.gRuleWarningUserControl = new GRuleWarningUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.listTabPage.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.detailsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.geofencingRuleExplorerGrid)).BeginInit();
            this.propertiesGroupBox.SuspendLayout();
            this.detailsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exTabControl)).BeginInit();
            this.exTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.SelectedTabPage = this.listTabPage;
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnTabControlSelectedIndexChanged);
            // 
            // listTabPage
            // 
            this.listTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("listTabPage.Appearance.PageClient.BackColor")));
            this.listTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.listTabPage.Controls.Add(this.geofencingRuleExplorerGrid);
            resources.ApplyResources(this.listTabPage, "listTabPage");
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            resources.ApplyResources(this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            resources.ApplyResources(this.toolStripContainer, "toolStripContainer");
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // detailsTabPage
            // 
            this.detailsTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("detailsTabPage.Appearance.PageClient.BackColor")));
            this.detailsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.detailsTabPage.Controls.Add(this.exTabControl);
            this.detailsTabPage.Controls.Add(this.propertiesGroupBox);
            resources.ApplyResources(this.detailsTabPage, "detailsTabPage");
            // 
            // geofencingRuleExplorerGrid
            // 
            this.geofencingRuleExplorerGrid.AllowUserToAddRows = false;
            this.geofencingRuleExplorerGrid.AllowUserToDeleteRows = false;
            this.geofencingRuleExplorerGrid.AllowUserToEditColumns = false;
            this.geofencingRuleExplorerGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.geofencingRuleExplorerGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.geofencingRuleExplorerGrid.BackgroundColor = System.Drawing.Color.FromArgb(221, 236, 254);
            this.geofencingRuleExplorerGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.geofencingRuleExplorerGrid, "geofencingRuleExplorerGrid");
            this.geofencingRuleExplorerGrid.MultiSelect = false;
            this.geofencingRuleExplorerGrid.Name = "geofencingRuleExplorerGrid";
            this.geofencingRuleExplorerGrid.ReadOnly = true;
            this.geofencingRuleExplorerGrid.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(231, 242, 254);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.geofencingRuleExplorerGrid.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.geofencingRuleExplorerGrid.SaveSettings = true;
            this.geofencingRuleExplorerGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.geofencingRuleExplorerGrid.SettingsKey = "GeofencingRuleExplorer.geofencingRuleExplorerGrid";
            this.geofencingRuleExplorerGrid.Source = null;
            // 
            // propertiesGroupBox
            // 
            this.propertiesGroupBox.Controls.Add(this.detailsTableLayoutPanel);
            resources.ApplyResources(this.propertiesGroupBox, "propertiesGroupBox");
            this.propertiesGroupBox.Name = "propertiesGroupBox";
            this.propertiesGroupBox.TabStop = false;
            // 
            // detailsTableLayoutPanel
            // 
            resources.ApplyResources(this.detailsTableLayoutPanel, "detailsTableLayoutPanel");
            this.detailsTableLayoutPanel.Controls.Add(this.groupLabel, 0, 2);
            this.detailsTableLayoutPanel.Controls.Add(this.nameLabel, 0, 0);
            this.detailsTableLayoutPanel.Controls.Add(this.commentLabel, 0, 1);
            this.detailsTableLayoutPanel.Controls.Add(this.nameTextBox, 1, 0);
            this.detailsTableLayoutPanel.Controls.Add(this.commentTextBox, 1, 1);
            this.detailsTableLayoutPanel.Controls.Add(this.groupComboBox, 1, 2);
            this.detailsTableLayoutPanel.Name = "detailsTableLayoutPanel";
            // 
            // groupLabel
            // 
            resources.ApplyResources(this.groupLabel, "groupLabel");
            this.groupLabel.Name = "groupLabel";
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.Name = "nameLabel";
            // 
            // commentLabel
            // 
            resources.ApplyResources(this.commentLabel, "commentLabel");
            this.commentLabel.Name = "commentLabel";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            // 
            // commentTextBox
            // 
            resources.ApplyResources(this.commentTextBox, "commentTextBox");
            this.commentTextBox.Name = "commentTextBox";
            // 
            // groupComboBox
            // 
            resources.ApplyResources(this.groupComboBox, "groupComboBox");
            this.groupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupComboBox.FormattingEnabled = true;
            this.groupComboBox.Name = "groupComboBox";
            // 
            // nameRequiredFieldValidator
            // 
            this.nameRequiredFieldValidator.ControlToValidate = this.nameTextBox;
            resources.ApplyResources(this.nameRequiredFieldValidator, "nameRequiredFieldValidator");
            // 
            // exTabControl
            // 
            resources.ApplyResources(this.exTabControl, "exTabControl");
            this.exTabControl.Name = "exTabControl";
            this.exTabControl.SelectedTabPage = this.tabPage1;
            this.exTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage1,
            this.tabPage2,
            this.tabPage3,
            this.tabPage4});
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.objectsGRuleUserControl);
            this.tabPage1.Name = "tabPage1";
            resources.ApplyResources(this.tabPage1, "tabPage1");
            // 
            // objectsGRuleUserControl
            // 
            this.objectsGRuleUserControl.AssignedColumnHeaderText = "Assigned";
            this.objectsGRuleUserControl.DataSource = null;
            resources.ApplyResources(this.objectsGRuleUserControl, "objectsGRuleUserControl");
            this.objectsGRuleUserControl.Frozen = true;
            this.objectsGRuleUserControl.IncludeAll = false;
            this.objectsGRuleUserControl.LookAndFeel.SkinName = "Blue";
            this.objectsGRuleUserControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.objectsGRuleUserControl.Name = "objectsGRuleUserControl";
            this.objectsGRuleUserControl.NameColumnHeaderText = "Number";
            this.objectsGRuleUserControl.ShowAll = false;
            this.objectsGRuleUserControl.Title = "Title";
            this.objectsGRuleUserControl.ShowAllCheckedChanged += new System.EventHandler(this.OnObjectsGRuleUserControlShowAllCheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.zonesGRuleUserControl);
            this.tabPage2.Name = "tabPage2";
            resources.ApplyResources(this.tabPage2, "tabPage2");
            // 
            // zonesGRuleUserControl
            // 
            this.zonesGRuleUserControl.AssignedColumnHeaderText = "Assigned";
            this.zonesGRuleUserControl.DataSource = null;
            resources.ApplyResources(this.zonesGRuleUserControl, "zonesGRuleUserControl");
            this.zonesGRuleUserControl.Frozen = true;
            this.zonesGRuleUserControl.IncludeAll = false;
            this.zonesGRuleUserControl.LookAndFeel.SkinName = "Blue";
            this.zonesGRuleUserControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.zonesGRuleUserControl.Name = "zonesGRuleUserControl";
            this.zonesGRuleUserControl.NameColumnHeaderText = "Zones";
            this.zonesGRuleUserControl.ShowAll = false;
            this.zonesGRuleUserControl.Title = "Title";
            this.zonesGRuleUserControl.ShowAllCheckedChanged += new System.EventHandler(this.OnObjectsGRuleUserControlShowAllCheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.zoneGroupsGRuleUserControl);
            this.tabPage3.Name = "tabPage3";
            resources.ApplyResources(this.tabPage3, "tabPage3");
            // 
            // zoneGroupsGRuleUserControl
            // 
            this.zoneGroupsGRuleUserControl.AssignedColumnHeaderText = "Assigned";
            this.zoneGroupsGRuleUserControl.DataSource = null;
            resources.ApplyResources(this.zoneGroupsGRuleUserControl, "zoneGroupsGRuleUserControl");
            this.zoneGroupsGRuleUserControl.Frozen = true;
            this.zoneGroupsGRuleUserControl.IncludeAll = false;
            this.zoneGroupsGRuleUserControl.LookAndFeel.SkinName = "Blue";
            this.zoneGroupsGRuleUserControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.zoneGroupsGRuleUserControl.Name = "zoneGroupsGRuleUserControl";
            this.zoneGroupsGRuleUserControl.NameColumnHeaderText = "Groups";
            this.zoneGroupsGRuleUserControl.ShowAll = false;
            this.zoneGroupsGRuleUserControl.Title = "Title";
            this.zoneGroupsGRuleUserControl.ShowAllCheckedChanged += new System.EventHandler(this.OnObjectsGRuleUserControlShowAllCheckedChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.gRuleWarningUserControl);
            this.tabPage4.Name = "tabPage4";
            resources.ApplyResources(this.tabPage4, "tabPage4");
            // 
            // gRuleWarningUserControl
            // 
            this.gRuleWarningUserControl.DataSource = null;
            resources.ApplyResources(this.gRuleWarningUserControl, "gRuleWarningUserControl");
            this.gRuleWarningUserControl.Frozen = false;
            this.gRuleWarningUserControl.LookAndFeel.SkinName = "Blue";
            this.gRuleWarningUserControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gRuleWarningUserControl.Name = "gRuleWarningUserControl";
            // 
            // GeofencingRuleExplorer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "GeofencingRuleExplorer";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.listTabPage.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.detailsTabPage.ResumeLayout(false);
            ((System.Configuration.IPersistComponentSettings)(this.geofencingRuleExplorerGrid)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.geofencingRuleExplorerGrid)).EndInit();
            this.propertiesGroupBox.ResumeLayout(false);
            this.detailsTableLayoutPanel.ResumeLayout(false);
            this.detailsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exTabControl)).EndInit();
            this.exTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Composite that forwards each call to its member controls in the order they were added.
        /// </summary>
        private class GRuleGroup : IGRuleControl
        {
            private readonly IList<IGRuleControl> _controls;

            public GRuleGroup()
            {
                _controls = new List<IGRuleControl>();
            }

            public void Add(IGRuleControl control)
            {
                _controls.Add(control);
            }

            #region IGRuleControl Members

            /// <summary>
            /// Adding or removing a handler touches only the controls present at that moment.
            /// Controls added afterwards do not get handlers that were attached earlier.
            /// </summary>
            public event EventHandler ValueChanged
            {
                add
                {
                    foreach (IGRuleControl control in _controls)
                    {
                        control.ValueChanged += value;
                    }
                }

                remove
                {
                    foreach (IGRuleControl control in _controls)
                    {
                        control.ValueChanged -= value;
                    }
                }
            }

            /// <summary>
            /// Both accessors throw, so the group cannot be bound to a data source as a whole.
            /// </summary>
            public object DataSource
            {
                get
                {
                    throw new Exception(Resources.TheMethodOrOperationIsNotImplemented);
                }

                set
                {
                    throw new Exception(Resources.TheMethodOrOperationIsNotImplemented);
                }
            }

            public bool IsValid
            {
                get
                {
                    // The non-short-circuit & queries every control even after one has failed. An
                    // empty group counts as valid.
                    return _controls.Aggregate(true, (isValid, c) => isValid & c.IsValid);
                }
            }

            /// <summary>
            /// Only the setter works: it forwards the value to each control. Reading the property
            /// throws.
            /// </summary>
            public bool Frozen
            {
                get
                {
                    throw new Exception(Resources.TheMethodOrOperationIsNotImplemented);
                }

                set
                {
                    foreach (IGRuleControl control in _controls)
                    {
                        control.Frozen = value;
                    }
                }
            }

            /// <summary>
            /// Refreshes each member control.
            /// </summary>
            public void RefreshContent()
            {
                foreach (IGRuleControl control in _controls)
                {
                    control.RefreshContent();
                }
            }

            /// <summary>
            /// Commits pending edits in each member control, in add order.
            /// </summary>
            public void EndEdit()
            {
                foreach (IGRuleControl control in _controls)
                {
                    control.EndEdit();
                }
            }

            /// <summary>
            /// Resets each member control.
            /// </summary>
            public void Reset()
            {
                foreach (IGRuleControl control in _controls)
                {
                    control.Reset();
                }
            }

            /// <summary>
            /// Passes the group id, which may be null or -1, to each member control without
            /// interpreting it.
            /// </summary>
            public void SetGroupFilter(int? groupId)
            {
                foreach (IGRuleControl control in _controls)
                {
                    control.SetGroupFilter(groupId);
                }
            }

            #endregion
        }

        #endregion

    }
}
