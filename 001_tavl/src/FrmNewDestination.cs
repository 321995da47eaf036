  /*
   * Lets the user pick a geozone and send it as a new destination for one tracked object through
   * the shared web service. The constructor binds the zone list and preselects the first zone.
   * Each change of selection works out a reference point for the zone from its shape and shows the
   * object's distance to it. Save counts the object's existing destinations: below the cap it
   * sends an asynchronous add request tagged with a UserState and closes when the matching
   * completion arrives; at the cap it opens FrmDestinationListFull instead. The completion handler
   * is subscribed on Load and removed on FormClosed.
   */
  using System;
  using System.Collections;
  using System.Data;
  using System.Globalization;
  using System.Windows.Forms;
  using Jalterex.Gps;
  using tavl.WebRef;
  using Telleza.Common;
  using Telleza.Common.Track;
  using telleza;

  namespace tavl
  {
      public partial class FrmNewDestination : DevExpress.XtraEditors.XtraForm
      {
          /// <summary>
          /// buttonSave_Click sends an add request only while the object's existing destination
          /// count is below this; otherwise it opens FrmDestinationListFull.
          /// </summary>
          private const int MaxDestinationsPerObject = 5;
          private readonly DataSet _objectDataSet;
          private readonly DataSet _zoneDataSet;
          /// <summary>
          /// Tag of the in-flight add request, or null when none. It is set after sending and
          /// cleared by the completion handler or by Cancel.
          /// </summary>
          private UserState _pendingOperationUserState;
          private readonly int _clientId;
          private readonly int _objectId;

          public FrmNewDestination(int objectId, DataSet objectDataSet, DataSet zoneDataSet)
          {
              InitializeComponent();
              _objectId = objectId;
              _objectDataSet = objectDataSet;
              _zoneDataSet = zoneDataSet;
              _clientId = TrackData.ClientId;
              // SetZones must run after the fields are assigned. It wires the selection handler
              // before it sets the first zone, and that handler reads _zoneDataSet and _objectId.
              SetZones();
          }

          private void FrmNewDestination_Load(object sender, EventArgs e)
          {
              SessionData.Service.AddGarminDestinationCompleted += Service_AddGarminDestinationCompleted;
              // Save stays disabled when there are no zones, because buttonSave_Click casts
              // EditValue to int and needs a selected zone. This overrides the enabling done by
              // SetZones.
              saveButton.Enabled = ((IList)geozoneLookUpEdit.Properties.DataSource).Count > 0;
          }

          private void SetBusyStatus(bool busy)
          {
              // Save and the zone picker are locked together while a request is pending; Cancel
              // stays enabled so the request can still be cancelled.
              saveButton.Enabled = !busy;
              geozoneLookUpEdit.Enabled = !busy;
              Cursor = busy ? Cursors.AppStarting : Cursors.Default;
          }

          private void Service_AddGarminDestinationCompleted(object sender, AddGarminDestinationCompletedEventArgs e)
          {
              // The completed event reaches every subscriber of the shared service. Only a
              // matching UserState is this dialog's pending operation; any other is left alone.
              if (!Equals(_pendingOperationUserState, e.UserState))
                  return;
              _pendingOperationUserState = null;
              SetBusyStatus(false);
              // This balances the AddAsyncOperation made when the request was sent.
              MainForm.Instance.RemoveAsyncOperation(e.UserState);

              // The error is rethrown only after the busy state and the main form's registration
              // have been cleared, so the dialog stays open and usable.
              if (e.Error != null)
                  throw e.Error;

              // A cancelled request is only logged and the dialog is left open. Cancel itself
              // already closes the form.
              if (e.Cancelled)
              {
                  if (MainForm.Log.IsDebugEnabled)
                      MainForm.Log.Debug("Webservice request cancelled by user.");
                  return;
              }

              DialogResult = DialogResult.OK;
              Close();
          }

          private void SetZones()
          {
              var bindingSource = new BindingSource(_zoneDataSet, "ZONE");

              geozoneLookUpEdit.Properties.DataSource = bindingSource;
              geozoneLookUpEdit.Properties.DisplayMember = "Name";
              geozoneLookUpEdit.Properties.ValueMember = "ZoneId";
              geozoneLookUpEdit.EditValueChanged += new EventHandler(lookUpEditGeozone_EditValueChanged);

              // Preselects the first zone's ZoneId; an empty table leaves EditValue unset.
              if (bindingSource.Count > 0)
                  geozoneLookUpEdit.EditValue = ((DataRowView) bindingSource[0])["ZoneId"];

              SetBusyStatus(false);
          }

          private void lookUpEditGeozone_EditValueChanged(object sender, EventArgs e)
          {
              DataRowView geozoneDataRow = GetSelectedZoneDataRowView();
              CalculateDistance(geozoneDataRow);
              // The comment is overwritten with the zone name on every selection change,
              // discarding any text the user typed earlier.
              commentMemoEdit.Text = geozoneDataRow["Name"].ToString();
          }

          /// <summary>
          /// Returns early, leaving the object and distance boxes as they were, when the zone type
          /// yields no point, the object is missing from the main objects list, or the object has
          /// no X or Y.
          /// </summary>
          private void CalculateDistance(DataRowView zoneDataRowView)
          {
              IGpsLocation zoneLocation = CalculateCentroid(zoneDataRowView);
              if (zoneLocation == null)
                  return;

              BindingSource bindingSourceObjects = MainForm.Instance.ObjectsForm.ObjectsBindingSource;
              // Works on a copy, so the Sort set below changes the copy's DefaultView and not the
              // view of the table shown by the objects form.
              DataTable dataTableObjects = ((DataTable)bindingSourceObjects.DataSource).Copy();
              DataView dataViewObjects = dataTableObjects.DefaultView;
              dataViewObjects.Sort = "objectId ASC";
              // FindRows matches against the Sort column, so the sort must be set first.
              DataRowView[] objectDataRows = dataViewObjects.FindRows(_objectId);
              if (objectDataRows.Length == 0)
                  return;

              objectTextEdit.Text = objectDataRows[0]["Number"].ToString();

              if (objectDataRows[0]["Y"] == DBNull.Value || objectDataRows[0]["X"] == DBNull.Value)
                  return;

              // GpsLocation takes Y before X, the same order used by every zone-point method.
              IGpsLocation objectLocation = new GpsLocation((double)objectDataRows[0]["Y"], (double)objectDataRows[0]["X"]);
              // The distance is rounded to three decimals in km before unit conversion; e.g.
              // 12.34567 km becomes 12.346 km and is then converted and shown with three decimals.
              double distanceInKm = Math.Round(GpsUtil.Distance(objectLocation, zoneLocation), 3);
              double units = AppConfig.CurrentDisplayUnitsConverter.DisplayUnitsFromKm(distanceInKm);
              string unitsLabel = AppConfig.CurrentDisplayUnitsConverter.DistanceUnits;
              distanceTextEdit.Text = string.Format(CultureInfo.CurrentCulture, "{0:0.000} {1}", units, unitsLabel);
          }

          private DataRowView GetSelectedZoneDataRowView()
          {
              DataTable dataTableZones = _zoneDataSet.Tables["ZONE"];
              DataView dataViewZones = dataTableZones.DefaultView;
              dataViewZones.Sort = "ZoneId ASC";
              DataRowView[] zoneDataRows = dataViewZones.FindRows(geozoneLookUpEdit.EditValue);
              return (zoneDataRows.Length == 0) ? null : zoneDataRows[0];
          }

          public IGpsLocation CalculateCentroid(DataRowView row)
          {
              // Type is parsed from its string form. A value matching no case returns null, which
              // makes CalculateDistance skip the distance.
              var zoneType = (GeofencingZoneType)int.Parse(row["Type"].ToString());
              switch (zoneType)
              {
                  case GeofencingZoneType.Circle:
                      // Each helper looks the zone up again by EditValue instead of using the row
                      // passed in here.
                      return CalculaCircleCentroid();
                  case GeofencingZoneType.Square:
                      return CalculateSquarecentroid();
                  case GeofencingZoneType.Polygon:
                      return CalculatePolygonCentroid();
                  case GeofencingZoneType.Road:
                      return GetRoadEndPoint();
                  default:
                      return null;
              }
          }

          // circle zone
          public IGpsLocation CalculaCircleCentroid()
          {
              DataTable dataTableZones = _zoneDataSet.Tables["CircleZone"];
              DataView dataViewZones = dataTableZones.DefaultView;
              dataViewZones.Sort = "ZoneId ASC";
              DataRowView[] zoneDataRows = dataViewZones.FindRows(geozoneLookUpEdit.EditValue);
              return new GpsLocation((double)zoneDataRows[0]["CentreY"], (double)zoneDataRows[0]["CentreX"]);
          }

          // square zone
          public IGpsLocation CalculateSquarecentroid()
          {
              DataTable dataTableZones = _zoneDataSet.Tables["SquareZone"];
              DataView dataViewZones = dataTableZones.DefaultView;
              dataViewZones.Sort = "ZoneId ASC";
              DataRowView[] zoneDataRows = dataViewZones.FindRows(geozoneLookUpEdit.EditValue);
              // The expression equals the midpoint of the two corners; e.g. LeftTopX 10 and
              // RightBottomX 14 give 14 - (14 - 10) / 2 = 12. Y is handled the same way.
              double Xcentre = (double)zoneDataRows[0]["RightBottomX"]
                            - ((double)zoneDataRows[0]["RightBottomX"] - (double)zoneDataRows[0]["LeftTopX"]) / 2;
              double Ycentre = (double)zoneDataRows[0]["RightBottomY"]
                            - ((double)zoneDataRows[0]["RightBottomY"] - (double)zoneDataRows[0]["LeftTopY"]) / 2;
              return new GpsLocation(Ycentre, Xcentre);
          }

          // road zone
          public IGpsLocation GetRoadEndPoint()
          {
              // Selects this zone's road points sorted by Order and returns the last one, the
              // point with the highest Order. EditValue is formatted with the invariant culture so
              // that the filter expression parses.
              DataRow[] roahRowsArr = _zoneDataSet.Tables["RoadZone"].Select(
                      string.Format(CultureInfo.InvariantCulture, "ZoneId = {0}", geozoneLookUpEdit.EditValue), "Order");
              int endPointIndex = roahRowsArr.Length - 1;
              return new GpsLocation((double)roahRowsArr[endPointIndex]["Y"],
                  (double)roahRowsArr[endPointIndex]["X"]);
          }

          // polygon zone
          public IGpsLocation CalculatePolygonCentroid()
          {
              DataTable dataTableZones = _zoneDataSet.Tables["PolygonZone"];
              DataView dataViewZones = dataTableZones.DefaultView;
              dataViewZones.Sort = "ZoneId ASC";
              DataRowView[] zoneDataRows = dataViewZones.FindRows(geozoneLookUpEdit.EditValue);
              // Calculate the centroid of polygon
              // (as an arithmetic mean of the polygon vertices):
              double xc = 0, yc = 0;
              // For example, vertices (0,0), (4,0) and (4,2) sum to X 8 and Y 2, giving (8/3,
              // 2/3).
              foreach (DataRowView zoneDataRow in zoneDataRows)
              {
                  xc += (double)zoneDataRow["X"];
                  yc += (double)zoneDataRow["Y"];
              }
              return new GpsLocation(yc / zoneDataRows.Length, xc / zoneDataRows.Length);
          }

          private void FrmNewDestination_FormClosed(object sender, FormClosedEventArgs e)
          {
              // The service object is shared, so without this the closed dialog would keep
              // receiving completion events.
              SessionData.Service.AddGarminDestinationCompleted -= Service_AddGarminDestinationCompleted;
          }

          private void buttonSave_Click(object sender, EventArgs e)
          {
              DataView destinationlistView = GetObjectDestinationListView();
              // Only the object's first destination list is used; the id is null when the object
              // has none.
              int? destinationListId = (destinationlistView.Count <= 0) ? null : (int?)destinationlistView[0]["DestinationListId"];
              DataView destinationsView = GetDestinationsView(destinationlistView);
              // The new destination's priority is the existing count plus one; e.g. two existing
              // destinations give priority 3. A full list of five goes to FrmDestinationListFull.
              int priority = (destinationsView != null) ? destinationsView.Count : 0;
              int zoneId = (int)geozoneLookUpEdit.EditValue;
              if (priority < MaxDestinationsPerObject)
              {
                  priority++;

                  SetBusyStatus(true);
                  var userState = new UserState();
                  // The same UserState is registered with the main form and kept here. The
                  // completion handler and Cancel both use it to remove that registration.
                  SessionData.Service.AddGarminDestinationAsync(_clientId, destinationListId, _objectId, zoneId, priority, commentMemoEdit.Text, userState);
                  MainForm.Instance.AddAsyncOperation(userState);
                  _pendingOperationUserState = userState;
                  return;
              }

              // The list is full, so the existing destinations, the chosen zone and the comment
              // are passed on. This dialog closes with OK whatever that dialog returns.
              var frmDestinationlistFull = new FrmDestinationListFull(destinationsView, zoneId, commentMemoEdit.Text);
              frmDestinationlistFull.ShowDialog(this);
              DialogResult = DialogResult.OK;
              Close();
          }

          private static DataView GetDestinationsView(DataView destinationlistView)
          {
              DataView destinationsView = null;
              if (destinationlistView.Count > 0)
                  destinationsView = destinationlistView[0].CreateChildView("DestinationList_Destination");

              return destinationsView;
          }

          private DataView GetObjectDestinationListView()
          {
              DataTable dataTableObjects = _objectDataSet.Tables["OBJECT"];
              DataView dataViewObjects = dataTableObjects.DefaultView;
              dataViewObjects.Sort = "ObjectId ASC";
              // The object must have a row in the OBJECT table; if FindRows returns nothing, the
              // [0] index throws.
              DataRowView objectDataRow = dataViewObjects.FindRows(_objectId)[0];
              DataView destinationlistView = objectDataRow.CreateChildView("Object_DestinationList");
              return destinationlistView;
          }

          private void buttonCancel_Click(object sender, EventArgs e)
          {
              // Clearing the tag means a late completion event for the cancelled request no longer
              // matches and is ignored by the handler.
              if (_pendingOperationUserState != null)
              {
                  SessionData.Service.CancelAsync(_pendingOperationUserState);
                  MainForm.Instance.RemoveAsyncOperation(_pendingOperationUserState);
                  _pendingOperationUserState = null;
              }
              Close();
          }
      }
  }
