/*
 * A report query panel where the user picks a date range with hour-level start and end times, an
 * optional daily flag, and either units from a grouped tree or drivers from a checked list, which
 * are then turned into report request parameters. The constructor builds the hour lists and the
 * range-template list, binds them to the combo boxes and fills the range from the remembered
 * report period or today. The Load handler then applies the remembered interval or today. SetData
 * fills the unit tree and driver list from the query DataSet, and SetRequestParameters reads the
 * controls back into named parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports
{
    /// <summary>
    /// Construct object that allows to select period of time for the report
    /// </summary>
    public partial class QueryPanelWithTime : QueryPanelBase
    {
        /// <summary>
        /// Start hours 0:00 to 23:00, 24 entries, so a combo index equals the hour of its entry.
        /// </summary>
        private readonly List<KeyValuePair<string, TimeSpan>> _timeFromList;
        /// <summary>
        /// End hours 1:00 to 23:00 plus a final 23:59:59 entry, 24 entries, so index i means hour
        /// i+1 and index 23 means end of day.
        /// </summary>
        private readonly List<KeyValuePair<string, TimeSpan>> _timeToList;
        /// <summary>
        /// Range templates: a -1 "select range" entry at index 0, followed by one entry per
        /// PredefinedTimeRange value.
        /// </summary>
        private readonly List<KeyValuePair<string, int>> _predefinedTime;

        /// <summary>
        /// Constructor
        /// </summary>
        public QueryPanelWithTime()
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();

            if (_timeFromList == null)
            {
                _timeFromList = new List<KeyValuePair<string, TimeSpan>>();
                // The format pads the hour to two characters, e.g. hour 7 gives " 7:00".
                for (var hour = 0; hour < 24; hour++)
                    _timeFromList.Add(new KeyValuePair<string, TimeSpan>(string.Format("{0,2}:00", hour), new TimeSpan(hour, 0, 0)));
            }

            if (_timeToList == null)
            {
                _timeToList = new List<KeyValuePair<string, TimeSpan>>();
                for (int hour = 1; hour < 24; hour++)
                    _timeToList.Add(new KeyValuePair<string, TimeSpan>(string.Format("{0,2}:00", hour),
                        new TimeSpan(hour, 0, 0)));
                // The last entry is 23:59:59 rather than 24:00, so a range ending at index 23
                // stays within the selected day.
                _timeToList.Add(new KeyValuePair<string, TimeSpan>("23:59", new TimeSpan(23, 59, 59)));
            }

            if(_predefinedTime == null)
            {
                // Index 0 carries -1, which the template handler ignores.
                _predefinedTime = new List<KeyValuePair<string, int>> { new KeyValuePair<string, int>(Resources.SelectDateRange, -1) };
                foreach (PredefinedTimeRange val in Enum.GetValues(typeof(PredefinedTimeRange)))
                {
                    var resourceKey = val.ToString();
                    // The display text is looked up in the resources using the enum name as the
                    // key, and the name itself is used when no text is found.
                    var resourceValue = Resources.ResourceManager.GetString(resourceKey);
                    if (string.IsNullOrEmpty(resourceValue))
                        resourceValue = resourceKey;
                    _predefinedTime.Add(new KeyValuePair<string, int>(resourceValue, (int)val));
                }
            }

            // Set Dates
            var maxTime = DateTime.Now.Date.AddDays(1).AddSeconds(-1);

            // Both pickers stop at the last second of today, e.g. 23:59:59 on the current date, so
            // no future day can be chosen.
            dateFrom.MaxDate = maxTime;
            dateTo.MaxDate = maxTime;

            timeFromComboBox.DisplayMember = "Key";
            timeFromComboBox.ValueMember = "Value";
            // Key is shown and Value is returned by SelectedValue, so SetRequestParameters can
            // cast SelectedValue straight to TimeSpan.
            timeFromComboBox.DataSource = _timeFromList.ToArray();

            timeToComboBox.DisplayMember = "Key";
            timeToComboBox.ValueMember = "Value";
            timeToComboBox.DataSource = _timeToList.ToArray();

            dateTimeTemplateComboBox.DisplayMember = "Key";
            dateTimeTemplateComboBox.ValueMember = "Value";
            dateTimeTemplateComboBox.DataSource = _predefinedTime;

            includeDailyCheckBox.Checked = false;

            // Needs the data sources bound above, because it sets the time combos by
            // SelectedIndex.
            SetStartDateTimeValues();
            
            requireData = true;
            requireInitialQueryData = true;
            // Done after the initial range is set, so only later check changes toggle the tagged
            // controls.
            InitRadioButtons();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public QueryPanelWithTime(bool showDailyOption) : this()
        {
            // Only shows or hides the option; the checkbox is still read and sent as IncludeDaily
            // either way.
            includeDailyCheckBox.Visible = showDailyOption;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public QueryPanelWithTime(QueryPanelFlags queryPanelFlags)
            : this()
        {
            // The flags are tested bitwise, so Objects and Drivers can be requested together.
            var isObjectListVisible = (queryPanelFlags & QueryPanelFlags.Objects) != 0;
            objectsCheckEdit.Visible = groupedUnitTree.Visible = isObjectListVisible;

            var isDriversListVisible = (queryPanelFlags & QueryPanelFlags.Drivers) != 0;
            driversCheckEdit.Visible = driversComboBoxEdit.Visible = isDriversListVisible;

            // When both lists are shown, the two check edits share RadioGroupIndex 0 from the
            // designer and use style -1; with only one list, they use style 16.
            if (isObjectListVisible && isDriversListVisible)
                objectsCheckEdit.Properties.CheckStyle = driversCheckEdit.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            else
                objectsCheckEdit.Properties.CheckStyle = driversCheckEdit.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)16;

            if (!SessionData.IsValidServiceVersion(3, 2, 0, 19))
            {
                // Driver selection cannot be switched on when SessionData.IsValidServiceVersion
                // rejects 3, 2, 0, 19.
                driversCheckEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public QueryPanelWithTime(QueryPanelFlags queryPanelFlags, bool showDailyOption)
            : this(queryPanelFlags)
        {
            includeDailyCheckBox.Visible = showDailyOption;
        }

        /// <summary>
        /// Each check edit's Tag holds the control it enables, and OnRadioButtonCheckedChanged
        /// reads the Tag back.
        /// </summary>
        private void InitRadioButtons()
        {
            this.objectsCheckEdit.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
            objectsCheckEdit.Tag = groupedUnitTree;

            driversCheckEdit.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
            driversCheckEdit.Tag = driversComboBoxEdit;

        }

        /// <summary>
        /// Set data to controls
        /// </summary>
        /// <param name="queryDatas"></param>
        public override void SetData(DataSet queryDatas)
        {
            // Each table is optional, so a DataSet without OBJECT, DRIVER or INITQUERYDATA just
            // leaves that part untouched.
            QueryData = queryDatas;
            if (QueryData != null)
            {
                if (QueryData.Tables.Contains("OBJECT"))
                    groupedUnitTree.Init(QueryData);

                if (QueryData.Tables.Contains("DRIVER"))
                {
                    QueryData.Tables["DRIVER"].DefaultView.Sort = "Name";
                    driversComboBoxEdit.Properties.DisplayMember = "Key";
                    driversComboBoxEdit.Properties.ValueMember = "Value";
                    // Sorting the DefaultView and copying it with ToTable gives the driver list in
                    // Name order.
                    driversComboBoxEdit.Properties.DataSource = GetDriverList(QueryData.Tables["DRIVER"].DefaultView.ToTable());
                }

                var dataTable = QueryData.Tables["INITQUERYDATA"];
                if (dataTable != null)
                {
                    // Rows whose first column starts with "ObjectId" give preselected unit ids
                    // from the second column, e.g. ("ObjectId0", 5) and ("ObjectId1", 9) give [5,
                    // 9].
                    var objectIds = dataTable.Rows.Cast<DataRow>().Where(r => r[0].ToString().StartsWith("ObjectId"))
                        .Select(n => (int) n[1]).ToList();
                    if (objectIds.Any())
                        groupedUnitTree.SelectedItems = objectIds;
                }
            }
        }

        /// <summary>
        /// Constructs object for report request
        /// </summary>
        protected override void SetRequestParameters()
        {
            base.SetRequestParameters();

            // Each picker's date is combined with the chosen hour, e.g. dateTo on 12 May with end
            // index 23 gives 12 May 23:59:59. IncludeDaily is sent as 0 or 1.
            var requestParameters = new List<IParameter>
                                        {
                                            new Parameter("DateFrom", typeof (DateTime), ParameterType.Input,
                                                          dateFrom.Value.Date.Add((TimeSpan) timeFromComboBox.SelectedValue)),
                                            new Parameter("DateTo", typeof (DateTime), ParameterType.Input,
                                                          dateTo.Value.Date.Add((TimeSpan) timeToComboBox.SelectedValue)),
                                            new Parameter("IncludeDaily", typeof (byte), ParameterType.Input,
                                                          Convert.ToByte(includeDailyCheckBox.Checked))
                                        };
            // Units take precedence over drivers whenever the tree is shown and enabled.
            if (groupedUnitTree.Visible && groupedUnitTree.Enabled)
            {
                var objects = groupedUnitTree.SelectedItems.ToList();

                // Selected units become ObjectId0, ObjectId1 and so on; an empty selection sends a
                // single ObjectId of -1 instead.
                if (objects.Any())
                    requestParameters.AddRange(objects.Select(
                        (item, i) => new Parameter(string.Format("ObjectId{0}", i), typeof (int), ParameterType.Input, item)));
                else
                    requestParameters.Add(new Parameter("ObjectId", typeof (int), ParameterType.Input, -1));
            }
            else if (driversComboBoxEdit.EditValue != null && driversCheckEdit.Checked)
            {
                // The counter is captured by the lambda and advances as AddRange enumerates,
                // naming the parameters DriverId0, DriverId1 and so on. Nothing is added for
                // drivers when the box is unchecked or has no value.
                int i = 0;
                requestParameters.AddRange(
                    driversComboBoxEdit.Properties.Items.GetCheckedValues().ToList().Select(
                        item => new Parameter(string.Format("DriverId{0}", i++), typeof(int), ParameterType.Input, (int) item)));
            }
            
            InsertOrUpdateRequestParameters(requestParameters);
        }

        private KeyValuePair<string, int>[] GetDriverList(DataTable driverTable)
        {
            // Expects Name and DriverId columns, with DriverId stored as int.
            return driverTable.Rows.Cast<DataRow>().Select(row => new KeyValuePair<string, int>(row["Name"].ToString(), (int)row["DriverId"])).ToArray();
        }

        private void dateTimeTemplateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cb = sender as ComboBox;
            // Index 0 is the "select range" entry, so selecting it, including from
            // date_ValueChanged, does nothing.
            if (cb != null && cb.SelectedIndex > 0)
                SetPredefinedTimeRange((int)cb.SelectedValue);
        }

        private void SetPredefinedTimeRange(int predefinedTimeRangeIndex)
        {
            // Resets both dates and both hours first; the cases below then replace only the dates,
            // so the hours stay as reset. Values outside the switch keep the reset range.
            SetStartDateTimeValues();

            var now = DateTime.Today;
            switch (predefinedTimeRangeIndex)
            {
                case (int)PredefinedTimeRange.LastInterval:
                    dateFrom.Value = ReportManager.LastDateFrom;
                    dateTo.Value = ReportManager.LastDateTo;
                    break;

                case (int)PredefinedTimeRange.Today:
                    dateFrom.Value = now;
                    dateTo.Value = now;
                    break;

                case (int)PredefinedTimeRange.LastMonth:
                    // Shifting back one month before taking the bounds gives, e.g., 1 to 28
                    // February when today is 15 March.
                    now = now.AddMonths(-1);
                    dateFrom.Value = DateTimeUtils.GetFirstDayOfMonth(now);
                    dateTo.Value = DateTimeUtils.GetLastDayOfMonth(now);
                    break;

                case (int)PredefinedTimeRange.ThisMonth:
                    dateFrom.Value = DateTimeUtils.GetFirstDayOfMonth(now);
                    dateTo.Value = DateTimeUtils.GetLastDayOfMonth(now);
                    break;

                case (int)PredefinedTimeRange.Yesterday:
                    dateFrom.Value = now.AddDays(-1);
                    dateTo.Value = now.AddDays(-1);
                    break;

                case (int)PredefinedTimeRange.LastWeek:
                    // Moving back seven days lands in the previous week, whose bounds are then
                    // taken.
                    now = now.AddDays(-7);
                    dateFrom.Value = DateTimeUtils.GetFirstDayOfWeek(now);
                    dateTo.Value = DateTimeUtils.GetLastDayOfWeek(now);
                    break;

                case (int)PredefinedTimeRange.ThisWeek:
                    dateFrom.Value = DateTimeUtils.GetFirstDayOfWeek(now);
                    dateTo.Value = DateTimeUtils.GetLastDayOfWeek(now);
                    break;
            }
        }

        /// <summary>
        /// Set values to additional datetime fields
        /// </summary>
        protected override void SetReportDocumentFields()
        {
            base.SetReportDocumentFields();
            
            try
            {
                // Sets the "Daily" formula to the text "True" or "False".
                Report.ReportDocument.DataDefinition.FormulaFields["Daily"].Text =
                    includeDailyCheckBox.Checked.ToString();
            }
            catch (Exception)
            {

              //Exception is thrown when "Daily" is missing
            }

        }

        public override bool IsDateParametersOnAir()
        {
            // Always true for this panel.
            return true;
        }

        private void QueryPanelWithTime_Load(object sender, EventArgs e)
        {
            // Uses the same test as SetStartDateTimeValues, so a remembered period is used only
            // when remembering is on and a start date has been stored.
            var hasLastDateRange = ReportManager.RememberLastReportPeriod &&
                ReportManager.LastDateFrom != DateTime.MinValue;

            SetPredefinedTimeRange(hasLastDateRange
                ? (int)PredefinedTimeRange.LastInterval
                : (int)PredefinedTimeRange.Today);
        }

        private void date_ValueChanged(object sender, EventArgs e)
        {
            // Any change to either picker, by the user or by code, moves the template combo back
            // to its first entry. Because the template handler ignores index 0, this does not
            // loop.
            dateTimeTemplateComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Set values to date from field
        /// </summary>
        public override void SetDateTimeFrom(DateTime fromValue)
        {
            // A start beyond the limit is clamped to today, and the start hour is set to the hour
            // of MaxDate, which is 23.
            if (fromValue > dateFrom.MaxDate)
            {
                dateFrom.Value = dateFrom.MaxDate.Date;
                timeFromComboBox.SelectedIndex = dateFrom.MaxDate.Hour;
            }
            else
            {
                // One second is added before taking the date and hour, so 09:59:59 gives 10:00 and
                // 23:59:59 on 4 May gives 5 May 0:00. Minutes are dropped, so 09:30 gives 9:00.
                dateFrom.Value = fromValue.AddSeconds(1).Date;
                timeFromComboBox.SelectedIndex = fromValue.AddSeconds(1).Hour;
            }
        }

        /// <summary>
        /// Set values to date fields
        /// </summary>
        public override void SetDateTimeRange(DateTime fromValue, DateTime toValue)
        {
            SetDateTimeFrom(fromValue);

            // The end is clamped to MaxDate, the same way as the start.
            var endDate = toValue > dateTo.MaxDate ? dateTo.MaxDate : toValue;
            dateTo.Value = endDate.Date;

            int toIndex;
            if (endDate.TimeOfDay.TotalHours < 1)
                toIndex = 1;
            else if (endDate.TimeOfDay.TotalHours > 23)
                toIndex = 23;
            else
                toIndex = endDate.AddSeconds(1).Hour - 1;
            timeToComboBox.SelectedIndex = toIndex;
        }

        private void OnRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            // The sender is always one of the two check edits wired in InitRadioButtons, whose Tag
            // is the control to enable.
            var rb = (CheckEdit)sender;

            ((Control)rb.Tag).Enabled = rb.Checked;
        }

        protected void SetStartDateTimeValues()
        {
            var hasLastDateRange = ReportManager.RememberLastReportPeriod && ReportManager.LastDateFrom != DateTime.MinValue;
            if (hasLastDateRange)
            {
                SetDateTimeRange(ReportManager.LastDateFrom, ReportManager.LastDateTo);
            }
            else
            {
                // With no remembered period the range is today 0:00 to 23:59:59, which selects
                // start index 0 and end index 23.
                SetDateTimeRange(DateTime.Now.Date, DateTime.Now.Date.AddDays(1).AddSeconds(-1));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base class cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
