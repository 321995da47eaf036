// Stands in for DevExpress.XtraTreeList (TreeList, its options and check events) of the DevExpress
// WinForms suite: a tree of nodes holding one value per column, painted by the control itself with
// expand buttons and (three-state) check boxes.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; private set; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    /// <summary>A node's check box is about to change: State is the new state; clear CanCheck to refuse it.</summary>
    public class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState prevState, CheckState state)
            : base(node)
        {
            PrevState = prevState;
            State = state;
            CanCheck = true;
        }

        public CheckState PrevState { get; private set; }
        public CheckState State { get; set; }
        public bool CanCheck { get; set; }
    }
    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeListOptionsBehavior
    {
        public TreeListOptionsBehavior()
        {
            Editable = true;
        }

        /// <summary>A click may also put a check box into the indeterminate state.</summary>
        public bool AllowIndeterminateCheckState { get; set; }

        /// <summary>Checking a node checks its children and updates its parents.</summary>
        public bool AllowRecursiveNodeChecking { get; set; }

        /// <summary>
        /// Editable is never read and this stub has no in-place cell editors, whereas DevExpress
        /// lets a user edit cell values while Editable is true.
        /// </summary>
        public bool Editable { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeListOptionsView
    {
        public TreeListOptionsView()
        {
            ShowIndicator = true;
        }

        public bool ShowCheckBoxes { get; set; }
        /// <summary>
        /// ShowIndicator is stored but never read: OnPaint draws no indicator column, while
        /// DevExpress shows one on the left of the rows when this is true.
        /// </summary>
        public bool ShowIndicator { get; set; }
    }

    /// <summary>Shows nodes as an indented tree with the text of the first visible column.</summary>
    public class TreeList : Control, ISupportInitialize
    {
        private const int Indent = 18;
        private readonly VScrollBar _scroll = new VScrollBar { Dock = DockStyle.Right };
        private int _updateCount;
        private TreeListNode[] _rows = new TreeListNode[0];
        private TreeListNode _focusedNode;

        public TreeList()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            OptionsBehavior = new TreeListOptionsBehavior();
            OptionsView = new TreeListOptionsView();
            BackColor = SystemColors.Window;
            _scroll.Scroll += (s, e) => Invalidate();
            Controls.Add(_scroll);
            Size = new Size(200, 200);
        }

        public TreeListColumnCollection Columns { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListOptionsBehavior OptionsBehavior { get; private set; }
        public TreeListOptionsView OptionsView { get; private set; }

        public event CheckNodeEventHandler BeforeCheckNode;
        public event NodeEventHandler AfterCheckNode;
        /// <summary>
        /// FocusedNode is private here and raises no event, unlike DevExpress, where
        /// TreeList.FocusedNode is public and settable and a change raises FocusedNodeChanged.
        /// </summary>
        private TreeListNode FocusedNode
        {
            get { return _focusedNode; }
            set
            {
                if (_focusedNode == value) return;
                _focusedNode = value;
                EnsureVisible(value);
                Invalidate();
            }
        }

        /// <summary>Adds a node with one value for each column (in Columns order) under a parent (null: at the top).</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var values = nodeData as object[] ?? new[] { nodeData };
            var node = new TreeListNode(values);
            (parentNode == null ? Nodes : parentNode.Nodes).Add(node);
            return node;
        }

        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0) LayoutChanged();
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        public void ExpandAll()
        {
            BeginUpdate();
            foreach (var node in Nodes.Deep()) node.Expanded = true;
            EndUpdate();
        }

        public void CollapseAll()
        {
            BeginUpdate();
            foreach (var node in Nodes.Deep()) node.Expanded = false;
            EndUpdate();
        }

        /// <summary>Works out the rows shown (visible nodes under expanded parents) again and repaints.</summary>
        internal void LayoutChanged()
        {
            if (_updateCount > 0) return;
            _rows = Nodes.Shown().ToArray();
            UpdateScroll();
            Invalidate();
        }

        private int RowHeight { get { return Font.Height + 6; } }

        private int PageRows { get { return Math.Max(1, (ClientSize.Height - HeaderHeight) / RowHeight); } }

        /// <summary>
        /// Column headers are drawn only when more than one column is visible; DevExpress shows the
        /// column header panel whenever OptionsView.ShowColumns is on, as it is by default, even
        /// with a single column.
        /// </summary>
        private int HeaderHeight
        {
            get { return Columns.Cast<TreeListColumn>().Count(c => c.Visible) > 1 ? RowHeight : 0; }
        }

        private void UpdateScroll()
        {
            _scroll.Minimum = 0;
            _scroll.LargeChange = PageRows;
            _scroll.Maximum = Math.Max(0, _rows.Length - 1);
            _scroll.Visible = _rows.Length > PageRows;
            if (_scroll.Value > Math.Max(0, _rows.Length - PageRows)) _scroll.Value = Math.Max(0, _rows.Length - PageRows);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScroll();
        }

        private void EnsureVisible(TreeListNode node)
        {
            int index = Array.IndexOf(_rows, node);
            if (index < 0) return;
            if (index < _scroll.Value) _scroll.Value = index;
            else if (index >= _scroll.Value + PageRows) _scroll.Value = Math.Min(_scroll.Maximum, index - PageRows + 1);
        }

        private TreeListColumn[] ShownColumns
        {
            get
            {
                var visible = Columns.Cast<TreeListColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToArray();
                return visible.Length > 0 ? visible : Columns.Cast<TreeListColumn>().Take(1).ToArray();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var columns = ShownColumns;
            int width = ClientSize.Width - (_scroll.Visible ? _scroll.Width : 0);
            int y = 0;
            if (HeaderHeight > 0)
            {
                int x = 0;
                foreach (var column in columns)
                {
                    var bounds = new Rectangle(x, 0, column == columns.Last() ? width - x : column.Width, HeaderHeight);
                    g.FillRectangle(SystemBrushes.Control, bounds);
                    g.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    TextRenderer.DrawText(g, column.Caption, Font, bounds, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    x += bounds.Width;
                }
                y = HeaderHeight;
            }
            for (int i = _scroll.Value; i < _rows.Length && y < ClientSize.Height; i++, y += RowHeight)
            {
                var node = _rows[i];
                var row = new Rectangle(0, y, width, RowHeight);
                bool focused = node == _focusedNode;
                if (focused) g.FillRectangle(Focused ? SystemBrushes.Highlight : SystemBrushes.Control, row);
                int x = node.Level * Indent + 2;
                if (node.HasChildren)
                {
                    var glyph = new Rectangle(x + 2, y + (RowHeight - 9) / 2, 9, 9);
                    g.FillRectangle(SystemBrushes.Window, glyph);
                    g.DrawRectangle(SystemPens.ControlDark, glyph);
                    g.DrawLine(SystemPens.ControlText, glyph.Left + 2, glyph.Top + 4, glyph.Right - 2, glyph.Top + 4);
                    if (!node.Expanded) g.DrawLine(SystemPens.ControlText, glyph.Left + 4, glyph.Top + 2, glyph.Left + 4, glyph.Bottom - 2);
                }
                x += Indent;
                if (OptionsView.ShowCheckBoxes)
                {
                    var state = node.CheckState == CheckState.Checked ? CheckBoxState.CheckedNormal
                        : node.CheckState == CheckState.Indeterminate ? CheckBoxState.MixedNormal : CheckBoxState.UncheckedNormal;
                    CheckBoxRenderer.DrawCheckBox(g, new Point(x, y + (RowHeight - 13) / 2), state);
                    x += 18;
                }
                var color = focused && Focused ? SystemColors.HighlightText : ForeColor;
                for (int c = 0; c < columns.Length; c++)
                {
                    int right = c + 1 < columns.Length ? columns.Take(c + 1).Sum(col => col.Width) : width;
                    var text = new Rectangle(x, y, Math.Max(0, right - x), RowHeight);
                    TextRenderer.DrawText(g, node.GetDisplayText(columns[c]), Font, text, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                    x = right + 2;
                }
            }
        }

        private TreeListNode NodeAt(int y, out int rowIndex)
        {
            rowIndex = (y - HeaderHeight) / RowHeight + _scroll.Value;
            return y >= HeaderHeight && rowIndex >= 0 && rowIndex < _rows.Length ? _rows[rowIndex] : null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int rowIndex;
            var node = NodeAt(e.Y, out rowIndex);
            if (node == null || e.Button != MouseButtons.Left) return;
            int x = node.Level * Indent + 2;
            if (node.HasChildren && e.X >= x && e.X < x + Indent)
            {
                node.Expanded = !node.Expanded;
                return;
            }
            x += Indent;
            FocusedNode = node;
            if (OptionsView.ShowCheckBoxes && e.X >= x && e.X < x + 16) ToggleCheck(node);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int rowIndex;
            var node = NodeAt(e.Y, out rowIndex);
            if (node != null && node.HasChildren && e.X >= node.Level * Indent + 2 + Indent + (OptionsView.ShowCheckBoxes ? 18 : 0))
                node.Expanded = !node.Expanded;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!_scroll.Visible) return;
            int value = _scroll.Value - Math.Sign(e.Delta) * 3;
            _scroll.Value = Math.Max(0, Math.Min(Math.Max(0, _rows.Length - PageRows), value));
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            int index = Array.IndexOf(_rows, _focusedNode);
            // Only the arrow keys and Space are handled here; DevExpress also moves the focus with
            // Home, End, PageUp and PageDown.
            switch (e.KeyCode)
            {
                case Keys.Down:
                    if (index + 1 < _rows.Length) FocusedNode = _rows[index + 1];
                    break;
                case Keys.Up:
                    if (index > 0) FocusedNode = _rows[index - 1];
                    break;
                case Keys.Right:
                    if (_focusedNode != null) _focusedNode.Expanded = true;
                    break;
                case Keys.Left:
                    if (_focusedNode != null && _focusedNode.Expanded) _focusedNode.Expanded = false;
                    else if (_focusedNode != null && _focusedNode.ParentNode != null) FocusedNode = _focusedNode.ParentNode;
                    break;
                case Keys.Space:
                    if (_focusedNode != null && OptionsView.ShowCheckBoxes) ToggleCheck(_focusedNode);
                    break;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        /// <summary>A click on a node's check box: BeforeCheckNode, the new state, AfterCheckNode.</summary>
        private void ToggleCheck(TreeListNode node)
        {
            var prev = node.CheckState;
            CheckState state;
            if (OptionsBehavior.AllowIndeterminateCheckState)
                state = prev == CheckState.Unchecked ? CheckState.Checked : prev == CheckState.Checked ? CheckState.Indeterminate : CheckState.Unchecked;
            else
                state = prev == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            var before = new CheckNodeEventArgs(node, prev, state);
            var h = BeforeCheckNode;
            if (h != null) h(this, before);
            if (!before.CanCheck) return;
            node.CheckState = before.State;
            if (OptionsBehavior.AllowRecursiveNodeChecking && before.State != CheckState.Indeterminate)
            {
                foreach (var child in node.Nodes.Deep()) child.CheckState = before.State;
                for (var parent = node.ParentNode; parent != null; parent = parent.ParentNode)
                {
                    var states = parent.Nodes.Cast<TreeListNode>().Select(n => n.CheckState).Distinct().ToList();
                    parent.CheckState = states.Count == 1 ? states[0] : CheckState.Indeterminate;
                }
            }
            var after = AfterCheckNode;
            if (after != null) after(this, new NodeEventArgs(node));
        }

        internal void NodeChanged()
        {
            if (_updateCount == 0) Invalidate();
        }
    }
}
