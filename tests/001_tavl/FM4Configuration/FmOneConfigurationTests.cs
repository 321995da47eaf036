using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jalterex.ScopedStorage;
using tavl.CommandLine.Utility;
using Xunit;

namespace Tests.FM4Configuration
{
    /// <summary>
    /// An FM_ONE object's configuration (FrmConfiguration) against the stand-in server
    /// (data/configuration.xml), as the objects list's Configuration item opens it: its parameters
    /// listed by name, a value checked by its parameter's pattern, a changed one and one added to a profile through
    /// the Operations menu saved; then, in the same window, operators ticked and a profile's last row deleted saved again.
    /// </summary>
    public class FmOneConfigurationTests
    {
        // The form is internal to the program; the list opens it for the object's id and number.
        static Form Open() => (Form)System.Activator.CreateInstance(typeof(tavl.Login).Assembly.GetType("tavl.FrmConfiguration"),
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { 15, "CFG-FM1" }, null);

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        static Control Find(Control parent, string name) => parent.Controls.Find(name, true).Single();

        /// <summary>A user's click at the middle of the bounds (the pointer moved there first).</summary>
        static void Click(Control control, System.Drawing.Rectangle bounds, params string[] steps)
        {
            foreach (var step in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" }.Concat(steps))
                typeof(Control).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control,
                    new object[] { new MouseEventArgs(MouseButtons.Left, 1, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2, 0) });
            Application.DoEvents();
        }

        [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11")] static extern bool XTranslateCoordinates(IntPtr display, IntPtr from, IntPtr to, int x, int y, out int toX, out int toY, out IntPtr child);

        /// <summary>The window the screen shows at a point: the deepest mapped X window there, the highest stacked.</summary>
        static IntPtr WindowAt(System.Drawing.Point point)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero), root = XDefaultRootWindow(display), window = root;
            while (XTranslateCoordinates(display, root, window, point.X, point.Y, out _, out _, out IntPtr child) && child != IntPtr.Zero)
                window = child;
            return window;
        }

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

                // The save question (for a New configuration, the save dialog) is answered Yes.
                var answer = new Timer { Interval = 300 };
                answer.Tick += (sender, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox") || f.Name == "FrmConfigurationSaveTemplate").ToList())
                        Descendants(box).OfType<Button>().First(b => b.Text == "Yes" || b.Name == "yesButton").PerformClick();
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
                    // Profile 1 has no parameter yet. Operations, clicked, shows its menu above the form; its Add
                    // item lists the parameters, a double-click on one's row header adds it, and the grid shows it.
                    ((ComboBox)Find(form, "profileComboBox")).SelectedIndex = 1;
                    var strip = (ToolStrip)Find(form, "moduleConfigurationToolStrip");
                    var operations = (ToolStripDropDownButton)strip.Items["operationsToolStripDropDownButton"];
                    Click(strip, operations.Bounds);
                    var add = operations.DropDownItems["addConfigurationParameterToolStripMenuItem"];
                    Assert.Equal(operations.DropDown.Handle, WindowAt(operations.DropDown.PointToScreen(new System.Drawing.Point(add.Bounds.X + add.Bounds.Width / 2, add.Bounds.Y + add.Bounds.Height / 2))));
                    var pick = new Timer { Interval = 300 };
                    pick.Tick += (sender, e) =>
                    {
                        var list = Application.OpenForms.Cast<Form>().Where(f => f.Name == "FrmSelectConfigurationParameter").Select(f => (DataGridView)Find(f, "configurationParameterDataGridView")).SingleOrDefault();
                        if (list == null)
                            return;
                        pick.Stop();
                        int row = list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["NameColumn"].Value == "Operator list").Index;
                        Click(list, list.GetCellDisplayRectangle(-1, row, false), "OnMouseDoubleClick");
                        list.FindForm().Close();
                    };
                    pick.Start();
                    Click(operations.DropDown, add.Bounds);
                    Assert.Equal(1, grid.VisibleRowCount);
                    values.Cast<DataRowView>().Single(r => (string)r["Name"] == "Operator list")["ParameterValue"] = "24601";
                    answer.Start();
                    save.PerformClick();
                    answer.Stop();
                    Assert.Contains(((DataView)grid.DataSource).Cast<DataRowView>(), r => (string)r["ParameterValue"] == "internet.changed");

                    // Saved again in the same window: the operators window, Omnitel ticked for Profile 1 and listed first, ticks
                    // Bite and unticks Omnitel (a live sort would move its row), and the last row of Default (GPRS APN) is deleted.
                    var tick = new Timer { Interval = 300 };
                    tick.Tick += (sender, e) =>
                    {
                        var list = Application.OpenForms.Cast<Form>().Where(f => f.Name == "MobileOperators").Select(f => (DataGridView)Find(f, "operatorsDataGridView")).SingleOrDefault();
                        if (list == null)
                            return;
                        tick.Stop();
                        foreach (var name in new[] { "Bite", "Omnitel" })
                            Click(list, list.GetCellDisplayRectangle(list.Columns["1"].Index, list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Operator"].Value == name).Index, false), "OnMouseClick");
                        // Save, clicked, takes the focus (the grid commits the tick) and saves.
                        var saveOperators = (Button)Find(list.FindForm(), "saveButton");
                        saveOperators.Select();
                        saveOperators.PerformClick();
                    };
                    tick.Start();
                    operations.DropDownItems["operatorsToolStripMenuItem"].PerformClick();
                    ((ComboBox)Find(form, "profileComboBox")).SelectedIndex = 0;
                    Click(grid, grid.GetCellBounds(1, 0));
                    operations.DropDownItems["deleteConfigurationParameterToolStripMenuItem"].PerformClick();
                    answer.Start();
                    save.Select();
                    save.PerformClick();
                    answer.Stop();
                }

                using (var form = Open())
                {
                    form.Show();
                    Application.DoEvents();
                    ((ComboBox)Find(form, "profileComboBox")).SelectedIndex = 2;
                    var values = (DataView)((DataGrid)Find(form, "moduleConfigurationDataGrid")).DataSource;
                    Assert.Equal(new[] { "24602", "60" }, values.Cast<DataRowView>().Select(r => (string)r["ParameterValue"]).OrderBy(x => x).ToArray());
                }
            }
        }
    }
}
