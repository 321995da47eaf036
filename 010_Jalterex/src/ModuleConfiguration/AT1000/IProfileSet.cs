/*
 * Profile set giving typed access to its parameter tables: one property per table interface, plus
 * Parameters and the raw Tables collection.
 */
using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    ///<summary>
    /// Used by objects which encapsulate a set of device profile parameters
    ///</summary>
    public interface IProfileSet
    {
        # region Access to inteface tables

        IGeofenceDataTable Geofence { get; }

        IGeofencingZoneDataTable GeofencingZone { get; }

        IGprsDataTable Gprs { get; }

        IGpsDataTable Gps { get; }

        IGPSAqTimeoutDataTable GPSAqTimeout { get; }

        IIOeventDataTable IOevent { get; }

        IMovementSensorDataTable MovementSensor { get; }

        IOPDataTable OP { get; }

        /// <summary>
        /// Parameters is the only table typed as the concrete nested
        /// ProfileSet.ParametersDataTable, not an interface.
        /// </summary>
        ProfileSet.ParametersDataTable Parameters { get; }

        IPCMatrixDataTable PCMatrix { get; }

        IPhoneNumberDataTable PhoneNumber { get; }

        IProfileDataDataTable ProfileData { get; }

        ISmsDataTable Sms { get; }

        ICounterDataTable Counter { get; }

        IAuthonomousStateDataTable AuthonomousState { get; }

        /// <summary>
        /// Tables exposes a DataTableCollection, which System.Data indexes by name or position.
        /// </summary>
        DataTableCollection Tables { get; }
        #endregion
    }
}
