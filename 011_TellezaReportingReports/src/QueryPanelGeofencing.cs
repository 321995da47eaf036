/*
 * Builds the query panel for a geofencing report. The user picks objects, a time range, and either
 * single zones or zone groups, and the picks become numbered request parameters. SetData loads the
 * data set, fills the objects list, pre-checks objects from INITQUERYDATA, sets primary keys and
 * then binds the zone and zone group lists through SetFilter. SetRequestParameters sends
 * ObjectId0, ObjectId1, … and picks exactly one zone source: checked zones, the zones of checked
 * groups, or all zones. The two zone checkboxes uncheck each other, so at most one of them stays
 * checked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Telleza.Common;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports
{
    public sealed class QueryPanelGeofencing : QueryPanelWithTimeRange
    {
        /// <summary>
        /// Used both as the ZONE table's id column name and as the prefix of the parameter names
        /// ZoneId0, ZoneId1, and so on.
        /// </summary>
        const string ZoneIdPrefix = "ZoneId";

        string _reportId = string.Empty;
        /// <summary>
        /// Set to true once SetData has received a non-null data set. Until then SetFilter does
        /// nothing and ZonePairs returns an empty list.
        /// </summary>
        bool _dataSet;
        /// <summary>
        /// Holds the zone list built from the first data set that had data. Later reads return this
        /// same list.
        /// </summary>
        IList<KeyValuePair<int, string>> _zonePairs;

        public QueryPanelGeofencing()
        {
            InitializeComponent();

            // AutoPopDelay is in milliseconds, so the info tooltip stays up for 15 seconds.
            pictureEditInfo.ToolTipController = new DevExpress.Utils.ToolTipController { AutoPopDelay = 15000 };
            pictureEditInfo.SuperTip = new DevExpress.Utils.SuperToolTip();
            pictureEditInfo.SuperTip.Items.AddTitle(Resources.Information);
            pictureEditInfo.SuperTip.Items.Add(Resources.GeofencingUsefulOnlyIfGRuls);

            // Enable or disable data requirement
            requireData = true;
            requireInitialQueryData = true;
            requireInitialQueryData = true;

            // UI
            zoneCheckedComboBoxEdit.Enabled = zoneCheckBox.Checked;
            // Each combo box's enabled state follows its checkbox from the start, matching what
            // the CheckedChanged handlers keep afterwards.
            zoneGroupCheckedComboBoxEdit.Enabled = zoneGroupCheckBox.Checked;

            SetStartDateTimeValues();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so all UI setup has run before the id is
        /// stored.
        /// </summary>
        public QueryPanelGeofencing(string reportId) : this() { _reportId = reportId; }

        #region Query Panel
        public override void SetData(DataSet queryDatas)
        {
            QueryData = queryDatas;

            if (QueryData != null)
            {
                if (QueryData.Tables.Contains("OBJECT"))
                {
                    // Sorting the view and then copying it with ToTable puts the combo items in
                    // Number order.
                    QueryData.Tables["OBJECT"].DefaultView.Sort = "Number";

                    // In this list Key is the object's Number text and Value is its ObjectId. The
                    // zone lists use the reverse layout.
                    objectsComboBox.Properties.DisplayMember = "Key";
                    objectsComboBox.Properties.ValueMember = "Value";
                    objectsComboBox.Properties.DataSource = GetObjectList(QueryData.Tables["OBJECT"].DefaultView.ToTable());
                }

                // The DataTableCollection name indexer returns null for a missing table, so this
                // check covers data sets without INITQUERYDATA.
                var initQueryData = QueryData.Tables["INITQUERYDATA"];
                if (initQueryData != null)
                    // All objects defined under criteria "ObjectId#" are selected
                {
                    // Rows named ObjectId0, ObjectId1, and so on (the names
                    // ParamsForCheckedObjects produces) supply their second column as an object
                    // id. Contains uses Equals, so a stored value only matches if it has the same
                    // boxed int type as the item's ObjectId.
                    var checkedObjects = initQueryData.Rows.Cast<DataRow>().Where(r => r[0].ToString().StartsWith("ObjectId")).Select(n => n[1]).ToList();
                    if (checkedObjects.Count > 0)
                        foreach (var item in objectsComboBox.Properties.GetItems().Cast<CheckedListBoxItem>().Where(item => checkedObjects.Contains(item.Value)))
                        {
                            item.CheckState = CheckState.Checked;
                        }
                }

                // Setting the id columns as primary keys lets rows in these tables be found by id.
                QueryData.Tables["ZONE"].PrimaryKey = new[] { QueryData.Tables["ZONE"].Columns[ZoneIdPrefix] };
                QueryData.Tables["ZONEGROUP"].PrimaryKey = new[] { QueryData.Tables["ZONEGROUP"].Columns["ZoneGroupId"] };
                QueryData.Tables["OBJECT"].PrimaryKey = new[] { QueryData.Tables["OBJECT"].Columns["ObjectId"] };

                // This must be set before SetFilter, which returns early while the flag is false.
                _dataSet = true;
                SetFilter();
            }
        }
        
        protected override void SetRequestParameters()
        {
            base.SetRequestParameters();

            var parameters = new List<IParameter>();

            if (objectsComboBox.EditValue != null)
            {
                parameters.AddRange(ParamsForCheckedObjects());
            }

            // Zones take priority over groups. A null EditValue becomes an empty string, so a
            // checked box with nothing picked falls through. For example, if the zone box is
            // checked but empty and the group box is unchecked, the request gets all zones.
            if (zoneCheckBox.Checked && !string.IsNullOrEmpty((zoneCheckedComboBoxEdit.EditValue ?? string.Empty).ToString()))
            {
                parameters.AddRange(ParamsForCheckedZones());
            }
            else if (zoneGroupCheckBox.Checked && !string.IsNullOrEmpty((zoneGroupCheckedComboBoxEdit.EditValue ?? string.Empty).ToString()))
            {
                parameters.AddRange(ParamsForCheckedZoneGroups());
            }
            else
            {
                // Without an explicit pick, every enabled, unrestricted zone from ZonePairs is
                // sent.
                parameters.AddRange(ParamsForAllZones());
            }

            InsertOrUpdateRequestParameters(parameters);
        }
        
        protected override void SetReportDocumentFields()
        {
            base.SetReportDocumentFields();

            // Any exception while setting the formula field is ignored, leaving the field as it
            // was.
            try
            {
                if (objectsComboBox.EditValue != null)
                    Report.ReportDocument.DataDefinition.FormulaFields["ObjectNumber"].Text = string.Format(
                        CultureInfo.InvariantCulture, "'{0}'", objectsComboBox.Properties.GetDisplayText(objectsComboBox.EditValue));
            }
            catch(Exception)
            {
            }
        }
        #endregion

        #region objects combo box
        /// <summary>
        /// The cast requires the ObjectId column to hold int values.
        /// </summary>
        static KeyValuePair<string, int>[] GetObjectList(DataTable objectTable)
        {
            return
                (from DataRow row in objectTable.Rows select new KeyValuePair<string, int>(row["Number"].ToString(), (int)row["ObjectId"])).ToArray();
        }
        #endregion objects combo box

        #region zone combo box
        void SetFilter()
        {
            if (!_dataSet)
                return; // No objects, no groups, no zones and no zone groups

            // In both zone lists Key is the id and Value is the name.
            zoneCheckedComboBoxEdit.Properties.DataSource = ZonePairs;
            zoneCheckedComboBoxEdit.Properties.DisplayMember = "Value";
            zoneCheckedComboBoxEdit.Properties.ValueMember = "Key";

            zoneGroupCheckedComboBoxEdit.Properties.DataSource = ZoneGroupPairs();
            zoneGroupCheckedComboBoxEdit.Properties.DisplayMember = "Value";
            zoneGroupCheckedComboBoxEdit.Properties.ValueMember = "Key";
        }

        /// <summary>
        /// Checking this box unchecks the other one, whose own handler then disables its combo.
        /// Unchecking leaves the other box alone, so both boxes can be off.
        /// </summary>
        void zoneCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            zoneCheckedComboBoxEdit.Enabled = zoneCheckBox.Checked;
            if (zoneCheckBox.Checked)
                zoneGroupCheckBox.Checked = false;
        }

        void zoneGroupCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            zoneGroupCheckedComboBoxEdit.Enabled = zoneGroupCheckBox.Checked;
            if (zoneGroupCheckBox.Checked)
                zoneCheckBox.Checked = false;
        }

        /// <summary>
        /// A null Restricted value counts as not restricted.
        /// </summary>
        static bool NotRestricted(bool? value) { return !value.HasValue || !value.Value; }
        /// <summary>
        /// The value -2 marks zones without a group. ParamsForCheckedZoneGroups maps a null
        /// ZoneGroupId to the same value.
        /// </summary>
        static KeyValuePair<int, string> ZoneGroupNoneGrouped() { return new KeyValuePair<int, string>(-2, Resources.NonGrouped); }
        /// <summary>
        /// Returns the groups that are not deleted, sorted by name. The non-grouped entry is put
        /// first only when the user rights allow both grouping and access to ungrouped objects.
        /// </summary>
        IList<KeyValuePair<int, string>> ZoneGroupPairs()
        {
            var pairs = QueryData.Tables.Contains("ZONEGROUP")
                ? (from r in QueryData.Tables["ZONEGROUP"].AsEnumerable()
                    where !r.Field<bool>("Deleted")
                    select new KeyValuePair<int, string>(r.Field<int>("ZoneGroupId"), r.Field<string>("Name")))
                .OrderBy(z => z.Value).ToList()
                : new List<KeyValuePair<int, string>>();

            if (UserRights.GetInstance().GroupingEnabled() && UserRights.GetInstance().CanAccessObjectsWithOutGroups())
                pairs.Insert(0, ZoneGroupNoneGrouped());

            return pairs;
        }

        IList<KeyValuePair<int, string>> ZonePairs
        {
            get
            {
                if (_zonePairs != null) { return _zonePairs; }

                if (_dataSet)
                {
                    _zonePairs = QueryData.Tables.Contains("ZONE")
                        ? (from r in QueryData.Tables["ZONE"].AsEnumerable()
                           where r.Field<bool>("Enabled") && NotRestricted(r.Field<bool?>("Restricted"))
                           select new KeyValuePair<int, string>(r.Field<int>(ZoneIdPrefix), r.Field<string>("Name")))
                           .OrderBy(z => z.Value).ToList()
                           : new List<KeyValuePair<int, string>>();
                }

                // Before data arrives, a new empty list is returned and not cached, so a read
                // after SetData still builds the real list.
                return _zonePairs ?? new List<KeyValuePair<int, string>>(); // Always return a list
            }
        }

        /// <summary>
        /// Joins the checked group ids with the ZONE rows. For example, with groups 3 and -2
        /// checked and zones A (group 3), B (no group) and C (group 4), the result is ZoneId0 = A
        /// and ZoneId1 = B.
        /// </summary>
        IEnumerable<IParameter> ParamsForCheckedZoneGroups()
        {
            var selectedZones =
                (from g in zoneGroupCheckedComboBoxEdit.Properties.Items.GetCheckedValues().Cast<int>()
                 join z in QueryData.Tables["ZONE"].AsEnumerable() on g equals z.Field<int?>("ZoneGroupId") ?? -2 select new {z}).Select(xz => xz.z.Field<int>(ZoneIdPrefix));

            return selectedZones.Select((id, i) => (IParameter)
                new Parameter(ZoneIdPrefix + i, typeof(int), ParameterType.DisplayedProperty, id));
        }

        /// <summary>
        /// Numbering follows the order of the checked values, from ZoneId0 up to one less than the
        /// count.
        /// </summary>
        IEnumerable<IParameter> ParamsForCheckedZones()
        {
            return zoneCheckedComboBoxEdit.Properties.Items.GetCheckedValues().Select((id, i) =>
                (IParameter)new Parameter(ZoneIdPrefix + i, typeof(int), ParameterType.DisplayedProperty, id));
        }

        IEnumerable<IParameter> ParamsForAllZones()
        {
            return ZonePairs.Select((x, i) => (IParameter)new Parameter(ZoneIdPrefix + i, typeof(int), ParameterType.DisplayedProperty, x.Key));
        }
        #endregion zone combo box

        #region object combo box
        /// <summary>
        /// These names are the ones SetData later reads back by their ObjectId prefix.
        /// </summary>
        IEnumerable<IParameter> ParamsForCheckedObjects()
        {
            return objectsComboBox.Properties.Items.GetCheckedValues().Select((item, i) =>
                (IParameter)new Parameter("ObjectId" + i, typeof(int), ParameterType.DisplayedProperty, item));
        }
        #endregion object combo box

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        System.ComponentModel.IContainer components;
        TableLayoutPanel tableLayoutPanel1;
        DevExpress.XtraEditors.CheckedComboBoxEdit objectsComboBox;
        TableLayoutPanel tableLayoutPanel2;
        CheckBox zoneCheckBox;
        DevExpress.XtraEditors.CheckedComboBoxEdit zoneCheckedComboBoxEdit;
        DevExpress.XtraEditors.CheckedComboBoxEdit zoneGroupCheckedComboBoxEdit;
        CheckBox zoneGroupCheckBox;
        DevExpress.XtraEditors.PictureEdit pictureEditInfo;

        /// <summary>
        /// Places the base class's groupBox1 and date and time controls in tableLayoutPanel1, next
        /// to the objects combo and a nested panel holding the zone controls and the info icon.
        /// </summary>
        void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelGeofencing));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.objectsComboBox = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.zoneCheckBox = new System.Windows.Forms.CheckBox();
            this.zoneGroupCheckBox = new System.Windows.Forms.CheckBox();
            this.zoneCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.zoneGroupCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.pictureEditInfo = new DevExpress.XtraEditors.PictureEdit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectsComboBox.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoneCheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoneGroupCheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditInfo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // timeTo
            // 
            resources.ApplyResources(this.timeTo, "timeTo");
            // 
            // timeFrom
            // 
            resources.ApplyResources(this.timeFrom, "timeFrom");
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            // 
            // dateTo
            // 
            resources.ApplyResources(this.dateTo, "dateTo");
            // 
            // dateFrom
            // 
            resources.ApplyResources(this.dateFrom, "dateFrom");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.timeTo, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.timeFrom, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateTo, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateFrom, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.objectsComboBox, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 8, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            this.tableLayoutPanel1.Controls.SetChildIndex(this.objectsComboBox, 0);
            this.tableLayoutPanel1.Controls.SetChildIndex(this.dateFrom, 0);
            this.tableLayoutPanel1.Controls.SetChildIndex(this.dateTo, 0);
            this.tableLayoutPanel1.Controls.SetChildIndex(this.label3, 0);
            this.tableLayoutPanel1.Controls.SetChildIndex(this.timeFrom, 0);
            this.tableLayoutPanel1.Controls.SetChildIndex(this.timeTo, 0);
            // 
            // objectsComboBox
            // 
            resources.ApplyResources(this.objectsComboBox, "objectsComboBox");
            this.objectsComboBox.Name = "objectsComboBox";
            this.objectsComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("objectsComboBox.Properties.Buttons"))))});
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.zoneCheckBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.zoneGroupCheckBox, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.zoneCheckedComboBoxEdit, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.zoneGroupCheckedComboBoxEdit, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.pictureEditInfo, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // zoneCheckBox
            // 
            resources.ApplyResources(this.zoneCheckBox, "zoneCheckBox");
            this.zoneCheckBox.Name = "zoneCheckBox";
            this.zoneCheckBox.UseVisualStyleBackColor = true;
            this.zoneCheckBox.CheckedChanged += new System.EventHandler(this.zoneCheckBox_CheckedChanged);
            // 
            // zoneGroupCheckBox
            // 
            resources.ApplyResources(this.zoneGroupCheckBox, "zoneGroupCheckBox");
            this.zoneGroupCheckBox.Name = "zoneGroupCheckBox";
            this.zoneGroupCheckBox.UseVisualStyleBackColor = true;
            this.zoneGroupCheckBox.CheckedChanged += new System.EventHandler(this.zoneGroupCheckBox_CheckedChanged);
            // 
            // zoneCheckedComboBoxEdit
            // 
            resources.ApplyResources(this.zoneCheckedComboBoxEdit, "zoneCheckedComboBoxEdit");
            this.zoneCheckedComboBoxEdit.Name = "zoneCheckedComboBoxEdit";
            this.zoneCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("zoneCheckedComboBoxEdit.Properties.Buttons"))))});
            // 
            // zoneGroupCheckedComboBoxEdit
            // 
            resources.ApplyResources(this.zoneGroupCheckedComboBoxEdit, "zoneGroupCheckedComboBoxEdit");
            this.zoneGroupCheckedComboBoxEdit.Name = "zoneGroupCheckedComboBoxEdit";
            this.zoneGroupCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("zoneGroupCheckedComboBoxEdit.Properties.Buttons"))))});
            // 
            // pictureEditInfo
            // 
            this.pictureEditInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureEditInfo, "pictureEditInfo");
            this.pictureEditInfo.Name = "pictureEditInfo";
            this.pictureEditInfo.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEditInfo.Properties.Appearance.BackColor")));
            this.pictureEditInfo.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // QueryPanelGeofencing
            // 
            this.MinimumSize = new System.Drawing.Size(937, 108);
            this.Name = "QueryPanelGeofencing";
            resources.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectsComboBox.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoneCheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoneGroupCheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditInfo.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Designer generated code
    }
}
