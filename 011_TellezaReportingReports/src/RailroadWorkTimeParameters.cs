/*
 * Edits three stored report settings, a speed time, a maximum speed and a no-data timeout, held as
 * string rows of the PARAMETER table and found by names of the form prefix_SUFFIX. On Load each
 * NumericUpDown is bound to a DataView filtered to its own row, with Format and Parse handlers
 * turning the stored invariant text into the shown decimal and back, in display distance units or
 * whole minutes where needed. Each ValueChanged pushes the new value into the row at once. Two
 * reset buttons, whose Tag holds the row suffix, pass their row to Reset and are enabled only for
 * rows carrying a ClientId or LoginId.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Jalterex.Logging;
using System.Globalization;

namespace Telleza.Reporting.Reports
{
    public class RailroadWorkTimeParameters : ReportParametersBase
    {
        /// <summary>
        /// With paramNameFormat this builds filters such as Name = 'P_SPEEDTIME' for prefix P and
        /// suffix SPEEDTIME.
        /// </summary>
        protected const string nameRowFilter = "Name = '{0}'";
        protected const string paramNameFormat = "{0}_{1}";

        /// <summary>
        /// Holds resetButton1 and resetButton2, whose Tag values must match the suffixes used in
        /// the row names; the no-data timeout row has no reset button.
        /// </summary>
        protected List<Button> resetButtons;
        private string paramNamePrefix;

        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.NumericUpDown RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown;
        private System.Windows.Forms.NumericUpDown RP_RAILROADWORKTIME_SPEEDMAXNumericUpDown;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label maximalStopSpeedLabel;
        private System.Windows.Forms.Button resetButton2;
        private System.Windows.Forms.Button resetButton1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown RP_RAILROADWORKTIME_NODATATIMEOUTNumericUpDown;

        public RailroadWorkTimeParameters(string paramNamePrefix)
        {
            InitializeComponent();
            this.paramNamePrefix = paramNamePrefix;
            // Runs after InitializeComponent, which sets ResetButtonVisible to true, so this
            // assignment is the one that holds.
            this.ResetButtonVisible = false;
            // Bindings are made on Load, so Parameters must hold the PARAMETER table by the time
            // the panel loads.
            this.Load += new EventHandler(RAILROADWORKTIMEParameters_Load);
            this.RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown.ValueChanged +=new EventHandler(Control_ValueChanged);
      
            this.RP_RAILROADWORKTIME_SPEEDMAXNumericUpDown.ValueChanged +=new EventHandler(Control_ValueChanged);
            this.RP_RAILROADWORKTIME_NODATATIMEOUTNumericUpDown.ValueChanged += new EventHandler(Control_ValueChanged);
          
            
            resetButtons = new List<Button>();
            resetButtons.Add(this.resetButton1);
            resetButtons.Add(this.resetButton2);
        }

        protected override void OnParametersChanged()
        {
            base.OnParametersChanged();
            checkEnabledResetButtons();
        }

        /// <summary>
        /// Expects the binding's DataSource to be a DataView, as addControlDataBindings makes; when
        /// the filtered view has no row, nothing is written.
        /// </summary>
        protected void WriteValueToDataSource(Control control, string propertyName)
        {
			if (control != null
				&& control.DataBindings[propertyName] != null 
				&& control.DataBindings[propertyName].DataSource != null 
				&& ((DataView)control.DataBindings[propertyName].DataSource).Count>0)
			{
				control.DataBindings[propertyName].WriteValue();
				//EndEdit commits the change to the bound DataView; the currency manager is
				//refreshed by code so that ParametersBindingSource.CurrentChanged fires on every change.
				((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();
				this.ParametersBindingSource.CurrencyManager.Refresh();
			}
		}

        protected string GetRowFilter(string paramNamePrefix, object tag)
        {
            // A null or empty tag filters on the bare prefix, giving Name = 'P' for prefix P; any
            // other tag is appended after an underscore.
            if (tag != null && !string.IsNullOrEmpty(tag.ToString()))
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, nameRowFilter, string.Format(System.Globalization.CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, tag.ToString()));
            else
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, nameRowFilter, paramNamePrefix);
        }

        private void RAILROADWORKTIMEParameters_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                addControlDataBindings();
                
            }
        }

        private void addControlDataBindings()
        {

            // Each control gets its own DataView so that its filter leaves only its row; a missing
            // row disables the control.
            DataView view = new DataView(this.Parameters.Tables["PARAMETER"]);
            view.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "SPEEDTIME"));
            Binding b1 = new Binding("Value", view, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            b1.Parse += new ConvertEventHandler(decimal_Parse);
            b1.Format += new ConvertEventHandler(decimal_Format);
            this.RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown.DataBindings.Add(b1);
            if (view.Count == 0)
                this.RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown.Enabled = false;
            else
                this.RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown.Enabled = true;

            view = new DataView(this.Parameters.Tables["PARAMETER"]);
            view.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture,paramNameFormat, paramNamePrefix, "SPEEDMAX"));
            Binding b2 = new Binding("Value", view, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            b2.Parse += new ConvertEventHandler(distance_Parse);
            b2.Format += new ConvertEventHandler(distance_Format);
            this.RP_RAILROADWORKTIME_SPEEDMAXNumericUpDown.DataBindings.Add(b2);
            if (view.Count == 0)
                this.RP_RAILROADWORKTIME_SPEEDMAXNumericUpDown.Enabled = false;
            else
                this.RP_RAILROADWORKTIME_SPEEDMAXNumericUpDown.Enabled = true;

            view = new DataView(this.Parameters.Tables["PARAMETER"]);
            view.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "NODATATIMEOUT"));
            Binding b3 = new Binding("Value", view, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            b3.Parse += new ConvertEventHandler(timeSpan_Parse);
            b3.Format += new ConvertEventHandler(timeSpan_Format);
            this.RP_RAILROADWORKTIME_NODATATIMEOUTNumericUpDown.DataBindings.Add(b3);
            if (view.Count == 0)
                this.RP_RAILROADWORKTIME_NODATATIMEOUTNumericUpDown.Enabled = false;
            else
                this.RP_RAILROADWORKTIME_NODATATIMEOUTNumericUpDown.Enabled = true;

        }

        private void checkEnabledResetButtons()
        {
            DataRow[] rows = null;
            foreach (Button btn in resetButtons)
            {
                // A button is enabled only when its row exists and has a ClientId or LoginId; a
                // row with both null, or no row at all, disables it.
                rows = this.Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, btn.Tag));
                if (rows.Length > 0)
                {
                    if (rows[0]["ClientId"] != DBNull.Value || rows[0]["LoginId"] != DBNull.Value)
                        btn.Enabled = true;
                    else
                        btn.Enabled = false;
                }
                else
                    btn.Enabled = false;
            }
        }

        private void enableResetButtons(bool enable)
        {
            foreach (Button btn in resetButtons)
            {
                btn.Enabled = enable;
            }
        }

        private void decimal_Format(object sender, ConvertEventArgs e)
        {
            decimal dValue;
            // Stored values are strings; Format turns them into the decimal the NumericUpDown
            // shows. Like distance_Format, this uses the invariant culture.
            if (e.DesiredType == typeof(decimal) && Decimal.TryParse(e.Value.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out dValue))
                e.Value = dValue;
        }

        /// <summary>
        /// Writes the decimal back in invariant form, so 12.5 is stored as 12.5 whatever the UI
        /// culture.
        /// </summary>
        private void decimal_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string) && e.Value is decimal)
                e.Value = ((decimal)e.Value).ToString(CultureInfo.InvariantCulture);
        }

        private void distance_Format(object sender, ConvertEventArgs e)
        {
            decimal dValue;
            // Stored text is read as kilometres with NumberStyles.Float and shown after conversion
            // by the current display-units converter; text that does not parse is left unchanged.
            if(e.DesiredType == typeof(decimal)
                && decimal.TryParse(e.Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
                    e.Value = (decimal)Report.CurrentDisplayUnitsConverter.DisplayUnitsFromKm((double)dValue);
        }

        private void distance_Parse(object sender, ConvertEventArgs e)
        {
            // The kilometre value is rounded to a whole number with the default to-even rule of
            // Math.Round, so 49.6 is stored as 50 and 2.5 as 2.
            if (e.DesiredType == typeof(string) && e.Value is decimal)
                e.Value = Math.Round(Report.CurrentDisplayUnitsConverter.KmFromDisplayUnits((double)(decimal)e.Value),0).ToString("0",CultureInfo.InvariantCulture);
        }

        private void timeSpan_Format(object sender, ConvertEventArgs e)
        {
            TimeSpan timeSpan;
            // TimeSpan text such as 01:30:00 is shown as 90 minutes; text that does not parse is
            // left unchanged.
            if (e.DesiredType == typeof(decimal) && TimeSpan.TryParse(e.Value.ToString(), out timeSpan))
                e.Value =(decimal)timeSpan.TotalMinutes;
        }

        private void timeSpan_Parse(object sender, ConvertEventArgs e)
        {
            // The cast truncates, so 90.7 becomes 90 minutes and is stored as 01:30:00; minutes
            // beyond a day carry into days, so 1500 gives 1.01:00:00.
            if (e.DesiredType == typeof(string) && e.Value is decimal)
                e.Value = new TimeSpan(0, (int)(decimal)e.Value, 0).ToString();
        }

        private void Control_SelectedValueChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "SelectedValue");
        }

        private void Control_ValueChanged(object sender, EventArgs e)
        {
            // Shared by all three NumericUpDown controls; sender must be the changed control so
            // that its own binding is written.
            WriteValueToDataSource(sender as Control, "Value");
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            Control c = sender as Control;
            if (c != null)
            {
                DataRow[] rows = null;
                rows = this.Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, c.Tag));
                if (rows.Length > 0)
                {
                    try
                    {
                        // All buttons stay disabled while Reset runs, and the finally block
                        // re-evaluates them from the data even if Reset throws.
                        enableResetButtons(false);
                        Reset(rows[0]);
                    }
                    finally
                    {
                        checkEnabledResetButtons();
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Tags SPEEDTIME and SPEEDMAX set here are the suffixes the reset buttons use to find
        /// their rows; the table holds three rows of label and value, and only the first two rows
        /// have a reset button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RailroadWorkTimeParameters));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.resetButton1 = new System.Windows.Forms.Button();
            this.maximalStopSpeedLabel = new System.Windows.Forms.Label();
            this.RP_RAILROADWORKTIME_SPEEDMAXNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.resetButton2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.RP_RAILROADWORKTIME_NODATATIMEOUTNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_RAILROADWORKTIME_SPEEDMAXNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_RAILROADWORKTIME_NODATATIMEOUTNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            // 
            // resetButton
            // 
            resources.ApplyResources(this.resetButton, "resetButton");
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.maximalStopSpeedLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.RP_RAILROADWORKTIME_SPEEDMAXNumericUpDown, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.resetButton2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.RP_RAILROADWORKTIME_NODATATIMEOUTNumericUpDown, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // resetButton1
            // 
            resources.ApplyResources(this.resetButton1, "resetButton1");
            this.resetButton1.Image = Properties.Resources.Edit_UndoHS;
            this.resetButton1.Name = "resetButton1";
            this.resetButton1.Tag = "SPEEDTIME";
            this.toolTip.SetToolTip(this.resetButton1, resources.GetString("resetButton1.ToolTip"));
            this.resetButton1.UseVisualStyleBackColor = true;
            this.resetButton1.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // maximalStopSpeedLabel
            // 
            resources.ApplyResources(this.maximalStopSpeedLabel, "maximalStopSpeedLabel");
            this.maximalStopSpeedLabel.Name = "maximalStopSpeedLabel";
            // 
            // RP_RAILROADWORKTIME_SPEEDMAXNumericUpDown
            // 
            resources.ApplyResources(this.RP_RAILROADWORKTIME_SPEEDMAXNumericUpDown, "RP_RAILROADWORKTIME_SPEEDMAXNumericUpDown");
            this.RP_RAILROADWORKTIME_SPEEDMAXNumericUpDown.Name = "RP_RAILROADWORKTIME_SPEEDMAXNumericUpDown";
            this.toolTip.SetToolTip(this.RP_RAILROADWORKTIME_SPEEDMAXNumericUpDown, resources.GetString("RP_RAILROADWORKTIME_SPEEDMAXNumericUpDown.ToolTip"));
            // 
            // RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown
            // 
            resources.ApplyResources(this.RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown, "RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown");
            this.RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown.Name = "RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown";
            this.toolTip.SetToolTip(this.RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown, resources.GetString("RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown.ToolTip"));
            // 
            // resetButton2
            // 
            resources.ApplyResources(this.resetButton2, "resetButton2");
            this.resetButton2.Image = Properties.Resources.Edit_UndoHS;
            this.resetButton2.Name = "resetButton2";
            this.resetButton2.Tag = "SPEEDMAX";
            this.toolTip.SetToolTip(this.resetButton2, resources.GetString("resetButton2.ToolTip"));
            this.resetButton2.UseVisualStyleBackColor = true;
            this.resetButton2.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // RP_RAILROADWORKTIME_NODATATIMEOUTNumericUpDown
            // 
            resources.ApplyResources(this.RP_RAILROADWORKTIME_NODATATIMEOUTNumericUpDown, "RP_RAILROADWORKTIME_NODATATIMEOUTNumericUpDown");
            this.RP_RAILROADWORKTIME_NODATATIMEOUTNumericUpDown.Name = "RP_RAILROADWORKTIME_NODATATIMEOUTNumericUpDown";
            this.toolTip.SetToolTip(this.RP_RAILROADWORKTIME_NODATATIMEOUTNumericUpDown, resources.GetString("RP_RAILROADWORKTIME_NODATATIMEOUTNumericUpDown.ToolTip"));
            // 
            // RailroadWorkTimeParameters
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "RailroadWorkTimeParameters";
            this.ResetButtonVisible = true;
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.resetButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_RAILROADWORKTIME_SPEEDMAXNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RP_RAILROADWORKTIME_NODATATIMEOUTNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
