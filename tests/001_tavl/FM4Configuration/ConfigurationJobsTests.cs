/*
 * Drives the client's device configuration editors end to end against a local SOAP server loaded
 * from data/reports.xml, one server per test instance. The constructor starts the server and
 * points the client's web-reference setting at it, and Dispose stops it. Each test first logs in,
 * then opens an editor form and works its controls by name through Find, Show and Panel. It
 * answers the save question through a timer that clicks Yes, then reads the configuration back
 * with GetConfiguration2. Stored rows of StatusId 3 (New) are checked against those of StatusId 1
 * (Active), or against what a reopened editor shows. The YesAnswer timer must be started before a
 * Save click and stopped after it.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jalterex.ScopedStorage;
using tavl;
using tavl.CommandLine.Utility;
using Telleza.Common;
using Xunit;

namespace Tests.FM4Configuration
{
    /// <summary>
    /// The device configuration jobs against the stand-in server (data/reports.xml: an
    /// FM_TWO and an FM53 object with their configurations), as the objects list's Configuration item runs them.
    /// </summary>
    public class ConfigurationJobsTests : IDisposable
    {
        /// <summary>
        /// The server this test instance talks to. xUnit builds a new instance for each test, so
        /// each test gets its own server, stopped in Dispose.
        /// </summary>
        readonly TavlServer.SoapServer _server;

        public ConfigurationJobsTests()
        {
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            // The data file is looked up beside the test assembly, under 001_tavl/data, so it must
            // be copied to the output folder. The port the server really listens on is read back
            // from _server.Port below.
            _server = TavlServer.Program.Start(0, Path.Combine(Path.GetDirectoryName(typeof(ConfigurationJobsTests).Assembly.Location), "001_tavl", "data", "reports.xml"));
            // Reads the static Default instance of tavl.Properties.Settings by reflection. The
            // cast to ApplicationSettingsBase lets the web-reference entry be set through its
            // string key.
            var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            // Sets the service URL in memory for this process only. It must be set before LogIn,
            // because every later call made through SessionData.Service goes to the address set
            // here.
            settings["tavl_WebRef_Service"] = "http://127.0.0.1:" + _server.Port + "/" + TavlServer.Program.ServicePath;
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        /// <summary>
        /// Logs in as the program's command-line login does. It builds tavl.Login and calls
        /// CheckLogin on a thread-pool thread, then waits on this thread until Completed is set.
        /// </summary>
        static async Task LogIn()
        {
            var login = await Task.Run(() =>
            {
                // The same switches a user would pass on the command line. /lang:en selects
                // English, which the English texts compared later rely on, such as the session
                // message.
                var l = new tavl.Login(new Arguments(new[] { "/user:anna@test", "/password:secret", "/lang:en" }));
                l.CheckLogin();
                return l;
            });
            // Polls every 100 ms at most 300 times, so the login gets about 30 seconds before the
            // assertion below fails the test.
            for (int i = 0; i < 300 && !login.Completed; i++)
                await Task.Delay(100);
            Assert.True(login.Completed);
        }

        /// <summary>
        /// Lists every control nested under control, at any depth, each one before its own
        /// children. The root itself is not included.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        /// <summary>
        /// Each editor keeps its pages as a list of (name, IConfigurationPanel) pairs in a private
        /// field, and the field's name differs between editors. Single throws unless exactly one
        /// page is of the given type.
        /// </summary>
        static object Panel(Form form, Type page, string field = "_configurationList")
        {
            var panels = (System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, tavl.FM4Configuration.IConfigurationPanel>>)
                form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            return panels.Select(p => p.Value).Single(page.IsInstanceOfType);
        }

        /// <summary>
        /// Searches the whole subtree. Single makes a missing or duplicated control name fail the
        /// test at once rather than return a wrong control.
        /// </summary>
        static Control Find(Control parent, string name) => parent.Controls.Find(name, true).Single();

        // The save question is answered Yes: a timer, started before the save, that clicks Yes on the open message box.
        static Timer YesAnswer()
        {
            // A Windows Forms timer ticks on the UI thread, and only while messages are pumped.
            // That happens inside the modal loop of the message box opened by Save, so the click
            // on Yes runs while the Save click is still blocked.
            var answer = new Timer { Interval = 300 };
            answer.Tick += (sender, e) =>
            {
                // ToList copies the open boxes first, because clicking Yes closes a box and
                // changes OpenForms while it is being enumerated.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    Descendants(box).OfType<Button>().Single(b => b.Text == "Yes").PerformClick();
            };
            return answer;
        }

        // The tab (panel) chosen in the editor's list, as a user clicks it.
        static Control Show<T>(Form form, string tab = "moduleTabPage", string listName = "configurationListBox", string field = "_configurationList") where T : class =>
            Show(form, typeof(T), tab, listName, field);

        /// <summary>
        /// Selects the tab and then the list entry whose page is of the given type, then returns
        /// that page's control. The tab, list and field names default to those of the FM4 editor.
        /// </summary>
        static Control Show(Form form, Type page, string tab = "moduleTabPage", string listName = "configurationListBox", string field = "_configurationList")
        {
            ((TabControl)Find(form, "tabControl")).SelectedTab = (TabPage)Find(form, tab);
            var list = (ListBox)Find(form, listName);
            // Single picks the one list entry holding a page of this type and fails if no entry or
            // several entries match.
            list.SelectedIndex = Enumerable.Range(0, list.Items.Count).Single(i => list.Items[i] is System.Collections.Generic.KeyValuePair<string, tavl.FM4Configuration.IConfigurationPanel> item && page.IsInstanceOfType(item.Value));
            // Lets the list's selection handlers run and the page be shown and laid out before its
            // controls are used.
            Application.DoEvents();
            return (Control)Panel(form, page, field);
        }

        // Changes on the GPS and GPRS tabs and on the IO page (Panic picked for input 0, Disabled
        // for input 2, both on) saved with the IO page shown: its reload shows them, only those two IO
        // values differ from the Active ones, and reopening shows the tabs' changes.
        [Fact]
        public async Task Fm4ConfigurationChangedOnTwoTabsIsSavedAndReadBackOnReopening()
        {
            await LogIn();
            var answer = YesAnswer();
            // Opens the editor for object 13 of reports.xml as an FM_TWO module.
            using (var form = new tavl.FM4Configuration.ConfigurationForm(13, "CFG-FM4", ModuleType.FM_TWO, 0))
            {
                form.Show();
                // Pumps pending messages so the form's load and first layout finish before its
                // pages are opened.
                Application.DoEvents();
                ((NumericUpDown)Find(Show<tavl.FM4Configuration.GpsPanel>(form), "minPeriodNumericUpDown")).Value = 120;
                // The APN is first checked against the value held in the data file, so the change
                // below is a real change.
                var apn = Find(Show<tavl.FM4Configuration.GprsPanel>(form), "apnTextBox");
                Assert.Equal("internet.test", apn.Text);
                apn.Text = "internet.changed";
                var io = Show<tavl.FM4Configuration.IOPanel>(form);
                var input = (ComboBox)Find(io, "propertyInputComboBox");
                var enabled = (ComboBox)Find(io, "propertyInputEnabledComboBox");
                var priority = (ComboBox)Find(io, "priorityComboBox");
                // The order matters here, because the IO fields edit whichever input is selected.
                // Priority 2 goes to input 0, which is selected first, and Enabled 0 goes to input
                // 2, which is selected after it.
                input.SelectedIndex = 0;
                priority.SelectedValue = 2;
                input.SelectedIndex = 2;
                enabled.SelectedValue = 0;
                // Started just before the Save click and stopped right after it returns, so the
                // timer only acts on the save question.
                answer.Start();
                ((Button)Find(form, "saveFullButton")).PerformClick();
                answer.Stop();
                // The save reloads the page. Selecting each input again makes the combo boxes
                // re-read its values, which shows they survived the reload.
                input.SelectedIndex = 2;
                Assert.Equal(0, enabled.SelectedValue);
                input.SelectedIndex = 0;
                Assert.Equal(new object[] { 1, 2 }, new[] { enabled.SelectedValue, priority.SelectedValue });
            }
            // Reads the configuration back from the server, not from the form, after the form has
            // been disposed.
            var values = SessionData.Service.GetConfiguration2(13).Tables["CONFIGURATIONVALUE"];
            // Gives profile 5's IO parameters (1300 to 1600) of one status, ordered by
            // ParameterId, as "id=value" strings. Both statuses are listed the same way, so they
            // can be compared item by item.
            string[] Io(int statusId) => values.Select("StatusId = " + statusId + " AND ProfileId = 5 AND ParameterId >= 1300 AND ParameterId <= 1600", "ParameterId")
                .Select(r => r["ParameterId"] + "=" + r["ParameterValue"]).ToArray();
            // The expected New list is Active's list with two items replaced. For example,
            // "1301=0" becomes "1301=2" and "1320=1" becomes "1320=0", and every other item must
            // match in value and in position.
            Assert.Equal(Io(1).Select(v => v == "1301=0" ? "1301=2" : v == "1320=1" ? "1320=0" : v), Io(3));

            // A fresh editor loads from the server, so these asserts show the GPS and GPRS changes
            // were stored and not only kept by the first form.
            using (var form = new tavl.FM4Configuration.ConfigurationForm(13, "CFG-FM4", ModuleType.FM_TWO, 0))
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal(120, ((NumericUpDown)Find(Show<tavl.FM4Configuration.GpsPanel>(form), "minPeriodNumericUpDown")).Value);
                Assert.Equal("internet.changed", Find(Show<tavl.FM4Configuration.GprsPanel>(form), "apnTextBox").Text);
            }
        }

        // An FM2 configuration saved untouched keeps its inputs' flags (1300, 1320 = 1); then in
        // the IO panel Analog input 1's flag (1320) picked Disabled is stored so, Digital input 1's
        // (1300) left as it was.
        [Fact]
        public async Task Fm2InputFlagsAreKeptBySaveAndAPickedOneIsStored()
        {
            await LogIn();
            var answer = YesAnswer();
            // Reads New's (StatusId 3) values of parameters 1300 and 1320 from the server on each
            // call. Each Single requires exactly one such row.
            string[] Stored() => new[] { 1300, 1320 }.Select(id => SessionData.Service.GetConfiguration2(17).Tables["CONFIGURATIONVALUE"]
                .Select("StatusId = 3 AND ParameterId = " + id).Single()["ParameterValue"].ToString()).ToArray();
            // Opens the FM2 editor for object 17.
            using (var form = new tavl.FM4Configuration.FM2.ConfigurationForm(17, "CFG-FM2"))
            {
                form.Show();
                Application.DoEvents();
                // One start covers both Save clicks below, and the timer is stopped after the
                // second one.
                answer.Start();
                ((Button)Find(form, "saveFullButton")).PerformClick();
                // After an untouched save, both flags are still "1".
                Assert.Equal(new[] { "1", "1" }, Stored());
                // The FM2 editor keeps its page list in a field named configurationList.
                var io = Show<tavl.FM4Configuration.FM2.IOPanel>(form, field: "configurationList");
                ((ComboBox)Find(io, "propertyInputComboBox")).SelectedIndex = 2;
                ((ComboBox)Find(io, "propertyInputEnabledComboBox")).SelectedValue = 0;
                ((Button)Find(form, "saveFullButton")).PerformClick();
                answer.Stop();
                // Only 1320 changes to "0". 1300 keeps "1", because input 0 was not touched.
                Assert.Equal(new[] { "1", "0" }, Stored());
            }
        }

        // A GH event row's Condition picked in its drop-down (OnBoth), the edit ended, then Save.
        [Fact]
        public async Task GhEventConditionPickedInItsRowIsSavedAndShownOnReopening()
        {
            await LogIn();
            var answer = YesAnswer();
            using (var form = new tavl.FM4Configuration.GHConfigurationForm(16, "CFG-GH"))
            {
                form.Show();
                Application.DoEvents();
                var events = (DataGridView)Find(form, "eventsDataGrid");
                // Before the edit, the first event row shows the OnRangeExit text from the
                // client's resources.
                Assert.Equal(tavl.Properties.Resources.OnRangeExit, events.Rows[0].Cells["Condition"].FormattedValue);
                // Makes the Condition cell current. BeginEdit(false) then opens its drop-down
                // editor without selecting its text, and it returns false if the cell cannot be
                // edited.
                events.CurrentCell = events.Rows[0].Cells["Condition"];
                Assert.True(events.BeginEdit(false));
                ((ComboBox)events.EditingControl).SelectedIndex = 2;
                // EndEdit commits the picked item to the row. Without it the pending edit would
                // not be in the data when Save runs.
                Assert.True(events.EndEdit());
                answer.Start();
                ((Button)Find(form, "saveFullButton")).PerformClick();
                answer.Stop();
            }

            // The event settings are held in the EVENTCONFIGURATION table, and Single requires
            // exactly one New row there.
            var stored = SessionData.Service.GetConfiguration2(16).Tables["EVENTCONFIGURATION"].Select("StatusId = 3").Single();
            // Convert.ToInt32 accepts the stored Condition whatever numeric type the column has.
            // Index 2 in the drop-down is stored as 2.
            Assert.Equal(2, Convert.ToInt32(stored["Condition"]));
            using (var form = new tavl.FM4Configuration.GHConfigurationForm(16, "CFG-GH"))
            {
                form.Show();
                Application.DoEvents();
                // The reopened editor shows the OnBoth text for the stored value 2.
                Assert.Equal(tavl.Properties.Resources.OnBoth, ((DataGridView)Find(form, "eventsDataGrid")).Rows[0].Cells["Condition"].FormattedValue);
            }
        }

        // On an editor's IO or SMS events page a later row changed (IO: enabled, high
        // level; SMS: enabled, text) and saved, then on the reloaded page, after a switch to Active (where the
        // save's reload stands) and back to New, another later row changed and saved (the row
        // picked before the switch and kept selected across it): New differs from Active only in the values
        // given (the first row untouched) and New's page shows them. The editor opened as the objects list's
        // Configuration item does (a modification argument: its base value).
        [Theory]
        [InlineData("FM11.ConfigurationForm", 21, "CAR-301", "FM11.IoPanel", 1, 2, "320=1", "322=7.5", "330=1", "332=5")]
        [InlineData("FM11.ConfigurationForm", 21, "CAR-301", "FM11.SmsEventUserControl", 3, 5, "-875=1,0,R9 event B", "-873=1,0,R9 event C")]
        [InlineData("FM12.ConfigurationForm", 22, "CFG-FM12", "FM12.IoPanel", 1, 2, "320=1", "322=7.5", "330=1", "332=5")]
        [InlineData("FM12.ConfigurationForm", 22, "CFG-FM12", "FM12.SmsEventUserControl", 3, 4, "125=1,0,R9 event B", "126=1,0,R9 event C")]
        [InlineData("FM33.ConfigurationForm", 26, "CFG-FM33", "FM33.IoPanel", 2, 3, "1340=1", "1342=7.5", "1350=1", "1352=5", "100=0,0,Ignition", "102=0,0,Analog input 2", "103=0,0,Digital output 1")]
        [InlineData("FM33.ConfigurationForm", 26, "CFG-FM33", "FM33.SmsEventUserControl", 3, 9, "128=1,0,R9 event B", "134=1,0,R9 event C")]
        [InlineData("ON1110.ConfigurationForm", 23, "CFG-ON1110", "ON1110.IoPanel", 1, 2, "1180=1", "1182=7.5", "1190=1", "1192=5")]
        [InlineData("ON1110.ConfigurationForm", 23, "CFG-ON1110", "ON1110.SmsEventUserControl", 4, 6, "130=1,0,R9 event B", "134=1,0,R9 event C")]
        [InlineData("FM10.ConfigurationForm", 24, "CFG-FM10", "FM10.SmsEventUserControl", 2, 3, "120=1,0,R9 event B", "121=1,0,R9 event C")]
        [InlineData("FM34.ConfigurationForm", 25, "CFG-FM34", "FM34.SmsEventUserControl", 3, 6, "126=1,0,R9 event B", "130=1,0,R9 event C")]
        public async Task ALaterRowChangedAfterAReloadIsStoredAloneOnIoAndSmsEventPages(string editor, int objectId, string objectNumber, string page, int row, int otherRow, params string[] changed)
        {
            await LogIn();
            var answer = YesAnswer();
            // The client assembly, from which editors and pages are resolved by name.
            var types = typeof(tavl.FM4Configuration.IConfigurationPanel).Assembly;
            // Picks the one constructor whose first two parameters are (int, string). Any further
            // parameters are filled by Activator.CreateInstance, which gives an enum its zero
            // value.
            var constructor = types.GetType("tavl.FM4Configuration." + editor, true).GetConstructors()
                .Single(c => c.GetParameters().Take(2).Select(p => p.ParameterType).SequenceEqual(new[] { typeof(int), typeof(string) }));
            // The first pair is used for row and the second for otherRow. Item1 is the IO high
            // level, and Item2 is the SMS text.
            var values = new[] { ("7.5", "R9 event B"), ("5", "R9 event C") };
            using (var form = (Form)constructor.Invoke(new object[] { objectId, objectNumber }
                .Concat(constructor.GetParameters().Skip(2).Select(p => Activator.CreateInstance(p.ParameterType))).ToArray()))
            {
                form.Show();
                Application.DoEvents();
                var shown = Show(form, types.GetType("tavl.FM4Configuration." + page, true));
                // Tells the two kinds of page apart: an IO page has an input list box, and an SMS
                // events page has a grid instead.
                bool io = shown.Controls.Find("propertyInputListBoxControl", true).Any();
                // Selects the row that the page's edit fields show. On an IO page that is an input
                // in the list, and on an SMS page it is the focused row of the grid.
                void Pick(int index)
                {
                    if (io)
                        ((ListBox)Find(shown, "propertyInputListBoxControl")).SelectedIndex = index;
                    else
                        MainWindow.Field<DevExpress.XtraGrid.Views.Grid.GridView>(shown, "smsEventGridView").FocusedRowHandle = index;
                }
                (string, string) Shown(int index)
                {
                    // Reads back what the page shows for a row. The result is (enabled value, high
                    // level) on an IO page and (checked, text) on an SMS page.
                    Pick(index);
                    // The level is formatted with the invariant culture, so 7.5 reads "7.5"
                    // whatever culture the test runs under.
                    return io ? (((DevExpress.XtraEditors.BaseEdit)Find(shown, "propertyInputEnabledLookUpEdit")).EditValue + "", ((DevExpress.XtraEditors.SpinEdit)Find(shown, "highLevelSpinEdit")).Value.ToString(System.Globalization.CultureInfo.InvariantCulture))
                        : (((DevExpress.XtraEditors.CheckEdit)Find(shown, "enabledCheckBox")).Checked + "", Find(shown, "textMemoEdit").Text);
                }
                // Selects the row, sets it enabled, and puts in the level or the text. It then
                // saves with the question answered Yes.
                void ChangeAndSave(int index, (string, string) value)
                {
                    Pick(index);
                    if (io)
                    {
                        ((DevExpress.XtraEditors.BaseEdit)Find(shown, "propertyInputEnabledLookUpEdit")).EditValue = 1;
                        ((DevExpress.XtraEditors.SpinEdit)Find(shown, "highLevelSpinEdit")).Value = decimal.Parse(value.Item1, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        ((DevExpress.XtraEditors.CheckEdit)Find(shown, "enabledCheckBox")).Checked = true;
                        Find(shown, "textMemoEdit").Text = value.Item2;
                    }
                    answer.Start();
                    ((Button)Find(form, "saveFullButton")).PerformClick();
                    answer.Stop();
                }
                var statuses = MainWindow.Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "configurationStatusesGridView");
                // Focuses the row of the statuses grid whose StatusId equals id. This switches the
                // editor to that status.
                void Status(int id) => statuses.FocusedRowHandle = Enumerable.Range(0, statuses.RowCount).Single(i => Convert.ToInt32(statuses.GetDataRow(i)["StatusId"]) == id);
                // The first save reloads the page, so the second change is made on the reloaded
                // page.
                ChangeAndSave(row, values[0]);
                // otherRow is picked before the switch to Active and back to New, and it stays
                // selected across the switch.
                Pick(otherRow);
                Status(1);
                Status(3);
                ChangeAndSave(otherRow, values[1]);
                // Switches to New again so that the rows checked below are New's rows.
                Status(3);
                // Example for the FM11 IO page: row 1 must show ("1", "7.5") and row 2 must show
                // ("1", "5").
                Assert.Equal(values.Select(v => io ? ("1", v.Item1) : ("True", v.Item2)), new[] { Shown(row), Shown(otherRow) });
            }
            var stored = SessionData.Service.GetConfiguration2(objectId).Tables["CONFIGURATIONVALUE"];
            // Each row becomes "profile:parameter=value", so a row of the same parameter in
            // another profile counts as a different item.
            string[] Stored(int statusId) => stored.Select("StatusId = " + statusId).Select(r => r["ProfileId"] + ":" + r["ParameterId"] + "=" + r["ParameterValue"]).ToArray();
            // Equal counts show the saves neither added nor dropped any rows.
            Assert.Equal(Stored(1).Length, Stored(3).Length);
            // Except keeps New's rows that differ from Active's, and the profile prefix is then
            // removed. The result must equal changed in any order. For FM12 SMS that is 125 and
            // 126, with the row texts typed.
            Assert.Equal(changed.OrderBy(v => v), Stored(3).Except(Stored(1)).Select(v => v.Substring(v.IndexOf(':') + 1)).OrderBy(v => v));
        }

        // A reload the server refuses with a fault other than Application (here a session it no longer
        // knows) is shown, and the editor keeps the configuration it shows (it went on with it and added its
        // ValidityPeriod column a second time).
        [Theory]
        [InlineData("FM10.ConfigurationForm", 24, "CFG-FM10")]
        [InlineData("FM11.ConfigurationForm", 21, "CAR-301")]
        [InlineData("FM12.ConfigurationForm", 22, "CFG-FM12")]
        [InlineData("FM33.ConfigurationForm", 26, "CFG-FM33")]
        [InlineData("FM34.ConfigurationForm", 25, "CFG-FM34")]
        [InlineData("FM53.ConfigurationForm", 11, "VAN-1")]
        [InlineData("FM55.ConfigurationForm", 14, "CFG-FM55")]
        [InlineData("ON1110.ConfigurationForm", 23, "CFG-ON1110")]
        public async Task AReloadTheServerRefusesIsShownAndTheEditorKeepsItsConfiguration(string editor, int objectId, string objectNumber)
        {
            await LogIn();
            var constructor = typeof(tavl.FM4Configuration.IConfigurationPanel).Assembly.GetType("tavl.FM4Configuration." + editor, true).GetConstructors()
                .Single(c => c.GetParameters().Take(2).Select(p => p.ParameterType).SequenceEqual(new[] { typeof(int), typeof(string) }));
            // Collects the text of each message box the editor shows during the refused reload.
            var shown = new System.Collections.Generic.List<string>();
            // This timer does not click a button. It finds the visible MessageBoxForm boxes,
            // records their text, and closes each one by setting DialogResult to OK.
            var answer = new Timer { Interval = 300 };
            answer.Tick += (sender, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    shown.Add(MainWindow.Field<string>(box, "msgbox_text"));
                    box.DialogResult = DialogResult.OK;
                }
            };
            using (var form = (Form)constructor.Invoke(new object[] { objectId, objectNumber }
                .Concat(constructor.GetParameters().Skip(2).Select(p => Activator.CreateInstance(p.ParameterType))).ToArray()))
            {
                form.Show();
                Application.DoEvents();
                var statuses = MainWindow.Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "configurationStatusesGridView");
                // The number of status rows shown before the reload, so it can be compared after
                // the reload fails.
                int rows = statuses.RowCount;
                Assert.True(rows > 0);
                // The valid session header is kept so it can be put back. SessionID "ended" makes
                // the server refuse the reload call.
                var session = SessionData.Service.SessionHeaderValue;
                SessionData.Service.SessionHeaderValue = new tavl.WebRef.SessionHeader { SessionID = "ended" };
                answer.Start();
                try
                {
                    ((Button)Find(form, "updateFromServerButton")).PerformClick();
                }
                finally
                {
                    // The finally block restores the valid session and stops the timer, even if
                    // the click throws.
                    answer.Stop();
                    SessionData.Service.SessionHeaderValue = session;
                }
                // Exactly one message is shown, and it is the server's session text.
                Assert.Equal(new[] { "Login session is not valid or has expired." }, shown);
                // The status rows are still there, so the editor kept the configuration it had
                // loaded.
                Assert.Equal(rows, statuses.RowCount);
            }
        }

        // The editors on ConfigurationXtraFormBase (FM10..FM55, ON1110) save their own way: FM53's
        // System and GPRS tabs (the GPRS one is FM55's panel), spin editors bound on property change;
        // FM55's saved event edited in its events grid, and a pick on a later input of its IO page;
        // a pick on a later input of FM53's and FM55's Manual CAN pages.
        [Fact]
        public async Task Fm53AndFm55ConfigurationChangesAreSavedAndReadBackOnReopening()
        {
            await LogIn();
            var answer = YesAnswer();
            // The editors built on ConfigurationXtraFormBase name their tab, list and page field
            // differently from the FM4 editor.
            Control Tab<T>(Form form) where T : class => Show<T>(form, "modulesTabPage", "moduleListBoxControl", "_configurationPanels");
            // Opens the FM53 editor for object 11.
            using (var form = new tavl.FM4Configuration.FM53.ConfigurationForm(11, "VAN-1", 0))
            {
                form.Show();
                Application.DoEvents();
                ((DevExpress.XtraEditors.SpinEdit)Find(Tab<tavl.FM4Configuration.FM53.SystemPanel>(form), "sleepTimeoutSpinEdit")).Value = 120;
                var port = (DevExpress.XtraEditors.SpinEdit)Find(Tab<tavl.FM4Configuration.FM55.GprsPanel>(form), "portSpinEdit");
                // Port 7001 comes from the data file and is changed to 7002.
                Assert.Equal(7001, port.Value);
                port.Value = 7002;
                answer.Start();
                ((Button)Find(form, "saveFullButton")).PerformClick();
                answer.Stop();
            }

            // The reopened editor must show both spin values as they were stored.
            using (var form = new tavl.FM4Configuration.FM53.ConfigurationForm(11, "VAN-1", 0))
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal(120, ((DevExpress.XtraEditors.SpinEdit)Find(Tab<tavl.FM4Configuration.FM53.SystemPanel>(form), "sleepTimeoutSpinEdit")).Value);
                Assert.Equal(7002, ((DevExpress.XtraEditors.SpinEdit)Find(Tab<tavl.FM4Configuration.FM55.GprsPanel>(form), "portSpinEdit")).Value);
            }

            // Low typed, ActiveTo picked from its drop-down's calendar, each cell closed by Enter (the button row
            // below stays in its place), then Save.
            var activeTo = DateTime.Today.AddDays(15);
            // Opens the FM55 editor for object 14 with the Base modification.
            using (var form = new tavl.FM4Configuration.FM55.ConfigurationForm(14, "CFG-FM55", Telleza.Common.Fm53Modification.Base))
            {
                form.Show();
                Application.DoEvents();
                var events = MainWindow.Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "eventsGridView");
                // The footer's Top is recorded here, so the check after the edits can show the
                // button row did not move.
                var buttonsTop = Find(form, "panelControlFooter").Top;
                // Low takes a typed value. ActiveTo is picked from the calendar instead.
                foreach (var cell in new[] { ("Low", (object)"3"), ("ActiveTo", activeTo) })
                {
                    // Focuses the column in the focused row. ShowEditor returns false if no editor
                    // can open, which would fail the assert.
                    events.FocusedColumn = events.Columns[cell.Item1];
                    Assert.True(events.ShowEditor());
                    // ActiveTo's editor is a DateEdit. Its popup calendar is opened, and
                    // MonthCalendar's protected OnDateSelected is called with the range activeTo
                    // to activeTo, which raises DateSelected as clicking that day would.
                    if (events.ActiveEditor is DevExpress.XtraEditors.DateEdit date)
                    {
                        date.ShowPopup();
                        typeof(MonthCalendar).GetMethod("OnDateSelected", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(Descendants(date.PopupWindow).OfType<MonthCalendar>().Single(), new object[] { new DateRangeEventArgs(activeTo, activeTo) });
                        // Lets the popup handle the selected date before Enter is sent.
                        Application.DoEvents();
                    }
                    else
                        events.ActiveEditor.EditValue = cell.Item2;
                    // The key is sent to the editor's first child control, which is the box that
                    // takes the typing.
                    var box = events.ActiveEditor.Controls[0];
                    var enter = Message.Create(box.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero); // WM_KEYDOWN
                    // As the message loop does, PreProcessMessage gets the key first. Only if it
                    // does not handle the key is the protected WndProc called by reflection.
                    if (!box.PreProcessMessage(ref enter))
                        typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { enter });
                    // Enter must have closed the cell's editor.
                    Assert.Null(events.ActiveEditor);
                }
                // The footer keeps its Top after both edits.
                Assert.Equal(buttonsTop, Find(form, "panelControlFooter").Top);
                answer.Start();
                ((Button)Find(form, "saveFullButton")).PerformClick();
                answer.Stop();
            }

            using (var form = new tavl.FM4Configuration.FM55.ConfigurationForm(14, "CFG-FM55", Telleza.Common.Fm53Modification.Base))
            {
                form.Show();
                Application.DoEvents();
                var events = MainWindow.Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "eventsGridView");
                // The reopened grid's first row holds Low 3 and the picked ActiveTo date.
                Assert.Equal(3.0, Convert.ToDouble(events.GetRowCellValue(0, "Low")));
                Assert.Equal(activeTo, (DateTime)events.GetRowCellValue(0, "ActiveTo"));
            }

            // FM55's IO page: Enabled and High 9 picked for Digital input 2 (input 1) are stored
            // alone, input 0 (Panic, high 7) left as it was, and shown on reopening.
            DevExpress.XtraEditors.ListBoxControl Inputs(Control io) => (DevExpress.XtraEditors.ListBoxControl)Find(io, "propertyInputListBoxControl");
            // A separate editor instance for the IO change, so only this change is in this save.
            using (var form = new tavl.FM4Configuration.FM55.ConfigurationForm(14, "CFG-FM55", Telleza.Common.Fm53Modification.Base))
            {
                form.Show();
                Application.DoEvents();
                var io = Tab<tavl.FM4Configuration.FM55.IoPanel>(form);
                // Input 1 is selected before Enabled and High are set, so both edits apply to it.
                Inputs(io).SelectedIndex = 1;
                ((DevExpress.XtraEditors.LookUpEdit)Find(io, "propertyInputEnabledLookUpEdit")).EditValue = 1;
                ((DevExpress.XtraEditors.SpinEdit)Find(io, "highLevelSpinEdit")).Value = 9;
                answer.Start();
                ((Button)Find(form, "saveFullButton")).PerformClick();
                answer.Stop();
            }
            var values = SessionData.Service.GetConfiguration2(14).Tables["CONFIGURATIONVALUE"];
            // Lists one status's IO parameters (300 to 679) for one profile, 9 by default, ordered
            // by ParameterId. The local function reads the variable values, so reassigning values
            // later changes what it reads.
            string[] Io(int statusId, int profileId = 9) => values.Select("StatusId = " + statusId + " AND ProfileId = " + profileId + " AND ParameterId >= 300 AND ParameterId < 680", "ParameterId")
                .Select(r => r["ParameterId"] + "=" + r["ParameterValue"]).ToArray();
            // In profile 9, only 310 (0 to 1) and 312 (0 to 9) differ from Active.
            Assert.Equal(Io(1).Select(v => v == "310=0" ? "310=1" : v == "312=0" ? "312=9" : v), Io(3));

            // Profile 2 (id 10) picked with input 1 still selected, High 5 typed: stored as input 1's in
            // that profile alone.
            using (var form = new tavl.FM4Configuration.FM55.ConfigurationForm(14, "CFG-FM55", Telleza.Common.Fm53Modification.Base))
            {
                form.Show();
                Application.DoEvents();
                var io = Tab<tavl.FM4Configuration.FM55.IoPanel>(form);
                // Input 1 is still selected when the profile changes. First it must show the
                // values stored for it above.
                Inputs(io).SelectedIndex = 1;
                Assert.Equal(1, Convert.ToInt32(((DevExpress.XtraEditors.LookUpEdit)Find(io, "propertyInputEnabledLookUpEdit")).EditValue));
                Assert.Equal(9, ((DevExpress.XtraEditors.SpinEdit)Find(io, "highLevelSpinEdit")).Value);
                ((DevExpress.XtraEditors.LookUpEdit)Find(form, "profileLookUpEdit")).EditValue = 10;
                ((DevExpress.XtraEditors.SpinEdit)Find(io, "highLevelSpinEdit")).Value = 5;
                answer.Start();
                ((Button)Find(form, "saveFullButton")).PerformClick();
                answer.Stop();
            }
            // Taken from the table read before this save, so it holds profile 9 as it was before
            // Profile 2 was picked.
            var profile9 = Io(3);
            // The fresh read is assigned to values, so Io now sees the configuration after the
            // second save.
            values = SessionData.Service.GetConfiguration2(14).Tables["CONFIGURATIONVALUE"];
            // Profile 9's New values are unchanged by the save made in profile 10.
            Assert.Equal(profile9, Io(3));
            // In profile 10, only 312 changes, to 5.
            Assert.Equal(Io(1, 10).Select(v => v == "312=0" ? "312=5" : v), Io(3, 10));

            // FM53's IO page: Digital input 2 (input 1) selected, then Profile 2 picked, Enabled and High 9
            // set: stored under input 1 in profile 2 alone.
            using (var form = new tavl.FM4Configuration.FM53.ConfigurationForm(11, "VAN-1", 0))
            {
                form.Show();
                Application.DoEvents();
                var io = Tab<tavl.FM4Configuration.FM53.IOPanel>(form);
                // For FM53 the input is selected before the profile is picked, which is the
                // opposite order from the FM55 case above. Profile 2's id in this editor is 2.
                Inputs(io).SelectedIndex = 1;
                ((DevExpress.XtraEditors.LookUpEdit)Find(form, "profileLookUpEdit")).EditValue = 2;
                ((DevExpress.XtraEditors.LookUpEdit)Find(io, "propertyInputEnabledLookUpEdit")).EditValue = 1;
                ((DevExpress.XtraEditors.SpinEdit)Find(io, "highLevelSpinEdit")).Value = 9;
                answer.Start();
                ((Button)Find(form, "saveFullButton")).PerformClick();
                answer.Stop();
            }
            var fm53 = SessionData.Service.GetConfiguration2(11).Tables["CONFIGURATIONVALUE"];
            // Covers every profile, with the profile as a prefix on each value. Rows are ordered
            // by ProfileId and then ParameterId, so a change made in the wrong profile would show
            // up.
            string[] Fm53Io(int statusId) => fm53.Select("StatusId = " + statusId + " AND ParameterId >= 300 AND ParameterId < 700", "ProfileId, ParameterId")
                .Select(r => r["ProfileId"] + ":" + r["ParameterId"] + "=" + r["ParameterValue"]).ToArray();
            // Only 310 and 312 of profile 2 may differ from Active.
            Assert.Equal(Fm53Io(1).Select(v => v == "2:310=0" ? "2:310=1" : v == "2:312=0" ? "2:312=9" : v), Fm53Io(3));

            // FM53's and FM55's Manual CAN pages, two CAN inputs listed: after a save's reload, CAN ID 7
            // and Standard ID picked for the second input are stored for it alone, the first input left as it was.
            void ManualCan<T>(Form form, int objectId) where T : class
            {
                // using (form) disposes the form that the caller built and passed in.
                using (form)
                {
                    form.Show();
                    Application.DoEvents();
                    var can = Tab<T>(form);
                    // Laid out the first time shown: the CAN input list beside its group box, each mask box in its own cell.
                    Assert.False(Find(can, "propertyInputListBoxControl").Bounds.IntersectsWith(Find(can, "gpbCanInput").Bounds));
                    // The mask panel's children must occupy eight distinct positions, so none of
                    // them is stacked on another.
                    Assert.Equal(8, Find(can, "pnlOoutputDataMask").Controls.Cast<Control>().Select(c => c.Location).Distinct().Count());
                    // One timer start covers both saves. The second save runs on the page as
                    // reloaded by the first.
                    answer.Start();
                    ((Button)Find(form, "saveFullButton")).PerformClick();
                    ((DevExpress.XtraEditors.ListBoxControl)Find(can, "propertyInputListBoxControl")).SelectedIndex = 1;
                    var canId = Find(can, "eTxbCanId");
                    // The second input shows its CAN ID from the data, "101", before it is
                    // changed.
                    Assert.Equal("101", canId.Text);
                    canId.Text = "7";
                    ((DevExpress.XtraEditors.LookUpEdit)Find(can, "idTypeLookUpEdit")).EditValue = 0;
                    ((Button)Find(form, "saveFullButton")).PerformClick();
                    answer.Stop();
                }
                var stored = SessionData.Service.GetConfiguration2(objectId).Tables["CONFIGURATIONVALUE"];
                // 770 and 772 keep "1" and "100", and 780 and 782 take the picked "0" and "7".
                // Each Single requires exactly one New row per parameter.
                Assert.Equal(new[] { "1", "100", "0", "7" }, new[] { 770, 772, 780, 782 }.Select(id => stored.Select("StatusId = 3 AND ParameterId = " + id).Single()["ParameterValue"].ToString()));
            }
            // The same check runs on FM53's object 11 and then on FM55's object 14.
            ManualCan<tavl.FM4Configuration.FM53.ManualCanPanel>(new tavl.FM4Configuration.FM53.ConfigurationForm(11, "VAN-1", 0), 11);
            ManualCan<tavl.FM4Configuration.FM55.ManualCanPanel>(new tavl.FM4Configuration.FM55.ConfigurationForm(14, "CFG-FM55", Telleza.Common.Fm53Modification.Base), 14);
        }

        // FM11's operators page on a New configuration whose operator list (271) is held with no value:
        // the home operator picked (None, the one the stand-in lists) is stored on Save.
        [Fact]
        public async Task Fm11HomeOperatorPickedWithNoStoredOperatorListIsSaved()
        {
            await LogIn();
            // Parameter 271 must appear in exactly one row of object 21's configuration. Its value
            // is cleared there and saved back before the editor opens, so the editor loads it with
            // no value.
            var data = SessionData.Service.GetConfiguration2(21);
            data.Tables["CONFIGURATIONVALUE"].Select("ParameterId = 271").Single()["ParameterValue"] = DBNull.Value;
            SessionData.Service.SaveFm4Configuration(21, data, 1, false, 0);
            var answer = YesAnswer();
            using (var form = new tavl.FM4Configuration.FM11.ConfigurationForm(21, "CAR-301", Fm11Modification.Base))
            {
                form.Show();
                Application.DoEvents();
                var statuses = MainWindow.Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "configurationStatusesGridView");
                // Focuses the New (StatusId 3) row, so the operator page edits New.
                statuses.FocusedRowHandle = Enumerable.Range(0, statuses.RowCount).Single(i => Convert.ToInt32(statuses.GetDataRow(i)["StatusId"]) == 3);
                ((DevExpress.XtraEditors.LookUpEdit)Find(Show<tavl.FM4Configuration.FM11.OperatorsListPanel>(form), "homeOperatorComboBox")).ItemIndex = 0;
                answer.Start();
                ((Button)Find(form, "saveFullButton")).PerformClick();
                answer.Stop();
            }
            // The pick is stored as "0" in New.
            Assert.Equal("0", SessionData.Service.GetConfiguration2(21).Tables["CONFIGURATIONVALUE"].Select("StatusId = 3 AND ParameterId = 271").Single()["ParameterValue"]);
        }

        // AT1000's row 8 is shared by the temperature (8), analog (9) and alarm button (0) inputs, its
        // radio buttons choosing the one it shows. Temperature's level set to 30 and saved, then each input shown
        // in turn and saved with no typing: each shows its own level, and New differs from Active only in that
        // level and in temperature's select (a switch clears the select of the input it leaves).
        // Analog's level then typed above temperature's range shows again after a switch to temperature and back.
        [Fact]
        public async Task At1000Row8SwitchedBetweenItsInputsKeepsEachInputsLevel()
        {
            await LogIn();
            var answer = YesAnswer();
            using (var form = new tavl.FM4Configuration.AT1000.ConfigurationForm(27, "CFG-AT1000"))
            {
                form.Show();
                Application.DoEvents();
                // AT1000's IO page is found through its global tab, list and page field.
                var io = Show<tavl.FM4Configuration.AT1000.IOPanel>(form, "globalTabPage", "globalConfigurationListBox", "globalConfigurationList");
                // The one level box that row 8 shares among its inputs.
                var level = (NumericUpDown)Find(io, "io_level_8_numericUpDown");
                // Checks each radio button in turn and records the level shown after each switch.
                decimal[] Shown(params string[] radios) => radios.Select(r => { ((RadioButton)Find(io, r)).Checked = true; return level.Value; }).ToArray();
                // The level held in the data before any change is 20.
                Assert.Equal(20, level.Value);
                level.Value = 30;
                answer.Start();
                ((Button)Find(form, "saveFullButton")).PerformClick();
                // After the save's reload, each radio shows its own level. io_8_1 shows the 30 set
                // before the save.
                Assert.Equal(new decimal[] { 100, 5, 30, 100 }, Shown("io_8_2_radioButton", "io_8_3_radioButton", "io_8_1_radioButton", "io_8_2_radioButton"));
                ((Button)Find(form, "saveFullButton")).PerformClick();
                answer.Stop();
                // The levels read the same after the second save's reload.
                Assert.Equal(new decimal[] { 30, 5, 100 }, Shown("io_8_1_radioButton", "io_8_3_radioButton", "io_8_2_radioButton"));
                // Typed while io_8_2 is checked, because the last switch above ended on it.
                level.Value = 2000;
                // The typed 2000 shows again on io_8_2 after a switch to io_8_1 and back.
                Assert.Equal(new decimal[] { 30, 2000 }, Shown("io_8_1_radioButton", "io_8_2_radioButton"));
            }
            var values = SessionData.Service.GetConfiguration2(27).Tables["CONFIGURATIONVALUE"];
            string[] Io(int statusId) => values.Select("StatusId = " + statusId, "ParameterId").Select(r => r["ParameterId"] + "=" + r["ParameterValue"]).ToArray();
            // Across all parameters, New differs from Active only in 740 (1 to 0) and 741 (20 to
            // 30).
            Assert.Equal(Io(1).Select(v => v == "740=1" ? "740=0" : v == "741=20" ? "741=30" : v), Io(3));
        }
    }
}
