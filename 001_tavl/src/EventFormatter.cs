/*
 * Flattens the EventLog, Message and Object tables of a DataSet into one typed "Events" table,
 * with one row per event-log entry. The static Format checks its input, loads data sources keyed
 * by id, and builds a formatter whose constructor caches every column reference it needs. The
 * instance Format then walks the event log, finds each row's message by MessageId and that
 * message's object by ObjectId, and copies fields from all three into a new result row. An entry
 * whose message or object cannot be found produces no row, and a null DataSet or a missing table
 * yields an empty table with the same schema. AddRealations works on its own, setting keys and
 * parent-child relations on the source DataSet itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Telleza.Common;

namespace tavl
{
    public class EventFormatter
    {
        /// <summary>
        /// Each formatter builds its own result table when it is created, and Format fills and
        /// returns this same instance, so the caller receives the table the formatter wrote into.
        /// </summary>
        private readonly DataTable _resultDataTable = CreateResultDataTable();

        /// <summary>
        /// Data sources by id, read only by FormatValue to format raw double values.
        /// </summary>
        private readonly Dictionary<int, Formatting.Common.DataSource> _dataSources;
        private readonly DataTable _eventLogDataTable;
        private readonly DataTable _objectDataTable;
        private readonly DataTable _messageDataTable;

        /// <summary>
        /// Column references are resolved by name once in the constructor, so per-row reads and
        /// writes need no name lookup.
        /// </summary>
        private readonly DataColumn _resultEventLogIdDataColumn;
        private readonly DataColumn _resultMessageIdDataColumn;
        private readonly DataColumn _resultObjectIdDataColumn;
        private readonly DataColumn _resultNumberDataColumn;
        private readonly DataColumn _resultDateTimeDataColumn;
        private readonly DataColumn _resultSpeedDataColumn;
        private readonly DataColumn _resultEventNameDataColumn;
        private readonly DataColumn _resultValueDataColumn;
        private readonly DataColumn _resultMinDataColumn;
        private readonly DataColumn _resultMaxDataColumn;
        private readonly DataColumn _resultAltitudeDataColumn;
        private readonly DataColumn _resultLongitudeDataColumn;
        private readonly DataColumn _resultLatitudeDataColumn;
        private readonly DataColumn _resultStatusDataColumn;
        private readonly DataColumn _resultUnitsDataColumn;
        private readonly DataColumn _resultFormatDataColumn;
        private readonly DataColumn _resultClientIdDataColumn;
        private readonly DataColumn _resultLoginIdDataColumn;
        private readonly DataColumn _resultUserNameDataColumn;
        private readonly DataColumn _resultAngleDataColumn;

        /// <summary>
        /// The Columns indexer gives null for a name the table lacks. FormatRow checks for null
        /// only on LoginId, Username and Angle, and FormatValue only on DataSourceId, so every
        /// other source column must exist.
        /// </summary>
        private readonly DataColumn _objectClientIdDataColumn;
        private readonly DataColumn _objectObjectIdDataColumn;
        private readonly DataColumn _objectNumberDataColumn;

        private readonly DataColumn _messageObjectIdDataColumn;
        private readonly DataColumn _messageMessageIdDataColumn;
        private readonly DataColumn _messageGpsTimeDataColumn;
        private readonly DataColumn _messageAltitudeDataColumn;
        private readonly DataColumn _messageLongitudeDataColumn;
        private readonly DataColumn _messageLatitudeDataColumn;

        private readonly DataColumn _eventLogMessageIdDataColumn;
        private readonly DataColumn _eventLogEventLogIdDataColumn;
        private readonly DataColumn _eventLogSpeedDataColumn;
        private readonly DataColumn _eventLogNameDataColumn;
        private readonly DataColumn _eventLogValueDataColumn;
        private readonly DataColumn _eventLogLowDataColumn;
        private readonly DataColumn _eventLogHighDataColumn;
        private readonly DataColumn _eventLogUnitsDataColumn;
        private readonly DataColumn _eventLogFormatDataColumn;
        private readonly DataColumn _eventLogLoginIdDataColumn;
        private readonly DataColumn _eventLogUserNameDataColumn;
        private readonly DataColumn _eventLogAngleDataColumn;
        private readonly DataColumn _eventLogDataSourceIdDataColumn;

        /// <summary>
        /// Private: instances come only from the static Format, which has already confirmed that
        /// the three tables exist. These checks also cover the data-source map.
        /// </summary>
        private EventFormatter(Dictionary<int, Formatting.Common.DataSource> dataSources, DataTable eventLogDataTable,
            DataTable objectDataTable, DataTable messageDataTable)
        {
            if (dataSources == null)
            {
                throw new ArgumentNullException("dataSources");
            }

            if (eventLogDataTable == null)
            {
                throw new ArgumentNullException("eventLogDataTable");
            }

            if (objectDataTable == null)
            {
                throw new ArgumentNullException("objectDataTable");
            }

            if (messageDataTable == null)
            {
                throw new ArgumentNullException("messageDataTable");
            }

            this._dataSources = dataSources;
            this._eventLogDataTable = eventLogDataTable;
            this._objectDataTable = objectDataTable;
            this._messageDataTable = messageDataTable;

            // These names must match exactly the names given in CreateColumns, or the cached field
            // is null.
            _resultEventLogIdDataColumn = _resultDataTable.Columns["EventLogId"];
            _resultMessageIdDataColumn = _resultDataTable.Columns["MessageID"];
            _resultObjectIdDataColumn = _resultDataTable.Columns["ObjectID"];
            _resultNumberDataColumn = _resultDataTable.Columns["Number"];
            _resultDateTimeDataColumn = _resultDataTable.Columns["DateTime"];
            _resultSpeedDataColumn = _resultDataTable.Columns["Speed"];
            _resultEventNameDataColumn = _resultDataTable.Columns["EventName"];
            _resultValueDataColumn = _resultDataTable.Columns["Value"];
            _resultMinDataColumn = _resultDataTable.Columns["Min"];
            _resultMaxDataColumn = _resultDataTable.Columns["Max"];
            _resultAltitudeDataColumn = _resultDataTable.Columns["Altitude"];
            _resultLongitudeDataColumn = _resultDataTable.Columns["X"];
            _resultLatitudeDataColumn = _resultDataTable.Columns["Y"];
            _resultStatusDataColumn = _resultDataTable.Columns["Status"];
            _resultUnitsDataColumn = _resultDataTable.Columns["Units"];
            _resultFormatDataColumn = _resultDataTable.Columns["Format"];
            _resultClientIdDataColumn = _resultDataTable.Columns["ClientId"];
            _resultLoginIdDataColumn = _resultDataTable.Columns["LoginId"];
            _resultUserNameDataColumn = _resultDataTable.Columns["Username"];
            _resultAngleDataColumn = _resultDataTable.Columns["Angle"];

            _objectClientIdDataColumn = objectDataTable.Columns["ClientId"];
            _objectObjectIdDataColumn = objectDataTable.Columns["ObjectID"];
            _objectNumberDataColumn = objectDataTable.Columns["Number"];

            _messageObjectIdDataColumn = messageDataTable.Columns["ObjectId"];
            _messageMessageIdDataColumn = messageDataTable.Columns["MessageID"];
            _messageGpsTimeDataColumn = messageDataTable.Columns["GpsTime"];
            _messageAltitudeDataColumn = messageDataTable.Columns["Altitude"];
            _messageLongitudeDataColumn = messageDataTable.Columns["X"];
            _messageLatitudeDataColumn = messageDataTable.Columns["Y"];

            _eventLogMessageIdDataColumn = eventLogDataTable.Columns["MessageId"];
            _eventLogEventLogIdDataColumn = eventLogDataTable.Columns["EventLogId"];
            _eventLogSpeedDataColumn = eventLogDataTable.Columns["VectorSpeed"];
            _eventLogNameDataColumn = eventLogDataTable.Columns["Name"];
            _eventLogValueDataColumn = eventLogDataTable.Columns["Value"];
            _eventLogLowDataColumn = eventLogDataTable.Columns["Low"];
            _eventLogHighDataColumn = eventLogDataTable.Columns["High"];
            _eventLogUnitsDataColumn = eventLogDataTable.Columns["Units"];
            _eventLogFormatDataColumn = eventLogDataTable.Columns["Format"];
            _eventLogLoginIdDataColumn = eventLogDataTable.Columns["LoginId"];
            _eventLogUserNameDataColumn = eventLogDataTable.Columns["Username"];
            // Prefers a VectorAngle column and falls back to Angle when the first lookup yields
            // null. If neither is found, FormatRow writes 0.
            _eventLogAngleDataColumn = eventLogDataTable.GetColumn("VectorAngle") ?? eventLogDataTable.GetColumn("Angle");
            _eventLogDataSourceIdDataColumn = eventLogDataTable.GetColumn("DataSourceId");
        }

        /// <summary>
        /// Returns a new, empty "Events" table rather than null when there is nothing to format, so
        /// callers always get the full column set.
        /// </summary>
        public static DataTable Format(DataSet dataSet)
        {
            if (dataSet == null)
            {
                return CreateResultDataTable();
            }

            // Built before the table check, so it runs even when the result ends up empty.
            // ToDictionary throws if two data sources share an Id.
            var dataSources = Formatting.Common.DataSource.FromDataSet(ClientContext.Default.Generic).ToDictionary(x => x.Id);
            var eventLogDataTable = dataSet.Tables["EventLog"];
            var objectDataTable = dataSet.Tables["Object"];
            var messageDataTable = dataSet.Tables["Message"];

            // DataTableCollection returns null for a missing table name, and without all three
            // tables no join is possible.
            if (eventLogDataTable == null || objectDataTable == null || messageDataTable == null)
            {
                return CreateResultDataTable();
            }

            var formatter = new EventFormatter(dataSources, eventLogDataTable, objectDataTable, messageDataTable);

            return formatter.Format();
        }

        private DataTable Format()
        {
            // BeginLoadData suspends notifications, index upkeep and constraints while rows are
            // added. EndLoadData turns them back on, and a duplicate EventLogId, which is the
            // primary key, surfaces there as a ConstraintException. Clear empties any rows from an
            // earlier call on this instance.
            _resultDataTable.BeginLoadData();
            _resultDataTable.Clear();

            // Rows are added in event-log order.
            foreach (var eventLogDataRow in _eventLogDataTable.AsEnumerable())
            {
                FormatRow(eventLogDataRow);
            }

            _resultDataTable.EndLoadData();

            return _resultDataTable;
        }

        /// <summary>
        /// Builds one result row for an event-log entry. The row is added only when both the
        /// message and its object are found; otherwise the entry is dropped without notice.
        /// </summary>
        private void FormatRow(DataRow eventLogDataRow)
        {
            // Field<long> needs a non-null MessageId in a long-typed column, and DBNull here
            // throws instead of skipping the row.
            var messageId = eventLogDataRow.Field<long>(_eventLogMessageIdDataColumn);
            // A linear search, so the whole join costs about (event rows × message rows) plus
            // (event rows × object rows) comparisons. With duplicate ids the first match wins.
            var messageDataRow = GetMessageDataRow(messageId);

            if (messageDataRow == null)
            {
                return;
            }

            // The message's ObjectId is read as a non-null int, in the same way.
            var objectId = messageDataRow.Field<int>(_messageObjectIdDataColumn);
            var objectDataRow = GetObjectDataRow(objectId);

            if (objectDataRow == null)
            {
                return;
            }

            // All twenty result columns are assigned below. Values are copied as stored, DBNull
            // included, and each result column's DataType governs the conversion on assignment.
            var resultDataRow = _resultDataTable.NewRow();
            resultDataRow[_resultClientIdDataColumn] = objectDataRow[_objectClientIdDataColumn];
            resultDataRow[_resultObjectIdDataColumn] = objectDataRow[_objectObjectIdDataColumn];
            resultDataRow[_resultNumberDataColumn] = objectDataRow[_objectNumberDataColumn];
            resultDataRow[_resultMessageIdDataColumn] = messageDataRow[_messageMessageIdDataColumn];
            resultDataRow[_resultDateTimeDataColumn] = messageDataRow[_messageGpsTimeDataColumn];
            resultDataRow[_resultAltitudeDataColumn] = messageDataRow[_messageAltitudeDataColumn];
            resultDataRow[_resultLongitudeDataColumn] = messageDataRow[_messageLongitudeDataColumn];
            resultDataRow[_resultLatitudeDataColumn] = messageDataRow[_messageLatitudeDataColumn];
            resultDataRow[_resultEventLogIdDataColumn] = eventLogDataRow[_eventLogEventLogIdDataColumn];
            resultDataRow[_resultSpeedDataColumn] = eventLogDataRow[_eventLogSpeedDataColumn];
            resultDataRow[_resultEventNameDataColumn] = eventLogDataRow[_eventLogNameDataColumn];
            resultDataRow[_resultMinDataColumn] = eventLogDataRow[_eventLogLowDataColumn];
            resultDataRow[_resultMaxDataColumn] = eventLogDataRow[_eventLogHighDataColumn];
            // Status is derived from the raw speed value, not read from a column of its own.
            resultDataRow[_resultStatusDataColumn] = ObjectMessages.GetState(eventLogDataRow[_eventLogSpeedDataColumn]);
            resultDataRow[_resultUnitsDataColumn] = eventLogDataRow[_eventLogUnitsDataColumn];
            resultDataRow[_resultFormatDataColumn] = eventLogDataRow[_eventLogFormatDataColumn];
            // LoginId and Username are optional in the source, and without the column the result
            // holds DBNull.
            resultDataRow[_resultLoginIdDataColumn] = _eventLogLoginIdDataColumn != null ? eventLogDataRow[_eventLogLoginIdDataColumn] : DBNull.Value;
            resultDataRow[_resultUserNameDataColumn] = _eventLogUserNameDataColumn != null ? eventLogDataRow[_eventLogUserNameDataColumn] : DBNull.Value;
            // Unlike the two above, a missing angle column gives 0 rather than DBNull.
            resultDataRow[_resultAngleDataColumn] = _eventLogAngleDataColumn != null ? eventLogDataRow[_eventLogAngleDataColumn] : 0;
            resultDataRow[_resultValueDataColumn] = FormatValue(eventLogDataRow);

            _resultDataTable.Rows.Add(resultDataRow);
        }

        /// <summary>
        /// Only double values with a positive, known data source id are converted to display units;
        /// anything else, including a null DataSourceId (mapped to -1) or 0, passes through
        /// unchanged, so the Value column holds display text or the raw number.
        /// </summary>
        private object FormatValue(DataRow eventLogDataRow)
        {
            object value = eventLogDataRow[_eventLogValueDataColumn];

            if (value is double && _eventLogDataSourceIdDataColumn != null)
            {
                int dataSourceId = eventLogDataRow.Field<int?>(_eventLogDataSourceIdDataColumn) ?? -1;

                Formatting.Common.DataSource dataSource;
                // For a Value of 12.5 and a DataSourceId of 7 that is present in the map, the
                // result is whatever dataSource.FormatValue returns for 12.5 under the current
                // display-units converter. If id 7 is absent, or the Value is not a double, the
                // original object comes back.
                if (dataSourceId > 0 && _dataSources.TryGetValue(dataSourceId, out dataSource) && dataSource != null)
                {
                    return dataSource.FormatValue((double)value, AppConfig.CurrentDisplayUnitsConverter);
                }
            }

            return value;
        }

        /// <summary>
        /// Returns the first object row with this ObjectID, or null when none matches, scanning the
        /// whole table on each call.
        /// </summary>
        private DataRow GetObjectDataRow(int objectId)
        {
            return _objectDataTable.AsEnumerable().FirstOrDefault(x => x.Field<int>(_objectObjectIdDataColumn) == objectId);
        }

        /// <summary>
        /// The same whole-table scan over Message by MessageID. A null result makes FormatRow skip
        /// the event row.
        /// </summary>
        private DataRow GetMessageDataRow(long messageId)
        {
            return _messageDataTable.AsEnumerable().FirstOrDefault(
                x => x.Field<long>(_messageMessageIdDataColumn) == messageId);
        }

        /// <summary>
        /// Creates the empty result schema, used both for each formatter and for the empty results
        /// of the static Format.
        /// </summary>
        private static DataTable CreateResultDataTable()
        {
            // The invariant locale keeps sorting, string comparison and expressions on this table
            // independent of the machine's culture.
            var resultDataTable = new DataTable("Events"){ Locale = CultureInfo.InvariantCulture };
            CreateColumns(resultDataTable);

            return resultDataTable;
        }

        /// <summary>
        /// Adds the twenty result columns inside BeginInit/EndInit, then sets the primary key.
        /// </summary>
        private static void CreateColumns(DataTable dataTable)
        {
            dataTable.BeginInit();

            // Value is typed object because FormatValue returns either what the data source
            // formats or the raw stored value. Min, Max, X and Y are doubles, while Speed,
            // Altitude, Status and Angle are ints.
            var columns = new[]
            {
                new DataColumn("EventLogId") { DataType = typeof(long) },
                new DataColumn("MessageID") { DataType = typeof(long) },
                new DataColumn("ObjectID") { DataType = typeof(int) },
                new DataColumn("Number") { DataType = typeof(string) },
                new DataColumn("DateTime") { DataType = typeof(DateTime) },
                new DataColumn("EventName") { DataType = typeof(string) },
                new DataColumn("Value") { DataType = typeof(object) },
                new DataColumn("Min") { DataType = typeof(double) },
                new DataColumn("Max") { DataType = typeof(double) },
                new DataColumn("Altitude") { DataType = typeof(int) },
                new DataColumn("X") { DataType = typeof(double) },
                new DataColumn("Y") { DataType = typeof(double) },
                new DataColumn("Speed") { DataType = typeof(int) },
                new DataColumn("Status") { DataType = typeof(int) },
                new DataColumn("Units") { DataType = typeof(string) },
                new DataColumn("Format") { DataType = typeof(string) },
                new DataColumn("ClientId") { DataType = typeof(int) },
                new DataColumn("LoginId") { DataType = typeof(int) },
                new DataColumn("Username") { DataType = typeof(string) },
                new DataColumn("Angle") { DataType = typeof(int) },
            };

            dataTable.Columns.AddRange(columns);

            dataTable.EndInit();

            // EventLogId must be unique across the result; the key is what lets rows be found by
            // id. It is set after EndInit: Mono drops a key set between BeginInit and EndInit, and
            // confirming an event then threw MissingPrimaryKeyException (the row stayed listed).
            dataTable.SetPrimaryKey(new[] { "EventLogId" });
        }

        /// <summary>
        /// Prepares the source DataSet for navigation. It clears existing relations, sets primary
        /// keys on Object, Message and EventLog, then links Message to EventLog by MessageId and
        /// Object to Message by ObjectId. Keys are set before the relations are added, and the
        /// three tables must already exist under these names.
        /// </summary>
        public static void AddRealations(DataSet eventsDataSet)
        {
            // Dropping every relation first means only the two added below remain, whatever the
            // DataSet held before.
            eventsDataSet.Relations.Clear();

            eventsDataSet.Tables["Object"].SetPrimaryKey(new[] { "ObjectId" });
            eventsDataSet.Tables["Message"].SetPrimaryKey(new[] { "MessageId" });
            eventsDataSet.Tables["EventLog"].SetPrimaryKey(new[] { "EventLogId" });

            eventsDataSet.AddRelation("Message", "EventLog", false, new[] { "MessageId" });
            eventsDataSet.AddRelation("Object", "Message", false, new[] { "ObjectId" });
        }
    }
}
