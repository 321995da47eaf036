/*
 * Shows device messages in a grid, loaded from a web service asynchronously. A full load, from the
 * filter button or when the form becomes visible, fills the whole DataSet for a date range. An
 * incremental load, from the check-new button or the timer tick, asks only for messages after
 * _lastMessageId and merges them in. Both paths end in SetLastMessage, which records the highest
 * id and only then allows incremental loads. The grid is bound through a BindingSource sorted by
 * id descending; changes of its current row fill the read-only memo, set the reply button and
 * record ids in _readMessages.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Jalterex.Logging;
using Telleza.Common.Track;
using tavl.WebRef;
using XtraGridUtils = tavl.UserControls.XtraGridUtils;

namespace tavl
{
  internal partial class GarminMailboxForm : XtraForm
  {
    /// <summary>
    /// Holds the dataset from the first successful load; later loads merge into it rather than
    /// replacing it, so the BindingSource and grid binding stay attached.
    /// </summary>
    private DataSet _messagesDataSet;
    /// <summary>
    /// Highest GarminMessageId seen so far; sent as the starting id of incremental requests.
    /// </summary>
    private int _lastMessageId;
    /// <summary>
    /// Copy of _lastMessageId taken after each full load; rows with larger ids arrived through
    /// incremental loads.
    /// </summary>
    private int _lastMessageIdAfterFullRefresh;
    /// <summary>
    /// Turned off while incremental results are merged, so that current-row changes caused by the
    /// merge are not recorded in _readMessages.
    /// </summary>
    private bool _enableMarkingAsRead = true;
    /// <summary>
    /// Stays false until SetLastMessage finds at least one message; until then GetNewMessagesAsync
    /// returns without sending anything.
    /// </summary>
    private bool _checkForNewMessagesAllowed;
    private BindingSource _messageBindingSource;
    /// <summary>
    /// Ids of rows made current that are newer than the last full load; emptied on every full load.
    /// </summary>
    private readonly System.Collections.Generic.List<int> _readMessages;
    internal static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

    public GarminMailboxForm()
    {
      // InitializeComponent must run first, because CreateColumns adds columns to mailboxGridView
      // and uses its GridControl repository.
      InitializeComponent();

      CreateColumns();

      // The default range is the whole of today: GetMessagesAsync joins each date picker's date
      // with its time picker's time of day, so 00:00:00 and Now.Date.AddDays(1).AddSeconds(-1),
      // which is 23:59:59, bound the day.
      fromDateDateTimePicker.Value = DateTime.Now;
      fromTimeDateTimePicker.Value = DateTime.Now.Date;
      toDateDateTimePicker.Value = DateTime.Now;
      toTimeDateTimePicker.Value = DateTime.Now.Date.AddDays(1).AddSeconds(-1);

      // The handlers sit on a shared service object and are removed again in
      // GarminMailboxForm_FormClosed.
      SessionData.Service.GetClientGarminMessagesCompleted += Service_GetClientGarminMessagesCompleted;
      SessionData.Service.GetClientGarminMessagesFromIdCompleted += Service_GetClientGarminMessagesFromIdCompleted;

      mailboxGridView.CustomColumnDisplayText += mailboxGridView_CustomColumnDisplayText;

      _readMessages = new System.Collections.Generic.List<int>();
    }

    /// <summary>
    /// Completion of an incremental request. The pending operation is removed from MainForm before
    /// the error check, so it is cleared even when the error is rethrown.
    /// </summary>
    private void Service_GetClientGarminMessagesFromIdCompleted(object sender, GetClientGarminMessagesFromIdCompletedEventArgs e)
    {
      MainForm.Instance.RemoveAsyncOperation(e.UserState);

      if (e.Error != null)
      {
        throw e.Error;
      }
      if (e.Cancelled)
      {
        if (Log.IsDebugEnabled)
          Log.Debug("Webservice request Service_GetClientGarminMessagesFromIdAsync cancelled by user.");
      }
      else
      {
        // A null or table-less result is ignored and the grid keeps its rows.
        if (e.Result != null && e.Result.Tables.Count > 0)
        {
          GetNewMessagesCompleted(e.Result);
        }
      }
    }

    /// <summary>
    /// Completion of a full load. The filter button is re-enabled first, so it is usable again
    /// after an error or cancellation.
    /// </summary>
    private void Service_GetClientGarminMessagesCompleted(object sender, GetClientGarminMessagesCompletedEventArgs e)
    {
      EnableGetMessages(true);
      MainForm.Instance.RemoveAsyncOperation(e.UserState);

      if (e.Error != null)
      {
        throw e.Error;
      }
      if (e.Cancelled)
      {
        if (Log.IsDebugEnabled)
          Log.Debug("Webservice request Service_GetClientGarminMessagesAsync cancelled by user.");
      }
      else
      {
        if (e.Result != null && e.Result.Tables.Count > 0)
        {
          GetMessagesCompleted(e.Result);
        }
      }
    }

    /// <summary>
    /// Starts an incremental request for messages after _lastMessageId. Exceptions while starting
    /// the request are logged and not rethrown, so a timer tick that fails to start one does not
    /// stop the form.
    /// </summary>
    public void GetNewMessagesAsync()
    {
      if (!_checkForNewMessagesAllowed)
      {
        return;
      }

      try
      {
        // -2 replaces TrackData.ClientId only when the all-clients box is both enabled and
        // checked; GarminMailbox_Load enables it for users who can manage clients.
        int clientId = allClientsCheckBox.Enabled && allClientsCheckBox.Checked ? -2 : TrackData.ClientId;

        if (Log.IsDebugEnabled)
          Log.DebugFormat("Starting GetClientGarminMessagesFromId({0}, {1})", _lastMessageId, clientId);

        // The same UserState is registered with MainForm and comes back as e.UserState, which lets
        // the completion handler remove it.
        var userState = new UserState();
        SessionData.Service.GetClientGarminMessagesFromIdAsync(_lastMessageId, clientId, userState);
        MainForm.Instance.AddAsyncOperation(userState);
      }
      catch (Exception e)
      {
        if (Log.IsErrorEnabled)
          Log.Error("GetNewMessagesAsync. " + e);
      }
    }

    /// <summary>
    /// Merges an incremental result. When its GarminMessage table has no rows, nothing changes and
    /// the status caption keeps its previous text.
    /// </summary>
    private void GetNewMessagesCompleted(DataSet dataSet)
    {
      if (Log.IsDebugEnabled)
        Log.Debug("GetClientGarminMessagesFromId OK.");
      _enableMarkingAsRead = false;
      if (dataSet.Tables["GarminMessage"].Rows.Count > 0)
      {
        if (_messagesDataSet == null)
        {
          // No full load has succeeded yet, so this result becomes the bound dataset.
          CreateBindingSource(dataSet);
        }
        else
        {
          // The current row is captured before the merge and found again by id afterwards, since
          // new rows shift positions in the id-descending list. Example: with ids 12, 11, 10 and
          // 11 current at position 1, merging 13 and 14 moves 11 to position 3, which Find
          // returns.
          var current = (DataRowView)_messageBindingSource.Current;
          _messagesDataSet.Merge(dataSet);
          if (current != null)
            _messageBindingSource.Position = _messageBindingSource.Find("GarminMessageId", (int)current["GarminMessageId"]);
        }

        SetLastMessage();

        // The count shown is the row count of this incremental result, not the total in the grid.
        var notice = string.Format(CultureInfo.CurrentCulture, Properties.Resources.YouHaveNewGarminMessageFormat, dataSet.Tables["GarminMessage"].Rows.Count);

        MainForm.Instance.mailStatusStaticItem.Caption = notice;
        MainForm.Instance.mailStatusStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
      }
        _enableMarkingAsRead = true;
    }

    /// <summary>
    /// Both bounds are the date picker's date plus the time picker's time of day, marked local.
    /// Example: a date of 5 March with a time of 08:30 gives 5 March 08:30 local time.
    /// </summary>
    public void GetMessagesAsync()
    {
      GetMessagesAsync(
          DateTime.SpecifyKind(fromDateDateTimePicker.Value.Date.AddTicks(fromTimeDateTimePicker.Value.TimeOfDay.Ticks), DateTimeKind.Local),
          DateTime.SpecifyKind(toDateDateTimePicker.Value.Date.AddTicks(toTimeDateTimePicker.Value.TimeOfDay.Ticks), DateTimeKind.Local));
    }

    /// <summary>
    /// The filter button stays disabled until the completion handler re-enables it, so full loads
    /// do not overlap. A WebException while starting is only logged; any other exception is logged
    /// and rethrown.
    /// </summary>
    public void GetMessagesAsync(DateTime dateFrom, DateTime dateTo)
    {
      EnableGetMessages(false);

      try
      {
        int clientId = allClientsCheckBox.Enabled && allClientsCheckBox.Checked ? -2 : TrackData.ClientId;

        if (Log.IsDebugEnabled)
          Log.DebugFormat("Starting GetClientGarminMessagesAsync({0}, {1}, {2})", dateFrom, dateTo, clientId);

        var userState = new UserState();
        SessionData.Service.GetClientGarminMessagesAsync(dateFrom, dateTo, clientId, userState);
        MainForm.Instance.AddAsyncOperation(userState);
      }
      catch (System.Net.WebException e)
      {
        if (Log.IsErrorEnabled)
          Log.Error("GetClientGarminMessagesAsync. " + e);
      }
      catch (Exception e)
      {
        if (Log.IsErrorEnabled)
          Log.Error("GetClientGarminMessagesAsync. " + e);

        throw;
      }
    }

    /// <summary>
    /// Replaces the grid contents with a full result. On later loads the existing dataset is
    /// cleared and refilled so the BindingSource keeps its binding, and AcceptChanges marks the
    /// merged rows as unchanged.
    /// </summary>
    private void GetMessagesCompleted(DataSet dataSet)
    {
      if (Log.IsDebugEnabled)
        Log.Debug("GetClientGarminMessagesAsync OK.");
      _readMessages.Clear();
      if (_messagesDataSet == null)
      {
        CreateBindingSource(dataSet);
      }
      else
      {
        _messagesDataSet.Clear();
        _messagesDataSet.Merge(dataSet);
        _messagesDataSet.AcceptChanges();
      }

      SetLastMessage();

      // From here on, only rows with ids above this value are recorded in _readMessages.
      _lastMessageIdAfterFullRefresh = _lastMessageId;

      // The caption shows the number of messages in this full result.
      MainForm.Instance.mailStatusStaticItem.Caption = string.Format(CultureInfo.CurrentCulture, Properties.Resources.YouHaveGarminMessageFormat, dataSet.Tables["GarminMessage"].Rows.Count);
      MainForm.Instance.mailStatusStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
    }

    private void EnableGetMessages(bool enable)
    {
      btnFilter.Enabled = enable;
    }

    /// <summary>
    /// The all-clients box stays disabled and hidden unless the user can manage clients, which
    /// keeps the -2 client id out of requests for other users.
    /// </summary>
    private void GarminMailbox_Load(object sender, EventArgs e)
    {
      if (Telleza.Common.UserRights.GetInstance().CanManageClients())
      {
        allClientsCheckBox.Enabled = true;
        allClientsCheckBox.Visible = true;
      }
    }

    /// <summary>
    /// Sets cell text for the computed columns by column Name. A row whose LoginId is DBNull came
    /// from an object: From shows the object's Number and To shows the office text. Otherwise From
    /// shows the login's User and To shows the object's Number. Parent rows come through the
    /// Object_GarminMessage and Login_GarminMessage relations.
    /// </summary>
    private void mailboxGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
      if (e.Column.Name == "From")
      {
        var dataRowView = (DataRowView)mailboxGridView.GetRow(e.RowHandle);
        var objRow = dataRowView.Row.GetParentRow("Object_GarminMessage");
        if (dataRowView["LoginId"] == DBNull.Value)
        {          
          e.DisplayText = objRow["Number"].ToString();
          return;
        }
        else
        {
          // When no login parent row is found, the cell keeps its default text.
          var loginRow = dataRowView.Row.GetParentRow("Login_GarminMessage");
          if (loginRow != null)
          {
            e.DisplayText = loginRow["User"].ToString();
            return;
          }
        }
      }
      if (e.Column.Name == "To")
      {
        var dataRowView = (DataRowView)mailboxGridView.GetRow(e.RowHandle);
        var objRow = dataRowView.Row.GetParentRow("Object_GarminMessage");
        if (dataRowView["LoginId"] == DBNull.Value)
        {
          e.DisplayText = Properties.Resources.Office;
          return;
        }
        else
        {
          e.DisplayText = objRow["Number"].ToString();
          return;
        }
      }
      // SuccessfullDelivery has three states: DBNull shows Processing, true Delivered and false
      // Failed.
      if (e.Column.Name == "DeliveryStatus")
      {
        var dataRowView = (DataRowView)mailboxGridView.GetRow(e.RowHandle);
        if (dataRowView["SuccessfullDelivery"] == DBNull.Value)
        {
          e.DisplayText = Properties.Resources.GarminMessageStatus_Processing;
        }
        else
        {
          if ((bool)dataRowView["SuccessfullDelivery"])
            e.DisplayText = Properties.Resources.GarminMessageStatus_Delivered;
          else
            e.DisplayText = Properties.Resources.GarminMessageStatus_Failed;
        }
        return;
      }
      // Looks up the object's ClientId in MainForm's client table and shows that client's name; if
      // the object row, the table or the client row is missing, the default text stays.
      if (e.Column.Name == "Client")
      {
        var dataRowView = (DataRowView)mailboxGridView.GetRow(e.RowHandle);
        var objRow = dataRowView.Row.GetParentRow("Object_GarminMessage");
         if (objRow == null || MainForm.Instance.ClientDataTable == null)
        {
          return;
        }
        var clientRow = MainForm.Instance.ClientDataTable.Rows.Find(objRow["ClientId"]);
        if (clientRow == null)
        {
          return;
        }
        e.DisplayText = clientRow["Name"].ToString();        
      }
    }

    /// <summary>
    /// Finds the highest id by sorting the table's DefaultView descending and reading its first
    /// row; example: ids 7, 15 and 9 give 15. An empty table changes nothing, so incremental loads
    /// stay off until a load returns at least one message.
    /// </summary>
    public void SetLastMessage()
    {
      if (_messagesDataSet != null && _messagesDataSet.Tables["GarminMessage"].Rows.Count > 0)
      {
        _messagesDataSet.Tables["GarminMessage"].DefaultView.Sort = "GarminMessageId DESC";
        _lastMessageId = (int)_messagesDataSet.Tables["GarminMessage"].DefaultView[0]["GarminMessageId"];

        _checkForNewMessagesAllowed = true;
      }
    }

    /// <summary>
    /// Closing only hides the form and its dock panel; the form and its service handlers remain.
    /// </summary>
    private void btClose_Click(object sender, EventArgs e)
    {
      Hide();
      MainForm.Instance.GarminMailBoxDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
    }

    private void btnFilter_Click(object sender, EventArgs e)
    {
      GetMessagesAsync();
    }

    private void btCheckNew_Click(object sender, EventArgs e)
    {
      GetNewMessagesAsync();
    }

    /// <summary>
    /// Reply is offered only for messages without a LoginId. The reply dialog gets the object and
    /// client of the message's Object row, looked up by ObjectId.
    /// </summary>
    private void btReply_Click(object sender, EventArgs e)
    {
      if (_messageBindingSource != null && _messageBindingSource.Current != null && ((DataRowView)_messageBindingSource.Current)["LoginId"] == DBNull.Value)
      {
        var objRow = _messagesDataSet.Tables["Object"].Rows.Find(((DataRowView)_messageBindingSource.Current)["ObjectId"]);
        if (objRow != null)
        {
          var frm = new SendGarminMessageForm((int)objRow["ObjectId"], (int)objRow["ClientId"]);
          frm.ShowDialog(MainForm.Instance);
        }
      }
    }

    /// <summary>
    /// Polling is stopped before the form closes.
    /// </summary>
    private void GarminMailbox_FormClosing(object sender, FormClosingEventArgs e)
    {
      timerAttack.Stop();
    }

    private void btSend_Click(object sender, EventArgs e)
    {
      var frm = new SendGarminMessageForm();
      frm.ShowDialog(this);
    }

    /// <summary>
    /// While checked, the timer runs an incremental load on every tick, every 10000 ms as set in
    /// InitializeComponent.
    /// </summary>
    private void ckAttack_CheckedChanged(object sender, EventArgs e)
    {
      if (ckAttack.Checked)
        timerAttack.Start();
      else
        timerAttack.Stop();
    }
    
    private void timerAttack_Tick(object sender, EventArgs e)
    {
      GetNewMessagesAsync();
    }

    /// <summary>
    /// Hiding stops polling and activates the main form. Showing starts a full load unless one is
    /// running, which the disabled filter button shows, then resumes polling if the box is checked.
    /// </summary>
    private void GarminMailbox_VisibleChanged(object sender, EventArgs e)
    {
      if (Disposing)
      {
        return;
      }

      if (!Visible)
      {
        timerAttack.Stop();
        ((Form)MainForm.Instance).Activate();
      }
      else
      {
        if (btnFilter.Enabled)
        {
          GetMessagesAsync();
        }

        if (ckAttack.Checked)
        {
          timerAttack.Start();
        }
      }
    }

    /// <summary>
    /// Binds the first received dataset. Sorting by id descending puts the newest message first;
    /// Find in GetNewMessagesCompleted returns positions in this order.
    /// </summary>
    private void CreateBindingSource(DataSet dataSet)
    {
      _messagesDataSet = dataSet;

      _messageBindingSource = new BindingSource(dataSet, "GarminMessage");
      _messageBindingSource.Sort = "GarminMessageId DESC";
      _messageBindingSource.CurrentChanged += messageBindingSource_CurrentChanged;

      mailboxGridControl.DataSource = _messageBindingSource;
    }

    /// <summary>
    /// CheckReplyEnabled runs before the null check, so the reply button is also disabled when no
    /// row is current.
    /// </summary>
    private void messageBindingSource_CurrentChanged(object sender, EventArgs e)
    {
      CheckReplyEnabled();

      if (_messageBindingSource != null && _messageBindingSource.Current != null)
      {
        var rowView = (DataRowView)_messageBindingSource.Current;
        textMemoEdit.Text = rowView["Text"].ToString();
        // Only rows newer than the last full load are recorded, and not while a merge is moving
        // the current row.
        if (_enableMarkingAsRead && (int)rowView["GarminMessageId"] > _lastMessageIdAfterFullRefresh)
        {
            _readMessages.Add((int)rowView["GarminMessageId"]);
        }
      }
    }

    private void CheckReplyEnabled()
    {
      // Reply needs a current row that has an ObjectId and no LoginId, the same rows btReply_Click
      // acts on.
      if (_messageBindingSource != null && _messageBindingSource.Current != null && ((DataRowView)_messageBindingSource.Current)["ObjectId"] != DBNull.Value
        && ((DataRowView)_messageBindingSource.Current)["LoginId"] == DBNull.Value)
      {
        btReply.Enabled = true;
      }
      else
      {
        btReply.Enabled = false;
      }
    }

    /// <summary>
    /// Columns are built in code and bound by FieldName. From, To, DeliveryStatus and Client get
    /// their text in mailboxGridView_CustomColumnDisplayText, which matches them by Name, so those
    /// names must stay in step.
    /// </summary>
    private void CreateColumns()
    {
      var gridColList = new System.Collections.Generic.List<GridColumn>();

      gridColList.Add(new DevExpress.XtraGrid.Columns.GridColumn() { Name = "From", Caption = Properties.Resources.Sender, FieldName = "LoginId", Width = 100, Visible = true, VisibleIndex = 0 });
      gridColList.Add(new DevExpress.XtraGrid.Columns.GridColumn() { Name = "To", Caption = Properties.Resources.Recipient, FieldName = "ObjectId", Width = 100, Visible = true, VisibleIndex = 1 });
      gridColList.Add(new DevExpress.XtraGrid.Columns.GridColumn() { Name = "Text", Caption = Properties.Resources.MessageText, FieldName = "Text", MinWidth = 200, Visible = true, VisibleIndex = 2 });

      var dateTimeCol = new DevExpress.XtraGrid.Columns.GridColumn() { Name = "DateTime", Caption = Properties.Resources.Date, FieldName = "TimeStamp", Width = 125, Visible = true, VisibleIndex = 3 };
      dateTimeCol.DisplayFormat.FormatString = "g";
      dateTimeCol.DisplayFormat.FormatType = FormatType.DateTime;

      gridColList.Add(dateTimeCol);

      var deliveryTimeCol = new DevExpress.XtraGrid.Columns.GridColumn() { Name = "DeliveryTime", Caption = Properties.Resources.GarminMessageDeliveryTime, FieldName = "DeliveryTime", Width = 125, Visible = true, VisibleIndex = 4 };
      deliveryTimeCol.DisplayFormat.FormatString = "g";
      deliveryTimeCol.DisplayFormat.FormatType = FormatType.DateTime;

      gridColList.Add(deliveryTimeCol);

      // The TextEdit editor draws the boolean field as text, so the display text from the handler
      // is what the cell shows.
      gridColList.Add(new DevExpress.XtraGrid.Columns.GridColumn() { Name = "DeliveryStatus", Caption = Properties.Resources.GarminMessageStatus, FieldName = "SuccessfullDelivery", Width = 110, Visible = true, VisibleIndex = 5, ColumnEdit = mailboxGridView.GridControl.RepositoryItems.Add("TextEdit") });

      // The Client column exists only for users who can manage clients.
      if (Telleza.Common.UserRights.GetInstance().CanManageClients())
      {
        gridColList.Add(new DevExpress.XtraGrid.Columns.GridColumn() { Name = "Client", Caption = Properties.Resources.Client, FieldName = "ObjectId", Width = 110, Visible = true, VisibleIndex = 6 });
      }

      mailboxGridView.Columns.AddRange(gridColList.ToArray());
    }

    private void GarminMailboxForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      // These removals pair with the subscriptions in the constructor.
      SessionData.Service.GetClientGarminMessagesCompleted -= Service_GetClientGarminMessagesCompleted;
      SessionData.Service.GetClientGarminMessagesFromIdCompleted -= Service_GetClientGarminMessagesFromIdCompleted;
    }

    /// <summary>
    /// Hides the sort, clear-sorting and best-fit items from the grid's popup menu, and makes the
    /// best-fit-all item start a new group.
    /// </summary>
    private void mailboxGridView_SortAndFit_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
      if (e.Menu == null) return;
      DevExpress.Utils.Menu.DXMenuItem itemSortAsc = XtraGridUtils.GetItemByStringId(e.Menu, GridStringId.MenuColumnSortAscending);
      if (itemSortAsc != null) itemSortAsc.Visible = false;
      DevExpress.Utils.Menu.DXMenuItem itemSortDesc = XtraGridUtils.GetItemByStringId(e.Menu, GridStringId.MenuColumnSortDescending);
      if (itemSortDesc != null) itemSortDesc.Visible = false;
      DevExpress.Utils.Menu.DXMenuItem itemUnsort = XtraGridUtils.GetItemByStringId(e.Menu, GridStringId.MenuColumnClearSorting);
      if (itemUnsort != null) itemUnsort.Visible = false;
      DevExpress.Utils.Menu.DXMenuItem itemBestFit = XtraGridUtils.GetItemByStringId(e.Menu, GridStringId.MenuColumnBestFit);
      if (itemBestFit != null) itemBestFit.Visible = false;
      DevExpress.Utils.Menu.DXMenuItem itemBestFitAll = XtraGridUtils.GetItemByStringId(e.Menu, GridStringId.MenuColumnBestFitAllColumns);
      if (itemBestFitAll != null) itemBestFitAll.BeginGroup = true;
    }
  }
}
