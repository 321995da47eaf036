// Stands in for DevExpress (DevExpress.XtraVerticalGrid): a property grid showing the properties
// named by its rows (captions, categories and descriptions taken from the rows), built on the
// WinForms PropertyGrid, and a description box for the selected row.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public enum PropertySort { NoSort, Alphabetical, Categorized, CategorizedAlphabetical }

    public class PGridOptionsBehavior
    {
        /// <summary>
        /// AllowDynamicRowLoading, AutoSelectAllInEditor and Editable are stored but never read
        /// here; in DevExpress, Editable set to false stops all editing and AutoSelectAllInEditor
        /// selects an editor's text when it opens.
        /// </summary>
        public bool AllowDynamicRowLoading { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public PropertySort PropertySort { get; set; } = PropertySort.Categorized;
        public bool Editable { get; set; } = true;
    }

    public class VGridRows : Collection<BaseRow>
    {
        public void AddRange(BaseRow[] rows) { foreach (var r in rows) Add(r); }
    }

    /// <summary>
    /// Unlike DevExpress, whose PropertyGridControl is not built on the WinForms PropertyGrid, this
    /// stub inherits every PropertyGrid member and event, such as SelectedGridItemChanged, which
    /// PropertyDescriptionControl listens to.
    /// </summary>
    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        int updating;
        object selectedObject;

        public PropertyGridControl()
        {
            HelpVisible = false;
            ToolbarVisible = false;
        }

        public PGridOptionsBehavior OptionsBehavior { get; } = new PGridOptionsBehavior();
        public VGridRows Rows { get; } = new VGridRows();

        /// <summary>The object whose properties the rows show (all its browsable ones when there are no rows).</summary>
        public new object SelectedObject
        {
            get => selectedObject;
            set { selectedObject = value; Rebind(); }
        }

        public void BeginUpdate() => updating++;
        public void EndUpdate() { if (--updating <= 0) { updating = 0; Rebind(); } }
        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();

        /// <summary>Widens the caption column to its longest caption.</summary>
        public void BestFit()
        {
            var view = Controls.OfType<Control>().FirstOrDefault(c => c.GetType().Name == "PropertyGridView");
            int width = RowsOf().Select(r => TextRenderer.MeasureText(r.Properties.Caption ?? "", Font).Width).DefaultIfEmpty(0).Max() + 24;
            // The caption column has no public width: .NET's grid view moves it by MoveSplitterTo, Mono's by SplitterLocation.
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
            var method = view?.GetType().GetMethod("MoveSplitterTo", flags);
            if (method != null) { method.Invoke(view, new object[] { width }); return; }
            var property = view?.GetType().GetProperty("SplitterLocation", flags);
            if (property != null && property.CanWrite) property.SetValue(view, width, null);
        }

        internal IEnumerable<PGridEditorRow> RowsOf() =>
            Rows.SelectMany(r => r is CategoryRow c ? c.ChildRows.OfType<PGridEditorRow>() : r is PGridEditorRow e ? new[] { e } : Enumerable.Empty<PGridEditorRow>());

        void Rebind()
        {
            if (updating > 0) return;
            PropertySort = OptionsBehavior.PropertySort == DevExpress.XtraVerticalGrid.PropertySort.Alphabetical ? System.Windows.Forms.PropertySort.Alphabetical
                : Rows.OfType<CategoryRow>().Any() ? System.Windows.Forms.PropertySort.Categorized : System.Windows.Forms.PropertySort.NoSort;
            base.SelectedObject = selectedObject == null ? null : Rows.Count == 0 ? selectedObject : new RowsDescriptor(selectedObject, this);
        }

        /// <summary>The selected object seen through the rows.</summary>
        sealed class RowsDescriptor : CustomTypeDescriptor
        {
            readonly object target;
            readonly PropertyGridControl grid;

            public RowsDescriptor(object target, PropertyGridControl grid) : base(TypeDescriptor.GetProvider(target).GetTypeDescriptor(target))
            {
                this.target = target;
                this.grid = grid;
            }

            public override PropertyDescriptorCollection GetProperties() => GetProperties(null);

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                var all = TypeDescriptor.GetProperties(target);
                var list = new List<PropertyDescriptor>();
                // A row's Visible and Expanded are never read, and only editor rows placed
                // directly in Rows or one level under a category row are taken; DevExpress hides
                // rows whose Visible is false.
                foreach (var row in grid.Rows)
                {
                    string category = (row as CategoryRow)?.Properties.Caption;
                    var children = row is CategoryRow c ? c.ChildRows.OfType<PGridEditorRow>() : row is PGridEditorRow e ? new[] { e } : Enumerable.Empty<PGridEditorRow>();
                    foreach (var child in children)
                    {
                        var property = all.Find(child.Properties.FieldName, false);
                        if (property != null) list.Add(new RowProperty(property, child, category));
                    }
                }
                return new PropertyDescriptorCollection(list.ToArray(), true);
            }

            public override object GetPropertyOwner(PropertyDescriptor pd) => target;
        }

        sealed class RowProperty : PropertyDescriptor
        {
            readonly PropertyDescriptor inner;
            readonly PGridEditorRow row;
            readonly string category;

            public RowProperty(PropertyDescriptor inner, PGridEditorRow row, string category) : base(inner)
            {
                this.inner = inner; this.row = row; this.category = category;
            }

            public override string DisplayName => row.Properties.Caption ?? inner.DisplayName;
            public override string Description => row.Properties.ToolTip ?? inner.Description;
            public override string Category => category ?? inner.Category;
            public override Type ComponentType => inner.ComponentType;
            public override bool IsReadOnly => inner.IsReadOnly || row.Properties.ReadOnly;
            public override Type PropertyType => inner.PropertyType;
            public override bool CanResetValue(object component) => inner.CanResetValue(component);
            public override object GetValue(object component) => inner.GetValue(component);
            public override void ResetValue(object component) => inner.ResetValue(component);
            public override void SetValue(object component, object value) => inner.SetValue(component, value);
            public override bool ShouldSerializeValue(object component) => inner.ShouldSerializeValue(component);
            public override TypeConverter Converter => inner.Converter;
            public override object GetEditor(Type editorBaseType) => inner.GetEditor(editorBaseType);
        }
    }

    /// <summary>Shows the caption and description of the row selected in its PropertyGrid.</summary>
    public class PropertyDescriptionControl : Panel
    {
        readonly Label title = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 18 };
        readonly Label text = new Label { Dock = DockStyle.Fill, AutoSize = false };
        PropertyGridControl propertyGrid;

        public PropertyDescriptionControl()
        {
            title.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
            Controls.Add(text);
            Controls.Add(title);
            BorderStyle = BorderStyle.FixedSingle;
        }

        public PropertyGridControl PropertyGrid
        {
            get => propertyGrid;
            set
            {
                if (propertyGrid != null) propertyGrid.SelectedGridItemChanged -= OnSelectedChanged;
                propertyGrid = value;
                if (propertyGrid != null) propertyGrid.SelectedGridItemChanged += OnSelectedChanged;
            }
        }

        void OnSelectedChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            var descriptor = e.NewSelection?.PropertyDescriptor;
            title.Text = descriptor?.DisplayName ?? e.NewSelection?.Label ?? "";
            text.Text = descriptor?.Description ?? "";
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string ToolTip { get; set; }
        public bool ReadOnly { get; set; }
    }

    public abstract class BaseRow
    {
        public string Name { get; set; }
        public RowProperties Properties { get; } = new RowProperties();
        public VGridRows ChildRows { get; } = new VGridRows();
        public bool Visible { get; set; } = true;
        public bool Expanded { get; set; } = true;
    }

    public class CategoryRow : BaseRow
    {
        public CategoryRow() { }
        public CategoryRow(string caption) { Properties.Caption = caption; }
    }

    public class EditorRow : BaseRow
    {
        public EditorRow() { }
        public EditorRow(string fieldName) { Properties.FieldName = fieldName; Properties.Caption = fieldName; }
    }

    /// <summary>A row editing the property of the selected object named by its FieldName.</summary>
    public class PGridEditorRow : EditorRow
    {
        public PGridEditorRow() { }
        public PGridEditorRow(string fieldName) : base(fieldName) { }
    }
}
