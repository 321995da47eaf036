/*
 * Shows one object's track in a banded grid and on the map, and replays, exports and reports on
 * it. The constructor wires the form to the shared session service's Completed events, so calls
 * such as ShowReports only start requests and the data comes back later through those handlers.
 * Setting TrackBindingSource binds the same source to the grid and to MapsManager, and
 * SelectMessage, the CSV export and TryGetTrackDuration all read from it. Replay state is kept in
 * three flags plus a thread-pool timer, and PlayTrackStart, PlayTrackPause and PlayTrackStop move
 * between those states.
 */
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

namespace tavl.UserControls
{
    public partial class FrmTrack : XtraForm, INotifyPropertyChanged
    {
        public const double Epsilon = 0.0000001;

        private int _geoFenceZoneId = -1;
        private int? _objectId;
        private DateTime _dateFrom;
        private DateTime _dateTo;
        private double _minSkipDistance;
        private bool _isBasicTrack = true;
        private bool _isRefreshEnabled = true;

        private int _lastPlayTrackPushpinId = -1;

        private readonly Dictionary<Pushpin, RowInterval> _stopPushpins = new Dictionary<Pushpin, RowInterval>();
        private bool _prevVisible;
        /// <summary>
        /// Starts true. SelectMessage sets it to false while it moves the selection and back to
        /// true when done. A call that finds it false only records the requested index and leaves
        /// the running call to reach it.
        /// </summary>
        private bool _graphLocationShowed = true;
        private bool _isGeneratingReport;

        /// <summary>
        /// -1 means nothing requested or shown yet. SelectMessage compares these two to see whether
        /// a newer request came in while it was moving the selection.
        /// </summary>
        private int _lastRequestedMessageIndex = -1;
        private int _lastShowedMessageIndex = -1;
        private System.Data.DataSet _geo;
        private System.Data.DataSet _zoneStateDataSet;
        private System.Data.DataSet _objectMessagesDataSet;
        private System.Data.DataTable _objectMessagesDataTable;
        private BindingSource _trackBindingSource;

        private bool _mapsEventsRegistered;
        /// <summary>
        /// Created stopped in the constructor and stopped again by PlayTrackPause and PlayTrackStop
        /// with Change(Infinite, Infinite). Its callback runs on a thread-pool thread, not the UI
        /// thread.
        /// </summary>
        private readonly System.Threading.Timer _trackReplayTimer;
        /// <summary>
        /// Stop clears all three flags. Pause clears only _isPlayingTrack and sets
        /// _isPlayingTrackPaused, so _inTrackReplayMode survives a pause and PlayTrackStart resumes
        /// instead of starting over.
        /// </summary>
        private bool _inTrackReplayMode;
        private bool _isPlayingTrack;
        private bool _isPlayingTrackPaused;
        private IInterMap _lastPlayTrackPushpinMap;
        private bool _isNearestStopShown;
        private Pushpin _stopPushpin;
        private Pushpin _nearestPushpin;
        private int _nearestPushpinId;
        private List<int> _stopPushpinIdArray;
        private Dictionary<Pushpin, int> _plannedRoutePushpins;
        private bool? _canUseTrackPlay;

        private bool _isShowingTachographData = false;

        private bool _cameraImageLoadEventAdded;
        // The WPF colouring window, typed object so that the form loads where WPF is missing (Mono).
        private object _trackColoring;
        private string _trackType;
        private readonly ISuspendableLayoutStore<BandedGridViewLayout> _layoutStore;
        private readonly ILayoutReader<BandedGridViewLayout> _layoutReader;
        private int _lastClientId;

        public event PropertyChangedEventHandler PropertyChanged;

