/*
 * Builds the in-memory tables of an AT1000 configuration as a DataSet, one table per section plus
 * Parameters. Each ProfileTable subclass gets its columns by reflection over the DataColumn
 * properties of its interface, and its column getters find them again by the same name rule, so an
 * interface property and its column stay paired. The set's table properties look tables up by the
 * names given in the constructors. The ProfileData table alone produces typed rows whose Id can be
 * read directly.
 */
using System;
using System.Data;
using System.Linq;

namespace Jalterex.ModuleConfiguration.AT1000
{
    ///<summary>
    /// The tables of an AT1000 configuration file. Each table's columns are named after the
    /// column properties of its interface, without the "Column" suffix; Parameters holds the
    /// file's schema version.
    ///</summary>
    public class ProfileSet : DataSet, IProfileSet
    {
        /// <summary>
        /// Every table the typed properties below return must be added here, under the name its
        /// constructor passes to the base.
        /// </summary>
        public ProfileSet()
        {
            // DataSetName is the root element that DataSet XML reading and writing uses.
            DataSetName = "ProfileSet";
            Tables.Add(new ParametersDataTable());
            Tables.Add(new GeofenceDataTable());
            Tables.Add(new GeofencingZoneDataTable());
            Tables.Add(new GprsDataTable());
            Tables.Add(new GpsDataTable());
            Tables.Add(new GPSAqTimeoutDataTable());
            Tables.Add(new IOeventDataTable());
            Tables.Add(new MovementSensorDataTable());
            Tables.Add(new OPDataTable());
            Tables.Add(new PCMatrixDataTable());
            Tables.Add(new PhoneNumberDataTable());
            Tables.Add(new ProfileDataDataTable());
            Tables.Add(new SmsDataTable());
            Tables.Add(new CounterDataTable());
            Tables.Add(new AuthonomousStateDataTable());
        }

        /// <summary>
        /// Each getter looks the table up by name on every call. An unknown name gives null, and
        /// casting null to the interface succeeds, so the getter returns null instead of throwing.
        /// </summary>
        public IGeofenceDataTable Geofence { get { return (IGeofenceDataTable)Tables["Geofence"]; } }
        public IGeofencingZoneDataTable GeofencingZone { get { return (IGeofencingZoneDataTable)Tables["GeofencingZone"]; } }
        public IGprsDataTable Gprs { get { return (IGprsDataTable)Tables["Gprs"]; } }
        public IGpsDataTable Gps { get { return (IGpsDataTable)Tables["Gps"]; } }
        public IGPSAqTimeoutDataTable GPSAqTimeout { get { return (IGPSAqTimeoutDataTable)Tables["GPSAqTimeout"]; } }
        public IIOeventDataTable IOevent { get { return (IIOeventDataTable)Tables["IOevent"]; } }
        public IMovementSensorDataTable MovementSensor { get { return (IMovementSensorDataTable)Tables["MovementSensor"]; } }
        public IOPDataTable OP { get { return (IOPDataTable)Tables["OP"]; } }
        /// <summary>
        /// Parameters is typed as its class because it is a plain DataTable, not a ProfileTable
        /// with an interface.
        /// </summary>
        public ParametersDataTable Parameters { get { return (ParametersDataTable)Tables["Parameters"]; } }
        public IPCMatrixDataTable PCMatrix { get { return (IPCMatrixDataTable)Tables["PCMatrix"]; } }
        public IPhoneNumberDataTable PhoneNumber { get { return (IPhoneNumberDataTable)Tables["PhoneNumber"]; } }
        public IProfileDataDataTable ProfileData { get { return (IProfileDataDataTable)Tables["ProfileData"]; } }
        public ISmsDataTable Sms { get { return (ISmsDataTable)Tables["Sms"]; } }
        public ICounterDataTable Counter { get { return (ICounterDataTable)Tables["Counter"]; } }
        public IAuthonomousStateDataTable AuthonomousState { get { return (IAuthonomousStateDataTable)Tables["AuthonomousState"]; } }

        /// <summary>
        /// A table with one column for each DataColumn property of its interface: Id is an
        /// integer, the others are text.
        /// </summary>
        public class ProfileTable : DataTable
        {
            /// <summary>
            /// Only properties declared on the interface itself are seen, because GetProperties on
            /// an interface type leaves out those of the interfaces it extends. For the Gps table,
            /// IpColumn, PortColumn and UpdatePeriodColumn become the text columns Ip, Port and
            /// UpdatePeriod.
            /// </summary>
            protected ProfileTable(string name, Type columnsInterface)
                : base(name)
            {
                foreach (var property in columnsInterface.GetProperties().Where(x => x.PropertyType == typeof(DataColumn)))
                {
                    // IdColumn is the only property that gives an int column; every other column
                    // holds strings, whatever the value means.
                    Columns.Add(ColumnName(property.Name), property.Name == "IdColumn" ? typeof(int) : typeof(string));
                }
            }

