/*
 * Edits the geofence settings in the configuration of one object, identified by objectId, held in
 * a DataSet that SessionData.Service returns, and sends that DataSet back on save. Each of ten
 * zones lives in ConfigurationValue rows keyed by status, configuration and parameter id: a packed
 * byte with shape, priority and enter/exit flags, and four coordinate values. A border-size
 * parameter is shared by all zones. Load fills the combo boxes, and then loadParameters shows the
 * selected zone; each control's Validated handler writes its value back into the matching row,
 * creating the row if it is missing. Zone notifications are EventConfiguration and EventTransport
 * rows tied to the zone's client data source, and the map is used both to draw zones and to
 * capture a new shape.
 */
namespace tavl.FM4Configuration.AT1000
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Data;
    using Telleza.Common;
    using DevExpress.XtraGrid.Columns;
    using Properties;
    using tavl.Mapping;
    using Jalterex.Mapping;
    using Jalterex.Windows.Forms;
    using System.Drawing;
    using AppConfig = tavl.AppConfig;

    /// <summary>
    /// The form keeps no copy of the zone in fields: every read and write recomputes its row filter
    /// from the current status, configuration and zone selections. Changing a combo box therefore
    /// changes which rows the next getter or setter touches.
    /// </summary>
    public class GeoFenceForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Id of the border-size parameter. There is one value per status and configuration, not
        /// one per zone.
        /// </summary>
        private const int GeoFenceFrameBorderSizeId = 601;
        /// <summary>
        /// Zone n (zero-based, as GeoFenceIndex gives it) owns ids 610 + 5n to 614 + 5n: the packed
        /// byte at the base, then X1, Y1, X2 and Y2 at deltas 1 to 4. Zone 2 uses 620 for its byte
        /// and 621–624 for its coordinates; zone 9, the last, ends at 659.
        /// </summary>
        private const int GeoFenceConfigurationIdBase = 610;
        private const int GeoFenceConfigurationIdIncrement = 5;
        private const int GeoFenceConfigurationX1IdDelta = 1;
        private const int GeoFenceConfigurationY1IdDelta = 2;
        private const int GeoFenceConfigurationX2IdDelta = 3;
        private const int GeoFenceConfigurationY2IdDelta = 4;
        /// <summary>
        /// Bounds both the zone combo's items (1 to 10) and the loop in showAllOnMapButton_Click.
        /// </summary>
        private const int GeoFenceConfigurationCount = 10;
        /// <summary>
        /// A zone's DataSource row has SourceNameId 155 + index, so index 0 maps to 155 and index 9
        /// to 164.
        /// </summary>
        private const int GeoFenceDataSourceNameIdBase = 155;

        private int objectId;
        /// <summary>
        /// Filled once by getConfiguration and owned by the form. saveButton_Click replaces its
        /// ConfigurationValue table with a filtered copy before sending it.
        /// </summary>
        private DataSet configurationDataSet;
        /// <summary>
        /// Source of the event grid, filtered to one EventConfigurationId by
        /// setEventTransportFilter.
        /// </summary>
        private DataView eventTransportView;
        /// <summary>
        /// Filtered by status and client data source; its first row, if any, is the selected zone's
        /// event configuration.
        /// </summary>
        private DataView eventConfigurationView;
        /// <summary>
        /// Unfiltered list of transports, used for the grid's combo column and for the address
        /// Regexp lookup.
        /// </summary>
        private DataView allEventTransportView;
        /// <summary>
        /// Stays false until initData finishes. SelectedIndexChanged handlers check it, so events
        /// raised while combos are being bound do not read or write rows too early.
        /// </summary>
        private bool initialized;
        /// <summary>
        /// Set when the STATUS table has any row with StatusId 1. It is only read when passed to
        /// the save call.
        /// </summary>
        private bool activeConfigurationPressent;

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
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox enterEventComboBox;
        private System.Windows.Forms.ComboBox exitEventComboBox;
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
        private System.Windows.Forms.DataGridView eventsDataGridView;
        private System.Windows.Forms.Label errorProviderFakeLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewComboBoxColumn eventColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn addressColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn messageColumn;

        /// <summary>
        /// Handles returned by the map's draw calls. clearGeofenceShanpesFromMap removes these
        /// shapes, and showAllOnMapButton_Click zooms over them.
        /// </summary>
        List<int> circles = new List<int>();
        List<int> rectangles = new List<int>();
        /// <summary>
        /// Pairs "0"–"7" to 0–7. Eight values fill exactly the three priority bits of the packed
        /// byte.
        /// </summary>
        readonly List<KeyValuePair<string, int>> priority = new List<KeyValuePair<string, int>>();

        public GeoFenceForm()
        {
            InitializeComponent();
            eventColumn.CellTemplate = new ValueComboBoxCell();

            // The designer label text goes through the units converter, so the label names the
            // unit that the radius box is read and written in.
            circleRadiusLabel.Text = new Jalterex.Globalization.DisplayUnitsConverter(
                AppConfig.Default.MeasurementSystem).FormatDistanceUnits(circleRadiusLabel.Text);

            for (int i = 0; i <= 7; ++i)
            {
                priority.Add(new KeyValuePair<string, int>(i.ToString(), i));
            }

            // DisplayMember and ValueMember are set before DataSource, so the binding uses them
            // from the start. SelectedValue then yields the int that priorityComboBox_Validated
            // passes to setPriority.
            priorityComboBox.DisplayMember = "Key";
            priorityComboBox.ValueMember = "Value";
            priorityComboBox.DataSource = priority;

            // NumericUpDown throws when Value is set outside Minimum..Maximum. The wide maximum
            // lets loadGeoFenceFrameBorderSize assign any stored integer up to Int32.MaxValue.
            borderWidthNumericUpDown.Maximum = Int32.MaxValue; 
        }

        /// <summary>
        /// Stores the id used by getConfiguration and by save, and appends the object number to the
        /// designer title once the parameterless constructor has built the controls.
        /// </summary>
        public GeoFenceForm(int objectId, string objectNumber)
            : this()
        {
            this.objectId = objectId;
            this.Text += " - " + objectNumber;
        }

        /// <summary>
        /// Only initData reads objectId, through getConfiguration at Load. Setting it later does
        /// not refetch data, but it does change which object the save call names.
        /// </summary>
        public int ObjectId
        {
            get
            {
                return objectId;
            }
            set
            {
                objectId = value;
            }
        }

        public ConfigurationStatus ConfigurationStatus
        {
            get
            {
                int currentStatusId = this.CurrentStatusId;
                // With no row selected, CurrentStatusId is -1, and the getter falls back to
                // ConfigurationStatus.Default instead of casting -1.
                return currentStatusId == -1 ? ConfigurationStatus.Default : (ConfigurationStatus)currentStatusId;
            }
            set
            {
                // The combo box value is the ConfigurationId, so the configuration row that has the
                // requested status is selected.
                if (this.configurationDataSet != null)
                {
                    DataRow[] rows = this.configurationDataSet.Tables["STATUS"].Select(string.Format(CultureInfo.InvariantCulture, "StatusId = {0}", (int)value));
                    if (rows.Length > 0)
                    {
                        this.configurationStatusComboBox.SelectedValue = rows[0]["ConfigurationId"];
                    }
                }
            }
        }
        /// <summary>
        /// Zero-based, so combo item 1 is index 0; -1 means nothing is selected, and loadParameters
        /// then shows nothing. Setting it raises geoFenceComboBox_SelectedIndexChanged, which
        /// reloads the zone once initialized.
        /// </summary>
        public int GeoFenceIndex
        {
            get
            {
                if (this.geoFenceComboBox != null)
                {
                    return this.geoFenceComboBox.SelectedIndex;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                this.geoFenceComboBox.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Used raw in getParameterRow's filter, so with no selection the filter asks for StatusId
        /// = -1.
        /// </summary>
        private int CurrentStatusId
        {
            get
            {
                DataRow current = this.CurrentConfigurationDataRow;
                return current != null ? Convert.ToInt32(current["StatusId"], NumberFormatInfo.InvariantInfo) : -1;
            }
        }

        private int CurrentConfigurationId
        {
            get
            {
                DataRow current = this.CurrentConfigurationDataRow;
                return current != null ? Convert.ToInt32(current["ConfigurationId"], NumberFormatInfo.InvariantInfo) : -1;
            }
        }

        /// <summary>
        /// The combo's SelectedValue is a ConfigurationId. Rows.Find works because getConfiguration
        /// made ConfigurationId the STATUS primary key, and Find returns null for an id that has no
        /// row.
        /// </summary>
        private DataRow CurrentConfigurationDataRow
        {
            get
            {
                DataRow dataRow = null;
                if (this.configurationStatusComboBox != null && this.configurationStatusComboBox.SelectedValue != null)
                {
                    Convert.ToInt32(this.configurationStatusComboBox.SelectedValue, NumberFormatInfo.InvariantInfo);
                    dataRow = this.configurationDataSet.Tables["STATUS"].Rows
                        .Find(this.configurationStatusComboBox.SelectedValue);
                }
                return dataRow;
            }
        }

        /// <summary>
        /// With the third zone selected (index 2) this is 610 + 2 × 5 = 620. With no zone selected
        /// the index is -1, giving 605, which lies below every zone's range.
        /// </summary>
        private int geoFenceConfigurationId
        {
            get { return GeoFenceConfigurationIdBase + this.GeoFenceIndex * GeoFenceConfigurationIdIncrement; }
        }

        /// <summary>
        /// For a circle, X1 and Y1 hold centre longitude and latitude and X2 the radius in metres.
        /// For a rectangle, X1/X2 hold west/east and Y1/Y2 hold south/north; loadParameters swaps
        /// the Y pair for display.
        /// </summary>
        private int geoFenceConfigurationX1Id
        {
            get { return this.geoFenceConfigurationId + GeoFenceConfigurationX1IdDelta; }
        }

        private int geoFenceConfigurationY1Id
        {
            get { return this.geoFenceConfigurationId + GeoFenceConfigurationY1IdDelta; }
        }

        private int geoFenceConfigurationX2Id
        {
            get { return this.geoFenceConfigurationId + GeoFenceConfigurationX2IdDelta; }
        }

        private int geoFenceConfigurationY2Id
        {
            get { return this.geoFenceConfigurationId + GeoFenceConfigurationY2IdDelta; }
        }

        private int geoFenceDataSourceNameId
        {
            get { return GeoFenceForm.getGeoFenceDataSourceNameId(this.GeoFenceIndex); }
        }

        /// <summary>
        /// The order matters: the dataset must exist before the status combo binds to it. The
        /// status selection must exist before the border size and parameters are filtered by it.
        /// The views built by initEventConfiguration must exist before loadParameters refreshes the
        /// grid. initialized is set last, so combo events raised during these steps change no data.
        /// </summary>
        private void initData()
        {
            this.getConfiguration(this.objectId);

            this.loadConfigurationStatuses();
            this.loadGeoFenceFrameBorderSize();
            this.loadGeoFenceIndexes();

            this.initEventConfiguration();

            this.loadParameters();

            this.initialized = true;
        }

        /// <summary>
        /// Builds the three views over the fetched tables and binds the grid. It must run after
        /// getConfiguration and before the first loadParameters.
        /// </summary>
        private void initEventConfiguration()
        {
            this.allEventTransportView = new DataView(this.configurationDataSet.Tables["AllEventTransport"]);
            this.eventColumn.DisplayMember = "TransportName";
            this.eventColumn.ValueMember = "TransportId";
            this.eventColumn.DataSource = this.allEventTransportView;

            this.eventConfigurationView = new DataView(this.configurationDataSet.Tables["EventConfiguration"]);

            // The handler is attached to the table, not the view, so it fires for edits to any
            // EventTransport row, including rows hidden by the current filter.
            this.configurationDataSet.Tables["EventTransport"].ColumnChanged += this.EventTransport_ColumnChanged;
            this.eventTransportView = new DataView(this.configurationDataSet.Tables["EventTransport"]);
            // Turned off before DataSource is set, so the grid shows only the three designer
            // columns, bound to TransportId, Address and Message.
            this.eventsDataGridView.AutoGenerateColumns = false;
            // Mono's grid mixes its own new row up with the list: entering it added the row twice,
            // or threw NullReferenceException in CancelEdit when the add made the zone's first
            // event configuration and so changed the filter; a row it added was shown twice once
            // kept, and a filter change added one. The list ends in an empty row of the table
            // instead (setEventTransportFilter).
            this.eventsDataGridView.AllowUserToAddRows = false;
            this.eventsDataGridView.DataSource = this.eventTransportView;
        }

        /// <summary>
        /// Fetches the object's whole configuration in one service call. The rest of the form
        /// expects a STATUS table, and the primary key that CurrentConfigurationDataRow's Rows.Find
        /// needs is set only when that table is present.
        /// </summary>
        private void getConfiguration(int objectId)
        {
            this.configurationDataSet = SessionData.Service.GetConfiguration3(objectId);
            if (this.configurationDataSet.Tables.Contains("STATUS"))
            {
                this.configurationDataSet.Tables["STATUS"].PrimaryKey = new DataColumn[]
                {
                    this.configurationDataSet.Tables["STATUS"].Columns["ConfigurationId"]

                };
            }
        }

        private ConfigurationStatus loadConfigurationStatuses()
        {
            // Lists the status rows sorted by name, leaving out StatusId 5 and 6, with
            // ConfigurationId as the value. Binding selects the first row and raises
            // configurationStatusComboBox_SelectedIndexChanged, which does nothing yet because
            // initialized is false.
            DataView dataView = new DataView(this.configurationDataSet.Tables["Status"])
            {
                Sort = "Name",
                RowFilter = string.Format("StatusId <> {0} AND StatusId <> {1}", 5, 6)
            };
            this.configurationStatusComboBox.ValueMember = "ConfigurationId";
            this.configurationStatusComboBox.DisplayMember = "Name";
            this.configurationStatusComboBox.DataSource = dataView;
            // Checks the whole table, not the filtered view, so a StatusId 1 row counts even if it
            // is not listed.
            if (dataView.Table.Select("StatusId = 1").Length > 0)
            {
                this.activeConfigurationPressent = true;
            }
            return this.configurationStatusComboBox.SelectedValue == null
                    ? ConfigurationStatus.Default
                    : (ConfigurationStatus)this.configurationStatusComboBox.SelectedValue;
        }

        /// <summary>
        /// The items are the boxed ints 1 to 10. Setting SelectedItem to 1 finds the equal boxed 1
        /// at index 0, so the first zone is selected and GeoFenceIndex becomes 0.
        /// </summary>
        private int loadGeoFenceIndexes()
        {
            for (int i = 1; i <= GeoFenceConfigurationCount; i++)
            {
                this.geoFenceComboBox.Items.Add(i);
            }
            this.geoFenceComboBox.SelectedItem = 1;
            return (int)this.geoFenceComboBox.SelectedItem;
        }

        /// <summary>
        /// Reads parameter 601 for the current status and configuration, using only the first
        /// matching row. NumberStyles.Integer accepts "3" but not "3.5", so a failed parse leaves
        /// 0; a missing row or DBNull also shows 0.
        /// </summary>
        private void loadGeoFenceFrameBorderSize()
        {
            DataView dataView = this.createGeoFenceFrameBorderValuesView();
            if (dataView.Count > 0 && dataView[0]["ParameterValue"] != DBNull.Value)
            {
                decimal value = 0;
                Decimal.TryParse(dataView[0]["ParameterValue"].ToString(),
                            NumberStyles.Integer,
                            NumberFormatInfo.InvariantInfo,
                            out value
                            );
                this.borderWidthNumericUpDown.Value = value;
            }
            else
            {
                this.borderWidthNumericUpDown.Value = 0;
            }
        }

        /// <summary>
        /// Writes the box's decimal in invariant form, for example 3 becomes "3", and adds the 601
        /// row if it does not exist yet.
        /// </summary>
        private void saveGeoFenceFrameBorderSize()
        {
            setParameterValue(GeoFenceFrameBorderSizeId, borderWidthNumericUpDown.Value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Unlike getParameterRow, the status part of this filter uses ConfigurationStatus, which
        /// turns a missing selection into the Default status rather than -1.
        /// </summary>
        private DataView createGeoFenceFrameBorderValuesView()
        {
            return new DataView(this.configurationDataSet.Tables["ConfigurationValue"])
            {
                RowFilter = string.Format(
                        CultureInfo.InvariantCulture,
                        "StatusId = {0} AND ConfigurationId = {1} AND ID = {2}",
                        (int)this.ConfigurationStatus,
                        this.CurrentConfigurationId,
                        GeoFenceFrameBorderSizeId)
            };
        }

        /// <summary>
        /// Returns "0" both for a missing row and for a DBNull value, so callers' parsers see zero
        /// instead of failing. A zone never saved therefore loads with shape 0, priority 0, no
        /// events and all coordinates 0.
        /// </summary>
        private string getParameterValue(int parameterId)
        {
            DataRow dataRow = this.getParameterRow(parameterId);
            if (dataRow != null && dataRow["ParameterValue"] != DBNull.Value)
            {
                return dataRow["ParameterValue"].ToString();
            }
            return "0";
        }

        /// <summary>
        /// Updates the row for the current status and configuration, creating it first when absent,
        /// and returns true only when a row was added. Values are stored as strings, so callers
        /// format numbers with InvariantCulture before passing them.
        /// </summary>
        private bool setParameterValue(int parameterId, string newValue)
        {
            bool result = false;
            DataRow dataRow = this.getParameterRow(parameterId);
            if (dataRow == null)
            {
                dataRow = this.addNewParameterRow(parameterId);
                result = true;
            }
            dataRow["ParameterValue"] = newValue;
            return result;
        }

        /// <summary>
        /// Each of these four setters reads the packed byte, replaces one field and writes the byte
        /// back, so the other three fields keep their stored values. The old value of the replaced
        /// field is read and ignored.
        /// </summary>
        private void setShapeType(int shapeType)
        {
            int currentShapeType;
            int priority;
            int enterEvent;
            int exitEvent;
            getCurrentGeoFenceConfiguration(out currentShapeType, out priority, out enterEvent, out exitEvent);
            setGeoFenceConfiguration(shapeType, priority, enterEvent, exitEvent);
        }

        /// <summary>
        /// The priority must stay within 0–7: the packing adds it shifted by one bit without
        /// masking, so 8 would land in the enter bit.
        /// </summary>
        private void setPriority(int priority)
        {
            int shapeType;
            int currentPriority;
            int enterEvent;
            int exitEvent;
            getCurrentGeoFenceConfiguration(out shapeType, out currentPriority, out enterEvent, out exitEvent);
            setGeoFenceConfiguration(shapeType, priority, enterEvent, exitEvent);
        }

        /// <summary>
        /// enterEvent is the combo's selected index, 0 or 1. A 1 makes setGeoFenceConfiguration
        /// ensure the zone has an event configuration row.
        /// </summary>
        private void setEnterEvent(int enterEvent)
        {
            int shapeType;
            int priority;
            int currentEnterEvent;
            int exitEvent;
            getCurrentGeoFenceConfiguration(out shapeType, out priority, out currentEnterEvent, out exitEvent);
            setGeoFenceConfiguration(shapeType, priority, enterEvent, exitEvent);
        }

        /// <summary>
        /// Same pattern as setEnterEvent, for bit 5.
        /// </summary>
        private void setExitEvent(int exitEvent)
        {
            int shapeType;
            int priority;
            int enterEvent;
            int currentExitEvent;
            getCurrentGeoFenceConfiguration(out shapeType, out priority, out enterEvent, out currentExitEvent);
            setGeoFenceConfiguration(shapeType, priority, enterEvent, exitEvent);
        }

        private void setGeoFenceConfiguration(int shapeType, int priority, int enterEvent, int exitEvent)
        {
            // Fields are added, not OR-ed, so each must fit its bits: shape 0–1, priority 0–7,
            // events 0–1. For example, shape 1, priority 5, enter 1, exit 0 gives 1 + 10 + 16 + 0
            // = 27, stored as "27".
            byte geoFenceConfiguration = 0;
            geoFenceConfiguration += (byte)shapeType;
            geoFenceConfiguration += (byte)(priority << 1);
            geoFenceConfiguration += (byte)(enterEvent << 4);
            geoFenceConfiguration += (byte)(exitEvent << 5);
            this.setParameterValue(this.geoFenceConfigurationId, geoFenceConfiguration.ToString(CultureInfo.InvariantCulture));
            // Turning either event on creates the zone's EventConfiguration row when the zone has
            // a client data source. The id it returns is not needed here.
            if (enterEvent == 1 || exitEvent == 1)
            {
                getEventConfigurationId();
            }
        }

        /// <summary>
        /// Byte.TryParse leaves 0 on a non-number or on a value outside 0–255. An unreadable stored
        /// byte therefore decodes as all four fields 0.
        /// </summary>
        private void getCurrentGeoFenceConfiguration(out int shapeType, out int priority, out int enterEvent, out int exitEvent)
        {
            string s = this.getParameterValue(this.geoFenceConfigurationId);
            byte geoFenceConfiguration;
            Byte.TryParse(s, out geoFenceConfiguration);
            parseGeoFenceConfiguration(geoFenceConfiguration, out shapeType, out priority, out enterEvent, out exitEvent);
        }

        private static void parseGeoFenceConfiguration(byte
            geoFenceConfiguration,
            out int shapeType,
            out int priority,
            out int enterEvent,
            out int exitEvent
            )
        {
            // This is the inverse of the packing. 27 (binary 00011011) gives shape 27 & 1 = 1,
            // priority (27 & 0xE) >> 1 = 5, enter (27 & 0x10) >> 4 = 1 and exit (27 & 0x20) >> 5 =
            // 0. Bits 6 and 7 are ignored.
            shapeType = (geoFenceConfiguration & 0x1);
            priority = (geoFenceConfiguration & 0xE) >> 1;
            enterEvent = (geoFenceConfiguration & 0x10) >> 4;
            exitEvent = (geoFenceConfiguration & 0x20) >> 5;
        }

        /// <summary>
        /// Builds a fresh filtered view on every call and returns the first matching row. If two
        /// rows share one id, only the first is ever read or written. It returns null before the
        /// dataset is loaded and whenever nothing matches.
        /// </summary>
        private DataRow getParameterRow(int parameterId)
        {
            if (this.configurationDataSet == null)
            {
                return null;
            }

            string rowFilterFormat = string.Format(
                    CultureInfo.InvariantCulture,
                    @"StatusId = {0} AND ConfigurationId = {1}",
                    this.CurrentStatusId,
                    this.CurrentConfigurationId
                    );
            var parameterIdFilterFormat = " AND ID = {0}";

            DataView dataView = new DataView(this.configurationDataSet.Tables["ConfigurationValue"]);
            dataView.RowFilter = rowFilterFormat + string.Format(
                    CultureInfo.InvariantCulture,
                    parameterIdFilterFormat,
                    parameterId);

            if (dataView.Count > 0)
            {
                return dataView[0].Row;
            }
            return null;
        }

        /// <summary>
        /// Fills both ID, which the filters match on, and ParameterId with the same id. The status
        /// comes from ConfigurationStatus, so with nothing selected the row gets the Default
        /// status's number. Rows.Add attaches the row at once, so the next getParameterRow finds
        /// it.
        /// </summary>
        private DataRow addNewParameterRow(int parameterId)
        {
            DataRow dataRow = this.configurationDataSet.Tables["ConfigurationValue"].NewRow();
            dataRow["StatusId"] = (int)this.ConfigurationStatus;
            dataRow["ID"] = parameterId;
            dataRow["ParameterId"] = parameterId;
            dataRow["ConfigurationId"] = this.CurrentConfigurationId;
            this.configurationDataSet.Tables["ConfigurationValue"].Rows.Add(dataRow);
            return dataRow;
        }

        /// <summary>
        /// Pushes the selected zone's stored values into the controls, picks the visible coordinate
        /// panel, refreshes the event grid and sets whether editing is enabled. Setting
        /// shapeComboBox.SelectedIndex to a different index raises
        /// shapeComboBox_SelectedIndexChanged, which writes the same shape back and runs this
        /// method again before it continues. If the zone had no byte row yet, that write adds one
        /// holding the value just read.
        /// </summary>
        private void loadParameters()
        {
            if (this.GeoFenceIndex == -1)
            {
                return;
            }

            int shapeType, priority, enterEvent, exitEvent;

            getCurrentGeoFenceConfiguration(out shapeType, out priority, out enterEvent, out exitEvent);

            // These clamps fall back to index 0. Parsing always yields shape and events of 0–1 and
            // a priority of 0–7, so the fallbacks only apply if a combo holds fewer items than
            // that.
            if (0 <= shapeType && shapeType < shapeComboBox.Items.Count)
            {
                this.shapeComboBox.SelectedIndex = shapeType;
            }
            else
            {
                this.shapeComboBox.SelectedIndex = 0;
            }

            if (0 <= priority && priority < priorityComboBox.Items.Count)
            {
                this.priorityComboBox.SelectedIndex = priority;
            }
            else
            {
                this.priorityComboBox.SelectedIndex = 0;
            }

            if (0 <= enterEvent && enterEvent < enterEventComboBox.Items.Count)
            {
                this.enterEventComboBox.SelectedIndex = enterEvent;
            }
            else
            {
                this.enterEventComboBox.SelectedIndex = 0;
            }

            if (0 <= exitEvent && exitEvent < exitEventComboBox.Items.Count)
            {
                this.exitEventComboBox.SelectedIndex = exitEvent;
            }
            else
            {
                this.exitEventComboBox.SelectedIndex = 0;
            }

            // TryParse leaves 0 when the stored string is not a number, matching the "0" that
            // getParameterValue returns for missing rows.
            double x1, y1, x2, y2;

            double.TryParse(this.getParameterValue(this.geoFenceConfigurationX1Id)
                , NumberStyles.Float
                , CultureInfo.InvariantCulture
                , out x1);

            double.TryParse(this.getParameterValue(this.geoFenceConfigurationY1Id)
                            , NumberStyles.Float
                            , CultureInfo.InvariantCulture
                            , out y1);

            double.TryParse(this.getParameterValue(this.geoFenceConfigurationX2Id)
                            , NumberStyles.Float
                            , CultureInfo.InvariantCulture
                            , out x2);

            double.TryParse(this.getParameterValue(this.geoFenceConfigurationY2Id)
                            , NumberStyles.Float
                            , CultureInfo.InvariantCulture
                            , out y2);

            if (this.shapeComboBox.SelectedIndex == 0)
            {
                // Values are shown in CurrentCulture but stored in InvariantCulture. X2 is stored
                // in metres, so dividing by 1000 gives kilometres for the converter; a stored 1500
                // shows as 1.5 when the display unit is kilometres.
                this.circleCenterLongitudeTextBox.Text = x1.ToString(CultureInfo.CurrentCulture);
                this.circleCenterLatitudeTextBox.Text = y1.ToString(CultureInfo.CurrentCulture);
                this.circleRadiusTextBox.Text = new Jalterex.Globalization.DisplayUnitsConverter(
                    AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(x2/1000).ToString(CultureInfo.CurrentCulture);

                this.rectangleTableLayoutPanel.Visible = false;
                this.circleTableLayoutPanel.Visible = true;
            }
            else
            {
                //  cordinates are always sent South-North,East-West
                //  but UI accepts NorthSouth,West-East
                //  so we need to swap
                double temp = y1;
                y1 = y2;
                y2 = temp;

                // After the swap, stored Y2 appears as North and stored Y1 as South: stored Y1 =
                // 54 and Y2 = 55 show as North 55, South 54. The North/South Validated handlers
                // swap the values back when storing.
                this.rectangleWestTextBox.Text = x1.ToString(CultureInfo.CurrentCulture);
                this.rectangleNorthTextBox.Text = y1.ToString(CultureInfo.CurrentCulture);
                this.rectangleEastTextBox.Text = x2.ToString(CultureInfo.CurrentCulture);
                this.rectangleSouthTextBox.Text = y2.ToString(CultureInfo.CurrentCulture);

                this.circleTableLayoutPanel.Visible = false;
                this.rectangleTableLayoutPanel.Visible = true;
            }

            // Runs after the panels are set and before enableEditing. It also disables the grid
            // when the zone has no client data source.
            this.setEventTransportFilter();

            // Editing needs a DataSource row with a client data source for this zone. A
            // NOTCONFIGURED table in the dataset turns editing off for every zone.
            if (this.getGeoFenceClientDataSourceId(this.GeoFenceIndex) != -1)
            {
                this.enableEditing(true);
            }
            else
            {
                this.enableEditing(false);
            }

            if (this.configurationDataSet != null && this.configurationDataSet.Tables.Contains("NOTCONFIGURED"))
            {
                this.enableEditing(false);
            }
        }

        /// <summary>
        /// Points eventConfigurationView at this zone's event configuration and the grid at that
        /// configuration's notification rows; getEventConfigurationId relies on the filter set
        /// here. With no client data source, eventConfigurationView keeps its previous filter, and
        /// only the grid filter changes.
        /// </summary>
        private void setEventTransportFilter()
        {
            int clientDataSourceId = this.getGeoFenceClientDataSourceId(this.GeoFenceIndex);
            // With no event configuration found, the filter uses the id getEventConfigurationId
            // will give the one it creates, which no row has yet.
            int eventConfigurationId = this.newEventConfigurationId();
            if (clientDataSourceId != -1)
            {
                this.eventConfigurationView.RowFilter = string.Format(
                        CultureInfo.InvariantCulture,
                        "StatusId = {0} AND ClientDataSourceId = {1}",
                        (int)this.ConfigurationStatus,
                        clientDataSourceId
                        );

                if (this.eventConfigurationView.Count > 0)
                {
                    eventConfigurationId = (int)this.eventConfigurationView[0]["EventConfigurationId"];
                }

                this.eventsDataGridView.Enabled = true;
            }
            else
            {
                this.eventsDataGridView.Enabled = false;
            }
            // With no configuration found, the table ids decide the filter: if the table holds ids
            // 3 and 7, the grid filter is EventConfigurationId = 8, which shows only rows already
            // given that id.
            this.eventTransportView.RowFilter = string.Format(
                    CultureInfo.InvariantCulture,
                    "EventConfigurationId = {0}",
                    eventConfigurationId);
            // A zone that can have events lists an empty last row, to be typed into.
            int count = this.eventTransportView.Count;
            // A blank row is added only when the last visible row is not already blank, so
            // repeated calls (each reload, each getEventConfigurationId) keep a single blank row
            // per id. The blank row is a real table row, and saveButton_Click deletes blank rows
            // before sending.
            if (clientDataSourceId != -1 && (count == 0 || !isEmptyEventRow(this.eventTransportView[count - 1].Row)))
            {
                DataRow row = this.eventTransportView.Table.NewRow();
                row["EventConfigurationId"] = eventConfigurationId;
                this.eventTransportView.Table.Rows.Add(row);
            }
        }

        /// <summary>
        /// Convert.ToString turns DBNull into "", so a row counts as blank when TransportId is null
        /// and both Address and Message are null or empty.
        /// </summary>
        private static bool isEmptyEventRow(DataRow row)
        {
            return row.IsNull("TransportId") && Convert.ToString(row["Address"], CultureInfo.InvariantCulture).Length == 0
                && Convert.ToString(row["Message"], CultureInfo.InvariantCulture).Length == 0;
        }

        private void GeoFenceForm_Load(object sender, EventArgs e)
        {
            // Returns early in the designer, so no service call is made there.
            if (this.DesignMode)
            {
                return;
            }

            // Selecting index 0 before initData means the shape event fires while initialized is
            // still false, so it changes no data.
            this.shapeComboBox.SelectedIndex = 0;
            this.initData();
        }

        private bool ValidateControls()
        {
            bool validated;

            // Only the visible shape's boxes are checked. && stops at the first box whose
            // Validate() returns false, leaving the later boxes unchecked.
            if (this.shapeComboBox.SelectedIndex == 0)
            {
                //  controls for radius
                validated = this.circleCenterLongitudeTextBox.Validate() &&
                            this.circleCenterLatitudeTextBox.Validate() &&
                            this.circleRadiusTextBox.Validate();
            }
            else
            {
                //  controls for rectangle
                validated = this.rectangleWestTextBox.Validate() &&
                            this.rectangleNorthTextBox.Validate() &&
                            this.rectangleEastTextBox.Validate() &&
                            this.rectangleSouthTextBox.Validate();
            }

            return validated;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            //  validate all active input controls
            if (!this.ValidateControls())
            {
                return;
            }

            // Yes saves and closes, and No closes without saving. Cancel keeps the form open, with
            // the edits still held in the dataset.
            DialogResult dlgResult = RtlAwareMessageBox.Show(
                    this,
                    string.Format(
                            CultureInfo.CurrentCulture,
                            Properties.Resources.ConfigurationWillBeSavedAsNewConfigurationFormat,
                            ((DataRowView)this.configurationStatusComboBox.SelectedItem)["Name"],
                            Environment.NewLine),
                    Properties.Resources.ConfirmConfigurationSaving,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2);

            if (dlgResult == DialogResult.Yes)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Keeps only the ConfigurationValue rows of the selected configuration by
                    // replacing the table with a filtered copy. The old table is removed first
                    // because a DataSet rejects two tables with the same name. DataView.ToTable()
                    // names the copy after its source, so Tables["ConfigurationValue"] still finds
                    // it.
                    DataView dv = new DataView(this.configurationDataSet.Tables["ConfigurationValue"]);
                    dv.RowFilter = string.Format(CultureInfo.InvariantCulture, "ConfigurationId = {0}", this.CurrentConfigurationId);

                    this.configurationDataSet.Tables.Remove("ConfigurationValue");
                    this.configurationDataSet.Tables.Add(dv.ToTable());

                    // Read before AcceptChanges, after which Mono's status box has no selected value.
                    int statusId = (int)this.ConfigurationStatus;
                    this.configurationDataSet.AcceptChanges();
                    // The event rows left empty (the lists' last ones, one of them added again as
                    // AcceptChanges reloads the zone under Mono) are not saved.
                    DataTable eventTransport = this.configurationDataSet.Tables["EventTransport"];
                    // Each blank row is deleted, and the AcceptChanges that follows removes the
                    // deleted rows from the table outright, so they do not reach the service.
                    foreach (DataRow row in Array.FindAll(eventTransport.Select(), isEmptyEventRow))
                    {
                        row.Delete();
                    }
                    eventTransport.AcceptChanges();
                    // Sends the whole dataset, including EventConfiguration and EventTransport,
                    // with the status read above and the flag set by loadConfigurationStatuses.
                    SessionData.Service.SaveFm4Configuration(
                                this.objectId,
                                this.configurationDataSet,
                                statusId,
                                this.activeConfigurationPressent,
                                0);

                    // The form closes only after the call returns. If the call throws, the finally
                    // block still restores the cursor and the form stays open.
                    this.Close();
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
            else if (dlgResult == DialogResult.No)
            {
                this.Close();
            }
        }

        private void selectOnMapCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The form is subscribed to capture events only while the box is checked. Unchecking
            // it — by the user, by exitGeofenceSelectionMode or after a capture — leaves capture
            // mode and unsubscribes. The capture shape follows the shape combo at the moment of
            // checking, and any later shape change unchecks the box first.
            if (this.selectOnMapCheckBox.Checked)
            {
                MapsManager.Default.GeoFencingZoneEvent += this.MapsManager_GeoFencingZoneEvent;

                if (this.shapeComboBox.SelectedIndex == 0)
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
                MapsManager.Default.GeoFencingZoneEvent -= this.MapsManager_GeoFencingZoneEvent;
            }
        }

        /// <summary>
        /// A different status or configuration selects a different set of ConfigurationValue rows,
        /// so both the shared border size and the zone are reloaded.
        /// </summary>
        private void configurationStatusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.exitGeofenceSelectionMode();
            if (this.initialized)
            {
                this.loadGeoFenceFrameBorderSize();
                this.loadParameters();
            }
        }

        /// <summary>
        /// Border size is shared by all zones, so a zone change reloads only the zone's own
        /// parameters.
        /// </summary>
        private void geoFenceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.exitGeofenceSelectionMode();
            if (this.initialized)
            {
                this.loadParameters();
            }
        }

        /// <summary>
        /// The shape bit is written first, so loadParameters reads back the new shape and shows the
        /// matching panel. The four stored coordinates are kept, so switching shape reinterprets
        /// the same numbers.
        /// </summary>
        private void shapeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.exitGeofenceSelectionMode();
            if (this.initialized)
            {
                this.setShapeType(this.shapeComboBox.SelectedIndex);
                this.loadParameters();
            }
        }

        /// <summary>
        /// Draws every zone of the selected configuration without zooming, then zooms once over all
        /// of them. Rows are filtered by ConfigurationId only, not by status, and a zone is skipped
        /// when its byte, X1, Y1 or X2 row is missing or null.
        /// </summary>
        private void showAllOnMapButton_Click(object sender, EventArgs e)
        {
            this.clearGeofenceShanpesFromMap();

            DataView dataView = new DataView(this.configurationDataSet.Tables["ConfigurationValue"]);
            dataView.RowFilter = string.Format(CultureInfo.InvariantCulture,
                                               "ConfigurationId = {0}",
                                               this.CurrentConfigurationId);
            string rowFilter = dataView.RowFilter;

            int newGeoFenceConfigurationId;
            int shapeType, priority, enterEvent, exitEvent;
            double fenceStartX, fenceStartY, fenceEndX, fenceEndY;

            for (int i = 0; i < GeoFenceConfigurationCount; i++)
            {
                // For i = 3 this is 610 + 3 × 5 = 625, and the coordinate rows are 626–629.
                newGeoFenceConfigurationId = GeoFenceConfigurationIdBase + i * GeoFenceConfigurationIdIncrement;
                dataView.RowFilter = rowFilter + " AND ID = " + newGeoFenceConfigurationId;

                if (dataView.Count == 0 || dataView[0]["ParameterValue"] == DBNull.Value)
                {
                    continue;
                }

                parseGeoFenceConfiguration(byte.Parse(
                                                dataView[0]["ParameterValue"].ToString(),
                                                CultureInfo.InvariantCulture),
                                            out shapeType,
                                            out priority,
                                            out enterEvent,
                                            out exitEvent
                                            );

                dataView.RowFilter = rowFilter + " AND ID = " + (newGeoFenceConfigurationId + GeoFenceConfigurationX1IdDelta);

                if (dataView.Count == 0 || dataView[0]["ParameterValue"] == DBNull.Value)
                {
                    continue;
                }

                fenceStartX = double.Parse(dataView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

                dataView.RowFilter = rowFilter + " AND ID = " + (newGeoFenceConfigurationId + GeoFenceConfigurationY1IdDelta);

                if (dataView.Count == 0 || dataView[0]["ParameterValue"] == DBNull.Value)
                {
                    continue;
                }

                fenceStartY = double.Parse(dataView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

                dataView.RowFilter = rowFilter + " AND ID = " + (newGeoFenceConfigurationId + GeoFenceConfigurationX2IdDelta);

                if (dataView.Count == 0 || dataView[0]["ParameterValue"] == DBNull.Value)
                {
                    continue;
                }

                fenceEndX = double.Parse(dataView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);

                // The Y2 filter is set before the shape test, but only the rectangle branch reads
                // it.
                dataView.RowFilter = rowFilter + " AND ID = " + (newGeoFenceConfigurationId + GeoFenceConfigurationY2IdDelta);

                if (shapeType == 0)
                {
                    // A value of exactly 0 counts as unset, so a zone with its centre or an edge
                    // at 0 is not drawn. The radius is turned from metres into kilometres for
                    // DrawCircle, so 1500 becomes 1.5.
                    if (fenceStartX != 0 && fenceStartY != 0 && fenceEndX != 0)
                    {
                        fenceEndX = fenceEndX / 1000d;
                        this.circles.Add(MapsManager.Default.DrawCircle(fenceStartX, fenceStartY, fenceEndX, false));
                    }
                }
                else if (dataView.Count != 0 && dataView[0]["ParameterValue"] != DBNull.Value)
                {
                    fenceEndY = double.Parse(dataView[0]["ParameterValue"].ToString(), CultureInfo.InvariantCulture);
                    if (fenceStartX != 0 && fenceStartY != 0 && fenceEndX != 0 && fenceEndY != 0)
                    {
                        this.rectangles.Add(MapsManager.Default.DrawRectangle(fenceStartX, fenceStartY, fenceEndX, fenceEndY, false));
                    }
                }
            }

            MapsManager.Default.ZoomToZones(
                this.circles,
                this.rectangles,
                new List<int>());
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Removes the drawn shapes; FormClosing clears them again and finds the lists empty.
            // This button has CausesValidation off, so an invalid focused box does not block
            // closing. Nothing is sent to the service.
            this.clearGeofenceShanpesFromMap();
            this.Close();
        }

        private void profileComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same reload as a status change: border size, then zone parameters.
            this.exitGeofenceSelectionMode();
            if (this.initialized)
            {
                this.loadGeoFenceFrameBorderSize();
                this.loadParameters();
            }
        }

        private void borderWidthNumericUpDown_Validated(object sender, EventArgs e)
        {
            // Writes to parameter 601 of the current status and configuration when focus leaves
            // the box.
            this.saveGeoFenceFrameBorderSize();
        }

        private void priorityComboBox_Validated(object sender, EventArgs e)
        {
            // SelectedValue is the pair's int Value, equal to the number shown.
            int selectedValue = Convert.ToInt32(this.priorityComboBox.SelectedValue, NumberFormatInfo.InvariantInfo);
            setPriority(selectedValue);
        }

        private void enterEventComboBox_Validated(object sender, EventArgs e)
        {
            // The two items of each event combo stand for 0 and 1, so the selected index is the
            // bit that gets stored.
            this.setEnterEvent(this.enterEventComboBox.SelectedIndex);
        }

        private void exitEventComboBox_Validated(object sender, EventArgs e)
        {
            this.setExitEvent(this.exitEventComboBox.SelectedIndex);
        }

        private void circleCenterLongitudeTextBox_Validated(object sender, EventArgs e)
        {
            // Validating has already accepted the text, or replaced empty text with "0", so
            // double.Parse in CurrentCulture succeeds. Re-formatting in InvariantCulture turns
            // "12,5" under a comma culture into "12.5".
            this.setParameterValue(
                this.geoFenceConfigurationX1Id,
                double.Parse(this.circleCenterLongitudeTextBox.Text, CultureInfo.CurrentCulture)
                    .ToString(CultureInfo.InvariantCulture));
        }

        private void circleCenterLatitudeTextBox_Validated(object sender, EventArgs e)
        {
            this.setParameterValue(
                this.geoFenceConfigurationY1Id,
                double.Parse(this.circleCenterLatitudeTextBox.Text, CultureInfo.CurrentCulture)
                    .ToString(CultureInfo.InvariantCulture));
        }

        private void circleRadiusTextBox_Validated(object sender, EventArgs e)
        {
            // Converts display units to kilometres, multiplies by 1000 and rounds to whole metres.
            // Math.Round rounds halves to even, so a kilometre value of 1.2345 gives 1234.5 and is
            // stored as 1234.
            this.setParameterValue(
                this.geoFenceConfigurationX2Id,
                (Math.Round(
                    new Jalterex.Globalization.DisplayUnitsConverter(
                        AppConfig.Default.MeasurementSystem).KmFromDisplayUnits(
                            double.Parse(this.circleRadiusTextBox.Text, CultureInfo.CurrentCulture)) * 1000d).
                    ToString(CultureInfo.InvariantCulture)));
        }

        private void rectangleEastTextBox_Validated(object sender, EventArgs e)
        {
            // East shares the X2 id that a circle uses for its radius.
            this.setParameterValue(
                this.geoFenceConfigurationX2Id,
                double.Parse(this.rectangleEastTextBox.Text, CultureInfo.CurrentCulture)
                    .ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Either latitude box rewrites both Y values, because they are stored swapped relative to
        /// the boxes: North 55 and South 54 store Y1 = 54 and Y2 = 55. A box whose text fails to
        /// parse contributes 0.
        /// </summary>
        private void rectangleNorthTextBox_Validated(object sender, EventArgs e)
        {
            double north;
            double.TryParse(this.rectangleNorthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out north);

            double south;
            double.TryParse(this.rectangleSouthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out south);

            double temp = north;
            north = south;
            south = temp;

            this.setParameterValue(
                this.geoFenceConfigurationY1Id,
                north.ToString(CultureInfo.InvariantCulture));

            this.setParameterValue(
                this.geoFenceConfigurationY2Id,
                south.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Same write as the North handler, so the pair stays consistent whichever box is edited
        /// last.
        /// </summary>
        private void rectangleSouthTextBox_Validated(object sender, EventArgs e)
        {
            double north;
            double.TryParse(this.rectangleNorthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out north);

            double south;
            double.TryParse(this.rectangleSouthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out south);

            double temp = north;
            north = south;
            south = temp;

            this.setParameterValue(
                this.geoFenceConfigurationY1Id,
                north.ToString(CultureInfo.InvariantCulture));

            this.setParameterValue(
                this.geoFenceConfigurationY2Id,
                south.ToString(CultureInfo.InvariantCulture));
        }

        private void rectangleWestTextBox_Validated(object sender, EventArgs e)
        {
            this.setParameterValue(
                this.geoFenceConfigurationX1Id,
                double.Parse(this.rectangleWestTextBox.Text, CultureInfo.CurrentCulture)
                    .ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Cancelling keeps focus in the box and skips its Validated handler, so nothing is stored
        /// until the text is valid. The range is -180 to 180 inclusive: 180 passes and 180.5 is
        /// rejected. Empty or whitespace text becomes "0", which Validated then stores.
        /// </summary>
        private void longitudeTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                double value;
                if (double.TryParse(
                        textBox.Text,
                        NumberStyles.Float,
                        CultureInfo.CurrentCulture,
                        out value))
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
                else if (!string.IsNullOrEmpty(textBox.Text.Trim()))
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

        /// <summary>
        /// Same rules as longitude, with a range of -90 to 90 inclusive: -90 passes and -90.1 is
        /// rejected.
        /// </summary>
        private void latitudeTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                double value;
                if (double.TryParse(
                        textBox.Text,
                        NumberStyles.Float,
                        CultureInfo.CurrentCulture,
                        out value))
                {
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
                else if (!string.IsNullOrEmpty(textBox.Text.Trim()))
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

        /// <summary>
        /// With min 0 and max Double.MaxValue, a negative number is the only out-of-range value
        /// this check can meet; the message names both bounds.
        /// </summary>
        private void circleRadiusTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                double value;
                double min = 0;
                double max = Double.MaxValue;
                if (double.TryParse(
                        textBox.Text,
                        NumberStyles.Float,
                        CultureInfo.CurrentCulture,
                        out value))
                {
                    if (value < min || value > max)
                    {
                        this.errorProvider.SetError(textBox, string.Format(
                            CultureInfo.CurrentCulture,
                            Resources.InvalidValueMustBeBetweenFormat,
                            min,
                            max));
                        this.errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
                        e.Cancel = true;
                    }
                    else
                    {
                        this.errorProvider.SetError(textBox, string.Empty);
                    }
                }
                else if (!string.IsNullOrEmpty(textBox.Text.Trim()))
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

        private void MapsManager_GeoFencingZoneEvent(object sender, GeoFenceZoneSelectedEventArgs e)
        {
            // Control updates run in an action queued through ControlExtensions.BeginInvoke, not
            // directly inside the map's event.
            ControlExtensions.BeginInvoke(this, new Action(() =>
            {
                if (e.GeoFenceZoneType == GeoFenceZoneType.Circle)
                {
                    // Focusing each box in turn moves focus off the previous one, which runs that
                    // box's Validating and Validated handlers and so stores its new text. The last
                    // box filled is stored when focus next leaves it.
                    this.circleCenterLongitudeTextBox.Focus();
                    this.circleCenterLongitudeTextBox.Text = e.CircleCenter.Long.ToString(CultureInfo.CurrentCulture);

                    this.circleCenterLatitudeTextBox.Focus();
                    this.circleCenterLatitudeTextBox.Text = e.CircleCenter.Lat.ToString(CultureInfo.CurrentCulture);

                    this.circleRadiusTextBox.Focus();
                    // The captured radius arrives in kilometres and is converted to display units,
                    // matching what circleRadiusTextBox_Validated expects.
                    this.circleRadiusTextBox.Text = new Jalterex.Globalization.DisplayUnitsConverter(
                        AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(e.CircleRadius).ToString(CultureInfo.CurrentCulture);

                    // Unchecking leaves capture mode and unsubscribes, so one capture fills the
                    // boxes only once. showOnMap then draws the captured shape without zooming.
                    this.selectOnMapCheckBox.Checked = false;

                    this.showOnMap(false);
                }
                else if (e.GeoFenceZoneType == GeoFenceZoneType.Square)
                {
                    // Top-left gives west and north, and bottom-right gives east and south,
                    // through the same focus chain as the circle.
                    this.rectangleWestTextBox.Focus();
                    this.rectangleWestTextBox.Text = e.RectangleTopLeft.Long.ToString(CultureInfo.CurrentCulture);
                    this.rectangleNorthTextBox.Focus();
                    this.rectangleNorthTextBox.Text = e.RectangleTopLeft.Lat.ToString(CultureInfo.CurrentCulture);

                    this.rectangleEastTextBox.Focus();
                    this.rectangleEastTextBox.Text = e.RectangleBottomRight.Long.ToString(CultureInfo.CurrentCulture);
                    this.rectangleSouthTextBox.Focus();
                    this.rectangleSouthTextBox.Text = e.RectangleBottomRight.Lat.ToString(CultureInfo.CurrentCulture);

                    this.selectOnMapCheckBox.Checked = false;

                    this.showOnMap(false);
                }
            }));
        }

        private void exitGeofenceSelectionMode()
        {
            // Unchecking raises selectOnMapCheckBox_CheckedChanged, which leaves capture mode and
            // unsubscribes.
            if (this.selectOnMapCheckBox.Checked)
            {
                this.selectOnMapCheckBox.Checked = false;
            }
        }

        private void showOnMapButton_Click(object sender, EventArgs e)
        {
            this.showOnMap(true);
        }

        /// <summary>
        /// Draws only the zone currently in the boxes, after removing every drawn shape. The radius
        /// goes to DrawCircle in kilometres, without the metre step used for storage. A 0 in any
        /// value skips drawing.
        /// </summary>
        private void showOnMap(bool zoom)
        {
            this.clearGeofenceShanpesFromMap();
            double x1, y1, x2,y2;
            if (this.shapeComboBox.SelectedIndex == 0)
            {
                x1 = double.Parse(this.circleCenterLongitudeTextBox.Text, CultureInfo.CurrentCulture);
                y1 = double.Parse(this.circleCenterLatitudeTextBox.Text, CultureInfo.CurrentCulture);
                x2 = new Jalterex.Globalization.DisplayUnitsConverter(
                    AppConfig.Default.MeasurementSystem).KmFromDisplayUnits(
                        double.Parse(this.circleRadiusTextBox.Text, CultureInfo.CurrentCulture));

                if (x1 != 0 && y1 != 0 && x2 != 0)
                {
                    this.circles.Add(MapsManager.Default.DrawCircle(x1, y1, x2, zoom));
                }
            }
            else
            {
                x1 = double.Parse(this.rectangleWestTextBox.Text, CultureInfo.CurrentCulture);
                y1 = double.Parse(this.rectangleNorthTextBox.Text, CultureInfo.CurrentCulture);
                x2 = double.Parse(this.rectangleEastTextBox.Text, CultureInfo.CurrentCulture);
                y2 = double.Parse(this.rectangleSouthTextBox.Text, CultureInfo.CurrentCulture);

                if (x1 != 0 && y1 != 0 && x2 != 0 && y2 != 0)
                {
                    this.rectangles.Add(MapsManager.Default.DrawRectangle(x1, y1, x2, y2, zoom));
                }
            }
        }

        /// <summary>
        /// Removes each drawn shape by its handle and empties both lists, so a later clear has
        /// nothing left to remove.
        /// </summary>
        private void clearGeofenceShanpesFromMap()
        {
            foreach (int index in circles)
            {
                MapsManager.Default.ClearCircle(index);
            }
            this.circles.Clear();
            foreach (int index in rectangles)
            {
                MapsManager.Default.ClearRectangle(index);
            }
            this.rectangles.Clear();
        }

        private void GeoFenceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Leaving capture mode here unsubscribes the form from the map's capture event before
            // it closes.
            this.exitGeofenceSelectionMode();
            this.clearGeofenceShanpesFromMap();
        }

        /// <summary>
        /// For index 4 this looks up SourceNameId 159. It returns -1 when no row matches or when
        /// the row's ClientDataSourceId is DBNull.
        /// </summary>
        private int getGeoFenceClientDataSourceId(int geoFenceIndex)
        {
            int geofenceDataSourceNumberId = GeoFenceForm.getGeoFenceDataSourceNameId(geoFenceIndex);

            DataRow[] dataRows = this.configurationDataSet.Tables["DataSource"].Select(string.Format(
                CultureInfo.InvariantCulture,
                "SourceNameId = {0}",
                geofenceDataSourceNumberId));
            if (dataRows.Length > 0)
            {
                if (dataRows[0]["ClientDataSourceId"] is DBNull)
                {
                    return -1;
                }
                return (int)dataRows[0]["ClientDataSourceId"];
            }

            return -1;
        }

        private static int getGeoFenceDataSourceNameId(int geoFenceIndex)
        {
            return geoFenceIndex + GeoFenceDataSourceNameIdBase;
        }

        /// <summary>
        /// Reads the whole EventConfiguration table, ignoring the view's filter: ids 3 and 7 give
        /// 8, and an empty table gives 1. The id is taken only when a row is added with it, so
        /// calls made before that all return the same number.
        /// </summary>
        private int newEventConfigurationId()
        {
            DataRow[] rows = this.eventConfigurationView.Table.Select("", "EventConfigurationId DESC");
            if (rows.Length > 0)
            {
                int i = (int)rows[0]["EventConfigurationId"];
                i++;
                return i;
            }
            return 1;
        }

        /// <summary>
        /// Returns -1 when the zone has no client data source or no ClientDataSource row matches.
        /// setEventTransportFilter runs first to point eventConfigurationView at this zone. If that
        /// view is empty, a row is added under newEventConfigurationId, which is the id the grid
        /// filter already uses, so rows typed under it stay visible.
        /// </summary>
        private int getEventConfigurationId()
        {
            int id = -1;
            int idClientDataSource = this.getGeoFenceClientDataSourceId(this.GeoFenceIndex);
            if (idClientDataSource != -1)
            {
                this.setEventTransportFilter();

                if (this.eventConfigurationView.Count == 0)
                {
                    //Event configuration does not exist, creating one
                    DataRow row = this.eventConfigurationView.Table.NewRow();

                    DataRow[] dataRows = this.configurationDataSet.Tables["ClientDataSource"]
                        .Select(string.Format(
                            CultureInfo.InvariantCulture,
                            "ClientDataSourceId = {0}",
                            idClientDataSource));

                    if (dataRows.Length > 0)
                    {
                        DataRow dataRow = dataRows[0];

                        id = this.newEventConfigurationId();
                        row["EventConfigurationId"] = id;
                        // Status and configuration come from the current selection, and SourceName
                        // is copied from the ClientDataSource row's Name. Low 0 and High 1 are
                        // written as given.
                        row["StatusId"] = this.CurrentStatusId;
                        row["ConfigurationId"] = this.CurrentConfigurationId;
                        row["ClientDataSourceId"] = dataRow["ClientDataSourceId"];
                        row["SourceName"] = dataRow["Name"];
                        row["Low"] = 0;
                        row["High"] = 1;

                        this.eventConfigurationView.Table.Rows.Add(row);
                    }
                }
                else
                {
                    id = (int)this.eventConfigurationView[0]["EventConfigurationId"];
                }
            }

            return id;
        }

        private void EventTransport_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // A notification row typed into is tied to the zone's event configuration, which is
            // created first if needed (under the id the filter already names), and the grid's
            // filter refresh then adds the next empty row.
            if (e.Column.ColumnName != "EventConfigurationId")
            {
                e.Row["EventConfigurationId"] = this.getEventConfigurationId();
            }
        }

        /// <summary>
        /// The status and zone combos and the map buttons stay enabled, so the user can still move
        /// to another zone or status. The event grid is enabled or disabled by
        /// setEventTransportFilter.
        /// </summary>
        private void enableEditing(bool enable)
        {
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

        private void eventsDataGridView_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Regex regex;
            DataRow[] dataRowCollection;
            string errorMessage;
            // Runs when focus leaves the grid, and cancelling keeps focus there. Each visible row
            // with a transport has its Address matched against that transport's Regexp. IsMatch
            // succeeds on a match anywhere in the text unless the pattern is anchored. Rows with
            // no transport, such as the blank last row, and transports missing from
            // AllEventTransport are skipped. Only the first failing row is reported, on
            // errorProviderFakeLabel rather than on a cell.
            foreach (DataRowView drv in this.eventTransportView)
            {
                if (drv["TransportId"] == DBNull.Value)
                {
                    continue;
                }

                dataRowCollection = this.allEventTransportView.Table.Select("TransportId = " + drv["TransportId"].ToString());
                if (dataRowCollection.Length <= 0)
                {
                    continue;
                }

                regex = new Regex(dataRowCollection[0]["Regexp"].ToString());
                if (!regex.IsMatch(drv["Address"].ToString()))
                {
                    this.errorProvider.SetIconAlignment(errorProviderFakeLabel, ErrorIconAlignment.MiddleRight);

                    errorMessage = string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.EventTransportError,
                        Resources.EventAddress,
                        drv["Address"],
                        Environment.NewLine,
                        dataRowCollection[0]["Comment"]);
                    this.errorProvider.SetError(
                        errorProviderFakeLabel,
                        errorMessage);
                    e.Cancel = true;
                    return;
                }
            }
            this.errorProvider.SetError(errorProviderFakeLabel, string.Empty);
        }

        /// <summary>
        /// components holds the ErrorProvider, so disposing it here releases the provider along
        /// with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each coordinate box gets a Validating handler chosen by kind (longitude, latitude or
        /// radius) and its own Validated handler, which is where values reach the dataset. The
        /// priority and event combos store on Validated, while the shape and zone combos act on
        /// SelectedIndexChanged. cancelButton has CausesValidation off.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoFenceForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.configurationStatusComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.geoFenceComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.errorProviderFakeLabel = new System.Windows.Forms.Label();
            this.eventsDataGridView = new System.Windows.Forms.DataGridView();
            this.eventColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.addressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.messageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.label7 = new System.Windows.Forms.Label();
            this.enterEventComboBox = new System.Windows.Forms.ComboBox();
            this.exitEventComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.borderWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.showAllOnMapButton = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventsDataGridView)).BeginInit();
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
            this.groupBox1.Controls.Add(this.errorProviderFakeLabel);
            this.groupBox1.Controls.Add(this.eventsDataGridView);
            this.groupBox1.Controls.Add(this.showOnMapButton);
            this.groupBox1.Controls.Add(this.selectOnMapCheckBox);
            this.groupBox1.Controls.Add(this.circleTableLayoutPanel);
            this.groupBox1.Controls.Add(this.rectangleTableLayoutPanel);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // errorProviderFakeLabel
            // 
            resources.ApplyResources(this.errorProviderFakeLabel, "errorProviderFakeLabel");
            this.errorProviderFakeLabel.Name = "errorProviderFakeLabel";
            // 
            // eventsDataGridView
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.eventsDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.eventsDataGridView, "eventsDataGridView");
            this.eventsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.eventsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eventColumn,
            this.addressColumn,
            this.messageColumn});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.eventsDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.eventsDataGridView.Name = "eventsDataGridView";
            this.eventsDataGridView.RowTemplate.Height = 24;
            this.eventsDataGridView.Validating += new System.ComponentModel.CancelEventHandler(this.eventsDataGridView_Validating);
            // 
            // eventColumn
            // 
            this.eventColumn.DataPropertyName = "TransportId";
            resources.ApplyResources(this.eventColumn, "eventColumn");
            this.eventColumn.Name = "eventColumn";
            this.eventColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.eventColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // addressColumn
            // 
            this.addressColumn.DataPropertyName = "Address";
            resources.ApplyResources(this.addressColumn, "addressColumn");
            this.addressColumn.Name = "addressColumn";
            this.addressColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.addressColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // messageColumn
            // 
            this.messageColumn.DataPropertyName = "Message";
            resources.ApplyResources(this.messageColumn, "messageColumn");
            this.messageColumn.Name = "messageColumn";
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
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.enterEventComboBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.exitEventComboBox, 1, 3);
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
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // enterEventComboBox
            // 
            resources.ApplyResources(this.enterEventComboBox, "enterEventComboBox");
            this.enterEventComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.enterEventComboBox.FormattingEnabled = true;
            this.enterEventComboBox.Items.AddRange(new object[] {
            resources.GetString("enterEventComboBox.Items"),
            resources.GetString("enterEventComboBox.Items1")});
            this.enterEventComboBox.Name = "enterEventComboBox";
            this.enterEventComboBox.Validated += new System.EventHandler(this.enterEventComboBox_Validated);
            // 
            // exitEventComboBox
            // 
            resources.ApplyResources(this.exitEventComboBox, "exitEventComboBox");
            this.exitEventComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.exitEventComboBox.FormattingEnabled = true;
            this.exitEventComboBox.Items.AddRange(new object[] {
            resources.GetString("exitEventComboBox.Items"),
            resources.GetString("exitEventComboBox.Items1")});
            this.exitEventComboBox.Name = "exitEventComboBox";
            this.exitEventComboBox.Validated += new System.EventHandler(this.exitEventComboBox_Validated);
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
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "GeoFenceForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GeoFenceForm_FormClosing);
            this.Load += new System.EventHandler(this.GeoFenceForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventsDataGridView)).EndInit();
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
