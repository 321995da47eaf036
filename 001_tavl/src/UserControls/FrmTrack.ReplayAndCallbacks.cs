/*
 * Runs the track replay on the track form and handles the form's control, map and web-service
 * callbacks. A thread-pool timer tick moves the grid's focused row one step. The direction comes
 * from the reverse toggle and the date column's sort order. The tick then shows that point as a
 * map pushpin and re-arms or stops the timer. The replay pushpin's map and id (-1 meaning none)
 * are shared by the tick, the current-row handler and map clearing. Distance/fuel and geozone
 * completions match their request by guid, then update the info text or chain into the track data
 * request.
 */
#region Usings

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NetTopologySuite.IO;
using Jalterex.Globalization;
using Jalterex.Gps;
using Jalterex.IO.Zones;
using Jalterex.Logging;
using Jalterex.Mapping;
using tavl.Camera;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Graph;
using tavl.Mapping;
using tavl.Properties;
using tavl.Warnings;

#endregion

namespace tavl.UserControls {
/// <summary>
/// Vehicle track form.
/// </summary>
public partial class FrmTrack : XtraForm, INotifyPropertyChanged {
  /// <summary>
  /// The replay's own step is no manual position change: the handler that restarts replay for one
  /// (stop, then the replay type asked again) is detached while the row moves.
  /// </summary>
  private void ReplayStep(Action move) {
    // Re-attached right after the move, so manual row changes made after the step still restart
    // replay.
    _trackBindingSource.CurrentChanged -= OnTrackBindingSourceCurrentChanged;
    move();
    _trackBindingSource.CurrentChanged += OnTrackBindingSourceCurrentChanged;
  }

  private void OnTrackReplayTimerTick() {
    try {
      // Stops the timer before any work so no tick runs while this one is still moving rows; it is
      // re-armed further down only while replay continues.
      _trackReplayTimer.Change(Timeout.Infinite, Timeout.Infinite);

      // If sorted by dates reverse or not sorted and we are showing data from last to first.
      bool moveNext = !reverseBarCheckItem.Checked;

      // There's no need to change the displayed track type (click BasicTrackBarButtonItem).
      // All info will be taken from messages which are displayed in grid.

      // Get sorting info.
      GridColumnSortInfo sortInfo = trackView.SortInfo[dateTimeGridColumn];
      bool isEdgeRow;

      // Example: reverse unchecked on an ascending date column gives MoveNext, and reverse checked
      // on the same column gives MovePrev. A date column with no sort order matches neither
      // condition, so it takes the MovePrev branch.
      if (moveNext && sortInfo.SortOrder == ColumnSortOrder.Ascending
        || !moveNext && sortInfo.SortOrder == ColumnSortOrder.Descending) {
        this.Invoke(() => ReplayStep(trackView.MoveNext));

        // If it was the last row no need to replay track anymore.
        isEdgeRow = trackView.IsLastRow;
      } else {
        this.Invoke(() => ReplayStep(trackView.MovePrev));

        // If it was the first row no need to replay track anymore.
        isEdgeRow = trackView.IsFirstRow;
      }

      // The flags are read again after the point is shown, because setting the position can fire
      // the current-row handler and replay can be stopped meanwhile; if it was stopped and not
      // paused, the pushpin goes and the timer stays off.
      if (_isPlayingTrack) {
        PlayTrackShowPoint(TrackBindingSource.Position);
        if (!_isPlayingTrack && !_isPlayingTrackPaused) {
          ClearLastPlayTrackPushpin();
          return;
        }

        // After the last row in the replay direction the replay ends; otherwise TrackPlaySpeed is
        // used as both due time and period, and the next tick stops the timer again first.
        if (isEdgeRow) {
          PlayTrackStop();
        } else {
          _trackReplayTimer.Change(TrackPlaySpeed, TrackPlaySpeed);
        }
      } else {
        // Not playing: the controls are enabled again, and the pushpin is kept only while replay
        // mode is still on.
        SetPlayTrackEnabled(true);

        if (!_inTrackReplayMode) {
          ClearLastPlayTrackPushpin();
        }
      }
    } catch (Exception exception) {
      Program.LogAndShowExeption(exception);
    }
  }

