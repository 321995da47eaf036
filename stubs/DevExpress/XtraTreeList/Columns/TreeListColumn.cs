// Stands in for DevExpress.XtraTreeList.Columns (TreeListColumn, TreeListColumnCollection) of the DevExpress WinForms suite.
using System.Collections;
using System.ComponentModel;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A column of a tree list; nodes hold one value for each column.</summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class TreeListColumn : Component
    {
        private string _caption = string.Empty;
        private int _visibleIndex = -1;

        public TreeListColumn()
        {
            Width = 75;
        }

        public TreeList TreeList { get; internal set; }

        public string Name { get; set; }

        public string FieldName { get; set; }

        public string Caption
        {
            get { return string.IsNullOrEmpty(_caption) ? FieldName : _caption; }
            set { _caption = value ?? string.Empty; }
        }

        public int Width { get; set; }

        /// <summary>
        /// MinWidth is only stored: Width is never held to it here, whereas DevExpress keeps a
        /// column no narrower than its MinWidth.
        /// </summary>
        public int MinWidth { get; set; }

        public bool Visible
        {
            get { return _visibleIndex >= 0; }
            set { if (value != Visible) _visibleIndex = value ? int.MaxValue : -1; }
        }

        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = value < 0 ? -1 : value; }
        }

        /// <summary>The column's place in the tree's Columns (the index of its value in the nodes).</summary>
        internal int AbsoluteIndex { get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); } }
    }

    public class TreeListColumnCollection : CollectionBase
    {
        private readonly TreeList _treeList;

        public TreeListColumnCollection(TreeList treeList)
        {
            _treeList = treeList;
        }

        public TreeListColumn this[int index] { get { return (TreeListColumn)List[index]; } }

        public TreeListColumn this[string fieldName]
        {
            get
            {
                foreach (TreeListColumn column in InnerList)
                    if (column.FieldName == fieldName) return column;
                return null;
            }
        }

        public void Add(TreeListColumn column)
        {
            List.Add(column);
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (var column in columns) List.Add(column);
        }

        public int IndexOf(TreeListColumn column)
        {
            return List.IndexOf(column);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((TreeListColumn)value).TreeList = _treeList;
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((TreeListColumn)value).TreeList = null;
        }
    }
}
