/*
 * Provides a query panel for a driver report. The user sets a date range with hour-of-day bounds,
 * or picks a predefined range, and checks one or more drivers. The constructor fills the hour
 * lists and the template list, binds them to their combo boxes, caps both date pickers at the end
 * of today, and seeds the dates from the remembered report period. SetData binds the DRIVER table
 * to the checked driver editor and re-checks drivers listed in INITQUERYDATA. When a report runs,
 * SetRequestParameters sends DateFrom, DateTo and DriverId0..n, and SetReportDocumentFields writes
 * the same bounds and the weekday abbreviations into report formula fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Data;
using System.Linq;
using DevExpress.XtraEditors.Controls;

namespace Telleza.Reporting.Reports {
    public class QueryPanelTimeDrivers : QueryPanelBase {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox timeToComboBox;
        protected Label label2;
        protected Label label3;
        private ComboBox timeFromComboBox;
        protected DateTimePicker dateFrom;
        protected DateTimePicker dateTo;
        private ComboBox dateTimeTemplateComboBox;
        private Label objectLabel;
        private DevExpress.XtraEditors.CheckedComboBoxEdit objectsComboBox;
        
        /// <summary>
        /// Holds 24 start hours, with index equal to the hour (" 0:00" to "23:00"; "{0,2}" pads to
        /// width 2). SetStartDateTimeValues and SetDateTimeFrom depend on this when they set
        /// SelectedIndex from an hour.
        /// </summary>
        private readonly List<KeyValuePair<string, TimeSpan>> _timeFromList = new List<KeyValuePair<string, TimeSpan>>();
        /// <summary>
        /// Holds 24 end hours: index i is hour i+1 for indexes 0 to 22, and index 23 is 23:59:59 so
        /// the day can be closed without running into the next date. For example, index 13 is
        /// "14:00".
        /// </summary>
        private readonly List<KeyValuePair<string, TimeSpan>> _timeToList = new List<KeyValuePair<string, TimeSpan>>();

        /// <summary>
        /// The first entry, with value -1, is the manual-range item that date_ValueChanged selects.
        /// The enum ranges are appended after it.
        /// </summary>
        private readonly List<KeyValuePair<string, int>> _predefinedTime = new List<KeyValuePair<string, int>>() {
            new KeyValuePair<string, int>(Properties.Resources.SelectDateRange, -1)
        };

        public QueryPanelTimeDrivers() {
            InitializeComponent();

            if (_timeFromList.Count == 0) {
                for (int i = 0; i < 24; i++) {
                    _timeFromList.Add(new KeyValuePair<string, TimeSpan>(string.Format("{0,2}:00", i), new TimeSpan(i, 0, 0)));
                }
            }

            if (_timeToList.Count == 0) {
                for (int i = 1; i < 24; i++) {
                    _timeToList.Add(new KeyValuePair<string, TimeSpan>(string.Format("{0,2}:00", i), new TimeSpan(i, 0, 0)));
                }
                _timeToList.Add(new KeyValuePair<string, TimeSpan>("23:59", new TimeSpan(23, 59, 59)));
            }

            if (_predefinedTime.Count == 1) {
                // Each range's label is the resource string named after the enum member. If that
                // string is missing or empty, the member name itself is used.
                foreach (var value in Enum.GetValues(typeof(Telleza.Common.PredefinedTimeRange))) {
                    var key = value.ToString();
                    var localizedValue = Properties.Resources.ResourceManager.GetString(key);
                    if (string.IsNullOrEmpty(localizedValue)) {
                        localizedValue = key;
                    }
                    _predefinedTime.Add(new KeyValuePair<string, int>(localizedValue, (int) value));
                }
            }

            //сьогоднішня дата без залишку
            var today = DateTime.Now;
            // Gives the end of today. For example, at 10:15 it yields 23:59:59 the same day, so
            // either picker can reach today but not tomorrow.
            var max = today.Date.AddDays(1).AddSeconds(-1);
            dateFrom.MaxDate = max; // Можна побачити звіти на сьогодні
            dateTo.MaxDate = max; // Можна побачити звіти на сьогодні

            //predefined
            dateTimeTemplateComboBox.DisplayMember = "Key";
            dateTimeTemplateComboBox.ValueMember = "Value";
            dateTimeTemplateComboBox.DataSource = _predefinedTime;
            
            timeFromComboBox.DisplayMember = "Key";
            timeFromComboBox.ValueMember = "Value";
            timeFromComboBox.DataSource = _timeFromList.ToArray();

            timeToComboBox.DisplayMember = "Key";
            timeToComboBox.ValueMember = "Value";
            timeToComboBox.DataSource = _timeToList.ToArray();

            requireData = true;
            requireInitialQueryData = true;

            objectsComboBox.EditValueChanged += objectsComboBox_EditValueChanged;
            InitData();
        }

        void objectsComboBox_EditValueChanged(object sender, EventArgs e) {
            // The panel is Ready only while the editor's value text is non-empty, that is, while
            // some driver is checked. Otherwise it is Error.
            ReportState = string.IsNullOrEmpty(objectsComboBox.EditValue.ToString()) ? ReportState.Error : ReportState.Ready;
        }


        private void InitData() {
            SetStartDateTimeValues();
        }

        public override void SetData(DataSet queryDatas) {
            List<NamedValue<string, int>> objectList;
            
            QueryData = queryDatas;

            if (QueryData == null || !QueryData.Tables.Contains("DRIVER")) {
                return;
            }

            // Builds one entry per DRIVER row from Name and DriverId and sorts the entries by
            // name. Distinct then drops duplicates as NamedValue equality defines them.
            objectList = (from x in QueryData.Tables["DRIVER"].AsEnumerable()
                          select new NamedValue<string, int>(x.Field<string>("Name"), x.Field<int>("DriverId"))).OrderBy(d => d.Name).Distinct().ToList();

            objectsComboBox.Properties.DisplayMember = "Name";
            objectsComboBox.Properties.ValueMember = "Value";
            objectsComboBox.Properties.DataSource = objectList;

            // DataTableCollection returns null for a missing name, so a result set without
            // INITQUERYDATA keeps only the driver list and checks nothing.
            var data = QueryData.Tables["INITQUERYDATA"];
            if (data == null) {
                return;
            }

            // Rows whose first column starts with "DriverId" (for example "DriverId0",
            // "DriverId1") carry a driver id in column 1. The matching editor items are checked
            // below.
            var objects = data.Rows.Cast<DataRow>().Where(r => r[0].ToString().StartsWith("DriverId")).Select(n => n[1]).ToList();

            if (objects.Count <= 0) {
                return;
            }

            if (objects.Count > 0) {
                foreach (var item in objectsComboBox.Properties.GetItems().Cast<CheckedListBoxItem>().Where(item => objects.Contains(item.Value))) {
                    item.CheckState = CheckState.Checked;
                }
            }


        }

        /// <summary>
        /// Each block sits in its own try, so a missing formula field or an unselected hour skips
        /// only that block and the later ones still run.
        /// </summary>
        protected override void SetReportDocumentFields() {
            base.SetReportDocumentFields();

            TimeSpan timeFrom;

            // Set From DateTime
            try {
                timeFrom = (TimeSpan) timeFromComboBox.SelectedValue;
                // Invariant culture keeps the numbers free of locale formatting. The text becomes
                // a report formula such as DateTime(y, m, d, 14, 0, 0) when "14:00" is picked.
                Report.ReportDocument.DataDefinition.FormulaFields["DateTimeFrom"].Text = 
                    string.Format(System.Globalization.CultureInfo.InvariantCulture, "DateTime({0}, {1}, {2}, {3}, {4}, {5})", 
                        dateFrom.Value.Year, dateFrom.Value.Month, dateFrom.Value.Day, timeFrom.Hours, timeFrom.Minutes, timeFrom.Seconds);
            } catch (Exception) {
                
            }

            // Set To DateTime
            TimeSpan timeTo;
            try {
                timeTo = (TimeSpan) timeToComboBox.SelectedValue;
                Report.ReportDocument.DataDefinition.FormulaFields["DateTimeTo"].Text =
                    string.Format(System.Globalization.CultureInfo.InvariantCulture, "DateTime({0}, {1}, {2}, {3}, {4}, {5})",
                        dateTo.Value.Year, dateTo.Value.Month, dateTo.Value.Day, timeTo.Hours, timeTo.Minutes, timeTo.Seconds);
            } catch (Exception) {
                
            }

            try {
                // Each abbreviation is wrapped in double quotes so the formula evaluates to a
                // string literal.
                Report.ReportDocument.DataDefinition.FormulaFields["SUNDAY_ABBR"].Text = string.Format("\"{0}\"", Properties.Resources.SUNDAY_ABBR);
                Report.ReportDocument.DataDefinition.FormulaFields["MONDAY_ABBR"].Text = string.Format("\"{0}\"", Properties.Resources.MONDAY_ABBR);
                Report.ReportDocument.DataDefinition.FormulaFields["TUESDAY_ABBR"].Text = string.Format("\"{0}\"", Properties.Resources.TUESDAY_ABBR);
                Report.ReportDocument.DataDefinition.FormulaFields["WEDNESDAY_ABBR"].Text = string.Format("\"{0}\"", Properties.Resources.WEDNESDAY_ABBR);
                Report.ReportDocument.DataDefinition.FormulaFields["THURSDAY_ABBR"].Text = string.Format("\"{0}\"", Properties.Resources.THURSDAY_ABBR);
                Report.ReportDocument.DataDefinition.FormulaFields["FRIDAY_ABBR"].Text = string.Format("\"{0}\"", Properties.Resources.FRIDAY_ABBR);
                Report.ReportDocument.DataDefinition.FormulaFields["SATURDAY_ABBR"].Text = string.Format("\"{0}\"", Properties.Resources.SATURDAY_ABBR);  
            } catch (Exception) {
            }
        }

        public override bool IsDateParametersOnAir() {
            return true;
        }

        protected override void SetRequestParameters() {
            List<Telleza.Common.IParameter> parameters;

            base.SetRequestParameters();
            // Each bound is the picker's date at midnight plus the chosen hour offset. For
            // example, "23:59" gives 23:59:59 on the end date.
            parameters = new List<Telleza.Common.IParameter>() {
                new Telleza.Common.Parameter("DateFrom", typeof(DateTime), Telleza.Common.ParameterType.Query, dateFrom.Value.Date.Add((TimeSpan)timeFromComboBox.SelectedValue)),
                new Telleza.Common.Parameter("DateTo", typeof(DateTime), Telleza.Common.ParameterType.Query, dateTo.Value.Date.Add((TimeSpan)timeToComboBox.SelectedValue))
            };

            if (objectsComboBox.EditValue != null) {
                var i = 0;
                // Checked drivers become DriverId0, DriverId1 and so on, in the order the editor
                // returns them. SetData reads back rows whose first column starts with that same
                // prefix.
                foreach (var driverId in objectsComboBox.Properties.Items.GetCheckedValues()) {
                    parameters.Add(new Telleza.Common.Parameter(string.Format("DriverId{0}", i++), typeof(int), Telleza.Common.ParameterType.Query, driverId));
                }
            }

            // The base class's InsertOrUpdateRequestParameters receives the whole list.
            InsertOrUpdateRequestParameters(parameters);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Встановити дату - час завдяки тимплейтам
        /// </summary>
        /// <param name="predefinedTimeRangeIndex"></param>
        private void SetPredefinedTimeRange(int predefinedTimeRangeIndex) {
            // Resets the dates and hour combos to their start values first. The switch then
            // overrides only the dates, and an unmatched value leaves the start values in place.
            SetStartDateTimeValues();

            DateTime date = DateTime.Today;

            switch (predefinedTimeRangeIndex) {
                case (int) Telleza.Common.PredefinedTimeRange.Today: {
                    this.dateFrom.Value = date;
                    this.dateTo.Value = date;
                    break;
                }
                case (int) Telleza.Common.PredefinedTimeRange.LastDateRange: {
                    dateFrom.Value = ReportManager.LastDateFrom;
                    dateTo.Value = ReportManager.LastDateTo;
                    break;
                }
                case (int) Telleza.Common.PredefinedTimeRange.ThisMonth: {
                    this.dateFrom.Value = Telleza.Common.DateTimeUtils.GetFirstDayOfMonth(date);
                    this.dateTo.Value = Telleza.Common.DateTimeUtils.GetLastDayOfMonth(date);
                    break;
                }
                case (int) Telleza.Common.PredefinedTimeRange.LastMonth: {
                    // AddMonths clamps the day, so the 31st becomes the last day of the previous
                    // month and the date still falls in that month.
                    date = date.AddMonths(-1);
                    this.dateFrom.Value = Telleza.Common.DateTimeUtils.GetFirstDayOfMonth(date);
                    this.dateTo.Value = Telleza.Common.DateTimeUtils.GetLastDayOfMonth(date);
                    break;
                }
                case (int) Telleza.Common.PredefinedTimeRange.Yesterday: {
                    this.dateFrom.Value = date.AddDays(-1);
                    this.dateTo.Value = date.AddDays(-1);
                    break;
                }
                case (int) Telleza.Common.PredefinedTimeRange.ThisWeek: {
                    this.dateFrom.Value = Telleza.Common.DateTimeUtils.GetFirstDayOfWeek(date);
                    this.dateTo.Value = Telleza.Common.DateTimeUtils.GetLastDayOfWeek(date);
                    break;
                }
                case (int) Telleza.Common.PredefinedTimeRange.LastWeek: {
                    // Stepping back seven days lands in the previous week, whose bounds come from
                    // the same helpers as ThisWeek.
                    date = date.AddDays(-7);
                    this.dateFrom.Value = Telleza.Common.DateTimeUtils.GetFirstDayOfWeek(date);
                    this.dateTo.Value = Telleza.Common.DateTimeUtils.GetLastDayOfWeek(date);
                    break;
                }
                default:
                    break;
            }
        }

        // ------------------------------------------------------------------------
        private void QueryPanelTimeDrivers_Load(object sender, EventArgs e) {
            // LastDateFrom equal to DateTime.MinValue means no period was stored, so Today is used
            // even when remembering is enabled.
            var predefIndex = (ReportManager.RememberLastReportPeriod && ReportManager.LastDateFrom != DateTime.MinValue)
                                  ? (int) Telleza.Common.PredefinedTimeRange.LastDateRange
                                  : (int) Telleza.Common.PredefinedTimeRange.Today;

            SetPredefinedTimeRange(predefIndex);
        }

        // ------------------------------------------------------------------------
        private void date_ValueChanged(object sender, EventArgs e) {
            // Any change to an hour combo, including one made in code, returns the template list
            // to its first entry, the manual-range item.
            dateTimeTemplateComboBox.SelectedIndex = 0;
        }

        // ------------------------------------------------------------------------
        public override void SetDateTimeFrom(DateTime fromValue) {
            // Adds one second before taking the date and the hour. For example, 13:59:59 becomes
            // 14:00 and selects index 14 ("14:00"), while 23:59:59 moves to the next date at index
            // 0. Minutes are dropped.
            dateFrom.Value = fromValue.AddSeconds(1).Date;
            timeFromComboBox.SelectedIndex = fromValue.AddSeconds(1).Hour;
        }

        // ------------------------------------------------------------------------
        protected void SetStartDateTimeValues() {
            // Uses the same condition as the Load handler, so both decide identically whether a
            // remembered period exists.
            var applyLastValues = ReportManager.RememberLastReportPeriod && ReportManager.LastDateFrom != DateTime.MinValue;

            // Дата
            dateFrom.Value = (applyLastValues ? ReportManager.LastDateFrom : DateTime.Now);
            dateTo.Value = (applyLastValues ? ReportManager.LastDateTo : DateTime.Now);

            // Час
            timeFromComboBox.SelectedIndex = applyLastValues ? ReportManager.LastDateFrom.Hour : 0;
            // Subtracts one second to map an end time onto the shifted list. For example, 14:00
            // becomes 13:59:59, giving index 13 ("14:00"). Without remembered values, indexes 0
            // and 23 span the full day from 0:00 to 23:59.
            timeToComboBox.SelectedIndex = applyLastValues ? ReportManager.LastDateTo.AddSeconds(-1).Hour : 23;
        }

        // ------------------------------------------------------------------------
        protected override void Dispose(bool disposing) {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in one table row. Texts and sizes come from resources, and groupBox1
        /// is inherited from the base class. Only the two hour combos raise date_ValueChanged. Load
        /// runs QueryPanelTimeDrivers_Load.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelTimeDrivers));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.timeToComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.timeFromComboBox = new System.Windows.Forms.ComboBox();
            this.dateFrom = new System.Windows.Forms.DateTimePicker();
            this.dateTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimeTemplateComboBox = new System.Windows.Forms.ComboBox();
            this.objectsComboBox = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.objectLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectsComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.timeToComboBox, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.timeFromComboBox, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateFrom, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateTo, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateTimeTemplateComboBox, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.objectsComboBox, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.objectLabel, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // timeToComboBox
            // 
            resources.ApplyResources(this.timeToComboBox, "timeToComboBox");
            this.timeToComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeToComboBox.FormattingEnabled = true;
            this.timeToComboBox.Name = "timeToComboBox";
            this.timeToComboBox.SelectedValueChanged += new System.EventHandler(this.date_ValueChanged);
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
            this.timeFromComboBox.SelectedValueChanged += new System.EventHandler(this.date_ValueChanged);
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
            // objectsComboBox
            // 
            resources.ApplyResources(this.objectsComboBox, "objectsComboBox");
            this.objectsComboBox.Name = "objectsComboBox";
            this.objectsComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("objectsComboBox.Properties.Buttons"))))});
            // 
            // objectLabel
            // 
            resources.ApplyResources(this.objectLabel, "objectLabel");
            this.objectLabel.Name = "objectLabel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // QueryPanelTimeDrivers
            // 
            this.MinimumSize = new System.Drawing.Size(780, 55);
            this.Name = "QueryPanelTimeDrivers";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.QueryPanelTimeDrivers_Load);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectsComboBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
