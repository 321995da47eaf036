/*
 * Fills the multiple-driver query panel with an unsorted DRIVER table and an initial query that
 * presets DriverId0 to 12. It checks that the checked combo box sits visibly inside the shown
 * form, lists drivers by name with the preset one checked, and that GetQuery numbers the checked
 * driver IDs in list order.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Reporting;
using Telleza.Reporting.Reports;
using Xunit;

namespace Tests.DevExpressStandIn
{
    /// <summary>The first commit's driver query panel, run on the DevExpress stand-in's editors.</summary>
    public class DriverQueryPanelTests
    {
        [Fact]
        public void PanelShowsDriversChecksThePresetOneAndSendsCheckedDriversInListOrder()
        {
            var data = new DataSet();
            DataTable drivers = data.Tables.Add("DRIVER");
            drivers.Columns.Add("DriverId", typeof(int));
            drivers.Columns.Add("Name", typeof(string));
            drivers.Rows.Add(7, "Zed");
            drivers.Rows.Add(12, "Adam");
            drivers.Rows.Add(5, "Mia");
            // The preset row names driver 12, Adam, as the one to check.
            DataTable init = new InitialQueryData().Table;
            init.Rows.Add("DriverId0", 12);
            data.Tables.Add(init);

            using (var form = new Form { ClientSize = new Size(600, 300) })
            {
                var panel = new QueryPanelDateTimeAndMultipleDriver { Dock = DockStyle.Fill };
                form.Controls.Add(panel);
                form.Show();
                Application.DoEvents();
                panel.SetData(data);

                var combo = Descendants(panel).OfType<CheckedComboBoxEdit>().Single();
                Assert.True(combo.Visible && combo.Width > 50 && combo.Height > 10);
                // Maps the combo's bounds to screen and back into form coordinates, so the check
                // needs the combo wholly inside the client area.
                Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(combo.RectangleToScreen(combo.ClientRectangle))));
                // The drivers are listed by name; the preset one comes checked.
                Assert.Equal(new[] { "Adam", "Mia", "Zed" }, combo.Properties.Items.Select(i => i.Description));
                Assert.Equal("Adam", combo.Text);

                // Sorted as Adam (12), Mia (5), Zed (7), index 2 is Zed, so the query holds 12
                // then 7.
                combo.Properties.Items[2].CheckState = CheckState.Checked;
                var values = panel.GetQuery().Tables["Query"].Rows.Cast<DataRow>()
                                  .ToDictionary(r => (string)r["Key"], r => (string)r["Value"]);
                Assert.Equal("12", values["DriverId0"]);
                Assert.Equal("7", values["DriverId1"]);
            }
        }

        /// <summary>
        /// Lists every control under the given one, each before its own children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }
}
