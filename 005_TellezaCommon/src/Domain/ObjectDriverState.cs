namespace Telleza.Common.Domain
{
    using System.Data;
    using System;

    /// <summary>
    /// Object driver IObjectDataState converted from data from PRC.GetObjectListEx() method
    /// </summary>
    public sealed class ObjectDriverState
    {
        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public ObjectDriverState()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectDriverState"/> class
        /// </summary>
        /// <param name="dataRow">
        /// Data row loaded from PRC.GetObjectListEx() call
        /// </param>
        public ObjectDriverState(DataRow dataRow)
        {
            // A null DriverId is stored as NullDriverId, so callers can test for "no driver"
            // without nullable checks.
            this.DriverId = dataRow.Field<int?>("DriverId") ?? ObjectDriverState.NullDriverId;
            this.ObjectId = dataRow.Field<int>("ObjectId");

            // Field<DateTime> throws on DBNull, so both Started and Ended must be present.
            this.DateStarted = dataRow.Field<DateTime>("Started");
            this.DateEnded = dataRow.Field<DateTime>("Ended");

            // The nullable cast always has a value, so .Value never throws here; a null column
            // already throws in Field<int>, and the int is not checked against the enum's defined
            // values.
            this.Type = ((DriverIdentificationType?)dataRow.Field<int>("DriverIdentificationTypeId")).Value;
            this.Value = dataRow.Field<string>("Value");
        }

        /// <summary>
        /// Gets or sets the driver id.
        /// <see cref="NullDriverId"/> - if null.
        /// </summary>
        public int DriverId { get; set; }

        /// <summary>
        /// Gets or sets the object id.
        /// </summary>
        public int ObjectId { get; set; }

        /// <summary>
        /// Gets or sets the date started.
        /// </summary>
        public DateTime DateStarted { get; set; }

        /// <summary>
        /// Gets or sets the date ended.
        /// </summary>
        public DateTime DateEnded { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        public DriverIdentificationType Type { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        /// <returns>
        ///   <see cref="ObjectDriverState" /> copy.
        /// </returns>
        public static ObjectDriverState Copy(ObjectDriverState source)
        {
            // A shallow copy is enough here because every member is a value type or a string.
            return new ObjectDriverState()
            {
                DriverId = source.DriverId,
                ObjectId = source.ObjectId,
                DateStarted = source.DateStarted,
                DateEnded = source.DateEnded,
                Type = source.Type,
                Value = source.Value
            };
        }

        #region Overriden from base
        /// <summary>
        /// Return a string that represents the current object
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents the current object
        /// </returns>
        public override string ToString()
        {
            // The invariant culture keeps the "G" date format the same on every machine.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "Driver: {0}, Object: {1}, Period: {2:G} - {3:G}, Type: {4}, Value: {5}", this.DriverId, this.ObjectId, this.DateStarted, this.DateEnded, this.Type, this.Value);
        }
        #endregion

        /// <summary>
        /// Null driver id == -1
        /// </summary>
        public const int NullDriverId = -1;
    }
}
