using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Jalterex.Windows.Forms
{
    /// <summary>
    /// A column whose cells are edited with a DateTimePicker.
    /// </summary>
    public class DataGridViewCalendarColumn : DataGridViewColumn
    {
        public DataGridViewCalendarColumn()
            : base(new DataGridViewCalendarCell())
        {
        }
    }

    /// <summary>
    /// The calendar column under its other name, that of the work-time windows: its cells show and edit the time too.
    /// </summary>
    public class CalendarColumn : DataGridViewCalendarColumn
    {
        public CalendarColumn()
        {
            DefaultCellStyle.Format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
        }
    }

    public class DataGridViewCalendarCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(CalendarEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(DateTime); }
        }

        public override object DefaultNewRowValue
        {
            get { return DateTime.Now; }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono's text box cell puts its own text box in place of this cell's editing control.
            if (Type.GetType("Mono.Runtime") == null)
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            var control = (CalendarEditingControl)DataGridView.EditingControl;
            control.Value = Value is DateTime ? (DateTime)Value : DateTime.Now;
        }
    }

    internal class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        public CalendarEditingControl()
        {
            Format = DateTimePickerFormat.Short;
        }

        public DataGridView EditingControlDataGridView { get; set; }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue
        {
            // The time of day is kept in the text, so editing the date does not lose it.
            get { return Value.ToString(CultureInfo.CurrentCulture); }
            set
            {
                var text = value as string;
                if (text != null)
                    Value = DateTime.Parse(text, CultureInfo.CurrentCulture);
            }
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
            CalendarFont = FittingFont(dataGridViewCellStyle.Font);
            // A cell with a format of its own (the time too) is edited in it; others edit the date.
            Format = string.IsNullOrEmpty(dataGridViewCellStyle.Format) ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom;
            CustomFormat = dataGridViewCellStyle.Format;
            CalendarForeColor = dataGridViewCellStyle.ForeColor;
            CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        /// <summary>Mono's calendar draws each day in a cell as high as Font.Height and leaves out a line taller than that
        /// (8.25 pt draws no day at all), so the calendar takes the nearest size from the cell's up whose line fits.</summary>
        static Font FittingFont(Font font)
        {
            using (var bitmap = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bitmap))
                for (float size = font.SizeInPoints; size <= font.SizeInPoints + 2; size += 0.25f)
                {
                    var candidate = new Font(font.FontFamily, size, font.Style);
                    if (g.MeasureString("30", candidate, PointF.Empty, StringFormat.GenericTypographic).Height <= candidate.Height) return candidate;
                    candidate.Dispose();
                }
            return font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
