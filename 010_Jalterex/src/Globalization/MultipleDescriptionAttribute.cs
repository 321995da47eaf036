using System;

namespace Jalterex.Globalization
{
    /// <summary>
    /// An alternative text of an enum member, besides its Description; a member may carry several.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class MultipleDescriptionAttribute : Attribute
    {
        public MultipleDescriptionAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }
}
