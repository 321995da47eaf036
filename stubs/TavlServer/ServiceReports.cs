// Stand-in for the tracking server: reports. The report layouts are the client's; the server
// gives the lists a report's query is chosen from and the report's data for the query (driven
// distance, trips and stops, or the records of the period), counted from the track records.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Xml;

    public sealed partial class Service
    {
        /// <summary>The objects (with their groups), drivers and zones a report query is chosen from.</summary>
        public DataSet GetReportQueryData(int clientId, string reportId)
        {
            Client(clientId);
            var objects = GetObjects(clientId);
            objects.Relations.Clear();
            var zones = _store.Copy("ZONE", "Zone", r => r.Field<int>("ClientId") == clientId, "ZoneId", "ClientId", "Name", "ZoneGroupId");
            var dataSet = NewDataSet(objects.Tables["OBJECT"].Copy(), _store.Copy("GROUP", "Group", r => r.Field<int>("ClientId") == clientId, "GroupId", "ClientId", "Name"),
                objects.Tables["GROUPOBJECT"].Copy(), _store.Copy("DRIVER", "Driver", r => r.Field<int>("ClientId") == clientId, "DriverId", "ClientId", "Name"),
                zones, _store.Copy("ZONEGROUP", "ZoneGroup", r => r.Field<int>("ClientId") == clientId));
            return dataSet;
        }

        /// <summary>
        /// The data of a report for its query (Query table: Key/Value rows, values as XML text;
        /// DateFrom, DateTo, ObjectId, ObjectId0.., DriverId0..): driven distance reports give the
        /// objects' distance by day, trip and stop reports the trips and stops of each object,
        /// the others the records of the period.
        /// </summary>
        public DataSet GetReportData(int clientId, string reportId, DataSet query)
        {
            Client(clientId);
            var values = query.Tables["Query"].AsEnumerable().ToLookup(r => Convert.ToString(r["Key"], CultureInfo.InvariantCulture), r => Convert.ToString(r["Value"], CultureInfo.InvariantCulture));
            DateTime from = values["DateFrom"].Select(v => Local(XmlConvert.ToDateTime(v, XmlDateTimeSerializationMode.RoundtripKind))).DefaultIfEmpty(DateTime.Today).First();
            DateTime to = values["DateTo"].Select(v => Local(XmlConvert.ToDateTime(v, XmlDateTimeSerializationMode.RoundtripKind))).DefaultIfEmpty(DateTime.Now).First();
            var objectIds = new HashSet<int>(values.Where(g => g.Key.StartsWith("ObjectId", StringComparison.OrdinalIgnoreCase)).SelectMany(g => g).Select(v => XmlConvert.ToInt32(v)));
            var objects = ObjectRows(clientId, -1).Where(r => objectIds.Count == 0 || objectIds.Contains(r.Field<int>("ObjectId"))).ToList();
            string id = (reportId ?? string.Empty).ToUpperInvariant();
            if (id.Contains("DISTANCE"))
                return DistanceReport(objects, from, to);
            if (id.Contains("TRIP") || id.Contains("STOP"))
                return TripStopReport(objects, from, to);
            var ids = new HashSet<int>(objects.Select(r => r.Field<int>("ObjectId")));
            var records = _store.Rows("Message").Where(r => ids.Contains(r.Field<int>("ObjectId")) && r.Field<DateTime>("GpsTime") >= from && r.Field<DateTime>("GpsTime") <= to)
                .OrderBy(r => r.Field<int>("ObjectId")).ThenBy(r => r.Field<DateTime>("GpsTime")).ToList();
            var messageIds = new HashSet<long>(records.Select(r => r.Field<long>("MessageId")));
            return NewDataSet(
                _store.Copy("Object", "Object", objects, "ObjectId", "Number", "Comment"),
                _store.Copy("Message", "Message", records, MessageColumns),
                _store.Copy("Data", "Data", r => messageIds.Contains(r.Field<long>("MessageId")), "MessageId", "DataSourceId", "Value"),
                _store.Copy("DataSource", "DataSource", r => ids.Contains(r.Field<int>("ObjectId")), DataSourceColumns));
        }

        private DataSet DistanceReport(IEnumerable<DataRow> objects, DateTime from, DateTime to)
        {
            var objectTable = _store.Copy("Object", "Object", objects, "ObjectId", "Number", "Comment");
            objectTable.Columns.Add("TotalDistance", typeof(double));
            objectTable.PrimaryKey = new[] { objectTable.Columns["ObjectId"] };
            var daily = new DataTable("DailyDistance") { Locale = CultureInfo.InvariantCulture };
            daily.Columns.Add("ObjectId", typeof(int));
            daily.Columns.Add("Day", typeof(DateTime));
            daily.Columns.Add("Distance", typeof(double));
            foreach (DataRow row in objectTable.Rows)
            {
                double total = 0;
                foreach (var day in TrackRows(row.Field<int>("ObjectId"), from, to, 0).GroupBy(r => r.Field<DateTime>("GpsTime").Date))
                {
                    double distance = Length(day.ToList());
                    daily.Rows.Add(row["ObjectId"], day.Key, Math.Round(distance, 2));
                    total += distance;
                }
                row["TotalDistance"] = Math.Round(total, 2);
            }
            return NewDataSet(objectTable, daily);
        }

        /// <summary>Trips (records moving) and stops (records standing) of each object, with their totals.</summary>
        private DataSet TripStopReport(IEnumerable<DataRow> objects, DateTime from, DateTime to)
        {
            var objectTable = _store.Copy("Object", "Object", objects, "ObjectId", "Number", "Comment");
            foreach (var column in new[] { "StartDrivedDistance", "EndDrivedDistance", "TotalDrivedDistance" })
                objectTable.Columns.Add(column, typeof(double));
            objectTable.Columns.Add("MaxSpeed", typeof(int));
            objectTable.Columns.Add("TotalDrivingTimeSpan", typeof(TimeSpan));
            objectTable.Columns.Add("TotalStopTimeSpan", typeof(TimeSpan));
            foreach (var column in new[] { "TotalStopTime", "TotalDrivingTime", "TotalWorkTime" })
                objectTable.Columns.Add(column, typeof(string));
            objectTable.PrimaryKey = new[] { objectTable.Columns["ObjectId"] };
            var tripStops = new DataTable("TripStop") { Locale = CultureInfo.InvariantCulture };
            tripStops.Columns.Add("ObjectId", typeof(int));
            tripStops.Columns.Add("MessageId", typeof(long));
            tripStops.Columns.Add("IsTrip", typeof(bool));
            tripStops.Columns.Add("StartTime", typeof(DateTime));
            tripStops.Columns.Add("EndTime", typeof(DateTime));
            tripStops.Columns.Add("Duration", typeof(TimeSpan));
            tripStops.Columns.Add("Distance", typeof(double));
            tripStops.Columns.Add("MaxSpeed", typeof(int));
            tripStops.Columns.Add("X", typeof(double));
            tripStops.Columns.Add("Y", typeof(double));
            foreach (DataRow row in objectTable.Rows)
            {
                var rows = TrackRows(row.Field<int>("ObjectId"), from, to, 0);
                TimeSpan driving = TimeSpan.Zero, standing = TimeSpan.Zero;
                double distance = 0;
                int start = 0;
                for (int i = 1; i <= rows.Count; i++)
                {
                    bool moving = rows[start].Field<int>("VectorSpeed") > 0;
                    if (i < rows.Count && (rows[i].Field<int>("VectorSpeed") > 0) == moving)
                        continue;
                    var part = rows.GetRange(start, Math.Min(i + 1, rows.Count) - start);
                    var duration = part[part.Count - 1].Field<DateTime>("GpsTime") - part[0].Field<DateTime>("GpsTime");
                    double length = moving ? Length(part) : 0;
                    // The part ends at the first record of the next trip or stop (its end time); the
                    // max speed is of the part's own records only, so a stop's is 0.
                    tripStops.Rows.Add(row["ObjectId"], part[0]["MessageId"], moving, part[0]["GpsTime"], part[part.Count - 1]["GpsTime"], duration,
                        Math.Round(length, 2), part.Take(i - start).Max(r => r.Field<int>("VectorSpeed")), part[0]["X"], part[0]["Y"]);
                    if (moving)
                        driving += duration;
                    else
                        standing += duration;
                    distance += length;
                    start = i;
                }
                row["StartDrivedDistance"] = 0.0;
                row["EndDrivedDistance"] = Math.Round(distance, 2);
                row["TotalDrivedDistance"] = Math.Round(distance, 2);
                row["MaxSpeed"] = rows.Select(r => r.Field<int>("VectorSpeed")).DefaultIfEmpty(0).Max();
                row["TotalDrivingTimeSpan"] = driving;
                row["TotalStopTimeSpan"] = standing;
                row["TotalDrivingTime"] = driving.ToString();
                row["TotalStopTime"] = standing.ToString();
                row["TotalWorkTime"] = (driving + standing).ToString();
            }
            return NewDataSet(objectTable, tripStops);
        }
    }
}
