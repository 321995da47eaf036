using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace tavl.AppSettings
{
    public static class Helpers
    {
        public static AppSettings GetLast()
        {
            // Order matters: user file, then application settings, then the key/value section;
            // GroupBy keeps the first per name, so earlier sources win.
            var lst = GetUserSettings()
                .Concat(GetAppConfigSettings())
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
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            string path = config.FilePath;
            var xDoc = XDocument.Load(path);
            return xDoc.ParseSettings();
        }

        public static IEnumerable<Setting> GetSettings()
        {
            return ConfigurationManager.AppSettings.AllKeys
                .Select(x => new Setting(x, typeof(string), ConfigurationManager.AppSettings[x]));
        }
    }
}
