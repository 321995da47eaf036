using System;
using System.Linq;
using System.Windows.Forms;

namespace Jalterex.Windows.Forms
{
    /// <summary>
    /// A combo box whose drop-down is a list of check boxes. The text shows the checked items
    /// joined by ValueSeparator; DropDownClosed is raised when the check list closes.
    /// </summary>
    public class CheckedComboBox : ComboBox
    {
        private readonly CheckedListBox _list = new CheckedListBox { BorderStyle = BorderStyle.None, IntegralHeight = false };
        private readonly ToolStripDropDown _dropDown = new ToolStripDropDown { Padding = Padding.Empty };
        private bool _listClosing;
        private bool _syncing;

        public CheckedComboBox()
        {
            ValueSeparator = ", ";
            _dropDown.Items.Add(new ToolStripControlHost(_list) { Padding = Padding.Empty, AutoSize = false });
            _dropDown.Closed += (sender, e) =>
            {
                _listClosing = true;
                OnDropDownClosed(EventArgs.Empty);
                _listClosing = false;
            };
            _list.ItemCheck += (sender, e) =>
            {
                if (_syncing)
                    return;
                Text = string.Join(ValueSeparator, Enumerable.Range(0, _list.Items.Count)
                    .Where(i => i == e.Index ? e.NewValue == CheckState.Checked : _list.GetItemChecked(i))
                    .Select(i => GetItemText(Items[i])));
                OnItemCheck(e);
            };
        }

        public event ItemCheckEventHandler ItemCheck;

        public string ValueSeparator { get; set; }

        public bool CheckOnClick
        {
            get { return _list.CheckOnClick; }
            set { _list.CheckOnClick = value; }
        }

        public CheckedListBox.CheckedItemCollection CheckedItems
        {
            get
            {
                SyncItems();
                return _list.CheckedItems;
            }
        }

        public void SetItemChecked(int index, bool value)
        {
            SyncItems();
            _list.SetItemChecked(index, value);
        }

        public void SetAllItemChecked(bool value)
        {
            SyncItems();
            for (int i = 0; i < _list.Items.Count; i++)
            {
                _list.SetItemChecked(i, value);
            }
        }

        protected virtual void OnItemCheck(ItemCheckEventArgs e)
        {
            var handler = ItemCheck;
            if (handler != null)
                handler(this, e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            BeginInvoke(new Action(ShowList));
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            // The combo box's own (one pixel high) list closes at once; only the check list's
            // closing counts.
            if (_listClosing)
                base.OnDropDownClosed(e);
        }

        private void ShowList()
        {
            DroppedDown = false;
            SyncItems();
            _list.Size = new System.Drawing.Size(Width, Math.Min(300, Math.Max(1, _list.Items.Count) * _list.ItemHeight + 4));
            _dropDown.Items[0].Size = _list.Size;
            _dropDown.Show(this, 0, Height);
        }

        /// <summary>
        /// The check list holds the combo box's items; items added since are taken over, keeping
        /// the checks of the ones that stay.
        /// </summary>
        private void SyncItems()
        {
            if (_list.Items.Count == Items.Count && Enumerable.Range(0, Items.Count).All(i => _list.Items[i] == Items[i]))
                return;

            var checkedItems = _list.CheckedItems.Cast<object>().ToList();
            _syncing = true;
            _list.Items.Clear();
            foreach (object item in Items)
            {
                _list.Items.Add(item, checkedItems.Contains(item));
            }
            _list.DisplayMember = DisplayMember;
            _syncing = false;
        }
    }

    /// <summary>
    /// An item of a CheckedComboBox: the text shown (Key) and its value.
    /// </summary>
    public class CCBoxItem
    {
        public CCBoxItem(string key, int value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; set; }

        public int Value { get; set; }

        public override string ToString()
        {
            return Key;
        }
    }
}
