/*
 * Profile-set table exposing a row count and the AuthonomousState column tagged configuration ID
 * 9.
 */
using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    [ConfigurationParameters]
    public interface IAuthonomousStateDataTable
    {
        int Count { get; }

        [ConfigurationID(9)]
        System.Data.DataColumn AuthonomousState { get; }
    }
}
