/*
 * Shows a data set of logged events in a DevExpress grid and marks the current row's event on the
 * map whenever the current row changes. SetEventsDataSet stores the set, and FillMessages formats
 * it into a table bound through a new EventsBindingSource. Double-clicking a row whose LoginId is
 * positive removes it from the grid. Double-clicking any other row writes the current user's id
 * into it and asks the event log service to confirm it, and that service's Confirmed event writes
 * the user into the matching row. Grid layout is restored and saved under SettingsKey, and row
 * colours come from a theme stream applied on load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using tavl.Extensions;
using tavl.Mapping;
using tavl.Properties;
using System.Reactive.Linq;
using System.Configuration;
using tavl;

namespace telleza {
  public partial class EventsGridControl : UserControl, IPersistComponentSettings {
    /// <summary>
    /// Set given to SetEventsDataSet; FillMessages formats it, and DoGridViewDoubleClick reads its
    /// EVENTLOG table to decide whether confirming is possible.
    /// </summary>
    private DataSet _eventsMessagesDataSet;
    private string _settingsKey;

    private readonly EventLogService _eventLogService = EventLogService.Instance;
    /// <summary>
    /// While false, ShowLocation returns at once, so neither selection changes nor explicit calls
    /// touch the map.
    /// </summary>
    private bool _showLocationEnabled = true;

    public EventsGridControl() {
      InitializeComponent();

      gridView.CustomColumnDisplayText += OnGridViewCustomColumnDisplayText;
      gridView.CustomDrawCell += OnGridViewCustomDrawCell;
      gridView.InvalidValueException += OnGridViewInvalidValueException;

      LocalizeColumnCaptions();

      _eventLogService.Confirmed += OnConfirmed;
    }

    /// <summary>
    /// Null until FillMessages first runs, and replaced by a new source on every later call.
    /// </summary>
    public BindingSource EventsBindingSource { get; private set; }

    public bool ShowLocationEnabled {
      set {
        _showLocationEnabled = value;
      }
    }

    /// <summary>
    /// Clears the event objects from the map's GPS layer; the chosen mode leaves placemarks in
    /// place.
    /// </summary>
    public Task HideEvents() {
      return MapsManager.Default.ClearGPSLayer(ClearPushpinsMode.ClearObjectsLeavePlacemarks, false);
    }

    /// <summary>
    /// Relations are added before the set is stored. FillMessages then runs on the UI thread: it is
    /// queued with BeginInvoke from another thread, or it runs at once on the UI thread.
    /// </summary>
    public void SetEventsDataSet(DataSet eventsDataSet) {
      EventFormatter.AddRealations(eventsDataSet);
      _eventsMessagesDataSet = eventsDataSet;

      if (InvokeRequired) {
        BeginInvoke(new EventHandler(FillMessages));
      }
      else {
        FillMessages(this, EventArgs.Empty);
      }
    }

    public Task ShowLocation() {
      return ShowLocation(EventsBindingSource);
    }

    private Task ShowLocation(int index) {
      return ShowLocation(EventsBindingSource, index);
    }

    /// <summary>
    /// With no index the current position is kept. A row whose Speed is 255 shows the
    /// location-not-available box instead of the map. Any exception, including a failed cast of
    /// Speed to int, is logged and swallowed.
    /// </summary>
    private async Task ShowLocation(BindingSource bindingSource, int? index = null) {
      if (_showLocationEnabled && bindingSource != null && bindingSource.Count > 0) {
        bindingSource.Position = index ?? bindingSource.Position;

        try {
          var dataRowView = (DataRowView) bindingSource.Current;
          var speed = (int) dataRowView["Speed"];

          if (speed != 255)
            await MapsManager.Default.ShowEventInfo(dataRowView);
          else
            FrmMsgBox.ShowLocationNa();
        }
        catch (Exception ex) {
          MainForm.Log.Error("In EventsDataGridView.ShowLocation.", ex);
        }
      }
    }

    /// <summary>
    /// Find returns -1 when no row has this id, and then nothing is removed.
    /// </summary>
    public void RemoveEventLog(long eventLogId) {
      var index = EventsBindingSource.Find("EventLogId", eventLogId);

      if (index < 0) {
        return;
      }

      EventsBindingSource.RemoveAt(index);
    }

    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      LoadComponentSettings();
    }

    /// <summary>
    /// Runs when the event log service reports a confirmation. Rows.Find looks the id up by the
    /// table's primary key, so the formatted table must have one holding the event log id.
    /// </summary>
    private void OnConfirmed(object sender, EventsEventArgs e) {
      var id = e.EventLogId;
      var bindingSource = EventsBindingSource;

      if (id <= 0 || bindingSource == null) {
        return;
      }

      var eventsTable = bindingSource.DataSource as DataTable;

      if (eventsTable == null) {
        return;
      }

      var hasLoginIdColumn = eventsTable.Columns.Contains("LoginId");
      var hasUsernameColumn = eventsTable.Columns.Contains("Username");

      // Neither column exists, so there is nothing to record the confirming user in.
      if (!hasLoginIdColumn && !hasUsernameColumn) {
        return;
      }

      var row = eventsTable.Rows.Find(id);

      if (row != null)
      {
          if (hasLoginIdColumn)
          {
              row["LoginId"] = SessionData.ClientContext.User.Id;
          }

          if (hasUsernameColumn)
          {
              row["Username"] = SessionData.ClientContext.User.Name;
          }
      }
    }

    /// <summary>
    /// A new binding source is built on each call, and the CurrentChanged handler is attached to
    /// that new source.
    /// </summary>
    private void FillMessages(object sender, EventArgs e) {
      var eventsDataTable = EventFormatter.Format(_eventsMessagesDataSet);
      EventsBindingSource = new BindingSource(eventsDataTable, "");

      gridControl.DataSource = EventsBindingSource;

      EventsBindingSource.CurrentChanged += OnEventsBindingSourceCurrentChanged;
    }

    private void LocalizeColumnCaptions() {
      numberGridColumn.Caption = Resources.Number;
      dateTimeGridColumn.Caption = Resources.DateTime;
      eventNameGridColumn.Caption = Resources.EventName;
      valueGridColumn.Caption = Resources.Value;
      minGridColumn.Caption = Resources.Min;
      maxGridColumn.Caption = Resources.Max;
      usernameGridColumn.Caption = Resources.ConfirmedByUsername;
      usernameGridColumn.ToolTip = Resources.ConfirmedByUsernameTooltip;
    }

    private async void OnEventsBindingSourceCurrentChanged(object sender, EventArgs e) {
      // An empty source has no current row to show.
      if (EventsBindingSource.Count != 0) {
        await ShowLocation(EventsBindingSource.Position);
      }
    }

    private void OnGridViewCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
      try {
        // A value the event formatter made display text (an interpretation, or a number with its
        // unit) is shown as it is.
        if (e.Column.FieldName != "Value" || e.Value is string) {
          return;
        }

        // The row-handle check keeps GetDataRow within the bound rows. Null values and values
        // outside that range show "-".
        if (e.Value != DBNull.Value && e.Value != null && EventsBindingSource.Count > e.RowHandle) {
          var dataRow = gridView.GetDataRow(e.RowHandle);
          var unit = AppConfig.CurrentDisplayUnitsConverter.DisplayLocalizedUnitsStringFromMetricUnitsString(dataRow["Units"].ToString());

          // A unit of "-" marks a unitless value, so no suffix is added.
          if (!unit.Equals("-")) {
            unit = " (" + unit + ")";
          }
          else {
            unit = string.Empty;
          }

          // The value is converted from the row's metric unit, then formatted with the row's
          // own Format string in the current culture. A value of 12.5 with a unit "km" and format
          // "0.0" is shown as "12.5 (km)" if the converter leaves it unchanged.
          e.DisplayText = AppConfig.CurrentDisplayUnitsConverter.DisplayUnitsFrom(dataRow["Units"].ToString(), (double) e.Value).ToString(dataRow["Format"].ToString(), System.Globalization.CultureInfo.CurrentCulture) + unit;
        }
        else {
          e.DisplayText = "-";
        }
      }
      catch (Exception ex) {
        MainForm.Log.Error("Error in OnGridViewCustomColumnDisplayText", ex);
      }
    }

    /// <summary>
    /// NoAction suppresses the grid's own error message, so the error is only logged.
    /// </summary>
    private void OnGridViewInvalidValueException(object sender, InvalidValueExceptionEventArgs e) {
      MainForm.Log.Error("DataError in EventsGridControl", e.Exception);
      e.ExceptionMode = ExceptionMode.NoAction;
    }

    /// <summary>
    /// Only row menus are handled. The items listed below are passed with the menu to the main
    /// form's shared handler.
    /// </summary>
    private void OnGridViewPopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
      if (e.MenuType != GridMenuType.Row) {
        return;
      }

      var disabledItems = new[] {
                GridStringId.MenuGroupPanelColumns, GridStringId.MenuColumnGroup, GridStringId.MenuColumnUnGroup,
                GridStringId.MenuColumnSetAutoWidth, GridStringId.MenuColumnBestFit, GridStringId.MenuColumnSortAscending,
                GridStringId.MenuColumnSortDescending, GridStringId.MenuColumnRemoveColumn, GridStringId.MenuColumnColumnCustomization
            };

      MainForm.Instance.OnGridViewPopupMenuShowing(disabledItems, (GridViewColumnMenu) e.Menu);
    }

    /// <summary>
    /// Cells of rows with no LoginId value are drawn in bold.
    /// </summary>
    private void OnGridViewCustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
      var gridView = sender as GridView;

      if (gridView == null) {
        return;
      }

      var dataRow = gridView.GetDataRow(e.RowHandle);

      if (dataRow != null && dataRow.Table.Columns.Contains("LoginId") && !dataRow.IsNotDbNull("LoginId")) {
        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
      }
    }

    private void OnGridViewDoubleClick(object sender, EventArgs e) {
      var gridView = sender as GridView;

      if (gridView == null) {
        return;
      }

      // MousePosition is in screen coordinates. It is converted to grid client coordinates so that
      // CalcHitInfo can locate the row.
      var pt = this.gridView.GridControl.PointToClient(MousePosition);

      if (gridView == this.gridView) {
        DoGridViewDoubleClick(pt);
      }
    }

    private void DoGridViewDoubleClick(Point pt) {
      GridHitInfo hit = gridView.CalcHitInfo(pt);

      if (!hit.InRow && !hit.InRowCell) {
        return;
      }

      // Without a LoginId column in the source table, a double-click neither confirms nor removes
      // a row.
      if (!_eventsMessagesDataSet.Tables["EVENTLOG"].Columns.Contains("LoginId")) {
        return;
      }

      var dataRow = gridView.GetDataRow(hit.RowHandle);
      var eventLogId = (long) dataRow["EventLogId"];
      var alreadyConfirmedLoginId = dataRow["LoginId"];

      // For example, a LoginId of 7 removes the row from the grid. A LoginId of DBNull or 0 leads
      // to confirmation.
      if (alreadyConfirmedLoginId != DBNull.Value && (int) alreadyConfirmedLoginId > 0) {
        RemoveEventLog(eventLogId);
      }
      else {
        // The row is updated locally before the service call, so the grid reflects the
        // confirmation at once.
        dataRow["LoginId"] = SessionData.ClientContext.User.Id;
        _eventLogService.Confirm(eventLogId);
      }
    }

    #region IPersistComponentSettings Members

    /// <summary>
    /// Called on load and whenever SettingsKey changes. With an empty key, or with layout memory
    /// off in the config, the designer layout stays.
    /// </summary>
    public void LoadComponentSettings() {
      if (string.IsNullOrEmpty(SettingsKey)) {
        return;
      }

      if (AppConfig.Default.RememberWindowsLayout) {
        gridView.RestoreLayoutFromRegistry(SettingsKey);
      }
    }

    /// <summary>
    /// Saving needs a key, SaveSettings, and RememberWindowsLayout all set.
    /// </summary>
    public void SaveComponentSettings() {
      if (string.IsNullOrEmpty(SettingsKey)) {
        return;
      }

      if (SaveSettings && AppConfig.Default.RememberWindowsLayout) {
        gridView.SaveLayoutToRegistry(SettingsKey);
      }
    }

    public void ResetComponentSettings() {}

    public bool SaveSettings { get; set; }

    public string SettingsKey {
      get {
        return _settingsKey;
      }

      set {
        // Only a different key triggers a reload, so assigning the same key again does nothing.
        var loadSettings = _settingsKey != value;
        _settingsKey = value;

        if (loadSettings) {
          LoadComponentSettings();
        }
      }
    }

    #endregion

    #region Styles

    /// <summary>
    /// Clearing first means each theme emission fully replaces the previous conditions, including
    /// the three the designer set up.
    /// </summary>
    private void ApplyFormatting(params StyleFormatCondition[] conditions) {
      gridView.FormatConditions.Clear();
      gridView.FormatConditions.AddRange(conditions);
    }

    private void EventsGridControl_Load(object sender, EventArgs e) {
      var messageGridStyle = Themes.MessageGridStyle(statusGridColumn);

      // ObserveOn(this) delivers each emitted condition set on the control's thread, where
      // ApplyFormatting may touch the grid.
      messageGridStyle.ObserveOn(this).Subscribe(ApplyFormatting);
    }
                
    #endregion

    #region Dispose

    /// <summary>
    /// The layout is saved before the grid is disposed, so it can still be read from the view.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (SaveSettings) {
        SaveComponentSettings();
      }

      if (disposing && (components != null)) {
        components.Dispose();
      }
      
      base.Dispose(disposing);
    }
    #endregion
  }
}
