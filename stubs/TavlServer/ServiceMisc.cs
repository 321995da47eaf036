// Stand-in for the tracking server: distances driven today and this month, addresses of places,
// the user's saved places and the objects' settings.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;

    public sealed partial class Service
    {
        /// <summary>The distance each object of the sent MESSAGE table drove since a time, in a DrivenDistance table.</summary>
        private DataSet DrivenDistanceSince(int clientId, DataSet dataSet, DateTime since, string column)
        {
            if (clientId != -1)
                Client(clientId);
            var result = new DataTable("DrivenDistance") { Locale = CultureInfo.InvariantCulture };
            result.Columns.Add("ObjectId", typeof(int));
            result.Columns.Add(column, typeof(double));
            var messages = dataSet == null ? null : dataSet.Tables["MESSAGE"];
            if (messages != null)
                foreach (var objectId in messages.AsEnumerable().Select(r => Convert.ToInt32(r["ObjectId"], CultureInfo.InvariantCulture)).Distinct())
                    result.Rows.Add(objectId, Math.Round(Length(TrackRows(objectId, since, DateTime.Now, 0)), 2));
            return NewDataSet(result);
        }

        public DataSet GetDrivenDistanceInfoToday(int clientId, DataSet dataSet)
        {
            return DrivenDistanceSince(clientId, dataSet, DateTime.Today, "DrivenDistanceToday");
        }

        public DataSet GetDrivenDistanceInfoThisMonth(int clientId, DataSet dataSet)
        {
            return DrivenDistanceSince(clientId, dataSet, new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), "DrivenDistanceThisMonth");
        }

        /// <summary>
        /// The address of a place. The stand-in has no street map: it names the client's zone the
        /// place is in, else the user's saved place nearest to it (within 1 km), else gives the
        /// coordinates.
        /// </summary>
        public string GetAddressFromCoordinates(int clientId, int loginId, double longitude, double latitude, int reverseGeocodingSourceId)
        {
            Client(clientId);
            var zone = _store.Rows("Zone").FirstOrDefault(r => r.Field<int>("ClientId") == clientId && InZone(r, longitude, latitude));
            if (zone != null)
                return zone.Field<string>("Name");
            var place = _store.Rows("LoginLocation").Where(r => r.Field<int>("LoginId") == loginId)
                .Select(r => new { Row = r, Distance = Distance(longitude, latitude, r.Field<double>("Longitude"), r.Field<double>("Latitude")) })
                .Where(x => x.Distance <= 1).OrderBy(x => x.Distance).FirstOrDefault();
            if (place != null)
                return place.Row.Field<string>("Address") ?? place.Row.Field<string>("Title");
            return string.Format(CultureInfo.InvariantCulture, "{0:0.00000}, {1:0.00000}", latitude, longitude);
        }

        /// <summary>The places of the session's user (the program sends its user's id here, LookUpAddressForm).</summary>
        public DataSet GetLoginLocations(int clientId)
        {
            return NewDataSet(_store.Copy("LOGINLOCATIONS", "LoginLocation", r => r.Field<int>("LoginId") == LoginId));
        }

        public void UpdateLoginLocations(DataSet dataSet)
        {
            var table = dataSet.Tables["LOGINLOCATIONS"];
            foreach (DataRow row in table.Rows)
                if (row.RowState != DataRowState.Deleted && Convert.ToInt32(row["LoginId"], CultureInfo.InvariantCulture) != LoginId)
                    throw new ServiceFault(ServiceFault.SecurityViolation, "Places of another user can not be changed.");
            _store.Save("LoginLocation", table, "LoginId", "Ordinal");
        }

        /// <summary>The settings (an XML text) of an object with its data sources.</summary>
        public DataSet ReadObjectSettings(int objectId)
        {
            ObjectRow(objectId);
            return NewDataSet(
                _store.Copy("ObjectSettings", "ObjectSettings", r => r.Field<int>("ObjectId") == objectId),
                _store.Copy("DataSource", "DataSource", r => r.Field<int>("ObjectId") == objectId, DataSourceColumns));
        }

        public int UpdateObjectSettings(DataSet dataSet)
        {
            var table = dataSet.Tables["ObjectSettings"] ?? dataSet.Tables[0];
            foreach (DataRow row in table.Rows)
                if (row.RowState != DataRowState.Deleted)
                    ObjectRow(Convert.ToInt32(row["ObjectId"], CultureInfo.InvariantCulture));
            _store.Save("ObjectSettings", table, "ObjectId");
            return table.Rows.Count;
        }

        /// <summary>Kilometres driven by an object over all its records.</summary>
        public double GetObjectGpsMileage(int objectId)
        {
            return Length(TrackRows(objectId, DateTime.MinValue, DateTime.MaxValue, 0));
        }

        /// <summary>The last value of an object's sensor of one kind (InputType), 0 when it has none.</summary>
        private double LastSensorValue(int objectId, short inputType)
        {
            var sources = new HashSet<int>(_store.Rows("DataSource").Where(r => r.Field<int>("ObjectId") == objectId && r.Field<short?>("Type") == inputType).Select(r => r.Field<int>("DataSourceId")));
            var times = TrackRows(objectId, DateTime.MinValue, DateTime.MaxValue, 0).ToDictionary(r => r.Field<long>("MessageId"), r => r.Field<DateTime>("GpsTime"));
            return _store.Rows("Data").Where(r => sources.Contains(r.Field<int>("DataSourceId")) && times.ContainsKey(r.Field<long>("MessageId")))
                .OrderByDescending(r => times[r.Field<long>("MessageId")]).Select(r => r.Field<double>("Value")).FirstOrDefault();
        }

        /// <summary>The object's odometer (InputType.Odometer).</summary>
        public double GetObjectOdometerMileage(int objectId)
        {
            return LastSensorValue(objectId, 11);
        }

        /// <summary>The object's CAN distance (InputType.CanDistance).</summary>
        public double GetObjectCanMileage(int objectId)
        {
            return LastSensorValue(objectId, 4);
        }

        /// <summary>Seconds the object's ignition (InputType.Ignition) was on since a time: each record with it on counts until the next record.</summary>
        public double GetObjectIgnitionWorktime(int objectId, DateTime sinceDateTime)
        {
            var rows = TrackRows(objectId, sinceDateTime, DateTime.MaxValue, 0);
            var ignition = new HashSet<int>(_store.Rows("DataSource").Where(r => r.Field<int>("ObjectId") == objectId && r.Field<short?>("Type") == 1).Select(r => r.Field<int>("DataSourceId")));
            var on = new HashSet<long>(_store.Rows("Data").Where(r => ignition.Contains(r.Field<int>("DataSourceId")) && r.Field<double>("Value") > 0.5).Select(r => r.Field<long>("MessageId")));
            double seconds = 0;
            for (int i = 1; i < rows.Count; i++)
                if (on.Contains(rows[i - 1].Field<long>("MessageId")))
                    seconds += (rows[i].Field<DateTime>("GpsTime") - rows[i - 1].Field<DateTime>("GpsTime")).TotalSeconds;
            return seconds;
        }
    }
}
