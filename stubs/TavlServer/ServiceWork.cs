// Stand-in for the tracking server: the work around the objects: maintenance services, planned
// actions, service status notes, machinists, railroad stations and work time windows, the client's working time,
// iButton (driver key) records, trailers, the geofence of a device, and the object list filtered
// by how much data the objects sent.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;

    public sealed partial class Service
    {
        /// <summary>The client's maintenance services and their assignments to objects.</summary>
        public DataSet GetClientMaintenanceServices(int clientId)
        {
            Client(clientId);
            var services = _store.Copy("MaintenanceService", "MaintenanceService", r => r.Field<int>("ClientId") == clientId);
            var serviceIds = new HashSet<int>(services.AsEnumerable().Select(r => r.Field<int>("MaintenanceServiceId")));
            return NewDataSet(services, _store.Copy("MaintenanceServiceObject", "MaintenanceServiceObject", r => serviceIds.Contains(r.Field<int>("MaintenanceServiceId"))));
        }

        private void CheckMaintenanceServices(DataTable assignments)
        {
            foreach (DataRow row in assignments.Rows)
                if (row.RowState != DataRowState.Deleted)
                {
                    var service = _store.Find("MaintenanceService", "MaintenanceServiceId", Convert.ToInt32(row["MaintenanceServiceId"], CultureInfo.InvariantCulture));
                    if (service == null)
                        throw new ServiceFault(ServiceFault.Application, "Maintenance service " + row["MaintenanceServiceId"] + " does not exist.");
                    CheckRow(service);
                }
        }

        public int CreateMaintenanceServiceObject(DataSet dataSet)
        {
            CheckMaintenanceServices(dataSet.Tables[0]);
            return Insert("MaintenanceServiceObject", dataSet.Tables[0], "MaintenanceServiceObjectId");
        }

        public void UpdateMaintenanceServiceObject(DataSet dataSet)
        {
            CheckMaintenanceServices(dataSet.Tables[0]);
            Update("MaintenanceServiceObject", dataSet.Tables[0], "MaintenanceServiceObjectId");
        }

        public int CreateMaintenanceService(DataSet dataSet)
        {
            return Insert("MaintenanceService", dataSet.Tables[0], "MaintenanceServiceId");
        }

        public void UpdateMaintenanceService(DataSet dataSet)
        {
            Update("MaintenanceService", dataSet.Tables[0], "MaintenanceServiceId");
        }

        public void DeleteMaintenanceService(int maintenanceServiceId)
        {
            Delete("MaintenanceService", "MaintenanceServiceId", maintenanceServiceId, "MaintenanceServiceObject");
        }

        public void DeleteMaintenanceServiceObject(int maintenanceServiceObjectId)
        {
            Delete("MaintenanceServiceObject", "MaintenanceServiceObjectId", maintenanceServiceObjectId);
        }

        /// <summary>The actions planned for an object (PlannedAction), edited one row at a time.</summary>
        public DataSet GetPlannedActionsByObject(int objectId)
        {
            ObjectRow(objectId);
            return NewDataSet(_store.Copy("PlannedAction", "PlannedAction", r => r.Field<int>("ObjectId") == objectId));
        }

        public int CreatePlannedActions(DataSet dataSet)
        {
            return Insert("PlannedAction", dataSet.Tables[0], "PlannedActionId");
        }

        public void UpdatePlannedActions(DataSet dataSet)
        {
            Update("PlannedAction", dataSet.Tables[0], "PlannedActionId");
        }

        public void DeletePlannedActions(int plannedActionId)
        {
            Delete("PlannedAction", "PlannedActionId", plannedActionId);
        }

        public DataSet ReadServiceStatusTypeList()
        {
            return NewDataSet(_store.Copy("ServiceStatusType", "ServiceStatusType", r => true));
        }

        /// <summary>Notes a service status of an object; gives its id.</summary>
        public int InsertServiceStatus(int serviceStatusTypeId, int objectId, string comment)
        {
            ObjectRow(objectId);
            if (_store.Find("ServiceStatusType", "ServiceStatusTypeId", serviceStatusTypeId) == null)
                throw new ServiceFault(ServiceFault.Application, "Service status type " + serviceStatusTypeId + " does not exist.");
            int id = (int)_store.NextId("ServiceStatus", "ServiceStatusId");
            _store.Table("ServiceStatus").Rows.Add(id, serviceStatusTypeId, objectId, LoginId, comment, DateTime.Now);
            return id;
        }

        /// <summary>The newest service status of each object of a client's group, related to its type.</summary>
        public DataSet ReadLastServiceStatus(int clientId, int groupId)
        {
            if (clientId != -1)
                Client(clientId);
            var objectIds = new HashSet<int>(ObjectRows(clientId, groupId).Select(r => r.Field<int>("ObjectId")));
            var newest = _store.Rows("ServiceStatus").Where(r => objectIds.Contains(r.Field<int>("ObjectId")))
                .GroupBy(r => r.Field<int>("ObjectId")).Select(g => g.OrderByDescending(r => r.Field<DateTime>("DateCreated")).First());
            var dataSet = NewDataSet(_store.Copy("ServiceStatusType", "ServiceStatusType", r => true), _store.Copy("ServiceStatus", "ServiceStatus", newest));
            dataSet.Relations.Add("ServiceStatusType_ServiceStatus", dataSet.Tables[0].Columns["ServiceStatusTypeId"], dataSet.Tables[1].Columns["ServiceStatusTypeId"], false);
            return dataSet;
        }

        public DataSet ReadClientMachinists(int clientId)
        {
            return ClientRows("MACHINIST", "Machinist", clientId);
        }

        public void UpdateMachinistDataset(DataSet dataSet)
        {
            SaveChanges("Machinist", dataSet.Tables["MACHINIST"], "MachinistId");
        }

        public void DeleteMachinist(int machinistId)
        {
            Delete("Machinist", "MachinistId", machinistId);
        }

        public string[] ReadRailroadStations()
        {
            return _store.Rows("RailroadStation").Select(r => r.Field<string>("Name")).OrderBy(n => n, StringComparer.CurrentCulture).ToArray();
        }

        /// <summary>The work time windows of the objects of a client's group (-1: all) that start on the date.</summary>
        public DataSet ReadWorkTimeWindowByDateAndGroup(int loginId, int groupId, int clientId, DateTime date)
        {
            Client(clientId);
            var objectIds = new HashSet<int>(ObjectRows(clientId, groupId).Select(r => r.Field<int>("ObjectId")));
            var day = Local(date).Date;
            // A window saved without its object (or date) belongs to no group's day.
            return NewDataSet(_store.Copy("WorkTimeWindow", "WorkTimeWindow", r => objectIds.Contains(r.Field<int?>("ObjectId") ?? 0) && r.Field<DateTime?>("DateFrom")?.Date == day));
        }

        public void UpdateWorkTimeWindowDataset(DataSet dataSet)
        {
            SaveChanges("WorkTimeWindow", dataSet.Tables["WorkTimeWindow"], "WorkTimeWindowId");
        }

        public void DeleteWorkTimeWindow(int workTimeWindowId)
        {
            Delete("WorkTimeWindow", "WorkTimeWindowId", workTimeWindowId);
        }

        private static readonly string[] WorkingTimeTables = { "AnnualHolidays", "ExceptiveDay" };

        /// <summary>The client's working hours and week days (WorkingTime), holidays and days with other hours.</summary>
        public DataSet GetWorkingTime(int clientId)
        {
            Client(clientId);
            var workingTime = _store.Copy("WorkingTime", "WorkingTime", r => r.Field<int>("ClientId") == clientId);
            var ids = new HashSet<int>(workingTime.AsEnumerable().Select(r => r.Field<int>("WorkingTimeId")));
            var dataSet = NewDataSet(workingTime);
            foreach (var table in WorkingTimeTables)
                dataSet.Tables.Add(_store.Copy(table, table, r => ids.Contains(r.Field<int>("WorkingTimeId"))));
            return dataSet;
        }

        public void UpdateWorkingTime(DataSet dataSet)
        {
            Update("WorkingTime", dataSet.Tables["WorkingTime"], "WorkingTimeId");
            foreach (var table in WorkingTimeTables.Where(t => dataSet.Tables.Contains(t)))
            {
                foreach (DataRow row in dataSet.Tables[table].Rows)
                {
                    var workingTime = _store.Find("WorkingTime", "WorkingTimeId", row["WorkingTimeId", row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current]);
                    if (workingTime == null)
                        throw new ServiceFault(ServiceFault.Application, "Working time " + row["WorkingTimeId"] + " does not exist.");
                    CheckRow(workingTime);
                }
                SaveChanges(table, dataSet.Tables[table], _store.Table(table).Columns[0].ColumnName);
            }
        }

        /// <summary>
        /// The records of an object from..to that carry an iButton reading (MESSAGE), the readings
        /// (IBUTTONDATA), the object and the client's drivers.
        /// </summary>
        public DataSet GetObjectIButtonData(int objectId, DateTime dateFrom, DateTime dateTo)
        {
            var objectRow = ObjectRow(objectId);
            var readings = _store.Rows("IButtonData").ToDictionary(r => r.Field<long>("MessageId"));
            var messages = TrackRows(objectId, dateFrom, dateTo, 0).Where(r => readings.ContainsKey(r.Field<long>("MessageId"))).ToList();
            int clientId = objectRow.Field<int>("ClientId");
            return NewDataSet(
                _store.Copy("MESSAGE", "Message", messages, MessageColumns),
                _store.Copy("OBJECT", "Object", new[] { objectRow }, ObjectColumns),
                _store.Copy("IBUTTONDATA", "IButtonData", messages.Select(r => readings[r.Field<long>("MessageId")])),
                _store.Copy("DRIVER", "Driver", r => r.Field<int>("ClientId") == clientId));
        }

        /// <summary>Keeps the trailer states the client added (an object with its trailer, or with none, from a time); gives how many.</summary>
        public int SaveObjectTrailerStates(int clientId, DataTable dataTable)
        {
            Client(clientId);
            var added = dataTable.GetChanges(DataRowState.Added);
            if (added == null)
                return 0;
            foreach (DataRow row in added.Rows)
            {
                if (ObjectRow(row.Field<int>("ObjectId")).Field<int>("ClientId") != clientId
                    || (!row.IsNull("TrailerId") && ObjectRow(row.Field<int>("TrailerId")).Field<int>("ClientId") != clientId))
                    throw new ServiceFault(ServiceFault.Application, "The object and its trailer must be of client " + clientId + ".");
                _store.Table("ObjectTrailerState").Rows.Add(row["ObjectId"], Local(row.Field<DateTime>("DateFrom")), row["TrailerId"]);
            }
            return added.Rows.Count;
        }

        /// <summary>
        /// The geofence (a rectangle) of an object's device in each configuration status
        /// (Geofencing), the transports of its events (Event) and the lists they are chosen from.
        /// </summary>
        public DataSet GetObjectGeofencing2(int objectId)
        {
            ObjectRow(objectId);
            var transports = _store.Copy("EventTransport", "AllEventTransport", r => true, "TransportId", "TransportName");
            transports.Columns["TransportName"].ColumnName = "Name";
            return NewDataSet(
                _store.Copy("Status", "ConfigurationStatus", r => r.Field<int>("StatusId") != StatusTemplate && r.Field<int>("StatusId") != StatusGlobalTemplate),
                _store.Copy("Geofencing", "ObjectGeofencing", r => r.Field<int>("ObjectId") == objectId),
                _store.Copy("Event", "ObjectGeofencingEvent", r => r.Field<int>("ObjectId") == objectId),
                transports);
        }

        /// <summary>Keeps the geofence sent for an object as New (to be sent to its device), replacing the one still waiting.</summary>
        public void SetObjectGeofencing2(DataSet ds)
        {
            foreach (var table in new[] { "Geofencing", "Event" })
            {
                var store = table == "Geofencing" ? "ObjectGeofencing" : "ObjectGeofencingEvent";
                var sent = ds.Tables[table].AsEnumerable().Where(r => r.RowState != DataRowState.Deleted).ToList();
                foreach (var objectId in ds.Tables["Geofencing"].AsEnumerable().Select(r => r.Field<int>("ObjectId")).Distinct())
                {
                    ObjectRow(objectId);
                    foreach (var row in _store.Rows(store).Where(r => r.Field<int>("ObjectId") == objectId && r.Field<int?>("StatusId") == StatusNew).ToList())
                        row.Table.Rows.Remove(row);
                }
                foreach (var row in sent)
                    ObjectRow(row.Field<int>("ObjectId"));
                CopyRows(store, sent, null, r => r["StatusId"] = StatusNew);
            }
        }

        /// <summary>The client's objects (of all clients for -1) in a group that pass a test, as the object list reads them.</summary>
        private DataSet FilteredObjects(int clientId, int groupId, Func<DataRow, bool> which)
        {
            if (clientId != -1)
                Client(clientId);
            return LastMessageSet(ObjectRows(clientId, groupId).Where(which).ToList());
        }

        /// <summary>The objects whose newest record falls in the period (the stand-in's records have no data channel).</summary>
        public DataSet GetObjectsByLastRecordInPeriodOfTime(int clientId, DateTime dateFrom, DateTime dateTo, DataChannel dataChannel, int groupId)
        {
            DateTime from = Local(dateFrom), to = Local(dateTo);
            var last = LastMessages(ObjectRows(clientId, groupId).Select(r => r.Field<int>("ObjectId")));
            return FilteredObjects(clientId, groupId, r => last.TryGetValue(r.Field<int>("ObjectId"), out var message)
                && message.Field<DateTime>("GpsTime") >= from && message.Field<DateTime>("GpsTime") <= to);
        }

        /// <summary>The objects that sent fewer records than the count in the period.</summary>
        public DataSet GetObjectsFilterLessData(int clientId, DateTime dateFrom, DateTime dateTo, int messageCount, int groupId)
        {
            return FilteredObjects(clientId, groupId, r => TrackRows(r.Field<int>("ObjectId"), dateFrom, dateTo, 0).Count < messageCount);
        }

        /// <summary>
        /// The objects without SMS since a time: none sent to the object's device (the SMS command
        /// log), or none received from its drivers.
        /// </summary>
        public DataSet GetObjectsFilterNoSms(int clientId, DateTime dateFrom, SmsType smsType, bool smsSentToObject, int groupId)
        {
            var from = Local(dateFrom);
            HashSet<int> withSms;
            if (smsSentToObject)
                withSms = new HashSet<int>(_store.Rows("CommandLog").Where(r => r.Field<string>("Channel") == "SMS" && r.Field<DateTime>("SentTime") >= from).Select(r => r.Field<int>("ObjectId")));
            else
            {
                var drivers = new HashSet<int>(_store.Rows("SmsMessage").Where(r => r.IsNull("LoginId") && !r.IsNull("DriverId") && r.Field<DateTime>("TimeStamp") >= from).Select(r => r.Field<int>("DriverId")));
                withSms = new HashSet<int>(_store.Rows("ObjectDriver").Where(r => drivers.Contains(r.Field<int>("DriverId"))).Select(r => r.Field<int>("ObjectId")));
            }
            return FilteredObjects(clientId, groupId, r => !withSms.Contains(r.Field<int>("ObjectId")));
        }
    }
}
