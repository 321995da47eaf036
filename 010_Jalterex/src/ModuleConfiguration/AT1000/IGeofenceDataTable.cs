using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    ///<summary>
    /// This interface defines methods to access a profile set's geofence
    /// parameters
    ///</summary>
    [ConfigurationParameters]
    public interface IGeofenceDataTable
    {
        /// <summary>
        /// Count has no ConfigurationID. Geofence parameters use the 6xx range, which this table
        /// shares with IGeofencingZoneDataTable.
        /// </summary>
        int Count { get; }

        [ConfigurationID(601)]
        System.Data.DataColumn FrameBorderSizeColumn { get; }
    }
}
