/*
 * Lets the user choose the path of a KML export file and whether it should be opened afterwards;
 * the caller reads the chosen path through FileName once the dialog has closed. On load, the path
 * defaults to a file on the desktop. Its name comes from the current object track when a track
 * window is active, and from the client objects otherwise. The checkbox starts from a stored
 * setting, and each toggle writes the new value straight back to that setting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace tavl
{
	public class FrmKMLExport : XtraForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox mainGroupBox;
		private DevExpress.XtraEditors.SimpleButton selectFileButton;
		private System.Windows.Forms.CheckBox openAfterExportCheckBox;
		private DevExpress.XtraEditors.SimpleButton oKButton;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private System.Windows.Forms.TextBox selectedFileTextBox;
		private System.Windows.Forms.Label label1;

		public FrmKMLExport()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The text box is read-only, so this value can only come from the load-time default or
		/// from the save dialog.
		/// </summary>
		public string FileName
		{
			get
			{
				return selectedFileTextBox.Text;
			}
		}

		private void FrmKMLExport_Load(object sender, EventArgs e)
		{
			var desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

			if (Telleza.Common.Track.TrackData.ActiveTrackWindow)
			{
				selectedFileTextBox.Text = System.IO.Path.Combine(desktopPath, MainForm.Instance.CurrentObjectTrackDefaultFileName("kml"));
			}
			else
			{
				selectedFileTextBox.Text = System.IO.Path.Combine(desktopPath, MainForm.Instance.CurrentClientObjectsDefaultFileName());
			}
			
			this.openAfterExportCheckBox.Checked = Properties.Settings.Default.OpenKMLAfterExport;
		}

		/// <summary>
		/// The button's DialogResult is OK, so closing here hands OK back to a ShowDialog caller.
		/// </summary>
		private void OkButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void selectFileButton_Click(object sender, EventArgs e)
		{
			// The dialog opens at the current path, and cancelling it leaves that path unchanged.
			using (FileDialog saveFileDialog = new SaveFileDialog())
			{
				saveFileDialog.Filter = Properties.Resources.KMLFile;
				saveFileDialog.Title = Properties.Resources.SaveKMLFile;
				saveFileDialog.FileName = selectedFileTextBox.Text;
				if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					selectedFileTextBox.Text = saveFileDialog.FileName;
				}
			}
		}

		/// <summary>
		/// This only changes the in-memory settings object; nothing in this form calls Save on it.
		/// </summary>
		private void openAfterExportCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.OpenKMLAfterExport = this.openAfterExportCheckBox.Checked;
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKMLExport));
			this.mainGroupBox = new System.Windows.Forms.GroupBox();
			this.selectedFileTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.selectFileButton = new DevExpress.XtraEditors.SimpleButton();
			this.openAfterExportCheckBox = new System.Windows.Forms.CheckBox();
			this.oKButton = new DevExpress.XtraEditors.SimpleButton();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.mainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Controls.Add(this.selectedFileTextBox);
			this.mainGroupBox.Controls.Add(this.label1);
			this.mainGroupBox.Controls.Add(this.selectFileButton);
			this.mainGroupBox.Controls.Add(this.openAfterExportCheckBox);
			resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
			this.mainGroupBox.Name = "mainGroupBox";
			this.mainGroupBox.TabStop = false;
			// 
			// selectedFileTextBox
			// 
			resources.ApplyResources(this.selectedFileTextBox, "selectedFileTextBox");
			this.selectedFileTextBox.Name = "selectedFileTextBox";
			this.selectedFileTextBox.ReadOnly = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// selectFileButton
			// 
			resources.ApplyResources(this.selectFileButton, "selectFileButton");
			this.selectFileButton.Name = "selectFileButton";
			this.selectFileButton.Click += new System.EventHandler(this.selectFileButton_Click);
			// 
			// openAfterExportCheckBox
			// 
			resources.ApplyResources(this.openAfterExportCheckBox, "openAfterExportCheckBox");
			this.openAfterExportCheckBox.Name = "openAfterExportCheckBox";
			this.openAfterExportCheckBox.UseVisualStyleBackColor = true;
			this.openAfterExportCheckBox.CheckedChanged += new System.EventHandler(this.openAfterExportCheckBox_CheckedChanged);
			// 
			// oKButton
			// 
			this.oKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.oKButton, "oKButton");
			this.oKButton.Name = "oKButton";
			this.oKButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			// 
			// FrmKMLExport
			// 
			this.AcceptButton = this.oKButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ControlBox = false;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.oKButton);
			this.Controls.Add(this.mainGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.LookAndFeel.SkinName = "Blue";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmKMLExport";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FrmKMLExport_Load);
			this.mainGroupBox.ResumeLayout(false);
			this.mainGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
