/*
 * Description attribute that treats the constructor text as a resource key. On the first read of
 * Description, that key is replaced with the string stored under it in the resources of the
 * assembly that defines a given type.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace Jalterex.Localization
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class ResourceDescriptionAttribute : System.ComponentModel.DescriptionAttribute
    {
        /// <summary>
        /// Set before the lookup, so the resource is read at most once per instance; if the lookup
        /// throws, later reads return the key without retrying.
        /// </summary>
        bool _localized;
        readonly Type _type;

        private string _resourceBaseName = "Properties.Resources";

        public string ResourceBaseName
        {
            get
            {
                return _resourceBaseName;
            }
            set
            {
                // Null or empty values are ignored, keeping the previous base name.
                if (!String.IsNullOrEmpty(value))
                {
                    _resourceBaseName = value;
                }
            }
        }

        public ResourceDescriptionAttribute(string description, Type type)
            : base(description)
        {
            _type = type;
        }

        public override string Description
        {
            get
            {
                if (!_localized)
                {
                    _localized = true;
                    var assembly = Assembly.GetAssembly(_type);
                    // For example, assembly App with the default base name gives
                    // App.Properties.Resources.
                    var baseName = assembly.GetName().Name + "." + _resourceBaseName;
                    var resource = new ResourceManager(baseName, assembly);

                    // Overwrites the stored key with the looked-up text. DescriptionValue holds
                    // the key only until the first read, and a missing key stores null.
                    DescriptionValue = resource.GetString(DescriptionValue);
                }
                return base.Description;
            }
        }
    }
}
