/*
 * Loads an object's track, binds it to the grid, replays it row by row and opens the track graphs.
 * GenerateLogThread prepares play state and map events, then runs PaintTrackTask on a thread pool
 * thread, which checks play state, initializes the track and fills zone states in that order.
 * SetTrackDataTable rebuilds the grid's binding source while layout saving is suspended and the
 * grid is batching updates. It moves the CurrentChanged handler from the old source to the new
 * one. The replay methods and RefreshTrack share the _isPlayingTrack, _isPlayingTrackPaused and
 * _inTrackReplayMode flags and the replay timer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Localization;
using tavl.Mapping;
using tavl.Splash;
using Jalterex.Logging;


namespace tavl.UserControls
{
    public partial class FrmTrack : XtraForm, INotifyPropertyChanged
    {
        /// <summary>
        /// One logger for all instances; the debug messages below are built only when debug level
        /// is enabled.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(FrmTrack));
        /// <summary>
        /// Computed once per process under the roaming application data folder; Path.Combine only
        /// joins strings, so no folder is created here.
        /// </summary>
        private static readonly string LayoutRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Jalterex\TAVL\Layouts\Track_v2");


        /// <summary>
        /// Passed as the step to ReplayStep when a forward replay starts while the last row is
        /// focused.
        /// </summary>
        private void MoveToFirstRow()
        {
            trackView.MoveFirst();
        }

        /// <summary>
        /// Passed as the step to ReplayStep when a reverse replay starts while the first row is
        /// focused.
        /// </summary>
        private void MoveToLastRow()
        {
            trackView.MoveLast();
        }


        /// <summary>
        /// Starts the rendering splash, initializes the shared graphs form with the date range,
        /// fills it only when data exists, then shows the graphs dock panel and stops the same
        /// splash operation. With no data set or binding source, the panel is still shown,
        /// initialized but without data.
        /// </summary>
        public async Task ShowTrackGraphs(DateTime dateFrom, DateTime dateTo)
        {
            Operations.RenderingTrackGraphic.Start();
            tavl.Graph.GraphsForm.Instance.Init(dateFrom, dateTo);

            if (_objectMessagesDataSet != null && TrackBindingSource != null)
            {
                await tavl.Graph.GraphsForm.Instance.SetData(_objectMessagesDataSet);
            }

            DockPanelExtensions.ShowDockPanelLast(MainForm.Instance.GraphsDockPanel);
            SplashController<FrmWaiting>.Instance.Stop(Operations.RenderingTrackGraphic);
        }

        /// <summary>
        /// The refresh and play controls are disabled and the flags set before anything is awaited,
        /// so the other controls see replay mode during the awaits.
        /// </summary>
        public async Task TrackPlaySecondAsync()
        {
            EnableRefresh(false);
            SetPlayTrackEnabled(false);
            _inTrackReplayMode = true;

            await MapsManager.Default.ClearTrackPointInfo();

            _isPlayingTrack = true;
            _isPlayingTrackPaused = false;
            CheckPlayEnabled();
            // Ascending date order makes the first row the oldest point and the last row the
            // newest, which the rewind checks below rely on.
            SortByColumn(dateTimeGridColumn, ColumnSortOrder.Ascending);

            // Start again from the other end when the replay is already at the end of the track.
            if (!reverseBarCheckItem.Checked)
            {
                if (trackView.IsLastRow)
                {
                    // ReplayStep moves the grid's focus, so it runs on the UI thread; for example
                    // a forward replay focused on the last row jumps to the first row before the
                    // timer starts.
                    await Tasks.OnUiThread(this, () => ReplayStep(MoveToFirstRow));
                }
            }
            else
            {
                if (trackView.IsFirstRow)
                {
                    await Tasks.OnUiThread(this, () => ReplayStep(MoveToLastRow));
                }
            }

            // A zero due time makes the first tick immediate; later ticks follow every
            // TrackPlaySpeed.
            _trackReplayTimer.Change(TimeSpan.Zero, TrackPlaySpeed);
        }

        public async Task GenerateLogThread()
        {
            CheckPlayEnabled();
            RegisterMapsEvents();

            TrackData.ActiveTrackWindow = true;

            Operations.GeneratingTrack.Start();
            // Task.Run moves the track building off the calling thread; awaiting it hands any
            // exception back to the caller.
            await Task.Run(() => PaintTrackTask());
        }

        #region GenerateLogCode
        /// <summary>
        /// Shows a message and returns when refresh is disabled. Otherwise, with a current object,
        /// it clears the map, loads geofence bounds for FM_ONE modules and then requests the
        /// object's messages.
        /// </summary>
        private async Task GenerateLog()
        {
            // If refresh is not enabled no updates are performed
            if (IsRefreshEnabled)
            {
                if (Log.IsDebugEnabled)
                    Log.Debug("Updating message list");
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    tavl.Properties.Resources.CurrentlyTrackDataUpdateOperationIsDisabled, 
                    tavl.Properties.BrandResources.Application, MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            try
            {
                // Without a current row in the objects list the method ends with no changes.
                if (MainForm.Instance.ObjectsForm.ObjectsBindingSource.Current != null)
                {
                    MapsManager.Default.SuppressMapRedrawing = true;
                    await this.ClearMap();

                    // paieška ar nenaudoja geo zonų
                    if (UserRights.GetInstance().CanUseGeofencing())
                    {
                        // Kadangi kaip atnaujinti įvykių lenteles nežinau, pirma tikrinu ar visvien yra šio objekto geo zonų įvykių
                        if (MainForm.Instance.ObjectsForm.LastObjectMessages.Tables.Contains("Geofencing"))
                        {
                            // Reset as soon as the Geofencing table exists, so GeoSwitched ends
                            // true only when the FM_ONE branch below loads bounds.
                            TrackData.GeoSwitched = false;
                            DataRow[] geofencingRows =
                                MainForm.Instance.ObjectsForm.LastObjectMessages.Tables["Geofencing"].Select(
                                    "ObjectId =" + SelectedObjectId);
                            // Ir tikrinu ar visvien buvo naudojamas moduolis
                            if (geofencingRows.Length > 0)
                            {
                                // geo zonų vertes turi atnaujinti, pasikeitus moduliui, arba esant kitai data bazei
                                int moduleType = ObjectData.Instance.GetObjectModuleType(SelectedObjectId);
                                if (moduleType == (int)ModuleType.FM_ONE)
                                {
                                    TrackData.GeoSwitched = true;
                                    _geo = new DataSet("geo") { Locale = CultureInfo.InvariantCulture };
                                    _geo = SessionData.Service.GetObjectGeofencing2(SelectedObjectId);
                                    // Only the first Geofencing row is read, with invariant
                                    // culture, so a stored "54.6" parses the same under any UI
                                    // culture; an empty table throws here and the catch rethrows
                                    // it.
                                    TrackData.LtX =
                                        Convert.ToDouble(_geo.Tables["Geofencing"].Rows[0]["LT_X"], CultureInfo.InvariantCulture);
                                    TrackData.LtY =
                                        Convert.ToDouble(_geo.Tables["Geofencing"].Rows[0]["LT_Y"], CultureInfo.InvariantCulture);
                                    TrackData.RbX =
                                        Convert.ToDouble(_geo.Tables["Geofencing"].Rows[0]["RB_X"], CultureInfo.InvariantCulture);
                                    TrackData.RbY =
                                        Convert.ToDouble(_geo.Tables["Geofencing"].Rows[0]["RB_Y"], CultureInfo.InvariantCulture);
                                }
                            }
                        }
                    }

                    // Reached for every geofencing outcome once an object is current.
                    GetObjectMessagesByDate();
                }
            }
            catch (System.Exception exeption)
            {
                // Logged only at debug level; the bare throw keeps the original stack trace.
                if (Log.IsDebugEnabled)
                    Log.Debug("Error UpdateMessageList()", exeption);
                throw;
            }
        }
        #endregion GenerateLogCode



        /// <summary>
        /// Fills all track data to object messages table
        /// </summary>
        public async Task SetTrackDataTable(Func<DataTable> dataTableFactory, Boolean clearMapIfNeeded)
        {
            // Declared outside the try so the finally re-subscribes whichever source is assigned
            // last: the old one if the factory or filter throws, the new one otherwise.
            BindingSource bindingSource = null;

            // Layout saving stays suspended for the whole rebuild and resumes when the scope is
            // disposed.
            using (var disableLayoutStoreSaving = _layoutStore.SuspendSaving())
            {
                // Grid refreshes are batched until EndDataUpdate in the finally.
                trackView.BeginDataUpdate();

                try
                {
                    // Need last client id in frmPlaybackMap
                    _lastClientId = TrackData.ClientId;

                    // Statusas SetOnline = false - Off-line - reiskia kad naujausias rodomas taškas nėra realaus laiko
                    MainForm.Instance.SetOnlineStatus(false);

                    bindingSource = _trackBindingSource;
                    if (bindingSource != null)
                    {
                        // Detached so the old source raises no CurrentChanged into the handler
                        // while the table is swapped.
                        bindingSource.CurrentChanged -= OnTrackBindingSourceCurrentChanged;
                    }

                    // The track data table is filled no matter what view is used currently
                    DataTable dataTable = dataTableFactory();
                    // The factory table is filtered before it is stored, so the stored table and
                    // the grid hold only the filtered rows.
                    dataTable = FilterTrackData(dataTable);
                    _objectMessagesDataTable = dataTable;

                    // Update text after changes to the table.
                    UpdateDistanceText();

                    bindingSource = new SafeBindingSource(dataTable, "");
                    // With zero rows no Sort is set, and the source stays unsorted.
                    if (bindingSource.Count > 0)
                    {
                        bindingSource.Sort = "DateTime";
                    }

                    TrackBindingSource = bindingSource;

                    trackGridControl.RefreshDataSource();

                    // Update the info
                    string text = string.Format(tavl.Properties.Resources.TrackUpdatedParams, DateTime.Now.ToLongTimeString());
                    MainForm.Instance.SetInfoStatusStrip(text, Color.Black);

                    // Disable progress bar
                    MainForm.Instance.SetProgressBarProgress(0);

                    IsShowingTachographData = AppConfig.Default.ShowTachographData;

                    // Do it again after changes
                    trackView.BestFitColumns();

                    // The KML and CSV export buttons appear only when at least one row is bound.
                    if (bindingSource.Count > 0)
                    {
                        exportKmlBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
                        exportCvsBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
                    }
                    else
                    {
                        exportKmlBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        exportCvsBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    }

                    SetTrackViewLayout();
                }
                finally
                {
                    // Runs even when the rebuild throws, so the grid never stays in data update
                    // mode.
                    trackView.EndDataUpdate();
                    
                    if (bindingSource != null)
                    {
                        // Exactly one handler ends up on the final source, since it was detached
                        // from the old one above.
                        bindingSource.CurrentChanged += OnTrackBindingSourceCurrentChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Passes the ready table through a factory and always asks for the map to be cleared if
        /// needed.
        /// </summary>
        public async Task SetTrackDataTable(DataTable messages)
        {
            await SetTrackDataTable(() => messages, true);
        }


        /// <summary>
        /// Stops a running or paused replay first. It clears point info and the map and unbinds the
        /// grid when clearMap is set or _prevVisible is false, and it always closes the track
        /// coloring control.
        /// </summary>
        public async Task RefreshTrack(bool clearMap)
        {
            if (_isPlayingTrackPaused || _isPlayingTrack)
            {
                PlayTrackStop();
            }

            if (!_prevVisible || clearMap)
            {
                await MapsManager.Default.ClearTrackPointInfo();

                await this.ClearMap();

                TrackBindingSource = null;
            }

            CloseTrackColoringControl();
        }

        /// <summary>
        /// Runs on a thread pool thread started by GenerateLogThread; zone states are filled only
        /// after the track is initialized.
        /// </summary>
        private async Task PaintTrackTask()
        {
            CheckPlayEnabled();
            await InitializeTrack();
            await FillZoneStates();
        }
    }
}
