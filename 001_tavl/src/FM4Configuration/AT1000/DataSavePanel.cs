/*
 * Keeps four data-saving parameters of the current profile (IDs 201 to 204) in a one-row DataTable
 * that two check boxes and a numeric box are bound to. SetDataBindings rebuilds that row from the
 * profile through CreateBindingSource and binds the controls only when all four values exist. The
 * same result enables the week-time button. Control edits reach the row as soon as they happen,
 * while the week-time string is edited in a WeekDayMinutes dialog and written straight into row 0.
 * PullData copies the row back to the profile, so it writes nothing unless a SetDataBindings call
 * has succeeded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Globalization;

namespace tavl.FM4Configuration.AT1000
{
    /// <summary>
    ///     <para>Import statement: AVL_IO(ID,GPSENABLE,201),(ID,CELLIDENABLE,202),(ID,MINPERIOD,203);</para>
    ///     <para>Import statement til IO_WD (Week Days) : (ID,S1sssss,255)-Sunday (ID,S2sssss,2555-Monday...(ID,S7sssss,261)-Saturday;</para>
    ///     <para>Example: (100;0;ABCD;0001/-;AVL_IO(ID,GPSENABLE,201);AVL_IO(ID,CELLIDENABLE,202);AVL_IO(ID,MINPERIOD,203);IO_WD;9)</para>
    /// </summary>
    public class DataSavePanel : ConfigurationPanel
    {
        #region Constants
        /// <summary>
        /// GPS_ENABLE parameter ID in io tabel.
        /// </summary>
        const int _GPS_ENABLE_ID = 201;
        /// <summary>
        /// GPS_ENABLE parameter name.
        /// </summary>
        const string _GPS_ENABLE_NAME = "GPSENABLE";
        /// <summary>
        /// CELLID_ENABLE parameter ID in io tabel.
        /// </summary>
        const int _CELLID_ENABLE_ID = 202;
        /// <summary>
        /// CELLID_ENABLE parameter name.
        /// </summary>
        const string _CELLID_ENABLE_NAME = "CELLIDENABLE";
        /// <summary>
        /// MINPERIOD parameter ID in io tabel.
        /// </summary>
        const int _MINPERIOD_ID = 203;
        /// <summary>
        /// MINPERIOD parameter name.
        /// </summary>
        const string _MINPERIOD_NAME = "MINPERIOD";
        /// <summary>
        /// WEEKTIME parameter ID in io tabel.
        /// </summary>
        const int _WEEKTIME_ID = 204;
        /// <summary>
        /// WEEKTIME parameter name.
        /// </summary>
        const string _WEEKTIME_NAME = "WEEKTIME";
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
        private CheckBox cellIDCheckBox;
        private CheckBox gpsCheckBox;
        private NumericUpDown minPeriodNumericUpDown;
        private Label label2;
        private Label label3;
        private Button saveWeekTimeButton;

        public DataSavePanel() : base()
        {
            InitializeComponent();

            // Column names are the parameter-name constants, so one name keys the row, the
            // bindings and PullData. A profile value that cannot be stored in a column's type
            // makes the DataRow assignment in CreateBindingSource throw.
            _t = new DataTable();
            // Invariant culture keeps the table's string comparison and formatting independent of
            // the user's regional settings.
            _t.Locale = CultureInfo.InvariantCulture;
            _t.Columns.Add(_GPS_ENABLE_NAME, typeof(byte));
            _t.Columns.Add(_CELLID_ENABLE_NAME, typeof(byte));
            _t.Columns.Add(_MINPERIOD_NAME, typeof(int));
            _t.Columns.Add(_WEEKTIME_NAME, typeof(string));
            // Runs after InitializeComponent, so this bound replaces the designer's 99999999 and
            // matches the int range of the MINPERIOD column.
            minPeriodNumericUpDown.Maximum = Int32.MaxValue;
        }

        /// <summary>
        /// Puts all changed values in profile parameter object.
        /// </summary>
        public override void PullData()
        {
            base.PullData();
            // Writes nothing when the inherited table is empty or the last rebuild failed, so the
            // profile keeps its values.
            if (_table == null || _table.Rows.Count == 0 || _bindingSource == null || _bindingSource.Count == 0)
                return;
            // Commits any pending edit on the row so that the reads below include the last control
            // change.
            _bindingSource.EndEdit();
            // CreateBindingSource adds only one row, so Current is that row.
            DataRowView r = (DataRowView)_bindingSource.Current;
            SetCurrentProfileParameterValue(_GPS_ENABLE_ID, r[_GPS_ENABLE_NAME]);
            SetCurrentProfileParameterValue(_CELLID_ENABLE_ID, r[_CELLID_ENABLE_NAME]);
            SetCurrentProfileParameterValue(_MINPERIOD_ID, r[_MINPERIOD_NAME]);
            SetCurrentProfileParameterValue(_WEEKTIME_ID, r[_WEEKTIME_NAME]);
        }

        /// <summary>
        /// Sets the binging sources.
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();
            // Each call makes a new BindingSource, so old bindings are cleared first; binding the
            // same property twice on a control throws.
            gpsCheckBox.DataBindings.Clear();
            cellIDCheckBox.DataBindings.Clear();
            minPeriodNumericUpDown.DataBindings.Clear();
            // This is an assignment, not a comparison: the button is enabled exactly when the row
            // was built. When it is false, the controls stay unbound and keep whatever they last
            // showed.
            if (saveWeekTimeButton.Enabled = CreateBindingSource())
            {
                // With formatting enabled the binding converts between the byte column and the
                // bool Checked property. OnPropertyChanged writes each click into the row at once
                // rather than on validation.
                Binding b = new Binding("Checked", _bindingSource, _GPS_ENABLE_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                gpsCheckBox.DataBindings.Add(b);
                b = new Binding("Checked", _bindingSource, _CELLID_ENABLE_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                cellIDCheckBox.DataBindings.Add(b);
                b = new Binding("Value", _bindingSource, _MINPERIOD_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                minPeriodNumericUpDown.DataBindings.Add(b);
            }
        }

        /// <summary>
        /// Collects all parameters to the table row and creates binding source.
        /// </summary>
        bool CreateBindingSource()
        {
            // Cleared first so that a failed rebuild leaves no source over the emptied table;
            // PullData and the click handler test for null.
            _bindingSource = null;
            _t.Clear();
            DataRow r = _t.NewRow();
            object v = null;
            // Returns at the first missing parameter without adding the row. For example, if 201
            // and 202 exist but 203 returns null, the result is false and the table stays empty.
            if ((v = GetCurrentProfileParameterValue(_GPS_ENABLE_ID)) == null)
                return false;
            r[_GPS_ENABLE_NAME] = v;
            if ((v = GetCurrentProfileParameterValue(_CELLID_ENABLE_ID)) == null)
                return false;
            r[_CELLID_ENABLE_NAME] = v;
            if ((v = GetCurrentProfileParameterValue(_MINPERIOD_ID)) == null)
                return false;
            r[_MINPERIOD_NAME] = v;
            if ((v = GetCurrentProfileParameterValue(_WEEKTIME_ID)) == null)
                return false;
            r[_WEEKTIME_NAME] = v;
            _t.Rows.Add(r);
            // An empty data member binds to the table itself, so Count is 1 and Current is the
            // single row.
            _bindingSource = new BindingSource(_t, String.Empty);
            return true;
        }

        /// <summary>
        /// Shows edit form for week data store period time parameters.
        /// </summary>
        private void saveWeekTimeButton_Click(object sender, EventArgs e)
        {
            if (_bindingSource == null || _bindingSource.Count == 0)
                return;
            // The cast expects the WEEKTIME column to hold a string.
            String v = (String)((DataRowView)_bindingSource.Current)[_WEEKTIME_NAME];
            using (WeekDayMinutes wdm = new WeekDayMinutes(v, ""))
            {
                if (wdm.ShowDialog(this) == DialogResult.OK)
                {
                    v = wdm.GetRowParameterValue();
                    // Written to row 0 directly because no control is bound to this column;
                    // PullData later reads the same row. A cancelled dialog leaves the value
                    // unchanged.
                    _t.Rows[0][_WEEKTIME_NAME] = v;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies their layout and text from the class resources, and hooks
        /// up the week-time button click.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DataSavePanel));
            this.gpsCheckBox = new CheckBox();
            this.cellIDCheckBox = new CheckBox();
            this.label2 = new Label();
            this.minPeriodNumericUpDown = new NumericUpDown();
            this.label3 = new Label();
            this.saveWeekTimeButton = new Button();
            this.panel.SuspendLayout();
            ((ISupportInitialize)(this.minPeriodNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // topLabel
            // 
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // panel
            // 
            this.panel.Controls.Add(this.saveWeekTimeButton);
            this.panel.Controls.Add(this.label3);
            this.panel.Controls.Add(this.minPeriodNumericUpDown);
            this.panel.Controls.Add(this.label2);
            this.panel.Controls.Add(this.cellIDCheckBox);
            this.panel.Controls.Add(this.gpsCheckBox);
            // 
            // gpsCheckBox
            // 
            resources.ApplyResources(this.gpsCheckBox, "gpsCheckBox");
            this.gpsCheckBox.Name = "gpsCheckBox";
            this.gpsCheckBox.UseVisualStyleBackColor = true;
            // 
            // cellIDCheckBox
            // 
            resources.ApplyResources(this.cellIDCheckBox, "cellIDCheckBox");
            this.cellIDCheckBox.Name = "cellIDCheckBox";
            this.cellIDCheckBox.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // minPeriodNumericUpDown
            // 
            resources.ApplyResources(this.minPeriodNumericUpDown, "minPeriodNumericUpDown");
            this.minPeriodNumericUpDown.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.minPeriodNumericUpDown.Name = "minPeriodNumericUpDown";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // saveWeekTimeButton
            // 
            resources.ApplyResources(this.saveWeekTimeButton, "saveWeekTimeButton");
            this.saveWeekTimeButton.Name = "saveWeekTimeButton";
            this.saveWeekTimeButton.UseVisualStyleBackColor = true;
            this.saveWeekTimeButton.Click += new EventHandler(this.saveWeekTimeButton_Click);
            // 
            // DataSavePanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DataSavePanel";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((ISupportInitialize)(this.minPeriodNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
