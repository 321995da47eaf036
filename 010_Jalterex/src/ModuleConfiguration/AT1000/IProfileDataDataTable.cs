/*
 * Profile data table of a profile set: a row count, an IdColumn and ten columns tagged with
 * configuration IDs 201 to 204, 301 to 305, and 101.
 */
using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    ///<summary>
    /// This interface defines methods to access a profile set's profile data
    ///</summary>
    [ConfigurationParameters]
    public interface IProfileDataDataTable
    {
        [ConfigurationID(204)]
        System.Data.DataColumn AqWeekTimeColumn { get; }

        int Count { get; }

        [ConfigurationID(202)]
        System.Data.DataColumn EnableCellIDColumn { get; }

        /// <summary>
        /// ID 101 also tags TcpUdpColumn in the GPRS table.
        /// </summary>
        [ConfigurationID(101)]
        System.Data.DataColumn EnabledColumn { get; }

        [ConfigurationID(301)]
        System.Data.DataColumn EnableGPRSColumn { get; }

        [ConfigurationID(201)]
        System.Data.DataColumn EnableGPSColumn { get; }

        [ConfigurationID(305)]
        System.Data.DataColumn EnableSMS24Column { get; }

        /// <summary>
        /// IdColumn is the only column here without a configuration ID attribute.
        /// </summary>
        System.Data.DataColumn IdColumn { get; }

        [ConfigurationID(203)]
        System.Data.DataColumn MinPeriodColumn { get; }

        [ConfigurationID(304)]
        System.Data.DataColumn RecsInPacketColumn { get; }

        [ConfigurationID(302)]
        System.Data.DataColumn SendPeriodColumn { get; }

        [ConfigurationID(303)]
        System.Data.DataColumn SendWeekTimeColumn { get; }
    }
}
