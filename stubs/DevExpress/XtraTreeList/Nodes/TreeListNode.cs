// Stands in for DevExpress.XtraTreeList.Nodes (TreeListNode, TreeListNodes) of the DevExpress WinForms suite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list: one value per column, child nodes, check state.</summary>
    public class TreeListNode
    {
        private readonly object[] _values;
        private bool _expanded;
        private bool _visible = true;
        private CheckState _checkState;

        public TreeListNode(object[] values)
        {
            _values = values ?? new object[0];
            Nodes = new TreeListNodes(null, this);
        }

        public TreeListNodes Nodes { get; private set; }

        /// <summary>The collection the node is in.</summary>
        public TreeListNodes Owner { get; internal set; }

        public TreeListNode ParentNode { get { return Owner == null ? null : Owner.ParentNode; } }

        public TreeList TreeList { get { return Owner == null ? null : Owner.TreeList; } }

        public object Tag { get; set; }

        /// <summary>The top node of the node's branch.</summary>
        public TreeListNode RootNode
        {
            get
            {
                var node = this;
                while (node.ParentNode != null) node = node.ParentNode;
                return node;
            }
        }

        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }

        public bool HasChildren { get { return Nodes.Count > 0; } }

        /// <summary>
        /// Id here is the node's place among its siblings, so nodes under different parents can
        /// share an Id, a node's Id shifts when an earlier sibling is removed, and a node in no
        /// collection gives -1; in DevExpress Id is an identifier unique to the node within the
        /// whole tree list.
        /// </summary>
        public int Id { get { return Owner == null ? -1 : Owner.IndexOf(this); } }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value) return;
                _expanded = value;
                Layout();
            }
        }

        /// <summary>A hidden node (and its children) is not shown.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value) return;
                _visible = value;
                Layout();
            }
        }

        public CheckState CheckState
        {
            get { return _checkState; }
            set
            {
                if (_checkState == value) return;
                _checkState = value;
                var list = TreeList;
                if (list != null) list.NodeChanged();
            }
        }

        public bool Checked
        {
            get { return _checkState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        /// <summary>The node's value for a column (by the column's place in the tree's Columns).</summary>
        public object GetValue(TreeListColumn column)
        {
            int index = column == null ? -1 : column.AbsoluteIndex;
            return index >= 0 && index < _values.Length ? _values[index] : null;
        }

        public object GetValue(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < _values.Length ? _values[columnIndex] : null;
        }

        public void SetValue(TreeListColumn column, object value)
        {
            int index = column == null ? -1 : column.AbsoluteIndex;
            if (index >= 0 && index < _values.Length) _values[index] = value;
            var list = TreeList;
            if (list != null) list.NodeChanged();
        }

        public string GetDisplayText(TreeListColumn column)
        {
            var value = GetValue(column);
            // The text is only Convert.ToString in the current culture; the column's display
            // format and editor, which DevExpress applies, play no part here.
            return value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public void ExpandAll()
        {
            Expanded = true;
            foreach (TreeListNode node in Nodes) node.ExpandAll();
        }

        private void Layout()
        {
            var list = TreeList;
            if (list != null) list.LayoutChanged();
        }
    }

    /// <summary>The child nodes of a node (or the top nodes of a tree list).</summary>
    public class TreeListNodes : IEnumerable
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();
        private readonly TreeList _treeList;

        internal TreeListNodes(TreeList treeList, TreeListNode parentNode)
        {
            _treeList = treeList;
            ParentNode = parentNode;
        }

        public TreeListNode ParentNode { get; private set; }

        public TreeList TreeList { get { return _treeList ?? (ParentNode == null ? null : ParentNode.TreeList); } }

        public int Count { get { return _nodes.Count; } }

        public TreeListNode this[int index] { get { return _nodes[index]; } }

        internal void Add(TreeListNode node)
        {
            node.Owner = this;
            _nodes.Add(node);
            Changed();
        }

        public void Remove(TreeListNode node)
        {
            if (!_nodes.Remove(node)) return;
            node.Owner = null;
            Changed();
        }

        public void Clear()
        {
            foreach (var node in _nodes) node.Owner = null;
            _nodes.Clear();
            Changed();
        }

        public int IndexOf(TreeListNode node)
        {
            return _nodes.IndexOf(node);
        }

        /// <summary>All nodes below, depth first.</summary>
        internal IEnumerable<TreeListNode> Deep()
        {
            foreach (var node in _nodes)
            {
                yield return node;
                foreach (var child in node.Nodes.Deep()) yield return child;
            }
        }

        /// <summary>The nodes shown: visible nodes whose parents are expanded.</summary>
        internal IEnumerable<TreeListNode> Shown()
        {
            foreach (var node in _nodes.Where(n => n.Visible))
            {
                yield return node;
                if (node.Expanded)
                    foreach (var child in node.Nodes.Shown()) yield return child;
            }
        }

        private void Changed()
        {
            var list = TreeList;
            if (list != null) list.LayoutChanged();
        }

        public IEnumerator GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }
    }
}
