/*
 * Edits one tracked object's geofence for each status: a rectangle given by two corner
 * coordinates, a switched-on flag and a list of transport events, each with an address and a
 * message. Load fetches one DataSet of Status, Geofencing, Event and EventTransport tables, fills
 * the status combo, and each status change rebuilds the event grid and the coordinate boxes from
 * that DataSet. The rectangle comes either from the text boxes or from a drag on the map while
 * select mode is on, and it is drawn on the map through MapsManager.Default, whose zone id the
 * form keeps so that it can later clear it. Save builds a new DataSet from the boxes and the grid
 * and sends it to the service. The static TrackData fields are written throughout as state shared
 * with the rest of the program.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Mapping;
using Jalterex.Mapping;
using Jalterex.Windows.Forms;

namespace tavl
{
    public partial class FrmGeofencing : DevExpress.XtraEditors.XtraForm
    {
        private int objectId;        
        private string objectNumber;
        
        /// <summary>
        /// Views on the tables of geoData, reassigned by LoadConfiguration only when that table is
        /// present.
        /// </summary>
        private DataView geofencingView;
        private DataView eventView;
        private DataView statusView;
        private DataView eventTransportView;
        /// <summary>
        /// StatusId of the status picked in cmbStatus; 0 when its name matches no status row, or
        /// more than one.
        /// </summary>
        private int selectedStatus = 0;
        /// <summary>
        /// Replaced by the service's DataSet in Load; the empty one made in the constructor only
        /// keeps ConvertStatusNameToInt from reading null.
        /// </summary>
        private DataSet geoData = null;
        /// <summary>
        /// 1 when geofencing is switched on, 0 when off; set by the check box and by the stored
        /// SwitchedON value.
        /// </summary>
        private int enabled;
        /// <summary>
        /// Maps each status name to its StatusId; filled in Load and read when the status changes.
        /// </summary>
        private Hashtable statuses;
        /// <summary>
        /// True while the map is capturing a zone and this form is subscribed to its zone event, so
        /// closing knows to undo both.
        /// </summary>
        private bool geoFencingCaptureMode;
        /// <summary>
        /// Set when a map drag fills the boxes or when Find clears a drawn zone; leaving select
        /// mode then redraws the rectangle from the boxes.
        /// </summary>
        private bool redrawClearedZone;
        /// <summary>
        /// The one open dialog; Instance hands out a new form only while this is null, and
        /// FormClosing resets it.
        /// </summary>
        private static FrmGeofencing instance;
        /// <summary>
        /// Map id of the rectangle this form drew, or -1 when none is drawn; every clear resets it
        /// to -1.
        /// </summary>
        private int geoFenceZoneId = -1;

        public FrmGeofencing()
        {
            InitializeComponent();
            // The name column takes ValueComboBoxCell for its cells, so the rows LoadConfiguration
            // adds get that cell type in column 1.
            dgColName.CellTemplate = new ValueComboBoxCell();
            geoData = new DataSet("GeoData");
            geoData.Locale = System.Globalization.CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Returns null, not the open form, when a dialog is already open, so callers must check
        /// for null before showing it.
        /// </summary>
        public static FrmGeofencing Instance(int objectId, string objNumber)
        {
            if (instance == null)
            {
                instance = new FrmGeofencing(objectId, objNumber);
            }
            else
            {
                return null;
            }

            return FrmGeofencing.instance;
        }

        public FrmGeofencing(int objectId, string objNumber) : this()
        {            
            this.objectId = objectId;
            objectNumber = objNumber;          
            // The object's number is appended to the caption through the ForObject format, using
            // the current culture.
            Text = Text + string.Format(CultureInfo.CurrentCulture, " " +
                global::tavl.Properties.Resources.ForObject, objNumber);
            TrackData.GeoSwitched = false;
            statuses = new Hashtable();
            selectedStatus = 0;
        }

        private void ckGeofencing_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is kept in three places: enabled for this form, TrackData.GeoSwitchedOn,
            // which Save writes as SwitchedON, and TrackData.GeoSwitched for other code.
            if (ckGeofencing.Checked)
            {
                ckGeofencing.Text = global::tavl.Properties.Resources.GeofencingON;
                enabled = 1;
                TrackData.GeoSwitched = true;
                TrackData.GeoSwitchedOn = 1;
                EnableButtons(true);
            }
            else
            {
                ckGeofencing.Text = global::tavl.Properties.Resources.GeofencingOFF;
                enabled = 0;
                TrackData.GeoSwitched = false;
                TrackData.GeoSwitchedOn = 0;
                EnableButtons(false);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
          // Removes the drawn rectangle before closing; FormClosing then runs and leaves capture
          // mode.
          if (geoFenceZoneId != -1)
          {
            MapsManager.Default.ClearRectangle(geoFenceZoneId);
            geoFenceZoneId = -1;
          }
          Close();
        }

        private void FrmGeofencing_Load(object sender, EventArgs e)
        {
            EnableButtons(false);
     
            // Everything the form shows for the object comes from this one call; statuses,
            // rectangles and events of all statuses arrive together.
            geoData = SessionData.Service.GetObjectGeofencing2(objectId);

            // One pass per status row; status names must be unique, because Hashtable.Add throws
            // on a repeated key.
            for (int i = 0; i < geoData.Tables["Status"].Rows.Count; i++)
            {
                cmbStatus.Items.Add(geoData.Tables["Status"].Rows[i]["Name"]);
                statuses.Add(geoData.Tables["Status"].Rows[i]["Name"],
                    geoData.Tables["Status"].Rows[i]["StatusId"]);
                // The status whose name equals ConfigurationStatus.Default, case aside, becomes
                // the selection; until it is found, the first item is selected. Setting the
                // selection raises SelectedIndexChanged, which also loads that status's rectangle
                // and events.
                if (geoData.Tables["Status"].Rows[i]["Name"].ToString().ToUpper(CultureInfo.InvariantCulture) == 
                    ConfigurationStatus.Default.ToString().ToUpper(CultureInfo.InvariantCulture))
                {
                    cmbStatus.SelectedItem = geoData.Tables["Status"].Rows[i]["Name"].ToString();
                }
                else if (cmbStatus.SelectedIndex < 0)
                {
                    cmbStatus.SelectedIndex = 0;
                }

                // Runs on each pass, so the grid ends up showing the status selected after the
                // last row.
                selectedStatus = ConvertStatusNameToInt(cmbStatus.SelectedItem.ToString());
                LoadConfiguration(objectId, selectedStatus);
            }                
        }

        private void EnableButtons(bool enable)
        {
        }

        /// <summary>
        /// Rebuilds the event grid for one status: column 0 gets the TransportId, the name combo in
        /// column 1 gets the same id as its value, columns 2 and 3 get address and message, and
        /// column 4 gets the transport's name. The objectId argument is not read; rows are taken
        /// from the Event table already loaded.
        /// </summary>
        private void LoadConfiguration(int objectId, int statusId)
        {
            if (geoData.Tables.IndexOf("Status") > -1)
            {
                statusView = geoData.Tables["Status"].DefaultView;
            }

            if (geoData.Tables.IndexOf("Geofencing") > -1)
            {
                geofencingView = geoData.Tables["Geofencing"].DefaultView;
            }

            if (geoData.Tables.IndexOf("Event") > -1)
            {
                eventView = geoData.Tables["Event"].DefaultView;
            }

            if (geoData.Tables.IndexOf("EventTransport") > -1)
            {
                eventTransportView = geoData.Tables["EventTransport"].DefaultView;
            }

            int items = geoData.Tables["Status"].Rows.Count;                           
                     
            // Keeps the Geofencing view from adding rows, so a status holds at most the rectangles
            // that came from the service.
            geofencingView.AllowNew = false;

            // The combo shows transport names and stores TransportId as its value, so a cell
            // holding an id displays the matching name.
            dgColName.DisplayMember = "Name";
            dgColName.ValueMember = "TransportId";
            dgColName.DataSource = eventTransportView;
            dgColName.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            dgColName.AutoComplete = true;
            dgEvents.Rows.Clear();
            // Mono's Clear keeps the new row, made before the name column's cell template and data
            // source were set (its name cell opened no list): it is made again from them.
            dgEvents.AllowUserToAddRows = false;
            dgEvents.AllowUserToAddRows = true;

            // For statusId 3 the filter is "statusId = 3"; the invariant culture keeps the number
            // free of group separators.
            var rows = eventView.Table.Select("statusId = " + statusId.ToString(CultureInfo.InvariantCulture));
            for (int i = 0; i < rows.Length; i++)
            {
                var r = new DataGridViewRow();
                // Rows.Add places each row ahead of the new-row placeholder, so index i addresses
                // the row just added.
                dgEvents.Rows.Add(r);
                dgEvents.Rows[i].Cells[0].Value = Convert.ToInt32(rows[i]["TransportId"], CultureInfo.InvariantCulture);
                dgEvents.Rows[i].Cells[2].Value = rows[i]["Address"].ToString();
                dgEvents.Rows[i].Cells[3].Value = rows[i]["Message"].ToString();
                // Looks up the transport by id to fill column 4 with its name; the id must exist
                // in EventTransport, since the first match is read without a check.
                var event_row = eventTransportView.Table.Select("TransportId = " + dgEvents.Rows[i].Cells[0].Value);
                dgEvents.Rows[i].Cells[4].Value = event_row[0]["Name"].ToString();

                var cell = new DataGridViewComboBoxCell();
                cell = dgEvents.Rows[i].Cells[1] as DataGridViewComboBoxCell;
                cell.Value = Convert.ToInt32(rows[i]["TransportId"], CultureInfo.InvariantCulture);
              
            }

            SetEventTransportFilter();
        }

        private void SetEventTransportFilter()
        {
            UserRights rights = UserRights.GetInstance();

            rights.CanUseGeofencing();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string msg = global::tavl.Properties.Resources.SaveValuesQ;

            try
            {
                // All four boxes must be filled; any blank one shows FieldsCantBeBlank and nothing
                // is saved.
                if ((this.txtX1.Text != string.Empty) && (this.txtY1.Text != string.Empty) && (this.txtX2.Text != string.Empty) && (this.txtY2.Text != string.Empty))
                {

                    // Parsed with the current culture, so "12,5" reads as 12.5 where the comma is
                    // the decimal mark. A box that will not parse raises FormatException, caught
                    // at the end. The TrackData corners are updated before the user confirms, and
                    // they keep these values when the answer is No.
                    TrackData.LtX = float.Parse(this.txtX1.Text, CultureInfo.CurrentCulture);
                    TrackData.LtY = float.Parse(this.txtY1.Text, CultureInfo.CurrentCulture);
                    TrackData.RbX = float.Parse(this.txtX2.Text, CultureInfo.CurrentCulture);
                    TrackData.RbY = float.Parse(this.txtY2.Text, CultureInfo.CurrentCulture);

                    // The DataSet sent to the service holds a one-row Geofencing table and an
                    // Event table with one row per grid row; the column names and types are what
                    // the service receives.
                    DataSet dSet = new DataSet();
                    dSet.Locale = CultureInfo.InvariantCulture;
                    DataTable dGeofencing = new DataTable("Geofencing");
                    dGeofencing.Locale = CultureInfo.InvariantCulture;
                    DataTable dEvent = new DataTable("Event");
                    dEvent.Locale = CultureInfo.InvariantCulture;
                    DataRow dRow;
                    DataColumn dColumn = new DataColumn();

                    dColumn.DataType = Type.GetType("System.Int32");
                    dColumn.ColumnName = "ObjectId";
                    dGeofencing.Columns.Add(dColumn);
                    dColumn = new DataColumn();
                    dColumn.DataType = Type.GetType("System.Double");
                    dColumn.ColumnName = "LT_X";
                    dGeofencing.Columns.Add(dColumn);
                    dColumn = new DataColumn();
                    dColumn.DataType = Type.GetType("System.Double");
                    dColumn.ColumnName = "LT_Y";
                    dGeofencing.Columns.Add(dColumn);
                    dColumn = new DataColumn();
                    dColumn.DataType = Type.GetType("System.Double");
                    dColumn.ColumnName = "RB_X";
                    dGeofencing.Columns.Add(dColumn);
                    dColumn = new DataColumn();
                    dColumn.DataType = Type.GetType("System.Double");
                    dColumn.ColumnName = "RB_Y";
                    dGeofencing.Columns.Add(dColumn);
                    dColumn = new DataColumn();
                    dColumn.DataType = Type.GetType("System.Double");
                    dColumn.ColumnName = "Border";
                    dGeofencing.Columns.Add(dColumn);
                    dColumn = new DataColumn();
                    dColumn.DataType = Type.GetType("System.Double");
                    dColumn.ColumnName = "SwitchedON";
                    dGeofencing.Columns.Add(dColumn);
                    dSet.Tables.Add(dGeofencing);

                    dColumn = new DataColumn();
                    dColumn.DataType = Type.GetType("System.Int32");
                    dColumn.ColumnName = "ObjectId";
                    dEvent.Columns.Add(dColumn);
                    dColumn = new DataColumn();
                    dColumn.DataType = Type.GetType("System.Int32");
                    dColumn.ColumnName = "TransportId";
                    dEvent.Columns.Add(dColumn);
                    dColumn = new DataColumn();
                    dColumn.DataType = Type.GetType("System.String");
                    dColumn.ColumnName = "Address";
                    dEvent.Columns.Add(dColumn);
                    dColumn = new DataColumn();
                    dColumn.DataType = Type.GetType("System.String");
                    dColumn.ColumnName = "Message";
                    dEvent.Columns.Add(dColumn);
                    dSet.Tables.Add(dEvent);

                    dRow = dGeofencing.NewRow();
                    dRow["ObjectId"] = objectId;
                    dRow["LT_X"] = TrackData.LtX;
                    dRow["LT_Y"] = TrackData.LtY;
                    dRow["RB_X"] = TrackData.RbX;
                    dRow["RB_Y"] = TrackData.RbY;
                    // Border is not edited here; it is the value taken from the stored row when
                    // the status was last selected.
                    dRow["Border"] = TrackData.GeoBorder;
                    dRow["SwitchedON"] = TrackData.GeoSwitchedOn;
                    dGeofencing.Rows.Add(dRow);

                    // The last grid row is the new-row placeholder, so with 3 rows showing, 2 are
                    // events and the loop saves indexes 0 and 1. With only the placeholder, no
                    // events are saved and the question asks whether to save without events.
                    if (dgEvents.Rows.Count > 1)
                    {
                        for (int i = 0; i < dgEvents.Rows.Count - 1; i++)
                        {
                            dRow = dEvent.NewRow();
                            // The event's ObjectId is taken from this dialog's objectId field,
                            // the same as the geofencing row.
                            dRow["ObjectId"] = objectId;
                            // Column 0 is the id written by LoadConfiguration or by
                            // dgEvents_CellValidating when a name is picked; an empty cell
                            // converts to 0.
                            dRow["TransportId"] = Convert.ToInt32(dgEvents.Rows[i].Cells[0].Value, CultureInfo.InvariantCulture);

                                // A null cell stores an empty string, while a non-null empty value
                                // leaves the column DBNull.
                                if (dgEvents[2, i].Value != null)
                                {
                                    if (dgEvents[2, i].Value.ToString() != string.Empty)
                                    {
                                        dRow["Address"] = dgEvents[2, i].Value.ToString();
                                    }
                                }
                                else dRow["Address"] = string.Empty;
                        
                                if (dgEvents[3, i].Value != null)
                                {
                                    if (dgEvents[3, i].Value.ToString() != string.Empty)
                                    {
                                        dRow["Message"] = dgEvents[3, i].Value.ToString();
                                    }
                                }
                                else dRow["Message"] = string.Empty;

                            dEvent.Rows.Add(dRow);
                        }
                    }
                    else msg = string.Format(CultureInfo.CurrentCulture, 
                        global::tavl.Properties.Resources.NoEventsSaveValues, Environment.NewLine);

                    DialogResult retval = RtlAwareMessageBox.Show(this, msg, global::tavl.Properties.Resources.Save,
                        MessageBoxButtons.YesNo);


                    if (retval == DialogResult.Yes)
                    {
                        // The service is called only after a Yes; on No the dialog stays open with
                        // its edits.
                        SessionData.Service.SetObjectGeofencing2(dSet);
                        Close();
                    }
                }
                else RtlAwareMessageBox.Show(global::tavl.Properties.Resources.FieldsCantBeBlank,
                    global::tavl.Properties.Resources.Geofencing);
            }
            catch (FormatException) 
            { 
                // Shown when any box fails float.Parse; no service call is made.
                RtlAwareMessageBox.Show(global::tavl.Properties.Resources.PlsEnterNumValues,
                    global::tavl.Properties.Resources.FormatError);
            }
        }
        
        private void btnFind_Click(object sender, EventArgs e)
        {
          if (geoFenceZoneId != -1)
          {
            // Clearing the old rectangle first keeps a single zone on the map; the result of
            // ClearRectangle is kept in redrawClearedZone.
            redrawClearedZone = MapsManager.Default.ClearRectangle(geoFenceZoneId);
            geoFenceZoneId = -1;
          }

          // Zooms the map to the new rectangle.
          drawZoneOnMap(true);
        }

        /// <summary>
        /// Draws the rectangle from the boxes and keeps its id; when any box is blank nothing is
        /// drawn. A conversion failure shows the exception message, and geoFenceZoneId then keeps
        /// the value it had.
        /// </summary>
        private void drawZoneOnMap(bool zoom)
        {
            if (txtX1.Text != string.Empty && txtY1.Text != string.Empty && txtX2.Text != string.Empty && txtY2.Text != string.Empty)
            {
                try
                {
                    geoFenceZoneId = MapsManager.Default.DrawRectangle(Convert.ToDouble(txtX1.Text, CultureInfo.CurrentCulture),
                      Convert.ToDouble(txtY1.Text, CultureInfo.CurrentCulture),
                      Convert.ToDouble(txtX2.Text, CultureInfo.CurrentCulture),
                      Convert.ToDouble(txtY2.Text, CultureInfo.CurrentCulture), zoom);
                }
                catch (Exception ex)
                {
                    RtlAwareMessageBox.Show(ex.Message, global::tavl.Properties.Resources.InvalidCoords);
                }
            }
        }

        private void ckSelectMode_CheckedChanged(object sender, EventArgs e)
        {
          // Any drawn rectangle is removed whether capture is starting or ending.
          if (geoFenceZoneId != -1)
          {
            MapsManager.Default.ClearRectangle(geoFenceZoneId);
            geoFenceZoneId = -1;
          }

          if (ckSelectMode.Checked)
            {
                TrackData.GeoSelectFromMap = true;
                // While capture is on, each rectangle dragged on the map arrives at
                // mp_GeoFencingZoneEvent.
                MapsManager.Default.EnterGeoFencingCaptureMode(GeoFenceZoneType.Rectangle);
                MapsManager.Default.GeoFencingZoneEvent += mp_GeoFencingZoneEvent;
                geoFencingCaptureMode = true;
            }
            else
            {
                TrackData.GeoSelectFromMap = false;
                MapsManager.Default.ExitGeoFencingCaptureMode();
                MapsManager.Default.GeoFencingZoneEvent -= mp_GeoFencingZoneEvent;
                geoFencingCaptureMode = false;

                // The boxes may hold a rectangle captured on the map; it is drawn again without
                // zooming.
                if (redrawClearedZone)
                {
                  drawZoneOnMap(false);
                }
            }
        }

        /// <summary>
        /// The map may raise this off the UI thread; BeginInvoke re-enters the method on the form's
        /// thread before any control is touched. Only rectangle zones are taken: longitude becomes
        /// X and latitude Y for both corners.
        /// </summary>
        private void mp_GeoFencingZoneEvent(object sender, GeoFenceZoneSelectedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<GeoFenceZoneSelectedEventArgs>(mp_GeoFencingZoneEvent), new object[] { sender, e });
                return;
            }

            if (e.GeoFenceZoneType == GeoFenceZoneType.Rectangle)
            {
              // Makes leaving select mode draw the captured rectangle from the boxes.
              redrawClearedZone = true;

              double tempXL, tempYL, tempXB, tempYB;

                tempXL = e.RectangleTopLeft.Long;
                tempYL = e.RectangleTopLeft.Lat;

                tempXB = e.RectangleBottomRight.Long;
                tempYB = e.RectangleBottomRight.Lat;

                TrackData.LtY = tempYL;
                TrackData.LtX = tempXL;
                TrackData.RbY = tempYB;
                TrackData.RbX = tempXB;

                // Written with the current culture, so Save and drawZoneOnMap parse the same text
                // back.
                txtY1.Text = tempYL.ToString(CultureInfo.CurrentCulture);
                txtX1.Text = tempXL.ToString(CultureInfo.CurrentCulture);
                txtY2.Text = tempYB.ToString(CultureInfo.CurrentCulture);
                txtX2.Text = tempXB.ToString(CultureInfo.CurrentCulture);
            }
        }

        private void FrmGeofencing_FormClosing(object sender, FormClosingEventArgs e)
        {
            TrackData.GeoSwitched = false;
            // Lets Instance open a new dialog after this one closes.
            instance = null;

            // Leaves capture mode and unsubscribes, so the map no longer calls back into the
            // closed form.
            if (geoFencingCaptureMode)
            {
                MapsManager.Default.ExitGeoFencingCaptureMode();
                MapsManager.Default.GeoFencingZoneEvent -= mp_GeoFencingZoneEvent;
                geoFencingCaptureMode = false;
            }
        }

        /// <summary>
        /// Removes only the rectangle drawn on the map; the coordinate boxes keep their values.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
          if (geoFenceZoneId != -1)
          {
            MapsManager.Default.ClearRectangle(geoFenceZoneId);
            geoFenceZoneId = -1;
          }
        }

        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This local holds the status name and hides the field of the same name; the field
            // receives the StatusId.
            string selectedStatus = cmbStatus.SelectedItem.ToString();
            this.selectedStatus = ConvertStatusNameToInt(selectedStatus);
            LoadConfiguration(objectId, this.selectedStatus);
            try
            {
                // A name missing from statuses gives null, which Convert.ToInt32 turns into 0.
                TrackData.StatusId = Convert.ToInt32(statuses[selectedStatus], CultureInfo.InvariantCulture);
                DataRow[] rows = geoData.Tables["Geofencing"].Select("StatusId = " +
                    this.selectedStatus.ToString(CultureInfo.InvariantCulture));
                // Boxes and TrackData corners are reset first, so a status with no stored
                // rectangle shows blank boxes and zero corners.
                txtX1.Text = string.Empty;
                txtX2.Text = string.Empty;
                txtY1.Text = string.Empty;
                txtY2.Text = string.Empty;
                TrackData.LtX = 0;
                TrackData.LtY = 0;
                TrackData.RbX = 0;
                TrackData.RbY = 0;

                // Only the first stored rectangle for the status is shown.
                if (rows != null && rows.Length > 0)
                {
                        TrackData.LtX = Convert.ToDouble(rows[0]["LT_X"], CultureInfo.CurrentCulture);
                        TrackData.LtY = Convert.ToDouble(rows[0]["LT_Y"], CultureInfo.CurrentCulture);
                        TrackData.RbX = Convert.ToDouble(rows[0]["RB_X"], CultureInfo.CurrentCulture);
                        TrackData.RbY = Convert.ToDouble(rows[0]["RB_Y"], CultureInfo.CurrentCulture);
                        txtX1.Text = TrackData.LtX.ToString(CultureInfo.CurrentCulture);
                        txtY1.Text = TrackData.LtY.ToString(CultureInfo.CurrentCulture);
                        txtX2.Text = TrackData.RbX.ToString(CultureInfo.CurrentCulture);
                        txtY2.Text = TrackData.RbY.ToString(CultureInfo.CurrentCulture);
                        enabled = Convert.ToInt16(rows[0]["SwitchedON"], CultureInfo.InvariantCulture);
                        TrackData.GeoSwitchedOn = Convert.ToInt16(rows[0]["SwitchedON"], CultureInfo.InvariantCulture);
                        TrackData.GeoBorder = Convert.ToDouble(rows[0]["Border"], CultureInfo.InvariantCulture);

                    if (enabled == 1)
                    {
                        // Setting Checked raises CheckedChanged when the value differs, which
                        // updates the caption and the TrackData flags.
                        ckGeofencing.Checked = true;
                        EnableButtons(true);
                    }
                    else
                    {
                        ckGeofencing.Checked = false;
                        EnableButtons(false);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here shows the exception message; the grid has already been rebuilt
                // for the new status.
                RtlAwareMessageBox.Show(ex.Message, global::tavl.Properties.Resources.GeofencingSelection);
            }
        }        

        private void dgEvents_Validating(object sender, CancelEventArgs e)
        {
            
        }

        private void dgEvents_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView grid = sender as DataGridView;

            // Column 1 is the transport combo. The name the user picked is matched without regard
            // to case against the transport table. On a match, the id is copied to column 0 and
            // the name to column 4, because the save reads the id from column 0. The name is read
            // from the cell: Mono's grid gives the event the parsed value (the id) instead.
            if (e.ColumnIndex == 1)
            {
                for (int i = 0; i < eventTransportView.Table.Rows.Count; i++)
                {
                    if (grid[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString().ToUpper(CultureInfo.InvariantCulture) ==
                            eventTransportView.Table.Rows[i]["Name"].ToString().ToUpper(CultureInfo.InvariantCulture))
                    {
                        // The loop does not stop at a match, so if two transports share a name
                        // apart from case, the last one's id is kept.
                        grid[0, e.RowIndex].Value = (int)eventTransportView.Table.Rows[i]["TransportId"];
                        grid[4, e.RowIndex].Value = eventTransportView.Table.Rows[i]["Name"].ToString();
                    }
                }
            }
        }
        
        /// <summary>
        /// Looks up the status row whose Name matches exactly and returns its first column as an
        /// int. Quotes are doubled for the filter, so "Day's" becomes 'Day''s'. No match, several
        /// matches or a null geoData give 0.
        /// </summary>
        public int ConvertStatusNameToInt(string name)
        {
            if (geoData != null)
            {
                int statusId = 0;
                DataRow[] rows = geoData.Tables["Status"].Select("Name = '" + (name ?? string.Empty).Replace("'", "''") + "'");
                if (rows.Length == 1)
                {
                    statusId = Convert.ToInt32(rows[0][0], CultureInfo.InvariantCulture);
                }

                return statusId;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Parses with the invariant culture and allows thousands separators, so "1,234.5" gives
        /// 1234.5 and is valid. Text that does not parse, and a value of exactly 0, give false.
        /// </summary>
        private bool IsCoordValid(string s)
        {
            double tmp;

            if(!Double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmp) || (tmp == 0) )
            {
                return false;
            }
            else
            {
                return true;
            }

        }
    }
}
