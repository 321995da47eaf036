using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    ///<summary>
    /// This interface defines methods to access a profile set's IO
    /// event parameters
    ///</summary>
    [ConfigurationParameters]
    public interface IIOeventDataTable
    {
        /// <summary>
        /// Count has no ConfigurationID. The IO event columns take IDs 700, 701, 702 and 704; 703
        /// is not used here.
        /// </summary>
        int Count { get; }

        [ConfigurationID(702)]
        System.Data.DataColumn DeltaColumn { get; }

        [ConfigurationID(701)]
        System.Data.DataColumn LevelColumn { get; }

        [ConfigurationID(704)]
        System.Data.DataColumn PriorityColumn { get; }

        [ConfigurationID(700)]
        System.Data.DataColumn SelectColumn { get; }
    }
}
