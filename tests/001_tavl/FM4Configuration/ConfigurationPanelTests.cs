/*
 * Checks that device configuration panels round-trip the server's CONFIGURATIONVALUE rows. Each
 * data test builds a table with ConfigurationValues, hosts a panel on a form, calls PushData to
 * fill the controls, and checks a control located through Find. It then calls PullData and
 * compares the rows with what went in. The table's changes are accepted before use, so a row the
 * panel writes back reads as Modified. The last test drives one panel's input validation through
 * reflection, with no table at all.
 */
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.FM4Configuration
{
    public class ConfigurationPanelTests
    {
        // The server's CONFIGURATIONVALUE rows: one value per parameter id, status and configuration;
        // status values have no profile.
        private static DataTable ConfigurationValues(params object[] idValuePairs)
        {
            var table = new DataTable("CONFIGURATIONVALUE");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("ProfileId", typeof(int));
            table.Columns.Add("StatusId", typeof(int));
            table.Columns.Add("ConfigurationId", typeof(int));
            table.Columns.Add("PARAMETERVALUE", typeof(string));
            // Arguments are read as id/value pairs. For example, (1240, "1", 1242, "internet")
            // gives two rows, ids 1240 and 1242, each with a null ProfileId, StatusId 2 and
            // ConfigurationId 7. An odd count throws when idValuePairs[i + 1] is read.
            for (int i = 0; i < idValuePairs.Length; i += 2)
                table.Rows.Add(idValuePairs[i], null, 2, 7, idValuePairs[i + 1]);
            new DataSet().Tables.Add(table);
            // Accepting marks every row Unchanged, so a later RowState of Modified can only come
            // from the panel's PullData.
            table.AcceptChanges();
            return table;
        }

        private static Control Find(Control parent, string name)
        {
            // Single fails the test if the name is missing, or appears more than once anywhere
            // among the nested controls.
            return parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void ConfigurationReadIntoPanelIsWrittenBackUnchanged()
        {
            var table = ConfigurationValues(1240, "1", 1242, "internet", 1243, "user", 1244, "secret",
                1245, "server.example.org", 1246, "5000", 1247, "1");
            var original = table.Rows.Cast<DataRow>().Select(r => r["PARAMETERVALUE"]).ToArray();

            using (var form = new Form())
            {
                var panel = new tavl.FM4Configuration.FM34.GprsPanel();
                form.Controls.Add(panel);
                form.CreateControl();

                // The 2 and 7 passed here are the StatusId and ConfigurationId that
                // ConfigurationValues gives every row.
                panel.PushData(table, -1, -1, 2, 7);
                Assert.Equal("internet", Find(panel, "apnTextEdit").Text);

                panel.PullData();
            }

            // Every value went through the panel and came back as it was.
            Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal(DataRowState.Modified, r.RowState));
            // Values are compared in row order, so a value written to the wrong id shows up as a
            // mismatch even if the set is the same.
            Assert.Equal(original, table.Rows.Cast<DataRow>().Select(r => r["PARAMETERVALUE"]).ToArray());
        }

        [Fact]
        public void AServerPortAbove32767IsShownAndWrittenBackUnchanged()
        {
            var table = ConfigurationValues(101, "0", 102, "internet", 103, "user", 104, "secret",
                105, "10.0.0.1", 106, "50000");

            using (var form = new Form())
            {
                var panel = new tavl.FM4Configuration.AT1000.GprsPanel();
                form.Controls.Add(panel);
                form.CreateControl();

                panel.PushData(table, -1, -1, 2, 7);
                // 50000 lies above 32767, the largest 16-bit signed value. The control must hold
                // it as the decimal 50000, not a wrapped or clipped number.
                Assert.Equal(50000m, ((NumericUpDown)Find(panel, "portNumericUpDown")).Value);

                panel.PullData();
            }

            // The port must come back as the same text "50000".
            Assert.Equal("50000", table.Select("ID = 106").Single()["PARAMETERVALUE"]);
        }

        [Fact]
        public void TheLowAndHighVoltageLevelsOfACanAutomatAreShownAndWrittenBackInTheirPlaces()
        {
            // Ids 5 and 6 carry 8000 and 13000, which the low and high voltage edits must show.
            // Ids -800 to -798 sit alongside them, and every value must keep its own id.
            var table = ConfigurationValues(0, "0", 1, "0", 2, "0", 3, "0", 4, "1", 5, "8000", 6, "13000",
                -800, "60", -799, "0", -798, "0");
            var original = table.Rows.Cast<DataRow>().Select(r => r["PARAMETERVALUE"]).ToArray();

            using (var form = new Form())
            {
                var panel = new tavl.FM4Configuration.FM11.SystemPanel(Telleza.Common.Fm11Modification.Fm11_CAN_Automat_GB_TAM);
                form.Controls.Add(panel);
                form.CreateControl();

                panel.PushData(table, -1, -1, 2, 7);
                Assert.Equal(8000m, ((DevExpress.XtraEditors.SpinEdit)Find(panel, "lowVoltageSpinEdit")).Value);
                Assert.Equal(13000m, ((DevExpress.XtraEditors.SpinEdit)Find(panel, "highVoltageSpinEdit")).Value);

                panel.PullData();
            }

            Assert.Equal(original, table.Rows.Cast<DataRow>().Select(r => r["PARAMETERVALUE"]).ToArray());
        }

        [Fact]
        public void AnEditedSmsServerNumberIsKeptApartFromTheAuthorizedNumbers()
        {
            // Id 1260 holds the server number and 1261 another number. Ids 1262 to 1269 are empty
            // strings.
            var table = ConfigurationValues(1250, "1", 1251, "0", 1252, "login", 1253, "pass", 1260, "37060000000",
                1261, "37061111111", 1262, "", 1263, "", 1264, "", 1265, "", 1266, "", 1267, "", 1268, "", 1269, "");

            using (var form = new Form())
            {
                var panel = new tavl.FM4Configuration.FM10.SmsPanel(Telleza.Common.Fm10Modification.Base);
                form.Controls.Add(panel);
                form.Show();

                panel.PushData(table, -1, -1, 2, 7);
                var phone = Find(panel, "serverPhoneTextBox");
                Assert.Equal("37060000000", phone.Text);
                // The number is edited only after PushData, so PullData has to carry the user's
                // change to id 1260 while leaving 1261 alone.
                phone.Text = "37069999999";
                panel.PullData();
            }

            Assert.Equal("37069999999", table.Select("ID = 1260").Single()["PARAMETERVALUE"]);
            Assert.Equal("37061111111", table.Select("ID = 1261").Single()["PARAMETERVALUE"]);
        }

        [Fact]
        public void EachTemperatureSensorSlotShowsAndWritesItsOwnProbe()
        {
            var table = ConfigurationValues(8140, "0", 8141, "1", 8142, "2");

            using (var form = new Form())
            {
                var panel = new tavl.FM4Configuration.FM53.GlobalTemperaturePanel();
                form.Controls.Add(panel);
                form.CreateControl();

                panel.PushData(table, -1, -1, 2, 7);
                // EditValue is compared with the integers 1 and 2, while the rows hold the strings
                // "1" and "2".
                Assert.Equal(1, ((DevExpress.XtraEditors.LookUpEdit)Find(panel, "tSensor2LookUpEdit")).EditValue);
                Assert.Equal(2, ((DevExpress.XtraEditors.LookUpEdit)Find(panel, "tSensor3LookUpEdit")).EditValue);
                panel.PullData();
            }

            Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal(DataRowState.Modified, r.RowState));
            Assert.Equal(new object[] { "0", "1", "2" }, table.Rows.Cast<DataRow>().Select(r => r["PARAMETERVALUE"]).ToArray());
        }

        [Fact]
        public void ServerPhoneBeyondTheNumberRangeIsRefused()
        {
            using (var panel = new tavl.FM4Configuration.FM12.SmsPanel())
            {
                var phone = Find(panel, "serverPhoneTextBox");
                // OnValidating is protected on Control, so it is called through reflection. This
                // raises the Validating event without moving focus.
                MethodInfo onValidating = typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic);

                // One more than the largest number the panel accepts (long.MaxValue).
                phone.Text = "9223372036854775808";
                // Each call gets its own CancelEventArgs, and its Cancel flag records whether that
                // text was refused.
                var outOfRange = new CancelEventArgs();
                onValidating.Invoke(phone, new object[] { outOfRange });

                phone.Text = "37060000000";
                var inRange = new CancelEventArgs();
                onValidating.Invoke(phone, new object[] { inRange });

                // Both outcomes are asserted only after both calls, so each verdict is read from
                // its own arguments.
                Assert.True(outOfRange.Cancel);
                Assert.False(inRange.Cancel);
            }
        }
    }
}
