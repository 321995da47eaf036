// Stands in for DevExpress (DevExpress.XtraEditors panels): PanelControl, GroupControl,
// XtraScrollableControl, PopupContainerControl and SplitContainerControl, built on WinForms panels.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Builds the panels on WinForms Panel. Borders and captions are reserved through Padding, so
    /// docked children stay clear of the lines that OnPaint draws. SplitContainerControl lays out
    /// its two panels in OnLayout and clamps the splitter between their MinSize values. A
    /// left-button drag moves SplitterPosition by the mouse offset from where the drag began.
    /// </summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        readonly ToolTipSettings toolTips;
        BorderStyles borderStyle = BorderStyles.Default;

        public PanelControl()
        {
            toolTips = new ToolTipSettings(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); Invalidate(); };
            LookAndFeel = new UserLookAndFeel(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Padding = new Padding(BorderWidth);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; }
        public string ToolTip { get => toolTips.ToolTip; set => toolTips.ToolTip = value; }
        public bool AllowTouchScroll { get; set; }
        public bool FireScrollEventOnMouseWheel { get; set; }

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; Padding = new Padding(BorderWidth); Invalidate(); }
        }

        /// <summary>
        /// Every style other than NoBorder gets the same one-pixel rectangle here, whereas
        /// DevExpress draws Simple, Flat, Style3D and the other styles each in its own way.
        /// </summary>
        protected int BorderWidth => borderStyle == BorderStyles.NoBorder ? 0 : 1;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderWidth == 0) return;
            var color = Appearance.Options.UseBorderColor && !Appearance.BorderColor.IsEmpty ? Appearance.BorderColor : SystemColors.ControlDark;
            using (var pen = new Pen(color)) e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel with a caption band along its top holding its Text.</summary>
    public class GroupControl : PanelControl
    {
        bool showCaption = true;

        public GroupControl()
        {
            AppearanceCaption = new AppearanceObject();
            AppearanceCaption.Changed += (s, e) => UpdateCaption();
            UpdateCaption();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceCaption { get; }
        public bool ShowCaption { get => showCaption; set { showCaption = value; UpdateCaption(); } }

        int CaptionHeight => showCaption ? CaptionFont.Height + 6 : 0;
        Font CaptionFont => AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : Font;

        void UpdateCaption()
        {
            Padding = new Padding(BorderWidth, BorderWidth + CaptionHeight, BorderWidth, BorderWidth);
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); UpdateCaption(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption) return;
            var band = new Rectangle(1, 1, Width - 2, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.Control, band);
            using (var pen = new Pen(SystemColors.ControlDark)) e.Graphics.DrawLine(pen, 0, band.Bottom, Width, band.Bottom);
            var fore = AppearanceCaption.Options.UseForeColor ? AppearanceCaption.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, Text, CaptionFont, Rectangle.Inflate(band, -4, 0), fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public class XtraScrollableControl : PanelControl
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
            BorderStyle = BorderStyles.NoBorder;
        }
    }

    /// <summary>A panel whose content a PopupContainerEdit shows in its popup.</summary>
    public class PopupContainerControl : PanelControl
    {
        public PopupContainerControl() { Visible = false; }
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    public class SplitGroupPanel : GroupControl
    {
        public SplitGroupPanel() { ShowCaption = false; BorderStyle = BorderStyles.NoBorder; }
        /// <summary>The least width (or height) the splitter leaves the panel.</summary>
        public int MinSize { get; set; }
    }

    /// <summary>
    /// Two panels with a splitter between them; side by side when Horizontal (the default), else
    /// one above the other. SplitterPosition is the size of Panel1.
    /// </summary>
    public class SplitContainerControl : BaseControl, ISupportInitialize
    {
        const int SplitterWidth = 5;
        bool horizontal = true;
        int splitterPosition = 100;
        SplitPanelVisibility panelVisibility;
        int dragStart = -1, dragOrigin;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel { Text = "Panel1" };
            Panel2 = new SplitGroupPanel { Text = "Panel2" };
            Controls.Add(Panel1);
            Controls.Add(Panel2);
            BorderStyle = BorderStyles.NoBorder;
            SetStyle(ControlStyles.Selectable, false);
            Size = new Size(200, 100);
        }

        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }

        public bool Horizontal { get => horizontal; set { horizontal = value; PerformLayout(); Invalidate(); } }
        /// <summary>
        /// The position is always measured as the size of Panel1, because this control has no
        /// FixedPanel setting, unlike the DevExpress SplitContainerControl, where the fixed panel
        /// can be Panel2 or none.
        /// </summary>
        public int SplitterPosition { get => splitterPosition; set { splitterPosition = Math.Max(0, value); PerformLayout(); } }
        public SplitPanelVisibility PanelVisibility { get => panelVisibility; set { panelVisibility = value; PerformLayout(); } }

        int Extent => horizontal ? ClientSize.Width : ClientSize.Height;

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var client = ClientRectangle;
            Panel1.Visible = panelVisibility != SplitPanelVisibility.Panel2;
            Panel2.Visible = panelVisibility != SplitPanelVisibility.Panel1;
            if (panelVisibility == SplitPanelVisibility.Panel1) { Panel1.Bounds = client; return; }
            if (panelVisibility == SplitPanelVisibility.Panel2) { Panel2.Bounds = client; return; }
            int first = splitterPosition;
            first = Math.Max(Panel1.MinSize, Math.Min(first, Extent - SplitterWidth - Panel2.MinSize));
            first = Math.Max(0, first);
            int second = Math.Max(0, Extent - first - SplitterWidth);
            if (horizontal)
            {
                Panel1.Bounds = new Rectangle(0, 0, first, client.Height);
                Panel2.Bounds = new Rectangle(first + SplitterWidth, 0, second, client.Height);
            }
            else
            {
                Panel1.Bounds = new Rectangle(0, 0, client.Width, first);
                Panel2.Bounds = new Rectangle(0, first + SplitterWidth, client.Width, second);
            }
        }

        bool BothVisible => panelVisibility == SplitPanelVisibility.Both;
        int SplitterStart => horizontal ? Panel1.Right : Panel1.Bottom;

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!BothVisible) return;
            Cursor = horizontal ? Cursors.VSplit : Cursors.HSplit;
            if (dragStart < 0) return;
            int delta = (horizontal ? e.X : e.Y) - dragStart;
            SplitterPosition = dragOrigin + delta;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!BothVisible || e.Button != MouseButtons.Left) return;
            dragStart = horizontal ? e.X : e.Y;
            dragOrigin = splitterPosition;
            Capture = true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragStart = -1;
            Capture = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!BothVisible) return;
            var bar = horizontal ? new Rectangle(SplitterStart, 0, SplitterWidth, Height) : new Rectangle(0, SplitterStart, Width, SplitterWidth);
            e.Graphics.FillRectangle(SystemBrushes.Control, bar);
        }

        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }
    }
}
