/*
 * Describes a named, typed parameter with default and current values and their XML string forms, a
 * type category and a list of value options. It also gives localized texts for the name, comment,
 * option names and type, each with an overload taking an explicit CultureInfo.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Telleza.Common
{
	public interface IParameter
	{
		string Name { get; set; }

		Type Type { get; set; }

		object DefaultValue { get; set; }

		object Value { get; set; }

		string DefaultValueXmlString { get; }

		string ValueXmlString { get; }

		ParameterType ParameterType { get; set; }

		IList<object> ParameterValueOptions { get; set; }

		string GetLocalizedName();
		string GetLocalizedName(CultureInfo culture);

		string GetLocalizedComment();
		string GetLocalizedComment(CultureInfo culture);

		string GetLocalizedValueOptionName(object value);
		string GetLocalizedValueOptionName(object value, CultureInfo culture);

		string GetLocalizedType();
		string GetLocalizedType(CultureInfo culture);
	}
}
