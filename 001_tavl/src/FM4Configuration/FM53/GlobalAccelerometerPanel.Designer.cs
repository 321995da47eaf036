namespace tavl.FM4Configuration.FM53
{
   partial class GlobalAccelerometerPanel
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalAccelerometerPanel));
         this.pinErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
         this.groupBox4 = new System.Windows.Forms.GroupBox();
         this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
         this.label28 = new System.Windows.Forms.Label();
         this.axlX2SpinEdit = new DevExpress.XtraEditors.SpinEdit();
         this.axlX3SpinEdit = new DevExpress.XtraEditors.SpinEdit();
         this.axlX1ComboBox = new System.Windows.Forms.ComboBox();
         this.label27 = new System.Windows.Forms.Label();
         this.label29 = new System.Windows.Forms.Label();
         this.panel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).BeginInit();
         this.groupBox4.SuspendLayout();
         this.tableLayoutPanel9.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.axlX2SpinEdit.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.axlX3SpinEdit.Properties)).BeginInit();
         this.SuspendLayout();
         // 
         // panel
         // 
         this.panel.Controls.Add(this.groupBox4);
         resources.ApplyResources(this.panel, "panel");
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
         // groupBox4
         // 
         this.groupBox4.Controls.Add(this.tableLayoutPanel9);
         resources.ApplyResources(this.groupBox4, "groupBox4");
         this.groupBox4.Name = "groupBox4";
         this.groupBox4.TabStop = false;
         // 
         // tableLayoutPanel9
         // 
         resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
         this.tableLayoutPanel9.Controls.Add(this.label28, 0, 2);
         this.tableLayoutPanel9.Controls.Add(this.axlX2SpinEdit, 1, 0);
         this.tableLayoutPanel9.Controls.Add(this.axlX3SpinEdit, 1, 1);
         this.tableLayoutPanel9.Controls.Add(this.axlX1ComboBox, 1, 2);
         this.tableLayoutPanel9.Controls.Add(this.label27, 0, 0);
         this.tableLayoutPanel9.Controls.Add(this.label29, 0, 1);
         this.tableLayoutPanel9.Name = "tableLayoutPanel9";
         // 
         // label28
         // 
         resources.ApplyResources(this.label28, "label28");
         this.label28.Name = "label28";
         // 
         // axlX2SpinEdit
         // 
         resources.ApplyResources(this.axlX2SpinEdit, "axlX2SpinEdit");
         this.axlX2SpinEdit.Name = "axlX2SpinEdit";
         this.axlX2SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.axlX2SpinEdit.Properties.Mask.EditMask = resources.GetString("axlX2SpinEdit.Properties.Mask.EditMask");
         // 
         // axlX3SpinEdit
         // 
         resources.ApplyResources(this.axlX3SpinEdit, "axlX3SpinEdit");
         this.axlX3SpinEdit.Name = "axlX3SpinEdit";
         this.axlX3SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.axlX3SpinEdit.Properties.Mask.EditMask = resources.GetString("axlX3SpinEdit.Properties.Mask.EditMask");
         // 
         // axlX1ComboBox
         // 
         resources.ApplyResources(this.axlX1ComboBox, "axlX1ComboBox");
         this.axlX1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.axlX1ComboBox.FormattingEnabled = true;
         this.axlX1ComboBox.Name = "axlX1ComboBox";
         // 
         // label27
         // 
         resources.ApplyResources(this.label27, "label27");
         this.label27.Name = "label27";
         // 
         // label29
         // 
         resources.ApplyResources(this.label29, "label29");
         this.label29.Name = "label29";
         // 
         // GlobalAccelerometerPanel
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "GlobalAccelerometerPanel";
         this.panel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).EndInit();
         this.groupBox4.ResumeLayout(false);
         this.tableLayoutPanel9.ResumeLayout(false);
         this.tableLayoutPanel9.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.axlX2SpinEdit.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.axlX3SpinEdit.Properties)).EndInit();
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.ErrorProvider pinErrorProvider;
      private System.Windows.Forms.GroupBox groupBox4;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
      private System.Windows.Forms.Label label28;
      private System.Windows.Forms.ComboBox axlX1ComboBox;
      private System.Windows.Forms.Label label27;
      private System.Windows.Forms.Label label29;
      private DevExpress.XtraEditors.SpinEdit axlX3SpinEdit;
      private DevExpress.XtraEditors.SpinEdit axlX2SpinEdit;
   }
}
