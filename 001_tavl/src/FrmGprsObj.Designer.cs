namespace tavl
{
	partial class FrmGprsObj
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGprsObj));
			this.labelSearch = new System.Windows.Forms.Label();
			this.textBoxSearch = new System.Windows.Forms.TextBox();
			this.panelObjects = new System.Windows.Forms.Panel();
			this.buttonNext = new DevExpress.XtraEditors.SimpleButton();
			this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.panel1 = new DevExpress.XtraEditors.PanelControl();
			this.panel2 = new DevExpress.XtraEditors.PanelControl();
			this.moduleTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.moduleTypeLookUpEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelSearch
			// 
			resources.ApplyResources(this.labelSearch, "labelSearch");
			this.labelSearch.Name = "labelSearch";
			// 
			// textBoxSearch
			// 
			resources.ApplyResources(this.textBoxSearch, "textBoxSearch");
			this.textBoxSearch.Name = "textBoxSearch";
			this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
			// 
			// panelObjects
			// 
			resources.ApplyResources(this.panelObjects, "panelObjects");
			this.panelObjects.Name = "panelObjects";
			// 
			// buttonNext
			// 
			resources.ApplyResources(this.buttonNext, "buttonNext");
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.panel1.Controls.Add(this.panel2);
			this.panel1.LookAndFeel.SkinName = "Blue";
			this.panel1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panel1.Name = "panel1";
			// 
			// panel2
			// 
			this.panel2.AllowTouchScroll = true;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel2.Controls.Add(this.panelObjects);
			this.panel2.FireScrollEventOnMouseWheel = true;
			this.panel2.LookAndFeel.SkinName = "Blue";
			this.panel2.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panel2.Name = "panel2";
			// 
			// moduleTypeLookUpEdit
			// 
			resources.ApplyResources(this.moduleTypeLookUpEdit, "moduleTypeLookUpEdit");
			this.moduleTypeLookUpEdit.Name = "moduleTypeLookUpEdit";
			this.moduleTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("moduleTypeLookUpEdit.Properties.Buttons"))))});
			this.moduleTypeLookUpEdit.Properties.NullText = resources.GetString("moduleTypeLookUpEdit.Properties.NullText");
			this.moduleTypeLookUpEdit.EditValueChanged += new System.EventHandler(this.moduleTypeLookUpEdit_EditValueChanged);
			// 
			// FrmGprsObj
			// 
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.buttonNext;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.moduleTypeLookUpEdit);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.textBoxSearch);
			this.Controls.Add(this.labelSearch);
			this.LookAndFeel.SkinName = "Blue";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmGprsObj";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGprsObj_FormClosing);
			this.Load += new System.EventHandler(this.FrmGprsObj_Load);
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.moduleTypeLookUpEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelSearch;
		private System.Windows.Forms.TextBox textBoxSearch;
		private DevExpress.XtraEditors.SimpleButton buttonNext;
		private DevExpress.XtraEditors.SimpleButton buttonCancel;
		private System.Windows.Forms.Panel panelObjects;
		private DevExpress.XtraEditors.PanelControl panel1;
		private DevExpress.XtraEditors.PanelControl panel2;
		private DevExpress.XtraEditors.LookUpEdit moduleTypeLookUpEdit;
	}
}
