/*
 * Edits the geofence settings of one tracked object inside a configuration DataSet fetched from
 * SessionData.Service, then sends the whole set back on save. Each of five geofence slots maps to
 * a block of parameter rows in the ConfigurationValue table, matched by status, configuration and
 * a parameter ID computed from the slot index. The user picks a configuration and a slot,
 * LoadParameters copies those rows into the controls, and each control's Validated handler writes
 * its value back through SetParameterValue. Row lookups depend on the selected configuration, so
 * InitData must load the dataset first, and _initialized keeps selection events from reloading
 * during that setup. Shapes are drawn on, or captured from, the map through MapsManager.Default,
 * and the returned shape ids are kept so they can be removed later.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using tavl.Properties;
using Telleza.Common;
using Jalterex.Mapping;
using Jalterex.Windows.Forms;
using tavl.Mapping;
using Control = System.Windows.Forms.Control;

namespace tavl.FM4Configuration.FM11
{
	public class GeoFenceForm : XtraForm
	{
		/// <summary>
		/// Parameter ID of the border-width row. It is virtual, so a derived form can move it;
		/// CreateGeoFenceFrameBorderValuesView and SaveGeoFenceFrameBorderSize both read it through
		/// this property.
		/// </summary>
		public virtual int GeoFenceFrameBorderSizeId => 20;
		/// <summary>
		/// Parameter ID of the first slot's block. Slot n starts at this value plus n times
		/// GeoFenceConfigurationIdIncrement, so by default the slots start at 30, 40, 50, 60 and
		/// 70.
		/// </summary>
		public virtual int GeoFenceConfigurationIdBase => 30;
		/// <summary>
		/// These values equal the positions of the three entries the constructor adds to _priority,
		/// so LoadParameters can use a stored priority directly as a combo index.
		/// </summary>
		private const int PriorityLow = 0;
		private const int PriorityHigh = 1;
		private const int PriorityPanic = 2;
		/// <summary>
		/// These values equal the item positions in shapeComboBox, and they are also the values
		/// stored in each slot's shape row.
		/// </summary>
		private const int ShapeCircle = 0;
		private const int ShapeRectangle = 1;
		/// <summary>
		/// Map ids returned by DrawCircle and DrawRectangle for shapes this form has drawn, kept so
		/// that ClearGeofenceShanpesFromMap can remove exactly those shapes.
		/// </summary>
		private readonly List<int> _circles = new List<int>();
		private readonly List<int> _rectangles = new List<int>();
		private int _objectId;
		/// <summary>
		/// Holds the STATUS, ConfigurationValue and DataSource tables for _objectId. Every
		/// parameter read and write in this form goes through this dataset, and nothing is sent to
		/// the service until the user saves.
		/// </summary>
		private DataSet _configurationDataSet;
		/// <summary>
		/// Stays false until InitData finishes. Until then the selection-changed handlers skip
		/// reloading, because the combos fire their events while they are being filled.
		/// </summary>
		private bool _initialized;
		/// <summary>
		/// Set when any STATUS row has StatusId 1. The value is passed unchanged to
		/// SaveConfiguration2.
		/// </summary>
		private bool _activeConfigurationPressent;
		/// <summary>
		/// Offsets within a slot's block: shape +0, priority +1, event +2, then X1, Y1, X2 and Y2
		/// at +3 to +6. For slot index 2 the block starts at 50, so its priority row is 51 and its
		/// Y2 row is 56. A circle stores its radius in meters in the X2 row and leaves Y2 unused.
		/// </summary>
		private const int GeoFenceConfigurationIdIncrement = 10;
		private const int GeoFenceShapeIdDelta = 0;
		private const int GeoFencePriorityIdDelta = 1;
		private const int GeoFenceGenerateEventIdDelta = 2;
		private const int GeoFenceConfigurationX1IdDelta = 3;
		private const int GeoFenceConfigurationY1IdDelta = 4;
		private const int GeoFenceConfigurationX2IdDelta = 5;
		private const int GeoFenceConfigurationY2IdDelta = 6;
		private const int GeoFenceConfigurationCount = 5;
		/// <summary>
		/// A slot's data-source id is this base plus the slot index, so slots 0 to 4 map to 155 to
		/// 159. A slot can be edited only when a DataSource row carries its id.
		/// </summary>
		private const int GeoFenceDataSourceNameIdBase = 155;

		/// <summary>
		/// Display text and stored value for each priority, bound to priorityComboBox. Its
		/// SelectedValue is therefore the stored number rather than the text.
		/// </summary>
		private readonly List<KeyValuePair<string, int>> _priority = new List<KeyValuePair<string, int>>();

		public GeoFenceForm()
		{
			InitializeComponent();
			// Rewrites the radius caption through the unit converter, so that it names the unit
			// the radius box uses.
			circleRadiusLabel.Text = new Jalterex.Globalization.DisplayUnitsConverter(AppConfig.Default.MeasurementSystem)
				.FormatDistanceUnits(circleRadiusLabel.Text);
			_priority.Add(new KeyValuePair<string, int>(Resources.Low, PriorityLow));
			_priority.Add(new KeyValuePair<string, int>(Resources.High, PriorityHigh));
			_priority.Add(new KeyValuePair<string, int>(Resources.Panic, PriorityPanic));
			priorityComboBox.DisplayMember = "Key";
			priorityComboBox.ValueMember = "Value";
			priorityComboBox.DataSource = _priority;
			// The default maximum is lower than int.MaxValue, and assigning a larger stored width
			// to Value would throw.
			borderWidthNumericUpDown.Maximum = int.MaxValue;
		}

		public GeoFenceForm(int objectId, string objectNumber) : this()
		{
			_objectId = objectId;
			// Appends the object number to the designer title so that each open form shows which
			// object it edits.
			Text = Text + @" - " + objectNumber;
		}

		public int ObjectId
		{
			get { return _objectId; }
			set { _objectId = value; }
		}

		/// <summary>
		/// Setting this has no effect until GetConfiguration has loaded the dataset. If no
		/// configuration has the requested status, the current selection stays unchanged.
		/// </summary>
		public ConfigurationStatus ConfigurationStatus
		{
			get
			{
				var statusId = CurrentStatusId;
				// -1 means no configuration row is selected. In that case the getter returns the
				// enum default rather than casting -1.
				return statusId == -1 ? default(ConfigurationStatus) : (ConfigurationStatus) statusId;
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
		/// Zero-based slot index. The combo lists the numbers 1 to 5, so the index is the shown
		/// number minus one, and it is -1 when nothing is selected.
		/// </summary>
		public int GeoFenceIndex
		{
			get { return geoFenceComboBox != null ? geoFenceComboBox.SelectedIndex : -1; }
			set { geoFenceComboBox.SelectedIndex = value; }
		}

		/// <summary>
		/// Returns -1 when no configuration is selected. A -1 in a row filter matches nothing, so
		/// parameter reads then fall back to their defaults.
		/// </summary>
		private int CurrentStatusId
		{
			get
			{
				DataRow dataRow = CurrentConfigurationDataRow;
				return dataRow != null
					? Convert.ToInt32(dataRow["StatusId"], NumberFormatInfo.InvariantInfo)
					: -1;
			}
		}

		private int CurrentConfigurationId
		{
			get
			{
				DataRow dataRow = CurrentConfigurationDataRow;
				return dataRow != null
					? Convert.ToInt32(dataRow["ConfigurationId"], NumberFormatInfo.InvariantInfo)
					: -1;
			}
		}

		/// <summary>
		/// Looks up the STATUS row whose ConfigurationId equals the combo's SelectedValue.
		/// Rows.Find works only after GetConfiguration has set that column as the primary key.
		/// </summary>
		private DataRow CurrentConfigurationDataRow
		{
			get
			{
				DataRow dataRow = null;
				if ((configurationStatusComboBox != null) && (configurationStatusComboBox.SelectedValue != null))
				{
					var configurationNumber =
						Convert.ToInt32(configurationStatusComboBox.SelectedValue, NumberFormatInfo.InvariantInfo);
					dataRow = _configurationDataSet.Tables[@"STATUS"].Rows.Find(configurationStatusComboBox.SelectedValue);
				}
				return dataRow;
			}
		}

		/// <summary>
		/// Start of the selected slot's parameter block. Each property below adds one fixed offset
		/// to it; for example, with the third slot selected (index 2), X1 is 50 + 3 = 53.
		/// </summary>
		private int GeoFenceConfigurationId
		{
			get { return GeoFenceConfigurationIdBase + GeoFenceIndex * GeoFenceConfigurationIdIncrement; }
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

		private int GeoFenceDataSourceNameId
		{
			get { return GetGeoFenceDataSourceNameId(GeoFenceIndex); }
		}

		/// <summary>
		/// Order matters here. The dataset must exist before any lookup, the status combo must have
		/// a selection before the border width and parameters can be found, and the slot combo must
		/// have a selection or LoadParameters returns early. _initialized is set last, so the
		/// events raised during these steps do not reload.
		/// </summary>
		private void InitData()
		{
			GetConfiguration(_objectId);
			LoadConfigurationStatuses();
			LoadGeoFenceFrameBorderSize();
			LoadGeoFenceIndexes();
			LoadParameters();
			_initialized = true;
		}

		/// <summary>
		/// Replaces the dataset with a fresh copy from the service, discarding any edits made since
		/// the last load. It also keys STATUS by ConfigurationId so that
		/// CurrentConfigurationDataRow can use Rows.Find.
		/// </summary>
		private void GetConfiguration(int objectId)
		{
			_configurationDataSet = SessionData.Service.GetConfiguration3(objectId);
			if (_configurationDataSet.Tables.Contains(@"STATUS"))
			{
				_configurationDataSet.Tables["STATUS"].PrimaryKey = new[]
				{
					_configurationDataSet.Tables["STATUS"].Columns["ConfigurationId"]
				};
			}
		}

		private ConfigurationStatus LoadConfigurationStatuses()
		{
			// Binds the status combo to a name-sorted view that hides the CrashTrace and Deleted
			// configurations. Binding selects the first row, which sets the current configuration.
			var dataView = new DataView(_configurationDataSet.Tables["Status"]);
			dataView.Sort = @"Name";
			dataView.RowFilter =
				string.Format(@"StatusId <> {0} AND StatusId <> {1}", (int) ConfigurationStatus.CrashTrace,
					(int) ConfigurationStatus.Deleted);
			configurationStatusComboBox.ValueMember = @"ConfigurationId";
			configurationStatusComboBox.DisplayMember = @"Name";
			configurationStatusComboBox.DataSource = dataView;
			// Select runs on the underlying table, so it sees every row, including those the
			// view's RowFilter hides.
			if (dataView.Table.Select(@"StatusId = 1").Length > 0)
			{
				_activeConfigurationPressent = true;
			}

			return configurationStatusComboBox.SelectedValue != null
				? (ConfigurationStatus) configurationStatusComboBox.SelectedValue
				: default(ConfigurationStatus);
		}

		/// <summary>
		/// Fills the slot combo with the numbers 1 to 5 and selects the first one, which gives
		/// GeoFenceIndex 0.
		/// </summary>
		private void LoadGeoFenceIndexes()
		{
			for (var index = 1; index <= GeoFenceConfigurationCount; index++)
			{
				geoFenceComboBox.Items.Add(index);
			}

			geoFenceComboBox.SelectedItem = 1;
		}

		/// <summary>
		/// Falls back to 0 when the row is missing or empty. A value that does not parse as an
		/// integer also leaves TryParse at 0.
		/// </summary>
		private void LoadGeoFenceFrameBorderSize()
		{
			var view = CreateGeoFenceFrameBorderValuesView();
			if ((view.Count > 0) && (view[0]["ParameterValue"] != DBNull.Value))
			{
				decimal value;
				decimal.TryParse(view[0]["ParameterValue"].ToString(), NumberStyles.Integer,
					NumberFormatInfo.InvariantInfo, out value);
				borderWidthNumericUpDown.Value = value;
			}
			else
			{
				borderWidthNumericUpDown.Value = 0;
			}
		}

		/// <summary>
		/// Writes the width as invariant text, adding a border-width row for the current
		/// configuration if none exists yet.
		/// </summary>
		private void SaveGeoFenceFrameBorderSize()
		{
			SetParameterValue(GeoFenceFrameBorderSizeId, (borderWidthNumericUpDown.Value).ToString(CultureInfo.InvariantCulture));
		}

		private DataView CreateGeoFenceFrameBorderValuesView()
		{
			var view = new DataView(_configurationDataSet.Tables[@"ConfigurationValue"]);
			view.RowFilter =
				string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ConfigurationId = {1} AND ID = {2}", (int) ConfigurationStatus, CurrentConfigurationId, GeoFenceFrameBorderSizeId);
			return view;
		}

		/// <summary>
		/// Returns "0" for a missing or empty row, so callers that parse the result get 0 instead
		/// of failing.
		/// </summary>
		private string GetParameterValue(int parameterId)
		{
			var row = GetParameterRow(parameterId);
			return (row != null) && (row["ParameterValue"] != DBNull.Value) ? row["ParameterValue"].ToString() : "0";
		}

		/// <summary>
		/// Updates the matching row or creates it first. Returns true only when a new row was
		/// added.
		/// </summary>
		private bool SetParameterValue(int parameterId, string newValue)
		{
			var result = false;
			var row = GetParameterRow(parameterId);
			if (row == null)
			{
				row = AddNewParameterRow(parameterId);
				result = true;
			}

			row["ParameterValue"] = newValue;
			return result;
		}

		/// <summary>
		/// The three Set methods each rewrite the whole shape, priority and event triple with one
		/// value changed. Writing any one of them therefore also creates the other two rows if they
		/// are missing, filled with their current or 0 values.
		/// </summary>
		private void SetShapeType(int shapeType)
		{
			int currentShapeType, currentPriority, currentEnterEvent, currentExitEvent;
			GetCurrentGeoFenceConfiguration(out currentShapeType, out currentPriority, out currentEnterEvent,
				out currentExitEvent);
			SetGeoFenceConfiguration(shapeType, currentPriority, currentEnterEvent);
		}

		private void SetPriority(int priority)
		{
			int currentShapeType, currentPriority, currentEnterEvent, currentExitEvent;
			GetCurrentGeoFenceConfiguration(out currentShapeType, out currentPriority, out currentEnterEvent,
				out currentExitEvent);
			SetGeoFenceConfiguration(currentShapeType, priority, currentEnterEvent);
		}

		private void SetEnterEvent(int enterEvent)
		{
			int currentShapeType, currentPriority, currentEnterEvent, currentExitEvent;
			GetCurrentGeoFenceConfiguration(out currentShapeType, out currentPriority, out currentEnterEvent,
				out currentExitEvent);
			SetGeoFenceConfiguration(currentShapeType, currentPriority, enterEvent);
		}

		private void SetGeoFenceConfiguration(int shapeType, int priority, int enterEvent)
		{
			SetParameterValue(GeoFenceShapeId, shapeType.ToString(CultureInfo.InvariantCulture));
			SetParameterValue(GeoFencePriorityId, priority.ToString(CultureInfo.InvariantCulture));
			SetParameterValue(GeoFenceGenerateEventId, enterEvent.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// exitEvent is always 0, because nothing stores an exit event. A missing or unparsable row
		/// yields 0 for that output.
		/// </summary>
		private void GetCurrentGeoFenceConfiguration(out int shapeType, out int priority, out int enterEvent,
			out int exitEvent)
		{
			exitEvent = 0;
			Int32.TryParse(GetParameterValue(GeoFenceShapeId), out shapeType);
			Int32.TryParse(GetParameterValue(GeoFencePriorityId), out priority);
			Int32.TryParse(GetParameterValue(GeoFenceGenerateEventId), out enterEvent);
		}

		/// <summary>
		/// Matches on the selected configuration's status and id together with the parameter ID,
		/// and takes the first match if there are several. Returns null before the dataset is
		/// loaded.
		/// </summary>
		private DataRow GetParameterRow(int parameterId)
		{
			if (_configurationDataSet == null)
				return null;
			var configurationValueTable = _configurationDataSet.Tables[@"ConfigurationValue"];
			var view = new DataView(configurationValueTable);
			view.RowFilter =
				string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ConfigurationId = {1} AND ID = {2}",
					CurrentStatusId, CurrentConfigurationId, parameterId);
			return view.Count > 0 ? view[0].Row : null;
		}

		/// <summary>
		/// The new row is keyed the same way GetParameterRow filters, so a later lookup with the
		/// same parameter ID finds it. The parameter ID is stored in both ID and ParameterId.
		/// </summary>
		private DataRow AddNewParameterRow(int parameterId)
		{
			var configurationValueTable = _configurationDataSet.Tables[@"ConfigurationValue"];
			var newRow = configurationValueTable.NewRow();
			newRow["StatusId"] = (int) ConfigurationStatus;
			newRow["ID"] = parameterId;
			newRow["ParameterId"] = parameterId;
			newRow["ConfigurationId"] = CurrentConfigurationId;
			configurationValueTable.Rows.Add(newRow);
			return newRow;
		}

		/// <summary>
		/// Copies the selected slot's rows into the controls. A stored index outside a combo's item
		/// range falls back to the first item, and missing coordinates show as 0.
		/// </summary>
		private void LoadParameters()
		{
			if (GeoFenceIndex == -1)
				return;
			int currentShapeType, currentPriority, currentEnterEvent, currentExitEvent;
			GetCurrentGeoFenceConfiguration(out currentShapeType, out currentPriority, out currentEnterEvent,
				out currentExitEvent);
			if ((0 <= currentShapeType) && (currentShapeType < shapeComboBox.Items.Count))
			{
				// After initialization, if the stored shape differs from the one shown, this
				// assignment raises shapeComboBox_SelectedIndexChanged. That handler rewrites the
				// shape row and runs LoadParameters again; on the second pass the index is
				// unchanged, so no further event fires.
				shapeComboBox.SelectedIndex = currentShapeType;
			}
			else
			{
				shapeComboBox.SelectedIndex = 0;
			}

			if ((0 <= currentPriority) && (currentPriority < priorityComboBox.Items.Count))
			{
				priorityComboBox.SelectedIndex = currentPriority;
			}
			else
			{
				priorityComboBox.SelectedIndex = 0;
			}

			if ((0 <= currentEnterEvent) && (currentEnterEvent < enterEventComboBox.Items.Count))
			{
				enterEventComboBox.SelectedIndex = currentEnterEvent;
			}
			else
			{
				enterEventComboBox.SelectedIndex = 0;
			}

			Double x1;
			Double.TryParse(GetParameterValue(GeoFenceConfigurationX1Id), NumberStyles.Float,
				CultureInfo.InvariantCulture, out x1);
			Double y1;
			Double.TryParse(GetParameterValue(GeoFenceConfigurationY1Id), NumberStyles.Float,
				CultureInfo.InvariantCulture, out y1);
			Double x2;
			Double.TryParse(GetParameterValue(GeoFenceConfigurationX2Id), NumberStyles.Float,
				CultureInfo.InvariantCulture, out x2);
			Double y2;
			Double.TryParse(GetParameterValue(GeoFenceConfigurationY2Id), NumberStyles.Float,
				CultureInfo.InvariantCulture, out y2);

			if (shapeComboBox.SelectedIndex == ShapeCircle)
			{
				circleCenterLongitudeTextBox.Text = x1.ToString(CultureInfo.CurrentCulture);
				circleCenterLatitudeTextBox.Text = y1.ToString(CultureInfo.CurrentCulture);
				// The radius row holds meters. For example, 1500 becomes 1.5 km before it is
				// converted to the display unit.
				circleRadiusTextBox.Text =
					new Jalterex.Globalization.DisplayUnitsConverter(AppConfig.Default.MeasurementSystem)
						.DisplayUnitsFromKm(x2 / 1000.0000)
						.ToString(CultureInfo.CurrentCulture);
				rectangleTableLayoutPanel.Visible = false;
				circleTableLayoutPanel.Visible = true;
			}
			else
			{
				// Y1 holds the south latitude and Y2 the north one, so they are swapped for
				// display. Stored Y1 = 44 and Y2 = 45 show as north 45 and south 44.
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

			// Fields stay read-only unless the slot has a data source assigned in the DataSource
			// table.
			EnableEditing(CheckDataSourceIdAssigned(GeoFenceIndex));
		}

		private void GeoFenceForm_Load(object sender, EventArgs e)
		{
			if (DesignMode)
				return;
			// Runs before InitData while _initialized is still false, so the shape handler raised
			// here only leaves map selection mode.
			shapeComboBox.SelectedIndex = ShapeCircle;
			InitData();
		}

		/// <summary>
		/// Checks only the boxes of the shape currently shown. The &amp;&amp; stops at the first
		/// failing box, so later boxes are not checked.
		/// </summary>
		private bool ValidateControls()
		{
			bool result;
			if (shapeComboBox.SelectedIndex == ShapeCircle)
			{
				result = circleCenterLongitudeTextBox.Validate() && circleCenterLatitudeTextBox.Validate() &&
				         circleRadiusTextBox.Validate();
			}
			else
			{
				result = rectangleWestTextBox.Validate() && rectangleNorthTextBox.Validate() &&
				         rectangleEastTextBox.Validate() && rectangleSouthTextBox.Validate();
			}

			return result;
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			if (!ValidateControls())
				return;
			// The default button is No. Yes saves and closes, No closes without saving, and Cancel
			// leaves the form open with its edits.
			var result = RtlAwareMessageBox.Show(this,
				string.Format(CultureInfo.CurrentCulture, Resources.ConfigurationWillBeSavedAsNewConfigurationFormat,
					((DataRowView) configurationStatusComboBox.SelectedItem)[@"Name"], Environment.NewLine),
				Resources.ConfirmConfigurationSaving, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2);
			if (result == DialogResult.Yes)
			{
				try
				{
					Cursor = Cursors.WaitCursor;
					// Replaces ConfigurationValue with a copy that holds only the selected
					// configuration's rows, so only that configuration's values reach
					// SaveConfiguration2.
					var configurationValueTable = new DataView(_configurationDataSet.Tables["ConfigurationValue"]);
					configurationValueTable.RowFilter = string.Format(CultureInfo.InvariantCulture,
						"ConfigurationId = {0}", CurrentConfigurationId);
					_configurationDataSet.Tables.Remove("ConfigurationValue");
					_configurationDataSet.Tables.Add(configurationValueTable.ToTable());
					// Read before AcceptChanges, after which Mono's status box has no selected value.
					int statusId = (int) ConfigurationStatus;
					// Marks all rows as unchanged before the dataset is passed to
					// SaveConfiguration2.
					_configurationDataSet.AcceptChanges();
					SessionData.Service.SaveConfiguration2(_objectId, _configurationDataSet, statusId,
						_activeConfigurationPressent);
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
		/// Subscribing when checked and unsubscribing when unchecked keeps exactly one handler
		/// attached while capture mode is on. The capture shape follows the shape combo.
		/// </summary>
		private void selectOnMapCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (selectOnMapCheckBox.Checked)
			{
				MapsManager.Default.GeoFencingZoneEvent += MapsManager_GeoFencingZoneEvent;
				if (shapeComboBox.SelectedIndex == ShapeCircle)
				{
					MapsManager.Default.EnterGeoFencingCaptureMode(GeoFenceZoneType.Circle);
				}

				else
				{
					MapsManager.Default.EnterGeoFencingCaptureMode(GeoFenceZoneType.Square);
				}
			}
			else
			{
				MapsManager.Default.ExitGeoFencingCaptureMode();
				MapsManager.Default.GeoFencingZoneEvent -= MapsManager_GeoFencingZoneEvent;
			}
		}

		/// <summary>
		/// Any change of configuration, slot or shape first leaves capture mode, so a shape
		/// captured afterwards cannot land in the wrong slot.
		/// </summary>
		private void configurationStatusComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Reloads the border width too, because it belongs to the configuration rather than to
			// a slot.
			ExitGeofenceSelectionMode();
			if (_initialized)
			{
				LoadGeoFenceFrameBorderSize();
				LoadParameters();
			}
		}

		private void geoFenceComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ExitGeofenceSelectionMode();
			if (_initialized)
				LoadParameters();
		}

		private void shapeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ExitGeofenceSelectionMode();
			if (_initialized)
			{
				// Stores the new shape before reloading, so the panel that LoadParameters shows
				// matches the stored type.
				SetShapeType(shapeComboBox.SelectedIndex);
				LoadParameters();
			}
		}

		/// <summary>
		/// Redraws every slot of the selected configuration from stored rows rather than from the
		/// text boxes. A slot is skipped if its shape row is missing or empty, if its shape is
		/// neither circle nor rectangle, or if any coordinate it needs is 0.
		/// </summary>
		private void showAllOnMapButton_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				ClearGeofenceShanpesFromMap();
				var configurationValueTable = new DataView(_configurationDataSet.Tables["ConfigurationValue"]);
				configurationValueTable.RowFilter = string.Format(CultureInfo.InvariantCulture,
					"ConfigurationId = {0}", CurrentConfigurationId);
				// Saved because GetCoordinate overwrites RowFilter on each call, and every lookup
				// must start again from the configuration-only filter.
				var baseFilter = configurationValueTable.RowFilter;
				for (int index = 0; index < GeoFenceConfigurationCount; index++)
				{
					var indexId = GeoFenceConfigurationIdBase + index * GeoFenceConfigurationIdIncrement;
					configurationValueTable.RowFilter = string.Format("{0} AND ID = {1}", baseFilter, indexId);
					if (configurationValueTable.Count == 0 || configurationValueTable[0]["ParameterValue"] == DBNull.Value)
						continue;
					var shapeType = int.Parse(configurationValueTable[0]["ParameterValue"].ToString(),CultureInfo.InvariantCulture);
					switch (shapeType)
					{
						case ShapeCircle:
							{
								var x1 = GetCoordinate(configurationValueTable, baseFilter, indexId + GeoFenceConfigurationX1IdDelta);
								if (Math.Abs(x1) < double.Epsilon)
									continue;
								var y1 = GetCoordinate(configurationValueTable, baseFilter, indexId + GeoFenceConfigurationY1IdDelta);
								if (Math.Abs(y1) < double.Epsilon)
									continue;
								var radius = GetCoordinate(configurationValueTable, baseFilter, indexId + GeoFenceConfigurationX2IdDelta);
								if (Math.Abs(radius) < double.Epsilon)
									continue;
								// Meters to kilometers, matching the unit ShowOnMap passes to
								// DrawCircle.
								radius = radius / 1000;
								_circles.Add(MapsManager.Default.DrawCircle(x1, y1, radius, false));
								break;
							}
						case ShapeRectangle:
							{
								var x1 = GetCoordinate(configurationValueTable, baseFilter, indexId + GeoFenceConfigurationX1IdDelta);
								if (Math.Abs(x1) < double.Epsilon)
									continue;
								var y1 = GetCoordinate(configurationValueTable, baseFilter, indexId + GeoFenceConfigurationY1IdDelta);
								if (Math.Abs(y1) < double.Epsilon)
									continue;
								var x2 = GetCoordinate(configurationValueTable, baseFilter, indexId + GeoFenceConfigurationX2IdDelta);
								if (Math.Abs(x2) < double.Epsilon)
									continue;
								var y2 = GetCoordinate(configurationValueTable, baseFilter, indexId + GeoFenceConfigurationY2IdDelta);
								if (Math.Abs(y2) < double.Epsilon)
									continue;
								// Passes the stored X1, Y1, X2 and Y2 values in that order.
								_rectangles.Add(
									MapsManager.Default.DrawRectangle(x1, y1, x2, y2, false));
								break;
							}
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
		/// Narrows the view to a single parameter ID, leaving that filter set on the view. Returns
		/// 0 when the row is missing or empty.
		/// </summary>
		private double GetCoordinate(DataView dataView, string rowFilter, int parameterId)
		{
			dataView.RowFilter = rowFilter + " AND ID = " + parameterId;
			return dataView.Count > 0 && dataView[0]["ParameterValue"] != DBNull.Value
				? double.Parse(dataView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture)
				: 0;
		}

		/// <summary>
		/// Removes the drawn shapes before closing. The button does not cause validation, so a box
		/// with bad input does not block cancelling.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			ClearGeofenceShanpesFromMap();
			Close();
		}

		private void borderWidthNumericUpDown_Validated(object sender, EventArgs e)
		{
			SaveGeoFenceFrameBorderSize();
		}

		/// <summary>
		/// SelectedValue is the stored number from _priority, not the displayed text.
		/// </summary>
		private void priorityComboBox_Validated(object sender, EventArgs e)
		{
			var value =
				Convert.ToInt32(priorityComboBox.SelectedValue, NumberFormatInfo.InvariantInfo);
			SetPriority(value);
		}

		private void enterEventComboBox_Validated(object sender, EventArgs e)
		{
			SetEnterEvent(enterEventComboBox.SelectedIndex);
		}

		/// <summary>
		/// Validating has already ensured the text parses or set it to "0", so Parse is expected to
		/// succeed here. The value is stored as invariant text, so the dataset does not depend on
		/// the user's culture.
		/// </summary>
		private void circleCenterLongitudeTextBox_Validated(object sender, EventArgs e)
		{
			SetParameterValue(GeoFenceConfigurationX1Id,
				double.Parse(circleCenterLongitudeTextBox.Text, CultureInfo.CurrentCulture)
					.ToString(CultureInfo.InvariantCulture));
		}

		private void circleCenterLatitudeTextBox_Validated(object sender, EventArgs e)
		{
			SetParameterValue(GeoFenceConfigurationY1Id,
				double.Parse(circleCenterLatitudeTextBox.Text, CultureInfo.CurrentCulture)
					.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Display units to kilometers to whole meters. For example, 1.2345 km is 1234.5 m, which
		/// Math.Round rounds to even, giving 1234.
		/// </summary>
		private void circleRadiusTextBox_Validated(object sender, EventArgs e)
		{
			SetParameterValue(
				GeoFenceConfigurationX2Id,
				Math.Round(
						new Jalterex.Globalization.DisplayUnitsConverter(AppConfig.Default.MeasurementSystem)
							.KmFromDisplayUnits(double.Parse(circleRadiusTextBox.Text, CultureInfo.CurrentCulture)) * 1000)
					.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Stores the east longitude in the X2 row, the same row a circle uses for its radius.
		/// </summary>
		private void rectangleEastTextBox_Validated(object sender, EventArgs e)
		{
			SetParameterValue(GeoFenceConfigurationX2Id,
				double.Parse(rectangleEastTextBox.Text, CultureInfo.CurrentCulture)
					.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Both Y rows are rewritten whichever box changed, because the stored order is the reverse
		/// of the displayed order: north 45 and south 44 are stored as Y1 = 44 and Y2 = 45. A box
		/// that fails to parse contributes 0.
		/// </summary>
		private void rectangleNorthTextBox_Validated(object sender, EventArgs e)
		{
			double y1;
			Double.TryParse(rectangleNorthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out y1);
			double y2;
			Double.TryParse(rectangleSouthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out y2);
			var tmp = y1;
			y1 = y2;
			y2 = tmp;
			SetParameterValue(GeoFenceConfigurationY1Id, y1.ToString(CultureInfo.InvariantCulture));
			SetParameterValue(GeoFenceConfigurationY2Id, y2.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Same write as the north handler, so editing either box keeps both Y rows consistent.
		/// </summary>
		private void rectangleSouthTextBox_Validated(object sender, EventArgs e)
		{
			double y1;
			Double.TryParse(rectangleNorthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out y1);
			double y2;
			Double.TryParse(rectangleSouthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out y2);
			var tmp = y1;
			y1 = y2;
			y2 = tmp;
			SetParameterValue(GeoFenceConfigurationY1Id, y1.ToString(CultureInfo.InvariantCulture));
			SetParameterValue(GeoFenceConfigurationY2Id, y2.ToString(CultureInfo.InvariantCulture));
		}

		private void rectangleWestTextBox_Validated(object sender, EventArgs e)
		{
			SetParameterValue(GeoFenceConfigurationX1Id,
				double.Parse(rectangleWestTextBox.Text, CultureInfo.CurrentCulture)
					.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Shared by both longitude boxes. Setting Cancel keeps focus in the box until the value
		/// lies between -180 and 180. A blank box is accepted and replaced with "0", which the zero
		/// checks treat as not set.
		/// </summary>
		private void longitudeTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			var textBox = (TextBox) sender;
			double longitude;
			if (Double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out longitude))
			{
				if ((longitude < -180.0) || (longitude > 180.0))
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
					textBox.Text = @"0";
				}
			}
		}

		/// <summary>
		/// Same rules as the longitude check, with the range -90 to 90. It is shared by the circle
		/// latitude box and the north and south boxes.
		/// </summary>
		private void latitudeTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			var textBox = (TextBox) sender;
			double latitude;
			if (Double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out latitude))
			{
				if ((latitude < -90.0) || (latitude > 90.0))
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
					textBox.Text = @"0";
				}
			}
		}

		/// <summary>
		/// Rejects negative or non-numeric radii. A blank box becomes "0", which ShowOnMap treats
		/// as no circle.
		/// </summary>
		private void circleRadiusTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			var textBox = (TextBox) sender;
			double radius;
			if (Double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out radius))
			{
				if ((radius < 0) || (radius > double.MaxValue))
				{
					errorProvider.SetError(textBox,
						string.Format(CultureInfo.CurrentCulture, Resources.InvalidValueMustBeBetweenFormat, 0d, double.MaxValue));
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
					textBox.Text = @"0";
				}
			}
		}

        /// <summary>
        /// Handles a shape drawn on the map. It passes the update to ControlExtensions.BeginInvoke
        /// with this form, then fills the boxes for the captured shape, turns capture mode off and
        /// redraws without zooming.
        /// </summary>
        private void MapsManager_GeoFencingZoneEvent(object sender, Jalterex.Mapping.GeoFenceZoneSelectedEventArgs e)
        {
            ControlExtensions.BeginInvoke(this, new Action(() =>
            {
                if (e.GeoFenceZoneType == Jalterex.Mapping.GeoFenceZoneType.Circle)
                {
                    // Focusing each box before filling it makes the previous box lose focus and
                    // pass through its Validating and Validated handlers, which store the captured
                    // value. The last box filled is validated when focus next leaves it.
                    circleCenterLongitudeTextBox.Focus();
                    circleCenterLongitudeTextBox.Text = e.CircleCenter.Long.ToString(CultureInfo.CurrentCulture);
                    circleCenterLatitudeTextBox.Focus();
                    circleCenterLatitudeTextBox.Text = e.CircleCenter.Lat.ToString(CultureInfo.CurrentCulture);
                    circleRadiusTextBox.Focus();
                    // The captured radius is passed to DisplayUnitsFromKm, so it arrives in
                    // kilometers.
                    circleRadiusTextBox.Text = new Jalterex.Globalization.DisplayUnitsConverter(tavl.AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(e.CircleRadius).ToString(CultureInfo.CurrentCulture);
                    // Unchecking raises selectOnMapCheckBox_CheckedChanged, which leaves capture
                    // mode and detaches this handler.
                    selectOnMapCheckBox.Checked = false;
                    ShowOnMap(false);
                }
                else if (e.GeoFenceZoneType == Jalterex.Mapping.GeoFenceZoneType.Square)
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

        /// <summary>
        /// Unchecking the box leaves capture mode and unsubscribes through the CheckedChanged
        /// handler, so this method needs no map calls of its own.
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
		/// Draws only the shape currently in the text boxes, after removing earlier drawings. A
		/// zero in any field means the shape is not drawn. The circle radius is converted to
		/// kilometers first.
		/// </summary>
		private void ShowOnMap(bool zoom)
		{
			ClearGeofenceShanpesFromMap();
			switch (shapeComboBox.SelectedIndex)
			{
				case ShapeCircle:
					var x1 = double.Parse(circleCenterLongitudeTextBox.Text, CultureInfo.CurrentCulture);
					var y1 = double.Parse(circleCenterLatitudeTextBox.Text, CultureInfo.CurrentCulture);
					var radius =
						new Jalterex.Globalization.DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).KmFromDisplayUnits(double.Parse(circleRadiusTextBox.Text,
							CultureInfo.CurrentCulture));
					if ((x1 != 0) && (y1 != 0) && (radius != 0))
					{
						_circles.Add(MapsManager.Default.DrawCircle(x1, y1, radius, zoom));
					}

					break;
				case ShapeRectangle:
					x1 = double.Parse(rectangleWestTextBox.Text, CultureInfo.CurrentCulture);
					y1 = double.Parse(rectangleNorthTextBox.Text, CultureInfo.CurrentCulture);
					var x2 = double.Parse(rectangleEastTextBox.Text, CultureInfo.CurrentCulture);
					var y2 = double.Parse(rectangleSouthTextBox.Text, CultureInfo.CurrentCulture);
					if ((x1 != 0) && (y1 != 0) && (x2 != 0) && (y2 != 0))
					{
						_rectangles.Add(
							MapsManager.Default.DrawRectangle(x1, y1, x2, y2, zoom));
					}

					break;
			}
		}

		/// <summary>
		/// Clears the lists after removing the shapes, so no id is removed twice by a later call.
		/// </summary>
		private void ClearGeofenceShanpesFromMap()
		{
			foreach (var circle in _circles)
			{
				MapsManager.Default.ClearCircle(circle);
			}

			_circles.Clear();
			foreach (var rectangle in _rectangles)
			{
				MapsManager.Default.ClearRectangle(rectangle);
			}

			_rectangles.Clear();
		}

		/// <summary>
		/// Leaving capture mode also detaches the map event handler, so no further map events reach
		/// this form after it closes.
		/// </summary>
		private void GeoFenceForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			ExitGeofenceSelectionMode();
			ClearGeofenceShanpesFromMap();
		}

		/// <summary>
		/// For example, slot index 0 looks for a DataSource row with SourceNameId 155.
		/// </summary>
		private bool CheckDataSourceIdAssigned(int geoFenceIndex)
		{
			var sourceNameId = GetGeoFenceDataSourceNameId(geoFenceIndex);
			var dataSourceRows =
				_configurationDataSet.Tables["DataSource"].Select(string.Format(CultureInfo.InvariantCulture,
					"SourceNameId = {0}", sourceNameId));
			return dataSourceRows.Length > 0;
		}

		private static int GetGeoFenceDataSourceNameId(int geoFenceIndex)
		{
			return geoFenceIndex + GeoFenceDataSourceNameIdBase;
		}

		/// <summary>
		/// The chained assignment gives every edit control and the save button the same state. The
		/// configuration and slot combos, the cancel button and both show-on-map buttons stay
		/// enabled, so the user can still browse other slots.
		/// </summary>
		private void EnableEditing(bool enable)
		{
			shapeComboBox.Enabled = priorityComboBox.Enabled = enterEventComboBox.Enabled =
				circleCenterLatitudeTextBox.Enabled =
					circleCenterLongitudeTextBox.Enabled = circleRadiusTextBox.Enabled =
						rectangleEastTextBox.Enabled = rectangleNorthTextBox.Enabled = rectangleSouthTextBox.Enabled =
							rectangleWestTextBox.Enabled = selectOnMapCheckBox.Enabled = borderWidthNumericUpDown.Enabled = saveButton.Enabled = enable;
		}

		/// <summary>
		/// components owns the ErrorProvider created in InitializeComponent, so disposing it
		/// releases that provider with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Each coordinate box gets the shared range check as its Validating
		/// handler and a storing handler as its Validated handler. The cancel button does not cause
		/// validation, and the shape and event combos list their items in the index order the code
		/// relies on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoFenceForm));
			this.configurationStatusComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.geoFenceComboBox = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.showOnMapButton = new DevExpress.XtraEditors.SimpleButton();
			this.selectOnMapCheckBox = new System.Windows.Forms.CheckBox();
			this.circleTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.label12 = new System.Windows.Forms.Label();
			this.circleRadiusLabel = new System.Windows.Forms.Label();
			this.circleCenterLongitudeTextBox = new System.Windows.Forms.TextBox();
			this.circleCenterLatitudeTextBox = new System.Windows.Forms.TextBox();
			this.circleRadiusTextBox = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.rectangleTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.rectangleWestTextBox = new System.Windows.Forms.TextBox();
			this.rectangleNorthTextBox = new System.Windows.Forms.TextBox();
			this.rectangleEastTextBox = new System.Windows.Forms.TextBox();
			this.rectangleSouthTextBox = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.shapeComboBox = new System.Windows.Forms.ComboBox();
			this.priorityComboBox = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.enterEventComboBox = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.borderWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.saveButton = new DevExpress.XtraEditors.SimpleButton();
			this.showAllOnMapButton = new DevExpress.XtraEditors.SimpleButton();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBox1.SuspendLayout();
			this.circleTableLayoutPanel.SuspendLayout();
			this.rectangleTableLayoutPanel.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.borderWidthNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// configurationStatusComboBox
			// 
			this.configurationStatusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.configurationStatusComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.configurationStatusComboBox, "configurationStatusComboBox");
			this.configurationStatusComboBox.Name = "configurationStatusComboBox";
			this.configurationStatusComboBox.SelectedIndexChanged += new System.EventHandler(this.configurationStatusComboBox_SelectedIndexChanged);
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
			this.geoFenceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.geoFenceComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.geoFenceComboBox, "geoFenceComboBox");
			this.geoFenceComboBox.Name = "geoFenceComboBox";
			this.geoFenceComboBox.SelectedIndexChanged += new System.EventHandler(this.geoFenceComboBox_SelectedIndexChanged);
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
			this.showOnMapButton.Click += new System.EventHandler(this.showOnMapButton_Click);
			// 
			// selectOnMapCheckBox
			// 
			resources.ApplyResources(this.selectOnMapCheckBox, "selectOnMapCheckBox");
			this.selectOnMapCheckBox.Name = "selectOnMapCheckBox";
			this.selectOnMapCheckBox.UseVisualStyleBackColor = true;
			this.selectOnMapCheckBox.CheckedChanged += new System.EventHandler(this.selectOnMapCheckBox_CheckedChanged);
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
			this.circleCenterLongitudeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.longitudeTextBox_Validating);
			this.circleCenterLongitudeTextBox.Validated += new System.EventHandler(this.circleCenterLongitudeTextBox_Validated);
			// 
			// circleCenterLatitudeTextBox
			// 
			resources.ApplyResources(this.circleCenterLatitudeTextBox, "circleCenterLatitudeTextBox");
			this.circleCenterLatitudeTextBox.Name = "circleCenterLatitudeTextBox";
			this.circleCenterLatitudeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.latitudeTextBox_Validating);
			this.circleCenterLatitudeTextBox.Validated += new System.EventHandler(this.circleCenterLatitudeTextBox_Validated);
			// 
			// circleRadiusTextBox
			// 
			resources.ApplyResources(this.circleRadiusTextBox, "circleRadiusTextBox");
			this.circleRadiusTextBox.Name = "circleRadiusTextBox";
			this.circleRadiusTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.circleRadiusTextBox_Validating);
			this.circleRadiusTextBox.Validated += new System.EventHandler(this.circleRadiusTextBox_Validated);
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
			this.rectangleWestTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.longitudeTextBox_Validating);
			this.rectangleWestTextBox.Validated += new System.EventHandler(this.rectangleWestTextBox_Validated);
			// 
			// rectangleNorthTextBox
			// 
			resources.ApplyResources(this.rectangleNorthTextBox, "rectangleNorthTextBox");
			this.rectangleNorthTextBox.Name = "rectangleNorthTextBox";
			this.rectangleNorthTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.latitudeTextBox_Validating);
			this.rectangleNorthTextBox.Validated += new System.EventHandler(this.rectangleNorthTextBox_Validated);
			// 
			// rectangleEastTextBox
			// 
			resources.ApplyResources(this.rectangleEastTextBox, "rectangleEastTextBox");
			this.rectangleEastTextBox.Name = "rectangleEastTextBox";
			this.rectangleEastTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.longitudeTextBox_Validating);
			this.rectangleEastTextBox.Validated += new System.EventHandler(this.rectangleEastTextBox_Validated);
			// 
			// rectangleSouthTextBox
			// 
			resources.ApplyResources(this.rectangleSouthTextBox, "rectangleSouthTextBox");
			this.rectangleSouthTextBox.Name = "rectangleSouthTextBox";
			this.rectangleSouthTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.latitudeTextBox_Validating);
			this.rectangleSouthTextBox.Validated += new System.EventHandler(this.rectangleSouthTextBox_Validated);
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
			this.shapeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.shapeComboBox.FormattingEnabled = true;
			this.shapeComboBox.Items.AddRange(new object[]
			{
				resources.GetString("shapeComboBox.Items"),
				resources.GetString("shapeComboBox.Items1")
			});
			this.shapeComboBox.Name = "shapeComboBox";
			this.shapeComboBox.SelectedIndexChanged += new System.EventHandler(this.shapeComboBox_SelectedIndexChanged);
			// 
			// priorityComboBox
			// 
			resources.ApplyResources(this.priorityComboBox, "priorityComboBox");
			this.priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.priorityComboBox.FormattingEnabled = true;
			this.priorityComboBox.Name = "priorityComboBox";
			this.priorityComboBox.Validated += new System.EventHandler(this.priorityComboBox_Validated);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// enterEventComboBox
			// 
			resources.ApplyResources(this.enterEventComboBox, "enterEventComboBox");
			this.enterEventComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.enterEventComboBox.FormattingEnabled = true;
			this.enterEventComboBox.Items.AddRange(new object[]
			{
				resources.GetString("enterEventComboBox.Items"),
				resources.GetString("enterEventComboBox.Items1"),
				resources.GetString("enterEventComboBox.Items2"),
				resources.GetString("enterEventComboBox.Items3")
			});
			this.enterEventComboBox.Name = "enterEventComboBox";
			this.enterEventComboBox.Validated += new System.EventHandler(this.enterEventComboBox_Validated);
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
			this.borderWidthNumericUpDown.Validated += new System.EventHandler(this.borderWidthNumericUpDown_Validated);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.CausesValidation = false;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// saveButton
			// 
			resources.ApplyResources(this.saveButton, "saveButton");
			this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.saveButton.Name = "saveButton";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// showAllOnMapButton
			// 
			resources.ApplyResources(this.showAllOnMapButton, "showAllOnMapButton");
			this.showAllOnMapButton.Name = "showAllOnMapButton";
			this.showAllOnMapButton.Click += new System.EventHandler(this.showAllOnMapButton_Click);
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
			this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "GeoFenceForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GeoFenceForm_FormClosing);
			this.Load += new System.EventHandler(this.GeoFenceForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.circleTableLayoutPanel.ResumeLayout(false);
			this.circleTableLayoutPanel.PerformLayout();
			this.rectangleTableLayoutPanel.ResumeLayout(false);
			this.rectangleTableLayoutPanel.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.borderWidthNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Container created in InitializeComponent and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox configurationStatusComboBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox geoFenceComboBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown borderWidthNumericUpDown;
		private System.Windows.Forms.ComboBox shapeComboBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.ComboBox priorityComboBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox enterEventComboBox;
		private System.Windows.Forms.TableLayoutPanel rectangleTableLayoutPanel;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox rectangleWestTextBox;
		private System.Windows.Forms.TextBox rectangleNorthTextBox;
		private System.Windows.Forms.TextBox rectangleEastTextBox;
		private System.Windows.Forms.TextBox rectangleSouthTextBox;
		private System.Windows.Forms.TableLayoutPanel circleTableLayoutPanel;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label circleRadiusLabel;
		private System.Windows.Forms.TextBox circleCenterLongitudeTextBox;
		private System.Windows.Forms.TextBox circleCenterLatitudeTextBox;
		private System.Windows.Forms.TextBox circleRadiusTextBox;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.SimpleButton saveButton;
		private DevExpress.XtraEditors.SimpleButton showAllOnMapButton;
		private System.Windows.Forms.CheckBox selectOnMapCheckBox;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private DevExpress.XtraEditors.SimpleButton showOnMapButton;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
	}
}
