/*
 * Geofencing zone table of a profile set: row count plus five columns tagged with configuration
 * IDs 610 to 614.
 */
using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    ///<summary>
    /// This interface defines methods to access a profile set's geofence
    /// parameters
    ///</summary>
    [ConfigurationParameters]
    public interface IGeofencingZoneDataTable
    {
        /// <summary>
        /// Declaration order does not follow IDs: CColumn (614) comes first,
        /// ZoneConfigurationColumn (610) last.
        /// </summary>
        [ConfigurationID(614)]
        System.Data.DataColumn CColumn { get; }

        int Count { get; }

        [ConfigurationID(612)]
        System.Data.DataColumn YColumn { get; }

        [ConfigurationID(613)]
        System.Data.DataColumn RColumn { get; }

        [ConfigurationID(611)]
        System.Data.DataColumn XColumn { get; }

        [ConfigurationID(610)]
        System.Data.DataColumn ZoneConfigurationColumn { get; }
    }
}
