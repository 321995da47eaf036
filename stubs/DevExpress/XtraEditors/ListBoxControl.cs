// Stands in for DevExpress (DevExpress.XtraEditors.ListBoxControl and CheckedListBoxControl), built
// on the WinForms ListBox and CheckedListBox.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
        {
            Cache = cache; Appearance = appearance; Bounds = bounds; Item = item; Index = index; State = state;
        }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; }
        public object Item { get; }
        public int Index { get; }
        public DrawItemState State { get; }
        public bool Handled { get; set; }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    /// <summary>A list box; DrawItem handlers draw items themselves, or leave them to it (Handled false).</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        ListBoxDrawItemEventHandler drawItem;

        public ListBoxControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); Invalidate(); };
            LookAndFeel = new UserLookAndFeel(this);
            IntegralHeight = false;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; }
        public IStyleController StyleController { get; set; }

        /// <summary>A new source, or none, keeps DisplayMember (the WinForms list drops it with a null source).</summary>
        public new object DataSource { get => base.DataSource; set { string member = DisplayMember; base.DataSource = value; DisplayMember = member; } }

        public int ItemCount => Items.Count;
        public string GetItemText(int index) => index >= 0 && index < Items.Count ? GetItemText(Items[index]) : "";
        public object GetItem(int index) => index >= 0 && index < Items.Count ? Items[index] : null;

        public new event ListBoxDrawItemEventHandler DrawItem
        {
            add { drawItem += value; DrawMode = DrawMode.OwnerDrawFixed; }
            remove { drawItem -= value; if (drawItem == null) DrawMode = DrawMode.Normal; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= Items.Count) return;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var appearance = new AppearanceObject();
                appearance.Assign(Appearance);
                appearance.Font = Font;
                if (Appearance.Options.UseFont) appearance.Font = Appearance.Font;
                appearance.ForeColor = e.ForeColor;
                appearance.BackColor = e.BackColor;
                var args = new ListBoxDrawItemEventArgs(cache, appearance, e.Bounds, Items[e.Index], e.Index, e.State);
                drawItem?.Invoke(this, args);
                if (args.Handled) return;
                e.DrawBackground();
                using (var format = appearance.GetStringFormat())
                using (var brush = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(GetItemText(Items[e.Index]), appearance.Font, brush, e.Bounds, format);
                e.DrawFocusRectangle();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A list of check boxes; with a DataSource its rows are the items (shown by DisplayMember).</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        object dataSource;
        string displayMember = "";

        public CheckedListBoxControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); Invalidate(); };
            LookAndFeel = new UserLookAndFeel(this);
            IntegralHeight = false;
            // Forwards the WinForms ItemCheck, which comes before the list stores the new state,
            // so inside a handler the item still reads as before and only NewValue shows the
            // change; DevExpress raises ItemCheck after the change.
            base.ItemCheck += (s, e) => ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(e.Index, e.NewValue));
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; }
        public IStyleController StyleController { get; set; }

        public new object DataSource { get => dataSource; set { dataSource = value; FillItems(); } }
        /// <summary>Given to the list too, which shows its items by it (with none, the list shows them by ValueMember).</summary>
        public new string DisplayMember { get => displayMember; set { displayMember = value ?? ""; base.DisplayMember = displayMember; FillItems(); } }

        /// <summary>Raised after an item's check changes: the index and its new state.</summary>
        public new event Controls.ItemCheckEventHandler ItemCheck;

        public int ItemCount => Items.Count;
        public object GetItem(int index) => index >= 0 && index < Items.Count ? Items[index] : null;

        /// <summary>
        /// Items are a copy of the rows made when DataSource or DisplayMember is set, so later
        /// changes to the list don't show, unlike DevExpress, which follows the changes of a bound
        /// list.
        /// </summary>
        void FillItems()
        {
            if (dataSource == null) return;
            var list = ListBindingHelper.GetList(dataSource, null) as IList;
            BeginUpdate();
            Items.Clear();
            if (list != null) foreach (var row in list) Items.Add(row);
            EndUpdate();
        }

        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            if (!string.IsNullOrEmpty(displayMember) && e.ListItem != null)
            {
                var property = TypeDescriptor.GetProperties(e.ListItem).Find(displayMember, true);
                if (property != null) e.Value = Convert.ToString(property.GetValue(e.ListItem));
            }
            base.OnFormat(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
