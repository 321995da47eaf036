// Stand-in for the tracking server: the Garmin navigators in the objects: text messages to and
// from them, arrival time (ETA) requests and destination lists. What goes to a navigator is only
// logged (a message without delivery, a request in status Requesting, a destination), never sent.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public sealed partial class Service
    {
        /// <summary>GarminStatus.Requesting: an ETA asked for and not answered yet.</summary>
        private const int EtaRequesting = 3;

        /// <summary>
        /// Garmin messages of the client's objects (of all clients for -1) with their objects
        /// (Object) and the users who wrote them (Login), related as the mailbox reads them.
        /// </summary>
        private DataSet GarminMessages(int clientId, Func<DataRow, bool> which)
        {
            if (clientId != -1)
                Client(clientId);
            var objects = _store.Copy("Object", "Object", ObjectRows(clientId, -1), "ObjectId", "ClientId", "Number");
            var objectIds = new HashSet<int>(objects.AsEnumerable().Select(r => r.Field<int>("ObjectId")));
            var messages = _store.Copy("GarminMessage", "GarminMessage", r => objectIds.Contains(r.Field<int>("ObjectId")) && which(r));
            var loginIds = new HashSet<int>(messages.AsEnumerable().Where(r => !r.IsNull("LoginId")).Select(r => r.Field<int>("LoginId")));
            var logins = _store.Copy("Login", "Login", r => loginIds.Contains(r.Field<int>("LoginId")), "LoginId", "Name");
            logins.Columns["Name"].ColumnName = "User";
            objects.PrimaryKey = new[] { objects.Columns["ObjectId"] };
            logins.PrimaryKey = new[] { logins.Columns["LoginId"] };
            var dataSet = NewDataSet(messages, objects, logins);
            dataSet.Relations.Add("Object_GarminMessage", objects.Columns["ObjectId"], messages.Columns["ObjectId"], false);
            dataSet.Relations.Add("Login_GarminMessage", logins.Columns["LoginId"], messages.Columns["LoginId"], false);
            return dataSet;
        }

        public DataSet GetClientGarminMessages(DateTime dateFrom, DateTime dateTo, int clientId)
        {
            DateTime from = Local(dateFrom), to = Local(dateTo);
            return GarminMessages(clientId, r => r.Field<DateTime>("TimeStamp") >= from && r.Field<DateTime>("TimeStamp") <= to);
        }

        public DataSet GetClientGarminMessagesFromId(int lastMessageId, int clientId)
        {
            return GarminMessages(clientId, r => r.Field<int>("GarminMessageId") > lastMessageId);
        }

        /// <summary>Logs a text message from the user to the objects' navigators (not delivered); gives how many.</summary>
        public int SendGarminMessage(int[] objectIds, string message)
        {
            var ids = objectIds ?? new int[0];
            foreach (var objectId in ids)
            {
                ObjectRow(objectId);
                _store.Table("GarminMessage").Rows.Add(_store.NextId("GarminMessage", "GarminMessageId"), objectId, LoginId, message, DateTime.Now);
            }
            return ids.Length;
        }

        /// <summary>The newest arrival time request of each of the client's objects (EtaRequest).</summary>
        public DataSet GetClientGarminETA(int clientId)
        {
            Client(clientId);
            var objectIds = new HashSet<int>(ObjectRows(clientId, -1).Select(r => r.Field<int>("ObjectId")));
            var newest = _store.Rows("EtaRequest").Where(r => objectIds.Contains(r.Field<int>("ObjectId")))
                .GroupBy(r => r.Field<int>("ObjectId")).Select(g => g.OrderByDescending(r => r.Field<DateTime>("Updated")).First());
            return NewDataSet(_store.Copy("EtaRequest", "EtaRequest", newest));
        }

        /// <summary>Logs an arrival time request to the objects' navigators (status Requesting); gives how many.</summary>
        public int SendGarminEtaRequest(int[] objectIds)
        {
            var ids = objectIds ?? new int[0];
            foreach (var objectId in ids)
            {
                ObjectRow(objectId);
                _store.Table("EtaRequest").Rows.Add(_store.NextId("EtaRequest", "EtaRequestId"), objectId, LoginId, DBNull.Value, DBNull.Value, DateTime.Now, EtaRequesting);
            }
            return ids.Length;
        }

        /// <summary>
        /// The client's objects with a navigator (OBJECT: ObjectId, Number), their destination
        /// lists (DESTINATIONLIST) and the destinations on them (DESTINATION).
        /// </summary>
        public DataSet GetClientGarminDestinations(int clientId)
        {
            Client(clientId);
            var withDevice = new HashSet<int>(_store.Rows("ObjectDevice").Select(r => r.Field<int>("ObjectId")));
            var objects = _store.Copy("OBJECT", "Object", ObjectRows(clientId, -1).Where(r => withDevice.Contains(r.Field<int>("ObjectId"))), "ObjectId", "Number");
            var objectIds = new HashSet<int>(objects.AsEnumerable().Select(r => r.Field<int>("ObjectId")));
            var lists = _store.Copy("DESTINATIONLIST", "GarminDestinationList", r => objectIds.Contains(r.Field<int>("ObjectId")));
            var listIds = new HashSet<int>(lists.AsEnumerable().Select(r => r.Field<int>("DestinationListId")));
            return NewDataSet(objects, lists, _store.Copy("DESTINATION", "GarminDestination", r => listIds.Contains(r.Field<int>("DestinationListId"))));
        }

        /// <summary>Adds a zone to an object's destination list (made when it has none); gives the destination's id.</summary>
        public int AddGarminDestination(int clientId, int? destinationListId, int objectId, int zoneId, int priority, string comment)
        {
            Client(clientId);
            ObjectRow(objectId);
            if (destinationListId == null)
            {
                destinationListId = (int)_store.NextId("GarminDestinationList", "DestinationListId");
                _store.Table("GarminDestinationList").Rows.Add(destinationListId, objectId);
            }
            else if (_store.Rows("GarminDestinationList").All(r => r.Field<int>("DestinationListId") != destinationListId || r.Field<int>("ObjectId") != objectId))
                throw new ServiceFault(ServiceFault.Application, "Destination list " + destinationListId + " is not of object " + objectId + ".");
            int id = (int)_store.NextId("GarminDestination", "DestinationId");
            _store.Table("GarminDestination").Rows.Add(id, destinationListId, zoneId, priority, comment);
            return id;
        }

        public void UpdateGarminDestination(int destinationId, int zoneId, string comment)
        {
            var destination = _store.Find("GarminDestination", "DestinationId", destinationId);
            var list = destination == null ? null : _store.Find("GarminDestinationList", "DestinationListId", destination["DestinationListId"]);
            if (list == null)
                throw new ServiceFault(ServiceFault.Application, "Destination " + destinationId + " does not exist.");
            CheckRow(list);
            destination["ZoneId"] = zoneId;
            destination["Comment"] = comment;
        }
    }
}
