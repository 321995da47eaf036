namespace tavl.FM4Configuration.FM5302_78
{
	partial class GlobalSpeedSourcePanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalSpeedSourcePanel));
			this.speedSourceLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.speedSourceLookUpEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.speedSourceLookUpEdit);
			// 
			// topLabel
			// 
			this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
			// 
			// speedSourceLookUpEdit
			// 
			resources.ApplyResources(this.speedSourceLookUpEdit, "speedSourceLookUpEdit");
			this.speedSourceLookUpEdit.Name = "speedSourceLookUpEdit";
			this.speedSourceLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("speedSourceLookUpEdit.Properties.Buttons"))))});
			// 
			// GlobalSpeedSourcePanel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "GlobalSpeedSourcePanel";
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.speedSourceLookUpEdit.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private DevExpress.XtraEditors.LookUpEdit speedSourceLookUpEdit;
	}
}
