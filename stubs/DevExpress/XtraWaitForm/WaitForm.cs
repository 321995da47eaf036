// Stands in for DevExpress (DevExpress.XtraWaitForm): the wait form base and the progress panel
// (caption, description and a running marquee).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraWaitForm
{
    /// <summary>A small borderless form telling that work is going on; its caption and description are set by the code.</summary>
    public class WaitForm : XtraForm
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
        }

        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ShowCore();
        }

        /// <summary>Places the shown form at the centre of its owner (or of the screen).</summary>
        protected virtual void ShowCore()
        {
            var area = Owner != null && Owner.Visible ? Owner.Bounds : Screen.FromControl(this).WorkingArea;
            Location = new Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
        }
    }

    /// <summary>A caption over a description, beside a running marquee.</summary>
    public class ProgressPanel : BaseControl
    {
        /// <summary>
        /// Stands in for the panel's wait indicator with a plain Windows Forms marquee progress
        /// bar, 32 by 10 pixels at ImageHorzOffset. The DevExpress ProgressPanel draws its own
        /// animated, skin-dependent indicator and does not host a ProgressBar child.
        /// </summary>
        readonly ProgressBar marquee = new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 40 };
        string caption = "Please Wait", description = "Loading ...";
        bool autoHeight, autoWidth;

        public ProgressPanel()
        {
            AppearanceCaption = new AppearanceObject();
            AppearanceDescription = new AppearanceObject();
            AppearanceCaption.Changed += (s, e) => Relayout();
            AppearanceDescription.Changed += (s, e) => Relayout();
            Controls.Add(marquee);
            BorderStyle = XtraEditors.Controls.BorderStyles.NoBorder;
            Size = new Size(246, 66);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceCaption { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceDescription { get; }
        public string Caption { get => caption; set { caption = value ?? ""; Relayout(); } }
        public string Description { get => description; set { description = value ?? ""; Relayout(); } }
        public int ImageHorzOffset { get; set; } = 20;
        public bool AutoHeight { get => autoHeight; set { autoHeight = value; Relayout(); } }
        public bool AutoWidth { get => autoWidth; set { autoWidth = value; Relayout(); } }

        Font CaptionFont => AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : new Font(Font.FontFamily, Font.Size + 4);
        Font DescriptionFont => AppearanceDescription.Options.UseFont ? AppearanceDescription.Font : Font;
        int TextLeft => ImageHorzOffset + 32 + 8;

        void Relayout()
        {
            var c = TextRenderer.MeasureText(caption, CaptionFont);
            var d = TextRenderer.MeasureText(description, DescriptionFont);
            if (autoWidth) Width = TextLeft + Math.Max(c.Width, d.Width) + 8;
            if (autoHeight) Height = Math.Max(40, c.Height + d.Height + 12);
            marquee.Bounds = new Rectangle(ImageHorzOffset, (Height - 10) / 2, 32, 10);
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); marquee.Bounds = new Rectangle(ImageHorzOffset, (Height - 10) / 2, 32, 10); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = 6;
            var captionFore = AppearanceCaption.Options.UseForeColor ? AppearanceCaption.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, caption, CaptionFont, new Point(TextLeft, y), captionFore);
            y += TextRenderer.MeasureText(caption, CaptionFont).Height;
            var descriptionFore = AppearanceDescription.Options.UseForeColor ? AppearanceDescription.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, description, DescriptionFont, new Point(TextLeft, y), descriptionFore);
        }
    }
}
