// Stand-in for the tracking server: the track records of an object over a period, in the forms
// the client asks for (DataSet, gzipped binary DataSet, compact packet), its length and fuel.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Xml;

    public sealed partial class Service
    {
        /// <summary>InputType.Fuel of the client's data sources.</summary>
        private const short FuelInputType = 2;

        /// <summary>
        /// The records of an object from..to, in time order; with a minimum distance (km), a
        /// record closer than that to the last one kept is left out (the last record stays).
        /// </summary>
        private List<DataRow> TrackRows(int objectId, DateTime dateFrom, DateTime dateTo, double minDistance)
        {
            ObjectRow(objectId);
            DateTime from = Local(dateFrom), to = Local(dateTo);
            var rows = _store.Rows("Message")
                .Where(r => r.Field<int>("ObjectId") == objectId && r.Field<DateTime>("GpsTime") >= from && r.Field<DateTime>("GpsTime") <= to)
                .OrderBy(r => r.Field<DateTime>("GpsTime")).ToList();
            if (minDistance <= 0 || rows.Count < 3)
                return rows;
            var kept = new List<DataRow> { rows[0] };
            for (int i = 1; i < rows.Count; i++)
                if (i == rows.Count - 1 || Distance(kept[kept.Count - 1], rows[i]) >= minDistance)
                    kept.Add(rows[i]);
            return kept;
        }

        /// <summary>Great-circle distance in km between two records.</summary>
        private static double Distance(DataRow a, DataRow b)
        {
            return Distance(a.Field<double>("X"), a.Field<double>("Y"), b.Field<double>("X"), b.Field<double>("Y"));
        }

        private static double Distance(double x1, double y1, double x2, double y2)
        {
            const double radians = Math.PI / 180;
            double lat1 = y1 * radians, lat2 = y2 * radians;
            double dLat = lat2 - lat1, dLon = (x2 - x1) * radians;
            double h = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 2 * 6371.0 * Math.Asin(Math.Min(1, Math.Sqrt(h)));
        }

        private static double Length(IList<DataRow> rows)
        {
            double length = 0;
            for (int i = 1; i < rows.Count; i++)
                length += Distance(rows[i - 1], rows[i]);
            return length;
        }

        /// <summary>
        /// The track as the track panel reads it: Object (with the driven distance), Message (with
        /// Latitude/Longitude beside Y/X), Data, DataSource, ClientDataSource,
        /// DataSourceInterpretation and the EventLog of the period.
        /// </summary>
        private DataSet TrackSet(int objectId, DateTime dateFrom, DateTime dateTo, double minDistance, bool withData)
        {
            var rows = TrackRows(objectId, dateFrom, dateTo, minDistance);
            var objectRow = ObjectRow(objectId);
            int clientId = objectRow.Field<int>("ClientId");
            var objects = _store.Copy("Object", "Object", new[] { objectRow }, "ObjectId", "ClientId", "Number", "Comment");
            objects.Columns.Add("DrivenDistance", typeof(string));
            objects.Rows[0]["DrivenDistance"] = Length(TrackRows(objectId, dateFrom, dateTo, 0)).ToString("0.##", CultureInfo.InvariantCulture);
            var messages = _store.Copy("Message", "Message", rows, MessageColumns);
            messages.Columns.Add("Latitude", typeof(double));
            messages.Columns.Add("Longitude", typeof(double));
            foreach (DataRow row in messages.Rows)
            {
                row["Latitude"] = row["Y"];
                row["Longitude"] = row["X"];
            }
            var messageIds = new HashSet<long>(rows.Select(r => r.Field<long>("MessageId")));
            DateTime from = Local(dateFrom), to = Local(dateTo);
            return NewDataSet(
                objects,
                messages,
                _store.Copy("Data", "Data", r => withData && messageIds.Contains(r.Field<long>("MessageId")), "MessageId", "DataSourceId", "Value"),
                _store.Copy("DataSource", "DataSource", r => r.Field<int>("ObjectId") == objectId, DataSourceColumns),
                _store.Copy("ClientDataSource", "ClientDataSource", r => r.Field<int>("ClientId") == clientId),
                _store.Copy("DataSourceInterpretation", "DataSourceInterpretation", r => true),
                EventLog(_store.Rows("EventLog").Where(r => r.Field<int>("ObjectId") == objectId && r.Field<DateTime>("DateTime") >= from && r.Field<DateTime>("DateTime") <= to)));
        }

        public DataSet GetObjectMessages(int objectId, DateTime dateFrom, DateTime dateTo, double minDist)
        {
            return TrackSet(objectId, dateFrom, dateTo, minDist, true);
        }

        public DataSet GetObjectMessagesOnly(int objectId, DateTime dateFrom, DateTime dateTo, double minDist)
        {
            return TrackSet(objectId, dateFrom, dateTo, minDist, true);
        }

        /// <summary>Every record of the period, whatever the distance between them.</summary>
        public DataSet GetObjectMessagesOnlyWihoutDist(int objectId, DateTime dateFrom, DateTime dateTo, double minDist)
        {
            return TrackSet(objectId, dateFrom, dateTo, 0, true);
        }

        /// <summary>The positions only, without sensor values.</summary>
        public DataSet GetObjectBasicTrack(int objectId, DateTime dateFrom, DateTime dateTo, double minDistance)
        {
            return TrackSet(objectId, dateFrom, dateTo, minDistance, false);
        }

        /// <summary>The track DataSet, written by BinaryFormatter and gzipped.</summary>
        public byte[] GetObjectTrackDataSetBinGZip(int objectId, DateTime dateFrom, DateTime dateTo, double minDist)
        {
            var dataSet = TrackSet(objectId, dateFrom, dateTo, minDist, true);
            using (var memory = new MemoryStream())
            {
                using (var zip = new GZipStream(memory, CompressionMode.Compress, true))
                    new BinaryFormatter().Serialize(zip, dataSet);
                return memory.ToArray();
            }
        }

        /// <summary>The compact form of the track (sent whole, SYS_Trans 0).</summary>
        public TrackMessagePacket GetObjectTrack(int objectId, DateTime dateFrom, DateTime dateTo, double minDist)
        {
            var dataSet = TrackSet(objectId, dateFrom, dateTo, minDist, true);
            var objectRow = dataSet.Tables["Object"].Rows[0];
            var data = dataSet.Tables["Data"].AsEnumerable().ToLookup(r => r.Field<long>("MessageId"));
            Func<DataRow, string, string> text = (row, column) => row.IsNull(column) ? null : Convert.ToString(row[column], CultureInfo.InvariantCulture);
            return new TrackMessagePacket
            {
                Object = new TObject
                {
                    Id = objectRow.Field<int>("ObjectId"),
                    ClientId = objectRow.Field<int>("ClientId"),
                    Number = objectRow.Field<string>("Number"),
                    Comment = objectRow.Field<string>("Comment"),
                    DrivenDistance = objectRow.Field<string>("DrivenDistance")
                },
                DS = dataSet.Tables["DataSource"].AsEnumerable().Select(r => new TDataSource
                {
                    ID = r.Field<int>("DataSourceId"),
                    U = r.Field<string>("Units"),
                    F = r.Field<string>("Format"),
                    T = r.Field<short?>("Type") ?? 0,
                    MI = r.Field<double?>("Min") ?? 0,
                    MA = r.Field<double?>("Max") ?? 0,
                    N = r.Field<string>("Name"),
                    S = r.Field<int?>("SourceNameId") ?? 0,
                    CS = r.Field<int?>("ClientDataSourceId") ?? 0
                }).ToArray(),
                M = dataSet.Tables["Message"].AsEnumerable().Select(r => new TMessage
                {
                    ID = r.Field<long>("MessageId"),
                    VA = text(r, "VectorAngle"),
                    VS = text(r, "VectorSpeed"),
                    A = text(r, "Altitude"),
                    GT = r.Field<DateTime>("GpsTime"),
                    X = r.IsNull("X") ? null : XmlConvert.ToString(r.Field<double>("X")),
                    Y = r.IsNull("Y") ? null : XmlConvert.ToString(r.Field<double>("Y")),
                    VL = text(r, "VisibleSatelites"),
                    F = r.IsNull("Flag") ? null : XmlConvert.ToString(r.Field<double>("Flag")),
                    D = data[r.Field<long>("MessageId")].Select(d => new TData { S = d.Field<int>("DataSourceId"), V = XmlConvert.ToString(d.Field<double>("Value")) }).ToArray()
                }).ToArray()
            };
        }

        /// <summary>Driven distance (km) of an object over a period.</summary>
        public double GetTrackLength(int clientId, int objectId, DateTime dateFrom, DateTime dateTo)
        {
            Client(clientId);
            return Length(TrackRows(objectId, dateFrom, dateTo, 0));
        }

        /// <summary>Driven distance (km) and fuel used (the falls of the fuel level sensors) over a period.</summary>
        public double[] GetTrackLengthAndFuel(int clientId, int objectId, DateTime dateFrom, DateTime dateTo)
        {
            Client(clientId);
            var rows = TrackRows(objectId, dateFrom, dateTo, 0);
            var fuelSources = new HashSet<int>(_store.Rows("DataSource").Where(r => r.Field<int>("ObjectId") == objectId && r.Field<short?>("Type") == FuelInputType).Select(r => r.Field<int>("DataSourceId")));
            var messageIds = new HashSet<long>(rows.Select(r => r.Field<long>("MessageId")));
            var order = rows.Select((r, i) => new { Id = r.Field<long>("MessageId"), i }).ToDictionary(x => x.Id, x => x.i);
            double fuel = 0;
            foreach (var source in _store.Rows("Data").Where(r => fuelSources.Contains(r.Field<int>("DataSourceId")) && messageIds.Contains(r.Field<long>("MessageId")))
                         .GroupBy(r => r.Field<int>("DataSourceId")))
            {
                var values = source.OrderBy(r => order[r.Field<long>("MessageId")]).Select(r => r.Field<double>("Value")).ToList();
                for (int i = 1; i < values.Count; i++)
                    fuel += Math.Max(0, values[i - 1] - values[i]);
            }
            return new[] { Length(rows), fuel };
        }

        /// <summary>The earliest start a track may have to end at dateTo: the client's longest track period back.</summary>
        public DateTime CheckTimeInterval(DateTime dateFrom, DateTime dateTo)
        {
            var interval = TimeSpan.Parse(GetTrackTimeInterval() ?? "31.00:00:00", CultureInfo.InvariantCulture);
            var earliest = dateTo - interval;
            return dateFrom > earliest ? dateFrom : earliest;
        }
    }
}
