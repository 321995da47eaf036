/*
 * The constructor builds the controls first, then fills them from the brand resources and the
 * program version. The logo is hidden when the brand gives no image, and the licence line when its
 * text is null or empty. All five controls stack top-down in one padded, non-wrapping panel that
 * fills the control.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using tavl.Properties;

namespace tavl
{
    /// <summary>
    /// The About page of the backstage view: the brand's logo and title, the program version, the
    /// copyright and, when the brand gives one, its licence number.
    /// </summary>
    public class HelpControl : XtraUserControl
    {
        private PictureBox logoPictureBox;
        private Label titleLabel;
        private Label versionLabel;
        private Label copyrightLabel;
        private Label licenseLabel;

        public HelpControl()
        {
            // This must run first, because it creates the controls that the lines below assign.
            InitializeComponent();
            logoPictureBox.Image = BrandResources.AboutLogo;
            logoPictureBox.Visible = logoPictureBox.Image != null;
            titleLabel.Text = BrandResources.AboutTitle;
            versionLabel.Text = Application.ProductVersion;
            copyrightLabel.Text = BrandResources.Copyright;
            licenseLabel.Text = BrandResources.AboutLicenseNo;
            licenseLabel.Visible = !string.IsNullOrEmpty(licenseLabel.Text);
        }

        private void InitializeComponent()
        {
            logoPictureBox = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize };
            titleLabel = new Label { AutoSize = true, Font = new Font(Font.FontFamily, 14f, FontStyle.Bold) };
            versionLabel = new Label { AutoSize = true };
            copyrightLabel = new Label { AutoSize = true };
            licenseLabel = new Label { AutoSize = true };

            var panel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                Padding = new Padding(12),
                BackColor = Color.Transparent
            };
            panel.Controls.Add(logoPictureBox);
            panel.Controls.Add(titleLabel);
            panel.Controls.Add(versionLabel);
            panel.Controls.Add(copyrightLabel);
            panel.Controls.Add(licenseLabel);

            SuspendLayout();
            Controls.Add(panel);
            Name = "HelpControl";
            Size = new Size(400, 300);
            ResumeLayout(false);
        }
    }
}
