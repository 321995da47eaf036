/*
 * Keeps the shared state of the main ribbon window and tracks its running asynchronous operations.
 * The splash is shown by StartSplash on the thread that then builds the main form, and CloseSplash
 * closes it once. AddAsyncOperation and RemoveAsyncOperation put UserState entries into or take
 * them out of asyncOperationsUserStates. After each change they call CheckStopAsyncOperations,
 * which uses the UI thread to set the status progress bar from what is still pending.
 * CancelAsyncOperation cancels and drops only foreground entries, while CancelAllAsyncOperation
 * goes on to cancel and clear background entries as well.
 */
namespace tavl
{ 
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Telleza.Common;
    using Telleza.Reporting;
    using tavl.Camera;
    using tavl.Controls;
    using tavl.Mapping;
    using tavl.Splash;
    using tavl.UserControls;
    using tavl.Warnings;
    using Jalterex.DevExpressExtensions.Layout;
    using Jalterex.DevExpressExtensions.Layout.Reader;
    using Jalterex.DevExpressExtensions.Layout.Store;
    using telleza;

    internal partial class MainForm : RibbonForm
    {
        #region Splash screen
        /// <summary>
        /// String identifiers for the dock panels. The values do not follow one pattern: the first
        /// four drop the Name suffix, and IbuttonDockPanelName's value is cased differently. Other
        /// code should use these constants rather than retype the strings.
        /// </summary>
        public const string ObjectsDockPanelName = "ObjectsDockPanel";
        public const string TrackDockPanelName = "TrackDockPanel";
        public const string EventsDockPanelName = "EventsDockPanel";
        public const string NewEventsDockPanelName = "NewEventsDockPanel";
        public const string GraphsDockPanelName = "GraphsDockPanelName";
        public const string WarningConsoleDockPanelName = "WarningConsoleDockPanelName";
        public const string LookUpAddressDockPanelName = "LookUpAddressDockPanelName";
        public const string DetailsDockPanelName = "DetailsDockPanelName";
        public const string RouteDockPanelName = "RouteDockPanelName";
        public const string IbuttonDockPanelName = "IButtonDockPanelName";
        public const string MaintenanceServiceDockPanelName = "MaintenanceServiceDockPanelName";

        /// <summary>
        /// Static, so one splash is shared by the whole process rather than owned by a MainForm
        /// instance; CloseSplash resets it to null.
        /// </summary>
        private static SplashForm _splash;

        /// <summary>
        /// Shows the splash on the thread that makes the main form: under Mono's X11 driver a
        /// second thread with a message loop of its own crashed the program (XFilterEvent).
        /// </summary>
        private static void StartSplash()
        {
            // The splash has no message loop of its own here: it is drawn only when this thread
            // pumps messages, through the DoEvents below or through the main window's own loop
            // later.
            _splash = new SplashForm();
            _splash.Show();
            // Painted now: this thread builds the main window before it handles any message, and
            // under Mono a window shown is drawn only then (it stayed blank until the main window).
            Application.DoEvents();
        }

        /// <summary>
        /// Closes the splash only if its window handle exists and it has not been disposed yet. A
        /// splash never shown or already torn down is left alone.
        /// </summary>
        private void CloseSplash()
        {
            if (_splash != null && _splash.IsHandleCreated && !_splash.IsDisposed)
            {
                _splash.Close();
                // Cleared after closing, so any later call finds null and does nothing.
                _splash = null;
            }
        }
        #endregion //Splash screen

        #region Extra forms

        /// <summary>
        /// Readonly, so it can only be assigned in a constructor. The logbook form next to it can
        /// be replaced at any time.
        /// </summary>
        private readonly Form _drivenDistanceForm;
        private FrmDriverLogbook _driverLogbook;
        #endregion //Extra forms

        /// <summary>
        /// Captured during construction from SynchronizationContext.Current, so tasks queued
        /// through it run on the thread that built the form. If that thread has no synchronization
        /// context at that moment, the capture throws and the form cannot be created.
        /// </summary>
        private readonly TaskScheduler _scheduler = TaskScheduler.FromCurrentSynchronizationContext();
        private TaskFactory _factory;

        private static MainForm _instance;

        #region Extra windows
        private bool _isDockingInitialized = false;
        private bool _isLayoutRestored;
        /// <summary>
        /// Store and reader for the tabbed MDI manager layout. Both are readonly, so they are fixed
        /// for the form's lifetime.
        /// </summary>
        private readonly ILayoutStore<TabbedMdiManagerLayout> _mdiManagerLayoutStore;
        private readonly ILayoutReader<TabbedMdiManagerLayout> _mdiManagerLayoutReader;


