/*
 * Edits route-report settings that are stored as rows of the inherited "PARAMETER" table, each row
 * found by its Name column and holding its value as text in "ParamValue". On load, each combo box
 * and time picker is bound to a one-row DataView. The view is filtered on the constructor prefix
 * plus a fixed suffix. Every change event pushes the edit straight into that row through
 * WriteValueToDataSource. Each reset button carries its suffix in Tag, so a click finds the
 * matching row, hands it to the base Reset, and then recomputes which buttons stay enabled. The
 * driver-mode group is bound only for the "RP_ROUTEBYDRIVER" prefix and is hidden for any other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports
{
    public class RouteByParameters : ReportParametersBase
    {
        /// <summary>
        /// Joined with "_" and a suffix to form a row name, e.g. "RP_ROUTEBYDRIVER" and
        /// "MAXSTOPSPEED" give "RP_ROUTEBYDRIVER_MAXSTOPSPEED".
        /// </summary>
        private readonly string _parameterNamePrefix;
        /// <summary>
        /// Holds reset buttons 1 to 8. The same list is used to attach the click handler and to
        /// switch the buttons on and off as a group.
        /// </summary>
        private readonly IList<SimpleButton> _resetButtons;

        /// <summary>
        /// These suffixes serve twice: as the parameter part of each binding filter and as the Tag
        /// of the matching reset button, which is how a button is tied to its row.
        /// </summary>
        private const string Speeddatasource = "SPEEDDATASOURCE";
        private const string Distancedatasource = "DISTANCEDATASOURCE";
        private const string Movementsource = "MOVEMENTSOURCE";
        private const string Speedshifttime = "SPEEDSHIFTTIME";
        private const string Engineshifttime = "ENGINESHIFTTIME";
        private const string Maxstopspeed = "MAXSTOPSPEED";
        private const string Fuelsource = "FUELSOURCE";
        private const string Driverrecognitionmode = "DRIVERRECOGNITIONMODE";

        /// <summary>
        /// Keys are the text stored in ParamValue and values are the localized captions. Each combo
        /// gets these pairs as a list, with ValueMember "Key", so SelectedValue is the key string.
        /// </summary>
        private static readonly IDictionary<string, string> MovementDataSources = new Dictionary<string, string>
                                                                                      {
                                                                                          {"0", Resources.RouteBy_MovementDataSources_Speed},
                                                                                          {"1", Resources.RouteBy_MovementDataSources_Engine},
                                                                                          {"2", Resources.RouteBy_MovementDataSources_SpeedOrEngine},
                                                                                          {"3", Resources.RouteBy_MovementDataSources_SpeedAndEngine},
                                                                                      };

        private static readonly IDictionary<string, string> SpeedDataSources = new Dictionary<string, string>
                                                                                  {
                                                                                      {"0", Resources.RouteBy_SpeedDataSources_Auto},
                                                                                      {"1", Resources.RouteBy_SpeedDataSources_VectorSpeed},
                                                                                      {"2", Resources.RouteBy_SpeedDataSources_CanSpeed}
                                                                                  };

        private static readonly IDictionary<string, string> DistanceDataSources = new Dictionary<string, string>
                                                                                      {
                                                                                          {"0", Resources.RouteBy_DistanceDataSources_Auto},
                                                                                          {"1", Resources.RouteBy_DistanceDataSources_GPS},
                                                                                          {"2", Resources.RouteBy_DistanceDataSources_CanDistance},
                                                                                          {"3", Resources.RouteBy_DistanceDataSources_Odometer}
                                                                                      };

        /// <summary>
        /// The fuel keys start at "1"; this table has no "0" entry.
        /// </summary>
        private static readonly IDictionary<string, string> FuelDataSources = new Dictionary<string, string>
                                                                                  {
                                                                                      {"1", Resources.RouteBy_FuelDataSources_FuelCounter},
                                                                                      {"2", Resources.RouteBy_FuelDataSources_CanFuelCounter},
                                                                                      {"3", Resources.RouteBy_FuelDataSources_FuelLevel},
                                                                                      {"4", Resources.RouteBy_FuelDataSources_FuelRate}
                                                                                  };

        /// <summary>
        /// Here the keys are the speed thresholds themselves as text ("0", "5", "10", "15"), not
        /// positions in the list.
        /// </summary>
        private static readonly IDictionary<string, string> StopSpeeds = new Dictionary<string, string>
                                                                             {
                                                                                 {"0", Resources.RouteBy_StopSpeeds_Zero},
                                                                                 {"5", Resources.RouteBy_StopSpeeds_LessThan5},
                                                                                 {"10", Resources.RouteBy_StopSpeeds_LessThan10},
                                                                                 {"15", Resources.RouteBy_StopSpeeds_LessThan15}
                                                                             };

        /// <summary>
        /// Bound only when the prefix is "RP_ROUTEBYDRIVER"; see SetDataBindings.
        /// </summary>
        private static readonly IDictionary<string, string> DriverModes = new Dictionary<string, string>
                                                                              {
                                                                                  {"0", Resources.RouteBy_DriverModes_TachoId},
                                                                                  {"1", Resources.RouteBy_DriverModes_iButton_RFID}
                                                                              };

        private IContainer components;
        protected GroupBox groupBox1;
        protected TableLayoutPanel tableLayoutPanel1;
        private SimpleButton resetButton1;
        private ComboBox movementDataSourceComboBox;
        private Label distanceSoureLabel;
        private Label label1;
        private ComboBox speedDataSourceComboBox;
        private SimpleButton resetButton2;
        private Label label2;
        private ComboBox distanceDataSourceComboBox;
        private SimpleButton resetButton3;
        protected GroupBox groupBox2;
        protected TableLayoutPanel tableLayoutPanel2;
        private SimpleButton resetButton4;
        private Label label3;
        private Label label4;
        private SimpleButton resetButton5;
        private Label label5;
        private ComboBox stopSpeedComboBox;
        private SimpleButton resetButton6;
        private DateTimePicker engineShiftTimeDateTimePicker;
        private DateTimePicker speedShiftTimeDateTimePicker;
        private ComboBox fuelDataSourceComboBox;
        private Label label6;
        private SimpleButton resetButton7;
        protected GroupBox driverModeGroupBox;
        protected TableLayoutPanel tableLayoutPanel3;
        private Label label9;
        private ComboBox driverModeComboBox;
        private SimpleButton resetButton8;

        public RouteByParameters(string parameterNamePrefix)
        {
            // Must run first: it creates the button fields that the list below captures, and those
            // fields would still be null before this call.
            InitializeComponent();

            _parameterNamePrefix = parameterNamePrefix;
            _resetButtons = new List<SimpleButton>
                                {
                                    resetButton1,
                                    resetButton2,
                                    resetButton3,
                                    resetButton4,
                                    resetButton5,
                                    resetButton6,
                                    resetButton7,
                                    resetButton8
                                };

            // Replaces the true value that InitializeComponent assigns to this inherited property.
            ResetButtonVisible = false;

            // All eight buttons share one handler and are told apart only by their Tag.
            foreach (var button in _resetButtons)
            {
                button.Click += OnResetButton_Click;
            }
        }

        private void RouteByParameters_Load(object sender, EventArgs e)
        {
            // Binding reads the Parameters table, so it is skipped when the control is hosted in
            // the designer.
            if (!DesignMode)
            {
                SetDataBindings();
            }
        }

        private void OnResetButton_Click(object sender, EventArgs e)
        {
            // Clicks from a sender that is not a Control, or from one without a Tag, are ignored.
            var button = sender as Control;
            if (button == null || button.Tag == null)
            {
                return;
            }

            // Select takes the "Name = '...'" filter; FirstOrDefault gives null when no row
            // carries that name, and the click then does nothing.
            var parameter = Parameters.Tables["PARAMETER"].Select(GetRowFilter(button.Tag.ToString())).FirstOrDefault();
            if (parameter == null)
            {
                return;
            }

            // Every button stays disabled while the base Reset runs. The finally block recomputes
            // their state even if Reset throws, so they cannot stay stuck off.
            try
            {
                EnableResetButtons(false);
                base.Reset(parameter);
            }
            finally
            {
                CheckEnabledResetButtons();
            }
        }

        private void SetDataBindings()
        {
            // DataSource, DisplayMember and ValueMember are set before CreateBinding, so the bound
            // SelectedValue can be matched against the keys. The change handler then writes each
            // new selection to the row at once.
            movementDataSourceComboBox.DataSource = MovementDataSources.ToList();
            movementDataSourceComboBox.DisplayMember = "Value";
            movementDataSourceComboBox.ValueMember = "Key";
            CreateBinding(movementDataSourceComboBox, "SelectedValue", Movementsource);
            movementDataSourceComboBox.SelectedValueChanged += (o, e) => WriteValueToDataSource(movementDataSourceComboBox, "SelectedValue");

            speedDataSourceComboBox.DataSource = SpeedDataSources.ToList();
            speedDataSourceComboBox.DisplayMember = "Value";
            speedDataSourceComboBox.ValueMember = "Key";
            CreateBinding(speedDataSourceComboBox, "SelectedValue", Speeddatasource);
            speedDataSourceComboBox.SelectedValueChanged += (o, e) => WriteValueToDataSource(speedDataSourceComboBox, "SelectedValue");

            distanceDataSourceComboBox.DataSource = DistanceDataSources.ToList();
            distanceDataSourceComboBox.DisplayMember = "Value";
            distanceDataSourceComboBox.ValueMember = "Key";
            CreateBinding(distanceDataSourceComboBox, "SelectedValue", Distancedatasource);
            // This box and those below listen to SelectedIndexChanged rather than
            // SelectedValueChanged; both routes end in the same write.
            distanceDataSourceComboBox.SelectedIndexChanged += (o, e) => WriteValueToDataSource(distanceDataSourceComboBox, "SelectedValue");

            fuelDataSourceComboBox.DataSource = FuelDataSources.ToList();
            fuelDataSourceComboBox.DisplayMember = "Value";
            fuelDataSourceComboBox.ValueMember = "Key";
            CreateBinding(fuelDataSourceComboBox, "SelectedValue", Fuelsource);
            fuelDataSourceComboBox.SelectedIndexChanged += (o, e) => WriteValueToDataSource(fuelDataSourceComboBox, "SelectedValue");

            stopSpeedComboBox.DataSource = StopSpeeds.ToList();
            stopSpeedComboBox.DisplayMember = "Value";
            stopSpeedComboBox.ValueMember = "Key";
            CreateBinding(stopSpeedComboBox, "SelectedValue", Maxstopspeed);
            stopSpeedComboBox.SelectedIndexChanged += (o, e) => WriteValueToDataSource(stopSpeedComboBox, "SelectedValue");

            // Only the driver report gets the recognition-mode binding; for any other prefix the
            // whole group is hidden and its combo stays unbound.
            switch (_parameterNamePrefix)
            {
                case "RP_ROUTEBYDRIVER":
                    driverModeComboBox.DataSource = DriverModes.ToList();
                    driverModeComboBox.DisplayMember = "Value";
                    driverModeComboBox.ValueMember = "Key";
                    CreateBinding(driverModeComboBox, "SelectedValue", Driverrecognitionmode);
                    driverModeComboBox.SelectedIndexChanged += (o, e) => WriteValueToDataSource(driverModeComboBox, "SelectedValue");
                    break;
                default:
                    driverModeGroupBox.Visible = false;
                    break;
            }

            // The time pickers hold a DateTime while the row holds seconds as text, so these
            // bindings add the parse and format converters below.
            CreateBinding(speedShiftTimeDateTimePicker, "Value", Speedshifttime, OnParseDateTime, OnFormatDateTime);
            speedShiftTimeDateTimePicker.ValueChanged += (o, e) => WriteValueToDataSource(speedShiftTimeDateTimePicker, "Value");

            CreateBinding(engineShiftTimeDateTimePicker, "Value", Engineshifttime, OnParseDateTime, OnFormatDateTime);
            engineShiftTimeDateTimePicker.ValueChanged += (o, e) => WriteValueToDataSource(engineShiftTimeDateTimePicker, "Value");
        }

        /// <summary>
        /// Binds one control property to the "ParamValue" column of the single row named by the
        /// prefix and suffix. The binding has formatting off and updates on every property change,
        /// and the converters are attached only when they are supplied.
        /// </summary>
        private void CreateBinding(Control control, string propertyName, string parameterName, ConvertEventHandler parse = null, ConvertEventHandler format = null)
        {
            string filter = GetRowFilter(parameterName);

            // The view holds current rows that match the name filter, in no set order (empty sort
            // string).
            var dataView = new DataView(Parameters.Tables["PARAMETER"], filter, string.Empty, DataViewRowState.CurrentRows);
            
            var binding = new Binding(propertyName, dataView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            
            // Set formating/parsing methods if given
            if (parse != null)
            {
                binding.Parse += parse;
            }
            if (format != null)
            {
                binding.Format += format;
            }

            control.DataBindings.Add(binding);
        }

        /// <summary>
        /// Pushes the control's current value into its bound row and commits it. It returns without
        /// doing anything if the control is null, the property has no binding, or the binding's
        /// source is not a DataView or has no rows.
        /// </summary>
        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            if (control == null)
            {
                return;
            }

            var binding = control.DataBindings[propertyName];
            if (control.DataBindings[propertyName] == null)
            {
                return;
            }

            var dataSource = control.DataBindings[propertyName].DataSource as DataView;
            if (dataSource == null || dataSource.Count == 0)
            {
                return;
            }

            if (binding != null)
            {
                // WriteValue copies the control value into ParamValue, running the parse handler
                // first for the time pickers.
                binding.WriteValue();
            }

            // The name filter should leave a single row, so row 0 is the edited one; EndEdit
            // commits its pending change.
            dataSource[0].EndEdit();
            // Refresh makes the inherited binding source re-read its list so it reflects the
            // committed value.
            ParametersBindingSource.CurrencyManager.Refresh();
        }

        /// <summary>
        /// Converts the control value into the stored form: the seconds since midnight of the
        /// picked time, in invariant culture. For example, 00:03:00 on any date gives 180 and is
        /// stored as "180"; the date part is dropped.
        /// </summary>
        private void OnParseDateTime(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string) && e.Value is DateTime)
            {
                var dateTime = (DateTime)e.Value;
                // Convert a DateTime value to a string (time-of-day)
                e.Value = (dateTime - dateTime.Date).TotalSeconds.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Converts stored text back into a picker value: today's date plus that many seconds, so
        /// "180" becomes today at 00:03. Text that int.TryParse rejects, such as "180.5" or an
        /// empty string, leaves timeOfDay at 0 and shows midnight.
        /// </summary>
        private void OnFormatDateTime(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(DateTime) && e.Value is string)
            {
                int timeOfDay;
                int.TryParse(e.Value.ToString(), out timeOfDay);
                // Convert a stored string value into DateTime
                e.Value = DateTime.Now.Date.AddSeconds(timeOfDay);
            }
        }

        private string GetFullParamName(string partialName)
        {
            return _parameterNamePrefix + "_" + partialName;
        }

        /// <summary>
        /// Builds a DataTable expression such as "Name = 'RP_ROUTEBYDRIVER_FUELSOURCE'". It is used
        /// for both the bindings and the reset lookups.
        /// </summary>
        protected string GetRowFilter(string partialName)
        {
            return "Name = '" + GetFullParamName(partialName) + "'";
        }

        /// <summary>
        /// Sets all eight buttons to the same state; it is used to lock them while a reset runs.
        /// </summary>
        private void EnableResetButtons(bool enable)
        {
            foreach (var button in _resetButtons)
            {
                button.Enabled = enable;
            }
        }

        /// <summary>
        /// Enable or disable reset parameter buttons depending on the row current state and values
        /// </summary>
        private void CheckEnabledResetButtons()
        {
            foreach (var button in _resetButtons)
            {
                // A button without a Tag keeps its current state. A tagged button whose row is
                // missing is disabled, and otherwise it is enabled only when both ClientId and
                // LoginId in its row are non-null.
                if (button.Tag != null)
                {
                    var parameter = Parameters.Tables["PARAMETER"].Select(GetRowFilter(button.Tag.ToString())).FirstOrDefault();
                    if (parameter == null)
                    {
                        button.Enabled = false;
                        continue;
                    }

                    button.Enabled = !parameter.IsNull("ClientId") && !parameter.IsNull("LoginId");
                }
            }
        }

        /// <summary>
        /// When disposing, the designer container is disposed if it exists, and then the base
        /// cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three group boxes with their labels, editors and reset buttons and applies
        /// localized layout from the resource manager. It tags each reset button with its parameter
        /// suffix, orders the group boxes and the inherited buttons, and hooks the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(RouteByParameters));
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.resetButton1 = new SimpleButton();
            this.movementDataSourceComboBox = new ComboBox();
            this.distanceSoureLabel = new Label();
            this.label1 = new Label();
            this.speedDataSourceComboBox = new ComboBox();
            this.resetButton2 = new SimpleButton();
            this.label2 = new Label();
            this.distanceDataSourceComboBox = new ComboBox();
            this.resetButton3 = new SimpleButton();
            this.fuelDataSourceComboBox = new ComboBox();
            this.label6 = new Label();
            this.resetButton7 = new SimpleButton();
            this.groupBox2 = new GroupBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.engineShiftTimeDateTimePicker = new DateTimePicker();
            this.speedShiftTimeDateTimePicker = new DateTimePicker();
            this.resetButton4 = new SimpleButton();
            this.label3 = new Label();
            this.label4 = new Label();
            this.resetButton5 = new SimpleButton();
            this.label5 = new Label();
            this.stopSpeedComboBox = new ComboBox();
            this.resetButton6 = new SimpleButton();
            this.driverModeGroupBox = new GroupBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.label9 = new Label();
            this.driverModeComboBox = new ComboBox();
            this.resetButton8 = new SimpleButton();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.driverModeGroupBox.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();// 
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.movementDataSourceComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.distanceSoureLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.speedDataSourceComboBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.resetButton2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.distanceDataSourceComboBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.resetButton3, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.fuelDataSourceComboBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.resetButton7, 2, 3);
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // resetButton1
            // 
            resources.ApplyResources(this.resetButton1, "resetButton1");
            this.resetButton1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton1.Name = "resetButton1";
            this.resetButton1.Tag = Movementsource;
            // 
            // movementDataSourceComboBox
            // 
            resources.ApplyResources(this.movementDataSourceComboBox, "movementDataSourceComboBox");
            this.movementDataSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.movementDataSourceComboBox.FormattingEnabled = true;
            this.movementDataSourceComboBox.Name = "movementDataSourceComboBox";
            // 
            // distanceSoureLabel
            // 
            resources.ApplyResources(this.distanceSoureLabel, "distanceSoureLabel");
            this.distanceSoureLabel.Name = "distanceSoureLabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // speedDataSourceComboBox
            // 
            resources.ApplyResources(this.speedDataSourceComboBox, "speedDataSourceComboBox");
            this.speedDataSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.speedDataSourceComboBox.FormattingEnabled = true;
            this.speedDataSourceComboBox.Name = "speedDataSourceComboBox";
            // 
            // resetButton2
            // 
            resources.ApplyResources(this.resetButton2, "resetButton2");
            this.resetButton2.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton2.Name = "resetButton2";
            this.resetButton2.Tag = Speeddatasource;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // distanceDataSourceComboBox
            // 
            resources.ApplyResources(this.distanceDataSourceComboBox, "distanceDataSourceComboBox");
            this.distanceDataSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.distanceDataSourceComboBox.FormattingEnabled = true;
            this.distanceDataSourceComboBox.Name = "distanceDataSourceComboBox";
            // 
            // resetButton3
            // 
            resources.ApplyResources(this.resetButton3, "resetButton3");
            this.resetButton3.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton3.Name = "resetButton3";
            this.resetButton3.Tag = Distancedatasource;
            // 
            // fuelDataSourceComboBox
            // 
            resources.ApplyResources(this.fuelDataSourceComboBox, "fuelDataSourceComboBox");
            this.fuelDataSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fuelDataSourceComboBox.FormattingEnabled = true;
            this.fuelDataSourceComboBox.Name = "fuelDataSourceComboBox";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // resetButton7
            // 
            resources.ApplyResources(this.resetButton7, "resetButton7");
            this.resetButton7.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton7.Name = "resetButton7";
            this.resetButton7.Tag = Fuelsource;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Controls.Add(this.engineShiftTimeDateTimePicker, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.speedShiftTimeDateTimePicker, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.resetButton4, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.resetButton5, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.stopSpeedComboBox, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.resetButton6, 2, 2);
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // engineShiftTimeDateTimePicker
            // 
            this.engineShiftTimeDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.engineShiftTimeDateTimePicker, "engineShiftTimeDateTimePicker");
            this.engineShiftTimeDateTimePicker.Name = "engineShiftTimeDateTimePicker";
            this.engineShiftTimeDateTimePicker.ShowUpDown = true;
            this.engineShiftTimeDateTimePicker.Value = new DateTime(2011, 7, 19, 0, 3, 0, 0);
            // 
            // speedShiftTimeDateTimePicker
            // 
            this.speedShiftTimeDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.speedShiftTimeDateTimePicker, "speedShiftTimeDateTimePicker");
            this.speedShiftTimeDateTimePicker.Name = "speedShiftTimeDateTimePicker";
            this.speedShiftTimeDateTimePicker.ShowUpDown = true;
            this.speedShiftTimeDateTimePicker.Value = new DateTime(2011, 7, 19, 0, 3, 0, 0);
            // 
            // resetButton4
            // 
            resources.ApplyResources(this.resetButton4, "resetButton4");
            this.resetButton4.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton4.Name = "resetButton4";
            this.resetButton4.Tag = Speedshifttime;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // resetButton5
            // 
            resources.ApplyResources(this.resetButton5, "resetButton5");
            this.resetButton5.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton5.Name = "resetButton5";
            this.resetButton5.Tag = Engineshifttime;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // stopSpeedComboBox
            // 
            resources.ApplyResources(this.stopSpeedComboBox, "stopSpeedComboBox");
            this.stopSpeedComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stopSpeedComboBox.FormattingEnabled = true;
            this.stopSpeedComboBox.Name = "stopSpeedComboBox";
            // 
            // resetButton6
            // 
            resources.ApplyResources(this.resetButton6, "resetButton6");
            this.resetButton6.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton6.Name = "resetButton6";
            this.resetButton6.Tag = Maxstopspeed;
            // 
            // driverModeGroupBox
            // 
            this.driverModeGroupBox.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.driverModeGroupBox, "driverModeGroupBox");
            this.driverModeGroupBox.Name = "driverModeGroupBox";
            this.driverModeGroupBox.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.driverModeComboBox, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.resetButton8, 2, 0);
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // driverModeComboBox
            // 
            resources.ApplyResources(this.driverModeComboBox, "driverModeComboBox");
            this.driverModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.driverModeComboBox.FormattingEnabled = true;
            this.driverModeComboBox.Name = "driverModeComboBox";
            // 
            // resetButton8
            // 
            resources.ApplyResources(this.resetButton8, "resetButton8");
            this.resetButton8.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton8.Name = "resetButton8";
            this.resetButton8.Tag = Driverrecognitionmode;
            // 
            // RouteByParameters
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.driverModeGroupBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "RouteByParameters";
            this.ResetButtonVisible = true;
            this.Load += new System.EventHandler(this.RouteByParameters_Load);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.driverModeGroupBox, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.Controls.SetChildIndex(this.resetButton, 0);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.driverModeGroupBox.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
