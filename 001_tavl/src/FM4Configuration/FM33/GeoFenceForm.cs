/*
 * A Windows Forms dialog for editing the five geofences of one tracked object and, as one shared
 * value, their frame border width. It loads a configuration DataSet from the session service and
 * lists the configurations that are not removed. It shows the shape, priority, event and
 * coordinates of the chosen geofence. Each field edit is written straight into the DataSet's
 * ConfigurationValue rows, keyed by status, configuration and parameter id. A map capture mode can
 * fill the coordinate boxes, and drawn shapes are tracked so they can be cleared. Saving sends
 * only the selected configuration's values back to the service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Telleza.Common;
using Jalterex.Globalization;
using Jalterex.Mapping;
using Jalterex.Windows.Forms;
using tavl.Mapping;
using tavl.Properties;
using DataRow = System.Data.DataRow;
using NumberStyles = System.Globalization.NumberStyles;

namespace tavl.FM4Configuration.FM33
{
    /// <summary>
    /// Every editor change goes into the in-memory _configurationDataSet, and nothing reaches the
    /// service until the save button is confirmed. Closing or cancelling without saving therefore
    /// drops all edits.
    /// </summary>
    public class GeoFenceForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// These values are bound as the priority combo's ValueMember, in the order 0, 1, 2. A list
        /// index is therefore equal to its value, and LoadParameters relies on this when it uses
        /// the stored priority as a SelectedIndex.
        /// </summary>
        private const int PriorityLow = 0;
        private const int PriorityHigh = 1;
        private const int PriorityPanic = 2;

        /// <summary>
        /// The border size parameter id is not offset by the geofence index, so one border width is
        /// shared by all five geofences of a configuration.
        /// </summary>
        private const int GeoFenceFrameBorderSizeId = 20;

        /// <summary>
        /// Parameter ids for geofence index i start at 30 + 10 * i, and each delta below is added
        /// to that start. For example, index 2 starts at 50, so its shape is 50, priority 51, event
        /// 52, X1 53, Y1 54, X2 55 and Y2 56.
        /// </summary>
        private const int GeoFenceConfigurationIdBase = 30;
        private const int GeoFenceConfigurationIdIncrement = 10;
        private const int GeoFenceShapeIdDelta = 0;
        private const int GeoFencePriorityIdDelta = 1;
        private const int GeoFenceGenerateEventIdDelta = 2;
        private const int GeoFenceConfigurationX1IdDelta = 3;
        private const int GeoFenceConfigurationY1IdDelta = 4;
        private const int GeoFenceConfigurationX2IdDelta = 5;
        private const int GeoFenceConfigurationY2IdDelta = 6;
        /// <summary>
        /// This number sets both the items added to the geofence combo (1 to 5) and the loop in
        /// showAllOnMapButton_Click, so both change if it changes.
        /// </summary>
        private const int GeoFenceConfigurationCount = 5;
        /// <summary>
        /// A geofence index is added to this base to give its data source name id, so indexes 0 to
        /// 4 map to 155 to 159.
        /// </summary>
        private const int GeoFenceDataSourceNameIdBase = 155;

        /// <summary>
        /// These lists hold the ids returned by MapsManager's draw calls, so
        /// ClearGeofenceShanpesFromMap can remove exactly the shapes this form drew.
        /// </summary>
        private readonly List<int> _circles = new List<int>();
        private readonly List<int> _rectangles = new List<int>();

        private readonly List<KeyValuePair<string, int>> _priority = new List<KeyValuePair<string, int>>();

        /// <summary>
        /// This id is the object whose configuration is fetched by GetConfiguration3 and sent back
        /// by SaveConfiguration2.
        /// </summary>
        private int _objectId;

        /// <summary>
        /// The code uses three tables from this DataSet: STATUS (the configurations, keyed by
        /// ConfigurationId), ConfigurationValue (the parameter rows) and DataSource.
        /// </summary>
        private DataSet _configurationDataSet;
        /// <summary>
        /// This flag stays false until InitData finishes. Binding and selecting items during
        /// loading raises SelectedIndexChanged, and the handlers must not load or write parameters
        /// before the data is ready.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// This flag is set when the STATUS table has a row with StatusId 1, and it is passed
        /// unchanged to SaveConfiguration2.
        /// </summary>
        private bool _activeConfigurationPressent;

        private IContainer components;
        private ComboBox configurationStatusComboBox;
        private Label label1;
        private Label label2;
        private ComboBox geoFenceComboBox;
        private GroupBox groupBox1;
        private Label label3;
        private NumericUpDown borderWidthNumericUpDown;
        private ComboBox shapeComboBox;
        private Label label4;
        private Label label5;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox priorityComboBox;
        private Label label6;
        private ComboBox enterEventComboBox;
        private TableLayoutPanel rectangleTableLayoutPanel;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private TextBox rectangleWestTextBox;
        private TextBox rectangleNorthTextBox;
        private TextBox rectangleEastTextBox;
        private TextBox rectangleSouthTextBox;
        private TableLayoutPanel circleTableLayoutPanel;
        private Label label12;
        private Label label13;
        private Label circleRadiusLabel;
        private TextBox circleCenterLongitudeTextBox;
        private TextBox circleCenterLatitudeTextBox;
        private TextBox circleRadiusTextBox;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton showAllOnMapButton;
        private CheckBox selectOnMapCheckBox;
        private ErrorProvider errorProvider;
        private DevExpress.XtraEditors.SimpleButton showOnMapButton;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

        public GeoFenceForm()
        {
            InitializeComponent();
            // The radius label is passed through the same measurement-system converter that turns
            // the stored radius into display units, so the unit shown next to the box matches the
            // number inside it.
            circleRadiusLabel.Text =
                new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).
                FormatDistanceUnits(circleRadiusLabel.Text);
            _priority.Add(new KeyValuePair<string, int>(Resources.Low, PriorityLow));
            _priority.Add(new KeyValuePair<string, int>(Resources.High, PriorityHigh));
            _priority.Add(new KeyValuePair<string, int>(Resources.Panic, PriorityPanic));
            priorityComboBox.DisplayMember = "Key";
            priorityComboBox.ValueMember = "Value";
            // DataSource is set after DisplayMember and ValueMember so the binding uses the Key
            // text and the Value integer from the start.
            priorityComboBox.DataSource = _priority;
            // NumericUpDown's default Maximum is 100, and its Value setter throws for larger
            // numbers, so the limit is raised before any stored border width is loaded.
            borderWidthNumericUpDown.Maximum = int.MaxValue;
        }

        /// <summary>
        /// This chains to the default constructor for control setup. The object number only changes
        /// the window title, and the object id is used when the form loads.
        /// </summary>
        public GeoFenceForm(int objectId, string objectNumber)
            :this()
        {
            _objectId = objectId;
            Text = Text + " - " + objectNumber;
        }
        public int ObjectId
        {
            get { return _objectId; }
            set { _objectId = value; }
        }

        /// <summary>
        /// Gets or sets current configuration status.
        /// </summary>
        public ConfigurationStatus ConfigurationStatus
        {
            get
            {
                // CurrentStatusId is -1 when no configuration row is selected. The getter then
                // reports CommittedData rather than casting -1.
                int curStatus = CurrentStatusId;

                if (curStatus != -1)
                {
                    return (ConfigurationStatus) curStatus;
                }

                return ConfigurationStatus.CommittedData;
            }

            set
            {
                // Before the data is loaded there is no STATUS table to search, so the setter does
                // nothing.
                if (_configurationDataSet == null || !_configurationDataSet.Tables.Contains("STATUS"))
                {
                    return;
                }

                // The combo box value is the ConfigurationId, so select the configuration row that
                // has the requested status.
                DataRow[] rows = _configurationDataSet.Tables["STATUS"].Select(string.Format(
                    CultureInfo.InvariantCulture, "StatusId = {0}", (int)value));
                // If no configuration has the requested status, the selection stays as it was.
                if (rows.Length > 0)
                {
                    configurationStatusComboBox.SelectedValue = rows[0]["ConfigurationId"];
                }
            }
        }

        /// <summary>
        /// Gets or sets currently selected geofence's index. The value is in [0,4].
        /// </summary>
        public int GeoFenceIndex
        {
            get
            {
                // The combo holds the numbers 1 to 5, so the index is the geofence number minus
                // one, and -1 means nothing is selected.
                if (geoFenceComboBox != null)
                {
                    return geoFenceComboBox.SelectedIndex;
                }

                return -1;
            }

            set
            {
                // Setting this raises geoFenceComboBox_SelectedIndexChanged, which reloads the
                // editors once the form is initialized.
                geoFenceComboBox.SelectedIndex = value;
            }
        }

        private int CurrentStatusId
        {
            get
            {
                // The status comes from the selected STATUS row, not from the combo text, so it
                // always matches CurrentConfigurationId.
                var dr = CurrentConfigurationDataRow;

                if (dr != null)
                {
                    return Convert.ToInt32(dr["StatusId"], NumberFormatInfo.InvariantInfo);
                }

                return -1;
            }
        }

        private int CurrentConfigurationId
        {
            get
            {
                var dr = CurrentConfigurationDataRow;

                if (dr != null)
                {
                    return Convert.ToInt32(dr["ConfigurationId"], NumberFormatInfo.InvariantInfo);
                }

                return -1;
            }
        }

        private DataRow CurrentConfigurationDataRow
        {
            get
            {
                DataRow dr = null;

                if (configurationStatusComboBox != null
                    && configurationStatusComboBox.SelectedValue != null)
                {
                    // Rows.Find needs the primary key that GetConfiguration sets on
                    // ConfigurationId. Without that key it throws instead of returning a row.
                    dr = _configurationDataSet.Tables["STATUS"].Rows.Find(configurationStatusComboBox.SelectedValue);
                }

                return dr;
            }
        }

        /// <summary>
        /// Gets currently selected geofence's configuration id.
        /// </summary>
        private int GeoFenceConfigurationId
        {
            get
            {
                // With nothing selected, GeoFenceIndex is -1 and this gives 20. LoadParameters
                // returns early in that case, so no geofence parameters are read.
                return GeoFenceConfigurationIdBase + GeoFenceIndex * GeoFenceConfigurationIdIncrement;
            }
        }

        /// <summary>
        /// Gets currently selected geofence's shape id.
        /// </summary>
        private int GeoFenceShapeId
        {
            get
            {
                return GeoFenceConfigurationId + GeoFenceShapeIdDelta;
            }
        }

        /// <summary>
        /// Gets currently selected geofence's priority id.
        /// </summary>
        private int GeoFencePriorityId
        {
            get
            {
                return GeoFenceConfigurationId + GeoFencePriorityIdDelta;
            }
        }

        /// <summary>
        /// Gets currently selected geofence's generate event id.
        /// </summary>
        private int GeoFenceGenerateEventId
        {
            get
            {
                return GeoFenceConfigurationId + GeoFenceGenerateEventIdDelta;
            }
        }

        /// <summary>
        /// Gets currently selected geofence's configuration x1 id.
        /// </summary>
        private int GeoFenceConfigurationX1Id
        {
            get
            {
                return GeoFenceConfigurationId + GeoFenceConfigurationX1IdDelta;
            }
        }

        /// <summary>
        /// Gets currently selected geofence's configuration y1 id.
        /// </summary>
        private int GeoFenceConfigurationY1Id
        {
            get
            {
                return GeoFenceConfigurationId + GeoFenceConfigurationY1IdDelta;
            }
        }

        /// <summary>
        /// Gets currently selected geofence's configuration x2 id.
        /// </summary>
        private int GeoFenceConfigurationX2Id
        {
            get
            {
                return GeoFenceConfigurationId + GeoFenceConfigurationX2IdDelta;
            }
        }

        /// <summary>
        /// Gets currently selected geofence's configuration y2 id.
        /// </summary>
        private int GeoFenceConfigurationY2Id
        {
            get
            {
                return GeoFenceConfigurationId + GeoFenceConfigurationY2IdDelta;
            }
        }

        /// <summary>
        /// Gets currently selected geofence's data source name id.
        /// </summary>
        private int GeoFenceDataSourceNameId
        {
            get
            {
                // This gives the data source name id for the selected geofence, for example 157
                // for the third geofence (index 2).
                return getGeoFenceDataSourceNameId(GeoFenceIndex);
            }
        }

        /// <summary>
        /// Initializes data dependent controls.
        /// </summary>
        private void InitData()
        {
            // Get current object configuration.
            GetConfiguration(_objectId);

            // Load object configuration statuses into combo box.
            LoadConfigurationStatuses();

            // Load geo fenceframe border size.
            LoadGeoFenceFrameBorderSize();

            // Create geo fence indexes 1-5 and select the first one.
            LoadGeoFenceIndexes();

            // Load selected geo fence parameter values.           
            LoadParameters();

            _initialized = true;
        }

        /// <summary>
        /// Retrieves object configuration set and fills targeted dataset.
        /// </summary>
        /// <param name="objectId"></param>
        private void GetConfiguration(int objectId)
        {
            // The service replaces the whole DataSet, so anything still held from an earlier load
            // is dropped.
            _configurationDataSet = SessionData.Service.GetConfiguration3(objectId);
            //Fixes broken structure of DataTable, according to wierd rules of .NET and The Universe (TM)
            if (_configurationDataSet.Tables.Contains("STATUS"))
                _configurationDataSet.Tables["STATUS"].PrimaryKey = new[] { _configurationDataSet.Tables["STATUS"].Columns["ConfigurationId"] };
        }

        /// <summary>
        /// Loads configuration statuses into combo box.
        /// </summary>
        private void LoadConfigurationStatuses()
        {
            // The view sorts configurations by name and hides both removed statuses. Binding it
            // selects the first remaining row and raises SelectedIndexChanged, which does nothing
            // yet because _initialized is still false.
            var dv = new DataView(_configurationDataSet.Tables["Status"]);
            dv.Sort = "Name";
            dv.RowFilter = string.Format("StatusId <> {0} AND StatusId <> {1}",
                                    ((int)ConfigurationStatus.RemovedData), ((int)ConfigurationStatus.RemovedDefaultConfiguration));

            configurationStatusComboBox.ValueMember = "ConfigurationId";
            configurationStatusComboBox.DisplayMember = "Name";
            configurationStatusComboBox.DataSource = dv;

            // This query runs on the underlying table, not on the filtered view, so it checks
            // every row in the table.
            if (dv.Table.Select("StatusId = 1").Length>0)
                _activeConfigurationPressent = true;

            object value = configurationStatusComboBox.SelectedValue;
        }

        /// <summary>
        /// Loads and selects geo fence indexes into combo box.
        /// </summary>
        /// <returns></returns>
        private int LoadGeoFenceIndexes()
        {
            for (int i = 1; i <= GeoFenceConfigurationCount; i++)
            {
                geoFenceComboBox.Items.Add(i);
            }

            // Selecting the item whose value is 1 makes GeoFenceIndex 0, the first geofence.
            geoFenceComboBox.SelectedItem = 1;

            return (int)geoFenceComboBox.SelectedItem;
        }

        /// <summary>
        /// Loads border size parameter from configuration set.
        /// </summary>
        private void LoadGeoFenceFrameBorderSize()
        {
            DataView dv = CreateGeoFenceFrameBorderValuesView();

            // A missing row or a null value shows as 0. Text that does not parse as an integer,
            // such as "2.5", also leaves temp at 0 because TryParse fails.
            if (dv.Count > 0 && dv[0]["ParameterValue"] != DBNull.Value)
            {
                decimal temp;
                decimal.TryParse(dv[0]["ParameterValue"].ToString(), NumberStyles.Integer,
                                        CultureInfo.InvariantCulture, out temp);
                borderWidthNumericUpDown.Value = temp;
            }
            else
            {
                borderWidthNumericUpDown.Value = 0;
            }
        }

        /// <summary>
        /// Saves border size parameter into configuration set.
        /// </summary>
        private void SaveGeoFenceFrameBorderSize()
        {
            // The decimal is stored as invariant text, matching the invariant parsing in
            // LoadGeoFenceFrameBorderSize. A missing border row is created by SetParameterValue.
            SetParameterValue(GeoFenceFrameBorderSizeId,
              borderWidthNumericUpDown.Value.ToString(CultureInfo.InvariantCulture));
              
        }

        /// <summary>
        /// Creates border size parameter view.
        /// </summary>
        /// <returns></returns>
        private DataView CreateGeoFenceFrameBorderValuesView()
        {
            DataView dv = new DataView(_configurationDataSet.Tables["ConfigurationValue"]);
            // This filter takes its status from ConfigurationStatus, which becomes CommittedData
            // when nothing is selected. GetParameterRow uses CurrentStatusId instead, which is -1
            // in that case.
            dv.RowFilter = string.Format(CultureInfo.InvariantCulture,
                "StatusId = {0} AND ConfigurationId = {1} AND ID = {2}", (int)ConfigurationStatus, CurrentConfigurationId, GeoFenceFrameBorderSizeId);

            return dv;
        }

        /// <summary>
        /// Retrieves parameter value from dataset.
        /// </summary>
        /// <param name="parameterId"></param>
        /// <returns></returns>
        private string GetParameterValue(int parameterId)
        {
            DataRow dr = GetParameterRow(parameterId);
            if (dr != null && dr["ParameterValue"] != DBNull.Value)
            {
                return dr["ParameterValue"].ToString();
            }

            // A missing row or a null value gives "0", so the callers' int and double parses get 0
            // as their default.
            return "0";
        }

        /// <summary>
        /// Sets parameter value in dataset.
        /// </summary>
        /// <param name="parameterId"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        private bool SetParameterValue(int parameterId, string newValue)
        {
            bool newAdded = false;

            // The row is created only if no row matches the current status, configuration and id,
            // so repeated edits overwrite one row. The return value is true only when a row was
            // added.
            DataRow dr = GetParameterRow(parameterId);
            if (dr == null)
            {
                dr = AddNewParameterRow(parameterId);
                newAdded = true;
            }

            dr["ParameterValue"] = newValue;

            return newAdded;
        }

        /// <summary>
        /// Sets shape type value in dataset.
        /// </summary>
        /// <param name="shapeType"></param>
        private void SetShapeType(int shapeType)
        {
            int curShapeType;
            int curPriority;
            int curEnterEvent;
            int curExitEvent;
            // The current values are read back first so that only one of the three values changes.
            // Rewriting all three also creates rows for any that were missing in the current
            // configuration.
            GetCurrentGeoFenceConfiguration(out curShapeType, out curPriority, out curEnterEvent, out curExitEvent);
            SetGeoFenceConfiguration(shapeType, curPriority, curEnterEvent);
        }

        /// <summary>
        /// Sets priority value in dataset.
        /// </summary>
        /// <param name="priority"></param>
        private void SetPriority(int priority)
        {
            int curShapeType;
            int curPriority;
            int curEnterEvent;
            int curExitEvent;
            GetCurrentGeoFenceConfiguration(out curShapeType, out curPriority, out curEnterEvent, out curExitEvent);
            SetGeoFenceConfiguration(curShapeType, priority, curEnterEvent);
        }

        /// <summary>
        /// Sets enter event value in dataset.
        /// </summary>
        /// <param name="enterEvent"></param>
        private void SetEnterEvent(int enterEvent)
        {
            int curShapeType;
            int curPriority;
            int curEnterEvent;
            int curExitEvent;
            GetCurrentGeoFenceConfiguration(out curShapeType, out curPriority, out curEnterEvent, out curExitEvent);
            SetGeoFenceConfiguration(curShapeType, curPriority, enterEvent);
        }

        /// <summary>
        /// Rewrites current shape type, priority and enter event values in dataset.
        /// </summary>
        private void SetExitEvent()
        {
            int curShapeType;
            int curPriority;
            int curEnterEvent;
            int curExitEvent;
            GetCurrentGeoFenceConfiguration(out curShapeType, out curPriority, out curEnterEvent, out curExitEvent);
            SetGeoFenceConfiguration(curShapeType, curPriority, curEnterEvent);
        }

        /// <summary>
        /// Sets shape type, priority and enter event value in dataset.
        /// </summary>
        /// <param name="shapeType"></param>
        /// <param name="priority"></param>
        /// <param name="enterEvent"></param>
        private void SetGeoFenceConfiguration(int shapeType, int priority, int enterEvent)
        {
            // The three ids depend on GeoFenceIndex, so these writes always go to the geofence
            // selected at the moment of the call.
            SetParameterValue(GeoFenceShapeId, shapeType.ToString());
            SetParameterValue(GeoFencePriorityId, priority.ToString());
            SetParameterValue(GeoFenceGenerateEventId, enterEvent.ToString());
        }

        /// <summary>
        /// Gets shape type, priority, enter event and exit event values from dataset.
        /// </summary>
        /// <param name="shapeType"></param>
        /// <param name="priority"></param>
        /// <param name="enterEvent"></param>
        /// <param name="exitEvent"></param>
        private void GetCurrentGeoFenceConfiguration(out int shapeType, out int priority, out int enterEvent, out int exitEvent)
        {
            // TryParse leaves 0 in an out value when the stored text does not parse as an integer,
            // so bad data reads as shape, priority and event 0.
            exitEvent = 0;

            int.TryParse(GetParameterValue(GeoFenceShapeId), out shapeType);
            int.TryParse(GetParameterValue(GeoFencePriorityId), out priority);
            int.TryParse(GetParameterValue(GeoFenceGenerateEventId), out enterEvent);
        }

        /// <summary>
        /// Returns selected parameter from the dataset.
        /// </summary>
        /// <param name="parameterId"></param>
        /// <returns></returns>
        private DataRow GetParameterRow(int parameterId)
        {
            // With no DataSet loaded, null makes GetParameterValue return "0" and leaves
            // SetParameterValue to create a row.
            if (_configurationDataSet == null)
            {
                return null;
            }

            // Create base filter strings.
            string str1 = string.Format(CultureInfo.InvariantCulture,
                "StatusId = {0} AND ConfigurationId = {1}",
                CurrentStatusId, CurrentConfigurationId);

            // Find details for a parameter.
            DataView dv = new DataView(_configurationDataSet.Tables["ConfigurationValue"]);
            // If several rows match, only the first row in the view is used.
            dv.RowFilter = str1 + string.Format(CultureInfo.InvariantCulture,
                    " AND ID = {0}", parameterId);

            if (dv.Count > 0)
            {
                return dv[0].Row;
            }

            return null;
        }

        /// <summary>
        /// Adds new parameter value row to the dataset.
        /// </summary>
        /// <param name="parameterId"></param>
        /// <returns></returns>
        private DataRow AddNewParameterRow(int parameterId)
        {
            DataRow newRow = _configurationDataSet.Tables["ConfigurationValue"].NewRow();
            // The new row takes the status and configuration of the selected configuration, so
            // GetParameterRow finds it on the next lookup. ID and ParameterId both receive the
            // same parameter id.
            newRow["StatusId"] = (int)ConfigurationStatus;
            newRow["ID"] = parameterId;
            newRow["ParameterId"] = parameterId;
            newRow["ConfigurationId"] = CurrentConfigurationId;
            // The row is added in the Added state and stays pending until AcceptChanges runs
            // during saving.
            _configurationDataSet.Tables["ConfigurationValue"].Rows.Add(newRow);

            return newRow;
        }

        /// <summary>
        /// Loads selected geo fence parameter values.
        /// </summary>
        private void LoadParameters()
        {
            if (GeoFenceIndex == -1)
            {
                return;
            }

            int shapeType, priority, enterEvent, exitEvent;
            GetCurrentGeoFenceConfiguration(out shapeType, out priority, out enterEvent, out exitEvent);

            if (0 <= shapeType && shapeType < shapeComboBox.Items.Count)
            {
                // Changing SelectedIndex here raises shapeComboBox_SelectedIndexChanged. Once the
                // form is initialized, that handler writes the shape and calls LoadParameters
                // again before this call goes on.
                shapeComboBox.SelectedIndex = shapeType;
            }
            else
            {
                // A stored shape outside the combo's range, for example 7, falls back to Circle.
                // The same falling back applies to priority and event below, which use index 0.
                shapeComboBox.SelectedIndex = (int)EnumGeoFenceType.Circle;
            }

            if (0 <= priority && priority < priorityComboBox.Items.Count)
            {
                priorityComboBox.SelectedIndex = priority;
            }
            else
            {
                priorityComboBox.SelectedIndex = 0;
            }

            if (0 <= enterEvent && enterEvent < enterEventComboBox.Items.Count)
            {
                enterEventComboBox.SelectedIndex = enterEvent;
            }
            else
            {
                enterEventComboBox.SelectedIndex = 0;
            }

            // Coordinates are stored as invariant text, so they are parsed with the invariant
            // culture. A missing parameter comes through as "0" and gives 0.
            double x1;
            double.TryParse(GetParameterValue(GeoFenceConfigurationX1Id),
                            NumberStyles.Float,
                            CultureInfo.InvariantCulture,
                            out x1);

            double y1;
            double.TryParse(GetParameterValue(GeoFenceConfigurationY1Id),
                            NumberStyles.Float,
                            CultureInfo.InvariantCulture,
                            out y1);

            double x2;
            double.TryParse(GetParameterValue(GeoFenceConfigurationX2Id),
                            NumberStyles.Float,
                            CultureInfo.InvariantCulture,
                            out x2);

            double y2;
            double.TryParse(GetParameterValue(GeoFenceConfigurationY2Id),
                            NumberStyles.Float,
                            CultureInfo.InvariantCulture,
                            out y2);

            if (shapeComboBox.SelectedIndex == (int) EnumGeoFenceType.Circle)
            {
                circleCenterLongitudeTextBox.Text = x1.ToString(CultureInfo.CurrentCulture);
                circleCenterLatitudeTextBox.Text = y1.ToString(CultureInfo.CurrentCulture);
                // For a circle, X1 is the centre longitude, Y1 the latitude and X2 the radius in
                // metres. For example, a stored 2500 becomes 2.5 km and is then converted to the
                // user's display units.
                circleRadiusTextBox.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(x2 / 1000.0).ToString(CultureInfo.CurrentCulture);
                rectangleTableLayoutPanel.Visible = false;
                circleTableLayoutPanel.Visible = true;
            }
            else
            {
                // The stored Y values are swapped for display: the North box shows stored Y2 and
                // the South box shows stored Y1. For example, stored Y1 = 40 and Y2 = 41 show
                // North 41 and South 40. The rectangle Validated handlers swap them back when
                // saving edits.
                double temp = y1;
                y1 = y2;
                y2 = temp;

                rectangleWestTextBox.Text = x1.ToString(CultureInfo.CurrentCulture);
                rectangleNorthTextBox.Text = y1.ToString(CultureInfo.CurrentCulture);
                rectangleEastTextBox.Text = x2.ToString(CultureInfo.CurrentCulture);
                rectangleSouthTextBox.Text = y2.ToString(CultureInfo.CurrentCulture);
                circleTableLayoutPanel.Visible = false;
                rectangleTableLayoutPanel.Visible = true;
            }

            // Check if data source is assigned to the selected geo fence.
            bool sourceIdAssigned = CheckDataSourceIdAssigned(GeoFenceIndex);
            // A geofence with no DataSource row for its source name id is read-only, and the save
            // button is disabled with it.
            enableEditing(sourceIdAssigned);
        }

        private void GeoFenceForm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            // Circle is selected while _initialized is still false, so the shape handler does not
            // write anything to the not yet loaded DataSet.
            shapeComboBox.SelectedIndex = (int) EnumGeoFenceType.Circle;
            InitData();
        }

        /// <summary>
        /// Validates control values.
        /// </summary>
        /// <returns></returns>
        private bool ValidateControls()
        {
            bool retVal;
            // Only the boxes of the visible shape are checked. The && chain stops at the first box
            // that fails.
            if (shapeComboBox.SelectedIndex == (int)EnumGeoFenceType.Circle)
            {
                retVal = circleCenterLongitudeTextBox.Validate() &&
                            circleCenterLatitudeTextBox.Validate() &&
                            circleRadiusTextBox.Validate();
            }
            else
            {
                retVal = rectangleWestTextBox.Validate() &&
                            rectangleNorthTextBox.Validate() &&
                            rectangleEastTextBox.Validate() &&
                            rectangleSouthTextBox.Validate();
            }

            return retVal;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (!ValidateControls())
                return;

            // The default button is the second one (No). Yes saves and closes, No closes without
            // saving, and Cancel keeps the form open with its edits.
            var confirmCommitResult = RtlAwareMessageBox.Show(
                this,
                string.Format(CultureInfo.CurrentCulture, Resources.ConfigurationWillBeSavedAsNewConfigurationFormat,
                              ((DataRowView) configurationStatusComboBox.SelectedItem)["Name"], Environment.NewLine),
                Resources.ConfirmConfigurationSaving,
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2);

            if (confirmCommitResult == DialogResult.Yes)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;

                    // The saved DataSet keeps only the ConfigurationValue rows of the selected
                    // configuration. The table is replaced by a copy of the filtered view, so
                    // values of other configurations are not sent.
                    var dvConfigurationValues = new DataView(_configurationDataSet.Tables["ConfigurationValue"]);
                    dvConfigurationValues.RowFilter = string.Format(
                                CultureInfo.InvariantCulture,
                                "ConfigurationId = {0}",
                                CurrentConfigurationId);
                    _configurationDataSet.Tables.Remove("ConfigurationValue");
                    _configurationDataSet.Tables.Add(dvConfigurationValues.ToTable());
                    // Read before AcceptChanges, after which Mono's status box has no selected value.
                    int statusId = (int)ConfigurationStatus;
                    // AcceptChanges marks all rows as unchanged before the DataSet goes to the
                    // service.
                    _configurationDataSet.AcceptChanges();

                    // If the service call throws, Close is skipped and the form stays open. The
                    // finally block still restores the cursor.
                    SessionData.Service.SaveConfiguration2(_objectId, _configurationDataSet, statusId, _activeConfigurationPressent);
                    Close();
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
            else if (confirmCommitResult == DialogResult.No)
            {
                Close();
            }
        }

        private void selectOnMapCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (selectOnMapCheckBox.Checked)
            {
                // The handler is subscribed only while capture mode is on, and the capture type
                // follows the selected shape. Unchecking the box undoes both steps in reverse
                // order.
                MapsManager.Default.GeoFencingZoneEvent += MapsManager_GeoFencingZoneEvent;
                MapsManager.Default.EnterGeoFencingCaptureMode((shapeComboBox.SelectedIndex == (int)EnumGeoFenceType.Circle) ?
                                                                    GeoFenceZoneType.Circle : GeoFenceZoneType.Square);
            }
            else
            {
                MapsManager.Default.ExitGeoFencingCaptureMode();
                MapsManager.Default.GeoFencingZoneEvent -= MapsManager_GeoFencingZoneEvent;
            }
        }

        private void configurationStatusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unchecking the box raises CheckedChanged, which ends map capture, so a change of
            // configuration, geofence or shape never leaves capture mode running for the old
            // selection.
            ExitGeofenceSelectionMode();

            if (_initialized)
            {
                // Get geo fence frame border width for selected configuration set.
                LoadGeoFenceFrameBorderSize();

                // Load parameter values for selected geo fence index.
                LoadParameters();
            }
        }

        private void geoFenceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExitGeofenceSelectionMode();

            if (_initialized)
            { 
                // Load parameter values for selected geo fence index.
                LoadParameters();
            }
        }

        private void shapeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExitGeofenceSelectionMode();

            if (_initialized)
            { 
                // Refresh shape type parameter value in datastore.
                SetShapeType(shapeComboBox.SelectedIndex);                        

                // Load parameter values for selected geo fence index.
                LoadParameters();
            }
        }

        private void showAllOnMapButton_Click(object sender, EventArgs e)
        {
            // Shapes drawn earlier are removed first, so repeated clicks do not stack copies on
            // the map.
            ClearGeofenceShanpesFromMap();

            DataView dv = new DataView(_configurationDataSet.Tables["ConfigurationValue"]);
            dv.RowFilter = string.Format(CultureInfo.InvariantCulture,
                        "ConfigurationId = {0}", CurrentConfigurationId);

            // Cache filter string.
            string str1 = dv.RowFilter;

            for (int geoFenceNo = 1; geoFenceNo <= GeoFenceConfigurationCount; geoFenceNo++)
            {
                // Calculate configuration id.
                int configId = GeoFenceConfigurationIdBase
                    + (geoFenceNo - 1) * GeoFenceConfigurationIdIncrement;

                // Read shape type.
                dv.RowFilter = str1 + " AND ID = " + (configId + GeoFenceShapeIdDelta);
                // A geofence missing any required parameter, or holding a null one, is skipped
                // with continue, so partly set geofences are not drawn.
                if (dv.Count == 0 || dv[0]["ParameterValue"] == DBNull.Value)
                    continue;

                int shapeType;
                int.TryParse((string)dv[0]["ParameterValue"], out shapeType);

                // Read priority.
                dv.RowFilter = str1 + " AND ID = " + (configId + GeoFencePriorityIdDelta);
                if (dv.Count == 0 || dv[0]["ParameterValue"] == DBNull.Value)
                    continue;

                int priority;
                int.TryParse((string)dv[0]["ParameterValue"], out priority);

                // Read generate event flag.
                dv.RowFilter = str1 + " AND ID = " + (configId + GeoFenceGenerateEventIdDelta);
                if (dv.Count == 0 || dv[0]["ParameterValue"] == DBNull.Value)
                    continue;

                int genEvent;
                int.TryParse((string)dv[0]["ParameterValue"], out genEvent);

                // Read coordinate x1.
                dv.RowFilter = str1 + " AND ID = " + (configId + GeoFenceConfigurationX1IdDelta);
                if (dv.Count == 0 || dv[0]["ParameterValue"] == DBNull.Value)
                    continue;

                // Coordinates are parsed with the invariant culture, matching how the Validated
                // handlers store them.
                double x1 = double.Parse(dv[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

                // Read coordinate y1.
                dv.RowFilter = str1 + " AND ID = " + (configId + GeoFenceConfigurationY1IdDelta);
                if (dv.Count == 0 || dv[0]["ParameterValue"] == DBNull.Value)
                    continue;

                double y1 = double.Parse(dv[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

                // Read coordinate x2.
                dv.RowFilter = str1 + " AND ID = " + (configId + GeoFenceConfigurationX2IdDelta);
                if (dv.Count == 0 || dv[0]["ParameterValue"] == DBNull.Value)
                    continue;

                double x2 = double.Parse(dv[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

                // Read coordinate y2.
                dv.RowFilter = str1 + " AND ID = " + (configId + GeoFenceConfigurationY2IdDelta);

                switch (shapeType)
                {
                    // Circle
                    case (int)EnumGeoFenceType.Circle:
                        // A zero centre coordinate or radius counts as unset, since missing values
                        // load as 0. The stored radius in metres is divided by 1000 to give km for
                        // DrawCircle.
                        if (x1 != 0 && y1 != 0 && x2 != 0 )
                        {
                            x2 /= 1000.0;
                            _circles.Add(MapsManager.Default.DrawCircle(x1, y1, x2, false, Color.Empty, Color.Empty, -1, null));
                        }
                        break;

                    // Rectangle
                    default:
                        // Y2 is needed only for rectangles, so it is checked here. This continue
                        // applies to the for loop and skips the geofence.
                        if (dv.Count == 0 || dv[0]["ParameterValue"] == DBNull.Value)
                            continue;

                        double y2 = double.Parse(dv[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

                        if (x1 != 0 && y1 != 0 && x2 != 0 && y2 != 0)
                        {
                            _rectangles.Add(MapsManager.Default.DrawRectangle(x1, y1, x2, y2, false, Color.Empty, Color.Empty, -1, null));
                        }
                        break;
                }
            }

            // Zoom to layer.
            MapsManager.Default.ZoomToZones(_circles, _rectangles, new List<int>());
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // The cancel button has CausesValidation set to false, so leaving a box for it does
            // not validate the box. Edits stay unsaved because nothing is sent to the service.
            ClearGeofenceShanpesFromMap();
            Close();
        }

        private void borderWidthNumericUpDown_Validated(object sender, EventArgs e)
        {
            // Each Validated handler writes its control's value into the DataSet at once. Edits to
            // one geofence therefore stay in memory when another geofence is selected, and go out
            // together on save.
            SaveGeoFenceFrameBorderSize();
        }

        private void priorityComboBox_Validated(object sender, EventArgs e)
        {
            // SelectedValue is the int Value of the chosen _priority entry, not the list index.
            int priority = Convert.ToInt32(priorityComboBox.SelectedValue, NumberFormatInfo.InvariantInfo);
            SetPriority(priority);
        }

        private void enterEventComboBox_Validated(object sender, EventArgs e)
        {
            SetEnterEvent(enterEventComboBox.SelectedIndex);        
        }

        private void circleCenterLongitudeTextBox_Validated(object sender, EventArgs e)
        {
            // The Validating handler has already made sure the text parses or replaced empty text
            // with "0". The value is parsed in the user's culture and stored as invariant text.
            SetParameterValue(
                GeoFenceConfigurationX1Id,
                double.Parse(circleCenterLongitudeTextBox.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture));
        }

        private void circleCenterLatitudeTextBox_Validated(object sender, EventArgs e)
        {
            SetParameterValue(
                GeoFenceConfigurationY1Id,
                double.Parse(circleCenterLatitudeTextBox.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture));
        }

        private void circleRadiusTextBox_Validated(object sender, EventArgs e)
        {
            // The radius is converted from display units to km, then to metres rounded to a whole
            // number. For example, a display value equal to 1.5 km is stored as "1500".
            SetParameterValue(
                GeoFenceConfigurationX2Id,
                Math.Round(new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).KmFromDisplayUnits(
                    double.Parse(circleRadiusTextBox.Text, CultureInfo.CurrentCulture)) * 1000.0).ToString(
                        CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// For a rectangle, East is stored in X2, the slot that holds the radius for a circle.
        /// </summary>
        private void rectangleEastTextBox_Validated(object sender, EventArgs e)
        {
            SetParameterValue(
                GeoFenceConfigurationX2Id,
                double.Parse(rectangleEastTextBox.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Both boxes are read and written together, so this handler and the South handler give the
        /// same result whichever box was edited. The North text is stored as Y2 and the South text
        /// as Y1. Text that fails to parse is stored as 0.
        /// </summary>
        private void rectangleNorthTextBox_Validated(object sender, EventArgs e)
        {
            // Rectangle north and south values are exchanged.
            double y1;
            double.TryParse(rectangleNorthTextBox.Text, System.Globalization.NumberStyles.Float, CultureInfo.CurrentCulture, out y1);

            double y2;
            double.TryParse(rectangleSouthTextBox.Text, System.Globalization.NumberStyles.Float, CultureInfo.CurrentCulture, out y2);

            double temp = y1;
            y1 = y2;
            y2 = temp;

            // y1 value is north.
            SetParameterValue(GeoFenceConfigurationY1Id, y1.ToString(CultureInfo.InvariantCulture));

            // y2 value is south.
            SetParameterValue(GeoFenceConfigurationY2Id, y2.ToString(CultureInfo.InvariantCulture));
        }

        private void rectangleSouthTextBox_Validated(object sender, EventArgs e)
        {
            // Rectangle north and south values are exchanged.
            double y1;
            double.TryParse(rectangleNorthTextBox.Text, System.Globalization.NumberStyles.Float, CultureInfo.CurrentCulture, out y1);

            double y2;
            double.TryParse(rectangleSouthTextBox.Text, System.Globalization.NumberStyles.Float, CultureInfo.CurrentCulture, out y2);

            double temp = y1;
            y1 = y2;
            y2 = temp;

            // y1 value is north.
            SetParameterValue(GeoFenceConfigurationY1Id, y1.ToString(CultureInfo.InvariantCulture));

            // y2 value is south.
            SetParameterValue(GeoFenceConfigurationY2Id, y2.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// West is stored in X1, the slot that holds the centre longitude for a circle.
        /// </summary>
        private void rectangleWestTextBox_Validated(object sender, EventArgs e)
        {
            SetParameterValue(
                GeoFenceConfigurationX1Id,
                double.Parse(rectangleWestTextBox.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// This handler is shared by every longitude box. Out-of-range or unparsable text sets an
        /// error icon and cancels validation, which keeps focus in the box. Empty or blank text
        /// clears the error and becomes "0", which the map code treats as unset.
        /// </summary>
        private void longitudeTextBox_Validating(object sender, CancelEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb != null)
            {
                double result;
                if (double.TryParse(tb.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out result))
                {
                    if (result < -180 || result > 180)
                    {
                        errorProvider.SetError(tb, Resources.InvalidLongitudeValueMustBeBetween);
                        errorProvider.SetIconAlignment(tb, ErrorIconAlignment.MiddleLeft);
                        e.Cancel = true;
                    }
                    else
                    {
                        errorProvider.SetError(tb, string.Empty);
                    }
                } else if (!string.IsNullOrEmpty(tb.Text.Trim()))
                {
                    errorProvider.SetError(tb, Resources.InvalidValueMustBeFloatingPointNumber);
                    errorProvider.SetIconAlignment(tb, ErrorIconAlignment.MiddleLeft);
                    e.Cancel = true;
                }
                else
                {
                    errorProvider.SetError(tb, string.Empty);
                    tb.Text = "0";
                }
            }
        }

        /// <summary>
        /// This works like the longitude check but limits values to -90 through 90, and it is
        /// shared by the circle latitude, North and South boxes.
        /// </summary>
        private void latitudeTextBox_Validating(object sender, CancelEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb != null)
            {
                double result;
                if (double.TryParse(tb.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out result))
                {
                    if (result < -90 || result > 90)
                    {
                        errorProvider.SetError(tb, Resources.InvalidLatitudeValueMustBeBetween);
                        errorProvider.SetIconAlignment(tb, ErrorIconAlignment.MiddleLeft);
                        e.Cancel = true;
                    }
                    else
                    {
                        errorProvider.SetError(tb, string.Empty);
                    }
                } else if (!string.IsNullOrEmpty(tb.Text.Trim()))
                {
                    errorProvider.SetError(tb, Resources.InvalidValueMustBeFloatingPointNumber);
                    errorProvider.SetIconAlignment(tb, ErrorIconAlignment.MiddleLeft);
                    e.Cancel = true;
                }
                else
                {
                    errorProvider.SetError(tb, string.Empty);
                    tb.Text = "0";
                }
            }
        }

        /// <summary>
        /// The upper bound is Double.MaxValue, so in practice only negative radii and unparsable
        /// text are rejected. Blank text becomes "0".
        /// </summary>
        private void circleRadiusTextBox_Validating(object sender, CancelEventArgs e)
        {
            var tb = sender as TextBox;
            const double minValue = 0.0;
            const double maxValue = Double.MaxValue;
            if (tb != null)
            {
                double result;
                if (double.TryParse(tb.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out result))
                {
                    if (result < minValue || result > maxValue)
                    {
                        errorProvider.SetError(tb, string.Format(CultureInfo.CurrentCulture, Resources.InvalidValueMustBeBetweenFormat, minValue, maxValue));
                        errorProvider.SetIconAlignment(tb, ErrorIconAlignment.MiddleLeft);
                        e.Cancel = true;
                    }
                    else
                    {
                        errorProvider.SetError(tb, string.Empty);
                    }
                } else if (!string.IsNullOrEmpty(tb.Text.Trim()))
                {
                    errorProvider.SetError(tb, Resources.InvalidValueMustBeFloatingPointNumber);
                    errorProvider.SetIconAlignment(tb, ErrorIconAlignment.MiddleLeft);
                    e.Cancel = true;
                }
                else
                {
                    errorProvider.SetError(tb, string.Empty);
                    tb.Text = "0";
                }
            }
        }

        private void MapsManager_GeoFencingZoneEvent(object sender, GeoFenceZoneSelectedEventArgs e)
        {
            // The map event may be raised off the UI thread, so the work is queued onto this
            // form's thread.
            ControlExtensions.BeginInvoke(this, new Action(() =>
            {
                if (e.GeoFenceZoneType == GeoFenceZoneType.Circle)
                {
                    // Focusing each box before setting its text means the next Focus call moves
                    // focus away from the previous box. In WinForms this raises that box's
                    // Validating and Validated events, which store its value in the DataSet.
                    circleCenterLongitudeTextBox.Focus();
                    circleCenterLongitudeTextBox.Text = e.CircleCenter.Long.ToString(CultureInfo.CurrentCulture);
                    circleCenterLatitudeTextBox.Focus();
                    circleCenterLatitudeTextBox.Text = e.CircleCenter.Lat.ToString(CultureInfo.CurrentCulture);
                    circleRadiusTextBox.Focus();
                    // The event gives the radius in km, which is converted to display units for
                    // the box.
                    circleRadiusTextBox.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(e.CircleRadius).ToString(CultureInfo.CurrentCulture);
                    // Unchecking the box ends capture mode and unsubscribes this handler, so one
                    // selection fills the boxes only once. The captured shape is then redrawn
                    // without zooming.
                    selectOnMapCheckBox.Checked = false;
                    ShowOnMap(false);
                }
                else if (e.GeoFenceZoneType == GeoFenceZoneType.Square)
                {
                    rectangleWestTextBox.Focus();
                    rectangleWestTextBox.Text = e.RectangleTopLeft.Long.ToString(CultureInfo.CurrentCulture);
                    rectangleNorthTextBox.Focus();
                    rectangleNorthTextBox.Text = e.RectangleTopLeft.Lat.ToString(CultureInfo.CurrentCulture);
                    rectangleEastTextBox.Focus();
                    rectangleEastTextBox.Text = e.RectangleBottomRight.Long.ToString(CultureInfo.CurrentCulture);
                    rectangleSouthTextBox.Focus();
                    rectangleSouthTextBox.Text = e.RectangleBottomRight.Lat.ToString(CultureInfo.CurrentCulture);
                    selectOnMapCheckBox.Checked = false;
                    ShowOnMap(false);
                }
            }));
        }

        private void ExitGeofenceSelectionMode()
        {
            // The box is unchecked only when it is checked, so CheckedChanged, and with it
            // ExitGeoFencingCaptureMode, runs only when capture mode is actually on.
            if (selectOnMapCheckBox.Checked)
            {
                selectOnMapCheckBox.Checked = false;
            }
        }

        private void showOnMapButton_Click(object sender, EventArgs e)
        {
            ShowOnMap(true);
        }

        /// <summary>
        /// The shape is drawn from the text boxes, not the DataSet, so values the user has typed
        /// show even before they are saved. The zoom flag is passed to the draw call.
        /// </summary>
        private void ShowOnMap(bool zoom)
        {
            ClearGeofenceShanpesFromMap();

            double x1;
            double y1;
            double x2;

            if (shapeComboBox.SelectedIndex == (int)EnumGeoFenceType.Circle)
            {
                x1 = double.Parse(circleCenterLongitudeTextBox.Text, CultureInfo.CurrentCulture);
                y1 = double.Parse(circleCenterLatitudeTextBox.Text, CultureInfo.CurrentCulture);
                // Unlike the stored value, the box is converted to km directly, with no metre
                // step, because DrawCircle takes km.
                x2 = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).KmFromDisplayUnits(double.Parse(circleRadiusTextBox.Text, CultureInfo.CurrentCulture));

                // As in the show-all view, a zero coordinate or radius means the shape is not
                // drawn.
                if (x1 != 0 && y1 != 0 && x2 != 0)
                {
                    _circles.Add(MapsManager.Default.DrawCircle(x1, y1, x2, zoom, Color.Empty, Color.Empty, -1, null));
                }
            }
            else
            {
                x1 = double.Parse(rectangleWestTextBox.Text, CultureInfo.CurrentCulture);
                y1 = double.Parse(rectangleNorthTextBox.Text, CultureInfo.CurrentCulture);
                x2 = double.Parse(rectangleEastTextBox.Text, CultureInfo.CurrentCulture);

                double y2 = double.Parse(rectangleSouthTextBox.Text, CultureInfo.CurrentCulture);

                if (x1 != 0 && y1 != 0 && x2 != 0 && y2 != 0)
                {
                    _rectangles.Add(MapsManager.Default.DrawRectangle(x1, y1, x2, y2, zoom, Color.Empty, Color.Empty, -1, null));
                }
            }
        }

        private void ClearGeofenceShanpesFromMap()
        {
            // Each list is cleared after its ids are removed, so a second call does not clear the
            // same ids again.
            foreach (int geofenceMapId in _circles)
            {
                MapsManager.Default.ClearCircle(geofenceMapId);
            }
            _circles.Clear();
            foreach (int geofenceMapId in _rectangles)
            {
                MapsManager.Default.ClearRectangle(geofenceMapId);
            }
            _rectangles.Clear();
        }

        private void GeoFenceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Capture mode and the map event subscription are ended before closing, and shapes
            // this form drew are removed from the shared map.
            ExitGeofenceSelectionMode();
            ClearGeofenceShanpesFromMap();
        }

        /// <summary>
        /// Check if data source is assigned to the selected geo fence.
        /// </summary>
        /// <param name="geoFenceIndex"></param>
        /// <returns></returns>
        private bool CheckDataSourceIdAssigned(int geoFenceIndex)
        {
            int sourceNameId = getGeoFenceDataSourceNameId(geoFenceIndex);
            // A geofence counts as having a data source when any DataSource row carries its source
            // name id.
            var rows = _configurationDataSet.Tables["DataSource"].Select(string.Format(
                                             CultureInfo.InvariantCulture, "SourceNameId = {0}", sourceNameId));
            return (rows.Length > 0);
        }

        /// <summary>
        /// Converts geo fence index to data source name id.
        /// </summary>
        /// <param name="geoFenceIndex">Geo fence index. Valid values [0, 4]</param>
        private static int getGeoFenceDataSourceNameId(int geoFenceIndex)
        {
            // For example, index 0 gives 155 and index 4 gives 159.
            return geoFenceIndex + GeoFenceDataSourceNameIdBase;
        }

        /// <summary>
        /// Enables/disables editing of geo fence controls.
        /// </summary>
        /// <param name="enable"></param>
        private void enableEditing(bool enable)
        {
            // Border width and save are switched with the geofence fields. A geofence without a
            // data source therefore also blocks saving and editing the shared border width.
            shapeComboBox.Enabled = enable;
            priorityComboBox.Enabled = enable;
            enterEventComboBox.Enabled = enable;

            circleCenterLatitudeTextBox.Enabled = enable;
            circleCenterLongitudeTextBox.Enabled = enable;
            circleRadiusTextBox.Enabled = enable;

            rectangleEastTextBox.Enabled = enable;
            rectangleNorthTextBox.Enabled = enable;
            rectangleSouthTextBox.Enabled = enable;
            rectangleWestTextBox.Enabled = enable;

            selectOnMapCheckBox.Enabled = enable;

            borderWidthNumericUpDown.Enabled = enable;

            saveButton.Enabled = enable;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container releases what was registered with it, and the base class
            // disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the event handlers. All longitude boxes share one Validating
        /// handler and all latitude boxes share another, while each box has its own Validated
        /// handler that writes its parameter.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GeoFenceForm));
            this.configurationStatusComboBox = new ComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.geoFenceComboBox = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.showOnMapButton = new DevExpress.XtraEditors.SimpleButton();
            this.selectOnMapCheckBox = new CheckBox();
            this.circleTableLayoutPanel = new TableLayoutPanel();
            this.label12 = new Label();
            this.circleRadiusLabel = new Label();
            this.circleCenterLongitudeTextBox = new TextBox();
            this.circleCenterLatitudeTextBox = new TextBox();
            this.circleRadiusTextBox = new TextBox();
            this.label13 = new Label();
            this.rectangleTableLayoutPanel = new TableLayoutPanel();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.rectangleWestTextBox = new TextBox();
            this.rectangleNorthTextBox = new TextBox();
            this.rectangleEastTextBox = new TextBox();
            this.rectangleSouthTextBox = new TextBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label4 = new Label();
            this.label5 = new Label();
            this.shapeComboBox = new ComboBox();
            this.priorityComboBox = new ComboBox();
            this.label6 = new Label();
            this.enterEventComboBox = new ComboBox();
            this.label3 = new Label();
            this.borderWidthNumericUpDown = new NumericUpDown();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.showAllOnMapButton = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider = new ErrorProvider();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.circleTableLayoutPanel.SuspendLayout();
            this.rectangleTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.borderWidthNumericUpDown)).BeginInit();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // configurationStatusComboBox
            // 
            this.configurationStatusComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.configurationStatusComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.configurationStatusComboBox, "configurationStatusComboBox");
            this.configurationStatusComboBox.Name = "configurationStatusComboBox";
            this.configurationStatusComboBox.SelectedIndexChanged += new EventHandler(this.configurationStatusComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // geoFenceComboBox
            // 
            this.geoFenceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.geoFenceComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.geoFenceComboBox, "geoFenceComboBox");
            this.geoFenceComboBox.Name = "geoFenceComboBox";
            this.geoFenceComboBox.SelectedIndexChanged += new EventHandler(this.geoFenceComboBox_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.showOnMapButton);
            this.groupBox1.Controls.Add(this.selectOnMapCheckBox);
            this.groupBox1.Controls.Add(this.circleTableLayoutPanel);
            this.groupBox1.Controls.Add(this.rectangleTableLayoutPanel);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // showOnMapButton
            // 
            resources.ApplyResources(this.showOnMapButton, "showOnMapButton");
            this.showOnMapButton.Name = "showOnMapButton";
            this.showOnMapButton.Click += new EventHandler(this.showOnMapButton_Click);
            // 
            // selectOnMapCheckBox
            // 
            resources.ApplyResources(this.selectOnMapCheckBox, "selectOnMapCheckBox");
            this.selectOnMapCheckBox.Name = "selectOnMapCheckBox";
            this.selectOnMapCheckBox.UseVisualStyleBackColor = true;
            this.selectOnMapCheckBox.CheckedChanged += new EventHandler(this.selectOnMapCheckBox_CheckedChanged);
            // 
            // circleTableLayoutPanel
            // 
            resources.ApplyResources(this.circleTableLayoutPanel, "circleTableLayoutPanel");
            this.circleTableLayoutPanel.Controls.Add(this.label12, 0, 1);
            this.circleTableLayoutPanel.Controls.Add(this.circleRadiusLabel, 0, 2);
            this.circleTableLayoutPanel.Controls.Add(this.circleCenterLongitudeTextBox, 1, 0);
            this.circleTableLayoutPanel.Controls.Add(this.circleCenterLatitudeTextBox, 1, 1);
            this.circleTableLayoutPanel.Controls.Add(this.circleRadiusTextBox, 1, 2);
            this.circleTableLayoutPanel.Controls.Add(this.label13, 0, 0);
            this.circleTableLayoutPanel.Name = "circleTableLayoutPanel";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // circleRadiusLabel
            // 
            resources.ApplyResources(this.circleRadiusLabel, "circleRadiusLabel");
            this.circleRadiusLabel.Name = "circleRadiusLabel";
            // 
            // circleCenterLongitudeTextBox
            // 
            resources.ApplyResources(this.circleCenterLongitudeTextBox, "circleCenterLongitudeTextBox");
            this.circleCenterLongitudeTextBox.Name = "circleCenterLongitudeTextBox";
            this.circleCenterLongitudeTextBox.Validating += new CancelEventHandler(this.longitudeTextBox_Validating);
            this.circleCenterLongitudeTextBox.Validated += new EventHandler(this.circleCenterLongitudeTextBox_Validated);
            // 
            // circleCenterLatitudeTextBox
            // 
            resources.ApplyResources(this.circleCenterLatitudeTextBox, "circleCenterLatitudeTextBox");
            this.circleCenterLatitudeTextBox.Name = "circleCenterLatitudeTextBox";
            this.circleCenterLatitudeTextBox.Validating += new CancelEventHandler(this.latitudeTextBox_Validating);
            this.circleCenterLatitudeTextBox.Validated += new EventHandler(this.circleCenterLatitudeTextBox_Validated);
            // 
            // circleRadiusTextBox
            // 
            resources.ApplyResources(this.circleRadiusTextBox, "circleRadiusTextBox");
            this.circleRadiusTextBox.Name = "circleRadiusTextBox";
            this.circleRadiusTextBox.Validating += new CancelEventHandler(this.circleRadiusTextBox_Validating);
            this.circleRadiusTextBox.Validated += new EventHandler(this.circleRadiusTextBox_Validated);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // rectangleTableLayoutPanel
            // 
            resources.ApplyResources(this.rectangleTableLayoutPanel, "rectangleTableLayoutPanel");
            this.rectangleTableLayoutPanel.Controls.Add(this.label8, 0, 0);
            this.rectangleTableLayoutPanel.Controls.Add(this.label9, 0, 1);
            this.rectangleTableLayoutPanel.Controls.Add(this.label10, 0, 2);
            this.rectangleTableLayoutPanel.Controls.Add(this.label11, 0, 3);
            this.rectangleTableLayoutPanel.Controls.Add(this.rectangleWestTextBox, 1, 0);
            this.rectangleTableLayoutPanel.Controls.Add(this.rectangleNorthTextBox, 1, 1);
            this.rectangleTableLayoutPanel.Controls.Add(this.rectangleEastTextBox, 1, 2);
            this.rectangleTableLayoutPanel.Controls.Add(this.rectangleSouthTextBox, 1, 3);
            this.rectangleTableLayoutPanel.Name = "rectangleTableLayoutPanel";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // rectangleWestTextBox
            // 
            resources.ApplyResources(this.rectangleWestTextBox, "rectangleWestTextBox");
            this.rectangleWestTextBox.Name = "rectangleWestTextBox";
            this.rectangleWestTextBox.Validating += new CancelEventHandler(this.longitudeTextBox_Validating);
            this.rectangleWestTextBox.Validated += new EventHandler(this.rectangleWestTextBox_Validated);
            // 
            // rectangleNorthTextBox
            // 
            resources.ApplyResources(this.rectangleNorthTextBox, "rectangleNorthTextBox");
            this.rectangleNorthTextBox.Name = "rectangleNorthTextBox";
            this.rectangleNorthTextBox.Validating += new CancelEventHandler(this.latitudeTextBox_Validating);
            this.rectangleNorthTextBox.Validated += new EventHandler(this.rectangleNorthTextBox_Validated);
            // 
            // rectangleEastTextBox
            // 
            resources.ApplyResources(this.rectangleEastTextBox, "rectangleEastTextBox");
            this.rectangleEastTextBox.Name = "rectangleEastTextBox";
            this.rectangleEastTextBox.Validating += new CancelEventHandler(this.longitudeTextBox_Validating);
            this.rectangleEastTextBox.Validated += new EventHandler(this.rectangleEastTextBox_Validated);
            // 
            // rectangleSouthTextBox
            // 
            resources.ApplyResources(this.rectangleSouthTextBox, "rectangleSouthTextBox");
            this.rectangleSouthTextBox.Name = "rectangleSouthTextBox";
            this.rectangleSouthTextBox.Validating += new CancelEventHandler(this.latitudeTextBox_Validating);
            this.rectangleSouthTextBox.Validated += new EventHandler(this.rectangleSouthTextBox_Validated);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.shapeComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.priorityComboBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.enterEventComboBox, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // shapeComboBox
            // 
            resources.ApplyResources(this.shapeComboBox, "shapeComboBox");
            this.shapeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.shapeComboBox.FormattingEnabled = true;
            this.shapeComboBox.Items.AddRange(new object[] {
            resources.GetString("shapeComboBox.Items"),
            resources.GetString("shapeComboBox.Items1")});
            this.shapeComboBox.Name = "shapeComboBox";
            this.shapeComboBox.SelectedIndexChanged += new EventHandler(this.shapeComboBox_SelectedIndexChanged);
            // 
            // priorityComboBox
            // 
            resources.ApplyResources(this.priorityComboBox, "priorityComboBox");
            this.priorityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.priorityComboBox.FormattingEnabled = true;
            this.priorityComboBox.Name = "priorityComboBox";
            this.priorityComboBox.Validated += new EventHandler(this.priorityComboBox_Validated);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // enterEventComboBox
            // 
            resources.ApplyResources(this.enterEventComboBox, "enterEventComboBox");
            this.enterEventComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.enterEventComboBox.FormattingEnabled = true;
            this.enterEventComboBox.Items.AddRange(new object[] {
            resources.GetString("enterEventComboBox.Items"),
            resources.GetString("enterEventComboBox.Items1"),
            resources.GetString("enterEventComboBox.Items2"),
            resources.GetString("enterEventComboBox.Items3")});
            this.enterEventComboBox.Name = "enterEventComboBox";
            this.enterEventComboBox.Validated += new EventHandler(this.enterEventComboBox_Validated);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // borderWidthNumericUpDown
            // 
            resources.ApplyResources(this.borderWidthNumericUpDown, "borderWidthNumericUpDown");
            this.borderWidthNumericUpDown.Name = "borderWidthNumericUpDown";
            this.borderWidthNumericUpDown.Validated += new EventHandler(this.borderWidthNumericUpDown_Validated);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.CausesValidation = false;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.DialogResult = DialogResult.OK;
            this.saveButton.Name = "saveButton";
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // showAllOnMapButton
            // 
            resources.ApplyResources(this.showAllOnMapButton, "showAllOnMapButton");
            this.showAllOnMapButton.Name = "showAllOnMapButton";
            this.showAllOnMapButton.Click += new EventHandler(this.showAllOnMapButton_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Address";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Message";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // GeoFenceForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.showAllOnMapButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.borderWidthNumericUpDown);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.geoFenceComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.configurationStatusComboBox);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "GeoFenceForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.GeoFenceForm_FormClosing);
            this.Load += new EventHandler(this.GeoFenceForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.circleTableLayoutPanel.ResumeLayout(false);
            this.circleTableLayoutPanel.PerformLayout();
            this.rectangleTableLayoutPanel.ResumeLayout(false);
            this.rectangleTableLayoutPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.borderWidthNumericUpDown)).EndInit();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
