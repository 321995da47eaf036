using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    ///<summary>
    /// This interface defines methods to access a profile set's phone numbers
    ///</summary>
    [ConfigurationParameters]
    public interface IPhoneNumberDataTable
    {
        /// <summary>
        /// Count has no ConfigurationID. The phone number column takes ID 160.
        /// </summary>
        int Count { get; }

        [ConfigurationID(160)]
        System.Data.DataColumn PhoneNoColumn { get; }
    }
}
