namespace tavl
{
  partial class DetailsForm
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailsForm));
      driverGroupControl = new DevExpress.XtraEditors.GroupControl();
      driverInfoMemoEdit = new DevExpress.XtraEditors.MemoEdit();
      objectGroupControl = new DevExpress.XtraEditors.GroupControl();
      tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
      label15 = new System.Windows.Forms.Label();
      label16 = new System.Windows.Forms.Label();
      objectCommentTextEdit = new DevExpress.XtraEditors.TextEdit();
      objectNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
      ((System.ComponentModel.ISupportInitialize)(driverGroupControl)).BeginInit();
      driverGroupControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(driverInfoMemoEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(objectGroupControl)).BeginInit();
      objectGroupControl.SuspendLayout();
      tableLayoutPanel4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(objectCommentTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(objectNumberTextEdit.Properties)).BeginInit();
      SuspendLayout();
      // 
      // driverGroupControl
      // 
      resources.ApplyResources(driverGroupControl, "driverGroupControl");
      driverGroupControl.Controls.Add(driverInfoMemoEdit);
      driverGroupControl.Name = "driverGroupControl";
      // 
      // driverInfoMemoEdit
      // 
      resources.ApplyResources(driverInfoMemoEdit, "driverInfoMemoEdit");
      driverInfoMemoEdit.Name = "driverInfoMemoEdit";
      driverInfoMemoEdit.Properties.ReadOnly = true;
      driverInfoMemoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
      // 
      // objectGroupControl
      // 
      resources.ApplyResources(objectGroupControl, "objectGroupControl");
      objectGroupControl.Controls.Add(tableLayoutPanel4);
      objectGroupControl.Name = "objectGroupControl";
      // 
      // tableLayoutPanel4
      // 
      resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
      tableLayoutPanel4.Controls.Add(label15, 0, 0);
      tableLayoutPanel4.Controls.Add(label16, 0, 1);
      tableLayoutPanel4.Controls.Add(objectCommentTextEdit, 1, 1);
      tableLayoutPanel4.Controls.Add(objectNumberTextEdit, 1, 0);
      tableLayoutPanel4.Name = "tableLayoutPanel4";
      // 
      // label15
      // 
      resources.ApplyResources(label15, "label15");
      label15.Name = "label15";
      // 
      // label16
      // 
      resources.ApplyResources(label16, "label16");
      label16.Name = "label16";
      // 
      // objectCommentTextEdit
      // 
      resources.ApplyResources(objectCommentTextEdit, "objectCommentTextEdit");
      objectCommentTextEdit.Name = "objectCommentTextEdit";
      objectCommentTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      objectCommentTextEdit.Properties.ReadOnly = true;
      // 
      // objectNumberTextEdit
      // 
      resources.ApplyResources(objectNumberTextEdit, "objectNumberTextEdit");
      objectNumberTextEdit.Name = "objectNumberTextEdit";
      objectNumberTextEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("objectNumberTextEdit.Properties.Appearance.BackColor")));
      objectNumberTextEdit.Properties.Appearance.Options.UseBackColor = true;
      objectNumberTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      objectNumberTextEdit.Properties.ReadOnly = true;
      // 
      // DetailsForm
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(objectGroupControl);
      Controls.Add(driverGroupControl);
      Name = "DetailsForm";
      ((System.ComponentModel.ISupportInitialize)(driverGroupControl)).EndInit();
      driverGroupControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(driverInfoMemoEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(objectGroupControl)).EndInit();
      objectGroupControl.ResumeLayout(false);
      tableLayoutPanel4.ResumeLayout(false);
      tableLayoutPanel4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(objectCommentTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(objectNumberTextEdit.Properties)).EndInit();
      ResumeLayout(false);
    }

    #endregion
    private DevExpress.XtraEditors.GroupControl driverGroupControl;
    private DevExpress.XtraEditors.GroupControl objectGroupControl;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label16;
    private DevExpress.XtraEditors.TextEdit objectCommentTextEdit;
    private DevExpress.XtraEditors.TextEdit objectNumberTextEdit;
    private DevExpress.XtraEditors.MemoEdit driverInfoMemoEdit;
  }
}
