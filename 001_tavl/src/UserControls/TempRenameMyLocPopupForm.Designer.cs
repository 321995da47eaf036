namespace tavl.UserControls {
    partial class TempRenameMyLocPopupForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.renameLocationControl = new RenameLocationControl();
            this.SuspendLayout();
            // 
            // renameLocationControl
            // 
            this.renameLocationControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.renameLocationControl.Appearance.Options.UseBackColor = true;
            this.renameLocationControl.Location = new System.Drawing.Point(0, 0);
            this.renameLocationControl.MinimumSize = new System.Drawing.Size(283, 104);
            this.renameLocationControl.Name = "renameLocationControl";
            this.renameLocationControl.Padding = new System.Windows.Forms.Padding(5);
            this.renameLocationControl.Size = new System.Drawing.Size(283, 115);
            this.renameLocationControl.TabIndex = 0;
            this.renameLocationControl.Title = "Line 1\nLine 2\nLine 3\nLine 4\nLine 5";
            // 
            // TempRenameMyLocPopupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(283, 115);
            this.Controls.Add(this.renameLocationControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TempRenameMyLocPopupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TempPopupForm";
            this.ResumeLayout(false);
        }

        #endregion

        public RenameLocationControl renameLocationControl;
    }
}
