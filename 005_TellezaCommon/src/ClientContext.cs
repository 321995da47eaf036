using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using Jalterex.ScopedStorage;

namespace Telleza.Common
{
    /// <summary>
    /// This class can be set once, and then read each time the client requires context.
    /// Value for this class is set, when the user logs in.
    /// IsAvl can not login without valid client
    /// </summary>
    public class ClientContext : IClientContext
    {
        // Store value for the generic 
        private DataSet _dataSet;

        private DataTable _masterGroupFeatures;
        private DataTable _masterGroupExtraFeatures;

        // IMPORTANT: Make sure, all private values are copied, when they are stored and retrieved
        private int[] _featureList = new int[0];

        // Stores meta-features which are not really features, 
        // but just another set of additional permissions.
        // For example, extra feature INPUT/OUTPUT ASSIGNMENT allows
        // the user to assign input/outputs to inputs on the server.
        private int[] _extraFeatureList = new int[0];

        /// <summary>
        /// Private so that instances come only from Default, one per scope.
        /// </summary>
        private ClientContext() { }

        /// <summary>
        /// Default client context. Values for this object is set, when the client logs into the system
        /// </summary>
        public static ClientContext Default
        {
            get
            {
                // Look for a scoped instance first
                ClientContext instance = ScopedStorageProvider.Current.Get<ClientContext>();

                // If nothing is found in the scoped storage, create one and store it there
                if (instance == null)
                {
                    instance = new ClientContext();
                    ScopedStorageProvider.Current.Set(instance);
                }

                return instance;
            }
        }

        public string ClientName { get; set; }

        public User User { get; set; }

        /// <summary>
        /// How old the last message of a listed object may be; AllObjects until it is set.
        /// </summary>
        public MaxAge MaxAge { get; set; }

        /// <summary>
        /// Feature IDs
        /// </summary>
        public int[] Features
        {
            get
            {
                // Returns a copy so callers cannot change the stored feature list through the
                // array they get.
                int[] featuresCopy = new int[_featureList.Length];
                _featureList.CopyTo(featuresCopy,0);
                return featuresCopy;
            }
            set
            {
                // Null is stored as an empty list, so HasFeature never meets a null array.
                if (value == null)
                {
                    _featureList = new int[0];
                    return;
                }
                // Copies the incoming array so later changes by the caller do not alter the stored
                // features.
                _featureList = new int[value.Length];
                value.CopyTo(_featureList,0);
            }
        }

        /// <summary>
        /// Extra Feature IDs
        /// </summary>
        public int[] ExtraFeatures
        {
            get
            {
                int[] extraFeaturesCopy = new int[_extraFeatureList.Length];
                _extraFeatureList.CopyTo(extraFeaturesCopy, 0);
                return extraFeaturesCopy;
            }
            set
            {
                if (value == null)
                {
                    _extraFeatureList = new int[0];
                    return;
                }
                _extraFeatureList = new int[value.Length];
                value.CopyTo(_extraFeatureList, 0);
            }
        }

        /// <summary>
        /// Generic DataSet object. This DataSet contains all context lookup data. It is initialized
        /// after login event is processed. This object includes the following list of DataTables:
        /// - DIO
        /// - GPSCarListDisplayDataType
        /// - GPSCarListDisplayDataTypePublic
        /// - KeyDescription
        /// - KeyGroup
        /// - OutputType
        /// - PublicOutputType
        /// - User_User
        /// - Vehicletype
        /// - VehicleTypePublic
        /// <remarks>
        /// Note that the lookup of DataTables in this DataSet is CASE-SENSITIVE.
        /// </remarks>
        /// </summary>
        public DataSet Generic
        {
            get
            {
                return _dataSet;
            }
            set
            {
                if (value != null)
                {
                    // Keys and relations are set before the merge, so Merge can match
                    // CLIENTDATASOURCE rows by ClientDataSourceId instead of appending duplicates.
                    ApplyRelations(ref value);

                    // keep the previously loaded client data sources in the new dataset
                    if(_dataSet != null && _dataSet.Tables.Contains("CLIENTDATASOURCE") && value.Tables.Contains("CLIENTDATASOURCE"))
                    {
                        // Client data sources loaded earlier are carried into the new set;
                        // AcceptChanges then clears the row states the merge leaves behind.
                        value.Tables["CLIENTDATASOURCE"].Merge(_dataSet.Tables["CLIENTDATASOURCE"]);
                        value.AcceptChanges();
                    }
                }
                _dataSet = value;
                ClearDataSourceCache();
                // Raised even when the value is null, so handlers must accept a null Generic.
                OnGenericChanged();
            }
        }

