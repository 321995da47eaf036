/*
 * Loads the configuration of one FM34 module, or of one global template, from the web service as a
 * DataSet and lets the user edit it on two tabs. The events tab edits event configurations and
 * their transports. The module tab shows one configuration panel at a time from a list box. The
 * selected status row drives everything else: SetFilter narrows the events view and every panel to
 * that row's StatusId and ConfigurationId, and PushData and PullData move values between the
 * CONFIGURATIONVALUE table and the panels. Edits to event rows are copied into IO parameters of
 * CONFIGURATIONVALUE by a RowChanged handler. Saving pulls panel data, copies and trims the
 * DataSet to the current configuration, sends it, and reloads. The constructors only build
 * controls and panels; data arrives when the form's Load event calls LoadConfiguration, and user
 * rights decide which panels, tabs and buttons exist.
 */
namespace tavl.FM4Configuration.FM34
{
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web.Services.Protocols;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using Jalterex.Windows.Forms;
    using tavl;
    using Telleza.Common;
    using Telleza.Common.Track;
    using Telleza.SoapUtilities;
    using Jalterex.Data;
    using Jalterex.Logging;
    using Dout1ScenarioPanel = tavl.FM4Configuration.FM12.Dout1ScenarioPanel;
    using Dout2ScenarioPanel = tavl.FM4Configuration.FM12.Dout2ScenarioPanel;

    #endregion

    /// <summary>
    /// Works in one of two modes chosen by the constructor: per object (object id) or global
    /// template (configuration id, GlobalTemplateConfigurationMode true).
    /// </summary>
    public class ConfigurationForm : ConfigurationXtraFormBase
    {
        /// <summary>
        /// Keys of the send method lookup, passed as sendMethod to the save calls; the save
        /// handlers also send 0 when the lookup is hidden.
        /// </summary>
        private const int SendMethodGprs = 0;
        private const int SendMethodSms = 1;
        private const int SendMethodGprSorSms = 2;

        /// <summary>
        /// Passed to ObjectSelector and, cast to int, to the global configuration service calls.
        /// </summary>
        public static readonly ModuleType ModuleType = ModuleType.Fm34;
        /// <summary>
        /// Name of the DataSet table that maps a DataSourceNameId to an IOProperty number;
        /// Table_RowChanged, PushData, GetBindingNumber and GetBindingName read it.
        /// </summary>
        public static readonly String IoPropertyMappingTableName = "FM34IOPROPERTYMAPPING";

        /// <summary>
        /// Panels in list box order, each keyed by its caption; filled only for users who may
        /// configure the module, so otherwise PushData, PullData and SetFilter loop over nothing.
        /// </summary>
        private readonly List<KeyValuePair<string, IConfigurationPanel>> _configurationList = new List<KeyValuePair<string, IConfigurationPanel>>();
        /// <summary>
        /// ClientDataSourceIds of the object's own DATASOURCE rows, skipping DBNull; rebuilt on
        /// each load and used to limit events and available sources to these ids.
        /// </summary>
        private readonly List<int> _objectClientDataSourceIdList = new List<int>();

        private readonly ILog _logger;
        private readonly int _objectId;
        private readonly string _objectNumber; 
        /// <summary>
        /// Index last shown by SwitchPanel; starting at -1 makes the first selection always show a
        /// panel.
        /// </summary>
        private int _prevIndex = -1;

        /// <summary>
        /// Given by the template constructor and replaced after a global load by the
        /// ConfigurationId of the first CONFIGURATION row; SaveConfiguration sends it back for
        /// template saves.
        /// </summary>
        private int _configurationId;
        /// <summary>
        /// Whole DataSet from the service; set to null after an "Application" error, which stops
        /// the rest of loading and makes SaveConfiguration return at once.
        /// </summary>
        private DataSet _configuration;
        private DataView _statusDataView;
        private DataView _dataSourceDataView;
        private DataView _clientDataSourceDataView;
        private DataView _eventConfigurationDataView;
        private DataView _allEventTransportDataView;
        private DataView _eventTransportDataView;
        private BindingSource _configStatusBindingSource;
        /// <summary>
        /// Reset before the status grid is filled and set by ApplyConfigurationStatusItemProperties
        /// when a row is Active; without it the save changes button is disabled for objects.
        /// </summary>
        private bool _activeConfigurationPressent;
        /// <summary>
        /// These three panels sit in fields because the form calls them directly, apart from the
        /// shared IConfigurationPanel calls.
        /// </summary>
        private readonly IoPanel _iopanel;
        private readonly SmsEventsNumbersPanel _smsEventsNumbersPanel;
        private readonly SmsEventUserControl _smsEventUserControl;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label sendMethodLabel;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage eventsTabPage;
        private DevExpress.XtraTab.XtraTabPage moduleTabPage;
        private DevExpress.XtraEditors.ListBoxControl eventConfigurationAvailableDataListBox;
        private DevExpress.XtraGrid.GridControl eventsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView eventsGridView;
        private DevExpress.XtraEditors.SimpleButton removeEventButton;
        private DevExpress.XtraEditors.SimpleButton addEventButton;
        private DevExpress.XtraEditors.ListBoxControl configurationListBox;
        private System.Windows.Forms.Panel configurationPanelPlaceHolder;
        private DevExpress.XtraEditors.SimpleButton saveChangesButton;
        private DevExpress.XtraEditors.SimpleButton saveAsTemplateButton;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.SimpleButton updateFromServerButton;
        private DevExpress.XtraEditors.SimpleButton saveFullButton;
        private DevExpress.XtraEditors.LookUpEdit sendMethodLookUpEdit;
        private DevExpress.XtraGrid.Columns.GridColumn SourceName;
        private DevExpress.XtraGrid.Columns.GridColumn Low;
        private DevExpress.XtraGrid.Columns.GridColumn High;
        private DevExpress.XtraGrid.Columns.GridColumn Condition;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit conditionRepositoryItemLookUpEdit;
        private DevExpress.XtraGrid.Columns.GridColumn Panic;
        private DevExpress.XtraGrid.Columns.GridColumn ValidityPeriod;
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
        private DevExpress.XtraGrid.Columns.GridColumn messageGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit eventTransportRepositoryItemLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit validityPeriodRepositoryItemCheckEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraEditors.GroupControl groupControlAvailableEvents;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlEventConfiguration;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        /// <summary>
        /// Builds controls, hooks grid events and creates panels according to user rights; no data
        /// is read here, because the constructors that set _objectId or _configurationId run their
        /// own bodies only after this one.
        /// </summary>
        public ConfigurationForm()
        {
            InitializeComponent();
            // Grid columns come from InitializeComponent; without this, binding the DataView would
            // add a column for every DataTable column.
            eventsGridView.OptionsBehavior.AutoPopulateColumns = false;
            
            SetConfigurationStatusGridView();

            // Handlers for the events grid, the validity check box, the status grid and the
            // transport grid; the button and tab handlers are wired in InitializeComponent.
            eventsGridView.FocusedRowChanged += eventsGridView_FocusedRowChanged;
            eventsGridView.ShowingEditor += eventsGridView_ShowingEditor;
            validityPeriodRepositoryItemCheckEdit.EditValueChanging += ValidityPeriodColumnEdit_EditValueChanging;
            validityPeriodRepositoryItemCheckEdit.CheckedChanged += validityPeriodRepositoryItemCheckEdit_CheckedChanged;
            ConfigurationStatusesGridView.FocusedRowChanged += ConfigurationStatusesGridView_FocusedRowChanged;
            eventsGridView.ValidateRow += eventsGridView_ValidateRow;
            eventTransportGridView.ValidateRow += eventTransportGridView_ValidateRow;
            eventTransportGridView.KeyDown += eventTransportGridView_KeyDown;


            // The send method lookup appears only for module rights; its ValueMember is Key, so
            // EditValue holds one of the SendMethod constants.
            if (UserRights.GetInstance().CanConfigureModule())
            {
                List<KeyValuePair<int, string>> keys = new List<KeyValuePair<int, string>>
                                                           {
                                                               new KeyValuePair<int, string>(SendMethodGprs, tavl.Properties.Resources.SendMethod_GPRS),
                                                               new KeyValuePair<int, string>(SendMethodSms, tavl.Properties.Resources.SendMethod_SMS),
                                                               new KeyValuePair<int, string>(SendMethodGprSorSms, tavl.Properties.Resources.SendMethod_GPRSorSMS)
                                                           };
                sendMethodLookUpEdit.Properties.DisplayMember = "Value";
                sendMethodLookUpEdit.Properties.ValueMember = "Key";
                sendMethodLookUpEdit.Properties.DataSource = keys;

                // Only the caption column is shown in the dropdown.
                sendMethodLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Value"));
            }
            else
            {
                sendMethodLabel.Visible = false;
                sendMethodLookUpEdit.Visible = false;
            }


            _logger = LogManager.GetLogger(GetType());

            _iopanel = new IoPanel();
            _smsEventsNumbersPanel = new SmsEventsNumbersPanel();
            _smsEventUserControl = new SmsEventUserControl(this);
            // The order of Add calls is the list box order; GoToPanel and SwitchPanel work with
            // indexes into this list.
            if (UserRights.GetInstance().CanConfigureModule())
            {
                _configurationList.Add(new KeyValuePair<String, IConfigurationPanel>(tavl.Properties.Resources.SystemLabel, new SystemPanel()));
                _configurationList.Add(new KeyValuePair<String, IConfigurationPanel>(tavl.Properties.Resources.RecordsLabel, new RecordsPanel()));
                _configurationList.Add(new KeyValuePair<String, IConfigurationPanel>(tavl.Properties.Resources.GPRSLabel, new GprsPanel()));
                _configurationList.Add(new KeyValuePair<String, IConfigurationPanel>(tavl.Properties.Resources.SMSLabel, new SmsPanel()));
                _configurationList.Add(new KeyValuePair<String, IConfigurationPanel>(tavl.Properties.Resources.SmsConfig_PhoneNumbers, _smsEventsNumbersPanel));
                _configurationList.Add(new KeyValuePair<String, IConfigurationPanel>(tavl.Properties.Resources.SmsEvents, _smsEventUserControl));
                _configurationList.Add(new KeyValuePair<String, IConfigurationPanel>(tavl.Properties.Resources.OperatorsListPanel, new OperatorsListPanel()));

                // The three data acquisition panels are the same class and differ only by the mode
                // they are given.
                _configurationList.Add(new KeyValuePair<String, IConfigurationPanel>(tavl.Properties.Resources.Data_Acquisition_Mode_Home, new DataAcquisitionModePanel(DataAcquisitionMode.Home)));
                _configurationList.Add(new KeyValuePair<String, IConfigurationPanel>(tavl.Properties.Resources.Data_Acquisition_Mode_Roaming, new DataAcquisitionModePanel(DataAcquisitionMode.Roaming)));
                _configurationList.Add(new KeyValuePair<String, IConfigurationPanel>(tavl.Properties.Resources.Data_Acquisition_Mode_Unknown, new DataAcquisitionModePanel(DataAcquisitionMode.Unknown)));


                // The Dout scenario panels are the FM12 classes, brought in through the using
                // aliases.
                _configurationList.Add(new KeyValuePair<String, IConfigurationPanel>(tavl.Properties.Resources.Dout1ScenarioPanel, new Dout1ScenarioPanel()));
                _configurationList.Add(new KeyValuePair<String, IConfigurationPanel>(tavl.Properties.Resources.Dout2ScenarioPanel, new Dout2ScenarioPanel()));
                _configurationList.Add(new KeyValuePair<String, IConfigurationPanel>(tavl.Properties.Resources.TripPanel, new TripPanel()));
                _configurationList.Add(new KeyValuePair<String, IConfigurationPanel>(tavl.Properties.Resources.AutoGeofencingPanel, new AutoGeofencingPanel()));
                _configurationList.Add(new KeyValuePair<String, IConfigurationPanel>(tavl.Properties.Resources.IOLabel, _iopanel));
                // Key is the caption shown; Value makes SelectedValue the panel object that
                // SwitchPanel reads.
                configurationListBox.DisplayMember = "Key";
                configurationListBox.ValueMember = "Value";
                configurationListBox.DataSource = _configurationList;
                // Any panel can ask to jump to another panel type; ConfigurationForm_FormClosing
                // removes these subscriptions.
                _configurationList.ForEach(c => c.Value.SelectConfigurationPanel += ConfigurationPanel_SelectConfigurationPanel);
            }
            else
            {
                // Without module rights the module tab and template saving go away and
                // _configurationList stays empty.
                tabControl.TabPages.Remove(moduleTabPage);
                saveAsTemplateButton.Enabled = false;
            }
            if (!UserRights.GetInstance().CanConfigureEvents())
            {
                addEventButton.Enabled = false;
                removeEventButton.Enabled = false;
            }
            // Full save and reload are disabled only when the user has neither right.
            if (!UserRights.GetInstance().CanConfigureEvents() && !UserRights.GetInstance().CanConfigureModule())
            {
                saveFullButton.Enabled = false;
                updateFromServerButton.Enabled = false;
            }
        }

      
        /// <summary>
        /// The authorised phone numbers table held by the SMS numbers panel.
        /// </summary>
        public DataTable SmsEventsNumbersDataTable
        {
            get { return _smsEventsNumbersPanel.AuthPhoneDataTable; }
        }

