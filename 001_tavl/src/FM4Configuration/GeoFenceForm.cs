/*
 * Edits the geofence settings of one object's configurations. At load the form fetches the
 * object's configuration data set once through the session service, then fills the status, profile
 * and geofence pickers from it. Every read and write goes to rows of its ConfigurationValue table,
 * chosen by the current status, profile, configuration and a parameter ID derived from the
 * geofence index. Combo and text box Validated handlers write back to that table as the user
 * edits, and validating handlers check the input ranges. The map-capture mode lets the user draw a
 * zone and fills the boxes from it. Save trims the table to the current configuration and sends
 * the whole set back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Forms;

namespace tavl.FM4Configuration
{
	using Telleza.Common;
	using DevExpress.XtraEditors;
	using Jalterex.Globalization;
	using Jalterex.Mapping;
	using Properties;
	using tavl.Mapping;
	using Jalterex.IO;
	using Jalterex.Windows.Forms;
	using AppConfig = tavl.AppConfig;

	public partial class GeoFenceForm : XtraForm
	{
		/// <summary>
		/// Priority codes stored in the 3-bit priority field of a geofence configuration byte; code
		/// 3 has no entry, so a stored 3 falls back to the first list item on load.
		/// </summary>
		private const int PriorityLow = 0;
		private const int PriorityHigh = 1;
		private const int PriorityPanic = 2;
		private const int PrioritySw21 = 4;
		private const int PrioritySw22 = 5;
		private const int PrioritySw23 = 6;
		private const int PrioritySw24 = 7;

		/// <summary>
		/// Parameter ID of the frame border size; there is one per status/profile/configuration,
		/// not one per geofence.
		/// </summary>
		private const int GeoFenceFrameBorderSizeId = 1020;

		/// <summary>
		/// Each geofence owns a block of 10 parameter IDs starting at 1030: the packed
		/// configuration byte at the base, then X1, Y1, X2 and Y2 at +1 to +4. Index 0 uses
		/// 1030..1034 and index 19, the last of the 20, uses 1220..1224.
		/// </summary>
		private const int GeoFenceConfigurationIdBase = 1030;
		private const int GeoFenceConfigurationIdIncrement = 10;
		private const int GeoFenceConfigurationX1IdDelta = 1;
		private const int GeoFenceConfigurationY1IdDelta = 2;
		private const int GeoFenceConfigurationX2IdDelta = 3;
		private const int GeoFenceConfigurationY2IdDelta = 4;
		private const int GeoFenceConfigurationCount = 20;

		/// <summary>
		/// Added to the zero-based geofence index to get the SourceNameId that must exist in the
		/// DataSource table before that geofence can be edited.
		/// </summary>
		private const int GeoFenceDataSourceNameIdBase = 155;

		/// <summary>
		/// Object whose configuration is loaded and saved; it must be set before the form loads.
		/// </summary>
		private int _objectId;

		/// <summary>
		/// Holds the STATUS, Profile, ConfigurationValue and DataSource tables for the object; it
		/// is null until InitData runs.
		/// </summary>
		private DataSet _configurationDataSet;

		/// <summary>
		/// Stays false while InitData fills the combos, so the SelectedIndexChanged handlers fired
		/// by that filling do not load or write parameters against a half-built state.
		/// </summary>
		private bool _initialized;
		/// <summary>
		/// Set when the unfiltered status table has a row with StatusId 1, and passed to the save
		/// call.
		/// </summary>
		private bool _activeConfigurationPressent;

		/// <summary>
		/// IDs of the shapes this form drew on the shared map, kept so they can be removed again.
		/// </summary>
		private readonly List<int> _circles = new List<int>();
		private readonly List<int> _rectangles = new List<int>();

		/// <summary>
		/// Display text to priority code pairs; the priority combo binds Key as text and Value as
		/// the selected value.
		/// </summary>
		private readonly List<KeyValuePair<string, int>> _priority = new List<KeyValuePair<string, int>>();

		/// <summary>
		/// The circle and rectangle control groups are shown or hidden together when the shape
		/// changes.
		/// </summary>
		private readonly List<Control> _circleZoneControls;
		private readonly List<Control> _rectangleZoneControls;

		public GeoFenceForm()
		{
			this.InitializeComponent();

			// Puts the current measurement system's distance unit into the radius label text.
			this.circleRadiusLabel.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).FormatDistanceUnits(this.circleRadiusLabel.Text);

      this._priority.Add(new KeyValuePair<string, int>(Resources.Low, PriorityLow));
      this._priority.Add(new KeyValuePair<string, int>(Resources.High, PriorityHigh));
      this._priority.Add(new KeyValuePair<string, int>(Resources.Panic, PriorityPanic));
			this._priority.Add(new KeyValuePair<string, int>("SW21", PrioritySw21));
			this._priority.Add(new KeyValuePair<string, int>("SW22", PrioritySw22));
			this._priority.Add(new KeyValuePair<string, int>("SW23", PrioritySw23));
			this._priority.Add(new KeyValuePair<string, int>("SW24", PrioritySw24));

			this.priorityComboBox.DisplayMember = "Key";
			this.priorityComboBox.ValueMember = "Value";
			// DataSource is set after DisplayMember and ValueMember, so SelectedValue yields the
			// int code instead of the pair.
			this.priorityComboBox.DataSource = this._priority;

			// Lifts the spinner's upper limit so large stored border sizes load without exceeding
			// the maximum.
			this.borderWidthNumericUpDown.Maximum = int.MaxValue;

			this._circleZoneControls = new List<Control> { label12, label13, circleRadiusLabel,
																										 circleCenterLongitudeTextBox, circleCenterLatitudeTextBox, circleRadiusTextBox };

			this._rectangleZoneControls = new List<Control> { label8, label9, label10, label11,
																												rectangleWestTextBox, rectangleNorthTextBox, rectangleEastTextBox, rectangleSouthTextBox };
		}

		public GeoFenceForm(int objectId, string objectNumber)
			: this()
		{
			this._objectId = objectId;
			// Appends the object number to the title text that comes from resources.
			this.Text += " - " + objectNumber;
		}

		public int ObjectId
		{
			get { return this._objectId; }
			set { this._objectId = value; }
		}

		public ConfigurationStatus ConfigurationStatus
		{
			// Returns ConfigurationStatus.New when no configuration row is selected
			// (CurrentStatusId is -1).
			get
			{
				int statusId = this.CurrentStatusId;

				return statusId != -1 ? (ConfigurationStatus)statusId : ConfigurationStatus.New;
			}

			set
			{
				// The combo box value is the ConfigurationId, so the configuration row that has the
				// requested status is selected.
				if (this._configurationDataSet != null)
				{
					// The first row whose StatusId matches is used; nothing changes when no row
					// matches or the data set is not yet loaded.
					DataRow[] rows = this._configurationDataSet.Tables["STATUS"].Select(string.Format(CultureInfo.InvariantCulture, "StatusId = {0}", (int)value));
					if (rows.Length > 0)
					{
						this.configurationStatusComboBox.SelectedValue = rows[0]["ConfigurationId"];
					}
				}
			}
		}

		public int ProfileId
		{
			// Returns -1 when no profile is selected; callers use -1 to skip loading and to leave
			// ProfileId unset on new rows.
			get { return this.profileComboBox != null && this.profileComboBox.SelectedValue != null ? (int)this.profileComboBox.SelectedValue : -1; }
			set { this.profileComboBox.SelectedValue = value; }
		}

		public int GeoFenceIndex
		{
			// This is the zero-based index, so the item shown as 1 is index 0.
			get { return this.geoFenceComboBox != null ? this.geoFenceComboBox.SelectedIndex : -1; }
			set { this.geoFenceComboBox.SelectedIndex = value; }
		}

		#region Configuration properties

		private int CurrentStatusId
		{
			get
			{
				DataRow currentConfigurationDataRow = this.CurrentConfigurationDataRow;

				// -1 means no configuration is selected; it then ends up in the row filters and
				// matches no row.
				return currentConfigurationDataRow != null ? Convert.ToInt32(currentConfigurationDataRow["StatusId"], NumberFormatInfo.InvariantInfo) : -1;
			}
		}

		private int CurrentConfigurationId
		{
			get
			{
				DataRow currentConfigurationDataRow = this.CurrentConfigurationDataRow;

				return currentConfigurationDataRow != null ? Convert.ToInt32(currentConfigurationDataRow["ConfigurationId"], NumberFormatInfo.InvariantInfo) : -1;
			}
		}

		private DataRow CurrentConfigurationDataRow
		{
			get
			{
				DataRow currentConfigurationDataRow = null;
				if (this.configurationStatusComboBox != null && this.configurationStatusComboBox.SelectedValue != null)
				{
					// Rows.Find relies on the ConfigurationId primary key set in GetConfiguration,
					// so GetConfiguration must run before any status is selected.
					currentConfigurationDataRow = this._configurationDataSet.Tables["STATUS"].Rows.Find(this.configurationStatusComboBox.SelectedValue);
				}

				return currentConfigurationDataRow;
			}
		}

		private int GeoFenceConfigurationId
		{
			get
			{
				// Example: with the fifth item selected (index 4) the ID is 1030 + 4 × 10 = 1070.
				// With index -1 it would be 1020.
				return GeoFenceConfigurationIdBase + this.GeoFenceIndex * GeoFenceConfigurationIdIncrement;
			}
		}

		private int GeoFenceConfigurationX1Id
		{
			get
			{
				return this.GeoFenceConfigurationId + GeoFenceConfigurationX1IdDelta;
			}
		}

		private int GeoFenceConfigurationY1Id
		{
			get
			{
				return this.GeoFenceConfigurationId + GeoFenceConfigurationY1IdDelta;
			}
		}

		private int GeoFenceConfigurationX2Id
		{
			get
			{
				return this.GeoFenceConfigurationId + GeoFenceConfigurationX2IdDelta;
			}
		}

		private int GeoFenceConfigurationY2Id
		{
			get
			{
				return this.GeoFenceConfigurationId + GeoFenceConfigurationY2IdDelta;
			}
		}

		#endregion

		private void InitData()
		{
			// The order matters: the data set must exist before the combos bind to it, and the
			// status must be selected before the profile and border-size lookups, which filter on
			// the current status and configuration.
			this.GetConfiguration(this._objectId);

			this.LoadConfigurationStatuses();

			int profileId = this.LoadConfigurationProfiles();

			this.LoadGeoFenceFrameBorderSize();
			// Selecting item 1 here raises SelectedIndexChanged, but _initialized is still false,
			// so the explicit LoadParameters call below is what fills the fields.
			this.LoadGeoFenceIndexes();
			
			if (profileId != -1)
			{
				// With no profile there are no rows to read, so the geofence fields keep their
				// defaults.
				this.LoadParameters();
			}

			this._initialized = true;
		}

		private void GetConfiguration(int objectId)
		{
			this._configurationDataSet = SessionData.Service.GetConfiguration3(objectId);

			if (this._configurationDataSet.Tables.Contains("STATUS"))
			{
        // Makes ConfigurationId the key that Rows.Find uses in CurrentConfigurationDataRow.
        this._configurationDataSet.Tables["STATUS"].PrimaryKey = new[] { this._configurationDataSet.Tables["STATUS"].Columns["ConfigurationId"] };
			}
		}

		private void LoadConfigurationStatuses()
		{
			// Hides the factory-default and loaded-configuration rows from the status picker and
			// sorts the rest by name.
			var dataView = new DataView(this._configurationDataSet.Tables["Status"]) { Sort = "Name", RowFilter = string.Format("StatusId <> {0} AND StatusId <> {1}", (int)ConfigurationStatus.FactoryDefaultConfiguration, (int)ConfigurationStatus.LoadedConfiguration) };

			this.configurationStatusComboBox.ValueMember = "ConfigurationId";
			this.configurationStatusComboBox.DisplayMember = "Name";
			this.configurationStatusComboBox.DataSource = dataView;

			// Checks dataView.Table, the unfiltered table, so the RowFilter above does not affect
			// this test.
			if (dataView.Table.Select("StatusId = 1").Length > 0)
			{
				this._activeConfigurationPressent = true;
			}
		}

		private int LoadConfigurationProfiles()
		{
			// Only profiles that belong to the object's mobile profile are offered, lowest
			// Priority first.
			DataRow objectRow = ObjectData.Instance[this._objectId];
			DataRow mobileProfileRow = objectRow.GetParentRow("MobileProfile_Object");

			if (mobileProfileRow != null)
			{
				var dataView = new DataView(this._configurationDataSet.Tables["Profile"])
				{
					RowFilter = string.Format(CultureInfo.InvariantCulture, "MobileProfileId = {0}", mobileProfileRow["MobileProfileId"]),
          Sort = "Priority"
				};

				this.profileComboBox.DataSource = dataView;
				this.profileComboBox.ValueMember = "ProfileId";
				this.profileComboBox.DisplayMember = "Name";

				if (this.profileComboBox.SelectedValue != null)
				{
					// Returns the first profile after sorting, or -1 when the object has no mobile
					// profile or no matching profiles.
					return (int)this.profileComboBox.SelectedValue;
				}
			}

			return -1;
		}

		private void LoadGeoFenceIndexes()
		{
			// Items are the numbers 1 to 20 for display, while the parameter IDs use the
			// zero-based SelectedIndex.
			for (int i = 1; i <= GeoFenceConfigurationCount; ++i)
			{
				this.geoFenceComboBox.Items.Add(i);
			}

			this.geoFenceComboBox.SelectedItem = 1;
		}

		private void LoadGeoFenceFrameBorderSize()
		{
			DataView dataView = this.CreateGeoFenceFrameBorderValuesView();

			// A missing row or a DBNull value resets the spinner to 0. A value that does not parse
			// as an integer also gives 0, because TryParse leaves the output at 0 on failure.
			if ((dataView.Count > 0) && (dataView[0]["ParameterValue"] != DBNull.Value))
			{
				decimal value;
				decimal.TryParse(dataView[0]["ParameterValue"].ToString(), NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out value);
				this.borderWidthNumericUpDown.Value = value;
			}
			else
			{
				this.borderWidthNumericUpDown.Value = 0;
			}
		}

		private void SaveGeoFenceFrameBorderSize()
		{
			// Stored as an invariant string such as "5"; a new ConfigurationValue row is created
			// when none exists.
			this.SetParameterValue(GeoFenceFrameBorderSizeId, this.borderWidthNumericUpDown.Value.ToString(CultureInfo.InvariantCulture));
		}

		private DataView CreateGeoFenceFrameBorderValuesView()
		{
			var dataView = new DataView(this._configurationDataSet.Tables["ConfigurationValue"])
			{
				RowFilter = string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ID = {1} AND ProfileId = {2} AND ConfigurationId = {3}", this.CurrentStatusId, GeoFenceFrameBorderSizeId, this.ProfileId, this.CurrentConfigurationId)
			};

			return dataView;
		}

		#region Configuration value set/get

		private string GetParameterValue(int parameterId)
		{
			DataRow paramRow = this.GetParameterRow(parameterId);

			// A missing row or a DBNull value reads as "0", so an unset geofence byte decodes to
			// circle, first priority and both events 0, and unset coordinates read as 0.
			return paramRow != null && paramRow["ParameterValue"] != DBNull.Value ? paramRow["ParameterValue"].ToString() : "0";
		}

		/// <summary>
		/// Upserts the value in the row for the current status, profile and configuration; it
		/// returns true only when a new row had to be added.
		/// </summary>
		private bool SetParameterValue(int parameterId, string newValue)
		{
			bool ret = false;
			DataRow paramRow = this.GetParameterRow(parameterId);

			if (paramRow == null)
			{
				paramRow = this.AddNewParameterRow(parameterId);
				ret = true;
			}

			paramRow["ParameterValue"] = newValue;

			return ret;
		}

		/// <summary>
		/// These four setters change one field of the packed byte: each reads the stored byte,
		/// replaces its own field and writes all four fields back, so the other fields survive.
		/// </summary>
		private void SetShapeType(int shapeType)
		{
			int currentShapeType;
			int priority;
			int enterEvent;
			int exitEvent;

			this.GetCurrentGeoFenceConfiguration(out currentShapeType, out priority, out enterEvent, out exitEvent);
			this.SetGeoFenceConfiguration(shapeType, priority, enterEvent, exitEvent);
		}

		private void SetPriority(int priority)
		{
			int shapeType;
			int currentPriority;
			int enterEvent;
			int exitEvent;

			this.GetCurrentGeoFenceConfiguration(out shapeType, out currentPriority, out enterEvent, out exitEvent);
			this.SetGeoFenceConfiguration(shapeType, priority, enterEvent, exitEvent);
		}

		private void SetEnterEvent(int enterEvent)
		{
			int shapeType;
			int priority;
			int currentEnterEvent;
			int exitEvent;

			this.GetCurrentGeoFenceConfiguration(out shapeType, out priority, out currentEnterEvent, out exitEvent);
			this.SetGeoFenceConfiguration(shapeType, priority, enterEvent, exitEvent);
		}

		private void SetExitEvent(int exitEvent)
		{
			int shapeType;
			int priority;
			int enterEvent;
			int currentExitEvent;

			this.GetCurrentGeoFenceConfiguration(out shapeType, out priority, out enterEvent, out currentExitEvent);
			this.SetGeoFenceConfiguration(shapeType, priority, enterEvent, exitEvent);
		}

		private void SetGeoFenceConfiguration(int shapeType, int priority, int enterEvent, int exitEvent)
		{
			// Bit layout: bit 0 is the shape (0 circle, 1 rectangle), bits 1-3 the priority, bit 4
			// the enter event and bit 5 the exit event. Example: rectangle, priority 2, enter 1,
			// exit 0 gives 1 + 4 + 16 = 21.
			var geoFenceConfig = (byte)0;
			geoFenceConfig += (byte)shapeType;
			geoFenceConfig += (byte)(priority << 1);
			geoFenceConfig += (byte)(enterEvent << 4);
			geoFenceConfig += (byte)(exitEvent << 5);

			this.SetParameterValue(this.GeoFenceConfigurationId, geoFenceConfig.ToString(CultureInfo.InvariantCulture));
		}

		private void GetCurrentGeoFenceConfiguration(out int shapeType, out int priority, out int enterEvent, out int exitEvent)
		{
			string configurationValue = this.GetParameterValue(this.GeoFenceConfigurationId);

			byte geoFenceConfiguration;
			// A stored value that does not fit in a byte, or does not parse, decodes as 0.
			byte.TryParse(configurationValue, out geoFenceConfiguration);

			ParseGeoFenceConfiguration(geoFenceConfiguration, out shapeType, out priority, out enterEvent, out exitEvent);
		}

		private DataRow GetParameterRow(int parameterId)
		{
			if (this._configurationDataSet == null)
			{
				return null;
			}

			// Uses the same status/profile/configuration filter as AddNewParameterRow, so a row
			// added there is found here on the next call.
			string filter = string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ProfileId = {1} AND ConfigurationId = {2}", this.CurrentStatusId, this.ProfileId, this.CurrentConfigurationId);
			var dataView = new DataView(this._configurationDataSet.Tables["ConfigurationValue"])
			{
				RowFilter = filter + string.Format(CultureInfo.InvariantCulture, " AND ID = {0}", parameterId)
			};

			return dataView.Count > 0 ? dataView[0].Row : null;
		}

		private DataRow AddNewParameterRow(int parameterId)
		{
			DataRow newRow = this._configurationDataSet.Tables["ConfigurationValue"].NewRow();
			newRow["StatusId"] = this.CurrentStatusId;
			newRow["ID"] = parameterId;
			// ID and ParameterId both get the parameter ID; lookups filter on ID.
			newRow["ParameterId"] = parameterId;
			newRow["ConfigurationId"] = this.CurrentConfigurationId;

			// With no profile selected the ProfileId column keeps its default, so
			// GetParameterRow's filter of ProfileId = -1 would not find the row.
			if (this.ProfileId != -1)
			{
				newRow["ProfileId"] = this.ProfileId;
			}

			this._configurationDataSet.Tables["ConfigurationValue"].Rows.Add(newRow);

			return newRow;
		}

		#endregion

		private void LoadParameters()
		{
			// Nothing is loaded until both a geofence and a profile are selected.
			if ((this.GeoFenceIndex == -1) || (this.ProfileId == -1))
			{
				return;
			}

			int shapeType;
			int priority;
			int enterEvent;
			int exitEvent;
			this.GetCurrentGeoFenceConfiguration(out shapeType, out priority, out enterEvent, out exitEvent);

			// Each decoded field selects its combo item when it is in range and the first item
			// otherwise. Because the shape and event fields are one bit each and the combos hold
			// two items, those always fit.
			if ((0 <= shapeType) && (shapeType < this.shapeComboBox.Items.Count))
			{
				this.shapeComboBox.SelectedIndex = shapeType;
			}
			else
			{
				this.shapeComboBox.SelectedIndex = 0;
			}

			// Priority is matched by code, not by index: code 4 selects "SW21", the fourth item,
			// while code 3 selects the first item.
			if (this._priority.Any(p => p.Value == priority))
			{
				this.priorityComboBox.SelectedValue = priority;
			}
			else
			{
				this.priorityComboBox.SelectedIndex = 0;
			}

			if ((0 <= enterEvent) && (enterEvent < this.enterEventComboBox.Items.Count))
			{
				this.enterEventComboBox.SelectedIndex = enterEvent;
			}
			else
			{
				this.enterEventComboBox.SelectedIndex = 0;
			}

			if ((0 <= exitEvent) && (exitEvent < this.exitEventComboBox.Items.Count))
			{
				this.exitEventComboBox.SelectedIndex = exitEvent;
			}
			else
			{
				this.exitEventComboBox.SelectedIndex = 0;
			}

			double x1;
			double.TryParse(this.GetParameterValue(this.GeoFenceConfigurationX1Id), NumberStyles.Float, CultureInfo.InvariantCulture, out x1);

			double y1;
			double.TryParse(this.GetParameterValue(this.GeoFenceConfigurationY1Id), NumberStyles.Float, CultureInfo.InvariantCulture, out y1);

			double x2;
			double.TryParse(this.GetParameterValue(this.GeoFenceConfigurationX2Id), NumberStyles.Float, CultureInfo.InvariantCulture, out x2);

			double y2;
			double.TryParse(this.GetParameterValue(this.GeoFenceConfigurationY2Id), NumberStyles.Float, CultureInfo.InvariantCulture, out y2);

			// Shape index 0 is the circle: X1/Y1 are the centre longitude/latitude and X2 is the
			// radius in metres, which is shown in display units after dividing by 1000 to get km.
			if (this.shapeComboBox.SelectedIndex == 0)
			{
				this.circleCenterLongitudeTextBox.Text = x1.ToString(CultureInfo.CurrentCulture);
				this.circleCenterLatitudeTextBox.Text = y1.ToString(CultureInfo.CurrentCulture);
				this.circleRadiusTextBox.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(x2 / 1000).ToString(CultureInfo.CurrentCulture);

				this.ShowRectangleGeozoneControls(false);
				this.ShowCircleGeozoneControls(true);
			}
			else
			{
				// For rectangles, Y1 holds the south edge and Y2 the north edge, so the two are
				// swapped before display. The North/South Validated handlers store them the same
				// way round.
				double y3 = y1;
				y1 = y2;
				y2 = y3;

				this.rectangleWestTextBox.Text = x1.ToString(CultureInfo.CurrentCulture);
				this.rectangleNorthTextBox.Text = y1.ToString(CultureInfo.CurrentCulture);
				this.rectangleEastTextBox.Text = x2.ToString(CultureInfo.CurrentCulture);
				this.rectangleSouthTextBox.Text = y2.ToString(CultureInfo.CurrentCulture);

				this.ShowCircleGeozoneControls(false);
				this.ShowRectangleGeozoneControls(true);
			}

			// Editing is allowed only when the DataSource table has a row for this geofence's
			// source-name ID.
			this.EnableEditing(this.CheckDataSourceIdAssigned(this.GeoFenceIndex));
		}

		private void ShowCircleGeozoneControls(bool show)
		{
			// Hiding the controls does not clear their values; the other shape's boxes keep
			// whatever was last loaded.
			this._circleZoneControls.ForEach(c => { c.Visible = show; });
		}

		private void ShowRectangleGeozoneControls(bool show)
		{
			this._rectangleZoneControls.ForEach(c => { c.Visible = show; });
		}

		private void ExitGeofenceSelectionMode()
		{
			// Unchecking raises CheckedChanged, which leaves capture mode and removes the zone
			// event handler.
			if (this.selectOnMapCheckBox.Checked)
			{
				this.selectOnMapCheckBox.Checked = false;
			}
		}

		private void ShowOnMap(bool zoom)
		{
			// Only the shapes drawn by this form are removed, so one current geofence is drawn at
			// a time.
			this.ClearGeofenceShanpesFromMap();

			if (this.shapeComboBox.SelectedIndex == 0)
			{
				double x1 = double.Parse(this.circleCenterLongitudeTextBox.Text, CultureInfo.CurrentCulture);
				double y1 = double.Parse(this.circleCenterLatitudeTextBox.Text, CultureInfo.CurrentCulture);
				// The radius box is in display units; the map call receives km.
				double x2 = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).KmFromDisplayUnits(double.Parse(this.circleRadiusTextBox.Text, CultureInfo.CurrentCulture));

				// A zero coordinate or radius is treated as unset (empty boxes are turned into "0"
				// by validation), so nothing is drawn.
				if ((x1 != 0) && (y1 != 0) && (x2 != 0))
				{
					this._circles.Add(MapsManager.Default.DrawCircle(x1, y1, x2, zoom, Color.Empty, Color.Empty));
				}
			}
			else
			{
				double x1 = double.Parse(this.rectangleWestTextBox.Text, CultureInfo.CurrentCulture);
				double y1 = double.Parse(this.rectangleNorthTextBox.Text, CultureInfo.CurrentCulture);
				double x2 = double.Parse(this.rectangleEastTextBox.Text, CultureInfo.CurrentCulture);
				double y2 = double.Parse(this.rectangleSouthTextBox.Text, CultureInfo.CurrentCulture);

				if ((x1 != 0) && (y1 != 0) && (x2 != 0) && (y2 != 0))
				{
					// West/north/east/south are passed in that order as X1, Y1, X2, Y2, matching
					// the top-left and bottom-right points the capture event reports.
					this._rectangles.Add(MapsManager.Default.DrawRectangle(x1, y1, x2, y2, zoom, Color.Empty, Color.Empty));
				}
			}
		}

		private void ClearGeofenceShanpesFromMap()
		{
			foreach (int circleId in this._circles)
			{
				MapsManager.Default.ClearCircle(circleId);
			}
			// The ID lists are cleared once their shapes are removed, so a later call does not
			// clear them again.
			this._circles.Clear();

			foreach (int rectangleId in this._rectangles)
			{
				MapsManager.Default.ClearRectangle(rectangleId);
			}
			this._rectangles.Clear();
		}

		private bool CheckDataSourceIdAssigned(int geoFenceIndex)
		{
			// Example: geofence index 3 looks for SourceNameId 158.
			int dataSourceParamId = GetGeoFenceDataSourceNameId(geoFenceIndex);

			// Find DataSource with our parameter assigned
			DataRow[] dataSourceRow = this._configurationDataSet.Tables["DataSource"].Select(string.Format(CultureInfo.InvariantCulture, "SourceNameId = {0}", dataSourceParamId));

			return dataSourceRow.Length > 0;
		}

		private void EnableEditing(bool enable)
		{
			// Cancel, Show on map and Show all remain enabled, so a locked geofence can still be
			// viewed.
			this.shapeComboBox.Enabled = enable;
			this.priorityComboBox.Enabled = enable;
			this.enterEventComboBox.Enabled = enable;
			this.exitEventComboBox.Enabled = enable;
			this.circleCenterLatitudeTextBox.Enabled = enable;
			this.circleCenterLongitudeTextBox.Enabled = enable;
			this.circleRadiusTextBox.Enabled = enable;
			this.rectangleEastTextBox.Enabled = enable;
			this.rectangleNorthTextBox.Enabled = enable;
			this.rectangleSouthTextBox.Enabled = enable;
			this.rectangleWestTextBox.Enabled = enable;
			this.selectOnMapCheckBox.Enabled = enable;
			this.borderWidthNumericUpDown.Enabled = enable;
			this.saveButton.Enabled = enable;
		}

		private void GeoFenceForm_Load(object sender, EventArgs e)
		{
			// Skips the data service and map calls when the form is hosted in the designer.
			if (this.DesignMode)
			{
				return;
			}

			// The shape is set to circle before _initialized is true, so this raises no parameter
			// write.
			this.shapeComboBox.SelectedIndex = 0;

			this.InitData();
		}

		private bool ValidateControls()
		{
			bool isValid;

			if (this.shapeComboBox.SelectedIndex == 0)
			{
				// Only the boxes of the visible shape are checked; && stops at the first box that
				// fails.
				isValid = this.circleCenterLongitudeTextBox.Validate() && this.circleCenterLatitudeTextBox.Validate() && this.circleRadiusTextBox.Validate();
			}
			else
			{
				isValid = this.rectangleWestTextBox.Validate() && this.rectangleNorthTextBox.Validate() && this.rectangleEastTextBox.Validate() && this.rectangleSouthTextBox.Validate();
			}

			return isValid;
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			if (!this.ValidateControls())
			{
				return;
			}

			DialogResult result = RtlAwareMessageBox.Show(this,
																													 string.Format(CultureInfo.CurrentCulture, Resources.ConfigurationWillBeSavedAsNewConfigurationFormat, ((DataRowView)this.configurationStatusComboBox.SelectedItem)["Name"], Environment.NewLine),
																													 Resources.ConfirmConfigurationSaving,
																													 MessageBoxButtons.YesNoCancel,
																													 MessageBoxIcon.Question,
																													 MessageBoxDefaultButton.Button2);

			if (result == DialogResult.Yes)
			{
				try
				{
					this.Cursor = Cursors.WaitCursor;

					// Remove other configurations
					var configurationValueDataView = new DataView(this._configurationDataSet.Tables["ConfigurationValue"]);
					// Only rows of the current configuration are kept; rows of every other
					// configuration are dropped from the copy that is sent.
					configurationValueDataView.RowFilter = string.Format(CultureInfo.InvariantCulture, "ConfigurationId = {0}", this.CurrentConfigurationId);

					this._configurationDataSet.Tables.Remove("ConfigurationValue");
					this._configurationDataSet.Tables.Add(configurationValueDataView.ToTable());

					// Read before AcceptChanges, after which Mono's status box has no selected value.
					int statusId = (int)this.ConfigurationStatus;
					// Accept changes before saving, so web service knows what was changed
					this._configurationDataSet.AcceptChanges();

					// On success the form closes; if the service throws, the finally block still
					// restores the cursor and the form stays open.
					SessionData.Service.SaveConfiguration2(this._objectId, this._configurationDataSet, statusId, this._activeConfigurationPressent);
					this.Close();
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
			}
			else if (result == DialogResult.No)
			{
				this.Close();
			}
		}

		private void selectOnMapCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (this.selectOnMapCheckBox.Checked)
			{
				// The handler is attached before capture mode starts and detached after it ends,
				// so no capture event arrives without a handler. Shape index 0 starts circle
				// capture and any other index starts square capture.
				MapsManager.Default.GeoFencingZoneEvent += this.MapsManager_GeoFencingZoneEvent;
				MapsManager.Default.EnterGeoFencingCaptureMode(this.shapeComboBox.SelectedIndex == 0 ? GeoFenceZoneType.Circle : GeoFenceZoneType.Square);
			}
			else
			{
				MapsManager.Default.ExitGeoFencingCaptureMode();
				MapsManager.Default.GeoFencingZoneEvent -= this.MapsManager_GeoFencingZoneEvent;
			}
		}

		private void configurationStatusComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ExitGeofenceSelectionMode();

			// A new status means a new configuration, so the border size, which is per
			// configuration, is reloaded along with the geofence fields.
			if (this._initialized)
			{
				this.LoadGeoFenceFrameBorderSize();
				this.LoadParameters();
			}
		}

		private void geoFenceComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ExitGeofenceSelectionMode();

			// The border size does not depend on the geofence index, so only the geofence fields
			// are reloaded.
			if (this._initialized)
			{
				this.LoadParameters();
			}
		}

		private void shapeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ExitGeofenceSelectionMode();

			if (!this._initialized)
				return;

			// Writes the new shape bit first, then reloads so the other set of controls is shown
			// with that shape's stored coordinates.
			this.SetShapeType(this.shapeComboBox.SelectedIndex);
			this.LoadParameters();
		}

		private void showAllOnMapButton_Click(object sender, EventArgs e)
		{
			this.ClearGeofenceShanpesFromMap();

			// This filter matches on profile and configuration only, not on status, unlike
			// GetParameterRow.
			var dataView = new DataView(this._configurationDataSet.Tables["ConfigurationValue"]) { RowFilter = String.Format(CultureInfo.InvariantCulture, "ProfileId = {0} AND ConfigurationId = {1}", this.ProfileId, this.CurrentConfigurationId) };
			string parameterRowFilter = dataView.RowFilter;

			for (int index = 0; index < GeoFenceConfigurationCount; ++index)
			{
				// Walks all 20 geofences using the same ID layout as GeoFenceConfigurationId; a
				// geofence is skipped when its byte or any needed coordinate is missing or DBNull.
				int configurationBaseId = GeoFenceConfigurationIdBase + index * GeoFenceConfigurationIdIncrement;

				dataView.RowFilter = parameterRowFilter + " AND ID = " + configurationBaseId;
				if (dataView.Count == 0 || dataView[0]["ParameterValue"] == DBNull.Value)
				{
					continue;
				}

				// Parse configuration value
				int shapeType;
				int priority;
				int enterEvent;
				int exitEvent;
				ParseGeoFenceConfiguration(byte.Parse(dataView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture), out shapeType, out priority, out enterEvent, out exitEvent);

				// Parse circle geozone by X1,Y1,X2
				dataView.RowFilter = parameterRowFilter + " AND ID = " + (configurationBaseId + GeoFenceConfigurationX1IdDelta);
				if (dataView.Count == 0 || dataView[0]["ParameterValue"] == DBNull.Value)
				{
					continue;
				}
				double x1 = double.Parse(dataView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

				dataView.RowFilter = parameterRowFilter + " AND ID = " + (configurationBaseId + GeoFenceConfigurationY1IdDelta);
				if (dataView.Count == 0 || dataView[0]["ParameterValue"] == DBNull.Value)
				{
					continue;
				}
				double y1 = double.Parse(dataView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

				dataView.RowFilter = parameterRowFilter + " AND ID = " + (configurationBaseId + GeoFenceConfigurationX2IdDelta);
				if (dataView.Count == 0 || dataView[0]["ParameterValue"] == DBNull.Value)
				{
					continue;
				}
				double x2 = double.Parse(dataView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

				// The Y2 filter is set here but only read in the rectangle branch; circles need
				// only X1, Y1 and X2.
				dataView.RowFilter = parameterRowFilter + " AND ID = " + (configurationBaseId + GeoFenceConfigurationY2IdDelta);

				if (shapeType == 0)
				{
				  if ((x1 != 0) && (y1 != 0) && (x2 != 0))
				  {
				    // The stored radius is in metres; the map takes km, e.g. 1500 becomes 1.5.
				    x2 = x2 / (1000);
				    this._circles.Add(MapsManager.Default.DrawCircle(x1, y1, x2, false, Color.Empty, Color.Empty));
				  }
				}
				else
				{
					if (dataView.Count == 0 || dataView[0]["ParameterValue"] == DBNull.Value)
					{
						continue;
					}
					double y2 = double.Parse(dataView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

					// Check if all of the values are valid (not zero)
					if ((x1 != 0) && (y1 != 0) && (x2 != 0) && (y2 != 0))
					{
						this._rectangles.Add(MapsManager.Default.DrawRectangle(x1, y1, x2, y2, false, Color.Empty, Color.Empty));
					}
				}
			}

			// Zooms the map to every shape drawn above; the empty third list passes no other
			// zones.
			MapsManager.Default.ZoomToZones(this._circles, this._rectangles, new List<int>());
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Removes the preview shapes before closing; FormClosing also clears them, which finds
			// the lists already empty.
			this.ClearGeofenceShanpesFromMap();
			this.Close();
		}

		private void profileComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ExitGeofenceSelectionMode();

			if (this._initialized)
			{
				this.LoadGeoFenceFrameBorderSize();
				this.LoadParameters();
			}
		}

		private void borderWidthNumericUpDown_Validated(object sender, EventArgs e)
		{
			this.SaveGeoFenceFrameBorderSize();
		}

		private void priorityComboBox_Validated(object sender, EventArgs e)
		{
			// SelectedValue is the priority code from _priority (for example 4 for "SW21"), not
			// the item index.
			int priority = Convert.ToInt32(this.priorityComboBox.SelectedValue, NumberFormatInfo.InvariantInfo);

			this.SetPriority(priority);
		}

		private void enterEventComboBox_Validated(object sender, EventArgs e)
		{
			// The two-item event combos map their index straight to the single event bit.
			this.SetEnterEvent(this.enterEventComboBox.SelectedIndex);
		}

		private void exitEventComboBox_Validated(object sender, EventArgs e)
		{
			this.SetExitEvent(this.exitEventComboBox.SelectedIndex);
		}

		private void circleCenterLongitudeTextBox_Validated(object sender, EventArgs e)
		{
			// Validating has already ensured the text parses or has turned an empty box into "0".
			// The value is stored with invariant formatting, so in a comma-decimal culture "12,5"
			// is saved as "12.5".
			double x1 = double.Parse(this.circleCenterLongitudeTextBox.Text, CultureInfo.CurrentCulture);
			this.SetParameterValue(this.GeoFenceConfigurationX1Id, x1.ToString(CultureInfo.InvariantCulture));
		}

		private void circleCenterLatitudeTextBox_Validated(object sender, EventArgs e)
		{
			double y1 = double.Parse(this.circleCenterLatitudeTextBox.Text, CultureInfo.CurrentCulture);
			this.SetParameterValue(this.GeoFenceConfigurationY1Id, y1.ToString(CultureInfo.InvariantCulture));
		}

		private void circleRadiusTextBox_Validated(object sender, EventArgs e)
		{
			// Display units to km to whole metres; for example 1.2345 km becomes 1234.5 m, which
			// Math.Round rounds to the even value 1234.
			double x2 = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).KmFromDisplayUnits(double.Parse(this.circleRadiusTextBox.Text, CultureInfo.CurrentCulture));
			this.SetParameterValue(this.GeoFenceConfigurationX2Id, Math.Round(x2 * 1000).ToString(CultureInfo.InvariantCulture));
		}
		private void rectangleEastTextBox_Validated(object sender, EventArgs e)
		{
			// An empty box is read as 0 here instead of being handed to Parse.
			double x2 = double.Parse(string.IsNullOrEmpty(this.rectangleEastTextBox.Text) ? "0" : this.rectangleEastTextBox.Text, CultureInfo.CurrentCulture);
			this.SetParameterValue(this.GeoFenceConfigurationX2Id, x2.ToString(CultureInfo.InvariantCulture));
		}

		private void rectangleNorthTextBox_Validated(object sender, EventArgs e)
		{
			// Either box's Validated handler rewrites both Y parameters, so the pair stays
			// consistent whichever edge was edited. Unparsable text reads as 0.
			double y1;
			double.TryParse(this.rectangleNorthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out y1);

			double y2;
			double.TryParse(this.rectangleSouthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out y2);

			// Stores south as Y1 and north as Y2: North 48.2 and South 47.9 give Y1 = 47.9 and Y2
			// = 48.2.
			double y3 = y1;
			y1 = y2;
			y2 = y3;
			
			this.SetParameterValue(this.GeoFenceConfigurationY1Id, y1.ToString(CultureInfo.InvariantCulture));
			this.SetParameterValue(this.GeoFenceConfigurationY2Id, y2.ToString(CultureInfo.InvariantCulture));
		}

		private void rectangleSouthTextBox_Validated(object sender, EventArgs e)
		{
			double y1;
			double.TryParse(this.rectangleNorthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out y1);

			double y2;
			double.TryParse(this.rectangleSouthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out y2);

			double y3 = y1;
			y1 = y2;
			y2 = y3;

			this.SetParameterValue(this.GeoFenceConfigurationY1Id, y1.ToString(CultureInfo.InvariantCulture));
			this.SetParameterValue(this.GeoFenceConfigurationY2Id, y2.ToString(CultureInfo.InvariantCulture));
		}

		private void rectangleWestTextBox_Validated(object sender, EventArgs e)
		{
			double x1 = double.Parse(string.IsNullOrEmpty(this.rectangleWestTextBox.Text) ? "0" : this.rectangleWestTextBox.Text, CultureInfo.CurrentCulture);
			this.SetParameterValue(this.GeoFenceConfigurationX1Id, x1.ToString(CultureInfo.InvariantCulture));
		}

		private void longitudeTextBox_Validating(object sender, CancelEventArgs e)
		{
			var textBox = sender as TextBox;

			if (textBox != null)
			{
				double value;

				// Values within -180..180 inclusive pass. An out-of-range or non-numeric entry
				// shows an error and sets Cancel, which keeps focus in the box and keeps
				// Validated, which writes the parameter, from running.
				if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
				{
					if (value < -180 || value > 180)
					{
						this.errorProvider.SetError(textBox, Resources.InvalidLongitudeValueMustBeBetween);
						this.errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
          else
          {
            this.errorProvider.SetError(textBox, string.Empty);
          }
				}
				else
				{
					// Blank or whitespace-only text is accepted and replaced with "0", which the
					// rest of the form treats as unset.
					if (!string.IsNullOrEmpty(textBox.Text.Trim()))
					{
            this.errorProvider.SetError(textBox, Resources.InvalidValueMustBeFloatingPointNumber);
						this.errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
					else
					{
            this.errorProvider.SetError(textBox, string.Empty);
					  textBox.Text = "0";
					}
				}
			}
		}

	  private void latitudeTextBox_Validating(object sender, CancelEventArgs e)
		{
			var textBox = sender as TextBox;

			if (textBox != null)
			{
				double value;

				if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
				{
					// Latitude accepts -90..90 inclusive; the other rules match the longitude
					// handler.
					if (value < -90 || value > 90)
					{
            this.errorProvider.SetError(textBox, Resources.InvalidLatitudeValueMustBeBetween);
						this.errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
          else
          {
            this.errorProvider.SetError(textBox, string.Empty);
          }
				}
				else
				{
					if (!string.IsNullOrEmpty(textBox.Text.Trim()))
					{
            this.errorProvider.SetError(textBox, Resources.InvalidValueMustBeFloatingPointNumber);
						this.errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
					else
					{
					  this.errorProvider.SetError(textBox, string.Empty);
						textBox.Text = "0";
					}
				}
			}
		}

		private void circleRadiusTextBox_Validating(object sender, CancelEventArgs e)
		{
			var textBox = sender as TextBox;
			double value;
			// Any non-negative radius is accepted; the upper bound double.MaxValue rejects nothing
			// that parses.
			double minSize = 0;
			double maxSize = double.MaxValue;

			if (textBox != null)
			{
        if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
				{
					if (value < minSize || value > maxSize)
					{
						this.errorProvider.SetError(textBox, string.Format(CultureInfo.CurrentCulture, Resources.InvalidValueMustBeBetweenFormat, minSize, maxSize));
						this.errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
          else
          {
            this.errorProvider.SetError(textBox, string.Empty);
          }
				}
				else
				{
          if (!string.IsNullOrEmpty(textBox.Text.Trim()))
          {
            this.errorProvider.SetError(textBox, Resources.InvalidValueMustBeFloatingPointNumber);
						this.errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
						e.Cancel = true;
					}
					else
					{
            this.errorProvider.SetError(textBox, string.Empty);
					  textBox.Text = "0";
					}
				}
			}
		}

		private void MapsManager_GeoFencingZoneEvent(object sender, GeoFenceZoneSelectedEventArgs e)
		{
			// BeginInvoke queues the update onto the form's thread and returns without waiting for
			// it.
			this.BeginInvoke(() =>
			{
				if (e.GeoFenceZoneType == GeoFenceZoneType.Circle)
				{
					// Each box is focused before it is filled, so moving focus to the next box
					// validates the previous one and its Validated handler stores the value. The
					// last box filled is validated only when focus later leaves it.
					this.circleCenterLongitudeTextBox.Focus();
					this.circleCenterLongitudeTextBox.Text = e.CircleCenter.Long.ToString(CultureInfo.CurrentCulture);
					this.circleCenterLatitudeTextBox.Focus();
					this.circleCenterLatitudeTextBox.Text = e.CircleCenter.Lat.ToString(CultureInfo.CurrentCulture);
					this.circleRadiusTextBox.Focus();
					this.circleRadiusTextBox.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(e.CircleRadius).ToString(CultureInfo.CurrentCulture);

					// Unchecking ends capture mode and detaches this handler, so each capture
					// fills the fields once.
					this.selectOnMapCheckBox.Checked = false;

					// Draws the captured zone without zooming, unlike the Show on map button.
					this.ShowOnMap(false);
				}
				else if (e.GeoFenceZoneType == GeoFenceZoneType.Square)
				{
					this.rectangleWestTextBox.Focus();
					this.rectangleWestTextBox.Text = e.RectangleTopLeft.Long.ToString(CultureInfo.CurrentCulture);
					this.rectangleNorthTextBox.Focus();
					this.rectangleNorthTextBox.Text = e.RectangleTopLeft.Lat.ToString(CultureInfo.CurrentCulture);
					this.rectangleEastTextBox.Focus();
					this.rectangleEastTextBox.Text = e.RectangleBottomRight.Long.ToString(CultureInfo.CurrentCulture);
					this.rectangleSouthTextBox.Focus();
					this.rectangleSouthTextBox.Text = e.RectangleBottomRight.Lat.ToString(CultureInfo.CurrentCulture);

					this.selectOnMapCheckBox.Checked = false;

					this.ShowOnMap(false);
				}
			});
		}

		private void showOnMapButton_Click(object sender, EventArgs e)
		{
			this.ShowOnMap(true);
		}

		private void GeoFenceForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Leaves capture mode and removes this form's shapes from the shared map whichever way
			// the form closes.
			this.ExitGeofenceSelectionMode();
			this.ClearGeofenceShanpesFromMap();
		}

		#region Static methods

		private static int GetGeoFenceDataSourceNameId(int geoFenceIndex)
		{
			// Example: index 0 gives 155 and index 19 gives 174.
			return geoFenceIndex + GeoFenceDataSourceNameIdBase;
		}

		private static void ParseGeoFenceConfiguration(byte geoFenceConfiguration, out int shapeType, out int priority, out int enterEvent, out int exitEvent)
		{
			// Reverses SetGeoFenceConfiguration: 21 (binary 010101) gives shape 1, priority (21 &
			// 14) >> 1 = 2, enter 1 and exit 0. Bits 6 and 7 are ignored.
			shapeType = geoFenceConfiguration & 0x01;
			priority = (geoFenceConfiguration & 0x0E) >> 1;
			enterEvent = (geoFenceConfiguration & 0x10) >> 4;
			exitEvent = (geoFenceConfiguration & 0x20) >> 5;
		}

		#endregion
	}
}
