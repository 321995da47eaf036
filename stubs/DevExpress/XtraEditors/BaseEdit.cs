// Stands in for DevExpress (DevExpress.XtraEditors.BaseEdit): an editor of one value, EditValue,
// whose settings are its Properties (a RepositoryItem).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    [DefaultBindingProperty("EditValue")]
    public class BaseEdit : BaseControl
    {
        static ErrorProvider errorProvider;
        readonly RepositoryItem properties;
        object editValue;
        string errorText;
        bool invalidValueShown;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            TabStop = true;
            Size = DefaultSize;
        }

        protected override Size DefaultSize => new Size(100, 20);

        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties => properties;
        public virtual string EditorTypeName => properties.EditorTypeName;

        [Bindable(true)]
        public virtual object EditValue
        {
            get => editValue;
            set => ChangeEditValue(value);
        }

        /// <summary>The binding manager of the editor's first data binding (null when unbound).</summary>
        public BindingManagerBase BindingManager => DataBindings.Count > 0 ? DataBindings[0].BindingManagerBase : null;
        public bool IsModified { get; set; }
        public IDXMenuManager MenuManager { get; set; }
        public bool InplaceType { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event InvalidValueExceptionEventHandler InvalidValue;

        /// <summary>
        /// Puts a new value: EditValueChanging handlers may cancel it or change it; if it is
        /// taken, the display follows and EditValueChanged is raised. Returns whether it was taken.
        /// </summary>
        protected bool ChangeEditValue(object value)
        {
            if (Equals(editValue, value)) { UpdateDisplay(); return true; }
            var e = new ChangingEventArgs(editValue, value);
            OnEditValueChanging(e);
            if (e.Cancel) { UpdateDisplay(); return false; }
            editValue = e.NewValue;
            IsModified = true;
            UpdateDisplay();
            OnEditValueChanged();
            return true;
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            properties.RaiseEditValueChanging(this, e);
            EditValueChanging?.Invoke(this, e);
        }

        protected virtual void OnEditValueChanged()
        {
            properties.RaiseEditValueChanged(this, EventArgs.Empty);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows the current value (the editor's own controls follow EditValue).</summary>
        protected virtual void UpdateDisplay() => Invalidate();

        internal void RefreshDisplay() => UpdateDisplay();

        protected override void Dispose(bool disposing)
        {
            if (disposing) properties.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>The value as shown: Properties' display text of EditValue (empty while Control's constructor reads Text, before Properties exist).</summary>
        public virtual string DisplayText => properties?.GetDisplayText(editValue) ?? "";

        public override string Text
        {
            get => DisplayText;
            set => EditValue = value;
        }

        /// <summary>Called when a setting of Properties changes.</summary>
        protected internal virtual void OnPropertiesChanged()
        {
            if (properties.BorderStyle != BorderStyles.Default) BorderStyle = properties.BorderStyle;
            properties.Appearance.ApplyTo(this);
            UpdateDisplay();
            PerformLayout();
            Invalidate();
        }

        /// <summary>The text of an error shown beside the editor (an error icon with the text as its tip).</summary>
        public string ErrorText
        {
            get => errorText;
            set
            {
                errorText = value;
                if (errorProvider == null) errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
                errorProvider.SetError(this, value ?? "");
            }
        }

        /// <summary>Raises validation (Validating of the editor and of Properties) and returns whether it passed.</summary>
        public virtual bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel) OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (!ParsePendingText(out var error))
            {
                var args = new InvalidValueExceptionEventArgs(Localizer.Active.GetLocalizedString(StringId.InvalidValueText), error, Text);
                InvalidValue?.Invoke(this, args);
                if (args.ExceptionMode == ExceptionMode.DisplayError) { ErrorText = args.ErrorText; invalidValueShown = true; }
                if (args.ExceptionMode == ExceptionMode.ThrowException) throw error ?? new FormatException(args.ErrorText);
                if (args.ExceptionMode != ExceptionMode.Ignore) { e.Cancel = true; return; }
            }
            else if (invalidValueShown)
            {
                // The value is good again: the error shown for the bad one goes.
                invalidValueShown = false;
                ErrorText = null;
            }
            base.OnValidating(e);
            properties.RaiseValidating(this, e);
        }

        /// <summary>Takes text still being typed into EditValue; false when it is not a valid value.</summary>
        protected virtual bool ParsePendingText(out Exception error) { error = null; return true; }

        protected override void OnEnter(EventArgs e) { base.OnEnter(e); properties.RaiseEnter(this, e); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); properties.RaiseLeave(this, e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); properties.RaiseClick(this, e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); properties.RaiseDoubleClick(this, e); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); properties.RaiseMouseUp(this, e); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); properties.RaiseMouseDown(this, e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); if (!e.Handled) properties.RaiseKeyPress(this, e); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); if (!e.Handled) properties.RaiseKeyUp(this, e); }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled) properties.RaiseKeyDown(this, e);
        }

        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }

        /// <summary>Passes the key and mouse events of an inner control on as this editor's own.</summary>
        protected void ForwardEvents(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
            inner.MouseMove += (s, e) => OnMouseMove(e);
            inner.MouseWheel += (s, e) => OnMouseWheel(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawBorder(e.Graphics);
        }

        /// <summary>The value converted to a type, or null when it is empty or does not convert.</summary>
        protected static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull) return null;
            if (type.IsInstanceOfType(value)) return value;
            try { return Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type, System.Globalization.CultureInfo.CurrentCulture); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { return null; }
        }
    }
}
