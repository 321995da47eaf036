/*
 * Holds one GPS message read from a data row, plus the values of each data source at that message.
 * Writing through the indexer validates a value against the source's range, converts it to display
 * units and also records it in the source's message-ordered dictionary. An invalid or null value
 * removes both entries.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace tavl.Graph
{
    public sealed class Message
    {
        /// <summary>
        /// Keyed by DataSource reference, so the same source instance must be used to read a value
        /// back.
        /// </summary>
        private readonly IDictionary<DataSource, double> _data = new Dictionary<DataSource, double>();

        public Message()
        { }

        /// <summary>
        /// The columns Y and X map to Latitude and Longitude. Every column is read as a
        /// non-nullable type, so DBNull in any of them throws.
        /// </summary>
        public Message(DataRow messageDataRow)
        {
            MessageId = messageDataRow.Field<long>("MessageId");
            ObjectId = messageDataRow.Field<int>("ObjectId");
            DateTime = messageDataRow.Field<DateTime>("GpsTime");
            Latitude = messageDataRow.Field<double>("Y");
            Longitude = messageDataRow.Field<double>("X");
            Altitude = messageDataRow.Field<int>("Altitude");
            Speed = messageDataRow.Field<int>("VectorSpeed");
            Angle = messageDataRow.Field<int>("VectorAngle");
            Satelites = messageDataRow.Field<int>("VisibleSatelites");
        }

        public long MessageId { get; set; }
        public int ObjectId { get; set; }
        public DateTime DateTime { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int Altitude { get; set; }
        public int Speed { get; set; }
        public int Angle { get; set; }
        public int Satelites { get; set; }

        public IEnumerable<DataSource> DataSources => _data.Keys;

        /// <summary>
        /// Returns null when no valid value is stored for the source. The values read back are
        /// already converted to display units.
        /// </summary>
        public double? this[DataSource dataSource]
        {
            get
            {
                double value;
                if (!_data.TryGetValue(dataSource, out value))
                {
                    return null;
                }

                return value;
            }
            set
            {
                // MessageId must be set before this point, because it is the key removed from or
                // written to the source's dictionary.
                if (!value.HasValue || !dataSource.IsValid(value))
                {
                    _data.Remove(dataSource);
                    dataSource.MessageIdSortedSessionReadGroups.Remove(MessageId);
                    return;
                }

                // IsValid has already checked the range, so GetValue here only converts to display
                // units; the stored value and the mirrored entry are the same number.
                _data[dataSource] = dataSource.GetValue(value.Value);
                dataSource.MessageIdSortedSessionReadGroups[MessageId] = _data[dataSource];
                dataSource.HasData = true;
            }
        }
    }
}
