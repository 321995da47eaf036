using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Tests.DevExpressStandIn
{
    /// <summary>
    /// The object list's menu (FrmObjects: Info, Configuration, Geofencing) acts on its binding source's current record after
    /// a right click focuses the row; the program's main window runs once per process (its object list, map and splash are
    /// single), so the list is built here as FrmObjects builds it: a grid over a binding source of the objects' table.
    /// </summary>
    public class GridPositionTests
    {
        [Fact]
        public void RightClickOnTheThirdRowMakesItTheBindingSourcesCurrentRecord()
        {
            var objects = new DataTable("Object");
            objects.Columns.Add("Number", typeof(string));
            foreach (var number in new[] { "VAN-1", "VAN-2", "VAN-3" }) objects.Rows.Add(number);
            var source = new BindingSource { DataSource = objects };
            using (var form = new Form { ClientSize = new Size(400, 300) })
            {
                var grid = new GridControl { Dock = DockStyle.Fill };
                var view = new GridView();
                grid.MainView = view;
                form.Controls.Add(grid);
                grid.DataSource = source;
                form.Show();
                Application.DoEvents();

                var cells = grid.Controls.OfType<DataGridView>().Single();
                var cell = cells.GetCellDisplayRectangle(0, 2, false);
                var click = new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0);
                foreach (var handler in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(DataGridView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cells, new object[] { click });

                Assert.Equal(2, view.FocusedRowHandle);
                Assert.Equal("VAN-3", ((DataRowView)source.Current)["Number"]);
                source.Position = 1;
                Assert.Equal(1, view.FocusedRowHandle);
            }
        }
    }
}
