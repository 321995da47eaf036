// Stand-in for the tracking server: objects (vehicles), their modules and last positions, groups,
// local groups, alarms and parameters.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;

    public sealed partial class Service
    {
        private static readonly string[] ObjectColumns = { "ObjectId", "Number", "Comment", "ClientId", "VIN" };
        private static readonly string[] MessageColumns = { "MessageId", "ObjectId", "VectorAngle", "VectorSpeed", "Altitude", "GpsTime", "X", "Y", "VisibleSatelites", "Flag" };
        private static readonly string[] DataSourceColumns = { "DataSourceId", "ObjectId", "Units", "Format", "Type", "Min", "Max", "Name", "SourceNameId", "ClientDataSourceId", "AttributeGroupId" };

        /// <summary>
        /// The objects of a client in a group: a real group id gives its members, -2 the objects
        /// in no group, the other special ids (-1 all, -3, -4, 0) every object of the client.
        /// </summary>
        private IEnumerable<DataRow> ObjectRows(int clientId, int groupId)
        {
            var rows = _store.Rows("Object").Where(r => r.Field<int>("ClientId") == clientId || (clientId == -1 && IsSystemAdmin));
            if (groupId > 0)
            {
                var members = new HashSet<int>(_store.Rows("GroupObject").Where(r => r.Field<int>("GroupId") == groupId).Select(r => r.Field<int>("ObjectId")));
                rows = rows.Where(r => members.Contains(r.Field<int>("ObjectId")));
            }
            else if (groupId == -2)
            {
                var grouped = new HashSet<int>(_store.Rows("GroupObject").Select(r => r.Field<int>("ObjectId")));
                rows = rows.Where(r => !grouped.Contains(r.Field<int>("ObjectId")));
            }
            return rows.OrderBy(r => r.Field<int>("ObjectId")).ToList();
        }

        private DataRow ObjectRow(int objectId)
        {
            var row = _store.Find("Object", "ObjectId", objectId);
            if (row == null)
                throw new ServiceFault(ServiceFault.Application, "Object " + objectId + " does not exist.");
            CheckClient(row.Field<int>("ClientId"));
            return row;
        }

        /// <summary>The newest track record of each object.</summary>
        private Dictionary<int, DataRow> LastMessages(IEnumerable<int> objectIds)
        {
            var ids = new HashSet<int>(objectIds);
            return _store.Rows("Message").Where(r => ids.Contains(r.Field<int>("ObjectId")))
                .GroupBy(r => r.Field<int>("ObjectId"))
                .ToDictionary(g => g.Key, g => g.OrderByDescending(r => r.Field<DateTime>("GpsTime")).First());
        }

        /// <summary>
        /// The object list with the last position of each object, as the object panel reads it:
        /// the active alarms first, then Object, Module, Message, Data (sensor values of the last
        /// records), DataSource, ObjectKey, LocalGroup, LocalGroupObject and ObjectTrailerState
        /// (which trailer each object has had from when).
        /// </summary>
        private DataSet LastMessageSet(IList<DataRow> objects)
        {
            var ids = objects.Select(r => r.Field<int>("ObjectId")).ToList();
            var idSet = new HashSet<int>(ids);
            var messages = LastMessages(ids).Values.ToList();
            var messageIds = new HashSet<long>(messages.Select(r => r.Field<long>("MessageId")));
            var moduleObjects = _store.Rows("ModuleObject").Where(r => idSet.Contains(r.Field<int>("ObjectId"))).ToList();
            var module = _store.Table("Module");
            var modules = _store.Copy("Module", "ModuleObject", moduleObjects, "ModuleId", "ObjectId");
            foreach (var column in new[] { "ModuleTypeId", "ModuleTypeModificationId", "Imei" })
                modules.Columns.Add(column, module.Columns[column].DataType);
            foreach (DataRow row in modules.Rows)
            {
                var moduleRow = _store.Find("Module", "ModuleId", row["ModuleId"]);
                if (moduleRow != null)
                    foreach (var column in new[] { "ModuleTypeId", "ModuleTypeModificationId", "Imei" })
                        row[column] = moduleRow[column];
            }
            var localGroups = _store.Copy("LocalGroup", "LocalGroup", r => r.Field<int>("LoginId") == LoginId, "LocalGroupId", "LoginId", "ClientId", "Name");
            var localGroupIds = new HashSet<int>(localGroups.AsEnumerable().Select(r => r.Field<int>("LocalGroupId")));
            var dataSet = NewDataSet(
                Alarms(idSet),
                _store.Copy("Object", "Object", objects, ObjectColumns),
                modules,
                _store.Copy("Message", "Message", messages, MessageColumns),
                _store.Copy("Data", "Data", r => messageIds.Contains(r.Field<long>("MessageId")), "MessageId", "DataSourceId", "Value"),
                _store.Copy("DataSource", "DataSource", r => idSet.Contains(r.Field<int>("ObjectId")), DataSourceColumns),
                _store.Copy("ObjectKey", "ObjectKey", r => idSet.Contains(r.Field<int>("ObjectId")), "ObjectId", "KeyId"),
                localGroups,
                _store.Copy("LocalGroupObject", "LocalGroupObject", r => localGroupIds.Contains(r.Field<int>("LocalGroupId")), "LocalGroupId", "ObjectId"),
                _store.Copy("ObjectTrailerState", "ObjectTrailerState", r => idSet.Contains(r.Field<int>("ObjectId"))),
                Places(messages));
            // The relations the object list follows when it replaces the rows of refreshed objects.
            dataSet.Relations.Add("Object_Message", dataSet.Tables["Object"].Columns["ObjectId"], dataSet.Tables["Message"].Columns["ObjectId"], false);
            dataSet.Relations.Add("Message_Data", dataSet.Tables["Message"].Columns["MessageId"], dataSet.Tables["Data"].Columns["MessageId"], false);
            dataSet.Relations.Add("Object_RGeoInfo", dataSet.Tables["Object"].Columns["ObjectId"], dataSet.Tables["RGeoInfo"].Columns["ObjectId"], false);
            return dataSet;
        }

        /// <summary>
        /// The nearest place of each last record (RGeoInfo): the name of the client's nearest
        /// point of interest and its distance in km.
        /// </summary>
        private DataTable Places(IEnumerable<DataRow> messages)
        {
            var places = new DataTable("RGeoInfo") { Locale = CultureInfo.InvariantCulture };
            places.Columns.Add("ObjectId", typeof(int));
            places.Columns.Add("MessageId", typeof(long));
            places.Columns.Add("Place", typeof(string));
            places.Columns.Add("Distance", typeof(string));
            foreach (var message in messages)
            {
                int clientId = ObjectRow(message.Field<int>("ObjectId")).Field<int>("ClientId");
                double x = message.Field<double>("X"), y = message.Field<double>("Y");
                var nearest = _store.Rows("Point").Where(r => r.Field<int?>("ClientId") == clientId)
                    .Select(r => new { Name = r.Field<string>("Name"), Km = Km(x, y, r.Field<double>("X"), r.Field<double>("Y")) })
                    .OrderBy(p => p.Km).FirstOrDefault();
                if (nearest != null)
                    places.Rows.Add(message["ObjectId"], message["MessageId"], nearest.Name, nearest.Km.ToString("0.0 km", CultureInfo.InvariantCulture));
            }
            return places;
        }

        /// <summary>The distance in km between two positions (longitude x, latitude y).</summary>
        private static double Km(double x1, double y1, double x2, double y2)
        {
            double dx = (x2 - x1) * 111.32 * Math.Cos((y1 + y2) / 2 * Math.PI / 180), dy = (y2 - y1) * 110.57;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>Alarm events of the objects not yet handled: confirmed (LoginId) or with help sent (HelpSentLoginId) are still listed until both are done.</summary>
        private DataTable Alarms(ICollection<int> objectIds)
        {
            var alarms = _store.Rows("EventLog")
                .Where(r => r.Field<bool?>("IsAlarm") == true && objectIds.Contains(r.Field<int>("ObjectId")))
                .Where(r => r.IsNull("LoginId") || r.IsNull("HelpSentLoginId"))
                .GroupBy(r => r.Field<int>("ObjectId"))
                .Select(g => g.OrderByDescending(r => r.Field<DateTime>("DateTime")).First());
            var table = _store.Copy("AlarmInfo", "EventLog", alarms, "ObjectId", "MessageId", "EventLogId", "DateTime", "LoginId", "HelpSentLoginId");
            // One row an object, keyed so: the object list merges a refresh into the list it holds
            // (an object's alarm is replaced, not added twice: its alarm statuses are keyed by object).
            table.PrimaryKey = new[] { table.Columns["ObjectId"] };
            return table;
        }

        public DataSet GetClientLastMsg(int clientId, int groupId, bool flag1, bool flag2)
        {
            Client(clientId);
            return LastMessageSet(ObjectRows(clientId, groupId).ToList());
        }

        /// <summary>As GetClientLastMsg, for the listed objects only.</summary>
        public DataSet GetClientLastMsgByFilter(int clientId, int groupId, int[] objectIds, bool flag1, long[] lastMessageIds)
        {
            Client(clientId);
            var ids = new HashSet<int>(objectIds ?? new int[0]);
            return LastMessageSet(ObjectRows(clientId, groupId).Where(r => ids.Contains(r.Field<int>("ObjectId"))).ToList());
        }

        /// <summary>
        /// The objects whose newest record is not among the message ids the client holds, as
        /// GetClientLastMsg gives them: the object list merges them into the list it holds
        /// (FrmObjects.LastObjectMessagesCompletedAsync), keeping the other objects' rows.
        /// </summary>
        public DataSet GetClientLastMsgDiff(int clientId, int groupId, long[] lastMessageIds, bool flag1, bool flag2)
        {
            Client(clientId);
            var known = new HashSet<long>(lastMessageIds ?? new long[0]);
            var objects = ObjectRows(clientId, groupId).ToList();
            var last = LastMessages(objects.Select(r => r.Field<int>("ObjectId")));
            return LastMessageSet(objects.Where(r =>
            {
                DataRow message;
                return last.TryGetValue(r.Field<int>("ObjectId"), out message) && !known.Contains(message.Field<long>("MessageId"));
            }).ToList());
        }

        public DataSet ReadLastAlarms(int clientId, int groupId)
        {
            Client(clientId);
            return NewDataSet(Alarms(new HashSet<int>(ObjectRows(clientId, groupId).Select(r => r.Field<int>("ObjectId")))));
        }

        /// <summary>The objects of a client (ObjectId, Number, Comment first) with their groups (relation Object_GroupObject).</summary>
        public DataSet GetObjects(int clientId)
        {
            Client(clientId);
            var objects = ObjectRows(clientId, -1).ToList();
            var ids = new HashSet<int>(objects.Select(r => r.Field<int>("ObjectId")));
            var dataSet = NewDataSet(
                _store.Copy("OBJECT", "Object", objects, ObjectColumns),
                _store.Copy("GROUPOBJECT", "GroupObject", r => ids.Contains(r.Field<int>("ObjectId")), "GroupId", "ObjectId"));
            dataSet.Relations.Add("Object_GroupObject", dataSet.Tables["OBJECT"].Columns["ObjectId"], dataSet.Tables["GROUPOBJECT"].Columns["ObjectId"], false);
            return dataSet;
        }

        /// <summary>
        /// The objects of a client with their modules, SIM cards and GPRS settings, devices and
        /// module types (object export, GPRS command and Garmin object pickers).
        /// </summary>
        public DataSet GetClientObjectsExt(int clientId, bool flag)
        {
            Client(clientId);
            var objects = ObjectRows(clientId, -1).ToList();
            var dataSet = ObjectDetails(objects);
            dataSet.Tables.Add(_store.Copy("Client", "Client", r => r.Field<int>("ClientId") == clientId, "ClientId", "Name", "Code"));
            return dataSet;
        }

        /// <summary>One object with its modules, SIM cards, devices, client, module type and mobile profile (object info and details; the geofence editors offer the profiles of its mobile profile).</summary>
        public DataSet GetObjectInfo(int objectId)
        {
            var row = ObjectRow(objectId);
            var dataSet = ObjectDetails(new[] { row });
            int clientId = row.Field<int>("ClientId");
            dataSet.Tables.Add(_store.Copy("Client", "Client", r => r.Field<int>("ClientId") == clientId, "ClientId", "Name", "Code"));
            return dataSet;
        }

        private DataSet ObjectDetails(IList<DataRow> objects)
        {
            var ids = new HashSet<int>(objects.Select(r => r.Field<int>("ObjectId")));
            var moduleObjects = _store.Rows("ModuleObject").Where(r => ids.Contains(r.Field<int>("ObjectId"))).ToList();
            var moduleIds = new HashSet<int>(moduleObjects.Select(r => r.Field<int>("ModuleId")));
            var modules = _store.Rows("Module").Where(r => moduleIds.Contains(r.Field<int>("ModuleId"))).ToList();
            var moduleTypeIds = new HashSet<int>(modules.Where(r => !r.IsNull("ModuleTypeId")).Select(r => r.Field<int>("ModuleTypeId")));
            Func<int, List<DataRow>> simCardModules = slot => _store.Rows("SimCardModule").Where(r => moduleIds.Contains(r.Field<int>("ModuleId")) && r.Field<int>("Slot") == slot).ToList();
            Func<List<DataRow>, HashSet<int>> simCardIds = rows => new HashSet<int>(rows.Select(r => r.Field<int>("SimCardId")));
            var slot1 = simCardModules(1);
            var slot2 = simCardModules(2);
            var simCards1 = _store.Rows("SimCard").Where(r => simCardIds(slot1).Contains(r.Field<int>("SimCardId"))).ToList();
            var simCards2 = _store.Rows("SimCard").Where(r => simCardIds(slot2).Contains(r.Field<int>("SimCardId"))).ToList();
            Func<List<DataRow>, HashSet<int>> gprsIds = rows => new HashSet<int>(rows.Where(r => !r.IsNull("GprsConfigurationId")).Select(r => r.Field<int>("GprsConfigurationId")));
            var objectDevices = _store.Rows("ObjectDevice").Where(r => ids.Contains(r.Field<int>("ObjectId"))).ToList();
            var deviceIds = new HashSet<int>(objectDevices.Select(r => r.Field<int>("DeviceId")));
            var devices = _store.Rows("Device").Where(r => deviceIds.Contains(r.Field<int>("DeviceId"))).ToList();
            var objectRows = _store.Copy("Object", "Object", objects, ObjectColumns.Concat(new[] { "MobileProfileId" }).ToArray());
            var mobileProfileIds = new HashSet<int>(objectRows.AsEnumerable().Where(r => !r.IsNull("MobileProfileId")).Select(r => r.Field<int>("MobileProfileId")));
            return NewDataSet(
                objectRows,
                _store.Copy("MobileProfile", "MobileProfile", r => mobileProfileIds.Contains(r.Field<int>("MobileProfileId")), "MobileProfileId", "Name"),
                _store.Copy("ModuleObject", "ModuleObject", moduleObjects, "ModuleId", "ObjectId"),
                _store.Copy("Module", "Module", modules, "ModuleId", "Imei", "ModuleTypeId", "ModuleTypeModificationId", "SerialNumber", "ImletVersion", "ModuleHwVersion"),
                _store.Copy("ModuleType", "ModuleType", r => moduleTypeIds.Contains(r.Field<int>("ModuleTypeId")), "ModuleTypeId", "Name"),
                _store.Copy("SimCardModule", "SimCardModule", slot1, "ModuleId", "SimCardId"),
                _store.Copy("SimCard", "SimCard", simCards1, "SimCardId", "GsmNumber", "IpAddress", "GprsConfigurationId"),
                _store.Copy("GprsConfig1", "GprsConfiguration", r => gprsIds(simCards1).Contains(r.Field<int>("GprsConfigurationId")), "GprsConfigurationId", "Apn", "GprsLogin", "GprsPassword"),
                _store.Copy("SimCard2Module", "SimCardModule", slot2, "ModuleId", "SimCardId"),
                _store.Copy("SimCard2", "SimCard", simCards2, "SimCardId", "GsmNumber", "IpAddress", "GprsConfigurationId"),
                _store.Copy("GprsConfig2", "GprsConfiguration", r => gprsIds(simCards2).Contains(r.Field<int>("GprsConfigurationId")), "GprsConfigurationId", "Apn", "GprsLogin", "GprsPassword"),
                _store.Copy("ObjectDevice", "ObjectDevice", objectDevices, "ObjectDeviceId", "ObjectId", "DeviceId"),
                _store.Copy("Device", "Device", devices, "DeviceId", "DeviceTypeId", "Name", "SerialNumber"),
                _store.Copy("DeviceType", "DeviceType", r => true, "DeviceTypeId", "Name", "Comment"));
        }

        /// <summary>Saves the number and comment (and VIN) of an edited object.</summary>
        public void ObjectUpdate(DataSet dataSet)
        {
            foreach (DataRow row in dataSet.Tables["Object"].Rows)
                ObjectRow(Convert.ToInt32(row["ObjectId", row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current], CultureInfo.InvariantCulture));
            var objects = dataSet.Tables["Object"].Copy();
            foreach (var column in objects.Columns.Cast<DataColumn>().Where(c => !ObjectColumns.Contains(c.ColumnName) || c.ColumnName == "ClientId").ToList())
                objects.Columns.Remove(column);
            _store.Save("Object", objects, "ObjectId");
        }

        /// <summary>
        /// Adds (Added rows), removes (Deleted rows) and changes (Modified rows: the original key
        /// is replaced by the current one) filter keys of objects.
        /// </summary>
        public void ObjectKeySave(DataSet dataSet)
        {
            foreach (var changed in dataSet.Tables["ObjectKey"].AsEnumerable().Where(r => r.RowState == DataRowState.Modified))
                foreach (var row in _store.Rows("ObjectKey").Where(r => Equals(r["ObjectId"], changed["ObjectId", DataRowVersion.Original]) && Equals(r["KeyId"], changed["KeyId", DataRowVersion.Original])).ToList())
                    row.Table.Rows.Remove(row);
            _store.Save("ObjectKey", dataSet.Tables["ObjectKey"], "ObjectId", "KeyId");
        }

        public DataSet GetClientGroupList(int clientId)
        {
            Client(clientId);
            return NewDataSet(_store.Copy("GROUP", "Group", r => r.Field<int>("ClientId") == clientId, "GroupId", "ClientId", "Name"));
        }

        public int CreateGroup(DataSet dataSet)
        {
            return Insert("Group", dataSet.Tables[0], "GroupId");
        }

        public void UpdateGroup(DataSet dataSet)
        {
            Update("Group", dataSet.Tables[0], "GroupId");
        }

        public void DeleteGroup(int groupId)
        {
            Delete("Group", "GroupId", groupId, GroupMemberTables.Select(m => m[0]).ToArray());
        }

        /// <summary>The tables of the members of a group by member type (object, driver, login): link table, member table, member key.</summary>
        private static readonly string[][] GroupMemberTables =
        {
            new[] { "GroupObject", "Object", "ObjectId" }, new[] { "GroupDriver", "Driver", "DriverId" }, new[] { "GroupLogin", "Login", "LoginId" }
        };

        /// <summary>The member tables of a member type, once the group is found to be of the user's client.</summary>
        private string[] GroupMembers(int groupId, int memberType)
        {
            var group = _store.Find("Group", "GroupId", groupId);
            if (group == null)
                throw new ServiceFault(ServiceFault.Application, "Group " + groupId + " does not exist.");
            CheckRow(group);
            if (memberType < 0 || memberType >= GroupMemberTables.Length)
                throw new ServiceFault(ServiceFault.Application, "Unknown group member type " + memberType + ".");
            return GroupMemberTables[memberType];
        }

        /// <summary>The members of one type in a group (GroupId, MemberId).</summary>
        public DataSet GetGroupMembers(int groupId, int memberType)
        {
            var tables = GroupMembers(groupId, memberType);
            var members = _store.Copy("GROUPMEMBER", tables[0], r => r.Field<int>("GroupId") == groupId, "GroupId", tables[2]);
            members.Columns[tables[2]].ColumnName = "MemberId";
            return NewDataSet(members);
        }

        public void AddGroupMember(int groupId, int memberType, int memberId)
        {
            var tables = GroupMembers(groupId, memberType);
            var member = _store.Find(tables[1], tables[2], memberId);
            if (member == null)
                throw new ServiceFault(ServiceFault.Application, tables[1] + " " + memberId + " does not exist.");
            CheckRow(member);
            if (!_store.Rows(tables[0], "GroupId", tables[2]).Any(r => r.Field<int>("GroupId") == groupId && r.Field<int>(tables[2]) == memberId))
                _store.Table(tables[0]).Rows.Add(groupId, memberId);
        }

        public void DeleteGroupMember(int groupId, int memberType, int memberId)
        {
            var tables = GroupMembers(groupId, memberType);
            foreach (var row in _store.Rows(tables[0]).Where(r => r.Field<int>("GroupId") == groupId && r.Field<int>(tables[2]) == memberId).ToList())
                row.Table.Rows.Remove(row);
        }

        public DataSet GetUserLocalGroupsByClient(int clientId)
        {
            Client(clientId);
            var groups = _store.Copy("LOCALGROUP", "LocalGroup", r => r.Field<int>("LoginId") == LoginId && r.Field<int>("ClientId") == clientId, "LocalGroupId", "LoginId", "ClientId", "Name");
            var ids = new HashSet<int>(groups.AsEnumerable().Select(r => r.Field<int>("LocalGroupId")));
            return NewDataSet(groups, _store.Copy("LOCALGROUPOBJECT", "LocalGroupObject", r => ids.Contains(r.Field<int>("LocalGroupId")), "LocalGroupId", "ObjectId"));
        }

        /// <summary>Adds the local groups added to the set with their objects; each group gets the next free id.</summary>
        public void CreateUserLocalGroupsByClient(DataSet dataSet)
        {
            var groupIds = new Dictionary<int, int>();
            foreach (DataRow row in dataSet.Tables["LOCALGROUP"].Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added))
            {
                var groups = _store.Table("LocalGroup", "LocalGroupId", "LoginId", "ClientId", "Name");
                int id = (int)_store.NextId("LocalGroup", "LocalGroupId");
                groupIds[row.Field<int>("LocalGroupId")] = id;
                groups.Rows.Add(id, LoginId, row["ClientId"], row["Name"]);
            }
            if (dataSet.Tables.Contains("LOCALGROUPOBJECT"))
                foreach (DataRow row in dataSet.Tables["LOCALGROUPOBJECT"].Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added))
                {
                    int id;
                    AddUserLocalGroupObject(groupIds.TryGetValue(row.Field<int>("LocalGroupId"), out id) ? id : row.Field<int>("LocalGroupId"), row.Field<int>("ObjectId"));
                }
        }

        public void AddUserLocalGroupObject(int localGroupId, int objectId)
        {
            ObjectRow(objectId);
            _store.Table("LocalGroupObject", "LocalGroupId", "ObjectId").Rows.Add(localGroupId, objectId);
        }

        public void DeleteUserLocalGroupObject(int localGroupId, int objectId)
        {
            foreach (var row in _store.Rows("LocalGroupObject").Where(r => r.Field<int>("LocalGroupId") == localGroupId && r.Field<int>("ObjectId") == objectId).ToList())
                row.Table.Rows.Remove(row);
        }

        /// <summary>
        /// Parameters of a family (and subfamily, when one is given) that hold for the client: the
        /// general ones (no ClientId), the client's, and the user's own (LoginId); of those with one
        /// name only the nearest holds (the user's over the client's over the general one), as the
        /// callers read the first row of a name and reset an override to show the one it shadowed.
        /// </summary>
        public DataSet GetParameters(int clientId, short family, string subfamily)
        {
            Client(clientId);
            return NewDataSet(_store.Copy("Parameter", "Parameter", _store.Rows("Parameter", ParameterColumns).Where(r =>
                    (r.IsNull("ClientId") || r.Field<int>("ClientId") == clientId)
                    && (r.IsNull("LoginId") || r.Field<int>("LoginId") == LoginId)
                    && r.Field<int>("Family") == family
                    && (string.IsNullOrEmpty(subfamily) || string.Equals(r.Field<string>("Subfamily"), subfamily, StringComparison.OrdinalIgnoreCase)))
                    .GroupBy(r => r.Field<string>("Subfamily") + "\n" + r.Field<string>("Name"))
                    .Select(g => g.OrderBy(r => r.IsNull("LoginId")).ThenBy(r => r.IsNull("ClientId")).First()),
                ParameterColumns));
        }

        private static readonly string[] ParameterColumns = { "ParameterId", "ClientId", "LoginId", "Family", "Subfamily", "Name", "Type", "Comment", "ParamValue" };

        /// <summary>
        /// Saves the parameters of the first table; added rows get new ids (the id a client gives
        /// one is its own guess), and one added with neither client nor user (a report's changed
        /// default) is the client's. Gives the number of rows saved.
        /// </summary>
        public int SaveParameters(int clientId, DataSet parameters)
        {
            Client(clientId);
            var table = parameters.Tables[0].GetChanges() ?? parameters.Tables[0].Clone();
            int added = 0;
            foreach (var row in table.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added))
            {
                row["ParameterId"] = --added;
                if (row.IsNull("ClientId") && row.IsNull("LoginId"))
                    row["ClientId"] = clientId;
            }
            _store.Save("Parameter", table, "ParameterId");
            return table.Rows.Count;
        }

        private const int WarningParameterFamily = 4;
    }
}
