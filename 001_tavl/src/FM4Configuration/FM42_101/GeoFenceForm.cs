/*
 * Edits the geofence settings of one tracked object: 20 numbered fences per configuration and
 * profile, plus a shared border width, all kept as rows of the ConfigurationValue table in a
 * DataSet fetched from SessionData.Service. Each fence's shape, priority, event bits and
 * coordinate lists live under parameter IDs derived from the fence index, and the text boxes are
 * filled from them by LoadParameters. Edits go back into those rows only from Validated handlers.
 * Shapes can be picked on the map through MapsManager capture mode, or drawn from the boxes or
 * from every stored fence. Save sends the whole data set back through the service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telleza.Common;
using tavl.Mapping;
using Jalterex.Globalization;
using Jalterex.Gps;
using Jalterex.Mapping;
using Jalterex.Windows.Forms;

namespace tavl.FM4Configuration.FM42_101
{
	public sealed partial class GeoFenceForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Values stored in the priority parameter; the list skips 3, so a stored 3 or any other
		/// unlisted value is shown as the first entry when loaded.
		/// </summary>
		private const int PRIORITY_LOW = 0;
		private const int PRIORITY_HIGH = 1;
		private const int PRIORITY_PANIC = 2;
		private const int PRIORITY_SW21 = 4;
		private const int PRIORITY_SW22 = 5;
		private const int PRIORITY_SW23 = 6;
		private const int PRIORITY_SW24 = 7;

		/// <summary>
		/// Shape codes, equal to the item positions in shapeComboBox and to the stored shape
		/// parameter value.
		/// </summary>
		private const int SHAPE_TYPE_CIRCLE = 0;
		private const int SHAPE_TYPE_RECT = 1;
		private const int SHAPE_TYPE_POLY = 2;

		/// <summary>
		/// Each stored coordinate list holds exactly 7 comma-separated values, matching the seven
		/// polygon rows; the precision is used only to round the circle radius.
		/// </summary>
		private const int COORDINATE_COUNT = 7;
		private const int COORDINATE_PRECISION = 6;

		/// <summary>
		/// Display text paired with the stored priority value; bound to priorityComboBox, which
		/// shows Key and returns Value.
		/// </summary>
		private readonly List<KeyValuePair<string, int>> _priorities = new List<KeyValuePair<string, int>>();
		/// <summary>
		/// IDs returned by MapsManager for the shapes this form has drawn, kept so
		/// ClearGeofenceShapesFromMap can remove exactly those shapes.
		/// </summary>
		private readonly List<int> _circles = new List<int>();
		private readonly List<int> _rectangles = new List<int>();
		private readonly List<int> _polygons = new List<int>();
		/// <summary>
		/// Polygon boxes in vertex order, so index i here is slot i of the stored latitude and
		/// longitude lists.
		/// </summary>
		private readonly TextBox[] _polygonLatitudeControls;
		private readonly TextBox[] _polygonLongitudeControls;

		/// <summary>
		/// Stays false while InitData loads, so the SelectedIndexChanged handlers raised by data
		/// binding don't reload or write fence values too early.
		/// </summary>
		private bool _initialized;
		/// <summary>
		/// Set when any status row, even one hidden from the status box, has StatusId 1; passed
		/// along to the save call.
		/// </summary>
		private bool _activeConfigurationPresent;

		private readonly int _objectId;
		/// <summary>
		/// Loaded once by GetConfiguration; every parameter read and write filters its
		/// ConfigurationValue table by the current status, profile and configuration.
		/// </summary>
		private DataSet _configurationDataSet;

		/// <summary>
		/// Parameter ID of the border width, shared by all fences of a configuration and profile.
		/// </summary>
		private const int GeoFenceFrameBorderSizeId = 1020;
		/// <summary>
		/// Fence i (0-based) owns IDs 1030 + 10*i upward: shape at +0, priority +1, event bits +2,
		/// longitudes +8, latitudes +9; for example fence 3 (index 2) uses 1050, 1051, 1052, 1058
		/// and 1059.
		/// </summary>
		private const int GeoFenceConfigIdBase = 1030;
		private const int GeoFenceConfigIdIncrement = 10;
		private const int GeoFenceConfigShapeIdDelta = 0;
		private const int GeoFenceConfigPriorityIdDelta = 1;
		private const int GeoFenceConfigEventIdDelta = 2;
		private const int GeoFenceConfigLongitudeIdDelta = 8;
		private const int GeoFenceConfigLatitudeIdDelta = 9;
		/// <summary>
		/// Number of fences; the fence box lists 1 to 20 and ShowAllOnMapButton_Click loops over
		/// the same count.
		/// </summary>
		private const int GeoFenceConfigCount = 20;
		/// <summary>
		/// Fence index i needs a DataSource row with SourceNameId 155 + i before it can be edited.
		/// </summary>
		private const int GeoFenceDataSourceNameIdBase = 155;

		/// <summary>
		/// Builds the controls and fixed lists only; the data is loaded later by the Load handler,
		/// so the public constructor must be used to get an object ID.
		/// </summary>
		private GeoFenceForm()
		{
			InitializeComponent();
			// Fills the radius label's unit text from the configured measurement system, the same
			// system used to convert the radius to and from km.
			circleRadiusLabel.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).FormatDistanceUnits(circleRadiusLabel.Text);
			_priorities.Add(new KeyValuePair<string, int>(Properties.Resources.Low, PRIORITY_LOW));
			_priorities.Add(new KeyValuePair<string, int>(Properties.Resources.High, PRIORITY_HIGH));
			_priorities.Add(new KeyValuePair<string, int>(Properties.Resources.Panic, PRIORITY_PANIC));
			_priorities.Add(new KeyValuePair<string, int>("SW21", PRIORITY_SW21));
			_priorities.Add(new KeyValuePair<string, int>("SW22", PRIORITY_SW22));
			_priorities.Add(new KeyValuePair<string, int>("SW23", PRIORITY_SW23));
			_priorities.Add(new KeyValuePair<string, int>("SW24", PRIORITY_SW24));
			priorityComboBox.DisplayMember = "Key";
			priorityComboBox.ValueMember = "Value";
			priorityComboBox.DataSource = _priorities;
			// Lifts the control's maximum so a large stored width still fits when
			// LoadGeoFenceFrameBorderSize assigns it.
			borderWidthNumericUpDown.Maximum = int.MaxValue;

			_polygonLatitudeControls = new[]
									   {
										   polygonLatitude1TextBox,
										   polygonLatitude2TextBox,
										   polygonLatitude3TextBox,
										   polygonLatitude4TextBox,
										   polygonLatitude5TextBox,
										   polygonLatitude6TextBox,
										   polygonLatitude7TextBox
									   };

			_polygonLongitudeControls = new[]
										{
											polygonLongitude1TextBox,
											polygonLongitude2TextBox,
											polygonLongitude3TextBox,
											polygonLongitude4TextBox,
											polygonLongitude5TextBox,
											polygonLongitude6TextBox,
											polygonLongitude7TextBox
										};
		}

		/// <summary>
		/// The object number is only appended to the caption; the ID selects the configuration to
		/// load and save.
		/// </summary>
		public GeoFenceForm(int objectId, string objectNumber)
			: this()
		{
			_objectId = objectId;
			Text = Text + @" - " + objectNumber;
		}

		/// <summary>
		/// Getter reads StatusId from the selected configuration row and gives
		/// ConfigurationStatus.None when no row is selected; the setter has no effect until the
		/// data set is loaded.
		/// </summary>
		private ConfigurationStatus ConfigurationStatus
		{
			get
			{
				var id = CurrentStatusId;
				return id == -1 ? ConfigurationStatus.None : (ConfigurationStatus)id;
			}
			set
			{
				// The combo box value is the ConfigurationId, so the configuration row that has the
				// requested status is selected.
				if (_configurationDataSet != null)
				{
					DataRow[] rows = _configurationDataSet.Tables["STATUS"].Select(string.Format(CultureInfo.InvariantCulture, "StatusId = {0}", (int)value));
					if (rows.Length > 0)
					{
						configurationStatusComboBox.SelectedValue = rows[0]["ConfigurationId"];
					}
				}
			}
		}

		/// <summary>
		/// Selected ProfileId from the profile list, or -1 when no profile is selected, which stops
		/// LoadParameters and leaves new rows without a ProfileId.
		/// </summary>
		private int ProfileId
		{
			get 
			{
				if (profileComboBox != null && profileComboBox.SelectedValue != null)
					return (int)profileComboBox.SelectedValue;
				return -1;
			}
			set { profileComboBox.SelectedValue = value; }
		}

		/// <summary>
		/// Zero-based fence index, equal to the shown fence number minus 1, or -1 with no
		/// selection.
		/// </summary>
		private int GeoFenceIndex
		{
			get
			{
				if (geoFenceComboBox != null)
					return geoFenceComboBox.SelectedIndex;
				return -1;
			}
			set { geoFenceComboBox.SelectedIndex = value; }
		}

		private int CurrentStatusId
		{
			get
			{
				var dr = CurrentConfigDataRow;
				return dr != null ? Convert.ToInt32(dr["StatusId"], NumberFormatInfo.InvariantInfo) : -1;
			}
		}

		private int CurrentConfigId
		{
			get
			{
				var dr = CurrentConfigDataRow;
				return dr != null ? Convert.ToInt32(dr["ConfigurationId"], NumberFormatInfo.InvariantInfo) : -1;
			}
		}

		/// <summary>
		/// Finds the row by the ConfigurationId primary key that GetConfiguration sets on the
		/// STATUS table; null when nothing is selected.
		/// </summary>
		private DataRow CurrentConfigDataRow
		{
			get
			{
				DataRow dr = null;
				if (configurationStatusComboBox != null && configurationStatusComboBox.SelectedValue != null)
				{
					dr = _configurationDataSet.Tables["STATUS"].Rows.Find(configurationStatusComboBox.SelectedValue);
				}
				return dr;
			}
		}

		/// <summary>
		/// Base ID of the selected fence; for example fence 5 (index 4) gives 1030 + 40 = 1070.
		/// </summary>
		private int GeoFenceConfigId
		{
			get
			{
				return GeoFenceConfigIdBase + (GeoFenceIndex * GeoFenceConfigIdIncrement);
			}
		}

		private int GeoFenceConfigLatitudeId
		{
			get { return GeoFenceConfigId + GeoFenceConfigLatitudeIdDelta; }
		}

		private int GeoFenceConfigLongitudeId
		{
			get { return GeoFenceConfigId + GeoFenceConfigLongitudeIdDelta; }
		}

		private int GeoFenceDataSourceNameId
		{
			get { return GetGeoFenceDataSourceNameId(GeoFenceIndex); }
		}

		private int GeoFenceConfigShapeId
		{
			get { return GeoFenceConfigId + GeoFenceConfigShapeIdDelta; }
		}

		/// <summary>
		/// Stored shape code of the selected fence, with "0" (circle) returned by GetParameterValue
		/// when no row exists.
		/// </summary>
		private int GeoFenceConfigShape
		{
			get { return GetParameterValue(GeoFenceConfigShapeId).ToInt32OrDefault(CultureInfo.InvariantCulture); }
			set { SetParameterValue(GeoFenceConfigShapeId, value.ToString(CultureInfo.InvariantCulture)); }
		}

		private int GeoFenceConfigPriorityId
		{
			get { return GeoFenceConfigId + GeoFenceConfigPriorityIdDelta; }
		}

		private int GeoFenceConfigPriority
		{
			get { return GetParameterValue(GeoFenceConfigPriorityId).ToInt32OrDefault(CultureInfo.InvariantCulture); }
			set { SetParameterValue(GeoFenceConfigPriorityId, value.ToString(CultureInfo.InvariantCulture)); }
		}

		private int GeoFenceConfigEventId
		{
			get { return GeoFenceConfigId + GeoFenceConfigEventIdDelta; }
		}

		private int GeoFenceConfigEvent
		{
			get { return GetParameterValue(GeoFenceConfigEventId).ToInt32OrDefault(CultureInfo.InvariantCulture); }
			set { SetParameterValue(GeoFenceConfigEventId, value.ToString(CultureInfo.InvariantCulture)); }
		}

		/// <summary>
		/// Bit 0 of the event parameter; the setter keeps bit 1 and ORs the value in, for example
		/// event 3 with enter set to 0 gives (3 &amp; 2) | 0 = 2.
		/// </summary>
		private int GeoFenceEnterEvent
		{
			get { return GeoFenceConfigEvent & 0x01; }
			set { GeoFenceConfigEvent = (GeoFenceConfigEvent & 0x02) | value; }
		}

		/// <summary>
		/// Bit 1 of the event parameter; for example event 1 with exit set to 1 gives (1 &amp; 1) |
		/// (1 &lt;&lt; 1) = 3.
		/// </summary>
		private int GeoFenceExitEvent
		{
			get { return (GeoFenceConfigEvent & 0x02) >> 1; }
			set { GeoFenceConfigEvent = (GeoFenceConfigEvent & 0x01) | ((value & 0x01) << 1); }
		}

		/// <summary>
		/// Order matters: the status and profile boxes must be bound before border width and fence
		/// values are read, since those reads filter by the selected status, configuration and
		/// profile.
		/// </summary>
		private void InitData()
		{
			GetConfiguration(_objectId);
			LoadConfigurationStatuses();
			int profileId = LoadConfigurationProfiles();
			LoadGeoFenceFrameBorderSize();
			LoadGeoFenceIndexes();
			if (profileId != -1)
			{
				LoadParameters();
			}
			// Set last, so any SelectedIndexChanged raised while binding above skips
			// LoadParameters.
			_initialized = true;
		}

		/// <summary>
		/// The primary key on ConfigurationId lets CurrentConfigDataRow use Rows.Find with the
		/// status box's selected value.
		/// </summary>
		private void GetConfiguration(int objectId)
		{
			_configurationDataSet = SessionData.Service.GetConfiguration3(objectId);
			if (_configurationDataSet.Tables.Contains("STATUS"))
			{
				_configurationDataSet.Tables["STATUS"].PrimaryKey = new[] { _configurationDataSet.Tables["STATUS"].Columns["ConfigurationId"] };
			}
		}

		/// <summary>
		/// Lists every configuration except the synchronized and being-configured ones, sorted by
		/// name; the value of each item is its ConfigurationId.
		/// </summary>
		private void LoadConfigurationStatuses()
		{
			var dv = new DataView(_configurationDataSet.Tables["Status"])
			{
				Sort = "Name",
				RowFilter = string.Format("StatusId <> {0} AND StatusId <> {1}", (int)ConfigurationStatus.Synchronized, (int)ConfigurationStatus.BeingConfigured)
			};
			configurationStatusComboBox.ValueMember = "ConfigurationId";
			configurationStatusComboBox.DisplayMember = "Name";
			configurationStatusComboBox.DataSource = dv;

			// dv.Table is the whole table, so this test ignores the RowFilter above.
			if (dv.Table.Select("StatusId = 1").Length > 0)
			{
				_activeConfigurationPresent = true;
			}
		}

		/// <summary>
		/// Returns the ProfileId first selected after binding, or -1 when the object has no mobile
		/// profile or that profile has no profile rows.
		/// </summary>
		private int LoadConfigurationProfiles()
		{
			var od = ObjectData.Instance[_objectId];

			// Follows the MobileProfile_Object relation from the object's row to its mobile
			// profile.
			var mpr = od.GetParentRow("MobileProfile_Object");
			if (mpr != null)
			{
				// Only profiles of that mobile profile are offered, in Priority order, so the
				// first selected is the lowest Priority value.
				var dv = new DataView(_configurationDataSet.Tables["Profile"])
					{
						RowFilter = "MobileProfileId = " + mpr["MobileProfileId"],
						Sort = "Priority"
					};
				profileComboBox.DataSource = dv;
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
		/// Items are the numbers 1 to 20; selecting item 1 sets index 0, which is fence ID base
		/// 1030.
		/// </summary>
		private void LoadGeoFenceIndexes()
		{
			for (int i = 1; i <= GeoFenceConfigCount; i++)
			{
				geoFenceComboBox.Items.Add(i);
			}
			geoFenceComboBox.SelectedItem = 1;
		}

		/// <summary>
		/// Reads the border width for the current status, profile and configuration; a missing or
		/// null value gives 0.
		/// </summary>
		private void LoadGeoFenceFrameBorderSize()
		{
			var dv = CreateGeoFenceFrameBorderValuesView();
			if (dv.Count > 0 && dv[0]["ParameterValue"] != DBNull.Value)
			{
				decimal result;
				// Parses with integer style, so a non-integer text such as "12.5" fails and leaves
				// result at 0.
				decimal.TryParse(dv[0]["ParameterValue"].ToString(), NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out result);
				borderWidthNumericUpDown.Value = result;
			}
			else
			{
				borderWidthNumericUpDown.Value = 0;
			}
		}

		private void SaveGeoFenceFrameBorderSize()
		{
			SetParameterValue(GeoFenceFrameBorderSizeId, borderWidthNumericUpDown.Value.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Shares the filter of GetParameterRowView, with the border width ID fixed.
		/// </summary>
		private DataView CreateGeoFenceFrameBorderValuesView()
		{
			var dv = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
			{
				RowFilter = "StatusId = " + CurrentStatusId +
							" AND ID = " + GeoFenceFrameBorderSizeId + " AND ProfileId = " +
							ProfileId + " AND ConfigurationId = " + CurrentConfigId,
			};
			return dv;
		}

		/// <summary>
		/// Always returns a string; "0" stands for a missing row or a null value, which reads as
		/// shape 0, priority 0, events 0 or a single zero coordinate.
		/// </summary>
		private string GetParameterValue(int parameterId)
		{
			var drv = GetParameterRowView(parameterId);
			return (drv != null && drv["ParameterValue"] != DBNull.Value) ? drv["ParameterValue"].ToString() : "0";
		}

		/// <summary>
		/// Returns exactly 7 values; for example "12.5,44" gives {12.5, 44, 0, 0, 0, 0, 0} and the
		/// default value "0" gives all zeros.
		/// </summary>
		private double[] GetCoordinates(int parameterId)
		{
			var result = new double[COORDINATE_COUNT];
			var coords = GetParameterValue(parameterId);
			if (coords == null) 
			{
				return result;
			}
			// Values past the seventh are ignored; each is parsed with the invariant culture,
			// matching how SetCoordinates writes them.
			var values = coords.Split(new[] { ',' });
			for (int i = 0; i < result.Length; i++)
			{
				if (i >= values.Length) 
				{
					break;
				}
				result[i] = values[i].ToDoubleOrDefault(NumberStyles.Float, CultureInfo.InvariantCulture);
			}

			return result;
		}

		/// <summary>
		/// Updates the matching row in place, or creates one for the current status, configuration
		/// and profile when none exists.
		/// </summary>
		private void SetParameterValue(int parameterId, string newValue)
		{
			var drv = GetParameterRowView(parameterId) ?? AddNewParameterRowView(parameterId);
			drv["ParameterValue"] = newValue;
			// A new row reaches the table, and so the saved configuration, only when its edit ends.
			drv.EndEdit();
		}

		/// <summary>
		/// Writes all 7 values in invariant culture, for example {12.5, 0, 0, 0, 0, 0, 0} becomes
		/// "12.5,0,0,0,0,0,0".
		/// </summary>
		private void SetCoordinates(int parameterId, double[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}

			if (value.Length != COORDINATE_COUNT)
			{
				throw new ArgumentException("The value array length must be exactly " + COORDINATE_COUNT + ".");
			}

			string coordinatesString = string.Join(",", value.Select(x => x.ToString(CultureInfo.InvariantCulture)).ToArray());
			SetParameterValue(parameterId, coordinatesString);
		}

		/// <summary>
		/// Read-modify-write of one slot in a stored list; the other six slots keep their stored
		/// values.
		/// </summary>
		private void SetCoordinateValue(int parameterId, int coordinateIndex, double value)
		{
			if (coordinateIndex < 0 || coordinateIndex > COORDINATE_COUNT)
			{
				throw new ArgumentOutOfRangeException("coordinateIndex", "The coordinateIndex value must be between 0 and " + COORDINATE_COUNT);
			}
			var coordinates = GetCoordinates(parameterId);
			coordinates[coordinateIndex] = value;
			SetCoordinates(parameterId, coordinates);
		}

		/// <summary>
		/// Parses each box with the current culture, as the Validating handlers do; text that fails
		/// to parse counts as 0.
		/// </summary>
		private static double[] GetCoordinates(IEnumerable<TextBox> controls)
		{
			var result = new List<double>();
			foreach (var polyLat in controls)
			{
				double value;
				if (!double.TryParse(polyLat.Text, out value))
				{
					value = 0.0;
				}

				result.Add(value);
			}
			return result.ToArray();
		}

		/// <summary>
		/// Builds the polygon from the seven box pairs, not from the stored data, so unsaved edits
		/// are shown.
		/// </summary>
		private ICollection<IGpsLocation> GetPolygon()
		{
			var latitudes = GetCoordinates(_polygonLatitudeControls);
			var longitudes = GetCoordinates(_polygonLongitudeControls);
			return CreatePolygon(latitudes, longitudes);
		}

		/// <summary>
		/// Drops any point equal to the one just before it; for example four captured points padded
		/// to seven by repeating the last one give back four points.
		/// </summary>
		private static ICollection<IGpsLocation> CreatePolygon(double[] latitudes, double[] longitudes)
		{
			if (latitudes == null)
			{
				throw new ArgumentNullException("latitudes");
			}

			if (longitudes == null)
			{
				throw new ArgumentNullException("longitudes");
			}

			if (latitudes.Length != longitudes.Length)
			{
				throw new ArgumentException("The latitudes and longitudes arrays must be of same length.");
			}

			var result = new List<IGpsLocation>();
			for (int i = 0; i < latitudes.Length; i++)
			{
				// The Epsilon test only passes for values that are exactly equal, so only exact
				// repeats are skipped.
				if (i > 0 &&
					Math.Abs(latitudes[i] - latitudes[i - 1]) < double.Epsilon &&
					Math.Abs(longitudes[i] - longitudes[i - 1]) < double.Epsilon)
				{
					continue;
				}
				result.Add(new GpsLocation(latitudes[i], longitudes[i]));
			}
			return result;
		}

		private void SetShapeType(int shapeType)
		{
			GeoFenceConfigShape = shapeType;
		}

		private void SetPriority(int priority)
		{
			GeoFenceConfigPriority = priority;
		}

		private void SetEnterEvent(int enterEvent)
		{
			GeoFenceEnterEvent = enterEvent;
		}

		private void SetExitEvent(int exitEvent)
		{
			GeoFenceExitEvent = exitEvent;
		}

		/// <summary>
		/// Returns the first row matching status, profile, configuration and parameter ID, or null
		/// when there is none or the data set is not loaded yet.
		/// </summary>
		private DataRowView GetParameterRowView(int parameterId)
		{
			if (_configurationDataSet == null)
			{
				return null;
			}

			DataRowView result = null;
			DataView coordinates = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
			{
				RowFilter = "StatusId = " + CurrentStatusId +
							" AND ProfileId = " + ProfileId +
							" AND ConfigurationId = " + CurrentConfigId +
							" AND ID = " + parameterId,
			};
			if (coordinates.Count > 0)
			{
				result = coordinates[0];
			}
			return result;
		}

		/// <summary>
		/// Fills the key columns from the current selections; ID and ParameterId both get the
		/// parameter ID, and ProfileId is left unset when no profile is selected.
		/// </summary>
		private DataRowView AddNewParameterRowView(int parameterId)
		{
			// Added through DefaultView.AddNew, so the row is committed to the table only when the
			// view ends the edit (SetParameterValue ends it).
			var newRowView = _configurationDataSet.Tables["ConfigurationValue"].DefaultView.AddNew();
			newRowView["StatusId"] = CurrentStatusId;
			newRowView["ID"] = parameterId;
			newRowView["ParameterId"] = parameterId;
			newRowView["ConfigurationId"] = CurrentConfigId;
			if (ProfileId != -1)
			{
				newRowView["ProfileId"] = ProfileId;
			}
			return newRowView;
		}

		/// <summary>
		/// Copies the selected fence's stored values into the combo boxes and the boxes of the
		/// shape panel, and shows only that panel; it does nothing without a fence or a profile.
		/// </summary>
		private void LoadParameters()
		{
			if (GeoFenceIndex == -1 || ProfileId == -1)
				return;
			int shape = GeoFenceConfigShape;
			int priority = GeoFenceConfigPriority;
			int enterEvent = GeoFenceEnterEvent;
			int exitEvent = GeoFenceExitEvent;

			// A shape code outside the three items falls back to circle; an event bit is always 0
			// or 1 and both event boxes have two items.
			if (0 <= shape && shape < shapeComboBox.Items.Count)
			{
				// When this changes the index, ShapeComboBox_SelectedIndexChanged runs, writes
				// back the same stored shape and calls this method again once; the nested call
				// finds the index unchanged.
				shapeComboBox.SelectedIndex = shape;
			}
			else
			{
				shapeComboBox.SelectedIndex = 0;
			}
			if (_priorities.Any(p => p.Value == priority))
			{
				priorityComboBox.SelectedValue = priority;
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
			if (0 <= exitEvent && exitEvent < exitEventComboBox.Items.Count)
			{
				exitEventComboBox.SelectedIndex = exitEvent;
			}
			else
			{
				exitEventComboBox.SelectedIndex = 0;
			}

			// One stored layout serves all shapes: circle uses longitude 0, latitude 0 and
			// longitude 1 as radius in km; rectangle uses longitudes 0 and 1 as west and east and
			// latitudes 0 and 1 as south and north; polygon uses all 7 pairs.
			var latitudes = GetCoordinates(GeoFenceConfigLatitudeId);
			var longitudes = GetCoordinates(GeoFenceConfigLongitudeId);
			double left = longitudes[0];
			double top = latitudes[0];
			double right = longitudes[1];
			double bottom = latitudes[1];
			switch (shapeComboBox.SelectedIndex)
			{
				case SHAPE_TYPE_CIRCLE:
					circleCenterLongitudeTextBox.Text = left.ToString();
					circleCenterLatitudeTextBox.Text = top.ToString();
					circleRadiusTextBox.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(right).ToString();
					rectangleTableLayoutPanel.Visible = false;
					circleTableLayoutPanel.Visible = true;
					polygonTableLayoutPanel.Visible = false;
					break;
				case SHAPE_TYPE_RECT:
					// Latitude slot 0 holds the south edge and slot 1 the north edge, so the two
					// are swapped before being shown, matching the indexes the rectangle Validated
					// handlers write.
					double t = top;
					top = bottom;
					bottom = t;
					rectangleWestTextBox.Text = left.ToString();
					rectangleNorthTextBox.Text = top.ToString();
					rectangleEastTextBox.Text = right.ToString();
					rectangleSouthTextBox.Text = bottom.ToString();
					circleTableLayoutPanel.Visible = false;
					rectangleTableLayoutPanel.Visible = true;
					polygonTableLayoutPanel.Visible = false;
					break;
				case SHAPE_TYPE_POLY:
					for (int i = 0; i < 7; i++)
					{
						var cLat = _polygonLatitudeControls[i];
						var cLon = _polygonLongitudeControls[i];
						cLat.Text = latitudes[i].ToString();
						cLon.Text = longitudes[i].ToString();
					}
					circleTableLayoutPanel.Visible = false;
					rectangleTableLayoutPanel.Visible = false;
					polygonTableLayoutPanel.Visible = true;
					break;
			}
			// Leaves the fence read-only unless a DataSource row is assigned to it.
			EnableEditing(CheckDataSourceIdAssigned(GeoFenceIndex));
		}

		/// <summary>
		/// Selecting circle here is not written to the data, because _initialized is still false;
		/// InitData then loads the stored shape.
		/// </summary>
		private void GeoFenceForm_Load(object sender, EventArgs e)
		{
			if (DesignMode == true) return;
			shapeComboBox.SelectedIndex = SHAPE_TYPE_CIRCLE;
			InitData();
		}

		/// <summary>
		/// Runs the Validate extension on the boxes of the current shape only and stops at the
		/// first one that fails.
		/// </summary>
		private bool ValidateControls()
		{
			bool valid;
			if (shapeComboBox.SelectedIndex == SHAPE_TYPE_CIRCLE)
			{
				valid = circleCenterLongitudeTextBox.Validate() &&
					circleCenterLatitudeTextBox.Validate() &&
					circleRadiusTextBox.Validate();
			}
			else
				if (shapeComboBox.SelectedIndex == SHAPE_TYPE_RECT) 
				{
					valid = rectangleWestTextBox.Validate() &&
					rectangleNorthTextBox.Validate() &&
					rectangleEastTextBox.Validate() &&
					rectangleSouthTextBox.Validate();
				}
				else
				{
					valid = 
						polygonLongitude1TextBox.Validate() && polygonLatitude1TextBox.Validate() &&
						polygonLongitude2TextBox.Validate() && polygonLatitude2TextBox.Validate() &&
						polygonLongitude3TextBox.Validate() && polygonLatitude3TextBox.Validate() &&
						polygonLongitude4TextBox.Validate() && polygonLatitude4TextBox.Validate() &&
						polygonLongitude5TextBox.Validate() && polygonLatitude5TextBox.Validate() &&
						polygonLongitude6TextBox.Validate() && polygonLatitude6TextBox.Validate() &&
						polygonLongitude7TextBox.Validate() && polygonLatitude7TextBox.Validate();
				}
			return valid;
		}

		/// <summary>
		/// Yes saves and closes, No closes without saving, and Cancel keeps the form open with its
		/// edits.
		/// </summary>
		private void SaveButton_Click(object sender, EventArgs e)
		{

			if (!ValidateControls())
			{
				return;
			}

			string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.ConfigurationWillBeSavedAsNewConfigurationFormat, ((DataRowView)configurationStatusComboBox.SelectedItem)["Name"], Environment.NewLine);
			DialogResult result = RtlAwareMessageBox.Show(this, message, Properties.Resources.ConfirmConfigurationSaving, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (result == DialogResult.Yes)
			{
				try
				{
					Cursor = Cursors.WaitCursor;
					// Keeps only the value rows of the selected configuration, under any status
					// and profile, and swaps them in as the new ConfigurationValue table before
					// the data set is sent.
					var dv  = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
					          	{
					          		RowFilter = "ConfigurationId = " + CurrentConfigId
					          	};
					_configurationDataSet.Tables.Remove("ConfigurationValue");
					_configurationDataSet.Tables.Add(dv.ToTable());
					// Read before AcceptChanges, after which Mono's status box has no selected value.
					int statusId = (int)ConfigurationStatus;
					_configurationDataSet.AcceptChanges();
					SessionData.Service.SaveConfiguration2(_objectId, _configurationDataSet, statusId, _activeConfigurationPresent);
					Close();
				}
				finally
				{
					Cursor = Cursors.Default;
				}
			}
			else if (result == DialogResult.No)
			{
				Close();
			}
		}

		/// <summary>
		/// While checked, the form listens for the zone picked on the map; the capture type follows
		/// the selected shape. Unchecking ends capture and removes the listener, so each check adds
		/// exactly one subscription.
		/// </summary>
		private void SelectOnMapCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (SelectOnMapCheckBox.Checked)
			{
				MapsManager.Default.GeoFencingZoneEvent += MapsManager_GeoFencingZoneEvent;
				if (shapeComboBox.SelectedIndex == 0)
				{
					MapsManager.Default.EnterGeoFencingCaptureMode(Jalterex.Mapping.GeoFenceZoneType.Circle);
				}
				else if (shapeComboBox.SelectedIndex == 1)
				{
					MapsManager.Default.EnterGeoFencingCaptureMode(Jalterex.Mapping.GeoFenceZoneType.Square);
				}
				else if (shapeComboBox.SelectedIndex == 2)
				{
					MapsManager.Default.EnterGeoFencingCaptureMode(Jalterex.Mapping.GeoFenceZoneType.Polygon);
				}
			}
			else
			{
				MapsManager.Default.ExitGeoFencingCaptureMode();
				MapsManager.Default.GeoFencingZoneEvent -= MapsManager_GeoFencingZoneEvent;
			}
		}

		/// <summary>
		/// Any change of configuration, fence, shape or profile first leaves map capture, so a pick
		/// made afterwards cannot land in the wrong fence.
		/// </summary>
		private void ConfigurationStatusComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ExitGeofenceSelectionMode();
			if (_initialized)
			{
				LoadGeoFenceFrameBorderSize();
				LoadParameters();
			}
		}

		private void GeoFenceComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ExitGeofenceSelectionMode();
			if (_initialized)
			{
				LoadParameters();
			}
		}

		/// <summary>
		/// The new shape is stored before reloading, so the stored coordinate lists are read again
		/// under the layout of the new shape.
		/// </summary>
		private void ShapeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ExitGeofenceSelectionMode();
			if (_initialized)
			{
				SetShapeType(shapeComboBox.SelectedIndex);
				LoadParameters();
			}
		}

		/// <summary>
		/// Draws every fence that has a shape row under the current profile and configuration,
		/// without moving the view per shape, then zooms once to all of them.
		/// </summary>
		private void ShowAllOnMapButton_Click(object sender, EventArgs e)
		{
			ClearGeofenceShapesFromMap();
			var dv = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
				{
					RowFilter = "ProfileId = " + ProfileId +
								" AND ConfigurationId = " + CurrentConfigId
				};

			var filter = dv.RowFilter;
			for (int i = 0; i < GeoFenceConfigCount; i++)
			{
				var currentConfigId = GeoFenceConfigIdBase + (GeoFenceConfigIdIncrement * i);

				var latitudes = GetCoordinates(currentConfigId + GeoFenceConfigLatitudeIdDelta);
				var longitudes = GetCoordinates(currentConfigId + GeoFenceConfigLongitudeIdDelta);

				// The row test ignores status; the coordinates above are still read for the
				// current status.
				dv.RowFilter = filter + " AND ID = " + currentConfigId;
				if (dv.Count == 0)
				{
					continue;
				}

				var shapeType = GetParameterValue(currentConfigId).ToInt32OrDefault();
				double left = longitudes[0];
				double top = latitudes[0];
				double right = longitudes[1];
				double bottom = latitudes[1];

				if (shapeType == SHAPE_TYPE_CIRCLE)
				{
					// A circle or rectangle with any zero value is treated as unset and not drawn;
					// polygons are drawn in every case.
					if (left != 0 && top != 0 && right != 0)
					{
						var circleId = MapsManager.Default.DrawCircle(left, top, right, false);
						_circles.Add(circleId);
					}
				}
				else if (shapeType == SHAPE_TYPE_RECT)
				{
					if (left != 0 && top != 0 && right != 0 && bottom != 0)
					{
						var rectId = MapsManager.Default.DrawRectangle(left, top, right, bottom, false);
						_rectangles.Add(rectId);
					}
				}
				else if (shapeType == SHAPE_TYPE_POLY)
				{
					var points = CreatePolygon(latitudes, longitudes);
					var polyId = MapsManager.Default.DrawPolygon(points, false, AppConfig.Default.GeofencingLineColor, AppConfig.Default.MapZoneFillColor, AppConfig.Default.GeofencingLineWidth);
					_polygons.Add(polyId);
				}
			}
			MapsManager.Default.ZoomToZones(_circles, _rectangles, _polygons);
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			ClearGeofenceShapesFromMap();
			Close();
		}

		private void ProfileComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ExitGeofenceSelectionMode();
			if (_initialized)
			{
				LoadGeoFenceFrameBorderSize();
				LoadParameters();
			}
		}

		/// <summary>
		/// Each Validated handler writes its control's value into the data when focus leaves it, so
		/// the rows hold the edits by the time Save is clicked.
		/// </summary>
		private void BorderWidthNumericUpDown_Validated(object sender, EventArgs e)
		{
			SaveGeoFenceFrameBorderSize();
		}

		private void PriorityComboBox_Validated(object sender, EventArgs e)
		{
			var value = Convert.ToInt32(priorityComboBox.SelectedValue, NumberFormatInfo.InvariantInfo);
			SetPriority(value);
		}

		/// <summary>
		/// The selected index is the bit value: item 0 clears the bit and item 1 sets it.
		/// </summary>
		private void EnterEventComboBox_Validated(object sender, EventArgs e)
		{
			SetEnterEvent(enterEventComboBox.SelectedIndex);
		}

		private void ExitEventComboBox_Validated(object sender, EventArgs e)
		{
			SetExitEvent(exitEventComboBox.SelectedIndex);
		}

		/// <summary>
		/// The circle and rectangle handlers write only while their shape is selected, since they
		/// share coordinate slots with the other shapes.
		/// </summary>
		private void CircleCenterLongitudeTextBox_Validated(object sender, EventArgs e)
		{
			if (shapeComboBox.SelectedIndex == SHAPE_TYPE_CIRCLE)
			{
				SetCoordinateValue(GeoFenceConfigLongitudeId, 0, circleCenterLongitudeTextBox.Text.ToDoubleOrDefault());
			}
		}

		private void CircleCenterLatitudeTextBox_Validated(object sender, EventArgs e)
		{
			if (shapeComboBox.SelectedIndex == SHAPE_TYPE_CIRCLE)
			{
				SetCoordinateValue(GeoFenceConfigLatitudeId, 0, circleCenterLatitudeTextBox.Text.ToDoubleOrDefault());
			}
		}

		/// <summary>
		/// Example: a displayed value converted to 1.6093444 km is stored as 1.609344 after
		/// rounding to 6 decimal places, in longitude slot 1.
		/// </summary>
		private void CircleRadiusTextBox_Validated(object sender, EventArgs e)
		{
			var displayedRadius = circleRadiusTextBox.Text.ToDoubleOrDefault();
			var displayUnitsConverter = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem);
			var kmRadius = Math.Round(displayUnitsConverter.KmFromDisplayUnits(displayedRadius), COORDINATE_PRECISION);
			if (shapeComboBox.SelectedIndex == SHAPE_TYPE_CIRCLE)
			{
				SetCoordinateValue(GeoFenceConfigLongitudeId, 1, kmRadius);
			}
		}

		private void RectangleEastTextBox_Validated(object sender, EventArgs e)
		{
			if (shapeComboBox.SelectedIndex == SHAPE_TYPE_RECT)
			{
				SetCoordinateValue(GeoFenceConfigLongitudeId, 1, rectangleEastTextBox.Text.ToDoubleOrDefault());
			}
		}

		private void RectangleNorthTextBox_Validated(object sender, EventArgs e)
		{
			if (shapeComboBox.SelectedIndex == SHAPE_TYPE_RECT)
			{
				SetCoordinateValue(GeoFenceConfigLatitudeId, 1, rectangleNorthTextBox.Text.ToDoubleOrDefault());
			}
		}

		/// <summary>
		/// The south edge goes to latitude slot 0 and the north edge to slot 1, the order
		/// LoadParameters undoes with its swap.
		/// </summary>
		private void RectangleSouthTextBox_Validated(object sender, EventArgs e)
		{
			if (shapeComboBox.SelectedIndex == SHAPE_TYPE_RECT)
			{
				SetCoordinateValue(GeoFenceConfigLatitudeId, 0, rectangleSouthTextBox.Text.ToDoubleOrDefault());
			}
		}

		private void RectangleWestTextBox_Validated(object sender, EventArgs e)
		{
			if (shapeComboBox.SelectedIndex == SHAPE_TYPE_RECT)
			{
				SetCoordinateValue(GeoFenceConfigLongitudeId, 0, rectangleWestTextBox.Text.ToDoubleOrDefault());
			}
		}

		/// <summary>
		/// The table row minus 1 gives the vertex slot, because row 0 holds the column labels; for
		/// example the box in row 3 writes slot 2.
		/// </summary>
		private void PolygonLongitudeTextBox_Validated(object sender, EventArgs e)
		{
			var control = (TextBox)sender;
			var controlRow = polygonTableLayoutPanel.GetRow(control) - 1;

			if (shapeComboBox.SelectedIndex == SHAPE_TYPE_POLY)
			{
				SetCoordinateValue(GeoFenceConfigLongitudeId, controlRow, control.Text.ToDoubleOrDefault());
			}
		}

		private void PolygonLatitudeTextBox_Validated(object sender, EventArgs e)
		{
			var control = (TextBox)sender;
			var controlRow = polygonTableLayoutPanel.GetRow(control) - 1;

			if (shapeComboBox.SelectedIndex == SHAPE_TYPE_POLY)
			{
				SetCoordinateValue(GeoFenceConfigLatitudeId, controlRow, control.Text.ToDoubleOrDefault());
			}
		}

		/// <summary>
		/// Accepts numbers from -180 to 180 in the current culture; an empty box becomes "0" and
		/// passes, and any other failure keeps focus in the box through e.Cancel and shows the
		/// error icon on its left.
		/// </summary>
		private void LongitudeTextBox_Validating(object sender, CancelEventArgs e)
		{
			var control = sender as TextBox;

			if (control != null)
			{
				double result;
				if (double.TryParse(control.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out result))
				{
					if (result < -180 || result > 180)
					{
						errorProvider.SetError(control, Properties.Resources.InvalidLongitudeValueMustBeBetween);
						errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
					else
					{
						errorProvider.SetError(control, string.Empty);
					}
				}
				else
				{
					if (!string.IsNullOrEmpty(control.Text.Trim()))
					{
						errorProvider.SetError(control, Properties.Resources.InvalidValueMustBeFloatingPointNumber);
						errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
					else
					{
						errorProvider.SetError(control, string.Empty);
						control.Text = "0";
					}
				}
			}
		}

		/// <summary>
		/// Same rules as the longitude check with the range -90 to 90.
		/// </summary>
		private void LatitudeTextBox_Validating(object sender, CancelEventArgs e)
		{
			var control = sender as TextBox;

			if (control != null)
			{
				double result;
				if (double.TryParse(control.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out result))
				{
					if (result < -90 || result > 90)
					{
						errorProvider.SetError(control, Properties.Resources.InvalidLatitudeValueMustBeBetween);
						errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
					else
					{
						errorProvider.SetError(control, string.Empty);
					}
				}
				else
				{
					if (!string.IsNullOrEmpty(control.Text.Trim()))
					{
						errorProvider.SetError(control, Properties.Resources.InvalidValueMustBeFloatingPointNumber);
						errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
					else
					{
						errorProvider.SetError(control, string.Empty);
						control.Text = "0";
					}
				}
			}
		}

		/// <summary>
		/// Only a negative radius fails the range test, since the upper bound is double.MaxValue;
		/// empty text becomes "0".
		/// </summary>
		private void CircleRadiusTextBox_Validating(object sender, CancelEventArgs e)
		{
			var control = sender as TextBox;
			double fResult;
			const double minRadius = 0;
			const double maxRadius = double.MaxValue;

			if (control != null)
			{
				if (double.TryParse(control.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out fResult))
				{
					if (fResult < minRadius || fResult > maxRadius)
					{
						errorProvider.SetError(control, string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidValueMustBeBetweenFormat, minRadius, maxRadius));
						errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
					else
					{
						errorProvider.SetError(control, string.Empty);
					}
				}
				else
				{
					if (!string.IsNullOrEmpty(control.Text.Trim()))
					{
						errorProvider.SetError(control, Properties.Resources.InvalidValueMustBeFloatingPointNumber);
						errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
					else
					{
						errorProvider.SetError(control, string.Empty);
						control.Text = "0";
					}
				}
			}
		}

		/// <summary>
		/// The zone arrives from MapsManager, so the handling is queued to the form with
		/// BeginInvoke before it touches any control.
		/// </summary>
		private void MapsManager_GeoFencingZoneEvent(object sender, GeoFenceZoneSelectedEventArgs e)
		{
			this.BeginInvoke(() => 
			{
				if (e.GeoFenceZoneType == GeoFenceZoneType.Circle)
				{
					// Each box gets focus before its text is set, so moving focus on to the next
					// box raises the validation events of the one before, and those Validated
					// handlers copy its value into the configuration data.
					circleCenterLongitudeTextBox.Focus();
					circleCenterLongitudeTextBox.Text = e.CircleCenter.Long.ToString();
					circleCenterLatitudeTextBox.Focus();
					circleCenterLatitudeTextBox.Text = e.CircleCenter.Lat.ToString();
					circleRadiusTextBox.Focus();
					circleRadiusTextBox.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(e.CircleRadius).ToString();
					
					SelectOnMapCheckBox.Checked = false;
					ShowOnMap(false);
				}
				else if (e.GeoFenceZoneType == GeoFenceZoneType.Square) 
				{
					rectangleWestTextBox.Focus();
					rectangleWestTextBox.Text = e.RectangleTopLeft.Long.ToString();
					rectangleNorthTextBox.Focus();
					rectangleNorthTextBox.Text = e.RectangleTopLeft.Lat.ToString();
					rectangleEastTextBox.Focus();
					rectangleEastTextBox.Text = e.RectangleBottomRight.Long.ToString();
					rectangleSouthTextBox.Focus();
					rectangleSouthTextBox.Text = e.RectangleBottomRight.Lat.ToString();

					SelectOnMapCheckBox.Checked = false;
					ShowOnMap(false);
				}
				else if (e.GeoFenceZoneType == GeoFenceZoneType.Polygon) 
				{
					var points = e.Points.ToArray();
					// With fewer than three points the pick is ignored and capture stays on.
					if (points.Length < 3 /* a polygon has to have at least 3 vertices. */) 
					{
						return;
					}

					for (var i = 0; i < COORDINATE_COUNT; i++)
					{
						IGpsLocation geoPoint;
						if (i < points.Length) 
						{
							geoPoint = points[i];
						}
						else 
						{
							// Slots past the last picked point repeat that point; CreatePolygon
							// later drops those repeats when drawing.
							geoPoint = points[points.Length - 1];      
						}
						var polyLat = _polygonLatitudeControls[i];
						var polyLon = _polygonLongitudeControls[i];
						polyLat.Focus();
						polyLat.Text = geoPoint.Lat.ToString();
						polyLon.Focus();
						polyLon.Text = geoPoint.Long.ToString();
					}
					// Unchecking ends capture and removes the listener; the picked shape is then
					// drawn without zooming.
					SelectOnMapCheckBox.Checked = false;
					ShowOnMap(false);
				}
			});
		}

		/// <summary>
		/// Unchecking raises SelectOnMapCheckBox_CheckedChanged, which does the actual exit and
		/// unsubscribing.
		/// </summary>
		private void ExitGeofenceSelectionMode()
		{
			if (SelectOnMapCheckBox.Checked)
			{
				SelectOnMapCheckBox.Checked = false;
			}
		}

		private void ShowOnMapButton_Click(object sender, EventArgs e)
		{
			ShowOnMap(true);
		}

		/// <summary>
		/// Clears what this form drew before, then draws the selected shape from the boxes; zoom is
		/// passed to MapsManager and is true only for the button.
		/// </summary>
		private void ShowOnMap(bool zoom)
		{
			ClearGeofenceShapesFromMap();

			double left;
			double top;
			double right;
			double bottom;
			if (shapeComboBox.SelectedIndex == 0)
			{
				left = circleCenterLongitudeTextBox.Text.ToDoubleOrDefault();
				top = circleCenterLatitudeTextBox.Text.ToDoubleOrDefault();
				// The radius box is in display units, while MapsManager takes km.
				right = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).KmFromDisplayUnits(circleRadiusTextBox.Text.ToDoubleOrDefault());

				if (left != 0 && top != 0 && right != 0)
				{
					var circleId = MapsManager.Default.DrawCircle(left, top, right, zoom);
					_circles.Add(circleId);
				}
			}
			else if (shapeComboBox.SelectedIndex == 1)
			{
				left = rectangleWestTextBox.Text.ToDoubleOrDefault();
				top = rectangleNorthTextBox.Text.ToDoubleOrDefault();
				right = rectangleEastTextBox.Text.ToDoubleOrDefault();
				bottom = rectangleSouthTextBox.Text.ToDoubleOrDefault();

				if (left != 0 && top != 0 && right != 0 && bottom != 0)
				{
					var rectId = MapsManager.Default.DrawRectangle(left, top, right, bottom, zoom);
					_rectangles.Add(rectId);
				}
			}
			else if (shapeComboBox.SelectedIndex == 2)
			{
				var points = GetPolygon();
				var polyId = MapsManager.Default.DrawPolygon(points, zoom, AppConfig.Default.GeofencingLineColor, AppConfig.Default.MapZoneFillColor, AppConfig.Default.GeofencingLineWidth);
				_polygons.Add(polyId);
			}
		}

		/// <summary>
		/// Removes only shapes whose IDs this form recorded, then empties the lists so no shape is
		/// cleared twice.
		/// </summary>
		private void ClearGeofenceShapesFromMap()
		{
			foreach (int item in _circles)
			{
				MapsManager.Default.ClearCircle(item);
			}
			_circles.Clear();

			foreach (int item in _rectangles)
			{
				MapsManager.Default.ClearRectangle(item);
			}
			_rectangles.Clear();

			foreach (var item in _polygons)
			{
				MapsManager.Default.ClearPolygon(item);
			}
			_polygons.Clear();
		}

		/// <summary>
		/// Removes the capture listener and the drawn shapes on every close path, including Save
		/// and No.
		/// </summary>
		private void GeoFenceForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			ExitGeofenceSelectionMode();
			ClearGeofenceShapesFromMap();
		}

		/// <summary>
		/// Example: fence index 0 needs a DataSource row with SourceNameId 155, and index 19 needs
		/// 174.
		/// </summary>
		private bool CheckDataSourceIdAssigned(int geoFenceIndex)
		{
			var sourceNameId = GetGeoFenceDataSourceNameId(geoFenceIndex);
			var parameterId = _configurationDataSet.Tables["DataSource"].Select("SourceNameId = " + sourceNameId);
			return parameterId.Length > 0;
		}

		private static int GetGeoFenceDataSourceNameId(int geoFenceIndex)
		{
			return (geoFenceIndex) + GeoFenceDataSourceNameIdBase;
		}

		/// <summary>
		/// Toggles the editing controls and Save; the status, profile and fence boxes and both map
		/// buttons stay enabled, so other fences can still be viewed.
		/// </summary>
		private void EnableEditing(bool enable)
		{
			shapeComboBox.Enabled = enable;
			priorityComboBox.Enabled = enable;
			enterEventComboBox.Enabled = enable;
			exitEventComboBox.Enabled = enable;
			circleCenterLatitudeTextBox.Enabled = enable;
			circleCenterLongitudeTextBox.Enabled = enable;
			circleRadiusTextBox.Enabled = enable;
			rectangleEastTextBox.Enabled = enable;
			rectangleNorthTextBox.Enabled = enable;
			rectangleSouthTextBox.Enabled = enable;
			rectangleWestTextBox.Enabled = enable;
			SelectOnMapCheckBox.Enabled = enable;
			borderWidthNumericUpDown.Enabled = enable;
			saveButton.Enabled = enable;
			
			foreach (TextBox polygonLatitudeControl in _polygonLatitudeControls)
			{
				polygonLatitudeControl.Enabled = enable;
			}

			foreach (TextBox polygonLongitudeControl in _polygonLongitudeControls)
			{
				polygonLongitudeControl.Enabled = enable;
			}
		}
	}
}
