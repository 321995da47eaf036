/*
 * Provides an editor for a single rule parameter, a time interval. It loads from and writes to the
 * TimeInterval field of a DataRow, and raises DataChanged whenever the up-down value changes so
 * the host can track edits.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace tavl.Warnings
{
    public class WarningRulesCanParameters : DevExpress.XtraEditors.XtraUserControl
    {
        private IContainer components = null;

        public WarningRulesCanParameters()
        {
            InitializeComponent();
            // Replaces the up-down's font with a regular-style copy of the same font.
            timeIntervalNumericUpDown.Font = new Font(timeIntervalNumericUpDown.Font, FontStyle.Regular);
        }

        public event EventHandler<DataChangedEventArgs> DataChanged;

        protected virtual void OnDataChanged()
        {
            // Copying the delegate first means the null check and the call use the same handler
            // list, even if a subscriber detaches in between.
            var handler = DataChanged;
            if (handler != null)
                handler(this, new DataChangedEventArgs());
        }

        private void OnTimeIntervalNumericUpDownValueChanged(object sender, EventArgs e)
        {
            OnDataChanged();
        }

        public void GetData(DataRow dataRow, out DataRow outDataRow)
        {
            // The output row is the same object as the input row, so the value is written into the
            // caller's row.
            outDataRow = dataRow;
            outDataRow["TimeInterval"] = timeIntervalNumericUpDown.Text.Trim();
        }

        public void SetData(DataRow dataRow)
        {
            string timeIntervalValue = dataRow["TimeInterval"].ToString();
            // An empty field, such as a DBNull that converts to an empty string, falls back to 3,
            // which is the up-down's designer Minimum and starting Value.
            if (timeIntervalValue == "")
                timeIntervalValue = "3";
            timeIntervalNumericUpDown.Text = timeIntervalValue;
        }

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(WarningRulesCanParameters));
            this.timeIntervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.timeIntervalLabel = new System.Windows.Forms.Label();
            this.parametersGroupBox = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.timeIntervalNumericUpDown)).BeginInit();
            this.parametersGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // timeIntervalNumericUpDown
            // 
            resources.ApplyResources(this.timeIntervalNumericUpDown, "timeIntervalNumericUpDown");
            this.timeIntervalNumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.timeIntervalNumericUpDown.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.timeIntervalNumericUpDown.Name = "timeIntervalNumericUpDown";
            this.timeIntervalNumericUpDown.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.timeIntervalNumericUpDown.ValueChanged += new System.EventHandler(this.OnTimeIntervalNumericUpDownValueChanged);
            // 
            // timeIntervalLabel
            // 
            resources.ApplyResources(this.timeIntervalLabel, "timeIntervalLabel");
            this.timeIntervalLabel.Name = "timeIntervalLabel";
            // 
            // parametersGroupBox
            // 
            this.parametersGroupBox.Controls.Add(this.timeIntervalNumericUpDown);
            this.parametersGroupBox.Controls.Add(this.timeIntervalLabel);
            resources.ApplyResources(this.parametersGroupBox, "parametersGroupBox");
            this.parametersGroupBox.Name = "parametersGroupBox";
            this.parametersGroupBox.TabStop = false;
            // 
            // WarningRulesCanParameters
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.parametersGroupBox);
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "WarningRulesCanParameters";
            ((System.ComponentModel.ISupportInitialize)(this.timeIntervalNumericUpDown)).EndInit();
            this.parametersGroupBox.ResumeLayout(false);
            this.parametersGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NumericUpDown timeIntervalNumericUpDown;
        private Label timeIntervalLabel;
        private GroupBox parametersGroupBox;
    }
}
