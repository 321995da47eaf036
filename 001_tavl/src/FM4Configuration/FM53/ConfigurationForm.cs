/*
 * Edits the configuration of an FM53 module, held as a DataSet of named tables that the session
 * service returns either for one object or for a global template. LoadConfiguration fetches the
 * set, builds views over its tables, fills the status grid, event grid and event transport grid,
 * and hands the CONFIGURATIONVALUE table to every module and global panel. The focused status row
 * and the selected profile drive SetFilter, which narrows the event rows and re-targets every
 * panel. Editing an event row writes its thresholds back into the matching IO or CAN parameter
 * rows. Saving pulls panel edits back into the table, strips a copy down to the focused
 * configuration, sends it and reloads. The panels are built once in the constructor, and
 * LoadConfiguration must run before any filter, push or save can act.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Telleza.Common;
using Telleza.Common.Track;
using Jalterex.Logging;
using System.Globalization;
using Jalterex.Data;
using System.Linq;
using tavl.FM4Configuration.FM5302_78;
using Jalterex.Chromium;
using telleza.FM4Configuration.FM53;
using DataAcquisitionModePanel = tavl.FM4Configuration.FM55.DataAcquisitionModePanel;
using TripPanel = tavl.FM4Configuration.FM34.TripPanel;

namespace tavl.FM4Configuration.FM53
{
    public partial class ConfigurationForm : ConfigurationXtraFormBase
    {
        #region Fields

        /// <summary>
        /// Assigned by the private constructor on every construction, so Instance always refers to
        /// the most recently created form.
        /// </summary>
        private static ConfigurationForm _instance;
        private ILog _logger;

        /// <summary>
        /// Module panels, keyed by the label shown in moduleListBoxControl. List order equals list
        /// box index, which SwitchPanel and GoToPanel rely on.
        /// </summary>
        private readonly List<KeyValuePair<string, IConfigurationPanel>> _configurationPanels = new List<KeyValuePair<string, IConfigurationPanel>>();
        /// <summary>
        /// Global panels, keyed by the label shown in globalListsBoxesControl; order equals list
        /// box index.
        /// </summary>
        private readonly List<KeyValuePair<string, IConfigurationPanel>> _globalConfigurationPanels = new List<KeyValuePair<string, IConfigurationPanel>>();
        /// <summary>
        /// Set only by the object constructor, so it stays 0 in template mode. Used to fetch and
        /// save the object's configuration and to look up its module type when saving a global
        /// template.
        /// </summary>
        private readonly int _objectId;
        /// <summary>
        /// ClientDataSourceId of every DATASOURCE row that has one. SetFilter and
        /// SetAvailableDataSourcesInEventConfiguration use it to limit events and offered sources
        /// to this object's own data sources.
        /// </summary>
        private readonly List<int> _objectClientDataSourceIdList = new List<int>();
        /// <summary>
        /// Template id given to the template constructor; after each template load it is replaced
        /// by the ConfigurationId of the first CONFIGURATION row.
        /// </summary>
        private int _configurationId;
        /// <summary>
        /// Whole configuration returned by the service. It is null before the first load and after
        /// an "Application" SOAP error, and every later step reads tables from it.
        /// </summary>
        private DataSet _configuration;
        /// <summary>
        /// Default views over the loaded tables; reassigned on every load, so anything holding an
        /// older view sees the previous DataSet.
        /// </summary>
        private DataView _statusDataView;
        private DataView _dataSourceDataView;
        private DataView _clientDataSourceDataView;
        private DataView _eventConfigurationDataView;
        private DataView _allEventTransportDataView;
        private DataView _eventTransportDataView;
        /// <summary>
        /// Binding source over the status view; its Position selects which status row the send
        /// method lookup edits.
        /// </summary>
        private BindingSource _configStatusBindingSource;

        /// <summary>
        /// ProfileId and ProfileNum of the selected profile, passed to every panel's PushData and
        /// SetFilter. They stay 0 until SwitchProfile finds a matching PROFILE row.
        /// </summary>
        private int _currentProfileId;
        private int _currentProfileNum;

        /// <summary>
        /// Last list box index whose panel was shown; -1 makes the first selection always switch
        /// panels.
        /// </summary>
        private int _prevIndex = -1;
        private int _prevGlobalIndex = -1;
        /// <summary>
        /// TrySaveConfiguration saves only while this is false; ClearAllErrors resets it on every
        /// load.
        /// </summary>
        private bool _hasError = false;
        /// <summary>
        /// Set by ApplyConfigurationStatusItemProperties when a status row is Active and reset just
        /// before the status grid is filled. In object mode a load that finds no Active row
        /// disables the save changes button.
        /// </summary>
        private bool _activeConfigurationPressent = false;

        /// <summary>
        /// Kept outside the panel lists because Table_RowChanged, EventAdded and GetBindingName
        /// reach its binding source directly, and PushData hands it extra IO tables.
        /// </summary>
        IOPanel _iopanel;
        /// <summary>
        /// Kept separately so PushData can give it the IO and CAN mapping tables on every push.
        /// </summary>
        ManualCanPanel _manualCanPanel;

        #endregion

        #region Properties

        /// <summary>
        /// Most recently constructed form; null until a form is built.
        /// </summary>
        public static ConfigurationForm Instance { get { return _instance; } }

        public int Com1Mode { get; set; }

        /// <summary>
        /// Exposed SMS panel; SetFilter pulls and filters it on its own before the module panel
        /// loop.
        /// </summary>
        public SmsPanel SmsPanel { get; private set; }

        public int Com2Mode { get; set; }

        /// <summary>
        /// Set before InitConfigurationForm runs, because the FM5304 and FM5307 values add extra
        /// module and global panels, and the value is also sent with template loads and saves.
        /// </summary>
        public Fm53Modification ModuleTypeModification { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Shared by both public constructors. The designer controls must exist before anything
        /// else, the status grid must be set up before its FocusedRowChanged is hooked, and the
        /// modification must be stored before InitConfigurationForm builds the panel lists.
        /// </summary>
        private ConfigurationForm(Fm53Modification moduleTypeModification)
        {
            InitializeComponent();

            // Turned off before any data source is bound, so binding the event view later shows
            // only the designer's columns instead of one per table field.
            eventsGridView.OptionsBehavior.AutoPopulateColumns = false;

            // Base class setup of ConfigurationStatusesGridView, which the next lines hook into.
            SetConfigurationStatusGridView();

            ModuleTypeModification = moduleTypeModification;

            ConfigurationStatusesGridView.FocusedRowChanged += ConfigurationStatusesGridView_FocusedRowChanged;
            eventsGridView.FocusedRowChanged += eventsGridView_FocusedRowChanged;
            eventsGridView.ShowingEditor += eventsGridView_ShowingEditor;
            eventsGridView.ValidateRow += eventsGridView_ValidateRow;
            eventTransportGridView.ValidateRow += eventTransportGridView_ValidateRow;
            eventTransportGridView.KeyDown += eventTransportGridView_KeyDown;
            validityPeriodRepositoryItemCheckEdit.EditValueChanging += ValidityPeriodColumnEdit_EditValueChanging;
            validityPeriodRepositoryItemCheckEdit.CheckedChanged += validityPeriodRepositoryItemCheckEdit_CheckedChanged;

            _instance = this;

            // Runs while GlobalTemplateConfigurationMode is still false; the template constructor
            // switches the panels to template mode afterwards.
            InitConfigurationForm();
        }

        /// <summary>
        /// Builds the controls that the user's rights allow. With module rights it fills both panel
        /// lists and the send method lookup; without them it removes the modules and globals tabs,
        /// so both lists stay empty and every panel loop in this class does nothing.
        /// </summary>
        private void InitConfigurationForm()
        {
            if (UserRights.GetInstance().CanConfigureModule())
            {
                // Keys 0, 1 and 2 are the send method codes that the save handlers read back from
                // EditValue and pass to the service.
                List<KeyValuePair<int, string>> sendMethodSource = new List<KeyValuePair<int, string>> {
                    new KeyValuePair<int, string>(0, Properties.Resources.SendMethod_GPRS),
                    new KeyValuePair<int, string>(1, Properties.Resources.SendMethod_SMS),
                    new KeyValuePair<int, string>(2, Properties.Resources.SendMethod_GPRSorSMS)
                };

                sendMethodLookUpEdit.Initialize(sendMethodSource);
            }
            else
            {
                // With the lookup hidden, both save handlers fall back to send method 0.
                sendMethodLabel.Visible = false;
                sendMethodLookUpEdit.Visible = false;
            }

            _logger = LogManager.GetLogger(GetType());

            // These three panels are created whatever the rights are, because SetFilter, PushData
            // and Table_RowChanged use them directly.
            _iopanel = new IOPanel();
            SmsPanel = new SmsPanel();
            _manualCanPanel = new ManualCanPanel();

            if (UserRights.GetInstance().CanConfigureModule()) {

                // Add order fixes each panel's list box index, which GoToPanel returns.
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.SystemLabel, new SystemPanel()));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.GPRSLabel, new FM55.GprsPanel()));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.SMSLabel, SmsPanel));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.OperatorsListPanel, new OperatorsListPanel()));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.DataAcquisitionModePanel, new DataAcquisitionModePanel()));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.Dout1ScenarioPanel, new Dout1ScenarioPanel()));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.Dout2ScenarioPanel, new Dout2ScenarioPanel(this)));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.TripPanel, new TripPanel()));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.AutoGeofencingPanel, new AutoGeofencingPanel(this)));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.IButtonListPanel, new IButtonListPanel()));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.IOLabel, _iopanel));
                _configurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.ManualCAN, _manualCanPanel));

                // The K-Line tachograph panel exists only for the FM5304 and FM5307 modifications.
                if (ModuleTypeModification == Fm53Modification.FM5304 || ModuleTypeModification == Fm53Modification.FM5307)
                {
                    _configurationPanels.Add( new KeyValuePair<string,IConfigurationPanel>(Properties.Resources.TachoKLineData, new KLineDataPanel()));
                }

                // The list box shows the label and its SelectedValue is the panel object itself,
                // which SwitchPanel casts to IConfigurationPanel.
                moduleListBoxControl.DisplayMember = "Key";
                moduleListBoxControl.ValueMember = "Value";
                moduleListBoxControl.DataSource = _configurationPanels;
                // A panel raises SelectConfigurationPanel to ask for another module panel by type;
                // GoToPanel then selects it in the module list.
                _configurationPanels.ForEach(c => {
                    c.Value.SelectConfigurationPanel += ConfigurationPanel_SelectConfigurationPanel;
                });

                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.System, new GlobalSystemPanel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.Call, new GlobalCallPanel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.AnalogInput, new GlobalAnalogInputPanel()));
                // The record panel is the only global panel given the module modification.
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.Record, new GlobalRecordPanel(ModuleTypeModification)));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.Accelerometer, new GlobalAccelerometerPanel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.StaticNavigation, new GlobalStaticNavigationPanel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.GNSS, new GlobalGNSSPanel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.COM1, new GlobalCOM1Panel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.COM2, new GlobalCOM2Panel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.ContinousOdometer, new GlobalContinousOdometerPanel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.Garmin, new GlobalGarminPanel()));
                _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.Temperature, new GlobalTemperaturePanel()));
                
                if (ModuleTypeModification == Fm53Modification.FM5304 || ModuleTypeModification == Fm53Modification.FM5307)
                {
                    _globalConfigurationPanels.Add(new KeyValuePair<string,IConfigurationPanel>(Properties.Resources.Tachograph, new GlobalTachoPanel()));
                }

                // Speed source and RPM record panels exist only for FM5307.
                if (ModuleTypeModification == Fm53Modification.FM5307)
                {
                    _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.SpeedSource, new GlobalSpeedSourcePanel()));
                    _globalConfigurationPanels.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.RpmRecords, new GlobalRpmRecords()));
                }

                globalListsBoxesControl.DisplayMember = "Key";
                globalListsBoxesControl.ValueMember = "Value";
                globalListsBoxesControl.DataSource = _globalConfigurationPanels;
                _globalConfigurationPanels.ForEach(c =>
                {
                    // Global panels also route to GoToPanel, which searches only the module panel
                    // list, so a request from a global panel selects a module panel.
                    c.Value.SelectConfigurationPanel += GlobalPanel_SelectConfigurationPanel;
                });
            }
            else
            {
                // Without module rights only the events tab is left, and template saving is
                // switched off.
                tabControl.TabPages.Remove(modulesTabPage);
                tabControl.TabPages.Remove(globalsTabPage);
                saveAsTemplateButton.Enabled = false;
            }

            // Without event rights the event list cannot change from this form.
            if (!UserRights.GetInstance().CanConfigureEvents())
            {
                addEventSimpleButton.Enabled = false;
                removeEventSimpleButton.Enabled = false;
            }

            if (!(UserRights.GetInstance().CanConfigureEvents() || UserRights.GetInstance().CanConfigureModule()))
            {
                // we don't need to save any data, so we disable save button and update from server button
                saveFullButton.Enabled = false;
                // The save changes button is not touched here; LoadConfiguration may disable it
                // later.
                updateFromServerButton.Enabled = false;
            }
        }

        /// <summary>
        /// Form for one object: the object id is stored after the shared constructor, and the
        /// object number is appended to the label text that came from resources.
        /// </summary>
        public ConfigurationForm(int objectId, string objectNumber, Fm53Modification moduleTypeModification)
            : this(moduleTypeModification)
        {
            _objectId = objectId;
            objectToolStripStatusLabel.Text += objectNumber;
        }

        /// <summary>
        /// Form for a global template: the mode flag is set after the panels were built, so each
        /// panel is switched to template mode explicitly through the base class
        /// SetConfigurationMode.
        /// </summary>
        public ConfigurationForm(int configurationId, Fm53Modification moduleTypeModification)
            : this(moduleTypeModification)
        {
            _configurationId = configurationId;

            GlobalTemplateConfigurationMode = true;
            SetConfigurationMode(_configurationPanels.Select(x => x.Value));
            SetConfigurationMode(_globalConfigurationPanels.Select(x => x.Value));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs only when the module list index really changed. The placeholder is emptied first,
        /// so an index of -1 or a value that is not a panel leaves it blank. The GPRS panel
        /// refreshes its authorised numbers every time it is shown.
        /// </summary>
        private void SwitchPanel()
        {
            if (_prevIndex != moduleListBoxControl.SelectedIndex)
            {
                configurationPanelPlaceHolder.Controls.Clear();
                IConfigurationPanel panel = moduleListBoxControl.SelectedValue as IConfigurationPanel;
                if (panel != null)
                {
                    configurationPanelPlaceHolder.Controls.Add(panel.PanelControl);
                    panel.PanelControl.Dock = DockStyle.Fill;

                    if (panel.GetType() == typeof(FM55.GprsPanel))
                    {
                        ((FM55.GprsPanel)panel).RefreshAuthNumbers();
                    }
                }

                _prevIndex = moduleListBoxControl.SelectedIndex;
            }
        }

        /// <summary>
        /// Same as SwitchPanel for the globals tab, with no per-panel refresh.
        /// </summary>
        private void SwitchGlobalPanel()
        {
            if (_prevGlobalIndex != globalListsBoxesControl.SelectedIndex)
            {
                globalConfigurationPlaceholderPanel.Controls.Clear();
                IConfigurationPanel panel = globalListsBoxesControl.SelectedValue as IConfigurationPanel;
                if (panel != null)
                {
                    globalConfigurationPlaceholderPanel.Controls.Add(panel.PanelControl);
                    panel.PanelControl.Dock = DockStyle.Fill;
                }

                _prevGlobalIndex = globalListsBoxesControl.SelectedIndex;
            }
        }

        /// <summary>
        /// Makes the profile chosen in profileLookUpEdit current. A null EditValue returns at once;
        /// a ProfileId that has no PROFILE row keeps the previous profile id and number but still
        /// re-filters. SetFilter(true) pulls panel edits into the table before the panels switch to
        /// the new profile, so edits made under the old profile are kept.
        /// </summary>
        private void SwitchProfile()
        {
            if (profileLookUpEdit.EditValue == null)
            {
                return;
            }

            // EditValue is unboxed as int, while the table value goes through Convert, so the
            // stored ProfileId may be any numeric type.
            DataRowView profileRow = _configuration.Tables["PROFILE"].DefaultView.Cast<DataRowView>().FirstOrDefault(x => Convert.ToInt32(x["ProfileId"]) == (int)profileLookUpEdit.EditValue);

            if (profileRow != null)
            {
                _currentProfileId = (int)profileRow["ProfileId"];
                _currentProfileNum = (int)profileRow["ProfileNum"];
            }

            SetFilter(true);
        }

        /// <summary>
        /// Called on form load, by the update button, after a save and after a saved template. It
        /// fetches the configuration, rebuilds all views, then loads statuses, events and module
        /// data in that order, since events and panels filter by the focused status row.
        /// </summary>
        private void LoadConfiguration()
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Loading FM53 module configuration data.");
            }

            // Validation marks from the previous load would point at rows that no longer exist.
            ClearAllErrors();

            try
            {
                if (GlobalTemplateConfigurationMode)
                {
                    // After a template load the configuration id is taken from the returned
                    // CONFIGURATION table, so later saves and filters use the id the server
                    // reports.
                    _configuration = SessionData.Service.GetGlobalConfiguration3(TrackData.ClientId, (int)ModuleType.FM53XX_53XX, (int)ModuleTypeModification, _configurationId);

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
            catch (System.Web.Services.Protocols.SoapException e)
            {
                // Logged before the message box so the failure is recorded even if the dialog is
                // dismissed.
                _logger.Error("While loading FM53 module configuration data.", e);
                Telleza.SoapUtilities.SoapErrorInfo error = Telleza.SoapUtilities.SoapExceptionParser.ExtractError(e);
                // Only an "Application" SOAP error disables saving. Any other SOAP error is shown,
                // and whatever _configuration held before is kept without loading it again.
                if (error.ErrorCode.Equals("Application", StringComparison.InvariantCultureIgnoreCase))
                {
                    saveFullButton.Enabled = false;
                    updateFromServerButton.Enabled = false;
                    saveAsTemplateButton.Enabled = false;
                    _configuration = null;

                    XtraMessageBox.Show(this, error.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    XtraMessageBox.Show(this, error.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Reached with null after an "Application" error, or when the service returned no set;
            // nothing can be bound.
            if (_configuration == null)
            {
                return;
            }

            // The base class prepares the STATUS table before its view is taken and bound to the
            // grid.
            if (_configuration.Tables.IndexOf("STATUS") > -1)
            {
                PrepareStatusTable(_configuration.Tables["STATUS"]);

                _statusDataView = _configuration.Tables["STATUS"].DefaultView;
            }

            // Cleared before rebuilding so repeated loads don't pile up duplicate ids; DBNull ids
            // are skipped.
            _objectClientDataSourceIdList.Clear();
            if (_configuration.Tables.IndexOf("DATASOURCE") > -1)
            {
                _dataSourceDataView = _configuration.Tables["DATASOURCE"].DefaultView;
                foreach (DataRowView row in _dataSourceDataView)
                {
                    if (!(row["ClientDataSourceId"] is DBNull))
                        _objectClientDataSourceIdList.Add(Convert.ToInt32(row["ClientDataSourceId"], NumberFormatInfo.InvariantInfo));
                }
            }

            if (_configuration.Tables.IndexOf("CLIENTDATASOURCE") > -1)
            {
                _clientDataSourceDataView = _configuration.Tables["CLIENTDATASOURCE"].DefaultView;
            }

            if (_configuration.Tables.IndexOf("EVENTCONFIGURATION") > -1)
            {
                // ValidityPeriod is a client-only bool column added to each freshly loaded set. A
                // row gets true only when both ActiveFrom and ActiveTo are set, e.g. ActiveFrom
                // set and ActiveTo null gives false.
                DataColumn newColumn = new DataColumn
                {
                    ColumnName = "ValidityPeriod",
                    DataType = typeof (bool),
                    DefaultValue = false
                };
                _configuration.Tables["EVENTCONFIGURATION"].Columns.Add(newColumn);

                foreach (DataRow drow in _configuration.Tables["EVENTCONFIGURATION"].Rows)
                {
                    drow["ValidityPeriod"] = ((drow["ActiveFrom"] != DBNull.Value) && (drow["ActiveTo"] != DBNull.Value));
                }

                _eventConfigurationDataView = _configuration.Tables["EVENTCONFIGURATION"].DefaultView;
                // Every change to an event row is mirrored into the IO and CAN parameter rows by
                // Table_RowChanged.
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

            // LoadConfigurationStatuses returns false when the status grid is empty; then neither
            // events nor module data are bound.
            if (LoadConfigurationStatuses())
            {
                if (UserRights.GetInstance().CanConfigureEvents())
                {
                    LoadEventConfigration();
                    // Hooked on the newly loaded table, so new transport rows take the focused
                    // event's id.
                    _eventTransportDataView.Table.TableNewRow += EventTransportTable_TableNewRow;
                }

                if (UserRights.GetInstance().CanConfigureModule())
                {
                    LoadModuleConfiguration();
                }
            }

            // In object mode, with no Active status row, the differential save is disabled.
            if (!_activeConfigurationPressent && !GlobalTemplateConfigurationMode)
                saveChangesButton.Enabled = false;
                
            infoToolStripStatusLabel.Text = Properties.Resources.ConfigurationLoaded;
            // The time shown is the local time the load finished.
            dataUpdatedAtToolStripStatusLabel.Text = string.Format(CultureInfo.CurrentCulture,
                                                                   Properties.Resources.DataFromServUpdated,
                                                                   DateTime.Now.ToLongTimeString());
        }

        void ConfigurationPanel_SelectConfigurationPanel(object sender, SelectConfigurationPanelEventArgs e)
        {
            // A module panel asked for another module panel by type.
            GoToPanel(e.SelectType);
        }

        void GlobalPanel_SelectConfigurationPanel(object sender, SelectConfigurationPanelEventArgs e)
        {
            // A global panel asked for a panel; GoToPanel looks only in the module list.
            GoToPanel(e.SelectType);
        }

        /// <summary>
        /// Keeps the IO and CAN parameters in step with an edited event row. For the row's data
        /// source it finds the IO property mapping; the parameter block starts at 1300 + IOProperty
        /// × 10 and its next four ids hold priority, High, Low and Condition. Priority is 2 when
        /// Critical or Panic is set, else 1. For IOProperty 3 the base is 1330 and rows 1331 to
        /// 1334 receive the four values for every profile under the row's status. A CAN input
        /// mapping updates matching CAN groups the same way.
        /// </summary>
        void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // The IO panel's binding is rebuilt before its binding source is checked and the table
            // values are rewritten.
            _iopanel.ReCreatePropertyEnableBinding();
            if (e.Row != null && _iopanel._bindingSource != null)
            {
                if (_configuration.Tables.Contains("DATASOURCE"))
                {
                    // Filter strings are built by concatenation, so ClientDataSourceId is compared
                    // as a plain number.
                    DataRow[] dataSource = _configuration.Tables["DATASOURCE"].Select("ClientDataSourceId =" + e.Row["ClientDataSourceId"]);
                    DataView profiles = _configuration.Tables["PROFILE"].DefaultView;
                    DataTable FM53MappingTable = _configuration.Tables["FM53IOPROPERTYMAPPING"];

                    foreach (DataRow row in dataSource)
                    {
                        // The CAN mapping table is optional; canInputId stays -1 when the source
                        // has no CAN input.
                        DataTable canInputsMappingTable = _configuration.Tables["FM53CANINPUTMAPPING"];
                        int canInputId = -1;
                        DataRow[] InputCanMapping = canInputsMappingTable != null ? canInputsMappingTable.Select("DataSourceNameId  =" + row["SourceNameId"]) : new DataRow[0];
                        if (InputCanMapping.Length > 0)
                            canInputId = Convert.ToInt32(InputCanMapping[0]["CANInput"]);

                        DataRow[] mapping = FM53MappingTable.Select("DataSourceNameId  =" + row["SourceNameId"]);
                        string number = "-1";
                        // The IO block is written only when exactly one mapping row exists; with
                        // none or several, number stays "-1" and only the CAN part can run.
                        if (mapping.Length == 1)
                        {
                            number = mapping[0]["IOProperty"].ToString();
                        }
                        if (number != "-1")
                        {
                            foreach (DataRowView profile in profiles)
                            {
                                int parameterId = 1300 + (Convert.ToInt32(number) * 10);
                                // The bounds are exclusive, so parameterId + 1 to parameterId + 4
                                // are selected and the base id itself is not.
                                DataRow[] data = _configuration.Tables["CONFIGURATIONVALUE"].Select(
                                    string.Format("ProfileId = {0} AND StatusId = {1} AND ParameterId > {2} AND ParameterId < {3} ",
                                                              profile["ProfileId"],
                                                              e.Row["StatusId"],
                                                              parameterId,
                                                              parameterId + 5)
                                );

                                foreach (DataRow drow in data)
                                {
                                    // ParameterId is read as a double and rounded to the nearest
                                    // integer by adding 0.5 and truncating, e.g. 1332.0 gives
                                    // 1332, the High slot for base 1330.
                                    int setParametrId = (int)(Convert.ToDouble(drow["ParameterId"]) + 0.5);
                                    if (parameterId + 1 == setParametrId)
                                    {
                                        // Panic is read only when the table has that column and
                                        // the value is not DBNull.
                                        if (Convert.ToBoolean(e.Row["Critical"]) || (e.Row.Table.Columns.Contains("Panic") && e.Row["Panic"] != DBNull.Value && Convert.ToBoolean(e.Row["Panic"])))
                                        {
                                            drow["ParameterValue"] = 2;
                                        }
                                        else
                                        {
                                            drow["ParameterValue"] = 1;
                                        }
                                    }
                                    else if (parameterId + 2 == setParametrId)
                                    {
                                        drow["ParameterValue"] = e.Row["High"];
                                    }
                                    else if (parameterId + 3 == setParametrId)
                                    {
                                        drow["ParameterValue"] = e.Row["Low"];
                                    }
                                    else if (parameterId + 4 == setParametrId)
                                    {
                                        drow["ParameterValue"] = e.Row["Condition"];
                                    }
                                }
                            }
                            // Once every profile is updated, the panels are refilled from the
                            // changed table.
                            PushData();
                        }

                        // can buss
                        if (InputCanMapping.Length > 0)
                        {
                            foreach (DataRowView profile in profiles)
                            {
                                // Selects parameter ids 1300 to 1595 for this profile, status and
                                // configuration. The rows are treated as consecutive groups of six
                                // by position in the result: slot 0 holds a CAN input number and
                                // slots 1 to 4 hold priority, High, Low and Condition.
                                DataRow[] data = _configuration.Tables["CONFIGURATIONVALUE"].Select(
                                    string.Format("ProfileId = {0} AND StatusId = {1} AND ConfigurationId = {2}  AND ParameterId > {3} AND ParameterId < {4} ",
                                                              profile["ProfileId"],
                                                              e.Row["StatusId"],
                                                              e.Row["ConfigurationId"],
                                                              1299,
                                                              1299 + 297)
                                );

                                if (data.Length > 0)
                                {
                                    // i runs 0, 6, …, 174, which covers 30 groups.
                                    for (int i = 0; i < 180; i += 6)
                                    {
                                        // Only groups whose input number equals the event's CAN
                                        // input are rewritten.
                                        if (Convert.ToInt32(data[i]["ParameterValue"]) == canInputId)
                                        {
                                            if (Convert.ToBoolean(e.Row["Critical"]) || (e.Row.Table.Columns.Contains("Panic") && e.Row["Panic"] != DBNull.Value && Convert.ToBoolean(e.Row["Panic"])))
                                            {
                                                data[i + 1]["ParameterValue"] = 2;
                                            }
                                            else
                                            {
                                                data[i + 1]["ParameterValue"] = 1;
                                            }
                                            data[i + 2]["ParameterValue"] = e.Row["High"];
                                            data[i + 3]["ParameterValue"] = e.Row["Low"];
                                            data[i + 4]["ParameterValue"] = e.Row["Condition"];
                                        }
                                    }
                                }
                            }
                            PushData();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Switching the status row pulls panel edits first, then re-filters events, transports and
        /// panels to the new status, and hands the refiltered event view to the IO panel.
        /// </summary>
        private void ConfigurationStatusesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SetFilter(true);
            SetEventTransportFilter();

            _iopanel.EventsView = _eventConfigurationDataView;
        }

        /// <summary>
        /// Binds the status view, wires the send method lookup to the SendMethod column and focuses
        /// the first status row. Returns false when there are no status rows, which makes
        /// LoadConfiguration skip events and module data.
        /// </summary>
        private bool LoadConfigurationStatuses()
        {
            // A new binding source is made on each load, so the send method binding below must be
            // rebuilt too.
            _configStatusBindingSource = new BindingSource(_statusDataView, string.Empty);

            if (UserRights.GetInstance().CanConfigureModule() && _statusDataView.Table.Columns.Contains("SendMethod"))
            {
                sendMethodLookUpEdit.DataBindings.Clear();
                sendMethodLookUpEdit.DataBindings.Add("EditValue", _configStatusBindingSource, "SendMethod");
                // OnPropertyChanged writes a new choice into the status row at once, not when the
                // editor loses focus.
                sendMethodLookUpEdit.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }
            else
            {
                sendMethodLabel.Visible = false;
                sendMethodLookUpEdit.Visible = false;
            }
            // Reset right before the grid fill, so ApplyConfigurationStatusItemProperties, the
            // only place that sets it, sees only this load's rows.
            _activeConfigurationPressent = false;
            FillConfigurationStatusGridView(_statusDataView);

            if (ConfigurationStatusesGridView.RowCount > 0)
            {
                ConfigurationStatusesGridView.FocusedRowHandle = 0;
                // false because the panels hold nothing yet that could be pulled back.
                SetFilter(false);
                SetFormTitle();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Binds the profile lookup to the PROFILE view and selects the first profile; setting
        /// EditValue raises EditValueChanged, which runs SwitchProfile. PushData then fills the
        /// panels, and SetFilter(false) targets them without pulling.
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

                // One dropdown row per profile, so every profile shows without scrolling.
                profileLookUpEdit.Properties.DropDownRows = _configuration.Tables["PROFILE"].DefaultView.Count;
                // Each time the popup opens, lookUpEdit_Width matches its width to the editor.
                profileLookUpEdit.Popup += lookUpEdit_Width;

                if (_configuration.Tables["PROFILE"].DefaultView.Count > 0)
                {
                    profileLookUpEdit.EditValue = _configuration.Tables["PROFILE"].DefaultView[0]["ProfileId"];
                }

                PushData();
                SetFilter(false);
            }
        }

        /// <summary>
        /// Binds the available data sources list, the condition editor, the event grid and the
        /// transport grid. The available list is bound to the client data source view itself, so
        /// its SelectedIndex is also a position in that view.
        /// </summary>
        private void LoadEventConfigration()
        {
            eventConfigurationAvailableDataListBoxControl.DisplayMember = "Name";
            eventConfigurationAvailableDataListBoxControl.ValueMember = "ClientDataSourceId";
            eventConfigurationAvailableDataListBoxControl.DataSource = _clientDataSourceDataView;

            // Condition codes 0–4 are the same codes GetBindingName reads from IOOperand, with the
            // same labels.
            List<KeyValuePair<int, string>> dataSource = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, Properties.Resources.OnRangeExit),
                new KeyValuePair<int, string>(1, Properties.Resources.OnRangeEntrance),
                new KeyValuePair<int, string>(2, Properties.Resources.OnBoth),
                new KeyValuePair<int, string>(3, Properties.Resources.Monitoring),
                new KeyValuePair<int, string>(4, Properties.Resources.Hysteresis)
            };
            conditionRepositoryItemLookUpEdit.DisplayMember = "Value";
            conditionRepositoryItemLookUpEdit.ValueMember = "Key";
            conditionRepositoryItemLookUpEdit.DataSource = dataSource;

            // The grid can't add event rows itself; rows come only from addEventSimpleButton.
            _eventConfigurationDataView.AllowNew = false;
            eventsGridControl.DataSource = _eventConfigurationDataView;

            _iopanel.EventsView = _eventConfigurationDataView;

            eventTransportRepositoryItemLookUpEdit.DisplayMember = "TransportName";
            eventTransportRepositoryItemLookUpEdit.ValueMember = "TransportId";
            eventTransportRepositoryItemLookUpEdit.DataSource = _allEventTransportDataView;
            // Choosing the transport whose text is "Console" fills the focused transport row's
            // third column with the event's source name and its sixth with a message template. The
            // indexes are positions in the EVENTTRANSPORT table.
            eventTransportRepositoryItemLookUpEdit.EditValueChanged += (sender, e) => 
            {
                LookUpEdit lookUpEdit = sender as LookUpEdit; 
                if (lookUpEdit != null && lookUpEdit.Text.Equals("Console", StringComparison.InvariantCultureIgnoreCase))
                {
                    eventTransportGridView.GetDataRow(eventTransportGridView.FocusedRowHandle)[2] = eventsGridView.GetFocusedRowCellValue(SourceName).ToString();
                    eventTransportGridView.GetDataRow(eventTransportGridView.FocusedRowHandle)[5] = "{object} {date} {time} {event}";
                }
            };
            eventTransportGridControl.DataSource = _eventTransportDataView;
        }

        /// <summary>
        /// Sends current table data into every panel for the focused status, profile and
        /// configuration; with no focused status it does nothing. The IO panel and the manual CAN
        /// panel also get copies of the DATASOURCE table (or an empty one built by DataSetUtilities
        /// when it is missing), the IO property mapping and the CAN input mapping (null when
        /// missing). Being copies, these tables are separate from the form's DataSet.
        /// </summary>
        private void PushData()
        {
            ConfigurationStatusItem3 item = CurrentConfigStatusItem;
            if (item != null)
            {
                foreach (KeyValuePair<string, IConfigurationPanel> panel in _configurationPanels)
                {
                    panel.Value.PushData(_configuration.Tables["CONFIGURATIONVALUE"], _currentProfileId, _currentProfileNum, item.StatusId, item.ConfigurationId);

                    if(panel.Value is IOPanel)
                    {
                        
                        DataTable[] IoTables = new[] { _configuration.Tables.Contains("DATASOURCE") ? _configuration.Tables["DATASOURCE"].Copy() : DataSetUtilities.CreateDataSourceTable(),
                                                        _configuration.Tables["FM53IOPROPERTYMAPPING"].Copy(),
                                                        _configuration.Tables.Contains("FM53CANINPUTMAPPING") ? _configuration.Tables["FM53CANINPUTMAPPING"].Copy() : null
                                                      };
                        panel.Value.SetDataEx(IoTables);
                    }
                }

                DataTable[] CanTables = new[] {_configuration.Tables.Contains("DATASOURCE") ? _configuration.Tables["DATASOURCE"].Copy() : DataSetUtilities.CreateDataSourceTable(),
                                                _configuration.Tables["FM53IOPROPERTYMAPPING"].Copy(),
                                                _configuration.Tables.Contains("FM53CANINPUTMAPPING") ? _configuration.Tables["FM53CANINPUTMAPPING"].Copy() : null
                                              };
                _manualCanPanel.SetDataEx(CanTables);

                foreach (KeyValuePair<string, IConfigurationPanel> panel in _globalConfigurationPanels)
                {
                    panel.Value.PushData(_configuration.Tables["CONFIGURATIONVALUE"], _currentProfileId, _currentProfileNum, item.StatusId, item.ConfigurationId);
                }
            }
        }

        /// <summary>
        /// Asks every module and global panel to write its edits back; SaveConfiguration and
        /// SaveAsTemplate call it before copying the data.
        /// </summary>
        private void PullData()
        {
            foreach (KeyValuePair<string, IConfigurationPanel> panel in _configurationPanels)
            {
                panel.Value.PullData();
            }

            foreach (KeyValuePair<string, IConfigurationPanel> panel in _globalConfigurationPanels)
            {
                panel.Value.PullData();
            }
        }

        /// <summary>
        /// Narrows events to the focused status and configuration and re-targets every panel. In
        /// object mode, for a non-archived status, events are further limited to this object's data
        /// sources; an empty id list becomes '-1', so no event matches. For status 2, configuration
        /// 10 and ids 5 and 7 the filter is "StatusId = 2 AND ConfigurationId = 10 AND
        /// ClientDataSourceId IN('5','7')". With pullData true, panel edits are pulled before each
        /// panel's filter moves.
        /// </summary>
        private void SetFilter(bool pullData)
        {
            ConfigurationStatusItem3 item = CurrentConfigStatusItem;

            if (_eventConfigurationDataView != null && item != null)
            {
                string eventFilter = string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ConfigurationId = {1}",
                                         item.StatusId, item.ConfigurationId);

                if (!GlobalTemplateConfigurationMode && item.Status != ConfigurationStatus.Archived)
                {
                    StringBuilder aa = new StringBuilder();
                    foreach (var id in _objectClientDataSourceIdList)
                    {
                        if (aa.Length > 0)
                            aa.Append(",");
                        aa.AppendFormat("'{0}'", id);
                    }
                    if (aa.Length == 0)
                        aa.AppendFormat("'{0}'", -1);

                    eventFilter += " AND ClientDataSourceId IN(" + aa + ")";
                }

                _eventConfigurationDataView.RowFilter = eventFilter;
            }

            if (UserRights.GetInstance().CanConfigureEvents())
            {
                SetAvailableDataSourcesInEventConfiguration();
            }

            SetEventTransportFilter();

            if (item != null)
            {
                // Moving the binding source to the focused configuration makes send method edits
                // land on that status row.
                int position = _configStatusBindingSource.Find("ConfigurationId", item.ConfigurationId);
                if (position > -1)
                {
                    _configStatusBindingSource.Position = position;
                }

                // The SMS panel is always pulled before it is filtered, and the loop below skips
                // the entry keyed "SMS".
                SmsPanel.PullData();
                SmsPanel.SetFilter(_currentProfileId, _currentProfileNum, item.StatusId, item.ConfigurationId);

                foreach (KeyValuePair<string, IConfigurationPanel> panel in _configurationPanels)
                {
                    if (panel.Key != "SMS")
                    {
                        if (pullData)
                        {
                            panel.Value.PullData();
                        }

                        panel.Value.SetFilter(_currentProfileId, _currentProfileNum, item.StatusId, item.ConfigurationId);
                    }
                }

                foreach (KeyValuePair<string, IConfigurationPanel> panel in _globalConfigurationPanels)
                {
                    if (pullData)
                    {
                        panel.Value.PullData();
                    }

                    panel.Value.SetFilter(_currentProfileId, _currentProfileNum, item.StatusId, item.ConfigurationId);
                }
            }
        }

        /// <summary>
        /// Runs for each status row the base class prepares: it fills DifferentialName from the
        /// Differential flag and records whether any row is Active.
        /// </summary>
        protected override void ApplyConfigurationStatusItemProperties(DataRowView row)
        {
            base.ApplyConfigurationStatusItemProperties(row);

            row["DifferentialName"] = (bool)row["Differential"] ? Properties.Resources.Changes : Properties.Resources.Full;

            if ((ConfigurationStatus)row["StatusId"] == ConfigurationStatus.Active)
            {
                _activeConfigurationPressent = true;
            }
        }

        /// <summary>
        /// Sends the focused configuration to the service. Panel edits are pulled first so the copy
        /// holds them. Template mode saves the data as a global template with Archived status under
        /// the current name; object mode saves for the object and the focused status. Service
        /// exceptions pass through to TrySaveConfiguration.
        /// </summary>
        private void SaveConfiguration(bool differential, int sendMethod)
        {
            if (_configuration == null)
            {
                return;
            }

            ConfigurationStatusItem3 item = CurrentConfigStatusItem;

            if (item != null)
            {
                if (_logger.IsDebugEnabled)
                {
                    _logger.DebugFormat("Saving FM53 module configuration data: objectId = {0}, statusId = {1}, differential = {2}", _objectId, item.StatusId,
                                        differential);
                }

                PullData();
                DataSet newConfiguration = FilterConfigurationDataSet();
                DataUtil.SetAttributeMapping(newConfiguration);

                if (GlobalTemplateConfigurationMode)
                {
                    SessionData.Service.SaveConfigurationAsGlobalTemplate2(_configurationId, TrackData.ClientId, item.ConfigurationName, newConfiguration, (int)ConfigurationStatus.Archived, (int)ModuleType.FM53XX_53XX, (int)ModuleTypeModification, differential, sendMethod);
                }
                else
                {
                    SessionData.Service.SaveFm4Configuration(_objectId, newConfiguration, item.StatusId, differential, sendMethod);
                }
            }
        }

        /// <summary>
        /// Lets the user pick objects or a global template name, then saves the focused
        /// configuration. Returns -1 without a focused status, 0 when the dialog is cancelled,
        /// otherwise the id the service returns; the caller reloads only for results above 0.
        /// </summary>
        private int SaveAsTemplate()
        {
            ConfigurationStatusItem3 item = CurrentConfigStatusItem;

            if (item != null)
            {
                int templateConfigurationId = 0;

                ObjectSelector frm = new ObjectSelector(ModuleType.FM53XX_53XX, (int)ModuleTypeModification)
                {
                    SaveGlobalCheckboxVisible = true
                };

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    PullData();

                    if (frm.SaveGlobal)
                    {
                        // A global template is saved under the object's module type, not
                        // differential, with send method 0.
                        int moduleType = ObjectData.Instance.GetObjectModuleType(_objectId);

                        templateConfigurationId = SessionData.Service.SaveConfigurationAsGlobalTemplate2(
                            -1, TrackData.ClientId, frm.TemplateName, FilterConfigurationDataSet(), item.StatusId, moduleType, (int)ModuleTypeModification, false, 0);
                    }
                    else
                    {
                        templateConfigurationId = SessionData.Service.SaveConfigurationAsTemplate(
                            frm.SelectedObjects, FilterConfigurationDataSet(), item.StatusId);
                    }

                    infoToolStripStatusLabel.Text = Properties.Resources.ConfigAsTemplateSaved;
                }

                return templateConfigurationId;
            }

            return -1;
        }

        /// <summary>
        /// Builds a copy of the whole configuration that holds only the focused configuration. Rows
        /// of other configurations are deleted from CONFIGURATIONVALUE and removed from
        /// EVENTCONFIGURATION. With configuration 10 focused, event rows of 10 stay and rows of 11
        /// go. AcceptChanges then drops rows marked deleted, such as events removed in the grid,
        /// and marks every remaining row unchanged.
        /// </summary>
        private DataSet FilterConfigurationDataSet()
        {
            ConfigurationStatusItem3 item = CurrentConfigStatusItem;

            // datasource table, clientdatasource table, subscribeddata table are not needed to configuration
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
                DataTable cfgValTable = ds.Tables["CONFIGURATIONVALUE"];
                // Filtering only CONFIGURATIONVALUE rows that differ from the focused
                // configuration; their deletion is committed by AcceptChanges below.
                DataRow[] rows = cfgValTable.Select(string.Format(CultureInfo.InvariantCulture, "ConfigurationId <> {0}", item.ConfigurationId));
                foreach (DataRow dr in rows)
                {
                    dr.Delete();
                }
            }

            if (ds.Tables.Contains("EVENTCONFIGURATION"))
            {
                // The index advances only when a row is kept, because Remove shifts the next row
                // into position i.
                for (int i = 0; i < ds.Tables["EVENTCONFIGURATION"].Rows.Count; )
                {
                    DataRow row = ds.Tables["EVENTCONFIGURATION"].Rows[i];
                    // RowState is tested first because a deleted row's ConfigurationId can no
                    // longer be read.
                    if (row.RowState != DataRowState.Deleted && (int)row["ConfigurationId"] != item.ConfigurationId)
                    {
                        ds.Tables["EVENTCONFIGURATION"].Rows.Remove(row);
                    }
                    else
                    {
                        i++;
                    }
                }
            }

            ds.AcceptChanges();

            return ds;
        }

        /// <summary>
        /// Clears both grids' error marks and the flag that blocks saving.
        /// </summary>
        private void ClearAllErrors()
        {
            eventTransportErrorProvider.Clear();
            eventConfigurationErrorProvider.Clear();

            _hasError = false;
        }

        /// <summary>
        /// Restricts the offered data sources, only on the events tab and with event rights.
        /// Sources that already have a visible event are excluded, and in object mode for a
        /// non-archived status only this object's sources are offered. Events for sources 5 and 7
        /// with object ids 5, 7 and 9 give "ClientDataSourceId NOT IN('5', '7') AND
        /// ClientDataSourceId IN ('5','7','9')", leaving only 9. An empty filter shows every
        /// source.
        /// </summary>
        private void SetAvailableDataSourcesInEventConfiguration()
        {
            if (UserRights.GetInstance().CanConfigureEvents() && tabControl.SelectedTabPage == eventTabPage)
            {
                ConfigurationStatusItem3 item = CurrentConfigStatusItem;
                if (_clientDataSourceDataView != null && item != null)
                {
                    StringBuilder filter = new StringBuilder();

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

                        // Drops the trailing ", " left by the last id.
                        filter.Remove(filter.Length - 2, 2);
                        filter.Append(')');
                    }

                    if (!GlobalTemplateConfigurationMode && item.Status != ConfigurationStatus.Archived)
                    {
                        StringBuilder aa = new StringBuilder();
                        foreach (var id in _objectClientDataSourceIdList)
                        {
                            if (aa.Length > 0)
                                aa.Append(",");
                            aa.AppendFormat("'{0}'", id);
                        }
                        if (aa.Length == 0)
                            aa.AppendFormat("'{0}'", -1);

                        if(filter.Length > 0)
                            filter.Append(" AND ");
                        filter.AppendFormat("ClientDataSourceId IN ({0})", aa);
                    }

                    _clientDataSourceDataView.RowFilter = filter.ToString();
                }
            }
        }

        /// <summary>
        /// Shows only the transports of the focused event; with no focused event the filter uses id
        /// -1, which shows none.
        /// </summary>
        private void SetEventTransportFilter()
        {
            if (UserRights.GetInstance().CanConfigureEvents() && _eventTransportDataView != null)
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
        /// Asks for confirmation, saves, then reloads. Focus goes to the event grid and then to the
        /// save button so that an open cell editor is left before data is read. A save runs only
        /// with no marked errors and a focused status; object mode asks first with No as default,
        /// template mode doesn't ask. An SmsLimit SOAP error is shown as a notice, any other is
        /// rethrown, and the cursor is restored either way.
        /// </summary>
        private void TrySaveConfiguration(bool differential, int sendMethod)
        {
            eventsGridView.Focus();
            saveFullButton.Focus();

            ConfigurationStatusItem3 item = CurrentConfigStatusItem;
            if (!_hasError && item != null)
            {
                bool saveAsNew = false;

                if (!GlobalTemplateConfigurationMode)
                {
                    string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.SaveAsNewConfigQ, item.ConfigurationName);
                
                    DialogResult result = XtraMessageBox.Show(this,
                                                              message,
                                                              Properties.Resources.Save,
                                                              MessageBoxButtons.YesNo,
                                                              MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

                    if (result == DialogResult.Yes)
                    {
                        saveAsNew = true;
                    }
                }
                else
                {
                    saveAsNew = true;
                }

                if (saveAsNew)
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        SaveConfiguration(differential, sendMethod);
                        // Reloading after the save shows the data as the server now holds it.
                        LoadConfiguration();
                    }
                    catch(System.Web.Services.Protocols.SoapException e)
                    {
                        Telleza.SoapUtilities.SoapErrorInfo error = Telleza.SoapUtilities.SoapExceptionParser.ExtractError(e);
                        if (error.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
                        {
                            XtraMessageBox.Show(MainForm.Instance,
                                                Properties.Resources.ConfigSendingRestrictedOfSms,
                                                Properties.Resources.NotificationDialogCaption,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Asterisk);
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
        /// A new transport row takes the focused event's id, so it passes the transport filter and
        /// stays linked; with no focused event the id is left unset.
        /// </summary>
        private void EventTransportTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if (eventsGridView.GetFocusedRow() != null && eventsGridView.FocusedRowHandle > -1)
            {
                e.Row["EventConfigurationId"] = eventsGridView.GetFocusedDataRow()["EventConfigurationId"].ToString();
            }
        }
        
        #endregion

        #region ConfigurationForm Events

        /// <summary>
        /// The first load happens when the form loads, not in the constructor.
        /// </summary>
        private void ConfigurationForm_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            LoadConfiguration();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Full save; without the send method lookup it sends 0.
        /// </summary>
        private void saveFullButton_Click(object sender, EventArgs e)
        {
            int sendMethod = 0; //GPRS
            if (sendMethodLookUpEdit.Visible) 
            {
                sendMethod = Convert.ToInt32(sendMethodLookUpEdit.EditValue, NumberFormatInfo.InvariantInfo);
            }

            TrySaveConfiguration(false, sendMethod);
        }

        /// <summary>
        /// closeButton has CausesValidation off, so the form can be closed while a grid row is
        /// invalid.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Refetches everything and discards unsaved edits.
        /// </summary>
        private void updateFromServerButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            LoadConfiguration();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reloads only when a template id above 0 came back.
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
        /// Maps a client data source to its IO property number: ClientDataSourceId leads to a
        /// DATASOURCE row, its SourceNameId to an FM53IOPROPERTYMAPPING row, and that row's
        /// IOProperty is returned. Returns -1 when the view isn't loaded, the source is unknown or
        /// there is no mapping.
        /// </summary>
        public int GetBindingNumber(object clientDataSourceId)
        {
            int position = -1;
            if (_dataSourceDataView != null)
            {
                DataRow[] dataSource = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceId);
                if (dataSource.Length <= 0)
                {
                    // -1 means the client data source is unknown or has no IO mapping. EventAdded
                    // then changes nothing.
                    return -1;
                }

                object sourceId = dataSource[0]["SourceNameId"];

                DataRow[] mapping = _configuration.Tables["FM53IOPROPERTYMAPPING"].DefaultView.Table.Select("DataSourceNameId=" + sourceId);
                if (mapping.Length > 0)
                {
                    position = Convert.ToInt32(mapping[0]["IOProperty"]);
                }
            }

            return position;
        }

        /// <summary>
        /// Follows the same mapping chain as GetBindingNumber, then moves the IO panel's binding
        /// source to that IO property and turns its IOOperand code 0–4 into the matching condition
        /// label. Returns null for an unknown source or an unknown code, and the OnRangeExit label
        /// when nothing is loaded or no mapping exists. Moving the binding source position is a
        /// side effect callers see.
        /// </summary>
        public object GetBindingName(object clientDataSourceId)
        {
            object name = Properties.Resources.OnRangeExit;
            if (_dataSourceDataView != null)
            {
                DataRow[] dataSource = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceId);
                if (dataSource.Length <= 0)
                {
                    return null;
                }

                object sourceId = dataSource[0]["SourceNameId"];

                DataRow[] mapping = _configuration.Tables["FM53IOPROPERTYMAPPING"].DefaultView.Table.Select("DataSourceNameId=" + sourceId);
                if (mapping.Length > 0)
                {
                    int position = Convert.ToInt32(mapping[0]["IOProperty"]);
                    _iopanel._bindingSource.Position = position;
                    DataRowView item = (DataRowView)_iopanel._bindingSource.Current;

                    switch (item["IOOperand"].ToString())
                    {
                        case "0":
                            name = Properties.Resources.OnRangeExit;
                            break;
                        case "1":
                            name = Properties.Resources.OnRangeEntrance;
                            break;
                        case "2":
                            name = Properties.Resources.OnBoth;
                            break;
                        case "3":
                            name = Properties.Resources.Monitoring;
                            break;
                        case "4":
                            name = Properties.Resources.Hysteresis;
                            break;
                        default:
                            name = null;
                            break;
                    }
                }
            }
            return name;
        }

        /// <summary>
        /// Differential save; without the send method lookup it sends 0.
        /// </summary>
        private void saveChangesButton_Click(object sender, EventArgs e)
        {
            int sendMethod = 0; //GPRS
            if (sendMethodLookUpEdit.Visible) 
            {
                sendMethod = Convert.ToInt32(sendMethodLookUpEdit.EditValue, NumberFormatInfo.InvariantInfo);
            }

            TrySaveConfiguration(true, sendMethod);
        }

        /// <summary>
        /// Sets IOPriority to 1 on the IO panel row at the given IO property position. Changing
        /// profileLookUpEdit.ItemIndex re-runs SwitchProfile, so each write lands under a different
        /// profile: the loop writes under the profile selected on entry and then under profiles 0,
        /// 1 and 2, and the final write covers profile 3 before profile 0 is reselected. Negative
        /// positions change nothing.
        /// </summary>
        private void EventAdded(int value)
        {
            if (_iopanel._bindingSource != null && value > -1)
            {
                // Workaround so that IOPriority would be properly filled for the first time
                for (int i = 0; i < 4; i++)
                {
                    _iopanel._bindingSource.Position = value;
                    DataRowView currentRow = _iopanel._bindingSource.Current as DataRowView;
                    if (currentRow != null)
                    {
                        currentRow["IOPriority"] = 1;
                        _iopanel._bindingSource.EndEdit();
                    }
                    profileLookUpEdit.ItemIndex = i;
                }

                _iopanel._bindingSource.Position = value;
                DataRowView currentRow2 = _iopanel._bindingSource.Current as DataRowView;
                if (currentRow2 != null)
                {
                    currentRow2["IOPriority"] = 1;
                    _iopanel._bindingSource.EndEdit();
                }
                profileLookUpEdit.ItemIndex = 0;
            }
        }

        /// <summary>
        /// Selects the first module panel whose runtime type equals panelType, which raises
        /// SelectedIndexChanged and so shows it through SwitchPanel. When no panel matches, -1 is
        /// assigned.
        /// </summary>
        public void GoToPanel(Type panelType)
        {
            if (_configurationPanels != null)
            {
                int index = -1;
                foreach (KeyValuePair<string, IConfigurationPanel> configPanel in _configurationPanels)
                {
                    if (configPanel.Value.GetType() == panelType)
                    {
                        index = _configurationPanels.IndexOf(configPanel);
                        break;
                    }
                }
                if (index > -2)
                {
                    moduleListBoxControl.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Runs on every profile popup and sizes the popup window to the editor's width.
        /// </summary>
        private void lookUpEdit_Width(object sender, System.EventArgs e)
        {
            LookUpEdit _LookUpEdit = (LookUpEdit)sender;
            DevExpress.XtraEditors.Popup.PopupLookUpEditForm popupWindow = (DevExpress.XtraEditors.Popup.PopupLookUpEditForm)(((DevExpress.Utils.Win.IPopupControl)sender).PopupWindow);
            popupWindow.Width = _LookUpEdit.Width;
        }

        
        /// <summary>
        /// Module list selection shows the selected panel.
        /// </summary>
        private void listBoxControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SwitchPanel();
        }

        /// <summary>
        /// Global list selection shows the selected global panel.
        /// </summary>
        private void globalListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            SwitchGlobalPanel();
        }

        /// <summary>
        /// Recomputes the available sources, which has effect only when the events tab is now
        /// selected, and gives the IO panel the current event view when page index 1 is shown. In
        /// object mode the template button is visible only on the modules tab.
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
                saveAsTemplateButton.Visible = (tabControl.SelectedTabPage == modulesTabPage);
            }
        }

        /// <summary>
        /// Selecting a profile makes it current and re-filters.
        /// </summary>
        private void profileLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            SwitchProfile();
        }

        /// <summary>
        /// Adds an event row for the selected data source with zero thresholds, not critical, no
        /// validity period and condition 0 when that column exists. The new id comes from the base
        /// class NewEventConfigurationId. Adding the row raises RowChanged, so Table_RowChanged
        /// writes the IO or CAN parameters, and EventAdded then sets IO priority. Refreshing the
        /// lists removes the source from the available list and shows the new event's transports.
        /// </summary>
        private void addEventSimpleButton_Click(object sender, EventArgs e)
        {
            ConfigurationStatusItem3 item = CurrentConfigStatusItem;

            if (item != null && eventConfigurationAvailableDataListBoxControl.SelectedIndex > -1)
            {
                DataRow eventRow = _eventConfigurationDataView.Table.NewRow();
                // The list is bound to this view, so its selected index is a position in the same
                // view.
                DataRowView dataSourceRow = _clientDataSourceDataView[eventConfigurationAvailableDataListBoxControl.SelectedIndex];

                eventRow["EventConfigurationId"] = NewEventConfigurationId(_eventConfigurationDataView);
                eventRow["StatusId"] = item.StatusId;
                eventRow["ConfigurationId"] = item.ConfigurationId;
                eventRow["ClientDataSourceId"] = dataSourceRow["ClientDataSourceId"];
                eventRow["SourceName"] = dataSourceRow["Name"];
                eventRow["Low"] = 0;
                eventRow["High"] = 0;
                eventRow["Critical"] = false;
                eventRow["ValidityPeriod"] = false;
                eventRow["ActiveFrom"] = DBNull.Value;
                eventRow["ActiveTo"] = DBNull.Value;
                if (_eventConfigurationDataView.Table.Columns.Contains("Condition"))
                {
                    eventRow["Condition"] = 0;
                }

                _eventConfigurationDataView.Table.Rows.Add(eventRow);

                EventAdded(GetBindingNumber(dataSourceRow["ClientDataSourceId"]));
            }

            SetAvailableDataSourcesInEventConfiguration();
            SetEventTransportFilter();
        }

        /// <summary>
        /// Removes the focused event and its transports. The transport view is filtered to the
        /// focused event, so deleting position 0 as many times as it had rows at the start removes
        /// each of its transports; the count is taken first because the view shrinks on each
        /// delete.
        /// </summary>
        private void removeEventSimpleButton_Click(object sender, EventArgs e)
        {
            if (!UserRights.GetInstance().CanConfigureEvents())
            {
                return;
            }

            if (_eventConfigurationDataView != null)
            {
                // The data source row index is a position in the event view bound to the grid.
                int eventRowIndex = eventsGridView.GetFocusedDataSourceRowIndex();
                if (eventRowIndex < _eventConfigurationDataView.Count && eventRowIndex >= 0)
                {
                    for (int i = _eventTransportDataView.Count, j = 0; j < i; j++)
                    {
                        _eventTransportDataView.Delete(0);
                    }
                    _eventConfigurationDataView.Delete(eventRowIndex);
                }
                SetAvailableDataSourcesInEventConfiguration();
                SetEventTransportFilter();
            }
        }

        /// <summary>
        /// A new focused event changes which transports are shown.
        /// </summary>
        private void eventsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SetEventTransportFilter();
        }

        /// <summary>
        /// ActiveFrom and ActiveTo can be edited only while ValidityPeriod is checked for the row.
        /// </summary>
        private void eventsGridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (eventsGridView.FocusedColumn.FieldName == "ActiveFrom" || eventsGridView.FocusedColumn.FieldName == "ActiveTo")
            {
                bool validityPeriodSelected = Convert.ToBoolean(eventsGridView.GetFocusedRowCellValue("ValidityPeriod"));
                if (!validityPeriodSelected)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Requires Low and High to be numbers under the current culture. On a DBNull value the
        /// shown text is NaN; on a failed parse TryParse sets value to 0, so "0" is shown. When
        /// both fields are bad, High's name and text are reported because they are set last.
        /// </summary>
        private void eventsGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (_eventConfigurationDataView == null)
            {
                return;
            }

            IFormatProvider provider = CultureInfo.CurrentCulture;
            string badFieldName = string.Empty;
            string badFieldText = string.Empty;
            double value = double.NaN;

            DataRowView row = (DataRowView)e.Row;

            if (row["Low"] == null || row["Low"] == DBNull.Value || !double.TryParse(row["Low"].ToString(), NumberStyles.Float, provider, out value))
            {
                badFieldName = Properties.Resources.FieldMin;
                badFieldText = value.ToString(provider);
                e.Valid = false;
            }

            value = double.NaN;
            if (row["High"] == null || row["High"] == DBNull.Value || !double.TryParse(row["High"].ToString(), NumberStyles.Float, provider, out value))
            {
                badFieldName = Properties.Resources.FieldMax;
                badFieldText = value.ToString(provider);
                e.Valid = false;
            }

            if (!e.Valid)
            {
                e.ErrorText = string.Format(CultureInfo.CurrentCulture,
                                            Properties.Resources.ErrorInDataGridFieldFormat,
                                            badFieldName,
                                            badFieldText);
            }
        }

        /// <summary>
        /// Posts the checkbox at once, so the row's ValidityPeriod is current when ShowingEditor
        /// next checks it.
        /// </summary>
        private void validityPeriodRepositoryItemCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            eventsGridView.PostEditor();
        }

        /// <summary>
        /// Checks a transport row's address against the Regexp of its transport in
        /// ALLEVENTTRANSPORT. Rows with no transport or with an unknown transport id pass. On a
        /// mismatch the events tab is brought forward so the marked row is visible, and the error
        /// text includes the transport's comment.
        /// </summary>
        private void eventTransportGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            DataRowView row = (DataRowView)e.Row;

            if (row["TransportId"] != DBNull.Value)
            {
                DataRow[] eventTransport = _allEventTransportDataView.Table.Select("TransportId = " + row["TransportId"]);
                if (eventTransport.Length <= 0)
                {
                    return;
                }

                System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(eventTransport[0]["Regexp"].ToString());

                if (!re.IsMatch(row["Address"].ToString()))
                {
                    string errorText = string.Format(CultureInfo.CurrentCulture, Properties.Resources.EventTransportError, Properties.Resources.EventAddress, row["Address"], Environment.NewLine, eventTransport[0]["Comment"]);
                    e.ErrorText = errorText;
                    tabControl.SelectedTabPage = eventTabPage;
                    e.Valid = false;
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

        /// <summary>
        /// Checking the validity period sets both dates to the current local time; unchecking
        /// clears both to DBNull, matching how LoadConfiguration derives ValidityPeriod from the
        /// two dates.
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

        #endregion
    }
}
