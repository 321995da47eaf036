/*
 * Coordinates every loaded map provider. It keeps the provider dictionary and fans event
 * subscriptions, drawing, zooming and settings out to each map, or only to the active one. It also
 * records which map-side ids belong to which objects, pushpins and shapes. Pushpins and zone
 * shapes go through collection fields that hand back ids. Two dictionaries map each object id to
 * its drawn pushpin id and last drawn message id, so an object refresh redraws only objects whose
 * latest message changed. GetAvailableMaps must run first because it fills the map dictionary and
 * wires map events. Balloon addresses are looked up inside queued work items and cached per
 * reverse-geocoding source under a lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using tavl.Camera;
using tavl.Filtering;
using Telleza.Common;
using Telleza.Common.Track;
using Jalterex.Gps;
using Jalterex.Logging;
using Jalterex.Mapping;
using Jalterex.Mapping.GoogleMaps;
using Jalterex.Mapping.Shapes;
using Polyline = Jalterex.Mapping.Polyline;
using Rectangle = Jalterex.Mapping.Shapes.Rectangle;

namespace tavl.Mapping
{
    public partial class MapsManager
    {
        #region Constants and Statics
        /// <summary>
        /// One logger shared by every instance, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILog Log = Jalterex.Logging.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Directory handed to map discovery in GetAvailableMaps; a relative "." resolves against
        /// the process's current working directory.
        /// </summary>
        private const string MappingDirectory = ".";
        #endregion

        #region Events
        /// <summary>
        /// These four events are re-raised from the maps' own events by the On... handlers below,
        /// which put this manager in place of the map as sender; GetAvailableMaps attaches those
        /// handlers to each map.
        /// </summary>
        public event EventHandler<AddPushpinToMyLocationEventArgs> AddToMyLocationPushPinMouseDown;
        public event EventHandler<LocationEventArgs> SaveMyPlaceEvent;
        public event EventHandler<LocationEventArgs> AppendToRouteEvent;
        public event EventHandler<GeoFenceZoneDirectCreateEventArgs> GeoFencingZoneDirectCreateEvent;
        /// <summary>
        /// The handler is kept in a private field, raised by OnOperationProgressEvent, and also
        /// attached directly to each map loaded at that moment. GetAvailableMaps does not reattach
        /// it to a newly loaded set, so subscribe after loading the maps.
        /// </summary>
        public event OperationProgressHandler OperationProgressEvent
        {
            add
            {
                _operationProgressEvent += value;

                foreach (IInterMap map in GetAllMaps())
                    map.OperationProgressEvent += value;
            }
            remove
            {
                _operationProgressEvent -= value;

                foreach (IInterMap map in GetAllMaps())
                    map.OperationProgressEvent -= value;
            }
        }
        /// <summary>
        /// Has no backing field: the handler lives only on the maps that are enabled when it is
        /// added, and removal likewise touches only maps enabled at that time.
        /// </summary>
        public event EventHandler<GeoFenceZoneSelectedEventArgs> GeoFencingZoneEvent
        {
            add
            {
                foreach (IInterMap map in GetAllMaps())
                {
                    if (map.Enabled)
                        map.GeoFencingZoneEvent += value;
                }

            }
            remove
            {
                foreach (IInterMap map in GetAllMaps())
                {
                    if (map.Enabled)
                        map.GeoFencingZoneEvent -= value;
                }
            }
        }
        /// <summary>
        /// Adding stores the handler and also attaches the Shift+left-click filter to ClickEvent on
        /// every loaded map; removing undoes both, detaching the filter first.
        /// </summary>
        public event ObjectSelectedHandler ObjectSelectedEvent
        {
            add
            {
                _objectSelectedEvent += value;
                ClickEvent += MapsManager_ObjectSelected_ClickEvent;
            }
            remove
            {
                ClickEvent -= MapsManager_ObjectSelected_ClickEvent;
                _objectSelectedEvent -= value;
            }
        }
        /// <summary>
        /// Same arrangement as ObjectSelectedEvent, with a filter that reports track-point picks
        /// instead of objects.
        /// </summary>
        public event TrackPointSelectedHandler TrackPointSelectedEvent
        {
            add
            {
                _trackPointSelectedEvent += value;
                ClickEvent += MapsManager_TrackPointSelected_ClickEvent;
            }
            remove
            {
                ClickEvent -= MapsManager_TrackPointSelected_ClickEvent;
                _trackPointSelectedEvent -= value;
            }
        }
        /// <summary>
        /// Pure pass-through to every loaded map with no local copy; the null check skips empty
        /// dictionary entries.
        /// </summary>
        public event MapClickEventHandler DoubleClickEvent
        {
            add
            {
                foreach (IInterMap map in GetAllMaps())
                {
                    if (map != null)
                    {
                        map.DoubleClickEvent += value;
                    }
                }
            }
            remove
            {
                foreach (IInterMap map in GetAllMaps())
                {
                    if (map != null)
                    {
                        map.DoubleClickEvent -= value;
                    }
                }
            }
        }
        /// <summary>
        /// Pass-through like DoubleClickEvent; the object and track-point selection events are
        /// built on top of it.
        /// </summary>
        public event MapClickEventHandler ClickEvent
        {
            add
            {
                foreach (IInterMap map in GetAllMaps())
                {
                    if (map != null)
                    {
                        map.ClickEvent += value;
                    }
                }
            }
            remove
            {
                foreach (IInterMap map in GetAllMaps())
                {
                    if (map != null)
                    {
                        map.ClickEvent -= value;
                    }
                }
            }
        }
        /// <summary>
        /// Forwards to each map's MapContextMenuItemClickEvent, which carries a different name on
        /// the map side.
        /// </summary>
        public event EventHandler<MapContextMenuItemClickEventArgs> ContextMenuItemClickEvent
        {
            add
            {
                foreach (IInterMap map in GetAllMaps())
                {
                    if (map != null)
                    {
                        map.MapContextMenuItemClickEvent += value;
                    }
                }
            }
            remove
            {
                foreach (IInterMap map in GetAllMaps())
                {
                    if (map != null)
                    {
                        map.MapContextMenuItemClickEvent -= value;
                    }
                }
            }
        }
        /// <summary>
        /// Optional predicate over object ids used when refreshing object pushpins; with no
        /// subscriber every object passes. With several subscribers only the last one's result
        /// counts, as with any multicast Func.
        /// </summary>
        public event Func<int, bool> FilterObjects;
        /// <summary>
        /// Each re-raise helper forwards a map's event with this manager as sender and does nothing
        /// when no one listens.
        /// </summary>
        private void OnAddToMyLocationPushPinMouseDownEvent(object sender, AddPushpinToMyLocationEventArgs e)
        {
            if (AddToMyLocationPushPinMouseDown != null)
                AddToMyLocationPushPinMouseDown(this, e);
        }
        private void OnSaveMyPlaceEvent(object sender, LocationEventArgs e)
        {
            if (SaveMyPlaceEvent != null)
                SaveMyPlaceEvent(this, e);
        }
        private void OnAppendToRouteEvent(object sender, LocationEventArgs e)
        {
            if (AppendToRouteEvent != null)
                AppendToRouteEvent(this, e);
        }
        private void OnGeoFencingZoneDirectCreateEvent(object sender, GeoFenceZoneDirectCreateEventArgs e)
        {
            if (GeoFencingZoneDirectCreateEvent != null)
                GeoFencingZoneDirectCreateEvent(this, e);
        }
        /// <summary>
        /// Raises only the stored handler; the same handlers also receive progress straight from
        /// the maps they were attached to.
        /// </summary>
        protected virtual void OnOperationProgressEvent(OperationProgressEventArgs e)
        {
            // ReSharper disable once UseNullPropagation
            if (_operationProgressEvent != null)
            {
                _operationProgressEvent(this, e);
            }
        }
        /// <summary>
        /// Convenience overload with an empty message; CreateTrackInGPSLayer reports 0 through it
        /// once the track data is prepared.
        /// </summary>
        protected virtual void OnOperationProgressEvent(int percentDone)
        {
            OnOperationProgressEvent(new OperationProgressEventArgs(percentDone, string.Empty));
        }
        protected virtual void OnObjectSelectedEvent(ObjectSelectedEventArgs e)
        {
            if (_objectSelectedEvent != null)
            {
                _objectSelectedEvent(this, e);
            }
        }

        protected virtual void OnTrackPointSelectedEvent(TrackPointSelectedEventArgs e)
        {
            if (_trackPointSelectedEvent != null)
            {
                _trackPointSelectedEvent(this, e);
            }
        }
        /// <summary>
        /// Backing delegates for the custom events above, used by the protected On... raisers.
        /// </summary>
        private OperationProgressHandler _operationProgressEvent;
        private ObjectSelectedHandler _objectSelectedEvent;
        private TrackPointSelectedHandler _trackPointSelectedEvent;

        /// <summary>
        /// Only a left click with Shift held becomes a track-point selection at the clicked
        /// coordinates, with the Ctrl state passed along; every other click is ignored.
        /// </summary>
        private void MapsManager_TrackPointSelected_ClickEvent(object sender, MapClickEventArgs e)
        {
            if (e.ShiftHold && e.Button == MouseButtons.Left)
            {
                TrackPointSelectedEventArgs eventArgs = new TrackPointSelectedEventArgs(e.Longitude, e.Latitude, e.ControlHold);
                OnTrackPointSelectedEvent(eventArgs);
            }
        }

        /// <summary>
        /// Same Shift+left filter; the clicked item's Tag becomes its string identifier, or an
        /// empty string when the click hit no tagged item.
        /// </summary>
        private void MapsManager_ObjectSelected_ClickEvent(object sender, MapClickEventArgs e)
        {
            if (e.ShiftHold && e.Button == MouseButtons.Left)
            {
                ObjectSelectedEventArgs eventArgs = new ObjectSelectedEventArgs(e.Longitude, e.Latitude, e.Tag != null ? e.Tag.ToString() : string.Empty);
                OnObjectSelectedEvent(eventArgs);
            }
        }

        /// <summary>
        /// Fills the address into a balloon that has just opened. The visible-map query is
        /// deferred, so Visible is checked when the queued work item runs, not when the event
        /// fired. For each such map the address is looked up, first in the cache and then from the
        /// service. The loading marker in the balloon HTML is replaced by it and the result is
        /// appended to that map's popup.
        /// </summary>
        private void OnBalloonShownEvent(object sender, PopupBalloonShownEventArgs e)
        {
            var visibleMaps = GetAllMaps().Where(x => x.Visible);

            Utilities.QueueWorkItem(() =>
            {
                foreach (IInterMap map in visibleMaps)
                {
                    // Reads _currentRevGeoSourceId when the work item runs, so a source change in
                    // between takes effect for this balloon.
                    var address = GetAddressFromCoordinates(TrackData.ClientId, ClientContext.Default.User.Id, e.Longitude, e.Latitude, _currentRevGeoSourceId);
                    // Only the loading marker text is replaced; HTML that lacks the marker is
                    // appended unchanged.
                    var html = e.HTML.Replace(Jalterex.Mapping.Properties.Resources.Loading, address);
                    map.AppendBalloonText(e.PopupId, html);
                }
            });
        }

        /// <summary>
        /// Replaces all image previews. Existing ones are cleared first, so an empty list only
        /// removes them. Each target map, meaning all enabled maps or just the active one depending
        /// on DrawOnlyOnActiveMap, receives the list. The previews it returns are stored per map,
        /// and timing is measured only when debug logging is on.
        /// </summary>
        public void AddImages(IList<ImagePreview> imagePreviews)
        {
            ClearImages();

            if (!imagePreviews.Any())
                return;

            foreach (IInterMap map in GetCurrentMaps())
            {
                var stopWatch = new Stopwatch();
                if (Log.IsDebugEnabled)
                {
                    Log.DebugFormat("AddImages on map: {0}", map.ID);
                    stopWatch.Start();
                }

                // Storing a result per map is what lets ClearImages know there is anything to
                // clear.
                _imagePreviews[map] = map.AddImages(imagePreviews);

                if (Log.IsDebugEnabled)
                {
                    stopWatch.Stop();
                    Log.DebugFormat("AddImages on map: {0} completed in: {1}", map.ID, stopWatch.Elapsed);
                }
            }
        }

        /// <summary>
        /// Returns at once if no previews were recorded, so the maps are asked to clear only after
        /// AddImages stored something.
        /// </summary>
        public void ClearImages()
        {
            if (!_imagePreviews.Any())
                return;

            foreach (IInterMap map in GetCurrentMaps())
            {
                Log.DebugFormat("ClearImages on map: {0}", map.ID);
                var stopWatch = new Stopwatch();
                if (Log.IsDebugEnabled)
                    stopWatch.Start();

                map.ClearImages();

                if (Log.IsDebugEnabled)
                {
                    stopWatch.Stop();
                    Log.DebugFormat("ClearImages on map: {0} completed in: {1}", map.ID, stopWatch.Elapsed);
                }
            }

            // Emptied after the maps are cleared, so later calls return early until AddImages runs
            // again.
            _imagePreviews.Clear();
        }

        /// <summary>
        /// A mouse-down on a preview opens the same full preview that a double-click would.
        /// </summary>
        private void OnImagePreviewMouseDownEvent(object sender, ImagePreviewMouseDownEventArgs e)
        {
            var imagePreview = e.ImagePreview;
            OnImagePictureBoxMouseDoubleClick(imagePreview);
        }

        private void OnImagePictureBoxMouseDoubleClick(ImagePreview image)
        {
            // Opens the camera image preview for the image's object, image id and time; the
            // returned task is not awaited, so the handler returns at once.
            CameraImageService.Instance.ShowPreviewAsync(image.ObjectId, image.ImageId, image.DateTime);
        }
        /// <summary>
        /// Previews each map returned from the last AddImages call; only whether it is empty is
        /// read here.
        /// </summary>
        private readonly Dictionary<IInterMap, IList<ImagePreview>> _imagePreviews = new Dictionary<IInterMap, IList<ImagePreview>>();
        #endregion
        #region Properties
        /// <summary>
        /// All pushpin drawing, clearing and selection goes through this collection, which hands
        /// back pushpin ids.
        /// </summary>
        private readonly PushpinCollection _pushpins = new PushpinCollection();
        /// <summary>
        /// Object id to the pushpin id currently drawn for it, so a refresh can remove the old
        /// pushpin before drawing the new one.
        /// </summary>
        private readonly Dictionary<int, int> _mapObjectIdPushpinId = new Dictionary<int, int>();
        /// <summary>
        /// Object id to the message id last drawn for it; a refresh skips objects whose newest
        /// message id still matches.
        /// </summary>
        private readonly Dictionary<int, long> _mapObjectIdMessageId = new Dictionary<int, long>();

        /// <summary>
        /// Shape collections register the ids the active map returns and can translate their own
        /// ids back to a given map's ids, as ZoomToZones does.
        /// </summary>
        private readonly CircleCollection _circles = new CircleCollection();
        private readonly RectangleCollection _rectangles = new RectangleCollection();
        private readonly PolygonCollection _polygons = new PolygonCollection();
        private readonly RoadPolygonCollection _roadPolygons = new RoadPolygonCollection();
        private readonly PolylineCollection _polylines = new PolylineCollection();

        /// <summary>
        /// Id of the polyline drawn for the current track, or -1 when there is none;
        /// CreateTrackInGPSLayer clears it before drawing a replacement.
        /// </summary>
        private int _currentTrackLineId = -1;

        /// <summary>
        /// Addresses already resolved, kept per reverse-geocoding source id; guarded by
        /// _cachedAddressLock because lookups run inside queued work items.
        /// </summary>
        private readonly Dictionary<int, List<CachedAddress>> _cachedAddressList = new Dictionary<int, List<CachedAddress>>();
        private readonly object _cachedAddressLock = new object();
        /// <summary>
        /// Source id in use until RevGeoSourceChanged sets another one.
        /// </summary>
        private int _currentRevGeoSourceId = 6;
        /// <summary>
        /// Lowest service version that SetShowAddressOnMap accepts before it allows address
        /// display.
        /// </summary>
        private readonly Version _minWsVersion = new Version(3, 1, 44, 56);

        /// <summary>
        /// Maps already centred on the stored last location; OnActiveMapFormChanged keeps trying to
        /// centre a map until it lands in this list.
        /// </summary>
        private readonly IList<IInterMap> _centeredMaps = new List<IInterMap>();

        /// <summary>
        /// Active map seen by the previous object refresh. When it changes the object caches are
        /// emptied, because their pushpin ids belong to one map.
        /// </summary>
        private IInterMap _map;
        #endregion

        #region Constructor
        /// <summary>
        /// Subscribes to application configuration changes so that map settings and object pushpins
        /// follow them.
        /// </summary>
        public MapsManager()
        {
            OptimizedMapCenteringMargin = 100;
            _mapForms = new Dictionary<string, Form>();

            AppConfig.Default.PropertyChanged += AppConfig_PropertyChanged;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Current source id cast to the enum; an id with no named member still casts without
        /// error.
        /// </summary>
        public RevGeocodingSource RevGeocodingSource { get { return (RevGeocodingSource)_currentRevGeoSourceId; } }

        /// <summary>
        /// Switches the geocoding source, makes sure a cache list exists for it, and notifies each
        /// map of type GoogleMap. An exception from one map is logged and the loop goes on with the
        /// others. Cached addresses of other sources are kept.
        /// </summary>
        public void RevGeoSourceChanged(int revGeoSourceId)
        {
            _currentRevGeoSourceId = revGeoSourceId;

            lock (_cachedAddressLock)
            {
                if (!_cachedAddressList.ContainsKey(_currentRevGeoSourceId))
                    _cachedAddressList.Add(_currentRevGeoSourceId, new List<CachedAddress>());
            }

            foreach (IInterMap map in GetAllMaps())
            {
                try
                {
                    var googleMap = map as GoogleMap;

                    if (googleMap != null)
                    {
                        googleMap.OnRevGeoSourceChanged();
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(string.Empty, ex);
                }
            }
        }

        /// <summary>
        /// Shared instance created on first access and reused afterwards.
        /// </summary>
        public static MapsManager Default { get { return _defaultInstance ?? (_defaultInstance = new MapsManager()); } }
        private static MapsManager _defaultInstance;

        /// <summary>
        /// Map-related property changes are first copied to every map. A ShowAddressOnMap change is
        /// then validated again, while a ShowObjectsOnMap change draws objects or clears all
        /// pushpins. Being async void, the pushpin work is not waited for by whoever raised the
        /// change.
        /// </summary>
        private async void AppConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (AppConfig.Default.IsMapConfigProperty(e.PropertyName))
            {
                CopyConfigToInterMap();
            }

            if (e.PropertyName == "ShowAddressOnMap")
            {
                SetShowAddressOnMap();
            }
            else
                if (e.PropertyName == "ShowObjectsOnMap")
                {
                    if (AppConfig.Default.ShowObjectsOnMap)
                    {
                        await CreateObjectsInGpsLayer();
                    }
                    else
                    {
                        // Hiding objects clears every pushpin, placemarks included, together with
                        // the object caches.
                        await ClearPushpins(ClearPushpinsMode.ClearAll);
                    }
                }
        }

        //multi map provider support
        private Dictionary<string, IInterMap> _maps;

        public DataSet LastObjectMessages { get; set; }
        public DataSet TrackMessages { get; set; }

        /// <summary>
        /// Binding sources set by callers: object rows feed CreateObjectsInGpsLayer, track rows
        /// feed the track and track-point methods, and iButton rows feed
        /// ShowIButtonStatusChangePositionInfo.
        /// </summary>
        public BindingSource ObjectsBindingSource { get; set; }
        public BindingSource TrackBindingSource { get; set; }
        public BindingSource RfidsBindingSource { get; set; }
        public BindingSource EventsBindingSource { get; set; }
        public BindingSource IButtonBindingSource { get; set; }
        /// <summary>
        /// Placemarks drawn along with objects. ClearPushpins keeps the pushpins whose ids are
        /// stored in these placemarks' Tag values.
        /// </summary>
        public List<Pushpin> Placemarks { get; set; }

        /// <summary>
        /// Loads the maps and makes them the managed set, replacing any earlier one. Each map's
        /// events are hooked to the re-raise handlers, then address display and centering settings
        /// are pushed to all maps. Subscribe to the pass-through events after this call, since they
        /// attach only to maps present at subscription time.
        /// </summary>
        public Dictionary<string, IInterMap> GetAvailableMaps(Dictionary<string, object> parameters)
        {
            _maps = Jalterex.Mapping.MapUtils.GetAvailableMaps(MappingDirectory, parameters);

            foreach (IInterMap map in GetAllMaps())
            {
                map.BalloonShownEvent += OnBalloonShownEvent;
                map.AddToMyLocationPushPinMouseDownEvent += OnAddToMyLocationPushPinMouseDownEvent;
                map.ImagePreviewMouseDownEvent += OnImagePreviewMouseDownEvent;
                map.SaveMyPlaceEvent += OnSaveMyPlaceEvent;
                map.AppendToRouteEvent += OnAppendToRouteEvent;
                map.GeoFencingZoneDirectCreateEvent += OnGeoFencingZoneDirectCreateEvent;
            }

            SetShowAddressOnMap();

            CopyConfigToInterMap();

            return _maps;
        }

        private bool? _serviceContainsGetAddressFromCoordinatesMethod;

        private void SetShowAddressOnMap()
        {
            // The version query runs until it has succeeded once: a cached true is reused, while
            // null or false asks the service again.
            if (!_serviceContainsGetAddressFromCoordinatesMethod.HasValue || _serviceContainsGetAddressFromCoordinatesMethod == false)
            {
                var version = SessionData.Service.Version();

                if (version.Major > _minWsVersion.Major)
                    _serviceContainsGetAddressFromCoordinatesMethod = true;
                else if (version.Major == _minWsVersion.Major && version.Minor > _minWsVersion.Minor)
                    _serviceContainsGetAddressFromCoordinatesMethod = true;
                else if (version.Major == _minWsVersion.Major && version.Minor == _minWsVersion.Minor && version.Build > _minWsVersion.Build)
                    _serviceContainsGetAddressFromCoordinatesMethod = true;
                else if (version.Major == _minWsVersion.Major && version.Minor == _minWsVersion.Minor && version.Build == _minWsVersion.Build && version.Revision >= _minWsVersion.Revision)
                    _serviceContainsGetAddressFromCoordinatesMethod = true;
                else
                    _serviceContainsGetAddressFromCoordinatesMethod = false;
            }

            // When the service is too old, the setting is switched off. The warning only appears
            // if the main window exists and is visible.
            if (_serviceContainsGetAddressFromCoordinatesMethod == false && AppConfig.Default.ShowAddressOnMap)
            {
                AppConfig.Default.ShowAddressOnMap = false;

                if (MainForm.Instance != null && MainForm.Instance.Visible)
                {
                    MessageBox.Show(string.Format(Properties.Resources.FeatureNotAvailableForParticularWebServiceVersion, _minWsVersion),
                    string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Every map, enabled or not, receives the final value of the setting.
            foreach (IInterMap map in GetAllMaps())
            {
                map.ShowAddressOnMap = AppConfig.Default.ShowAddressOnMap;
            }
        }

        /// <summary>
        /// One form per map id, created on demand and reused on later calls.
        /// </summary>
        private readonly Dictionary<string, Form> _mapForms;
        /// <summary>
        /// Returns null for an id that is not among the loaded maps. A new form wraps that map and
        /// opens maximized as an MDI child of the main window.
        /// </summary>
        public Form GetMapForm(string mapId)
        {
            if (!_maps.ContainsKey(mapId))
                return null;

            if (!_mapForms.ContainsKey(mapId))
            {
                var form = new MapForm(_maps[mapId])
                {
                    MdiParent = MainForm.Instance,
                    WindowState = FormWindowState.Maximized
                };
                _mapForms.Add(mapId, form);
                return form;
            }

            return _mapForms[mapId];
        }

        /// <summary>
        /// LeaveObjectsAndPlacemarks skips pushpins, and any other mode is handed to ClearPushpins.
        /// Polylines are always cleared. The maps' own GPS layer is cleared only when forced, or
        /// when ClearAll is requested and geofences are not configured to stay visible.
        /// </summary>
        public async Task ClearGPSLayer(ClearPushpinsMode mode, bool forceAll = false)
        {
            if (mode != ClearPushpinsMode.LeaveObjectsAndPlacemarks)
                await ClearPushpins(mode);

            ClearPolylines();

            if (forceAll || (!AppConfig.Default.GeofencingAlwaysShow && mode == ClearPushpinsMode.ClearAll))
            {
                foreach (IInterMap map in GetAllMaps().Where(x => x.Enabled))
                    map.ClearGPSLayer();
            }
        }
        /// <summary>
        /// Forgets the object bookkeeping without touching the maps, so the next object refresh
        /// treats every object as new.
        /// </summary>
        public void ClearGPSLayerObjectPushpinCache()
        {
            _mapObjectIdPushpinId.Clear();
            _mapObjectIdMessageId.Clear();
        }

        /// <summary>
        /// A null collection clears every pushpin. Otherwise only objects present in the cache are
        /// cleared, and ids without a drawn pushpin are ignored. Their cache entries are dropped so
        /// that a later refresh draws them again.
        /// </summary>
        public async Task ClearGPSLayer(ICollection<int> objectIdsToClear)
        {
            if (objectIdsToClear == null)
            {
                await ClearPushpins(ClearPushpinsMode.ClearAll);
                return;
            }

            // The join keeps cache entries whose key was requested; ToArray materializes it before
            // the loop removes entries from the same dictionary.
            var objectsToClear = _mapObjectIdPushpinId.Join(objectIdsToClear, x => x.Key, x => x, (x, y) => x).ToArray();
            var pushpinIdsToClear = new List<int>();
            foreach (var objectForClear in objectsToClear)
            {
                var objectId = objectForClear.Key;
                var pushpinId = objectForClear.Value;

                _mapObjectIdPushpinId.Remove(objectId);
                _mapObjectIdMessageId.Remove(objectId);
                pushpinIdsToClear.Add(pushpinId);
            }

            await _pushpins.ClearAsync(pushpinIdsToClear);
        }

        /// <summary>
        /// Does nothing without a binding source or with an index beyond its rows. The pushpin is
        /// titled with the iButton id and uses the off symbol when Status is false. Its balloon
        /// shows driver, date, time and status, and it is shown with the same true flag that
        /// ShowObject uses for zooming.
        /// </summary>
        public async Task ShowIButtonStatusChangePositionInfo(int index)
        {
            if (IButtonBindingSource != null && IButtonBindingSource.Count > index)
            {
                var ibuttonRow = (DataRowView)IButtonBindingSource[index];
                var pushpin = PushpinFactory.PushpinFromMessageRow(ibuttonRow.Row);
                var ibuttonId = ibuttonRow["IButtonId"].ToString();
                pushpin.Title = ibuttonId;
                pushpin.Symbol = Symbol.Ibutton;
                if (!(bool)ibuttonRow["Status"])
                {
                    pushpin.Symbol = Symbol.Ibutton_off;
                }

                var date = (DateTime)ibuttonRow["DateTime"];
                // Only the time of day is kept by adding it to DateTime's default value, so
                // 2:05:09 PM becomes "14:05:09" whatever the date.
                var time = (new DateTime()).Add(date.TimeOfDay);
                var dateTime = time.ToString("HH:mm:ss");
                var status = (bool)ibuttonRow["Status"] ? Properties.Resources.StatusOn : Properties.Resources.StatusOff;
                // The "\n" argument lets the resource format string place line breaks between its
                // fields.
                var details = String.Format(Properties.Resources.IButtonPointLabelFormat,
                                            "\n", ibuttonRow["DriverName"],
                                            date.ToShortDateString(),
                                            dateTime, status);
                pushpin.Details = details;
                pushpin.BalloonState = BalloonState.Visible;
                pushpin.ShowAddress = AppConfig.Default.ShowAddressOnMap;
                await _pushpins.ShowAsync(pushpin, true);
            }
        }

        /// <summary>
        /// Turns on redraw suppression on the current maps while the pushpin is shown, then
        /// restores whatever state was in force before.
        /// </summary>
        public async Task SelectPushpin(Pushpin pushpin)
        {
            var suppressedMapRedrawing = SuppressMapRedrawing;
            SuppressMapRedrawing = true;
            await _pushpins.ShowAsync(pushpin, true);
            SuppressMapRedrawing = suppressedMapRedrawing;
        }

        public Task ClearSelectedPushpin()
        {
            return _pushpins.ClearSelectedAsync();
        }

        /// <summary>
        /// Needs a track binding source holding the index and an active map. For this call only,
        /// ShowInfoForAllStops on the active map follows the setting, and it is reset to false
        /// afterwards. clearPrevious is handed through to the pushpin collection.
        /// </summary>
        public async Task ShowTrackPointInfo(int index, bool clearPrevious)
        {
            if (TrackBindingSource != null && TrackBindingSource.Count > index && ActiveMap != null)
            {
                var pushpin = PushpinFactory.PushpinFromMessageRow(((DataRowView)TrackBindingSource[index]).Row);
                pushpin.BalloonState = BalloonState.Visible;
                // The address appears only when both address display and address-for-stops are on.
                pushpin.ShowAddress = AppConfig.Default.ShowAddressOnMap && AppConfig.Default.ShowAddressOnMapForStops;
                ActiveMap.ShowInfoForAllStops = AppConfig.Default.ShowInfoForAllStops;
                await _pushpins.ShowAsync(pushpin, true, clearPrevious);
                ActiveMap.ShowInfoForAllStops = false;
            }
        }

        /// <summary>
        /// Clears the selected pushpin and also any image previews added for it.
        /// </summary>
        public async Task ClearTrackPointInfo()
        {
            await _pushpins.ClearSelectedAsync();
            ClearImages();
        }

        /// <summary>
        /// A null or empty list draws nothing; placemarks are drawn without zooming.
        /// </summary>
        private async Task CreatePlacemarksInGpsLayer(List<Pushpin> placemarks)
        {
            if (placemarks != null && placemarks.Count > 0)
            {
                Log.InfoFormat("CreatePlacemarksInGpsLayer [Count: {0}]", placemarks.Count);
                await AddPushpinsAsync(placemarks, false);
            }
        }

        /// <summary>
        /// Returns an already completed task when objects are hidden. Otherwise placemarks are
        /// drawn first, then objects from the stored binding source.
        /// </summary>
        public Task CreateObjectsInGpsLayer()
        {
            if (!AppConfig.Default.ShowObjectsOnMap)
            {
                return Task.FromResult(0);
            }

            return CreateObjectsInGpsLayer(ObjectsBindingSource, Placemarks);
        }

        private async Task CreateObjectsInGpsLayer(BindingSource objectsBindingSource, List<Pushpin> placemarks)
        {
            await CreatePlacemarksInGpsLayer(placemarks);

            await CreateObjectsInGpsLayer(objectsBindingSource);
        }

        private async Task CreateObjectsInGpsLayer(BindingSource objectsBindingSource)
        {
            // Cached ids refer to one map, so switching the active map empties the caches and
            // every object is redrawn.
            var activeMap = ActiveMap;
            if (_map != activeMap)
            {
                _mapObjectIdPushpinId.Clear();
                _mapObjectIdMessageId.Clear();
                _map = activeMap;
            }

            if (objectsBindingSource != null && objectsBindingSource.Count > 0)
            {
                // All five columns must exist in the bound table, or the refresh draws nothing.
                if (!((DataTable)objectsBindingSource.DataSource).HasColumns("ObjectId", "Speed", "X", "Y", "MessageId"))
                    return;
                var showLastKnownLocation = AppConfig.Default.ShowLastKnownLocation;
                var showObjectsNumbersInMap = AppConfig.Default.ShowObjectsNumbersInMap;
                var zoomAll = AppConfig.Default.ObjectsZoomMode == ObjectsZoomMode.AllObjects;

                // With no subscriber the filter lets every object through.
                var filter = FilterObjects ?? (a => true);
                // Each row yields its ids and position, with nulls defaulted: a missing message id
                // becomes -1, missing coordinates 0 and a missing speed the unknown marker. The
                // object filter runs, then rows without a positive message id are dropped.
                // Unknown-speed rows stay only if last known locations are allowed and both
                // coordinates are non-zero. Objects whose message id equals the last drawn one are
                // dropped. Each survivor gets a pushpin paired with its previous pushpin id, or
                // -1. ToArray runs this once, so the lists below share the same pushpin instances.
                var pushpinsSource = objectsBindingSource.Cast<DataRowView>().Select(x => x.Row)
                    .Select(x =>
                                new
                                {
                                    ObjectId = x.Field<int>("ObjectId"),
                                    MessageId = x.Field<long?>("MessageId") ?? -1,
                                    Latitude = x.Field<double?>("Y") ?? 0,
                                    Longitude = x.Field<double?>("X") ?? 0,
                                    Speed = x.Field<int?>("Speed") ?? ObjectMessages.UnknownSpeed,
                                    Row = x
                                })
                    .Where(x => filter(x.ObjectId))
                    .Where(x => x.MessageId > 0)
                    .Where(x => x.Speed != ObjectMessages.UnknownSpeed ? true : showLastKnownLocation && !x.Longitude.Equals(0) && !x.Latitude.Equals(0))
                    .Where(x =>
                                {
                                    // If object 7 was last drawn from message 120, a row with 120
                                    // is skipped, while a row with 121 passes and replaces the
                                    // pushpin.
                                    long lastMessageId;
                                    return !_mapObjectIdMessageId.TryGetValue(x.ObjectId, out lastMessageId) || lastMessageId != x.MessageId;
                                })
                    .Select(x =>
                                {
                                    var pushpin = PushpinFactory.PushpinFromMessageRow(x.Row);
                                    pushpin.BalloonState = showObjectsNumbersInMap ? BalloonState.Minimized : BalloonState.Hidden;
                                    pushpin.ShowAddress = AppConfig.Default.ShowAddressOnMap;
                                    // The object id in Tag is what a Shift+click later reports as
                                    // the selected object identifier.
                                    pushpin.Tag = x.ObjectId;
                                    int oldPushpinId;
                                    if (!_mapObjectIdPushpinId.TryGetValue(x.ObjectId, out oldPushpinId))
                                        oldPushpinId = -1;
                                    return new
                                    {
                                        x.ObjectId,
                                        x.MessageId,
                                        Pushpin = pushpin,
                                        OldPushpinId = oldPushpinId
                                    };
                                })
                    .ToArray();

                // Old pushpins of changed objects are removed before new ones are drawn; -1 is in
                // the list for objects never drawn before.
                await _pushpins.ClearAsync(pushpinsSource.Select(x => x.OldPushpinId).ToArray());
                // The result is keyed by pushpin instance, which is why the lookup below uses the
                // same instances from pushpinsSource.
                var results = await _pushpins.DrawAsync(pushpinsSource.Select(x => x.Pushpin).ToList(), zoomAll);

                // Only pushpins that received an id update the caches. A pushpin missing from the
                // result keeps its old message id, so a later refresh with a newer message tries
                // it again.
                foreach (var psInfo in pushpinsSource)
                {
                    int pushpinId;
                    if (!results.TryGetValue(psInfo.Pushpin, out pushpinId))
                        continue;
                    _mapObjectIdMessageId[psInfo.ObjectId] = psInfo.MessageId;
                    _mapObjectIdPushpinId[psInfo.ObjectId] = pushpinId;
                }
            }
        }

        /// <summary>
        /// Draws one pushpin through the collection and returns the id it assigns.
        /// </summary>
        public async Task<Int32> AddPushpinAsync(Pushpin pushpin, Boolean center, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await _pushpins.DrawAsync(pushpin, center, cancellationToken);
        }

        /// <summary>
        /// When ShowInfoForAllStops is on, every pushpin is forced to a visible balloon, and the
        /// active map's flag is raised for the duration of the draw. Returns the collection's
        /// pushpin-to-id map.
        /// </summary>
        public async Task<Dictionary<Pushpin, Int32>> AddPushpinsAsync(List<Pushpin> pushpins, Boolean zoom)
        {
            if (AppConfig.Default.ShowInfoForAllStops)
            {
                foreach (var pushpin in pushpins)
                {
                    pushpin.BalloonState = BalloonState.Visible;
                    pushpin.ShowAddress = AppConfig.Default.ShowAddressOnMap;
                }

                if (ActiveMap != null)
                    ActiveMap.ShowInfoForAllStops = true;
            }

            var placemarkIds = await _pushpins.DrawAsync(pushpins, zoom);

            // Lowered after the draw whenever it is set, whoever set it.
            if (ActiveMap != null && ActiveMap.ShowInfoForAllStops)
                ActiveMap.ShowInfoForAllStops = false;

            return placemarkIds;
        }

        public Task<Boolean> ClearPushpin(Int32 pushpinId)
        {
            return _pushpins.ClearAsync(pushpinId);
        }

        /// <summary>
        /// ClearAll, or having no placemarks, clears every pushpin along with the object caches.
        /// Any other mode keeps the placemark pushpins, whose ids are held in their Tag values, and
        /// leaves the caches as they are.
        /// </summary>
        public async Task ClearPushpins(ClearPushpinsMode mode)
        {
            if (mode == ClearPushpinsMode.ClearAll || Placemarks == null || Placemarks.Count == 0)
            {
                await _pushpins.ClearAllAsync();
                ClearGPSLayerObjectPushpinCache();
            }
            else
            {
                // Convert.ToInt32 turns a null Tag into 0 and throws for a Tag that is not a
                // number.
                await _pushpins.ClearAllExceptAsync(Placemarks.Select(placemark => Convert.ToInt32(placemark.Tag)).ToArray());
            }
        }

        public async Task<Boolean> ClearPushpins(List<Int32> pushpinIds)
        {
            return await _pushpins.ClearAsync(pushpinIds);
        }

        public async Task ClearPushpinsExcept(ICollection<Int32> pushpinIds)
        {
            await _pushpins.ClearAllExceptAsync(pushpinIds);
        }

        /// <summary>
        /// Shows one object row with a visible balloon; when the symbol data source type is None
        /// the pushpin gets no symbol state. It zooms only when ObjectsZoomMode is SelectedObject,
        /// and redraw suppression is held during the show and then restored.
        /// </summary>
        public async Task ShowObject(DataRow sourceRow)
        {
            var pushpin = PushpinFactory.PushpinFromMessageRow(sourceRow);
            pushpin.BalloonState = BalloonState.Visible;
            pushpin.ShowAddress = AppConfig.Default.ShowAddressOnMap;

            if (AppConfig.Default.ObjectSymbolClientDataSourceType == (int)InputType.None)
            {
                pushpin.SymbolState = SymbolState.None;
            }

            var suppressedMapRedrawing = SuppressMapRedrawing;
            SuppressMapRedrawing = true;

            await _pushpins.ShowAsync(pushpin, AppConfig.Default.ObjectsZoomMode == ObjectsZoomMode.SelectedObject);
            SuppressMapRedrawing = suppressedMapRedrawing;
        }

        /// <summary>
        /// Builds a balloon for an event row with its date, time, event name, value and units, then
        /// shows it with the true flag as the other Show methods do.
        /// </summary>
        public async Task ShowEventInfo(DataRowView sourceRow)
        {
            var pushpin = PushpinFactory.PushpinFromMessageRow(sourceRow.Row);
            var name = sourceRow["EventName"].ToString();
            // Display text of the event formatter (an interpretation, or a number with its unit) is
            // shown as it is; a number is converted from metric to the display units.
            var value = sourceRow["Value"];
            var valueDouble = value is string ? value : AppConfig.CurrentDisplayUnitsConverter.DisplayUnitsFrom(sourceRow["Units"].ToString(), Convert.ToDouble(value, CultureInfo.InvariantCulture));
            var units = value is string ? string.Empty : AppConfig.CurrentDisplayUnitsConverter.DisplayLocalizedUnitsStringFromMetricUnitsString(sourceRow["Units"].ToString());
            var date = (DateTime)sourceRow["DateTime"];
            var time = (new DateTime()).Add(date.TimeOfDay);
            var dateTime = time.ToString("HH:mm:ss");
            // The invariant culture fixes number formatting, so a converted value always uses a
            // period as its decimal separator.
            var details = String.Format(CultureInfo.InvariantCulture, Properties.Resources.EventPointLabelFormat,
                                        "\n", date.ToShortDateString(),
                                        dateTime, name, valueDouble, units);
            pushpin.Details = details;
            pushpin.BalloonState = BalloonState.Visible;
            pushpin.ShowAddress = AppConfig.Default.ShowAddressOnMap;
            await _pushpins.ShowAsync(pushpin, true);
        }

        /// <summary>
        /// Draws the shapes on the active map only, then registers each drawn id with the
        /// collection for its shape type. Returns the manager's ids keyed by shape. The type tests
        /// run in order and the first match wins, and a shape matching none of them is drawn but
        /// left out of the result.
        /// </summary>
        public IDictionary<Shape, int> DrawShapes(ICollection<Shape> shapes)
        {
            var result = new Dictionary<Shape, int>();
            var mapControl = ActiveMap;
            var actualResult = mapControl.DrawShapes(shapes, AppConfig.Default.ShowZoneNames);
            foreach (var shapeInfo in actualResult)
            {
                var shape = shapeInfo.Key;
                var drawnShapeId = shapeInfo.Value;

                var circle = shape as Circle;
                var rectangle = shape as Rectangle;
                var polygon = shape as Polygon;
                var polyline = shape as Jalterex.Mapping.Shapes.Polyline;
                var road = shape as Road;

                if (circle != null)
                {
                    result.Add(shape, _circles.Add(mapControl, drawnShapeId));
                }
                else if (rectangle != null)
                {
                    result.Add(shape, _rectangles.Add(mapControl, drawnShapeId));
                }
                else if (polygon != null)
                {
                    result.Add(shape, _polygons.Add(mapControl, drawnShapeId));
                }
                else if (polyline != null)
                {
                    result.Add(shape, _polylines.Add(mapControl, drawnShapeId));
                }
                else if (road != null)
                {
                    result.Add(shape, _roadPolygons.Add(mapControl, drawnShapeId));
                }
            }
            return result;
        }

        /// <summary>
        /// Clears rectangles, circles, polygons and roads; polylines are left alone.
        /// </summary>
        public void ClearAllZones()
        {
            ClearAllRectangles();
            ClearAllCircles();
            ClearAllPolygons();
            ClearAllRoadPolygons();
        }

        /// <summary>
        /// A default Color or a non-positive width means the configured geofence colour or width is
        /// used, as SetColors applies. The circle is built with -1 as its id and handed to the
        /// collection, whose Draw result is returned.
        /// </summary>
        public Int32 DrawCircle(Double longitude, Double latitude, Double radius, Boolean zoom, Color strokeColor = new Color(), Color fillColor = new Color(), Int32 strokeWidth = -1, String name = null)
        {
            SetColors(ref strokeColor, ref fillColor, ref strokeWidth);
            Circle circle;
            var shape = circle = new Circle(-1)
            {
                Latitude = latitude,
                Longitude = longitude,
                Radius = radius,
                BorderColor = strokeColor,
                BorderWidth = strokeWidth,
                FillColor = fillColor,
                Name = name
            };

            return _circles.Draw(circle, zoom);
        }

        public bool ClearCircle(int id)
        {
            return _circles.Clear(id);
        }

        private void ClearAllCircles()
        {
            _circles.ClearAll();
        }

        /// <summary>
        /// Same defaults as DrawCircle; the given points become the polygon's outline.
        /// </summary>
        public Int32 DrawPolygon(ICollection<IGpsLocation> polygon, Boolean zoom, Color strokeColor = new Color(), Color fillColor = new Color(), Int32 strokeWidth = -1, String name = null)
        {
            SetColors(ref strokeColor, ref fillColor, ref strokeWidth);
            Polygon polygon1;
            var shape = polygon1 = new Polygon(-1, polygon)
            {
                BorderColor = strokeColor,
                BorderWidth = strokeWidth,
                FillColor = fillColor,
                Name = name
            };

            return _polygons.Draw(polygon1, zoom);
        }

        public bool ClearPolygon(int id)
        {
            return _polygons.Clear(id);
        }

        private void ClearAllPolygons()
        {
            _polygons.ClearAll();
        }

        /// <summary>
        /// Same defaults as DrawCircle; the route points and diameter define the road shape.
        /// </summary>
        public Int32 DrawRoadPolygon(ICollection<IGpsLocation> roadCoords, Single diameter, Boolean zoom, Color strokeColor = new Color(), Color fillColor = new Color(), Int32 strokeWidth = -1, String name = null)
        {
            SetColors(ref strokeColor, ref fillColor, ref strokeWidth);
            Road road;
            var shape = road = new Road(-1, roadCoords)
            {
                Diameter = diameter,
                FillColor = fillColor,
                BorderColor = strokeColor,
                BorderWidth = strokeWidth,
                Name = name
            };

            return _roadPolygons.Draw(road, zoom);
        }

        public bool ClearRoadPolygon(int id)
        {
            return _roadPolygons.Clear(id);
        }

        private void ClearAllRoadPolygons()
        {
            _roadPolygons.ClearAll();
        }

        /// <summary>
        /// Corner arguments map as left-top X to West, left-top Y to North, right-bottom X to East
        /// and right-bottom Y to South.
        /// </summary>
        public Int32 DrawRectangle(Double ltX, Double ltY, Double rbX, Double rbY, Boolean zoom, Color strokeColor = new Color(), Color fillColor = new Color(), Int32 strokeWidth = -1, String name = null)
        {
            SetColors(ref strokeColor, ref fillColor, ref strokeWidth);
            Rectangle rectangle;
            var shape = rectangle = new Rectangle(-1)
            {
                West = ltX,
                North = ltY,
                East = rbX,
                South = rbY,
                FillColor = fillColor,
                BorderColor = strokeColor,
                BorderWidth = strokeWidth,
                Name = name
            };

            return _rectangles.Draw(rectangle, zoom);
        }

        /// <summary>
        /// Same construction as DrawRectangle, with the drawing done asynchronously and the
        /// cancellation token passed on.
        /// </summary>
        public Task<Int32> DrawRectangleAsync(Double ltX, Double ltY, Double rbX, Double rbY, Boolean zoom, Color strokeColor = new Color(), Color fillColor = new Color(), Int32 strokeWidth = -1, String name = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            SetColors(ref strokeColor, ref fillColor, ref strokeWidth);
            Rectangle rectangle;
            var shape = rectangle = new Rectangle(-1)
            {
                West = ltX,
                North = ltY,
                East = rbX,
                South = rbY,
                FillColor = fillColor,
                BorderColor = strokeColor,
                BorderWidth = strokeWidth,
                Name = name
            };

            return _rectangles.DrawAsync(rectangle, zoom, cancellationToken);
        }

        private void ClearAllRectangles()
        {
            _rectangles.ClearAll();
        }

        public bool ClearRectangle(int id)
        {
            return _rectangles.Clear(id);
        }

        /// <summary>
        /// The polyline is simplified with a fixed tolerance first. If no points remain, nothing is
        /// drawn and -1 is returned, the same value that marks no current track.
        /// </summary>
        public Int32 DrawPolyline(Polyline polyline, Boolean zoom)
        {
            polyline = polyline.SimplifyPolyline(0.001);

            return polyline.Points.Count <= 0 ? -1 : _polylines.Draw(polyline, zoom);
        }

        public bool ClearPolyline(int id)
        {
            return _polylines.Clear(id);
        }

        /// <summary>
        /// Forgets the current track id, empties the collection, then also clears polylines
        /// directly on each enabled map.
        /// </summary>
        private void ClearPolylines()
        {
            _currentTrackLineId = -1;
            _polylines.ClearAll();
            foreach (IInterMap map in GetAllMaps().Where(map => map.Enabled))
            {
                map.ClearPolylines();
            }
        }

        /// <summary>
        /// Returns the first non-null last polyline among the enabled maps in dictionary order, or
        /// null when none has one.
        /// </summary>
        public Polyline GetLastPolyline()
        {
            return
                GetAllMaps()
                    .Where(map => map.Enabled)
                    .Select(map => _polylines.GetLastPolyline(map))
                    .FirstOrDefault(x => x != null);
        }

        /// <summary>
        /// The default Color value and a width of zero or less mean "not given". For example, a
        /// call that passes only a fill colour gets the configured geofence line colour and width.
        /// </summary>
        private static void SetColors(ref Color strokeColor, ref Color fillColor, ref Int32 strokeWidth)
        {
            if (strokeColor == new Color())
                strokeColor = AppConfig.Default.GeofencingLineColor;
            if (strokeWidth <= 0)
                strokeWidth = AppConfig.Default.GeofencingLineWidth;
            if (fillColor == new Color())
                fillColor = AppConfig.Default.MapZoneFillColor;
        }

        /// <summary>
        /// Fewer than two rows draws nothing and returns 0. Otherwise the table is turned into a
        /// polyline, optionally coloured by ranges, and drawn with zoom. Its id is recorded as the
        /// current track, and the polyline length is returned when asked for, else 0.
        /// </summary>
        private double CreateTrackInGPSLayer(DataTable trackData, bool clearPolyline, bool optimize, bool calcLength,
                                             TrackHighlightColoringMapping.Range[] ranges = null)
        {
            if (trackData == null || trackData.Rows.Count < 2)
                return 0;

            if (Log.IsDebugEnabled)
                Log.DebugFormat("CreateTrackInGPSLayer(optimize = {0}, calcLength = {1}).", optimize, calcLength);

            if (_currentTrackLineId != -1 && clearPolyline)
            {
                ClearPolyline(_currentTrackLineId);
                _currentTrackLineId = -1;
            }

            var stopWatch = new Stopwatch();
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("Preparing track data for rendering on map.");
                stopWatch.Start();
            }
            // Works on a copy, so the caller's table is not passed to the map filter itself.
            var track = trackData.Copy().FilterForMap().ToPolyline(ranges);
            OnOperationProgressEvent(0);
            if (Log.IsDebugEnabled)
            {
                stopWatch.Stop();
                Log.DebugFormat("Track data preparation completed in {0}, polyline length: {1}.", stopWatch.Elapsed, track.Points.Count);
                stopWatch.Reset();
                stopWatch.Start();
            }
            // Stores -1 when simplification leaves no points, so no stale id is cleared later.
            _currentTrackLineId = DrawPolyline(track, true);

            if (Log.IsDebugEnabled)
            {
                stopWatch.Stop();
                Log.DebugFormat("Track rendered in {0}.", stopWatch.Elapsed);
            }

            double distance = 0;
            if (calcLength)
            {
                if (Log.IsDebugEnabled)
                {
                    stopWatch.Reset();
                    stopWatch.Start();
                }
                distance = track.GetLength();
                if (Log.IsDebugEnabled)
                {
                    stopWatch.Stop();
                    Log.DebugFormat("Track length calculated in {0}.", stopWatch.Elapsed);
                }
            }
            return distance;
        }

        /// <summary>
        /// Uses the track binding source's table and always clears the previous track line; an
        /// empty source returns 0.
        /// </summary>
        public double CreateTrackInGPSLayer(bool optimize, bool calcLength, TrackHighlightColoringMapping.Range[] ranges = null)
        {
            if (TrackBindingSource == null || TrackBindingSource.Count == 0)
                return 0;

            return CreateTrackInGPSLayer((DataTable)TrackBindingSource.DataSource, true, optimize, calcLength, ranges);
        }

        /// <summary>
        /// Only maps whose ID equals the fixed string and that report Available get the traffic
        /// layer setting.
        /// </summary>
        public void SetGoogleTraficLayerByConfig()
        {
            foreach (IInterMap map in GetAllMaps().Where(m => m.ID == "GoogleMaps" && m.Available))
            {
                map.SetGoogleTrafficLayer(AppConfig.Default.EnableGoogleTraficLayer);
            }
        }

        /// <summary>
        /// Does nothing when no map is loaded.
        /// </summary>
        public void ShowAddress(double latitude, double longitude,
            string details, string title, bool showControls)
        {
            if (ActiveMap != null)
                ActiveMap.ShowAddress(latitude, longitude, details, title, showControls);
        }

        public string GetActiveMapName()
        {
            IInterMap map = ActiveMap;

            return map == null ? null : map.Name;
        }

        public IInterMap GetActiveMap()
        {
            IInterMap map = ActiveMap;

            return map;
        }
        #endregion    //public methods

        #region Private methods

        /// <summary>
        /// Get enabled IInterMaps, or only the active one when drawing only on the active map
        /// </summary>
        /// <returns></returns>
        private IEnumerable<IInterMap> GetCurrentMaps()
        {
            if (AppConfig.Default.DrawOnlyOnActiveMap)
            {
                var activeMap = ActiveMap;
                return activeMap == null
                           ? Enumerable.Empty<IInterMap>()
                           : Enumerable.Range(0, 1).Select(x => ActiveMap);
            }

            return _maps.Values.Where(x => x.Enabled);
        }

        /// <summary>
        /// Get all IInterMaps
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IInterMap> GetAllMaps()
        {
            // Yields an empty sequence before GetAvailableMaps has run, so the loops that use it
            // then do nothing.
            return _maps == null ? Enumerable.Empty<IInterMap>() : _maps.Values;
        }

        public event EventHandler<MapEventArgs> ActiveMapChanged;

        private MapForm _lastActiveMapForm;

        /// <summary>
        /// Setting a different non-null form makes its map active: the map is centred first, then
        /// ActiveMapChanged fires with the previous map's name. Null or the same form changes
        /// nothing.
        /// </summary>
        public MapForm LastActiveMapForm
        {
            get { return _lastActiveMapForm; }
            set
            {
                // Read before the assignment, because ActiveMap depends on LastActiveMapForm.
                string prevMap = GetActiveMapName();

                if (_lastActiveMapForm != value &&
                    value != null)
                {
                    _lastActiveMapForm = value;

                    OnActiveMapFormChanged();

                    if (ActiveMapChanged != null)
                    {
                        ActiveMapChanged(this, new MapEventArgs
                        {
                            LastMapName = prevMap,
                            CurrentMap = ActiveMap
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Centres a newly active map on the stored last location and zoom, or on a fixed pair of
        /// corners when nothing is stored. The map is marked as centred only if its centre and zoom
        /// afterwards match the stored values. With no stored location it never matches, so
        /// centring repeats each time its form becomes active.
        /// </summary>
        private void OnActiveMapFormChanged()
        {
            MapForm form = LastActiveMapForm;

            if (form == null)
                return;

            var map = form.IMap;

            if (map == null)
                return;

            if (_centeredMaps.Contains(map))
                return;

            IGpsLocation lastStoredLocation = ParametersData.LastMapLocation;
            int lastStoredZoomLevel = ParametersData.LastMapZoomLevel;

            if (lastStoredLocation != null && lastStoredZoomLevel >= 0)
            {
                map.CenterAt(lastStoredLocation, lastStoredZoomLevel);
            }
            else
            {
                map.ZoomTo(new GpsLocation(75, -164), new GpsLocation(-47, 172));
            }

            IGpsLocation currentLocation = map.GetCenter();
            int currentZoomLevel = map.GetZoomLevel();

            if (AreSame(lastStoredLocation, lastStoredZoomLevel, currentLocation, currentZoomLevel))
                _centeredMaps.Add(map);
        }

        /// <summary>
        /// Zoom levels are compared only when neither is -1. Both locations must then exist and lie
        /// at most 1 apart as GpsUtil.Distance measures it. Zooms 12 and 12 with centres 0.4 apart
        /// count as the same, while zooms 12 and 13 never do.
        /// </summary>
        private static bool AreSame(IGpsLocation location1, int zoomLevel1, IGpsLocation location2, int zoomLevel2)
        {
            if (zoomLevel1 != -1 && zoomLevel2 != -1 &&
                zoomLevel1 != zoomLevel2)
            {
                return false;
            }

            if (location1 == null || location2 == null)
            {
                return false;
            }

            var dist = GpsUtil.Distance(location1, location2);

            return dist <= 1;
        }

        /// <summary>
        /// Starts zone capture on each enabled map, using the configured fill colour, new-line
        /// colour and line width.
        /// </summary>
        public void EnterGeoFencingCaptureMode(GeoFenceZoneType zoneType)
        {
            foreach (IInterMap map in GetAllMaps())
            {
                if (map.Enabled)
                    map.EnterGeoFencingCaptureMode(zoneType, AppConfig.Default.MapZoneFillColor,
                                                   AppConfig.Default.GeofencingNewLineColor,
                                                   AppConfig.Default.GeofencingLineWidth);
            }
        }

        public void ExitGeoFencingCaptureMode()
        {
            foreach (IInterMap map in GetAllMaps())
            {
                if (map.Enabled)
                    map.ExitGeoFencingCaptureMode();
            }
        }

        /// <summary>
        /// Closes only the enabled maps.
        /// </summary>
        public void Close()
        {
            foreach (IInterMap map in GetAllMaps())
            {
                if (map.Enabled)
                    map.Close();
            }
        }

        /// <summary>
        /// Get screen coordinates by gps location
        /// </summary>
        /// <param name="location"></param>
        /// <param name="map"></param>
        /// <returns>Point.Empty if there is no map</returns>
        public Point GpsToPoint(IGpsLocation location, IInterMap map = null)
        {
            // With no map given, the active map is used, and Point.Empty is returned when none
            // exists.
            map = map ?? ActiveMap;

            if (map != null)
                return map.GpsToPoint(location);

            return Point.Empty;
        }

        private bool _suppressMapRedrawing;

        /// <summary>
        /// The setter pushes the value only to the current maps. The getter returns the stored flag
        /// even for maps the setter skipped, such as those left out by DrawOnlyOnActiveMap.
        /// </summary>
        public bool SuppressMapRedrawing
        {
            get
            {
                return _suppressMapRedrawing;
            }

            set
            {
                _suppressMapRedrawing = value;

                foreach (IInterMap map in GetCurrentMaps())
                {
                    map.SuppressMapRedrawing = _suppressMapRedrawing;
                }
            }
        }

        /// <summary>
        /// Set to 100 in the constructor and copied to every map by CopyConfigToInterMap.
        /// </summary>
        private int OptimizedMapCenteringMargin { get; set; }

        /// <summary>
        /// Translates the manager's circle, rectangle and polygon ids into each map's own ids
        /// before asking that map to zoom to them.
        /// </summary>
        public void ZoomToZones(List<int> circles, List<int> rectangles, List<int> polygons)
        {
            foreach (IInterMap map in GetCurrentMaps())
            {
                var mapCircles = _circles.MapIds(map, circles).Values.ToList();
                var mapRectangles = _rectangles.MapIds(map, rectangles).Values.ToList();
                var mapPolygons = _polygons.MapIds(map, polygons).Values.ToList();
                map.ZoomToZones(mapCircles, mapRectangles, mapPolygons);
            }
        }

        public void ZoomToAllZones()
        {
            foreach (IInterMap map in GetCurrentMaps())
            {
                map.ZoomToAllZones();
            }
        }

        public void ZoomTo(IGpsLocation topLeft, IGpsLocation bottomRight)
        {
            foreach (IInterMap map in GetAllMaps().Where(map => map.Enabled))
            {
                map.ZoomTo(topLeft, bottomRight);
            }
        }

        /// <summary>
        /// Builds the bounds of a circle of the given distance around the point, with longitude
        /// passed first, and zooms every enabled map to its north-west and south-east corners.
        /// </summary>
        public void ZoomTo(IGpsLocation gpsLocation, double distance = 1)
        {
            var bounds = GpsUtil.CalculateCircleBounds(gpsLocation.Long, gpsLocation.Lat, distance);

            ZoomTo(bounds.NorthWest, bounds.SouthEast);
        }

        /// <summary>
        /// A zoom level of -1 is passed through to each enabled map unchanged.
        /// </summary>
        public void CenterAt(IGpsLocation location, int zoomLevel = -1)
        {
            foreach (var map in GetAllMaps().Where(x => x.Enabled))
                map.CenterAt(location, zoomLevel);
        }

        #endregion    //private methods

        /// <summary>
        /// The cache is searched under the lock, and the service call happens outside it so other
        /// lookups are not held up. A service error yields the error text and an empty answer
        /// yields the not-found text. Both are cached like real addresses, so those coordinates are
        /// not queried again for that source.
        /// </summary>
        private string GetAddressFromCoordinates(int clientId, int loginId, double lon, double lat, int revGeoSourceId)
        {
            var cAddressNew = new CachedAddress(lon, lat);

            CachedAddress cached;
            lock (_cachedAddressLock)
            {
                // The list is created on demand because a source id can arrive before
                // RevGeoSourceChanged has registered it.
                if (!_cachedAddressList.ContainsKey(revGeoSourceId))
                    _cachedAddressList[revGeoSourceId] = new List<CachedAddress>();

                cached = _cachedAddressList[revGeoSourceId].Find(ca => ca.Equals(cAddressNew));
            }
            if (cached != null)
            {
                return cached.Address;
            }

            try
            {
                cAddressNew.Address = SessionData.Service.GetAddressFromCoordinates(clientId, loginId, lon, lat, revGeoSourceId);
            }
            catch (Exception ex)
            {
                if (Log.IsErrorEnabled)
                    Log.ErrorFormat("GetAddressFromCoordinates({0}, {1}, {2}, {3}, {4}): {5}",
                        clientId, loginId, lon, lat, revGeoSourceId, ex);
                cAddressNew.Address = Properties.Resources.Error;
            }

            if (String.IsNullOrEmpty(cAddressNew.Address))
                cAddressNew.Address = Jalterex.Mapping.Properties.Resources.NotFound;

            lock (_cachedAddressLock)
            {
                _cachedAddressList[revGeoSourceId].Add(cAddressNew);
            }

            return cAddressNew.Address;
        }

        /// <summary>
        /// Pushes the optimized-centering flag from the configuration and this manager's margin to
        /// every loaded map.
        /// </summary>
        private void CopyConfigToInterMap()
        {
            foreach (IInterMap map in GetAllMaps())
            {
                map.OptimizedMapCentering = AppConfig.Default.OptimizedMapCentering;
                map.OptimizedMapCenteringMargin = OptimizedMapCenteringMargin;
            }
        }

        /// <summary>
        /// The map whose control sits on the last active form. Otherwise the first map in the
        /// dictionary is used, or null when the dictionary is empty.
        /// </summary>
        private IInterMap ActiveMap
        {
            get
            {
                var activeMap = _maps.Values.FirstOrDefault(x => x.MapControl.FindForm() == LastActiveMapForm);

                return activeMap ?? _maps.Values.FirstOrDefault();
            }
        }
    }
}
