// Stands in for DevExpress (DevExpress.Utils appearance types): colours, font and text layout
// that a control applies when their Use* option is set.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceOptions
    {
        bool useFont, useForeColor, useBackColor, useBorderColor, useTextOptions;
        internal event EventHandler Changed;
        void Set(ref bool field, bool value) { if (field == value) return; field = value; Changed?.Invoke(this, EventArgs.Empty); }
        public bool UseFont { get => useFont; set => Set(ref useFont, value); }
        public bool UseForeColor { get => useForeColor; set => Set(ref useForeColor, value); }
        public bool UseBackColor { get => useBackColor; set => Set(ref useBackColor, value); }
        public bool UseBorderColor { get => useBorderColor; set => Set(ref useBorderColor, value); }
        public bool UseTextOptions { get => useTextOptions; set => Set(ref useTextOptions, value); }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TextOptions
    {
        HorzAlignment hAlignment; VertAlignment vAlignment; WordWrap wordWrap; Trimming trimming;
        internal event EventHandler Changed;
        void Raise() => Changed?.Invoke(this, EventArgs.Empty);
        public HorzAlignment HAlignment { get => hAlignment; set { hAlignment = value; Raise(); } }
        public VertAlignment VAlignment { get => vAlignment; set { vAlignment = value; Raise(); } }
        public WordWrap WordWrap { get => wordWrap; set { wordWrap = value; Raise(); } }
        public Trimming Trimming { get => trimming; set { trimming = value; Raise(); } }

        public StringFormat GetStringFormat()
        {
            var format = new StringFormat();
            format.Alignment = ToStringAlignment(hAlignment);
            format.LineAlignment = vAlignment == VertAlignment.Top ? StringAlignment.Near
                : vAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (wordWrap != WordWrap.Wrap) format.FormatFlags |= StringFormatFlags.NoWrap;
            switch (trimming)
            {
                case Trimming.None: format.Trimming = StringTrimming.None; break;
                case Trimming.Character: format.Trimming = StringTrimming.Character; break;
                case Trimming.Word: format.Trimming = StringTrimming.Word; break;
                case Trimming.EllipsisWord: format.Trimming = StringTrimming.EllipsisWord; break;
                case Trimming.EllipsisPath: format.Trimming = StringTrimming.EllipsisPath; break;
                default: format.Trimming = StringTrimming.EllipsisCharacter; break;
            }
            return format;
        }

        internal static StringAlignment ToStringAlignment(HorzAlignment a) =>
            a == HorzAlignment.Center ? StringAlignment.Center : a == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;

        internal static System.Windows.Forms.HorizontalAlignment ToHorizontalAlignment(HorzAlignment a) =>
            a == HorzAlignment.Center ? System.Windows.Forms.HorizontalAlignment.Center
            : a == HorzAlignment.Far ? System.Windows.Forms.HorizontalAlignment.Right : System.Windows.Forms.HorizontalAlignment.Left;

        internal static ContentAlignment ToContentAlignment(HorzAlignment h, VertAlignment v)
        {
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    /// <summary>Colours, font, image and text layout of one element; raises Changed on every change.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceObject : IDisposable
    {
        Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
        Font font; Image image; LinearGradientMode gradientMode = LinearGradientMode.Horizontal;
        public event EventHandler Changed;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
            Options.Changed += (s, e) => OnChanged();
            TextOptions.Changed += (s, e) => OnChanged();
        }

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }

        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; OnChanged(); } }
        public Font Font { get => font ?? System.Windows.Forms.Control.DefaultFont; set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public Image Image { get => image; set { image = value; OnChanged(); } }
        public LinearGradientMode GradientMode { get => gradientMode; set { gradientMode = value; OnChanged(); } }

        public StringFormat GetStringFormat() => TextOptions.GetStringFormat();

        public virtual void Assign(AppearanceObject source)
        {
            if (source == null) return;
            backColor = source.backColor; backColor2 = source.backColor2; foreColor = source.foreColor;
            borderColor = source.borderColor; font = source.font; image = source.image; gradientMode = source.gradientMode;
            Options.UseBackColor = source.Options.UseBackColor; Options.UseForeColor = source.Options.UseForeColor;
            Options.UseFont = source.Options.UseFont; Options.UseBorderColor = source.Options.UseBorderColor;
            Options.UseTextOptions = source.Options.UseTextOptions;
            TextOptions.HAlignment = source.TextOptions.HAlignment; TextOptions.VAlignment = source.TextOptions.VAlignment;
            TextOptions.WordWrap = source.TextOptions.WordWrap; TextOptions.Trimming = source.TextOptions.Trimming;
            OnChanged();
        }

        /// <summary>
        /// Only the colours, font, image and Use* options return to their defaults here;
        /// TextOptions and GradientMode keep their values. In DevExpress, Reset also returns those
        /// appearance settings to their defaults.
        /// </summary>
        public virtual void Reset()
        {
            backColor = backColor2 = foreColor = borderColor = Color.Empty; font = null; image = null;
            Options.UseBackColor = Options.UseForeColor = Options.UseFont = Options.UseBorderColor = Options.UseTextOptions = false;
            OnChanged();
        }

        protected virtual void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>Puts the colours and font whose Use* option is set onto a control.</summary>
        public void ApplyTo(System.Windows.Forms.Control control)
        {
            if (control == null) return;
            if (Options.UseBackColor && !backColor.IsEmpty) control.BackColor = backColor;
            if (Options.UseForeColor && !foreColor.IsEmpty) control.ForeColor = foreColor;
            if (Options.UseFont && font != null) control.Font = font;
        }

        /// <summary>
        /// This Dispose does nothing, so Changed handlers and the subscriptions to Options and
        /// TextOptions stay attached. In DevExpress, Dispose releases the object's resources.
        /// </summary>
        public void Dispose() { }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class AppearanceDefault
    {
        public AppearanceDefault() { }
        public AppearanceDefault(Color foreColor, Color backColor) { ForeColor = foreColor; BackColor = backColor; }
        public AppearanceDefault(Color foreColor, Color backColor, HorzAlignment hAlignment) : this(foreColor, backColor) { HAlignment = hAlignment; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>A Graphics with the brushes and pens drawn with it.</summary>
    public class GraphicsCache : IDisposable
    {
        readonly System.Collections.Generic.Dictionary<Color, SolidBrush> brushes = new System.Collections.Generic.Dictionary<Color, SolidBrush>();
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
        public Brush GetSolidBrush(Color color)
        {
            if (!brushes.TryGetValue(color, out var brush)) brushes[color] = brush = new SolidBrush(color);
            return brush;
        }
        readonly System.Collections.Generic.Dictionary<Tuple<Font, FontStyle>, Font> fonts = new System.Collections.Generic.Dictionary<Tuple<Font, FontStyle>, Font>();
        /// <summary>The font in another style (kept until the cache is disposed).</summary>
        public Font GetFont(Font font, FontStyle style)
        {
            if (font.Style == style) return font;
            var key = Tuple.Create(font, style);
            if (!fonts.TryGetValue(key, out var result)) fonts[key] = result = new Font(font, style);
            return result;
        }
        public void FillRectangle(Brush brush, Rectangle r) => Graphics.FillRectangle(brush, r);
        public void DrawString(string text, Font font, Brush brush, Rectangle r, StringFormat format) => Graphics.DrawString(text, font, brush, r, format);
        public void Dispose()
        {
            foreach (var b in brushes.Values) b.Dispose();
            brushes.Clear();
            fonts.Clear();
        }
    }
}
