/*
 * Provides a configuration panel for 53 vehicle CAN parameters in 18 categories. For each
 * parameter the user sets a send-to-server priority and a data acquisition type, and numeric
 * parameters also get low and high threshold levels. The constructor builds in-memory lookup
 * tables and a default parameter table, then binds a working copy of that table to the parameter
 * combo, filtered by the chosen category. TryGetCurrentProfileBindingSourceValues fills the
 * working copy from profile parameter ids starting at 9000, ten ids per parameter, and PullData
 * writes the rows back to the same ids. Changing the current row re-ranges, shows or hides the
 * threshold controls and narrows the acquisition types on offer.
 */
namespace tavl.FM4Configuration.FM53
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using tavl.Properties;
    using System.Globalization;

    public class AutoCanOfflinePanel : ConfigurationPanel
    {
        /// <summary>
        /// Number of parameter rows. The loops in PullData and
        /// TryGetCurrentProfileBindingSourceValues visit row indexes 0 through 52, and the last
        /// default row uses this value as its ID, so the table length and this constant must agree.
        /// </summary>
        private const int FMS_COUNT = 53;
        /// <summary>
        /// Profile parameter id where the first parameter's block starts. The row at index i starts
        /// at FMS_START_PROP_ID + i * FMS_RANGE_OFFSET, for example row 0 → 9000, row 5 → 9050 and
        /// row 52 → 9520.
        /// </summary>
        private const int FMS_START_PROP_ID = 9000;
        /// <summary>
        /// Width of each parameter's id block. The per-field offsets below must stay under this
        /// value, or one parameter's fields would land in the next parameter's block.
        /// </summary>
        private const int FMS_RANGE_OFFSET = 10;

        /// <summary>
        /// The send-data-to-server value sits at the block's base id, so the loops address it with
        /// index itself.
        /// </summary>
        private const int FMS_SDTS_SELECT_PROP_ID_OFFSET = 0;
        /// <summary>
        /// High level id offset. It is written and read only for rows whose DataAquisitionType flag
        /// is true; for row 5 it gives 9052.
        /// </summary>
        private const int FMS_HL_SELECT_PROP_ID_OFFSET = 2;
        /// <summary>
        /// Low level id offset, one above the high level; for row 5 it gives 9053.
        /// </summary>
        private const int FMS_LL_SELECT_PROP_ID_OFFSET = 3;
        /// <summary>
        /// Data acquisition type id offset. It is used for every row, flagged or not; for row 5 it
        /// gives 9054.
        /// </summary>
        private const int FMS_DAT_SELECT_PROP_ID_OFFSET = 4;

        /// <summary>
        /// Values of the current row, captured by FmsParameterBindingSource_CurrentChanged before
        /// it changes the control ranges and then written back into the controls.
        /// </summary>
        private decimal _lowLevel;
        private decimal _highLevel;
        /// <summary>
        /// Holds a ParamValue from the send-to-server table (0 to 3) for the current row.
        /// </summary>
        private int _sendDataToServer;
        /// <summary>
        /// Holds a ParamValue from the acquisition type table (0 to 5) for the current row.
        /// </summary>
        private int _dataAcquisition;

        /// <summary>
        /// Binding source over the working table. It is readonly, so later reloads swap its
        /// DataSource instead of replacing it, which keeps the control bindings, the combo and the
        /// CurrentChanged handler attached.
        /// </summary>
        private readonly BindingSource _fmsParameterBindingSource;
        /// <summary>
        /// Built-in defaults, one row per parameter in ID order. It is not edited after
        /// construction and is copied whenever a fresh working table is needed.
        /// </summary>
        private readonly DataTable _fmsDefaultParameter;
        /// <summary>
        /// Working table edited through the bound controls. TryGetCurrentProfileBindingSourceValues
        /// replaces it with a new copy, so a reference to an earlier table stops seeing later
        /// edits.
        /// </summary>
        private DataTable _fmsParameter;

        /// <summary>
        /// Designer container that owns the error provider and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private ComboBox comboBoxFmsParameter;
        private Label labelParameter;
        private ComboBox comboBoxFmsCategory;
        private Label labelCategory;
        /// <summary>
        /// The acquisition type combo, both level boxes and the send-to-server combo are bound to
        /// the current row of the working table by SetPanelControlsDataBindings.
        /// </summary>
        public ComboBox comboBoxDataAqcuisitionType;
        private Label dataAcquitionTypeLabel;
        public NumericUpDown lowLevelNumericUpDown;
        private Label lblLow;
        public NumericUpDown highLevelNumericUpDown;
        private Label lblHigh;
        public ComboBox comboBoxSendDataToServer;
        private Label sendDataToServerLabel;
        /// <summary>
        /// label7 and label8 show the unit text of a threshold row beside the low and high level
        /// boxes.
        /// </summary>
        private Label label8;
        private Label label7;
        /// <summary>
        /// Shows range and number errors beside whichever level box raised TextChanged.
        /// </summary>
        private ErrorProvider levelErrorProvider;

        /// <summary>
        /// Filtered in CurrentChanged by the current row's DataAquisitionType flag, so only
        /// matching acquisition types can be chosen.
        /// </summary>
        private BindingSource _dataAquisitionTypeBindingSource = new BindingSource();
        /// <summary>
        /// Wraps the fixed send-to-server choices; no filter is ever set on it.
        /// </summary>
        private BindingSource _sendDataToServerBindingSource = new BindingSource();

        /// <summary>
        /// Threshold-only controls: the two level boxes, their labels and the two unit labels. They
        /// are toggled as a group so none of them stays visible for a parameter without levels.
        /// </summary>
        private List<Control> _panelControls = new List<Control>();

        /// <summary>
        /// Builds every lookup and parameter table and wires their bindings. The designer controls
        /// must exist first, and the final filter call relies on both the category combo and the
        /// parameter binding source already being set up.
        /// </summary>
        public AutoCanOfflinePanel()
        {
            // Must run first, because every statement below uses controls created there.
            this.InitializeComponent();

            // Collected so HidePanelControls and ShowPanelControls can switch the threshold group
            // together.
            this._panelControls.Add(this.lblLow);
            this._panelControls.Add(this.lblHigh);
            this._panelControls.Add(this.label7);
            this._panelControls.Add(this.label8);
            this._panelControls.Add(this.lowLevelNumericUpDown);
            this._panelControls.Add(this.highLevelNumericUpDown);

            // Hidden at start; CurrentChanged shows the group again only when a row with
            // thresholds becomes current.
            this.HidePanelControls();

            // Both boxes share one handler, which re-checks the high/low pair whichever box
            // changed.
            lowLevelNumericUpDown.TextChanged += new EventHandler(this.levelNumericUpDown_TextChanged);
            highLevelNumericUpDown.TextChanged += new EventHandler(this.levelNumericUpDown_TextChanged);

            // All four tables are added to one DataSet, so each table name must be unique within
            // it.
            DataSet dataSet = new DataSet();

            // Creating Category Table
            DataTable categoryTable = dataSet.Tables.Add("CategoryTable");
            // CategoryID is the combo's value and the key the parameter filter matches on. IDs 1
            // to 18 here must match the CategoryID values used in the parameter rows, and every
            // one of them has at least one parameter.
            categoryTable.Columns.Add("CategoryID", typeof(Int32));
            categoryTable.Columns.Add("Category", typeof(String));

            // Row order sets the combo order, and the first row is the category selected at
            // startup.
            categoryTable.Rows.Add(new object[] { 1, "Cruise Control/Vehicle Speed" });
            categoryTable.Rows.Add(new object[] { 2, "Electronic Engine Controller #2" });
            categoryTable.Rows.Add(new object[] { 3, "Fuel Consumption" });
            categoryTable.Rows.Add(new object[] { 4, "Dash Display" });
            categoryTable.Rows.Add(new object[] { 5, "Electronic Engine Controller #1" });
            categoryTable.Rows.Add(new object[] { 6, "Vehicle Weight" });
            categoryTable.Rows.Add(new object[] { 7, "Engine Hours, Revolutions: HOURS" });
            categoryTable.Rows.Add(new object[] { 8, "Vehicle Identification" });
            categoryTable.Rows.Add(new object[] { 9, "FMS Standard Interface" });
            categoryTable.Rows.Add(new object[] { 10, "High Resolution Vehicle Distance" });
            categoryTable.Rows.Add(new object[] { 11, "Service Information" });
            categoryTable.Rows.Add(new object[] { 12, "Tachograph" });
            categoryTable.Rows.Add(new object[] { 13, "Engine Temperature 1" });
            categoryTable.Rows.Add(new object[] { 14, "Ambient Conditions" });
            categoryTable.Rows.Add(new object[] { 15, "Driver's Identification" });
            categoryTable.Rows.Add(new object[] { 16, "Fuel Economy" });
            categoryTable.Rows.Add(new object[] { 17, "PTO Drive Engagement" });
            categoryTable.Rows.Add(new object[] { 18, "High Resolution Fuel Consumption (Liquid)" });

            // An empty DataMember binds the table itself rather than a relation or column.
            BindingSource categoryBindingSource = new BindingSource(categoryTable, string.Empty);

            // DisplayMember and ValueMember are set before DataSource so the combo shows category
            // names and returns IDs from the first bind.
            this.comboBoxFmsCategory.DisplayMember = "Category";
            this.comboBoxFmsCategory.ValueMember = "CategoryID";
            this.comboBoxFmsCategory.DataSource = categoryBindingSource;
            // Subscribed after DataSource is assigned, so the selection change caused by that
            // assignment does not run the filter while the parameter binding source is still null.
            this.comboBoxFmsCategory.SelectedIndexChanged += new EventHandler(this.comboBoxFmsCategory_SelectedIndexChanged);

            // Creating Parameter Table
            this._fmsDefaultParameter = dataSet.Tables.Add("ParameterTable");
            // ID and CategoryID place a row and tie it to a category. DataAquisitionType marks
            // rows that have numeric thresholds, and the LowHigh columns give the level boxes
            // their range, precision and step. The four value columns hold the user's settings,
            // and DefaultValue is shown as unit text beside the level boxes.
            this._fmsDefaultParameter.Columns.Add("ID", typeof(int));
            this._fmsDefaultParameter.Columns.Add("CategoryID", typeof(int));
            this._fmsDefaultParameter.Columns.Add("ParameterName", typeof(string));
            this._fmsDefaultParameter.Columns.Add("ParameterID", typeof(int));
            // This flag decides the row's whole behaviour: whether levels are shown and saved, and
            // which acquisition types are offered.
            this._fmsDefaultParameter.Columns.Add("DataAquisitionType", typeof(bool));
            // For flagged rows these bounds become the Minimum and Maximum of both level boxes;
            // rows without the flag carry -1, which is never applied.
            this._fmsDefaultParameter.Columns.Add("LowHighMinValue", typeof(double));
            this._fmsDefaultParameter.Columns.Add("LowHighMaxValue", typeof(double));
            // The low and high values are stored as double, while the boxes and the profile loader
            // work in decimal, so values pass through conversions on both sides.
            this._fmsDefaultParameter.Columns.Add("LowLevelValue", typeof(double));
            this._fmsDefaultParameter.Columns.Add("HighLevelValue", typeof(double));
            // Decimal places and increment are set together, so a row with 1 place uses a 0.1 step
            // and a row with 3 places uses 0.001.
            this._fmsDefaultParameter.Columns.Add("LowHighDecimalPlaces", typeof(int));
            this._fmsDefaultParameter.Columns.Add("LowHighIncreament", typeof(decimal));
            // Despite its name this column holds unit text such as km/h or %, and the code copies
            // it into the unit labels.
            this._fmsDefaultParameter.Columns.Add("DefaultValue", typeof(string));
            this._fmsDefaultParameter.Columns.Add("DB Parameter ID", typeof(int));
            // Both setting columns start at 0, the first entry of the send-to-server and
            // acquisition type tables (Disabled and Monitoring).
            this._fmsDefaultParameter.Columns.Add("SendDataToServerValue", typeof(int));
            this._fmsDefaultParameter.Columns.Add("DataAquisitionTypeValue", typeof(int));

            // Values follow column order: ID, CategoryID, name, ParameterID, flag, min, max, low,
            // high, decimal places, increment, unit, DB id, send value, acquisition value. The row
            // at index i must hold ID i + 1, because the profile loops address rows by index. This
            // row has no thresholds, so on load its levels are forced to 0 and they are not saved.
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            1,
                                            1,
                                            "1: Brake switch",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            1,
                                            0,
                                            0
                                        });
            // A threshold row. When it is current, its bounds 0 to 65536 with 0 decimal places and
            // a step of 1 become the range of both level boxes, and km/h appears beside them.
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            2,
                                            1,
                                            "2: Wheel based speed",
                                            1,
                                            true,
                                            0,
                                            65536,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "km/h",
                                            2,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            3,
                                            1,
                                            "3: Cruise control active",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            3,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            4,
                                            1,
                                            "4: Clutch switch",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            4,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            5,
                                            1,
                                            "5: PTO state",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            5,
                                            0,
                                            0
                                        });
            // First row of category 2, so choosing that category makes this parameter current.
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            6,
                                            2,
                                            "6: Accelerator pedal position 1",
                                            1,
                                            true,
                                            0,
                                            102,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "%",
                                            6,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            7,
                                            2,
                                            "7: Engine Percent Load At Current Speed",
                                            1,
                                            true,
                                            0,
                                            125,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "%",
                                            7,
                                            0,
                                            0
                                        });
            // Fractional parameters pair decimal places with a matching increment. One place and a
            // step of 0.1 let the boxes show and step through values such as 12.3.
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            8,
                                            3,
                                            "8: Engine total fuel used",
                                            1,
                                            true,
                                            0,
                                            2105540607.5,
                                            0,
                                            0,
                                            1,
                                            0.1,
                                            "liters",
                                            8,
                                            0,
                                            0
                                        });
            // A minimum of 1 means a stored low level of 0 is raised to 1 by the clamp in
            // CurrentChanged when this row becomes current.
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            9,
                                            4,
                                            "9: Fuel level 1",
                                            1,
                                            true,
                                            1,
                                            102,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "%",
                                            9,
                                            0,
                                            0
                                        });
            // Three decimal places with a step of 0.001, so the boxes accept values such as
            // 800.125.
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            10,
                                            5,
                                            "10: Engine speed",
                                            1,
                                            true,
                                            0,
                                            8031.875,
                                            0,
                                            0,
                                            3,
                                            0.001,
                                            "rpm",
                                            10,
                                            0,
                                            0
                                        });
            // Category 6 holds the fifteen axle weight rows, IDs 11 to 25, all with the same range
            // and unit.
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            11,
                                            6,
                                            "11: Axle weight1",
                                            1,
                                            true,
                                            0,
                                            32766,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "kg",
                                            11,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            12,
                                            6,
                                            "12: Axle weight2",
                                            1,
                                            true,
                                            0,
                                            32766,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "kg",
                                            12,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            13,
                                            6,
                                            "13: Axle weight3",
                                            1,
                                            true,
                                            0,
                                            32766,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "kg",
                                            13,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            14,
                                            6,
                                            "14: Axle weight4",
                                            1,
                                            true,
                                            0,
                                            32766,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "kg",
                                            14,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            15,
                                            6,
                                            "15: Axle weight5",
                                            1,
                                            true,
                                            0,
                                            32766,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "kg",
                                            15,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            16,
                                            6,
                                            "16: Axle weight6",
                                            1,
                                            true,
                                            0,
                                            32766,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "kg",
                                            16,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            17,
                                            6,
                                            "17: Axle weight7",
                                            1,
                                            true,
                                            0,
                                            32766,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "kg",
                                            17,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            18,
                                            6,
                                            "18: Axle weight8",
                                            1,
                                            true,
                                            0,
                                            32766,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "kg",
                                            18,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            19,
                                            6,
                                            "19: Axle weight9",
                                            1,
                                            true,
                                            0,
                                            32766,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "kg",
                                            19,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            20,
                                            6,
                                            "20: Axle weight10",
                                            1,
                                            true,
                                            0,
                                            32766,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "kg",
                                            20,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            21,
                                            6,
                                            "21: Axle weight11",
                                            1,
                                            true,
                                            0,
                                            32766,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "kg",
                                            21,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            22,
                                            6,
                                            "22: Axle weight12",
                                            1,
                                            true,
                                            0,
                                            32766,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "kg",
                                            22,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            23,
                                            6,
                                            "23: Axle weight13",
                                            1,
                                            true,
                                            0,
                                            32766,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "kg",
                                            23,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            24,
                                            6,
                                            "24: Axle weight14",
                                            1,
                                            true,
                                            0,
                                            32766,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "kg",
                                            24,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            25,
                                            6,
                                            "25: Axle weight15",
                                            1,
                                            true,
                                            0,
                                            32766,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "kg",
                                            25,
                                            0,
                                            0
                                        });
            // The only parameter in category 7.
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            26,
                                            7,
                                            "26: Engine total hours of operation",
                                            1,
                                            true,
                                            0,
                                            214748364,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "hours",
                                            26,
                                            0,
                                            0
                                        });
            // Row index 26 has no thresholds, which is why index 26 appears in the case lists of
            // both profile loops.
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            27,
                                            8,
                                            "27: Vehicle identification number",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            27,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            28,
                                            9,
                                            "28: SW-version supported",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            28,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            29,
                                            9,
                                            "29: Diagnostics supported",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            29,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            30,
                                            9,
                                            "30: Requests supported",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            30,
                                            0,
                                            0
                                        });
            // A whole-number threshold row with unit m.
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            31,
                                            10,
                                            "31: High resolution total vehicle distance",
                                            1,
                                            true,
                                            0,
                                            21055406,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "m",
                                            31,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            32,
                                            11,
                                            "32: Service distance",
                                            1,
                                            true,
                                            0,
                                            167040,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "km",
                                            32,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            33,
                                            12,
                                            "33: Vehicle Motion",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            33,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            34,
                                            12,
                                            "34: Driver 2 working state",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            34,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            35,
                                            12,
                                            "35: Driver 1 working state",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            35,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            36,
                                            12,
                                            "36: Vehicle overspeed",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            36,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            37,
                                            12,
                                            "37: Driver 1 time rel. state",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            37,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            38,
                                            12,
                                            "38: Driver 2 time rel. state",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            38,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            39,
                                            12,
                                            "39: Driver 1 Card",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            39,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            40,
                                            12,
                                            "40: Driver 2 Card",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            40,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            41,
                                            12,
                                            "41: Direction indicator",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            41,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            42,
                                            12,
                                            "42: Tachograph performance",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            42,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            43,
                                            12,
                                            "43: Handling information",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            43,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            44,
                                            12,
                                            "44: System event",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            44,
                                            0,
                                            0
                                        });
            // The one flagged row in category 12; every other row in that category has no
            // thresholds.
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            45,
                                            12,
                                            "45: Tachograph vehicle speed",
                                            1,
                                            true,
                                            0,
                                            65000,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "km/h",
                                            45,
                                            0,
                                            0
                                        });
            // Minimum 0 here means the boxes cannot go below zero for this row, since the clamp
            // uses these bounds.
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            46,
                                            13,
                                            "46: Engine coolant temperature",
                                            1,
                                            true,
                                            0,
                                            210,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "°C",
                                            46,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            47,
                                            14,
                                            "47: Ambient Air Temperature",
                                            1,
                                            true,
                                            0,
                                            1770,
                                            0,
                                            0,
                                            0,
                                            1,
                                            "°C",
                                            47,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            48,
                                            15,
                                            "48: Driver 1 identification",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            48,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            49,
                                            15,
                                            "49: Driver 2 identification",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            49,
                                            0,
                                            0
                                        });
            // Two decimal places with a step of 0.01.
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            50,
                                            16,
                                            "50: Fuel rate",
                                            1,
                                            true,
                                            0,
                                            3212.75,
                                            0,
                                            0,
                                            2,
                                            0.01,
                                            "litres/h",
                                            50,
                                            0,
                                            0
                                        });
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            51,
                                            16,
                                            "51: Instaneous fuel economy",
                                            1,
                                            true,
                                            0,
                                            125.5,
                                            0,
                                            0,
                                            1,
                                            0.1,
                                            "km/litre",
                                            51,
                                            0,
                                            0
                                        });
            // Row index 51 has no thresholds and is listed in the case lists of both profile
            // loops.
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            52,
                                            17,
                                            "52: At least one PTO engaged",
                                            1,
                                            false,
                                            -1,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            0,
                                            "",
                                            52,
                                            0,
                                            0
                                        });
            // The last row uses FMS_COUNT as its ID and DB id. Adding a parameter therefore needs
            // a new row, a larger FMS_COUNT and a matching id block, plus a case entry if the row
            // has no thresholds.
            this._fmsDefaultParameter.Rows.Add(new object[]
                                        {
                                            FMS_COUNT,
                                            18,
                                            "53: High resolution engine total fuel used",
                                            1,
                                            true,
                                            0,
                                            4211081.215,
                                            0,
                                            0,
                                            3,
                                            0.001,
                                            "litres",
                                            FMS_COUNT,
                                            0,
                                            0
                                        });

            // Marks the default rows as unchanged, so copies start in that state and RejectChanges
            // on a copy falls back to these values.
            this._fmsDefaultParameter.AcceptChanges();

            // The combo edits a copy, which leaves the defaults intact for later reloads.
            this._fmsParameter = this._fmsDefaultParameter.Copy();
            // Created here rather than at the field, because the readonly field needs a table to
            // wrap and the table exists only now.
            this._fmsParameterBindingSource = new BindingSource(this._fmsParameter, string.Empty);

            this.comboBoxFmsParameter.DisplayMember = "ParameterName";
            // The value member is the threshold flag rather than an id. CurrentChanged reads it
            // through SelectedValue to build the acquisition type filter.
            this.comboBoxFmsParameter.ValueMember = "DataAquisitionType";
            this.comboBoxFmsParameter.DataSource = this._fmsParameterBindingSource;

            // Fires whenever the filter, the Position reset or the user moves the current row, and
            // reconfigures the detail controls for that row.
            this._fmsParameterBindingSource.CurrentChanged += new EventHandler(this.FmsParameterBindingSource_CurrentChanged);

            // Creating Send Data To Server Table
            DataTable dataSDTSTable = dataSet.Tables.Add("sendDataToServerTable");
            // ParamValue is the number stored in the profile; ID and ParamID only label the rows.
            dataSDTSTable.Columns.Add("ID", typeof(Int32));
            dataSDTSTable.Columns.Add("ParamName", typeof(String));
            dataSDTSTable.Columns.Add("ParamID", typeof(Int32));
            dataSDTSTable.Columns.Add("ParamValue", typeof(Int32));

            // Disabled through On Panic store 0 to 3 in SendDataToServerValue.
            dataSDTSTable.Rows.Add(new object[] { 1, "Disabled", 0, 0 });
            dataSDTSTable.Rows.Add(new object[] { 2, "On Low Priority", 0, 1 });
            dataSDTSTable.Rows.Add(new object[] { 3, "On High Priority", 0, 2 });
            dataSDTSTable.Rows.Add(new object[] { 4, "On Panic", 0, 3 });

            this.comboBoxSendDataToServer.DisplayMember = "ParamName";
            this.comboBoxSendDataToServer.ValueMember = "ParamValue";
            // ParamValue matches the SendDataToServerValue column that SelectedValue is bound to.
            this._sendDataToServerBindingSource.DataSource = dataSDTSTable;
            this.comboBoxSendDataToServer.DataSource = this._sendDataToServerBindingSource;

            // Creating Data Acquisition Type Table
            DataTable dataAquisitionTypeTable = dataSet.Tables.Add("dataAcquisitionTypeTable");
            dataAquisitionTypeTable.Columns.Add("ID", typeof(Int32));
            // This bool column mirrors the parameter table's flag and is the key of the filter
            // applied in CurrentChanged.
            dataAquisitionTypeTable.Columns.Add("DataAquisitionType", typeof(bool));
            dataAquisitionTypeTable.Columns.Add("ParamName", typeof(String));
            dataAquisitionTypeTable.Columns.Add("ParamID", typeof(Int32));
            dataAquisitionTypeTable.Columns.Add("ParamValue", typeof(Int32));

            // Monitoring and On Change carry false, so they are the only choices offered for
            // parameters without thresholds. Threshold parameters clear the filter and see all six
            // types, for example Hysteresis for Fuel level 1 but not for Brake switch.
            dataAquisitionTypeTable.Rows.Add(new object[] { 1, false, "Monitoring", 4, 0 });
            dataAquisitionTypeTable.Rows.Add(new object[] { 2, false, "On Change", 4, 1 });
            dataAquisitionTypeTable.Rows.Add(new object[] { 3, true, "Hysteresis", 4, 2 });
            dataAquisitionTypeTable.Rows.Add(new object[] { 4, true, "Event on exit", 4, 3 });
            dataAquisitionTypeTable.Rows.Add(new object[] { 5, true, "Event on entrance", 4, 4 });
            dataAquisitionTypeTable.Rows.Add(new object[] { 6, true, "Event on both", 4, 5 });

            // SelectedValue returns ParamValue 0 to 5, which is stored in DataAquisitionTypeValue.
            this.comboBoxDataAqcuisitionType.DisplayMember = "ParamName";
            this.comboBoxDataAqcuisitionType.ValueMember = "ParamValue";
            this._dataAquisitionTypeBindingSource.DataSource = dataAquisitionTypeTable;
            this.comboBoxDataAqcuisitionType.DataSource = this._dataAquisitionTypeBindingSource;

            // Applies the first category's filter at startup, so the parameter combo opens on that
            // category rather than on all 53 rows.
            this.FilterFmsParameterBindingSourceByCategory();
        }

        /// <summary>
        /// Writes every working row to its profile id block, after the base class has run. Rows are
        /// read by index regardless of the category filter, so all 53 parameters are saved, not
        /// only the visible ones.
        /// </summary>
        public override void PullData()
        {
            base.PullData();

            // Exits without writing when there is no working table, the table has no rows, or the
            // binding source is missing.
            if (this._fmsParameter == null || (this._fmsParameter != null && this._fmsParameter.Rows.Count == 0) || this._fmsParameterBindingSource == null)
                return;
            // Commits any pending edit on the current row so values typed into the bound controls
            // reach the table before it is read.
            this._fmsParameterBindingSource.EndEdit();
            // Relies on the working table holding the constructor's rows in order, so that row i
            // is the parameter with ID i + 1.
            for (Int32 i = 0; i < FMS_COUNT; i++)
            {
                DataRow row = this._fmsParameter.Rows[i];
                // For example i = 1 gives 9010 as the base id of Wheel based speed.
                Int32 index = FMS_START_PROP_ID + i * FMS_RANGE_OFFSET;

                switch (i)
                {
                    // These indexes are exactly the rows whose DataAquisitionType flag is false;
                    // index 0, for example, is Brake switch. Any change to the flag column must be
                    // mirrored here and in TryGetCurrentProfileBindingSourceValues.
                    case 0:
                    case 2:
                    case 3:
                    case 4:
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 32:
                    case 33:
                    case 34:
                    case 35:
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                    case 40:
                    case 41:
                    case 42:
                    case 43:
                    case 47:
                    case 48:
                    case 51:
                        // Rows without thresholds save only the send value at the base id and the
                        // acquisition type at offset 4; their level ids are left untouched.
                        this.SetCurrentProfileParameterValue(index, row["SendDataToServerValue"]);
                        this.SetCurrentProfileParameterValue(index + FMS_DAT_SELECT_PROP_ID_OFFSET, row["DataAquisitionTypeValue"]);
                        break;
                    // Threshold rows also save the high and then the low level. Index 1 writes ids
                    // 9010, 9012, 9013 and 9014.
                    default:
                        this.SetCurrentProfileParameterValue(index, row["SendDataToServerValue"]);
                        this.SetCurrentProfileParameterValue(index + FMS_HL_SELECT_PROP_ID_OFFSET, row["HighLevelValue"]);
                        this.SetCurrentProfileParameterValue(index + FMS_LL_SELECT_PROP_ID_OFFSET, row["LowLevelValue"]);
                        this.SetCurrentProfileParameterValue(index + FMS_DAT_SELECT_PROP_ID_OFFSET, row["DataAquisitionTypeValue"]);
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the control bindings after the base class sets its own. Old bindings are
        /// cleared, the working table is reloaded, and new bindings are added against the refreshed
        /// binding source.
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // DataBindings.Add throws when a control property is already bound, so earlier
            // bindings must be removed before new ones are added.
            this.ClearPanelControlsDataBindings();

            // The result is ignored here. After a failure the working table holds the defaults,
            // and those are what the controls then show.
            this.TryGetCurrentProfileBindingSourceValues();

            // Bindings are added only after the binding source points at the reloaded table, so
            // the controls start on its current row.
            this.SetPanelControlsDataBindings();
        }

        /// <summary>
        /// Replaces the working table with fresh defaults, then fills it from the profile ids.
        /// Returns true only when every value of every parameter was found. The first null value
        /// stops the load, and the table is reverted to defaults, so a partial profile is never
        /// shown. In both cases the binding source is pointed at the new table.
        /// </summary>
        public bool TryGetCurrentProfileBindingSourceValues()
        {
            this._fmsParameter = this._fmsDefaultParameter.Copy();
            // Marks the new copy as unchanged, so the default values become the baseline that
            // RejectChanges returns to.
            this._fmsParameter.AcceptChanges();

            Int32 index;
            Int32 i;
            // i is declared outside the loop because its final value shows whether the loop
            // reached the end.
            for (i = 0; i < FMS_COUNT; i++)
            {
                // Same id layout as PullData, so a save followed by a load reaches the same ids.
                index = FMS_START_PROP_ID + i * FMS_RANGE_OFFSET;

                switch (i)
                {
                    case 0:
                    case 2:
                    case 3:
                    case 4:
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 32:
                    case 33:
                    case 34:
                    case 35:
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                    case 40:
                    case 41:
                    case 42:
                    case 43:
                    case 47:
                    case 48:
                    case 51:
                        object currentValue1;
                        // A null value leaves the switch and reaches the break after it, which
                        // ends the loop early with i below FMS_COUNT.
                        if ((currentValue1 = this.GetCurrentProfileParameterValue(index)) == null) break;
                        this._fmsParameter.Rows[i]["SendDataToServerValue"] = currentValue1;
                        // Rows without thresholds get zero levels once their send value is
                        // present, whatever the defaults held.
                        this._fmsParameter.Rows[i]["LowLevelValue"] = 0;
                        this._fmsParameter.Rows[i]["HighLevelValue"] = 0;
                        if ((currentValue1 = this.GetCurrentProfileParameterValue(index + FMS_DAT_SELECT_PROP_ID_OFFSET)) == null) break;
                        this._fmsParameter.Rows[i]["DataAquisitionTypeValue"] = currentValue1;
                        // continue skips the loop-ending break, so the next row is processed.
                        continue;
                    default:
                        object currentValue;
                        // Threshold rows are read in the order send, low, high, acquisition type.
                        // A null at any step leaves this row partly filled, and RejectChanges
                        // below undoes that.
                        if ((currentValue = this.GetCurrentProfileParameterValue(index)) == null) break;
                        this._fmsParameter.Rows[i]["SendDataToServerValue"] = currentValue;
                        if ((currentValue = this.GetCurrentProfileParameterValue(index + FMS_LL_SELECT_PROP_ID_OFFSET)) == null) break;
                        // Converted to decimal before storing; the column type is double, so the
                        // row converts the value again on assignment.
                        this._fmsParameter.Rows[i]["LowLevelValue"] = Convert.ToDecimal(currentValue);
                        if ((currentValue = this.GetCurrentProfileParameterValue(index + FMS_HL_SELECT_PROP_ID_OFFSET)) == null) break;
                        this._fmsParameter.Rows[i]["HighLevelValue"] = Convert.ToDecimal(currentValue);
                        if ((currentValue = this.GetCurrentProfileParameterValue(index + FMS_DAT_SELECT_PROP_ID_OFFSET)) == null) break;
                        this._fmsParameter.Rows[i]["DataAquisitionTypeValue"] = currentValue;
                        continue;
                }

                // Reached only through a break inside the switch, that is, after a missing profile
                // value.
                break;
            }

            bool success = false;
            // i reaches FMS_COUNT only when no row broke out. A null at row 10, for example,
            // leaves i at 10 and success false.
            if (i == FMS_COUNT)
                success = true;

            if (!success)
            {
                // Reverts every row to the accepted defaults, which discards the values already
                // loaded for rows before the failing one.
                this._fmsParameter.RejectChanges();
            }

            // Points the existing binding source at the new table so the bound controls and the
            // parameter combo follow it; the previous table is no longer shown.
            this._fmsParameterBindingSource.DataSource = this._fmsParameter;

            return success;
        }

        /// <summary>
        /// Clamps whole-number text to the box's range, then checks the pair. It sets an error on
        /// the changed box when high is below low, when either text is not a number, or when the
        /// changed box is empty, and otherwise clears all errors.
        /// </summary>
        private void levelNumericUpDown_TextChanged(object sender, EventArgs e)
        {
            // The cast gives null for any sender that is not a NumericUpDown, and every step below
            // checks for that.
            NumericUpDown op1 = sender as NumericUpDown;
            if (op1 != null)
            {
                long temp;
                // Only whole numbers are clamped; text such as 12.5 fails this parse and is left
                // to the checks below. With a range of 0 to 102, typing 150 becomes 102 and typing
                // -3 becomes 0.
                if (long.TryParse(op1.Text, out temp))
                {
                    if (temp < op1.Minimum)
                    {
                        // Setting Text raises this handler again. The new text is inside the
                        // range, so the second pass runs only the pair checks.
                        op1.Text = op1.Minimum.ToString(CultureInfo.InvariantCulture);
                    }
                    else if (temp > op1.Maximum)
                    {
                        op1.Text = op1.Maximum.ToString(CultureInfo.InvariantCulture);
                    }
                }
            }

            // An empty changed box skips the comparison and goes to the no-number error below.
            if (op1 != null && !string.IsNullOrEmpty(op1.Text))
            {
                decimal ov;
                decimal pv;
                // Both boxes are parsed from their Text rather than Value, so the check sees what
                // was just typed before the control commits it.
                if (decimal.TryParse(this.highLevelNumericUpDown.Text, out ov) &&
                    decimal.TryParse(this.lowLevelNumericUpDown.Text, out pv))
                {
                    // For example high 10 and low 20 gives 10 < 20, so the warning goes on the
                    // changed box. Equal levels pass.
                    if (ov < pv)
                    {
                        // Clearing first removes any error left on the other box, so at most one
                        // box shows an error.
                        this.levelErrorProvider.Clear();
                        this.levelErrorProvider.SetError(op1,
                            Resources.HighLevelLowLevelWarning);
                    }
                    else
                        this.levelErrorProvider.Clear();
                }
                else
                {
                    // Either box holding text that is not a number puts the error on the box that
                    // changed, even if the bad text is in the other one.
                    this.levelErrorProvider.Clear();
                    this.levelErrorProvider.SetError(op1, Resources.NoValidNumberEntered);
                }
            }
            else
            {
                // An empty box clears every error and then marks that box as having no number.
                this.levelErrorProvider.Clear();
                if (op1 != null)
                    this.levelErrorProvider.SetError(op1, Resources.NoNumberEntered);
            }
        }

        /// <summary>
        /// Suspending layout turns the visibility changes of all six controls into a single layout
        /// pass.
        /// </summary>
        private void HidePanelControls()
        {
            this.SuspendLayout();
            _panelControls.ForEach(x => x.Visible = false);
            this.ResumeLayout();
        }

        /// <summary>
        /// Mirror of HidePanelControls, called only for rows that have thresholds.
        /// </summary>
        private void ShowPanelControls()
        {
            this.SuspendLayout();
            _panelControls.ForEach(x => x.Visible = true);
            this.ResumeLayout();
        }

        /// <summary>
        /// Removes the bindings of exactly the four controls that SetPanelControlsDataBindings
        /// binds, so the two methods must stay in step.
        /// </summary>
        private void ClearPanelControlsDataBindings()
        {
            this.highLevelNumericUpDown.DataBindings.Clear();
            this.lowLevelNumericUpDown.DataBindings.Clear();
            this.comboBoxSendDataToServer.DataBindings.Clear();
            this.comboBoxDataAqcuisitionType.DataBindings.Clear();
        }

        /// <summary>
        /// Binds each control to the current row of the parameter binding source. With formatting
        /// on and OnPropertyChanged, a change in a control is written to the row at once, so
        /// switching parameters keeps the edits made to the previous row.
        /// </summary>
        private void SetPanelControlsDataBindings()
        {
            // The level boxes bind Text rather than Value, so a text the box cannot parse does not
            // reach the row as a number.
            this.lowLevelNumericUpDown.DataBindings.Add("Text", this._fmsParameterBindingSource, "LowLevelValue", true, DataSourceUpdateMode.OnPropertyChanged);
            this.highLevelNumericUpDown.DataBindings.Add("Text", this._fmsParameterBindingSource, "HighLevelValue", true, DataSourceUpdateMode.OnPropertyChanged);
            // The combos bind SelectedValue, so the row stores the ParamValue of the chosen entry,
            // not its display name.
            this.comboBoxSendDataToServer.DataBindings.Add("SelectedValue", this._fmsParameterBindingSource, "SendDataToServerValue", true, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBoxDataAqcuisitionType.DataBindings.Add("SelectedValue", this._fmsParameterBindingSource, "DataAquisitionTypeValue", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void comboBoxFmsCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null while the combo has no selection, so the filter is applied
            // only for a real category.
            if (this.comboBoxFmsCategory.SelectedValue != null)
                this.FilterFmsParameterBindingSourceByCategory();
        }

        /// <summary>
        /// Narrows the parameter list to the chosen category and selects its first parameter.
        /// Category 6 leaves IDs 11 to 25 and makes 11: Axle weight1 current, which raises
        /// CurrentChanged.
        /// </summary>
        private void FilterFmsParameterBindingSourceByCategory()
        {
            // Produces expressions such as CategoryID = 6 from the category value.
            this._fmsParameterBindingSource.Filter = string.Format("CategoryID = {0}", this.comboBoxFmsCategory.SelectedValue);
            // Resets to the first visible row so the current row always belongs to the new
            // category.
            this._fmsParameterBindingSource.Position = 0;
        }

        /// <summary>
        /// Reconfigures the detail controls for the new current row. Flagged rows get their ranges,
        /// clamped levels, unit text, all six acquisition types and visible threshold controls;
        /// other rows get only the two non-threshold types and hidden controls.
        /// </summary>
        private void FmsParameterBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Current is a DataRowView because the source is a DataTable. The cast needs a current
            // row, which exists after filtering because every category has at least one parameter.
            DataRow row = ((DataRowView)this._fmsParameterBindingSource.Current).Row;
            // The stored values are captured before any range changes, because changing Minimum or
            // Maximum can move a box's value, and through the bindings that move could reach the
            // row.
            this._lowLevel = Convert.ToDecimal(row["LowLevelValue"]);
            this._highLevel = Convert.ToDecimal(row["HighLevelValue"]);
            this._sendDataToServer = Convert.ToInt32(row["SendDataToServerValue"]);
            this._dataAcquisition = Convert.ToInt32(row["DataAquisitionTypeValue"]);

            // Reads the same current row again; the range and flag values below come from it.
            DataRow singleRow = ((DataRowView)this._fmsParameterBindingSource.Current).Row;
            if ((bool)singleRow["DataAquisitionType"])
            {
                // Clearing the filter offers all six acquisition types to threshold parameters.
                this._dataAquisitionTypeBindingSource.Filter = "";
                // Ranges are applied before Value so the clamp below uses this row's bounds. Fuel
                // level 1, with a range of 1 to 102 and a stored low of 0, ends with 1.
                this.lowLevelNumericUpDown.Minimum = Convert.ToDecimal(singleRow["LowHighMinValue"]);
                this.lowLevelNumericUpDown.Maximum = Convert.ToDecimal(singleRow["LowHighMaxValue"]);
                // Precision and step come from the row, so a 0.1-step parameter shows one decimal.
                this.lowLevelNumericUpDown.DecimalPlaces = Convert.ToInt32(singleRow["LowHighDecimalPlaces"]);
                this.lowLevelNumericUpDown.Increment = Convert.ToDecimal(singleRow["LowHighIncreament"]);
                this.highLevelNumericUpDown.Minimum = Convert.ToDecimal(singleRow["LowHighMinValue"]);
                this.highLevelNumericUpDown.Maximum = Convert.ToDecimal(singleRow["LowHighMaxValue"]);
                this.highLevelNumericUpDown.DecimalPlaces = Convert.ToInt32(singleRow["LowHighDecimalPlaces"]);
                this.highLevelNumericUpDown.Increment = Convert.ToDecimal(singleRow["LowHighIncreament"]);
                // NumericUpDown rejects a Value outside Minimum and Maximum, so each stored level
                // is clamped into range first.
                this.lowLevelNumericUpDown.Value = Math.Min(this.lowLevelNumericUpDown.Maximum, Math.Max(this.lowLevelNumericUpDown.Minimum, this._lowLevel));
                this.highLevelNumericUpDown.Value = Math.Min(this.highLevelNumericUpDown.Maximum, Math.Max(this.highLevelNumericUpDown.Minimum, this._highLevel));
                // Both combos are re-selected from the captured values so they show the new row's
                // settings.
                this.comboBoxSendDataToServer.SelectedValue = this._sendDataToServer;
                this.comboBoxDataAqcuisitionType.SelectedValue = this._dataAcquisition;
                // The same unit text goes beside the low and the high box.
                this.label7.Text = singleRow["DefaultValue"].ToString();
                this.label8.Text = singleRow["DefaultValue"].ToString();
                this.ShowPanelControls();
            }
            else
            {
                // The parameter combo's value is this row's flag, here false, so the filter keeps
                // only Monitoring and On Change.
                this._dataAquisitionTypeBindingSource.Filter = string.Format("DataAquisitionType = {0}", this.comboBoxFmsParameter.SelectedValue);
                // The selections are set after the filter, so the acquisition type is chosen from
                // the narrowed list.
                this.comboBoxSendDataToServer.SelectedValue = this._sendDataToServer;
                this.comboBoxDataAqcuisitionType.SelectedValue = this._dataAcquisition;
                this.HidePanelControls();
            }
        }

        /// <summary>
        /// Disposes the designer components, including the error provider, before the base class
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the designer controls and puts them on the base class's panel. The level boxes
        /// start at -99999999 to 99999999, because the sign bit in the last element of the
        /// minimum's bits makes it negative, until a threshold row replaces the range. The unit
        /// labels start empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.labelCategory = new Label();
            this.comboBoxFmsCategory = new ComboBox();
            this.labelParameter = new Label();
            this.comboBoxFmsParameter = new ComboBox();
            this.comboBoxDataAqcuisitionType = new ComboBox();
            this.dataAcquitionTypeLabel = new Label();
            this.lowLevelNumericUpDown = new NumericUpDown();
            this.lblLow = new Label();
            this.highLevelNumericUpDown = new NumericUpDown();
            this.lblHigh = new Label();
            this.comboBoxSendDataToServer = new ComboBox();
            this.sendDataToServerLabel = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.levelErrorProvider = new ErrorProvider(this.components);
            this.panel.SuspendLayout();
            ((ISupportInitialize)(this.lowLevelNumericUpDown)).BeginInit();
            ((ISupportInitialize)(this.highLevelNumericUpDown)).BeginInit();
            ((ISupportInitialize)(this.levelErrorProvider)).BeginInit();
            this.SuspendLayout();
            //
            // panel
            //
            this.panel.Controls.Add(this.label8);
            this.panel.Controls.Add(this.label7);
            this.panel.Controls.Add(this.comboBoxDataAqcuisitionType);
            this.panel.Controls.Add(this.dataAcquitionTypeLabel);
            this.panel.Controls.Add(this.lowLevelNumericUpDown);
            this.panel.Controls.Add(this.lblLow);
            this.panel.Controls.Add(this.highLevelNumericUpDown);
            this.panel.Controls.Add(this.lblHigh);
            this.panel.Controls.Add(this.comboBoxSendDataToServer);
            this.panel.Controls.Add(this.sendDataToServerLabel);
            this.panel.Controls.Add(this.comboBoxFmsParameter);
            this.panel.Controls.Add(this.labelParameter);
            this.panel.Controls.Add(this.comboBoxFmsCategory);
            this.panel.Controls.Add(this.labelCategory);
            //
            // labelCategory
            //
            this.labelCategory.AutoSize = true;
            this.labelCategory.Location = new Point(4, 4);
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Size = new Size(52, 13);
            this.labelCategory.TabIndex = 0;
            this.labelCategory.Text = "Category";
            //
            // comboBoxFmsCategory
            //
            this.comboBoxFmsCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFmsCategory.FormattingEnabled = true;
            this.comboBoxFmsCategory.Location = new Point(7, 21);
            this.comboBoxFmsCategory.Name = "comboBoxFmsCategory";
            this.comboBoxFmsCategory.Size = new Size(248, 21);
            this.comboBoxFmsCategory.TabIndex = 1;
            //
            // labelParameter
            //
            this.labelParameter.AutoSize = true;
            this.labelParameter.Location = new Point(4, 45);
            this.labelParameter.Name = "labelParameter";
            this.labelParameter.Size = new Size(57, 13);
            this.labelParameter.TabIndex = 2;
            this.labelParameter.Text = "Parameter";
            //
            // comboBoxFmsParameter
            //
            this.comboBoxFmsParameter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFmsParameter.FormattingEnabled = true;
            this.comboBoxFmsParameter.Location = new Point(7, 62);
            this.comboBoxFmsParameter.Name = "comboBoxFmsParameter";
            this.comboBoxFmsParameter.Size = new Size(248, 21);
            this.comboBoxFmsParameter.TabIndex = 3;
            //
            // comboBoxDataAqcuisitionType
            //
            this.comboBoxDataAqcuisitionType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDataAqcuisitionType.FormattingEnabled = true;
            this.comboBoxDataAqcuisitionType.Location = new Point(135, 114);
            this.comboBoxDataAqcuisitionType.Name = "comboBoxDataAqcuisitionType";
            this.comboBoxDataAqcuisitionType.Size = new Size(138, 21);
            this.comboBoxDataAqcuisitionType.TabIndex = 20;
            //
            // dataAcquitionTypeLabel
            //
            this.dataAcquitionTypeLabel.AutoSize = true;
            this.dataAcquitionTypeLabel.ImeMode = ImeMode.NoControl;
            this.dataAcquitionTypeLabel.Location = new Point(5, 117);
            this.dataAcquitionTypeLabel.Name = "dataAcquitionTypeLabel";
            this.dataAcquitionTypeLabel.Size = new Size(111, 13);
            this.dataAcquitionTypeLabel.TabIndex = 19;
            this.dataAcquitionTypeLabel.Text = "Data Acquisition Type";
            //
            // lowLevelNumericUpDown
            //
            this.lowLevelNumericUpDown.Location = new Point(135, 141);
            this.lowLevelNumericUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.lowLevelNumericUpDown.Minimum = new decimal(new int[] { 99999999, 0, 0, int.MinValue });
            this.lowLevelNumericUpDown.Name = "lowLevelNumericUpDown";
            this.lowLevelNumericUpDown.Size = new Size(138, 21);
            this.lowLevelNumericUpDown.TabIndex = 18;
            //
            // lblLow
            //
            this.lblLow.AutoSize = true;
            this.lblLow.ImeMode = ImeMode.NoControl;
            this.lblLow.Location = new Point(5, 143);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new Size(51, 13);
            this.lblLow.TabIndex = 17;
            this.lblLow.Text = "Low level";
            //
            // highLevelNumericUpDown
            //
            this.highLevelNumericUpDown.Location = new Point(135, 165);
            this.highLevelNumericUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.highLevelNumericUpDown.Minimum = new decimal(new int[] { 99999999, 0, 0, int.MinValue });
            this.highLevelNumericUpDown.Name = "highLevelNumericUpDown";
            this.highLevelNumericUpDown.Size = new Size(138, 21);
            this.highLevelNumericUpDown.TabIndex = 16;
            //
            // lblHigh
            //
            this.lblHigh.AutoSize = true;
            this.lblHigh.ImeMode = ImeMode.NoControl;
            this.lblHigh.Location = new Point(5, 167);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new Size(53, 13);
            this.lblHigh.TabIndex = 15;
            this.lblHigh.Text = "High level";
            //
            // comboBoxSendDataToServer
            //
            this.comboBoxSendDataToServer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSendDataToServer.FormattingEnabled = true;
            this.comboBoxSendDataToServer.Location = new Point(135, 89);
            this.comboBoxSendDataToServer.Name = "comboBoxSendDataToServer";
            this.comboBoxSendDataToServer.Size = new Size(138, 21);
            this.comboBoxSendDataToServer.TabIndex = 14;
            //
            // sendDataToServerLabel
            //
            this.sendDataToServerLabel.AutoSize = true;
            this.sendDataToServerLabel.ImeMode = ImeMode.NoControl;
            this.sendDataToServerLabel.Location = new Point(5, 92);
            this.sendDataToServerLabel.Name = "sendDataToServerLabel";
            this.sendDataToServerLabel.Size = new Size(107, 13);
            this.sendDataToServerLabel.TabIndex = 13;
            this.sendDataToServerLabel.Text = "Send Data To Server";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new Point(289, 147);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0, 13);
            this.label7.TabIndex = 21;
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new Point(289, 167);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0, 13);
            this.label8.TabIndex = 22;
            //
            // levelErrorProvider
            //
            this.levelErrorProvider.ContainerControl = this;
            //
            // AutoCanOfflinePanel
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "AutoCanOfflinePanel";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((ISupportInitialize)(this.lowLevelNumericUpDown)).EndInit();
            ((ISupportInitialize)(this.highLevelNumericUpDown)).EndInit();
            ((ISupportInitialize)(this.levelErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
