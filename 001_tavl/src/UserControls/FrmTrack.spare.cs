// Spare copies of class members: another piece of the class gives each one again, and that
// version is the one built (the piece each copy came from is named above it). Kept out of the build.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using IPAddressControlLib;
using tavl.Mapping;
using Jalterex.DevExpressExtensions;
using Jalterex.DevExpressExtensions.Layout;
using Jalterex.DevExpressExtensions.Layout.Reader;
using Jalterex.DevExpressExtensions.Layout.Services;
using Jalterex.DevExpressExtensions.Layout.Store;
using Jalterex.Logging;
using Jalterex.Mapping;
using Jalterex.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Diagnostics;
using System.Drawing;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Camera;
using tavl.Extensions;
using tavl.KML;
using tavl.Properties;
using tavl.UserControls.Track;
using Jalterex.DevExpressExtensions.Controls;
using Jalterex.DevExpressExtensions.ControlExtensions;
using Jalterex.DevExpressExtensions.Layout.Extensions;
using Jalterex.Globalization;
using Jalterex.Gps;
using Jalterex.Utils;
using System.Collections;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NetTopologySuite.IO;
using Jalterex.IO.Zones;
using tavl.Graph;
using tavl.Warnings;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Text;
using System.Windows.Interop;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraPrinting;
using tavl.Localization;
using tavl.Splash;
using tavl.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraBars.Docking;

namespace tavl.UserControls
{
    partial class FrmTrack
    {
        // from FrmTrack.cs
        private System.ComponentModel.IContainer components;
        // from FrmTrack.ExportTrailersColoring.cs
        public event PropertyChangedEventHandler PropertyChanged;
        // from FrmTrack.TrackDataTable.cs
        sealed class RowInterval
        {
            public RowInterval(int firstRow, int lastRow)
            {
                FirstRow = firstRow;
                LastRow = lastRow;
            }

            public int FirstRow { get; private set; }

            public int LastRow { get; set; }
        }
        // from FrmTrack.TrackDataTable.cs
        public async Task PlayTrackStop()
        {
            Hide();
            UnRegisterMapsEvents();

            // Track point info is cleared only when _prevVisible is set; the map itself is always
            // cleared before the window is marked inactive.
            if (_prevVisible)
            {
                await MapsManager.Default.ClearTrackPointInfo();
            }

            await ClearMap();

            TrackData.ActiveTrackWindow = false;
        }
        // from FrmTrack.TrackDataTable.cs
        public async Task SetTrackViewLayout()
        {
            // BeginUpdate and EndUpdate bracket the fill so the grid repaints once; the focused
            // row is moved to the last message before EndUpdate and scrolled into view after it.
            trackView.BeginUpdate();

            if (Log.IsDebugEnabled)
                Log.DebugFormat("Start FillMessages @ {0}", DateTime.Now);
            
            await SetTrackDataTable();

            ShowCameraImages();
            
            if (Log.IsDebugEnabled)
                Log.DebugFormat("End FillMessages @ {0}", DateTime.Now);

            // set last row
            trackView.MoveLast();

            trackView.EndUpdate();

            // Make the focused row visible
            ((GridView)trackView).MakeRowVisible(trackView.FocusedRowHandle);

            // focus on first visible column
            ((GridView)trackView).MakeColumnVisible(trackView.Columns["DateTime"]);
        }
        // from FrmTrack.TrackDataTable.cs
        /// <summary>
        /// Fills all track data to object messages table
        /// </summary>
        public async Task SetTrackDataTable()
        {
            await SetTrackDataTable(
                dataTableFactory: GetObjectMessagesTable,
                clearMapIfNeeded: false);
        }
        // from FrmTrack.MessageRequestAndStops.cs
        /// <summary>
        /// Clears current track data, limits and map events.
        /// </summary>
        /// <param name="clearMap">Clears map overlays when true.</param>
		public async Task PerformClearing(bool clearMap = false)
		{
			MainForm.Instance.ClearAsyncOperations();
			UnRegisterMapsEvents();
			await MapsManager.Default.ResetTrack();
            if (clearMap)
            {
                MapsManager.Default.ClearMap();
            }			
		}
        // from FrmTrack.MessageRequestAndStops.cs
        /// <summary>
        /// Shows location of track point with index <paramref name="messageIndex"/> on map.
        /// </summary>
        /// <param name="messageIndex">Track point index.</param>
		private async Task ShowLocation(int messageIndex)
		{
			await ShowLocation(messageIndex, true);
		}
        // from FrmTrack.ReplayAndCallbacks.cs
  private async Task UpdateTrackIfOptionsChanged() {
    // The track is reloaded only when the option that changes distance for navigation-only data
    // was changed.
    if (AppConfig.Default.DistanceWhenReceivingNavigationOnlyDataChanged) {
      await StartReceivingTrackData();
    }
  }
        // from FrmTrack.ReplayAndCallbacks.cs
  private async void fillEmptyRecordsBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
    if (!_extendedRecordsAvalaibale) {
      return;
    }

    // Reverse is true when exactly one of two holds: the reverse option is checked, or the view is
    // sorted descending on the "New" column.
    bool reverse = reverseBarCheckItem.Checked ^ (((DataView)((SafeBindingSource)trackGridControl.DataSource).List).Sort == TrackType + "New" + " DESC");

    var dataView = ((DataView)((SafeBindingSource)trackGridControl.DataSource).List);
    // The first and last rows follow the current order so the time range runs from the earliest
    // record to the latest.
    var firstRow = reverse ? dataView.Table.Rows[dataView.Count - 1] : (DataRow)((DataRowView)((SafeBindingSource)trackGridControl.DataSource).List[0]).Row;
    var lastRow = reverse ? (DataRow)((DataRowView)((SafeBindingSource)trackGridControl.DataSource).List[0]).Row : dataView.Table.Rows[dataView.Count - 1];
    var timeFrom = (DateTime)firstRow["DateTime"];
    var timeTo = (DateTime)lastRow["DateTime"];

