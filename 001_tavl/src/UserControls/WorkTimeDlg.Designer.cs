namespace tavl.UserControls
{
	partial class WorkTimeDlg
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
		private DevExpress.XtraEditors.LookUpEdit timeZoneLookUpEdit;
		private DevExpress.XtraLayout.LayoutControlItem timeZoneLayoutControlItem;
		private DevExpress.XtraEditors.TimeEdit workEndTimeEdit;
		private DevExpress.XtraEditors.TimeEdit workStartTimeEdit;
		private DevExpress.XtraEditors.CheckedListBoxControl weekDaysCheckedListBoxControl;
		private DevExpress.XtraLayout.LayoutControlItem weekDaysLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem workStartFromLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem workEndLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlGroup timeZoneLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlGroup workTimeLayoutControlGroup;
		private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
		private DevExpress.XtraEditors.SimpleButton okSimpleButton;
		private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutControlItem;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkTimeDlg));
			this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.okSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.workEndTimeEdit = new DevExpress.XtraEditors.TimeEdit();
			this.workStartTimeEdit = new DevExpress.XtraEditors.TimeEdit();
			this.weekDaysCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.timeZoneLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.timeZoneLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.timeZoneLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.workTimeLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.weekDaysLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.workStartFromLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.workEndLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.okButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.cancelButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
			this.mainLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.workEndTimeEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.workStartTimeEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.weekDaysCheckedListBoxControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeZoneLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeZoneLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeZoneLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.workTimeLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.weekDaysLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.workStartFromLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.workEndLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			this.SuspendLayout();
			// 
			// mainLayoutControl
			// 
			this.mainLayoutControl.Controls.Add(this.cancelSimpleButton);
			this.mainLayoutControl.Controls.Add(this.okSimpleButton);
			this.mainLayoutControl.Controls.Add(this.workEndTimeEdit);
			this.mainLayoutControl.Controls.Add(this.workStartTimeEdit);
			this.mainLayoutControl.Controls.Add(this.weekDaysCheckedListBoxControl);
			this.mainLayoutControl.Controls.Add(this.timeZoneLookUpEdit);
			resources.ApplyResources(this.mainLayoutControl, "mainLayoutControl");
			this.mainLayoutControl.Name = "mainLayoutControl";
			this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(854, 230, 250, 350);
			this.mainLayoutControl.Root = this.mainLayoutControlGroup;
			// 
			// cancelSimpleButton
			// 
			this.cancelSimpleButton.AutoWidthInLayoutControl = true;
			this.cancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelSimpleButton, "cancelSimpleButton");
			this.cancelSimpleButton.Name = "cancelSimpleButton";
			this.cancelSimpleButton.StyleController = this.mainLayoutControl;
			// 
			// okSimpleButton
			// 
			this.okSimpleButton.AutoWidthInLayoutControl = true;
			this.okSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.okSimpleButton, "okSimpleButton");
			this.okSimpleButton.Name = "okSimpleButton";
			this.okSimpleButton.StyleController = this.mainLayoutControl;
			// 
			// workEndTimeEdit
			// 
			resources.ApplyResources(this.workEndTimeEdit, "workEndTimeEdit");
			this.workEndTimeEdit.Name = "workEndTimeEdit";
			this.workEndTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("workEndTimeEdit.Properties.Buttons"))))});
			this.workEndTimeEdit.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4);
			this.workEndTimeEdit.Properties.Mask.EditMask = resources.GetString("workEndTimeEdit.Properties.Mask.EditMask");
			this.workEndTimeEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("workEndTimeEdit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.workEndTimeEdit.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Default;
			this.workEndTimeEdit.StyleController = this.mainLayoutControl;
			// 
			// workStartTimeEdit
			// 
			resources.ApplyResources(this.workStartTimeEdit, "workStartTimeEdit");
			this.workStartTimeEdit.Name = "workStartTimeEdit";
			this.workStartTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("workStartTimeEdit.Properties.Buttons"))))});
			this.workStartTimeEdit.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4);
			this.workStartTimeEdit.Properties.Mask.EditMask = resources.GetString("workStartTimeEdit.Properties.Mask.EditMask");
			this.workStartTimeEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("workStartTimeEdit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.workStartTimeEdit.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Default;
			this.workStartTimeEdit.StyleController = this.mainLayoutControl;
			// 
			// weekDaysCheckedListBoxControl
			// 
			this.weekDaysCheckedListBoxControl.CheckOnClick = true;
			this.weekDaysCheckedListBoxControl.DisplayMember = "Value";
			resources.ApplyResources(this.weekDaysCheckedListBoxControl, "weekDaysCheckedListBoxControl");
			this.weekDaysCheckedListBoxControl.MultiColumn = true;
			this.weekDaysCheckedListBoxControl.Name = "weekDaysCheckedListBoxControl";
			this.weekDaysCheckedListBoxControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.weekDaysCheckedListBoxControl.StyleController = this.mainLayoutControl;
			this.weekDaysCheckedListBoxControl.ValueMember = "Key";
			// 
			// timeZoneLookUpEdit
			// 
			resources.ApplyResources(this.timeZoneLookUpEdit, "timeZoneLookUpEdit");
			this.timeZoneLookUpEdit.Name = "timeZoneLookUpEdit";
			this.timeZoneLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("timeZoneLookUpEdit.Properties.Buttons"))))});
			this.timeZoneLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("timeZoneLookUpEdit.Properties.Columns"), resources.GetString("timeZoneLookUpEdit.Properties.Columns1"))});
			this.timeZoneLookUpEdit.Properties.ShowFooter = false;
			this.timeZoneLookUpEdit.Properties.ShowHeader = false;
			this.timeZoneLookUpEdit.Properties.ShowLines = false;
			this.timeZoneLookUpEdit.StyleController = this.mainLayoutControl;
			// 
			// mainLayoutControlGroup
			// 
			resources.ApplyResources(this.mainLayoutControlGroup, "mainLayoutControlGroup");
			this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.mainLayoutControlGroup.GroupBordersVisible = false;
			this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.timeZoneLayoutControlGroup,
			this.workTimeLayoutControlGroup,
			this.okButtonLayoutControlItem,
			this.cancelButtonLayoutControlItem,
			this.emptySpaceItem1,
			this.emptySpaceItem2});
			this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this.mainLayoutControlGroup.Name = "Root";
			this.mainLayoutControlGroup.Size = new System.Drawing.Size(645, 191);
			this.mainLayoutControlGroup.TextVisible = false;
			// 
			// timeZoneLayoutControlGroup
			// 
			resources.ApplyResources(this.timeZoneLayoutControlGroup, "timeZoneLayoutControlGroup");
			this.timeZoneLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.timeZoneLayoutControlItem});
			this.timeZoneLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this.timeZoneLayoutControlGroup.Name = "timeZoneLayoutControlGroup";
			this.timeZoneLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.timeZoneLayoutControlGroup.Size = new System.Drawing.Size(625, 53);
			// 
			// timeZoneLayoutControlItem
			// 
			this.timeZoneLayoutControlItem.Control = this.timeZoneLookUpEdit;
			resources.ApplyResources(this.timeZoneLayoutControlItem, "timeZoneLayoutControlItem");
			this.timeZoneLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.timeZoneLayoutControlItem.Name = "timeZoneLayoutControlItem";
			this.timeZoneLayoutControlItem.Size = new System.Drawing.Size(615, 24);
			this.timeZoneLayoutControlItem.TextSize = new System.Drawing.Size(54, 13);
			// 
			// workTimeLayoutControlGroup
			// 
			resources.ApplyResources(this.workTimeLayoutControlGroup, "workTimeLayoutControlGroup");
			this.workTimeLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.weekDaysLayoutControlItem,
			this.workStartFromLayoutControlItem,
			this.workEndLayoutControlItem,
			this.emptySpaceItem3,
			this.emptySpaceItem4});
			this.workTimeLayoutControlGroup.Location = new System.Drawing.Point(0, 53);
			this.workTimeLayoutControlGroup.Name = "workTimeLayoutControlGroup";
			this.workTimeLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.workTimeLayoutControlGroup.Size = new System.Drawing.Size(625, 77);
			// 
			// weekDaysLayoutControlItem
			// 
			this.weekDaysLayoutControlItem.Control = this.weekDaysCheckedListBoxControl;
			resources.ApplyResources(this.weekDaysLayoutControlItem, "weekDaysLayoutControlItem");
			this.weekDaysLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.weekDaysLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
			this.weekDaysLayoutControlItem.MinSize = new System.Drawing.Size(111, 24);
			this.weekDaysLayoutControlItem.Name = "weekDaysLayoutControlItem";
			this.weekDaysLayoutControlItem.Size = new System.Drawing.Size(615, 24);
			this.weekDaysLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.weekDaysLayoutControlItem.TextSize = new System.Drawing.Size(54, 13);
			// 
			// workStartFromLayoutControlItem
			// 
			this.workStartFromLayoutControlItem.Control = this.workStartTimeEdit;
			resources.ApplyResources(this.workStartFromLayoutControlItem, "workStartFromLayoutControlItem");
			this.workStartFromLayoutControlItem.Location = new System.Drawing.Point(0, 24);
			this.workStartFromLayoutControlItem.MaxSize = new System.Drawing.Size(140, 24);
			this.workStartFromLayoutControlItem.MinSize = new System.Drawing.Size(140, 24);
			this.workStartFromLayoutControlItem.Name = "workStartFromLayoutControlItem";
			this.workStartFromLayoutControlItem.Size = new System.Drawing.Size(140, 24);
			this.workStartFromLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.workStartFromLayoutControlItem.TextSize = new System.Drawing.Size(54, 13);
			// 
			// workEndLayoutControlItem
			// 
			this.workEndLayoutControlItem.Control = this.workEndTimeEdit;
			resources.ApplyResources(this.workEndLayoutControlItem, "workEndLayoutControlItem");
			this.workEndLayoutControlItem.Location = new System.Drawing.Point(299, 24);
			this.workEndLayoutControlItem.MaxSize = new System.Drawing.Size(139, 24);
			this.workEndLayoutControlItem.MinSize = new System.Drawing.Size(139, 24);
			this.workEndLayoutControlItem.Name = "workEndLayoutControlItem";
			this.workEndLayoutControlItem.Size = new System.Drawing.Size(139, 24);
			this.workEndLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.workEndLayoutControlItem.TextSize = new System.Drawing.Size(54, 13);
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.AllowHotTrack = false;
			resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
			this.emptySpaceItem3.Location = new System.Drawing.Point(140, 24);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new System.Drawing.Size(159, 24);
			this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
			// 
			// emptySpaceItem4
			// 
			this.emptySpaceItem4.AllowHotTrack = false;
			resources.ApplyResources(this.emptySpaceItem4, "emptySpaceItem4");
			this.emptySpaceItem4.Location = new System.Drawing.Point(438, 24);
			this.emptySpaceItem4.Name = "emptySpaceItem4";
			this.emptySpaceItem4.Size = new System.Drawing.Size(177, 24);
			this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
			// 
			// okButtonLayoutControlItem
			// 
			this.okButtonLayoutControlItem.Control = this.okSimpleButton;
			resources.ApplyResources(this.okButtonLayoutControlItem, "okButtonLayoutControlItem");
			this.okButtonLayoutControlItem.Location = new System.Drawing.Point(409, 141);
			this.okButtonLayoutControlItem.Name = "okButtonLayoutControlItem";
			this.okButtonLayoutControlItem.Size = new System.Drawing.Size(108, 30);
			this.okButtonLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.okButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.okButtonLayoutControlItem.TextToControlDistance = 0;
			this.okButtonLayoutControlItem.TextVisible = false;
			// 
			// cancelButtonLayoutControlItem
			// 
			this.cancelButtonLayoutControlItem.Control = this.cancelSimpleButton;
			resources.ApplyResources(this.cancelButtonLayoutControlItem, "cancelButtonLayoutControlItem");
			this.cancelButtonLayoutControlItem.Location = new System.Drawing.Point(517, 141);
			this.cancelButtonLayoutControlItem.Name = "cancelButtonLayoutControlItem";
			this.cancelButtonLayoutControlItem.Size = new System.Drawing.Size(108, 30);
			this.cancelButtonLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.cancelButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.cancelButtonLayoutControlItem.TextToControlDistance = 0;
			this.cancelButtonLayoutControlItem.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 130);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(625, 11);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
			this.emptySpaceItem2.Location = new System.Drawing.Point(0, 141);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(409, 30);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// WorkTimeDlg
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mainLayoutControl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WorkTimeDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
			this.mainLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.workEndTimeEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.workStartTimeEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.weekDaysCheckedListBoxControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeZoneLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeZoneLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeZoneLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.workTimeLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.weekDaysLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.workStartFromLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.workEndLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
