// Stands in for DevExpress (DevExpress.Utils.FormatInfo): how an editor or column turns a value into text.
using System;
using System.ComponentModel;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        /// <summary>A provider (an ICustomFormatter) used in place of the current culture.</summary>
        public IFormatProvider Format { get; set; }

        public bool IsEmpty => FormatType == FormatType.None && string.IsNullOrEmpty(FormatString) && Format == null;

        /// <summary>The value as text, by FormatString (a .NET format, "{0:…}" or a bare specifier) and Format.</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (Format == null && (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)))
                return Convert.ToString(value);
            string pattern = string.IsNullOrEmpty(FormatString) ? "{0}"
                : FormatString.Contains("{0") ? FormatString : "{0:" + FormatString + "}";
            try { return string.Format(Format, pattern, value); }
            catch (FormatException) { return Convert.ToString(value); }
        }

        public void Assign(FormatInfo source)
        {
            if (source == null) return;
            FormatType = source.FormatType; FormatString = source.FormatString; Format = source.Format;
        }
    }
}
