/*
 * Edits a device configuration's send period and time step through two spin boxes, and opens
 * dialogs for two weekly schedule parameters and a mobile operator list. SetDataBindings rebuilds
 * a one-row DataTable from the stored status parameter values and binds the spin boxes to it.
 * PullData commits the spin box edits and writes both values back. The week-time buttons read a
 * parameter, show a WeekDayMinutes dialog and store its result on OK. The operators button edits a
 * ConfigurationValue row in the shared dataset directly. Two static helpers convert between a
 * 38-character hex schedule string and a readable "days | times" text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using tavl.FM4Configuration.FM2;

namespace tavl.FM4Configuration.FM2
{
    public class SendParametersPanel : ConfigurationPanel
    {
        private System.ComponentModel.IContainer components;

        private Button operatorsButton;
        private Label msLabel;
        private NumericUpDown timeStepNumericUpDown;
        private Label timeStepLabel;
        private Label secLabel;
        private NumericUpDown sendPeriodNumericUpDown;
        private Label sendPariodLabel;
        /// <summary>
        /// Holds the single row that the spin boxes bind to; both columns are strings, and the
        /// bindings convert them to and from the decimal Value.
        /// </summary>
        private DataTable t;

        private const int SENDPERIOD_PROP_ID = 1270;
        private const string SENDPERIOD_PROP_NAME = "SendPeriod";

        private const int TIMESTEP_PROP_ID = 1274;
        private const string TIMESTEP_PROP_NAME = "TimeStep";

        private const int SENDWEEKTIME_PROP_ID = 1272;
        private const int SENDSMSWEEKTIME_PROP_ID = 1273;

        private const int FM4OperatorsListParameterId = 1271;

        /// <summary>
        /// Stays null when the stored values fail validation, which makes PullData skip writing
        /// anything back.
        /// </summary>
        private BindingSource _bindingSource;
        private Button smsWeekTimeButton;
        private Button sendWeekTimeButton;

        public SendParametersPanel()
        {
            InitializeComponent();

            t = new DataTable();
            t.Locale = System.Globalization.CultureInfo.InvariantCulture;
            t.Columns.Add(SENDPERIOD_PROP_NAME, typeof(string));
            t.Columns.Add(TIMESTEP_PROP_NAME, typeof(string));
        }

        #region Base ConfigurationPanel overrided members
        public override void PullData()
        {
            base.PullData();
            // Nothing is written back when there is no table, the table is empty, or binding was
            // skipped because the stored values were invalid.
            if (_table == null || (_table != null && _table.Rows.Count == 0 || _bindingSource == null))
            {
                return;
            }

            // Commits any pending spin box edit into the row before it is read; without it the
            // last typed value could be lost.
            _bindingSource.EndEdit();
            DataRowView rowView = (DataRowView)_bindingSource.Current;
            SetCurrentStatusParameterValue(SENDPERIOD_PROP_ID, rowView[SENDPERIOD_PROP_NAME]);

            SetCurrentStatusParameterValue(TIMESTEP_PROP_ID, rowView[TIMESTEP_PROP_NAME]);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // Old bindings are removed first, so repeated calls never leave two bindings on the
            // same Value property.
            sendPeriodNumericUpDown.DataBindings.Clear();
            timeStepNumericUpDown.DataBindings.Clear();

            if (CreateNewBindingSource())
            {
                // Formatting is enabled so the string column converts to the decimal Value;
                // OnPropertyChanged pushes each change into the row immediately.
                Binding sendPeriodBinding = new Binding("Value", _bindingSource, SENDPERIOD_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);

                sendPeriodNumericUpDown.DataBindings.Add(sendPeriodBinding);

                Binding sleepTimeoutBinding = new Binding("Value", _bindingSource, TIMESTEP_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);

                timeStepNumericUpDown.DataBindings.Add(sleepTimeoutBinding);
            }

            // Profile number 4 disables the operators button; every other profile enables it.
            if (_profileNum == 4)
            {
                this.operatorsButton.Enabled = false;
            }
            else
                this.operatorsButton.Enabled = true;
        }
        #endregion

        #region Private methodes
        /// <summary>
        /// Clears the table and rebuilds its row from the stored values. It returns false, leaving
        /// _bindingSource null, when either value is missing, does not parse as an integer, or
        /// falls outside its spin box range. If the send period passes but the time step fails, the
        /// row is never added and the table stays empty. The values are cast to string, so a stored
        /// value of another type would throw.
        /// </summary>
        private bool CreateNewBindingSource()
        {
            _bindingSource = null;
            t.Clear();
            DataRow dr = t.NewRow();

            Object parameterValue = null;
            int value;

            //Send Period
            parameterValue = GetCurrentStatusParameterValue(SENDPERIOD_PROP_ID);
            // Stored values are strings. Text that is not an integer, and out-of-range values,
            // skip binding entirely, leaving the spin boxes unbound.
            if (parameterValue == null || !int.TryParse((string)parameterValue, out value) || (decimal)value < this.sendPeriodNumericUpDown.Minimum ||
                (decimal)value > this.sendPeriodNumericUpDown.Maximum)
                return false;

            dr[SENDPERIOD_PROP_NAME] = parameterValue;

            //TimeStep
            parameterValue = GetCurrentStatusParameterValue(TIMESTEP_PROP_ID);
            if (parameterValue == null || !int.TryParse((string)parameterValue, out value) || (decimal)value < this.timeStepNumericUpDown.Minimum ||
                (decimal)value > this.timeStepNumericUpDown.Maximum)
                return false;

            dr[TIMESTEP_PROP_NAME] = parameterValue;

            t.Rows.Add(dr);

            _bindingSource = new BindingSource(t, String.Empty);

            return true;
        }

        /// <summary>
        /// Missing parameters open no dialog, and cancelling the dialog writes nothing.
        /// </summary>
        private void ShowWeekTime(int id, string title)
        {
            object paramValue = GetCurrentStatusParameterValue(id);
            if (paramValue == null) return;

            using (var f = new WeekDayMinutes(paramValue.ToString(), title))
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    string rowParameterValue = f.GetRowParameterValue();
                    SetCurrentStatusParameterValue(id, rowParameterValue);
                }
            }
        }

        /// <summary>
        /// Expects exactly 38 hex characters, which are 19 bytes. The first byte is a day mask:
        /// bits 0 to 6 stand for days 1 to 7, and bit 7 is ignored. The next 18 bytes give 144
        /// bits, one per 10-minute slot of a day. For example, "05" followed by "01" and then "02"
        /// gives days 1 and 3, and slots 0 and 9. Those print as "1,3 | 00:0,01:3". Non-hex
        /// characters make Convert.ToByte throw.
        /// </summary>
        private static string convertWeeklyParameterToUserFriendlyForm(string rowParameterValue)
        {
            string result = string.Empty;
            // Any other length yields an empty string, not an error.
            if (rowParameterValue.Length != 38)
            {
                return string.Empty;
            }

            short week = 1;
            int tick;
            var dt = new DateTime();
            string st = rowParameterValue.Substring(0, 2);
            byte stb = Convert.ToByte(st, 16);
            var f = new StringBuilder();

            for (var i = 1; i < 8; i++)
            {
                if ((stb & week) == week)
                {
                    if (f.Length != 0) f.Append(",");
                    f.Append(i);
                }
                week <<= 1;
            }
            f.Append(" | ");

            bool first = true;
            for (int i = 0; i < 18; i++)
            {
                string hs = rowParameterValue.Substring((1 + i) * 2, 2);
                byte hsb = Convert.ToByte(hs, 16);

                week = 1;
                for (int j = 0; j < 8; j++)
                {
                    if ((hsb & week) == week)
                    {
                        if (!first) f.Append(",");
                        // Slot index i*8+j times 10 gives minutes from midnight; byte 1, bit 1 is
                        // slot 9, which is 90 minutes, or 01:30.
                        tick = (i * 8 + j) * 10;
                        dt = new DateTime();
                        dt = dt.AddMinutes(tick);
                        f.Append(dt.TimeOfDay.Hours.ToString("00", NumberFormatInfo.InvariantInfo));
                        f.Append(":");
                        // Only the tens digit of the minutes is printed, so 01:30 appears as
                        // "01:3".
                        f.Append((dt.TimeOfDay.Minutes / 10).ToString("0", NumberFormatInfo.InvariantInfo));
                        first = false;
                    }
                    week <<= 1;
                }
            }

            result = f.ToString();
            return result;
        }

        /// <summary>
        /// Reverses the readable form into the 38-character hex string. It returns null unless the
        /// text splits on '|' into exactly two non-empty parts.
        /// </summary>
        private static string convertWeeklyParameterFromUserFriendlyForm(string userFriendlyValue)
        {
            string result = string.Empty;

            var t = userFriendlyValue.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            if (t.Length != 2)
            {
                return null;
            }

            //Week
            string tmpWeekDays = t[0].Trim();
            var sb = new StringBuilder();
            string[] daysOfWeek = tmpWeekDays.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> weekDaysList = new List<string>(daysOfWeek);
            short week = 1;
            short sb_bin = 0;
            if (weekDaysList.Count != 0)
            {
                for (var i = 1; i < 8; i++)
                {
                    // Only the tokens "1" to "7" set day bits; any other token is silently
                    // ignored.
                    if (weekDaysList.Contains(i.ToString(CultureInfo.InvariantCulture)))
                    {
                        sb_bin |= week;
                    }
                    week <<= 1;
                }
            }

            // The day mask is at most 0x7F, so padding to two uppercase hex digits keeps every
            // byte exactly two characters.
            string tmp_st = Convert.ToString(sb_bin, 16).ToUpper(CultureInfo.InvariantCulture);
            if (tmp_st.Length == 1)
            {
                tmp_st = "0" + tmp_st;
            }
            sb.Append(tmp_st);

            string tmp_Sday = t[1].Trim();
            var prms = new List<int>();
            string[] prmDays = tmp_Sday.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string mnt;
            DateTime min;
            int tick;
            foreach (var d in prmDays)
            {
                var tmpd = d.Split(new char[] { ':', '.' }, StringSplitOptions.RemoveEmptyEntries);
                if (tmpd.Length == 2)
                {
                    // A single-digit minute part is treated as tens, so "01:3" becomes "01:30",
                    // matching the form produced by the forward conversion.
                    if (tmpd[1].Length == 1)
                    {
                        mnt = tmpd[1].ToString() + "0";
                    }
                    else
                        mnt = tmpd[1].ToString();

                    // Tokens that are not two parts split on ':' or '.', or that DateTime.TryParse
                    // rejects, are skipped without error.
                    if (DateTime.TryParse(tmpd[0] + ":" + mnt, out min))
                    {
                        // One minute is 600,000,000 ticks, so this is minutes since midnight.
                        // Dividing by 10 truncates to a slot, so 01:35 gives 95 minutes and slot
                        // 9, the same slot as 01:30.
                        tick = (int)(min.TimeOfDay.Ticks / 600000000);
                        prms.Add(tick / 10);
                    }
                }
            }
            // Builds 18 bytes, each holding 8 slots with the lowest slot in bit 0, mirroring the
            // bit order the forward conversion reads.
            for (var i = 0; i < 18; i++)
            {
                sb_bin = 0;
                week = 1;
                for (var j = 0; j < 8; j++)
                {
                    int tmin = i * 8 + j;
                    if (prms.Contains(tmin))
                        sb_bin |= week;

                    week <<= 1;
                }
                tmp_st = Convert.ToString(sb_bin, 16).ToUpper(CultureInfo.InvariantCulture);
                if (tmp_st.Length == 1)
                {
                    tmp_st = "0" + tmp_st;
                }
                sb.Append(tmp_st);
            }

            result = sb.ToString();
            return result;
        }
        #endregion

        private void sendWeekTimeButton_Click(System.Object sender, System.EventArgs e)
        {
            ShowWeekTime(SENDWEEKTIME_PROP_ID, "SENDWEEKTIME");
        }

        private void smsWeekTimeButton_Click(object sender, EventArgs e)
        {
            ShowWeekTime(SENDSMSWEEKTIME_PROP_ID, "SENDSMSWEEKTIME");
        }

        private void operatorsButton_Click(System.Object sender, System.EventArgs e)
        {
            // Looks up the operators list parameter for the current configuration status directly
            // in the ConfigurationValue table. When no row matches, nothing happens.
            string filterStr = string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ID = {1}", _configurationStatus, FM4OperatorsListParameterId);
            DataRow[] rows = _table.DataSet.Tables["ConfigurationValue"].Select(filterStr);
            if (rows.Length > 0)
            {
                string opCodeStr = rows[0]["ParameterValue"].ToString();
                using (var f = new MobileOperatorsForm(50))
                {
                    f.LoadData(_profileId, _table.DataSet.Tables["PROFILEMOBILEOP"], _table.DataSet.Tables["MOBILEOPERATOR"], opCodeStr);
                    f.ShowDialog(this);
                    if (f.DialogResult == DialogResult.OK)
                    {
                        opCodeStr = f.MobileOpCodes;
                        // The new operator codes go straight into the dataset row, not through
                        // SetCurrentStatusParameterValue.
                        rows[0]["ParameterValue"] = opCodeStr;
                    }
                }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(SendParametersPanel));
            this.sendPariodLabel = new System.Windows.Forms.Label();
            this.sendPeriodNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.secLabel = new System.Windows.Forms.Label();
            this.timeStepLabel = new System.Windows.Forms.Label();
            this.timeStepNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.msLabel = new System.Windows.Forms.Label();
            this.operatorsButton = new System.Windows.Forms.Button();
            this.sendWeekTimeButton = new System.Windows.Forms.Button();
            this.smsWeekTimeButton = new System.Windows.Forms.Button();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sendPeriodNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeStepNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // topLabel
            // 
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // panel
            // 
            this.panel.Controls.Add(this.smsWeekTimeButton);
            this.panel.Controls.Add(this.sendWeekTimeButton);
            this.panel.Controls.Add(this.operatorsButton);
            this.panel.Controls.Add(this.msLabel);
            this.panel.Controls.Add(this.timeStepNumericUpDown);
            this.panel.Controls.Add(this.timeStepLabel);
            this.panel.Controls.Add(this.secLabel);
            this.panel.Controls.Add(this.sendPeriodNumericUpDown);
            this.panel.Controls.Add(this.sendPariodLabel);
            resources.ApplyResources(this.panel, "panel");
            // 
            // sendPariodLabel
            // 
            resources.ApplyResources(this.sendPariodLabel, "sendPariodLabel");
            this.sendPariodLabel.Name = "sendPariodLabel";
            // 
            // sendPeriodNumericUpDown
            // 
            resources.ApplyResources(this.sendPeriodNumericUpDown, "sendPeriodNumericUpDown");
            this.sendPeriodNumericUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.sendPeriodNumericUpDown.Name = "sendPeriodNumericUpDown";
            this.sendPeriodNumericUpDown.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // secLabel
            // 
            resources.ApplyResources(this.secLabel, "secLabel");
            this.secLabel.Name = "secLabel";
            // 
            // timeStepLabel
            // 
            resources.ApplyResources(this.timeStepLabel, "timeStepLabel");
            this.timeStepLabel.Name = "timeStepLabel";
            // 
            // timeStepNumericUpDown
            // 
            resources.ApplyResources(this.timeStepNumericUpDown, "timeStepNumericUpDown");
            this.timeStepNumericUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.timeStepNumericUpDown.Name = "timeStepNumericUpDown";
            this.timeStepNumericUpDown.Value = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            // 
            // msLabel
            // 
            resources.ApplyResources(this.msLabel, "msLabel");
            this.msLabel.Name = "msLabel";
            // 
            // operatorsButton
            // 
            resources.ApplyResources(this.operatorsButton, "operatorsButton");
            this.operatorsButton.Name = "operatorsButton";
            this.operatorsButton.UseVisualStyleBackColor = true;
            this.operatorsButton.Click += new System.EventHandler(this.operatorsButton_Click);
            // 
            // sendWeekTimeButton
            // 
            resources.ApplyResources(this.sendWeekTimeButton, "sendWeekTimeButton");
            this.sendWeekTimeButton.Name = "sendWeekTimeButton";
            this.sendWeekTimeButton.UseVisualStyleBackColor = true;
            this.sendWeekTimeButton.Click += new System.EventHandler(this.sendWeekTimeButton_Click);
            // 
            // smsWeekTimeButton
            // 
            resources.ApplyResources(this.smsWeekTimeButton, "smsWeekTimeButton");
            this.smsWeekTimeButton.Name = "smsWeekTimeButton";
            this.smsWeekTimeButton.UseVisualStyleBackColor = true;
            this.smsWeekTimeButton.Click += new System.EventHandler(this.smsWeekTimeButton_Click);
            // 
            // SendParametersPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SendParametersPanel";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sendPeriodNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeStepNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