        /// <summary>
        /// Object mode: LoadConfiguration fetches the configuration with GetConfiguration3 for this
        /// object id.
        /// </summary>
        public ConfigurationForm(int objectId, string objectNumber)
            : this()
        {
            _objectId = objectId;
            _objectNumber = objectNumber;
        }

        /// <summary>
        /// Template mode: loading uses GetGlobalConfiguration2, saving uses
        /// SaveConfigurationAsGlobalTemplate, and filters skip the object data source limit; the
        /// panels already exist here because this() ran first, so they can be told the mode.
        /// </summary>
        public ConfigurationForm(int configurationId)
            : this()
        {
            _configurationId = configurationId;
            GlobalTemplateConfigurationMode = true;
            SetConfigurationMode(_configurationList.Select(x => x.Value));
        }

        /// <summary>
        /// Returns a lazy projection over the live list, so later changes to the list are seen when
        /// it is enumerated.
        /// </summary>
        public IEnumerable<IConfigurationPanel> GetConfigurationList()
        {
            return _configurationList.Select(panel => panel.Value);
        }

        /// <summary>
        /// For each status row handled, fills DifferentialName from the Differential flag and
        /// records whether an Active row exists.
        /// </summary>
        protected override void ApplyConfigurationStatusItemProperties(DataRowView row)
        {
            base.ApplyConfigurationStatusItemProperties(row);
            row["DifferentialName"] = (bool)row["Differential"] ? tavl.Properties.Resources.Changes : tavl.Properties.Resources.Full;
            if ((ConfigurationStatus)row["StatusId"] == ConfigurationStatus.Active)
            {
                _activeConfigurationPressent = true;
            }
        }

        /// <summary>
        /// Selects the first panel whose runtime type equals panelType exactly; a panel of a
        /// derived type does not match.
        /// </summary>
        public void GoToPanel(Type panelType)
        {
            if (_configurationList == null)
            {
                return;
            }

            var index = -1;
            foreach (var panel in _configurationList)
            {
                if (panel.Value.GetType() == panelType)
                {
                    index = _configurationList.IndexOf(panel);
                    break;
                }
            }

            if (index > -2)
            {
                // Setting SelectedIndex raises configurationListBox_SelectedIndexChanged, which
                // calls SwitchPanel to show the panel.
                configurationListBox.SelectedIndex = index;
            }
        }
        
        /// <summary>
        /// Puts the selected panel's control into the placeholder, docked to fill; nothing happens
        /// when the index has not changed, so the same panel is not added twice.
        /// </summary>
        private void SwitchPanel()
        {
            if (_prevIndex != configurationListBox.SelectedIndex)
            {
                // Clearing only detaches the controls; the panel objects stay in
                // _configurationList and keep their values.
                configurationPanelPlaceHolder.Controls.Clear();
                var panel = configurationListBox.SelectedValue as IConfigurationPanel;

                if (panel != null)
                {
                    // The SMS events panel refreshes its SMS numbers each time it is shown.
                    if (panel is SmsEventUserControl)
                    {
                        _smsEventUserControl.RenewSmsNumbers();
                    }
                    panel.PanelControl.Dock = DockStyle.Fill;
                    configurationPanelPlaceHolder.Controls.Add(panel.PanelControl);
                }
                _prevIndex = configurationListBox.SelectedIndex;
            }
        }

        /// <summary>
        /// Fetches the DataSet, builds the views, adds the ValidityPeriod column and hooks
        /// RowChanged, then loads statuses and, when any exist, events and module panels by rights.
        /// Called on form load, by the update button and after saves.
        /// </summary>
        private void LoadConfiguration()
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Loading FM34 module configuration data.");
            }

