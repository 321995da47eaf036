namespace tavl.FM4Configuration.FM53
{
    partial class GlobalCallPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox voiceSettingsGroupBox;
        private System.Windows.Forms.TrackBar microphoneTrackBar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox callSettingsGroupBox;
        private System.Windows.Forms.Label speakerValueLabel;
        private System.Windows.Forms.TrackBar speakerTrackBar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label microphoneValueLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.TextEdit callNumberTextEdit;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.LookUpEdit callTriggerLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit voiceRingtoneLookUpEdit;
        private DevExpress.XtraEditors.SpinEdit autoAnswerSpinEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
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
            this.voiceSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.speakerValueLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.microphoneValueLabel = new System.Windows.Forms.Label();
            this.speakerTrackBar = new System.Windows.Forms.TrackBar();
            this.microphoneTrackBar = new System.Windows.Forms.TrackBar();
            this.callSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.autoAnswerSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.voiceRingtoneLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.callNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.callTriggerLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            this.voiceSettingsGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speakerTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.microphoneTrackBar)).BeginInit();
            this.callSettingsGroupBox.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoAnswerSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.voiceRingtoneLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.callNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.callTriggerLookUpEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.callSettingsGroupBox);
            this.panel.Controls.Add(this.voiceSettingsGroupBox);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // voiceSettingsGroupBox
            // 
            this.voiceSettingsGroupBox.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.voiceSettingsGroupBox, "voiceSettingsGroupBox");
            this.voiceSettingsGroupBox.Name = "voiceSettingsGroupBox";
            this.voiceSettingsGroupBox.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.speakerValueLabel, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.microphoneValueLabel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.speakerTrackBar, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.microphoneTrackBar, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // speakerValueLabel
            // 
            resources.ApplyResources(this.speakerValueLabel, "speakerValueLabel");
            this.speakerValueLabel.Name = "speakerValueLabel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // microphoneValueLabel
            // 
            resources.ApplyResources(this.microphoneValueLabel, "microphoneValueLabel");
            this.microphoneValueLabel.Name = "microphoneValueLabel";
            // 
            // speakerTrackBar
            // 
            resources.ApplyResources(this.speakerTrackBar, "speakerTrackBar");
            this.speakerTrackBar.Maximum = 100;
            this.speakerTrackBar.Name = "speakerTrackBar";
            this.speakerTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.speakerTrackBar.ValueChanged += new System.EventHandler(this.speakerTrackBar_ValueChanged);
            // 
            // microphoneTrackBar
            // 
            resources.ApplyResources(this.microphoneTrackBar, "microphoneTrackBar");
            this.microphoneTrackBar.Maximum = 14;
            this.microphoneTrackBar.Name = "microphoneTrackBar";
            this.microphoneTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.microphoneTrackBar.ValueChanged += new System.EventHandler(this.microphoneTrackBar_ValueChanged);
            // 
            // callSettingsGroupBox
            // 
            this.callSettingsGroupBox.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.callSettingsGroupBox, "callSettingsGroupBox");
            this.callSettingsGroupBox.Name = "callSettingsGroupBox";
            this.callSettingsGroupBox.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.autoAnswerSpinEdit, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.label6, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.voiceRingtoneLookUpEdit, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.callNumberTextEdit, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.callTriggerLookUpEdit, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.label17, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // autoAnswerSpinEdit
            // 
            resources.ApplyResources(this.autoAnswerSpinEdit, "autoAnswerSpinEdit");
            this.autoAnswerSpinEdit.Name = "autoAnswerSpinEdit";
            this.autoAnswerSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("autoAnswerSpinEdit.Properties.Buttons"))))});
            this.autoAnswerSpinEdit.Properties.Mask.EditMask = resources.GetString("autoAnswerSpinEdit.Properties.Mask.EditMask");
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // voiceRingtoneLookUpEdit
            // 
            resources.ApplyResources(this.voiceRingtoneLookUpEdit, "voiceRingtoneLookUpEdit");
            this.voiceRingtoneLookUpEdit.Name = "voiceRingtoneLookUpEdit";
            this.voiceRingtoneLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("voiceRingtoneLookUpEdit.Properties.Buttons"))))});
            // 
            // callNumberTextEdit
            // 
            resources.ApplyResources(this.callNumberTextEdit, "callNumberTextEdit");
            this.callNumberTextEdit.Name = "callNumberTextEdit";
            // 
            // callTriggerLookUpEdit
            // 
            resources.ApplyResources(this.callTriggerLookUpEdit, "callTriggerLookUpEdit");
            this.callTriggerLookUpEdit.Name = "callTriggerLookUpEdit";
            this.callTriggerLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("callTriggerLookUpEdit.Properties.Buttons"))))});
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // GlobalCallPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GlobalCallPanel";
            this.panel.ResumeLayout(false);
            this.voiceSettingsGroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speakerTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.microphoneTrackBar)).EndInit();
            this.callSettingsGroupBox.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoAnswerSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.voiceRingtoneLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.callNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.callTriggerLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
