using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    ///<summary>
    /// This interface defines methods to access a profile set's GPS
    /// parameters
    ///</summary>
    [ConfigurationParameters]
    public interface IGpsDataTable
    {
        /// <summary>
        /// Count has no ConfigurationID. The GPS columns take IDs 131 to 133.
        /// </summary>
        int Count { get; }

        [ConfigurationID(131)]
        System.Data.DataColumn IpColumn { get; }

        [ConfigurationID(132)]
        System.Data.DataColumn PortColumn { get; }

        [ConfigurationID(133)]
        System.Data.DataColumn UpdatePeriodColumn { get; }
    }
}
