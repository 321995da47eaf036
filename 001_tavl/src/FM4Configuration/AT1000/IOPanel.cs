/*
 * Edits the device's per-input settings through a single-row DataTable bound to WinForms controls.
 * SetDataBindings has CreateBindingSource read five status parameters per input (select, level,
 * delta, average, priority) into that row. It then binds each input's controls to their columns,
 * and every control change is written into the row at once. PullData copies the row back into the
 * parameters. Inputs 0, 8 and 9 share one set of controls, and three radio buttons choose which of
 * those inputs the controls are bound to. Controls are found by name, so designer names must keep
 * the io_{kind}_{n} pattern.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace tavl.FM4Configuration.AT1000
{
    /// <summary>
    /// PullData, SetDataBindings, ClearBindings, the status-parameter getter and setter, and the
    /// panel and topLabel controls used by the designer code all come from the base class.
    /// </summary>
    public class IOPanel : ConfigurationPanel
    {
        #region Constants
        /// <summary>
        /// Upper bound for every per-input loop. Indices 0..14 are tried, but only inputs with a
        /// matching checkbox get columns, so 12..14 currently produce nothing.
        /// </summary>
        const int _TOTAL_IOs = 15;

        /// <summary>
        /// Each input owns five consecutive parameter IDs starting at 700 + 5*i, in the order
        /// Select, Level, Delta, Average, Priority; for example, input 8 uses 740..744. The names
        /// also serve as column-name prefixes, such as "Level8".
        /// </summary>
        const int _SELECT_PROP_ID = 700;
        const string _SELECT_PROP_NAME = "Select";

        const int _LEVEL_PROP_ID = _SELECT_PROP_ID + 1;
        const string _LEVEL_PROP_NAME = "Level";

        const int _DELTA_PROP_ID = _LEVEL_PROP_ID + 1;
        const string _DELTA_PROP_NAME = "Delta";

        const int _AVERAGE_PROP_ID = _DELTA_PROP_ID + 1;
        const string _AVERAGE_PROP_NAME = "Average";

        const int _PRIORITY_PROP_ID = _AVERAGE_PROP_ID + 1;
        const string _PRIORITY_PROP_NAME = "Priority";

        /// <summary>
        /// Inputs 8, 9 and 0 have no checkbox of their own apart from io_8; all three share the
        /// io_8 controls.
        /// </summary>
        const int _TEMPERATURE_IO = 8;
        const int _ANALOG_IO = 9;

        const int _ALARMBUTTON_IO = 0;
        #endregion

        #region Fields
        /// <summary>
        /// One-row table holding a copy of every input's five values, rebuilt by
        /// CreateBindingSource on each binding pass.
        /// </summary>
        DataTable t;
        /// <summary>
        /// Every control binds to this. It is null until CreateBindingSource succeeds, and PullData
        /// and the radio handlers skip their data work while it is null or empty.
        /// </summary>
        BindingSource _bindingSource;
        private IContainer components = null;
        TableLayoutPanel tableLayoutPanel1;
        CheckBox io_1_checkBox;
        Label IOLabel;
        Label levelLabel;
        Label deltaLabel;
        Label averageLabel;
        NumericUpDown io_level_1_numericUpDown;
        CheckBox io_2_checkBox;
        NumericUpDown io_level_2_numericUpDown;
        CheckBox io_3_checkBox;
        CheckBox io_4_checkBox;
        CheckBox io_5_checkBox;
        NumericUpDown io_level_5_numericUpDown;
        NumericUpDown io_delta_5_numericUpDown;
        NumericUpDown io_average_5_numericUpDown;
        CheckBox io_6_checkBox;
        NumericUpDown io_level_6_numericUpDown;
        NumericUpDown io_delta_6_numericUpDown;
        NumericUpDown io_average_6_numericUpDown;
        CheckBox io_7_checkBox;
        Panel panel1;
        RadioButton io_8_2_radioButton;
        RadioButton io_8_1_radioButton;
        CheckBox io_8_checkBox;
        RadioButton io_8_3_radioButton;
        NumericUpDown io_level_8_numericUpDown;
        NumericUpDown io_delta_8_numericUpDown;
        NumericUpDown io_average_8_numericUpDown;
        CheckBox io_10_checkBox;
        CheckBox io_11_checkBox;
        ComboBox io_priority_2_comboBox;
        private Label label2;
        ComboBox io_priority_8_comboBox;
        ComboBox io_priority_11_comboBox;
        #endregion
        public IOPanel()
        {
            InitializeComponent();

            // Only inputs whose controls exist are touched, because Find returns an empty array
            // for the rest. Average boxes get the full int range to match their int columns,
            // widening the designer's limit of 99999999.
            for (int i = 0; i < _TOTAL_IOs; i++)
            {
                Control[] ctrl = Controls.Find("io_average_" + i + "_numericUpDown", true);
                if (ctrl != null && ctrl.Length > 0)
                {
                    ((NumericUpDown)ctrl[0]).Maximum = int.MaxValue;
                }
                ctrl = Controls.Find("io_priority_" + i + "_comboBox", true);
                // Priority is stored as a combo index, so item order matters: index 0 is Low, 1 is
                // High, and that index is what lands in the byte Priority column.
                if (ctrl != null && ctrl.Length > 0)
                {
                    ((ComboBox)ctrl[0]).Items.Add(tavl.Properties.Resources.Low);
                    ((ComboBox)ctrl[0]).Items.Add(tavl.Properties.Resources.High);
                    ((ComboBox)ctrl[0]).SelectedIndex = 0;
                }
            }
        }

        public override void PullData()
        {
            base.PullData();
            // _table is the base class's table, not t. Nothing is written back when binding failed
            // or no row exists.
            if (_table == null || _table.Rows.Count == 0 || _bindingSource == null || _bindingSource.Count == 0) return;
            // Commits an edit still pending on the row, so a value typed but not yet committed is
            // included.
            _bindingSource.EndEdit();
            DataRowView row = (DataRowView)_bindingSource.Current;
            for (int i = 0; i < _TOTAL_IOs; i++)
            {
                // Inputs without columns are skipped. The same ID formula is used as when reading,
                // so input 2 writes IDs 710..714.
                if (t.Columns.Contains(_SELECT_PROP_NAME + i))
                {
                    SetCurrentStatusParameterValue(_SELECT_PROP_ID + 5 * i, row[_SELECT_PROP_NAME + i]);
                    SetCurrentStatusParameterValue(_LEVEL_PROP_ID + 5 * i, row[_LEVEL_PROP_NAME + i]);
                    SetCurrentStatusParameterValue(_DELTA_PROP_ID + 5 * i, row[_DELTA_PROP_NAME + i]);
                    SetCurrentStatusParameterValue(_AVERAGE_PROP_ID + 5 * i, row[_AVERAGE_PROP_NAME + i]);
                    SetCurrentStatusParameterValue(_PRIORITY_PROP_ID + 5 * i, row[_PRIORITY_PROP_NAME + i]);
                }
            }
        }

        public void DataBind()
        {
            // Public entry point for a full rebind.
            SetDataBindings();
        }

        /// <summary>
        /// Rebuilds the table and all bindings. Old bindings are cleared first (ClearBindings, so
        /// that under Mono none of them moves a value any more), because adding a second binding
        /// for the same property on a control throws.
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            Control[] c;
            // Bindings are removed from every control first, including the shared io_8 ones, so
            // the later Add calls never meet an existing binding. The keys spell "checkbox" with a
            // lower-case b and rely on Find matching names regardless of case.
            for (int i = 0; i < _TOTAL_IOs; i++)
            { //Clearing DataBindings
                c = Controls.Find("io_" + i + "_checkbox", true);
                if (c != null && c.Length > 0)
                {
                    foreach (Control ctrl in c)
                    {
                        ClearBindings(ctrl);
                    }
                }
                c = Controls.Find("io_level_" + i + "_numericUpDown", true);
                if (c != null && c.Length > 0)
                {
                    foreach (Control ctrl in c)
                    {
                        ClearBindings(ctrl);
                    }
                }
                c = Controls.Find("io_delta_" + i + "_numericUpDown", true);
                if (c != null && c.Length > 0)
                {
                    foreach (Control ctrl in c)
                    {
                        ClearBindings(ctrl);
                    }
                }
                c = Controls.Find("io_average_" + i + "_numericUpDown", true);
                if (c != null && c.Length > 0)
                {
                    foreach (Control ctrl in c)
                    {
                        ClearBindings(ctrl);
                    }
                }
                c = Controls.Find("io_priority_" + i + "_comboBox", true);
                if (c != null && c.Length > 0)
                {
                    foreach (Control ctrl in c)
                    {
                        ClearBindings(ctrl);
                    }
                }
            }

            // If any parameter is missing, this return leaves every control unbound and
            // _bindingSource null.
            if (!CreateBindingSource()) return;

            for (int i = 0; i < _TOTAL_IOs; i++)
            {
                // Inputs 0, 8 and 9 are handled by the IO8 block below, which picks one of them
                // for the shared controls.
                if (i == _ALARMBUTTON_IO)
                {
                    continue;
                }
                if (i == _TEMPERATURE_IO)
                {
                    continue;
                }
                if (i == _ANALOG_IO)
                {
                    continue;
                }
                c = Controls.Find("io_" + i + "_checkbox", true);
                // An input with no checkbox also has no columns, so its other controls are not
                // looked up.
                if (c == null || c.Length == 0) continue;
                // With formatting enabled, values are converted between the control property's
                // type and the column type. OnPropertyChanged writes to the row on every change
                // rather than on validation.
                c[0].DataBindings.Add("Checked", _bindingSource, _SELECT_PROP_NAME + i, true, DataSourceUpdateMode.OnPropertyChanged);

                c = Controls.Find("io_level_" + i + "_numericUpDown", true);
                if (c != null && c.Length > 0) c[0].DataBindings.Add("Value", _bindingSource, _LEVEL_PROP_NAME + i, true, DataSourceUpdateMode.OnPropertyChanged);

                c = Controls.Find("io_delta_" + i + "_numericUpDown", true);
                if (c != null && c.Length > 0) c[0].DataBindings.Add("Value", _bindingSource, _DELTA_PROP_NAME + i, true, DataSourceUpdateMode.OnPropertyChanged);

                c = Controls.Find("io_average_" + i + "_numericUpDown", true);
                if (c != null && c.Length > 0) c[0].DataBindings.Add("Value", _bindingSource, _AVERAGE_PROP_NAME + i, true, DataSourceUpdateMode.OnPropertyChanged);

                c = Controls.Find("io_priority_" + i + "_comboBox", true);
                // Binding SelectedIndex makes the stored byte equal to the combo position set up
                // in the constructor.
                if (c != null && c.Length > 0) c[0].DataBindings.Add("SelectedIndex", _bindingSource, _PRIORITY_PROP_NAME + i, true, DataSourceUpdateMode.OnPropertyChanged);
            }

            #region IO8
            // Temperature is the default when none of the three select flags is set.
            int io_8_ = _TEMPERATURE_IO;
            DataRowView row = _bindingSource.Current as DataRowView;
            // The values unbox as byte because those columns are typed byte. The flags are checked
            // in the order alarm button, temperature, analog, and the first nonzero one wins. For
            // example, Select0=0, Select8=1, Select9=1 selects temperature.
            if ((byte)row[_SELECT_PROP_NAME + _ALARMBUTTON_IO] != 0)
            {
                // This raises the radio handler only if the button was not already checked. In
                // that case the handler rebinds the shared controls as well.
                io_8_3_radioButton.Checked = true;
                io_8_ = _ALARMBUTTON_IO;
            }
            else if ((byte)row[_SELECT_PROP_NAME + _TEMPERATURE_IO] != 0)
            {
                io_8_1_radioButton.Checked = true;
                io_8_ = _TEMPERATURE_IO;
            }
            else if ((byte)row[_SELECT_PROP_NAME + _ANALOG_IO] != 0)
            {
                io_8_2_radioButton.Checked = true;
                io_8_ = _ANALOG_IO;
            }

            // The shared controls are rebound here in every case. When the matching radio button
            // was already checked, no CheckedChanged fires, and without this the controls would
            // stay unbound after the clearing loop.
            ClearBindings(io_8_checkBox);
            io_8_checkBox.DataBindings.Add("Checked", _bindingSource, _SELECT_PROP_NAME + io_8_, true, DataSourceUpdateMode.OnPropertyChanged);
            ClearBindings(io_level_8_numericUpDown);
            io_level_8_numericUpDown.DataBindings.Add("Value", _bindingSource, _LEVEL_PROP_NAME + io_8_, true, DataSourceUpdateMode.OnPropertyChanged);
            ClearBindings(io_delta_8_numericUpDown);
            io_delta_8_numericUpDown.DataBindings.Add("Value", _bindingSource, _DELTA_PROP_NAME + io_8_, true, DataSourceUpdateMode.OnPropertyChanged);
            ClearBindings(io_average_8_numericUpDown);
            io_average_8_numericUpDown.DataBindings.Add("Value", _bindingSource, _AVERAGE_PROP_NAME + io_8_, true, DataSourceUpdateMode.OnPropertyChanged);
            ClearBindings(io_priority_8_comboBox);
            io_priority_8_comboBox.DataBindings.Add("SelectedIndex", _bindingSource, _PRIORITY_PROP_NAME + (io_8_), true, DataSourceUpdateMode.OnPropertyChanged);
            #endregion
        }

        /// <summary>
        /// Builds t and its single row from the status parameters, then wraps it in a new
        /// BindingSource. Returns false as soon as any value of any input is null. In that case t
        /// has columns but no row, and _bindingSource stays null.
        /// </summary>
        bool CreateBindingSource()
        {
            // Reset first so that a failed build leaves no source from an earlier pass behind.
            _bindingSource = null;
            t = null;
            t = new DataTable();
            t.Locale = System.Globalization.CultureInfo.InvariantCulture;
            for (int i = 0; i < _TOTAL_IOs; i++)
            {
                Control[] c = Controls.Find("io_" + i + "_checkbox", true);
                if (c == null || c.Length == 0) continue;
                // Select and Priority are byte and the other three are int. These types decide
                // what the bindings convert to and what PullData sends back.
                t.Columns.Add(_SELECT_PROP_NAME + i, typeof(byte));
                t.Columns.Add(_LEVEL_PROP_NAME + i, typeof(int));
                t.Columns.Add(_DELTA_PROP_NAME + i, typeof(int));
                t.Columns.Add(_AVERAGE_PROP_NAME + i, typeof(int));
                t.Columns.Add(_PRIORITY_PROP_NAME + i, typeof(byte));
            }
            //Alarm button
            if (!t.Columns.Contains(_SELECT_PROP_NAME + _ALARMBUTTON_IO))
            {
                // Input 0 has no checkbox, so its columns come from here. The Contains guard keeps
                // a duplicate column name from being added, which would throw. Input 8 already has
                // columns from the loop above, because io_8_checkBox exists.
                t.Columns.Add(_SELECT_PROP_NAME + _ALARMBUTTON_IO, typeof(byte));
                t.Columns.Add(_LEVEL_PROP_NAME + _ALARMBUTTON_IO, typeof(int));
                t.Columns.Add(_DELTA_PROP_NAME + _ALARMBUTTON_IO, typeof(int));
                t.Columns.Add(_AVERAGE_PROP_NAME + _ALARMBUTTON_IO, typeof(int));
                t.Columns.Add(_PRIORITY_PROP_NAME + _ALARMBUTTON_IO, typeof(byte));
            }
            //Temperature
            if (!t.Columns.Contains(_SELECT_PROP_NAME + _TEMPERATURE_IO))
            {
                t.Columns.Add(_SELECT_PROP_NAME + _TEMPERATURE_IO, typeof(byte));
                t.Columns.Add(_LEVEL_PROP_NAME + _TEMPERATURE_IO, typeof(int));
                t.Columns.Add(_DELTA_PROP_NAME + _TEMPERATURE_IO, typeof(int));
                t.Columns.Add(_AVERAGE_PROP_NAME + _TEMPERATURE_IO, typeof(int));
                t.Columns.Add(_PRIORITY_PROP_NAME + _TEMPERATURE_IO, typeof(byte));
            }
            //Analog
            if (!t.Columns.Contains(_SELECT_PROP_NAME + _ANALOG_IO))
            {
                t.Columns.Add(_SELECT_PROP_NAME + _ANALOG_IO, typeof(byte));
                t.Columns.Add(_LEVEL_PROP_NAME + _ANALOG_IO, typeof(int));
                t.Columns.Add(_DELTA_PROP_NAME + _ANALOG_IO, typeof(int));
                t.Columns.Add(_AVERAGE_PROP_NAME + _ANALOG_IO, typeof(int));
                t.Columns.Add(_PRIORITY_PROP_NAME + _ANALOG_IO, typeof(byte));
            }

            DataRow r = t.NewRow();
            for (int i = 0; i < _TOTAL_IOs; i++)
            {
                if (t.Columns.Contains(_SELECT_PROP_NAME + i))
                {
                    object val = null;
                    // Each value goes into a typed column, so the DataRow converts it to that
                    // column's type on assignment.
                    if ((val = GetCurrentStatusParameterValue(_SELECT_PROP_ID + 5 * i)) == null) return false;
                    r[_SELECT_PROP_NAME + i] = val;
                    if ((val = GetCurrentStatusParameterValue(_LEVEL_PROP_ID + 5 * i)) == null) return false;
                    r[_LEVEL_PROP_NAME + i] = val;
                    if ((val = GetCurrentStatusParameterValue(_DELTA_PROP_ID + 5 * i)) == null) return false;
                    r[_DELTA_PROP_NAME + i] = val;
                    if ((val = GetCurrentStatusParameterValue(_AVERAGE_PROP_ID + 5 * i)) == null) return false;
                    r[_AVERAGE_PROP_NAME + i] = val;
                    if ((val = GetCurrentStatusParameterValue(_PRIORITY_PROP_ID + 5 * i)) == null) return false;
                    r[_PRIORITY_PROP_NAME + i] = val;
                }
            }
            t.Rows.Add(r);
            // An empty DataMember binds the table itself, so Current is the single row.
            _bindingSource = new BindingSource(t, string.Empty);
            return true;
        }

        /// <summary>
        /// Selects the alarm button for the shared controls. Level, delta and average are disabled
        /// for it, while the checkbox and priority are rebound to input 0.
        /// </summary>
        private void io_8_3_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                io_level_8_numericUpDown.Enabled = false;
                io_delta_8_numericUpDown.Enabled = false;
                io_average_8_numericUpDown.Enabled = false;
                // Before binding exists, only the enabled state changes.
                if (_bindingSource == null || _bindingSource.Count == 0) return;
                int temp_button_io_index = _ALARMBUTTON_IO;
                // This runs while the checkbox is still bound to the previous IO. It writes 0 to
                // that IO's Select column, so only one of the three shared inputs stays enabled.
                // Moving it after ClearBindings would leave the old input switched on.
                io_8_checkBox.Checked = false;
                ClearBindings(io_8_checkBox, io_level_8_numericUpDown, io_delta_8_numericUpDown, io_average_8_numericUpDown,
                              io_priority_8_comboBox);
                io_8_checkBox.DataBindings.Add("Checked", _bindingSource, _SELECT_PROP_NAME + temp_button_io_index, true, DataSourceUpdateMode.OnPropertyChanged);
                io_level_8_numericUpDown.DataBindings.Add("Value", _bindingSource, _LEVEL_PROP_NAME + temp_button_io_index, true, DataSourceUpdateMode.OnPropertyChanged);
                io_delta_8_numericUpDown.DataBindings.Add("Value", _bindingSource, _DELTA_PROP_NAME + temp_button_io_index, true, DataSourceUpdateMode.OnPropertyChanged);
                io_average_8_numericUpDown.DataBindings.Add("Value", _bindingSource, _AVERAGE_PROP_NAME + temp_button_io_index, true, DataSourceUpdateMode.OnPropertyChanged);
                io_priority_8_comboBox.DataBindings.Add("SelectedIndex", _bindingSource, _PRIORITY_PROP_NAME + temp_button_io_index, true, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
                // Runs when another of the three buttons takes over, giving the value boxes back
                // to that input.
                io_level_8_numericUpDown.Enabled = true;
                io_delta_8_numericUpDown.Enabled = true;
                io_average_8_numericUpDown.Enabled = true;
            }
        }

        /// <summary>
        /// Follows the same sequence as the alarm-button handler, but keeps the value boxes enabled
        /// and sets level to 0..4000 for the analog input.
        /// </summary>
        private void io_8_2_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                io_level_8_numericUpDown.Enabled = true;
                io_delta_8_numericUpDown.Enabled = true;
                io_average_8_numericUpDown.Enabled = true;
                if (_bindingSource == null || _bindingSource.Count == 0) return;
                int analog_io_index = _ANALOG_IO;
                // As in the alarm-button handler, this clears the previously bound input's Select
                // column before its binding is removed.
                io_8_checkBox.Checked = false;
                ClearBindings(io_8_checkBox, io_level_8_numericUpDown, io_delta_8_numericUpDown, io_average_8_numericUpDown,
                              io_priority_8_comboBox);
                // The range is set before binding, so the new value pushed in is not rejected by
                // the previous input's limits (the designer's ±500 or temperature's -500..1500).
                io_level_8_numericUpDown.Maximum = 4000;
                io_level_8_numericUpDown.Minimum = 0;
                io_8_checkBox.DataBindings.Add("Checked", _bindingSource, _SELECT_PROP_NAME + analog_io_index, true, DataSourceUpdateMode.OnPropertyChanged);
                io_level_8_numericUpDown.DataBindings.Add("Value", _bindingSource, _LEVEL_PROP_NAME + analog_io_index, true, DataSourceUpdateMode.OnPropertyChanged);
                io_delta_8_numericUpDown.DataBindings.Add("Value", _bindingSource, _DELTA_PROP_NAME + analog_io_index, true, DataSourceUpdateMode.OnPropertyChanged);
                io_average_8_numericUpDown.DataBindings.Add("Value", _bindingSource, _AVERAGE_PROP_NAME + analog_io_index, true, DataSourceUpdateMode.OnPropertyChanged);
                io_priority_8_comboBox.DataBindings.Add("SelectedIndex", _bindingSource, _PRIORITY_PROP_NAME + analog_io_index, true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        /// <summary>
        /// Temperature counterpart of the analog handler: level gets -500..1500, set before binding
        /// for the same reason.
        /// </summary>
        private void io_8_1_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                io_level_8_numericUpDown.Enabled = true;
                io_delta_8_numericUpDown.Enabled = true;
                io_average_8_numericUpDown.Enabled = true;
                if (_bindingSource == null || _bindingSource.Count == 0) return;
                int temp_io_index = _TEMPERATURE_IO;
                io_8_checkBox.Checked = false;
                ClearBindings(io_8_checkBox, io_level_8_numericUpDown, io_delta_8_numericUpDown, io_average_8_numericUpDown,
                              io_priority_8_comboBox);
                io_level_8_numericUpDown.Maximum = 1500;
                io_level_8_numericUpDown.Minimum = -500;
                io_8_checkBox.DataBindings.Add("Checked", _bindingSource, _SELECT_PROP_NAME + temp_io_index, true, DataSourceUpdateMode.OnPropertyChanged);
                io_level_8_numericUpDown.DataBindings.Add("Value", _bindingSource, _LEVEL_PROP_NAME + temp_io_index, true, DataSourceUpdateMode.OnPropertyChanged);
                io_delta_8_numericUpDown.DataBindings.Add("Value", _bindingSource, _DELTA_PROP_NAME + temp_io_index, true, DataSourceUpdateMode.OnPropertyChanged);
                io_average_8_numericUpDown.DataBindings.Add("Value", _bindingSource, _AVERAGE_PROP_NAME + temp_io_index, true, DataSourceUpdateMode.OnPropertyChanged);
                io_priority_8_comboBox.DataBindings.Add("SelectedIndex", _bindingSource, _PRIORITY_PROP_NAME + temp_io_index, true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when non-null; the base class releases the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Sizes and texts come from the resource file, and the three radio
        /// handlers are attached here, so they can already fire during SetDataBindings. Negative
        /// limits use the decimal constructor's sign bit in the last array element, so
        /// {500,0,0,-2147483648} means -500.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IOPanel));
            tableLayoutPanel1 = new TableLayoutPanel();
            io_1_checkBox = new CheckBox();
            IOLabel = new Label();
            levelLabel = new Label();
            deltaLabel = new Label();
            averageLabel = new Label();
            io_level_1_numericUpDown = new NumericUpDown();
            io_2_checkBox = new CheckBox();
            io_level_2_numericUpDown = new NumericUpDown();
            io_3_checkBox = new CheckBox();
            io_4_checkBox = new CheckBox();
            io_5_checkBox = new CheckBox();
            io_level_5_numericUpDown = new NumericUpDown();
            io_delta_5_numericUpDown = new NumericUpDown();
            io_average_5_numericUpDown = new NumericUpDown();
            io_6_checkBox = new CheckBox();
            io_level_6_numericUpDown = new NumericUpDown();
            io_delta_6_numericUpDown = new NumericUpDown();
            io_average_6_numericUpDown = new NumericUpDown();
            io_7_checkBox = new CheckBox();
            panel1 = new Panel();
            io_8_checkBox = new CheckBox();
            io_8_3_radioButton = new RadioButton();
            io_8_2_radioButton = new RadioButton();
            io_8_1_radioButton = new RadioButton();
            io_level_8_numericUpDown = new NumericUpDown();
            io_delta_8_numericUpDown = new NumericUpDown();
            io_average_8_numericUpDown = new NumericUpDown();
            io_10_checkBox = new CheckBox();
            label2 = new Label();
            io_priority_2_comboBox = new ComboBox();
            io_priority_8_comboBox = new ComboBox();
            io_priority_11_comboBox = new ComboBox();
            io_11_checkBox = new CheckBox();
            panel.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(io_level_1_numericUpDown)).BeginInit();
            ((ISupportInitialize)(io_level_2_numericUpDown)).BeginInit();
            ((ISupportInitialize)(io_level_5_numericUpDown)).BeginInit();
            ((ISupportInitialize)(io_delta_5_numericUpDown)).BeginInit();
            ((ISupportInitialize)(io_average_5_numericUpDown)).BeginInit();
            ((ISupportInitialize)(io_level_6_numericUpDown)).BeginInit();
            ((ISupportInitialize)(io_delta_6_numericUpDown)).BeginInit();
            ((ISupportInitialize)(io_average_6_numericUpDown)).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)(io_level_8_numericUpDown)).BeginInit();
            ((ISupportInitialize)(io_delta_8_numericUpDown)).BeginInit();
            ((ISupportInitialize)(io_average_8_numericUpDown)).BeginInit();
            SuspendLayout();
            // 
            // topLabel
            // 
            resources.ApplyResources(topLabel, "topLabel");
            // 
            // panel
            // 
            panel.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(panel, "panel");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(io_1_checkBox, 0, 1);
            tableLayoutPanel1.Controls.Add(IOLabel, 0, 0);
            tableLayoutPanel1.Controls.Add(levelLabel, 1, 0);
            tableLayoutPanel1.Controls.Add(deltaLabel, 2, 0);
            tableLayoutPanel1.Controls.Add(averageLabel, 3, 0);
            tableLayoutPanel1.Controls.Add(io_level_1_numericUpDown, 1, 1);
            tableLayoutPanel1.Controls.Add(io_2_checkBox, 0, 2);
            tableLayoutPanel1.Controls.Add(io_level_2_numericUpDown, 1, 2);
            tableLayoutPanel1.Controls.Add(io_3_checkBox, 0, 3);
            tableLayoutPanel1.Controls.Add(io_4_checkBox, 0, 4);
            tableLayoutPanel1.Controls.Add(io_5_checkBox, 0, 5);
            tableLayoutPanel1.Controls.Add(io_level_5_numericUpDown, 1, 5);
            tableLayoutPanel1.Controls.Add(io_delta_5_numericUpDown, 2, 5);
            tableLayoutPanel1.Controls.Add(io_average_5_numericUpDown, 3, 5);
            tableLayoutPanel1.Controls.Add(io_6_checkBox, 0, 6);
            tableLayoutPanel1.Controls.Add(io_level_6_numericUpDown, 1, 6);
            tableLayoutPanel1.Controls.Add(io_delta_6_numericUpDown, 2, 6);
            tableLayoutPanel1.Controls.Add(io_average_6_numericUpDown, 3, 6);
            tableLayoutPanel1.Controls.Add(io_7_checkBox, 0, 7);
            tableLayoutPanel1.Controls.Add(panel1, 0, 8);
            tableLayoutPanel1.Controls.Add(io_level_8_numericUpDown, 1, 8);
            tableLayoutPanel1.Controls.Add(io_delta_8_numericUpDown, 2, 8);
            tableLayoutPanel1.Controls.Add(io_average_8_numericUpDown, 3, 8);
            tableLayoutPanel1.Controls.Add(io_10_checkBox, 0, 9);
            tableLayoutPanel1.Controls.Add(label2, 4, 0);
            tableLayoutPanel1.Controls.Add(io_priority_2_comboBox, 4, 2);
            tableLayoutPanel1.Controls.Add(io_priority_8_comboBox, 4, 8);
            tableLayoutPanel1.Controls.Add(io_priority_11_comboBox, 4, 10);
            tableLayoutPanel1.Controls.Add(io_11_checkBox, 0, 10);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // io_1_checkBox
            // 
            resources.ApplyResources(io_1_checkBox, "io_1_checkBox");
            io_1_checkBox.Name = "io_1_checkBox";
            io_1_checkBox.UseVisualStyleBackColor = true;
            // 
            // IOLabel
            // 
            resources.ApplyResources(IOLabel, "IOLabel");
            IOLabel.Name = "IOLabel";
            // 
            // levelLabel
            // 
            resources.ApplyResources(levelLabel, "levelLabel");
            levelLabel.Name = "levelLabel";
            // 
            // deltaLabel
            // 
            resources.ApplyResources(deltaLabel, "deltaLabel");
            deltaLabel.Name = "deltaLabel";
            // 
            // averageLabel
            // 
            resources.ApplyResources(averageLabel, "averageLabel");
            averageLabel.Name = "averageLabel";
            // 
            // io_level_1_numericUpDown
            // 
            resources.ApplyResources(io_level_1_numericUpDown, "io_level_1_numericUpDown");
            io_level_1_numericUpDown.Name = "io_level_1_numericUpDown";
            // 
            // io_2_checkBox
            // 
            resources.ApplyResources(io_2_checkBox, "io_2_checkBox");
            io_2_checkBox.Name = "io_2_checkBox";
            io_2_checkBox.UseVisualStyleBackColor = true;
            // 
            // io_level_2_numericUpDown
            // 
            resources.ApplyResources(io_level_2_numericUpDown, "io_level_2_numericUpDown");
            io_level_2_numericUpDown.Name = "io_level_2_numericUpDown";
            // 
            // io_3_checkBox
            // 
            resources.ApplyResources(io_3_checkBox, "io_3_checkBox");
            io_3_checkBox.Name = "io_3_checkBox";
            io_3_checkBox.UseVisualStyleBackColor = true;
            // 
            // io_4_checkBox
            // 
            resources.ApplyResources(io_4_checkBox, "io_4_checkBox");
            io_4_checkBox.Name = "io_4_checkBox";
            io_4_checkBox.UseVisualStyleBackColor = true;
            // 
            // io_5_checkBox
            // 
            resources.ApplyResources(io_5_checkBox, "io_5_checkBox");
            io_5_checkBox.Name = "io_5_checkBox";
            io_5_checkBox.UseVisualStyleBackColor = true;
            // 
            // io_level_5_numericUpDown
            // 
            resources.ApplyResources(io_level_5_numericUpDown, "io_level_5_numericUpDown");
            io_level_5_numericUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            io_level_5_numericUpDown.Name = "io_level_5_numericUpDown";
            // 
            // io_delta_5_numericUpDown
            // 
            resources.ApplyResources(io_delta_5_numericUpDown, "io_delta_5_numericUpDown");
            io_delta_5_numericUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            io_delta_5_numericUpDown.Name = "io_delta_5_numericUpDown";
            // 
            // io_average_5_numericUpDown
            // 
            resources.ApplyResources(io_average_5_numericUpDown, "io_average_5_numericUpDown");
            io_average_5_numericUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            io_average_5_numericUpDown.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            io_average_5_numericUpDown.Name = "io_average_5_numericUpDown";
            // 
            // io_6_checkBox
            // 
            resources.ApplyResources(io_6_checkBox, "io_6_checkBox");
            io_6_checkBox.Name = "io_6_checkBox";
            io_6_checkBox.UseVisualStyleBackColor = true;
            // 
            // io_level_6_numericUpDown
            // 
            resources.ApplyResources(io_level_6_numericUpDown, "io_level_6_numericUpDown");
            io_level_6_numericUpDown.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            io_level_6_numericUpDown.Name = "io_level_6_numericUpDown";
            // 
            // io_delta_6_numericUpDown
            // 
            resources.ApplyResources(io_delta_6_numericUpDown, "io_delta_6_numericUpDown");
            io_delta_6_numericUpDown.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            io_delta_6_numericUpDown.Name = "io_delta_6_numericUpDown";
            // 
            // io_average_6_numericUpDown
            // 
            resources.ApplyResources(io_average_6_numericUpDown, "io_average_6_numericUpDown");
            io_average_6_numericUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            io_average_6_numericUpDown.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            io_average_6_numericUpDown.Name = "io_average_6_numericUpDown";
            // 
            // io_7_checkBox
            // 
            resources.ApplyResources(io_7_checkBox, "io_7_checkBox");
            io_7_checkBox.Name = "io_7_checkBox";
            io_7_checkBox.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(io_8_checkBox);
            panel1.Controls.Add(io_8_3_radioButton);
            panel1.Controls.Add(io_8_2_radioButton);
            panel1.Controls.Add(io_8_1_radioButton);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // io_8_checkBox
            // 
            resources.ApplyResources(io_8_checkBox, "io_8_checkBox");
            io_8_checkBox.Name = "io_8_checkBox";
            io_8_checkBox.UseVisualStyleBackColor = true;
            // 
            // io_8_3_radioButton
            // 
            resources.ApplyResources(io_8_3_radioButton, "io_8_3_radioButton");
            io_8_3_radioButton.Name = "io_8_3_radioButton";
            io_8_3_radioButton.TabStop = true;
            io_8_3_radioButton.UseVisualStyleBackColor = true;
            io_8_3_radioButton.CheckedChanged += new EventHandler(io_8_3_radioButton_CheckedChanged);
            // 
            // io_8_2_radioButton
            // 
            resources.ApplyResources(io_8_2_radioButton, "io_8_2_radioButton");
            io_8_2_radioButton.Name = "io_8_2_radioButton";
            io_8_2_radioButton.TabStop = true;
            io_8_2_radioButton.UseVisualStyleBackColor = true;
            io_8_2_radioButton.CheckedChanged += new EventHandler(io_8_2_radioButton_CheckedChanged);
            // 
            // io_8_1_radioButton
            // 
            resources.ApplyResources(io_8_1_radioButton, "io_8_1_radioButton");
            io_8_1_radioButton.Name = "io_8_1_radioButton";
            io_8_1_radioButton.TabStop = true;
            io_8_1_radioButton.UseVisualStyleBackColor = true;
            io_8_1_radioButton.CheckedChanged += new EventHandler(io_8_1_radioButton_CheckedChanged);
            // 
            // io_level_8_numericUpDown
            // 
            resources.ApplyResources(io_level_8_numericUpDown, "io_level_8_numericUpDown");
            io_level_8_numericUpDown.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            io_level_8_numericUpDown.Minimum = new decimal(new int[] { 500, 0, 0, -2147483648 });
            io_level_8_numericUpDown.Name = "io_level_8_numericUpDown";
            // 
            // io_delta_8_numericUpDown
            // 
            resources.ApplyResources(io_delta_8_numericUpDown, "io_delta_8_numericUpDown");
            io_delta_8_numericUpDown.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            io_delta_8_numericUpDown.Minimum = new decimal(new int[] { 500, 0, 0, -2147483648 });
            io_delta_8_numericUpDown.Name = "io_delta_8_numericUpDown";
            // 
            // io_average_8_numericUpDown
            // 
            resources.ApplyResources(io_average_8_numericUpDown, "io_average_8_numericUpDown");
            io_average_8_numericUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            io_average_8_numericUpDown.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            io_average_8_numericUpDown.Name = "io_average_8_numericUpDown";
            // 
            // io_10_checkBox
            // 
            resources.ApplyResources(io_10_checkBox, "io_10_checkBox");
            io_10_checkBox.Name = "io_10_checkBox";
            io_10_checkBox.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // io_priority_2_comboBox
            // 
            resources.ApplyResources(io_priority_2_comboBox, "io_priority_2_comboBox");
            io_priority_2_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            io_priority_2_comboBox.FormattingEnabled = true;
            io_priority_2_comboBox.Name = "io_priority_2_comboBox";
            // 
            // io_priority_8_comboBox
            // 
            resources.ApplyResources(io_priority_8_comboBox, "io_priority_8_comboBox");
            io_priority_8_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            io_priority_8_comboBox.FormattingEnabled = true;
            io_priority_8_comboBox.Name = "io_priority_8_comboBox";
            // 
            // io_priority_11_comboBox
            // 
            resources.ApplyResources(io_priority_11_comboBox, "io_priority_11_comboBox");
            io_priority_11_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            io_priority_11_comboBox.FormattingEnabled = true;
            io_priority_11_comboBox.Name = "io_priority_11_comboBox";
            // 
            // io_11_checkBox
            // 
            resources.ApplyResources(io_11_checkBox, "io_11_checkBox");
            io_11_checkBox.Name = "io_11_checkBox";
            io_11_checkBox.UseVisualStyleBackColor = true;
            // 
            // IOPanel
            // 
            resources.ApplyResources(this, "$this");
            Name = "IOPanel";
            panel.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(io_level_1_numericUpDown)).EndInit();
            ((ISupportInitialize)(io_level_2_numericUpDown)).EndInit();
            ((ISupportInitialize)(io_level_5_numericUpDown)).EndInit();
            ((ISupportInitialize)(io_delta_5_numericUpDown)).EndInit();
            ((ISupportInitialize)(io_average_5_numericUpDown)).EndInit();
            ((ISupportInitialize)(io_level_6_numericUpDown)).EndInit();
            ((ISupportInitialize)(io_delta_6_numericUpDown)).EndInit();
            ((ISupportInitialize)(io_average_6_numericUpDown)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)(io_level_8_numericUpDown)).EndInit();
            ((ISupportInitialize)(io_delta_8_numericUpDown)).EndInit();
            ((ISupportInitialize)(io_average_8_numericUpDown)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
