/*
 * Extension helpers that set up DevExpress editors and build configuration parameter descriptors
 * for them. The CreateParameterObject overloads all end in the non-generic overload that takes a
 * category. That overload fills in an int type and the control's default property name when either
 * is omitted. SetDataSource binds key/value pairs to a lookup editor, and SetUnits builds a
 * numeric mask through SetMask.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using Telleza.Common;

#endregion

namespace tavl.FM4Configuration
{
    public static class BindingExtensions
    {
        /// <summary>
        /// Key is bound as the stored value and Value as the shown text, so EditValue holds the
        /// pair's key. For example, picking the second of pairs (0, "Disable") and (1, "Enable")
        /// sets EditValue to 1, and the drop-down shows a single headerless column.
        /// </summary>
        public static void SetDataSource<TKey, TValue>(this LookUpEdit lookUpEdit, IEnumerable<KeyValuePair<TKey, TValue>> dataSource)
        {
            lookUpEdit.Properties.ValueMember = "Key";
            lookUpEdit.Properties.DisplayMember = "Value";
            lookUpEdit.Properties.DataSource = dataSource;
            lookUpEdit.Properties.ShowHeader = false;
            // Existing columns are cleared first, so calling this again still leaves only the one
            // Value column.
            lookUpEdit.Properties.Columns.Clear();
            lookUpEdit.Properties.Columns.Add(
                new LookUpColumnInfo("Value"));
        }

        /// <summary>
        /// An omitted type becomes int, and an omitted property name comes from
        /// GetDefaultPropertyName. So a control that is not a BaseEdit and has no explicit name
        /// ends up with a null ControlPropertyName.
        /// </summary>
        public static ConfigurationParameterObject CreateParameterObject(this Control control, int id, string name, ConfigurationParameterCategory category, Type type = null,
            string controlPropertyName = null)
        {
            return new ConfigurationParameterObject
            {
                Id = id,
                Name = name,
                Type = type ?? typeof (int),
                Control = control,
                ControlPropertyName = controlPropertyName ?? control.GetDefaultPropertyName(),
                Category = category
            };
        }

        /// <summary>
        /// Same as the Type overload, with the type given as a generic argument instead.
        /// </summary>
        public static ConfigurationParameterObject CreateParameterObject<T>(this Control control, int id, string name, ConfigurationParameterCategory category,
            string controlPropertyName = null)
        {
            return CreateParameterObject(control, id, name, category, typeof (T), controlPropertyName);
        }

        /// <summary>
        /// The form the older panels call: the parameter keeps the default category.
        /// </summary>
        public static ConfigurationParameterObject CreateParameterObject(this Control control, int id, string propertyName, Type type = null,
            string controlPropertyName = null)
        {
            return CreateParameterObject(control, id, propertyName, default(ConfigurationParameterCategory), type, controlPropertyName);
        }

        /// <summary>
        /// This resolves to the category-less Type overload, so the parameter also gets the default
        /// category.
        /// </summary>
        public static ConfigurationParameterObject CreateParameterObject<T>(this Control control, int id, string propertyName, string controlPropertyName = null)
        {
            return CreateParameterObject(control, id, propertyName, typeof (T), controlPropertyName);
        }

        public static string GetDefaultPropertyName(this Control control)
        {
            // Only BaseEdit descendants map to EditValue; every other control gets null.
            return (control as BaseEdit) != null ? "EditValue" : null;
        }

        public static void SetMask(this MaskProperties maskProperties, string mask, bool useMaskAsDisplayFormat = true)
        {
            maskProperties.UseMaskAsDisplayFormat = useMaskAsDisplayFormat;
            // The mask type is always Numeric, whatever mask string is passed in.
            maskProperties.MaskType = MaskType.Numeric;
            maskProperties.EditMask = mask;
        }

        /// <summary>
        /// Example: mask "n0" with units "km" gives "n0 km", and units "m.s" gives "n0 m\.s". Null
        /// or whitespace units leave the mask as it is.
        /// </summary>
        public static void SetUnits(this SpinEdit control, string mask, string units)
        {
            // NOTE: . in units string is interpreted as a decimal separator so we 
            //       manually escape it here. 
            control.Properties.Mask.SetMask(
                !string.IsNullOrWhiteSpace(units)
                    ? string.Format("{0} {1}", mask, units.Replace(".", @"\."))
                    : mask);
        }
    }
}
