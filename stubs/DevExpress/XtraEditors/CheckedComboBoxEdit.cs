// Stands in for DevExpress (DevExpress.XtraEditors.CheckedComboBoxEdit and its repository item): an
// editor whose popup is a list of check boxes; EditValue holds the checked values joined by the separator.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An item that can be checked: the value it stands for, its text and its check state.</summary>
    public class CheckedListBoxItem
    {
        CheckState checkState;
        internal event EventHandler CheckStateChanged;

        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) : this(value) { checkState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) : this(value) { Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { this.checkState = checkState; }
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled) : this(value, description, checkState) { Enabled = enabled; }

        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public CheckState CheckState
        {
            get => checkState;
            set { if (checkState == value) return; checkState = value; CheckStateChanged?.Invoke(this, EventArgs.Empty); }
        }
        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        internal event EventHandler Changed;
        int updating;

        public void AddRange(CheckedListBoxItem[] items) { BeginUpdate(); foreach (var i in items) Add(i); EndUpdate(); }
        public new void Add(CheckedListBoxItem item) => base.Add(item);
        public CheckedListBoxItem Add(object value) { var item = new CheckedListBoxItem(value); Add(item); return item; }
        public CheckedListBoxItem Add(object value, string description) { var item = new CheckedListBoxItem(value, description); Add(item); return item; }
        public CheckedListBoxItem Add(object value, bool isChecked) { var item = new CheckedListBoxItem(value, isChecked); Add(item); return item; }

        /// <summary>The values of the checked items.</summary>
        public List<object> GetCheckedValues() => this.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();

        public void BeginUpdate() => updating++;
        public void EndUpdate() { if (--updating <= 0) { updating = 0; OnChanged(); } }

        protected override void InsertItem(int index, CheckedListBoxItem item) { base.InsertItem(index, item); item.CheckStateChanged += OnItemChanged; OnChanged(); }
        protected override void RemoveItem(int index) { this[index].CheckStateChanged -= OnItemChanged; base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, CheckedListBoxItem item) { this[index].CheckStateChanged -= OnItemChanged; base.SetItem(index, item); item.CheckStateChanged += OnItemChanged; OnChanged(); }
        protected override void ClearItems() { foreach (var i in this) i.CheckStateChanged -= OnItemChanged; base.ClearItems(); OnChanged(); }

        void OnItemChanged(object sender, EventArgs e) => OnChanged();
        void OnChanged() { if (updating == 0) Changed?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = "", valueMember = "";
        bool building;

        public RepositoryItemCheckedComboBoxEdit()
        {
            TextEditStyle = TextEditStyles.DisableTextEditor;
            Items = new CheckedListBoxItemCollection();
            Items.Changed += (s, e) => { if (!building) OwnerCheckedEdit?.SyncEditValueFromItems(); };
        }

        public override string EditorTypeName => "CheckedComboBoxEdit";
        protected override BaseEdit CreateEditorInstance() => new CheckedComboBoxEdit();
        CheckedComboBoxEdit OwnerCheckedEdit => OwnerEdit as CheckedComboBoxEdit;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CheckedListBoxItemCollection Items { get; }
        /// <summary>Separates the checked values in EditValue.</summary>
        internal const char SeparatorChar = ',';
        public int DropDownRows { get; set; } = 7;

        /// <summary>Rows whose ValueMember/DisplayMember fill the items (the items are rebuilt when it is set).</summary>
        [AttributeProvider(typeof(IListSource))]
        public object DataSource { get => dataSource; set { dataSource = value; BuildItems(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; BuildItems(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; BuildItems(); } }

        /// <summary>The items (those built from DataSource when it is set).</summary>
        public IList GetItems() => Items;

        void BuildItems()
        {
            if (dataSource == null) return;
            var list = ListBindingHelper.GetList(dataSource, null) as IList;
            if (list == null) return;
            var checkedValues = new HashSet<string>(Items.GetCheckedValues().Select(v => Convert.ToString(v)));
            building = true;
            try
            {
                Items.BeginUpdate();
                Items.Clear();
                foreach (var row in list)
                {
                    var props = TypeDescriptor.GetProperties(row);
                    object value = string.IsNullOrEmpty(valueMember) ? row : props.Find(valueMember, true)?.GetValue(row);
                    object display = string.IsNullOrEmpty(displayMember) ? row : props.Find(displayMember, true)?.GetValue(row);
                    Items.Add(new CheckedListBoxItem(value, Convert.ToString(display),
                        checkedValues.Contains(Convert.ToString(value)) ? CheckState.Checked : CheckState.Unchecked));
                }
                Items.EndUpdate();
            }
            finally { building = false; }
            OwnerCheckedEdit?.SyncEditValueFromItems();
            OnPropertiesChanged();
        }

        /// <summary>
        /// The separator here is fixed: a comma followed by a space, used for both the display text
        /// and EditValue. DevExpress exposes SeparatorChar as a settable property of the repository
        /// item, with a comma as its default.
        /// </summary>
        internal string Separator => SeparatorChar + " ";

        protected override string FormatValue(FormatInfo format, object editValue)
        {
            var texts = Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()).ToList();
            return texts.Count == 0 ? NullText : string.Join(Separator, texts);
        }

        internal override string GetEditText(object editValue) => GetDisplayText(editValue);

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemCheckedComboBoxEdit s)
            {
                DropDownRows = s.DropDownRows;
                displayMember = s.displayMember; valueMember = s.valueMember;
                Items.Clear();
                foreach (var i in s.Items) Items.Add(new CheckedListBoxItem(i.Value, i.Description, i.CheckState, i.Enabled));
                dataSource = s.dataSource;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The popup of a checked combo box: its items as check boxes; checks apply at once.</summary>
    public class CheckedPopupContainerForm : PopupBaseForm
    {
        public CheckedPopupContainerForm(CheckedComboBoxEdit ownerEdit) : base(ownerEdit)
        {
            var p = ownerEdit.Properties;
            var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, BorderStyle = BorderStyle.None, IntegralHeight = false };
            bool withAll = p.Items.Count > 0;
            if (withAll) list.Items.Add(Localizer.Active.GetLocalizedString(StringId.CheckedComboBoxSelectAll), p.Items.All(i => i.CheckState == CheckState.Checked));
            foreach (var item in p.Items) list.Items.Add(item, item.CheckState);
            bool syncing = false;
            // Each check goes straight to its item while the popup is still open. Through
            // Items.Changed and SyncEditValueFromItems it reaches EditValue at once, with no way
            // to cancel. By default DevExpress shows OK and Cancel buttons in this popup and
            // commits the checks only when it closes with OK.
            list.ItemCheck += (s, e) =>
            {
                if (syncing) return;
                syncing = true;
                try
                {
                    if (withAll && e.Index == 0)
                    {
                        for (int i = 1; i < list.Items.Count; i++) list.SetItemCheckState(i, e.NewValue);
                        p.Items.BeginUpdate();
                        foreach (var item in p.Items) if (item.Enabled) item.CheckState = e.NewValue;
                        p.Items.EndUpdate();
                    }
                    else ((CheckedListBoxItem)list.Items[e.Index]).CheckState = e.NewValue;
                }
                finally { syncing = false; }
            };
            Controls.Add(list);
            int rows = Math.Max(1, Math.Min(p.DropDownRows, list.Items.Count));
            Size = new Size(ownerEdit.Width, rows * (list.ItemHeight + 2) + 6);
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        bool syncing;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        protected override PopupBaseForm CreatePopupForm() => new CheckedPopupContainerForm(this);
        protected override object GetPopupValue() => EditValue;

        /// <summary>Puts the checked values, joined by the separator, into EditValue (empty when none is: also once the items are built).</summary>
        internal void SyncEditValueFromItems()
        {
            if (syncing) return;
            syncing = true;
            try
            {
                var values = Properties.Items.GetCheckedValues();
                EditValue = values.Count == 0 ? string.Empty : string.Join(Properties.Separator, values.Select(v => Convert.ToString(v)));
            }
            finally { syncing = false; }
        }

        /// <summary>Checks the items whose values EditValue lists.</summary>
        protected override void OnEditValueChanged()
        {
            if (!syncing)
            {
                syncing = true;
                try
                {
                    var wanted = new HashSet<string>((Convert.ToString(EditValue) ?? "").Split(RepositoryItemCheckedComboBoxEdit.SeparatorChar).Select(v => v.Trim()).Where(v => v.Length > 0));
                    Properties.Items.BeginUpdate();
                    foreach (var item in Properties.Items)
                        item.CheckState = wanted.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
                    Properties.Items.EndUpdate();
                }
                finally { syncing = false; }
            }
            base.OnEditValueChanged();
        }

        protected override bool TryParseText(string text, out object value, out Exception error)
        {
            value = EditValue; error = null;
            return true;
        }
    }
}
