// Stands in for DevExpress (DevExpress.XtraEditors.Mask): input masks of text editors. A numeric
// mask is a .NET number format with literal text around it; a RegEx mask is a regular expression
// the whole text must match.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// Holds mask settings and raises the internal Changed event when MaskType or EditMask is set
    /// or Assign runs; the other setters raise nothing. A numeric mask is split into an unescaped
    /// prefix, a .NET number format and a suffix. Format wraps the formatted value in these, and
    /// TryParseNumber strips them before parsing. IsMatch tests the whole text against a RegEx
    /// mask, and IsPartialMatch retries with lower bounds dropped to zero. Simple and Custom masks
    /// get plain culture text here.
    /// </summary>
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MaskProperties
    {
        MaskType maskType;
        string editMask = "";
        internal event EventHandler Changed;

        public MaskType MaskType { get => maskType; set { maskType = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string EditMask { get => editMask; set { editMask = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool SaveLiteral { get; set; } = true;
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool BeepOnError { get; set; }
        public AutoCompleteType AutoComplete { get; set; }

        internal bool IsNumeric => maskType == MaskType.Numeric && editMask.Length > 0;
        /// <summary>
        /// Regular masks are matched here with full .NET regular expression syntax, the same as
        /// RegEx masks, while in DevExpress Regular masks use their own simplified syntax.
        /// </summary>
        internal bool IsRegEx => (maskType == MaskType.RegEx || maskType == MaskType.Regular) && editMask.Length > 0;
        internal bool IsDateTime => (maskType == MaskType.DateTime || maskType == MaskType.DateTimeAdvancingCaret) && editMask.Length > 0;

        public void Assign(MaskProperties source)
        {
            maskType = source.maskType; editMask = source.editMask; UseMaskAsDisplayFormat = source.UseMaskAsDisplayFormat;
            ShowPlaceHolders = source.ShowPlaceHolders; PlaceHolder = source.PlaceHolder; SaveLiteral = source.SaveLiteral;
            IgnoreMaskBlank = source.IgnoreMaskBlank; BeepOnError = source.BeepOnError; AutoComplete = source.AutoComplete;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        // Numeric masks: "d", "n2", "#0.00", each with optional literal text around (escaped with \).
        void SplitNumeric(out string prefix, out string format, out string suffix)
        {
            var m = Regex.Match(editMask, @"^((?:\\.|[^\\#0.,dDnNfFgGcCpP])*)([dDnNfFgGcCpP]\d*|[#0.,]+)(.*)$");
            if (!m.Success) { prefix = ""; format = editMask; suffix = ""; return; }
            prefix = Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1");
            format = m.Groups[2].Value;
            suffix = Regex.Replace(m.Groups[3].Value, @"\\(.)", "$1");
        }

        internal bool AllowsFraction
        {
            get
            {
                SplitNumeric(out _, out var format, out _);
                char c = char.ToLowerInvariant(format[0]);
                if (c == 'd') return false;
                if (c == 'n' || c == 'f' || c == 'c' || c == 'p') return format.Length == 1 || format.Substring(1) != "0";
                if (c == 'g') return true;
                return format.Contains(".");
            }
        }

        /// <summary>A value shown through the mask.</summary>
        internal string Format(object value)
        {
            if (value == null || value is DBNull) return "";
            if (IsNumeric)
            {
                SplitNumeric(out var prefix, out var format, out var suffix);
                if (value is IFormattable f)
                {
                    if (char.ToLowerInvariant(format[0]) == 'd' && !(value is int || value is long || value is short || value is byte || value is uint || value is ulong || value is ushort || value is sbyte))
                        value = Math.Round(Convert.ToDecimal(value, CultureInfo.CurrentCulture));
                    return prefix + ((IFormattable)value).ToString(format, CultureInfo.CurrentCulture) + suffix;
                }
            }
            if (IsDateTime && value is DateTime d) return d.ToString(editMask, CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>Text typed under a numeric mask read as a number (null when empty).</summary>
        internal bool TryParseNumber(string text, out decimal? number)
        {
            number = null;
            SplitNumeric(out var prefix, out _, out var suffix);
            text = (text ?? "").Trim();
            if (prefix.Length > 0 && text.StartsWith(prefix.Trim())) text = text.Substring(prefix.Trim().Length);
            if (suffix.Length > 0 && text.EndsWith(suffix.Trim())) text = text.Substring(0, text.Length - suffix.Trim().Length);
            text = text.Trim().Replace(NumberFormatInfo.CurrentInfo.PercentSymbol, "").Replace(NumberFormatInfo.CurrentInfo.CurrencySymbol, "");
            if (text.Length == 0) return true;
            if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var d)) return false;
            number = d;
            return true;
        }

        /// <summary>Whether the text can still become a match of the RegEx mask (every bound lowered to 0).</summary>
        internal bool IsPartialMatch(string text)
        {
            if (!IsRegEx) return true;
            if (IsMatch(text)) return true;
            var relaxed = new StringBuilder();
            for (int i = 0; i < editMask.Length; i++)
            {
                char c = editMask[i];
                if (c == '\\' && i + 1 < editMask.Length) { relaxed.Append(c).Append(editMask[++i]); continue; }
                if (c == '+') { relaxed.Append('*'); continue; }
                if (c == '{')
                {
                    var m = Regex.Match(editMask.Substring(i), @"^\{(\d+)(,(\d*))?\}");
                    if (m.Success)
                    {
                        string max = m.Groups[2].Success ? m.Groups[3].Value : m.Groups[1].Value;
                        relaxed.Append("{0,").Append(max).Append('}');
                        i += m.Length - 1;
                        continue;
                    }
                }
                relaxed.Append(c);
            }
            try { return Regex.IsMatch(text, "^(?:" + relaxed + ")$"); }
            catch (ArgumentException) { return true; }
        }

        internal bool IsMatch(string text)
        {
            if (!IsRegEx) return true;
            if (IgnoreMaskBlank && string.IsNullOrEmpty(text)) return true;
            try { return Regex.IsMatch(text ?? "", "^(?:" + editMask + ")$"); }
            catch (ArgumentException) { return true; }
        }
    }
}
