// Stand-in for the tracking server: the warning console, warning recipients and policies, and the
// geofencing and alarm rules that raise warnings (kept and given back as the client writes them).
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public sealed partial class Service
    {
        /// <summary>A client's rules: the rule table (by ClientId) and its child tables (by the rule key), under their wire names.</summary>
        private DataSet RuleSet(int clientId, string key, string[] tables, string[] wireNames)
        {
            Client(clientId);
            var rules = _store.Copy(wireNames[0], tables[0], r => r.Field<int>("ClientId") == clientId);
            var ids = new HashSet<int>(rules.AsEnumerable().Select(r => r.Field<int>(key)));
            var dataSet = NewDataSet(rules);
            for (int i = 1; i < tables.Length; i++)
                dataSet.Tables.Add(_store.Copy(wireNames[i], tables[i], r => ids.Contains(r.Field<int>(key))));
            return dataSet;
        }

        /// <summary>Saves a rule set the client sent; rules added get a new id, which their child rows take. Gives the last new id.</summary>
        private int SaveRuleSet(DataSet dataSet, string key, string[] tables, string[] wireNames)
        {
            var rules = dataSet.Tables[wireNames[0]];
            var newIds = new Dictionary<int, int>();
            foreach (DataRow row in rules.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    DeleteRule(Convert.ToInt32(row[key, DataRowVersion.Original]), key, tables);
                    continue;
                }
                CheckClient(Convert.ToInt32(row["ClientId"]));
                int id = row.IsNull(key) ? 0 : Convert.ToInt32(row[key]);
                if (row.RowState == DataRowState.Added || _store.Find(tables[0], key, id) == null)
                    newIds[id] = (int)_store.NextId(tables[0], key) + newIds.Count;
            }
            var copy = dataSet.Copy();
            foreach (DataTable table in copy.Tables)
                if (table.Columns.Contains(key))
                    foreach (DataRow row in table.Rows)
                    {
                        int id;
                        if (row.RowState != DataRowState.Deleted && !row.IsNull(key) && newIds.TryGetValue(Convert.ToInt32(row[key]), out id))
                            row[key] = id;
                    }
            _store.Save(tables[0], copy.Tables[wireNames[0]], key);
            for (int i = 1; i < tables.Length; i++)
                if (copy.Tables.Contains(wireNames[i]))
                {
                    var ruleIds = new HashSet<int>(copy.Tables[wireNames[0]].AsEnumerable().Where(r => r.RowState != DataRowState.Deleted).Select(r => Convert.ToInt32(r[key])));
                    foreach (var row in _store.Rows(tables[i]).Where(r => ruleIds.Contains(r.Field<int>(key))).ToList())
                        row.Table.Rows.Remove(row);
                    var children = copy.Tables[wireNames[i]].Copy();
                    children.AcceptChanges();
                    var target = _store.Table(tables[i]);
                    foreach (DataColumn column in children.Columns)
                        if (!target.Columns.Contains(column.ColumnName))
                            target.Columns.Add(column.ColumnName, column.DataType);
                    foreach (DataRow row in children.Rows)
                    {
                        var added = target.NewRow();
                        foreach (DataColumn column in children.Columns)
                            added[column.ColumnName] = row[column];
                        if (target.Columns[0].ColumnName != key && row.Table.Columns.Contains(target.Columns[0].ColumnName) && row.IsNull(target.Columns[0].ColumnName))
                            added[0] = _store.NextId(tables[i], target.Columns[0].ColumnName);
                        target.Rows.Add(added);
                    }
                }
            return newIds.Values.DefaultIfEmpty(0).Max();
        }

        private void DeleteRule(int id, string key, string[] tables)
        {
            var rule = _store.Find(tables[0], key, id);
            if (rule != null)
                CheckClient(rule.Field<int>("ClientId"));
            foreach (var table in tables)
                foreach (var row in _store.Rows(table).Where(r => r.Field<int>(key) == id).ToList())
                    row.Table.Rows.Remove(row);
        }

        private static readonly string[] GeofencingRuleTables = { "GeofencingRule", "GRuleZone", "GRuleZoneGroup", "GRuleObject", "GRuleWarning" };
        private static readonly string[] GeofencingRuleWire = { "GEOFENCINGRULE", "GRULEZONE", "GRULEZONEGROUP", "GRULEOBJECT", "GRULEWARNING" };
        private static readonly string[] AlarmRuleTables = { "AlarmRule", "ARuleSettings", "ARuleObject", "ARuleRecipient", "ARuleMaintenanceService" };
        private static readonly string[] AlarmRuleWire = { "ALARMRULE", "ARuleSettings", "ARULEOBJECT", "ARULERECIPIENT", "ARULEMAINTENANCESERVICE" };

        public DataSet GetClientGeofencingRules(int clientId)
        {
            var dataSet = RuleSet(clientId, "GeofencingRuleId", GeofencingRuleTables, GeofencingRuleWire);
            dataSet.Tables.Add(_store.Copy("WARNINGRECIPIENT", "WarningRecipient", r => r.Field<int>("ClientId") == clientId));
            dataSet.Tables.Add(_store.Copy("WARNINGPOLICY", "WarningPolicy", r => r.Field<int>("ClientId") == clientId));
            return dataSet;
        }

        public int CreateGeofencingRule(DataSet dataSet)
        {
            return SaveRuleSet(dataSet, "GeofencingRuleId", GeofencingRuleTables, GeofencingRuleWire);
        }

        public void UpdateGeofencingRule(DataSet dataSet)
        {
            SaveRuleSet(dataSet, "GeofencingRuleId", GeofencingRuleTables, GeofencingRuleWire);
        }

        public void DeleteGeofencingRule(int geofencingRuleId)
        {
            DeleteRule(geofencingRuleId, "GeofencingRuleId", GeofencingRuleTables);
        }

        /// <summary>
        /// The alarm rules as the alarm rule window reads them: the rules (ALARMRULE, keyed) with
        /// their settings, the objects (OBJECT, with Enabled, and GroupObject) and recipients
        /// (RECIPIENT: the warning recipients, RecipientId first, in their column order) to
        /// choose from, and the chosen ones of each rule (ARULEOBJECT, ARULERECIPIENT,
        /// ARULEMAINTENANCESERVICE, keyed as the window finds them).
        /// </summary>
        public DataSet GetClientAlarmRules(int clientId)
        {
            var dataSet = RuleSet(clientId, "WarningRuleId", AlarmRuleTables, AlarmRuleWire);
            var objects = ObjectRows(clientId, -1).ToList();
            var objectIds = new HashSet<int>(objects.Select(r => r.Field<int>("ObjectId")));
            var objectTable = _store.Copy("OBJECT", "Object", objects, "ObjectId", "Number", "Comment", "ClientId", "Enabled");
            foreach (DataRow row in objectTable.Rows)
                if (row.IsNull("Enabled"))
                    row["Enabled"] = true;
            var recipients = _store.Copy("RECIPIENT", "WarningRecipient", r => r.Field<int>("ClientId") == clientId);
            recipients.Columns["WarningRecipientId"].ColumnName = "RecipientId";
            dataSet.Tables.AddRange(new[]
            {
                objectTable, recipients,
                _store.Copy("GroupObject", "GroupObject", r => objectIds.Contains(r.Field<int>("ObjectId"))),
                _store.Copy("WARNINGRECIPIENT", "WarningRecipient", r => r.Field<int>("ClientId") == clientId)
            });
            Key(dataSet, "ALARMRULE", "WarningRuleId");
            Key(dataSet, "OBJECT", "ObjectId");
            Key(dataSet, "RECIPIENT", "RecipientId");
            Key(dataSet, "ARULEOBJECT", "ObjectId", "WarningRuleId");
            Key(dataSet, "ARULERECIPIENT", "RecipientId", "WarningRuleId");
            Key(dataSet, "ARULEMAINTENANCESERVICE", "WarningRuleId", "MaintenanceServiceId");
            return dataSet;
        }

        private static void Key(DataSet dataSet, string table, params string[] columns)
        {
            var t = dataSet.Tables[table];
            t.PrimaryKey = columns.Select(c => t.Columns[c]).ToArray();
        }

        public int CreateAlarmRule(DataSet dataSet)
        {
            return SaveRuleSet(dataSet, "WarningRuleId", AlarmRuleTables, AlarmRuleWire);
        }

        public void UpdateAlarmRule(DataSet dataSet)
        {
            SaveRuleSet(dataSet, "WarningRuleId", AlarmRuleTables, AlarmRuleWire);
        }

        public void DeleteAlarmRule(int alarmRuleId)
        {
            DeleteRule(alarmRuleId, "WarningRuleId", AlarmRuleTables);
        }

        public DataSet GetClientWarningRecipients(int clientId)
        {
            Client(clientId);
            return NewDataSet(_store.Copy("WARNINGRECIPIENT", "WarningRecipient", r => r.Field<int>("ClientId") == clientId));
        }

        public DataSet GetClientWarningPolicies(int clientId)
        {
            Client(clientId);
            return NewDataSet(_store.Copy("WARNINGPOLICY", "WarningPolicy", r => r.Field<int>("ClientId") == clientId));
        }

        public int CreateWarningRecipient(DataSet dataSet)
        {
            return Insert("WarningRecipient", dataSet.Tables["WARNINGRECIPIENT"], "WarningRecipientId");
        }

        public void UpdateWarningRecipient(DataSet dataSet)
        {
            _store.Save("WarningRecipient", dataSet.Tables["WARNINGRECIPIENT"], "WarningRecipientId");
        }

        public void DeleteWarningRecipient(int warningRecipientId)
        {
            foreach (var row in _store.Rows("WarningRecipient").Where(r => r.Field<int>("WarningRecipientId") == warningRecipientId).ToList())
            {
                CheckClient(row.Field<int>("ClientId"));
                row.Table.Rows.Remove(row);
            }
        }

        public int CreateWarningPolicy(DataSet dataSet)
        {
            return Insert("WarningPolicy", dataSet.Tables["WARNINGPOLICY"], "WarningPolicyId");
        }

        public void UpdateWarningPolicy(DataSet dataSet)
        {
            Update("WarningPolicy", dataSet.Tables["WARNINGPOLICY"], "WarningPolicyId");
        }

        public void DeleteWarningPolicy(int warningPolicyId)
        {
            Delete("WarningPolicy", "WarningPolicyId", warningPolicyId);
        }

        /// <summary>Console warnings with the number of their object, and the warning types (the console names a type by them).</summary>
        private DataSet ConsoleWarnings(int clientId, Func<DataRow, bool> which)
        {
            Client(clientId);
            var warnings = _store.Copy("CONSOLEWARNING", "ConsoleWarning", r => r.Field<int>("ClientId") == clientId && which(r));
            warnings.Columns.Add("Number", typeof(string));
            foreach (DataRow row in warnings.Rows)
            {
                var objectRow = row.IsNull("ObjectId") ? null : _store.Find("Object", "ObjectId", row["ObjectId"]);
                row["Number"] = objectRow == null ? DBNull.Value : objectRow["Number"];
            }
            return NewDataSet(warnings, _store.Copy("WARNINGTYPE", "WarningType", r => true, "WarningTypeId", "Name", "Restrict"));
        }

        /// <summary>The warnings not yet confirmed.</summary>
        public DataSet GetClientConsoleWarnings(int clientId)
        {
            return ConsoleWarnings(clientId, r => r.IsNull("ConfirmedLoginId"));
        }

        public DataSet GetConsoleWarningsByDate(int clientId, DateTime dateFrom, DateTime dateTo)
        {
            DateTime from = Local(dateFrom), to = Local(dateTo);
            return ConsoleWarnings(clientId, r => r.Field<DateTime>("CreationTime") >= from && r.Field<DateTime>("CreationTime") <= to);
        }

        /// <summary>One warning (ConsoleWarning) with its record (Message) and, for zone warnings, the zone state (ZoneState).</summary>
        public DataSet GetConsoleWarningDetails(int warningId)
        {
            var warning = _store.Find("ConsoleWarning", "WarningId", warningId);
            if (warning == null)
                throw new ServiceFault(ServiceFault.Application, "Warning " + warningId + " does not exist.");
            var dataSet = ConsoleWarnings(warning.Field<int>("ClientId"), r => r.Field<int>("WarningId") == warningId);
            dataSet.Tables[0].TableName = "ConsoleWarning";
            dataSet.Tables[0].PrimaryKey = new[] { dataSet.Tables[0].Columns["WarningId"] };
            var messages = _store.Copy("Message", "Message", r => Equals(r["MessageId"], warning["MessageId"]), MessageColumns);
            messages.PrimaryKey = new[] { messages.Columns["MessageId"] };
            var zoneState = new DataTable("ZoneState");
            zoneState.Columns.Add("ZoneStateId", typeof(int));
            zoneState.Columns.Add("ZoneId", typeof(int));
            zoneState.PrimaryKey = new[] { zoneState.Columns["ZoneStateId"] };
            if (!warning.IsNull("RelatedData"))
                zoneState.Rows.Add(warning["RelatedData"], warning["RelatedData"]);
            dataSet.Tables.Add(messages);
            dataSet.Tables.Add(zoneState);
            return dataSet;
        }

        public bool ConfirmConsoleWarning(int warningId)
        {
            var warning = _store.Find("ConsoleWarning", "WarningId", warningId);
            if (warning == null)
                return false;
            CheckClient(warning.Field<int>("ClientId"));
            if (!warning.IsNull("ConfirmedLoginId"))
                return false;
            warning["ConfirmedLoginId"] = LoginId;
            return true;
        }
    }
}
