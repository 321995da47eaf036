/*
 * Display-name attribute that treats the constructor text as a resource key. On the first read of
 * DisplayName, the key is swapped for the string stored under it in the resources of the assembly
 * that defines a given type.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace Jalterex.Localization
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class ResourceDisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {
        /// <summary>
        /// Set before the lookup, so it runs at most once per instance; if the lookup throws, later
        /// reads return the key without retrying.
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

        public ResourceDisplayNameAttribute(string displayName, Type type)
            : base(displayName)
        {
            _type = type;
        }

        public override string DisplayName
        {
            get
            {
                if (!_localized)
                {
                    _localized = true;
                    var asm = Assembly.GetAssembly(_type);
                    // Assembly simple name, a dot and ResourceBaseName; for example, assembly App
                    // gives App.Properties.Resources by default.
                    var baseName = asm.GetName().Name + '.' + _resourceBaseName;
                    var resource = new ResourceManager(baseName, asm);

                    // Replaces the key with the looked-up text, so later reads skip the lookup; a
                    // missing key stores null.
                    DisplayNameValue = resource.GetString(DisplayNameValue);
                }

                return base.DisplayName;
            }
        }
    }
}