            try
            {
                // In template mode the ConfigurationId read back from the CONFIGURATION table
                // replaces _configurationId, so a later save targets that configuration.
                if (GlobalTemplateConfigurationMode)
                {
                    _configuration = SessionData.Service.GetGlobalConfiguration2(TrackData.ClientId, (int)ModuleType, _configurationId);
                    if (_configuration.Tables.Contains("CONFIGURATION") && _configuration.Tables["CONFIGURATION"].Rows.Count > 0)
                    {
                        _configurationId = Convert.ToInt32(_configuration.Tables["CONFIGURATION"].Rows[0]["ConfigurationId"], NumberFormatInfo.InvariantInfo);
                    }
                }
                else
                {
                    _configuration = SessionData.Service.GetConfiguration3(_objectId);
                }
            }
            catch (SoapException ex)
            {
                _logger.Error("While loading FM34 module configuration data.", ex);
                SoapErrorInfo details = SoapExceptionParser.ExtractError(ex);
                // The error code is compared case-insensitively; for "Application" the save
                // buttons are disabled and _configuration becomes null, so the null check below
                // ends loading.
                if (details.ErrorCode.Equals("Application", StringComparison.InvariantCultureIgnoreCase))
                {
                    saveFullButton.Enabled = false;
                    updateFromServerButton.Enabled = false;
                    saveAsTemplateButton.Enabled = false;
                    _configuration = null;
                    RtlAwareMessageBox.Show(this, details.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Any other server error is shown, and the data already loaded is kept as it is.
                    RtlAwareMessageBox.Show(this, details.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (_configuration == null)
            {
                return;
            }
            // Each table is optional; a missing table leaves its view as it was, which is null on
            // the first load.
            if (_configuration.Tables.IndexOf("STATUS") > -1)
            {
                PrepareStatusTable(_configuration.Tables["STATUS"]);
                _statusDataView = _configuration.Tables["STATUS"].DefaultView;
            }
            // Cleared first so a reload does not add the ids twice.
            _objectClientDataSourceIdList.Clear();
            if (_configuration.Tables.IndexOf("DATASOURCE") > -1)
            {
                _dataSourceDataView = _configuration.Tables["DATASOURCE"].DefaultView;
                foreach (DataRowView rowView in _dataSourceDataView)
                {
                    if (!(rowView["ClientDataSourceId"] is DBNull))
                    {
                        _objectClientDataSourceIdList.Add(Convert.ToInt32(rowView["ClientDataSourceId"], NumberFormatInfo.InvariantInfo));
                    }
                }
            }
            if (_configuration.Tables.IndexOf("CLIENTDATASOURCE") > -1)
            {
                _clientDataSourceDataView = _configuration.Tables["CLIENTDATASOURCE"].DefaultView;
            }
            if (_configuration.Tables.IndexOf("EVENTCONFIGURATION") > -1)
            {
                // ValidityPeriod is a bool column added on the client: true only when both
                // ActiveFrom and ActiveTo have values, so ActiveFrom set with ActiveTo DBNull
                // gives false.
                var validityPeriodColumn = new DataColumn
                                               {
                                                   ColumnName = "ValidityPeriod",
                                                   DataType = typeof(bool),
                                                   DefaultValue = false
                                               };
                _configuration.Tables["EVENTCONFIGURATION"].Columns.Add(validityPeriodColumn);
                foreach (DataRow row in _configuration.Tables["EVENTCONFIGURATION"].Rows)
                {
                    row["ValidityPeriod"] = (row["ActiveFrom"] != DBNull.Value) && (row["ActiveTo"] != DBNull.Value);
                }
                _eventConfigurationDataView = _configuration.Tables["EVENTCONFIGURATION"].DefaultView;
                // Subscribed after the ValidityPeriod loop, so filling that column does not run
                // Table_RowChanged for every row.
                _eventConfigurationDataView.Table.RowChanged +=Table_RowChanged ;
                
            }
            if (_configuration.Tables.IndexOf("ALLEVENTTRANSPORT") > -1)
            {
                _allEventTransportDataView = _configuration.Tables["ALLEVENTTRANSPORT"].DefaultView;
            }
            if (_configuration.Tables.IndexOf("EVENTTRANSPORT") > -1)
            {
                _eventTransportDataView = _configuration.Tables["EVENTTRANSPORT"].DefaultView;
            }
            // Events and module data load only when the status grid has at least one row.
            if (LoadConfigurationStatuses())
            {
                if (UserRights.GetInstance().CanConfigureEvents())
                {
                    LoadEventConfigration();
                    // Transport rows added in the transport grid get the focused event's
                    // EventConfigurationId through EventTransportTable_TableNewRow.
                    _eventTransportDataView.Table.TableNewRow += EventTransportTable_TableNewRow;
                }
                if (UserRights.GetInstance().CanConfigureModule())
                {
                    LoadModuleConfiguration();
                }
            }
            // For objects, saving changes needs an Active configuration; template mode always
            // allows it.
            if (!_activeConfigurationPressent && !GlobalTemplateConfigurationMode)
            {
                saveChangesButton.Enabled = false;
            }
        }

        /// <summary>
        /// Binding from configuration table to DataSource and IO property mapping tables.
        /// Event configuration table does not bind to IO properties because master/detail 
        /// relation from datasource to event configuration.
        /// </summary>
        void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {

            // Nothing is copied before the IO panel has a binding source or when there is no
            // DATASOURCE table.
            if(e.Row == null || _iopanel.BindingSource == null ||  !_configuration.Tables.Contains("DATASOURCE"))
            {
                return;
            }

            // Finds the DATASOURCE rows for the changed event's client data source; each is then
            // mapped through SourceNameId to an IO property.
            DataRow[] rows = _configuration.Tables["DATASOURCE"].Select(string.Format("ClientDataSourceId ={0}", e.Row["ClientDataSourceId"]));
            DataTable mapping = _configuration.Tables[IoPropertyMappingTableName];

            foreach (DataRow row in rows)
            {

               DataRow[] map = mapping.Select(string.Format("DataSourceNameId  ={0}", row["SourceNameId"]));
                // "-1" means no mapping; exactly one mapping row is needed, so zero or several
                // leave it at -1 and the row is skipped.
                string IOProperty= "-1";
                if (map.Length == 1)
                {
                    IOProperty = map[0]["IOProperty"].ToString();
                }

                if (IOProperty !="-1")
                {
                    // Each IO property owns a block of ten parameter ids starting at 300, and the
                    // filter takes the four after the base: IOProperty 2 gives id 320 and selects
                    // parameters 321 to 324 of the event's status only.
                    int id = 300 + (Convert.ToInt32(IOProperty) * 10);
                    DataRow[] result = _configuration.Tables["CONFIGURATIONVALUE"].Select(string.Format("StatusId = {0} AND ParameterId > {1} AND ParameterId < {2} ", e.Row["StatusId"], id, id + 5));

                    foreach (DataRow dr in result)
                    {
                        int paraneterId = Convert.ToInt32(dr["ParameterId"]);
                        if (id + 1 == paraneterId) {
                            // id+1 gets 2 when Critical is set, or Panic when that column exists
                            // and is not null, otherwise 1; Critical itself is always read.
                            if ((bool)e.Row["Critical"] ||
                                (e.Row.Table.Columns.Contains("Panic") && e.Row["panic"] != DBNull.Value && (bool)e.Row["Panic"]))
                            {
                                dr["ParameterValue"] = 2;
                            }
                            else
                            {
                                dr["ParameterValue"] = 1;
                            }
                        }
                        else if (id + 2 == paraneterId) {
                            dr["ParameterValue"] = e.Row["High"];
                        }
                        else if (id + 3 == paraneterId) {
                            dr["ParameterValue"] = e.Row["Low"];
                        }
                        else if (id + 4 == paraneterId) {
                            dr["ParameterValue"] = e.Row["Condition"];
                        }
                    }
                    // PushData reloads every panel from the updated CONFIGURATIONVALUE table so
                    // the IO panel shows the new values; it runs once per mapped data source row.
                    PushData();
                }
            }

        }

        /// <summary>
        /// Wraps the status view in a new BindingSource and returns true only when the status grid
        /// has rows, after focusing the first row, filtering without pulling and setting the title.
        /// </summary>
        private bool LoadConfigurationStatuses()
        {
            _configStatusBindingSource = new BindingSource(_statusDataView, string.Empty);
            if (UserRights.GetInstance().CanConfigureModule() && _statusDataView.Table.Columns.Contains("SendMethod"))
            {
                sendMethodLookUpEdit.DataBindings.Clear();
                // Two-way binding with OnPropertyChanged writes a new send method into the status
                // row as soon as it is picked.
                sendMethodLookUpEdit.DataBindings.Add("EditValue", _configStatusBindingSource, "SendMethod");
                sendMethodLookUpEdit.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }
            else
            {
                sendMethodLabel.Visible = false;
                sendMethodLookUpEdit.Visible = false;
            }

            // Reset here so only statuses from this load can set it through
            // ApplyConfigurationStatusItemProperties.
            _activeConfigurationPressent = false;
            FillConfigurationStatusGridView(_statusDataView);
            if (ConfigurationStatusesGridView.RowCount > 0)
            {
                ConfigurationStatusesGridView.FocusedRowHandle = 0;
                SetFilter(false);
                SetFormTitle();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives every panel the current status's values and filters them; PushData itself does
        /// nothing without a current status row.
        /// </summary>
        private void LoadModuleConfiguration()
        {
            if (_configuration != null)
            {
                PushData();
                SetFilter(false);
            }
        }

        /// <summary>
        /// Binds the available source list, the condition lookup, the events grid, the IO panel's
        /// events view and the transport lookup and grid.
        /// </summary>
        private void LoadEventConfigration()
        {
            eventConfigurationAvailableDataListBox.DisplayMember = "Name"; ;
            eventConfigurationAvailableDataListBox.ValueMember = "ClientDataSourceId";
            eventConfigurationAvailableDataListBox.DataSource = _clientDataSourceDataView;
            // Condition codes 0 to 4 match the IOOperand codes translated in GetBindingName.
            var conditionKeys = new List<KeyValuePair<int, string>>
                                    {
                                        new KeyValuePair<int, string>(0, tavl.Properties.Resources.OnRangeExit),
                                        new KeyValuePair<int, string>(1, tavl.Properties.Resources.OnRangeEntrance),
                                        new KeyValuePair<int, string>(2, tavl.Properties.Resources.OnBoth),
                                        new KeyValuePair<int, string>(3, tavl.Properties.Resources.Monitoring),
                                        new KeyValuePair<int, string>(4, tavl.Properties.Resources.Hysteresis)
                                    };
            conditionRepositoryItemLookUpEdit.DisplayMember = "Value";
            conditionRepositoryItemLookUpEdit.ValueMember = "Key";
            conditionRepositoryItemLookUpEdit.DataSource = conditionKeys;
            // New event rows come only from addEventButton_Click, never from the grid's own new
            // row.
            _eventConfigurationDataView.AllowNew = false;
            eventsGridControl.DataSource = _eventConfigurationDataView;
            _iopanel.EventsView = _eventConfigurationDataView;

            eventTransportRepositoryItemLookUpEdit.DisplayMember = "TransportName";
            eventTransportRepositoryItemLookUpEdit.ValueMember = "TransportId";
            eventTransportRepositoryItemLookUpEdit.DataSource = _allEventTransportDataView;
            // Picking a transport whose text is "Console" fills the focused transport row by
            // column index: column 2 with the event's source name and column 5 with a default
            // message pattern, so it depends on the EVENTTRANSPORT column order.
            eventTransportRepositoryItemLookUpEdit.EditValueChanged +=
                (sender, e) =>
                    {
                        LookUpEdit ddl = sender as LookUpEdit;

                        if (ddl != null && ddl.Text.Equals("Console", StringComparison.InvariantCultureIgnoreCase))
                        {
                            eventTransportGridView.GetDataRow(eventTransportGridView.FocusedRowHandle)[2] =
                                eventsGridView.GetFocusedRowCellValue(SourceName).ToString();

                            eventTransportGridView.GetDataRow(eventTransportGridView.FocusedRowHandle)[5] = "{object} {date} {time} {event}";
                        }
                    };
            eventTransportGridControl.DataSource = _eventTransportDataView;
        }

        /// <summary>
        /// Sends CONFIGURATIONVALUE to every panel for the current status; IoPanel and
        /// SmsEventUserControl also get copies of DATASOURCE (an empty table from DataSetUtilities
        /// when absent) and of the mapping table.
        /// </summary>
        private void PushData()
        {
            var currentConfigStatus = CurrentConfigStatusItem;
            if (currentConfigStatus != null)
            {
                foreach (var panel in _configurationList)
                {
                    panel.Value.PushData(_configuration.Tables["CONFIGURATIONVALUE"],-1,-1,currentConfigStatus.StatusId, currentConfigStatus.ConfigurationId);
                    if (panel.Value is IoPanel || panel.Value is SmsEventUserControl)
                    {
                        // DataTable.Copy gives these panels their own tables, so edits there do
                        // not change _configuration directly.
                        var tableArray = new[]
                                             {
                                                 _configuration.Tables.Contains("DATASOURCE") ? _configuration.Tables["DATASOURCE"].Copy() : DataSetUtilities.CreateDataSourceTable(),
                                                 _configuration.Tables[IoPropertyMappingTableName].Copy()
                                             };
                        panel.Value.SetDataEx(tableArray);
                    }
                }
            }
        }

        /// <summary>
        /// Store GUI values in underlying data tables.
        /// </summary>
        private void PullData()
        {
            // Each panel writes its edits back into the tables it was pushed.
            foreach (var panel in _configurationList)
            {
                panel.Value.PullData();
            }
        }
        /// <summary>
        /// Filters (shows configuration values for selected status) in all panels.
        /// </summary>
        /// <param name="pullData">If true, pulls data from panels before setting the filter.</param>
        private void SetFilter(bool pullData)
        {
            // Nothing is filtered when no status row is focused.
            var currentConfigStatus = CurrentConfigStatusItem;
            if (currentConfigStatus != null)
            {
                if (_eventConfigurationDataView != null)
                {
                    // With StatusId 3 and ConfigurationId 12 this gives "StatusId = 3 AND
                    // ConfigurationId = 12 ".
                    string filterString = string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ConfigurationId = {1} ",
                                                             currentConfigStatus.StatusId, currentConfigStatus.ConfigurationId);

                    // Objects with a non-Factory status also see only events of their own sources:
                    // ids 5 and 7 add " AND ClientDataSourceId IN('5','7')".
                    if (!GlobalTemplateConfigurationMode && currentConfigStatus.Status != ConfigurationStatus.Factory)
                    {
                        StringBuilder sb = new StringBuilder();

                        foreach (var dataSourceId in _objectClientDataSourceIdList)
                        {
                            if (sb.Length > 0)
                            {
                                sb.Append(",");
                            }
                            sb.AppendFormat("'{0}'", dataSourceId);
                        }

                        // An empty id list becomes IN('-1') so the IN clause is never empty.
                        if (sb.Length == 0)
                        {
                            sb.AppendFormat("'{0}'", -1);
                        }

                        filterString += " AND ClientDataSourceId IN(" + sb + ")";
                    }

                    _eventConfigurationDataView.RowFilter = filterString;
                }

                if (UserRights.GetInstance().CanConfigureEvents())
                {
                    SetAvailableDataSourcesInEventConfiguration();
                }

                SetEventTransportFilter();

                // Moves the BindingSource to the status row so the send method lookup shows that
                // status's SendMethod.
                var row = _configStatusBindingSource.Find("ConfigurationId", currentConfigStatus.ConfigurationId);
                if (row > -1)
                {
                    _configStatusBindingSource.Position = row;
                }

                foreach (var panel in _configurationList)
                {
                    // With pullData true, edits made under the old status are written to the
                    // tables before the panels switch to the new filter.
                    if (pullData)
                    {
                        panel.Value.PullData();

                    }
                    panel.Value.SetFilter(
                    -1,
                    -1,
                    currentConfigStatus.StatusId,
                    currentConfigStatus.ConfigurationId);
                }
            }
        }
        /// <summary>
        /// Collects configuration data and calls service to store it.
        /// </summary>
        /// <param name="differential">If true does differential configuration, otherwise does full configuration.</param>
        private void SaveConfiguration(bool differential, int sendMethod)
        {
            // Nothing is saved after an "Application" load error left the DataSet null.
            if (_configuration == null)
            {
                return;
            }
            var currentConfigStatus = CurrentConfigStatusItem;
            if (currentConfigStatus != null)
            {
                if (_logger.IsDebugEnabled)
                {
                    _logger.DebugFormat("Saving FM34 module configuration data: objectId = {0}, statusId = {1}, differential = {2}", _objectId, currentConfigStatus.StatusId, differential);
                }
                // PullData must run before FilterConfigurationDataSet, otherwise edits still held
                // by the panels would be missing from the copy that is sent.
                PullData();
                DataSet dataSetToSave = FilterConfigurationDataSet();
                DataUtil.SetAttributeMapping(dataSetToSave);

                if (GlobalTemplateConfigurationMode)
                {
                    // Template saves send _configurationId and always the Factory status; object
                    // saves send the current status id.
                    SessionData.Service.SaveConfigurationAsGlobalTemplate(
                        _configurationId,
                        TrackData.ClientId,
                        currentConfigStatus.ConfigurationName,
                        dataSetToSave,
                        (int)ConfigurationStatus.Factory,
                        (int)ModuleType,
                        differential,
                        sendMethod);

                }
                else
                {
                    SessionData.Service.SaveFm4Configuration(
                        _objectId,
                        dataSetToSave,
                        currentConfigStatus.StatusId,
                        differential,
                        sendMethod);
                }
            }
        }


        /// <summary>
        /// Saves current configuration as a template so it can be reused later for other objects.
        /// </summary>
        private int SaveAsTemplate()
        {
            var currentConfigStatus = CurrentConfigStatusItem;
            if (currentConfigStatus != null)
            {
                int configId = 0;

                var objectSelector = new ObjectSelector(ModuleType) { SaveGlobalCheckboxVisible = true };
                if (objectSelector.ShowDialog(this) == DialogResult.OK)
                {
                    PullData();

                    // A global template takes the module type that ObjectData gives for this
                    // object, and is saved as full with send method 0.
                    if (objectSelector.SaveGlobal)
                    {
                        int moduleType = ObjectData.Instance.GetObjectModuleType(_objectId);
                        configId = SessionData.Service.SaveConfigurationAsGlobalTemplate(-1, TrackData.ClientId,
                                                                objectSelector.TemplateName,
                                                                FilterConfigurationDataSet(),
                                                                currentConfigStatus.StatusId, moduleType, false, 0);
                    }
                    else
                    {
                        configId = SessionData.Service.SaveConfigurationAsTemplate(objectSelector.SelectedObjects,
                                                                 FilterConfigurationDataSet(),
                                                                 currentConfigStatus.StatusId);
                    }

                }
                return configId;
            }

            return -1;
        }

        /// <summary>
        /// Removes all sections from configuration that do not belong to selected status and configuration
        /// </summary>
        private DataSet FilterConfigurationDataSet()
        {
            var currentConfigStatus = CurrentConfigStatusItem;
            DataSet transformedDataSet = _configuration.Copy();
            if (transformedDataSet.Tables.Contains("CONFIGURATIONPARAMETER"))
            {
                transformedDataSet.Tables.Remove("CONFIGURATIONPARAMETER");
            }

            if (transformedDataSet.Tables.Contains("DATASOURCE"))
            {
                transformedDataSet.Tables.Remove("DATASOURCE");
            }

            if (transformedDataSet.Tables.Contains("CONFIGURATIONVALUE"))
            {
                DataTable config = transformedDataSet.Tables["CONFIGURATIONVALUE"];
                // Rows of other configurations are only marked deleted here and disappear at
                // AcceptChanges below.
                DataRow[] rows = config.Select(string.Format(CultureInfo.InvariantCulture, "ConfigurationId <> {0}", currentConfigStatus.ConfigurationId));
                foreach (DataRow row in rows)
                {
                    row.Delete();
                }
            }

            if (transformedDataSet.Tables.Contains("EVENTCONFIGURATION"))
            {
                // i advances only when a row is kept, because Rows.Remove shifts the next row into
                // slot i.
                for (int i = 0; i < transformedDataSet.Tables["EVENTCONFIGURATION"].Rows.Count; )
                {
                    DataRow row = transformedDataSet.Tables["EVENTCONFIGURATION"].Rows[i];
                    // Already deleted rows are skipped rather than read, since a deleted row's
                    // current values cannot be read; AcceptChanges then drops them, so the copy
                    // holds only current rows of this configuration.
                    if (row.RowState == DataRowState.Deleted || (int)row["ConfigurationId"] == currentConfigStatus.ConfigurationId)
                    {
                        i++;
                    }
                    else
                    {
                        transformedDataSet.Tables["EVENTCONFIGURATION"].Rows.Remove(row);
                    }
                }
            }
            // After this every remaining row is Unchanged, so the sent DataSet carries no pending
            // deletions.
            transformedDataSet.AcceptChanges();
            return transformedDataSet;
        }

        /// <summary>
        /// Sets the available sources in event configuration.
        /// </summary>
        private void SetAvailableDataSourcesInEventConfiguration()
        {
            
            if (UserRights.GetInstance().CanConfigureEvents() && tabControl.SelectedTabPage == eventsTabPage)
            {

                var currentConfigStatus = CurrentConfigStatusItem;
                if (_clientDataSourceDataView != null && currentConfigStatus != null)
                {
                    StringBuilder filterBuilder = new StringBuilder();
                    // With events for sources 4 and 9 this builds "ClientDataSourceId NOT IN('4',
                    // '9')"; Remove cuts the last ", ".
                    if (_eventConfigurationDataView != null && _eventConfigurationDataView.Count > 0)
                    {
                        filterBuilder.Append("ClientDataSourceId NOT IN(");
                        foreach (DataRowView element in _eventConfigurationDataView)
                        {
                            filterBuilder.Append("'");
                            filterBuilder.Append(element["ClientDataSourceId"]);
                            filterBuilder.Append("'");
                            filterBuilder.Append(", ");
                        }
                        filterBuilder.Remove(filterBuilder.Length - 2, 2);
                        filterBuilder.Append(')');
                    }

                    if (!GlobalTemplateConfigurationMode)
                    {
                        // not global configuration
                        if (currentConfigStatus.Status != ConfigurationStatus.Factory)
                        {
                            // show the data sources only from client specific data source list
                            StringBuilder sb = new StringBuilder();

                            foreach (var dataSourceId in _objectClientDataSourceIdList)
                            {
                                if (sb.Length > 0)
                                {
                                    sb.Append(",");
                                }
                                sb.AppendFormat("'{0}'", dataSourceId);
                            }

                            if (sb.Length == 0)
                            {
                                sb.AppendFormat("'{0}'", -1);
                            }

                            // Both parts are joined with AND; an empty filter shows every client
                            // data source.
                            if (filterBuilder.Length > 0)
                            {
                                filterBuilder.Append(" AND ");
                            }
                            filterBuilder.AppendFormat("ClientDataSourceId IN ({0})", sb);
                        }
                    }

                    _clientDataSourceDataView.RowFilter = filterBuilder.ToString();
                }
            }
        }

        /// <summary>
        /// Sets the event transport filter.
        /// </summary>
        private void SetEventTransportFilter()
        {
            // The transport view follows the focused event; with no focused event,
            // "EventConfigurationId = -1" is used.
            if (UserRights.GetInstance().CanConfigureEvents() && _eventTransportDataView != null)
            {
                if (_eventConfigurationDataView != null && eventsGridView.GetFocusedDataRow() != null && eventsGridView.FocusedRowHandle > -1)
                {
                    string filterString = "EventConfigurationId = " + eventsGridView.GetFocusedDataRow()["EventConfigurationId"];
                    _eventTransportDataView.RowFilter = filterString;
                }
                else
                {
                    _eventTransportDataView.RowFilter = "EventConfigurationId = -1";
                }
            }
        }

        /// <summary>
        /// Saves the configuration after doing several checks:
        /// 1. do the input controls contain valid values,
        /// </summary>
        /// <param name="differential">If true it does differential configuration, otherwise full configuration.</param>
        private void TrySaveConfiguration(bool differential, int sendMethod)
        {
            eventsGridView.Focus();
            saveFullButton.Focus();
            var currentConfigStatus = CurrentConfigStatusItem;
            // Saves only when validation passes and a status row is focused.
            if (Validate() && ConfigurationStatusesGridView.RowCount > 0 && currentConfigStatus != null)
            {
                bool performSave = false;
                if (!GlobalTemplateConfigurationMode)
                {
                    string message = string.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.SaveAsNewConfigQ,
                                                    currentConfigStatus.ConfigurationName);

                    // For objects the user must confirm; No is the default button, and only Yes
                    // saves.
                    var resultYesNo = XtraMessageBox.Show(
                        this,
                        message,
                        tavl.Properties.Resources.Save,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2);

                    if (resultYesNo == DialogResult.Yes)
                    {
                        performSave = true;
                    }
                }
                else
                {
                    performSave = true;
                }


                if (performSave)
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;

                        SaveConfiguration(differential, sendMethod);
                        // Reloading after the save shows the stored state and rebuilds all views.
                        LoadConfiguration();

                    }
                    catch (SoapException sex)
                    {
                        var details = SoapExceptionParser.ExtractError(sex);
                        // An "SmsLimit" error shows a notice; every other SOAP error is rethrown
                        // after the cursor is restored in finally.
                        if (details.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
                        {
                            RtlAwareMessageBox.Show(MainForm.Instance, tavl.Properties.Resources.ConfigSendingRestrictedOfSms, tavl.Properties.Resources.NotificationDialogCaption,
                                                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            throw;
                        }
                    }
                    finally
                    {
                        Cursor = Cursors.Default; 
                    }

                }
            }
        }

        /// <summary>
        /// New transport rows take the focused event's id as text, converted by the DataColumn to
        /// its type.
        /// </summary>
        private void EventTransportTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if (eventsGridView.GetFocusedRow() != null && eventsGridView.FocusedRowHandle > -1)
            {
                e.Row["EventConfigurationId"] = eventsGridView.GetFocusedDataRow()["EventConfigurationId"].ToString();
            }
        }

        #region Form controls events

        /// <summary>
        /// Loading here rather than in a constructor means _objectId or _configurationId is already
        /// set.
        /// </summary>
        private void ConfigurationForm_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            LoadConfiguration();
            Cursor = Cursors.Default;
        }

        private void configurationListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SwitchPanel();
        }