  private void PlayTrackShowPoint(int rowIndex) {
    // The binding-source row gives only the message id; the full row is found through the primary
    // key of _objectMessagesDataTable.
    long messageId = Convert.ToInt64(((DataRowView)_trackBindingSource[rowIndex])["MessageId"]);

    DataRow row = _objectMessagesDataTable.Rows.Find(messageId);

    int speed;
    // The speed is parsed from its text, so a DBNull (empty text) or non-numeric value sets valid
    // to false and no pushpin is drawn.
    bool valid = int.TryParse(row["Speed"].ToString(), out speed);

    // Selection, position and scrolling are all moved even when no pushpin is drawn, so the grid
    // follows every step.
    SelectDataGridViewRowAsyncSafe(rowIndex, true);
    _trackBindingSource.Position = rowIndex;
    EnsureSelectedRowVisible();

    // The graph is kept in step only while its dock panel is visible.
    if (MainForm.Instance.GraphsDockPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible) {
      GraphsForm.Instance.SelectMessage(messageId);
    }

    // Rows whose speed equals ObjectMessages.UnknownSpeed get no pushpin; the previous pushpin
    // stays on the map.
    if (valid && speed != ObjectMessages.UnknownSpeed) {
      // Pushpin for every track point along with point speed and direction.
      Pushpin pushpin = PushpinFactory.PushpinFromMessageRow(row);

      if (string.IsNullOrEmpty(pushpin.Title)) {
        // Current is already rowIndex here, because the position was set above.
        pushpin.Title = ((DataRowView)_trackBindingSource.Current)["Number"].ToString();
      }

      DateTime time = (DateTime)row["DateTime"];
      var converter = Utilities.Converter;
      // The date gets a leading newline and the time is formatted as HH:mm:ss, e.g. 14:05:09.
      // Adding TimeOfday to DateTime.MinValue allows a custom format string. The literal "{0}" is
      // left in for FormatSpeedUnits to fill with the unit.
      pushpin.Details = converter.FormatSpeedUnits(
        string.Format(CultureInfo.InvariantCulture, Resources.PointLabel, "\n" + time.ToShortDateString(),
          DateTime.MinValue.Add(time.TimeOfDay).ToString("HH:mm:ss"), 
          converter.DisplayUnitsFromKm(speed), "{0}"));

      // Follows the setting saved by the info-balloon toggle, so a change applies from the next
      // point shown.
      pushpin.BalloonState = AppConfig.Default.TrackReplayShowInfoBalloon ? BalloonState.AlwaysVisible : BalloonState.NotVisible;
      pushpin.Size = (SymbolSize)AppConfig.Default.MapSymbolSize;

      UpdateLastPlayTrackPushpin(pushpin);
    }
  }

  /// <summary>
  /// Scrolls track to selected row.
  /// </summary>
  public void EnsureSelectedRowVisible() {
    // Posted rather than invoked, so it scrolls after the current UI work finishes; with no
    // selected rows it does nothing.
    this.BeginInvoke(() => {
      if (trackView.SelectedRowsCount != 0) {
        trackView.MakeRowVisible(trackView.FocusedRowHandle);
      }
    });
  }

  private void ClearLastPlayTrackPushpin() {
    UpdateLastPlayTrackPushpin(null);
  }

  /// <summary>
  /// Removes the previous pushpin from the map it was added to, which may no longer be the active
  /// one, then adds the new pushpin to the active map. Redrawing is suppressed around the remove
  /// and add so the map does not blink.
  /// </summary>
  private void UpdateLastPlayTrackPushpin(Pushpin pushpin) {
    if (_lastPlayTrackPushpinMap != null && _lastPlayTrackPushpinId != -1) {
      _lastPlayTrackPushpinMap.SuppressMapRedrawing = true;
      _lastPlayTrackPushpinMap.ClearPushpin(_lastPlayTrackPushpinId);
      _lastPlayTrackPushpinId = -1;
    }

    if (pushpin != null) {
      // Suppress track redrawing to avoid unnecessary blinking.
      if (_lastPlayTrackPushpinMap != null && MainForm.Instance.ActiveMap != _lastPlayTrackPushpinMap) {
        _lastPlayTrackPushpinMap.SuppressMapRedrawing = false;
      }

      _lastPlayTrackPushpinMap = MainForm.Instance.ActiveMap;

      if (_lastPlayTrackPushpinMap != null) {
        if (!_lastPlayTrackPushpinMap.SuppressMapRedrawing) {
          _lastPlayTrackPushpinMap.SuppressMapRedrawing = true;
        }

        // The returned id is kept so the next call can remove exactly this pushpin.
        _lastPlayTrackPushpinId = _lastPlayTrackPushpinMap.AddPushpin(pushpin, true);
      }
    }

    // Restore track redrawing state to whatever it was by other components.
    if (_lastPlayTrackPushpinMap != null) {
      _lastPlayTrackPushpinMap.SuppressMapRedrawing = false;
    }
  }

