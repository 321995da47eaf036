using System;
using System.Collections;
using System.Windows.Forms;

namespace tavl
{
    /// <summary>
    /// Sorts a list view's items by the text of one column; it makes itself the list view's
    /// item sorter, and a click on a column header sorts by that column (again: the other way).
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private readonly ListView _listView;

        public ListViewColumnSorter(ListView listView)
        {
            _listView = listView;
            _listView.ListViewItemSorter = this;
            _listView.ColumnClick += OnColumnClick;
        }

        public int SortColumn { get; set; }

        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
            {
                return 0;
            }
            var result = string.Compare(GetText((ListViewItem)x), GetText((ListViewItem)y), StringComparison.CurrentCultureIgnoreCase);
            return Order == SortOrder.Descending ? -result : result;
        }

        private string GetText(ListViewItem item)
        {
            return SortColumn < item.SubItems.Count ? item.SubItems[SortColumn].Text : string.Empty;
        }

        private void OnColumnClick(object sender, ColumnClickEventArgs e)
        {
            Order = e.Column == SortColumn && Order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            SortColumn = e.Column;
            _listView.Sort();
        }
    }
}