        #endregion //Extra windows

        #region Fields

        private readonly bool _restoreReportsMeniu;
        private DateTime _dateFrom;
        private DateTime _dateTo;
        private bool _objectFillingAlreadyCalled;

        /// <summary>
        /// Binding sources for the group and local group lookups on the ribbon, which the form
        /// keeps for its whole life.
        /// </summary>
        private readonly BindingSource _objectGroupBindingSource;
        private readonly BindingSource _objectLocalGroupBindingSource;
        private readonly DataTable _clientDataTable;
        private bool _clientWasSelected;
        /// <summary>
        /// Readonly toggle object that suspends and resumes automatic refresh; the instance itself
        /// is never replaced.
        /// </summary>
        private readonly SuspendResumeToggle _autoRefreshSuspendResumeToggle;
        /// <summary>
        /// Style and value of the status progress bar. CheckStopAsyncOperations switches it between
        /// Marquee and Continuous as foreground operations come and go.
        /// </summary>
        private ProgressBarStyle _progressStyle;
        private float _progress;
        private bool _isBusy;
        private Form _defaultMapForm;
        #endregion //Fields

        #region Designer controls
        /// <summary>
        /// Controls created by the designer. The internal ones (timerMail, mailStatusStaticItem,
        /// statusDebugStaticItem) can also be reached from other types in the assembly.
        /// </summary>
        internal Timer timerMail;
        private SaveFileDialog saveFileCSV;
        private RibbonPage mainRibbonPage;
        private RibbonStatusBar mainRibbonStatusBar;
        private BarStaticItem statusOnlineStaticItem;
        private BarStaticItem statusInfoStaticItem;
        private BarEditItem clientListEditItem;
        private RepositoryItemLookUpEdit clientListLookUp;
        private BarEditItem statusProgressBarEditItem;
        private RepositoryItemProgressBar statusProgressBar;
        internal BarStaticItem mailStatusStaticItem;
        internal BarStaticItem statusDebugStaticItem;
        private DockManager mainDockManager;
        private RibbonPage toolsRibbonPage;
        private CustomTabbedMdiManager mainTabbedMdiManager;
        private RibbonPage eventsRibbonPage;
        private RibbonPage reportsRibbonPage;
        private ImageCollection smallImages;
        private ImageCollection largeImages;
        private BarButtonItem showObjectsBarItem;
        private BarButtonItem refreshObjectsBarButtonItem;
        private BarCheckItem automaticObjectsRefreshBarCheckItem;
        private RepositoryItemTimeEdit automaticObjectsRefreshTimeoutRepository;
        private RibbonPageGroup mainObjectsRibbonPageGroup;
        private BarSubItem zoomModeBarSubItem;
        private BarCheckItem zoomModeAllObjectsBarCheckItem;
        private BarCheckItem zoomModeFollowObjectBarCheckItem;
        private BarCheckItem zoomModeNoneBarCheckItem;
        private RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private BarEditItem trackFromBarEditItem;
        private RepositoryItemDateEdit trackFromBarEditItemRepository;
        private BarEditItem trackToBarEditItem;
        private RepositoryItemDateEdit trackToBarEditItemRepository;
        private RibbonPageGroup mainTrackRibbonPageGroup;
        private BarButtonItem trackFindBarButtonItem;
        private BarButtonItem trackReportBarButtonItem;
        private RepositoryItemSpinEdit trackSkipMinDistanceBarEditItemRepository;
        private RibbonPageGroup mainOtherRibbonPageGroup;
        private RepositoryItemMarqueeProgressBar statusMarqueeProgressBar;
        private BackstageViewControl mainRibbonBackstageViewControl;
        private BackstageViewButtonItem exitBackstageViewButtonItem;
        private RepositoryItemColorPickEdit trackColorBarEditItemRepository;
        private RepositoryItemColorEdit trackColorBarEditItemRepository2;
        private RepositoryItemSpinEdit trackLineWidthBarEditItemRepository;
        private RibbonPageGroup objectsFilterRibbonPageGroup;
        private BarEditItem selectGroupLookupBarItem;
        private RepositoryItemLookUpEdit selectGroupLookupBarItemRepository;
        private BarButtonItem filterObjectsBarButtonItem;
        private BarButtonItem resetObjectsFilterBarButtonItem;
        private BackstageViewClientControl aboutBackstageViewClientControl;
        private BackstageViewTabItem aboutBackstageViewTabItem;
        private HelpControl aboutControl1;
        private RibbonPage messagingRibbonPage;
        private RibbonPageGroup messagingSmsRibbonPageGroup;
        private RibbonPageGroup messagingGarminRibbonPageGroup;
        private RibbonPageGroup messagingGprsRibbonPageGroup;
        private BarButtonItem driversBarButtonItem;
        private BarButtonItem groupsBarButtonItem;
        private BarButtonItem userGroupingBarButtonItem;
        private BarButtonItem driverGroupingBarButtonItem;
        private BarButtonItem objectGroupingBarButtonItem;
        private BarButtonItem bulkConfigurationBarButtonItem;
        private BarButtonItem commonSettingsBarButtonItem;
        private BarButtonItem workTimeBarButtonItem;
        private BarButtonItem workTimeWindowBarButtonItem;
        private BarButtonItem machinistBarButtonItem;
        private BarButtonItem serviceStatusBarButtonItem;
        private RibbonPageGroup toolsDriversRibbonPageGroup;
        private RibbonPageGroup toolsSettingsRibbonPageGroup;
        private RibbonPageGroup toolsGroupingRibbonPageGroup;
        private RibbonPageGroup toolsConfigurationRibbonPageGroup;
        private BarButtonItem sendGarminMessageBarButtonItem;
        private BarButtonItem garminMailBoxBarButtonItem;
        private BarButtonItem garminDestinationsBarButtonItem;
        private BarButtonItem GarminEtaBarButtonItem;
        private BarButtonItem smsBarButtonItem;
        private BarButtonItem gprsCommandsBarButtonItem;
        private RibbonPageGroup eventsGeofencingPageGroup;
        private BarButtonItem geofencingRulesBarButtonItem;
        private BarButtonItem warningConsoleBarButtonItem;
        private BarButtonItem extraTrackingBarButtonItem;
        private RepositoryItemTimeEdit objectStatusTimeoutBarEditItemRepository;
        private BarCheckItem objectListNumberingBarCheckItem;
        private BarSubItem trackRangeBarSubItem;
        private BarButtonItem trackRangeTodayBarButtonItem;
        private BarButtonItem trackRangeYesterdayBarButtonItem;
        private BarButtonItem trackRangeThisWeekBarButtonItem;
        private BarButtonItem trackRangeLastWeekBarButtonItem;
        private BarButtonItem trackRangeThisMonthBarButtonItem;
        private BarButtonItem trackRangeLastMonthBarButtonItem;
        private RibbonPage filterRibbonPage;
        private RibbonPageCategory filterRibbonPageCategory;
        private BarButtonItem gprsMailBoxBarButtonItem;
        private BarButtonItem filterDataBarButtonItem;
        private BarSubItem filterTypeBarSubItem;
        private BarCheckItem filterDataNoDataBarCheckItem;
        private BarCheckItem filterDataNoSmsBarCheckItem;
        private BarCheckItem filterDataLessDataBarCheckItem;
        private RibbonPageGroup filterDataRibbonPageGroup;
        private BarCheckItem filterDataAllClientsBarCheckItem;
        private BarEditItem filterDataFromBarEditItem;
        private RepositoryItemDateEdit filterDataFromBarEditItemRepository;
        private BarEditItem filterDataToBarEditItem;
        private RepositoryItemDateEdit filterDataToBarEditItemRepository;
        private BarEditItem filterDataMessageCountBarEditItem;
        private RepositoryItemSpinEdit filterDataMessageCountBarEditItemRepository;
        private BarSubItem filterDataTypeBarSubItem;
        private BarCheckItem filterDataTypeAnyBarCheckItem;
        private BarCheckItem filterDataTypeDeliveryReportBarCheckItem;
        private BarCheckItem filterDataOutgoingBarCheckItem;
        private BarSubItem filterDataChannelBarSubItem;
        private BarCheckItem filterDataChannelAnyBarCheckItem;
        private BarCheckItem filterDataChannelGprsBarCheckItem;
        private BarButtonItem filterObjectListBarButtonItem;
        private RibbonMiniToolbar eventsRibbonMiniToolbar;
        private BarEditItem eventsFromBarEditItem;
        private RepositoryItemDateEdit eventsFromBarEditItemRepository;
        private BarEditItem eventsToBarEditItem;
        private RepositoryItemDateEdit eventsToBarEditItemRepository;
        private BarCheckItem eventsAllObjectsBarCheckItem;
        private BarButtonItem eventsFindBarButtonItem;
        private RibbonPageGroup eventsRibbonPageGroup;
        private BarButtonItem findInGoogleMapsBarButtonItem;
        private PopupMenu openStreetMapPopupMenu;
        private RibbonPageGroup toolsOtherRibbonPageGroup;
        private BarButtonItem lookUpAddressBarButtonItem;
        private BarButtonItem findAddressBarButtonItem;
        private PopupControlContainer addMyLocationPopupControlContainer;
        private AddMyLocationControl addMyLocationControl;
        private BarButtonItem zonesBarButtonItem;
        private BarButtonItem zoneGroupsBarButtonItem;
        private BarButtonItem warningRecipientBarButtonItem;
        private BarButtonItem WarningPoliciesBarButtonItem;
        private RibbonPageGroup eventsWarningPageGroup;
        private BarButtonItem zoneGroupBarButtonItem;
        private BarButtonItem tradeRoutesBarButtonItem;
        private BarButtonItem poiRoutesBarButtonItem;
        private RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DefaultLookAndFeel defaultLookAndFeel1;
        private BarButtonItem routePlanningBarButtonItem;
        private BarButtonItem addToRouteBarButtonItem;
        private BarButtonItem trackRangeLast24BarButtonItem;
        private BarButtonGroup objectToolBarButtonGroup;
        private PopupControlContainer renameLocationPopupControlContainer;
        private RenameLocationControl renameLocationControl;
        private RibbonPageGroup eventsViewPageGroup;
        private BarButtonItem iButtonBarButtonItem;
        private BarButtonItem detailInfoBarButtonItem;
        private BarCheckItem trackAdvancedBarCheckItem;
        private BarButtonItem reloadMapBarButtonItem;
        private BarEditItem selectLocalGroupLookupBarItem;
        private RepositoryItemLookUpEdit selectLocalGroupLookupBarItemRepository;
        private Timer progressTimer;
        private BarButtonItem usersBarButtonItem;
        private BarButtonItem ColapseBarButtonItem;
        private BarButtonItem ExpandBarButtonItem;
        private BackstageViewButtonItem userManualBackstageViewButtonItem;
        private BackstageViewItemSeparator backstageViewItemSeparator1;
        private BarButtonItem importAvlBarButtonItem;
        private VehicleLogbookDaily vehicleLogbookDaily1;
        private Timer BrowserMessagePumpTimer;
        private VehicleLogbookDaily vehicleLogbookDaily2;
        private BackstageViewButtonItem exportViewButtonItem;
        private BarButtonItem warningRulesBarButtonItem;
        private BarButtonItem exportObjectsBarButtonItem;
        private BackstageViewItemSeparator backstageViewItemSeparator2;
        private BarButtonItem printBarButtonItem;
        private BarButtonItem maintenanceServiceBarButtonItem;
        private FlyoutPanel imageThumbnailFlyoutPanel;
        private PreviewImageUserControl previewImageUserControl;
        private RibbonPageGroup mainDebugRibbonPageGroup;
        private BarButtonItem devToolsBarButtonItem;
        private BarButtonItem barButtonItemImportSettings;
        private BarButtonItem barButtonItemExportSettings;
        #endregion //Designer controls