        private DevExpress.XtraGrid.GridControl trackGridControl;
        private DevExpress.XtraBars.BarManager trackBarManager;
        private DevExpress.XtraBars.Bar playTrackBar;
        private DevExpress.XtraBars.BarButtonItem stopBarButtonItem;
        private DevExpress.XtraBars.BarCheckItem reverseBarCheckItem;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem playPauseBarButtonItem;
        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.XtraBars.BarCheckItem verySlowSpeedBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem slowSpeedBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem normalSpeedBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem fastSpeedBarCheckItem;
        private DevExpress.XtraBars.BarCheckItem veryFastSpeedBarCheckItem;
        private DevExpress.XtraBars.BarSubItem speedBarSubItem;
        private DevExpress.XtraBars.BarCheckItem infoBallonBarCheckItem;
        private DevExpress.XtraBars.BarButtonItem createGeoTunnelBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem exportKmlBarButtonItem;
        private DevExpress.XtraBars.BarCheckItem ultraFastSpeedBarCheckItem;
        private DevExpress.XtraBars.BarButtonItem exportCvsBarButtonItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit boolItemTextEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView trackView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn dateTimeGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn speedGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn satellitesGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn angleGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn altitudeGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn latitudeGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn longitudeGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn statusGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn iButtonGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn rfidGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn tachographTimeGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn tachoDriver1IdGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn tachoDriver1WorkingStateGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn driver1TimeRelatedStateGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn driver1CardPresentGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn tachoDriver2IdGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn tachoDriver2WorkingStateGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn driver2TimeRelatedStateGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn driver2CardPresentGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn vehicleMotionDetectedGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn vehicleSpeedGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn overspeedGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn odometerGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn distanceOfCurrentJourneyGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn trailerGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand Object;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand Driver;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand Tachograph;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand Trailer;
        private DevExpress.XtraBars.BarButtonItem fillEmptyRecordsBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem showRealRecordsBarButtonItem;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn debugInfoDateReceivedGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn debugInfoMessageLatencyGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn debugInfoEventGridColumn;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTrackColoring;

        public FrmTrack()
        {
            // Must come first: every designer control used below is created here and would be null
            // before it.
            InitializeComponent();

            TrackBindingSourceCurrentChanged = false;
            ((DevExpress.XtraGrid.Columns.GridColumn)iButtonGridColumn).Caption = tavl.Properties.Resources.IButton;
            _prevVisible = false;

            // Restores the balloon and fill-empty toggles from AppConfig. The real-records button
            // is set to the opposite state, so exactly one of the pair is down.
            infoBallonBarCheckItem.Checked = AppConfig.Default.TrackReplayShowInfoBalloon;

            fillEmptyRecordsBarButtonItem.Down = AppConfig.Default.FillTrackEmptyFields;
            showRealRecordsBarButtonItem.Down = !fillEmptyRecordsBarButtonItem.Down;

            // Results of the asynchronous requests this form starts come back through these events
            // on the shared SessionData.Service object.
            SessionData.Service.GetObjectMessagesCompleted += deviceTrackService_GetObjectMessagesCompleted;
            SessionData.Service.GetObjectTrackDataSetBinGZipCompleted += deviceTrackService_GetObjectTrackDataSetBinGZipCompleted;
            SessionData.Service.GetObjectMessagesOnlyWihoutDistCompleted += deviceTrackService_GetObjectMessagesOnlyWihoutDistCompleted;
            SessionData.Service.GetGeoZoneEntriesCompleted += OnGetGeoZoneEntriesCompleted;

            SessionData.Service.GetTrackLengthAndFuelCompleted += OnGetTrackLengthAndFuelCompleted;

            SessionData.Service.GetObjectBasicTrackCompleted += deviceTrackService_GetObjectBasicTrackCompleted;

            MainForm.Instance.FrmOptionsClosed += OnOptionsFormClosed;

            // With an Infinite due time and period the timer never fires until Change is called
            // with a finite value. The state argument is ignored.
            _trackReplayTimer = new System.Threading.Timer(_ => OnTrackReplayTimerTick(), null, Timeout.Infinite, Timeout.Infinite);

            // The bar manager uses the main ribbon's controller.
            trackBarManager.Controller = MainForm.Instance.Ribbon.GetController();

            CheckPlayEnabled();

            if (Log.IsDebugEnabled)
            {
                Log.Debug("FrmTrack constr OK.");
            }
            MainForm.Instance.FormClosing += OnMainFormClosing;

            barButtonItemTrackColoring.Visibility = BarItemVisibility.Never;
            MapsManager.Default.ActiveMapChanged += Default_ActiveMapChanged;

            // One file-name service is shared by the store and the reader, so saved and read
            // layouts resolve to the same files. The file store is wrapped in
            // SuspendableLayoutStore.
            var layoutFileNameService = new LayoutFileNameService(LayoutRoot);
            var fileLayoutStore = new LayoutFileStore<BandedGridViewLayout>(layoutFileNameService);
            _layoutStore = new SuspendableLayoutStore<BandedGridViewLayout>(fileLayoutStore);

            _layoutReader = new LayoutFileReader<BandedGridViewLayout>(layoutFileNameService);
        }

