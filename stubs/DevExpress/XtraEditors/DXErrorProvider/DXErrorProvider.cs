// Stands in for DevExpress (DevExpress.XtraEditors.DXErrorProvider): error icons beside controls
// (a WinForms ErrorProvider) and validation rules checked on the controls' values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }
    public enum ValidationMode { Default, Auto, Manual }
    public enum ConditionOperator { None, Equals, NotEquals, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, BeginsWith, EndsWith, Contains, NotContains, Like, NotLike, IsBlank, IsNotBlank, AnyOf, NotAnyOf }

    public class DXErrorProvider : Component, ISupportInitialize
    {
        readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : this() { container?.Add(this); }
        public DXErrorProvider(ContainerControl parentControl) : this() { ContainerControl = parentControl; }

        public ContainerControl ContainerControl { get => provider.ContainerControl; set => provider.ContainerControl = value; }

        public void SetError(Control control, string errorText) => SetError(control, errorText, ErrorType.Default);

        /// <summary>Shows (or with empty text clears) the error icon of a control.</summary>
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            if (control == null) return;
            bool clear = string.IsNullOrEmpty(errorText) || errorType == ErrorType.None;
            // ErrorType only decides whether an error shows in this stub: every other type gets
            // the same WinForms error icon, while DevExpress shows a different icon for Critical,
            // Warning, Information and the other types.
            provider.SetError(control, clear ? "" : errorText);
        }


        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) provider.Dispose();
            base.Dispose(disposing);
        }
    }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; } = ErrorType.Critical;
        public abstract bool Validate(Control control, object value);
    }

    public class ValidationRule : ValidationRuleBase
    {
        public override bool Validate(Control control, object value) => true;
    }

    /// <summary>A rule comparing a control's value with Value1 (and Value2) by ConditionOperator.</summary>
    public class ConditionValidationRule : ValidationRule
    {
        public ConditionValidationRule() { }

        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }

        public override bool Validate(Control control, object value)
        {
            string text = value == null || value is DBNull ? "" : Convert.ToString(value);
            var cmp = StringComparison.CurrentCultureIgnoreCase;
            string v1 = Convert.ToString(Value1) ?? "";
            switch (ConditionOperator)
            {
                case ConditionOperator.IsBlank: return string.IsNullOrWhiteSpace(text);
                case ConditionOperator.IsNotBlank: return !string.IsNullOrWhiteSpace(text);
                case ConditionOperator.Equals: return Compare(value, Value1) == 0;
                case ConditionOperator.NotEquals: return Compare(value, Value1) != 0;
                case ConditionOperator.Less: return Compare(value, Value1) < 0;
                case ConditionOperator.Greater: return Compare(value, Value1) > 0;
                case ConditionOperator.LessOrEqual: return Compare(value, Value1) <= 0;
                case ConditionOperator.GreaterOrEqual: return Compare(value, Value1) >= 0;
                case ConditionOperator.Between: return Compare(value, Value1) >= 0 && Compare(value, Value2) <= 0;
                case ConditionOperator.NotBetween: return Compare(value, Value1) < 0 || Compare(value, Value2) > 0;
                case ConditionOperator.BeginsWith: return text.StartsWith(v1, cmp);
                case ConditionOperator.EndsWith: return text.EndsWith(v1, cmp);
                case ConditionOperator.Contains: return text.IndexOf(v1, cmp) >= 0;
                case ConditionOperator.NotContains: return text.IndexOf(v1, cmp) < 0;
                // Like, NotLike, AnyOf and NotAnyOf fall through to here and pass every value in
                // this stub, unlike DevExpress, which tests the value against the pattern or the
                // list of values for them.
                default: return true;
            }
        }

        static int Compare(object a, object b)
        {
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)); }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { }
            }
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }
    }

    /// <summary>Rules for controls: Validate checks each (on demand, or as the control validates in Auto mode) and marks the failing ones.</summary>
    public class DXValidationProvider : DXErrorProvider
    {
        readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();

        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) : base(container) { }

        public ValidationMode ValidationMode { get; set; }

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (control == null) return;
            if (rule == null) { rules.Remove(control); SetError(control, null); return; }
            bool hooked = rules.ContainsKey(control);
            rules[control] = rule;
            if (!hooked) control.Validating += (s, e) => { if (ValidationMode != ValidationMode.Manual && !Validate(control)) e.Cancel = true; };
        }


        /// <summary>Checks every rule; true when all pass.</summary>
        public bool Validate()
        {
            bool valid = true;
            foreach (var control in rules.Keys) valid &= Validate(control);
            return valid;
        }

        public bool Validate(Control control)
        {
            if (control == null || !rules.TryGetValue(control, out var rule)) return true;
            object value = control is BaseEdit edit ? edit.EditValue : control.Text;
            bool ok = rule.Validate(control, value);
            SetError(control, ok ? null : rule.ErrorText, ok ? ErrorType.None : rule.ErrorType);
            return ok;
        }
    }
}
