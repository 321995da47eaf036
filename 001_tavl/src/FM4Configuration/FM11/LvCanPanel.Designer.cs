namespace tavl.FM4Configuration.FM11
{
	partial class LvCanPanel
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( LvCanPanel ) );
			this.elementsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.highLabel = new System.Windows.Forms.Label();
			this.lowLabel = new System.Windows.Forms.Label();
			this.dataAcquisitionLabel = new System.Windows.Forms.Label();
			this.sendLabel = new System.Windows.Forms.Label();
			this.nameLabel = new System.Windows.Forms.Label();
			this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.label7 = new System.Windows.Forms.Label();
			this.bytesAvailableTextBox = new DevExpress.XtraEditors.TextEdit();
			this.panel.SuspendLayout();
			this.elementsTableLayoutPanel.SuspendLayout();
			this.mainTableLayoutPanel.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.bytesAvailableTextBox.Properties ) ).BeginInit();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add( this.mainTableLayoutPanel );
			// 
			// topLabel
			// 
			this.topLabel.Appearance.Font = ( (System.Drawing.Font)( resources.GetObject( "topLabel.Appearance.Font" ) ) );
			// 
			// elementsTableLayoutPanel
			// 
			resources.ApplyResources( this.elementsTableLayoutPanel, "elementsTableLayoutPanel" );
			this.mainTableLayoutPanel.SetColumnSpan( this.elementsTableLayoutPanel, 2 );
			this.elementsTableLayoutPanel.Controls.Add( this.highLabel, 4, 0 );
			this.elementsTableLayoutPanel.Controls.Add( this.lowLabel, 3, 0 );
			this.elementsTableLayoutPanel.Controls.Add( this.dataAcquisitionLabel, 2, 0 );
			this.elementsTableLayoutPanel.Controls.Add( this.sendLabel, 1, 0 );
			this.elementsTableLayoutPanel.Controls.Add( this.nameLabel, 0, 0 );
			this.elementsTableLayoutPanel.Name = "elementsTableLayoutPanel";
			// 
			// highLabel
			// 
			resources.ApplyResources( this.highLabel, "highLabel" );
			this.highLabel.Name = "highLabel";
			// 
			// lowLabel
			// 
			resources.ApplyResources( this.lowLabel, "lowLabel" );
			this.lowLabel.Name = "lowLabel";
			// 
			// dataAcquisitionLabel
			// 
			resources.ApplyResources( this.dataAcquisitionLabel, "dataAcquisitionLabel" );
			this.dataAcquisitionLabel.Name = "dataAcquisitionLabel";
			// 
			// sendLabel
			// 
			resources.ApplyResources( this.sendLabel, "sendLabel" );
			this.sendLabel.Name = "sendLabel";
			// 
			// nameLabel
			// 
			resources.ApplyResources( this.nameLabel, "nameLabel" );
			this.nameLabel.Name = "nameLabel";
			// 
			// mainTableLayoutPanel
			// 
			resources.ApplyResources( this.mainTableLayoutPanel, "mainTableLayoutPanel" );
			this.mainTableLayoutPanel.Controls.Add( this.bytesAvailableTextBox, 1, 0 );
			this.mainTableLayoutPanel.Controls.Add( this.label7, 0, 0 );
			this.mainTableLayoutPanel.Controls.Add( this.elementsTableLayoutPanel, 0, 1 );
			this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			// 
			// label7
			// 
			resources.ApplyResources( this.label7, "label7" );
			this.label7.Name = "label7";
			// 
			// bytesAvailableTextBox
			// 
			resources.ApplyResources( this.bytesAvailableTextBox, "bytesAvailableTextBox" );
			this.bytesAvailableTextBox.Name = "bytesAvailableTextBox";
			this.bytesAvailableTextBox.Properties.Appearance.Options.UseTextOptions = true;
			this.bytesAvailableTextBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.bytesAvailableTextBox.Properties.ReadOnly = true;
			// 
			// LvCanPanel
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "LvCanPanel";
			this.panel.ResumeLayout( false );
			this.elementsTableLayoutPanel.ResumeLayout( false );
			this.elementsTableLayoutPanel.PerformLayout();
			this.mainTableLayoutPanel.ResumeLayout( false );
			this.mainTableLayoutPanel.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.bytesAvailableTextBox.Properties ) ).EndInit();
			this.ResumeLayout( false );
		}

		private System.Windows.Forms.TableLayoutPanel elementsTableLayoutPanel;
		private System.Windows.Forms.Label highLabel;
		private System.Windows.Forms.Label lowLabel;
		private System.Windows.Forms.Label dataAcquisitionLabel;
		private System.Windows.Forms.Label sendLabel;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
		private System.Windows.Forms.Label label7;
		private DevExpress.XtraEditors.TextEdit bytesAvailableTextBox;
	}
}
