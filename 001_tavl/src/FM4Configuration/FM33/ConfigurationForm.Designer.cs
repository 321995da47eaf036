using DevExpress.XtraEditors;

namespace tavl.FM4Configuration.FM33
{
    partial class ConfigurationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationForm));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.configurationListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.configurationPanelPlaceHolder = new System.Windows.Forms.Panel();
            this.splitContainerControlEventConfiguration = new DevExpress.XtraEditors.SplitContainerControl();
            this.eventsGridControl = new DevExpress.XtraGrid.GridControl();
            this.eventsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SourceName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Low = new DevExpress.XtraGrid.Columns.GridColumn();
            this.High = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Condition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.conditionRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.Panic = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ValidityPeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.validityPeriodRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ActiveFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.activeFromRepositoryItemDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.ActiveTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.activeToRepositoryItemDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.EventConfigurationId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ConfigurationId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StatusId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ClientDataSourceId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Critical = new DevExpress.XtraGrid.Columns.GridColumn();
            this.a0 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.a1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.a2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.a3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.eventTransportGridControl = new DevExpress.XtraGrid.GridControl();
            this.eventTransportGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.addressGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.eventTransportGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.eventTransportRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.messageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControlAvailableEvents = new DevExpress.XtraEditors.GroupControl();
            this.eventConfigurationAvailableDataListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.addEventButton = new DevExpress.XtraEditors.SimpleButton();
            this.removeEventButton = new DevExpress.XtraEditors.SimpleButton();
            this.sendMethodLabel = new System.Windows.Forms.Label();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.eventsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.moduleTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.saveChangesButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveAsTemplateButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.updateFromServerButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveFullButton = new DevExpress.XtraEditors.SimpleButton();
            this.sendMethodLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFooter)).BeginInit();
            this.panelControlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlConfigurationBase)).BeginInit();
            this.splitContainerControlConfigurationBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.configurationListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlEventConfiguration)).BeginInit();
            this.splitContainerControlEventConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validityPeriodRepositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeFromRepositoryItemDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeFromRepositoryItemDateEdit.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeToRepositoryItemDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeToRepositoryItemDateEdit.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlAvailableEvents)).BeginInit();
            this.groupControlAvailableEvents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventConfigurationAvailableDataListBox)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.eventsTabPage.SuspendLayout();
            this.moduleTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sendMethodLookUpEdit.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControlFooter
            // 
            this.panelControlFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.panelControlFooter.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panelControlFooter, "panelControlFooter");
            // 
            // splitContainerControlConfigurationBase
            // 
            this.splitContainerControlConfigurationBase.Panel2.Controls.Add(this.tabControl);
            resources.ApplyResources(this.splitContainerControlConfigurationBase, "splitContainerControlConfigurationBase");
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.configurationListBox);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.configurationPanelPlaceHolder);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 172;
            // 
            // configurationListBox
            // 
            resources.ApplyResources(this.configurationListBox, "configurationListBox");
            this.configurationListBox.Name = "configurationListBox";
            this.configurationListBox.SelectedIndexChanged += new System.EventHandler(this.configurationListBox_SelectedIndexChanged);
            // 
            // configurationPanelPlaceHolder
            // 
            resources.ApplyResources(this.configurationPanelPlaceHolder, "configurationPanelPlaceHolder");
            this.configurationPanelPlaceHolder.Name = "configurationPanelPlaceHolder";
            // 
            // splitContainerControlEventConfiguration
            // 
            resources.ApplyResources(this.splitContainerControlEventConfiguration, "splitContainerControlEventConfiguration");
            this.splitContainerControlEventConfiguration.Horizontal = false;
            this.splitContainerControlEventConfiguration.Name = "splitContainerControlEventConfiguration";
            // 
            // splitContainerControlEventConfiguration.Panel1
            // 
            this.splitContainerControlEventConfiguration.Panel1.Controls.Add(this.eventsGridControl);
            resources.ApplyResources(this.splitContainerControlEventConfiguration.Panel1, "splitContainerControlEventConfiguration.Panel1");
            // 
            // splitContainerControlEventConfiguration.Panel2
            // 
            this.splitContainerControlEventConfiguration.Panel2.Controls.Add(this.eventTransportGridControl);
            resources.ApplyResources(this.splitContainerControlEventConfiguration.Panel2, "splitContainerControlEventConfiguration.Panel2");
            this.splitContainerControlEventConfiguration.SplitterPosition = 198;
            // 
            // eventsGridControl
            // 
            resources.ApplyResources(this.eventsGridControl, "eventsGridControl");
            this.eventsGridControl.MainView = this.eventsGridView;
            this.eventsGridControl.Name = "eventsGridControl";
            this.eventsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.conditionRepositoryItemLookUpEdit,
            this.activeFromRepositoryItemDateEdit,
            this.activeToRepositoryItemDateEdit,
            this.validityPeriodRepositoryItemCheckEdit});
            this.eventsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.eventsGridView});
            // 
            // eventsGridView
            // 
            this.eventsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.SourceName,
            this.Low,
            this.High,
            this.Condition,
            this.Panic,
            this.ValidityPeriod,
            this.ActiveFrom,
            this.ActiveTo,
            this.EventConfigurationId,
            this.ConfigurationId,
            this.StatusId,
            this.ClientDataSourceId,
            this.Critical,
            this.a0,
            this.a1,
            this.a2,
            this.a3});
            this.eventsGridView.GridControl = this.eventsGridControl;
            this.eventsGridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.eventsGridView.Name = "eventsGridView";
            this.eventsGridView.OptionsCustomization.AllowFilter = false;
            this.eventsGridView.OptionsMenu.EnableColumnMenu = false;
            this.eventsGridView.OptionsView.ShowGroupPanel = false;
            this.eventsGridView.OptionsView.ShowIndicator = false;
            // 
            // SourceName
            // 
            resources.ApplyResources(this.SourceName, "SourceName");
            this.SourceName.FieldName = "SourceName";
            this.SourceName.MinWidth = 60;
            this.SourceName.Name = "SourceName";
            this.SourceName.OptionsColumn.AllowEdit = false;
            this.SourceName.OptionsColumn.ReadOnly = true;
            // 
            // Low
            // 
            resources.ApplyResources(this.Low, "Low");
            this.Low.FieldName = "Low";
            this.Low.MinWidth = 50;
            this.Low.Name = "Low";
            // 
            // High
            // 
            resources.ApplyResources(this.High, "High");
            this.High.FieldName = "High";
            this.High.MinWidth = 50;
            this.High.Name = "High";
            // 
            // Condition
            // 
            resources.ApplyResources(this.Condition, "Condition");
            this.Condition.ColumnEdit = this.conditionRepositoryItemLookUpEdit;
            this.Condition.FieldName = "Condition";
            this.Condition.MinWidth = 90;
            this.Condition.Name = "Condition";
            this.Condition.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // conditionRepositoryItemLookUpEdit
            // 
            resources.ApplyResources(this.conditionRepositoryItemLookUpEdit, "conditionRepositoryItemLookUpEdit");
            this.conditionRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("conditionRepositoryItemLookUpEdit.Buttons"))))});
            this.conditionRepositoryItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("conditionRepositoryItemLookUpEdit.Columns"), resources.GetString("conditionRepositoryItemLookUpEdit.Columns1"))});
            this.conditionRepositoryItemLookUpEdit.Name = "conditionRepositoryItemLookUpEdit";
            this.conditionRepositoryItemLookUpEdit.ShowHeader = false;
            // 
            // Panic
            // 
            resources.ApplyResources(this.Panic, "Panic");
            this.Panic.FieldName = "Critical";
            this.Panic.MinWidth = 50;
            this.Panic.Name = "Panic";
            this.Panic.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            // 
            // ValidityPeriod
            // 
            resources.ApplyResources(this.ValidityPeriod, "ValidityPeriod");
            this.ValidityPeriod.ColumnEdit = this.validityPeriodRepositoryItemCheckEdit;
            this.ValidityPeriod.FieldName = "ValidityPeriod";
            this.ValidityPeriod.MinWidth = 80;
            this.ValidityPeriod.Name = "ValidityPeriod";
            this.ValidityPeriod.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            // 
            // validityPeriodRepositoryItemCheckEdit
            // 
            resources.ApplyResources(this.validityPeriodRepositoryItemCheckEdit, "validityPeriodRepositoryItemCheckEdit");
            this.validityPeriodRepositoryItemCheckEdit.Name = "validityPeriodRepositoryItemCheckEdit";
            // 
            // ActiveFrom
            // 
            resources.ApplyResources(this.ActiveFrom, "ActiveFrom");
            this.ActiveFrom.ColumnEdit = this.activeFromRepositoryItemDateEdit;
            this.ActiveFrom.FieldName = "ActiveFrom";
            this.ActiveFrom.MinWidth = 80;
            this.ActiveFrom.Name = "ActiveFrom";
            // 
            // activeFromRepositoryItemDateEdit
            // 
            resources.ApplyResources(this.activeFromRepositoryItemDateEdit, "activeFromRepositoryItemDateEdit");
            this.activeFromRepositoryItemDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("activeFromRepositoryItemDateEdit.Buttons"))))});
            this.activeFromRepositoryItemDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.activeFromRepositoryItemDateEdit.Name = "activeFromRepositoryItemDateEdit";
            // 
            // ActiveTo
            // 
            resources.ApplyResources(this.ActiveTo, "ActiveTo");
            this.ActiveTo.ColumnEdit = this.activeToRepositoryItemDateEdit;
            this.ActiveTo.FieldName = "ActiveTo";
            this.ActiveTo.MinWidth = 80;
            this.ActiveTo.Name = "ActiveTo";
            // 
            // activeToRepositoryItemDateEdit
            // 
            resources.ApplyResources(this.activeToRepositoryItemDateEdit, "activeToRepositoryItemDateEdit");
            this.activeToRepositoryItemDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("activeToRepositoryItemDateEdit.Buttons"))))});
            this.activeToRepositoryItemDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.activeToRepositoryItemDateEdit.Name = "activeToRepositoryItemDateEdit";
            // 
            // EventConfigurationId
            // 
            resources.ApplyResources(this.EventConfigurationId, "EventConfigurationId");
            this.EventConfigurationId.FieldName = "EventConfigurationId";
            this.EventConfigurationId.Name = "EventConfigurationId";
            // 
            // ConfigurationId
            // 
            resources.ApplyResources(this.ConfigurationId, "ConfigurationId");
            this.ConfigurationId.FieldName = "ConfigurationId";
            this.ConfigurationId.Name = "ConfigurationId";
            // 
            // StatusId
            // 
            resources.ApplyResources(this.StatusId, "StatusId");
            this.StatusId.FieldName = "StatusId";
            this.StatusId.Name = "StatusId";
            // 
            // ClientDataSourceId
            // 
            resources.ApplyResources(this.ClientDataSourceId, "ClientDataSourceId");
            this.ClientDataSourceId.FieldName = "ClientDataSourceId";
            this.ClientDataSourceId.Name = "ClientDataSourceId";
            // 
            // Critical
            // 
            resources.ApplyResources(this.Critical, "Critical");
            this.Critical.FieldName = "Critical";
            this.Critical.Name = "Critical";
            // 
            // a0
            // 
            resources.ApplyResources(this.a0, "a0");
            this.a0.FieldName = "a0";
            this.a0.Name = "a0";
            // 
            // a1
            // 
            resources.ApplyResources(this.a1, "a1");
            this.a1.FieldName = "a1";
            this.a1.Name = "a1";
            // 
            // a2
            // 
            resources.ApplyResources(this.a2, "a2");
            this.a2.FieldName = "a2";
            this.a2.Name = "a2";
            // 
            // a3
            // 
            resources.ApplyResources(this.a3, "a3");
            this.a3.FieldName = "a3";
            this.a3.Name = "a3";
            // 
            // eventTransportGridControl
            // 
            resources.ApplyResources(this.eventTransportGridControl, "eventTransportGridControl");
            this.eventTransportGridControl.MainView = this.eventTransportGridView;
            this.eventTransportGridControl.Name = "eventTransportGridControl";
            this.eventTransportGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.eventTransportRepositoryItemLookUpEdit});
            this.eventTransportGridControl.UseEmbeddedNavigator = true;
            this.eventTransportGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.eventTransportGridView});
            // 
            // eventTransportGridView
            // 
            this.eventTransportGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.addressGridColumn,
            this.eventTransportGridColumn,
            this.messageGridColumn});
            this.eventTransportGridView.GridControl = this.eventTransportGridControl;
            this.eventTransportGridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.eventTransportGridView.Name = "eventTransportGridView";
            this.eventTransportGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.eventTransportGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.eventTransportGridView.OptionsCustomization.AllowFilter = false;
            this.eventTransportGridView.OptionsMenu.EnableColumnMenu = false;
            this.eventTransportGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.eventTransportGridView.OptionsView.ShowGroupPanel = false;
            // 
            // addressGridColumn
            // 
            resources.ApplyResources(this.addressGridColumn, "addressGridColumn");
            this.addressGridColumn.FieldName = "Address";
            this.addressGridColumn.MinWidth = 80;
            this.addressGridColumn.Name = "addressGridColumn";
            // 
            // eventTransportGridColumn
            // 
            resources.ApplyResources(this.eventTransportGridColumn, "eventTransportGridColumn");
            this.eventTransportGridColumn.ColumnEdit = this.eventTransportRepositoryItemLookUpEdit;
            this.eventTransportGridColumn.FieldName = "TransportId";
            this.eventTransportGridColumn.MinWidth = 50;
            this.eventTransportGridColumn.Name = "eventTransportGridColumn";
            // 
            // eventTransportRepositoryItemLookUpEdit
            // 
            resources.ApplyResources(this.eventTransportRepositoryItemLookUpEdit, "eventTransportRepositoryItemLookUpEdit");
            this.eventTransportRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("eventTransportRepositoryItemLookUpEdit.Buttons"))))});
            this.eventTransportRepositoryItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("eventTransportRepositoryItemLookUpEdit.Columns"), resources.GetString("eventTransportRepositoryItemLookUpEdit.Columns1"))});
            this.eventTransportRepositoryItemLookUpEdit.DisplayFormat.FormatString = "{0}";
            this.eventTransportRepositoryItemLookUpEdit.Name = "eventTransportRepositoryItemLookUpEdit";
            this.eventTransportRepositoryItemLookUpEdit.ShowHeader = false;
            // 
            // messageGridColumn
            // 
            resources.ApplyResources(this.messageGridColumn, "messageGridColumn");
            this.messageGridColumn.FieldName = "Message";
            this.messageGridColumn.MinWidth = 90;
            this.messageGridColumn.Name = "messageGridColumn";
            // 
            // splitContainerControl2
            // 
            resources.ApplyResources(this.splitContainerControl2, "splitContainerControl2");
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.groupControlAvailableEvents);
            this.splitContainerControl2.Panel1.MinSize = 150;
            resources.ApplyResources(this.splitContainerControl2.Panel1, "splitContainerControl2.Panel1");
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControlEventConfiguration);
            this.splitContainerControl2.Panel2.MinSize = 300;
            resources.ApplyResources(this.splitContainerControl2.Panel2, "splitContainerControl2.Panel2");
            this.splitContainerControl2.SplitterPosition = 200;
            // 
            // groupControlAvailableEvents
            // 
            this.groupControlAvailableEvents.Controls.Add(this.eventConfigurationAvailableDataListBox);
            this.groupControlAvailableEvents.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupControlAvailableEvents, "groupControlAvailableEvents");
            this.groupControlAvailableEvents.Name = "groupControlAvailableEvents";
            // 
            // eventConfigurationAvailableDataListBox
            // 
            resources.ApplyResources(this.eventConfigurationAvailableDataListBox, "eventConfigurationAvailableDataListBox");
            this.eventConfigurationAvailableDataListBox.Name = "eventConfigurationAvailableDataListBox";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.addEventButton, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.removeEventButton, 0, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // addEventButton
            // 
            resources.ApplyResources(this.addEventButton, "addEventButton");
            this.addEventButton.Name = "addEventButton";
            this.addEventButton.Click += new System.EventHandler(this.addEventButton_Click);
            // 
            // removeEventButton
            // 
            resources.ApplyResources(this.removeEventButton, "removeEventButton");
            this.removeEventButton.Name = "removeEventButton";
            this.removeEventButton.Click += new System.EventHandler(this.removeEventButton_Click);
            // 
            // sendMethodLabel
            // 
            resources.ApplyResources(this.sendMethodLabel, "sendMethodLabel");
            this.sendMethodLabel.Name = "sendMethodLabel";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.eventsTabPage;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.eventsTabPage,
            this.moduleTabPage});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // eventsTabPage
            // 
            this.eventsTabPage.Controls.Add(this.splitContainerControl2);
            this.eventsTabPage.Name = "eventsTabPage";
            resources.ApplyResources(this.eventsTabPage, "eventsTabPage");
            // 
            // moduleTabPage
            // 
            this.moduleTabPage.Controls.Add(this.splitContainerControl1);
            this.moduleTabPage.Name = "moduleTabPage";
            resources.ApplyResources(this.moduleTabPage, "moduleTabPage");
            // 
            // saveChangesButton
            // 
            resources.ApplyResources(this.saveChangesButton, "saveChangesButton");
            this.saveChangesButton.Name = "saveChangesButton";
            this.saveChangesButton.Click += new System.EventHandler(this.saveChangesButton_Click);
            // 
            // saveAsTemplateButton
            // 
            resources.ApplyResources(this.saveAsTemplateButton, "saveAsTemplateButton");
            this.saveAsTemplateButton.Name = "saveAsTemplateButton";
            this.saveAsTemplateButton.Click += new System.EventHandler(this.saveAsTemplateButton_Click);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.CausesValidation = false;
            this.closeButton.Name = "closeButton";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // updateFromServerButton
            // 
            resources.ApplyResources(this.updateFromServerButton, "updateFromServerButton");
            this.updateFromServerButton.Name = "updateFromServerButton";
            this.updateFromServerButton.Click += new System.EventHandler(this.updateFromServerButton_Click);
            // 
            // saveFullButton
            // 
            resources.ApplyResources(this.saveFullButton, "saveFullButton");
            this.saveFullButton.Name = "saveFullButton";
            this.saveFullButton.Click += new System.EventHandler(this.saveFullButton_Click);
            // 
            // sendMethodLookUpEdit
            // 
            resources.ApplyResources(this.sendMethodLookUpEdit, "sendMethodLookUpEdit");
            this.sendMethodLookUpEdit.Name = "sendMethodLookUpEdit";
            this.sendMethodLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sendMethodLookUpEdit.Properties.Buttons"))))});
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.sendMethodLookUpEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.sendMethodLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.saveFullButton, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.saveChangesButton, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.updateFromServerButton, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.closeButton, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.saveAsTemplateButton, 7, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ConfigurationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigurationForm_FormClosing);
            this.Load += new System.EventHandler(this.ConfigurationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFooter)).EndInit();
            this.panelControlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlConfigurationBase)).EndInit();
            this.splitContainerControlConfigurationBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.configurationListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlEventConfiguration)).EndInit();
            this.splitContainerControlEventConfiguration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eventsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validityPeriodRepositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeFromRepositoryItemDateEdit.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeFromRepositoryItemDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeToRepositoryItemDateEdit.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeToRepositoryItemDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlAvailableEvents)).EndInit();
            this.groupControlAvailableEvents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eventConfigurationAvailableDataListBox)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.eventsTabPage.ResumeLayout(false);
            this.moduleTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sendMethodLookUpEdit.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.ListBoxControl configurationListBox;
        private System.Windows.Forms.Panel configurationPanelPlaceHolder;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage moduleTabPage;
        private DevExpress.XtraTab.XtraTabPage eventsTabPage;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlEventConfiguration;
        private DevExpress.XtraEditors.ListBoxControl eventConfigurationAvailableDataListBox;
        private DevExpress.XtraGrid.GridControl eventsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView eventsGridView;
        private DevExpress.XtraEditors.SimpleButton removeEventButton;
        private DevExpress.XtraEditors.SimpleButton addEventButton;
        private DevExpress.XtraEditors.SimpleButton saveChangesButton;
        private DevExpress.XtraEditors.SimpleButton saveAsTemplateButton;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.SimpleButton updateFromServerButton;
        private DevExpress.XtraEditors.SimpleButton saveFullButton;
        private LookUpEdit sendMethodLookUpEdit;
        private System.Windows.Forms.Label sendMethodLabel;
        private DevExpress.XtraGrid.Columns.GridColumn SourceName;
        private DevExpress.XtraGrid.Columns.GridColumn Low;
        private DevExpress.XtraGrid.Columns.GridColumn High;
        private DevExpress.XtraGrid.Columns.GridColumn Condition;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit conditionRepositoryItemLookUpEdit;
        private DevExpress.XtraGrid.Columns.GridColumn Critical;
        private DevExpress.XtraGrid.Columns.GridColumn a0;
        private DevExpress.XtraGrid.Columns.GridColumn a1;
        private DevExpress.XtraGrid.Columns.GridColumn a2;
        private DevExpress.XtraGrid.Columns.GridColumn a3;
        private DevExpress.XtraGrid.Columns.GridColumn Panic;
        private DevExpress.XtraGrid.Columns.GridColumn ValidityPeriod;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit validityPeriodRepositoryItemCheckEdit;
        private DevExpress.XtraGrid.Columns.GridColumn ActiveFrom;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit activeFromRepositoryItemDateEdit;
        private DevExpress.XtraGrid.Columns.GridColumn ActiveTo;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit activeToRepositoryItemDateEdit;
        private DevExpress.XtraGrid.Columns.GridColumn EventConfigurationId;
        private DevExpress.XtraGrid.Columns.GridColumn ConfigurationId;
        private DevExpress.XtraGrid.Columns.GridColumn StatusId;
        private DevExpress.XtraGrid.Columns.GridColumn ClientDataSourceId;
        private DevExpress.XtraGrid.GridControl eventTransportGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView eventTransportGridView;
        private DevExpress.XtraGrid.Columns.GridColumn addressGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn eventTransportGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit eventTransportRepositoryItemLookUpEdit;
        private DevExpress.XtraGrid.Columns.GridColumn messageGridColumn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraEditors.GroupControl groupControlAvailableEvents;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
