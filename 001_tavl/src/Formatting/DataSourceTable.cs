/*
 * Turns a sequence of source objects into DataTable rows and shows them in a DevExpress grid view.
 * Each column's behaviour is set through a fluent config object, and the config is stored as
 * entries in the column's ExtendedProperties. Fill reads the value selectors to build rows,
 * InitView reads the Hidden, CanBeShown and Constant flags to add, hide or remove grid columns,
 * and the static display-text handler reads the display-text selectors. SetDataSourceView must run
 * before Update or UpdateView can reach a view, because it stores the view's refresh and
 * column-lookup callbacks on the table.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using tavl.Extensions;

namespace tavl.Formatting
{
    public abstract class DataSourceTable : DataTable
    {
        /// <summary>
        /// Set by SetDataSourceView to the view's RefreshData; until then UpdateView does nothing.
        /// A later call for another view replaces it.
        /// </summary>
        private Action _updateView;
        /// <summary>
        /// Column lookup by field name on the bound view; ShowColumn and HideColumn silently do
        /// nothing while it is null.
        /// </summary>
        private Func<string, GridColumn> _getGridColumn;
        protected DataSourceTable()
        {
        }
        protected DataSourceTable(string name) : base(name)
        {
        }
        public DataColumn Column<T>(string name, Action<IDataColumnConfig<object, T>> callback)
        {
            // An existing column with the same name is reused and keeps its original type; only a
            // new column gets typeof(T). Calling Column twice for one name therefore replaces that
            // column's stored configuration.
            var dataColumn = Columns.Contains(name) ? Columns[name] : Columns.Add(name, typeof(T));

            var config = new DataColumnConfig<object, T>();
            callback(config);
            config.Apply(dataColumn);

            return dataColumn;
        }
        /// <summary>
        /// The enumerable is read exactly once, after the old rows are cleared, so an empty
        /// sequence leaves the table empty.
        /// </summary>
        protected virtual void Fill(IEnumerable enumerable)
        {
            BeginLoadData();
            try
            {
                Rows.Clear();
                // Selectors are ordered by Ordinal so the array lines up position by position with
                // the object[] that Rows.Add expects. Columns without a ValueSelector yield
                // DBNull.
                var valueSelectors = Columns.Cast<DataColumn>()
                                         .OrderBy(x => x.Ordinal)
                                         .Select(GetValueSelector)
                                         .ToArray();
                foreach (var item in enumerable)
                {
                    Rows.Add(valueSelectors.Select(x => x(item))
                                        .ToArray());
                }
            }
            finally
            {
                EndLoadData();
            }
        }
        /// <summary>
        /// Recomputes one column for every existing row on the UI thread. The returned task is
        /// whatever OnUiThread returns for this work.
        /// </summary>
        public virtual Task Update(DataColumn dataColumn, Func<DataRow, object> valueSelector)
        {
            if (dataColumn == null) { throw new ArgumentNullException("dataColumn"); }

            if (valueSelector == null) { throw new ArgumentNullException("valueSelector"); }

            return MainForm.Instance.OnUiThread(() =>
            {
                BeginLoadData();
                try
                {
                    var ordinal = dataColumn.Ordinal;
                    foreach (var row in this.AsEnumerable())
                    {
                        var value = valueSelector(row);

                        row[ordinal] = value;
                    }

                    // A column marked Hidden is not forced visible here. A column hidden only
                    // because it had no data in InitView becomes visible once it is updated.
                    if (!IsHidden(dataColumn))
                    {
                        ShowColumn(dataColumn);
                    }
                }
                finally
                {
                    EndLoadData();
                }

                // The refresh runs after EndLoadData, so the grid sees the finished values rather
                // than a half-updated table.
                UpdateView();
            });
        }
        /// <summary>
        /// Makes the grid view show the table: its columns are offered to the view, value changes
        /// refresh it, and the cells show the columns' display texts.
        /// </summary>
        public static void SetDataSourceView(GridView view, DataSourceTable table)
        {
            if (view == null || table == null)
            {
                return;
            }
            table._updateView = view.RefreshData;
            // The method group is bound to this view's Columns collection. Later lookups therefore
            // go to the grid columns as they stand at lookup time.
            table._getGridColumn = view.Columns.ColumnByFieldName;
            table.InitView(view);
            // Removing the handler first keeps it attached only once when the same view is set up
            // again. The handler is static and finds the table through the view's data source, so
            // one handler serves every table.
            view.CustomColumnDisplayText -= OnGetDisplayText;
            view.CustomColumnDisplayText += OnGetDisplayText;
        }
        public string GetDisplayText(DataColumn dataColumn, DataRow dataRow)
        {
            // The cell value is passed to the column's display-text selector together with the
            // row. The fallback selector calls ToString, and DBNull.Value.ToString() is an empty
            // string, so empty cells show "-".
            var str = GetDisplayTextSelector(dataColumn)(dataRow, dataRow[dataColumn]);
            return string.IsNullOrWhiteSpace(str) ? "-" : str;
        }
        private static Func<object, object> GetValueSelector(DataColumn dataColumn)
        {
            if (dataColumn == null)
            {
                throw new ArgumentNullException("dataColumn");
            }
            var valueSelector = dataColumn.ExtendedProperties["ValueSelector"] as Func<object, object>;
            // Columns added directly, without Column<T>, have no selector and are filled with
            // DBNull.
            return valueSelector ?? new Func<object, object>(_ => DBNull.Value);
        }
        private static Func<DataRow, object, string> GetDisplayTextSelector(DataColumn dataColumn)
        {
            if (dataColumn == null)
            {
                throw new ArgumentNullException("dataColumn");
            }
            var displayTextSelector = dataColumn.ExtendedProperties["DisplayTextSelector"] as Func<DataRow, object, string>;
            // The fallback gives null for a null value and ToString otherwise. GetDisplayText
            // turns null into "-".
            return displayTextSelector ?? new Func<DataRow, object, string>((_, x) => x == null ? null : x.ToString());
        }
        /// <summary>
        /// Synchronises the view's grid columns with the table's columns, creating, hiding or
        /// removing grid columns.
        /// </summary>
        private void InitView(ColumnView view)
        {
            var offeredNames = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            var columns = view.Columns;
            var constantNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var visibleFieldNames = view.VisibleColumns
                            .Cast<GridColumn>()
                            .Select(c => c.FieldName)
                            .ToArray();
            foreach (var column in Columns.Cast<DataColumn>())
            {
                var columnName = column.ColumnName;
                // Columns never configured have no "Constant" entry, and IsConstant then defaults
                // to true, so such columns are never hidden for lacking data.
                var isConstant = IsConstant(column);
                if (isConstant)
                {
                    constantNames.Add(column.ColumnName);
                }
                // A non-constant column with no non-null value in any row is treated as hidden.
                // For example, a column filled entirely with DBNull after Fill is not shown at
                // first, but is still added when CanBeShown is true.
                var isHidden = IsHidden(column) || (!isConstant && !HasData(column));
                var canBeShown = CanBeShown(column);
                // Because CanBeShown defaults to true, a column is skipped only when it is hidden
                // and was configured with Hidden(false).
                if (!isHidden || canBeShown)
                {
                    var gridColumn = columns.ColumnByFieldName(columnName);
                    if (gridColumn == null)
                    {
                        gridColumn = columns.AddVisible(columnName, GetCaption(column));
                        gridColumn.Name = columnName;
                        // The DBNull tag marks grid columns created by this method. The removal
                        // loop below deletes only those and merely hides columns that already
                        // existed on the view.
                        gridColumn.Tag = DBNull.Value;
                        gridColumn.OptionsColumn.AllowEdit = false;
                        gridColumn.OptionsColumn.ReadOnly = true;
                        gridColumn.OptionsColumn.AllowFocus = false;
                        gridColumn.OptionsFilter.AllowFilter = false;
                        gridColumn.OptionsFilter.AllowAutoFilter = false;
                        // A hidden but showable column is added invisible, so the user can still
                        // turn it on from the customization form.
                        gridColumn.Visible = !isHidden;
                    }
                    else if (!visibleFieldNames.Contains(gridColumn.FieldName) && gridColumn.Visible && isHidden)
                    {
                        gridColumn.Visible = false;
                    }
                    gridColumn.OptionsColumn.ShowInCustomizationForm = true;
                    gridColumn.OptionsColumn.AllowShowHide = true;
                    offeredNames.Add(columnName);
                }
            }
            // Grid columns whose field is neither offered nor constant are removed or hidden here.
            // After RemoveAt the next column shifts into index i, so i is stepped back to avoid
            // skipping it.
            for (var i = 0; i < columns.Count; i++)
            {
                var gridColumn = columns[i];
                if (!constantNames.Contains(gridColumn.FieldName) && !offeredNames.Contains(gridColumn.FieldName))
                {
                    if (gridColumn.Tag is DBNull)
                    {
                        columns.RemoveAt(i);
                        i = i - 1;
                    }
                    else
                    {
                        gridColumn.OptionsColumn.ShowInCustomizationForm = false;
                        gridColumn.OptionsColumn.AllowShowHide = false;
                        gridColumn.Visible = false;
                    }
                }
            }
        }
        private GridColumn GetGridColumn(DataColumn dataColumn)
        {
            var getGridColumn = _getGridColumn;
            return getGridColumn == null ? null : getGridColumn(dataColumn.ColumnName);
        }
        private void ShowColumn(DataColumn dataColumn)
        {
            var gridColumn = GetGridColumn(dataColumn);
            if (gridColumn != null)
            {
                gridColumn.Visible = true;
            }
        }
        private void HideColumn(DataColumn dataColumn)
        {
            var gridColumn = GetGridColumn(dataColumn);
            if (gridColumn != null)
            {
                gridColumn.Visible = false;
            }
        }
        private bool HasData(DataColumn dataColumn)
        {
            var ordinal = dataColumn.Ordinal;
            // The column counts as having data if at least one row's value at this ordinal passes
            // IsNotDbNull.
            return this.AsEnumerable().Any(x => x.IsNotDbNull(ordinal));
        }
        /// <summary>
        /// Returns null when the property is missing or not a bool, which lets each caller choose
        /// its own default.
        /// </summary>
        private static bool? GetBool(DataColumn dataColumn, string property)
        {
            var value = dataColumn.ExtendedProperties[property];
            if (value is bool)
            {
                return (bool?)value;
            }
            return null;
        }
        private static bool IsHidden(DataColumn dataColumn)
        {
            return GetBool(dataColumn, "Hidden") ?? false;
        }
        private static bool CanBeShown(DataColumn dataColumn)
        {
            return GetBool(dataColumn, "CanBeShown") ?? true;
        }
        private static bool IsConstant(DataColumn dataColumn)
        {
            return GetBool(dataColumn, "Constant") ?? true;
        }
        private static string GetCaption(DataColumn dataColumn)
        {
            var captionSelector = dataColumn.ExtendedProperties["CaptionSelector"] as Func<string>;
            if (captionSelector != null)
            {
                return captionSelector();
            }
            // When no caption selector is stored, DataColumn.Caption is used. That property falls
            // back to ColumnName when no caption was set.
            return dataColumn.Caption ?? dataColumn.ColumnName;
        }
        protected void UpdateView()
        {
            var updateView = _updateView;
            if (updateView != null)
            {
                updateView();
            }
        }
        /// <summary>
        /// Applies only to GridViews whose DataSource is a SafeBindingSource wrapping a
        /// DataSourceTable. In every other case, and for rows or columns that do not resolve, the
        /// grid keeps its own text.
        /// </summary>
        private static void OnGetDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            var columnView = sender as GridView;
            if (columnView == null)
            {
                return;
            }
            var bindingSource = columnView.DataSource as SafeBindingSource;
            if (bindingSource == null)
            {
                return;
            }
            var table = bindingSource.DataSource as tavl.Formatting.DataSourceTable;
            if (table == null)
            {
                return;
            }
            var listSourceRowIndex = e.ListSourceRowIndex;
            // The list-source index is checked against the table's row count before the row is
            // fetched through the row handle.
            if (listSourceRowIndex < 0 || table.Rows.Count <= listSourceRowIndex)
            {
                return;
            }
            var column = table.Columns[e.Column.FieldName];
            if (column == null)
            {
                return;
            }
            var row = columnView.GetRow(e.RowHandle) as DataRowView;
            if (row == null)
            {
                return;
            }
            var dataRow = row.Row;
            e.DisplayText = table.GetDisplayText(column, dataRow);
        }
        /// <summary>
        /// Collects one column's settings through chained calls, then writes them into the column's
        /// ExtendedProperties in Apply. Each single-valued setter throws if it is called a second
        /// time on the same config.
        /// </summary>
        protected sealed class DataColumnConfig<TSource, T> : IDataColumnConfig<TSource, T>
        {
            /// <summary>
            /// Display texts keyed by the exact runtime type of the cell value, checked before the
            /// row-based default.
            /// </summary>
            private readonly IDictionary<Type, Func<DataRow, object, string>> _displayTextSelectors = new Dictionary<Type, Func<DataRow, object, string>>();
            private Func<string> _captionSelector;
            private Func<object> _defaultValueSelector;
            private Func<TSource, object> _valueSelector;
            private Func<DataRow, string> _defaultDisplayTextSelector;
            private bool _hidden;
            private bool _canBeShown = true;
            private bool _constant;
            public IDataColumnConfig<TSource, T> Caption(string caption)
            {
                return Caption(() => caption);
            }
            public IDataColumnConfig<TSource, T> Caption(Func<string> captionSelector)
            {
                if (_captionSelector != null)
                {
                    throw new InvalidOperationException("The caption selector has already been set.");
                }
                _captionSelector = captionSelector;
                return this;
            }
            public IDataColumnConfig<TSource, T> Value(object value)
            {
                return Value(() => value);
            }
            public IDataColumnConfig<TSource, T> Value(Func<object> valueSelector)
            {
                if (_defaultValueSelector != null)
                {
                    throw new InvalidOperationException("The default value selector has already been set.");
                }
                _defaultValueSelector = valueSelector;
                return this;
            }
            public IDataColumnConfig<TSource, T> Value(Func<TSource, object> valueSelector)
            {
                if (_valueSelector != null)
                {
                    throw new InvalidOperationException("The value selector has already been set.");
                }
                _valueSelector = valueSelector;
                return this;
            }
            public IDataColumnConfig<TSource, T> Display(string displayText)
            {
                return Display(_ => displayText);
            }
            public IDataColumnConfig<TSource, T> Display(Func<string> displayTextSelector)
            {
                return Display(_ => displayTextSelector());
            }
            public IDataColumnConfig<TSource, T> Display(Func<DataRow, string> displayTextSelector)
            {
                if (_defaultDisplayTextSelector != null)
                {
                    throw new InvalidOperationException("The default display text selector has already been set.");
                }
                _defaultDisplayTextSelector = displayTextSelector;
                return this;
            }
            public IDataColumnConfig<TSource, T> Display<TValue>(Func<DataRow, TValue, string> displayTextSelector)
            {
                // Dictionary.Add throws if a selector for the same TValue was already registered.
                // Lookup uses value.GetType(), so a selector registered for a base class or
                // interface does not match values of a derived type.
                _displayTextSelectors.Add(typeof(TValue), (dataRow, x) => displayTextSelector(dataRow, (TValue)x));
                return this;
            }
            /// <summary>
            /// With the default argument the column is hidden and also kept out of the view
            /// entirely, unless it is not Constant and InitView ends up treating it as showable.
            /// </summary>
            public IDataColumnConfig<TSource, T> Hidden(bool canBeShown = false)
            {
                _hidden = true;
                _canBeShown = canBeShown;
                return this;
            }
            public IDataColumnConfig<TSource, T> Constant()
            {
                _constant = true;
                return this;
            }
            /// <summary>
            /// Every key is written, including null selectors, so a reused column loses any
            /// settings from an earlier config.
            /// </summary>
            public void Apply(DataColumn dataColumn)
            {
                SetCaption(dataColumn, _captionSelector);
                // The row value selector and the display selector are built as closures over the
                // config's current settings.
                SetValue(dataColumn, CreateValueSelector());
                SetDisplayText(dataColumn, CreateDisplayTextSelector());
                dataColumn.ExtendedProperties["Hidden"] = _hidden;
                dataColumn.ExtendedProperties["CanBeShown"] = _canBeShown;
                dataColumn.ExtendedProperties["Constant"] = _constant;
            }
            private static void SetCaption(DataColumn dataColumn, Func<string> captionSelector)
            {
                dataColumn.ExtendedProperties["CaptionSelector"] = captionSelector;
            }
            private static void SetValue(DataColumn dataColumn, Func<object, object> valueSelector)
            {
                dataColumn.ExtendedProperties["ValueSelector"] = valueSelector;
            }
            private static void SetDisplayText(DataColumn dataColumn, Func<DataRow, object, string> displayTextSelector)
            {
                dataColumn.ExtendedProperties["DisplayTextSelector"] = displayTextSelector;
            }
            private Func<object, object> CreateValueSelector()
            {
                var valueSelector = _valueSelector;
                var defaultValueSelector = _defaultValueSelector;
                // The per-item selector applies only when the item is a TSource. Otherwise the
                // default value is used, or DBNull if none was set. For example, with Value(5)
                // alone, every row gets 5, and with neither set, DBNull.
                return x => x is TSource && valueSelector != null
                                ? valueSelector((TSource)x)
                                : defaultValueSelector == null
                                      ? DBNull.Value
                                      : defaultValueSelector();
            }
            private Func<DataRow, object, string> CreateDisplayTextSelector()
            {
                // The dictionary itself is captured, so Display<TValue> calls made after Apply
                // still affect the column. The default selector is captured as it is at this
                // point.
                var displayTextSelectors = _displayTextSelectors;
                var defaultDisplayTextSelector = _defaultDisplayTextSelector;
                return (dataRow, value) =>
                {
                    Func<DataRow, object, string> func;
                    // The order is: a type-specific selector, then the row-based default, then
                    // ToString. A DBNull cell matches a type entry only if one was registered for
                    // DBNull; otherwise it falls through to the default selector.
                    return value != null && displayTextSelectors.TryGetValue(value.GetType(), out func)
                                ? func(dataRow, value)
                                : defaultDisplayTextSelector != null
                                      ? defaultDisplayTextSelector(dataRow)
                                      : value == null
                                            ? null
                                            : value.ToString();
                };
            }
        }
    }
    /// <summary>
    /// Typed variant whose Column&lt;T&gt; hands TSource to the config. This lets
    /// Value(Func&lt;TSource, object&gt;) receive the source items that Fill enumerates.
    /// </summary>
    public sealed class DataSourceTable<TSource> : DataSourceTable
    {
        public DataSourceTable()
        {
        }
        public DataSourceTable(string name) : base(name)
        {
        }
        /// <summary>
        /// This hides the base Column&lt;T&gt;. Both versions share the reuse-by-name behaviour,
        /// but here the value selector only fires for TSource items.
        /// </summary>
        public DataColumn Column<T>(string name, Action<IDataColumnConfig<TSource, T>> callback)
        {
            var dataColumn = Columns.Contains(name) ? Columns[name] : Columns.Add(name, typeof(T));

            var config = new DataColumnConfig<TSource, T>();
            callback(config);
            config.Apply(dataColumn);

            return dataColumn;
        }
        public void Fill(IEnumerable<TSource> enumerable)
        {
            // Delegates to the protected non-generic Fill, which casts each item back to TSource
            // inside the stored value selectors.
            base.Fill(enumerable);
        }
    }
}
