/*
 * Edits the geofence settings of one object's configuration. It loads a DataSet from
 * SessionData.Service, lets the user pick a configuration status and one of five geofences, and
 * shows that geofence's shape, priority, enter and exit events and coordinates. Each value is a
 * row in the ConfigurationValue table, keyed by StatusId, ConfigurationId and a numeric ID: one
 * packed settings byte per geofence plus four coordinate IDs. Validated handlers write each edit
 * back into the DataSet at once, and Save trims the DataSet to the selected configuration and
 * sends it to the service. MapsManager draws, captures and clears zones, and the form keeps the
 * ids of the shapes it has drawn.
 */
using Jalterex.Globalization;
using tavl.Mapping;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Telleza.Common;
using tavl.Properties;
using Jalterex.Mapping;
using Jalterex.Windows.Forms;

namespace tavl.FM4Configuration.FM2
{
	public sealed partial class GeoFenceForm : XtraForm
	{
		/// <summary>
		/// Values stored in the three priority bits of the settings byte. Value 3 has no entry, so
		/// a stored 3 makes LoadParameters fall back to the first list entry.
		/// </summary>
		const int PRIORITY_LOW = 0;
		const int PRIORITY_HIGH = 1;
		const int PRIORITY_PANIC = 2;
		const int PRIORITY_SW21 = 4;
		const int PRIORITY_SW22 = 5;
		const int PRIORITY_SW23 = 6;
		const int PRIORITY_SW24 = 7;

		/// <summary>
		/// Parameter ID holding the frame border width, which is shared by all five geofences of a
		/// configuration.
		/// </summary>
		const int GeoFenceFrameBorderSizeId = 1020;
		/// <summary>
		/// Geofence n (zero-based) uses parameter IDs 1030 + n*10 for its settings byte and the
		/// next four IDs for its coordinates. For example, index 2 gives 1050 for the settings and
		/// 1051 to 1054 for X1, Y1, X2 and Y2.
		/// </summary>
		const int GeoFenceConfigurationIdBase = 1030;
		const int GeoFenceConfigurationIdIncrement = 10;
		const int GeoFenceConfigurationX1IdDelta = 1;
		const int GeoFenceConfigurationY1IdDelta = 2;
		const int GeoFenceConfigurationX2IdDelta = 3;
		const int GeoFenceConfigurationY2IdDelta = 4;
		/// <summary>
		/// Number of geofences that showAllOnMapButton_Click walks through; LoadGeoFenceIndexes
		/// also offers five entries.
		/// </summary>
		const int GeoFenceConfigurationCount = 5;

		/// <summary>
		/// The DataSource row with SourceNameId 155 + index decides whether that geofence may be
		/// edited.
		/// </summary>
		const int GeoFenceDataSourceNameIdBase = 155;

		int _objectId;
		/// <summary>
		/// Ids returned by MapsManager draw calls, kept so that ClearGeofenceShanpesFromMap can
		/// remove exactly the shapes this form drew.
		/// </summary>
		readonly List<int> _circles = new List<int>();
		readonly List<int> _rectangles = new List<int>();
		/// <summary>
		/// Display text and stored priority value pairs; the list is the data source of
		/// priorityComboBox, so its SelectedValue is the stored value.
		/// </summary>
		readonly List<KeyValuePair<string, int>> _priority = new List<KeyValuePair<string, int>>();
		DataSet _configurationDataSet;
		/// <summary>
		/// Stays false until InitData finishes, so selection events raised while the combo boxes
		/// are first filled neither write nor reload data.
		/// </summary>
		bool _initialized;
		/// <summary>
		/// True when the loaded Status table holds any row with StatusId 1; it is passed unchanged
		/// to SaveConfiguration2.
		/// </summary>
		bool _activeConfigurationPressent;

		public GeoFenceForm()
		{
			InitializeComponent();

			// The label text from resources is passed through the unit converter, so the label
			// matches the measurement system the radius box uses.
			circleRadiusLabel.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).FormatDistanceUnits(circleRadiusLabel.Text);
			_priority.Add(new KeyValuePair<string, int>(Resources.Low, PRIORITY_LOW));
			_priority.Add(new KeyValuePair<string, int>(Resources.High, PRIORITY_HIGH));
			_priority.Add(new KeyValuePair<string, int>(Resources.Panic, PRIORITY_PANIC));

			_priority.Add(new KeyValuePair<string, int>("SW21", PRIORITY_SW21));
			_priority.Add(new KeyValuePair<string, int>("SW22", PRIORITY_SW22));
			_priority.Add(new KeyValuePair<string, int>("SW23", PRIORITY_SW23));
			_priority.Add(new KeyValuePair<string, int>("SW24", PRIORITY_SW24));

