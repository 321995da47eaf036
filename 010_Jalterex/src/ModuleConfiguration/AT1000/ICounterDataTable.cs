/*
 * Profile-set table exposing a row count and the ResetCounterAfterReset column tagged
 * configuration ID 8.
 */
using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    [ConfigurationParameters]
    public interface ICounterDataTable
    {
        int Count { get; }

        [ConfigurationID(8)]
        System.Data.DataColumn ResetCounterAfterReset { get; }
    }
}
