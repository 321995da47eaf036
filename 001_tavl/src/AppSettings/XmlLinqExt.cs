/*
 * Converts application settings to and from an XML layout with a Tavl4Settings root, a Settings
 * element, and one setting element per entry carrying name and serializeAs attributes and a value
 * child. ToXDocument writes that layout through ToXElement, ToArrayXElement and
 * ToArrayValueElements. LoadFromFile and ParseSettings read it back through IsValid and
 * TryGetValue. A serializeAs of "string" maps to a string value, and any other accepted value maps
 * to a string array. ChangeValue and ChangeArray rewrite the value inside an existing setting
 * element in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Jalterex.Logging;


namespace tavl.AppSettings
{
	public static class XmlLinqExt
	{

		private static readonly ILog Log = LogManager.GetLogger(typeof(XmlLinqExt));

		public static XDocument ToXDocument(this AppSettings settings)
		{
			var xrootSettings = new XElement("Settings");
			// ToXElement returns null for a setting it cannot convert, and XContainer.Add ignores
			// null content, so such settings are simply absent from the output.
			xrootSettings.Add(settings.Settings.Select(x => x.ToXElement()).ToList());

			var xroot = new XDocument(
				new XElement("Tavl4Settings", xrootSettings));

			return xroot;
		}

		/// <summary>
		/// Returns an empty sequence when the dialog has no file name, when the file is missing, or
		/// when XDocument.Load throws.
		/// </summary>
		public static IEnumerable<Setting> LoadFromFile(this OpenFileDialog dialog)
		{
			if (string.IsNullOrEmpty(dialog.FileName) || !File.Exists(dialog.FileName))
			{
				Log.WarnFormat("LoadFromFile({0}) -> file not found", dialog.FileName);
				return Enumerable.Empty<Setting>();
			}

			try
			{
				var xDocument = XDocument.Load(dialog.FileName);
				// ParseSettings returns a deferred query, so the settings are parsed only when the
				// caller enumerates the result, which happens after this try block has exited.
				return xDocument.ParseSettings();
			}
			catch (Exception exception)
			{
				Log.ErrorFormat("LoadFromFile({0}) -> \r\nException on file load to XDocument: {1}",
					dialog.FileName,
					exception.Message);
				return Enumerable.Empty<Setting>();
			}
		}

		/// <summary>
		/// Clears the first ArrayOfString found under the element and refills it with one string
		/// element per item of setting.Value, whose items are cast to IEnumerable.
		/// </summary>
		public static void ChangeArray(this XElement element, Setting setting)
		{
			var arrays = element
				.Descendants("ArrayOfString");

			if (arrays == null)
			{
				throw new ArgumentException("XElement is not array", "element");
			}

			var arrayOfString = element.Descendants("ArrayOfString").FirstOrDefault();
			if (arrayOfString == null)
			{
				throw new XmlException("Array node 'ArrayOfString' not found");
			}

			arrayOfString.Nodes().Remove();

			// Each item is first wrapped in an element named after its runtime type, but
			// ToArrayValueElements keeps only that element's text, so the final element name is
			// always "string".
			var values = ((IEnumerable)setting.Value).Cast<IEnumerable>().Select(x => new XElement(x.GetType().Name, x));

			arrayOfString.Add(values.ToArrayValueElements());
		}

		/// <summary>
		/// Replaces every child node of the element with a single value element that holds
		/// setting.Value.ToString().
		/// </summary>
		public static void ChangeValue(this XElement element, Setting setting)
		{
			element.Nodes().Remove();
			element.Add(new XElement("value", setting.Value.ToString()));
		}

		/// <summary>
		/// Elements that fail IsValid or TryGetValue become null and are filtered out. When several
		/// settings share a name, GroupBy keeps them in document order and the first one wins, so
		/// two "A" entries yield only the earlier one.
		/// </summary>
		public static IEnumerable<Setting> ParseSettings(this XDocument xDoc)
		{
			var settings = xDoc.Descendants("setting")
				.Select(x =>
				{
					if (!x.IsValid())
					{
						return null;
					}

					var name = x.Attribute("name");
					var serializeAs = x.Attribute("serializeAs");
					// IsValid admits only "string" and "xml", compared case-insensitively, so
					// "xml" is the case that becomes typeof(Array).
					var type = serializeAs.Value.ToLower() == "string" ? typeof(string) : typeof(Array);
					var valueElement = x.Element("value");
					object value;
					if (valueElement != null && valueElement.TryGetValue(type, out value))
					{
						return new Setting(name.Value, type, value);
					}

					return null;
				})
				.Where(s => s != null)
				.GroupBy(s => s.Name)
				.Select(grp => grp.First());
			return settings;
		}

		private static bool IsValid(this XElement element)
		{
			var name = element.Attribute("name");
			var serializeAs = element.Attribute("serializeAs");
			var value = element.Element("value");
			return (name != null && serializeAs != null && value != null)
				   && (serializeAs.Value.ToLower() == "string"
					   || serializeAs.Value.ToLower() == "xml");
		}

		/// <summary>
		/// For a string, returns the concatenated text of the value element. For an array, returns
		/// a string[] built from the string descendants of the first ArrayOfString. Any other type
		/// returns false.
		/// </summary>
		private static bool TryGetValue(this XElement element, Type type, out object value)
		{
			value = string.Empty;
			if (type == typeof(string))
			{
				value = Convert.ToString(element.Value, CultureInfo.InvariantCulture);
				return true;
			}

			if (type != typeof(Array))
			{
				Log.DebugFormat("TryGetValue(type: {0}, element: {1}, object value: {2}) -> incompatible type, rezult=false", type, element, value);
				return false;
			}

			var arrayOfString = element.Descendants("ArrayOfString").FirstOrDefault();
			if (arrayOfString == null)
			{
				Log.WarnFormat("TryGetValue(setting:[{0}]) -> skipping: element does not contains node ArrayOfString", element.ToString());
				return false;
			}

			try
			{
				value = arrayOfString.Descendants("string").Select(d => Convert.ToString(d.Value, CultureInfo.InvariantCulture)).ToArray();
				return true;
			}
			catch (System.Exception exception)
			{
				Log.ErrorFormat("TryGetValue(type: {0}, element: {1}, object value: {2}) -> \r\nException:{3}",
					type,
					element,
					value,
					exception.Message);
				return false;
			}
		}


		/// <summary>
		/// Array-typed settings nest an ArrayOfString element inside value, and all other settings
		/// store Converter.ConvertToString of the value as text. Any exception is logged and turns
		/// into null.
		/// </summary>
		private static XElement ToXElement(this Setting setting)
		{
			try
			{
				var value = setting.Type == typeof(Array) ? (object)setting.ToArrayXElement() : Converter.ConvertToString(setting.Value);
				var xm = new XElement("setting",
					new XAttribute("name", setting.Name),
					new XAttribute("serializeAs", setting.Type.ToSerializeAsAttributeValue()),
					new XElement("value", value));
				return xm;
			}
			catch (System.Exception exception)
			{
				Log.ErrorFormat("ToXElement() -> \r\nsetting:[{0}] \r\n exception:{1}", setting.ToString(), exception.Message);
				return null;
			}
		}

		private static XElement ToArrayXElement(this Setting setting)
		{
			// Values that are null, or whose type fails IsCollectionType, are written as an empty
			// ArrayOfString element.
			if (setting.Value == null || !setting.Value.GetType().IsCollectionType())
			{
				return new XElement("ArrayOfString", "");
			}

			var values = ((ICollection)setting.Value).Cast<object>().Select(x => new XElement(x.GetType().Name, x));
			var xElement = new XElement("ArrayOfString", values.ToArrayValueElements());

			return xElement;
		}

		/// <summary>
		/// Runs each element's text through Converter.ConvertToString and wraps the result in a
		/// string element.
		/// </summary>
		private static IEnumerable<XElement> ToArrayValueElements(this IEnumerable<XElement> values)
		{
			var xElements = values.Select(v => new XElement("string", Converter.ConvertToString(v.Value)));
			return xElements;
		}


	}
}	
