using System.IO;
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
    }
}
