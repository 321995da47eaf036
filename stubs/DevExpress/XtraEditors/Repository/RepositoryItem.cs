// Stands in for DevExpress (DevExpress.XtraEditors.Repository.RepositoryItem): the settings and
// events of an editor. Each editor's Properties is one; grids and bars host them and create
// editors from them with CreateEditor().
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        int initCount;
        bool readOnly, enabled = true, autoHeight = true;
        BorderStyles borderStyle = BorderStyles.Default;
        string nullText = "";

        public RepositoryItem()
        {
            Appearance = NewAppearance();
            AppearanceDisabled = NewAppearance();
            AppearanceFocused = NewAppearance();
            AppearanceReadOnly = NewAppearance();
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
            LookAndFeel = new UserLookAndFeel(this);
        }

        protected AppearanceObject NewAppearance()
        {
            var a = new AppearanceObject();
            a.Changed += (s, e) => OnPropertiesChanged();
            return a;
        }

        /// <summary>The editor these settings belong to (null for an item a grid or bar hosts).</summary>
        [Browsable(false)]
        public BaseEdit OwnerEdit { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public virtual string EditorTypeName => "BaseEdit";
        [Browsable(false)]
        public bool IsLoading => initCount > 0;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject Appearance { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject AppearanceDisabled { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject AppearanceFocused { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject AppearanceReadOnly { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public FormatInfo DisplayFormat { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public FormatInfo EditFormat { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public UserLookAndFeel LookAndFeel { get; }

        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public bool Enabled { get => enabled; set { enabled = value; OnPropertiesChanged(); } }
        public bool AutoHeight { get => autoHeight; set { autoHeight = value; OnPropertiesChanged(); } }
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; OnPropertiesChanged(); } }
        public string NullText { get => nullText; set { nullText = value ?? ""; OnPropertiesChanged(); } }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        /// <summary>
        /// RepositoryItem only stores this mode and copies it in Assign; in DevExpress, Buffered
        /// makes an editor raise EditValueChanged after a delay once input pauses, rather than on
        /// each change.
        /// </summary>
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CancelEventHandler Validating;
        public event KeyPressEventHandler KeyPress;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseDown;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        /// <summary>Raised when a setting changes (after EndInit while loading).</summary>
        public event EventHandler PropertiesChanged;

        /// <summary>A new editor of this item's kind, with these settings and handlers.</summary>
        public virtual BaseEdit CreateEditor()
        {
            var editor = CreateEditorInstance();
            editor.Properties.Assign(this);
            return editor;
        }

        /// <summary>
        /// A new editor of this item's kind holding the value, which it takes before it gets this
        /// item's settings and handlers, so taking it raises none of the item's events.
        /// </summary>
        internal BaseEdit CreateEditor(object value)
        {
            var editor = ((RepositoryItem)Activator.CreateInstance(GetType())).CreateEditor();
            editor.EditValue = value;
            editor.Properties.Assign(this);
            return editor;
        }

        protected virtual BaseEdit CreateEditorInstance() => new BaseEdit();

        /// <summary>Copies another item's settings and event handlers (an item assigned again leaves each of its handlers once).</summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null || item == this) return;
            foreach (var e in GetType().GetEvents())
                if (e.DeclaringType.IsInstanceOfType(item) && e.DeclaringType.GetField(e.Name, BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(item) is Delegate handlers)
                    foreach (var handler in handlers.GetInvocationList()) e.RemoveEventHandler(this, handler);
            BeginUpdate();
            try
            {
                readOnly = item.readOnly; enabled = item.enabled; autoHeight = item.autoHeight;
                borderStyle = item.borderStyle; nullText = item.nullText; Name = item.Name; Tag = item.Tag;
                AccessibleName = item.AccessibleName; AccessibleDescription = item.AccessibleDescription;
                EditValueChangedFiringMode = item.EditValueChangedFiringMode;
                Appearance.Assign(item.Appearance); AppearanceDisabled.Assign(item.AppearanceDisabled);
                AppearanceFocused.Assign(item.AppearanceFocused); AppearanceReadOnly.Assign(item.AppearanceReadOnly);
                DisplayFormat.Assign(item.DisplayFormat); EditFormat.Assign(item.EditFormat);
                LookAndFeel.Assign(item.LookAndFeel);
                EditValueChanged += item.EditValueChanged; EditValueChanging += item.EditValueChanging;
                Validating += item.Validating; KeyPress += item.KeyPress; KeyDown += item.KeyDown; KeyUp += item.KeyUp;
                Click += item.Click; DoubleClick += item.DoubleClick; Enter += item.Enter; Leave += item.Leave;
                MouseUp += item.MouseUp; MouseDown += item.MouseDown; CustomDisplayText += item.CustomDisplayText;
            }
            finally { EndUpdate(); }
        }

        /// <summary>The text shown for a value: DisplayFormat, then CustomDisplayText handlers.</summary>
        public virtual string GetDisplayText(object editValue) => GetDisplayText(DisplayFormat, editValue);

        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            string text = FormatValue(format, editValue);
            if (CustomDisplayText != null)
            {
                var e = new CustomDisplayTextEventArgs(editValue, text);
                CustomDisplayText(OwnerEdit ?? (object)this, e);
                text = e.DisplayText;
            }
            return text;
        }

        protected virtual string FormatValue(FormatInfo format, object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            return format.IsEmpty ? Convert.ToString(editValue) : format.GetDisplayText(editValue);
        }

        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();
        public void BeginUpdate() => initCount++;
        public void EndUpdate()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) OnPropertiesChanged();
        }

        protected internal void OnPropertiesChanged()
        {
            if (initCount > 0) return;
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
            OwnerEdit?.OnPropertiesChanged();
        }

        protected internal virtual void RaiseEditValueChanged(object sender, EventArgs e) => EditValueChanged?.Invoke(sender, e);
        protected internal virtual void RaiseEditValueChanging(object sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);
        protected internal virtual void RaiseValidating(object sender, CancelEventArgs e) => Validating?.Invoke(sender, e);
        protected internal virtual void RaiseKeyPress(object sender, KeyPressEventArgs e) => KeyPress?.Invoke(sender, e);
        protected internal virtual void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);
        protected internal virtual void RaiseKeyUp(object sender, KeyEventArgs e) => KeyUp?.Invoke(sender, e);
        protected internal virtual void RaiseClick(object sender, EventArgs e) => Click?.Invoke(sender, e);
        protected internal virtual void RaiseDoubleClick(object sender, EventArgs e) => DoubleClick?.Invoke(sender, e);
        protected internal virtual void RaiseEnter(object sender, EventArgs e) => Enter?.Invoke(sender, e);
        protected internal virtual void RaiseLeave(object sender, EventArgs e) => Leave?.Invoke(sender, e);
        protected internal virtual void RaiseMouseUp(object sender, MouseEventArgs e) => MouseUp?.Invoke(sender, e);
        protected internal virtual void RaiseMouseDown(object sender, MouseEventArgs e) => MouseDown?.Invoke(sender, e);
    }
}
