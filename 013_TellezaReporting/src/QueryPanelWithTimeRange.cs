/*
 * Lets a report query panel pick a start moment and an end moment, each built from a date picker
 * and a separate time picker. The constructor caps all four pickers at the last second of the
 * current day. It then fills them from the remembered report period or from today. DateFrom and
 * DateTo join each date picker's day with its time picker's time of day, and SetRequestParameters
 * passes those two moments on as request parameters. The Enable methods switch single pickers or
 * pairs on and off.
 */
namespace Telleza.Reporting
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public class QueryPanelWithTimeRange : QueryPanelBase
    {
        #region Variables

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.DateTimePicker timeTo;
        protected System.Windows.Forms.DateTimePicker timeFrom;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.DateTimePicker dateTo;
        protected System.Windows.Forms.DateTimePicker dateFrom;

        private VehicleLogbookDaily vehicleLogbookDaily1;
        private System.Windows.Forms.Label label2;
        
        #endregion

        public QueryPanelWithTimeRange()
        {
            InitializeComponent();

            //Max date
            DateTime maxDate = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
            // maxDate is tomorrow's midnight minus one second, so at 14:30 it is 23:59:59 of
            // today, and no picker can hold a moment after today.
            dateFrom.MaxDate = maxDate;
            timeFrom.MaxDate = maxDate;
            dateTo.MaxDate = maxDate;
            timeTo.MaxDate = maxDate;

            // Runs only after the MaxDate values are set, because SetDateTimeRange clamps against
            // them.
            SetStartDateTimeValues();
        }

        #region Public properties

        public DateTime DateFrom
        {
            get
            {
                // Takes only the day from dateFrom and only the time of day from timeFrom, so a
                // dateFrom day with a timeFrom of 08:15:00 gives that day at 08:15:00.
                return dateFrom.Value.Date.Add(timeFrom.Value.TimeOfDay);
            }
        }

        public DateTime DateTo
        {
            get
            {
                return dateTo.Value.Date.Add(timeTo.Value.TimeOfDay);
            }
        }

        #endregion
        
        #region Public methods

        public override void SetDateTimeFrom(DateTime fromValue)
        {
            // A value later than MaxDate is clamped to it, since a DateTimePicker throws
            // ArgumentOutOfRangeException above its MaxDate. The time picker gets the whole
            // DateTime because only its time of day is read back.
            if (fromValue > this.dateFrom.MaxDate)
            {
                this.dateFrom.Value = this.dateFrom.MaxDate.Date;
                this.timeFrom.Value = this.dateFrom.MaxDate;
            }
            else
            {
                this.dateFrom.Value = fromValue.Date;
                this.timeFrom.Value = fromValue;
            }
        }

        public override void SetDateTimeRange(DateTime fromValue, DateTime toValue)
        {
            // The end is clamped the same way as the start, against dateTo's own MaxDate.
            SetDateTimeFrom(fromValue);

            if (toValue > this.dateTo.MaxDate)
            {
                this.dateTo.Value = this.dateTo.MaxDate.Date;
                this.timeTo.Value = this.dateTo.MaxDate;
            }
            else
            {
                this.dateTo.Value = toValue.Date;
                this.timeTo.Value = toValue;
            }
        }

        public override bool IsDateParametersOnAir()
        {
            return true;
        }

        public void EnableDateFromControl(bool enable)
        {
            this.dateFrom.Enabled = enable;
        }

        public void EnableTimeFromControl(bool enable)
        {
            this.timeFrom.Enabled = enable;
        }

        /// <summary>
        /// The paired methods call the single-picker ones, so pickers can be switched together or
        /// one at a time.
        /// </summary>
        public void EnableDateTimeFromControls(bool enable)
        {
            EnableDateFromControl(enable);
            EnableTimeFromControl(enable);
        }

        public void EnableDateToControl(bool enable)
        {
            this.dateTo.Enabled = enable;
        }

        public void EnableTimeToControl(bool enable)
        {
            this.timeTo.Enabled = enable;
        }

        public void EnableDateTimeToControls(bool enable)
        {
            EnableDateToControl(enable);
            EnableTimeToControl(enable);
        }

        public void EnableDateControls(bool enable)
        {
            EnableDateFromControl(enable);
            EnableDateToControl(enable);
        }

        public void EnableTimeControls(bool enable)
        {
            EnableTimeFromControl(enable);
            EnableTimeToControl(enable);
        }
        #endregion

        #region Protected methods

        protected override void SetRequestParameters()
        {
            // The two date parameters are read from the pickers when this runs, so later picker
            // changes take effect only on another call.
            base.SetRequestParameters();

            var parameters = new System.Collections.Generic.List<Common.IParameter>
            {
                new Common.Parameter("DateFrom", typeof (DateTime), Common.ParameterType.GET, DateFrom),
                new Common.Parameter("DateTo", typeof (DateTime), Common.ParameterType.GET, DateTo)
            };
            InsertOrUpdateRequestParameters(parameters);
        }

        protected void SetStartDateTimeValues()
        {
            // A LastDateFrom of DateTime.MinValue counts as no remembered period, so the default
            // range is used even with remembering switched on.
            bool setDateTimeRange = ReportManager.RememberLastReportPeriod && (ReportManager.LastDateFrom != DateTime.MinValue);

            if (setDateTimeRange)
            {
                SetDateTimeRange(ReportManager.LastDateFrom, ReportManager.LastDateTo);
            }
            else
            {
                // The default range is today from 00:00:00 to 23:59:59.
                SetDateTimeRange(DateTime.Now.Date,
                                 DateTime.Now.Date.AddDays(1).AddSeconds(-1)); //Date.Now.Date<=>Date.Now.Date.AddDay(1).AddSeconds(-1))
            }
        }

        #endregion

        #region Component code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelWithTimeRange));
            this.timeTo = new System.Windows.Forms.DateTimePicker();
            this.timeFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTo = new System.Windows.Forms.DateTimePicker();
            this.dateFrom = new System.Windows.Forms.DateTimePicker();
            this.vehicleLogbookDaily1 = new Telleza.Reporting.VehicleLogbookDaily();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleLogbookDaily1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.timeTo);
            this.groupBox1.Controls.Add(this.dateFrom);
            this.groupBox1.Controls.Add(this.timeFrom);
            this.groupBox1.Controls.Add(this.dateTo);
            this.groupBox1.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            // 
            // timeTo
            // 
            this.timeTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.timeTo, "timeTo");
            this.timeTo.Name = "timeTo";
            this.timeTo.ShowUpDown = true;
            // 
            // timeFrom
            // 
            this.timeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.timeFrom, "timeFrom");
            this.timeFrom.Name = "timeFrom";
            this.timeFrom.ShowUpDown = true;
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
            // dateTo
            // 
            this.dateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dateTo, "dateTo");
            this.dateTo.Name = "dateTo";
            // 
            // dateFrom
            // 
            this.dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dateFrom, "dateFrom");
            this.dateFrom.Name = "dateFrom";
            // 
            // vehicleLogbookDaily1
            // 
            this.vehicleLogbookDaily1.DataSetName = "VehicleLogbookDaily";
            this.vehicleLogbookDaily1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // QueryPanelWithTimeRange
            // 
            this.Name = "QueryPanelWithTimeRange";
            resources.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleLogbookDaily1)).EndInit();
            this.ResumeLayout(false);

        }
        
        #endregion
        #endregion
    }
}
