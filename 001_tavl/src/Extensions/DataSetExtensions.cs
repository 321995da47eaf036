/*
 * Reads tables and extended properties of a DataSet that may be null. A null set or a missing
 * entry gives false, null, or an empty string from GetPropertyAsString.
 */
using System.Data;

namespace tavl.Extensions {
    public static class DataSetExtensions {
        public static bool Contains(this DataSet dataSet, string table) {
            return dataSet != null && dataSet.Tables.Contains(table);
        }

        public static object GetProperty(this DataSet dataSet, string property) {
            return dataSet == null || !dataSet.ExtendedProperties.Contains(property)
                ? null
                : dataSet.ExtendedProperties[property];
        }

        public static string GetPropertyAsString(this DataSet dataSet, string property) {
            return (dataSet.GetProperty(property) ?? string.Empty).ToString();
        }
    }
}
