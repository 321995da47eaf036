using System;
using System.Globalization;
using System.Windows.Data;

namespace tavl.FM4Configuration.FM10
{
	[ValueConversion(typeof (byte), typeof (bool))]
	public class ByteToBooleanConverter : ConverterMarkupExtension<ByteToBooleanConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is byte)
			{
				byte byteValue = (byte) value;
				return byteValue != 0;
			}
			return false;
		}

		public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is bool)
			{
				bool boolValue = (bool) value;
				// Returns a boxed int, not a byte, so the bound source receives 0 or 1 as an int.
				return boolValue ? 1 : 0;
			}
			else
			{
				return 0;
			}
		}
	}
}
