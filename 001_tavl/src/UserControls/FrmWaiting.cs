/*
 * Shows a wait dialog with a progress panel for a caption and description, and a cancel button
 * beside it. SetCaption and SetDescription write directly to the panel. The cancel button asks the
 * main form to cancel its asynchronous operation and then hides this dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;
using Jalterex.Logging;
using tavl.Properties;

namespace tavl.UserControls
{
    public class FrmWaiting : WaitForm
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(FrmWaiting));
        private IContainer components = null;
        private ProgressPanel mainProgressPanel;
        private TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.SimpleButton cancelButton;

        public FrmWaiting()
        {
            InitializeComponent();
            // These are set after InitializeComponent so they override the sizes applied from
            // resources and let the panel size itself to the caption and description text.
            mainProgressPanel.AutoHeight = true;
            mainProgressPanel.AutoWidth = true;
        }
        public override void SetCaption(string caption)
        {
            mainProgressPanel.Caption = caption;
        }
        public override void SetDescription(string description)
        {
            mainProgressPanel.Description = description;
        }

        protected override void ShowCore()
        {
        }

        void OnCancelButtonClick(object sender, EventArgs e)
        {
            // Cancellation is requested first, and Hide is skipped when the form is already
            // hidden.
            MainForm.Instance.CancelAsyncOperation();
            if (Visible)
                Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWaiting));
            this.mainProgressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainProgressPanel
            // 
            this.mainProgressPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mainProgressPanel.Appearance.BackColor")));
            this.mainProgressPanel.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.mainProgressPanel.AppearanceCaption.Options.UseFont = true;
            this.mainProgressPanel.AppearanceDescription.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.mainProgressPanel.AppearanceDescription.Options.UseFont = true;
            resources.ApplyResources(this.mainProgressPanel, "mainProgressPanel");
            this.mainProgressPanel.Appearance.Options.UseBackColor = true;
            this.mainProgressPanel.ImageHorzOffset = 20;
            this.mainProgressPanel.LookAndFeel.SkinName = "Blue";
            this.mainProgressPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mainProgressPanel.Name = "mainProgressPanel";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.Controls.Add(this.mainProgressPanel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.cancelButton, 1, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // cancelButton
            // 
            this.cancelButton.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cancelButton.Appearance.BackColor")));
            this.cancelButton.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("cancelButton.Appearance.BackColor2")));
            this.cancelButton.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("cancelButton.Appearance.BorderColor")));
            this.cancelButton.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("cancelButton.Appearance.ForeColor")));
            this.cancelButton.BackgroundImage = global::tavl.Properties.Resources.Exit16;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Appearance.Options.UseBackColor = true;
            this.cancelButton.Appearance.Options.UseBorderColor = true;
            this.cancelButton.Appearance.Options.UseForeColor = true;
            this.cancelButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.cancelButton.LookAndFeel.SkinName = "Blue";
            this.cancelButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.cancelButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // FrmWaiting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.DoubleBuffered = true;
            this.Name = "FrmWaiting";
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
