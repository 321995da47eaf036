/*
 * Edits the geofence zones of one object's FM53-family device configuration. A data set fetched
 * from SessionData.Service holds STATUS, Profile, DataSource and ConfigurationValue tables, and
 * every control reads and writes ConfigurationValue rows chosen by the current status,
 * configuration, profile and a numeric parameter ID. Each zone owns a block of ten parameter IDs,
 * and Fm65_CAN polygons live in a separate profile-less parameter as a Base64 blob. InitData loads
 * everything and only then sets _initialized, which the selection handlers check before reloading.
 * After that, Validated handlers push single values into the data set, LoadParameters pulls a
 * whole zone back into the controls, and Save sends only the current configuration's values back
 * to the service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Jalterex.Globalization;
using tavl.Mapping;
using tavl.Properties;
using Telleza.Common;
using Telleza.Common.Track;
using Jalterex.Gps;
using Jalterex.Mapping;
using System.Drawing;

namespace tavl.FM4Configuration.FM53
{
    public partial class GeoFenceForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Parameter ID of zone index 0's polygon. GetPolygon and SetPolygon add the zero-based
        /// zone index to it, so zone index 3 uses 8163. That row is looked up with a null
        /// ProfileId.
        /// </summary>
        private const int PolygonParameterBaseId = 8160;
        /// <summary>
        /// Number of vertices a stored polygon always has. It is also the zone count the
        /// constructor sets for Fm65_CAN, and map captures with fewer points are padded up to it.
        /// </summary>
        private const int PolygonPointCount = 30;
        /// <summary>
        /// Bytes per single-precision float coordinate. One vertex takes two of them, so the parser
        /// steps 8 bytes at a time.
        /// </summary>
        private const int PolygonCoordinateDataLength = 4;
        /// <summary>
        /// Byte length of a decoded polygon blob: 30 vertices × 2 floats × 4 bytes = 240. Any other
        /// length, including a failed Base64 decode, is replaced by 240 zero bytes.
        /// </summary>
        private const int CoordinatesLength = 240;
        /// <summary>
        /// Passed to both save calls. LoadConfigurationStatuses sets it only when a STATUS row with
        /// StatusId 1 exists and the modification is not Fm65_CAN; otherwise it stays false.
        /// </summary>
        private bool _activeConfigurationPressent;
        /// <summary>
        /// Backing store for everything the form shows. GetConfiguration replaces it wholesale, and
        /// it does so again after a template is saved.
        /// </summary>
        private DataSet _configurationDataSet;
        /// <summary>
        /// Stays false until InitData finishes. This keeps selection-change events raised while the
        /// combo boxes are bound and filled from writing to, or reloading from, a half-loaded data
        /// set.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Object whose configuration is fetched on load. It is also the target of the save calls
        /// and of the reload after saving a template.
        /// </summary>
        private int _objectId;
        /// <summary>
        /// Device modification chosen at construction. It decides the zone count, the parameter ID
        /// base, whether the polygon shape exists, whether the overspeeding and template controls
        /// show, and which save call is used.
        /// </summary>
        private readonly Fm53Modification _modification;
        /// <summary>
        /// Set to 30 for Fm65_CAN and 20 otherwise. It bounds the zone selector and the drawing
        /// loop in showAllOnMapButton_Click.
        /// </summary>
        private readonly int _geozoneCount;

        /// <summary>
        /// Event options for the event combo. eventComboBox_Validated stores the selected index
        /// directly, so each entry's list position must equal its byte value (0..3).
        /// </summary>
        private static readonly KeyValuePair<string, byte>[] GeofencingGenerateEvents =
        {
            new KeyValuePair<string, byte>(Resources.no_events, 0), 
            new KeyValuePair<string, byte>(Resources.on_enter, 1), 
            new KeyValuePair<string, byte>(Resources.on_exit, 2), 
            new KeyValuePair<string, byte>(Resources.on_both, 3), 
        };
        /// <summary>
        /// Values skip 3, so index and value differ from SW21 onward (SW21 is index 3, value 4).
        /// priorityComboBox_Validated stores the value, and LoadParameters restores by value.
        /// </summary>
        private readonly List<KeyValuePair<string, int>> _priority = new List<KeyValuePair<string, int>>
                                                                         {
                                                                             new KeyValuePair<string, int>(Resources.Low, 0), 
                                                                             new KeyValuePair<string, int>(Resources.High, 1), 
                                                                             new KeyValuePair<string, int>(Resources.Panic, 2), 
                                                                             new KeyValuePair<string, int>(Resources.SW21, 4), 
                                                                             new KeyValuePair<string, int>(Resources.SW22, 5), 
                                                                             new KeyValuePair<string, int>(Resources.SW23, 6), 
                                                                             new KeyValuePair<string, int>(Resources.SW24, 7), 
                                                                         };

        /// <summary>
        /// Shape options whose values 0, 1 and 2 match the stored shape parameter. The polygon
        /// entry is appended only for Fm65_CAN. LoadParameters selects by stored value as an index,
        /// so each index must equal its value.
        /// </summary>
        private readonly List<KeyValuePair<string, int>> _shapes = new List<KeyValuePair<string, int>>
                                                                       {
                                                                           new KeyValuePair<string, int>(Resources.ZoneTypeCircle, 0),
                                                                           new KeyValuePair<string, int>(Resources.ZoneTypeSquare, 1), 
                                                                       };

        /// <summary>
        /// Options for the overspeeding enable editor. Its EditValue is written straight into the
        /// zone's enable parameter.
        /// </summary>
        private readonly List<KeyValuePair<string, int>> _overspeedingEnable = new List<KeyValuePair<string, int>>
                                                                       {
                                                                           new KeyValuePair<string, int>(Resources.Disable, 0),
                                                                           new KeyValuePair<string, int>(Resources.Enable, 1), 
                                                                       };

        /// <summary>
        /// These three lists hold the map object IDs returned by the MapsManager draw calls, one
        /// list per shape kind. ClearGeofenceShapesFromMap uses them to remove exactly what this
        /// form drew.
        /// </summary>
        private readonly List<int> _circles = new List<int>();
        private readonly List<int> _rectangles = new List<int>();
        private readonly List<int> _polygons = new List<int>();
        /// <summary>
        /// Vertices of the current zone's polygon, bound to the grid. ListChanged is wired to
        /// SetPolygon, so any add, delete or reset writes the whole list back as the Base64
        /// parameter.
        /// </summary>
        private readonly BindingList<IGpsLocation> _polygonPoints = new BindingList<IGpsLocation>();

        public GeoFenceForm(Fm53Modification modification)
        {
            // Must run first, because the designer creates the controls that the rest of the
            // constructor configures.
            InitializeComponent();

            _modification = modification;
            // The polygon option is added before shapeComboBox is bound, so it appears only for
            // this modification.
            if (_modification == Fm53Modification.Fm65_CAN)
            {
                _shapes.Add(new KeyValuePair<string, int>(Resources.ZoneTypePolygon, 2));
            }

            switch (_modification)
            {
                case Fm53Modification.Fm65_CAN:
                    // Fm65_CAN devices get 30 zones and visible overspeeding and template
                    // controls. Every other modification gets 20 zones with those controls hidden.
                    _geozoneCount = PolygonPointCount;
                    overspeedingLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    saveAsTemplateLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    loadFromTemplateLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    break;
                default:
                    _geozoneCount = 20;
                    overspeedingLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    saveAsTemplateLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    loadFromTemplateLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;
            }

            shapeComboBox.DisplayMember = "Key";
            shapeComboBox.ValueMember = "Value";
            shapeComboBox.DataSource = _shapes;
            // Passes the radius label through DisplayUnitsConverter for the configured measurement
            // system, matching the units the radius box displays.
            circleRadiusLayoutControlItem.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).FormatDistanceUnits(circleRadiusLayoutControlItem.Text);

            priorityComboBox.DisplayMember = "Key";
            priorityComboBox.ValueMember = "Value";
            priorityComboBox.DataSource = _priority;

            eventComboBox.DisplayMember = "Key";
            eventComboBox.ValueMember = "Value";
            eventComboBox.DataSource = GeofencingGenerateEvents;

            // Initialize receives the enable list, and the change handler is attached afterwards.
            overspeedingEnableLookUpEdit.Initialize(_overspeedingEnable);
            overspeedingEnableLookUpEdit.EditValueChanged += OverspeedingEnableLookUpEditOnEditValueChanged;

            polygonGridControl.DataSource = _polygonPoints;
            // The handler stays attached for the form's life. GetPolygon and the map capture
            // handler switch list events off while refilling, so the handler runs once per refill
            // rather than once per vertex.
            _polygonPoints.ListChanged += OnPolygonPointsListChanged;

            xGridColumn.Caption = Resources.Longitude;
            yGridColumn.Caption = Resources.Latitude;

            overspeedingEnableLayoutControlItem.Text = Resources.Enable;
        }

        /// <summary>
        /// Also records the object and appends " - " and its number to the window caption.
        /// </summary>
        public GeoFenceForm(int objectId, string objectNumber, Fm53Modification modification)
            : this(modification)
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
        /// Status of the configuration chosen in the status combo, read from its STATUS row. With
        /// nothing selected, the getter falls back to ActiveStored. Both save calls pass this value
        /// cast to an int.
        /// </summary>
        public ConfigurationStatus ConfigurationStatus
        {
            get
            {
                int id = CurrentStatusId;
                if (id != -1)
                {
                    return (ConfigurationStatus)id;
                }
                return ConfigurationStatus.ActiveStored;
            }
            set
            {
                // The combo box value is the ConfigurationId, so the configuration row that has the
                // requested status is selected.
                if (_configurationDataSet != null)
                {
                    // Only the first matching row is used. When no row matches, the current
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
        /// Profile chosen in the profile combo, or -1 when none is selected. The selected value is
        /// cast to int. A value of -1 makes LoadParameters return early and makes
        /// AddNewParameterRow create profile-less rows.
        /// </summary>
        public int ProfileId
        {
            get
            {
                if (profileComboBox != null && profileComboBox.SelectedValue != null)
                {
                    return (int)profileComboBox.SelectedValue;
                }
                return -1;
            }
            set
            {
                profileComboBox.SelectedValue = value;
            }
        }

        /// <summary>
        /// Zero-based position in the zone combo, whose items are the numbers 1..N; item 1 is index
        /// 0. Returns -1 when nothing is selected.
        /// </summary>
        public int GeoFenceIndex
        {
            get
            {
                if (geoFenceComboBox != null)
                {
                    return geoFenceComboBox.SelectedIndex;
                }
                return -1;
            }
            set
            {
                geoFenceComboBox.SelectedIndex = value;
            }
        }

        /// <summary>
        /// StatusId of the selected STATUS row, or -1 when none is selected. Every
        /// ConfigurationValue filter and every new row uses it.
        /// </summary>
        private int CurrentStatusId
        {
            get
            {
                DataRow configurationRow = CurrentConfigurationDataRow;
                if (configurationRow != null)
                {
                    return Convert.ToInt32(configurationRow["StatusId"], NumberFormatInfo.InvariantInfo);
                }
                return -1;
            }
        }

        /// <summary>
        /// ConfigurationId of the selected STATUS row, or -1 when none is selected. It scopes every
        /// parameter lookup, template overwrite and save filter.
        /// </summary>
        private int CurrentConfigurationId
        {
            get
            {
                DataRow configurationRow = CurrentConfigurationDataRow;
                if (configurationRow != null)
                {
                    return Convert.ToInt32(configurationRow["ConfigurationId"], NumberFormatInfo.InvariantInfo);
                }
                return -1;
            }
        }

        /// <summary>
        /// Looks up the selected ConfigurationId by primary key. Rows.Find needs the key that
        /// GetConfiguration sets on STATUS, so GetConfiguration must run before any selection is
        /// read.
        /// </summary>
        private DataRow CurrentConfigurationDataRow
        {
            get
            {
                DataRow configurationRow = null;
                if (configurationStatusComboBox != null && configurationStatusComboBox.SelectedValue != null)
                {
                    configurationRow = _configurationDataSet.Tables["STATUS"].Rows.Find(configurationStatusComboBox.SelectedValue);
                }
                return configurationRow;
            }
        }

        /// <summary>
        /// First of the ten parameter IDs owned by the selected zone. Every zone offset below is
        /// added to it.
        /// </summary>
        private int GeoFenceConfigurationId
        {
            get
            {
                return GetGeoFenceConfigurationId(GeoFenceIndex);
            }
        }

        /// <summary>
        /// Offsets +3 to +6 hold two coordinate pairs. For a circle, X1 and Y1 are the center
        /// longitude and latitude and X2 is the radius in meters. For a rectangle they hold the
        /// edges as the rectangle handlers write them. Example: on the default modification, zone
        /// index 2 has base 50, so X1 is 53 and Y2 is 56.
        /// </summary>
        private int GeoFenceConfigurationX1Id { get { return GeoFenceConfigurationId + 3; } }
        private int GeoFenceConfigurationY1Id { get { return GeoFenceConfigurationId + 4; } }
        private int GeoFenceConfigurationX2Id { get { return GeoFenceConfigurationId + 5; } }
        private int GeoFenceConfigurationY2Id { get { return GeoFenceConfigurationId + 6; } }

        /// <summary>
        /// Enable flag at offset +8 of the zone's block. The delay is at +7 and the maximum speed
        /// at +9, the same offsets GetCurrentOverspeedingConfiguration uses.
        /// </summary>
        private int OverSpeedingEnableId
        {
            get { return GeoFenceConfigurationId + 8; }
        }

        private int OverSpeedingMaxSpeedId
        {
            get { return GeoFenceConfigurationId + 9; }
        }

        private int OverSpeedingDelayId
        {
            get { return GeoFenceConfigurationId + 7; }
        }

        /// <summary>
        /// SourceNameId that links the selected zone to the DataSource table.
        /// </summary>
        private int GeoFenceDataSourceNameId
        {
            get
            {
                return GetGeoFenceDataSourceNameId(GeoFenceIndex);
            }
        }

        /// <summary>
        /// ConfigurationId picked in the template dialog. OverwriteValues reads it as the source of
        /// the copied values.
        /// </summary>
        private int TemplateConfigurationId
        {
            get;
            set;
        }

        /// <summary>
        /// Builds a fresh view on each access, holding template rows (status Template, type FM53)
        /// sorted by name. Both template buttons hand it to GeoFenceTemplateForm.
        /// </summary>
        private DataView TemplateDataView
        {
            get
            {
                return new DataView(_configurationDataSet.Tables["Status"])
                {
                    Sort = "Name",
                    RowFilter = string.Format("StatusId = {0} AND Type = {1}", (int)ConfigurationStatus.Template, (int)ConfigurationType.FM53)
                };
            }
        }

        /// <summary>
        /// Order matters. The data set must exist before statuses bind, and a status must be
        /// selected before the profile and border width are read, because every filter uses
        /// CurrentStatusId and CurrentConfigurationId. The zone combo must also hold its items
        /// before LoadParameters reads GeoFenceIndex.
        /// </summary>
        void InitData()
        {
            GetConfiguration(_objectId);
            LoadConfigurationStatuses();
            int profileId = LoadConfigurationProfiles();
            LoadGeoFenceFrameBorderSize();
            LoadGeoFenceIndexes();

            // If no profile is found there is nothing to load, and the zone controls keep their
            // current contents.
            if (profileId != -1)
            {
                LoadParameters();
            }

            // Set last. From here on, selection changes in the combo boxes reload or write data.
            _initialized = true;
        }

        private void GetConfiguration(int objectId)
        {
            _configurationDataSet = SessionData.Service.GetConfiguration3(objectId);
            if (_configurationDataSet.Tables.Contains("STATUS"))
            {
                // Makes ConfigurationId the STATUS primary key, so CurrentConfigurationDataRow can
                // use Rows.Find.
                _configurationDataSet.Tables["STATUS"].PrimaryKey = new[] { _configurationDataSet.Tables["STATUS"].Columns["ConfigurationId"] };
            }
        }

        private void LoadConfigurationStatuses()
        {
            // Backup and Template configurations are excluded from the selector, and the remaining
            // rows sort by name. Any selection change raised while binding arrives before
            // _initialized is set.
            var statusView = new DataView(_configurationDataSet.Tables["Status"])
            {
                Sort = "Name",
                RowFilter = string.Format("StatusId <> {0} AND StatusId <> {1}", (int)ConfigurationStatus.Backup, (int)ConfigurationStatus.Template)
            };

            configurationStatusComboBox.ValueMember = "ConfigurationId";
            configurationStatusComboBox.DisplayMember = "Name";
            configurationStatusComboBox.DataSource = statusView;

            // Searches the whole table, not the filtered view, for a row with StatusId 1.
            if (statusView.Table.Select("StatusId = 1").Length > 0)
            {
                _activeConfigurationPressent = _modification != Fm53Modification.Fm65_CAN;
            }
        }

        /// <summary>
        /// Binds the profiles of the object's mobile profile, ordered by Priority, and returns the
        /// selected one's ID. Returns -1 when the object row has no parent mobile profile or
        /// nothing ends up selected.
        /// </summary>
        private int LoadConfigurationProfiles()
        {
            // ObjectData.Instance is indexed by object ID. The profile set comes from the parent
            // row reached through the MobileProfile_Object relation.
            DataRow objectRow = ObjectData.Instance[_objectId];
            DataRow mobileProfileRow = objectRow.GetParentRow("MobileProfile_Object");
            if (mobileProfileRow != null)
            {
                var profileView = new DataView(_configurationDataSet.Tables["Profile"])
                {
                    RowFilter = string.Format(CultureInfo.InvariantCulture, "MobileProfileId = {0}", mobileProfileRow["MobileProfileId"]),
                    Sort = "Priority"
                };
                profileComboBox.DataSource = profileView;
                profileComboBox.ValueMember = "ProfileId";
                profileComboBox.DisplayMember = "Name";

                if (profileComboBox.SelectedValue != null)
                {
                    return (int)profileComboBox.SelectedValue;
                }
            }

            return -1;
        }

        /// <summary>
        /// Items are the ints 1.._geozoneCount. InitData calls this once, so the items are added
        /// without clearing first.
        /// </summary>
        private void LoadGeoFenceIndexes()
        {
            for (int i = 1; i <= _geozoneCount; i++)
            {
                geoFenceComboBox.Items.Add(i);
            }
            // Selecting the boxed int 1 matches the first item by Equals, which gives
            // GeoFenceIndex 0.
            geoFenceComboBox.SelectedItem = 1;
        }

        /// <summary>
        /// Border width is parameter ID 20, scoped to the current status, profile and configuration
        /// but not to a zone. It is reloaded on a status or profile change, not on a zone change.
        /// </summary>
        private void LoadGeoFenceFrameBorderSize()
        {
            DataView dataView = CreateGeoFenceFrameBorderValuesView();
            if (dataView.Count > 0 && dataView[0]["ParameterValue"] != DBNull.Value)
            {
                decimal borderWidth;
                // A value that fails to parse as an integer leaves borderWidth at 0.
                decimal.TryParse(dataView[0]["ParameterValue"].ToString(), NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out borderWidth);
                borderWidthNumericUpDown.Value = borderWidth;
            }
            else
            {
                // A missing row or a null value shows 0.
                borderWidthNumericUpDown.Value = 0;
            }
        }

        private void SaveGeoFenceFrameBorderSize()
        {
            // Creates the ID 20 row for the current profile if it is missing, and stores the value
            // as an invariant decimal string.
            SetParameterValue(20, borderWidthNumericUpDown.Value.ToString(CultureInfo.InvariantCulture));
        }

        private DataView CreateGeoFenceFrameBorderValuesView()
        {
            // Same filter GetParameterRow builds for profile-scoped values, fixed to ID 20.
            var dataView = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
                            {
                                RowFilter = string.Format(CultureInfo.InvariantCulture
                                , "StatusId = {0} AND ID = {1} AND ProfileId = {2} AND ConfigurationId = {3}", CurrentStatusId, 20, ProfileId, CurrentConfigurationId)
                            };
            return dataView;
        }

        /// <summary>
        /// Returns the stored text of one parameter, or "0" when the row or its value is missing,
        /// so numeric parsers get 0 for absent settings. Passing global selects the profile-less
        /// row.
        /// </summary>
        private string GetParameterValue(int parameterId, bool global = false)
        {
            DataRow parameterRow = GetParameterRow(parameterId, global);
            if (parameterRow != null && parameterRow["ParameterValue"] != DBNull.Value)
            {
                return parameterRow["ParameterValue"].ToString();
            }
            return "0";
        }

        /// <summary>
        /// Updates the first matching row, or adds one when none matches, and returns true only
        /// when a row was added. The value is always a string, so callers format numbers with the
        /// invariant culture first.
        /// </summary>
        private bool SetParameterValue(int parameterId, string newValue, bool global = false)
        {
            bool addedNewRow = false;

            DataRow parameterRow = GetParameterRow(parameterId, global);
            if (parameterRow == null)
            {
                parameterRow = AddNewParameterRow(parameterId, global);
                addedNewRow = true;
            }

            parameterRow["ParameterValue"] = newValue;

            return addedNewRow;
        }

        /// <summary>
        /// SetShapeType, SetPriority and SetEvent each read the zone's three header values, replace
        /// one, and write all three back. After any of them runs, all three rows exist for the
        /// zone.
        /// </summary>
        private void SetShapeType(int shapeType)
        {
            int tempShape;
            int tempPriority;
            int tempEvent;
            GetCurrentGeoFenceConfiguration(out tempShape, out tempPriority, out tempEvent);
            SetGeoFenceConfiguration(shapeType, tempPriority, tempEvent);
        }

        private void SetPriority(int priority)
        {
            int tempShape;
            int tempPriority;
            int tempEvent;
            GetCurrentGeoFenceConfiguration(out tempShape, out tempPriority, out tempEvent);
            SetGeoFenceConfiguration(tempShape, priority, tempEvent);
        }

        private void SetEvent(int enterExitEvent)
        {
            int tempShape;
            int tempPriority;
            int tempEvent;
            GetCurrentGeoFenceConfiguration(out tempShape, out tempPriority, out tempEvent);
            SetGeoFenceConfiguration(tempShape, tempPriority, enterExitEvent);
        }

        /// <summary>
        /// Header layout of a zone block: the base ID holds the shape, base+1 the priority value,
        /// and base+2 the event.
        /// </summary>
        private void SetGeoFenceConfiguration(int shapeType, int priority, int enterExitEvent)
        {
            int shapeParameterId = GeoFenceConfigurationId;
            int priorityParameterId = GeoFenceConfigurationId + 1;
            int eventParameterId = GeoFenceConfigurationId + 2;

            SetParameterValue(shapeParameterId, shapeType.ToString(CultureInfo.InvariantCulture));
            SetParameterValue(priorityParameterId, priority.ToString(CultureInfo.InvariantCulture));
            SetParameterValue(eventParameterId, enterExitEvent.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// int.TryParse here uses the current culture. Unparseable or missing values become 0.
        /// </summary>
        private void GetCurrentGeoFenceConfiguration(out int shapeType, out int priority, out int enterExitEvent)
        {
            int shapeParameterId = GeoFenceConfigurationId;
            int priorityParameterId = GeoFenceConfigurationId + 1;
            int eventParameterId = GeoFenceConfigurationId + 2;

            string stringValue = GetParameterValue(shapeParameterId);
            int.TryParse(stringValue, out shapeType);
            stringValue = GetParameterValue(priorityParameterId);
            int.TryParse(stringValue, out priority);
            stringValue = GetParameterValue(eventParameterId);
            int.TryParse(stringValue, out enterExitEvent);
        }

        /// <summary>
        /// Same pattern for the overspeeding values: +8 enable, +9 maximum speed, +7 delay.
        /// </summary>
        private void GetCurrentOverspeedingConfiguration(out int enable, out int maxSpeed, out int eventDelay)
        {
            int enableParameterId = GeoFenceConfigurationId + 8;
            int maxSpeedParameterId = GeoFenceConfigurationId + 9;
            int eventDelayParameterId = GeoFenceConfigurationId + 7;

            string stringValue = GetParameterValue(enableParameterId);
            int.TryParse(stringValue, out enable);
            stringValue = GetParameterValue(maxSpeedParameterId);
            int.TryParse(stringValue, out maxSpeed);
            stringValue = GetParameterValue(eventDelayParameterId);
            int.TryParse(stringValue, out eventDelay);
        }

        /// <summary>
        /// Returns the first ConfigurationValue row for this status, configuration and parameter
        /// ID. It is scoped to the selected profile, or to rows whose ProfileId is null when global
        /// is true. Returns null when nothing matches or no data set is loaded.
        /// </summary>
        private DataRow GetParameterRow(int parameterId, bool global = false)
        {
            if (_configurationDataSet == null)
            {
                return null;
            }

            // Example: status 2, profile 5, configuration 7 and ID 53 give "StatusId = 2 AND
            // ProfileId = 5 AND ConfigurationId = 7 AND ID = 53". With global, the profile part
            // becomes "ProfileId IS NULL". With ProfileId -1, the non-global filter reads
            // "ProfileId = -1".
            var valueFilter = string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ProfileId {1} AND ConfigurationId = {2} AND ID = {3}"
            , CurrentStatusId, (global ? "IS NULL" : "= " + ProfileId), CurrentConfigurationId, parameterId);

            var valueView = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
            {
                RowFilter = valueFilter
            };

            if (valueView.Count > 0)
            {
                return valueView[0].Row;
            }
            return null;
        }

        /// <summary>
        /// ID and ParameterId both get the parameter number. GetParameterRow filters on ID, while
        /// OverwriteValues filters on ParameterId.
        /// </summary>
        private DataRow AddNewParameterRow(int parameterId, bool global = false)
        {
            var valueRow = _configurationDataSet.Tables["ConfigurationValue"].NewRow();
            valueRow["StatusId"] = CurrentStatusId;
            valueRow["ID"] = parameterId;
            valueRow["ParameterId"] = parameterId;
            valueRow["ConfigurationId"] = CurrentConfigurationId;
            // ProfileId stays DBNull for global rows and when no profile is selected. That is what
            // the IS NULL filter in GetParameterRow matches.
            if (ProfileId != -1 && !global)
            {
                valueRow["ProfileId"] = ProfileId;
            }
            // The row joins the live table, so later lookups and FilterConfigurationDataSet see
            // it.
            _configurationDataSet.Tables["ConfigurationValue"].Rows.Add(valueRow);

            return valueRow;
        }

        /// <summary>
        /// Pulls the selected zone from the data set into the controls and shows the group for its
        /// shape. It runs after every relevant selection change and after a template is loaded.
        /// </summary>
        private void LoadParameters()
        {
            if (GeoFenceIndex == -1 || ProfileId == -1)
            {
                return;
            }

            int shapeType;
            int priority;
            int enterExitEvent;
            GetCurrentGeoFenceConfiguration(out shapeType, out priority, out enterExitEvent);

            // The stored shape is used as an index. A value outside the list, such as 2 on a
            // device with only two shapes, falls back to circle. Changing SelectedIndex raises
            // shapeComboBox_SelectedIndexChanged, which after initialization writes the shape back
            // and reloads; the nested pass sets the same index, so it raises no further change.
            if (0 <= shapeType && shapeType < shapeComboBox.Items.Count)
            {
                shapeComboBox.SelectedIndex = shapeType;
            }
            else
            {
                shapeComboBox.SelectedIndex = 0;
            }

            // Priority is matched by value, not by index: a stored 5 maps to index 4 (SW22).
            // Unknown values fall back to index 0.
            int priorityIndex = _priority.FindIndex(p => p.Value == priority);
            if (0 <= priorityIndex && priorityIndex < priorityComboBox.Items.Count)
            {
                priorityComboBox.SelectedIndex = priorityIndex;
            }
            else
            {
                priorityComboBox.SelectedIndex = 0;
            }

            // Events are stored as their index, so a stored 2 selects index 2 and anything out of
            // range selects 0.
            if (0 <= enterExitEvent && enterExitEvent < eventComboBox.Items.Count)
            {
                eventComboBox.SelectedIndex = enterExitEvent;
            }
            else
            {
                eventComboBox.SelectedIndex = 0;
            }

            // Coordinates default to 0 when missing or unparseable. Parsing uses the invariant
            // culture because the Validated handlers store invariant strings.
            double coordinate1 = 0, coordinate2 = 0, coordinate3 = 0, coordinate4 = 0;
            double.TryParse(GetParameterValue(GeoFenceConfigurationX1Id), NumberStyles.Float, NumberFormatInfo.InvariantInfo, out coordinate1);
            double.TryParse(GetParameterValue(GeoFenceConfigurationY1Id), NumberStyles.Float, NumberFormatInfo.InvariantInfo, out coordinate2);
            double.TryParse(GetParameterValue(GeoFenceConfigurationX2Id), NumberStyles.Float, NumberFormatInfo.InvariantInfo, out coordinate3);
            double.TryParse(GetParameterValue(GeoFenceConfigurationY2Id), NumberStyles.Float, NumberFormatInfo.InvariantInfo, out coordinate4);

            if (_modification == Fm53Modification.Fm65_CAN)
            {
                // Polygon and overspeeding values are only loaded on Fm65_CAN. Setting the enable
                // EditValue raises OverspeedingEnableLookUpEditOnEditValueChanged, which writes
                // the value back.
                GetPolygon();
                int enable, maxSpeed, eventDelay;
                GetCurrentOverspeedingConfiguration(out enable, out maxSpeed, out eventDelay);
                overspeedingEnableLookUpEdit.EditValue = enable;
                overspeedingSpeedSpinEdit.EditValue = maxSpeed;
                overspeedingDelaySpinEdit.EditValue = eventDelay;
            }

            // Branches on the combo's value after the fallback above, not on the raw stored shape.
            switch ((int)shapeComboBox.SelectedValue)
            {
                case 0:
                    circleCenterLongitudeTextBox.Text = coordinate1.ToString(CultureInfo.CurrentCulture);
                    circleCenterLatitudeTextBox.Text = coordinate2.ToString(CultureInfo.CurrentCulture);
                    // The radius is stored in meters: dividing by 1000 gives km, which is then
                    // converted to display units. Example: a stored 2500 shows as 2.5 in a metric
                    // setting.
                    circleRadiusTextBox.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(coordinate3 / 1000.0).ToString(CultureInfo.CurrentCulture);

                    rectangleLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    polygonLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    circleLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    break;
                case 1:
                    // The stored Y pair is swapped for display: Y2 goes to the North box and Y1 to
                    // the South box. This mirrors how the North and South Validated handlers write
                    // the pair.
                    double temp = coordinate2;
                    coordinate2 = coordinate4;
                    coordinate4 = temp;
                    rectangleWestTextBox.Text = coordinate1.ToString(CultureInfo.CurrentCulture);
                    rectangleNorthTextBox.Text = coordinate2.ToString(CultureInfo.CurrentCulture);
                    rectangleEastTextBox.Text = coordinate3.ToString(CultureInfo.CurrentCulture);
                    rectangleSouthTextBox.Text = coordinate4.ToString(CultureInfo.CurrentCulture);

                    circleLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    polygonLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    rectangleLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    break;
                // GetPolygon has already loaded the grid for this zone above, so only the group
                // visibility changes here.
                case 2:
                    circleLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    rectangleLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    polygonLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    break;
            }

            // Editing is allowed only when the DataSource table has a row for this zone's
            // SourceNameId.
            bool editingEnabled = CheckDataSourceIdAssigned(GeoFenceIndex);
            EnableEditing(editingEnabled);
        }

        /// <summary>
        /// Refills the bound vertex list from the stored blob. List events are off during Clear and
        /// Add, so SetPolygon does not run once per vertex. The handler is detached around
        /// ResetBindings, so the grid refreshes without re-serialising what was just read.
        /// </summary>
        private void GetPolygon()
        {
            _polygonPoints.RaiseListChangedEvents = false;
            _polygonPoints.Clear();

            foreach (var point in GetPolygon(GeoFenceIndex))
            {
                _polygonPoints.Add(point);
            }

            _polygonPoints.RaiseListChangedEvents = true;
            _polygonPoints.ListChanged -= OnPolygonPointsListChanged;
            _polygonPoints.ResetBindings();
            _polygonPoints.ListChanged += OnPolygonPointsListChanged;
        }

        /// <summary>
        /// Reads the profile-less polygon parameter for any zone index. It serves the current zone
        /// and, in showAllOnMapButton_Click, every zone in turn.
        /// </summary>
        private IList<IGpsLocation> GetPolygon(int index)
        {
            var coordinatesString = GetParameterValue(index + PolygonParameterBaseId, true);
            var coordinates = new BindingList<IGpsLocation>(ParsePolygonString(coordinatesString));
            return coordinates;
        }

        /// <summary>
        /// Serialises the whole bound list and stores it as the current zone's global polygon
        /// parameter, creating the row if needed.
        /// </summary>
        private void SetPolygon()
        {
            var newValue = CreatePolygonString();
            SetParameterValue(GeoFenceIndex + PolygonParameterBaseId, newValue, true);
        }

        /// <summary>
        /// Decodes a Base64 blob into exactly 30 vertices. Text that does not decode to 240 bytes,
        /// including the "0" that GetParameterValue returns for a missing value, yields 30 points
        /// at zero.
        /// </summary>
        private IList<IGpsLocation> ParsePolygonString(string coordinatesString)
        {
            var coordinates = new BindingList<IGpsLocation>();
            var coordinatesData = new byte[0];

            try
            {
                // A decode failure leaves the empty array in place, and the length check below
                // then replaces it.
                coordinatesData = Convert.FromBase64String(coordinatesString);
            }
            catch
            {
            }

            if (coordinatesData.Length != CoordinatesLength)
            {
                coordinatesData = new byte[CoordinatesLength];
            }

            // Steps 8 bytes per vertex: i takes the values 0, 8, … 232, giving 30 iterations.
            // BitConverter reads the floats in the machine's byte order.
            for (var i = 0; i < CoordinatesLength; i += PolygonCoordinateDataLength * 2)
            {
                var lat = BitConverter.ToSingle(coordinatesData, i);
                var lon = BitConverter.ToSingle(coordinatesData, i + PolygonCoordinateDataLength);

                coordinates.Add(new GpsLocation(lon, lat));
            }

            return coordinates;
        }

        /// <summary>
        /// Writes each vertex as two 4-byte floats and Base64-encodes the result. A 30-vertex list
        /// yields the 240 bytes ParsePolygonString expects. Each double is narrowed to float, so
        /// precision beyond float is lost on storage.
        /// </summary>
        private string CreatePolygonString()
        {
            var data = new List<byte>();
            foreach (IGpsLocation coordinates in _polygonPoints)
            {
                var longitude = BitConverter.GetBytes((float)coordinates.Long);
                var latitude = BitConverter.GetBytes((float)coordinates.Lat);

                data.AddRange(longitude);
                data.AddRange(latitude);
            }

            var newValue = Convert.ToBase64String(data.ToArray());
            return newValue;
        }

        /// <summary>
        /// In designer mode, data loading is skipped. Selecting circle first happens while
        /// _initialized is false, so no parameter is written.
        /// </summary>
        private void GeoFenceForm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            shapeComboBox.SelectedIndex = 0;
            InitData();
        }

        /// <summary>
        /// Calls Validate on each box; &amp;&amp; stops at the first false. Shape 0 checks the
        /// circle boxes, and every other shape value checks the rectangle boxes.
        /// </summary>
        private bool ValidateControls()
        {
            bool isValid;
            if ((int)shapeComboBox.SelectedValue == 0)
            {
                isValid = circleCenterLongitudeTextBox.Validate() &&
                          circleCenterLatitudeTextBox.Validate() && circleRadiusTextBox.Validate();
            }
            else
            {
                isValid = rectangleWestTextBox.Validate() && rectangleNorthTextBox.Validate() &&
                          rectangleEastTextBox.Validate() && rectangleSouthTextBox.Validate();
            }

            return isValid;
        }

        /// <summary>
        /// Validates, then asks Yes/No/Cancel with No as the default. Yes saves and closes, No
        /// closes without saving, and Cancel or dismissing the box keeps the form open.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if (!ValidateControls())
            {
                return;
            }

            // The message names the selected configuration, taken from its Name column.
            var confirmDialogResult = XtraMessageBox.Show(this, string.Format(CultureInfo.CurrentCulture
                , Resources.ConfigurationWillBeSavedAsNewConfigurationFormat
                , ((DataRowView)configurationStatusComboBox.SelectedItem)["Name"], Environment.NewLine)

                , Resources.ConfirmConfigurationSaving, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (confirmDialogResult == DialogResult.Yes)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;

                    switch (_modification)
                    {
                        case Fm53Modification.Fm65_CAN:
                            // Fm65_CAN uses the save call that also carries the GPSData read
                            // option as an invariant integer string. Both calls send the filtered
                            // copy from FilterConfigurationDataSet, with the status as an int.
                            SessionData.Service.SaveConfigurationWithPollParameter(_objectId, FilterConfigurationDataSet(), (int)ConfigurationStatus, _activeConfigurationPressent, ((int)PacketReadOptions.GPSData).ToString(CultureInfo.InvariantCulture));
                            break;
                        default:
                            SessionData.Service.SaveConfiguration2(_objectId, FilterConfigurationDataSet(), (int)ConfigurationStatus, _activeConfigurationPressent);
                            break;
                    }

                    Close();
                }
                finally
                {
                    // Restores the cursor even when the service call throws. The exception still
                    // propagates, so Close is not reached and the form stays open.
                    Cursor = Cursors.Default;
                }
            }
            else if (confirmDialogResult == DialogResult.No)
            {
                Close();
            }
        }

        /// <summary>
        /// Checking enters map capture for the selected shape and subscribes to the zone event;
        /// unchecking leaves capture and unsubscribes. CheckedChanged fires only on a real change,
        /// so there is at most one subscription at a time.
        /// </summary>
        private void selectOnMapCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (selectOnMapCheckBox.Checked)
            {
                var zoneType = GeoFenceZoneType.None;

                switch ((int)shapeComboBox.SelectedValue)
                {
                    case 0:
                        zoneType = GeoFenceZoneType.Circle;
                        break;
                    case 1:
                        zoneType = GeoFenceZoneType.Square;
                        break;
                    case 2:
                        zoneType = GeoFenceZoneType.Polygon;
                        break;
                }

                MapsManager.Default.GeoFencingZoneEvent += MapsManager_GeoFencingZoneEvent;
                MapsManager.Default.EnterGeoFencingCaptureMode(zoneType);
            }
            else
            {
                MapsManager.Default.ExitGeoFencingCaptureMode();
                MapsManager.Default.GeoFencingZoneEvent -= MapsManager_GeoFencingZoneEvent;
            }
        }

        /// <summary>
        /// Leaves map capture first. After initialization, a status change reloads both the border
        /// width and the zone, since both are scoped by status.
        /// </summary>
        private void configurationStatusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExitGeofenceSelectionMode();

            if (_initialized)
            {
                LoadGeoFenceFrameBorderSize();
                LoadParameters();
            }
        }

        /// <summary>
        /// A zone change reloads only the zone parameters, because the border width does not depend
        /// on the zone.
        /// </summary>
        private void geoFenceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExitGeofenceSelectionMode();

            if (_initialized)
            {
                LoadParameters();
            }
        }

        /// <summary>
        /// Writes the new shape into the zone before reloading, so LoadParameters shows the group
        /// for the new shape along with the coordinates already stored for the zone.
        /// </summary>
        private void shapeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExitGeofenceSelectionMode();

            if (_initialized)
            {
                SetShapeType(shapeComboBox.SelectedIndex);
                LoadParameters();
            }
        }

        /// <summary>
        /// Draws every zone of the selected profile and configuration without zooming on each one,
        /// then zooms to all of them. Shapes this form drew earlier are cleared first.
        /// </summary>
        private void showAllOnMapButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ClearGeofenceShapesFromMap();

                // One view is reused for every lookup by rewriting its RowFilter. GetCoordinate
                // also rewrites it, which is why the base filter is kept in parameterRowFilter.
                var parameterView = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
                {
                    RowFilter = string.Format(CultureInfo.InvariantCulture, "ProfileId = {0} AND ConfigurationId = {1}",
                                ProfileId, CurrentConfigurationId),
                };
                var parameterRowFilter = parameterView.RowFilter;
                for (int i = 0; i < _geozoneCount; i++)
                {
                    var idBase = GetGeoFenceConfigurationId(i);

                    parameterView.RowFilter = parameterRowFilter + " AND ID = " + idBase;
                    // Zones with no shape row, or a null shape, are skipped.
                    if (parameterView.Count == 0 || parameterView[0]["ParameterValue"] == DBNull.Value)
                    {
                        continue;
                    }

                    // int.Parse throws on a non-integer shape value. The finally block only
                    // restores the cursor, so the exception leaves the handler.
                    int shape = int.Parse(parameterView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);
                    switch (shape)
                    {
                        case 0: // Circle
                            double circle_center_lon = GetCoordinate(parameterView, parameterRowFilter, idBase + 3);
                            // |x| < Double.Epsilon holds only for zero. Any coordinate or radius
                            // stored as exactly 0, or missing (which GetCoordinate returns as 0),
                            // skips the zone.
                            if (Math.Abs(circle_center_lon) < Double.Epsilon)
                            {
                                continue;
                            }
                            double circle_center_lat = GetCoordinate(parameterView, parameterRowFilter, idBase + 4);
                            if (Math.Abs(circle_center_lat) < Double.Epsilon)
                            {
                                continue;
                            }
                            double circle_radius = GetCoordinate(parameterView, parameterRowFilter, idBase + 5);
                            if (Math.Abs(circle_radius) < Double.Epsilon)
                            {
                                continue;
                            }
                            // Converts meters to km, the unit ShowOnMap also passes to DrawCircle;
                            // 2500 becomes 2.5.
                            circle_radius /= 1000.0;

                            var circleId = MapsManager.Default.DrawCircle(circle_center_lon, circle_center_lat,
                                    circle_radius, false);
                            _circles.Add(circleId);
                            break;
                        case 1: // Rectangle
                            double rectangle_top_left_x = GetCoordinate(parameterView, parameterRowFilter, idBase + 3);
                            if (Math.Abs(rectangle_top_left_x) < Double.Epsilon)
                            {
                                continue;
                            }
                            double rectangle_top_left_y = GetCoordinate(parameterView, parameterRowFilter, idBase + 4);
                            if (Math.Abs(rectangle_top_left_y) < Double.Epsilon)
                            {
                                continue;
                            }
                            double rectangle_height = GetCoordinate(parameterView, parameterRowFilter, idBase + 5);
                            if (Math.Abs(rectangle_height) < Double.Epsilon)
                            {
                                continue;
                            }
                            double rectangle_width = GetCoordinate(parameterView, parameterRowFilter, idBase + 6);
                            if (Math.Abs(rectangle_width) < Double.Epsilon)
                            {
                                continue;
                            }

                            // Passes the stored X1, Y1, X2 and Y2 in that order.
                            var rectangleId = MapsManager.Default.DrawRectangle(rectangle_top_left_x,
                                    rectangle_top_left_y, rectangle_height, rectangle_width, false);
                            _rectangles.Add(rectangleId);
                            break;
                        case 2: // Polygon
                            // Polygon zones are read from the profile-less parameter, so their
                            // vertices do not depend on the selected profile. Consecutive
                            // duplicate vertices are removed before drawing.
                            var points = GetPolygon(i);
                            ICollection<IGpsLocation> polygon = CreatePolygon(points);
                            var polygonId = MapsManager.Default.DrawPolygon(polygon, false, AppConfig.Default.GeofencingLineColor, AppConfig.Default.MapZoneFillColor, AppConfig.Default.GeofencingLineWidth, null);
                            _polygons.Add(polygonId);
                            break;
                    }
                }

                MapsManager.Default.ZoomToAllZones();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Narrows the shared view to one ID and returns its value parsed with the invariant
        /// culture, or 0 for a missing or null row. An unparseable value throws. The view's filter
        /// is left changed.
        /// </summary>
        private double GetCoordinate(DataView dataView, string rowFilter, int parameterId)
        {
            dataView.RowFilter = rowFilter + " AND ID = " + parameterId;
            if (dataView.Count != 0 && dataView[0]["ParameterValue"] != DBNull.Value)
            {
                return double.Parse(dataView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);
            }

            return 0.0;
        }

        /// <summary>
        /// Removes drawn shapes before closing. Because the button has CausesValidation false,
        /// clicking it does not run the focused box's Validating handler first.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            ClearGeofenceShapesFromMap();
            Close();
        }

        private void profileComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExitGeofenceSelectionMode();

            if (_initialized)
            {
                LoadGeoFenceFrameBorderSize();
                LoadParameters();
            }
        }

        /// <summary>
        /// Writes only when the box loses focus and validates, not on every spin.
        /// </summary>
        private void borderWidthNumericUpDown_Validated(object sender, EventArgs e)
        {
            SaveGeoFenceFrameBorderSize();
        }

        private void priorityComboBox_Validated(object sender, EventArgs e)
        {
            // Stores the item's value, not its index, so SW21 is stored as 4.
            int priority = Convert.ToInt32(priorityComboBox.SelectedValue, NumberFormatInfo.InvariantInfo);
            SetPriority(priority);
        }

        private void eventComboBox_Validated(object sender, EventArgs e)
        {
            // Stores the index, which equals the event byte for this list.
            SetEvent(eventComboBox.SelectedIndex);
        }

        private void circleCenterLongitudeTextBox_Validated(object sender, EventArgs e)
        {
            // The text is parsed in the current culture and stored in the invariant one: "12,5" in
            // a comma-decimal culture becomes "12.5". Validating has already rejected bad text or
            // turned blank text into "0" before this runs.
            SetParameterValue(GeoFenceConfigurationX1Id, double.Parse(circleCenterLongitudeTextBox.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture));
        }

        private void circleCenterLatitudeTextBox_Validated(object sender, EventArgs e)
        {
            SetParameterValue(GeoFenceConfigurationY1Id, double.Parse(circleCenterLatitudeTextBox.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture));
        }

        private void circleRadiusTextBox_Validated(object sender, EventArgs e)
        {
            // Converts display units to km, multiplies by 1000 and rounds to whole meters: 2.5 km
            // is stored as "2500".
            SetParameterValue(GeoFenceConfigurationX2Id, Math.Round(new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).KmFromDisplayUnits(double.Parse(circleRadiusTextBox.Text, CultureInfo.CurrentCulture)) * 1000).ToString(CultureInfo.InvariantCulture));
        }

        private void rectangleEastTextBox_Validated(object sender, EventArgs e)
        {
            SetParameterValue(GeoFenceConfigurationX2Id, double.Parse(rectangleEastTextBox.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Parses both latitude boxes and swaps them before writing the pair, so the North box ends
        /// up in Y2 and the South box in Y1. A TryParse failure gives 0.
        /// </summary>
        private void rectangleNorthTextBox_Validated(object sender, EventArgs e)
        {
            double north, south;
            double.TryParse(rectangleNorthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out north);
            double.TryParse(rectangleSouthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out south);

            double temp = north;
            north = south;
            south = temp;
            SetParameterValue(GeoFenceConfigurationY1Id, north.ToString(CultureInfo.InvariantCulture));
            SetParameterValue(GeoFenceConfigurationY2Id, south.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Writes the same pair as the North handler, so whichever box validates last leaves both
        /// IDs matching the boxes.
        /// </summary>
        private void rectangleSouthTextBox_Validated(object sender, EventArgs e)
        {
            double north, south;
            double.TryParse(rectangleNorthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out north);
            double.TryParse(rectangleSouthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out south);

            double temp = north;
            north = south;
            south = temp;
            SetParameterValue(GeoFenceConfigurationY1Id, north.ToString(CultureInfo.InvariantCulture));
            SetParameterValue(GeoFenceConfigurationY2Id, south.ToString(CultureInfo.InvariantCulture));
        }

        private void rectangleWestTextBox_Validated(object sender, EventArgs e)
        {
            SetParameterValue(GeoFenceConfigurationX1Id, double.Parse(rectangleWestTextBox.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Shared by all longitude boxes through sender. Accepts −180..180 parsed in the current
        /// culture. Out-of-range or non-numeric text sets the error and cancels, keeping focus in
        /// the box; blank text becomes "0" and is accepted.
        /// </summary>
        private void longitudeTextBox_Validating(object sender, CancelEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                double value;

                if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                {
                    if (value < -180 || value > 180)
                    {
                        errorProvider.SetError(textBox, Resources.InvalidLongitudeValueMustBeBetween);
                        errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                        e.Cancel = true;
                    }
                    else
                    {
                        errorProvider.SetError(textBox, string.Empty);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(textBox.Text.Trim()))
                    {
                        errorProvider.SetError(textBox, Resources.InvalidValueMustBeFloatingPointNumber);
                        errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                        e.Cancel = true;
                    }
                    else
                    {
                        errorProvider.SetError(textBox, string.Empty);
                        textBox.Text = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as the longitude check but with the range −90..90. Used by the circle
        /// latitude box and by the North and South boxes.
        /// </summary>
        private void latitudeTextBox_Validating(object sender, CancelEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                double value;

                if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                {
                    if (value < -90 || value > 90)
                    {
                        errorProvider.SetError(textBox, Resources.InvalidLatitudeValueMustBeBetween);
                        errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                        e.Cancel = true;
                    }
                    else
                    {
                        errorProvider.SetError(textBox, string.Empty);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(textBox.Text.Trim()))
                    {
                        errorProvider.SetError(textBox, Resources.InvalidValueMustBeFloatingPointNumber);
                        errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                        e.Cancel = true;
                    }
                    else
                    {
                        errorProvider.SetError(textBox, string.Empty);
                        textBox.Text = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Accepts any non-negative number. A negative value is rejected with a message formatted
        /// from the bounds 0 and double.MaxValue. Blank text becomes "0".
        /// </summary>
        private void circleRadiusTextBox_Validating(object sender, CancelEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                double value;

                if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                {
                    if (value < 0 || value > double.MaxValue)
                    {
                        errorProvider.SetError(textBox, string.Format(CultureInfo.CurrentCulture, Resources.InvalidValueMustBeBetweenFormat, 0d, double.MaxValue));
                        errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                        e.Cancel = true;
                    }
                    else
                    {
                        errorProvider.SetError(textBox, string.Empty);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(textBox.Text.Trim()))
                    {
                        errorProvider.SetError(textBox, Resources.InvalidValueMustBeFloatingPointNumber);
                        errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                        e.Cancel = true;
                    }
                    else
                    {
                        errorProvider.SetError(textBox, string.Empty);
                        textBox.Text = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Handles a shape captured on the map. The body is queued through BeginInvoke on the form
        /// rather than run inside the map's event call.
        /// </summary>
        private void MapsManager_GeoFencingZoneEvent(object sender, GeoFenceZoneSelectedEventArgs e)
        {
            this.BeginInvoke(() =>
                                   {
                switch (e.GeoFenceZoneType)
                {
                    case GeoFenceZoneType.Circle:
                        // Focusing each box before setting it makes the previously focused box
                        // lose focus. That box then runs its Validating and Validated handlers,
                        // which write its value into the data set.
                        circleCenterLongitudeTextBox.Focus();
                        circleCenterLongitudeTextBox.Text = e.CircleCenter.Long.ToString(CultureInfo.CurrentCulture);
                        circleCenterLatitudeTextBox.Focus();
                        circleCenterLatitudeTextBox.Text = e.CircleCenter.Lat.ToString(CultureInfo.CurrentCulture);
                        circleRadiusTextBox.Focus();
                        circleRadiusTextBox.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(e.CircleRadius)
                                                                                                                 .ToString(CultureInfo.CurrentCulture);
                        break;
                    case GeoFenceZoneType.Square:
                        rectangleWestTextBox.Focus();
                        rectangleWestTextBox.Text = e.RectangleTopLeft.Long.ToString(CultureInfo.CurrentCulture);
                        rectangleNorthTextBox.Focus();
                        rectangleNorthTextBox.Text = e.RectangleTopLeft.Lat.ToString(CultureInfo.CurrentCulture);
                        rectangleEastTextBox.Focus();
                        rectangleEastTextBox.Text = e.RectangleBottomRight.Long.ToString(CultureInfo.CurrentCulture);
                        rectangleSouthTextBox.Focus();
                        rectangleSouthTextBox.Text = e.RectangleBottomRight.Lat.ToString(CultureInfo.CurrentCulture);
                        break;
                    case GeoFenceZoneType.Polygon:
                        // A polygon needs at least three points. Returning here exits the queued
                        // delegate, so the checkbox stays checked and capture mode continues.
                        var points = e.Points.ToArray();
                        if (points.Length < 3) { return; }

                        _polygonPoints.RaiseListChangedEvents = false;
                        _polygonPoints.Clear();
                        // Always fills exactly 30 vertices, repeating the last captured point for
                        // the missing ones. Example: 5 captured points give points 0 to 4 plus 25
                        // copies of point 4, which CreatePolygon later collapses.
                        for (int i = 0; i < PolygonPointCount; i++)
                        {
                            var point = i < points.Length
                                ? points[i]
                                : new GpsLocation(points[points.Length - 1].Lat, points[points.Length - 1].Long);
                            _polygonPoints.Add(point);
                        }

                        _polygonPoints.RaiseListChangedEvents = true;
                        // With events back on and the handler attached, this reset raises
                        // ListChanged, which stores the new polygon.
                        _polygonPoints.ResetBindings();
                        break;
                }

                // Unchecking leaves capture mode and unsubscribes, and the captured shape is then
                // drawn without zooming.
                selectOnMapCheckBox.Checked = false;
                ShowOnMap(false);
            });
        }

        /// <summary>
        /// Unchecking raises selectOnMapCheckBox_CheckedChanged, which does the actual exit and
        /// unsubscription.
        /// </summary>
        private void ExitGeofenceSelectionMode()
        {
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
        /// Clears the shapes this form drew, then draws what the boxes or the polygon grid
        /// currently hold. A circle or rectangle is drawn only when every value is non-zero.
        /// double.Parse throws FormatException on empty or non-numeric text.
        /// </summary>
        private void ShowOnMap(bool zoom)
        {
            ClearGeofenceShapesFromMap();

            double top_left_x = 0, top_left_y = 0, width_radius = 0, height = 0;

            switch ((int)shapeComboBox.SelectedValue)
            {
                case 0:
                    top_left_x = double.Parse(circleCenterLongitudeTextBox.Text, CultureInfo.CurrentCulture);
                    top_left_y = double.Parse(circleCenterLatitudeTextBox.Text, CultureInfo.CurrentCulture);
                    // Converts the radius from display units to km, the unit DrawCircle receives
                    // here.
                    width_radius = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).KmFromDisplayUnits(double.Parse(circleRadiusTextBox.Text, CultureInfo.CurrentCulture));
                    if (top_left_x != 0 && top_left_y != 0 && width_radius != 0)
                    {
                        var circleId = MapsManager.Default.DrawCircle(top_left_x, top_left_y, width_radius, zoom);
                        _circles.Add(circleId);
                    }
                    break;
                case 1:
                    // Passes the four rectangle boxes in West, North, East, South order.
                    top_left_x = double.Parse(rectangleWestTextBox.Text, CultureInfo.CurrentCulture);
                    top_left_y = double.Parse(rectangleNorthTextBox.Text, CultureInfo.CurrentCulture);
                    width_radius = double.Parse(rectangleEastTextBox.Text, CultureInfo.CurrentCulture);
                    height = double.Parse(rectangleSouthTextBox.Text, CultureInfo.CurrentCulture);
                    if (top_left_x != 0 && top_left_y != 0 && width_radius != 0 && height != 0)
                    {
                        var rectangleId = MapsManager.Default.DrawRectangle(top_left_x, top_left_y, width_radius, height, zoom);
                        _rectangles.Add(rectangleId);
                    }
                    break;
                case 2:
                    ICollection<IGpsLocation> polygon = CreatePolygon(_polygonPoints);
                    var polygonId = MapsManager.Default.DrawPolygon(polygon, zoom, AppConfig.Default.GeofencingLineColor, AppConfig.Default.MapZoneFillColor, AppConfig.Default.GeofencingLineWidth, null);
                    _polygons.Add(polygonId);
                    break;
            }
        }

        /// <summary>
        /// Copies the list, dropping any point equal to the one just before it; |d| &lt;
        /// Double.Epsilon means an exact match. This removes the padding repeats added by a map
        /// capture. Duplicates that are not adjacent stay, and a null list throws
        /// ArgumentNullException.
        /// </summary>
        private static ICollection<IGpsLocation> CreatePolygon(IList<IGpsLocation> pointList)
        {
            if (pointList == null) { throw new ArgumentNullException("pointList"); }

            var locations = new List<IGpsLocation>();
            for (int i = 0; i < pointList.Count; i++)
            {
                var location = pointList[i];
                if (i > 0 &&
                    Math.Abs(location.Lat - pointList[i - 1].Lat) < Double.Epsilon &&
                    Math.Abs(location.Long - pointList[i - 1].Long) < Double.Epsilon)
                {
                    continue;
                }

                locations.Add(location);
            }

            return locations;
        }

        /// <summary>
        /// Each list is emptied after its IDs are cleared, so a second call does nothing.
        /// </summary>
        private void ClearGeofenceShapesFromMap()
        {
            foreach (var id in _circles)
            {
                MapsManager.Default.ClearCircle(id);
            }
            _circles.Clear();

            foreach (var id in _rectangles)
            {
                MapsManager.Default.ClearRectangle(id);
            }
            _rectangles.Clear();

            foreach (var id in _polygons)
            {
                MapsManager.Default.ClearPolygon(id);
            }
            _polygons.Clear();
        }

        /// <summary>
        /// Closing by any route leaves capture mode, which drops the map subscription, and removes
        /// the drawn shapes.
        /// </summary>
        private void GeoFenceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ExitGeofenceSelectionMode();
            ClearGeofenceShapesFromMap();
        }

        /// <summary>
        /// Returns the ClientDataSourceId of the first DataSource row with this zone's
        /// SourceNameId. Returns -1 when there is no such row or the value is null. The cast
        /// requires an int column.
        /// </summary>
        private int GetGeoFenceClientDataSourceId(int geoFenceIndex)
        {
            int sourceNameId = GetGeoFenceDataSourceNameId(geoFenceIndex);

            DataRow[] dataSourceRows = _configurationDataSet.Tables["DataSource"].Select(string.Format(CultureInfo.InvariantCulture, "SourceNameId = {0}", sourceNameId));
            if (dataSourceRows.Length > 0)
            {
                if (dataSourceRows[0]["ClientDataSourceId"] is DBNull)
                {
                    return -1;
                }

                return (int)dataSourceRows[0]["ClientDataSourceId"];
            }
            return -1;
        }

        private int GetGeoFenceDataSourceNameId(int geoFenceIndex)
        {
            // FM5300 dataSourceID range: 155 - 174. First 20 geofences
            int dataSourceName = geoFenceIndex + 155;

            // For Fm65_CAN, indices 0 to 23 map to 155 to 178, and later ones are shifted. Index
            // 24 gives 179, which becomes 179 − 178 + 183 − 1 = 183; index 29 becomes 188.
            if (_modification == Fm53Modification.Fm65_CAN)
            {
                if (dataSourceName > 178)
                {
                    dataSourceName = dataSourceName - 178 + 183 - 1;
                }
            }
            return dataSourceName;
        }

        private int GetGeoFenceConfigurationId(int geofenceIndex)
        {
            // Ten IDs per zone. Fm65_CAN zone index 3 starts at 2030; on other modifications it
            // starts at 60.
            switch (_modification)
            {
                case Fm53Modification.Fm65_CAN:
                    return 2000 + (geofenceIndex * 10);
                default:
                    return 30 + (geofenceIndex * 10);
            }
        }

        /// <summary>
        /// Switches zone editing and saving together, overspeeding group included. The status,
        /// profile and zone selectors stay active, so another zone can still be chosen.
        /// </summary>
        private void EnableEditing(bool enable)
        {
            shapeComboBox.Enabled = enable;
            priorityComboBox.Enabled = enable;
            eventComboBox.Enabled = enable;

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

            overspeedingLayoutControlGroup.Enabled = enable;
        }

        private void polygonGridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Checks grid cell edits by the focused column's field name, parsing in the current
            // culture. An unparseable value is marked invalid without a custom message, and
            // out-of-range values get the same messages as the text boxes.
            var view = (GridView)sender;

            switch (view.FocusedColumn.FieldName)
            {
                case "Long":
                    // Validate longitude
                    double longValue;
                    if (!double.TryParse(e.Value.ToString(), out longValue))
                    {
                        e.Valid = false;
                        return;
                    }

                    if (longValue < -180 || longValue > 180)
                    {
                        e.ErrorText = Resources.InvalidLongitudeValueMustBeBetween;
                        e.Valid = false;
                    }

                    break;
                case "Lat":
                    // Validate latitude
                    double latValue;
                    if (!double.TryParse(e.Value.ToString(), out latValue))
                    {
                        e.Valid = false;
                        return;
                    }

                    if (latValue < -90 || latValue > 90)
                    {
                        e.ErrorText = Resources.InvalidLatitudeValueMustBeBetween;
                        e.Valid = false;
                    }

                    break;
            }
        }

        /// <summary>
        /// Any list change, including a vertex added or deleted in the grid, writes the whole
        /// polygon back for the current zone.
        /// </summary>
        private void OnPolygonPointsListChanged(object sender, ListChangedEventArgs e)
        {
            SetPolygon();
        }

        /// <summary>
        /// CellValueChanged is hooked only while a cell editor is open, so only edits made in the
        /// grid store the polygon through this path.
        /// </summary>
        private void polygonGridView_ShownEditor(object sender, EventArgs e)
        {
            polygonGridView.CellValueChanged += polygonGridView_CellValueChanged;
        }

        private void polygonGridView_HiddenEditor(object sender, EventArgs e)
        {
            polygonGridView.CellValueChanged -= polygonGridView_CellValueChanged;
        }

        private void polygonGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            SetPolygon();
        }

        /// <summary>
        /// Writes on every change of the enable editor, including changes made by LoadParameters.
        /// </summary>
        private void OverspeedingEnableLookUpEditOnEditValueChanged(object sender, EventArgs e)
        {
            SetParameterValue(OverSpeedingEnableId, overspeedingEnableLookUpEdit.EditValue.ToString());
        }

        /// <summary>
        /// Speed and delay are written when their editors validate. The designer caps them at 260
        /// and 255, and IsFloatValue false keeps them whole numbers.
        /// </summary>
        private void OverspeedingSpeedSpinEditValidated(object sender, EventArgs e)
        {
            SetParameterValue(OverSpeedingMaxSpeedId, overspeedingSpeedSpinEdit.EditValue.ToString());
        }

        private void OverspeedingDelaySpinEditValidated(object sender, EventArgs e)
        {
            SetParameterValue(OverSpeedingDelayId, overspeedingDelaySpinEdit.EditValue.ToString());
        }

        /// <summary>
        /// Lets the user pick a template, copies its matching values into the current
        /// configuration, reloads the controls and clears drawn shapes. Cancelling the dialog
        /// changes nothing.
        /// </summary>
        private void LoadFromTemplateSimpleButton_Click(object sender, EventArgs e)
        {
            using (var form = new GeoFenceTemplateForm(TemplateDataView, false))
            {
                DialogResult dialogResult = form.ShowDialog(this);
                if (dialogResult != DialogResult.OK) { return; }

                TemplateConfigurationId = form.SelectedConfigurationId;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                OverwriteValues();

                LoadParameters();
                ClearGeofenceShapesFromMap();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies values from the template configuration onto the matching rows of the current
        /// configuration.
        /// </summary>
        private void OverwriteValues()
        {
            var templateConfigurationId = TemplateConfigurationId;
            var configurationValue = _configurationDataSet.Tables["ConfigurationValue"];
            // Keeps template rows whose Category divided by the GPSData option value converts to
            // an odd integer. For example, a Category equal to three times that value gives 3 and
            // is kept, while twice the value gives 2 and is dropped.
            var templateDataView = new DataView(configurationValue)
            {
                RowFilter = string.Format(CultureInfo.InvariantCulture, "ConfigurationId = {0} AND Convert((Category/{1}), 'System.Int32')%2= 1 ", templateConfigurationId, (int)PacketReadOptions.GPSData)
            };

            foreach (DataRowView template in templateDataView)
            {
                // A row matches on configuration, ParameterId and ProfileId, where two null
                // ProfileIds also match. Template values with no matching row are not added.
                var filter = string.Format(CultureInfo.InvariantCulture, "ConfigurationId = {0} AND ParameterId = {1} AND ProfileId {2}", CurrentConfigurationId, template["ParameterId"], template["ProfileId"].Equals(DBNull.Value) ? "IS NULL" : "= " + template["ProfileId"]);
                DataRow[] findedRow = configurationValue.Select(filter);
                if (findedRow.Length > 0)
                {
                    DataRow editRow = findedRow[0];
                    editRow.BeginEdit();
                    editRow["ParameterValue"] = template["ParameterValue"];
                }
            }
            // Marks every row in the table unchanged, including edits made earlier in the form.
            configurationValue.AcceptChanges();
        }

        /// <summary>
        /// Saves the current configuration's values as a named template, then fetches the data set
        /// from the service again. Nothing is saved when the dialog is cancelled.
        /// </summary>
        private void saveAsTemplateSimpleButton_Click(object sender, EventArgs e)
        {
            using (var form = new GeoFenceTemplateForm(TemplateDataView, true))
            {
                DialogResult dialogResult = form.ShowDialog(this);
                if (dialogResult != DialogResult.OK) { return; }
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    SessionData.Service.SaveConfigurationTemplateWithType(-1, TrackData.ClientId, form.ConfigurationName, FilterConfigurationDataSet(), CurrentStatusId, (int)ConfigurationType.GPS, (int)_modification, false, 0, 1);
                    GetConfiguration(_objectId);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Returns true when any DataSource row carries this zone's SourceNameId. LoadParameters
        /// uses this to decide whether editing is enabled.
        /// </summary>
        private bool CheckDataSourceIdAssigned(int geoFenceIndex)
        {
            int sourceNameId = GetGeoFenceDataSourceNameId(geoFenceIndex);

            DataRow[] dataSourceRows = _configurationDataSet.Tables["DataSource"].Select(string.Format(CultureInfo.InvariantCulture, "SourceNameId = {0}", sourceNameId));
            return dataSourceRows.Length > 0;
        }

        /// <summary>
        /// Returns a copy of the data set whose ConfigurationValue table holds only rows of the
        /// selected configuration. The live data set is left as it is.
        /// </summary>
        private DataSet FilterConfigurationDataSet()
        {
            DataSet clonedDataSet = _configurationDataSet.Copy();

            var configurationValueView = new DataView(clonedDataSet.Tables["ConfigurationValue"])
                                         {
                                             RowFilter = string.Format(CultureInfo.InvariantCulture, "ConfigurationId = {0}",
                                                      CurrentConfigurationId)
                                         };
            clonedDataSet.Tables.Remove("ConfigurationValue");
            // ToTable builds a new table from the filtered rows, and AcceptChanges then marks
            // every row of the copy unchanged.
            clonedDataSet.Tables.Add(configurationValueView.ToTable());
            clonedDataSet.AcceptChanges();

            return clonedDataSet;
        }
    }
}
