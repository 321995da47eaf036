/*
 * Keeps a client's geofencing zones in a DataSet fetched from the web service and draws them on
 * the map through MapsManager. Zone rows live in the Zone table, shape data in SquareZone,
 * CircleZone, PolygonZone and RoadZone, and numeric settings in ZoneParameter. ApplyRelations must
 * run on each newly set data set so that Rows.Find and GetChildRows work. Four dictionaries map a
 * zone id to the map object id returned when the zone was drawn, and draws, clears and id changes
 * update them so old drawings can be removed. Zones may be loaded without coordinates, in which
 * case a zone's shape rows are downloaded just before it is drawn.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.DataExplorer;
using tavl.Mapping;
using Jalterex.Gps;
using Jalterex.IO;
using Jalterex.Logging;
using Jalterex.Mapping;
using Jalterex.Mapping.Shapes;
using RectangleShape = Jalterex.Mapping.Shapes.Rectangle;
using Circle = Jalterex.Mapping.Shapes.Circle;
using Polygon = Jalterex.Mapping.Shapes.Polygon;
using Road = Jalterex.Mapping.Shapes.Road;
using tavl.Properties;

namespace tavl.Warnings
{
    /// <summary>
    /// Data source for the "Zone" table family; besides reading and writing through the service it
    /// tracks which zones are currently drawn on the map.
    /// </summary>
    public class ZoneDataSource : DataSourceBase
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof (ZoneDataSource));
        /// <summary>
        /// Backing field for Instance, created on first access.
        /// </summary>
        private static ZoneDataSource _instance;
        /// <summary>
        /// Pairs each zone type's short code with its localized display text, in the order
        /// rectangle, circle, polygon, road.
        /// </summary>
        private readonly List<KeyValuePair<short, string>> _geofencingZoneTypeDictionary;
        /// <summary>
        /// Each of these four dictionaries maps a zone id to the map object id returned by the
        /// matching MapsManager draw call; that id is what the clear calls take.
        /// </summary>
        private readonly ConcurrentDictionary<int, int> _circles = new ConcurrentDictionary<int, int>();
        private readonly ConcurrentDictionary<int, int> _rectangles = new ConcurrentDictionary<int, int>();
        private readonly ConcurrentDictionary<int, int> _polygons = new ConcurrentDictionary<int, int>();
        private readonly ConcurrentDictionary<int, int> _roadPolygons = new ConcurrentDictionary<int, int>();

        /// <summary>
        /// Holds the same four dictionary objects, not copies, so Create can remap an id in
        /// whichever one holds it without knowing the zone's type.
        /// </summary>
        private readonly ConcurrentDictionary<int, int>[] _zoneCollections;
        /// <summary>
        /// Starts at int.MinValue so the first PropertiesChanged call reports a change unless the
        /// selected group id is itself int.MinValue.
        /// </summary>
        private int _currentGroupId = int.MinValue;
        /// <summary>
        /// Set by the zone-list callback to force one redraw even when the group has not changed;
        /// PropertiesChanged clears it.
        /// </summary>
        private bool _currentClientChanged;
        /// <summary>
        /// Last non-empty active map name seen by ActiveMapChanged; null until the first check.
        /// </summary>
        private string _activeMap;
        /// <summary>
        /// Lets only one ShowAllZones2 run draw at a time; a concurrent call gives up instead of
        /// waiting.
        /// </summary>
        private static readonly object ShowAllZones2Lock = new object();

        public ZoneDataSource()
            : base("Zone")
        {
            // Built once per instance from localized resources.
            _geofencingZoneTypeDictionary = new List<KeyValuePair<short, string>>
                {
                    new KeyValuePair<short, string>((short) GeofencingZoneType.Rectangle, Resources.ZoneTypeSquare),
                    new KeyValuePair<short, string>((short) GeofencingZoneType.Circle, Resources.ZoneTypeCircle),
                    new KeyValuePair<short, string>((short) GeofencingZoneType.Polygon, Resources.ZoneTypePolygon),
                    new KeyValuePair<short, string>((short) GeofencingZoneType.Road, Resources.ZoneTypeRoad)
                };

            _zoneCollections = new[] { _circles, _rectangles, _polygons, _roadPolygons };
        }

        /// <summary>
        /// Only instances built with addHandler true receive the asynchronous zone-list results;
        /// the parameterless constructor leaves the service events alone.
        /// </summary>
        public ZoneDataSource(bool addHandler)
            : this()
        {
            if (addHandler)
            {
                // Both handlers replace SourceDataSet with the received zones, so every instance
                // subscribed this way reacts to any completed request.
                SessionData.Service.GetClientGeofencingZonesCompleted += ws_GetClientZonesCompleted;
                SessionData.Service.GetClientGeofencingZonesWithoutCoordinatesCompleted += ws_GetClientZonesWithoutCoordinatesCompleted;
            }
        }

        public static ZoneDataSource Instance
        {
            // Lazily creates the shared instance with the service handlers attached.
            get { return _instance ?? (_instance = new ZoneDataSource(true)); }
        }

        public List<KeyValuePair<short, string>> GeofencingZoneTypeDictionary
        {
            get { return _geofencingZoneTypeDictionary; }
        }

        /// <summary>
        /// Replaces the source data set with the single zone the service returns, coordinates
        /// included, before the base class processes the id.
        /// </summary>
        public override void ReadDataById(int id)
        {
            SetSourceDataSet(SessionData.Service.GetGeofencingZone(id));
            base.ReadDataById(id);
        }

        /// <summary>
        /// Starts a request for all zones with coordinates for TrackData.ClientId; the result
        /// arrives in ws_GetClientZonesCompleted, which stops the operation, removes the UserState
        /// from MainForm and resets the online status.
        /// </summary>
        public void ReadDataByClientAsync(int clientId)
        {
            Operations.ReceivingZoneData.Start();
            MainForm.Instance.SetOnlineStatus(true);
            var userState = new UserState("GetGeozonesAsynch", TrackData.ClientId);
            SessionData.Service.GetClientGeofencingZonesAsync(TrackData.ClientId, userState);
            MainForm.Instance.AddAsyncOperation(userState);
        }

        /// <summary>
        /// Requests the zone list without shape coordinates; each zone's coordinates are then
        /// fetched on demand by ReadAndMergeCoordinatesById.
        /// </summary>
        public void ReadDataByClientWithoutCoordinatesAsync(int clientId)
        {
            // With GeofencingAlwaysShow every zone is drawn right after loading, so the full
            // request with coordinates is made instead.
            if (AppConfig.Default.GeofencingAlwaysShow)
            {
                ReadDataByClientAsync(clientId);
                return;
            }
            Operations.ReceivingZoneData.Start();
            MainForm.Instance.SetOnlineStatus(true);
            var userState = new UserState("GetGeozonesAsync", TrackData.ClientId);
            SessionData.Service.GetClientGeofencingZonesWithoutCoordinatesAsync(TrackData.ClientId, userState);
            MainForm.Instance.AddAsyncOperation(userState);
        }

        /// <summary>
        /// The base overload loads zones without coordinates.
        /// </summary>
        public override void ReadDataByClient(int clientId)
        {
            ReadDataByClient(clientId, false);
        }

        public void ReadDataByClient(int clientId, bool includeCoordinates)
        {
            // The chosen service call decides whether shape tables arrive filled or are left to be
            // downloaded per zone.
            SetSourceDataSet(includeCoordinates ? SessionData.Service.GetClientGeofencingZones(clientId) : SessionData.Service.GetClientGeofencingZonesWithoutCoordinates(clientId));
            base.ReadDataByClient(clientId);
        }

        /// <summary>
        /// Saves a new zone through the service and brings the local data set in line with what the
        /// server stored, including a server-assigned id that may differ from the local one.
        /// </summary>
        public override int Create(DataSet dataSet)
        {
            // The local id comes from the first Zone row of the submitted set and is used to find
            // this zone's existing local rows.
            int sourceZoneId = (int)dataSet.Tables["Zone"].Rows[0]["ZoneId"];
            int resultZoneId = SessionData.Service.CreateGeofencingZone(dataSet);
            // Re-reads the saved zone so the local copy reflects the server's values.
            DataSet zoneSet = SessionData.Service.GetGeofencingZone(resultZoneId);
            // Old polygon vertices are removed before the merge; vertex readers skip rows marked
            // Deleted, so only the merged vertices are used afterwards.
            DataRow[] rows = SourceDataSet.Tables["PolygonZone"].Select(string.Format(CultureInfo.InvariantCulture, "ZoneId = {0}", sourceZoneId));
            foreach (DataRow row in rows)
            {
                row.Delete();
            }
            // ZoneParameter rows are captured before the merge but deleted after it; the array
            // holds only the row objects present before the merge.
            rows = SourceDataSet.Tables["ZoneParameter"].Select(string.Format(CultureInfo.InvariantCulture, "ZoneId = {0}", sourceZoneId));
            SourceDataSet.Merge(zoneSet, false);
            foreach (DataRow row in rows)
            {
                row.Delete();
            }
            // When the server assigned a new id, local references to the old id are moved. For
            // example a zone created locally as 12 and stored as 57 loses its Zone row 12, its
            // road vertices are relabeled 57, and a drawing recorded under 12 is recorded under 57
            // with the same map object id.
            if (sourceZoneId != resultZoneId)
            {
                SourceDataSet.Tables["Zone"].Rows.Find(sourceZoneId).Delete();
                rows = SourceDataSet.Tables["RoadZone"].Select(string.Format(CultureInfo.InvariantCulture, "ZoneId = {0}", sourceZoneId));
                foreach (DataRow row in rows)
                {
                    row["ZoneId"] = resultZoneId;
                }
                // A zone is drawn as at most one type at a time, but checking all four
                // dictionaries avoids looking up its type.
                foreach (ConcurrentDictionary<int, int> zoneCollection in ZoneCollections)
                {
                    int objectId;
                    if (zoneCollection.TryGetValue(sourceZoneId, out objectId))
                    {
                        zoneCollection.TryRemove(sourceZoneId, out objectId);
                        zoneCollection[resultZoneId] = objectId;
                    }
                }
            }
            return resultZoneId;
        }

        private IEnumerable<ConcurrentDictionary<int, int>> ZoneCollections
        {
            get { return _zoneCollections; }
        }

        /// <summary>
        /// Same flow as Create but the id is unchanged: the zone is saved first, then re-read and
        /// merged over the local rows.
        /// </summary>
        public override void Update(DataSet dataSet)
        {
            SessionData.Service.UpdateGeofencingZone(dataSet);
            int sourceZoneId = (int)dataSet.Tables["Zone"].Rows[0]["ZoneId"];
            DataSet zoneSet = SessionData.Service.GetGeofencingZone(sourceZoneId);
            DataRow[] rows = SourceDataSet.Tables["PolygonZone"].Select(string.Format(CultureInfo.InvariantCulture, "ZoneId = {0}", sourceZoneId));
            foreach (DataRow row in rows)
            {
                row.Delete();
            }
            rows = SourceDataSet.Tables["ZoneParameter"].Select(string.Format(CultureInfo.InvariantCulture, "ZoneId = {0}", sourceZoneId));
            SourceDataSet.Merge(zoneSet, false);
            foreach (DataRow row in rows)
            {
                row.Delete();
            }
        }

        /// <summary>
        /// Deletes the zone on the server and removes any drawing of it; with GeofencingAlwaysShow
        /// the whole zone list is reloaded asynchronously.
        /// </summary>
        public override void Delete(DataRow row)
        {
            int zoneId = (int) row["ZoneId"];
            SessionData.Service.DeleteGeofencingZone(zoneId);
            ClearZone(zoneId);
            if (AppConfig.Default.GeofencingAlwaysShow)
            {
                ReadDataByClientAsync(TrackData.ClientId);
            }
        }

        /// <summary>
        /// Fills defaults for a new Zone row: the next id from GetNextId, the current client, no
        /// group, a margin of 0.001, rectangle type and enabled.
        /// </summary>
        public override void DefaultValuesNeeded(DataOperationEventArgs e)
        {
            int zoneId = GetNextId(SourceDataSet.Tables["Zone"], "ZoneId");
            e.RowView["ZoneId"] = zoneId;
            e.RowView["ClientId"] = TrackData.ClientId;
            e.RowView["ZoneGroupId"] = DBNull.Value;
            e.RowView["Margin"] = 0.001;
            // The Type column is read back as short by GeofencingZoneTypeFromZoneId, so the
            // default is stored as Int16.
            e.RowView["Type"] = Convert.ToInt16(GeofencingZoneType.Rectangle, CultureInfo.CurrentCulture);
            e.RowView["Enabled"] = true;
            // Commits the new Zone row before the child rows that share its id are added.
            e.RowView.EndEdit();


            // Adds an empty SquareZone and CircleZone row for the new id unless one already
            // exists, so both shape kinds have a row to edit; these empty rows also make
            // CheckCoordinatesDownloaded return true for the zone.
            if (SourceDataSet.Tables["SquareZone"].Select("ZoneId=" + zoneId).Length == 0)
            {
                DataRow newRow = SourceDataSet.Tables["SquareZone"].NewRow();
                newRow["ZoneId"] = zoneId;
                SourceDataSet.Tables["SquareZone"].Rows.Add(newRow);
            }
            if (SourceDataSet.Tables["CircleZone"].Select("ZoneId=" + zoneId).Length == 0)
            {
                DataRow newRow = SourceDataSet.Tables["CircleZone"].NewRow();
                newRow["ZoneId"] = zoneId;
                SourceDataSet.Tables["CircleZone"].Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Downloads a zone's shape coordinates only if no shape table has a row for it yet; just
        /// the four shape tables are merged, so Zone and ZoneParameter rows are not refreshed here.
        /// </summary>
        public void ReadAndMergeCoordinatesById(int id)
        {
            if (!CheckCoordinatesDownloaded(id))
            {
                DataSet set = SessionData.Service.GetGeofencingZone(id);
                SourceDataSet.Tables["SquareZone"].Merge(set.Tables["SquareZone"]);
                SourceDataSet.Tables["CircleZone"].Merge(set.Tables["CircleZone"]);
                SourceDataSet.Tables["PolygonZone"].Merge(set.Tables["PolygonZone"]);
                SourceDataSet.Tables["RoadZone"].Merge(set.Tables["RoadZone"]);
            }
        }

        /// <summary>
        /// True when any of the four shape tables has a row for the zone, even a row whose
        /// coordinates are null.
        /// </summary>
        public bool CheckCoordinatesDownloaded(int zoneId)
        {
            if (SourceDataSet.Tables["SquareZone"].Select("ZoneID = " + zoneId).Length > 0 ||
                SourceDataSet.Tables["CircleZone"].Select("ZoneID = " + zoneId).Length > 0 ||
                SourceDataSet.Tables["PolygonZone"].Select("ZoneID = " + zoneId).Length > 0 ||
                SourceDataSet.Tables["RoadZone"].Select("ZoneID = " + zoneId).Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Draws one zone with the given line color, replacing any earlier drawing of the same
        /// type; restricted zones and zones with incomplete shape data are not drawn.
        /// </summary>
        public void ShowOnMap(int zoneId, bool zoom, Color lineColor)
        {
            // Fetches coordinates first when the zone list was loaded without them.
            ReadAndMergeCoordinatesById(zoneId);

            DataRow row = SourceDataSet.Tables["Zone"].Rows.Find(zoneId);
            if (row != null)
            {
                // A null Restricted value counts as not restricted.
                if (row["Restricted"] == DBNull.Value || !(bool)row["Restricted"])
                {
                    DataRow[] childRows;
                    // Throws ArgumentException if the zone is missing, but the row was already
                    // found above.
                    switch (GeofencingZoneTypeFromZoneId(zoneId))
                    {
                        case GeofencingZoneType.Rectangle:
                            {
                                // Only a drawing of the current type is removed here; drawings of
                                // other types are left to ClearWrongTypeZones.
                                if (_rectangles.ContainsKey(zoneId))
                                {
                                    MapsManager.Default.ClearRectangle(_rectangles[zoneId]);
                                    _rectangles.TryRemove(zoneId, out int temp);
                                }

                                childRows = row.GetChildRows("ZoneSquareZone");
                                // All four corner values must be present; the drawing id is stored
                                // only when a rectangle is actually drawn.
                                if (childRows.Length > 0 && childRows[0]["LeftTopX"] != DBNull.Value &&
                                    childRows[0]["LeftTopY"] != DBNull.Value &&
                                    childRows[0]["RightBottomX"] != DBNull.Value &&
                                    childRows[0]["RightBottomY"] != DBNull.Value)
                                {
                                    _rectangles.TryAdd(zoneId,
                                        MapsManager.Default.DrawRectangle(
                                            (double)childRows[0]["LeftTopX"],
                                            (double)childRows[0]["LeftTopY"],
                                            (double)childRows[0]["RightBottomX"],
                                            (double)childRows[0]["RightBottomY"], zoom, lineColor,
                                            AppConfig.Default.MapZoneFillColor, AppConfig.Default.GeofencingLineWidth,
                                            row["Name"] == DBNull.Value ? null : (string)row["Name"]));
                                }
                            }
                            break;

                        case GeofencingZoneType.Circle:
                            {
                                if (_circles.ContainsKey(zoneId))
                                {
                                    MapsManager.Default.ClearCircle(_circles[zoneId]);
                                    _circles.TryRemove(zoneId, out int temp);
                                }

                                childRows = row.GetChildRows("ZoneCircleZone");
                                // Needs centre and radius; X is longitude and Y latitude, matching
                                // the Circle shape built in GetCircleZoneShape.
                                if (childRows.Length > 0 && childRows[0]["CentreX"] != DBNull.Value &&
                                    childRows[0]["CentreY"] != DBNull.Value &&
                                    childRows[0]["Radius"] != DBNull.Value)
                                {
                                    _circles.TryAdd(zoneId,
                                        MapsManager.Default.DrawCircle((double)childRows[0]["CentreX"],
                                            (double)childRows[0]["CentreY"],
                                            (double)childRows[0]["Radius"], zoom, lineColor,
                                            AppConfig.Default.MapZoneFillColor, AppConfig.Default.GeofencingLineWidth,
                                            row["Name"] == DBNull.Value ? null : (string)row["Name"]));
                                }
                            }
                            break;

                        case GeofencingZoneType.Polygon:
                            {
                                if (_polygons.ContainsKey(zoneId))
                                {
                                    MapsManager.Default.ClearPolygon(_polygons[zoneId]);
                                    _polygons.TryRemove(zoneId, out int temp);
                                }

                                ICollection<IGpsLocation> vertices = VertexCollectionFromPolygonTable(SourceDataSet.Tables["PolygonZone"], zoneId);
                                // Fewer than three vertices cannot enclose an area, so nothing is
                                // drawn.
                                if (vertices.Count > 2)
                                {
                                    _polygons.TryAdd(zoneId,
                                        MapsManager.Default.DrawPolygon(vertices, zoom, lineColor,
                                            AppConfig.Default.MapZoneFillColor, AppConfig.Default.GeofencingLineWidth,
                                            row["Name"] == DBNull.Value ? null : (string)row["Name"]));
                                }
                            }
                            break;

                        case GeofencingZoneType.Road:
                            {
                                if (_roadPolygons.ContainsKey(zoneId))
                                {
                                    MapsManager.Default.ClearRoadPolygon(_roadPolygons[zoneId]);
                                    _roadPolygons.TryRemove(zoneId, out int temp);
                                }

                                ICollection<IGpsLocation> vertices = VertexCollectionFromPolygonTable(SourceDataSet.Tables["RoadZone"], zoneId);
                                // A road needs at least two vertices, and is drawn only when the
                                // data set has a ZoneParameter table.
                                if (vertices.Count > 1)
                                {
                                    if (SourceDataSet.Tables.Contains("ZoneParameter"))
                                    {
                                        Dictionary<ZoneParameterType, float> parameters = GetNumericZoneParameters(SourceDataSet.Tables["ZoneParameter"], zoneId);
                                        // Road width defaults to 100 unless the zone has a
                                        // Crossroad numeric parameter, which then supplies it.
                                        float width = 100;
                                        if (parameters != null && parameters.ContainsKey(ZoneParameterType.Crossroad))
                                        {
                                            width = parameters[ZoneParameterType.Crossroad];
                                        }
                                        _roadPolygons.TryAdd(zoneId, MapsManager.Default.DrawRoadPolygon(vertices, width, zoom, lineColor, AppConfig.Default.MapZoneFillColor, AppConfig.Default.GeofencingLineWidth, (row["Name"] ?? string.Empty).ToString()));
                                    }
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the zone outline as GPS points without drawing anything; unlike ShowOnMap it
        /// neither downloads coordinates nor checks Restricted.
        /// </summary>
        public IEnumerable<IGpsLocation> GetZonePolygonPoints(int zoneId)
        {
            DataRow row = SourceDataSet.Tables["Zone"].Rows.Find(zoneId);
            // Null for an unknown zone, and also for a rectangle or circle whose shape values are
            // incomplete.
            if (row == null)
            {
                return null;
            }

            switch (GeofencingZoneTypeFromZoneId(zoneId))
            {
                case GeofencingZoneType.Rectangle:
                    {
                        DataRow[] childRows = row.GetChildRows("ZoneSquareZone");
                        if (childRows.Length > 0 && childRows[0]["LeftTopX"] != DBNull.Value &&
                            childRows[0]["LeftTopY"] != DBNull.Value &&
                            childRows[0]["RightBottomX"] != DBNull.Value &&
                            childRows[0]["RightBottomY"] != DBNull.Value)
                        {
                            // Corners in order top-left, top-right, bottom-right, bottom-left;
                            // each GpsLocation takes the Y value first, then X.
                            return new IGpsLocation[]
                                   {
                                       new GpsLocation((double) childRows[0]["LeftTopY"], (double) childRows[0]["LeftTopX"]),
                                       new GpsLocation((double) childRows[0]["LeftTopY"], (double) childRows[0]["RightBottomX"]),
                                       new GpsLocation((double) childRows[0]["RightBottomY"], (double) childRows[0]["RightBottomX"]),
                                       new GpsLocation((double) childRows[0]["RightBottomY"], (double) childRows[0]["LeftTopX"])
                                   };
                        }
                    }
                    break;

                case GeofencingZoneType.Circle:
                    {
                        DataRow[] childRows = row.GetChildRows("ZoneCircleZone");
                        if (childRows.Length > 0 && childRows[0]["CentreX"] != DBNull.Value &&
                            childRows[0]["CentreY"] != DBNull.Value &&
                            childRows[0]["Radius"] != DBNull.Value)
                        {
                            // The circle is turned into a polygon around its centre by
                            // GpsUtil.CircleToPolygon.
                            return GpsUtil.CircleToPolygon(new GpsLocation((double)childRows[0]["CentreY"], (double)childRows[0]["CentreX"]),
                                (double)childRows[0]["Radius"], 20d);
                        }
                    }
                    break;

                case GeofencingZoneType.Polygon:
                    // Polygons and roads return their stored vertices in Order sequence, possibly
                    // an empty list, with no minimum count.
                    return VertexCollectionFromPolygonTable(SourceDataSet.Tables["PolygonZone"], zoneId);

                case GeofencingZoneType.Road:
                    return VertexCollectionFromPolygonTable(SourceDataSet.Tables["RoadZone"], zoneId);
            }
            return null;
        }

        /// <summary>
        /// Uses the configured geofencing line color.
        /// </summary>
        public void ShowOnMap(int zoneId, bool zoom)
        {
            ShowOnMap(zoneId, zoom, AppConfig.Default.GeofencingLineColor);
        }

        /// <summary>
        /// Fits the map to the drawn circles, rectangles and polygons; road drawings are not
        /// passed.
        /// </summary>
        public void ZoomToAllZones()
        {
            MapsManager.Default.ZoomToZones(new List<int>(_circles.Values), new List<int>(_rectangles.Values), new List<int>(_polygons.Values));
        }

        /// <summary>
        /// Removes every drawing this source recorded and empties all four dictionaries.
        /// </summary>
        public void ClearAllZones()
        {
            foreach (int circleUid in _circles.Values)
            {
                MapsManager.Default.ClearCircle(circleUid);
            }
            _circles.Clear();

            foreach (int rectUid in _rectangles.Values)
            {
                MapsManager.Default.ClearRectangle(rectUid);
            }
            _rectangles.Clear();

            // Polygon and road ids are copied to a list before the clear calls run.
            var polygonsList = new List<int>(_polygons.Values);
            foreach (int polygon in polygonsList)
            {
                MapsManager.Default.ClearPolygon(polygon);
            }
            _polygons.Clear();

            var roadsList = new List<int>(_roadPolygons.Values);
            foreach (int polygon in roadsList)
            {
                MapsManager.Default.ClearRoadPolygon(polygon);
            }
            _roadPolygons.Clear();
        }

        /// <summary>
        /// Removes any drawing of the zone regardless of type. result is reset to true at each
        /// dictionary that holds the zone, so the return value reflects the last such dictionary's
        /// clear and removal; it is false when none held the zone.
        /// </summary>
        public bool ClearZone(int zoneId)
        {
            bool result = false;
            if (_rectangles.ContainsKey(zoneId))
            {
                result = true;
                // &= does not short-circuit, so TryRemove still runs even when the map clear
                // fails.
                result &= MapsManager.Default.ClearRectangle(_rectangles[zoneId]);
                result &= _rectangles.TryRemove(zoneId, out int temp);
            }
            if (_circles.ContainsKey(zoneId))
            {
                result = true;
                result &= MapsManager.Default.ClearCircle(_circles[zoneId]);
                result &= _circles.TryRemove(zoneId, out int temp);
            }
            if (_polygons.ContainsKey(zoneId))
            {
                result = true;
                result &= MapsManager.Default.ClearPolygon(_polygons[zoneId]);
                result &= _polygons.TryRemove(zoneId, out int temp);
            }
            if (_roadPolygons.ContainsKey(zoneId))
            {
                result = true;
                result &= MapsManager.Default.ClearRoadPolygon(_roadPolygons[zoneId]);
                result &= _roadPolygons.TryRemove(zoneId, out int temp);
            }
            return result;
        }

        /// <summary>
        /// Maps the zone row's Type column to the enum; throws ArgumentException when the id is not
        /// in the Zone table.
        /// </summary>
        public GeofencingZoneType GeofencingZoneTypeFromZoneId(int zoneId)
        {
            DataRow row = SourceDataSet.Tables["Zone"].Rows.Find(zoneId);
            if (row == null)
            {
                throw new ArgumentException(Resources.ZoneWithSpecifiedIdDoesNotExist);
            }
            // Unboxing requires the column value to be a short, which DefaultValuesNeeded ensures
            // for new rows.
            return (GeofencingZoneType) (short) row["Type"];
        }

        /// <summary>
        /// Removes drawings stored under the zone's id in the dictionaries of the other three
        /// types, for example after its type was edited; returns true when nothing needed clearing
        /// and false if any clear or removal failed.
        /// </summary>
        public bool ClearWrongTypeZones(int zoneId)
        {
            bool result = true;
            GeofencingZoneType zoneType = GeofencingZoneTypeFromZoneId(zoneId);
            if (zoneType != GeofencingZoneType.Rectangle && _rectangles.ContainsKey(zoneId))
            {
                bool temp = true;
                temp &= MapsManager.Default.ClearRectangle(_rectangles[zoneId]);
                temp &= _rectangles.TryRemove(zoneId, out int removed);
                result &= temp;
            }
            if (zoneType != GeofencingZoneType.Circle && _circles.ContainsKey(zoneId))
            {
                bool temp = true;
                temp &= MapsManager.Default.ClearCircle(_circles[zoneId]);
                temp &= _circles.TryRemove(zoneId, out int removed);
                result &= temp;
            }
            if (zoneType != GeofencingZoneType.Polygon && _polygons.ContainsKey(zoneId))
            {
                bool temp = true;
                temp &= MapsManager.Default.ClearPolygon(_polygons[zoneId]);
                temp &= _polygons.TryRemove(zoneId, out int removed);
                result &= temp;
            }
            if (zoneType != GeofencingZoneType.Road && _roadPolygons.ContainsKey(zoneId))
            {
                bool temp = true;
                temp &= MapsManager.Default.ClearRoadPolygon(_roadPolygons[zoneId]);
                temp &= _roadPolygons.TryRemove(zoneId, out int removed);
                result &= temp;
            }
            return result;
        }

        /// <summary>
        /// Sets keys and relations on the current data set; it must run again after each
        /// SetSourceDataSet so that Rows.Find and the GetChildRows relation names used above keep
        /// working.
        /// </summary>
        protected override void ApplyRelations()
        {
            // Primary keys make Rows.Find work and let Merge match incoming rows to existing ones
            // instead of appending duplicates.
            SourceDataSet.Tables["Zone"].PrimaryKey = new[] { SourceDataSet.Tables["Zone"].Columns["ZoneId"] };
            SourceDataSet.Tables["ZoneGroup"].PrimaryKey = new[] { SourceDataSet.Tables["ZoneGroup"].Columns["ZoneGroupId"] };
            SourceDataSet.Tables["SquareZone"].PrimaryKey = new[] { SourceDataSet.Tables["SquareZone"].Columns["ZoneId"] };
            SourceDataSet.Tables["CircleZone"].PrimaryKey = new[] { SourceDataSet.Tables["CircleZone"].Columns["ZoneId"] };
            // Vertex columns reject nulls, which VertexCollectionFromPolygonTable relies on when
            // it reads X and Y with Field<double>.
            SourceDataSet.Tables["PolygonZone"].Columns["X"].AllowDBNull = false;
            SourceDataSet.Tables["PolygonZone"].Columns["Y"].AllowDBNull = false;

            SourceDataSet.Tables["RoadZone"].Columns["X"].AllowDBNull = false;
            SourceDataSet.Tables["RoadZone"].Columns["Y"].AllowDBNull = false;

            // The Contains checks let this run repeatedly on the same data set; the last argument
            // false creates no constraints, so shape rows may exist without a matching Zone row.
            if (!SourceDataSet.Relations.Contains("ZoneSquareZone"))
            {
                SourceDataSet.Relations.Add("ZoneSquareZone", SourceDataSet.Tables["Zone"].Columns["ZoneId"], SourceDataSet.Tables["SquareZone"].Columns["ZoneId"], false);
            }

            if (!SourceDataSet.Relations.Contains("ZoneCircleZone"))
            {
                SourceDataSet.Relations.Add("ZoneCircleZone", SourceDataSet.Tables["Zone"].Columns["ZoneId"], SourceDataSet.Tables["CircleZone"].Columns["ZoneId"], false);
            }

            if (!SourceDataSet.Relations.Contains("ZonePolygonZone"))
            {
                SourceDataSet.Relations.Add("ZonePolygonZone", SourceDataSet.Tables["Zone"].Columns["ZoneId"], SourceDataSet.Tables["PolygonZone"].Columns["ZoneId"], false);
            }

            if (!SourceDataSet.Relations.Contains("ZoneRoadZone"))
            {
                SourceDataSet.Relations.Add("ZoneRoadZone", SourceDataSet.Tables["Zone"].Columns["ZoneId"], SourceDataSet.Tables["RoadZone"].Columns["ZoneId"], false);
            }

            if (!SourceDataSet.Relations.Contains("ZoneParameterZone"))
            {
                SourceDataSet.Relations.Add("ZoneParameterZone", SourceDataSet.Tables["Zone"].Columns["ZoneId"], SourceDataSet.Tables["ZoneParameter"].Columns["ZoneId"], false);
            }
        }

        /// <summary>
        /// Collects the zone's non-deleted vertex rows, sorts them by the Order column and returns
        /// them as GPS points (Y first, then X); the list is empty when the zone has no rows.
        /// </summary>
        private static ICollection<IGpsLocation> VertexCollectionFromPolygonTable(DataTable polygonTable, int zoneId)
        {
            // object.Equals compares the boxed ZoneId with the int value, so a ZoneId stored as
            // another numeric type would not match.
            return polygonTable.Rows.OfType<DataRow>().Where(
                x => x.RowState != DataRowState.Deleted && object.Equals(x["ZoneId"], zoneId)).Select(x => new { Order = x.Field<int>("Order"), X = x.Field<double>("X"), Y = x.Field<double>("Y") }).OrderBy(x => x.Order).Select(x => new GpsLocation(x.Y, x.X)).OfType<IGpsLocation>().ToList();
        }

        /// <summary>
        /// Reads the zone's ZoneParameter rows into a type-to-value map; returns null when the zone
        /// has none, and ToDictionary throws if a parameter type appears twice.
        /// </summary>
        private static Dictionary<ZoneParameterType, float> GetNumericZoneParameters(DataTable table, int zoneId)
        {
            // A DataView shows only current rows by default, so parameter rows deleted in Create
            // or Update are excluded.
            var dw = new DataView(table)
                    {RowFilter = string.Format(CultureInfo.InvariantCulture, "ZoneId = {0}", zoneId)};
            if (dw.Count > 0) return dw.Cast<DataRowView>().ToDictionary((DataRowView row) => (ZoneParameterType) Convert.ToInt32(row["ParameterTypeId"]), (DataRowView row) => Convert.ToSingle(row["NumericValue"]));
            return null;
        }

        /// <summary>
        /// Reports whether a redraw is needed and records the new state. A group change wins: if
        /// the group and the client change together, the client flag stays set and the next call
        /// returns true as well.
        /// </summary>
        public bool PropertiesChanged()
        {
            bool result = false;
            if (_currentGroupId != TrackData.SelectedObjectGroupId)
            {
                _currentGroupId = TrackData.SelectedObjectGroupId;
                result = true;
            }
            else if (_currentClientChanged)
            {
                _currentClientChanged = false;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// A null or empty map name never counts as a change and leaves the remembered name
        /// unchanged.
        /// </summary>
        private bool ActiveMapChanged()
        {
            string activeMap = MapsManager.Default.GetActiveMapName();
            if (!string.IsNullOrEmpty(activeMap) && !activeMap.Equals(_activeMap))
            {
                _activeMap = activeMap;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Redraws all enabled zones of the selected group one by one, on the calling thread, when
        /// something relevant changed.
        /// </summary>
        public void ShowAllZones()
        {
            if (SourceDataSet != null)
            {
                // The || short-circuits, so when properties changed ActiveMapChanged is not called
                // and the map name is not updated until a later call.
                if (PropertiesChanged() || ActiveMapChanged())
                {
                    ClearAllZones();
                    DataView view = ApplyGroupFilter();
                    DateTime startTime = DateTime.Now;
                    bool showMessageBox = true;
                    foreach (DataRowView viewRow in view)
                    {
                        if ((bool)viewRow["Enabled"])
                        {
                            ShowOnMap((int)viewRow["ZoneId"], false, Color.DeepPink);
                        }

                        // Once drawing exceeds GeoFenceRenderingTimeout seconds the user is asked
                        // once whether to continue; answering No stops the loop and leaves the
                        // zones drawn so far.
                        if ((DateTime.Now - startTime).TotalSeconds > Settings.Default.GeoFenceRenderingTimeout &&
                            showMessageBox)
                        {
                            DialogResult result = MessageBox.Show(Resources.ZoneRenderingStop, Resources.ZoneRenderingWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (DialogResult.No.Equals(result))
                            {
                                break;
                            }
                            showMessageBox = false;
                        }
                    }
                    Operations.ReceivingZoneData.Stop();
                }
            }
        }

        /// <summary>
        /// Redraws all enabled zones of the selected group in one batch: shapes are built first,
        /// drawn together by MapsManager.DrawShapes, and the returned map ids are stored per type.
        /// </summary>
        public void ShowAllZones2()
        {
            var sw = Stopwatch.StartNew();
            long numZones = 0;
            try
            {
                if (SourceDataSet != null)
                {
                    if (PropertiesChanged() || ActiveMapChanged())
                    {
                        // A call that finds the lock held returns without drawing, after
                        // PropertiesChanged and ActiveMapChanged have already recorded the new
                        // state.
                        if (!Monitor.TryEnter(ShowAllZones2Lock))
                            return;

                        try
                        {
                            Operations.RenderingZones.Start();

                            ClearAllZones();
                            DataView view = ApplyGroupFilter();

                            // Building shapes may call the service once per zone whose coordinates
                            // are missing.
                            IList<Shape> shapes = GetShapes(view, AppConfig.Default.MapZoneFillColor, Color.DeepPink, AppConfig.Default.GeofencingLineWidth);
                            IDictionary<Shape, int> results = MapsManager.Default.DrawShapes(shapes);

                            // Each result pairs a shape, whose Id is the zone id, with its map
                            // object id; the shape's class decides which dictionary records it.
                            foreach (var result in results)
                            {
                                numZones++;
                                Shape shape = result.Key;
                                int uid = result.Value;

                                var asCircle = shape as Circle;
                                var asRect = shape as RectangleShape;
                                var asPoly = shape as Polygon;
                                var asRoad = shape as Road;

                                if (asCircle != null)
                                    _circles.TryAdd(shape.Id, uid);
                                else if (asRect != null)
                                    _rectangles.TryAdd(asRect.Id, uid);
                                else if (asPoly != null)
                                    _polygons.TryAdd(asPoly.Id, uid);
                                else if (asRoad != null)
                                    _roadPolygons.TryAdd(asRoad.Id, uid);
                            }
                        }
                        finally
                        {
                            // Releasing the lock here keeps it from being held after an exception
                            // in drawing.
                            Monitor.Exit(ShowAllZones2Lock);
                            Operations.RenderingZones.Stop();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so callers see no failure.
                if (Log.IsErrorEnabled)
                    Log.ErrorFormat("ShowAllZones2: {0}", ex);
            }
            finally
            {
                sw.Stop();
                // The rate is zones drawn divided by elapsed seconds over the whole call.
                if (Log.IsInfoEnabled)
                    Log.InfoFormat("ShowAllZones2 done in {0} [{1} zones per second", sw.Elapsed, numZones / sw.Elapsed.TotalSeconds);
            }
        }

        /// <summary>
        /// Builds a shape for every enabled zone in the view; a DBNull Enabled value does not equal
        /// true and is skipped, and zones whose shape cannot be built are left out.
        /// </summary>
        public IList<Shape> GetShapes(DataView zoneGroupTable, Color fillColor, Color borderColor, int borderWidth, bool clear = false)
        {
            List<Shape> shapes = zoneGroupTable.OfType<DataRowView>()
                .Where(x => Equals(x["Enabled"], true))
                .Select(x => x["ZoneId"])
                .OfType<int>()
                .Select(x => GetZoneShape(x, fillColor, borderColor, borderWidth, clear))
                .Where(x => x != null)
                .ToList();
            return shapes;
        }

        /// <summary>
        /// Dispatches on the zone's stored type; throws ArgumentException for an unknown zone id
        /// and returns null for a type outside the four handled cases.
        /// </summary>
        public Shape GetZoneShape(int zoneId, Color fillColor, Color borderColor, int borderWidth, bool clear = false)
        {
            GeofencingZoneType zoneType = this.GeofencingZoneTypeFromZoneId(zoneId);
            switch (zoneType)
            {
                case GeofencingZoneType.Circle:
                    return GetCircleZoneShape(zoneId, fillColor, borderColor, borderWidth, clear);

                case GeofencingZoneType.Rectangle:
                    return GetSquareZoneShape(zoneId, fillColor, borderColor, borderWidth, clear);

                case GeofencingZoneType.Polygon:
                    return GetPolygonZoneShape(zoneId, fillColor, borderColor, borderWidth, clear);

                case GeofencingZoneType.Road:
                    return GetRoadZoneShape(zoneId, fillColor, borderColor, borderWidth, clear);
            }
            return null;
        }

        /// <summary>
        /// With clear true any existing circle drawing of the zone is removed first. Returns null
        /// when the zone is missing, restricted, has no circle row, or lacks centre or radius.
        /// </summary>
        private Circle GetCircleZoneShape(int zoneId, Color fillColor, Color borderColor, int borderWidth, bool clear = false)
        {
            if (clear && _circles.ContainsKey(zoneId))
            {
                MapsManager.Default.ClearCircle(_circles[zoneId]);
                _circles.TryRemove(zoneId, out int temp);
            }
            ReadAndMergeCoordinatesById(zoneId);

            DataRow row = SourceDataSet.Tables["Zone"].Rows.Find(zoneId);
            if (row == null || Equals(row["Restricted"], true))
            {
                return null;
            }
            DataRow childRow = row.GetChildRows("ZoneCircleZone").FirstOrDefault();
            if (childRow == null)
            {
                return null;
            }
            // Nullable reads turn DBNull into null instead of throwing.
            double? centreX = childRow.Field<double?>("CentreX");
            double? centreY = childRow.Field<double?>("CentreY");
            double? radius = childRow.Field<double?>("Radius");
            if (!centreX.HasValue || !centreY.HasValue || !radius.HasValue)
            {
                return null;
            }

            var shape = new Circle(zoneId)
                        {
                            Name = row.Field<string>("Name"),
                            Longitude = centreX.Value,
                            Latitude = centreY.Value,
                            Radius = radius.Value,
                            FillColor = fillColor,
                            BorderColor = borderColor,
                            BorderWidth = borderWidth
                        };
            return shape;
        }

        /// <summary>
        /// Builds a rectangle from the corner columns: LeftTopY is north, RightBottomX east,
        /// RightBottomY south and LeftTopX west; any missing value yields null.
        /// </summary>
        private RectangleShape GetSquareZoneShape(int zoneId, Color fillColor, Color borderColor, int borderWidth, bool clear = false)
        {
            if (clear && _rectangles.ContainsKey(zoneId))
            {
                MapsManager.Default.ClearRectangle(_rectangles[zoneId]);
                _rectangles.TryRemove(zoneId, out int temp);
            }
            ReadAndMergeCoordinatesById(zoneId);

            DataRow row = SourceDataSet.Tables["Zone"].Rows.Find(zoneId);
            if (row == null || Equals(row["Restricted"], true))
            {
                return null;
            }
            DataRow childRow = row.GetChildRows("ZoneSquareZone").FirstOrDefault();
            if (childRow == null)
            {
                return null;
            }
            double? top = childRow.Field<double?>("LeftTopY");
            double? left = childRow.Field<double?>("LeftTopX");
            double? bottom = childRow.Field<double?>("RightBottomY");
            double? right = childRow.Field<double?>("RightBottomX");
            if (!left.HasValue || !top.HasValue || !right.HasValue || !bottom.HasValue)
            {
                return null;
            }

            var shape = new RectangleShape(zoneId)
                        {
                            Name = row.Field<string>("Name"),
                            FillColor = fillColor,
                            BorderColor = borderColor,
                            BorderWidth = borderWidth,
                            North = top.Value,
                            East = right.Value,
                            South = bottom.Value,
                            West = left.Value
                        };
            return shape;
        }

        /// <summary>
        /// Needs at least three vertices, the same limit ShowOnMap uses for polygons.
        /// </summary>
        private Polygon GetPolygonZoneShape(int zoneId, Color fillColor, Color borderColor, int borderWidth, bool clear = false)
        {
            if (clear && _polygons.ContainsKey(zoneId))
            {
                MapsManager.Default.ClearPolygon(_polygons[zoneId]);
                _polygons.TryRemove(zoneId, out int temp);
            }
            ReadAndMergeCoordinatesById(zoneId);

            DataRow row = SourceDataSet.Tables["Zone"].Rows.Find(zoneId);
            if (row == null || Equals(row["Restricted"], true))
            {
                return null;
            }

            ICollection<IGpsLocation> vertices = VertexCollectionFromPolygonTable(SourceDataSet.Tables["PolygonZone"], zoneId);
            if (vertices.Count <= 2)
            {
                return null;
            }

            var poly = new Polygon(zoneId, vertices)
                        {
                            Name = row.Field<string>("Name"),
                            FillColor = fillColor,
                            BorderColor = borderColor,
                            BorderWidth = borderWidth
                        };
            return poly;
        }

        /// <summary>
        /// Needs at least two vertices and a ZoneParameter table; the road width is 100 unless a
        /// Crossroad parameter gives another value.
        /// </summary>
        private Road GetRoadZoneShape(int zoneId, Color fillColor, Color borderColor, int borderWidth, bool clear = false)
        {
            if (clear && _roadPolygons.ContainsKey(zoneId))
            {
                MapsManager.Default.ClearRoadPolygon(_roadPolygons[zoneId]);
                _roadPolygons.TryRemove(zoneId, out int temp);
            }
            ReadAndMergeCoordinatesById(zoneId);

            DataRow row = SourceDataSet.Tables["Zone"].Rows.Find(zoneId);
            if (row == null || Equals(row["Restricted"], true))
            {
                return null;
            }

            ICollection<IGpsLocation> vertices = VertexCollectionFromPolygonTable(SourceDataSet.Tables["RoadZone"], zoneId);
            if (vertices.Count <= 1)
            {
                return null;
            }

            if (!SourceDataSet.Tables.Contains("ZoneParameter"))
            {
                return null;
            }
            Dictionary<ZoneParameterType, float> parameters = GetNumericZoneParameters(SourceDataSet.Tables["ZoneParameter"], zoneId);
            float width = 100;
            if (parameters != null && parameters.ContainsKey(ZoneParameterType.Crossroad))
            {
                width = parameters[ZoneParameterType.Crossroad];
            }
            var road = new Road(zoneId, vertices)
                        {
                            Name = row.Field<string>("Name"),
                            FillColor = fillColor,
                            BorderColor = borderColor,
                            BorderWidth = borderWidth,
                            Diameter = width
                        };
            return road;
        }

        /// <summary>
        /// Builds a view of a copy of the Zone table filtered by the selected object group, so
        /// changes to the live table do not alter the rows being iterated.
        /// </summary>
        private DataView ApplyGroupFilter()
        {
            var dw = new DataView(SourceDataSet.Tables["Zone"].Copy());
            string filter;
            int groupId = TrackData.SelectedObjectGroupId;
            // A positive id selects that group, for example 7 gives "GroupId = 7"; -1 selects
            // every zone; any other value selects zones with no group.
            if (groupId > 0)
            {
                filter = string.Format(CultureInfo.InvariantCulture, "GroupId = {0}", groupId);
            }
            else if (groupId == -1)
            {
                filter = "";
            }
            else
            {
                filter = "GroupId IS NULL";
            }

            dw.RowFilter = filter;
            return dw;
        }

        /// <summary>
        /// Handles the zone list with coordinates: replaces the data set, restores keys and
        /// relations, and with GeofencingAlwaysShow starts a full redraw.
        /// </summary>
        private void ws_GetClientZonesCompleted(object sender, WebRef.GetClientGeofencingZonesCompletedEventArgs e)
        {
            // An invalid response returns here, before the async operation is removed and the
            // status reset below.
            if (!ServiceExtensions.IsResponseValid(e))
            {
                return;
            }

            SetSourceDataSet(e.Result);
            ApplyRelations();

            if (AppConfig.Default.GeofencingAlwaysShow)
            {
                // Forces PropertiesChanged to report a change so ShowAllZones2 redraws even if the
                // group is the same.
                _currentClientChanged = true;

                Utilities.Start(new System.Action(ShowAllZones2));
            }

            MainForm.Instance.RemoveAsyncOperation(e.UserState);
            Operations.ReceivingZoneData.Stop();
            MainForm.Instance.SetOnlineStatus(false);
        }

        /// <summary>
        /// Handles the list without coordinates; nothing is drawn here, and coordinates are fetched
        /// per zone when a zone is shown.
        /// </summary>
        private void ws_GetClientZonesWithoutCoordinatesCompleted(object sender, WebRef.GetClientGeofencingZonesWithoutCoordinatesCompletedEventArgs e)
        {
            if (!ServiceExtensions.IsResponseValid(e))
            {
                return;
            }

            SetSourceDataSet(e.Result);
            ApplyRelations();

            MainForm.Instance.RemoveAsyncOperation(e.UserState);
            Operations.ReceivingZoneData.Stop();
            MainForm.Instance.SetOnlineStatus(false);
        }
    }
}
