namespace tavl.FM4Configuration.FM53
{
  partial class GlobalStaticNavigationPanel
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalStaticNavigationPanel));
      this.pinErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
      this.label6 = new System.Windows.Forms.Label();
      this.staticNavigationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
      this.panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.tableLayoutPanel6.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.staticNavigationLookUpEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // panel
      // 
      this.panel.Controls.Add(this.groupBox1);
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
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.tableLayoutPanel6);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // tableLayoutPanel6
      // 
      resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
      this.tableLayoutPanel6.Controls.Add(this.label6, 0, 0);
      this.tableLayoutPanel6.Controls.Add(this.staticNavigationLookUpEdit, 1, 0);
      this.tableLayoutPanel6.Name = "tableLayoutPanel6";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // staticNavigationLookUpEdit
      // 
      resources.ApplyResources(this.staticNavigationLookUpEdit, "staticNavigationLookUpEdit");
      this.staticNavigationLookUpEdit.Name = "staticNavigationLookUpEdit";
      this.staticNavigationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("staticNavigationLookUpEdit.Properties.Buttons"))))});
      // 
      // GlobalStaticNavigationPanel
      // 
      resources.ApplyResources(this, "$this");
      this.Name = "GlobalStaticNavigationPanel";
      this.panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.tableLayoutPanel6.ResumeLayout(false);
      this.tableLayoutPanel6.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.staticNavigationLookUpEdit.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.ErrorProvider pinErrorProvider;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
    private System.Windows.Forms.Label label6;
    private DevExpress.XtraEditors.LookUpEdit staticNavigationLookUpEdit;




  }
}
