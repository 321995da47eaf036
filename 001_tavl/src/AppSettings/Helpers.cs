using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace tavl.AppSettings
{
    public static class Helpers
    {
        public static AppSettings GetLast()
        {
            // GetAppConfigSettings saves the settings, so it runs before the user file is read:
            // read first, the file gave the values of the last save instead of the current ones.
            var appConfigSettings = GetAppConfigSettings();
            // Order matters: user file, then application settings, then the key/value section;
            // GroupBy keeps the first per name, so earlier sources win.
            var lst = GetUserSettings()
                .Concat(appConfigSettings)
                .Concat(GetSettings())
                .GroupBy(x => x.Name)
                .Select(x => x.FirstOrDefault())
                .Where(s => s != null);

            return new AppSettings(lst);
        }

        public static IEnumerable<AppSetting> GetAppConfigSettings()
        {
            // Saving first writes current application settings to the user file, so the user-file
            // read sees them as well.
            AppConfig.Default.Save();

            var properties = TypeDescriptor
                .GetProperties(AppConfig.Default)
                .Cast<PropertyDescriptor>()
                .Where(x => x.PropertyType.IsSerializable);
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

                // ChangeArray writes string arrays only: an array setting the user file holds in
                // another form (ArrayOfInt, or an empty value as Mono saves an unread setting) is
                // left as it is instead of failing the whole import.
                if (setting.Type == typeof(System.Array))
                {
                    if (element.Descendants("ArrayOfString").Any())
                        element.ChangeArray(setting);
                }
                else
                    element.ChangeValue(setting);
            }
            userSettings.Save(path);
            AppConfig.Default.Reload();
        }

        public static IEnumerable<Setting> GetSettings()
        {
            return ConfigurationManager.AppSettings.AllKeys
                .Select(x => new Setting(x, typeof(string), ConfigurationManager.AppSettings[x]));
        }
    }
}
