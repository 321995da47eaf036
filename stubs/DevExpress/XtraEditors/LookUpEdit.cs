// Stands in for DevExpress (DevExpress.XtraEditors.LookUpEdit, RepositoryItemLookUpEdit and the
// lookup popup): lists the rows of DataSource by DisplayMember and puts the ValueMember of the
// chosen row into EditValue.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A column of the lookup popup: a field of the data source with caption, width and format.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; Caption = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName) { Caption = caption; }
        public LookUpColumnInfo(string fieldName, int width) : this(fieldName) { Width = width; }
        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption, width)
        {
            FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment;
        }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment)
        {
            SortOrder = sortOrder;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; } = true;
        public HorzAlignment Alignment { get; set; }
        public ColumnSortOrder SortOrder { get; set; }

        internal string Format(object value)
        {
            if (value == null || value is DBNull) return "";
            return new FormatInfo { FormatType = FormatType, FormatString = FormatString ?? "" }.GetDisplayText(value);
        }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
        public LookUpColumnInfo this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
        public int VisibleCount => this.Count(c => c.Visible);
        public LookUpColumnInfo GetVisibleColumn(int index) => this.Where(c => c.Visible).ElementAtOrDefault(index);
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The rows of a lookup's data source and the reading of their fields.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = "", valueMember = "";

        public override string EditorTypeName => "LookUpEditBase";

        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (ListBindingHelper.GetList(dataSource, null) is IBindingList old) old.ListChanged -= OnListChanged;
                dataSource = value;
                if (ListBindingHelper.GetList(dataSource, null) is IBindingList list) list.ListChanged += OnListChanged;
                OnPropertiesChanged();
            }
        }

        /// <summary>Rows added, changed or removed: the shown text is looked up again.</summary>
        void OnListChanged(object sender, ListChangedEventArgs e) => OwnerEdit?.RefreshDisplay();

        protected override void Dispose(bool disposing)
        {
            if (disposing && ListBindingHelper.GetList(dataSource, null) is IBindingList list) list.ListChanged -= OnListChanged;
            base.Dispose(disposing);
        }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnPropertiesChanged(); } }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemLookUpEditBase source)
            {
                displayMember = source.displayMember; valueMember = source.valueMember;
                DataSource = source.dataSource;
            }
        }

        /// <summary>The rows of DataSource (a DataTable's rows as DataRowViews).</summary>
        internal IList Rows => dataSource == null ? (IList)Array.Empty<object>() : ListBindingHelper.GetList(dataSource, null) as IList ?? Array.Empty<object>();

        internal object GetFieldValue(object row, string field)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(field)) return row;
            var property = TypeDescriptor.GetProperties(row).Find(field, true);
            if (property == null && Rows is ITypedList typed) property = typed.GetItemProperties(null).Find(field, true);
            return property?.GetValue(row);
        }

        /// <summary>
        /// Keys match loosely in this stub. Numbers of different types match by value, so an int 5
        /// equals a long 5 or a decimal 5.0. Other values of different types match by text, so the
        /// string "5" equals the int 5. DevExpress compares a key with the row's field as it is, so
        /// there a mismatched type finds no row.
        /// </summary>
        internal static bool ValuesEqual(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { }
            }
            return a.GetType() != b.GetType() && string.Equals(Convert.ToString(a), Convert.ToString(b));
        }

        internal int GetIndexByKeyValue(object keyValue)
        {
            if (keyValue == null || keyValue is DBNull) return -1;
            var rows = Rows;
            for (int i = 0; i < rows.Count; i++)
                if (ValuesEqual(GetFieldValue(rows[i], valueMember), keyValue)) return i;
            return -1;
        }

        /// <summary>The index of the first row whose field holds the value, or -1.</summary>
        public int GetDataSourceRowIndex(string fieldName, object value)
        {
            var rows = Rows;
            for (int i = 0; i < rows.Count; i++)
                if (ValuesEqual(GetFieldValue(rows[i], fieldName), value)) return i;
            return -1;
        }

        internal object GetDataSourceRowByKeyValue(object keyValue)
        {
            int index = GetIndexByKeyValue(keyValue);
            return index < 0 ? null : Rows[index];
        }

        public object GetDataSourceRowByDisplayValue(object displayValue)
        {
            foreach (var row in Rows)
                if (ValuesEqual(GetFieldValue(row, displayMember), displayValue)) return row;
            return null;
        }

        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            var rows = Rows;
            return rowIndex >= 0 && rowIndex < rows.Count ? GetFieldValue(rows[rowIndex], fieldName) : null;
        }


        protected override string FormatValue(FormatInfo format, object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            var row = GetDataSourceRowByKeyValue(editValue);
            if (row == null) return dataSource == null ? Convert.ToString(editValue) : NullText;
            var display = GetFieldValue(row, displayMember);
            return format.IsEmpty ? Convert.ToString(display) : format.GetDisplayText(display);
        }

        internal override string GetEditText(object editValue) => GetDisplayText(editValue);
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit()
        {
            Columns = new LookUpColumnInfoCollection();
            AppearanceDropDownHeader = NewAppearance();
        }

        /// <summary>Text layout of the popup's column headers.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceDropDownHeader { get; }

        public override string EditorTypeName => "LookUpEdit";
        protected override BaseEdit CreateEditorInstance() => new LookUpEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LookUpColumnInfoCollection Columns { get; }
        public bool ShowHeader { get; set; } = true;
        /// <summary>
        /// ShowFooter, SortColumnIndex and BestFitMode are stored and copied by Assign but nothing
        /// here reads them, so the popup has no footer and its columns keep their set widths,
        /// unlike DevExpress, which shows a footer and can fit columns to their content.
        /// </summary>
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
        public int SortColumnIndex { get; set; }
        public BestFitMode BestFitMode { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemLookUpEdit source)
            {
                Columns.Clear();
                foreach (var c in source.Columns) Columns.Add(c);
                ShowHeader = source.ShowHeader; ShowFooter = source.ShowFooter; ShowLines = source.ShowLines;
                DropDownRows = source.DropDownRows; SortColumnIndex = source.SortColumnIndex;
                BestFitMode = source.BestFitMode;
                AppearanceDropDownHeader.Assign(source.AppearanceDropDownHeader);
            }
        }

        /// <summary>The columns the popup shows: the visible Columns, else DisplayMember alone.</summary>
        internal IList<LookUpColumnInfo> PopupColumns
        {
            get
            {
                var visible = Columns.Where(c => c.Visible).ToList();
                if (visible.Count == 0) visible.Add(new LookUpColumnInfo(DisplayMember, DisplayMember, 100));
                return visible;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The lookup popup: a list of the data source rows in the lookup's columns.</summary>
    public class PopupLookUpEditForm : PopupBaseForm
    {
        readonly ListView list;

        public PopupLookUpEditForm(LookUpEdit ownerEdit)
            : this(ownerEdit, ownerEdit.Properties.PopupColumns, ownerEdit.Properties.ShowHeader, ownerEdit.Properties.ShowLines,
                   ownerEdit.Properties.DropDownRows, ownerEdit.Properties.AppearanceDropDownHeader)
        {
        }

        /// <summary>A popup listing the rows of a lookup's data source in the given columns.</summary>
        public PopupLookUpEditForm(LookUpEditBase ownerEdit, IList<LookUpColumnInfo> columns, bool showHeader, bool showLines,
            int dropDownRows, AppearanceObject headerAppearance) : base(ownerEdit)
        {
            var p = ownerEdit.Properties;
            list = new ListView
            {
                Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false,
                HeaderStyle = showHeader ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None,
                GridLines = showLines, BorderStyle = BorderStyle.None,
            };
            p.AppearanceDropDown.ApplyTo(list);
            int totalWidth = 0;
            foreach (var c in columns)
            {
                var alignment = c.Alignment == HorzAlignment.Default && headerAppearance != null && headerAppearance.Options.UseTextOptions
                    ? headerAppearance.TextOptions.HAlignment : c.Alignment;
                list.Columns.Add(c.Caption ?? c.FieldName, Math.Max(c.Width, 20), TextOptions.ToHorizontalAlignment(alignment));
                totalWidth += Math.Max(c.Width, 20);
            }
            IEnumerable<object> rows = p.Rows.Cast<object>();
            var items = new List<ListViewItem>();
            int index = 0;
            foreach (var row in rows)
            {
                var cells = columns.Select(c => c.Format(p.GetFieldValue(row, string.IsNullOrEmpty(c.FieldName) ? p.DisplayMember : c.FieldName))).ToArray();
                items.Add(new ListViewItem(cells) { Tag = index++ });
            }
            // Sorts by the formatted cell text of the first column that has a SortOrder, so 10
            // comes before 9; DevExpress sorts the popup by the field's values.
            var sort = columns.FirstOrDefault(c => c.SortOrder != ColumnSortOrder.None);
            if (sort != null)
            {
                int col = columns.IndexOf(sort);
                items.Sort((a, b) => string.Compare(a.SubItems[col].Text, b.SubItems[col].Text, StringComparison.CurrentCulture)
                                     * (sort.SortOrder == ColumnSortOrder.Descending ? -1 : 1));
            }
            list.Items.AddRange(items.ToArray());
            var selected = items.FirstOrDefault(i => (int)i.Tag == ownerEdit.ItemIndex);
            if (selected != null) { selected.Selected = true; selected.Focused = true; selected.EnsureVisible(); }
            list.ItemActivate += (s, e) => OwnerEdit.ClosePopup();
            list.MouseClick += (s, e) => { if (list.GetItemAt(e.X, e.Y) != null) OwnerEdit.ClosePopup(); };
            Controls.Add(list);

            int rowHeight = Math.Max(list.Font.Height + 4, 17);
            int visibleRows = Math.Max(1, Math.Min(dropDownRows, Math.Max(1, items.Count)));
            int width = Math.Max(totalWidth + SystemInformation.VerticalScrollBarWidth + 4, ownerEdit.Width);
            Size = new Size(width, visibleRows * rowHeight + (showHeader ? rowHeight + 4 : 0) + 6);
            if (columns.Count == 1) list.Columns[0].Width = width - SystemInformation.VerticalScrollBarWidth - 4;
        }

        /// <summary>The row index (in the data source) of the highlighted row, or -1.</summary>
        public int SelectedIndex => list.SelectedItems.Count > 0 ? (int)list.SelectedItems[0].Tag : -1;
    }
}

namespace DevExpress.XtraEditors
{
    public class LookUpEditBase : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEditBase();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;

        public LookUpEditBase()
        {
            MaskBox.ReadOnly = true;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties.TextEditStyle == TextEditStyles.Standard) MaskBox.ReadOnly = true;
        }

        /// <summary>The index in the data source of the row whose value is EditValue; setting it picks that row.</summary>
        public int ItemIndex
        {
            get => Properties.GetIndexByKeyValue(EditValue);
            set => EditValue = value >= 0 && value < Properties.Rows.Count ? Properties.GetFieldValue(Properties.Rows[value], Properties.ValueMember) : null;
        }


        protected override PopupBaseForm CreatePopupForm() => throw new NotSupportedException();

        protected override object GetPopupValue()
        {
            var form = PopupWindow as PopupLookUpEditForm;
            int index = form?.SelectedIndex ?? -1;
            return index < 0 ? EditValue : Properties.GetFieldValue(Properties.Rows[index], Properties.ValueMember);
        }

        /// <summary>
        /// Typed text is never parsed: the value stays as it was, whereas DevExpress looks up the
        /// row whose display text was entered.
        /// </summary>
        protected override bool TryParseText(string text, out object value, out Exception error)
        {
            value = EditValue; error = null;
            return true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || IsPopupOpen || Properties.ReadOnly) return;
            int count = Properties.Rows.Count;
            if (count == 0) return;
            if (e.KeyCode == Keys.Down && e.Modifiers == Keys.None) { ItemIndex = Math.Min(count - 1, ItemIndex + 1); e.Handled = true; }
            else if (e.KeyCode == Keys.Up && e.Modifiers == Keys.None) { ItemIndex = Math.Max(0, ItemIndex - 1); e.Handled = true; }
        }

        /// <summary>Typing a character picks the next row whose display text starts with it.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || Properties.ReadOnly) return;
            var rows = Properties.Rows;
            // Each key starts over from the row after the current one, wrapping round: with rows
            // Apple, Avocado, Banana and Apple chosen, A picks Avocado and A again picks Apple;
            // DevExpress instead builds an incremental search from the keys typed in a row.
            int start = ItemIndex;
            for (int n = 1; n <= rows.Count; n++)
            {
                int i = (start + n + rows.Count) % rows.Count;
                var text = Convert.ToString(Properties.GetFieldValue(rows[i], Properties.DisplayMember)) ?? "";
                if (text.StartsWith(e.KeyChar.ToString(), StringComparison.CurrentCultureIgnoreCase)) { ItemIndex = i; break; }
            }
            e.Handled = true;
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        protected override PopupBaseForm CreatePopupForm() => new PopupLookUpEditForm(this);
    }
}
