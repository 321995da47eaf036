/*
 * A Windows Forms query panel that collects a date range, start and end hours, a preset period and
 * a multi-select of objects and groups for a Crystal Reports report. The constructor builds the
 * hour and period lists and binds them, and SetData fills the object and group checked combos from
 * the OBJECT and GROUP tables of the supplied DataSet. When the group drop-down closes, the
 * checked groups are turned into checked objects through the GROUPOBJECT table kept in QueryData.
 * SetRequestParameters sends whole-day DateFrom/DateTo values and one numbered ObjectId parameter
 * per checked object. SetReportDocumentFields writes date plus hour into the report's DateTimeFrom
 * and DateTimeTo formulas, and the selectingInProgress flag stops the object ItemCheck handler
 * from reacting to its own bulk check changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telleza.Common;
using Jalterex.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports
{
    public class QueryPanelWithDateAndGroup: QueryPanelBase
    {

        public QueryPanelWithDateAndGroup()
        {
            ReportManager.RememberLastReportPeriod = false;
            InitializeComponent();

            if (timeFromList == null)
            {
                timeFromList = new List<KeyValuePair<string, TimeSpan>>();
                for (int i = 0; i < 24; i++)
                {
                    // Adds 24 start hours, 0:00 through 23:00; the {0,2} format pads single digits
                    // to width two, so 5 becomes " 5:00".
                    timeFromList.Add(new KeyValuePair<string, TimeSpan>(String.Format("{0,2}:00", i), new TimeSpan(i, 0, 0)));
                }
            }

            if (timeToList == null)
            {
                timeToList = new List<KeyValuePair<string, TimeSpan>>();
                // End hours start at 1, giving 1:00 through 23:00 (23 entries), and the 23:59
                // entry at 23:59:59 makes 24, so index 23 is always the last second of the day.
                for (int i = 1; i < 24; i++)
                {
                    timeToList.Add(new KeyValuePair<string, TimeSpan>(String.Format("{0,2}:00", i), new TimeSpan(i, 0, 0)));
                }
                timeToList.Add(new KeyValuePair<string, TimeSpan>("23:59", new TimeSpan(23, 59, 59)));
            }

            if (predefinedTime == null)
            {
                predefinedTime = new List<KeyValuePair<string, int>>();
                // Index 0 is the "select range" placeholder with value -1;
                // dateTimeTemplateComboBox_SelectedIndexChanged acts only on indexes above 0.
                predefinedTime.Add(new KeyValuePair<string, int>(Resources.SelectDateRange, -1));
                foreach (Telleza.Common.PredefinedTimeRange period in Enum.GetValues(typeof(Telleza.Common.PredefinedTimeRange)))
                {
                    string periodName = period.ToString();
                    // The label is looked up in the resources by the enum member's name, and falls
                    // back to that name when no text is found.
                    string title = Resources.ResourceManager.GetString(periodName);
                    if (String.IsNullOrEmpty(title))
                        title = periodName;
                    predefinedTime.Add(new KeyValuePair<string, int>(title, (int)period));
                }

            }
            this.timeFromComboBox.DisplayMember = "Key";
            this.timeFromComboBox.ValueMember = "Value";
            this.timeFromComboBox.DataSource = timeFromList.ToArray();

            this.timeToComboBox.DisplayMember = "Key";
            this.timeToComboBox.ValueMember = "Value";
            this.timeToComboBox.DataSource = timeToList.ToArray();
            // Index 23 is the 23:59 entry, so the default end hour covers the whole day.
            this.timeToComboBox.SelectedIndex = 23;

            this.dateTimeTemplateComboBox.DisplayMember = "Key";
            this.dateTimeTemplateComboBox.ValueMember = "Value";
            this.dateTimeTemplateComboBox.DataSource = predefinedTime;

            requireData = true;
            requireInitialQueryData = true;
            initData();
        }

        private void initData()
        {
            this.dateFrom.Value = DateTime.Now;
            this.dateTo.Value = DateTime.Now;
        }

        public override void SetData(DataSet queryData)
        {
            // Kept so that groupComboBox_DropDownClosed can read the GROUPOBJECT table later.
            this.QueryData = queryData;            
            if (queryData != null)
            {
                if (queryData.Tables.Contains("OBJECT"))
                {
                    // Sorting by Number lists the objects in number order in the combo.
                    queryData.Tables["OBJECT"].DefaultView.Sort = "Number";
                    this.FillObjects(queryData.Tables["OBJECT"].DefaultView);
                }                
                this.objectComboBox.SelectedValue = -1;
                this.objectComboBox.Text = Resources.NotSelected;

                // With no GROUP table, or an empty one, the group combo is disabled and shows only
                // the placeholder text.
                if (queryData.Tables.Contains("GROUP") &&
                    queryData.Tables["GROUP"].Rows.Count > 0)
                {
                    this.FillGroups(queryData.Tables["GROUP"].DefaultView);
                }
                else
                {
                    this.groupComboBox.Enabled = false;
                }
                this.groupComboBox.SelectedValue = -1;
                this.groupComboBox.Text = Resources.NotSelected;
            }
        }

        protected override void SetRequestParameters()
        {
            // The base parameters are set first, then the date and object parameters are merged in
            // through InsertOrUpdateRequestParameters.
            base.SetRequestParameters();

            // Only the calendar day is sent here, and DateTo is pushed to 23:59:59 of its day so
            // the last day is fully included; the hour combos affect only the report formulas.
            List<IParameter> parameters = new List<IParameter>
                {
                    new Parameter("DateFrom", typeof(DateTime), ParameterType.Inclusive,
                    this.dateFrom.Value.Date),
                    new Parameter("DateTo", typeof(DateTime), ParameterType.Inclusive,
                    this.dateTo.Value.Date.Add(new TimeSpan(23, 59, 59)))
                };

            // The "all objects" entry (value -1) is skipped, and the counter moves only for real
            // objects: checked items -1, 7 and 9 give ObjectId0=7 and ObjectId1=9.
            if (this.objectComboBox.CheckedItems.Count > 0)
            {
                int i = 0;
                foreach (CCBoxItem item in this.objectComboBox.CheckedItems)
                {
                    if (item.Value != -1)
                    {                    
                        parameters.Add(new Parameter(String.Format("ObjectId{0}", i),
                            typeof(int), ParameterType.Inclusive, item.Value));
                        i++;
                    }
                }
            } else
            {
                // With nothing checked, a single ObjectId of -1 is sent.
                parameters.Add(new Parameter("ObjectId",
                            typeof(int), ParameterType.Inclusive, -1));
            }
            InsertOrUpdateRequestParameters(parameters);
        }

        private void FillObjects(DataView objectTableDv)
        {
            // The "all objects" entry must stay at index 0, because objectComboBox_ItemCheck
            // treats index 0 as the select-all switch.
            this.objectComboBox.Items.Add(new CCBoxItem(Resources.SelectAllObjects, -1));
            foreach (DataRowView rowView in objectTableDv)
            {
                // The cast needs the ObjectId column to hold Int32 values, otherwise it throws.
                CCBoxItem ccItem = new CCBoxItem(rowView["Number"].ToString(), (int)rowView["ObjectId"]);
                this.objectComboBox.Items.Add(ccItem);
            }
            this.objectComboBox.DisplayMember = "Key";
        }

        private void FillGroups(DataView groupTableDv)            
        {
            // Unlike objects, groups get no select-all entry.
            foreach (DataRowView rowView in groupTableDv)
            {
                CCBoxItem ccItem = new CCBoxItem(rowView["Name"].ToString(), (int)rowView["GroupId"]);
                this.groupComboBox.Items.Add(ccItem);
            }
            this.groupComboBox.DisplayMember = "Key";
        }

        private void dateTimeTemplateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            // Index 0 is the placeholder, so picking it leaves the current dates alone.
            if (cb != null && cb.SelectedIndex > 0)
            {
                int predefinedTimeRangeIndex = (int)cb.SelectedValue;

                SetPredefinedTimeRange(predefinedTimeRangeIndex);

            }
        }

        private void SetPredefinedTimeRange(int predefinedTimeRangeIndex)
        {
            // Each preset resets the hours to the full day (0:00 to 23:59) before setting the
            // dates.
            this.timeFromComboBox.SelectedIndex = 0;
            this.timeToComboBox.SelectedIndex = 23;
            DateTime today = DateTime.Today;
            switch ((PredefinedTimeRange)predefinedTimeRangeIndex)
            {
                case PredefinedTimeRange.Today:
                    this.dateFrom.Value = today;
                    this.dateTo.Value = today;
                    break;
                case PredefinedTimeRange.Yesterday:
                    this.dateFrom.Value = today.AddDays(-1);
                    this.dateTo.Value = today.AddDays(-1);
                    break;
                // The month is shifted back first and then its bounds are taken; from the 31st,
                // AddMonths(-1) lands on the last valid day of the month before, which is still
                // that month.
                case PredefinedTimeRange.PreviousMonth:
                    today = today.AddMonths(-1);
                    this.dateFrom.Value = DateTimeUtils.GetFirstDayOfMonth(today);
                    this.dateTo.Value = DateTimeUtils.GetLastDayOfMonth(today);
                    break;
                case PredefinedTimeRange.CurrentMonth:
                    this.dateFrom.Value = DateTimeUtils.GetFirstDayOfMonth(today);
                    this.dateTo.Value = DateTimeUtils.GetLastDayOfMonth(today);
                    break;
                // Going back seven days always lands in the previous week, whose bounds are then
                // taken.
                case PredefinedTimeRange.PreviousWeek:
                    today = today.AddDays(-7);
                    this.dateFrom.Value = DateTimeUtils.GetFirstDayOfWeek(today);
                    this.dateTo.Value = DateTimeUtils.GetLastDayOfWeek(today);
                    break;
                case PredefinedTimeRange.CurrentWeek:
                    this.dateFrom.Value = DateTimeUtils.GetFirstDayOfWeek(today);
                    this.dateTo.Value = DateTimeUtils.GetLastDayOfWeek(today);
                    break;
            }
        }

        private List<KeyValuePair<string, TimeSpan>> timeFromList;
        private List<KeyValuePair<string, TimeSpan>> timeToList;
        private List<KeyValuePair<string, int>> predefinedTime;

        protected override void SetReportDocumentFields()
        {
            // Any exception below, such as a missing formula field or a null SelectedValue, is
            // swallowed, so DateTimeFrom may already be set when DateTimeTo is not.
            base.SetReportDocumentFields();

            try
            {

                TimeSpan startTime = (TimeSpan)this.timeFromComboBox.SelectedValue;
                FormulaFieldDefinition dateFrom = Report.ReportDocument.DataDefinition.FormulaFields["DateTimeFrom"];
                // The invariant culture keeps the numbers free of locale formatting; a start day
                // with the 6:00 hour yields "DateTime(Y, M, D, 6, 0, 0)" in Crystal formula
                // syntax.
                dateFrom.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "DateTime({0}, {1}, {2}, {3}, {4}, {5})",
                    this.dateFrom.Value.Year, this.dateFrom.Value.Month, this.dateFrom.Value.Day,
                    startTime.Hours, startTime.Minutes, startTime.Seconds);                

                TimeSpan endTime = (TimeSpan)this.timeToComboBox.SelectedValue;                
                FormulaFieldDefinition dateTo = Report.ReportDocument.DataDefinition.FormulaFields["DateTimeTo"];
                // The 23:59 end entry writes 23, 59, 59, so the end formula reaches the last
                // second of the chosen day.
                dateTo.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "DateTime({0}, {1}, {2}, {3}, {4}, {5})",
                    this.dateTo.Value.Year, this.dateTo.Value.Month, this.dateTo.Value.Day,
                    endTime.Hours, endTime.Minutes, endTime.Seconds);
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
            // Time parts are dropped, and the hour combos keep their current selection.
            dateFrom.Value = fromValue.Date;
            dateTo.Value = toValue.Date;
        }

        private void QueryPanelWithTime_Load(object sender, EventArgs e)
        {
            // The panel opens on today, with hours for the full day.
            SetPredefinedTimeRange((int)PredefinedTimeRange.Today);            
        }

        private void date_ValueChanged(object sender, EventArgs e)
        {
            // A date edit resets the preset combo to the placeholder, which its selection handler
            // ignores.
            this.dateTimeTemplateComboBox.SelectedIndex = 0;
        }
                

        /// <summary>
        /// Set while the handler below changes checks itself, so the ItemCheck events raised by
        /// those changes fall through both branches.
        /// </summary>
        private bool selectingInProgress = false;
        private void objectComboBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // The combo text is saved here and restored at the end, so check changes made inside
            // this handler do not leave a rewritten display text.
            string text = this.objectComboBox.Text;
            // Toggling index 0 checks or unchecks every object and clears all groups, so a manual
            // object choice replaces any group-based choice.
            if (e.Index == 0 && !this.selectingInProgress)
            {
                this.selectingInProgress = true;
                this.groupComboBox.SetAllItemChecked(false);                
                if (e.NewValue == CheckState.Checked)
                {                    
                    this.objectComboBox.SetAllItemChecked(true);
                }
                else
                {
                    this.objectComboBox.SetAllItemChecked(false);
                }

                this.selectingInProgress = false;
            }
            else
                if (!this.selectingInProgress)
                {
                    this.selectingInProgress = true;
                    // Changing any single object unchecks the "all objects" entry, because the
                    // selection is no longer "all".
                    this.objectComboBox.SetItemChecked(0, false);
                    this.selectingInProgress = false;
                }
            this.objectComboBox.Text = text;
        }

        private void objectComboBox_DropDownClosed(object sender, EventArgs e)
        {
            // When every item is checked, the comma-joined text is cut to its first entry, the
            // "all objects" label, instead of listing each object.
            if (this.objectComboBox.CheckedItems.Count == this.objectComboBox.Items.Count)
            {
                this.objectComboBox.Text = this.objectComboBox.Text.Split(',')[0];
                return;
            }
            if (this.objectComboBox.CheckedItems.Count == 0)
            {
                this.objectComboBox.Text = Resources.NotSelected;
            }
        }

        private void groupComboBox_DropDownClosed(object sender, EventArgs e)
        {
            // Each object found in GROUPOBJECT starts as unchecked, and an object listed under
            // several groups is added once.
            Dictionary<int, bool> objectChecked = new Dictionary<int, bool>();
            DataView objectClassView = QueryData.Tables["GROUPOBJECT"].DefaultView;

            for (int i = 0; i < objectClassView.Count; i++)
            {
                int tmp = (int)objectClassView[i]["ObjectId"];
                if (!objectChecked.Keys.Contains(tmp))
                    objectChecked.Add((int)objectClassView[i]["ObjectId"], false);
            }
            foreach (CCBoxItem checkedElement in this.groupComboBox.CheckedItems)
            {
                // Each checked group filters the view to its rows and marks those objects; with
                // groups A{1,2} and B{3} and only A checked, objects 1 and 2 end up checked and 3
                // unchecked.
                objectClassView.RowFilter = String.Format("GroupId = {0}", checkedElement.Value);                                
                foreach (DataRowView element in objectClassView)
                {
                    objectChecked[(int)element["ObjectId"]] = true;
                }
            }

            for (int i = 0; i < this.objectComboBox.Items.Count; i++)
            {
                // Objects that appear in no group, and the -1 "all objects" entry, are not in the
                // map, so their check state stays as it is.
                int number = (this.objectComboBox.Items[i] as CCBoxItem).Value;
                if (objectChecked.Keys.Contains(number))
                    this.objectComboBox.SetItemChecked(i, objectChecked[number]);
            }
            if (this.groupComboBox.CheckedItems.Count == 0)
            {
                this.groupComboBox.Text = Resources.NotSelected;
            }
        }

        private void groupComboBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Any group change first clears all objects, so when the drop-down closes the object
            // checks are rebuilt from the groups alone.
            this.objectComboBox.SetAllItemChecked(false);
        }

        private void groupComboBox_TextChanged(object sender, EventArgs e)
        {
            // Keeps the placeholder text shown whenever no group is checked.
            if (this.groupComboBox.CheckedItems.Count == 0)
            {
                this.groupComboBox.Text = Resources.NotSelected;
            }
        }

        private void objectComboBox_TextChanged(object sender, EventArgs e)
        {
            // Keeps the placeholder text shown whenever no object is checked.
            if (this.objectComboBox.CheckedItems.Count == 0)
            {
                this.objectComboBox.Text = Resources.NotSelected;
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Jalterex.Windows.Forms.CheckedComboBox groupComboBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container's components are disposed here, and then the base class releases
            // its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Item 0 of this combo is the "all objects" entry with value -1; the rest hold ObjectId
        /// values.
        /// </summary>
        private CheckedComboBox objectComboBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox timeToComboBox;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox timeFromComboBox;
        /// <summary>
        /// Only the date part of this picker is used; the start hour comes from timeFromComboBox.
        /// </summary>
        protected System.Windows.Forms.DateTimePicker dateFrom;
        protected System.Windows.Forms.DateTimePicker dateTo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label objectLabel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label groupLabel;
        private ComboBox dateTimeTemplateComboBox;


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelWithDateAndGroup));
            this.timeToComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.timeFromComboBox = new System.Windows.Forms.ComboBox();
            this.dateFrom = new System.Windows.Forms.DateTimePicker();
            this.dateTo = new System.Windows.Forms.DateTimePicker();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.objectLabel = new System.Windows.Forms.Label();
            this.objectComboBox = new Jalterex.Windows.Forms.CheckedComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupLabel = new System.Windows.Forms.Label();
            this.groupComboBox = new Jalterex.Windows.Forms.CheckedComboBox();
            this.dateTimeTemplateComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.timeToComboBox, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 9, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.timeFromComboBox, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateFrom, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateTo, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateTimeTemplateComboBox, 6, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.objectLabel);
            this.panel1.Controls.Add(this.objectComboBox);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // objectLabel
            // 
            resources.ApplyResources(this.objectLabel, "objectLabel");
            this.objectLabel.Name = "objectLabel";
            // 
            // objectComboBox
            // 
            resources.ApplyResources(this.objectComboBox, "objectComboBox");
            this.objectComboBox.CheckOnClick = true;
            this.objectComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.objectComboBox.DropDownHeight = 1;
            this.objectComboBox.FormattingEnabled = true;
            this.objectComboBox.Name = "objectComboBox";
            this.objectComboBox.ValueSeparator = ", ";
            this.objectComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.objectComboBox_ItemCheck);
            this.objectComboBox.DropDownClosed += new System.EventHandler(this.objectComboBox_DropDownClosed);
            this.objectComboBox.TextChanged += new System.EventHandler(this.objectComboBox_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupLabel);
            this.panel2.Controls.Add(this.groupComboBox);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // groupLabel
            // 
            resources.ApplyResources(this.groupLabel, "groupLabel");
            this.groupLabel.Name = "groupLabel";
            // 
            // groupComboBox
            // 
            resources.ApplyResources(this.groupComboBox, "groupComboBox");
            this.groupComboBox.CheckOnClick = true;
            this.groupComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.groupComboBox.DropDownHeight = 1;
            this.groupComboBox.FormattingEnabled = true;
            this.groupComboBox.Name = "groupComboBox";
            this.groupComboBox.ValueSeparator = ", ";
            this.groupComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.groupComboBox_ItemCheck);
            this.groupComboBox.DropDownClosed += new System.EventHandler(this.groupComboBox_DropDownClosed);
            this.groupComboBox.TextChanged += new System.EventHandler(this.groupComboBox_TextChanged);
            // 
            // dateTimeTemplateComboBox
            // 
            resources.ApplyResources(this.dateTimeTemplateComboBox, "dateTimeTemplateComboBox");
            this.dateTimeTemplateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dateTimeTemplateComboBox.FormattingEnabled = true;
            this.dateTimeTemplateComboBox.Name = "dateTimeTemplateComboBox";
            // 
            // QueryPanelWithDateAndGroup
            // 
            this.Name = "QueryPanelWithDateAndGroup";
            resources.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