			priorityComboBox.DisplayMember = "Key";
			priorityComboBox.ValueMember = "Value";
			priorityComboBox.DataSource = _priority;

			// Lifts the NumericUpDown cap so that any stored integer border width can be shown.
			borderWidthNumericUpDown.Maximum = int.MaxValue;
		}

		public GeoFenceForm(int objectId, string objectNumber)
			: this()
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
		/// The getter casts the StatusId of the selected status row and returns the default value
		/// when nothing is selected. The setter selects the first STATUS row with that StatusId,
		/// and it does nothing before data is loaded or when no row matches.
		/// </summary>
		public ConfigurationStatus ConfigurationStatus
		{
			get
			{
				var id = CurrentStatusId;
				if (id != -1)
				{
					return (ConfigurationStatus)id;
				}

				return default(ConfigurationStatus);
			}
			set
			{
				if (_configurationDataSet == null)
				{
					return;
				}

				var rows = _configurationDataSet.Tables["STATUS"].Select(string.Format(CultureInfo.InvariantCulture, "StatusId = {0}", (int)value));
				if (rows.Length > 0)
				{
					configurationStatusComboBox.SelectedValue = rows[0]["ConfigurationId"];
				}
			}
		}

		/// <summary>
		/// SelectedIndex of the geofence list, zero-based; -1 when nothing is selected.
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
			set { geoFenceComboBox.SelectedIndex = value; }
		}

		int CurrentStatusId
		{
			get
			{
				var itemRow = CurrentConfigurationDataRow;
				if (itemRow != null)
				{
					return Convert.ToInt32(itemRow["StatusId"], NumberFormatInfo.InvariantInfo);
				}
				return -1;
			}
		}

		int CurrentConfigurationId
		{
			get
			{
				var itemRow = CurrentConfigurationDataRow;
				if (itemRow != null)
				{
					return Convert.ToInt32(itemRow["ConfigurationId"], NumberFormatInfo.InvariantInfo);
				}
				return -1;
			}
		}

		/// <summary>
		/// Rows.Find needs the primary key that GetConfiguration sets on STATUS. Returns null when
		/// no status is selected, which makes CurrentStatusId and CurrentConfigurationId return -1.
		/// </summary>
		DataRow CurrentConfigurationDataRow
		{
			get
			{
				DataRow itemRow = null;
				if (configurationStatusComboBox != null && configurationStatusComboBox.SelectedValue != null)
				{
					itemRow = _configurationDataSet.Tables["STATUS"].Rows.Find(configurationStatusComboBox.SelectedValue);
				}

				return itemRow;
			}
		}

		/// <summary>
		/// All coordinate IDs below are offsets from this value, so they follow the selected
		/// geofence.
		/// </summary>
		int GeoFenceConfigurationId
		{
			get { return GeoFenceConfigurationIdBase + ((GeoFenceIndex) * GeoFenceConfigurationIdIncrement); }
		}

		int GeoFenceConfigurationX1Id
		{
			get { return GeoFenceConfigurationId + GeoFenceConfigurationX1IdDelta; }
		}

		int GeoFenceConfigurationY1Id
		{
			get { return GeoFenceConfigurationId + GeoFenceConfigurationY1IdDelta; }
		}

		int GeoFenceConfigurationX2Id
		{
			get { return GeoFenceConfigurationId + GeoFenceConfigurationX2IdDelta; }
		}

		int GeoFenceConfigurationY2Id
		{
			get { return GeoFenceConfigurationId + GeoFenceConfigurationY2IdDelta; }
		}

		/// <summary>
		/// The order matters: the STATUS key must exist before the status combo box reads rows, and
		/// a status must be selected before the border and parameter lookups can filter on it.
		/// _initialized is set last, so the change events fired while filling the lists do nothing.
		/// </summary>
		void InitData()
		{
			GetConfiguration(_objectId);

			LoadConfigurationStatuses();
			LoadGeoFenceFrameBorderSize();
			LoadGeoFenceIndexes();
			LoadParameters();

			_initialized = true;
		}

		void GetConfiguration(int objectId)
		{
			_configurationDataSet = SessionData.Service.GetConfiguration3(objectId);

			if (_configurationDataSet.Tables.Contains("STATUS"))
			{
				// Sets ConfigurationId as the primary key so that CurrentConfigurationDataRow can
				// find a row with Rows.Find.
				_configurationDataSet.Tables["STATUS"].PrimaryKey =
					new[] { _configurationDataSet.Tables["STATUS"].Columns["ConfigurationId"] };
			}
		}

		void LoadConfigurationStatuses()
		{
			// Lists the statuses sorted by name and hides the ManufacturingDefault and ModemSetup
			// statuses from the user.
			var dataView = new DataView(_configurationDataSet.Tables["Status"])
			{
				Sort = "Name",
				RowFilter = string.Format("StatusId <> {0} AND StatusId <> {1}", (int)ConfigurationStatus.ManufacturingDefault, (int)ConfigurationStatus.ModemSetup),
			};

			configurationStatusComboBox.ValueMember = "ConfigurationId";
			configurationStatusComboBox.DisplayMember = "Name";
			configurationStatusComboBox.DataSource = dataView;

			// Runs Select on the whole table, not on the filtered view, so a StatusId 1 row counts
			// even when it is not listed.
			if (dataView.Table.Select("StatusId = 1").Length > 0)
			{
				_activeConfigurationPressent = true;
			}
		}

		void LoadGeoFenceIndexes()
		{
			for (var i = 1; i <= 5; i++)
			{
				geoFenceComboBox.Items.Add(i);
			}

			// Item 1 sits at index 0, so the first geofence is selected and its
			// SelectedIndexChanged fires while _initialized is still false.
			geoFenceComboBox.SelectedItem = 1;
		}

		void LoadGeoFenceFrameBorderSize()
		{
			var parameterDataView = CreateGeoFenceFrameBorderValuesView();

			// A missing row, a null value or text that fails the integer parse all show 0.
			if (parameterDataView.Count > 0 && parameterDataView[0]["ParameterValue"] != DBNull.Value)
			{
				decimal value;
				decimal.TryParse(parameterDataView[0]["ParameterValue"].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);

				borderWidthNumericUpDown.Value = value;
			}
			else
			{
				borderWidthNumericUpDown.Value = 0;
			}
		}

		void SaveGeoFenceFrameBorderSize()
		{
			SetParameterValue(GeoFenceFrameBorderSizeId, borderWidthNumericUpDown.Value.ToString(CultureInfo.InvariantCulture));
		}

		DataView CreateGeoFenceFrameBorderValuesView()
		{
			var dataView = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
			{
				RowFilter = string.Format(CultureInfo.InvariantCulture,
					"StatusId = {0} AND ConfigurationId = {1} AND ID = {2}", CurrentStatusId, CurrentConfigurationId, GeoFenceFrameBorderSizeId),
			};

			return dataView;
		}

		/// <summary>
		/// Returns "0" when the current status and configuration have no row for this ID or its
		/// value is null, so callers parse it to a zero default.
		/// </summary>
		string GetParameterValue(int parameterId)
		{
			var parameterRow = GetParameterRow(parameterId);

			if (parameterRow != null && parameterRow["ParameterValue"] != DBNull.Value)
			{
				return parameterRow["ParameterValue"].ToString();
			}

			return "0";
		}

		/// <summary>
		/// Updates the existing row or, when the current status and configuration have none, adds
		/// one first. The DataSet is only changed in memory until Save.
		/// </summary>
		void SetParameterValue(int parameterId, string newValue)
		{
			var parameterRow = GetParameterRow(parameterId) ?? AddNewParameterRow(parameterId);

			parameterRow["ParameterValue"] = newValue;
		}

		/// <summary>
		/// The four setters below read the packed settings byte of the current geofence, replace
		/// one field and write the whole byte back, so the other fields are kept.
		/// </summary>
		void SetShapeType(int shapeType)
		{
			int st, pr, ev, xv;
			GetCurrentGeoFenceConfiguration(out st, out pr, out ev, out xv);
			SetGeoFenceConfiguration(shapeType, pr, ev, xv);
		}

		void SetPriority(int priority)
		{
			int st, pr, ev, xv;
			GetCurrentGeoFenceConfiguration(out st, out pr, out ev, out xv);
			SetGeoFenceConfiguration(st, priority, ev, xv);
		}

		void SetEnterEvent(int enterEvent)
		{
			int st, pr, ev, xv;
			GetCurrentGeoFenceConfiguration(out st, out pr, out ev, out xv);
			SetGeoFenceConfiguration(st, pr, enterEvent, xv);
		}

		void SetExitEvent(int exitEvent)
		{
			int st, pr, ev, xv;
			GetCurrentGeoFenceConfiguration(out st, out pr, out ev, out xv);
			SetGeoFenceConfiguration(st, pr, ev, exitEvent);
		}

		/// <summary>
		/// Bit 0 holds the shape, bits 1 to 3 the priority, bit 4 the enter event and bit 5 the
		/// exit event. For example, shape 1, priority 2, enter 1 and exit 0 give 1 + 4 + 16 = 21,
		/// and the largest value, 1 + 14 + 16 + 32 = 63, fits in a byte.
		/// </summary>
		void SetGeoFenceConfiguration(int shapeType, int priority, int enterEvent, int exitEvent)
		{
			byte cfg = 0;
			cfg += (byte) shapeType;
			cfg += (byte) (priority << 1);
			cfg += (byte) (enterEvent << 4);
			cfg += (byte) (exitEvent << 5);

			SetParameterValue(GeoFenceConfigurationId, cfg.ToString(CultureInfo.InvariantCulture));
		}

		void GetCurrentGeoFenceConfiguration(out int shapeType, out int priority, out int enterEvent, out int exitEvent)
		{
			// A missing value comes back as "0", and a failed byte parse also leaves 0, which
			// decodes as shape 0, priority 0 and both events 0.
			var value = GetParameterValue(GeoFenceConfigurationId);

			byte cfg;
			byte.TryParse(value, out cfg);

			ParseGeoFenceConfiguration(cfg, out shapeType, out priority, out enterEvent, out exitEvent);
		}

		/// <summary>
		/// Reverses SetGeoFenceConfiguration. For example, 21 decodes to shape 21 &amp; 1 = 1,
		/// priority (21 &amp; 0x0E) &gt;&gt; 1 = 2, enter (21 &amp; 0x10) &gt;&gt; 4 = 1 and exit
		/// (21 &amp; 0x20) &gt;&gt; 5 = 0.
		/// </summary>
		static void ParseGeoFenceConfiguration(byte geoFenceConfiguration, out int shapeType, out int priority,
			out int enterEvent, out int exitEvent)
		{
			shapeType = (geoFenceConfiguration & 0x01);
			priority = (geoFenceConfiguration & 0x0E) >> 1;
			enterEvent = (geoFenceConfiguration & 0x10) >> 4;
			exitEvent = (geoFenceConfiguration & 0x20) >> 5;
		}

		DataRow GetParameterRow(int parameterId)
		{
			if (_configurationDataSet == null)
			{
				return null;
			}

			// Filters on the selected status, the selected configuration and the parameter ID, and
			// takes the first match when several rows match.
			var parameterDataView = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
			{
				RowFilter = string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ConfigurationId = {1}",
					CurrentStatusId, CurrentConfigurationId) + string.Format(CultureInfo.InvariantCulture, " AND ID = {0}", parameterId),
			};

			if (parameterDataView.Count > 0)
			{
				return parameterDataView[0].Row;
			}

			return null;
		}

		DataRow AddNewParameterRow(int parameterId)
		{
			var parameterRow = _configurationDataSet.Tables["ConfigurationValue"].NewRow();

			// The StatusId comes from the ConfigurationStatus property, and both ID and
			// ParameterId get the same parameter ID.
			parameterRow["StatusId"] = (int)ConfigurationStatus;
			parameterRow["ID"] = parameterId;
			parameterRow["ParameterId"] = parameterId;
			parameterRow["ConfigurationId"] = CurrentConfigurationId;

			_configurationDataSet.Tables["ConfigurationValue"].Rows.Add(parameterRow);

			return parameterRow;
		}

		/// <summary>
		/// Pushes the stored settings of the selected geofence into the controls. Any decoded value
		/// outside the range of its combo box falls back to the first item.
		/// </summary>
		void LoadParameters()
		{
			if (GeoFenceIndex == -1)
			{
				return;
			}

			int shapeType, priority, enterEvent, exitEvent;
			GetCurrentGeoFenceConfiguration(out shapeType, out priority, out enterEvent, out exitEvent);

			if (0 <= shapeType && shapeType < shapeComboBox.Items.Count)
			{
				shapeComboBox.SelectedIndex = shapeType;
			}
			else
			{
				shapeComboBox.SelectedIndex = 0;
			}

			var priorityIndex = _priority.FindIndex(item => item.Value == priority);
			if (priorityIndex != -1)
			{
				priorityComboBox.SelectedIndex = priorityIndex;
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

			// Missing or unparsable coordinates read as 0; in the circle case X1 is the longitude,
			// Y1 the latitude and X2 the radius in meters.
			double x1, y1, x2, y2;
			double.TryParse(GetParameterValue(GeoFenceConfigurationX1Id), NumberStyles.Float, CultureInfo.InvariantCulture, out x1);
			double.TryParse(GetParameterValue(GeoFenceConfigurationY1Id), NumberStyles.Float, CultureInfo.InvariantCulture, out y1);
			double.TryParse(GetParameterValue(GeoFenceConfigurationX2Id), NumberStyles.Float, CultureInfo.InvariantCulture, out x2);
			double.TryParse(GetParameterValue(GeoFenceConfigurationY2Id), NumberStyles.Float, CultureInfo.InvariantCulture, out y2);

			if (shapeComboBox.SelectedIndex == 0)
			{
				circleCenterLongitudeTextBox.Text = x1.ToString(CultureInfo.CurrentCulture);
				circleCenterLatitudeTextBox.Text = y1.ToString(CultureInfo.CurrentCulture);
				// Meters are divided by 1000 to get km before display conversion; for example, a
				// stored 1500 gives 1.5 km before conversion.
				circleRadiusTextBox.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(x2 / 1000 /*m to km*/).ToString(CultureInfo.CurrentCulture);
				rectangleTableLayoutPanel.Visible = false;
				circleTableLayoutPanel.Visible = true;
			}
			else
			{
				// Stored Y2 goes to the North box and Y1 to the South box; the North and South
				// Validated handlers store them the same way.
				var tmp = y1;
				y1 = y2;
				y2 = tmp;

				rectangleWestTextBox.Text = x1.ToString(CultureInfo.CurrentCulture);
				rectangleNorthTextBox.Text = y1.ToString(CultureInfo.CurrentCulture);
				rectangleEastTextBox.Text = x2.ToString(CultureInfo.CurrentCulture);
				rectangleSouthTextBox.Text = y2.ToString(CultureInfo.CurrentCulture);
				circleTableLayoutPanel.Visible = false;
				rectangleTableLayoutPanel.Visible = true;
			}

			// Editing and saving are enabled only when GetGeoFenceClientDataSourceId finds a
			// non-null ClientDataSourceId for this geofence.
			EnableEditing(GetGeoFenceClientDataSourceId(GeoFenceIndex) != -1);
		}

		void GeoFenceForm_Load(object sender, EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}

			// Selecting the first shape before InitData triggers
			// shapeComboBox_SelectedIndexChanged while _initialized is false, so nothing is
			// written.
			shapeComboBox.SelectedIndex = 0;

			InitData();
		}

		/// <summary>
		/// Checks only the boxes of the shape currently selected; &amp;&amp; stops at the first box
		/// that fails.
		/// </summary>
		bool ValidateControls()
		{
			bool xControlsAreValid;

			if (shapeComboBox.SelectedIndex == 0) //radius
			{
				xControlsAreValid = circleCenterLongitudeTextBox.Validate() &&
									circleCenterLatitudeTextBox.Validate() &&
									circleRadiusTextBox.Validate();
			}
			else  //rectangle
			{
				xControlsAreValid = rectangleWestTextBox.Validate() &&
									rectangleNorthTextBox.Validate() &&
									rectangleEastTextBox.Validate() &&
									rectangleSouthTextBox.Validate();
			}

			return xControlsAreValid;
		}

		void saveButton_Click(object sender, EventArgs e)
		{
			if (!ValidateControls())
			{
				return;
			}

			// Yes saves and closes, No closes without saving, and Cancel leaves the form open with
			// its edits.
			var result = RtlAwareMessageBox.Show(this, string.Format(CultureInfo.CurrentCulture, Resources.ConfigurationWillBeSavedAsNewConfigurationFormat, ((DataRowView)configurationStatusComboBox.SelectedItem)["Name"], Environment.NewLine), Resources.ConfirmConfigurationSaving, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (result == DialogResult.Yes)
			{
				try
				{
					Cursor = Cursors.WaitCursor;

					// Keeps only the values of the current configuration
					var dataView = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
					{
						RowFilter = string.Format(CultureInfo.InvariantCulture, "ConfigurationId = {0}", CurrentConfigurationId),
					};
					// Replaces the table with a copy that holds only rows of the selected
					// ConfigurationId, across all StatusIds.
					_configurationDataSet.Tables.Remove("ConfigurationValue");
					_configurationDataSet.Tables.Add(dataView.ToTable());
					// Read before AcceptChanges, after which Mono's status box has no selected value.
					int statusId = (int)ConfigurationStatus;
					// After this call every row counts as unchanged before the DataSet is passed
					// to SaveConfiguration2.
					_configurationDataSet.AcceptChanges();
					//sends modifications to the service
					SessionData.Service.SaveConfiguration2(_objectId, _configurationDataSet, statusId, _activeConfigurationPressent);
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
		/// Checking subscribes to the capture event and starts capture for the selected shape;
		/// unchecking ends capture and removes the handler, so the handler is attached at most once
		/// per check.
		/// </summary>
		void selectOnMapCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (selectOnMapCheckBox.Checked)
			{
				MapsManager.Default.GeoFencingZoneEvent += MapsManager_GeoFencingZoneEvent;
				var geoFenceZoneType = (shapeComboBox.SelectedIndex == 0) ? GeoFenceZoneType.Circle : GeoFenceZoneType.Square;
				MapsManager.Default.EnterGeoFencingCaptureMode(geoFenceZoneType);
			}
			else
			{
				MapsManager.Default.ExitGeoFencingCaptureMode();
				MapsManager.Default.GeoFencingZoneEvent -= MapsManager_GeoFencingZoneEvent;
			}
		}

		/// <summary>
		/// Any map capture is stopped first, so a zone drawn later cannot land in a different
		/// status; border width and geofence values are then reloaded for the new status.
		/// </summary>
		void configurationStatusComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ExitGeofenceSelectionMode();

			if (_initialized)
			{
				LoadGeoFenceFrameBorderSize();
				LoadParameters();
			}
		}

		void geoFenceComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ExitGeofenceSelectionMode();

			if (_initialized)
			{
				LoadParameters();
			}
		}

		void shapeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ExitGeofenceSelectionMode();

			// Writes the new shape bit before reloading, so LoadParameters shows the panel of the
			// new shape.
			if (_initialized)
			{
				SetShapeType(shapeComboBox.SelectedIndex);
				LoadParameters();
			}
		}

		void showAllOnMapButton_Click(object sender, EventArgs e)
		{
			ClearGeofenceShanpesFromMap();

			// Unlike GetParameterRow, this view filters only on ConfigurationId and not on
			// StatusId.
			var parameterDataView = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
			{
				RowFilter = string.Format(CultureInfo.InvariantCulture, "ConfigurationId = {0}", CurrentConfigurationId),
			};

			var filter = parameterDataView.RowFilter;

			// Each geofence is skipped when its settings byte, X1, Y1 or X2 is missing or null;
			// byte.Parse and double.Parse throw on text they cannot read.
			for (var index = 0; index < GeoFenceConfigurationCount; index++)
			{
				var geoFenceConfigurationId = GeoFenceConfigurationIdBase + (index * GeoFenceConfigurationIdIncrement);

				parameterDataView.RowFilter = filter + " AND ID = " + geoFenceConfigurationId;
				if (parameterDataView.Count == 0 || parameterDataView[0]["ParameterValue"] == DBNull.Value)
				{
					continue;
				}

				int shapeType, priority, enterEvent, exitEvent;
				ParseGeoFenceConfiguration(byte.Parse(parameterDataView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture), out shapeType, out priority, out enterEvent, out exitEvent);

				parameterDataView.RowFilter = filter + " AND ID = " + (geoFenceConfigurationId + GeoFenceConfigurationX1IdDelta);
				if (parameterDataView.Count == 0 || parameterDataView[0]["ParameterValue"] == DBNull.Value)
				{
					continue;
				}

				var x1 = double.Parse(parameterDataView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

				parameterDataView.RowFilter = filter + " AND ID = " + (geoFenceConfigurationId + GeoFenceConfigurationY1IdDelta);
				if (parameterDataView.Count == 0 || parameterDataView[0]["ParameterValue"] == DBNull.Value)
				{
					continue;
				}

				var y1 = double.Parse(parameterDataView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

				parameterDataView.RowFilter = filter + " AND ID = " + (geoFenceConfigurationId + GeoFenceConfigurationX2IdDelta);
				if (parameterDataView.Count == 0 || parameterDataView[0]["ParameterValue"] == DBNull.Value)
				{
					continue;
				}

				var x2 = double.Parse(parameterDataView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

				// Y2 is looked up here but checked only in the rectangle branch, since a circle
				// needs only X1, Y1 and the X2 radius.
				parameterDataView.RowFilter = filter + " AND ID = " + (geoFenceConfigurationId + GeoFenceConfigurationY2IdDelta);

				if (shapeType == 0)
				{
					// A zero in any coordinate skips the zone, because empty boxes are stored as
					// 0; the radius goes from meters to km.
					if (x1.Equals(0d) || y1.Equals(0d) || x2.Equals(0d)) continue;
					x2 /= 1000;  //to km
					_circles.Add(MapsManager.Default.DrawCircle(x1, y1, x2, false));
				}
				else if (parameterDataView.Count != 0 && parameterDataView[0]["ParameterValue"] != DBNull.Value)
				{
					var y2 = double.Parse(parameterDataView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);
					if (x1.Equals(0d) || y1.Equals(0d) || x2.Equals(0d) || y2.Equals(0d)) continue;
					// Passes the stored values in X1, Y1, X2, Y2 order.
					_rectangles.Add(MapsManager.Default.DrawRectangle(x1, y1, x2, y2, false));
				}
			}

			// Zooms to every shape drawn above; the third list is passed empty.
			MapsManager.Default.ZoomToZones(_circles, _rectangles, new List<int>());
		}

		void cancelButton_Click(object sender, EventArgs e)
		{
			ClearGeofenceShanpesFromMap();
			Close();
		}

		/// <summary>
		/// The combo box and text box Validated handlers below write to the DataSet when focus
		/// leaves a control, so an edit reaches the data before Save runs.
		/// </summary>
		void borderWidthNumericUpDown_Validated(object sender, EventArgs e)
		{
			SaveGeoFenceFrameBorderSize();
		}

		void priorityComboBox_Validated(object sender, EventArgs e)
		{
			// SelectedValue is the int from _priority; for example, picking "SW22" stores 5 in
			// bits 1 to 3.
			var value = Convert.ToInt32(priorityComboBox.SelectedValue, NumberFormatInfo.InvariantInfo);
			SetPriority(value);
		}

		void enterEventComboBox_Validated(object sender, EventArgs e)
		{
			// The event combo boxes hold two items, so index 0 or 1 is stored directly as the bit
			// value.
			SetEnterEvent(enterEventComboBox.SelectedIndex);
		}

		void exitEventComboBox_Validated(object sender, EventArgs e)
		{
			SetExitEvent(exitEventComboBox.SelectedIndex);
		}

		void circleCenterLongitudeTextBox_Validated(object sender, EventArgs e)
		{
			// Validated fires only after Validating did not cancel, so the text is a number in
			// range or was reset to "0", and double.Parse succeeds. The value is stored in
			// invariant format.
			SetParameterValue(GeoFenceConfigurationX1Id, double.Parse(circleCenterLongitudeTextBox.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture));
		}

		void circleCenterLatitudeTextBox_Validated(object sender, EventArgs e)
		{
			SetParameterValue(GeoFenceConfigurationY1Id, double.Parse(circleCenterLatitudeTextBox.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture));
		}

		void circleRadiusTextBox_Validated(object sender, EventArgs e)
		{
			// Converts display units to km, then to meters rounded to a whole number; for example,
			// a converter result of 1.2345 km stores "1235".
			SetParameterValue(GeoFenceConfigurationX2Id, Math.Round(new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).KmFromDisplayUnits(double.Parse(circleRadiusTextBox.Text, CultureInfo.CurrentCulture)) * 1000/*to m*/).ToString(CultureInfo.InvariantCulture));
		}

		void rectangleEastTextBox_Validated(object sender, EventArgs e)
		{
			SetParameterValue(GeoFenceConfigurationX2Id, double.Parse(rectangleEastTextBox.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture));
		}

		void rectangleNorthTextBox_Validated(object sender, EventArgs e)
		{
			// Both rectangle latitude handlers rewrite the pair: North goes to Y2 and South to Y1.
			// For example, North 52.5 and South 52.1 store Y1 = 52.1 and Y2 = 52.5. An unparsable
			// box counts as 0.
			double y1, y2;
			double.TryParse(rectangleNorthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out y1);
			double.TryParse(rectangleSouthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out y2);

			var tmp = y1;
			y1 = y2;
			y2 = tmp;

			SetParameterValue(GeoFenceConfigurationY1Id, y1.ToString(CultureInfo.InvariantCulture));
			SetParameterValue(GeoFenceConfigurationY2Id, y2.ToString(CultureInfo.InvariantCulture));
		}

		void rectangleSouthTextBox_Validated(object sender, EventArgs e)
		{
			double y1, y2;
			double.TryParse(rectangleNorthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out y1);
			double.TryParse(rectangleSouthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out y2);

			var tmp = y1;
			y1 = y2;
			y2 = tmp;

			SetParameterValue(GeoFenceConfigurationY1Id, y1.ToString(CultureInfo.InvariantCulture));
			SetParameterValue(GeoFenceConfigurationY2Id, y2.ToString(CultureInfo.InvariantCulture));
		}

		void rectangleWestTextBox_Validated(object sender, EventArgs e)
		{
			SetParameterValue(GeoFenceConfigurationX1Id, double.Parse(rectangleWestTextBox.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Setting e.Cancel keeps focus in the box until the value is fixed. Blank or whitespace
		/// text is not an error; it is replaced with "0".
		/// </summary>
		void longitudeTextBox_Validating(object sender, CancelEventArgs e)
		{
			var textBox = sender as TextBox;

			if (textBox == null)
			{
				return;
			}

			double result;
			if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out result))
			{
				// Accepts -180 to 180 inclusive.
				if (result < -180 || result > 180)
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

		void latitudeTextBox_Validating(object sender, CancelEventArgs e)
		{
			var textBox = sender as TextBox;

			if (textBox == null)
			{
				return;
			}

			double result;
			if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out result))
			{
				// Accepts -90 to 90 inclusive.
				if (result < -90 || result > 90)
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

		void circleRadiusTextBox_Validating(object sender, CancelEventArgs e)
		{
			var textBox = sender as TextBox;

			if (textBox == null)
			{
				return;
			}

			double result;
			if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out result))
			{
				// Only negative radii are rejected by this check.
				if ((result < 0) || (result > double.MaxValue))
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

		void MapsManager_GeoFencingZoneEvent(object sender, GeoFenceZoneSelectedEventArgs e)
		{
			// The map event is marshalled onto the UI thread before the controls are touched.
			// Focusing each box before setting its text makes the previously focused box lose
			// focus, which runs its Validating and Validated handlers and stores its value.
			ControlExtensions.BeginInvoke(this, new Action(() =>
			{
				if (e.GeoFenceZoneType == GeoFenceZoneType.Circle)
				{
					circleCenterLongitudeTextBox.Focus();
					circleCenterLongitudeTextBox.Text = e.CircleCenter.Long.ToString(CultureInfo.CurrentCulture);
					circleCenterLatitudeTextBox.Focus();
					circleCenterLatitudeTextBox.Text = e.CircleCenter.Lat.ToString(CultureInfo.CurrentCulture);
					circleRadiusTextBox.Focus();
					circleRadiusTextBox.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(e.CircleRadius).ToString(CultureInfo.CurrentCulture);

					// Unchecking ends capture mode and detaches this handler; the new zone is then
					// redrawn without zooming.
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

		void ExitGeofenceSelectionMode()
		{
			// Unchecking raises selectOnMapCheckBox_CheckedChanged, which does the actual capture
			// exit and unsubscribe.
			if (selectOnMapCheckBox.Checked)
			{
				selectOnMapCheckBox.Checked = false;
			}
		}

		void showOnMapButton_Click(object sender, EventArgs e)
		{
			ShowOnMap(true);
		}

		/// <summary>
		/// Draws the zone from the text boxes, replacing any shapes this form drew earlier. The
		/// circle radius is converted to km, and a zero in any value draws nothing.
		/// </summary>
		void ShowOnMap(bool zoom)
		{
			ClearGeofenceShanpesFromMap();

			if (shapeComboBox.SelectedIndex == 0) //radius
			{
				double x1, y1, x2;
				x1 = double.Parse(circleCenterLongitudeTextBox.Text, CultureInfo.CurrentCulture);
				y1 = double.Parse(circleCenterLatitudeTextBox.Text, CultureInfo.CurrentCulture);
				x2 = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).KmFromDisplayUnits(double.Parse(circleRadiusTextBox.Text, CultureInfo.CurrentCulture));
				if (x1.Equals(0d) || y1.Equals(0d) || x2.Equals(0d)) return;
				_circles.Add(MapsManager.Default.DrawCircle(x1, y1, x2, zoom));
				return;
			}

			{
				//rectangle
				double x1 = double.Parse(rectangleWestTextBox.Text, CultureInfo.CurrentCulture),
					y1 = double.Parse(rectangleNorthTextBox.Text, CultureInfo.CurrentCulture),
					x2 = double.Parse(rectangleEastTextBox.Text, CultureInfo.CurrentCulture),
					y2 = double.Parse(rectangleSouthTextBox.Text, CultureInfo.CurrentCulture);
				// The rectangle receives the box values in West, North, East, South order.
				if (x1.Equals(0d) || y1.Equals(0d) || x2.Equals(0d) || y2.Equals(0d)) return;
				_rectangles.Add(MapsManager.Default.DrawRectangle(x1, y1, x2, y2, zoom));
			}
		}

		/// <summary>
		/// Each id is cleared on the map, then the lists are emptied so the ids are not cleared
		/// twice.
		/// </summary>
		void ClearGeofenceShanpesFromMap()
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
		}

		/// <summary>
		/// Ends capture mode and removes drawn shapes, so nothing stays subscribed or drawn after
		/// the form closes.
		/// </summary>
		void GeoFenceForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			ExitGeofenceSelectionMode();
			ClearGeofenceShanpesFromMap();
		}

		/// <summary>
		/// Finds the DataSource row for SourceNameId 155 + index; for example, index 0 looks up
		/// 155. Returns -1 when there is no row or its ClientDataSourceId is null.
		/// </summary>
		int GetGeoFenceClientDataSourceId(int geoFenceIndex)
		{
			var datasourceNameId = GetGeoFenceDataSourceNameId(geoFenceIndex);
			var datasourceRows = _configurationDataSet.Tables["DataSource"].Select(string.Format(CultureInfo.InvariantCulture, "SourceNameId = {0}", datasourceNameId));

			if (datasourceRows.Length > 0)
			{
				return datasourceRows[0]["ClientDataSourceId"] is DBNull ? -1 : (int)datasourceRows[0]["ClientDataSourceId"];
			}

			return -1;
		}

		static int GetGeoFenceDataSourceNameId(int geoFenceIndex)
		{
			return geoFenceIndex + GeoFenceDataSourceNameIdBase;
		}

		/// <summary>
		/// Also turns off Save, so a geofence without a client data source cannot be saved from
		/// this form.
		/// </summary>
		void EnableEditing(bool enable)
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

			selectOnMapCheckBox.Enabled = enable;
			borderWidthNumericUpDown.Enabled = enable;

			saveButton.Enabled = enable;
		}
	}
}
