/*
 * Shows the client's SMS messages in a grid, filtered by a date range and by inbox, outbox or all,
 * and sends a typed or template text to drivers chosen in a checked combo box. Loading runs three
 * remote fetches together (drivers, templates, messages), and each binds its result through a
 * BindingSource behind a control. Checked drivers are mirrored as removable CheckEdit chips in a
 * scrollable pool. Clicking a chip unchecks the combo item, which rebuilds the pool. Sending runs
 * on a pool thread through a delegate's BeginInvoke and returns to the UI thread with the
 * control's BeginInvoke to show per-driver results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Properties;
using Jalterex.Logging;

namespace tavl.UserControls
{
    public partial class SmsXtraUserControl : XtraUserControl
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(SmsXtraUserControl));
        private const int SmsLength = 160;
        /// <summary>
        /// Master table of fetched messages. It is created on the first bind and afterwards cleared
        /// and merged into, so the same object persists; FilterMessages derives the grid's table
        /// from it.
        /// </summary>
        private DataTable _messageDataTable;
        private readonly List<int> _messagesRead = new List<int>();
        private BindingSource _messageBindingSource;
        private BindingSource _driversSource;
        private BindingSource _templateSource;
        /// <summary>
        /// Set at construction and refreshed in UserControlLoad. SendSms passes it to the service,
        /// while the fetch methods read TrackData.ClientId directly.
        /// </summary>
        private int _clientId = TrackData.ClientId;
        /// <summary>
        /// One-shot flag. The template handler sets it just before writing the memo, so the memo's
        /// changing handler skips resetting the template selection for that one change.
        /// </summary>
        private bool _leaveTemplAsItIs;

        /// <summary>
        /// Vertical scroll position saved when a chip removes a driver. It is restored after the
        /// pool rebuild and then reset to 0, so other rebuilds scroll to the top.
        /// </summary>
        private int _poolScrollH;

        public SmsXtraUserControl()
        {
            InitializeComponent();

            // Under the designer only the generated layout runs; no dates, handlers or length
            // limit are set.
            if (Utilities.InDesignMode)
            {
                return;
            }

            // Default range is today from 00:00:00 to 23:59:59, local time.
            dateFromdateEdit.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0,
                0);
            dateTodateEdit.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);

            smsgridView.FocusedRowChanged += OnSmsGridViewFocusedRowChanged;
            // Caps typed input at SmsLength, 160 characters.
            smsTextmemoEdit.Properties.MaxLength = SmsLength;
        }

        /// <summary>
        /// Clears the grid, re-reads the client id, then awaits all three fetches. A failure in any
        /// fetch is logged as a warning and the rest of the method still runs. Finally the
        /// all-clients checkbox is shown only to users allowed to manage clients.
        /// </summary>
        public async Task UserControlLoad()
        {
            smsgridControl.DataSource = null;
            _clientId = TrackData.ClientId;

            try
            {
                // WhenAll waits for all three tasks even if one fails and then rethrows. Each
                // Update method has already logged its own error.
                await Task.WhenAll(UpdateDrivers(), UpdateTemplates(), UpdateMessages());
            }
            catch (Exception exception)
            {
                Log.Warn("UserControlLoad()", exception);
            }

            _messagesRead.Clear();

            try
            {
                // UpdateMessages reads Enabled and Checked, not Visible. The else branch only
                // hides the checkbox.
                if (UserRights.GetInstance().CanManageClients())
                {
                    allClientscheckEdit.Enabled = true;
                    allClientscheckEdit.Visible = true;
                }
                else
                {
                    allClientscheckEdit.Visible = false;
                }
            }
            catch (Exception exception)
            {
                Log.Warn("UserControlLoad()", exception);
            }
        }

        /// <summary>
        /// Exposes the send button to the hosting code.
        /// </summary>
        public SimpleButton DefaultButton
        {
            get { return sendsimpleButton; }
        }

        #region callbacks

        /// <summary>
        /// Continues on the UI thread. UserControlLoad catches its own exceptions, so none reach
        /// this async void handler from there.
        /// </summary>
        private async void OnLoad(object sender, EventArgs e)
        {
            await UserControlLoad().ConfigureAwait(true);
        }

        private void OnSmsGridViewFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // A negative handle means no data row is focused and clears the detail. Otherwise the
            // Text column of the underlying DataRow is shown; formatting turns DBNull into an
            // empty string.
            smsTextDetailtextEdit.Text = e.FocusedRowHandle > -1
                ? string.Format("{0}", smsgridView.GetDataRow(e.FocusedRowHandle)["Text"])
                : string.Empty;
        }

        private async void OnRefreshSimpleButtonClick(object sender, EventArgs e)
        {
            await UpdateMessages().ConfigureAwait(true);
        }

        private void OnInOutComboBoxEditSelectedIndexChanged(object sender, EventArgs e)
        {
            FilterMessages();
        }

        /// <summary>
        /// Does nothing before the first bind. Otherwise it rebuilds the grid binding from the
        /// master table using the combo's selected index and sorts by SmsMessageId descending.
        /// </summary>
        private void FilterMessages()
        {
            if (_messageDataTable == null)
            {
                return;
            }

            _messageBindingSource = CreateMessageBindingSource(inOutcomboBoxEdit.SelectedIndex);

            if (_messageBindingSource != null && _messageBindingSource.DataSource != null)
            {
                _messageBindingSource.Sort = "SmsMessageId DESC";

                smsgridControl.DataSource = _messageBindingSource;
                return;
            }

            // Reached only when no source could be built; it leaves the grid empty.
            smsgridControl.DataSource = null;
        }

        private BindingSource CreateMessageBindingSource(int inboxType)
        {
            DataTable filteredTable = CreateMessageDataTable(inboxType);
            var source = new BindingSource(filteredTable, string.Empty);
            return source;
        }

        /// <summary>
        /// Index 0 keeps rows whose LoginId is null, and index 1 keeps rows whose LoginId is set.
        /// These filtered cases return new detached tables from ToTable. Any other index, including
        /// -1 when nothing is selected, returns the master table itself, so the grid binds directly
        /// to it.
        /// </summary>
        private DataTable CreateMessageDataTable(int inboxType)
        {
            var source = _messageDataTable;

            switch (inboxType)
            {
                case 0: // Inbox
                    using (var view = new DataView(source))
                    {
                        view.RowFilter = @"LoginId IS NULL";
                        return view.ToTable();
                    }

                case 1: // Outbox
                    using (var view = new DataView(source))
                    {
                        view.RowFilter = @"NOT LoginId IS NULL";
                        return view.ToTable();
                    }

                default: // All
                    return source;
            }
        }

        /// <summary>
        /// Any edit to the memo resets the template lookup to its first row, the placeholder,
        /// unless the change comes from picking a template.
        /// </summary>
        private void OnSmsTextMemoEditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_leaveTemplAsItIs)
            {
                _leaveTemplAsItIs = false;
                return;
            }

            // Row 0 is the placeholder that BindTemplates inserts, and its Text is empty. The
            // resulting EditValueChanged therefore returns early and leaves the memo as the user
            // typed it.
            templatesLookUpEdit.ItemIndex = 0;
        }

        /// <summary>
        /// Templates are refetched and rebound only when the dialog returns OK.
        /// </summary>
        private async void OnAddNewTemplateButtonEditClick(object sender, EventArgs e)
        {
            using (var frm = new AddNewSmsTemplateXtraForm())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    await UpdateTemplates();
                }
            }
        }

        private async void OnDeleteTemplateButtonEditClick(object sender, EventArgs e)
        {
            // Index 0 is the placeholder, so only real templates can be deleted.
            if (templatesLookUpEdit.ItemIndex > 0)
            {
                var whatToDo = MessageBox.Show(Resources.DataExplorerBaseDoYouWantToDeleteSelectedItems, "",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes == whatToDo)
                {
                    // Reads the current row of the template BindingSource, whose Position
                    // OnTemplatesLookUpEditValueChanged keeps equal to the lookup's ItemIndex. The
                    // row's first column is cast to int and used as the template id.
                    var smsId = ((DataRowView) ((BindingSource) templatesLookUpEdit.Properties.DataSource)
                        .Current)[0];
                    // The delete is a synchronous service call. The rebind after it resets the
                    // selection to the placeholder.
                    SessionData.Service.DeleteSmsTemplate((int) smsId);
                    await UpdateTemplates();
                }
            }
        }

        private void OnTemplatesLookUpEditValueChanged(object sender, EventArgs e)
        {
            // EditValue is the selected row's Text, because ValueMember is Text. The placeholder's
            // empty Text leaves the memo unchanged.
            var templateText = templatesLookUpEdit.EditValue.ToString();

            if (string.IsNullOrEmpty(templateText))
            {
                return;
            }

            // The flag must be set before Text is assigned. Otherwise the memo's changing handler
            // would reset the lookup to the placeholder.
            _leaveTemplAsItIs = true;
            smsTextmemoEdit.Text = templateText;
            ((BindingSource) templatesLookUpEdit.Properties.DataSource).Position = templatesLookUpEdit.ItemIndex;
        }

        #endregion

        #region Async

        /// <summary>
        /// Each fetch calls the service by method name and returns the named table, or null when no
        /// DataSet comes back. The caller then skips binding.
        /// </summary>
        private static async Task<DataTable> GetDriverDataTableAsync(int clientId,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var ds = await SessionData.Service.InvokeAsync<DataSet>("GetClientDrivers", new object[] {clientId},
                    cancellationToken)
                .ConfigureAwait(true);
            return ds == null ? null : ds.Tables["DRIVER"];
        }

        private static async Task<DataTable> GetSmsTemplatesDataTableAsync(int clientId,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var ds = await SessionData.Service.InvokeAsync<DataSet>("GetSmsTemplates", new object[] {clientId},
                    cancellationToken)
                .ConfigureAwait(true);
            return ds == null ? null : ds.Tables["USERSMS"];
        }

        /// <summary>
        /// Arguments go in the order dateFrom, dateTo, clientId, then a constant, and the
        /// SMSMESSAGE table is returned.
        /// </summary>
        private static async Task<DataTable> GetSmsMessageDataTableAsync(int clientId, DateTime dateFrom, DateTime dateTo,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var ds =
                await SessionData
                    .Service.InvokeAsync<DataSet>("GetClientSmsMessages",
                        new object[] {dateFrom, dateTo, clientId, 1},
                        cancellationToken)
                    .ConfigureAwait(true);
            return ds == null ? null : ds.Tables["SMSMESSAGE"];
        }

        /// <summary>
        /// Requests messages from a minimum id for a client and group, and returns the SMSMESSAGE
        /// table or null.
        /// </summary>
        private static async Task<DataTable> GetSmsMessageDataTableFromIdAsync(int minSmsMessageId, int clientId,
            int groupId,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var ds =
                await SessionData
                    .Service.InvokeAsync<DataSet>("GetClientSmsMessagesFromId",
                        new object[] {minSmsMessageId, clientId, groupId},
                        cancellationToken)
                    .ConfigureAwait(true);
            return ds == null ? null : ds.Tables["SMSMESSAGE"];
        }

        #endregion

        #region Methods

        /// <summary>
        /// Binds drivers only when a table came back. Errors are logged and rethrown, so
        /// Task.WhenAll in UserControlLoad sees them.
        /// </summary>
        public async Task UpdateDrivers()
        {
            try
            {
                var driversDataTable = await GetDriverDataTableAsync(TrackData.ClientId).ConfigureAwait(true);

                if (driversDataTable != null)
                {
                    BindDrivers(driversDataTable);
                }
            }
            catch (Exception exception)
            {
                Log.Error("UpdateDrivers()", exception);
                throw;
            }
        }

        private async Task UpdateTemplates()
        {
            try
            {
                var tmpSmsTemplatesDataTable =
                    await GetSmsTemplatesDataTableAsync(TrackData.ClientId).ConfigureAwait(true);

                if (tmpSmsTemplatesDataTable != null)
                {
                    BindTemplates(tmpSmsTemplatesDataTable);
                }
            }
            catch (Exception exception)
            {
                // Logs only when MainForm's logger has error logging enabled, but always rethrows.
                if (MainForm.Log.IsErrorEnabled)
                {
                    Log.Error("UpdateTemplates()", exception);
                }

                throw;
            }
        }

        /// <summary>
        /// The refresh button stays disabled for the whole fetch. The finally block re-enables it
        /// even when the fetch or the bind throws.
        /// </summary>
        private async Task UpdateMessages()
        {
            try
            {
                EnableGetSmsMessages(false);
                smsTextDetailtextEdit.Text = string.Empty;

                // SpecifyKind only sets the Kind flag; the clock value is not converted.
                var dateFrom = DateTime.SpecifyKind(dateFromdateEdit.DateTime, DateTimeKind.Local);
                var dateTo = DateTime.SpecifyKind(dateTodateEdit.DateTime, DateTimeKind.Local);

                // Get all clients if checkbox is checked
                var clientId = allClientscheckEdit.Enabled && allClientscheckEdit.Checked
                    ? -2
                    : TrackData.ClientId;

                // The client id is -2 when the all-clients checkbox is enabled and checked.
                var dataTableMessagesResult =
                    await GetSmsMessageDataTableAsync(clientId, dateFrom, dateTo).ConfigureAwait(true);

                if (dataTableMessagesResult != null)
                {
                    BindSmsMessages(dataTableMessagesResult);
                }
            }
            catch (Exception exception)
            {
                if (MainForm.Log.IsErrorEnabled)
                {
                    Log.Error("UpdateMessages()", exception);
                }

                throw;
            }
            finally
            {
                EnableGetSmsMessages(true);
            }
        }

        /// <summary>
        /// Adds the display columns to the incoming table and replaces the master's rows. It sets
        /// the primary key, refilters the grid and shows the message count in the main form's
        /// status item.
        /// </summary>
        private void BindSmsMessages(DataTable dataTable)
        {
            AddExtraColumns(dataTable);

            _messagesRead.Clear();

            if (_messageDataTable == null)
            {
                _messageDataTable = dataTable;
            }
            else
            {
                // Rows are cleared before Merge, so the master holds only the newest fetch while
                // remaining the same object. For example, 5 old rows followed by a fetch of 3
                // leaves 3 rows.
                _messageDataTable.Rows.Clear();
                _messageDataTable.Merge(dataTable);
            }

            // Makes SmsMessageId the primary key of the incoming table. This throws if that column
            // has duplicates or nulls.
            AddRelations(dataTable);
            FilterMessages();

            (MainForm.Instance.mailStatusStaticItem).Caption = string.Format(Resources.YouHaveMessages,
                _messageDataTable.Rows.Count);
            // The status item is made visible after every bind, even when the count is 0.
            MainForm.Instance.mailStatusStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
        }

        /// <summary>
        /// Adds From, To and ClientName unconditionally, so it must run once per freshly fetched
        /// table; a second call throws on the duplicate column names. The rows need LoginId,
        /// DriverId, Number, Name and User columns.
        /// </summary>
        private static void AddExtraColumns(DataTable dataTable)
        {
            dataTable.Columns.Add("From", typeof (string));
            dataTable.Columns.Add("To", typeof (string));
            dataTable.Columns.Add("ClientName", typeof (string));

            var clientDataTable = MainForm.Instance.ClientDataTable;
            var hasClientId = dataTable.Columns.Contains("ClientId");
            Dictionary<int, string> clientNames = null;

            if (hasClientId && clientDataTable != null)
            {
                // ToDictionary throws if the client table holds the same ClientId twice.
                clientNames = clientDataTable.AsEnumerable()
                    .ToDictionary(x => x.Field<int>("ClientId"), x => x.Field<string>("Name"));
            }

            foreach (DataRow row in dataTable.Rows)
            {
                // A null LoginId marks an incoming message. The text goes to the office and the
                // sender is the driver's Name, or the raw Number when no driver is linked.
                if (row["LoginId"] == DBNull.Value)
                {
                    row["To"] = Resources.Office;
                    row["From"] = row["DriverId"] == DBNull.Value ? row["Number"] : row["Name"];
                }
                else
                {
                    // An outgoing message comes from User and goes to the driver's Name, or to the
                    // Number when DriverId is null.
                    row["From"] = row["User"];
                    row["To"] = row["DriverId"] == DBNull.Value ? row["Number"] : row["Name"];
                }

                // Rows whose ClientId is null or not in the dictionary keep a DBNull ClientName.
                if (clientNames != null && !row.IsNull("ClientId"))
                {
                    string clientName;
                    if (clientNames.TryGetValue(row.Field<int>("ClientId"), out clientName))
                    {
                        row["ClientName"] = clientName;
                    }
                }
            }
        }

        private void EnableGetSmsMessages(bool enable)
        {
            refreshsimpleButton.Enabled = enable;
        }

        /// <summary>
        /// Sorts the templates by Description into a copy and inserts a placeholder at row 0 with
        /// UserSmsId 0 and empty Text. The placeholder's Description depends on the count before
        /// insertion: 0 templates gives NoTempletesFound, and 3 give ChoseTemplateOnDemand.
        /// </summary>
        private void BindTemplates(DataTable tmpSmsTemplatesDataTable)
        {
            using (var view = new DataView(tmpSmsTemplatesDataTable))
            {
                view.Sort = "Description ASC";

                using (var smsTemplatesDataTable = view.ToTable())
                {
                    var row = smsTemplatesDataTable.NewRow();
                    row[@"UserSmsId"] = 0;
                    row[@"ClientId"] = DBNull.Value;
                    row[@"Text"] = string.Empty;
                    row[@"Description"] = smsTemplatesDataTable.Rows.Count > 0
                        ? Resources.ChoseTemplateOnDemand
                        : Resources.NoTempletesFound;
                    smsTemplatesDataTable.Rows.InsertAt(row, 0);

                    _templateSource = new BindingSource()
                    {
                        DataSource = smsTemplatesDataTable
                    };

                    templatesLookUpEdit.Properties.ValueMember = @"Text";
                    templatesLookUpEdit.Properties.DisplayMember = @"Description";
                    templatesLookUpEdit.Properties.NullText = smsTemplatesDataTable.Rows.Count > 0
                        ? Resources.ChoseTemplateOnDemand
                        : Resources.NoTempletesFound;
                    templatesLookUpEdit.Properties.DataSource = _templateSource;
                    templatesLookUpEdit.ItemIndex = 0;
                    // The lookup is enabled only when at least one real template exists besides
                    // the placeholder.
                    templatesLookUpEdit.Enabled = smsTemplatesDataTable.Rows.Count > 1;
                    _templateSource.Position = 0;
                }
            }
        }

        /// <summary>
        /// Shows "Name (GsmNumber)" per driver and keeps the checked state across rebinds. The
        /// checked values are captured as strings before the DataSource is replaced, and items
        /// whose value string matches are checked again. If drivers 3 and 7 were checked, they stay
        /// checked after a refresh that adds driver 9.
        /// </summary>
        private void BindDrivers(DataTable driversDataTable)
        {
            driverscheckedComboBoxEdit.Properties.ValueMember = @"DriverId";
            driverscheckedComboBoxEdit.Properties.DisplayMember = @"Name2";

            // A BindingSource over a DataTable lists its DefaultView, so this sort orders the
            // combo items by Name.
            driversDataTable.DefaultView.Sort = "Name ASC";
            driversDataTable.Columns.Add(new DataColumn("Name2", typeof (string)));

            foreach (DataRow dr in driversDataTable.Rows)
            {
                dr["Name2"] = FormatDriver(dr.Field<string>("Name"), dr.Field<string>("GsmNumber"));
            }

            // Marks the computed Name2 values as unchanged.
            driversDataTable.AcceptChanges();

            _driversSource = new BindingSource()
            {
                DataSource = driversDataTable
            };

            var checkedItems = driverscheckedComboBoxEdit.Properties.GetItems()
                .Cast<CheckedListBoxItem>()
                .Where(item => item.CheckState == CheckState.Checked)
                .Select(item => item.Value.ToString())
                .ToList();

            driverscheckedComboBoxEdit.Properties.DataSource = _driversSource;

            var items = driverscheckedComboBoxEdit.Properties.GetItems()
                .Cast<CheckedListBoxItem>()
                .Where(x => checkedItems.Contains(x.Value.ToString()));

            foreach (var item in items)
            {
                item.CheckState = CheckState.Checked;
            }
        }

        /// <summary>
        /// A name and number "555" give "Name (555)", and a blank number gives the name alone.
        /// RefreshDriverPool strips the number again by cutting at the last " (".
        /// </summary>
        private static string FormatDriver(string name, string number)
        {
            return string.IsNullOrWhiteSpace(number) ? name : string.Format("{0} ({1})", name, number);
        }

        private static void AddRelations(DataTable dataTable)
        {
            dataTable.PrimaryKey = new[] {dataTable.Columns["SmsMessageId"]};
        }

        /// <summary>
        /// Drivers are refetched only when the creation dialog returns OK.
        /// </summary>
        private async void OnAddNewDriverButtonEditClick(object sender, EventArgs e)
        {
            var res = this.ShowCreateNewDriver();

            if (res == DialogResult.OK)
            {
                await OnDriverAdded();
            }
        }

        private Task OnDriverAdded()
        {
            return UpdateDrivers();
        }

        /// <summary>
        /// The value-changed handler is detached while the items are unchecked, so the pool is not
        /// rebuilt once per item. The finally block reattaches it and re-enables the controls even
        /// if clearing throws.
        /// </summary>
        private void OnClearDriverCacheFieldButtonEditClick(object sender, EventArgs e)
        {
            try
            {
                driverscheckedComboBoxEdit.EditValueChanged -=
                    OnDriversCheckedComboBoxEditValueChanged;

                EnableDriverControls(false);

                CleareSelectedDrivers();
            }
            finally
            {
                driverscheckedComboBoxEdit.EditValueChanged +=
                    OnDriversCheckedComboBoxEditValueChanged;

                EnableDriverControls(true);
            }
        }

        /// <summary>
        /// Empties the chip pool and unchecks every checked driver. It also runs after the results
        /// of a send are shown.
        /// </summary>
        private void CleareSelectedDrivers()
        {
            driverPoolpanelControl.Controls.Clear();

            foreach (CheckedListBoxItem item in driverscheckedComboBoxEdit.Properties.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    item.CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Rebuilds the pool whenever the checked drivers change. It then restores the scroll
        /// position saved by a chip click, which is 0 otherwise, and clears it.
        /// </summary>
        private void OnDriversCheckedComboBoxEditValueChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDriverControls(false);
                
                RefreshDriverPool();
            }
            finally
            {
                EnableDriverControls(true);

                driverPoolpanelControl.VerticalScroll.Value = _poolScrollH;
                _poolScrollH = 0;
            }
        }

        /// <summary>
        /// The combo's EditValue is a comma-separated id string. For example, "3, 7" splits into
        /// "3" and " 7", which int.Parse reads as 3 and 7 because it allows surrounding whitespace.
        /// The parsed ids only decide whether to continue, and the chips are built from the checked
        /// items.
        /// </summary>
        public void RefreshDriverPool()
        {
            driverPoolpanelControl.Controls.Clear();

            var comboValue = driverscheckedComboBoxEdit.EditValue.ToString();
            // An empty value, or a value longer than 10 characters without a comma, leaves the
            // pool empty. A single id such as "42" passes.
            if (string.IsNullOrEmpty(comboValue) ||
                ((comboValue.Length > 10) && (comboValue.IndexOf(",", StringComparison.Ordinal) < 0)))
            {
                return;
            }

            var drivers = comboValue
                .Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries)
                .Select(int.Parse)
                .ToArray();

            if (drivers.Length <= 0)
            {
                return;
            }

            // The chips flow left to right with 6 px gaps, wrapping to a new row 22 px lower when
            // the next chip would reach maxWidth. For example, with panel width 320 (maxWidth 300)
            // and 120 px chips, the first two sit at x 0 and 126, and the third reaches
            // 252+126=378, so it wraps to (0, 22).
            var maxWidth = driverPoolpanelControl.Width - 20;
            int currentMaxWidth = 0;
            int currentHeightRow = 0;

            // For each checked item, the name is the text before the last " (", which removes the
            // number FormatDriver added, and the value becomes the int driver id. The sequence is
            // lazy, so the chips are created inside the loop below.
            IEnumerable<CheckEdit> driversCheck =
                driverscheckedComboBoxEdit.Properties.Items
                    .Cast<CheckedListBoxItem>()
                    .Where(item => item.CheckState == CheckState.Checked)
                    .Select(item => new
                    {
                        item = item,
                        phoneOffset = item.Description.LastIndexOf(" (", StringComparison.Ordinal)
                    })
                    .Select(a => new
                    {
                        a.item,
                        a.phoneOffset,
                        driverId = (int) a.item.Value
                    })
                    .Select(a => new
                    {
                        a.driverId,
                        driverName = a.phoneOffset > -1
                            ? a.item.Description.Substring(0, a.phoneOffset)
                            : a.item.Description
                    }).Select(a => DriverPoolItemTemplete(a.driverId, a.driverName));

            foreach (CheckEdit checkEdit in driversCheck)
            {
                if (maxWidth <= (currentMaxWidth + (checkEdit.PreferredSize.Width + 6)))
                {
                    currentHeightRow = currentHeightRow + 22;
                    currentMaxWidth = 0;
                }

                checkEdit.Size = checkEdit.PreferredSize;
                checkEdit.Location = new Point(currentMaxWidth, currentHeightRow);
                // Clicking a chip unchecks the matching combo item.
                checkEdit.Click += OnDriverRemoveButtonEditCheckedChanged;

                driverPoolpanelControl.Controls.Add(checkEdit);

                currentMaxWidth = currentMaxWidth + (checkEdit.PreferredSize.Width + 6);
            }
        }

        /// <summary>
        /// Also toggles the send button, so no send can start while the pool is being rebuilt or
        /// cleared.
        /// </summary>
        private void EnableDriverControls(bool enable)
        {
            driverPoolpanelControl.Enabled = enable;
            cleareDriverCacheFieldbuttonEdit.Enabled = enable;
            driverscheckedComboBoxEdit.Enabled = enable;
            sendsimpleButton.Enabled = enable;
        }

        /// <summary>
        /// Tag carries the driver id that the click handler reads. The user-defined style draws the
        /// x image at the far side for the checked and grayed states, and setting Checked makes
        /// that glyph show.
        /// </summary>
        private static CheckEdit DriverPoolItemTemplete(int driverId, string driverName)
        {
            var checkName = string.Format("driverInPool_{0}", driverId);

            var check = new CheckEdit
            {
                Name = checkName,
                Text = driverName,
                Tag = driverId,
                ToolTip = Resources.RemoveDriver
            };

            check.Properties.CheckStyle = CheckStyles.UserDefined;
            check.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            check.Properties.PictureGrayed = check.Properties.PictureChecked = Resources.x;
            check.Cursor = Cursors.Hand;
            check.Checked = true;
            check.CheckState = CheckState.Checked;

            return check;
        }

        /// <summary>
        /// Disables the pool, which the value-changed handler's finally re-enables, and saves the
        /// scroll position. It then unchecks the first combo item with this id; that raises
        /// EditValueChanged and rebuilds the pool.
        /// </summary>
        private void OnDriverRemoveButtonEditCheckedChanged(object sender, EventArgs e)
        {
            driverPoolpanelControl.Enabled = false;

            var driverId = (int)((CheckEdit)sender).Tag;

            foreach (CheckedListBoxItem item in driverscheckedComboBoxEdit.Properties.Items)
            {
                if ((int) item.Value != driverId)
                {
                    continue;
                }

                _poolScrollH = driverPoolpanelControl.VerticalScroll.Value;
                item.CheckState = CheckState.Unchecked;
                return;
            }
        }

        private void OnSendSimpleButtonClick(object sender, EventArgs e)
        {
            // isMessageBlank is true when the trimmed memo text is non-empty.
            var isMessageBlank = !string.IsNullOrEmpty(smsTextmemoEdit.Text.Trim());
            var isDriversPoolHasDrivers = driverPoolpanelControl.Controls.Count > 0;

            // A send needs both text and at least one chip. Otherwise missing text is reported
            // first, and then a missing driver.
            if (isMessageBlank && isDriversPoolHasDrivers)
            {
                EnableDriverControls(false);
                sendsimpleButton.Enabled = false;

                // SendSms runs on a thread-pool thread through the delegate's BeginInvoke. The
                // driver controls and the send button stay disabled until SendSmsCallback
                // re-enables them on the UI thread.
                SendSmsDelegate taskHandler = SendSms;
                taskHandler.BeginInvoke(SendSmsCallback, taskHandler);
                return;
            }

            if (!isMessageBlank)
            {
                XtraMessageBox.Show(this, Resources.NothingToSendMsgBox);
                return;
            }

            XtraMessageBox.Show(this, Resources.SelectDriverPleaseMsgBox);
        }

        /// <summary>
        /// Reads the memo on the UI thread through Invoke, replaces newlines with spaces and drops
        /// carriage returns, so "a\r\nb" becomes "a b". It then calls the service synchronously for
        /// each checked driver, building a header line followed by one line per driver.
        /// </summary>
        private string SendSms()
        {
            var message = ((string) Invoke(new Func<string>(() => smsTextmemoEdit.Text.Substring(0))))
                .Replace("\n", " ").Replace("\r", "");
            var results = new StringBuilder();

            try
            {
                foreach (CheckedListBoxItem item in driverscheckedComboBoxEdit.Properties.Items)
                {
                    if (item.CheckState != CheckState.Checked)
                    {
                        continue;
                    }

                    // The integer result code is turned into text by BuildSendSmsResultText.
                    var sendResult = SessionData.Service.SendSMS2Driver((int) item.Value, message,_clientId);

                    if (results.Length == 0)
                    {
                        results.AppendLine(Resources.Results);
                    }

                    results.AppendLine(BuildSendSmsResultText(item.Description, sendResult));
                }
            }
            catch (System.Web.Services.Protocols.SoapException soapException)
            {
                // Queues re-enabling the send button on the UI thread. An SmsLimit error notifies
                // the main form and returns the lines collected so far, and any other error is
                // rethrown for the callback to log.
                BeginInvoke(new Action(() => sendsimpleButton.Enabled = true));

                var soapError = Telleza.SoapUtilities.SoapExceptionParser.ExtractError(soapException);

                if (soapError.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
                {
                    MainForm.Instance.NotifySmsSendingStatus();
                }
                else
                {
                    throw;
                }
            }

            // This is an empty string when no driver was checked or the limit was hit before the
            // first send. The callback then only re-enables the controls.
            return results.ToString();
        }

        private delegate string SendSmsDelegate();

        private delegate void ShowResultsMessageBoxDelegate(string results);

        /// <summary>
        /// Runs on the thread-pool thread. Any exception SendSms let escape is logged and treated
        /// as an empty result. An empty result shows no box and only re-enables the driver controls.
        /// </summary>
        private void SendSmsCallback(IAsyncResult ar)
        {
            // AsyncState is the delegate passed as state to BeginInvoke, and its EndInvoke
            // rethrows any exception that escaped SendSms.
            var taskHandler = (SendSmsDelegate) ar.AsyncState;

            string resultMessage;
            try
            {
                resultMessage = taskHandler.EndInvoke(ar);
            }
            catch (Exception exception)
            {
                Log.Error("SendSms()", exception);
                resultMessage = string.Empty;
            }

            if (resultMessage.Length <= 0)
            {
                BeginInvoke(new Action(() => EnableDriverControls(true)));
                return;
            }

            var handler = new ShowResultsMessageBoxDelegate(OnShowResultsMessageBox);
            // Moves the result text to the UI thread to show it.
            BeginInvoke(handler, resultMessage);
        }

        /// <summary>
        /// Shows the results, clears the driver selection and the pool, and re-enables the
        /// controls.
        /// </summary>
        private void OnShowResultsMessageBox(string results)
        {
            XtraMessageBox.Show(this, results, Resources.Sms, MessageBoxButtons.OK, MessageBoxIcon.Information);
            CleareSelectedDrivers();
            EnableDriverControls(true);
        }

        private static string BuildSendSmsResultText(string driverName, int result)
        {
            // The result code selects a resource key; for example, code 2 gives
            // "SMS2DriverResult_2". A missing or empty entry falls back to the unknown-error text.
            var resourceName = string.Format(CultureInfo.CurrentCulture, "SMS2DriverResult_{0}", result);
            var temp = Resources.ResourceManager.GetString(resourceName, Jalterex.Localization.CultureService.Current);

            if (string.IsNullOrEmpty(temp))
            {
                temp = Resources.SMS2DriverResult_UnknownError;
            }

            // driverName is the combo item's Description, including any number in parentheses.
            return string.Format(
                CultureInfo.CurrentCulture,
                Resources.SMS2DriverTo, driverName, temp);
        }

        private void OnSmsGridViewShowCustomizationForm(object sender, EventArgs e)
        {
            smsgridView.CustomizationForm.Text = Resources.Customization;
        }

        private void OnDateFromdateEditValueChanged(object sender, EventArgs e)
        {
            // Convert.ToDateTime returns DateTime.MinValue for a null EditValue, which is how a
            // cleared editor is detected.
            var dateFrom = Convert.ToDateTime(dateFromdateEdit.EditValue, CultureInfo.CurrentCulture);
            var dateTo = Convert.ToDateTime(dateTodateEdit.EditValue, CultureInfo.CurrentCulture);

            // A cleared start is reset to today at midnight, and the end is moved to today
            // 23:59:59 if it lay before today. Otherwise the start becomes the end editor's lower
            // bound.
            if (dateFrom == DateTime.MinValue)
            {
                var dateNow = DateTime.Now.Date;

                if (DateTime.Now.Date > dateTo)
                    dateTodateEdit.EditValue = dateNow.Add(new TimeSpan(23, 59, 59));

                dateFromdateEdit.EditValue = dateNow;
            }
            else
            {
                dateTodateEdit.Properties.MinValue = dateFrom;
            }
        }

        private void OnDateTodateEditValueChanged(object sender, EventArgs e)
        {
            var dateFrom = Convert.ToDateTime(dateFromdateEdit.EditValue, CultureInfo.CurrentCulture);
            var dateTo = Convert.ToDateTime(dateTodateEdit.EditValue, CultureInfo.CurrentCulture);

            // This mirrors the start handler. A cleared end is reset to today 23:59:59, and the
            // start is pulled back to today if it lay later. Otherwise the end becomes the start
            // editor's upper bound.
            if (dateTo == DateTime.MinValue)
            {
                var dateNow = DateTime.Now.Date;

                if (DateTime.Now.Date < dateFrom)
                    dateFromdateEdit.EditValue = dateNow;

                dateTodateEdit.EditValue = dateNow.Add(new TimeSpan(23, 59, 59));
            }
            else
            {
                dateFromdateEdit.Properties.MaxValue = dateTo;
            }
        }

        #endregion

        #region dispose

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base control disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
