namespace tavl.UserControls
{
    partial class RenameLocationControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenameLocationControl));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.titleMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.renameSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.Controls.Add(this.titleMemoEdit, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.renameSimpleButton, 1, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // titleMemoEdit
            // 
            resources.ApplyResources(this.titleMemoEdit, "titleMemoEdit");
            this.tableLayoutPanel.SetColumnSpan(this.titleMemoEdit, 3);
            this.titleMemoEdit.Name = "titleMemoEdit";
            this.titleMemoEdit.Properties.AccessibleDescription = ((string)(resources.GetObject("titleMemoEdit.Properties.AccessibleDescription")));
            this.titleMemoEdit.Properties.AccessibleName = ((string)(resources.GetObject("titleMemoEdit.Properties.AccessibleName")));
            this.titleMemoEdit.Properties.NullValuePrompt = ((string)(resources.GetObject("titleMemoEdit.Properties.NullValuePrompt")));
            this.titleMemoEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("titleMemoEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.titleMemoEdit.ToolTip = "";
            this.titleMemoEdit.ToolTipTitle = "";
            // 
            // renameSimpleButton
            // 
            resources.ApplyResources(this.renameSimpleButton, "renameSimpleButton");
            this.renameSimpleButton.AutoWidthInLayoutControl = true;
            this.renameSimpleButton.Name = "renameSimpleButton";
            this.renameSimpleButton.ToolTip = "";
            this.renameSimpleButton.ToolTipTitle = "";
            this.renameSimpleButton.Click += new System.EventHandler(this.OnRenameButtonClick);
            // 
            // RenameLocationControl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("RenameLocationControl.Appearance.BackColor")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("RenameLocationControl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("RenameLocationControl.Appearance.Image")));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(283, 104);
            this.Name = "RenameLocationControl";
            this.VisibleChanged += new System.EventHandler(this.OnVisibleChanged);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.titleMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.SimpleButton renameSimpleButton;
        private DevExpress.XtraEditors.MemoEdit titleMemoEdit;
    }
}
