using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace tavl
{
    /// <summary>
    /// The values of an enum with their display names, for binding a combo box: DisplayMember
    /// "Key" is the name, ValueMember "Value" the value.
    /// </summary>
    public class EnumBindingList<T> : BindingList<KeyValuePair<string, T>> where T : struct
    {
        public EnumBindingList()
        {
            foreach (T value in Enum.GetValues(typeof(T)))
                Add(new KeyValuePair<string, T>(GetName(value), value));
        }

        public static string GetName(T value)
        {
            return EnumHelper.GetName((Enum)(object)value);
        }
    }
}
