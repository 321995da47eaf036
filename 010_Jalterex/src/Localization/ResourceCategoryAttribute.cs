/*
 * Category attribute that uses the constructor's category text as a key into the resources of the
 * assembly that defines a given type, and returns the string stored under that key.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace Jalterex.Localization
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class ResourceCategoryAttribute : System.ComponentModel.CategoryAttribute
    {
        /// <summary>
        /// Only its assembly is used, to locate the resources.
        /// </summary>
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

        public ResourceCategoryAttribute(string category, Type type)
            : base(category)
        {
            _type = type;
        }

        protected override string GetLocalizedString(string value)
        {
            var asm = Assembly.GetAssembly(_type);
            // Base name is the assembly's simple name, a dot and ResourceBaseName; for example,
            // assembly App with the default gives App.Properties.Resources.
            var baseName = asm.GetName().Name + "." + _resourceBaseName;
            var resource = new ResourceManager(baseName, asm);

            // A new ResourceManager is created on every call; the key is Category, and GetString
            // returns null when no such key exists.
            return resource.GetString(Category);
        }
    }
}
