// Stand-in for the tracking server: device configurations. Each Configuration row is one
// configuration of an object in one status (active, new = waiting to be sent, ...) or a template
// (of chosen objects, or of the client for a module type: ObjectId empty); its parameter values
// (ConfigurationValue), events (EventConfiguration) and their transports (EventTransport, by
// EventConfigurationId) are its content. A saved configuration becomes a new one in status New,
// which the real server would send to the device; this one only keeps it.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;

    public sealed partial class Service
    {
        /// <summary>ConfigurationStatus values: New (waiting for the device), Template, GlobalTemplate, Default (the starting values of a module type).</summary>
        private const int StatusNew = 3, StatusTemplate = 5, StatusGlobalTemplate = 6, StatusDefault = 7;

        /// <summary>Send methods: by SMS (GPRS is 0, GPRS or SMS 2).</summary>
        private const int SendBySms = 1;

        /// <summary>The tables of a configuration's content, keyed by ConfigurationId.</summary>
        private static readonly string[] ConfigurationContent = { "ConfigurationValue", "EventConfiguration" };

        /// <summary>
        /// The lookup tables every configuration answer carries (rows of other module types left
        /// out), besides the store's *Mapping tables (IO property, CAN input and geofence property mappings).
        /// </summary>
        private static readonly string[] ConfigurationLookups = { "Profile", "MobileProfile", "MobileOperator", "ProfileMobileOp", "AllEventTransport", "ConfigurationParameter", "ModuleTypeModification" };

        private DataRow ConfigurationRow(int configurationId)
        {
            var row = _store.Find("Configuration", "ConfigurationId", configurationId);
            if (row == null)
                throw new ServiceFault(ServiceFault.Application, "Configuration " + configurationId + " does not exist.");
            CheckRow(row);
            return row;
        }

        private DataRow ModuleOf(int objectId)
        {
            var moduleObject = _store.Find("ModuleObject", "ObjectId", objectId);
            return moduleObject == null ? null : _store.Find("Module", "ModuleId", moduleObject["ModuleId"]);
        }

        /// <summary>
        /// The configurations with their content as the configuration forms read them: CONFIGURATION,
        /// STATUS (with the status Name and the configuration's own ConfigurationName), the content
        /// tables, the lookups of the module type (MODULETYPEMODIFICATION: the modification given),
        /// and the object's data sources (SourceName: the name the IO panels show for them).
        /// </summary>
        private DataSet ConfigurationSet(IEnumerable<DataRow> configurations, int clientId, int? moduleType, object modification, int? objectId)
        {
            var list = configurations.OrderByDescending(r => r.Field<DateTime?>("ConfigTime")).ToList();
            var ids = new HashSet<int>(list.Select(r => r.Field<int>("ConfigurationId")));
            var dataSet = NewDataSet(_store.Copy("CONFIGURATION", "Configuration", list));
            var status = _store.Copy("STATUS", "Configuration", list, "ConfigurationId", "StatusId", "Name", "ConfigTime", "Differential", "SendMethod", "Type");
            status.Columns["Name"].ColumnName = "ConfigurationName";
            status.Columns.Add("Name", typeof(string));
            foreach (DataRow row in status.Rows)
            {
                var statusRow = _store.Find("ConfigurationStatus", "StatusId", row["StatusId"]);
                row["Name"] = statusRow == null ? row["StatusId"] : statusRow["Name"];
            }
            dataSet.Tables.Add(status);
            foreach (var table in ConfigurationContent)
                dataSet.Tables.Add(_store.Copy(table.ToUpperInvariant(), table, r => ids.Contains(r.Field<int>("ConfigurationId"))));
            var eventIds = new HashSet<int>(dataSet.Tables["EVENTCONFIGURATION"].AsEnumerable().Select(r => r.Field<int>("EventConfigurationId")));
            dataSet.Tables.Add(_store.Copy("EVENTTRANSPORT", "EventTransport", r => eventIds.Contains(r.Field<int>("EventConfigurationId"))));
            foreach (var table in ConfigurationLookups.Concat(_store.Data.Tables.Cast<DataTable>().Select(t => t.TableName).Where(t => t.EndsWith("Mapping", StringComparison.Ordinal))))
                dataSet.Tables.Add(_store.Copy(table.ToUpperInvariant(), table, r => (!r.Table.Columns.Contains("ModuleTypeId") || r.IsNull("ModuleTypeId") || r.Field<int>("ModuleTypeId") == moduleType)
                    && (table != "ModuleTypeModification" || Equals(r["ModuleTypeModificationId"], modification))));
            // A value carries its parameter's name, pattern and comment (the module type's parameter
            // of its ParameterId), which the editor shows and checks the value by, and its profile's
            // name and mobile profile, which the editor lists beside it.
            var values = dataSet.Tables["CONFIGURATIONVALUE"];
            values.Columns.Add("ProfileName", typeof(string));
            values.Columns.Add("MobileProfileId", typeof(int));
            values.Columns.Add("MobileProfileName", typeof(string));
            foreach (DataRow row in values.Rows)
            {
                var parameter = dataSet.Tables["CONFIGURATIONPARAMETER"].AsEnumerable().FirstOrDefault(p => Equals(p["ParameterId"], row["ParameterId"]));
                if (parameter != null)
                    foreach (var column in new[] { "Name", "Regexp", "Comment" })
                        row[column] = parameter[column];
                var profile = dataSet.Tables["PROFILE"].AsEnumerable().FirstOrDefault(p => Equals(p["ProfileId"], row["ProfileId"]));
                var mobileProfile = profile == null ? null : dataSet.Tables["MOBILEPROFILE"].AsEnumerable().FirstOrDefault(m => Equals(m["MobileProfileId"], profile["MobileProfileId"]));
                if (profile != null)
                    row["ProfileName"] = profile["Name"];
                if (mobileProfile != null)
                {
                    row["MobileProfileId"] = mobileProfile["MobileProfileId"];
                    row["MobileProfileName"] = mobileProfile["Name"];
                }
            }
            var dataSources = _store.Copy("DATASOURCE", "DataSource", r => r.Field<int>("ObjectId") == objectId, DataSourceColumns);
            dataSources.Columns.Add("SourceName", typeof(string));
            foreach (DataRow row in dataSources.Rows)
                row["SourceName"] = row["Name"];
            dataSet.Tables.Add(dataSources);
            dataSet.Tables.Add(_store.Copy("CLIENTDATASOURCE", "ClientDataSource", r => r.Field<int>("ClientId") == clientId));
            return dataSet;
        }

        /// <summary>
        /// An object's configurations, with the templates of its client that fit its module type
        /// (which can be applied to it).
        /// </summary>
        public DataSet GetConfiguration3(int objectId)
        {
            var objectRow = ObjectRow(objectId);
            int clientId = objectRow.Field<int>("ClientId");
            var module = ModuleOf(objectId);
            int? moduleType = module == null ? null : module.Field<int?>("ModuleTypeId");
            var configurations = _store.Rows("Configuration").Where(r => r.Field<int?>("ObjectId") == objectId
                || (r.IsNull("ObjectId") && r.Field<int?>("ClientId") == clientId
                    && (r.Field<int>("StatusId") == StatusTemplate || r.Field<int>("StatusId") == StatusGlobalTemplate)
                    && (r.IsNull("ModuleTypeId") || r.Field<int>("ModuleTypeId") == moduleType)));
            return ConfigurationSet(configurations, clientId, moduleType, module == null ? null : module["ModuleTypeModificationId"], objectId);
        }

        public DataSet GetConfiguration2(int objectId)
        {
            return GetConfiguration3(objectId);
        }

        /// <summary>
        /// A global template of the client for a module type; a configuration id that is no
        /// template (-1 for a new one) gives the Default configuration of the module type as an
        /// unsaved template (ConfigurationId -1), to be saved with SaveConfigurationAsGlobalTemplate.
        /// </summary>
        public DataSet GetGlobalConfiguration3(int clientId, int moduleType, int moduleTypeModification, int configurationId)
        {
            Client(clientId);
            var template = _store.Rows("Configuration").FirstOrDefault(r => r.Field<int>("ConfigurationId") == configurationId
                && r.Field<int>("StatusId") == StatusGlobalTemplate && r.Field<int?>("ClientId") == clientId);
            if (template != null)
                return ConfigurationSet(new[] { template }, clientId, moduleType, template["ModuleTypeModificationId"], null);
            var defaults = _store.Rows("Configuration").Where(r => r.Field<int>("StatusId") == StatusDefault && r.Field<int?>("ModuleTypeId") == moduleType).Take(1).ToList();
            var dataSet = ConfigurationSet(defaults, clientId, moduleType, moduleTypeModification, null);
            if (defaults.Count == 0)
                dataSet.Tables["CONFIGURATION"].Rows.Add(dataSet.Tables["CONFIGURATION"].NewRow());
            if (dataSet.Tables["STATUS"].Rows.Count == 0)
                dataSet.Tables["STATUS"].Rows.Add(dataSet.Tables["STATUS"].NewRow());
            foreach (DataTable table in dataSet.Tables)
                if (table.Columns.Contains("ConfigurationId"))
                    foreach (DataRow row in table.Rows)
                    {
                        row["ConfigurationId"] = -1;
                        row["StatusId"] = StatusGlobalTemplate;
                    }
            var configuration = dataSet.Tables["CONFIGURATION"].Rows[0];
            configuration["ClientId"] = clientId;
            configuration["ModuleTypeId"] = moduleType;
            configuration["ModuleTypeModificationId"] = moduleTypeModification;
            configuration["Name"] = DBNull.Value;
            var status = dataSet.Tables["STATUS"].Rows[0];
            status["ConfigurationName"] = DBNull.Value;
            status["Name"] = _store.Find("ConfigurationStatus", "StatusId", StatusGlobalTemplate)?["Name"] ?? StatusGlobalTemplate;
            return dataSet;
        }

        public DataSet GetGlobalConfiguration2(int clientId, int moduleType, int configurationId)
        {
            return GetGlobalConfiguration3(clientId, moduleType, 0, configurationId);
        }

        public DataSet GetGlobalConfiguration(int clientId, int moduleType, int configurationId)
        {
            return GetGlobalConfiguration3(clientId, moduleType, 0, configurationId);
        }

        /// <summary>
        /// For bulk configuration: the configurations of the objects (newest first, so the first
        /// of an object gives its state) and the client's global templates.
        /// </summary>
        public DataSet GetConfigurationList(int clientId, int[] objectIds)
        {
            Client(clientId);
            var ids = new HashSet<int>(ObjectRows(clientId, -1).Select(r => r.Field<int>("ObjectId")).Intersect(objectIds ?? new int[0]));
            var rows = _store.Rows("Configuration").Where(r =>
                (r.Field<int?>("ObjectId") is int objectId && ids.Contains(objectId) && r.Field<int>("StatusId") != StatusTemplate)
                || (r.IsNull("ObjectId") && r.Field<int?>("ClientId") == clientId && r.Field<int>("StatusId") == StatusGlobalTemplate));
            return NewDataSet(_store.Copy("CONFIGURATION", "Configuration", rows.OrderByDescending(r => r.Field<DateTime?>("ConfigTime"))));
        }

        /// <summary>The parameters the FM1 configuration can hold.</summary>
        public DataSet GetConfigurationParameters()
        {
            return NewDataSet(_store.Copy("CONFIGURATIONPARAMETER", "ConfigurationParameter", r => true));
        }

        /// <summary>
        /// Adds a configuration (its row filled in by <paramref name="fill"/>, under a new id unless
        /// it sets one) with the content of the configuration in <paramref name="source"/>: the one
        /// whose values it holds (the forms send the values of one configuration; the module
        /// configuration sends all of the object's, and the status of the one saved), its events and
        /// their transports. Gives its id.
        /// </summary>
        private int AddConfiguration(DataSet source, Action<DataRow> fill, int? statusId = null)
        {
            var configurations = _store.Table("Configuration");
            var configuration = configurations.NewRow();
            configuration["ConfigurationId"] = _store.NextId("Configuration", "ConfigurationId");
            configuration["ConfigTime"] = DateTime.Now;
            configuration["Differential"] = false;
            configuration["SendMethod"] = 0;
            configuration["Type"] = 0;
            configuration["LoginId"] = LoginId;
            fill(configuration);
            configurations.Rows.Add(configuration);
            int id = configuration.Field<int>("ConfigurationId");

            Func<string, IEnumerable<DataRow>> sent = name => source.Tables.Contains(name)
                ? source.Tables[name].AsEnumerable().Where(r => r.RowState != DataRowState.Deleted
                    && (statusId == null || !r.Table.Columns.Contains("StatusId") || Equals(r["StatusId"], statusId)))
                : Enumerable.Empty<DataRow>();
            var sourceIds = sent("CONFIGURATIONVALUE").Select(r => r["ConfigurationId"]).Distinct().ToList();
            if (sourceIds.Count != 1)
                sourceIds = sent("EVENTCONFIGURATION").Select(r => r["ConfigurationId"]).Distinct().ToList();
            Func<DataRow, bool> ofSource = r => sourceIds.Count != 1 || Equals(r["ConfigurationId"], sourceIds[0]);
            var eventIds = new Dictionary<object, int>();
            foreach (var row in sent("EVENTCONFIGURATION").Where(ofSource))
                eventIds[row["EventConfigurationId"]] = (int)_store.NextId("EventConfiguration", "EventConfigurationId") + eventIds.Count;
            CopyRows("ConfigurationValue", sent("CONFIGURATIONVALUE").Where(ofSource), configuration, null);
            CopyRows("EventConfiguration", sent("EVENTCONFIGURATION").Where(ofSource), configuration, r => r["EventConfigurationId"] = eventIds[r["EventConfigurationId"]]);
            CopyRows("EventTransport", sent("EVENTTRANSPORT").Where(r => eventIds.ContainsKey(r["EventConfigurationId"])), null, r =>
            {
                r["EventConfigurationId"] = eventIds[r["EventConfigurationId"]];
                r["EventTransportId"] = _store.NextId("EventTransport", "EventTransportId");
            });
            return id;
        }

        /// <summary>Adds copies of the rows (the columns the store knows) to a store table, in the configuration when one is given.</summary>
        private void CopyRows(string table, IEnumerable<DataRow> rows, DataRow configuration, Action<DataRow> change)
        {
            var target = _store.Table(table);
            foreach (var row in rows.ToList())
            {
                var copy = target.NewRow();
                foreach (DataColumn column in target.Columns)
                    if (row.Table.Columns.Contains(column.ColumnName) && !row.IsNull(column.ColumnName))
                        copy[column] = row[column.ColumnName];
                if (configuration != null)
                {
                    copy["ConfigurationId"] = configuration["ConfigurationId"];
                    copy["StatusId"] = configuration["StatusId"];
                }
                change?.Invoke(copy);
                target.Rows.Add(copy);
            }
        }

        private void DeleteConfiguration(int configurationId)
        {
            var eventIds = new HashSet<int>(_store.Rows("EventConfiguration").Where(r => r.Field<int>("ConfigurationId") == configurationId).Select(r => r.Field<int>("EventConfigurationId")));
            foreach (var row in _store.Rows("EventTransport").Where(r => eventIds.Contains(r.Field<int>("EventConfigurationId"))).ToList())
                row.Table.Rows.Remove(row);
            Delete("Configuration", "ConfigurationId", configurationId, ConfigurationContent);
        }

        /// <summary>
        /// Keeps a configuration for an object as New, to be sent to its device (by SMS only
        /// while the client may send SMS); it replaces the one still waiting. Gives its id.
        /// </summary>
        private int SaveForObject(int objectId, DataSet configuration, bool differential, int sendMethod, string pollParameter, int? statusId = null)
        {
            var objectRow = ObjectRow(objectId);
            int clientId = objectRow.Field<int>("ClientId");
            if (sendMethod == SendBySms && !SmsAllowed(clientId))
                throw new ServiceFault(ServiceFault.SmsLimit, "SMS sending is not allowed for the client.");
            foreach (var waiting in _store.Rows("Configuration").Where(r => r.Field<int?>("ObjectId") == objectId && r.Field<int>("StatusId") == StatusNew).ToList())
                DeleteConfiguration(waiting.Field<int>("ConfigurationId"));
            var module = ModuleOf(objectId);
            return AddConfiguration(configuration, r =>
            {
                r["ObjectId"] = objectId;
                r["ClientId"] = clientId;
                r["ModuleTypeId"] = module == null ? DBNull.Value : module["ModuleTypeId"];
                r["ModuleTypeModificationId"] = module == null ? DBNull.Value : module["ModuleTypeModificationId"];
                r["StatusId"] = StatusNew;
                r["Differential"] = differential;
                r["SendMethod"] = sendMethod;
                r["PollParameter"] = (object)pollParameter ?? DBNull.Value;
            }, statusId);
        }

        public int SaveFm4Configuration(int objectId, DataSet configuration, int statusId, bool differential, int sendMethod)
        {
            return SaveForObject(objectId, configuration, differential, sendMethod, null);
        }

        public int SaveConfiguration2(int objectId, DataSet configuration, int statusId, bool activeConfigurationPresent)
        {
            return SaveForObject(objectId, configuration, false, 0, null, statusId);
        }

        public int SaveConfigurationWithPollParameter(int objectId, DataSet configuration, int statusId, bool activeConfigurationPresent, string pollParameter)
        {
            return SaveForObject(objectId, configuration, false, 0, pollParameter);
        }

        /// <summary>Makes the configuration a template of each object; gives the id of the last.</summary>
        public int SaveConfigurationAsTemplate(int[] objectIds, DataSet configuration, int statusId)
        {
            int id = 0;
            foreach (var objectId in objectIds ?? new int[0])
            {
                var objectRow = ObjectRow(objectId);
                var module = ModuleOf(objectId);
                id = AddConfiguration(configuration, r =>
                {
                    r["ObjectId"] = objectId;
                    r["ClientId"] = objectRow["ClientId"];
                    r["ModuleTypeId"] = module == null ? DBNull.Value : module["ModuleTypeId"];
                    r["ModuleTypeModificationId"] = module == null ? DBNull.Value : module["ModuleTypeModificationId"];
                    r["StatusId"] = StatusTemplate;
                });
            }
            return id;
        }

        /// <summary>
        /// Saves a template of the client (in the status given): a template id replaces that
        /// template's name and content, any other (-1) adds a new one. Gives its id.
        /// </summary>
        private int SaveClientTemplate(int configurationId, int clientId, string name, DataSet configuration, int status, int? moduleType, int modification, int type, bool differential, int sendMethod)
        {
            Client(clientId);
            var old = _store.Rows("Configuration").FirstOrDefault(r => r.Field<int>("ConfigurationId") == configurationId && r.IsNull("ObjectId") && r.Field<int>("StatusId") == status);
            if (old != null)
            {
                CheckRow(old);
                moduleType = old.Field<int?>("ModuleTypeId");
                DeleteConfiguration(configurationId);
            }
            return AddConfiguration(configuration, r =>
            {
                if (old != null)
                    r["ConfigurationId"] = configurationId;
                r["ClientId"] = clientId;
                r["Name"] = name;
                r["ModuleTypeId"] = (object)moduleType ?? DBNull.Value;
                r["ModuleTypeModificationId"] = modification;
                r["StatusId"] = status;
                r["Type"] = type;
                r["Differential"] = differential;
                r["SendMethod"] = sendMethod;
            });
        }

        public int SaveConfigurationAsGlobalTemplate(int configurationId, int clientId, string name, DataSet configuration, int statusId, int moduleType, bool differential, int sendMethod)
        {
            return SaveClientTemplate(configurationId, clientId, name, configuration, StatusGlobalTemplate, moduleType, 0, 0, differential, sendMethod);
        }

        public int SaveConfigurationAsGlobalTemplate2(int configurationId, int clientId, string name, DataSet configuration, int statusId, int moduleType, int moduleTypeModification, bool differential, int sendMethod)
        {
            return SaveClientTemplate(configurationId, clientId, name, configuration, StatusGlobalTemplate, moduleType, moduleTypeModification, 0, differential, sendMethod);
        }

        /// <summary>A template of the client of one configuration type (geofencing templates), for every module type.</summary>
        public int SaveConfigurationTemplateWithType(int configurationId, int clientId, string name, DataSet configuration, int statusId, int configurationType, int modification, bool differential, int sendMethod, int flag)
        {
            return SaveClientTemplate(configurationId, clientId, name, configuration, StatusTemplate, null, modification, configurationType, differential, sendMethod);
        }

        /// <summary>Applies a template to the objects (as New configurations); gives how many got it.</summary>
        public int SaveBulkConfiguration(int configurationId, bool differential, int sendMethod, int[] objectIds)
        {
            var template = ConfigurationRow(configurationId);
            var content = ConfigurationSet(new[] { template }, template.Field<int>("ClientId"), template.Field<int?>("ModuleTypeId"), template["ModuleTypeModificationId"], null);
            var ids = objectIds ?? new int[0];
            foreach (var objectId in ids)
                SaveForObject(objectId, content, differential, sendMethod, null);
            return ids.Length;
        }

        private DataRow TemplateRow(int configurationId)
        {
            var row = ConfigurationRow(configurationId);
            if (row.Field<int>("StatusId") != StatusTemplate && row.Field<int>("StatusId") != StatusGlobalTemplate)
                throw new ServiceFault(ServiceFault.Application, "Configuration " + configurationId + " is not a template.");
            return row;
        }

        public void RenameConfigurationTemplate(int configurationId, string name)
        {
            TemplateRow(configurationId)["Name"] = name;
        }

        public void DeleteConfigurationTemplate(int configurationId)
        {
            TemplateRow(configurationId);
            DeleteConfiguration(configurationId);
        }

        /// <summary>
        /// Asks an AT1000 for its debug log: kept as a pending request (CommandTypeId Send);
        /// false while one is pending.
        /// </summary>
        public bool RequestAT1000DebugLog(int objectId)
        {
            ObjectRow(objectId);
            if (_store.Rows("At1000CommandLog").Any(r => r.Field<int>("ObjectId") == objectId && r.Field<int>("CommandTypeId") == 1))
                return false;
            _store.Table("At1000CommandLog").Rows.Add(_store.NextId("At1000CommandLog", "CommandLogId"), objectId, 1, DateTime.Now);
            return true;
        }

        /// <summary>The debug log requests and answers of an AT1000 (COMMANDLOG) and the lines of the answers (DEBUGLOG).</summary>
        public DataSet ReadAT1000DebugLog(int objectId)
        {
            ObjectRow(objectId);
            var commands = _store.Copy("COMMANDLOG", "At1000CommandLog", r => r.Field<int>("ObjectId") == objectId);
            var ids = new HashSet<int>(commands.AsEnumerable().Select(r => r.Field<int>("CommandLogId")));
            return NewDataSet(commands, _store.Copy("DEBUGLOG", "At1000DebugLog", r => ids.Contains(r.Field<int>("CommandLogId"))));
        }
    }
}
