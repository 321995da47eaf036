using Jalterex.Windows.Forms;
namespace tavl.Warnings
{
	partial class WarningConfigurationUserControl
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent( )
		{
			this.components = new System.ComponentModel.Container( );
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( WarningConfigurationUserControl ) );
			this.enabledCheckBox = new System.Windows.Forms.CheckBox( );
			this.refreshRateLabel = new System.Windows.Forms.Label( );
			this.refreshRateNumericUpDown = new System.Windows.Forms.NumericUpDown( );
			this.subscriptionsTreeView = new System.Windows.Forms.TreeView( );
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel( );
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel( );
			this.warningForeColorComboBox = new System.Windows.Forms.ComboBox( );
			this.warningTypeColorLabel = new System.Windows.Forms.Label( );
			this.stopNoDataTimeoutMTB = new System.Windows.Forms.MaskedTextBox( );
			this.label1 = new System.Windows.Forms.Label( );
			this.label2 = new System.Windows.Forms.Label( );
			this.onNewComboBox = new System.Windows.Forms.ComboBox( );
			this.label9 = new System.Windows.Forms.Label( );
			this.allwaysComboBox = new System.Windows.Forms.ComboBox( );
			this.soundFileTextBox = new System.Windows.Forms.TextBox( );
			this.selectSoundFileButton = new DevExpress.XtraEditors.SimpleButton( );
			this.autoRefreshCheckBox = new System.Windows.Forms.CheckBox( );
			this.noDataTimoutChbx = new System.Windows.Forms.CheckBox( );
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel( );
			this.label8 = new System.Windows.Forms.Label( );
			this.noDataTimeOutMTB = new System.Windows.Forms.MaskedTextBox( );
			this.label7 = new System.Windows.Forms.Label( );
			this.label10 = new System.Windows.Forms.Label( );
			this.label11 = new System.Windows.Forms.Label( );
			this.groupControlNoDataTimeout = new DevExpress.XtraEditors.GroupControl( );
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel( );
			this.groupControlWarningTypes = new DevExpress.XtraEditors.GroupControl( );
			this.groupControlGeneral = new DevExpress.XtraEditors.GroupControl( );
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel( );
			this.groupControlAutoRefresh = new DevExpress.XtraEditors.GroupControl( );
			this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel( );
			this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel( );
			this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel( );
			this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel( );
			this.errorProvider1 = new ErrorProviderFix( this.components );
			( ( System.ComponentModel.ISupportInitialize )( this.refreshRateNumericUpDown ) ).BeginInit( );
			this.tableLayoutPanel2.SuspendLayout( );
			this.tableLayoutPanel3.SuspendLayout( );
			this.tableLayoutPanel1.SuspendLayout( );
			( ( System.ComponentModel.ISupportInitialize )( this.groupControlNoDataTimeout ) ).BeginInit( );
			this.groupControlNoDataTimeout.SuspendLayout( );
			this.tableLayoutPanel4.SuspendLayout( );
			( ( System.ComponentModel.ISupportInitialize )( this.groupControlWarningTypes ) ).BeginInit( );
			this.groupControlWarningTypes.SuspendLayout( );
			( ( System.ComponentModel.ISupportInitialize )( this.groupControlGeneral ) ).BeginInit( );
			this.groupControlGeneral.SuspendLayout( );
			this.tableLayoutPanel5.SuspendLayout( );
			( ( System.ComponentModel.ISupportInitialize )( this.groupControlAutoRefresh ) ).BeginInit( );
			this.groupControlAutoRefresh.SuspendLayout( );
			this.tableLayoutPanel6.SuspendLayout( );
			this.tableLayoutPanel8.SuspendLayout( );
			this.tableLayoutPanel7.SuspendLayout( );
			this.tableLayoutPanel9.SuspendLayout( );
			( ( System.ComponentModel.ISupportInitialize )( this.errorProvider1 ) ).BeginInit( );
			this.SuspendLayout( );
			// 
			// enabledCheckBox
			// 
			resources.ApplyResources( this.enabledCheckBox, "enabledCheckBox" );
			this.enabledCheckBox.Name = "enabledCheckBox";
			this.enabledCheckBox.UseVisualStyleBackColor = true;
			this.enabledCheckBox.CheckedChanged += new System.EventHandler( this.enabledCheckBox_CheckedChanged );
			// 
			// refreshRateLabel
			// 
			resources.ApplyResources( this.refreshRateLabel, "refreshRateLabel" );
			this.refreshRateLabel.Name = "refreshRateLabel";
			// 
			// refreshRateNumericUpDown
			// 
			resources.ApplyResources( this.refreshRateNumericUpDown, "refreshRateNumericUpDown" );
			this.refreshRateNumericUpDown.Maximum = new decimal( new int[] { 32767, 0, 0, 0 } );
			this.refreshRateNumericUpDown.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
			this.refreshRateNumericUpDown.Name = "refreshRateNumericUpDown";
			this.refreshRateNumericUpDown.Value = new decimal( new int[] { 1, 0, 0, 0 } );
			this.refreshRateNumericUpDown.ValueChanged += new System.EventHandler( this.refreshRateNumericUpDown_ValueChanged );
			// 
			// subscriptionsTreeView
			// 
			resources.ApplyResources( this.subscriptionsTreeView, "subscriptionsTreeView" );
			this.subscriptionsTreeView.CheckBoxes = true;
			this.subscriptionsTreeView.ItemHeight = 16;
			this.subscriptionsTreeView.Name = "subscriptionsTreeView";
			this.subscriptionsTreeView.Nodes.AddRange( new System.Windows.Forms.TreeNode[] {
				( ( System.Windows.Forms.TreeNode )( resources.GetObject( "subscriptionsTreeView.Nodes" ) ) ) } );
			this.subscriptionsTreeView.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler( this.subscriptionsTreeView_BeforeCheck );
			this.subscriptionsTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler( this.subscriptionsTreeView_AfterCheck );
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources( this.tableLayoutPanel2, "tableLayoutPanel2" );
			this.tableLayoutPanel2.Controls.Add( this.subscriptionsTreeView, 0, 0 );
			this.tableLayoutPanel2.Controls.Add( this.tableLayoutPanel3, 1, 0 );
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources( this.tableLayoutPanel3, "tableLayoutPanel3" );
			this.tableLayoutPanel3.Controls.Add( this.warningForeColorComboBox, 0, 1 );
			this.tableLayoutPanel3.Controls.Add( this.warningTypeColorLabel, 0, 0 );
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// warningForeColorComboBox
			// 
			resources.ApplyResources( this.warningForeColorComboBox, "warningForeColorComboBox" );
			this.warningForeColorComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.warningForeColorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.warningForeColorComboBox.DropDownWidth = 240;
			this.warningForeColorComboBox.FormattingEnabled = true;
			this.warningForeColorComboBox.Name = "warningForeColorComboBox";
			this.warningForeColorComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler( this.warningForeColorComboBox_DrawItem );
			this.warningForeColorComboBox.SelectedIndexChanged += new System.EventHandler( this.warningForeColorComboBox_SelectedIndexChanged );
			// 
			// warningTypeColorLabel
			// 
			resources.ApplyResources( this.warningTypeColorLabel, "warningTypeColorLabel" );
			this.warningTypeColorLabel.Name = "warningTypeColorLabel";
			// 
			// stopNoDataTimeoutMTB
			// 
			resources.ApplyResources( this.stopNoDataTimeoutMTB, "stopNoDataTimeoutMTB" );
			this.stopNoDataTimeoutMTB.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.stopNoDataTimeoutMTB.Name = "stopNoDataTimeoutMTB";
			this.stopNoDataTimeoutMTB.TextChanged += new System.EventHandler( this.maskedTextBox_TextChanged );
			this.stopNoDataTimeoutMTB.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.maskedTextBox_KeyPress );
			// 
			// label1
			// 
			resources.ApplyResources( this.label1, "label1" );
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources( this.label2, "label2" );
			this.label2.Name = "label2";
			// 
			// onNewComboBox
			// 
			resources.ApplyResources( this.onNewComboBox, "onNewComboBox" );
			this.onNewComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.onNewComboBox.FormattingEnabled = true;
			this.onNewComboBox.Items.AddRange( new object[] {
				resources.GetString( "onNewComboBox.Items" ),
				resources.GetString( "onNewComboBox.Items1" ),
				resources.GetString( "onNewComboBox.Items2" ),
				resources.GetString( "onNewComboBox.Items3" ) } );
			this.onNewComboBox.Name = "onNewComboBox";
			this.onNewComboBox.SelectionChangeCommitted += new System.EventHandler( this.onNewComboBox_SelectionChangeCommitted );
			// 
			// label9
			// 
			resources.ApplyResources( this.label9, "label9" );
			this.label9.Name = "label9";
			// 
			// allwaysComboBox
			// 
			resources.ApplyResources( this.allwaysComboBox, "allwaysComboBox" );
			this.allwaysComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.allwaysComboBox.FormattingEnabled = true;
			this.allwaysComboBox.Items.AddRange( new object[] {
				resources.GetString( "allwaysComboBox.Items" ),
				resources.GetString( "allwaysComboBox.Items1" ) } );
			this.allwaysComboBox.Name = "allwaysComboBox";
			this.allwaysComboBox.SelectionChangeCommitted += new System.EventHandler( this.allwaysComboBox_SelectionChangeCommitted );
			// 
			// soundFileTextBox
			// 
			resources.ApplyResources( this.soundFileTextBox, "soundFileTextBox" );
			this.soundFileTextBox.Name = "soundFileTextBox";
			this.soundFileTextBox.ReadOnly = true;
			this.soundFileTextBox.TextChanged += new System.EventHandler( this.soundFileTextBox_TextChanged );
			// 
			// selectSoundFileButton
			// 
			resources.ApplyResources( this.selectSoundFileButton, "selectSoundFileButton" );
			this.selectSoundFileButton.LookAndFeel.SkinName = "Blue";
			this.selectSoundFileButton.LookAndFeel.UseDefaultLookAndFeel = false;
			this.selectSoundFileButton.Name = "selectSoundFileButton";
			this.selectSoundFileButton.Click += new System.EventHandler( this.selectSoundFileButton_Click );
			// 
			// autoRefreshCheckBox
			// 
			resources.ApplyResources( this.autoRefreshCheckBox, "autoRefreshCheckBox" );
			this.autoRefreshCheckBox.Name = "autoRefreshCheckBox";
			this.autoRefreshCheckBox.UseVisualStyleBackColor = true;
			this.autoRefreshCheckBox.CheckedChanged += new System.EventHandler( this.autoRefreshCheckBox_CheckedChanged );
			// 
			// noDataTimoutChbx
			// 
			resources.ApplyResources( this.noDataTimoutChbx, "noDataTimoutChbx" );
			this.noDataTimoutChbx.Name = "noDataTimoutChbx";
			this.noDataTimoutChbx.CheckedChanged += new System.EventHandler( this.noDataTimoutChbx_CheckedChanged );
			this.noDataTimoutChbx.BindingContextChanged += new System.EventHandler( this.noDataTimoutChbx_BindingContextChanged );
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources( this.tableLayoutPanel1, "tableLayoutPanel1" );
			this.tableLayoutPanel1.Controls.Add( this.label8, 0, 0 );
			this.tableLayoutPanel1.Controls.Add( this.noDataTimeOutMTB, 1, 0 );
			this.tableLayoutPanel1.Controls.Add( this.stopNoDataTimeoutMTB, 1, 1 );
			this.tableLayoutPanel1.Controls.Add( this.label7, 2, 0 );
			this.tableLayoutPanel1.Controls.Add( this.label10, 0, 1 );
			this.tableLayoutPanel1.Controls.Add( this.label11, 2, 1 );
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// label8
			// 
			resources.ApplyResources( this.label8, "label8" );
			this.label8.Name = "label8";
			// 
			// noDataTimeOutMTB
			// 
			resources.ApplyResources( this.noDataTimeOutMTB, "noDataTimeOutMTB" );
			this.noDataTimeOutMTB.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.noDataTimeOutMTB.Name = "noDataTimeOutMTB";
			this.noDataTimeOutMTB.TextChanged += new System.EventHandler( this.maskedTextBox_TextChanged );
			this.noDataTimeOutMTB.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.maskedTextBox_KeyPress );
			// 
			// label7
			// 
			resources.ApplyResources( this.label7, "label7" );
			this.label7.Name = "label7";
			// 
			// label10
			// 
			resources.ApplyResources( this.label10, "label10" );
			this.label10.Name = "label10";
			// 
			// label11
			// 
			resources.ApplyResources( this.label11, "label11" );
			this.label11.Name = "label11";
			// 
			// groupControlNoDataTimeout
			// 
			resources.ApplyResources( this.groupControlNoDataTimeout, "groupControlNoDataTimeout" );
			this.groupControlNoDataTimeout.Controls.Add( this.tableLayoutPanel4 );
			this.groupControlNoDataTimeout.Name = "groupControlNoDataTimeout";
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources( this.tableLayoutPanel4, "tableLayoutPanel4" );
			this.tableLayoutPanel4.Controls.Add( this.tableLayoutPanel1, 0, 1 );
			this.tableLayoutPanel4.Controls.Add( this.noDataTimoutChbx, 0, 0 );
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// groupControlWarningTypes
			// 
			resources.ApplyResources( this.groupControlWarningTypes, "groupControlWarningTypes" );
			this.groupControlWarningTypes.Controls.Add( this.tableLayoutPanel2 );
			this.groupControlWarningTypes.Name = "groupControlWarningTypes";
			// 
			// groupControlGeneral
			// 
			resources.ApplyResources( this.groupControlGeneral, "groupControlGeneral" );
			this.groupControlGeneral.Controls.Add( this.tableLayoutPanel5 );
			this.groupControlGeneral.Name = "groupControlGeneral";
			// 
			// tableLayoutPanel5
			// 
			resources.ApplyResources( this.tableLayoutPanel5, "tableLayoutPanel5" );
			this.tableLayoutPanel5.Controls.Add( this.enabledCheckBox, 0, 0 );
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			// 
			// groupControlAutoRefresh
			// 
			resources.ApplyResources( this.groupControlAutoRefresh, "groupControlAutoRefresh" );
			this.groupControlAutoRefresh.Controls.Add( this.tableLayoutPanel6 );
			this.groupControlAutoRefresh.Name = "groupControlAutoRefresh";
			// 
			// tableLayoutPanel6
			// 
			resources.ApplyResources( this.tableLayoutPanel6, "tableLayoutPanel6" );
			this.tableLayoutPanel6.Controls.Add( this.autoRefreshCheckBox, 0, 0 );
			this.tableLayoutPanel6.Controls.Add( this.tableLayoutPanel8, 0, 1 );
			this.tableLayoutPanel6.Controls.Add( this.tableLayoutPanel7, 0, 2 );
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			// 
			// tableLayoutPanel8
			// 
			resources.ApplyResources( this.tableLayoutPanel8, "tableLayoutPanel8" );
			this.tableLayoutPanel8.Controls.Add( this.refreshRateNumericUpDown, 1, 0 );
			this.tableLayoutPanel8.Controls.Add( this.refreshRateLabel, 0, 0 );
			this.tableLayoutPanel8.Controls.Add( this.label1, 2, 0 );
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			// 
			// tableLayoutPanel7
			// 
			resources.ApplyResources( this.tableLayoutPanel7, "tableLayoutPanel7" );
			this.tableLayoutPanel7.Controls.Add( this.label2, 0, 0 );
			this.tableLayoutPanel7.Controls.Add( this.onNewComboBox, 1, 0 );
			this.tableLayoutPanel7.Controls.Add( this.label9, 0, 2 );
			this.tableLayoutPanel7.Controls.Add( this.tableLayoutPanel9, 1, 1 );
			this.tableLayoutPanel7.Controls.Add( this.allwaysComboBox, 1, 2 );
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			// 
			// tableLayoutPanel9
			// 
			resources.ApplyResources( this.tableLayoutPanel9, "tableLayoutPanel9" );
			this.tableLayoutPanel9.Controls.Add( this.selectSoundFileButton, 1, 0 );
			this.tableLayoutPanel9.Controls.Add( this.soundFileTextBox, 0, 0 );
			this.tableLayoutPanel9.Name = "tableLayoutPanel9";
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// WarningConfigurationUserControl
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.groupControlAutoRefresh );
			this.Controls.Add( this.groupControlGeneral );
			this.Controls.Add( this.groupControlWarningTypes );
			this.Controls.Add( this.groupControlNoDataTimeout );
			this.LookAndFeel.SkinName = "Blue";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.MinimumSize = new System.Drawing.Size( 500, 500 );
			this.Name = "WarningConfigurationUserControl";
			this.Load += new System.EventHandler( this.WarningConfigurationUserControl_Load );
			( ( System.ComponentModel.ISupportInitialize )( this.refreshRateNumericUpDown ) ).EndInit( );
			this.tableLayoutPanel2.ResumeLayout( false );
			this.tableLayoutPanel3.ResumeLayout( false );
			this.tableLayoutPanel3.PerformLayout( );
			this.tableLayoutPanel1.ResumeLayout( false );
			this.tableLayoutPanel1.PerformLayout( );
			( ( System.ComponentModel.ISupportInitialize )( this.groupControlNoDataTimeout ) ).EndInit( );
			this.groupControlNoDataTimeout.ResumeLayout( false );
			this.tableLayoutPanel4.ResumeLayout( false );
			this.tableLayoutPanel4.PerformLayout( );
			( ( System.ComponentModel.ISupportInitialize )( this.groupControlWarningTypes ) ).EndInit( );
			this.groupControlWarningTypes.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize )( this.groupControlGeneral ) ).EndInit( );
			this.groupControlGeneral.ResumeLayout( false );
			this.tableLayoutPanel5.ResumeLayout( false );
			this.tableLayoutPanel5.PerformLayout( );
			( ( System.ComponentModel.ISupportInitialize )( this.groupControlAutoRefresh ) ).EndInit( );
			this.groupControlAutoRefresh.ResumeLayout( false );
			this.tableLayoutPanel6.ResumeLayout( false );
			this.tableLayoutPanel6.PerformLayout( );
			this.tableLayoutPanel8.ResumeLayout( false );
			this.tableLayoutPanel8.PerformLayout( );
			this.tableLayoutPanel7.ResumeLayout( false );
			this.tableLayoutPanel7.PerformLayout( );
			this.tableLayoutPanel9.ResumeLayout( false );
			this.tableLayoutPanel9.PerformLayout( );
			( ( System.ComponentModel.ISupportInitialize )( this.errorProvider1 ) ).EndInit( );
			this.ResumeLayout( false );
		}

		#endregion

		private System.Windows.Forms.CheckBox enabledCheckBox;
		private System.Windows.Forms.Label refreshRateLabel;
		private System.Windows.Forms.NumericUpDown refreshRateNumericUpDown;
		private System.Windows.Forms.TreeView subscriptionsTreeView;
		private System.Windows.Forms.ComboBox onNewComboBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox allwaysComboBox;
		private ErrorProviderFix errorProvider1;
		private System.Windows.Forms.TextBox soundFileTextBox;
		private DevExpress.XtraEditors.SimpleButton selectSoundFileButton;
		private System.Windows.Forms.CheckBox autoRefreshCheckBox;
		private System.Windows.Forms.ComboBox warningForeColorComboBox;
		private System.Windows.Forms.Label warningTypeColorLabel;
		private System.Windows.Forms.CheckBox noDataTimoutChbx;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.MaskedTextBox stopNoDataTimeoutMTB;
		private System.Windows.Forms.MaskedTextBox noDataTimeOutMTB;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private DevExpress.XtraEditors.GroupControl groupControlNoDataTimeout;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private DevExpress.XtraEditors.GroupControl groupControlAutoRefresh;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
		private DevExpress.XtraEditors.GroupControl groupControlGeneral;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private DevExpress.XtraEditors.GroupControl groupControlWarningTypes;
	}
}
