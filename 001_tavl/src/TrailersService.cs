using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Extensions;

namespace tavl
{
    public static class TrailersService
    {
        private static ISet<int> _trailers;
        private static IDictionary<int, int> _objectToTrailerMap;
        private static IDictionary<int, int?> _trailerToObjectMap;

        /// <summary>
        /// Subscribes to client changes so that all three caches are dropped and rebuilt for the
        /// newly selected client. It runs every time the trailer set is rebuilt, so each rebuild
        /// adds one more handler.
        /// </summary>
        private static void Initialize()
        {
            var mainForm = MainForm.Instance;

            if (mainForm != null)
            {
                mainForm.SelectedClientChanged += (o, e) =>
                {
                    _trailers = null;
                    _objectToTrailerMap = null;
                    _trailerToObjectMap = null;
                };
            }
        }

        /// <summary>
        /// Gets value indicating whether any trailers are available.
        /// </summary>
        public static bool HasTrailers()
        {
            return GetTrailers().Count != 0;
        }

        /// <summary>
        /// Returns a read-only set of object ids that are trailers.
        /// </summary>
        public static ISet<int> GetTrailers()
        {
            return _trailers ?? (_trailers = GetTailersFromObjectInfo());
        }

        /// <summary>
        /// Gets value indicating whether object is trailer.
        /// </summary>
        public static bool IsTrailer(int objectId)
        {
            return GetTrailers().Contains(objectId);
        }

        /// <summary>
        /// Gets value indicating whether object has trailer.
        /// </summary>
        public static bool HasTrailer(int objectId)
        {
            return GetTrailer(objectId).HasValue;
        }

        /// <summary>
        /// Gets value indicating whether trailer is attached to object.
        /// </summary>
        public static bool IsAttachedToObject(int trailerId)
        {
            return GetObject(trailerId).HasValue;
        }

        /// <summary>
        /// Returns object's attached trailer id or null if no trailer is attached.
        /// </summary>
        public static int? GetTrailer(int objectId)
        {
            int trailerId;

            return GetObjectToTrailerMap().TryGetValue(objectId, out trailerId)
                 ? trailerId
                 : default(int?);
        }

        /// <summary>
        /// Returns trailer's attached object id or null if trailer is not attached to an object.
        /// </summary>
        public static int? GetObject(int trailerId)
        {
            int? objectId;

            return GetTrailerToObjectMap().TryGetValue(trailerId, out objectId)
                 ? objectId
                 : default(int?);
        }

