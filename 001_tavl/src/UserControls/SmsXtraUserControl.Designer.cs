namespace tavl.UserControls
{
    partial class SmsXtraUserControl
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmsXtraUserControl));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.smsgridControl = new DevExpress.XtraGrid.GridControl();
            this.smsgridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.From = new DevExpress.XtraGrid.Columns.GridColumn();
            this.To = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MessageText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TimeStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ClientName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateFromdateEdit = new DevExpress.XtraEditors.DateEdit();
            this.dateFromlabelControl = new DevExpress.XtraEditors.LabelControl();
            this.dateTimepanelControl = new DevExpress.XtraEditors.PanelControl();
            this.allClientscheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.refreshsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.dateTolabelControl = new DevExpress.XtraEditors.LabelControl();
            this.dateTodateEdit = new DevExpress.XtraEditors.DateEdit();
            this.cleareDriverCacheFieldbuttonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.driverscheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.templatesLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.deleteTemplatebuttonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.addNewTemplatebuttonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.smsTextmemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.addNewDriverbuttonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.sendsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.inOutcomboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.smsTextDetailtextEdit = new DevExpress.XtraEditors.TextEdit();
            this.driverPoolpanelControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.panelControlDriverPool = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.smsgridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsgridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFromdateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFromdateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimepanelControl)).BeginInit();
            this.dateTimepanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allClientscheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTodateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTodateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleareDriverCacheFieldbuttonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driverscheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.templatesLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteTemplatebuttonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewTemplatebuttonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsTextmemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewDriverbuttonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inOutcomboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsTextDetailtextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDriverPool)).BeginInit();
            this.panelControlDriverPool.SuspendLayout();
            this.SuspendLayout();
            // 
            // smsgridControl
            // 
            resources.ApplyResources(this.smsgridControl, "smsgridControl");
            this.smsgridControl.MainView = this.smsgridView;
            this.smsgridControl.Name = "smsgridControl";
            this.smsgridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.smsgridView});
            // 
            // smsgridView
            // 
            this.smsgridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.smsgridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.smsgridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.From,
            this.To,
            this.MessageText,
            this.TimeStamp,
            this.ClientName});
            this.smsgridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.smsgridView.GridControl = this.smsgridControl;
            this.smsgridView.Name = "smsgridView";
            this.smsgridView.OptionsCustomization.AllowColumnMoving = false;
            this.smsgridView.OptionsCustomization.AllowFilter = false;
            this.smsgridView.OptionsCustomization.AllowGroup = false;
            this.smsgridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.smsgridView.OptionsMenu.EnableColumnMenu = false;
            this.smsgridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.smsgridView.OptionsView.ShowGroupPanel = false;
            this.smsgridView.OptionsView.ShowIndicator = false;
            this.smsgridView.ShowCustomizationForm += new System.EventHandler(this.OnSmsGridViewShowCustomizationForm);
            // 
            // From
            // 
            resources.ApplyResources(this.From, "From");
            this.From.FieldName = "From";
            this.From.Name = "From";
            this.From.OptionsColumn.AllowEdit = false;
            // 
            // To
            // 
            resources.ApplyResources(this.To, "To");
            this.To.FieldName = "To";
            this.To.Name = "To";
            this.To.OptionsColumn.AllowEdit = false;
            // 
            // MessageText
            // 
            resources.ApplyResources(this.MessageText, "MessageText");
            this.MessageText.FieldName = "Text";
            this.MessageText.Name = "MessageText";
            this.MessageText.OptionsColumn.AllowEdit = false;
            // 
            // TimeStamp
            // 
            resources.ApplyResources(this.TimeStamp, "TimeStamp");
            this.TimeStamp.DisplayFormat.FormatString = "G";
            this.TimeStamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.TimeStamp.FieldName = "TimeStamp";
            this.TimeStamp.Name = "TimeStamp";
            this.TimeStamp.OptionsColumn.AllowEdit = false;
            // 
            // ClientName
            // 
            resources.ApplyResources(this.ClientName, "ClientName");
            this.ClientName.FieldName = "ClientName";
            this.ClientName.Name = "ClientName";
            this.ClientName.OptionsColumn.AllowEdit = false;
            // 
            // dateFromdateEdit
            // 
            resources.ApplyResources(this.dateFromdateEdit, "dateFromdateEdit");
            this.dateFromdateEdit.Name = "dateFromdateEdit";
            this.dateFromdateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateFromdateEdit.Properties.Buttons"))))});
            this.dateFromdateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateFromdateEdit.Properties.DisplayFormat.FormatString = "G";
            this.dateFromdateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateFromdateEdit.Properties.EditFormat.FormatString = "g";
            this.dateFromdateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateFromdateEdit.Properties.Mask.EditMask = resources.GetString("dateFromdateEdit.Properties.Mask.EditMask");
            this.dateFromdateEdit.EditValueChanged += new System.EventHandler(this.OnDateFromdateEditValueChanged);
            // 
            // dateFromlabelControl
            // 
            resources.ApplyResources(this.dateFromlabelControl, "dateFromlabelControl");
            this.dateFromlabelControl.Name = "dateFromlabelControl";
            // 
            // dateTimepanelControl
            // 
            resources.ApplyResources(this.dateTimepanelControl, "dateTimepanelControl");
            this.dateTimepanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dateTimepanelControl.Controls.Add(this.allClientscheckEdit);
            this.dateTimepanelControl.Controls.Add(this.refreshsimpleButton);
            this.dateTimepanelControl.Controls.Add(this.dateTolabelControl);
            this.dateTimepanelControl.Controls.Add(this.dateTodateEdit);
            this.dateTimepanelControl.Controls.Add(this.dateFromlabelControl);
            this.dateTimepanelControl.Controls.Add(this.dateFromdateEdit);
            this.dateTimepanelControl.Name = "dateTimepanelControl";
            // 
            // allClientscheckEdit
            // 
            resources.ApplyResources(this.allClientscheckEdit, "allClientscheckEdit");
            this.allClientscheckEdit.Name = "allClientscheckEdit";
            this.allClientscheckEdit.Properties.Caption = resources.GetString("allClientscheckEdit.Properties.Caption");
            // 
            // refreshsimpleButton
            // 
            resources.ApplyResources(this.refreshsimpleButton, "refreshsimpleButton");
            this.refreshsimpleButton.Name = "refreshsimpleButton";
            this.refreshsimpleButton.Click += new System.EventHandler(this.OnRefreshSimpleButtonClick);
            // 
            // dateTolabelControl
            // 
            resources.ApplyResources(this.dateTolabelControl, "dateTolabelControl");
            this.dateTolabelControl.Name = "dateTolabelControl";
            // 
            // dateTodateEdit
            // 
            resources.ApplyResources(this.dateTodateEdit, "dateTodateEdit");
            this.dateTodateEdit.Name = "dateTodateEdit";
            this.dateTodateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateTodateEdit.Properties.Buttons"))))});
            this.dateTodateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateTodateEdit.Properties.DisplayFormat.FormatString = "G";
            this.dateTodateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateTodateEdit.Properties.EditFormat.FormatString = "G";
            this.dateTodateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateTodateEdit.Properties.Mask.EditMask = resources.GetString("dateTodateEdit.Properties.Mask.EditMask");
            this.dateTodateEdit.EditValueChanged += new System.EventHandler(this.OnDateTodateEditValueChanged);
            // 
            // cleareDriverCacheFieldbuttonEdit
            // 
            resources.ApplyResources(this.cleareDriverCacheFieldbuttonEdit, "cleareDriverCacheFieldbuttonEdit");
            this.cleareDriverCacheFieldbuttonEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cleareDriverCacheFieldbuttonEdit.Name = "cleareDriverCacheFieldbuttonEdit";
            this.cleareDriverCacheFieldbuttonEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cleareDriverCacheFieldbuttonEdit.Properties.Appearance.BackColor")));
            this.cleareDriverCacheFieldbuttonEdit.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("cleareDriverCacheFieldbuttonEdit.Properties.Appearance.ForeColor")));
            this.cleareDriverCacheFieldbuttonEdit.Properties.Appearance.Options.UseBackColor = true;
            this.cleareDriverCacheFieldbuttonEdit.Properties.Appearance.Options.UseForeColor = true;
            this.cleareDriverCacheFieldbuttonEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cleareDriverCacheFieldbuttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cleareDriverCacheFieldbuttonEdit.Properties.Buttons"))), resources.GetString("cleareDriverCacheFieldbuttonEdit.Properties.Buttons1"), ((int)(resources.GetObject("cleareDriverCacheFieldbuttonEdit.Properties.Buttons2"))), ((bool)(resources.GetObject("cleareDriverCacheFieldbuttonEdit.Properties.Buttons3"))), ((bool)(resources.GetObject("cleareDriverCacheFieldbuttonEdit.Properties.Buttons4"))), ((bool)(resources.GetObject("cleareDriverCacheFieldbuttonEdit.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("cleareDriverCacheFieldbuttonEdit.Properties.Buttons6"))), global::tavl.Properties.Resources.trash_delete, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("cleareDriverCacheFieldbuttonEdit.Properties.Buttons7"), resources.GetObject("cleareDriverCacheFieldbuttonEdit.Properties.Buttons8"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("cleareDriverCacheFieldbuttonEdit.Properties.Buttons9"))), ((bool)(resources.GetObject("cleareDriverCacheFieldbuttonEdit.Properties.Buttons10"))))});
            this.cleareDriverCacheFieldbuttonEdit.Click += new System.EventHandler(this.OnClearDriverCacheFieldButtonEditClick);
            // 
            // driverscheckedComboBoxEdit
            // 
            resources.ApplyResources(this.driverscheckedComboBoxEdit, "driverscheckedComboBoxEdit");
            this.driverscheckedComboBoxEdit.Name = "driverscheckedComboBoxEdit";
            this.driverscheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("driverscheckedComboBoxEdit.Properties.Buttons"))))});
            this.driverscheckedComboBoxEdit.EditValueChanged += new System.EventHandler(this.OnDriversCheckedComboBoxEditValueChanged);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.groupControl2);
            this.groupControl1.Controls.Add(this.smsTextmemoEdit);
            this.groupControl1.Name = "groupControl1";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.templatesLookUpEdit);
            this.groupControl2.Controls.Add(this.deleteTemplatebuttonEdit);
            this.groupControl2.Controls.Add(this.addNewTemplatebuttonEdit);
            this.groupControl2.Name = "groupControl2";
            // 
            // templatesLookUpEdit
            // 
            resources.ApplyResources(this.templatesLookUpEdit, "templatesLookUpEdit");
            this.templatesLookUpEdit.Name = "templatesLookUpEdit";
            this.templatesLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("templatesLookUpEdit.Properties.Buttons"))))});
            this.templatesLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("templatesLookUpEdit.Properties.Columns"), ((int)(resources.GetObject("templatesLookUpEdit.Properties.Columns1"))), resources.GetString("templatesLookUpEdit.Properties.Columns2"))});
            this.templatesLookUpEdit.EditValueChanged += new System.EventHandler(this.OnTemplatesLookUpEditValueChanged);
            // 
            // deleteTemplatebuttonEdit
            // 
            resources.ApplyResources(this.deleteTemplatebuttonEdit, "deleteTemplatebuttonEdit");
            this.deleteTemplatebuttonEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.deleteTemplatebuttonEdit.Name = "deleteTemplatebuttonEdit";
            this.deleteTemplatebuttonEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("deleteTemplatebuttonEdit.Properties.Appearance.BackColor")));
            this.deleteTemplatebuttonEdit.Properties.Appearance.Options.UseBackColor = true;
            this.deleteTemplatebuttonEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.deleteTemplatebuttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("deleteTemplatebuttonEdit.Properties.Buttons"))), resources.GetString("deleteTemplatebuttonEdit.Properties.Buttons1"), ((int)(resources.GetObject("deleteTemplatebuttonEdit.Properties.Buttons2"))), ((bool)(resources.GetObject("deleteTemplatebuttonEdit.Properties.Buttons3"))), ((bool)(resources.GetObject("deleteTemplatebuttonEdit.Properties.Buttons4"))), ((bool)(resources.GetObject("deleteTemplatebuttonEdit.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("deleteTemplatebuttonEdit.Properties.Buttons6"))), global::tavl.Properties.Resources.x, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("deleteTemplatebuttonEdit.Properties.Buttons7"), resources.GetObject("deleteTemplatebuttonEdit.Properties.Buttons8"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("deleteTemplatebuttonEdit.Properties.Buttons9"))), ((bool)(resources.GetObject("deleteTemplatebuttonEdit.Properties.Buttons10"))))});
            this.deleteTemplatebuttonEdit.Click += new System.EventHandler(this.OnDeleteTemplateButtonEditClick);
            // 
            // addNewTemplatebuttonEdit
            // 
            resources.ApplyResources(this.addNewTemplatebuttonEdit, "addNewTemplatebuttonEdit");
            this.addNewTemplatebuttonEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.addNewTemplatebuttonEdit.Name = "addNewTemplatebuttonEdit";
            this.addNewTemplatebuttonEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("addNewTemplatebuttonEdit.Properties.Appearance.BackColor")));
            this.addNewTemplatebuttonEdit.Properties.Appearance.Options.UseBackColor = true;
            this.addNewTemplatebuttonEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.addNewTemplatebuttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("addNewTemplatebuttonEdit.Properties.Buttons"))), resources.GetString("addNewTemplatebuttonEdit.Properties.Buttons1"), ((int)(resources.GetObject("addNewTemplatebuttonEdit.Properties.Buttons2"))), ((bool)(resources.GetObject("addNewTemplatebuttonEdit.Properties.Buttons3"))), ((bool)(resources.GetObject("addNewTemplatebuttonEdit.Properties.Buttons4"))), ((bool)(resources.GetObject("addNewTemplatebuttonEdit.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("addNewTemplatebuttonEdit.Properties.Buttons6"))), global::tavl.Properties.Resources.add, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("addNewTemplatebuttonEdit.Properties.Buttons7"), resources.GetObject("addNewTemplatebuttonEdit.Properties.Buttons8"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("addNewTemplatebuttonEdit.Properties.Buttons9"))), ((bool)(resources.GetObject("addNewTemplatebuttonEdit.Properties.Buttons10"))))});
            this.addNewTemplatebuttonEdit.Click += new System.EventHandler(this.OnAddNewTemplateButtonEditClick);
            // 
            // smsTextmemoEdit
            // 
            resources.ApplyResources(this.smsTextmemoEdit, "smsTextmemoEdit");
            this.smsTextmemoEdit.Name = "smsTextmemoEdit";
            this.smsTextmemoEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnSmsTextMemoEditValueChanging);
            // 
            // addNewDriverbuttonEdit
            // 
            resources.ApplyResources(this.addNewDriverbuttonEdit, "addNewDriverbuttonEdit");
            this.addNewDriverbuttonEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.addNewDriverbuttonEdit.Name = "addNewDriverbuttonEdit";
            this.addNewDriverbuttonEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("addNewDriverbuttonEdit.Properties.Appearance.BackColor")));
            this.addNewDriverbuttonEdit.Properties.Appearance.Options.UseBackColor = true;
            this.addNewDriverbuttonEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.addNewDriverbuttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("addNewDriverbuttonEdit.Properties.Buttons"))), resources.GetString("addNewDriverbuttonEdit.Properties.Buttons1"), ((int)(resources.GetObject("addNewDriverbuttonEdit.Properties.Buttons2"))), ((bool)(resources.GetObject("addNewDriverbuttonEdit.Properties.Buttons3"))), ((bool)(resources.GetObject("addNewDriverbuttonEdit.Properties.Buttons4"))), ((bool)(resources.GetObject("addNewDriverbuttonEdit.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("addNewDriverbuttonEdit.Properties.Buttons6"))), global::tavl.Properties.Resources.add, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("addNewDriverbuttonEdit.Properties.Buttons7"), resources.GetObject("addNewDriverbuttonEdit.Properties.Buttons8"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("addNewDriverbuttonEdit.Properties.Buttons9"))), ((bool)(resources.GetObject("addNewDriverbuttonEdit.Properties.Buttons10"))))});
            this.addNewDriverbuttonEdit.Click += new System.EventHandler(this.OnAddNewDriverButtonEditClick);
            // 
            // sendsimpleButton
            // 
            resources.ApplyResources(this.sendsimpleButton, "sendsimpleButton");
            this.sendsimpleButton.Name = "sendsimpleButton";
            this.sendsimpleButton.Click += new System.EventHandler(this.OnSendSimpleButtonClick);
            // 
            // inOutcomboBoxEdit
            // 
            resources.ApplyResources(this.inOutcomboBoxEdit, "inOutcomboBoxEdit");
            this.inOutcomboBoxEdit.Name = "inOutcomboBoxEdit";
            this.inOutcomboBoxEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.inOutcomboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("inOutcomboBoxEdit.Properties.Buttons"))))});
            this.inOutcomboBoxEdit.Properties.Items.AddRange(new object[] {
            resources.GetString("inOutcomboBoxEdit.Properties.Items"),
            resources.GetString("inOutcomboBoxEdit.Properties.Items1"),
            resources.GetString("inOutcomboBoxEdit.Properties.Items2")});
            this.inOutcomboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.inOutcomboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.OnInOutComboBoxEditSelectedIndexChanged);
            // 
            // smsTextDetailtextEdit
            // 
            resources.ApplyResources(this.smsTextDetailtextEdit, "smsTextDetailtextEdit");
            this.smsTextDetailtextEdit.Name = "smsTextDetailtextEdit";
            this.smsTextDetailtextEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("smsTextDetailtextEdit.Properties.Appearance.BackColor")));
            this.smsTextDetailtextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.smsTextDetailtextEdit.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("smsTextDetailtextEdit.Properties.AppearanceReadOnly.BackColor")));
            this.smsTextDetailtextEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.smsTextDetailtextEdit.Properties.ReadOnly = true;
            // 
            // driverPoolpanelControl
            // 
            this.driverPoolpanelControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("driverPoolpanelControl.Appearance.BackColor")));
            this.driverPoolpanelControl.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("driverPoolpanelControl.Appearance.BorderColor")));
            this.driverPoolpanelControl.Appearance.Options.UseBackColor = true;
            this.driverPoolpanelControl.Appearance.Options.UseBorderColor = true;
            resources.ApplyResources(this.driverPoolpanelControl, "driverPoolpanelControl");
            this.driverPoolpanelControl.Name = "driverPoolpanelControl";
            // 
            // panelControlDriverPool
            // 
            resources.ApplyResources(this.panelControlDriverPool, "panelControlDriverPool");
            this.panelControlDriverPool.Controls.Add(this.driverPoolpanelControl);
            this.panelControlDriverPool.Name = "panelControlDriverPool";
            // 
            // SmsXtraUserControl
            // 
            this.AccessibleName = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControlDriverPool);
            this.Controls.Add(this.smsTextDetailtextEdit);
            this.Controls.Add(this.inOutcomboBoxEdit);
            this.Controls.Add(this.cleareDriverCacheFieldbuttonEdit);
            this.Controls.Add(this.sendsimpleButton);
            this.Controls.Add(this.addNewDriverbuttonEdit);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.driverscheckedComboBoxEdit);
            this.Controls.Add(this.dateTimepanelControl);
            this.Controls.Add(this.smsgridControl);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "SmsXtraUserControl";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.smsgridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsgridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFromdateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFromdateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimepanelControl)).EndInit();
            this.dateTimepanelControl.ResumeLayout(false);
            this.dateTimepanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allClientscheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTodateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTodateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleareDriverCacheFieldbuttonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.driverscheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.templatesLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteTemplatebuttonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewTemplatebuttonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsTextmemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNewDriverbuttonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inOutcomboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsTextDetailtextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDriverPool)).EndInit();
            this.panelControlDriverPool.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl smsgridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView smsgridView;
        private DevExpress.XtraEditors.DateEdit dateFromdateEdit;
        private DevExpress.XtraEditors.LabelControl dateFromlabelControl;
        private DevExpress.XtraEditors.PanelControl dateTimepanelControl;
        private DevExpress.XtraEditors.LabelControl dateTolabelControl;
        private DevExpress.XtraEditors.DateEdit dateTodateEdit;
        private DevExpress.XtraEditors.SimpleButton refreshsimpleButton;
        private DevExpress.XtraEditors.CheckedComboBoxEdit driverscheckedComboBoxEdit;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.MemoEdit smsTextmemoEdit;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.ButtonEdit addNewTemplatebuttonEdit;
        private DevExpress.XtraEditors.ButtonEdit addNewDriverbuttonEdit;
        private DevExpress.XtraEditors.CheckEdit allClientscheckEdit;
        private DevExpress.XtraEditors.ButtonEdit cleareDriverCacheFieldbuttonEdit;
        private DevExpress.XtraEditors.SimpleButton sendsimpleButton;
        private DevExpress.XtraEditors.ButtonEdit deleteTemplatebuttonEdit;
        private DevExpress.XtraEditors.ComboBoxEdit inOutcomboBoxEdit;
        private DevExpress.XtraEditors.TextEdit smsTextDetailtextEdit;
        private DevExpress.XtraEditors.XtraScrollableControl driverPoolpanelControl;
        private DevExpress.XtraEditors.PanelControl panelControlDriverPool;
        private DevExpress.XtraGrid.Columns.GridColumn From;
        private DevExpress.XtraGrid.Columns.GridColumn To;
        private DevExpress.XtraGrid.Columns.GridColumn MessageText;
        private DevExpress.XtraGrid.Columns.GridColumn TimeStamp;
        private DevExpress.XtraGrid.Columns.GridColumn ClientName;
        private DevExpress.XtraEditors.LookUpEdit templatesLookUpEdit;
    }
}