  private void SetPlayTrackEnabled(bool enable) {
    // Invoked because callers include the replay timer's thread.
    this.Invoke(() => {
      GraphsForm.Instance.SelectMessageEnabled = enable;
      reverseBarCheckItem.Enabled = enable;
    });
  }

  private void SelectDataGridViewRowAsyncSafe(int rowIndex, bool clearPrevious) {
    this.Invoke(() => {
      // rowIndex is a binding-source index; the grid handle can differ when the view is sorted or
      // filtered.
      int rowHandle = trackView.GetRowHandle(rowIndex);
      if (clearPrevious) {
        trackView.ClearSelection();
      }
      trackView.SelectRow(rowHandle);
      EnsureSelectedRowVisible();
    });
  }

  private async Task ClearMap() {
    // While a distance-and-fuel request is pending, only the active map's redrawing is suppressed;
    // otherwise every map is. Disposing the region ends the suppression after the clear completes.
    using (_lastDistanceAndFuelRequest == null ? MapsManager.Default.SuppressMapRedrawingRegion() : MainForm.Instance.ActiveMap.SuppressMapRedrawingRegion()) {
      // Suspend map redrawing until all is done, since clearing map can be long.
      await MapsManager.Default.ClearGPSLayer(ClearPushpinsMode.LeaveObjectsAndPlacemarks);
    }
  }

  #region Callbacks

  /// <summary>
  /// Calculates track parameters between two points in track and shows them in track form.
  /// </summary>
  /// <param name="prevMessageIndex">Start point index.</param>
  /// <param name="messageIndex">End point index.</param>
  private void CalculateAndShowTrackIntervalInfo(int prevMessageIndex, int messageIndex) {
    // Indices past the end of the source, or no source at all, send no request.
    if (TrackBindingSource == null || TrackBindingSource.Count <= prevMessageIndex || TrackBindingSource.Count <= messageIndex) {
      return;
    }

    // Get real dates of the track points.
    DateTime fromDate = GetDateTimeFromBindingSource(prevMessageIndex), toDate = GetDateTimeFromBindingSource(messageIndex);
    // Only a forward interval is sent; equal or reversed dates leave the text unchanged. The
    // stored guid lets the completion handler accept only the newest interval request, and the
    // dates go to the service in UTC.
    if (fromDate < toDate) {
      Operations.ReceivingTrackData.Start();
      var userState = new UserState();
      _lastDistanceAndFuelRequest = new object[] { userState.Guid, fromDate, toDate };
      SessionData.Service.GetTrackLengthAndFuelAsync(TrackData.ClientId, SelectedObjectId, fromDate.ToUniversalTime(), toDate.ToUniversalTime(), userState);
      MainForm.Instance.AddAsyncOperation(userState);
    }
  }

  private void OnFrmTrackLoad(object sender, EventArgs e) {
    if (Log.IsDebugEnabled) {
      Log.Debug("Loading FrmTrack form...");
    }

    if (MainForm.Instance.GraphsDockPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible) {
      GraphsForm.Instance.Init(DateFrom, DateTo);
    }

    // Both handlers are detached again in OnFrmTrackFormClosed.
    MapsManager.Default.ClickEvent += mapsmanager_MapClick;
    MainForm.Instance.SelectedClientChanged += OnClientChanged;

    // The tooltip text keeps a placeholder that FormatSpeedUnits fills with the speed unit for the
    // configured measurement system.
    speedGridColumn.ToolTip = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).FormatSpeedUnits(speedGridColumn.ToolTip);

