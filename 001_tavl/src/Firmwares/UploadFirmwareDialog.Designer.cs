namespace tavl.Firmwares
{
	partial class UploadFirmwareDialog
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadFirmwareDialog));
			this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.confirmSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.versionTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.modificationGridLookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
			this.modificationGridLookUpEditView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.moduleTypeGridLookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
			this.moduleTypeGridLookUpEditView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.firmwareButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
			this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.moduleTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.modificationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.versionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.okLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.cancelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.firmwareLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
			this.mainLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.versionTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.modificationGridLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.modificationGridLookUpEditView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.moduleTypeGridLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.moduleTypeGridLookUpEditView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.firmwareButtonEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.moduleTypeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.modificationLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.versionLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.okLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.firmwareLayoutControlItem)).BeginInit();
			this.SuspendLayout();
			// 
			// mainLayoutControl
			// 
			this.mainLayoutControl.AllowCustomizationMenu = false;
			this.mainLayoutControl.Controls.Add(this.cancelSimpleButton);
			this.mainLayoutControl.Controls.Add(this.confirmSimpleButton);
			this.mainLayoutControl.Controls.Add(this.versionTextEdit);
			this.mainLayoutControl.Controls.Add(this.modificationGridLookUpEdit);
			this.mainLayoutControl.Controls.Add(this.moduleTypeGridLookUpEdit);
			this.mainLayoutControl.Controls.Add(this.firmwareButtonEdit);
			resources.ApplyResources(this.mainLayoutControl, "mainLayoutControl");
			this.mainLayoutControl.Name = "mainLayoutControl";
			this.mainLayoutControl.Root = this.mainLayoutControlGroup;
			// 
			// cancelSimpleButton
			// 
			this.cancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelSimpleButton, "cancelSimpleButton");
			this.cancelSimpleButton.Name = "cancelSimpleButton";
			this.cancelSimpleButton.StyleController = this.mainLayoutControl;
			// 
			// confirmSimpleButton
			// 
			this.confirmSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.confirmSimpleButton, "confirmSimpleButton");
			this.confirmSimpleButton.Name = "confirmSimpleButton";
			this.confirmSimpleButton.StyleController = this.mainLayoutControl;
			// 
			// versionTextEdit
			// 
			resources.ApplyResources(this.versionTextEdit, "versionTextEdit");
			this.versionTextEdit.Name = "versionTextEdit";
			this.versionTextEdit.StyleController = this.mainLayoutControl;
			// 
			// modificationGridLookUpEdit
			// 
			resources.ApplyResources(this.modificationGridLookUpEdit, "modificationGridLookUpEdit");
			this.modificationGridLookUpEdit.Name = "modificationGridLookUpEdit";
			this.modificationGridLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("modificationGridLookUpEdit.Properties.Buttons"))))});
			this.modificationGridLookUpEdit.Properties.NullText = resources.GetString("modificationGridLookUpEdit.Properties.NullText");
			this.modificationGridLookUpEdit.Properties.View = this.modificationGridLookUpEditView;
			this.modificationGridLookUpEdit.StyleController = this.mainLayoutControl;
			// 
			// modificationGridLookUpEditView
			// 
			this.modificationGridLookUpEditView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.modificationGridLookUpEditView.Name = "modificationGridLookUpEditView";
			this.modificationGridLookUpEditView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.modificationGridLookUpEditView.OptionsView.ShowGroupPanel = false;
			// 
			// moduleTypeGridLookUpEdit
			// 
			resources.ApplyResources(this.moduleTypeGridLookUpEdit, "moduleTypeGridLookUpEdit");
			this.moduleTypeGridLookUpEdit.Name = "moduleTypeGridLookUpEdit";
			this.moduleTypeGridLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("moduleTypeGridLookUpEdit.Properties.Buttons"))))});
			this.moduleTypeGridLookUpEdit.Properties.NullText = resources.GetString("moduleTypeGridLookUpEdit.Properties.NullText");
			this.moduleTypeGridLookUpEdit.Properties.View = this.moduleTypeGridLookUpEditView;
			this.moduleTypeGridLookUpEdit.StyleController = this.mainLayoutControl;
			// 
			// moduleTypeGridLookUpEditView
			// 
			this.moduleTypeGridLookUpEditView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.moduleTypeGridLookUpEditView.Name = "moduleTypeGridLookUpEditView";
			this.moduleTypeGridLookUpEditView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.moduleTypeGridLookUpEditView.OptionsView.ShowGroupPanel = false;
			// 
			// firmwareButtonEdit
			// 
			resources.ApplyResources(this.firmwareButtonEdit, "firmwareButtonEdit");
			this.firmwareButtonEdit.Name = "firmwareButtonEdit";
			this.firmwareButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.firmwareButtonEdit.StyleController = this.mainLayoutControl;
			this.firmwareButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnFirmwareButtonEditButtonClick);
			// 
			// mainLayoutControlGroup
			// 
			resources.ApplyResources(this.mainLayoutControlGroup, "mainLayoutControlGroup");
			this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.mainLayoutControlGroup.GroupBordersVisible = false;
			this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.moduleTypeLayoutControlItem,
			this.modificationLayoutControlItem,
			this.versionLayoutControlItem,
			this.okLayoutControlItem,
			this.cancelLayoutControlItem,
			this.emptySpaceItem1,
			this.emptySpaceItem2,
			this.firmwareLayoutControlItem});
			this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this.mainLayoutControlGroup.Name = "Root";
			this.mainLayoutControlGroup.Size = new System.Drawing.Size(431, 188);
			this.mainLayoutControlGroup.TextVisible = false;
			// 
			// moduleTypeLayoutControlItem
			// 
			this.moduleTypeLayoutControlItem.Control = this.moduleTypeGridLookUpEdit;
			resources.ApplyResources(this.moduleTypeLayoutControlItem, "moduleTypeLayoutControlItem");
			this.moduleTypeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.moduleTypeLayoutControlItem.Name = "moduleTypeLayoutControlItem";
			this.moduleTypeLayoutControlItem.Size = new System.Drawing.Size(411, 24);
			this.moduleTypeLayoutControlItem.TextSize = new System.Drawing.Size(65, 13);
			// 
			// modificationLayoutControlItem
			// 
			this.modificationLayoutControlItem.Control = this.modificationGridLookUpEdit;
			resources.ApplyResources(this.modificationLayoutControlItem, "modificationLayoutControlItem");
			this.modificationLayoutControlItem.Location = new System.Drawing.Point(0, 24);
			this.modificationLayoutControlItem.Name = "modificationLayoutControlItem";
			this.modificationLayoutControlItem.Size = new System.Drawing.Size(411, 24);
			this.modificationLayoutControlItem.TextSize = new System.Drawing.Size(65, 13);
			// 
			// versionLayoutControlItem
			// 
			this.versionLayoutControlItem.Control = this.versionTextEdit;
			resources.ApplyResources(this.versionLayoutControlItem, "versionLayoutControlItem");
			this.versionLayoutControlItem.Location = new System.Drawing.Point(0, 48);
			this.versionLayoutControlItem.Name = "versionLayoutControlItem";
			this.versionLayoutControlItem.Size = new System.Drawing.Size(411, 24);
			this.versionLayoutControlItem.TextSize = new System.Drawing.Size(65, 13);
			// 
			// okLayoutControlItem
			// 
			this.okLayoutControlItem.Control = this.confirmSimpleButton;
			resources.ApplyResources(this.okLayoutControlItem, "okLayoutControlItem");
			this.okLayoutControlItem.Location = new System.Drawing.Point(211, 142);
			this.okLayoutControlItem.MaxSize = new System.Drawing.Size(100, 26);
			this.okLayoutControlItem.MinSize = new System.Drawing.Size(75, 26);
			this.okLayoutControlItem.Name = "okLayoutControlItem";
			this.okLayoutControlItem.Size = new System.Drawing.Size(100, 26);
			this.okLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.okLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.okLayoutControlItem.TextToControlDistance = 0;
			this.okLayoutControlItem.TextVisible = false;
			// 
			// cancelLayoutControlItem
			// 
			this.cancelLayoutControlItem.Control = this.cancelSimpleButton;
			resources.ApplyResources(this.cancelLayoutControlItem, "cancelLayoutControlItem");
			this.cancelLayoutControlItem.Location = new System.Drawing.Point(311, 142);
			this.cancelLayoutControlItem.MaxSize = new System.Drawing.Size(100, 26);
			this.cancelLayoutControlItem.MinSize = new System.Drawing.Size(75, 26);
			this.cancelLayoutControlItem.Name = "cancelLayoutControlItem";
			this.cancelLayoutControlItem.Size = new System.Drawing.Size(100, 26);
			this.cancelLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.cancelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.cancelLayoutControlItem.TextToControlDistance = 0;
			this.cancelLayoutControlItem.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 96);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(411, 46);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
			this.emptySpaceItem2.Location = new System.Drawing.Point(0, 142);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(211, 26);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// firmwareLayoutControlItem
			// 
			this.firmwareLayoutControlItem.Control = this.firmwareButtonEdit;
			resources.ApplyResources(this.firmwareLayoutControlItem, "firmwareLayoutControlItem");
			this.firmwareLayoutControlItem.Location = new System.Drawing.Point(0, 72);
			this.firmwareLayoutControlItem.Name = "firmwareLayoutControlItem";
			this.firmwareLayoutControlItem.Size = new System.Drawing.Size(411, 24);
			this.firmwareLayoutControlItem.TextSize = new System.Drawing.Size(65, 13);
			// 
			// UploadFirmwareDialog
			// 
			this.AcceptButton = this.confirmSimpleButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.CancelButton = this.cancelSimpleButton;
			this.Controls.Add(this.mainLayoutControl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UploadFirmwareDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.UploadFirmwareDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
			this.mainLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.versionTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.modificationGridLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.modificationGridLookUpEditView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.moduleTypeGridLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.moduleTypeGridLookUpEditView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firmwareButtonEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.moduleTypeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.modificationLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.versionLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.okLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firmwareLayoutControlItem)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
		private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
		private DevExpress.XtraEditors.SimpleButton confirmSimpleButton;
		private DevExpress.XtraEditors.TextEdit versionTextEdit;
		private DevExpress.XtraEditors.GridLookUpEdit modificationGridLookUpEdit;
		private DevExpress.XtraGrid.Views.Grid.GridView modificationGridLookUpEditView;
		private DevExpress.XtraEditors.GridLookUpEdit moduleTypeGridLookUpEdit;
		private DevExpress.XtraGrid.Views.Grid.GridView moduleTypeGridLookUpEditView;
		private DevExpress.XtraLayout.LayoutControlItem moduleTypeLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem modificationLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem versionLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem okLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem cancelLayoutControlItem;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.LayoutControlItem firmwareLayoutControlItem;
		private DevExpress.XtraEditors.ButtonEdit firmwareButtonEdit;
	}
}
