namespace tavl.FM4Configuration.FM10
{
	partial class GprsPanel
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( GprsPanel ) );
			this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.backupEnableLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.backupProtocolLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.backupPortSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.backupDomainTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.serverPortSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.serverIpTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.apnPasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.apnUserNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.apnTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.protocolLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.gprsActivationContextLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.gprsActivationContextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.apnLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.apnUserNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.apnPasswordLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.mainServerLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.serverPortLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.serverIpLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.protocolLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.backupServerLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.backupDomainLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.backupPortLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.backupProtocolLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.backupEnableLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.panel.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize) ( this.mainLayoutControl ) ).BeginInit();
			this.mainLayoutControl.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize) ( this.backupEnableLookUpEdit.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.backupProtocolLookUpEdit.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.backupPortSpinEdit.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.backupDomainTextEdit.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.serverPortSpinEdit.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.serverIpTextEdit.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.apnPasswordTextEdit.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.apnUserNameTextEdit.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.apnTextEdit.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.protocolLookUpEdit.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.gprsActivationContextLookUpEdit.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.mainLayoutControlGroup ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.layoutControlGroup1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.gprsActivationContextLayoutControlItem ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.apnLayoutControlItem ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.apnUserNameLayoutControlItem ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.apnPasswordLayoutControlItem ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.emptySpaceItem2 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.mainServerLayoutControlGroup ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.serverPortLayoutControlItem ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.serverIpLayoutControlItem ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.protocolLayoutControlItem ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.backupServerLayoutControlGroup ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.backupDomainLayoutControlItem ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.backupPortLayoutControlItem ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.backupProtocolLayoutControlItem ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.backupEnableLayoutControlItem ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.layoutControlItem1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.layoutControlItem3 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize) ( this.layoutControlItem4 ) ).BeginInit();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add( this.mainLayoutControl );
			resources.ApplyResources( this.panel, "panel" );
			// 
			// topLabel
			// 
			this.topLabel.Appearance.Font = ( (System.Drawing.Font) ( resources.GetObject( "topLabel.Appearance.Font" ) ) );
			resources.ApplyResources( this.topLabel, "topLabel" );
			// 
			// mainLayoutControl
			// 
			this.mainLayoutControl.Controls.Add( this.backupEnableLookUpEdit );
			this.mainLayoutControl.Controls.Add( this.backupProtocolLookUpEdit );
			this.mainLayoutControl.Controls.Add( this.backupPortSpinEdit );
			this.mainLayoutControl.Controls.Add( this.backupDomainTextEdit );
			this.mainLayoutControl.Controls.Add( this.serverPortSpinEdit );
			this.mainLayoutControl.Controls.Add( this.serverIpTextEdit );
			this.mainLayoutControl.Controls.Add( this.apnPasswordTextEdit );
			this.mainLayoutControl.Controls.Add( this.apnUserNameTextEdit );
			this.mainLayoutControl.Controls.Add( this.apnTextEdit );
			this.mainLayoutControl.Controls.Add( this.protocolLookUpEdit );
			this.mainLayoutControl.Controls.Add( this.gprsActivationContextLookUpEdit );
			resources.ApplyResources( this.mainLayoutControl, "mainLayoutControl" );
			this.mainLayoutControl.Name = "mainLayoutControl";
			this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle( 882, 294, 250, 350 );
			this.mainLayoutControl.Root = this.mainLayoutControlGroup;
			// 
			// backupEnableLookUpEdit
			// 
			resources.ApplyResources( this.backupEnableLookUpEdit, "backupEnableLookUpEdit" );
			this.backupEnableLookUpEdit.Name = "backupEnableLookUpEdit";
			this.backupEnableLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.backupEnableLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.backupEnableLookUpEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines) ( resources.GetObject( "backupEnableLookUpEdit.Properties.Buttons" ) ) ) ) } );
			this.backupEnableLookUpEdit.StyleController = this.mainLayoutControl;
			this.backupEnableLookUpEdit.EditValueChanged += new System.EventHandler( this.backupEnableLookUpEdit_EditValueChanged );
			// 
			// backupProtocolLookUpEdit
			// 
			resources.ApplyResources( this.backupProtocolLookUpEdit, "backupProtocolLookUpEdit" );
			this.backupProtocolLookUpEdit.Name = "backupProtocolLookUpEdit";
			this.backupProtocolLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.backupProtocolLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.backupProtocolLookUpEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines) ( resources.GetObject( "backupProtocolLookUpEdit.Properties.Buttons" ) ) ) ) } );
			this.backupProtocolLookUpEdit.StyleController = this.mainLayoutControl;
			// 
			// backupPortSpinEdit
			// 
			resources.ApplyResources( this.backupPortSpinEdit, "backupPortSpinEdit" );
			this.backupPortSpinEdit.Name = "backupPortSpinEdit";
			this.backupPortSpinEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines) ( resources.GetObject( "backupPortSpinEdit.Properties.Buttons" ) ) ) ) } );
			this.backupPortSpinEdit.Properties.Mask.EditMask = resources.GetString( "backupPortSpinEdit.Properties.Mask.EditMask" );
			this.backupPortSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ( (bool) ( resources.GetObject( "backupPortSpinEdit.Properties.Mask.UseMaskAsDisplayFormat" ) ) );
			this.backupPortSpinEdit.Properties.MaxValue = new decimal( new int[] {
				65535,
				0,
				0,
				0 } );
			this.backupPortSpinEdit.StyleController = this.mainLayoutControl;
			this.backupPortSpinEdit.EditValueChanged += new System.EventHandler( this.backupPortSpinEdit_EditValueChanged );
			// 
			// backupDomainTextEdit
			// 
			resources.ApplyResources( this.backupDomainTextEdit, "backupDomainTextEdit" );
			this.backupDomainTextEdit.Name = "backupDomainTextEdit";
			this.backupDomainTextEdit.StyleController = this.mainLayoutControl;
			// 
			// serverPortSpinEdit
			// 
			resources.ApplyResources( this.serverPortSpinEdit, "serverPortSpinEdit" );
			this.serverPortSpinEdit.Name = "serverPortSpinEdit";
			this.serverPortSpinEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines) ( resources.GetObject( "serverPortSpinEdit.Properties.Buttons" ) ) ) ) } );
			this.serverPortSpinEdit.Properties.Mask.EditMask = resources.GetString( "serverPortSpinEdit.Properties.Mask.EditMask" );
			this.serverPortSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ( (bool) ( resources.GetObject( "serverPortSpinEdit.Properties.Mask.UseMaskAsDisplayFormat" ) ) );
			this.serverPortSpinEdit.Properties.MaxValue = new decimal( new int[] {
				65535,
				0,
				0,
				0 } );
			this.serverPortSpinEdit.StyleController = this.mainLayoutControl;
			// 
			// serverIpTextEdit
			// 
			resources.ApplyResources( this.serverIpTextEdit, "serverIpTextEdit" );
			this.serverIpTextEdit.Name = "serverIpTextEdit";
			this.serverIpTextEdit.StyleController = this.mainLayoutControl;
			// 
			// apnPasswordTextEdit
			// 
			resources.ApplyResources( this.apnPasswordTextEdit, "apnPasswordTextEdit" );
			this.apnPasswordTextEdit.Name = "apnPasswordTextEdit";
			this.apnPasswordTextEdit.Properties.MaxLength = 30;
			this.apnPasswordTextEdit.StyleController = this.mainLayoutControl;
			// 
			// apnUserNameTextEdit
			// 
			resources.ApplyResources( this.apnUserNameTextEdit, "apnUserNameTextEdit" );
			this.apnUserNameTextEdit.Name = "apnUserNameTextEdit";
			this.apnUserNameTextEdit.Properties.MaxLength = 30;
			this.apnUserNameTextEdit.StyleController = this.mainLayoutControl;
			// 
			// apnTextEdit
			// 
			resources.ApplyResources( this.apnTextEdit, "apnTextEdit" );
			this.apnTextEdit.Name = "apnTextEdit";
			this.apnTextEdit.Properties.MaxLength = 32;
			this.apnTextEdit.StyleController = this.mainLayoutControl;
			// 
			// protocolLookUpEdit
			// 
			resources.ApplyResources( this.protocolLookUpEdit, "protocolLookUpEdit" );
			this.protocolLookUpEdit.Name = "protocolLookUpEdit";
			this.protocolLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.protocolLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.protocolLookUpEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines) ( resources.GetObject( "protocolLookUpEdit.Properties.Buttons" ) ) ) ) } );
			this.protocolLookUpEdit.StyleController = this.mainLayoutControl;
			// 
			// gprsActivationContextLookUpEdit
			// 
			resources.ApplyResources( this.gprsActivationContextLookUpEdit, "gprsActivationContextLookUpEdit" );
			this.gprsActivationContextLookUpEdit.Name = "gprsActivationContextLookUpEdit";
			this.gprsActivationContextLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.gprsActivationContextLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gprsActivationContextLookUpEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines) ( resources.GetObject( "gprsActivationContextLookUpEdit.Properties.Buttons" ) ) ) ) } );
			this.gprsActivationContextLookUpEdit.StyleController = this.mainLayoutControl;
			this.gprsActivationContextLookUpEdit.EditValueChanged += new System.EventHandler( this.OnGprsActivationContextLookUpEditValueChanged );
			// 
			// mainLayoutControlGroup
			// 
			resources.ApplyResources( this.mainLayoutControlGroup, "mainLayoutControlGroup" );
			this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.mainLayoutControlGroup.GroupBordersVisible = false;
			this.mainLayoutControlGroup.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.layoutControlGroup1,
				this.emptySpaceItem2,
				this.mainServerLayoutControlGroup,
				this.backupServerLayoutControlGroup } );
			this.mainLayoutControlGroup.Location = new System.Drawing.Point( 0, 0 );
			this.mainLayoutControlGroup.Name = "Root";
			this.mainLayoutControlGroup.Size = new System.Drawing.Size( 567, 458 );
			this.mainLayoutControlGroup.TextVisible = false;
			// 
			// layoutControlGroup1
			// 
			resources.ApplyResources( this.layoutControlGroup1, "layoutControlGroup1" );
			this.layoutControlGroup1.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.gprsActivationContextLayoutControlItem,
				this.apnLayoutControlItem,
				this.apnUserNameLayoutControlItem,
				this.apnPasswordLayoutControlItem } );
			this.layoutControlGroup1.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size( 547, 120 );
			this.layoutControlGroup1.TextVisible = false;
			// 
			// gprsActivationContextLayoutControlItem
			// 
			this.gprsActivationContextLayoutControlItem.Control = this.gprsActivationContextLookUpEdit;
			resources.ApplyResources( this.gprsActivationContextLayoutControlItem, "gprsActivationContextLayoutControlItem" );
			this.gprsActivationContextLayoutControlItem.Location = new System.Drawing.Point( 0, 0 );
			this.gprsActivationContextLayoutControlItem.Name = "gprsActivationContextLayoutControlItem";
			this.gprsActivationContextLayoutControlItem.Size = new System.Drawing.Size( 523, 24 );
			this.gprsActivationContextLayoutControlItem.TextSize = new System.Drawing.Size( 119, 13 );
			// 
			// apnLayoutControlItem
			// 
			this.apnLayoutControlItem.Control = this.apnTextEdit;
			resources.ApplyResources( this.apnLayoutControlItem, "apnLayoutControlItem" );
			this.apnLayoutControlItem.Location = new System.Drawing.Point( 0, 24 );
			this.apnLayoutControlItem.Name = "apnLayoutControlItem";
			this.apnLayoutControlItem.Size = new System.Drawing.Size( 523, 24 );
			this.apnLayoutControlItem.TextSize = new System.Drawing.Size( 119, 13 );
			// 
			// apnUserNameLayoutControlItem
			// 
			this.apnUserNameLayoutControlItem.Control = this.apnUserNameTextEdit;
			resources.ApplyResources( this.apnUserNameLayoutControlItem, "apnUserNameLayoutControlItem" );
			this.apnUserNameLayoutControlItem.Location = new System.Drawing.Point( 0, 48 );
			this.apnUserNameLayoutControlItem.Name = "apnUserNameLayoutControlItem";
			this.apnUserNameLayoutControlItem.Size = new System.Drawing.Size( 523, 24 );
			this.apnUserNameLayoutControlItem.TextSize = new System.Drawing.Size( 119, 13 );
			// 
			// apnPasswordLayoutControlItem
			// 
			this.apnPasswordLayoutControlItem.Control = this.apnPasswordTextEdit;
			resources.ApplyResources( this.apnPasswordLayoutControlItem, "apnPasswordLayoutControlItem" );
			this.apnPasswordLayoutControlItem.Location = new System.Drawing.Point( 0, 72 );
			this.apnPasswordLayoutControlItem.Name = "apnPasswordLayoutControlItem";
			this.apnPasswordLayoutControlItem.Size = new System.Drawing.Size( 523, 24 );
			this.apnPasswordLayoutControlItem.TextSize = new System.Drawing.Size( 119, 13 );
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			resources.ApplyResources( this.emptySpaceItem2, "emptySpaceItem2" );
			this.emptySpaceItem2.Location = new System.Drawing.Point( 0, 355 );
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size( 547, 83 );
			this.emptySpaceItem2.TextSize = new System.Drawing.Size( 0, 0 );
			// 
			// mainServerLayoutControlGroup
			// 
			resources.ApplyResources( this.mainServerLayoutControlGroup, "mainServerLayoutControlGroup" );
			this.mainServerLayoutControlGroup.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.serverPortLayoutControlItem,
				this.serverIpLayoutControlItem,
				this.protocolLayoutControlItem } );
			this.mainServerLayoutControlGroup.Location = new System.Drawing.Point( 0, 120 );
			this.mainServerLayoutControlGroup.Name = "mainServerLayoutControlGroup";
			this.mainServerLayoutControlGroup.Size = new System.Drawing.Size( 547, 96 );
			this.mainServerLayoutControlGroup.TextVisible = false;
			// 
			// serverPortLayoutControlItem
			// 
			this.serverPortLayoutControlItem.Control = this.serverPortSpinEdit;
			resources.ApplyResources( this.serverPortLayoutControlItem, "serverPortLayoutControlItem" );
			this.serverPortLayoutControlItem.Location = new System.Drawing.Point( 0, 24 );
			this.serverPortLayoutControlItem.Name = "serverPortLayoutControlItem";
			this.serverPortLayoutControlItem.Size = new System.Drawing.Size( 523, 24 );
			this.serverPortLayoutControlItem.TextSize = new System.Drawing.Size( 119, 13 );
			// 
			// serverIpLayoutControlItem
			// 
			this.serverIpLayoutControlItem.Control = this.serverIpTextEdit;
			resources.ApplyResources( this.serverIpLayoutControlItem, "serverIpLayoutControlItem" );
			this.serverIpLayoutControlItem.Location = new System.Drawing.Point( 0, 0 );
			this.serverIpLayoutControlItem.Name = "serverIpLayoutControlItem";
			this.serverIpLayoutControlItem.Size = new System.Drawing.Size( 523, 24 );
			this.serverIpLayoutControlItem.TextSize = new System.Drawing.Size( 119, 13 );
			// 
			// protocolLayoutControlItem
			// 
			this.protocolLayoutControlItem.Control = this.protocolLookUpEdit;
			resources.ApplyResources( this.protocolLayoutControlItem, "protocolLayoutControlItem" );
			this.protocolLayoutControlItem.Location = new System.Drawing.Point( 0, 48 );
			this.protocolLayoutControlItem.Name = "protocolLayoutControlItem";
			this.protocolLayoutControlItem.Size = new System.Drawing.Size( 523, 24 );
			this.protocolLayoutControlItem.TextSize = new System.Drawing.Size( 119, 13 );
			// 
			// backupServerLayoutControlGroup
			// 
			resources.ApplyResources( this.backupServerLayoutControlGroup, "backupServerLayoutControlGroup" );
			this.backupServerLayoutControlGroup.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.backupDomainLayoutControlItem,
				this.backupPortLayoutControlItem,
				this.backupProtocolLayoutControlItem,
				this.backupEnableLayoutControlItem } );
			this.backupServerLayoutControlGroup.Location = new System.Drawing.Point( 0, 216 );
			this.backupServerLayoutControlGroup.Name = "backupServerLayoutControlGroup";
			this.backupServerLayoutControlGroup.Size = new System.Drawing.Size( 547, 139 );
			// 
			// backupDomainLayoutControlItem
			// 
			this.backupDomainLayoutControlItem.Control = this.backupDomainTextEdit;
			resources.ApplyResources( this.backupDomainLayoutControlItem, "backupDomainLayoutControlItem" );
			this.backupDomainLayoutControlItem.Location = new System.Drawing.Point( 0, 24 );
			this.backupDomainLayoutControlItem.Name = "backupDomainLayoutControlItem";
			this.backupDomainLayoutControlItem.Size = new System.Drawing.Size( 523, 24 );
			this.backupDomainLayoutControlItem.TextSize = new System.Drawing.Size( 119, 13 );
			// 
			// backupPortLayoutControlItem
			// 
			this.backupPortLayoutControlItem.Control = this.backupPortSpinEdit;
			resources.ApplyResources( this.backupPortLayoutControlItem, "backupPortLayoutControlItem" );
			this.backupPortLayoutControlItem.Location = new System.Drawing.Point( 0, 48 );
			this.backupPortLayoutControlItem.Name = "backupPortLayoutControlItem";
			this.backupPortLayoutControlItem.Size = new System.Drawing.Size( 523, 24 );
			this.backupPortLayoutControlItem.TextSize = new System.Drawing.Size( 119, 13 );
			// 
			// backupProtocolLayoutControlItem
			// 
			this.backupProtocolLayoutControlItem.Control = this.backupProtocolLookUpEdit;
			resources.ApplyResources( this.backupProtocolLayoutControlItem, "backupProtocolLayoutControlItem" );
			this.backupProtocolLayoutControlItem.Location = new System.Drawing.Point( 0, 72 );
			this.backupProtocolLayoutControlItem.Name = "backupProtocolLayoutControlItem";
			this.backupProtocolLayoutControlItem.Size = new System.Drawing.Size( 523, 24 );
			this.backupProtocolLayoutControlItem.TextSize = new System.Drawing.Size( 119, 13 );
			// 
			// backupEnableLayoutControlItem
			// 
			this.backupEnableLayoutControlItem.Control = this.backupEnableLookUpEdit;
			resources.ApplyResources( this.backupEnableLayoutControlItem, "backupEnableLayoutControlItem" );
			this.backupEnableLayoutControlItem.Location = new System.Drawing.Point( 0, 0 );
			this.backupEnableLayoutControlItem.Name = "backupEnableLayoutControlItem";
			this.backupEnableLayoutControlItem.Size = new System.Drawing.Size( 523, 24 );
			this.backupEnableLayoutControlItem.TextSize = new System.Drawing.Size( 119, 13 );
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.serverIpTextEdit;
			resources.ApplyResources( this.layoutControlItem1, "layoutControlItem1" );
			this.layoutControlItem1.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlItem1.Name = "serverIpLayoutControlItem";
			this.layoutControlItem1.Size = new System.Drawing.Size( 523, 24 );
			this.layoutControlItem1.TextSize = new System.Drawing.Size( 123, 13 );
			this.layoutControlItem1.TextToControlDistance = 5;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.serverPortSpinEdit;
			resources.ApplyResources( this.layoutControlItem3, "layoutControlItem3" );
			this.layoutControlItem3.Location = new System.Drawing.Point( 0, 24 );
			this.layoutControlItem3.Name = "serverPortLayoutControlItem";
			this.layoutControlItem3.Size = new System.Drawing.Size( 523, 24 );
			this.layoutControlItem3.TextSize = new System.Drawing.Size( 123, 13 );
			this.layoutControlItem3.TextToControlDistance = 5;
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.serverPortSpinEdit;
			resources.ApplyResources( this.layoutControlItem4, "layoutControlItem4" );
			this.layoutControlItem4.Location = new System.Drawing.Point( 0, 24 );
			this.layoutControlItem4.Name = "serverPortLayoutControlItem";
			this.layoutControlItem4.Size = new System.Drawing.Size( 523, 24 );
			this.layoutControlItem4.TextSize = new System.Drawing.Size( 123, 13 );
			this.layoutControlItem4.TextToControlDistance = 5;
			// 
			// GprsPanel
			// 
			resources.ApplyResources( this, "$this" );
			this.Name = "GprsPanel";
			this.panel.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize) ( this.mainLayoutControl ) ).EndInit();
			this.mainLayoutControl.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize) ( this.backupEnableLookUpEdit.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.backupProtocolLookUpEdit.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.backupPortSpinEdit.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.backupDomainTextEdit.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.serverPortSpinEdit.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.serverIpTextEdit.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.apnPasswordTextEdit.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.apnUserNameTextEdit.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.apnTextEdit.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.protocolLookUpEdit.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.gprsActivationContextLookUpEdit.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.mainLayoutControlGroup ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.layoutControlGroup1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.gprsActivationContextLayoutControlItem ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.apnLayoutControlItem ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.apnUserNameLayoutControlItem ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.apnPasswordLayoutControlItem ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.emptySpaceItem2 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.mainServerLayoutControlGroup ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.serverPortLayoutControlItem ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.serverIpLayoutControlItem ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.protocolLayoutControlItem ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.backupServerLayoutControlGroup ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.backupDomainLayoutControlItem ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.backupPortLayoutControlItem ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.backupProtocolLayoutControlItem ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.backupEnableLayoutControlItem ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.layoutControlItem1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.layoutControlItem3 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize) ( this.layoutControlItem4 ) ).EndInit();
			this.ResumeLayout( false );
		}

		private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
		private DevExpress.XtraEditors.SpinEdit serverPortSpinEdit;
		private DevExpress.XtraEditors.TextEdit serverIpTextEdit;
		private DevExpress.XtraEditors.TextEdit apnPasswordTextEdit;
		private DevExpress.XtraEditors.TextEdit apnUserNameTextEdit;
		private DevExpress.XtraEditors.TextEdit apnTextEdit;
		private DevExpress.XtraEditors.LookUpEdit protocolLookUpEdit;
		private DevExpress.XtraEditors.LookUpEdit gprsActivationContextLookUpEdit;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem gprsActivationContextLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem protocolLayoutControlItem;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.LayoutControlGroup mainServerLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem serverPortLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem serverIpLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem apnPasswordLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem apnUserNameLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem apnLayoutControlItem;
		private DevExpress.XtraEditors.LookUpEdit backupProtocolLookUpEdit;
		private DevExpress.XtraEditors.SpinEdit backupPortSpinEdit;
		private DevExpress.XtraEditors.TextEdit backupDomainTextEdit;
		private DevExpress.XtraLayout.LayoutControlGroup backupServerLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem backupDomainLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem backupPortLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem backupProtocolLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraEditors.LookUpEdit backupEnableLookUpEdit;
		private DevExpress.XtraLayout.LayoutControlItem backupEnableLayoutControlItem;
	}
}