        public DateTime DateFrom
        {
            get { return _dateFrom; }
            set { this.RaiseAndSetIfChanged("DateFrom", ref _dateFrom, value); }
        }

        public DateTime DateTo
        {
            get { return _dateTo; }
            set { this.RaiseAndSetIfChanged("DateTo", ref _dateTo, value); }
        }

        public double MinSkipDistance
        {
            get { return _minSkipDistance; }
            set { this.RaiseAndSetIfChanged("MinSkipDistance", ref _minSkipDistance, value); }
        }

        public bool IsRefreshEnabled
        {
            get { return _isRefreshEnabled; }
            set { this.RaiseAndSetIfChanged("IsRefreshEnabled", ref _isRefreshEnabled, value); }
        }


        public bool IsBasicTrack
        {
            get { return _isBasicTrack; }
            set
            {
                // The call returns true only when the stored value changed. IsAdvancedTrack has no
                // field of its own, so it is announced here as well; otherwise bindings to it
                // would not update.
                if (this.RaiseAndSetIfChanged("IsBasicTrack", ref _isBasicTrack, value))
                    RaisePropertyChanged("IsAdvancedTrack");
            }
        }

        public bool IsAdvancedTrack
        {
            get { return !IsBasicTrack; }
            set { IsBasicTrack = !value; }
        }

        /// <summary>
        /// Read from the objects form on every access and never cached here.
        /// </summary>
        int SelectedObjectId { get { return MainForm.Instance.ObjectsForm.SelectedObjectId; } }

        public BindingSource TrackBindingSource
        {
            get { return _trackBindingSource; }
            private set
            {
                // Runs only when the value actually changed. Grid and map then get the same
                // source. _objectId comes from the first row's ObjectId, so an empty table gives
                // null. A source whose DataSource is not a DataTable leaves _objectId at its old
                // value. Example: a first row with ObjectId 42 gives 42.
                if (this.RaiseAndSetIfChanged("TrackBindingSource", ref _trackBindingSource, value))
                {
                    trackGridControl.DataSource = value;
                    MapsManager.Default.TrackBindingSource = value;

                    if (value != null)
                    {
                        var trackTable = value.DataSource as DataTable;
                        // Runs even when trackTable is null because the cast failed.
                        TrackDataView.InitTrackView(trackView, trackTable);

                        if (trackTable != null)
                        {
                            _objectId = trackTable.AsEnumerable().Select(x => x.Field<int?>("ObjectId")).FirstOrDefault();
                        }
                    }
                    else
                    {
                        _objectId = null;
                    }
                }
            }
        }

        public TimeSpan TrackPlaySpeed
        {
            get/*in milliseconds*/
            {
                return TimeSpan.FromMilliseconds(AppConfig.Default.TrackReplayPause);
            }
            set
            {
                // The delay is stored in AppConfig as a whole number of milliseconds. Changes
                // under 1 ms are ignored, and larger ones are truncated before saving. Example:
                // stored 500, set 500.4 ms leaves it alone; set 750.9 ms stores 750, raises
                // PropertyChanged and saves.
                int previousValue = AppConfig.Default.TrackReplayPause;
                double delayInMilliseconds = value.TotalMilliseconds;
                if (Math.Abs(previousValue - delayInMilliseconds) >= 1)
                {
                    AppConfig.Default.TrackReplayPause = (int)delayInMilliseconds;

                    RaisePropertyChanged("TrackPlaySpeed");
                    AppConfig.Default.Save();
                }
            }
        }

        private double _distance;
        public double Distance
        {
            get { return _distance; }
            set { this.RaiseAndSetIfChanged("Distance", ref _distance, value); }
        }

        private double _fuel;
        public double Fuel
        {
            get { return _fuel; }
            set { this.RaiseAndSetIfChanged("Fuel", ref _fuel, value); }
        }

        private object[] _lastDistanceAndFuelRequest;
        private object _lastDistanceRequest;

        public bool IsTrackSourceEmpty
        {
            get
            {
                // BindingSource.Count counts the rows in its current list, so a source with zero
                // rows counts as empty just like no source.
                return _trackBindingSource == null || _trackBindingSource.Count == 0;
            }
        }

