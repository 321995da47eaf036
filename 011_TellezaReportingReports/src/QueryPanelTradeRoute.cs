/*
 * Builds the query and the report formulas for a one-day trade route report, optionally narrowed
 * to one object. SetData fills the object list from the OBJECT table, sorted by Number, and
 * applies an initial ObjectId from INITQUERYDATA. GetQuery turns the chosen day into a range from
 * midnight to 23:59:59 and adds the selected object id. SetReportDocumentFields writes the same
 * range and the object's Number into Crystal Reports formula fields. The object checkbox enables
 * the combo box and decides whether an object is part of the query.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports
{
    public class QueryPanelTradeRoute : QueryPanel
    {
        #region Components

        private System.ComponentModel.IContainer components;
        protected Label label2;
        protected DateTimePicker dateFrom;
        protected CheckBox objectCheckBox;
        protected Label label1;
        protected ComboBox objectsComboBox;

        #endregion

        public QueryPanelTradeRoute()
        {
            InitializeComponent();
            requireData = true;
            requireInitialQueryData = true;
            // The designer starts the checkbox checked, so the combo box starts enabled.
            objectsComboBox.Enabled = objectCheckBox.Checked;
            initData();
        }

        /// <summary>
        /// Gets the query.
        /// </summary>
        /// <returns></returns>
        public override DataSet GetQuery()
        {
            // Starts from the base query and appends name and value rows to its Query table.
            Query = base.GetQuery();
            // Dates go out as local-time XML strings: for a chosen day D, DateFrom is D 00:00:00
            // and DateTo, from endOfDay(), is D 23:59:59.
            Query.Tables["Query"].Rows.Add("DateFrom", XmlConvert.ToString(dateFrom.Value.Date, XmlDateTimeSerializationMode.Local));
            Query.Tables["Query"].Rows.Add("DateTo", XmlConvert.ToString(endOfDay(), XmlDateTimeSerializationMode.Local));

            // ObjectId is left out when the checkbox is cleared or nothing is selected, as with an
            // empty list.
            if (objectCheckBox.Checked && objectsComboBox.SelectedValue != null)
                Query.Tables["Query"].Rows.Add("ObjectId", XmlConvert.ToString((int)objectsComboBox.SelectedValue));

            return Query;
        }

        public override void SetData(DataSet queryData)
        {
            QueryData = queryData;

            if (queryData != null)
            {
                //Nustatom reiksmes objektams
                int baseSupervisonGroup = 0;

                // The two format strings build the row filter Name =
                // 'RP_TRADEPOINT_BASESUPERVISORGROUP'.
                string s = "Name = '{0}'", n = "{0}_{1}", name = "RP_TRADEPOINT";
                DataSet daMission = Report.IReportDataSource.GetReportParameters(Report.ReportDescription.ReportId);
                DataView dv = new DataView(daMission.Tables["PARAMETER"]);
                dv.RowFilter = string.Format(CultureInfo.InvariantCulture, s, string.Format(CultureInfo.InvariantCulture, n, name, "BASESUPERVISORGROUP"));
                // A missing row or an unparsable value leaves the group id at 0.
                if (dv.Count > 0)
                    int.TryParse(dv[0]["ParamValue"].ToString(), out baseSupervisonGroup);

                if (queryData.Tables.Contains("OBJECT"))
                {
                    // Clone copies only the schema, so the rows can then be imported into empty
                    // tables of the same shape.
                    System.Data.DataTable baseSupervisorGroupObjects = queryData.Tables["OBJECT"].Clone();
                    System.Data.DataTable nonSupervisorGroupObjects = queryData.Tables["OBJECT"].Clone();

                    foreach (DataRow drObjects in queryData.Tables["OBJECT"].Rows)
                    {
                        bool isSupervisor = false;
                        DataRow[] gObjectDataRows = drObjects.GetChildRows("Object_GroupObject");
                        foreach (DataRow drGroupObject in gObjectDataRows)
                        {
                            if ((int)drGroupObject["GroupId"] == baseSupervisonGroup) 
                                isSupervisor = true;
                        }
                        if (isSupervisor)
                        {
                            baseSupervisorGroupObjects.ImportRow(drObjects);
                            nonSupervisorGroupObjects.ImportRow(drObjects);
                        }
                        else
                            baseSupervisorGroupObjects.ImportRow(drObjects);
                    }

                    // Sorting the default view orders the drop-down by Number, and the combo box
                    // shows Number while returning ObjectID as SelectedValue.
                    baseSupervisorGroupObjects.DefaultView.Sort = "Number";

                    objectsComboBox.DataSource = baseSupervisorGroupObjects.DefaultView;
                    objectsComboBox.DisplayMember = "Number";
                    objectsComboBox.ValueMember = "ObjectID";
                }

                DataTable initQueryDataTable = queryData.Tables["INITQUERYDATA"];
                // Rows.Find below searches by the key ObjectId and throws if the table has no
                // primary key.
                if (initQueryDataTable != null)
                {
                    //Objektas
                    DataRow rowObject = initQueryDataTable.Rows.Find("ObjectId");
                    if (rowObject != null)
                    {
                        // An initial id that is not in the list leaves no selection, so the first
                        // entry is chosen instead when the list has any entries.
                        objectsComboBox.SelectedValue = (int)rowObject["Value"];
                        if (objectsComboBox.SelectedIndex < 0 && objectsComboBox.Items.Count > 0)
                            objectsComboBox.SelectedIndex = 0;
                    }
                }

                
            }
        }

        /// <summary>
        /// Sets the Crystal formula texts: DateTimeFrom as DateTime(y, m, d, 0, 0, 0) for the
        /// chosen day, DateTimeTo as the same day at 23:59:59, and ObjectNumber as the quoted
        /// Number, or '' when the checkbox is cleared.
        /// </summary>
        protected override void SetReportDocumentFields()
        {
            base.SetReportDocumentFields();
            // Any exception, such as a missing formula field or a null SelectedItem while the
            // checkbox is checked, stops the later assignments and is dropped here.
            try
            {
                FormulaFieldDefinition ffd1 = Report.ReportDocument.DataDefinition.FormulaFields["DateTimeFrom"];
                ffd1.Text = string.Format(CultureInfo.InvariantCulture, "DateTime({0}, {1}, {2}, {3}, {4}, {5})", dateFrom.Value.Year, dateFrom.Value.Month, dateFrom.Value.Day, 0, 0, 0);


                // endOfDay() is called again for each part, and each call reads the picker's
                // current value.
                Report.ReportDocument.DataDefinition.FormulaFields["DateTimeTo"].Text = string.Format(CultureInfo.InvariantCulture, "DateTime({0}, {1}, {2}, {3}, {4}, {5})", endOfDay().Year, endOfDay().Month, endOfDay().Day, endOfDay().Hour, endOfDay().Minute, endOfDay().Second);

                Report.ReportDocument.DataDefinition.FormulaFields["ObjectNumber"].Text = string.Format(CultureInfo.InvariantCulture, "'{0}'", objectCheckBox.Checked ? ((DataRowView)objectsComboBox.SelectedItem)["Number"] : string.Empty);
            }
            catch
            { }

        }


        /// <summary>
        /// Sets the date to today again when the panel loads, after the constructor already did so.
        /// </summary>
        private void QueryPanelTradeRoute_Load(object sender, EventArgs e)
        {
            initData();
        }

        /// <summary>
        /// Nustatom datas pagal nutylėjimą
        /// </summary>
        private void initData()
        {
            dateFrom.Value = DateTime.Now.Date;
        }

        /// <summary>
        /// Goes one second back from the next midnight, so day D gives D 23:59:59, the last whole
        /// second of D.
        /// </summary>
        private DateTime endOfDay()
        {
            return dateFrom.Value.Date.AddDays(1).AddSeconds(-1);
        }

        private void objectCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is also read directly by GetQuery and SetReportDocumentFields, so
            // disabling the combo box alone does not drop the object.
            objectsComboBox.Enabled = objectCheckBox.Checked;
        }

        #region Designer code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelTradeRoute));
            this.label2 = new System.Windows.Forms.Label();
            this.dateFrom = new System.Windows.Forms.DateTimePicker();
            this.objectCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.objectsComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.objectCheckBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.objectsComboBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dateFrom);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // dateFrom
            // 
            this.dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dateFrom, "dateFrom");
            this.dateFrom.Name = "dateFrom";
            // 
            // objectCheckBox
            // 
            resources.ApplyResources(this.objectCheckBox, "objectCheckBox");
            this.objectCheckBox.Checked = true;
            this.objectCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.objectCheckBox.Name = "objectCheckBox";
            this.objectCheckBox.UseVisualStyleBackColor = true;
            this.objectCheckBox.CheckedChanged += new System.EventHandler(this.objectCheckBox_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // objectsComboBox
            // 
            resources.ApplyResources(this.objectsComboBox, "objectsComboBox");
            this.objectsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.objectsComboBox.FormattingEnabled = true;
            this.objectsComboBox.Name = "objectsComboBox";
            // 
            // QueryPanelTradeRoute
            // 
            this.Name = "QueryPanelTradeRoute";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.QueryPanelTradeRoute_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
