// Stands in for DevExpress (DevExpress.XtraEditors.DateEdit and RepositoryItemDateEdit): a date
// editor whose popup is a month calendar (with a time box when the mask shows the time).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        DateTime minValue = DateTime.MinValue, maxValue = DateTime.MinValue;

        public RepositoryItemDateEdit()
        {
            Mask.MaskType = MaskType.DateTime;
            Mask.EditMask = "d";
            Mask.UseMaskAsDisplayFormat = true;
            CalendarTimeProperties = new RepositoryItemTimeEdit();
            VistaTimeProperties = CalendarTimeProperties;
        }

        public override string EditorTypeName => "DateEdit";
        protected override BaseEdit CreateEditorInstance() => new DateEdit();

        /// <summary>The earliest date allowed (DateTime.MinValue: none).</summary>
        public DateTime MinValue { get => minValue; set { minValue = value; OnPropertiesChanged(); } }
        /// <summary>The latest date allowed (DateTime.MinValue: none).</summary>
        public DateTime MaxValue { get => maxValue; set { maxValue = value; OnPropertiesChanged(); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTimeEdit CalendarTimeProperties { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTimeEdit VistaTimeProperties { get; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemDateEdit s)
            {
                minValue = s.minValue; maxValue = s.maxValue;
                CalendarTimeProperties.Assign(s.CalendarTimeProperties);
            }
        }

        /// <summary>Whether the shown format carries the time of day.</summary>
        internal bool EditsTime
        {
            get
            {
                string f = Mask.EditMask ?? "";
                if (f.Length == 1) return "fFgGU".IndexOf(f[0]) >= 0;
                return f.IndexOf('H') >= 0 || f.IndexOf('h') >= 0 || f.IndexOf('m') >= 0;
            }
        }

        internal DateTime Fit(DateTime value)
        {
            if (minValue != DateTime.MinValue && value < minValue) value = minValue;
            if (maxValue != DateTime.MinValue && value > maxValue) value = maxValue;
            return value;
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The date popup: a month calendar, a time box when the time is edited, and OK/Today/Clear.</summary>
    public class PopupDateEditForm : PopupBaseForm
    {
        readonly MonthCalendar calendar;
        readonly DateTimePicker timeBox;
        DateTime? value;

        public PopupDateEditForm(DateEdit ownerEdit) : base(ownerEdit)
        {
            var p = ownerEdit.Properties;
            value = ownerEdit.EditValue is DateTime d ? d : (DateTime?)null;
            // This stub builds the popup from the WinForms MonthCalendar, DateTimePicker and plain
            // Buttons, whereas DevExpress draws its own calendar control with its Today and Clear
            // buttons built in.
            calendar = new MonthCalendar { MaxSelectionCount = 1, Location = new Point(1, 1), Font = FittingFont(ownerEdit.Font) };
            if (p.MinValue != DateTime.MinValue) calendar.MinDate = p.MinValue.Date;
            if (p.MaxValue != DateTime.MinValue) calendar.MaxDate = p.MaxValue.Date;
            if (value.HasValue && value.Value >= calendar.MinDate && value.Value <= calendar.MaxDate) calendar.SetDate(value.Value.Date);
            calendar.DateSelected += (s, e) => { value = e.Start.Date + (value?.TimeOfDay ?? TimeSpan.Zero); if (timeBox == null) OwnerEdit.ClosePopup(); };
            var panel = new Panel { Dock = DockStyle.Fill, BackColor = SystemColors.Window };
            panel.Controls.Add(calendar);
            int y = calendar.Bottom + 4;
            if (p.EditsTime)
            {
                timeBox = new DateTimePicker
                {
                    Format = DateTimePickerFormat.Custom, CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern,
                    ShowUpDown = true, Value = DateTime.Today + (value?.TimeOfDay ?? TimeSpan.Zero), Location = new Point(4, y), Width = 100,
                };
                panel.Controls.Add(timeBox);
                y = timeBox.Bottom + 4;
            }
            var buttons = new FlowLayoutPanel { Location = new Point(1, y), AutoSize = true, FlowDirection = FlowDirection.LeftToRight };
            if (timeBox != null) buttons.Controls.Add(MakeButton(Localizer.Active.GetLocalizedString(StringId.OK), () => OwnerEdit.ClosePopup()));
            buttons.Controls.Add(MakeButton(Localizer.Active.GetLocalizedString(StringId.DateEditToday), () => { value = DateTime.Today; OwnerEdit.ClosePopup(); }));
            buttons.Controls.Add(MakeButton(Localizer.Active.GetLocalizedString(StringId.DateEditClear), () => { value = null; OwnerEdit.ClosePopup(); }));
            panel.Controls.Add(buttons);
            Controls.Add(panel);
            Size = new Size(Math.Max(calendar.Width, buttons.PreferredSize.Width) + 4, y + buttons.PreferredSize.Height + 6);
        }

        /// <summary>Mono's calendar draws each day in a cell as high as Font.Height and leaves out a line taller than that
        /// (DejaVu Sans at 8.25 pt draws no day at all), so the calendar takes the nearest size from the editor's up whose line fits.</summary>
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

        static Button MakeButton(string text, Action click)
        {
            var b = new Button { Text = text, AutoSize = true };
            b.Click += (s, e) => click();
            return b;
        }

        /// <summary>The date chosen, with the time of the time box.</summary>
        public DateTime? Value
        {
            get
            {
                if (value.HasValue && timeBox != null) return value.Value.Date + timeBox.Value.TimeOfDay;
                if (!value.HasValue && timeBox != null) return calendar.SelectionStart.Date + timeBox.Value.TimeOfDay;
                return value;
            }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class DateEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = value is DateTime d ? Properties.Fit(d) : value;
        }

        /// <summary>The date (DateTime.MinValue when there is none).</summary>
        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : DateTime.MinValue;
            set => EditValue = value;
        }

        /// <summary>A date being typed is read when accepted: its first digits are a date already (12/1 of 12/15/2026).</summary>
        internal override bool TakesTextWhileTyping => false;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Enter) ParsePendingText(out _);
        }

        protected override PopupBaseForm CreatePopupForm() => new PopupDateEditForm(this);
        protected override object GetPopupValue() => (PopupWindow as PopupDateEditForm)?.Value;
    }
}
