/*
 * Adds an unbound Boolean column with a check-box editor to a DevExpress grid view, and treats the
 * rows whose box is ticked as the selection. The constructor registers the editor with the grid
 * control and attaches it to the new column. Every other member reads or writes that column's cell
 * by row handle, walking handles from 0 up to DataRowCount.
 */
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace tavl
{
    /// <summary>
    /// Adds a check box column to a grid view; the rows whose box is ticked are the selection.
    /// </summary>
    public class GridCheckMarksSelection
    {
        private const string CheckMarkFieldName = "CheckMarkSelection";

        public GridCheckMarksSelection(GridView view)
        {
            View = view;

            var checkEdit = new RepositoryItemCheckEdit();
            view.GridControl.RepositoryItems.Add(checkEdit);

            // The caption is a single space, so the header shows no text above the check boxes.
            CheckMarkColumn = view.Columns.AddVisible(CheckMarkFieldName, " ");
            CheckMarkColumn.UnboundType = UnboundColumnType.Boolean;
            CheckMarkColumn.ColumnEdit = checkEdit;
            CheckMarkColumn.OptionsColumn.AllowEdit = true;
        }

        public GridView View { get; private set; }

        public GridColumn CheckMarkColumn { get; private set; }

        public void SelectRow(int rowHandle, bool select)
        {
            View.SetRowCellValue(rowHandle, CheckMarkColumn, select);
        }

        public void SelectAll()
        {
            SetAll(true);
        }

        public void ClearSelection()
        {
            SetAll(false);
        }

        /// <summary>
        /// The rows whose box is ticked, in the view's row order.
        /// </summary>
        public IEnumerable<T> GetSelectedRows<T>()
        {
            var rows = new List<T>();
            // Only data row handles 0 to DataRowCount-1 are visited, so group rows, which have
            // negative handles, are never returned.
            for (int i = 0; i < View.DataRowCount; i++)
            {
                if (IsSelected(i))
                    rows.Add((T)View.GetRow(i));
            }
            return rows;
        }

        private bool IsSelected(int rowHandle)
        {
            object value = View.GetRowCellValue(rowHandle, CheckMarkColumn);
            // A cell that was never set gives null or a non-bool value, which counts as unticked.
            return value is bool && (bool)value;
        }

        private void SetAll(bool select)
        {
            // This ticks or clears every data row through SelectRow, one cell write per row.
            for (int i = 0; i < View.DataRowCount; i++)
                SelectRow(i, select);
        }
    }
}
