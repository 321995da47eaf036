namespace tavl.FM4Configuration.FM34
{
    partial class RecordsPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordsPanel));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.serverResponseTimeoutSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.activeDataLinkTimeoutSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.sortingLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.recordSettingsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.serverResponseTimeoutLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activeDataLinkTimeoutLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.sortingLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serverResponseTimeoutSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeDataLinkTimeoutSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortingLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recordSettingsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverResponseTimeoutLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeDataLinkTimeoutLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortingLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.layoutControl1);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.serverResponseTimeoutSpinEdit);
            this.layoutControl1.Controls.Add(this.activeDataLinkTimeoutSpinEdit);
            this.layoutControl1.Controls.Add(this.sortingLookUpEdit);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(636, 297, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // serverResponseTimeoutSpinEdit
            // 
            resources.ApplyResources(this.serverResponseTimeoutSpinEdit, "serverResponseTimeoutSpinEdit");
            this.serverResponseTimeoutSpinEdit.Name = "serverResponseTimeoutSpinEdit";
            this.serverResponseTimeoutSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("serverResponseTimeoutSpinEdit.Properties.Buttons"))))});
            this.serverResponseTimeoutSpinEdit.Properties.Mask.EditMask = resources.GetString("serverResponseTimeoutSpinEdit.Properties.Mask.EditMask");
            this.serverResponseTimeoutSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("serverResponseTimeoutSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.serverResponseTimeoutSpinEdit.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.serverResponseTimeoutSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.serverResponseTimeoutSpinEdit.StyleController = this.layoutControl1;
            // 
            // activeDataLinkTimeoutSpinEdit
            // 
            resources.ApplyResources(this.activeDataLinkTimeoutSpinEdit, "activeDataLinkTimeoutSpinEdit");
            this.activeDataLinkTimeoutSpinEdit.Name = "activeDataLinkTimeoutSpinEdit";
            this.activeDataLinkTimeoutSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("activeDataLinkTimeoutSpinEdit.Properties.Buttons"))))});
            this.activeDataLinkTimeoutSpinEdit.Properties.Mask.EditMask = resources.GetString("activeDataLinkTimeoutSpinEdit.Properties.Mask.EditMask");
            this.activeDataLinkTimeoutSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("activeDataLinkTimeoutSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.activeDataLinkTimeoutSpinEdit.Properties.MaxValue = new decimal(new int[] {
            259200,
            0,
            0,
            0});
            this.activeDataLinkTimeoutSpinEdit.StyleController = this.layoutControl1;
            // 
            // sortingLookUpEdit
            // 
            resources.ApplyResources(this.sortingLookUpEdit, "sortingLookUpEdit");
            this.sortingLookUpEdit.Name = "sortingLookUpEdit";
            this.sortingLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.sortingLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.sortingLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sortingLookUpEdit.Properties.Buttons"))))});
            this.sortingLookUpEdit.Properties.NullText = resources.GetString("sortingLookUpEdit.Properties.NullText");
            this.sortingLookUpEdit.StyleController = this.layoutControl1;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.recordSettingsLayoutControlGroup,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(608, 487);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // recordSettingsLayoutControlGroup
            // 
            resources.ApplyResources(this.recordSettingsLayoutControlGroup, "recordSettingsLayoutControlGroup");
            this.recordSettingsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.serverResponseTimeoutLayoutControlItem,
            this.activeDataLinkTimeoutLayoutControlItem,
            this.sortingLayoutControlItem});
            this.recordSettingsLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.recordSettingsLayoutControlGroup.Name = "recordSettingsLayoutControlGroup";
            this.recordSettingsLayoutControlGroup.Size = new System.Drawing.Size(588, 115);
            // 
            // serverResponseTimeoutLayoutControlItem
            // 
            this.serverResponseTimeoutLayoutControlItem.Control = this.serverResponseTimeoutSpinEdit;
            resources.ApplyResources(this.serverResponseTimeoutLayoutControlItem, "serverResponseTimeoutLayoutControlItem");
            this.serverResponseTimeoutLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.serverResponseTimeoutLayoutControlItem.Name = "serverResponseTimeoutLayoutControlItem";
            this.serverResponseTimeoutLayoutControlItem.Size = new System.Drawing.Size(564, 24);
            this.serverResponseTimeoutLayoutControlItem.TextSize = new System.Drawing.Size(127, 13);
            // 
            // activeDataLinkTimeoutLayoutControlItem
            // 
            this.activeDataLinkTimeoutLayoutControlItem.Control = this.activeDataLinkTimeoutSpinEdit;
            resources.ApplyResources(this.activeDataLinkTimeoutLayoutControlItem, "activeDataLinkTimeoutLayoutControlItem");
            this.activeDataLinkTimeoutLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.activeDataLinkTimeoutLayoutControlItem.Name = "activeDataLinkTimeoutLayoutControlItem";
            this.activeDataLinkTimeoutLayoutControlItem.Size = new System.Drawing.Size(564, 24);
            this.activeDataLinkTimeoutLayoutControlItem.TextSize = new System.Drawing.Size(127, 13);
            // 
            // sortingLayoutControlItem
            // 
            this.sortingLayoutControlItem.Control = this.sortingLookUpEdit;
            resources.ApplyResources(this.sortingLayoutControlItem, "sortingLayoutControlItem");
            this.sortingLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.sortingLayoutControlItem.Name = "sortingLayoutControlItem";
            this.sortingLayoutControlItem.Size = new System.Drawing.Size(564, 24);
            this.sortingLayoutControlItem.TextSize = new System.Drawing.Size(127, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 115);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(588, 352);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // RecordsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "RecordsPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.serverResponseTimeoutSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeDataLinkTimeoutSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortingLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recordSettingsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverResponseTimeoutLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeDataLinkTimeoutLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortingLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SpinEdit serverResponseTimeoutSpinEdit;
        private DevExpress.XtraEditors.SpinEdit activeDataLinkTimeoutSpinEdit;
        private DevExpress.XtraEditors.LookUpEdit sortingLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlGroup recordSettingsLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem serverResponseTimeoutLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem activeDataLinkTimeoutLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem sortingLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
