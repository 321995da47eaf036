namespace tavl.FM4Configuration.FM53
{
  partial class GlobalCOM1Panel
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalCOM1Panel));
      this.pinErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.groupBox6 = new System.Windows.Forms.GroupBox();
      this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
      this.label18 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.com1BaudrateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
      this.com1ModeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
      this.panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).BeginInit();
      this.groupBox6.SuspendLayout();
      this.tableLayoutPanel11.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.com1BaudrateLookUpEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.com1ModeLookUpEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // panel
      // 
      this.panel.Controls.Add(this.groupBox6);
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
      // groupBox6
      // 
      this.groupBox6.Controls.Add(this.tableLayoutPanel11);
      resources.ApplyResources(this.groupBox6, "groupBox6");
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.TabStop = false;
      // 
      // tableLayoutPanel11
      // 
      resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
      this.tableLayoutPanel11.Controls.Add(this.label18, 0, 0);
      this.tableLayoutPanel11.Controls.Add(this.label2, 0, 1);
      this.tableLayoutPanel11.Controls.Add(this.com1BaudrateLookUpEdit, 1, 0);
      this.tableLayoutPanel11.Controls.Add(this.com1ModeLookUpEdit, 1, 1);
      this.tableLayoutPanel11.Name = "tableLayoutPanel11";
      // 
      // label18
      // 
      resources.ApplyResources(this.label18, "label18");
      this.label18.Name = "label18";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // com1BaudrateLookUpEdit
      // 
      resources.ApplyResources(this.com1BaudrateLookUpEdit, "com1BaudrateLookUpEdit");
      this.com1BaudrateLookUpEdit.Name = "com1BaudrateLookUpEdit";
      this.com1BaudrateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("com1BaudrateLookUpEdit.Properties.Buttons"))))});
      // 
      // com1ModeLookUpEdit
      // 
      resources.ApplyResources(this.com1ModeLookUpEdit, "com1ModeLookUpEdit");
      this.com1ModeLookUpEdit.Name = "com1ModeLookUpEdit";
      this.com1ModeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("com1ModeLookUpEdit.Properties.Buttons"))))});
      this.com1ModeLookUpEdit.EditValueChanged += new System.EventHandler(this.com1ModeLookUpEdit_EditValueChanged);
      // 
      // GlobalCOM1Panel
      // 
      resources.ApplyResources(this, "$this");
      this.Name = "GlobalCOM1Panel";
      this.panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).EndInit();
      this.groupBox6.ResumeLayout(false);
      this.tableLayoutPanel11.ResumeLayout(false);
      this.tableLayoutPanel11.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.com1BaudrateLookUpEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.com1ModeLookUpEdit.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
    private System.Windows.Forms.ErrorProvider pinErrorProvider;
    private System.Windows.Forms.GroupBox groupBox6;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label2;
    private DevExpress.XtraEditors.LookUpEdit com1BaudrateLookUpEdit;
    private DevExpress.XtraEditors.LookUpEdit com1ModeLookUpEdit;

  }
}
