/*
 * Shows GPRS messages sent to and received from tracked units for a chosen date range, in two
 * read-only grids on separate tabs. Pressing the filter button starts an asynchronous call on the
 * shared SessionData.Service for whichever tab is selected. The call registers a UserState token
 * with MainForm and disables the button; the completion handler subscribed in the constructor
 * removes the token and, on success, binds the first returned table. Before binding, sent messages
 * are joined with a command catalogue that is fetched once and cached in gprsCmdDataSet. Closing
 * the form only hides it, so the same instance, its cache and its service subscriptions live on
 * between openings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Telleza.Common;
using Telleza.Common.Track;

using tavl.Properties;

namespace tavl
{
	public class FrmGprsMailBox : XtraForm
	{
        #region Members
        // Collumns to hide in grid
        private List<string> gridColumnsToHide = (new string[] { "GprsMessageId", "GprsCommandId", "GprsResponseId", "ObjectId", "LoginId", "ClientId", "Name" }).ToList();
        #endregion

		#region Constructors
		/// <summary>
		/// Each instance adds its two completion handlers to the shared service object, so every
		/// completion of those two service calls is delivered to this form.
		/// </summary>
		public FrmGprsMailBox()
		{
			this.InitializeComponent();

            // We set the icon to the brand specific icon.
            Icon brandIcon = Properties.BrandResources.Icon;
            if (brandIcon != null)
                this.Icon = brandIcon;

            // The default range covers the whole current local day, for example 00:00:00 through
            // 23:59:59, because AddDays(1).AddSeconds(-1) lands one second before the next
            // midnight.
            this.DateFrom = DateTime.Now.Date;
            this.DateTo = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
            SessionData.Service.GetClientGprsMessagesCompleted += new tavl.WebRef.GetClientGprsMessagesCompletedEventHandler(Service_GetClientSentDataCompleted);
            SessionData.Service.GetClientGprsResponsesCompleted += new tavl.WebRef.GetClientGprsResponsesCompletedEventHandler(Service_GetClientReceivedDataCompleted);
        }
		#endregion

		#region Properties
        /// <summary>
        /// Cached command catalogue whose first table must supply GprsCommandId, Command,
        /// Description, HasAnswer and NeedsValue. It stays null until the first sent-message
        /// request loads it.
        /// </summary>
        private DataSet gprsCmdDataSet = null;

        DateTime DateFrom
        {
            // An empty editor yields DateTime.MinValue through Convert.ToDateTime(null). The value
            // is passed through Utilities.SpecifyLocal before it is sent to the service.
            get { return Utilities.SpecifyLocal(Convert.ToDateTime(fromDateEdit.EditValue)); }
            set { this.fromDateEdit.EditValue = value; }
        }

        DateTime DateTo
        {
            get { return Utilities.SpecifyLocal(Convert.ToDateTime(toDateEdit.EditValue)); }
            set { this.toDateEdit.EditValue = value; }
        }
		#endregion

        #region Methods
        /// <summary>
        /// The catalogue is fetched synchronously on the UI thread, and only while the cache is
        /// still null. A null result is therefore retried on the next request.
        /// </summary>
        void GetSentDataAsync()
        {
            // Load commands
            if (this.gprsCmdDataSet == null)
                this.gprsCmdDataSet = SessionData.Service.GetGprsCommands();
            GetSentDataAsync(this.DateFrom, this.DateTo);
        }

        void GetReceivedDataAsync()
        {
            GetReceivedDataAsync(this.DateFrom, this.DateTo);
        }

        /// <summary>
        /// Starts the asynchronous request for sent messages. The filter button stays disabled
        /// until the completion handler runs. A WebException, after which none runs, is logged and
        /// the button enabled again; any other exception is logged and rethrown.
        /// </summary>
        void GetSentDataAsync(DateTime dateFrom, DateTime dateTo)
        {
            EnableFilterButton(false);
            try
            {
                // -2 is requested only when the all-clients box is both enabled and checked. The
                // Load handler enables the box just for users who may manage clients; every other
                // user always queries their own TrackData.ClientId.
                int clientId = (this.allClientsCheckBox.Enabled && this.allClientsCheckBox.Checked) ? -2 : Telleza.Common.Track.TrackData.ClientId;

                if (MainForm.Log.IsDebugEnabled)
                    MainForm.Log.DebugFormat("Starting GetSentGprsMessages({0}, {1}, {2})", dateFrom, dateTo, clientId);
                // The same token object is passed to the service and to MainForm, so the
                // completion handler can remove it again through e.UserState.
                UserState state = new UserState();

                SessionData.Service.GetClientGprsMessagesAsync(clientId, dateFrom, dateTo, null, state);
                MainForm.Instance.AddAsyncOperation(state);
            }
            catch (WebException exc)
            {
                if (MainForm.Log.IsErrorEnabled)
                    MainForm.Log.Error("GetSentGprsMessages. " + exc);
                EnableFilterButton(true);
            }
            catch (Exception exc)
            {
                if (MainForm.Log.IsErrorEnabled)
                    MainForm.Log.Error("GetSentGprsMessages. " + exc);
                throw;
            }
        }
        /// <summary>
        /// Same flow as the sent-message request, except that no command catalogue is needed and
        /// the service call takes no fourth filter argument.
        /// </summary>
        void GetReceivedDataAsync(DateTime dateFrom, DateTime dateTo)
        {
            EnableFilterButton(false);
            try
            {
                int clientId = (this.allClientsCheckBox.Enabled && this.allClientsCheckBox.Checked) ? -2 : Telleza.Common.Track.TrackData.ClientId;

                if (MainForm.Log.IsDebugEnabled)
                    MainForm.Log.DebugFormat("Starting GetReceivedGprsMessages({0}, {1}, {2})", dateFrom, dateTo, clientId);
                UserState state = new UserState();

                SessionData.Service.GetClientGprsResponsesAsync(clientId, dateFrom, dateTo, state);
                MainForm.Instance.AddAsyncOperation(state);
            }
            catch (WebException exc)
            {
                if (MainForm.Log.IsErrorEnabled)
                    MainForm.Log.Error("GetReceivedGprsMessages. " + exc);
                EnableFilterButton(true);
            }
            catch (Exception exc)
            {
                if (MainForm.Log.IsErrorEnabled)
                    MainForm.Log.Error("GetReceivedGprsMessages. " + exc);
                throw;
            }
        }
        /// <summary>
        /// The pending operation is removed first so MainForm's list is cleared on every outcome.
        /// An error re-enables the button before rethrowing from this handler. A cancellation only
        /// re-enables the button and logs. A result is used only when it has at least one table,
        /// and only Tables[0] is bound.
        /// </summary>
        void Service_GetClientSentDataCompleted(object sender, tavl.WebRef.GetClientGprsMessagesCompletedEventArgs e)
        {
            MainForm.Instance.RemoveAsyncOperation(e.UserState);
            if (e.Error != null)
            {
                this.EnableFilterButton(true);
                throw e.Error;
            }
            else if (e.Cancelled)
            {
                this.EnableFilterButton(true);
                if (MainForm.Log.IsDebugEnabled)
                    MainForm.Log.Debug("Webservice request GetClientSentDataAsync cancelled by user.");
            }
            else if (e.Result != null && e.Result.Tables.Count > 0)
            {
                this.GetGprsSentDataCompleted(e.Result.Tables[0]);
            }
        }

        /// <summary>
        /// Mirrors the sent handler for the received-message call, handing Tables[0] to
        /// GetGprsReceivedDataCompleted.
        /// </summary>
        void Service_GetClientReceivedDataCompleted(object sender, tavl.WebRef.GetClientGprsResponsesCompletedEventArgs e)
        {
            MainForm.Instance.RemoveAsyncOperation(e.UserState);
            if (e.Error != null)
            {
                this.EnableFilterButton(true);
                throw e.Error;
            }
            else if (e.Cancelled)
            {
                this.EnableFilterButton(true);
                if (MainForm.Log.IsDebugEnabled)
                    MainForm.Log.Debug("Webservice request GetClientReceivedDataAsync cancelled by user.");
            }
            else if (e.Result != null && e.Result.Tables.Count > 0)
            {
                this.GetGprsReceivedDataCompleted(e.Result.Tables[0]);
            }
        }
        /// <summary>
        /// Switches to the sent tab and binds the result. Without a usable catalogue, the raw
        /// service table is shown as it is. Otherwise each sent row is inner-joined with its
        /// catalogue entry on GprsCommandId. For example, with catalogue id 5 and sent rows for ids
        /// 5, 5 and 7, two rows are shown and the row for id 7 is dropped. A catalogue id listed
        /// twice would double its matches.
        /// </summary>
        private void GetGprsSentDataCompleted(DataTable dataTable)
        {
            if (tabControlGprsCommands.TabPages.Count > 0)
                tabControlGprsCommands.SelectedTabPageIndex = 0;

            // Fill grid with comamnds
            if (gprsCmdDataSet == null || gprsCmdDataSet.Tables.Count == 0 || gprsCmdDataSet.Tables[0].Rows.Count == 0)
            {
                sentGridControl.DataSource = dataTable;
                hideUnnecessaryGridColumns(this.sentGridView);
                localizeGridColumns(this.sentGridView);
                sentGridView.BestFitColumns();
            }
            else
            {
                // Bind with gprs message table
                var sMsg = from g in gprsCmdDataSet.Tables[0].AsEnumerable()
                           join s in dataTable.AsEnumerable() on g.Field<int>("GprsCommandId") equals s.Field<int>("GprsCommandId")
                           select new
                           {
                               // Field<int>, Field<short>, Field<bool> and Field<DateTime> throw
                               // on DBNull, so those columns must be non-null. Field<string>
                               // returns null, and DeliveryTime is read as nullable.
                               GprsCommandId = g.Field<int>("GprsCommandId"),
                               Command = g.Field<string>("Command"),
                               Description = g.Field<string>("Description") + ", HasAnswer: " + g.Field<bool>("HasAnswer") + ", NeedsValue: " + g.Field<bool>("NeedsValue") + ".",
                               GprsMessageId = s.Field<int>("GprsMessageId"),
                               LoginId = s.Field<int>("LoginId"),
                               ObjectId = s.Field<int>("ObjectId"),
                               Value = s.Field<string>("Value"),
                               TimeStamp = s.Field<DateTime>("TimeStamp"),
                               DeliveryTime = s.Field<DateTime?>("DeliveryTime"),
                               Status = s.Field<short>("Status")
                           };
                if (sMsg != null)
                {
                    // The projection is copied into a typed DataTable so the grid can bind to it.
                    // The grid creates its columns in the order they are added here, with
                    // Description last.
                    DataTable dataTableWithDescriptions = new DataTable();
                    dataTableWithDescriptions.Columns.Add(new DataColumn("GprsCommandId", typeof(int)));
                    dataTableWithDescriptions.Columns.Add(new DataColumn("LoginId", typeof(int)));
                    dataTableWithDescriptions.Columns.Add(new DataColumn("ObjectId", typeof(int)));
                    dataTableWithDescriptions.Columns.Add(new DataColumn("GprsMessageId", typeof(int)));
                    dataTableWithDescriptions.Columns.Add(new DataColumn("Command", typeof(string)));
                    dataTableWithDescriptions.Columns.Add(new DataColumn("Value", typeof(string)));
                    dataTableWithDescriptions.Columns.Add(new DataColumn("TimeStamp", typeof(DateTime)));
                    dataTableWithDescriptions.Columns.Add(new DataColumn("DeliveryTime", typeof(DateTime)));
                    dataTableWithDescriptions.Columns.Add(new DataColumn("Status", typeof(Int16)));
                    dataTableWithDescriptions.Columns.Add(new DataColumn("Description", typeof(string)));
                    foreach (var item in sMsg)
                    {
                        var row = dataTableWithDescriptions.NewRow();

                        row["GprsCommandId"] = item.GprsCommandId;
                        row["LoginId"] = item.LoginId;
                        row["ObjectId"] = item.ObjectId;
                        row["GprsMessageId"] = item.GprsMessageId;
                        row["Command"] = item.Command;
                        row["Description"] = item.Description;
                        row["Value"] = item.Value;
                        row["TimeStamp"] = item.TimeStamp;
                        // A missing delivery time is written as DBNull so the grid cell stays
                        // empty.
                        if (item.DeliveryTime == null)
                            row["DeliveryTime"] = DBNull.Value;
                        else
                            row["DeliveryTime"] = item.DeliveryTime;
                        row["Status"] = item.Status;

                        dataTableWithDescriptions.Rows.Add(row);
                    }
                    // Marks every added row as unchanged, so the bound table reports no pending
                    // edits.
                    dataTableWithDescriptions.AcceptChanges();
                    this.sentGridControl.DataSource = dataTableWithDescriptions;
                    hideUnnecessaryGridColumns(this.sentGridView);
                    localizeGridColumns(this.sentGridView);
                    sentGridView.BestFitColumns();
                }
            }
            // This is the only path that re-enables the filter button after a successful sent
            // request.
            sentGridControl.Refresh();
            this.btnFilter.Enabled = true;
        }
        /// <summary>
        /// Unlike the sent path, this binds the service table directly, with no join and no
        /// BestFitColumns call. The button is re-enabled before binding.
        /// </summary>
        private void GetGprsReceivedDataCompleted(DataTable dataTable)
        {
            if (tabControlGprsCommands.TabPages.Count > 1)
                tabControlGprsCommands.TabPages[1].Select();

            this.btnFilter.Enabled = true;
            receivedGridControl.DataSource = dataTable;
            receivedGridControl.Refresh();
            hideUnnecessaryGridColumns(this.receivedGridView);
            localizeGridColumns(this.receivedGridView);
        }

        private void EnableFilterButton(bool enable)
        {
            this.btnFilter.Enabled = enable;
        }
        #endregion

		#region Events
        #region Buttons
		/// <summary>
		/// Hiding keeps the instance, its cached catalogue and its current grid contents for the
		/// next time the form is shown.
		/// </summary>
		private void btClose_Click(object sender, EventArgs e)
		{
			this.Hide();
		}   

		/// <summary>
		/// Tab index 0 holds sent messages and any other index holds received ones, so one button
		/// serves both tabs.
		/// </summary>
		private void btnFilter_Click(object sender, EventArgs e)
		{
            if (tabControlGprsCommands.SelectedTabPageIndex == 0)
                GetSentDataAsync();
            else
                GetReceivedDataAsync();
		}
        #endregion

        #region Form
        /// <summary>
        /// The all-clients box is made usable only here, which in turn decides whether the -2
        /// client id can ever be requested.
        /// </summary>
        private void FrmGprsMailBox_Load(object sender, EventArgs e)
        {
            if (UserRights.GetInstance().CanManageClients())
            {
                allClientsCheckBox.Enabled = true;
                allClientsCheckBox.Visible = true;
            }
        }

        /// <summary>
        /// Closing is cancelled and turned into Hide so the form object survives. The button is
        /// re-enabled so that a request still pending at close does not leave it disabled when the
        /// form is shown again.
        /// </summary>
        private void FrmGprsMailBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.EnableFilterButton(true);
            e.Cancel = true;
            this.Hide();
        }
        #endregion

        #region Grid
        /// <summary>
        /// Replaces the numeric Status text with the GprsMessageStatus member name. Text that does
        /// not parse as an int is left unchanged. An int that matches no member is shown as its
        /// number, because enum ToString returns the number for undefined values.
        /// </summary>
        private void sentGridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "Status")
            {
                int value;
                if (!int.TryParse(e.DisplayText, out value))
                    return;

                GprsMessageStatus status = (GprsMessageStatus)value;
                if (e.DisplayText != null)
                {
                    string description = status.ToString();
                    e.DisplayText = description;
                }
            }
        }
        /// <summary>
        /// Limits the column header menu to best-fit, best-fit-all and clear-sorting by passing
        /// these ids to MainForm's shared handler.
        /// </summary>
        private void sentGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                GridStringId[] columns = new GridStringId[] {GridStringId.MenuColumnBestFit,GridStringId.MenuColumnBestFitAllColumns,
                                                          GridStringId.MenuColumnClearSorting};
                MainForm.Instance.OnGridViewPopupMenuShowing(columns, e.Menu as GridViewColumnMenu);
            }
        }

        /// <summary>
        /// A cleared start date resets itself to today's midnight. If the end date lies before
        /// today, it is first moved to today at 23:59:59. For example, clearing the start on day D
        /// while the end is D-1 23:59:59 yields D 00:00:00 through D 23:59:59. Otherwise the start
        /// becomes the end editor's minimum, so the range cannot be inverted. The assignments
        /// re-raise both editors' change events.
        /// </summary>
        private void fromDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            DateTime from = Convert.ToDateTime(fromDateEdit.EditValue, System.Globalization.CultureInfo.CurrentCulture);
            DateTime to = Convert.ToDateTime(toDateEdit.EditValue, System.Globalization.CultureInfo.CurrentCulture);
            if (from == DateTime.MinValue)
            {
                DateTime nowDate = DateTime.Now.Date;
                if (DateTime.Now.Date > to)
                {
                    this.toDateEdit.EditValue = nowDate.Add(new TimeSpan(23, 59, 59));
                }
                this.fromDateEdit.EditValue = nowDate;
            }
            else
            {
                this.toDateEdit.Properties.MinValue = from;
            }
        }

        /// <summary>
        /// Symmetric to the start-date handler. A cleared end date becomes today at 23:59:59, and a
        /// start date later than today is pulled back to today. Otherwise the end date becomes the
        /// start editor's maximum.
        /// </summary>
        private void toDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            DateTime from = Convert.ToDateTime(fromDateEdit.EditValue, System.Globalization.CultureInfo.CurrentCulture);
            DateTime to = Convert.ToDateTime(toDateEdit.EditValue, System.Globalization.CultureInfo.CurrentCulture);
            if (to == DateTime.MinValue)
            {
                DateTime nowDate = DateTime.Now.Date;
                if (DateTime.Now.Date < from)
                {
                    this.fromDateEdit.EditValue = nowDate;
                }
                this.toDateEdit.EditValue = nowDate.Add(new TimeSpan(23, 59, 59));
            }
            else
            {
                this.fromDateEdit.Properties.MaxValue = to;
            }
        }
        private void receivedGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                GridStringId[] columns = new GridStringId[] {GridStringId.MenuColumnBestFit,GridStringId.MenuColumnBestFitAllColumns,
                                                              GridStringId.MenuColumnClearSorting};
                MainForm.Instance.OnGridViewPopupMenuShowing(columns, e.Menu as GridViewColumnMenu);
            }
        }
        /// <summary>
        /// Colours Status cells by the raw cell value, not the display text: Accepted in red and
        /// Delivered in dark green. Created, Waiting and any other value keep the row's normal
        /// colour. Values that do not parse as an int are left untouched.
        /// </summary>
        private void sentGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView View = sender as GridView;
            if (e.Column.FieldName == "Status")
            {
                int value;
                if (!int.TryParse(e.CellValue.ToString(), out value))
                    return;

                string statusStr = View.GetRowCellDisplayText(e.RowHandle, View.Columns["Status"]);
                if (statusStr != null)
                {
                    GprsMessageStatus status = (GprsMessageStatus)value;
                    switch (status)
                    {
                        case GprsMessageStatus.Created:
                            break;
                        case GprsMessageStatus.Waiting:
                            break;
                        case GprsMessageStatus.Accepted:
                            e.Appearance.ForeColor = System.Drawing.Color.Red;
                            break;
                        case GprsMessageStatus.Delivered:
                            e.Appearance.ForeColor = System.Drawing.Color.DarkGreen;
                            break;
                    }
                }
            }
        }
        #endregion
		#endregion
        #region Grid functions
        /// <summary>
        /// Removes matching columns from the view instead of hiding them. After each RemoveAt, the
        /// index and the count step back so the column that shifts into slot i is checked too. For
        /// example, with [GprsMessageId, GprsCommandId, Command], both id columns are removed and
        /// only Command remains.
        /// </summary>
        private void hideUnnecessaryGridColumns(GridView grid)
        {
            int count = grid.Columns.Count;
            for (int i = 0; i < count; i++)
            {
                if (gridColumnsToHide.Contains(grid.Columns[i].FieldName))
                {
                    grid.Columns.RemoveAt(i);
                    i--;
                    count--;
                }
            }
        }

        /// <summary>
        /// Any field name not listed keeps the field name as its caption. TimeStamp uses the "g"
        /// format, which is short date plus short time. Every column is made read-only, unfocusable
        /// and unfilterable, whichever branch it took.
        /// </summary>
        private void localizeGridColumns(GridView grid)
        {
            foreach (GridColumn column in grid.Columns)
            {
                string displayName = column.FieldName;
                switch (column.FieldName)
                {
                    case "Number":
                        displayName = Resources.Number;
                        break;
                    case "Command":
                        displayName = Resources.GprsMsgBox_Command;
                        break;
                    case "Value":
                        displayName = Resources.GprsMsgBox_Value;
                        break;
                    case "Description":
                        displayName = Resources.Description;
                        break;
                    case "TimeStamp":
                        displayName = Resources.TimeStamp;
                        column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                        column.DisplayFormat.FormatString = "g";
                        break;
                    case "DeliveryTime":
                        displayName = Resources.DeliveryTime;
                        break;
                    case "Status":
                        displayName = Resources.Status;
                        column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
                        break;
                }
                column.Caption = displayName;
                column.OptionsColumn.AllowEdit = false;
                column.OptionsColumn.AllowFocus = false;
                column.OptionsColumn.ReadOnly = true;
                column.OptionsFilter.AllowAutoFilter = false;
                column.OptionsFilter.AllowFilter = false;
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Owns the designer-created components that need disposing, such as toolTip1, and is
        /// released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btClose;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.Label labelTo;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private System.Windows.Forms.CheckBox allClientsCheckBox;
        /// <summary>
        /// Page 0 is the sent tab and page 1 the received tab. btnFilter_Click and both completion
        /// methods rely on this order.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tabControlGprsCommands;
        private DevExpress.XtraTab.XtraTabPage tabPageSentGprsCommands;
        private DevExpress.XtraTab.XtraTabPage tabPageReceivedGprsCommands;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// DateFrom and DateTo read and write these editors, and their change handlers keep the
        /// start date no later than the end date.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit fromDateEdit;
        private DevExpress.XtraEditors.DateEdit toDateEdit;
        private DevExpress.XtraGrid.GridControl sentGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView sentGridView;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.XtraGrid.GridControl receivedGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView receivedGridView;

        /// <summary>
        /// Disposes the designer container only when called from Dispose(true), then lets the base
        /// form release its own resources.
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
        /// Builds and lays out the controls and attaches the button, grid, editor, Load and
        /// FormClosing handlers. btnFilter is the AcceptButton, so Enter starts a query. btClose is
        /// the CancelButton, so Escape hides the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGprsMailBox));
            this.btClose = new DevExpress.XtraEditors.SimpleButton();
            this.labelFrom = new System.Windows.Forms.Label();
            this.labelTo = new System.Windows.Forms.Label();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.allClientsCheckBox = new System.Windows.Forms.CheckBox();
            this.tabControlGprsCommands = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageSentGprsCommands = new DevExpress.XtraTab.XtraTabPage();
            this.sentGridControl = new DevExpress.XtraGrid.GridControl();
            this.sentGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPageReceivedGprsCommands = new DevExpress.XtraTab.XtraTabPage();
            this.receivedGridControl = new DevExpress.XtraGrid.GridControl();
            this.receivedGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.fromDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.toDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlGprsCommands)).BeginInit();
            this.tabControlGprsCommands.SuspendLayout();
            this.tabPageSentGprsCommands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sentGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sentGridView)).BeginInit();
            this.tabPageReceivedGprsCommands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.receivedGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.receivedGridView)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fromDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btClose
            // 
            resources.ApplyResources(this.btClose, "btClose");
            this.btClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Name = "btClose";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // labelFrom
            // 
            resources.ApplyResources(this.labelFrom, "labelFrom");
            this.labelFrom.Name = "labelFrom";
            // 
            // labelTo
            // 
            resources.ApplyResources(this.labelTo, "labelTo");
            this.labelTo.Name = "labelTo";
            // 
            // btnFilter
            // 
            resources.ApplyResources(this.btnFilter, "btnFilter");
            this.btnFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // allClientsCheckBox
            // 
            resources.ApplyResources(this.allClientsCheckBox, "allClientsCheckBox");
            this.allClientsCheckBox.Name = "allClientsCheckBox";
            this.allClientsCheckBox.UseVisualStyleBackColor = true;
            // 
            // tabControlGprsCommands
            // 
            resources.ApplyResources(this.tabControlGprsCommands, "tabControlGprsCommands");
            this.tabControlGprsCommands.Name = "tabControlGprsCommands";
            this.tabControlGprsCommands.SelectedTabPage = this.tabPageSentGprsCommands;
            this.tabControlGprsCommands.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageSentGprsCommands,
            this.tabPageReceivedGprsCommands});
            // 
            // tabPageSentGprsCommands
            // 
            this.tabPageSentGprsCommands.Controls.Add(this.sentGridControl);
            this.tabPageSentGprsCommands.Name = "tabPageSentGprsCommands";
            resources.ApplyResources(this.tabPageSentGprsCommands, "tabPageSentGprsCommands");
            // 
            // sentGridControl
            // 
            resources.ApplyResources(this.sentGridControl, "sentGridControl");
            this.sentGridControl.LookAndFeel.SkinName = "Blue";
            this.sentGridControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.sentGridControl.MainView = this.sentGridView;
            this.sentGridControl.Name = "sentGridControl";
            this.sentGridControl.ShowOnlyPredefinedDetails = true;
            this.sentGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.sentGridView});
            // 
            // sentGridView
            // 
            this.sentGridView.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.ColumnFilterButton.BackColor")));
            this.sentGridView.Appearance.ColumnFilterButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.ColumnFilterButton.BackColor2")));
            this.sentGridView.Appearance.ColumnFilterButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.ColumnFilterButton.BorderColor")));
            this.sentGridView.Appearance.ColumnFilterButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.ColumnFilterButton.ForeColor")));
            this.sentGridView.Appearance.ColumnFilterButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("sentGridView.Appearance.ColumnFilterButton.GradientMode")));
            this.sentGridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.sentGridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.sentGridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.sentGridView.Appearance.ColumnFilterButtonActive.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.ColumnFilterButtonActive.BackColor")));
            this.sentGridView.Appearance.ColumnFilterButtonActive.BackColor2 = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.ColumnFilterButtonActive.BackColor2")));
            this.sentGridView.Appearance.ColumnFilterButtonActive.BorderColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.ColumnFilterButtonActive.BorderColor")));
            this.sentGridView.Appearance.ColumnFilterButtonActive.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.ColumnFilterButtonActive.ForeColor")));
            this.sentGridView.Appearance.ColumnFilterButtonActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("sentGridView.Appearance.ColumnFilterButtonActive.GradientMode")));
            this.sentGridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.sentGridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.sentGridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.sentGridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.Empty.BackColor")));
            this.sentGridView.Appearance.Empty.Options.UseBackColor = true;
            this.sentGridView.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.EvenRow.BackColor")));
            this.sentGridView.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.EvenRow.ForeColor")));
            this.sentGridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.sentGridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.sentGridView.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.FilterCloseButton.BackColor")));
            this.sentGridView.Appearance.FilterCloseButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.FilterCloseButton.BackColor2")));
            this.sentGridView.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.FilterCloseButton.BorderColor")));
            this.sentGridView.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.FilterCloseButton.ForeColor")));
            this.sentGridView.Appearance.FilterCloseButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("sentGridView.Appearance.FilterCloseButton.GradientMode")));
            this.sentGridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.sentGridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.sentGridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.sentGridView.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.FilterPanel.BackColor")));
            this.sentGridView.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.FilterPanel.ForeColor")));
            this.sentGridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.sentGridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.sentGridView.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.FixedLine.BackColor")));
            this.sentGridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.sentGridView.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.FocusedCell.BackColor")));
            this.sentGridView.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.FocusedCell.ForeColor")));
            this.sentGridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.sentGridView.Appearance.FocusedCell.Options.UseForeColor = true;
            this.sentGridView.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.FocusedRow.BackColor")));
            this.sentGridView.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.FocusedRow.ForeColor")));
            this.sentGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.sentGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.sentGridView.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.FooterPanel.BackColor")));
            this.sentGridView.Appearance.FooterPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.FooterPanel.BackColor2")));
            this.sentGridView.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.FooterPanel.BorderColor")));
            this.sentGridView.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.FooterPanel.ForeColor")));
            this.sentGridView.Appearance.FooterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("sentGridView.Appearance.FooterPanel.GradientMode")));
            this.sentGridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.sentGridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.sentGridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.sentGridView.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.GroupButton.BackColor")));
            this.sentGridView.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.GroupButton.BorderColor")));
            this.sentGridView.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.GroupButton.ForeColor")));
            this.sentGridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.sentGridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.sentGridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.sentGridView.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.GroupFooter.BackColor")));
            this.sentGridView.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.GroupFooter.BorderColor")));
            this.sentGridView.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.GroupFooter.ForeColor")));
            this.sentGridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.sentGridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.sentGridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.sentGridView.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.GroupPanel.BackColor")));
            this.sentGridView.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.GroupPanel.ForeColor")));
            this.sentGridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.sentGridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.sentGridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.GroupRow.BackColor")));
            this.sentGridView.Appearance.GroupRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.GroupRow.BorderColor")));
            this.sentGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("sentGridView.Appearance.GroupRow.Font")));
            this.sentGridView.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.GroupRow.ForeColor")));
            this.sentGridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.sentGridView.Appearance.GroupRow.Options.UseBorderColor = true;
            this.sentGridView.Appearance.GroupRow.Options.UseFont = true;
            this.sentGridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.sentGridView.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.HeaderPanel.BackColor")));
            this.sentGridView.Appearance.HeaderPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.HeaderPanel.BackColor2")));
            this.sentGridView.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.HeaderPanel.BorderColor")));
            this.sentGridView.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.HeaderPanel.ForeColor")));
            this.sentGridView.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("sentGridView.Appearance.HeaderPanel.GradientMode")));
            this.sentGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.sentGridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.sentGridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.sentGridView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.HideSelectionRow.BackColor")));
            this.sentGridView.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.HideSelectionRow.ForeColor")));
            this.sentGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.sentGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.sentGridView.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.HorzLine.BackColor")));
            this.sentGridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.sentGridView.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.OddRow.BackColor")));
            this.sentGridView.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.OddRow.ForeColor")));
            this.sentGridView.Appearance.OddRow.Options.UseBackColor = true;
            this.sentGridView.Appearance.OddRow.Options.UseForeColor = true;
            this.sentGridView.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.Preview.BackColor")));
            this.sentGridView.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.Preview.ForeColor")));
            this.sentGridView.Appearance.Preview.Options.UseBackColor = true;
            this.sentGridView.Appearance.Preview.Options.UseForeColor = true;
            this.sentGridView.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.Row.BackColor")));
            this.sentGridView.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.Row.ForeColor")));
            this.sentGridView.Appearance.Row.Options.UseBackColor = true;
            this.sentGridView.Appearance.Row.Options.UseForeColor = true;
            this.sentGridView.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.RowSeparator.BackColor")));
            this.sentGridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.sentGridView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.SelectedRow.BackColor")));
            this.sentGridView.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.SelectedRow.ForeColor")));
            this.sentGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.sentGridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.sentGridView.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("sentGridView.Appearance.VertLine.BackColor")));
            this.sentGridView.Appearance.VertLine.Options.UseBackColor = true;
            this.sentGridView.GridControl = this.sentGridControl;
            this.sentGridView.Name = "sentGridView";
            this.sentGridView.OptionsBehavior.Editable = false;
            this.sentGridView.OptionsCustomization.AllowGroup = false;
            this.sentGridView.OptionsDetail.ShowDetailTabs = false;
            this.sentGridView.OptionsFilter.AllowFilterEditor = false;
            this.sentGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.sentGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.sentGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.sentGridView.OptionsView.ColumnAutoWidth = false;
            this.sentGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.sentGridView.OptionsView.EnableAppearanceOddRow = true;
            this.sentGridView.OptionsView.ShowDetailButtons = false;
            this.sentGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.sentGridView.OptionsView.ShowGroupPanel = false;
            this.sentGridView.OptionsView.ShowIndicator = false;
            this.sentGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.sentGridView_CustomDrawCell);
            this.sentGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.sentGridView_PopupMenuShowing);
            this.sentGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.sentGridView_CustomColumnDisplayText);
            // 
            // tabPageReceivedGprsCommands
            // 
            this.tabPageReceivedGprsCommands.Controls.Add(this.receivedGridControl);
            this.tabPageReceivedGprsCommands.Name = "tabPageReceivedGprsCommands";
            resources.ApplyResources(this.tabPageReceivedGprsCommands, "tabPageReceivedGprsCommands");
            // 
            // receivedGridControl
            // 
            resources.ApplyResources(this.receivedGridControl, "receivedGridControl");
            this.receivedGridControl.LookAndFeel.SkinName = "Blue";
            this.receivedGridControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.receivedGridControl.MainView = this.receivedGridView;
            this.receivedGridControl.Name = "receivedGridControl";
            this.receivedGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.receivedGridView});
            // 
            // receivedGridView
            // 
            this.receivedGridView.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.ColumnFilterButton.BackColor")));
            this.receivedGridView.Appearance.ColumnFilterButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.ColumnFilterButton.BackColor2")));
            this.receivedGridView.Appearance.ColumnFilterButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.ColumnFilterButton.BorderColor")));
            this.receivedGridView.Appearance.ColumnFilterButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.ColumnFilterButton.ForeColor")));
            this.receivedGridView.Appearance.ColumnFilterButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("receivedGridView.Appearance.ColumnFilterButton.GradientMode")));
            this.receivedGridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.receivedGridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.receivedGridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.receivedGridView.Appearance.ColumnFilterButtonActive.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.ColumnFilterButtonActive.BackColor")));
            this.receivedGridView.Appearance.ColumnFilterButtonActive.BackColor2 = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.ColumnFilterButtonActive.BackColor2")));
            this.receivedGridView.Appearance.ColumnFilterButtonActive.BorderColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.ColumnFilterButtonActive.BorderColor")));
            this.receivedGridView.Appearance.ColumnFilterButtonActive.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.ColumnFilterButtonActive.ForeColor")));
            this.receivedGridView.Appearance.ColumnFilterButtonActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("receivedGridView.Appearance.ColumnFilterButtonActive.GradientMode")));
            this.receivedGridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.receivedGridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.receivedGridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.receivedGridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.Empty.BackColor")));
            this.receivedGridView.Appearance.Empty.Options.UseBackColor = true;
            this.receivedGridView.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.EvenRow.BackColor")));
            this.receivedGridView.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.EvenRow.ForeColor")));
            this.receivedGridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.receivedGridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.receivedGridView.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.FilterCloseButton.BackColor")));
            this.receivedGridView.Appearance.FilterCloseButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.FilterCloseButton.BackColor2")));
            this.receivedGridView.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.FilterCloseButton.BorderColor")));
            this.receivedGridView.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.FilterCloseButton.ForeColor")));
            this.receivedGridView.Appearance.FilterCloseButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("receivedGridView.Appearance.FilterCloseButton.GradientMode")));
            this.receivedGridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.receivedGridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.receivedGridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.receivedGridView.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.FilterPanel.BackColor")));
            this.receivedGridView.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.FilterPanel.ForeColor")));
            this.receivedGridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.receivedGridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.receivedGridView.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.FixedLine.BackColor")));
            this.receivedGridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.receivedGridView.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.FocusedCell.BackColor")));
            this.receivedGridView.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.FocusedCell.ForeColor")));
            this.receivedGridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.receivedGridView.Appearance.FocusedCell.Options.UseForeColor = true;
            this.receivedGridView.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.FocusedRow.BackColor")));
            this.receivedGridView.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.FocusedRow.ForeColor")));
            this.receivedGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.receivedGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.receivedGridView.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.FooterPanel.BackColor")));
            this.receivedGridView.Appearance.FooterPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.FooterPanel.BackColor2")));
            this.receivedGridView.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.FooterPanel.BorderColor")));
            this.receivedGridView.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.FooterPanel.ForeColor")));
            this.receivedGridView.Appearance.FooterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("receivedGridView.Appearance.FooterPanel.GradientMode")));
            this.receivedGridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.receivedGridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.receivedGridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.receivedGridView.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.GroupButton.BackColor")));
            this.receivedGridView.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.GroupButton.BorderColor")));
            this.receivedGridView.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.GroupButton.ForeColor")));
            this.receivedGridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.receivedGridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.receivedGridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.receivedGridView.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.GroupFooter.BackColor")));
            this.receivedGridView.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.GroupFooter.BorderColor")));
            this.receivedGridView.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.GroupFooter.ForeColor")));
            this.receivedGridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.receivedGridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.receivedGridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.receivedGridView.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.GroupPanel.BackColor")));
            this.receivedGridView.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.GroupPanel.ForeColor")));
            this.receivedGridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.receivedGridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.receivedGridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.GroupRow.BackColor")));
            this.receivedGridView.Appearance.GroupRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.GroupRow.BorderColor")));
            this.receivedGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("receivedGridView.Appearance.GroupRow.Font")));
            this.receivedGridView.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.GroupRow.ForeColor")));
            this.receivedGridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.receivedGridView.Appearance.GroupRow.Options.UseBorderColor = true;
            this.receivedGridView.Appearance.GroupRow.Options.UseFont = true;
            this.receivedGridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.receivedGridView.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.HeaderPanel.BackColor")));
            this.receivedGridView.Appearance.HeaderPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.HeaderPanel.BackColor2")));
            this.receivedGridView.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.HeaderPanel.BorderColor")));
            this.receivedGridView.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.HeaderPanel.ForeColor")));
            this.receivedGridView.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("receivedGridView.Appearance.HeaderPanel.GradientMode")));
            this.receivedGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.receivedGridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.receivedGridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.receivedGridView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.HideSelectionRow.BackColor")));
            this.receivedGridView.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.HideSelectionRow.ForeColor")));
            this.receivedGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.receivedGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.receivedGridView.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.HorzLine.BackColor")));
            this.receivedGridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.receivedGridView.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.OddRow.BackColor")));
            this.receivedGridView.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.OddRow.ForeColor")));
            this.receivedGridView.Appearance.OddRow.Options.UseBackColor = true;
            this.receivedGridView.Appearance.OddRow.Options.UseForeColor = true;
            this.receivedGridView.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.Preview.BackColor")));
            this.receivedGridView.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.Preview.ForeColor")));
            this.receivedGridView.Appearance.Preview.Options.UseBackColor = true;
            this.receivedGridView.Appearance.Preview.Options.UseForeColor = true;
            this.receivedGridView.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.Row.BackColor")));
            this.receivedGridView.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.Row.ForeColor")));
            this.receivedGridView.Appearance.Row.Options.UseBackColor = true;
            this.receivedGridView.Appearance.Row.Options.UseForeColor = true;
            this.receivedGridView.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.RowSeparator.BackColor")));
            this.receivedGridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.receivedGridView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.SelectedRow.BackColor")));
            this.receivedGridView.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.SelectedRow.ForeColor")));
            this.receivedGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.receivedGridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.receivedGridView.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("receivedGridView.Appearance.VertLine.BackColor")));
            this.receivedGridView.Appearance.VertLine.Options.UseBackColor = true;
            this.receivedGridView.GridControl = this.receivedGridControl;
            this.receivedGridView.Name = "receivedGridView";
            this.receivedGridView.OptionsBehavior.Editable = false;
            this.receivedGridView.OptionsCustomization.AllowGroup = false;
            this.receivedGridView.OptionsFilter.AllowFilterEditor = false;
            this.receivedGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.receivedGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.receivedGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.receivedGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.receivedGridView.OptionsView.EnableAppearanceOddRow = true;
            this.receivedGridView.OptionsView.ShowGroupPanel = false;
            this.receivedGridView.OptionsView.ShowIndicator = false;
            this.receivedGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.receivedGridView_PopupMenuShowing);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnFilter);
            this.panel1.Controls.Add(this.btClose);
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.FromArgb(221, 236, 254);
            this.panel2.Controls.Add(this.fromDateEdit);
            this.panel2.Controls.Add(this.toDateEdit);
            this.panel2.Controls.Add(this.allClientsCheckBox);
            this.panel2.Controls.Add(this.labelFrom);
            this.panel2.Controls.Add(this.labelTo);
            this.panel2.Name = "panel2";
            // 
            // fromDateEdit
            // 
            resources.ApplyResources(this.fromDateEdit, "fromDateEdit");
            this.fromDateEdit.Name = "fromDateEdit";
            this.fromDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("fromDateEdit.Properties.Buttons"))))});
            this.fromDateEdit.Properties.DisplayFormat.FormatString = "G";
            this.fromDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fromDateEdit.Properties.EditFormat.FormatString = "G";
            this.fromDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fromDateEdit.Properties.Mask.EditMask = resources.GetString("fromDateEdit.Properties.Mask.EditMask");
            this.fromDateEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("fromDateEdit.Properties.Mask.MaskType")));
            this.fromDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.fromDateEdit.EditValueChanged += new System.EventHandler(this.fromDateEdit_EditValueChanged);
            // 
            // toDateEdit
            // 
            resources.ApplyResources(this.toDateEdit, "toDateEdit");
            this.toDateEdit.Name = "toDateEdit";
            this.toDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("toDateEdit.Properties.Buttons"))))});
            this.toDateEdit.Properties.DisplayFormat.FormatString = "G";
            this.toDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.toDateEdit.Properties.EditFormat.FormatString = "G";
            this.toDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.toDateEdit.Properties.Mask.EditMask = resources.GetString("toDateEdit.Properties.Mask.EditMask");
            this.toDateEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("toDateEdit.Properties.Mask.MaskType")));
            this.toDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.toDateEdit.EditValueChanged += new System.EventHandler(this.toDateEdit_EditValueChanged);
            // 
            // FrmGprsMailBox
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btClose;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControlGprsCommands);
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FrmGprsMailBox";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGprsMailBox_FormClosing);
            this.Load += new System.EventHandler(this.FrmGprsMailBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlGprsCommands)).EndInit();
            this.tabControlGprsCommands.ResumeLayout(false);
            this.tabPageSentGprsCommands.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sentGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sentGridView)).EndInit();
            this.tabPageReceivedGprsCommands.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.receivedGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.receivedGridView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fromDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDateEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
