using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace tavl.AppSettings
{
    public static class Helpers
    {
        public static AppSettings GetLast()
        {
            // Order matters: application settings, then user file, then the key/value section;
            // GroupBy keeps the first per name, so earlier sources win: the settings' current
            // values, then the other settings the user file holds.
            var lst = GetAppConfigSettings()
                .Concat(GetUserSettings())
                .Concat(GetSettings())
                .GroupBy(x => x.Name)
                .Select(x => x.FirstOrDefault())
                .Where(s => s != null);

            return new AppSettings(lst);
        }

        public static IEnumerable<AppSetting> GetAppConfigSettings()
        {
            // Saving first writes the user file, which a user who saved no settings yet has not,
            // so that the user-file read finds it.
            AppConfig.Default.Save();

            // The settings only, not the other members of the settings class (Context,
            // IsSynchronized).
            var properties = TypeDescriptor
                .GetProperties(AppConfig.Default)
                .Cast<PropertyDescriptor>()
                .Where(x => x.PropertyType.IsSerializable && AppConfig.Default.Properties[x.Name] != null);
            return properties.Select(p => new AppSetting(p));
        }

        public static IEnumerable<Setting> GetUserSettings()
        {
            var xDoc = XDocument.Load(GetUserSettingsPath());
            return xDoc.ParseSettings();
        }

        /// <summary>
        /// The user settings file the settings are loaded from and saved to. Under Mono that is not
        /// the file OpenExeConfiguration names: Mono's settings provider keeps its own
        /// (~/.local/share/tavl/tavl.exe_Url_&lt;hash&gt;/user.config), named once it has read
        /// settings and told only through an internal property.
        /// </summary>
        public static string GetUserSettingsPath()
        {
            var monoProvider = typeof(LocalFileSettingsProvider).Assembly.GetType("System.Configuration.CustomizableFileSettingsProvider");
            if (monoProvider == null)
                return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
            var provider = new LocalFileSettingsProvider();
            provider.Initialize(null, null);
            provider.GetPropertyValues(new SettingsContext(), new SettingsPropertyCollection());
            return (string)monoProvider.GetProperty("UserLocalFullPath", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        /// <summary>
        /// Reads settings from an exported XML file into the user's settings: each setting of the
        /// file replaces the value of the same setting, and the settings are then read again.
        /// </summary>
        public static void Import(OpenFileDialog dialog)
        {
            var imported = dialog.LoadFromFile().ToDictionary(x => x.Name);
            if (imported.Count == 0)
                return;

            // The current settings are saved first, so the user settings file holds every
            // setting that can be replaced.
            AppConfig.Default.Save();
            string path = GetUserSettingsPath();
            XDocument userSettings = XDocument.Load(path);
            foreach (XElement element in userSettings.Descendants("setting"))
            {
                var name = element.Attribute("name");
                Setting setting;
                if (name == null || !imported.TryGetValue(name.Value, out setting) || setting.Value == null)
                    continue;

                // A colour is in the file as the export writes it (RGBA(r,g,b,a)), which the
                // settings don't read (the default took its place): it goes in as they write it.
                var property = AppConfig.Default.Properties[name.Value];
                if (property != null && property.PropertyType == typeof(Color))
                    setting = new Setting(setting.Name, setting.Type, TypeDescriptor.GetConverter(typeof(Color)).ConvertToInvariantString(Converter.ParseColor((string)setting.Value)));

                // ChangeArray writes string arrays only, ChangeValue text: a setting the user file
                // holds in another form (an array as ArrayOfInt, a number as XML, or an empty value
                // as Mono saves a setting without one) is left as it is instead of failing the
                // whole import or being written in a form it is not read back from.
                if (setting.Type == typeof(System.Array))
                {
                    if (element.Descendants("ArrayOfString").Any())
                        element.ChangeArray(setting);
                }
                else if ((string)element.Attribute("serializeAs") == "String")
                    element.ChangeValue(setting);
            }
            userSettings.Save(path);
            AppConfig.Default.Reload();
        }

        /// <summary>
        /// Has a save of the settings write each setting's value (a handler of SettingsSaving).
        /// Mono's settings provider writes a setting that was neither set nor loaded from a file
        /// since the settings were loaded (one read with its default value as well) with an empty
        /// value, which a later read takes for an empty string or fails on (FormatException, or an
        /// exception in the XmlSerializer's reader) and reads as the default: setting the value to
        /// itself has it written; one kept as XML whose value is null is written as the
        /// XmlSerializer writes null, as Mono writes that empty too. A value kept as XML that the
        /// file gave is left as it is.
        /// </summary>
        public static void SaveValues(object sender, CancelEventArgs e)
        {
            foreach (SettingsPropertyValue value in ((SettingsBase)sender).PropertyValues)
            {
                if (value.Property.SerializeAs == SettingsSerializeAs.String || value.SerializedValue == null)
                    value.PropertyValue = value.PropertyValue;
                if (value.Property.SerializeAs == SettingsSerializeAs.Xml && value.SerializedValue == null)
                {
                    var none = new StringWriter(CultureInfo.InvariantCulture);
                    new XmlSerializer(value.Property.PropertyType).Serialize(none, null);
                    value.SerializedValue = none.ToString();
                }
            }
        }

        public static IEnumerable<Setting> GetSettings()
        {
            return ConfigurationManager.AppSettings.AllKeys
                .Select(x => new Setting(x, typeof(string), ConfigurationManager.AppSettings[x]));
        }
    }
}
