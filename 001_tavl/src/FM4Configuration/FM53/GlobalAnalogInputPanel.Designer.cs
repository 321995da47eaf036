namespace tavl.FM4Configuration.FM53
{
   partial class GlobalAnalogInputPanel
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalAnalogInputPanel));
         this.pinErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
         this.AnalogInputSettingsGroupBox = new System.Windows.Forms.GroupBox();
         this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
         this.label5 = new System.Windows.Forms.Label();
         this.label7 = new System.Windows.Forms.Label();
         this.ain12LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
         this.ain34LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
         this.panel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).BeginInit();
         this.AnalogInputSettingsGroupBox.SuspendLayout();
         this.tableLayoutPanel4.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ain12LookUpEdit.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.ain34LookUpEdit.Properties)).BeginInit();
         this.SuspendLayout();
         // 
         // panel
         // 
         this.panel.Controls.Add(this.AnalogInputSettingsGroupBox);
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
         // AnalogInputSettingsGroupBox
         // 
         this.AnalogInputSettingsGroupBox.Controls.Add(this.tableLayoutPanel4);
         resources.ApplyResources(this.AnalogInputSettingsGroupBox, "AnalogInputSettingsGroupBox");
         this.AnalogInputSettingsGroupBox.Name = "AnalogInputSettingsGroupBox";
         this.AnalogInputSettingsGroupBox.TabStop = false;
         // 
         // tableLayoutPanel4
         // 
         resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
         this.tableLayoutPanel4.Controls.Add(this.label5, 0, 1);
         this.tableLayoutPanel4.Controls.Add(this.label7, 0, 0);
         this.tableLayoutPanel4.Controls.Add(this.ain12LookUpEdit, 1, 0);
         this.tableLayoutPanel4.Controls.Add(this.ain34LookUpEdit, 1, 1);
         this.tableLayoutPanel4.Name = "tableLayoutPanel4";
         // 
         // label5
         // 
         resources.ApplyResources(this.label5, "label5");
         this.label5.Name = "label5";
         // 
         // label7
         // 
         resources.ApplyResources(this.label7, "label7");
         this.label7.Name = "label7";
         // 
         // ain12LookUpEdit
         // 
         resources.ApplyResources(this.ain12LookUpEdit, "ain12LookUpEdit");
         this.ain12LookUpEdit.Name = "ain12LookUpEdit";
         this.ain12LookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ain12LookUpEdit.Properties.Buttons"))))});
         // 
         // ain34LookUpEdit
         // 
         resources.ApplyResources(this.ain34LookUpEdit, "ain34LookUpEdit");
         this.ain34LookUpEdit.Name = "ain34LookUpEdit";
         this.ain34LookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ain34LookUpEdit.Properties.Buttons"))))});
         // 
         // GlobalAnalogInputPanel
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "GlobalAnalogInputPanel";
         this.panel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).EndInit();
         this.AnalogInputSettingsGroupBox.ResumeLayout(false);
         this.tableLayoutPanel4.ResumeLayout(false);
         this.tableLayoutPanel4.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ain12LookUpEdit.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.ain34LookUpEdit.Properties)).EndInit();
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.ErrorProvider pinErrorProvider;
      private System.Windows.Forms.GroupBox AnalogInputSettingsGroupBox;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Label label7;
      private DevExpress.XtraEditors.LookUpEdit ain34LookUpEdit;
      private DevExpress.XtraEditors.LookUpEdit ain12LookUpEdit;
   }
}
