using System.Collections;
using System.ComponentModel;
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

        /// <summary>
        /// Combo box columns show the DisplayMember of the item whose ValueMember is the cell's
        /// value: Mono's combo box cell shows the value itself (an id).
        /// </summary>
        public static void ShowComboBoxDisplayMembers(this DataGridView dataGridView)
        {
            dataGridView.CellFormatting += (sender, e) =>
            {
                var column = dataGridView.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
                if (column == null || column.DataSource == null || e.Value == null || string.IsNullOrEmpty(column.ValueMember) || string.IsNullOrEmpty(column.DisplayMember))
                    return;
                foreach (var item in (IList)ListBindingHelper.GetList(column.DataSource))
                {
                    var properties = TypeDescriptor.GetProperties(item);
                    if (Equals(properties[column.ValueMember].GetValue(item), e.Value))
                    {
                        e.Value = properties[column.DisplayMember].GetValue(item);
                        e.FormattingApplied = true;
                        return;
                    }
                }
            };
        }
    }
}
