// Stands in for DevExpress.XtraGrid.Views.Grid.GridView of the DevExpress WinForms suite: the rows and
// columns of a ColumnView shown in the grid control's DataGridView (virtual mode), with in-place
// editors made from the columns' repository items, menus, selection and the grid's events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Shows the view's rows in the grid control's inner DataGridView in virtual mode: cell values,
    /// styles and painting come from the view's handles, columns and appearances on demand, and
    /// Rebuild refills the DataGridView whenever the layout or rows change. The _syncing flag and
    /// the _selectionLock counter keep the view and the DataGridView from echoing each other's
    /// focus and selection changes. In-place editing opens one BaseEdit control at a time over the
    /// cell, and PostEditor or HideEditor closes it.
    /// </summary>
    public class GridView : ColumnView
    {
        private GridDataGridView _grid;
        private bool _syncing;
        private int _selectionLock;
        private BaseEdit _editor;
        private GridColumn _editorColumn;
        private int _editorRowHandle;
        private int _indicatorWidth = -1;
        private int _rowHeight = -1;
        private Form _customizationForm;
        private int _lastClickRow = -1, _lastClickColumn = -1;

        public GridView()
        {
            Appearance = new GridViewAppearances();
            OptionsView = CreateOptionsView();
            OptionsBehavior = new GridOptionsBehavior();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsMenu = new GridOptionsMenu();
            OptionsSelection = new GridOptionsSelection();
            OptionsDetail = new GridOptionsDetail();
            OptionsFilter = new GridOptionsFilter();
            OptionsFind = new ColumnViewOptionsFind();
            OptionsNavigation = new GridOptionsNavigation();
            foreach (var options in new GridViewOptions[] { OptionsView, OptionsBehavior, OptionsCustomization, OptionsSelection })
                options.Changed += (s, e) => { if (!IsLockUpdate) LayoutChanged(); };
            FocusRectStyle = DrawFocusRectStyle.CellFocus;
            NewItemRowText = string.Empty;
        }

        protected virtual GridOptionsView CreateOptionsView()
        {
            return new GridOptionsView();
        }

        public GridViewAppearances Appearance { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridOptionsDetail OptionsDetail { get; private set; }
        public GridOptionsFilter OptionsFilter { get; private set; }
        /// <summary>
        /// OptionsDetail and OptionsFind are only stored and never read in this stub, so it has no
        /// detail views and no find panel, unlike DevExpress, where GridView shows master-detail
        /// rows and a find panel driven by these options.
        /// </summary>
        public ColumnViewOptionsFind OptionsFind { get; private set; }
        public GridOptionsNavigation OptionsNavigation { get; private set; }

        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        /// <summary>
        /// ScrollStyle and ShowButtonMode are only stored and never read in this stub, unlike
        /// DevExpress, where ShowButtonMode decides when editor buttons are shown in the cells.
        /// </summary>
        public ScrollStyleFlags ScrollStyle { get; set; }
        public string NewItemRowText { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        /// <summary>The width of the row indicator (row header) column; -1 for the default.</summary>
        public int IndicatorWidth
        {
            get { return _indicatorWidth; }
            set
            {
                _indicatorWidth = value;
                if (_grid != null) ApplyOptions();
            }
        }

        /// <summary>The height of data rows; -1 for the default.</summary>
        public int RowHeight
        {
            get { return _rowHeight; }
            set
            {
                _rowHeight = value;
                if (_grid != null) ApplyOptions();
            }
        }

        // ---- events ----

        public event RowCellStyleEventHandler RowCellStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event InitNewRowEventHandler InitNewRow;
        public event EventHandler ShowCustomizationForm;
        public event EventHandler SelectionChanged;

        protected internal override void RaiseInitNewRow(int rowHandle)
        {
            var h = InitNewRow;
            if (h != null) h(this, new InitNewRowEventArgs(rowHandle));
        }

        // ---- options read by the data part ----

        internal override bool AutoPopulateColumns { get { return OptionsBehavior.AutoPopulateColumns; } }
        internal override bool AutoFocusNewRow { get { return OptionsNavigation.AutoFocusNewRow; } }

        internal override bool CanEdit(GridColumn column)
        {
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column != null
                && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }

        internal bool CanSortColumn(GridColumn column)
        {
            return column.OptionsColumn.AllowSort != DefaultBoolean.False
                && (OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.True);
        }

        internal bool CanGroupColumn(GridColumn column)
        {
            return column.OptionsColumn.AllowGroup != DefaultBoolean.False
                && (OptionsCustomization.AllowGroup || column.OptionsColumn.AllowGroup == DefaultBoolean.True);
        }

        private bool ShowsNewItemRow
        {
            get
            {
                return OptionsView.NewItemRowPosition != NewItemRowPosition.None && OptionsBehavior.Editable
                    && !OptionsBehavior.ReadOnly && OptionsBehavior.AllowAddRows != DefaultBoolean.False && DataSource != null;
            }
        }

        // ---- the DataGridView ----

        internal override void OnAttached()
        {
            if (_grid != null) return;
            _grid = GridControl.InnerGrid;
            _grid.CellValueNeeded += OnCellValueNeeded;
            _grid.CellFormatting += OnCellFormatting;
            _grid.CellPainting += OnCellPainting;
            _grid.RowPostPaint += OnRowPostPaint;
            _grid.CurrentCellChanged += OnCurrentCellChanged;
            _grid.SelectionChanged += OnGridSelectionChanged;
            _grid.CellMouseClick += OnCellMouseClick;
            _grid.CellMouseDoubleClick += OnCellMouseDoubleClick;
            _grid.CellMouseDown += OnCellMouseDown;
            _grid.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            _grid.ColumnWidthChanged += OnColumnWidthChanged;
            _grid.ColumnDisplayIndexChanged += OnColumnDisplayIndexChanged;
            _grid.MouseUp += OnGridMouseUp;
            _grid.MouseDown += OnGridMouseDown;
            _grid.MouseMove += OnGridMouseMove;
            _grid.DoubleClick += OnGridDoubleClick;
            _grid.Click += OnGridClick;
            _grid.KeyDown += OnGridKeyDown;
            _grid.KeyUp += OnGridKeyUp;
            _grid.KeyPress += OnGridKeyPress;
            _grid.Scroll += OnGridScroll;
            _grid.DataError += OnGridDataError;
            _grid.Leave += OnGridLeave;
            _grid.ProcessKey = ProcessGridKey;
            LayoutChanged();
        }

        internal override void OnDetached()
        {
            if (_grid == null) return;
            HideEditor();
            _grid.CellValueNeeded -= OnCellValueNeeded;
            _grid.CellFormatting -= OnCellFormatting;
            _grid.CellPainting -= OnCellPainting;
            _grid.RowPostPaint -= OnRowPostPaint;
            _grid.CurrentCellChanged -= OnCurrentCellChanged;
            _grid.SelectionChanged -= OnGridSelectionChanged;
            _grid.CellMouseClick -= OnCellMouseClick;
            _grid.CellMouseDoubleClick -= OnCellMouseDoubleClick;
            _grid.CellMouseDown -= OnCellMouseDown;
            _grid.ColumnHeaderMouseClick -= OnColumnHeaderMouseClick;
            _grid.ColumnWidthChanged -= OnColumnWidthChanged;
            _grid.ColumnDisplayIndexChanged -= OnColumnDisplayIndexChanged;
            _grid.MouseUp -= OnGridMouseUp;
            _grid.MouseDown -= OnGridMouseDown;
            _grid.MouseMove -= OnGridMouseMove;
            _grid.DoubleClick -= OnGridDoubleClick;
            _grid.Click -= OnGridClick;
            _grid.KeyDown -= OnGridKeyDown;
            _grid.KeyUp -= OnGridKeyUp;
            _grid.KeyPress -= OnGridKeyPress;
            _grid.Scroll -= OnGridScroll;
            _grid.DataError -= OnGridDataError;
            _grid.Leave -= OnGridLeave;
            _grid.ProcessKey = null;
            _grid.Rows.Clear();
            _grid.Columns.Clear();
            _grid = null;
        }

        private bool IsShown { get { return _grid != null && !IsLockUpdate; } }

        /// <summary>Builds the DataGridView's columns and rows again from the view.</summary>
        internal override void LayoutChanged()
        {
            if (!IsShown) return;
            Rebuild(true);
        }

        /// <summary>
        /// Fills the DataGridView again (its columns too when asked), keeping the selected records,
        /// the current cell and the scroll position.
        /// </summary>
        private void Rebuild(bool columns)
        {
            HideEditor();
            // the rows of a list changed while the view was locked are not read (they are built again next)
            var selected = OptionsSelection.MultiSelect && !RowsStale ? new HashSet<object>(GetSelectedRows().Where(IsDataRow).Select(h => RowKey(GetRow(h)))) : null;
            int top = _grid.RowCount > 0 ? _grid.FirstDisplayedScrollingRowIndex : -1;
            _syncing = true;
            _selectionLock++;
            try
            {
                if (columns)
                {
                    ApplyOptions();
                    SyncColumns();
                }
                SyncRows();
            }
            finally
            {
                _syncing = false;
                _selectionLock--;
            }
            SyncCurrentCell();
            RefreshCurrentCheckCell();
            if (selected != null && selected.Count > 0)
            {
                _selectionLock++;
                try
                {
                    _grid.ClearSelection();
                    for (int h = 0; h < DataRowCount; h++)
                    {
                        if (!selected.Contains(RowKey(GetRow(h)))) continue;
                        int index = DisplayIndex(h);
                        if (index >= 0 && index < _grid.RowCount) _grid.Rows[index].Selected = true;
                    }
                }
                finally
                {
                    _selectionLock--;
                }
            }
            if (top >= 0) TopRowIndex = top;
        }

        private static object RowKey(object row)
        {
            var view = row as System.Data.DataRowView;
            return view != null ? view.Row : row;
        }

        private void ApplyOptions()
        {
            _grid.RowHeadersVisible = OptionsView.ShowIndicator;
            if (OptionsView.ShowIndicator) _grid.RowHeadersWidth = Math.Max(4, _indicatorWidth > 0 ? _indicatorWidth : 22);
            _grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            _grid.MultiSelect = OptionsSelection.MultiSelect;
            _grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            _grid.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            _grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            var scroll = ScrollBars.Both;
            // Only ScrollVisibility.Never is acted on, so Always behaves like Auto in this stub,
            // unlike DevExpress, where Always keeps the scroll bar shown even when nothing needs
            // scrolling.
            if (HorzScrollVisibility == ScrollVisibility.Never) scroll &= ~ScrollBars.Horizontal;
            if (VertScrollVisibility == ScrollVisibility.Never) scroll &= ~ScrollBars.Vertical;
            _grid.ScrollBars = scroll;
            if (_rowHeight > 0) _grid.RowTemplate.Height = _rowHeight;
            ApplyAppearance(Appearance.HeaderPanel, _grid.ColumnHeadersDefaultCellStyle);
            _grid.EnableHeadersVisualStyles = !Appearance.HeaderPanel.Options.UseBackColor;
            if (Appearance.Empty.Options.UseBackColor && Appearance.Empty.BackColor.A == 255) _grid.BackgroundColor = Appearance.Empty.BackColor;
            ApplyAppearance(Appearance.Row, _grid.DefaultCellStyle);
        }

        private static void ApplyAppearance(AppearanceObject appearance, DataGridViewCellStyle style)
        {
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) style.BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty) style.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont) style.Font = appearance.Font;
            if (appearance.Options.UseTextOptions && appearance.TextOptions.HAlignment != HorzAlignment.Default)
                style.Alignment = ToAlignment(appearance.TextOptions.HAlignment);
        }

        private static DataGridViewContentAlignment ToAlignment(HorzAlignment alignment)
        {
            return alignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                : alignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        private RepositoryItemCheckEdit _defaultCheckEdit;

        /// <summary>The editor of a column's cells: its ColumnEdit, or a check box for a column of booleans.</summary>
        private RepositoryItem GetColumnEdit(GridColumn column)
        {
            if (column.ColumnEdit != null) return column.ColumnEdit;
            var type = GetColumnType(column);
            if (type == typeof(bool) || type == typeof(bool?))
                return _defaultCheckEdit ?? (_defaultCheckEdit = new RepositoryItemCheckEdit());
            return null;
        }

        private void SyncColumns()
        {
            _grid.Columns.Clear();
            foreach (var column in VisibleColumnList)
            {
                DataGridViewColumn gridColumn;
                var checkEdit = GetColumnEdit(column) as RepositoryItemCheckEdit;
                if (checkEdit != null)
                    gridColumn = new DataGridViewCheckBoxColumn { ThreeState = checkEdit.AllowGrayed };
                else
                    gridColumn = new DataGridViewTextBoxColumn();
                gridColumn.Tag = column;
                gridColumn.Name = column.Name;
                gridColumn.HeaderText = column.OptionsColumn.ShowCaption ? column.HeaderText : string.Empty;
                gridColumn.ToolTipText = column.ToolTip ?? string.Empty;
                gridColumn.MinimumWidth = Math.Max(2, column.MinWidth);
                gridColumn.Width = Math.Max(gridColumn.MinimumWidth, column.Width);
                gridColumn.FillWeight = Math.Max(1, column.Width);
                gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                if (column.MaxWidth > 0) gridColumn.Width = Math.Min(gridColumn.Width, Math.Max(gridColumn.MinimumWidth, column.MaxWidth));
                gridColumn.Resizable = column.OptionsColumn.AllowSize && !column.OptionsColumn.FixedWidth && OptionsCustomization.AllowColumnResizing
                    ? DataGridViewTriState.True : DataGridViewTriState.False;
                if (column.OptionsColumn.FixedWidth || column.MaxWidth > 0) gridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                ApplyAppearance(column.AppearanceCell, gridColumn.DefaultCellStyle);
                gridColumn.HeaderCell.SortGlyphDirection = column.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
                    : column.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                _grid.Columns.Add(gridColumn);
            }
        }

        private void SyncRows()
        {
            int count = RowCount + (ShowsNewItemRow ? 1 : 0);
            if (_grid.Columns.Count == 0) count = 0;
            _selectionLock++;
            try
            {
                if (_grid.RowCount != count)
                {
                    _grid.Rows.Clear();
                    if (count > 0) _grid.RowCount = count;
                }
                if (_rowHeight > 0)
                    foreach (DataGridViewRow row in _grid.Rows) row.Height = _rowHeight;
            }
            finally
            {
                _selectionLock--;
            }
            _grid.Invalidate();
            if (GridControl != null) GridControl.OnRowsChanged();
        }

        protected internal override void OnRowsRebuilt()
        {
            if (!IsShown) return;
            Rebuild(false);
        }

        protected internal override void OnRowsChanged()
        {
            if (_grid == null) return;
            RefreshCurrentCheckCell();
            _grid.Invalidate();
        }

        /// <summary>A check box cell that is current keeps the value it had when it became current: make it current again.</summary>
        private void RefreshCurrentCheckCell()
        {
            if (_grid.CurrentCell is DataGridViewCheckBoxCell && !_syncing)
            {
                var cell = _grid.CurrentCell;
                _syncing = true;
                _selectionLock++;
                try
                {
                    _grid.CurrentCell = null;
                    _grid.CurrentCell = cell;
                }
                catch (InvalidOperationException)
                {
                }
                finally
                {
                    _selectionLock--;
                    _syncing = false;
                }
            }
        }

        public override void Invalidate()
        {
            if (_grid != null) _grid.Invalidate();
        }

        protected override void OnFocusedColumnChanged()
        {
            base.OnFocusedColumnChanged();
            SyncCurrentCell();
        }

        protected internal override void OnFocusedRowHandleSet()
        {
            SyncCurrentCell();
            if (GridControl != null) GridControl.OnRowsChanged();
        }

        private int DisplayIndex(int rowHandle)
        {
            // The new-item row is always placed after the last row for any NewItemRowPosition
            // other than None, unlike DevExpress, where NewItemRowPosition.Top shows it above the
            // data rows.
            if (rowHandle == GridControl.NewItemRowHandle) return ShowsNewItemRow ? RowCount : -1;
            return GetVisibleIndex(rowHandle);
        }

        private int HandleAt(int displayIndex)
        {
            if (displayIndex >= RowCount) return displayIndex == RowCount && ShowsNewItemRow ? GridControl.NewItemRowHandle : GridControl.InvalidRowHandle;
            return GetVisibleRowHandle(displayIndex);
        }

        private GridColumn ColumnAt(int columnIndex)
        {
            return _grid != null && columnIndex >= 0 && columnIndex < _grid.Columns.Count ? _grid.Columns[columnIndex].Tag as GridColumn : null;
        }

        private int GridColumnIndex(GridColumn column)
        {
            if (_grid == null || column == null) return -1;
            foreach (DataGridViewColumn gridColumn in _grid.Columns)
                if (gridColumn.Tag == column) return gridColumn.Index;
            return -1;
        }

        /// <summary>Moves the DataGridView's current cell to the focused row and column.</summary>
        private void SyncCurrentCell()
        {
            if (!IsShown || _syncing || _grid.Columns.Count == 0) return;
            int rowIndex = DisplayIndex(FocusedRowHandle);
            int columnIndex = GridColumnIndex(FocusedColumn);
            if (columnIndex < 0) columnIndex = _grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Index).DefaultIfEmpty(0).First();
            _syncing = true;
            _selectionLock++;
            try
            {
                if (rowIndex < 0 || rowIndex >= _grid.RowCount)
                {
                    if (_grid.CurrentCell != null) _grid.CurrentCell = null;
                }
                else if (_grid.CurrentCell == null || _grid.CurrentCell.RowIndex != rowIndex || _grid.CurrentCell.ColumnIndex != columnIndex)
                {
                    _grid.CurrentCell = _grid.Rows[rowIndex].Cells[columnIndex];
                }
                if (rowIndex >= 0 && rowIndex < _grid.RowCount && !OptionsSelection.MultiSelect && !_grid.Rows[rowIndex].Selected)
                    _grid.Rows[rowIndex].Selected = true;
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                _selectionLock--;
                _syncing = false;
            }
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (_syncing || _grid.CurrentCell == null) return;
            var cell = _grid.CurrentCell;
            int handle = HandleAt(cell.RowIndex);
            var column = ColumnAt(cell.ColumnIndex);
            if (_editor != null && (handle != _editorRowHandle || column != _editorColumn) && !CloseEditor())
            {
                SyncCurrentCell();
                return;
            }
            _syncing = true;
            try
            {
                if (handle != FocusedRowHandle) FocusedRowHandle = handle;
                if (column != null && column.OptionsColumn.AllowFocus) FocusedColumn = column;
            }
            finally
            {
                _syncing = false;
            }
            if (FocusedRowHandle != handle) SyncCurrentCell();
        }

        // ---- cell values and painting ----

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // The list changed and the rows are built again next: nothing is read from it meanwhile.
            if (RowsStale) return;
            int handle = HandleAt(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            if (column == null) return;
            if (handle == GridControl.NewItemRowHandle)
            {
                e.Value = e.ColumnIndex == 0 ? NewItemRowText : null;
                if (_grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) e.Value = false;
                return;
            }
            if (IsGroupRow(handle))
            {
                e.Value = _grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? (object)false : string.Empty;
                return;
            }
            object value = GetRowCellValue(handle, column);
            var check = GetColumnEdit(column) as RepositoryItemCheckEdit;
            if (check != null)
            {
                var state = check.GetStateByValue(value);
                e.Value = check.AllowGrayed ? (object)state : state == CheckState.Checked;
                return;
            }
            e.Value = GetDisplayText(handle, GetDataSourceRowIndex(handle), column, value);
        }

        /// <summary>The appearance of a cell: row, even/odd row, column, format conditions, RowCellStyle.</summary>
        private AppearanceObject GetCellAppearance(int rowHandle, GridColumn column, object value)
        {
            var appearance = new AppearanceObject();
            Merge(appearance, Appearance.Row);
            int visibleIndex = GetVisibleIndex(rowHandle);
            if (OptionsView.EnableAppearanceEvenRow && visibleIndex % 2 == 0) Merge(appearance, Appearance.EvenRow);
            if (OptionsView.EnableAppearanceOddRow && visibleIndex % 2 == 1) Merge(appearance, Appearance.OddRow);
            Merge(appearance, column.AppearanceCell);
            foreach (var condition in FormatConditions)
            {
                if (!condition.ApplyToRow && condition.Column != null && condition.Column != column) continue;
                var conditionColumn = condition.Column ?? column;
                object conditionValue = conditionColumn == column ? value : GetRowCellValue(rowHandle, conditionColumn);
                if (condition.IsFit(field => GetRowCellValue(rowHandle, field), conditionValue)) Merge(appearance, condition.Appearance);
            }
            var h = RowCellStyle;
            if (h != null) h(this, new RowCellStyleEventArgs(rowHandle, column, value, appearance));
            return appearance;
        }

        private static void Merge(AppearanceObject target, AppearanceObject source)
        {
            if (source.Options.UseBackColor && !source.BackColor.IsEmpty)
            {
                target.BackColor = source.BackColor;
                target.BackColor2 = source.BackColor2;
                target.GradientMode = source.GradientMode;
            }
            if (source.Options.UseForeColor && !source.ForeColor.IsEmpty) target.ForeColor = source.ForeColor;
            if (source.Options.UseFont) target.Font = source.Font;
            if (source.Options.UseTextOptions)
            {
                target.Options.UseTextOptions = true;
                target.TextOptions.HAlignment = source.TextOptions.HAlignment;
                target.TextOptions.VAlignment = source.TextOptions.VAlignment;
                target.TextOptions.WordWrap = source.TextOptions.WordWrap;
                target.TextOptions.Trimming = source.TextOptions.Trimming;
            }
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            int handle = HandleAt(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            if (column == null) return;
            if (handle == GridControl.NewItemRowHandle)
            {
                e.CellStyle.ForeColor = SystemColors.GrayText;
                return;
            }
            if (!IsDataRow(handle)) return;
            var appearance = GetCellAppearance(handle, column, GetRowCellValue(handle, column));
            ApplyAppearance(appearance, e.CellStyle);
            if (appearance.Options.UseTextOptions && appearance.TextOptions.WordWrap == WordWrap.Wrap) e.CellStyle.WrapMode = DataGridViewTriState.True;
            var selected = handle == FocusedRowHandle && !OptionsSelection.MultiSelect && Appearance.FocusedRow.Options.UseBackColor
                ? Appearance.FocusedRow : Appearance.SelectedRow;
            if (selected.Options.UseBackColor && !selected.BackColor.IsEmpty) e.CellStyle.SelectionBackColor = selected.BackColor;
            else if (appearance.Options.UseBackColor && FocusRectStyle == DrawFocusRectStyle.None) e.CellStyle.SelectionBackColor = appearance.BackColor;
            if (selected.Options.UseForeColor && !selected.ForeColor.IsEmpty) e.CellStyle.SelectionForeColor = selected.ForeColor;
            else if (selected.Options.UseBackColor) e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                if (e.ColumnIndex >= 0) PaintColumnHeader(e, ColumnAt(e.ColumnIndex));
                return;
            }
            int handle = HandleAt(e.RowIndex);
            if (e.ColumnIndex < 0)
            {
                PaintIndicator(e, handle);
                return;
            }
            if (IsGroupRow(handle))
            {
                e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0);
                e.Handled = true;
                return;
            }
            var h = CustomDrawCell;
            if (h == null || !IsDataRow(handle)) return;
            var column = ColumnAt(e.ColumnIndex);
            if (column == null) return;
            var appearance = new AppearanceObject();
            appearance.BackColor = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor;
            appearance.ForeColor = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            appearance.Font = e.CellStyle.Font;
            var value = GetRowCellValue(handle, column);
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var args = new RowCellCustomDrawEventArgs(cache, e.CellBounds, appearance, handle, column, value, Convert.ToString(e.FormattedValue, CultureInfo.CurrentCulture));
                h(this, args);
                if (args.Handled)
                {
                    e.Handled = true;
                    return;
                }
                e.PaintBackground(e.ClipBounds, false);
                using (var back = new SolidBrush(appearance.BackColor.IsEmpty ? e.CellStyle.BackColor : appearance.BackColor))
                    e.Graphics.FillRectangle(back, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                if (e.Value is bool || e.Value is CheckState)
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.Focus);
                else
                    TextRenderer.DrawText(e.Graphics, args.DisplayText, appearance.Font, Rectangle.Inflate(e.CellBounds, -2, 0),
                        appearance.ForeColor.IsEmpty ? e.CellStyle.ForeColor : appearance.ForeColor, TextFlags(e.CellStyle.Alignment));
                e.Handled = true;
            }
        }

        /// <summary>Lets a view paint column headers itself (the banded view paints its bands over them).</summary>
        internal virtual void PaintColumnHeader(DataGridViewCellPaintingEventArgs e, GridColumn column)
        {
        }

        internal DataGridView InnerGrid { get { return _grid; } }

        internal Rectangle GetColumnHeaderBounds(GridColumn column)
        {
            int index = GridColumnIndex(column);
            return index < 0 ? Rectangle.Empty : _grid.GetCellDisplayRectangle(index, -1, false);
        }

        private static TextFormatFlags TextFlags(DataGridViewContentAlignment alignment)
        {
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            switch (alignment)
            {
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    return flags | TextFormatFlags.HorizontalCenter;
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.BottomRight:
                    return flags | TextFormatFlags.Right;
                default:
                    return flags;
            }
        }

        private void PaintIndicator(DataGridViewCellPaintingEventArgs e, int handle)
        {
            e.PaintBackground(e.ClipBounds, false);
            var info = new RowIndicatorInfo(e.CellBounds, true);
            var h = CustomDrawRowIndicator;
            if (h != null)
            {
                using (var cache = new GraphicsCache(e.Graphics))
                {
                    var args = new RowIndicatorCustomDrawEventArgs(cache, handle, info, new AppearanceObject());
                    h(this, args);
                    if (args.Handled)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            var bounds = e.CellBounds;
            if (handle == FocusedRowHandle)
            {
                int y = bounds.Top + bounds.Height / 2;
                var arrow = new[] { new Point(bounds.Left + 4, y - 4), new Point(bounds.Left + 8, y), new Point(bounds.Left + 4, y + 4) };
                e.Graphics.FillPolygon(SystemBrushes.ControlText, arrow);
            }
            if (!string.IsNullOrEmpty(info.DisplayText))
                TextRenderer.DrawText(e.Graphics, info.DisplayText, e.CellStyle.Font, Rectangle.Inflate(bounds, -2, 0), e.CellStyle.ForeColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            e.Handled = true;
        }

        /// <summary>Paints group rows across the whole row: expand glyph, column caption, value and count.</summary>
        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            int handle = HandleAt(e.RowIndex);
            var group = GetGroup(handle);
            if (group == null) return;
            var bounds = e.RowBounds;
            if (_grid.RowHeadersVisible) bounds.X += _grid.RowHeadersWidth;
            bounds.X -= _grid.HorizontalScrollingOffset;
            bounds.X += group.Level * 16;
            var glyph = new Rectangle(bounds.X + 4, bounds.Y + (bounds.Height - 9) / 2, 9, 9);
            if (OptionsView.ShowGroupExpandCollapseButtons)
            {
                e.Graphics.DrawRectangle(SystemPens.ControlDark, glyph);
                e.Graphics.DrawLine(SystemPens.ControlText, glyph.Left + 2, glyph.Top + 4, glyph.Right - 2, glyph.Top + 4);
                if (!group.Expanded) e.Graphics.DrawLine(SystemPens.ControlText, glyph.Left + 4, glyph.Top + 2, glyph.Left + 4, glyph.Bottom - 2);
            }
            var font = Appearance.GroupRow.Options.UseFont ? Appearance.GroupRow.Font : new Font(_grid.Font, FontStyle.Bold);
            var color = Appearance.GroupRow.Options.UseForeColor ? Appearance.GroupRow.ForeColor : _grid.DefaultCellStyle.ForeColor;
            var text = GroupRowText(group);
            TextRenderer.DrawText(e.Graphics, text, font, new Rectangle(glyph.Right + 6, bounds.Y, Math.Max(0, e.RowBounds.Right - glyph.Right - 6), bounds.Height),
                color, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
        }

        private string GroupRowText(GroupRow group)
        {
            var column = group.Column;
            var format = column.GroupFormat.IsEmpty ? null : column.GroupFormat;
            var valueText = format != null ? format.GetDisplayText(group.Value)
                : GetDisplayText(group.Handle, -1, column, group.Value);
            return string.Format(CultureInfo.CurrentCulture, "{0}: {1} ({2})", column.HeaderText, valueText, group.DataRowCount);
        }

        private void OnGridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        // ---- mouse and keys ----

        /// <summary>What lies under a point of the grid control.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            if (_grid == null) return new GridHitInfo();
            var gridPoint = new Point(point.X - _grid.Left, point.Y - _grid.Top);
            var hit = _grid.HitTest(gridPoint.X, gridPoint.Y);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.ColumnHeader:
                    return new GridHitInfo(point, GridHitTest.Column, GridControl.InvalidRowHandle, ColumnAt(hit.ColumnIndex));
                case DataGridViewHitTestType.TopLeftHeader:
                    return new GridHitInfo(point, GridHitTest.ColumnPanel, GridControl.InvalidRowHandle, null);
                case DataGridViewHitTestType.RowHeader:
                    return new GridHitInfo(point, GridHitTest.RowIndicator, HandleAt(hit.RowIndex), null);
                case DataGridViewHitTestType.Cell:
                    int handle = HandleAt(hit.RowIndex);
                    return new GridHitInfo(point, IsGroupRow(handle) ? GridHitTest.Row : GridHitTest.RowCell, handle, IsGroupRow(handle) ? null : ColumnAt(hit.ColumnIndex));
                case DataGridViewHitTestType.HorizontalScrollBar:
                    return new GridHitInfo(point, GridHitTest.HScrollBar, GridControl.InvalidRowHandle, null);
                case DataGridViewHitTestType.VerticalScrollBar:
                    return new GridHitInfo(point, GridHitTest.VScrollBar, GridControl.InvalidRowHandle, null);
                default:
                    return new GridHitInfo(point, GridHitTest.EmptyRow, GridControl.InvalidRowHandle, null);
            }
        }

        public GridHitInfo CalcHitInfo(int x, int y)
        {
            return CalcHitInfo(new Point(x, y));
        }

        private Point ToGridControl(MouseEventArgs e)
        {
            return new Point(e.X + _grid.Left, e.Y + _grid.Top);
        }

        private MouseEventArgs ToGridControlArgs(MouseEventArgs e)
        {
            var p = ToGridControl(e);
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            RaiseMouseDown(ToGridControlArgs(e));
        }

        private void OnGridMouseMove(object sender, MouseEventArgs e)
        {
            RaiseMouseMove(ToGridControlArgs(e));
        }

        private void OnGridMouseUp(object sender, MouseEventArgs e)
        {
            var args = ToGridControlArgs(e);
            RaiseMouseUp(args);
            if (e.Button == MouseButtons.Right) ShowMenu(args.Location);
        }

        private void OnGridClick(object sender, EventArgs e)
        {
            RaiseClick(e);
        }

        private void OnGridDoubleClick(object sender, EventArgs e)
        {
            var point = GridControl.PointToClient(Control.MousePosition);
            var hit = CalcHitInfo(point);
            if (hit.InGroupRow)
            {
                SetRowExpanded(hit.RowHandle, !GetRowExpanded(hit.RowHandle));
                return;
            }
            RaiseDoubleClick(e);
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            RaiseKeyDown(e);
            if (e.Handled) return;
            if (IsGroupRow(FocusedRowHandle) && (e.KeyCode == Keys.Add || e.KeyCode == Keys.Right || e.KeyCode == Keys.Subtract || e.KeyCode == Keys.Left))
            {
                SetRowExpanded(FocusedRowHandle, e.KeyCode == Keys.Add || e.KeyCode == Keys.Right);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete && e.Modifiers == Keys.Control && OptionsBehavior.AllowDeleteRows == DefaultBoolean.True && OptionsBehavior.Editable)
            {
                foreach (var handle in GetSelectedRows().OrderByDescending(h => h)) DeleteRow(handle);
                e.Handled = true;
            }
        }

        private void OnGridKeyUp(object sender, KeyEventArgs e)
        {
            RaiseKeyUp(e);
        }

        private void OnGridKeyPress(object sender, KeyPressEventArgs e)
        {
            RaiseKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || _editor != null) return;
            if (ShowEditor() && _editor is TextEdit)
            {
                _editor.EditValue = e.KeyChar.ToString();
                var text = _editor.Controls.OfType<TextBoxBase>().FirstOrDefault();
                if (text != null) text.SelectionStart = text.TextLength;
                e.Handled = true;
            }
        }

        private bool ProcessGridKey(Keys keyData)
        {
            // Tab and Enter are dialog keys, which reach no editor's KeyDown: the grid moves on from the open editor here (else the
            // focus left the editor and the next value was typed into the same cell), and closes it on Enter (Mono's grid kept it open)
            if (_editor != null && ((keyData & Keys.KeyCode) == Keys.Tab || keyData == Keys.Enter))
            {
                OnEditorKeyDown(_editor, new KeyEventArgs(keyData));
                return true;
            }
            if (_editor != null) return false;
            if ((keyData == Keys.F2 || keyData == Keys.Enter) && IsDataRow(FocusedRowHandle) | FocusedRowHandle == GridControl.NewItemRowHandle)
                return ShowEditor();
            if (keyData == Keys.Enter && IsGroupRow(FocusedRowHandle))
            {
                SetRowExpanded(FocusedRowHandle, !GetRowExpanded(FocusedRowHandle));
                return true;
            }
            return false;
        }

        private void OnGridScroll(object sender, ScrollEventArgs e)
        {
            if (_editor != null) CloseEditor();
        }

        private void OnCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Left && _editor != null)
            {
                if (!CloseEditor()) return;
            }
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right && _grid.Rows[e.RowIndex].Selected == false && e.ColumnIndex >= -1)
            {
                int handle = HandleAt(e.RowIndex);
                if (handle != GridControl.InvalidRowHandle) FocusedRowHandle = handle;
            }
        }

        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            int handle = HandleAt(e.RowIndex);
            var bounds = _grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            var point = new Point(bounds.X + e.X + _grid.Left, bounds.Y + e.Y + _grid.Top);
            var mouse = new MouseEventArgs(e.Button, e.Clicks, point.X, point.Y, e.Delta);
            var hit = CalcHitInfo(point);
            var rowClick = RowClick;
            if (rowClick != null)
            {
                var args = new RowClickEventArgs(mouse, handle, hit);
                rowClick(this, args);
                if (args.Handled) return;
            }
            if (IsGroupRow(handle) && e.Button == MouseButtons.Left)
            {
                if (e.X < 20 + GetGroup(handle).Level * 16 + (_grid.RowHeadersVisible ? 0 : 0))
                    SetRowExpanded(handle, !GetRowExpanded(handle));
                return;
            }
            var column = ColumnAt(e.ColumnIndex);
            if (column == null) return;
            var cellClick = RowCellClick;
            if (cellClick != null)
            {
                var args = new RowCellClickEventArgs(mouse, handle, column, GetRowCellValue(handle, column));
                cellClick(this, args);
                if (args.Handled) return;
            }
            if (e.Button != MouseButtons.Left || Control.ModifierKeys != Keys.None) return;
            if (FocusedRowHandle != handle) FocusedRowHandle = handle;
            if (FocusedRowHandle != handle || !column.OptionsColumn.AllowFocus) return;
            FocusedColumn = column;
            bool wasFocused = _lastClickRow == e.RowIndex && _lastClickColumn == e.ColumnIndex;
            _lastClickRow = e.RowIndex;
            _lastClickColumn = e.ColumnIndex;
            bool isCheck = GetColumnEdit(column) is RepositoryItemCheckEdit;
            if (wasFocused || isCheck || OptionsBehavior.EditorShowMode == EditorShowMode.Click
                || OptionsBehavior.EditorShowMode == EditorShowMode.MouseDown || OptionsBehavior.EditorShowMode == EditorShowMode.MouseUp)
            {
                if (ShowEditor() && isCheck)
                {
                    var checkEdit = _editor as CheckEdit;
                    if (checkEdit != null) checkEdit.Checked = !checkEdit.Checked;
                }
            }
        }

        /// <summary>
        /// The second click of a double click: RowCellClick again, with two clicks (the inner
        /// grid's cell click comes for the first only).
        /// </summary>
        private void OnCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var column = ColumnAt(e.ColumnIndex);
            var cellClick = RowCellClick;
            if (e.RowIndex < 0 || column == null || cellClick == null) return;
            int handle = HandleAt(e.RowIndex);
            var bounds = _grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            var mouse = new MouseEventArgs(e.Button, 2, bounds.X + e.X + _grid.Left, bounds.Y + e.Y + _grid.Top, e.Delta);
            cellClick(this, new RowCellClickEventArgs(mouse, handle, column, GetRowCellValue(handle, column)));
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            var column = ColumnAt(e.ColumnIndex);
            if (column == null || !CanSortColumn(column)) return;
            if (!CloseEditor()) return;
            var order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            if ((Control.ModifierKeys & Keys.Control) != 0) order = ColumnSortOrder.None;
            if ((Control.ModifierKeys & Keys.Shift) != 0 || column.GroupIndex >= 0) column.SortOrder = order;
            else SortByColumnMenu(column, order);
        }

        /// <summary>Sorts by this one column only (or clears its sorting).</summary>
        internal void SortByColumnMenu(GridColumn column, ColumnSortOrder order)
        {
            if (column.GroupIndex >= 0)
            {
                column.SortOrder = order;
                return;
            }
            BeginUpdate();
            try
            {
                var others = SortInfo.Where(s => s.Column != column).Select(s => s.Column).ToList();
                if (order != ColumnSortOrder.None) SortInfo.Clear();
                else SortInfo.Remove(column);
                if (order != ColumnSortOrder.None) SortInfo.Add(column, order);
            }
            finally
            {
                EndUpdate();
            }
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (_syncing) return;
            var column = e.Column.Tag as GridColumn;
            if (column == null || (_grid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill && e.Column.AutoSizeMode != DataGridViewAutoSizeColumnMode.None)) return;
            column.RawWidth = e.Column.Width;
            if (e.Column.Width != column.Width)
            {
                _syncing = true;
                try
                {
                    e.Column.Width = column.Width;
                }
                finally
                {
                    _syncing = false;
                }
            }
        }

        private void OnColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (_syncing) return;
            var column = e.Column.Tag as GridColumn;
            if (column == null || !column.OptionsColumn.AllowMove) return;
            int index = e.Column.DisplayIndex;
            _grid.BeginInvoke(new Action(() =>
            {
                if (column.View == this && column.VisibleIndex != index) column.VisibleIndex = index;
            }));
        }

        // ---- menus ----

        private void ShowMenu(Point point)
        {
            var hit = CalcHitInfo(point);
            GridViewMenu menu = null;
            GridMenuType type;
            if (hit.InColumnPanel)
            {
                type = GridMenuType.Column;
                if (OptionsMenu.EnableColumnMenu) menu = new GridViewColumnMenu(this, hit.Column);
            }
            else if (hit.InRow)
            {
                type = GridMenuType.Row;
                menu = new GridViewMenu(this);
            }
            else
            {
                type = GridMenuType.User;
            }
            var e = new PopupMenuShowingEventArgs(type, menu, hit, point);
            var h = PopupMenuShowing;
            if (h != null) h(this, e);
            if (!e.Allow || e.Menu == null || !e.Menu.Items.Any(i => i.Visible)) return;
            e.Menu.Show(GridControl.MenuManager, GridControl, point);
        }

        /// <summary>Shows the form listing the hidden columns; checking one shows it again.</summary>
        internal void ShowCustomization()
        {
            if (GridControl == null) return;
            if (_customizationForm == null || _customizationForm.IsDisposed)
            {
                var form = new Form
                {
                    Text = GridLocalizer.Active.GetLocalizedString(GridStringId.CustomizationCaption),
                    FormBorderStyle = FormBorderStyle.SizableToolWindow,
                    ShowInTaskbar = false,
                    StartPosition = FormStartPosition.Manual,
                    Size = new Size(200, 260),
                };
                // Lists every column allowed in the customization form, checked when visible, and
                // toggles visibility on check; DevExpress instead lists only the hidden columns
                // and shows or hides them by dragging them between the form and the column
                // headers.
                var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
                foreach (var column in Columns.Cast<GridColumn>().Where(c => c.OptionsColumn.ShowInCustomizationForm))
                    list.Items.Add(column, column.Visible);
                list.ItemCheck += (s, e) =>
                {
                    var column = (GridColumn)list.Items[e.Index];
                    if (!column.OptionsColumn.AllowShowHide) e.NewValue = e.CurrentValue;
                    else column.Visible = e.NewValue == CheckState.Checked;
                };
                form.Controls.Add(list);
                var owner = GridControl.FindForm();
                var screen = GridControl.PointToScreen(new Point(GridControl.Width - form.Width, GridControl.Height - form.Height));
                form.Location = screen;
                _customizationForm = form;
                if (owner != null) form.Show(owner);
                else form.Show();
                var show = ShowCustomizationForm;
                if (show != null) show(this, EventArgs.Empty);
            }
            else
            {
                _customizationForm.Activate();
            }
        }

        private void HideCustomization()
        {
            if (_customizationForm != null && !_customizationForm.IsDisposed) _customizationForm.Close();
            _customizationForm = null;
        }

        /// <summary>The open customization form (the column chooser), null when closed.</summary>
        public Form CustomizationForm
        {
            get { return _customizationForm == null || _customizationForm.IsDisposed ? null : _customizationForm; }
        }

        /// <summary>Asks for a filter in the criteria language and applies it.</summary>
        internal void ShowFilterEditor(GridColumn column)
        {
            // The filter is typed as a criteria string in a plain text box, unlike DevExpress,
            // whose filter editor builds the conditions in a visual tree.
            using (var form = new Form { Text = GridLocalizer.Active.GetLocalizedString(GridStringId.FilterEditorCaption), Size = new Size(420, 130), FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
            {
                var text = new TextBox { Dock = DockStyle.Top, Text = string.IsNullOrEmpty(ActiveFilterString) && column != null ? "[" + column.FieldName + "] = " : ActiveFilterString };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
                var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
                buttons.Controls.Add(ok);
                buttons.Controls.Add(cancel);
                form.Controls.Add(buttons);
                form.Controls.Add(text);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                while (form.ShowDialog(GridControl) == DialogResult.OK)
                {
                    try
                    {
                        ActiveFilterString = text.Text;
                        return;
                    }
                    catch (FormatException ex)
                    {
                        MessageBox.Show(form, GridLocalizer.Active.GetLocalizedString(GridStringId.FilterEditorInvalid) + Environment.NewLine + ex.Message);
                    }
                }
            }
        }

        // ---- sizing and scrolling ----

        /// <summary>Sizes every visible column to its contents.</summary>
        public void BestFitColumns()
        {
            foreach (var column in VisibleColumnList.ToList()) OnBestFit(column);
        }

        protected override void OnBestFit(GridColumn column)
        {
            if (!IsShown) return;
            int index = GridColumnIndex(column);
            if (index < 0) return;
            var gridColumn = _grid.Columns[index];
            int width = TextRenderer.MeasureText(gridColumn.HeaderText, _grid.ColumnHeadersDefaultCellStyle.Font ?? _grid.Font).Width + 24;
            int rows = OptionsView.BestFitMaxRowCount > 0 ? Math.Min(OptionsView.BestFitMaxRowCount, RowCount) : RowCount;
            for (int i = 0; i < rows; i++)
            {
                int handle = GetVisibleRowHandle(i);
                if (!IsDataRow(handle)) continue;
                var text = GetRowCellDisplayText(handle, column);
                width = Math.Max(width, TextRenderer.MeasureText(text, _grid.DefaultCellStyle.Font ?? _grid.Font).Width + 8);
            }
            column.RawWidth = Math.Max(column.MinWidth, width);
            _syncing = true;
            try
            {
                if (_grid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill) gridColumn.FillWeight = column.Width;
                else gridColumn.Width = column.Width;
            }
            finally
            {
                _syncing = false;
            }
        }

        /// <summary>The top shown row's position among the shown rows.</summary>
        public int TopRowIndex
        {
            get { return _grid == null || _grid.RowCount == 0 ? 0 : Math.Max(0, _grid.FirstDisplayedScrollingRowIndex); }
            set
            {
                if (_grid == null || _grid.RowCount == 0) return;
                try
                {
                    _grid.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(value, _grid.RowCount - 1));
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        /// <summary>Scrolls so that a column is shown.</summary>
        public void MakeColumnVisible(GridColumn column)
        {
            int index = GridColumnIndex(column);
            if (index < 0 || _grid.Columns[index].Frozen) return;
            try
            {
                var rect = _grid.GetColumnDisplayRectangle(index, false);
                if (rect.Width < _grid.Columns[index].Width) _grid.FirstDisplayedScrollingColumnIndex = index;
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>Scrolls so that a row is shown.</summary>
        public void MakeRowVisible(int rowHandle)
        {
            MakeRowVisible(rowHandle, false);
        }

        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            if (_grid == null) return;
            int index = DisplayIndex(rowHandle);
            if (index < 0 || index >= _grid.RowCount || IsRowVisible(rowHandle) == RowVisibleState.Visible) return;
            TopRowIndex = index;
        }

        public RowVisibleState IsRowVisible(int rowHandle)
        {
            if (_grid == null || !_grid.IsHandleCreated) return RowVisibleState.Hidden;
            int index = DisplayIndex(rowHandle);
            if (index < 0 || index >= _grid.RowCount) return RowVisibleState.Hidden;
            int first = _grid.FirstDisplayedScrollingRowIndex;
            int full = _grid.DisplayedRowCount(false);
            int partial = _grid.DisplayedRowCount(true);
            if (first < 0) return RowVisibleState.Hidden;
            if (index >= first && index < first + full) return RowVisibleState.Visible;
            if (index >= first && index < first + partial) return RowVisibleState.Partially;
            return RowVisibleState.Hidden;
        }

        // ---- selection ----

        private void OnGridSelectionChanged(object sender, EventArgs e)
        {
            if (_selectionLock > 0) return;
            var h = SelectionChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        /// <summary>The handles of the selected rows (the focused row when multi-selection is off).</summary>
        public int[] GetSelectedRows()
        {
            if (!OptionsSelection.MultiSelect || _grid == null)
                return IsValidRowHandle(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0];
            return _grid.SelectedRows.Cast<DataGridViewRow>().Select(r => HandleAt(r.Index))
                .Where(h => h != GridControl.InvalidRowHandle && h != GridControl.NewItemRowHandle)
                .OrderBy(h => GetVisibleIndex(h)).ToArray();
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        public void SelectRow(int rowHandle)
        {
            SetSelected(rowHandle, true);
        }

        public void UnselectRow(int rowHandle)
        {
            SetSelected(rowHandle, false);
        }

        private void SetSelected(int rowHandle, bool selected)
        {
            if (_grid == null) return;
            if (!OptionsSelection.MultiSelect)
            {
                if (selected) FocusedRowHandle = rowHandle;
                return;
            }
            int index = DisplayIndex(rowHandle);
            if (index < 0 || index >= _grid.RowCount || _grid.Rows[index].Selected == selected) return;
            _grid.Rows[index].Selected = selected;
        }

        /// <summary>Selects the rows shown from one row to another.</summary>
        public void SelectRows(int startRowHandle, int endRowHandle)
        {
            int a = GetVisibleIndex(startRowHandle), b = GetVisibleIndex(endRowHandle);
            if (a < 0 || b < 0) return;
            BeginSelection();
            try
            {
                for (int i = Math.Min(a, b); i <= Math.Max(a, b); i++) SelectRow(GetVisibleRowHandle(i));
            }
            finally
            {
                EndSelection();
            }
        }

        /// <summary>Removes the records of the selected rows from the data source.</summary>
        public void DeleteSelectedRows()
        {
            var rows = GetSelectedRows().Where(IsDataRow).Select(GetRow).ToList();
            BeginDataUpdate();
            try
            {
                foreach (var row in rows) DeleteRowObject(row);
            }
            finally
            {
                EndDataUpdate();
            }
        }

        public void SelectAll()
        {
            if (_grid != null && OptionsSelection.MultiSelect) _grid.SelectAll();
        }

        public void ClearSelection()
        {
            if (_grid != null) _grid.ClearSelection();
        }

        /// <summary>Selects the focused row only.</summary>
        public void UpdateSelectionAccordingToFocusedRow()
        {
            BeginSelection();
            try
            {
                ClearSelection();
                SelectRow(FocusedRowHandle);
            }
            finally
            {
                EndSelection();
            }
        }

        public void BeginSelection()
        {
            _selectionLock++;
        }

        public void EndSelection()
        {
            if (_selectionLock > 0 && --_selectionLock == 0) OnGridSelectionChanged(this, EventArgs.Empty);
        }

        // ---- in-place editor ----

        /// <summary>The editor open in the focused cell, null when none is open.</summary>
        public BaseEdit ActiveEditor { get { return _editor; } }

        /// <summary>Opens an editor (the column's repository item) in the focused cell.</summary>
        public bool ShowEditor()
        {
            if (!IsShown || _editor != null) return _editor != null;
            int handle = FocusedRowHandle;
            var column = FocusedColumn ?? VisibleColumnList.FirstOrDefault(c => c.OptionsColumn.AllowFocus);
            if (column == null || !(IsDataRow(handle) || handle == GridControl.NewItemRowHandle) || !CanEdit(column)) return false;
            if (!RaiseShowingEditor()) return false;
            RepositoryItem item = GetColumnEdit(column);
            var custom = CustomRowCellEdit;
            if (custom != null)
            {
                var args = new CustomRowCellEditEventArgs(handle, column, item);
                custom(this, args);
                item = args.RepositoryItem;
            }
            if (item == null) item = new RepositoryItemTextEdit();
            int rowIndex = DisplayIndex(handle), columnIndex = GridColumnIndex(column);
            if (rowIndex < 0 || columnIndex < 0) return false;
            MakeRowVisible(handle);
            var bounds = _grid.GetCellDisplayRectangle(columnIndex, rowIndex, false);
            if (bounds.Width <= 0 || bounds.Height <= 0) return false;

            // The editor takes the cell's value before it gets the item's handlers, so opening it
            // raises no EditValueChanging/EditValueChanged of the item.
            var editor = item.CreateEditor(handle == GridControl.NewItemRowHandle ? null : GetRowCellValue(handle, column));
            editor.InplaceType = true;
            editor.IsModified = false;
            editor.Bounds = bounds;
            editor.KeyDown += OnEditorKeyDown;
            editor.Leave += OnEditorLeave;
            _editor = editor;
            _editorColumn = column;
            _editorRowHandle = handle;
            _grid.Controls.Add(editor);
            editor.Focus();
            RaiseShownEditor();
            return true;
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (sender != _editor || e.Handled) return;
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    if (e.Modifiers != Keys.None || _editor is MemoEdit) return;
                    e.Handled = true;
                    CloseEditor();
                    break;
                case Keys.Escape:
                    e.Handled = true;
                    HideEditor();
                    break;
                case Keys.Tab:
                    e.Handled = true;
                    if (CloseEditor()) MoveFocusedColumn(e.Shift ? -1 : 1);
                    break;
            }
        }

        private void MoveFocusedColumn(int delta)
        {
            var columns = VisibleColumnList.Where(c => c.OptionsColumn.AllowFocus && c.OptionsColumn.TabStop).ToList();
            int index = columns.IndexOf(FocusedColumn) + delta;
            if (index >= 0 && index < columns.Count) FocusedColumn = columns[index];
            // from the last cell, on to the first cell of the next row (the new-item row after the last row)
            else if (delta > 0 && columns.Count > 0 && HandleAt(DisplayIndex(FocusedRowHandle) + 1) != GridControl.InvalidRowHandle)
            {
                FocusedRowHandle = HandleAt(DisplayIndex(FocusedRowHandle) + 1);
                FocusedColumn = columns[0];
            }
        }

        private void OnEditorLeave(object sender, EventArgs e)
        {
            if (sender != _editor) return;
            _grid.BeginInvoke(new Action(() =>
            {
                if (_editor == sender && !_editor.ContainsFocus) CloseEditor();
            }));
        }

        // The open editor (also one that takes no focus, a check box) is closed, its value saved, and the
        // focused row validated and its edit ended, as the focus leaves the grid, before what took it
        // (a dialog's OK, a Save button) acts.
        private void OnGridLeave(object sender, EventArgs e)
        {
            if (_editor != null && !CloseEditor()) return;
            if (ValidateRowBeforeLeave(FocusedRowHandle)) EndRowEdit(FocusedRowHandle);
        }

        /// <summary>Saves the open editor's value to the cell; false when validation refused it.</summary>
        public bool PostEditor()
        {
            if (_editor == null) return true;
            if (!_editor.DoValidate()) return false;
            var e = RaiseValidatingEditor(_editor.EditValue);
            if (!e.Valid)
            {
                RaiseInvalidValueException(e.ErrorText ?? "Invalid value", e.Value);
                return false;
            }
            if (!_editor.IsModified && Equals(e.Value, _editor.EditValue)) return true;
            var editor = _editor;
            object value = e.Value;
            int handle = _editorRowHandle;
            var column = _editorColumn;
            if (!Equals(GetRowCellValue(handle, column), value) || handle == GridControl.NewItemRowHandle)
            {
                SetRowCellValue(handle, column, value);
                MarkFocusedRowModified();
            }
            editor.IsModified = false;
            return true;
        }

        /// <summary>Posts and closes the open editor; false when its value was refused.</summary>
        public bool CloseEditor()
        {
            if (_editor == null) return true;
            if (!PostEditor()) return false;
            HideEditor();
            return true;
        }

        /// <summary>Closes the open editor without saving its value.</summary>
        internal void HideEditor()
        {
            if (_editor == null) return;
            var editor = _editor;
            _editor = null;
            _editorColumn = null;
            editor.KeyDown -= OnEditorKeyDown;
            editor.Leave -= OnEditorLeave;
            bool hadFocus = editor.ContainsFocus;
            if (editor.Parent != null) editor.Parent.Controls.Remove(editor);
            editor.Dispose();
            RaiseHiddenEditor();
            if (_grid != null && hadFocus) _grid.Focus();
            if (_grid != null) _grid.Invalidate();
        }

        // ---- rows ----

        public override void RefreshData()
        {
            if (_editor != null) HideEditor();
            base.RefreshData();
            Invalidate();
        }

        /// <summary>Writes the shown rows of the visible columns to a CSV file (display texts).</summary>
        public void ExportToCsv(string filePath)
        {
            ExportToCsv(filePath, new DevExpress.XtraPrinting.CsvExportOptions(",", Encoding.UTF8, DevExpress.XtraPrinting.TextExportMode.Text));
        }

        /// <summary>Writes the shown rows of the visible columns to a CSV file with the options' separator and
        /// encoding, as display texts or as values.</summary>
        public void ExportToCsv(string filePath, DevExpress.XtraPrinting.CsvExportOptions options)
        {
            var columns = VisibleColumnList;
            string separator = options.Separator;
            bool asText = options.TextExportMode == DevExpress.XtraPrinting.TextExportMode.Text;
            var text = new StringBuilder();
            text.AppendLine(string.Join(separator, columns.Select(c => Csv(c.HeaderText, separator))));
            for (int i = 0; i < RowCount; i++)
            {
                int handle = GetVisibleRowHandle(i);
                if (IsGroupRow(handle))
                {
                    text.AppendLine(Csv(GroupRowText(GetGroup(handle)), separator));
                    continue;
                }
                text.AppendLine(string.Join(separator, columns.Select(c => Csv(asText ? GetRowCellDisplayText(handle, c) : Convert.ToString(GetRowCellValue(handle, c), CultureInfo.InvariantCulture), separator))));
            }
            File.WriteAllText(filePath, text.ToString(), options.Encoding);
        }

        private static string Csv(string value, string separator)
        {
            value = value ?? string.Empty;
            return value.Contains(separator) || value.IndexOfAny(new[] { '"', '\r', '\n' }) >= 0 ? "\"" + value.Replace("\"", "\"\"") + "\"" : value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) HideCustomization();
            base.Dispose(disposing);
        }
    }
}
