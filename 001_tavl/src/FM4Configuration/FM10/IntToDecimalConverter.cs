/*
 * Scales integers down by a power of ten for display and scales the entered values back up to
 * integers. The number of decimal digits comes from a ConverterParameter string.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace tavl.FM4Configuration.FM10
{
	[ValueConversion(typeof (int), typeof (decimal))]
	public class IntToDecimalConverter : ConverterMarkupExtension<IntToDecimalConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			int intValue = (int) value;
			int decimalDigits = GetDecimalDigitsParameter(parameter);
			// The division is done in double arithmetic: 1234 with parameter "2" gives 12.34.
			return intValue/Math.Pow(10, decimalDigits);
		}

		public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			decimal decimalValue;
			if (value == null)
				decimalValue = 0;
			else if (value is decimal)
				decimalValue = (decimal) value;
			else if (!decimal.TryParse((value.ToString()), NumberStyles.Float, CultureInfo.CurrentCulture, out decimalValue))
				decimalValue = 0;

			int decimalDigits = GetDecimalDigitsParameter(parameter);
			// The cast truncates toward zero: "12.345" with parameter "2" gives 1234.5, which
			// becomes 1234.
			return (int)(decimalValue*(int)Math.Pow(10, decimalDigits));
		}

		/// <summary>
		/// A parameter that is not a string, or that fails to parse, gives 0 digits, which means no
		/// scaling.
		/// </summary>
		private static int GetDecimalDigitsParameter(object parameter)
		{
			int decimals = 0;
			if (parameter is string)
				int.TryParse(parameter as string, NumberStyles.Number, CultureInfo.InvariantCulture, out decimals);
			return decimals;
		}
	}
}