        #region Extra controls

        /// <summary>
        /// Child forms held here so that one reference of each kind is kept by the main window.
        /// </summary>
        private FrmObjects _frmObj;
        private FrmTrack _frmTrack;
        private FrmEvents _frmEvents;
        private FrmNewEvents _frmNewEvents;
        private WarningConsole _frmWarningConsole;
        private FrmIButton _frmIButton;
        private FrmMailBox _frmMailBox;
        private FrmGprsMailBox _frmGprsMailBox;
        private GarminMailboxForm _garminMailBoxForm;
        private SmsXtraForm _smsXtraForm;
        #endregion //Extra controls

        #region Dockable Panels

       
        private LookUpAddressForm _lookupAddressForm;
        private DetailsForm _detailsForm;
        private MessageForm _messageForm;

        #region Importing
        private FrmMaintenanceServiceManagement _maintenanceServiceFrm;

        private Form _activeOperationForm;
        #endregion Importing

        #endregion Dockable Panels

        #region Async data filling block
        /// <summary>
        /// Matches CheckStopAsyncOperations' parameterless signature, so the method can post itself
        /// back to the UI thread through BeginInvoke.
        /// </summary>
        private delegate void CheckStopAsyncOperationsHandler();

        /// <summary>
        /// Chooses the progress bar mode: Marquee while any foreground operation is pending,
        /// otherwise Continuous with progress set to zero. Example: entries [background,
        /// background, foreground] stop the scan at the third entry, so the bar turns Marquee.
        /// Entries [background, background] run the scan to the end, so the bar becomes Continuous
        /// at zero. An empty collection also ends up Continuous at zero.
        /// </summary>
        private void CheckStopAsyncOperations()
        {
            // When called from a worker thread, the call is posted to the UI thread and returns at
            // once. The progress bar changes later, after the caller has moved on.
            if (InvokeRequired)
            {
                BeginInvoke(new CheckStopAsyncOperationsHandler(CheckStopAsyncOperations));
                return;
            }
            if (asyncOperationsUserStates.Count > 0)
            {
                using (IEnumerator<UserState> enumerator = asyncOperationsUserStates.GetEnumerator())
                {
                    bool hasNext;
                    // The empty loop skips entries while they are background tasks. It stops at
                    // the first foreground entry or at the end, and hasNext records which of the
                    // two happened.
                    while ((hasNext = enumerator.MoveNext()) && enumerator.Current.BackgroundTask)
                    {
                    }
                    // hasNext is checked first, because after MoveNext returns false, Current must
                    // not be used to decide the mode.
                    if (hasNext && enumerator.Current != null && !enumerator.Current.BackgroundTask)
                    {
                        SetProgressBarStyle(ProgressBarStyle.Marquee);
                    }
                    else
                    {
                        SetProgressBarStyle(ProgressBarStyle.Continuous);
                        SetProgressToZero();
                    }
                }
            }
            else
            {
                SetProgressBarStyle(ProgressBarStyle.Continuous);
                SetProgressToZero();
            }
        }

