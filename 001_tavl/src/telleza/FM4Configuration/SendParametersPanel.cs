/*
 * Lets the user edit a profile's send settings: two numeric values bound to up-down controls, two
 * weekly schedules and an operator list, each edited in a dialog. SetDataBindings copies the
 * current profile's two numeric parameters into a one-row private DataTable, checks them against
 * the controls' ranges and binds the controls to it through a BindingSource. PullData later
 * commits the edits and writes both values back. The schedule buttons read and write their
 * parameter through the base class get/set methods, while the operators button changes a row of
 * the shared ConfigurationValue table in place. SetDataBindings must run before PullData, or
 * PullData writes nothing.
 */
#region Imports

using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Telleza.Common;
using tavl.FM4Configuration;
using tavl;

#endregion

namespace telleza.FM4Configuration
{
    /// <summary>
    /// Panel for setting SEND parameters.
    /// </summary>
    public class SendParametersPanel : ConfigurationPanel
    {
        #region Constants and Fields

        /// <summary>
        /// Parameter ID of Send Period.
        /// </summary>
        private const int SendPeriodPropId = 1270;

        /// <summary>
        /// Send Period column name.
        /// </summary>
        private const string SendPeriodPropName = "SendPeriod";

        /// <summary>
        /// Time Step parameter ID.
        /// </summary>
        private const int TimeStepPropId = 1274;

        /// <summary>
        /// Time Step column name.
        /// </summary>
        private const string TimeStepPropName = "TimeStep";
       
        /// <summary>
        /// Packet send by Schedule parameter ID.
        /// </summary>
        private const int SendWeekTimePropId = 1272;

        /// <summary>
        /// Send sms by Schedule parameter ID.
        /// </summary>
        private const int SendSmsWeekTimePropId = 1273;

        /// <summary>
        /// FM4 Operators list parameter ID.
        /// </summary>
        private const int FM4OperatorsListParameterId = 1271;

        /// <summary>
        /// Data table.
        /// </summary>
        private readonly DataTable _dataTable;

        #endregion

        #region Instance Fields

