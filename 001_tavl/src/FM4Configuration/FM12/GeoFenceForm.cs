/*
 * Edits the five geofence slots of one object's device configuration. The data is a DataSet
 * fetched through SessionData.Service, and the form sends it back when saved. The status combo
 * picks a configuration row. The edit controls read and write ConfigurationValue rows that match
 * that row's StatusId and ConfigurationId and a parameter id: 30 plus 10 per slot, plus a fixed
 * offset per field. Validated handlers write edits straight into the table, and the
 * selection-changed handlers reload the controls from it. The _initialized flag keeps those
 * handlers idle until InitData has filled every control. The map buttons and the capture mode draw
 * shapes through MapsManager.Default and keep the returned ids so the shapes can be cleared later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;

using Telleza.Common;
using Jalterex.Globalization;
using Jalterex.Mapping;
using Jalterex.Windows.Forms;
using tavl.Mapping;
using tavl.Properties;
using Jalterex.DevExpressExtensions;

namespace tavl.FM4Configuration.FM12
{
	public partial class GeoFenceForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Ids returned by MapsManager.DrawCircle and DrawRectangle for shapes this form has drawn.
		/// ClearGeofenceShanpesFromMap removes them from the map and empties both lists.
		/// </summary>
		readonly List<int> _circles = new List<int>();
		readonly List<int> _rectangles = new List<int>();
		/// <summary>
		/// Binding source for priorityComboBox: Key is the localized name shown, Value is the code
		/// stored. The entries are added in code order 0, 1, 2, so a stored priority can also be
		/// used directly as a SelectedIndex.
		/// </summary>
		readonly List<KeyValuePair<string, int>> _priority = new List<KeyValuePair<string, int>>();
		private const int PriorityLow = 0x00;
		private const int PriorityHigh = 0x01;
		private const int PriorityPanic = 0x02;

		/// <summary>
		/// Parameter id of the frame border width. It is shared by all slots and is not offset per
		/// slot.
		/// </summary>
		private const int GeoFenceFrameBorderSizeId = 20;
		/// <summary>
		/// Slot n (zero-based) owns parameter ids 30 + 10n to 30 + 10n + 6. For example, slot 2
		/// uses 50 for shape, 51 for priority, 52 for event, 53 to 56 for X1, Y1, X2 and Y2.
		/// </summary>
		private const int GeoFenceConfigurationIdBase = 30;
		private const int GeoFenceConfigurationIdIncrement = 10;

		/// <summary>
		/// Offsets within a slot's block of ids. For a circle, X1 holds the centre longitude, Y1
		/// the latitude and X2 the radius in metres. For a rectangle, X1 holds west, X2 east, Y1
		/// the south box value and Y2 the north box value.
		/// </summary>
		private const int GeoFenceShapeIdDelta = 0;
		private const int GeoFencePriorityIdDelta = GeoFenceShapeIdDelta + 1;
		private const int GeoFenceGenerateEventIdDelta = GeoFencePriorityIdDelta + 1;
		private const int GeoFenceConfigurationX1IdDelta = GeoFenceGenerateEventIdDelta + 1;
		private const int GeoFenceConfigurationY1IdDelta = GeoFenceConfigurationX1IdDelta + 1;
		private const int GeoFenceConfigurationX2IdDelta = GeoFenceConfigurationY1IdDelta + 1;
		private const int GeoFenceConfigurationY2IdDelta = GeoFenceConfigurationX2IdDelta + 1;

		/// <summary>
		/// Number of slots. It sets both the items added to geoFenceComboBox and the loop in
		/// showAllOnMapButton_Click.
		/// </summary>
		private const int GeoFenceConfigurationCount = 5;
		/// <summary>
		/// Slot n may be edited only when the DataSource table has a row with SourceNameId 155 + n.
		/// For example, slot 0 needs 155 and slot 4 needs 159.
		/// </summary>
		private const int GeoFenceDataSourceNameIdBase = 155;
		private int _objectId = 0;
		/// <summary>
		/// Set by GetConfiguration. It holds at least the STATUS, ConfigurationValue and DataSource
		/// tables that this form reads.
		/// </summary>
		private DataSet _configurationDataSet;
		/// <summary>
		/// False while InitData fills the combos, so the SelectedIndexChanged handlers raised by
		/// that filling neither write parameters nor reload the controls.
		/// </summary>
		bool _initialized = false;
		/// <summary>
		/// True when any STATUS row, including the ones the combo filters out, has StatusId 1. The
		/// value is passed to SaveConfiguration2.
		/// </summary>
		bool _activeConfigurationPressent = false;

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
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		
		public GeoFenceForm()
		{
			InitializeComponent();

			// Rewrites the radius label for the configured measurement system, so its unit matches
			// the values that DisplayUnitsFromKm and KmFromDisplayUnits produce.
			circleRadiusLabel.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).FormatDistanceUnits(circleRadiusLabel.Text);
			_priority.Add(new KeyValuePair<string, int>(Resources.Low, PriorityLow));
			_priority.Add(new KeyValuePair<string, int>(Resources.High, PriorityHigh));
			_priority.Add(new KeyValuePair<string, int>(Resources.Panic, PriorityPanic));
			priorityComboBox.DisplayMember = "Key";
			priorityComboBox.ValueMember = "Value";
			priorityComboBox.DataSource = _priority;
			// Raises the cap so a stored border width up to int.MaxValue can be shown.
			borderWidthNumericUpDown.Maximum = int.MaxValue;
		}

		/// <summary>
		/// The object number is only appended to the caption. objectId selects the configuration
		/// that InitData loads on Load.
		/// </summary>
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

		public ConfigurationStatus ConfigurationStatus
		{
			get
			{
				// CurrentStatusId is -1 when no status row is selected, and then the default enum
				// value is returned instead of casting -1.
				int currentStatusId = CurrentStatusId;
				return currentStatusId != -1 ? (ConfigurationStatus)currentStatusId : default(ConfigurationStatus);
			}
			// If several STATUS rows share the requested status, the first one found is selected.
			// If none match, or the data is not loaded yet, the selection stays unchanged.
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

		public int GeoFenceIndex
		{
			// Returns -1 when no slot is selected. Then GeoFenceConfigurationId works out to 30 -
			// 10 = 20, which is the border width id, so LoadParameters returns early in that case.
			get { return geoFenceComboBox != null ? geoFenceComboBox.SelectedIndex : -1; }
			set { geoFenceComboBox.SelectedIndex = value; }
		}

		private int CurrentStatusId
		{
			get
			{
				var currentConfigurationDataRow = CurrentConfigurationDataRow;
				return currentConfigurationDataRow != null ? Convert.ToInt32(currentConfigurationDataRow["StatusId"], NumberFormatInfo.InvariantInfo) : -1;
			}
		}

		private int CurrentConfigurationId
		{
			get
			{
				var currentConfigurationDataRow = CurrentConfigurationDataRow;
				return currentConfigurationDataRow != null ? Convert.ToInt32(currentConfigurationDataRow["ConfigurationId"], NumberFormatInfo.InvariantInfo) : -1;
			}
		}

		private DataRow CurrentConfigurationDataRow
		{
			get
			{
				DataRow result = null;

				// Rows.Find looks up by the ConfigurationId primary key that GetConfiguration sets
				// on the STATUS table. The combo's SelectedValue is that ConfigurationId.
				if (configurationStatusComboBox != null && configurationStatusComboBox.SelectedValue != null)
					result = _configurationDataSet.Tables["STATUS"].Rows.Find(configurationStatusComboBox.SelectedValue);

				return result;
			}
		}

		private int GeoFenceConfigurationId
		{
			// Base id of the selected slot's block of ids. For example, GeoFenceIndex 3 gives 30 +
			// 3 * 10 = 60.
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

		private void InitData()
		{
			// The order matters. The statuses must be bound before the border width and the
			// parameters can be looked up, and the slot combo must hold a selection before
			// LoadParameters can return anything but early.
			GetConfiguration(_objectId);
			LoadConfigurationStatuses();
			LoadGeoFenceFrameBorderSize();
			LoadGeoFenceIndexes();
			LoadParameters();
			_initialized = true;
		}

		private void GetConfiguration(int objectId)
		{
			_configurationDataSet = SessionData.Service.GetConfiguration3(objectId);
			// The primary key lets CurrentConfigurationDataRow find a status row by
			// ConfigurationId.
			if (_configurationDataSet.Tables.Contains("STATUS"))
				_configurationDataSet.Tables["STATUS"].PrimaryKey = new[] { _configurationDataSet.Tables["STATUS"].Columns["ConfigurationId"] };
		}

		private void LoadConfigurationStatuses()
		{
			var configurationStatusesView = new DataView(_configurationDataSet.Tables["Status"]);
			configurationStatusesView.Sort = "Name";
			// Hides statuses 5 and 6 from the combo. The shown rows are sorted by Name.
			configurationStatusesView.RowFilter = string.Format("StatusId <> {0} AND StatusId <> {1}", 5, 6);
			configurationStatusComboBox.ValueMember = "ConfigurationId";
			configurationStatusComboBox.DisplayMember = "Name";
			configurationStatusComboBox.DataSource = configurationStatusesView;
			// Queries the whole table rather than the filtered view.
			var res = configurationStatusesView.Table.Select("StatusId = 1");
			if (res.Length > 0) _activeConfigurationPressent = true;
			var value = configurationStatusComboBox.SelectedValue;
		}

		private void LoadGeoFenceIndexes()
		{
			for (int i = 1; i <= GeoFenceConfigurationCount; i++)
				geoFenceComboBox.Items.Add(i);

			// The items are the boxed ints 1 to 5, so selecting the item 1 puts the first slot at
			// index 0.
			geoFenceComboBox.SelectedItem = 1;
		}

		private void LoadGeoFenceFrameBorderSize()
		{
			var view = CreateGeoFenceFrameBorderValuesView();
			if (view.Count > 0 && view[0]["ParameterValue"] != DBNull.Value)
			{
				decimal result;
				// Reads the value as an invariant integer. If parsing fails, result is left at 0,
				// so the box shows 0.
				decimal.TryParse(view[0]["ParameterValue"].ToString(), NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out result);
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

		private DataView CreateGeoFenceFrameBorderValuesView()
		{
			// Filters by the cast ConfigurationStatus, which becomes the enum default when no
			// status row is selected. GetParameterRow filters by the raw CurrentStatusId instead.
			DataView view = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
			{
				RowFilter = string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ConfigurationId = {1} AND ID = {2}", (int)ConfigurationStatus, CurrentConfigurationId, GeoFenceFrameBorderSizeId)
			};
			return view;
		}

		private string GetParameterValue(int parameterId)
		{
			var parameterRow = GetParameterRow(parameterId);
			// A parameter that is missing or DBNull reads as "0". Callers therefore see an unset
			// slot as a circle with low priority, event 0 and zero coordinates.
			return parameterRow != null && parameterRow["ParameterValue"] != DBNull.Value ? parameterRow["ParameterValue"].ToString() : "0";
		}

		private void SetParameterValue(int parameterId, string newValue)
		{
			// Creates the row on first write. Later reads find it, because AddNewParameterRow
			// stamps it with the same status and configuration ids that GetParameterRow filters
			// on.
			DataRow row = GetParameterRow(parameterId) ?? AddNewParameterRow(parameterId);
			row["ParameterValue"] = newValue;
		}

		/// <summary>
		/// Shape, priority and event are always written together. Each Set* method reads the other
		/// two first and writes them back unchanged.
		/// </summary>
		private void SetShapeType(int shapeType)
		{
			int dummyShapeType, priority, enterEvent, exitEvent;
			GetCurrentGeoFenceConfiguration(out dummyShapeType, out priority, out enterEvent, out exitEvent);
			SetGeoFenceConfiguration(shapeType, priority, enterEvent);
		}

		private void SetPriority(int priority)
		{
			int shapeType, dummyPriority, enterEvent, exitEvent;
			GetCurrentGeoFenceConfiguration(out shapeType, out dummyPriority, out enterEvent, out exitEvent);
			SetGeoFenceConfiguration(shapeType, priority, enterEvent);
		}

		private void SetEnterEvent(int enterEvent)
		{
			int shapeType, priority, dummyEnterEvent, dymmyExitEvent;
			GetCurrentGeoFenceConfiguration(out shapeType, out priority, out dummyEnterEvent, out dymmyExitEvent);
			SetGeoFenceConfiguration(shapeType, priority, enterEvent);
		}

		private void SetGeoFenceConfiguration(int shapeType, int priority, int enterEvent)
		{
			SetParameterValue(GeoFenceShapeId, shapeType.ToString());
			SetParameterValue(GeoFencePriorityId, priority.ToString());
			SetParameterValue(GeoFenceGenerateEventId, enterEvent.ToString());
		}

		/// <summary>
		/// exitEvent is always 0 because the form stores no exit event. Values that do not parse as
		/// int come back as 0.
		/// </summary>
		private void GetCurrentGeoFenceConfiguration(out int shapeType, out int priority, out int enterEvent, out int exitEvent)
		{
			exitEvent = 0;
			int.TryParse(GetParameterValue(GeoFenceShapeId), out shapeType);
			int.TryParse(GetParameterValue(GeoFencePriorityId), out priority);
			int.TryParse(GetParameterValue(GeoFenceGenerateEventId), out enterEvent);
		}

		private DataRow GetParameterRow(int parameterId)
		{
			if (_configurationDataSet == null)
				return null;

			// Scoped by the currently selected status and configuration, plus the parameter id
			// added below. The first matching row wins.
			string rowFilter = string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ConfigurationId = {1}", CurrentStatusId, CurrentConfigurationId);

			DataView view = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
			{
				RowFilter = rowFilter + string.Format(CultureInfo.InvariantCulture, " AND ID = {0}", parameterId)
			};

			return view.Count > 0 ? view[0].Row : null;
		}

		private DataRow AddNewParameterRow(int parameterId)
		{
			// ID and ParameterId both get the parameter id. StatusId and ConfigurationId come from
			// the current combo selection, so the row belongs to the configuration being edited.
			DataRow parameterRow = _configurationDataSet.Tables["ConfigurationValue"].NewRow();
			parameterRow["StatusId"] = (int)ConfigurationStatus;
			parameterRow["ID"] = parameterId;
			parameterRow["ParameterId"] = parameterId;
			parameterRow["ConfigurationId"] = CurrentConfigurationId;
			_configurationDataSet.Tables["ConfigurationValue"].Rows.Add(parameterRow);
			return parameterRow;
		}

		private void LoadParameters()
		{
			// Returns before any lookup when no slot is selected.
			if (GeoFenceIndex == -1) return;

			int shapeType;
			int priority;
			int enterEvent;
			int exitEvent;
			GetCurrentGeoFenceConfiguration(out shapeType, out priority, out enterEvent, out exitEvent);

			// Out-of-range stored values fall back to index 0. If the index changes here and
			// _initialized is set, shapeComboBox_SelectedIndexChanged writes shape, priority and
			// event back and calls this method again. That call ends, because the index no longer
			// changes.
			if (0 <= shapeType && shapeType < shapeComboBox.Items.Count)
				shapeComboBox.SelectedIndex = shapeType;
			else
				shapeComboBox.SelectedIndex = 0;

			// Uses the stored priority as an index. This matches its value only because _priority
			// lists codes 0, 1 and 2 in order.
			if (0 <= priority && priority < priorityComboBox.Items.Count)
				priorityComboBox.SelectedIndex = priority;
			else
				priorityComboBox.SelectedIndex = 0;

			if (0 <= enterEvent && enterEvent < enterEventComboBox.Items.Count)
				enterEventComboBox.SelectedIndex = enterEvent;
			else
				enterEventComboBox.SelectedIndex = 0;

			double x1;
			double.TryParse(GetParameterValue(GeoFenceConfigurationX1Id), NumberStyles.Float, CultureInfo.InvariantCulture, out x1);
			double y1;
			double.TryParse(GetParameterValue(GeoFenceConfigurationY1Id), NumberStyles.Float, CultureInfo.InvariantCulture, out y1);
			double x2;
			double.TryParse(GetParameterValue(GeoFenceConfigurationX2Id), NumberStyles.Float, CultureInfo.InvariantCulture, out x2);
			double y2;
			double.TryParse(GetParameterValue(GeoFenceConfigurationY2Id), NumberStyles.Float, CultureInfo.InvariantCulture, out y2);

			// Index 0 of shapeComboBox is the circle. Any other index is the rectangle.
			if (shapeComboBox.SelectedIndex == 0)
			{
				circleCenterLongitudeTextBox.Text = x1.ToString(CultureInfo.CurrentCulture);
				circleCenterLatitudeTextBox.Text = y1.ToString(CultureInfo.CurrentCulture);
				// The radius is stored in metres. For example, a stored 2500 becomes 2.5 km, which
				// is then converted to display units.
				circleRadiusTextBox.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(x2 / 1000d).ToString(CultureInfo.CurrentCulture);
				rectangleTableLayoutPanel.Visible = false;
				circleTableLayoutPanel.Visible = true;
			}
			else
			{
				// Stored Y1 and Y2 are swapped for display. For example, stored Y1 = 31.5 and Y2 =
				// 32.0 put 32.0 in the north box and 31.5 in the south box. The north and south
				// Validated handlers swap them back when writing.
				double tmp = y1;
				y1 = y2;
				y2 = tmp;

				rectangleWestTextBox.Text = x1.ToString(CultureInfo.CurrentCulture);
				rectangleNorthTextBox.Text = y1.ToString(CultureInfo.CurrentCulture);
				rectangleEastTextBox.Text = x2.ToString(CultureInfo.CurrentCulture);
				rectangleSouthTextBox.Text = y2.ToString(CultureInfo.CurrentCulture);
				circleTableLayoutPanel.Visible = false;
				rectangleTableLayoutPanel.Visible = true;
			}

			// Edit controls and Save are enabled only if the slot has a matching DataSource row.
			EnableEditing(CheckDataSourceIdAssigned(GeoFenceIndex));
		}

		private void GeoFenceForm_Load(object sender, EventArgs e)
		{
			if (DesignMode) return;

			// Set before InitData so the index is already 0 when _initialized becomes true, and
			// the shape handler does nothing at this point.
			shapeComboBox.SelectedIndex = 0;
			InitData();
		}

		/// <summary>
		/// Checks only the text boxes of the visible shape. The &amp;&amp; stops at the first box
		/// whose Validate() returns false.
		/// </summary>
		private bool ValidateControls()
		{
			bool result;
			if (shapeComboBox.SelectedIndex == 0)
			{
				result = circleCenterLongitudeTextBox.Validate() &&
						 circleCenterLatitudeTextBox.Validate() &&
						 circleRadiusTextBox.Validate();
			}
			else
			{
				result = rectangleWestTextBox.Validate() &&
						 rectangleNorthTextBox.Validate() &&
						 rectangleEastTextBox.Validate() &&
						 rectangleSouthTextBox.Validate();
			}
			return result;
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			if (!ValidateControls())
				return;

			// Default button is No. Yes saves and closes, No closes without saving, and Cancel
			// keeps the form open.
			var messageBoxResult = RtlAwareMessageBox.Show(this,
				string.Format(CultureInfo.CurrentCulture, Resources.ConfigurationWillBeSavedAsNewConfigurationFormat, ((DataRowView)configurationStatusComboBox.SelectedItem)["Name"], Environment.NewLine),
				Resources.ConfirmConfigurationSaving, MessageBoxButtons.YesNoCancel,
				MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

			switch (messageBoxResult)
			{
				case DialogResult.Yes:
					try
					{
						Cursor = Cursors.WaitCursor;

						// Gets the current configuration's values, from every status, before the
						// table is replaced.
						var dataView = new DataView(_configurationDataSet.Tables["ConfigurationValue"])
						{
							RowFilter = string.Format(CultureInfo.InvariantCulture, "ConfigurationId = {0}", CurrentConfigurationId)
						};

						// Swaps ConfigurationValue for a copy that holds only the current
						// configuration's rows, so the other configurations' values are not sent.
						_configurationDataSet.Tables.Remove("ConfigurationValue");
						_configurationDataSet.Tables.Add(dataView.ToTable());

						// Read before AcceptChanges, after which Mono's status box has no selected value.
						int statusId = (int)ConfigurationStatus;
						_configurationDataSet.AcceptChanges();
						// Close runs only when the service call returns. If it throws, the finally
						// block still restores the cursor and the form stays open.
						SessionData.Service.SaveConfiguration2(_objectId, _configurationDataSet, statusId, _activeConfigurationPressent);
						Close();
					}
					finally
					{
						Cursor = Cursors.Default;
					}
					break;
				case DialogResult.No:
					Close();
					break;
			}
		}

		private void selectOnMapCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (selectOnMapCheckBox.Checked)
			{
				// Subscribes before entering capture mode, so the zone event is not missed.
				// Unchecking does the reverse: it exits capture mode, then unsubscribes.
				MapsManager.Default.GeoFencingZoneEvent += MapsManager_GeoFencingZoneEvent;
				MapsManager.Default.EnterGeoFencingCaptureMode(
					shapeComboBox.SelectedIndex == 0 ? GeoFenceZoneType.Circle : GeoFenceZoneType.Square);
			}
			else
			{
				MapsManager.Default.ExitGeoFencingCaptureMode();
				MapsManager.Default.GeoFencingZoneEvent -= MapsManager_GeoFencingZoneEvent;
			}
		}

		private void configurationStatusComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			exitGeofenceSelectionMode();

			// Changing status changes the rows that every lookup matches, so both the border width
			// and the slot fields are reloaded.
			if (_initialized)
			{
				LoadGeoFenceFrameBorderSize();
				LoadParameters();
			}
		}

		private void geoFenceComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Selection mode is always left first, so a zone captured for one slot or shape is not
			// written to another.
			exitGeofenceSelectionMode();
			if (_initialized)
				LoadParameters();
		}

		private void shapeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			exitGeofenceSelectionMode();
			
			if (_initialized)
			{
				// Stores the new shape for the slot, then reloads. The reload reads the same X1 to
				// Y2 values, so each shape reinterprets them as described on the offset constants.
				SetShapeType(shapeComboBox.SelectedIndex);
				LoadParameters();
			}
		}

		/// <summary>
		/// Draws every slot of the current configuration from the stored table rather than from the
		/// text boxes, then zooms to all of them.
		/// </summary>
		private void showAllOnMapButton_Click(object sender, EventArgs e)
		{
			ClearGeofenceShanpesFromMap();

			// Filtered only by ConfigurationId. Each step narrows it with " AND ID = ..." added to
			// this base filter.
			var view = new DataView(_configurationDataSet.Tables["ConfigurationValue"]) { RowFilter = string.Format(CultureInfo.InvariantCulture, "ConfigurationId = {0}", CurrentConfigurationId) };
			string baseRowFilter = view.RowFilter;
			const int numGeoFences = GeoFenceConfigurationCount;
			for (int geoFenceIndex = 0; geoFenceIndex < numGeoFences; geoFenceIndex++)
			{
				// Same block layout as GeoFenceConfigurationId. For example, geoFenceIndex 4 gives
				// 70, so shape is 70 and X1 is 73.
				var geoFenceConfigurationIdBase = GeoFenceConfigurationIdBase + geoFenceIndex * GeoFenceConfigurationIdIncrement;
				view.RowFilter = baseRowFilter + " AND ID = " + (geoFenceConfigurationIdBase + GeoFenceShapeIdDelta);
				if (view.Count == 0 || view[0]["ParameterValue"] == DBNull.Value)
					continue;

				int shapeType;
				// Casts ParameterValue to string, so the column must hold strings. A value that
				// does not parse leaves shapeType at 0, which is drawn as a circle.
				int.TryParse((string)view[0]["ParameterValue"], out shapeType);
				view.RowFilter = baseRowFilter + " AND ID = " + (geoFenceConfigurationIdBase + GeoFencePriorityIdDelta);
				if (view.Count == 0 || view[0]["ParameterValue"] == DBNull.Value)
					continue;

				int priority;
				int.TryParse((string)view[0]["ParameterValue"], out priority);
				view.RowFilter = baseRowFilter + " AND ID = " + (geoFenceConfigurationIdBase + GeoFenceGenerateEventIdDelta);
				if (view.Count == 0 || view[0]["ParameterValue"] == DBNull.Value)
					continue;

				int enterEvent;
				int.TryParse((string)view[0]["ParameterValue"], out enterEvent);
				view.RowFilter = baseRowFilter + " AND ID = " + (geoFenceConfigurationIdBase + GeoFenceConfigurationX1IdDelta);
				if (view.Count == 0 || view[0]["ParameterValue"] == DBNull.Value)
					continue;

				double x1 = double.Parse(view[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);
				view.RowFilter = baseRowFilter + " AND ID = " + (geoFenceConfigurationIdBase + GeoFenceConfigurationY1IdDelta);
				if (view.Count == 0 || view[0]["ParameterValue"] == DBNull.Value)
					continue;

				double y1 = double.Parse(view[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);
				view.RowFilter = baseRowFilter + " AND ID = " + (geoFenceConfigurationIdBase + GeoFenceConfigurationX2IdDelta);
				if (view.Count == 0 || view[0]["ParameterValue"] == DBNull.Value)
					continue;

				double x2 = double.Parse(view[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);
				view.RowFilter = baseRowFilter + " AND ID = " + (geoFenceConfigurationIdBase + GeoFenceConfigurationY2IdDelta);

				// A slot is skipped if any required row is missing or DBNull. A circle needs shape
				// through X2, and a rectangle also needs Y2.
				if (shapeType == 0)
				{
					if (x1 != 0 && y1 != 0 && x2 != 0)
					{
						// The stored metres are converted to km for DrawCircle. For example, 1500
						// becomes 1.5.
						x2 = x2 / 1000d;
						_circles.Add(MapsManager.Default.DrawCircle(x1, y1, x2, false));
					}
				}
				else
				{
					// The filter for Y2 was set above, but it is only checked for rectangles.
					if (view.Count == 0 || view[0]["ParameterValue"] == DBNull.Value)
						continue;

					double y2 = double.Parse(view[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);
					if (x1 != 0 && y1 != 0 && x2 != 0 && y2 != 0)
						_rectangles.Add(MapsManager.Default.DrawRectangle(x1, y1, x2, y2, false));
				}
			}

			// Zooms to the shapes drawn here and to any ids still held from earlier draws. The
			// list was cleared at the start of this method, so in practice only this pass's shapes
			// remain.
			MapsManager.Default.ZoomToZones(_circles, _rectangles, new List<int>());
		}

		/// <summary>
		/// The button does not cause validation, so a box with invalid text does not block leaving
		/// the form.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			ClearGeofenceShanpesFromMap();
			Close();
		}

		/// <summary>
		/// Written on Validated, so the width reaches the dataset only after the box loses focus.
		/// </summary>
		private void borderWidthNumericUpDown_Validated(object sender, EventArgs e)
		{
			SaveGeoFenceFrameBorderSize();
		}

		/// <summary>
		/// Stores the bound Value, which is the priority code, rather than the index.
		/// </summary>
		private void priorityComboBox_Validated(object sender, EventArgs e)
		{
			int result = Convert.ToInt32(priorityComboBox.SelectedValue, NumberFormatInfo.InvariantInfo);
			SetPriority(result);
		}

		/// <summary>
		/// Stores the item index (0 to 3) as the event code.
		/// </summary>
		private void enterEventComboBox_Validated(object sender, EventArgs e)
		{
			SetEnterEvent(enterEventComboBox.SelectedIndex);
		}

		/// <summary>
		/// The Validating handler has already replaced blank text with "0" and accepted only
		/// parseable text, so Parse succeeds here. The value is stored in invariant format.
		/// </summary>
		private void circleCenterLongitudeTextBox_Validated(object sender, EventArgs e)
		{
			SetParameterValue(GeoFenceConfigurationX1Id, double.Parse(circleCenterLongitudeTextBox.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture));
		}

		private void circleCenterLatitudeTextBox_Validated(object sender, EventArgs e)
		{
			SetParameterValue(GeoFenceConfigurationY1Id, double.Parse(circleCenterLatitudeTextBox.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture));
		}

		private void circleRadiusTextBox_Validated(object sender, EventArgs e)
		{
			var displayUnitsConverter = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem);
			// Display units are converted to km, then to whole metres. For example, 1.2345 km
			// gives Math.Round(1234.5) = 1234, because rounding goes to even.
			SetParameterValue(GeoFenceConfigurationX2Id, Math.Round(displayUnitsConverter.KmFromDisplayUnits(double.Parse(circleRadiusTextBox.Text, CultureInfo.CurrentCulture)) * 1000d).ToString(CultureInfo.InvariantCulture));
		}

		private void rectangleEastTextBox_Validated(object sender, EventArgs e)
		{
			SetParameterValue(GeoFenceConfigurationX2Id, double.Parse(rectangleEastTextBox.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Both latitudes are re-stored on either edit. The values are swapped so the south box
		/// value goes to Y1 and the north box value to Y2, which undoes the swap in LoadParameters.
		/// </summary>
		private void rectangleNorthTextBox_Validated(object sender, EventArgs e)
		{
			double northValue;
			double.TryParse(rectangleNorthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out northValue);
			double southValue;
			double.TryParse(rectangleSouthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out southValue);
			double tmp = northValue;
			northValue = southValue;
			southValue = tmp;
			SetParameterValue(GeoFenceConfigurationY1Id, northValue.ToString(CultureInfo.InvariantCulture));
			SetParameterValue(GeoFenceConfigurationY2Id, southValue.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Same as the north handler, so editing either box keeps Y1 and Y2 consistent.
		/// </summary>
		private void rectangleSouthTextBox_Validated(object sender, EventArgs e)
		{
			double northValue;
			double.TryParse(rectangleNorthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out northValue);
			double southValue;
			double.TryParse(rectangleSouthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out southValue);
			double tmp = northValue;
			northValue = southValue;
			southValue = tmp;
			SetParameterValue(GeoFenceConfigurationY1Id, northValue.ToString(CultureInfo.InvariantCulture));
			SetParameterValue(GeoFenceConfigurationY2Id, southValue.ToString(CultureInfo.InvariantCulture));
		}

		private void rectangleWestTextBox_Validated(object sender, EventArgs e)
		{
			SetParameterValue(GeoFenceConfigurationX1Id, double.Parse(rectangleWestTextBox.Text, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Shared by the circle centre and the west and east boxes. Blank text becomes "0" and is
		/// accepted. Text that does not parse, or lies outside -180 to 180 inclusive, sets an error
		/// and cancels so focus stays.
		/// </summary>
		private void longitudeTextBox_Validating(object sender, CancelEventArgs e)
		{
			var textBox = sender as TextBox;
			if (textBox != null)
			{
				double value;
				if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
				{
					if (value < -180 || 180 < value)
					{
						errorProvider.SetError(textBox, Resources.InvalidLongitudeValueMustBeBetween);
						errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
					else
					{
						errorProvider.SetError(textBox, String.Empty);
					}
				}
				else
				{
					if (!String.IsNullOrEmpty(textBox.Text.Trim()))
					{
						errorProvider.SetError(textBox, Resources.InvalidValueMustBeFloatingPointNumber);
						errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
					else
					{
						errorProvider.SetError(textBox, String.Empty);
						textBox.Text = "0";
					}
				}
			}
		}

		/// <summary>
		/// Shared by the circle centre latitude and the north and south boxes. It applies the same
		/// rules as the longitude handler, with an inclusive range of -90 to 90.
		/// </summary>
		private void latitudeTextBox_Validating(object sender, CancelEventArgs e)
		{
			var textBox = sender as TextBox;
			if (textBox != null)
			{
				double value;
				if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
				{
					if (value < -90 || 90 < value)
					{
						errorProvider.SetError(textBox, Resources.InvalidLatitudeValueMustBeBetween);
						errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
					else
					{
						errorProvider.SetError(textBox, String.Empty);
					}
				}
				else
				{
					if (!String.IsNullOrEmpty(textBox.Text.Trim()))
					{
						errorProvider.SetError(textBox, Resources.InvalidValueMustBeFloatingPointNumber);
						errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
					else
					{
						errorProvider.SetError(textBox, String.Empty);
						textBox.Text = "0";
					}
				}
			}
		}

		private void circleRadiusTextBox_Validating(object sender, CancelEventArgs e)
		{
			var textBox = sender as TextBox;
			double value;
			const double minValue = 0;
			// The upper bound is double.MaxValue, so in practice only negative radii are rejected
			// here.
			const double maxValue = double.MaxValue;
			if (textBox != null)
			{
				if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
				{
					if (value < minValue || maxValue < value)
					{
						errorProvider.SetError(textBox, String.Format(CultureInfo.CurrentCulture, Resources.InvalidValueMustBeBetweenFormat, minValue, maxValue));
						errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
					else
					{
						errorProvider.SetError(textBox, String.Empty);
					}
				}
				else
				{
					if (!String.IsNullOrEmpty(textBox.Text.Trim()))
					{
						errorProvider.SetError(textBox, Resources.InvalidValueMustBeFloatingPointNumber);
						errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
					else
					{
						errorProvider.SetError(textBox, String.Empty);
						textBox.Text = "0";
					}
				}
			}
		}

		private void MapsManager_GeoFencingZoneEvent(object sender, GeoFenceZoneSelectedEventArgs e)
		{
			// Marshals to the UI thread before the controls are touched.
			ControlExtensions.BeginInvoke(this, new Action(() =>
			{
				if (e.GeoFenceZoneType == GeoFenceZoneType.Circle)
				{
					// Moving focus to each box in turn makes the previously focused box run
					// Validating and Validated and store its value. The last box in each branch
					// keeps focus and is stored only when focus leaves it.
					circleCenterLongitudeTextBox.Focus();
					circleCenterLongitudeTextBox.Text = e.CircleCenter.Long.ToString(CultureInfo.CurrentCulture);
					circleCenterLatitudeTextBox.Focus();
					circleCenterLatitudeTextBox.Text = e.CircleCenter.Lat.ToString(CultureInfo.CurrentCulture);
					circleRadiusTextBox.Focus();
					circleRadiusTextBox.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(e.CircleRadius).ToString(CultureInfo.CurrentCulture);
					// Unchecking leaves capture mode and unsubscribes this handler. The captured
					// zone is then previewed without zooming.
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

		/// <summary>
		/// Unchecking raises CheckedChanged, which leaves capture mode and unsubscribes.
		/// </summary>
		private void exitGeofenceSelectionMode()
		{
			if (selectOnMapCheckBox.Checked)
				selectOnMapCheckBox.Checked = false;
		}
		private void showOnMapButton_Click(object sender, EventArgs e)
		{
			ShowOnMap(true);
		}

		/// <summary>
		/// Draws only the shape shown in the text boxes, after clearing earlier ones, so one
		/// preview is on the map at a time.
		/// </summary>
		private void ShowOnMap(bool zoom)
		{
			ClearGeofenceShanpesFromMap();

			double coord1;
			double coord2;
			double coord3;
			// Circle arguments are the longitude, the latitude and the radius in km.
			if (shapeComboBox.SelectedIndex == 0)
			{
				coord1 = double.Parse(circleCenterLongitudeTextBox.Text, CultureInfo.CurrentCulture);
				coord3 = double.Parse(circleCenterLatitudeTextBox.Text, CultureInfo.CurrentCulture);
				coord2 = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).KmFromDisplayUnits(double.Parse(circleRadiusTextBox.Text, CultureInfo.CurrentCulture));
				// A shape is drawn only when all of its coordinates are non-zero. Blank boxes hold
				// "0" after validation, so an unfilled slot draws nothing.
				if ((coord1 != 0) && (coord3 != 0) && (coord2 != 0))
					_circles.Add(MapsManager.Default.DrawCircle(coord1, coord3, coord2, zoom));
			}
			else
			{
				coord1 = double.Parse(rectangleWestTextBox.Text, CultureInfo.CurrentCulture);
				coord3 = double.Parse(rectangleNorthTextBox.Text, CultureInfo.CurrentCulture);
				coord2 = double.Parse(rectangleEastTextBox.Text, CultureInfo.CurrentCulture);
				double coord4 = double.Parse(rectangleSouthTextBox.Text, CultureInfo.CurrentCulture);
				if ((coord1 != 0) && (coord3 != 0) && (coord2 != 0) && (coord4 != 0))
					_rectangles.Add(MapsManager.Default.DrawRectangle(coord1, coord3, coord2, coord4, zoom));
			}
		}

		/// <summary>
		/// Removes every shape this form drew and forgets the ids, so a later draw starts from an
		/// empty map.
		/// </summary>
		private void ClearGeofenceShanpesFromMap()
		{
			foreach (int circle in _circles)
				MapsManager.Default.ClearCircle(circle);
			_circles.Clear();

			foreach (int rectangle in _rectangles)
				MapsManager.Default.ClearRectangle(rectangle);
			_rectangles.Clear();
		}

		/// <summary>
		/// Also runs when Save or Cancel closes the form, so capture mode and drawn shapes never
		/// outlive it.
		/// </summary>
		private void GeoFenceForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			exitGeofenceSelectionMode();
			ClearGeofenceShanpesFromMap();
		}

		/// <summary>
		/// Slot n matches DataSource rows with SourceNameId n + 155.
		/// </summary>
		private bool CheckDataSourceIdAssigned(int geoFenceIndex)
		{
			int id = GetGeoFenceDataSourceNameId(geoFenceIndex);
			DataRow[] result = _configurationDataSet.Tables["DataSource"].Select(String.Format(CultureInfo.InvariantCulture, "SourceNameId = {0}", id));
			return result.Length > 0;
		}

		private static int GetGeoFenceDataSourceNameId(int geoFenceIndex)
		{
			return geoFenceIndex + GeoFenceDataSourceNameIdBase;
		}

		/// <summary>
		/// The status and slot combos and the map display buttons are not listed here, so they stay
		/// usable when editing is off.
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

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// The shape combo has two items (index 0 circle, 1 rectangle) and the event combo has
		/// four. Every coordinate box pairs a range-checking Validating handler with a Validated
		/// handler that writes the dataset.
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
			((System.ComponentModel.ISupportInitialize)(this.borderWidthNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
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
			this.shapeComboBox.Items.AddRange(new object[] {
            resources.GetString("shapeComboBox.Items"),
            resources.GetString("shapeComboBox.Items1")});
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
			this.enterEventComboBox.Items.AddRange(new object[] {
            resources.GetString("enterEventComboBox.Items"),
            resources.GetString("enterEventComboBox.Items1"),
            resources.GetString("enterEventComboBox.Items2"),
            resources.GetString("enterEventComboBox.Items3")});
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
			// $this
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
			((System.ComponentModel.ISupportInitialize)(this.borderWidthNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