        /// <summary>
        /// Stops every waiting splash, then cancels and removes only the foreground operations.
        /// Background tasks keep running and stay in the collection, so the progress bar ends
        /// Continuous at zero. Finally it turns map redrawing back on and raises
        /// OnAsyncOperationCancelled.
        /// </summary>
        public void CancelAsyncOperation()
        {
            SplashController<FrmWaiting>.Instance.StopAll();
            // Holds the collection's SyncRoot while it is cancelled and pruned. Code that adds or
            // removes entries without taking this lock is not blocked by it.
            lock (asyncOperationsUserStates.SyncRoot)
            {
                // First pass: only asks the service to cancel each foreground operation, and
                // removes nothing.
                foreach (UserState userState in asyncOperationsUserStates)
                {
                    if (!userState.BackgroundTask)
                    {
                        SessionData.Service.CancelAsync(userState);
                    }
                }

                // The second pass walks a snapshot array, so entries can be removed from the live
                // collection while it runs.
                UserState[] userStates = new UserState[asyncOperationsUserStates.Count]; //Cannot remove when enumerating
                asyncOperationsUserStates.CopyTo(userStates, 0);
                foreach (UserState userState in userStates)
                {
                    if (!userState.BackgroundTask)
                    {
                        asyncOperationsUserStates.Remove(userState);
                    }
                }
            }
            // Called after the lock is released. It only posts to the UI thread when called from
            // another thread, and then it returns at once.
            CheckStopAsyncOperations();
            SetProgressBarProgress(0);
            // Turns map redrawing back on, so the map does not stay frozen after a cancelled load.
            MapsManager.Default.SuppressMapRedrawing = false;
            OnAsyncOperationCancelled();
        }

