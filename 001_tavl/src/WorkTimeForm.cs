/*
 * Edits a client's working-time settings: the weekdays worked, the daily start and end time,
 * annual holidays, dated exceptions with their own hours, and a time zone kept as a separate
 * server parameter. On Load the form subscribes to the shared service's completion events and
 * requests the parameters first. That completion reads the time zone and then requests the
 * working-time data set, whose completion binds the controls and grids. The weekday checks are
 * folded into the integer _week, one bit per day, and SaveData writes it back before sending the
 * data set and, when needed, the time-zone parameter. Edit handlers enable Save, a pending request
 * disables it, and FormClosed removes the event subscriptions.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace tavl
{
    public partial class WorkTimeForm : XtraForm
    {
        /// <summary>
        /// Adds the grid columns in code and fills the weekday and time-zone lists; no data is
        /// bound yet, as ReadData does that once the working-time request completes.
        /// </summary>
        public WorkTimeForm()
        {
            InitializeComponent();

            // The month column stores MonthNum (1 to 12) in the bound Month field and shows the
            // culture's month name from _MonthsTable. That table can be read here because field
            // initializers such as _monthInfo run before the constructor body.
            System.Windows.Forms.DataGridViewComboBoxColumn monthColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            monthColumn.CellTemplate = new ValueComboBoxCell();
            monthColumn.Name = "Month";
            monthColumn.HeaderText = tavl.Properties.Resources.Month;
            monthColumn.DataPropertyName = "Month";
            monthColumn.DisplayMember = "MonthName";
            monthColumn.ValueMember = "MonthNum";
            monthColumn.Width = 150;
            monthColumn.DataSource = _MonthsTable;
            monthColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.holidaysDataGridView.Columns.Add(monthColumn);

            Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn dayColumn = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            dayColumn.Name = "Day";
            dayColumn.HeaderText = tavl.Properties.Resources.Day;
            dayColumn.DataPropertyName = "day";
            dayColumn.Width = 100;
            // Limits the day to 1 to 31 whatever month is chosen.
            dayColumn.InitialValue = 1;
            dayColumn.MinValue = 1;
            dayColumn.MaxValue = 31;
            dayColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.holidaysDataGridView.Columns.Add(dayColumn);

            System.Windows.Forms.DataGridViewTextBoxColumn descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            descriptionColumn.Name = "DayDescription";
            descriptionColumn.HeaderText = Properties.Resources.Description;
            descriptionColumn.DataPropertyName = "Description";
            descriptionColumn.MaxInputLength = 200;
            descriptionColumn.MinimumWidth = 100;
            descriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            descriptionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.holidaysDataGridView.Columns.Add(descriptionColumn);

            // The exceptive-days grid has the work-day flag, then the date and the four time
            // parts. Their initial values, 8:00 and 17:00, match the defaults
            // WorkTimeForm_TableNewRow gives new rows.
            System.Windows.Forms.DataGridViewCheckBoxColumn workDayColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            workDayColumn.Name = "WorkDay";
            workDayColumn.HeaderText = tavl.Properties.Resources.WorkDay;
            workDayColumn.DataPropertyName = "WorkDay";
            workDayColumn.Width = 100;
            workDayColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.exceptiveDaysDataGridView.Columns.Add(workDayColumn);

            Jalterex.Windows.Forms.DataGridViewCalendarColumn dayColumn1 = new Jalterex.Windows.Forms.DataGridViewCalendarColumn();
            dayColumn1.Name = "Day";
            dayColumn1.HeaderText = tavl.Properties.Resources.Date;
            dayColumn1.DataPropertyName = "Day";
            dayColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.exceptiveDaysDataGridView.Columns.Add(dayColumn1);

            Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn startHourColumn = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            startHourColumn.Name = "WorkStartHour";
            startHourColumn.HeaderText = Properties.Resources.WorkStartHour;
            startHourColumn.DataPropertyName = "WorkStartHour";
            startHourColumn.Width = 120;
            startHourColumn.InitialValue = 8;
            startHourColumn.MinValue = 0;
            startHourColumn.MaxValue = 23;
            startHourColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.exceptiveDaysDataGridView.Columns.Add(startHourColumn);

            Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn startMinColumn = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            startMinColumn.Name = "WorkStartMin";
            startMinColumn.HeaderText = Properties.Resources.WorkStartMin;
            startMinColumn.DataPropertyName = "WorkStartMin";
            startMinColumn.Width = 120;
            startMinColumn.InitialValue = 0;
            startMinColumn.MinValue = 0;
            startMinColumn.MaxValue = 59;
            startMinColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.exceptiveDaysDataGridView.Columns.Add(startMinColumn);

            Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn endHourColumn = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            endHourColumn.Name = "WorkEndHour";
            endHourColumn.HeaderText = Properties.Resources.WorkEndHour;
            endHourColumn.DataPropertyName = "WorkEndHour";
            endHourColumn.Width = 120;
            endHourColumn.InitialValue = 17;
            endHourColumn.MinValue = 0;
            endHourColumn.MaxValue = 23;
            endHourColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.exceptiveDaysDataGridView.Columns.Add(endHourColumn);

            Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn endMinColumn = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            endMinColumn.Name = "WorkEndMin";
            endMinColumn.HeaderText = Properties.Resources.WorkEndMin;
            endMinColumn.DataPropertyName = "WorkEndMin";
            endMinColumn.Width = 120;
            endMinColumn.InitialValue = 0;
            endMinColumn.MinValue = 0;
            endMinColumn.MaxValue = 59;
            endMinColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.exceptiveDaysDataGridView.Columns.Add(endMinColumn);

            System.Windows.Forms.DataGridViewTextBoxColumn descriptionColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            descriptionColumn2.Name = "DayDescription2";
            descriptionColumn2.HeaderText = Properties.Resources.Description;
            descriptionColumn2.DataPropertyName = "Description";
            descriptionColumn2.MaxInputLength = 200;
            descriptionColumn2.MinimumWidth = 100;
            descriptionColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            descriptionColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.exceptiveDaysDataGridView.Columns.Add(descriptionColumn2);

            // Fill the week day list starting from Monday
            String[] shortDayNames = Thread.CurrentThread.CurrentUICulture.DateTimeFormat.AbbreviatedDayNames;
            // AbbreviatedDayNames starts at Sunday, so the offset begins at 1 and wraps from 7 to
            // 0: names 1 to 6 are added, then name 0. CalcWeekValue and ReadData walk the same
            // offsets, so list index i always pairs with the same bit.
            int dayOffset = 1;
            weekDaysCheckedListBox.Items.Clear();
            for (int i = 1; i <= 7; i++)
            {
                weekDaysCheckedListBox.Items.Add(shortDayNames[dayOffset++]);
                if (dayOffset == 7)
                {
                    dayOffset = 0;
                }
            }
            
            // Turned off so that binding a table in ReadData shows only the columns built above,
            // with none generated for the other fields.
            this.holidaysDataGridView.AutoGenerateColumns = false;
            this.holidaysDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.holidaysDataGridView.DataError += holidaysDataGridView_DataError;
            this.holidaysDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.holidaysDataGridView_CellValueChanged);
            
            this.exceptiveDaysDataGridView.AutoGenerateColumns = false;
            this.exceptiveDaysDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exceptiveDaysDataGridView.DataError += exceptiveDaysDataGridView_DataError;
            this.exceptiveDaysDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.exceptiveDaysDataGridView_CellValueChanged);


            // Items are TimeZoneInfo objects, which the combo box shows through their ToString
            // display name; ReadParameter and SaveData compare them by Id.
            foreach (TimeZoneInfo timeZone in TimeZoneInfo.GetSystemTimeZones())
            {
                timeZoneComboBox.Items.Add(timeZone);
            }
        }

        private void weekDaysCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Raised for every change of a day's check (mouse, keyboard or code), before the list
            // holds it, so the change is passed on.
            CalcWeekValue(e);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// SaveData makes synchronous service calls; the form closes only after they return, and an
        /// exception from them leaves it open.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            SaveData();
            this.Close();
        }

        /// <summary>
        /// Family used both to request the parameters and as Family of a newly created time-zone
        /// row.
        /// </summary>
        private const int REPORT_PARAMETER_FAMILY = 1;

        /// <summary>
        /// Created in ReadData and null until then, so SaveData and the new-row defaults depend on
        /// the working-time data having loaded.
        /// </summary>
        private System.Windows.Forms.BindingSource _workingTimeBindingSource;
        private System.Windows.Forms.BindingSource _holidaysBindingSource;
        private System.Windows.Forms.BindingSource _exceptiveDaysBindingSource;

        /// <summary>
        /// Handles TableNewRow for both child tables, raised when a navigator's add button makes
        /// its binding source add a row. Each new row gets the current WorkingTime row's
        /// WorkingTimeId. Holidays default to 1 January; exceptive days default to today, a
        /// non-working day, 8:00 to 17:00. Table names are matched ignoring case.
        /// </summary>
        private void WorkTimeForm_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            DataTable table = sender as DataTable;
            if (table != null)
            {
                if (table.TableName.Equals("AnnualHolidays", StringComparison.InvariantCultureIgnoreCase))
                {
                    e.Row["WorkingTimeId"] = ((DataRowView)_workingTimeBindingSource.Current)["WorkingTimeId"];
                    e.Row["Month"] = 1;
                    e.Row["Day"] = 1;
                    return;
                }
                if (table.TableName.Equals("ExceptiveDay", StringComparison.InvariantCultureIgnoreCase))
                {
                    e.Row["WorkingTimeId"] = ((DataRowView)_workingTimeBindingSource.Current)["WorkingTimeId"];
                    e.Row["Day"] = DateTime.Now.Date;
                    e.Row["WorkDay"] = false;
                    e.Row["WorkStartHour"] = 8;
                    e.Row["WorkStartMin"] = 0;
                    e.Row["WorkEndHour"] = 17;
                    e.Row["WorkEndMin"] = 0;
                }
            }
        }

        /// <summary>
        /// Rebuilds _week from the list. ItemCheck fires before the list stores the change, so the
        /// pending item's NewValue replaces its stored state; null reads every item as stored.
        /// Monday to Saturday go to bits 1 to 6 and Sunday to bit 0, so Monday to Friday checked
        /// gives 2+4+8+16+32 = 62.
        /// </summary>
        private void CalcWeekValue(ItemCheckEventArgs pendingCheck)
        {
            int oldValue = _week;

            // One byte gives eight bits, and bit 7 is never set.
            BitArray days = new BitArray(new byte[] { 0 });

            int dayOffset = 1;
            for (int i = 0; i < 7; i++)
            {
                bool dayConfiguration = ((pendingCheck != null) && (pendingCheck.Index == i))
                    ? (pendingCheck.NewValue == CheckState.Checked)
                    : this.weekDaysCheckedListBox.GetItemChecked(i);
                days.Set(dayOffset++, dayConfiguration);
                if (dayOffset == 7)
                {
                    dayOffset = 0;
                }
            }

            // CopyTo writes the single byte into bytes[0] and the rest stay 0, so ToInt16 over the
            // first two bytes yields 0 to 127.
            byte[] bytes = new byte[4];
            days.CopyTo(bytes, 0);
            _week = BitConverter.ToInt16(bytes, 0);

            // Only a real change enables Save, so recomputing an unchanged week leaves the button
            // as it is.
            if (oldValue != _week)
            {
                saveButton.Enabled = true;
            }
        }

        /// <summary>
        /// While busy, shows the app-starting cursor and disables Save; clearing busy enables Save
        /// whether or not anything was edited.
        /// </summary>
        private void setFormStatus(bool busy)
        {
            if (busy)
            {
                Cursor = Cursors.AppStarting;
            }
            else
            {
                Cursor = Cursors.Default;
            }
            saveButton.Enabled = !busy;
        }

        private DataSet _dataSet;

        /// <summary>
        /// Needs tables WorkingTime, whose row 0 supplies Week, plus AnnualHolidays and
        /// ExceptiveDay. It hooks the new-row defaults, sets the weekday checks from Week, then
        /// binds the time controls and both grids.
        /// </summary>
        private void ReadData(DataSet dataSet)
        {
            this._dataSet = dataSet;

            this._dataSet.Tables["AnnualHolidays"].TableNewRow += new DataTableNewRowEventHandler(WorkTimeForm_TableNewRow);
            this._dataSet.Tables["ExceptiveDay"].TableNewRow += new DataTableNewRowEventHandler(WorkTimeForm_TableNewRow);

            // Week is read as a 16-bit value and widened to int, giving a 32-bit array. Only bits
            // 0 to 6 are read, with CalcWeekValue's offsets, so a stored 62 checks Monday to
            // Friday.
            BitArray days = new BitArray(new int[] { Convert.ToInt16(
                _dataSet.Tables["WorkingTime"].Rows[0]["Week"],
                CultureInfo.InvariantCulture) });
            
            int dayOffset = 1;
            for (int i = 0; i < 7; i++)
            {
                bool dayConfiguration = days.Get(dayOffset++);
                // Setting a check can raise ItemCheck, which runs CalcWeekValue for that item.
                weekDaysCheckedListBox.SetItemChecked(i, dayConfiguration);

                if (dayOffset == 7)
                {
                    dayOffset = 0;
                }
            }

            // Recomputes _week from the finished list, so SaveData writes back a value made only
            // of bits 0 to 6.
            CalcWeekValue(null);

            _workingTimeBindingSource =
                new System.Windows.Forms.BindingSource(this._dataSet, "WorkingTime");

            // End controls are bound before start ones. As each binding fills its control, the
            // ValueChanged handlers clamp start against end. Filling start first would compare it
            // with an end still at its earlier value (0 at first) and cut it down.
            this.endHourNumericUpDown.DataBindings.Clear();
            this.endHourNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", _workingTimeBindingSource, "WorkEndHour"));
            this.endMinNumericUpDown.DataBindings.Clear();
            this.endMinNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", _workingTimeBindingSource, "WorkEndMin"));
            this.startHourNumericUpDown.DataBindings.Clear();
            this.startHourNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", _workingTimeBindingSource, "WorkStartHour"));
            this.startMinNumericUpDown.DataBindings.Clear();
            this.startMinNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", _workingTimeBindingSource, "WorkStartMin"));

            // Giving the navigator the grid's source makes its add and delete buttons act on the
            // grid's rows; adding raises TableNewRow on the table.
            _holidaysBindingSource =
                new System.Windows.Forms.BindingSource(this._dataSet, "AnnualHolidays");
            this.holidaysBindingNavigator.BindingSource = _holidaysBindingSource;
            this.holidaysDataGridView.DataSource = _holidaysBindingSource;

            _exceptiveDaysBindingSource =
                new System.Windows.Forms.BindingSource(this._dataSet, "ExceptiveDay");
            this.exceptiveDaysBindingNavigator.BindingSource = _exceptiveDaysBindingSource;
            this.exceptiveDaysDataGridView.DataSource = _exceptiveDaysBindingSource;
            
        }

        /// <summary>
        /// Marks the form busy, starts the parameter request and registers its UserState with the
        /// main form; Service_GetParametersCompleted removes it.
        /// </summary>
        private void readParametersAsync()
        {
            setFormStatus(true);

            UserState state = new UserState();
            SessionData.Service.GetParametersAsync(Telleza.Common.Track.TrackData.ClientId,
                REPORT_PARAMETER_FAMILY, String.Empty, state);
            MainForm.Instance.AddAsyncOperation(state);
        }

        /// <summary>
        /// Same pattern for the working-time request, answered by Service_GetWorkingTimeCompleted.
        /// </summary>
        private void readWorkTimeAsync()
        {
            setFormStatus(true);

            UserState state = new UserState();
            SessionData.Service.GetWorkingTimeAsync(Telleza.Common.Track.TrackData.ClientId, state);
            MainForm.Instance.AddAsyncOperation(state);
        }

        private DataSet _parametersDataSet;
        private const string TIME_ZONE_PARAM_NAME = "TIME_ZONE";

        /// <summary>
        /// The server's TIME_ZONE row, when there is one, kept so SaveData updates it instead of
        /// adding another.
        /// </summary>
        private DataRow _timeZoneRow;
        /// <summary>
        /// Zone selected on load; SaveData compares the current selection with it.
        /// </summary>
        private TimeZoneInfo _timeZoneInfo;
        /// <summary>
        /// True only when the server row named a zone this machine could find.
        /// </summary>
        private bool _timeZoneSetInServer;
        
        /// <summary>
        /// Finds the TIME_ZONE row and uses its value as a system zone id, falling back to the
        /// local zone when the row is absent or the id is not found. The row is kept even when its
        /// id fails, so a later save overwrites its value.
        /// </summary>
        private void ReadParameter(DataSet dataSet)
        {
            _parametersDataSet = dataSet;

            DataRow[] rows = dataSet.Tables["Parameter"].Select(String.Format(CultureInfo.InvariantCulture,"Name = '{0}'", TIME_ZONE_PARAM_NAME));
            if (rows.Length > 0)
            {
                try
                {
                    _timeZoneRow = rows[0];
                    _timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(rows[0]["ParamValue"].ToString());
                    _timeZoneSetInServer = true;
                }
                catch
                {
                    _timeZoneInfo = TimeZoneInfo.Local;
                }
            }
            else
            {
                _timeZoneInfo = TimeZoneInfo.Local;
            }

            // Select timezone in combobox
            UInt32 i = 0;
            // Selects the entry with a matching Id and stops; with no match, the code below falls
            // back to the local zone.
            foreach (object item in timeZoneComboBox.Items)
            {
                if (((TimeZoneInfo)item).Id == _timeZoneInfo.Id)
                {
                    timeZoneComboBox.SelectedIndex = (int)i;
                    return;
                }
                i++;
            }

            // The fallback replaces _timeZoneInfo, so SaveData then compares the selection with
            // the local zone's Id.
            _timeZoneInfo = TimeZoneInfo.Local;
            i = 0;
            // Select timezone in combobox
            foreach (object item in timeZoneComboBox.Items)
            {
                if (((TimeZoneInfo)item).Id == _timeZoneInfo.Id)
                {
                    timeZoneComboBox.SelectedIndex = (int)i;
                    return;
                }
                i++;
            }
            // The local zone may be none of the system's listed zones (Mono lists no Etc/UTC): it is added.
            timeZoneComboBox.SelectedIndex = timeZoneComboBox.Items.Add(_timeZoneInfo);

        }

        /// <summary>
        /// Weekday mask from CalcWeekValue: bit 0 is Sunday through bit 6 Saturday.
        /// </summary>
        private int _week;
        
        /// <summary>
        /// Needs ReadData to have run, because it uses the binding sources; it writes _week into
        /// the current working-time row first.
        /// </summary>
        private void SaveData()
        {
            ((DataRowView)_workingTimeBindingSource.Current)["Week"] = _week;
            
            // EndEdit commits any row still being edited in each source, so the data set sent next
            // holds the latest edits.
            _workingTimeBindingSource.EndEdit();
            _holidaysBindingSource.EndEdit();
            _exceptiveDaysBindingSource.EndEdit();


            // Sends the whole working-time data set synchronously.
            SessionData.Service.UpdateWorkingTime(_dataSet);

            // The parameter is written, once the parameters were read (a cancelled or empty read
            // leaves no zone to compare nor table to write to), when the server had no usable zone,
            // or when the selection differs from the loaded one. Ids are compared ignoring case.
            // GetChanges sends only the added or modified rows.
            if ((_parametersDataSet != null) && (!_timeZoneSetInServer || ((this.timeZoneComboBox.SelectedItem != null)
                && !((TimeZoneInfo)this.timeZoneComboBox.SelectedItem).Id.Equals(
                _timeZoneInfo.Id, System.StringComparison.OrdinalIgnoreCase))))
            {
                if (_timeZoneRow == null)
                {
                    // No server row existed, so a Parameter row is added for this client with
                    // family REPORT_PARAMETER_FAMILY and type TimeZone; as an added row,
                    // GetChanges includes it.
                    _timeZoneRow = _parametersDataSet.Tables["Parameter"].NewRow();
                    _timeZoneRow["Name"] = TIME_ZONE_PARAM_NAME;
                    _timeZoneRow["ClientId"] = Telleza.Common.Track.TrackData.ClientId;
                    _timeZoneRow["Family"] = REPORT_PARAMETER_FAMILY;
                    _timeZoneRow["Subfamily"] = string.Empty;
                    _timeZoneRow["Type"] = "TimeZone";
                    _timeZoneRow["Comment"] = string.Empty;
                    _parametersDataSet.Tables["Parameter"].Rows.Add(_timeZoneRow);
                }
                // SelectedItem is set here, because every path through ReadParameter ends with a
                // selection, adding the local zone if needed.
                _timeZoneRow["ParamValue"] = ((TimeZoneInfo)this.timeZoneComboBox.SelectedItem).Id;

                SessionData.Service.SaveParameters(Telleza.Common.Track.TrackData.ClientId, 
                    _parametersDataSet.GetChanges());
            }


        }

        /// <summary>
        /// Builds a new table on each read: MonthNum as a short from 1 to 12 beside the name for
        /// that month from _monthInfo, so the third row holds 3 and that culture's third month
        /// name.
        /// </summary>
        private System.Data.DataTable _MonthsTable
        {
            get
            {
                DataTable table = new DataTable();
                table.Locale = CultureInfo.InvariantCulture;
                table.Columns.Add("MonthNum", typeof (short));
                table.Columns.Add("MonthName", typeof (string));

                string[] monthNames = _monthInfo.MonthNames;

                for (int i = 0; i < 12; i++)
                {
                    DataRow dr = table.NewRow();
                    dr["MonthNum"] = i + 1;
                    dr["MonthName"] = monthNames[i];
                    table.Rows.Add(dr);
                }

                return table;
            }
        }

        /// <summary>
        /// Captured when the form is created; month names follow the current culture, while the
        /// weekday list uses the current UI culture.
        /// </summary>
        private readonly System.Globalization.DateTimeFormatInfo _monthInfo =
            System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;

        /// <summary>
        /// Keeps start no later than end. A start hour past the end hour is set to the end hour,
        /// and its minute is then cut to the end minute if larger. With end 17:00, a start of 18:30
        /// becomes 17:00. Setting Value re-raises the handlers, which then find nothing to change.
        /// </summary>
        private void startHourNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (startHourNumericUpDown.Value > endHourNumericUpDown.Value)
            {
                startHourNumericUpDown.Value = endHourNumericUpDown.Value;
                if (startMinNumericUpDown.Value > endMinNumericUpDown.Value)
                {
                    startMinNumericUpDown.Value = endMinNumericUpDown.Value;
                }
            }

            saveButton.Enabled = true;
        }

        /// <summary>
        /// Minutes can only cross when the hours are equal; then the start minute is cut to the end
        /// minute, so 17:45 against an end of 17:30 becomes 17:30.
        /// </summary>
        private void startMinNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if ((startHourNumericUpDown.Value == endHourNumericUpDown.Value)
                && (startMinNumericUpDown.Value > endMinNumericUpDown.Value))
            {
                startMinNumericUpDown.Value = endMinNumericUpDown.Value;
            }
            saveButton.Enabled = true;
        }

        /// <summary>
        /// Mirror of the start rule: an end hour below the start hour is raised to it, then the end
        /// minute is raised to the start minute if smaller. With start 8:30, an end of 7:00 becomes
        /// 8:30.
        /// </summary>
        private void endHourNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (endHourNumericUpDown.Value < startHourNumericUpDown.Value)
            {
                endHourNumericUpDown.Value = startHourNumericUpDown.Value;
                if (endMinNumericUpDown.Value < startMinNumericUpDown.Value)
                {
                    endMinNumericUpDown.Value = startMinNumericUpDown.Value;
                }
            }
            saveButton.Enabled = true;
        }

        /// <summary>
        /// Same-hour case: an end minute below the start minute is raised to it.
        /// </summary>
        private void endMinNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if ((endHourNumericUpDown.Value == startHourNumericUpDown.Value)
                && (endMinNumericUpDown.Value < startMinNumericUpDown.Value))
            {
                endMinNumericUpDown.Value = startMinNumericUpDown.Value;
            }
            saveButton.Enabled = true;
        }

        private void exceptiveDaysDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            saveButton.Enabled = true;
        }

        private void holidaysDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            saveButton.Enabled = true;
        }

        /// <summary>
        /// Attaching a handler to either grid, even an empty one, stops the DataGridView from
        /// showing its default error dialog for bad cell values.
        /// </summary>
        private void exceptiveDaysDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void holidaysDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Disables Save once the form first appears; the request completions call
        /// setFormStatus(false), which enables it again.
        /// </summary>
        private void WorkTimeForm_Shown(object sender, EventArgs e)
        {
            saveButton.Enabled = false;
        }

        /// <summary>
        /// Both navigators' add buttons share this handler, and both delete buttons share the next
        /// one.
        /// </summary>
        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            saveButton.Enabled = true;
        }

        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {
            saveButton.Enabled = true;
        }

        /// <summary>
        /// Handlers are attached to the shared service object here and removed in FormClosed. Only
        /// the parameters are requested now; the working time is requested from their completion.
        /// </summary>
        private void WorkTimeForm_Load(object sender, EventArgs e)
        {
            SessionData.Service.GetWorkingTimeCompleted += 
                new WebRef.GetWorkingTimeCompletedEventHandler(Service_GetWorkingTimeCompleted);
            SessionData.Service.GetParametersCompleted +=
                new WebRef.GetParametersCompletedEventHandler(Service_GetParametersCompleted);

            readParametersAsync();
        }

        /// <summary>
        /// Busy state and the pending operation are cleared first, so the cursor is restored even
        /// when e.Error is rethrown. A cancelled or empty result leaves the time zone unread, which
        /// SaveData sees as a null _parametersDataSet. The working-time request follows in every
        /// case except an error.
        /// </summary>
        void Service_GetParametersCompleted(object sender, WebRef.GetParametersCompletedEventArgs e)
        {
            setFormStatus(false);
            MainForm.Instance.RemoveAsyncOperation(e.UserState);
            if (e.Error != null)
            {
                throw e.Error;
            }
            else if (e.Cancelled)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Webservice request Service_GetParametersCompleted cancelled by user.");
                }
            }
            else if ((e.Result != null) && (e.Result.Tables.Count > 0))
            {
                ReadParameter(e.Result);
            }

            readWorkTimeAsync();
        }

        /// <summary>
        /// An error, a cancel or an empty result leaves ReadData unrun, so the binding sources stay
        /// null.
        /// </summary>
        void Service_GetWorkingTimeCompleted(object sender, WebRef.GetWorkingTimeCompletedEventArgs e)
        {
            setFormStatus(false);
            MainForm.Instance.RemoveAsyncOperation(e.UserState);
            if (e.Error != null)
            {
                throw e.Error;
            }
            else if (e.Cancelled)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Webservice request Service_GetWorkingTimeCompleted cancelled by user.");
                }
            }
            else if ((e.Result != null) && (e.Result.Tables.Count > 0))
            {
                ReadData(e.Result);
            }
        }

        /// <summary>
        /// Removal with a new delegate works because delegates compare equal by target and method;
        /// without it the shared service would keep calling this closed form.
        /// </summary>
        private void WorkTimeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SessionData.Service.GetWorkingTimeCompleted -= 
                new WebRef.GetWorkingTimeCompletedEventHandler(Service_GetWorkingTimeCompleted);
            SessionData.Service.GetParametersCompleted -=
               new WebRef.GetParametersCompletedEventHandler(Service_GetParametersCompleted);
        }

        /// <summary>
        /// Logger named after this form's type, used for the cancel messages.
        /// </summary>
        internal static readonly Jalterex.Logging.ILog log =
            Jalterex.Logging.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
