namespace tavl
{
    partial class FrmNewDestination
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.MemoEdit commentMemoEdit;
        private DevExpress.XtraEditors.TextEdit distanceTextEdit;
        private DevExpress.XtraEditors.TextEdit objectTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem objectLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem distanceLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem commentLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem geozoneLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
	    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.LookUpEdit geozoneLookUpEdit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewDestination));
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.commentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.distanceTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.objectTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.geozoneLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.objectLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.distanceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.commentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.geozoneLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.commentMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.distanceTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geozoneLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.distanceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geozoneLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.StyleController = this.mainLayoutControl;
            this.cancelButton.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.mainLayoutControl.Controls.Add(this.cancelButton);
            this.mainLayoutControl.Controls.Add(this.saveButton);
            this.mainLayoutControl.Controls.Add(this.commentMemoEdit);
            this.mainLayoutControl.Controls.Add(this.distanceTextEdit);
            this.mainLayoutControl.Controls.Add(this.objectTextEdit);
            this.mainLayoutControl.Controls.Add(this.geozoneLookUpEdit);
            resources.ApplyResources(this.mainLayoutControl, "mainLayoutControl");
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1063, 220, 344, 486);
            this.mainLayoutControl.Root = this.mainLayoutControlGroup;
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.StyleController = this.mainLayoutControl;
            this.saveButton.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // commentMemoEdit
            // 
            resources.ApplyResources(this.commentMemoEdit, "commentMemoEdit");
            this.commentMemoEdit.Name = "commentMemoEdit";
            this.commentMemoEdit.Properties.MaxLength = 256;
            this.commentMemoEdit.StyleController = this.mainLayoutControl;
            this.commentMemoEdit.UseOptimizedRendering = true;
            // 
            // distanceTextEdit
            // 
            resources.ApplyResources(this.distanceTextEdit, "distanceTextEdit");
            this.distanceTextEdit.Name = "distanceTextEdit";
            this.distanceTextEdit.Properties.ReadOnly = true;
            this.distanceTextEdit.StyleController = this.mainLayoutControl;
            // 
            // objectTextEdit
            // 
            resources.ApplyResources(this.objectTextEdit, "objectTextEdit");
            this.objectTextEdit.Name = "objectTextEdit";
            this.objectTextEdit.Properties.ReadOnly = true;
            this.objectTextEdit.StyleController = this.mainLayoutControl;
            // 
            // geozoneLookUpEdit
            // 
            resources.ApplyResources(this.geozoneLookUpEdit, "geozoneLookUpEdit");
            this.geozoneLookUpEdit.Name = "geozoneLookUpEdit";
            this.geozoneLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("geozoneLookUpEdit.Properties.Buttons"))))});
            this.geozoneLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("geozoneLookUpEdit.Properties.Columns"), resources.GetString("geozoneLookUpEdit.Properties.Columns1"))});
            this.geozoneLookUpEdit.Properties.NullText = resources.GetString("geozoneLookUpEdit.Properties.NullText");
            this.geozoneLookUpEdit.Properties.ShowHeader = false;
            this.geozoneLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.geozoneLookUpEdit.StyleController = this.mainLayoutControl;
            // 
            // mainLayoutControlGroup
            // 
            resources.ApplyResources(this.mainLayoutControlGroup, "mainLayoutControlGroup");
            this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mainLayoutControlGroup.GroupBordersVisible = false;
            this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.objectLayoutControlItem,
            this.distanceLayoutControlItem,
            this.commentLayoutControlItem,
            this.geozoneLayoutControlItem,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.emptySpaceItem4,
            this.emptySpaceItem3,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlGroup.Name = "Root";
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(384, 262);
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // objectLayoutControlItem
            // 
            this.objectLayoutControlItem.Control = this.objectTextEdit;
            resources.ApplyResources(this.objectLayoutControlItem, "objectLayoutControlItem");
            this.objectLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.objectLayoutControlItem.Name = "objectLayoutControlItem";
            this.objectLayoutControlItem.Size = new System.Drawing.Size(364, 24);
            this.objectLayoutControlItem.TextSize = new System.Drawing.Size(45, 13);
            // 
            // distanceLayoutControlItem
            // 
            this.distanceLayoutControlItem.Control = this.distanceTextEdit;
            resources.ApplyResources(this.distanceLayoutControlItem, "distanceLayoutControlItem");
            this.distanceLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.distanceLayoutControlItem.Name = "distanceLayoutControlItem";
            this.distanceLayoutControlItem.Size = new System.Drawing.Size(364, 24);
            this.distanceLayoutControlItem.TextSize = new System.Drawing.Size(45, 13);
            // 
            // commentLayoutControlItem
            // 
            this.commentLayoutControlItem.Control = this.commentMemoEdit;
            resources.ApplyResources(this.commentLayoutControlItem, "commentLayoutControlItem");
            this.commentLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.commentLayoutControlItem.Name = "commentLayoutControlItem";
            this.commentLayoutControlItem.Size = new System.Drawing.Size(364, 113);
            this.commentLayoutControlItem.TextSize = new System.Drawing.Size(45, 13);
            // 
            // geozoneLayoutControlItem
            // 
            this.geozoneLayoutControlItem.Control = this.geozoneLookUpEdit;
            resources.ApplyResources(this.geozoneLayoutControlItem, "geozoneLayoutControlItem");
            this.geozoneLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.geozoneLayoutControlItem.Name = "geozoneLayoutControlItem";
            this.geozoneLayoutControlItem.Size = new System.Drawing.Size(364, 24);
            this.geozoneLayoutControlItem.TextSize = new System.Drawing.Size(45, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.saveButton;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new System.Drawing.Point(50, 216);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cancelButton;
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Location = new System.Drawing.Point(213, 216);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.BestFitWeight = 5;
            resources.ApplyResources(this.emptySpaceItem4, "emptySpaceItem4");
            this.emptySpaceItem4.Location = new System.Drawing.Point(140, 216);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(73, 26);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.BestFitWeight = 25;
            resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 216);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(50, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.BestFitWeight = 25;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(303, 216);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(61, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 185);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 31);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(104, 31);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(364, 31);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // FrmNewDestination
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainLayoutControl);
            this.Name = "FrmNewDestination";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmNewDestination_FormClosed);
            this.Load += new System.EventHandler(this.FrmNewDestination_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.commentMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.distanceTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geozoneLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.distanceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geozoneLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
