using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using tavl.UserControls;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>The command jobs of the object list in the main window (tests/001_tavl/MainWindow.cs, data/main.xml).</summary>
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
                // VAN-2 has no module, so no commands; VAN-1's module knows one.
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
    }
}
