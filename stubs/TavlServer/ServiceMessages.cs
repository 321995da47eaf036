// Stand-in for the tracking server: SMS to drivers and their templates, and the commands and
// location requests for the objects' devices. The real server passes these on to the phones and
// devices; this one only logs them (CommandLog, Request, SmsMessage) and answers as if sent.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public sealed partial class Service
    {
        /// <summary>SendSMS2Driver answers: sent, the driver has no phone number, SMS sending disabled.</summary>
        private const int SmsSent = 1, SmsNoPhoneNumber = 3, SmsDisabled = 5;

        private bool SmsAllowed(int clientId)
        {
            SmsSendingStatus status;
            return CheckIfSmsSendingAllowed(clientId, out status);
        }

        public DataSet GetSmsTemplates(int clientId)
        {
            Client(clientId);
            return NewDataSet(_store.Copy("USERSMS", "SmsTemplate", r => r.Field<int>("ClientId") == clientId));
        }

        public int CreateSmsTemplate(DataSet dataSet)
        {
            return Insert("SmsTemplate", dataSet.Tables["USERSMS"], "UserSmsId");
        }

        public void UpdateSmsTemplate(DataSet dataSet)
        {
            _store.Save("SmsTemplate", dataSet.Tables["USERSMS"], "UserSmsId");
        }

        public void DeleteSmsTemplate(int userSmsId)
        {
            foreach (var row in _store.Rows("SmsTemplate").Where(r => r.Field<int>("UserSmsId") == userSmsId).ToList())
            {
                CheckClient(row.Field<int>("ClientId"));
                row.Table.Rows.Remove(row);
            }
        }

        /// <summary>SMS of a client's drivers: incoming ones have no LoginId; Name is the driver's, User the sender's.</summary>
        private DataSet SmsMessages(int clientId, Func<DataRow, bool> which)
        {
            Client(clientId);
            var messages = _store.Copy("SMSMESSAGE", "SmsMessage", r => r.Field<int>("ClientId") == clientId && which(r));
            messages.Columns.Add("Name", typeof(string));
            messages.Columns.Add("User", typeof(string));
            foreach (DataRow row in messages.Rows)
            {
                var driver = row.IsNull("DriverId") ? null : _store.Find("Driver", "DriverId", row["DriverId"]);
                var login = row.IsNull("LoginId") ? null : _store.Find("Login", "LoginId", row["LoginId"]);
                row["Name"] = driver == null ? DBNull.Value : driver["Name"];
                row["User"] = login == null ? DBNull.Value : login["Name"];
            }
            return NewDataSet(messages);
        }

        public DataSet GetClientSmsMessages(DateTime dateFrom, DateTime dateTo, int clientId, int groupId)
        {
            DateTime from = Local(dateFrom), to = Local(dateTo);
            return SmsMessages(clientId, r => r.Field<DateTime>("TimeStamp") >= from && r.Field<DateTime>("TimeStamp") <= to);
        }

        public DataSet GetClientSmsMessagesFromId(int minSmsMessageId, int clientId, int groupId)
        {
            return SmsMessages(clientId, r => r.Field<int>("SmsMessageId") > minSmsMessageId);
        }

        public int SendSMS2Driver(int driverId, string message, int clientId)
        {
            Client(clientId);
            var driver = DriverRow(driverId);
            if (!SmsAllowed(clientId))
                return SmsDisabled;
            if (string.IsNullOrEmpty(driver.Field<string>("GsmNumber")))
                return SmsNoPhoneNumber;
            _store.Table("SmsMessage").Rows.Add(_store.NextId("SmsMessage", "SmsMessageId"), clientId, driverId, LoginId, driver["GsmNumber"], message, DateTime.Now);
            return SmsSent;
        }

        /// <summary>The SMS commands there are (SMSCOMMAND), for every module type.</summary>
        public DataSet GetSmsCommands()
        {
            return NewDataSet(_store.Copy("SMSCOMMAND", "SmsCommand", r => true));
        }

        private int? ModuleType(int objectId)
        {
            var moduleObject = _store.Find("ModuleObject", "ObjectId", objectId);
            var module = moduleObject == null ? null : _store.Find("Module", "ModuleId", moduleObject["ModuleId"]);
            return module == null ? null : module.Field<int?>("ModuleTypeId");
        }

        /// <summary>The SMS commands the module of an object understands.</summary>
        public DataSet GetObjectCommands(int objectId)
        {
            ObjectRow(objectId);
            int? moduleType = ModuleType(objectId);
            return NewDataSet(_store.Copy("SmsCommand", "SmsCommand", r => r.Field<int?>("ModuleTypeId") == moduleType));
        }

        /// <summary>The user's objects whose module understands the command.</summary>
        public DataSet GetObjectsIdListBySmsCommand(int commandId)
        {
            var command = _store.Find("SmsCommand", "CommandId", commandId);
            var objects = ObjectRows(Login.Field<int>("ClientId"), -1).Where(r => command != null && ModuleType(r.Field<int>("ObjectId")) == command.Field<int?>("ModuleTypeId"));
            return NewDataSet(_store.Copy("Object", "Object", objects, "ObjectId"));
        }

        /// <summary>Logs an SMS command to an object's device; 0 when it is taken, 1 when the module does not know it.</summary>
        public byte SendSMSCommand(int objectId, int commandId, string parameter, int clientId)
        {
            Client(clientId);
            ObjectRow(objectId);
            if (!SmsAllowed(clientId))
                throw new ServiceFault(ServiceFault.SmsLimit, "SMS sending is not allowed for the client.");
            var command = _store.Find("SmsCommand", "CommandId", commandId);
            if (command == null || command.Field<int?>("ModuleTypeId") != ModuleType(objectId))
                return 1;
            _store.Table("CommandLog").Rows.Add(_store.NextId("CommandLog", "CommandLogId"), objectId, commandId, LoginId, parameter, "SMS", DateTime.Now);
            return 0;
        }

        public byte[] SendSMSCommandArray(int[] objectIds, int commandId, string parameter, int clientId)
        {
            return (objectIds ?? new int[0]).Select(id => SendSMSCommand(id, commandId, parameter, clientId)).ToArray();
        }

        /// <summary>The last location request of each listed object (all of the client's when none are listed) and its answer.</summary>
        private DataSet Requests(int clientId, ICollection<int> objectIds)
        {
            Client(clientId);
            var ids = new HashSet<int>(ObjectRows(clientId, -1).Select(r => r.Field<int>("ObjectId")).Where(id => objectIds == null || objectIds.Contains(id)));
            var last = _store.Rows("Request").Where(r => ids.Contains(r.Field<int>("ObjectId")))
                .GroupBy(r => r.Field<int>("ObjectId")).Select(g => g.OrderByDescending(r => r.Field<DateTime>("RequestTime")).First());
            return NewDataSet(_store.Copy("REQUEST", "Request", last));
        }

        public DataSet GetClientLastRequest(int clientId)
        {
            return Requests(clientId, null);
        }

        public DataSet GetClientLastRequestByObj(int clientId, int[] objList)
        {
            return Requests(clientId, objList ?? new int[0]);
        }

        /// <summary>Logs a location request to the objects' devices; with no devices here, none is answered.
        /// Gives each object's sending result (object id, then 0 for sent), as the client reads it.</summary>
        public DataSet SendSpecifiedRequestCommand(int clientId, int[] objList, int commandId)
        {
            Client(clientId);
            var ids = objList ?? new int[0];
            var results = new DataTable("Result");
            results.Columns.Add("ObjectId", typeof(int));
            results.Columns.Add("Result", typeof(int));
            foreach (var objectId in ids)
            {
                ObjectRow(objectId);
                _store.Table("Request").Rows.Add(objectId, commandId, DateTime.Now, DBNull.Value);
                results.Rows.Add(objectId, 0);
            }
            return NewDataSet(results);
        }

        public DataSet SendSpecifiedRequestCommands(int clientId, int[] objList, int[] commandIdList)
        {
            DataSet result = null;
            foreach (var commandId in commandIdList ?? new int[0])
                result = SendSpecifiedRequestCommand(clientId, objList, commandId);
            return result ?? Requests(clientId, objList ?? new int[0]);
        }

        public DataSet SendRequestCommand(int clientId, int[] objList)
        {
            return SendSpecifiedRequestCommand(clientId, objList, 0);
        }
    }
}
