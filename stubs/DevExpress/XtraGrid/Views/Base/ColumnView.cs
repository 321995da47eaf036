// Stands in for DevExpress.XtraGrid.Views.Base.ColumnView of the DevExpress WinForms suite:
// the rows of the data source as the view orders, filters and groups them, addressed by row handles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A view of columns over the grid control's data source. Data row handles 0..DataRowCount-1
    /// follow the sorted, filtered order; group rows have negative handles (-1, -2, ...).
    /// </summary>
    public class ColumnView : BaseView
    {
        internal static long StampCounter;

        private readonly GridColumnCollection _columns;
        private readonly GridColumnSortInfoCollection _sortInfo;
        private readonly StyleFormatConditionCollection _formatConditions;
        private List<GridColumn> _visibleColumns;

        private IList _list;
        private PropertyDescriptorCollection _properties;
        private IBindingList _bindingList;
        private readonly List<int> _rows = new List<int>();
        // The list's count when the rows were built: the rows are stale while the list's count differs.
        private int _builtCount;
        internal bool RowsStale { get { return _list != null && _list.Count != _builtCount; } }
        private readonly List<GroupRow> _groups = new List<GroupRow>();
        private readonly List<int> _display = new List<int>();
        private readonly Dictionary<object, Dictionary<GridColumn, object>> _unbound = new Dictionary<object, Dictionary<GridColumn, object>>();
        private int _focusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn _focusedColumn;
        private string _filterString = string.Empty;
        private bool _filterEnabled = true;
        private Criteria.Node _filter;
        private bool _rowsDirty;

        public ColumnView()
        {
            _columns = CreateColumnCollection();
            _sortInfo = new GridColumnSortInfoCollection(this);
            _formatConditions = new StyleFormatConditionCollection(this);
        }

        protected virtual GridColumnCollection CreateColumnCollection()
        {
            return new GridColumnCollection(this);
        }

        protected internal virtual GridColumn CreateColumn()
        {
            return new GridColumn();
        }

        public GridColumnCollection Columns { get { return _columns; } }

        /// <summary>
        /// Grouping a column never adds it here: this collection lists only the plain sort columns,
        /// and a group column's order is kept on the column itself. DevExpress differs: its
        /// SortInfo holds the group columns too, as its first GroupCount entries, so code that
        /// walks SortInfo to find the grouping will not find it in this stub.
        /// </summary>
        public GridColumnSortInfoCollection SortInfo { get { return _sortInfo; } }

        public StyleFormatConditionCollection FormatConditions { get { return _formatConditions; } }

        /// <summary>The columns the view sorts by (group columns first).</summary>
        public GridColumnReadOnlyCollection SortedColumns
        {
            get { return new GridColumnReadOnlyCollection(GroupedColumnList.Concat(_sortInfo.Select(s => s.Column)).Distinct()); }
        }

        internal int GroupCount { get { return GroupedColumnList.Count; } }

        private List<GridColumn> GroupedColumnList
        {
            get { return _columns.Where(c => c.RawGroupIndex >= 0).OrderBy(c => c.RawGroupIndex).ToList(); }
        }

        /// <summary>The visible columns in the order they are shown.</summary>
        public GridColumnReadOnlyCollection VisibleColumns
        {
            get { return new GridColumnReadOnlyCollection(VisibleColumnList); }
        }

        internal List<GridColumn> VisibleColumnList
        {
            get
            {
                if (_visibleColumns == null)
                {
                    _visibleColumns = ComputeVisibleColumns();
                    if (!IsInitializing)
                        for (int i = 0; i < _visibleColumns.Count; i++) _visibleColumns[i].RawVisibleIndex = i;
                }
                return _visibleColumns;
            }
        }

        /// <summary>The visible columns by their VisibleIndex; of equal indexes the one set last comes first.</summary>
        protected virtual List<GridColumn> ComputeVisibleColumns()
        {
            return _columns.Where(c => c.RawVisibleIndex >= 0)
                .OrderBy(c => c.RawVisibleIndex).ThenByDescending(c => c.IndexStamp).ToList();
        }

        /// <summary>Shows a column after the visible ones, or hides it.</summary>
        internal virtual void SetColumnVisible(GridColumn column, bool visible)
        {
            MoveVisibleColumn(column, visible ? VisibleColumnList.Count : -1);
        }

        internal virtual void MoveVisibleColumn(GridColumn column, int index)
        {
            var list = VisibleColumnList.ToList();
            list.Remove(column);
            if (index >= 0) list.Insert(Math.Min(index, list.Count), column);
            else column.RawVisibleIndex = -1;
            for (int i = 0; i < list.Count; i++) list[i].RawVisibleIndex = i;
            column.IndexStamp = ++StampCounter;
            _visibleColumns = null;
            OnColumnLayoutChanged();
        }

        protected void ResetVisibleColumns()
        {
            _visibleColumns = null;
        }

        internal void InvalidateVisibleColumns()
        {
            _visibleColumns = null;
        }

        public GridColumn FocusedColumn
        {
            get { return _focusedColumn; }
            set
            {
                if (_focusedColumn == value) return;
                _focusedColumn = value;
                OnFocusedColumnChanged();
            }
        }

        protected virtual void OnFocusedColumnChanged()
        {
        }

        // ---- options the data part reads (the grid view's option objects implement them) ----

        internal virtual bool AutoPopulateColumns { get { return true; } }
        internal virtual bool AutoFocusNewRow { get { return false; } }

        internal virtual bool CanEdit(GridColumn column)
        {
            return true;
        }

        // ---- filter ----

        /// <summary>The filter in the criteria language, e.g. "[Speed] > 10 And [Name] Like 'A%'".</summary>
        public string ActiveFilterString
        {
            get { return _filterString; }
            set
            {
                var text = value ?? string.Empty;
                _filter = string.IsNullOrWhiteSpace(text) ? null : Criteria.Parse(text);
                _filterString = text;
                RefreshRows();
            }
        }

        public bool ActiveFilterEnabled
        {
            get { return _filterEnabled; }
            set
            {
                _filterEnabled = value;
                RefreshRows();
            }
        }

        public bool IsAnyFilterActive { get { return _filterEnabled && _filter != null; } }

        public event RowFilterEventHandler CustomRowFilter;

        // ---- events ----

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;

        protected internal bool RaiseShowingEditor()
        {
            var e = new CancelEventArgs();
            var h = ShowingEditor;
            if (h != null) h(this, e);
            return !e.Cancel;
        }

        protected internal void RaiseShownEditor()
        {
            var h = ShownEditor;
            if (h != null) h(this, EventArgs.Empty);
        }

        protected internal void RaiseHiddenEditor()
        {
            var h = HiddenEditor;
            if (h != null) h(this, EventArgs.Empty);
        }

        protected internal BaseContainerValidateEditorEventArgs RaiseValidatingEditor(object value)
        {
            var e = new BaseContainerValidateEditorEventArgs(value);
            var h = ValidatingEditor;
            if (h != null) h(this, e);
            return e;
        }

        /// <summary>Tells the user an edited value was refused, as the InvalidValueException handlers decide.</summary>
        protected internal ExceptionMode RaiseInvalidValueException(string errorText, object value)
        {
            var e = new InvalidValueExceptionEventArgs(errorText, null, value);
            e.WindowCaption = "Error";
            var h = InvalidValueException;
            if (h != null) h(this, e);
            if (e.ExceptionMode == ExceptionMode.DisplayError)
                MessageBox.Show(GridControl, e.ErrorText, e.WindowCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (e.ExceptionMode == ExceptionMode.ThrowException)
                throw new InvalidOperationException(e.ErrorText);
            return e.ExceptionMode;
        }

        private bool _focusedRowModified;

        /// <summary>The focused row was edited (an editor posted a value, or it is a new row).</summary>
        internal void MarkFocusedRowModified()
        {
            _focusedRowModified = true;
        }

        /// <summary>Runs ValidateRow for an edited row being left; false (after InvalidRowException) keeps the user on it.</summary>
        protected internal bool ValidateRowBeforeLeave(int rowHandle)
        {
            if (!IsDataRow(rowHandle) || !_focusedRowModified) return true;
            var h = ValidateRow;
            if (h == null) return true;
            var row = GetRow(rowHandle);
            var e = new ValidateRowEventArgs(rowHandle, row);
            h(this, e);
            if (e.Valid)
            {
                _focusedRowModified = false;
                return true;
            }
            var error = new InvalidRowExceptionEventArgs(rowHandle, row, e.ErrorText ?? "Invalid row", null);
            error.WindowCaption = "Error";
            var eh = InvalidRowException;
            if (eh != null) eh(this, error);
            switch (error.ExceptionMode)
            {
                case ExceptionMode.DisplayError:
                    if (MessageBox.Show(GridControl, error.ErrorText + Environment.NewLine + "Do you want to correct the value?",
                        error.WindowCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                    {
                        CancelRowEdit(rowHandle);
                        _focusedRowModified = false;
                        return true;
                    }
                    return false;
                case ExceptionMode.Ignore:
                    CancelRowEdit(rowHandle);
                    _focusedRowModified = false;
                    return true;
                case ExceptionMode.ThrowException:
                    throw new InvalidOperationException(error.ErrorText);
                default:
                    return false;
            }
        }

        private void CancelRowEdit(int rowHandle)
        {
            var editable = GetRow(rowHandle) as IEditableObject;
            if (editable != null) editable.CancelEdit();
        }

        // ---- data source ----

        private bool _bindPending;

        internal override void OnDataSourceChanged()
        {
            if (IsInitializing)
            {
                _bindPending = true;
                return;
            }
            Bind();
            // the columns again too: a column's editor follows its field's type (a check box for booleans)
            LayoutChanged();
            RaiseDataSourceChanged();
        }

        private void Bind()
        {
            if (_bindingList != null) _bindingList.ListChanged -= OnListChanged;
            _list = null;
            _bindingList = null;
            _properties = null;
            _unbound.Clear();
            var grid = GridControl;
            object source = grid == null ? null : grid.DataSource;
            if (source != null)
            {
                _list = ResolveList(source, grid.DataMember);
                _properties = ItemProperties(_list);
                _bindingList = _list as IBindingList;
                if (_bindingList != null) _bindingList.ListChanged += OnListChanged;
                if (_columns.Count == 0 && AutoPopulateColumns) PopulateColumns();
            }
            int previous = _focusedRowHandle;
            _focusedRowHandle = GridControl.InvalidRowHandle;
            _focusedRowModified = false;
            BuildRows();
            OnRowsRebuilt();
            int focus = _rows.Count > 0 ? GetVisibleRowHandle(0) : GridControl.InvalidRowHandle;
            _focusedRowHandle = focus;
            OnFocusedRowHandleSet();
            if (focus != GridControl.InvalidRowHandle || previous != GridControl.InvalidRowHandle)
                RaiseFocusedRowChanged(previous, focus);
        }

        /// <summary>The list of records of a data source: a table's default view, a data set's table (by member), a list.</summary>
        private static IList ResolveList(object source, string member)
        {
            var dataSet = source as DataSet;
            if (dataSet != null && !string.IsNullOrEmpty(member))
            {
                var table = dataSet.Tables[member];
                return table == null ? null : table.DefaultView;
            }
            var dataTable = source as DataTable;
            if (dataTable != null) return dataTable.DefaultView;
            if (source is IList) return (IList)source;
            var listSource = source as IListSource;
            if (listSource != null) return ResolveList(listSource.GetList(), member);
            if (!string.IsNullOrEmpty(member))
            {
                var property = TypeDescriptor.GetProperties(source).Find(member, true);
                if (property != null) return ResolveList(property.GetValue(source), null);
            }
            var enumerable = source as IEnumerable;
            return enumerable == null ? new[] { source } : enumerable.Cast<object>().ToList();
        }

        /// <summary>The fields of the list's records.</summary>
        private static PropertyDescriptorCollection ItemProperties(IList list)
        {
            if (list == null) return PropertyDescriptorCollection.Empty;
            var typed = list as ITypedList;
            if (typed != null) return typed.GetItemProperties(null);
            var itemType = list.GetType().GetInterfaces()
                .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>))
                .Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
            if (itemType != null && itemType != typeof(object)) return TypeDescriptor.GetProperties(itemType);
            return list.Count > 0 && list[0] != null ? TypeDescriptor.GetProperties(list[0]) : PropertyDescriptorCollection.Empty;
        }

        /// <summary>Makes one visible column for each field of the data source.</summary>
        internal void PopulateColumns()
        {
            if (_properties == null) return;
            BeginUpdate();
            try
            {
                _columns.Clear();
                foreach (PropertyDescriptor property in _properties)
                {
                    if (typeof(IList).IsAssignableFrom(property.PropertyType) && property.PropertyType != typeof(byte[])) continue;
                    var column = CreateColumn();
                    column.FieldName = property.Name;
                    column.Caption = property.DisplayName;
                    column.Name = "col" + property.Name;
                    _columns.Add(column);
                    column.Visible = true;
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (IsLockUpdate)
            {
                // the fields are read again also meanwhile (a binding source given a list of another type)
                if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorChanged
                    || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
                    _properties = ItemProperties(_list);
                // BeginUpdate stops painting only: the rows follow the list meanwhile (a filter set on its binding source)
                RefreshRows(!IsInitializing);
                return;
            }
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemChanged:
                    OnRowsChanged();
                    break;
                case ListChangedType.PropertyDescriptorAdded:
                case ListChangedType.PropertyDescriptorChanged:
                case ListChangedType.PropertyDescriptorDeleted:
                    _properties = ItemProperties(_list);
                    RefreshRows();
                    break;
                default:
                    RefreshRows();
                    // a record added to the data source takes the focus where the view asks for it
                    if (e.ListChangedType == ListChangedType.ItemAdded && AutoFocusNewRow && _rows.Contains(e.NewIndex))
                        FocusedRowHandle = _rows.IndexOf(e.NewIndex);
                    break;
            }
        }

        public override void RefreshData()
        {
            // BeginUpdate stops painting only: a refresh asked for meanwhile reads the list at once
            RefreshRows(!IsInitializing);
        }

        public override void EndUpdate()
        {
            base.EndUpdate();
            if (!IsLockUpdate && _rowsDirty) RefreshRows();
        }

        public override void EndDataUpdate()
        {
            _rowsDirty = false;
            base.EndDataUpdate();
        }

        protected override void OnEndInit()
        {
            _visibleColumns = null;
            if (_bindPending)
            {
                _bindPending = false;
                Bind();
            }
            foreach (var column in _columns.Where(c => c.RawSortOrder != ColumnSortOrder.None && _sortInfo[c] == null).ToList())
                _sortInfo.SetSilently(_sortInfo.Concat(new[] { new GridColumnSortInfo(column, column.RawSortOrder) }).ToList());
            RefreshRows();
            base.OnEndInit();
        }

        /// <summary>Builds the rows again and keeps the focus on the same record where it is still shown.</summary>
        protected void RefreshRows(bool now = false)
        {
            if (IsLockUpdate && !now)
            {
                _rowsDirty = true;
                return;
            }
            _rowsDirty = false;
            int previous = _focusedRowHandle;
            // The focused row is read from the list only where the list still has it (a cleared
            // list has none of the rows built before).
            object focusedRow = IsDataRow(previous) && _rows[previous] < _list.Count ? GetRow(previous) : null;
            BuildRows();
            int focus = GridControl.InvalidRowHandle;
            if (focusedRow != null)
            {
                int index = IndexInList(focusedRow);
                if (index >= 0) focus = _rows.IndexOf(index);
            }
            if (focus == GridControl.InvalidRowHandle && _rows.Count > 0)
            {
                if (IsDataRow(previous)) focus = Math.Min(previous, _rows.Count - 1);
                else if (previous < 0 && previous != GridControl.InvalidRowHandle && -previous <= _groups.Count) focus = previous;
                else focus = GetVisibleRowHandle(0);
            }
            _focusedRowHandle = focus;
            OnRowsRebuilt();
            OnFocusedRowHandleSet();
            if (focus != previous) RaiseFocusedRowChanged(previous, focus);
        }

        private int IndexInList(object row)
        {
            if (_list == null) return -1;
            var dataRowView = row as DataRowView;
            if (dataRowView != null)
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    var other = _list[i] as DataRowView;
                    if (other != null && other.Row == dataRowView.Row) return i;
                }
                return -1;
            }
            return _list.IndexOf(row);
        }

        private void BuildRows()
        {
            _rows.Clear();
            _groups.Clear();
            _display.Clear();
            _builtCount = _list == null ? 0 : _list.Count;
            if (_list == null) return;
            var customFilter = CustomRowFilter;
            for (int i = 0; i < _list.Count; i++)
            {
                bool visible = !_filterEnabled || _filter == null || Criteria.IsTrue(_filter.Evaluate(field => GetListSourceRowCellValue(i, field)));
                if (customFilter != null)
                {
                    var e = new RowFilterEventArgs(i) { Visible = visible };
                    customFilter(this, e);
                    if (e.Handled) visible = e.Visible;
                }
                if (visible) _rows.Add(i);
            }
            var grouped = GroupedColumnList;
            var keys = grouped.Select(c => new KeyValuePair<GridColumn, ColumnSortOrder>(c, c.RawSortOrder == ColumnSortOrder.Descending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending))
                .Concat(_sortInfo.Where(s => s.Column != null && s.SortOrder != ColumnSortOrder.None && !grouped.Contains(s.Column))
                    .Select(s => new KeyValuePair<GridColumn, ColumnSortOrder>(s.Column, s.SortOrder)))
                .ToList();
            if (keys.Count > 0)
            {
                var values = keys.Select(k => _rows.ToDictionary(r => r, r => SortValue(r, k.Key))).ToList();
                var order = _rows.Select((r, n) => new { Row = r, N = n }).ToList();
                order.Sort((a, b) =>
                {
                    for (int k = 0; k < keys.Count; k++)
                    {
                        int c = Criteria.Compare(values[k][a.Row], values[k][b.Row]);
                        if (c != 0) return keys[k].Value == ColumnSortOrder.Descending ? -c : c;
                    }
                    return a.N.CompareTo(b.N);
                });
                _rows.Clear();
                _rows.AddRange(order.Select(o => o.Row));
            }
            if (grouped.Count == 0)
            {
                for (int h = 0; h < _rows.Count; h++) _display.Add(h);
                return;
            }
            BuildGroups(grouped, 0, 0, _rows.Count, null);
        }

        private void BuildGroups(List<GridColumn> grouped, int level, int start, int end, GroupRow parent)
        {
            var column = grouped[level];
            int h = start;
            while (h < end)
            {
                object value = GetListSourceRowCellValue(_rows[h], column);
                int next = h + 1;
                while (next < end && Criteria.Compare(GetListSourceRowCellValue(_rows[next], column), value) == 0) next++;
                var group = new GroupRow { Level = level, Column = column, Value = value, FirstDataHandle = h, DataRowCount = next - h, Parent = parent };
                _groups.Add(group);
                group.Handle = -_groups.Count;
                if (level + 1 < grouped.Count) BuildGroups(grouped, level + 1, h, next, group);
                h = next;
            }
            if (level == 0) RebuildDisplay();
        }

        private void RebuildDisplay()
        {
            _display.Clear();
            int levels = GroupedColumnList.Count;
            foreach (var group in _groups.Where(g => g.Level == 0)) AddDisplay(group, levels);
        }

        private void AddDisplay(GroupRow group, int levels)
        {
            _display.Add(group.Handle);
            if (!group.Expanded) return;
            if (group.Level + 1 < levels)
            {
                foreach (var child in _groups.Where(g => g.Parent == group)) AddDisplay(child, levels);
            }
            else
            {
                for (int h = group.FirstDataHandle; h < group.FirstDataHandle + group.DataRowCount; h++) _display.Add(h);
            }
        }

        private object SortValue(int listIndex, GridColumn column)
        {
            object value = GetListSourceRowCellValue(listIndex, column);
            if (column.SortMode == ColumnSortMode.DisplayText)
                return GetDisplayText(GridControl.InvalidRowHandle, listIndex, column, value);
            return value;
        }

        /// <summary>Called after the rows were built again (the grid view shows them).</summary>
        protected internal virtual void OnRowsRebuilt()
        {
        }

        /// <summary>Called when values of shown rows changed but not which rows are shown.</summary>
        protected internal virtual void OnRowsChanged()
        {
        }

        /// <summary>Called when the focused row handle was set (the grid view moves its current cell).</summary>
        protected internal virtual void OnFocusedRowHandleSet()
        {
        }

        // ---- sorting and grouping ----

        internal void OnSortChanged()
        {
            RefreshRows();
        }

        internal void SetColumnSort(GridColumn column, ColumnSortOrder order)
        {
            if (order == ColumnSortOrder.None)
            {
                column.RawSortOrder = order;
                _sortInfo.Remove(column);
                if (column.RawGroupIndex >= 0) RefreshRows();
                return;
            }
            if (column.RawGroupIndex >= 0)
            {
                column.RawSortOrder = order;
                RefreshRows();
                return;
            }
            var info = _sortInfo[column];
            if (info != null) info.SortOrder = order;
            else _sortInfo.Add(column, order);
        }

        /// <summary>
        /// Unlike DevExpress, grouping a column here leaves SortInfo untouched. DevExpress inserts
        /// the grouped column among the first GroupCount entries of SortInfo. This stub orders the
        /// group only through the column's own sort order, and BuildRows puts the group columns
        /// ahead of the SortInfo keys.
        /// </summary>
        internal void SetGroupIndex(GridColumn column, int index)
        {
            var grouped = GroupedColumnList;
            grouped.Remove(column);
            if (index >= 0) grouped.Insert(Math.Min(index, grouped.Count), column);
            else column.RawGroupIndex = -1;
            for (int i = 0; i < grouped.Count; i++) grouped[i].RawGroupIndex = i;
            _visibleColumns = null;
            RefreshRows();
            OnColumnLayoutChanged();
        }

        internal void ClearGrouping()
        {
            foreach (var column in _columns.Where(c => c.RawGroupIndex >= 0)) column.RawGroupIndex = -1;
            RefreshRows();
            OnColumnLayoutChanged();
        }

        // ---- rows ----

        /// <summary>The number of rows shown (group rows and the data rows of expanded groups).</summary>
        public int RowCount { get { return _display.Count; } }

        /// <summary>The number of data rows that pass the filter.</summary>
        public int DataRowCount { get { return _rows.Count; } }

        internal bool IsDataRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < _rows.Count;
        }

        internal bool IsGroupRow(int rowHandle)
        {
            return rowHandle < 0 && -rowHandle <= _groups.Count && rowHandle != GridControl.InvalidRowHandle;
        }

        internal bool IsValidRowHandle(int rowHandle)
        {
            return IsDataRow(rowHandle) || IsGroupRow(rowHandle);
        }

        internal GroupRow GetGroup(int rowHandle)
        {
            return IsGroupRow(rowHandle) ? _groups[-rowHandle - 1] : null;
        }

        /// <summary>The handle of the row shown at a position (0 = top row).</summary>
        internal int GetVisibleRowHandle(int visibleIndex)
        {
            return visibleIndex >= 0 && visibleIndex < _display.Count ? _display[visibleIndex] : GridControl.InvalidRowHandle;
        }

        /// <summary>The position at which a row is shown, -1 when it is not shown.</summary>
        internal int GetVisibleIndex(int rowHandle)
        {
            return _display.IndexOf(rowHandle);
        }

        public int FocusedRowHandle
        {
            get { return _focusedRowHandle; }
            set
            {
                if (value == _focusedRowHandle) return;
                // the handle of no row (read from an empty list, given back after its load) leaves a row of the list focused
                if (value == GridControl.InvalidRowHandle && _rows.Count > 0) return;
                if (!IsValidRowHandle(value) && value != GridControl.NewItemRowHandle) value = GridControl.InvalidRowHandle;
                if (value == _focusedRowHandle) return;
                if (!ValidateRowBeforeLeave(_focusedRowHandle)) return;
                EndRowEdit(_focusedRowHandle);
                int previous = _focusedRowHandle;
                _focusedRowHandle = value;
                ExpandToShow(value);
                OnFocusedRowHandleSet();
                RaiseFocusedRowChanged(previous, value);
            }
        }

        private void ExpandToShow(int rowHandle)
        {
            if (_groups.Count == 0 || _display.Contains(rowHandle)) return;
            foreach (var group in _groups)
            {
                bool contains = IsDataRow(rowHandle)
                    ? rowHandle >= group.FirstDataHandle && rowHandle < group.FirstDataHandle + group.DataRowCount
                    : IsAncestor(group, GetGroup(rowHandle));
                if (contains) group.Expanded = true;
            }
            RebuildDisplay();
            OnRowsRebuilt();
        }

        private static bool IsAncestor(GroupRow group, GroupRow child)
        {
            for (var g = child == null ? null : child.Parent; g != null; g = g.Parent) if (g == group) return true;
            return false;
        }

        /// <summary>Opens or closes a group row.</summary>
        internal void SetRowExpanded(int rowHandle, bool expanded)
        {
            var group = GetGroup(rowHandle);
            if (group == null || group.Expanded == expanded) return;
            group.Expanded = expanded;
            RebuildDisplay();
            OnRowsRebuilt();
        }

        internal bool GetRowExpanded(int rowHandle)
        {
            var group = GetGroup(rowHandle);
            return group != null && group.Expanded;
        }

        /// <summary>Commits pending edits of a data row (IEditableObject.EndEdit).</summary>
        internal void EndRowEdit(int rowHandle)
        {
            if (!IsDataRow(rowHandle)) return;
            var editable = GetRow(rowHandle) as IEditableObject;
            if (editable == null) return;
            var cancelAddNew = _list as ICancelAddNew;
            if (cancelAddNew != null) cancelAddNew.EndNew(_rows[rowHandle]);
            editable.EndEdit();
        }

        protected void RaiseFocusedRowChanged(int previous, int current)
        {
            var manager = BoundCurrencyManager();
            int index = GetDataSourceRowIndex(current);
            if (manager != null && index >= 0 && index < manager.Count && manager.Position != index) manager.Position = index;
            var h = FocusedRowChanged;
            if (h != null) h(this, new FocusedRowChangedEventArgs(previous, current));
        }

        private CurrencyManager _currencyManager;

        /// <summary>The currency manager of the grid's data source in its form: its position follows the focused row, and a
        /// position set on it focuses that row, so bound controls and BindingSource.Current show the focused record.</summary>
        private CurrencyManager BoundCurrencyManager()
        {
            var grid = GridControl;
            var manager = grid == null || grid.DataSource == null || grid.BindingContext == null ? null
                : grid.BindingContext[grid.DataSource, grid.DataMember] as CurrencyManager;
            if (manager == _currencyManager) return manager;
            if (_currencyManager != null) _currencyManager.PositionChanged -= OnCurrencyPositionChanged;
            _currencyManager = manager;
            if (manager != null) manager.PositionChanged += OnCurrencyPositionChanged;
            return manager;
        }

        private void OnCurrencyPositionChanged(object sender, EventArgs e)
        {
            int handle = IsLockUpdate || _currencyManager.Count != _builtCount ? GridControl.InvalidRowHandle : GetRowHandle(_currencyManager.Position);
            if (handle != GridControl.InvalidRowHandle) FocusedRowHandle = handle;
        }

        public bool IsFirstRow { get { return _display.Count > 0 && _display.IndexOf(_focusedRowHandle) == 0; } }

        public bool IsLastRow { get { return _display.Count > 0 && _display.IndexOf(_focusedRowHandle) == _display.Count - 1; } }

        public void MoveFirst()
        {
            if (_display.Count > 0) FocusedRowHandle = _display[0];
        }

        public void MoveLast()
        {
            if (_display.Count > 0) FocusedRowHandle = _display[_display.Count - 1];
        }

        public void MoveNext()
        {
            MoveBy(1);
        }

        public void MovePrev()
        {
            MoveBy(-1);
        }

        private void MoveBy(int delta)
        {
            if (_display.Count == 0) return;
            int index = _display.IndexOf(_focusedRowHandle);
            index = Math.Max(0, Math.Min(_display.Count - 1, index < 0 ? 0 : index + delta));
            FocusedRowHandle = _display[index];
        }

        /// <summary>The data source row shown as a data row (an object of the list).</summary>
        public object GetRow(int rowHandle)
        {
            return IsDataRow(rowHandle) ? _list[_rows[rowHandle]] : null;
        }

        /// <summary>The DataRow behind a data row when the source is a DataTable/DataView; null otherwise.</summary>
        public DataRow GetDataRow(int rowHandle)
        {
            var view = GetRow(rowHandle) as DataRowView;
            if (view != null) return view.Row;
            return GetRow(rowHandle) as DataRow;
        }

        public object GetFocusedRow()
        {
            return GetRow(_focusedRowHandle);
        }

        public DataRow GetFocusedDataRow()
        {
            return GetDataRow(_focusedRowHandle);
        }

        /// <summary>The index in the data source of a data row; -1 for other handles.</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            return IsDataRow(rowHandle) ? _rows[rowHandle] : -1;
        }

        public int GetFocusedDataSourceRowIndex()
        {
            return GetDataSourceRowIndex(_focusedRowHandle);
        }

        /// <summary>The handle of the data row showing a data source row, InvalidRowHandle when it is filtered out.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            int handle = _rows.IndexOf(dataSourceIndex);
            return handle < 0 ? GridControl.InvalidRowHandle : handle;
        }

        // ---- cell values ----

        private PropertyDescriptor FindProperty(string fieldName)
        {
            if (_properties == null || string.IsNullOrEmpty(fieldName)) return null;
            return _properties.Find(fieldName, true);
        }

        /// <summary>The type of a column's values (its data source field's, or its unbound type's).</summary>
        internal Type GetColumnType(GridColumn column)
        {
            var property = column == null ? null : FindProperty(column.FieldName);
            if (property != null) return property.PropertyType;
            return column == null ? typeof(object) : column.UnboundType.ToType();
        }

        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column)
        {
            return column == null ? null : GetListSourceRowCellValue(listSourceRowIndex, column.FieldName, column);
        }

        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName)
        {
            return GetListSourceRowCellValue(listSourceRowIndex, fieldName, _columns.ColumnByFieldName(fieldName));
        }

        private object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName, GridColumn column)
        {
            if (_list == null || listSourceRowIndex < 0 || listSourceRowIndex >= _list.Count) return null;
            object row = _list[listSourceRowIndex];
            var property = FindProperty(fieldName);
            if (property != null) return property.GetValue(row);
            Dictionary<GridColumn, object> values;
            object value;
            if (column != null && _unbound.TryGetValue(UnboundKey(row), out values) && values.TryGetValue(column, out value)) return value;
            return null;
        }

        private static object UnboundKey(object row)
        {
            var view = row as DataRowView;
            return view != null ? view.Row : row;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var group = GetGroup(rowHandle);
            if (group != null) return column == group.Column ? group.Value : null;
            return IsDataRow(rowHandle) ? GetListSourceRowCellValue(_rows[rowHandle], column) : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var column = _columns.ColumnByFieldName(fieldName);
            if (column != null) return GetRowCellValue(rowHandle, column);
            return IsDataRow(rowHandle) ? GetListSourceRowCellValue(_rows[rowHandle], fieldName, null) : null;
        }

        public object GetFocusedRowCellValue(GridColumn column)
        {
            return GetRowCellValue(_focusedRowHandle, column);
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(_focusedRowHandle, fieldName);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null) return;
            SetRowCellValueCore(rowHandle, column.FieldName, column, value);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            SetRowCellValueCore(rowHandle, fieldName, _columns.ColumnByFieldName(fieldName), value);
        }

        private void SetRowCellValueCore(int rowHandle, string fieldName, GridColumn column, object value)
        {
            if (rowHandle == GridControl.NewItemRowHandle) rowHandle = AddNewRowCore();
            if (!IsDataRow(rowHandle)) return;
            object row = _list[_rows[rowHandle]];
            var property = FindProperty(fieldName);
            if (property != null)
            {
                if (property.IsReadOnly) return;
                property.SetValue(row, ToPropertyType(value, property.PropertyType));
            }
            else if (column != null)
            {
                Dictionary<GridColumn, object> values;
                if (!_unbound.TryGetValue(UnboundKey(row), out values)) _unbound[UnboundKey(row)] = values = new Dictionary<GridColumn, object>();
                values[column] = value;
            }
            else return;
            OnRowsChanged();
            if (column != null)
            {
                var h = CellValueChanged;
                if (h != null) h(this, new CellValueChangedEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column)));
            }
        }

        private static object ToPropertyType(object value, Type type)
        {
            if (value == null) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? (object)DBNull.Value : null;
            if (value is DBNull || type.IsInstanceOfType(value)) return value;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target == typeof(object)) return value;
            try
            {
                if (value is string && string.IsNullOrEmpty((string)value) && target != typeof(string)) return DBNull.Value;
                return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                return value;
            }
        }

        /// <summary>Adds a record to the data source and returns its row handle.</summary>
        public virtual void AddNewRow()
        {
            AddNewRowCore();
        }

        internal int AddNewRowCore()
        {
            var list = _bindingList;
            if (list == null || !list.AllowNew) return GridControl.InvalidRowHandle;
            var added = list.AddNew();
            if (IsLockUpdate) return GridControl.InvalidRowHandle;
            RefreshRows();
            int handle = _rows.IndexOf(IndexInList(added));
            if (handle < 0) return GridControl.InvalidRowHandle;
            int previous = _focusedRowHandle;
            _focusedRowHandle = handle;
            _focusedRowModified = true;
            OnFocusedRowHandleSet();
            RaiseInitNewRow(handle);
            if (previous != handle) RaiseFocusedRowChanged(previous, handle);
            return handle;
        }

        protected internal virtual void RaiseInitNewRow(int rowHandle)
        {
        }

        /// <summary>Removes a data row's record from the data source.</summary>
        public void DeleteRow(int rowHandle)
        {
            if (!IsDataRow(rowHandle)) return;
            DeleteRowObject(_list[_rows[rowHandle]]);
        }

        internal void DeleteRowObject(object row)
        {
            var dataRowView = row as DataRowView;
            if (dataRowView != null) dataRowView.Delete();
            else _list.Remove(row);
            if (_bindingList == null) RefreshRows();
        }

        // ---- display text ----

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null) return string.Empty;
            return GetDisplayText(rowHandle, GetDataSourceRowIndex(rowHandle), column, GetRowCellValue(rowHandle, column));
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            return GetRowCellDisplayText(rowHandle, _columns.ColumnByFieldName(fieldName));
        }

        /// <summary>The text of a cell: the column editor's (or DisplayFormat's) text, then CustomColumnDisplayText.</summary>
        internal string GetDisplayText(int rowHandle, int listSourceRowIndex, GridColumn column, object value)
        {
            string text;
            if (column.ColumnEdit != null)
                text = column.ColumnEdit.GetDisplayText(column.DisplayFormat.IsEmpty ? column.ColumnEdit.DisplayFormat : column.DisplayFormat, value);
            else
                text = value == null || value is DBNull ? string.Empty : column.DisplayFormat.GetDisplayText(value);
            var h = CustomColumnDisplayText;
            if (h != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(rowHandle, column, value, text, listSourceRowIndex);
                h(this, e);
                text = e.DisplayText;
            }
            return text ?? string.Empty;
        }

        internal void BestFitColumn(GridColumn column)
        {
            OnBestFit(column);
        }

        protected virtual void OnBestFit(GridColumn column)
        {
        }

        // ---- columns ----

        internal virtual void OnColumnsChanged()
        {
            _visibleColumns = null;
            OnColumnLayoutChanged();
        }

        internal virtual void OnColumnRemoved(GridColumn column)
        {
            _sortInfo.Remove(column);
            if (_focusedColumn == column) _focusedColumn = null;
            _visibleColumns = null;
            OnColumnLayoutChanged();
        }

        internal void OnColumnChanged(GridColumn column, bool data)
        {
            if (data) RefreshRows();
            OnColumnLayoutChanged();
        }

        /// <summary>Called when which columns are shown, or how, changed.</summary>
        protected virtual void OnColumnLayoutChanged()
        {
            if (!IsLockUpdate) LayoutChanged();
            OnLayout();
        }

        internal void OnFormatConditionsChanged()
        {
            Invalidate();
        }

        // ---- layout ----

        internal override void WriteLayout(XmlWriter writer)
        {
            // The layout is written as this stub's own XML: a Columns element of Column attributes
            // and a Filter element. DevExpress's SaveLayoutToXml writes the XtraSerializer format
            // of property elements instead, so a layout saved by one cannot be read back by the
            // other.
            writer.WriteStartElement("Columns");
            foreach (var column in _columns)
            {
                writer.WriteStartElement("Column");
                writer.WriteAttributeString("Name", column.Name ?? string.Empty);
                writer.WriteAttributeString("FieldName", column.FieldName);
                writer.WriteAttributeString("Visible", XmlConvert.ToString(column.Visible));
                writer.WriteAttributeString("VisibleIndex", XmlConvert.ToString(column.VisibleIndex));
                writer.WriteAttributeString("Width", XmlConvert.ToString(column.Width));
                if (OptionsLayout.StoreDataSettings)
                {
                    writer.WriteAttributeString("SortOrder", column.SortOrder.ToString());
                    var info = _sortInfo[column];
                    writer.WriteAttributeString("SortIndex", XmlConvert.ToString(info == null ? -1 : _sortInfo.Cast<GridColumnSortInfo>().ToList().IndexOf(info)));
                    writer.WriteAttributeString("GroupIndex", XmlConvert.ToString(column.GroupIndex));
                }
                WriteColumnLayout(writer, column);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            if (OptionsLayout.StoreDataSettings) writer.WriteElementString("Filter", _filterString);
        }

        protected virtual void WriteColumnLayout(XmlWriter writer, GridColumn column)
        {
        }

        /// <summary>
        /// This reads only the XML that WriteLayout above writes and matches each column by Name,
        /// then by FieldName. A layout file saved by DevExpress, which uses XtraSerializer property
        /// elements, has no Columns element here. It changes nothing beyond the filter, sort and
        /// group settings its own format holds.
        /// </summary>
        internal override void ReadLayout(XElement layout)
        {
            var entries = new List<KeyValuePair<GridColumn, XElement>>();
            var columns = layout.Element("Columns");
            if (columns != null)
            {
                foreach (var element in columns.Elements("Column"))
                {
                    var name = (string)element.Attribute("Name");
                    var column = !string.IsNullOrEmpty(name) ? _columns.ColumnByName(name) : null;
                    if (column == null) column = _columns.ColumnByFieldName((string)element.Attribute("FieldName"));
                    if (column != null) entries.Add(new KeyValuePair<GridColumn, XElement>(column, element));
                }
            }
            foreach (var entry in entries)
            {
                var element = entry.Value;
                entry.Key.Width = (int?)element.Attribute("Width") ?? entry.Key.Width;
                bool visible = (bool?)element.Attribute("Visible") ?? entry.Key.Visible;
                entry.Key.RawVisibleIndex = visible ? Math.Max(0, (int?)element.Attribute("VisibleIndex") ?? 0) : -1;
                entry.Key.IndexStamp = 0;
                ReadColumnLayout(element, entry.Key);
            }
            _visibleColumns = null;
            if (layout.Element("Filter") != null || entries.Any(e => e.Value.Attribute("SortOrder") != null))
            {
                var sorts = entries.Where(e => e.Value.Attribute("SortOrder") != null)
                    .Select(e => new { e.Key, Order = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), (string)e.Value.Attribute("SortOrder")), Index = (int?)e.Value.Attribute("SortIndex") ?? -1 })
                    .Where(s => s.Order != ColumnSortOrder.None && s.Index >= 0)
                    .OrderBy(s => s.Index)
                    .Select(s => new GridColumnSortInfo(s.Key, s.Order)).ToList();
                foreach (var entry in entries) entry.Key.RawGroupIndex = (int?)entry.Value.Attribute("GroupIndex") ?? -1;
                _sortInfo.SetSilently(sorts);
                var filter = (string)layout.Element("Filter");
                _filter = string.IsNullOrWhiteSpace(filter) ? null : Criteria.Parse(filter);
                _filterString = filter ?? string.Empty;
                _rowsDirty = true;
            }
        }

        protected virtual void ReadColumnLayout(XElement element, GridColumn column)
        {
        }

        /// <summary>A group row: the rows of one value of a group column.</summary>
        internal class GroupRow
        {
            public int Handle;
            public int Level;
            public GridColumn Column;
            public object Value;
            public int FirstDataHandle;
            public int DataRowCount;
            public GroupRow Parent;
            public bool Expanded;
        }
    }
}
