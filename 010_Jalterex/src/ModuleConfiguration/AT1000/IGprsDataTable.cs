/*
 * GPRS table of a profile set: a row count plus nine columns, each tagged with one configuration
 * ID from 101 to 109, listed alphabetically rather than by ID.
 */
using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    ///<summary>
    /// This interface defines methods to access a profile set's GPRS
    /// parameters
    ///</summary>
    [ConfigurationParameters]
    public interface IGprsDataTable
    {
        [ConfigurationID(102)]
        System.Data.DataColumn ApnColumn { get; }

        [ConfigurationID(107)]
        System.Data.DataColumn AttachTimeOutColumn { get; }

        int Count { get; }

        [ConfigurationID(109)]
        System.Data.DataColumn FWConfigRequestIntervalColumn { get; }

        [ConfigurationID(105)]
        System.Data.DataColumn IpColumn { get; }

        [ConfigurationID(104)]
        System.Data.DataColumn PasswordColumn { get; }

        [ConfigurationID(106)]
        System.Data.DataColumn PortColumn { get; }

        [ConfigurationID(108)]
        System.Data.DataColumn SendTimeOutColumn { get; }

        /// <summary>
        /// ID 101 is also the tag of EnabledColumn in the profile-data table, so an ID alone does
        /// not name one column across tables.
        /// </summary>
        [ConfigurationID(101)]
        System.Data.DataColumn TcpUdpColumn { get; }

        [ConfigurationID(103)]
        System.Data.DataColumn UserNameColumn { get; }
    }
}