            /// <summary>
            /// The number of rows, kept as a shortcut so callers need not go through Rows.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// The same suffix rule as the constructor turns a property name into its column. A
            /// name the constructor did not create gives null from the collection's indexer.
            /// </summary>
            protected DataColumn Column(string propertyName)
            {
                return Columns[ColumnName(propertyName)];
            }

            private static string ColumnName(string propertyName)
            {
                // "FrameBorderSizeColumn" becomes "FrameBorderSize". "ResetCounterAfterReset" has
                // no suffix and stays whole. Because the comparison is ordinal, a lower-case
                // "column" ending is not stripped.
                return propertyName.EndsWith("Column", StringComparison.Ordinal)
                    ? propertyName.Substring(0, propertyName.Length - "Column".Length)
                    : propertyName;
            }
        }

        /// <summary>
        /// The table has a single Version column, which holds the file's schema version. It is
        /// built by hand, not by reflection.
        /// </summary>
        public class ParametersDataTable : DataTable
        {
            public ParametersDataTable()
                : base("Parameters")
            {
                Columns.Add("Version", typeof(string));
            }

            public DataColumn VersionColumn { get { return Columns["Version"]; } }
        }

        /// <summary>
        /// The typed row of the ProfileData table, created only through that table's
        /// NewRowFromBuilder. Its Id property casts the "Id" cell to int, so reading it on a row
        /// whose Id is DBNull throws InvalidCastException.
        /// </summary>
        public class ProfileDataRow : DataRow
        {
            internal ProfileDataRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// The profile number.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } }
        }

        public class GeofenceDataTable : ProfileTable, IGeofenceDataTable
        {
            public GeofenceDataTable()
                : base("Geofence", typeof(IGeofenceDataTable))
            {
            }

            /// <summary>
            /// The getter passes the full property name; Column strips the suffix to reach the
            /// "FrameBorderSize" column.
            /// </summary>
            public DataColumn FrameBorderSizeColumn { get { return Column("FrameBorderSizeColumn"); } }
        }

        public class GeofencingZoneDataTable : ProfileTable, IGeofencingZoneDataTable
        {
            public GeofencingZoneDataTable()
                : base("GeofencingZone", typeof(IGeofencingZoneDataTable))
            {
            }

            /// <summary>
            /// The columns are C, Y, R, X and ZoneConfiguration, all held as strings.
            /// </summary>
            public DataColumn CColumn { get { return Column("CColumn"); } }
            public DataColumn YColumn { get { return Column("YColumn"); } }
            public DataColumn RColumn { get { return Column("RColumn"); } }
            public DataColumn XColumn { get { return Column("XColumn"); } }
            public DataColumn ZoneConfigurationColumn { get { return Column("ZoneConfigurationColumn"); } }
        }

        public class GprsDataTable : ProfileTable, IGprsDataTable
        {
            public GprsDataTable()
                : base("Gprs", typeof(IGprsDataTable))
            {
            }

            /// <summary>
            /// Nine text columns; TcpUdp and the time-out values are also stored as strings, and
            /// converting them is left to the caller.
            /// </summary>
            public DataColumn ApnColumn { get { return Column("ApnColumn"); } }
            public DataColumn AttachTimeOutColumn { get { return Column("AttachTimeOutColumn"); } }
            public DataColumn FWConfigRequestIntervalColumn { get { return Column("FWConfigRequestIntervalColumn"); } }
            public DataColumn IpColumn { get { return Column("IpColumn"); } }
            public DataColumn PasswordColumn { get { return Column("PasswordColumn"); } }
            public DataColumn PortColumn { get { return Column("PortColumn"); } }
            public DataColumn SendTimeOutColumn { get { return Column("SendTimeOutColumn"); } }
            public DataColumn TcpUdpColumn { get { return Column("TcpUdpColumn"); } }
            public DataColumn UserNameColumn { get { return Column("UserNameColumn"); } }
        }

        public class GpsDataTable : ProfileTable, IGpsDataTable
        {
            public GpsDataTable()
                : base("Gps", typeof(IGpsDataTable))
            {
            }

            public DataColumn IpColumn { get { return Column("IpColumn"); } }
            public DataColumn PortColumn { get { return Column("PortColumn"); } }
            public DataColumn UpdatePeriodColumn { get { return Column("UpdatePeriodColumn"); } }
        }

        public class GPSAqTimeoutDataTable : ProfileTable, IGPSAqTimeoutDataTable
        {
            public GPSAqTimeoutDataTable()
                : base("GPSAqTimeout", typeof(IGPSAqTimeoutDataTable))
            {
            }

            public DataColumn TimeoutColumn { get { return Column("TimeoutColumn"); } }
        }

        public class IOeventDataTable : ProfileTable, IIOeventDataTable
        {
            public IOeventDataTable()
                : base("IOevent", typeof(IIOeventDataTable))
            {
            }

            /// <summary>
            /// The table has the columns Delta, Level, Priority and Select.
            /// </summary>
            public DataColumn DeltaColumn { get { return Column("DeltaColumn"); } }
            public DataColumn LevelColumn { get { return Column("LevelColumn"); } }
            public DataColumn PriorityColumn { get { return Column("PriorityColumn"); } }
            public DataColumn SelectColumn { get { return Column("SelectColumn"); } }
        }

