// Stands in for DevExpress (DevExpress.Utils tool tips): super tips made of items, and a
// controller that shows them for controls through a WinForms ToolTip.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    public abstract class BaseToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem { }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : BaseToolTipItem { }

    public class ToolTipItemCollection : Collection<BaseToolTipItem>
    {
        public ToolTipItem Add(string text)
        {
            var item = new ToolTipItem { Text = text };
            Add(item);
            return item;
        }
        public ToolTipTitleItem AddTitle(string text)
        {
            var item = new ToolTipTitleItem { Text = text };
            Add(item);
            return item;
        }
        public ToolTipSeparatorItem AddSeparator()
        {
            var item = new ToolTipSeparatorItem();
            Add(item);
            return item;
        }
    }

    /// <summary>A tool tip made of a title and text items.</summary>
    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();

        internal string Title => Items.OfType<ToolTipTitleItem>().Select(i => i.Text).FirstOrDefault();
        internal string Body => string.Join(Environment.NewLine,
            Items.Where(i => !(i is ToolTipTitleItem) && !(i is ToolTipSeparatorItem)).Select(i => i.Text));
    }

    /// <summary>What a tool tip shows for the object under the mouse.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipIconType IconType { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object selectedObject, ToolTipControlInfo info, Point controlMousePosition)
        {
            SelectedControl = control; SelectedObject = selectedObject; Info = info; ControlMousePosition = controlMousePosition;
        }
        public Control SelectedControl { get; }
        public object SelectedObject { get; set; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>
    /// Shows tips for controls: the text/title/super tip set for a control, or what the
    /// GetActiveObjectInfo handlers give for the point under the mouse.
    /// </summary>
    public class ToolTipController : Component
    {
        class Entry { public string Text, Title; public SuperToolTip SuperTip; public ToolTipIconType Icon; }

        static ToolTipController defaultController;
        readonly ToolTip toolTip = new ToolTip();
        readonly Dictionary<Control, Entry> entries = new Dictionary<Control, Entry>();
        readonly HashSet<Control> hooked = new HashSet<Control>();
        object activeObject;

        public ToolTipController() { }
        public ToolTipController(IContainer container) : this() { container?.Add(this); }

        public static ToolTipController DefaultController => defaultController ?? (defaultController = new ToolTipController());

        public int AutoPopDelay { get => toolTip.AutoPopDelay; set => toolTip.AutoPopDelay = value; }
        public bool Active { get => toolTip.Active; set => toolTip.Active = value; }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        Entry EntryOf(Control control)
        {
            if (!entries.TryGetValue(control, out var entry))
            {
                entries[control] = entry = new Entry();
                // A super tip may get its items after it is set: its text is read again as the pointer comes in.
                control.MouseEnter += (s, e) => { if (entries.ContainsKey(control)) Apply(control); };
            }
            return entry;
        }

        public void SetToolTip(Control control, string text) { if (control == null) return; EntryOf(control).Text = text; Apply(control); }
        public void SetTitle(Control control, string title) { if (control == null) return; EntryOf(control).Title = title; Apply(control); }
        public void SetSuperTip(Control control, SuperToolTip superTip) { if (control == null) return; EntryOf(control).SuperTip = superTip; Apply(control); }
        public void SetToolTipIconType(Control control, ToolTipIconType type) { if (control == null) return; EntryOf(control).Icon = type; Apply(control); }
        /// <summary>Tips are shown as plain text: HTML formatting is not rendered.</summary>
        public void SetAllowHtmlText(Control control, DefaultBoolean allow) { }


        void Apply(Control control)
        {
            var entry = entries[control];
            string text = entry.SuperTip != null ? entry.SuperTip.Body : entry.Text;
            toolTip.ToolTipTitle = entry.SuperTip != null ? entry.SuperTip.Title ?? "" : entry.Title ?? "";
            toolTip.ToolTipIcon = ToIcon(entry.Icon);
            toolTip.SetToolTip(control, string.IsNullOrEmpty(text) && string.IsNullOrEmpty(toolTip.ToolTipTitle) ? null : text);
        }

        /// <summary>Asks GetActiveObjectInfo, as the mouse moves over the control, what to show there.</summary>
        public void AddClientControl(Control control)
        {
            if (control == null || !hooked.Add(control)) return;
            control.MouseMove += (s, e) => ShowActiveObject(control, e.Location);
            control.MouseLeave += (s, e) => { activeObject = null; toolTip.Hide(control); };
        }

        void ShowActiveObject(Control control, Point position)
        {
            if (GetActiveObjectInfo == null) return;
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, null, position);
            GetActiveObjectInfo(this, args);
            var info = args.Info;
            if (info == null) { if (activeObject != null) { activeObject = null; toolTip.Hide(control); } return; }
            if (Equals(info.Object, activeObject)) return;
            activeObject = info.Object;
            string text = info.SuperTip != null ? info.SuperTip.Body : info.Text;
            toolTip.ToolTipTitle = info.SuperTip != null ? info.SuperTip.Title ?? "" : info.Title ?? "";
            toolTip.ToolTipIcon = ToIcon(info.IconType);
            toolTip.Show(text ?? "", control, position.X + 16, position.Y + 16, AutoPopDelay > 0 ? AutoPopDelay : 5000);
        }

        static ToolTipIcon ToIcon(ToolTipIconType type)
        {
            switch (type)
            {
                case ToolTipIconType.Error: case ToolTipIconType.Hand: return ToolTipIcon.Error;
                case ToolTipIconType.Warning: case ToolTipIconType.Exclamation: return ToolTipIcon.Warning;
                // WinForms ToolTipIcon offers only None, Info, Warning and Error, so in this stub
                // Question and Asterisk show the info icon and Application and WindLogo show no
                // icon, whereas DevExpress draws each of these icon types as its own icon.
                case ToolTipIconType.Information: case ToolTipIconType.Asterisk: case ToolTipIconType.Question: return ToolTipIcon.Info;
                default: return ToolTipIcon.None;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
