namespace tavl.FM4Configuration.FM34
{
    partial class TripPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TripPanel));
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.ioElementsButton = new DevExpress.XtraEditors.SimpleButton();
            this.tripContinuousDistanceCountingLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.ignitionOffTimeoutSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.startStopSpeedSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.tripDetectionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tripDetectionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.startStopSpeedLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ignitionOffTimeoutLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tripContinuousDistanceCounting = new DevExpress.XtraLayout.LayoutControlItem();
            this.ioElementsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tripContinuousDistanceCountingLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ignitionOffTimeoutSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startStopSpeedSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tripDetectionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tripDetectionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startStopSpeedLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ignitionOffTimeoutLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tripContinuousDistanceCounting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ioElementsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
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
            this.mainLayoutControl.Controls.Add(this.ioElementsButton);
            this.mainLayoutControl.Controls.Add(this.tripContinuousDistanceCountingLookUpEdit);
            this.mainLayoutControl.Controls.Add(this.ignitionOffTimeoutSpinEdit);
            this.mainLayoutControl.Controls.Add(this.startStopSpeedSpinEdit);
            this.mainLayoutControl.Controls.Add(this.tripDetectionLookUpEdit);
            resources.ApplyResources(this.mainLayoutControl, "mainLayoutControl");
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(740, 111, 250, 350);
            this.mainLayoutControl.Root = this.mainLayoutControlGroup;
            // 
            // ioElementsButton
            // 
            resources.ApplyResources(this.ioElementsButton, "ioElementsButton");
            this.ioElementsButton.Name = "ioElementsButton";
            this.ioElementsButton.StyleController = this.mainLayoutControl;
            this.ioElementsButton.Click += new System.EventHandler(this.OnIoElementsButtonClick);
            // 
            // tripContinuousDistanceCountingLookUpEdit
            // 
            resources.ApplyResources(this.tripContinuousDistanceCountingLookUpEdit, "tripContinuousDistanceCountingLookUpEdit");
            this.tripContinuousDistanceCountingLookUpEdit.Name = "tripContinuousDistanceCountingLookUpEdit";
            this.tripContinuousDistanceCountingLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.tripContinuousDistanceCountingLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tripContinuousDistanceCountingLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tripContinuousDistanceCountingLookUpEdit.Properties.Buttons"))))});
            this.tripContinuousDistanceCountingLookUpEdit.StyleController = this.mainLayoutControl;
            this.tripContinuousDistanceCountingLookUpEdit.EditValueChanged += new System.EventHandler(this.OnTripContinuousDistanceCountingLookUpEditValueChanged);
            // 
            // ignitionOffTimeoutSpinEdit
            // 
            resources.ApplyResources(this.ignitionOffTimeoutSpinEdit, "ignitionOffTimeoutSpinEdit");
            this.ignitionOffTimeoutSpinEdit.Name = "ignitionOffTimeoutSpinEdit";
            this.ignitionOffTimeoutSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ignitionOffTimeoutSpinEdit.Properties.Buttons"))))});
            this.ignitionOffTimeoutSpinEdit.Properties.Mask.EditMask = resources.GetString("ignitionOffTimeoutSpinEdit.Properties.Mask.EditMask");
            this.ignitionOffTimeoutSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("ignitionOffTimeoutSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.ignitionOffTimeoutSpinEdit.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ignitionOffTimeoutSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // startStopSpeedSpinEdit
            // 
            resources.ApplyResources(this.startStopSpeedSpinEdit, "startStopSpeedSpinEdit");
            this.startStopSpeedSpinEdit.Name = "startStopSpeedSpinEdit";
            this.startStopSpeedSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("startStopSpeedSpinEdit.Properties.Buttons"))))});
            this.startStopSpeedSpinEdit.Properties.Mask.EditMask = resources.GetString("startStopSpeedSpinEdit.Properties.Mask.EditMask");
            this.startStopSpeedSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("startStopSpeedSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.startStopSpeedSpinEdit.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.startStopSpeedSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // tripDetectionLookUpEdit
            // 
            resources.ApplyResources(this.tripDetectionLookUpEdit, "tripDetectionLookUpEdit");
            this.tripDetectionLookUpEdit.Name = "tripDetectionLookUpEdit";
            this.tripDetectionLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.tripDetectionLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tripDetectionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tripDetectionLookUpEdit.Properties.Buttons"))))});
            this.tripDetectionLookUpEdit.StyleController = this.mainLayoutControl;
            this.tripDetectionLookUpEdit.EditValueChanged += new System.EventHandler(this.OnTripLookUpEditValueChanged);
            // 
            // mainLayoutControlGroup
            // 
            resources.ApplyResources(this.mainLayoutControlGroup, "mainLayoutControlGroup");
            this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mainLayoutControlGroup.GroupBordersVisible = false;
            this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tripDetectionLayoutControlItem,
            this.startStopSpeedLayoutControlItem,
            this.ignitionOffTimeoutLayoutControlItem,
            this.tripContinuousDistanceCounting,
            this.emptySpaceItem1,
            this.ioElementsLayoutControlItem,
            this.emptySpaceItem2});
            this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlGroup.Name = "Root";
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(644, 462);
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // tripDetectionLayoutControlItem
            // 
            this.tripDetectionLayoutControlItem.Control = this.tripDetectionLookUpEdit;
            resources.ApplyResources(this.tripDetectionLayoutControlItem, "tripDetectionLayoutControlItem");
            this.tripDetectionLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.tripDetectionLayoutControlItem.Name = "tripDetectionLayoutControlItem";
            this.tripDetectionLayoutControlItem.Size = new System.Drawing.Size(624, 24);
            this.tripDetectionLayoutControlItem.TextSize = new System.Drawing.Size(169, 13);
            // 
            // startStopSpeedLayoutControlItem
            // 
            this.startStopSpeedLayoutControlItem.Control = this.startStopSpeedSpinEdit;
            resources.ApplyResources(this.startStopSpeedLayoutControlItem, "startStopSpeedLayoutControlItem");
            this.startStopSpeedLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.startStopSpeedLayoutControlItem.Name = "startStopSpeedLayoutControlItem";
            this.startStopSpeedLayoutControlItem.Size = new System.Drawing.Size(624, 24);
            this.startStopSpeedLayoutControlItem.TextSize = new System.Drawing.Size(169, 13);
            // 
            // ignitionOffTimeoutLayoutControlItem
            // 
            this.ignitionOffTimeoutLayoutControlItem.Control = this.ignitionOffTimeoutSpinEdit;
            resources.ApplyResources(this.ignitionOffTimeoutLayoutControlItem, "ignitionOffTimeoutLayoutControlItem");
            this.ignitionOffTimeoutLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.ignitionOffTimeoutLayoutControlItem.Name = "ignitionOffTimeoutLayoutControlItem";
            this.ignitionOffTimeoutLayoutControlItem.Size = new System.Drawing.Size(624, 24);
            this.ignitionOffTimeoutLayoutControlItem.TextSize = new System.Drawing.Size(169, 13);
            // 
            // tripContinuousDistanceCounting
            // 
            this.tripContinuousDistanceCounting.Control = this.tripContinuousDistanceCountingLookUpEdit;
            resources.ApplyResources(this.tripContinuousDistanceCounting, "tripContinuousDistanceCounting");
            this.tripContinuousDistanceCounting.Location = new System.Drawing.Point(0, 72);
            this.tripContinuousDistanceCounting.Name = "tripContinuousDistanceCounting";
            this.tripContinuousDistanceCounting.Size = new System.Drawing.Size(624, 24);
            this.tripContinuousDistanceCounting.TextSize = new System.Drawing.Size(169, 13);
            // 
            // ioElementsLayoutControlItem
            // 
            this.ioElementsLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.ioElementsLayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ioElementsLayoutControlItem.AppearanceItemCaption.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.ioElementsLayoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ioElementsLayoutControlItem.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.ioElementsLayoutControlItem.Control = this.ioElementsButton;
            this.ioElementsLayoutControlItem.ControlAlignment = global::System.Drawing.ContentAlignment.TopCenter;
            resources.ApplyResources(this.ioElementsLayoutControlItem, "ioElementsLayoutControlItem");
            this.ioElementsLayoutControlItem.Location = new System.Drawing.Point(420, 96);
            this.ioElementsLayoutControlItem.MaxSize = new System.Drawing.Size(204, 121);
            this.ioElementsLayoutControlItem.MinSize = new System.Drawing.Size(204, 121);
            this.ioElementsLayoutControlItem.Name = "ioElementsLayoutControlItem";
            this.ioElementsLayoutControlItem.Size = new System.Drawing.Size(204, 121);
            this.ioElementsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ioElementsLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 20, 20, 20);
            this.ioElementsLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.ioElementsLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.ioElementsLayoutControlItem.TextSize = new System.Drawing.Size(50, 50);
            this.ioElementsLayoutControlItem.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 217);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(624, 225);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(420, 121);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // TripPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "TripPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tripContinuousDistanceCountingLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ignitionOffTimeoutSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startStopSpeedSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tripDetectionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tripDetectionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startStopSpeedLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ignitionOffTimeoutLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tripContinuousDistanceCounting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ioElementsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
