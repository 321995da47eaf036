/*
 * Edits the configuration of one TFM440 device, or of a global template, as a DataSet loaded from
 * the SOAP service and shown in an events tab and a module tab. LoadConfiguration fetches the
 * dataset into _configuration, keeps DataViews over its tables, and then fills the status grid,
 * the event grids and the module panels from those views. Focusing a status row refilters events,
 * transports and panels to that row's StatusId and ConfigurationId. Module panels receive values
 * from CONFIGURATIONVALUE and pull edits back before a save. A save sends a filtered copy of the
 * dataset to the service and then reloads it, and user rights decide which tabs, panels and
 * buttons are usable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Properties;
using Telleza.SoapUtilities;
using Jalterex.Data;
using Jalterex.Logging;
using TripPanel = tavl.FM4Configuration.FM34.TripPanel;

namespace tavl.FM4Configuration.FM10
{
    public class ConfigurationForm : ConfigurationXtraFormBase
    {

        /// <summary>
        /// Send method codes offered in the lookup; the chosen Key is passed as sendMethod to the
        /// save calls. While the lookup is hidden, both save buttons send 0, the GPRS code.
        /// </summary>
        private const int SendMethodGprs = 0;
        private const int SendMethodSms = 1;
        private const int SendMethodGprsOrSms = 2;

        /// <summary>
        /// Modification given to several panels and to each service call that loads or saves a
        /// template, together with ModuleType.
        /// </summary>
        public Fm10Modification ModuleTypeModification { get; private set; }

        /// <summary>
        /// Module type sent as an int when loading a global configuration and when saving in
        /// template mode; SaveAsTemplate asks ObjectData for the object's own module type instead.
        /// </summary>
        public static readonly ModuleType ModuleType = ModuleType.TFM440;
        /// <summary>
        /// Dataset table that maps a data source name id (DataSourceNameId) to an IOProperty
        /// number; read by Table_RowChanged, GetBindingNumber and PushData.
        /// </summary>
        public static readonly string IoPropertyMappingTableName = "FM10IOPROPERTYMAPPING";

        /// <summary>
        /// Module panels with their captions, in display order; bound to configurationListBox, so a
        /// list box index equals the index here. It stays empty without module rights, which makes
        /// the loops in PushData, PullData and SetFilter do nothing.
        /// </summary>
        private readonly List<KeyValuePair<string, IConfigurationPanel>> _configurationList = new List<KeyValuePair<string, IConfigurationPanel>>();
        private readonly ILog _logger;
        private readonly int _objectId;
        private readonly string _objectNumber;
        /// <summary>
        /// ClientDataSourceId values taken from DATASOURCE and rebuilt on each load, with null ids
        /// skipped. Outside template mode and for non-archived statuses, it limits event rows and
        /// available sources to this object's own sources.
        /// </summary>
        private readonly List<int> _objectClientDataSourceIdList = new List<int>();
        /// <summary>
        /// Template id. In template mode it is replaced after loading by the id in the
        /// CONFIGURATION table and then passed to SaveConfigurationAsGlobalTemplate2. In object
        /// mode it stays 0.
        /// </summary>
        private int _configurationId ;
        /// <summary>
        /// Dataset returned by the service. It is set to null after an Application error, and
        /// SaveConfiguration returns early in that case.
        /// </summary>
        private DataSet _configuration;
        /// <summary>
        /// Index of the panel now shown; starting at -1 makes the first selection always show a
        /// panel.
        /// </summary>
        private int _prevIndex = -1;
        /// <summary>
        /// DefaultViews over the dataset tables. The filter methods change their RowFilter values,
        /// and a view stays unset when its table is missing from the dataset.
        /// </summary>
        private DataView _statusDataView;
        private DataView _dataSourceDataView;
        private DataView _clientDataSourceDataView;
        private DataView _eventConfigurationDataView;
        private DataView _allEventTransportDataView;
        private DataView _eventTransportDataView;
        /// <summary>
        /// Binding over the STATUS view. Its Position picks the status row whose SendMethod column
        /// is bound to sendMethodLookUpEdit.
        /// </summary>
        private BindingSource _configStatusBindingSource;
        /// <summary>
        /// True when some status row is Active. If it is still false after loading in object mode,
        /// the differential save button is disabled.
        /// </summary>
        private bool _activeConfigurationPressent;
        /// <summary>
        /// Panels kept in fields because the form calls them directly: events write into the IO
        /// panel's BindingSource, and the SMS events control is renewed whenever it is shown.
        /// </summary>
        private readonly IoPanel _iopanel;
        private readonly SmsEventsNumbersPanel _smsEventsNumbersPanel;
        private readonly SmsEventUserControl _smsEventUserControl;

        /// <summary>
        /// Controls created and laid out by InitializeComponent.
        /// </summary>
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
        /// <summary>
        /// This column's FieldName is Critical, so it shows and edits the same value as the
        /// Critical column.
        /// </summary>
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
        private DevExpress.XtraGrid.Columns.GridColumn a0GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn a1GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn a2GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn a3GridColumn;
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
        /// Shared constructor; the other two constructors call it first and then set the object or
        /// template id. Handlers are wired after InitializeComponent because they need the designer
        /// grids. Column auto-population is turned off so that the events grid keeps only the
        /// designer's columns.
        /// </summary>
        public ConfigurationForm(Fm10Modification moduleTypeModification)
        {
            ModuleTypeModification = moduleTypeModification;

            InitializeComponent();
            eventsGridView.OptionsBehavior.AutoPopulateColumns = false;
            SetConfigurationStatusGridView();
            // Focus in the events grid drives the transport filter. The validity check box
            // handlers keep the date cells in step with the check box, and both ValidateRow
            // handlers stop the user from leaving an invalid row.
            eventsGridView.FocusedRowChanged += new FocusedRowChangedEventHandler(eventsGridView_FocusedRowChanged);
            eventsGridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(eventsGridView_ShowingEditor);
            validityPeriodRepositoryItemCheckEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ValidityPeriodColumnEdit_EditValueChanging);
            validityPeriodRepositoryItemCheckEdit.CheckedChanged += new EventHandler(validityPeriodRepositoryItemCheckEdit_CheckedChanged);
            ConfigurationStatusesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(ConfigurationStatusesGridView_FocusedRowChanged);
            eventsGridView.ValidateRow += new ValidateRowEventHandler(eventsGridView_ValidateRow);
            eventTransportGridView.ValidateRow += new ValidateRowEventHandler(eventTransportGridView_ValidateRow);
            eventTransportGridView.KeyDown += new KeyEventHandler(eventTransportGridView_KeyDown);

            // Without module rights the send method controls are hidden here and again in
            // LoadConfigurationStatuses, so both save buttons then send 0.
            if (UserRights.GetInstance().CanConfigureModule())
            {
                // Three choices whose Keys are the SendMethod constants. Because ValueMember is
                // Key, EditValue holds the int code that the save buttons read.
                var sendMethodList = new List<KeyValuePair<int, string>>
                                         {
                                             KeyValuePair.Create<int, string>(SendMethodGprs, Resources.SendMethod_GPRS),
                                             KeyValuePair.Create<int, string>(SendMethodSms, Resources.SendMethod_SMS),
                                             KeyValuePair.Create<int, string>(SendMethodGprsOrSms, Resources.SendMethod_GPRSorSMS)
                                         };

                sendMethodLookUpEdit.Properties.DisplayMember = "Value";
                sendMethodLookUpEdit.Properties.ValueMember = "Key";
                sendMethodLookUpEdit.Properties.DataSource = sendMethodList;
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

            // The order of these Add calls gives the order of captions in configurationListBox and
            // the order in which PushData, PullData and SetFilter visit the panels.
            if (UserRights.GetInstance().CanConfigureModule())
            {
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.SystemLabel,
                                                                                     new SystemPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.RecordsLabel,
                                                                                     new RecordsPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.GPRSLabel,
                                                                                     new GprsPanel(ModuleTypeModification)));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.SMSLabel,
                                                                                     new SmsPanel(ModuleTypeModification)));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.SmsConfig_PhoneNumbers,
                                                                                     _smsEventsNumbersPanel));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.SmsEvents,
                                                                                     _smsEventUserControl));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.OperatorsListPanel,
                                                                                     new OperatorsListPanel()));

                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(
                    Resources.Data_Acquisition_Mode_Home,
                    new DataAcquisitionModePanel(DataAcquisitionMode.Home)));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(
                    Resources.Data_Acquisition_Mode_Roaming,
                    new DataAcquisitionModePanel(DataAcquisitionMode.Roaming)));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(
                    Resources.Data_Acquisition_Mode_Unknown,
                    new DataAcquisitionModePanel(DataAcquisitionMode.Unknown)));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Scenarios,
                                                                                     
                                                                                        new ScenariosPanel(
                                                                                            ModuleTypeModification)));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.TripPanel,
                                                                                     new TripPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.AutoGeofencingPanel,
                                                                                     new AutoGeofencingPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.IOLabel,
                                                                                     _iopanel));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Accelerometer,
                                                                                     new AccelerationPanel(ModuleTypeModification)));

                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>("OBD",
                                                                                     new ObdPanel()));

                // Captions come from Key and SelectedValue is the panel object, which SwitchPanel
                // casts to IConfigurationPanel.
                configurationListBox.DisplayMember = "Key";
                configurationListBox.ValueMember = "Value";
                configurationListBox.DataSource = _configurationList;

                // Any panel can ask the form to show another panel by type, through GoToPanel.
                // ConfigurationForm_FormClosing removes these same subscriptions.
                _configurationList.ForEach(c => c.Value.SelectConfigurationPanel +=
                                                new EventHandler<SelectConfigurationPanelEventArgs>(
                                                    ConfigurationPanel_SelectConfigurationPanel));
            }
            else
            {
                // Without module rights the module tab is removed rather than hidden, so
                // tabControl_SelectedIndexChanged can never find it selected.
                tabControl.TabPages.Remove(moduleTabPage);
                saveAsTemplateButton.Enabled = false;
            }

            // Without event rights the events grid is still filled, but no events can be added or
            // removed and the transport filter is never applied.
            if (!UserRights.GetInstance().CanConfigureEvents())
            {
                addEventButton.Enabled = false;
                removeEventButton.Enabled = false;
            }

            // With neither right, nothing can be saved in full or reloaded, although the
            // differential save button stays enabled unless LoadConfiguration disables it.
            if (!UserRights.GetInstance().CanConfigureEvents() && !UserRights.GetInstance().CanConfigureModule())
            {
                saveFullButton.Enabled = false;
                updateFromServerButton.Enabled = false;
            }
        }

        /// <summary>
        /// Phone number table held by the SMS numbers panel. The SMS events control receives this
        /// form in its constructor.
        /// </summary>
        public DataTable SmsEventsNumbersDataTable
        {
            get { return _smsEventsNumbersPanel.AuthPhoneDataTable; }
        }

        /// <summary>
        /// Конфигурирование объекта
        /// </summary>
        /// <param name="objectId">Id объекта которого конфигурируют</param>
        /// <param name="moduleTypeModification">Модификация типа модуля</param>
        public ConfigurationForm(int objectId, string objectNumber, Fm10Modification moduleTypeModification)
            : this(moduleTypeModification)
        {
            // _objectId selects what GetConfiguration3 loads and where SaveFm4Configuration
            // stores.
            _objectId = objectId;
            _objectNumber = objectNumber;
        }

        /// <summary>
        /// Конфигурирование шаблона
        /// </summary>
        /// <param name="configurationId">Id шаблона который будет конфигурироватся</param>
        /// <param name="moduleTypeModification">Модификация типа модуля</param>
        public ConfigurationForm(int configurationId, Fm10Modification moduleTypeModification)
            : this(moduleTypeModification)
        {
            // The flag must be set before Load runs, because LoadConfiguration, SetFilter and both
            // save paths branch on it. SetConfigurationMode receives every module panel.
            _configurationId = configurationId;
            GlobalTemplateConfigurationMode = true;
            SetConfigurationMode(_configurationList.Select(x => x.Value));
        }

        public IEnumerable<IConfigurationPanel> GetConfigurationList()
        {
            // Returns a deferred sequence over the live list, so it reflects the list at the time
            // of enumeration.
            return _configurationList.Select(panel => panel.Value);
        }

        /// <summary>
        /// Runs the base behaviour first, then labels each status row Changes or Full from its
        /// Differential flag. It also records whether an Active status exists; it only ever sets
        /// the flag to true, and LoadConfigurationStatuses resets it before the grid is filled.
        /// </summary>
        protected override void ApplyConfigurationStatusItemProperties(DataRowView row)
        {
            base.ApplyConfigurationStatusItemProperties(row);

            row["DifferentialName"] = (bool)row["Differential"] ? Resources.Changes : Resources.Full;

            if ((ConfigurationStatus)row["StatusId"] == ConfigurationStatus.Active)
            {
                _activeConfigurationPressent = true;
            }
        }

        #region Functions
        /// <summary>
        ///  Gets the specified panel within the configurationPanelPlaceHolder.
        /// </summary>
        /// <param name="panelType">Panel type. Ex: typeof(GPRSPanel).</param>
        public void GoToPanel(Type panelType)
        {
            if (_configurationList == null) return;

            int panelNumber = -1;

            // Matches the exact runtime type, so a subclass of panelType does not match, and the
            // first match wins. Setting SelectedIndex raises SelectedIndexChanged, which shows the
            // panel through SwitchPanel.
            foreach (var panel in _configurationList)
            {
                if (panel.Value.GetType() == panelType)
                {
                    panelNumber = _configurationList.IndexOf(panel);
                    break;
                }
            }

            if (panelNumber > -2)
            {
                configurationListBox.SelectedIndex = panelNumber;
            }
        }

        /// <summary>
        /// Changes configuration panel
        /// </summary>
        private void SwitchPanel()
        {
            // Reselecting the same index does nothing, so the shown control is not removed and
            // added again. Clearing first leaves the placeholder holding one docked panel, while
            // the panel objects themselves stay in _configurationList.
            if (_prevIndex != configurationListBox.SelectedIndex)
            {
                configurationPanelPlaceHolder.Controls.Clear();

                var selectedPanel = configurationListBox.SelectedValue as IConfigurationPanel;
                if (selectedPanel != null)
                {
                    // The SMS events control is renewed every time it is selected, before it is
                    // docked.
                    if (selectedPanel is SmsEventUserControl)
                    {
                        _smsEventUserControl.RenewSmsNumbers();
                    }

                    selectedPanel.PanelControl.Dock = DockStyle.Fill;
                    configurationPanelPlaceHolder.Controls.Add(selectedPanel.PanelControl);
                }

                // The index is recorded even when the selection is not a panel, so choosing the
                // same index again does not clear the placeholder.
                _prevIndex = configurationListBox.SelectedIndex;
            }
        }


        /// <summary>
        /// Loads configuration. Differential and Full
        /// </summary>
        private void LoadConfiguration()
        {
            // This method runs on Load, after each successful save, after a template save, and on
            // Update from server. All state derived from _configuration is therefore rebuilt here
            // from a newly returned dataset.
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Loading FM10 module configuration data.");
            }

            try
            {
                if (GlobalTemplateConfigurationMode)
                {
                    // Template mode asks for the client's global configuration by module type,
                    // modification and template id.
                    _configuration = SessionData.Service.GetGlobalConfiguration3(TrackData.ClientId, (int)ModuleType,
                                                                                 (int) ModuleTypeModification,
                                                                                 _configurationId);

                    
                    // The id in the first CONFIGURATION row replaces _configurationId, so later
                    // template saves use the id the server returned, not the one given to the
                    // constructor.
                    if (_configuration.Tables.Contains("CONFIGURATION") && _configuration.Tables["CONFIGURATION"].Rows.Count > 0)
                    {
                        
                        _configurationId =
                            Convert.ToInt32(_configuration.Tables["CONFIGURATION"].Rows[0]["ConfigurationId"],
                                            NumberFormatInfo.InvariantInfo);
                    }
                }
                else
                {
                    // Object mode loads by object id alone.
                    _configuration = SessionData.Service.GetConfiguration3(_objectId);
                }
            }
            catch (SoapException ex)
            {
                _logger.Error("While loading FM10 module configuration data.", ex);
                // Splits the SOAP fault into an error code and a message.
                var soapError = SoapExceptionParser.ExtractError(ex);
                // An "Application" error means the configuration cannot be loaded for this object;
                // saving and reloading are disabled and the form stays empty. Other SOAP errors
                // are shown and leave the previous dataset in place, without loading it again.
                if (soapError.ErrorCode.Equals("Application", StringComparison.InvariantCultureIgnoreCase))
                {
                    saveFullButton.Enabled = false;
                    updateFromServerButton.Enabled = false;
                    saveAsTemplateButton.Enabled = false;
                    _configuration = null;
                    XtraMessageBox.Show(this, soapError.ErrorMessage,
                                        string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    XtraMessageBox.Show(this, soapError.ErrorMessage,
                                        string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Reached after an Application error; the grids stay bound to whatever they showed
            // before.
            if (_configuration == null)
            {
                return;
            }

            //
            // STATUS
            //
            if (_configuration.Tables.IndexOf("STATUS") > -1)
            {
                // PrepareStatusTable belongs to the base form. The STATUS view then feeds the
                // status grid and the send method binding in LoadConfigurationStatuses.
                PrepareStatusTable(_configuration.Tables["STATUS"]);
                _statusDataView = _configuration.Tables["STATUS"].DefaultView;
            }

            // Cleared before refilling so a reload does not keep ids from the previous dataset.
            _objectClientDataSourceIdList.Clear();
            if (_configuration.Tables.IndexOf("DATASOURCE") > -1)
            {
                _dataSourceDataView = _configuration.Tables["DATASOURCE"].DefaultView;
                foreach (DataRowView row in _dataSourceDataView)
                {
                    if (!(row["ClientDataSourceId"] is DBNull))
                    {
                        _objectClientDataSourceIdList.Add(
                            Convert.ToInt32(row["ClientDataSourceId"], NumberFormatInfo.InvariantInfo));
                    }
                }
            }

            //
            // CLIENTDATASOURCE
            //
            if (_configuration.Tables.IndexOf("CLIENTDATASOURCE") > -1)
            {
                _clientDataSourceDataView = _configuration.Tables["CLIENTDATASOURCE"].DefaultView;
            }

            //
            //EVENT CONFIGURATION
            //
            if (_configuration.Tables.IndexOf("EVENTCONFIGURATION") > -1)
            {
                // ValidityPeriod is a bool column added on the client side. It is true only when
                // both ActiveFrom and ActiveTo are set; for example, a row with ActiveFrom set and
                // ActiveTo null gets false. Through eventsGridView_ShowingEditor, it decides
                // whether the date cells can be edited.
                DataColumn col = new DataColumn();
                col.ColumnName = "ValidityPeriod";
                col.DataType = typeof(bool);
                col.DefaultValue = false;
                _configuration.Tables["EVENTCONFIGURATION"].Columns.Add(col);
                foreach (DataRow row in _configuration.Tables["EVENTCONFIGURATION"].Rows)
                {
                    row["ValidityPeriod"] = row["ActiveFrom"] != DBNull.Value && row["ActiveTo"] != DBNull.Value ? true : false;
                }
                _eventConfigurationDataView = _configuration.Tables["EVENTCONFIGURATION"].DefaultView;
                // Every change to an event row is copied into the IO parameters of
                // CONFIGURATIONVALUE by Table_RowChanged.
                _eventConfigurationDataView.Table.RowChanged += new DataRowChangeEventHandler(Table_RowChanged);
            }

            //
            //EVENT TRANSPORT CONFIGURATION
            //
            if (_configuration.Tables.IndexOf("ALLEVENTTRANSPORT") > -1)
            {
                _allEventTransportDataView = _configuration.Tables["ALLEVENTTRANSPORT"].DefaultView;
            }

            if (_configuration.Tables.IndexOf("EVENTTRANSPORT") > -1)
            {
                _eventTransportDataView = _configuration.Tables["EVENTTRANSPORT"].DefaultView;
            }

            // Event and module data load only when at least one status row exists, and each part
            // also needs its own user right.
            if (LoadConfigurationStatuses())
            {
                if (UserRights.GetInstance().CanConfigureEvents())
                {
                    LoadEventConfigration();
                    // New transport rows take the focused event's id in
                    // EventTransportTable_TableNewRow.
                    _eventTransportDataView.Table.TableNewRow += new DataTableNewRowEventHandler(EventTransportTable_TableNewRow);
                }
                if (UserRights.GetInstance().CanConfigureModule())
                {
                    LoadModuleConfiguration();
                }
            }

            // In object mode with no Active status, only the full save stays available.
            if (!_activeConfigurationPressent && !GlobalTemplateConfigurationMode)
            {
                saveChangesButton.Enabled = false;
            }
        }

        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Copies an edited event row into IO parameters by following a chain: event
            // ClientDataSourceId to DATASOURCE rows, then SourceNameId to the mapping table, then
            // IOProperty. Only a single mapping match counts; with no match or several matches,
            // ioproperty stays -1 and that source is skipped.
            if (e.Row != null)
            {
                if (_iopanel.BindingSource != null)
                {
                    if (_configuration.Tables.Contains("DATASOURCE"))
                    {
                        var dataSource =
                            _configuration.Tables["DATASOURCE"].Select("ClientDataSourceId =" +
                                                                                                    e.Row["ClientDataSourceId"
                                                                                                        ]);

                        var propertiesTable = _configuration.Tables[IoPropertyMappingTableName];
                        DataRow[] IOPTable;
                        string ioproperty;
                        foreach (var row in dataSource)
                        {
                            IOPTable = propertiesTable.Select("DataSourceNameId  =" + row["SourceNameId"]);
                            ioproperty = "-1";

                            if (IOPTable.Length == 1)
                            {
                                ioproperty = IOPTable[0]["IOProperty"].ToString();
                            }

                            if (ioproperty != "-1")
                            {
                                int code;
                                DataRow[] paremetersRow;
                                int parametersCodeValue;
                                // Each IOProperty owns a block of ten parameter ids from 1300 up.
                                // For example, IOProperty 3 gives code 1330, and the select keeps
                                // ParameterIds 1331 to 1334 of the event's StatusId.
                                code = 1300 + Convert.ToInt32(ioproperty)*10;
                                paremetersRow =
                                    _configuration.Tables["CONFIGURATIONVALUE"].Select(
                                        string.Format("StatusId = {0} AND ParameterId > {1} AND ParameterId < {2} ",
                                                      e.Row["StatusId"], code, code + 5));

                                foreach (var paremetersRow1 in paremetersRow)
                                {
                                    parametersCodeValue = Convert.ToInt32(paremetersRow1["ParameterId"]);
                                    // Offsets within the block: +1 gets 2 when the event is
                                    // Critical or Panic and 1 otherwise, +2 takes High, +3 takes
                                    // Low and +4 takes Condition. A Panic column that is missing
                                    // or null counts as false.
                                    if (code + 1 == parametersCodeValue)
                                    {
                                        if ((bool) e.Row["Critical"] ||
                                            ((e.Row.Table.Columns.Contains("Panic") && e.Row["panic"] != DBNull.Value) &&
                                             (bool) e.Row["Panic"]))
                                        {
                                            paremetersRow1["ParameterValue"] = 2;
                                        }
                                        else
                                        {
                                            paremetersRow1["ParameterValue"] = 1;
                                        }
                                    }
                                    else if (code + 2 == parametersCodeValue)
                                    {
                                        paremetersRow1["ParameterValue"] = e.Row["High"];
                                    }
                                    else if (code + 3 == parametersCodeValue)
                                    {
                                        paremetersRow1["ParameterValue"] = e.Row["Low"];
                                    }
                                    else if (code + 4 == parametersCodeValue)
                                    {
                                        paremetersRow1["ParameterValue"] = e.Row["Condition"];
                                    }
                                }
                                // Pushes CONFIGURATIONVALUE into every panel again, so the IO
                                // panel shows the values the event grid has just written.
                                PushData();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads configuration statuses and set binding source. Active and draft statuses.
        /// </summary>
        private bool LoadConfigurationStatuses()
        {
            // A new binding source is made on each load so the send method binding follows the new
            // STATUS view.
            _configStatusBindingSource = new BindingSource(_statusDataView, string.Empty);
            if (UserRights.GetInstance().CanConfigureModule() && _statusDataView.Table.Columns.Contains("SendMethod"))
            {
                sendMethodLookUpEdit.DataBindings.Clear();
                // OnPropertyChanged writes each choice into the STATUS row's SendMethod at once,
                // instead of when the editor loses focus.
                sendMethodLookUpEdit.DataBindings.Add("EditValue", _configStatusBindingSource, "SendMethod");
                sendMethodLookUpEdit.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }
            else
            {
                // Also hidden when the loaded STATUS table has no SendMethod column.
                sendMethodLabel.Visible = false;
                sendMethodLookUpEdit.Visible = false;
            }

            // Reset before the grid is filled; ApplyConfigurationStatusItemProperties sets it
            // again for an Active row.
            _activeConfigurationPressent = false;

            //Apply properties
            FillConfigurationStatusGridView(_statusDataView);

            // Row 0 becomes the focused status, and its filters are applied without pulling panel
            // data. A false result makes LoadConfiguration skip event and module loading.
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
        /// Loads configuration for changes and full.
        /// </summary>
        private void LoadModuleConfiguration()
        {
            // Fills every panel from CONFIGURATIONVALUE for the focused status, then filters the
            // panels to that status.
            if (_configuration != null)
            {
                PushData();
                SetFilter(false);
            }
        }

        private void LoadEventConfigration()
        {
            //condition
            const int ConditionOnRangeExit = 0;
            const int ConditionOnRangeEntrance = 1;
            const int ConditionOnBoth = 2;
            const int ConditionMonitoring = 3;
            const int ConditionHysteresis = 4;



            // The available sources list shows Name and yields ClientDataSourceId. Its RowFilter
            // is set in SetAvailableDataSourcesInEventConfiguration.
            eventConfigurationAvailableDataListBox.DisplayMember = "Name";
            eventConfigurationAvailableDataListBox.ValueMember = "ClientDataSourceId";
            eventConfigurationAvailableDataListBox.DataSource = _clientDataSourceDataView;

            List<KeyValuePair<int, string>> conditions = new List<KeyValuePair<int, string>>
                                                             {
                                                                 KeyValuePair.Create(ConditionOnRangeExit, Resources.OnRangeExit),
                                                                 KeyValuePair.Create(ConditionOnRangeEntrance, Resources.OnRangeEntrance),
                                                                 KeyValuePair.Create(ConditionOnBoth, Resources.OnBoth),
                                                                 KeyValuePair.Create(ConditionMonitoring, Resources.Monitoring),
                                                                 KeyValuePair.Create(ConditionHysteresis, Resources.Hysteresis)
                                                             };
            conditionRepositoryItemLookUpEdit.DisplayMember = "Value";
            conditionRepositoryItemLookUpEdit.ValueMember = "Key";
            conditionRepositoryItemLookUpEdit.DataSource = conditions;
            // Events are added only by addEventButton_Click, not through a new-item row in the
            // grid.
            _eventConfigurationDataView.AllowNew = false;
            eventsGridControl.DataSource = _eventConfigurationDataView;

            //Event transport repository binding
            eventTransportRepositoryItemLookUpEdit.DisplayMember = "TransportName";
            eventTransportRepositoryItemLookUpEdit.ValueMember = "TransportId";
            eventTransportRepositoryItemLookUpEdit.DataSource = _allEventTransportDataView;
            // When the chosen transport's text is Console, in any letter case, two cells of the
            // focused transport row are filled by column position: index 2 gets the focused
            // event's source name and index 5 gets a placeholder message template.
            eventTransportRepositoryItemLookUpEdit.EditValueChanged += new EventHandler(
                (sender, e) =>
                    {
                        var item = sender as LookUpEdit;
                        if (item != null)
                        {
                            if (item.Text.Equals("Console", StringComparison.InvariantCultureIgnoreCase))
                            {
                                eventTransportGridView.GetDataRow(eventTransportGridView.FocusedRowHandle)[2] = eventsGridView.GetFocusedRowCellValue(SourceName).ToString();
                                eventTransportGridView.GetDataRow(eventTransportGridView.FocusedRowHandle)[5] = "{object} {date} {time} {event}";
                            }
                        }
                    });
            eventTransportGridControl.DataSource = _eventTransportDataView;
        }

        /// <summary>
        /// Pushes data on current environment.
        /// </summary>
        private void PushData()
        {
            // Does nothing while no status is focused.
            ConfigurationStatusItem3 statusItem = CurrentConfigStatusItem;

            if (statusItem == null)
            {
                return;
            }

            foreach (var config in _configurationList)
            {
                // Each panel gets the whole CONFIGURATIONVALUE table, -1 for the first two ids,
                // and the focused StatusId and ConfigurationId.
                config.Value.PushData(_configuration.Tables["CONFIGURATIONVALUE"], -1, -1, statusItem.StatusId, statusItem.ConfigurationId);

                if (config.Value is IoPanel || config.Value is SmsEventUserControl)
                {
                    // The IO panel and the SMS events control also get copies of DATASOURCE, or a
                    // new table from DataSetUtilities when it is missing, plus a copy of the
                    // mapping table. Because these are copies, changes to them do not reach
                    // _configuration.
                    DataTable[] tables = new DataTable[]{
                        _configuration.Tables.Contains("DATASOURCE")?
                            _configuration.Tables["DATASOURCE"].Copy() : DataSetUtilities.CreateDataSourceTable(),
                        _configuration.Tables[IoPropertyMappingTableName].Copy()};

                    config.Value.SetDataEx(tables);
                }
            }
        }

        /// <summary>
        /// Pulls data from current environment.
        /// </summary>
        private void PullData()
        {
            // Asks each panel, in list order, to write its edits back. It runs before saving and
            // before sending to a template.
            foreach (var config in _configurationList)
            {
                config.Value.PullData();
            }
        }

        /// <summary>
        /// Sets filter by configurationId and statusId
        /// </summary>
        /// <param name="pullData">If true pulls data from current view.</param>
        private void SetFilter(bool pullData)
        {
            ConfigurationStatusItem3 statusItem = CurrentConfigStatusItem;
            if (statusItem != null)
            {
                if (_eventConfigurationDataView != null)
                {
                    // Example: status 5 of configuration 12, with object sources 7 and 9, gives
                    // "StatusId = 5 AND ConfigurationId = 12  AND ClientDataSourceId IN('7','9')".
                    // The source clause is added only in object mode for non-archived statuses, so
                    // templates and archives show events of every source.
                    string eventConfigurationFilter =
                        string.Format(CultureInfo.InvariantCulture,
                                      "StatusId = {0} AND ConfigurationId = {1} ",
                                      statusItem.StatusId, statusItem.ConfigurationId);

                    if (!GlobalTemplateConfigurationMode
                        && statusItem.Status != ConfigurationStatus.Archive)
                    {



                        StringBuilder objectClientDataSourceId = new StringBuilder();
                        foreach (int clientDataSourceId in _objectClientDataSourceIdList)
                        {
                            if (objectClientDataSourceId.Length > 0)
                            {
                                objectClientDataSourceId.Append(",");
                            }
                            objectClientDataSourceId.AppendFormat("'{0}'", clientDataSourceId);
                        }
                        // With no object sources, the list becomes '-1', so the IN clause still
                        // has one value and keeps only an id of -1.
                        if (objectClientDataSourceId.Length == 0)
                        {
                            objectClientDataSourceId.AppendFormat("'{0}'", -1); //fix for empty table
                        }

                        eventConfigurationFilter +=
                            " AND ClientDataSourceId IN(" + objectClientDataSourceId + ")";
                    }


                    _eventConfigurationDataView.RowFilter = eventConfigurationFilter;
                }
                // Available sources depend on the filtered event rows, so they are refreshed after
                // the event filter.
                if (UserRights.GetInstance().CanConfigureEvents())
                {
                    SetAvailableDataSourcesInEventConfiguration();
                }

                SetEventTransportFilter();

                // Moves the binding source to the status row with the same ConfigurationId, so the
                // send method lookup shows and edits that row's value.
                var pos = _configStatusBindingSource.Find("ConfigurationId", statusItem.ConfigurationId);
                if (pos > -1)
                {
                    _configStatusBindingSource.Position = pos;
                }

                foreach (var config in _configurationList)
                {
                    // With pullData set, each panel writes its edits back before being filtered to
                    // the new status, while it still shows the old one.
                    if (pullData)
                    {
                        config.Value.PullData();
                    }

                    config.Value.SetFilter(-1, -1, statusItem.StatusId, statusItem.ConfigurationId);
                }
            }
        }

        /// <summary>
        /// Saves configuration.
        /// </summary>
        private void SaveConfiguration(bool differential, int sendMethod)
        {
            // Pulls panel edits and sends a filtered copy of the dataset, never _configuration
            // itself. A SoapException from the service reaches TrySaveConfiguration.
            if (_configuration == null)
            {
                return;
            }

            ConfigurationStatusItem3 statusItem = CurrentConfigStatusItem;

            if (statusItem != null)
            {
                if (_logger.IsDebugEnabled)
                {
                    _logger.DebugFormat("Saving FM10 module configuration data: objectId = {0}, statusId = {1}, differential = {2}",
                                      _objectId, statusItem.StatusId, differential);
                }

                PullData();

                DataSet ds = FilterConfigurationDataSet();

                DataUtil.SetAttributeMapping(ds);

                // Template mode saves over _configurationId with status Archive. Object mode saves
                // under the focused StatusId.
                if (GlobalTemplateConfigurationMode)
                {
                    SessionData.Service.SaveConfigurationAsGlobalTemplate2(_configurationId,
                                                                          TrackData.ClientId,
                                                                          statusItem.ConfigurationName, ds
                                                                          , (int)ConfigurationStatus.Archive
                                                                          , (int)ModuleType, (int) ModuleTypeModification, differential, sendMethod);
                }
                else
                {
                    SessionData.Service.SaveFm4Configuration(_objectId, ds, statusItem.StatusId, differential,
                                                             sendMethod);

                }
            }
        }

        /// <summary>
        /// Saves as configuration template. Overwrites.
        /// </summary>
        private int SaveAsTemplate()
        {
            // Returns -1 without a focused status, 0 when the selector is cancelled, and otherwise
            // the service result. The caller reloads only for a positive value.
            ConfigurationStatusItem3 statusItem = CurrentConfigStatusItem;

            if (statusItem != null)
            {
                int result = 0;
                ObjectSelector os = new ObjectSelector(ModuleType, (int)ModuleTypeModification);
                os.SaveGlobalCheckboxVisible = true;

                if (os.ShowDialog(this) == DialogResult.OK)
                {
                    PullData();

                    // A global template is stored with id -1, the object's own module type,
                    // differential false and send method 0. Otherwise the dataset is saved as a
                    // template for the objects picked in the selector.
                    if (os.SaveGlobal)
                    {
                        var moduleType = ObjectData.Instance.GetObjectModuleType(_objectId);

                        result = SessionData.Service.SaveConfigurationAsGlobalTemplate2(-1,
                                                                                        TrackData.ClientId,
                                                                                        os.TemplateName,
                                                                                        FilterConfigurationDataSet(),
                                                                                        statusItem.StatusId, moduleType, (int)
                                                                                         ModuleTypeModification, false , 0);

                    }
                    else
                    {
                        result = SessionData.Service.
                            SaveConfigurationAsTemplate(os.SelectedObjects
                                                       , FilterConfigurationDataSet(), statusItem.StatusId);
                    }
                }

                return result;
            }

            return -1;
        }

        /// <summary>
        /// Creates dataset with selected config id records
        /// </summary>
        private DataSet FilterConfigurationDataSet()
        {
            // Works on a copy, so _configuration keeps its rows and row states. A status must be
            // focused, because its ConfigurationId decides which rows stay.
            ConfigurationStatusItem3 statusItem = CurrentConfigStatusItem;
            DataSet dataSet = _configuration.Copy();

            //remove unused unbound tables
            if (dataSet.Tables.Contains("CONFIGURATIONPARAMETER"))
            {
                dataSet.Tables.Remove("CONFIGURATIONPARAMETER");
            }

            if (dataSet.Tables.Contains("DATASOURCE"))
            {
                dataSet.Tables.Remove("DATASOURCE");
            }

            // CONFIGURATIONVALUE rows of other configurations are only marked deleted here;
            // AcceptChanges at the end removes them.
            if (dataSet.Tables.Contains("CONFIGURATIONVALUE"))
            {
                DataTable table = dataSet.Tables["CONFIGURATIONVALUE"];
                DataRow[] rows = table.Select(
                    string.Format(CultureInfo.InvariantCulture, "ConfigurationId <> {0}", statusItem.ConfigurationId));
                foreach (DataRow row in rows)
                {
                    row.Delete();
                }
            }

            if (dataSet.Tables.Contains("EVENTCONFIGURATION"))
            {
                // Rows of other configurations are removed directly, and i advances only when a
                // row stays, because Remove shifts the next row into slot i. Rows already marked
                // deleted are skipped since reading their fields throws
                // DeletedRowInaccessibleException.
                for (int i = 0; i < dataSet.Tables["EVENTCONFIGURATION"].Rows.Count; )
                {
                    DataRow row = dataSet.Tables["EVENTCONFIGURATION"].Rows[i];
                    if (row.RowState != DataRowState.Deleted
                        && (int)row["ConfigurationId"] != statusItem.ConfigurationId)
                    {
                        dataSet.Tables["EVENTCONFIGURATION"].Rows.Remove(row);
                    }
                    else
                    {
                        ++i;
                    }
                }
            }

            // Commits the copy: rows marked deleted disappear and every remaining row becomes
            // Unchanged.
            dataSet.AcceptChanges();
            return dataSet;
        }

        /// <summary>
        /// Sets available data sources to add event configuration.
        /// </summary>
        private void SetAvailableDataSourcesInEventConfiguration()
        {
            if (!UserRights.GetInstance().CanConfigureEvents())
            {
                return;
            }

            // Runs only while the events tab is shown; tabControl_SelectedIndexChanged calls it
            // again when the tab changes.
            if (tabControl.SelectedTabPage != eventsTabPage)
            {
                return;
            }

            ConfigurationStatusItem3 statusItem = CurrentConfigStatusItem;

            if (_clientDataSourceDataView == null || statusItem == null)
            {
                return;
            }

            StringBuilder filter = new StringBuilder();
            // Hides sources that already have an event. For example, events for sources 3 and 4
            // give "ClientDataSourceId NOT IN('3', '4')": each id is followed by ", ", and the
            // last two characters are cut before the closing parenthesis.
            if (_eventConfigurationDataView != null && _eventConfigurationDataView.Count > 0)
            {
                filter.Append("ClientDataSourceId NOT IN(");
                foreach (DataRowView row in _eventConfigurationDataView)
                {
                    filter.Append("'");
                    filter.Append(row["ClientDataSourceId"]);
                    filter.Append("'");
                    filter.Append(", ");
                }
                filter.Remove(filter.Length - 2, 2);
                filter.Append(')');
            }

            // In object mode with a non-archived status, the list is also limited to the object's
            // sources, joined with AND. When neither clause applies, the empty filter shows every
            // client source.
            if (!GlobalTemplateConfigurationMode
                && statusItem.Status != ConfigurationStatus.Archive)
            {
                StringBuilder objectClientDataSourceId = new StringBuilder();
                foreach (int clientDataSourceId in _objectClientDataSourceIdList)
                {
                    if (objectClientDataSourceId.Length > 0)
                    {
                        objectClientDataSourceId.Append(",");
                    }
                    objectClientDataSourceId.AppendFormat("'{0}'", clientDataSourceId);
                }
                if (objectClientDataSourceId.Length == 0)
                {
                    objectClientDataSourceId.AppendFormat("'{0}'", -1); //fix for empty table
                }
                if (filter.Length > 0)
                {
                    filter.Append(" AND ");
                }
                filter.AppendFormat("ClientDataSourceId IN ({0})", objectClientDataSourceId);
            }
            _clientDataSourceDataView.RowFilter = filter.ToString();
        }

        /// <summary>
        /// Event Transport gridview filter
        /// </summary>
        private void SetEventTransportFilter()
        {
            if (!UserRights.GetInstance().CanConfigureEvents())
            {
                return;
            }

            if (_eventTransportDataView == null)
            {
                return;
            }

            // Shows only the transports of the focused event.
            if (_eventConfigurationDataView != null
                && eventsGridView.GetFocusedDataRow() != null
                && eventsGridView.FocusedRowHandle > -1)
            {
                string filter = "EventConfigurationId = " + eventsGridView.GetFocusedDataRow()["EventConfigurationId"];
                _eventTransportDataView.RowFilter = filter;
            }
            else
            {
                _eventTransportDataView.RowFilter = "EventConfigurationId = -1"; //no info to show
            }
        }

        /// <summary>
        /// Trys save configuration by validating current gui items.
        /// </summary>
        private void TrySaveConfiguration(bool differential, int sendMethod)
        {
            // Moving focus through the events grid to a button takes it out of any open cell
            // editor before Validate() runs.
            eventsGridView.Focus();
            saveFullButton.Focus();

            ConfigurationStatusItem3 row = CurrentConfigStatusItem;

            // Saves only when validation passes and a status row is focused. In object mode the
            // user must confirm, and No is the default button.
            if (Validate() && (ConfigurationStatusesGridView.RowCount > 0 && row != null))
            {
                bool save = true;
                if (!GlobalTemplateConfigurationMode)
                {
                    string msg = string.Format(CultureInfo.CurrentCulture,
                                               Resources.SaveAsNewConfigQ, row.ConfigurationName);
                    DialogResult result = XtraMessageBox.Show(this, msg, Resources.Save,
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                    if (result != DialogResult.Yes)
                    {
                        save = false;
                    }
                }

                if (save)
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        SaveConfiguration(differential, sendMethod);
                        // Reloads after a successful save so the grids show what the server
                        // stored.
                        LoadConfiguration();
                    }
                    catch (SoapException soapException)
                    {
                        var soapError = SoapExceptionParser.ExtractError(soapException);
                        // An SmsLimit fault is shown as an information box over MainForm. Any
                        // other SOAP fault is rethrown after finally restores the cursor.
                        if (soapError.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
                        {
                            XtraMessageBox.Show(MainForm.Instance, Resources.ConfigSendingRestrictedOfSms, Resources.NotificationDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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

        #endregion Functions

        #region EventHandlers

        private void EventTransportTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // New transport rows, including rows from the grid's new-item row, receive the focused
            // event's id as a string. Without a focused data row the id is not set.
            if (eventsGridView.GetFocusedRow() != null)
            {
                if (eventsGridView.FocusedRowHandle > -1)
                {
                    e.Row["EventConfigurationId"] = eventsGridView.GetFocusedDataRow()["EventConfigurationId"].ToString();
                }
            }
        }
        private void ConfigurationForm_Load(object sender, EventArgs e)
        {
            // Loading runs on Load rather than in the constructor, so the template constructor's
            // flag and id are already set.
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
            // Full save (differential false). The send method is read from the lookup only while
            // it is visible and is 0 otherwise.
            int sendMethod = 0;
            if (sendMethodLookUpEdit.Visible)
            {
                // A null EditValue, when nothing is chosen, converts to 0.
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

        private void ConfigurationPanel_SelectConfigurationPanel(object sender, SelectConfigurationPanelEventArgs e)
        {
            // Called when a panel asks to show the panel of another type.
            GoToPanel(e.SelectType);
        }

        private void ConfigurationStatusesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // On a new status row, panels pull their edits and all views are refiltered; then the
            // transports follow the focused event.
            SetFilter(true);
            SetEventTransportFilter();
        }

        private void saveAsTemplateButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // A cancelled selector returns 0 and a missing status returns -1, and neither triggers
            // a reload.
            if (SaveAsTemplate() > 0)
            {
                LoadConfiguration();
            }

            Cursor = Cursors.Default;
        }


        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refreshes available sources when the events tab becomes visible. In object mode,
            // Save as template is shown only on the module tab; in template mode its visibility is
            // left alone.
            SetAvailableDataSourcesInEventConfiguration();

            if (!GlobalTemplateConfigurationMode)
            {
                saveAsTemplateButton.Visible = tabControl.SelectedTabPage == moduleTabPage;
            }
        }

        private void addEventButton_Click(object sender, EventArgs e)
        {
            ConfigurationStatusItem3 statusItem = CurrentConfigStatusItem;
            if (statusItem != null)
            {
                // The list's SelectedIndex is used as an index into _clientDataSourceDataView.
                // This works because that view, with its current filter, is the list's DataSource.
                if (eventConfigurationAvailableDataListBox.SelectedIndex > -1)
                {
                    var newEvent = _eventConfigurationDataView.Table.NewRow();
                    var clientDataSource = _clientDataSourceDataView[eventConfigurationAvailableDataListBox.SelectedIndex];

                    newEvent["EventConfigurationId"] = NewEventConfigurationId(_eventConfigurationDataView);
                    newEvent["StatusId"] = statusItem.StatusId;
                    newEvent["ConfigurationId"] = statusItem.ConfigurationId;
                    newEvent["ClientDataSourceId"] = clientDataSource["ClientDataSourceId"];
                    newEvent["SourceName"] = clientDataSource["Name"];
                    // Defaults: Low and High 0, not critical and no validity period. Condition
                    // gets 0 (on range exit) only when the table has that column.
                    newEvent["Low"] = 0;
                    newEvent["High"] = 0;
                    newEvent["Critical"] = false;
                    newEvent["ValidityPeriod"] = false;
                    newEvent["ActiveFrom"] = DBNull.Value;
                    newEvent["ActiveTo"] = DBNull.Value;

                    if (_eventConfigurationDataView.Table.Columns.Contains("Condition"))
                    {
                        newEvent["Condition"] = 0;
                    }

                    // Adding the row raises RowChanged, so Table_RowChanged writes the new event
                    // into the IO parameters before EventAdded runs.
                    _eventConfigurationDataView.Table.Rows.Add(newEvent);

                    // EventAdded sets the priority in the IO panel for the mapped IO property; a
                    // result of -1 from GetBindingNumber skips it.
                    EventAdded(GetBindingNumber(clientDataSource["ClientDataSourceId"]));

                }
            }

            // The added source leaves the available list, and the transport grid follows the
            // focused event.
            SetAvailableDataSourcesInEventConfiguration();
            SetEventTransportFilter();
        }

        /// <summary>
        /// Returns the IOProperty number of the source's data-source mapping, and -1 when the
        /// client data source is not in DATASOURCE or no mapping row exists.
        /// </summary>
        private int GetBindingNumber(object clientDataSourceId)
        {
            // Example: ClientDataSourceId 7 in a DATASOURCE row with SourceNameId 12, and a
            // mapping row with DataSourceNameId 12 and IOProperty 3, returns 3. Only the first
            // match of each lookup is used.
            int rowNumber = -1;
            if (_dataSourceDataView != null)
            {
                // find propertyMap ID
                var dataSourceRow = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceId);
                if (dataSourceRow.Length <= 0)
                {
                    return -1; //do not bind to list
                }

                var dataSourceNameId = dataSourceRow[0]["SourceNameId"];

                // find IoP number from propertyMap ID
                dataSourceRow =
                    _configuration.Tables[IoPropertyMappingTableName].DefaultView.Table.Select("DataSourceNameId=" +
                                                                                               dataSourceNameId);
                if (dataSourceRow.Length > 0)
                {
                    rowNumber = Convert.ToInt32(dataSourceRow[0]["IOProperty"]);
                }
            }


            return rowNumber;
        }

        private void removeEventButton_Click(object sender, EventArgs e)
        {
            if (!UserRights.GetInstance().CanConfigureEvents())
            {
                return;
            }

            if (_eventConfigurationDataView == null)
            {
                return;
            }

            // The focused row's index in the filtered event view, so it can be passed straight to
            // Delete on that view.
            int eventId = eventsGridView.GetFocusedDataSourceRowIndex();

            if (eventId < _eventConfigurationDataView.Count && eventId >= 0)
            {
                // The transport view is filtered to the focused event, so deleting index 0 count
                // times removes each of its transports before the event itself. The count is read
                // first because every Delete shrinks the view.
                int transportCount = _eventTransportDataView.Count;
                for (int i = 0; i < transportCount; i++)
                {
                    _eventTransportDataView.Delete(0);
                }

                _eventConfigurationDataView.Delete(eventId);
            }

            SetAvailableDataSourcesInEventConfiguration();
            SetEventTransportFilter();
        }


        private void eventsGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Keeps the transport grid on the newly focused event.
            SetEventTransportFilter();
        }

        private void ValidityPeriodColumnEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Runs before the new check value is committed. Ticking stamps both dates with the
            // current time, and unticking clears both to null.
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
        private void validityPeriodRepositoryItemCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Posts the check editor at once, so ValidityPeriod changes without leaving the cell
            // and ShowingEditor sees the new value.
            eventsGridView.PostEditor();
        }

        private void eventsGridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // Date cells cannot be opened for editing while ValidityPeriod is off.
            if (eventsGridView.FocusedColumn.FieldName == "ActiveFrom" || eventsGridView.FocusedColumn.FieldName == "ActiveTo")
                if (!Convert.ToBoolean(eventsGridView.GetFocusedRowCellValue("ValidityPeriod")))
                {
                    e.Cancel = true;
                }
        }

        private void eventsGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (_eventConfigurationDataView != null)
            {
                //Сhecking values ​​of minimum and maximum
                IFormatProvider provider = CultureInfo.CurrentCulture;
                string errorField = string.Empty;
                string value = string.Empty;
                double validator = Double.NaN;
                DataRowView row = (DataRowView)e.Row;
                //Check if the lower limit of the correct
                if (row["Low"] == null || row["Low"] == DBNull.Value || !Double.TryParse(row["Low"].ToString(), NumberStyles.Float, provider, out validator))
                {
                    errorField = Resources.FieldMin;
                    value = validator.ToString(provider);
                    e.Valid = false;
                }
                //Check if the upper limit of the correct
                validator = Double.NaN;
                if (row["High"] == null || row["High"] == DBNull.Value || !Double.TryParse(row["High"].ToString(), NumberStyles.Float, provider, out validator))
                {
                    errorField = Resources.FieldMax;
                    value = validator.ToString(provider);
                    e.Valid = false;
                }

                if (!e.Valid)
                {
                    e.ErrorText = string.Format(CultureInfo.CurrentCulture, Resources.ErrorInDataGridFieldFormat, errorField, value);
                }
            }
        }

        private void eventTransportGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Checks Address against the chosen transport's Regexp from ALLEVENTTRANSPORT; a row
            // with no transport, or with an unknown one, passes. IsMatch finds a match anywhere in
            // the string, so only a pattern with ^ and $ demands that the whole address match.
            DataRowView row = (DataRowView)e.Row;
            if (row["TransportId"] == DBNull.Value)
            {
                return;
            }

            DataRow[] transportData = _allEventTransportDataView.Table.Select("TransportId = " + row["TransportId"]);

            if (transportData.Length <= 0)
            {
                return;
            }

            Regex rx = new Regex(transportData[0]["Regexp"].ToString());

            if (rx.IsMatch(row["Address"].ToString()))
            {
                return;
            }

            string message = string.Format(CultureInfo.CurrentCulture, Resources.EventTransportError,
                                           Resources.EventAddress, row["Address"], Environment.NewLine,
                                           transportData[0]["Comment"]);
            e.ErrorText = message;
            // The events tab is brought forward so the failing row is visible with its error text.
            tabControl.SelectedTabPage = eventsTabPage;
            e.Valid = false;
        }

        private void eventTransportGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key removes the focused transport row, as the embedded navigator also
            // can.
            if (e.KeyCode == Keys.Delete)
            {
                eventTransportGridView.DeleteRow(eventTransportGridView.FocusedRowHandle);
            }
        }

        private void saveChangesButton_Click(object sender, EventArgs e)
        {
            // Differential save (differential true), with the same send method rule as the full
            // save.
            int sendMethod = 0;
            if (sendMethodLookUpEdit.Visible)
            {
                sendMethod = Convert.ToInt32(sendMethodLookUpEdit.EditValue, NumberFormatInfo.InvariantInfo);
            }

            TrySaveConfiguration(true, sendMethod); //save differential only
        }

        private void EventAdded(int value)
        {
            // Negative values mean no IO mapping and are ignored.
            if (value < 0)
            {
                return;
            }

            // The IO property number is used as a position in the IO panel's binding source; that
            // row's IOPriority becomes 1 and the edit is committed.
            _iopanel.BindingSource.Position = value;

            var row = _iopanel.BindingSource.Current as DataRowView;
            if (row != null)
            {
                row["IOPriority"] = 1;
                _iopanel.BindingSource.EndEdit();
            }
        }

        #endregion EventHandlers

        private void ConfigurationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the handler added in the constructor; a new delegate with the same target
            // and method matches it, so the removal works.
            _configurationList.ForEach(c => c.Value.SelectConfigurationPanel -=
                                                new EventHandler<SelectConfigurationPanelEventArgs>(
                                                    ConfigurationPanel_SelectConfigurationPanel));
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components, then the base form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the tabs, grids, list boxes and footer buttons from the form's
        /// resources. It also wires the Load, FormClosing, tab-change, list-selection and button
        /// handlers. The close button has CausesValidation false, so an invalid row does not block
        /// closing. The transport grid allows adding rows from a new-item row at the bottom and
        /// deleting rows.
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
            this.a0GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.a1GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.a2GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.a3GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.splitContainerControl1.Panel1.Controls.Add(this.configurationListBox);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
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
            this.a0GridColumn,
            this.a1GridColumn,
            this.a2GridColumn,
            this.a3GridColumn});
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
            // a0GridColumn
            // 
            resources.ApplyResources(this.a0GridColumn, "a0");
            this.a0GridColumn.FieldName = "a0";
            this.a0GridColumn.Name = "a0";
            // 
            // a1GridColumn
            // 
            resources.ApplyResources(this.a1GridColumn, "a1");
            this.a1GridColumn.FieldName = "a1";
            this.a1GridColumn.Name = "a1";
            // 
            // a2GridColumn
            // 
            resources.ApplyResources(this.a2GridColumn, "a2");
            this.a2GridColumn.FieldName = "a2";
            this.a2GridColumn.Name = "a2";
            // 
            // a3GridColumn
            // 
            resources.ApplyResources(this.a3GridColumn, "a3");
            this.a3GridColumn.FieldName = "a3";
            this.a3GridColumn.Name = "a3";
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
            this.splitContainerControl2.Panel1.Controls.Add(this.groupControlAvailableEvents);
            this.splitContainerControl2.Panel1.MinSize = 150;
            resources.ApplyResources(this.splitContainerControl2.Panel1, "splitContainerControl2.Panel1");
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
    }
}
