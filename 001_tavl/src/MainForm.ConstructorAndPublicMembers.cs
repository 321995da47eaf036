/*
 * Builds and runs the application's main ribbon window. The constructor sets the DevExpress
 * localizers and starts a splash screen whose progress it advances at fixed steps. It then creates
 * the controls and maps and turns ribbon commands on or off from the user's rights. For users who
 * manage clients, it also loads the client list. Last, it subscribes to config, tab and
 * auto-refresh changes and builds the layout reader and store. Public members expose one static
 * instance, a UI-thread task scheduler, the track date range with its change events, and reused
 * popups for adding and renaming saved locations. Progress setters only store values, and a timer
 * tick copies them to the status bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using tavl.WebRef;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts.Localization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using Telleza.Common;
using Telleza.Common.Track;
using Telleza.Reporting;
using Jalterex.Gps;
using Jalterex.DevExpressExtensions.Layout.Reader;
using Jalterex.DevExpressExtensions.Layout;
using Jalterex.DevExpressExtensions.Layout.Services;
using Jalterex.DevExpressExtensions.Layout.Store;
using Point = System.Drawing.Point;
using Task = System.Threading.Tasks.Task;

namespace tavl
{
    internal partial class MainForm : RibbonForm
    {
        #region Data members

        private UserStateCollection asyncOperationsUserStates = new UserStateCollection();
        private readonly UserRights _userRights = UserRights.GetInstance();
        /// <summary>
        /// Starts at -1, which SelectedLocalGroupId returns until something else assigns the field.
        /// </summary>
        private int _selectedLocalGroupId = -1;

        /// <summary>
        /// Both popup forms are created once with the main form and reused for every call.
        /// AddMyLocationSaveClick and RenameMyPlace forward subscriptions to the buttons inside
        /// them.
        /// </summary>
        private readonly tavl.UserControls.TempAddMyLocPopupForm _addMyLocationTempForm = new tavl.UserControls.TempAddMyLocPopupForm();
        private readonly tavl.UserControls.TempRenameMyLocPopupForm _renameMyLocationTempForm = new tavl.UserControls.TempRenameMyLocPopupForm();

        /// <summary>
        /// Filled only by RegisterTempFile, which appends without checking for duplicates.
        /// </summary>
        private readonly List<string> _tempFileList = new List<string>();

        #endregion

        #region Constructor

        public MainForm()
        {
            // By now the base form constructor has run, so the UI thread has a Windows Forms
            // synchronization context to capture. Scheduler and TaskFactory queue work onto this
            // context, so tasks started through them run on the thread that built the form.
            _scheduler = TaskScheduler.FromCurrentSynchronizationContext();
            
            // Times the whole constructor; the elapsed time is logged at debug level near the end.
            var sw = Stopwatch.StartNew();
            // ribbon localization
            BarLocalizer.Active = new Localization.BarLocalizer.BarLocalizer();
            // docksite localization
            DockManagerLocalizer.Active = new Localization.DockManagerResXLocalizer.DockManagerResXLocalizer();
            // grid localization
            GridLocalizer.Active = new Localization.GridLocalizer.GridLocalizer();
            // edit localization
            Localizer.Active = new Localization.EditResLocalizer.EditResLocalizer();
            // chart localization
            ChartLocalizer.Active = new Localization.ChartLocalizer.ChartLocalizer();

            // Initializing static data
            Telleza.Reporting.SessionData.ServiceVersion = SessionData.Service.Version();
            if (Log.IsDebugEnabled) { Log.Debug("MainForm constructor started."); }
            // Assigned before InitializeComponent so that Instance is already set for code that
            // runs during the rest of construction. MainRibbonControl reads through Instance, so
            // it returns null until InitializeComponent has created the ribbon.
            _instance = this;

            // Creating progress form causing it's constructor to execute
            _ = Splash.SplashController<UserControls.FrmWaiting>.Instance;

            if (Log.IsDebugEnabled) { Log.Debug("Starting splash screen..."); }
            // Must run before any _splash call below, because those calls report progress on the
            // splash this starts.
            StartSplash();
            if (Log.IsDebugEnabled) { Log.Debug("Splash screen started."); }

            if (Log.IsDebugEnabled) { Log.Debug("Starting MainForm InitializeComponent..."); }
            InitializeComponent();
            // The zoom mode check item is set up only outside the designer.
            if (!DesignMode)
            {
                InitZoomModeBarCheckItem();
            }
            // The brand icon replaces the default only when one exists. The logo falls back to the
            // built-in large image when the brand has none.
            var icon = Properties.BrandResources.Icon;
            if (icon != null) Icon = icon;
            MainFormLogo = Properties.BrandResources.ToolBarLogo ?? Properties.Resources.Jalterex_Large;

            if (Log.IsDebugEnabled) { Log.Debug("InitializeComponent OK."); }

            // The values passed to UpdateProgress are fixed milestones, from 10 up to 100 at the
            // end of the constructor.
            _splash.UpdateProgress(10);

            // The SMS sending notice is shown only to non-admin users, and only while the
            // ShowSMSexpired setting is on.
            if (!SessionData.ClientContext.User.IsAdmin() && Properties.Settings.Default.ShowSMSexpired)
            {
                _splash.NotifySmsSendingStatus();
            }

            _splash.UpdateProgress(20);

            _objectGroupBindingSource = new BindingSource();
            _objectLocalGroupBindingSource = new BindingSource();
            
            // Sets the default range to today, from midnight to 23:59:59. Both assignments go
            // through the property setters, so DateFromChanged and DateToChanged can fire here.
            DateFrom = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            DateTo = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);

            _splash.UpdateProgress(30);

            // check route panel visible
            RouteDockPanel.IsVisible();

            InitializeMaps();

            if (Log.IsInfoEnabled) Log.Info("Logged as " + TrackData.UserName + " from " + TrackData.ClientName);

            // The caption is the brand title followed by the MainFrmCaption format. The user name,
            // client name and product version fill placeholders 0, 1 and 2 of that format.
            Text = Properties.BrandResources.MainTitle + " - " + string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.MainFrmCaption, TrackData.UserName, TrackData.ClientName, Application.ProductVersion);

            if (Log.IsDebugEnabled) { Log.Debug("Forcing FrmTrack handle creation..."); }
            // CreateControl makes the track form create its window handle now, before it is shown.
            TrackForm.CreateControl();
            if (Log.IsDebugEnabled) { Log.Debug("FrmTrack handle OK."); }

            statusProgressBarEditItem.Appearance.ForeColor = Color.BlueViolet;

            _splash.UpdateProgress(60);

            #region Access Rights

            // The track report button is enabled only when the track dock panel is visible.
            trackReportBarButtonItem.Enabled =
            TrackDockPanel.IsVisible();
            

            // what can be seen
            eventsRibbonPageGroup.Enabled = _userRights.CanUseEvents();
            CheckIButtonBarMenuItem();
            
            // The chained assignment gives all six geofencing-related buttons the result of one
            // rights check.
            zonesBarButtonItem.Enabled =
            zoneGroupBarButtonItem.Enabled =
            tradeRoutesBarButtonItem.Enabled =
            geofencingRulesBarButtonItem.Enabled =
            warningRecipientBarButtonItem.Enabled =
            WarningPoliciesBarButtonItem.Enabled = _userRights.CanUseGeofencing();
            CheckWarningMenuItem();

            smsBarButtonItem.Enabled = _userRights.CanUseSmsMailBox();
            // The Garmin menu item is checked only for users allowed to use Garmin messaging.
            if (_userRights.CanUseGarminMessaging()) CheckGarminMenuItem();

            // what can be used
            if (_userRights.CanSendGprsCommands())
            {
                // The GPRS group is enabled whenever the right is granted. The mailbox and command
                // buttons stay disabled while TrackData.ClientId is -1.
                messagingGprsRibbonPageGroup.Enabled = true;
                gprsMailBoxBarButtonItem.Enabled =
                gprsCommandsBarButtonItem.Enabled = TrackData.ClientId != -1;
            }

            // management
            CheckWorkTimeMenuItem();
            CheckMaintenanceServiceMenuItem();

            if (_userRights.GroupingEnabled())
            {
                toolsGroupingRibbonPageGroup.Visible = true;
                groupsBarButtonItem.Enabled = driverGroupingBarButtonItem.Enabled = true;
                // Groups and driver grouping open with the grouping right alone. Object grouping
                // also needs the right to modify objects.
                objectGroupingBarButtonItem.Enabled = _userRights.CanModifyObject();
            }

            if (_userRights.CanManageUsers())
            {
                usersBarButtonItem.Enabled = userGroupingBarButtonItem.Enabled = true;
            }
            DisableEnableDriverAccess();

            #region Clients mode
            // Only client managers get the client list. ClientId becomes the primary key so rows
            // can be found by id. The default view is sorted by Name, and the lookup shows Name
            // while storing ClientId.
            if (_userRights.CanManageClients())
            {
                if (Log.IsDebugEnabled) { Log.Debug("Receiving clients list..."); }
                _clientDataTable = SessionData.Service.GetClientList().Tables["Client"];
                _clientDataTable.PrimaryKey = new[] { _clientDataTable.Columns["ClientId"] };
                if (Log.IsDebugEnabled) { Log.DebugFormat("Client list is received, count: {0}.", _clientDataTable.Rows.Count); }
                _clientDataTable.DefaultView.Sort = "Name";

                clientListLookUp.DataSource = _clientDataTable;
                clientListLookUp.DisplayMember = "Name";
                clientListLookUp.ValueMember = "ClientId";

                // If the lookup's first visible column is bound to another field, it is rebound to
                // Name so the dropdown shows client names.
                var c = clientListLookUp.Columns.GetVisibleColumn(0);
                if (c != null && c.FieldName != clientListLookUp.DisplayMember)
                {
                    c.FieldName = clientListLookUp.DisplayMember;
                }

                // This flag makes the reports section further down hide the reports and filter
                // pages for client managers.
                _restoreReportsMeniu = true;
                SelectedClientChanged += MainFormSelectedClientChanged;
            }
            #endregion

            #region AVL CONVERSION

            importAvlBarButtonItem.Enabled = _userRights.CanImportAvlData();

            #endregion

            #region Filters

            // Stays disabled until the object grid has loaded.
            filterObjectListBarButtonItem.Enabled = false;// wait for object grid loading
            // For client managers, this visibility is overridden again in the reports section
            // below.
            filterRibbonPage.Visible = _userRights.CanModifyFilterKeys();

            #endregion

            #region Configurations

            bulkConfigurationBarButtonItem.Enabled = _userRights.CanUseConfiguration();

            #endregion Configurations

            extraTrackingBarButtonItem.Enabled = _userRights.CanUseObjectsExtraTracking();

            if (_userRights.CanUseReports())
            {
                InitializeReportsGroup();

                // If the service call throws for any reason, a fixed 31-day interval string is
                // used instead.
                try { ReportManager.Instance.TimeMaxInterval = SessionData.Service.GetTrackTimeInterval(); }
                catch { ReportManager.Instance.TimeMaxInterval = "31.00:00:00"; }

                // Records whether the reports page was visible, then hides both the reports and
                // filter pages. The recorded value stays in _restoreReportsMeniu.
                if (_restoreReportsMeniu)
                {
                    _restoreReportsMeniu = reportsRibbonPage.Visible;
                    reportsRibbonPage.Visible = false;
                    filterRibbonPage.Visible = false;
                }
            }

            exportViewButtonItem.Enabled = false;

            #endregion Access Rights

            _splash.UpdateProgress(70);

            // Initializing visual controls
            AppConfig.Default.PropertyChanged += AppConfigPropertyChanged;
            // Handlers are attached only after the controls and rights above are set, so they run
            // only on later changes.
            mainTabbedMdiManager.SelectedPageChanged += MainTabbedMdiManagerSelectedPageChanged;

            _splash.UpdateProgress(80);

            if (Log.IsDebugEnabled) { Log.Debug("MainForm constructor OK."); }

            _splash.UpdateProgress(100);

            EnableDisableRibbonForAdminsUntillClientIsSelected();

            // Turns the auto-refresh manager's PropertyChanged events into a stream of its
            // IsSuspended value. Only the IsSuspended property passes, and repeats of the same
            // value are dropped. ObserveOn(this) moves delivery to the form's thread before
            // OnAutoRefreshSuspended runs. For example, events true, true, false reach the handler
            // as true, false.
            Observable.FromEventPattern<PropertyChangedEventArgs>(AutoRefreshManager.Instance, "PropertyChanged")
                .Where(x => x.EventArgs.PropertyName == "IsSuspended")
                .Select(x => AutoRefreshManager.Instance.IsSuspended)
                .DistinctUntilChanged()
                .ObserveOn(this)
                .Subscribe(OnAutoRefreshSuspended);

            // Pairs the manager's Suspend and Resume calls, starting in the not-suspended state.
            _autoRefreshSuspendResumeToggle = new SuspendResumeToggle(
                () => AutoRefreshManager.Instance.Suspend(),
                () => AutoRefreshManager.Instance.Resume(),
                suspended: false
            );

            sw.Stop();

            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("MainForm(...) done in {0}", sw.Elapsed);
            }

            // One file-name service rooted at LayoutRoot is shared by the reader and the store, so
            // both resolve the same layout file paths.
            var layoutFileNameService = new LayoutFileNameService(LayoutRoot);
            _mdiManagerLayoutReader = new LayoutFileReader<TabbedMdiManagerLayout>(layoutFileNameService);
            _mdiManagerLayoutStore = new LayoutFileStore<TabbedMdiManagerLayout>(layoutFileNameService);
        }

        #endregion Constructor

        #region Public properties

        public TaskScheduler Scheduler
        {
            get { return _scheduler; }
        }

        public TaskFactory TaskFactory
        {
            // The factory is created on first access. Every task it starts runs on the scheduler
            // captured in the constructor.
            get { return _factory ?? (_factory = new TaskFactory(_scheduler)); }
        }

        /// <summary>
        /// Sealed, so assigning Text inside the constructor cannot reach an override in a derived
        /// class.
        /// </summary>
        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        public Image MainFormLogo
        {
            get;
            set;
        }

        public RibbonControl MainRibbonControl
        {
            get { return Instance.mainRibbonControl; }
        }

        public int SelectedLocalGroupId
        {
            get { return _selectedLocalGroupId; }
        }

        public static MainForm Instance
        {
            get { return _instance; }
        }

        public DataTable ClientDataTable
        {
            get { return _clientDataTable; }
        }

        public DateTime DateFrom
        {
            get { return _dateFrom; }
            // SpecifyKind only relabels the value as Local and does not shift the clock time. The
            // change is counted if either the field or the editor differs from the new value. Each
            // is updated only when it differs. For example, if the field already holds midnight
            // but the editor shows yesterday, only the editor is updated and DateFromChanged still
            // fires once.
            set
            {
                var kindOfDate = DateTime.SpecifyKind(value, DateTimeKind.Local);
                var changed = _dateFrom != kindOfDate ||
                              (DateTime) trackFromBarEditItem.EditValue != kindOfDate;

                if ((DateTime) trackFromBarEditItem.EditValue != kindOfDate)
                {
                    trackFromBarEditItem.EditValue = kindOfDate;
                }
                if (_dateFrom != value)
                {
                    _dateFrom = kindOfDate;
                }

                if (changed)
                {
                    OnDateFromChanged(EventArgs.Empty);
                }
            }
        }

        public DateTime DateTo
        {
            get { return _dateTo; }
            set
            {
                // Only the field is compared, and the editor is not touched. DateTime equality
                // ignores Kind, so the same moment with another Kind raises no event.
                if (_dateTo != value)
                {
                    _dateTo = DateTime.SpecifyKind(value, DateTimeKind.Local);
                    OnDateToChanged(EventArgs.Empty);
                }
            }
        }

        public bool ShowAllClientsData
        {
            // Read live from the check item; no copy is kept.
            get { return filterDataAllClientsBarCheckItem.Checked; }
        }

        public BindingSource ObjectGroupBindingSource
        {
            get { return _objectGroupBindingSource; }
        }
        #endregion Public properties

        #region Public functions

        public void EnableTrack(bool enable)
        {
            mainTrackRibbonPageGroup.Enabled = enable;
        }

        public void ShowAddMyLocationControl(Point point, string address, IGpsLocation location)
        {
            // There are three paths. With a given address, the popup is shown through InvokeAsync.
            // Without an address and with server reverse geocoding on, an async lookup runs while
            // the searching indicator is active. Without an address and without server geocoding,
            // the popup opens directly on the calling thread, using the overload that takes no
            // address.
            if (string.IsNullOrWhiteSpace(address))
            {
                if (AppConfig.Default.UseServerForRevGeocoding)
                {
                    Operations.SearchingAddress.Start();
                    var task = SessionData.Service.GetAddressAsync(location.Lat, location.Long);
                    task.ContinueWith(x =>
                                      {
                                          // A cancelled lookup returns here and shows no popup.
                                          if (x.IsCanceled)
                                              return;
                                          if (x.IsFaulted && Log.IsWarnEnabled)
                                              Log.Warn("GetAddressAsync", x.Exception);
                                          Operations.SearchingAddress.Stop();

                                          // A failed lookup or a null result falls back to the
                                          // unknown-location text.
                                          string result = x.IsFaulted || x.Result == null
                                                              ? Properties.Resources.SearchingAddressUnknownLocation
                                                              : x.Result;

                                          // The continuation is not tied to the UI scheduler, so
                                          // the popup is marshalled back to the form's thread.
                                          this.InvokeAsync(() =>
                                                          {
                                                              _addMyLocationTempForm.Show(point, result, location.Lat,
                                                                                          location.Long);
                                                          });
                                      });
                    return;
                }
                _addMyLocationTempForm.Show(point, location.Lat, location.Long);
                return;
            }
            this.InvokeAsync(() =>
                            {
                                _addMyLocationTempForm.Show(point, address, location.Lat, location.Long);
                            });
        }

        public void ShowAddMyLocationControl(Point location, string address, double latitude, double longitude)
        {
            // Wraps the coordinates in a GpsLocation and delegates to the main overload.
            ShowAddMyLocationControl(location, address, new GpsLocation(latitude, longitude));
        }

        public void ShowRenameMyPlace(Point point, string title)
        {
            // An empty point, which is (0,0), centres the popup over the MDI client area. For
            // example, a client area with Left 0 and Width 1000 and a control 300 wide gives x =
            // 350. PointToScreen then converts the point from form coordinates to screen
            // coordinates. Because (0,0) counts as empty, a position at the form's exact top-left
            // corner cannot be requested.
            if (point.IsEmpty)
            {
                var mdiClient = this.FindControl<MdiClient>();
                var rect = mdiClient.Bounds;
                var xCenter = rect.Left + (rect.Width - _renameMyLocationTempForm.renameLocationControl.Width) / 2;
                var yCenter = rect.Top + (rect.Height - _renameMyLocationTempForm.renameLocationControl.Height) / 2;
                point = PointToScreen(new Point(xCenter, yCenter));
            }

            _renameMyLocationTempForm.Location = point;
            _renameMyLocationTempForm.renameLocationControl.Title = title;

            // Opacity is reset to 1 on every call. The form is shown only when hidden, but it is
            // focused on every call.
            _renameMyLocationTempForm.Opacity = 1;
            if (!_renameMyLocationTempForm.Visible)
            {
                _renameMyLocationTempForm.Show();
            }
            _renameMyLocationTempForm.Focus();
        }

        public void HideRenameMyPlace()
        {
            // Closes through the popup control container.
            renameLocationPopupControlContainer.HidePopup();
        }

        public void HideAddMyLocationControl()
        {
            addMyLocationPopupControlContainer.HidePopup();
        }

        public GridViewColumnMenu OnGridViewPopupMenuShowing(
            GridStringId[] columnsToKeep,
            GridViewColumnMenu gridViewMenu)
        {
            // A null menu returns null. A null columnsToKeep would throw on Contains.
            if (gridViewMenu == null)
            {
                return null;
            }

            for (int i = 0; i < gridViewMenu.Items.Count;)
            {
                var dxMenuItem = gridViewMenu.Items[i];
                // Items whose Tag is not a GridStringId are treated as -1, so they survive only if
                // columnsToKeep contains that value.
                var gridStringTag = (dxMenuItem.Tag is GridStringId) ? (GridStringId)dxMenuItem.Tag : (GridStringId)(-1);

                if (!columnsToKeep.Contains(gridStringTag))
                {
                    // The index is not advanced after RemoveAt because later items shift down into
                    // slot i. For example, with items A, B, C and only C kept, A is removed at 0,
                    // then B at 0, then C is kept and i reaches 1, which ends the loop.
                    gridViewMenu.Items.RemoveAt(i);
                    continue;
                }

                ++i;
            }

            return gridViewMenu;
        }

        #endregion Public functions

        #region Public events

        public event EventHandler SelectedClientChanged;

        protected void OnSelectedClientChanged()
        {
            // The delegate is copied to a local first, so it cannot become null between the check
            // and the call.
            EventHandler handler = SelectedClientChanged;
            if (handler != null) handler(this, new EventArgs());
        }

        /// <summary>
        /// Starts with an empty delegate that subscribers cannot remove, so it is never null and is
        /// invoked without a check.
        /// </summary>
        public event EventHandler<EventArgs> DateFromChanged = delegate { };

        protected virtual void OnDateFromChanged(EventArgs e)
        {
            DateFromChanged(this, e);
        }

        public event EventHandler<EventArgs> DateToChanged = delegate { };

        protected virtual void OnDateToChanged(EventArgs e)
        {
            DateToChanged(this, e);
        }

        public event EventHandler<FormClosedEventArgs> FrmOptionsClosed = delegate { };

        protected virtual void OnFrmOptionsClosed(object sender, FormClosedEventArgs e)
        {
            FrmOptionsClosed(sender, e);
        }

        public event EventHandler AddMyLocationSaveClick
        {
            // The accessors store nothing on the form and pass handlers straight to the popup
            // control's button event.
            add { _addMyLocationTempForm.addMyLocationControl.SaveButtonClick += value; }
            remove { _addMyLocationTempForm.addMyLocationControl.SaveButtonClick -= value; }
        }

        public event EventHandler RenameMyPlace
        {
            add { _renameMyLocationTempForm.renameLocationControl.RenameButtonClick += value; }
            remove { _renameMyLocationTempForm.renameLocationControl.RenameButtonClick -= value; }
        }

        public event EventHandler AsyncOperationCancelled;

        protected virtual void OnAsyncOperationCancelled()
        {
            EventHandler handler = AsyncOperationCancelled;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        #endregion Public events

        #region Event handlers

        public void SetProgressBarStyle(ProgressBarStyle progressBarStyle)
        {
            // Only stores the style. OnProgressTimerTick applies it to the status bar on its next
            // tick.
            _progressStyle = progressBarStyle;
        }

        public void SetProgressBarProgress(int percentDone)
        {
            // Also switches to the continuous style, because a percentage means nothing on a
            // marquee bar.
            _progressStyle = ProgressBarStyle.Continuous;
            _progress = percentDone;
        }

        public void SetProgressToZero()
        {
            SetProgressBarProgress(0);
        }

        private void OnProgressTimerTick(object sender, EventArgs e)
        {
            // Swaps the status item's editor on every tick to match the stored style, then shows
            // the stored value.
            if (_progressStyle == ProgressBarStyle.Marquee)
            {
                statusProgressBarEditItem.Edit = statusMarqueeProgressBar;
            }
            else
            {
                statusProgressBarEditItem.Edit = statusProgressBar;
            }

            statusProgressBarEditItem.EditValue = _progress;

            // At a progress of zero, CheckStopAsyncOperations runs, so resetting with
            // SetProgressToZero leads here on the next tick.
            if (Math.Abs(_progress) < double.Epsilon)
            {
                CheckStopAsyncOperations();
            }
        }

        public void SetOnlineStatus(bool online)
        {
            // Runs through the form's Invoke helper so the status item is changed on the UI thread
            // whatever thread calls this.
            this.Invoke(() =>
                {
                    if (online)
                    {
                        statusOnlineStaticItem.Appearance.ForeColor = Color.Green;
                        statusOnlineStaticItem.Caption = Properties.Resources.Online;
                    }
                    else
                    {
                        statusOnlineStaticItem.Appearance.ForeColor = Color.Black;
                        statusOnlineStaticItem.Caption = Properties.Resources.Offline;
                    }
                });
        }

        public void SetInfoStatusStrip(string text, Color foreColor)
        {
            this.Invoke(() =>
            {
                statusInfoStaticItem.Appearance.ForeColor = foreColor;
                statusInfoStaticItem.Caption = text;
            });
        }

        internal void RegisterTempFile(string filePath)
        {
            _tempFileList.Add(filePath);
        }

        private void MainFormLoad(object sender, EventArgs e)
        {
            // Loading starts the asynchronous initialization once the form's load event fires.
            InitializeAsyncCore();
        }

        private void MainFormShown(object sender, EventArgs e)
        {
            // The window is maximized when first shown.
            WindowState = FormWindowState.Maximized;

            // The default map form is shown and activated only when it exists and no saved layout
            // was restored.
            if (_defaultMapForm != null && _isLayoutRestored.Equals(false))
            {
                _defaultMapForm.Show();
                _defaultMapForm.Activate();
            }
        }

        #endregion
    }
}
