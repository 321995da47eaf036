using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Telleza.Common;
using tavl.UserControls;
using tavl.UserControls.MaintenanceServices;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>The jobs of commands and maintenance services in the main window (tests/001_tavl/MainWindow.cs, data/main.xml).</summary>
    [Collection(MainWindow.Name)]
    public class CommandJobsTests
    {
        readonly MainWindow _window;

        public CommandJobsTests(MainWindow window)
        {
            _window = window;
        }

        [Fact]
        public void Job60_TheSendCommandSubMenuListsTheCommandsOfAnObjectAfterAnObjectWithout()
        {
            var commands = new List<string>();
            var errors = _window.Run(form =>
            {
                var objects = (FrmObjects)form.GetType().GetProperty("ObjectsForm").GetValue(form);
                var view = MainWindow.Field<GridView>(objects, "objectsGridView");
                var menu = MainWindow.Field<PopupMenu>(objects, "objectPopupMenu");
                var send = MainWindow.Field<BarSubItem>(objects, "_sendCommandToSingleObjectBarSubItem");
                // VAN-2's module type (FM_ONE) has no commands; VAN-1's knows one.
                foreach (var number in new[] { "VAN-2", "VAN-1" })
                {
                    // A right click on the object's row opens the object menu.
                    int row = Enumerable.Range(0, view.RowCount).First(i => (string)view.GetRowCellValue(i, "Number") == number);
                    var grid = view.GridControl.Controls.OfType<DataGridView>().First();
                    var cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, row, false);
                    foreach (var press in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(Control).GetMethod(press, BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
                    var strip = MainWindow.Field<ContextMenuStrip>(menu, "strip");
                    var item = strip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == send.Caption);
                    if (item.Enabled)
                        item.ShowDropDown();
                    commands.Add(string.Join(",", send.ItemLinks.Select(l => l.Item.Caption)));
                    strip.Close();
                }
            });

            Assert.Empty(errors);
            Assert.Equal(new[] { "", "Get position" }, commands);
        }

        [Fact]
        public void Job58_AServiceByDateIsCreatedForAnObjectListedAndRemoved()
        {
            MaintenanceServiceObjectModel listed = null;
            object removed = null;
            var errors = _window.Run(form =>
            {
                var item = MainWindow.Field<BarButtonItem>(form, "maintenanceServiceBarButtonItem");
                item.PerformClick();
                var management = (FrmMaintenanceServiceManagement)form.GetType().GetProperty("MaintenanceServiceManagementForm").GetValue(form);
                var view = MainWindow.Field<GridView>(management, "gridViewMaintenanceService");
                Func<object> cell = () => view.RowCount == 2 ? view.GetRowCellValue(0, "4") : null;
                MainWindow.Pump(() => view.RowCount == 2);
                // The create dialog of VAN-1's (row 0) by-date service (column 4), saved with its first dates.
                using (var dialog = FrmMaintenanceServiceObjectFactory.CreateFrmMaintenanceServiceObject(11, (MaintenanceServiceModel)view.Columns["4"].Tag, null))
                {
                    Invoke(dialog, "saveBarButtonItem_ItemClick", null, null);
                }
                // Listed as the list reloads from the server.
                Invoke(management, "LoadMaintenanceServices");
                MainWindow.Pump(() => cell() is MaintenanceServiceObjectModel);
                listed = cell() as MaintenanceServiceObjectModel;
                Invoke(management, "RemoveMaintenanceServiceObject", listed);
                Invoke(management, "LoadMaintenanceServices");
                MainWindow.Pump(() => cell() == DBNull.Value);
                removed = cell();
                item.PerformClick();
            });

            Assert.Empty(errors);
            Assert.Equal(DateTime.Now.Date.AddDays(1).Ticks, listed.ExpirationLimit);
            Assert.Equal(MaintenanceServiceObjectStatus.Active, listed.Status);
            Assert.Equal(DBNull.Value, removed);
        }

        [Fact]
        public void Job68_ExtraTrackingIsStartedForTheSelectedObjectAndStopped()
        {
            string progress = null, status = null;
            var errors = _window.Run(form =>
            {
                var objects = (FrmObjects)form.GetType().GetProperty("ObjectsForm").GetValue(form);
                objects.ObjectsBindingSource.Position = objects.ObjectsBindingSource.Cast<System.Data.DataRowView>().ToList().FindIndex(r => (string)r["Number"] == "VAN-1");
                var clicker = new Timer { Interval = 200 };
                clicker.Tick += (s, e) =>
                {
                    var tracking = Application.OpenForms.OfType<tavl.ExtraTracking.SmsExtraTrackingForm>().SingleOrDefault();
                    if (tracking == null) return;
                    clicker.Stop();
                    // "Get position" every 5 minutes for an hour: the first is sent at once; then stopped.
                    MainWindow.Field<Button>(tracking, "startButton").PerformClick();
                    var grid = MainWindow.Field<DataGridView>(tracking, "trackingDataGridView");
                    var row = grid.Rows[grid.Rows.Count - 1];
                    MainWindow.Pump(() => !"0 of 0 succeeded".Equals(row.Cells["Progress"].Value));
                    progress = row.Cells["ObjectNumber"].Value + ": " + row.Cells["Progress"].Value;
                    grid.CurrentCell = row.Cells["ObjectNumber"];
                    MainWindow.Field<Button>(tracking, "stopButton").PerformClick();
                    status = row.Cells["Status"].Value.ToString();
                    tracking.Close();
                };
                clicker.Start();
                MainWindow.Field<BarButtonItem>(form, "extraTrackingBarButtonItem").PerformClick();
            });

            Assert.Empty(errors);
            Assert.Equal("VAN-1: 1 of 1 succeeded", progress);
            Assert.Equal("Stopped", status);
        }

        [Fact]
        public void Job62_AGprsCommandIsSentToAnObjectFromTheGprsCommandsWindow()
        {
            string shown = null;
            System.Data.DataRow sent = null;
            var errors = _window.Run(form =>
            {
                // The window ShowFrmGprsObj opens for VAN-1 (FM_53); its command "getstatus" sent.
                using (var dialog = new tavl.GprsCommands.FrmGprsConfiguration(ModuleType.HArd, new[] { 11 }, false))
                {
                    dialog.Show(form);
                    var commands = MainWindow.Field<ComboBox>(dialog, "comboBoxCommands");
                    MainWindow.Pump(() => commands.Items.Count > 1);
                    MainWindow.Field<DevExpress.XtraTab.XtraTabControl>(dialog, "mainTabControl").SelectedTabPage = MainWindow.Field<DevExpress.XtraTab.XtraTabPage>(dialog, "smsCommandsTabPage");
                    commands.SelectedIndex = Enumerable.Range(0, commands.Items.Count).First(i => commands.GetItemText(commands.Items[i]) == "getstatus");
                    var closer = new Timer { Interval = 200 };
                    closer.Tick += (s, e) => { foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList()) { shown = box.Text; box.Close(); } };
                    closer.Start();
                    MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnSend").PerformClick();
                    closer.Stop();
                }
                sent = tavl.SessionData.Service.GetClientGprsMessages(Telleza.Common.Track.TrackData.ClientId, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1), new[] { 11 })
                    .Tables["GPRSMESSAGE"].Rows.Cast<System.Data.DataRow>().LastOrDefault();
            });

            Assert.Empty(errors);
            Assert.Equal("SUCCESS", shown);
            Assert.Equal(1, Convert.ToInt32(sent["GprsCommandId"]));
            Assert.Equal(11, Convert.ToInt32(sent["ObjectId"]));
        }

        [Fact]
        public void Job63_TheGprsMailboxListsTheGprsMessagesSentToTheObjects()
        {
            var listed = new List<string>();
            var errors = _window.Run(form =>
            {
                MainWindow.Field<BarButtonItem>(form, "gprsMailBoxBarButtonItem").PerformClick();
                var mailbox = (tavl.FrmGprsMailBox)form.GetType().GetProperty("GprsMailBoxForm").GetValue(form);
                // Years around VAN-1's message (data/main.xml; the stand-in moves its times), filtered.
                MainWindow.Field<DevExpress.XtraEditors.DateEdit>(mailbox, "fromDateEdit").EditValue = DateTime.Now.Date.AddYears(-3);
                MainWindow.Field<DevExpress.XtraEditors.DateEdit>(mailbox, "toDateEdit").EditValue = DateTime.Now.Date.AddYears(3);
                var view = MainWindow.Field<GridView>(mailbox, "sentGridView");
                MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(mailbox, "btnFilter").PerformClick();
                MainWindow.Pump(() => view.RowCount > 0);
                for (int i = 0; i < view.RowCount; i++)
                    listed.Add(view.GetRowCellValue(i, "ObjectId") + " " + view.GetRowCellValue(i, "Command") + " " + view.GetRowCellValue(i, "Value"));
                mailbox.Hide();
            });

            Assert.Empty(errors);
            Assert.Contains("11 getstatus 0", listed);
        }

        [Fact]
        public void Job66_ANewGarminDestinationFromAZoneIsListedForTheObject()
        {
            var listed = new List<string>();
            var errors = _window.Run(form =>
            {
                // The Destinations window: VAN-1 (its Garmin device, data/main.xml), New destination, zone "Depot" saved.
                using (var destinations = new tavl.FrmGarminDestinationList())
                {
                    destinations.Show(form);
                    var saver = new Timer { Interval = 200 };
                    saver.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<tavl.FrmNewDestination>().SingleOrDefault();
                        if (dialog == null) return;
                        saver.Stop();
                        MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "saveButton").PerformClick();
                    };
                    saver.Start();
                    MainWindow.Field<Button>(destinations, "_newDestinationButton").PerformClick();
                    saver.Stop();
                    var grid = MainWindow.Field<DataGridView>(destinations, "_destinationsDataGridView");
                    listed.AddRange(grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
                }
            });

            Assert.Empty(errors);
            Assert.Equal(new[] { "1 Depot Depot" }, listed);
        }

        static void Invoke(object owner, string method, params object[] arguments)
        {
            var type = owner.GetType();
            while (type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) == null)
                type = type.BaseType;
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(owner, arguments);
        }
    }
}
