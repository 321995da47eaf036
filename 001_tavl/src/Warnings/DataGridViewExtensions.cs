using System.Windows.Forms;

namespace tavl.Warnings
{
    internal static class DataGridViewExtensions
    {
        /// <summary>
        /// The header text of the named column; null when the grid has no such column.
        /// </summary>
        public static string GetColumnHeaderText(this DataGridView dataGridView, string columnName)
        {
            var column = dataGridView.Columns[columnName];
            return column != null ? column.HeaderText : null;
        }

        /// <summary>
        /// Sets the header text of the named column; a name the grid lacks is ignored.
        /// </summary>
        public static void SetColumnHeaderText(this DataGridView dataGridView, string columnName, string headerText)
        {
            var column = dataGridView.Columns[columnName];
            if (column != null)
            {
                column.HeaderText = headerText;
            }
        }
    }
}
