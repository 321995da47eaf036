/*
 * Edits the configuration of an FM12 module, either for one tracked object or, through the
 * int-only constructor, for a global template. LoadConfiguration fetches one DataSet from
 * SessionData.Service and binds its tables to three things: the status grid, the events and
 * event-transport grids, and a list of configuration panels. The panels get CONFIGURATIONVALUE
 * rows through PushData and hand edits back through PullData. The configuration row chosen in the
 * status grid (CurrentConfigStatusItem) drives every row filter. Saving pulls panel data first,
 * then sends a copy of the DataSet trimmed to that configuration, and then reloads. Event rows are
 * also written into the I/O parameter values as they change, so the events tab and the I/O panel
 * stay in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Runtime.Remoting;
using System.Globalization;
using System.Text;
using System.Linq;

using Jalterex.Logging;
using Jalterex.Data;
using tavl.Properties;
using Jalterex.DevExpressExtensions;
using tavl;
using Telleza.SoapUtilities;

using Jalterex.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using Telleza.Common;
using Telleza.Common.Track;
using AutoGeofencingPanel = tavl.FM4Configuration.FM11.AutoGeofencingPanel;
using DataAcquisitionModePanel = tavl.FM4Configuration.FM10.DataAcquisitionModePanel;
using IButtonListPanel = tavl.FM4Configuration.FM11.IButtonListPanel;
using SmsEventsNumbersPanel = tavl.FM4Configuration.FM10.SmsEventsNumbersPanel;
using TripPanel = tavl.FM4Configuration.FM34.TripPanel;

namespace tavl.FM4Configuration.FM12
{
    /// <summary>
    /// Several members used here come from ConfigurationXtraFormBase and are read throughout:
    /// ConfigurationStatusesGridView, CurrentConfigStatusItem, GlobalTemplateConfigurationMode,
    /// FillConfigurationStatusGridView and NewEventConfigurationId.
    /// </summary>
    public class ConfigurationForm : ConfigurationXtraFormBase
    {
        /// <summary>
        /// Codes shown in the send-method lookup and passed as sendMethod to the save calls; a
        /// save-as-global-template copy always uses SENDMETH_GPRS.
        /// </summary>
        private const int SENDMETH_GPRS = 0;
        private const int SENDMETH_SMS = 1;
        private const int SENDMETH_GPRSorSMS = 2;

        private readonly ILog _logger;
        /// <summary>
        /// Set only by the object constructor; in template mode it keeps its default of 0.
        /// </summary>
        private readonly int _objectId;
        /// <summary>
        /// Template id given to the constructor; after a template load it is replaced by the
        /// ConfigurationId of the first CONFIGURATION row, and that id is used for the next save.
        /// </summary>
        private int _configurationId;
        /// <summary>
        /// The whole DataSet returned by the service; each load replaces it, and an "Application"
        /// SOAP fault sets it to null.
        /// </summary>
        private DataSet _configuration;
        /// <summary>
        /// Each view below is the DefaultView of its table, so a RowFilter set here also affects
        /// every control bound to that table's default view.
        /// </summary>
        private DataView _statusDataView;
        private DataView _dataSourceDataView;
        private DataView _clientDataSourceDataView;
        private DataView _eventConfigurationDataView;
        private DataView _allEventTransportDataView;
        private DataView _eventTransportDataView;
        /// <summary>
        /// The list order is the order in the panel list box; PushData, PullData and SetFilter
        /// visit the panels in this order. The list stays empty without module rights.
        /// </summary>
        private readonly List<KeyValuePair<string, IConfigurationPanel>> _configurationList = new List<KeyValuePair<string, IConfigurationPanel>>();
        private BindingSource _configStatusBindingSource;
        /// <summary>
        /// ClientDataSourceIds of the object's DATASOURCE rows, rebuilt on each load; it limits
        /// events and available sources for non-archived object configurations.
        /// </summary>
        private readonly List<int> _objectClientDataSourceIdList = new List<int>();
        /// <summary>
        /// Set by ApplyConfigurationStatusItemProperties when an Active status row is seen, and
        /// reset in LoadConfigurationStatuses; while false in object mode, the differential save
        /// button is disabled.
        /// </summary>
        private bool _activeConfigurationPressent;
        private readonly IoPanel _iopanel;
        private readonly SmsEventsNumbersPanel _smsEventsNumbersPanel;
        private readonly SmsEventUserControl _smsEventUserControl;
        /// <summary>
        /// Last list-box index shown by SwitchPanel; starting at -1 ensures the first selection
        /// builds a panel.
        /// </summary>
        private int _prevIndex = -1;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label sendMethodLabel;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage eventsTabPage;
        private DevExpress.XtraTab.XtraTabPage moduleTabPage;
        private ListBoxControl eventConfigurationAvailableDataListBox;
        private GridControl eventsGridControl;
        private GridView eventsGridView;
        private SimpleButton removeEventButton;
        private SimpleButton addEventButton;
        private ListBoxControl configurationListBox;
        private System.Windows.Forms.Panel configurationPanelPlaceHolder;
        private SimpleButton saveChangesButton;
        private SimpleButton saveAsTemplateButton;
        private SimpleButton closeButton;
        private SimpleButton updateFromServerButton;
        private SimpleButton saveFullButton;
        private LookUpEdit sendMethodLookUpEdit;
        private GridColumn SourceName;
        private GridColumn Low;
        private GridColumn High;
        private GridColumn Condition;
        private RepositoryItemLookUpEdit conditionRepositoryItemLookUpEdit;
        private GridColumn Panic;
        private GridColumn ValidityPeriod;
        private GridColumn ActiveFrom;
        private RepositoryItemDateEdit activeFromRepositoryItemDateEdit;
        private GridColumn ActiveTo;
        private RepositoryItemDateEdit activeToRepositoryItemDateEdit;
        private GridColumn EventConfigurationId;
        private GridColumn ConfigurationId;
        private GridColumn StatusId;
        private GridColumn ClientDataSourceId;
        private GridColumn Critical;
        private GridColumn a0;
        private GridColumn a1;
        private GridColumn a2;
        private GridColumn a3;
        private GridControl eventTransportGridControl;
        private GridView eventTransportGridView;
        private GridColumn addressGridColumn;
        private GridColumn eventTransportGridColumn;
        private GridColumn messageGridColumn;
        private RepositoryItemLookUpEdit eventTransportRepositoryItemLookUpEdit;
        private RepositoryItemCheckEdit validityPeriodRepositoryItemCheckEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SplitContainerControl splitContainerControl1;
        private SplitContainerControl splitContainerControl2;
        private GroupControl groupControlAvailableEvents;
        private SplitContainerControl splitContainerControlEventConfiguration;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;


        public ConfigurationForm()
        {
            InitializeComponent();


            // With auto-population off, binding a DataView shows only the designer columns, not
            // every column of EVENTCONFIGURATION.
            eventsGridView.OptionsBehavior.AutoPopulateColumns = false;
            SetConfigurationStatusGridView();
            eventsGridView.FocusedRowChanged += eventsGridView_FocusedRowChanged;
            eventsGridView.ShowingEditor += eventsGridView_ShowingEditor;
            validityPeriodRepositoryItemCheckEdit.EditValueChanging += ValidityPeriodColumnEdit_EditValueChanging;
            validityPeriodRepositoryItemCheckEdit.CheckedChanged += validityPeriodRepositoryItemCheckEdit_CheckedChanged;
            ConfigurationStatusesGridView.FocusedRowChanged += ConfigurationStatusesGridView_FocusedRowChanged;
            eventsGridView.ValidateRow += eventsGridView_ValidateRow;
            eventTransportGridView.ValidateRow += eventTransportGridView_ValidateRow;
            eventTransportGridView.KeyDown += eventTransportGridView_KeyDown;

            if (UserRights.GetInstance().CanConfigureModule())
            {
                // Keys are the SENDMETH codes; the binding in LoadConfigurationStatuses writes the
                // chosen Key into the status row's SendMethod column.
                var sendMethodData = new List<KeyValuePair<int, string>>()
                {
                    new KeyValuePair<int, string>(SENDMETH_GPRS, Resources.SendMethod_GPRS), 
                    new KeyValuePair<int, string>(SENDMETH_SMS, Resources.SendMethod_SMS),
                    new KeyValuePair<int, string>(SENDMETH_GPRSorSMS, Resources.SendMethod_GPRSorSMS)
                };

                sendMethodLookUpEdit.Properties.DisplayMember = "Value";
                sendMethodLookUpEdit.Properties.ValueMember = "Key";
                sendMethodLookUpEdit.Properties.DataSource = sendMethodData;
                sendMethodLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Value"));
            }
            else
            {
                // remove from UI if lacking rights
                sendMethodLabel.Visible = false;
                sendMethodLookUpEdit.Visible = false;
            }

            _logger = LogManager.GetLogger(GetType());
            // The I/O panel, SMS numbers panel and SMS events control are created whatever the
            // user's rights, because Table_RowChanged, GetBindingName and EventAdded use _iopanel
            // even when the module tab is removed.
            _iopanel = new IoPanel();
            _smsEventsNumbersPanel = new SmsEventsNumbersPanel();
            _smsEventUserControl = new SmsEventUserControl(this);

            if (UserRights.GetInstance().CanConfigureModule())
            {
                // Without module rights none of these panels is added, so the panel loops in
                // PushData, PullData and SetFilter do nothing.
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.SystemLabel, new SystemPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.RecordsLabel, new RecordsPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.GPRSLabel, new GprsPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.SMSLabel, new SmsPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.SmsConfig_PhoneNumbers, _smsEventsNumbersPanel));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.SmsEvents, _smsEventUserControl));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.OperatorsListPanel, new OperatorsListPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Data_Acquisition_Mode_Home, new DataAcquisitionModePanel(DataAcquisitionMode.Home)));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Data_Acquisition_Mode_Roaming, new DataAcquisitionModePanel(DataAcquisitionMode.Roaming)));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Data_Acquisition_Mode_Unknown, new DataAcquisitionModePanel(DataAcquisitionMode.Unknown)));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Dout1ScenarioPanel, new Dout1ScenarioPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Dout2ScenarioPanel, new Dout2ScenarioPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.TripPanel, new TripPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.AutoGeofencingPanel, new AutoGeofencingPanel()));
                 _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.IButtonListPanel, new IButtonListPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.IOLabel, _iopanel));

                // Items are KeyValuePairs: the Key text is shown, and SwitchPanel reads back the
                // Value, the panel itself, as SelectedValue.
                configurationListBox.DisplayMember = "Key";
                configurationListBox.ValueMember = "Value";
                configurationListBox.DataSource = _configurationList;

                // A panel can ask the form to show another panel; these subscriptions are removed
                // in ConfigurationForm_FormClosing.
                _configurationList.ForEach(c => c.Value.SelectConfigurationPanel += ConfigurationPanel_SelectConfigurationPanel);
            }
            else
            {
                // remove module tab if lacking rights
                tabControl.TabPages.Remove(moduleTabPage);
                saveAsTemplateButton.Enabled = false;
            }
            if (!UserRights.GetInstance().CanConfigureEvents())
            {
                addEventButton.Enabled = false;
                removeEventButton.Enabled = false;
            }

            // With neither right there is nothing the user may save or reload.
            if (!UserRights.GetInstance().CanConfigureEvents() && !UserRights.GetInstance().CanConfigureModule())
            {
                saveFullButton.Enabled = false;
                updateFromServerButton.Enabled = false;
            }
        }

        /// <summary>
        /// The phone-number table currently held by the SMS numbers panel.
        /// </summary>
        public DataTable SmsEventsNumbersDataTable
        {
            get
            {
                return _smsEventsNumbersPanel.AuthPhoneDataTable;
            }
        }

        /// <summary>
        /// Object mode: LoadConfiguration fetches the configuration by _objectId through
        /// GetConfiguration3.
        /// </summary>
        public ConfigurationForm(int objectId, string objectNumber)
            : this()
        {
            _objectId = objectId;
        }

        /// <summary>
        /// Template mode: the flag makes LoadConfiguration use GetGlobalConfiguration2 and
        /// SaveConfiguration use SaveConfigurationAsGlobalTemplate; the panels are switched to
        /// configuration mode here, after this() has created them.
        /// </summary>
        public ConfigurationForm(int configurationId)
            : this()
        {
            _configurationId = configurationId;
            GlobalTemplateConfigurationMode = true;
            SetConfigurationMode(_configurationList.Select(x => x.Value));
        }

        /// <summary>
        /// Returns a lazy projection over the live list, in list order.
        /// </summary>
        public IEnumerable<IConfigurationPanel> GetConfigurationList()
        {
            return _configurationList.Select(panel => panel.Value);
        }

        /// <summary>
        /// Runs once per status row. For example, Differential = true gives DifferentialName =
        /// Resources.Changes. A row whose StatusId is Active sets _activeConfigurationPressent, and
        /// LoadConfiguration uses that flag to enable or disable differential saving.
        /// </summary>
        protected override void ApplyConfigurationStatusItemProperties(System.Data.DataRowView row)
        {
            base.ApplyConfigurationStatusItemProperties(row);
            row["DifferentialName"] = (bool)row["Differential"] ? Resources.Changes : Resources.Full;
            if ((ConfigurationStatus)(row["StatusId"]) == ConfigurationStatus.Active)
            {
                _activeConfigurationPressent = true;
            }
        }

        /// <summary>
        /// Matches on the exact runtime type, so a panel of a derived type is not found. Setting
        /// SelectedIndex raises SelectedIndexChanged, which shows the panel through SwitchPanel.
        /// </summary>
        public void GoToPanel(Type panelType)
        {
            if (_configurationList == null)
            {
                return;
            }

            var foundIndex = -1;

            foreach (var t in _configurationList)
            {
                if (t.Value.GetType() != panelType)
                {
                    continue;
                }

                foundIndex = _configurationList.IndexOf(t);

                break;
            }

            if (foundIndex > -2)
            {
                configurationListBox.SelectedIndex = foundIndex;
            }
        }

        /// <summary>
        /// Rebuilds the placeholder only when the index really changed; the previous panel control
        /// is removed before the new one is docked to fill.
        /// </summary>
        private void SwitchPanel()
        {
            if (_prevIndex != configurationListBox.SelectedIndex)
            {

                configurationPanelPlaceHolder.Controls.Clear();
                IConfigurationPanel selectedPanel = configurationListBox.SelectedValue as IConfigurationPanel;
                if (selectedPanel != null)
                {
                    if (selectedPanel is SmsEventUserControl)
                    {
                        // The SMS events control has its SMS numbers renewed each time it is
                        // shown, so numbers edited in the phone-numbers panel appear in it.
                        _smsEventUserControl.RenewSmsNumbers();
                    }
                    selectedPanel.PanelControl.Dock = DockStyle.Fill;
                    configurationPanelPlaceHolder.Controls.Add(selectedPanel.PanelControl);
                }

                _prevIndex = configurationListBox.SelectedIndex;
            }
        }

        /// <summary>
        /// Fetches the DataSet, wires its tables to views, then binds statuses, events and panels.
        /// It is called on Load, by the reload button, after a save and after a template copy.
        /// </summary>
        private void LoadConfiguration()
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Loading FM12 module configuration data.");
            }
            try
            {
                if (GlobalTemplateConfigurationMode)
                {
                    // loading "configuration template" data
                    _configuration = SessionData.Service.GetGlobalConfiguration2(TrackData.ClientId, (int)ModuleType.FM12, _configurationId);

                    // Adopts the stored id so that SaveConfiguration sends the template under the
                    // id the server returned.
                    if (_configuration.Tables.Contains("CONFIGURATION") && _configuration.Tables["CONFIGURATION"].Rows.Count > 0)
                    {
                        _configurationId = Convert.ToInt32(_configuration.Tables["CONFIGURATION"].Rows[0]["ConfigurationId"], NumberFormatInfo.InvariantInfo);
                    }
                }
                else
                {
                    // loading "object" configuration data
                    _configuration = SessionData.Service.GetConfiguration3(_objectId);
                }
            }
            catch (SoapException error)
            {
                _logger.Error("While loading FM12 module configuration data.", error);
                // An "Application" fault disables saving and reloading and clears the data. The
                // method then returns before any table is bound. Other SOAP faults are shown, and
                // any DataSet already held is kept as it is, without binding it again.
                SoapErrorInfo errorInfo = SoapExceptionParser.ExtractError(error);
                if (errorInfo.ErrorCode.Equals("Application", StringComparison.InvariantCultureIgnoreCase))
                {
                    saveFullButton.Enabled = false;
                    updateFromServerButton.Enabled = false;
                    saveAsTemplateButton.Enabled = false;
                    _configuration = null;
                    RtlAwareMessageBox.Show(this, errorInfo.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    RtlAwareMessageBox.Show(this, errorInfo.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Reached with null after an "Application" fault, or if the service returned no
            // DataSet; nothing is bound in that case.
            if (_configuration == null)
            {
                return;
            }

            if (_configuration.Tables.IndexOf("STATUS") > -1)
            {
                // PrepareStatusTable runs before the view is taken, so the status grid sees the
                // prepared table.
                PrepareStatusTable(_configuration.Tables["STATUS"]);
                _statusDataView = _configuration.Tables["STATUS"].DefaultView;
            }

            // Rebuilt on each load; rows whose ClientDataSourceId is DBNull are left out.
            _objectClientDataSourceIdList.Clear();

            if (_configuration.Tables.IndexOf("DATASOURCE") > -1)
            {
                _dataSourceDataView = _configuration.Tables["DATASOURCE"].DefaultView;
                foreach (DataRowView dataSourceRow in _dataSourceDataView)
                {
                    if (dataSourceRow["ClientDataSourceId"] is DBNull)
                        continue;
                    _objectClientDataSourceIdList.Add(Convert.ToInt32(dataSourceRow["ClientDataSourceId"], NumberFormatInfo.InvariantInfo));
                }
            }

            if (_configuration.Tables.IndexOf("CLIENTDATASOURCE") > -1)
            {
                _clientDataSourceDataView = _configuration.Tables["CLIENTDATASOURCE"].DefaultView;
            }

            if (_configuration.Tables.IndexOf("EVENTCONFIGURATION") > -1)
            {
                // ValidityPeriod exists only on the client: it is added to each freshly loaded
                // table and is true when both ActiveFrom and ActiveTo hold values. For example,
                // ActiveFrom set with ActiveTo null gives false.
                var column = new DataColumn
                {
                    ColumnName = "ValidityPeriod",
                    DataType = typeof(bool),
                    DefaultValue = false // some initial value
                };

                _configuration.Tables["EVENTCONFIGURATION"].Columns.Add(column);

                foreach (DataRow cRow in _configuration.Tables["EVENTCONFIGURATION"].Rows)
                {
                    cRow["ValidityPeriod"] = cRow["ActiveFrom"] != DBNull.Value && cRow["ActiveTo"] != DBNull.Value;
                }

                _eventConfigurationDataView = _configuration.Tables["EVENTCONFIGURATION"].DefaultView;
                // Each change to an event row is copied into the matching I/O parameters by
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

            // Events and panels are bound only when at least one status row exists; otherwise the
            // grids keep their earlier bindings.
            if (LoadConfigurationStatuses())
            {
                if (UserRights.GetInstance().CanConfigureEvents())
                {
                    LoadEventConfigration();
                    // New transport rows get the EventConfigurationId of the focused event through
                    // EventTransportTable_TableNewRow.
                    _eventTransportDataView.Table.TableNewRow += EventTransportTable_TableNewRow;
                }

                if (UserRights.GetInstance().CanConfigureModule())
                {
                    LoadModuleConfiguration();
                }
            }

            // In object mode without an Active status row, a differential save is not offered.
            if (!_activeConfigurationPressent && !GlobalTemplateConfigurationMode)
            {
                saveChangesButton.Enabled = false;
            }
        }

        /// <summary>
        /// Writes an event row into the CONFIGURATIONVALUE rows of its I/O element. Each DATASOURCE
        /// row with the event's ClientDataSourceId is mapped through FM12IOPROPERTYMAPPING to an
        /// IOProperty n. The parameter block then starts at 300 + n * 10. Example: n = 2 gives
        /// start 320, and only parameters 321 to 324 for the event's StatusId are selected. It
        /// returns early when the I/O panel has no binding source yet or there is no DATASOURCE
        /// table.
        /// </summary>
        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Row == null || _iopanel.BindingSource == null || !_configuration.Tables.Contains("DATASOURCE"))
                return;

            DataRow[] drs = _configuration.Tables["DATASOURCE"].Select("ClientDataSourceId =" + e.Row["ClientDataSourceId"]);

            DataTable ioMapping = _configuration.Tables["FM12IOPROPERTYMAPPING"];

            foreach (DataRow row in drs)
            {

                DataRow[] iomapRows = ioMapping.Select("DataSourceNameId  =" + row["SourceNameId"]);
                string bindingStart = "-1";
                // Only a single mapping row counts; zero or several leave "-1", and that data
                // source is skipped.
                if (iomapRows.Length == 1)
                {
                    bindingStart = iomapRows[0]["IOProperty"].ToString();
                }

                if (bindingStart == "-1")
                {
                    continue;
                }
                int start = 300 + Convert.ToInt32(bindingStart) * 10;

                // The bounds are exclusive, so with start 320 the rows selected are ParameterIds
                // 321, 322, 323 and 324.
                DataRow[] rws = _configuration.Tables["CONFIGURATIONVALUE"].Select(String.Format("StatusId = {0} AND ParameterId > {1} AND ParameterId < {2} ", e.Row["StatusId"], start, start + 5));

                foreach (var rw in rws)
                {
                    var parameterId = Convert.ToDouble(rw["ParameterId"]);
                    if (start + 1 == parameterId)
                    {
                        // The first parameter becomes 2 when the event is Critical or, where a
                        // Panic column exists with a non-null value, Panic; otherwise it becomes
                        // 1.
                        if ((bool)e.Row["Critical"] || (e.Row.Table.Columns.Contains("Panic") && e.Row["panic"] != DBNull.Value && (bool)e.Row["Panic"]))
                        {
                            rw["ParameterValue"] = 2;
                        }
                        else
                        {
                            rw["ParameterValue"] = 1;
                        }
                    }
                    else if (start + 2 == parameterId)
                    {
                        // start+2 takes High, start+3 takes Low and start+4 takes the Condition
                        // code (0 to 4).
                        rw["ParameterValue"] = e.Row["High"];
                    }
                    else if (start + 3 == parameterId)
                    {
                        rw["ParameterValue"] = e.Row["Low"];
                    }
                    else if (start + 4 == parameterId)
                    {
                        rw["ParameterValue"] = e.Row["Condition"];
                    }
                }
                // Re-pushes CONFIGURATIONVALUE to every panel so the I/O panel shows the values
                // just written.
                PushData();
            }
        }

        /// <summary>
        /// Binds the send-method editor to the status rows through a BindingSource, fills the
        /// status grid and focuses its first row. It returns false when the grid has no rows.
        /// </summary>
        private bool LoadConfigurationStatuses()
        {
            _configStatusBindingSource = new BindingSource(_statusDataView, string.Empty);
            if (UserRights.GetInstance().CanConfigureModule() && _statusDataView.Table.Columns.Contains("SendMethod"))
            {
                sendMethodLookUpEdit.DataBindings.Clear();
                // OnPropertyChanged writes the chosen send method into the current status row as
                // soon as the selection changes, not when the editor loses focus.
                sendMethodLookUpEdit.DataBindings.Add("EditValue", _configStatusBindingSource, "SendMethod");
                sendMethodLookUpEdit.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }
            else
            {
                sendMethodLabel.Visible = false;
                sendMethodLookUpEdit.Visible = false;
            }

            // Cleared before the grid is filled so that ApplyConfigurationStatusItemProperties can
            // set it again from this load's rows only.
            _activeConfigurationPressent = false;
            FillConfigurationStatusGridView(_statusDataView);

            if (ConfigurationStatusesGridView.RowCount > 0)
            {
                ConfigurationStatusesGridView.FocusedRowHandle = 0;
                // Filters are applied with pullData false, because the panels have not yet been
                // given this load's data to pull from.
                SetFilter(false);
                SetFormTitle();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gives every panel this load's values for the selected configuration, then filters them
        /// to it.
        /// </summary>
        private void LoadModuleConfiguration()
        {
            if (_configuration == null)
            {
                return;
            }

            PushData();
            SetFilter(false);
        }

        private void LoadEventConfigration()
        {
            // The available-sources list is bound to the same view that addEventButton_Click
            // indexes, so a list index is a row index in _clientDataSourceDataView.
            eventConfigurationAvailableDataListBox.DisplayMember = "Name";
            eventConfigurationAvailableDataListBox.ValueMember = "ClientDataSourceId";
            eventConfigurationAvailableDataListBox.DataSource = _clientDataSourceDataView;

            // Keys 0 to 4 are the Condition codes stored in event rows; they are the same codes
            // GetBindingName reads from IOOperand.
            var eventConfigurationSet = new List<KeyValuePair<int, string>>()
            {
                new KeyValuePair<int, string>(0, Resources.OnRangeExit),
                new KeyValuePair<int, string>(1, Resources.OnRangeEntrance), 
                new KeyValuePair<int, string>(2, Resources.OnBoth), 
                new KeyValuePair<int, string>(3, Resources.Monitoring), 
                new KeyValuePair<int, string>(4, Resources.Hysteresis)
            };

            conditionRepositoryItemLookUpEdit.DisplayMember = "Value";
            conditionRepositoryItemLookUpEdit.ValueMember = "Key";
            conditionRepositoryItemLookUpEdit.DataSource = eventConfigurationSet;
            // Event rows can be added only by addEventButton_Click, not through the grid's
            // new-item row.
            _eventConfigurationDataView.AllowNew = false;
            eventsGridControl.DataSource = _eventConfigurationDataView;
            _iopanel.EventsView = _eventConfigurationDataView;

            eventTransportRepositoryItemLookUpEdit.DisplayMember = "TransportName";
            eventTransportRepositoryItemLookUpEdit.ValueMember = "TransportId";
            eventTransportRepositoryItemLookUpEdit.DataSource = _allEventTransportDataView;

            // Choosing the "Console" transport fills the focused transport row's columns 2 and 5
            // with the event's source name and a message template. The columns are addressed by
            // position, so EVENTTRANSPORT's column order matters here.
            eventTransportRepositoryItemLookUpEdit.EditValueChanged += delegate(object sender, EventArgs e)
            {
                var currentItem = sender as LookUpEdit;
                if (currentItem != null && currentItem.Text.Equals("Console", StringComparison.InvariantCultureIgnoreCase))
                {
                    eventTransportGridView.GetDataRow(eventTransportGridView.FocusedRowHandle)[2] = eventsGridView.GetFocusedRowCellValue(SourceName).ToString();
                    eventTransportGridView.GetDataRow(eventTransportGridView.FocusedRowHandle)[5] = "{object} {date} {time} {event}";
                }
            };
            eventTransportGridControl.DataSource = _eventTransportDataView;
        }

        /// <summary>
        /// Does nothing without a selected status row. Each panel gets the shared
        /// CONFIGURATIONVALUE table plus the selected StatusId and ConfigurationId; the two -1
        /// arguments are passed unchanged to every panel.
        /// </summary>
        private void PushData()
        {
            var selectedConfigStatusItem = CurrentConfigStatusItem;
            if (selectedConfigStatusItem == null)
            {
                return;
            }

            foreach (var config in _configurationList)
            {
                config.Value.PushData(
                    _configuration.Tables["CONFIGURATIONVALUE"],
                    -1,
                    -1,
                    selectedConfigStatusItem.StatusId,
                    selectedConfigStatusItem.ConfigurationId);

                if (config.Value is IoPanel || config.Value is SmsEventUserControl)
                {
                    // The I/O panel and SMS events control also get copies of DATASOURCE (or a new
                    // empty table from CreateDataSourceTable when it is absent) and of
                    // FM12IOPROPERTYMAPPING, so their changes to these tables stay out of
                    // _configuration.
                    var ioDataSet = new[]
                    {
                        _configuration.Tables.Contains("DATASOURCE")
                            ? _configuration.Tables["DATASOURCE"].Copy()
                            : DataSetUtilities.CreateDataSourceTable(),
                        _configuration.Tables["FM12IOPROPERTYMAPPING"].Copy()
                    };

                    config.Value.SetDataEx(ioDataSet);
                }
            }
        }

        /// <summary>
        /// Asks every panel to write its edits back; SaveConfiguration and SaveAsTemplate call it
        /// before copying the DataSet.
        /// </summary>
        private void PullData()
        {
            foreach (var config in _configurationList)
            {
                config.Value.PullData();
            }
        }

        /// <summary>
        /// Re-applies all filters for the selected status row. With pullData true, each panel pulls
        /// its edits before its filter moves, so edits made under the previous selection are kept.
        /// </summary>
        private void SetFilter(bool pullData)
        {
            var selectedConfigStatusItem = CurrentConfigStatusItem;
            if (selectedConfigStatusItem != null)
            {
                if (_eventConfigurationDataView != null)
                {
                    // Example: StatusId 3, ConfigurationId 17 and object sources 5 and 8 give
                    // "StatusId = 3 AND ConfigurationId = 17  AND ClientDataSourceId IN('5','8')".
                    string filter = string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ConfigurationId = {1} ",
                                                  selectedConfigStatusItem.StatusId, selectedConfigStatusItem.ConfigurationId);
                    if (!GlobalTemplateConfigurationMode && selectedConfigStatusItem.Status != ConfigurationStatus.Archived)
                    {
                        var valuesText = new StringBuilder();
                        foreach (var id in _objectClientDataSourceIdList)
                        {
                            if (valuesText.Length > 0)
                            {
                                valuesText.Append(",");
                            }
                            valuesText.AppendFormat("'{0}'", id);
                        }
                        // With no object data sources the list becomes IN('-1'), which hides every
                        // event row instead of leaving the clause empty.
                        if (valuesText.Length == 0)
                        {
                            valuesText.AppendFormat("'{0}'", -1);
                        }

                        filter += " AND ClientDataSourceId IN(" + valuesText + ")";
                    }
                    _eventConfigurationDataView.RowFilter = filter;
                }

                if (UserRights.GetInstance().CanConfigureEvents())
                {
                    SetAvailableDataSourcesInEventConfiguration();
                }

                SetEventTransportFilter();

                // Moves the status BindingSource to the same configuration, so the send-method
                // editor shows the row selected in the grid.
                int newPosition = _configStatusBindingSource.Find("ConfigurationId", selectedConfigStatusItem.ConfigurationId);
                if (newPosition > -1)
                {
                    _configStatusBindingSource.Position = newPosition;
                }

                foreach (var configPanel in _configurationList)
                {
                    if (pullData)
                    {
                        configPanel.Value.PullData();
                    }

                    configPanel.Value.SetFilter(-1, -1, selectedConfigStatusItem.StatusId,
                        selectedConfigStatusItem.ConfigurationId);
                }
            }
        }

        /// <summary>
        /// Pulls panel edits, trims a copy of the DataSet to the selected configuration, applies
        /// the attribute mapping and sends it. A template is saved with status Archived under the
        /// selected configuration name; an object configuration is saved under the selected
        /// StatusId.
        /// </summary>
        private void SaveConfiguration(bool differential, int sendMethod)
        {
            if (_configuration == null)
            {
                return;
            }

            var selectedConfigStatusItem = CurrentConfigStatusItem;
            if (selectedConfigStatusItem != null)
            {
                if (_logger.IsDebugEnabled)
                {
                    _logger.DebugFormat("Saving FM12 module configuration data: objectId = {0}, statusId = {1}, differential = {2}", _objectId, selectedConfigStatusItem.StatusId, differential);
                }

                PullData();
                DataSet dataset = FilterConfigurationDataSet();
                DataUtil.SetAttributeMapping(dataset);

                if (GlobalTemplateConfigurationMode)
                {
                    SessionData.Service.SaveConfigurationAsGlobalTemplate(_configurationId, TrackData.ClientId, selectedConfigStatusItem.ConfigurationName, dataset, (int)ConfigurationStatus.Archived, (int)ModuleType.FM12, differential, sendMethod);
                }
                else
                {
                    SessionData.Service.SaveFm4Configuration(_objectId, dataset, selectedConfigStatusItem.StatusId, differential, sendMethod);
                }
            }
        }

        /// <summary>
        /// Returns the copied configuration id, 0 when the selector dialog is cancelled, and -1
        /// when no status row is selected; the caller reloads only for a value above 0.
        /// </summary>
        private int SaveAsTemplate()
        {
            var selectedConfigStatusItem = CurrentConfigStatusItem;
            if (selectedConfigStatusItem != null)
            {
                var copiedConfigurationId = 0;
                var objectSelector = new ObjectSelector(ModuleType.FM12) { SaveGlobalCheckboxVisible = true };
                if (objectSelector.ShowDialog(this) == DialogResult.OK)
                {
                    PullData();
                    if (objectSelector.SaveGlobal)
                    {
                        int moduleType = ObjectData.Instance.GetObjectModuleType(_objectId);
                        // A global copy takes the object's module type and the selected StatusId,
                        // and is saved as a full (non-differential) configuration sent by GPRS.
                        copiedConfigurationId = SessionData.Service.SaveConfigurationAsGlobalTemplate(-1, TrackData.ClientId, objectSelector.TemplateName, FilterConfigurationDataSet(), selectedConfigStatusItem.StatusId, moduleType, false, SENDMETH_GPRS);
                    }
                    else
                    {
                        copiedConfigurationId = SessionData.Service.SaveConfigurationAsTemplate(objectSelector.SelectedObjects, FilterConfigurationDataSet(), selectedConfigStatusItem.StatusId);
                    }
                }

                return copiedConfigurationId;
            }

            return -1;
        }

        /// <summary>
        /// Works on a copy, so _configuration is left as it is. CONFIGURATIONPARAMETER and
        /// DATASOURCE are dropped, and rows of other configurations are removed from
        /// CONFIGURATIONVALUE and EVENTCONFIGURATION. It expects a selected status row; both
        /// callers check this first.
        /// </summary>
        private DataSet FilterConfigurationDataSet()
        {
            var selectedConfigStatusItem = CurrentConfigStatusItem;
            DataSet config = _configuration.Copy();

            if (config.Tables.Contains("CONFIGURATIONPARAMETER"))
                config.Tables.Remove("CONFIGURATIONPARAMETER");
            if (config.Tables.Contains("DATASOURCE"))
                config.Tables.Remove("DATASOURCE");

            if (config.Tables.Contains("CONFIGURATIONVALUE"))
            {
                var cfgValues = config.Tables["CONFIGURATIONVALUE"];
                var rowsToDelete = cfgValues.Select(String.Format(CultureInfo.InvariantCulture, "ConfigurationId <> {0}", selectedConfigStatusItem.ConfigurationId));

                // Delete only marks rows that already existed; AcceptChanges below then removes
                // them.
                foreach (var row in rowsToDelete)
                    row.Delete();
            }
            if (config.Tables.Contains("EVENTCONFIGURATION"))
            {
                for (var row = 0; row < config.Tables["EVENTCONFIGURATION"].Rows.Count; )
                {
                    var drow = config.Tables["EVENTCONFIGURATION"].Rows[row];
                    // The RowState test comes first because reading a field of a Deleted row
                    // throws. The index advances only when a row is kept, since Remove shifts
                    // later rows down.
                    if (drow.RowState != DataRowState.Deleted && (int)drow["ConfigurationId"] != selectedConfigStatusItem.ConfigurationId)
                        config.Tables["EVENTCONFIGURATION"].Rows.Remove(drow);
                    else
                        row++;
                }
            }

            // Commits every pending change in the copy: rows marked Deleted disappear, including
            // events the user removed, and the remaining rows are sent as Unchanged.
            config.AcceptChanges();

            return config;
        }

        /// <summary>
        /// Runs only on the events tab with event rights. It hides data sources that already have
        /// an event under the current filter and, for non-archived object configurations, sources
        /// the object does not have. Example: an event on source 5 with object sources 5 and 8
        /// gives "ClientDataSourceId NOT IN('5') AND ClientDataSourceId IN ('5','8')", leaving only
        /// 8.
        /// </summary>
        private void SetAvailableDataSourcesInEventConfiguration()
        {
            if (!UserRights.GetInstance().CanConfigureEvents() || tabControl.SelectedTabPage != eventsTabPage)
                return;

            var selectedConfigStatusItem = CurrentConfigStatusItem;

            if (_clientDataSourceDataView != null && selectedConfigStatusItem != null)
            {
                //Should not allow to select already configured datasource in Available DataSources list.
                StringBuilder clientDataSourceIdConditionValue = new StringBuilder();
                if (_eventConfigurationDataView != null && _eventConfigurationDataView.Count > 0)
                {
                    clientDataSourceIdConditionValue.Append("ClientDataSourceId NOT IN(");
                    foreach (DataRowView dr in _eventConfigurationDataView)
                    {
                        clientDataSourceIdConditionValue.Append("'");
                        clientDataSourceIdConditionValue.Append(dr["ClientDataSourceId"]);
                        clientDataSourceIdConditionValue.Append("'");
                        clientDataSourceIdConditionValue.Append(", ");
                    }
                    // Removes the trailing ", " left by the loop.
                    clientDataSourceIdConditionValue.Remove(clientDataSourceIdConditionValue.Length - 2, 2);
                    clientDataSourceIdConditionValue.Append(')');
                }
                if (!GlobalTemplateConfigurationMode && selectedConfigStatusItem.Status != ConfigurationStatus.Archived)
                {
                    var valuesText = new StringBuilder();
                    foreach (var id in _objectClientDataSourceIdList)
                    {
                        if (valuesText.Length > 0)
                        {
                            valuesText.Append(",");
                        }
                        valuesText.AppendFormat("'{0}'", id);
                    }
                    if (valuesText.Length == 0)
                    {
                        valuesText.AppendFormat("'{0}'", -1);
                    }
                    if (clientDataSourceIdConditionValue.Length > 0)
                    {
                        clientDataSourceIdConditionValue.Append(" AND ");
                    }
                    clientDataSourceIdConditionValue.AppendFormat("ClientDataSourceId IN ({0})", valuesText);
                }
                // An empty string clears the filter and shows every client data source.
                _clientDataSourceDataView.RowFilter = clientDataSourceIdConditionValue.ToString();
            }
        }

        /// <summary>
        /// Shows only the transports of the focused event. With no focused event the filter uses id
        /// -1, so no transports are shown.
        /// </summary>
        private void SetEventTransportFilter()
        {
            if (UserRights.GetInstance().CanConfigureEvents() && _eventTransportDataView != null)
            {
                if (_eventConfigurationDataView != null && eventsGridView.GetFocusedDataRow() != null && eventsGridView.FocusedRowHandle > -1)
                {
                    string eventTransportFilter = "EventConfigurationId = " + eventsGridView.GetFocusedDataRow()["EventConfigurationId"];
                    _eventTransportDataView.RowFilter = eventTransportFilter;
                }
                else
                {
                    _eventTransportDataView.RowFilter = "EventConfigurationId = -1";
                }
            }
        }

        private void TrySaveConfiguration(bool differential, int sendMethod)
        {
            // Moving focus between controls before Validate() makes an open grid editor lose
            // focus, so its value is committed and validated with the rest.
            eventsGridView.Focus();
            saveFullButton.Focus();
            var selectedConfigStatusItem = CurrentConfigStatusItem;

            if (Validate() == false || ConfigurationStatusesGridView.RowCount <= 0 || selectedConfigStatusItem == null)
            {
                return;
            }

            var configurationName = selectedConfigStatusItem.ConfigurationName;
            var save = false;

            // Object mode asks for confirmation, with No as the default button; template mode
            // saves without asking.
            if (!GlobalTemplateConfigurationMode)
            {
                var result = DevExpress.XtraEditors.XtraMessageBox.Show(
                    this, string.Format(CultureInfo.CurrentCulture, Resources.SaveAsNewConfigQ, configurationName),
                    Resources.Save, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {
                    save = true;
                }
            }
            else
            {
                save = true;
            }

            if (!save)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                SaveConfiguration(differential, sendMethod);
                // Reloads after a successful save so the grids show what the server now holds.
                LoadConfiguration();
            }
            catch (SoapException error)
            {
                SoapErrorInfo errorInfo = SoapExceptionParser.ExtractError(error);
                // A "SmsLimit" fault is shown as information; any other SOAP fault is rethrown.
                // The cursor is reset in both cases.
                if (errorInfo.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
                {
                    RtlAwareMessageBox.Show(MainForm.Instance, Resources.ConfigSendingRestrictedOfSms,
                            Resources.NotificationDialogCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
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

        /// <summary>
        /// Stamps a new transport row with the focused event's id. With no focused event the row
        /// keeps its default EventConfigurationId.
        /// </summary>
        private void EventTransportTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if (eventsGridView.GetFocusedRow() != null && eventsGridView.FocusedRowHandle > -1)
            {
                e.Row["EventConfigurationId"] = eventsGridView.GetFocusedDataRow()["EventConfigurationId"].ToString();
            }
        }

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
            // When the lookup is hidden (no module rights or no SendMethod column), the save uses
            // 0, the GPRS code.
            int sendMethod = 0;
          if (sendMethodLookUpEdit.Visible)
            {
                sendMethod = Convert.ToInt32(sendMethodLookUpEdit.EditValue, NumberFormatInfo.InvariantInfo);
            }

            // false selects a full, not differential, save.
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
            GoToPanel(e.SelectType);
        }

        /// <summary>
        /// Pulls panel edits before re-filtering to the newly focused configuration, then
        /// re-targets transports and hands the I/O panel the events view again.
        /// </summary>
        private void ConfigurationStatusesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SetFilter(true);
            SetEventTransportFilter();
            _iopanel.EventsView = _eventConfigurationDataView;
        }

        private void saveAsTemplateButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The DataSet is reloaded only when a copy was actually saved.
            if (SaveAsTemplate() > 0)
            {
                LoadConfiguration();
            }
            Cursor = Cursors.Default;
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAvailableDataSourcesInEventConfiguration();
            if (tabControl.SelectedTabPageIndex == 1)
                _iopanel.EventsView = _eventConfigurationDataView;

            if (!GlobalTemplateConfigurationMode)
            {
                // In object mode, saving as a template is offered only while the module tab is
                // shown.
                saveAsTemplateButton.Visible = tabControl.SelectedTabPage == moduleTabPage;
            }
        }

        /// <summary>
        /// Builds a new event row for the selected available source, under the selected status and
        /// configuration, with Low and High 0, not critical and no validity period. Adding it fires
        /// Table_RowChanged, which writes the I/O parameters. EventAdded then raises the matching
        /// I/O row's priority. Refreshing the available list afterwards removes the source just
        /// used.
        /// </summary>
        private void addEventButton_Click(object sender, EventArgs e)
        {
            var selectedConfigStatusItem = CurrentConfigStatusItem;

            if (selectedConfigStatusItem != null && eventConfigurationAvailableDataListBox.SelectedIndex > -1)
            {
                DataRow row = _eventConfigurationDataView.Table.NewRow();
                // The list box is bound to this view, so the selected index is also the index of
                // the chosen row in it.
                var datasourceView = _clientDataSourceDataView[eventConfigurationAvailableDataListBox.SelectedIndex];

                row["EventConfigurationId"] = NewEventConfigurationId(_eventConfigurationDataView);
                row["StatusId"] = selectedConfigStatusItem.StatusId;
                row["ConfigurationId"] = selectedConfigStatusItem.ConfigurationId;
                row["ClientDataSourceId"] = datasourceView["ClientDataSourceId"];
                row["SourceName"] = datasourceView["Name"];
                row["Low"] = 0;
                row["High"] = 0;
                row["Critical"] = false;
                row["ValidityPeriod"] = false;
                row["ActiveFrom"] = DBNull.Value;
                row["ActiveTo"] = DBNull.Value;
                // Condition is set only where the table has that column.
                if (_eventConfigurationDataView.Table.Columns.Contains("Condition"))
                    row["Condition"] = 0;

                _eventConfigurationDataView.Table.Rows.Add(row);
                EventAdded(GetBindingNumber(datasourceView["ClientDataSourceId"]));
            }

            SetAvailableDataSourcesInEventConfiguration();
            SetEventTransportFilter();
        }

        /// <summary>
        /// Maps a client data source to its IOProperty number. Example: ClientDataSourceId 5 →
        /// DATASOURCE row with SourceNameId 12 → mapping row for 12 with IOProperty 3 → returns 3.
        /// A missing DATASOURCE row returns -1.
        /// </summary>
        private int GetBindingNumber(object clientDataSourceId)
        {
            // This is -1 when there is no data source view or no mapping, or when the data
            // source id is unknown.
            var bindingNumber = -1;
            if (_dataSourceDataView != null)
            {
                var drs = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceId);
                if (drs.Length <= 0)
                    return -1; // dataSource does not exist.
                var dataSourceNameId = drs[0]["SourceNameId"];
                drs = _configuration.Tables["FM12IOPROPERTYMAPPING"].DefaultView.Table.Select("DataSourceNameId=" + dataSourceNameId);
                if (drs.Length > 0)
                {
                    bindingNumber = Convert.ToInt32(drs[0]["IOProperty"]);
                }
            }
            return bindingNumber;
        }

        /// <summary>
        /// Returns the label of the I/O element's IOOperand code (0 to 4). It returns null for an
        /// unknown source or code, and the OnRangeExit label when there is no data-source view or
        /// no mapping. It also moves _iopanel.BindingSource to that element, so its current row
        /// changes as a side effect.
        /// </summary>
        public object GetBindingName(object clientDataSourceId)
        {
            object bindingName = Resources.OnRangeExit;
            if (_dataSourceDataView == null)
                return bindingName;
            var drs = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceId);
            if (drs.Length <= 0)
                return null;

            var dataSourceNameId = drs[0]["SourceNameId"];
            drs = _configuration.Tables["FM12IOPROPERTYMAPPING"].DefaultView.Table.Select("DataSourceNameId=" + dataSourceNameId);
            if (drs.Length > 0)
            {
                var bindingNumber = Convert.ToInt32(drs[0]["IOProperty"]);
                _iopanel.BindingSource.Position = bindingNumber;

                var currIoRow = _iopanel.BindingSource.Current as DataRowView;
                if (currIoRow != null)
                    switch (currIoRow["IOOperand"].ToString())
                    {
                        case "0":
                            bindingName = Resources.OnRangeExit;
                            break;
                        case "1":
                            bindingName = Resources.OnRangeEntrance;
                            break;
                        case "2":
                            bindingName = Resources.OnBoth;
                            break;
                        case "3":
                            bindingName = Resources.Monitoring;
                            break;
                        case "4":
                            bindingName = Resources.Hysteresis;
                            break;
                        default:
                            bindingName = null;
                            break;
                    }
            }

            return bindingName;
        }

        /// <summary>
        /// Deletes the focused event and its transports. Transport deletion works on the view,
        /// which is already filtered to the focused event.
        /// </summary>
        private void removeEventButton_Click(object sender, EventArgs e)
        {
            if (UserRights.GetInstance().CanConfigureEvents() && _eventConfigurationDataView != null)
            {
                var rowIndex = eventsGridView.GetFocusedDataSourceRowIndex();
                if (rowIndex < _eventConfigurationDataView.Count && rowIndex >= 0)
                {
                    //delete all event transports
                    int rowCount = _eventTransportDataView.Count;
                    for (int i = 0; i < rowCount; i++)
                    {
                        _eventTransportDataView.Delete(0);
                    }

                    _eventConfigurationDataView.Delete(rowIndex);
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
        /// Checking the box stamps both dates with the current time; unchecking clears them.
        /// eventsGridView_ShowingEditor relies on this flag to lock the date cells.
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

        private void validityPeriodRepositoryItemCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Posts the checkbox value right away, so EditValueChanging's date changes and the
            // locking of the date cells take effect without leaving the row.
            eventsGridView.PostEditor();
        }

        private void eventsGridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The date cells cannot be edited while ValidityPeriod is false.
            if (eventsGridView.FocusedColumn.FieldName == "ActiveFrom" || eventsGridView.FocusedColumn.FieldName == "ActiveTo")
            {
                if (!Convert.ToBoolean(eventsGridView.GetFocusedRowCellValue("ValidityPeriod")))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Low and High must both parse as numbers in the current culture. If both fail, the
        /// message names High, because it is checked last. On a failed parse, TryParse leaves tmp
        /// at 0, so the shown value is "0"; a null cell skips TryParse and shows NaN.
        /// </summary>
        private void eventsGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (_eventConfigurationDataView == null)
                return;

            IFormatProvider fp = CultureInfo.CurrentCulture;

            string error = string.Empty;
            string errorValue = string.Empty;
            double tmp = double.NaN;

            DataRowView view = (DataRowView)e.Row;
            if (!(view["Low"] != null &&
                view["Low"] != DBNull.Value &&
                double.TryParse(view["Low"].ToString(), NumberStyles.Float, fp, out tmp)))
            {
                error = Resources.FieldMin;
                errorValue = tmp.ToString(fp);
                e.Valid = false;
            }

            tmp = double.NaN;
            if (!(view["High"] != null &&
                view["High"] != DBNull.Value &&
                double.TryParse(view["High"].ToString(), NumberStyles.Float, fp, out tmp)))
            {
                error = Resources.FieldMax;
                errorValue = tmp.ToString(fp);
                e.Valid = false;
            }

            if (!e.Valid)
            {
                e.ErrorText = String.Format(CultureInfo.CurrentCulture, Resources.ErrorInDataGridFieldFormat, error,
                                            errorValue);
            }
        }

        /// <summary>
        /// Checks the address against the regular expression stored with the chosen transport in
        /// ALLEVENTTRANSPORT. A row with no transport, or with an unknown TransportId, is not
        /// checked. On a mismatch the events tab is brought forward and the transport's Comment is
        /// shown in the error.
        /// </summary>
        private void eventTransportGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            DataRowView view = (DataRowView)e.Row;

            if (view["TransportId"] != DBNull.Value)
            {
                // validate dest address by transport type

                DataRow[] transport = _allEventTransportDataView.Table.Select("TransportId = " + view["TransportId"]);

                if (transport.Length <= 0)
                    return;

                Regex regex = new Regex(transport[0]["Regexp"].ToString());
                if (!regex.IsMatch(view["Address"].ToString()))
                {
                    string eMsg = string.Format(CultureInfo.CurrentCulture, Resources.EventTransportError,
                        Resources.EventAddress, view["Address"], Environment.NewLine, transport[0]["Comment"]);

                    e.ErrorText = eMsg;
                    tabControl.SelectedTabPage = eventsTabPage;
                    e.Valid = false;
                }
            }
        }

        private void eventTransportGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key removes the focused transport row, in addition to the embedded
            // navigator.
            if (e.KeyCode == Keys.Delete)
                eventTransportGridView.DeleteRow(eventTransportGridView.FocusedRowHandle);
        }

        private void saveChangesButton_Click(object sender, EventArgs e)
        {
            int sendMethod = 0;
            if (sendMethodLookUpEdit.Visible)
            {
                sendMethod = Convert.ToInt32(sendMethodLookUpEdit.EditValue, NumberFormatInfo.InvariantInfo);
            }

            // true selects a differential save.
            TrySaveConfiguration(true, sendMethod);
        }

        /// <summary>
        /// Gives the I/O element bound to a newly added event an IOPriority of 1 and commits the
        /// edit to the panel's binding source.
        /// </summary>
        private void EventAdded(int value)
        {
            // The binding position is the I/O property number; a missing mapping (-1) changes
            // nothing.
            if (value < 0) return;
            _iopanel.BindingSource.Position = value;
            var row = _iopanel.BindingSource.Current as DataRowView;
            if (row == null) return;
            row["IOPriority"] = 1;
            _iopanel.BindingSource.EndEdit();
        }

        private void ConfigurationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the panel navigation handlers added in the constructor.
            _configurationList.ForEach(c =>
                                       c.Value.SelectConfigurationPanel -= ConfigurationPanel_SelectConfigurationPanel);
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
        /// Designer layout. The Panic column's FieldName is "Critical", so it shows and edits the
        /// same field as the Critical column; the address, transport and message columns bind to
        /// EVENTTRANSPORT's Address, TransportId and Message fields.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationForm));
            splitContainerControl1 = new SplitContainerControl();
            configurationListBox = new ListBoxControl();
            configurationPanelPlaceHolder = new System.Windows.Forms.Panel();
            splitContainerControlEventConfiguration = new SplitContainerControl();
            eventsGridControl = new GridControl();
            eventsGridView = new GridView();
            SourceName = new GridColumn();
            Low = new GridColumn();
            High = new GridColumn();
            Condition = new GridColumn();
            conditionRepositoryItemLookUpEdit = new RepositoryItemLookUpEdit();
            Panic = new GridColumn();
            ValidityPeriod = new GridColumn();
            validityPeriodRepositoryItemCheckEdit = new RepositoryItemCheckEdit();
            ActiveFrom = new GridColumn();
            activeFromRepositoryItemDateEdit = new RepositoryItemDateEdit();
            ActiveTo = new GridColumn();
            activeToRepositoryItemDateEdit = new RepositoryItemDateEdit();
            EventConfigurationId = new GridColumn();
            ConfigurationId = new GridColumn();
            StatusId = new GridColumn();
            ClientDataSourceId = new GridColumn();
            Critical = new GridColumn();
            a0 = new GridColumn();
            a1 = new GridColumn();
            a2 = new GridColumn();
            a3 = new GridColumn();
            eventTransportGridControl = new GridControl();
            eventTransportGridView = new GridView();
            addressGridColumn = new GridColumn();
            eventTransportGridColumn = new GridColumn();
            eventTransportRepositoryItemLookUpEdit = new RepositoryItemLookUpEdit();
            messageGridColumn = new GridColumn();
            splitContainerControl2 = new SplitContainerControl();
            groupControlAvailableEvents = new GroupControl();
            eventConfigurationAvailableDataListBox = new ListBoxControl();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            addEventButton = new SimpleButton();
            removeEventButton = new SimpleButton();
            sendMethodLabel = new System.Windows.Forms.Label();
            tabControl = new DevExpress.XtraTab.XtraTabControl();
            eventsTabPage = new DevExpress.XtraTab.XtraTabPage();
            moduleTabPage = new DevExpress.XtraTab.XtraTabPage();
            saveChangesButton = new SimpleButton();
            saveAsTemplateButton = new SimpleButton();
            closeButton = new SimpleButton();
            updateFromServerButton = new SimpleButton();
            saveFullButton = new SimpleButton();
            sendMethodLookUpEdit = new LookUpEdit();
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
            panelControlFooter.BorderStyle = BorderStyles.UltraFlat;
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
            configurationListBox.SelectedIndexChanged += configurationListBox_SelectedIndexChanged;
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
            eventsGridControl.RepositoryItems.AddRange(new RepositoryItem[] {
                conditionRepositoryItemLookUpEdit,
                activeFromRepositoryItemDateEdit,
                activeToRepositoryItemDateEdit,
                validityPeriodRepositoryItemCheckEdit});
            eventsGridControl.ViewCollection.AddRange(new BaseView[] {
                eventsGridView});
            // 
            // eventsGridView
            // 
            eventsGridView.Columns.AddRange(new GridColumn[] {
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
            Condition.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            // 
            // conditionRepositoryItemLookUpEdit
            // 
            resources.ApplyResources(conditionRepositoryItemLookUpEdit, "conditionRepositoryItemLookUpEdit");
            conditionRepositoryItemLookUpEdit.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("conditionRepositoryItemLookUpEdit.Buttons"))))});
            conditionRepositoryItemLookUpEdit.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString("conditionRepositoryItemLookUpEdit.Columns"), resources.GetString("conditionRepositoryItemLookUpEdit.Columns1"))});
            conditionRepositoryItemLookUpEdit.Name = "conditionRepositoryItemLookUpEdit";
            conditionRepositoryItemLookUpEdit.ShowHeader = false;
            // 
            // Panic
            // 
            resources.ApplyResources(Panic, "Panic");
            Panic.FieldName = "Critical";
            Panic.MinWidth = 50;
            Panic.Name = "Panic";
            Panic.UnboundType = UnboundColumnType.Boolean;
            // 
            // ValidityPeriod
            // 
            resources.ApplyResources(ValidityPeriod, "ValidityPeriod");
            ValidityPeriod.ColumnEdit = validityPeriodRepositoryItemCheckEdit;
            ValidityPeriod.FieldName = "ValidityPeriod";
            ValidityPeriod.MinWidth = 80;
            ValidityPeriod.Name = "ValidityPeriod";
            ValidityPeriod.UnboundType = UnboundColumnType.Boolean;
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
            activeFromRepositoryItemDateEdit.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("activeFromRepositoryItemDateEdit.Buttons"))))});
            activeFromRepositoryItemDateEdit.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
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
            activeToRepositoryItemDateEdit.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("activeToRepositoryItemDateEdit.Buttons"))))});
            activeToRepositoryItemDateEdit.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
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
            eventTransportGridControl.RepositoryItems.AddRange(new RepositoryItem[] {
                eventTransportRepositoryItemLookUpEdit});
            eventTransportGridControl.UseEmbeddedNavigator = true;
            eventTransportGridControl.ViewCollection.AddRange(new BaseView[] {
                eventTransportGridView});
            // 
            // eventTransportGridView
            // 
            eventTransportGridView.Columns.AddRange(new GridColumn[] {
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
            eventTransportGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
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
            eventTransportRepositoryItemLookUpEdit.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("eventTransportRepositoryItemLookUpEdit.Buttons"))))});
            eventTransportRepositoryItemLookUpEdit.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString("eventTransportRepositoryItemLookUpEdit.Columns"), resources.GetString("eventTransportRepositoryItemLookUpEdit.Columns1"))});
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
            addEventButton.Click += addEventButton_Click;
            // 
            // removeEventButton
            // 
            resources.ApplyResources(removeEventButton, "removeEventButton");
            removeEventButton.Name = "removeEventButton";
            removeEventButton.Click += removeEventButton_Click;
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
            tabControl.SelectedPageChanged += tabControl_SelectedIndexChanged;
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
            saveChangesButton.Click += saveChangesButton_Click;
            // 
            // saveAsTemplateButton
            // 
            resources.ApplyResources(saveAsTemplateButton, "saveAsTemplateButton");
            saveAsTemplateButton.Name = "saveAsTemplateButton";
            saveAsTemplateButton.Click += saveAsTemplateButton_Click;
            // 
            // closeButton
            // 
            resources.ApplyResources(closeButton, "closeButton");
            closeButton.CausesValidation = false;
            closeButton.Name = "closeButton";
            closeButton.Click += closeButton_Click;
            // 
            // updateFromServerButton
            // 
            resources.ApplyResources(updateFromServerButton, "updateFromServerButton");
            updateFromServerButton.Name = "updateFromServerButton";
            updateFromServerButton.Click += updateFromServerButton_Click;
            // 
            // saveFullButton
            // 
            resources.ApplyResources(saveFullButton, "saveFullButton");
            saveFullButton.Name = "saveFullButton";
            saveFullButton.Click += saveFullButton_Click;
            // 
            // sendMethodLookUpEdit
            // 
            resources.ApplyResources(sendMethodLookUpEdit, "sendMethodLookUpEdit");
            sendMethodLookUpEdit.Name = "sendMethodLookUpEdit";
            sendMethodLookUpEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("sendMethodLookUpEdit.Properties.Buttons"))))});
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
            FormClosing += ConfigurationForm_FormClosing;
            Load += ConfigurationForm_Load;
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
