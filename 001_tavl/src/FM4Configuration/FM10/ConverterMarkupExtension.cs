/*
 * A base class for value converters that can be written directly in XAML as markup extensions.
 * ProvideValue creates one T lazily and returns that same instance every time it is used.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace tavl.FM4Configuration.FM10
{
	public abstract class ConverterMarkupExtension<T> : MarkupExtension, IValueConverter where T : class, new()
	{
		/// <summary>
		/// Static fields are separate for each closed generic type, so each converter type caches
		/// its own single instance.
		/// </summary>
		private static T _converter = null;

		public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);
		public abstract object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);

		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			if (_converter == null)
				_converter = new T();
			return _converter;
		}
	}
}
