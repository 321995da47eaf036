/*
 * Edits a client's geofencing rules: a rule grid, name and comment boxes, lists of objects, zones
 * and zone groups, and a warnings grid, all fed from one rules DataSet loaded through
 * SessionData.Service. Three working tables add an Assigned flag to objects, zones and zone
 * groups. Their ColumnChanged handlers turn ticks into added or deleted link rows in GRULEOBJECT,
 * GRULEZONE and GRULEZONEGROUP for the current rule, and are detached while a rule change
 * recomputes the flags. The group selector filters rules, lists and recipients. Save sends one
 * DataSet per changed rule, while deleting a rule calls the service at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;
using Telleza.Common;
using Telleza.Common.Track;

namespace tavl.Warnings
{
    public class GeofencingRules : XtraForm
    {
        /// <summary>
        /// Choices for the warning grid's Transition column: the Key (0, 1 or 2) is stored in the
        /// row and the Value text is shown, because transitionLookUpEdit uses Key as ValueMember
        /// and Value as DisplayMember.
        /// </summary>
        private static readonly List<KeyValuePair<int, string>> Transitions =
            new List<KeyValuePair<int, string>>
                {
                    KeyValuePair.Create(0, "Any"),
                    KeyValuePair.Create(1, "Inside"),
                    KeyValuePair.Create(2, "Outside")
                };

        /// <summary>
        /// Holds the group table built by SetGroups, shared by the top group selector and the Group
        /// column lookup of the objects grid.
        /// </summary>
        private readonly BindingSource _groupBindingSource = new BindingSource();
        /// <summary>
        /// Bound to a filtered, name-sorted view of GEOFENCINGRULE; its Current row is the rule
        /// that every Assigned toggle, list filter and warning filter works against.
        /// </summary>
        private readonly BindingSource _geoRulesBindingSource = new BindingSource();
        /// <summary>
        /// Shows the DefaultView of _objectsDataTable, which FilterGeoObjects re-filters and
        /// re-assigns.
        /// </summary>
        private readonly BindingSource _geoObjectsBindingSource = new BindingSource();
        /// <summary>
        /// Holds a DataView; OnZoneDataTableColumnChanged casts DataSource back to DataView, so it
        /// has to stay one.
        /// </summary>
        private readonly BindingSource _geoZonesBindingSource = new BindingSource();
        /// <summary>
        /// Holds a DataView for the same reason: OnZoneGroupsDataTableColumnChanged casts
        /// DataSource back to DataView.
        /// </summary>
        private readonly BindingSource _geoZoneGroupsBindingSource = new BindingSource();
        /// <summary>
        /// Bound to the whole GRULEWARNING table; SetWarningBinding narrows it with a Filter on the
        /// current rule's id.
        /// </summary>
        private readonly BindingSource _geoWarningsBindingSource = new BindingSource();
        /// <summary>
        /// Holds the recipients view built by SetRecipients, including the added Console row;
        /// FilterRecipients filters it by group.
        /// </summary>
        private readonly BindingSource _recipientBindingSource = new BindingSource();
        
        /// <summary>
        /// Every SelectedIndexChanged handler that a BindingComplete callback adds to
        /// objectsRadioGroup is recorded here, so OnRulesBindingSourceCurrentChanged can remove
        /// them all before binding the next rule; without this, handlers would pile up with each
        /// rule change and run several times per click.
        /// </summary>
        private readonly List<EventHandler> _objectRadioButtonEventHandlers = new List<EventHandler>();
        /// <summary>
        /// Same handler bookkeeping for zonesRadioGroup.
        /// </summary>
        private readonly List<EventHandler> _zoneRadioButtonEventHandlers = new List<EventHandler>();
        /// <summary>
        /// Same handler bookkeeping for zoneGroupsRadioGroup.
        /// </summary>
        private readonly List<EventHandler> _zoneGroupRadioButtonEventHandlers = new List<EventHandler>();

        /// <summary>
        /// Rule data from GetClientGeofencingRules; replaced on each reload, after which
        /// SetBindings hooks the row events of its tables again.
        /// </summary>
        private DataSet _rulesDataSet;
        /// <summary>
        /// Working copy of objects with added GroupId and Assigned columns; an object in several
        /// groups appears once per group, so ObjectId repeats in this table.
        /// </summary>
        private DataTable _objectsDataTable;
        /// <summary>
        /// Working copies of zones and zone groups with an added Assigned column; Assigned is
        /// display state recomputed from the link tables, not stored data.
        /// </summary>
        private DataTable _zonesDataTable;
        private DataTable _zoneGroupsDataTable;
        /// <summary>
        /// Group chosen in mainGroupLookUpEdit; null means the no-group case and becomes the filter
        /// "GroupId IS NULL".
        /// </summary>
        private int? _selectedGroupId;
        /// <summary>
        /// Name the rule had when the name box was entered; null or DBNull marks a rule that never
        /// had a name, which Escape then deletes.
        /// </summary>
        private object _geoRuleNameBeforeManualEdit;

        /// <summary>
        /// Container created by InitializeComponent and disposed in Dispose; the rule context menu
        /// is registered in it.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private NavBarControl navBarControl1;
        private NavBarGroup objectNavBarGroup;
        private NavBarGroupControlContainer navBarGroupControlContainer1;
        private NavBarGroupControlContainer navBarGroupControlContainer2;
        private NavBarGroupControlContainer navBarGroupControlContainer3;
        private NavBarGroup zoneNavBarGroup;
        private NavBarGroup zoneGroupNavBarGroup;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        /// <summary>
        /// Rule list; its view geofencingGridView has Editable false, so names and comments are
        /// edited through the text boxes bound to the current row.
        /// </summary>
        private GridControl geofencingRulesGridControl;
        private GridView geofencingGridView;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridView gridView3;
        private GridControl gridControl2;
        private ContextMenuStrip geofencingRuleContextMenuStrip;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit commentTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit nameTextEdit;
        private GridControl objectsGridControl;
        private GridView objectGridView;
        private GridColumn GroupId;
        private GridColumn AssignObject;
        private GridColumn Number;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit objectGroupLookUpEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// Show all boxes are bound to AllObjects, AllZones and AllGeoZones of the current rule and
        /// switch their list between the group-filtered view and the unfiltered one.
        /// </summary>
        private CheckEdit objectsShowAllCheckEdit;
        /// <summary>
        /// Radio groups hold true for Assign all and false for Assign list; their EditValue is
        /// bound to AssignedObject, AssignedZone or AssignedZoneGr through a 1/0 conversion.
        /// </summary>
        private RadioGroup objectsRadioGroup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private GroupControl groupControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private TableLayoutPanel tableLayoutPanel2;
        private SimpleButton saveGeoRuleButton;
        private SimpleButton deleteGeoRuleButton;
        private SimpleButton newGeoRuleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private LabelControl labelControl3;
        /// <summary>
        /// Selects the group that filters rules, objects, zones, zone groups and recipients.
        /// </summary>
        private LookUpEdit mainGroupLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit assignedCheckEdit;
        private TableLayoutPanel tableLayoutPanel1;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit geoRuleNameTextEdit;
        private TextEdit geoRuleCommentTextEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private RadioGroup zonesRadioGroup;
        private GridControl zonesGridControl;
        private GridView gridView1;
        private GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private GridColumn AssignZone;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn ZoneName;
        private CheckEdit zonesShowAllCheckEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private NavBarGroup warningNavBarGroup;
        private NavBarGroupControlContainer navBarGroupControlContainer4;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private RadioGroup zoneGroupsRadioGroup;
        private GridControl zoneGroupsGridControl;
        private GridView gridView2;
        private GridColumn zoneGroupGroupId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private GridColumn zoneGroupAssigned;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private GridColumn zoneGroupName;
        private CheckEdit zoneGroupsShowAllCheckEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        /// <summary>
        /// Warnings of the current rule; new rows get their defaults from
        /// warningGridView_InitNewRow.
        /// </summary>
        private GridControl warningGridControl;
        private GridView warningGridView;
        private GridColumn warningId;
        private GridColumn Recipient;
        private GridColumn WarningPolicy;
        private GridColumn Transition;
        private GridColumn ValidFrom;
        private GridColumn ValidTo;
        private GridColumn RejectOlder;
        private GridColumn Confirmation;
        private GridColumn GeofencingRuleId;
        private GridColumn Console;
        /// <summary>
        /// Recipient column lookup; a null WarningRecipientId is shown as Console through NullText.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit recipientGridLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit transitionLookUpEdit;

        /// <summary>
        /// Builds the controls, adds lookup columns and the CurrentChanged hook, connects every
        /// grid and lookup to its binding source, then loads all data. AdditionalInitialization
        /// runs before SetBindings, so OnRulesBindingSourceCurrentChanged is already subscribed
        /// when the rules view is first assigned.
        /// </summary>
        public GeofencingRules()
        {
            InitializeComponent();
            AdditionalInitialization();

            geofencingRulesGridControl.DataSource = _geoRulesBindingSource;
            objectsGridControl.DataSource = _geoObjectsBindingSource;
            zonesGridControl.DataSource = _geoZonesBindingSource;
            zoneGroupsGridControl.DataSource = _geoZoneGroupsBindingSource;
            warningGridControl.DataSource = _geoWarningsBindingSource;
            mainGroupLookUpEdit.Properties.DataSource = _groupBindingSource;
            objectGroupLookUpEdit.DataSource = _groupBindingSource;
            recipientGridLookUpEdit.DataSource = _recipientBindingSource;
            transitionLookUpEdit.DataSource = Transitions;
            
            // Loads groups, recipients and rules in one pass; later calls pass false for the parts
            // that need no reload.
            SetBindings(true, true, true);
        }

        /// <summary>
        /// Returns one more than the largest id in the column, counting deleted rows through their
        /// original values so an id removed before saving is not handed out again. Example: ids 3
        /// and 7 plus a deleted 9 give 10. On an empty table Max yields null and the result is 1.
        /// </summary>
        private static int NextId(DataTable dataTable, string rowIdColumn)
        {
            var max = dataTable.AsEnumerable().Max(row => row.RowState == DataRowState.Deleted
                ? row[rowIdColumn, DataRowVersion.Original] : row[rowIdColumn]);
            return max != null ? (int) max + 1 : 1;
        }

        /// <summary>
        /// Keeps GRULEOBJECT in step with the Assigned box of the objects grid for the current
        /// rule: checking adds a link row (ObjectId, GeofencingRuleId) if none exists, unchecking
        /// deletes the existing one. Other column changes are ignored, and nothing happens without
        /// a current rule. SetAssignedObjects detaches this handler while it recomputes Assigned,
        /// so only user ticks and radio-driven bulk changes reach it.
        /// </summary>
        private void OnObjectsDataTableColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "Assigned")
            {
                var ruleRow = _geoRulesBindingSource.Current as DataRowView;
                if (ruleRow == null)
                {
                    return;
                }

                // The default view is sorted on the two key columns so FindRows can search by
                // ObjectId and rule id; the RowFilter narrows it to the same pair.
                var ruleObjectView = _rulesDataSet.Tables["GRULEOBJECT"].DefaultView;
                ruleObjectView.Sort = "ObjectId, GeofencingRuleId";
                ruleObjectView.RowFilter = string.Format("ObjectId = {0} AND GeofencingRuleId = {1}",
                                                         e.Row["ObjectId"],
                                                         ruleRow["GeofencingRuleId"]);
                var objectRow = ruleObjectView.FindRows(new[] { e.Row["ObjectId"], ruleRow["GeofencingRuleId"] });
                // Assigned is cast to bool, so it must hold true or false here.
                if ((bool)e.Row["Assigned"])
                {
                    // An existing link is left alone, so checking an already linked object adds no
                    // duplicate.
                    if (objectRow.Length == 0)
                    {
                        var newRow = ruleObjectView.AddNew();
                        newRow["ObjectId"] = e.Row["ObjectId"];
                        newRow["GeofencingRuleId"] = ruleRow["GeofencingRuleId"];
                        ruleObjectView.Table.Rows.Add(newRow.Row);
                    }
                }
                else
                {
                    // Delete marks the link row Deleted rather than removing it, so the save step
                    // can still send its removal.
                    if (objectRow.Length > 0)
                    {
                        objectRow[0].Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Same link bookkeeping as the objects handler, for GRULEZONE and ZoneId, with one extra
        /// check: the change is applied only if the zone is visible in the zones list.
        /// AssignAllItems sets Assigned on every zone row, including those hidden by the group
        /// filter, and this check keeps such hidden zones from being linked.
        /// </summary>
        private void OnZoneDataTableColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "Assigned")
            {
                var ruleRow = _geoRulesBindingSource.Current as DataRowView;
                if (ruleRow == null)
                {
                    return;
                }
                var geoZonesView = ((DataView)_geoZonesBindingSource.DataSource);
                // ToTable copies the visible rows into a new table, so the zone filter below works
                // on the copy and the bound view keeps its own filter.
                var geoZonesViewTable = geoZonesView.ToTable();
                var ruleZoneTable = _rulesDataSet.Tables["GRULEZONE"];
                geoZonesViewTable.DefaultView.RowFilter = string.Format("ZoneId = {0}", e.Row["ZoneId"]);
                if (geoZonesViewTable.DefaultView.Count == 0)
                {
                    // the change is not in geofencing zones view, don't modify GRULEZONE table
                    return;
                }

                // Select returns current rows only, so a link deleted earlier is not found and
                // re-checking adds a new row.
                DataRow[] zonesRow = ruleZoneTable.Select(string.Format("ZoneId = {0} AND GeofencingRuleId = {1}",
                                                         e.Row["ZoneId"],
                                                         ruleRow["GeofencingRuleId"]));

                if ((bool) e.Row["Assigned"])
                {
                    if (zonesRow.Length == 0)
                    {
                        var newRow = ruleZoneTable.NewRow();
                        newRow["ZoneId"] = e.Row["ZoneId"];
                        newRow["GeofencingRuleId"] = ruleRow["GeofencingRuleId"];
                        ruleZoneTable.Rows.Add(newRow);
                    }
                }
                else
                {
                    if (zonesRow.Length > 0)
                    {
                        zonesRow[0].Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Same as the zone handler, for GRULEZONEGROUP and ZoneGroupId: a change on a zone group
        /// hidden by the filter is ignored, otherwise a link row is added when Assigned becomes
        /// true and none exists, and the first match is deleted when it becomes false.
        /// </summary>
        private void OnZoneGroupsDataTableColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "Assigned")
            {
                var ruleRow = _geoRulesBindingSource.Current as DataRowView;
                if (ruleRow == null)
                {
                    return;
                }
                var geoZoneGroupsView = ((DataView)_geoZoneGroupsBindingSource.DataSource);
                var geoZoneGroupsViewTable = geoZoneGroupsView.ToTable();
                var ruleZoneGroupTable = _rulesDataSet.Tables["GRULEZONEGROUP"];
                geoZoneGroupsViewTable.DefaultView.RowFilter = string.Format("ZoneGroupId = {0}",
                                                                       e.Row["ZoneGroupId"]);
                if (geoZoneGroupsViewTable.DefaultView.Count == 0)
                {
                    //the change is not in geofencing zone groups view, don't modify GRULEZONEGROUP table
                    return;
                }

                DataRow[] filteredRow = ruleZoneGroupTable.Select(string.Format("ZoneGroupId = {0} AND GeofencingRuleId = {1}",
                                                         e.Row["ZoneGroupId"],
                                                         ruleRow["GeofencingRuleId"]));
                if ((bool)e.Row["Assigned"])
                {
                    if (filteredRow.Length == 0)
                    {
                        var newRow = ruleZoneGroupTable.NewRow();
                        newRow["ZoneGroupId"] = e.Row["ZoneGroupId"];
                        newRow["GeofencingRuleId"] = ruleRow["GeofencingRuleId"];
                        ruleZoneGroupTable.Rows.Add(newRow);
                    }

                }
                else
                {
                    if (filteredRow.Length > 0)
                    {
                        filteredRow[0].Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Any row change or deletion in a rules table enables Save; saveGeoRuleButton_Click
        /// disables it again after sending.
        /// </summary>
        private void OnMainDataSetChanged(object sender, DataRowChangeEventArgs e)
        {
            saveGeoRuleButton.Enabled = true;
        }

        /// <summary>
        /// Adds the columns shown in the drop-downs of the group, recipient and transition lookups,
        /// with the id and type columns narrow and hidden, and subscribes to rule selection
        /// changes.
        /// </summary>
        private void AdditionalInitialization()
        {
            mainGroupLookUpEdit.Properties.Columns.AddRange(new[]
                        {
                            new LookUpColumnInfo("GroupId", "GroupId", 20, FormatType.None, null, false, HorzAlignment.Default),
                            new LookUpColumnInfo("Name", "Name"),
                            new LookUpColumnInfo("Comment", "Comment")
                        });
            recipientGridLookUpEdit.Columns.AddRange(new[]
                        {
                            new LookUpColumnInfo("Name", "Name"),
                            new LookUpColumnInfo("Type", "Type", 20, FormatType.None, null, false, HorzAlignment.Default),
                            new LookUpColumnInfo("Comment", "Comment"),
                            new LookUpColumnInfo("GroupId", "GroupId", 20, FormatType.None, null, false, HorzAlignment.Default)
                        });
            transitionLookUpEdit.Columns.AddRange(new[]
                        {
                            new LookUpColumnInfo("Key", "Key", 20, FormatType.None, null, false, HorzAlignment.Default),
                            new LookUpColumnInfo("Value", "Transition"),
                        });            
        
            _geoRulesBindingSource.CurrentChanged += OnRulesBindingSourceCurrentChanged;
        }

        /// <summary>
        /// Rebinds the detail controls to the newly current rule row. All old bindings are cleared
        /// first, and with no current rule the controls stay unbound. Radio handlers from the
        /// previous rule are removed before the new bindings are added, since each new binding's
        /// BindingComplete adds a fresh handler. OnPropertyChanged writes each edit to the rule row
        /// at once.
        /// </summary>
        private void OnRulesBindingSourceCurrentChanged(object sender, EventArgs e)
        {
            geoRuleNameTextEdit.DataBindings.Clear();
            geoRuleCommentTextEdit.DataBindings.Clear();

            objectsShowAllCheckEdit.DataBindings.Clear();
            objectsRadioGroup.DataBindings.Clear();

            zonesShowAllCheckEdit.DataBindings.Clear();
            zonesRadioGroup.DataBindings.Clear();

            zoneGroupsShowAllCheckEdit.DataBindings.Clear();
            zoneGroupsRadioGroup.DataBindings.Clear();

            if (_geoRulesBindingSource.Current == null)
            {
                return;
            }

            _objectRadioButtonEventHandlers.ForEach(item => objectsRadioGroup.SelectedIndexChanged -= item);
            _zoneRadioButtonEventHandlers.ForEach(item => zonesRadioGroup.SelectedIndexChanged -= item);
            _zoneGroupRadioButtonEventHandlers.ForEach(item => zoneGroupsRadioGroup.SelectedIndexChanged -= item);
            _objectRadioButtonEventHandlers.Clear();
            _zoneRadioButtonEventHandlers.Clear();
            _zoneGroupRadioButtonEventHandlers.Clear();

            // Format and Parse convert between the radio group's bool EditValue and the 1/0 field
            // value; BindingComplete then hooks the SelectedIndexChanged handler.
            var objectRadioBinding = new Binding("EditValue",
                                                 _geoRulesBindingSource.Current,
                                                 "AssignedObject",
                                                 true,
                                                 DataSourceUpdateMode.OnPropertyChanged);
            objectRadioBinding.Format += OnRadioGroupBindingFormat;
            objectRadioBinding.Parse += OnRadioGroupBindingParse;
            objectRadioBinding.BindingComplete += OnObjectRadioGroupBindingComplete;
            objectsRadioGroup.DataBindings.Add(objectRadioBinding);


            // Completing this binding re-runs FilterGeoObjects, so the list matches the rule's
            // AllObjects value once it reaches the check box.
            var objectsShowAllCheckEditBinding = new Binding("EditValue",
                                                 _geoRulesBindingSource.Current,
                                                 "AllObjects",
                                                 true,
                                                 DataSourceUpdateMode.OnPropertyChanged);
            objectsShowAllCheckEditBinding.BindingComplete +=
                OnObjectsShowAllCheckEditBindingComplete;
            objectsShowAllCheckEdit.DataBindings.Add(objectsShowAllCheckEditBinding);

            var zoneRadioBinding = new Binding("EditValue",
                                               _geoRulesBindingSource.Current,
                                               "AssignedZone",
                                               true,
                                               DataSourceUpdateMode.OnPropertyChanged);
            zoneRadioBinding.Format += OnRadioGroupBindingFormat;
            zoneRadioBinding.Parse += OnRadioGroupBindingParse;
            zoneRadioBinding.BindingComplete += OnZoneRadioGroupBindingComplete;
            zonesRadioGroup.DataBindings.Add(zoneRadioBinding);
            var zonesShowAllCheckEditBinding = new Binding("EditValue",
                                                         _geoRulesBindingSource.Current,
                                                         "AllZones",
                                                         true,
                                                         DataSourceUpdateMode.OnPropertyChanged);
            zonesShowAllCheckEditBinding.BindingComplete += OnZonesShowAllCheckEditBindingComplete;
            zonesShowAllCheckEdit.DataBindings.Add(zonesShowAllCheckEditBinding);

            var zoneGroupRadioBinding = new Binding("EditValue",
                                               _geoRulesBindingSource.Current,
                                               "AssignedZoneGr",
                                               true,
                                               DataSourceUpdateMode.OnPropertyChanged);
            zoneGroupRadioBinding.Format += OnRadioGroupBindingFormat;
            zoneGroupRadioBinding.Parse += OnRadioGroupBindingParse;
            zoneGroupRadioBinding.BindingComplete += OnZoneGroupRadioGroupBindingComplete;
            zoneGroupsRadioGroup.DataBindings.Add(zoneGroupRadioBinding);
            var zoneGroupsShowAllCheckEditBinding = new Binding("EditValue",
                                                         _geoRulesBindingSource.Current,
                                                         "AllGeoZones",
                                                         true,
                                                         DataSourceUpdateMode.OnPropertyChanged);
            zoneGroupsShowAllCheckEditBinding.BindingComplete += OnZoneGroupsShowAllCheckEditBindingComplete;
            zoneGroupsShowAllCheckEdit.DataBindings.Add(zoneGroupsShowAllCheckEditBinding);

            // Name and Comment are bound without formatting, so the raw field value passes
            // through.
            geoRuleNameTextEdit.DataBindings.Add(new Binding("EditValue",
                                           _geoRulesBindingSource.Current,
                                           "Name",
                                           false,
                                           DataSourceUpdateMode.OnPropertyChanged));
            geoRuleCommentTextEdit.DataBindings.Add(new Binding("EditValue",
                                           _geoRulesBindingSource.Current,
                                           "Comment",
                                           false,
                                           DataSourceUpdateMode.OnPropertyChanged));

            // SetWarningBinding casts Current without a null check, which the early return above
            // covers.
            SetWarningBinding();
            FilterRecipients();
        }

        /// <summary>
        /// Re-applies the zone group filter once the AllGeoZones value has been pushed to the check
        /// box.
        /// </summary>
        private void OnZoneGroupsShowAllCheckEditBindingComplete(object sender,
                                                                  BindingCompleteEventArgs e)
        {
            FilterGeoZoneGroups();
        }

        /// <summary>
        /// Re-applies the zone filter once the AllZones value has been pushed to the check box.
        /// </summary>
        private void OnZonesShowAllCheckEditBindingComplete(object sender,
                                                                  BindingCompleteEventArgs e)
        {
            FilterGeoZones();
        }

        /// <summary>
        /// Re-applies the object filter once the AllObjects value has been pushed to the check box.
        /// </summary>
        private void OnObjectsShowAllCheckEditBindingComplete(object sender,
                                                                  BindingCompleteEventArgs e)
        {
            FilterGeoObjects();
        }

        /// <summary>
        /// Converts the radio group's bool back to the stored form: true (Assign all) becomes 1,
        /// false (Assign list) becomes 0.
        /// </summary>
        private static void OnRadioGroupBindingParse(object sender, ConvertEventArgs e)
        {
            e.Value = (bool) e.Value ? 1 : 0;
        }

        /// <summary>
        /// Converts the stored value to the radio group's bool by its text: 1 gives true, while 0,
        /// DBNull (empty text) or any other value gives false.
        /// </summary>
        private static void OnRadioGroupBindingFormat(object sender, ConvertEventArgs e)
        {
            e.Value = e.Value.ToString() == "1";
        }

        /// <summary>
        /// Adds a new SelectedIndexChanged handler each time the binding completes and records it,
        /// so the next rule change can remove every one of them.
        /// </summary>
        private void OnObjectRadioGroupBindingComplete(object sender, BindingCompleteEventArgs e)
        {
            var eventHandler = new EventHandler(objectsRadioGroup_SelectedIndexChanged);
            _objectRadioButtonEventHandlers.Add(eventHandler);
            objectsRadioGroup.SelectedIndexChanged += eventHandler;
        }
        
        /// <summary>
        /// Same as the object case: the added zone handler is recorded for later removal.
        /// </summary>
        private void OnZoneRadioGroupBindingComplete(object sender, BindingCompleteEventArgs e)
        {
            var eventHandler = new EventHandler(zonesRadioGroup_SelectedIndexChanged);
            _zoneRadioButtonEventHandlers.Add(eventHandler);
            zonesRadioGroup.SelectedIndexChanged += eventHandler;
        }

        /// <summary>
        /// Same as the object case: the added zone group handler is recorded for later removal.
        /// </summary>
        private void OnZoneGroupRadioGroupBindingComplete(object sender, BindingCompleteEventArgs e)
        {
            var eventHandler = new EventHandler(zoneGroupsRadioGroup_SelectedIndexChanged);
            _zoneGroupRadioButtonEventHandlers.Add(eventHandler);
            zoneGroupsRadioGroup.SelectedIndexChanged += eventHandler;
        }

        /// <summary>
        /// Replaces the rules DataSet with a fresh copy from the service for the current client, so
        /// any unsaved local edits are lost.
        /// </summary>
        private void SetRulesDataSet()
        {
            _rulesDataSet = SessionData.Service.GetClientGeofencingRules(TrackData.ClientId);
        }

        /// <summary>
        /// Flattens objects and their group memberships into one table: one row per object and
        /// group through the Object_GroupObject relation, or a single row with null GroupId for an
        /// object in no group. Example: an object in groups 2 and 5 gives two rows with GroupId 2
        /// and 5 and the same ObjectId. Every row starts with Assigned false.
        /// </summary>
        private static DataTable GetObjects()
        {
            DataSet objectsDataSet = SessionData.Service.GetObjects(TrackData.ClientId);
            DataTable objectsDataTable = objectsDataSet.Tables["OBJECT"].Clone();
            // Clone copies the primary key as well; with one row per object and group the key
            // values can repeat, so the key is removed before rows are added.
            objectsDataTable.PrimaryKey = null;
            objectsDataTable.Columns.Add("GroupId", typeof(int));
            objectsDataTable.Columns.Add("Assigned", typeof(bool));
            foreach (DataRow dataRow in objectsDataSet.Tables["OBJECT"].Rows)
            {
                var groupsRow = dataRow.GetChildRows("Object_GroupObject");
                if (groupsRow.Length == 0)
                {
                    var row = objectsDataTable.NewRow();
                    CopyAllColumns(dataRow, ref row);
                    row["GroupId"] = DBNull.Value;
                    row["Assigned"] = false;
                    objectsDataTable.Rows.Add(row);
                }
                else
                {
                    foreach (var childDataRow in groupsRow)
                    {
                        var row = objectsDataTable.NewRow();
                        CopyAllColumns(dataRow, ref row);
                        row["GroupId"] = childDataRow["GroupId"];
                        row["Assigned"] = false;
                        objectsDataTable.Rows.Add(row);
                    }
                }
            }
            return objectsDataTable;
        }

        /// <summary>
        /// Copies the ZONE and ZONEGROUP tables from a single service call into new tables with an
        /// extra Assigned column; the real assignment is filled in later by SetAssignedZones and
        /// SetAssignedZoneGroups.
        /// </summary>
        private static void GetZonesAndZoneGroups(out DataTable zoneDataTable, out DataTable zoneGroupDataTable)
        {
            DataSet zonesDataSet = SessionData.Service.GetClientGeofencingZones(TrackData.ClientId);
            var zonesDataTable = zonesDataSet.Tables["ZONE"].Clone();
            zonesDataTable.Columns.Add("Assigned", typeof(bool));
 
            foreach (DataRow dataRow in zonesDataSet.Tables["ZONE"].Rows)
            {
                var row = zonesDataTable.NewRow();
                CopyAllColumns(dataRow, ref row);
                // None of the geofencing zones should be assigned by default
                row["Assigned"] = false;
                zonesDataTable.Rows.Add(row);
            }
            zoneDataTable = zonesDataTable;

            var zoneGroupsDataTable = zonesDataSet.Tables["ZONEGROUP"].Clone();
            zoneGroupsDataTable.Columns.Add("Assigned", typeof(bool));
            
            foreach (DataRow dataRow in zonesDataSet.Tables["ZONEGROUP"].Rows)
            {
                var row = zoneGroupsDataTable.NewRow();
                CopyAllColumns(dataRow, ref row);
                // None of the geofencing zone groups should be assigned by default
                row["Assigned"] = false;
                zoneGroupsDataTable.Rows.Add(row);
            }
            zoneGroupDataTable = zoneGroupsDataTable;
        }

        /// <summary>
        /// Copies each value whose column name exists in both rows; source columns missing from the
        /// destination are skipped, and columns that exist only in the destination keep their
        /// values.
        /// </summary>
        private static void CopyAllColumns(DataRow sourceRow, ref DataRow destinationRow)
        {
            foreach (DataColumn sourceColumn in sourceRow.Table.Columns)
            {
                if (destinationRow.Table.Columns.Contains(sourceColumn.ColumnName))
                {   
                    destinationRow[sourceColumn.ColumnName] = sourceRow[sourceColumn.ColumnName];
                }
            }
        }

        /// <summary>
        /// Reloads the parts selected by the flags, then re-applies the rules view and the three
        /// list filters. The order matters: the rules DataSet must exist before the working tables,
        /// the warning source and the row events are set up, and SetGeoRules must run before the
        /// filters, which read the current rule.
        /// </summary>
        private void SetBindings(bool setGroups, bool setRecipients, bool setRules)
        {
            if (setGroups)
            {
                SetGroups();
            }
            if (setRecipients)
            {
                SetRecipients();
            }
            if (setRules)
            {
                SetRulesDataSet();
            }
            // New working tables replace the old ones, so their ColumnChanged handlers are
            // attached here to the new tables.
            if (setRules)
            {
                _objectsDataTable = GetObjects();
                _objectsDataTable.ColumnChanged += OnObjectsDataTableColumnChanged;

                GetZonesAndZoneGroups(out _zonesDataTable, out _zoneGroupsDataTable);
                _zonesDataTable.ColumnChanged += OnZoneDataTableColumnChanged;
                _zoneGroupsDataTable.ColumnChanged += OnZoneGroupsDataTableColumnChanged;

                _geoWarningsBindingSource.DataSource = _rulesDataSet.Tables["GRULEWARNING"];

                // Every table of the new DataSet reports row changes and deletions, which is what
                // enables the Save button.
                foreach (DataTable table in _rulesDataSet.Tables)
                {
                    table.RowChanged += OnMainDataSetChanged;
                    table.RowDeleted += OnMainDataSetChanged;
                }
            }
            SetGeoRules();
            FilterGeoObjects();
            FilterGeoZones();
            FilterGeoZoneGroups();
        }

        /// <summary>
        /// Builds the group list for the lookups from the shared GROUP table, skipping deleted and
        /// detached rows. Admin or power users also get a "&lt;None&gt;" row with null GroupId for
        /// picking the no-group filter. With no GROUP table or no rows, the binding source is
        /// emptied.
        /// </summary>
        private void SetGroups()
        {
            if (!ClientContext.Default.Generic.Tables.Contains("GROUP") 
                || ClientContext.Default.Generic.Tables["GROUP"].Rows.Count == 0)
            {
                _groupBindingSource.Sort = null;
                _groupBindingSource.DataSource = null;
                return;
            }

            DataTable dataTable = ClientContext.Default.Generic.Tables["GROUP"].Clone();
            foreach (DataRow row in ClientContext.Default.Generic.Tables["GROUP"].Rows)
            {
                if (row.RowState != DataRowState.Detached && row.RowState != DataRowState.Deleted)
                {
                    dataTable.ImportRow(row);
                }
            }

            if (UserRoles.IsAdminOrPowerUser(SessionData.ClientContext.User))
            {
                DataRow emptyGroupRow = dataTable.NewRow();
                emptyGroupRow["GroupId"] = DBNull.Value;
                emptyGroupRow["Name"] = "<None>";
                emptyGroupRow["ClientId"] = TrackData.ClientId;
                // The null GroupId of the <None> row needs the column to allow DBNull, and this is
                // set before the row is added.
                dataTable.Columns["groupId"].AllowDBNull = true;
                dataTable.Rows.Add(emptyGroupRow);
            }
            _groupBindingSource.DataSource = dataTable;
            // Sorting by GroupId puts the <None> row first, since a null value sorts before any
            // number.
            _groupBindingSource.Sort = "GroupId";
        }

        /// <summary>
        /// Loads the client's warning recipients and adds a Console row with null
        /// WarningRecipientId, the same null that warningGridView_CellValueChanged treats as
        /// Console. AcceptChanges marks that added row unchanged. Sorting by id ascending puts
        /// Console first, because null sorts first.
        /// </summary>
        private void SetRecipients()
        {
            DataSet recipientsDataSet = SessionData.Service.GetClientWarningRecipients(TrackData.ClientId);
            var consoleRow = recipientsDataSet.Tables["WARNINGRECIPIENT"].NewRow();
            consoleRow["Name"] = "Console";
            consoleRow["WarningRecipientId"] = DBNull.Value;
            recipientsDataSet.Tables["WARNINGRECIPIENT"].Rows.Add(consoleRow);
            recipientsDataSet.AcceptChanges();
            DataView recipientsView = recipientsDataSet.Tables["WARNINGRECIPIENT"].DefaultView;
            recipientsView.Sort = "WarningRecipientId Asc";
            _recipientBindingSource.DataSource = recipientsView;
        }

        /// <summary>
        /// Shows the rules of the selected group sorted by name, or only rules with null GroupId
        /// when no group is selected. Example: _selectedGroupId 5 gives RowFilter "GroupId = 5".
        /// Nothing is bound if the DataSet has no GEOFENCINGRULE table.
        /// </summary>
        private void SetGeoRules()
        {
            if (_rulesDataSet.Tables.Contains("GEOFENCINGRULE"))
            {
                var geoRules = _rulesDataSet.Tables["GEOFENCINGRULE"].DefaultView;
                geoRules.Sort = "Name";
                geoRules.RowFilter = (_selectedGroupId == null) ? "GroupId IS NULL" :
                                                string.Format("GroupId = {0}", _selectedGroupId);
                _geoRulesBindingSource.DataSource = geoRules;
            }
        }

        /// <summary>
        /// With Show all off, limits the objects list to the selected group and deletes the current
        /// rule's links to objects that are now hidden; with Show all on, clears the filter so
        /// every object row appears. A link is kept while any row of the same object is still
        /// visible, since an object in several groups has several rows.
        /// </summary>
        private void FilterGeoObjects()
        {
            if (!objectsShowAllCheckEdit.Checked)
            {
                DataView objects = _objectsDataTable.DefaultView;
                objects.Sort = "Number";
                objects.RowFilter = (_selectedGroupId == null) ? "GroupId IS NULL" :
                                        string.Format("GroupId = {0}", _selectedGroupId);
                _geoObjectsBindingSource.DataSource = objects;

                var ruleRow = _geoRulesBindingSource.Current as DataRowView;
                if (ruleRow == null)
                {
                    return;
                }

                // Hidden rows are found by negating the list's own RowFilter, giving for example
                // "NOT GroupId = 5".
                var notVisibleobjectsRows = _objectsDataTable.Select(string.Format("NOT {0}", objects.RowFilter));
                foreach (var objectRow in notVisibleobjectsRows)
                {
                    // Skips objects that also have a row in the visible group, for example an
                    // object in groups 2 and 5 while group 5 is selected.
                    if (_objectsDataTable.Select(string.Format("({0}) AND ObjectId = {1}",
                            objects.RowFilter, objectRow["ObjectId"])).Length > 0)
                    {
                        continue;
                    }
                    // Rows.Find looks the link up by object and rule id; Delete marks it so the
                    // next save removes it.
                    var existingRow = _rulesDataSet.Tables["GRULEOBJECT"].Rows.Find(new[] 
                    {
                        objectRow["ObjectId"],
                        ruleRow["GeofencingRuleId"]
                    });
                    if (existingRow != null)
                    {
                        existingRow.Delete();
                    }
                }
            }
            else
            {
                DataView objects = _objectsDataTable.DefaultView;
                objects.Sort = "Number";
                objects.RowFilter = "";
                _geoObjectsBindingSource.DataSource = objects;
            }
        }

        /// <summary>
        /// Same filtering as FilterGeoObjects, for zones sorted by name; each zone has a single
        /// row, so every hidden zone's link to the current rule is deleted without the extra
        /// visibility check.
        /// </summary>
        private void FilterGeoZones()
        {
            if (!zonesShowAllCheckEdit.Checked)
            {
                var zones = _zonesDataTable.DefaultView;
                zones.Sort = "Name";
                zones.RowFilter = (_selectedGroupId == null) ? "GroupId IS NULL" :
                                     string.Format("GroupId = {0}", _selectedGroupId);
                _geoZonesBindingSource.DataSource = zones;

                var ruleRow = _geoRulesBindingSource.Current as DataRowView;
                if (ruleRow == null)
                {
                    return;
                }

                var notVisibleZoneRows = _zonesDataTable.Select(string.Format("NOT {0}", zones.RowFilter));
                foreach (var zoneRow in notVisibleZoneRows)
                {
                    var existingRow = _rulesDataSet.Tables["GRULEZONE"].Rows.Find(new[] 
                    {
                        zoneRow["ZoneId"],
                        ruleRow["GeofencingRuleId"]
                    });
                    if (existingRow != null)
                    {
                        existingRow.Delete();
                    }
                }
            }
            else
            {
                var zones = _zonesDataTable.DefaultView;
                zones.Sort = "Name";
                zones.RowFilter = "";
                _geoZonesBindingSource.DataSource = zones;
            }
        }

        /// <summary>
        /// Same filtering for zone groups: with Show all off, the list shows the selected group
        /// only and links from the current rule to hidden zone groups are deleted; with it on, the
        /// filter is cleared.
        /// </summary>
        private void FilterGeoZoneGroups()
        {
            if (!zoneGroupsShowAllCheckEdit.Checked)
            {
                var zoneGroups = _zoneGroupsDataTable.DefaultView;
                zoneGroups.Sort = "Name";
                zoneGroups.RowFilter = (_selectedGroupId == null) ? "GroupId IS NULL" :
                                          string.Format("GroupId = {0}", _selectedGroupId);
                _geoZoneGroupsBindingSource.DataSource = zoneGroups;

                var ruleRow = _geoRulesBindingSource.Current as DataRowView;
                if (ruleRow == null)
                {
                    return;
                }

                var notVisibleZoneRows = _zoneGroupsDataTable.Select(string.Format("NOT {0}", zoneGroups.RowFilter));
                foreach (var zoneGroupRow in notVisibleZoneRows)
                {
                    var existingRow = _rulesDataSet.Tables["GRULEZONEGROUP"].Rows.Find(new[] 
                    {
                        zoneGroupRow["ZoneGroupId"],
                        ruleRow["GeofencingRuleId"]
                    });
                    if (existingRow != null)
                    {
                        existingRow.Delete();
                    }
                }
            }
            else
            {
                var zoneGroups = _zoneGroupsDataTable.DefaultView;
                zoneGroups.Sort = "Name";
                zoneGroups.RowFilter = "";
                _geoZoneGroupsBindingSource.DataSource = zoneGroups;
            }
        }

        /// <summary>
        /// A left click anywhere on a group caption toggles the group open or closed; clicks on the
        /// group button itself are left to the control.
        /// </summary>
        private void OnNavBarControlMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var navBarControl = (NavBarControl) sender;
                var navBarHitInfo = navBarControl.CalcHitInfo(new Point(e.X, e.Y));
                if (navBarHitInfo.InGroupCaption && !navBarHitInfo.InGroupButton)
                {
                    navBarHitInfo.Group.Expanded = !navBarHitInfo.Group.Expanded;
                }
            }
        }

        /// <summary>
        /// Shows the rule context menu only when the clicked point is on a row, and focuses that
        /// row first so the menu items act on it.
        /// </summary>
        private void OnGeoFencingGridViewPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            var gridView = (GridView) sender;
            GridHitInfo hitInfo = gridView.CalcHitInfo(e.Point);
            if (hitInfo.InRow)
            {
                gridView.FocusedRowHandle = hitInfo.RowHandle;
                geofencingRuleContextMenuStrip.Show(gridView.GridControl, e.Point);
            }
        }

        /// <summary>
        /// Inserts a blank rule row with GeofencingRuleId -1 at the focused row position of the
        /// rule table; it works whether the binding source holds a DataView or a DataTable.
        /// </summary>
        private void OnNewToolStripMenuItemClick(object sender, EventArgs e) {
            var dataView = _geoRulesBindingSource.DataSource as DataView;
            var dataTable = dataView != null ? dataView.Table : _geoRulesBindingSource.DataSource as DataTable;
            if (dataTable == null)
            {
                return;
            }
            var newRow = dataTable.NewRow();
            newRow["GeofencingRuleId"] = -1;
            dataTable.Rows.InsertAt(newRow, geofencingGridView.FocusedRowHandle);
        }

        /// <summary>
        /// Opens the in-place editor for the focused cell of the rule grid.
        /// </summary>
        private void OnEditToolStripMenuItemClick(object sender, EventArgs e)
        {
            geofencingGridView.ShowEditor();
        }

        private void OnDeleteToolStripMenuItemClick(object sender, EventArgs e) {
            DeleteSelectedRule();
        }

        /// <summary>
        /// After a Yes/No confirmation, deletes the current rule on the server at once through
        /// DeleteGeofencingRule, then removes its row from the binding source and focuses the first
        /// row. This does not wait for Save, and the save loop skips rows in Deleted state.
        /// </summary>
        private void DeleteSelectedRule()
        {
            if (XtraMessageBox.Show(this, "Delete row?", "Delete row confirmation", MessageBoxButtons.YesNo)
                != DialogResult.Yes)
            {
                return;
            }
            // geofencingGridView.DataSource is the rules BindingSource assigned in the
            // constructor, so Current is the selected rule row.
            var bindingSource = geofencingGridView.DataSource as BindingSource;
            if (bindingSource != null)
            {
                var deletedGroupRowView = bindingSource.Current as DataRowView;
                if (deletedGroupRowView != null)
                {
                    SessionData.Service.DeleteGeofencingRule((int)deletedGroupRowView["GeofencingRuleId"]);

                    bindingSource.RemoveCurrent();
                    bindingSource.EndEdit();
                    geofencingGridView.FocusedRowHandle = 0;
                }
            }
        }

        /// <summary>
        /// The Delete key goes through the same confirmation and server delete as the button and
        /// the menu.
        /// </summary>
        private void geofencingGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedRule();
            }
        }

        /// <summary>
        /// Recomputes the Assigned flags of all three lists for the newly focused rule. For a real
        /// row the delete button and the detail editors are enabled; for a negative handle, such as
        /// -1 after a group change or save, the editors are cleared and disabled.
        /// </summary>
        private void geofencingGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SetAssignedObjects();
            SetAssignedZones();
            SetAssignedZoneGroups();
            
            if (geofencingGridView.FocusedRowHandle >= 0)
            {
                deleteGeoRuleButton.Enabled = true;

                geoRuleNameTextEdit.Enabled =
                geoRuleCommentTextEdit.Enabled = true;
            }
            else
            {
                deleteGeoRuleButton.Enabled = false;
                geoRuleNameTextEdit.EditValue =
                geoRuleCommentTextEdit.EditValue = null;
                geoRuleNameTextEdit.Enabled =
                geoRuleCommentTextEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Rewrites the Assigned flag of every object row for the current rule: a DBNull radio
        /// value clears all, true (Assign all) sets all, otherwise an object is checked when
        /// GRuleObject holds a link for this rule and object. The ColumnChanged handler is detached
        /// for the whole rewrite, so these updates create or delete no link rows.
        /// </summary>
        private void SetAssignedObjects()
        {
            _objectsDataTable.ColumnChanged -= OnObjectsDataTableColumnChanged;
            if (objectsRadioGroup.EditValue == DBNull.Value)
            {
                AssignAllItems(false, _objectsDataTable);
            }
            else if (objectsRadioGroup.EditValue != null && (bool)objectsRadioGroup.EditValue)
            {
                AssignAllItems(true, _objectsDataTable);
            }
            else
            {
                var ruleRow = _geoRulesBindingSource.Current as DataRowView;
                if (ruleRow != null)
                {
                    // Example: rule 4 and object 12 give the filter "GeofencingRuleId = 4 AND
                    // ObjectId = 12", and a count above zero means the link exists.
                    var id = (int)ruleRow["GeofencingRuleId"];
                    var ruleObjectView = _rulesDataSet.Tables["GRuleObject"].DefaultView;
                    foreach (DataRow objectRow in _objectsDataTable.Rows)
                    {
                        ruleObjectView.RowFilter = string.Format("GeofencingRuleId = {0} AND ObjectId = {1}", 
                                    id, objectRow["ObjectId"]);
                        if (ruleObjectView.Count > 0)
                        {
                            objectRow["Assigned"] = true;
                        }
                        else
                        {
                            objectRow["Assigned"] = false;
                        }
                    }
                }
            }
            _objectsDataTable.ColumnChanged += OnObjectsDataTableColumnChanged;
        }

        /// <summary>
        /// Same rewrite for zones from the GRuleZone links, with the zone ColumnChanged handler
        /// detached meanwhile.
        /// </summary>
        private void SetAssignedZones()
        {
            _zonesDataTable.ColumnChanged -= OnZoneDataTableColumnChanged;
            if (zonesRadioGroup.EditValue == DBNull.Value)
            {
                AssignAllItems(false, _zonesDataTable);
            }
            else if (zonesRadioGroup.EditValue != null && (bool)zonesRadioGroup.EditValue)
            {
                AssignAllItems(true, _zonesDataTable);
            }
            else
            {
                var ruleRow = _geoRulesBindingSource.Current as DataRowView;
                if (ruleRow != null)
                {
                    var id = (int)ruleRow["GeofencingRuleId"];
                    var ruleZoneView = _rulesDataSet.Tables["GRuleZone"].DefaultView;
                    foreach (DataRow zoneRow in _zonesDataTable.Rows)
                    {
                        ruleZoneView.RowFilter = string.Format("GeofencingRuleId = {0} AND ZoneId = {1}",
                                    id, zoneRow["ZoneId"]);
                        if (ruleZoneView.Count > 0)
                        {
                            zoneRow["Assigned"] = true;
                        }
                        else
                        {
                            zoneRow["Assigned"] = false;
                        }
                    }
                }
            }
            _zonesDataTable.ColumnChanged += OnZoneDataTableColumnChanged;
        }

        /// <summary>
        /// Same rewrite for zone groups from the GRuleZoneGroup links, with the zone group
        /// ColumnChanged handler detached meanwhile.
        /// </summary>
        private void SetAssignedZoneGroups()
        {
            _zoneGroupsDataTable.ColumnChanged -= OnZoneGroupsDataTableColumnChanged;
            if (zoneGroupsRadioGroup.EditValue == DBNull.Value)
            {
                AssignAllItems(false, _zoneGroupsDataTable);
            }
            else if (zoneGroupsRadioGroup.EditValue != null && (bool)zoneGroupsRadioGroup.EditValue)
            {
                AssignAllItems(true, _zoneGroupsDataTable);
            }
            else
            {
                var ruleRow = _geoRulesBindingSource.Current as DataRowView;
                if (ruleRow != null)
                {
                    var id = (int)ruleRow["GeofencingRuleId"];
                    var ruleZoneGroupView = _rulesDataSet.Tables["GRuleZoneGroup"].DefaultView;
                    foreach (DataRow zoneGroupRow in _zoneGroupsDataTable.Rows)
                    {
                        ruleZoneGroupView.RowFilter = string.Format("GeofencingRuleId = {0} AND ZoneGroupId = {1}",
                                    id, zoneGroupRow["ZoneGroupId"]);
                        if (ruleZoneGroupView.Count > 0)
                        {
                            zoneGroupRow["Assigned"] = true;
                        }
                        else
                        {
                            zoneGroupRow["Assigned"] = false;
                        }
                    }
                }
            }
            _zoneGroupsDataTable.ColumnChanged += OnZoneGroupsDataTableColumnChanged;
        }

        /// <summary>
        /// Applies the chosen option to every object row while the ColumnChanged handler is
        /// attached, so Assign all links every object and Assign list unlinks them all. The current
        /// edit is then ended so the choice is committed to the rule's AssignedObject field.
        /// </summary>
        private void objectsRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            var assignItems = (bool)objectsRadioGroup.EditValue;

            AssignAllItems(assignItems, _objectsDataTable);
            if (objectsRadioGroup.BindingManager != null)
            {
                objectsRadioGroup.BindingManager.EndCurrentEdit();
            }
        }

        /// <summary>
        /// Zone version: every zone row gets the chosen value, and the zone handler links or
        /// unlinks only the visible ones.
        /// </summary>
        private void zonesRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            var assignItems = (bool)zonesRadioGroup.EditValue;

            AssignAllItems(assignItems, _zonesDataTable);
            if (zonesRadioGroup.BindingManager != null)
            {
                zonesRadioGroup.BindingManager.EndCurrentEdit();
            }
        }

        /// <summary>
        /// Zone group version: every zone group row gets the chosen value, and the handler links or
        /// unlinks only the visible ones.
        /// </summary>
        private void zoneGroupsRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            var assignItems = (bool)zoneGroupsRadioGroup.EditValue;

            AssignAllItems(assignItems, _zoneGroupsDataTable);
            if (zoneGroupsRadioGroup.BindingManager != null)
            {
                zoneGroupsRadioGroup.BindingManager.EndCurrentEdit();
            }
        }

        /// <summary>
        /// Sets Assigned on every row of the table, visible or not; whether link rows follow
        /// depends on whether the table's ColumnChanged handler is attached at that moment.
        /// </summary>
        private void AssignAllItems(bool assignAll, DataTable table)
        {
            foreach (DataRow dataRow in table.Rows)
            {
                dataRow["Assigned"] = assignAll;
            }
        }

        /// <summary>
        /// Turns the lookup value into the selected group id, where DBNull or a non-int value gives
        /// null. It then rebuilds the views without reloading data and clears the rule focus, so no
        /// rule from the old group stays selected.
        /// </summary>
        private void mainGroupLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            _selectedGroupId = mainGroupLookUpEdit.EditValue == DBNull.Value ? 
                               (int?)null : mainGroupLookUpEdit.EditValue as int?;
            SetBindings(false, false, false);
            geofencingGridView.FocusedRowHandle = -1;
        }

        /// <summary>
        /// Adds a rule with the next free id, the client id, all three All flags false and the
        /// selected group or null, so the rule passes the current group filter. The detail controls
        /// are rebound, row 0 is focused (the name-sorted view puts the new rule with null Name at
        /// the top) and the name box gets focus. If its Enter handler is attached, it records the
        /// null name, so Escape then deletes the rule.
        /// </summary>
        private void newGeoRuleButton_Click(object sender, EventArgs e)
        {
            var ruleTable = ((DataView)_geoRulesBindingSource.DataSource).Table;
            
            var newGeoRow = ruleTable.NewRow();
            // The id comes from the local table, not the server; the save step sends the row as
            // Added with this id.
            newGeoRow["GeoFencingRuleId"] = NextId(_rulesDataSet.Tables["GEOFENCINGRULE"], "GeofencingRuleId");
            newGeoRow["ClientId"] = TrackData.ClientId;
            newGeoRow["AllObjects"] = false;
            newGeoRow["AllZones"] = false;
            newGeoRow["AllGeoZones"] = false;

            if (_selectedGroupId != null) 
            {
                newGeoRow["GroupId"] = _selectedGroupId;
            }
            else
            {
                newGeoRow["GroupId"] = DBNull.Value;
            }
            ruleTable.Rows.Add(newGeoRow);

            // Rebinds the detail controls to the binding source's Current row before focus moves
            // to the name box.
            OnRulesBindingSourceCurrentChanged(null,null);
            geofencingGridView.FocusedRowHandle = 0;
            geoRuleNameTextEdit.Focus();

        }

        /// <summary>
        /// Builds one DataSet per non-deleted rule, holding that rule row plus its GRULEOBJECT,
        /// GRULEZONE, GRULEZONEGROUP and GRULEWARNING rows, each copied with its row state. Only
        /// sets that carry a change are kept. A set whose rule row is Added goes to
        /// CreateGeofencingRule, any other to UpdateGeofencingRule, and all rule data is then
        /// reloaded. Example: unchanged rule 4 with one added GRULEZONE row is sent as an update
        /// with one Added child.
        /// </summary>
        private void saveGeoRuleButton_Click(object sender, EventArgs e)
        {
            var resultRulesList = new List<DataSet>();
            var dataTable = _rulesDataSet.Tables["GEOFENCINGRULE"];
            for (int i=0; i < _rulesDataSet.Tables["GEOFENCINGRULE"].Rows.Count; i++)
            {
                if (dataTable.Rows[i].RowState == DataRowState.Deleted)
                {
                    continue;
                }
                // Clone copies the schema only, so each rule starts from empty tables.
                var newDataSet = _rulesDataSet.Clone();
                var dataSetContainsChanges = false;
                // Rows.Add marks the copy Added, and SetRowStateAsOriginal then gives it the
                // source row's state.
                var addedRuleRow = newDataSet.Tables["GEOFENCINGRULE"].Rows.Add(dataTable.Rows[i].ItemArray);
                SetRowStateAsOriginal(addedRuleRow, dataTable.Rows[i]);
                if (addedRuleRow.RowState != DataRowState.Unchanged)
                {
                    dataSetContainsChanges = true;
                }
                // A deleted child row can only be read through its Original version, so it is
                // matched on its original rule id. The ids are compared as text, because == on the
                // boxed values would compare references.
                var geoObjectRows = _rulesDataSet.Tables["GRULEOBJECT"].AsEnumerable()
                    .Where(r => (r.RowState == DataRowState.Deleted) ?
                      r["GeofencingRuleId", DataRowVersion.Original].ToString() == addedRuleRow["GeofencingRuleId"].ToString()
                      : r["GeofencingRuleId"].ToString() == addedRuleRow["GeofencingRuleId"].ToString());
                foreach (var objectRow in geoObjectRows)
                {
                    var addedRow = newDataSet.Tables["GRULEOBJECT"].Rows.Add(ReturnRowItemArray(objectRow));
                    SetRowStateAsOriginal(addedRow, objectRow);
                    if (addedRow.RowState != DataRowState.Unchanged)
                    {
                        dataSetContainsChanges = true;
                    }
                }
                var geoZoneRows = _rulesDataSet.Tables["GRULEZONE"].AsEnumerable()
                    .Where(r => (r.RowState == DataRowState.Deleted) ?
                      r["GeofencingRuleId", DataRowVersion.Original].ToString() == addedRuleRow["GeofencingRuleId"].ToString()
                      : r["GeofencingRuleId"].ToString() == addedRuleRow["GeofencingRuleId"].ToString());
                foreach (var zoneRow in geoZoneRows)
                {
                    var addedRow = newDataSet.Tables["GRULEZONE"].Rows.Add(ReturnRowItemArray(zoneRow));
                    SetRowStateAsOriginal(addedRow, zoneRow);
                    if (addedRow.RowState != DataRowState.Unchanged)
                    {
                        dataSetContainsChanges = true;
                    }
                }
                var geoZoneGroupRows = _rulesDataSet.Tables["GRULEZONEGROUP"].AsEnumerable()
                    .Where(r => (r.RowState == DataRowState.Deleted) ?
                      r["GeofencingRuleId", DataRowVersion.Original].ToString() == addedRuleRow["GeofencingRuleId"].ToString()
                      : r["GeofencingRuleId"].ToString() == addedRuleRow["GeofencingRuleId"].ToString());
                foreach (var zoneGroupRow in geoZoneGroupRows)
                {
                    var addedRow = newDataSet.Tables["GRULEZONEGROUP"].Rows.Add(ReturnRowItemArray(zoneGroupRow));
                    SetRowStateAsOriginal(addedRow, zoneGroupRow);
                    if (addedRow.RowState != DataRowState.Unchanged)
                    {
                        dataSetContainsChanges = true;
                    }
                }
                var geoWarningRows = _rulesDataSet.Tables["GRULEWARNING"].AsEnumerable()
                    .Where(r => (r.RowState == DataRowState.Deleted) ?
                      r["GeofencingRuleId", DataRowVersion.Original].ToString() == addedRuleRow["GeofencingRuleId"].ToString()
                      : r["GeofencingRuleId"].ToString() == addedRuleRow["GeofencingRuleId"].ToString());
                foreach (var warningRow in geoWarningRows)
                {
                    var addedRow = newDataSet.Tables["GRULEWARNING"].Rows.Add(ReturnRowItemArray(warningRow));
                    SetRowStateAsOriginal(addedRow, warningRow);
                    if (addedRow.RowState != DataRowState.Unchanged)
                    {
                        dataSetContainsChanges = true;
                    }
                }
                // A rule whose own row and child rows are all unchanged is not sent.
                if (dataSetContainsChanges)
                {
                    resultRulesList.Add(newDataSet);
                }
            }
            foreach (var modifiedSet in resultRulesList)
            {
                // Row 0 is the rule row, the only row this set holds in GEOFENCINGRULE.
                var rowState = modifiedSet.Tables["GEOFENCINGRULE"].Rows[0].RowState;
                if (rowState == DataRowState.Added)
                {
                    SessionData.Service.CreateGeofencingRule(modifiedSet);
                }
                else
                {
                    SessionData.Service.UpdateGeofencingRule(modifiedSet);
                }
            }
            saveGeoRuleButton.Enabled = false;
            // Reloads rules and working tables from the service, so the local row states that were
            // just sent are replaced.
            SetBindings(false, false, true);
            geofencingGridView.FocusedRowHandle = -1;
        }
        /// <summary>
        /// The current version of a deleted row is gone, so its ItemArray cannot be read; for such
        /// rows the values are gathered column by column from the Original version.
        /// </summary>
        private object[] ReturnRowItemArray(DataRow row)
        {
            if (row.RowState != DataRowState.Deleted)
            {
                return row.ItemArray;
            }
            var arr = new object[row.Table.Columns.Count];
            for (int i = 0; i < arr.Length; i ++)
            {
                arr[i] = row[i, DataRowVersion.Original];
            }
            return arr;
        }

        /// <summary>
        /// Gives a copied row the source row's state. AcceptChanges first turns the fresh Added
        /// copy into Unchanged, then Added, Modified or Deleted is restored, and an Unchanged
        /// source leaves it Unchanged. Deleting an Unchanged row keeps its values as the original
        /// version, so the receiver still sees which row to remove.
        /// </summary>
        private void SetRowStateAsOriginal(DataRow newRow, DataRow originalRow)
        {
            newRow.AcceptChanges();
            switch (originalRow.RowState)
            {
                case DataRowState.Added:
                    newRow.SetAdded();
                    break;
                case DataRowState.Modified:
                    newRow.SetModified();
                    break;
                case DataRowState.Deleted:
                    newRow.Delete();
                    break;
            }
        }

        private void geoRuleNameTextEdit_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// While the objects radio is on Assign all, unticking an object is cancelled so every
        /// object stays assigned; ticking is still allowed.
        /// </summary>
        private void assignedCheckEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!(bool) objectsRadioGroup.EditValue) return;
            if (!(bool)e.NewValue)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// On a real rule row, the lists panel is disabled while the name is empty, so nothing can
        /// be assigned to a nameless rule.
        /// </summary>
        private void geoRuleNameTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (geofencingGridView.FocusedRowHandle >= 0)
            {
                splitContainerControl1.Enabled = !string.IsNullOrEmpty(geoRuleNameTextEdit.Text);
            }
        }

        private void geoRuleCommentTextEdit_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears sorting on an edited rule grid column so the sort does not move the edited row.
        /// </summary>
        private void geofencingGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            e.Column.SortOrder = DevExpress.Data.ColumnSortOrder.None;
        }

        /// <summary>
        /// Keeps focus in the name box while a focused rule has an empty name, and disables the
        /// lists panel until a name is given.
        /// </summary>
        private void geoRuleNameTextEdit_Validating(object sender, CancelEventArgs e)
        {
            if (geofencingGridView.FocusedRowHandle >= 0 && string.IsNullOrEmpty(geoRuleNameTextEdit.Text))
            {
                e.Cancel = true;
                splitContainerControl1.Enabled = false;
            }
        }

        /// <summary>
        /// After a valid name the lists panel is enabled again and the Enter handler is attached
        /// again, so the next entry records the name that Escape restores.
        /// </summary>
        private void geoRuleNameTextEdit_Validated(object sender, EventArgs e)
        {
            splitContainerControl1.Enabled = true;
            geoRuleNameTextEdit.Enter += geoRuleNameTextEdit_Enter;
        }

        /// <summary>
        /// Escape undoes a manual name edit: a rule that had no name before (null or DBNull) goes
        /// to DeleteSelectedRule and its confirmation, otherwise the recorded name is put back.
        /// </summary>
        private void geoRuleNameTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (_geoRuleNameBeforeManualEdit == null
                    || _geoRuleNameBeforeManualEdit == DBNull.Value)
                {
                    DeleteSelectedRule();
                }
                else
                {
                    geoRuleNameTextEdit.EditValue = _geoRuleNameBeforeManualEdit;
                }
            }
        }

        /// <summary>
        /// Message shown when the name box's value fails validation.
        /// </summary>
        private void geoRuleNameTextEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = "Name must not be empty!";
        }

        private void deleteGeoRuleButton_Click(object sender, EventArgs e)
        {
            DeleteSelectedRule();
        }

        /// <summary>
        /// Records the name once per edit: the handler detaches itself and is attached again only
        /// in geoRuleNameTextEdit_Validated.
        /// </summary>
        private void geoRuleNameTextEdit_Enter(object sender, EventArgs e)
        {
            geoRuleNameTextEdit.Enter -= geoRuleNameTextEdit_Enter;
            _geoRuleNameBeforeManualEdit = geoRuleNameTextEdit.EditValue;
        }

        /// <summary>
        /// Re-applies the object filter; turning Show all off also deletes links to objects that
        /// become hidden.
        /// </summary>
        private void objectsShowAllCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            FilterGeoObjects();
        }

        /// <summary>
        /// Re-applies the zone filter; turning Show all off also deletes links to zones that become
        /// hidden.
        /// </summary>
        private void zonesShowAllCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            FilterGeoZones();
        }

        /// <summary>
        /// Re-applies the zone group filter; turning Show all off also deletes links to zone groups
        /// that become hidden.
        /// </summary>
        private void zoneGroupsShowAllCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            FilterGeoZoneGroups();
        }
        /// <summary>
        /// Limits the warnings grid to rows of the current rule, for example "GeoFencingRuleId =
        /// 4"; callers must make sure a current rule exists.
        /// </summary>
        private void SetWarningBinding()
        {
            DataRowView ruleRow = (DataRowView)_geoRulesBindingSource.Current;
            _geoWarningsBindingSource.Filter = string.Format("GeoFencingRuleId = {0}", ruleRow["GeoFencingRuleId"]);
        }

        /// <summary>
        /// Shows only recipients of the selected group, or those with null GroupId when no group is
        /// selected.
        /// </summary>
        private void FilterRecipients()
        {
            _recipientBindingSource.Filter = (_selectedGroupId == null) ? "GroupId IS NULL" :
                                        string.Format("GroupId = {0}", _selectedGroupId);
        }

        /// <summary>
        /// Keeps the Console flag in step with the recipient: a null recipient, shown as Console by
        /// the lookup, sets Console true, and a real recipient sets it false.
        /// </summary>
        private void warningGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.Name == "Recipient")
            {
                warningGridView.SetRowCellValue(
                    e.RowHandle, "Console", e.Value == DBNull.Value
                );
            }
        }

        /// <summary>
        /// Fills a new warning row with defaults: the next warning id from GRULEWARNING, a fixed
        /// validity range, fixed RejectStale, Type and WarningPolicyId values, no recipient with
        /// Console true, and the current rule's id so the warning filter keeps showing the row.
        /// </summary>
        private void warningGridView_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            warningGridView.SetRowCellValue(
                e.RowHandle, "GRuleWarningId", NextId(_rulesDataSet.Tables["GRULEWARNING"], "GRuleWarningId"));
            warningGridView.SetRowCellValue(e.RowHandle, "ValidFrom", new DateTime(2000, 1, 1));
            warningGridView.SetRowCellValue(e.RowHandle, "ValidTo", new DateTime(2100, 1, 1));
            warningGridView.SetRowCellValue(e.RowHandle, "RejectStale", 30);
            warningGridView.SetRowCellValue(e.RowHandle, "Type", 0);
            warningGridView.SetRowCellValue(e.RowHandle, "Recipient", DBNull.Value);
            warningGridView.SetRowCellValue(e.RowHandle, "Console", true);
            warningGridView.SetRowCellValue(e.RowHandle, "GeofencingRuleId",
                                            ((DataRowView)_geoRulesBindingSource.Current)["GeofencingRuleId"]);
            warningGridView.SetRowCellValue(e.RowHandle, "WarningPolicyId", 25);
        }

        private void warningGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
        }


        /// <summary>
        /// Disposes the designer container, which holds the context menu, then the form itself.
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
        /// Builds the layout: a Geofencing Rule tab with the New, Delete and Save buttons and the
        /// group selector, a properties box for name and comment, and a split area with the rule
        /// grid on the left and a nav bar of Objects, Zones, Zone Groups and Warning panels on the
        /// right. It also wires the handlers above. Save and Delete start disabled, and each radio
        /// group offers true for Assign all and false for Assign list.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            tableLayoutPanel2 = new TableLayoutPanel();
            saveGeoRuleButton = new SimpleButton();
            deleteGeoRuleButton = new SimpleButton();
            newGeoRuleButton = new SimpleButton();
            labelControl3 = new LabelControl();
            mainGroupLookUpEdit = new LookUpEdit();
            groupControl2 = new GroupControl();
            tableLayoutPanel1 = new TableLayoutPanel();
            labelControl1 = new LabelControl();
            labelControl2 = new LabelControl();
            geoRuleNameTextEdit = new TextEdit();
            geoRuleCommentTextEdit = new TextEdit();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            geofencingRulesGridControl = new GridControl();
            geofencingGridView = new GridView();
            gridColumn1 = new GridColumn();
            commentTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gridColumn2 = new GridColumn();
            nameTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            navBarControl1 = new NavBarControl();
            objectNavBarGroup = new NavBarGroup();
            navBarGroupControlContainer1 = new NavBarGroupControlContainer();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            objectsRadioGroup = new RadioGroup();
            objectsGridControl = new GridControl();
            objectGridView = new GridView();
            GroupId = new GridColumn();
            objectGroupLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            AssignObject = new GridColumn();
            assignedCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            Number = new GridColumn();
            objectsShowAllCheckEdit = new CheckEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            navBarGroupControlContainer2 = new NavBarGroupControlContainer();
            layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            zonesRadioGroup = new RadioGroup();
            zonesGridControl = new GridControl();
            gridView1 = new GridView();
            gridColumn5 = new GridColumn();
            repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            AssignZone = new GridColumn();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ZoneName = new GridColumn();
            zonesShowAllCheckEdit = new CheckEdit();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            navBarGroupControlContainer3 = new NavBarGroupControlContainer();
            layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            zoneGroupsRadioGroup = new RadioGroup();
            zoneGroupsGridControl = new GridControl();
            gridView2 = new GridView();
            zoneGroupGroupId = new GridColumn();
            repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            zoneGroupAssigned = new GridColumn();
            repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            zoneGroupName = new GridColumn();
            zoneGroupsShowAllCheckEdit = new CheckEdit();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            navBarGroupControlContainer4 = new NavBarGroupControlContainer();
            warningGridControl = new GridControl();
            warningGridView = new GridView();
            warningId = new GridColumn();
            GeofencingRuleId = new GridColumn();
            Recipient = new GridColumn();
            recipientGridLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            WarningPolicy = new GridColumn();
            Transition = new GridColumn();
            transitionLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ValidFrom = new GridColumn();
            ValidTo = new GridColumn();
            RejectOlder = new GridColumn();
            Confirmation = new GridColumn();
            Console = new GridColumn();
            zoneNavBarGroup = new NavBarGroup();
            zoneGroupNavBarGroup = new NavBarGroup();
            warningNavBarGroup = new NavBarGroup();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            gridView3 = new GridView();
            gridControl2 = new GridControl();
            geofencingRuleContextMenuStrip = new ContextMenuStrip(components);
            newToolStripMenuItem = new ToolStripMenuItem();
            editToolStripMenuItem = new ToolStripMenuItem();
            deleteToolStripMenuItem = new ToolStripMenuItem();
            xtraTabControl1.BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            layoutControl2.BeginInit();
            layoutControl2.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            mainGroupLookUpEdit.Properties.BeginInit();
            groupControl2.BeginInit();
            groupControl2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            geoRuleNameTextEdit.Properties.BeginInit();
            geoRuleCommentTextEdit.Properties.BeginInit();
            splitContainerControl1.BeginInit();
            splitContainerControl1.SuspendLayout();
            layoutControl3.BeginInit();
            layoutControl3.SuspendLayout();
            geofencingRulesGridControl.BeginInit();
            geofencingGridView.BeginInit();
            commentTextEdit.BeginInit();
            nameTextEdit.BeginInit();
            layoutControlGroup3.BeginInit();
            layoutControlItem5.BeginInit();
            navBarControl1.BeginInit();
            navBarControl1.SuspendLayout();
            navBarGroupControlContainer1.SuspendLayout();
            layoutControl1.BeginInit();
            layoutControl1.SuspendLayout();
            objectsRadioGroup.Properties.BeginInit();
            objectsGridControl.BeginInit();
            objectGridView.BeginInit();
            objectGroupLookUpEdit.BeginInit();
            assignedCheckEdit.BeginInit();
            objectsShowAllCheckEdit.Properties.BeginInit();
            layoutControlGroup1.BeginInit();
            layoutControlItem1.BeginInit();
            layoutControlItem2.BeginInit();
            layoutControlItem3.BeginInit();
            navBarGroupControlContainer2.SuspendLayout();
            layoutControl4.BeginInit();
            layoutControl4.SuspendLayout();
            zonesRadioGroup.Properties.BeginInit();
            zonesGridControl.BeginInit();
            gridView1.BeginInit();
            repositoryItemLookUpEdit1.BeginInit();
            repositoryItemCheckEdit1.BeginInit();
            zonesShowAllCheckEdit.Properties.BeginInit();
            layoutControlGroup4.BeginInit();
            layoutControlItem7.BeginInit();
            layoutControlItem8.BeginInit();
            layoutControlItem9.BeginInit();
            navBarGroupControlContainer3.SuspendLayout();
            layoutControl5.BeginInit();
            layoutControl5.SuspendLayout();
            zoneGroupsRadioGroup.Properties.BeginInit();
            zoneGroupsGridControl.BeginInit();
            gridView2.BeginInit();
            repositoryItemLookUpEdit2.BeginInit();
            repositoryItemCheckEdit2.BeginInit();
            zoneGroupsShowAllCheckEdit.Properties.BeginInit();
            layoutControlGroup5.BeginInit();
            layoutControlItem11.BeginInit();
            layoutControlItem12.BeginInit();
            layoutControlItem13.BeginInit();
            navBarGroupControlContainer4.SuspendLayout();
            warningGridControl.BeginInit();
            warningGridView.BeginInit();
            recipientGridLookUpEdit.BeginInit();
            transitionLookUpEdit.BeginInit();
            layoutControlGroup2.BeginInit();
            layoutControlItem4.BeginInit();
            layoutControlItem10.BeginInit();
            layoutControlItem6.BeginInit();
            gridView3.BeginInit();
            gridControl2.BeginInit();
            geofencingRuleContextMenuStrip.SuspendLayout();
            SuspendLayout();
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Dock = DockStyle.Fill;
            xtraTabControl1.Location = new Point(0, 0);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage1;
            xtraTabControl1.Size = new Size(951, 629);
            xtraTabControl1.TabIndex = 9;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            xtraTabPage1,
            xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(layoutControl2);
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Size = new Size(946, 603);
            xtraTabPage1.Text = "Geofencing Rule";
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(tableLayoutPanel2);
            layoutControl2.Controls.Add(groupControl2);
            layoutControl2.Controls.Add(splitContainerControl1);
            layoutControl2.Dock = DockStyle.Fill;
            layoutControl2.Location = new Point(0, 0);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(975, 443, 250, 350);
            layoutControl2.Root = layoutControlGroup2;
            layoutControl2.Size = new Size(946, 603);
            layoutControl2.TabIndex = 6;
            layoutControl2.Text = "layoutControl2";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 6;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(saveGeoRuleButton, 0, 0);
            tableLayoutPanel2.Controls.Add(deleteGeoRuleButton, 0, 0);
            tableLayoutPanel2.Controls.Add(newGeoRuleButton, 0, 0);
            tableLayoutPanel2.Controls.Add(labelControl3, 3, 0);
            tableLayoutPanel2.Controls.Add(mainGroupLookUpEdit, 4, 0);
            tableLayoutPanel2.Location = new Point(12, 12);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new Size(922, 26);
            tableLayoutPanel2.TabIndex = 13;
            // 
            // saveGeoRuleButton
            // 
            saveGeoRuleButton.Anchor = AnchorStyles.Left;
            saveGeoRuleButton.Appearance.BackColor = Color.Transparent;
            saveGeoRuleButton.Appearance.BackColor2 = Color.Transparent;
            saveGeoRuleButton.Appearance.BorderColor = Color.Transparent;
            saveGeoRuleButton.Appearance.Options.UseBackColor = true;
            saveGeoRuleButton.Appearance.Options.UseBorderColor = true;
            saveGeoRuleButton.Enabled = false;
            saveGeoRuleButton.Image = tavl.Properties.Resources.saveGeoRule;
            saveGeoRuleButton.Location = new Point(67, 3);
            saveGeoRuleButton.MaximumSize = new Size(26, 22);
            saveGeoRuleButton.Name = "saveGeoRuleButton";
            saveGeoRuleButton.Size = new Size(26, 20);
            saveGeoRuleButton.StyleController = layoutControl2;
            saveGeoRuleButton.TabIndex = 16;
            saveGeoRuleButton.Click += saveGeoRuleButton_Click;
            // 
            // deleteGeoRuleButton
            // 
            deleteGeoRuleButton.Anchor = AnchorStyles.Left;
            deleteGeoRuleButton.Appearance.BackColor = Color.Transparent;
            deleteGeoRuleButton.Appearance.BackColor2 = Color.Transparent;
            deleteGeoRuleButton.Appearance.BorderColor = Color.Transparent;
            deleteGeoRuleButton.Appearance.Options.UseBackColor = true;
            deleteGeoRuleButton.Appearance.Options.UseBorderColor = true;
            deleteGeoRuleButton.Enabled = false;
            deleteGeoRuleButton.Image = tavl.Properties.Resources.deleteGeoRule;
            deleteGeoRuleButton.Location = new Point(35, 3);
            deleteGeoRuleButton.MaximumSize = new Size(26, 22);
            deleteGeoRuleButton.Name = "deleteGeoRuleButton";
            deleteGeoRuleButton.Size = new Size(26, 20);
            deleteGeoRuleButton.StyleController = layoutControl2;
            deleteGeoRuleButton.TabIndex = 15;
            deleteGeoRuleButton.Click += deleteGeoRuleButton_Click;
            // 
            // newGeoRuleButton
            // 
            newGeoRuleButton.Anchor = AnchorStyles.Left;
            newGeoRuleButton.Appearance.BackColor = Color.Transparent;
            newGeoRuleButton.Appearance.BackColor2 = Color.Transparent;
            newGeoRuleButton.Appearance.BorderColor = Color.Transparent;
            newGeoRuleButton.Appearance.Options.UseBackColor = true;
            newGeoRuleButton.Appearance.Options.UseBorderColor = true;
            newGeoRuleButton.Image = tavl.Properties.Resources.newGeoRule;
            newGeoRuleButton.Location = new Point(3, 3);
            newGeoRuleButton.MaximumSize = new Size(26, 22);
            newGeoRuleButton.Name = "newGeoRuleButton";
            newGeoRuleButton.Size = new Size(26, 20);
            newGeoRuleButton.StyleController = layoutControl2;
            newGeoRuleButton.TabIndex = 13;
            newGeoRuleButton.Click += newGeoRuleButton_Click;
            // 
            // labelControl3
            // 
            labelControl3.Anchor = AnchorStyles.Left;
            labelControl3.Location = new Point(106, 6);
            labelControl3.Margin = new Padding(10, 3, 5, 3);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(29, 13);
            labelControl3.TabIndex = 17;
            labelControl3.Text = "Group";
            // 
            // mainGroupLookUpEdit
            // 
            mainGroupLookUpEdit.Anchor = AnchorStyles.Left;
            mainGroupLookUpEdit.Location = new Point(143, 3);
            mainGroupLookUpEdit.Name = "mainGroupLookUpEdit";
            mainGroupLookUpEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            mainGroupLookUpEdit.Properties.DisplayMember = "Name";
            mainGroupLookUpEdit.Properties.NullText = "<None>";
            mainGroupLookUpEdit.Properties.ValueMember = "GroupId";
            mainGroupLookUpEdit.Size = new Size(125, 20);
            mainGroupLookUpEdit.TabIndex = 18;
            mainGroupLookUpEdit.EditValueChanged += mainGroupLookUpEdit_EditValueChanged;
            // 
            // groupControl2
            // 
            groupControl2.Controls.Add(tableLayoutPanel1);
            groupControl2.Location = new Point(12, 42);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new Size(922, 87);
            groupControl2.TabIndex = 12;
            groupControl2.Text = "Properties";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 91F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(labelControl1, 0, 0);
            tableLayoutPanel1.Controls.Add(labelControl2, 0, 1);
            tableLayoutPanel1.Controls.Add(geoRuleNameTextEdit, 1, 0);
            tableLayoutPanel1.Controls.Add(geoRuleCommentTextEdit, 1, 1);
            tableLayoutPanel1.Location = new Point(5, 25);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel1.Size = new Size(911, 52);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // labelControl1
            // 
            labelControl1.Anchor = AnchorStyles.Left;
            labelControl1.Location = new Point(3, 6);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(27, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Name";
            // 
            // labelControl2
            // 
            labelControl2.Anchor = AnchorStyles.Left;
            labelControl2.Location = new Point(3, 32);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(45, 13);
            labelControl2.TabIndex = 0;
            labelControl2.Text = "Comment";
            // 
            // geoRuleNameTextEdit
            // 
            geoRuleNameTextEdit.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            geoRuleNameTextEdit.Location = new Point(94, 3);
            geoRuleNameTextEdit.Name = "geoRuleNameTextEdit";
            geoRuleNameTextEdit.Properties.AllowNullInput = DefaultBoolean.False;
            geoRuleNameTextEdit.Size = new Size(814, 20);
            geoRuleNameTextEdit.TabIndex = 1;
            geoRuleNameTextEdit.InvalidValue += geoRuleNameTextEdit_InvalidValue;
            geoRuleNameTextEdit.EditValueChanged += geoRuleNameTextEdit_EditValueChanged;
            geoRuleNameTextEdit.TextChanged += geoRuleNameTextEdit_TextChanged;
            geoRuleNameTextEdit.Enter += geoRuleNameTextEdit_Enter;
            geoRuleNameTextEdit.KeyDown += geoRuleNameTextEdit_KeyDown;
            geoRuleNameTextEdit.Validating += geoRuleNameTextEdit_Validating;
            geoRuleNameTextEdit.Validated += geoRuleNameTextEdit_Validated;
            // 
            // geoRuleCommentTextEdit
            // 
            geoRuleCommentTextEdit.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            geoRuleCommentTextEdit.Location = new Point(94, 29);
            geoRuleCommentTextEdit.Name = "geoRuleCommentTextEdit";
            geoRuleCommentTextEdit.Size = new Size(814, 20);
            geoRuleCommentTextEdit.TabIndex = 2;
            geoRuleCommentTextEdit.EditValueChanged += geoRuleCommentTextEdit_EditValueChanged;
            // 
            // splitContainerControl1
            // 
            splitContainerControl1.Location = new Point(12, 133);
            splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            splitContainerControl1.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            splitContainerControl1.Panel1.Controls.Add(layoutControl3);
            splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            splitContainerControl1.Panel2.Controls.Add(navBarControl1);
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new Size(922, 458);
            splitContainerControl1.SplitterPosition = 282;
            splitContainerControl1.TabIndex = 5;
            splitContainerControl1.Text = "splitContainerControl1";
            // 
            // layoutControl3
            // 
            layoutControl3.Controls.Add(geofencingRulesGridControl);
            layoutControl3.Dock = DockStyle.Fill;
            layoutControl3.Location = new Point(0, 0);
            layoutControl3.Name = "layoutControl3";
            layoutControl3.Root = layoutControlGroup3;
            layoutControl3.Size = new Size(278, 454);
            layoutControl3.TabIndex = 1;
            layoutControl3.Text = "layoutControl3";
            // 
            // geofencingRulesGridControl
            // 
            geofencingRulesGridControl.Location = new Point(12, 12);
            geofencingRulesGridControl.MainView = geofencingGridView;
            geofencingRulesGridControl.Name = "geofencingRulesGridControl";
            geofencingRulesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            nameTextEdit,
            commentTextEdit});
            geofencingRulesGridControl.Size = new Size(254, 430);
            geofencingRulesGridControl.TabIndex = 0;
            geofencingRulesGridControl.ViewCollection.AddRange(new BaseView[] {
            geofencingGridView});
            // 
            // geofencingGridView
            // 
            geofencingGridView.Columns.AddRange(new GridColumn[] {
            gridColumn1,
            gridColumn2,
            gridColumn3,
            gridColumn4});
            geofencingGridView.GridControl = geofencingRulesGridControl;
            geofencingGridView.Name = "geofencingGridView";
            geofencingGridView.NewItemRowText = "Add new";
            geofencingGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            geofencingGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
            geofencingGridView.OptionsBehavior.Editable = false;
            geofencingGridView.OptionsBehavior.ImmediateUpdateRowPosition = false;
            geofencingGridView.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
            geofencingGridView.OptionsView.ShowGroupPanel = false;
            geofencingGridView.PopupMenuShowing += OnGeoFencingGridViewPopupMenuShowing;
            geofencingGridView.FocusedRowChanged += geofencingGridView_FocusedRowChanged;
            geofencingGridView.CellValueChanged += geofencingGridView_CellValueChanged;
            geofencingGridView.KeyDown += geofencingGridView_KeyDown;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "GeofencingRuleId";
            gridColumn1.ColumnEdit = commentTextEdit;
            gridColumn1.FieldName = "GeofencingRuleId";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 2;
            gridColumn1.Width = 91;
            // 
            // commentTextEdit
            // 
            commentTextEdit.AutoHeight = false;
            commentTextEdit.MaxLength = 200;
            commentTextEdit.Name = "commentTextEdit";
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Name";
            gridColumn2.ColumnEdit = nameTextEdit;
            gridColumn2.FieldName = "Name";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 0;
            gridColumn2.Width = 78;
            // 
            // nameTextEdit
            // 
            nameTextEdit.AutoHeight = false;
            nameTextEdit.MaxLength = 200;
            nameTextEdit.Name = "nameTextEdit";
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Comment";
            gridColumn3.FieldName = "Comment";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 1;
            gridColumn3.Width = 67;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Group";
            gridColumn4.FieldName = "GroupId";
            gridColumn4.Name = "gridColumn4";
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            layoutControlGroup3.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup3.GroupBordersVisible = false;
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem5});
            layoutControlGroup3.Location = new Point(0, 0);
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Size = new Size(278, 454);
            layoutControlGroup3.Text = "layoutControlGroup3";
            layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = geofencingRulesGridControl;
            layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            layoutControlItem5.Location = new Point(0, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(258, 434);
            layoutControlItem5.Text = "layoutControlItem5";
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextToControlDistance = 0;
            layoutControlItem5.TextVisible = false;
            // 
            // navBarControl1
            // 
            navBarControl1.ActiveGroup = objectNavBarGroup;
            navBarControl1.Controls.Add(navBarGroupControlContainer1);
            navBarControl1.Controls.Add(navBarGroupControlContainer2);
            navBarControl1.Controls.Add(navBarGroupControlContainer3);
            navBarControl1.Controls.Add(navBarGroupControlContainer4);
            navBarControl1.Dock = DockStyle.Fill;
            navBarControl1.Groups.AddRange(new NavBarGroup[] {
            objectNavBarGroup,
            zoneNavBarGroup,
            zoneGroupNavBarGroup,
            warningNavBarGroup});
            navBarControl1.Location = new Point(0, 0);
            navBarControl1.Name = "navBarControl1";
            navBarControl1.OptionsNavPane.ExpandedWidth = 634;
            navBarControl1.PaintStyleKind = NavBarViewKind.ExplorerBar;
            navBarControl1.Size = new Size(634, 458);
            navBarControl1.SkinExplorerBarViewScrollStyle = DevExpress.XtraNavBar.SkinExplorerBarViewScrollStyle.ScrollBar;
            navBarControl1.StoreDefaultPaintStyleName = true;
            navBarControl1.TabIndex = 0;
            navBarControl1.Text = "navBarControl1";
            navBarControl1.MouseDown += OnNavBarControlMouseDown;
            // 
            // objectNavBarGroup
            // 
            objectNavBarGroup.Caption = "Objects";
            objectNavBarGroup.ControlContainer = navBarGroupControlContainer1;
            objectNavBarGroup.Expanded = true;
            objectNavBarGroup.GroupClientHeight = 254;
            objectNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            objectNavBarGroup.Name = "objectNavBarGroup";
            // 
            // navBarGroupControlContainer1
            // 
            navBarGroupControlContainer1.Controls.Add(layoutControl1);
            navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            navBarGroupControlContainer1.Size = new Size(615, 253);
            navBarGroupControlContainer1.TabIndex = 0;
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(objectsRadioGroup);
            layoutControl1.Controls.Add(objectsGridControl);
            layoutControl1.Controls.Add(objectsShowAllCheckEdit);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(915, 130, 250, 350);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(615, 253);
            layoutControl1.TabIndex = 1;
            layoutControl1.Text = "layoutControl1";
            // 
            // objectsRadioGroup
            // 
            objectsRadioGroup.Location = new Point(12, 12);
            objectsRadioGroup.Name = "objectsRadioGroup";
            objectsRadioGroup.Properties.Appearance.BackColor = Color.Transparent;
            objectsRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            objectsRadioGroup.Properties.Columns = 2;
            objectsRadioGroup.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(true, "Assign all"),
            new RadioGroupItem(false, "Assign list")});
            objectsRadioGroup.Size = new Size(198, 26);
            objectsRadioGroup.StyleController = layoutControl1;
            objectsRadioGroup.TabIndex = 4;
            // 
            // objectsGridControl
            // 
            objectsGridControl.Location = new Point(12, 42);
            objectsGridControl.MainView = objectGridView;
            objectsGridControl.Name = "objectsGridControl";
            objectsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            objectGroupLookUpEdit,
            assignedCheckEdit});
            objectsGridControl.Size = new Size(591, 199);
            objectsGridControl.TabIndex = 0;
            objectsGridControl.ViewCollection.AddRange(new BaseView[] {
            objectGridView});
            // 
            // objectGridView
            // 
            objectGridView.Columns.AddRange(new GridColumn[] {
            GroupId,
            AssignObject,
            Number});
            objectGridView.GridControl = objectsGridControl;
            objectGridView.Name = "objectGridView";
            objectGridView.OptionsView.ShowGroupPanel = false;
            // 
            // GroupId
            // 
            GroupId.Caption = "Group";
            GroupId.ColumnEdit = objectGroupLookUpEdit;
            GroupId.FieldName = "GroupId";
            GroupId.Name = "GroupId";
            GroupId.OptionsColumn.AllowEdit = false;
            GroupId.Width = 116;
            // 
            // objectGroupLookUpEdit
            // 
            objectGroupLookUpEdit.AutoHeight = false;
            objectGroupLookUpEdit.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            objectGroupLookUpEdit.DisplayMember = "Name";
            objectGroupLookUpEdit.Name = "objectGroupLookUpEdit";
            objectGroupLookUpEdit.ValueMember = "GroupId";
            // 
            // AssignObject
            // 
            AssignObject.Caption = "Assign";
            AssignObject.ColumnEdit = assignedCheckEdit;
            AssignObject.FieldName = "Assigned";
            AssignObject.Name = "AssignObject";
            AssignObject.Visible = true;
            AssignObject.VisibleIndex = 0;
            AssignObject.Width = 57;
            // 
            // assignedCheckEdit
            // 
            assignedCheckEdit.AutoHeight = false;
            assignedCheckEdit.Caption = "Check";
            assignedCheckEdit.Name = "assignedCheckEdit";
            assignedCheckEdit.EditValueChanging += assignedCheckEdit_EditValueChanging;
            // 
            // Number
            // 
            Number.Caption = "Number";
            Number.FieldName = "Number";
            Number.Name = "Number";
            Number.OptionsColumn.AllowEdit = false;
            Number.Visible = true;
            Number.VisibleIndex = 1;
            Number.Width = 456;
            // 
            // objectsShowAllCheckEdit
            // 
            objectsShowAllCheckEdit.Location = new Point(214, 15);
            objectsShowAllCheckEdit.Name = "objectsShowAllCheckEdit";
            objectsShowAllCheckEdit.Properties.Caption = "Show all";
            objectsShowAllCheckEdit.Size = new Size(389, 19);
            objectsShowAllCheckEdit.StyleController = layoutControl1;
            objectsShowAllCheckEdit.TabIndex = 5;
            objectsShowAllCheckEdit.CheckedChanged += objectsShowAllCheckEdit_CheckedChanged;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem1,
            layoutControlItem2,
            layoutControlItem3});
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new Size(615, 253);
            layoutControlGroup1.Text = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = objectsRadioGroup;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.FillControlToClientArea = false;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(202, 30);
            layoutControlItem1.Text = "layoutControlItem1";
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = objectsShowAllCheckEdit;
            layoutControlItem2.ControlAlignment = ContentAlignment.MiddleLeft;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.FillControlToClientArea = false;
            layoutControlItem2.Location = new Point(202, 0);
            layoutControlItem2.MinSize = new Size(66, 23);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(393, 30);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "layoutControlItem2";
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = objectsGridControl;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new Point(0, 30);
            layoutControlItem3.MinSize = new Size(104, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(595, 203);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "layoutControlItem3";
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextToControlDistance = 0;
            layoutControlItem3.TextVisible = false;
            // 
            // navBarGroupControlContainer2
            // 
            navBarGroupControlContainer2.Controls.Add(layoutControl4);
            navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            navBarGroupControlContainer2.Size = new Size(609, 151);
            navBarGroupControlContainer2.TabIndex = 1;
            // 
            // layoutControl4
            // 
            layoutControl4.Controls.Add(zonesRadioGroup);
            layoutControl4.Controls.Add(zonesGridControl);
            layoutControl4.Controls.Add(zonesShowAllCheckEdit);
            layoutControl4.Dock = DockStyle.Fill;
            layoutControl4.Location = new Point(0, 0);
            layoutControl4.Name = "layoutControl4";
            layoutControl4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(915, 130, 250, 350);
            layoutControl4.Root = layoutControlGroup4;
            layoutControl4.Size = new Size(609, 151);
            layoutControl4.TabIndex = 2;
            layoutControl4.Text = "layoutControl4";
            // 
            // zonesRadioGroup
            // 
            zonesRadioGroup.Location = new Point(12, 12);
            zonesRadioGroup.Name = "zonesRadioGroup";
            zonesRadioGroup.Properties.Appearance.BackColor = Color.Transparent;
            zonesRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            zonesRadioGroup.Properties.Columns = 2;
            zonesRadioGroup.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(true, "Assign all"),
            new RadioGroupItem(false, "Assign list")});
            zonesRadioGroup.Size = new Size(196, 25);
            zonesRadioGroup.StyleController = layoutControl4;
            zonesRadioGroup.TabIndex = 4;
            // 
            // zonesGridControl
            // 
            zonesGridControl.Location = new Point(12, 41);
            zonesGridControl.MainView = gridView1;
            zonesGridControl.Name = "zonesGridControl";
            zonesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemLookUpEdit1,
            repositoryItemCheckEdit1});
            zonesGridControl.Size = new Size(585, 98);
            zonesGridControl.TabIndex = 0;
            zonesGridControl.ViewCollection.AddRange(new BaseView[] {
            gridView1});
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new GridColumn[] {
            gridColumn5,
            AssignZone,
            ZoneName});
            gridView1.GridControl = zonesGridControl;
            gridView1.Name = "gridView1";
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Group";
            gridColumn5.ColumnEdit = repositoryItemLookUpEdit1;
            gridColumn5.FieldName = "GroupId";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.AllowEdit = false;
            gridColumn5.Width = 116;
            // 
            // repositoryItemLookUpEdit1
            // 
            repositoryItemLookUpEdit1.AutoHeight = false;
            repositoryItemLookUpEdit1.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            repositoryItemLookUpEdit1.DisplayMember = "Name";
            repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            repositoryItemLookUpEdit1.ValueMember = "GroupId";
            // 
            // AssignZone
            // 
            AssignZone.Caption = "Assign";
            AssignZone.ColumnEdit = repositoryItemCheckEdit1;
            AssignZone.FieldName = "Assigned";
            AssignZone.Name = "AssignZone";
            AssignZone.Visible = true;
            AssignZone.VisibleIndex = 0;
            AssignZone.Width = 57;
            // 
            // repositoryItemCheckEdit1
            // 
            repositoryItemCheckEdit1.AutoHeight = false;
            repositoryItemCheckEdit1.Caption = "Check";
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // ZoneName
            // 
            ZoneName.Caption = "Name";
            ZoneName.FieldName = "Name";
            ZoneName.Name = "ZoneName";
            ZoneName.OptionsColumn.AllowEdit = false;
            ZoneName.Visible = true;
            ZoneName.VisibleIndex = 1;
            ZoneName.Width = 456;
            // 
            // zonesShowAllCheckEdit
            // 
            zonesShowAllCheckEdit.Location = new Point(212, 15);
            zonesShowAllCheckEdit.Name = "zonesShowAllCheckEdit";
            zonesShowAllCheckEdit.Properties.Caption = "Show all";
            zonesShowAllCheckEdit.Size = new Size(385, 19);
            zonesShowAllCheckEdit.StyleController = layoutControl4;
            zonesShowAllCheckEdit.TabIndex = 5;
            zonesShowAllCheckEdit.CheckedChanged += zonesShowAllCheckEdit_CheckedChanged;
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup4.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup4.GroupBordersVisible = false;
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem7,
            layoutControlItem8,
            layoutControlItem9});
            layoutControlGroup4.Location = new Point(0, 0);
            layoutControlGroup4.Name = "layoutControlGroup1";
            layoutControlGroup4.Size = new Size(609, 151);
            layoutControlGroup4.Text = "layoutControlGroup1";
            layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = zonesRadioGroup;
            layoutControlItem7.CustomizationFormText = "layoutControlItem1";
            layoutControlItem7.FillControlToClientArea = false;
            layoutControlItem7.Location = new Point(0, 0);
            layoutControlItem7.Name = "layoutControlItem1";
            layoutControlItem7.Size = new Size(200, 29);
            layoutControlItem7.Text = "layoutControlItem1";
            layoutControlItem7.TextSize = new Size(0, 0);
            layoutControlItem7.TextToControlDistance = 0;
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = zonesShowAllCheckEdit;
            layoutControlItem8.ControlAlignment = ContentAlignment.MiddleLeft;
            layoutControlItem8.CustomizationFormText = "layoutControlItem2";
            layoutControlItem8.FillControlToClientArea = false;
            layoutControlItem8.Location = new Point(200, 0);
            layoutControlItem8.MinSize = new Size(66, 23);
            layoutControlItem8.Name = "layoutControlItem2";
            layoutControlItem8.Size = new Size(389, 29);
            layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem8.Text = "layoutControlItem2";
            layoutControlItem8.TextSize = new Size(0, 0);
            layoutControlItem8.TextToControlDistance = 0;
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = zonesGridControl;
            layoutControlItem9.CustomizationFormText = "layoutControlItem3";
            layoutControlItem9.Location = new Point(0, 29);
            layoutControlItem9.MinSize = new Size(104, 24);
            layoutControlItem9.Name = "layoutControlItem3";
            layoutControlItem9.Size = new Size(589, 102);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.Text = "layoutControlItem3";
            layoutControlItem9.TextSize = new Size(0, 0);
            layoutControlItem9.TextToControlDistance = 0;
            layoutControlItem9.TextVisible = false;
            // 
            // navBarGroupControlContainer3
            // 
            navBarGroupControlContainer3.Controls.Add(layoutControl5);
            navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            navBarGroupControlContainer3.Size = new Size(609, 309);
            navBarGroupControlContainer3.TabIndex = 2;
            // 
            // layoutControl5
            // 
            layoutControl5.Controls.Add(zoneGroupsRadioGroup);
            layoutControl5.Controls.Add(zoneGroupsGridControl);
            layoutControl5.Controls.Add(zoneGroupsShowAllCheckEdit);
            layoutControl5.Dock = DockStyle.Fill;
            layoutControl5.Location = new Point(0, 0);
            layoutControl5.Name = "layoutControl5";
            layoutControl5.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(915, 130, 250, 350);
            layoutControl5.Root = layoutControlGroup5;
            layoutControl5.Size = new Size(609, 309);
            layoutControl5.TabIndex = 3;
            layoutControl5.Text = "layoutControl5";
            // 
            // zoneGroupsRadioGroup
            // 
            zoneGroupsRadioGroup.Location = new Point(12, 12);
            zoneGroupsRadioGroup.Name = "zoneGroupsRadioGroup";
            zoneGroupsRadioGroup.Properties.Appearance.BackColor = Color.Transparent;
            zoneGroupsRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            zoneGroupsRadioGroup.Properties.Columns = 2;
            zoneGroupsRadioGroup.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(true, "Assign all"),
            new RadioGroupItem(false, "Assign list")});
            zoneGroupsRadioGroup.Size = new Size(196, 25);
            zoneGroupsRadioGroup.StyleController = layoutControl5;
            zoneGroupsRadioGroup.TabIndex = 4;
            // 
            // zoneGroupsGridControl
            // 
            zoneGroupsGridControl.Location = new Point(12, 41);
            zoneGroupsGridControl.MainView = gridView2;
            zoneGroupsGridControl.Name = "zoneGroupsGridControl";
            zoneGroupsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemLookUpEdit2,
            repositoryItemCheckEdit2});
            zoneGroupsGridControl.Size = new Size(585, 256);
            zoneGroupsGridControl.TabIndex = 0;
            zoneGroupsGridControl.ViewCollection.AddRange(new BaseView[] {
            gridView2});
            // 
            // gridView2
            // 
            gridView2.Columns.AddRange(new GridColumn[] {
            zoneGroupGroupId,
            zoneGroupAssigned,
            zoneGroupName});
            gridView2.GridControl = zoneGroupsGridControl;
            gridView2.Name = "gridView2";
            gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // zoneGroupGroupId
            // 
            zoneGroupGroupId.Caption = "Group";
            zoneGroupGroupId.ColumnEdit = repositoryItemLookUpEdit2;
            zoneGroupGroupId.FieldName = "GroupId";
            zoneGroupGroupId.Name = "zoneGroupGroupId";
            zoneGroupGroupId.OptionsColumn.AllowEdit = false;
            zoneGroupGroupId.Width = 116;
            // 
            // repositoryItemLookUpEdit2
            // 
            repositoryItemLookUpEdit2.AutoHeight = false;
            repositoryItemLookUpEdit2.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            repositoryItemLookUpEdit2.DisplayMember = "Name";
            repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            repositoryItemLookUpEdit2.ValueMember = "GroupId";
            // 
            // zoneGroupAssigned
            // 
            zoneGroupAssigned.Caption = "Assign";
            zoneGroupAssigned.ColumnEdit = repositoryItemCheckEdit2;
            zoneGroupAssigned.FieldName = "Assigned";
            zoneGroupAssigned.Name = "zoneGroupAssigned";
            zoneGroupAssigned.Visible = true;
            zoneGroupAssigned.VisibleIndex = 0;
            zoneGroupAssigned.Width = 57;
            // 
            // repositoryItemCheckEdit2
            // 
            repositoryItemCheckEdit2.AutoHeight = false;
            repositoryItemCheckEdit2.Caption = "Check";
            repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // zoneGroupName
            // 
            zoneGroupName.Caption = "Name";
            zoneGroupName.FieldName = "Name";
            zoneGroupName.Name = "zoneGroupName";
            zoneGroupName.OptionsColumn.AllowEdit = false;
            zoneGroupName.Visible = true;
            zoneGroupName.VisibleIndex = 1;
            zoneGroupName.Width = 456;
            // 
            // zoneGroupsShowAllCheckEdit
            // 
            zoneGroupsShowAllCheckEdit.Location = new Point(212, 15);
            zoneGroupsShowAllCheckEdit.Name = "zoneGroupsShowAllCheckEdit";
            zoneGroupsShowAllCheckEdit.Properties.Caption = "Show all";
            zoneGroupsShowAllCheckEdit.Size = new Size(385, 19);
            zoneGroupsShowAllCheckEdit.StyleController = layoutControl5;
            zoneGroupsShowAllCheckEdit.TabIndex = 5;
            zoneGroupsShowAllCheckEdit.CheckedChanged += zoneGroupsShowAllCheckEdit_CheckedChanged;
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup5.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup5.GroupBordersVisible = false;
            layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem11,
            layoutControlItem12,
            layoutControlItem13});
            layoutControlGroup5.Location = new Point(0, 0);
            layoutControlGroup5.Name = "layoutControlGroup1";
            layoutControlGroup5.Size = new Size(609, 309);
            layoutControlGroup5.Text = "layoutControlGroup1";
            layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = zoneGroupsRadioGroup;
            layoutControlItem11.CustomizationFormText = "layoutControlItem1";
            layoutControlItem11.FillControlToClientArea = false;
            layoutControlItem11.Location = new Point(0, 0);
            layoutControlItem11.Name = "layoutControlItem1";
            layoutControlItem11.Size = new Size(200, 29);
            layoutControlItem11.Text = "layoutControlItem1";
            layoutControlItem11.TextSize = new Size(0, 0);
            layoutControlItem11.TextToControlDistance = 0;
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = zoneGroupsShowAllCheckEdit;
            layoutControlItem12.ControlAlignment = ContentAlignment.MiddleLeft;
            layoutControlItem12.CustomizationFormText = "layoutControlItem2";
            layoutControlItem12.FillControlToClientArea = false;
            layoutControlItem12.Location = new Point(200, 0);
            layoutControlItem12.MinSize = new Size(66, 23);
            layoutControlItem12.Name = "layoutControlItem2";
            layoutControlItem12.Size = new Size(389, 29);
            layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem12.Text = "layoutControlItem2";
            layoutControlItem12.TextSize = new Size(0, 0);
            layoutControlItem12.TextToControlDistance = 0;
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = zoneGroupsGridControl;
            layoutControlItem13.CustomizationFormText = "layoutControlItem3";
            layoutControlItem13.Location = new Point(0, 29);
            layoutControlItem13.MinSize = new Size(104, 24);
            layoutControlItem13.Name = "layoutControlItem3";
            layoutControlItem13.Size = new Size(589, 260);
            layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem13.Text = "layoutControlItem3";
            layoutControlItem13.TextSize = new Size(0, 0);
            layoutControlItem13.TextToControlDistance = 0;
            layoutControlItem13.TextVisible = false;
            // 
            // navBarGroupControlContainer4
            // 
            navBarGroupControlContainer4.Controls.Add(warningGridControl);
            navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
            navBarGroupControlContainer4.Size = new Size(615, 342);
            navBarGroupControlContainer4.TabIndex = 3;
            // 
            // warningGridControl
            // 
            warningGridControl.Dock = DockStyle.Fill;
            warningGridControl.Location = new Point(0, 0);
            warningGridControl.MainView = warningGridView;
            warningGridControl.Name = "warningGridControl";
            warningGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            recipientGridLookUpEdit,
            transitionLookUpEdit});
            warningGridControl.Size = new Size(615, 342);
            warningGridControl.TabIndex = 0;
            warningGridControl.ViewCollection.AddRange(new BaseView[] {
            warningGridView});
            // 
            // warningGridView
            // 
            warningGridView.Columns.AddRange(new GridColumn[] {
            warningId,
            GeofencingRuleId,
            Recipient,
            WarningPolicy,
            Transition,
            ValidFrom,
            ValidTo,
            RejectOlder,
            Confirmation,
            Console});
            warningGridView.GridControl = warningGridControl;
            warningGridView.Name = "warningGridView";
            warningGridView.NewItemRowText = "New Item Row Text";
            warningGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            warningGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            warningGridView.OptionsBehavior.ImmediateUpdateRowPosition = false;
            warningGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            warningGridView.OptionsView.ShowGroupPanel = false;
            warningGridView.InitNewRow += warningGridView_InitNewRow;
            warningGridView.CellValueChanged += warningGridView_CellValueChanged;
            warningGridView.ValidateRow += warningGridView_ValidateRow;
            // 
            // warningId
            // 
            warningId.Caption = "WarningId";
            warningId.FieldName = "GRuleWarningId";
            warningId.Name = "warningId";
            warningId.Visible = true;
            warningId.VisibleIndex = 7;
            // 
            // GeofencingRuleId
            // 
            GeofencingRuleId.Caption = "GeofencingRuleId";
            GeofencingRuleId.FieldName = "GeofencingRuleId";
            GeofencingRuleId.Name = "GeofencingRuleId";
            GeofencingRuleId.Visible = true;
            GeofencingRuleId.VisibleIndex = 8;
            // 
            // Recipient
            // 
            Recipient.Caption = "Recipient";
            Recipient.ColumnEdit = recipientGridLookUpEdit;
            Recipient.FieldName = "WarningRecipientId";
            Recipient.Name = "Recipient";
            Recipient.Visible = true;
            Recipient.VisibleIndex = 0;
            // 
            // recipientGridLookUpEdit
            // 
            recipientGridLookUpEdit.AutoHeight = false;
            recipientGridLookUpEdit.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            recipientGridLookUpEdit.DisplayMember = "Name";
            recipientGridLookUpEdit.Name = "recipientGridLookUpEdit";
            recipientGridLookUpEdit.NullText = "Console";
            recipientGridLookUpEdit.ValueMember = "WarningRecipientId";
            // 
            // WarningPolicy
            // 
            WarningPolicy.Caption = "WarningPolicy";
            WarningPolicy.FieldName = "WarningPolicyId";
            WarningPolicy.Name = "WarningPolicy";
            WarningPolicy.Visible = true;
            WarningPolicy.VisibleIndex = 9;
            // 
            // Transition
            // 
            Transition.Caption = "Transition";
            Transition.ColumnEdit = transitionLookUpEdit;
            Transition.FieldName = "Transition";
            Transition.Name = "Transition";
            Transition.Visible = true;
            Transition.VisibleIndex = 1;
            // 
            // transitionLookUpEdit
            // 
            transitionLookUpEdit.AutoHeight = false;
            transitionLookUpEdit.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            transitionLookUpEdit.DisplayMember = "Value";
            transitionLookUpEdit.Name = "transitionLookUpEdit";
            transitionLookUpEdit.ValueMember = "Key";
            // 
            // ValidFrom
            // 
            ValidFrom.Caption = "Valid from";
            ValidFrom.FieldName = "ValidFrom";
            ValidFrom.Name = "ValidFrom";
            ValidFrom.Visible = true;
            ValidFrom.VisibleIndex = 2;
            // 
            // ValidTo
            // 
            ValidTo.Caption = "Valid to";
            ValidTo.FieldName = "ValidTo";
            ValidTo.Name = "ValidTo";
            ValidTo.Visible = true;
            ValidTo.VisibleIndex = 3;
            // 
            // RejectOlder
            // 
            RejectOlder.Caption = "Reject older";
            RejectOlder.FieldName = "RejectStale";
            RejectOlder.Name = "RejectOlder";
            RejectOlder.Visible = true;
            RejectOlder.VisibleIndex = 4;
            // 
            // Confirmation
            // 
            Confirmation.Caption = "Confirmation";
            Confirmation.FieldName = "Confirmation";
            Confirmation.Name = "Confirmation";
            Confirmation.Visible = true;
            Confirmation.VisibleIndex = 5;
            // 
            // Console
            // 
            Console.Caption = "Console";
            Console.FieldName = "Console";
            Console.Name = "Console";
            Console.Visible = true;
            Console.VisibleIndex = 6;
            // 
            // zoneNavBarGroup
            // 
            zoneNavBarGroup.Caption = "Zones";
            zoneNavBarGroup.ControlContainer = navBarGroupControlContainer2;
            zoneNavBarGroup.GroupClientHeight = 158;
            zoneNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            zoneNavBarGroup.Name = "zoneNavBarGroup";
            // 
            // zoneGroupNavBarGroup
            // 
            zoneGroupNavBarGroup.Caption = "Zone Groups";
            zoneGroupNavBarGroup.ControlContainer = navBarGroupControlContainer3;
            zoneGroupNavBarGroup.GroupClientHeight = 316;
            zoneGroupNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            zoneGroupNavBarGroup.Name = "zoneGroupNavBarGroup";
            // 
            // warningNavBarGroup
            // 
            warningNavBarGroup.Caption = "Warning";
            warningNavBarGroup.ControlContainer = navBarGroupControlContainer4;
            warningNavBarGroup.Expanded = true;
            warningNavBarGroup.GroupClientHeight = 343;
            warningNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            warningNavBarGroup.Name = "warningNavBarGroup";
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            layoutControlGroup2.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem4,
            layoutControlItem10,
            layoutControlItem6});
            layoutControlGroup2.Location = new Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new Size(946, 603);
            layoutControlGroup2.Text = "layoutControlGroup2";
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = splitContainerControl1;
            layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            layoutControlItem4.Location = new Point(0, 121);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(926, 462);
            layoutControlItem4.Text = "layoutControlItem4";
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextToControlDistance = 0;
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = groupControl2;
            layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            layoutControlItem10.Location = new Point(0, 30);
            layoutControlItem10.MinSize = new Size(104, 24);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new Size(926, 91);
            layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem10.Text = "layoutControlItem10";
            layoutControlItem10.TextSize = new Size(0, 0);
            layoutControlItem10.TextToControlDistance = 0;
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = tableLayoutPanel2;
            layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            layoutControlItem6.Location = new Point(0, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(926, 30);
            layoutControlItem6.Text = "layoutControlItem6";
            layoutControlItem6.TextSize = new Size(0, 0);
            layoutControlItem6.TextToControlDistance = 0;
            layoutControlItem6.TextVisible = false;
            // 
            // xtraTabPage2
            // 
            xtraTabPage2.Name = "xtraTabPage2";
            xtraTabPage2.Size = new Size(945, 601);
            xtraTabPage2.Text = "Recipients";
            // 
            // gridView3
            // 
            gridView3.GridControl = gridControl2;
            gridView3.Name = "gridView3";
            // 
            // gridControl2
            // 
            gridControl2.Location = new Point(126, 6);
            gridControl2.MainView = gridView3;
            gridControl2.Name = "gridControl2";
            gridControl2.Size = new Size(400, 200);
            gridControl2.TabIndex = 2;
            gridControl2.ViewCollection.AddRange(new BaseView[] {
            gridView3});
            // 
            // geofencingRuleContextMenuStrip
            // 
            geofencingRuleContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            newToolStripMenuItem,
            editToolStripMenuItem,
            deleteToolStripMenuItem});
            geofencingRuleContextMenuStrip.Name = "geofencingRuleContextMenuStrip";
            geofencingRuleContextMenuStrip.Size = new Size(108, 70);
            // 
            // newToolStripMenuItem
            // 
            newToolStripMenuItem.Name = "newToolStripMenuItem";
            newToolStripMenuItem.Size = new Size(107, 22);
            newToolStripMenuItem.Text = "New";
            newToolStripMenuItem.Click += OnNewToolStripMenuItemClick;
            // 
            // editToolStripMenuItem
            // 
            editToolStripMenuItem.Name = "editToolStripMenuItem";
            editToolStripMenuItem.Size = new Size(107, 22);
            editToolStripMenuItem.Text = "Edit";
            editToolStripMenuItem.Click += OnEditToolStripMenuItemClick;
            // 
            // deleteToolStripMenuItem
            // 
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.Size = new Size(107, 22);
            deleteToolStripMenuItem.Text = "Delete";
            deleteToolStripMenuItem.Click += OnDeleteToolStripMenuItemClick;
            // 
            // GeofencingRules
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(951, 629);
            Controls.Add(xtraTabControl1);
            IsMdiContainer = true;
            MinimumSize = new Size(967, 667);
            Name = "GeofencingRules";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "GeofencingRules";
            xtraTabControl1.EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            layoutControl2.EndInit();
            layoutControl2.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            mainGroupLookUpEdit.Properties.EndInit();
            groupControl2.EndInit();
            groupControl2.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            geoRuleNameTextEdit.Properties.EndInit();
            geoRuleCommentTextEdit.Properties.EndInit();
            splitContainerControl1.EndInit();
            splitContainerControl1.ResumeLayout(false);
            layoutControl3.EndInit();
            layoutControl3.ResumeLayout(false);
            geofencingRulesGridControl.EndInit();
            geofencingGridView.EndInit();
            commentTextEdit.EndInit();
            nameTextEdit.EndInit();
            layoutControlGroup3.EndInit();
            layoutControlItem5.EndInit();
            navBarControl1.EndInit();
            navBarControl1.ResumeLayout(false);
            navBarGroupControlContainer1.ResumeLayout(false);
            layoutControl1.EndInit();
            layoutControl1.ResumeLayout(false);
            objectsRadioGroup.Properties.EndInit();
            objectsGridControl.EndInit();
            objectGridView.EndInit();
            objectGroupLookUpEdit.EndInit();
            assignedCheckEdit.EndInit();
            objectsShowAllCheckEdit.Properties.EndInit();
            layoutControlGroup1.EndInit();
            layoutControlItem1.EndInit();
            layoutControlItem2.EndInit();
            layoutControlItem3.EndInit();
            navBarGroupControlContainer2.ResumeLayout(false);
            layoutControl4.EndInit();
            layoutControl4.ResumeLayout(false);
            zonesRadioGroup.Properties.EndInit();
            zonesGridControl.EndInit();
            gridView1.EndInit();
            repositoryItemLookUpEdit1.EndInit();
            repositoryItemCheckEdit1.EndInit();
            zonesShowAllCheckEdit.Properties.EndInit();
            layoutControlGroup4.EndInit();
            layoutControlItem7.EndInit();
            layoutControlItem8.EndInit();
            layoutControlItem9.EndInit();
            navBarGroupControlContainer3.ResumeLayout(false);
            layoutControl5.EndInit();
            layoutControl5.ResumeLayout(false);
            zoneGroupsRadioGroup.Properties.EndInit();
            zoneGroupsGridControl.EndInit();
            gridView2.EndInit();
            repositoryItemLookUpEdit2.EndInit();
            repositoryItemCheckEdit2.EndInit();
            zoneGroupsShowAllCheckEdit.Properties.EndInit();
            layoutControlGroup5.EndInit();
            layoutControlItem11.EndInit();
            layoutControlItem12.EndInit();
            layoutControlItem13.EndInit();
            navBarGroupControlContainer4.ResumeLayout(false);
            warningGridControl.EndInit();
            warningGridView.EndInit();
            recipientGridLookUpEdit.EndInit();
            transitionLookUpEdit.EndInit();
            layoutControlGroup2.EndInit();
            layoutControlItem4.EndInit();
            layoutControlItem10.EndInit();
            layoutControlItem6.EndInit();
            gridView3.EndInit();
            gridControl2.EndInit();
            geofencingRuleContextMenuStrip.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
