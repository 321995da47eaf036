using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jalterex.ScopedStorage;
using tavl.CommandLine.Utility;
using Xunit;

namespace Tests.FM4Configuration
{
    /// <summary>
    /// Job 72: an FM_ONE object's configuration (FrmConfiguration) against the stand-in server
    /// (data/configuration.xml), as the objects list's Configuration item opens it: its parameters
    /// listed by name, a value checked by its parameter's pattern, a changed one saved.
    /// </summary>
    public class FmOneConfigurationTests
    {
        // The form is internal to the program; the list opens it for the object's id and number.
        static Form Open() => (Form)System.Activator.CreateInstance(typeof(tavl.Login).Assembly.GetType("tavl.FrmConfiguration"),
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { 15, "CFG-FM1" }, null);

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        static Control Find(Control parent, string name) => parent.Controls.Find(name, true).Single();

        [Fact]
        public async Task FmOneParameterChangedIsSavedAndReadBackOnReopening()
        {
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            using (var server = TavlServer.Program.Start(0, Path.Combine(Path.GetDirectoryName(typeof(FmOneConfigurationTests).Assembly.Location), "001_tavl", "data", "configuration.xml")))
            {
                var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                    .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
                settings["tavl_WebRef_Service"] = "http://127.0.0.1:" + server.Port + "/" + TavlServer.Program.ServicePath;
                var login = await Task.Run(() =>
                {
                    var l = new tavl.Login(new Arguments(new[] { "/user:anna@test", "/password:secret", "/lang:en" }));
                    l.CheckLogin();
                    return l;
                });
                for (int i = 0; i < 300 && !login.Completed; i++)
                    await Task.Delay(100);

                // The save question is answered Yes.
                var answer = new Timer { Interval = 300 };
                answer.Tick += (sender, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                        Descendants(box).OfType<Button>().First(b => b.Text == "Yes").PerformClick();
                };
                using (var form = Open())
                {
                    form.Show();
                    ((TabControl)Find(form, "tabCtrlConfiguration")).SelectedIndex = 1;
                    Application.DoEvents();
                    var grid = (DataGrid)Find(form, "moduleConfigurationDataGrid");
                    var values = (DataView)grid.DataSource;
                    Assert.Equal(2, grid.BindingContext[values].Count);
                    // The grid's first column shows each parameter's name.
                    Assert.Equal(new[] { "Data send period", "GPRS APN" }, Enumerable.Range(0, 2).Select(i => grid[i, 0] as string).OrderBy(x => x).ToArray());
                    var save = (Button)Find(form, "btnSave");
                    var errors = (ErrorProvider)form.GetType().GetField("moduleConfigurationErrorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    // A period of letters is refused by its parameter's pattern; the number is put back.
                    var period = values.Cast<DataRowView>().Single(r => (string)r["ParameterValue"] == "60");
                    period["ParameterValue"] = "abc";
                    answer.Start();
                    save.PerformClick();
                    answer.Stop();
                    Assert.NotEmpty(errors.GetError(save));
                    period["ParameterValue"] = "60";
                    values.Cast<DataRowView>().Single(r => (string)r["ParameterValue"] == "internet.test")["ParameterValue"] = "internet.changed";
                    answer.Start();
                    save.PerformClick();
                    answer.Stop();
                }

                using (var form = Open())
                {
                    form.Show();
                    Application.DoEvents();
                    var values = (DataView)((DataGrid)Find(form, "moduleConfigurationDataGrid")).DataSource;
                    Assert.Equal(new[] { "60", "internet.changed" }, values.Cast<DataRowView>().Select(r => (string)r["ParameterValue"]).OrderBy(x => x).ToArray());
                }
            }
        }
    }
}
