/*
 * Checks the Tools ▸ export and import of settings, and the import of a config placed beside the
 * program at a first start. Both tests work on the process-wide AppConfig.Default and on the real
 * user settings file it saves to. So each first keeps the values or the file it will touch and
 * puts them back in its finally block. The round trip runs in a fixed order: change settings,
 * export, edit the exported XML, change a setting again, import, then compare every setting with
 * what the file held.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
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
        // The exported file holds the settings' values; a changed file imported changes
        // those values only.
        [Fact]
        public void ImportingExportedSettingsAfterAChangeRestoresTheSetting()
        {
            // GetTempFileName creates an empty file and returns its path; the export overwrites it
            // and the finally block deletes it.
            string file = Path.GetTempFileName();
            // Each value the test changes is kept here first, so the finally block can restore it
            // and save it back.
            string before = AppConfig.Default.CustomProxyServerAddress;
            bool traceEvents = AppConfig.Default.TraceEvents, numbering = AppConfig.Default.ShowObjectListNumbering;
            int interval = AppConfig.Default.TraceEventsInterval;
            Color mapLineColor = AppConfig.Default.MapLineColor;
            int lastFilteredClient = AppConfig.Default.LastFilteredClient;
            try
            {
                // A string, a bool, a Color and an int setting are changed, so the file and the
                // later comparison cover changed values of several types.
                AppConfig.Default.CustomProxyServerAddress = "proxy.exported";
                AppConfig.Default.TraceEvents = !traceEvents;
                AppConfig.Default.MapLineColor = Color.Red;
                AppConfig.Default.LastFilteredClient = lastFilteredClient + 3;
                // Taken after the changes and before the export, so this snapshot is what the file
                // is expected to hold.
                var values = Values();
                Helpers.GetLast().ToXDocument().Save(file);

                // The file holds each setting's current value, and no member of the settings
                // class that is no setting.
                var exported = XDocument.Load(file).Descendants("setting").ToDictionary(x => x.Attribute("name").Value);
                // Context and IsSynchronized are members of the settings base classes, not
                // settings, so the export must skip them.
                Assert.DoesNotContain("Context", exported.Keys);
                Assert.DoesNotContain("IsSynchronized", exported.Keys);
                // Only settings serialized as strings are compared here. The name is prefixed to
                // both sides so that a failing assertion names the setting.
                foreach (SettingsProperty setting in AppConfig.Default.Properties)
                    if (setting.SerializeAs == SettingsSerializeAs.String)
                        Assert.Equal(setting.Name + "=" + values[setting.Name], setting.Name + "=" + exported[setting.Name].Element("value").Value);

                // Two values changed in the file are taken, every other setting stays.
                exported["ShowObjectListNumbering"].Element("value").Value = (!numbering).ToString();
                // exported now holds the elements of the loaded document, so the edits land in
                // that document. Any entry's Document is that same document, and saving it writes
                // both edits back to the file.
                exported["TraceEventsInterval"].Element("value").Value = (interval + 7).ToString();
                exported.First().Value.Document.Save(file);
                // Changed after the export and left alone in the file, so the assertion below
                // shows the import restored it from the file.
                AppConfig.Default.CustomProxyServerAddress = "proxy.changed";
                // The dialog object carries the file's path as the chosen file for the import
                // code.
                Helpers.Import(new OpenFileDialog { FileName = file });

                Assert.Equal("proxy.exported", AppConfig.Default.CustomProxyServerAddress);
                Assert.Equal(!numbering, AppConfig.Default.ShowObjectListNumbering);
                Assert.Equal(interval + 7, AppConfig.Default.TraceEventsInterval);
                // The expected snapshot takes the two edited values in the same string form Values
                // uses. The full key=value comparison then shows that no other setting moved.
                values["ShowObjectListNumbering"] = Converter.ConvertToString(!numbering);
                values["TraceEventsInterval"] = Converter.ConvertToString(interval + 7);
                // Both dictionaries are built by walking the same Properties collection, so their
                // pairs line up in the same order.
                Assert.Equal(values.Select(v => v.Key + "=" + v.Value), Values().Select(v => v.Key + "=" + v.Value));
            }
            finally
            {
                // Save persists the restored values to the user settings file, so later tests and
                // runs see what was there before.
                AppConfig.Default.CustomProxyServerAddress = before;
                AppConfig.Default.TraceEvents = traceEvents;
                AppConfig.Default.ShowObjectListNumbering = numbering;
                AppConfig.Default.TraceEventsInterval = interval;
                AppConfig.Default.MapLineColor = mapLineColor;
                AppConfig.Default.LastFilteredClient = lastFilteredClient;
                AppConfig.Default.Save();
                File.Delete(file);
            }
        }

        /// <summary>Every setting's value, read through its getter, as the export writes it.</summary>
        static Dictionary<string, string> Values()
        {
            // Every settings property must have a public property of the same name on AppConfig,
            // or GetProperty returns null and the getter call throws.
            return AppConfig.Default.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name,
                p => Converter.ConvertToString(typeof(AppConfig).GetProperty(p.Name).GetValue(AppConfig.Default)));
        }

        // A first start with tavl.exe.imported.config beside the program (a user settings
        // file of another install) takes the settings it holds.
        [Fact]
        public void AFirstStartTakesTheSettingsOfTheImportedConfigBesideTheProgram()
        {
            // Save makes sure the user settings file exists on disk, because File.Move below
            // throws if it does not.
            AppConfig.Default.Save();
            string user = Helpers.GetUserSettingsPath(), kept = user + ".kept";
            string imported = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "tavl.exe.imported.config");
            // With the user file moved aside, the load below sees the state of a first start, with
            // no user settings yet.
            File.Move(user, kept);
            // A minimal user config, declaring the userSettings group and the tavl.AppConfig
            // section, with one string setting to look for afterwards.
            File.WriteAllText(imported, @"<configuration><configSections><sectionGroup name=""userSettings"" type=""System.Configuration.UserSettingsGroup, System"">
  <section name=""tavl.AppConfig"" type=""System.Configuration.ClientSettingsSection, System"" /></sectionGroup></configSections>
  <userSettings><tavl.AppConfig><setting name=""CustomProxyServerAddress"" serializeAs=""String""><value>proxy.imported</value></setting></tavl.AppConfig></userSettings></configuration>");
            try
            {
                // The private static startup method is invoked through reflection with no
                // arguments, as the program does at start.
                typeof(AppConfig).Assembly.GetType("tavl.Program").GetMethod("TryLoadConfigFromTavlDirectory", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                // Reload re-reads the settings from disk, so Default sees the file the load just
                // wrote rather than its cached values.
                AppConfig.Default.Reload();

                Assert.Equal("proxy.imported", AppConfig.Default.CustomProxyServerAddress);
            }
            finally
            {
                // The imported file and the user file the load wrote are removed before the kept
                // file goes back. Reload then brings the original values back into Default for the
                // tests after this one.
                File.Delete(imported);
                File.Delete(user);
                File.Move(kept, user);
                AppConfig.Default.Reload();
            }
        }
    }
}
