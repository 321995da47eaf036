/*
 * Hosts the main window's map start-up, client switching and session start. InitializeMaps builds
 * one argument dictionary keyed by map name and hands it to the maps manager. It then drops the
 * maps the user's rights exclude, opens each remaining map as an MDI child and subscribes to the
 * manager's events. InitializeAsyncCore runs once at start-up: it sets up mail polling, requests
 * the client's last messages, then builds the ribbon and docking and restores the layout.
 * ClientContextGenericChanged runs on every client change and reloads groups, zones, objects and
 * menu rights for that client. The flag _objectFillingAlreadyCalled and the stored ShowedObjects
 * link the two paths.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Internal;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTabbedMdi;
using Microsoft.Win32;
using tavl.Controls;
using tavl.Mapping;
using tavl.Routing;
using tavl.UserControls;
using tavl.Warnings;
using tavl;
using Telleza.Common;
using Jalterex;
using Jalterex.Avl;
using Jalterex.DevExpressExtensions;
using Jalterex.DevExpressExtensions.Layout;
using Jalterex.DevExpressExtensions.Layout.Extensions;
using Jalterex.DevExpressExtensions.Layout.Store;
using Jalterex.IO;
using Jalterex.Logging;
using Jalterex.Mapping;
using Jalterex.Windows.Forms;
using Path = System.IO.Path;
using System.Reactive;
using tavl.UserControls;

using System.Reactive.Subjects;
using System.Reactive.Concurrency;


namespace tavl
{
    partial class MainForm : RibbonForm
    {
        #region Nested class

        /// <summary>
        /// Every instance returns the same fixed Value, so a new instance made for each save or
        /// load always addresses the same stored MDI tab layout.
        /// </summary>
        private class MdiManagerLayoutKey : ILayoutKey
        {
            public string Value
            {
                get { return "MainMdiContainer"; }
            }
        }

        #endregion

        #region Private static readonly fields

        /// <summary>
        /// The logger is created in the static initializer, where GetCurrentMethod is the type
        /// initializer, so DeclaringType resolves to MainForm and log entries are named after it.
        /// </summary>
        internal static readonly ILog Log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// These are file-name wildcard patterns, one per accepted help-file extension.
        /// </summary>
        private static readonly string[] AllowedHelpFileTypes = new string[] { "*.pdf", "*.chm" };

        /// <summary>
        /// Sits under the user's roaming application-data folder, so it is per user and per machine
        /// profile.
        /// </summary>
        private static readonly string LayoutRoot =
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                @"Velmora\TAVL\Layouts\Main");

        #endregion

        #region Private static methods

        #endregion

        #region Private methods

        /// <summary>
        /// Nothing is written when RememberWindowsLayout is off, so the previously saved layouts
        /// stay as they were. Two stores are used: the dock panels go to a registry key, and the
        /// tabbed MDI layout goes to _mdiManagerLayoutStore under the MdiManagerLayoutKey.
        /// </summary>
        private void SaveDockingLayout()
        {
            //Save the MDI layout (deferred loading, first time)
            if (AppConfig.Default.RememberWindowsLayout)
            {
                mainDockManager.SaveToRegistry(@"Software\Velmora\Tavl\4\Layout");

                var mdiManagerLayout = mainTabbedMdiManager.ReadLayout();
                _mdiManagerLayoutStore.SaveLayout(mdiManagerLayout, new MdiManagerLayoutKey());
            }
        }

        /// <summary>
        /// Closing is skipped when the form was never created, never got a window handle or is
        /// already disposed. After a close the field is cleared, so repeated calls do nothing.
        /// </summary>
        private void CloseMessageForm()
        {
            if (_messageForm == null || !_messageForm.IsHandleCreated || _messageForm.IsDisposed)
            {
                return;
            }

            _messageForm.Close();
            _messageForm = null;
        }

        #endregion

        #region Event

        /// <summary>
        /// Raised from MapsManager_SaveMyPlaceEvent with this form as sender, passing on the map's
        /// location arguments unchanged.
        /// </summary>
        public event EventHandler<LocationEventArgs> SaveMyLocationEvent;

        #endregion

        #region Initialization methods

        /// <summary>
        /// Advances the splash from 40 to 50. If no map survives the rights filtering, no map
        /// window opens and none of the maps manager's events are subscribed.
        /// </summary>
        private void InitializeMaps()
        {
            // Keys are map names or shared parameter names. Each map in the maps manager reads its
            // own entry from this one dictionary.
            var getConstructorsArgs = new Dictionary<string, object>
            {
                {"UserFeatures", ClientContext.Default.Features},
                {"UserExtraFeatures", ClientContext.Default.ExtraFeatures}
            };

            var resourceManager = new ResourceManager(typeof(Properties.Resources));
            // The field names of the constant class become argument keys. Each constant's value is
            // used as a resource name. For example, a field X holding "y" adds key "X" with the
            // resource "y" in the current UI culture. Dictionary.Add throws on a duplicate key, so
            // a field whose name matches a later key such as "GoogleMaps" would make a later Add
            // fail.
            var searchResourceFields = typeof(CommonConstants.SearchResources).GetFields();

            foreach (var resField in searchResourceFields)
            {
                getConstructorsArgs.Add(resField.Name, resourceManager.GetString(resField.GetRawConstantValue().ToString(), CultureInfo.CurrentUICulture));
            }

            var googleMapsWebService = !string.IsNullOrEmpty(Properties.Settings.Default.GoogleMapsWebService)
                                          ? Properties.Settings.Default.GoogleMapsWebService
                                          : new Uri(Service.Instance.Url).GetLeftPart(UriPartial.Authority);

            var googleMapsParams = new Dictionary<string, object>
            {
                {"WebServiceUrl", googleMapsWebService},
                {"WebServiceGroup", Properties.Settings.Default.ClientId},
                {"roadTrafficText", Properties.Resources.roadTrafficText},
                {"roadTrafficTooltip", Properties.Resources.roadTrafficTooltip},
                {"addIntoCustomerListText", Properties.Resources.addIntoCustomerListText},
                {"savePointOfInterestText", Properties.Resources.savePointOfInterestText},
                {"showCurrentPointInformationText", Properties.Resources.showCurrentPointInformationText},
            };

            // The customer entry is added only with the customer-routes right. The copy made below
            // for the obsolete map inherits it too.
            if (_userRights.CanUseCustomersRoutes())
            {
                googleMapsParams.Add("new-customer-context-menu", true);
            }

            getConstructorsArgs.Add("GoogleMaps", googleMapsParams);
            // ToDictionary builds a separate dictionary with the same entries, so the two map
            // entries do not share one mutable dictionary instance.
            getConstructorsArgs.Add("GoogleMaps (Obsolete)", googleMapsParams.ToDictionary(x => x.Key, x => x.Value));
            getConstructorsArgs.Add("TwoAkisMaps", true);
            getConstructorsArgs.Add("MapCenter", new Dictionary<string, object>()
            {
                {"MapCenter.WMS.Url", Properties.Settings.Default.MapCenter_WMS_URL},
                {"MapCenter.WMS.Layers", Properties.Settings.Default.MapCenter_WMS_Layers}
            });
            getConstructorsArgs.Add("MapXtreme.WMS.Client", new Dictionary<string, object>()
            {
                {"MapXtreme.WMS.Url", Properties.Settings.Default.MapXtreme_WMS_URL},
                {"MapXtreme.WMS.Layers", Properties.Settings.Default.MapXtreme_WMS_LAYERS}
            });
            getConstructorsArgs.Add("AtlasCT", new Dictionary<string, object>()
            {
                {"Atlas.Url", Properties.Settings.Default.AtlasCT_Url}
            });

            // The proxy settings, including the stored password, are handed to the maps as plain
            // dictionary values.
            getConstructorsArgs.Add("CommonParameters", new Dictionary<string, object>()
            {
                {"UseCustomProxyServer", AppConfig.Default.UseCustomProxyServer},
                {"CustomProxyServerAddress", AppConfig.Default.CustomProxyServerAddress},
                {"CustomProxyServerPort", AppConfig.Default.CustomProxyServerPort},
                {"CustomProxyServerReqAuth", AppConfig.Default.CustomProxyServerReqAuth},
                {"CustomProxyServerUserName", AppConfig.Default.CustomProxyServerUserName},
                {"CustomProxyServerPassword", AppConfig.Default.CustomProxyServerPassword},
            });

            // The forms are keyed by map name. The checks below remove each restricted map whose
            // matching right the user lacks, and log the removal.
            var mapForms = MapsManager.Default.GetAvailableMaps(getConstructorsArgs);

            if (mapForms.ContainsKey("AtlasCT") && !_userRights.CanUseAtlasCTMaps())
            {
                mapForms.Remove("AtlasCT");
                if (Log.IsInfoEnabled) Log.Info("AtlasCT removed, user does not have required Extra Feature");
            }

            if (mapForms.ContainsKey("GoogleMaps") && !_userRights.CanUseGoogleMaps())
            {
                mapForms.Remove("GoogleMaps");
                if (Log.IsInfoEnabled) Log.Info("Google Maps removed, user does not have required Extra Feature Or GoogleMaps KEY");
            }

            if (mapForms.ContainsKey("MapCenter") && !_userRights.CanUseMapCenterMaps())
            {
                mapForms.Remove("MapCenter");
                if (Log.IsInfoEnabled) Log.Info("MapCenter Maps removed, user does not have required Extra Feature");
            }

            if (mapForms.ContainsKey("Geomatic") && !_userRights.CanUseGeomaticMaps())
            {
                mapForms.Remove("Geomatic");
                if (Log.IsInfoEnabled) Log.Info("Geomatic maps removed, user does not have required Extra Feature");
            }
            if (mapForms.ContainsKey("MapXtreme.WMS.Client") && !_userRights.CanUseMapXtremeWmsMaps())
            {
                mapForms.Remove("MapXtreme.WMS.Client");
                if (Log.IsInfoEnabled) Log.Info("MapXtreme WMS maps removed, user does not have required Extra Feature");
            }

            if (mapForms.ContainsKey("NavCities") && !_userRights.CanUseNavCitiesMap())
            {
                mapForms.Remove("NavCities");
                if (Log.IsInfoEnabled) Log.Info("NavCities maps removed, user does not have required Extra Feature");
            }

            // Unlike the checks above, this removal runs when the right returns true. Both
            // OpenStreetMap keys are removed, and the log line is written whether or not either
            // key was present.
            if (_userRights.CanUseDisableTavl4OSM())
            {
                if (mapForms.ContainsKey("OpenStreetMap"))
                {
                    mapForms.Remove("OpenStreetMap");
                }
                if (mapForms.ContainsKey("OpenStreetMap3"))
                {
                    mapForms.Remove("OpenStreetMap3");
                }
                if (Log.IsInfoEnabled) Log.Info("OSM maps removed, user does not have required Extra Feature");
            }

            _splash.UpdateProgress(40);

            if (mapForms.Keys.Any())
            {
                // The default map prefers GoogleMaps over OpenStreetMap. When neither is present,
                // or the manager returns null, _defaultMapForm keeps its earlier value.
                var googleMapExists = mapForms.Keys.Contains("GoogleMaps",
                    StringComparer.OrdinalIgnoreCase);
                var openStreetMapExists = mapForms.Keys.Contains("OpenStreetMap",
                    StringComparer.OrdinalIgnoreCase);

                if (googleMapExists || openStreetMapExists)
                {
                    var defaultMapName = googleMapExists ? "GoogleMaps" : "OpenStreetMap";

                    var specificMapForm = MapsManager.Default.GetMapForm(defaultMapName);

                    if (specificMapForm != null)
                    {
                        _defaultMapForm = specificMapForm;
                    }
                }

                // Each map is opened separately. A failure while creating or showing one map is
                // logged, and the remaining maps still open.
                foreach (var mapName in mapForms.Keys)
                {
                    try
                    {
                        Log.Info("Map " + mapName + " is installed.");

                        var mapForm = MapsManager.Default.GetMapForm(mapName);
                        mapForm.MdiParent = this;
                        mapForm.Show();
                    }
                    catch (Exception ex)
                    {
                        Log.Error("InitializeMaps", ex);
                    }
                }
                // Runs after all map windows are shown, so every opened map can receive the
                // traffic-layer setting.
                MapsManager.Default.SetGoogleTraficLayerByConfig();

                MapsManager.Default.OperationProgressEvent += MapsManagerOperationProgressEvent;
                MapsManager.Default.ContextMenuItemClickEvent += MapsManagerContextMenuItemClickEvent;
                MapsManager.Default.SaveMyPlaceEvent += MapsManager_SaveMyPlaceEvent;
                MapsManager.Default.AppendToRouteEvent += MapsManager_AppendToRouteEvent;
                MapsManager.Default.GeoFencingZoneDirectCreateEvent += MapsManagerGeoFencingZoneDirectCreateEvent;
            }
            _splash.UpdateProgress(50);
        }

        /// <summary>
        /// A map's "append to route" command opens the route panel and adds the clicked point as a
        /// stop. The location text serves as both name and address, and -1 is passed as the stop's
        /// first argument.
        /// </summary>
        private void MapsManager_AppendToRouteEvent(object sender, LocationEventArgs e)
        {
            RouteManager.Instance.ShowRouteControl();

            var lookupAddress = new UserControls.LookUpAddressForm.AddressLocation()
            {
                Name = e.Location,
                Address = e.Location,
                Longitude = e.GpsLocation.Long,
                Latitude = e.GpsLocation.Lat
            };

            var routeStop = new RouteStop(-1, lookupAddress.Name, lookupAddress.Latitude, lookupAddress.Longitude);

            RouteManager.Instance.Add(routeStop);
        }

        /// <summary>
        /// Brings the address look-up panel to the front, then forwards the event. The null check
        /// skips raising when nothing is subscribed.
        /// </summary>
        private void MapsManager_SaveMyPlaceEvent(object sender, LocationEventArgs e)
        {
            LookUpAddressDockPanel.ShowDockPanelLast();

            if (SaveMyLocationEvent != null)
            {
                SaveMyLocationEvent(this, e);
            }
        }

        #endregion

        #region Events handling

        /// <summary>
        /// Marshals the command onto the UI thread through ControlExtensions.Invoke before
        /// OnMapContextMenuCommand runs.
        /// </summary>
        private void MapsManagerContextMenuItemClickEvent(object sender, MapContextMenuItemClickEventArgs e)
        {
            // The map manager may raise the event off the UI thread.
            ControlExtensions.Invoke(this, () => OnMapContextMenuCommand(e));
        }

        /// <summary>
        /// Print active map
        /// </summary>
        private void OnPrintBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            // Both commands act only on the map the maps manager reports as active. With no active
            // map, the click does nothing.
            var activeMap = MapsManager.Default.GetActiveMap();
            if (activeMap != null)
            {
                // An empty string is passed as the print argument.
                activeMap.Print(string.Empty);
            }
        }


        /// <summary>
        /// Open Dev Tools form for active map
        /// </summary>
        private void OnOpenDevToolsButtonItemClick(object sender, ItemClickEventArgs e)
        {
            var activeMap = MapsManager.Default.GetActiveMap();
            if (activeMap != null)
            {
                activeMap.OpenDevTools();
            }
        }


        #endregion
        #region Public events

        #endregion

        #region Public methods

        /// <summary>
        /// Runs only at run time, never in the designer. Being async void, it cannot be awaited. An
        /// exception after the first await surfaces on the UI synchronization context, not at the
        /// caller.
        /// </summary>
        public async void InitializeAsyncCore()
        {
            if (!DesignMode)
            {
                if (Log.IsDebugEnabled) Log.Debug("Loading MainForm...");

                // The version is filled in only when empty, so an existing stored value is never
                // overwritten here.
                if (string.IsNullOrEmpty(AppConfig.Default.Version))
                {
                    AppConfig.Default.Version = ProductVersion;
                }

                ShowObjectsGroupLookUp();

                mailStatusStaticItem.Caption = string.Empty;
                mailStatusStaticItem.Visibility = BarItemVisibility.Never;

                // The mail indicator is hidden first and shown only with the SMS mailbox right.
                // Polling starts only when the refresh rate is positive.
                if (_userRights.CanUseSmsMailBox())
                {
                    mailStatusStaticItem.Visibility = BarItemVisibility.Always;

                    if (!MailBoxForm.Visible)
                    {
                        // Atvaizduoti gautus sms pranešimus
                        if (Log.IsDebugEnabled) Log.Debug("Starting GetMessages...");
                        MailBoxForm.GetSmsMessagesAsync();
                        if (Log.IsDebugEnabled) Log.Debug("GetMessages OK.");
                    }

                    if (AppConfig.Default.MessagesRefreshRate > 0)
                    {
                        if (Log.IsDebugEnabled) Log.DebugFormat("Starting Mail Timer. Refresh rate: {0}", AppConfig.Default.MessagesRefreshRate);
                        // The rate is in minutes, converted to milliseconds. For example, a rate
                        // of 5 gives 1000 * 60 * 5 = 300000 ms.
                        timerMail.Interval = 1000 * 60 * AppConfig.Default.MessagesRefreshRate;
                        timerMail.Start();
                        if (Log.IsDebugEnabled) Log.Debug("Mail Timer started OK.");
                    }
                    else if (Log.IsDebugEnabled)
                    {
                        Log.Debug("messagesRefreshRate equals 0. Timer not started.");
                    }
                }
                else
                {
                    mailStatusStaticItem.Visibility = BarItemVisibility.Never;
                }

                // These are assigned before the splash closes, so the form fields point at the
                // objects and new-events forms once the window is visible.
                _activeOperationForm = ObjectsForm;
                _frmNewEvents = NewEventsForm;
                CloseSplash();

                if (Log.IsDebugEnabled) Log.Debug("Splash screen closed.");

                // Users who can manage clients skip this request. Their data loads when a client
                // is picked, in ClientContextGenericChanged.
                if (!_userRights.CanManageClients())
                {
                    SetOnlineStatus(true);
                    SetInfoStatusStrip(Properties.Resources.RecvDataPlsWait, Color.Blue);
                    if (Log.IsDebugEnabled) Log.Debug("Main timer started.");


                    if (Log.IsDebugEnabled) Log.Debug("BeginGetObjectLastMsg...");

                    // If a client change has already filled the objects, the start-up request is
                    // skipped, so the data is not loaded twice.
                    if (!_objectFillingAlreadyCalled)
                    {
                        try
                        {
                            // A null or empty ShowedObjects requests all of the client's objects.
                            // Otherwise the request is filtered to the stored object list.
                            // ClientContextGenericChanged resets this list to null when a
                            // different client is chosen.
                            if (AppConfig.Default.ShowedObjects == null || AppConfig.Default.ShowedObjects.Length == 0) 
                            {
                                // Execute Async
                                var userState = new UserState("GetClientLastMsgAsync", new object[] { Telleza.Common.Track.TrackData.ClientId });
                                SessionData.Service.GetClientLastMsgAsync(Telleza.Common.Track.TrackData.ClientId, Telleza.Common.Track.TrackData.SelectedObjectGroupId, false, false, userState);
                                // The same UserState instance given to the service call is
                                // registered here.
                                AddAsyncOperation(userState);
                            }
                            else
                            {
                                // Execute Async
                                var userState = new UserState("GetClientLastMsgAsync", new object[] { Telleza.Common.Track.TrackData.ClientId });
                                SessionData.Service.GetClientLastMsgByFilterAsync(Telleza.Common.Track.TrackData.ClientId, Telleza.Common.Track.TrackData.SelectedObjectGroupId, AppConfig.Default.ShowedObjects, true, null, userState);
                                AddAsyncOperation(userState);
                            }

                            if (Log.IsDebugEnabled) Log.Debug("BeginGetObjectLastMsg OK.");
                        }
                        catch (Exception ex)
                        {
                            // A failure to start the request is shown to the user, and start-up
                            // continues.
                            RtlAwareMessageBox.Show(ex.Message);
                        }
                    }
                }

                // Zones load at start-up only with a known client, meaning an id above zero. The
                // data set is cleared first so the asynchronous read starts empty.
                if (AppConfig.Default.GeofencingAlwaysShow && Telleza.Common.Track.TrackData.ClientId > 0)
                {
                    ZoneDataSource.Instance.SourceDataSet = null;
                    ZoneDataSource.Instance.ReadDataByClientAsync(Telleza.Common.Track.TrackData.ClientId);                   
                }

                // Subscribed only after start-up work, so client changes from here on run
                // ClientContextGenericChanged.
                SessionData.ClientContext.GenericChanged += ClientContextGenericChanged;

                // Read default warnings configuration                
                ReadWarningConfiguration();
                
                // Read report configuration (simple or advanced)                
                Telleza.Reporting.ReportManager.Instance.AdvancedExportMenu = Properties.Settings.Default.AdvancedExportMenu;

                InitializeRibbon();
                InitializeDocking();                

                // Objects are shown only for a known client, and the export buttons are enabled
                // only after the objects have loaded.
                if (Telleza.Common.Track.TrackData.ClientId > 0)
                {
                    await ShowObjects(repaint: false);
                    exportViewButtonItem.Enabled = true;
                    exportObjectsBarButtonItem.Enabled = true;                    
                }

                // Runs after the ribbon and docking are initialized and the objects are shown.
                RestoreDockingLayout();

                // Throttle passes on only the last Resize of a burst, after 0.1 s without another
                // one. It emits off the UI thread, so the layout change is posted back with
                // OnUiThread.
                Observable.FromEventPattern<EventArgs>(this, "Resize").Throttle(TimeSpan.FromSeconds(0.1)).Subscribe(x =>
                {
                    this.OnUiThread(frm =>
                    {
                        ChangeCameraImageLayout(imageThumbnailFlyoutPanel.Visible);
                    });                    
                });

                // Event subscription (system events)
                SystemEventsController.Instance.Pausing += OnSessionEnding;
                // Both pausing and stopping of the session are routed to the same handler.
                SystemEventsController.Instance.Stopping += OnSessionEnding;
            }
        }

        /// <summary>
        /// Runs on every client-context change, including the one the client list raises. State
        /// that does not depend on the client is reset before the early returns, so even an empty
        /// selection clears the local group, the filter button and the message form.
        /// </summary>
        public async void ClientContextGenericChanged(object sender, EventArgs e)
        {
            // For admins, the ribbon is switched once, on the first change with a client selected.
            // After that, _clientWasSelected stops it running again.
            if (SessionData.ClientContext.User.IsAdmin() && !_clientWasSelected && clientListEditItem.EditValue != null)
            {
                EnableDisableRibbonForAdminsUntillClientIsSelected();
                _clientWasSelected = true;
            }

            _selectedLocalGroupId = -1;

            if (_objectLocalGroupBindingSource.Count > 0)
            {
                // The handler is detached while the value is reset to -1, so this programmatic
                // change does not run the local-group selection logic.
                selectLocalGroupLookupBarItem.EditValueChanged -= SelectLocalGroupLookupBarItemEditValueChanged;
                selectLocalGroupLookupBarItem.EditValue = _selectedLocalGroupId;
                selectLocalGroupLookupBarItem.EditValueChanged += SelectLocalGroupLookupBarItemEditValueChanged;
            }

            filterObjectListBarButtonItem.Enabled = false;
            CloseMessageForm();

            if (clientListEditItem.EditValue == null)
            {
                return;
            }

            // The GPS layer is cleared before the client row is looked up, so an unknown id still
            // leaves the map empty.
            await MapsManager.Default.ClearGPSLayer(ClearPushpinsMode.ClearAll, true);

            // The edit value must hold a boxed int for this unboxing. The filter string becomes,
            // for example, "ClientId = 12".
            var selectedClientId = (int)clientListEditItem.EditValue;
            var clientRow = _clientDataTable.Select("ClientId = " + selectedClientId).FirstOrDefault();

            if (clientRow == null)
            {
                return;
            }

            Telleza.Common.Track.TrackData.ClientId = (int)clientRow["ClientId"];
            Telleza.Common.Track.TrackData.ClientName = clientRow["Name"].ToString();

            // The stored object filter belongs to one client. Switching to another client drops
            // it, so the next last-message request is unfiltered.
            if (AppConfig.Default.LastFilteredClient != Telleza.Common.Track.TrackData.ClientId)
            {
                AppConfig.Default.LastFilteredClient = Telleza.Common.Track.TrackData.ClientId;
                AppConfig.Default.ShowedObjects = null;
            }

            if (Log.IsInfoEnabled) Log.InfoFormat(CultureInfo.InvariantCulture, "Selected client id: {0}, name: {1}", Telleza.Common.Track.TrackData.ClientId, Telleza.Common.Track.TrackData.ClientName);

            // The title combines the brand title, the client's name and the product version.
            Text = string.Format(Properties.Resources.MainFrmTitleSupervisor, Properties.BrandResources.MainTitle, Telleza.Common.Track.TrackData.ClientName, Application.ProductVersion);

            // The handler is detached while Generic is set, as setting it raises GenericChanged,
            // which would run this handler again for ever.
            SessionData.ClientContext.GenericChanged -= ClientContextGenericChanged;
            SessionData.ClientContext.Generic = SessionData.Service.ReadClientStatic(Telleza.Common.Track.TrackData.ClientId);
            SessionData.ClientContext.GenericChanged += ClientContextGenericChanged;

            // The new client's groups replace the previous one's, with All objects selected, and
            // the ribbon items follow the new client's rights.
            ShowObjectsGroupLookUp();
            // Each check updates one ribbon item from the new client's rights.
            CheckWorkTimeMenuItem();
            CheckGarminMenuItem();
            CheckIButtonBarMenuItem();
            CheckWarningMenuItem();
            CheckMaintenanceServiceMenuItem();

            // With the always-show setting, the new client's zones are read asynchronously.
            // Otherwise the zones are cleared. Either way the old data set is dropped first.
            if (AppConfig.Default.GeofencingAlwaysShow)
            {
                ZoneDataSource.Instance.SourceDataSet = null;
                ZoneDataSource.Instance.ReadDataByClientAsync(Telleza.Common.Track.TrackData.ClientId);
            }
            else
            {
                ZoneDataSource.Instance.SourceDataSet = null;
                ZoneDataSource.Instance.ClearAllZones();
            }

            EnumHelper.ClearCache();
            ObjectsForm.RefreshObjects(true);
            // Set after the refresh, so a later InitializeAsyncCore does not issue the start-up
            // last-message request again.
            _objectFillingAlreadyCalled = true;

            // Only when the flag is set does this restore the reports page and show the filter
            // page according to the filter-keys right.
            if (_restoreReportsMeniu)
            {
                reportsRibbonPage.Visible = true;
                filterRibbonPage.Visible = _userRights.CanModifyFilterKeys();
            }

            filterObjectListBarButtonItem.Enabled = _userRights.CanModifyFilterKeys();

            // Objects are shown before the objects panel is brought forward and the mailbox
            // hidden.
            await ShowObjects(repaint: false);

            ObjectsDockPanel.ShowDockPanel();
            MailBoxForm.Hide();
            OnSelectedClientChanged();

            // SMS sending status is reported only when the setting is on.
            if (Properties.Settings.Default.ShowSMSexpired)
            {
                NotifySmsSendingStatus();
            }

            DisableEnableDriverAccess();
        }

        #endregion
    }
}
