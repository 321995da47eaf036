/*
 * Adds a DataGridView column type whose cells are edited with a NumericUpDown. The column holds
 * the range and the initial value. Its cell template makes cells that, when editing starts, clamp
 * the cell's value and load it into the grid's editing control. The control then marks the grid's
 * current cell dirty on every change. Values leave the control as strings and are parsed back by
 * the grid's normal formatting.
 */
using System;
using System.Windows.Forms;

namespace Jalterex.Windows.Forms
{
    /// <summary>
    /// A column whose cells are edited with a NumericUpDown limited to MinValue..MaxValue; new
    /// rows start at InitialValue.
    /// </summary>
    public class DataGridViewNumericUpDownColumn : DataGridViewColumn
    {
        public DataGridViewNumericUpDownColumn()
            : base(new DataGridViewNumericUpDownCell())
        {
            // With InitialValue and MinValue at decimal's default of 0, a new column edits from 0
            // to 100 and starts at 0.
            MaxValue = 100;
        }

        public decimal InitialValue { get; set; }

        public decimal MinValue { get; set; }

        public decimal MaxValue { get; set; }

        /// <summary>
        /// The grid copies columns through Clone, and the base copy does not know these three
        /// properties. Without copying them here, a copy would fall back to 0..100 and start at 0.
        /// </summary>
        public override object Clone()
        {
            var column = (DataGridViewNumericUpDownColumn)base.Clone();
            column.InitialValue = InitialValue;
            column.MinValue = MinValue;
            column.MaxValue = MaxValue;
            return column;
        }
    }

    public class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// This is null when the cell sits in another kind of column; the members below then use 0
        /// and the control's own range.
        /// </summary>
        private DataGridViewNumericUpDownColumn NumericColumn
        {
            get { return OwningColumn as DataGridViewNumericUpDownColumn; }
        }

        public override Type EditType
        {
            // The grid creates one control of this type and reuses it for every cell that names
            // it.
            get { return typeof(NumericUpDownEditingControl); }
        }

        public override object DefaultNewRowValue
        {
            // The value is returned as a boxed decimal, so the cast in InitializeEditingControl
            // holds.
            get { return NumericColumn != null ? NumericColumn.InitialValue : 0m; }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono's text box cell puts its own text box in place of this cell's editing control.
            if (Type.GetType("Mono.Runtime") == null)
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // This is the single control the grid built from EditType.
            var control = (NumericUpDownEditingControl)DataGridView.EditingControl;
            if (NumericColumn != null)
            {
                control.Minimum = NumericColumn.MinValue;
                control.Maximum = NumericColumn.MaxValue;
            }
            decimal value;
            // Minimum and Maximum are set first, so the clamped value fits the range. For a range
            // of 0..100, a cell holding "150" shows 100 and "-5" shows 0. Null or non-numeric text
            // gets the default new-row value instead.
            control.Value = Value != null && decimal.TryParse(Value.ToString(), out value)
                ? Math.Max(control.Minimum, Math.Min(control.Maximum, value))
                : (decimal)DefaultNewRowValue;
        }
    }

    internal class NumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        /// <summary>
        /// Formatting uses the current culture. The setter throws FormatException on text that is
        /// not a number in that culture.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get { return Value.ToString(); }
            set { Value = decimal.Parse(value.ToString()); }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursor; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }

        /// <summary>
        /// Arrow, Home and End stay in the control for stepping and caret moves. Other keys reach
        /// the control only when the grid does not claim them.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
                Select(0, Text.Length);
        }

        /// <summary>
        /// The flag and NotifyCurrentCellDirty tell the grid the cell changed. Without them the
        /// grid would not commit the edited value.
        /// </summary>
        protected override void OnValueChanged(EventArgs eventargs)
        {
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