    if (!CanUserTrackPlay()) {
      playTrackBar.Visible = false;
    }

    // Distance and Fuel are usually changed back to back. The pair is snapshotted, repeats are
    // dropped and 0.1 s of quiet is awaited, so both changes produce one text update with both
    // values.
    Observable.FromEventPattern<PropertyChangedEventArgs>(this, "PropertyChanged")
        .Select(x => x.EventArgs.PropertyName)
        .Where(x => x == "Distance" || x == "Fuel")
        .Select(_ => new { Distance, Fuel })
        .DistinctUntilChanged()
        .Throttle(TimeSpan.FromSeconds(0.1))
        .SubscribeOn(this)
        .Subscribe(x => { if (IsHandleCreated) UpdateDistanceText(x.Distance, x.Fuel); });

    // Layout events come in bursts, so saving waits for one second of quiet. Both run on the
    // timer's thread: once the window is gone (its handle destroyed) they are skipped, as a throw
    // there ended the process (the subscription's disposal could not reach the window either).
    Observable.FromEventPattern(trackView, "Layout")
        .Throttle(TimeSpan.FromSeconds(1))
        .SubscribeOn(this)
        .Subscribe(_ => { if (IsHandleCreated) OnLayoutChanged(); });

    if (Log.IsDebugEnabled) {
      Log.Debug("FrmTrack loaded OK.");
    }

    // Formatting is applied again each time the status-column style emits, on the form's thread.
    Themes.MessageGridStyle(statusGridColumn)
          .ObserveOn(this)
          .Subscribe(ApplyFormatting);
  }

  private async void OnFrmTrackVisibleChanged(object sender, EventArgs e) {
    try {
      // Hiding or showing the form always stops the replay timer and clears the GPS layer; only
      // showing makes this grid the region data source.
      _trackReplayTimer.Change(Timeout.Infinite, Timeout.Infinite);

      if (Visible) {
        MainForm.Instance.SetRegionDataSource(trackGridControl.MainView);
      }

      await ClearMap();
    } catch (Exception exception) {
      Program.LogAndShowExeption(exception);
    }
  }

  private async void OnFrmTrackFormClosed(object sender, FormClosedEventArgs e) {
    try {
      // Resets main-form state on close: graph track updating off, vehicle area labels and names
      // shown, balloon window allowed again.
      GraphsForm.Instance.UpdateTrackChecked = false;

      // Hide track camera image if shown.
      CameraImageService.Instance.Hide();

      await ClearMap();
      
      // Map and client handlers are detached only after the map has been cleared.
      MapsManager.Default.ClickEvent -= mapsmanager_MapClick;
      MainForm.Instance.SelectedClientChanged -= OnClientChanged;
      SettingsSection settingsSection = MainForm.Instance.Settings.Section;
      settingsSection.ShowVehicleAreaLabels = true;
      settingsSection.ShowVehicleAreaNames = true;
      MainForm.Instance.BalloonWindow.CanShow = true;
    } catch (Exception exception) {
      Program.LogAndShowExeption(exception);
    }
  }

  private async void OnClientChanged(object sender, EventArgs e) {
    try {
      // Closing runs OnFrmTrackFormClosed, which does the map and handler cleanup.
      this.Close();
    } catch (Exception exception) {
      Program.LogAndShowExeption(exception);
    }
  }

  /// <summary>
  /// Occures when track binding source current element is changed.
  /// </summary>
  public bool TrackBindingSourceCurrentChanged { get; set; }

  /// <summary>
  /// Type of showed track.
  /// </summary>
  public string TrackType {
    get { return _trackType; }
    set { this.RaiseAndSetIfChanged("TrackType", ref _trackType, value); }
  }

