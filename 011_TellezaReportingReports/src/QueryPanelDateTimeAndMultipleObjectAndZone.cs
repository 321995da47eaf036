/*
 * Lets the user choose several objects and several zones within a time range. SetData fills the
 * object box from OBJECT in Number order and checks the item matching the INITQUERYDATA ObjectId.
 * It then fills the zone box from ZONE in Name order and checks every zone. SetRequestParameters
 * gathers ObjectId{n} and ZoneId{n} parameters into one list and sends them after the base
 * parameters. Two check boxes check or clear all objects or all zones, and the zone box starts
 * checked to match SetData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telleza.Common;
using Telleza.Reporting.Reports;

namespace Telleza.Reporting.Reports
{
	public class QueryPanelDateTimeAndMultipleObjectAndZone : QueryPanelWithTimeRange
	{

		#region Fields

        private System.ComponentModel.IContainer components;
        private Label objectLabel;
        private Label geozoneLabel;
        private Jalterex.Windows.Forms.CheckedComboBox objectCheckedComboBox;
        private Jalterex.Windows.Forms.CheckedComboBox zoneCheckedComboBox;
        private CheckBox allObjectCheckBox;
        private CheckBox allZoneCheckBox;

		#endregion

		#region Init

        public QueryPanelDateTimeAndMultipleObjectAndZone()
        {
            InitializeComponent();

            requireData = true;
            requireInitialQueryData = true;
        }

		#endregion

		#region Methods

        public override void SetData(DataSet queryData)
        {
            QueryData = queryData;

            // Returning here also skips the zone list, so zones load only when an OBJECT table is
            // present.
            if (queryData == null || !queryData.Tables.Contains("OBJECT"))
                return;

            //Sort by number
            var view = queryData.Tables["OBJECT"].DefaultView;
            // The loop below walks the sorted view, so object items are added in Number order.
            view.Sort = "Number";

            foreach (DataRowView dr in view)
            {
                // The unboxing cast requires ObjectId to hold an int; any other type or DBNull
                // throws.
                var item = new Jalterex.Windows.Forms.CCBoxItem(dr["Number"].ToString(), (int)dr["ObjectId"]);
                objectCheckedComboBox.Items.Add(item);
            }

            DataRow resRow;
            DataTable initDatas = queryData.Tables["INITQUERYDATA"];
			if (initDatas != null)
            {
                // Rows.Find searches by primary key, so INITQUERYDATA needs a primary key that can
                // hold "ObjectId".
                resRow = initDatas.Rows.Find("ObjectId");
                if (resRow != null)
                {
                    var value = (int) resRow["Value"];
                    // The counter i tracks the item's position for SetItemChecked, and only the
                    // first matching object is checked.
                    var i = 0;
                    foreach (Jalterex.Windows.Forms.CCBoxItem item in objectCheckedComboBox.Items)
                    {
                        if (item.Value == value)
                        {
                            objectCheckedComboBox.SetItemChecked(i,true);
                            break;
                        }
                        i++;
                    }
                }
            }

            //Zones
            var viewZones = queryData.Tables["ZONE"].DefaultView;
            // Unlike OBJECT, the ZONE table read just above is not checked with Contains first, so
            // it must exist whenever OBJECT does.
            viewZones.Sort = "Name";

            foreach (DataRowView dr in viewZones)
            {
                var item = new Jalterex.Windows.Forms.CCBoxItem(dr["Name"].ToString(), (int)dr["ZoneId"]);
                zoneCheckedComboBox.Items.Add(item);
            }

            // Every zone starts checked, which matches allZoneCheckBox starting in the checked
            // state.
            zoneCheckedComboBox.SetAllItemChecked(true);
        }

        protected override void SetRequestParameters()
        {
            base.SetRequestParameters();

            // Objects and zones are collected into one list so that a single insert call sends
            // both.
            var paremeters = new List<IParameter>();
            
            var i = 0;
            foreach (Jalterex.Windows.Forms.CCBoxItem item in objectCheckedComboBox.CheckedItems)
            {
                paremeters.Add(new Parameter(string.Format("ObjectId{0}", i), typeof(int), ParameterType.Parameter, item.Value));
                i++;
            }

            // Zones keep their own counter. For example, two objects and three zones give
            // ObjectId0, ObjectId1, ZoneId0, ZoneId1 and ZoneId2.
            var j = 0;
            foreach (Jalterex.Windows.Forms.CCBoxItem item in zoneCheckedComboBox.CheckedItems)
            {
                paremeters.Add(new Parameter(string.Format("ZoneId{0}", j), typeof(int), ParameterType.Parameter, item.Value));
                j++;
            }

            InsertOrUpdateRequestParameters(paremeters);
        }

		#endregion

		#region Handlers

        /// <summary>
        /// Wired to allObjectCheckBox; checks or clears every object item.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;

            if (cb != null)
                objectCheckedComboBox.SetAllItemChecked(cb.Checked);
        }

        /// <summary>
        /// Wired to allZoneCheckBox; checks or clears every zone item.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;

            if (cb != null)
                zoneCheckedComboBox.SetAllItemChecked(cb.Checked);
        }

		#endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelDateTimeAndMultipleObjectAndZone));
            this.objectLabel = new System.Windows.Forms.Label();
            this.geozoneLabel = new System.Windows.Forms.Label();
            this.objectCheckedComboBox = new Jalterex.Windows.Forms.CheckedComboBox();
            this.zoneCheckedComboBox = new Jalterex.Windows.Forms.CheckedComboBox();
            this.allObjectCheckBox = new System.Windows.Forms.CheckBox();
            this.allZoneCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            // 
            // objectLabel
            // 
            resources.ApplyResources(this.objectLabel, "objectLabel");
            this.objectLabel.Name = "objectLabel";
            // 
            // geozoneLabel
            // 
            resources.ApplyResources(this.geozoneLabel, "geozoneLabel");
            this.geozoneLabel.Name = "geozoneLabel";
            // 
            // objectCheckedComboBox
            // 
            resources.ApplyResources(this.objectCheckedComboBox, "objectCheckedComboBox");
            this.objectCheckedComboBox.CheckOnClick = true;
            this.objectCheckedComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.objectCheckedComboBox.DropDownHeight = 1;
            this.objectCheckedComboBox.FormattingEnabled = true;
            this.objectCheckedComboBox.Name = "objectCheckedComboBox";
            this.objectCheckedComboBox.ValueSeparator = ", ";
            // 
            // zoneCheckedComboBox
            // 
            resources.ApplyResources(this.zoneCheckedComboBox, "zoneCheckedComboBox");
            this.zoneCheckedComboBox.CheckOnClick = true;
            this.zoneCheckedComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.zoneCheckedComboBox.DropDownHeight = 1;
            this.zoneCheckedComboBox.FormattingEnabled = true;
            this.zoneCheckedComboBox.Name = "zoneCheckedComboBox";
            this.zoneCheckedComboBox.ValueSeparator = ", ";
            // 
            // allObjectCheckBox
            // 
            resources.ApplyResources(this.allObjectCheckBox, "allObjectCheckBox");
            this.allObjectCheckBox.Name = "allObjectCheckBox";
            this.allObjectCheckBox.UseVisualStyleBackColor = true;
            this.allObjectCheckBox.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // allZoneCheckBox
            // 
            resources.ApplyResources(this.allZoneCheckBox, "allZoneCheckBox");
            this.allZoneCheckBox.Checked = true;
            this.allZoneCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.allZoneCheckBox.Name = "allZoneCheckBox";
            this.allZoneCheckBox.UseVisualStyleBackColor = true;
            this.allZoneCheckBox.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // QueryPanelDateTimeAndMultipleObjectAndZone
            // 
            this.Controls.Add(this.allZoneCheckBox);
            this.Controls.Add(this.allObjectCheckBox);
            this.Controls.Add(this.zoneCheckedComboBox);
            this.Controls.Add(this.objectCheckedComboBox);
            this.Controls.Add(this.geozoneLabel);
            this.Controls.Add(this.objectLabel);
            this.MinimumSize = new System.Drawing.Size(830, 58);
            this.Name = "QueryPanelDateTimeAndMultipleObjectAndZone";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.objectLabel, 0);
            this.Controls.SetChildIndex(this.geozoneLabel, 0);
            this.Controls.SetChildIndex(this.objectCheckedComboBox, 0);
            this.Controls.SetChildIndex(this.zoneCheckedComboBox, 0);
            this.Controls.SetChildIndex(this.allObjectCheckBox, 0);
            this.Controls.SetChildIndex(this.allZoneCheckBox, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

    }
}
