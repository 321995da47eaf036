/*
 * Lists the client's tracking objects that have a device of one configured device type, lets the
 * user tick rows, and sends an ETA request for the ticked objects through the shared web service.
 * Loading runs a chain of three asynchronous calls: parameters, then the client's ETA results,
 * then the client's objects. Each completion handler starts the next call. SetObjects merges the
 * ETA results into the objects data set, links them by ObjectId, drops objects without a matching
 * device, adds a tick column and binds the grid. The busy flag and the ticked rows together decide
 * whether the request button is enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using tavl;
using DevExpress.XtraEditors;
using tavl.WebRef;
using Telleza.Common;
using Telleza.Common.Track;
using Jalterex.Globalization;
using Jalterex.Gps;
using Jalterex.Mapping;
using Jalterex.Windows.Forms;
using tavl.Mapping;
using System.Linq.Expressions;
namespace tavl
{
    public partial class FrmGarminEtaRequest : XtraForm
    {
        /// <summary>
        /// Name of the boolean column that SetObjects adds to the Object table. It is also the
        /// DataPropertyName of the checkbox column, which is what binds the ticks to the data.
        /// </summary>
        private const string SELECTED_COLUMN_NAME = "SELECTED";

        /// <summary>
        /// Parameter name looked up in the Parameter table to find which device type qualifies an
        /// object for this form.
        /// </summary>
        private readonly string GARMIN_A603_DEVICETYPEID_KEY = "GARMIN.A603.DEVICETYPEID";
        /// <summary>
        /// Starts at -1, so no device matches until the parameter is read. int.TryParse writes 0
        /// here when the stored text does not parse.
        /// </summary>
        private int GARMIN_A603_DEVICETYPEID_VALUE = -1;

        private int clientId;
        public FrmGarminEtaRequest()
        {
            // Turning auto-generation off keeps the grid to the designer columns; otherwise every
            // data column would appear.
            InitializeComponent();

            objectsDataGridView.AutoGenerateColumns = false;
            clientId = TrackData.ClientId;

            // The grid has no rows yet, so the getter returns an empty list and the request button
            // starts disabled.
            checkSynchEnabled();
        }

        public FrmGarminEtaRequest(int objectId, int clientId)
            : this()
        {

            // Assigning the setter here, before any data exists, only stores the id in
            // selectedObjects. SetObjects applies the tick once the rows are bound.
            var selectedObjectIds = new List<int>(1);
            selectedObjectIds.Add(objectId);
            SelectedObjectIds = selectedObjectIds;
            this.clientId = clientId;
        }

        /// <summary>
        /// Ids from the last setter call; SetObjects reapplies them after each rebind. The getter
        /// reads the grid, not this field.
        /// </summary>
        List<int> selectedObjects = new List<int>();
        /// <summary>
        /// Id of the pushpin this form placed on the map; -1 means none to clear.
        /// </summary>
        int pushpinId = -1;
        /// <summary>
        /// True while a web service call started by this form is outstanding; set only through
        /// setBusyStatus.
        /// </summary>
        bool busy;

        private void checkSynchEnabled()
        {
            // While busy the button stays as setBusyStatus left it (disabled). Otherwise it is
            // enabled only if at least one row is ticked.
            if (!busy)
            {
                if (SelectedObjectIds.Count > 0)
                {
                    buttonRequestEta.Enabled = true;
                }
                else
                {
                    buttonRequestEta.Enabled = false;
                }
            }
        }

        public List<int> SelectedObjectIds
        {
            get
            {
                var result = new List<int>();

                // Commits a checkbox edit in progress, so a tick the user just clicked is counted.
                objectsDataGridView.EndEdit();

                foreach (DataGridViewRow row in objectsDataGridView.Rows)
                {
                    // The tick column is added empty, so cells hold DBNull until the setter or a
                    // click gives them a value.
                    if (row.Cells[selectedColumn.Name].Value != DBNull.Value && (bool)row.Cells[selectedColumn.Name].Value)
                    {
                        result.Add((int)((DataRowView)row.DataBoundItem)["ObjectId"]);
                    }
                }

                return result;
            }
            set
            {
                // Copies the list, so later changes to the caller's list do not alter the stored
                // selection.
                selectedObjects = new List<int>(value);

                // With no data set bound yet (before the first load or after RefreshEta), only the
                // stored copy is kept.
                if (objectsDataSet != null)
                {
                    foreach (DataGridViewRow row in objectsDataGridView.Rows)
                    {
                        if (value.Contains((int)((DataRowView)row.DataBoundItem)["ObjectId"]))
                        {
                            row.Cells[selectedColumn.Name].Value = true;
                        }
                        else
                        {
                            // Rows not in the list are set to false explicitly, which also
                            // replaces any DBNull left from the new column.
                            row.Cells[selectedColumn.Name].Value = false;
                        }
                    }

                    objectsDataGridView.EndEdit();
                }
            }
        }

        DataSet objectsDataSet;
        DataSet parametersDataSet;
        /// <summary>
        /// Receives the objects data set from the service and turns it into the grid contents. It
        /// depends on etaDataRequest already holding the ETA results, which the call chain
        /// guarantees by fetching them first.
        /// </summary>
        private void SetObjects(DataSet objectsDataSet)
        {
            // Fills the header's format placeholder with the current distance unit name.
            Distance.HeaderText = String.Format(Distance.HeaderText, AppConfig.CurrentDisplayUnitsConverter.DistanceUnits);

            this.objectsDataSet = objectsDataSet;

            List<Object> clientObjectIds = new List<Object>();
            // Copies the EtaRequest table from the ETA results into this data set, so both tables
            // can be related.
            objectsDataSet.Merge(etaDataRequest);

            if (objectsDataSet.Tables.Contains("Object"))
            {
                if (!objectsDataSet.Relations.Contains("Object_EtaRequest"))
                {
                    // The relation below joins Object.ObjectId to EtaRequest.ObjectId. Passing
                    // false creates no constraints, so ETA rows without a matching object do not
                    // raise errors.
                    objectsDataSet.Tables["Object"].PrimaryKey = new DataColumn[] { objectsDataSet.Tables["Object"].Columns["ObjectId"] };
                    objectsDataSet.Relations.Add("Object_EtaRequest",
                       objectsDataSet.Tables["Object"].Columns["ObjectId"],
                        objectsDataSet.Tables["EtaRequest"].Columns["ObjectId"], false);
                }
            }

            // Copies the table behind the main objects list, so only objects that list currently
            // holds can stay in this form.
            BindingSource objectsBindingSource = MainForm.Instance.ObjectsForm.ObjectsBindingSource;
            DataTable objects = ((DataTable)objectsBindingSource.DataSource).Copy();

            foreach (DataRow objWithRoute in objects.Rows)
            {
                clientObjectIds.Add((int)objWithRoute["ObjectId"]);
            }

            // An object is kept only if the ObjectDevice, Device and DeviceType tables are
            // present, its id is in the main list, and one of its devices has the configured type
            // id. Example: object 7 links to devices 3 and 5, and device 5's DeviceTypeId equals
            // the parameter value, so object 7 is kept.
            foreach (DataRow objectRow in objectsDataSet.Tables["Object"].Rows)
            {
                bool deleteObj = true;
                if (objectsDataSet.Tables.Contains("ObjectDevice") && objectsDataSet.Tables.Contains("Device")
                            && objectsDataSet.Tables.Contains("DeviceType"))
                {
                    if (clientObjectIds == null || clientObjectIds.Contains(objectRow["ObjectId"]))
                    {
                        DataRow[] objectDevicesRows = objectsDataSet.Tables["ObjectDevice"].Select(
                            String.Format(CultureInfo.InvariantCulture, "ObjectId = {0}", objectRow["ObjectId"]));

                        if (objectDevicesRows.Length > 0)
                        {
                            foreach (DataRow objectDevice in objectDevicesRows)
                            {
                                DataRow[] deviceRows = objectsDataSet.Tables["Device"].Select(
                                      String.Format
                                      (CultureInfo.InvariantCulture, "DeviceId = {0}",
                                                            objectDevice["DeviceId"]));
                                // Uses the first Device row returned for the linked DeviceId.
                                int deviceTypeId = (int)deviceRows[0]["DeviceTypeId"];
                                if (deviceTypeId == GARMIN_A603_DEVICETYPEID_VALUE)
                                {
                                    deleteObj = false;
                                }
                            }
                        }
                    }
                }

                if (deleteObj)
                {
                    objectRow.Delete();
                }
            }

            // Removes the rows marked as deleted above, so the grid shows only qualifying objects.
            objectsDataSet.AcceptChanges();
            // The tick column is added after filtering, and every cell starts as DBNull.
            objectsDataSet.Tables["Object"].Columns.Add(SELECTED_COLUMN_NAME, typeof(bool));
            etaBindingSource = new BindingSource(objectsDataSet, "Object");
            this.objectsDataGridView.DataSource = etaBindingSource;
            // Reapplies the stored selection, for example the object passed to the two-argument
            // constructor.
            SelectedObjectIds = selectedObjects;
        }

        private void FrmGarminEtaRequest_Load(object sender, EventArgs e)
        {
            // The request button, refresh button and map button stay disabled until the first
            // completion clears busy.
            setBusyStatus(true);

            // These handlers stay attached until FormClosed removes them. The service object is
            // shared, so leaving them attached would keep delivering completions to this form.
            SessionData.Service.GetParametersCompleted += this.Service_GetParametersCompleted;
            SessionData.Service.GetClientObjectsExtCompleted += this.Service_GetClientObjectsExtCompleted;
            SessionData.Service.GetClientGarminETACompleted += this.Service_GetClientObjectsEtaCompleted;
            SessionData.Service.SendGarminEtaRequestCompleted += Service_SendEtaRequestCompleted;
            UserState userState = new UserState();
            // First step of the load chain. Service_GetParametersCompleted continues it.
            SessionData.Service.GetParametersAsync(clientId, (short)TrackingObjectType.Vehicle, string.Empty, userState);
            MainForm.Instance.AddAsyncOperation(userState);
        }

        /// <summary>
        /// Disables the three action buttons while busy and sets the AppStarting cursor. When busy
        /// is cleared, checkSynchEnabled disables the request button again if nothing is ticked.
        /// </summary>
        private void setBusyStatus(bool busy)
        {
            this.busy = busy;
            buttonRefersh.Enabled = !busy;
            buttonRequestEta.Enabled = !busy;
            buttonShowMap.Enabled = !busy;
            if (busy)
            {
                this.Cursor = Cursors.AppStarting;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }

            checkSynchEnabled();

        }

        /// <summary>
        /// Last step of the load chain: the objects arrive and are bound through SetObjects.
        /// </summary>
        private void Service_GetClientObjectsExtCompleted(object sender, GetClientObjectsExtCompletedEventArgs e)
        {
            setBusyStatus(false);
            // Every call registered with AddAsyncOperation is removed again in its completion
            // handler, whatever the outcome.
            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null)
            {
                // Busy has already been cleared, so the buttons come back even though the error is
                // rethrown here.
                throw e.Error;
            }
            else
            {
                if (e.Cancelled)
                {
                    if (MainForm.Log.IsDebugEnabled)
                    {
                        MainForm.Log.Debug("Webservice request cancelled by user.");
                    }

                }
                else
                {
                    SetObjects(e.Result);
                }
            }

        }

        /// <summary>
        /// ETA results from the second step of the chain. SetObjects merges them into the objects
        /// data set.
        /// </summary>
        DataSet etaDataRequest;

        /// <summary>
        /// Second step of the chain. It stores the ETA results and then starts the objects request.
        /// </summary>
        private void Service_GetClientObjectsEtaCompleted(object sender, GetClientGarminETACompletedEventArgs e)
        {
            setBusyStatus(false);
            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null)
            {
                throw e.Error;
            }
            else
            {
                if (e.Cancelled)
                {
                    if (MainForm.Log.IsDebugEnabled)
                    {
                        MainForm.Log.Debug("Webservice request cancelled by user.");
                    }

                }
                else
                {
                    etaDataRequest = e.Result;
                }
            }
            // The objects request is started even when this call was cancelled; in that case the
            // ETA results from the previous run are kept.
            setBusyStatus(true);

            UserState userState = new UserState();
            SessionData.Service.GetClientObjectsExtAsync(clientId, true, userState);
            MainForm.Instance.AddAsyncOperation(userState); 
        }

        /// <summary>
        /// First step of the chain. It reads the device type parameter, then requests the client's
        /// ETA results. On cancellation the chain stops here.
        /// </summary>
        private void Service_GetParametersCompleted(object sender, GetParametersCompletedEventArgs e)
        {
            setBusyStatus(false);
            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null)
            {
                throw e.Error;
            }

            if (e.Cancelled)
            {
                if (MainForm.Log.IsDebugEnabled)
                {
                    MainForm.Log.Debug("Webservice request cancelled by user.");
                }
                return;
            }

            parametersDataSet = e.Result;




            // Looks up the parameter by exact name. If no row exists or its value is DBNull, the
            // device type id keeps its previous value.
            DataRow[] rows = parametersDataSet.Tables["Parameter"].Select(
                   String.Format(CultureInfo.InvariantCulture, "Name = '{0}'", GARMIN_A603_DEVICETYPEID_KEY));

            if (rows.Length > 0)
            {
                if (rows[0]["ParamValue"] != DBNull.Value)
                {
                    int.TryParse(rows[0]["ParamValue"].ToString(), out GARMIN_A603_DEVICETYPEID_VALUE);
                }
            }

            setBusyStatus(true);
            UserState userState = new UserState();
            SessionData.Service.GetClientGarminETAAsync(clientId, userState);
            MainForm.Instance.AddAsyncOperation(userState);
        }

        /// <summary>
        /// Distance, ETA, Updated and Status are taken from the first EtaRequest child row of the
        /// bound object, through the relation built in SetObjects. A cell with no child row or a
        /// DBNull value keeps the bound value.
        /// </summary>
        private void objectsDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == objectsDataGridView.Columns["Distance"].Index)
            {
                DataRowView row = (DataRowView)objectsDataGridView.Rows[e.RowIndex].DataBoundItem;
                DataRow[] childRows = row.Row.GetChildRows("Object_EtaRequest");
                if (childRows != null && childRows.Length > 0 && childRows[0]["Distance"] != DBNull.Value)
                {
                    // The stored distance is divided by 1000 and passed as kilometres to the unit
                    // converter. Example: 2500 becomes 2.5 km, then it is converted to the display
                    // unit.
                    var dist = Convert.ToDouble(childRows[0]["Distance"]) / 1000;
                    e.Value = AppConfig.CurrentDisplayUnitsConverter.DisplayUnitsFrom(Units.Km, dist).ToString();
                    e.FormattingApplied = true;
                }
            }

            if (e.ColumnIndex == objectsDataGridView.Columns["ETA"].Index)
            {
                DataRowView row = (DataRowView)objectsDataGridView.Rows[e.RowIndex].DataBoundItem;
                DataRow[] childRows = row.Row.GetChildRows("Object_EtaRequest");
                if (childRows != null && childRows.Length > 0 && childRows[0]["ETA"] != DBNull.Value)
                {
                    e.Value = childRows[0]["ETA"].ToString();
                    e.FormattingApplied = true;
                }
            }

            if (e.ColumnIndex == objectsDataGridView.Columns["Updated"].Index)
            {
                DataRowView row = (DataRowView)objectsDataGridView.Rows[e.RowIndex].DataBoundItem;
                DataRow[] childRows = row.Row.GetChildRows("Object_EtaRequest");
                if (childRows != null && childRows.Length > 0 && childRows[0]["Updated"] != DBNull.Value)
                {
                    e.Value = ((DateTime)childRows[0]["Updated"]).ToString();
                    e.FormattingApplied = true;
                }
            }

            if (e.ColumnIndex == objectsDataGridView.Columns["Status"].Index)
            {
                DataRowView row = (DataRowView)objectsDataGridView.Rows[e.RowIndex].DataBoundItem;
                DataRow[] childRows = row.Row.GetChildRows("Object_EtaRequest");
                if (childRows != null && childRows.Length > 0 && childRows[0]["Status"] != DBNull.Value)
                {
                    // The status is stored as an integer and parsed into GarminStatus.
                    GarminStatus status = (GarminStatus)int.Parse(childRows[0]["Status"].ToString());
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)objectsDataGridView.Rows[e.RowIndex].Cells[selectedColumn.Name];
                    if(status.Equals(GarminStatus.Done))
                    {
                        e.Value = Properties.Resources.GarminMessageStatus_Delivered;
                        e.FormattingApplied = true;
                        cell.ReadOnly = false;

                    }
                    else if (status.Equals(GarminStatus.Processing))
                    {
                        e.Value = Properties.Resources.GarminMessageStatus_Processing;
                        // Processing makes the tick cell read-only, so an object whose request is
                        // still being processed cannot be ticked again. Every other handled status
                        // unlocks the cell.
                        cell.ReadOnly = true;

                        e.FormattingApplied = true;
                    }
                    else if (status.Equals(GarminStatus.Requesting))
                    {
                        e.Value = Properties.Resources.GarminMessageStatus_Requesting;
                        e.FormattingApplied = true;
                        cell.ReadOnly = false;

                    }
                    else if (status.Equals(GarminStatus.Requested))
                    {
                        e.Value = Properties.Resources.GarminMessageStatus_Requested;
                        e.FormattingApplied = true;
                        cell.ReadOnly = false;

                    }
                    else if (status.Equals(GarminStatus.Fail))
                    {
                        e.Value = Properties.Resources.GarminMessageStatus_Failed;
                        e.FormattingApplied = true;
                        cell.ReadOnly = false;

                    }
                }
            }
        }

        /// <summary>
        /// Detaches the four handlers attached in Load and removes this form's pushpin from the
        /// map.
        /// </summary>
        private async void FrmGarminEtaRequest_FormClosed(object sender, FormClosedEventArgs e)
        {
            SessionData.Service.GetParametersCompleted -= this.Service_GetParametersCompleted;
            SessionData.Service.GetClientObjectsExtCompleted -= this.Service_GetClientObjectsExtCompleted;
            SessionData.Service.GetClientGarminETACompleted -= this.Service_GetClientObjectsEtaCompleted;
            SessionData.Service.SendGarminEtaRequestCompleted -= this.Service_SendEtaRequestCompleted;

            if (pushpinId != -1)
            {
                await MapsManager.Default.ClearPushpin(pushpinId);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Only the pending ETA send is tracked, so only that call is cancelled; calls from the
            // load chain are left to complete.
            if (pendingOperationUserState != null)
            {
                SessionData.Service.CancelAsync(pendingOperationUserState);
                MainForm.Instance.RemoveAsyncOperation(pendingOperationUserState);
                pendingOperationUserState = null;
            }

            this.Close();
        }
        /// <summary>
        /// UserState of the outstanding ETA send, or null. It is set in buttonRequestEta_Click and
        /// cleared on completion or close.
        /// </summary>
        UserState pendingOperationUserState;
        private void buttonRefersh_Click(object sender, EventArgs e)
        {
            RefreshEta();
        }
        private void buttonRequestEta_Click(object sender, EventArgs e)
        {
            setBusyStatus(true);
            UserState userState = new UserState();
            // The ids are read from the grid at click time. After this call RefreshEta starts the
            // reload chain without waiting for the send to complete.
            SessionData.Service.SendGarminEtaRequestAsync(SelectedObjectIds.ToArray(), userState);
            MainForm.Instance.AddAsyncOperation(userState);
            pendingOperationUserState = userState;
            RefreshEta();
        }

        /// <summary>
        /// Completion of the ETA send. Busy is cleared here and in every other completion handler,
        /// so whichever call finishes first re-enables the buttons.
        /// </summary>
        private void Service_SendEtaRequestCompleted(object sender, SendGarminEtaRequestCompletedEventArgs e)
        {
            setBusyStatus(false);

            // Clears the pending state only when this completion belongs to the stored send.
            if (pendingOperationUserState == e.UserState)
            {
                pendingOperationUserState = null;
            }

            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null)
            {
                throw e.Error;
            }

            if (e.Cancelled)
            {
                if (MainForm.Log.IsDebugEnabled)
                {
                    MainForm.Log.Debug("Webservice request cancelled by user.");
                }

                return;
            }

            // On success every tick is removed, so the request button is disabled until new rows
            // are ticked.
            ChangeAllSelection(false);

            RtlAwareMessageBox.Show(this, Properties.Resources.SendingGarminEtaSuccess, Properties.Resources.SmsResult_Success,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Sets every row's tick to the given value, then updates the request button.
        /// </summary>
        public void ChangeAllSelection(bool select)
        {
            foreach (DataGridViewRow row in objectsDataGridView.Rows)
            {
                row.Cells[selectedColumn.Name].Value = select;
            }

            checkSynchEnabled();

        }

        private void objectsDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Called after a click in any cell. The SelectedObjectIds getter commits the pending
            // checkbox edit, so the new tick is counted.
            checkSynchEnabled();
        }

        /// <summary>
        /// Restarts the three-step load chain. Setting objectsDataSet to null makes the
        /// SelectedObjectIds setter only store ids until SetObjects rebinds.
        /// </summary>
        void RefreshEta()
        {
            objectsDataSet = null;
            UserState userState = new UserState();
            SessionData.Service.GetParametersAsync(clientId,
                                                   (short)TrackingObjectType.Vehicle, string.Empty, userState);
            MainForm.Instance.AddAsyncOperation(userState);

        }
        /// <summary>
        /// Binds the grid to the filtered Object table; replaced on each SetObjects.
        /// </summary>
        BindingSource etaBindingSource;
        /// <summary>
        /// Removes this form's earlier pushpin first, then places a new one at the ETA position of
        /// the selected row, when that row has one. The grid allows one full-row selection, so
        /// index 0 is the whole selection.
        /// </summary>
        private async void buttonShowMap_Click(object sender, EventArgs e)
        {
            if (pushpinId != -1)
            {
                await MapsManager.Default.ClearPushpin(pushpinId);
            }
            DataRow[] etaRow = new DataRow[] { };
            if (objectsDataGridView.SelectedRows.Count > 0)
            {
                DataRowView row = (DataRowView)objectsDataGridView.SelectedRows[0].DataBoundItem;
                etaRow = row.Row.GetChildRows("Object_EtaRequest");
            }

            if (etaRow.Length > 0 && etaRow[0]["Y"] != DBNull.Value && etaRow[0]["X"] != DBNull.Value)
            {
                Pushpin pushpin = new Pushpin();
                pushpin.Symbol = Symbol.ClosedCrossGreen;
                // Passes the child row's Y value first and X second.
                pushpin.Location = new GpsLocation((double)etaRow[0]["Y"], (double)etaRow[0]["X"]);
                pushpin.ShowAddress = AppConfig.Default.ShowAddressOnMap;
                // Stores the new id so the next click or closing the form can remove this pushpin.
                pushpinId = await MapsManager.Default.AddPushpinAsync(pushpin, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. It also wires the button clicks, the grid's CellContentClick and
        /// CellFormatting, and the form's Load and FormClosed events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGarminEtaRequest));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            this.buttonRefersh = new DevExpress.XtraEditors.SimpleButton();
            this.buttonShowMap = new DevExpress.XtraEditors.SimpleButton();
            this.objectsDataGridView = new System.Windows.Forms.DataGridView();
            this.selectedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Distance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ETA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Updated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonRequestEta = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.buttonClose);
            this.groupBox1.Controls.Add(this.buttonRefersh);
            this.groupBox1.Controls.Add(this.buttonShowMap);
            this.groupBox1.Controls.Add(this.objectsDataGridView);
            this.groupBox1.Controls.Add(this.buttonRequestEta);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonRefersh
            // 
            resources.ApplyResources(this.buttonRefersh, "buttonRefersh");
            this.buttonRefersh.Name = "buttonRefersh";
            this.buttonRefersh.Click += new System.EventHandler(this.buttonRefersh_Click);
            // 
            // buttonShowMap
            // 
            resources.ApplyResources(this.buttonShowMap, "buttonShowMap");
            this.buttonShowMap.Name = "buttonShowMap";
            this.buttonShowMap.Click += new System.EventHandler(this.buttonShowMap_Click);
            // 
            // objectsDataGridView
            // 
            resources.ApplyResources(this.objectsDataGridView, "objectsDataGridView");
            this.objectsDataGridView.AllowUserToAddRows = false;
            this.objectsDataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.objectsDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.objectsDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.objectsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.objectsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectedColumn,
            this.Number,
            this.Distance,
            this.ETA,
            this.Updated,
            this.Status});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.objectsDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.objectsDataGridView.MultiSelect = false;
            this.objectsDataGridView.Name = "objectsDataGridView";
            this.objectsDataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.objectsDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.objectsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.objectsDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.objectsDataGridView_CellContentClick);
            this.objectsDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.objectsDataGridView_CellFormatting);
            // 
            // selectedColumn
            // 
            this.selectedColumn.DataPropertyName = SELECTED_COLUMN_NAME;
            this.selectedColumn.Frozen = true;
            resources.ApplyResources(this.selectedColumn, "selectedColumn");
            this.selectedColumn.Name = "selectedColumn";
            // 
            // Number
            // 
            this.Number.DataPropertyName = "Number";
            resources.ApplyResources(this.Number, "Number");
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            // 
            // Distance
            // 
            this.Distance.DataPropertyName = "Distance";
            resources.ApplyResources(this.Distance, "Distance");
            this.Distance.Name = "Distance";
            this.Distance.ReadOnly = true;
            // 
            // ETA
            // 
            this.ETA.DataPropertyName = "ETA";
            resources.ApplyResources(this.ETA, "ETA");
            this.ETA.Name = "ETA";
            this.ETA.ReadOnly = true;
            // 
            // Updated
            // 
            this.Updated.DataPropertyName = "Updated";
            resources.ApplyResources(this.Updated, "Updated");
            this.Updated.Name = "Updated";
            this.Updated.ReadOnly = true;
            // 
            // Status
            // 
            this.Status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Status.DataPropertyName = "StatusDescription";
            resources.ApplyResources(this.Status, "Status");
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // buttonRequestEta
            // 
            resources.ApplyResources(this.buttonRequestEta, "buttonRequestEta");
            this.buttonRequestEta.Name = "buttonRequestEta";
            this.buttonRequestEta.Click += new System.EventHandler(this.buttonRequestEta_Click);
            // 
            // FrmGarminEtaRequest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FrmGarminEtaRequest";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmGarminEtaRequest_FormClosed);
            this.Load += new System.EventHandler(this.FrmGarminEtaRequest_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectsDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView objectsDataGridView;
        private SimpleButton buttonRefersh;
        private SimpleButton buttonShowMap;
        private SimpleButton buttonRequestEta;
        private SimpleButton buttonClose;
        /// <summary>
        /// Checkbox column bound to the SELECTED data column; it is frozen so it stays visible
        /// while scrolling.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectedColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Distance;
        private System.Windows.Forms.DataGridViewTextBoxColumn ETA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Updated;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
    }
}