    showRealRecordsBarButtonItem.Checked = false;
    // If this range was already loaded, the new rows are merged into the existing table instead of
    // reloading everything.
    if (timeFrom == _extendedMessagesDateFrom && timeTo == _extendedMessagesDateTo) {
      var castDataTable = ((DataRowView)((SafeBindingSource)trackGridControl.DataSource).List[0]).DataView.Table;
      var dt = GetDataTableFromWebservice(timeFrom, timeTo, null);
      castDataTable.Merge(dt, false, MissingSchemaAction.Ignore);
      trackGridControl.RefreshDataSource();
    } else {
      if (!await GetExtendedMessages(timeFrom, timeTo, null, GetExtendedMessagesCompleted)) {
        return;
      }
      _extendedMessagesDateFrom = timeFrom;
      _extendedMessagesDateTo = timeTo;

      FillExtendedMessages();
      TrackType = "New";
      trackView.Focus();
    }
    Program.InitDataGridViewGridColumn(((SafeBindingSource)trackGridControl.DataSource).DataSource as DataTable, trackView);

    showRealRecordsBarButtonItem.Checked = false;
    fillEmptyRecordsBarButtonItem.Checked = true;

    // A 1 ms UI timer retries collapsing on each tick until CollapseDisplayRecords returns true,
    // once the grid has rebuilt.
    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 1 };
    timer.Tick += delegate {
      if (this.CollapseDisplayRecords(reverse, firstRow, lastRow)) {
        timer.Stop();
      }
    };

