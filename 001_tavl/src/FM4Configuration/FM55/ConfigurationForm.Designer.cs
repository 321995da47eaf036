using Jalterex.Windows.Forms;

namespace tavl.FM4Configuration.FM55
{
    partial class ConfigurationForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationForm));
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.globalListsBoxesControl = new DevExpress.XtraEditors.ListBoxControl();
            this.globalConfigurationPlaceholderPanel = new System.Windows.Forms.Panel();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.moduleListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.configurationPanelPlaceHolder = new System.Windows.Forms.Panel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.profileLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControlAvailableEvents = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.addEventSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.removeEventSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.eventConfigurationAvailableDataListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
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
            this.configurationColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.configNameRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.dateColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.differentialColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.statusIdColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.eventTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.modulesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.globalsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.infoToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.objectToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dataUpdatedAtToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.eventTransportErrorProvider = new ErrorProviderFix(this.components);
            this.eventConfigurationErrorProvider = new ErrorProviderFix(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCalendarColumn1 = new Jalterex.Windows.Forms.DataGridViewCalendarColumn();
            this.dataGridViewCalendarColumn2 = new Jalterex.Windows.Forms.DataGridViewCalendarColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.sendMethodLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.sendMethodLabel = new System.Windows.Forms.Label();
            this.saveFullButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveChangesButton = new DevExpress.XtraEditors.SimpleButton();
            this.updateFromServerButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveAsTemplateButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFooter)).BeginInit();
            this.panelControlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlConfigurationBase)).BeginInit();
            this.splitContainerControlConfigurationBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.globalListsBoxesControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moduleListBoxControl)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlAvailableEvents)).BeginInit();
            this.groupControlAvailableEvents.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventConfigurationAvailableDataListBoxControl)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.configNameRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.eventTabPage.SuspendLayout();
            this.modulesTabPage.SuspendLayout();
            this.globalsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventConfigurationErrorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sendMethodLookUpEdit.Properties)).BeginInit();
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
            // splitContainerControl2
            // 
            resources.ApplyResources(this.splitContainerControl2, "splitContainerControl2");
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.globalListsBoxesControl);
            this.splitContainerControl2.Panel1.MinSize = 168;
            resources.ApplyResources(this.splitContainerControl2.Panel1, "splitContainerControl2.Panel1");
            this.splitContainerControl2.Panel2.Controls.Add(this.globalConfigurationPlaceholderPanel);
            resources.ApplyResources(this.splitContainerControl2.Panel2, "splitContainerControl2.Panel2");
            this.splitContainerControl2.SplitterPosition = 158;
            // 
            // globalListsBoxesControl
            // 
            resources.ApplyResources(this.globalListsBoxesControl, "globalListsBoxesControl");
            this.globalListsBoxesControl.Name = "globalListsBoxesControl";
            this.globalListsBoxesControl.SelectedIndexChanged += new System.EventHandler(this.globalListBoxControl_SelectedIndexChanged);
            // 
            // globalConfigurationPlaceholderPanel
            // 
            resources.ApplyResources(this.globalConfigurationPlaceholderPanel, "globalConfigurationPlaceholderPanel");
            this.globalConfigurationPlaceholderPanel.Name = "globalConfigurationPlaceholderPanel";
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.tableLayoutPanel5);
            this.splitContainerControl1.Panel1.MinSize = 168;
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel2.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 168;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.moduleListBoxControl, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // moduleListBoxControl
            // 
            resources.ApplyResources(this.moduleListBoxControl, "moduleListBoxControl");
            this.moduleListBoxControl.Name = "moduleListBoxControl";
            this.moduleListBoxControl.SelectedIndexChanged += new System.EventHandler(this.listBoxControl1_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.configurationPanelPlaceHolder, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // configurationPanelPlaceHolder
            // 
            resources.ApplyResources(this.configurationPanelPlaceHolder, "configurationPanelPlaceHolder");
            this.configurationPanelPlaceHolder.Name = "configurationPanelPlaceHolder";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.profileLookUpEdit, 0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // profileLookUpEdit
            // 
            resources.ApplyResources(this.profileLookUpEdit, "profileLookUpEdit");
            this.profileLookUpEdit.Name = "profileLookUpEdit";
            this.profileLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("profileLookUpEdit.Properties.Buttons"))))});
            this.profileLookUpEdit.EditValueChanged += new System.EventHandler(this.profileLookUpEdit_EditValueChanged);
            // 
            // splitContainerControl3
            // 
            resources.ApplyResources(this.splitContainerControl3, "splitContainerControl3");
            this.splitContainerControl3.Name = "splitContainerControl3";
            this.splitContainerControl3.Panel1.Controls.Add(this.groupControlAvailableEvents);
            resources.ApplyResources(this.splitContainerControl3.Panel1, "splitContainerControl3.Panel1");
            this.splitContainerControl3.Panel2.Controls.Add(this.splitContainerControlEventConfiguration);
            resources.ApplyResources(this.splitContainerControl3.Panel2, "splitContainerControl3.Panel2");
            this.splitContainerControl3.SplitterPosition = 195;
            // 
            // groupControlAvailableEvents
            // 
            this.groupControlAvailableEvents.Controls.Add(this.tableLayoutPanel2);
            this.groupControlAvailableEvents.Controls.Add(this.eventConfigurationAvailableDataListBoxControl);
            resources.ApplyResources(this.groupControlAvailableEvents, "groupControlAvailableEvents");
            this.groupControlAvailableEvents.Name = "groupControlAvailableEvents";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.addEventSimpleButton, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.removeEventSimpleButton, 0, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // addEventSimpleButton
            // 
            resources.ApplyResources(this.addEventSimpleButton, "addEventSimpleButton");
            this.addEventSimpleButton.Name = "addEventSimpleButton";
            this.addEventSimpleButton.Click += new System.EventHandler(this.addEventSimpleButton_Click);
            // 
            // removeEventSimpleButton
            // 
            resources.ApplyResources(this.removeEventSimpleButton, "removeEventSimpleButton");
            this.removeEventSimpleButton.Name = "removeEventSimpleButton";
            this.removeEventSimpleButton.Click += new System.EventHandler(this.removeEventSimpleButton_Click);
            // 
            // eventConfigurationAvailableDataListBoxControl
            // 
            resources.ApplyResources(this.eventConfigurationAvailableDataListBoxControl, "eventConfigurationAvailableDataListBoxControl");
            this.eventConfigurationAvailableDataListBoxControl.Name = "eventConfigurationAvailableDataListBoxControl";
            // 
            // splitContainerControlEventConfiguration
            // 
            resources.ApplyResources(this.splitContainerControlEventConfiguration, "splitContainerControlEventConfiguration");
            this.splitContainerControlEventConfiguration.Horizontal = false;
            this.splitContainerControlEventConfiguration.Name = "splitContainerControlEventConfiguration";
            this.splitContainerControlEventConfiguration.Panel1.Controls.Add(this.eventsGridControl);
            resources.ApplyResources(this.splitContainerControlEventConfiguration.Panel1, "splitContainerControlEventConfiguration.Panel1");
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
            this.activeFromRepositoryItemDateEdit.CalendarTimeProperties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4);
            this.activeFromRepositoryItemDateEdit.CalendarTimeProperties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Default;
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
            this.activeToRepositoryItemDateEdit.CalendarTimeProperties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4);
            this.activeToRepositoryItemDateEdit.CalendarTimeProperties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Default;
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
            // configurationColumn1
            // 
            resources.ApplyResources(this.configurationColumn1, "configurationColumn1");
            this.configurationColumn1.ColumnEdit = this.configNameRepositoryItemTextEdit;
            this.configurationColumn1.FieldName = "StatusName";
            this.configurationColumn1.MinWidth = 50;
            this.configurationColumn1.Name = "configurationColumn1";
            // 
            // configNameRepositoryItemTextEdit
            // 
            resources.ApplyResources(this.configNameRepositoryItemTextEdit, "configNameRepositoryItemTextEdit");
            this.configNameRepositoryItemTextEdit.Name = "configNameRepositoryItemTextEdit";
            // 
            // dateColumn1
            // 
            resources.ApplyResources(this.dateColumn1, "dateColumn1");
            this.dateColumn1.FieldName = "ConfigTime";
            this.dateColumn1.MinWidth = 90;
            this.dateColumn1.Name = "dateColumn1";
            this.dateColumn1.OptionsColumn.AllowEdit = false;
            this.dateColumn1.OptionsColumn.ReadOnly = true;
            // 
            // differentialColumn1
            // 
            resources.ApplyResources(this.differentialColumn1, "differentialColumn1");
            this.differentialColumn1.FieldName = "DifferentialName";
            this.differentialColumn1.MinWidth = 50;
            this.differentialColumn1.Name = "differentialColumn1";
            this.differentialColumn1.OptionsColumn.AllowEdit = false;
            this.differentialColumn1.OptionsColumn.ReadOnly = true;
            // 
            // statusIdColumn1
            // 
            this.statusIdColumn1.FieldName = "StatusID";
            this.statusIdColumn1.MinWidth = 50;
            this.statusIdColumn1.Name = "statusIdColumn1";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.eventTabPage;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.eventTabPage,
            this.modulesTabPage,
            this.globalsTabPage});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // eventTabPage
            // 
            this.eventTabPage.Controls.Add(this.splitContainerControl3);
            this.eventTabPage.Name = "eventTabPage";
            resources.ApplyResources(this.eventTabPage, "eventTabPage");
            // 
            // modulesTabPage
            // 
            this.modulesTabPage.Controls.Add(this.splitContainerControl1);
            this.modulesTabPage.Name = "modulesTabPage";
            resources.ApplyResources(this.modulesTabPage, "modulesTabPage");
            // 
            // globalsTabPage
            // 
            this.globalsTabPage.Controls.Add(this.splitContainerControl2);
            this.globalsTabPage.Name = "globalsTabPage";
            resources.ApplyResources(this.globalsTabPage, "globalsTabPage");
            // 
            // infoToolStripStatusLabel
            // 
            this.infoToolStripStatusLabel.Name = "infoToolStripStatusLabel";
            resources.ApplyResources(this.infoToolStripStatusLabel, "infoToolStripStatusLabel");
            // 
            // objectToolStripStatusLabel
            // 
            this.objectToolStripStatusLabel.Name = "objectToolStripStatusLabel";
            resources.ApplyResources(this.objectToolStripStatusLabel, "objectToolStripStatusLabel");
            // 
            // dataUpdatedAtToolStripStatusLabel
            // 
            this.dataUpdatedAtToolStripStatusLabel.Name = "dataUpdatedAtToolStripStatusLabel";
            resources.ApplyResources(this.dataUpdatedAtToolStripStatusLabel, "dataUpdatedAtToolStripStatusLabel");
            // 
            // eventTransportErrorProvider
            // 
            this.eventTransportErrorProvider.ContainerControl = this;
            // 
            // eventConfigurationErrorProvider
            // 
            this.eventConfigurationErrorProvider.ContainerControl = this;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "SourceName";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Low";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "High";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewCalendarColumn1
            // 
            resources.ApplyResources(this.dataGridViewCalendarColumn1, "dataGridViewCalendarColumn1");
            this.dataGridViewCalendarColumn1.Name = "dataGridViewCalendarColumn1";
            // 
            // dataGridViewCalendarColumn2
            // 
            resources.ApplyResources(this.dataGridViewCalendarColumn2, "dataGridViewCalendarColumn2");
            this.dataGridViewCalendarColumn2.Name = "dataGridViewCalendarColumn2";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "EventConfigurationId";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "ConfigurationId";
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "StatusId";
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "ClientDataSourceId";
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "Critical";
            resources.ApplyResources(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "a0";
            resources.ApplyResources(this.dataGridViewTextBoxColumn9, "dataGridViewTextBoxColumn9");
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "a1";
            resources.ApplyResources(this.dataGridViewTextBoxColumn10, "dataGridViewTextBoxColumn10");
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "a2";
            resources.ApplyResources(this.dataGridViewTextBoxColumn11, "dataGridViewTextBoxColumn11");
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "a3";
            resources.ApplyResources(this.dataGridViewTextBoxColumn12, "dataGridViewTextBoxColumn12");
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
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
            // sendMethodLookUpEdit
            // 
            resources.ApplyResources(this.sendMethodLookUpEdit, "sendMethodLookUpEdit");
            this.sendMethodLookUpEdit.Name = "sendMethodLookUpEdit";
            this.sendMethodLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sendMethodLookUpEdit.Properties.Buttons"))))});
            // 
            // sendMethodLabel
            // 
            resources.ApplyResources(this.sendMethodLabel, "sendMethodLabel");
            this.sendMethodLabel.Name = "sendMethodLabel";
            // 
            // saveFullButton
            // 
            resources.ApplyResources(this.saveFullButton, "saveFullButton");
            this.saveFullButton.Name = "saveFullButton";
            this.saveFullButton.Click += new System.EventHandler(this.saveFullButton_Click);
            // 
            // saveChangesButton
            // 
            resources.ApplyResources(this.saveChangesButton, "saveChangesButton");
            this.saveChangesButton.Name = "saveChangesButton";
            this.saveChangesButton.Click += new System.EventHandler(this.saveChangesButton_Click);
            // 
            // updateFromServerButton
            // 
            resources.ApplyResources(this.updateFromServerButton, "updateFromServerButton");
            this.updateFromServerButton.Name = "updateFromServerButton";
            this.updateFromServerButton.Click += new System.EventHandler(this.updateFromServerButton_Click);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.CausesValidation = false;
            this.closeButton.Name = "closeButton";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // saveAsTemplateButton
            // 
            resources.ApplyResources(this.saveAsTemplateButton, "saveAsTemplateButton");
            this.saveAsTemplateButton.Name = "saveAsTemplateButton";
            this.saveAsTemplateButton.Click += new System.EventHandler(this.saveAsTemplateButton_Click);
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
            this.Load += new System.EventHandler(this.ConfigurationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFooter)).EndInit();
            this.panelControlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlConfigurationBase)).EndInit();
            this.splitContainerControlConfigurationBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.globalListsBoxesControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moduleListBoxControl)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.profileLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlAvailableEvents)).EndInit();
            this.groupControlAvailableEvents.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eventConfigurationAvailableDataListBoxControl)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.configNameRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.eventTabPage.ResumeLayout(false);
            this.modulesTabPage.ResumeLayout(false);
            this.globalsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventConfigurationErrorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sendMethodLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripStatusLabel objectToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel dataUpdatedAtToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel infoToolStripStatusLabel;
        private ErrorProviderFix eventTransportErrorProvider;
        private ErrorProviderFix eventConfigurationErrorProvider;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Jalterex.Windows.Forms.DataGridViewCalendarColumn dataGridViewCalendarColumn1;
        private Jalterex.Windows.Forms.DataGridViewCalendarColumn dataGridViewCalendarColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn configurationColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn dateColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn differentialColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn statusIdColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit configNameRepositoryItemTextEdit;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage eventTabPage;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraEditors.GroupControl groupControlAvailableEvents;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton addEventSimpleButton;
        private DevExpress.XtraEditors.SimpleButton removeEventSimpleButton;
        private DevExpress.XtraEditors.ListBoxControl eventConfigurationAvailableDataListBoxControl;
        private DevExpress.XtraTab.XtraTabPage modulesTabPage;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.ListBoxControl moduleListBoxControl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Panel configurationPanelPlaceHolder;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.LookUpEdit profileLookUpEdit;
        private DevExpress.XtraTab.XtraTabPage globalsTabPage;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraEditors.ListBoxControl globalListsBoxesControl;
        private System.Windows.Forms.Panel globalConfigurationPlaceholderPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LookUpEdit sendMethodLookUpEdit;
        private System.Windows.Forms.Label sendMethodLabel;
        private DevExpress.XtraEditors.SimpleButton saveFullButton;
        private DevExpress.XtraEditors.SimpleButton saveChangesButton;
        private DevExpress.XtraEditors.SimpleButton updateFromServerButton;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.SimpleButton saveAsTemplateButton;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlEventConfiguration;
        private DevExpress.XtraGrid.GridControl eventsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView eventsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn SourceName;
        private DevExpress.XtraGrid.Columns.GridColumn Low;
        private DevExpress.XtraGrid.Columns.GridColumn High;
        private DevExpress.XtraGrid.Columns.GridColumn Condition;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit conditionRepositoryItemLookUpEdit;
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
        private DevExpress.XtraGrid.Columns.GridColumn Critical;
        private DevExpress.XtraGrid.Columns.GridColumn a0;
        private DevExpress.XtraGrid.Columns.GridColumn a1;
        private DevExpress.XtraGrid.Columns.GridColumn a2;
        private DevExpress.XtraGrid.Columns.GridColumn a3;
        private DevExpress.XtraGrid.GridControl eventTransportGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView eventTransportGridView;
        private DevExpress.XtraGrid.Columns.GridColumn addressGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn eventTransportGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit eventTransportRepositoryItemLookUpEdit;
        private DevExpress.XtraGrid.Columns.GridColumn messageGridColumn;
    }
}
