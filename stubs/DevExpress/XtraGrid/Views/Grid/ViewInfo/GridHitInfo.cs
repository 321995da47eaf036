// Stands in for DevExpress.XtraGrid.Views.Grid.ViewInfo (GridHitInfo, GridHitTest) of the DevExpress WinForms suite.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    internal enum GridHitTest { None, EmptyRow, Column, ColumnPanel, RowIndicator, RowCell, Row, VScrollBar, HScrollBar }

    /// <summary>What is under a point of a grid view: a row, a cell, a column header.</summary>
    public class GridHitInfo
    {
        internal GridHitInfo()
        {
            RowHandle = GridControl.InvalidRowHandle;
        }

        internal GridHitInfo(Point point, GridHitTest hitTest, int rowHandle, GridColumn column)
        {
            HitTest = hitTest;
            RowHandle = rowHandle;
            Column = column;
        }

        internal GridHitTest HitTest { get; private set; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }

        public bool InRow { get { return HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        internal bool InColumnPanel { get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel; } }
        internal bool InGroupRow { get { return InRow && RowHandle < 0 && RowHandle != GridControl.InvalidRowHandle && RowHandle != GridControl.NewItemRowHandle; } }
    }
}
