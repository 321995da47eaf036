using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using tavl;
using tavl.UserControls;
using Telleza.Common.Track;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>The jobs of work-time windows, machinists and service status in the main window (tests/001_tavl/MainWindow.cs, data/main.xml).</summary>
    [Collection(MainWindow.Name)]
    public class WorkTimeJobsTests
    {
        readonly MainWindow _window;

        public WorkTimeJobsTests(MainWindow window)
        {
            _window = window;
        }

        /// <summary>Clicks the ribbon item and runs the job in the dialog it opens, then closes the dialog.</summary>
        internal static void InDialog<T>(Form main, string item, Action<T> job) where T : Form
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().SingleOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                try { job(dialog); }
                finally { if (!dialog.IsDisposed && dialog.Visible) dialog.Close(); }
            };
            timer.Start();
            MainWindow.Field<BarButtonItem>(main, item).PerformClick();
        }

        static void Call(object target, string method)
        {
            Zones.GeofencingAndWarningJobsTests.Call(target, method, null, EventArgs.Empty);
        }

        [Fact]
        public void Job57_AWorkTimeWindowAndAMachinistAreCreatedAndDeleted()
        {
            string[] listed = null;
            Func<DataRowCollection> windows = () => SessionData.Service.ReadWorkTimeWindowByDateAndGroup(3, -1, TrackData.ClientId, DateTime.Now).Tables[0].Rows;
            Func<string[]> machinists = () => SessionData.Service.ReadClientMachinists(TrackData.ClientId).Tables[0].AsEnumerable().Select(r => r["Name"] + "/" + r["ObjectId"]).ToArray();
            string[] savedMachinists = null;
            int savedWindows = 0;
            var errors = _window.Run(form =>
            {
                InDialog<FrmWorkTimeWindow>(form, "workTimeWindowBarButtonItem", dialog =>
                {
                    var add = MainWindow.Field<Button>(dialog, "btnAdd");
                    var grid = MainWindow.Field<DataGridView>(dialog, "dgvWindow");
                    MainWindow.Pump(() => add.Enabled);
                    // A window added for VAN-2 (of no group, as the group box starts), picked in its object cell, and saved; then removed.
                    Call(dialog, "btnAdd_Click");
                    grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
                    grid.BeginEdit(true);
                    var objects = (ComboBox)grid.EditingControl;
                    objects.SelectedIndex = objects.FindStringExact("VAN-2");
                    grid.EndEdit();
                    Call(dialog, "btnSave_Click");
                    MainWindow.Pump(() => add.Enabled && grid.Rows.Count == 1);
                    listed = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue.ToString()).ToArray();
                    savedWindows = windows().Count;
                    grid.Rows[0].Selected = true;
                    Call(dialog, "btnRemove_Click");
                    MainWindow.Pump(() => windows().Count == 0);
                });
                // A machinist added and saved as the window closes; then deleted.
                using (Zones.GeofencingAndWarningJobsTests.Answer(DialogResult.Yes))
                    InDialog<FrmMachinist>(form, "machinistBarButtonItem", dialog =>
                    {
                        var grid = MainWindow.Field<DataGridView>(dialog, "dgvMachinist");
                        MainWindow.Pump(() => grid.DataSource != null);
                        Call(dialog, "btnNew_Click");
                        grid.Rows[grid.Rows.Count - 1].Cells["machinistName"].Value = "Petras";
                        Call(dialog, "btnClose_Click");
                        MainWindow.Pump(() => machinists().Length == 1);
                        savedMachinists = machinists();
                    });
                InDialog<FrmMachinist>(form, "machinistBarButtonItem", dialog =>
                {
                    var grid = MainWindow.Field<DataGridView>(dialog, "dgvMachinist");
                    MainWindow.Pump(() => grid.Rows.Count == 1);
                    grid.Rows[0].Selected = true;
                    Call(dialog, "btnDelete_Click");
                    MainWindow.Pump(() => machinists().Length == 0);
                });
            });

            Assert.Empty(errors);
            Assert.Equal(new[] { "VAN-2" }, listed);
            Assert.Equal(1, savedWindows);
            Assert.Empty(windows().Cast<DataRow>());
            Assert.Equal(new[] { "Petras/" }, savedMachinists);
            Assert.Empty(machinists());
        }

        [Fact]
        public void Job59_AServiceStatusIsSetForTheSelectedObjectAndReadInTheObjectList()
        {
            object read = null;
            var errors = _window.Run(form =>
            {
                var objects = (FrmObjects)form.GetType().GetProperty("ObjectsForm").GetValue(form);
                var source = objects.ObjectsBindingSource;
                source.Position = source.Cast<DataRowView>().ToList().FindIndex(r => (string)r["Number"] == "VAN-2");
                InDialog<ServiceStatusForm>(form, "serviceStatusBarButtonItem", dialog =>
                {
                    var types = MainWindow.Field<ComboBox>(dialog, "serviceTypeComboBox");
                    MainWindow.Pump(() => types.Items.Count == 2);
                    types.SelectedIndex = types.FindStringExact("Ready");
                    MainWindow.Field<TextBox>(dialog, "commentTextBox").Text = "Brakes checked";
                    Call(dialog, "okButton_Click");
                    MainWindow.Pump(() => dialog.DialogResult == DialogResult.OK);
                });
                // Read as the object list refreshes.
                MainWindow.Field<BarButtonItem>(form, "refreshObjectsBarButtonItem").PerformClick();
                Func<object> status = () => objects.ObjectsBindingSource.Cast<DataRowView>().Where(r => (string)r["Number"] == "VAN-2").Select(r => r["ServiceStatusType"]).FirstOrDefault();
                MainWindow.Pump(() => "Ready".Equals(status()));
                read = status();
            });

            Assert.Empty(errors);
            Assert.Equal("Ready", read);
        }
    }
}
