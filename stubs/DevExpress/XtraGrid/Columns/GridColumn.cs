// Stands in for DevExpress.XtraGrid.Columns (GridColumn, its options and collections) of the DevExpress WinForms suite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>One column of a view: which field it shows, how, and where.</summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class GridColumn : Component
    {
        private string _fieldName = string.Empty;
        private string _caption = string.Empty;
        private int _visibleIndex = -1;
        private int _width = 75;
        private int _minWidth = 20;
        private int _maxWidth;
        private int _groupIndex = -1;
        private ColumnSortOrder _sortOrder = ColumnSortOrder.None;
        private RepositoryItem _columnEdit;

        internal long IndexStamp;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
            OptionsFilter = new OptionsColumnFilter();
            OptionsEditForm = new OptionsColumnEditForm();
            DisplayFormat = new FormatInfo();
            GroupFormat = new FormatInfo();
            AppearanceCell = new AppearanceObject();
        }

        /// <summary>The view the column belongs to (null until added).</summary>
        public ColumnView View { get; internal set; }

        public string Name { get; set; }

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value ?? string.Empty; Changed(true); }
        }

        /// <summary>The header text; the field name when not set.</summary>
        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? string.Empty; Changed(false); }
        }

        internal string HeaderText { get { return string.IsNullOrEmpty(_caption) ? _fieldName : _caption; } }

        public string ToolTip { get; set; }

        public object Tag { get; set; }

        /// <summary>A visible column has a place among the view's visible columns.</summary>
        public bool Visible
        {
            get { return _visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                if (View != null && !View.IsInitializing)
                    View.SetColumnVisible(this, value);
                else
                    SetVisibleIndex(value ? (View == null ? int.MaxValue : View.VisibleColumnList.Count) : -1);
            }
        }

        /// <summary>The column's place among the visible columns, -1 when hidden.</summary>
        public int VisibleIndex
        {
            get
            {
                if (_visibleIndex < 0 || View == null || View.IsInitializing) return _visibleIndex;
                return View.VisibleColumns.IndexOf(this);
            }
            set { SetVisibleIndex(value); }
        }

        private void SetVisibleIndex(int value)
        {
            if (value < 0) value = -1;
            if (View != null && !View.IsInitializing)
                View.MoveVisibleColumn(this, value);
            else
            {
                _visibleIndex = value;
                IndexStamp = ++ColumnView.StampCounter;
                if (View != null) View.InvalidateVisibleColumns();
            }
        }

        internal int RawVisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = value; }
        }

        public int Width
        {
            get { return _width; }
            set { _width = Limit(value); Changed(false); }
        }

        /// <summary>The width as the user sized it, without rebuilding the view.</summary>
        internal int RawWidth
        {
            set { _width = Limit(value); }
        }

        private int Limit(int width)
        {
            if (MaxWidth > 0) width = Math.Min(width, MaxWidth);
            return Math.Max(width, _minWidth);
        }

        /// <summary>The largest width the column may take; 0 for no limit.</summary>
        public int MaxWidth
        {
            get { return _maxWidth; }
            set { _maxWidth = value; _width = Limit(_width); Changed(false); }
        }

        public int MinWidth
        {
            get { return _minWidth; }
            set { _minWidth = value; if (_width < value) _width = value; Changed(false); }
        }

        /// <summary>The editor that shows and edits the column's cells (a text box when null).</summary>
        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set { _columnEdit = value; Changed(false); }
        }

        public FormatInfo DisplayFormat { get; private set; }

        public FormatInfo GroupFormat { get; private set; }

        public AppearanceObject AppearanceCell { get; private set; }

        public OptionsColumn OptionsColumn { get; private set; }

        public OptionsColumnFilter OptionsFilter { get; private set; }

        public OptionsColumnEditForm OptionsEditForm { get; private set; }

        public UnboundColumnType UnboundType { get; set; }

        public ColumnSortMode SortMode { get; set; }

        public ShowButtonModeEnum ShowButtonMode { get; set; }

        /// <summary>The level of grouping by this column, -1 when the view is not grouped by it.</summary>
        public int GroupIndex
        {
            get { return _groupIndex; }
            set
            {
                if (View != null && !View.IsInitializing)
                    View.SetGroupIndex(this, value);
                else
                    _groupIndex = value;
            }
        }

        internal int RawGroupIndex
        {
            get { return _groupIndex; }
            set { _groupIndex = value; }
        }

        public ColumnSortOrder SortOrder
        {
            get { return _sortOrder; }
            set
            {
                if (View != null)
                    View.SetColumnSort(this, value);
                else
                    _sortOrder = value;
            }
        }

        internal ColumnSortOrder RawSortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }

        /// <summary>Sizes the column to its header and cell texts.</summary>
        public void BestFit()
        {
            if (View != null) View.BestFitColumn(this);
        }

        private void Changed(bool data)
        {
            if (View != null) View.OnColumnChanged(this, data);
        }

        public override string ToString()
        {
            return HeaderText;
        }
    }

    /// <summary>What the user may do with a column.</summary>
    public class OptionsColumn
    {
        private readonly GridColumn _column;

        internal OptionsColumn(GridColumn column)
        {
            _column = column;
            AllowEdit = true;
            AllowFocus = true;
            AllowMove = true;
            AllowShowHide = true;
            AllowSize = true;
            AllowIncrementalSearch = true;
            ShowCaption = true;
            ShowInCustomizationForm = true;
            ShowInExpressionEditor = true;
            TabStop = true;
        }

        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowShowHide { get; set; }
        public bool AllowSize { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; }
        public bool ShowInCustomizationForm { get; set; }
        public bool ShowInExpressionEditor { get; set; }
        public bool TabStop { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
    }

    /// <summary>Whether a column may be filtered.</summary>
    public class OptionsColumnFilter
    {
        public OptionsColumnFilter()
        {
            AllowFilter = true;
            AllowAutoFilter = true;
        }

        public bool AllowFilter { get; set; }
        public bool AllowAutoFilter { get; set; }
    }

    /// <summary>Whether a column shows in the edit form.</summary>
    public class OptionsColumnEditForm
    {
        public DefaultBoolean Visible { get; set; }
    }

    /// <summary>The columns of a view.</summary>
    public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
    {
        public GridColumnCollection(ColumnView view)
        {
            View = view;
        }

        public ColumnView View { get; private set; }

        public GridColumn this[int index] { get { return (GridColumn)List[index]; } }

        /// <summary>The column with the given field name (or, failing that, name); null if none.</summary>
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); } }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            return this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.Ordinal))
                ?? this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        }

        internal GridColumn ColumnByName(string name)
        {
            return this.FirstOrDefault(c => c.Name == name);
        }

        /// <summary>Adds a column and returns its index in the collection.</summary>
        public int Add(GridColumn column)
        {
            if (column == null) return -1;
            if (List.Contains(column)) return List.IndexOf(column);
            return List.Add(column);
        }

        internal GridColumn AddField(string fieldName)
        {
            var column = View.CreateColumn();
            column.FieldName = fieldName;
            Add(column);
            return column;
        }

        public GridColumn AddVisible(string fieldName)
        {
            var column = AddField(fieldName);
            column.Visible = true;
            return column;
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            var column = AddVisible(fieldName);
            column.Caption = caption;
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            View.BeginUpdate();
            try
            {
                foreach (var column in columns) Add(column);
            }
            finally
            {
                View.EndUpdate();
            }
        }

        public void Insert(int index, GridColumn column)
        {
            List.Insert(index, column);
        }

        public void Remove(GridColumn column)
        {
            if (List.Contains(column)) List.Remove(column);
        }

        public bool Contains(GridColumn column)
        {
            return List.Contains(column);
        }

        public int IndexOf(GridColumn column)
        {
            return List.IndexOf(column);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            var column = (GridColumn)value;
            column.View = View;
            if (column.RawVisibleIndex == int.MaxValue) column.RawVisibleIndex = View.IsInitializing ? int.MaxValue : Count;
            View.OnColumnsChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            var column = (GridColumn)value;
            View.OnColumnRemoved(column);
            column.View = null;
        }

        protected override void OnClear()
        {
            foreach (GridColumn column in InnerList) column.View = null;
        }

        protected override void OnClearComplete()
        {
            View.OnColumnsChanged();
        }

        public new IEnumerator<GridColumn> GetEnumerator()
        {
            return InnerList.Cast<GridColumn>().GetEnumerator();
        }
    }

    /// <summary>The visible columns of a view in their visible order.</summary>
    public class GridColumnReadOnlyCollection : ReadOnlyCollectionBase, IEnumerable<GridColumn>
    {
        internal GridColumnReadOnlyCollection(IEnumerable<GridColumn> columns)
        {
            InnerList.AddRange(columns.ToArray());
        }

        public GridColumn this[int index] { get { return (GridColumn)InnerList[index]; } }

        public int IndexOf(GridColumn column)
        {
            return InnerList.IndexOf(column);
        }

        public bool Contains(GridColumn column)
        {
            return InnerList.Contains(column);
        }

        IEnumerator<GridColumn> IEnumerable<GridColumn>.GetEnumerator()
        {
            return InnerList.Cast<GridColumn>().GetEnumerator();
        }
    }

    /// <summary>A column and the direction the view sorts it in.</summary>
    public class GridColumnSortInfo
    {
        private ColumnSortOrder _sortOrder;

        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            _sortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }

        internal GridColumnSortInfoCollection Owner { get; set; }

        public ColumnSortOrder SortOrder
        {
            get { return _sortOrder; }
            set
            {
                _sortOrder = value;
                if (Column != null) Column.RawSortOrder = value;
                if (Owner != null) Owner.OnChanged();
            }
        }
    }

    /// <summary>The view's sort columns, first sort key first.</summary>
    public class GridColumnSortInfoCollection : CollectionBase, IEnumerable<GridColumnSortInfo>
    {
        private readonly ColumnView _view;

        internal GridColumnSortInfoCollection(ColumnView view)
        {
            _view = view;
        }

        /// <summary>The sort entry of a column; null when the view is not sorted by it.</summary>
        public GridColumnSortInfo this[GridColumn column]
        {
            get { return this.FirstOrDefault(s => s.Column == column); }
        }

        public GridColumnSortInfo Add(GridColumn column, ColumnSortOrder sortOrder)
        {
            var info = new GridColumnSortInfo(column, sortOrder);
            Add(info);
            return info;
        }

        public void Add(GridColumnSortInfo info)
        {
            var old = this[info.Column];
            if (old != null) InnerList.Remove(old);
            List.Add(info);
        }

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (var info in infos)
            {
                var old = this[info.Column];
                if (old != null) InnerList.Remove(old);
                info.Owner = this;
                if (info.Column != null) info.Column.RawSortOrder = info.SortOrder;
                InnerList.Add(info);
            }
            OnChanged();
        }

        internal void Remove(GridColumn column)
        {
            var info = this[column];
            if (info != null) List.Remove(info);
        }

        internal void SetSilently(IEnumerable<GridColumnSortInfo> infos)
        {
            foreach (GridColumnSortInfo info in InnerList)
                if (info.Column != null) info.Column.RawSortOrder = ColumnSortOrder.None;
            InnerList.Clear();
            foreach (var info in infos)
            {
                info.Owner = this;
                if (info.Column != null) info.Column.RawSortOrder = info.SortOrder;
                InnerList.Add(info);
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            var info = (GridColumnSortInfo)value;
            info.Owner = this;
            if (info.Column != null) info.Column.RawSortOrder = info.SortOrder;
            OnChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            var info = (GridColumnSortInfo)value;
            if (info.Column != null) info.Column.RawSortOrder = ColumnSortOrder.None;
            OnChanged();
        }

        protected override void OnClear()
        {
            foreach (GridColumnSortInfo info in InnerList)
                if (info.Column != null) info.Column.RawSortOrder = ColumnSortOrder.None;
        }

        protected override void OnClearComplete()
        {
            OnChanged();
        }

        internal void OnChanged()
        {
            _view.OnSortChanged();
        }

        public new IEnumerator<GridColumnSortInfo> GetEnumerator()
        {
            return InnerList.Cast<GridColumnSortInfo>().GetEnumerator();
        }
    }
}