        private void saveFullButton_Click(object sender, EventArgs e)
        {
            // Without the lookup the send method is 0; a full save passes differential false.
            var sendMethod = 0;
            if (sendMethodLookUpEdit.Visible)
            {
                sendMethod = Convert.ToInt32(sendMethodLookUpEdit.EditValue, NumberFormatInfo.InvariantInfo);
            }
            TrySaveConfiguration(false, sendMethod);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void updateFromServerButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            LoadConfiguration();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Jumps to the panel type a panel asked for.
        /// </summary>
        private void ConfigurationPanel_SelectConfigurationPanel(object sender, SelectConfigurationPanelEventArgs e)
        {
            GoToPanel(e.SelectType);
        }

        /// <summary>
        /// Pulls the old status's edits, refilters all views and panels for the new status, and
        /// gives the IO panel the events view again.
        /// </summary>
        private void ConfigurationStatusesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SetFilter(true);
            SetEventTransportFilter();
            _iopanel.EventsView = _eventConfigurationDataView;
        }

        private void saveAsTemplateButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // A new configuration id above 0 reloads the data; 0 and -1 do not.
            if (SaveAsTemplate() > 0)
            {
                LoadConfiguration();
            }
            Cursor = Cursors.Default;
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAvailableDataSourcesInEventConfiguration();

