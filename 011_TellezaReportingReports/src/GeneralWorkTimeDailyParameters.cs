/*
 * Edits the daily work-time report settings: a distance source, a no-data timeout, and the
 * work-time begin and end times. Each editor is bound to a row of the inherited Parameters
 * PARAMETER table. Bindings are made on Load, outside design mode, and a control is disabled when
 * its row filter matches nothing. Each editor reports changes through the base handlers. Each
 * reset button carries the same parameter name in its Tag that its editor uses as a row filter,
 * and the buttons are added to the base class's reset buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports
{
    public class GeneralWorkTimeDailyParameters : TripStopParameters
    {
        #region fields

        /// <summary>
        /// Reset buttons for this panel's four parameters, gathered once in the constructor for
        /// GetResetButtons.
        /// </summary>
        private readonly IList<SimpleButton> _resetButtons;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel2;
        private DateTimePicker RP_TRIPSTOPDAILY_WorkTimeBeginsDateTimePicker;
        private DateTimePicker RP_TRIPSTOPDAILY_WorkTimeEndsDateTimePicker;
        private Label label7;
        private Label label8;
        private SimpleButton resetButton12;
        private SimpleButton resetButton13;
        private SimpleButton noDataTimeoutResetButton;
        private Label label6;
        private NumericUpDown noDataTimeoutNumericUpDown;
        private SimpleButton distanceResetButton;
        private Label label9;
        private ComboBox distanceComboBox;

        #endregion

        public GeneralWorkTimeDailyParameters() : base("RP_GENERALWORKTIMEDAILY")
        {
            InitializeComponent();
            // Runs after InitializeComponent, so it overrides the designer's ResetButtonVisible =
            // true.
            ResetButtonVisible = false;
            Load += TripStopDailyParameters_Load;
            // The combo box gets its change handler, OnControlSelectedValueChanged, in
            // InitializeComponent instead.
            noDataTimeoutNumericUpDown.ValueChanged += OnControlValueChanged;
            RP_TRIPSTOPDAILY_WorkTimeBeginsDateTimePicker.ValueChanged += OnControlValueChanged;
            RP_TRIPSTOPDAILY_WorkTimeEndsDateTimePicker.ValueChanged += OnControlValueChanged;
            _resetButtons = new SimpleButton[]
            {
                distanceResetButton,
                noDataTimeoutResetButton,
                resetButton12,
                resetButton13
            };

        }

        protected override IEnumerable<SimpleButton> GetResetButtons()
        {
            // Base buttons come first, then these four in the order the constructor lists them.
            return base.GetResetButtons().Concat(_resetButtons);
        }

        /// <summary>
        /// Nustatomi duomenų šaltiniai kontroliuojantiems komponentams
        /// </summary>
        /// <param name="sender">Panele</param>
        /// <param name="e"></param>
        private void TripStopDailyParameters_Load(object sender, EventArgs e)
        {
            // Bindings are made only at run time, not when the designer loads the panel.
            if (!DesignMode)
            {
                AddControlDataBindings();
            }

        }

        private void AddControlDataBindings()
        {

            // Keys "1", "2" and "3" pair with the labels GPS, CAN and ODOMETER, and the pairs go
            // to the base AddDataBindings overload with the DistCalcDataSource filter.
            var dataSource = new[]
            {
                KeyValuePair.Create("1", "GPS"), 
                KeyValuePair.Create("2", "CAN"), 
                KeyValuePair.Create("3", "ODOMETER")
            };
            AddDataBindings(distanceComboBox, dataSource, GetRowFilter("DistCalcDataSource"));
            var dataView = FilterParameters("NODATATIMEOUT");
            // OnPropertyChanged writes ParamValue back on every change of Value rather than on
            // validation.
            var value = new Binding("Value", dataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            noDataTimeoutNumericUpDown.DataBindings.Add(value);
            noDataTimeoutNumericUpDown.Enabled = dataView.Count != 0;
            AddDataBindings(RP_TRIPSTOPDAILY_WorkTimeBeginsDateTimePicker, GetRowFilter("WorkTimeBegins"));
            AddDataBindings(RP_TRIPSTOPDAILY_WorkTimeEndsDateTimePicker, GetRowFilter("WorkTimeEnds"));
        }

        


        /// <summary>
        /// Binds a date picker's Value to ParamValue of the PARAMETER row chosen by rowFilter,
        /// using a fresh DataView so each picker keeps its own filter. The base Parse and Format
        /// handlers are attached for the conversions in both directions, and the picker is disabled
        /// when no row matches.
        /// </summary>
        private void AddDataBindings(DateTimePicker control, string rowFilter)
        {
            var dataView = new DataView(Parameters.Tables["PARAMETER"])
            {
                RowFilter = rowFilter
            };
            var value = new Binding("Value", dataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            value.Parse += OnDateTimeParse;
            value.Format += OnDateTimeFormat;
            control.DataBindings.Add(value);
            control.Enabled = dataView.Count != 0;
        }

        #region Auto-generated stuff

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The Tags on the four reset buttons repeat the parameter names passed to GetRowFilter, so
        /// keep them in step when a parameter name changes.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralWorkTimeDailyParameters));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.distanceResetButton = new DevExpress.XtraEditors.SimpleButton();
            this.noDataTimeoutResetButton = new DevExpress.XtraEditors.SimpleButton();
            this.resetButton13 = new DevExpress.XtraEditors.SimpleButton();
            this.label8 = new System.Windows.Forms.Label();
            this.resetButton12 = new DevExpress.XtraEditors.SimpleButton();
            this.RP_TRIPSTOPDAILY_WorkTimeEndsDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.RP_TRIPSTOPDAILY_WorkTimeBeginsDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.noDataTimeoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.distanceComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.noDataTimeoutNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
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
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.distanceResetButton, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.noDataTimeoutResetButton, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.resetButton13, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.resetButton12, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.RP_TRIPSTOPDAILY_WorkTimeEndsDateTimePicker, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.RP_TRIPSTOPDAILY_WorkTimeBeginsDateTimePicker, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label6, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.noDataTimeoutNumericUpDown, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.distanceComboBox, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // distanceResetButton
            // 
            resources.ApplyResources(this.distanceResetButton, "distanceResetButton");
            this.distanceResetButton.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.distanceResetButton.Name = "distanceResetButton";
            this.distanceResetButton.Tag = "DistCalcDataSource";
            this.toolTip.SetToolTip(this.distanceResetButton, resources.GetString("distanceResetButton.ToolTip"));
            this.distanceResetButton.Click += new System.EventHandler(this.OnResetButtonClick);
            // 
            // noDataTimeoutResetButton
            // 
            resources.ApplyResources(this.noDataTimeoutResetButton, "noDataTimeoutResetButton");
            this.noDataTimeoutResetButton.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.noDataTimeoutResetButton.Name = "noDataTimeoutResetButton";
            this.noDataTimeoutResetButton.Tag = "NODATATIMEOUT";
            this.toolTip.SetToolTip(this.noDataTimeoutResetButton, resources.GetString("noDataTimeoutResetButton.ToolTip"));
            this.noDataTimeoutResetButton.Click += new System.EventHandler(this.OnResetButtonClick);
            // 
            // resetButton13
            // 
            resources.ApplyResources(this.resetButton13, "resetButton13");
            this.resetButton13.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton13.Name = "resetButton13";
            this.resetButton13.Tag = "WorkTimeBegins";
            this.toolTip.SetToolTip(this.resetButton13, resources.GetString("resetButton13.ToolTip"));
            this.resetButton13.Click += new System.EventHandler(this.OnResetButtonClick);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // resetButton12
            // 
            resources.ApplyResources(this.resetButton12, "resetButton12");
            this.resetButton12.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton12.Name = "resetButton12";
            this.resetButton12.Tag = "WorkTimeEnds";
            this.toolTip.SetToolTip(this.resetButton12, resources.GetString("resetButton12.ToolTip"));
            this.resetButton12.Click += new System.EventHandler(this.OnResetButtonClick);
            // 
            // RP_TRIPSTOPDAILY_WorkTimeEndsDateTimePicker
            // 
            resources.ApplyResources(this.RP_TRIPSTOPDAILY_WorkTimeEndsDateTimePicker, "RP_TRIPSTOPDAILY_WorkTimeEndsDateTimePicker");
            this.RP_TRIPSTOPDAILY_WorkTimeEndsDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.RP_TRIPSTOPDAILY_WorkTimeEndsDateTimePicker.Name = "RP_TRIPSTOPDAILY_WorkTimeEndsDateTimePicker";
            this.RP_TRIPSTOPDAILY_WorkTimeEndsDateTimePicker.ShowUpDown = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // RP_TRIPSTOPDAILY_WorkTimeBeginsDateTimePicker
            // 
            resources.ApplyResources(this.RP_TRIPSTOPDAILY_WorkTimeBeginsDateTimePicker, "RP_TRIPSTOPDAILY_WorkTimeBeginsDateTimePicker");
            this.RP_TRIPSTOPDAILY_WorkTimeBeginsDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.RP_TRIPSTOPDAILY_WorkTimeBeginsDateTimePicker.Name = "RP_TRIPSTOPDAILY_WorkTimeBeginsDateTimePicker";
            this.RP_TRIPSTOPDAILY_WorkTimeBeginsDateTimePicker.ShowUpDown = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // noDataTimeoutNumericUpDown
            // 
            resources.ApplyResources(this.noDataTimeoutNumericUpDown, "noDataTimeoutNumericUpDown");
            this.noDataTimeoutNumericUpDown.Name = "noDataTimeoutNumericUpDown";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // distanceComboBox
            // 
            resources.ApplyResources(this.distanceComboBox, "distanceComboBox");
            this.distanceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.distanceComboBox.FormattingEnabled = true;
            this.distanceComboBox.Name = "distanceComboBox";
            this.distanceComboBox.SelectedValueChanged += new System.EventHandler(this.OnControlSelectedValueChanged);
            // 
            // GeneralWorkTimeDailyParameters
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GeneralWorkTimeDailyParameters";
            this.ResetButtonVisible = true;
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.noDataTimeoutNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }



}