        /// <summary>
        /// Asynchronously attaches trailer to an object.
        /// </summary>
        /// <returns>True if performed, otherwise false.</returns>
        public static async Task<bool> AttachAsync(int objectId, int trailerId)
        {
            // Ensure trailer will be moved if already attached.
            if (await CanAttachAsync(objectId, trailerId))
            {
                var dataTable = GetTrailerStateTable();

                if (dataTable != null)
                {
                    var date = DateTime.Now;
                    var attachedObjectId = GetObject(trailerId);

                    // Close the old trailer state if trailer is moving.
                    if (attachedObjectId != null)
                    {
                        // A row with only ObjectId and date leaves TrailerId as DBNull. It becomes
                        // the latest state of the previous object, and the map builders filter it
                        // out, so that object ends up with no trailer.
                        dataTable.Rows.Add(attachedObjectId.Value, date);
                    }

                    // Both rows share the same timestamp, so the state for the previous object and
                    // the new one are sent as one batch.
                    dataTable.Rows.Add(objectId, date, trailerId);
                    await SaveChangesAsync(dataTable);
                    // Runs only after the save succeeds. If the save throws, the added rows stay
                    // pending in the table.
                    dataTable.AcceptChanges();
                }

                // The maps are rebuilt on the next query, even when no state table was available
                // to update.
                _objectToTrailerMap = null;
                _trailerToObjectMap = null;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Asynchronously detaches object's trailer.
        /// </summary>
        /// <returns>True if performed, otherwise false.</returns>
        public static async Task<bool> DetachAsync(int objectId, int trailerId)
        {
            if (await CanDetachAsync(objectId, trailerId))
            {
                var dataTable = GetTrailerStateTable();

                if (dataTable != null)
                {
                    // A row without TrailerId marks the object as having no trailer from now on.
                    dataTable.Rows.Add(objectId, DateTime.Now);
                    await SaveChangesAsync(dataTable);
                    dataTable.AcceptChanges();

                    // When no state table is loaded, nothing is saved and the result is false,
                    // even after the user confirmed.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Asynchronously determines whether trailer can be attached to an object.
        /// </summary>
        private static async Task<bool> CanAttachAsync(int objectId, int trailerId)
        {
            // Do nothing if trailer is already attached to the object.
            if (GetTrailer(objectId) == trailerId)
            {
                // Skips the confirmation prompts when there is nothing to change.
                return false;
            }

            // If object already has a trailer determine whether that trailer could be detached.
            var attachedObjectId = GetTrailer(objectId);

            if (attachedObjectId != null)
            {
                // The user is asked first about the object's current trailer. A refusal stops the
                // attach before the second prompt.
                if (!await CanDetachAsync(objectId, attachedObjectId.Value))
                {
                    return false;
                }
            }

            // Ensure trailer is also not attached to object.
            if (GetObject(trailerId) == objectId)
            {
                // Returns false when the trailer already sits on this object.
                return false;
            }

            // Determine whether trailer could be detached.
            return await CanDetachAsync(trailerId);
        }

        /// <summary>
        /// Asynchronously determines whether trailer can be detached.
        /// </summary>
        private static async Task<bool> CanDetachAsync(int trailerId)
        {
            var objectId = GetObject(trailerId);
            // An unattached trailer needs no confirmation. An attached one needs a second Yes for
            // its current object.
            return objectId == null || await CanDetachAsync(objectId.Value, trailerId);
        }

        /// <summary>
        /// Asynchronously determines whether trailer can be detached from object.
        /// </summary>
        private static async Task<bool> CanDetachAsync(int objectId, int trailerId)
        {
            var objectNumber = ObjectData.Instance.GetObjectName(objectId, false);
            var trailerNumber = ObjectData.Instance.GetObjectName(trailerId, false);

            var result = await Tasks.OnUiThread(
                MainForm.Instance,
                x => XtraMessageBox.Show(x, 
                    string.Format(tavl.Properties.Resources.Trailers_Detach_Prompt, trailerNumber, objectNumber), 
                    tavl.Properties.Resources.Trailers, 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2));

            return result == DialogResult.Yes;
        }

        private static DataTable GetTrailerStateTable()
        {
            var dataSet = MainForm.Instance.ObjectsForm.LastObjectMessages;
            return dataSet == null ? null : dataSet.Tables["ObjectTrailerState"];
        }

        private static async Task<int> SaveChangesAsync(DataTable dataTable)
        {
            Exception exception = null;

            OperationsExtensions.Start(Operations.SavingData);
            await Tasks.OnUiThread(MainForm.Instance, x => x.UseWaitCursor = true);

            // Stays -1 only when the service call throws, and in that case the method rethrows
            // anyway.
            int result = -1;

            try
            {
                result = await SessionData.Service.SaveObjectTrailerStatesAsync(TrackData.ClientId, dataTable);
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            finally
            {
                // The caches are cleared even when the save fails, so the next read reflects the
                // table as it now stands.
                _objectToTrailerMap = null;
                _trailerToObjectMap = null;
                OperationsExtensions.Stop(Operations.SavingData);
            }

            // The wait cursor is restored before rethrowing, so a failed save does not leave the
            // form busy.
            await Tasks.OnUiThread(MainForm.Instance, x => x.UseWaitCursor = false);

            if (exception != null)
            {
                // The original exception is wrapped as the inner exception of an
                // AggregateException.
                throw new AggregateException(exception);
            }

            return result;
        }

        private static ISet<int> GetTailersFromObjectInfo()
        {
            // Hooks the client-change handler the first time the trailer set is loaded.
            Initialize();

            return SessionData.ClientContext.Generic.GetTable("ObjectInfo")
                .Where(x => x.Field<int>("ObjectInfoTypeId") == (int)ObjectInfoType.IsTrailer)
                .Where(IsTrailer)
                .Select(x => x.Field<int>("ObjectId"))
                .ToHashSet();
        }

        // First object id is trailer id, second - object id, taken from the latest state of each object.
        private static IDictionary<int, int?> GetTrailerToObjectMap()
        {
            if (MainForm.Instance.ObjectsForm.LastObjectMessages == null)
            {
                return new Dictionary<int, int?>();
            }

            return _trailerToObjectMap ?? (_trailerToObjectMap = BuildTrailerToObjectMap());
        }

        // First object id is trailer id, second - object id, taken from the latest state of each object.
        private static IDictionary<int, int?> BuildTrailerToObjectMap()
        {
            var trailerToObjectIdPairs = MainForm.Instance.ObjectsForm.LastObjectMessages.GetTable("ObjectTrailerState")
                .GroupBy(x => x.Field<int>("ObjectId"), (objectId, x) => x.OrderByDescending(d => d.Field<DateTime>("DateFrom")).First())
                .Where(x => x.IsNotDbNull("TrailerId"))
                .Select(x => new { TrailerId = x.Field<int>("TrailerId"), ObjectId = x.Field<int>("ObjectId") })
                .ToList();

            // Every known trailer gets a key. DefaultIfEmpty makes the value null for a trailer
            // with no coupled object, so a missing key means the unit is not a trailer.
            return GetTrailers()
                .GroupJoin(trailerToObjectIdPairs, t => t, to => to.TrailerId, (x, y) => new { TrailerId = x, Objects = y.Select(z => (int?)z.ObjectId) })
                .SelectMany(x => x.Objects.DefaultIfEmpty(), (x, y) => new { x.TrailerId, ObjectId = y })
                .ToDictionary(x => x.TrailerId, x => x.ObjectId);
        }

        // First object id is object id, second - trailer id, taken from the latest state of each object.
        private static IDictionary<int, int> GetObjectToTrailerMap()
        {
            if (MainForm.Instance.ObjectsForm.LastObjectMessages == null)
            {
                return new Dictionary<int, int>();
            }

            return _objectToTrailerMap ?? (_objectToTrailerMap = BuildObjectToTrailerMap());
        }

        // First object id is object id, second - trailer id, taken from the latest state of each object.
        private static IDictionary<int, int> BuildObjectToTrailerMap()
        {
            return MainForm.Instance.ObjectsForm.LastObjectMessages.GetTable("ObjectTrailerState")
                .GroupBy(x => x.Field<int>("ObjectId"), (objectId, x) => x.OrderByDescending(r => r.Field<DateTime>("DateFrom")).First())
                .Where(x => x.IsNotDbNull("TrailerId"))
                .ToDictionary(x => x.Field<int>("ObjectId"), x => x.Field<int>("TrailerId"));
        }

        /// <summary>
        /// Parsing follows bool.TryParse, which ignores case and surrounding whitespace. Null,
        /// blank or unparseable values mean the unit is not a trailer.
        /// </summary>
        private static bool IsTrailer(DataRow dataRow)
        {
            var value = dataRow.Field<string>("Value");

            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            bool result;

            if (!bool.TryParse(value, out result))
            {
                return false;
            }

            return result;
        }
    }
}
