using System;

namespace Jalterex.ModuleConfiguration
{
    /// <summary>
    /// Tags a column property of a configuration table interface with the device parameter id it
    /// holds.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class ConfigurationIDAttribute : Attribute
    {
        public ConfigurationIDAttribute(int id)
        {
            ID = id;
        }

        public int ID { get; private set; }
    }
}
