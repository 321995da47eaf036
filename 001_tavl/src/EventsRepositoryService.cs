/*
 * Fetches event data sets for a client from a session-wide service and reshapes them before
 * returning them. GetEventsAsync picks one of three service calls from the Query: events newer
 * than a last event id, events for one object in a date range, or events for the whole client in a
 * date range. Each successfully completed result passes through OnGetEventsResult, which stamps a
 * ClientId column onto the "Object" table and exchanges tables with the session client context,
 * changing the returned DataSet in place. Cancellation and other exceptions are logged and turned
 * into a default Result whose DataSet is null.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Telleza.Common;
using Telleza.Common.Track;
using Jalterex.Logging;

namespace tavl
{
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public sealed class EventsRepositoryService
    {
        private static readonly ILog Log = LogManager.GetLogger("Events");

        private Service _service;
        /// <summary>
        /// Resolved from SessionData on first use and cached for the rest of this instance's life.
        /// </summary>
        private Service Service => _service ?? (_service = SessionData.Service);

        public Task<long> GetLastEventIdAsync(int clientId, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Service.ReadClientEventLastIdAsync(clientId, cancellationToken);
        }

        public Task<Result> GetEventsAsync(Query query, CancellationToken cancellationToken = default(CancellationToken))
        {
            return DoGetEventsAsync(query, cancellationToken);
        }

        private async Task<Result> DoGetEventsAsync(Query query, CancellationToken cancellationToken)
        {
            try
            {
                var clientId = query.ClientId;
                var objectId = query.ObjectId;
                var lastEventId = query.LastEventId;
                var dateFrom = query.DateFrom;
                var dateTo = query.DateTo;

                DataSet dataSet;
                // The query factories mark unused selectors with -1, so a non-negative LastEventId
                // wins over any object id. For example, NewEvents(5, 0) takes the new-events path,
                // ForObject(5, 12, from, to) has LastEventId -1 and ObjectId 12 and takes the
                // object path, and ForClient falls through to the client path.
                if (lastEventId >= 0)
                {
                    dataSet = await GetNewClientEventsAsync(clientId, lastEventId, cancellationToken).ConfigureAwait(false);
                }
                else if (objectId > 0)
                {
                    dataSet = await GetObjectEventsAsync(objectId, dateFrom, dateTo, cancellationToken).ConfigureAwait(false);
                }
                else
                {
                    dataSet = await GetClientEventsAsync(clientId, dateFrom, dateTo, cancellationToken).ConfigureAwait(false);
                }
                return new Result(query, dataSet);
            }
            catch (OperationCanceledException ex)
            {
                // Both catch blocks swallow the exception, cancellation logged at info level and
                // everything else at error level, so callers never see a throw from this method.
                if (Log.IsInfoEnabled) Log.InfoFormat("{0} {1}", query, ex);
            }
            catch (Exception ex)
            {
                if (Log.IsErrorEnabled) Log.ErrorFormat("{0} {1}", query, ex);
            }
            // A default Result carries a null DataSet and an all-zero Query, so callers must test
            // DataSet to detect failure.
            return default(Result);
        }

        private Task<DataSet> GetObjectEventsAsync(int objectId, DateTime dateFrom, DateTime dateTo, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Unwrap flattens the Task<Task<DataSet>> that ContinueWith produces. Because the
            // continuation also takes the token, cancelling before it starts cancels the returned
            // task, which DoGetEventsAsync then catches as OperationCanceledException.
            return Service.GetObjectEventsAsync(objectId, dateFrom, dateTo, cancellationToken)
                .ContinueWith(x => OnGetObjectEventsResult(x), cancellationToken)
                .Unwrap();
        }

        private Task<DataSet> GetClientEventsAsync(int clientId, DateTime dateFrom, DateTime dateTo, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Service.GetClientEventsAsync(clientId, dateFrom, dateTo, cancellationToken)
                .ContinueWith(x => OnGetClientEventsResult(x), cancellationToken)
                .Unwrap();
        }

        private Task<DataSet> GetNewClientEventsAsync(int clientId, long lastEventId, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Service.ReadClientEventsNewAsync(clientId, lastEventId, cancellationToken)
                .ContinueWith(x => OnGetNewClientEventsResult(x), cancellationToken)
                .Unwrap();
        }

        private Task<DataSet> OnGetObjectEventsResult(Task<DataSet> task)
        {
            return OnGetEventsResult(task);
        }

        private Task<DataSet> OnGetClientEventsResult(Task<DataSet> task)
        {
            return OnGetEventsResult(task);
        }

        private Task<DataSet> OnGetNewClientEventsResult(Task<DataSet> task)
        {
            return OnGetEventsResult(task);
        }

        private Task<DataSet> OnGetEventsResult(Task<DataSet> task)
        {
            // A faulted or cancelled antecedent is handed back untouched, so awaiting the
            // unwrapped task rethrows its exception into DoGetEventsAsync's catch blocks.
            if (task.Status != TaskStatus.RanToCompletion)
            {
                return task;
            }
            var dataSet = task.Result;
            // The DataSet is modified in place and the same task is returned, so the awaiting
            // caller receives the modified object.
            HandleResultDataSet(dataSet);
            return task;
        }

        private void HandleResultDataSet(DataSet dataSet)
        {
            if (dataSet == null)
            {
                return;
            }
            // The stamped id comes from TrackData.ClientId, not from the query.
            AddClientIdColumn(dataSet, TrackData.ClientId);
            Merge(dataSet);
        }

        private static void AddClientIdColumn(DataSet dataSet, int clientId)
        {
            var dataTable = dataSet.Tables["Object"];
            // Skipping when the column already exists means a DataSet that passes through twice is
            // not stamped twice.
            if (dataTable == null || dataTable.Columns.Contains("ClientId"))
            {
                return;
            }
            // BeginLoadData suspends notifications, index maintenance and constraints while every
            // row is filled. For example, with 3 rows and client 7, all three rows get ClientId 7.
            dataTable.BeginLoadData();
            dataTable.Columns.Add("ClientId", typeof(int));
            foreach (DataRow dataRow in dataTable.Rows)
            {
                dataRow["ClientId"] = clientId;
            }
            dataTable.EndLoadData();
        }

        private static void Merge(DataSet dataSet)
        {
            if (dataSet == null)
            {
                return;
            }
            var context = SessionData.ClientContext;
            // The two auxiliary tables are only exchanged when the context holds a Generic data
            // set. The DataSource table is passed to MergeToGeneric either way, as null if the
            // response has no such table.
            if (context.Generic != null)
            {
                MergeWithContext(context, dataSet, "ClientDataSource");
                MergeWithContext(context, dataSet, "DataSourceInterpretation");
            }
            context.MergeToGeneric(dataSet.Tables["DataSource"]);
        }

        private static void MergeWithContext(ClientContext context, DataSet dataSet, string dataTableName)
        {
            var gdt = context.Generic.Tables[dataTableName];
            var edt = dataSet.Tables[dataTableName];
            // The exchange runs one way per table. A table missing from the response is filled in
            // with a copy of the generic one. A table present in the response is merged into the
            // generic set. If neither has the table, nothing happens.
            if (gdt != null && edt == null)
            {
                dataSet.Tables.Add(gdt.Copy());
            }
            else if (edt != null)
            {
                context.MergeToGeneric(edt);
            }
        }

        /// <summary>
        /// Immutable value built only through the three factories, which use -1 to mark an unused
        /// object id or last event id.
        /// </summary>
        public struct Query
        {
            private readonly int _clientId;
            private readonly int _objectId;
            private readonly long _lastEventId;
            private readonly DateTime _dateFrom;
            private readonly DateTime _dateTo;

            private Query(int clientId, int objectId, long lastEventId, DateTime dateFrom, DateTime dateTo)
            {
                _objectId = objectId;
                _dateFrom = dateFrom;
                _dateTo = dateTo;
                _lastEventId = lastEventId;
                _clientId = clientId;
            }

            public static Query NewEvents(int clientId, long lastEventId)
            {
                // The dates are left at DateTime.MinValue because the new-events path ignores
                // them.
                return new Query(clientId, -1, lastEventId, DateTime.MinValue, DateTime.MinValue);
            }

            public static Query ForClient(int clientId, DateTime dateFrom, DateTime dateTo)
            {
                return new Query(clientId, -1, -1, dateFrom, dateTo);
            }

            public static Query ForObject(int clientId, int objectId, DateTime dateFrom, DateTime dateTo)
            {
                return new Query(clientId, objectId, -1, dateFrom, dateTo);
            }

            public int ClientId => _clientId;

            public int ObjectId => _objectId;

            public long LastEventId => _lastEventId;

            public DateTime DateFrom => _dateFrom;

            public DateTime DateTo => _dateTo;

            /// <summary>
            /// Used in log messages. For example, NewEvents(5, 0) prints as [Client: #5, Object:
            /// #-1, Last Event: #0, Interval: 0001-01-01 00:00 - 0001-01-01 00:00].
            /// </summary>
            public override string ToString()
            {
                var str = new StringBuilder()
                    .Append("[").Append("Client: #").Append(_clientId)
                    .Append(", ")
                    .Append("Object: #").Append(_objectId)
                    .Append(", ")
                    .Append("Last Event: #").Append(_lastEventId)
                    .Append(", ")
                    .Append("Interval: ").Append(_dateFrom.ToString("yyyy-MM-dd HH:mm"))
                    .Append(" - ").Append(_dateTo.ToString("yyyy-MM-dd HH:mm"))
                    .Append("]")
                    .ToString();
                return str;
            }
        }

        /// <summary>
        /// Pairs the data set with the query that produced it, so a caller can tell which request a
        /// response belongs to.
        /// </summary>
        public struct Result
        {
            private readonly Query _query;
            private readonly DataSet _dataSet;

            public Result(Query query, DataSet dataSet)
            {
                this = default(Result);
                _query = query;
                _dataSet = dataSet;
            }

            public Query Query => _query;

            public DataSet DataSet => _dataSet;
        }
    }

    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public sealed class NewEventsService
    {
        private static NewEventsService _instance;

        /// <summary>
        /// Created on first access and reused by every later access.
        /// </summary>
        public static NewEventsService Default => _instance ?? (_instance = new NewEventsService());
    }
}
