using System;

namespace tavl
{
    /// <summary>
    /// Position of a setting among the settings of its category.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class IndexAttribute : Attribute
    {
        public IndexAttribute(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
    }
}
