// Stands in for DevExpress (DevExpress.XtraEditors base controls, forms and user controls), built on WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>Something that gives editors a common look (a layout control or a style controller).</summary>
    public interface IStyleController
    {
    }

    /// <summary>Tool tip settings of one control, shown through its ToolTipController (or the default one).</summary>
    internal sealed class ToolTipSettings
    {
        readonly Control owner;
        string toolTip, title;
        SuperToolTip superTip;
        ToolTipIconType iconType;
        ToolTipController controller;

        public ToolTipSettings(Control owner)
        {
            this.owner = owner;
            owner.ControlAdded += (s, e) => Apply();
        }

        public string ToolTip { get => toolTip; set { toolTip = value; Apply(); } }
        public string Title { get => title; set { title = value; Apply(); } }
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; Apply(); } }
        public ToolTipIconType IconType { get => iconType; set { iconType = value; Apply(); } }
        public ToolTipController Controller
        {
            get => controller;
            set
            {
                if (controller == value) return;
                Clear(Active);
                controller = value;
                Apply();
            }
        }

        ToolTipController Active => controller ?? ToolTipController.DefaultController;

        void Clear(ToolTipController c)
        {
            foreach (Control target in Targets()) { c.SetSuperTip(target, null); c.SetToolTip(target, null); }
        }

        System.Collections.Generic.IEnumerable<Control> Targets()
        {
            yield return owner;
            foreach (Control child in owner.Controls) yield return child;
        }

        void Apply()
        {
            if (string.IsNullOrEmpty(toolTip) && superTip == null && controller == null) return;
            var c = Active;
            foreach (Control target in Targets())
            {
                c.SetTitle(target, title);
                c.SetToolTipIconType(target, iconType);
                if (superTip != null) c.SetSuperTip(target, superTip);
                else c.SetToolTip(target, toolTip);
            }
        }
    }

    /// <summary>Base of the editors and panels: appearance, look and feel, style controller and tool tips.</summary>
    public class BaseControl : Control
    {
        readonly ToolTipSettings toolTips;
        BorderStyles borderStyle = BorderStyles.Default;

        public BaseControl()
        {
            toolTips = new ToolTipSettings(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => OnAppearanceChanged();
            LookAndFeel = new UserLookAndFeel(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; }
        public IStyleController StyleController { get; set; }
        /// <summary>Whether a layout control sizes its item to this control's preferred size.</summary>
        public bool AutoSizeInLayoutControl { get; set; }

        public virtual BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; PerformLayout(); Invalidate(); } }

        public string ToolTip { get => toolTips.ToolTip; set => toolTips.ToolTip = value; }
        public string ToolTipTitle { get => toolTips.Title; set => toolTips.Title = value; }
        public SuperToolTip SuperTip { get => toolTips.SuperTip; set => toolTips.SuperTip = value; }
        public ToolTipIconType ToolTipIconType { get => toolTips.IconType; set => toolTips.IconType = value; }
        public ToolTipController ToolTipController { get => toolTips.Controller; set => toolTips.Controller = value; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }

        protected virtual void OnAppearanceChanged()
        {
            Appearance.ApplyTo(this);
            Invalidate();
        }

        internal bool HasBorder => borderStyle != BorderStyles.NoBorder;

        protected void DrawBorder(Graphics g)
        {
            if (!HasBorder) return;
            var color = Appearance.Options.UseBorderColor && !Appearance.BorderColor.IsEmpty ? Appearance.BorderColor : SystemColors.ControlDark;
            using (var pen = new Pen(color))
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }

    /// <summary>A form; the look and feel is kept, painting is WinForms'.</summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; }

        // Mono takes the caption a form without control box gets or loses with its Text, once its window is made, off or
        // onto its client size, with no resize nor layout, while the window keeps its size on the screen: the next layout
        // (as a drop-down's popup is disposed) moved what is docked at the bottom and left a strip below. The form keeps
        // the client size of its window.
        Size windowClientSize;

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); windowClientSize = ClientSize; }
        protected override void OnClientSizeChanged(EventArgs e) { base.OnClientSizeChanged(e); windowClientSize = ClientSize; }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x47 && Created && !ControlBox && ClientSize != windowClientSize) ClientSize = windowClientSize; // WM_WINDOWPOSCHANGED
        }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; }
    }
}
