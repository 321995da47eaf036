/*
 * Builds the main form's dock panels on demand and opens the tool windows and dialogs that sit
 * around the map tabs. Each panel property creates its DevExpress panel on first read, attaches
 * the shared ControlAdded, VisibilityChanged and (mostly) ClosingPanel handlers, and leaves it
 * hidden until a Show method calls ShowDockPanel. Several panels are placed relative to the
 * objects panel, so reading ObjectsDockPanel first, directly or through another getter, fixes
 * where they land. Tab selections record the last selected map form in MapsManager, and closing a
 * dock panel reactivates that map. InitializeDocking and RestoreDockingLayout each guard
 * themselves with a flag so repeated calls do nothing once they have succeeded.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTabbedMdi;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.GprsCommands;
using Jalterex.Avl;
using Jalterex.DevExpressExtensions.Layout;
using Jalterex.DevExpressExtensions.Layout.Extensions;
using Jalterex.Mapping;
using Jalterex.Mapping.GoogleMaps;
using Jalterex.Windows.Forms;
namespace tavl
{
    partial class MainForm
    {
        /// <summary>
        /// Each panel field stays null until its property getter first runs; the getter then
        /// creates, configures and caches the panel, so other code should read the property, not
        /// the field, unless the panel is known to exist.
        /// </summary>
        [Obsolete]
        private DockPanel _detailsDockPanel;

        [Obsolete]
        private DockPanel _objectsDockPanel;

        [Obsolete]
        private DockPanel _trackDockPanel;

        [Obsolete]
        private DockPanel _eventsDockPanel;

        [Obsolete]
        private DockPanel _maintenanceServiceDockPanel;

        [Obsolete]
        private DockPanel _graphDockPanel;

        [Obsolete]
        private DockPanel _newEventsDockPanel;

        [Obsolete]
        private DockPanel _warningConsoleDockPanel;
        /// <summary>
        /// The two mail box panels float centred over the form and the address lookup panel docks
        /// at the bottom; like the others they are created only when their property is first read.
        /// </summary>
        private DockPanel _smsMailBoxDockPanel;
        private DockPanel _garminMailBoxDockPanel;
        private DockPanel _lookupAddressDockPanel;

        [Obsolete]
        private DockPanel _routeDockPanel;
        private DockPanel _iButtonDockPanel;

        /// <summary>
        /// After any dock panel closes, the last selected map tab is brought back to the front, the
        /// tab-change handler is attached so later map selections are recorded, and dock panels
        /// nested in the closed one are closed too.
        /// </summary>
        private void mainDockManager_ClosedPanel(object sender, DockPanelEventArgs e)
        {
            if (Mapping.MapsManager.Default.LastActiveMapForm != null)
            {
                Mapping.MapsManager.Default.LastActiveMapForm.Activate();
            }

            mainTabbedMdiManager.SelectedPageChanged += MainTabbedMdiManagerSelectedPageChanged;

            // Only panels whose visibility is not Hidden are closed; panels already hidden are
            // left as they are.
            var list = ControlExtensions.EnumerateControls(e.Panel).OfType<DockPanel>().Where(x => x.Visibility != DockVisibility.Hidden);

            foreach (var panel in list)
            {
                panel.Close();
            }
        }

        /// <summary>
        /// Keeps MapsManager's LastActiveMapForm pointing at the most recently selected map tab,
        /// which mainDockManager_ClosedPanel activates after a dock panel closes.
        /// </summary>
        private void MainTabbedMdiManagerSelectedPageChanged(object sender, System.EventArgs e)
        {
            // Only map pages update LastActiveMapForm; selecting any other page, or none once the
            // last page is closed, keeps the previous map as the one to reactivate.
            var mapFrm = mainTabbedMdiManager.SelectedPage?.MdiChild as MapForm;

            if (mapFrm != null)
            {
                Mapping.MapsManager.Default.LastActiveMapForm = mapFrm;
            }
        }


        #region Docking controls

        /// <summary>
        /// Anchor for the left-hand layout: the track, details, events, maintenance, warning
        /// console and iButton panels are all placed against this panel, and the track and details
        /// getters read its Dock value to decide their own placement.
        /// </summary>
        public DockPanel ObjectsDockPanel
        {
            get
            {
                if (_objectsDockPanel == null)
                {
                    _objectsDockPanel = mainDockManager.AddPanel(DockingStyle.Left);
                    _objectsDockPanel.ID = Panels.ObjectsDockPanelId;
                    _objectsDockPanel.Name = ObjectsDockPanelName;
                    // Initial width in pixels of the left column when the panel is first created;
                    // a restored layout can change it.
                    _objectsDockPanel.Width = 375;
                    _objectsDockPanel.ControlAdded += PanelOnControlAdded;
                    _objectsDockPanel.VisibilityChanged += PanelOnVisibilityChanged;
                    _objectsDockPanel.Text = string.Empty;
                    _objectsDockPanel.ClosingPanel += ClosingDockPanel;
                    // Set after the handlers are attached, so the panel exists but nothing is
                    // shown until a caller asks for it.
                    _objectsDockPanel.Visibility = DockVisibility.Hidden;
                }

                return _objectsDockPanel;
            }
        }

        public DockPanel TrackDockPanel
        {
            get
            {
                if (_trackDockPanel == null)
                {
                    // While the objects panel is still docked left, the track panel is added
                    // inside it and docked to the bottom, splitting the left column; if the
                    // objects panel has been moved elsewhere, the track panel gets its own
                    // left-docked panel instead.
                    if (ObjectsDockPanel.Dock == DockingStyle.Left)
                    {
                        _trackDockPanel = ObjectsDockPanel.AddPanel();
                        _trackDockPanel.Dock = DockingStyle.Bottom;
                    }
                    else
                    {
                        _trackDockPanel = mainDockManager.AddPanel(DockingStyle.Left);
                    }

                    _trackDockPanel.ID = Panels.TrackDockPanelId;
                    _trackDockPanel.Name = TrackDockPanelName;
                    _trackDockPanel.ControlAdded += PanelOnControlAdded;
                    _trackDockPanel.VisibilityChanged += PanelOnVisibilityChanged;
                    _trackDockPanel.Text = string.Empty;
                    _trackDockPanel.Visibility = DockVisibility.Hidden;
                    // Besides the shared handlers, the track panel also reports plain Visible
                    // changes to OnTrackVisibleChanged.
                    _trackDockPanel.VisibleChanged += OnTrackVisibleChanged;
                }

                return _trackDockPanel;
            }
        }

        public DockPanel EventsDockPanel
        {
            get
            {
                if (_eventsDockPanel == null)
                {
                    _eventsDockPanel = mainDockManager.AddPanel(DockingStyle.Left);
                    _eventsDockPanel.ID = Panels.EventsDockPanelId;
                    // DockTo reads ObjectsDockPanel, creating the objects panel first if it does
                    // not exist yet, and places the events panel with it.
                    _eventsDockPanel.DockTo(ObjectsDockPanel);
                    _eventsDockPanel.Name = EventsDockPanelName;
                    _eventsDockPanel.ControlAdded += PanelOnControlAdded;
                    _eventsDockPanel.VisibilityChanged += PanelOnVisibilityChanged;
                    _eventsDockPanel.ClosingPanel += ClosingDockPanel;
                    _eventsDockPanel.Text = string.Empty;
                    _eventsDockPanel.Visibility = DockVisibility.Hidden;
                }

                return _eventsDockPanel;
            }
        }

        public DockPanel MaintenanceServiceDockPanel
        {
            get
            {
                if (_maintenanceServiceDockPanel == null)
                {
                    _maintenanceServiceDockPanel = mainDockManager.AddPanel(DockingStyle.Left);
                    _maintenanceServiceDockPanel.ID = Panels.MaintenanceServiceDockPanelId;
                    _maintenanceServiceDockPanel.DockTo(ObjectsDockPanel);
                    _maintenanceServiceDockPanel.Name = MaintenanceServiceDockPanelName;
                    // The field can be passed here because the property read on the line before
                    // DockTo guarantees the objects panel has been created.
                    _maintenanceServiceDockPanel.DockAsTab(_objectsDockPanel);
                    _maintenanceServiceDockPanel.ControlAdded += PanelOnControlAdded;
                    _maintenanceServiceDockPanel.VisibilityChanged += PanelOnVisibilityChanged;
                    _maintenanceServiceDockPanel.ClosingPanel += ClosingDockPanel;
                    _maintenanceServiceDockPanel.Text = string.Empty;
                    _maintenanceServiceDockPanel.Visibility = DockVisibility.Hidden;
                }

                return _maintenanceServiceDockPanel;
            }
        }

        public DockPanel GraphsDockPanel
        {
            get
            {
                if (_graphDockPanel == null)
                {
                    // Graph panel docks along the bottom edge of the form, independent of the left
                    // column.
                    _graphDockPanel = mainDockManager.AddPanel(DockingStyle.Bottom);
                    _graphDockPanel.ID = Panels.GraphsDockPanelId;
                    _graphDockPanel.Name = GraphsDockPanelName;
                    _graphDockPanel.ControlAdded += PanelOnControlAdded;
                    _graphDockPanel.VisibilityChanged += PanelOnVisibilityChanged;
                    _graphDockPanel.ClosingPanel += ClosingDockPanel;
                    _graphDockPanel.Text = string.Empty;
                    _graphDockPanel.Visibility = DockVisibility.Hidden;
                }

                return _graphDockPanel;
            }
        }
        public DockPanel NewEventsDockPanel
        {
            get
            {
                if (_newEventsDockPanel == null)
                {
                    // A floating 400x600 panel centred over the form as it stands when the panel
                    // is first created; later moves of the form do not move it.
                    _newEventsDockPanel = mainDockManager.AddPanel(DockingStyle.Float);
                    _newEventsDockPanel.ID = Panels.NewEventsDockPanelId;
                    _newEventsDockPanel.Name = NewEventsDockPanelName;
                    _newEventsDockPanel.ControlAdded += PanelOnControlAdded;
                    _newEventsDockPanel.VisibilityChanged += PanelOnVisibilityChanged;
                    _newEventsDockPanel.ClosingPanel += ClosingDockPanel;

                    int x, y;
                    // Centring example: form at (100, 50) sized 1200x900 gives x = 100 + (1200 -
                    // 400) / 2 = 500 and y = 50 + (900 - 600) / 2 = 200; a form narrower than 400
                    // makes the offset negative and the panel starts left of the form.
                    x = Location.X + (Width - 400) / 2;
                    y = Location.Y + (Height - 600) / 2;
                    _newEventsDockPanel.FloatSize = new Size(400, 600);
                    _newEventsDockPanel.FloatLocation = new Point(x, y);
                    _newEventsDockPanel.Text = string.Empty;
                    _newEventsDockPanel.Visibility = DockVisibility.Hidden;
                }

                return _newEventsDockPanel;
            }
        }

        public DockPanel WarningConsoleDockPanel
        {
            get
            {
                if (_warningConsoleDockPanel == null)
                {
                    _warningConsoleDockPanel = mainDockManager.AddPanel(DockingStyle.Left);
                    _warningConsoleDockPanel.ID = Panels.WarningConsoleDockPanelId;
                    _warningConsoleDockPanel.Name = WarningConsoleDockPanelName;
                    // Docking as a tab uses the field, not the property, so the objects panel must
                    // already have been created by an earlier read of ObjectsDockPanel for the tab
                    // placement to work.
                    _warningConsoleDockPanel.DockAsTab(_objectsDockPanel);
                    _warningConsoleDockPanel.ControlAdded += PanelOnControlAdded;
                    _warningConsoleDockPanel.VisibilityChanged += PanelOnVisibilityChanged;
                    _warningConsoleDockPanel.ClosingPanel += ClosingDockPanel;
                    _warningConsoleDockPanel.Text = string.Empty;
                    _warningConsoleDockPanel.Visibility = DockVisibility.Hidden;
                }

                return _warningConsoleDockPanel;
            }
        }

        /// <summary>
        /// Gets the sms mail box dock panel.
        /// </summary>
        /// <value>The sms mail box dock panel.</value>
        public DockPanel SmsMailBoxDockPanel
        {
            get
            {
                if (_smsMailBoxDockPanel == null)
                {
                    // Floats at 700x500, centred with the same arithmetic as the new events panel;
                    // unlike most panels it sets no Name, and it reports dock changes to
                    // DockPanel_DockChanged.
                    _smsMailBoxDockPanel = mainDockManager.AddPanel(DockingStyle.Float);
                    _smsMailBoxDockPanel.ID = Panels.SmsMailBoxDockPanelId;
                    _smsMailBoxDockPanel.ControlAdded += PanelOnControlAdded;
                    _smsMailBoxDockPanel.VisibilityChanged += PanelOnVisibilityChanged;
                    int x, y;
                    x = Location.X + (Width - 700) / 2;
                    y = Location.Y + (Height - 500) / 2;
                    _smsMailBoxDockPanel.FloatSize = new Size(700, 500);
                    _smsMailBoxDockPanel.FloatLocation = new Point(x, y);
                    _smsMailBoxDockPanel.ClosingPanel += ClosingDockPanel;
                    _smsMailBoxDockPanel.Text = string.Empty;
                    _smsMailBoxDockPanel.Visibility = DockVisibility.Hidden;
                    _smsMailBoxDockPanel.DockChanged += DockPanel_DockChanged;
                }

                return _smsMailBoxDockPanel;
            }
        }

        /// <summary>
        /// Gets the Garmin mail box dock panel.
        /// </summary>
        /// <value>The Garmin mail box dock panel.</value>
        public DockPanel GarminMailBoxDockPanel
        {
            get
            {
                if (_garminMailBoxDockPanel == null)
                {
                    _garminMailBoxDockPanel = mainDockManager.AddPanel(DockingStyle.Float);
                    _garminMailBoxDockPanel.ID = Panels.GarminMailBoxDockPanelId;
                    _garminMailBoxDockPanel.ControlAdded += PanelOnControlAdded;
                    _garminMailBoxDockPanel.VisibilityChanged += PanelOnVisibilityChanged;
                    int x, y;
                    x = Location.X + (Width - 700) / 2;
                    // Example: a form at y = 0 with height 800 places the 400-high panel at y =
                    // (800 - 400) / 2 = 200.
                    y = Location.Y + (Height - 400) / 2;
                    _garminMailBoxDockPanel.FloatSize = new Size(700, 400);
                    _garminMailBoxDockPanel.FloatLocation = new Point(x, y);
                    _garminMailBoxDockPanel.ClosingPanel += ClosingDockPanel;
                    _garminMailBoxDockPanel.Text = string.Empty;
                    _garminMailBoxDockPanel.Visibility = DockVisibility.Hidden;
                    _garminMailBoxDockPanel.DockChanged += DockPanel_DockChanged;
                }

                return _garminMailBoxDockPanel;
            }
        }

        public DockPanel LookUpAddressDockPanel
        {
            get
            {
                if (_lookupAddressDockPanel == null)
                {
                    // Docks along the bottom of the form, like the graph panel.
                    _lookupAddressDockPanel = mainDockManager.AddPanel(DockingStyle.Bottom);
                    _lookupAddressDockPanel.ID = Panels.LookUpAddressDockPanelId;
                    _lookupAddressDockPanel.Name = LookUpAddressDockPanelName;
                    _lookupAddressDockPanel.ControlAdded += PanelOnControlAdded;
                    _lookupAddressDockPanel.VisibilityChanged += PanelOnVisibilityChanged;
                    _lookupAddressDockPanel.ClosingPanel += ClosingDockPanel;
                    _lookupAddressDockPanel.Text = string.Empty;
                    _lookupAddressDockPanel.Visibility = DockVisibility.Hidden;
                }

                return _lookupAddressDockPanel;
            }
        }

        public DockPanel DetailsDockPanel
        {
            get
            {
                if (_detailsDockPanel == null)
                {
                    // Same placement rule as the track panel: split into the bottom of the objects
                    // panel while that panel is docked left, otherwise a separate left-docked
                    // panel.
                    if (ObjectsDockPanel.Dock == DockingStyle.Left)
                    {
                        _detailsDockPanel = ObjectsDockPanel.AddPanel();
                        _detailsDockPanel.Dock = DockingStyle.Bottom;
                    }
                    else
                    {
                        _detailsDockPanel = mainDockManager.AddPanel(DockingStyle.Left);
                    }

                    _detailsDockPanel.ID = Panels.DetailsDockPanelId;
                    _detailsDockPanel.Name = DetailsDockPanelName;
                    _detailsDockPanel.ControlAdded += PanelOnControlAdded;
                    _detailsDockPanel.VisibilityChanged += PanelOnVisibilityChanged;
                    _detailsDockPanel.ClosingPanel += ClosingDockPanel;
                    _detailsDockPanel.Text = string.Empty;
                    _detailsDockPanel.Visibility = DockVisibility.Hidden;
                }

                return _detailsDockPanel;
            }
        }

        public DockPanel RouteDockPanel
        {
            get
            {
                if (_routeDockPanel == null)
                {
                    // Docks on the right and, unlike the other panels, receives its content at
                    // creation; because ControlAdded is already wired, adding the route control
                    // runs PanelOnControlAdded before the panel is hidden.
                    _routeDockPanel = mainDockManager.AddPanel(DockingStyle.Right);
                    _routeDockPanel.ID = Panels.RouteDockPanelId;
                    _routeDockPanel.Name = RouteDockPanelName;
                    _routeDockPanel.ControlAdded += PanelOnControlAdded;
                    _routeDockPanel.VisibilityChanged += PanelOnVisibilityChanged;
                    _routeDockPanel.ClosingPanel += ClosingDockPanel;
                    _routeDockPanel.Text = string.Empty;

                    var routeControl = new tavl.Routing.RouteControl();
                    routeControl.Dock = DockStyle.Fill;
                    _routeDockPanel.Controls.Add(routeControl);
                    _routeDockPanel.Visibility = DockVisibility.Hidden;
                }

                return _routeDockPanel;
            }
        }

        public DockPanel IButtonDockPanel
        {
            get
            {
                if (_iButtonDockPanel == null)
                {
                    _iButtonDockPanel = mainDockManager.AddPanel(DockingStyle.Left);
                    _iButtonDockPanel.ID = Panels.IButtonDockPanelId;
                    _iButtonDockPanel.Name = IbuttonDockPanelName;
                    // Placed with the objects panel through the property, so the objects panel is
                    // created first if needed.
                    _iButtonDockPanel.DockTo(ObjectsDockPanel);
                    _iButtonDockPanel.ControlAdded += PanelOnControlAdded;
                    _iButtonDockPanel.VisibilityChanged += PanelOnVisibilityChanged;
                    _iButtonDockPanel.ClosingPanel += ClosingDockPanel;
                    _iButtonDockPanel.Text = string.Empty;
                    _iButtonDockPanel.Visibility = DockVisibility.Hidden;
                }

                return _iButtonDockPanel;
            }
        }

        /// <summary>
        /// Makes the closing panel the dock manager's active panel while it closes; the close
        /// itself is never cancelled here.
        /// </summary>
        private void ClosingDockPanel(object sender, DockPanelCancelEventArgs e)
        {
            mainDockManager.ActivePanel = e.Panel;
        }

        /// <summary>
        /// Returns without any message when the user lacks Garmin messaging rights, and shows the
        /// panel only when GarminMailBoxForm is not null.
        /// </summary>
        private void ShowGarminMailBox()
        {
            if (!_userRights.CanUseGarminMessaging())
                return;

            if (GarminMailBoxForm != null)
            {
                GarminMailBoxDockPanel.ShowDockPanel();
            }
        }

        /// <summary>
        /// A new explorer is built only to read its Name; if a form with that name is already open,
        /// the new instance is dropped without being shown.
        /// </summary>
        private void ShowOldGeofencingRules()
        {
            var ruleExplorer = new Warnings.GeofencingRuleExplorer();
            if (IsFormAlreadyOpened(ruleExplorer.Name))
            {
                return;
            }

            ruleExplorer.Show(this);
            // Pending window messages are processed so the explorer is drawn before its data
            // source is built and assigned; the zone, zone group, recipient and policy methods
            // below follow the same order.
            Application.DoEvents();
            ruleExplorer.DataSource = new Warnings.GeofencingRuleDataSource();
        }

        public void ShowZones()
        {
            var zoneEditor = new Warnings.ZoneExplorer();
            if (IsFormAlreadyOpened(zoneEditor.Name))
            {
                return;
            }

            zoneEditor.Show(this);
            Application.DoEvents();
            zoneEditor.DataSource = new Warnings.ZoneDataSource();
        }

        private void ShowZoneGroups()
        {
            var zoneGroupEditor = new Warnings.ZoneGroupExplorer();
            if (IsFormAlreadyOpened(zoneGroupEditor.Name))
            {
                return;
            }

            zoneGroupEditor.Show(this);
            Application.DoEvents();
            zoneGroupEditor.DataSource = new Warnings.ZoneGroupDataSource();
        }

        private void ShowWarningRecipients()
        {
            var recipientExplorer = new Warnings.WarningRecipientExplorer();
            if (IsFormAlreadyOpened(recipientExplorer.Name))
            {
                return;
            }

            recipientExplorer.Show(this);
            Application.DoEvents();
            recipientExplorer.DataSource = new Warnings.WarningRecipientDataSource();
        }

        private void ShowWarningPolicies()
        {
            var policyExplorer = new Warnings.WarningPolicyExplorer();
            if (IsFormAlreadyOpened(policyExplorer.Name))
            {
                return;
            }

            policyExplorer.Show(this);
            Application.DoEvents();
            policyExplorer.DataSource = new Warnings.WarningPolicyDataSource();
        }

        /// <summary>
        /// Shows warning console.
        /// </summary>
        private void ShowWarningConsole()
        {
            // Shows the panel unless both the console form and its panel are already visible; if
            // either is hidden the panel is shown again.
            bool isFormVisible = WarningConsole.Visible && WarningConsoleDockPanel.Visible;

            if (!(isFormVisible))
            {
                WarningConsoleDockPanel.ShowDockPanel();
            }
        }

        private void ShowWarningRules()
        {
            // Same single-instance check as the explorers above, but no data source is assigned
            // after showing.
            var ruleExplorer = new Warnings.FrmAlarmRules();
            if (IsFormAlreadyOpened(ruleExplorer.Name))
            {
                return;
            }

            ruleExplorer.Show(this);
            Application.DoEvents();
        }

        private void ShowGprsMailBox()
        {
            // A mail box already on screen is only focused; otherwise it is shown owned by this
            // form.
            if (GprsMailBoxForm.Visible)
            {
                GprsMailBoxForm.Focus();
            }
            else
            {
                GprsMailBoxForm.Show(this);
            }
        }

        /// <summary>
        /// Shows GPRS commands form.
        /// </summary>
        private void ShowFrmGprsObj()
        {
            // Picks one object in a modal dialog and, for the only supported module type, opens
            // the configuration window for it; cancelling the picker ends the flow quietly.
            ModuleType moduleType;
            int[] objectIds;
            using (var frmGprsObj = new FrmGprsObj())
            {
                var dialogResult = frmGprsObj.ShowDialog();
                if (dialogResult != DialogResult.OK)
                    return;

                moduleType = (ModuleType)frmGprsObj.ModuleType;
                objectIds = new[] { frmGprsObj.ObjectId };

                // Any module type other than HArd is reported in a message box and nothing further
                // opens.
                if (moduleType != ModuleType.HArd)
                {
                    RtlAwareMessageBox.Show(this, string.Format("The module type {0} is not supported.", moduleType),
                        @"Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                FrmGprsConfiguration dlg = new FrmGprsConfiguration(moduleType, objectIds, true);
                // The configuration window is modeless and outlives this method; when it closes
                // with Retry the picker opens again, giving a loop that lasts until the user
                // closes with any other result.
                dlg.FormClosed += delegate(object o, FormClosedEventArgs e)
                                      {
                                          // Hidden before a possible Retry so the closing window
                                          // does not stay on screen under the new picker.
                                          dlg.Visible = false;
                                          if (dlg.DialogResult == DialogResult.Retry)
                                              ShowFrmGprsObj();
                                      };
                dlg.Show(this);
            }
        }


        /// <summary>
        /// Chooses the ShowObjects variant from the current client id: any id above zero passes
        /// true, while zero or a negative id passes false.
        /// </summary>
        private Task ShowObjects(bool repaint = false)
        {
            return ShowObjects(Telleza.Common.Track.TrackData.ClientId > 0, repaint);
        }



        private void ShowMaintenanceServiceManagement()
        {
            // Returns without any message when the user lacks maintenance service rights;
            // otherwise behaves like ShowWarningConsole.
            if (!_userRights.CanUseMaintenanceServices())
                return;
            bool isFormVisible = MaintenanceServiceManagementForm.Visible && MaintenanceServiceDockPanel.Visible;

            if (!(isFormVisible))
            {
                MaintenanceServiceDockPanel.ShowDockPanel();
            }
        }

        public void ShowMessage(string text, string caption)
        {
            // Runs on the UI thread through Invoke, so callers on background threads can use it;
            // only one message form is kept, and a new message replaces the visible one at the
            // same position.
            this.Invoke(() =>
            {
                Point position = Point.Empty;
                if (_messageForm != null && _messageForm.Visible)
                {
                    position = _messageForm.Location;
                    _messageForm.Close();
                }

                _messageForm = new MessageForm(caption, text);
                // Point.Empty is (0, 0), so a previous form sitting exactly at (0, 0) is treated
                // as having no position and the new one is centred; for example a 300x200 message
                // over a 1000x800 form at (0, 0) lands at (350, 300).
                _messageForm.Location = !position.IsEmpty
                    ? position
                    : new Point(Location.X + (Width - _messageForm.Width) / 2,
                        Location.Y + (Height - _messageForm.Height) / 2);
                _messageForm.Show(this);
            });
        }

        #endregion

        #region Docking initializer

        /// <summary>
        /// Initializes the docking.
        /// </summary>
        private void InitializeDocking()
        {
            // Reads each form property once; a null result is logged as fatal but does not stop
            // the remaining checks, and the flag is set regardless, so later calls return at once.
            if (_isDockingInitialized)
                return;

            if (ObjectsForm == null)
                Log.FatalFormat("Failed to create Objects window.");
            if (TrackForm == null)
                Log.FatalFormat("Failed to create Track window.");
            if (EventsForm == null)
                Log.FatalFormat("Failed to create Events window.");
            if (GraphsForm == null)
                Log.FatalFormat("Failed to create Graphs window.");
            if (NewEventsForm == null)
                Log.FatalFormat("Failed to create New Events window.");
            if (WarningConsole == null)
                Log.FatalFormat("Failed to create Warning console.");
            if (MailBoxForm == null)
                Log.FatalFormat("Failed to create Mail Box window.");
            if (GprsMailBoxForm == null)
                Log.FatalFormat("Failed to create GPRS Mail Box window.");
            if (GarminMailBoxForm == null)
                Log.FatalFormat("Failed to create Garmin Mail Box window.");
            if (IButtonForm == null)
                Log.FatalFormat("Failed to create iButton window.");
            if (SmsXtraForm == null)
                Log.FatalFormat("Failed to create SMS window.");
            if (LookUpAddressForm == null)
                Log.FatalFormat("Failed to create Loop Up Address window.");
            if (DetailsForm == null)
                Log.FatalFormat("Failed to create Details window.");
            if (MaintenanceServiceManagementForm == null)
                Log.FatalFormat("Failed to create Maintenance service management window.");

            _isDockingInitialized = true;
        }

        #endregion

        private void RestoreDockingLayout()
        {
            if (_isLayoutRestored)
            {
                return;
            }

            // When the setting is off, nothing is restored and the flag stays false, so each call
            // rechecks the setting.
            if (AppConfig.Default.RememberWindowsLayout)
            {
                // The dock layout is applied first, then the tabbed MDI layout is read and
                // applied.
                mainDockManager.RestoreLayoutFromRegistry(@"Software\Velmora\Tavl\4\Layout");

                var result = _mdiManagerLayoutReader.LoadLayout(new MdiManagerLayoutKey());
                // The flag takes ApplyLayout's result, so a failed apply leaves it false and a
                // later call tries the whole restore again, including the registry layout.
                _isLayoutRestored = mainTabbedMdiManager.ApplyLayout(result);
            }
        }
    }
}
