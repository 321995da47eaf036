/*
 * Keeps a user's saved map locations as tiles and offers an address search next to them. Saved
 * locations are loaded from the service as rows of one table, sorted by ordinal into tiles capped
 * at twenty, and written back by position when a throttled stream of add, rename and panel-hide
 * events fires. Searches run off the UI thread, and their results are marshalled back: one hit
 * goes straight to the map, several fill a list to pick from. The last hit shown on the map is
 * kept so that a pushpin click can offer to save it. Each tile carries its AddressLocation in Tag,
 * and that Tag is what gets saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout.Utils;
using JetBrains.Annotations;
using tavl.Controls;
using tavl.Extensions;
using tavl.Mapping;
using tavl.Properties;
using tavl.Routing;
using Jalterex.Gps;
using Jalterex.Mapping;
using Jalterex.Nominatim.Geocoding;

namespace tavl.UserControls
{
  public partial class LookUpAddressForm : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// The table is both read on load and written back on save, so its name must match the one the
    /// service returns and accepts.
    /// </summary>
    private const String TableName = "LOGINLOCATIONS";

    /// <summary>
    /// Counted across every tile group, not just the default one. The limit also applies while
    /// loading, so rows beyond it stay out of the tiles and are then deleted on the next save.
    /// </summary>
    private const int LocationsLimit = 20;

    /// <summary>
    /// Stored in each TileItem's Tag. Saving reads every field back from there, so edits must
    /// update this object and not only the tile text.
    /// </summary>
    [Serializable]
    public sealed class AddressLocation
    {
      public String Name { [UsedImplicitly] get; set; }

      public String Address { [UsedImplicitly] get; set; }

      public double Longitude { [UsedImplicitly] get; set; }

      public double Latitude { [UsedImplicitly] get; set; }
    }

    /// <summary>
    /// Parent dock panel.
    /// </summary>
    private DockPanel _dockPanel;

    /// <summary>
    /// A value of -1 means there is no pushpin to clear. RemovePreviousPushpin tests for it.
    /// </summary>
    private int _previousPushpinId;

    /// <summary>
    /// The last place shown by a search, read when the add-to-my-locations pushpin is pressed. It
    /// is set after the map update and cleared along with the pushpin.
    /// </summary>
    private Place _previousPlace;

    /// <summary>
    /// The tile last clicked, right-clicked or double-clicked. A rename confirmed later is applied
    /// to this tile.
    /// </summary>
    private TileItem _selected;

    /// <summary>
    /// Kept from the load so that saving can change existing rows in place and send only what
    /// differs. While it is null, saving does nothing.
    /// </summary>
    private DataSet _locationsDataSet;

    public LookUpAddressForm()
    {
      InitializeComponent();

      _previousPushpinId = -1;

      placesListBoxControl.DisplayMember = "DisplayName";

      // Runs after the designer's Load handler, because InitializeComponent registered that one
      // first.
      Load += (_, __) => LoadLocationsFromService();

      MapsManager.Default.AddToMyLocationPushPinMouseDown += OnAddToMyLocationPushPinMouseDownEvent;

      MainForm.Instance.SaveMyLocationEvent += MainForm_SaveMyLocationEvent;
    }

    // Save locations from Map Controls Panels
    private void MainForm_SaveMyLocationEvent(object sender, LocationEventArgs e)
    {
      // This builds a three-line name: the place name, then the longitude label and value, then
      // the latitude label and value, each value rounded to five decimals (for example, 12.3456789
      // becomes 12.34568).
      var name = String.Format("{0}{4}{1}: {2}{4}{3}: {5}", e.Location, Resources.Longitude, Math.Round(e.GpsLocation.Long, 5), Resources.Latitude,
                               Environment.NewLine, Math.Round(e.GpsLocation.Lat, 5));
      var location = new AddressLocation { Name = name, Address = e.Location, Longitude = e.GpsLocation.Long, Latitude = e.GpsLocation.Lat };
      AddLocation(location);
    }

    public void AddToMyLocations(Jalterex.Gps.IGpsLocation location)
    {
      // Converts the GPS position to a map point, which the overload below uses to place the
      // add-location control.
      var point = MapsManager.Default.GpsToPoint(location, null);
      AddToMyLocations(location, point);
    }

    // Save locations from Map drop points
    public void AddToMyLocations(Jalterex.Gps.IGpsLocation location, Point point)
    {
      MainForm.Instance.ShowAddMyLocationControl(point, String.Empty, location);
    }

    private void AddLocation(AddressLocation location)
    {
      // Items in every group count towards the limit, so the check also holds if groups other than
      // the default one exist.
      var count = locationsTileControl.Groups.OfType<TileGroup>().Sum(x => x.Items.Count);

      if (count >= LocationsLimit)
      {
        XtraMessageBox.Show(String.Format(Resources.FindAddressTooManyLocationsPrompt, LocationsLimit));
        return;
      }

      // The location object goes into Tag so that the click handlers and SaveLocationsToService
      // can read it back.
      var item = new TileItem { Text = location.Name, Tag = location, ItemSize = TileItemSize.Large };

      defaultLocationsTileGroup.Items.Add(item);

      item.ItemClick += OnTileItemClick;
      item.RightItemClick += OnTileItemRightClick;
      item.ItemDoubleClick += OnTileItemDoubleClick;
    }

    private void ShowLocationOnMap(AddressLocation location)
    {
      // Names built from map events span several lines, so line breaks are turned into commas for
      // a single-line map title.
      var title = location.Name.Replace(Environment.NewLine, ", ");
      MapsManager.Default.ShowAddress(location.Latitude, location.Longitude, title, Resources.MyPlace, false);
    }

    private async Task ShowPlaceOnMap(Place place)
    {
      // Clearing first also resets _previousPlace, so the new place has to be recorded after this
      // call and not before.
      await RemovePreviousPushpin();

      var address = place.Address.ToLongString(", ");

      MapsManager.Default.ShowAddress(place.Latitude, place.Longitude, address, null, true);
      _previousPlace = place;
    }

    private void OnAddToMyLocationPushPinMouseDownEvent(object sender, AddPushpinToMyLocationEventArgs e)
    {
      // Only acts after ShowPlaceOnMap has recorded a search hit.
      if (_previousPlace == null)
        return;

      Point point = e.Point;
      // With no point given, the control is placed at the centre of the main form in screen
      // coordinates. For a form at (100, 50) sized 800 by 600, that is (500, 350).
      if (e.Point.IsEmpty)
      {
        int x, y;
        x = MainForm.Instance.Location.X + MainForm.Instance.Width / 2;
        y = MainForm.Instance.Location.Y + MainForm.Instance.Height / 2;
        point = new Point(x, y);
      }

      MainForm.Instance.ShowAddMyLocationControl(point, _previousPlace.DisplayName, _previousPlace.Latitude, _previousPlace.Longitude);
    }

    private async Task RemovePreviousPushpin()
    {
      if (_previousPushpinId != -1)
      {
        await MapsManager.Default.ClearPushpin(_previousPushpinId);

        _previousPushpinId = -1;
        _previousPlace = null;
      }
    }

    private void ClearLocationsTiles()
    {
      // The array is built before the loop so that Groups is not changed while it is being
      // enumerated. The default group is kept and only emptied.
      var groups = locationsTileControl.Groups.OfType<TileGroup>().Where(x => x != defaultLocationsTileGroup).ToArray();

      foreach (var @group in groups)
      {
        @group.Items.Clear();
        locationsTileControl.Groups.Remove(@group);
      }

      defaultLocationsTileGroup.Items.Clear();
    }

    private void LoadLocationsFromService()
    {
      // Disable visual update for better performance
      locationsTileControl.BeginUpdate();

      // Clear tiles for new ones that will be read from service
      ClearLocationsTiles();

      // Load location from Service
      int clientId = SessionData.ClientContext.User.Id;
      try
      {
        // If this throws, the field keeps its previous value, which is null on the first load. The
        // tiles are then rebuilt from that older data, or left empty.
        _locationsDataSet = SessionData.Service.GetLoginLocations(clientId);
      }
      catch (Exception)
      {
        XtraMessageBox.Show(this, Resources.ServerError, Resources.ServerError, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      // Create tiles from data, set information from data recieved from server
      if (_locationsDataSet != null && _locationsDataSet.Tables.Contains(TableName))
      {
        var table = _locationsDataSet.Tables[TableName];
        // Each row needs non-null Ordinal, Latitude and Longitude values for Field<T> to read
        // them. Sorting by Ordinal restores the order in which the tiles were saved.
        var locations =
          table.Rows.OfType<DataRow>()
               .Select(x =>
                       new KeyValuePair<int, AddressLocation>(x.Field<int>("Ordinal"),
                                                              new AddressLocation
                                                              {
                                                                Name = x.Field<String>("Title"),
                                                                Address = x.Field<String>("Address"),
                                                                Latitude = x.Field<Double>("Latitude"),
                                                                Longitude = x.Field<Double>("Longitude")
                                                              })).OrderBy(x => x.Key)
               .Select(x => x.Value).ToArray();

        foreach (var location in locations)
          AddLocation(location);
      }

      // This is paired with BeginUpdate above, so the tiles repaint once after all of them have
      // been added.
      locationsTileControl.EndUpdate();
    }

    /// <summary>
    /// Save changed locations to service.
    /// </summary>
    private void SaveLocationsToService()
    {
      // Tile order sets each row's position. Tiles without an AddressLocation in Tag are skipped.
      var locations = locationsTileControl.Groups.OfType<TileGroup>()
                                          .SelectMany(x => x.Items.OfType<TileItem>())
                                          .Select(x => x.Tag as AddressLocation).Where(x => x != null).ToArray();

      if (_locationsDataSet == null || !_locationsDataSet.Tables.Contains(TableName))
        return;

      var table = _locationsDataSet.Tables[TableName];

      // Tile i maps to row i. With 6 tiles and 5 rows, rows 0 to 4 are overwritten and a new row
      // is added with Ordinal 5. With 3 tiles, rows 0 to 2 are overwritten and rows 3 and 4 are
      // deleted by the loop below.
      for (int i = 0; i < locations.Length; ++i)
      {
        var location = locations[i];
        DataRow row;

        if (i < table.Rows.Count)
        {
          row = table.Rows[i];
        }
        else
        {
          row = table.NewRow();
          row["LoginId"] = SessionData.ClientContext.User.Id;
          row["Ordinal"] = i;
          table.Rows.Add(row);
        }
        // Assigning only when the value differs leaves unchanged rows unmodified, so HasChanges
        // can stay false and the service call is skipped.
        if (!Equals(row["Title"], location.Name))
        {
          // A null name or address is stored as an empty string.
          row["Title"] = location.Name ?? String.Empty;
        }

        if (!Equals(row["Address"], location.Address))
        {
          row["Address"] = location.Address ?? String.Empty;
        }

        if (!Equals(row["Latitude"], location.Latitude))
        {
          row["Latitude"] = location.Latitude;
        }

        if (!Equals(row["Longitude"], location.Longitude))
        {
          row["Longitude"] = location.Longitude;
        }
      }

      for (int i = locations.Length; i < table.Rows.Count; ++i)
      {
        table.Rows[i].Delete();
      }

      if (!_locationsDataSet.HasChanges())
        return;

      try
      {
        SessionData.Service.UpdateLoginLocations(_locationsDataSet);
        // Accepting here makes the next save compare against what the service now holds.
        _locationsDataSet.AcceptChanges();
      }
      catch (Exception x)
      {
        // Reverting to the last accepted state keeps the dataset matching the server, so the next
        // save works out its changes again from there.
        _locationsDataSet.RejectChanges();
        Program.LogAndShowExeption(x);
      }
    }

    private static Place[] LookUpAddress(string query)
    {
      // This call blocks until the search returns and asks for at most 25 results in the current
      // culture, so it must not run on the UI thread.
      return Nominatim.Default.Search(query, false, true, 25, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Runs on a worker thread queued by OnSearchButtonClick. Every control update is marshalled to
    /// the UI thread, and each path ends in OnEndLookUpAddress so that the search button is enabled
    /// again.
    /// </summary>
    private async void LookUpAddressAsync(String query)
    {
      await this.OnUiThread(OnBeginLookUpAddress);

      try
      {
        Operations.SearchingAddress.Start(null, String.Format(Resources.SearchingFor, query));

        var places = LookUpAddress(query);
        // A null result means the provider failed, as opposed to an empty array, which means no
        // matches.
        if (places == null)
        {
          this.InvokeAsync(() => MainForm.Instance.ShowAlert(Resources.AddressSearchFailed, Resources.AddressSearchProviderError, null, 10000));
          Operations.SearchingAddress.Stop();
          await this.OnUiThread(OnEndLookUpAddress);
          return;
        }

        Operations.SearchingAddress.Stop();

        await this.OnUiThread(() => OnLookUpAddressDone(places));
      }

      catch (Exception ex)
      {
        // Stop is called on every path so the searching operation never stays running.
        Operations.SearchingAddress.Stop();

        this.Invoke(() => OnLookUpAddressFailed(ex));
      }

      await this.OnUiThread(OnEndLookUpAddress);
    }

    private void OnBeginLookUpAddress()
    {
      // The button stays disabled until OnEndLookUpAddress, which blocks overlapping searches.
      searchButton.Enabled = false;
      placesListBoxControl.DataSource = null;
      placesListLayoutControlItem.Visibility = LayoutVisibility.Never;
      placesListBoxControl.Hide();
    }

    private void OnEndLookUpAddress()
    {
      searchButton.Enabled = true;

      // The list is focused only in the case with several results, because that is the only case
      // that fills and shows it.
      if (placesListBoxControl.DataSource != null && placesListBoxControl.Visible)
      {
        placesListBoxControl.Focus();
      }
    }

    private async Task OnLookUpAddressDone(IList<Place> places)
    {
      // With one hit, there is nothing to choose from, so the map is shown right away. With
      // several, picking a list item shows it through OnPlacesListBoxControlSelectedIndexChanged.
      switch (places.Count)
      {
        case 0:
          XtraMessageBox.Show(Resources.FindAddressNoResults, Resources.FindAddress);
          break;

        case 1:
          await ShowPlaceOnMap(places[0]);
          break;

        default:
          placesListBoxControl.DataSource = places;
          placesListLayoutControlItem.Visibility = LayoutVisibility.OnlyInRuntime;
          placesListBoxControl.Show();
          break;
      }
    }

    private void OnLookUpAddressFailed(Exception ex)
    {
      XtraMessageBox.Show(String.Format("Looking up address failed: {0}", ex.Message), "Error", MessageBoxButtons.OK,
                          MessageBoxIcon.Error);
    }

    #region Events

    private void OnLookUpAddressFormLoad(object sender, EventArgs e)
    {
      MainForm.Instance.AddMyLocationSaveClick += OnAddMyLocationSaveClick;
      MainForm.Instance.RenameMyPlace += OnRenameMyPlaceClick;

      // The form must be hosted in a DockPanel, because the result is used without a null check.
      _dockPanel = this.FindParent<DockPanel>();
      _dockPanel.VisibilityChanged += OnVisibilityChanged;

      var AddMyLocationObs = Observable.FromEventPattern<EventArgs>(MainForm.Instance, "AddMyLocationSaveClick").Select(x => x.EventArgs);
      var RenameMyPlaceObs = Observable.FromEventPattern<EventArgs>(MainForm.Instance, "RenameMyPlace").Select(x => x.EventArgs);

      // Only a change of visibility to Hidden triggers a save. A repeated report of the same
      // visibility is ignored.
      var dockPanelObs = Observable.FromEventPattern<VisibilityChangedEventArgs>(_dockPanel, "VisibilityChanged")
                                   .Select(x => x.EventArgs)
                                   .DistinctUntilChanged(x => x.Visibility)
                                   .Where(x => x.Visibility == DockVisibility.Hidden)
                                   .Select(x => (EventArgs)x);

      var observables = Observable.Merge(Observable.Merge(AddMyLocationObs, RenameMyPlaceObs), dockPanelObs);
      // Because of the throttle, the save runs only after one second with no further add, rename
      // or hide event. A burst of events leads to one save, which runs on the form's UI thread.
      // Deleting a tile does not trigger a save on its own.
      observables.Throttle(TimeSpan.FromSeconds(1)).ObserveOn(this).Subscribe(x => SaveLocationsToService());
    }

    /// <summary>
    /// Clears the search pushpin when the panel is hidden. The throttled save in the load handler
    /// reacts to the same event separately.
    /// </summary>
    private async void OnVisibilityChanged(object sender, VisibilityChangedEventArgs e)
    {
      // Hide pushpin when dock panel hides
      if (e.Visibility == DockVisibility.Hidden)
      {
        await RemovePreviousPushpin();
      }
    }

    private void OnAddMyLocationSaveClick(object sender, EventArgs e)
    {
      // Only a save from the add-location control adds a tile, but the results list is hidden in
      // every case.
      var control = sender as AddMyLocationControl;

      if (control != null)
      {
        AddLocation(control.Place);
        MainForm.Instance.HideAddMyLocationControl();
      }

      placesListLayoutControlItem.Visibility = LayoutVisibility.Never;
      placesListBoxControl.Hide();
    }

    private void OnRenameMyPlaceClick(object sender, EventArgs e)
    {
      var control = sender as RenameLocationControl;

      // The rename applies to whichever tile was selected last. Without a selection, only the
      // control is hidden.
      var item = _selected;
      if (control != null && item != null)
      {
        item.Text = control.Title;

        var location = item.Tag as AddressLocation;
        if (location != null)
        {
          // The Tag is updated as well as the tile text, because saving reads the name from the
          // Tag.
          location.Name = control.Title;
        }
      }

      MainForm.Instance.HideRenameMyPlace();
    }

    private void OnSearchButtonClick(object sender, EventArgs e)
    {
      // Called here on the UI thread so the button is disabled at once. The worker calls it again,
      // which has the same effect.
      OnBeginLookUpAddress();

      Utilities.QueueWorkItem(() => LookUpAddressAsync(queryTextEdit.Text));
    }

    private async void OnPlacesListBoxControlSelectedIndexChanged(object sender, EventArgs e)
    {
      var item = placesListBoxControl.SelectedItem as Place;
      if (item != null)
      {
        await ShowPlaceOnMap(item);
      }
    }

    private void SelectItem(TileItem item)
    {
      this._selected = item;
    }

    private void OnTileItemClick(object sender, TileItemEventArgs e)
    {
      if (e.Item != null)
        SelectItem(e.Item);
    }

    private void OnTileItemRightClick(object o, TileItemEventArgs e)
    {
      if (e.Item != null)
      {
        SelectItem(e.Item);

        // Each menu action receives this tile. The menu opens at the mouse position converted to
        // the form's client coordinates.
        e.Item.Popup()
          .Add(Resources.FindAddressAppendToRoute, AppendToRoute)
          .Add(Resources.FindAddressRename, Rename)
          .Add(Resources.FindAddressDelete, DeleteTileItem)
          .Show(new SkinMenuManager(UserLookAndFeel.Default), this, PointToClient(MousePosition));
      }
    }

    private void OnTileItemDoubleClick(object o, TileItemEventArgs e)
    {
      if (e.Item != null)
      {
        SelectItem(e.Item);

        var location = e.Item.Tag as AddressLocation;
        if (location != null)
          ShowLocationOnMap(location);
      }
    }

    private void AppendToRoute(TileItem tileItem)
    {
      var location = tileItem.Tag as AddressLocation;
      if (location != null)
      {
        // A stop id of -1 is passed for a location that comes from a saved place. The route
        // control is shown before the stop is added.
        var stop = new RouteStop(-1, location.Name, location.Latitude, location.Longitude);
        RouteManager.Instance.ShowRouteControl();
        RouteManager.Instance.Add(stop);
      }
    }

    private void Rename(TileItem tileItem)
    {
      var location = tileItem.Tag as AddressLocation;
      if (location != null)
      {
        var gpsLocation = new GpsLocation(location.Latitude, location.Longitude);
        // Zooms the map to the place, then opens the rename control. The new title is applied in
        // OnRenameMyPlaceClick to the selected tile.
        MapsManager.Default.ZoomTo(gpsLocation, 1);
        MainForm.Instance.ShowRenameMyPlace(Point.Empty, location.Name);
      }
    }

    private void DeleteTileItem(TileItem tileItem)
    {
      TileGroup group = tileItem.Group;
      tileItem.RightItemClick -= OnTileItemRightClick;
      tileItem.ItemDoubleClick -= OnTileItemDoubleClick;
      // The removal reaches the service only with the next save, which runs after a later add,
      // rename or panel hide.
      group.Items.Remove(tileItem);
    }

    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
      // MainForm outlives this form, so the handler is detached to keep the event from reaching a
      // closed form.
      MainForm.Instance.AddMyLocationSaveClick -= OnAddMyLocationSaveClick;
    }

    #endregion
  }
}
