/*
 * Keeps the ordered list of route stops for the object selected in the objects form, shows each
 * valid stop as a green pushpin on the map, and asks Google directions for a route through the
 * stops, which it then draws as a polyline. A single shared instance is reached through Instance.
 * The list box in RouteStopsControl displays the stops, and its selection decides which stop is
 * Current and editable. Adding, removing or resetting stops registers or disposes a
 * property-changed subscription per stop and renumbers all stops; any property change on a stop
 * rebuilds its pushpin. Nearly every public action ends with InvalidateProperties, so bound UI and
 * the four commands re-evaluate their state.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using Jalterex.Gps;
using Jalterex.Logging;
using Jalterex.Mapping;
using Jalterex.Mapping.GoogleMaps;
using tavl.Mapping;
using tavl.Properties;
using tavl.UserControls;
using tavl.Warnings;

namespace tavl.Routing {
  public sealed class RouteManager : INotifyPropertyChanged {
    static readonly ILog Log = LogManager.GetLogger(typeof(RouteManager));
    /// <summary>
    /// Created lazily by Instance.
    /// </summary>
    static RouteManager _instance = null;

    readonly RouteStopsCollection _routeStops = new RouteStopsCollection();
    /// <summary>
    /// Pushpin currently shown on the map for each stop, looked up by RemovePushpin and HasPushpin.
    /// </summary>
    readonly Dictionary<RouteStop, Pushpin> _routeStopPushpinMap = new Dictionary<RouteStop, Pushpin>();
    /// <summary>
    /// Map-side id returned by AddPushpinAsync; the map only clears a pushpin by this id.
    /// </summary>
    readonly Dictionary<Pushpin, int> _pushpinIdsMap = new Dictionary<Pushpin, int>();
    /// <summary>
    /// Rebuilt from the list box's visual tree after every collection change, so it only holds
    /// controls that exist at that moment.
    /// </summary>
    readonly Dictionary<RouteStop, RouteStopUserControl> _routeStopUserControlMap = new Dictionary<RouteStop, RouteStopUserControl>();
    /// <summary>
    /// Subscriptions per stop, disposed when the stop leaves the collection or on a reset.
    /// </summary>
    readonly Dictionary<RouteStop, List<IDisposable>> _routeStopEventHandlers = new Dictionary<RouteStop, List<IDisposable>>();
    readonly DelegateCommand _saveRouteCommand;
    readonly DelegateCommand _searchRouteCommand;
    readonly DelegateCommand _addStopCommand;
    readonly DelegateCommand _createGeoTunnelCommand;
    RouteStopsControl _routeStopsControl;
    bool _isDraging;
    /// <summary>
    /// -1 means no object selected; HasObject requires a value above zero.
    /// </summary>
    int _objectId = -1;
    Route _route;
    Polyline _routePolyline;
    /// <summary>
    /// -1 means no polyline is drawn; ClearPolyline and OnSelectedObjectChanged rely on this
    /// marker.
    /// </summary>
    int _routePolylineId = -1;

    public RouteManager() {
      // Each command's can-execute lambda is only re-read when InvalidateProperties raises
      // CanExecuteChanged.
      _addStopCommand = DelegateCommand.Create(Add, () => CanAdd);
      _saveRouteCommand = DelegateCommand.Create(SaveRoute, () => CanSaveRoute);
      _searchRouteCommand = DelegateCommand.Create(SearchRoute, () => CanSearchRoute);
      _createGeoTunnelCommand = DelegateCommand.Create(CreateGeoTunnel, () => CanCreateGeoTunnel);

      // The handler is attached before the two blank stops are added, so they get subscriptions
      // and indices like any later stop.
      _routeStops.CollectionChanged += OnRouteStopsCollectionChanged;
      _routeStops.Add(new RouteStop());
      _routeStops.Add(new RouteStop());

      // Loads stops for whatever object is already selected; this clears the two blank stops added
      // above.
      OnSelectedObjectChanged(MainForm.Instance.ObjectsForm.SelectedObjectId);

      // Rapid selection changes are throttled to one per half second, mapped to the selected id,
      // deduplicated, and handled on MainForm's thread, so the stop list is rebuilt once per
      // settled selection.
      Observable
        .FromEventPattern<EventArgs>(MainForm.Instance.ObjectsForm, "SelectedObjectChanged")
        .Throttle(TimeSpan.FromSeconds(0.5))
        .Select(x => MainForm.Instance.ObjectsForm.SelectedObjectId)
        .DistinctUntilChanged()
        .ObserveOn(MainForm.Instance)
        .SubscribeOn(MainForm.Instance)
        .Subscribe(OnSelectedObjectChanged);

      // When the route dock panel turns hidden, all route pushpins are removed; repeated events
      // with the same visibility are ignored.
      Observable
        .FromEventPattern<VisibilityChangedEventArgs>(MainForm.Instance.RouteDockPanel, "VisibilityChanged")
        .Select(x => x.EventArgs)
        .DistinctUntilChanged(x => x.Visibility)
        .Where(x => x.Visibility == DockVisibility.Hidden)
        .Subscribe(x => {
          ClearPushpins();
        });
    }

    public ICommand SaveRouteCommand {
      get { return _saveRouteCommand; }
    }

    public ICommand SearchRouteCommand {
      get { return _searchRouteCommand; }
    }

    public ICommand AddStopCommand {
      get { return _addStopCommand; }
    }

    public ICommand CreateGeoTunnelCommand {
      get { return _createGeoTunnelCommand; }
    }

    public static RouteManager Instance {
      get {
        // The unlocked check avoids taking the lock once the instance exists; the check inside the
        // lock stops two threads from each creating one.
        if (_instance != null) {
          return _instance;
        }

        lock (typeof(RouteManager)) {
          return _instance ?? (_instance = new RouteManager());
        }
      }
    }

    public RouteStopsControl RouteStopsControl {
      get { return _routeStopsControl; }
      // A non-null control gets the stop collection as its item source, and its selection events
      // drive Current and the editable flags.
      set {
        _routeStopsControl = value;

        if (value != null) {
          _routeStopsControl.RouteStopsListBox.ItemsSource = _routeStops;
          _routeStopsControl.RouteStopsListBox.SelectionChanged += OnSelectionChanged;
          _routeStopsControl.RouteStopsListBox.Items.CurrentChanging += OnCurrentChanging;
          _routeStopsControl.RouteStopsListBox.Items.CurrentChanged += OnCurrentChanged;
        }
      }
    }

    ListBox ListBox {
      get { return _routeStopsControl != null ? _routeStopsControl.RouteStopsListBox : null; }
    }

    public void ShowRouteControl() {
      MainForm.Instance.RouteDockPanel.ShowDockPanelLast();
    }

    void OnCurrentChanging(object sender, CurrentChangingEventArgs e) {
    }

    /// <summary>
    /// Only the stop that is Current is editable; every other stop has CanEdit set to false.
    /// </summary>
    void OnCurrentChanged(object sender, EventArgs e) {
      foreach (var stop in _routeStops) {
        if (stop == Current) {
          stop.CanEdit = true;
        }
        else {
          stop.CanEdit = false;
        }
      }
    }

    public bool HasObject {
      get { return ObjectId > 0; }
    }

    public int ObjectId {
      get { return _objectId; }
    }

    /// <summary>
    /// Reads the last known position from the objects form's dataset: the object row is found by
    /// primary key in the Object table, then the first Message row with a matching ObjectId is
    /// used, with Y as latitude and X as longitude. It returns null if the form, dataset, object
    /// row or message row is missing.
    /// </summary>
    public static IGpsLocation GetObjectLocation(int objectId) {
      var objectsForm = MainForm.Instance.ObjectsForm;

      if (objectsForm == null) {
        return null;
      }

      var data = objectsForm.LastObjectMessages;

      if (data == null) {
        return null;
      }

      var objectRow = data.Tables["Object"].Rows.Find(objectId);

      if (objectRow == null) {
        return null;
      }

      var msg = data.Tables["Message"].Rows
        .OfType<DataRow>()
        .FirstOrDefault(x => Equals(objectId, x["ObjectId"]));

      if (msg == null) {
        return null;
      }

      var speed = Convert.ToInt32(msg["VectorSpeed"]);

      // A speed at or above UnknownSpeed is treated as having no usable position.
      if (speed >= ObjectMessages.UnknownSpeed) {
        return null;
      }

      var lat = Convert.ToDouble(msg["Y"]);
      var lon = Convert.ToDouble(msg["X"]);

      return new GpsLocation(lat, lon);
    }

    /// <summary>
    /// Clearing the collection raises a Reset, which removes every pushpin and subscription. For a
    /// real object the list then starts with two stops: the last known location, or a blank stop if
    /// there is none, followed by a blank stop. For -1 the list stays empty. Any drawn route is
    /// dropped as well.
    /// </summary>
    void OnSelectedObjectChanged(int objectId) {
      _objectId = objectId;

      RouteStops.Clear();

      if (HasRoute) {
        MapsManager.Default.ClearPolyline(_routePolylineId);

        _route = null;
        _routePolyline = null;
        _routePolylineId = -1;
      }

      if (objectId != -1) {
        var location = GetObjectLocation(objectId);

        if (location != null) {
          RouteStops.Add(new RouteStop(-1, Resources.LastObjectLocation, location.Lat, location.Long));
        }
        else {
          RouteStops.Add(new RouteStop());
        }

        RouteStops.Add(new RouteStop());
      }

      InvalidateProperties();
    }

    /// <summary>
    /// A map click while editing moves the Current stop to the clicked point, or appends a new
    /// unnamed stop if nothing is selected, and then places its pushpin.
    /// </summary>
    async void OnMapClickInEditMode(MapClickEventArgs e) {
      var stop = Current;

      if (stop != null) {
        stop.Set(e.Latitude, e.Longitude);
      }
      else {
        stop = new RouteStop(-1, null, e.Latitude, e.Longitude);
        _routeStops.Add(stop);
      }

      await AddPushpin(stop);

      InvalidateProperties();
    }

    public bool CanDoDragDrop {
      // Dragging is allowed only with a selected stop and when no drag is already in progress.
      get { return CanEdit && !_isDraging; }
    }

    public void BeginDrag() {
      if (CanDoDragDrop) {
        _isDraging = true;
      }

      InvalidateProperties();
    }

    public void EndDrag() {
      if (_isDraging) {
        _isDraging = false;
      }

      InvalidateProperties();
    }

    public IList<RouteStop> RouteStops {
      get { return _routeStops; }
    }

    public RouteStop Current {
      get { return ListBox != null ? ListBox.SelectedItem as RouteStop : null; }
      set {
        if (ListBox != null) {
          ListBox.SelectedItem = value;
        }
      }
    }

    public bool HasErrors {
      get { return Current != null && Current.HasErrors; }
    }

    public bool CanAdd {
      get { return HasObject; }
    }

    public bool CanRemove {
      // Keeps at least two stops; with exactly two, Remove blanks the stop's name instead of
      // deleting it.
      get { return Current != null && _routeStops.Count > 2; }
    }

    public bool CanEdit {
      get { return Current != null; }
    }

    public bool CanClear {
      get { return false; }
    }

    public void Add() {
      if (CanAdd) {
        var routeStop = new RouteStop();

        _routeStops.Add(routeStop);
        Current = routeStop;
      }

      InvalidateProperties();
    }

    /// <summary>
    /// The backward scan finds the start of the run of trailing stops whose Name is empty, and the
    /// new stop replaces the first of them. For names ["A", "", ""], index goes 2 then 1 and stops
    /// at "A", so slot 1 is replaced. If the last stop has a name, the new stop is appended. A null
    /// name counts as non-empty and ends the scan.
    /// </summary>
    public void Add(RouteStop routeStop) {
      if (CanAdd) {
        var index = -1;

        for (var i = _routeStops.Count - 1; i >= 0; i--) {
          if (_routeStops[i].Name != "") {
            break;
          }

          index = i;
        }

        if (index > -1) {
          _routeStops[index] = routeStop;
        }
        else {
          _routeStops.Add(routeStop);
        }

        Current = routeStop;
      }

      InvalidateProperties();
    }

    public void Remove() {
      Remove(Current);
    }

    public void Remove(RouteStop stop) {
      // The gate checks Current and the stop count, not the stop passed in.
      if (CanRemove) {
        _routeStops.Remove(stop);
      }
      else if (stop != null) {
        stop.Name = string.Empty;
      }

      InvalidateProperties();
    }

    public void Clear() {
      if (CanClear) {
        _routeStops.Clear();
      }

      InvalidateProperties();
    }

    public int IndexOf(RouteStop routeStop) {
      if (routeStop == null) {
        return -1;
      }

      return _routeStops.IndexOf(routeStop);
    }

    /// <summary>
    /// Remove disposes the pushpins and subscriptions of the removed stops; Reset clears everything
    /// and re-subscribes whatever stops remain; Add subscribes the new stops. Other actions such as
    /// Move fall through to renumbering only.
    /// </summary>
    async void OnRouteStopsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
      switch (e.Action) {
        case NotifyCollectionChangedAction.Remove:

          foreach (RouteStop stop in e.OldItems) {
            await RemovePushpin(stop);
            RemoveHandlers(stop);
          }

          break;

        case NotifyCollectionChangedAction.Reset:

          await ClearPushpins();
          ClearHandlers();

          foreach (var stop in _routeStops) {
            RegisterHandlers(stop);
          }

          break;

        case NotifyCollectionChangedAction.Add:

          foreach (RouteStop stop in e.NewItems) {
            RegisterHandlers(stop);
          }

          break;
      }

      // Indices are 1-based; AddPushpin uses the index as the pushpin title, so stop 1 is the
      // first in the list.
      var index = 0;

      foreach (var stop in _routeStops) {
        stop.Index = ++index;

        if (stop.HasErrors) {
          continue;
        }

        _routeStopPushpinMap.ContainsKey(stop);
      }

      RebuildControlMap();
    }

    void RegisterHandlers(RouteStop stop) {
      // register property changed handler

      var stopPropertyChanged = Observable
        .FromEventPattern<PropertyChangedEventArgs>(stop, "PropertyChanged")
        .SubscribeOnDispatcher()
        .Subscribe(x => {
          OnRouteStopChanged(stop, x.EventArgs);
        });

      RegisterHandler(stop, stopPropertyChanged);
    }

    void RegisterHandler(RouteStop stop, IDisposable disposable) {
      List<IDisposable> list;

      if (!_routeStopEventHandlers.TryGetValue(stop, out list)) {
        list = new List<IDisposable>();
        _routeStopEventHandlers[stop] = list;
      }

      list.Add(disposable);
    }

    void RemoveHandlers(RouteStop stop) {
      List<IDisposable> list;

      if (_routeStopEventHandlers.TryGetValue(stop, out list)) {
        foreach (var item in list) {
          item.Dispose();
        }
      }

      _routeStopEventHandlers.Remove(stop);
    }

    void ClearHandlers() {
      var stopHandlers = _routeStopEventHandlers.SelectMany(x => x.Value).ToArray();

      foreach (var item in stopHandlers) {
        item.Dispose();
      }

      _routeStopEventHandlers.Clear();
    }

    async void OnRouteStopChanged(RouteStop stop, PropertyChangedEventArgs e) {
      // The old pushpin is always removed first; a new one is added only when the stop has no
      // errors, so an invalid stop has no pushpin.
      await RemovePushpin(stop);

      if (!stop.HasErrors) {
        await AddPushpin(stop);
      }

      InvalidateProperties();
    }

    void RebuildControlMap() {
      if (ListBox == null) {
        return;
      }

      // Only stop controls already present in the visual tree are found.
      var controls = ListBox.FindVisualChildren<RouteStopUserControl>();

      _routeStopUserControlMap.Clear();

      foreach (var control in controls) {
        _routeStopUserControlMap.Add(control.RouteStop, control);
      }
    }

    public void Zoom(RouteStop stop) {
      if (stop != null && !stop.HasErrors) {
        var lat = stop.Latitude;
        var lon = stop.Longitude;

        // Zooms the map to the stop at zoom level 1; stops with errors are ignored.
        MapsManager.Default.ZoomTo(new GpsLocation(lat, lon), 1);
      }

      InvalidateProperties();
    }

    public bool CanMoveUp {
      get {
        if (Current == null) {
          return false;
        }

        var index = _routeStops.IndexOf(Current);

        // For a stop in the list only index > 0 matters, because the upper bound always holds.
        return index > 0 && index <= _routeStops.Count - 1;
      }
    }

    public bool CanMoveDown {
      get {
        if (Current == null) {
          return false;
        }

        var index = _routeStops.IndexOf(Current);

        return index >= 0 && index < _routeStops.Count - 1;
      }
    }

    public void MoveUp() {
      if (CanMoveUp) {
        var index = _routeStops.IndexOf(Current);
        _routeStops.Move(index, index - 1);
      }

      InvalidateProperties();
    }

    public void MoveDown() {
      if (CanMoveDown) {
        var index = _routeStops.IndexOf(Current);
        _routeStops.Move(index, index + 1);
      }

      InvalidateProperties();
    }

    public void MoveToTop() {
      if (CanMoveUp) {
        var index = _routeStops.IndexOf(Current);
        _routeStops.Move(index, 0);
      }

      InvalidateProperties();
    }

    public void MoveToBottom() {
      if (CanMoveDown) {
        var index = _routeStops.IndexOf(Current);
        _routeStops.Move(index, _routeStops.Count - 1);
      }

      InvalidateProperties();
    }

    /// <summary>
    /// A stop already in the list moves to dest's slot, or to the last slot if dest is not in the
    /// list. A new stop is inserted at dest, or before the current last stop: with three stops and
    /// no dest it goes in at index 2, so the final stop stays last. This method raises no property
    /// notifications.
    /// </summary>
    public void MoveInFront(RouteStop source, RouteStop dest) {
      var sourceIndex = IndexOf(source);
      var destIndex = IndexOf(dest);

      if (sourceIndex != -1) {
        if (destIndex == -1) {
          _routeStops.Move(sourceIndex, _routeStops.Count - 1);
        }
        else {
          _routeStops.Move(sourceIndex, destIndex);
        }
      }
      else {
        if (destIndex == -1) {
          _routeStops.Insert(_routeStops.Count - 1, source);
        }
        else {
          _routeStops.Insert(destIndex, source);
        }
      }
    }

    void OnSelectionChanged(object sender, System.Windows.RoutedEventArgs e) {
      InvalidateProperties();
    }

    public bool HasPushpin(RouteStop routeStop) {
      return _routeStopPushpinMap.ContainsKey(routeStop);
    }

    public async Task AddPushpin(RouteStop routeStop) {
      // Removing first keeps each stop at one pushpin; both maps are filled only after the map
      // returns an id.
      await RemovePushpin(routeStop);

      var pushpin = new Pushpin();

      pushpin.Location = new GpsLocation(routeStop.Latitude, routeStop.Longitude);
      pushpin.Title = routeStop.Index.ToString();
      pushpin.Details = string.Format("Latitude: {0}\nLongitude: {1}", routeStop.Latitude, routeStop.Longitude);
      pushpin.Symbol = Symbol.Green;
      pushpin.Size = SymbolSize.Small;
      // Addresses are shown only when both the general map setting and the stop-specific setting
      // are on.
      pushpin.ShowAddress = AppConfig.Default.ShowAddressOnMap && AppConfig.Default.ShowAddressOnMapForStops;

      var id = await MapsManager.Default.AddPushpinAsync(pushpin, false);

      _routeStopPushpinMap[routeStop] = pushpin;
      _pushpinIdsMap[pushpin] = id;
    }

    public async Task RemovePushpin(RouteStop routeStop) {
      Pushpin pushpin;
      int id;

      // A pushpin is cleared only when it appears in both maps, because the map needs its id.
      if (_routeStopPushpinMap.TryGetValue(routeStop, out pushpin) &&
          _pushpinIdsMap.TryGetValue(pushpin, out id)) {
        await MapsManager.Default.ClearPushpin(id);

        _pushpinIdsMap.Remove(pushpin);
        pushpin = null;
      }
    }

    public async Task ClearPushpins() {
      // All known ids are cleared in one map call, and then both maps are emptied.
      await MapsManager.Default.ClearPushpins(_pushpinIdsMap.Values.ToList());

      _pushpinIdsMap.Clear();
      _routeStopPushpinMap.Clear();
    }

    public Route Route {
      get { return _route; }
    }

    public bool HasRoute {
      get { return Route != null; }
    }

    public bool CanSearchRoute {
      get {
        // True for an empty list too, since All holds on no elements.
        return RouteStops.All(x => !x.HasErrors);
      }
    }

    public bool CanSaveRoute {
      get { return HasRoute; }
    }

    public static Polyline CreatePolyline(Route route) {
      return CreatePolyline(route, AppConfig.Default.RouteLineColor, AppConfig.Default.RouteLineWidth);
    }

    /// <summary>
    /// Builds the map polyline from a copy of the route's points; a null route throws
    /// ArgumentNullException.
    /// </summary>
    public static Polyline CreatePolyline(Route route, System.Drawing.Color color, int width) {
      if (route == null) {
        throw new ArgumentNullException("route");
      }

      var polyline = route.Polyline.ToList();
      var item = new Polyline(polyline, color, width);

      return item;
    }

    /// <summary>
    /// Runs synchronously: any earlier polyline is cleared, the operation description names the
    /// first and last stops, stops with errors are skipped, and only the first returned route is
    /// used. A failed call is logged and reported the same way as an empty result.
    /// </summary>
    public void SearchRoute() {
      ClearPolyline();

      if (RouteStops.Count == 0) {
        InvalidateProperties();
        return;
      }

      var first = RouteStops.First();
      var last = RouteStops.Last();

      Operations.SearchingRoute.Start(null,
        string.Format(Resources.SearchingRouteOperationDescription,
          first.Name,
          last.Name));

      Route[] routes = null;

      try {
        var directions = RouteStops
          .Where(x => !x.HasErrors)
          .Select(x => new GpsLocation(x.Latitude, x.Longitude))
          .OfType<IGpsLocation>()
          .ToArray();

        routes = GoogleDirections.Instance.GetDirections(directions, null);
      }
      catch (Exception e) {
        if (Log.IsErrorEnabled) {
          Log.ErrorFormat("SearchRoute(): {0}", e);
        }
      }
      finally {
        Operations.SearchingRoute.Stop();
      }

      if (routes == null || routes.Length == 0) {
        XtraMessageBox.Show(MainForm.Instance, Resources.UnableCalculateRoute, Resources.SearchingRouteOperationTitle);
        _route = null;
        InvalidateProperties();
        return;
      }

      _route = routes.FirstOrDefault();

      // A route whose Distance is 5000000 or more is rejected with a message and not drawn, and
      // _route is reset so the save and geotunnel commands stay disabled.
      if (_route.Distance < 5000000) {
        Operations.DrawingRoute.Start();
        _routePolyline = CreatePolyline(_route);
        _routePolylineId = MapsManager.Default.DrawPolyline(_routePolyline, true);
        Operations.DrawingRoute.Stop();
      }
      else {
        XtraMessageBox.Show(Resources.SearchingRouteTooLong, Resources.SearchingRouteOperationTitle);
        _route = null;
        InvalidateProperties();
        return;
      }

      InvalidateProperties();
    }

    void ClearPolyline() {
      if (_routePolylineId != -1) {
        MapsManager.Default.ClearPolyline(_routePolylineId);
        _routePolylineId = -1;
        _routePolyline = null;
      }
    }

    public void SaveRoute() {
      XtraMessageBox.Show(MainForm.Instance, Resources.SavingRoute);
    }

    public bool CanCreateGeoTunnel {
      get { return HasRoute; }
    }

    public void CreateGeoTunnel() {
      if (HasRoute) {
        var form = new ZoneExplorer();
        form.Show(MainForm.Instance);
        // Pumps pending messages so the explorer form can show before its data source is assigned
        // and the geotunnel is built from the route's points.
        System.Windows.Forms.Application.DoEvents();

        form.DataSource = new ZoneDataSource();
        form.AddNewGeoTunnel(Route.Polyline);
      }

      InvalidateProperties();
    }

    #region INotifyPropertyChanged implementation

    public event PropertyChangedEventHandler PropertyChanged;

    void RaisePropertyChanged(string propertyName) {
      var handler = PropertyChanged;

      if (handler != null) {
        handler(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// Raises PropertyChanged for every property that TypeDescriptor reports on this object, and
    /// then tells each command to re-query its can-execute state.
    /// </summary>
    void InvalidateProperties() {
      foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(this)) {
        RaisePropertyChanged(prop.Name);
      }

      _saveRouteCommand.RaiseCanExecuteChanged();
      _searchRouteCommand.RaiseCanExecuteChanged();
      _addStopCommand.RaiseCanExecuteChanged();
      _createGeoTunnelCommand.RaiseCanExecuteChanged();
    }

    #endregion
  }
}