            // Index 1 is the second tab page; there the IO panel gets the events view again.
            if (tabControl.SelectedTabPageIndex == 1)
            {
                _iopanel.EventsView = _eventConfigurationDataView;
            }

            // For objects the template button is visible only while the module tab is shown.
            if (!GlobalTemplateConfigurationMode)
            {
                saveAsTemplateButton.Visible = tabControl.SelectedTabPage == moduleTabPage;
            }
        }
        
        /// <summary>
        /// Adds an event row with default values for the source selected in the available list,
        /// then refreshes the lists.
        /// </summary>
        private void addEventButton_Click(object sender, EventArgs e)
        {
            var currentConfigStatus = CurrentConfigStatusItem;
            if (currentConfigStatus != null && eventConfigurationAvailableDataListBox.SelectedIndex > -1)
            {
                DataRow row = _eventConfigurationDataView.Table.NewRow();
                // The list box is bound to this filtered view, so its selected index is a row
                // index of the view.
                var source = _clientDataSourceDataView[eventConfigurationAvailableDataListBox.SelectedIndex];
                row["EventConfigurationId"] = NewEventConfigurationId(_eventConfigurationDataView);
                row["StatusId"] = currentConfigStatus.StatusId;
                row["ConfigurationId"] = currentConfigStatus.ConfigurationId;
                row["ClientDataSourceId"] = source["ClientDataSourceId"];
                row["SourceName"] = source["Name"];
                row["Low"] = 0;
                row["High"] = 0;
                row["Critical"] = false;
                row["ValidityPeriod"] = false;
                row["ActiveFrom"] = DBNull.Value;
                row["ActiveTo"] = DBNull.Value;
                if (_eventConfigurationDataView.Table.Columns.Contains("Condition"))
                {
                    row["Condition"] = 0;
                }
                // Adding the row raises RowChanged, so Table_RowChanged writes its values into the
                // IO parameters.
                _eventConfigurationDataView.Table.Rows.Add(row);
                // EventAdded ignores -1, so sources without an IO mapping only get the event row.
                EventAdded(GetBindingNumber(source["ClientDataSourceId"]));
            }
           
            // The added source leaves the available list, and the transport grid follows the
            // focused event.
            SetAvailableDataSourcesInEventConfiguration();
            SetEventTransportFilter();
        }


        /// <summary>
        /// Returns the IO property number for a client data source. Returns -1 when no data source
        /// row exists or the source has no mapping.
        /// </summary>
        private int GetBindingNumber(object clientDataSourceId)
        {
            int bindingNumber = -1;
            if (_dataSourceDataView != null)
            {
                DataRow[] result = _dataSourceDataView.Table.Select(string.Concat("ClientDataSourceId =", clientDataSourceId));

                if (result.Length > 0)
                {
                    object sourceNameId = result[0]["SourceNameId"];
                    result = _configuration.Tables[IoPropertyMappingTableName].DefaultView.Table.Select(string.Format("DataSourceNameId={0}", sourceNameId));
                    if (result.Length > 0)
                    {
                        bindingNumber = Convert.ToInt32(result[0]["IOProperty"]);
                    }
                }
                else
                {
                    return -1;
                }
            }
            return bindingNumber;
        }

        /// <summary>
        /// Returns the condition caption for the IO operand of a source's mapped IO property:
        /// OnRangeExit when there is no mapping, null when no DATASOURCE row matches or the operand
        /// is not 0 to 4.
        /// </summary>
        public object GetBindingName(object clientDataSourceId)
        {
            object bindingName = tavl.Properties.Resources.OnRangeExit;

            if (_dataSourceDataView != null)
            {
                DataRow[] result = _dataSourceDataView.Table.Select(string.Concat("ClientDataSourceId =", clientDataSourceId));

                if (result.Length > 0)
                {
                    object sourceNameId = result[0]["SourceNameId"];
                    result = _configuration.Tables[IoPropertyMappingTableName].DefaultView.Table.Select(string.Format("DataSourceNameId={0}", sourceNameId));
                    if (result.Length > 0)
                    {
                        int bindingNumber = Convert.ToInt32(result[0]["IOProperty"]);
                        // Moves the IO panel's BindingSource to the row at the IO property number,
                        // so calling this changes the panel's current row.
                        _iopanel.BindingSource.Position = bindingNumber;

                        var currentRow = _iopanel.BindingSource.Current as DataRowView;
                        if (currentRow != null)
                        {
                        // Operand codes 0 to 4 follow the condition lookup in
                        // LoadEventConfigration.
                        switch (currentRow["IOOperand"].ToString())
                        {
                            case "0":

                                bindingName = tavl.Properties.Resources.OnRangeExit;
                                break;
                            case "1":

                                bindingName = tavl.Properties.Resources.OnRangeEntrance;
                                break;
                            case "2":
                                bindingName = tavl.Properties.Resources.OnBoth;
                                break;
                            case "3":
                                bindingName = tavl.Properties.Resources.Monitoring;
                                break;
                            case "4":
                                bindingName = tavl.Properties.Resources.Hysteresis;
                                break;
                            default:
                                bindingName = null;
                                break;
                        }
                    }
                    }
                }
                else
                {
                    return null;
                }

            }
            return bindingName;
        }

        /// <summary>
        /// Deletes the focused event after first deleting every transport row the transport view
        /// shows for it.
        /// </summary>
        private void removeEventButton_Click(object sender, EventArgs e)
        {
            if (UserRights.GetInstance().CanConfigureEvents() && _eventConfigurationDataView != null)
            {
                int rowNumber = eventsGridView.GetFocusedDataSourceRowIndex();
                if (rowNumber < _eventConfigurationDataView.Count && rowNumber >= 0)
                {

                    // The count is read once, and index 0 is deleted each time, because each
                    // deleted row leaves the view and the next one moves to index 0.
                    int numRows = _eventTransportDataView.Count;
                    for (int i = 0; i < numRows; i++)
                    {
                        _eventTransportDataView.Delete(0);
                    }
                    

                    _eventConfigurationDataView.Delete(rowNumber);
                }

                SetAvailableDataSourcesInEventConfiguration();
                SetEventTransportFilter();
            }
        }

        #endregion

        #region Events Grid Events

        /// <summary>
        /// The transport grid follows the focused event.
        /// </summary>
        private void eventsGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SetEventTransportFilter();
        }

        /// <summary>
        /// Checking the box sets both dates to now and unchecking clears them, so ValidityPeriod
        /// stays true exactly when both dates are set.
        /// </summary>
        private void ValidityPeriodColumnEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (Convert.ToBoolean(e.NewValue))
            {
                eventsGridView.GetFocusedDataRow()["ActiveFrom"] = DateTime.Now;
                eventsGridView.GetFocusedDataRow()["ActiveTo"] = DateTime.Now;
            }
            else
            {
                eventsGridView.GetFocusedDataRow()["ActiveFrom"] = DBNull.Value;
                eventsGridView.GetFocusedDataRow()["ActiveTo"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Posts the check value at once so the row sees the new ValidityPeriod without leaving the
        /// cell.
        /// </summary>
        private void validityPeriodRepositoryItemCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            eventsGridView.PostEditor();
        }

        /// <summary>
        /// The date cells can be edited only while ValidityPeriod is checked.
        /// </summary>
        private void eventsGridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (eventsGridView.FocusedColumn.FieldName == "ActiveFrom" || eventsGridView.FocusedColumn.FieldName == "ActiveTo")
            {
                if (!Convert.ToBoolean(eventsGridView.GetFocusedRowCellValue("ValidityPeriod")))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Low and High must both parse as doubles in the current culture; when both fail, the High
        /// message replaces the Low one because it is set last.
        /// </summary>
        private void eventsGridView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            if (_eventConfigurationDataView == null)
            {
                return;
            }
            var provider = CultureInfo.CurrentCulture;
            string errorText = string.Empty;
            string errorValue = string.Empty;
            double number = Double.NaN;
            DataRowView row = (DataRowView)e.Row;
            if (row["Low"] == null || row["Low"] == DBNull.Value || !Double.TryParse(row["Low"].ToString(), NumberStyles.Float, provider, out number))
            {
                errorText = tavl.Properties.Resources.FieldMin;
                errorValue = number.ToString(provider);
                e.Valid = false;
            }
            number = Double.NaN;
            if (row["High"] == null || row["High"] == DBNull.Value || !Double.TryParse(row["High"].ToString(), NumberStyles.Float, provider, out number))
            {
                errorText = tavl.Properties.Resources.FieldMax;
                errorValue = number.ToString(provider);
                e.Valid = false;
            }
            if (!e.Valid)
            {
                e.ErrorText = string.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.ErrorInDataGridFieldFormat, errorText, errorValue);
            }
        }


        /// <summary>
        /// A transport row's Address must match the Regexp of its transport in ALLEVENTTRANSPORT;
        /// rows without a TransportId, or with an unknown one, pass.
        /// </summary>
        private void eventTransportGridView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            DataRowView row = (DataRowView)e.Row;

            if (row["TransportId"] != DBNull.Value)
            {
                DataRow[] result = _allEventTransportDataView.Table.Select(string.Concat("TransportId = ", row["TransportId"]));

                if (result.Length > 0)
                {
                    // Regex.IsMatch looks for a match anywhere in the address unless the pattern
                    // is anchored.
                    Regex regex = new Regex(result[0]["Regexp"].ToString());
                    if (!regex.IsMatch(row["Address"].ToString()))
                    {

                        string errorText = string.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.EventTransportError,
                            tavl.Properties.Resources.EventAddress,
                            row["Address"],
                            Environment.NewLine,
                            result[0]["Comment"]);

                        e.ErrorText = errorText;
                        // The events tab is selected so the failing transport row is visible with
                        // its error.
                        tabControl.SelectedTabPage = eventsTabPage;
                        e.Valid = false;
                    }
                }

            }

           
        }

        /// <summary>
        /// The Delete key removes the focused transport row.
        /// </summary>
        private void eventTransportGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                eventTransportGridView.DeleteRow(eventTransportGridView.FocusedRowHandle);
            }
        }

        private void saveChangesButton_Click(object sender, EventArgs e)
        {
            // Same as the full save but with differential true.
            var sendMethod = 0;
            if (sendMethodLookUpEdit.Visible)
            {
                sendMethod = Convert.ToInt32(sendMethodLookUpEdit.EditValue, NumberFormatInfo.InvariantInfo);
            }
            TrySaveConfiguration(true, sendMethod);
        }

        /// <summary>
        /// For a mapped IO property, puts the IO panel's BindingSource on the row at that number,
        /// sets IOPriority to 1 and commits it with EndEdit; negative values do nothing.
        /// </summary>
        private void EventAdded(int value)
        {
            if (value < 0)
            {
                return;
            }

            _iopanel.BindingSource.Position = value;

            var currentRow = _iopanel.BindingSource.Current as DataRowView;
            if (currentRow != null)
            {
                currentRow["IOPriority"] = 1;
                _iopanel.BindingSource.EndEdit(); 
            }
        }
        #endregion

        /// <summary>
        /// Removes the panel subscriptions added in the constructor.
        /// </summary>
        private void ConfigurationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _configurationList.ForEach(c => c.Value.SelectConfigurationPanel -= ConfigurationPanel_SelectConfigurationPanel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: events grid with transport grid below, module list with placeholder,
        /// footer buttons and send method lookup. The Panic column is bound to the Critical field,
        /// closeButton skips validation, and the button, tab, Load and FormClosing handlers are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationForm));
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            configurationListBox = new DevExpress.XtraEditors.ListBoxControl();
            configurationPanelPlaceHolder = new System.Windows.Forms.Panel();
            splitContainerControlEventConfiguration = new DevExpress.XtraEditors.SplitContainerControl();
            eventsGridControl = new DevExpress.XtraGrid.GridControl();
            eventsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            SourceName = new DevExpress.XtraGrid.Columns.GridColumn();
            Low = new DevExpress.XtraGrid.Columns.GridColumn();
            High = new DevExpress.XtraGrid.Columns.GridColumn();
            Condition = new DevExpress.XtraGrid.Columns.GridColumn();
            conditionRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            Panic = new DevExpress.XtraGrid.Columns.GridColumn();
            ValidityPeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            validityPeriodRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ActiveFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            activeFromRepositoryItemDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            ActiveTo = new DevExpress.XtraGrid.Columns.GridColumn();
            activeToRepositoryItemDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            EventConfigurationId = new DevExpress.XtraGrid.Columns.GridColumn();
            ConfigurationId = new DevExpress.XtraGrid.Columns.GridColumn();
            StatusId = new DevExpress.XtraGrid.Columns.GridColumn();
            ClientDataSourceId = new DevExpress.XtraGrid.Columns.GridColumn();
            Critical = new DevExpress.XtraGrid.Columns.GridColumn();
            a0 = new DevExpress.XtraGrid.Columns.GridColumn();
            a1 = new DevExpress.XtraGrid.Columns.GridColumn();
            a2 = new DevExpress.XtraGrid.Columns.GridColumn();
            a3 = new DevExpress.XtraGrid.Columns.GridColumn();
            eventTransportGridControl = new DevExpress.XtraGrid.GridControl();
            eventTransportGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            addressGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            eventTransportGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            eventTransportRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            messageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            groupControlAvailableEvents = new DevExpress.XtraEditors.GroupControl();
            eventConfigurationAvailableDataListBox = new DevExpress.XtraEditors.ListBoxControl();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            addEventButton = new DevExpress.XtraEditors.SimpleButton();
            removeEventButton = new DevExpress.XtraEditors.SimpleButton();
            sendMethodLabel = new System.Windows.Forms.Label();
            tabControl = new DevExpress.XtraTab.XtraTabControl();
            eventsTabPage = new DevExpress.XtraTab.XtraTabPage();
            moduleTabPage = new DevExpress.XtraTab.XtraTabPage();
            saveChangesButton = new DevExpress.XtraEditors.SimpleButton();
            saveAsTemplateButton = new DevExpress.XtraEditors.SimpleButton();
            closeButton = new DevExpress.XtraEditors.SimpleButton();
            updateFromServerButton = new DevExpress.XtraEditors.SimpleButton();
            saveFullButton = new DevExpress.XtraEditors.SimpleButton();
            sendMethodLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(panelControlFooter)).BeginInit();
            panelControlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControlConfigurationBase)).BeginInit();
            splitContainerControlConfigurationBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).BeginInit();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(configurationListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControlEventConfiguration)).BeginInit();
            splitContainerControlEventConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(eventsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(eventsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(conditionRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(validityPeriodRepositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(activeFromRepositoryItemDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(activeFromRepositoryItemDateEdit.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(activeToRepositoryItemDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(activeToRepositoryItemDateEdit.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(eventTransportGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(eventTransportGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(eventTransportRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl2)).BeginInit();
            splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControlAvailableEvents)).BeginInit();
            groupControlAvailableEvents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(eventConfigurationAvailableDataListBox)).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabControl)).BeginInit();
            tabControl.SuspendLayout();
            eventsTabPage.SuspendLayout();
            moduleTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(sendMethodLookUpEdit.Properties)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // panelControlFooter
            // 
            panelControlFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            panelControlFooter.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(panelControlFooter, "panelControlFooter");
            // 
            // splitContainerControlConfigurationBase
            // 
            splitContainerControlConfigurationBase.Panel2.Controls.Add(tabControl);
            resources.ApplyResources(splitContainerControlConfigurationBase, "splitContainerControlConfigurationBase");
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
            splitContainerControl1.Name = "splitContainerControl1";
            splitContainerControl1.Panel1.Controls.Add(configurationListBox);
            resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            splitContainerControl1.Panel2.Controls.Add(configurationPanelPlaceHolder);
            resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            splitContainerControl1.SplitterPosition = 172;
            // 
            // configurationListBox
            // 
            resources.ApplyResources(configurationListBox, "configurationListBox");
            configurationListBox.Name = "configurationListBox";
            configurationListBox.SelectedIndexChanged += new System.EventHandler(configurationListBox_SelectedIndexChanged);
            // 
            // configurationPanelPlaceHolder
            // 
            resources.ApplyResources(configurationPanelPlaceHolder, "configurationPanelPlaceHolder");
            configurationPanelPlaceHolder.Name = "configurationPanelPlaceHolder";
            // 
            // splitContainerControlEventConfiguration
            // 
            resources.ApplyResources(splitContainerControlEventConfiguration, "splitContainerControlEventConfiguration");
            splitContainerControlEventConfiguration.Horizontal = false;
            splitContainerControlEventConfiguration.Name = "splitContainerControlEventConfiguration";
            splitContainerControlEventConfiguration.Panel1.Controls.Add(eventsGridControl);
            resources.ApplyResources(splitContainerControlEventConfiguration.Panel1, "splitContainerControlEventConfiguration.Panel1");
            splitContainerControlEventConfiguration.Panel2.Controls.Add(eventTransportGridControl);
            resources.ApplyResources(splitContainerControlEventConfiguration.Panel2, "splitContainerControlEventConfiguration.Panel2");
            splitContainerControlEventConfiguration.SplitterPosition = 198;
            // 
            // eventsGridControl
            // 
            resources.ApplyResources(eventsGridControl, "eventsGridControl");
            eventsGridControl.MainView = eventsGridView;
            eventsGridControl.Name = "eventsGridControl";
            eventsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            conditionRepositoryItemLookUpEdit,
            activeFromRepositoryItemDateEdit,
            activeToRepositoryItemDateEdit,
            validityPeriodRepositoryItemCheckEdit});
            eventsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            eventsGridView});
            // 
            // eventsGridView
            // 
            eventsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            SourceName,
            Low,
            High,
            Condition,
            Panic,
            ValidityPeriod,
            ActiveFrom,
            ActiveTo,
            EventConfigurationId,
            ConfigurationId,
            StatusId,
            ClientDataSourceId,
            Critical,
            a0,
            a1,
            a2,
            a3});
            eventsGridView.GridControl = eventsGridControl;
            eventsGridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            eventsGridView.Name = "eventsGridView";
            eventsGridView.OptionsCustomization.AllowFilter = false;
            eventsGridView.OptionsMenu.EnableColumnMenu = false;
            eventsGridView.OptionsView.ShowGroupPanel = false;
            eventsGridView.OptionsView.ShowIndicator = false;
            // 
            // SourceName
            // 
            resources.ApplyResources(SourceName, "SourceName");
            SourceName.FieldName = "SourceName";
            SourceName.MinWidth = 60;
            SourceName.Name = "SourceName";
            SourceName.OptionsColumn.AllowEdit = false;
            SourceName.OptionsColumn.ReadOnly = true;
            // 
            // Low
            // 
            resources.ApplyResources(Low, "Low");
            Low.FieldName = "Low";
            Low.MinWidth = 50;
            Low.Name = "Low";
            // 
            // High
            // 
            resources.ApplyResources(High, "High");
            High.FieldName = "High";
            High.MinWidth = 50;
            High.Name = "High";
            // 
            // Condition
            // 
            resources.ApplyResources(Condition, "Condition");
            Condition.ColumnEdit = conditionRepositoryItemLookUpEdit;
            Condition.FieldName = "Condition";
            Condition.MinWidth = 90;
            Condition.Name = "Condition";
            Condition.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // conditionRepositoryItemLookUpEdit
            // 
            resources.ApplyResources(conditionRepositoryItemLookUpEdit, "conditionRepositoryItemLookUpEdit");
            conditionRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("conditionRepositoryItemLookUpEdit.Buttons"))))});
            conditionRepositoryItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("conditionRepositoryItemLookUpEdit.Columns"), resources.GetString("conditionRepositoryItemLookUpEdit.Columns1"))});
            conditionRepositoryItemLookUpEdit.Name = "conditionRepositoryItemLookUpEdit";
            conditionRepositoryItemLookUpEdit.ShowHeader = false;
            // 
            // Panic
            // 
            resources.ApplyResources(Panic, "Panic");
            Panic.FieldName = "Critical";
            Panic.MinWidth = 50;
            Panic.Name = "Panic";
            Panic.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            // 
            // ValidityPeriod
            // 
            resources.ApplyResources(ValidityPeriod, "ValidityPeriod");
            ValidityPeriod.ColumnEdit = validityPeriodRepositoryItemCheckEdit;
            ValidityPeriod.FieldName = "ValidityPeriod";
            ValidityPeriod.MinWidth = 80;
            ValidityPeriod.Name = "ValidityPeriod";
            ValidityPeriod.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            // 
            // validityPeriodRepositoryItemCheckEdit
            // 
            resources.ApplyResources(validityPeriodRepositoryItemCheckEdit, "validityPeriodRepositoryItemCheckEdit");
            validityPeriodRepositoryItemCheckEdit.Name = "validityPeriodRepositoryItemCheckEdit";
            // 
            // ActiveFrom
            // 
            resources.ApplyResources(ActiveFrom, "ActiveFrom");
            ActiveFrom.ColumnEdit = activeFromRepositoryItemDateEdit;
            ActiveFrom.FieldName = "ActiveFrom";
            ActiveFrom.MinWidth = 80;
            ActiveFrom.Name = "ActiveFrom";
            // 
            // activeFromRepositoryItemDateEdit
            // 
            resources.ApplyResources(activeFromRepositoryItemDateEdit, "activeFromRepositoryItemDateEdit");
            activeFromRepositoryItemDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("activeFromRepositoryItemDateEdit.Buttons"))))});
            activeFromRepositoryItemDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            activeFromRepositoryItemDateEdit.Name = "activeFromRepositoryItemDateEdit";
            // 
            // ActiveTo
            // 
            resources.ApplyResources(ActiveTo, "ActiveTo");
            ActiveTo.ColumnEdit = activeToRepositoryItemDateEdit;
            ActiveTo.FieldName = "ActiveTo";
            ActiveTo.MinWidth = 80;
            ActiveTo.Name = "ActiveTo";
            // 
            // activeToRepositoryItemDateEdit
            // 
            resources.ApplyResources(activeToRepositoryItemDateEdit, "activeToRepositoryItemDateEdit");
            activeToRepositoryItemDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("activeToRepositoryItemDateEdit.Buttons"))))});
            activeToRepositoryItemDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            activeToRepositoryItemDateEdit.Name = "activeToRepositoryItemDateEdit";
            // 
            // EventConfigurationId
            // 
            resources.ApplyResources(EventConfigurationId, "EventConfigurationId");
            EventConfigurationId.FieldName = "EventConfigurationId";
            EventConfigurationId.Name = "EventConfigurationId";
            // 
            // ConfigurationId
            // 
            resources.ApplyResources(ConfigurationId, "ConfigurationId");
            ConfigurationId.FieldName = "ConfigurationId";
            ConfigurationId.Name = "ConfigurationId";
            // 
            // StatusId
            // 
            resources.ApplyResources(StatusId, "StatusId");
            StatusId.FieldName = "StatusId";
            StatusId.Name = "StatusId";
            // 
            // ClientDataSourceId
            // 
            resources.ApplyResources(ClientDataSourceId, "ClientDataSourceId");
            ClientDataSourceId.FieldName = "ClientDataSourceId";
            ClientDataSourceId.Name = "ClientDataSourceId";
            // 
            // Critical
            // 
            resources.ApplyResources(Critical, "Critical");
            Critical.FieldName = "Critical";
            Critical.Name = "Critical";
            // 
            // a0
            // 
            resources.ApplyResources(a0, "a0");
            a0.FieldName = "a0";
            a0.Name = "a0";
            // 
            // a1
            // 
            resources.ApplyResources(a1, "a1");
            a1.FieldName = "a1";
            a1.Name = "a1";
            // 
            // a2
            // 
            resources.ApplyResources(a2, "a2");
            a2.FieldName = "a2";
            a2.Name = "a2";
            // 
            // a3
            // 
            resources.ApplyResources(a3, "a3");
            a3.FieldName = "a3";
            a3.Name = "a3";
            // 
            // eventTransportGridControl
            // 
            resources.ApplyResources(eventTransportGridControl, "eventTransportGridControl");
            eventTransportGridControl.MainView = eventTransportGridView;
            eventTransportGridControl.Name = "eventTransportGridControl";
            eventTransportGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            eventTransportRepositoryItemLookUpEdit});
            eventTransportGridControl.UseEmbeddedNavigator = true;
            eventTransportGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            eventTransportGridView});
            // 
            // eventTransportGridView
            // 
            eventTransportGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            addressGridColumn,
            eventTransportGridColumn,
            messageGridColumn});
            eventTransportGridView.GridControl = eventTransportGridControl;
            eventTransportGridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            eventTransportGridView.Name = "eventTransportGridView";
            eventTransportGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            eventTransportGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            eventTransportGridView.OptionsCustomization.AllowFilter = false;
            eventTransportGridView.OptionsMenu.EnableColumnMenu = false;
            eventTransportGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            eventTransportGridView.OptionsView.ShowGroupPanel = false;
            // 
            // addressGridColumn
            // 
            resources.ApplyResources(addressGridColumn, "addressGridColumn");
            addressGridColumn.FieldName = "Address";
            addressGridColumn.MinWidth = 80;
            addressGridColumn.Name = "addressGridColumn";
            // 
            // eventTransportGridColumn
            // 
            resources.ApplyResources(eventTransportGridColumn, "eventTransportGridColumn");
            eventTransportGridColumn.ColumnEdit = eventTransportRepositoryItemLookUpEdit;
            eventTransportGridColumn.FieldName = "TransportId";
            eventTransportGridColumn.MinWidth = 50;
            eventTransportGridColumn.Name = "eventTransportGridColumn";
            // 
            // eventTransportRepositoryItemLookUpEdit
            // 
            resources.ApplyResources(eventTransportRepositoryItemLookUpEdit, "eventTransportRepositoryItemLookUpEdit");
            eventTransportRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("eventTransportRepositoryItemLookUpEdit.Buttons"))))});
            eventTransportRepositoryItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("eventTransportRepositoryItemLookUpEdit.Columns"), resources.GetString("eventTransportRepositoryItemLookUpEdit.Columns1"))});
            eventTransportRepositoryItemLookUpEdit.DisplayFormat.FormatString = "{0}";
            eventTransportRepositoryItemLookUpEdit.Name = "eventTransportRepositoryItemLookUpEdit";
            eventTransportRepositoryItemLookUpEdit.ShowHeader = false;
            // 
            // messageGridColumn
            // 
            resources.ApplyResources(messageGridColumn, "messageGridColumn");
            messageGridColumn.FieldName = "Message";
            messageGridColumn.MinWidth = 90;
            messageGridColumn.Name = "messageGridColumn";
            // 
            // splitContainerControl2
            // 
            resources.ApplyResources(splitContainerControl2, "splitContainerControl2");
            splitContainerControl2.Name = "splitContainerControl2";
            splitContainerControl2.Panel1.Controls.Add(groupControlAvailableEvents);
            splitContainerControl2.Panel1.MinSize = 150;
            resources.ApplyResources(splitContainerControl2.Panel1, "splitContainerControl2.Panel1");
            splitContainerControl2.Panel2.Controls.Add(splitContainerControlEventConfiguration);
            splitContainerControl2.Panel2.MinSize = 300;
            resources.ApplyResources(splitContainerControl2.Panel2, "splitContainerControl2.Panel2");
            splitContainerControl2.SplitterPosition = 200;
            // 
            // groupControlAvailableEvents
            // 
            groupControlAvailableEvents.Controls.Add(eventConfigurationAvailableDataListBox);
            groupControlAvailableEvents.Controls.Add(tableLayoutPanel2);
            resources.ApplyResources(groupControlAvailableEvents, "groupControlAvailableEvents");
            groupControlAvailableEvents.Name = "groupControlAvailableEvents";
            // 
            // eventConfigurationAvailableDataListBox
            // 
            resources.ApplyResources(eventConfigurationAvailableDataListBox, "eventConfigurationAvailableDataListBox");
            eventConfigurationAvailableDataListBox.Name = "eventConfigurationAvailableDataListBox";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(addEventButton, 0, 1);
            tableLayoutPanel2.Controls.Add(removeEventButton, 0, 2);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // addEventButton
            // 
            resources.ApplyResources(addEventButton, "addEventButton");
            addEventButton.Name = "addEventButton";
            addEventButton.Click += new System.EventHandler(addEventButton_Click);
            // 
            // removeEventButton
            // 
            resources.ApplyResources(removeEventButton, "removeEventButton");
            removeEventButton.Name = "removeEventButton";
            removeEventButton.Click += new System.EventHandler(removeEventButton_Click);
            // 
            // sendMethodLabel
            // 
            resources.ApplyResources(sendMethodLabel, "sendMethodLabel");
            sendMethodLabel.Name = "sendMethodLabel";
            // 
            // tabControl
            // 
            resources.ApplyResources(tabControl, "tabControl");
            tabControl.Name = "tabControl";
            tabControl.SelectedTabPage = eventsTabPage;
            tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            eventsTabPage,
            moduleTabPage});
            tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(tabControl_SelectedIndexChanged);
            // 
            // eventsTabPage
            // 
            eventsTabPage.Controls.Add(splitContainerControl2);
            eventsTabPage.Name = "eventsTabPage";
            resources.ApplyResources(eventsTabPage, "eventsTabPage");
            // 
            // moduleTabPage
            // 
            moduleTabPage.Controls.Add(splitContainerControl1);
            moduleTabPage.Name = "moduleTabPage";
            resources.ApplyResources(moduleTabPage, "moduleTabPage");
            // 
            // saveChangesButton
            // 
            resources.ApplyResources(saveChangesButton, "saveChangesButton");
            saveChangesButton.Name = "saveChangesButton";
            saveChangesButton.Click += new System.EventHandler(saveChangesButton_Click);
            // 
            // saveAsTemplateButton
            // 
            resources.ApplyResources(saveAsTemplateButton, "saveAsTemplateButton");
            saveAsTemplateButton.Name = "saveAsTemplateButton";
            saveAsTemplateButton.Click += new System.EventHandler(saveAsTemplateButton_Click);
            // 
            // closeButton
            // 
            resources.ApplyResources(closeButton, "closeButton");
            closeButton.CausesValidation = false;
            closeButton.Name = "closeButton";
            closeButton.Click += new System.EventHandler(closeButton_Click);
            // 
            // updateFromServerButton
            // 
            resources.ApplyResources(updateFromServerButton, "updateFromServerButton");
            updateFromServerButton.Name = "updateFromServerButton";
            updateFromServerButton.Click += new System.EventHandler(updateFromServerButton_Click);
            // 
            // saveFullButton
            // 
            resources.ApplyResources(saveFullButton, "saveFullButton");
            saveFullButton.Name = "saveFullButton";
            saveFullButton.Click += new System.EventHandler(saveFullButton_Click);
            // 
            // sendMethodLookUpEdit
            // 
            resources.ApplyResources(sendMethodLookUpEdit, "sendMethodLookUpEdit");
            sendMethodLookUpEdit.Name = "sendMethodLookUpEdit";
            sendMethodLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sendMethodLookUpEdit.Properties.Buttons"))))});
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(sendMethodLookUpEdit, 1, 0);
            tableLayoutPanel1.Controls.Add(sendMethodLabel, 0, 0);
            tableLayoutPanel1.Controls.Add(saveFullButton, 3, 0);
            tableLayoutPanel1.Controls.Add(saveChangesButton, 4, 0);
            tableLayoutPanel1.Controls.Add(updateFromServerButton, 5, 0);
            tableLayoutPanel1.Controls.Add(closeButton, 6, 0);
            tableLayoutPanel1.Controls.Add(saveAsTemplateButton, 7, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ConfigurationForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ConfigurationForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(ConfigurationForm_FormClosing);
            Load += new System.EventHandler(ConfigurationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(panelControlFooter)).EndInit();
            panelControlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainerControlConfigurationBase)).EndInit();
            splitContainerControlConfigurationBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(configurationListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControlEventConfiguration)).EndInit();
            splitContainerControlEventConfiguration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(eventsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(eventsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(conditionRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(validityPeriodRepositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(activeFromRepositoryItemDateEdit.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(activeFromRepositoryItemDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(activeToRepositoryItemDateEdit.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(activeToRepositoryItemDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(eventTransportGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(eventTransportGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(eventTransportRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl2)).EndInit();
            splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupControlAvailableEvents)).EndInit();
            groupControlAvailableEvents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(eventConfigurationAvailableDataListBox)).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tabControl)).EndInit();
            tabControl.ResumeLayout(false);
            eventsTabPage.ResumeLayout(false);
            moduleTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(sendMethodLookUpEdit.Properties)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
