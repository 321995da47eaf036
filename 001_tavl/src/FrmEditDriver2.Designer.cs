namespace tavl
{
	partial class FrmEditDriver2
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule nameValidationRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditDriver2));
			this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.notesMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.rfidExpirationDateEdit = new DevExpress.XtraEditors.DateEdit();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.saveChangesButton = new DevExpress.XtraEditors.SimpleButton();
			this.iButtonExpirationDateEdit = new DevExpress.XtraEditors.DateEdit();
			this.tachoDriverIdExpirationDateEdit = new DevExpress.XtraEditors.DateEdit();
			this.rfidExpiresCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.iButtonExpiresCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.tachoDriverIdExpiresCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.rfidIdTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.iButtonIdTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.tachoDriverIdTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.gsmNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.nameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.gsmNumberLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.tachoDriverIdLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.iButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.rfidLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.iButtonExpiresLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.rfidExpiresLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.tachoDriverIdExpiresDateTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.iButtonExpiresDateTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.rfidExpiresDateTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.tachoDriverIdExpiresLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.saveChangesButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.cancelButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.notesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.mainValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
			this.mainLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.notesMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rfidExpirationDateEdit.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rfidExpirationDateEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonExpirationDateEdit.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonExpirationDateEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdExpirationDateEdit.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdExpirationDateEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rfidExpiresCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonExpiresCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdExpiresCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rfidIdTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonIdTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gsmNumberTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nameLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gsmNumberLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rfidLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonExpiresLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rfidExpiresLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdExpiresDateTimeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonExpiresDateTimeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rfidExpiresDateTimeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdExpiresLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.saveChangesButtonLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.notesLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainValidationProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// mainLayoutControl
			// 
			this.mainLayoutControl.Controls.Add(this.notesMemoEdit);
			this.mainLayoutControl.Controls.Add(this.rfidExpirationDateEdit);
			this.mainLayoutControl.Controls.Add(this.cancelButton);
			this.mainLayoutControl.Controls.Add(this.saveChangesButton);
			this.mainLayoutControl.Controls.Add(this.iButtonExpirationDateEdit);
			this.mainLayoutControl.Controls.Add(this.tachoDriverIdExpirationDateEdit);
			this.mainLayoutControl.Controls.Add(this.rfidExpiresCheckEdit);
			this.mainLayoutControl.Controls.Add(this.iButtonExpiresCheckEdit);
			this.mainLayoutControl.Controls.Add(this.tachoDriverIdExpiresCheckEdit);
			this.mainLayoutControl.Controls.Add(this.rfidIdTextEdit);
			this.mainLayoutControl.Controls.Add(this.iButtonIdTextEdit);
			this.mainLayoutControl.Controls.Add(this.tachoDriverIdTextEdit);
			this.mainLayoutControl.Controls.Add(this.gsmNumberTextEdit);
			this.mainLayoutControl.Controls.Add(this.nameTextEdit);
			this.mainLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainLayoutControl.Location = new System.Drawing.Point(0, 0);
			this.mainLayoutControl.Name = "mainLayoutControl";
			this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1032, 276, 250, 350);
			this.mainLayoutControl.Root = this.mainLayoutControlGroup;
			this.mainLayoutControl.Size = new System.Drawing.Size(344, 362);
			this.mainLayoutControl.TabIndex = 0;
			this.mainLayoutControl.Text = "layoutControl1";
			// 
			// notesMemoEdit
			// 
			this.notesMemoEdit.Location = new System.Drawing.Point(79, 60);
			this.notesMemoEdit.Name = "notesMemoEdit";
			this.notesMemoEdit.Size = new System.Drawing.Size(253, 61);
			this.notesMemoEdit.StyleController = this.mainLayoutControl;
			this.notesMemoEdit.TabIndex = 6;
			// 
			// rfidExpirationDateEdit
			// 
			this.rfidExpirationDateEdit.EditValue = "2015-06-19 23:59:59";
			this.rfidExpirationDateEdit.Enabled = false;
			this.rfidExpirationDateEdit.Location = new System.Drawing.Point(174, 268);
			this.rfidExpirationDateEdit.Name = "rfidExpirationDateEdit";
			this.rfidExpirationDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rfidExpirationDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rfidExpirationDateEdit.Size = new System.Drawing.Size(158, 20);
			this.rfidExpirationDateEdit.StyleController = this.mainLayoutControl;
			this.rfidExpirationDateEdit.TabIndex = 15;
			// 
			// cancelButton
			// 
			this.cancelButton.CausesValidation = false;
			this.cancelButton.Location = new System.Drawing.Point(225, 323);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(102, 22);
			this.cancelButton.StyleController = this.mainLayoutControl;
			this.cancelButton.TabIndex = 17;
			this.cancelButton.Text = "&Cancel";
			this.cancelButton.Click += new System.EventHandler(this.OnCancelButtonClick);
			// 
			// saveChangesButton
			// 
			this.saveChangesButton.Location = new System.Drawing.Point(109, 323);
			this.saveChangesButton.Name = "saveChangesButton";
			this.saveChangesButton.Size = new System.Drawing.Size(102, 22);
			this.saveChangesButton.StyleController = this.mainLayoutControl;
			this.saveChangesButton.TabIndex = 16;
			this.saveChangesButton.Text = "&Save Changes";
			this.saveChangesButton.Click += new System.EventHandler(this.OnSaveChangesButtonClick);
			// 
			// iButtonExpirationDateEdit
			// 
			this.iButtonExpirationDateEdit.EditValue = "2015-06-19 23:59:59";
			this.iButtonExpirationDateEdit.Enabled = false;
			this.iButtonExpirationDateEdit.Location = new System.Drawing.Point(174, 220);
			this.iButtonExpirationDateEdit.Name = "iButtonExpirationDateEdit";
			this.iButtonExpirationDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.iButtonExpirationDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.iButtonExpirationDateEdit.Size = new System.Drawing.Size(158, 20);
			this.iButtonExpirationDateEdit.StyleController = this.mainLayoutControl;
			this.iButtonExpirationDateEdit.TabIndex = 12;
			// 
			// tachoDriverIdExpirationDateEdit
			// 
			this.tachoDriverIdExpirationDateEdit.EditValue = "2015-06-19 23:59:59";
			this.tachoDriverIdExpirationDateEdit.Enabled = false;
			this.tachoDriverIdExpirationDateEdit.Location = new System.Drawing.Point(174, 172);
			this.tachoDriverIdExpirationDateEdit.Name = "tachoDriverIdExpirationDateEdit";
			this.tachoDriverIdExpirationDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.tachoDriverIdExpirationDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.tachoDriverIdExpirationDateEdit.Size = new System.Drawing.Size(158, 20);
			this.tachoDriverIdExpirationDateEdit.StyleController = this.mainLayoutControl;
			this.tachoDriverIdExpirationDateEdit.TabIndex = 9;
			// 
			// rfidExpiresCheckEdit
			// 
			this.rfidExpiresCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rfidExpiresCheckEdit.Location = new System.Drawing.Point(12, 268);
			this.rfidExpiresCheckEdit.Name = "rfidExpiresCheckEdit";
			this.rfidExpiresCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.rfidExpiresCheckEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.rfidExpiresCheckEdit.Properties.Caption = "Expires:";
			this.rfidExpiresCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.rfidExpiresCheckEdit.Size = new System.Drawing.Size(158, 19);
			this.rfidExpiresCheckEdit.StyleController = this.mainLayoutControl;
			this.rfidExpiresCheckEdit.TabIndex = 14;
			this.rfidExpiresCheckEdit.CheckedChanged += new System.EventHandler(this.OnRfidExpiresCheckEditCheckedChanged);
			// 
			// iButtonExpiresCheckEdit
			// 
			this.iButtonExpiresCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.iButtonExpiresCheckEdit.Location = new System.Drawing.Point(12, 220);
			this.iButtonExpiresCheckEdit.Name = "iButtonExpiresCheckEdit";
			this.iButtonExpiresCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.iButtonExpiresCheckEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.iButtonExpiresCheckEdit.Properties.Caption = "Expires:";
			this.iButtonExpiresCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.iButtonExpiresCheckEdit.Size = new System.Drawing.Size(158, 19);
			this.iButtonExpiresCheckEdit.StyleController = this.mainLayoutControl;
			this.iButtonExpiresCheckEdit.TabIndex = 11;
			this.iButtonExpiresCheckEdit.CheckedChanged += new System.EventHandler(this.OnIButtonExpiresCheckEditCheckedChanged);
			// 
			// tachoDriverIdExpiresCheckEdit
			// 
			this.tachoDriverIdExpiresCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tachoDriverIdExpiresCheckEdit.Location = new System.Drawing.Point(12, 172);
			this.tachoDriverIdExpiresCheckEdit.Name = "tachoDriverIdExpiresCheckEdit";
			this.tachoDriverIdExpiresCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.tachoDriverIdExpiresCheckEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tachoDriverIdExpiresCheckEdit.Properties.Caption = "Expires:";
			this.tachoDriverIdExpiresCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tachoDriverIdExpiresCheckEdit.Size = new System.Drawing.Size(158, 19);
			this.tachoDriverIdExpiresCheckEdit.StyleController = this.mainLayoutControl;
			this.tachoDriverIdExpiresCheckEdit.TabIndex = 8;
			this.tachoDriverIdExpiresCheckEdit.CheckedChanged += new System.EventHandler(this.OnTachoDriverIdExpiresCheckEditCheckedChanged);
			// 
			// rfidIdTextEdit
			// 
			this.rfidIdTextEdit.Location = new System.Drawing.Point(79, 244);
			this.rfidIdTextEdit.Name = "rfidIdTextEdit";
			this.rfidIdTextEdit.Properties.Mask.EditMask = "[a-fA-F0-9]{16}";
			this.rfidIdTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.rfidIdTextEdit.Properties.MaxLength = 16;
			this.rfidIdTextEdit.Size = new System.Drawing.Size(253, 20);
			this.rfidIdTextEdit.StyleController = this.mainLayoutControl;
			this.rfidIdTextEdit.TabIndex = 13;
			this.rfidIdTextEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextEditValidating);
			// 
			// iButtonIdTextEdit
			// 
			this.iButtonIdTextEdit.Location = new System.Drawing.Point(79, 196);
			this.iButtonIdTextEdit.Name = "iButtonIdTextEdit";
			this.iButtonIdTextEdit.Properties.Mask.EditMask = "[a-fA-F0-9]{16}";
			this.iButtonIdTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.iButtonIdTextEdit.Properties.MaxLength = 16;
			this.iButtonIdTextEdit.Size = new System.Drawing.Size(253, 20);
			this.iButtonIdTextEdit.StyleController = this.mainLayoutControl;
			this.iButtonIdTextEdit.TabIndex = 10;
			this.iButtonIdTextEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextEditValidating);
			// 
			// tachoDriverIdTextEdit
			// 
			this.tachoDriverIdTextEdit.Location = new System.Drawing.Point(79, 148);
			this.tachoDriverIdTextEdit.Name = "tachoDriverIdTextEdit";
			this.tachoDriverIdTextEdit.Properties.MaxLength = 16;
			this.tachoDriverIdTextEdit.Size = new System.Drawing.Size(253, 20);
			this.tachoDriverIdTextEdit.StyleController = this.mainLayoutControl;
			this.tachoDriverIdTextEdit.TabIndex = 7;
			this.tachoDriverIdTextEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextEditValidating);
			// 
			// gsmNumberTextEdit
			// 
			this.gsmNumberTextEdit.Location = new System.Drawing.Point(79, 36);
			this.gsmNumberTextEdit.Name = "gsmNumberTextEdit";
			this.gsmNumberTextEdit.Size = new System.Drawing.Size(253, 20);
			this.gsmNumberTextEdit.StyleController = this.mainLayoutControl;
			this.gsmNumberTextEdit.TabIndex = 5;
			// 
			// nameTextEdit
			// 
			this.nameTextEdit.Location = new System.Drawing.Point(79, 12);
			this.nameTextEdit.Name = "nameTextEdit";
			this.nameTextEdit.Size = new System.Drawing.Size(253, 20);
			this.nameTextEdit.StyleController = this.mainLayoutControl;
			this.nameTextEdit.TabIndex = 4;
			nameValidationRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
			nameValidationRule.ErrorText = "This value is not valid";
			this.mainValidationProvider.SetValidationRule(this.nameTextEdit, nameValidationRule);
			// 
			// mainLayoutControlGroup
			// 
			this.mainLayoutControlGroup.CustomizationFormText = "Root";
			this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.mainLayoutControlGroup.GroupBordersVisible = false;
			this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.nameLayoutControlItem,
			this.gsmNumberLayoutControlItem,
			this.tachoDriverIdLayoutControlItem,
			this.iButtonLayoutControlItem,
			this.rfidLayoutControlItem,
			this.iButtonExpiresLayoutControlItem,
			this.rfidExpiresLayoutControlItem,
			this.tachoDriverIdExpiresDateTimeLayoutControlItem,
			this.iButtonExpiresDateTimeLayoutControlItem,
			this.rfidExpiresDateTimeLayoutControlItem,
			this.tachoDriverIdExpiresLayoutControlItem,
			this.emptySpaceItem1,
			this.emptySpaceItem2,
			this.saveChangesButtonLayoutControlItem,
			this.cancelButtonLayoutControlItem,
			this.notesLayoutControlItem,
			this.emptySpaceItem3});
			this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this.mainLayoutControlGroup.Name = "Root";
			this.mainLayoutControlGroup.Size = new System.Drawing.Size(344, 362);
			this.mainLayoutControlGroup.Text = "Root";
			this.mainLayoutControlGroup.TextVisible = false;
			// 
			// nameLayoutControlItem
			// 
			this.nameLayoutControlItem.Control = this.nameTextEdit;
			this.nameLayoutControlItem.CustomizationFormText = "Name:";
			this.nameLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.nameLayoutControlItem.Name = "nameLayoutControlItem";
			this.nameLayoutControlItem.Size = new System.Drawing.Size(324, 24);
			this.nameLayoutControlItem.Text = "Name:";
			this.nameLayoutControlItem.TextSize = new System.Drawing.Size(64, 13);
			// 
			// gsmNumberLayoutControlItem
			// 
			this.gsmNumberLayoutControlItem.Control = this.gsmNumberTextEdit;
			this.gsmNumberLayoutControlItem.CustomizationFormText = "Gsm Number:";
			this.gsmNumberLayoutControlItem.Location = new System.Drawing.Point(0, 24);
			this.gsmNumberLayoutControlItem.Name = "gsmNumberLayoutControlItem";
			this.gsmNumberLayoutControlItem.Size = new System.Drawing.Size(324, 24);
			this.gsmNumberLayoutControlItem.Text = "Gsm Number:";
			this.gsmNumberLayoutControlItem.TextSize = new System.Drawing.Size(64, 13);
			// 
			// tachoDriverIdLayoutControlItem
			// 
			this.tachoDriverIdLayoutControlItem.Control = this.tachoDriverIdTextEdit;
			this.tachoDriverIdLayoutControlItem.CustomizationFormText = "Driver Id:";
			this.tachoDriverIdLayoutControlItem.Location = new System.Drawing.Point(0, 136);
			this.tachoDriverIdLayoutControlItem.Name = "tachoDriverIdLayoutControlItem";
			this.tachoDriverIdLayoutControlItem.Size = new System.Drawing.Size(324, 24);
			this.tachoDriverIdLayoutControlItem.Text = "Driver Id:";
			this.tachoDriverIdLayoutControlItem.TextSize = new System.Drawing.Size(64, 13);
			// 
			// iButtonLayoutControlItem
			// 
			this.iButtonLayoutControlItem.Control = this.iButtonIdTextEdit;
			this.iButtonLayoutControlItem.CustomizationFormText = "iButton:";
			this.iButtonLayoutControlItem.Location = new System.Drawing.Point(0, 184);
			this.iButtonLayoutControlItem.Name = "iButtonLayoutControlItem";
			this.iButtonLayoutControlItem.Size = new System.Drawing.Size(324, 24);
			this.iButtonLayoutControlItem.Text = "iButton:";
			this.iButtonLayoutControlItem.TextSize = new System.Drawing.Size(64, 13);
			// 
			// rfidLayoutControlItem
			// 
			this.rfidLayoutControlItem.Control = this.rfidIdTextEdit;
			this.rfidLayoutControlItem.CustomizationFormText = "RFID:";
			this.rfidLayoutControlItem.Location = new System.Drawing.Point(0, 232);
			this.rfidLayoutControlItem.Name = "rfidLayoutControlItem";
			this.rfidLayoutControlItem.Size = new System.Drawing.Size(324, 24);
			this.rfidLayoutControlItem.Text = "RFID:";
			this.rfidLayoutControlItem.TextSize = new System.Drawing.Size(64, 13);
			// 
			// iButtonExpiresLayoutControlItem
			// 
			this.iButtonExpiresLayoutControlItem.Control = this.iButtonExpiresCheckEdit;
			this.iButtonExpiresLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
			this.iButtonExpiresLayoutControlItem.CustomizationFormText = "Expires:";
			this.iButtonExpiresLayoutControlItem.Location = new System.Drawing.Point(0, 208);
			this.iButtonExpiresLayoutControlItem.Name = "iButtonExpiresLayoutControlItem";
			this.iButtonExpiresLayoutControlItem.Size = new System.Drawing.Size(162, 24);
			this.iButtonExpiresLayoutControlItem.Text = "Expires:";
			this.iButtonExpiresLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.iButtonExpiresLayoutControlItem.TextToControlDistance = 0;
			this.iButtonExpiresLayoutControlItem.TextVisible = false;
			// 
			// rfidExpiresLayoutControlItem
			// 
			this.rfidExpiresLayoutControlItem.Control = this.rfidExpiresCheckEdit;
			this.rfidExpiresLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
			this.rfidExpiresLayoutControlItem.CustomizationFormText = "Expires:";
			this.rfidExpiresLayoutControlItem.Location = new System.Drawing.Point(0, 256);
			this.rfidExpiresLayoutControlItem.Name = "rfidExpiresLayoutControlItem";
			this.rfidExpiresLayoutControlItem.Size = new System.Drawing.Size(162, 24);
			this.rfidExpiresLayoutControlItem.Text = "Expires:";
			this.rfidExpiresLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.rfidExpiresLayoutControlItem.TextToControlDistance = 0;
			this.rfidExpiresLayoutControlItem.TextVisible = false;
			// 
			// tachoDriverIdExpiresDateTimeLayoutControlItem
			// 
			this.tachoDriverIdExpiresDateTimeLayoutControlItem.Control = this.tachoDriverIdExpirationDateEdit;
			this.tachoDriverIdExpiresDateTimeLayoutControlItem.CustomizationFormText = "Driver Id Expiration Date/Time:";
			this.tachoDriverIdExpiresDateTimeLayoutControlItem.Location = new System.Drawing.Point(162, 160);
			this.tachoDriverIdExpiresDateTimeLayoutControlItem.Name = "tachoDriverIdExpiresDateTimeLayoutControlItem";
			this.tachoDriverIdExpiresDateTimeLayoutControlItem.Size = new System.Drawing.Size(162, 24);
			this.tachoDriverIdExpiresDateTimeLayoutControlItem.Text = "Driver Id Expiration Date/Time:";
			this.tachoDriverIdExpiresDateTimeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.tachoDriverIdExpiresDateTimeLayoutControlItem.TextToControlDistance = 0;
			this.tachoDriverIdExpiresDateTimeLayoutControlItem.TextVisible = false;
			// 
			// iButtonExpiresDateTimeLayoutControlItem
			// 
			this.iButtonExpiresDateTimeLayoutControlItem.Control = this.iButtonExpirationDateEdit;
			this.iButtonExpiresDateTimeLayoutControlItem.CustomizationFormText = "iButton Expiration Date/Time:";
			this.iButtonExpiresDateTimeLayoutControlItem.Location = new System.Drawing.Point(162, 208);
			this.iButtonExpiresDateTimeLayoutControlItem.Name = "iButtonExpiresDateTimeLayoutControlItem";
			this.iButtonExpiresDateTimeLayoutControlItem.Size = new System.Drawing.Size(162, 24);
			this.iButtonExpiresDateTimeLayoutControlItem.Text = "iButton Expiration Date/Time:";
			this.iButtonExpiresDateTimeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.iButtonExpiresDateTimeLayoutControlItem.TextToControlDistance = 0;
			this.iButtonExpiresDateTimeLayoutControlItem.TextVisible = false;
			// 
			// rfidExpiresDateTimeLayoutControlItem
			// 
			this.rfidExpiresDateTimeLayoutControlItem.Control = this.rfidExpirationDateEdit;
			this.rfidExpiresDateTimeLayoutControlItem.CustomizationFormText = "RFID Expiration Date/Time:";
			this.rfidExpiresDateTimeLayoutControlItem.Location = new System.Drawing.Point(162, 256);
			this.rfidExpiresDateTimeLayoutControlItem.Name = "rfidExpiresDateTimeLayoutControlItem";
			this.rfidExpiresDateTimeLayoutControlItem.Size = new System.Drawing.Size(162, 24);
			this.rfidExpiresDateTimeLayoutControlItem.Text = "RFID Expiration Date/Time:";
			this.rfidExpiresDateTimeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.rfidExpiresDateTimeLayoutControlItem.TextToControlDistance = 0;
			this.rfidExpiresDateTimeLayoutControlItem.TextVisible = false;
			// 
			// tachoDriverIdExpiresLayoutControlItem
			// 
			this.tachoDriverIdExpiresLayoutControlItem.Control = this.tachoDriverIdExpiresCheckEdit;
			this.tachoDriverIdExpiresLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
			this.tachoDriverIdExpiresLayoutControlItem.CustomizationFormText = "Expires:";
			this.tachoDriverIdExpiresLayoutControlItem.Location = new System.Drawing.Point(0, 160);
			this.tachoDriverIdExpiresLayoutControlItem.Name = "tachoDriverIdExpiresLayoutControlItem";
			this.tachoDriverIdExpiresLayoutControlItem.Size = new System.Drawing.Size(162, 24);
			this.tachoDriverIdExpiresLayoutControlItem.Text = "Expires:";
			this.tachoDriverIdExpiresLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.tachoDriverIdExpiresLayoutControlItem.TextToControlDistance = 0;
			this.tachoDriverIdExpiresLayoutControlItem.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 280);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(324, 26);
			this.emptySpaceItem1.Text = "emptySpaceItem1";
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
			this.emptySpaceItem2.Location = new System.Drawing.Point(0, 306);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(92, 36);
			this.emptySpaceItem2.Text = "emptySpaceItem2";
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// saveChangesButtonLayoutControlItem
			// 
			this.saveChangesButtonLayoutControlItem.Control = this.saveChangesButton;
			this.saveChangesButtonLayoutControlItem.CustomizationFormText = "saveChangesButtonLayoutControlItem";
			this.saveChangesButtonLayoutControlItem.Location = new System.Drawing.Point(92, 306);
			this.saveChangesButtonLayoutControlItem.Name = "saveChangesButtonLayoutControlItem";
			this.saveChangesButtonLayoutControlItem.Size = new System.Drawing.Size(116, 36);
			this.saveChangesButtonLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.saveChangesButtonLayoutControlItem.Text = "saveChangesButtonLayoutControlItem";
			this.saveChangesButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.saveChangesButtonLayoutControlItem.TextToControlDistance = 0;
			this.saveChangesButtonLayoutControlItem.TextVisible = false;
			// 
			// cancelButtonLayoutControlItem
			// 
			this.cancelButtonLayoutControlItem.Control = this.cancelButton;
			this.cancelButtonLayoutControlItem.CustomizationFormText = "cancelButtonLayoutControlItem";
			this.cancelButtonLayoutControlItem.Location = new System.Drawing.Point(208, 306);
			this.cancelButtonLayoutControlItem.Name = "cancelButtonLayoutControlItem";
			this.cancelButtonLayoutControlItem.Size = new System.Drawing.Size(116, 36);
			this.cancelButtonLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.cancelButtonLayoutControlItem.Text = "cancelButtonLayoutControlItem";
			this.cancelButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.cancelButtonLayoutControlItem.TextToControlDistance = 0;
			this.cancelButtonLayoutControlItem.TextVisible = false;
			// 
			// notesLayoutControlItem
			// 
			this.notesLayoutControlItem.Control = this.notesMemoEdit;
			this.notesLayoutControlItem.CustomizationFormText = "Notes:";
			this.notesLayoutControlItem.Location = new System.Drawing.Point(0, 48);
			this.notesLayoutControlItem.Name = "notesLayoutControlItem";
			this.notesLayoutControlItem.Size = new System.Drawing.Size(324, 65);
			this.notesLayoutControlItem.Text = "Notes:";
			this.notesLayoutControlItem.TextSize = new System.Drawing.Size(64, 13);
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.AllowHotTrack = false;
			this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
			this.emptySpaceItem3.Location = new System.Drawing.Point(0, 113);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new System.Drawing.Size(324, 23);
			this.emptySpaceItem3.Text = "emptySpaceItem3";
			this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
			// 
			// mainValidationProvider
			// 
			this.mainValidationProvider.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
			// 
			// FrmEditDriver2
			// 
			this.AcceptButton = this.saveChangesButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(344, 362);
			this.Controls.Add(this.mainLayoutControl);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmEditDriver2";
			this.Text = "Add/Edit Driver";
			((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
			this.mainLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.notesMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rfidExpirationDateEdit.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rfidExpirationDateEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonExpirationDateEdit.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonExpirationDateEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdExpirationDateEdit.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdExpirationDateEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rfidExpiresCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonExpiresCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdExpiresCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rfidIdTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonIdTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gsmNumberTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nameLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gsmNumberLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rfidLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonExpiresLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rfidExpiresLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdExpiresDateTimeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonExpiresDateTimeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rfidExpiresDateTimeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdExpiresLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.saveChangesButtonLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.notesLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainValidationProvider)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
		private DevExpress.XtraEditors.TextEdit gsmNumberTextEdit;
		private DevExpress.XtraEditors.TextEdit nameTextEdit;
		private DevExpress.XtraLayout.LayoutControlItem nameLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem gsmNumberLayoutControlItem;
		private DevExpress.XtraEditors.TextEdit rfidIdTextEdit;
		private DevExpress.XtraEditors.TextEdit iButtonIdTextEdit;
		private DevExpress.XtraEditors.TextEdit tachoDriverIdTextEdit;
		private DevExpress.XtraLayout.LayoutControlItem tachoDriverIdLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem iButtonLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem rfidLayoutControlItem;
		private DevExpress.XtraEditors.CheckEdit rfidExpiresCheckEdit;
		private DevExpress.XtraEditors.CheckEdit iButtonExpiresCheckEdit;
		private DevExpress.XtraEditors.CheckEdit tachoDriverIdExpiresCheckEdit;
		private DevExpress.XtraLayout.LayoutControlItem tachoDriverIdExpiresLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem iButtonExpiresLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem rfidExpiresLayoutControlItem;
		private DevExpress.XtraEditors.DateEdit iButtonExpirationDateEdit;
		private DevExpress.XtraEditors.DateEdit tachoDriverIdExpirationDateEdit;
		private DevExpress.XtraLayout.LayoutControlItem tachoDriverIdExpiresDateTimeLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem iButtonExpiresDateTimeLayoutControlItem;
		private DevExpress.XtraEditors.DateEdit rfidExpirationDateEdit;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.SimpleButton saveChangesButton;
		private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem saveChangesButtonLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem rfidExpiresDateTimeLayoutControlItem;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraEditors.MemoEdit notesMemoEdit;
		private DevExpress.XtraLayout.LayoutControlItem notesLayoutControlItem;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider mainValidationProvider;
	}
}