        public bool IsShowingTachographData
        {
            get { return _isShowingTachographData; }
            set { this.RaiseAndSetIfChanged("IsShowingTachographData", ref _isShowingTachographData, value); }
        }

        public void SelectMessage(long messageId, bool clearPreviouse)
        {
            // Looks the row up by MessageId in the binding source's list. An unknown ID returns
            // without touching any state.
            int index = TrackBindingSource.Find("MessageId", messageId);
            if (index < 0)
            {
                return;
            }

            _lastRequestedMessageIndex = index;
            // A call made while an earlier one is still moving the selection stops here. Its index
            // was already stored above, and the running loop picks it up.
            if (!_graphLocationShowed)
            {
                return;
            }

            _lastShowedMessageIndex = _lastRequestedMessageIndex;

            // Selecting the row and setting Position can lead to a nested SelectMessage call that
            // only stores a new index. The loop repeats until the shown index matches the last
            // requested one. Example: a request for 10 triggers a nested request for 15, and the
            // loop then moves to 15 and stops.
            while (true)
            {
                _graphLocationShowed = false;
                SelectDataGridViewRowAsyncSafe(_lastShowedMessageIndex, clearPreviouse);

                TrackBindingSource.Position = _lastShowedMessageIndex;

                if (_lastShowedMessageIndex == _lastRequestedMessageIndex)
                {
                    break;
                }

                _lastShowedMessageIndex = _lastRequestedMessageIndex;
            }

            _graphLocationShowed = true;
        }

        public bool WriteTrackCsv(String filename)
        {
            // With no rows nothing is written and the method returns false without a message.
            if (TrackBindingSource.Count > 0)
            {
                try
                {
                    using (var writer = new StreamWriter(new FileStream(filename, FileMode.Create, FileAccess.ReadWrite), System.Text.Encoding.UTF8))
                    {
                        var line = new System.Text.StringBuilder();

                        // When altitude is hidden this is -1, and since visible columns have
                        // indexes of 0 or more, nothing gets excluded. When it is shown, that grid
                        // column is left out here and Altitude is added after X and Y below.
                        int altitudeIndex = altitudeGridColumn.Visible ? altitudeGridColumn.VisibleIndex : -1;

                        line.Append(tavl.Properties.Resources.Number + ": " + Telleza.Common.Track.TrackData.SelectedObject + "\n");
                        line.Append(MainForm.Instance.DateFrom.ToString(CultureInfo.InvariantCulture) + " - " + MainForm.Instance.DateTo.ToString(CultureInfo.InvariantCulture) + "\n\n");

                        // Keeps only visible grid columns whose FieldName exists in the table,
                        // keyed by field name with the grid caption as header text.
                        var columnBindings = trackView.VisibleColumns.Cast<DevExpress.XtraGrid.Columns.GridColumn>()
                            .Where(column => column.Visible && column.VisibleIndex != altitudeIndex)
                            .Join((((DataTable)TrackBindingSource.DataSource)).Columns.Cast<DataColumn>().Select(c => c.ColumnName), c => c.FieldName, d => d, (c, d) => new { c }).ToDictionary(x => x.c.FieldName, x => x.c.Caption);
                        // X and Y are always exported with the localized Longitude and Latitude
                        // captions, whether or not the grid shows them, and their grid captions
                        // are replaced.
                        if (columnBindings.Keys.Contains("X"))
                        {
                            columnBindings["X"] = tavl.Properties.Resources.Longitude;
                        }

                        else
                        {
                            columnBindings.Add("X", tavl.Properties.Resources.Longitude);
                        }

                        if (columnBindings.Keys.Contains("Y"))
                        {
                            columnBindings["Y"] = tavl.Properties.Resources.Latitude;
                        }

                        else
                        {
                            columnBindings.Add("Y", tavl.Properties.Resources.Latitude);
                        }

                        if (columnBindings.Keys.Contains("Y"))
                        {
                            columnBindings["Altitude"] = tavl.Properties.Resources.Altitude;
                        }

                        else
                        {
                            columnBindings.Add("Altitude", tavl.Properties.Resources.Altitude);
                        }

                        // Header and data cells both come from enumerating the same dictionary, so
                        // they line up. Each line ends with a trailing ';'.
                        foreach (string s in columnBindings.Values)
                        {
                            line.Append(s).Append(";");
                        }
                        writer.Write(line.Append(Environment.NewLine).ToString());

                        // Iterates the DataTable's rows, not the binding source's view, so grid
                        // sorting and filtering do not affect the file.
                        foreach (DataRow dataRow in ((DataTable)TrackBindingSource.DataSource).Rows)
                        {
                            line = new System.Text.StringBuilder();
                            foreach (var columnPair in columnBindings)
                            {
                                // DBNull becomes an empty cell and "N/A" is replaced with the
                                // localized not-available text.
                                var field = dataRow[columnPair.Key] == DBNull.Value ? "" : dataRow[columnPair.Key].ToString();
                                field = field == "N/A" ? tavl.Properties.Resources.NotAvailable : field;
                                line.Append(field).Append(";");
                            }
                            line.Append(Environment.NewLine);
                            writer.Write(line.ToString());
                        }
                    }

                    // Reached after the using block has disposed the writer, so the file is
                    // flushed and closed before success is reported. An IOException shows its
                    // message and the method returns false.
                    XtraMessageBox.Show(String.Format(tavl.Properties.Resources.DataExportToFileCompletedSuccessfullyFormat, filename), tavl.Properties.Resources.Success);
                    return true;
                }
                catch (IOException exception)
                {
                    XtraMessageBox.Show(exception.Message, tavl.Properties.Resources.Fail);
                }
            }

            return false;
        }

