// Stand-in for the tracking server: drivers (and who drives which object now) and the users of a
// client with their features.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;

    public sealed partial class Service
    {
        /// <summary>Longest driving before a break and in a day (seconds), as the driver details count them down.</summary>
        private const int DrivingBeforeBreak = 4 * 3600 + 1800, DrivingInDay = 9 * 3600;

        /// <summary>The drivers with the history of their keys (relations Driver_DriverIButton, Driver_DriverTachoId).</summary>
        public DataSet GetClientDrivers(int clientId)
        {
            Client(clientId);
            var drivers = _store.Copy("DRIVER", "Driver", r => r.Field<int>("ClientId") == clientId);
            var ids = new HashSet<int>(drivers.AsEnumerable().Select(r => r.Field<int>("DriverId")));
            var dataSet = NewDataSet(drivers,
                _store.Copy("DRIVERIBUTTON", "DriverIButton", r => ids.Contains(r.Field<int>("DriverId"))),
                _store.Copy("DRIVERTACHOID", "DriverTachoId", r => ids.Contains(r.Field<int>("DriverId"))));
            dataSet.Relations.Add("Driver_DriverIButton", drivers.Columns["DriverId"], dataSet.Tables["DRIVERIBUTTON"].Columns["DriverId"], false);
            dataSet.Relations.Add("Driver_DriverTachoId", drivers.Columns["DriverId"], dataSet.Tables["DRIVERTACHOID"].Columns["DriverId"], false);
            return dataSet;
        }

        private DataRow DriverRow(int driverId)
        {
            var row = _store.Find("Driver", "DriverId", driverId);
            if (row == null)
                throw new ServiceFault(ServiceFault.Application, "Driver " + driverId + " does not exist.");
            CheckClient(row.Field<int>("ClientId"));
            return row;
        }

        private static object Id(long id)
        {
            return id > 0 ? (object)id : DBNull.Value;
        }

        private static object Expiry(DateTime time)
        {
            return time.Year > 1900 ? (object)Local(time) : DBNull.Value;
        }

        public void NewClientDriver(string name, string gsmNumber, string notes, int clientId, long iButton, DateTime iButtonExpirationDate, string driverId, DateTime driverIdExpirationDate, long rfid, DateTime rfidExpirationDate)
        {
            Client(clientId);
            var row = _store.Table("Driver").NewRow();
            row["DriverId"] = _store.NextId("Driver", "DriverId");
            row["ClientId"] = clientId;
            _store.Table("Driver").Rows.Add(row);
            SetDriver(row, name, gsmNumber, notes, iButton, iButtonExpirationDate, driverId, driverIdExpirationDate, rfid, rfidExpirationDate);
        }

        public void UpdateClientDriver(int id, string name, string gsmNumber, string notes, long iButton, DateTime iButtonExpirationDate, string driverId, DateTime driverIdExpirationDate, long rfid, DateTime rfidExpirationDate)
        {
            SetDriver(DriverRow(id), name, gsmNumber, notes, iButton, iButtonExpirationDate, driverId, driverIdExpirationDate, rfid, rfidExpirationDate);
        }

        private void SetDriver(DataRow row, string name, string gsmNumber, string notes, long iButton, DateTime iButtonExpirationDate, string driverId, DateTime driverIdExpirationDate, long rfid, DateTime rfidExpirationDate)
        {
            row["Name"] = name;
            row["GsmNumber"] = gsmNumber;
            row["Notes"] = notes;
            SetKey(row, "DriverIButton", "IButtonId", Id(iButton), Expiry(iButtonExpirationDate));
            SetKey(row, "DriverTachoId", "TachoDriverId", string.IsNullOrEmpty(driverId) ? (object)DBNull.Value : driverId, Expiry(driverIdExpirationDate));
            row["RFID"] = Id(rfid);
            row["RfidRemoveTime"] = Expiry(rfidExpirationDate);
        }

        /// <summary>
        /// Gives the driver a key (and its remove time); a new key ends the open history row of
        /// the old one now and starts one of its own.
        /// </summary>
        private void SetKey(DataRow driver, string history, string column, object key, object removeTime)
        {
            var open = _store.Rows(history).Where(r => Equals(r["DriverId"], driver["DriverId"]) && (r.IsNull("RemoveTime") || r.Field<DateTime>("RemoveTime") > DateTime.Now)).ToList();
            if (!Equals(driver[column], key))
            {
                foreach (var old in open)
                    old["RemoveTime"] = DateTime.Now;
                if (key != DBNull.Value)
                    _store.Table(history).Rows.Add(driver["DriverId"], key, DateTime.Now, removeTime);
            }
            else
                foreach (var current in open)
                    current["RemoveTime"] = removeTime;
            driver[column] = key;
            driver[column + "RemoveTime"] = removeTime;
        }

        public void DeleteClientDriver(int driverId)
        {
            var row = DriverRow(driverId);
            foreach (var assignment in _store.Rows("ObjectDriver").Where(r => r.Field<int>("DriverId") == driverId).ToList())
                assignment.Table.Rows.Remove(assignment);
            row.Table.Rows.Remove(row);
        }

        /// <summary>
        /// The driver of an object and his working state: driving when the last record moves, and
        /// the time left before a break and before the day's rest, from the driving in the
        /// records of the last record's day.
        /// </summary>
        public DataSet GetDriverInfo(int clientId, int objectId)
        {
            Client(clientId);
            ObjectRow(objectId);
            var assignment = _store.Rows("ObjectDriver").FirstOrDefault(r => r.Field<int>("ObjectId") == objectId);
            var drivers = _store.Copy("Driver", "Driver", r => assignment != null && r.Field<int>("DriverId") == assignment.Field<int>("DriverId"), "DriverId", "ClientId", "Name", "TachoDriverId");
            var working = new DataTable("WorkingInfo");
            working.Columns.Add("CurrentWorkingState", typeof(int));
            working.Columns.Add("TimeToBreak", typeof(int));
            working.Columns.Add("TimeToDayRest", typeof(int));
            DataRow last;
            if (drivers.Rows.Count > 0 && LastMessages(new[] { objectId }).TryGetValue(objectId, out last))
            {
                var day = _store.Rows("Message").Where(r => r.Field<int>("ObjectId") == objectId && r.Field<DateTime>("GpsTime").Date == last.Field<DateTime>("GpsTime").Date)
                    .OrderBy(r => r.Field<DateTime>("GpsTime")).ToList();
                double driving = 0, sinceStop = 0;
                for (int i = 1; i < day.Count; i++)
                {
                    double seconds = (day[i].Field<DateTime>("GpsTime") - day[i - 1].Field<DateTime>("GpsTime")).TotalSeconds;
                    if (day[i].Field<int>("VectorSpeed") > 0)
                    {
                        driving += seconds;
                        sinceStop += seconds;
                    }
                    else
                        sinceStop = 0;
                }
                working.Rows.Add(last.Field<int>("VectorSpeed") > 0 ? 3 : 0, Math.Max(0, DrivingBeforeBreak - (int)sinceStop), Math.Max(0, DrivingInDay - (int)driving));
            }
            return NewDataSet(drivers, working);
        }

        public DataSet GetUsers(int clientId)
        {
            Client(clientId);
            return NewDataSet(Users(r => r.Field<int>("ClientId") == clientId));
        }

        public DataSet GetUser(int loginId)
        {
            var user = Users(r => r.Field<int>("LoginId") == loginId);
            if (user.Rows.Count == 0)
                throw new ServiceFault(ServiceFault.Application, "User " + loginId + " does not exist.");
            CheckClient((int)user.Rows[0]["ClientId"]);
            return NewDataSet(user);
        }

        private DataTable Users(Func<DataRow, bool> which)
        {
            var users = _store.Copy("User", "Login", which, "LoginId", "ClientId", "Name", "Role", "Comment", "MasterGroupId");
            users.Columns["Name"].ColumnName = "User";
            users.Columns["Role"].ColumnName = "RoleId";
            return users;
        }

        public int InsertUser(string userName, string comment, string password, int clientId, int role, int masterGroupId)
        {
            Client(clientId);
            if (_store.Rows("Login").Any(r => r.Field<int>("ClientId") == clientId && string.Equals(r.Field<string>("Name"), userName, StringComparison.OrdinalIgnoreCase)))
                throw new ServiceFault(ServiceFault.Application, "User " + userName + " already exists.");
            int id = (int)_store.NextId("Login", "LoginId");
            _store.Table("Login").Rows.Add(id, clientId, userName, password, role, comment, string.Empty, masterGroupId > 0 ? (object)masterGroupId : DBNull.Value);
            return id;
        }

        /// <summary>Changes a user (an empty password keeps the old one); gives 1.</summary>
        public int UpdateUser(int clientId, int loginId, string userName, string comment, string password, int role, int masterGroupId)
        {
            Client(clientId);
            var row = _store.Find("Login", "LoginId", loginId);
            if (row == null || row.Field<int>("ClientId") != clientId)
                throw new ServiceFault(ServiceFault.Application, "User " + loginId + " does not exist.");
            row["Name"] = userName;
            row["Comment"] = comment;
            if (!string.IsNullOrEmpty(password))
                row["Password"] = password;
            row["Role"] = role;
            row["MasterGroupId"] = masterGroupId > 0 ? (object)masterGroupId : DBNull.Value;
            return 1;
        }

        public void DeleteUser(int loginId)
        {
            GetUser(loginId);
            if (loginId == LoginId)
                throw new ServiceFault(ServiceFault.Application, "A user can not delete himself.");
            var row = _store.Find("Login", "LoginId", loginId);
            row.Table.Rows.Remove(row);
        }

        /// <summary>The client's features, each marked Enabled when the user (-1: a new one) has it.</summary>
        public DataSet GetUserFeatures(int loginId)
        {
            var login = loginId == -1 ? null : _store.Find("Login", "LoginId", loginId);
            var client = _store.Find("Client", "ClientId", login == null ? Login.Field<int>("ClientId") : login.Field<int>("ClientId"));
            CheckClient(client.Field<int>("ClientId"));
            var clientFeatures = IdList(client["Features"]);
            var userFeatures = login == null ? new int[0] : IdList(login.IsNull("Features") ? client["Features"] : login["Features"]);
            var features = _store.Copy("Feature", "Feature", r => clientFeatures.Contains(r.Field<int>("FeatureId")), "FeatureId", "Name");
            features.Columns.Add("Enabled", typeof(bool));
            foreach (DataRow row in features.Rows)
                row["Enabled"] = userFeatures.Contains(row.Field<int>("FeatureId"));
            return NewDataSet(features);
        }

        public void EnableUserFeature(int loginId, int featureId)
        {
            SetUserFeature(loginId, featureId, true);
        }

        public void DisableUserFeature(int loginId, int featureId)
        {
            SetUserFeature(loginId, featureId, false);
        }

        private void SetUserFeature(int loginId, int featureId, bool enabled)
        {
            GetUser(loginId);
            var login = _store.Find("Login", "LoginId", loginId);
            var client = _store.Find("Client", "ClientId", login["ClientId"]);
            var features = IdList(login.IsNull("Features") ? client["Features"] : login["Features"]).Where(f => f != featureId).ToList();
            if (enabled)
                features.Add(featureId);
            login["Features"] = string.Join(" ", features.OrderBy(f => f).Select(f => f.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