  private async void OnTrackBindingSourceCurrentChanged(object sender, EventArgs e) {
    // Runs on a pool thread; UI work goes through Invoke and BeginInvoke. In replay mode the
    // replay is stopped and started again, which asks the replay type again. If a pushpin was
    // shown, the position is re-applied with the force flag.
    await Task.Factory.StartNew(() => {
      try {
        if (_trackBindingSource != null &&_trackBindingSource.Current is DataRowView) {
          bool recreate = _inTrackReplayMode, replayPushpinShown = _lastPlayTrackPushpinId != -1;
          // True when the change did not come from the grid's own data source.
          TrackBindingSourceCurrentChanged = !ReferenceEquals(sender, trackGridControl.DataSource);

          if (recreate) {
            if (replayPushpinShown) {
              ClearLastPlayTrackPushpin();
            }
            InvokeIfRequired(PlayTrackStop);
          }

          if (recreate) {
            InvokeIfRequired(PlayTrackStart);
            if (replayPushpinShown) {
              TrackBindingSourceSetPosition(_trackBindingSource.Position, true);
            }
            // Each pass queues a UI-thread action that clears recreate, then sets the position
            // again. The loop ends once the UI thread has run one of those actions, so the
            // position keeps being re-applied until the UI has caught up.
            while (recreate && trackGridControl.InvokeRequired) {
              trackGridControl.BeginInvoke(new Action(() => recreate = false));
              TrackBindingSourceSetPosition(_trackBindingSource.Position);
            }
          } else {
            // Outside replay mode the row change only moves the position, without the force flag.
            InvokeIfRequired(TrackBindingSourceSetPosition, _trackBindingSource.Position, false);
          }

          BeginInvoke(new Action(ShowCameraImageForCurrentRow));
        }
      } catch (Exception ex) {
        Log.Error("Cannot update track pushpin.", ex);
      }
    });
  }

  private void ShowCameraImageForCurrentRow() {
    var currentRowView = TrackBindingSource.Current as DataRowView;
    // A preview is shown only for an existing current row when the user has the camera-photo
    // right; every other case hides it.
    if (currentRowView != null && UserRights.GetInstance().CamTakeCameraPhotos()) {
      ShowCameraImageForRow(currentRowView.Row);
    } else {
      CameraImageService.Instance.Hide();
    }
  }

  private void ShowCameraImageForRow(DataRow dataRow) {
    DataTable dataTable = dataRow.Table;
    // The column may be absent and its id may be null; either case hides the preview instead of
    // requesting one.
    DataColumn dataColumn = dataTable.Columns["_$$CameraImage_Column"];
    if (dataColumn == null) {
      CameraImageService.Instance.Hide();
      return;
    }
    int? avlDataId = dataRow.Field<int?>(dataColumn);
    if (!avlDataId.HasValue) {
      CameraImageService.Instance.Hide();
      return;
    }
    CameraImageService.Instance.ShowPreviewAsync(SelectedObjectId, avlDataId.Value, dataRow.Field<DateTime>("DateTime"));
  }

  private void OnPlayPauseBarButtonItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
    // One button toggles: it pauses a running replay and starts or resumes in every other state.
    if (_inTrackReplayMode && !_isPlayingTrackPaused) {
      PlayTrackPause();
    } else {
      GraphsForm.Instance.UpdateTrackChecked = false;
      // Start runs off the UI thread because the replay steps marshal back with Invoke; the button
      // waits for it, so a second click while the replay type is asked starts no second replay.
      playPauseBarButtonItem.Enabled = false;
      // ContinueWith runs whether the start completed, failed or was cancelled, so the button is
      // enabled again in each case.
      Task.Factory.StartNew(() => PlayTrackStart()).Unwrap().ContinueWith(_ => InvokeIfRequired(() => playPauseBarButtonItem.Enabled = true));
    }
  }

  private void OnStopBarButtonItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
    if (_inTrackReplayMode) {
      PlayTrackStop();
    }
  }

  private void OnSpeedBarCheckItemCheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
    var checkItem = e.Item as DevExpress.XtraBars.BarCheckItem;
    // Unchecking events and items without a TimeSpan tag are ignored; the chosen value becomes the
    // timer interval for later ticks.
    if (checkItem == null || !checkItem.Checked || !(checkItem.Tag is TimeSpan)) {
      return;
    }
    TrackPlaySpeed = (TimeSpan)checkItem.Tag;
  }

  private void OnInfoBallonBarCheckItemCheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
    // Saved at once.
    AppConfig.Default.TrackReplayShowInfoBalloon = infoBallonBarCheckItem.Checked;
    AppConfig.Default.Save();
  }

  private void OnCreateGeoZoneBarButtonItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
    var safeBindingSource = trackGridControl.DataSource as SafeBindingSource;
    if (safeBindingSource == null) {
      return;
    }

    var dataTable = safeBindingSource.DataSource as DataTable;
    if (dataTable == null) {
      return;
    }

    // Reads every row of the underlying table. Points with latitude or longitude within Epsilon of
    // zero, or with unknown speed, are skipped; e.g. (0, 25.3) is left out.
    var gpsLocations = new List<IGpsLocation>(safeBindingSource.Count);
    for (int i = 0; i < dataTable.Rows.Count; i++) {
      var latitude = (double)dataTable.Rows[i]["Y"];
      var longitude = (double)dataTable.Rows[i]["X"];
      var speed = Convert.ToInt16(dataTable.Rows[i]["Speed"]);
      if (Math.Abs(latitude - 0) > Epsilon && Math.Abs(longitude - 0) > Epsilon && speed != ObjectMessages.UnknownSpeed) {
        gpsLocations.Add(new GpsLocation(latitude, longitude));
      }
    }

    var zoneExplorer = new ZoneExplorer();
    // The explorer is owned by this form; DoEvents lets it paint before the data source and the
    // tunnel points are loaded.
    zoneExplorer.Show(this);
    // Update windows messages queue to show form contents.
    Application.DoEvents();
    zoneExplorer.DataSource = new ZoneDataSource();
    zoneExplorer.AddNewGeoTunnel(gpsLocations);
  }

  private void OnExportKmlBarButtonItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
    ExportKml();
  }



  private async void OnOptionsFormClosed(object sender, FormClosedEventArgs e) {
    await UpdateTrackIfOptionsChanged();
  }


  /// <summary>
  /// Null when there is no binding source or its source is not a DataTable.
  /// </summary>
  private DataTable GetTrackDataTable() {
    return (_trackBindingSource == null) ? null : _trackBindingSource.DataSource as DataTable;
  }

  private void OnGridViewPopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
    if (e.MenuType == GridMenuType.Column) {
      // Only column menus are handled; these item ids are passed to the main form's shared menu
      // handler.
      var stringIds = new[] {
        GridStringId.MenuColumnClearFilter,
        GridStringId.MenuColumnFilterEditor,
        GridStringId.MenuColumnAutoFilterEditor,
        GridStringId.MenuColumnSortDescending,
        GridStringId.MenuColumnSortAscending,
        GridStringId.MenuColumnColumnCustomization,
        GridStringId.MenuColumnBestFit
      };
      MainForm.Instance.OnGridViewPopupMenuShowing(stringIds, (GridViewColumnMenu)e.Menu);
    }
  }


  private void OnGetTrackLengthAndFuelCompleted(object sender, WebRef.GetTrackLengthAndFuelCompletedEventArgs e) {
    // The operation is removed before the result is checked. On error or cancel, map redrawing
    // suppression is lifted first. An error is rethrown.
    Guid guid = ((UserState)e.UserState).Guid;

    MainForm.Instance.RemoveAsyncOperation(e.UserState);
    if (e.Error != null) {
      MapsManager.Default.SuppressMapRedrawing = false;
      throw e.Error;
    }

    if (e.Cancelled) {
      MapsManager.Default.SuppressMapRedrawing = false;
      if (Log.IsDebugEnabled) {
        Log.Debug("Webservice request cancelled by user.");
      }
      return;
    }

    // A whole-range distance request is matched by its guid; a point-interval request by the guid
    // in its three-item array. A result matching neither, e.g. one replaced by a newer interval
    // request, is dropped.
    if (_lastDistanceRequest != null && (Guid)_lastDistanceRequest == guid) {
      // One-time request, distance between selected time bounds.
      _lastDistanceAndFuelRequest = null;
      MapsManager.Default.SuppressMapRedrawing = false;
      SetDistanceText(e.Result);
      _lastDistanceRequest = null;
    } else if (_lastDistanceAndFuelRequest != null && _lastDistanceAndFuelRequest.Length == 3 && _lastDistanceAndFuelRequest[0].Equals(guid)) {
      // Distance between two points was requested.
      CalcAndShowTrackIntervalInfo(e.Result);
      _lastDistanceAndFuelRequest = null;
    }
  }

  private void SetDistanceText(IList<double> distanceAndFuel) {
    // A null result or one with fewer than two values shows zero distance and fuel.
    if (distanceAndFuel != null && distanceAndFuel.Count >= 2) {
      SetDistanceText(distanceAndFuel[0], distanceAndFuel[1]);
    } else {
      SetDistanceText(0, 0);
    }
  }

  private void SetDistanceText(double distance, double fuel) {
    Distance = distance;
    Fuel = fuel;
  }

  private void UpdateDistanceText() {
    UpdateDistanceText(Distance, Fuel);
  }

  private void UpdateDistanceText(double distance, double fuel) {
    var converter = Utilities.Converter;
    // A negative distance shows the calculating text. Otherwise the converted value is rounded to
    // one decimal, away from zero, so 12.25 becomes 12.3. The escaped {{0}} leaves a placeholder
    // for the unit. The opening parenthesis is closed below.
    string distanceString = converter.FormatDistanceUnits(string.Format(" ({0} {{0}}", distance >= 0 ? Math.Round(converter.DisplayUnitsFromKm(distance), 1, MidpointRounding.AwayFromZero).ToString("0.0") : Resources.CalculatingDistanceText));
    string fuelDistanceString = "";
    if (fuel > 0) {
      // Fuel appears only when above zero, and efficiency only when the distance is above zero.
      // Efficiency uses the raw litres and kilometres, so 8 L over 100 km gives 8.0.
      string fuelEfficiencyString = distance > 0 ? string.Format("; {0}{1}", Math.Round(fuel / distance * 100, 1, MidpointRounding.AwayFromZero).ToString("0.0"), converter.FuelEfficiencyUnits) : "";
      fuelDistanceString = string.Format("; {0} {1}{2}", Math.Round(converter.DisplayUnitsFromL(fuel), 1, MidpointRounding.AwayFromZero).ToString("0.0"), converter.VolumeUnits, fuelEfficiencyString);
    }
    string infoString = string.Format(Resources.TrackMessageFrom, TrackData.SelectedObject, distanceString, fuelDistanceString + ")");
    SetInfoText(infoString);
  }

  private void OnGetGeoZoneEntriesCompleted(object sender, WebRef.GetGeoZoneEntriesCompletedEventArgs e) {
    // Refresh and play are enabled again before the error check, so the controls are usable even
    // when the request failed.
    EnableRefresh(true);
    CheckPlayEnabled();

    MainForm.Instance.RemoveAsyncOperation(e.UserState);
    if (e.Error != null) {
      MapsManager.Default.SuppressMapRedrawing = false;
      throw e.Error;
    }

    if (e.Cancelled) {
      MapsManager.Default.SuppressMapRedrawing = false;
      if (Log.IsDebugEnabled) {
        Log.Debug("Webservice request cancelled by user.");
      }
      return;
    }

    // The geozone result is kept, then the track request is chained. Basic track or full data set
    // is chosen by IsBasicTrack, the dates are sent in UTC and the skip distance is sent in
    // kilometres.
    _zoneStateDataSet = e.Result;

    var userState = new UserState();
    DateTime dateFrom = DateFrom, dateTo = DateTo;

    if (IsBasicTrack) {
      SessionData.Service.GetObjectBasicTrackAsync(SelectedObjectId, dateFrom.ToUniversalTime(), dateTo.ToUniversalTime(), Utilities.ToKilometers(MinSkipDistance), userState);
    } else {
      SessionData.Service.GetObjectTrackDataSetBinGZipAsync(SelectedObjectId, dateFrom.ToUniversalTime(), dateTo.ToUniversalTime(), Utilities.ToKilometers(MinSkipDistance), userState);
    }

    MainForm.Instance.AddAsyncOperation(userState);
  }


  #endregion
}
}
