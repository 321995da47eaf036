using System;
using System.Windows.Forms;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration.FM34
{
    partial class DataAcquisitionModePanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataAcquisitionModePanel));
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.movingSendWeekTimeButton = new DevExpress.XtraEditors.SimpleButton();
            this.stopSendPeriodSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.stopMinSavedRecordsSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.stopMinPeriodSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.movingSendPeriodSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.movingMinSavedRecordsSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.movingMinAngleSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.movingMinDistanceSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.movingMinPeriodSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.stopSendWeekTimeButton = new DevExpress.XtraEditors.SimpleButton();
            this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.movingLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.movingMinPeriodLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.movingMinDistanceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.movingMinAngleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.movingSavedRecordsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.movingSendPeriodLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.movingSendWeekTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.stoppedLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.stopMinPeriodLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.stopMinSavedRecordsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.stopSendPeriodLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.stopSendWeekTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stopSendPeriodSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopMinSavedRecordsSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopMinPeriodSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingSendPeriodSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingMinSavedRecordsSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingMinAngleSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingMinDistanceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingMinPeriodSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingMinPeriodLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingMinDistanceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingMinAngleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingSavedRecordsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingSendPeriodLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingSendWeekTimeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stoppedLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopMinPeriodLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopMinSavedRecordsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopSendPeriodLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopSendWeekTimeLayoutControlItem)).BeginInit();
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
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.Controls.Add(this.movingSendWeekTimeButton);
            this.mainLayoutControl.Controls.Add(this.stopSendPeriodSpinEdit);
            this.mainLayoutControl.Controls.Add(this.stopMinSavedRecordsSpinEdit);
            this.mainLayoutControl.Controls.Add(this.stopMinPeriodSpinEdit);
            this.mainLayoutControl.Controls.Add(this.movingSendPeriodSpinEdit);
            this.mainLayoutControl.Controls.Add(this.movingMinSavedRecordsSpinEdit);
            this.mainLayoutControl.Controls.Add(this.movingMinAngleSpinEdit);
            this.mainLayoutControl.Controls.Add(this.movingMinDistanceSpinEdit);
            this.mainLayoutControl.Controls.Add(this.movingMinPeriodSpinEdit);
            this.mainLayoutControl.Controls.Add(this.stopSendWeekTimeButton);
            resources.ApplyResources(this.mainLayoutControl, "mainLayoutControl");
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(908, 279, 567, 534);
            this.mainLayoutControl.Root = this.mainLayoutControlGroup;
            // 
            // movingSendWeekTimeButton
            // 
            resources.ApplyResources(this.movingSendWeekTimeButton, "movingSendWeekTimeButton");
            this.movingSendWeekTimeButton.Name = "movingSendWeekTimeButton";
            this.movingSendWeekTimeButton.StyleController = this.mainLayoutControl;
            this.movingSendWeekTimeButton.Click += new System.EventHandler(this.OnMovingSendWeekTimeButtonClick);
            // 
            // stopSendPeriodSpinEdit
            // 
            resources.ApplyResources(this.stopSendPeriodSpinEdit, "stopSendPeriodSpinEdit");
            this.stopSendPeriodSpinEdit.Name = "stopSendPeriodSpinEdit";
            this.stopSendPeriodSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("stopSendPeriodSpinEdit.Properties.Buttons"))))});
            this.stopSendPeriodSpinEdit.Properties.Mask.EditMask = resources.GetString("stopSendPeriodSpinEdit.Properties.Mask.EditMask");
            this.stopSendPeriodSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("stopSendPeriodSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.stopSendPeriodSpinEdit.Properties.MaxValue = new decimal(new int[] {
            2592000,
            0,
            0,
            0});
            this.stopSendPeriodSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // stopMinSavedRecordsSpinEdit
            // 
            resources.ApplyResources(this.stopMinSavedRecordsSpinEdit, "stopMinSavedRecordsSpinEdit");
            this.stopMinSavedRecordsSpinEdit.Name = "stopMinSavedRecordsSpinEdit";
            this.stopMinSavedRecordsSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("stopMinSavedRecordsSpinEdit.Properties.Buttons"))))});
            this.stopMinSavedRecordsSpinEdit.Properties.Mask.EditMask = resources.GetString("stopMinSavedRecordsSpinEdit.Properties.Mask.EditMask");
            this.stopMinSavedRecordsSpinEdit.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.stopMinSavedRecordsSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.stopMinSavedRecordsSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // stopMinPeriodSpinEdit
            // 
            resources.ApplyResources(this.stopMinPeriodSpinEdit, "stopMinPeriodSpinEdit");
            this.stopMinPeriodSpinEdit.Name = "stopMinPeriodSpinEdit";
            this.stopMinPeriodSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("stopMinPeriodSpinEdit.Properties.Buttons"))))});
            this.stopMinPeriodSpinEdit.Properties.Mask.EditMask = resources.GetString("stopMinPeriodSpinEdit.Properties.Mask.EditMask");
            this.stopMinPeriodSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("stopMinPeriodSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.stopMinPeriodSpinEdit.Properties.MaxValue = new decimal(new int[] {
            2592000,
            0,
            0,
            0});
            this.stopMinPeriodSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // movingSendPeriodSpinEdit
            // 
            resources.ApplyResources(this.movingSendPeriodSpinEdit, "movingSendPeriodSpinEdit");
            this.movingSendPeriodSpinEdit.Name = "movingSendPeriodSpinEdit";
            this.movingSendPeriodSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("movingSendPeriodSpinEdit.Properties.Buttons"))))});
            this.movingSendPeriodSpinEdit.Properties.Mask.EditMask = resources.GetString("movingSendPeriodSpinEdit.Properties.Mask.EditMask");
            this.movingSendPeriodSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("movingSendPeriodSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.movingSendPeriodSpinEdit.Properties.MaxValue = new decimal(new int[] {
            2592000,
            0,
            0,
            0});
            this.movingSendPeriodSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // movingMinSavedRecordsSpinEdit
            // 
            resources.ApplyResources(this.movingMinSavedRecordsSpinEdit, "movingMinSavedRecordsSpinEdit");
            this.movingMinSavedRecordsSpinEdit.Name = "movingMinSavedRecordsSpinEdit";
            this.movingMinSavedRecordsSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("movingMinSavedRecordsSpinEdit.Properties.Buttons"))))});
            this.movingMinSavedRecordsSpinEdit.Properties.Mask.EditMask = resources.GetString("movingMinSavedRecordsSpinEdit.Properties.Mask.EditMask");
            this.movingMinSavedRecordsSpinEdit.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.movingMinSavedRecordsSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.movingMinSavedRecordsSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // movingMinAngleSpinEdit
            // 
            resources.ApplyResources(this.movingMinAngleSpinEdit, "movingMinAngleSpinEdit");
            this.movingMinAngleSpinEdit.Name = "movingMinAngleSpinEdit";
            this.movingMinAngleSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("movingMinAngleSpinEdit.Properties.Buttons"))))});
            this.movingMinAngleSpinEdit.Properties.Mask.EditMask = resources.GetString("movingMinAngleSpinEdit.Properties.Mask.EditMask");
            this.movingMinAngleSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("movingMinAngleSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.movingMinAngleSpinEdit.Properties.MaxValue = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.movingMinAngleSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // movingMinDistanceSpinEdit
            // 
            resources.ApplyResources(this.movingMinDistanceSpinEdit, "movingMinDistanceSpinEdit");
            this.movingMinDistanceSpinEdit.Name = "movingMinDistanceSpinEdit";
            this.movingMinDistanceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("movingMinDistanceSpinEdit.Properties.Buttons"))))});
            this.movingMinDistanceSpinEdit.Properties.Mask.EditMask = resources.GetString("movingMinDistanceSpinEdit.Properties.Mask.EditMask");
            this.movingMinDistanceSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("movingMinDistanceSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.movingMinDistanceSpinEdit.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.movingMinDistanceSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // movingMinPeriodSpinEdit
            // 
            resources.ApplyResources(this.movingMinPeriodSpinEdit, "movingMinPeriodSpinEdit");
            this.movingMinPeriodSpinEdit.Name = "movingMinPeriodSpinEdit";
            this.movingMinPeriodSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("movingMinPeriodSpinEdit.Properties.Buttons"))))});
            this.movingMinPeriodSpinEdit.Properties.Mask.EditMask = resources.GetString("movingMinPeriodSpinEdit.Properties.Mask.EditMask");
            this.movingMinPeriodSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("movingMinPeriodSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.movingMinPeriodSpinEdit.Properties.MaxValue = new decimal(new int[] {
            2592000,
            0,
            0,
            0});
            this.movingMinPeriodSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // stopSendWeekTimeButton
            // 
            resources.ApplyResources(this.stopSendWeekTimeButton, "stopSendWeekTimeButton");
            this.stopSendWeekTimeButton.Name = "stopSendWeekTimeButton";
            this.stopSendWeekTimeButton.StyleController = this.mainLayoutControl;
            this.stopSendWeekTimeButton.Click += new System.EventHandler(this.OnStopSendWeekTimeButtonClick);
            // 
            // mainLayoutControlGroup
            // 
            resources.ApplyResources(this.mainLayoutControlGroup, "mainLayoutControlGroup");
            this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.mainLayoutControlGroup.GroupBordersVisible = false;
            this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.movingLayoutControlGroup,
            this.stoppedLayoutControlGroup,
            this.emptySpaceItem1});
            this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlGroup.Name = "Root";
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(513, 372);
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // movingLayoutControlGroup
            // 
            resources.ApplyResources(this.movingLayoutControlGroup, "movingLayoutControlGroup");
            this.movingLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.movingMinPeriodLayoutControlItem,
            this.movingMinDistanceLayoutControlItem,
            this.movingMinAngleLayoutControlItem,
            this.movingSavedRecordsLayoutControlItem,
            this.movingSendPeriodLayoutControlItem,
            this.movingSendWeekTimeLayoutControlItem});
            this.movingLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.movingLayoutControlGroup.Name = "movingLayoutControlGroup";
            this.movingLayoutControlGroup.Size = new System.Drawing.Size(493, 163);
            // 
            // movingMinPeriodLayoutControlItem
            // 
            this.movingMinPeriodLayoutControlItem.Control = this.movingMinPeriodSpinEdit;
            resources.ApplyResources(this.movingMinPeriodLayoutControlItem, "movingMinPeriodLayoutControlItem");
            this.movingMinPeriodLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.movingMinPeriodLayoutControlItem.Name = "movingMinPeriodLayoutControlItem";
            this.movingMinPeriodLayoutControlItem.Size = new System.Drawing.Size(387, 24);
            this.movingMinPeriodLayoutControlItem.TextSize = new System.Drawing.Size(95, 13);
            // 
            // movingMinDistanceLayoutControlItem
            // 
            this.movingMinDistanceLayoutControlItem.Control = this.movingMinDistanceSpinEdit;
            resources.ApplyResources(this.movingMinDistanceLayoutControlItem, "movingMinDistanceLayoutControlItem");
            this.movingMinDistanceLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.movingMinDistanceLayoutControlItem.Name = "movingMinDistanceLayoutControlItem";
            this.movingMinDistanceLayoutControlItem.Size = new System.Drawing.Size(387, 24);
            this.movingMinDistanceLayoutControlItem.TextSize = new System.Drawing.Size(95, 13);
            // 
            // movingMinAngleLayoutControlItem
            // 
            this.movingMinAngleLayoutControlItem.Control = this.movingMinAngleSpinEdit;
            resources.ApplyResources(this.movingMinAngleLayoutControlItem, "movingMinAngleLayoutControlItem");
            this.movingMinAngleLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.movingMinAngleLayoutControlItem.Name = "movingMinAngleLayoutControlItem";
            this.movingMinAngleLayoutControlItem.Size = new System.Drawing.Size(387, 24);
            this.movingMinAngleLayoutControlItem.TextSize = new System.Drawing.Size(95, 13);
            // 
            // movingSavedRecordsLayoutControlItem
            // 
            this.movingSavedRecordsLayoutControlItem.Control = this.movingMinSavedRecordsSpinEdit;
            resources.ApplyResources(this.movingSavedRecordsLayoutControlItem, "movingSavedRecordsLayoutControlItem");
            this.movingSavedRecordsLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.movingSavedRecordsLayoutControlItem.Name = "movingSavedRecordsLayoutControlItem";
            this.movingSavedRecordsLayoutControlItem.Size = new System.Drawing.Size(387, 24);
            this.movingSavedRecordsLayoutControlItem.TextSize = new System.Drawing.Size(95, 13);
            // 
            // movingSendPeriodLayoutControlItem
            // 
            this.movingSendPeriodLayoutControlItem.Control = this.movingSendPeriodSpinEdit;
            resources.ApplyResources(this.movingSendPeriodLayoutControlItem, "movingSendPeriodLayoutControlItem");
            this.movingSendPeriodLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.movingSendPeriodLayoutControlItem.Name = "movingSendPeriodLayoutControlItem";
            this.movingSendPeriodLayoutControlItem.Size = new System.Drawing.Size(387, 24);
            this.movingSendPeriodLayoutControlItem.TextSize = new System.Drawing.Size(95, 13);
            // 
            // movingSendWeekTimeLayoutControlItem
            // 
            this.movingSendWeekTimeLayoutControlItem.Control = this.movingSendWeekTimeButton;
            resources.ApplyResources(this.movingSendWeekTimeLayoutControlItem, "movingSendWeekTimeLayoutControlItem");
            this.movingSendWeekTimeLayoutControlItem.Location = new System.Drawing.Point(387, 0);
            this.movingSendWeekTimeLayoutControlItem.Name = "movingSendWeekTimeLayoutControlItem";
            this.movingSendWeekTimeLayoutControlItem.Size = new System.Drawing.Size(82, 120);
            this.movingSendWeekTimeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.movingSendWeekTimeLayoutControlItem.TextToControlDistance = 0;
            this.movingSendWeekTimeLayoutControlItem.TextVisible = false;
            // 
            // stoppedLayoutControlGroup
            // 
            resources.ApplyResources(this.stoppedLayoutControlGroup, "stoppedLayoutControlGroup");
            this.stoppedLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.stopMinPeriodLayoutControlItem,
            this.stopMinSavedRecordsLayoutControlItem,
            this.stopSendPeriodLayoutControlItem,
            this.stopSendWeekTimeLayoutControlItem});
            this.stoppedLayoutControlGroup.Location = new System.Drawing.Point(0, 163);
            this.stoppedLayoutControlGroup.Name = "stoppedLayoutControlGroup";
            this.stoppedLayoutControlGroup.Size = new System.Drawing.Size(493, 115);
            // 
            // stopMinPeriodLayoutControlItem
            // 
            this.stopMinPeriodLayoutControlItem.Control = this.stopMinPeriodSpinEdit;
            resources.ApplyResources(this.stopMinPeriodLayoutControlItem, "stopMinPeriodLayoutControlItem");
            this.stopMinPeriodLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.stopMinPeriodLayoutControlItem.Name = "stopMinPeriodLayoutControlItem";
            this.stopMinPeriodLayoutControlItem.Size = new System.Drawing.Size(387, 24);
            this.stopMinPeriodLayoutControlItem.TextSize = new System.Drawing.Size(95, 13);
            // 
            // stopMinSavedRecordsLayoutControlItem
            // 
            this.stopMinSavedRecordsLayoutControlItem.Control = this.stopMinSavedRecordsSpinEdit;
            resources.ApplyResources(this.stopMinSavedRecordsLayoutControlItem, "stopMinSavedRecordsLayoutControlItem");
            this.stopMinSavedRecordsLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.stopMinSavedRecordsLayoutControlItem.Name = "stopMinSavedRecordsLayoutControlItem";
            this.stopMinSavedRecordsLayoutControlItem.Size = new System.Drawing.Size(387, 24);
            this.stopMinSavedRecordsLayoutControlItem.TextSize = new System.Drawing.Size(95, 13);
            // 
            // stopSendPeriodLayoutControlItem
            // 
            this.stopSendPeriodLayoutControlItem.Control = this.stopSendPeriodSpinEdit;
            resources.ApplyResources(this.stopSendPeriodLayoutControlItem, "stopSendPeriodLayoutControlItem");
            this.stopSendPeriodLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.stopSendPeriodLayoutControlItem.Name = "stopSendPeriodLayoutControlItem";
            this.stopSendPeriodLayoutControlItem.Size = new System.Drawing.Size(387, 24);
            this.stopSendPeriodLayoutControlItem.TextSize = new System.Drawing.Size(95, 13);
            // 
            // stopSendWeekTimeLayoutControlItem
            // 
            this.stopSendWeekTimeLayoutControlItem.Control = this.stopSendWeekTimeButton;
            resources.ApplyResources(this.stopSendWeekTimeLayoutControlItem, "stopSendWeekTimeLayoutControlItem");
            this.stopSendWeekTimeLayoutControlItem.Location = new System.Drawing.Point(387, 0);
            this.stopSendWeekTimeLayoutControlItem.Name = "stopSendWeekTimeLayoutControlItem";
            this.stopSendWeekTimeLayoutControlItem.Size = new System.Drawing.Size(82, 72);
            this.stopSendWeekTimeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.stopSendWeekTimeLayoutControlItem.TextToControlDistance = 0;
            this.stopSendWeekTimeLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 278);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(493, 74);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // DataAcquisitionModePanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DataAcquisitionModePanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stopSendPeriodSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopMinSavedRecordsSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopMinPeriodSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingSendPeriodSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingMinSavedRecordsSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingMinAngleSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingMinDistanceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingMinPeriodSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingMinPeriodLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingMinDistanceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingMinAngleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingSavedRecordsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingSendPeriodLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.movingSendWeekTimeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stoppedLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopMinPeriodLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopMinSavedRecordsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopSendPeriodLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopSendWeekTimeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraEditors.SimpleButton movingSendWeekTimeButton;
        private DevExpress.XtraEditors.SpinEdit stopSendPeriodSpinEdit;
        private DevExpress.XtraEditors.SpinEdit stopMinSavedRecordsSpinEdit;
        private DevExpress.XtraEditors.SpinEdit stopMinPeriodSpinEdit;
        private DevExpress.XtraEditors.SpinEdit movingSendPeriodSpinEdit;
        private DevExpress.XtraEditors.SpinEdit movingMinSavedRecordsSpinEdit;
        private DevExpress.XtraEditors.SpinEdit movingMinAngleSpinEdit;
        private DevExpress.XtraEditors.SpinEdit movingMinDistanceSpinEdit;
        private DevExpress.XtraEditors.SpinEdit movingMinPeriodSpinEdit;
        private DevExpress.XtraEditors.SimpleButton stopSendWeekTimeButton;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup movingLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem movingMinPeriodLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem movingMinDistanceLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem movingMinAngleLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem movingSavedRecordsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem movingSendPeriodLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem movingSendWeekTimeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup stoppedLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem stopMinPeriodLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem stopMinSavedRecordsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem stopSendPeriodLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem stopSendWeekTimeLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
