using System.IO;
using System.Reflection;
using System.Windows.Forms;
using tavl;
using tavl.AppSettings;
using Xunit;

namespace Tests.Settings
{
    /// <summary>
    /// Tools ▸ export and import settings, through the code the two menu items run, on the user
    /// settings file the settings are loaded from.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void ImportingExportedSettingsAfterAChangeRestoresTheSetting()
        {
            string file = Path.GetTempFileName();
            string before = AppConfig.Default.CustomProxyServerAddress;
            try
            {
                AppConfig.Default.CustomProxyServerAddress = "proxy.exported";
                Helpers.GetLast().ToXDocument().Save(file);

                AppConfig.Default.CustomProxyServerAddress = "proxy.changed";
                Helpers.Import(new OpenFileDialog { FileName = file });

                Assert.Equal("proxy.exported", AppConfig.Default.CustomProxyServerAddress);
            }
            finally
            {
                AppConfig.Default.CustomProxyServerAddress = before;
                AppConfig.Default.Save();
                File.Delete(file);
            }
        }

        // Job 94: a first start with tavl.exe.imported.config beside the program (a user settings
        // file of another install) takes the settings it holds.
        [Fact]
        public void AFirstStartTakesTheSettingsOfTheImportedConfigBesideTheProgram()
        {
            AppConfig.Default.Save();
            string user = Helpers.GetUserSettingsPath(), kept = user + ".kept";
            string imported = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "tavl.exe.imported.config");
            File.Move(user, kept);
            File.WriteAllText(imported, @"<configuration><configSections><sectionGroup name=""userSettings"" type=""System.Configuration.UserSettingsGroup, System"">
  <section name=""tavl.AppConfig"" type=""System.Configuration.ClientSettingsSection, System"" /></sectionGroup></configSections>
  <userSettings><tavl.AppConfig><setting name=""CustomProxyServerAddress"" serializeAs=""String""><value>proxy.imported</value></setting></tavl.AppConfig></userSettings></configuration>");
            try
            {
                typeof(AppConfig).Assembly.GetType("tavl.Program").GetMethod("TryLoadConfigFromTavlDirectory", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                AppConfig.Default.Reload();

                Assert.Equal("proxy.imported", AppConfig.Default.CustomProxyServerAddress);
            }
            finally
            {
                File.Delete(imported);
                File.Delete(user);
                File.Move(kept, user);
                AppConfig.Default.Reload();
            }
        }
    }
}
