/*
 * Provides a report query panel that adds object groups, the objects in them, a maximum speed and
 * a minimum time over that speed to the inherited time range. SetData reads the GROUP, OBJECT and
 * GROUPOBJECT tables into lookup dictionaries, and later steps depend on the dictionaries built
 * before them. Checking groups in the group combo narrows the object combo through
 * FilterObjectsBySelectedGroups, which reads those dictionaries. SetRequestParameters turns the
 * checked object ids and the two speed settings into table parameters. The max speed is kept in
 * the shared ReportConfig: each change of its spin box saves it there, and parameters read it back
 * from there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using Telleza.Reporting.Reports.Properties;
using Jalterex.Globalization;

namespace Telleza.Reporting.Reports
{
    public class QueryPanelDateTimeAndMultipleObjectByGroup : QueryPanelWithTimeRange
    {
        #region Enums and Types

        /// <summary>
        /// Negative sentinel ids put in front of the table groups; a table group with the same id
        /// would make ToDictionary in MakeGroups throw.
        /// </summary>
        private enum DefaultGroups
        {
            All = -1,
            Nongrouped = -2
        }

        private IContainer components;
        private Label objectLabel;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel1;
        private NumericUpDown minTimeOverSpeedNumericUpDown;
        private Label maxSpeedLabel;
        private Label label5;
        private NumericUpDown maxSpeedNumericUpDown;
        private CheckedComboBoxEdit objectCheckedComboBoxEdit;
        private CheckedComboBoxEdit groupCheckedComboBoxEdit;

        #endregion // Enums and Types

        public QueryPanelDateTimeAndMultipleObjectByGroup()
        {
            InitializeComponent();

            requireData = true;
            requireInitialQueryData = true;

            DisplayUnitsConverter units = new DisplayUnitsConverter(ReportConfig.Default.MeasurementSystem);
            System.ComponentModel.ComponentResourceManager resource = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelDateTimeAndMultipleObjectByGroup));
            // The resource text goes through FormatSpeedUnits so the label shows the unit of the
            // configured measurement system.
            maxSpeedLabel.Text = units.FormatSpeedUnits(resource.GetString("maxSpeedLabel.Text"));
            maxSpeedNumericUpDown.Minimum = 1;
            maxSpeedNumericUpDown.Maximum = 200;
            // When this changes the value, ValueChanged fires, and its handler converts 100
            // display units and saves the result as the configured max speed.
            maxSpeedNumericUpDown.Value = 100;
            minTimeOverSpeedNumericUpDown.Minimum = 1;
            minTimeOverSpeedNumericUpDown.Maximum = 1000;
            minTimeOverSpeedNumericUpDown.Value = 10;
        }

        #region Private Properties

        /// <summary>
        /// Group id to name, default groups first; bound to the group combo.
        /// </summary>
        private IDictionary<int, string> Groups { get; set; }

        private IDictionary<int, string> AllObjects { get; set; }

        /// <summary>
        /// Group id to the ids of its objects; a group with no GROUPOBJECT rows has no entry.
        /// </summary>
        private IDictionary<int, List<int>> GroupObjects { get; set; }

        /// <summary>
        /// Objects that appear in no GroupObjects list; shown when Nongrouped is the only checked
        /// group.
        /// </summary>
        private IDictionary<int, string> ObjectsWithoutGroup { get; set; }

        /// <summary>
        /// For every group id except All, that group's objects ordered by number; Nongrouped maps
        /// to the ungrouped objects, so several checked groups can be merged.
        /// </summary>
        private IDictionary<int, Dictionary<int, string>> ObjectByGroup { get; set; }

        #endregion // Private Properties

        /// <summary>
        /// The <see cref="IContainer"/> that contains all components in this control.
        /// </summary>
        public new IContainer Components
        {
            get { return components; }
            set { components = value; }
        }

        #region Public instance methods

        /// <summary>
        /// Sets the query data.
        /// </summary>
        /// <param name="queryData">The query data.</param>
        public override void SetData(DataSet queryData)
        {
            QueryData = queryData;

            // Without query data or a GROUP table this is empty, without even the All and
            // Nongrouped entries.
            Groups = queryData != null
                     && queryData.Tables.Contains("GROUP")
                         ? MakeGroups(queryData.Tables["GROUP"])
                         : new Dictionary<int, string>();

            groupCheckedComboBoxEdit.Properties.DisplayMember = "Value";
            groupCheckedComboBoxEdit.Properties.ValueMember = "Key";
            groupCheckedComboBoxEdit.Properties.DataSource = Groups;

            AllObjects = queryData != null
                         && queryData.Tables.Contains("OBJECT")
                             ? GetAllObjects(queryData.Tables["OBJECT"])
                             : new Dictionary<int, string>();

            // AllObjects must already be set here, and this must come before the next two steps,
            // which read AllObjects and GroupObjects.
            GroupObjects = queryData != null
                           && queryData.Tables.Contains("GROUPOBJECT")
                           && AllObjects.Any()
                               ? MakeGroupObjects(queryData.Tables["GROUPOBJECT"])
                               : new Dictionary<int, List<int>>();

            ObjectsWithoutGroup = AllObjects.Any() ? GetObjectsWithoutGroup() : new Dictionary<int, string>();

            // MakeObjects reads Groups, AllObjects and GroupObjects, so it must run after all
            // three are assigned.
            ObjectByGroup = queryData != null
                            && queryData.Tables.Contains("GROUPOBJECT")
                            && AllObjects.Any()
                                ? MakeObjects()
                                : new Dictionary<int, Dictionary<int, string>>();

            objectCheckedComboBoxEdit.Properties.DisplayMember = "Value";
            objectCheckedComboBoxEdit.Properties.ValueMember = "Key";
            // The first object list keeps dictionary order, while lists set by group filtering are
            // sorted by number.
            objectCheckedComboBoxEdit.Properties.DataSource = AllObjects;
        }

        #endregion // Public instance methods

        #region Protected methods

        /// <summary>
        /// Sets the <see cref="QueryPanel.RequestParameters"/> static property.
        /// </summary>
        protected override void SetRequestParameters()
        {
            base.SetRequestParameters();
            var parameters = new List<IParameter>();

            // The checked values arrive as comma-separated text, e.g. "10, 11" gives ObjectId0 =
            // 10 and ObjectId1 = 11; int.Parse accepts the surrounding spaces but throws on any
            // non-numeric part.
            if (objectCheckedComboBoxEdit.EditValue != null
                && !string.IsNullOrEmpty(objectCheckedComboBoxEdit.EditValue.ToString()))
            {
                parameters.AddRange(
                    objectCheckedComboBoxEdit.EditValue.ToString().Split(',')
                        .Select(
                            (x, i) => new Parameter(string.Format("ObjectId{0}", i), typeof (int), ParameterType.Table, int.Parse(x))));
            }
            
            // Max speed is read from the saved configuration, already in km, not from the spin
            // box; min time comes straight from its spin box.
            parameters.Add(new Parameter("RP_OVERSPEEDINGBYOBJECT_MAXSPEED", typeof (int), ParameterType.Table, (int) ReportConfig.Default.OverspeedingMaxSpeed));
            parameters.Add(new Parameter("RP_OVERSPEEDINGBYOBJECT_MINTIME", typeof (int), ParameterType.Table, minTimeOverSpeedNumericUpDown.Value));

            InsertOrUpdateRequestParameters(parameters);

        }

        #endregion // Protected methods

        #region Event Handlers

        private void groupCheckedComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Before SetData runs, the group combo has no data source, so there is nothing to
            // filter.
            if (((CheckedComboBoxEdit) sender).Properties.DataSource == null)
            {
                return;
            }

            FilterObjectsBySelectedGroups(((CheckedComboBoxEdit) sender).EditValue.ToString());
        }

        private void maxSpeedNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The cast to uint drops any fraction, e.g. 96.6 becomes 96; the configuration is
            // saved on every change.
            ReportConfig.Default.OverspeedingMaxSpeed = (uint) new DisplayUnitsConverter(ReportConfig.Default.MeasurementSystem).KmFromDisplayUnits((double)maxSpeedNumericUpDown.Value);
            ReportConfig.Default.Save();
        }

        #endregion // Event Handlers

        #region Private static methods

        /// <summary>
        /// Makes the group list: the default groups first, then the groups of the table ordered by name.
        /// </summary>
        /// <param name="table">The group table.</param>
        /// <returns>Dictionary with group Id as key and name as value</returns>
        private static IDictionary<int, string> MakeGroups(DataTable table)
        {
            // Example: table rows (7,"North") and (3,"East") give -1, -2, 3 "East", 7 "North"; a
            // repeated GroupId throws in ToDictionary.
            return GetDefaultGroups().Select(pair => new {
                GroupId = pair.Key,
                Name = pair.Value
            }).Concat(table.AsEnumerable()
                .Select(r => new {
                    GroupId = (int) r["GroupId"],
                    Name = r["Name"].ToString()
                })
                .OrderBy(p => p.Name))
                .ToDictionary(x => x.GroupId, x => x.Name);
        }


        /// <summary>
        /// Gets all objects in the specified table.
        /// </summary>
        /// <param name="objectTable">The object table.</param>
        /// <returns>Dictionary with Id as key and Number as value</returns>
        private static IDictionary<int, string> GetAllObjects(DataTable objectTable)
        {
            // Field<int> throws on a null ObjectId, and a repeated ObjectId throws in
            // ToDictionary.
            return objectTable.AsEnumerable()
                .ToDictionary(r => r.Field<int>("ObjectId"), r => r.Field<string>("Number"));
        }

        #endregion // Private static methods

        #region Private methods

        private static IDictionary<int, List<int>> MakeGroupObjects(DataTable objectGroupTable)
        {
            // Example: rows (5,10), (5,12), (8,10) give {5: [10, 12], 8: [10]}.
            return
                objectGroupTable.AsEnumerable()
                    .Select(g => new { GroupId = g.Field<int>("GroupId"), ObjectId = g.Field<int>("ObjectId") })
                    .GroupBy(b => b.GroupId)
                    .ToDictionary(x => x.Key, x => x.Select(z => z.ObjectId).ToList());
        }

        private IDictionary<int, string> GetObjectsWithoutGroup()
        {
            // A hash set keeps each lookup in the filter below constant time.
            var groupedObjectIds = CollectionExtensions.ToHashSet(GroupObjects.SelectMany(gx => gx.Value).Distinct());
            return AllObjects.Where(o => !groupedObjectIds.Contains(o.Key))
                .ToDictionary(ox => ox.Key, ox => ox.Value);
        }

        /// <summary>
        /// Makes the objects of each group, ordered by number.
        /// </summary>
        /// <returns>Dictionary with group Id as key and the group's objects as value</returns>
        private IDictionary<int, Dictionary<int, string>> MakeObjects()
        {
            // Example: groups -1, -2 and 5, GroupObjects {5: [10]} and objects 10 "X1", 11 "X2"
            // give {-2: {11 "X2"}, 5: {10 "X1"}}.
            return Groups.Where(g => g.Key != (int)DefaultGroups.All)
                .ToDictionary(x => x.Key, x =>
                {
                    if (x.Key == (int)DefaultGroups.Nongrouped)
                    {
                        return AllObjects.Where(o => !GroupObjects.Any(gox => gox.Value.Contains(o.Key)))
                        .OrderBy(o => o.Value).ToDictionary(ox => ox.Key, ox => ox.Value);
                    }
                    if (!GroupObjects.ContainsKey(x.Key))
                    {
                        return new Dictionary<int, string>();
                    }
                    // The join drops ids missing from AllObjects; an id listed twice for one group
                    // makes ToDictionary throw.
                    return GroupObjects[x.Key].Join(AllObjects, go => go, o => o.Key, (go, o) => new { o })

                    .OrderBy(ox => ox.o.Value)
                    .ToDictionary(ox => ox.o.Key, ox => ox.o.Value);
                });
        }

        private static IEnumerable<KeyValuePair<int, string>> GetDefaultGroups()
        {
            return new[]
                   {
                       new KeyValuePair<int, string>((int) DefaultGroups.All, Resources.ObjectGroupToolStrip_AllObjectsMenuItem),
                       new KeyValuePair<int, string>((int) DefaultGroups.Nongrouped, Resources.ObjectGroupToolStrip_NoneMenuItem)
                   };
        }

        private void FilterObjectsBySelectedGroups(string selectedValues)
        {
            IDictionary<int, string> filteredObjects = null;
            // A comma means more than one group is checked.
            if (selectedValues.IndexOf(',') > -1)
            {
                var selectedGroups = selectedValues.Split(',').Select(int.Parse).ToArray();
                
                // All overrides every other choice. Otherwise the objects of each checked group
                // are merged, and Distinct removes an object that appears in two groups. Example:
                // "5, -2" gives group 5's objects plus the ungrouped ones.
                filteredObjects =
                    selectedGroups.Contains((int)DefaultGroups.All)
                        ? AllObjects
                        : ObjectByGroup.Join(selectedGroups, og => og.Key, g => g, (og, g) => og)
                            .SelectMany(x => x.Value)
                            .Distinct()
                            .ToDictionary(x => x.Key, x => x.Value);
            }
            else
            {
                int selectedGroup;

                // With nothing checked the text is empty, parsing fails, and filteredObjects stays
                // null, which leads to an empty list below.
                if (int.TryParse(selectedValues, out selectedGroup))
                {
                    switch (selectedGroup)
                    {
                        case (int) DefaultGroups.All:
                            filteredObjects = AllObjects;
                            break;
                        case (int) DefaultGroups.Nongrouped:
                            filteredObjects = ObjectsWithoutGroup;
                            break;
                        default:
                            // ObjectByGroup holds every group id except All, unless it was left
                            // empty; a missing id gives an empty vehicle list.
                            Dictionary<int, string> groupObjects;
                            filteredObjects = ObjectByGroup.TryGetValue(selectedGroup, out groupObjects) ? groupObjects : null;
                            break;
                    }
                }
            }

            // The data source becomes a sequence of pairs sorted by number, still shown by Value
            // and keyed by Key.
            objectCheckedComboBoxEdit.Properties.DataSource = (filteredObjects ?? new Dictionary<int, string>()).OrderBy(x => x.Value);
        }
        #endregion // Private methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container exposed by the Components property before the base class
            // cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelDateTimeAndMultipleObjectByGroup));
            this.objectLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.maxSpeedLabel = new System.Windows.Forms.Label();
            this.maxSpeedNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.minTimeOverSpeedNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.objectCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.groupCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxSpeedNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minTimeOverSpeedNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectCheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCheckedComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.MinimumSize = new System.Drawing.Size(1077, 75);
            this.groupBox1.Controls.SetChildIndex(this.label3, 0);
            this.groupBox1.Controls.SetChildIndex(this.dateTo, 0);
            this.groupBox1.Controls.SetChildIndex(this.timeFrom, 0);
            this.groupBox1.Controls.SetChildIndex(this.dateFrom, 0);
            this.groupBox1.Controls.SetChildIndex(this.timeTo, 0);
            this.groupBox1.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            // 
            // objectLabel
            // 
            resources.ApplyResources(this.objectLabel, "objectLabel");
            this.objectLabel.Name = "objectLabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.maxSpeedLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.maxSpeedNumericUpDown, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.objectLabel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.minTimeOverSpeedNumericUpDown, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.objectCheckedComboBoxEdit, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupCheckedComboBoxEdit, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // maxSpeedLabel
            // 
            resources.ApplyResources(this.maxSpeedLabel, "maxSpeedLabel");
            this.maxSpeedLabel.Name = "maxSpeedLabel";
            // 
            // maxSpeedNumericUpDown
            // 
            resources.ApplyResources(this.maxSpeedNumericUpDown, "maxSpeedNumericUpDown");
            this.maxSpeedNumericUpDown.Name = "maxSpeedNumericUpDown";
            this.maxSpeedNumericUpDown.ValueChanged += new System.EventHandler(this.maxSpeedNumericUpDown_ValueChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // minTimeOverSpeedNumericUpDown
            // 
            resources.ApplyResources(this.minTimeOverSpeedNumericUpDown, "minTimeOverSpeedNumericUpDown");
            this.minTimeOverSpeedNumericUpDown.Name = "minTimeOverSpeedNumericUpDown";
            // 
            // objectCheckedComboBoxEdit
            // 
            resources.ApplyResources(this.objectCheckedComboBoxEdit, "objectCheckedComboBoxEdit");
            this.objectCheckedComboBoxEdit.Name = "objectCheckedComboBoxEdit";
            this.objectCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("objectCheckedComboBoxEdit.Properties.Buttons"))))});
            // 
            // groupCheckedComboBoxEdit
            // 
            resources.ApplyResources(this.groupCheckedComboBoxEdit, "groupCheckedComboBoxEdit");
            this.groupCheckedComboBoxEdit.Name = "groupCheckedComboBoxEdit";
            this.groupCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("groupCheckedComboBoxEdit.Properties.Buttons"))))});
            this.groupCheckedComboBoxEdit.EditValueChanged += new System.EventHandler(this.groupCheckedComboBoxEdit_EditValueChanged);
            // 
            // QueryPanelDateTimeAndMultipleObjectByGroup
            // 
            this.MinimumSize = new System.Drawing.Size(1085, 80);
            this.Name = "QueryPanelDateTimeAndMultipleObjectByGroup";
            resources.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxSpeedNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minTimeOverSpeedNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectCheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCheckedComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion // Windows Form Designer generated code
    }
}
