namespace tavl.Graph
{
    partial class FrmGraphInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGraphInfo));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.rootLayoutControlGroup;
            // 
            // rootLayoutControlGroup
            // 
            this.rootLayoutControlGroup.AppearanceGroup.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("rootLayoutControlGroup.AppearanceGroup.GradientMode")));
            this.rootLayoutControlGroup.AppearanceGroup.Image = ((System.Drawing.Image)(resources.GetObject("rootLayoutControlGroup.AppearanceGroup.Image")));
            this.rootLayoutControlGroup.AppearanceGroup.Options.UseTextOptions = true;
            this.rootLayoutControlGroup.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rootLayoutControlGroup.AppearanceTabPage.Header.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("rootLayoutControlGroup.AppearanceTabPage.Header.GradientMode")));
            this.rootLayoutControlGroup.AppearanceTabPage.Header.Image = ((System.Drawing.Image)(resources.GetObject("rootLayoutControlGroup.AppearanceTabPage.Header.Image")));
            this.rootLayoutControlGroup.AppearanceTabPage.Header.Options.UseTextOptions = true;
            this.rootLayoutControlGroup.AppearanceTabPage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rootLayoutControlGroup.AppearanceTabPage.Header.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.rootLayoutControlGroup, "rootLayoutControlGroup");
            this.rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem});
            this.rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.rootLayoutControlGroup.Name = "rootLayoutControlGroup";
            this.rootLayoutControlGroup.Size = new System.Drawing.Size(402, 352);
            // 
            // emptySpaceItem
            // 
            this.emptySpaceItem.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem, "emptySpaceItem");
            this.emptySpaceItem.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem.Name = "emptySpaceItem";
            this.emptySpaceItem.Size = new System.Drawing.Size(382, 313);
            this.emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // FrmGraphInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmGraphInfo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup rootLayoutControlGroup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem;
    }
}
