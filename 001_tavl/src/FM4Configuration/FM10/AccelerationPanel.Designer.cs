using System;

namespace tavl.FM4Configuration.FM10 {
    partial class AccelerationPanel {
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
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccelerationPanel));
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.accelerationRangeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.accelerationTresholdLookUpEdit = new DevExpress.XtraEditors.SpinEdit();
            this.movementFilterStartLookUpEdit = new DevExpress.XtraEditors.SpinEdit();
            this.movementFilterStopLookUpEdit = new DevExpress.XtraEditors.SpinEdit();
            this.accelerationDurationLookUpEdit = new DevExpress.XtraEditors.SpinEdit();
            this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.accelerometerSensivitySettingslayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.accelerationRangetLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.accelerationThresholdLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.accelerationDurationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.movementSettingsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.movementFilterStopLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.movementFilterStartLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accelerationRangeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accelerationTresholdLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movementFilterStartLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movementFilterStopLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accelerationDurationLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accelerometerSensivitySettingslayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accelerationRangetLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accelerationThresholdLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accelerationDurationLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movementSettingsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movementFilterStopLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movementFilterStartLayoutControlItem)).BeginInit();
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
            this.mainLayoutControl.Controls.Add(this.accelerationRangeLookUpEdit);
            this.mainLayoutControl.Controls.Add(this.accelerationTresholdLookUpEdit);
            this.mainLayoutControl.Controls.Add(this.movementFilterStartLookUpEdit);
            this.mainLayoutControl.Controls.Add(this.movementFilterStopLookUpEdit);
            this.mainLayoutControl.Controls.Add(this.accelerationDurationLookUpEdit);
            resources.ApplyResources(this.mainLayoutControl, "mainLayoutControl");
            this.mainLayoutControl.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.accelerationThresholdLayoutControlItem,
            this.accelerationDurationLayoutControlItem});
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(407, 367, 250, 350);
            this.mainLayoutControl.Root = this.mainLayoutControlGroup;
            // 
            // accelerationRangeLookUpEdit
            // 
            resources.ApplyResources(this.accelerationRangeLookUpEdit, "accelerationRangeLookUpEdit");
            this.accelerationRangeLookUpEdit.Name = "accelerationRangeLookUpEdit";
            this.accelerationRangeLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.accelerationRangeLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.accelerationRangeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("accelerationRangeLookUpEdit.Properties.Buttons"))))});
            this.accelerationRangeLookUpEdit.StyleController = this.mainLayoutControl;
            this.accelerationRangeLookUpEdit.EditValueChanged += new System.EventHandler(this.OnGprsActivationContextLookUpEditValueChanged);
            // 
            // accelerationTresholdLookUpEdit
            // 
            resources.ApplyResources(this.accelerationTresholdLookUpEdit, "accelerationTresholdLookUpEdit");
            this.accelerationTresholdLookUpEdit.Name = "accelerationTresholdLookUpEdit";
            this.accelerationTresholdLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.accelerationTresholdLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.accelerationTresholdLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("accelerationTresholdLookUpEdit.Properties.Buttons"))))});
            this.accelerationTresholdLookUpEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.accelerationTresholdLookUpEdit.Properties.IsFloatValue = false;
            this.accelerationTresholdLookUpEdit.Properties.Mask.EditMask = resources.GetString("accelerationTresholdLookUpEdit.Properties.Mask.EditMask");
            this.accelerationTresholdLookUpEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("accelerationTresholdLookUpEdit.Properties.Mask.MaskType")));
            this.accelerationTresholdLookUpEdit.Properties.MaxValue = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.accelerationTresholdLookUpEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.accelerationTresholdLookUpEdit.Properties.NullText = resources.GetString("accelerationTresholdLookUpEdit.Properties.NullText");
            this.accelerationTresholdLookUpEdit.StyleController = this.mainLayoutControl;
            // 
            // movementFilterStartLookUpEdit
            // 
            resources.ApplyResources(this.movementFilterStartLookUpEdit, "movementFilterStartLookUpEdit");
            this.movementFilterStartLookUpEdit.Name = "movementFilterStartLookUpEdit";
            this.movementFilterStartLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("movementFilterStartLookUpEdit.Properties.Buttons"))))});
            this.movementFilterStartLookUpEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.movementFilterStartLookUpEdit.Properties.IsFloatValue = false;
            this.movementFilterStartLookUpEdit.Properties.Mask.EditMask = resources.GetString("movementFilterStartLookUpEdit.Properties.Mask.EditMask");
            this.movementFilterStartLookUpEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("movementFilterStartLookUpEdit.Properties.Mask.MaskType")));
            this.movementFilterStartLookUpEdit.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.movementFilterStartLookUpEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.movementFilterStartLookUpEdit.Properties.NullText = resources.GetString("movementFilterStartLookUpEdit.Properties.NullText");
            this.movementFilterStartLookUpEdit.StyleController = this.mainLayoutControl;
            // 
            // movementFilterStopLookUpEdit
            // 
            resources.ApplyResources(this.movementFilterStopLookUpEdit, "movementFilterStopLookUpEdit");
            this.movementFilterStopLookUpEdit.Name = "movementFilterStopLookUpEdit";
            this.movementFilterStopLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("movementFilterStopLookUpEdit.Properties.Buttons"))))});
            this.movementFilterStopLookUpEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.movementFilterStopLookUpEdit.Properties.IsFloatValue = false;
            this.movementFilterStopLookUpEdit.Properties.Mask.EditMask = resources.GetString("movementFilterStopLookUpEdit.Properties.Mask.EditMask");
            this.movementFilterStopLookUpEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("movementFilterStopLookUpEdit.Properties.Mask.MaskType")));
            this.movementFilterStopLookUpEdit.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.movementFilterStopLookUpEdit.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.movementFilterStopLookUpEdit.Properties.NullText = resources.GetString("movementFilterStopLookUpEdit.Properties.NullText");
            this.movementFilterStopLookUpEdit.StyleController = this.mainLayoutControl;
            // 
            // accelerationDurationLookUpEdit
            // 
            resources.ApplyResources(this.accelerationDurationLookUpEdit, "accelerationDurationLookUpEdit");
            this.accelerationDurationLookUpEdit.Name = "accelerationDurationLookUpEdit";
            this.accelerationDurationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("accelerationDurationLookUpEdit.Properties.Buttons"))))});
            this.accelerationDurationLookUpEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.accelerationDurationLookUpEdit.Properties.IsFloatValue = false;
            this.accelerationDurationLookUpEdit.Properties.Mask.EditMask = resources.GetString("accelerationDurationLookUpEdit.Properties.Mask.EditMask");
            this.accelerationDurationLookUpEdit.Properties.MaxValue = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.accelerationDurationLookUpEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.accelerationDurationLookUpEdit.Properties.NullText = resources.GetString("accelerationDurationLookUpEdit.Properties.NullText");
            this.accelerationDurationLookUpEdit.StyleController = this.mainLayoutControl;
            // 
            // mainLayoutControlGroup
            // 
            this.mainLayoutControlGroup.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            resources.ApplyResources(this.mainLayoutControlGroup, "mainLayoutControlGroup");
            this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mainLayoutControlGroup.GroupBordersVisible = false;
            this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.accelerometerSensivitySettingslayoutControlGroup,
            this.emptySpaceItem2,
            this.movementSettingsLayoutControlGroup,
            this.emptySpaceItem1});
            this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlGroup.Name = "Root";
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(567, 458);
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // accelerometerSensivitySettingslayoutControlGroup
            // 
            resources.ApplyResources(this.accelerometerSensivitySettingslayoutControlGroup, "accelerometerSensivitySettingslayoutControlGroup");
            this.accelerometerSensivitySettingslayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.accelerationRangetLayoutControlItem});
            this.accelerometerSensivitySettingslayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.accelerometerSensivitySettingslayoutControlGroup.Name = "accelerometerSensivitySettingslayoutControlGroup";
            this.accelerometerSensivitySettingslayoutControlGroup.Size = new System.Drawing.Size(299, 67);
            // 
            // accelerationRangetLayoutControlItem
            // 
            this.accelerationRangetLayoutControlItem.Control = this.accelerationRangeLookUpEdit;
            resources.ApplyResources(this.accelerationRangetLayoutControlItem, "accelerationRangetLayoutControlItem");
            this.accelerationRangetLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.accelerationRangetLayoutControlItem.Name = "accelerationRangetLayoutControlItem";
            this.accelerationRangetLayoutControlItem.Size = new System.Drawing.Size(275, 24);
            this.accelerationRangetLayoutControlItem.TextSize = new System.Drawing.Size(124, 13);
            // 
            // accelerationThresholdLayoutControlItem
            // 
            this.accelerationThresholdLayoutControlItem.Control = this.accelerationTresholdLookUpEdit;
            resources.ApplyResources(this.accelerationThresholdLayoutControlItem, "accelerationThresholdLayoutControlItem");
            this.accelerationThresholdLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.accelerationThresholdLayoutControlItem.Name = "accelerationThresholdLayoutControlItem";
            this.accelerationThresholdLayoutControlItem.Size = new System.Drawing.Size(275, 24);
            this.accelerationThresholdLayoutControlItem.TextSize = new System.Drawing.Size(124, 13);
            this.accelerationThresholdLayoutControlItem.TextToControlDistance = 5;
            // 
            // accelerationDurationLayoutControlItem
            // 
            this.accelerationDurationLayoutControlItem.Control = this.accelerationDurationLookUpEdit;
            resources.ApplyResources(this.accelerationDurationLayoutControlItem, "accelerationDurationLayoutControlItem");
            this.accelerationDurationLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.accelerationDurationLayoutControlItem.Name = "accelerationDurationLayoutControlItem";
            this.accelerationDurationLayoutControlItem.Size = new System.Drawing.Size(275, 24);
            this.accelerationDurationLayoutControlItem.TextSize = new System.Drawing.Size(124, 13);
            this.accelerationDurationLayoutControlItem.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 158);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(299, 280);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // movementSettingsLayoutControlGroup
            // 
            resources.ApplyResources(this.movementSettingsLayoutControlGroup, "movementSettingsLayoutControlGroup");
            this.movementSettingsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.movementFilterStopLayoutControlItem,
            this.movementFilterStartLayoutControlItem});
            this.movementSettingsLayoutControlGroup.Location = new System.Drawing.Point(0, 67);
            this.movementSettingsLayoutControlGroup.Name = "movementSettingsLayoutControlGroup";
            this.movementSettingsLayoutControlGroup.Size = new System.Drawing.Size(299, 91);
            // 
            // movementFilterStopLayoutControlItem
            // 
            this.movementFilterStopLayoutControlItem.Control = this.movementFilterStopLookUpEdit;
            resources.ApplyResources(this.movementFilterStopLayoutControlItem, "movementFilterStopLayoutControlItem");
            this.movementFilterStopLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.movementFilterStopLayoutControlItem.Name = "movementFilterStopLayoutControlItem";
            this.movementFilterStopLayoutControlItem.Size = new System.Drawing.Size(275, 24);
            this.movementFilterStopLayoutControlItem.TextSize = new System.Drawing.Size(124, 13);
            // 
            // movementFilterStartLayoutControlItem
            // 
            this.movementFilterStartLayoutControlItem.Control = this.movementFilterStartLookUpEdit;
            resources.ApplyResources(this.movementFilterStartLayoutControlItem, "movementFilterStartLayoutControlItem");
            this.movementFilterStartLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.movementFilterStartLayoutControlItem.Name = "movementFilterStartLayoutControlItem";
            this.movementFilterStartLayoutControlItem.Size = new System.Drawing.Size(275, 24);
            this.movementFilterStartLayoutControlItem.TextSize = new System.Drawing.Size(124, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(299, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(248, 438);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // AccelerationPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "AccelerationPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accelerationRangeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accelerationTresholdLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movementFilterStartLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movementFilterStopLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accelerationDurationLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accelerometerSensivitySettingslayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accelerationRangetLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accelerationThresholdLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accelerationDurationLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movementSettingsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movementFilterStopLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movementFilterStartLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
        private DevExpress.XtraEditors.LookUpEdit accelerationRangeLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlGroup accelerometerSensivitySettingslayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem accelerationRangetLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup movementSettingsLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem movementFilterStopLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem movementFilterStartLayoutControlItem;
        private DevExpress.XtraEditors.SpinEdit accelerationTresholdLookUpEdit;
        private DevExpress.XtraEditors.SpinEdit movementFilterStartLookUpEdit;
        private DevExpress.XtraEditors.SpinEdit movementFilterStopLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem accelerationThresholdLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem accelerationDurationLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SpinEdit accelerationDurationLookUpEdit;
    }
}
