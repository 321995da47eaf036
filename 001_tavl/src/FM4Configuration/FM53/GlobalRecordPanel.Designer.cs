namespace tavl.FM4Configuration.FM53
{
   partial class GlobalRecordPanel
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
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalRecordPanel));
         this.pinErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
         this.recordRefreshSettingsGroupBox = new System.Windows.Forms.GroupBox();
         this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
         this.networkPingSpinEdit = new DevExpress.XtraEditors.SpinEdit();
         this.recordSortLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
         this.recRefreshTmoSpinEdit = new DevExpress.XtraEditors.SpinEdit();
         this.label4 = new System.Windows.Forms.Label();
         this.label8 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.dismissTSLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
         this.dismissTSCaptionLabel = new System.Windows.Forms.Label();
         this.panel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).BeginInit();
         this.recordRefreshSettingsGroupBox.SuspendLayout();
         this.tableLayoutPanel5.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.networkPingSpinEdit.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.recordSortLookUpEdit.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.recRefreshTmoSpinEdit.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dismissTSLookUpEdit.Properties)).BeginInit();
         this.SuspendLayout();
         // 
         // panel
         // 
         this.panel.Controls.Add(this.recordRefreshSettingsGroupBox);
         // 
         // topLabel
         // 
         this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
         resources.ApplyResources(this.topLabel, "topLabel");
         // 
         // pinErrorProvider
         // 
         this.pinErrorProvider.ContainerControl = this;
         // 
         // recordRefreshSettingsGroupBox
         // 
         this.recordRefreshSettingsGroupBox.Controls.Add(this.tableLayoutPanel5);
         resources.ApplyResources(this.recordRefreshSettingsGroupBox, "recordRefreshSettingsGroupBox");
         this.recordRefreshSettingsGroupBox.Name = "recordRefreshSettingsGroupBox";
         this.recordRefreshSettingsGroupBox.TabStop = false;
         // 
         // tableLayoutPanel5
         // 
         resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
         this.tableLayoutPanel5.Controls.Add(this.networkPingSpinEdit, 1, 2);
         this.tableLayoutPanel5.Controls.Add(this.recordSortLookUpEdit, 1, 0);
         this.tableLayoutPanel5.Controls.Add(this.recRefreshTmoSpinEdit, 1, 1);
         this.tableLayoutPanel5.Controls.Add(this.label4, 0, 0);
         this.tableLayoutPanel5.Controls.Add(this.label8, 0, 1);
         this.tableLayoutPanel5.Controls.Add(this.label2, 0, 2);
         this.tableLayoutPanel5.Controls.Add(this.label3, 2, 1);
         this.tableLayoutPanel5.Controls.Add(this.label5, 2, 2);
         this.tableLayoutPanel5.Controls.Add(this.dismissTSLookUpEdit, 1, 3);
         this.tableLayoutPanel5.Controls.Add(this.dismissTSCaptionLabel, 0, 3);
         this.tableLayoutPanel5.Name = "tableLayoutPanel5";
         // 
         // networkPingSpinEdit
         // 
         resources.ApplyResources(this.networkPingSpinEdit, "networkPingSpinEdit");
         this.networkPingSpinEdit.Name = "networkPingSpinEdit";
         this.networkPingSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("networkPingSpinEdit.Properties.Buttons"))))});
         this.networkPingSpinEdit.Properties.Mask.EditMask = resources.GetString("networkPingSpinEdit.Properties.Mask.EditMask");
         // 
         // recordSortLookUpEdit
         // 
         resources.ApplyResources(this.recordSortLookUpEdit, "recordSortLookUpEdit");
         this.recordSortLookUpEdit.Name = "recordSortLookUpEdit";
         this.recordSortLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("recordSortLookUpEdit.Properties.Buttons"))))});
         // 
         // recRefreshTmoSpinEdit
         // 
         resources.ApplyResources(this.recRefreshTmoSpinEdit, "recRefreshTmoSpinEdit");
         this.recRefreshTmoSpinEdit.Name = "recRefreshTmoSpinEdit";
         this.recRefreshTmoSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("recRefreshTmoSpinEdit.Properties.Buttons"))))});
         this.recRefreshTmoSpinEdit.Properties.Mask.EditMask = resources.GetString("recRefreshTmoSpinEdit.Properties.Mask.EditMask");
         // 
         // label4
         // 
         resources.ApplyResources(this.label4, "label4");
         this.label4.Name = "label4";
         // 
         // label8
         // 
         resources.ApplyResources(this.label8, "label8");
         this.label8.Name = "label8";
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // label3
         // 
         resources.ApplyResources(this.label3, "label3");
         this.label3.Name = "label3";
         // 
         // label5
         // 
         resources.ApplyResources(this.label5, "label5");
         this.label5.Name = "label5";
         // 
         // dismissTSLookUpEdit
         // 
         resources.ApplyResources(this.dismissTSLookUpEdit, "dismissTSLookUpEdit");
         this.dismissTSLookUpEdit.Name = "dismissTSLookUpEdit";
         this.dismissTSLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dismissTSLookUpEdit.Properties.Buttons"))))});
         // 
         // dismissTSCaptionLabel
         // 
         resources.ApplyResources(this.dismissTSCaptionLabel, "dismissTSCaptionLabel");
         this.dismissTSCaptionLabel.Name = "dismissTSCaptionLabel";
         // 
         // GlobalRecordPanel
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "GlobalRecordPanel";
         this.panel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).EndInit();
         this.recordRefreshSettingsGroupBox.ResumeLayout(false);
         this.tableLayoutPanel5.ResumeLayout(false);
         this.tableLayoutPanel5.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.networkPingSpinEdit.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.recordSortLookUpEdit.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.recRefreshTmoSpinEdit.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dismissTSLookUpEdit.Properties)).EndInit();
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.ErrorProvider pinErrorProvider;
      private System.Windows.Forms.GroupBox recordRefreshSettingsGroupBox;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label label5;
      private DevExpress.XtraEditors.LookUpEdit recordSortLookUpEdit;
      private DevExpress.XtraEditors.SpinEdit networkPingSpinEdit;
      private DevExpress.XtraEditors.SpinEdit recRefreshTmoSpinEdit;
      private DevExpress.XtraEditors.LookUpEdit dismissTSLookUpEdit;
      private System.Windows.Forms.Label dismissTSCaptionLabel;
   }
}
