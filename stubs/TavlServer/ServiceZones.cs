// Stand-in for the tracking server: geofencing zones (circle, rectangle, polygon, road), their
// groups, and the zones an object's track passes through.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public sealed partial class Service
    {
        private static readonly string[] ZoneShapeTables = { "CircleZone", "SquareZone", "PolygonZone", "RoadZone", "ZoneParameter" };

        /// <summary>Zone, its shape tables and the client's zone groups, for the zones chosen.</summary>
        private DataSet ZoneSet(int clientId, Func<DataRow, bool> which, bool withShapes)
        {
            var zones = _store.Copy("Zone", "Zone", r => r.Field<int>("ClientId") == clientId && which(r));
            var ids = new HashSet<int>(zones.AsEnumerable().Select(r => r.Field<int>("ZoneId")));
            var dataSet = NewDataSet(zones, _store.Copy("ZoneGroup", "ZoneGroup", r => r.Field<int>("ClientId") == clientId));
            foreach (var table in ZoneShapeTables)
                dataSet.Tables.Add(_store.Copy(table, table, r => withShapes && ids.Contains(r.Field<int>("ZoneId"))));
            return dataSet;
        }

        public DataSet GetClientGeofencingZones(int clientId)
        {
            Client(clientId);
            return ZoneSet(clientId, r => true, true);
        }

        public DataSet GetClientGeofencingZonesWithoutCoordinates(int clientId)
        {
            Client(clientId);
            return ZoneSet(clientId, r => true, false);
        }

        /// <summary>One zone with its shape; zone 0 gives the empty tables a new zone is filled into.</summary>
        public DataSet GetGeofencingZone(int zoneId)
        {
            int clientId = Login.Field<int>("ClientId");
            if (zoneId != 0)
            {
                var zone = _store.Find("Zone", "ZoneId", zoneId);
                if (zone == null)
                    throw new ServiceFault(ServiceFault.Application, "Zone " + zoneId + " does not exist.");
                clientId = zone.Field<int>("ClientId");
                CheckClient(clientId);
            }
            var dataSet = ZoneSet(clientId, r => r.Field<int>("ZoneId") == zoneId, true);
            foreach (DataTable table in dataSet.Tables)
                table.TableName = table.TableName.ToUpperInvariant();
            return dataSet;
        }

        /// <summary>Adds the zone of the set (with its shape rows) under a new id and gives the id.</summary>
        public int CreateGeofencingZone(DataSet dataSet)
        {
            int zoneId = (int)_store.NextId("Zone", "ZoneId");
            foreach (DataRow row in dataSet.Tables["Zone"].Rows)
            {
                CheckClient(Convert.ToInt32(row["ClientId"]));
                row["ZoneId"] = zoneId;
            }
            foreach (var table in ZoneShapeTables.Where(t => dataSet.Tables.Contains(t)))
                foreach (DataRow row in dataSet.Tables[table].Rows)
                    row["ZoneId"] = zoneId;
            SaveZone(dataSet);
            return zoneId;
        }

        /// <summary>Writes a zone and replaces its shape rows with those of the set.</summary>
        public void UpdateGeofencingZone(DataSet dataSet)
        {
            SaveZone(dataSet);
        }

        private void SaveZone(DataSet dataSet)
        {
            var zones = dataSet.Tables["Zone"];
            _store.Save("Zone", zones, "ZoneId");
            foreach (DataRow zone in zones.Rows)
            {
                if (zone.RowState == DataRowState.Deleted)
                    continue;
                int zoneId = Convert.ToInt32(zone["ZoneId"]);
                foreach (var table in ZoneShapeTables.Where(t => dataSet.Tables.Contains(t)))
                {
                    foreach (var row in _store.Rows(table).Where(r => r.Field<int>("ZoneId") == zoneId).ToList())
                        row.Table.Rows.Remove(row);
                    var target = _store.Table(table);
                    var key = target.Columns[0].ColumnName;
                    foreach (DataRow row in dataSet.Tables[table].Rows)
                    {
                        if (row.RowState == DataRowState.Deleted || !Equals(Convert.ToInt32(row["ZoneId"]), zoneId))
                            continue;
                        var added = target.NewRow();
                        foreach (DataColumn column in dataSet.Tables[table].Columns)
                            if (target.Columns.Contains(column.ColumnName))
                                added[column.ColumnName] = row[column];
                        if (key != "ZoneId")
                            added[key] = _store.NextId(table, key);
                        target.Rows.Add(added);
                    }
                }
            }
        }

        public void DeleteGeofencingZone(int zoneId)
        {
            GetGeofencingZone(zoneId);
            foreach (var table in ZoneShapeTables.Concat(new[] { "Zone" }))
                foreach (var row in _store.Rows(table).Where(r => r.Field<int>("ZoneId") == zoneId).ToList())
                    row.Table.Rows.Remove(row);
        }

        /// <summary>Applies the zone changes of the set: added rows are created, deleted ones removed, the others updated.</summary>
        public void ManageGeofencingZones(DataSet dataSet)
        {
            // Groups the set adds (an import's groups no group of the client matched) are made
            // first, and their zones take the new ids.
            dataSet.EnforceConstraints = false;
            if (dataSet.Tables.Contains("ZoneGroup"))
                foreach (DataRow group in dataSet.Tables["ZoneGroup"].Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added).ToList())
                {
                    var one = dataSet.Tables["ZoneGroup"].Clone();
                    one.ImportRow(group);
                    int newId = Insert("ZoneGroup", one, "ZoneGroupId");
                    foreach (DataRow zone in dataSet.Tables["Zone"].Rows)
                        if (zone.RowState != DataRowState.Deleted && Equals(zone["ZoneGroupId"], group["ZoneGroupId"]))
                            zone["ZoneGroupId"] = newId;
                }
            foreach (DataRow row in dataSet.Tables["Zone"].Rows.Cast<DataRow>().ToList())
            {
                if (row.RowState == DataRowState.Deleted)
                    DeleteGeofencingZone(Convert.ToInt32(row["ZoneId", DataRowVersion.Original]));
                else if (row.RowState == DataRowState.Added)
                {
                    var single = dataSet.Clone();
                    int oldId = Convert.ToInt32(row["ZoneId"]);
                    single.Tables["Zone"].ImportRow(row);
                    foreach (var table in ZoneShapeTables.Where(t => dataSet.Tables.Contains(t)))
                        foreach (DataRow shape in dataSet.Tables[table].Rows)
                            if (shape.RowState != DataRowState.Deleted && Convert.ToInt32(shape["ZoneId"]) == oldId)
                                single.Tables[table].ImportRow(shape);
                    CreateGeofencingZone(single);
                }
            }
            var changed = dataSet.Copy();
            foreach (DataRow row in changed.Tables["Zone"].Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added || r.RowState == DataRowState.Deleted).ToList())
                changed.Tables["Zone"].Rows.Remove(row);
            SaveZone(changed);
        }

        public DataSet GetClientGeofencingZoneGroups(int clientId)
        {
            Client(clientId);
            return NewDataSet(_store.Copy("ZoneGroup", "ZoneGroup", r => r.Field<int>("ClientId") == clientId));
        }

        /// <summary>Adds the zone group of the set under a new id and gives the id.</summary>
        public int CreateGeofencingZoneGroup(DataSet dataSet)
        {
            return Insert("ZoneGroup", dataSet.Tables["ZoneGroup"], "ZoneGroupId");
        }

        public void UpdateGeofencingZoneGroup(DataSet dataSet)
        {
            _store.Save("ZoneGroup", dataSet.Tables["ZoneGroup"], "ZoneGroupId");
        }

        public void DeleteGeofencingZoneGroup(int zoneGroupId)
        {
            foreach (var row in _store.Rows("ZoneGroup").Where(r => r.Field<int>("ZoneGroupId") == zoneGroupId).ToList())
            {
                CheckClient(row.Field<int>("ClientId"));
                row.Table.Rows.Remove(row);
            }
            foreach (var zone in _store.Rows("Zone").Where(r => r.Field<int?>("ZoneGroupId") == zoneGroupId))
                zone["ZoneGroupId"] = DBNull.Value;
        }

        /// <summary>Whether a position (longitude x, latitude y) lies in a zone of the store.</summary>
        private bool InZone(DataRow zone, double x, double y)
        {
            int zoneId = zone.Field<int>("ZoneId");
            var circle = _store.Find("CircleZone", "ZoneId", zoneId);
            // The program sends every shape's row with a zone; the empty ones aren't its shape.
            if (circle != null && !circle.IsNull("Radius"))
            {
                double dx = (x - circle.Field<double>("CentreX")) * 111.32 * Math.Cos(y * Math.PI / 180), dy = (y - circle.Field<double>("CentreY")) * 110.57;
                return Math.Sqrt(dx * dx + dy * dy) * 1000 <= circle.Field<double>("Radius");
            }
            var square = _store.Find("SquareZone", "ZoneId", zoneId);
            if (square != null && !square.IsNull("LeftTopX"))
                return x >= Math.Min(square.Field<double>("LeftTopX"), square.Field<double>("RightBottomX")) && x <= Math.Max(square.Field<double>("LeftTopX"), square.Field<double>("RightBottomX"))
                    && y >= Math.Min(square.Field<double>("LeftTopY"), square.Field<double>("RightBottomY")) && y <= Math.Max(square.Field<double>("LeftTopY"), square.Field<double>("RightBottomY"));
            var polygon = _store.Rows("PolygonZone").Where(r => r.Field<int>("ZoneId") == zoneId).OrderBy(r => r.Field<int>("Order")).ToList();
            bool inside = false;
            for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
            {
                double xi = polygon[i].Field<double>("X"), yi = polygon[i].Field<double>("Y"), xj = polygon[j].Field<double>("X"), yj = polygon[j].Field<double>("Y");
                if ((yi > y) != (yj > y) && x < (xj - xi) * (y - yi) / (yj - yi) + xi)
                    inside = !inside;
            }
            return inside;
        }

        /// <summary>
        /// Each stay of the object's track in one of its client's zones (ZONESTATE: the record it
        /// entered at, the first and last time, the record it left at in StateOutsideId), with
        /// the zones (ZONE) and the entry records (MESSAGE, keyed by MessageId).
        /// </summary>
        public DataSet GetGeoZoneEntries(int objectId, DateTime dateFrom, DateTime dateTo)
        {
            var rows = TrackRows(objectId, dateFrom, dateTo, 0);
            int clientId = ObjectRow(objectId).Field<int>("ClientId");
            var states = new DataTable("ZONESTATE");
            states.Columns.Add("ZoneStateId", typeof(int));
            states.Columns.Add("ZoneId", typeof(int));
            states.Columns.Add("ObjectId", typeof(int));
            states.Columns.Add("MessageId", typeof(long));
            states.Columns.Add("TimeFirst", typeof(DateTime));
            states.Columns.Add("TimeLast", typeof(DateTime));
            states.Columns.Add("StateOutsideId", typeof(long));
            var entered = new List<DataRow>();
            foreach (var zone in _store.Rows("Zone").Where(r => r.Field<int>("ClientId") == clientId))
            {
                DataRow state = null;
                foreach (var row in rows)
                {
                    bool inside = InZone(zone, row.Field<double>("X"), row.Field<double>("Y"));
                    if (inside && state == null)
                    {
                        state = states.Rows.Add(states.Rows.Count + 1, zone["ZoneId"], objectId, row["MessageId"], row["GpsTime"], row["GpsTime"]);
                        entered.Add(row);
                    }
                    else if (inside)
                        state["TimeLast"] = row["GpsTime"];
                    else if (state != null)
                    {
                        state["TimeLast"] = row["GpsTime"];
                        state["StateOutsideId"] = row["MessageId"];
                        state = null;
                    }
                }
            }
            var messages = _store.Copy("MESSAGE", "Message", entered.Distinct(), MessageColumns);
            messages.PrimaryKey = new[] { messages.Columns["MessageId"] };
            return NewDataSet(_store.Copy("ZONE", "Zone", r => r.Field<int>("ClientId") == clientId), states, messages);
        }
    }
}
