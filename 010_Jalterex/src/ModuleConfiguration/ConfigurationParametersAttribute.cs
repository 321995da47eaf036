using System;

namespace Jalterex.ModuleConfiguration
{
    /// <summary>
    /// Marks a table interface whose ConfigurationID-tagged columns are configuration parameters.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class ConfigurationParametersAttribute : Attribute
    {
    }
}
