/*
 * Adds a check box that ties the end of the range to the current time. While it is checked, the
 * end pickers are disabled and the end is set to now, both when the box is ticked and again each
 * time GetQuery runs. The box starts checked only when ReportManager does not remember the last
 * period. In that case the Load handler also sets the end to now.
 */
namespace Telleza.Reporting
{
    using System;
    using System.Windows.Forms;

    public class QueryPanelWithTimeRangeOptionalToNow : QueryPanelWithTimeRange
    {
        #region Variables
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.CheckBox toNowCheckBox;

        #endregion

        public QueryPanelWithTimeRangeOptionalToNow()
        {
            InitializeComponent();               
            // Checked is set in InitializeComponent before the CheckedChanged handler is attached,
            // so the handler never sees the starting state and the end pickers are synced here.
            EnableDateTimeToControls(!toNowCheckBox.Checked);
        }

        #region Public properties

        public bool ToNow
        {
            get { return toNowCheckBox.Checked; }
            set { toNowCheckBox.Checked = value; }
        }

        #endregion

        #region Public methods
        public override System.Data.DataSet GetQuery()
        {
            if (ToNow)
            {
                // Refreshes the end just before the base builds the query, so it reflects query
                // time; after midnight it is clamped to MaxDate, 23:59:59 of the day the panel was
                // built.
                SetToNow();
            }
            Query = base.GetQuery();
            return Query;
        }
        #endregion

        #region Private methods
        private void toNowCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            //enable /disable date/time to controls
            EnableDateTimeToControls(!toNowCheckBox.Checked);
            if (ToNow)
            {
                SetToNow();
                return;
            }
            
            // On unchecking, the remembered end is restored when one exists; otherwise the end
            // falls back to the last second of the current end day.
            bool setDateTimeTo = ReportManager.RememberLastReportPeriod && (ReportManager.LastDateTo != DateTime.MinValue);
            if (setDateTimeTo)
            {
                SetDateTimeRange(DateFrom, ReportManager.LastDateTo);
            }
            else
            {
                // Keeps the day of the current end and moves it to that day's last second, so an
                // end of 14:37:05 becomes 23:59:59 the same day.
                DateTime setDateTo = new DateTime(DateTo.Year, DateTo.Month, DateTo.Day, 23, 59, 59);
                SetDateTimeRange(DateFrom, setDateTo);
            }
        }

        private void SetToNow()
        {
            // The start is passed back unchanged; only the end moves.
            SetDateTimeRange(DateFrom, DateTime.Now);
        }

        private void QueryPanelWithTimeRangeOptionalToNow_Load(object sender, EventArgs e)
        {
            if (!ReportManager.RememberLastReportPeriod)
            {
                SetToNow();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelWithTimeRangeOptionalToNow));
            this.toNowCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.toNowCheckBox);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.SetChildIndex(this.toNowCheckBox, 0);
            this.groupBox1.Controls.SetChildIndex(this.label3, 0);
            // 
            // toNowCheckBox
            // 
            resources.ApplyResources(this.toNowCheckBox, "toNowCheckBox");
            this.toNowCheckBox.Checked = !ReportManager.RememberLastReportPeriod;
            this.toNowCheckBox.CheckState = ReportManager.RememberLastReportPeriod ? CheckState.Unchecked : CheckState.Checked;
            this.toNowCheckBox.Name = "toNowCheckBox";
            this.toNowCheckBox.UseVisualStyleBackColor = true;
            this.toNowCheckBox.CheckedChanged += new System.EventHandler(this.toNowCheckBox_CheckedChanged);
            // 
            // QueryPanelWithTimeRangeOptionalToNow
            // 
            this.Name = "QueryPanelWithTimeRangeOptionalToNow";
            resources.ApplyResources(this, "$this");
            this.Load += new EventHandler(this.QueryPanelWithTimeRangeOptionalToNow_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