        public class MovementSensorDataTable : ProfileTable, IMovementSensorDataTable
        {
            public MovementSensorDataTable()
                : base("MovementSensor", typeof(IMovementSensorDataTable))
            {
            }

            /// <summary>
            /// MovementSensor shares the names Enabled and Priority with other tables. Columns
            /// belong to one table each, so the same names do not clash.
            /// </summary>
            public DataColumn EnabledColumn { get { return Column("EnabledColumn"); } }
            public DataColumn MovStateTimerColumn { get { return Column("MovStateTimerColumn"); } }
            public DataColumn MSmaskColumn { get { return Column("MSmaskColumn"); } }
            public DataColumn ScanTimerColumn { get { return Column("ScanTimerColumn"); } }
            public DataColumn StopStateTimerColumn { get { return Column("StopStateTimerColumn"); } }
            public DataColumn PriorityColumn { get { return Column("PriorityColumn"); } }
        }

        public class OPDataTable : ProfileTable, IOPDataTable
        {
            public OPDataTable()
                : base("OP", typeof(IOPDataTable))
            {
            }

            /// <summary>
            /// The underscore is kept in the name, so the column is "ValidGPRS_OP".
            /// </summary>
            public DataColumn ValidGPRS_OPColumn { get { return Column("ValidGPRS_OPColumn"); } }
        }

        public class PCMatrixDataTable : ProfileTable, IPCMatrixDataTable
        {
            public PCMatrixDataTable()
                : base("PCMatrix", typeof(IPCMatrixDataTable))
            {
            }

            /// <summary>
            /// The lower-case property gives the lower-case column "pcMatrix".
            /// </summary>
            public DataColumn pcMatrixColumn { get { return Column("pcMatrixColumn"); } }
        }

        public class PhoneNumberDataTable : ProfileTable, IPhoneNumberDataTable
        {
            public PhoneNumberDataTable()
                : base("PhoneNumber", typeof(IPhoneNumberDataTable))
            {
            }

            public DataColumn PhoneNoColumn { get { return Column("PhoneNoColumn"); } }
        }

        public class ProfileDataDataTable : ProfileTable, IProfileDataDataTable
        {
            public ProfileDataDataTable()
                : base("ProfileData", typeof(IProfileDataDataTable))
            {
            }

            public DataColumn AqWeekTimeColumn { get { return Column("AqWeekTimeColumn"); } }
            public DataColumn EnableCellIDColumn { get { return Column("EnableCellIDColumn"); } }
            public DataColumn EnabledColumn { get { return Column("EnabledColumn"); } }
            public DataColumn EnableGPRSColumn { get { return Column("EnableGPRSColumn"); } }
            public DataColumn EnableGPSColumn { get { return Column("EnableGPSColumn"); } }
            public DataColumn EnableSMS24Column { get { return Column("EnableSMS24Column"); } }
            /// <summary>
            /// Because its property is IdColumn, Id is the one int column in the whole set.
            /// </summary>
            public DataColumn IdColumn { get { return Column("IdColumn"); } }
            public DataColumn MinPeriodColumn { get { return Column("MinPeriodColumn"); } }
            public DataColumn RecsInPacketColumn { get { return Column("RecsInPacketColumn"); } }
            public DataColumn SendPeriodColumn { get { return Column("SendPeriodColumn"); } }
            public DataColumn SendWeekTimeColumn { get { return Column("SendWeekTimeColumn"); } }

            /// <summary>
            /// GetRowType and NewRowFromBuilder must agree. Together they make NewRow and rows
            /// loaded from XML into ProfileDataRow.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ProfileDataRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProfileDataRow(builder);
            }
        }

        public class SmsDataTable : ProfileTable, ISmsDataTable
        {
            public SmsDataTable()
                : base("Sms", typeof(ISmsDataTable))
            {
            }

            public DataColumn PasswordColumn { get { return Column("PasswordColumn"); } }
        }

        public class CounterDataTable : ProfileTable, ICounterDataTable
        {
            public CounterDataTable()
                : base("Counter", typeof(ICounterDataTable))
            {
            }

            /// <summary>
            /// This property has no "Column" suffix, so the column keeps the full name
            /// "ResetCounterAfterReset".
            /// </summary>
            public DataColumn ResetCounterAfterReset { get { return Column("ResetCounterAfterReset"); } }
        }

        public class AuthonomousStateDataTable : ProfileTable, IAuthonomousStateDataTable
        {
            public AuthonomousStateDataTable()
                : base("AuthonomousState", typeof(IAuthonomousStateDataTable))
            {
            }

            /// <summary>
            /// The column has the same name as its table, "AuthonomousState", because the property
            /// lacks the suffix.
            /// </summary>
            public DataColumn AuthonomousState { get { return Column("AuthonomousState"); } }
        }
    }
}
