/*
 * Movement sensor table of a profile set: a row count plus six columns tagged with configuration
 * IDs 501 to 506.
 */
using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    ///<summary>
    /// This interface defines methods to access a profile set's movement parameters
    ///</summary>
    [ConfigurationParameters]
    public interface IMovementSensorDataTable
    {
        int Count { get; }

        /// <summary>
        /// Declaration order differs from ID order: MovStateTimerColumn (504) precedes MSmaskColumn
        /// (502), and PriorityColumn (506) comes last.
        /// </summary>
        [ConfigurationID(501)]
        System.Data.DataColumn EnabledColumn { get; }

        [ConfigurationID(504)]
        System.Data.DataColumn MovStateTimerColumn { get; }

        [ConfigurationID(502)]
        System.Data.DataColumn MSmaskColumn { get; }

        [ConfigurationID(503)]
        System.Data.DataColumn ScanTimerColumn { get; }

        [ConfigurationID(505)]
        System.Data.DataColumn StopStateTimerColumn { get; }

        [ConfigurationID(506)]
        System.Data.DataColumn PriorityColumn { get; }
    }
}
