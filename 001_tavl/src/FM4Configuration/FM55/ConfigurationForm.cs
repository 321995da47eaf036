/*
 * Loads one FM55 module configuration as a DataSet from the session service, either for a single
 * object or as a global template, and edits it through three tabs: event rows with their
 * transports, module panels and global panels. The Load event calls LoadConfiguration, which
 * builds data views over the dataset's tables, selects the first status row, binds the event grids
 * and hands CONFIGURATIONVALUE to each panel through PushData and SetFilter. The profile lookup
 * and the focused status row together set the profile, status and configuration that every panel
 * filters on. Each committed change to an event row is copied into matching CONFIGURATIONVALUE
 * parameters by Table_RowChanged. Saving pulls panel edits back into the dataset, sends a trimmed
 * copy to the service and reloads from the server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Xml.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Jalterex.Data;
using Jalterex.Logging;
using tavl.Properties;
using Jalterex.Windows.Forms;
using telleza.FM4Configuration.FM55;
using Dout2ScenarioPanel = tavl.FM4Configuration.FM53.Dout2ScenarioPanel;
using GlobalStaticNavigationPanel = tavl.FM4Configuration.FM53.GlobalStaticNavigationPanel;
using TripPanel = tavl.FM4Configuration.FM34.TripPanel;

namespace tavl.FM4Configuration.FM55
{
    public partial class ConfigurationForm : ConfigurationXtraFormBase
    {
        /// <summary>
        /// Static handle to a form of this type. The base constructor assigns it, so it points to
        /// the most recently constructed one.
        /// </summary>
        public static ConfigurationForm Instance => _instance;

        private static ConfigurationForm _instance;

        public int Com1Mode { get; set; }
        public SmsPanel SMSPanel { get => SmsPanel; }
        
        public int Com2Mode { get; set; }
        public int Rs485Mode { get; set; }
        public Telleza.Common.Fm53Modification ModuleTypeModification { get; set; }

        /// <summary>
        /// Label/panel pairs in display order. The list is the DataSource of moduleListBoxControl,
        /// so a list index equals a list-box index, which GoToPanel relies on.
        /// </summary>
        private readonly List<KeyValuePair<string, IConfigurationPanel>> _configurationPanels = new List<KeyValuePair<string, IConfigurationPanel>>();
        /// <summary>
        /// Label/panel pairs for the globals tab, bound to globalListsBoxesControl in the same way
        /// as the module list.
        /// </summary>
        private readonly List<KeyValuePair<string, IConfigurationPanel>> _globalConfigurationPanels = new List<KeyValuePair<string, IConfigurationPanel>>();
        /// <summary>
        /// Non-null ClientDataSourceId values from the DATASOURCE table. LoadConfiguration rebuilds
        /// the list, and SetFilter and SetAvailableDataSourcesInEventConfiguration turn it into
        /// IN(...) filters.
        /// </summary>
        private readonly List<int> _objectClientDataSourceIdList = new List<int>();
        /// <summary>
        /// Starts at -1 so that the first selection in the list box always fills the placeholder.
        /// </summary>
        private int _prevIndex = -1;
        private int _prevGlobalIndex = -1;

        // providers for log messages
        private ILog _logger;

        // objectId
        private readonly int _objectId;
        /// <summary>
        /// In template mode the constructor sets this first, and LoadConfiguration then replaces it
        /// with the id from the CONFIGURATION table. Both template service calls send it.
        /// </summary>
        private int _configurationId;
        /// <summary>
        /// The whole dataset returned by the service. Every data view below is a DefaultView of one
        /// of its tables. It becomes null after an "Application" SOAP error, and then
        /// SaveConfiguration does nothing.
        /// </summary>
        private DataSet _configuration;
        private DataView _statusDataView;
        private DataView _dataSourceDataView;
        private DataView _clientDataSourceDataView;
        /// <summary>
        /// Filtered by SetFilter to the focused status and configuration. It is the DataSource of
        /// the events grid and is also handed to the IO panel as EventsView.
        /// </summary>
        private DataView _eventConfigurationDataView;
        /// <summary>
        /// Every transport with its TransportName, Regexp and Comment. It feeds the transport
        /// lookup and the address check in eventTransportGridView_ValidateRow.
        /// </summary>
        private DataView _allEventTransportDataView;
        /// <summary>
        /// Transport rows, narrowed by SetEventTransportFilter to the focused event's
        /// EventConfigurationId.
        /// </summary>
        private DataView _eventTransportDataView;
        /// <summary>
        /// A new one is made on each load over the status view. SetFilter moves its Position to the
        /// focused configuration, so the send-method lookup shows that status row's value.
        /// </summary>
        private BindingSource _configStatusBindingSource;
        /// <summary>
        /// Profile id and number set by SwitchProfile. They stay 0 until a profile is selected and
        /// are passed to every panel's PushData and SetFilter.
        /// </summary>
        private int _currentProfileId;
        private int _currentProfileNum;

        /// <summary>
        /// Cleared by ClearAllErrors. TrySaveConfiguration does nothing while this is true.
        /// </summary>
        private bool _hasError;
        /// <summary>
        /// Cleared at the start of LoadConfigurationStatuses and set by
        /// ApplyConfigurationStatusItemProperties when a status row is Active. Outside template
        /// mode, a false value disables the Save changes button after load.
        /// </summary>
        private bool _activeConfigurationPressent;
        private BytesAvailable _bytesAvailable;
        /// <summary>
        /// Kept in its own field because Table_RowChanged, GetBindingName and EventAdded read and
        /// move its binding source directly.
        /// </summary>
        private IoPanel _iopanel;
        public SmsPanel SmsPanel;
        private ManualCanPanel _manualCanPanel;

        /// <summary>
        /// Shared setup for every constructor. Controls must exist before handlers are attached,
        /// and InitConfigurationForm runs last so the panel lists are filled before a chained
        /// constructor such as the template one reads them.
        /// </summary>
        public ConfigurationForm(Telleza.Common.Fm53Modification moduleTypeModification)
        {
            InitializeComponent();

            // Disable autopopulation of columns.
            eventsGridView.OptionsBehavior.AutoPopulateColumns = false;
            
            SetConfigurationStatusGridView();
            
            ModuleTypeModification = moduleTypeModification;

            // All grid handlers are attached once here. The data-dependent handlers (RowChanged,
            // TableNewRow) are attached in LoadConfiguration to each new dataset's tables.
            ConfigurationStatusesGridView.FocusedRowChanged += ConfigurationStatusesGridView_FocusedRowChanged;
            eventsGridView.FocusedRowChanged += eventsGridView_FocusedRowChanged;
            eventsGridView.ShowingEditor += eventsGridView_ShowingEditor;
            eventsGridView.ValidateRow += eventsGridView_ValidateRow;
            eventTransportGridView.ValidateRow += eventTransportGridView_ValidateRow;
            eventTransportGridView.KeyDown += eventTransportGridView_KeyDown;
            validityPeriodRepositoryItemCheckEdit.EditValueChanging += ValidityPeriodColumnEdit_EditValueChanging;
            validityPeriodRepositoryItemCheckEdit.CheckedChanged += validityPeriodRepositoryItemCheckEdit_CheckedChanged;
            // Set before InitConfigurationForm, so panels built there can already reach the form
            // through Instance.
            _instance = this;

            InitConfigurationForm();
            
        }

        /// <summary>
        /// Builds the send-method choices and both panel lists when the user may configure modules.
        /// Otherwise it removes the modules and globals tabs. It also disables buttons according to
        /// the event and module rights.
        /// </summary>
        private void InitConfigurationForm()
        {
            if (Telleza.Common.UserRights.GetInstance().CanConfigureModule())
            {
                // The integer keys 0, 1 and 2 are the values bound to the status row's SendMethod
                // column and passed on to the save calls.
                var sendMethodList = new List<KeyValuePair<int, string>>
                {
                    new KeyValuePair<int, string>(0, Resources.SendMethod_GPRS),
                    new KeyValuePair<int, string>(1, Resources.SendMethod_SMS),
                    new KeyValuePair<int, string>(2, Resources.SendMethod_GPRSorSMS)
                };
                sendMethodLookUpEdit.Initialize(sendMethodList);
            }
            else
            {
                // Hiding the lookup also makes both save handlers send method 0, because they read
                // the lookup only when it is Visible.
                sendMethodLabel.Visible = false;
                sendMethodLookUpEdit.Visible = false;
            }
            
            _logger = LogManager.GetLogger(GetType());
            _iopanel = new IoPanel();
            SmsPanel = new SmsPanel();
            _manualCanPanel = new ManualCanPanel();
            // The order of Add calls below is the order shown in the module list box and the index
            // that GoToPanel selects.
            if (Telleza.Common.UserRights.GetInstance().CanConfigureModule())
            {
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.SystemLabel, new SystemPanel()));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.GPRSLabel, new GprsPanel()));
                // The same SmsPanel instance as the public field. SetFilter pulls and filters it
                // on its own before looping over this list.
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.SMSLabel, SmsPanel));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.OperatorsListPanel, new OperatorsListPanel()));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.DataAcquisitionModePanel, new DataAcquisitionModePanel()));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Dout1ScenarioPanel, new Dout1ScenarioPanel()));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Dout2ScenarioPanel, new Dout2ScenarioPanel(this)));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.TripPanel, new TripPanel()));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.AutoGeofencingPanel, new AutoGeofencingPanel(this)));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.IButtonListPanel, new IButtonListPanel()));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.IOLabel, _iopanel));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.ManualCAN, _manualCanPanel));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>("LV CAN", new LvCanPanel()));
                moduleListBoxControl.DisplayMember = "Key";
                moduleListBoxControl.ValueMember = "Value";
                moduleListBoxControl.DataSource = _configurationPanels;
                // Each module panel can raise SelectConfigurationPanel with a panel type, and the
                // form then switches the list box to that panel.
                _configurationPanels.ForEach(c => c.Value.SelectConfigurationPanel += ConfigurationPanel_SelectConfigurationPanel);
                // GetConfigurationList returns a lazy projection of _configurationPanels, so
                // BytesAvailable sees the list's current contents whenever it enumerates it.
                _bytesAvailable = new BytesAvailable(221, GetConfigurationList());
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.System, new GlobalSystemPanel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Call, new GlobalCallPanel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.AnalogInput, new GlobalAnalogInputPanel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Record, new GlobalRecordPanel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Accelerometer, new GlobalAccelerometerPanel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.StaticNavigation, new GlobalStaticNavigationPanel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.GNSS, new GlobalGnssPanel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.COM1, new GlobalCOM1Panel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.COM2, new GlobalCOM2Panel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.ContinousOdometer, new GlobalContinousOdometerPanel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Garmin, new GlobalGarminPanel()));
                // The two SIM card panels differ only by the number 1 or 2, which also fills the
                // SIMGPRS label format.
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(string.Format(Resources.SIMGPRS, 1), new GlobalSimCardPanel(1)));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(string.Format(Resources.SIMGPRS, 2), new GlobalSimCardPanel(2)));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.RS485, new GlobalRs485Panel()));
                globalListsBoxesControl.DisplayMember = "Key";
                globalListsBoxesControl.ValueMember = "Value";
                globalListsBoxesControl.DataSource = _globalConfigurationPanels;
                // Global panel requests also go to GoToPanel, which searches only the module panel
                // list.
                _globalConfigurationPanels.ForEach(c => c.Value.SelectConfigurationPanel += GlobalPanel_SelectConfigurationPanel);
            }
            else
            {
                // Without module rights both panel lists stay empty, so the panel loops in
                // PushData, PullData and SetFilter do nothing and only the events tab remains.
                tabControl.TabPages.Remove(modulesTabPage);
                tabControl.TabPages.Remove(globalsTabPage);
                saveAsTemplateButton.Enabled = false;
            }

            // Event rights only gate the add and remove buttons here. LoadConfiguration and
            // SetFilter check the same right again before binding the event grids.
            if (!Telleza.Common.UserRights.GetInstance().CanConfigureEvents())
            {
                addEventSimpleButton.Enabled = false;
                removeEventSimpleButton.Enabled = false;
            }
            // When the user has neither right, full save and reload are disabled. Save changes is
            // handled after each load.
            if (!Telleza.Common.UserRights.GetInstance().CanConfigureEvents() && !Telleza.Common.UserRights.GetInstance().CanConfigureModule())
            {
                saveFullButton.Enabled = false;
                updateFromServerButton.Enabled = false;
            }
        }

        /// <summary>
        /// Runs after the whole shared constructor, so _objectId is still 0 while the panels are
        /// built. Loading waits for the Load event, which sees the final id.
        /// </summary>
        public ConfigurationForm(int objectId, string objectNumber, Telleza.Common.Fm53Modification moduleTypeModification)
            : this(moduleTypeModification)
        {
            _objectId = objectId;
            // Appends the object number to the label's resource text.
            objectToolStripStatusLabel.Text += objectNumber;
        }

        /// <summary>
        /// Template constructor. _objectId stays 0, and GlobalTemplateConfigurationMode is set
        /// before Load so LoadConfiguration uses the global-configuration service call.
        /// </summary>
        public ConfigurationForm(int configurationId, Telleza.Common.Fm53Modification moduleTypeModification)
            : this(moduleTypeModification)
        {
            _configurationId = configurationId;
            GlobalTemplateConfigurationMode = true;
            // Both panel lists are already filled by InitConfigurationForm, so every panel is
            // switched to configuration mode.
            SetConfigurationMode(_configurationPanels.Select(x => x.Value));
            SetConfigurationMode(_globalConfigurationPanels.Select(x => x.Value));
        }

        /// <summary>
        /// A lazy projection: later changes to _configurationPanels show up in the next
        /// enumeration.
        /// </summary>
        public IEnumerable<IConfigurationPanel> GetConfigurationList()
        {
            return _configurationPanels.Select(panel => panel.Value);
        }

        /// <summary>
        /// Swaps the single child of the module placeholder. Panel objects live on in
        /// _configurationPanels, so each keeps its state while hidden.
        /// </summary>
        private void SwitchPanel()
        {
            // Reselecting the same index returns early, so the current panel's control is not
            // cleared and added again.
            if (_prevIndex == moduleListBoxControl.SelectedIndex)
            {
                return;
            }
            configurationPanelPlaceHolder.Controls.Clear();
            var panel = moduleListBoxControl.SelectedValue as IConfigurationPanel;
            if (panel != null)
            {
                configurationPanelPlaceHolder.Controls.Add(panel.PanelControl);
                panel.PanelControl.Dock = DockStyle.Fill;
                // Special case - when switching to GPRS panel, it should populate the AUTH No cobmoBox
                if (panel.GetType() == typeof(GprsPanel))
                    ((GprsPanel)panel).RefreshAuthNumbers();
            }
            // The index is recorded even when the selected value is not a panel, and then the
            // placeholder stays empty.
            _prevIndex = moduleListBoxControl.SelectedIndex;
        }

        /// <summary>
        /// Same pattern as SwitchPanel for the globals placeholder, without the GPRS refresh.
        /// </summary>
        private void SwitchGlobalPanel()
        {
            if (_prevGlobalIndex == globalListsBoxesControl.SelectedIndex)
            {
                return;
            }
            globalConfigurationPlaceholderPanel.Controls.Clear();
            var panel = globalListsBoxesControl.SelectedValue as IConfigurationPanel;
            if (panel != null)
            {
                globalConfigurationPlaceholderPanel.Controls.Add(panel.PanelControl);
                panel.PanelControl.Dock = DockStyle.Fill;
            }
            _prevGlobalIndex = globalListsBoxesControl.SelectedIndex;
        }

        /// <summary>
        /// Called when the profile lookup changes. It reads the profile's id and number, then
        /// refilters every panel for the new profile.
        /// </summary>
        private void SwitchProfile()
        {
            if (profileLookUpEdit.EditValue == null)
            {
                return;
            }
            // First throws when no PROFILE row has the selected id, and the (int) cast requires
            // EditValue to hold a boxed int.
            DataRowView row = _configuration.Tables["PROFILE"].DefaultView.Cast<DataRowView>()
                .First(x => Convert.ToInt32(x["ProfileId"]) == (int)profileLookUpEdit.EditValue);
            _currentProfileId = (int)row["ProfileId"];
            _currentProfileNum = (int)row["ProfileNum"];
            // Passing true makes SetFilter ask each panel to PullData before it hands the panel
            // the new profile id and number.
            SetFilter(true);
        }

        /// <summary>
        /// Fetches the dataset, builds views over the tables that are present, then binds statuses,
        /// events and module panels as the user's rights allow. Any exception other than a SOAP
        /// exception propagates to the caller.
        /// </summary>
        private void LoadConfiguration()
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Loading FM55 module configuration data.");
            }
            // Error providers and _hasError are cleared first, so a reload starts without stale
            // row errors blocking a save.
            ClearAllErrors();
            try
            {
                if (GlobalTemplateConfigurationMode)
                {
                    // Template mode asks for the client's FM55 global configuration with this
                    // module modification and configuration id.
                    _configuration = SessionData.Service.GetGlobalConfiguration3(Telleza.Common.Track.TrackData.ClientId,
                        (int)Telleza.Common.ModuleType.FM55, (int)ModuleTypeModification, _configurationId);
                    if (_configuration.Tables.Contains("CONFIGURATION") && _configuration.Tables["CONFIGURATION"].Rows.Count > 0)
                    {
                        // Reads the id from the first CONFIGURATION row so later template saves
                        // target the configuration that was actually returned.
                        _configurationId =
                            Convert.ToInt32(_configuration.Tables["CONFIGURATION"].Rows[0]["ConfigurationId"], NumberFormatInfo.InvariantInfo);
                    }
                }
                else
                {
                    _configuration = SessionData.Service.GetConfiguration3(_objectId);
                }
                
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                _logger.Error("While loading FM55 module configuration data.", ex);
                Telleza.SoapUtilities.SoapErrorInfo error = Telleza.SoapUtilities.SoapExceptionParser.ExtractError(ex);
                // An "Application" error means the configuration cannot be edited, so all saving
                // and reloading is disabled and the dataset is dropped. Any other SOAP error is
                // shown, and the previous dataset is kept without loading it again.
                if (error.ErrorCode.Equals("Application", StringComparison.InvariantCultureIgnoreCase))
                {
                    saveFullButton.Enabled = false;
                    updateFromServerButton.Enabled = false;
                    saveAsTemplateButton.Enabled = false;
                    _configuration = null;
                    XtraMessageBox.Show(this, error.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    XtraMessageBox.Show(this, error.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Reached after an "Application" error. The status labels are left unchanged.
            if (_configuration == null)
            {
                return;
            }
            // Each table is optional. When one is missing, its view field keeps whatever it held
            // from an earlier load.
            if (_configuration.Tables.IndexOf("STATUS") > -1)
            {
                PrepareStatusTable(_configuration.Tables["STATUS"]);
                _statusDataView = _configuration.Tables["STATUS"].DefaultView;
            }
            // Rebuilt on each load, and DBNull ids are skipped. For example, rows with ids 4,
            // DBNull and 9 give the list [4, 9].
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
            if (_configuration.Tables.IndexOf("CLIENTDATASOURCE") > -1)
            {
                _clientDataSourceDataView = _configuration.Tables["CLIENTDATASOURCE"].DefaultView;
            }
            if (_configuration.Tables.IndexOf("EVENTCONFIGURATION") > -1)
            {
                // Adds a client-only boolean column that drives the validity check box.
                // Columns.Add throws on a duplicate name, which is avoided because each load
                // brings a new dataset.
                var col = new DataColumn { ColumnName = "ValidityPeriod", DataType = typeof(bool), DefaultValue = false };
                _configuration.Tables["EVENTCONFIGURATION"].Columns.Add(col);
                foreach (DataRow iCol in _configuration.Tables["EVENTCONFIGURATION"].Rows)
                {
                    // True only when both dates are set. ActiveFrom set with ActiveTo DBNull gives
                    // false.
                    iCol["ValidityPeriod"] = (iCol["ActiveFrom"] != System.DBNull.Value && iCol["ActiveTo"] != DBNull.Value);
                }
                _eventConfigurationDataView = _configuration.Tables["EVENTCONFIGURATION"].DefaultView;
                // Subscribed after the ValidityPeriod values are written, so those assignments do
                // not run Table_RowChanged. From here on, each committed event-row change is
                // mirrored into CONFIGURATIONVALUE.
                _eventConfigurationDataView.Table.RowChanged += Table_RowChanged;
            }
            if (_configuration.Tables.IndexOf("ALLEVENTTRANSPORT") > -1)
            {
                _allEventTransportDataView = _configuration.Tables["ALLEVENTTRANSPORT"].DefaultView;
            }
            if (_configuration.Tables.IndexOf("EVENTTRANSPORT") > -1)
            {
                _eventTransportDataView = _configuration.Tables["EVENTTRANSPORT"].DefaultView;
            }
            // With no status rows, neither the event grids nor the module panels are bound on this
            // load.
            if (LoadConfigurationStatuses())
            {
                if (Telleza.Common.UserRights.GetInstance().CanConfigureEvents())
                {
                    LoadEventConfigration();
                    // Each load subscribes on the new dataset's EVENTTRANSPORT table, so new
                    // transport rows get the focused event's id.
                    _eventTransportDataView.Table.TableNewRow += EventTransportTable_TableNewRow;
                }
                if (Telleza.Common.UserRights.GetInstance().CanConfigureModule())
                {
                    LoadModuleConfiguration();
                }
            }
            // Outside template mode, a configuration without an Active status cannot be saved as
            // changes.
            if (!_activeConfigurationPressent && !GlobalTemplateConfigurationMode)
            {
                saveChangesButton.Enabled = false;
            }
            infoToolStripStatusLabel.Text = Resources.ConfigurationLoaded;
            dataUpdatedAtToolStripStatusLabel.Text = string.Format(CultureInfo.CurrentCulture,
                Resources.DataFromServUpdated, DateTime.Now.ToLongTimeString());
        }

        /// <summary>
        /// Switches the module list to the panel of the requested type.
        /// </summary>
        private void ConfigurationPanel_SelectConfigurationPanel(object sender, SelectConfigurationPanelEventArgs e)
        {
            GoToPanel(e.SelectType);
        }

        /// <summary>
        /// Handled exactly like a module panel request. The search covers module panels only.
        /// </summary>
        private void GlobalPanel_SelectConfigurationPanel(object sender, SelectConfigurationPanelEventArgs e)
        {
            GoToPanel(e.SelectType);
        }

        /// <summary>
        /// Runs for every row change in EVENTCONFIGURATION. It finds the row's data source, then
        /// writes priority, High, Low and Condition into the CONFIGURATIONVALUE parameters that
        /// belong to the source's IO property and to its CAN input slot. Every profile is updated
        /// under the row's StatusId, and each branch ends with PushData so the panels show the new
        /// values.
        /// </summary>
        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // The IO panel's binding is rebuilt before its _bindingSource is checked below.
            _iopanel.ReCreatePropertyEnableBinding();
            if (e.Row != null)
                if (_iopanel._bindingSource != null)
                    if (_configuration.Tables.Contains("DATASOURCE"))
                    {
                        // Builds the filter text by concatenation. For example, ClientDataSourceId
                        // 17 gives "ClientDataSourceId =17".
                        DataRow[] rows = _configuration.Tables["DATASOURCE"].Select("ClientDataSourceId =" + e.Row["ClientDataSourceId"]);
                        // Every row of the PROFILE view is visited below, not only the current
                        // profile.
                        var profiles = _configuration.Tables["PROFILE"].DefaultView;
                        DataTable cData = _configuration.Tables["FM55IOPROPERTYMAPPING"];
                        foreach (var datasource in rows)
                        {
                    
                            DataTable canInputMapping = _configuration.Tables["FM55CANINPUTMAPPING"];
                            int canInput = -1;

                            // When the CAN mapping table is absent an empty array is used, so
                            // canInput stays -1 and the CAN branch is skipped.
                            DataRow[] canInputRows = canInputMapping != null ? canInputMapping.Select("DataSourceNameId  =" + datasource["SourceNameId"]) : new DataRow[0];
                            if (canInputRows.Length > 0)
                            {
                                // Only the first mapping row for the source is used.
                                canInput = Convert.ToInt32(canInputRows[0]["CANInput"]);
                            }

                            DataRow[] rows3 = cData.Select("DataSourceNameId  =" + datasource["SourceNameId"]);
                            var ioProperty = "-1";
                    
                            // Only an unambiguous mapping is used: zero or several IOPROPERTY rows
                            // for the source leave ioProperty at "-1" and skip the IO parameter
                            // update.
                            if (rows3.Length == 1)
                            {
                                ioProperty = rows3[0]["IOProperty"].ToString();
                            }
                            if (ioProperty != "-1")
                            {
                                foreach (DataRowView profile in profiles)
                                {
                                    // Each IO property owns a block of ten parameter ids starting
                                    // at 1300; IOProperty 3 gives blockStartId 1330, and the query below
                                    // picks ids 1331 to 1334 only.
                                    var blockStartId = 1300 + Convert.ToInt32(ioProperty) * 10;
                                    DataRow[] rows2 = _configuration.Tables["CONFIGURATIONVALUE"].Select(
                                        "ProfileId = " + profile["ProfileId"] + " AND " +
                                        "StatusId = " + e.Row["StatusId"] + " AND " +
                                        "ParameterId > " + blockStartId + " AND ParameterId < " + (blockStartId + 5));
                                    foreach (DataRow row in rows2)
                                    {
                                        int c = Convert.ToInt32(row["ParameterId"]);
                                        // Within the block, blockStartId+1 holds the priority (2 when the
                                        // event is Critical or Panic, otherwise 1), blockStartId+2 High,
                                        // blockStartId+3 Low and blockStartId+4 the Condition code.
                                        if (blockStartId + 1 == c)
                                        {
                                            // Priority 2 when Critical is true, or when the table
                                            // has a non-null true Panic column. The designer's
                                            // Panic grid column is bound to Critical, so Panic is
                                            // read only if the table itself has it.
                                            if (Convert.ToBoolean(e.Row["Critical"]) || (e.Row.Table.Columns.Contains("Panic") && e.Row["Panic"] != DBNull.Value && Convert.ToBoolean(e.Row["Panic"])))
                                            {
                                                row["ParameterValue"] = 2;
                                            }
                                            else
                                            {
                                                row["ParameterValue"] = 1;
                                            }
                                        }
                                        else if (blockStartId + 2 == c)
                                        {
                                            row["ParameterValue"] = e.Row["High"];
                                        }
                                        else if (blockStartId + 3 == c)
                                        {
                                            row["ParameterValue"] = e.Row["Low"];
                                        }
                                        else if (blockStartId + 4 == c)
                                        {
                                            row["ParameterValue"] = e.Row["Condition"];
                                        }
                                    }
                                }
                                // Runs once per data source row after all profiles are updated, so
                                // the panels reload from CONFIGURATIONVALUE.
                                PushData();
                            }

                    
                            // The CAN parameters are read by position in strides of six: rows2[i]
                            // holds the slot's CAN input and i+1 to i+4 hold priority, High, Low
                            // and Condition. For example, a match at i = 12 writes rows 13 to 16.
                            // Unlike the IO branch, this query also filters on ConfigurationId.
                            if (canInputRows.Length > 0)
                            {
                                foreach (DataRowView profile in profiles)
                                {
                                    DataRow[] rows2 = _configuration.Tables["CONFIGURATIONVALUE"].Select(
                                           "ProfileId = " + profile["ProfileId"] + " AND " +
                                           "StatusId = " + e.Row["StatusId"] + " AND "+
                                           "ConfigurationId = " + e.Row["ConfigurationId"] + " AND "+
                                           "ParameterId > " + 1299 + " AND ParameterId < " + (1596));
                                    if (rows2.Length > 0)
                                    {
                                        // Walks 30 slots (i = 0, 6, …, 174) over the ParameterId
                                        // range 1300 to 1595 selected above.
                                        for (int i = 0; i < 180; i+=6)
                                        {
                                            if (Convert.ToInt32(rows2[i]["ParameterValue"]) == canInput)
                                            {
                                                if (Convert.ToBoolean(e.Row["Critical"]) || (e.Row.Table.Columns.Contains("Panic") && e.Row["Panic"] != DBNull.Value && Convert.ToBoolean(e.Row["Panic"])))
                                                {
                                                    rows2[i + 1]["ParameterValue"] = 2;
                                                }
                                                else
                                                {
                                                    rows2[i + 1]["ParameterValue"] = 1;
                                                }
                                                rows2[i + 2]["ParameterValue"] = e.Row["High"];
                                                rows2[i + 3]["ParameterValue"] = e.Row["Low"];
                                                rows2[i + 4]["ParameterValue"] = e.Row["Condition"];
                                            }
                                        }
                                    }
                                }

                                PushData();
                            }

                        }
                    }
        }

        /// <summary>
        /// A new status row brings new events, transports and panel values. SetFilter(true) pulls
        /// panel edits before it refilters for the new status.
        /// </summary>
        private void ConfigurationStatusesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SetFilter(true);
            SetEventTransportFilter();
            _iopanel.EventsView = _eventConfigurationDataView;
        }

        /// <summary>
        /// Binds the status rows and focuses the first one. It returns true only when at least one
        /// status row exists, and LoadConfiguration binds events and panels only then.
        /// </summary>
        private bool LoadConfigurationStatuses()
        {
            _configStatusBindingSource = new BindingSource(_statusDataView, string.Empty);
            // Binding needs module rights and a SendMethod column on the status table. Without
            // either, the send-method controls are hidden, so both saves send method 0.
            if (Telleza.Common.UserRights.GetInstance().CanConfigureModule() && _statusDataView.Table.Columns.Contains("SendMethod"))
            {
                sendMethodLookUpEdit.DataBindings.Clear();
                sendMethodLookUpEdit.DataBindings.Add("EditValue", _configStatusBindingSource, "SendMethod");
                // OnPropertyChanged writes the chosen method into the status row as soon as the
                // lookup value changes, not when the control is validated.
                sendMethodLookUpEdit.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }
            else
            {
                sendMethodLabel.Visible = false;
                sendMethodLookUpEdit.Visible = false;
            }

            // Cleared before the fill so that only status rows applied during this load can set it
            // again.
            _activeConfigurationPressent = false;
            FillConfigurationStatusGridView(_statusDataView);
            if (ConfigurationStatusesGridView.RowCount > 0)
            {
                ConfigurationStatusesGridView.FocusedRowHandle = 0;
                // False here, because the panels hold nothing from this dataset yet that could be
                // pulled.
                SetFilter(false);
                SetFormTitle();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Binds the profile lookup to the PROFILE table and selects its first row. That change
        /// goes through profileLookUpEdit_EditValueChanged and SwitchProfile when the value differs
        /// from before. The panels then receive the data through PushData and SetFilter(false).
        /// </summary>
        private void LoadModuleConfiguration()
        {
            if (_configuration != null && _configuration.Tables.Contains("PROFILE"))
            {
                    profileLookUpEdit.Properties.DisplayMember = "Name";
                    profileLookUpEdit.Properties.ValueMember = "ProfileId";
                    profileLookUpEdit.Properties.DataSource = _configuration.Tables["PROFILE"].DefaultView;
                    profileLookUpEdit.Properties.ShowHeader = false;
                    profileLookUpEdit.Properties.ShowFooter = false;
                    profileLookUpEdit.Properties.Columns.Clear();
                    profileLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Name"));
                    // One drop-down row per profile, so every profile is shown without scrolling.
                    profileLookUpEdit.Properties.DropDownRows = _configuration.Tables["PROFILE"].DefaultView.Count;
                    // Each load adds another Popup subscription. All of them set the same width.
                    profileLookUpEdit.Popup += new EventHandler(lookUpEdit_Width);
                    if (_configuration.Tables["PROFILE"].DefaultView.Count > 0)
                    {
                        profileLookUpEdit.EditValue = _configuration.Tables["PROFILE"].DefaultView[0]["ProfileId"];
                    }
                    PushData();
                    SetFilter(false);
            }
        }

        /// <summary>
        /// Binds the available-source list, the condition lookup, the events grid and the transport
        /// grid.
        /// </summary>
        private void LoadEventConfigration()
        {
            eventConfigurationAvailableDataListBoxControl.DisplayMember = "Name";
            eventConfigurationAvailableDataListBoxControl.ValueMember = "ClientDataSourceId";
            eventConfigurationAvailableDataListBoxControl.DataSource = _clientDataSourceDataView;
            // Condition codes 0 to 4 are stored in the row's Condition column and copied into the
            // configuration parameters by Table_RowChanged. GetBindingName maps the same codes to
            // the same texts.
            var condition = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, Resources.OnRangeExit),
                new KeyValuePair<int, string>(1, Resources.OnRangeEntrance),
                new KeyValuePair<int, string>(2, Resources.OnBoth),
                new KeyValuePair<int, string>(3, Resources.Monitoring),
                new KeyValuePair<int, string>(4, Resources.Hysteresis)
            };
            conditionRepositoryItemLookUpEdit.DisplayMember = "Value";
            conditionRepositoryItemLookUpEdit.ValueMember = "Key";
            conditionRepositoryItemLookUpEdit.DataSource = condition;
            // New event rows cannot be added from the grid's own new-item row. They come only from
            // addEventSimpleButton_Click.
            _eventConfigurationDataView.AllowNew = false;
            eventsGridControl.DataSource = _eventConfigurationDataView;
            _iopanel.EventsView = _eventConfigurationDataView;
            eventTransportRepositoryItemLookUpEdit.DisplayMember = "TransportName";
            eventTransportRepositoryItemLookUpEdit.ValueMember = "TransportId";
            eventTransportRepositoryItemLookUpEdit.DataSource = _allEventTransportDataView;
            // The sender is the in-place LookUpEdit. When the chosen transport's text is
            // "Console", ordinal columns 2 and 5 of the focused transport row get the event's
            // source name and a message pattern. Reordering the EVENTTRANSPORT columns changes
            // what is written.
            eventTransportRepositoryItemLookUpEdit.EditValueChanged += (sender, e) =>
            {
                var lookUpEdit = sender as LookUpEdit;
                if (lookUpEdit != null && lookUpEdit.Text.Equals("Console", StringComparison.InvariantCultureIgnoreCase))
                {
                    eventTransportGridView.GetDataRow(eventTransportGridView.FocusedRowHandle)[2] = eventsGridView.GetFocusedRowCellValue(SourceName).ToString();
                    eventTransportGridView.GetDataRow(eventTransportGridView.FocusedRowHandle)[5] = "{object} {date} {time} {event}";
                }
            };
            eventTransportGridControl.DataSource = _eventTransportDataView;
        }

        /// <summary>
        /// Sends CONFIGURATIONVALUE with the current profile, status and configuration to every
        /// module and global panel. Nothing happens while no status row is focused.
        /// </summary>
        private void PushData()
        {
            var csItem = CurrentConfigStatusItem;
            if (csItem != null)
            {
                foreach (var item in _configurationPanels)
                {
                    item.Value.PushData(_configuration.Tables["CONFIGURATIONVALUE"], _currentProfileId, _currentProfileNum, csItem.StatusId, csItem.ConfigurationId);
                    // The IO panel also gets copies of DATASOURCE (or an empty table from
                    // DataSetUtilities), the IO property mapping and the CAN mapping or null.
                    // Because they are copies, the panel's changes to them do not reach
                    // _configuration.
                    if (item.Value is IoPanel)
                    {
                        DataTable[] tables = new DataTable[]
                        {

                            (_configuration.Tables.Contains("DATASOURCE")
                            ? _configuration.Tables["DATASOURCE"].Copy() : DataSetUtilities.CreateDataSourceTable()),
                            _configuration.Tables["FM55IOPROPERTYMAPPING"].Copy(),
                            (_configuration.Tables.Contains("FM55CANINPUTMAPPING") ? _configuration.Tables["FM55CANINPUTMAPPING"].Copy() : null)
                        };
                        item.Value.SetDataEx(tables);
                    }
                }
                {
                    DataTable[] tables = new DataTable[]
                    {
                        _configuration.Tables.Contains("DATASOURCE")
                        ? _configuration.Tables["DATASOURCE"].Copy()
                        : DataSetUtilities.CreateDataSourceTable(),
                        _configuration.Tables["FM55IOPROPERTYMAPPING"].Copy(),
                        _configuration.Tables.Contains("FM55CANINPUTMAPPING") ? _configuration.Tables["FM55CANINPUTMAPPING"].Copy() : null
                    };
                    // The manual CAN panel receives its own copies of the same three tables every
                    // time, whether or not module panels exist.
                    _manualCanPanel.SetDataEx(tables);
                    foreach (var item in _globalConfigurationPanels)
                    {
                        item.Value.PushData(_configuration.Tables["CONFIGURATIONVALUE"], _currentProfileId, _currentProfileNum, csItem.StatusId, csItem.ConfigurationId);
                    }
                }
            }
        }

        /// <summary>
        /// Asks every module panel and then every global panel to write its edits back.
        /// SaveConfiguration and SaveAsTemplate call this before copying the dataset.
        /// </summary>
        private void PullData()
        {
            foreach (var item in _configurationPanels)
            {
                item.Value.PullData();
            }
            foreach (var item in _globalConfigurationPanels)
            {
                item.Value.PullData();
            }
        }

        /// <summary>
        /// Narrows the event view to the focused status and configuration, refreshes the available
        /// sources and the transport filter, then refilters every panel. When pullData is true,
        /// each module and global panel is asked to PullData first.
        /// </summary>
        private void SetFilter(bool pullData)
        {
            var configStatusItem = CurrentConfigStatusItem;
            if (_eventConfigurationDataView != null && configStatusItem != null)
            {
                // Example: StatusId 2, ConfigurationId 15 and object ids [4, 9] give "StatusId = 2
                // AND ConfigurationId = 15 AND ClientDataSourceId IN('4','9')".
                string filter = string.Format(CultureInfo.InvariantCulture,
                    "StatusId = {0} AND ConfigurationId = {1}",
                    configStatusItem.StatusId, configStatusItem.ConfigurationId);
                // Templates and template-mode forms show every event of the configuration. For an
                // object, only events on its own data sources are shown.
                if (!GlobalTemplateConfigurationMode && configStatusItem.Status != Telleza.Common.ConfigurationStatus.Template)
                {
                    var sb = new StringBuilder();
                    foreach (int id in _objectClientDataSourceIdList)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(",");
                        }
                        sb.AppendFormat("'{0}'", id);
                    }
                    // An empty id list gives IN('-1'), so an object without data sources shows
                    // only events whose ClientDataSourceId is -1.
                    if (sb.Length == 0)
                    {
                        sb.AppendFormat("'{0}'", -1);
                    }
                    filter += " AND ClientDataSourceId IN(" + sb + ")";
                }
                _eventConfigurationDataView.RowFilter = filter;
            }
            if (Telleza.Common.UserRights.GetInstance().CanConfigureEvents())
            {
                SetAvailableDataSourcesInEventConfiguration();
            }
            
            
            SetEventTransportFilter();
            if (configStatusItem != null)
            {
                // Keeps the status binding source on the same configuration, so the send-method
                // lookup edits the right status row.
                int i = _configStatusBindingSource.Find("ConfigurationId", configStatusItem.ConfigurationId);
                if (i > -1)
                {
                    _configStatusBindingSource.Position = i;
                }
                // The SMS panel is pulled and refiltered even when pullData is false.
                SmsPanel.PullData();
                SmsPanel.SetFilter(_currentProfileId, _currentProfileNum, configStatusItem.StatusId, configStatusItem.ConfigurationId);
                foreach (var item in _configurationPanels)
                {
                    if (item.Key == "SMS") continue;
                    if (pullData)
                    {
                        item.Value.PullData();
                    }

                    item.Value.SetFilter(_currentProfileId, _currentProfileNum, configStatusItem.StatusId, configStatusItem.ConfigurationId);
                }
                foreach (var item in _globalConfigurationPanels)
                {
                    if (pullData)
                    {
                        item.Value.PullData();
                    }
                    item.Value.SetFilter(_currentProfileId, _currentProfileNum, configStatusItem.StatusId, configStatusItem.ConfigurationId);
                }
            }
        }

        /// <summary>
        /// Fills the display column DifferentialName from the Differential flag and records whether
        /// any Active status exists. The casts require a non-null boolean Differential and an
        /// integer StatusId.
        /// </summary>
        protected override void ApplyConfigurationStatusItemProperties(DataRowView row)
        {   
            base.ApplyConfigurationStatusItemProperties(row);
            row["DifferentialName"] = (bool)row["Differential"] ? Resources.Changes : Resources.Full;
            if ((Telleza.Common.ConfigurationStatus)row["StatusId"] == Telleza.Common.ConfigurationStatus.Active)
            {
                _activeConfigurationPressent = true;
            }
        }

        /// <summary>
        /// Pulls panel edits into the dataset, copies and trims it for the focused configuration,
        /// and sends it to the template or object save call. Nothing is sent when no dataset is
        /// loaded or no status row is focused.
        /// </summary>
        private void SaveConfiguration(bool differential, int sendMethod)
        {
            if (_configuration == null)
            {
                return;
            }
            var csItem = CurrentConfigStatusItem;
            if (csItem != null)
            {
                if (_logger.IsDebugEnabled)
                {
                    _logger.DebugFormat("Saving FM55 module configuration data: objectId = {0}, statusId = {1}, differential = {2}",
                        _objectId, csItem.StatusId, differential);
                }

                // Must come before FilterConfigurationDataSet so the copy contains the panels'
                // latest values.
                PullData();
                DataSet ds = FilterConfigurationDataSet();
                // Applied to the trimmed copy only. _configuration itself is not changed here.
                DataUtil.SetAttributeMapping(ds);

                // The template save stores the configuration with Template status and the form's
                // module modification.
                if (GlobalTemplateConfigurationMode)
                {
                    SessionData.Service.SaveConfigurationAsGlobalTemplate2(_configurationId, 
                        Telleza.Common.Track.TrackData.ClientId, csItem.ConfigurationName, ds, 
                        (int)Telleza.Common.ConfigurationStatus.Template, (int)Telleza.Common.ModuleType.FM55, (int)ModuleTypeModification, differential, sendMethod);
                    
                }
                else
                {
                    // save configuration
                    SessionData.Service.SaveFm4Configuration(_objectId, ds, csItem.StatusId, differential, sendMethod);
                }
            }
        }

        /// <summary>
        /// Returns -1 when no status row is focused, 0 when the selector dialog is cancelled, and
        /// otherwise the service's result. The click handler reloads only on a result greater than
        /// 0.
        /// </summary>
        private int SaveAsTemplate()
        {
            var csItem = CurrentConfigStatusItem;
            if (csItem != null)
            {
            int ret = 0;
                var sos = new ObjectSelector(Telleza.Common.ModuleType.FM55, (int)ModuleTypeModification) { SaveGlobalCheckboxVisible = true };
            if (sos.ShowDialog(this) == DialogResult.OK)
            {
                PullData();
                if (sos.SaveGlobal)
                {
                    // The global save takes its module type from the object behind _objectId and
                    // is always sent with differential false and send method 0.
                    var mt = ObjectData.Instance.GetObjectModuleType(_objectId);                  
                        ret = SessionData.Service.SaveConfigurationAsGlobalTemplate2(-1,
                            Telleza.Common.Track.TrackData.ClientId, sos.TemplateName, FilterConfigurationDataSet(),
                            csItem.StatusId, mt, (int)ModuleTypeModification, false, 0);
                }
                else
                {
                    // The non-global save sends the same trimmed copy to the objects picked in the
                    // selector.
                    ret = SessionData.Service.SaveConfigurationAsTemplate(sos.SelectedObjects, FilterConfigurationDataSet(), csItem.StatusId);
                }
                infoToolStripStatusLabel.Text = Resources.ConfigAsTemplateSaved;
            }
            return ret;
            }
            return -1;
        }

        /// <summary>
        /// Builds the copy sent to the service. Lookup tables are removed, and only rows of the
        /// focused configuration are kept in CONFIGURATIONVALUE and EVENTCONFIGURATION.
        /// </summary>
        private DataSet FilterConfigurationDataSet()
        {
            var csItem = CurrentConfigStatusItem;
            // DataSet.Copy copies structure and data, so the trimming below leaves the form's
            // dataset intact.
            DataSet ds = _configuration.Copy();
            if (ds.Tables.Contains("CONFIGURATIONPARAMETER"))
            {
                ds.Tables.Remove("CONFIGURATIONPARAMETER");
            }
            if (ds.Tables.Contains("DATASOURCE"))
            {
                ds.Tables.Remove("DATASOURCE");
            }
            if (ds.Tables.Contains("CLIENTDATASOURCE"))
            {
                ds.Tables.Remove("CLIENTDATASOURCE");
            }
            if (ds.Tables.Contains("SUBSCRIBEDDATA"))
            {
                ds.Tables.Remove("SUBSCRIBEDDATA");
            }
            if (ds.Tables.Contains("CONFIGURATIONVALUE"))
            {
                var table = ds.Tables["CONFIGURATIONVALUE"];
                // Select returns a snapshot array, so deleting its rows does not disturb the loop.
                var rows = table.Select(string.Format(CultureInfo.InvariantCulture, 
                    "ConfigurationId <> {0}", csItem.ConfigurationId));
                for (int i = 0; i < rows.Length; i++)
                {
                    rows[i].Delete();
                }
            }
            if (ds.Tables.Contains("EVENTCONFIGURATION"))
            {
                int i = 0;
                // The index advances only when a row is kept, because Rows.Remove shifts later
                // rows down by one.
                while (i < ds.Tables["EVENTCONFIGURATION"].Rows.Count)
                {
                    DataRow row = ds.Tables["EVENTCONFIGURATION"].Rows[i];
                    if (row.RowState != DataRowState.Deleted && (int)row["ConfigurationId"] != csItem.ConfigurationId)
                    {
                        ds.Tables["EVENTCONFIGURATION"].Rows.Remove(row);
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            // After this, deleted rows are gone and every remaining row is Unchanged. The service
            // therefore sees removed events and parameters only as missing rows.
            ds.AcceptChanges();
            return ds;
        }

        /// <summary>
        /// Clears both error providers and the flag that blocks TrySaveConfiguration.
        /// </summary>
        private void ClearAllErrors()
        {
            eventTransportErrorProvider.Clear();
            eventConfigurationErrorProvider.Clear();
            _hasError = false;
        }

        /// <summary>
        /// On the events tab, limits the available-source list to sources that have no event yet
        /// under the current filter and, for objects, to the object's own sources. An empty filter
        /// string shows every source.
        /// </summary>
        private void SetAvailableDataSourcesInEventConfiguration()
        {
            if (Telleza.Common.UserRights.GetInstance().CanConfigureEvents() && tabControl.SelectedTabPage == eventTabPage)
            {
            var csItem = CurrentConfigStatusItem;
            if (_clientDataSourceDataView != null && csItem != null)
            {
                var sb = new StringBuilder();
                if (_eventConfigurationDataView != null && _eventConfigurationDataView.Count > 0)
                {
                    // Example: events on sources 4 and 9 give "ClientDataSourceId NOT IN('4',
                    // '9')". The trailing ", " is removed just below.
                    sb.Append("ClientDataSourceId NOT IN(");
                    foreach (DataRowView eventConfigurationRowView in _eventConfigurationDataView)
                    {
                        sb.Append("'");
                        sb.Append(eventConfigurationRowView["ClientDataSourceId"]);
                        sb.Append("'");
                        sb.Append(", ");
                    }
                    sb.Remove(sb.Length - 2, 2);
                    sb.Append(')');
                }
                if (!GlobalTemplateConfigurationMode && csItem.Status != Telleza.Common.ConfigurationStatus.Template)
                {
                    var sb2 = new StringBuilder();
                    foreach (int id in _objectClientDataSourceIdList)
                    {
                        if (sb2.Length > 0)
                        {
                            sb2.Append(",");
                        }
                        sb2.AppendFormat("'{0}'", id);
                    }
                    if (sb2.Length == 0)
                    {
                        sb2.AppendFormat("'{0}'", -1);
                    }
                    if (sb.Length > 0)
                    {
                        sb.Append(" AND ");
                    }
                    // Outside template mode the object-source clause is added: with ids [4, 9, 12]
                    // and the example above, only source 12 remains available.
                    sb.AppendFormat("ClientDataSourceId IN ({0})", sb2);
                }
                _clientDataSourceDataView.RowFilter = sb.ToString();
            }
        }
        }

        /// <summary>
        /// Shows only the focused event's transports. When no event row is focused, the filter
        /// falls back to EventConfigurationId = -1.
        /// </summary>
        private void SetEventTransportFilter()
        {
            if (Telleza.Common.UserRights.GetInstance().CanConfigureEvents() && _eventTransportDataView != null)
            {
            if (_eventConfigurationDataView != null && eventsGridView.GetFocusedDataRow() != null && eventsGridView.FocusedRowHandle > -1)
            {
                string filter = "EventConfigurationId = " + eventsGridView.GetFocusedDataRow()["EventConfigurationId"];
                _eventTransportDataView.RowFilter = filter;
            }
            else
            {
                _eventTransportDataView.RowFilter = "EventConfigurationId = -1";
            }
        }
        }

        /// <summary>
        /// Asks for confirmation outside template mode, with No as the default button. It then
        /// saves and reloads from the server.
        /// </summary>
        private void TrySaveConfiguration(bool differential, int sendMethod)
        {
            // Focus moves into the events grid and then to the save button, so an open cell editor
            // loses focus before the save runs.
            eventsGridView.Focus();
            saveFullButton.Focus();
            var csItem = CurrentConfigStatusItem;
            if (!_hasError && csItem != null)
            {
                bool save = false;
                if (!GlobalTemplateConfigurationMode)
                {
                    string message = string.Format(CultureInfo.CurrentCulture, Resources.SaveAsNewConfigQ, csItem.ConfigurationName);
                    DialogResult res = XtraMessageBox.Show(this, message, Resources.Save,
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (res == DialogResult.Yes)
                    {
                        save = true;
                    }
                }
                else
                {
                    save = true;
                }
                if (save)
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        SaveConfiguration(differential, sendMethod);
                        LoadConfiguration();

                    }
                    catch (System.Web.Services.Protocols.SoapException e)
                    {
                        Telleza.SoapUtilities.SoapErrorInfo soapError = Telleza.SoapUtilities.SoapExceptionParser.ExtractError(e);
                        // An SmsLimit error shows an information dialog owned by the main form.
                        // Any other SOAP error is rethrown after the cursor is reset.
                        if (soapError.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
                        {
                            XtraMessageBox.Show(MainForm.Instance, Resources.ConfigSendingRestrictedOfSms, Resources.NotificationDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// A new transport row gets the focused event's id, so it falls inside the current
        /// transport filter. With no focused event the id is left at its default.
        /// </summary>
        private void EventTransportTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if (eventsGridView.GetFocusedRow() != null && eventsGridView.FocusedRowHandle > -1)
            {
                e.Row["EventConfigurationId"] = eventsGridView.GetFocusedDataRow()["EventConfigurationId"].ToString();
            }
        }

        #region Events

        /// <summary>
        /// Loading waits for Load, so it runs after every constructor has set _objectId or
        /// _configurationId.
        /// </summary>
        private void ConfigurationForm_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            LoadConfiguration();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Full save (differential false). Convert.ToInt32 turns a null EditValue into 0.
        /// </summary>
        private void saveFullButton_Click(object sender, EventArgs e)
        {
            int sendMethod = 0;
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
        /// Reloads only when SaveAsTemplate returns a positive result.
        /// </summary>
        private void saveAsTemplateButton_Click(object sender, EventArgs e)
        {
            if (SaveAsTemplate() > 0)
            {
                LoadConfiguration();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Maps a data source to its IO property. The id is looked up in DATASOURCE for its
        /// SourceNameId, and that id in the IO property mapping. Example: source 17 → SourceNameId
        /// 5 → IOProperty 3 returns 3, which EventAdded uses as a binding-source position.
        /// </summary>
        public int GetBindingNumber(object clientDataSourceId)
        {
            int i = -1;
            if (_dataSourceDataView != null)
            {
                DataRow[] rows = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceId);
                // Returns -1 when the source is unknown or has no IO property mapping.
                if (rows.Length <= 0) { return -1; }
                object sourceNameId = rows[0]["SourceNameId"];
                rows = _configuration.Tables["FM55IOPROPERTYMAPPING"].DefaultView.Table.Select("DataSourceNameId=" + sourceNameId);
                if (rows.Length > 0)
                {
                    i = Convert.ToInt32(rows[0]["IOProperty"]);
                }

            }
            return i;
        }
        /// <summary>
        /// Returns the condition text for the data source's IO property, or null when the source is
        /// unknown or its IOOperand is not 0 to 4. When no DATASOURCE view exists or the source has
        /// no mapping, the result is the OnRangeExit text. It moves the IO panel's binding source
        /// as a side effect.
        /// </summary>
        public object GetBindingName(object clientDataSourceId)
        {
            object ret = Resources.OnRangeExit;
            if (_dataSourceDataView != null)
            {
                DataRow[] rows = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceId);
                if (rows.Length <= 0) { return null; }
                object sourceNameId = rows[0]["SourceNameId"];
                rows = _configuration.Tables["FM55IOPROPERTYMAPPING"].DefaultView.Table.Select("DataSourceNameId=" + sourceNameId);
                if (rows.Length > 0)
                {
                    int i = Convert.ToInt32(rows[0]["IOProperty"]);
                    // The IO property number is used directly as the row position in the IO
                    // panel's binding source.
                    _iopanel._bindingSource.Position = i;
                    DataRowView curRow = (DataRowView)_iopanel._bindingSource.Current;
                    switch (curRow["IOOperand"].ToString())
                    {
                        case "0": ret = Resources.OnRangeExit; break;
                        case "1": ret = Resources.OnRangeEntrance; break;
                        case "2": ret = Resources.OnBoth; break;
                        case "3": ret = Resources.Monitoring; break;
                        case "4": ret = Resources.Hysteresis; break;
                        default: ret = null; break;
                    }
                }
            }
            return ret;

        }

        /// <summary>
        /// Changes-only save (differential true). The send method is read as in
        /// saveFullButton_Click.
        /// </summary>
        private void saveChangesButton_Click(object sender, EventArgs e)
        {
            int sendMethod = 0;
            if (sendMethodLookUpEdit.Visible)
            {
                sendMethod = Convert.ToInt32(sendMethodLookUpEdit.EditValue, NumberFormatInfo.InvariantInfo);
            }
            TrySaveConfiguration(true, sendMethod);
        }

        /// <summary>
        /// Called after a new event row is added, with the IO property from GetBindingNumber.
        /// </summary>
        private void EventAdded(int value)
        {
            if (_iopanel._bindingSource != null && value > -1)
            {
                // Sets IOPriority 1 on the new event's IO property in each of the first four
                // profiles. Changing ItemIndex switches profile through SwitchProfile, which
                // pushes the edit into the panels. Nothing is set when value is -1 (no data source
                // row or no IO property mapping).
                for (int i = 0; i < 4; i++)
                {
                    _iopanel._bindingSource.Position = value;
                    var row = _iopanel._bindingSource.Current as DataRowView;
                    if (row != null)
                    {
                        row["IOPriority"] = 1;
                        _iopanel._bindingSource.EndEdit();
                    }
                    profileLookUpEdit.ItemIndex = i;
                }
                // Inside the loop each write happens before ItemIndex moves on, so the profile
                // selected by the last iteration gets its write here. The form then returns to the
                // first profile.
                _iopanel._bindingSource.Position = value;
                var row2 = _iopanel._bindingSource.Current as DataRowView;
                if (row2 != null)
                {
                    row2["IOPriority"] = 1;
                    _iopanel._bindingSource.EndEdit();
                }
                profileLookUpEdit.ItemIndex = 0;
            }


        }

        /// <summary>
        /// Selects the first module panel whose runtime type equals panelType. When none matches,
        /// panelIndex stays -1 and that value is still assigned to SelectedIndex.
        /// </summary>
        public void GoToPanel(Type panelType)
        {
            if (_configurationPanels == null)
            {
                return;
            }
            int panelIndex = -1;
            foreach (var panel in _configurationPanels)
            {
                if (panel.Value.GetType() == panelType)
                {
                    panelIndex = _configurationPanels.IndexOf(panel);
                    break;
                }
            }
            if (panelIndex > -2)
            {
                moduleListBoxControl.SelectedIndex = panelIndex;
            }
        }

        /// <summary>
        /// Makes the profile drop-down as wide as the editor. The sender must be a LookUpEdit.
        /// </summary>
        private void lookUpEdit_Width(object sender, EventArgs e)
        {
            var lookupEdit = (LookUpEdit)sender;
            DevExpress.XtraEditors.Popup.PopupLookUpEditForm form = (DevExpress.XtraEditors.Popup.PopupLookUpEditForm)(lookupEdit).PopupWindow;
            form.Width = lookupEdit.Width;
        }

        private void listBoxControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SwitchPanel();
        }

        private void globalListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            SwitchGlobalPanel();
        }

        /// <summary>
        /// The available-source refresh acts only on the events tab. Index 1 is the modules tab
        /// when all three pages are present.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            SetAvailableDataSourcesInEventConfiguration();
            if (tabControl.SelectedTabPageIndex == 1)
            {
                _iopanel.EventsView = _eventConfigurationDataView;
            }
            if (!GlobalTemplateConfigurationMode)
            {
                // Outside template mode, Save as template is visible only while the modules tab is
                // selected.
                saveAsTemplateButton.Visible = tabControl.SelectedTabPage == modulesTabPage;
            }
        }

        private void profileLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            SwitchProfile();
        }

        /// <summary>
        /// Adds an event row for the selected available source with zero limits, no priority and no
        /// validity period. Rows.Add runs Table_RowChanged, which copies these defaults into
        /// CONFIGURATIONVALUE, and EventAdded then sets IO priority.
        /// </summary>
        private void addEventSimpleButton_Click(object sender, EventArgs e)
        {
            var csItem = CurrentConfigStatusItem;
            if (csItem != null && eventConfigurationAvailableDataListBoxControl.SelectedIndex > -1)
            {
                DataRow newRow = _eventConfigurationDataView.Table.NewRow();
                // The list box is bound to _clientDataSourceDataView, so its selected index
                // addresses the same row in the filtered view.
                DataRowView availableRow = _clientDataSourceDataView[eventConfigurationAvailableDataListBoxControl.SelectedIndex];
                newRow["EventConfigurationId"] = NewEventConfigurationId(_eventConfigurationDataView);
                newRow["StatusId"] = csItem.StatusId;
                newRow["ConfigurationId"] = csItem.ConfigurationId;
                newRow["ClientDataSourceId"] = availableRow["ClientDataSourceId"];
                newRow["SourceName"] = availableRow["Name"];
                newRow["Low"] = 0;
                newRow["High"] = 0;
                newRow["Critical"] = false;
                newRow["ValidityPeriod"] = false;
                newRow["ActiveFrom"] = System.DBNull.Value;
                newRow["ActiveTo"] = System.DBNull.Value;
                // The Condition column is optional in the event table.
                if (_eventConfigurationDataView.Table.Columns.Contains("Condition"))
                {
                    newRow["Condition"] = 0;
                }
                _eventConfigurationDataView.Table.Rows.Add(newRow);                
                EventAdded(GetBindingNumber(availableRow["ClientDataSourceId"]));
            }
                // Both refreshes run even when no row was added. The new source drops out of the
                // available list.
                SetAvailableDataSourcesInEventConfiguration();
                SetEventTransportFilter();
            
        }

        /// <summary>
        /// Deletes the focused event and every transport row currently visible through the
        /// transport filter, which are the focused event's transports.
        /// </summary>
        private void removeEventSimpleButton_Click(object sender, EventArgs e)
        {
            if (Telleza.Common.UserRights.GetInstance().CanConfigureEvents() && _eventConfigurationDataView != null)
            {
            int index = eventsGridView.GetFocusedDataSourceRowIndex();
            if (index < _eventConfigurationDataView.Count && index >= 0)
            {
                // The count is taken once, and index 0 is deleted each time: a deleted or removed
                // row leaves the current-rows view, so the next row moves to index 0.
                for (int j = _eventTransportDataView.Count, i = 0; i < j; i++)
                {
                    _eventTransportDataView.Delete(0);
                }
                _eventConfigurationDataView.Delete(index);
            }
                SetAvailableDataSourcesInEventConfiguration();
                SetEventTransportFilter();
            }
        }

        private void eventsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SetEventTransportFilter();
        }

        /// <summary>
        /// The date cells open only when the row's ValidityPeriod is checked.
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
        /// Low and High must parse as numbers in the current culture. Both checks run, so when both
        /// fail the message names High.
        /// </summary>
        private void eventsGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (_eventConfigurationDataView == null)
            {
                return;
            }
            
            IFormatProvider moneyFmt = CultureInfo.CurrentCulture;
            string errorColumn = string.Empty;
            string errorValue = string.Empty;
            double outValue = double.NaN;
            var row = (DataRowView)e.Row;
            if (row["Low"] == null || row["Low"] == DBNull.Value
                || !double.TryParse(row["Low"].ToString(), NumberStyles.Float, moneyFmt, out outValue))
            {
                errorColumn = Resources.FieldMin;
                // A failed TryParse sets outValue to 0, so text such as "abc" is reported as 0. A
                // null or DBNull value skips TryParse and is reported as NaN.
                errorValue = outValue.ToString(moneyFmt);
                e.Valid = false;
            }
            outValue = double.NaN;
            if (row["High"] == null || row["High"] == DBNull.Value
                || !double.TryParse(row["High"].ToString(), NumberStyles.Float, moneyFmt, out outValue))
            {
                errorColumn = Resources.FieldMax;
                errorValue = outValue.ToString(moneyFmt);
                e.Valid = false;
            }
            if (!e.Valid)
            {
                e.ErrorText = string.Format(CultureInfo.CurrentCulture, Resources.ErrorInDataGridFieldFormat, errorColumn, errorValue);
            }

        }

        /// <summary>
        /// Posts the check box value into the row at once, so ShowingEditor already sees the new
        /// ValidityPeriod when a date cell is opened.
        /// </summary>
        private void validityPeriodRepositoryItemCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            eventsGridView.PostEditor();
        }

        /// <summary>
        /// A transport row is valid when it has no transport, when its transport is unknown, or
        /// when Address matches the transport's Regexp. Regex.IsMatch accepts a match anywhere in
        /// the text unless the pattern is anchored.
        /// </summary>
        private void eventTransportGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            var row = (DataRowView)e.Row;
            if (row["TransportId"] == DBNull.Value)
            {
                return;
            }

            var rows = _allEventTransportDataView.Table.Select("TransportId = " + row["TransportId"]);
            if (rows.Length <= 0)
            {
                return;
            }
            var r = new Regex(rows[0]["Regexp"].ToString());
            if (r.IsMatch(row["Address"].ToString()))
            {
                return;
            }
            string msg = string.Format(CultureInfo.CurrentCulture, Resources.EventTransportError,
                                        Resources.EventAddress, row["Address"], Environment.NewLine, rows[0]["Comment"]);
            e.ErrorText = msg;
            // The events tab is selected so the row with the error is visible.
            tabControl.SelectedTabPage = eventTabPage;
            e.Valid = false;
        }

        /// <summary>
        /// The Delete key removes the focused transport row at once, without asking.
        /// </summary>
        private void eventTransportGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                eventTransportGridView.DeleteRow(eventTransportGridView.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Checking the box sets both dates to now; unchecking sets both to DBNull. On the next
        /// load, a row with both dates DBNull gets ValidityPeriod false.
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

        #endregion Events

    }
}
