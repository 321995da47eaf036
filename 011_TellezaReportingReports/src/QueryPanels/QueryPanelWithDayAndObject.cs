/*
 * Builds a query panel that asks for a single day and any number of objects. The constructor sets
 * the day from the last remembered report period or from today, and caps the picker at the end of
 * today. SetData fills the objects combo box from the OBJECT table and checks a previously used
 * object found in INITQUERYDATA. SetRequestParameters turns the day into a midnight-to-midnight
 * range with the local time zone id. When the combo box has a value, it adds one ObjectId
 * parameter per checked object.
 */
namespace Telleza.Reporting.Reports.QueryPanels
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using Common;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;

    public class QueryPanelWithDayAndObject : QueryPanelBase
    {
        #region Components
        private IContainer components;
        protected Label dateLabel;
        protected DateTimePicker datePicker;
        #endregion
        private TableLayoutPanel tableLayoutPanel1;
        protected Label label1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit objectsComboBox;

        public QueryPanelWithDayAndObject()
        {
            this.InitializeComponent();
            InitData();
            this.requireData = true;

            // If, during query, DB returns any object informaiton, which was used previously
            // as request parameter, that object is marked as selected
            this.requireInitialQueryData = true;
            // MaxDate is the last second of today (today plus one day minus one second), so no
            // later day can be picked.
            this.datePicker.MaxDate = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
        }
        private void InitData()
        {
            // Prepare other controls
            this.SetStartDateTimeValues();
        }

        /// <summary>
        /// Each label is the object Number, followed by its Comment in parentheses when the comment
        /// is neither DBNull nor empty; the Value is the ObjectId.
        /// </summary>
        private KeyValuePair<string, int>[] GetObjectList(DataTable objectTable)
        {
            List<KeyValuePair<string, int>> pairs = new List<KeyValuePair<string, int>>();
            
            foreach (DataRow row in objectTable.Rows)
            {
                // Check if the Comment is not empty - use it in this case
                string comment = row["Comment"] == DBNull.Value ? string.Empty : (string)row["Comment"];
                if (string.IsNullOrEmpty(comment))
                {
                    pairs.Add(new KeyValuePair<string, int>(row["Number"].ToString(), (int)row["ObjectId"]));
                }
                else
                {
                    // Comments longer than 15 characters are cut to their first 13 and given an
                    // ellipsis, so a 20-character comment becomes 13 characters plus "...", 16 in
                    // all; comments of 15 characters or fewer are kept whole.
                    comment = comment.Length > 15 ? comment.Remove(13, comment.Length - 13) + "..." : comment;
                    pairs.Add(new KeyValuePair<string, int>(string.Format("{0}   ({1})", row["Number"], comment), (int)row["ObjectId"]));
                }
            }
            return pairs.ToArray();
        }

        /// <summary>
        /// A value past MaxDate selects the MaxDate day; otherwise the time of day is dropped and
        /// only the date is kept.
        /// </summary>
        public override void SetDateTimeFrom(DateTime fromValue)
        {
            if (fromValue > this.datePicker.MaxDate)
            {
                this.datePicker.Value = this.datePicker.MaxDate.Date; 
            }
            else
            {
                this.datePicker.Value = fromValue.Date;
            }
        }

        public override bool IsDateParametersOnAir()
        {
            return true;
        }

        #region Query panel news

        public override void SetData(DataSet queryDatas)
        {
            this.QueryData = queryDatas;
            if (this.QueryData != null)
            {
                if (this.QueryData.Tables.Contains("OBJECT"))
                {
                    // Sorting by Number and copying with ToTable passes the rows to GetObjectList
                    // in number order.
                    this.QueryData.Tables["OBJECT"].DefaultView.Sort = "Number";
                    this.objectsComboBox.Properties.DataSource = GetObjectList(this.QueryData.Tables["OBJECT"].DefaultView.ToTable());
                    this.objectsComboBox.Properties.DisplayMember = "Key";
                    this.objectsComboBox.Properties.ValueMember = "Value";
                }
                // Null when the data set lacks the table, in which case no earlier selection is
                // restored.
                DataTable initQueryData = this.QueryData.Tables["INITQUERYDATA"];
                if (initQueryData == null)
                    return;

                // Values stay boxed so that Contains compares them with the boxed int item values
                // by Equals; a stored id of another numeric type would not match.
                List<object> objects = (from DataRow r in initQueryData.Rows
                                        where r[0].ToString().StartsWith("ObjectId")
                                        select r[1]).ToList();
                if (objects.Count > 0)
                    foreach (CheckedListBoxItem item in this.objectsComboBox.Properties.GetItems().Cast<CheckedListBoxItem>().Where(item => objects.Contains(item.Value)))
                    {
                        item.CheckState = CheckState.Checked;
                        break;
                    }
            }
        }
        #endregion
        protected override void SetRequestParameters()
        {
            base.SetRequestParameters();

            // A picked day D is sent as DateFrom D 00:00 and DateTo D+1 00:00, covering that one
            // whole day, together with the local time zone id.
            List<IParameter> requestParams = new List<IParameter>
            {
                new Parameter("DateFrom", typeof (DateTime), ParameterType.Output, this.datePicker.Value.Date),
                new Parameter("DateTo", typeof(DateTime), ParameterType.Output, this.datePicker.Value.Date.AddDays(1)),
                new Parameter("TimeZoneId", typeof(string), ParameterType.Output, TimeZoneInfo.Local.Id),
            };

            // Multi object support
            if (this.objectsComboBox.EditValue != null)
            {
                // The counter is captured by the lambda and advanced during the AddRange
                // enumeration, naming checked objects ObjectId0, ObjectId1 and so on; with
                // EditValue null, no object parameter is sent.
                int i = 0;
                requestParams.AddRange(this.objectsComboBox.Properties.Items.GetCheckedValues().Cast<object>().Select(item => new Parameter($"ObjectId{i++}", typeof(int), ParameterType.Output, item)));
            }
            this.InsertOrUpdateRequestParameters(requestParams);
        }

        protected void SetStartDateTimeValues()
        {
            // The remembered start is used only when RememberLastReportPeriod is on and a start
            // has actually been stored (not DateTime.MinValue); otherwise the panel opens on
            // today.
            bool setLastUsed = ReportManager.RememberLastReportPeriod && ReportManager.LastDateFrom != DateTime.MinValue;          
            if (setLastUsed)
            {
                this.SetDateTimeFrom(ReportManager.LastDateFrom);
                return;
            }

            this.SetDateTimeFrom(DateTime.Now.Date);
        }

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion 

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dateLabel = new System.Windows.Forms.Label();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.objectsComboBox = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectsComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Size = new System.Drawing.Size(443, 44);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.datePicker, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.objectsComboBox, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(437, 25);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dateLabel
            // 
            this.dateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateLabel.AutoSize = true;
            this.dateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dateLabel.Location = new System.Drawing.Point(3, 6);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(30, 13);
            this.dateLabel.TabIndex = 23;
            this.dateLabel.Text = "Date";
            this.dateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // datePicker
            // 
            this.datePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker.Location = new System.Drawing.Point(39, 3);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(95, 20);
            this.datePicker.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(140, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Objects";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // objectsComboBox
            // 
            this.objectsComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.objectsComboBox.Location = new System.Drawing.Point(189, 3);
            this.objectsComboBox.Name = "objectsComboBox";
            this.objectsComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.objectsComboBox.Size = new System.Drawing.Size(185, 20);
            this.objectsComboBox.TabIndex = 54;
            // 
            // QueryPanelWithDayAndObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "QueryPanelWithDayAndObject";
            this.Size = new System.Drawing.Size(443, 44);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectsComboBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
