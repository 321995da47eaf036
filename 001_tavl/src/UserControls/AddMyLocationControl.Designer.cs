namespace tavl.UserControls {
    partial class AddMyLocationControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddMyLocationControl));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.titleMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.appendSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.Controls.Add(this.titleMemoEdit, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.saveSimpleButton, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.appendSimpleButton, 2, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // titleMemoEdit
            // 
            resources.ApplyResources(this.titleMemoEdit, "titleMemoEdit");
            this.tableLayoutPanel.SetColumnSpan(this.titleMemoEdit, 4);
            this.titleMemoEdit.Name = "titleMemoEdit";
            this.titleMemoEdit.Properties.AccessibleDescription = resources.GetString("titleMemoEdit.Properties.AccessibleDescription");
            this.titleMemoEdit.Properties.AccessibleName = resources.GetString("titleMemoEdit.Properties.AccessibleName");
            this.titleMemoEdit.Properties.NullValuePrompt = resources.GetString("titleMemoEdit.Properties.NullValuePrompt");
            this.titleMemoEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("titleMemoEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.titleMemoEdit.ToolTip = string.Empty;
            this.titleMemoEdit.ToolTipTitle = string.Empty;
            // 
            // saveSimpleButton
            // 
            resources.ApplyResources(this.saveSimpleButton, "saveSimpleButton");
            this.saveSimpleButton.AutoWidthInLayoutControl = true;
            this.saveSimpleButton.Name = "saveSimpleButton";
            this.saveSimpleButton.ToolTip = string.Empty;
            this.saveSimpleButton.ToolTipTitle = string.Empty;
            this.saveSimpleButton.Click += new System.EventHandler(this.OnSaveButtonClick);
            // 
            // appendSimpleButton
            // 
            resources.ApplyResources(this.appendSimpleButton, "appendSimpleButton");
            this.appendSimpleButton.AutoWidthInLayoutControl = true;
            this.appendSimpleButton.Name = "appendSimpleButton";
            this.appendSimpleButton.ToolTip = string.Empty;
            this.appendSimpleButton.ToolTipTitle = string.Empty;
            this.appendSimpleButton.Click += new System.EventHandler(this.OnAppendToRouteButtonClick);
            // 
            // AddMyLocationControl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("AddMyLocationControl.Appearance.BackColor")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("AddMyLocationControl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("AddMyLocationControl.Appearance.Image")));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(283, 104);
            this.Name = "AddMyLocationControl";
            this.VisibleChanged += new System.EventHandler(this.OnVisibleChanged);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.titleMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.SimpleButton saveSimpleButton;
        private DevExpress.XtraEditors.MemoEdit titleMemoEdit;
        private DevExpress.XtraEditors.SimpleButton appendSimpleButton;
    }
}
