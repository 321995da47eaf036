/*
 * Edits the geofence settings of one object's configuration. A configuration data set is fetched
 * through SessionData.Service and kept in memory; its ConfigurationValue rows change as the user
 * leaves each field, and the set is sent back on save. Each of five fences owns a block of ten
 * parameter IDs (shape, priority, enter event and two coordinate pairs), addressed under the
 * selected configuration's StatusId and ConfigurationId, plus one border-width parameter shared by
 * all fences. Load runs InitData once, which binds the combo boxes and sets _initialized; after
 * that, changing status, fence or shape reloads the fields through LoadParameters. Validating
 * handlers check the text boxes, Validated handlers store values as invariant text, and the map
 * handlers draw shapes through MapsManager, keeping the returned IDs so they can be cleared.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Jalterex.Globalization;
using Jalterex.Mapping;
using Jalterex.Windows.Forms;
using Telleza.Common;
using tavl.Mapping;

#endregion Using Directives

namespace tavl.FM4Configuration.FM10
{
    public sealed partial class GeoFenceForm : XtraForm
    {
        /// <summary>
        /// Priority values stored in the priority parameter. The constructor adds them to _priority
        /// in this order, so each value equals its combo box index: Low 0, High 1, Panic 2.
        /// </summary>
        private const int PriorityLow = 0;
        private const int PriorityHigh = 1;
        private const int PriorityPanic = 2;
        /// <summary>
        /// ID of the single border-width parameter, which is shared by all fences of a
        /// configuration rather than repeated for each fence.
        /// </summary>
        private const int GeoFenceFrameBorderSizeId = 1020;

        /// <summary>
        /// Fence n (index 0 to 4) owns IDs 1030 + 10n through 1036 + 10n, and the deltas below pick
        /// one parameter inside that block. For index 2 this gives shape 1050, priority 1051, enter
        /// event 1052, X1 1053, Y1 1054, X2 1055 and Y2 1056.
        /// </summary>
        private const int GeoFenceConfigurationIdBase = 1030;
        private const int GeoFenceConfigurationIdIncrement = 10;
        private const int GeoFenceShapeIdDelta = 0;
        private const int GeoFencePriorityIdDelta = 1;
        private const int GeoFenceGenerateEventIdDelta = 2;
        private const int GeoFenceConfigurationX1IdDelta = 3;
        private const int GeoFenceConfigurationY1IdDelta = 4;
        private const int GeoFenceConfigurationX2IdDelta = 5;
        private const int GeoFenceConfigurationY2IdDelta = 6;
        /// <summary>
        /// Number of fences offered in the fence combo box and walked by showAllOnMapButton_Click.
        /// </summary>
        private const int GeoFenceConfigurationCount = 5;
        /// <summary>
        /// Added to the zero-based fence index to get the SourceNameId looked up in the DataSource
        /// table, so index 3 maps to 158.
        /// </summary>
        private const int GeoFenceDataSourceNameIdBase = 155;
        /// <summary>
        /// Object whose configuration is fetched in InitData and sent in saveButton_Click.
        /// </summary>
        private int _objectId;
        /// <summary>
        /// Configuration set shared by every load, edit and save path. It is null until
        /// GetConfiguration runs during Load.
        /// </summary>
        private DataSet _configurationDataSet;
        /// <summary>
        /// Stays false until InitData has finished, so the SelectedIndexChanged events raised while
        /// the combo boxes are bound and filled neither write nor reload parameters.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Map IDs returned by DrawCircle and DrawRectangle, kept so that
        /// ClearGeofenceShanpesFromMap removes exactly the shapes this form drew.
        /// </summary>
        private readonly List<int> _circles = new List<int>();
        private readonly List<int> _rectangles = new List<int>();
        /// <summary>
        /// Pairs of display text and priority value, bound to priorityComboBox as its data source.
        /// </summary>
        private readonly List<KeyValuePair<string, int>> _priority = new List<KeyValuePair<string, int>>();
        /// <summary>
        /// Set when the fetched STATUS table has a row with StatusId 1. The flag is passed
        /// unchanged to SaveConfiguration2.
        /// </summary>
        private bool _activeConfigurationPressent;

        public GeoFenceForm()
        {
            InitializeComponent();
            // Lets the converter rewrite the radius label for the configured measurement system
            // before any value is shown.
            circleRadiusLabel.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).FormatDistanceUnits(circleRadiusLabel.Text);
            _priority.Add(KeyValuePair.Create(Properties.Resources.Low, PriorityLow));
            _priority.Add(KeyValuePair.Create(Properties.Resources.High, PriorityHigh));
            _priority.Add(KeyValuePair.Create(Properties.Resources.Panic, PriorityPanic));
            priorityComboBox.DisplayMember = "Key";
            priorityComboBox.ValueMember = "Value";
            // DataSource is assigned after DisplayMember and ValueMember, so the binding shows the
            // Key text and returns the Value number.
            priorityComboBox.DataSource = _priority;
            // Raises the upper bound so that a stored border width above the designer's maximum
            // can be assigned without an out-of-range exception.
            borderWidthNumericUpDown.Maximum = int.MaxValue;
        }

        /// <summary>
        /// The object number is appended to the caption that InitializeComponent set from
        /// resources.
        /// </summary>
        public GeoFenceForm(int objectId, string objectNumber)
            : this()
        {
            _objectId = objectId;
            Text += " - " + objectNumber;        
        }

        /// <summary>
        /// Read by InitData during Load and by saveButton_Click. Changing it after Load redirects
        /// the save but does not refetch the configuration already shown.
        /// </summary>
        public int ObjectId
        {
            get { return _objectId; }
            set { _objectId = value; }
        }

        public ConfigurationStatus ConfigurationStatus
        {
            get
            {
                int currentStatusId = CurrentStatusId;
                // With no selected configuration row, -1 maps to FactoryDefault instead of being
                // cast to a status.
                return currentStatusId != -1 ? (ConfigurationStatus) currentStatusId : ConfigurationStatus.FactoryDefault;
            }
            set
            {
                // The combo box value is the ConfigurationId, so the configuration row that has the
                // requested status is selected.
                if (_configurationDataSet != null)
                {
                    // When several configurations share the requested status, the first row
                    // returned by Select wins. With no match, or before data is loaded, the
                    // selection is left unchanged.
                    DataRow[] rows = _configurationDataSet.Tables["STATUS"].Select(string.Format(CultureInfo.InvariantCulture, "StatusId = {0}", (int)value));
                    if (rows.Length > 0)
                    {
                        configurationStatusComboBox.SelectedValue = rows[0]["ConfigurationId"];
                    }
                }
            }
        }
        /// <summary>
        /// Zero-based position in the fence combo box, whose items are the numbers 1 to 5, so item
        /// 1 is index 0. Items are added only in LoadGeoFenceIndexes, so before Load the setter
        /// accepts no value except -1.
        /// </summary>
        public int GeoFenceIndex
        {
            get
            {
                return geoFenceComboBox != null ? geoFenceComboBox.SelectedIndex : -1;
            }
            set
            {
                geoFenceComboBox.SelectedIndex = value;
            }
        }
        /// <summary>
        /// StatusId of the selected configuration row, or -1 when none is selected or found.
        /// </summary>
        private int CurrentStatusId
        {
            get
            {
                DataRow currentConfigurationDataRow = CurrentConfigurationDataRow;
                return currentConfigurationDataRow != null ? Convert.ToInt32(currentConfigurationDataRow["StatusId"], NumberFormatInfo.InvariantInfo) : -1;
            }
        }
        /// <summary>
        /// ConfigurationId of the selected row, or -1. Together with CurrentStatusId it addresses
        /// the parameter rows.
        /// </summary>
        private int CurrentConfigurationId
        {
            get
            {
                DataRow currentConfigurationDataRow = CurrentConfigurationDataRow;
                return currentConfigurationDataRow != null ? Convert.ToInt32(currentConfigurationDataRow["ConfigurationId"], NumberFormatInfo.InvariantInfo) : -1;
            }
        }
        /// <summary>
        /// Looks up the selected ConfigurationId with Rows.Find, which relies on the primary key
        /// set in GetConfiguration. Returns null when nothing is selected or the key is not in the
        /// table.
        /// </summary>
        private DataRow CurrentConfigurationDataRow
        {
            get
            {
                DataRow configurationDataRow = null;
                if (configurationStatusComboBox != null && configurationStatusComboBox.SelectedValue != null)
                {
                    configurationDataRow = _configurationDataSet.Tables["STATUS"].Rows.Find(configurationStatusComboBox.SelectedValue);
                }
                return configurationDataRow;
            }
        }
        /// <summary>
        /// First ID of the selected fence's block: index 0 gives 1030 and index 4 gives 1070. An
        /// index of -1 would give 1020, the border-width ID, and LoadParameters returns before
        /// using these IDs in that case.
        /// </summary>
        private int GeoFenceConfigurationId
        {
            get { return GeoFenceConfigurationIdBase + (GeoFenceIndex * GeoFenceConfigurationIdIncrement); }
        }
        private int GeoFenceShapeId
        {
            get { return GeoFenceConfigurationId + GeoFenceShapeIdDelta; }
        }
        private int GeoFencePriorityId
        {
            get { return GeoFenceConfigurationId + GeoFencePriorityIdDelta; }
        }
        private int GeoFenceGenerateEventId
        {
            get { return GeoFenceConfigurationId + GeoFenceGenerateEventIdDelta; }
        }
        private int GeoFenceConfigurationX1Id
        {
            get { return GeoFenceConfigurationId + GeoFenceConfigurationX1IdDelta; }
        }
        private int GeoFenceConfigurationY1Id
        {
            get { return GeoFenceConfigurationId + GeoFenceConfigurationY1IdDelta; }
        }
        private int GeoFenceConfigurationX2Id
        {
            get { return GeoFenceConfigurationId + GeoFenceConfigurationX2IdDelta; }
        }
        private int GeoFenceConfigurationY2Id
        {
            get { return GeoFenceConfigurationId + GeoFenceConfigurationY2IdDelta; }
        }

        /// <summary>
        /// Order matters here. The statuses must be bound before the border width and the
        /// parameters are read, because both filter by the selected configuration. The fence
        /// indexes must exist first, or LoadParameters sees index -1 and does nothing.
        /// </summary>
        private void InitData()
        {
            GetConfiguration(_objectId);
            LoadConfigurationStatuses();
            LoadGeoFenceFrameBorderSize();
            LoadGeoFenceIndexes();
            LoadParameters();
            // Set last, after all bindings, so the change handlers react only to later user
            // changes.
            _initialized = true;
        }

        /// <summary>
        /// Fetches the object's configuration set. The ConfigurationId primary key is what makes
        /// the Rows.Find call in CurrentConfigurationDataRow work.
        /// </summary>
        private void GetConfiguration(int objectId)
        {
            _configurationDataSet = SessionData.Service.GetConfiguration3(objectId);
            if (_configurationDataSet.Tables.Contains("STATUS"))
                _configurationDataSet.Tables["STATUS"].PrimaryKey = new[] { _configurationDataSet.Tables["STATUS"].Columns["ConfigurationId"] };
        }

        private ConfigurationStatus LoadConfigurationStatuses()
        {
            // Binds the status combo box to a view sorted by name that hides the DataSource and
            // Overwrite statuses. The hidden rows stay in the underlying table.
            var statuses = new DataView(_configurationDataSet.Tables["Status"])
            {
                Sort = "Name",
                RowFilter = string.Format("StatusId <> {0} AND StatusId <> {1}", (int)ConfigurationStatus.DataSource, (int)ConfigurationStatus.Overwrite)
            };

            configurationStatusComboBox.ValueMember = "ConfigurationId";
            configurationStatusComboBox.DisplayMember = "Name";
            configurationStatusComboBox.DataSource = statuses;

            // Select runs on the underlying table, so the view's filter does not apply to this
            // check.
            if (statuses.Table.Select("StatusId = 1").Length > 0)
            {
                _activeConfigurationPressent = true;
            }

            return configurationStatusComboBox.SelectedValue != null ? (ConfigurationStatus)configurationStatusComboBox.SelectedValue : ConfigurationStatus.FactoryDefault;
        }

        /// <summary>
        /// Fills the fence combo box with the numbers 1 to 5 and selects the first. SelectedItem =
        /// 1 matches the boxed item 1 at index 0, and the method returns 1.
        /// </summary>
        private int LoadGeoFenceIndexes()
        {
            for (int i = 1; i <= GeoFenceConfigurationCount; i++)
                geoFenceComboBox.Items.Add(i);

            geoFenceComboBox.SelectedItem = 1;
            return (int)geoFenceComboBox.SelectedItem;
        }

        /// <summary>
        /// Shows the border width of the selected configuration. A missing row, a DBNull value, or
        /// text that does not parse as an integer all leave 0; a stored "4" shows as 4.
        /// </summary>
        private void LoadGeoFenceFrameBorderSize()
        {
            DataView geoFenceFrameBorderSizeView = CreateGeoFenceFrameBorderValuesView();
            if ((geoFenceFrameBorderSizeView.Count > 0) && (geoFenceFrameBorderSizeView[0]["ParameterValue"] != DBNull.Value))
            {
                decimal borderWidth;
                decimal.TryParse(geoFenceFrameBorderSizeView[0]["ParameterValue"].ToString(), NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out borderWidth);
                borderWidthNumericUpDown.Value = borderWidth;
            }
            else
            {
                borderWidthNumericUpDown.Value = 0;
            }
        }

        /// <summary>
        /// Writes the box value back as invariant text, so 4 becomes "4". The row is created if the
        /// configuration has none.
        /// </summary>
        private void SaveGeoFenceFrameBorderSize()
        {
            SetParameterValue(GeoFenceFrameBorderSizeId, borderWidthNumericUpDown.Value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The filter uses StatusId and ConfigurationId, so the selected configuration's row is
        /// taken.
        /// </summary>
        private DataView CreateGeoFenceFrameBorderValuesView()
        {
            // ConfigurationStatus falls back to FactoryDefault when no row is selected, so the
            // filter remains a valid expression.
            var geoFenceFrameBorderSizeView = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
            {
                RowFilter = string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ConfigurationId = {1} AND ID = {2}", (int)ConfigurationStatus, CurrentConfigurationId, GeoFenceFrameBorderSizeId)
            };
            return geoFenceFrameBorderSizeView;
        }

        /// <summary>
        /// Returns the raw text of a parameter of the selected configuration, or "0" when the row
        /// is missing or DBNull, so callers that use TryParse get 0 for unset values.
        /// </summary>
        private string GetParameterValue(int parameterId)
        {
            DataRow row = GetParameterRow(parameterId);
            return row != null && row["ParameterValue"] != DBNull.Value ? row["ParameterValue"].ToString() : "0";
        }

        /// <summary>
        /// Updates the parameter of the selected configuration in place, or adds a row for it if
        /// absent, and returns true only when a row was added. The change stays in the in-memory
        /// data set until saved.
        /// </summary>
        private bool SetParameterValue(int parameterId, string newValue)
        {
            bool newRow = false;
            DataRow row = GetParameterRow(parameterId);
            if (row == null)
            {
                row = AddNewParameterRow(parameterId);
                newRow = true;
            }
            row["ParameterValue"] = newValue;
            return newRow;
        }

        /// <summary>
        /// Each of these setters reads shape, priority and enter event, replaces one of them, and
        /// writes all three back. The first change to any of them therefore also creates rows for
        /// the other two.
        /// </summary>
        private void SetShapeType(int shapeType)
        {
            int currentShapeType, priority, exitEvent, enterEvent;
            GetCurrentGeoFenceConfiguration(out currentShapeType, out priority, out enterEvent, out exitEvent);
            SetGeoFenceConfiguration(shapeType, priority, enterEvent, exitEvent);
        }
        private void SetPriority(int priority)
        {
            int shapeType, currentPriority, exitEvent, enterEvent;
            GetCurrentGeoFenceConfiguration(out shapeType, out currentPriority, out enterEvent, out exitEvent);
            SetGeoFenceConfiguration(shapeType, priority, enterEvent, exitEvent);
        }
        private void SetEnterEvent(int enterEvent)
        {
            int shapeType, priority, currentEnterEvent, exitEvent;
            GetCurrentGeoFenceConfiguration(out shapeType, out priority, out currentEnterEvent, out exitEvent);
            SetGeoFenceConfiguration(shapeType, priority, enterEvent, exitEvent);
        }

        /// <summary>
        /// Only shape, priority and enter event are written; exitEvent is not stored.
        /// </summary>
        private void SetGeoFenceConfiguration(int shapeType, int priority, int enterEvent, int exitEvent)
        {
            SetParameterValue(GeoFenceShapeId, shapeType.ToString(CultureInfo.InvariantCulture));
            SetParameterValue(GeoFencePriorityId, priority.ToString(CultureInfo.InvariantCulture));
            SetParameterValue(GeoFenceGenerateEventId, enterEvent.ToString(CultureInfo.InvariantCulture));            
        }

        /// <summary>
        /// Parses the three stored settings. Missing or non-numeric values come out as 0, and
        /// exitEvent is always 0.
        /// </summary>
        private void GetCurrentGeoFenceConfiguration(out int shapeType, out int priority, out int enterEvent, out int exitEvent)
        {
            exitEvent = 0;
            int.TryParse(GetParameterValue(GeoFenceShapeId), out shapeType);
            int.TryParse(GetParameterValue(GeoFencePriorityId), out priority);
            int.TryParse(GetParameterValue(GeoFenceGenerateEventId), out enterEvent);
        }

        /// <summary>
        /// Finds the row with the given ID under both the selected StatusId and ConfigurationId.
        /// Returns null before the data set is loaded or when no such row exists; with no
        /// selection, both IDs are -1 and nothing matches.
        /// </summary>
        private DataRow GetParameterRow(int parameterId)
        {
            if (_configurationDataSet == null)
            {
                return null;
            }
            var rowFilter = string.Format(CultureInfo.InvariantCulture,
                "StatusId = {0} AND ConfigurationId = {1}", CurrentStatusId, CurrentConfigurationId);
            var configurationValueView = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
            {
                RowFilter = rowFilter + string.Format(CultureInfo.InvariantCulture, " AND ID = {0}", parameterId)
            };
            return configurationValueView.Count > 0 ? configurationValueView[0].Row : null;
        }

        /// <summary>
        /// Creates the row under the selected status and configuration. ID and ParameterId both
        /// receive the parameter ID, and the row is added to the table so later lookups find it.
        /// </summary>
        private DataRow AddNewParameterRow(int parameterId)
        {
            var newRow = _configurationDataSet.Tables["ConfigurationValue"].NewRow();
            newRow["StatusId"] = (int)ConfigurationStatus;
            newRow["ID"] = parameterId;
            newRow["ParameterId"] = parameterId;
            newRow["ConfigurationId"] = CurrentConfigurationId;
            _configurationDataSet.Tables["ConfigurationValue"].Rows.Add(newRow);
            return newRow;
        }
        
        /// <summary>
        /// Copies the selected fence's stored settings into the controls, shows the panel for its
        /// shape, and enables editing only when a data source is assigned to the fence.
        /// </summary>
        private void LoadParameters()
        {
            if (GeoFenceIndex == -1)
            {
                return;
            }

            int shapeType, priority, enterEvent, exitEvent;
            GetCurrentGeoFenceConfiguration(out shapeType, out priority, out enterEvent, out exitEvent);

            // Out-of-range stored values fall back to the first item. After initialization, a
            // changed shape index raises shapeComboBox_SelectedIndexChanged, which writes the same
            // shape back and reruns this method; on the rerun the index is unchanged, so no
            // further event is raised.
            if (0 <= shapeType && shapeType < shapeComboBox.Items.Count)
                shapeComboBox.SelectedIndex = shapeType;
            else
                shapeComboBox.SelectedIndex = 0;

            if (0 <= priority && priority < priorityComboBox.Items.Count)
                priorityComboBox.SelectedIndex = priority;
            else
                priorityComboBox.SelectedIndex = 0;

            // The enter event is stored as the combo box index itself, which is what
            // enterEventComboBox_Validated writes.
            if (0 <= enterEvent && enterEvent < enterEventComboBox.Items.Count)
                enterEventComboBox.SelectedIndex = enterEvent;
            else
                enterEventComboBox.SelectedIndex = 0;
            
            // Coordinates are stored as invariant text and shown in the current culture; 12.5
            // appears as 12,5 under a culture that uses a decimal comma.
            double x1, y1, x2, y2;
            double.TryParse(GetParameterValue(GeoFenceConfigurationX1Id), NumberStyles.Float, CultureInfo.InvariantCulture, out x1);
            double.TryParse(GetParameterValue(GeoFenceConfigurationY1Id), NumberStyles.Float, CultureInfo.InvariantCulture, out y1);
            double.TryParse(GetParameterValue(GeoFenceConfigurationX2Id), NumberStyles.Float, CultureInfo.InvariantCulture, out x2);
            double.TryParse(GetParameterValue(GeoFenceConfigurationY2Id), NumberStyles.Float, CultureInfo.InvariantCulture, out y2);

            if (shapeComboBox.SelectedIndex == (int)GeofencingShape.Circle)
            {
                circleCenterLongitudeTextBox.Text = x1.ToString(CultureInfo.CurrentCulture);
                circleCenterLatitudeTextBox.Text = y1.ToString(CultureInfo.CurrentCulture);
                // X2 holds the radius in metres. Dividing by 1000 gives kilometres for the
                // converter, so a stored 1500 is passed as 1.5.
                circleRadiusTextBox.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(x2 / 1000).ToString(CultureInfo.CurrentCulture);
                rectangleTableLayoutPanel.Visible = false;
                circleTableLayoutPanel.Visible = true;
            }
            else
            {
                // Y1 holds the south latitude and Y2 the north latitude, so they are swapped
                // before display: stored Y1 52.1 and Y2 52.5 show as North 52.5 and South 52.1.
                // Both shapes use the same X1 to Y2 values, so switching shape shows a circle's
                // radius in metres as the east longitude.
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
            
            // Fields stay read-only for a fence that has no matching DataSource row.
            EnableEditing(CheckDataSourceIdAssigned(GeoFenceIndex));
        }

        /// <summary>
        /// Data loading is skipped in the designer. The shape is set to the first item before
        /// InitData; because _initialized is still false, the handler only leaves selection mode.
        /// </summary>
        private void GeoFenceForm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            shapeComboBox.SelectedIndex = 0;
            InitData();
        }

        /// <summary>
        /// Checks only the text boxes of the panel for the selected shape. The &amp;&amp; chain
        /// stops at the first box whose Validate call returns false.
        /// </summary>
        private bool ValidateControls()
        {
            bool valid =
                shapeComboBox.SelectedIndex == (int) GeofencingShape.Circle
                    ? circleCenterLongitudeTextBox.Validate() && circleCenterLatitudeTextBox.Validate() &&
                      circleRadiusTextBox.Validate()
                    : rectangleWestTextBox.Validate() && rectangleNorthTextBox.Validate() &&
                      rectangleEastTextBox.Validate() && rectangleSouthTextBox.Validate();
            return valid;
        }

        /// <summary>
        /// Asks for confirmation, naming the selected configuration, with No as the default button.
        /// Yes saves and closes, No closes without saving, and Cancel does nothing further in this
        /// handler.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if (!ValidateControls())
                return;

            DialogResult response = RtlAwareMessageBox.Show(this, string.Format(CultureInfo.CurrentCulture,
                                                                    Properties.Resources.
                                                                        ConfigurationWillBeSavedAsNewConfigurationFormat,
                                                                    ((DataRowView)configurationStatusComboBox.SelectedItem)["Name"], Environment.NewLine),
                                                            Properties.Resources.ConfirmConfigurationSaving, MessageBoxButtons.YesNoCancel,
                                                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);


            switch (response)
            {
                case DialogResult.Yes:
                    try
                    {
                        Cursor = Cursors.WaitCursor;

                        // Keeps only the current configuration's values. The table is replaced by
                        // a copy filtered to its ConfigurationId, so rows of other configurations
                        // are not sent.
                        var rowFilter = string.Format(CultureInfo.InvariantCulture,
                            "ConfigurationId = {0}", CurrentConfigurationId);
                        var configurationValueView = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
                        {
                            RowFilter = rowFilter
                        };

                        _configurationDataSet.Tables.Remove("ConfigurationValue");
                        _configurationDataSet.Tables.Add(configurationValueView.ToTable());
                        // Read before AcceptChanges, after which Mono's status box has no selected value.
                        int statusId = (int)ConfigurationStatus;
                        // AcceptChanges marks every row as unchanged before the set is handed to
                        // SaveConfiguration2.
                        _configurationDataSet.AcceptChanges();

                        SessionData.Service.SaveConfiguration2(_objectId, _configurationDataSet, statusId,
                                                               _activeConfigurationPressent);

                        Close();
                    }
                    finally
                    {
                        // Restores the cursor even when the save throws; in that case Close is
                        // skipped.
                        Cursor = Cursors.Default;
                    }
                    break;
                case DialogResult.No:
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Checking subscribes to the map's zone event and starts capture for the selected shape.
        /// Unchecking ends capture and unsubscribes. CheckedChanged fires only on a real change, so
        /// each subscription is matched by one removal.
        /// </summary>
        private void selectOnMapCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (selectOnMapCheckBox.Checked)
            {
                MapsManager.Default.GeoFencingZoneEvent += MapsManager_GeoFencingZoneEvent;
                MapsManager.Default.EnterGeoFencingCaptureMode(shapeComboBox.SelectedIndex == (int)GeofencingShape.Circle ? GeoFenceZoneType.Circle : GeoFenceZoneType.Square);
            }
            else
            {
                MapsManager.Default.ExitGeoFencingCaptureMode();
                MapsManager.Default.GeoFencingZoneEvent -= MapsManager_GeoFencingZoneEvent;
            }
        }

        /// <summary>
        /// Selection mode is left first, so a capture in progress cannot fill fields of another
        /// configuration. After initialization, the border width and the fence fields are reloaded
        /// for the new selection.
        /// </summary>
        private void configurationStatusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExitGeofenceSelectionMode();
            if (!_initialized)
                return;

            LoadGeoFenceFrameBorderSize();
            LoadParameters();
        }
        /// <summary>
        /// Only the fence fields are reloaded, because the border width does not depend on the
        /// fence.
        /// </summary>
        private void geoFenceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExitGeofenceSelectionMode();
            if (!_initialized)
                return;

            LoadParameters();
        }
        /// <summary>
        /// Writes the new shape into the parameters before reloading, so the other panel appears
        /// filled with the same stored coordinate values.
        /// </summary>
        private void shapeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExitGeofenceSelectionMode();
            if (!_initialized)
                return;

            SetShapeType(shapeComboBox.SelectedIndex);
            LoadParameters();
        }

        /// <summary>
        /// Draws every fence of the current configuration whose rows are all present, then zooms to
        /// them. Rows are filtered by ConfigurationId only, under any StatusId, and each parameter
        /// is found by narrowing the cached filter with its ID. A missing or null row skips that
        /// fence.
        /// </summary>
        private void showAllOnMapButton_Click(object sender, EventArgs e)
        {
            Utilities.Start(() =>
            {
                ClearGeofenceShanpesFromMap();

                var rowFilter = string.Format(CultureInfo.InvariantCulture,
                    "ConfigurationId = {0}", CurrentConfigurationId);
                var configurationValueView = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
                {
                    RowFilter = rowFilter
                };
                
                string cachedRowFilter = configurationValueView.RowFilter;

                // Same ID arithmetic as GeoFenceConfigurationId, repeated for each index from 0 to
                // 4.
                for (var ii = 0; ii < GeoFenceConfigurationCount; ii++)
                {
                    int currentGeoFenceConfigurationId = GeoFenceConfigurationIdBase + ii * GeoFenceConfigurationIdIncrement;
                    configurationValueView.RowFilter = cachedRowFilter + " AND ID = " + (currentGeoFenceConfigurationId + GeoFenceShapeIdDelta);
                    if (configurationValueView.Count == 0 || configurationValueView[0]["ParameterValue"] == DBNull.Value)
                    {
                        continue;
                    }
                    int shapeType;
                    int priority;
                    int generateEvent;
                    int.TryParse((string) configurationValueView[0]["ParameterValue"], out shapeType);

                    configurationValueView.RowFilter = cachedRowFilter + " AND ID = " + (currentGeoFenceConfigurationId + GeoFencePriorityIdDelta);
                    if (configurationValueView.Count == 0 || configurationValueView[0]["ParameterValue"] == DBNull.Value)
                    {
                        continue;
                    }
                    int.TryParse((string) configurationValueView[0]["ParameterValue"], out priority);

                    configurationValueView.RowFilter = cachedRowFilter + " AND ID = " + (currentGeoFenceConfigurationId + GeoFenceGenerateEventIdDelta);
                    if (configurationValueView.Count == 0 || configurationValueView[0]["ParameterValue"] == DBNull.Value)
                    {
                        continue;
                    }
                    int.TryParse((string) configurationValueView[0]["ParameterValue"], out generateEvent);

                    configurationValueView.RowFilter = cachedRowFilter + " AND ID = " + (currentGeoFenceConfigurationId + GeoFenceConfigurationX1IdDelta);
                    if (configurationValueView.Count == 0 || configurationValueView[0]["ParameterValue"] == DBNull.Value)
                    {
                        continue;
                    }
                    // Stored coordinates are invariant text, so they are parsed with
                    // InvariantCulture.
                    double x1 = double.Parse(configurationValueView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

                    configurationValueView.RowFilter = cachedRowFilter + " AND ID = " + (currentGeoFenceConfigurationId + GeoFenceConfigurationY1IdDelta);
                    if (configurationValueView.Count == 0 || configurationValueView[0]["ParameterValue"] == DBNull.Value)
                    {
                        continue;
                    }
                    double y1 = double.Parse(configurationValueView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

                    configurationValueView.RowFilter = cachedRowFilter + " AND ID = " + (currentGeoFenceConfigurationId + GeoFenceConfigurationX2IdDelta);
                    if (configurationValueView.Count == 0 || configurationValueView[0]["ParameterValue"] == DBNull.Value)
                    {
                        continue;
                    }
                    double x2 = double.Parse(configurationValueView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

                    configurationValueView.RowFilter = cachedRowFilter + " AND ID = " + (currentGeoFenceConfigurationId + GeoFenceConfigurationY2IdDelta);

                    // Zero counts as unset, because GetParameterValue and the validators use 0 for
                    // empty fields; a circle centred on latitude 0 is therefore not drawn. The
                    // radius is converted from metres to kilometres, so 1500 becomes 1.5.
                    if (shapeType == (int) GeofencingShape.Circle)
                    {
                        if ((x1 != 0.0) && (y1 != 0.0) && (x2 != 0.0))
                        {
                            x2 = x2/1000.0;
                            _circles.Add(MapsManager.Default.DrawCircle(x1, y1, x2, false));
                        }
                    }
                    else
                    {
                        // Only rectangles need the Y2 row, so its filter is set above but checked
                        // here.
                        if (configurationValueView.Count == 0 || configurationValueView[0]["ParameterValue"] == DBNull.Value)
                        {
                            continue;
                        }

                        double y3 = double.Parse(configurationValueView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

                        // y1 is the stored south latitude and y3 the stored north latitude.
                        if ((x1 != 0.0) && (y1 != 0.0) && (x2 != 0.0) && (y3 != 0.0))
                            _rectangles.Add(MapsManager.Default.DrawRectangle(x1, y1, x2, y3, false));

                    }
                }

                // Zooms to the IDs collected in the two lists; the third list is empty.
                MapsManager.Default.ZoomToZones(_circles, _rectangles, new List<int>());
            });
        }

        /// <summary>
        /// The button has CausesValidation set to false, so it works even while a field holds
        /// invalid text.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            ClearGeofenceShanpesFromMap();
            Close();
        }

        /// <summary>
        /// Runs after the numeric box passes validation and writes the border width at once.
        /// </summary>
        private void borderWidthNumericUpDown_Validated(object sender, EventArgs e)
        {
            SaveGeoFenceFrameBorderSize();
        }

        /// <summary>
        /// Stores SelectedValue, which is the priority number from _priority, not the display text.
        /// </summary>
        private void priorityComboBox_Validated(object sender, EventArgs e)
        {
            var priorityValue = Convert.ToInt32(priorityComboBox.SelectedValue, NumberFormatInfo.InvariantInfo);
            SetPriority(priorityValue);
        }

        private void enterEventComboBox_Validated(object sender, EventArgs e)
        {
            SetEnterEvent(enterEventComboBox.SelectedIndex);
        }

        /// <summary>
        /// Validated follows only a Validating that did not cancel, so the text parses. The
        /// current-culture number is stored as invariant text, so 12,5 becomes 12.5.
        /// </summary>
        private void circleCenterLongitudeTextBox_Validated(object sender, EventArgs e)
        {
            double val = double.Parse(circleCenterLongitudeTextBox.Text, CultureInfo.CurrentCulture);
            SetParameterValue(GeoFenceConfigurationX1Id, val.ToString(CultureInfo.InvariantCulture));
        }
        private void circleCenterLatitudeTextBox_Validated(object sender, EventArgs e)
        {
            double val = double.Parse(circleCenterLatitudeTextBox.Text, CultureInfo.CurrentCulture);
            SetParameterValue(GeoFenceConfigurationY1Id, val.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Stores the radius in whole metres: the display value is converted to kilometres,
        /// multiplied by 1000 and rounded, so 1.2346 km becomes 1235.
        /// </summary>
        private void circleRadiusTextBox_Validated(object sender, EventArgs e)
        {
            double val = Math.Round(new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).KmFromDisplayUnits(double.Parse(circleRadiusTextBox.Text, CultureInfo.CurrentCulture)) * 1000);
            SetParameterValue(GeoFenceConfigurationX2Id, val.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// East longitude shares the X2 parameter with the circle radius.
        /// </summary>
        private void rectangleEastTextBox_Validated(object sender, EventArgs e)
        {
            double val = double.Parse(rectangleEastTextBox.Text, CultureInfo.CurrentCulture);
            SetParameterValue(GeoFenceConfigurationX2Id, val.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// North and south are written together from both boxes, with text that does not parse read
        /// as 0. They are swapped so that Y1 gets south and Y2 gets north: North 52.5 and South
        /// 52.1 store Y1 52.1 and Y2 52.5.
        /// </summary>
        private void rectangleNorthTextBox_Validated(object sender, EventArgs e)
        {
            double val1;
            double.TryParse(rectangleNorthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out val1);
            double val2;
            double.TryParse(rectangleSouthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out val2);
            double temp = val1;
            val1 = val2;
            val2 = temp;
            SetParameterValue(GeoFenceConfigurationY1Id, val1.ToString(CultureInfo.InvariantCulture));
            SetParameterValue(GeoFenceConfigurationY2Id, val2.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Same write as the north handler, so leaving either box stores both latitudes.
        /// </summary>
        private void rectangleSouthTextBox_Validated(object sender, EventArgs e)
        {
            double val1;
            double.TryParse(rectangleNorthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out val1);
            double val2;
            double.TryParse(rectangleSouthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out val2);
            double temp = val1;
            val1 = val2;
            val2 = temp;
            SetParameterValue(GeoFenceConfigurationY1Id, val1.ToString(CultureInfo.InvariantCulture));
            SetParameterValue(GeoFenceConfigurationY2Id, val2.ToString(CultureInfo.InvariantCulture));
        }

        private void rectangleWestTextBox_Validated(object sender, EventArgs e)
        {
            double val = double.Parse(rectangleWestTextBox.Text, CultureInfo.CurrentCulture);
            SetParameterValue(GeoFenceConfigurationX1Id, val.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A number outside -180 to 180, such as -181, shows an error and cancels, so focus stays
        /// in the box. Non-blank text that is not a number does the same. A number in range, 180
        /// included, clears the error.
        /// </summary>
        private void longitudeTextBox_Validating(object sender, CancelEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null)
                return;

            double value;
            
            if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                if (value < -180 || value > 180)
                {
                    errorProvider.SetError(textBox, Properties.Resources.InvalidLongitudeValueMustBeBetween);
                    errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                    e.Cancel = true;
                    return;
                }
                errorProvider.SetError(textBox, string.Empty);
                return;
            }

            // Blank input clears the error and is replaced by 0, which the map code treats as
            // unset.
            if (!string.IsNullOrEmpty(textBox.Text.Trim()))
            {
                errorProvider.SetError(textBox, Properties.Resources.InvalidValueMustBeFloatingPointNumber);
                errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                e.Cancel = true;
                return;
            }

            errorProvider.SetError(textBox, string.Empty);
            textBox.Text = "0";
        }
        /// <summary>
        /// Same rules as the longitude check, with the range -90 to 90.
        /// </summary>
        private void latitudeTextBox_Validating(object sender, CancelEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null)
                return;

            double value;

            if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                if (value < -90 || value > 90)
                {
                    errorProvider.SetError(textBox, Properties.Resources.InvalidLatitudeValueMustBeBetween);
                    errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                    e.Cancel = true;
                    return;
                }
                errorProvider.SetError(textBox, string.Empty);
                return;
            }

            if (!string.IsNullOrEmpty(textBox.Text.Trim()))
            {
                errorProvider.SetError(textBox, Properties.Resources.InvalidValueMustBeFloatingPointNumber);
                errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                e.Cancel = true;
                return;
            }

            errorProvider.SetError(textBox, string.Empty);
            textBox.Text = "0";
        }
        /// <summary>
        /// Same rules for the radius. Negative values are rejected with a message formatted with 0
        /// and double.MaxValue.
        /// </summary>
        private void circleRadiusTextBox_Validating(object sender, CancelEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null)
                return;

            double value;

            if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                if (value < 0 || value > double.MaxValue)
                {
                    errorProvider.SetError(textBox, string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidValueMustBeBetweenFormat, 0d, double.MaxValue));
                    errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                    e.Cancel = true;
                    return;
                }
                errorProvider.SetError(textBox, string.Empty);
                return;
            }

            if (!string.IsNullOrEmpty(textBox.Text.Trim()))
            {
                errorProvider.SetError(textBox, Properties.Resources.InvalidValueMustBeFloatingPointNumber);
                errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                e.Cancel = true;
                return;
            }

            errorProvider.SetError(textBox, string.Empty);
            textBox.Text = "0";
        }

        /// <summary>
        /// Fills the fields from a shape picked on the map, with the update queued through
        /// BeginInvoke. Each box gets focus before its text is set, so moving on to the next box
        /// raises Validating and Validated on the previous one and stores its value. Capture then
        /// ends, and the picked shape is drawn without zooming.
        /// </summary>
        private void MapsManager_GeoFencingZoneEvent(object sender, GeoFenceZoneSelectedEventArgs e)
        {
            this.BeginInvoke(() =>
                {
                    if (e.GeoFenceZoneType == GeoFenceZoneType.Circle)
                    {                        
                        circleCenterLongitudeTextBox.Focus();
                        circleCenterLongitudeTextBox.Text = e.CircleCenter.Long.ToString(CultureInfo.CurrentCulture);
                        circleCenterLatitudeTextBox.Focus();
                        circleCenterLatitudeTextBox.Text = e.CircleCenter.Lat.ToString(CultureInfo.CurrentCulture);
                        circleRadiusTextBox.Focus();
                        circleRadiusTextBox.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(e.CircleRadius).ToString(CultureInfo.CurrentCulture);
                        // Unchecking ends capture mode and removes this handler through
                        // selectOnMapCheckBox_CheckedChanged.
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
                });            
        }
        /// <summary>
        /// Unchecking runs selectOnMapCheckBox_CheckedChanged, which ends capture and unsubscribes.
        /// Nothing happens when the box is already unchecked.
        /// </summary>
        private void ExitGeofenceSelectionMode()
        {
            if (selectOnMapCheckBox.Checked)
            {
                selectOnMapCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Zooms to the drawn shape, unlike the redraw that follows a map pick.
        /// </summary>
        private void showOnMapButton_Click(object sender, EventArgs e)
        {
            ShowOnMap(true);
        }

        /// <summary>
        /// Replaces this form's shapes with the one described by the text boxes. Every value must
        /// be non-zero, since 0 counts as unset, and the radius is passed in kilometres.
        /// </summary>
        private void ShowOnMap(bool zoom)
        {
            Utilities.Start(() =>
                            {
                                ClearGeofenceShanpesFromMap();

                                if (shapeComboBox.SelectedIndex == (int) GeofencingShape.Circle)
                                {
                                    double centerLongitude = double.Parse(circleCenterLongitudeTextBox.Text,
                                                                          CultureInfo.CurrentCulture),
                                           centerLatitude = double.Parse(circleCenterLatitudeTextBox.Text,
                                                                         CultureInfo.CurrentCulture);
                                    double radius =
                                        new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).KmFromDisplayUnits(
                                            double.Parse(circleRadiusTextBox.Text, CultureInfo.CurrentCulture));
                                    if ((centerLongitude != 0d) && (centerLatitude != 0d) && (radius != 0d))
                                    {
                                        _circles.Add(MapsManager.Default.
                                                         DrawCircle(centerLongitude, centerLatitude, radius,
                                                                    zoom));
                                    }
                                }
                                else
                                {
                                    // The rectangle is passed as west, north, east and south,
                                    // taken directly from the boxes.
                                    double westLongitude = double.Parse(rectangleWestTextBox.Text,
                                                                        CultureInfo.CurrentCulture),
                                           northLatitude = double.Parse(rectangleNorthTextBox.Text,
                                                                        CultureInfo.CurrentCulture);
                                    double eastLongitude = double.Parse(rectangleEastTextBox.Text,
                                                                        CultureInfo.CurrentCulture),
                                           southLatitude = double.Parse(rectangleSouthTextBox.Text,
                                                                        CultureInfo.CurrentCulture);
                                    if ((westLongitude != 0d) && (northLatitude != 0d) && (eastLongitude != 0d) &&
                                        (southLatitude != 0d))
                                    {
                                        _rectangles.Add(MapsManager.Default.
                                                            DrawRectangle(westLongitude, northLatitude, eastLongitude,
                                                                          southLatitude, zoom));
                                    }
                                }
                            });
        }

        /// <summary>
        /// Removes each drawn ID from the map and empties both lists. A second call, as when Cancel
        /// is followed by FormClosing, then removes nothing twice.
        /// </summary>
        private void ClearGeofenceShanpesFromMap()
        {
            foreach (int circle in _circles)
            {
                MapsManager.Default.ClearCircle(circle);
            }
            _circles.Clear();
            foreach (int square in _rectangles)
            {
                MapsManager.Default.ClearRectangle(square);
            }
            _rectangles.Clear();
        }

        /// <summary>
        /// Leaving selection mode on close removes this form's handler from the map's zone event,
        /// and its shapes are cleared.
        /// </summary>
        private void GeoFenceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ExitGeofenceSelectionMode();
            ClearGeofenceShanpesFromMap();
        }

        /// <summary>
        /// True when the DataSource table has a row with the fence's SourceNameId; index 0 looks
        /// for 155.
        /// </summary>
        private bool CheckDataSourceIdAssigned(int geoFenceIndex)
        {
            int geoFenceDataSourceNameId = GetGeoFenceDataSourceNameId(geoFenceIndex);
            DataRow[] dataRows = _configurationDataSet.Tables["DataSource"].Select(
                string.Format(CultureInfo.InvariantCulture, "SourceNameId = {0}", geoFenceDataSourceNameId));
            return dataRows.Length > 0;
        }
        private static int GetGeoFenceDataSourceNameId(int geoFenceIndex)
        {
            return geoFenceIndex + GeoFenceDataSourceNameIdBase;
        }

        /// <summary>
        /// Also switches the border width and the Save button, although the border value is not
        /// tied to one fence.
        /// </summary>
        private void EnableEditing(bool enable)
        {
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
    }
}
