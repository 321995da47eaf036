// Stand-in for the tracking server: the event log of the objects (events found in their records,
// alarms) and its confirmation by the users.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public sealed partial class Service
    {
        /// <summary>
        /// Events as the event lists read them: the name, value and limits of each event with the
        /// speed and heading of its record, the units and format of its data source and the user
        /// who confirmed it.
        /// </summary>
        private DataTable EventLog(IEnumerable<DataRow> events)
        {
            var table = _store.Copy("EventLog", "EventLog", events.OrderBy(r => r.Field<long>("EventLogId")),
                "EventLogId", "ObjectId", "MessageId", "DateTime", "Name", "DataSourceId", "Value", "Low", "High", "IsAlarm", "LoginId", "HelpSentLoginId");
            foreach (var column in new[] { "VectorSpeed", "VectorAngle" })
                table.Columns.Add(column, typeof(int));
            foreach (var column in new[] { "Units", "Format", "Username" })
                table.Columns.Add(column, typeof(string));
            foreach (DataRow row in table.Rows)
            {
                var message = _store.Find("Message", "MessageId", row["MessageId"]);
                if (message != null)
                {
                    row["VectorSpeed"] = message["VectorSpeed"];
                    row["VectorAngle"] = message["VectorAngle"];
                }
                var dataSource = row.IsNull("DataSourceId") ? null : _store.Find("DataSource", "DataSourceId", row["DataSourceId"]);
                if (dataSource != null)
                {
                    row["Units"] = dataSource["Units"];
                    row["Format"] = dataSource["Format"];
                }
                // An event without a unit has "-", which the events list shows as no unit.
                if (string.IsNullOrEmpty(row["Units"] as string))
                    row["Units"] = "-";
                var login = row.IsNull("LoginId") ? null : _store.Find("Login", "LoginId", row["LoginId"]);
                if (login != null)
                    row["Username"] = login["Name"];
            }
            return table;
        }

        /// <summary>The event log with the objects and records it refers to.</summary>
        private DataSet EventSet(IEnumerable<DataRow> events)
        {
            var eventLog = EventLog(events);
            var messageIds = new HashSet<long>(eventLog.AsEnumerable().Select(r => r.Field<long>("MessageId")));
            var objectIds = new HashSet<int>(eventLog.AsEnumerable().Select(r => r.Field<int>("ObjectId")));
            return NewDataSet(
                eventLog,
                _store.Copy("Object", "Object", r => objectIds.Contains(r.Field<int>("ObjectId")), "ObjectId", "ClientId", "Number", "Comment"),
                _store.Copy("Message", "Message", r => messageIds.Contains(r.Field<long>("MessageId")), MessageColumns));
        }

        private IEnumerable<DataRow> ClientEvents(int clientId)
        {
            Client(clientId);
            var objectIds = new HashSet<int>(ObjectRows(clientId, -1).Select(r => r.Field<int>("ObjectId")));
            return _store.Rows("EventLog").Where(r => objectIds.Contains(r.Field<int>("ObjectId")) && Arrived(r));
        }

        /// <summary>
        /// Events arrive at their time: those the data file dates after its newest record (moved to
        /// the minute the server starts, see DataStore) are new events minutes after the start.
        /// </summary>
        private static bool Arrived(DataRow eventRow)
        {
            return eventRow.Field<DateTime>("DateTime") <= DateTime.Now;
        }

        public DataSet GetClientEvents(int clientID, DateTime dateFrom, DateTime dateTo)
        {
            DateTime from = Local(dateFrom), to = Local(dateTo);
            return EventSet(ClientEvents(clientID).Where(r => r.Field<DateTime>("DateTime") >= from && r.Field<DateTime>("DateTime") <= to));
        }

        public DataSet GetObjectEvents(int objectId, DateTime dateFrom, DateTime dateTo)
        {
            ObjectRow(objectId);
            DateTime from = Local(dateFrom), to = Local(dateTo);
            return EventSet(_store.Rows("EventLog").Where(r => r.Field<int>("ObjectId") == objectId && Arrived(r) && r.Field<DateTime>("DateTime") >= from && r.Field<DateTime>("DateTime") <= to));
        }

        public long ReadClientEventLastId(int clientID)
        {
            return ClientEvents(clientID).Select(r => r.Field<long>("EventLogId")).DefaultIfEmpty(0).Max();
        }

        public DataSet ReadClientEventsNew(int clientID, long lastEventId)
        {
            return EventSet(ClientEvents(clientID).Where(r => r.Field<long>("EventLogId") > lastEventId));
        }

        private DataRow EventRow(long eventLogId)
        {
            var row = _store.Find("EventLog", "EventLogId", eventLogId);
            if (row == null)
                throw new ServiceFault(ServiceFault.Application, "Event " + eventLogId + " does not exist.");
            ObjectRow(row.Field<int>("ObjectId"));
            return row;
        }

        /// <summary>Marks the event confirmed by the user; false when someone confirmed it before.</summary>
        public bool ConfirmEventLog(long eventLogId)
        {
            var row = EventRow(eventLogId);
            if (!row.IsNull("LoginId"))
                return false;
            row["LoginId"] = LoginId;
            return true;
        }

        public bool ConfirmAlarmEventLog(long eventLogId)
        {
            return ConfirmEventLog(eventLogId);
        }

        /// <summary>Marks that help was sent for the alarm; false when it was marked before.</summary>
        public bool ConfirmHelpSent(long eventLogId)
        {
            var row = EventRow(eventLogId);
            if (!row.IsNull("HelpSentLoginId"))
                return false;
            row["HelpSentLoginId"] = LoginId;
            return true;
        }
    }
}
