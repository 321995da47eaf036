using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace tavl
{
    /// <summary>
    /// A combo box cell that shows the DisplayMember of the item of its DataSource (or else of its
    /// Items) whose ValueMember is the cell's value, and stores the ValueMember of the item picked.
    /// Mono's combo box cell does neither: it showed an object's id, and a picked object's number
    /// was refused as an id; its list of Items showed each item's type name, with none selected.
    /// </summary>
    internal class ValueComboBoxCell : DataGridViewComboBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // The base raises CellFormatting first, whose handler may fill the Items.
            object formatted = base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            object item = Find(ValueMember, value);
            return item != null ? Member(item, DisplayMember) : formatted;
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            object item = Find(DisplayMember, formattedValue);
            return item != null ? Member(item, ValueMember) : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            ComboBox box = (ComboBox)DataGridView.EditingControl;
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            box.DisplayMember = DisplayMember;
            box.SelectedIndex = box.FindStringExact(initialFormattedValue as string);
        }

        private object Find(string member, object value)
        {
            IList items = DataSource == null ? Items : ListBindingHelper.GetList(DataSource) as IList;
            if (items == null || string.IsNullOrEmpty(member) || value == null)
                return null;
            return items.Cast<object>().FirstOrDefault(i => Equals(Member(i, member), value));
        }

        private static object Member(object item, string member)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(item)[member];
            return property == null ? null : property.GetValue(item);
        }
    }
}
