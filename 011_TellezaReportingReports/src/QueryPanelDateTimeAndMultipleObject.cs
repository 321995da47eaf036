/*
 * Lets the user choose several objects within a time range. SetData fills a checked combo box with
 * one item per OBJECT row in Number order, showing the number and holding the ObjectId. It then
 * checks the item that matches the ObjectId value in INITQUERYDATA. SetRequestParameters emits one
 * ObjectId{n} parameter per checked item after the base parameters. The select-all check box
 * checks or clears every item at once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telleza.Common;
using Telleza.Reporting.Reports;

namespace Telleza.Reporting.Reports
{
	public class QueryPanelDateTimeAndMultipleObject : QueryPanelWithTimeRange
	{

		#region Fields

        private System.ComponentModel.IContainer components;
        private Label objectLabel;
        private Jalterex.Windows.Forms.CheckedComboBox objectCheckedComboBox;
        private CheckBox selectAllCheckBox;

		#endregion

		#region Init

        public QueryPanelDateTimeAndMultipleObject()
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

            // Without a data set or an OBJECT table, the combo box stays empty.
            if (queryData == null || !queryData.Tables.Contains("OBJECT"))
                return;

            //Sort by number
            var view = queryData.Tables["OBJECT"].DefaultView;
            // The loop below walks the sorted view, so items are added in Number order.
            view.Sort = "Number";

            foreach (DataRowView dr in view)
            {
                // The unboxing cast requires ObjectId to hold an int; any other type or DBNull
                // throws.
                var item = new Jalterex.Windows.Forms.CCBoxItem(dr["Number"].ToString(),(int) dr["ObjectId"]);
                objectCheckedComboBox.Items.Add(item);
            }

            DataRow resRow;
            DataTable initDatas = queryData.Tables["INITQUERYDATA"];
			if (initDatas != null)
            {
                // Rows.Find searches by primary key, so INITQUERYDATA needs a primary key that can
                // hold "ObjectId". Without one, Find throws MissingPrimaryKeyException.
                resRow = initDatas.Rows.Find("ObjectId");
                if (resRow != null)
                {
                    var value = (int) resRow["Value"];
                    // The counter i tracks the item's position for SetItemChecked, and only the
                    // first matching item is checked.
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
        }

        protected override void SetRequestParameters()
        {
            base.SetRequestParameters();

            // Checked items are numbered from 0, so two checked objects give ObjectId0 and
            // ObjectId1.
            var i = 0;
            foreach (Jalterex.Windows.Forms.CCBoxItem item in objectCheckedComboBox.CheckedItems)
            {
                var parameter = new Parameter(string.Format("ObjectId{0}", i), typeof(int), ParameterType.Parameter, item.Value);
                InsertOrUpdateRequestParameter(parameter);
                i++;
            }          
        }

		#endregion

		#region Handlers

        /// <summary>
        /// InitializeComponent wires this handler to selectAllCheckBox, which applies its checked
        /// state to every object item.
        /// </summary>
        private void selectAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;

            if (cb != null)
                objectCheckedComboBox.SetAllItemChecked(cb.Checked);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelDateTimeAndMultipleObject));
            this.objectLabel = new System.Windows.Forms.Label();
            this.objectCheckedComboBox = new Jalterex.Windows.Forms.CheckedComboBox();
            this.selectAllCheckBox = new System.Windows.Forms.CheckBox();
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
            this.groupBox1.Controls.Add(this.selectAllCheckBox);
            this.groupBox1.Controls.Add(this.objectCheckedComboBox);
            this.groupBox1.Controls.Add(this.objectLabel);
            this.groupBox1.Controls.SetChildIndex(this.label3, 0);
            this.groupBox1.Controls.SetChildIndex(this.dateTo, 0);
            this.groupBox1.Controls.SetChildIndex(this.timeFrom, 0);
            this.groupBox1.Controls.SetChildIndex(this.dateFrom, 0);
            this.groupBox1.Controls.SetChildIndex(this.timeTo, 0);
            this.groupBox1.Controls.SetChildIndex(this.objectLabel, 0);
            this.groupBox1.Controls.SetChildIndex(this.objectCheckedComboBox, 0);
            this.groupBox1.Controls.SetChildIndex(this.selectAllCheckBox, 0);
            // 
            // objectLabel
            // 
            resources.ApplyResources(this.objectLabel, "objectLabel");
            this.objectLabel.Name = "objectLabel";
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
            // selectAllCheckBox
            // 
            resources.ApplyResources(this.selectAllCheckBox, "selectAllCheckBox");
            this.selectAllCheckBox.Name = "selectAllCheckBox";
            this.selectAllCheckBox.UseVisualStyleBackColor = true;
            this.selectAllCheckBox.CheckedChanged += new System.EventHandler(this.selectAllCheckBox_CheckedChanged);
            // 
            // QueryPanelDateTimeAndMultipleObject
            // 
            resources.ApplyResources(this, "$this");
            this.MinimumSize = new System.Drawing.Size(800, 44);
            this.Name = "QueryPanelDateTimeAndMultipleObject";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

		#endregion

    }
}
