/*
 * Profile-set table exposing a row count and one timeout column tagged configuration ID 401.
 */
using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    [ConfigurationParameters]
    public interface IGPSAqTimeoutDataTable
    {
        int Count { get; }

        [ConfigurationID(401)]
        System.Data.DataColumn TimeoutColumn { get; }
    }
}
