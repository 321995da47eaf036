/*
 * Shows SMS messages from the shared web service in a dockable grid, with the selected message's
 * text below it. A full load fetches messages between the picked from and to moments and replaces
 * the table's rows. An incremental poll, run by button or by timerAttack, fetches rows after
 * _lastMessageId and merges them in. Both calls are asynchronous: completion handlers take the
 * first result table, AddExtraColumns fills From, To and ClientName, and the table is then bound
 * or merged. Polling stays off until a load has produced at least one row, and rows newer than the
 * last full load are drawn bold until selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Properties;
using tavl.WebRef;
using WeifenLuo.WinFormsUI.Docking;
using tavl;

namespace telleza {
    internal class FrmMailBox : DockContent {
        /// <summary>
        /// Table behind the grid. The first completed load creates it, and later loads refill or
        /// merge into it in place.
        /// </summary>
        private DataTable _messagesDataTable;
        private DataTable _newMessagesDataTable;
        /// <summary>
        /// Highest message id seen so far. GetNewMessagesAsync sends it as the starting point of an
        /// incremental fetch, and it stays 0 until a load returns rows.
        /// </summary>
        private int _lastMessageId;
        /// <summary>
        /// Value of _lastMessageId when the last full load finished. Rows with a larger
        /// SmsMessageId came in by polling and are drawn bold until read. Example: a full load
        /// ending at id 50, then a poll bringing 51 and 52, makes only those two rows bold.
        /// </summary>
        private int _lastMessageIdAfterFullRefresh;
        /// <summary>
        /// Set by SetLastMessage once the table holds rows. Until then a poll returns at once,
        /// because there is no id to poll from.
        /// </summary>
        private bool _checkForNewMessagesAllowed;
        private BindingSource _messageBindingSource;
        /// <summary>
        /// Ids above _lastMessageIdAfterFullRefresh that the user has selected. A full load clears
        /// this list.
        /// </summary>
        private readonly List<int> _readMessages;
        /// <summary>
        /// Turned off while an incremental result is bound or merged. That work raises
        /// CurrentChanged, which would otherwise mark the moved-to row as read.
        /// </summary>
        private bool _enableMarkingAsRead = true;

        private IContainer components;
        private Button btClose;
        private StatusStrip statusStrip;
        private TextBox tbText;
        private Label label1;
        private Label label2;
        private DateTimePicker fromDateDateTimePicker;
        private DateTimePicker toDateDateTimePicker;
        private Button btnFilter;
        private Button btSend;
        private Button btReply;
        private Button btCheckNew;
        private CheckBox ckAttack;
        private System.Windows.Forms.Timer timerAttack;
        private DateTimePicker fromTimeDateTimePicker;
        private DateTimePicker toTimeDateTimePicker;
        private CheckBox allClientsCheckBox;
        private PersistableDataGridView dataGridView;

        public FrmMailBox() {
            InitializeComponent();

            fromDateDateTimePicker.Value = DateTime.Now;
            fromTimeDateTimePicker.Value = DateTime.Now.Date;
            toDateDateTimePicker.Value = DateTime.Now;
            toTimeDateTimePicker.Value = DateTime.Now.Date.AddDays(1).AddSeconds(-1);

            // Each instance subscribes to the shared service's completion events, and the handlers
            // below pass the results into this form.
            SessionData.Service.GetClientSmsMessagesCompleted += Service_GetClientSmsMessagesCompleted;
            SessionData.Service.GetClientSmsMessagesFromIdCompleted += Service_GetClientSmsMessagesFromIdCompleted;
            dataGridView.CellFormatting += dataGridView_CellFormatting;
            dataGridView.AutoGenerateColumns = false;

            // Columns are built in code because AutoGenerateColumns is off. The settings load runs
            // again here, after CreateColumns, since InitializeComponent ran it before any column
            // existed.
            CreateColumns();
            dataGridView.LoadComponentSettings();

            _readMessages = new List<int>();
        }

        /// <summary>
        /// Retrieves new messages
        /// </summary>
        public void GetNewMessagesAsync() {
            // A poll needs a starting id, and only SetLastMessage provides one.
            if (_checkForNewMessagesAllowed == false) {
                return;
            }

            try {
                // -2 is sent in place of TrackData.ClientId only when the all-clients box is both
                // enabled and checked. FrmMailBox_Load enables that box only for users who can
                // manage clients.
                var clientId = allClientsCheckBox.Enabled && allClientsCheckBox.Checked ? -2 : TrackData.ClientId;
                if (MainForm.Log.IsDebugEnabled) {
                    MainForm.Log.DebugFormat("Starting GetClientSmsMessagesFromId({0}, {1})", _lastMessageId, clientId);
                }

                var userState = new UserState();
                // The UserState is registered with MainForm as a pending operation, and
                // Service_GetClientSmsMessagesFromIdCompleted removes it.
                SessionData.Service.GetClientSmsMessagesFromIdAsync(_lastMessageId, clientId, 1, userState);
                MainForm.Instance.AddAsyncOperation(userState);
            }
            catch (Exception ex) {
                if (MainForm.Log.IsErrorEnabled) {
                    MainForm.Log.Error("GetNewMessages. " + ex);
                }
            }
        }

        private void GetNewMessagesCompleted(DataTable dataTable) {
            if (MainForm.Log.IsDebugEnabled) {
                MainForm.Log.Debug("GetClientSmsMessagesFromId OK.");
            }

            AddExtraColumns(dataTable);
            _newMessagesDataTable = dataTable;
            _enableMarkingAsRead = false;
            
            // An empty result changes nothing, including the status caption.
            if (_newMessagesDataTable.Rows.Count > 0) {
                // With no table yet, or no current row to restore, the result simply becomes the
                // bound table.
                if (_messagesDataTable == null || _messageBindingSource.Current == null) {
                    CreateBindingSource(_newMessagesDataTable);
                    
                }
                else {
                    // The selected id is kept so the selection can be restored after Merge, since
                    // new rows shift positions in the sorted view.
                    var id = (int)((DataRowView)_messageBindingSource.Current)["SmsMessageId"];
                    // A primary key lets Merge update rows that share a SmsMessageId instead of
                    // adding duplicates.
                    AddRelations(_newMessagesDataTable);
                    _messagesDataTable.Merge(_newMessagesDataTable);
                    _messageBindingSource.Position = _messageBindingSource.Find("SmsMessageId", id);
                }

                // Raises _lastMessageId to the newest merged id, so the next poll starts after it.
                SetLastMessage();

                var message = string.Format(CultureInfo.CurrentCulture, Resources.YouHaveNewMessages, _newMessagesDataTable.Rows.Count);
                MainForm.Instance.mailStatusStaticItem.Caption = message;
                MainForm.Instance.mailStatusStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }

            _enableMarkingAsRead = true;
        }

        /// <summary>
        /// Retrieves messages for the date filter
        /// </summary>
        public void GetSmsMessagesAsync() {
            // Each bound is the date picker's day plus the time picker's time of day. Example: the
            // defaults give today 00:00:00 to today 23:59:59, because the to-time starts at
            // tomorrow's midnight minus one second.
            var dateFrom = fromDateDateTimePicker.Value.Date.AddTicks(fromTimeDateTimePicker.Value.TimeOfDay.Ticks);
            // Both bounds are marked as local time before they are sent.
            var dateFromUtc = DateTime.SpecifyKind(dateFrom, DateTimeKind.Local);
            var dateTo = toDateDateTimePicker.Value.Date.AddTicks(toTimeDateTimePicker.Value.TimeOfDay.Ticks);
            var dateToUtc = DateTime.SpecifyKind(dateTo, DateTimeKind.Local);

            GetSmsMessagesAsync(dateFromUtc, dateToUtc);
        }

        private void GetSmsMessagesAsync(DateTime dateFrom, DateTime dateTo) {
            // The filter button stays disabled until the completion handler runs, or the start fails
            // with a WebException, after which none runs. This prevents overlapping full loads.
            // VisibleChanged also checks it before starting a load.
            EnableGetSmsMessages(false);

            try {
                // Same client choice as in GetNewMessagesAsync.
                var clientId = allClientsCheckBox.Enabled && allClientsCheckBox.Checked ? -2 : TrackData.ClientId;
                if (MainForm.Log.IsDebugEnabled) {
                    MainForm.Log.DebugFormat("Starting GetSmsMessages({0}, {1}, {2})", dateFrom, dateTo, clientId);
                }

                var userState = new UserState();
                SessionData.Service.GetClientSmsMessagesAsync(dateFrom, dateTo, clientId, 1, userState);
                MainForm.Instance.AddAsyncOperation(userState);
            }
            catch (WebException ex) {
                if (MainForm.Log.IsErrorEnabled) {
                    MainForm.Log.Error("GetSmsMessages. " + ex);
                }
                EnableGetSmsMessages(true);
            }
            catch (Exception ex) {
                if (MainForm.Log.IsErrorEnabled) {
                    MainForm.Log.Error("GetSmsMessages. " + ex);
                }
                
                throw;
            }
        }

        private void GetSmsMessagesCompleted(DataTable dataTable) {
            if (MainForm.Log.IsDebugEnabled) {
                MainForm.Log.Debug("GetSmsMessages OK.");
            }

            AddExtraColumns(dataTable);

            // Every row now counts as old, so the read list starts over.
            _readMessages.Clear();

            if (_messagesDataTable == null) {
                CreateBindingSource(dataTable);
            }
            else {
                // With an existing table, its rows are cleared and the new ones merged in. This
                // keeps the binding source, its sort and the grid binding.
                _messagesDataTable.Rows.Clear();
                AddRelations(dataTable);
                _messagesDataTable.Merge(dataTable);
            }

            SetLastMessage();
            // Resets the bold threshold, so every row of a full load is drawn normally.
            _lastMessageIdAfterFullRefresh = _lastMessageId;

            MainForm.Instance.mailStatusStaticItem.Caption = string.Format(CultureInfo.CurrentCulture, Resources.YouHaveMessages, _messagesDataTable.Rows.Count);
            MainForm.Instance.mailStatusStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
        }

        private void EnableGetSmsMessages(bool enable) {
            btnFilter.Enabled = enable;
        }

        private void FrmMailBox_Load(object sender, EventArgs e) {
            // Only users who can manage clients get the polling box and the all-clients box.
            if(!UserRights.GetInstance().CanManageClients()) {
                return;
            }

            ckAttack.Visible = true;
            ckAttack.Enabled = true;

            allClientsCheckBox.Enabled = true;
            allClientsCheckBox.Visible = true;
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            // Rows are looked up through the binding source, so e.RowIndex follows its
            // SmsMessageId DESC sort.
            var row = (DataRowView)_messageBindingSource[e.RowIndex];
            if ((int)row["SmsMessageId"] > _lastMessageIdAfterFullRefresh && !_readMessages.Contains((int) row["SmsMessageId"])) {
                e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
            }
        }

        private void SetLastMessage() {
            if (_messagesDataTable != null && _messagesDataTable.Rows.Count>0) {
                // The newest id is found by sorting a separate view by SmsMessageId DESC.
                // _lastMessageId takes the first column of that top row. An empty or missing table
                // leaves both fields unchanged.
                var sortedView = new DataView(_messagesDataTable) { Sort = "SmsMessageId DESC" };
                _lastMessageId = (int) sortedView[0][0];
                _checkForNewMessagesAllowed = true;
            }
        }

        private void btClose_Click(object sender, EventArgs e) {
            // A window of its own: DockContent.Hide hides only content in a dock panel.
            ((Control)this).Hide();
        }

        private void btnFilter_Click(object sender, EventArgs e) {
            GetSmsMessagesAsync();
        }

        private void btCheckNew_Click(object sender, EventArgs e) {
            GetNewMessagesAsync();
        }

        private void btReply_Click(object sender, EventArgs e) {
            // Reply is offered only when a row is selected. The ClientId column exists only for
            // some result sets, so the client id is passed only when that column is present and holds a value.
            if(_messageBindingSource != null && _messageBindingSource.Current != null && ((DataRowView)_messageBindingSource.Current)["DriverId"] != null) {
                FrmSendMessage frmSendMessage;
                if (_messagesDataTable.Columns.Contains("ClientId") && ((DataRowView)_messageBindingSource.Current)["ClientId"] != DBNull.Value) {
                    frmSendMessage = new FrmSendMessage((int)((DataRowView)_messageBindingSource.Current)["DriverId"], (int)((DataRowView)_messageBindingSource.Current)["ClientId"]);
                }
                else {
                    frmSendMessage = new FrmSendMessage((int)((DataRowView)_messageBindingSource.Current)["DriverId"]);
                }

                frmSendMessage.Show(MainForm.Instance);
            }
        }

        private void FrmMailBox_FormClosing(object sender, FormClosingEventArgs e) {
            // The timer stops whether or not the close is turned into a hide.
            timerAttack.Stop();
            // HideOnClose in a window of its own: the close box hides it too (a disposed mailbox
            // stayed on the service's events, and the next one's messages failed to load).
            if (HideOnClose && e.CloseReason == CloseReason.UserClosing) {
                e.Cancel = true;
                ((Control)this).Hide();
            }
        }

        private void btSend_Click(object sender, EventArgs e) {
            var frmSendMessage = new FrmSendMessage(0);
            frmSendMessage.ShowDialog(this);
        }

        private void ckAttack_CheckedChanged(object sender, EventArgs e) {
            // Timer polling runs only while the box is checked. VisibleChanged also stops it on
            // hide and restarts it on show.
            if (ckAttack.Checked) {
                timerAttack.Start();
            }
            else {
                timerAttack.Stop();
            }
        }

        /// <summary>
        /// Each tick runs one incremental poll, every 10 seconds by the designer interval. The poll
        /// returns at once until a load has found rows.
        /// </summary>
        private void timerAttack_Tick(object sender, EventArgs e) {
            GetNewMessagesAsync();
        }

        private void FrmMailBox_VisibleChanged(object sender, EventArgs e) {
            // On hide, polling stops and focus returns to the main form.
            if (!Visible) {
                timerAttack.Stop();
                MainForm.Instance.Activate();
            }
            else {
                // Showing the form starts a full load unless one is still pending, which a
                // disabled btnFilter shows.
                if(btnFilter.Enabled) {
                    GetSmsMessagesAsync();
                }
                if(ckAttack.Checked) {
                    timerAttack.Start();
                }
            }
        }

        #region Webservice events

        private void Service_GetClientSmsMessagesCompleted(object sender, GetClientSmsMessagesCompletedEventArgs e) {
            // The filter is re-enabled and the pending operation removed before any check. An
            // error or a cancel therefore still leaves the form ready for another load.
            EnableGetSmsMessages(true);
            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null) {
                // The service error is rethrown from this handler.
                throw e.Error;
            }
            if (e.Cancelled) {
                if (MainForm.Log.IsDebugEnabled) {
                    MainForm.Log.Debug("Webservice request GetClientSmsMessagesAsync cancelled by user.");
                }
                return;
            }

            // Only the first table of the result is used. A null or empty result leaves the grid
            // unchanged.
            if (e.Result != null && e.Result.Tables.Count > 0) {
                GetSmsMessagesCompleted(e.Result.Tables[0]);
            }
        }

        void Service_GetClientSmsMessagesFromIdCompleted(object sender, GetClientSmsMessagesFromIdCompletedEventArgs e) {
            // Unlike the full load, this path never touches the filter button.
            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null) {
                throw e.Error;
            }
            if (e.Cancelled) {
                if (MainForm.Log.IsDebugEnabled) {
                    MainForm.Log.Debug("Webservice request GetClientSmsMessagesFromIdAsync cancelled by user.");
                }
                return;
            }

            if (e.Result != null && e.Result.Tables.Count > 0) {
                GetNewMessagesCompleted(e.Result.Tables[0]);
            }
        }
        #endregion

        private static void AddRelations(DataTable dataTable) {
            // The key lets Merge and BindingSource.Find match rows by SmsMessageId.
            dataTable.PrimaryKey = new [] { dataTable.Columns["SmsMessageId"] };
        }

        private void CreateBindingSource(DataTable dataTable) {
            _messagesDataTable = dataTable;

            AddRelations(_messagesDataTable);

            // Newest first. This source supplies Current, Find and the row lookup in
            // CellFormatting.
            _messageBindingSource = new BindingSource(dataTable, "") { Sort = "SmsMessageId DESC" };
            // Each new binding source gets the handler that shows the text, marks rows read and
            // updates Reply.
            _messageBindingSource.CurrentChanged += messageBindingSource_CurrentChanged;
            dataGridView.DataSource = _messageBindingSource;
        }

        private void messageBindingSource_CurrentChanged(object sender, EventArgs e) {
            CheckReplyEnabled();

            if (_messageBindingSource != null && _messageBindingSource.Current != null) {
                var row = ((DataRowView)_messageBindingSource.Current);
                tbText.Text = row["Text"].ToString();
                
                // A row is recorded as read only when it is above the bold threshold and marking
                // is enabled.
                if (_enableMarkingAsRead && (int)row["SmsMessageId"] > _lastMessageIdAfterFullRefresh) {
                    _readMessages.Add((int)row["SmsMessageId"]);
                }
            }
        }   

        /// <summary>
        /// Reply needs a received message (no login) from a driver on the selected row.
        /// </summary>
        private void CheckReplyEnabled() {
            if (_messageBindingSource != null && _messageBindingSource.Current != null && 
               (((DataRowView)_messageBindingSource.Current)["DriverId"] != DBNull.Value) &&
               (((DataRowView)_messageBindingSource.Current)["LoginId"] == DBNull.Value)) {
                btReply.Enabled = true;
            }
            else {
                btReply.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the display columns for each row of a fresh result table. Columns.Add throws if a
        /// column of that name already exists, so each table goes through here once.
        /// </summary>
        private static void AddExtraColumns(DataTable dataTable) {
            dataTable.Columns.Add("From", typeof(string));
            dataTable.Columns.Add("To", typeof(string));
            dataTable.Columns.Add("ClientName", typeof(string));

            var clients = MainForm.Instance.ClientDataTable;
            // Client names are looked up only when the result has a ClientId column and MainForm
            // has loaded its client table. ToDictionary throws if that table holds a ClientId
            // twice.
            var shouldSearchClient = dataTable.Columns.Contains("ClientId");
            var clientCache = shouldSearchClient && clients != null
                ? clients.AsEnumerable().ToDictionary(x => x.Field<int>("ClientId"),
                    x => x.Field<string>("Name"))
                : null;

            foreach (DataRow row in dataTable.Rows) {
                // With no LoginId, the office received the message, from the driver's Name or,
                // with no driver, from the Number. With a LoginId, the User sent it, to the Number
                // or to the driver's Name.
                if (row["LoginId"] == DBNull.Value) {
                    row["To"] = Resources.Office;
                    if (row["DriverId"] == DBNull.Value) {
                        row["From"] = row["Number"];
                    }
                    else
                    {
                        row["From"] = row["Name"];
                    }
                }
                else if (row["DriverId"] == DBNull.Value) {
                    row["From"] = row["User"];
                    row["To"] = row["Number"];
                }
                else {
                    row["From"] = row["User"];
                    row["To"] = row["Name"];
                }

                // Rows with no ClientId, or with an id missing from the cache, keep ClientName
                // null.
                if (clientCache != null && !row.IsNull("ClientId")) {
                    var clientId = row.Field<int>("ClientId");
                    string clientName;
                    if (clientCache.TryGetValue(clientId, out clientName)) {
                        row["ClientName"] = clientName;
                    }
                }
            }
        }

        /// <summary>
        /// Display order follows the order of adding. The Client column, bound to ClientName from
        /// AddExtraColumns, is added only for users who can manage clients.
        /// </summary>
        private void CreateColumns() {
            var displayIndex = 0;

            dataGridView.Columns.Add(new DataGridViewTextBoxColumn {
                Name = "From",
                HeaderText = Resources.Sender,
                DisplayIndex = displayIndex++,
                DataPropertyName = "From",
                Width = 100
            });

            dataGridView.Columns.Add(new DataGridViewTextBoxColumn {
                Name = "To",
                HeaderText = Resources.Recipient,
                DisplayIndex = displayIndex++,
                DataPropertyName = "To",
                Width = 100
            });

            dataGridView.Columns.Add(new DataGridViewTextBoxColumn
                                         {
                                             Name = "Text",
                                             HeaderText = Resources.MessageText,
                                             DisplayIndex = displayIndex++,
                                             DataPropertyName = "Text",
                                             AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                                             MinimumWidth = 200,
                                         });

            // The Date column is named DateTime but binds to the TimeStamp field.
            dataGridView.Columns.Add(new DataGridViewTextBoxColumn
                                         {
                                             Name = "DateTime",
                                             HeaderText = Resources.Date,
                                             DisplayIndex = displayIndex++,
                                             DataPropertyName = "TimeStamp",
                                             Width = 110,
                                         });

            if (UserRights.GetInstance().CanManageClients()) {
                dataGridView.Columns.Add(new DataGridViewTextBoxColumn {
                    Name = "Client",
                    DataPropertyName = "ClientName",
                    HeaderText = Resources.Client,
                    Width = 100,
                    DisplayIndex = displayIndex++,
                });
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. timerAttack fires every 10000 ms, HideOnClose is set, and the grid is
        /// read-only with single full-row selection, saving its settings under its SettingsKey.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMailBox));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btClose = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tbText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.fromDateDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toDateDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.btnFilter = new System.Windows.Forms.Button();
            this.btSend = new System.Windows.Forms.Button();
            this.btReply = new System.Windows.Forms.Button();
            this.btCheckNew = new System.Windows.Forms.Button();
            this.ckAttack = new System.Windows.Forms.CheckBox();
            this.timerAttack = new System.Windows.Forms.Timer(this.components);
            this.fromTimeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toTimeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.allClientsCheckBox = new System.Windows.Forms.CheckBox();
            this.dataGridView = new PersistableDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // btClose
            // 
            resources.ApplyResources(this.btClose, "btClose");
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Name = "btClose";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // tbText
            // 
            resources.ApplyResources(this.tbText, "tbText");
            this.tbText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tbText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbText.Name = "tbText";
            this.tbText.ReadOnly = true;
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
            // fromDateDateTimePicker
            // 
            resources.ApplyResources(this.fromDateDateTimePicker, "fromDateDateTimePicker");
            this.fromDateDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.fromDateDateTimePicker.MinDate = new System.DateTime(2005, 2, 1, 0, 0, 0, 0);
            this.fromDateDateTimePicker.Name = "fromDateDateTimePicker";
            // 
            // toDateDateTimePicker
            // 
            resources.ApplyResources(this.toDateDateTimePicker, "toDateDateTimePicker");
            this.toDateDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.toDateDateTimePicker.MinDate = new System.DateTime(2005, 2, 1, 0, 0, 0, 0);
            this.toDateDateTimePicker.Name = "toDateDateTimePicker";
            // 
            // btnFilter
            // 
            resources.ApplyResources(this.btnFilter, "btnFilter");
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btSend
            // 
            resources.ApplyResources(this.btSend, "btSend");
            this.btSend.Name = "btSend";
            this.btSend.Click += new System.EventHandler(this.btSend_Click);
            // 
            // btReply
            // 
            resources.ApplyResources(this.btReply, "btReply");
            this.btReply.Name = "btReply";
            this.btReply.Click += new System.EventHandler(this.btReply_Click);
            // 
            // btCheckNew
            // 
            resources.ApplyResources(this.btCheckNew, "btCheckNew");
            this.btCheckNew.Name = "btCheckNew";
            this.btCheckNew.Click += new System.EventHandler(this.btCheckNew_Click);
            // 
            // ckAttack
            // 
            resources.ApplyResources(this.ckAttack, "ckAttack");
            this.ckAttack.Name = "ckAttack";
            this.ckAttack.CheckedChanged += new System.EventHandler(this.ckAttack_CheckedChanged);
            // 
            // timerAttack
            // 
            this.timerAttack.Interval = 10000;
            this.timerAttack.Tick += new System.EventHandler(this.timerAttack_Tick);
            // 
            // fromTimeDateTimePicker
            // 
            resources.ApplyResources(this.fromTimeDateTimePicker, "fromTimeDateTimePicker");
            this.fromTimeDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.fromTimeDateTimePicker.Name = "fromTimeDateTimePicker";
            this.fromTimeDateTimePicker.ShowUpDown = true;
            // 
            // toTimeDateTimePicker
            // 
            resources.ApplyResources(this.toTimeDateTimePicker, "toTimeDateTimePicker");
            this.toTimeDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.toTimeDateTimePicker.Name = "toTimeDateTimePicker";
            this.toTimeDateTimePicker.ShowUpDown = true;
            // 
            // allClientsCheckBox
            // 
            resources.ApplyResources(this.allClientsCheckBox, "allClientsCheckBox");
            this.allClientsCheckBox.Name = "allClientsCheckBox";
            this.allClientsCheckBox.UseVisualStyleBackColor = true;
            // 
            // dataGridView
            // 
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToEditColumns = true;
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LemonChiffon;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView.SaveSettings = true;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.SettingsKey = "FrmMailBox.dataGridView";
            // 
            // FrmMailBox
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.allClientsCheckBox);
            this.Controls.Add(this.toTimeDateTimePicker);
            this.Controls.Add(this.fromTimeDateTimePicker);
            this.Controls.Add(this.ckAttack);
            this.Controls.Add(this.btCheckNew);
            this.Controls.Add(this.btReply);
            this.Controls.Add(this.btSend);
            this.Controls.Add(this.btnFilter);
            this.Controls.Add(this.toDateDateTimePicker);
            this.Controls.Add(this.fromDateDateTimePicker);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbText);
            this.Controls.Add(this.btClose);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft) | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.HideOnClose = true;
            this.MinimizeBox = false;
            this.Name = "FrmMailBox";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Float;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMailBox_FormClosing);
            this.Load += new System.EventHandler(this.FrmMailBox_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmMailBox_VisibleChanged);
            ((System.Configuration.IPersistComponentSettings)(this.dataGridView)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
