/*
 * Loads the iButton messages of the vehicle selected in the objects window for the main form's
 * shared date range, shows them in a read-only grid and keeps the map on the current row's
 * position. A Find click goes through UpdateMessageList to GetObjectMessagesByDate, which starts
 * the asynchronous service call and blocks further refreshes until
 * ws_GetObjectIButtonDataCompleted runs. On success, GetAsyncIButtonByDate sets keys and a
 * relation on the returned DataSet and stores it in iButtonMessages. FillMessages then flattens it
 * through CreateDataTable into a new BindingSource, which the grid and MapsManager share. The two
 * date boxes and MainForm.DateFrom/DateTo write into each other, so every window works on the same
 * range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using System.Net;
using Telleza.Common;
using tavl.WebRef;
using tavl.Mapping;
using WeifenLuo.WinFormsUI.Docking;
using System.Globalization;
using DevExpress.XtraGrid.Views.Base;
using Jalterex.Logging;
using Jalterex.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using tavl.Properties;
using telleza;

namespace tavl
{
    internal class FrmIButton : DockContent
    {
        /// <summary>
        /// Writes the debug traces of construction and loading, and the per-message conversion
        /// errors in CreateDataTable.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The last service DataSet whose keys and relation were set without error; FillMessages
        /// flattens it for the grid.
        /// </summary>
        private DataSet iButtonMessages;
        /// <summary>
        /// Replaced by a new instance on every FillMessages and handed to MapsManager as well. It
        /// is null until the first fill, which is why ShowLocation checks it.
        /// </summary>
        private BindingSource iButtonBindingSource;

        /// <summary>
        /// False from the moment a request is sent until its completion arrives; UpdateMessageList
        /// does nothing while it is false.
        /// </summary>
        private bool refreshEnabled = true;

        public FrmIButton()
        {
            if (log.IsDebugEnabled)
            {
                log.Debug("Initializing FrmIButton constructor...");
            }

            InitializeComponent();
            // Results of GetObjectIButtonDataAsync arrive through this event on the shared service
            // object rather than through a per-call callback.
            SessionData.Service.GetObjectIButtonDataCompleted += new GetObjectIButtonDataCompletedEventHandler(ws_GetObjectIButtonDataCompleted);
            dateFromDateEdit.EditValue = MainForm.Instance.DateFrom;
            dateToDateEdit.EditValue = MainForm.Instance.DateTo;
            // The boxes take the main form's range before these two handlers are attached, so that
            // first assignment is not written back to MainForm.
            dateFromDateEdit.EditValueChanged += dateFrom_ValueChanged;
            dateToDateEdit.EditValueChanged += dateTo_ValueChanged;
            // Changes made to the range elsewhere are copied into these boxes by
            // MainForm_DateFromChanged and MainForm_DateToChanged.
            MainForm.Instance.DateFromChanged += MainForm_DateFromChanged;
            MainForm.Instance.DateToChanged += MainForm_DateToChanged;

            if (log.IsDebugEnabled)
            {
                log.Debug("FrmIButton constr OK.");
            }
        }

        /// <summary>
        /// Returns whichever source the latest FillMessages created, so a reference kept by a
        /// caller goes stale after the next fill.
        /// </summary>
        public BindingSource IButtonBindingSource
        {
            get { return iButtonBindingSource; }
        }

        /// <summary>
        /// Hides the window first, then clears the object pushpins from the map while keeping
        /// placemarks.
        /// </summary>
        public async Task HideIButton()
        {
            Hide();
            await MapsManager.Default.ClearGPSLayer(ClearPushpinsMode.ClearObjectsLeavePlacemarks, false);
        }

        private void HideStatus(object sender, EventArgs e)
        {
            // Stops the receiving-data operation, as StatusResponse and FillMessages also do.
            Operations.ReceivingIButtonData.Stop();
        }

        public void GetObjectMessagesByDate(int objectId, string numeris)
        {
            // Paired with the Stop calls in StatusResponse and FillMessages, which run once the
            // result has been handled.
            Operations.ReceivingIButtonData.Start();

            // Set back to false at the start of FillMessages.
            MainForm.Instance.SetOnlineStatus(true);
            var statusText = string.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.IBRecvDataFor, numeris);
            MainForm.Instance.SetInfoStatusStrip(statusText, Color.Blue);

            // Refresh stays disabled until the completion handler re-enables it. This blocks
            // overlapping requests whose results would race.
            EnableRefresh(false);
            var userState = new UserState();
            // Both bounds are tagged as Local so the service treats them as local wall-clock
            // times, whatever Kind the main form stored.
            SessionData.Service.GetObjectIButtonDataAsync(objectId,
                DateTime.SpecifyKind(MainForm.Instance.DateFrom, DateTimeKind.Local), DateTime.SpecifyKind(MainForm.Instance.DateTo, DateTimeKind.Local),
                userState);
            // The same UserState instance is removed again in ws_GetObjectIButtonDataCompleted via
            // e.UserState.
            MainForm.Instance.AddAsyncOperation(userState);
        }

        /// <summary>
        /// Async void because the completion event handler that calls it cannot await. Only a
        /// WebException is caught here; any other exception from the setup leaves the method and
        /// skips StatusResponse and FillMessages.
        /// </summary>
        private async void GetAsyncIButtonByDate(DataSet dsIButton)
        {
            try
            {
                // Primary keys and the MESSAGE to IBUTTONDATA relation are set on the service
                // result before any use. CreateDataTable relies on the relation name
                // "Message_IButtonData". The relation is added with constraints off, so an orphan
                // child row does not throw.
                dsIButton.Tables["MESSAGE"].PrimaryKey = new DataColumn[] { dsIButton.Tables["MESSAGE"].Columns["MessageId"] };
                dsIButton.Tables["OBJECT"].PrimaryKey = new DataColumn[] { dsIButton.Tables["OBJECT"].Columns["ObjectId"] };
                // Keying IBUTTONDATA on MessageId allows at most one iButton row per message,
                // which matches CreateDataTable reading only the first child row.
                dsIButton.Tables["IBUTTONDATA"].PrimaryKey = new DataColumn[] { dsIButton.Tables["IBUTTONDATA"].Columns["MessageId"] };
                dsIButton.Tables["DRIVER"].PrimaryKey = new DataColumn[] { dsIButton.Tables["DRIVER"].Columns["DriverId"] };
                dsIButton.Relations.Add("Message_IButtonData", dsIButton.Tables["MESSAGE"].Columns["MessageId"],
                    dsIButton.Tables["IBUTTONDATA"].Columns["MessageId"], false);

                // The field is only replaced when setup succeeds. After a WebException, the
                // previous DataSet, or null on the first call, is what FillMessages renders.
                iButtonMessages = dsIButton;
            }
            catch (WebException)
            {
                RtlAwareMessageBox.Show(Resources.DataTransfAbort, tavl.Properties.Resources.IButton, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Progress and the busy operation are cleared even when setup failed. FillMessages
            // still runs afterwards.
            StatusResponse();
            await FillMessages();
        }

        public async Task FillMessages()
        {
            // The body sets the grid's data source, the binding source and the main form's status
            // bar, so it runs through Tasks.OnUiThread bound to this form and cannot be cancelled.
            await Tasks.OnUiThread<Task>(this, async () =>
            {
                MainForm.Instance.SetOnlineStatus(false);

                Operations.ReceivingIButtonData.Stop();

                // The handler is only detached when the old source has rows. A source that ended
                // up empty keeps its handler, though nothing else references that source.
                if (iButtonBindingSource != null && iButtonBindingSource.Count > 0)
                    iButtonBindingSource.CurrentChanged -= new EventHandler(iButtonBindingSource_CurrentChanged);

                // This rebuilds the grid table from scratch on every completed request; rows are
                // never merged. This local shadows the DataSet field of the same name.
                var iButtonMessages = CreateDataTable(this.iButtonMessages);
                // The empty data member binds the source to the DataTable itself.
                iButtonBindingSource = new BindingSource(iButtonMessages, "");
                // A fresh handler goes onto every new source, so a move in the grid moves the map.
                iButtonBindingSource.CurrentChanged += new EventHandler(iButtonBindingSource_CurrentChanged);
                iButtonDataGridControl.DataSource = iButtonBindingSource;
                // The map manager reads the same BindingSource, so grid selection and map pins
                // stay in step. It must be reassigned each time a new source is created.
                MapsManager.Default.IButtonBindingSource = iButtonBindingSource;
                // This shows the location of the first row (Position 0) of the fresh source
                // straight away, without waiting for a selection change.
                await ShowLocation();

                var statusText = string.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.DataFromServUpdated, DateTime.Now.ToLongTimeString());

                MainForm.Instance.SetInfoStatusStrip(statusText, Color.Black);
                // Clears the progress bar that CreateDataTable's loop left below 100.
                MainForm.Instance.SetProgressToZero();
            }, CancellationToken.None);
        }

        /// <summary>
        /// Called after the setup in GetAsyncIButtonByDate whether or not that setup threw a
        /// WebException.
        /// </summary>
        public void StatusResponse()
        {
            MainForm.Instance.SetProgressToZero();
            Operations.ReceivingIButtonData.Stop();
        }

        /// <summary>
        /// Entry point of the Find button; it reads the selection at click time instead of keeping
        /// an object id of its own.
        /// </summary>
        internal void UpdateMessageList()
        {
            // Ignored while a request is in flight, as set by EnableRefresh.
            if (refreshEnabled)
            {
                // The request goes to the vehicle currently selected in the objects window. With
                // no selection, only a warning is shown.
                if (MainForm.Instance.ObjectsForm.ObjectsBindingSource != null && MainForm.Instance.ObjectsForm.ObjectsBindingSource.Count > 0)
                {
                    // The cast assumes the objects source lists DataRowView items holding ObjectId
                    // and Number columns.
                    var rowView = (DataRowView)MainForm.Instance.ObjectsForm.ObjectsBindingSource.Current;

                    var text = string.Format(
                               CultureInfo.CurrentCulture,
                               tavl.Properties.Resources.IBDataFromParams,
                               rowView["Number"]);

                    SetInfoText(text);
                    // The number is passed only for the status text; the request itself goes by
                    // ObjectId.
                    GetObjectMessagesByDate((int)rowView["ObjectId"], rowView["Number"].ToString());
                }
                else
                {
                    RtlAwareMessageBox.Show(tavl.Properties.Resources.SelectObjPls, tavl.Properties.Resources.IButton,
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Used by SetInfoText to post the title update to the UI thread.
        /// </summary>
        private delegate void setInfoTextHandler(string text);

        private void SetInfoText(string text)
        {
            // The title can be set from a non-UI thread. It is posted asynchronously, so the text
            // may change after this returns.
            if (InvokeRequired)
            {
                BeginInvoke(new setInfoTextHandler(setInfoTextInternal), new object[] { text });
                return;
            }
            setInfoTextInternal(text);
        }

        private void setInfoTextInternal(string text)
        {
            lock (iButtonFormGroupControl)
            {
                // The group caption is the details label followed by the given text, such as the
                // IBDataFromParams line built in UpdateMessageList.
                iButtonFormGroupControl.Text = string.Format("{0} {1}", tavl.Properties.Resources.IButtonMessageDetails, text);
            }
        }

        /// <summary>
        /// Re-shows the location of the row the source is already on; does nothing before the first
        /// fill or when the result is empty.
        /// </summary>
        public async Task ShowLocation()
        {
            if (iButtonBindingSource != null && iButtonBindingSource.Count > 0)
            {
                await ShowLocation(iButtonBindingSource.Position);
            }
        }

        /// <summary>
        /// Moves the shared source to rowIndex and then plots that row or reports that it has no
        /// location.
        /// </summary>
        public async Task ShowLocation(int rowIndex)
        {
            if (iButtonBindingSource != null && iButtonBindingSource.Count > 0)
            {
                // Setting Position can raise CurrentChanged, which calls back into this method.
                // That handler then runs the same lookup for the same row.
                iButtonBindingSource.Position = rowIndex;

                // The field and its count are checked again after Position has been set and before
                // Current is read.
                if (iButtonBindingSource != null && iButtonBindingSource.Count != 0)
                {
                    var drv = ((DataRowView)iButtonBindingSource.Current);
                    // 255 is the marker for "no location". It is kept when Speed is null, is not
                    // an integer, or literally equals 255. Any other value plots the row on the
                    // map. Otherwise the not-available box is shown.
                    var value = 255;
                    // A DataRowView returns DBNull rather than null for an empty cell.
                    // DBNull.ToString() gives an empty string, which fails to parse, so empty
                    // cells still end up as 255.
                    if (drv["Speed"] != null)
                    {
                        if (!Int32.TryParse(drv["Speed"].ToString(), out value))
                        {
                            value = 255;
                        }
                    }

                    // Position is passed rather than the row, because MapsManager holds the same
                    // binding source and looks the row up there.
                    if (value != 255)
                        await MapsManager.Default.ShowIButtonStatusChangePositionInfo(iButtonBindingSource.Position);
                    else
                        FrmMsgBox.ShowLocationNa();
                }
            }
        }

        private void EnableRefresh(bool enable)
        {
            // The flag and the button change together inside InvokeAsync, so the change may take
            // effect after this method returns.
            this.InvokeAsync(() =>
            {
                refreshEnabled = enable;
                btFind.Enabled = enable;
            });
        }

        /// <summary>
        /// Builds a flat table with one row per message that has an iButton child row, combining
        /// message, iButton and driver fields.
        /// </summary>
        private DataTable CreateDataTable(DataSet messagesDataSet)
        {
            // An invariant locale keeps the table's formatting and comparisons independent of the
            // user's culture.
            var dataTable = new DataTable("IButtonData") { Locale = CultureInfo.InvariantCulture };

            CreateColumns(dataTable);

            // An empty result still returns a table with every column, so the grid binding and its
            // column names keep working.
            if (messagesDataSet.Tables["MESSAGE"].Rows.Count == 0)
            {
                return dataTable;
            }

            foreach (DataRow item in messagesDataSet.Tables["MESSAGE"].Rows)
            {
                // Progress is the percentage of messages processed, e.g. row 3 of 12 gives 25. It
                // never reaches 100 inside the loop.
                MainForm.Instance.SetProgressBarProgress((int)(messagesDataSet.Tables["MESSAGE"].Rows.IndexOf(item) * 100.0 / messagesDataSet.Tables["MESSAGE"].Rows.Count));

                // Needs the "Message_IButtonData" relation added in GetAsyncIButtonByDate; without
                // it, GetChildRows throws before the try block is reached.
                var dependentrows = item.GetChildRows("Message_IButtonData");
                // Only the first child row is read; a message with no IBUTTONDATA child is skipped.
                if (dependentrows.Length == 0)
                    continue;
                var ibData = dependentrows[0];
                // Driver lookup goes through the shared client cache, not the DRIVER table of the
                // response. With no match, the row still gets added, with DriverID left null and
                // DriverName set to the NotAvailable text.
                dependentrows = Telleza.Common.ClientContext.Default.Generic.Tables["Driver"].Select(string.Format(CultureInfo.InvariantCulture, "IButtonId = {0}", ibData["IButtonID"]));
                DataRow driver = null;
                if (dependentrows != null && dependentrows.Length > 0)
                {
                    driver = dependentrows[0];
                }

                var newRow = dataTable.NewRow();
                // Set outside the try block, but Rows.Add is the last step inside it, so a message
                // whose conversion fails leaves no half-filled row behind.
                newRow["MessageID"] = item["MessageID"];
                // A failure converting any single field skips just that message. The failure is
                // logged, and the rows already added are kept.
                try
                {
                    // A null IButtonID is treated as 0, and 0 is shown as NotAvailable instead of
                    // a hex string. The cast assumes the column arrives as Int64.
                    long ibID = ibData["IButtonID"] == DBNull.Value ? 0 : (long)ibData["IButtonID"];
                    newRow["IButtonID"] = ibID == 0 ? tavl.Properties.Resources.NotAvailable : Converter.HexStringFromInt64(ibID);
                    // A null Status counts as off, so the grid never shows an empty status cell.
                    bool status = ibData["Status"] != DBNull.Value && ((bool)ibData["Status"]);
                    newRow["Status"] = status;
                    newRow["StatusName"] = status ? tavl.Properties.Resources.On : tavl.Properties.Resources.Off;
                    if (driver != null)
                    {
                        newRow["DriverID"] = driver["DriverID"];
                        newRow["DriverName"] = driver["Name"];
                    }
                    else
                    {
                        newRow["DriverName"] = tavl.Properties.Resources.NotAvailable;
                    }
                    // The service's GpsTime, VectorSpeed and VectorAngle are renamed to the
                    // DateTime, Speed and Angle columns. ShowLocation reads Speed to decide
                    // whether a row can be plotted.
                    newRow["DateTime"] = item["GpsTime"];
                    newRow["Speed"] = item["VectorSpeed"];
                    newRow["Altitude"] = item["Altitude"];
                    newRow["Angle"] = item["VectorAngle"];
                    newRow["X"] = item["X"];
                    newRow["Y"] = item["Y"];
                    dataTable.Rows.Add(newRow);
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                }
            }//end foreach

            return dataTable;
        }

        /// <summary>
        /// The column names must match those CreateDataTable writes and the FieldName values of the
        /// grid columns (DateTime, DriverName, StatusName and IButtonID). The remaining columns
        /// only reach the map through the shared binding source.
        /// </summary>
        private void CreateColumns(DataTable dataTable)
        {
            var dataColumn = new DataColumn("MessageID");
            dataColumn.DataType = Type.GetType("System.Int64");
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn("IButtonID");
            dataColumn.DataType = Type.GetType("System.String");
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn("Status");
            dataColumn.DataType = Type.GetType("System.Boolean");
            dataTable.Columns.Add(dataColumn);

            // Holds the On/Off text the grid shows, while Status keeps the boolean.
            dataTable.Columns.Add(new DataColumn("StatusName", typeof(string)));

            dataColumn = new DataColumn("DriverID");
            dataColumn.DataType = Type.GetType("System.Int32");
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn("DriverName");
            dataColumn.DataType = Type.GetType("System.String");
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn("DateTime");
            dataColumn.DataType = Type.GetType("System.DateTime");
            dataTable.Columns.Add(dataColumn);

            // Typed Int32, so an assigned VectorSpeed value is converted on Rows.Add, and a value
            // that cannot be converted throws into the per-message catch.
            dataColumn = new DataColumn("Speed");
            dataColumn.DataType = Type.GetType("System.Int32");
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn("Altitude");
            dataColumn.DataType = Type.GetType("System.Int32");
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn("Angle");
            dataColumn.DataType = Type.GetType("System.Int32");
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn("X");
            dataColumn.DataType = Type.GetType("System.Double");
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn("Y");
            dataColumn.DataType = Type.GetType("System.Double");
            dataTable.Columns.Add(dataColumn);
        }

        /// <summary>
        /// Only writes debug traces; the form needs no other setup on load.
        /// </summary>
        private void FrmRF_Load(object sender, EventArgs e)
        {
            if (log.IsDebugEnabled)
            {
                log.Debug("Loading FrmIButton form...");
            }

            if (log.IsDebugEnabled)
            {
                log.Debug("FrmIButton loaded OK.");
            }
        }

        private void btFind_Click(object sender, EventArgs e)
        {
            UpdateMessageList();
        }

        /// <summary>
        /// For example, with "to" at yesterday 18:00, clearing "from" sets "from" to today 00:00
        /// and "to" to today 23:59:59.
        /// </summary>
        private void dateFrom_EditValueChanged(object sender, EventArgs e)
        {
            // Convert.ToDateTime returns DateTime.MinValue for a null EditValue, which is how a
            // cleared box is detected below.
            DateTime selectedDateFrom = Convert.ToDateTime(dateFromDateEdit.EditValue, CultureInfo.CurrentCulture);
            DateTime selectedDateTo = Convert.ToDateTime(dateToDateEdit.EditValue, CultureInfo.CurrentCulture);

            // A cleared "from" box falls back to today at midnight. If "to" is before today, "to"
            // moves to 23:59:59 today so the range stays valid.
            if (selectedDateFrom == DateTime.MinValue)
            {
                DateTime defaultDF = DateTime.Now.Date;
                if (DateTime.Now.Date > selectedDateTo)
                {
                    this.dateToDateEdit.EditValue = defaultDF.Add(new TimeSpan(23, 59, 59));
                }
                dateFromDateEdit.EditValue = defaultDF;
            }
            else
            {
                // "to" cannot be set earlier than "from".
                this.dateToDateEdit.Properties.MinValue = selectedDateFrom;
            }
        }

        /// <summary>
        /// For example, with "from" at tomorrow 08:00, clearing "to" moves "from" to today 00:00
        /// and sets "to" to today 23:59:59.
        /// </summary>
        private void dateTo_EditValueChanged(object sender, EventArgs e)
        {
            DateTime selectedDateFrom = Convert.ToDateTime(dateFromDateEdit.EditValue, CultureInfo.CurrentCulture);
            DateTime selectedDateTo = Convert.ToDateTime(dateToDateEdit.EditValue, CultureInfo.CurrentCulture);

            // A cleared "to" box falls back to today at 23:59:59. If "from" is after today, "from"
            // moves back to today's midnight.
            if (selectedDateTo == DateTime.MinValue)
            {
                DateTime defaultDF = DateTime.Now.Date;
                if (DateTime.Now.Date < selectedDateFrom)
                {
                    this.dateFromDateEdit.EditValue = defaultDF;
                }
                dateToDateEdit.EditValue = defaultDF.Add(new TimeSpan(23, 59, 59));
            }
            else
            {
                // "from" cannot be set later than "to".
                this.dateFromDateEdit.Properties.MaxValue = selectedDateTo;
            }
        }

        /// <summary>
        /// Edits are pushed to the main form's shared range. Its change events write back into
        /// these boxes, which keeps other windows in sync.
        /// </summary>
        private void dateFrom_ValueChanged(object sender, EventArgs e)
        {
            MainForm.Instance.DateFrom = Convert.ToDateTime(this.dateFromDateEdit.EditValue);
        }

        private void dateTo_ValueChanged(object sender, EventArgs e)
        {
            MainForm.Instance.DateTo = Convert.ToDateTime(this.dateToDateEdit.EditValue);
        }

        /// <summary>
        /// Every position change in the grid, including those made by ShowLocation itself, plots
        /// the new current row.
        /// </summary>
        private async void iButtonBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            await ShowLocation(iButtonBindingSource.Position);
        }

        private void iButtonDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MainForm.Log.Error("DataError in IButton DataGridView", e.Exception);
            // The grid error is logged and swallowed so the window keeps running.
            e.ThrowException = false;
        }

        /// <summary>
        /// Raised by the shared service for GetObjectIButtonDataAsync; the order of steps below
        /// matters for unblocking the Find button.
        /// </summary>
        private void ws_GetObjectIButtonDataCompleted(object sender, GetObjectIButtonDataCompletedEventArgs e)
        {
            // Refresh is re-enabled and the pending operation removed before the result is
            // inspected. A failed or cancelled call therefore still unblocks the Find button.
            EnableRefresh(true);
            // Removes the same UserState that GetObjectMessagesByDate registered with
            // AddAsyncOperation.
            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null)
            {
                // A service error is rethrown on the completion callback rather than shown to the
                // user.
                throw e.Error;
            }
            else if (e.Cancelled)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Webservice request cancelled by user.");
                }
            }
            else
            {
                // Not awaited, since GetAsyncIButtonByDate is async void; this handler returns
                // before the grid is filled.
                GetAsyncIButtonByDate(e.Result);
            }
        }

        private void MainForm_DateToChanged(object sender, EventArgs e)
        {
            this.dateToDateEdit.EditValue = MainForm.Instance.DateTo;
        }

        private void MainForm_DateFromChanged(object sender, EventArgs e)
        {
            this.dateFromDateEdit.EditValue = MainForm.Instance.DateFrom;
        }

        /// <summary>
        /// The components container owns the two image collections created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The EditValueChanged range checks are attached here, before the
        /// constructor assigns the first dates, so they already run on those assignments. The grid
        /// is read-only, with filtering, grouping and column menus turned off, and it shows only
        /// four of the table's columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.Columns.GridColumn StatusGridColumn;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIButton));
            this.iButtonFormFilterPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.btFind = new DevExpress.XtraEditors.SimpleButton();
            this.dateToDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.dateFromDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.iButtonFormGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.iButtonDataGridControl = new DevExpress.XtraGrid.GridControl();
            this.iButtonDataGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.DateTimeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DriverNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IButtonIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.smallImages = new DevExpress.Utils.ImageCollection(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            StatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonFormFilterPanelControl)).BeginInit();
            this.iButtonFormFilterPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateToDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateToDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFromDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFromDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonFormGroupControl)).BeginInit();
            this.iButtonFormGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonDataGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).BeginInit();
            this.SuspendLayout();
            // 
            // StatusGridColumn
            // 
            resources.ApplyResources(StatusGridColumn, "StatusGridColumn");
            StatusGridColumn.FieldName = "StatusName";
            StatusGridColumn.Name = "StatusGridColumn";
            // 
            // iButtonFormFilterPanelControl
            // 
            resources.ApplyResources(this.iButtonFormFilterPanelControl, "iButtonFormFilterPanelControl");
            this.iButtonFormFilterPanelControl.Controls.Add(this.btFind);
            this.iButtonFormFilterPanelControl.Controls.Add(this.dateToDateEdit);
            this.iButtonFormFilterPanelControl.Controls.Add(this.dateFromDateEdit);
            this.iButtonFormFilterPanelControl.Name = "iButtonFormFilterPanelControl";
            // 
            // btFind
            // 
            resources.ApplyResources(this.btFind, "btFind");
            this.btFind.Name = "btFind";
            this.btFind.Click += new System.EventHandler(this.btFind_Click);
            // 
            // dateToDateEdit
            // 
            resources.ApplyResources(this.dateToDateEdit, "dateToDateEdit");
            this.dateToDateEdit.Name = "dateToDateEdit";
            this.dateToDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateToDateEdit.Properties.Buttons"))))});
            this.dateToDateEdit.Properties.DisplayFormat.FormatString = "G";
            this.dateToDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateToDateEdit.Properties.EditFormat.FormatString = "G";
            this.dateToDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateToDateEdit.Properties.Mask.EditMask = resources.GetString("dateTo.Properties.Mask.EditMask");
            this.dateToDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateToDateEdit.EditValueChanged += new System.EventHandler(this.dateTo_EditValueChanged);
            // 
            // dateFromDateEdit
            // 
            resources.ApplyResources(this.dateFromDateEdit, "dateFromDateEdit");
            this.dateFromDateEdit.Name = "dateFromDateEdit";
            this.dateFromDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateFromDateEdit.Properties.Buttons"))))});
            this.dateFromDateEdit.Properties.DisplayFormat.FormatString = "G";
            this.dateFromDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateFromDateEdit.Properties.EditFormat.FormatString = "G";
            this.dateFromDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateFromDateEdit.Properties.Mask.EditMask = resources.GetString("dateFrom.Properties.Mask.EditMask");
            this.dateFromDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateFromDateEdit.EditValueChanged += new System.EventHandler(this.dateFrom_EditValueChanged);
            // 
            // iButtonFormGroupControl
            // 
            resources.ApplyResources(this.iButtonFormGroupControl, "iButtonFormGroupControl");
            this.iButtonFormGroupControl.Controls.Add(this.iButtonDataGridControl);
            this.iButtonFormGroupControl.Name = "iButtonFormGroupControl";
            // 
            // iButtonDataGridControl
            // 
            resources.ApplyResources(this.iButtonDataGridControl, "iButtonDataGridControl");
            this.iButtonDataGridControl.MainView = this.iButtonDataGridView;
            this.iButtonDataGridControl.Name = "iButtonDataGridControl";
            this.iButtonDataGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.iButtonDataGridView});
            // 
            // iButtonDataGridView
            // 
            this.iButtonDataGridView.ActiveFilterEnabled = false;
            this.iButtonDataGridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.iButtonDataGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.iButtonDataGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.DateTimeGridColumn,
            this.DriverNameGridColumn,
            StatusGridColumn,
            this.IButtonIdGridColumn});
            this.iButtonDataGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.iButtonDataGridView.GridControl = this.iButtonDataGridControl;
            this.iButtonDataGridView.Name = "iButtonDataGridView";
            this.iButtonDataGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.iButtonDataGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.iButtonDataGridView.OptionsBehavior.Editable = false;
            this.iButtonDataGridView.OptionsCustomization.AllowFilter = false;
            this.iButtonDataGridView.OptionsCustomization.AllowGroup = false;
            this.iButtonDataGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.iButtonDataGridView.OptionsMenu.EnableColumnMenu = false;
            this.iButtonDataGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.iButtonDataGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.iButtonDataGridView.OptionsView.ShowGroupPanel = false;
            this.iButtonDataGridView.OptionsView.ShowIndicator = false;
            // 
            // DateTimeGridColumn
            // 
            resources.ApplyResources(this.DateTimeGridColumn, "DateTimeGridColumn");
            this.DateTimeGridColumn.DisplayFormat.FormatString = "G";
            this.DateTimeGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateTimeGridColumn.FieldName = "DateTime";
            this.DateTimeGridColumn.MinWidth = 120;
            this.DateTimeGridColumn.Name = "DateTimeGridColumn";
            // 
            // DriverNameGridColumn
            // 
            resources.ApplyResources(this.DriverNameGridColumn, "DriverNameGridColumn");
            this.DriverNameGridColumn.FieldName = "DriverName";
            this.DriverNameGridColumn.Name = "DriverNameGridColumn";
            // 
            // IButtonIdGridColumn
            // 
            resources.ApplyResources(this.IButtonIdGridColumn, "IButtonIdGridColumn");
            this.IButtonIdGridColumn.FieldName = "IButtonID";
            this.IButtonIdGridColumn.MinWidth = 120;
            this.IButtonIdGridColumn.Name = "IButtonIdGridColumn";
            // 
            // smallImages
            // 
            this.smallImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("smallImages.ImageStream")));
            this.smallImages.Images.SetKeyName(0, "64 bit.png");
            this.smallImages.Images.SetKeyName(1, "address books.png");
            this.smallImages.Images.SetKeyName(2, "advanced.png");
            this.smallImages.Images.SetKeyName(3, "applications.png");
            this.smallImages.Images.SetKeyName(4, "archive.png");
            this.smallImages.Images.SetKeyName(5, "back_alt.png");
            this.smallImages.Images.SetKeyName(6, "burn.png");
            this.smallImages.Images.SetKeyName(7, "calculator.png");
            this.smallImages.Images.SetKeyName(8, "cash.png");
            this.smallImages.Images.SetKeyName(9, "color.png");
            this.smallImages.Images.SetKeyName(10, "Computer On.png");
            this.smallImages.Images.SetKeyName(11, "Computer.png");
            this.smallImages.Images.SetKeyName(12, "copy doc.png");
            this.smallImages.Images.SetKeyName(13, "Credit card.png");
            this.smallImages.Images.SetKeyName(14, "delete archive.png");
            this.smallImages.Images.SetKeyName(15, "Desktop 2.png");
            this.smallImages.Images.SetKeyName(16, "down_alt.png");
            this.smallImages.Images.SetKeyName(17, "edit.png");
            this.smallImages.Images.SetKeyName(18, "Ekisho Deep Ocean HD1.png");
            this.smallImages.Images.SetKeyName(19, "exclamation.png");
            this.smallImages.Images.SetKeyName(20, "exit.png");
            this.smallImages.Images.SetKeyName(21, "folder.png");
            this.smallImages.Images.SetKeyName(22, "folder_smart.png");
            this.smallImages.Images.SetKeyName(23, "forward all.png");
            this.smallImages.Images.SetKeyName(24, "forward button white.png");
            this.smallImages.Images.SetKeyName(25, "forward button.png");
            this.smallImages.Images.SetKeyName(26, "forward.png");
            this.smallImages.Images.SetKeyName(27, "forward_alt.png");
            this.smallImages.Images.SetKeyName(28, "GeneralPreferences.png");
            this.smallImages.Images.SetKeyName(29, "Globe.png");
            this.smallImages.Images.SetKeyName(30, "Graphite Computer On.png");
            this.smallImages.Images.SetKeyName(31, "Graphite Desktop.png");
            this.smallImages.Images.SetKeyName(32, "Graphite Globe.png");
            this.smallImages.Images.SetKeyName(33, "heineken.png");
            this.smallImages.Images.SetKeyName(34, "help.png");
            this.smallImages.Images.SetKeyName(35, "iChat.png");
            this.smallImages.Images.SetKeyName(36, "info.png");
            this.smallImages.Images.SetKeyName(37, "install.png");
            this.smallImages.Images.SetKeyName(38, "intel 2.png");
            this.smallImages.Images.SetKeyName(39, "intel.png");
            this.smallImages.Images.SetKeyName(40, "iPhone.png");
            this.smallImages.Images.SetKeyName(41, "keyboard.png");
            this.smallImages.Images.SetKeyName(42, "library bookmarked.png");
            this.smallImages.Images.SetKeyName(43, "lock.png");
            this.smallImages.Images.SetKeyName(44, "minus white.png");
            this.smallImages.Images.SetKeyName(45, "minus.png");
            this.smallImages.Images.SetKeyName(46, "monitor.png");
            this.smallImages.Images.SetKeyName(47, "moon 2.png");
            this.smallImages.Images.SetKeyName(48, "moon 3.png");
            this.smallImages.Images.SetKeyName(49, "movies alt.png");
            this.smallImages.Images.SetKeyName(50, "movies.png");
            this.smallImages.Images.SetKeyName(51, "music 2.png");
            this.smallImages.Images.SetKeyName(52, "music.png");
            this.smallImages.Images.SetKeyName(53, "new archive.png");
            this.smallImages.Images.SetKeyName(54, "new doc.png");
            this.smallImages.Images.SetKeyName(55, "new mail.png");
            this.smallImages.Images.SetKeyName(56, "notebook.png");
            this.smallImages.Images.SetKeyName(57, "open alt.png");
            this.smallImages.Images.SetKeyName(58, "pause.png");
            this.smallImages.Images.SetKeyName(59, "Picture Cast.png");
            this.smallImages.Images.SetKeyName(60, "picture.png");
            this.smallImages.Images.SetKeyName(61, "play.png");
            this.smallImages.Images.SetKeyName(62, "plus.png");
            this.smallImages.Images.SetKeyName(63, "Podcast.png");
            this.smallImages.Images.SetKeyName(64, "public.png");
            this.smallImages.Images.SetKeyName(65, "record.png");
            this.smallImages.Images.SetKeyName(66, "refresh.png");
            this.smallImages.Images.SetKeyName(67, "remove.png");
            this.smallImages.Images.SetKeyName(68, "rewind button white.png");
            this.smallImages.Images.SetKeyName(69, "rewind button.png");
            this.smallImages.Images.SetKeyName(70, "RSS.png");
            this.smallImages.Images.SetKeyName(71, "RSS_alt.png");
            this.smallImages.Images.SetKeyName(72, "search.png");
            this.smallImages.Images.SetKeyName(73, "send.png");
            this.smallImages.Images.SetKeyName(74, "server.png");
            this.smallImages.Images.SetKeyName(75, "smiley sad.png");
            this.smallImages.Images.SetKeyName(76, "smiley.png");
            this.smallImages.Images.SetKeyName(77, "splash green.png");
            this.smallImages.Images.SetKeyName(78, "star.png");
            this.smallImages.Images.SetKeyName(79, "stop 2.png");
            this.smallImages.Images.SetKeyName(80, "stop.png");
            this.smallImages.Images.SetKeyName(81, "stop_alt.png");
            this.smallImages.Images.SetKeyName(82, "sun 2.png");
            this.smallImages.Images.SetKeyName(83, "sun.png");
            this.smallImages.Images.SetKeyName(84, "terminal.png");
            this.smallImages.Images.SetKeyName(85, "trash full.png");
            this.smallImages.Images.SetKeyName(86, "trash.png");
            this.smallImages.Images.SetKeyName(87, "unarchive.png");
            this.smallImages.Images.SetKeyName(88, "Universal.png");
            this.smallImages.Images.SetKeyName(89, "unread mail.png");
            this.smallImages.Images.SetKeyName(90, "up_alt.png");
            this.smallImages.Images.SetKeyName(91, "user.png");
            this.smallImages.Images.SetKeyName(92, "users.png");
            this.smallImages.Images.SetKeyName(93, "window.png");
            this.smallImages.Images.SetKeyName(94, "zoom in.png");
            this.smallImages.Images.SetKeyName(95, "zoom out.png");
            this.smallImages.Images.SetKeyName(96, "Road32.png");
            this.smallImages.Images.SetKeyName(97, "1357939815_map_magnify.png");
            this.smallImages.Images.SetKeyName(98, "1357940134_hourglass.png");
            this.smallImages.Images.SetKeyName(99, "1357940255_text_list_numbers.png");
            this.smallImages.Images.SetKeyName(100, "1357940382_arrow_circle_double.png");
            this.smallImages.Images.SetKeyName(101, "calendar_from.png");
            this.smallImages.Images.SetKeyName(102, "calendar_to.png");
            this.smallImages.Images.SetKeyName(103, "1357941988_plan.png");
            this.smallImages.Images.SetKeyName(104, "1357942075_length-measure.png");
            this.smallImages.Images.SetKeyName(105, "1357942225_preferences-system-time.png");
            this.smallImages.Images.SetKeyName(106, "1357947276_to_do_list_cheked_all.png");
            this.smallImages.Images.SetKeyName(107, "1358036656_filter_add.png");
            this.smallImages.Images.SetKeyName(108, "1358258275_old-zoom-original.png");
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            // 
            // FrmIButton
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.iButtonFormGroupControl);
            this.Controls.Add(this.iButtonFormFilterPanelControl);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)));
            this.HideOnClose = true;
            this.Name = "FrmIButton";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.Load += new System.EventHandler(this.FrmRF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.iButtonFormFilterPanelControl)).EndInit();
            this.iButtonFormFilterPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateToDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateToDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFromDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFromDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonFormGroupControl)).EndInit();
            this.iButtonFormGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iButtonDataGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl iButtonFormFilterPanelControl;
        private DevExpress.XtraEditors.GroupControl iButtonFormGroupControl;
        private DevExpress.XtraGrid.GridControl iButtonDataGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView iButtonDataGridView;
        private DevExpress.XtraEditors.SimpleButton btFind;
        /// <summary>
        /// Bound both ways to MainForm.DateTo; its minimum follows the "from" box.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateToDateEdit;
        /// <summary>
        /// Bound both ways to MainForm.DateFrom; its maximum follows the "to" box.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateFromDateEdit;
        private DevExpress.Utils.ImageCollection smallImages;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraGrid.Columns.GridColumn DateTimeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DriverNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IButtonIdGridColumn;
    }
}
