// Stands in for DevExpress.XtraGrid (GridControl, GridLevelNode, the view and repository collections,
// the embedded navigator) of the DevExpress WinForms suite. The grid shows its MainView through a
// DataGridView that the view fills.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>Shows the records of a data source through its main view.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;
        internal const int NewItemRowHandle = int.MinValue + 1;

        private readonly GridDataGridView _grid;
        private readonly GridControlNavigator _navigator;
        private BaseView _mainView;
        private object _dataSource;
        private string _dataMember = string.Empty;
        private bool _useEmbeddedNavigator;
        private int _initCount;
        private int _updateCount;

        public GridControl()
        {
            ViewCollection = new ViewRepositoryCollection(this);
            RepositoryItems = new GridRepositoryItemCollection();
            LevelTree = new GridLevelTree();
            LookAndFeel = new UserLookAndFeel(this);
            _grid = new GridDataGridView { Dock = DockStyle.Fill };
            _navigator = new GridControlNavigator(this) { Dock = DockStyle.Bottom, Visible = false };
            Controls.Add(_grid);
            Controls.Add(_navigator);
            Size = new Size(400, 200);
        }

        internal GridDataGridView InnerGrid { get { return _grid; } }

        /// <summary>The view shown; set from the designer together with ViewCollection.</summary>
        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                if (_mainView == value) return;
                var old = _mainView;
                _mainView = value;
                if (old != null) old.OnDetached();
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    if (value.GridControl != this) value.GridControl = this;
                    value.OnAttached();
                    value.OnDataSourceChanged();
                }
                _navigator.UpdateState();
            }
        }

        public BaseView DefaultView { get { return _mainView; } }

        /// <summary>
        /// This stub ignores any value set to FocusedView and always reports the main view, while
        /// in DevExpress the property gives and moves the focus to the view that has it, which can
        /// be a detail view.
        /// </summary>
        public BaseView FocusedView
        {
            get { return _mainView; }
            set { }
        }

        /// <summary>A DataTable, DataView, DataSet (with DataMember), BindingSource or list.</summary>
        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_dataSource == value) return;
                _dataSource = value;
                OnDataSourceChanged();
            }
        }

        public string DataMember
        {
            get { return _dataMember; }
            set
            {
                value = value ?? string.Empty;
                if (_dataMember == value) return;
                _dataMember = value;
                OnDataSourceChanged();
            }
        }

        private void OnDataSourceChanged()
        {
            if (_initCount > 0) return;
            foreach (var view in ViewCollection.ToList())
                if (view == _mainView) view.OnDataSourceChanged();
            _navigator.UpdateState();
        }

        /// <summary>Reads the data source again.</summary>
        public void RefreshDataSource()
        {
            if (_mainView != null) _mainView.RefreshData();
        }

        public ViewRepositoryCollection ViewCollection { get; private set; }

        public GridRepositoryItemCollection RepositoryItems { get; private set; }

        /// <summary>
        /// The level tree and ShowOnlyPredefinedDetails are only stored in this stub, which never
        /// builds detail views; DevExpress shows detail views for the data source's relations, and
        /// with ShowOnlyPredefinedDetails set it shows only those listed in the level tree.
        /// </summary>
        public GridLevelTree LevelTree { get; private set; }

        public bool ShowOnlyPredefinedDetails { get; set; }

        public UserLookAndFeel LookAndFeel { get; private set; }

        public IDXMenuManager MenuManager { get; set; }

        public ToolTipController ToolTipController { get; set; }

        public GridControlNavigator EmbeddedNavigator { get { return _navigator; } }

        /// <summary>Shows the record navigator under the rows.</summary>
        public bool UseEmbeddedNavigator
        {
            get { return _useEmbeddedNavigator; }
            set
            {
                _useEmbeddedNavigator = value;
                _navigator.Visible = value;
            }
        }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (_initCount > 0 && --_initCount == 0) OnDataSourceChanged();
        }

        public void BeginUpdate()
        {
            _updateCount++;
            if (_mainView != null) _mainView.BeginUpdate();
        }

        public void EndUpdate()
        {
            if (_updateCount == 0) return;
            _updateCount--;
            if (_mainView != null) _mainView.EndUpdate();
        }

        internal void OnViewAdded(BaseView view)
        {
            if (!ViewCollection.Contains(view)) ViewCollection.Add(view);
        }

        internal void OnViewRemoved(BaseView view)
        {
            ViewCollection.Remove(view);
            if (_mainView == view) MainView = null;
        }

        internal bool FocusView(BaseView view)
        {
            return view == _mainView && _grid.Focus();
        }

        internal void OnRowsChanged()
        {
            _navigator.UpdateState();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _grid.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var view in ViewCollection.ToList()) view.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>The DataGridView a grid view paints its rows in.</summary>
    [ToolboxItem(false)]
    internal class GridDataGridView : DataGridView
    {
        public GridDataGridView()
        {
            DoubleBuffered = true;
            VirtualMode = true;
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            RowHeadersWidth = 22;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            StandardTab = true;
        }

        /// <summary>Keys the view handles itself (editing, Enter, Escape) before the grid's own.</summary>
        public Func<Keys, bool> ProcessKey;

        private bool _keepSelection;

        /// <summary>
        /// A right-button press on a selected row keeps the selection (Mono's grid selects the
        /// pressed row alone), so a context menu acts on every selected row.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            int row = e.Button == MouseButtons.Right ? HitTest(e.X, e.Y).RowIndex : -1;
            if (row < 0 || !Rows[row].Selected)
            {
                base.OnMouseDown(e);
                return;
            }
            var selected = SelectedRows.Cast<DataGridViewRow>().ToArray();
            _keepSelection = true;
            try
            {
                base.OnMouseDown(e);
                foreach (var selectedRow in selected) selectedRow.Selected = true;
            }
            finally
            {
                _keepSelection = false;
            }
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            if (!_keepSelection) base.OnSelectionChanged(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (ProcessKey != null && ProcessKey(keyData)) return true;
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (ProcessKey != null && ProcessKey(e.KeyData)) return true;
            return base.ProcessDataGridViewKey(e);
        }
    }

    /// <summary>The views of a grid control.</summary>
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        private readonly GridControl _grid;

        internal ViewRepositoryCollection(GridControl grid)
        {
            _grid = grid;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (var view in views)
            {
                if (Contains(view)) continue;
                Add(view);
            }
        }

        protected override void InsertItem(int index, BaseView item)
        {
            base.InsertItem(index, item);
            if (item.GridControl != _grid) item.GridControl = _grid;
        }
    }

    /// <summary>The repository items (in-place editors) that the grid's columns use.</summary>
    public class GridRepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (var item in items)
                if (!Contains(item)) Add(item);
        }

        /// <summary>Adds a new item for an editor named as its EditorTypeName (e.g. "TextEdit", "CheckEdit").</summary>
        public RepositoryItem Add(string editorName)
        {
            var type = typeof(RepositoryItem).Assembly.GetTypes()
                .Where(t => typeof(RepositoryItem).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .FirstOrDefault(t => ((RepositoryItem)Activator.CreateInstance(t)).EditorTypeName == editorName);
            if (type == null) throw new ArgumentException("No editor named " + editorName, "editorName");
            var item = (RepositoryItem)Activator.CreateInstance(type);
            Add(item);
            return item;
        }
    }

    /// <summary>A level of master-detail data (a relation of the data source).</summary>
    public class GridLevelNode
    {
        public GridLevelNode()
        {
            Nodes = new GridLevelNodeCollection();
        }

        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; private set; }
    }

    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (var node in nodes) Add(node);
        }
    }

    public class GridLevelTree : GridLevelNode
    {
    }

    /// <summary>Record navigation buttons under a grid's rows: first, previous, next, last, append, remove.</summary>
    [ToolboxItem(false)]
    public class GridControlNavigator : Control
    {
        private readonly GridControl _grid;
        private readonly Label _text;
        private readonly ToolTip _toolTip = new ToolTip();

        internal GridControlNavigator(GridControl grid)
        {
            _grid = grid;
            Height = 22;
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Margin = Padding.Empty };
            // The stub's navigator has only first, previous, next, last, append and remove
            // buttons; the DevExpress navigator also offers page, edit, end-edit and cancel-edit
            // buttons.
            panel.Controls.Add(Button("|<", v => v.MoveFirst()));
            panel.Controls.Add(Button("<", v => v.MovePrev()));
            _text = new Label { AutoSize = true, Margin = new Padding(4, 4, 4, 0) };
            panel.Controls.Add(_text);
            panel.Controls.Add(Button(">", v => v.MoveNext()));
            panel.Controls.Add(Button(">|", v => v.MoveLast()));
            panel.Controls.Add(Button("+", v => v.AddNewRow()));
            panel.Controls.Add(Button("-", v => v.DeleteRow(v.FocusedRowHandle)));
            Controls.Add(panel);
            TextLocation = NavigatorButtonsTextLocation.Center;
        }

        private Button Button(string text, Action<ColumnView> action)
        {
            var button = new Button { Text = text, Width = 28, Height = 20, Margin = new Padding(1), FlatStyle = FlatStyle.Flat };
            button.Click += (s, e) =>
            {
                var view = _grid.MainView as ColumnView;
                if (view != null) action(view);
                UpdateState();
            };
            return button;
        }

        /// <summary>Shows "Record N of M" for the focused row of the main view.</summary>
        internal void UpdateState()
        {
            var view = _grid.MainView as ColumnView;
            int count = view == null ? 0 : view.DataRowCount;
            int current = view == null || !view.IsDataRow(view.FocusedRowHandle) ? 0 : view.FocusedRowHandle + 1;
            _text.Text = string.Format("Record {0} of {1}", current, count);
        }

        /// <summary>
        /// TextLocation is only stored in this stub, and the record text always sits between the
        /// previous and next buttons; in DevExpress this property moves that text.
        /// </summary>
        public NavigatorButtonsTextLocation TextLocation { get; set; }

        public string ToolTip
        {
            get { return _toolTip.GetToolTip(this); }
            set { _toolTip.SetToolTip(this, value); }
        }

        public string ToolTipTitle
        {
            get { return _toolTip.ToolTipTitle; }
            set { _toolTip.ToolTipTitle = value ?? string.Empty; }
        }

        /// <summary>
        /// ToolTipIconType and AllowHtmlTextInToolTip are only stored here and change nothing about
        /// the tooltip, unlike DevExpress, where they set the tooltip's icon and turn HTML
        /// formatting on or off.
        /// </summary>
        public ToolTipIconType ToolTipIconType { get; set; }

        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
    }
}