    timer.Start();
  }
        // from FrmTrack.ReplayAndCallbacks.cs
  private async void showRealRecordsBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
    if (!_extendedRecordsAvalaibale) {
      return;
    }
    // Same as the fill handler, but tested against the "Old" sort column.
    bool reverse = reverseBarCheckItem.Checked ^ (((DataView)((SafeBindingSource)trackGridControl.DataSource).List).Sort == TrackType + "Old" + " DESC");

    var dataView = ((DataView)((SafeBindingSource)trackGridControl.DataSource).List);
    var firstRow = reverse ? dataView.Table.Rows[dataView.Count - 1] : (DataRow)((DataRowView)((SafeBindingSource)trackGridControl.DataSource).List[0]).Row;
    var lastRow = reverse ? (DataRow)((DataRowView)((SafeBindingSource)trackGridControl.DataSource).List[0]).Row : dataView.Table.Rows[dataView.Count - 1];
    var timeFrom = (DateTime)firstRow["DateTime"];
    var timeTo = (DateTime)lastRow["DateTime"];

    fillEmptyRecordsBarButtonItem.Checked = false;
    if (timeFrom == _extendedMessagesDateFrom && timeTo == _extendedMessagesDateTo) {
      var castDataTable = ((DataRowView)((SafeBindingSource)trackGridControl.DataSource).List[0]).DataView.Table;
      // 0xFF is passed as the filter value here, while the fill handler passes null.
      var dt = GetDataTableFromWebservice(timeFrom, timeTo, 0xFF);
      castDataTable.Merge(dt, false, MissingSchemaAction.Ignore);
      trackGridControl.RefreshDataSource();
      
    } else {
      if (!await GetExtendedMessages(timeFrom, timeTo, 0xFF, GetExtendedMessagesCompleted)) {
        return;
      }

      _extendedMessagesDateFrom = timeFrom;
      _extendedMessagesDateTo = timeTo;

      FillExtendedMessages();
      TrackType = "Old";
      trackView.Focus();
    }
    Program.InitDataGridViewGridColumn(((SafeBindingSource)trackGridControl.DataSource).DataSource as DataTable, trackView);

    showRealRecordsBarButtonItem.Checked = true;
    fillEmptyRecordsBarButtonItem.Checked = false;

    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 1 };
    timer.Tick += delegate {
      if (this.CollapseDisplayRecords(reverse, firstRow, lastRow)) {
        timer.Stop();
      }
    };

    timer.Start();
  }
        // from FrmTrack.MessageRequestAndStops.cs
        /// <summary>
        /// Shows location of track point with index <paramref name="messageIndex"/> on map.
        /// </summary>
        /// <param name="messageIndex">Track point index.</param>
        /// <param name="clearPrevious">Is previous pushpin was cleared before, when show location of new track point</param>
        public async Task ShowLocation(int messageIndex, bool clearPrevious)
		{
			try
			{
				DataRowView row = (DataRowView)TrackBindingSource[messageIndex];
				int selectedObjectID = MainForm.Instance.ObjectsForm.SelectedObjectId;
				if ((long)row["ObjectID"] != selectedObjectID)
				{
#if DEBUG
					throw new Exception("ObjectID was incorrect!");
#else
					Log.Warn("Fixed: ObjectID in track and ObjectID from objects list are different.");
					row["ObjectID"] = selectedObjectID;
#endif
				}

				double x = Convert.ToDouble(row["X"], CultureInfo.InvariantCulture);
				double y = Convert.ToDouble(row["Y"], CultureInfo.InvariantCulture);

				if (clearPrevious)
				{
					await MapsManager.Default.ClearPushpin(MapsManager.Default.TrackPushpinId);
					await MapsManager.Default.ClearPushpin(MapsManager.Default.StopPushpinId);
					await MapsManager.Default.ClearPushpin(MapsManager.Default.GeoZonePushpinId);
					await MapsManager.Default.ClearPushpin(MapsManager.Default.PolygonGeoZonePushpinId);
				}

				Telleza.Common.ObjectState state = (Telleza.Common.ObjectState)(int)row["Status"];
				if (state == Telleza.Common.ObjectState.SignalLost)
				{
					state = Telleza.Common.ObjectState.Driving;
				}

				await MapsManager.Default.SetTrackPoint(new GpsLocation(y, x), row["DateTime"].ToString(), state);
			}
			catch (Exception exc)
			{
				Log.Debug("Error on ShowLocation()", exc);
			}
		}
        // from FrmTrack.MessageRequestAndStops.cs
		private async Task RefreshData()
        {
            TrackFilter.MinSpeedField = AppConfig.Default.StopSpeed;
            trackView.CurrentState.ToList();
            
            await MapsManager.Default.DisplayData(((DataTable)TrackBindingSource.DataSource), AppConfig.Default.ShowExtremes, true);
            trackView.SetCurrentState(trackView.CurrentState.ToList());
            await MapsManager.Default.ShowPath();
        }
        // from FrmTrack.MessageRequestAndStops.cs
		private async Task ShowGraph()
        {
            OperationsExtensions.Start(Operations.CalculatingTrackGraph);

            await MapsManager.Default.SetNativingGoogleMapObject(this);

            if (AppConfig.Default.GraphUsage == (int) GraphType.GoogleChart)
            {
                zgcTrackTimeSpeedDiagramControl.Hide();
                MapsManager.Default.ShowTrackMap();
                await MapsManager.Default.DisplayData(trackView.DataTable, AppConfig.Default.ShowExtremes, false);
            }
            else
            {
                MapsManager.Default.SetSpeedSettings(tavl.MainForm.Instance.SpeedSettings);
                MapsManager.Default.SetTrackEndFormValues(trackView);

                await MapsManager.Default.SetTrackGraphControlSpeed(zgcTrackTimeSpeedDiagramControl, endPointsDiagramView,
                    extremesDiagramView);
            }

            OperationsExtensions.Stop(Operations.CalculatingTrackGraph);
        }

        // From FrmTrack.ReplayAndCallbacks.cs: map click and track point handlers; FrmTrack.MapAndServiceReplies.cs gives them again
        // (mapsmanager_MapClick, mapsmanager_TrackPointSelected), and those are the ones wired.
  private async void OnMapClickEvent(object sender, MapClickEventArgs e) {
    var map = sender as IInterMap;
    // Clicks on pushpins are handled by the pushpins themselves, so only clicks on empty map or on
    // the track are handled here.
    if (map == null || Pushpin.IsPushpin(e.TappedShape)) {
      return;
    }
    try {
      // Display track element info.
      int geoZoneId;
      var geoZoneTitle = WktGpsMessageExtentions.GetGeoZoneSafe(
        new WKTReader(),
        _zoneStateDataSet,
        e.Location.Latitude,
        e.Location.Longitude,
        MainForm.Instance.Settings.Section.TrackZoneSearchDistance,
        out geoZoneId);
      // A zone id of 0 means no zone was found within the search distance.
      if (geoZoneId != 0) {
        map.SelectGeoFence(geoZoneId);
        MainForm.Instance.SelectGeoFence(geoZoneId);
        var fences = MainForm.Instance.Settings.Section.SelectedFences;
        // The list is created on first use and then updated in place.
        if (fences == null) {
          fences = new List<int>();
          MainForm.Instance.Settings.Section.SelectedFences = fences;
        }
        fences.Add(geoZoneId);
      }
      var formattedSpeed = ((DataRowView)_trackBindingSource.Current).Row.IsNull("Speed") ? Resources.Unknown : _trackBindingSource.Current.ToString();
      BalloonWindow.BalloonIcon icon = BalloonWindow.BalloonIcon.Info;
      int speed;
      if (int.TryParse((string)((DataRowView)_trackBindingSource.Current)["Speed"], out speed)) {
        // A speed below the exceeding limit shows Success, above the excessive limit Error, and
        // between them Warning; a speed exactly at the exceeding limit stays Info.
        if (speed < MainForm.Instance.Settings.Section.ExcedingSpeedKmph) {
          icon = BalloonWindow.BalloonIcon.Success;
        } else if (speed > MainForm.Instance.Settings.Section.ExcessiveSpeedKmph) {
          icon = BalloonWindow.BalloonIcon.Error;
        } else if (speed > MainForm.Instance.Settings.Section.ExcedingSpeedKmph) {
          icon = BalloonWindow.BalloonIcon.Warning;
        }
      }
      object eventRow = ((DataRowView)_trackBindingSource.Current)["IOElementValueEvent"];
      // A null event value means a plain positioning record.
      string server = Resources.TrackBalloonServer + (eventRow == DBNull.Value ? Resources.Positioning : GetEventName(Convert.ToInt32(eventRow)));
      MainForm.Instance.ShowTrackPointBalloon(ConstUtils.AreaTitle, true, ConstUtils.LocationTitle, e.Location,
        ConstUtils.DateTimeTitle, string.Concat(_trackBindingSource.Current, Resources.Data), icon,
        ConstUtils.ServerTitle, server, ConstUtils.SpeedTitle, formattedSpeed,
        ConstUtils.AltitudeTitle, ((DataRowView)_trackBindingSource.Current).Row.IsNull("Altitude") ? Resources.Unknown : ((DataRowView)_trackBindingSource.Current)["Altitude"].ToString(),
        ConstUtils.HDOPTitle, ((DataRowView)_trackBindingSource.Current).Row.IsNull("HDOP") ? Resources.Unknown : ((DataRowView)_trackBindingSource.Current)["HDOP"].ToString(),
        ConstUtils.PDOPTitle, ((DataRowView)_trackBindingSource.Current).Row.IsNull("PDOP") ? Resources.Unknown : ((DataRowView)_trackBindingSource.Current)["PDOP"].ToString());
      SetTextLocalized(NavigationResult.Zone, "GEOZONE" + ((geoZoneId == 0) ? string.Empty : " [" + geoZoneTitle + "]"));
      SetTextLocalized(NavigationResult.Dtm, "DTM: " + string.Format(Resources.PointLabel, ((DataRowView)_trackBindingSource.Current)["DateTime"], sender, formattedSpeed, _trackBindingSource.Current));
      SetTextLocalized(NavigationResult.State, Resources.State + ((DataRowView)_trackBindingSource.Current)["Status"]);
      SetTextLocalized(NavigationResult.Location, string.Concat(Resources.Location, sender, Resources.SymColon, _trackBindingSource.Current));

      // Highlight track element.
      var row = ((DataRowView)_trackBindingSource.Current);
      int avlDataId;
      if (WktGpsMessageExtentions.TryGetAvlDataIdSafe(row, out avlDataId)) {
        // The grid is selected only when it is bound directly to the message table, so avlDataId
        // matches its rows.
        if (_trackBindingSource.DataSource == _objectMessagesDataTable) {
          await DataGridViewSelectByMessageIdAsync(avlDataId);
        }
      }
      GraphsForm.Instance.SelectMessage(row["MessageId"]);
    } catch (Exception exception) {
      Program.LogAndShowExeption(exception);
    }
  }

  private async void OnTrackPointSelected(object sender, TrackPointSelectedEventArgs e) {
    // Highlight track pushpin.
    await DataGridViewSelectByMessageIdAsync((int)((DataRow[])e.UserState)[0]["AvlDataRecords.AvlData_Id"]);

    // Display pushpin info.
    SetTextLocalized(NavigationResult.Dtm, string.Format(Resources.PointLabel, e.Pushpin.DateTime, e.Pushpin.TowerId, e.Pushpin.Speed, e.Pushpin.Heading));
    SetTextLocalized(NavigationResult.State, Resources.State + e.Pushpin.StateKiloMilage);
    SetTextLocalized(NavigationResult.Location, string.Concat(Resources.Location, e.Pushpin.TowerId, Resources.SymColon, e.Pushpin.Heading));
    BalloonWindow.BalloonIcon icon = BalloonWindow.BalloonIcon.Info;
    int speed;
    if (int.TryParse(e.Pushpin.Speed, out speed)) {
      if (speed < MainForm.Instance.Settings.Section.ExcedingSpeedKmph) {
        icon = BalloonWindow.BalloonIcon.Success;
      } else if (speed > MainForm.Instance.Settings.Section.ExcessiveSpeedKmph) {
        icon = BalloonWindow.BalloonIcon.Error;
      } else if (speed > MainForm.Instance.Settings.Section.ExcedingSpeedKmph) {
        icon = BalloonWindow.BalloonIcon.Warning;
      }
    }

    DataRow row = ((DataRow[])e.UserState)[0];
    object eventRow = row["IOElementValueEvent"];
    string server = Resources.TrackBalloonServer + (eventRow == DBNull.Value ? Resources.Positioning : GetEventName(Convert.ToInt32(eventRow)));
    // The balloon is shown only while replay is running or paused.
    if (_isPlayingTrack || _isPlayingTrackPaused) {
      MainForm.Instance.ShowTrackPointBalloon(ConstUtils.AreaTitle, true, ConstUtils.LocationTitle, e.Pushpin.Location,
        ConstUtils.DateTimeTitle, String.Concat(e.Pushpin.DateTime, e.Pushpin.Data), icon,
        ConstUtils.ServerTitle, server, ConstUtils.SpeedTitle, e.Pushpin.Speed,
        ConstUtils.AltitudeTitle, e.Pushpin.Altitude, ConstUtils.HDOPTitle, e.Pushpin.Hdop,
        ConstUtils.PDOPTitle, row.IsNull("PDOP") ? Resources.Unknown : row["PDOP"].ToString());
    }
  }

        // From FrmTrack.ReplayAndCallbacks.cs: service completion handlers; FrmTrack.MapAndServiceReplies.cs gives them again
        // (deviceTrackService_*Completed, which feed GetAsyncMessagesByDate), and those are the ones wired.
  private async void OnGetObjectMessagesCompleted(object sender, WebRef.GetObjectMessagesCompletedEventArgs e) {
    // Map redrawing stays suppressed for the whole rebuild and is turned back on when the using
    // block ends.
    using (MapsManager.Default.SuppressMapRedrawingRegion()) {
      // Suspend map redrawing until all is done, since clearing map can be long.
      await ClearMap();

      MainForm.Instance.RemoveAsyncOperation(e.UserState);
      if (e.Error != null) {
        throw e.Error;
      }

      if (e.Cancelled) {
        if (Log.IsDebugEnabled) {
          Log.Debug("Webservice request cancelled by user.");
        }
      } else {
        StopReceivingTrackData();
        Operations.ObjectTrackMapOperation.Start();
        _objectMessagesDataTable = e.Result.Tables[0];

        if (!Visible) {
          Show(this);
        }

        // Show geozones of track.
        Operations.ObjectTrackMapOperation.Change(Resources.AddTracksGeoZone);

        // The map click handler is added again here and in the basic-track handler, so repeated
        // loads add it more than once.
        MapsManager.Default.ClickEvent += OnMapClickEvent;

        await Task.Factory.StartNew(() => MainForm.Instance.AddTrackGeoZones(_objectMessagesDataTable));

        // Show trace of track.
        Operations.ObjectTrackMapOperation.Change(Resources.AddingTrackTrace);
        await MainForm.Instance.ShowTrackAsync(SelectedObjectId, _objectMessagesDataTable, -1, null, OnGetTrackLengthAndFuelCompleted);
        SortDataGridView();

        // The graphs reference table is set only when none is set yet.
        if (GraphsForm.Instance != null && GraphsForm.Instance.ReferenceTable == null) {
          GraphsForm.Instance.ReferenceTable = _objectMessagesDataTable;
        }

        CheckPlayEnabled();

        TrackType = TrackData.IsNewest ? "New" : "Old";

        Operations.ObjectTrackMapOperation.StopIfStarted();
        Operations.LoadingTrackForm.StopIfStarted();
        MapsManager.Default.SuppressMapRedrawing = false;
      }
    }
  }

  private async void OnGetObjectTrackDataSetBinGZipCompleted(object sender, WebRef.GetObjectTrackDataSetBinGZipCompletedEventArgs e) {
    using (MapsManager.Default.SuppressMapRedrawingRegion()) {
      // Suspend map redrawing until all is done, since clearing map can be long.
      await ClearMap();

      MainForm.Instance.RemoveAsyncOperation(e.UserState);
      if (e.Error != null) {
        Log.Error(e.Error.Message, e.Error);
        throw e.Error;
      }

      if (e.Cancelled) {
        if (Log.IsDebugEnabled) {
          Log.Debug("Webservice request cancelled by user.");
        }
        return;
      }

      StopReceivingTrackData();
      // A new table is filled by Merge so the result's schema is copied and missing columns are
      // ignored.
      _objectMessagesDataTable = new DataTable("Track");
      Operations.ObjectTrackMapOperation.Start();

      await Task.Factory.StartNew(() => {
        if (e.Result ==null) {
          Log.Error("No data returned");
        }
        // The service sends the track as a gzipped, binary-formatted DataSet.
        DataTable result;
        using (var zipStream = new System.IO.Compression.GZipStream(new System.IO.MemoryStream(e.Result), System.IO.Compression.CompressionMode.Decompress))
          result = ((DataSet)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(zipStream)).Tables[0];

        // The MessageLength column is removed before the merge so the track table never gets it.
        if (result.Columns.Contains("MessageLength")) {
          result.Columns.Remove("MessageLength");
        }

        _objectMessagesDataTable.Merge(result, false, MissingSchemaAction.Ignore);

        Operations.ObjectTrackMapOperation.Update();

        // Changes are accepted before zone merging so its row edits start from an unchanged table.
        _objectMessagesDataTable.AcceptChanges();
        HashSet<DataRow> repeatedGeoZoneRows;
        bool hasRepeatedGeoZones = _objectMessagesDataTable.TryMergeRepeatedGeoZones(out repeatedGeoZoneRows);
        
        Operations.ObjectTrackMapOperation.Update();
        if (hasRepeatedGeoZones) {
          // Duplicate zone rows are removed only after the loop over the table has finished.
          foreach (var dataRow in repeatedGeoZoneRows) {
            _objectMessagesDataTable.Rows.Remove(dataRow);
          }
          _objectMessagesDataTable.AcceptChanges();
        }

        InvokeIfRequired(() => {
          if (result.Columns.Contains(WebRef.WebServiceCaller._cameraImageColumnName) && !_objectMessagesDataTable.Columns.Contains(WebRef.WebServiceCaller._cameraImageColumnName)) {
            // The camera id column is computed from the camera data column so the preview code can
            // read it as a nullable int.
            _objectMessagesDataTable.Columns.Add(WebRef.WebServiceCaller._cameraImageColumnName, typeof(int), "Convert(" + WebRef.WebServiceCaller._cameraDataColumnName + ", System.Int32)");
          }

          if (!Visible) {
            Show(this);
          }

          // Show geozones of track.
          Operations.ObjectTrackMapOperation.Change(Resources.AddTracksGeoZone);

          MainForm.Instance.AddTrackGeoZones(_objectMessagesDataTable);

          // Show trace of track.
          this.Invoke(async () => {
            Operations.ObjectTrackMapOperation.Change(Resources.AddingTrackTrace);
            await MainForm.Instance.ShowTrackAsync(SelectedObjectId, _objectMessagesDataTable, -1, null, OnGetTrackLengthAndFuelCompleted);
          });

          try {
            SortDataGridView();
          } catch (Exception exception) {
            Log.Error("Error while force refreshing and sorting track data.", exception);
          }

          if (GraphsForm.Instance != null && GraphsForm.Instance.ReferenceTable == null) {
            GraphsForm.Instance.ReferenceTable = _objectMessagesDataTable;
          }

          CheckPlayEnabled();

          TrackType = TrackData.IsNewest ? "New" : "Old";
          Operations.ObjectTrackMapOperation.StopIfStarted();
          Operations.LoadingTrackForm.StopIfStarted();

          MapsManager.Default.SuppressMapRedrawing = false;
        });
      });
    }
  }

  private async void OnGetObjectMessagesOnlyCompleted(object sender, WebRef.GetObjectMessagesOnlyWihoutDistCompletedEventArgs e) {
    using (MapsManager.Default.SuppressMapRedrawingRegion()) {
      // Suspend map redrawing until all is done, since clearing map can be long.
      await ClearMap();

      // Clears the main map's objects in addition to this form's track shapes.
      MainForm.Instance.ClearMap();
      MainForm.Instance.RemoveAsyncOperation(e.UserState);
      if (e.Error != null) {
        Log.Error(e.Error.Message, e.Error);
        throw e.Error;
      }


      if (e.Cancelled) {
        if (Log.IsDebugEnabled) {
          Log.Debug("Webservice request cancelled by user.");
        }
        return;
      }

      StopReceivingTrackData();
      Operations.ObjectTrackMapOperation.Start();
      _objectMessagesDataTable = e.Result.Tables[0];

      await Task.Factory.StartNew(() => {
        Operations.ObjectTrackMapOperation.Update();

        InvokeIfRequired(() => {
          SortDataGridView();

          if (!Visible) {
            Show(this);
          }

          // Show geozones of track.
          // Clears all geozones before showing selected ones.
          MapsManager.Default.Map.ClearShapes(TrackTag.Tag.Instance);

          MainForm.Instance.RaiseTrackingZonesRequested();
          MainForm.Instance.ShowZones();

          // Show trace of track.
          Operations.ObjectTrackMapOperation.Change(Resources.AddingTrackTrace);
          MainForm.Instance.AddExceedingSpeedTrackAsync(_objectMessagesDataTable);

          SortDataGridView();

          if (GraphsForm.Instance != null && GraphsForm.Instance.ReferenceTable == null) {
            GraphsForm.Instance.ReferenceTable = _objectMessagesDataTable;
          }

          CheckPlayEnabled();

          TrackType = TrackData.IsNewest ? "New" : "Old";
          Operations.ObjectTrackMapOperation.StopIfStarted();
          Operations.LoadingTrackForm.StopIfStarted();

          MapsManager.Default.SuppressMapRedrawing = false;
        });
      });
    }
  }

  private async void OnGetObjectBasicTrackCompleted(object sender, WebRef.GetObjectBasicTrackCompletedEventArgs e) {
    using (MapsManager.Default.SuppressMapRedrawingRegion()) {
      // Suspend map redrawing until all is done, since clearing map can be long.
      await ClearMap();
      MainForm.Instance.RemoveAsyncOperation(e.UserState);

      if (e.Error != null) {
        throw e.Error;
      }

      if (e.Cancelled) {
        if (Log.IsDebugEnabled) {
          Log.Debug("Webservice request cancelled by user.");
        }
      } else {
        StopReceivingTrackData();
        Operations.ObjectTrackMapOperation.Start();

        _objectMessagesDataTable = e.Result.Tables[0];
        // The status column at this fixed index is removed only when the table has enough columns
        // to contain it.
        if (EffectiveDataExtentions.STATUS_COLUMN_EFFECTIVE_DATA_ROW_NUMBER < _objectMessagesDataTable.Columns.Count) {
          _objectMessagesDataTable.Columns.RemoveAt(EffectiveDataExtentions.STATUS_COLUMN_EFFECTIVE_DATA_ROW_NUMBER);
        }
        await Task.Factory.StartNew(() => {
          Operations.ObjectTrackMapOperation.Update();

          this.Invoke(() => {
            SortDataGridView();

            if (!Visible) {
              Show(this);
            }

            // Show geozones of track.
            Operations.ObjectTrackMapOperation.Change(Resources.AddTracksGeoZone);

            MapsManager.Default.ClickEvent += OnMapClickEvent;

            MainForm.Instance.RaiseTrackingZonesRequested();
            MainForm.Instance.ShowZones();

            MainForm.Instance.AddTrackGeoZones(_objectMessagesDataTable);

            // Show trace of track.
            Operations.ObjectTrackMapOperation.Change(Resources.AddingTrackTrace);
            MainForm.Instance.AddExceedingSpeedTrackAsync(_objectMessagesDataTable);

            SortDataGridView();

            if (GraphsForm.Instance != null && GraphsForm.Instance.ReferenceTable == null) {
              GraphsForm.Instance.ReferenceTable = _objectMessagesDataTable;
            }

            CheckPlayEnabled();

            TrackType = TrackData.IsNewest ? "New" : "Old";
            Operations.ObjectTrackMapOperation.StopIfStarted();
            Operations.LoadingTrackForm.StopIfStarted();

            MapsManager.Default.SuppressMapRedrawing = false;
          });
        });
      }
    }
  }

        // From FrmTrack.ExportTrailersColoring.cs: FrmTrack.MapAndServiceReplies.cs gives this member again (BuildTrackWithHighlightedInterval,
        // which draws the highlighted interval through MapsManager), and that one is built.
        public async Task SelectMessages(tavl.Graph.Message messageFrom, tavl.Graph.Message messageTo, Color color = default(Color))
        {
            var task = Task.Factory.StartNew(() =>
                                                 {
                                                     // Only rows that have serialized XY points and both
                                                     // coordinates can be drawn as a route.
                                                     var resultingMessages = _objectMessagesDataTable.AsEnumerable()
                                                         .Where(m => m["_$$XY_Column"] != DBNull.Value
                                                                                       && m["Long"] != DBNull.Value
                                                                                       && m["Lat"] != DBNull.Value);

                                                     var index = 0;
                                                     // TakeWhile and SkipWhile assume the rows are
                                                     // already sorted by ascending GpsTime. Both bounds
                                                     // are inclusive. For example, with from = 10:00 and
                                                     // to = 10:05, the rows at 10:00 and 10:05 are both
                                                     // drawn, and reading stops at the first row after
                                                     // 10:05.
                                                     resultingMessages
                                                         .TakeWhile(row => {
                                                                               var currentTime = (DateTime)row["GpsTime"];
                                                                               return currentTime.CompareTo(messageTo.DateTime) <= 0;
                                                         })
                                                         .SkipWhile(row =>
                                                                          {
                                                                              var currentTime = (DateTime)row["GpsTime"];
                                                                              return currentTime.CompareTo(messageFrom.DateTime) < 0;
                                                                          })
                                                         .ForEachInParallel(
                                                             (row, rowState) =>
                                                             {
                                                                 ++index;
                                                                 var array = (Byte[])row["_$$XY_Column"];

                                                                 Point[] points;
                                                                 using (var memoryStream = new MemoryStream(array))
                                                                 {
                                                                     points = SpecialisedCollectionServices.Deserialize<Point>(memoryStream).ToArray();
                                                                 }

                                                                 return new { points, index };
                                                             },
                                                             (valueTuple, rowState) =>
                                                             {
                                                                 // When no colour is passed in, each segment gets the
                                                                 // track colour for its running index. An explicit
                                                                 // colour paints the whole selection in one colour.
                                                                 var fillColor = default(Color) == color
                                                                                     ? TrackData.GetTrackColor(valueTuple.index)
                                                                                     : color;
                                                                 GMap.NET.WindowsForms.MapRoute route;
                                                                 
                                                                 ViewForm.TracksOverlay.Polygons.Add(
                                                                                  route = new GMap.NET.WindowsForms.MapRoute(
                                                                                      GMapPointConverter.Convert(valueTuple.points),
                                                                                      string.Empty,
                                                                                      fillColor));
                                                                 // The colour and an 8-pixel pen are set after the
                                                                 // route is added, so both its fill and its stroke
                                                                 // use fillColor.
                                                                 route.Color = fillColor;
                                                                 route.Stroke = new Pen(fillColor, 8);
                                                             });
                                                 },
                                                 TaskCreationOptions.LongRunning);
            await task;
            }

        // From FrmTrack.MessageRequestAndStops.cs: Bind (FrmTrack.BindAndPaint.cs) takes the received messages instead, and the .MapAndServiceReplies handlers call it.
        private async Task GetAsyncMessagesByDate(DataSet objectMessages)
		{
			_objectMessagesDataSet = objectMessages;
			if (_objectMessagesDataSet != null)
			{
				try
				{
					await RefreshMessagesGrid();
                    
                    MainForm.Instance.CalculateMileageOfTrackState = AppConfig.Default.AutoEnableMileageCalculation;
				    MainForm.Instance.TrackFormSelectedObjectId = TrackData.SelectedObjectId;
                    MainForm.Instance.UpdateStatisticsForTrack();
				    GetRouteListReportData();

                    if (IsBasicTrack)
                    {
                        SetDistanceText(new[] { double.MinValue, double.MinValue });

                        double minSkipDistance = Utilities.ToKilometers(MinSkipDistance);

                        if (Log.IsDebugEnabled)
                        {
                            Log.DebugFormat("Getting object {0} basic track by date {1} to {2}, skip distance {3}", TrackData.SelectedObjectId, 
                                _lastDistanceAndFuelRequest[1], _lastDistanceAndFuelRequest[2], minSkipDistance);
                        }

						SessionData.Service.GetObjectBasicTrackAsync(TrackData.SelectedObjectId, (DateTime)_lastDistanceAndFuelRequest[1], (DateTime)_lastDistanceAndFuelRequest[2], minSkipDistance, new UserState());

                        UserState trackLengthAndFuel = new UserState();
                        _lastDistanceRequest = trackLengthAndFuel.Guid;
                        if (Log.IsDebugEnabled)
                        {
                            Log.DebugFormat("Getting object {0} basic track length and fuel by date {1} to {2}", TrackData.SelectedObjectId, 
                                _lastDistanceAndFuelRequest[1], _lastDistanceAndFuelRequest[2]);
                        }
                        SessionData.Service.GetTrackLengthAndFuelAsync((int)_lastDistanceAndFuelRequest[0], TrackData.SelectedObjectId, (DateTime)_lastDistanceAndFuelRequest[1], (DateTime)_lastDistanceAndFuelRequest[2], trackLengthAndFuel);
                    }
                    else if(_lastDistanceAndFuelRequest != null)
                    {
                        double minSkipDistance = Utilities.ToKilometers(MinSkipDistance);
                        
                        if (Log.IsDebugEnabled)
                        {
                            Log.DebugFormat("Getting object {0} advanced track by date {1} to {2}, skip distance {3}", TrackData.SelectedObjectId,
                                _lastDistanceAndFuelRequest[1], _lastDistanceAndFuelRequest[2], minSkipDistance);
                        }
						SessionData.Service.GetObjectTrackDataSetBinGZipAsync(TrackData.SelectedObjectId, (DateTime)_lastDistanceAndFuelRequest[1], (DateTime)_lastDistanceAndFuelRequest[2], minSkipDistance, new UserState());

                        UserState trackLengthAndFuel = new UserState();
                        _lastDistanceRequest = trackLengthAndFuel.Guid;
                        if (Log.IsDebugEnabled)
                        {
                            Log.DebugFormat("Getting object {0} advanced track length and fuel by date {1} to {2}", TrackData.SelectedObjectId,
                                _lastDistanceAndFuelRequest[1], _lastDistanceAndFuelRequest[2]);
                        }
                        SessionData.Service.GetTrackLengthAndFuelAsync((int)_lastDistanceAndFuelRequest[0], TrackData.SelectedObjectId, (DateTime)_lastDistanceAndFuelRequest[1], (DateTime)_lastDistanceAndFuelRequest[2], trackLengthAndFuel);
                        
#if DEBUG
                        if (_lastDistanceAndFuelRequest != null && TrackBindingSource.Count > 0 && Log.IsDebugEnabled)
                        {
                            Log.DebugFormat("First GPS fix: {0} -> {1}",
                                            ((DataRowView) TrackBindingSource[0])["DateTime"],
                                            ((DataRowView) TrackBindingSource[0])["gx1"]);

                            for (int i = TrackBindingSource.Count - 1; i >= 0; i--)
                            {
                                DataRowView dataRowView = (DataRowView) TrackBindingSource[i];
                                short newGpsFix = (short) dataRowView["gx1"];
                                if (newGpsFix <= 0)
                                    continue;
                                Log.DebugFormat("Last GPS fix at {0}: {1}", dataRowView["DateTime"], dataRowView["gx1"]);
                                break;
                            }
                        }
#endif
                    }

				    await MapsManager.Default.ShowPath();
				    // Select first track message.
					if (TrackBindingSource.Count > 0)
					{
						TrackData.TrackActivated = true;
					    trackView.TopRowIndex = 0;
						trackView.FocusedRowHandle = 0;
						trackView.UpdateSelectionAccordingToFocusedRow();
                        TrackData.AllTracksState.ResetParams();
                        TrackData.StopsTracksState.ResetParams();
                        TrackData.BorderTracksState.ResetParams();
                        TrackData.SetTrackState(0, MaxRowsInTrackField - 1, true);

                        if (TrackBindingSource != null && TrackBindingSource.Count > 0)
                        {
                            long fromDate = (long) (((DataRowView)TrackBindingSource[0]).Row[0]).ToUnixTime();
                            long toDate = (long) (((DataRowView)TrackBindingSource[TrackBindingSource.Count - 1]).Row[0]).ToUnixTime();
                            MainForm.Instance.TrackEndTimeAddress = trackView.GetRowCellDisplayText(trackView.RowCount - 1, "ColumnAddress");
                            
							await MapsManager.Default.AddGoogleChartMarkers(trackView.DataTable, fromDate, toDate, Convert.ToString(MainForm.Instance.ObjectsForm.SelectedObjectId));
                        }
                    }                    
                    
                    _objectMessagesDataSet = null;
                    if(MainForm.Instance.InitializeOnStartup)
                    {
						MainForm.Instance.SaveS3mFileMenuPerform();
                    }
				}
				catch (Exception exc)
				{
					Log.Debug("Error GetAsyncMessagesByDate()", exc);
				}
				finally
				{
					EnableRefresh(true);
				}
			}
			else
			{
				if(TrackBindingSource != null)
					TrackBindingSource.Clear();
				MainForm.Instance.AlertPanel.Clear();
				EnableRefresh(true);
				MainForm.Instance.SetOnlineStatus(false);
			}
		}

        // From FrmTrack.MessageRequestAndStops.cs: SetTrackDataTable(Func<DataTable>, bool) in FrmTrack.TrackDataTable.cs gives it again.
        private async Task SetTrackDataTable(Func<DataTable> dataTableFactory)
        {
            IList<ObjectInfo> state = trackView.CurrentState;

            trackView.BeginDataUpdate();
            try
            {
                DataTable dataTable = dataTableFactory();

                if (dataTable != null && dataTable.Columns["Point"] != null)
                {
                    dataTable.SetExtremeSpeedDataColumnName("ExtremeObdSpeedMessage");
                    dataTable.SetExtremeSpeedDataType(ExtremeSpeedDataType.Obd);
                }

                if (dataTable != null && dataTable.Columns["Point"] == null)
                {
                    dataTable.Columns.Add("Point", typeof (int));                    
                }

                dataTable.SetExtremeSpeedDataInfo(AppConfig.Default.SpeedLimit, AppConfig.Default.ExtremeSpeedColor, tavl.Properties.Resources.Speed);                

                TrackBindingSource = new BindingSource(dataTable, null);

                // We cannot just set the DataSource property, because the grid view does not refetch its columns this way
                await TrackDataView.ApplyDataToGridView(dataTableFactory, dt => TrackBindingSource = new BindingSource(dt, null), trackView);

                trackView.UpdateExtremeSpeedDataTip(AppConfig.Default.SpeedLimit, z => z + 1);
            }
            finally
            {
                trackView.EndDataUpdate();
            }

            trackView.SetCurrentState(state);
            TrackDataView.SetColums(trackView);
            SetTrackViewLayout();

            if (Log.IsDebugEnabled && TrackBindingSource != null)
            {
                Log.DebugFormat("Got {0} rows", TrackBindingSource.Count);
            }
            trackView.IsFocusTrackViewFocusedRowHandle = true;
            FocusTrackView();
        }

        // From FrmTrack.MessageRequestAndStops.cs: the table is filled by SetTrackDataTable and the track drawn by GenerateLogThread (FrmTrack.TrackDataTable.cs), which Bind calls.
        private async Task FillMessages()
        {
			await Task.Run(() =>
			{
	            OperationsExtensions.Start(Operations.CalculatingTrack, Operations.ReceivingTrackData, 0.99);

	            MainForm.Instance.SetProgressToZero();
	            SetTrackDataTable();
	            try
	            {
					Image img = AppConfig.Default.ShowObjectIconOnTrack
									? ((XImage) MainForm.Instance.ObjectsForm.SelectedItem["AlertImageField"]).Image !=
									  null
										  ? TrackData.ImageForTrack((Image) ((XImage) MainForm.Instance
											  .ObjectsForm.SelectedItem["AlertImageField"]).Image)
										  : TrackData.ImageForTrack((Image) ((XImage) MainForm.Instance
											  .ObjectsForm
											  .SelectedItem["DefaultImageField"]).Image)
									: null;
                    Func<int, bool> ignitionShown = i => AppConfig.Default.ShowIgnition;

                    // Draw track with speed coloring
                    MapsManager.Default.DrawObjectMessages(_objectMessagesDataSet, AppConfig.Default.UseSpeedColorizing,
                                                           MainForm.Instance.SpeedSettings, img, ignitionShown);

	                PaintGeozoneEntries();
	                OperationsExtensions.Stop(Operations.CalculatingTrack);
	            }
	            catch (OperationCanceledException)
	            {
	                OperationsExtensions.Stop(Operations.CalculatingTrack);
	            }
			});

            PaintTrack();

            CheckPlayEnabled();
        }

        // From FrmTrack.MessageRequestAndStops.cs: the older load pipeline; Bind (FrmTrack.BindAndPaint.cs) gives it again.
		private async Task RefreshMessagesGrid()
		{
            if (!IsBasicTrack)
            {
                await MapsManager.Default.ResetTrack();
            }
            
            await SetTrackDataTable();
			
			if (_objectMessagesDataSet.Tables.Count > 0)
			{
				for (int i = 0; i < _objectMessagesDataSet.Tables[0].Rows.Count; i++)
				{
					DataRow row = _objectMessagesDataSet.Tables[0].Rows[i];
					double x = Convert.ToDouble(row["X"], CultureInfo.InvariantCulture);
					double y = Convert.ToDouble(row["Y"], CultureInfo.InvariantCulture);

					if (!GpsUtil.LatitudeValid(y) && !GpsUtil.LongitudeValid(x))
					{
                        Log.WarnFormat("Invalid GPS coordinates @ objectId:{0} {1},{2}", MainForm.Instance.ObjectsForm.SelectedObjectId, x, y);
						StatusResponse();
						return;
					}
				} // for MessagesDataSet Rows count

            await FillMessages();
            OperationsExtensions.Stop(Operations.CalculatingTrack);
			}
            else
            {
                XtraMessageBox.Show(Resources.NoData + "\n(" + TrackData.SelectedObject + ")", 
                    BrandResources.Application, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // From FrmTrack.MessageRequestAndStops.cs: InitializeTrack (FrmTrack.BindAndPaint.cs) gives it again.
		private async Task PaintTrack()
		{
			try
			{
				DateTime trackPaintStart = DateTime.Now;
				TrackFilter.MinSpeedField = AppConfig.Default.StopSpeed;

				if (!trackView.IsAnyFilterActive)
				{
					await MapsManager.Default.SetTrackColorDepth(!MapsManager.TracksTransparencyEnabled);
				}
                if (Log.IsDebugEnabled)
                {
                    Log.DebugFormat("Drawn track in {0:s}", DateTime.Now - trackPaintStart);
                }

                await CreateStopPushpins();
                
                RegisterMapsEvents();
            }
            catch (Exception ex)
            {
                Log.Error("Error on PaintTrack()", ex);
            }
        }

        // From FrmTrack.MessageRequestAndStops.cs: FillZoneStates (FrmTrack.BindAndPaint.cs) gives it again.
        private async Task PaintGeozoneEntries()
        {
            DateTime geoZoneEntriesGetStart = DateTime.Now;
            await MapsManager.Default.SetTrackGeoZone(_zoneStateDataSet);
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("Painted geoZone in {0:s}", DateTime.Now - geoZoneEntriesGetStart);
            }

            _zoneStateDataSet = null;
        }
    }
}
