// Stand-in for the tracking server: reports. The report layouts are the client's; the server
// gives the lists a report's query is chosen from and the report's data for the query (driven
// distance, trips and stops, work time, zone stays, fuel level changes, or the records of the
// period with the warnings), counted from the track records.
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
            var zones = _store.Copy("ZONE", "Zone", r => r.Field<int>("ClientId") == clientId, "ZoneId", "ClientId", "Name", "ZoneGroupId", "Enabled", "Restricted");
            var dataSet = NewDataSet(objects.Tables["OBJECT"].Copy(), _store.Copy("GROUP", "Group", r => r.Field<int>("ClientId") == clientId, "GroupId", "ClientId", "Name"),
                objects.Tables["GROUPOBJECT"].Copy(), _store.Copy("DRIVER", "Driver", r => r.Field<int>("ClientId") == clientId, "DriverId", "ClientId", "Name"),
                zones, _store.Copy("ZONEGROUP", "ZoneGroup", r => r.Field<int>("ClientId") == clientId));
            // Deleted zone groups are removed from the store, so none of those given is deleted.
            dataSet.Tables["ZONEGROUP"].Columns.Add("Deleted", typeof(bool)).DefaultValue = false;
            foreach (DataRow row in dataSet.Tables["ZONEGROUP"].Rows)
                row["Deleted"] = false;
            // The DIN2 reports name an object's second digital input (DIN2Name) in their headers.
            var objectTable = dataSet.Tables["OBJECT"];
            objectTable.Columns.Add("DIN2Name", typeof(string));
            foreach (DataRow row in objectTable.Rows)
                row["DIN2Name"] = (object)_store.Rows("DataSource").Where(r => r.Field<int>("ObjectId") == row.Field<int>("ObjectId") && r.Field<short?>("Type") == 1)
                    .OrderBy(r => r.Field<int>("DataSourceId")).Skip(1).Select(r => r.Field<string>("Name")).FirstOrDefault() ?? DBNull.Value;
            return dataSet;
        }

        /// <summary>
        /// The data of a report for its query (Query table: Key/Value rows, values as XML text;
        /// DateFrom, DateTo, ObjectId, ObjectId0.., DriverId0..), under the table names its report
        /// reads: distance reports give the objects' distance by day, trip, stop and logbook
        /// reports the trips and stops of each object (by day for the daily ones), work time
        /// reports the time moving by object and day, zone reports the stays in the zones, fuel
        /// reports the fuel level changes, the others the records of the period.
        /// </summary>
        public DataSet GetReportData(int clientId, string reportId, DataSet query)
        {
            Client(clientId);
            var values = query.Tables["Query"].AsEnumerable().ToLookup(r => Convert.ToString(r["Key"], CultureInfo.InvariantCulture), r => Convert.ToString(r["Value"], CultureInfo.InvariantCulture));
            DateTime from = values["DateFrom"].Select(v => Local(XmlConvert.ToDateTime(v, XmlDateTimeSerializationMode.RoundtripKind))).DefaultIfEmpty(DateTime.Today).First();
            DateTime to = values["DateTo"].Select(v => Local(XmlConvert.ToDateTime(v, XmlDateTimeSerializationMode.RoundtripKind))).DefaultIfEmpty(DateTime.Now).First();
            var objectIds = new HashSet<int>(values.Where(g => g.Key.StartsWith("ObjectId", StringComparison.OrdinalIgnoreCase)).SelectMany(g => g).Select(v => XmlConvert.ToInt32(v)));
            // A driver query (DriverId0..) is over the objects the drivers are joined to.
            var driverIds = new HashSet<int>(values.Where(g => g.Key.StartsWith("DriverId", StringComparison.OrdinalIgnoreCase)).SelectMany(g => g).Select(v => XmlConvert.ToInt32(v)));
            if (objectIds.Count == 0 && driverIds.Count > 0)
                objectIds.UnionWith(_store.Rows("ObjectDriver").Where(r => driverIds.Contains(r.Field<int>("DriverId"))).Select(r => r.Field<int>("ObjectId")).DefaultIfEmpty(-1));
            var objects = ObjectRows(clientId, -1).Where(r => objectIds.Count == 0 || objectIds.Contains(r.Field<int>("ObjectId"))).ToList();
            string id = (reportId ?? string.Empty).ToUpperInvariant();
            if (id.Contains("DISTANCE") || id.EndsWith("DAILY", StringComparison.Ordinal) && (id.Contains("OBJECT") || id.Contains("DATASOURCE")))
                return DistanceReport(id, objects, from, to);
            if (id.Contains("TRIP") || id.Contains("STOP") || id.Contains("LOGBOOK") || id == "REPORT.SPECIALUNIT")
                return id.Contains("DAILY") && !id.Contains("LOGBOOK") ? DailyTripStops(TripStopReport(objects, from, to)) : TripStopReport(objects, from, to);
            if (id.Contains("WORK") || id.Contains("IDLE") || id.Contains("MOTOHOURS") || id.Contains("DIN2") || id.StartsWith("REPORT.RAIL", StringComparison.Ordinal))
                return WorkTimeReport(id, TripStopReport(objects, from, to));
            if (id.Contains("GEOFENC") || id.Contains("ZONE"))
                return ZoneReport(id, objects, from, to);
            if (id.Contains("TANK") || id.Contains("FUEL") || id.Contains("LOADUNLOAD"))
                return FuelReport(id, objects, from, to);
            var ids = new HashSet<int>(objects.Select(r => r.Field<int>("ObjectId")));
            var records = _store.Rows("Message").Where(r => ids.Contains(r.Field<int>("ObjectId")) && r.Field<DateTime>("GpsTime") >= from && r.Field<DateTime>("GpsTime") <= to)
                .OrderBy(r => r.Field<int>("ObjectId")).ThenBy(r => r.Field<DateTime>("GpsTime")).ToList();
            var messageIds = new HashSet<long>(records.Select(r => r.Field<long>("MessageId")));
            var dataSet = NewDataSet(
                _store.Copy("Object", "Object", objects, "ObjectId", "Number", "Comment"),
                _store.Copy("Message", "Message", records, MessageColumns),
                _store.Copy("Data", "Data", r => messageIds.Contains(r.Field<long>("MessageId")), "MessageId", "DataSourceId", "Value"),
                _store.Copy("DataSource", "DataSource", r => ids.Contains(r.Field<int>("ObjectId")), DataSourceColumns));
            if (id == "REPORT.ROUTE")
            {
                // The mean of the object's temperature sensors (units °C) over the period, or
                // UNSUPPORTED for an object with none.
                var objectTable = dataSet.Tables["Object"];
                objectTable.Columns.Add("AvgOfAvgTripTemperature", typeof(string));
                foreach (DataRow row in objectTable.Rows)
                {
                    var sources = new HashSet<int>(_store.Rows("DataSource").Where(r => r.Field<int>("ObjectId") == row.Field<int>("ObjectId") && (r.Field<string>("Units") ?? "").EndsWith("C", StringComparison.Ordinal)).Select(r => r.Field<int>("DataSourceId")));
                    var temperatures = dataSet.Tables["Data"].AsEnumerable().Where(r => sources.Contains(r.Field<int>("DataSourceId"))).Select(r => r.Field<double>("Value")).ToList();
                    row["AvgOfAvgTripTemperature"] = temperatures.Count > 0 ? Math.Round(temperatures.Average(), 1).ToString(CultureInfo.InvariantCulture) : "UNSUPPORTED";
                }
            }
            if (id.StartsWith("REPORT.WARNINGS", StringComparison.Ordinal))
            {
                // The warnings are the event log entries of the objects in the period.
                var alarms = _store.Copy("Alarm", "EventLog", r => ids.Contains(r.Field<int>("ObjectId")) && r.Field<DateTime>("DateTime") >= from && r.Field<DateTime>("DateTime") <= to,
                    "ObjectId", "MessageId", "DateTime", "Name", "Value");
                alarms.Columns.Add("Type", typeof(int));
                alarms.Columns.Add("TypeText", typeof(string));
                foreach (DataRow alarm in alarms.Rows)
                    alarm["TypeText"] = alarm["Name"];
                dataSet.Tables.Add(alarms);
            }
            if (id.StartsWith("REPORT.TACHO", StringComparison.Ordinal))
            {
                // The data file holds no tachograph records: the drivers asked for, with no
                // activities or violations.
                var drivers = _store.Copy("DRIVER", "Driver", r => r.Field<int>("ClientId") == clientId && driverIds.Contains(r.Field<int>("DriverId")), "DriverId", "Name");
                dataSet.Tables.Add(drivers);
                foreach (var table in new[] { "ViolationType", "DriverViolation", "DriverViolationCount" })
                {
                    var violations = dataSet.Tables.Add(table);
                    violations.Columns.Add(table == "ViolationType" ? "Name" : "DriverId", table == "ViolationType" ? typeof(string) : typeof(int));
                    violations.Columns.Add("ViolationTypeId", typeof(int));
                    violations.Columns.Add(table == "DriverViolation" ? "Volation" : "Description", typeof(string));
                }
            }
            return dataSet;
        }

        private DataSet DistanceReport(string id, IEnumerable<DataRow> objects, DateTime from, DateTime to)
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
            // The daily details reports read the same days under their own table name; the
            // export of driven distance reads the period from a Dictionary table.
            if (id.Contains("OBJECT") || id.Contains("DATASOURCE"))
                daily.TableName = id.Substring("REPORT.".Length);
            var dictionary = new DataTable("Dictionary") { Locale = CultureInfo.InvariantCulture };
            dictionary.Columns.Add("Key", typeof(string));
            dictionary.Columns.Add("Value", typeof(string));
            dictionary.Rows.Add("DateFrom", from.ToString(CultureInfo.CurrentCulture));
            dictionary.Rows.Add("DateTo", to.ToString(CultureInfo.CurrentCulture));
            return NewDataSet(objectTable, daily, dictionary);
        }

        /// <summary>The trips and stops by day: each with its Date, and the day totals (DayTotals) of each object.</summary>
        private static DataSet DailyTripStops(DataSet tripStops)
        {
            var rows = tripStops.Tables["TripStop"];
            rows.Columns.Add("Date", typeof(DateTime));
            foreach (DataRow row in rows.Rows)
                row["Date"] = row.Field<DateTime>("StartTime").Date;
            var totals = new DataTable("DayTotals") { Locale = CultureInfo.InvariantCulture };
            totals.Columns.Add("ObjectId", typeof(int));
            totals.Columns.Add("Date", typeof(DateTime));
            totals.Columns.Add("Distance", typeof(double));
            totals.Columns.Add("DrivingTime", typeof(TimeSpan));
            totals.Columns.Add("StopTime", typeof(TimeSpan));
            foreach (var day in rows.AsEnumerable().GroupBy(r => new { ObjectId = r.Field<int>("ObjectId"), Date = r.Field<DateTime>("Date") }))
                totals.Rows.Add(day.Key.ObjectId, day.Key.Date, Math.Round(day.Sum(r => r.Field<double>("Distance")), 2),
                    new TimeSpan(day.Where(r => r.Field<bool>("IsTrip")).Sum(r => r.Field<TimeSpan>("Duration").Ticks)),
                    new TimeSpan(day.Where(r => !r.Field<bool>("IsTrip")).Sum(r => r.Field<TimeSpan>("Duration").Ticks)));
            tripStops.Tables.Add(totals);
            return tripStops;
        }

        /// <summary>
        /// Work time (the time moving) of each object and of each object by day, counted from its
        /// trips, under the table and column names the report reads.
        /// </summary>
        private static DataSet WorkTimeReport(string id, DataSet tripStops)
        {
            bool din2 = id.Contains("DIN2"), moto = id == "REPORT.MOTOHOURSDAILY";
            var objectTable = tripStops.Tables["Object"];
            var trips = tripStops.Tables["TripStop"].AsEnumerable().Where(r => r.Field<bool>("IsTrip")).ToList();
            var workTime = new DataTable(din2 ? "Objects" : moto || id == "REPORT.WORKHOURS" ? "Object" : "WorkTime") { Locale = CultureInfo.InvariantCulture };
            var byDay = new DataTable(din2 ? "Day" : moto ? "MotoHoursDaily" : id == "REPORT.WORKHOURS" ? "DailyWorkHours" : "WorkTimeByDay") { Locale = CultureInfo.InvariantCulture };
            foreach (var column in new[] { "ObjectId", "Number", "Comment", "WorkTime", "Distance" })
                workTime.Columns.Add(column, column == "ObjectId" ? typeof(int) : column == "Distance" ? typeof(double) : typeof(string));
            byDay.Columns.Add("ObjectId", typeof(int));
            byDay.Columns.Add(din2 ? "Date" : "Day", typeof(DateTime));
            byDay.Columns.Add("WorkTime", typeof(string));
            byDay.Columns.Add("Distance", typeof(double));
            var total = TimeSpan.Zero;
            foreach (DataRow row in objectTable.Rows)
            {
                var own = trips.Where(r => r.Field<int>("ObjectId") == row.Field<int>("ObjectId")).ToList();
                var time = new TimeSpan(own.Sum(r => r.Field<TimeSpan>("Duration").Ticks));
                total += time;
                workTime.Rows.Add(row["ObjectId"], row["Number"], row["Comment"], time.ToString(), Math.Round(own.Sum(r => r.Field<double>("Distance")), 2));
                foreach (var day in own.GroupBy(r => r.Field<DateTime>("StartTime").Date))
                    byDay.Rows.Add(row["ObjectId"], day.Key, new TimeSpan(day.Sum(r => r.Field<TimeSpan>("Duration").Ticks)).ToString(), Math.Round(day.Sum(r => r.Field<double>("Distance")), 2));
            }
            var dataSet = NewDataSet(workTime, byDay);
            if (moto)
            {
                workTime.Columns.Add("AverageFuelRate", typeof(double));
                byDay.Columns.Add("FuelRate", typeof(double));
                var totals = new DataTable("Total") { Locale = CultureInfo.InvariantCulture };
                totals.Columns.Add("WorkTime", typeof(string));
                totals.Columns.Add("AverageFuelRate", typeof(double));
                totals.Rows.Add(total.ToString());
                dataSet.Tables.Add(totals);
            }
            if (id == "REPORT.WORKHOURS")
                byDay.Columns.Add("LastStopAddress", typeof(string));
            if (id == "REPORT.WORKTIMEDETAILED")
            {
                var detailed = new DataTable("WorkTimeDetailed") { Locale = CultureInfo.InvariantCulture };
                detailed.Columns.Add("ObjectId", typeof(int));
                detailed.Columns.Add("Day", typeof(DateTime));
                detailed.Columns.Add("StartTime", typeof(DateTime));
                detailed.Columns.Add("EndTime", typeof(DateTime));
                detailed.Columns.Add("Duration", typeof(TimeSpan));
                foreach (var trip in trips)
                    detailed.Rows.Add(trip["ObjectId"], trip.Field<DateTime>("StartTime").Date, trip["StartTime"], trip["EndTime"], trip["Duration"]);
                dataSet.Tables.Add(detailed);
            }
            if (id == "REPORT.WORKTIMEDETAILEDEXTENDED")
                dataSet.Tables.Add(workTime.DefaultView.ToTable("Object", false, "ObjectId", "Number", "Comment"));
            return dataSet;
        }

        /// <summary>
        /// The stays of the objects in the client's zones (GeofenceCrossing: entry and exit time),
        /// or for the activity report the minutes spent in each zone by day (Activity).
        /// </summary>
        private DataSet ZoneReport(string id, IList<DataRow> objects, DateTime from, DateTime to)
        {
            var objectTable = _store.Copy("Object", "Object", objects, "ObjectId", "Number", "Comment");
            var crossings = new DataTable("GeofenceCrossing") { Locale = CultureInfo.InvariantCulture };
            crossings.Columns.Add("ObjectId", typeof(int));
            crossings.Columns.Add("ZoneId", typeof(int));
            crossings.Columns.Add("Zone", typeof(string));
            crossings.Columns.Add("EnterTime", typeof(DateTime));
            crossings.Columns.Add("ExitTime", typeof(DateTime));
            crossings.Columns.Add("Duration", typeof(TimeSpan));
            DataTable zones = null;
            foreach (var row in objects)
            {
                var entries = GetGeoZoneEntries(row.Field<int>("ObjectId"), from, to);
                zones = entries.Tables["ZONE"];
                foreach (DataRow state in entries.Tables["ZONESTATE"].Rows)
                    crossings.Rows.Add(state["ObjectId"], state["ZoneId"], zones.AsEnumerable().First(z => z.Field<int>("ZoneId") == state.Field<int>("ZoneId"))["Name"],
                        state["TimeFirst"], state["TimeLast"], state.Field<DateTime>("TimeLast") - state.Field<DateTime>("TimeFirst"));
            }
            if (id == "REPORT.ACTIVITYBYGEOZONE")
            {
                var activity = new DataTable("Activity") { Locale = CultureInfo.InvariantCulture };
                activity.Columns.Add("Day", typeof(DateTime));
                activity.Columns.Add("Activity", typeof(int));
                activity.Columns.Add("Zone", typeof(string));
                foreach (var day in crossings.AsEnumerable().GroupBy(r => new { Day = r.Field<DateTime>("EnterTime").Date, Zone = r.Field<string>("Zone") }))
                    activity.Rows.Add(day.Key.Day, (int)day.Sum(r => r.Field<TimeSpan>("Duration").TotalMinutes), day.Key.Zone);
                return NewDataSet(objectTable, activity);
            }
            var zoneTable = new DataTable("Zone") { Locale = CultureInfo.InvariantCulture };
            zoneTable.Columns.Add("ZoneId", typeof(int));
            zoneTable.Columns.Add("Name", typeof(string));
            foreach (DataRow zone in zones == null ? new DataRow[0] : zones.Rows.Cast<DataRow>().ToArray())
                zoneTable.Rows.Add(zone["ZoneId"], zone["Name"]);
            return NewDataSet(objectTable, zoneTable, crossings);
        }

        /// <summary>
        /// Fuel of each object from its fuel level sensors: the level at the start and end, the
        /// rises (fillings) and falls (pourings, fuel used) with their times, and the distance.
        /// </summary>
        private DataSet FuelReport(string id, IList<DataRow> objects, DateTime from, DateTime to)
        {
            var objectTable = _store.Copy(id == "REPORT.FUELGROUP" ? "FuelGroup" : "Object", "Object", objects, "ObjectId", "Number", "Comment");
            foreach (var column in new[] { "Distance", "FuelUsed", "TankageForStart", "TankageForEnd", "TotalFilling", "TotalPouring" })
                objectTable.Columns.Add(column, typeof(double));
            var fillings = new DataTable(id == "REPORT.FUELTANKCAR" ? "FuelAmount" : "TankFilling") { Locale = CultureInfo.InvariantCulture };
            fillings.Columns.Add("ObjectId", typeof(int));
            fillings.Columns.Add("DateTime", typeof(DateTime));
            fillings.Columns.Add("Filling", typeof(double));
            fillings.Columns.Add("Pouring", typeof(double));
            fillings.Columns.Add("Amount", typeof(double));
            foreach (DataRow row in objectTable.Rows)
            {
                int objectId = row.Field<int>("ObjectId");
                var rows = TrackRows(objectId, from, to, 0);
                var times = rows.ToDictionary(r => r.Field<long>("MessageId"), r => r.Field<DateTime>("GpsTime"));
                var sources = new HashSet<int>(_store.Rows("DataSource").Where(r => r.Field<int>("ObjectId") == objectId && r.Field<short?>("Type") == FuelInputType).Select(r => r.Field<int>("DataSourceId")));
                var levels = _store.Rows("Data").Where(r => sources.Contains(r.Field<int>("DataSourceId")) && times.ContainsKey(r.Field<long>("MessageId")))
                    .OrderBy(r => times[r.Field<long>("MessageId")]).ToList();
                double filling = 0, pouring = 0;
                for (int i = 1; i < levels.Count; i++)
                {
                    double change = levels[i].Field<double>("Value") - levels[i - 1].Field<double>("Value");
                    if (change > 0)
                        filling += change;
                    else
                        pouring -= change;
                    if (change != 0)
                        fillings.Rows.Add(objectId, times[levels[i].Field<long>("MessageId")], Math.Max(change, 0), Math.Max(-change, 0), Math.Abs(change));
                }
                row["Distance"] = Math.Round(Length(rows), 2);
                row["FuelUsed"] = row["TotalPouring"] = Math.Round(pouring, 2);
                row["TotalFilling"] = Math.Round(filling, 2);
                row["TankageForStart"] = levels.Count > 0 ? levels[0].Field<double>("Value") : 0;
                row["TankageForEnd"] = levels.Count > 0 ? levels[levels.Count - 1].Field<double>("Value") : 0;
            }
            return NewDataSet(objectTable, fillings);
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
