/*
 * Holds one setting as a read-only name, type and value. A Setting is built from plain values or,
 * for AppSetting, from a property of AppConfig.Default, whose value is read once at construction.
 * AppSetting also keeps the descriptor and whether the property is a collection, with its element
 * type.
 */
using System;
using System.ComponentModel;

namespace tavl.AppSettings
{
    public class Setting
    {
        public readonly string Name;
        public readonly Type Type;
        public readonly object Value;

        public Setting(string name, Type type, object value)
        {
            this.Name = name;
            this.Type = type;
            this.Value = value;
        }

        protected Setting(PropertyDescriptor prop)
        {
            this.Name = prop.Name;
            this.Type = prop.PropertyType.ToSimpleXlmType();
            this.Value = prop.GetValue(AppConfig.Default);
        }

        public override string ToString()
        {
            return string.Format("Name: {0}, XmlType:{1}, Value:{2}", Name, Type, Value);
        }
    }

    public class AppSetting : Setting
    {
        public Type ElementType { get; private set; }

        public PropertyDescriptor Prop { get; private set; }

        public bool IsArray { get; private set; }

        public AppSetting(PropertyDescriptor prop) : base(prop) {
            this.Prop = prop;
            // A null result marks a non-collection, and ElementType then falls back to the
            // property's own type.
            var elType = prop.PropertyType.GetEnumeratedType();
            this.IsArray = elType != null;
            this.ElementType = elType ?? prop.PropertyType;
        }

        public override string ToString()
        {
            return string.Format("{0}, ElementType: {1}, IsArray:{2}", base.ToString(), ElementType, IsArray);
        }
    }
}
