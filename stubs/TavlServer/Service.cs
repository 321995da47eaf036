// Stand-in for the tracking server: the operations of its "map2" web service (and of the
// Tavlentry and Google Maps page locators on the same address), each answering from the
// DataStore. This part: login sessions, the client's static data, and the access checks and
// row writing the other parts share.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;

    public sealed partial class Service
    {
        public const string Namespace = "http://localhost/webservices/map2";
        public const string ServerVersion = "3.2.3.0";

        /// <summary>Seconds a login session lives after its last call (the client pings 10 s before); a setting of the server.</summary>
        public static int SessionSeconds = 600;

        /// <summary>The feature a user needs to log in with this program (Features.ClientApp).</summary>
        private const int ClientAppFeature = 18;

        private static readonly string[] WithoutSession = { "Version", "Enter", "GetUrl", "GetGoogleMapsUrl" };

        private readonly DataStore _store;
        private readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();
        private Session _session;
        private AuthHeader _auth;

        public Service(DataStore store, string url)
        {
            _store = store;
            Url = url;
        }

        /// <summary>The address of the main service, e.g. http://127.0.0.1:8080/webservices/map2/Service.asmx.</summary>
        public string Url { get; private set; }

        /// <summary>The session header sent back with the answer of the current call.</summary>
        internal SessionHeader ResponseSession { get; private set; }

        private sealed class Session
        {
            public string Id;
            public DataRow Login;
            public DateTime ExpiresAt;
        }

        /// <summary>
        /// Runs before each operation: every operation but the few that come before the login
        /// needs a live session, given at Enter and sent in the SessionHeader.
        /// </summary>
        internal void BeginCall(string operation, AuthHeader auth, SessionHeader session)
        {
            _auth = auth;
            _session = null;
            ResponseSession = null;
            if (WithoutSession.Contains(operation))
                return;
            Session found;
            if (session == null || session.SessionID == null || !_sessions.TryGetValue(session.SessionID, out found) || found.ExpiresAt < DateTime.Now)
                throw new ServiceFault(ServiceFault.SecurityViolation, "Login session is not valid or has expired.");
            found.ExpiresAt = DateTime.Now.AddSeconds(SessionSeconds);
            _session = found;
            ResponseSession = new SessionHeader { SessionID = found.Id, ExpiresAfterSeconds = SessionSeconds };
        }

        private DataRow Login
        {
            get { return _session.Login; }
        }

        private int LoginId
        {
            get { return Login.Field<int>("LoginId"); }
        }

        private bool IsSystemAdmin
        {
            get { return Login.Field<int>("Role") == -1; }
        }

        /// <summary>A user reaches the data of his own client; a system administrator of every client.</summary>
        private void CheckClient(int clientId)
        {
            if (!IsSystemAdmin && clientId != Login.Field<int>("ClientId"))
                throw new ServiceFault(ServiceFault.SecurityViolation, "Access to client " + clientId + " is denied.");
        }

        private DataRow Client(int clientId)
        {
            CheckClient(clientId);
            var client = _store.Find("Client", "ClientId", clientId);
            if (client == null)
                throw new ServiceFault(ServiceFault.Application, "Client " + clientId + " does not exist.");
            return client;
        }

        private static int[] IdList(object text)
        {
            return Convert.ToString(text, CultureInfo.InvariantCulture).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => int.Parse(x, CultureInfo.InvariantCulture)).ToArray();
        }

        private static DataSet NewDataSet(params DataTable[] tables)
        {
            var dataSet = new DataSet("NewDataSet") { Locale = CultureInfo.InvariantCulture };
            foreach (var table in tables)
                dataSet.Tables.Add(table);
            return dataSet;
        }

        /// <summary>A user reaches a row of his own client: by its ClientId, else by its object.</summary>
        private void CheckRow(DataRow row)
        {
            var version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
            var client = row.Table.Columns["ClientId"];
            var objectColumn = row.Table.Columns["ObjectId"];
            if (client != null && !row.IsNull(client, version))
                CheckClient(Convert.ToInt32(row[client, version], CultureInfo.InvariantCulture));
            else if (objectColumn != null && !row.IsNull(objectColumn, version))
                ObjectRow(Convert.ToInt32(row[objectColumn, version], CultureInfo.InvariantCulture));
        }

        /// <summary>The rows of a client in one table, under the name the client reads.</summary>
        private DataSet ClientRows(string name, string table, int clientId)
        {
            Client(clientId);
            return NewDataSet(_store.Copy(name, table, r => r.Field<int?>("ClientId") == clientId));
        }

        /// <summary>Adds the rows of a table the client sent under new ids (their own ids are the client's guesses); gives the last id.</summary>
        private int Insert(string table, DataTable sent, string key)
        {
            var added = sent.Copy();
            added.Constraints.Clear();
            added.PrimaryKey = new DataColumn[0];
            foreach (DataColumn column in added.Columns)
                column.AllowDBNull = true;
            foreach (DataRow row in added.Rows)
                if (row.RowState != DataRowState.Deleted)
                {
                    CheckRow(row);
                    row[key] = DBNull.Value;
                }
            return _store.Save(table, added, key);
        }

        /// <summary>Writes the rows of a table the client sent over the stored ones (deleted rows are removed).</summary>
        private void Update(string table, DataTable sent, params string[] key)
        {
            foreach (DataRow row in sent.Rows)
            {
                CheckRow(row);
                var version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                var stored = _store.Rows(table).FirstOrDefault(r => key.All(k => Equals(Convert.ToString(r[k], CultureInfo.InvariantCulture), Convert.ToString(row[k, version], CultureInfo.InvariantCulture))));
                if (stored != null)
                    CheckRow(stored);
            }
            _store.Save(table, sent, key);
        }

        /// <summary>Saves the changes of a table the client sent: added rows under new ids, the others over the stored ones.</summary>
        private void SaveChanges(string table, DataTable sent, string key)
        {
            var added = sent == null ? null : sent.GetChanges(DataRowState.Added);
            var changed = sent == null ? null : sent.GetChanges(DataRowState.Modified | DataRowState.Deleted);
            if (added != null)
                Insert(table, added, key);
            if (changed != null)
                Update(table, changed, key);
        }

        /// <summary>Removes a row by its id, with the rows of the child tables that hang on that id.</summary>
        private void Delete(string table, string key, int id, params string[] children)
        {
            var row = _store.Find(table, key, id);
            if (row == null)
                throw new ServiceFault(ServiceFault.Application, table + " " + id + " does not exist.");
            CheckRow(row);
            foreach (var child in children)
                foreach (var childRow in _store.Rows(child).Where(r => Equals(r[key], id)).ToList())
                    childRow.Table.Rows.Remove(childRow);
            row.Table.Rows.Remove(row);
        }

        /// <summary>Times come in as the client sends them (UTC or local); the store keeps local time.</summary>
        private static DateTime Local(DateTime time)
        {
            return time.Kind == DateTimeKind.Utc ? time.ToLocalTime() : time;
        }

        public string Version()
        {
            return ServerVersion;
        }

        /// <summary>
        /// The login: AuthHeader.UserName is "user@clientcode". Gives a new session in the
        /// SessionHeader of the answer.
        /// </summary>
        public ClientContext Enter()
        {
            string userName = _auth == null ? null : _auth.UserName;
            int at = userName == null ? -1 : userName.LastIndexOf('@');
            var client = at < 0 ? null : _store.Rows("Client").FirstOrDefault(r => string.Equals(r.Field<string>("Code"), userName.Substring(at + 1), StringComparison.OrdinalIgnoreCase));
            var login = client == null ? null : _store.Rows("Login").FirstOrDefault(r =>
                r.Field<int>("ClientId") == client.Field<int>("ClientId")
                && string.Equals(r.Field<string>("Name"), userName.Substring(0, at), StringComparison.OrdinalIgnoreCase)
                && r.Field<string>("Password") == _auth.Password);
            if (login == null)
                throw new ServiceFault(ServiceFault.LoginFailed, "Failed to authenticate user in web service");
            if (!client.IsNull("DemoExpires") && Convert.ToDateTime(client["DemoExpires"], CultureInfo.InvariantCulture) < DateTime.Now)
                throw new ServiceFault(ServiceFault.LoginFailed, "Demo client has expired.");
            int[] features = IdList(login.IsNull("Features") ? client["Features"] : login["Features"]);
            if (!features.Contains(ClientAppFeature))
                throw new ServiceFault(ServiceFault.LoginFailed, "Requested feature is disabled.");

            var session = new Session { Id = Guid.NewGuid().ToString("N"), Login = login, ExpiresAt = DateTime.Now.AddSeconds(SessionSeconds) };
            _sessions.Add(session.Id, session);
            _session = session;
            ResponseSession = new SessionHeader { SessionID = session.Id, ExpiresAfterSeconds = SessionSeconds };
            int clientId = client.Field<int>("ClientId");
            var generic = ReadClientStatic(clientId);
            generic.AcceptChanges();
            return new ClientContext
            {
                ClientName = client.Field<string>("Name"),
                Features = features,
                ExtraFeatures = IdList(client["ExtraFeatures"]),
                Generic = generic,
                User = new User
                {
                    Id = login.Field<int>("LoginId"),
                    Name = login.Field<string>("Name"),
                    Role = login.Field<int>("Role"),
                    Client = clientId,
                    MasterGroupId = login.Field<int?>("MasterGroupId")
                }
            };
        }

        public void Ping()
        {
        }

        public void EndLoginSession()
        {
            _sessions.Remove(_session.Id);
            ResponseSession = null;
        }

        /// <summary>The Tavlentry locator: the address of the main service, without its protocol.</summary>
        public string GetUrl(string productVersion, string clientCode)
        {
            return Url.Substring(Url.IndexOf("://", StringComparison.Ordinal) + 3);
        }

        /// <summary>The Google Maps page locator: the address of the map page of the data file.</summary>
        public string GetGoogleMapsUrl(string version, string group)
        {
            var setting = _store.Find("Setting", "Name", "GoogleMapsPage");
            return setting == null ? null : new Uri(new Uri(Url), setting.Field<string>("Value")).ToString();
        }

        public string GetTrackTimeInterval()
        {
            return Client(Login.Field<int>("ClientId")).Field<string>("TrackTimeInterval");
        }

        /// <summary>
        /// The lookup data of a client, which the client keeps as ClientContext.Generic: groups,
        /// filter keys, data sources and their interpretations, drivers, facts about the objects
        /// (ObjectInfo: which are trailers...).
        /// </summary>
        public DataSet ReadClientStatic(int clientId)
        {
            Client(clientId);
            var objectIds = new HashSet<int>(ObjectRows(clientId, -1).Select(r => r.Field<int>("ObjectId")));
            var keyDescriptions = _store.Copy("KeyDescription", "KeyDescription", r => r.Field<int>("ClientId") == clientId);
            var keyDescriptionIds = new HashSet<int>(keyDescriptions.AsEnumerable().Select(r => r.Field<int>("KeyDescriptionId")));
            var clientDataSources = _store.Copy("ClientDataSource", "ClientDataSource", r => r.Field<int>("ClientId") == clientId);
            var clientDataSourceIds = new HashSet<int>(clientDataSources.AsEnumerable().Select(r => r.Field<int>("ClientDataSourceId")));
            // The groups are keyed by GroupId, as the group pickers find them (and add their "no group" row).
            var groups = _store.Copy("GROUP", "Group", r => r.Field<int>("ClientId") == clientId, "GroupId", "ClientId", "Name");
            groups.PrimaryKey = new[] { groups.Columns["GroupId"] };
            return NewDataSet(
                groups,
                keyDescriptions,
                _store.Copy("Key", "Key", r => keyDescriptionIds.Contains(r.Field<int>("KeyDescriptionId")), "KeyId", "KeyDescriptionId", "Name", "Code"),
                clientDataSources,
                _store.Copy("DataSource", "DataSource", r => objectIds.Contains(r.Field<int>("ObjectId")), DataSourceColumns),
                _store.Copy("DataSourceInterpretation", "DataSourceInterpretation", r => clientDataSourceIds.Contains(r.Field<int>("ClientDataSourceId")),
                    "DataSourceInterpretationId", "ClientDataSourceId", "MinValue", "MaxValue", "Meaning"),
                _store.Copy("DRIVER", "Driver", r => r.Field<int>("ClientId") == clientId),
                _store.Copy("ObjectInfo", "ObjectInfo", r => objectIds.Contains(r.Field<int>("ObjectId"))));
        }

        /// <summary>The clients a user may choose: all for a system administrator, else his own.</summary>
        public DataSet GetClientList()
        {
            return NewDataSet(_store.Copy("Client", "Client", r => IsSystemAdmin || r.Field<int>("ClientId") == Login.Field<int>("ClientId"),
                "ClientId", "Name", "Code", "Address", "Contact", "smsSendingEnabled"));
        }

        public bool CheckIfSmsSendingAllowed(int clientId, out SmsSendingStatus status)
        {
            var client = Client(clientId);
            status = (SmsSendingStatus)Enum.Parse(typeof(SmsSendingStatus), client.Field<string>("SmsSendingStatus") ?? "SendingDisabled");
            return status == SmsSendingStatus.SendingEnabled;
        }

        /// <summary>The warning console settings of the user, the warning types and their parameters.</summary>
        public DataSet GetWarningConfiguration(int clientId)
        {
            Client(clientId);
            // Each subscription has its id (SubscribedWarning), a zone subscription the id of the
            // geofencing (type 0) subscription it belongs to (none without that): the settings
            // window keys and relates them by these.
            var subscribed = _store.Copy("SUBSCRIBEDWARNING", "SubscribedWarning", r => r.Field<int>("LoginId") == LoginId, "LoginId", "WarningTypeId");
            subscribed.Columns.Add("SubscribedWarning", typeof(int));
            for (int i = 0; i < subscribed.Rows.Count; i++)
                subscribed.Rows[i]["SubscribedWarning"] = i + 1;
            var geofencing = subscribed.AsEnumerable().FirstOrDefault(r => r.Field<int>("WarningTypeId") == 0);
            var zones = _store.Copy("SUBSCRIBEDWARNINGZONE", "SubscribedWarningZone", r => geofencing != null && r.Field<int>("LoginId") == LoginId, "LoginId", "ZoneId");
            zones.Columns.Add("SubscribedWarningId", typeof(int));
            foreach (DataRow zone in zones.Rows)
                zone["SubscribedWarningId"] = geofencing["SubscribedWarning"];
            return NewDataSet(
                _store.Copy("WarningConfiguration", "WarningConfiguration", r => r.Field<int>("LoginId") == LoginId, "LoginId", "Enabled", "RefreshRate", "OnNew", "Allways"),
                _store.Copy("WARNINGTYPE", "WarningType", r => true, "WarningTypeId", "Name", "Restrict"),
                _store.Copy("PARAMETER", "Parameter", r => r.Field<int?>("ClientId") == clientId && r.Field<int?>("Family") == WarningParameterFamily),
                subscribed, zones);
        }

        public void UpdateWarningConfiguration(DataSet dataSet)
        {
            _store.Save("WarningConfiguration", dataSet.Tables["WarningConfiguration"], "LoginId");
            if (dataSet.Tables.Contains("PARAMETER"))
                _store.Save("Parameter", dataSet.Tables["PARAMETER"], "ParameterId");
            if (dataSet.Tables.Contains("SUBSCRIBEDWARNING"))
                _store.Save("SubscribedWarning", dataSet.Tables["SUBSCRIBEDWARNING"], "LoginId", "WarningTypeId");
            if (dataSet.Tables.Contains("SUBSCRIBEDWARNINGZONE"))
            {
                // A zone subscribed in the window comes with its subscription id only.
                foreach (DataRow zone in dataSet.Tables["SUBSCRIBEDWARNINGZONE"].Rows)
                    if (zone.RowState != DataRowState.Deleted && zone.IsNull("LoginId"))
                        zone["LoginId"] = LoginId;
                _store.Save("SubscribedWarningZone", dataSet.Tables["SUBSCRIBEDWARNINGZONE"], "LoginId", "ZoneId");
            }
        }
    }
}