        /// <summary>
        /// Gets and sets value to features which are enabled on master group level
        /// </summary>
        public DataTable MasterGroupFeatures
        {
            get
            {
                if (_masterGroupFeatures == null)
                {
                    return null;
                }

                // A copy is returned so callers cannot alter the stored permissions.
                return _masterGroupFeatures.Copy();
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("value");
                }

                _masterGroupFeatures = value.Copy();
                // The key on FeatureId is what lets Rows.Find look up a feature by its ID; the
                // table must contain a FeatureId column.
                _masterGroupFeatures.PrimaryKey = new[] { _masterGroupFeatures.Columns["FeatureId"] };
            }
        }

        /// <summary>
        /// Gets and sets value to extra features which are enabled on master group level (e.g. Input/Output Assignment)
        /// </summary>
        public DataTable MasterGroupExtraFeatures
        {
            get
            {
                if (_masterGroupExtraFeatures == null)
                {
                    return null;
                }

                return _masterGroupExtraFeatures.Copy();
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("value");
                }

                _masterGroupExtraFeatures = value.Copy();
                // The key on ExtraFeatureId is what allows Rows.Find by extra feature ID.
                _masterGroupExtraFeatures.PrimaryKey = new[] { _masterGroupExtraFeatures.Columns["ExtraFeatureId"] };
            }
        }

        /// <summary>
        /// Determines if the current system has the specified feature
        /// </summary>
        /// <param name="feature">ID of the feature</param>
        /// <returns>True, if the feature is currently active</returns>
        public bool HasFeature(int feature)
        {
            return _featureList.Any(f => f == feature);
        }

        /// <summary>
        /// Determines if feature is limited on master/group level.
        /// Returns false when logged user is not in master group
        /// </summary>
        /// <param name="feature">ID of the feature</param>
        /// <param name="value">value determines if feature is disabled or not</param>
        /// <returns>
        /// True if master/group/level value for feature is available.
        /// False if user is not in master group or value was not found in master/group level dataset
        /// </returns>
        public bool TryGetIsFeatureLimitedInMasterGroup(int feature, out bool value)
        {
            value = false;
            // User must be set before this is called; a null User throws here.
            if (!User.MasterGroupId.HasValue)
            {
                return false;
            }

            if (_masterGroupFeatures == null)
            {
                return false;
            }

            DataRow featureRow = _masterGroupFeatures.Rows.Find(feature);

            if (featureRow == null)
            {
                return false;
            }

            // Enabled must be a non-null bool; the out value is true when the master group has the
            // feature disabled.
            value = !(bool)featureRow["Enabled"];

            return true;
        }

        /// <summary>
        /// Determines if the current system has the specified extra feature
        /// </summary>
        /// <param name="extraFeature">Extra Feature</param>
        /// <returns>True, if the feature is currently active</returns>
        public bool HasExtraFeature(ExtraFeature extraFeature)
        {
            return _extraFeatureList.Any(ef => ef == (int)extraFeature);
        }

        /// <summary>
        /// Returns status of an extra feature in master group
        /// </summary>
        public bool TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature extraFeature, out bool value)
        {
            value = false;
            if (!User.MasterGroupId.HasValue)
            {
                return false;
            }

            if(_masterGroupExtraFeatures == null)
            {
                return false;
            }

            DataRow masterGroupExtraFeature = _masterGroupExtraFeatures.Rows.Find((int)extraFeature);

            if (masterGroupExtraFeature == null)
            {
                return false;
            }

            value = !(bool)masterGroupExtraFeature["Enabled"];

            return true;
        }

        /// <summary>
        /// Null means there is no master-group setting: the user has no master group, no table is
        /// loaded, or there is no row for the feature.
        /// </summary>
        public bool? GetExtraFeatureForMasterGroup(ExtraFeature extraFeature)
        {
            if (!User.MasterGroupId.HasValue)
            {
                return null;
            }

            if (_masterGroupExtraFeatures == null)
            {
                return null;
            }

            DataRow masterGroupExtraFeature = _masterGroupExtraFeatures.Rows.Find((int)extraFeature);

            if (masterGroupExtraFeature == null)
            {
                return null;
            }

            return (bool)masterGroupExtraFeature["Enabled"];
        }

        /// <summary>
        /// Adds dataSet to generic setting.
        /// </summary>
        /// <param name="dataSet">Dataset to be merged</param>
        public void MergeToGeneric(DataSet dataSet)
        {
            if (dataSet != null)
            {
                ApplyRelations(ref dataSet);
                // Generic must already be set; a null _dataSet throws here. Unlike the setter,
                // this does not raise GenericChanged.
                _dataSet.Merge(dataSet);
                _dataSet.AcceptChanges();
                ClearDataSourceCache();
            }
        }

        /// <summary>
        /// Adds dataTable to generic dataSet.
        /// </summary>
        /// <param name="dataTable">DataTable to be merged</param>
        public void MergeToGeneric(DataTable dataTable)
        {
            if (dataTable != null)
            {
                // ApplyRelations needs every table it keys, so the merged table alone is not
                // enough unless the other tables are already present or the call fails.
                DataSet dataSet = new DataSet(_dataSet.DataSetName) { Locale = CultureInfo.InvariantCulture };
                DataTable mergeTable = dataTable.Copy();
                // Upper-cased so it matches the upper-case table names used by ApplyRelations and
                // the Generic setter.
                mergeTable.TableName = mergeTable.TableName.ToUpperInvariant();
                dataSet.Tables.Add(mergeTable);
                ApplyRelations(ref dataSet);
                _dataSet.Merge(dataSet);
                _dataSet.AcceptChanges();
                ClearDataSourceCache();
            }
        }

        /// <summary>
        /// An event handler for the GenericChanged event. This event fires, when the
        /// generic dataset is changed  (via the Generic setter method). The event
        /// never fires at any other time
        /// </summary>
        public event System.EventHandler GenericChanged = (sender, e) => { };

        #region GenericChanged event implementation

        protected void OnGenericChanged()
        {
            GenericChanged(this, System.EventArgs.Empty);
        }

        #endregion

        /// <summary>
        /// Gets current client DataSource name
        /// </summary>
        /// <param name="inputType">Input Type</param>
        /// <param name="clientId">ClientId</param>
        /// <returns>DataSource name</returns>
        public string GetClientDataSourceName(InputType inputType, int clientId)
        {
            string name = null;
            DataRow clientDataSource = GetClientDataSourceRow(inputType, clientId);
            if (clientDataSource != null)
            {
                name = clientDataSource["Name"].ToString();
            }
            return name;
        }

        /// <summary>
        /// Gets current client DataSourceId
        /// </summary>
        /// <param name="inputType">Input Type</param>
        /// <param name="clientId">>ClientId</param>
        /// <returns>DataSourceId</returns>
        public int GetClientDataSourceId(InputType inputType, int clientId)
        {
            // -1 means no data source row was found for the input type and client.
            int id = -1;
            DataRow clientDataSource = GetClientDataSourceRow(inputType, clientId);
            if (clientDataSource != null)
            {
                id = (int)clientDataSource["ClientDataSourceId"];
            }
            return id;
        }

        public DataRow GetClientDataSourceRow(InputType inputType, int clientId)
        {
            // Sets RowFilter on a view owned by this call, so other users of this table are
            // not affected.
            DataView view = new DataView(Generic.Tables["ClientDataSource"]);
            view.RowFilter = string.Format(
                 CultureInfo.InvariantCulture,
                 "Type = {0} AND ClientId = {1}",
                 (int)inputType,
                 clientId);

            if (view.Count > 0)
            {
                // When several rows match, only the first in view order is used.
                return view[0].Row;
            }

            return null;
        }

        public string GetObjectClientDataSourceName(InputType inputType, int clientId, int objectId)
        {
            var row = GetObjectClientDataSourceRow(inputType, clientId, objectId);
            if (row == null)
                return null;

            return row.Field<string>("Name");
        }
        
        public int GetObjectClientDataSourceId(InputType inputType, int clientId, int objectId)
        {
            var row = GetObjectClientDataSourceRow(inputType, clientId, objectId);
            if (row == null)
                return -1;

            return row.Field<int>("ClientDataSourceId");
        }

        /// <summary>
        /// The longest time, in minutes, the object goes between two records: its
        /// MaximumReportingPeriod row of the client's ObjectInfo table in Generic. -1 when the
        /// object has none.
        /// </summary>
        public int GetObjectMaximumReportingPeriod(int clientId, int objectId)
        {
            if (Generic == null || !Generic.Tables.Contains("ObjectInfo"))
                return -1;

            var row = Generic.Tables["ObjectInfo"].AsEnumerable()
                .FirstOrDefault(x => x.Field<int>("ObjectId") == objectId &&
                                     x.Field<int>("ObjectInfoTypeId") == (int)ObjectInfoType.MaximumReportingPeriod);
            int minutes;
            return row != null && int.TryParse(System.Convert.ToString(row["Value"], CultureInfo.InvariantCulture),
                       NumberStyles.Integer, CultureInfo.InvariantCulture, out minutes)
                ? minutes
                : -1;
        }

        public DataRow GetObjectClientDataSourceRow(InputType inputType, int clientId, int objectId)
        {
            // The per-object lookup is cached per input type for a single client; asking for
            // another client clears the whole cache.
            var dataSourceInterpretation = GetDataSourceCache(clientId, inputType, CreateDataSourceCacheForInputType);
            if (dataSourceInterpretation == null)
                return null;

            DataRow dataRow;
            dataSourceInterpretation.TryGetValue(objectId, out dataRow);

            return dataRow;
        }

        private Dictionary<int, DataRow> CreateDataSourceCacheForInputType(int clientId, InputType inputType)
        {
            // AddRelation is called on every rebuild, so it is expected to allow the relation to
            // exist already.
            Generic.AddRelation("ClientDataSource", "DataSource", new[] { "ClientDataSourceId" });
            return Generic.GetTable("ClientDataSource")
                .Where(x => x.Field<int>("ClientId") == clientId)
                .Where(x => x.Field<short>("Type") == (int)inputType) //  Cut down to one type
                .Select(x => x.GetChildRows("ClientDataSource_DataSource"))
                .Where(x => x != null)
                .SelectMany(x => x)
                .Select(x => new { ObjectId = x.Field<int>("ObjectId"), DataRow = x })
                .ToLookup(x => x.ObjectId, x => x.DataRow) // Use ToLookup to deal with possible duplicates
                .ToDictionary(x => x.Key, x => x.First());
        }

        private readonly Dictionary<int, Dictionary<int, DataRow>> _dataSourceCache = new Dictionary<int, Dictionary<int, DataRow>>();
        private readonly ReaderWriterLockSlim _dataSourceCacheLock = new ReaderWriterLockSlim();
        private int _cacheClientId = -1;
        private Dictionary<int, DataRow> GetDataSourceCache(int clientId, InputType inputType, System.Func<int, InputType, Dictionary<int, DataRow>> factory)
        {
            // _cacheClientId is read outside the lock, so the fast path can miss; a miss only
            // means the cache is rebuilt under the write lock.
            if (_cacheClientId == clientId)
            {
                _dataSourceCacheLock.EnterReadLock();
                try
                {
                    // A missing or null entry falls through and is rebuilt below
                    Dictionary<int, DataRow> val;
                    if (_cacheClientId == clientId && _dataSourceCache.TryGetValue((int)inputType, out val) && val != null)
                        return val;
                }
                finally
                {
                    _dataSourceCacheLock.ExitReadLock();
                }
            }


            return SetDataSourceCache(clientId, inputType, factory);
        }

        private Dictionary<int, DataRow> SetDataSourceCache(int clientId, InputType inputType, System.Func<int, InputType, Dictionary<int, DataRow>> factory)
        {
            _dataSourceCacheLock.EnterWriteLock();
            try
            {
                // A different client invalidates every cached input type before the new entry is
                // stored.
                if (_cacheClientId != clientId)
                {
                    _dataSourceCache.Clear();
                    _cacheClientId = clientId;
                }

                // The factory runs under the write lock, so readers wait while it builds; an
                // exception leaves the cache without an entry for this type.
                var cache = factory(clientId, inputType);
                _dataSourceCache[(int)inputType] = cache;

                return cache;
            }
            finally
            {
                _dataSourceCacheLock.ExitWriteLock();
            }
        }

        private void ClearDataSourceCache()
        {
            _dataSourceCacheLock.EnterWriteLock();
            try
            {
                _dataSourceCache.Clear();
                _cacheClientId = -1;
            }
            finally
            {
                _dataSourceCacheLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Every listed table must exist in the set; a missing one throws a NullReferenceException.
        /// </summary>
        private static void ApplyRelations(ref DataSet dataSet)
        {
            dataSet.Tables["CLIENTDATASOURCE"].SetPrimaryKey(new[] { "ClientDataSourceId" });
            dataSet.Tables["KEYDESCRIPTION"].SetPrimaryKey(new[] { "KeyDescriptionId" });
            dataSet.Tables["KEY"].SetPrimaryKey(new[] { "KeyId" });
            dataSet.Tables["DRIVER"].SetPrimaryKey(new[] { "DriverId" });
            dataSet.Tables["DATASOURCE"].SetPrimaryKey(new[] { "DataSourceId" });
            dataSet.Tables["DataSourceInterpretation"].SetPrimaryKey(new[] { "DataSourceInterpretationId" });
            dataSet.AddRelation("ClientDataSource", "DataSource", new[] { "ClientDataSourceId" });
        }
    }
}
