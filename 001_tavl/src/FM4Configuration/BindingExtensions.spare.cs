namespace tavl.FM4Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using Telleza.Common;

    /// <summary>
    /// Class that represents list of extension methods for binding.
    /// </summary>
    public static class BindingExtensions
    {
        #region Methods

        /// <summary>
        /// Sets the data source to look up edit control.
        /// </summary>
        /// <typeparam name="TKey">The type of the key.</typeparam>
        /// <typeparam name="TValue">The type of the value.</typeparam>
        /// <param name="lookUpEdit">The look up edit.</param>
        /// <param name="dataSource">The data source.</param>
        public static void SetDataSource<TKey, TValue>(this LookUpEdit lookUpEdit, IEnumerable<KeyValuePair<TKey, TValue>> dataSource)
        {
            // Member names must match the KeyValuePair property names exactly, since the lookup
            // binds to them by name.
            lookUpEdit.Properties.ValueMember = "Key";
            lookUpEdit.Properties.DisplayMember = "Value";
            // The data source is set after the members so the first binding already knows which
            // field is the key.
            lookUpEdit.Properties.DataSource = dataSource;
            lookUpEdit.Properties.ShowHeader = false;
            // Clearing first keeps repeated calls from adding a second Value column.
            lookUpEdit.Properties.Columns.Clear();
            // Only the display text is shown; the key stays hidden but is still the edit value.
            lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Value"));
        }

        /// <summary>
        /// Creates the parameter object.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="category">The category.</param>
        /// <param name="type">The type.</param>
        /// <param name="controlPropertyName">Name of the control property. If not specified, control default property will be used.</param>
        /// <returns>
        /// New instance of <see cref="ConfigurationParameterObject" /> class.
        /// </returns>
        public static ConfigurationParameterObject CreateParameterObject(this Control control, int id, string name, ConfigurationParameterCategory category, Type type = null, String controlPropertyName = null)
        {
            // Without a type the parameter is treated as int; without a property name it binds to
            // the control's default property, which may be null for non-BaseEdit controls.
            return new ConfigurationParameterObject
            {
                Id = id,
                Name = name,
                Type = type ?? typeof(int),
                Control = control,
                ControlPropertyName = controlPropertyName ?? control.GetDefaultPropertyName(),
                Category = category
            };
        }

        /// <summary>
        /// Creates the parameter object.
        /// </summary>
        /// <typeparam name="T">Object type.</typeparam>
        /// <param name="control">The control.</param>
        /// <param name="category">The category.</param>
        /// <param name="controlPropertyName">Name of the control property. If not specified, control default property will be used.</param>
        /// <returns>
        /// New instance of <see cref="ConfigurationParameterObject" /> class.
        /// </returns>
        public static ConfigurationParameterObject CreateParameterObject<T>(this Control control, int id, string name, ConfigurationParameterCategory category, String controlPropertyName = null)
        {
            // Generic form only supplies typeof(T) as the type; all other defaults are the same as
            // the non-generic overload.
            return CreateParameterObject(control, id, name, category, typeof(T), controlPropertyName);
        }

        /// <summary>
        /// Gets default property name. If default name is not found, null is returned.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <returns>
        /// Control default property name.
        /// </returns>
        public static String GetDefaultPropertyName(this Control control)
        {
            // Every DevExpress editor derived from BaseEdit exposes its bound value through
            // EditValue.
            if (control is BaseEdit)
            {
                return "EditValue";
            }
            // Plain WinForms controls get no default, so callers must pass a property name for
            // them.
            return null;
        }

        /// <summary>
        /// Sets the mask properties.
        /// </summary>
        /// <param name="maskProperties">The mask properties.</param>
        /// <param name="mask">The mask.</param>
        /// <param name="useMaskAsDisplayFormat">if set to <c>true</c> [use mask as display format].</param>
        public static void SetMask(this MaskProperties maskProperties, String mask, Boolean useMaskAsDisplayFormat = true)
        {
            maskProperties.UseMaskAsDisplayFormat = useMaskAsDisplayFormat;
            // The mask type is always numeric here, so only numeric edit masks are valid for this
            // helper.
            maskProperties.MaskType = MaskType.Numeric;
            maskProperties.EditMask = mask;
        }

        /// <summary>
        /// Sets the units.
        /// </summary>
        /// <param name="control">The instance control.</param>
        /// <param name="mask">The mask.</param>
        /// <param name="units">The units.</param>
        public static void SetUnits(this SpinEdit control, string mask, string units)
        {
            // Dots in the units are escaped so the mask treats them as literal text, not as a
            // decimal separator; blank or whitespace units leave the mask unchanged.
            control.Properties.Mask.SetMask(!String.IsNullOrWhiteSpace(units) ? String.Format("{0} {1}", mask, units.Replace(".", @"\.")) : mask);
        }

        #endregion
    }
}
