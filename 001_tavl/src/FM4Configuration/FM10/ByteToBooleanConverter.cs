/*
 * Converts a byte to bool in WPF bindings, where any nonzero byte is true, and converts back to a
 * boxed byte 0 or 1; non-byte input converts to false.
 */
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
			// A boxed int is not a byte, so an int 1 still converts to false here.
			return false;
		}

		public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is bool)
			{
				bool boolValue = (bool) value;
				// Returns a boxed byte, so the bound source receives 0 or 1 as a byte.
				return boolValue ? (byte) 1 : (byte) 0;
			}
			else
			{
				return (byte) 0;
			}
		}
	}
}
