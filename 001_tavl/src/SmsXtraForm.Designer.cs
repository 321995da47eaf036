namespace tavl
{
    using System.ComponentModel;

    using DevExpress.XtraTab;

    partial class SmsXtraForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmsXtraForm));
            this.smsxtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.smsMailBoxxtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.smsXtraUserControl1 = new tavl.UserControls.SmsXtraUserControl();
            this.locRequestxtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.locRequestXtraUserControl1 = new tavl.UserControls.LocRequestXtraUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.smsxtraTabControl)).BeginInit();
            this.smsxtraTabControl.SuspendLayout();
            this.smsMailBoxxtraTabPage.SuspendLayout();
            this.locRequestxtraTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // smsxtraTabControl
            // 
            resources.ApplyResources(this.smsxtraTabControl, "smsxtraTabControl");
            this.smsxtraTabControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("smsxtraTabControl.Appearance.BackColor")));
            this.smsxtraTabControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("smsxtraTabControl.Appearance.GradientMode")));
            this.smsxtraTabControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("smsxtraTabControl.Appearance.Image")));
            this.smsxtraTabControl.Appearance.Options.UseBackColor = true;
            this.smsxtraTabControl.Name = "smsxtraTabControl";
            this.smsxtraTabControl.SelectedTabPage = this.smsMailBoxxtraTabPage;
            this.smsxtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.smsMailBoxxtraTabPage,
            this.locRequestxtraTabPage});
            this.smsxtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.smsxtraTabControl_SelectedPageChanged);
            // 
            // smsMailBoxxtraTabPage
            // 
            resources.ApplyResources(this.smsMailBoxxtraTabPage, "smsMailBoxxtraTabPage");
            this.smsMailBoxxtraTabPage.Controls.Add(this.smsXtraUserControl1);
            this.smsMailBoxxtraTabPage.Name = "smsMailBoxxtraTabPage";
            // 
            // smsXtraUserControl1
            // 
            resources.ApplyResources(this.smsXtraUserControl1, "smsXtraUserControl1");
            this.smsXtraUserControl1.Name = "smsXtraUserControl1";
            // 
            // locRequestxtraTabPage
            // 
            resources.ApplyResources(this.locRequestxtraTabPage, "locRequestxtraTabPage");
            this.locRequestxtraTabPage.Controls.Add(this.locRequestXtraUserControl1);
            this.locRequestxtraTabPage.Name = "locRequestxtraTabPage";
            // 
            // locRequestXtraUserControl1
            // 
            resources.ApplyResources(this.locRequestXtraUserControl1, "locRequestXtraUserControl1");
            this.locRequestXtraUserControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.locRequestXtraUserControl1.Name = "locRequestXtraUserControl1";
            // 
            // SmsXtraForm
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("SmsXtraForm.Appearance.BackColor")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SmsXtraForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("SmsXtraForm.Appearance.Image")));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.smsxtraTabControl);
            this.IsMdiContainer = false;
            this.Name = "SmsXtraForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SmsXtraForm_FormClosed);
            this.ResizeEnd += new System.EventHandler(this.SmsXtraForm_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.smsxtraTabControl)).EndInit();
            this.smsxtraTabControl.ResumeLayout(false);
            this.smsMailBoxxtraTabPage.ResumeLayout(false);
            this.locRequestxtraTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private XtraTabControl smsxtraTabControl;
        private XtraTabPage smsMailBoxxtraTabPage;
        private XtraTabPage locRequestxtraTabPage;
        private UserControls.LocRequestXtraUserControl locRequestXtraUserControl1;
        private UserControls.SmsXtraUserControl smsXtraUserControl1;
    }
}
