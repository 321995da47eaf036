namespace tavl.FM4Configuration.FM55
{
    partial class GlobalCallPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalCallPanel));
            this.autoAnswerSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.speakerLevelTrackBarControl = new DevExpress.XtraEditors.TrackBarControl();
            this.microphoneLevelTrackBarControl = new DevExpress.XtraEditors.TrackBarControl();
            this.callNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.callTriggerLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.voiceRingtoneLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.voiceSettingsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.speakerLevelSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this.microphoneLevelSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this.microphoneLevelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.speakerLevelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.callSettingsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.callNumberLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.callTriggerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ringtoneLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.autoAnswerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoAnswerSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speakerLevelTrackBarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speakerLevelTrackBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.microphoneLevelTrackBarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.microphoneLevelTrackBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.callNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.callTriggerLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.voiceRingtoneLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.voiceSettingsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speakerLevelSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.microphoneLevelSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.microphoneLevelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speakerLevelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.callSettingsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.callNumberLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.callTriggerLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ringtoneLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoAnswerLayoutControlItem)).BeginInit();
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
            // autoAnswerSpinEdit
            // 
            resources.ApplyResources(this.autoAnswerSpinEdit, "autoAnswerSpinEdit");
            this.autoAnswerSpinEdit.Name = "autoAnswerSpinEdit";
            this.autoAnswerSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("autoAnswerSpinEdit.Properties.Buttons"))))});
            this.autoAnswerSpinEdit.Properties.Mask.EditMask = resources.GetString("autoAnswerSpinEdit.Properties.Mask.EditMask");
            this.autoAnswerSpinEdit.StyleController = this.layoutControl1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.speakerLevelTrackBarControl);
            this.layoutControl1.Controls.Add(this.microphoneLevelTrackBarControl);
            this.layoutControl1.Controls.Add(this.autoAnswerSpinEdit);
            this.layoutControl1.Controls.Add(this.callNumberTextEdit);
            this.layoutControl1.Controls.Add(this.callTriggerLookUpEdit);
            this.layoutControl1.Controls.Add(this.voiceRingtoneLookUpEdit);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // speakerLevelTrackBarControl
            // 
            resources.ApplyResources(this.speakerLevelTrackBarControl, "speakerLevelTrackBarControl");
            this.speakerLevelTrackBarControl.Name = "speakerLevelTrackBarControl";
            this.speakerLevelTrackBarControl.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.speakerLevelTrackBarControl.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.speakerLevelTrackBarControl.Properties.Maximum = 100;
            this.speakerLevelTrackBarControl.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.speakerLevelTrackBarControl.StyleController = this.layoutControl1;
            this.speakerLevelTrackBarControl.EditValueChanged += new System.EventHandler(this.OnSpeakerLevelTrackBarControlEditValueChanged);
            // 
            // microphoneLevelTrackBarControl
            // 
            resources.ApplyResources(this.microphoneLevelTrackBarControl, "microphoneLevelTrackBarControl");
            this.microphoneLevelTrackBarControl.Name = "microphoneLevelTrackBarControl";
            this.microphoneLevelTrackBarControl.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.microphoneLevelTrackBarControl.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.microphoneLevelTrackBarControl.Properties.Maximum = 14;
            this.microphoneLevelTrackBarControl.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.microphoneLevelTrackBarControl.StyleController = this.layoutControl1;
            this.microphoneLevelTrackBarControl.EditValueChanged += new System.EventHandler(this.OnMicrophoneLevelTrackBarControlEditValueChanged);
            // 
            // callNumberTextEdit
            // 
            resources.ApplyResources(this.callNumberTextEdit, "callNumberTextEdit");
            this.callNumberTextEdit.Name = "callNumberTextEdit";
            this.callNumberTextEdit.StyleController = this.layoutControl1;
            // 
            // callTriggerLookUpEdit
            // 
            resources.ApplyResources(this.callTriggerLookUpEdit, "callTriggerLookUpEdit");
            this.callTriggerLookUpEdit.Name = "callTriggerLookUpEdit";
            this.callTriggerLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("callTriggerLookUpEdit.Properties.Buttons"))))});
            this.callTriggerLookUpEdit.StyleController = this.layoutControl1;
            // 
            // voiceRingtoneLookUpEdit
            // 
            resources.ApplyResources(this.voiceRingtoneLookUpEdit, "voiceRingtoneLookUpEdit");
            this.voiceRingtoneLookUpEdit.Name = "voiceRingtoneLookUpEdit";
            this.voiceRingtoneLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("voiceRingtoneLookUpEdit.Properties.Buttons"))))});
            this.voiceRingtoneLookUpEdit.StyleController = this.layoutControl1;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.voiceSettingsLayoutControlGroup,
            this.callSettingsLayoutControlGroup});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(712, 548);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // voiceSettingsLayoutControlGroup
            // 
            resources.ApplyResources(this.voiceSettingsLayoutControlGroup, "voiceSettingsLayoutControlGroup");
            this.voiceSettingsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.speakerLevelSimpleLabelItem,
            this.microphoneLevelSimpleLabelItem,
            this.microphoneLevelLayoutControlItem,
            this.speakerLevelLayoutControlItem});
            this.voiceSettingsLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.voiceSettingsLayoutControlGroup.Name = "voiceSettingsLayoutControlGroup";
            this.voiceSettingsLayoutControlGroup.Size = new System.Drawing.Size(692, 141);
            // 
            // speakerLevelSimpleLabelItem
            // 
            this.speakerLevelSimpleLabelItem.AllowHotTrack = false;
            resources.ApplyResources(this.speakerLevelSimpleLabelItem, "speakerLevelSimpleLabelItem");
            this.speakerLevelSimpleLabelItem.Location = new System.Drawing.Point(581, 49);
            this.speakerLevelSimpleLabelItem.MaxSize = new System.Drawing.Size(87, 17);
            this.speakerLevelSimpleLabelItem.MinSize = new System.Drawing.Size(87, 17);
            this.speakerLevelSimpleLabelItem.Name = "speakerLevelSimpleLabelItem";
            this.speakerLevelSimpleLabelItem.Size = new System.Drawing.Size(87, 49);
            this.speakerLevelSimpleLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.speakerLevelSimpleLabelItem.TextSize = new System.Drawing.Size(83, 13);
            // 
            // microphoneLevelSimpleLabelItem
            // 
            this.microphoneLevelSimpleLabelItem.AllowHotTrack = false;
            resources.ApplyResources(this.microphoneLevelSimpleLabelItem, "microphoneLevelSimpleLabelItem");
            this.microphoneLevelSimpleLabelItem.Location = new System.Drawing.Point(581, 0);
            this.microphoneLevelSimpleLabelItem.MaxSize = new System.Drawing.Size(87, 24);
            this.microphoneLevelSimpleLabelItem.MinSize = new System.Drawing.Size(54, 24);
            this.microphoneLevelSimpleLabelItem.Name = "microphoneLevelSimpleLabelItem";
            this.microphoneLevelSimpleLabelItem.Size = new System.Drawing.Size(87, 49);
            this.microphoneLevelSimpleLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.microphoneLevelSimpleLabelItem.TextSize = new System.Drawing.Size(83, 13);
            // 
            // microphoneLevelLayoutControlItem
            // 
            this.microphoneLevelLayoutControlItem.Control = this.microphoneLevelTrackBarControl;
            resources.ApplyResources(this.microphoneLevelLayoutControlItem, "microphoneLevelLayoutControlItem");
            this.microphoneLevelLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.microphoneLevelLayoutControlItem.Name = "microphoneLevelLayoutControlItem";
            this.microphoneLevelLayoutControlItem.Size = new System.Drawing.Size(581, 49);
            this.microphoneLevelLayoutControlItem.TextSize = new System.Drawing.Size(83, 13);
            // 
            // speakerLevelLayoutControlItem
            // 
            this.speakerLevelLayoutControlItem.Control = this.speakerLevelTrackBarControl;
            resources.ApplyResources(this.speakerLevelLayoutControlItem, "speakerLevelLayoutControlItem");
            this.speakerLevelLayoutControlItem.Location = new System.Drawing.Point(0, 49);
            this.speakerLevelLayoutControlItem.Name = "speakerLevelLayoutControlItem";
            this.speakerLevelLayoutControlItem.Size = new System.Drawing.Size(581, 49);
            this.speakerLevelLayoutControlItem.TextSize = new System.Drawing.Size(83, 13);
            // 
            // callSettingsLayoutControlGroup
            // 
            resources.ApplyResources(this.callSettingsLayoutControlGroup, "callSettingsLayoutControlGroup");
            this.callSettingsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.callNumberLayoutControlItem,
            this.callTriggerLayoutControlItem,
            this.ringtoneLayoutControlItem,
            this.autoAnswerLayoutControlItem});
            this.callSettingsLayoutControlGroup.Location = new System.Drawing.Point(0, 141);
            this.callSettingsLayoutControlGroup.Name = "callSettingsLayoutControlGroup";
            this.callSettingsLayoutControlGroup.Size = new System.Drawing.Size(692, 387);
            // 
            // callNumberLayoutControlItem
            // 
            this.callNumberLayoutControlItem.Control = this.callNumberTextEdit;
            resources.ApplyResources(this.callNumberLayoutControlItem, "callNumberLayoutControlItem");
            this.callNumberLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.callNumberLayoutControlItem.Name = "callNumberLayoutControlItem";
            this.callNumberLayoutControlItem.Size = new System.Drawing.Size(668, 24);
            this.callNumberLayoutControlItem.TextSize = new System.Drawing.Size(83, 13);
            // 
            // callTriggerLayoutControlItem
            // 
            this.callTriggerLayoutControlItem.Control = this.callTriggerLookUpEdit;
            resources.ApplyResources(this.callTriggerLayoutControlItem, "callTriggerLayoutControlItem");
            this.callTriggerLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.callTriggerLayoutControlItem.Name = "callTriggerLayoutControlItem";
            this.callTriggerLayoutControlItem.Size = new System.Drawing.Size(668, 24);
            this.callTriggerLayoutControlItem.TextSize = new System.Drawing.Size(83, 13);
            // 
            // ringtoneLayoutControlItem
            // 
            this.ringtoneLayoutControlItem.Control = this.voiceRingtoneLookUpEdit;
            resources.ApplyResources(this.ringtoneLayoutControlItem, "ringtoneLayoutControlItem");
            this.ringtoneLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.ringtoneLayoutControlItem.Name = "ringtoneLayoutControlItem";
            this.ringtoneLayoutControlItem.Size = new System.Drawing.Size(668, 24);
            this.ringtoneLayoutControlItem.TextSize = new System.Drawing.Size(83, 13);
            // 
            // autoAnswerLayoutControlItem
            // 
            this.autoAnswerLayoutControlItem.Control = this.autoAnswerSpinEdit;
            resources.ApplyResources(this.autoAnswerLayoutControlItem, "autoAnswerLayoutControlItem");
            this.autoAnswerLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.autoAnswerLayoutControlItem.Name = "autoAnswerLayoutControlItem";
            this.autoAnswerLayoutControlItem.Size = new System.Drawing.Size(668, 272);
            this.autoAnswerLayoutControlItem.TextSize = new System.Drawing.Size(83, 13);
            // 
            // GlobalCallPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GlobalCallPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.autoAnswerSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.speakerLevelTrackBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speakerLevelTrackBarControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.microphoneLevelTrackBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.microphoneLevelTrackBarControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.callNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.callTriggerLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.voiceRingtoneLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.voiceSettingsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speakerLevelSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.microphoneLevelSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.microphoneLevelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speakerLevelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.callSettingsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.callNumberLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.callTriggerLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ringtoneLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoAnswerLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit callNumberTextEdit;
        private DevExpress.XtraEditors.LookUpEdit callTriggerLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit voiceRingtoneLookUpEdit;
        private DevExpress.XtraEditors.SpinEdit autoAnswerSpinEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup voiceSettingsLayoutControlGroup;
        private DevExpress.XtraLayout.SimpleLabelItem speakerLevelSimpleLabelItem;
        private DevExpress.XtraLayout.SimpleLabelItem microphoneLevelSimpleLabelItem;
        private DevExpress.XtraLayout.LayoutControlGroup callSettingsLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem callNumberLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem callTriggerLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem ringtoneLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem autoAnswerLayoutControlItem;
        private DevExpress.XtraEditors.TrackBarControl microphoneLevelTrackBarControl;
        private DevExpress.XtraLayout.LayoutControlItem microphoneLevelLayoutControlItem;
        private DevExpress.XtraEditors.TrackBarControl speakerLevelTrackBarControl;
        private DevExpress.XtraLayout.LayoutControlItem speakerLevelLayoutControlItem;

    }
}
