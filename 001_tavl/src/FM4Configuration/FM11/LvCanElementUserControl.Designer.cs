namespace tavl.FM4Configuration.FM11
{
	partial class LvCanElementUserControl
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
			this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.lowSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.highSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.sendDataLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.dataAcquisitionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.nameLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.mainTableLayoutPanel.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.lowSpinEdit.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.highSpinEdit.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.sendDataLookUpEdit.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.dataAcquisitionLookUpEdit.Properties ) ).BeginInit();
			this.SuspendLayout();
			// 
			// mainTableLayoutPanel
			// 
			this.mainTableLayoutPanel.AutoSize = true;
			this.mainTableLayoutPanel.ColumnCount = 5;
			this.mainTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.mainTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 100F ) );
			this.mainTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 120F ) );
			this.mainTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 90F ) );
			this.mainTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 90F ) );
			this.mainTableLayoutPanel.Controls.Add( this.lowSpinEdit, 3, 0 );
			this.mainTableLayoutPanel.Controls.Add( this.highSpinEdit, 4, 0 );
			this.mainTableLayoutPanel.Controls.Add( this.sendDataLookUpEdit, 1, 0 );
			this.mainTableLayoutPanel.Controls.Add( this.dataAcquisitionLookUpEdit, 2, 0 );
			this.mainTableLayoutPanel.Controls.Add( this.nameLabelControl, 0, 0 );
			this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTableLayoutPanel.Location = new System.Drawing.Point( 0, 0 );
			this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			this.mainTableLayoutPanel.RowCount = 1;
			this.mainTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
			this.mainTableLayoutPanel.Size = new System.Drawing.Size( 600, 26 );
			this.mainTableLayoutPanel.TabIndex = 0;
			// 
			// lowSpinEdit
			// 
			this.lowSpinEdit.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lowSpinEdit.EditValue = new decimal( new int[] { 0, 0, 0, 0 } );
			this.lowSpinEdit.Location = new System.Drawing.Point( 423, 3 );
			this.lowSpinEdit.Name = "lowSpinEdit";
			this.lowSpinEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo ) } );
			this.lowSpinEdit.Properties.Mask.EditMask = "d";
			this.lowSpinEdit.Size = new System.Drawing.Size( 84, 20 );
			this.lowSpinEdit.TabIndex = 0;
			// 
			// highSpinEdit
			// 
			this.highSpinEdit.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.highSpinEdit.EditValue = new decimal( new int[] { 0, 0, 0, 0 } );
			this.highSpinEdit.Location = new System.Drawing.Point( 513, 3 );
			this.highSpinEdit.Name = "highSpinEdit";
			this.highSpinEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo ) } );
			this.highSpinEdit.Properties.Mask.EditMask = "d";
			this.highSpinEdit.Size = new System.Drawing.Size( 84, 20 );
			this.highSpinEdit.TabIndex = 1;
			// 
			// sendDataLookUpEdit
			// 
			this.sendDataLookUpEdit.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.sendDataLookUpEdit.Location = new System.Drawing.Point( 203, 3 );
			this.sendDataLookUpEdit.Name = "sendDataLookUpEdit";
			this.sendDataLookUpEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo ) } );
			this.sendDataLookUpEdit.Size = new System.Drawing.Size( 94, 20 );
			this.sendDataLookUpEdit.TabIndex = 2;
			// 
			// dataAcquisitionLookUpEdit
			// 
			this.dataAcquisitionLookUpEdit.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.dataAcquisitionLookUpEdit.Location = new System.Drawing.Point( 303, 3 );
			this.dataAcquisitionLookUpEdit.Name = "dataAcquisitionLookUpEdit";
			this.dataAcquisitionLookUpEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo ) } );
			this.dataAcquisitionLookUpEdit.Size = new System.Drawing.Size( 114, 20 );
			this.dataAcquisitionLookUpEdit.TabIndex = 3;
			// 
			// nameLabelControl
			// 
			this.nameLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.nameLabelControl.Location = new System.Drawing.Point( 3, 6 );
			this.nameLabelControl.Name = "nameLabelControl";
			this.nameLabelControl.Size = new System.Drawing.Size( 0, 13 );
			this.nameLabelControl.TabIndex = 4;
			// 
			// LvCanElementUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add( this.mainTableLayoutPanel );
			this.Name = "LvCanElementUserControl";
			this.Size = new System.Drawing.Size( 600, 26 );
			this.mainTableLayoutPanel.ResumeLayout( false );
			this.mainTableLayoutPanel.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.lowSpinEdit.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.highSpinEdit.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.sendDataLookUpEdit.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.dataAcquisitionLookUpEdit.Properties ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
		private DevExpress.XtraEditors.SpinEdit lowSpinEdit;
		private DevExpress.XtraEditors.SpinEdit highSpinEdit;
		private DevExpress.XtraEditors.LookUpEdit sendDataLookUpEdit;
		private DevExpress.XtraEditors.LookUpEdit dataAcquisitionLookUpEdit;
		private DevExpress.XtraEditors.LabelControl nameLabelControl;
	}
}
