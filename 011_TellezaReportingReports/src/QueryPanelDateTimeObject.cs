/*
 * Lets the user choose one object within a time range, and is the base of the sensor-temperature
 * panel. SetData binds the OBJECT table, sorted by Number, to a drop-down list and selects the
 * object named in INITQUERYDATA. SetRequestParameters adds the selected ObjectId after the base
 * parameters. SetReportDocumentFields writes the chosen object's number into the report's
 * ObjectNumber formula field.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telleza.Common;

namespace Telleza.Reporting.Reports
{
    public class QueryPanelDateTimeObject : QueryPanelWithTimeRange
    {

		#region Fields

        private System.ComponentModel.IContainer components;
        private Label label1;
        private ComboBox objectsComboBox;

		#endregion

        public QueryPanelDateTimeObject()
        {
            InitializeComponent();

            requireData = true;
            requireInitialQueryData = true;
        }

        public override void SetData(DataSet queryData)
        {
            QueryData = queryData;

            // Without a data set or an OBJECT table, the list stays unbound and nothing is
            // selected.
            if (queryData == null || !queryData.Tables.Contains("OBJECT"))
                return;

            //Sort by number
            queryData.Tables["OBJECT"].DefaultView.Sort = "Number";

            // Binding the sorted default view shows the objects in Number order, and it makes each
            // SelectedItem a DataRowView.
            objectsComboBox.DataSource = queryData.Tables["OBJECT"].DefaultView;
            objectsComboBox.DisplayMember = "Number";
            objectsComboBox.ValueMember = "ObjectID";

            DataRow resRow;
            DataTable initDatas = queryData.Tables["INITQUERYDATA"];
			if (initDatas != null)
            {
                // Rows.Find searches by primary key, so INITQUERYDATA needs a primary key that can
                // hold "ObjectId".
                resRow = initDatas.Rows.Find("ObjectId");
                if (resRow != null)
                    objectsComboBox.SelectedValue = (int) resRow["Value"];
            }
        }

        protected override void SetRequestParameters()
        {
            base.SetRequestParameters();

            // A SelectedIndex of -1 means nothing is selected, for example when the OBJECT table
            // is empty, and then no ObjectId parameter is sent.
            if (objectsComboBox.SelectedIndex > -1)
            {
                var parameter = new Parameter("ObjectId", typeof(int), ParameterType.Parameter, objectsComboBox.SelectedValue);
                InsertOrUpdateRequestParameter(parameter);
            }
        }

        protected override void SetReportDocumentFields()
        {
            base.SetReportDocumentFields();

            // Any failure here, such as no selected item or a missing ObjectNumber field, is
            // logged rather than thrown, so the method returns normally.
            try
            {
                // The number is wrapped in single quotes and formatted with the invariant culture,
                // so object number 12 becomes the formula text '12'.
                Report.ReportDocument.DataDefinition.FormulaFields[ "ObjectNumber" ].Text = string.Format(CultureInfo.InvariantCulture, "'{0}'", ((DataRowView) objectsComboBox.SelectedItem)[ "Number" ]);
            }
			catch (Exception e)
            {
                Logger.Error("SetReportDocumentFields FAILED", e);
            }
        }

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (QueryPanelDateTimeObject));
            this.label1 = new System.Windows.Forms.Label();
            this.objectsComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.timeTo, "timeTo");
            resources.ApplyResources(this.timeFrom, "timeFrom");
            resources.ApplyResources(this.label3, "label3");
            resources.ApplyResources(this.dateTo, "dateTo");
            resources.ApplyResources(this.dateFrom, "dateFrom");
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.objectsComboBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.SetChildIndex(this.label1, 0);
            this.groupBox1.Controls.SetChildIndex(this.label3, 0);
            this.groupBox1.Controls.SetChildIndex(this.objectsComboBox, 0);
            this.groupBox1.Controls.SetChildIndex(this.dateTo, 0);
            this.groupBox1.Controls.SetChildIndex(this.timeFrom, 0);
            this.groupBox1.Controls.SetChildIndex(this.dateFrom, 0);
            this.groupBox1.Controls.SetChildIndex(this.timeTo, 0);
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.objectsComboBox, "objectsComboBox");
            this.objectsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.objectsComboBox.FormattingEnabled = true;
            this.objectsComboBox.Name = "objectsComboBox";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(733, 41);
            this.Name = "QueryPanelDateTimeObject";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        } 

        #endregion

    }
}
