/*
 * Lets the user pick report objects and warning types in two checked combo boxes and turns the
 * picks into numbered request parameters. SetData fills the object list from the OBJECT table
 * sorted by Number, pre-checks the object named in the INITQUERYDATA table, and loads a fixed list
 * of warning types, all checked. SetRequestParameters later reads the checked items of both boxes,
 * so it depends on SetData having filled them. The two select-all check boxes check or clear every
 * item of their box through CheckedChanged handlers wired in InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Telleza.Common;
using Jalterex.Windows.Forms;

namespace Telleza.Reporting.Reports
{
    public class QueryPanelWithWarningType : QueryPanelWithTimeRange
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox objSelectAllCheckBox;
        private Jalterex.Windows.Forms.CheckedComboBox objCheckedComboBox;
        private System.Windows.Forms.Label objectLabel;
        private System.Windows.Forms.CheckBox warningTypeSelectAll;
        private Jalterex.Windows.Forms.CheckedComboBox warningCheckedComboBox;
        private System.Windows.Forms.Label warningTypeLabel;

        public QueryPanelWithWarningType()
        {
            
            InitializeComponent();

            // Both flags are set after InitializeComponent and mark the panel as needing query
            // data and initial query data, which SetData expects as the OBJECT and INITQUERYDATA
            // tables.
            requireData = true;
            requireInitialQueryData = true;
        }

        public override void SetData(DataSet queryData)
        {
            this.QueryData = queryData;

            if ((queryData != null) && (queryData.Tables.Contains("OBJECT")))
            {
                DataView view = queryData.Tables["OBJECT"].DefaultView;

                view.Sort = "Number ASC";

                foreach (DataRowView row in view)
                {
                    // The cast needs the ObjectId column to hold an int; the item shows Number as
                    // its text and keeps the id as its value.
                    CCBoxItem item = new CCBoxItem(row["Number"].ToString(), (int)row["ObjectId"]);
                    this.objCheckedComboBox.Items.Add(item);
                }

                DataRow iqRow;

                // Find searches by primary key, so INITQUERYDATA must have one; the row keyed
                // ObjectId carries in Value the object to pre-check, and only the first item with
                // that id is checked.
                if ((queryData.Tables.Contains("INITQUERYDATA")) && ((iqRow = queryData.Tables["INITQUERYDATA"].Rows.Find("ObjectId")) != null))
                {
                    int objectId = (int)iqRow["Value"];
                    int index = 0;
                    foreach (CCBoxItem item in this.objCheckedComboBox.Items)
                    {
                        if (item.Value == objectId)
                        {
                            objCheckedComboBox.SetItemChecked(index, true);
                            break;
                        }
                        index++;
                    }
                }
            }

            List<CCBoxItem> allWarningTypes = new List<CCBoxItem>() {
                new CCBoxItem(Properties.Resources.WarningType_StopInsideGeozone, 8),
                new CCBoxItem(Properties.Resources.WarningType_StopOutsideGeozone, 7),
                new CCBoxItem(Properties.Resources.WarningType_Alarm, 9),
                new CCBoxItem(Properties.Resources.WarningType_Voltage, 10),
                new CCBoxItem(Properties.Resources.WarningType_DoorWhileMoving, 11),
                new CCBoxItem(Properties.Resources.WarningType_DoorWhileStanding, 12)
            };
            warningCheckedComboBox.Items.AddRange(allWarningTypes.ToArray());
            // Setting Checked fires the select-all handler only when the value changes, so all
            // items are also checked directly for the case where the box was already checked.
            warningTypeSelectAll.Checked = true;
            warningCheckedComboBox.SetAllItemChecked(true);
            

        }

        protected override void SetRequestParameters()
        {
            base.SetRequestParameters();
            List<IParameter> parameters = new List<IParameter>();

            int index=0;
            foreach (CCBoxItem item in objCheckedComboBox.CheckedItems)
            {
                // Names are numbered per box from zero in the order of CheckedItems, so two
                // checked objects give ObjectId0 and ObjectId1, and the warning types start again
                // at WarningType0.
                parameters.Add(new Parameter(string.Format("ObjectId{0}",index), typeof(int), ParameterType.ReportWithOneObject, item.Value));
                index++;
            }

            index = 0;
            foreach (CCBoxItem item in warningCheckedComboBox.CheckedItems)
            {
                parameters.Add(new Parameter(string.Format("WarningType{0}", index), typeof(int), ParameterType.ReportWithOneObject, item.Value));
                index++;
            }
            this.InsertOrUpdateRequestParameters(parameters);
        }

        private void warningTypeSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;

            if (checkBox!=null)
            {
                this.warningCheckedComboBox.SetAllItemChecked(checkBox.Checked);
            }
        }

        private void objSelectAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;

            if (checkBox != null)
            {
                this.objCheckedComboBox.SetAllItemChecked(checkBox.Checked);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelWithWarningType));
            this.objSelectAllCheckBox = new System.Windows.Forms.CheckBox();
            this.objCheckedComboBox = new Jalterex.Windows.Forms.CheckedComboBox();
            this.objectLabel = new System.Windows.Forms.Label();
            this.warningTypeSelectAll = new System.Windows.Forms.CheckBox();
            this.warningCheckedComboBox = new Jalterex.Windows.Forms.CheckedComboBox();
            this.warningTypeLabel = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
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
            // 
            // objSelectAllCheckBox
            // 
            resources.ApplyResources(this.objSelectAllCheckBox, "objSelectAllCheckBox");
            this.objSelectAllCheckBox.Name = "objSelectAllCheckBox";
            this.objSelectAllCheckBox.UseVisualStyleBackColor = true;
            this.objSelectAllCheckBox.CheckedChanged += new System.EventHandler(this.objSelectAllCheckBox_CheckedChanged);
            // 
            // objCheckedComboBox
            // 
            resources.ApplyResources(this.objCheckedComboBox, "objCheckedComboBox");
            this.objCheckedComboBox.CheckOnClick = true;
            this.objCheckedComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.objCheckedComboBox.DropDownHeight = 1;
            this.objCheckedComboBox.FormattingEnabled = true;
            this.objCheckedComboBox.Name = "objCheckedComboBox";
            this.objCheckedComboBox.ValueSeparator = ", ";
            // 
            // objectLabel
            // 
            resources.ApplyResources(this.objectLabel, "objectLabel");
            this.objectLabel.Name = "objectLabel";
            // 
            // warningTypeSelectAll
            // 
            resources.ApplyResources(this.warningTypeSelectAll, "warningTypeSelectAll");
            this.warningTypeSelectAll.Name = "warningTypeSelectAll";
            this.warningTypeSelectAll.UseVisualStyleBackColor = true;
            this.warningTypeSelectAll.CheckedChanged += new System.EventHandler(this.warningTypeSelectAll_CheckedChanged);
            // 
            // warningCheckedComboBox
            // 
            resources.ApplyResources(this.warningCheckedComboBox, "warningCheckedComboBox");
            this.warningCheckedComboBox.CheckOnClick = true;
            this.warningCheckedComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.warningCheckedComboBox.DropDownHeight = 1;
            this.warningCheckedComboBox.FormattingEnabled = true;
            this.warningCheckedComboBox.Name = "warningCheckedComboBox";
            this.warningCheckedComboBox.ValueSeparator = ", ";
            // 
            // warningTypeLabel
            // 
            resources.ApplyResources(this.warningTypeLabel, "warningTypeLabel");
            this.warningTypeLabel.Name = "warningTypeLabel";
            // 
            // QueryPanelWithWarningType
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.warningTypeSelectAll);
            this.Controls.Add(this.warningCheckedComboBox);
            this.Controls.Add(this.warningTypeLabel);
            this.Controls.Add(this.objSelectAllCheckBox);
            this.Controls.Add(this.objCheckedComboBox);
            this.Controls.Add(this.objectLabel);
            this.Name = "QueryPanelWithWarningType";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.objectLabel, 0);
            this.Controls.SetChildIndex(this.objCheckedComboBox, 0);
            this.Controls.SetChildIndex(this.objSelectAllCheckBox, 0);
            this.Controls.SetChildIndex(this.warningTypeLabel, 0);
            this.Controls.SetChildIndex(this.warningCheckedComboBox, 0);
            this.Controls.SetChildIndex(this.warningTypeSelectAll, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
