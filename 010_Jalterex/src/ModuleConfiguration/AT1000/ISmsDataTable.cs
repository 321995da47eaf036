using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    ///<summary>
    /// This interface defines methods to access a profile set's SMS
    /// parameters
    ///</summary>
    [ConfigurationParameters]
    public interface ISmsDataTable
    {
        /// <summary>
        /// Count has no ConfigurationID. The SMS password takes ID 151.
        /// </summary>
        int Count { get; }

        [ConfigurationID(151)]
        System.Data.DataColumn PasswordColumn { get; }
    }
}
