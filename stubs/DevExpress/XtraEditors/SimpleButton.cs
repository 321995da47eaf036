// Stands in for DevExpress (DevExpress.XtraEditors.SimpleButton, CheckButton and LabelControl), built
// on the WinForms Button, CheckBox and Label.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        readonly ToolTipSettings toolTips;
        ImageLocation imageLocation;

        public SimpleButton()
        {
            toolTips = new ToolTipSettings(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => ApplyAppearance();
            LookAndFeel = new UserLookAndFeel(this);
            UseVisualStyleBackColor = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; }
        /// <summary>
        /// ButtonStyle, AllowHtmlDraw and StyleController are only stored in this stub. The button
        /// draws as a plain WinForms button, shows HTML tags as literal text and takes no
        /// appearance from a style controller. DevExpress applies all three.
        /// </summary>
        public IStyleController StyleController { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public bool AutoWidthInLayoutControl { get; set; }

        public string ToolTip { get => toolTips.ToolTip; set => toolTips.ToolTip = value; }
        public string ToolTipTitle { get => toolTips.Title; set => toolTips.Title = value; }
        public SuperToolTip SuperTip { get => toolTips.SuperTip; set => toolTips.SuperTip = value; }
        public ToolTipIconType ToolTipIconType { get => toolTips.IconType; set => toolTips.IconType = value; }
        public ToolTipController ToolTipController { get => toolTips.Controller; set => toolTips.Controller = value; }

        /// <summary>Where the image stands against the text.</summary>
        public ImageLocation ImageLocation
        {
            get => imageLocation;
            set
            {
                imageLocation = value;
                switch (value)
                {
                    case ImageLocation.MiddleCenter: ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.Overlay; break;
                    case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    case ImageLocation.BottomCenter: ImageAlign = ContentAlignment.BottomCenter; TextImageRelation = TextImageRelation.TextAboveImage; break;
                    default: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
                }
            }
        }

        public override Image BackgroundImage { get => base.BackgroundImage; set => base.BackgroundImage = value; }

        void ApplyAppearance()
        {
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) { BackColor = Appearance.BackColor; UseVisualStyleBackColor = false; }
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseFont) Font = Appearance.Font;
            if (Appearance.Options.UseBorderColor && !Appearance.BorderColor.IsEmpty) { FlatStyle = FlatStyle.Flat; FlatAppearance.BorderColor = Appearance.BorderColor; }
            if (Appearance.Options.UseTextOptions) TextAlign = TextOptions.ToContentAlignment(Appearance.TextOptions.HAlignment, Appearance.TextOptions.VAlignment);
        }
    }

    public class CheckButton : SimpleButton
    {
        bool isChecked;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
                if (value) FlatAppearance.CheckedBackColor = SystemColors.ControlDark;
                BackColor = value ? SystemColors.ControlDark : SystemColors.Control;
                UseVisualStyleBackColor = !value;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CheckedChanged;

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>A label's appearance: with images for the pointer over it, pressed, and disabled.</summary>
    public class LabelControlAppearanceObject : AppearanceObject
    {
        Image hoverImage, pressedImage, disabledImage;
        public Image HoverImage { get => hoverImage; set { hoverImage = value; OnChanged(); } }
        public Image PressedImage { get => pressedImage; set { pressedImage = value; OnChanged(); } }
        public Image DisabledImage { get => disabledImage; set { disabledImage = value; OnChanged(); } }
    }

    public class LabelControl : Label
    {
        readonly ToolTipSettings toolTips;
        LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            toolTips = new ToolTipSettings(this);
            Appearance = new LabelControlAppearanceObject();
            Appearance.Changed += (s, e) => ApplyAppearance();
            LookAndFeel = new UserLookAndFeel(this);
            AutoSize = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LabelControlAppearanceObject Appearance { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; }
        /// <summary>
        /// StyleController is only stored in this stub, so the label takes no appearance from it,
        /// unlike the DevExpress LabelControl.
        /// </summary>
        public IStyleController StyleController { get; set; }
        public string ToolTip { get => toolTips.ToolTip; set => toolTips.ToolTip = value; }
        public SuperToolTip SuperTip { get => toolTips.SuperTip; set => toolTips.SuperTip = value; }

        /// <summary>Default/Horizontal: the label grows with its text; Vertical: wraps at its width; None: keeps its size.</summary>
        public new LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }

        void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            int height = TextRenderer.MeasureText(Text ?? "", Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak).Height;
            if (height != Height) Height = height;
        }

        void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseTextOptions) TextAlign = TextOptions.ToContentAlignment(Appearance.TextOptions.HAlignment, Appearance.TextOptions.VAlignment);
            ShowImage();
        }

        bool hovered, pressed;

        /// <summary>The image for the label's state: disabled, pressed, under the pointer, else the plain one.</summary>
        void ShowImage()
        {
            var image = !Enabled && Appearance.DisabledImage != null ? Appearance.DisabledImage
                : pressed && Appearance.PressedImage != null ? Appearance.PressedImage
                : hovered && Appearance.HoverImage != null ? Appearance.HoverImage
                : Appearance.Image;
            if (image == Image) return;
            Image = image;
            ImageAlign = ContentAlignment.MiddleLeft;
        }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); hovered = true; ShowImage(); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); hovered = false; pressed = false; ShowImage(); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); pressed = true; ShowImage(); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); pressed = false; ShowImage(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); ShowImage(); }
    }
}
