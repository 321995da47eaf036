/*
 * Adds a multi-select driver list to the time-range panel. SetData binds the DRIVER table, sorted
 * by name, to a checked combo box, so it has to run before the list has anything to offer. It then
 * checks the drivers whose ids come from INITQUERYDATA rows whose first column starts with
 * "DriverId". SetRequestParameters turns each checked value into a numbered DriverId parameter
 * after the base parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Telleza.Common;
using Telleza.Reporting.Reports;

namespace Telleza.Reporting.Reports
{
	public class QueryPanelDateTimeAndMultipleDriver : QueryPanelWithTimeRange
	{

		#region Fields

        private System.ComponentModel.IContainer components;
        private Label objectLabel;
        private DevExpress.XtraEditors.CheckedComboBoxEdit objectsComboBox;

		#endregion

		#region Init

        public QueryPanelDateTimeAndMultipleDriver()
        {
            InitializeComponent();

            requireData = true;
            requireInitialQueryData = true;
        }

		#endregion

		#region Methods

        public override void SetData(DataSet queryDatas)
        {
            QueryData = queryDatas;

            // With no data set or no DRIVER table, the box gets no source and nothing is
            // pre-checked.
            if (QueryData == null || !QueryData.Tables.Contains("DRIVER")) return;

            var source = QueryData.Tables["DRIVER"].DefaultView;

            // Sorting the default view orders the drop-down items by driver name.
            source.Sort = "Name";

            objectsComboBox.Properties.DisplayMember = "Name";
            objectsComboBox.Properties.ValueMember = "DriverId";
            objectsComboBox.Properties.DataSource = source;

            // The table indexer returns null for a missing name, so without INITQUERYDATA every
            // driver stays unchecked.
            var initDatas = QueryData.Tables["INITQUERYDATA"];
            if (initDatas == null) return;

            // Each INITQUERYDATA row whose first column starts with "DriverId" (for example
            // DriverId0 or DriverId1) contributes the value in its second column.
            var objects = (from r in initDatas.Rows.Cast<DataRow>() where r[0].ToString().StartsWith("DriverId") select r[1]).ToList();

            if (objects.Count <= 0) return;
            // Contains compares the boxed values with Equals. An init value therefore checks an
            // item only when it has both the same type and the same value as that item's DriverId.
            var query = from i in objectsComboBox.Properties.GetItems().Cast<CheckedListBoxItem>()
                        where objects.Contains(i.Value)
                        select i;

            foreach (
                var item in query)
            {
                item.CheckState = CheckState.Checked;
            }
        }

        protected override void SetRequestParameters()
        {
            base.SetRequestParameters();

            // A null EditValue means nothing is checked, and then only the base parameters are
            // sent.
            if (objectsComboBox.EditValue == null) return;

            // Numbering starts at 0 on each call, so three checked drivers give DriverId0,
            // DriverId1 and DriverId2.
            var i = 0;
            foreach (var o in objectsComboBox.Properties.Items.GetCheckedValues())
            {
                var parameter = new Parameter(string.Format("DriverId{0}", i++), typeof(int), ParameterType.Parameter, o);
                InsertOrUpdateRequestParameter(parameter);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelDateTimeAndMultipleDriver));
            this.objectLabel = new System.Windows.Forms.Label();
            this.objectsComboBox = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectsComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.objectsComboBox);
            this.groupBox1.Controls.Add(this.objectLabel);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.SetChildIndex(this.label3, 0);
            this.groupBox1.Controls.SetChildIndex(this.dateTo, 0);
            this.groupBox1.Controls.SetChildIndex(this.timeFrom, 0);
            this.groupBox1.Controls.SetChildIndex(this.dateFrom, 0);
            this.groupBox1.Controls.SetChildIndex(this.timeTo, 0);
            this.groupBox1.Controls.SetChildIndex(this.objectLabel, 0);
            this.groupBox1.Controls.SetChildIndex(this.objectsComboBox, 0);
            // 
            // objectLabel
            // 
            resources.ApplyResources(this.objectLabel, "objectLabel");
            this.objectLabel.Name = "objectLabel";
            // 
            // objectsComboBox
            // 
            resources.ApplyResources(this.objectsComboBox, "objectsComboBox");
            this.objectsComboBox.Name = "objectsComboBox";
            this.objectsComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("objectsComboBox.Properties.Buttons"))))});
            // 
            // QueryPanelDateTimeAndMultipleDriver
            // 
            this.MinimumSize = new System.Drawing.Size(800, 44);
            this.Name = "QueryPanelDateTimeAndMultipleDriver";
            resources.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectsComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

		#endregion

    }
}
