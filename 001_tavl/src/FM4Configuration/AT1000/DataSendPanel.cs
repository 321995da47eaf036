/*
 * Keeps five data-sending parameters of the current profile (IDs 301 to 305) in a one-row
 * DataTable that two check boxes and two numeric boxes are bound to. SetDataBindings rebuilds the
 * row through CreateBindingSource and enables the week-time button only when all five values
 * exist. Edits in the controls reach the row at once, and the week-time string is changed through
 * a WeekDayMinutes dialog that writes into row 0. PullData commits the row and writes each column
 * back under its parameter ID. A profile lacking any of the five values leaves the panel unbound
 * and PullData with nothing to write.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace tavl.FM4Configuration.AT1000
{
    /// <summary>
    ///     <para>Import statement: AVL_IO(ID,GPRS,301),(ID,SENDPERIOD,302),IO_WD,AVL_IO(ID,SAVEREC,304),(ID,SMS24,305);</para>
    ///     <para>Import statement til IO_WD (Week Days) : (ID,S1sssss,255)-Sunday (ID,S2sssss,2555-Monday...(ID,S7sssss,261)-Saturday;</para>
    ///     <para>Example: (100;0;ABCD;0001/-;AVL_IO(ID,GPRS,301);AVL_IO(ID,SENDPERIOD,302);IO_WD;AVL_IO(ID,SAVEREC,304);AVL_IO(ID,SMS24,305))</para>
    /// </summary>
    public class DataSendPanel : ConfigurationPanel
    {
        #region Constants
        /// <summary>
        /// GPRS_ENABLE parameter ID in io tabel.
        /// </summary>
        const int _GPRS_ENABLE_ID = 301;
        /// <summary>
        /// GPRS_ENABLE parameter name.
        /// </summary>
        const string _GPRS_ENABLE_NAME = "GPRS";
        /// <summary>
        /// SMS24_ENABLE parameter ID in io tabel.
        /// </summary>
        const int _SMS24_ENABLE_ID = 305;
        /// <summary>
        /// SMS24_ENABLE parameter name.
        /// </summary>
        const string _SMS24_ENABLE_NAME = "SMS24";
        /// <summary>
        /// SEND_PERIOD parameter ID in io tabel.
        /// </summary>
        const int _SEND_PERIOD_ID = 302;
        /// <summary>
        /// SENDPERIOD parameter name.
        /// </summary>
        const string _SEND_PERIOD_NAME = "SENDPERIOD";
        /// <summary>
        /// WEEKTIME parameter ID in io tabel.
        /// </summary>
        const int _SEND_WEEKTIME_ID = 303;
        /// <summary>
        /// WEEKTIME parameter name.
        /// </summary>
        const string _SEND_WEEKTIME_NAME = "WEEKTIME";
        /// <summary>
        /// SAVEREC parameter ID in io tabel.
        /// </summary>
        const int _SAVE_REC_ID = 304;
        /// <summary>
        /// SAVEREC parameter name.
        /// </summary>
        const string _SAVE_REC_NAME = "SAVEREC";
        #endregion

        /// <summary>
        /// Panel table data.
        /// </summary>
        DataTable _t;
        /// <summary>
        /// Panel table data binding source.
        /// </summary>
        BindingSource _bindingSource;

        private IContainer components;
        private CheckBox gprsCheckBox;
        private Button weekTimeButton;
        private Label label3;
        private NumericUpDown sendPeriodNumericUpDown;
        private Label label2;
        private CheckBox sms24CheckBox;
        private NumericUpDown minSavedRecNumericUpDown;
        private Label label4;

        public DataSendPanel() : base()
        {
            InitializeComponent();

            // The column types fix the types the profile values are stored as: byte for the two
            // flags and SAVEREC, int for SENDPERIOD and string for WEEKTIME. A value that cannot
            // be stored that way throws when CreateBindingSource assigns it.
            _t = new DataTable();
            _t.Locale = CultureInfo.InvariantCulture;
            _t.Columns.Add(_GPRS_ENABLE_NAME, typeof(byte));
            _t.Columns.Add(_SMS24_ENABLE_NAME, typeof(byte));
            _t.Columns.Add(_SEND_PERIOD_NAME, typeof(int));
            _t.Columns.Add(_SEND_WEEKTIME_NAME, typeof(string));
            // SAVEREC is a byte column, so the numeric box bound to it is limited to 255 below.
            _t.Columns.Add(_SAVE_REC_NAME, typeof(byte));
            // Set after InitializeComponent, so these bounds are the ones in effect. They match
            // the column types, so the two boxes cannot offer a value that the int and byte
            // columns reject.
            sendPeriodNumericUpDown.Maximum = Int32.MaxValue;
            minSavedRecNumericUpDown.Maximum = 255;
        }

        /// <summary>
        /// Puts all changed values in profile parameter object.
        /// </summary>
        public override void PullData()
        {
            base.PullData();
            // Leaves the profile unchanged when the inherited table is empty or the last rebuild
            // failed.
            if (_table == null || _table.Rows.Count == 0 || _bindingSource == null || _bindingSource.Count == 0)
                return;
            // Commits the current edit so that the values read below match the controls.
            _bindingSource.EndEdit();
            DataRowView r = (DataRowView)_bindingSource.Current;
            SetCurrentProfileParameterValue(_GPRS_ENABLE_ID, r[_GPRS_ENABLE_NAME]);
            SetCurrentProfileParameterValue(_SMS24_ENABLE_ID, r[_SMS24_ENABLE_NAME]);
            SetCurrentProfileParameterValue(_SEND_PERIOD_ID, r[_SEND_PERIOD_NAME]);
            SetCurrentProfileParameterValue(_SEND_WEEKTIME_ID, r[_SEND_WEEKTIME_NAME]);
            // Each column is written back under the ID it was read from, including WEEKTIME, which
            // is read and written under 303.
            SetCurrentProfileParameterValue(_SAVE_REC_ID, r[_SAVE_REC_NAME]);
        }

        /// <summary>
        /// Sets the binging sources.
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();
            // Clears every bound control first because each rebuild replaces the BindingSource;
            // binding a property twice on one control throws.
            gprsCheckBox.DataBindings.Clear();
            sms24CheckBox.DataBindings.Clear();
            sendPeriodNumericUpDown.DataBindings.Clear();
            minSavedRecNumericUpDown.DataBindings.Clear();
            // This is an assignment: the button follows the rebuild result, so the dialog cannot
            // open without a row to edit.
            if (weekTimeButton.Enabled = CreateBindingSource())
            {
                // Formatting is enabled so that byte columns convert to and from Checked and
                // Value. OnPropertyChanged writes every change into the row immediately.
                gprsCheckBox.DataBindings.Add("Checked", _bindingSource, _GPRS_ENABLE_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                sms24CheckBox.DataBindings.Add("Checked", _bindingSource, _SMS24_ENABLE_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                sendPeriodNumericUpDown.DataBindings.Add("Value", _bindingSource, _SEND_PERIOD_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                minSavedRecNumericUpDown.DataBindings.Add("Value", _bindingSource, _SAVE_REC_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        /// <summary>
        /// Collects all parameters to the table row and creates binding source.
        /// </summary>
        bool CreateBindingSource()
        {
            // Cleared before the reads so a failed rebuild never leaves a source over the cleared
            // table.
            _bindingSource = null;
            _t.Clear();
            DataRow r = _t.NewRow();
            object v = null;
            // Each parameter is read in turn, and the first null returns false before the row is
            // added. For example, a profile that has 301 to 304 but no 305 ends with an empty
            // table and no source.
            if ((v = GetCurrentProfileParameterValue(_GPRS_ENABLE_ID)) == null)
                return false;
            r[_GPRS_ENABLE_NAME] = v;
            if ((v = GetCurrentProfileParameterValue(_SMS24_ENABLE_ID)) == null)
                return false;
            r[_SMS24_ENABLE_NAME] = v;
            if ((v = GetCurrentProfileParameterValue(_SEND_PERIOD_ID)) == null)
                return false;
            r[_SEND_PERIOD_NAME] = v;
            if ((v = GetCurrentProfileParameterValue(_SEND_WEEKTIME_ID)) == null)
                return false;
            r[_SEND_WEEKTIME_NAME] = v;
            if ((v = GetCurrentProfileParameterValue(_SAVE_REC_ID)) == null)
                return false;
            r[_SAVE_REC_NAME] = v;
            _t.Rows.Add(r);
            // An empty data member binds to the table itself, so Current is the only row.
            _bindingSource = new BindingSource(_t, String.Empty);
            return true;
        }

        /// <summary>
        /// Shows edit form for week data send period time parameters.
        /// </summary>
        private void weekTimeButton_Click(object sender, EventArgs e)
        {
            // Guards against a failed rebuild, when there is no row to read.
            if (_bindingSource == null || _bindingSource.Count == 0)
                return;
            String v = (String)((DataRowView)_bindingSource.Current)[_SEND_WEEKTIME_NAME];
            using (WeekDayMinutes wdm = new WeekDayMinutes(v, ""))
            {
                if (wdm.ShowDialog(this) == DialogResult.OK)
                {
                    v = wdm.GetRowParameterValue();
                    // Row 0 is the row PullData reads as Current. If the dialog is not confirmed,
                    // the stored string stays as it was.
                    _t.Rows[0][_SEND_WEEKTIME_NAME] = v;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Contained components are released only when disposing explicitly.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies their layout and text from the class resources, sets the
        /// 255 bound and wires the week-time button click.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DataSendPanel));
            this.gprsCheckBox = new CheckBox();
            this.sms24CheckBox = new CheckBox();
            this.label2 = new Label();
            this.sendPeriodNumericUpDown = new NumericUpDown();
            this.label3 = new Label();
            this.weekTimeButton = new Button();
            this.label4 = new Label();
            this.minSavedRecNumericUpDown = new NumericUpDown();
            this.panel.SuspendLayout();
            ((ISupportInitialize)(this.sendPeriodNumericUpDown)).BeginInit();
            ((ISupportInitialize)(this.minSavedRecNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // topLabel
            // 
            this.topLabel.AccessibleDescription = null;
            this.topLabel.AccessibleName = null;
            resources.ApplyResources(this.topLabel, "topLabel");
            this.topLabel.Font = null;
            // 
            // panel
            // 
            this.panel.AccessibleDescription = null;
            this.panel.AccessibleName = null;
            resources.ApplyResources(this.panel, "panel");
            this.panel.BackgroundImage = null;
            this.panel.Controls.Add(this.minSavedRecNumericUpDown);
            this.panel.Controls.Add(this.label4);
            this.panel.Controls.Add(this.weekTimeButton);
            this.panel.Controls.Add(this.label3);
            this.panel.Controls.Add(this.sendPeriodNumericUpDown);
            this.panel.Controls.Add(this.label2);
            this.panel.Controls.Add(this.sms24CheckBox);
            this.panel.Controls.Add(this.gprsCheckBox);
            this.panel.Font = null;
            // 
            // gprsCheckBox
            // 
            this.gprsCheckBox.AccessibleDescription = null;
            this.gprsCheckBox.AccessibleName = null;
            resources.ApplyResources(this.gprsCheckBox, "gprsCheckBox");
            this.gprsCheckBox.BackgroundImage = null;
            this.gprsCheckBox.Font = null;
            this.gprsCheckBox.Name = "gprsCheckBox";
            this.gprsCheckBox.UseVisualStyleBackColor = true;
            // 
            // sms24CheckBox
            // 
            this.sms24CheckBox.AccessibleDescription = null;
            this.sms24CheckBox.AccessibleName = null;
            resources.ApplyResources(this.sms24CheckBox, "sms24CheckBox");
            this.sms24CheckBox.BackgroundImage = null;
            this.sms24CheckBox.Font = null;
            this.sms24CheckBox.Name = "sms24CheckBox";
            this.sms24CheckBox.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // sendPeriodNumericUpDown
            // 
            this.sendPeriodNumericUpDown.AccessibleDescription = null;
            this.sendPeriodNumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.sendPeriodNumericUpDown, "sendPeriodNumericUpDown");
            this.sendPeriodNumericUpDown.Font = null;
            this.sendPeriodNumericUpDown.Name = "sendPeriodNumericUpDown";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // weekTimeButton
            // 
            this.weekTimeButton.AccessibleDescription = null;
            this.weekTimeButton.AccessibleName = null;
            resources.ApplyResources(this.weekTimeButton, "weekTimeButton");
            this.weekTimeButton.BackgroundImage = null;
            this.weekTimeButton.Font = null;
            this.weekTimeButton.Name = "weekTimeButton";
            this.weekTimeButton.UseVisualStyleBackColor = true;
            this.weekTimeButton.Click += new EventHandler(this.weekTimeButton_Click);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // minSavedRecNumericUpDown
            // 
            this.minSavedRecNumericUpDown.AccessibleDescription = null;
            this.minSavedRecNumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.minSavedRecNumericUpDown, "minSavedRecNumericUpDown");
            this.minSavedRecNumericUpDown.Font = null;
            this.minSavedRecNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.minSavedRecNumericUpDown.Name = "minSavedRecNumericUpDown";
            // 
            // DataSendPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "DataSendPanel";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((ISupportInitialize)(this.sendPeriodNumericUpDown)).EndInit();
            ((ISupportInitialize)(this.minSavedRecNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
