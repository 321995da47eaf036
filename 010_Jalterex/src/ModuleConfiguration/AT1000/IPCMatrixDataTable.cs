using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    ///<summary>
    /// This interface defines methods to access a profile set's path coding matrix
    ///</summary>
    [ConfigurationParameters]
    public interface IPCMatrixDataTable
    {
        /// <summary>
        /// Count has no ConfigurationID. The matrix column takes ID 900.
        /// </summary>
        int Count { get; }

        [ConfigurationID(900)]
        System.Data.DataColumn pcMatrixColumn { get; }
    }
}
