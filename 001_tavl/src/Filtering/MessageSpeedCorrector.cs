using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Telleza.Common;

namespace tavl.Filtering
{
    /// <summary>
    /// Provides integrity within report message attributes.
    /// </summary>
    public static class MessageSpeedCorrector
    {
        /// <summary>
        /// Corrects speed integrity to represent stopped vehicles correctly.
        /// </summary>
        /// <param name="dataSet">Report data</param>
        public static void Correct(this DataSet dataSet)
        {
            // With no DATA rows the engine status can't be known, so only the stop-speed threshold
            // is applied.
            if (0 == dataSet.Tables["DATA"].Rows.Count)
            {
                dataSet.CorrectBySpeedOnly();
                return;
            }

            // Finds the client's data source of Type 1; FirstOrDefault yields 0 when there is
            // none, which is caught next.
            var engineClientDataSourceId = SessionData.ClientContext.Generic.GetTable("ClientDataSource")
                .Where(x => 1 == x.Field<short?>("Type")).Select(x => x.Field<int>("ClientDataSourceId")).FirstOrDefault();

            if (0 == engineClientDataSourceId)
            {
                dataSet.CorrectBySpeedOnly();
                return;
            }

            // Data sources in this report that map to the engine source; when none match, it falls
            // back to the speed-only path.
            var engineSources = (from d in dataSet.Tables["DATASOURCE"].AsEnumerable()
                                 where engineClientDataSourceId == d.Field<int?>("ClientDataSourceId")
                                 select d.Field<int>("DataSourceId")).ToArray();

            if (!engineSources.Any())
            {
                dataSet.CorrectBySpeedOnly();
                return;
            }

            dataSet.CorrectByEngine(engineSources);
        }

        /// <summary>
        /// Corrects speed integrity merely by speed.
        /// </summary>
        /// <param name="dataSet">Report data</param>
        /// <param name="stopSpeed">Stop speed</param>
        private static void CorrectBySpeedOnly(this DataSet dataSet, int? stopSpeed = null)
        {
            // Falls back to the configured stop speed when none is given, then calls the
            // two-argument overload.
            CorrectBySpeedOnly(dataSet, stopSpeed ?? AppConfig.Default.StopSpeed);
        }

        /// <summary>
        /// Corrects speed integrity merely by speed.
        /// </summary>
        /// <param name="dataSet">Report data</param>
        /// <param name="stopSpeed">Stop speed</param>
        private static void CorrectBySpeedOnly(DataSet dataSet, int stopSpeed)
        {
            var table = dataSet.Tables["MESSAGE"];
            table.BeginLoadData();

            var rows = from x in table.AsEnumerable()
                       where 0 < x.Field<int>("VectorSpeed") && stopSpeed >= x.Field<int>("VectorSpeed")
                       select x;

            foreach (var row in rows)
            {
                // don't need to accept the change just yet
                row["VectorSpeed"] = 0;
            }

            table.EndLoadData();
        }

        /// <summary>
        /// Corrects speed integrity by speed and engine status attribute.
        /// If vehicle engine is "on" - speed must be greater than 0.<br />
        /// If vehicle engine is "off" - speed must equal 0.<br />
        /// </summary>
        /// <param name="dataSet">Report data</param>
        /// <param name="engineSources">Collection of data sources used to determine vehicle engine status</param>
        private static void CorrectByEngine(this DataSet dataSet, IEnumerable<int> engineSources)
        {
            var dataRows = dataSet.Tables["DATA"].AsEnumerable();

            // Maps MessageId to ignition, meaning Value > 0; when a message has several engine
            // readings, only the first one counts.
            var engineStatus = dataRows.Join(engineSources, 
                dataRow => dataRow.Field<int>("DataSourceId"), 
                dataSourceId => dataSourceId, 
                (dataRow, dataSourceId) => dataRow).Select(x => new
            {
                Id = x.Field<long>("MessageId"), 
                Ignition = x.Field<double>("Value") > 0
            }).GroupBy(x => x.Id, x => x.Ignition).ToDictionary(x => x.Key, x => x.First());

            var stopSpeed = AppConfig.Default.StopSpeed;

            var table = dataSet.Tables["MESSAGE"];
            table.BeginLoadData();

            var rows = from r in table.AsEnumerable()
                       where r.Field<int>("VectorSpeed") > 0
                       select r;

            foreach (var row in rows)
            {
                var speedInt = (int)row["VectorSpeed"];
                // Uses the same inclusive threshold as the speed-only path, so 5 with a stop speed
                // of 5 becomes 0.
                if (speedInt <= stopSpeed)
                {
                    row["VectorSpeed"] = 0;
                    continue;
                }

                var msgId = row.Field<long>("MessageId");

                bool ignition;
                // Messages with no engine reading keep their speed; only an explicit ignition-off
                // sets it to zero.
                if (engineStatus.TryGetValue(msgId, out ignition) && (!ignition && speedInt > 0))
                {
                    // don't need to accept the change just yet
                    row["VectorSpeed"] = 0;
                }
            }

            table.EndLoadData();
        }
    }
}
