/*
 * Fills a hidden "Zone" column in the objects grid with the name of the geofencing zone that each
 * tracked object currently lies in. The constructor subscribes to the service's zone-download
 * completion event. GetDataAsync either completes at once when the column is hidden or starts an
 * asynchronous request for the client's zones. When the zones arrive, CreateDataSet reads object
 * positions from the objects form's DataTable and walks the zone rows in order, sending each to a
 * shape-specific test for circle, square, polygon or road. It then passes a map of column name to
 * object id to zone name on through the inherited Complete helper.
 */
namespace tavl
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Threading.Tasks;

    using Telleza.Common;

    using Jalterex.Gps;

    public sealed class ZonesColumnsProvider : ColumnsProviderBase
    {
        /// <summary>
        /// Zone results come back only through this event, so the subscription must exist before
        /// GetDataAsync starts a request.
        /// </summary>
        public ZonesColumnsProvider()
        {
            SessionData.Service.GetClientGeofencingZonesCompleted += this.OnDataReceived;
        }

        /// <summary>
        /// The single column name yielded here must match the key used in Register, in the
        /// visibility check and in the dictionary built by CreateDataSet.
        /// </summary>
        protected override IEnumerable<string> Columns
        {
            get
            {
                yield return "Zone";
            }
        }

        public override void Register(Formatting.DataSourceTable dataSourceTable, ICollection<string> visibleColumns)
        {
            base.Register(dataSourceTable, visibleColumns);

            dataSourceTable.Column<string>("Zone", c =>
            {
                c.Caption(Properties.Resources.GRuleZoneCol2);
                // The column starts hidden, and GetDataAsync checks visibility, so no zones are
                // downloaded until the user shows the column.
                c.Hidden(true);
            });
        }

        protected override async Task GetDataAsync(int? clientId, int? groupId, UserState userState)
        {
            // When the column is hidden, the request is finished through Complete with no data,
            // and the service is never called.
            if (!MainForm.Instance.ObjectsForm.IsColumnVisible("Zone"))
            {
                await this.Complete(userState);
                return;
            }

            // A null clientId is sent as -1. The call returns at once, and the zones arrive later
            // through OnDataReceived.
            SessionData.Service.GetClientGeofencingZonesAsync(clientId ?? -1, userState);
        }

        /// <summary>
        /// This handler is async void because it is an event handler. It builds the data set from
        /// e.Result and hands it to the inherited OnDataReceived overload through Complete.
        /// </summary>
        private async void OnDataReceived(object sender, tavl.WebRef.GetClientGeofencingZonesCompletedEventArgs e)
        {
            await this.Complete(e, () => this.OnDataReceived(this.CreateDataSet(e.Result)));
        }

        /// <summary>
        /// Each object gets the first zone in table order that contains it. For example, if zones A
        /// and B both hold object 7 and A comes first, 7 shows "A". The method returns null when no
        /// object has a usable position.
        /// </summary>
        private IDictionary<string, IDictionary<int, object>> CreateDataSet(System.Data.DataSet zonesDataSet)
        {
            var objectLocations = this.GetObjectLocations();

            if (objectLocations.Count == 0)
            {
                return null;
            }

            // objectsLeft counts located objects that have no zone yet, so the zone loop can stop
            // early once every one has been placed.
            var objectsLeft = objectLocations.Count;
            var values = new Dictionary<int, object>();

            var zonesTable = zonesDataSet.Tables["Zone"];

            foreach (var zoneRow in zonesTable.AsEnumerable())
            {
                if (objectsLeft <= 0)
                {
                    break;
                }

                // Convert.ToString turns DBNull into an empty string, so a zone with no name still
                // marks its objects, but with a blank value.
                var zoneName = Convert.ToString(zoneRow["Name"] ?? String.Empty);

                var objectsInZone = this.GetObjectsInZone(zonesDataSet, zoneRow, objectLocations);

                foreach (var objectId in objectsInZone)
                {
                    // An object already placed in an earlier zone keeps that zone, and it is not
                    // counted down a second time.
                    if (values.ContainsKey(objectId))
                    {
                        continue;
                    }

                    objectsLeft--;
                    values.Add(objectId, zoneName);
                }
            }

            var setData = new Dictionary<string, IDictionary<int, object>>()
            {
                { "Zone", values },
            }; 
            return setData;
        }

        private IEnumerable<int> GetObjectsInZone(System.Data.DataSet zonesDataSet, System.Data.DataRow zoneRow, IDictionary<int, IGpsLocation> objectLocations)
        {
            // The Type column is cast to the enum. Any value not handled in the switch yields no
            // objects, so that zone is skipped.
            GeofencingZoneType zoneType = (GeofencingZoneType)Convert.ToInt32(zoneRow["Type"]);

            switch (zoneType)
            {
                case GeofencingZoneType.Circle:
                    return this.GetObjectsInCircle(zonesDataSet, zoneRow, objectLocations);

                case GeofencingZoneType.Square:
                    return this.GetObjectsInSquare(zonesDataSet, zoneRow, objectLocations);

                case GeofencingZoneType.SinglePolygon:
                    return this.GetObjectsInPolygon(zonesDataSet, zoneRow, objectLocations);

                case GeofencingZoneType.Road:
                    return this.GetObjectsInRoad(zonesDataSet, zoneRow, objectLocations);

                default:
                    return Enumerable.Empty<int>();
            }
        }

        /// <summary>
        /// Returns the detail rows of the named shape table whose ZoneId equals the zone's. The
        /// result is empty for null arguments, a DBNull id or a missing table. Object.Equals
        /// compares the boxed values, so both ZoneId columns must hold the same CLR type for rows
        /// to match.
        /// </summary>
        private IEnumerable<System.Data.DataRow> GetZoneRow(System.Data.DataSet zonesDataSet, System.Data.DataRow zoneRow, string zoneTypeTableName)
        {
            if (zonesDataSet == null || zoneRow == null || zoneTypeTableName == null)
            {
                return Enumerable.Empty<System.Data.DataRow>();
            }

            var zoneId = zoneRow["ZoneId"];
            if (zoneId is DBNull)
            {
                return Enumerable.Empty<System.Data.DataRow>();
            }

            var table = zonesDataSet.Tables[zoneTypeTableName];

            if (table == null)
            {
                return Enumerable.Empty<System.Data.DataRow>();
            }

            return from x in table.AsEnumerable()
                   where Object.Equals(x["ZoneId"], zoneId)
                   select x;
        }

        private IEnumerable<int> GetObjectsInSquare(System.Data.DataSet zonesDataSet, System.Data.DataRow zoneRow, IDictionary<int, IGpsLocation> objectLocations)
        {
            // Only the first matching SquareZone row is used. The margin comes from the zone row
            // itself, not from the shape row.
            System.Data.DataRow squareZoneRow = GetZoneRow(zonesDataSet, zoneRow, "SquareZone").FirstOrDefault();

            if (squareZoneRow == null)
            {
                return Enumerable.Empty<int>();
            }

            var margin = Convert.ToDouble(zoneRow["Margin"]);

            var leftTop_Y = Convert.ToDouble(squareZoneRow["LeftTopY"]);
            var leftTop_X = Convert.ToDouble(squareZoneRow["LeftTopX"]);

            var rightBottom_Y = Convert.ToDouble(squareZoneRow["RightBottomY"]);
            var rightBottom_X = Convert.ToDouble(squareZoneRow["RightBottomX"]);

            var leftTop = new GpsLocation(leftTop_Y, leftTop_X);
            var rightBottom = new GpsLocation(rightBottom_Y, rightBottom_X);

            // The Inside bit is tested with a mask because the relation is a flags value and
            // other bits may be set alongside it.
            var objectsInZone = from pair in objectLocations
                                let p = new { pair, pair.Value }
                                let q = new { p, p.pair.Key }
                                let r = new { q, relation = GpsUtil.InsideRectangle(leftTop, rightBottom, q.p.Value, margin) }
                                where ((r.relation & PointFenceRelation.Inside) == PointFenceRelation.Inside)
                                select r.q.Key;

            // The query is lazy, so the GpsUtil test runs only when CreateDataSet enumerates the
            // result, once per object.
            return objectsInZone;
        }

        private IEnumerable<int> GetObjectsInCircle(System.Data.DataSet zonesDataSet, System.Data.DataRow zoneRow, IDictionary<int, IGpsLocation> objectLocations)
        {
            // As with squares, only the first CircleZone row is read. A zone with no such row
            // matches nothing.
            System.Data.DataRow circleZoneRow = GetZoneRow(zonesDataSet, zoneRow, "CircleZone").FirstOrDefault();

            if (circleZoneRow == null)
            {
                return Enumerable.Empty<int>();
            }

            var margin = Convert.ToDouble(zoneRow["Margin"]);

            var centre_Y = Convert.ToDouble(circleZoneRow["CentreY"]);
            var centre_X = Convert.ToDouble(circleZoneRow["CentreX"]);

            var radius = Convert.ToDouble(circleZoneRow["Radius"]);

            var center = new GpsLocation(centre_Y, centre_X);

            var objectsInZone = from pair in objectLocations
                                let p = new { pair, pair.Value }
                                let q = new { p, p.pair.Key }
                                let r = new { q, relation = GpsUtil.InsideCircle(center, radius, q.p.Value, margin) }
                                where ((r.relation & PointFenceRelation.Inside) == PointFenceRelation.Inside)
                                select r.q.Key;

            return objectsInZone;
        }

        private IEnumerable<int> GetObjectsInPolygon(System.Data.DataSet zonesDataSet, System.Data.DataRow zoneRow, IDictionary<int, IGpsLocation> objectLocations)
        {
            // Vertices are sorted by the Order column. OfType turns the GpsLocation sequence into
            // an IGpsLocation array for InsidePolygon.
            var polygonPoints =
                (from x in GetZoneRow(zonesDataSet, zoneRow, "PolygonZone").OrderBy(x => x["Order"])
                 select new GpsLocation(Convert.ToDouble(x["Y"]), Convert.ToDouble(x["X"]))).OfType<IGpsLocation>().ToArray();

            // Fewer than three vertices cannot enclose an area, so such a zone matches no object.
            if (polygonPoints.Length < 3)
            {
                return Enumerable.Empty<int>();
            }

            var margin = Convert.ToDouble(zoneRow["Margin"]);

            var objectsInZone = from pair in objectLocations
                                let p = new { pair, pair.Value }
                                let q = new { p, p.pair.Key }
                                let r = new { q, relation = GpsUtil.InsidePolygon(polygonPoints, q.p.Value, margin) }
                                where ((r.relation & PointFenceRelation.Inside) == PointFenceRelation.Inside)
                                select r.q.Key;

            return objectsInZone;
        }

        private IEnumerable<int> GetObjectsInRoad(System.Data.DataSet zonesDataSet, System.Data.DataRow zoneRow, IDictionary<int, IGpsLocation> objectLocations)
        {
            // Only parameter rows whose ParameterTypeId equals the boxed int 1 count. Their
            // NumericValue is used as the road diameter.
            var parameters =
                from x in this.GetZoneRow(zonesDataSet, zoneRow, "ZoneParameter")
                where Object.Equals(x["ParameterTypeId"], 1)
                select Convert.ToDouble(x["NumericValue"]);

            // NaN stands in for a missing parameter, so a road with no such row is rejected by the
            // check below, together with widths of zero or less.
            var diameter = parameters.DefaultIfEmpty(Double.NaN).First();

            if (Double.IsNaN(diameter) || diameter <= 0)
            {
                return Enumerable.Empty<int>();
            }

            var margin = Convert.ToDouble(zoneRow["Margin"]);

            var roadPoints =
                (from x in this.GetZoneRow(zonesDataSet, zoneRow, "RoadZone").OrderBy(x => x["Order"])
                 select new GpsLocation(Convert.ToDouble(x["Y"]), Convert.ToDouble(x["X"]))).OfType<IGpsLocation>().ToArray();

            // A road also needs at least three ordered points here. A road given by only two
            // points therefore matches nothing.
            if (roadPoints.Length < 3)
            {
                return Enumerable.Empty<int>();
            }

            var objectsInZone = from pair in objectLocations
                                let p = new { pair, pair.Value }
                                let q = new { p, p.pair.Key }
                                let r = new { q, relation = Geofencing.Utilities.InsideRoad(roadPoints, q.p.Value, diameter, margin) }
                                where ((r.relation & PointFenceRelation.Inside) == PointFenceRelation.Inside)
                                select r.q.Key;

            return objectsInZone;
        }

        /// <summary>
        /// Builds a map from ObjectId to position, reading X as longitude and Y as latitude. This
        /// is why GpsLocation is built as (Y, X). ObjectId values must be unique, because
        /// Dictionary.Add throws on a repeat.
        /// </summary>
        private IDictionary<int, IGpsLocation> GetObjectLocations()
        {
            var objectLocations = new Dictionary<int, IGpsLocation>();

            var objectsTable = GetObjectsDataTable();

            // A missing table or missing coordinate columns give an empty map, which makes
            // CreateDataSet return null.
            if (objectsTable == null || !objectsTable.Columns.Contains("X") || !objectsTable.Columns.Contains("Y"))
            {
                return objectLocations;
            }

            var objectRows = objectsTable.AsEnumerable().Where(r => !(r["X"] is DBNull) && !(r["Y"] is DBNull));

            foreach (var row in objectRows)
            {
                var objectId = Convert.ToInt32(row["ObjectId"]);
                var locX = Convert.ToDouble(row["X"]);
                var locY = Convert.ToDouble(row["Y"]);

                // Coordinates outside ±180 longitude or ±90 latitude are skipped. For example, X =
                // 190 drops the row, while X = -180 is kept.
                if (180 < Math.Abs(locX) || 90 < Math.Abs(locY))
                {
                    continue;
                }

                objectLocations.Add(objectId, new GpsLocation(locY, locX));
            }

            return objectLocations;
        }

        /// <summary>
        /// The null-conditional chain yields null when the form, the objects form or the binding
        /// source is absent, or when the data source is not a DataTable.
        /// </summary>
        private static System.Data.DataTable GetObjectsDataTable()
        {
            return (MainForm.Instance?.ObjectsForm?.ObjectsBindingSource?.DataSource as System.Data.DataTable);
        }
    }
}