        /// <summary>
        /// Null until CreateNewBindingSource succeeds and again whenever the loaded values fail
        /// validation; PullData relies on this to skip writing.
        /// </summary>
        private BindingSource _bindingSource;
        private IContainer components = null;
        private Button operatorsButton;
        private Label msLabel;
        private NumericUpDown timeStepNumericUpDown;
        private Label timeStepLabel;
        private Label secLabel;
        private NumericUpDown sendPeriodNumericUpDown;
        private Label sendPariodLabel;
        private Button smsWeekTimeButton;
        private Button sendWeekTimeButton;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel1;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SendParametersPanel"/> class.
        /// </summary>
        public SendParametersPanel()
        {
            this.InitializeComponent();
            // Invariant culture keeps the table's formatting and comparisons independent of the
            // user's regional settings.
            this._dataTable = new DataTable { Locale = CultureInfo.InvariantCulture };
            // Both columns hold the raw parameter text; the bindings convert it to and from the
            // controls' decimal Value.
            this._dataTable.Columns.Add(SendParametersPanel.SendPeriodPropName, typeof(string));
            this._dataTable.Columns.Add(SendParametersPanel.TimeStepPropName, typeof(string));
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Writes changed values back to the current profile parameters.
        /// </summary>
        public override void PullData()
        {
            base.PullData();

            // Nothing is written back when no parameters are loaded or when the loaded values were
            // rejected, so an invalid stored value is never overwritten with the controls'
            // defaults.
            if (this._table == null || (this._table != null && this._table.Rows.Count == 0) || this._bindingSource == null)
            {
                return;
            }

            // Ends the pending edit on the row so the last value typed into a control reaches the
            // DataRowView before it is read.
            this._bindingSource.EndEdit();
            // Current is the single row that CreateNewBindingSource added.
            var dataRow = (DataRowView)this._bindingSource.Current;
            this.SetCurrentProfileParameterValue(
                SendParametersPanel.SendPeriodPropId,
                dataRow[SendParametersPanel.SendPeriodPropName],
                ConfigurationParameterCategory.Values);
            this.SetCurrentProfileParameterValue(
                SendParametersPanel.TimeStepPropId,
                dataRow[SendParametersPanel.TimeStepPropName],
                ConfigurationParameterCategory.Values);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Places the current profile parameters to panel controls.
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // Old bindings are removed first because WinForms throws when a second binding targets
            // the same Value property, and they would still point at the previous binding source.
            this.sendPeriodNumericUpDown.DataBindings.Clear();
            this.timeStepNumericUpDown.DataBindings.Clear();
            if (this.CreateNewBindingSource())
            {
                // formattingEnabled is true so the binding converts the string column into the
                // decimal Value and back; OnPropertyChanged pushes every change into the row
                // immediately.
                var sendPeriodBinding = new Binding(
                    "Value",
                    this._bindingSource,
                    SendParametersPanel.SendPeriodPropName,
                    true,
                    DataSourceUpdateMode.OnPropertyChanged);
                this.sendPeriodNumericUpDown.DataBindings.Add(sendPeriodBinding);

                var timeStepBinding = new Binding(
                    "Value",
                    this._bindingSource,
                    SendParametersPanel.TimeStepPropName,
                    true,
                    DataSourceUpdateMode.OnPropertyChanged);
                this.timeStepNumericUpDown.DataBindings.Add(timeStepBinding);
            }

            // The operators button is disabled only when _profileNum equals 4.
            this.operatorsButton.Enabled = this._profileNum != 4;
        }

        /// <summary>
        /// Create new binding source.
        /// </summary>
        /// <returns>
        /// True if the values are valid and the binding source was created.
        /// </returns>
        private bool CreateNewBindingSource()
        {
            // Resetting both up front means a failed check leaves no binding source and an empty
            // table, so neither control stays bound to stale data.
            this._bindingSource = null;
            this._dataTable.Clear();

            DataRow dataRow = this._dataTable.NewRow();
            object tmp = this.GetCurrentProfileParameterValue(SendParametersPanel.SendPeriodPropId, ConfigurationParameterCategory.Values);
            object val = tmp;
            int parsedValue;
            // The value must be present, parse as Int32 and lie within the control's range of 5 to
            // 65535; for example "3" fails the minimum, while "60" passes.
            if (tmp == null || !System.Int32.TryParse((string)val, out parsedValue) || (decimal)parsedValue < this.sendPeriodNumericUpDown.Minimum || (decimal)parsedValue > this.sendPeriodNumericUpDown.Maximum)
            {
                return false;
            }

            // The original string, not the parsed number, is stored.
            dataRow[SendParametersPanel.SendPeriodPropName] = val;
            tmp = this.GetCurrentProfileParameterValue(SendParametersPanel.TimeStepPropId, ConfigurationParameterCategory.Values);
            val = tmp;
            // Same test for the time step, whose minimum is 1000, so "500" is rejected and the
            // panel is left unbound.
            if (tmp == null || !System.Int32.TryParse((string)val, out parsedValue) || (decimal)parsedValue < this.timeStepNumericUpDown.Minimum || (decimal)parsedValue > this.timeStepNumericUpDown.Maximum)
            {
                return false;
            }

            dataRow[SendParametersPanel.TimeStepPropName] = val;
            this._dataTable.Rows.Add(dataRow);
            // An empty DataMember binds to the table itself, whose only row becomes Current.
            this._bindingSource = new BindingSource(this._dataTable, string.Empty);

            return true;
        }

        /// <summary>
        /// Reads a schedule parameter by id, lets the user edit it in a WeekDayMinutes dialog
        /// titled with the given text, and stores the dialog's result only when the user confirms
        /// with OK.
        /// </summary>
        private void ShowWeekTime(int id, string title)
        {
            object val = this.GetCurrentProfileParameterValue(id, ConfigurationParameterCategory.Values);
            if (val == null)
            {
                // An absent parameter opens no dialog.
                return;
            }

            // The using block disposes the dialog, which ShowDialog does not do for modal forms.
            using (var weekDayMinutes = new WeekDayMinutes(val.ToString(), title))
            {   
                if (weekDayMinutes.ShowDialog(this) == DialogResult.OK)
                {
                    string switchsWorkHours = weekDayMinutes.GetRowParameterValue();
                    this.SetCurrentProfileParameterValue(
                        id,
                        switchsWorkHours,
                        ConfigurationParameterCategory.Values);
                }
            }
        }

        private void sendWeekTimeButton_Click(object sender, EventArgs e)
        {
            // Edits parameter 1272.
            this.ShowWeekTime(SendParametersPanel.SendWeekTimePropId, "SENDWEEKTIME");
        }

        private void smsWeekTimeButton_Click(object sender, EventArgs e)
        {
            // Edits parameter 1273.
            this.ShowWeekTime(SendParametersPanel.SendSmsWeekTimePropId, "SENDSMSWEEKTIME");
        }

        private void operatorsButton_Click(object sender, EventArgs e)
        {
            // Finds the operator list row for the current configuration, status and profile;
            // invariant formatting keeps the numbers free of group separators in the filter text.
            System.Data.DataRow[] parameters = this._table.DataSet.Tables["ConfigurationValue"].Select(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "ConfigurationId = {0} AND StatusId = {1} AND ID = {2} AND ProfileId = {3}",
                        this._configurationId,
                        this._configurationStatus,
                        SendParametersPanel.FM4OperatorsListParameterId,
                        this._profileId));

            // With no matching row there is nothing to edit and no dialog opens.
            if (parameters.Length <= 0)
            {
                return;
            }

            string selectedOperators = parameters[0]["ParameterValue"].ToString();

            using (var mobileOperatorsForm = new MobileOperatorsForm(100))
            {
                // The form receives the profile id, the profile-to-operator and operator tables,
                // and the currently selected codes.
                mobileOperatorsForm.LoadData(this._profileId, this._table.DataSet.Tables["PROFILEMOBILEOP"], this._table.DataSet.Tables["MOBILEOPERATOR"], selectedOperators);

                mobileOperatorsForm.ShowDialog(this);
                // Cancelling leaves the row unchanged.
                if (mobileOperatorsForm.DialogResult != DialogResult.OK)
                {
                    return;
                }

                selectedOperators = mobileOperatorsForm.MobileOpCodes;
                // The new codes are written straight into the dataset row rather than through
                // SetCurrentProfileParameterValue.
                parameters[0]["ParameterValue"] = selectedOperators;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize user interface items.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SendParametersPanel));
            this.sendPariodLabel = new System.Windows.Forms.Label();
            this.sendPeriodNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.secLabel = new System.Windows.Forms.Label();
            this.timeStepLabel = new System.Windows.Forms.Label();
            this.timeStepNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.msLabel = new System.Windows.Forms.Label();
            this.operatorsButton = new System.Windows.Forms.Button();
            this.sendWeekTimeButton = new System.Windows.Forms.Button();
            this.smsWeekTimeButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sendPeriodNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeStepNumericUpDown)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel2);
            this.panel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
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
            65535,
            0,
            0,
            0});
            this.sendPeriodNumericUpDown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sendPeriodNumericUpDown.Name = "sendPeriodNumericUpDown";
            this.sendPeriodNumericUpDown.Value = new decimal(new int[] {
            5,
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
            -1,
            0,
            0,
            0});
            this.timeStepNumericUpDown.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.timeStepNumericUpDown.Name = "timeStepNumericUpDown";
            this.timeStepNumericUpDown.Value = new decimal(new int[] {
            1000,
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.timeStepLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.timeStepNumericUpDown, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.msLabel, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.secLabel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.sendPariodLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.sendPeriodNumericUpDown, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.operatorsButton, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.sendWeekTimeButton, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.smsWeekTimeButton, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // SendParametersPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SendParametersPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sendPeriodNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeStepNumericUpDown)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
