using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    ///<summary>
    /// This interface defines methods to access a profile set's Valid GPRS Operators
    /// parameters
    ///</summary>
    [ConfigurationParameters]
    public interface IOPDataTable
    {
        /// <summary>
        /// Count has no ConfigurationID. Only the operator column is tagged.
        /// </summary>
        int Count { get; }

        [ConfigurationID(200)]
        System.Data.DataColumn ValidGPRS_OPColumn { get; }
    }
}
