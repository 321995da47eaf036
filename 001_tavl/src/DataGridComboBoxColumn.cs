/*
 * Replaces the text box editor of a DataGrid column with one ComboBox that is moved over whichever
 * cell is being edited. Edit positions and preselects it, the SelectionChangeCommitted handler
 * marks a change and tells the grid that editing began, and Commit writes SelectedValue back only
 * when that mark is set. Painting shows the item text for the stored value, which is found by
 * scanning the combo's items.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace tavl
{
    /// <summary>
    /// A column of the old DataGrid that edits its cell with a drop-down list: the cell holds the
    /// ValueMember of the chosen item of <see cref="ColumnComboBox"/> and shows its DisplayMember.
    /// </summary>
    public class DataGridComboBoxColumn : DataGridTextBoxColumn
    {
        private readonly ComboBox _comboBox;
        /// <summary>
        /// True only between a user's pick in the combo and the next Commit or Abort. Selections
        /// made by code in Edit do not raise SelectionChangeCommitted, so they never set it.
        /// </summary>
        private bool _changed;

        public DataGridComboBoxColumn()
        {
            _comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
            _comboBox.SelectionChangeCommitted += (sender, e) =>
            {
                _changed = true;
                // Tells the grid the cell is now being edited, so that the grid later asks this
                // column to Commit.
                ColumnStartedEditing(_comboBox);
            };
        }

        public ComboBox ColumnComboBox
        {
            get { return _comboBox; }
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
        {
            base.Edit(source, rowNum, bounds, readOnly, displayText, cellIsVisible);
            // The base editor is set up and then hidden, which leaves the combo as the only
            // visible editor.
            TextBox.Visible = false;

            DataGrid grid = DataGridTableStyle.DataGrid;
            // The combo is added to the grid once, on the first edit, and reused for every later
            // cell.
            if (_comboBox.Parent != grid)
                grid.Controls.Add(_comboBox);

            _changed = false;
            _comboBox.Bounds = bounds;
            object value = GetColumnValueAtRow(source, rowNum);
            // A DBNull cell is passed to the combo as null; Commit maps a null SelectedValue back
            // to DBNull.
            _comboBox.SelectedValue = value == DBNull.Value ? null : value;
            _comboBox.Visible = cellIsVisible && !readOnly;
            if (_comboBox.Visible)
                _comboBox.Focus();
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            _comboBox.Visible = false;
            // Nothing was picked, so the base class commits through its own editor.
            if (!_changed)
                return base.Commit(dataSource, rowNum);

            _changed = false;
            SetColumnValueAtRow(dataSource, rowNum, _comboBox.SelectedValue ?? DBNull.Value);
            // Repaints the column so that the cell shows the text of the new value.
            Invalidate();
            return true;
        }

        protected override void Abort(int rowNum)
        {
            _changed = false;
            _comboBox.Visible = false;
            base.Abort(rowNum);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            Paint(g, bounds, source, rowNum, false);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            Paint(g, bounds, source, rowNum, Brushes.White, Brushes.Black, alignToRight);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            string text = GetDisplayText(GetColumnValueAtRow(source, rowNum));
            g.FillRectangle(backBrush, bounds);
            var format = new StringFormat { Alignment = alignToRight ? StringAlignment.Far : StringAlignment.Near, LineAlignment = StringAlignment.Center };
            g.DrawString(text, DataGridTableStyle.DataGrid.Font, foreBrush, bounds, format);
        }

        /// <summary>
        /// The DisplayMember of the list item whose ValueMember equals the value; the value itself
        /// when no item matches.
        /// </summary>
        private string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
                return NullText;

            foreach (object item in _comboBox.Items)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                // The ValueMember property is looked up for each item, so items of different types
                // each resolve their own. With no ValueMember, the item itself is compared.
                PropertyDescriptor valueProperty = string.IsNullOrEmpty(_comboBox.ValueMember) ? null : properties.Find(_comboBox.ValueMember, true);
                object itemValue = valueProperty == null ? item : valueProperty.GetValue(item);
                // The string test also matches values of different types. For a cell holding short
                // 3 and an item value of int 3, Equals is false for the two boxed values, but both
                // print "3".
                if (Equals(itemValue, value) || (itemValue != null && itemValue.ToString() == value.ToString()))
                    return _comboBox.GetItemText(item);
            }
            return value.ToString();
        }
    }
}
