/*
 * Keeps a client-side cache of object records in one DataSet, filled from the web service's
 * GetObjectInfo responses. Lookups check the cache first and otherwise fetch, either
 * synchronously, by awaiting a task, or through the service's completed event, which this class
 * turns into its own GetObjectInfoCompleted event carrying the cached row. Each response goes
 * through AcceptData. AcceptData sets keys and relations on the response, then stores it as the
 * cache or merges it in. All later lookups, including the module lookup that walks the relations,
 * read that shared set.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Telleza.Common;
using tavl.WebRef;

namespace tavl
{
    public class ObjectData
    {
        /// <summary>
        /// Holds the id of the most recent event-based request and starts at -1 before any request
        /// is made.
        /// </summary>
        private int _lastGetObjectId = -1;
        /// <summary>
        /// Stays null until the first response is accepted; after that, every later response is
        /// merged into it, so it grows with each object fetched.
        /// </summary>
        private DataSet _objectDataSet;
        private static ObjectData _instance;

        public ObjectData()
        {
            // Hooks the service's completion event, so requests started through GetObjectInfoAsync
            // finish in Service_GetObjectInfoCompleted.
            SessionData.OnServiceCreated(x =>
            {
                x.GetObjectInfoCompleted += Service_GetObjectInfoCompleted;
            });
        }

        public static ObjectData Instance
        {
            get
            {
                // Creates the shared instance on first access and returns the same one after that;
                // because the constructor is public, other independent instances can still exist.
                return _instance ?? (_instance = new ObjectData());
            }
        }

        public DataSet ObjectDataSet
        {
            get { return _objectDataSet; }
        }

        /// <summary>
        /// Reads from the cache through the ObjectId primary key and falls back to a blocking
        /// service call, so an id the server doesn't know triggers a new call on every access.
        /// </summary>
        public DataRow this[int objectId]
        {
            get
            {
                if (_objectDataSet != null)
                {
                    var objectRow = _objectDataSet.Tables["Object"].Rows.Find(objectId);
                    if (objectRow != null)
                    {
                        return objectRow;
                    }
                }
                return GetObjectInfo(objectId);
            }
        }

        #region GetObjectInfo

        public event EventHandler<GetObjectInfoCompletedEventArgs> GetObjectInfoCompleted;

        protected void OnGetObjectInfoCompleted(GetObjectInfoCompletedEventArgs e)
        {
            // Skips raising when nobody is subscribed, since invoking a null delegate would throw.
            if (GetObjectInfoCompleted != null)
            {
                GetObjectInfoCompleted(this, e);
            }
        }

        /// <summary>
        /// Copies the service's error, cancelled flag and user state onto the local args, so
        /// subscribers see the same outcome with the row added.
        /// </summary>
        private void OnGetObjectInfoCompleted(DataRow dataRow, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            var eventArgs = new GetObjectInfoCompletedEventArgs(dataRow, e.Error, e.Cancelled, e.UserState);
            OnGetObjectInfoCompleted(eventArgs);
        }

        /// <summary>
        /// Blocks on the service, merges the response, then finds the row in the merged set;
        /// returns null when the response holds no row with that id.
        /// </summary>
        public DataRow GetObjectInfo(int objectId)
        {
            AcceptData(SessionData.Service.GetObjectInfo(objectId));
            return _objectDataSet.Tables["Object"].Rows.Find(objectId);
        }

        /// <summary>
        /// Gets the name of the client from the server.
        /// </summary>
        /// <param name="objectId">The object id.</param>
        /// <returns>Name of the client or <c>#objectId</c> if no object was found.</returns>
        public string GetClientName(int objectId)
        {
            var objectRow = MainForm.Instance.ObjectsForm.GetObjectInfo(objectId);
            return objectRow == null ? string.Format("#{0}", objectId) : objectRow.Field<string>("ClientName");
        }

        /// <summary>
        /// Gets the name of the object from the server.
        /// </summary>
        /// <param name="objectId">The object id.</param>
        /// <param name="nullIfNotFound">if set to <c>true</c> method returns <c>null</c> when no object was found.</param>
        /// <returns></returns>
        public string GetObjectName(int objectId, bool nullIfNotFound = false)
        {
            var objectRow = MainForm.Instance.ObjectsForm.GetObjectInfo(objectId);
            // Returns the Number column, not a name column; for id 7 with no row found, it gives
            // "#7", or null when nullIfNotFound is true.
            return objectRow == null ? (nullIfNotFound ? null : string.Format("#{0}", objectId)) : objectRow.Field<string>("Number");
        }

        /// <summary>
        /// Gets the <c>Object</c> <code>DataRow</code> from cache or web service.
        /// </summary>
        /// <param name="objectId">The object id.</param>
        /// <param name="refresh">Not used.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>The <c>Object</c> <code>DataRow</code> or <c>null</c> if no object found with the supplied object id.</returns>
        public async Task<DataRow> GetObjectRowAsync(int objectId, bool refresh = false, CancellationToken cancellationToken = new CancellationToken())
        {
            // Served from the cache without contacting the service when the object was already
            // fetched.
            var objectRow = GetObjectRowFromCache(objectId);
            if (objectRow != null)
            {
                return objectRow;
            }

            var data = await SessionData.Service.GetObjectInfoAsync(objectId, cancellationToken);
            if (data != null)
            {
                AcceptData(data);
                // Reads back from the merged cache rather than the response, so the caller gets
                // the shared row; this can still be null if the response lacks that id.
                return GetObjectRowFromCache(objectId);
            }

            return null;
        }

        private DataRow GetObjectRowFromCache(int objectId)
        {
            // Yields null both before any data has been accepted and when the set has no Object
            // table.
            var table = _objectDataSet == null ? null : _objectDataSet.Tables["Object"];
            if(table==null)
                return null;
            // Scans rows comparing ObjectId, instead of using Rows.Find.
            return table.AsEnumerable().FirstOrDefault(x => x.Field<int>("ObjectId") == objectId);
        }

        public void GetObjectInfoAsync(int objectId)
        {
            // Registers the state with MainForm after starting the request; the completion handler
            // removes it again on every outcome.
            var userState = new UserState();
            GetObjectInfoAsync(objectId, userState);
            MainForm.Instance.AddAsyncOperation(userState);
        }

        public void GetObjectInfoAsync(int objectId, object userState, bool hard = false)
        {
            // The outcome arrives later through GetObjectInfoCompleted, not as a return value.
            _lastGetObjectId = objectId;
            SessionData.Service.GetObjectInfoAsync(objectId, userState);
        }

        public int GetObjectModuleType(int objectId)
        {
            int moduleTypeId;
            int moduleTypeModificationId;
            GetObjectModuleInformation(objectId, out moduleTypeId, out moduleTypeModificationId);
            return moduleTypeId;
        }

        /// <summary>
        /// Walks Object to its ModuleObject children, then to the parent Module, using only the
        /// first link. Both outputs stay 0 when the object, link or module is missing. The indexer
        /// may block on the service.
        /// </summary>
        public void GetObjectModuleInformation(int objectId, out int moduleTypeId, out int moduleTypeModificationId)
        {
            moduleTypeId = 0;
            moduleTypeModificationId = 0;
            var objectRow = this[objectId];
            if (objectRow == null) return;
            var moduleObjectRows = objectRow.GetChildRows("Object_ModuleObject");
            if (moduleObjectRows.Length <= 0) return;
            // These relation names must match the ones AddRelation produces in ApplyRelations.
            var moduleRow = moduleObjectRows[0].GetParentRow("Module_ModuleObject");
            if (moduleRow == null) return;
            moduleTypeId = (int)moduleRow["ModuleTypeId"];
            moduleTypeModificationId = (int)moduleRow["ModuleTypeModificationId"];
        }

        /// <summary>
        /// Sets primary keys first, so Rows.Find and Merge can match rows by key, then links the
        /// tables. Keying ModuleObject and SimCardModule by ModuleId allows one object and one SIM
        /// card per module. ConfigurationStatus uses a composite key, so one object can have many
        /// configurations.
        /// </summary>
        private static void ApplyRelations(DataSet objectData)
        {
            objectData.Tables["Object"].SetPrimaryKey("ObjectId");
            objectData.Tables["Module"].SetPrimaryKey("ModuleId");
            objectData.Tables["ModuleObject"].SetPrimaryKey("ModuleId");
            objectData.Tables["SimCard"].SetPrimaryKey("SimCardId");
            objectData.Tables["SimCardModule"].SetPrimaryKey("ModuleId");
            objectData.Tables["SimCard2"].SetPrimaryKey("SimCardId");
            objectData.Tables["SimCard2Module"].SetPrimaryKey("ModuleId");
            objectData.Tables["Client"].SetPrimaryKey("ClientId");
            objectData.Tables["MobileProfile"].SetPrimaryKey("MobileProfileId");
            objectData.Tables["ObjectHistory"].SetPrimaryKey("ObjectId");
            objectData.Tables["ModuleType"].SetPrimaryKey("ModuleTypeId");
            objectData.Tables["ConfigurationStatus"].SetPrimaryKey("ObjectId", "ConfigurationId");
            objectData.Tables["Device"].SetPrimaryKey("DeviceId");
            objectData.Tables["DeviceType"].SetPrimaryKey("DeviceTypeId");
            objectData.Tables["ObjectDevice"].SetPrimaryKey("ObjectDeviceId");

            objectData.AddRelation("Object", "ModuleObject", "ObjectId");
            objectData.AddRelation("Module", "ModuleObject", "ModuleId");
            objectData.AddRelation("Module", "SimCardModule", "ModuleId");
            objectData.AddRelation("SimCard", "SimCardModule", "SimCardId");
            objectData.AddRelation("Module", "SimCard2Module", "ModuleId");
            objectData.AddRelation("SimCard2", "SimCard2Module", "SimCardId");
            objectData.AddRelation("MobileProfile", "Object", "MobileProfileId");
            objectData.AddRelation("ModuleType", "Module", "ModuleTypeId");
            objectData.AddRelation("DeviceType", "Device", "DeviceTypeId");
            objectData.AddRelation("Device", "ObjectDevice", "DeviceId");
            objectData.AddRelation("Object", "ObjectDevice", "ObjectId");
        }

        private void AcceptData(DataSet dataSet)
        {
            // Runs on every incoming set before it is stored or merged, so the first cached set
            // already has keys. Merge then updates rows with matching keys instead of duplicating
            // them when an object is fetched again.
            ApplyRelations(dataSet);
            if (_objectDataSet == null)
            {
                _objectDataSet = dataSet;
            }
            else
            {
                _objectDataSet.Merge(dataSet);
            }
        }

        private void Service_GetObjectInfoCompleted(object sender, WebRef.GetObjectInfoCompletedEventArgs e)
        {
            DataRow result = null;
            // Removed before any branch, so errors and cancellations also clear the pending
            // operation.
            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null)
            {
                // Subscribers receive the error through the event args, with a null row.
                OnGetObjectInfoCompleted(null, e);
                return;
            }

            if (e.Cancelled)
            {
                // On cancellation, the event is still raised below with a null row after logging.
                if (MainForm.Log.IsDebugEnabled)
                {
                    MainForm.Log.Debug("Webservice GetObjectInfoAsync request cancelled by user.");
                }
            }
            else
            {
                var resultDataSet = e.Result;
                if (resultDataSet != null && resultDataSet.Tables["Object"].Rows.Count > 0)
                {
                    // Reads the id from the response's first row before merging, then looks it up
                    // in the merged cache, so subscribers get the cached row.
                    var objectId = (int)resultDataSet.Tables["Object"].Rows[0]["ObjectId"];
                    AcceptData(e.Result);
                    result = _objectDataSet.Tables["Object"].Rows.Find(objectId);
                }
            }

            OnGetObjectInfoCompleted(result, e);
        }

        #endregion
    }

    public class GetObjectInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private readonly DataRow _objectRow;

        public GetObjectInfoCompletedEventArgs(DataRow objectRow, Exception exception, bool cancelled, Object userState)
            : base(exception, cancelled, userState)
        {
            _objectRow = objectRow;
        }

        public DataRow ObjectRow
        {
            get
            {
                // Throws when the request failed or was cancelled, so reading the row on those
                // outcomes raises instead of returning null.
                RaiseExceptionIfNecessary();
                return _objectRow;
            }
        }
    }
}
