using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Telleza.Common;
using Telleza.Reporting.Reports.Properties;
using System.Data;

namespace Telleza.Reporting.Reports
{
	partial class QueryPanelWithDate
	{
        private void InitializeComponent()
        {
            ReportManager.RememberLastReportPeriod = false;

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelWithDate));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.timeToComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.objectComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.timeFromComboBox = new System.Windows.Forms.ComboBox();
            this.dateFrom = new System.Windows.Forms.DateTimePicker();
            this.dateTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimeTemplateComboBox = new System.Windows.Forms.ComboBox();
            this.includeDailyCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.includeDailyCheckBox);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.timeToComboBox, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.objectComboBox, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.timeFromComboBox, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateFrom, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateTo, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateTimeTemplateComboBox, 6, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // timeToComboBox
            // 
            resources.ApplyResources(this.timeToComboBox, "timeToComboBox");
            this.timeToComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeToComboBox.FormattingEnabled = true;
            this.timeToComboBox.Name = "timeToComboBox";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // objectComboBox
            // 
            resources.ApplyResources(this.objectComboBox, "objectComboBox");
            this.objectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.objectComboBox.FormattingEnabled = true;
            this.objectComboBox.Name = "objectComboBox";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // timeFromComboBox
            // 
            resources.ApplyResources(this.timeFromComboBox, "timeFromComboBox");
            this.timeFromComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeFromComboBox.FormattingEnabled = true;
            this.timeFromComboBox.Name = "timeFromComboBox";
            // 
            // dateFrom
            // 
            resources.ApplyResources(this.dateFrom, "dateFrom");
            this.dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFrom.Name = "dateFrom";
            // 
            // dateTo
            // 
            resources.ApplyResources(this.dateTo, "dateTo");
            this.dateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTo.Name = "dateTo";
            // 
            // dateTimeTemplateComboBox
            // 
            resources.ApplyResources(this.dateTimeTemplateComboBox, "dateTimeTemplateComboBox");
            this.dateTimeTemplateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dateTimeTemplateComboBox.FormattingEnabled = true;
            this.dateTimeTemplateComboBox.Name = "dateTimeTemplateComboBox";
            // 
            // includeDailyCheckBox
            // 
            resources.ApplyResources(this.includeDailyCheckBox, "includeDailyCheckBox");
            this.includeDailyCheckBox.Name = "includeDailyCheckBox";
            this.includeDailyCheckBox.UseVisualStyleBackColor = true;
            // 
            // QueryPanelWithDate
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "QueryPanelWithDate";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        public QueryPanelWithDate()
        {
            InitializeComponent();

            // initialize time combos data
            if (timeFromList == null)
            {
                timeFromList = new List<KeyValuePair<string, TimeSpan>>();
                for (int i = 0; i < 24; i++)
                {
                    timeFromList.Add(new KeyValuePair<string, TimeSpan>(String.Format("{0,2}:00", i), new TimeSpan(i, 0, 0)));
                }
            }

            if (timeToList == null)
            {
                timeToList = new List<KeyValuePair<string, TimeSpan>>();
                for (int i = 1; i < 24; i++)
                {
                    timeToList.Add(new KeyValuePair<string, TimeSpan>(String.Format("{0,2}:00", i), new TimeSpan(i, 0, 0)));
                }
                timeToList.Add(new KeyValuePair<string, TimeSpan>("23:59", new TimeSpan(23, 59, 59)));
            }

            if (predefinedTime == null)
            {
                predefinedTime = new List<KeyValuePair<string, int>>();
                predefinedTime.Add(new KeyValuePair<string, int>(Resources.SelectDateRange, -1));

                foreach (PredefinedTimeRange suit in Enum.GetValues(typeof(PredefinedTimeRange)))
                {
                    string s = suit.ToString(); ;
                    string value = Resources.ResourceManager.GetString(s);
                    if (String.IsNullOrEmpty(value))
                        value = s;

                    predefinedTime.Add(new KeyValuePair<string, int>(value, (int)suit));
                }
            }

            timeFromComboBox.DisplayMember = "Key";
            timeFromComboBox.ValueMember = "Value";
            timeFromComboBox.DataSource = timeFromList.ToArray();

            timeToComboBox.DisplayMember = "Key";
            timeToComboBox.ValueMember = "Value";
            timeToComboBox.DataSource = timeToList.ToArray();

            timeToComboBox.SelectedIndex = 23;

            dateTimeTemplateComboBox.DisplayMember = "Key";
            dateTimeTemplateComboBox.ValueMember = "Value";
            dateTimeTemplateComboBox.DataSource = predefinedTime;

            includeDailyCheckBox.Checked = false;

            requireData = true;
            requireInitialQueryData = true; // if initial query fails, user cannot build query.

            initData();
        }

        void initData()
        {
            dateFrom.Value = DateTime.Now;
            dateTo.Value = DateTime.Now;
        }

        public override void SetData(DataSet queryData)
        {
            QueryData = queryData;

            if (queryData != null)
            {
                if (queryData.Tables.Contains("OBJECT"))
                {
                    queryData.Tables["OBJECT"].DefaultView.Sort = "Number";

                    objectComboBox.DataSource = GetObjectList(queryData.Tables["OBJECT"].DefaultView.ToTable());
                    objectComboBox.DisplayMember = "Key";
                    objectComboBox.ValueMember = "Value";
                }

                objectComboBox.SelectedValue = -1;

                switch (this.Report.ReportDescription.ReportId)
                {
                    case "REPORT.DIN2WORKTIMEDAILY":
                        if (queryData.Tables.Contains("OBJECT") && queryData.Tables["OBJECT"].Columns.Contains("DIN2Name"))
                        {
                            string oName = string.Empty;

                            foreach (DataRow r in queryData.Tables["OBJECT"].Rows)
                            {
                                if (r["DIN2Name"] != DBNull.Value)
                                {
                                    string din2Name = (string)r["DIN2Name"];

                                    if (!string.IsNullOrEmpty(din2Name) && !oName.Contains(din2Name))
                                    {
                                        oName += din2Name + ", ";
                                    }
                                }
                            }

                            if (oName.Length > 1)
                            {
                                oName = oName.Remove(oName.Length - 2, 2);

                                CrystalDecisions.CrystalReports.Engine.TextObject reportHeader = Report.ReportDocument.ReportDefinition.ReportObjects["ReportNameHeader"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                                if (reportHeader != null)
                                    reportHeader.Text += String.Format(" - {0}", oName);

                                CrystalDecisions.CrystalReports.Engine.TextObject offField = Report.ReportDocument.ReportDefinition.ReportObjects["Din2OffHeader"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                                offField.Text = offField.Text.Replace("DIN2", oName + "-");

                                CrystalDecisions.CrystalReports.Engine.TextObject onField = Report.ReportDocument.ReportDefinition.ReportObjects["Din2OnHeader"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                                onField.Text = onField.Text.Replace("DIN2", oName + "-");
                            }
                        }
                        break;
                    case "REPORT.DIN2WORKTIMEGEO":
                        {
                            string oName = string.Empty;

                            foreach (DataRow r in queryData.Tables["OBJECT"].Rows)
                            {
                                if (r["DIN2Name"] != DBNull.Value)
                                {
                                    string din2Name = (string)r["DIN2Name"];

                                    if (!string.IsNullOrEmpty(din2Name) && !oName.Contains(din2Name))
                                    {
                                        oName += din2Name + ", ";
                                    }
                                }
                            }

                            if (oName.Length > 1)
                            {
                                oName = oName.Remove(oName.Length - 2, 2);

                                CrystalDecisions.CrystalReports.Engine.TextObject offField = Report.ReportDocument.ReportDefinition.ReportObjects["DIN2StatusHeader"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                                offField.Text = oName;
                            }
                        }
                        break;
                    case "REPORT.ROUTEBYOBJECT":
                        includeDailyCheckBox.Visible = false;
                        break;
                }
            }
        }

        protected override void SetRequestParameters()
        {
            base.SetRequestParameters();

            List<IParameter> parameters = new List<IParameter>() { 
                new Parameter("DateFrom", typeof(DateTime), ParameterType.Value, dateFrom.Value.Date),
                new Parameter("DateTo", typeof(DateTime), ParameterType.Value, dateTo.Value.Date.Add(new TimeSpan(23, 59, 59)))
            };

            if (objectComboBox.SelectedValue != null)
            {
                if ((int)objectComboBox.SelectedValue != -1)
                    parameters.Add(new Parameter("ObjectId", typeof(int), ParameterType.Value, objectComboBox.SelectedValue));
            }

            InsertOrUpdateRequestParameters(parameters);
        }

        private static KeyValuePair<string, int>[] GetObjectList(DataTable objectTable)
        {
            List<KeyValuePair<string, int>> objectList = new List<KeyValuePair<string, int>>();

            objectList.Add(new KeyValuePair<string, int>(Resources.SelectAllObjects, -1));

            foreach (DataRow objectDataRow in objectTable.Rows)
            {
                string comment = (objectDataRow["Comment"] == DBNull.Value) ? string.Empty : (string)objectDataRow["Comment"];
                if (string.IsNullOrEmpty(comment))
                {
                    objectList.Add(new KeyValuePair<string, int>(objectDataRow["Number"].ToString(), (int)objectDataRow["ObjectId"]));
                }
                else
                {
                    comment = (comment.Length > 15) ? comment.Remove(13, comment.Length - 16) + "..." : comment;
                    objectList.Add(new KeyValuePair<string, int>(String.Format("{0}   ({1})", objectDataRow["Number"].ToString(), comment), (int)objectDataRow["ObjectId"]));
                }
            }

            return objectList.ToArray();
        }

        void dateTimeTemplateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var control = sender as ComboBox;

            if (control != null)
            {
                if (control.SelectedIndex > 0)
                    SetPredefinedTimeRange((int)control.SelectedValue);
            }
        }

        private void SetPredefinedTimeRange(int predefinedTimeRangeIndex)
        {
            timeFromComboBox.SelectedIndex = 0;
            timeToComboBox.SelectedIndex = 23;

            DateTime now = DateTime.Today;

            switch (predefinedTimeRangeIndex)
            {
                case (int)PredefinedTimeRange.Today:
                    dateFrom.Value = now;
                    dateTo.Value = now;
                    break;
                case (int)PredefinedTimeRange.Yesterday:
                    dateFrom.Value = now.AddDays(-1);
                    dateTo.Value = now.AddDays(-1);
                    break;
                case (int)PredefinedTimeRange.ThisWeek:
                    dateFrom.Value = DateTimeUtils.GetFirstDayOfWeek(now);
                    dateTo.Value = DateTimeUtils.GetLastDayOfWeek(now);
                    break;
                case (int)PredefinedTimeRange.LastWeek:
                    now = now.AddDays(-7);
                    dateFrom.Value = DateTimeUtils.GetFirstDayOfWeek(now);
                    dateTo.Value = DateTimeUtils.GetLastDayOfWeek(now);
                    break;
                case (int)PredefinedTimeRange.ThisMonth:
                    dateFrom.Value = DateTimeUtils.GetFirstDayOfMonth(now);
                    dateTo.Value = DateTimeUtils.GetLastDayOfMonth(now);
                    break;
                case (int)PredefinedTimeRange.LastMonth:
                    now = now.AddMonths(-1);
                    dateFrom.Value = DateTimeUtils.GetFirstDayOfMonth(now);
                    dateTo.Value = DateTimeUtils.GetLastDayOfMonth(now);
                    break;
            }
        }

        protected override void SetReportDocumentFields()
        {
            base.SetReportDocumentFields();

            try
            {
                TimeSpan timeFrom = (TimeSpan)timeFromComboBox.SelectedValue;
                Report.ReportDocument.DataDefinition.FormulaFields["DateTimeFrom"].Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "DateTime({0}, {1}, {2}, {3}, {4}, {5})", new object[] { dateFrom.Value.Year, dateFrom.Value.Month, dateFrom.Value.Day, timeFrom.Hours, timeFrom.Minutes, timeFrom.Seconds });

                TimeSpan timeTo = (TimeSpan)timeToComboBox.SelectedValue;
                Report.ReportDocument.DataDefinition.FormulaFields["DateTimeTo"].Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "DateTime({0}, {1}, {2}, {3}, {4}, {5})", new object[] { dateTo.Value.Year, dateTo.Value.Month, dateTo.Value.Day, timeTo.Hours, timeTo.Minutes, timeTo.Seconds });
            }
            catch { }
        }

        public override bool IsDateParametersOnAir()
        {
            return true;
        }

        /// <summary>
        /// Set values to date from field
        /// </summary>
        public override void SetDateTimeFrom(DateTime fromValue)
        {
            // An end-of-day value such as 23:59:59 is the start of the next day.
            dateFrom.Value = fromValue.AddSeconds(1).Date;
        }

        /// <summary>
        /// Set values to date fields
        /// </summary>
        public override void SetDateTimeRange(DateTime fromValue, DateTime toValue)
        {
            dateFrom.Value = fromValue.Date;
            dateTo.Value = toValue.Date;
        }

        private void QueryPanelWithTime_Load(object sender, EventArgs e)
        {
            SetPredefinedTimeRange(0);
        }

        private void date_ValueChanged(object sender, EventArgs e)
        {
            dateTimeTemplateComboBox.SelectedIndex = 0;
        }
    }
}