        /// <summary>
        /// Cancels everything. The first call handles the foreground operations, the splashes, the
        /// progress bar and the map; the loop then cancels the background operations that remain.
        /// The list is cleared afterwards, so nothing stays tracked even if a cancel had no effect.
        /// </summary>
        public void CancelAllAsyncOperation()
        {
            CancelAsyncOperation();
            // ToList takes a snapshot, so the loop does not walk the live collection, which Clear
            // empties right after.
            foreach (UserState userState in asyncOperationsUserStates.ToList())
            {
                SessionData.Service.CancelAsync(userState);
            }
            asyncOperationsUserStates.Clear();
        }

        /// <summary>
        /// Registers an operation and recomputes the progress bar. A foreground entry switches the
        /// bar to Marquee.
        /// </summary>
        internal void AddAsyncOperation(UserState userState)
        {
            asyncOperationsUserStates.Add(userState);
            CheckStopAsyncOperations();
        }

        /// <summary>
        /// Removes an operation and recomputes the bar. When the last foreground entry goes, the
        /// bar returns to Continuous at zero.
        /// </summary>
        internal void RemoveAsyncOperation(UserState userState)
        {
            asyncOperationsUserStates.Remove(userState);
            CheckStopAsyncOperations();
        }

        /// <summary>
        /// Overload for callers that hold the state as object. The cast throws InvalidCastException
        /// for any object that is not a UserState, while null passes through to Remove.
        /// </summary>
        internal void RemoveAsyncOperation(object userState)
        {
            RemoveAsyncOperation((UserState)userState);
        }

        #endregion //Async data filling block
    }
}
