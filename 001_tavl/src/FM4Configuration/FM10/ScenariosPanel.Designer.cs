namespace tavl.FM4Configuration.FM10
{
    partial class ScenariosPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScenariosPanel));
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.alarmLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.crashDetectionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.unplugDetectionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.jammingDetectionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.timeToMovementSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.timeToStationarySpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.excessiveIdlingEnableLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.maxCorneringForceSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.maxBrakingForceSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.maxAccelerationForceSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.maxAllowedSpeedSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.usageScenarioLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.usageScenarioLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.greenDrivingLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.maxAccelerationForceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.maxBrakingForceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.maxCorneringForceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.overSpeedingLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.maxAllowedSpeedLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.excessiveIdlingLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.excessiveIdlingEnableLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.timeToStationaryLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.timeToMovementLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.jammingDetectionLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.jammingDetectionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.criticalEventDetectionLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.unplugDetectionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.crashDetectionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.alarmLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alarmLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crashDetectionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unplugDetectionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jammingDetectionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeToMovementSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeToStationarySpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.excessiveIdlingEnableLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCorneringForceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxBrakingForceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxAccelerationForceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxAllowedSpeedSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usageScenarioLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usageScenarioLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenDrivingLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxAccelerationForceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxBrakingForceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCorneringForceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.overSpeedingLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxAllowedSpeedLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.excessiveIdlingLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.excessiveIdlingEnableLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeToStationaryLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeToMovementLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jammingDetectionLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jammingDetectionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.criticalEventDetectionLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unplugDetectionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crashDetectionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.mainLayoutControl);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.Controls.Add(this.alarmLookUpEdit);
            this.mainLayoutControl.Controls.Add(this.crashDetectionLookUpEdit);
            this.mainLayoutControl.Controls.Add(this.unplugDetectionLookUpEdit);
            this.mainLayoutControl.Controls.Add(this.jammingDetectionLookUpEdit);
            this.mainLayoutControl.Controls.Add(this.timeToMovementSpinEdit);
            this.mainLayoutControl.Controls.Add(this.timeToStationarySpinEdit);
            this.mainLayoutControl.Controls.Add(this.excessiveIdlingEnableLookUpEdit);
            this.mainLayoutControl.Controls.Add(this.maxCorneringForceSpinEdit);
            this.mainLayoutControl.Controls.Add(this.maxBrakingForceSpinEdit);
            this.mainLayoutControl.Controls.Add(this.maxAccelerationForceSpinEdit);
            this.mainLayoutControl.Controls.Add(this.maxAllowedSpeedSpinEdit);
            this.mainLayoutControl.Controls.Add(this.usageScenarioLookUpEdit);
            resources.ApplyResources(this.mainLayoutControl, "mainLayoutControl");
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1027, 275, 450, 576);
            this.mainLayoutControl.Root = this.layoutControlGroup1;
            // 
            // alarmLookUpEdit
            // 
            resources.ApplyResources(this.alarmLookUpEdit, "alarmLookUpEdit");
            this.alarmLookUpEdit.Name = "alarmLookUpEdit";
            this.alarmLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.alarmLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.alarmLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("alarmLookUpEdit.Properties.Buttons"))))});
            this.alarmLookUpEdit.StyleController = this.mainLayoutControl;
            // 
            // crashDetectionLookUpEdit
            // 
            resources.ApplyResources(this.crashDetectionLookUpEdit, "crashDetectionLookUpEdit");
            this.crashDetectionLookUpEdit.Name = "crashDetectionLookUpEdit";
            this.crashDetectionLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.crashDetectionLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.crashDetectionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("crashDetectionLookUpEdit.Properties.Buttons"))))});
            this.crashDetectionLookUpEdit.StyleController = this.mainLayoutControl;
            // 
            // unplugDetectionLookUpEdit
            // 
            resources.ApplyResources(this.unplugDetectionLookUpEdit, "unplugDetectionLookUpEdit");
            this.unplugDetectionLookUpEdit.Name = "unplugDetectionLookUpEdit";
            this.unplugDetectionLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.unplugDetectionLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.unplugDetectionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("unplugDetectionLookUpEdit.Properties.Buttons"))))});
            this.unplugDetectionLookUpEdit.StyleController = this.mainLayoutControl;
            // 
            // jammingDetectionLookUpEdit
            // 
            resources.ApplyResources(this.jammingDetectionLookUpEdit, "jammingDetectionLookUpEdit");
            this.jammingDetectionLookUpEdit.Name = "jammingDetectionLookUpEdit";
            this.jammingDetectionLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.jammingDetectionLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.jammingDetectionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("jammingDetectionLookUpEdit.Properties.Buttons"))))});
            this.jammingDetectionLookUpEdit.StyleController = this.mainLayoutControl;
            // 
            // timeToMovementSpinEdit
            // 
            resources.ApplyResources(this.timeToMovementSpinEdit, "timeToMovementSpinEdit");
            this.timeToMovementSpinEdit.Name = "timeToMovementSpinEdit";
            this.timeToMovementSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("timeToMovementSpinEdit.Properties.Buttons"))))});
            this.timeToMovementSpinEdit.Properties.IsFloatValue = false;
            this.timeToMovementSpinEdit.Properties.Mask.EditMask = resources.GetString("timeToMovementSpinEdit.Properties.Mask.EditMask");
            this.timeToMovementSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("timeToMovementSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.timeToMovementSpinEdit.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.timeToMovementSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // timeToStationarySpinEdit
            // 
            resources.ApplyResources(this.timeToStationarySpinEdit, "timeToStationarySpinEdit");
            this.timeToStationarySpinEdit.Name = "timeToStationarySpinEdit";
            this.timeToStationarySpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("timeToStationarySpinEdit.Properties.Buttons"))))});
            this.timeToStationarySpinEdit.Properties.IsFloatValue = false;
            this.timeToStationarySpinEdit.Properties.Mask.EditMask = resources.GetString("timeToStationarySpinEdit.Properties.Mask.EditMask");
            this.timeToStationarySpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("timeToStationarySpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.timeToStationarySpinEdit.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.timeToStationarySpinEdit.StyleController = this.mainLayoutControl;
            // 
            // excessiveIdlingEnableLookUpEdit
            // 
            resources.ApplyResources(this.excessiveIdlingEnableLookUpEdit, "excessiveIdlingEnableLookUpEdit");
            this.excessiveIdlingEnableLookUpEdit.Name = "excessiveIdlingEnableLookUpEdit";
            this.excessiveIdlingEnableLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.excessiveIdlingEnableLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.excessiveIdlingEnableLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("excessiveIdlingEnableLookUpEdit.Properties.Buttons"))))});
            this.excessiveIdlingEnableLookUpEdit.StyleController = this.mainLayoutControl;
            // 
            // maxCorneringForceSpinEdit
            // 
            resources.ApplyResources(this.maxCorneringForceSpinEdit, "maxCorneringForceSpinEdit");
            this.maxCorneringForceSpinEdit.Name = "maxCorneringForceSpinEdit";
            this.maxCorneringForceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("maxCorneringForceSpinEdit.Properties.Buttons"))))});
            this.maxCorneringForceSpinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.maxCorneringForceSpinEdit.Properties.Mask.EditMask = resources.GetString("maxCorneringForceSpinEdit.Properties.Mask.EditMask");
            this.maxCorneringForceSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("maxCorneringForceSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.maxCorneringForceSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.maxCorneringForceSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.maxCorneringForceSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // maxBrakingForceSpinEdit
            // 
            resources.ApplyResources(this.maxBrakingForceSpinEdit, "maxBrakingForceSpinEdit");
            this.maxBrakingForceSpinEdit.Name = "maxBrakingForceSpinEdit";
            this.maxBrakingForceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("maxBrakingForceSpinEdit.Properties.Buttons"))))});
            this.maxBrakingForceSpinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.maxBrakingForceSpinEdit.Properties.Mask.EditMask = resources.GetString("maxBrakingForceSpinEdit.Properties.Mask.EditMask");
            this.maxBrakingForceSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("maxBrakingForceSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.maxBrakingForceSpinEdit.Properties.MaxValue = new decimal(new int[] {
            85,
            0,
            0,
            131072});
            this.maxBrakingForceSpinEdit.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.maxBrakingForceSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // maxAccelerationForceSpinEdit
            // 
            resources.ApplyResources(this.maxAccelerationForceSpinEdit, "maxAccelerationForceSpinEdit");
            this.maxAccelerationForceSpinEdit.Name = "maxAccelerationForceSpinEdit";
            this.maxAccelerationForceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("maxAccelerationForceSpinEdit.Properties.Buttons"))))});
            this.maxAccelerationForceSpinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.maxAccelerationForceSpinEdit.Properties.Mask.EditMask = resources.GetString("maxAccelerationForceSpinEdit.Properties.Mask.EditMask");
            this.maxAccelerationForceSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("maxAccelerationForceSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.maxAccelerationForceSpinEdit.Properties.MaxValue = new decimal(new int[] {
            85,
            0,
            0,
            131072});
            this.maxAccelerationForceSpinEdit.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.maxAccelerationForceSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // maxAllowedSpeedSpinEdit
            // 
            resources.ApplyResources(this.maxAllowedSpeedSpinEdit, "maxAllowedSpeedSpinEdit");
            this.maxAllowedSpeedSpinEdit.Name = "maxAllowedSpeedSpinEdit";
            this.maxAllowedSpeedSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("maxAllowedSpeedSpinEdit.Properties.Buttons"))))});
            this.maxAllowedSpeedSpinEdit.Properties.Mask.EditMask = resources.GetString("maxAllowedSpeedSpinEdit.Properties.Mask.EditMask");
            this.maxAllowedSpeedSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("maxAllowedSpeedSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.maxAllowedSpeedSpinEdit.Properties.MaxValue = new decimal(new int[] {
            260,
            0,
            0,
            0});
            this.maxAllowedSpeedSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // usageScenarioLookUpEdit
            // 
            resources.ApplyResources(this.usageScenarioLookUpEdit, "usageScenarioLookUpEdit");
            this.usageScenarioLookUpEdit.Name = "usageScenarioLookUpEdit";
            this.usageScenarioLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.usageScenarioLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.usageScenarioLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("usageScenarioLookUpEdit.Properties.Buttons"))))});
            this.usageScenarioLookUpEdit.Properties.NullText = resources.GetString("usageScenarioLookUpEdit.Properties.NullText");
            this.usageScenarioLookUpEdit.StyleController = this.mainLayoutControl;
            this.usageScenarioLookUpEdit.EditValueChanged += new System.EventHandler(this.OnUsageScenarioLookUpEditValueChanged);
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.usageScenarioLayoutControlItem,
            this.greenDrivingLayoutControlGroup,
            this.overSpeedingLayoutControlGroup,
            this.excessiveIdlingLayoutControlGroup,
            this.jammingDetectionLayoutControlGroup,
            this.criticalEventDetectionLayoutControlGroup,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(602, 572);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // usageScenarioLayoutControlItem
            // 
            this.usageScenarioLayoutControlItem.Control = this.usageScenarioLookUpEdit;
            resources.ApplyResources(this.usageScenarioLayoutControlItem, "usageScenarioLayoutControlItem");
            this.usageScenarioLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.usageScenarioLayoutControlItem.Name = "usageScenarioLayoutControlItem";
            this.usageScenarioLayoutControlItem.Size = new System.Drawing.Size(582, 24);
            this.usageScenarioLayoutControlItem.TextSize = new System.Drawing.Size(129, 13);
            // 
            // greenDrivingLayoutControlGroup
            // 
            resources.ApplyResources(this.greenDrivingLayoutControlGroup, "greenDrivingLayoutControlGroup");
            this.greenDrivingLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.maxAccelerationForceLayoutControlItem,
            this.maxBrakingForceLayoutControlItem,
            this.maxCorneringForceLayoutControlItem});
            this.greenDrivingLayoutControlGroup.Location = new System.Drawing.Point(0, 24);
            this.greenDrivingLayoutControlGroup.Name = "greenDrivingLayoutControlGroup";
            this.greenDrivingLayoutControlGroup.Size = new System.Drawing.Size(582, 115);
            // 
            // maxAccelerationForceLayoutControlItem
            // 
            this.maxAccelerationForceLayoutControlItem.Control = this.maxAccelerationForceSpinEdit;
            resources.ApplyResources(this.maxAccelerationForceLayoutControlItem, "maxAccelerationForceLayoutControlItem");
            this.maxAccelerationForceLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.maxAccelerationForceLayoutControlItem.Name = "maxAccelerationForceLayoutControlItem";
            this.maxAccelerationForceLayoutControlItem.Size = new System.Drawing.Size(558, 24);
            this.maxAccelerationForceLayoutControlItem.TextSize = new System.Drawing.Size(129, 13);
            // 
            // maxBrakingForceLayoutControlItem
            // 
            this.maxBrakingForceLayoutControlItem.Control = this.maxBrakingForceSpinEdit;
            resources.ApplyResources(this.maxBrakingForceLayoutControlItem, "maxBrakingForceLayoutControlItem");
            this.maxBrakingForceLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.maxBrakingForceLayoutControlItem.Name = "maxBrakingForceLayoutControlItem";
            this.maxBrakingForceLayoutControlItem.Size = new System.Drawing.Size(558, 24);
            this.maxBrakingForceLayoutControlItem.TextSize = new System.Drawing.Size(129, 13);
            // 
            // maxCorneringForceLayoutControlItem
            // 
            this.maxCorneringForceLayoutControlItem.Control = this.maxCorneringForceSpinEdit;
            resources.ApplyResources(this.maxCorneringForceLayoutControlItem, "maxCorneringForceLayoutControlItem");
            this.maxCorneringForceLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.maxCorneringForceLayoutControlItem.Name = "maxCorneringForceLayoutControlItem";
            this.maxCorneringForceLayoutControlItem.Size = new System.Drawing.Size(558, 24);
            this.maxCorneringForceLayoutControlItem.TextSize = new System.Drawing.Size(129, 13);
            // 
            // overSpeedingLayoutControlGroup
            // 
            resources.ApplyResources(this.overSpeedingLayoutControlGroup, "overSpeedingLayoutControlGroup");
            this.overSpeedingLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.maxAllowedSpeedLayoutControlItem});
            this.overSpeedingLayoutControlGroup.Location = new System.Drawing.Point(0, 139);
            this.overSpeedingLayoutControlGroup.Name = "overSpeedingLayoutControlGroup";
            this.overSpeedingLayoutControlGroup.Size = new System.Drawing.Size(582, 67);
            // 
            // maxAllowedSpeedLayoutControlItem
            // 
            this.maxAllowedSpeedLayoutControlItem.Control = this.maxAllowedSpeedSpinEdit;
            resources.ApplyResources(this.maxAllowedSpeedLayoutControlItem, "maxAllowedSpeedLayoutControlItem");
            this.maxAllowedSpeedLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.maxAllowedSpeedLayoutControlItem.Name = "maxAllowedSpeedLayoutControlItem";
            this.maxAllowedSpeedLayoutControlItem.Size = new System.Drawing.Size(558, 24);
            this.maxAllowedSpeedLayoutControlItem.TextSize = new System.Drawing.Size(129, 13);
            // 
            // excessiveIdlingLayoutControlGroup
            // 
            resources.ApplyResources(this.excessiveIdlingLayoutControlGroup, "excessiveIdlingLayoutControlGroup");
            this.excessiveIdlingLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.excessiveIdlingEnableLayoutControlItem,
            this.timeToStationaryLayoutControlItem,
            this.timeToMovementLayoutControlItem});
            this.excessiveIdlingLayoutControlGroup.Location = new System.Drawing.Point(0, 206);
            this.excessiveIdlingLayoutControlGroup.Name = "excessiveIdlingLayoutControlGroup";
            this.excessiveIdlingLayoutControlGroup.Size = new System.Drawing.Size(582, 115);
            // 
            // excessiveIdlingEnableLayoutControlItem
            // 
            this.excessiveIdlingEnableLayoutControlItem.Control = this.excessiveIdlingEnableLookUpEdit;
            resources.ApplyResources(this.excessiveIdlingEnableLayoutControlItem, "excessiveIdlingEnableLayoutControlItem");
            this.excessiveIdlingEnableLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.excessiveIdlingEnableLayoutControlItem.Name = "excessiveIdlingEnableLayoutControlItem";
            this.excessiveIdlingEnableLayoutControlItem.Size = new System.Drawing.Size(558, 24);
            this.excessiveIdlingEnableLayoutControlItem.TextSize = new System.Drawing.Size(129, 13);
            // 
            // timeToStationaryLayoutControlItem
            // 
            this.timeToStationaryLayoutControlItem.Control = this.timeToStationarySpinEdit;
            resources.ApplyResources(this.timeToStationaryLayoutControlItem, "timeToStationaryLayoutControlItem");
            this.timeToStationaryLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.timeToStationaryLayoutControlItem.Name = "timeToStationaryLayoutControlItem";
            this.timeToStationaryLayoutControlItem.Size = new System.Drawing.Size(558, 24);
            this.timeToStationaryLayoutControlItem.TextSize = new System.Drawing.Size(129, 13);
            // 
            // timeToMovementLayoutControlItem
            // 
            this.timeToMovementLayoutControlItem.Control = this.timeToMovementSpinEdit;
            resources.ApplyResources(this.timeToMovementLayoutControlItem, "timeToMovementLayoutControlItem");
            this.timeToMovementLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.timeToMovementLayoutControlItem.Name = "timeToMovementLayoutControlItem";
            this.timeToMovementLayoutControlItem.Size = new System.Drawing.Size(558, 24);
            this.timeToMovementLayoutControlItem.TextSize = new System.Drawing.Size(129, 13);
            // 
            // jammingDetectionLayoutControlGroup
            // 
            resources.ApplyResources(this.jammingDetectionLayoutControlGroup, "jammingDetectionLayoutControlGroup");
            this.jammingDetectionLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.jammingDetectionLayoutControlItem});
            this.jammingDetectionLayoutControlGroup.Location = new System.Drawing.Point(0, 321);
            this.jammingDetectionLayoutControlGroup.Name = "jammingDetectionLayoutControlGroup";
            this.jammingDetectionLayoutControlGroup.Size = new System.Drawing.Size(582, 67);
            // 
            // jammingDetectionLayoutControlItem
            // 
            this.jammingDetectionLayoutControlItem.Control = this.jammingDetectionLookUpEdit;
            resources.ApplyResources(this.jammingDetectionLayoutControlItem, "jammingDetectionLayoutControlItem");
            this.jammingDetectionLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.jammingDetectionLayoutControlItem.Name = "jammingDetectionLayoutControlItem";
            this.jammingDetectionLayoutControlItem.Size = new System.Drawing.Size(558, 24);
            this.jammingDetectionLayoutControlItem.TextSize = new System.Drawing.Size(129, 13);
            // 
            // criticalEventDetectionLayoutControlGroup
            // 
            resources.ApplyResources(this.criticalEventDetectionLayoutControlGroup, "criticalEventDetectionLayoutControlGroup");
            this.criticalEventDetectionLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.unplugDetectionLayoutControlItem,
            this.crashDetectionLayoutControlItem,
            this.alarmLayoutControlItem});
            this.criticalEventDetectionLayoutControlGroup.Location = new System.Drawing.Point(0, 388);
            this.criticalEventDetectionLayoutControlGroup.Name = "criticalEventDetectionLayoutControlGroup";
            this.criticalEventDetectionLayoutControlGroup.Size = new System.Drawing.Size(582, 115);
            // 
            // unplugDetectionLayoutControlItem
            // 
            this.unplugDetectionLayoutControlItem.Control = this.unplugDetectionLookUpEdit;
            resources.ApplyResources(this.unplugDetectionLayoutControlItem, "unplugDetectionLayoutControlItem");
            this.unplugDetectionLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.unplugDetectionLayoutControlItem.Name = "unplugDetectionLayoutControlItem";
            this.unplugDetectionLayoutControlItem.Size = new System.Drawing.Size(558, 24);
            this.unplugDetectionLayoutControlItem.TextSize = new System.Drawing.Size(129, 13);
            // 
            // crashDetectionLayoutControlItem
            // 
            this.crashDetectionLayoutControlItem.Control = this.crashDetectionLookUpEdit;
            resources.ApplyResources(this.crashDetectionLayoutControlItem, "crashDetectionLayoutControlItem");
            this.crashDetectionLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.crashDetectionLayoutControlItem.Name = "crashDetectionLayoutControlItem";
            this.crashDetectionLayoutControlItem.Size = new System.Drawing.Size(558, 24);
            this.crashDetectionLayoutControlItem.TextSize = new System.Drawing.Size(129, 13);
            // 
            // alarmLayoutControlItem
            // 
            this.alarmLayoutControlItem.Control = this.alarmLookUpEdit;
            resources.ApplyResources(this.alarmLayoutControlItem, "alarmLayoutControlItem");
            this.alarmLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.alarmLayoutControlItem.Name = "alarmLayoutControlItem";
            this.alarmLayoutControlItem.Size = new System.Drawing.Size(558, 24);
            this.alarmLayoutControlItem.TextSize = new System.Drawing.Size(129, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 503);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(582, 49);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ScenariosPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ScenariosPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.alarmLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crashDetectionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unplugDetectionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jammingDetectionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeToMovementSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeToStationarySpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.excessiveIdlingEnableLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCorneringForceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxBrakingForceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxAccelerationForceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxAllowedSpeedSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usageScenarioLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usageScenarioLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenDrivingLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxAccelerationForceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxBrakingForceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCorneringForceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.overSpeedingLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxAllowedSpeedLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.excessiveIdlingLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.excessiveIdlingEnableLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeToStationaryLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeToMovementLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jammingDetectionLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jammingDetectionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.criticalEventDetectionLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unplugDetectionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crashDetectionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SpinEdit maxCorneringForceSpinEdit;
        private DevExpress.XtraEditors.SpinEdit maxBrakingForceSpinEdit;
        private DevExpress.XtraEditors.SpinEdit maxAccelerationForceSpinEdit;
        private DevExpress.XtraEditors.SpinEdit maxAllowedSpeedSpinEdit;
        private DevExpress.XtraEditors.LookUpEdit usageScenarioLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem usageScenarioLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup greenDrivingLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup overSpeedingLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem maxAllowedSpeedLayoutControlItem;
        private DevExpress.XtraEditors.LookUpEdit excessiveIdlingEnableLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem maxAccelerationForceLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem maxBrakingForceLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem maxCorneringForceLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem excessiveIdlingEnableLayoutControlItem;
        private DevExpress.XtraEditors.LookUpEdit jammingDetectionLookUpEdit;
        private DevExpress.XtraEditors.SpinEdit timeToMovementSpinEdit;
        private DevExpress.XtraEditors.SpinEdit timeToStationarySpinEdit;
        private DevExpress.XtraLayout.LayoutControlGroup excessiveIdlingLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem timeToStationaryLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem timeToMovementLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup jammingDetectionLayoutControlGroup;
        private DevExpress.XtraEditors.LookUpEdit alarmLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit crashDetectionLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit unplugDetectionLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem jammingDetectionLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup criticalEventDetectionLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem unplugDetectionLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem crashDetectionLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem alarmLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
