/*
 * Holds one named, typed setting with an optional default and value, plus static helpers for
 * dictionaries of such settings keyed by name. The Value setter coerces incoming objects to the
 * declared Type through TryParseParameterValue, and the XML string properties turn the stored
 * object back into invariant text through XmlConvertParameterValue. Display text for the name,
 * description, type and each value option is looked up in ReportResources, using keys built from
 * the parameter name. The dictionary helpers feed ParameterExtensions, which reads values by
 * generic type.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Xml;
using Telleza.Common.Properties;
using Jalterex.Logging;

namespace Telleza.Common
{
    /// <summary>
    /// The debugger shows the effective value, so an unset parameter displays its default.
    /// </summary>
    [DebuggerDisplay("{Name} = {Value}")]
    public class Parameter : IParameter
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Parameter));

        private string _name;
        private Type _type;
        /// <summary>
        /// Read whenever _value is null; the Value setter never touches it, so setting Value to
        /// null brings the default back.
        /// </summary>
        private object _defaultValue;
        /// <summary>
        /// Null means unset; it can hold an object of a type other than _type when the setter could
        /// not convert it.
        /// </summary>
        private object _value;
        /// <summary>
        /// Starts as an empty list, so callers can add options straight away.
        /// </summary>
        private IList<object> _parameterValueOptions = new List<object>();

        /// <summary>
        /// Resource keys are built by formatting the parameter name into these patterns; for the
        /// name "Speed" the keys are "Speed_Name", "Speed_Description" and "Speed_Type".
        /// </summary>
        private const string ParameterNameResourceNameFormat = "{0}_Name";
        private const string ParameterCommentResourceNameFormat = "{0}_Description";
        private const string ParameterValueOptionResourceNameFormat = "{0}_{1}";
        private const string ParameterTypeResourceNameFormat = "{0}_Type";


        public Parameter()
        {
        }

        /// <summary>
        /// Each constructor chains to the previous one and sets one more field, so all overloads
        /// share the same initialisation.
        /// </summary>
        public Parameter(string name, Type type) : this()
        {
            _name = name;
            _type = type;
        }

        public Parameter(string name, Type type, ParameterType parameterType) : this(name, type)
        {
            ParameterType = parameterType;
        }


        public Parameter(string name, Type type, ParameterType parameterType, object defaultValue) : this(name, type, parameterType)
        {
            _defaultValue = defaultValue;
        }



        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }



        public virtual Type Type
        {
            get { return _type; }
            set { _type = value; }
        }


        public virtual object DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        public virtual object Value
        {
            // The default is used only when nothing is set; a set value hides the default even
            // when it is not of the declared type.
            get { return (_value != null) ? _value : _defaultValue; }
            set
            {
                if (value == null)
                {
                    _value = null;
                    return;
                }

                // An object already of the declared type is stored as is, with no string round
                // trip.
                if (_type == value.GetType())
                {
                    _value = value;
                    return;
                }

                // Any other object is converted through its ToString text; on an int parameter,
                // setting the string "42" stores the int 42.
                object newValue = TryParseParameterValue(_type, value.ToString());
                
                // TryParseParameterValue returns the input text when parsing fails, so the type
                // check tells a parsed result from a failure; setting "abc" on an int parameter
                // fails the check.
                if (newValue != null && newValue.GetType() == _type)
                {
                    _value = newValue;
                }
                else
                {
                    // Failed to convert value to correct type.
                    _value = value;
                }
            }
        }


        public ParameterType ParameterType { get; set; }

        /// <summary>
        /// Returns the default value of the current instance as an invariant culture string.
        /// </summary>
        public string DefaultValueXmlString
        {
            get { return _defaultValue == null ? string.Empty : XmlConvertParameterValue(_type, _defaultValue); }
        }

        /// <summary>
        /// Returns the value of the current instance as an invariant culture string.
        /// </summary>
        public string ValueXmlString
        {
            get
            {
                // Same order as the Value getter: the set value, then the default, then an empty
                // string when neither exists.
                if (_value != null)
                {
                    return XmlConvertParameterValue(_type, _value);
                }
                return _defaultValue == null ? string.Empty : XmlConvertParameterValue(_type, _defaultValue);
            }
        }

        public IList<object> ParameterValueOptions
        {
            get { return _parameterValueOptions; }
            set { _parameterValueOptions = value; }
        }


        public String GetLocalizedName()
        {
            return GetLocalizedName(Thread.CurrentThread.CurrentUICulture);
        }


        public String GetLocalizedName(CultureInfo culture)
        {
            return GetResouceString(culture, ParameterNameResourceNameFormat);
        }


        public String GetLocalizedComment()
        {
            return GetLocalizedComment(Thread.CurrentThread.CurrentUICulture);
        }


        public String GetLocalizedComment(CultureInfo culture)
        {
            return GetResouceString(culture, ParameterCommentResourceNameFormat);
        }


        public String GetLocalizedValueOptionName(object value)
        {
            return GetLocalizedValueOptionName(value, Thread.CurrentThread.CurrentUICulture);
        }


        public String GetLocalizedValueOptionName(object value, CultureInfo culture)
        {
            // The option value is formatted with the invariant culture before dots become
            // underscores, so option 1.5 of the parameter "Speed" looks up "Speed_1_5".
            var resourceName = string.Format(CultureInfo.InvariantCulture, ParameterValueOptionResourceNameFormat, _name, value).Replace('.', '_');
            // ResourceManager.GetString gives null when no resource has this key for the culture
            // or its fallbacks.
            return ReportResources.ResourceManager.GetString(resourceName, culture);
        }



        public string GetLocalizedType()
        {
            return GetLocalizedType(Thread.CurrentThread.CurrentUICulture);
        }

        public string GetLocalizedType(CultureInfo culture)
        {
            return GetResouceString(culture, ParameterTypeResourceNameFormat);
        }


        private string GetResouceString(CultureInfo culture, string format)
        {
            return GetResouceString(culture, format, _name);
        }

        private static string GetResouceString(CultureInfo culture, string format, string name)
        {
            var resourceName = GetResourceName(format, name);
            return ReportResources.ResourceManager.GetString(resourceName, culture);
        }

        private static string GetResourceName(string format, string name)
        {
            var resourceName = string.Format(CultureInfo.InvariantCulture, format, name);
            // Dots in the name also become underscores, so the name "a.b" with the name pattern
            // gives "a_b_Name".
            return resourceName.Replace('.', '_');
        }



        /// <summary>
        /// On a missing key the out parameter is set to null and false is returned.
        /// </summary>
        public static bool TryGetParameter(IDictionary<string, IParameter> parameters, string name, out IParameter parameter)
        {
            if (parameters.ContainsKey(name))
            {
                parameter = parameters[name];
                return true;
            }
            parameter = null;
            return false;
        }

        public static bool TryGetParameterValue<T>(IDictionary<string, IParameter> parameters,
            string parameterName, out T value)
        {
            IParameter parameter;
            if (!TryGetParameter(parameters, parameterName, out parameter))
            {
                value = default(T);
                return false;
            }

            // The declared Type must equal T exactly; a parameter declared as int is not returned
            // for T of long or object, even though its value would fit.
            if (parameter.Type != typeof(T))
            {
                value = default(T);
                return false;
            }

            // The read can still fail here if the stored value and the default are both of another
            // type.
            return ParameterExtensions.TryGetValue(parameter, out value);
        }


        /// <summary>
        /// Gives the parsed object for bool, int, double, TimeSpan and DateTime, and the unchanged
        /// input text for string, for any other type, or when parsing fails; callers detect failure
        /// by checking the result's type.
        /// </summary>
        public static object TryParseParameterValue(Type type, string valueString)
        {
            if (type == typeof(string))
            {
                return valueString;
            }

            if (type == typeof(bool))
            {
                bool value;
                if (bool.TryParse(valueString, out value))
                {
                    return value;
                }
            }
            else if (type == typeof(int))
            {
                int value;
                if (int.TryParse(valueString, out value))
                {
                    return value;
                }
            }
            else if (type == typeof(double))
            {
                double value;
                // The invariant culture makes "1.5" read as one and a half on any thread; the int
                // and DateTime branches parse with the current culture.
                if (double.TryParse(valueString, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    return value;
                }
            }
            else if (type == typeof(TimeSpan))
            {
                TimeSpan timeSpan;
                if (DateTimeUtils.TryParseTimeSpan(valueString, out timeSpan))
                {
                    return timeSpan;
                }
            }
            else if (type == typeof(DateTime))
            {
                DateTime value;
                if (DateTime.TryParse(valueString, out value))
                {
                    return value;
                }
            }
            return valueString;
        }


        /// <summary>
        /// Builds a new dictionary with the same keys and each value typed as IParameter, so a
        /// dictionary of a derived type can be passed to the other helpers.
        /// </summary>
        public static IDictionary<string, IParameter> ConvertAll<T>(IDictionary<string, T> parameters) where T : IParameter
        {
            return parameters.ToDictionary(x => x.Key, x => (IParameter)x.Value);
        }


        public static bool RenameParameter(IDictionary<string, IParameter> parameters, string oldName, string newName)
        {
            if (parameters.ContainsKey(oldName))
            {
                IParameter param = parameters[oldName];
                // The entry is removed under the old key, renamed and stored under the new key,
                // replacing any entry already there; nothing changes when oldName is absent.
                parameters.Remove(oldName);
                param.Name = newName;
                parameters[newName] = param;
                return true;
            }
            return false;
        }


        public static string XmlConvertParameterValue(Type type, object value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            if (type == typeof(string))
            {
                return (string)value;
            }

            // A value whose runtime type differs from the declared one, such as text the Value
            // setter could not convert, is written with ToString instead of being cast.
            if (value.GetType() != type)
            {
                return value.ToString();
            }

            // XmlConvert writes culture-independent text, for example the double 1.5 as "1.5" and
            // a 90-minute TimeSpan as "PT1H30M".
            if (type == typeof(bool))
            {
                return XmlConvert.ToString((bool)value);
            }

            if (type == typeof(int))
            {
                return XmlConvert.ToString((int)value);
            }

            if (type == typeof(double))
            {
                return XmlConvert.ToString((double)value);
            }

            if (type == typeof(TimeSpan))
            {
                return XmlConvert.ToString((TimeSpan)value);
            }

            if (type == typeof(DateTime))
            {
                // Local mode converts the time to local time and writes it with the local UTC
                // offset.
                return XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.Local);
            }

            // Unsupported type. Just return the ToString()-value. 
            return value.ToString();
        }
    }
}