        public async Task HideTrack()
        {
            var column = speedGridColumn;
            // Only speed or satellites grouping at the first level (GroupIndex 0) is removed.
            // Grouping at deeper levels stays.
            if (column.GroupIndex == 0)
            {
                column.GroupIndex = -1;
            }

            column = satellitesGridColumn;
            if (column.GroupIndex == 0)
            {
                column.GroupIndex = -1;
            }

            if (XtraMessageBox.Show(tavl.Properties.Resources.SaveSettingPrompt, tavl.Properties.Resources.SaveSettingCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The column state is kept in the client's track layout store.
                OnLayoutChanged();
            }
        }

        private void SortByColumn(DevExpress.XtraGrid.Columns.GridColumn column, ColumnSortOrder order)
        {
            var gridView = trackView;
            var sortInfo = gridView.SortInfo;

            // When this column is already the only sort column, just its order changes. Otherwise
            // every existing sort is replaced by this one. Example: sorted by time ascending, a
            // call with speed descending leaves only speed descending.
            if (sortInfo.Count == 1 && gridView.SortedColumns.Contains(column))
            {
                sortInfo[column].SortOrder = order;
            }

            else
            {
                sortInfo.Clear();
                sortInfo.Add(column, order);
            }
        }

        public async Task ShowReports(DateTime dateFrom, DateTime dateTo)
        {
            int objectId = SelectedObjectId;
            // No selected object (id 0 or below) means no request is sent.
            if (objectId > 0)
            {
                // ConvertTimeToUtc treats Local and Unspecified inputs as local time, so the
                // service gets UTC bounds.
                DateTime dateFromUtc = TimeZoneInfo.ConvertTimeToUtc(dateFrom);
                DateTime dateToUtc = TimeZoneInfo.ConvertTimeToUtc(dateTo);
                var client = SessionData.Service;

                // Both requests run at once. Their data arrives through the Completed handlers
                // subscribed in the constructor.
                // Each with a UserState, which their Completed handlers give RemoveAsyncOperation (the
                // proxy's own Guid state failed its cast there).
                client.GetObjectMessagesOnlyWihoutDistAsync(objectId, dateFromUtc, dateToUtc, 0, new UserState());
                client.GetGeoZoneEntriesAsync(objectId, dateFromUtc, dateToUtc, new UserState());
                await Task.CompletedTask;
            }
        }

        public void PlayTrackPause()
        {
            // Stops the timer but keeps _inTrackReplayMode, so the next PlayTrackStart resumes
            // without asking again.
            _isPlayingTrackPaused = true;
            _isPlayingTrack = false;
            if (_trackReplayTimer != null)
            {
                _trackReplayTimer.Change(Timeout.Infinite, Timeout.Infinite);
            }

            SetPlayTrackEnabled(true);
            CheckPlayEnabled();
        }

        public async Task PlayTrackStart()
        {
            // An already started replay is resumed without the dialog.
            if (_inTrackReplayMode)
            {
                await PlayTrackResume();
            }

            else
            {
                // Ctrl+Shift forces replay to use the 'telepeier' code-path
                if (XtraMessageBox.Show(tavl.Properties.Resources.PlayTrackReplayType,
                                        tavl.Properties.Resources.Attention,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2)

                == DialogResult.No && Control.ModifierKeys != (Keys.Shift | Keys.Control))
                {
                    // Taken only when the answer is No and Ctrl+Shift are not held. The default
                    // button is No, so pressing Enter picks this path. The modifiers are read
                    // after the dialog closes, so the keys must be held while answering.
                    await PlayFastTrackStart();
                }

                else
                {
                    // Yes, or No with Ctrl+Shift, first stops the timer and sets the paused flags
                    // before the telepeier replay starts.
                    PlayTrackPause();
                    await PlayTrackTelepeierStart();
                }
            }
        }

        public void PlayTrackStop()
        {
            if (_trackReplayTimer != null)
            {
                _trackReplayTimer.Change(Timeout.Infinite, Timeout.Infinite);
            }
            // Clears all replay flags, so the next PlayTrackStart asks for the replay type again.
            // It also turns refresh back on, resets the play/pause button to image 0 and hides the
            // stop button.
            _isPlayingTrack = false;
            _isPlayingTrackPaused = false;
            _inTrackReplayMode = false;
            SetPlayTrackEnabled(true);
            EnableRefresh(true);
            CheckPlayEnabled();

            playPauseBarButtonItem.ImageIndex = 0;
            playPauseBarButtonItem.LargeImageIndex = 0;
            stopBarButtonItem.Visibility = BarItemVisibility.Never;
        }

        public bool TryGetTrackDuration(out TimeSpan duration)
        {
            if (TrackBindingSource != null)
            {
                // Uses the binding source's DataView, so rows come in the view's current order.
                // The result is last row's DateTime minus first row's, which is the track span
                // only when the view is ordered by time ascending. Example: 08:00 to 10:30 gives
                // 2:30.
                var dataView = TrackBindingSource.List as DataView;

                if (dataView != null && dataView.Count > 0)
                {
                    duration = ((DateTime)dataView[dataView.Count - 1]["DateTime"]).Subtract(
                        (DateTime)dataView[0]["DateTime"]);
                    return true;
                }
            }

            // No source, a list that is not a DataView, or an empty view gives zero and false.
            duration = TimeSpan.Zero;
            return false;
        }

        public void ExportKml()
        {
            Cursor = Cursors.WaitCursor;
            // Does nothing unless TrackData reports an active track window. The KML goes to the
            // temp folder under the object's default track file name.
            if (Telleza.Common.Track.TrackData.ActiveTrackWindow)
            {
                string path = Path.Combine(Path.GetTempPath(), CurrentObjectTrackDefaultFileName("kml"));
                if (CurrentObjectTrackToKml(path, true))
                {
                    MainForm.TryOpenKmlFile(path);
                }
            }
            Cursor = Cursors.Default;
        }

        public bool CurrentClientObjectsToKml(string outputFilePath, bool registerAsTemporaryFile)
        {
            var objBs = MainForm.Instance.ObjectsForm.ObjectsBindingSource;
            // Returns false without writing when there are no object rows or no client name.
            if (objBs == null || objBs.Count == 0)
            {
                return false;
            }

            string clientName = Telleza.Common.Track.TrackData.ClientName;
            if (string.IsNullOrEmpty(clientName))
            {
                return false;
            }

            // Only objects whose row has a MessageId above 0 are exported.
            var objs = objBs.Cast<DataRowView>().Where(rowView => rowView.Row.Field<long>("MessageId") > 0).Select(rowView => new ObjectInfo(rowView.Row)).ToList();
            if (registerAsTemporaryFile)
            {
                // The output path is registered with the main form before the file is written.
                MainForm.Instance.RegisterTempFile(outputFilePath);
            }
            var kmlWriter = new tavl.KML.KMLObjectsWriter(clientName);
            kmlWriter.AddObjectInfo(objs);
            kmlWriter.WriteToFile(outputFilePath);
            return true;
        }
    }
}
