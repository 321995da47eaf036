/*
 * Runs the FM4 configuration window for the FM33 modification. It loads one configuration DataSet
 * from the session service, either for one object or for a global template, and binds its tables
 * to the status grid, the event grid, the event-transport grid and a list of configuration panels.
 * The focused row of the status grid supplies the StatusId and ConfigurationId that filter the
 * event views and every panel, so SetFilter runs whenever that focus changes. Edits to event rows
 * are copied into CONFIGURATIONVALUE parameters and pushed back to the panels. Saving pulls panel
 * edits, trims a copy of the DataSet to the current configuration and sends it. User rights decide
 * which tabs, panels and buttons exist.
 */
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
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using tavl.Properties;
using Jalterex.Data;
using Jalterex.Logging;
using Jalterex.Windows.Forms;
using Telleza.Common;
using Telleza.Common.Track;
using Telleza.SoapUtilities;
using DataAcquisitionModePanel = tavl.FM4Configuration.FM10.DataAcquisitionModePanel;
using IButtonListPanel = tavl.FM4Configuration.FM11.IButtonListPanel;
using OperatorsListPanel = tavl.FM4Configuration.FM12.OperatorsListPanel;
using RecordsPanel = tavl.FM4Configuration.FM12.RecordsPanel;
using TripPanel = tavl.FM4Configuration.FM34.TripPanel;

namespace tavl.FM4Configuration.FM33
{
    public partial class ConfigurationForm : ConfigurationXtraFormBase
    {
        #region Const

        /// <summary>
        /// Keys of the send-method lookup. The selected key is passed unchanged as sendMethod to
        /// the save calls, and 0 is also the value used when the lookup is hidden.
        /// </summary>
        private const int SENDMETH_GPRS = 0;
        private const int SENDMETH_SMS = 1;
        private const int SENDMETH_GPRSorSMS = 2;

        #endregion

        #region Fields

        /// <summary>
        /// Debug and error logger, created in the base constructor after the rights checks.
        /// </summary>
        private readonly ILog _logger;
        /// <summary>
        /// Set only by the object constructor and read-only afterwards; it stays 0 in template
        /// mode, where the object-based calls are not used for loading.
        /// </summary>
        private readonly int _objectId;
        /// <summary>
        /// In template mode the constructor sets it, and each load replaces it with the
        /// ConfigurationId from the first CONFIGURATION row when that table has rows.
        /// </summary>
        private int _configurationId;
        /// <summary>
        /// The whole DataSet from the last load. It becomes null after an "Application" fault, and
        /// SaveConfiguration then returns without doing anything.
        /// </summary>
        private DataSet _configuration;
        /// <summary>
        /// Label and panel pairs in display order. The list box is bound to this list, so a list
        /// index equals a list box index. The list stays empty when the user cannot configure the
        /// module, which turns every panel loop in this form into a no-op.
        /// </summary>
        private readonly List<KeyValuePair<string, IConfigurationPanel>> _configurationList = new List<KeyValuePair<string, IConfigurationPanel>>();
        /// <summary>
        /// ClientDataSourceId values of the object's DATASOURCE rows. For statuses that are neither
        /// templates nor drafts, only events and available sources with these IDs are shown.
        /// </summary>
        private readonly List<int> _objectClientDataSourceIdList = new List<int>();
        private DataView _statusDataView;
        private DataView _dataSourceDataView;
        private DataView _clientDataSourceDataView;
        private DataView _eventConfigurationDataView;
        private DataView _allEventTransportDataView;
        private DataView _eventTransportDataView;
        /// <summary>
        /// Index of the panel currently placed in the placeholder. It starts at -1, so the first
        /// real selection always switches panels.
        /// </summary>
        private int _prevIndex = -1;
        /// <summary>
        /// Wraps the status view so that the send-method lookup binds to the status row whose
        /// position SetFilter selects.
        /// </summary>
        private BindingSource _configStatusBindingSource;
        /// <summary>
        /// Set by ApplyConfigurationStatusItemProperties for any Active status row and reset before
        /// the status grid is filled. When it is false outside template mode, saving changes is
        /// disabled.
        /// </summary>
        private bool _activeConfigurationPressent;
        /// <summary>
        /// These four panels are kept in fields because the form calls them directly: it sets the
        /// events view and moves the binding position on the I/O panel, refreshes SMS numbers, and
        /// reads the SMS table.
        /// </summary>
        private readonly IoPanel _iopanel;
        private readonly SmsEventsNumbersPanel _smsEventsNumbersPanel;
        private readonly SmsPanel _smsPanel;
        private readonly SmsEventUserControl _smsEventUserControl;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Shared setup for both public constructors, which chain here. _objectId and
        /// _configurationId are therefore assigned only after all of this has run, and nothing here
        /// may depend on them.
        /// </summary>
        public ConfigurationForm(Fm33Modification moduleTypeModification)
        {
            InitializeComponent();

            // Static and overwritten by each new form, so it refers to the most recently
            // constructed instance.
            Instance = this;
            ModuleTypeModification = moduleTypeModification;

            // Avoid creation of empty columns for contact setting grid.
            eventsGridView.OptionsBehavior.AutoPopulateColumns = false;

            // Configuration status grid.
            SetConfigurationStatusGridView();
            // Changing the focused status refilters everything and pulls panel edits first. See
            // ConfigurationStatusesGridView_FocusedRowChanged.
            ConfigurationStatusesGridView.FocusedRowChanged += new FocusedRowChangedEventHandler(ConfigurationStatusesGridView_FocusedRowChanged);

            //Event configuration grid.
            eventsGridView.FocusedRowChanged += new FocusedRowChangedEventHandler(eventsGridView_FocusedRowChanged);
            // The remaining handlers keep ValidityPeriod, ActiveFrom and ActiveTo consistent.
            // Unchecking clears the dates, checking sets both dates to now, and date cells stay
            // locked while the box is unchecked.
            eventsGridView.ShowingEditor += new CancelEventHandler(eventsGridView_ShowingEditor);
            validityPeriodRepositoryItemCheckEdit.EditValueChanging += new ChangingEventHandler(ValidityPeriodColumnEdit_EditValueChanging);
            validityPeriodRepositoryItemCheckEdit.CheckedChanged += new System.EventHandler(validityPeriodRepositoryItemCheckEdit_CheckedChanged);
            eventsGridView.ValidateRow += new ValidateRowEventHandler(eventsGridView_ValidateRow);

            // Validation event registration.
            eventTransportGridView.ValidateRow += new ValidateRowEventHandler(eventTransportGridView_ValidateRow);
            // Pressing Delete in the transport grid removes the focused transport row at once.
            eventTransportGridView.KeyDown += new KeyEventHandler(eventTransportGridView_KeyDown);

            // The lookup shows the resource text and stores the int key. LoadConfigurationStatuses
            // can still hide it when the status table has no SendMethod column.
            if (UserRights.GetInstance().CanConfigureModule())
            {
                var sendMethodList = new List<KeyValuePair<int, string>>
                {
                        new KeyValuePair<int,string>(SENDMETH_GPRS, Resources.SendMethod_GPRS),
                        new KeyValuePair<int,string>(SENDMETH_SMS,Resources.SendMethod_SMS),
                        new KeyValuePair<int,string>(SENDMETH_GPRSorSMS,Resources.SendMethod_GPRSorSMS)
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

            // The logger is created before any load because LoadConfiguration logs on entry.
            _logger = LogManager.GetLogger(GetType());

            // These panels are created for every user, even when they never enter
            // _configurationList, because the event code reads _iopanel.BindingSource and
            // _smsPanel's table regardless of module rights.
            _iopanel = new IoPanel(this);
            _smsEventsNumbersPanel = new SmsEventsNumbersPanel();
            _smsPanel = new SmsPanel();
            _smsEventUserControl = new SmsEventUserControl(this);

            // Panels exist only with module-configuration rights. Their order here sets the list
            // box order and the order of the PushData, PullData and SetFilter calls.
            if (UserRights.GetInstance().CanConfigureModule())
            {
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.SystemLabel, new SystemPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.RecordsLabel, new RecordsPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.GPRSLabel, new GprsPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.SMSLabel, _smsPanel));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.SmsEvents, _smsEventUserControl));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.OperatorsListPanel, new OperatorsListPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Data_Acquisition_Mode_Home, new DataAcquisitionModePanel(DataAcquisitionMode.Home)));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Data_Acquisition_Mode_Roaming, new DataAcquisitionModePanel(DataAcquisitionMode.Roaming)));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Data_Acquisition_Mode_Unknown, new DataAcquisitionModePanel(DataAcquisitionMode.Unknown)));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.DoutsScenariosPanel, new DoutsScenariosPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.TripPanel, new TripPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.AutoGeofencingPanel, new AutoGeofencingPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.IButtonListPanel, new IButtonListPanel()));
                _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.IOLabel, _iopanel));

                // Key holds the label and Value holds the panel, so SelectedValue in SwitchPanel
                // is the IConfigurationPanel itself.
                configurationListBox.DisplayMember = "Key";
                configurationListBox.ValueMember = "Value";
                configurationListBox.DataSource = _configurationList;
                // Panels can ask the form to show another panel. The matching unsubscription is in
                // ConfigurationForm_FormClosing.
                _configurationList.ForEach(c => c.Value.SelectConfigurationPanel += ConfigurationPanel_SelectConfigurationPanel);
            }
            else
            {
                // Without module rights the module tab is removed, so the events tab is the only
                // tab left and template saving is off.
                tabControl.TabPages.Remove(moduleTabPage);
                saveAsTemplateButton.Enabled = false;
            }

            if (!UserRights.GetInstance().CanConfigureEvents())
            {
                addEventButton.Enabled = false;
                removeEventButton.Enabled = false;
            }
            // With neither right there is nothing to save or reload.
            if (!UserRights.GetInstance().CanConfigureEvents() && !UserRights.GetInstance().CanConfigureModule())
            {
                saveFullButton.Enabled = false;
                updateFromServerButton.Enabled = false;
            }
        }

        public DataTable SmsEventsNumbersDataTable
        {
            get
            {
                // Gives other controls access to the SMS panel's event-number table.
                return _smsPanel.smsEventDataTable;
            }
        }

        /// <summary>
        /// Object mode: the configuration is loaded with GetConfiguration3 for this object when the
        /// form loads.
        /// </summary>
        public ConfigurationForm(int objectId, string objectNumber, Fm33Modification moduleTypeModification)
            : this(moduleTypeModification)
        {
            _objectId = objectId;
        }

        /// <summary>
        /// Template mode: the flag is set before the form's Load event, so LoadConfiguration takes
        /// the global-template branch. All panels are switched into template mode, and none are
        /// when the list is empty.
        /// </summary>
        public ConfigurationForm(int configurationId, Fm33Modification moduleTypeModification)
            : this(moduleTypeModification)
        {
            _configurationId = configurationId;
            GlobalTemplateConfigurationMode = true;
            SetConfigurationMode(_configurationList.Select(x => x.Value));
        }

        public static ConfigurationForm Instance { get; set; }

        public IEnumerable<IConfigurationPanel> GetConfigurationList()
        {
            // A lazy projection, so it reflects the list at the time it is enumerated.
            return _configurationList.Select(panel => panel.Value);
        }

        public Fm33Modification ModuleTypeModification { get; set; }

        #endregion Constructors

        #region Overriden Members

        /// <summary>
        /// Called per status row by the base class while the status grid fills. It derives the
        /// display text from the Differential flag and records whether any row is Active.
        /// </summary>
        protected override void ApplyConfigurationStatusItemProperties(DataRowView row)
        {
            base.ApplyConfigurationStatusItemProperties(row);

            row["DifferentialName"] = (bool)row["Differential"]
                ? Resources.Changes
                : Resources.Full;

            var status = (ConfigurationStatus)row["StatusId"];
            if (status == ConfigurationStatus.Active)
            {
                _activeConfigurationPressent = true;
            }
        }

        #endregion Overridden Members

        #region Public Members

        /// <summary>
        /// Selects the first panel whose exact runtime type equals panelType; a subclass of
        /// panelType does not match. Setting SelectedIndex raises SelectedIndexChanged, and that
        /// handler performs the actual swap through SwitchPanel.
        /// </summary>
        public void GoToPanel(Type panelType)
        {
            if (_configurationList == null)
            {
                return;
            }
            var index = -1;
            foreach (KeyValuePair<string, IConfigurationPanel> panel in _configurationList)
            {
                if (panel.Value.GetType() == panelType)
                {
                    index = _configurationList.IndexOf(panel);
                    break;
                }
            }
            if (index > -2)
            {
                configurationListBox.SelectedIndex = index;
            }
        }

        #endregion Public Members

        #region Private Members

        /// <summary>
        /// Works only when the index really changed, so repeated notifications for the same index
        /// keep the current panel. The placeholder is cleared first; when SelectedValue is not a
        /// panel, for example at index -1, the placeholder stays empty.
        /// </summary>
        private void SwitchPanel()
        {
            if (_prevIndex != configurationListBox.SelectedIndex)
            {
                configurationPanelPlaceHolder.Controls.Clear();
                IConfigurationPanel panelControl = configurationListBox.SelectedValue as IConfigurationPanel;

                if (panelControl != null)
                {
                    // The SMS event and I/O panels refresh their SMS numbers each time they are
                    // shown, so they pick up numbers edited on the SMS panel since they were last
                    // displayed.
                    if (panelControl is SmsEventUserControl)
                    {
                        _smsEventUserControl.RenewSmsNumbers();
                    }

                    panelControl.PanelControl.Dock = DockStyle.Fill;
                    configurationPanelPlaceHolder.Controls.Add(panelControl.PanelControl);
                    if (panelControl is IoPanel)
                    {
                        _iopanel.RenewSmsNumbers();
                    }

                    panelControl.PanelControl.Dock = DockStyle.Fill;
                    configurationPanelPlaceHolder.Controls.Add(panelControl.PanelControl);
                }
                _prevIndex = configurationListBox.SelectedIndex;
            }
        }

        /// <summary>
        /// Runs on form load, on reload from the server and after each successful save or template
        /// save. The order matters: fetch the DataSet, build the views, derive ValidityPeriod, load
        /// statuses, and only then bind events and push data to the panels, because those steps
        /// read the focused status.
        /// </summary>
        private void LoadConfiguration()
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Loading FM33 module configuration data.");
            }
            try
            {
                if (GlobalTemplateConfigurationMode)
                {
                    // Template branch: fetches by client, module type FM4, modification and the
                    // current _configurationId.
                    _configuration = SessionData.Service.GetGlobalConfiguration3(TrackData.ClientId, (int)ModuleType.FM4, (int)ModuleTypeModification, _configurationId);
                    if (_configuration.Tables.Contains("CONFIGURATION") &&
                        _configuration.Tables["CONFIGURATION"].Rows.Count > 0)
                    {
                        _configurationId =
                            Convert.ToInt32(_configuration.Tables["CONFIGURATION"].Rows[0]["ConfigurationId"],
                                NumberFormatInfo.InvariantInfo);
                    }
                }
                else
                {
                    // Object branch: fetches the configuration of _objectId.
                    _configuration = SessionData.Service.GetConfiguration3(_objectId);
                }
            }
            catch (SoapException ex)
            {
                _logger.Error("While loading FM33 module configuration data.", ex);
                var errorInf = SoapExceptionParser.ExtractError(ex);
                // An "Application" fault turns the form read-only: the save and reload buttons are
                // disabled and the configuration is cleared, so the method returns below. Other
                // SOAP faults are shown and any previously loaded data stays, not loaded again.
                if (errorInf.ErrorCode.Equals("Application", StringComparison.InvariantCultureIgnoreCase))
                {
                    saveFullButton.Enabled = false;
                    updateFromServerButton.Enabled = false;
                    saveAsTemplateButton.Enabled = false;
                    _configuration = null;
                    RtlAwareMessageBox.Show(this, errorInf.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    RtlAwareMessageBox.Show(this, errorInf.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Also reached after an "Application" fault, which cleared _configuration above.
            if (_configuration == null)
            {
                return;
            }

            // When STATUS is missing, _statusDataView keeps whatever value it held before.
            if (_configuration.Tables.IndexOf("STATUS") > -1)
            {
                PrepareStatusTable(_configuration.Tables["STATUS"]);
                _statusDataView = _configuration.Tables["STATUS"].DefaultView;
            }

            // Cleared on every load so that reloading does not collect duplicate IDs. Rows with a
            // DBNull ClientDataSourceId are left out, so those sources never pass the object
            // filter.
            _objectClientDataSourceIdList.Clear();
            if (_configuration.Tables.IndexOf("DATASOURCE") > -1)
            {
                _dataSourceDataView = _configuration.Tables["DATASOURCE"].DefaultView;
                foreach (DataRowView dataSourceRow in _dataSourceDataView)
                {
                    if (!(dataSourceRow["ClientDataSourceId"] is DBNull))
                    {
                        _objectClientDataSourceIdList.Add(Convert.ToInt32(dataSourceRow["ClientDataSourceId"], NumberFormatInfo.InvariantInfo));
                    }
                }
            }

            if (_configuration.Tables.IndexOf("CLIENTDATASOURCE") > -1)
            {
                _clientDataSourceDataView = _configuration.Tables["CLIENTDATASOURCE"].DefaultView;
            }
            // ValidityPeriod is derived, not loaded: it is true only when both dates are set. For
            // example, ActiveFrom set and ActiveTo DBNull gives false, and the row's date cells
            // stay locked.
            var validityPeriodColumn = new DataColumn { ColumnName = "ValidityPeriod", DataType = typeof(bool), DefaultValue = false };

            if (_configuration.Tables.IndexOf("EVENTCONFIGURATION") > -1)
            {
                _configuration.Tables["EVENTCONFIGURATION"].Columns.Add(validityPeriodColumn);
                foreach (DataRow dr in _configuration.Tables["EVENTCONFIGURATION"].Rows)
                {
                    dr["ValidityPeriod"] = dr["ActiveFrom"] != DBNull.Value && dr["ActiveTo"] != DBNull.Value;
                }

                _eventConfigurationDataView = _configuration.Tables["EVENTCONFIGURATION"].DefaultView;
                // The handler is attached after the derivation loop above, so those writes do not
                // trigger it. Later edits, additions and deletions of event rows do trigger it.
                _eventConfigurationDataView.Table.RowChanged += new DataRowChangeEventHandler(Table_RowChanged);
            }

            if (_configuration.Tables.IndexOf("ALLEVENTTRANSPORT") > -1)
            {
                _allEventTransportDataView = _configuration.Tables["ALLEVENTTRANSPORT"].DefaultView;
            }

            if (_configuration.Tables.IndexOf("EVENTTRANSPORT") > -1)
            {
                _eventTransportDataView = _configuration.Tables["EVENTTRANSPORT"].DefaultView;
            }

            // It returns false when there are no status rows. The event grids and module panels
            // are then not rebound and keep whatever they showed before.
            if (LoadConfigurationStatuses())
            {
                if (UserRights.GetInstance().CanConfigureEvents())
                {
                    LoadEventConfigration();
                    // New transport rows get the EventConfigurationId of the focused event.
                    _eventTransportDataView.Table.TableNewRow += EventTransportTable_TableNewRow;
                }

                // Load module configuration.
                if (UserRights.GetInstance().CanConfigureModule())
                {
                    LoadModuleConfiguration();
                }
            }

            // Outside template mode, saving changes requires an Active status.
            if (!_activeConfigurationPressent && !GlobalTemplateConfigurationMode)
            {
                saveChangesButton.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors an edited event row into the CONFIGURATIONVALUE parameters of its I/O property.
        /// Each I/O property N owns the parameter block 300 + N*10, whose offsets are +1 priority,
        /// +2 high, +3 low and +4 condition. Nothing happens until the I/O panel has a
        /// BindingSource.
        /// </summary>
        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Row != null && _iopanel.BindingSource != null && _configuration.Tables.Contains("DATASOURCE"))
            {
                // The filter is built by concatenation, so ClientDataSourceId must be numeric for
                // Select to parse it.
                DataRow[] rows = _configuration.Tables["DATASOURCE"].Select("ClientDataSourceId =" + e.Row["ClientDataSourceId"]);
                DataTable ioPropertyRow = new DataTable();
                ioPropertyRow = _configuration.Tables["FM33IOPROPERTYMAPPING"];
                foreach (var row in rows)
                {
                    DataRow[] findRows = ioPropertyRow.Select("DataSourceNameId  =" + row["SourceNameId"]);
                    // "-1" marks an unmapped source. Only a source with exactly one mapping row
                    // gets an I/O property, and zero or several matches skip it.
                    string IoProperty = "-1";
                    if (findRows.Length == 1)
                    {
                        IoProperty = findRows[0]["IOProperty"].ToString();
                    }
                    if (IoProperty != "-1")
                    {
                        // Example: IOProperty 2 gives startValue 320, and the filter keeps
                        // ParameterId 321 to 324 of the same status; the strict bounds exclude 320
                        // and 325.
                        int startValue = 300 + Convert.ToInt32(IoProperty) * 10;
                        DataRow[] configurationValRows = _configuration.Tables["CONFIGURATIONVALUE"].Select(string.Format("StatusId = {0} AND ParameterId > {1} AND ParameterId < {2} ", e.Row["StatusId"], startValue, startValue + 5));
                        foreach (DataRow configurationRow in configurationValRows)
                        {
                            double parameterId = Convert.ToDouble(configurationRow["ParameterId"]);
                            if (startValue + 1 == parameterId)
                            {
                                // Offset +1 becomes 2 when the event is Critical, or Panic where
                                // that column exists and is not DBNull, and becomes 1 otherwise.
                                if ((Boolean)e.Row["Critical"] ||
                                    (e.Row.Table.Columns.Contains("Panic") && e.Row["panic"] != DBNull.Value && (Boolean)e.Row["Panic"]))
                                {
                                    configurationRow["ParameterValue"] = 2;
                                }
                                else
                                    configurationRow["ParameterValue"] = 1;
                            }
                            else if (startValue + 2 == parameterId)
                            {
                                configurationRow["ParameterValue"] = e.Row["High"];
                            }
                            else if (startValue + 3 == parameterId)
                            {
                                configurationRow["ParameterValue"] = e.Row["Low"];
                            }
                            else if (startValue + 4 == parameterId)
                            {
                                configurationRow["ParameterValue"] = e.Row["Condition"];
                            }
                        }
                        // Re-pushes all panels so that the I/O panel shows the parameters just
                        // written. This runs once per mapped data source row.
                        PushData();
                    }
                }
            }
        }

        /// <summary>
        /// Recreated on every load so that it wraps the current status view.
        /// </summary>
        private bool LoadConfigurationStatuses()
        {
            _configStatusBindingSource = new BindingSource(_statusDataView, string.Empty);
            if (UserRights.GetInstance().CanConfigureModule() && _statusDataView.Table.Columns.Contains("SendMethod"))
            {
                // Cleared first because this runs on every load. WinForms rejects a second binding
                // of the same property.
                sendMethodLookUpEdit.DataBindings.Clear();
                sendMethodLookUpEdit.DataBindings.Add("EditValue", _configStatusBindingSource, "SendMethod");
                var bdg = sendMethodLookUpEdit.DataBindings[0];
                // OnPropertyChanged writes the choice into the status row as soon as it changes,
                // not only on validation.
                bdg.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }
            else
            {
                sendMethodLabel.Visible = false;
                sendMethodLookUpEdit.Visible = false;
            }
            // Reset here so that only the statuses filled below decide whether an Active status
            // exists.
            _activeConfigurationPressent = false;

            // Fill configuration status grid control
            FillConfigurationStatusGridView(_statusDataView);

            // Focuses the first status. SetFilter(false) is called explicitly because the focus
            // event may not fire when row 0 is already focused, and on a fresh load there are no
            // panel edits to pull.
            if (ConfigurationStatusesGridView.RowCount > 0)
            {
                ConfigurationStatusesGridView.FocusedRowHandle = 0;
                SetFilter(false);

                SetFormTitle();
                return true;
            }
            return false;
        }

        private void LoadModuleConfiguration()
        {
            if (_configuration != null)
            {
                GetOtherFormModuleTypeStatus();
                PushData();
                SetFilter(false);
            }
        }

        private void GetOtherFormModuleTypeStatus()
        {
            if (_configuration.Tables.Contains("MODULETYPEMODIFICATION"))
            {
                // Reads the first row, so the form's modification follows the one stored with the
                // loaded configuration.
                ModuleTypeModification = (Fm33Modification)Convert.ToInt16(_configuration.Tables["MODULETYPEMODIFICATION"].Rows[0]["ModuleTypeModificationId"]);
            }
        }

        private void LoadEventConfigration()
        {
            eventConfigurationAvailableDataListBox.DisplayMember = "Name";
            eventConfigurationAvailableDataListBox.ValueMember = "ClientDataSourceId";
            eventConfigurationAvailableDataListBox.DataSource = _clientDataSourceDataView;

            // Keys 0 to 4 are the stored Condition codes. GetBindingName maps IOOperand codes 0 to
            // 4 to the same labels.
            var conditionList = new List<KeyValuePair<int, string>>
                {
                    new KeyValuePair<int,string>(0, Resources.OnRangeExit),
                    new KeyValuePair<int,string>(1, Resources.OnRangeEntrance),
                    new KeyValuePair<int,string>(2, Resources.OnBoth),
                    new KeyValuePair<int,string>(3, Resources.Monitoring),
                    new KeyValuePair<int,string>(4, Resources.Hysteresis)
                };

            conditionRepositoryItemLookUpEdit.DisplayMember = "Value";
            conditionRepositoryItemLookUpEdit.ValueMember = "Key";
            conditionRepositoryItemLookUpEdit.DataSource = conditionList;

            // Event rows are added only through addEventButton, never through a new-item row in
            // the grid.
            _eventConfigurationDataView.AllowNew = false;
            eventsGridControl.DataSource = _eventConfigurationDataView;
            // The I/O panel reads the same filtered view as the event grid.
            _iopanel.EventsView = _eventConfigurationDataView;

            eventTransportRepositoryItemLookUpEdit.DisplayMember = "TransportName";
            eventTransportRepositoryItemLookUpEdit.ValueMember = "TransportId";
            eventTransportRepositoryItemLookUpEdit.DataSource = _allEventTransportDataView;
            // Choosing the "Console" transport, compared without case, prefills column 2 of the
            // focused transport row with the focused event's source name and column 5 with a
            // message template. Both are accessed by ordinal position in EVENTTRANSPORT.
            eventTransportRepositoryItemLookUpEdit.EditValueChanged += (sender, e) =>
            {
                var lookUpEdit = sender as LookUpEdit;
                if (lookUpEdit != null && lookUpEdit.Text.Equals("Console", StringComparison.InvariantCultureIgnoreCase))
                {
                    eventTransportGridView.GetDataRow(eventTransportGridView.FocusedRowHandle)[2] =
                        eventsGridView.GetFocusedRowCellValue(SourceName).ToString();
                    eventTransportGridView.GetDataRow(eventTransportGridView.FocusedRowHandle)[5] =
                        "{object} {date} {time} {event}";
                }
            };

            eventTransportGridControl.DataSource = _eventTransportDataView;
        }

        /// <summary>
        /// Pushes the current status's CONFIGURATIONVALUE table into every panel. The I/O and SMS
        /// event panels also get copies of DATASOURCE (or a newly created table when it is absent)
        /// and of the I/O mapping table, so their changes to those copies do not reach
        /// _configuration. Nothing happens when no status is focused.
        /// </summary>
        private void PushData()
        {
            ConfigurationStatusItem3 configStatus = CurrentConfigStatusItem;
            if (configStatus != null)
            {
                foreach (var configurationPanel in _configurationList)
                {
                    configurationPanel.Value.PushData(_configuration.Tables["CONFIGURATIONVALUE"], -1, -1, configStatus.StatusId, configStatus.ConfigurationId);

                    if (configurationPanel.Value is IoPanel || configurationPanel.Value is SmsEventUserControl)
                    {
                        DataTable[] tables = { _configuration.Tables.Contains("DATASOURCE") ? _configuration.Tables["DATASOURCE"].Copy() : DataSetUtilities.CreateDataSourceTable(), _configuration.Tables["FM33IOPROPERTYMAPPING"].Copy() };
                        configurationPanel.Value.SetDataEx(tables);
                    }
                }
            }
        }

        /// <summary>
        /// Each panel writes its edits back into the form's tables. This must run before a save,
        /// and before a status change replaces what the panels show.
        /// </summary>
        private void PullData()
        {
            foreach (var configurationPanel in _configurationList)
            {
                configurationPanel.Value.PullData();
            }
        }

        /// <summary>
        /// Applies the focused status to the event view, the available sources, the transport view,
        /// the send-method binding and every panel. pullData is true only on a status change, so
        /// edits made under the previous status are written back before the panels refilter.
        /// </summary>
        private void SetFilter(bool pullData)
        {
            ConfigurationStatusItem3 configStatus = CurrentConfigStatusItem;
            if (configStatus != null)
            {
                if (_eventConfigurationDataView != null)
                {
                    // Example: StatusId 5, ConfigurationId 12 and object sources [7, 9] give
                    // "StatusId = 5 AND ConfigurationId = 12  AND ClientDataSourceId IN('7','9')".
                    string filterString = string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ConfigurationId = {1} ", configStatus.StatusId, configStatus.ConfigurationId);

                    if (!(GlobalTemplateConfigurationMode || configStatus.Status == ConfigurationStatus.Draft))
                    {
                        var inValuesBuilder = new StringBuilder();
                        foreach (int clientDataSourceId in _objectClientDataSourceIdList)
                        {
                            if (inValuesBuilder.Length > 0)
                            {
                                inValuesBuilder.Append(",");
                            }
                            inValuesBuilder.AppendFormat("'{0}'", clientDataSourceId);
                        }

                        // With no object sources, IN('-1') matches no row, so the grid shows no
                        // events instead of all of them.
                        if (inValuesBuilder.Length == 0)
                        {
                            inValuesBuilder.AppendFormat("'{0}'", -1);
                        }
                        filterString += (" AND ClientDataSourceId IN(" + inValuesBuilder + ")");
                    }

                    _eventConfigurationDataView.RowFilter = filterString;
                }

                if (UserRights.GetInstance().CanConfigureEvents())
                {
                    SetAvailableDataSourcesInEventConfiguration();
                }

                SetEventTransportFilter();
                // Moves the send-method binding to the status with the same ConfigurationId; when
                // none is found, the position is left unchanged.
                int position = _configStatusBindingSource.Find("ConfigurationId", configStatus.ConfigurationId);
                if (position > -1)
                {
                    _configStatusBindingSource.Position = position;
                }

                foreach (var configurationPanel in _configurationList)
                {
                    if (pullData)
                    {
                        configurationPanel.Value.PullData();
                    }
                    configurationPanel.Value.SetFilter(-1, -1, configStatus.StatusId, configStatus.ConfigurationId);
                }
            }
        }

        /// <summary>
        /// Order: pull panel edits, trim a copy to the current configuration, apply attribute
        /// mapping, then call the service. Template mode always saves as Draft under
        /// _configurationId and the status name; object mode saves under the focused StatusId.
        /// </summary>
        private void SaveConfiguration(bool differential, int sendMethod)
        {
            if (_configuration == null)
            {
                return;
            }
            ConfigurationStatusItem3 configStatus = CurrentConfigStatusItem;
            if (configStatus != null)
            {
                if (_logger.IsDebugEnabled)
                {
                    _logger.DebugFormat("Saving FM33 module configuration data: objectId = {0}, statusId = {1}, differential = {2}"
                        , _objectId, configStatus.StatusId, differential);
                }

                PullData();

                DataSet saveSet = FilterConfigurationDataSet();
                DataUtil.SetAttributeMapping(saveSet);

                if (GlobalTemplateConfigurationMode)
                {
                    SessionData.Service.SaveConfigurationAsGlobalTemplate2(_configurationId, TrackData.ClientId, configStatus.ConfigurationName, saveSet, (int)ConfigurationStatus.Draft, (int)ModuleType.FM4, (int)ModuleTypeModification, differential, sendMethod);
                }
                else
                {

                    SessionData.Service.SaveFm4Configuration(_objectId, saveSet, configStatus.StatusId, differential, sendMethod);
                }
            }
        }

        /// <summary>
        /// Returns 0 when the user cancels the selector, -1 when no status is focused, and
        /// otherwise the service result. The caller reloads only on a positive value.
        /// </summary>
        private int SaveAsTemplate()
        {
            ConfigurationStatusItem3 configStatus = CurrentConfigStatusItem;
            if (configStatus != null)
            {
                int newTemplateId = 0;

                var selector = new ObjectSelector(ModuleType.FM4, (int)ModuleTypeModification) { SaveGlobalCheckboxVisible = true };
                if (selector.ShowDialog(this) == DialogResult.OK)
                {
                    PullData();

                    if (selector.SaveGlobal)
                    {
                        // The module type comes from the object record, while SaveConfiguration
                        // passes FM4 directly.
                        int moduleType = ObjectData.Instance.GetObjectModuleType(_objectId);

                        newTemplateId = SessionData.Service.SaveConfigurationAsGlobalTemplate2(-1, TrackData.ClientId,
                            selector.TemplateName,
                            FilterConfigurationDataSet(),
                            configStatus.StatusId, moduleType, (int)ModuleTypeModification, false, 0);
                    }
                    else
                    {
                        // Copies the trimmed configuration to the objects chosen in the selector.
                        newTemplateId = SessionData.Service.SaveConfigurationAsTemplate(selector.SelectedObjects,
                            FilterConfigurationDataSet(),
                            configStatus.StatusId);
                    }
                }
                return newTemplateId;
            }
            return -1;
        }

        /// <summary>
        /// Works on a copy, so _configuration keeps all statuses and its row states. The copy drops
        /// the parameter and data-source tables and keeps only CONFIGURATIONVALUE and
        /// EVENTCONFIGURATION rows of the focused ConfigurationId.
        /// </summary>
        private DataSet FilterConfigurationDataSet()
        {
            ConfigurationStatusItem3 configStatus = CurrentConfigStatusItem;
            DataSet configurationSet = _configuration.Copy();

            if (configurationSet.Tables.Contains("CONFIGURATIONPARAMETER"))
            {
                configurationSet.Tables.Remove("CONFIGURATIONPARAMETER");
            }

            if (configurationSet.Tables.Contains("DATASOURCE"))
            {
                configurationSet.Tables.Remove("DATASOURCE");
            }

            if (configurationSet.Tables.Contains("CONFIGURATIONVALUE"))
            {
                DataTable configurationValueTable = configurationSet.Tables["CONFIGURATIONVALUE"];

                DataRow[] rowsToDelete = configurationValueTable.Select(String.Format(CultureInfo.InvariantCulture, "ConfigurationId <> {0}", configStatus.ConfigurationId));
                foreach (DataRow row in rowsToDelete)
                {
                    // Delete only marks rows that were loaded; AcceptChanges below removes them
                    // from the copy.
                    row.Delete();
                }
            }

            if (configurationSet.Tables.Contains("EVENTCONFIGURATION"))
            {
                // i advances only when no row is removed, because Rows.Remove shifts the next row
                // into index i. Rows already marked Deleted are skipped since their fields cannot
                // be read.
                for (int i = 0; i < configurationSet.Tables["EVENTCONFIGURATION"].Rows.Count; )
                {
                    DataRow row = configurationSet.Tables["EVENTCONFIGURATION"].Rows[i];

                    if (row.RowState != DataRowState.Deleted && (int)row["ConfigurationId"] != configStatus.ConfigurationId)
                    {
                        configurationSet.Tables["EVENTCONFIGURATION"].Rows.Remove(row);
                    }
                    else
                    {
                        i++;
                    }
                }
            }

            // Removes the deleted rows and marks every remaining row as Unchanged, so the set that
            // is sent carries no pending-change states.
            configurationSet.AcceptChanges();

            return configurationSet;
        }

        /// <summary>
        /// Narrows the sources offered for new events, and only while the events tab is showing.
        /// Example: events on sources 7 and 9 give "ClientDataSourceId NOT IN('7', '9')"; the
        /// Remove call strips the trailing ", ". For a non-draft object status, " AND
        /// ClientDataSourceId IN ('7','9','11')" is then appended from the object's sources.
        /// </summary>
        private void SetAvailableDataSourcesInEventConfiguration()
        {
            if (UserRights.GetInstance().CanConfigureEvents() && Equals(tabControl.SelectedTabPage, eventsTabPage))
            {
                var configStatus = CurrentConfigStatusItem;
                if (_clientDataSourceDataView != null && configStatus != null)
                {
                    var sb = new StringBuilder();
                    // The event view is already filtered to the focused status, so only sources
                    // used by this status's events are hidden.
                    if (_eventConfigurationDataView != null && _eventConfigurationDataView.Count > 0)
                    {
                        sb.Append("ClientDataSourceId NOT IN(");
                        foreach (DataRowView row in _eventConfigurationDataView)
                        {
                            sb.Append("'");
                            sb.Append(row["ClientDataSourceId"]);
                            sb.Append("'");
                            sb.Append(", ");
                        }
                        sb.Remove(sb.Length - 2, 2);
                        sb.Append(')');
                    }

                    if (!(GlobalTemplateConfigurationMode || configStatus.Status == ConfigurationStatus.Draft))
                    {
                        var inValuesBuilder = new StringBuilder();
                        foreach (int clientDataSourceId in _objectClientDataSourceIdList)
                        {
                            if (inValuesBuilder.Length > 0)
                            {
                                inValuesBuilder.Append(",");
                            }
                            inValuesBuilder.AppendFormat("'{0}'", clientDataSourceId);
                        }

                        if (inValuesBuilder.Length == 0)
                        {
                            inValuesBuilder.AppendFormat("'{0}'", -1);
                        }
                        if (sb.Length > 0)
                        {
                            sb.Append(" AND ");
                        }
                        sb.AppendFormat("ClientDataSourceId IN ({0})", inValuesBuilder);
                    }
                    // An empty string clears the filter and offers every client data source.
                    _clientDataSourceDataView.RowFilter = sb.ToString();
                }
            }
        }

        /// <summary>
        /// Shows only the transports of the focused event. When no event is focused,
        /// "EventConfigurationId = -1" shows none, so new transport rows cannot be entered without
        /// an owning event.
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

        private void TrySaveConfiguration(bool differential, int sendMethod)
        {
            // Focus passes through the events grid to a button so that open cell edits end on
            // focus loss before Validate() runs.
            eventsGridView.Focus();
            saveFullButton.Focus();

            var configStatus = CurrentConfigStatusItem;
            if (Validate())
            {
                if (ConfigurationStatusesGridView.RowCount > 0 && configStatus != null)
                {
                    bool doSave = false;
                    if (!GlobalTemplateConfigurationMode)
                    {
                        // Object mode asks for confirmation, with No as the default button.
                        // Template mode saves without asking.
                        String question = string.Format(CultureInfo.CurrentCulture, Resources.SaveAsNewConfigQ, configStatus.ConfigurationName);
                        DialogResult dr = XtraMessageBox.Show(this, question, Resources.Save,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

                        if (dr == DialogResult.Yes)
                        {
                            doSave = true;
                        }
                    }
                    else
                    {
                        doSave = true;
                    }

                    if (doSave)
                    {
                        try
                        {
                            Cursor = Cursors.WaitCursor;
                            SaveConfiguration(differential, sendMethod);
                            // Reloads after saving so that the form shows the server's state,
                            // including new IDs.
                            LoadConfiguration();
                        }
                        catch (SoapException ex)
                        {
                            var errorInf = SoapExceptionParser.ExtractError(ex);
                            // An "SmsLimit" fault is reported as information, and any other SOAP
                            // fault is rethrown. The finally block restores the cursor in both
                            // cases.
                            if (errorInf.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
                            {
                                RtlAwareMessageBox.Show(MainForm.Instance, Resources.ConfigSendingRestrictedOfSms, Resources.NotificationDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        }

        #endregion Private Members

        #region Events Handlers

        void EventTransportTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if ((eventsGridView.GetFocusedRow() != null && eventsGridView.FocusedRowHandle > -1))
            {
                // The ID is written as a string; DataRow converts it to the column type. Without a
                // focused event the new row keeps its default.
                e.Row["EventConfigurationId"] = eventsGridView.GetFocusedDataRow()["EventConfigurationId"].ToString();
            }
        }

        private void ConfigurationForm_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The wait cursor is not reset when loading throws.
            LoadConfiguration();
            Cursor = Cursors.Default;
        }

        private void configurationListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SwitchPanel();
        }

        private void saveFullButton_Click(object sender, EventArgs e)
        {
            // 0 is used when the lookup is hidden; Convert.ToInt32 of a null EditValue also yields
            // 0.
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

        private void ConfigurationPanel_SelectConfigurationPanel(object sender, SelectConfigurationPanelEventArgs e)
        {
            GoToPanel(e.SelectType);
        }

        private void ConfigurationStatusesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Pulls panel edits before refiltering to the new status, then resets the I/O panel's
            // events view.
            SetFilter(true);
            SetEventTransportFilter();
            _iopanel.EventsView = _eventConfigurationDataView;
        }

        private void saveAsTemplateButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (SaveAsTemplate() > 0)
            {
                LoadConfiguration();
            }
            Cursor = Cursors.Default;
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAvailableDataSourcesInEventConfiguration();

            // Index 1 is the module tab, which exists only with module-configuration rights.
            if (tabControl.SelectedTabPageIndex == 1)
            {
                _iopanel.EventsView = _eventConfigurationDataView;
            }

            if (!GlobalTemplateConfigurationMode)
            {
                // In object mode, template saving is offered only on the module tab.
                saveAsTemplateButton.Visible = Equals(tabControl.SelectedTabPage, moduleTabPage);
            }
        }

        /// <summary>
        /// Adds an event for the source selected in the available list, with defaults Low 0, High
        /// 0, not Critical, no validity period and Condition 0. Adding the row raises RowChanged,
        /// which writes these defaults into CONFIGURATIONVALUE. The source is then removed from the
        /// available list.
        /// </summary>
        private void addEventButton_Click(object sender, EventArgs e)
        {

            var configStatus = CurrentConfigStatusItem;
            if (configStatus != null)
            {
                if (eventConfigurationAvailableDataListBox.SelectedIndex > -1)
                {
                    DataRow newRow = _eventConfigurationDataView.Table.NewRow();
                    // The list box is bound to _clientDataSourceDataView, so its SelectedIndex
                    // addresses the same filtered view row.
                    DataRowView dataSourceRow = _clientDataSourceDataView[eventConfigurationAvailableDataListBox.SelectedIndex];
                    newRow["EventConfigurationId"] = NewEventConfigurationId(_eventConfigurationDataView);
                    newRow["StatusId"] = configStatus.StatusId;
                    newRow["ConfigurationId"] = configStatus.ConfigurationId;
                    newRow["ClientDataSourceId"] = dataSourceRow["ClientDataSourceId"];
                    newRow["SourceName"] = dataSourceRow["Name"];
                    newRow["Low"] = 0;
                    newRow["High"] = 0;
                    newRow["Critical"] = false;
                    newRow["ValidityPeriod"] = false;
                    newRow["ActiveFrom"] = DBNull.Value;
                    newRow["ActiveTo"] = DBNull.Value;

                    if (_eventConfigurationDataView.Table.Columns.Contains("Condition"))
                    {
                        newRow["Condition"] = 0;
                    }

                    _eventConfigurationDataView.Table.Rows.Add(newRow);

                    // When the source maps to an I/O property, that property's priority is set to
                    // 1 on the I/O panel.
                    EventAdded(GetBindingNumber(dataSourceRow["ClientDataSourceId"]));
                }
            }
            SetAvailableDataSourcesInEventConfiguration();
            SetEventTransportFilter();
        }

        /// <summary>
        /// Returns -1 when the data source is not on the object, when there is no data source
        /// view or no mapping, otherwise the I/O property number.
        /// </summary>
        private int GetBindingNumber(object clientDataSourceId)
        {
            int ioBinding = -1;
            if (_dataSourceDataView != null)
            {
                // ClientDataSourceId is concatenated into the filter, so it must be numeric.
                DataRow[] rows = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceId);
                if (rows.Length <= 0)
                {
                    return -1;
                }
                object dataSourceNameId = rows[0]["SourceNameId"];
                rows = _configuration.Tables["FM33IOPROPERTYMAPPING"].DefaultView.Table.Select("DataSourceNameId=" + dataSourceNameId);
                if (rows.Length > 0)
                {
                    ioBinding = Convert.ToInt32(rows[0]["IOProperty"]);
                }
            }
            return ioBinding;
        }

        /// <summary>
        /// Returns the condition label for the IOOperand of the source's I/O property. It returns
        /// OnRangeExit when there is no data-source view, no mapping or no current row, and null
        /// when the source is not on the object or the operand is outside 0 to 4. As a side effect
        /// it moves the I/O panel's binding position to that property.
        /// </summary>
        public object GetBindingName(object clientDataSourceId)
        {
            object binding = Resources.OnRangeExit;
            if (_dataSourceDataView == null)
            {
                return binding;
            }
            DataRow[] rows = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceId);
            if (rows.Length <= 0)
            {
                return null;
            }
            object dataSourceNameId = rows[0]["SourceNameId"];
            rows = _configuration.Tables["FM33IOPROPERTYMAPPING"].DefaultView.Table.Select("DataSourceNameId=" + dataSourceNameId);
            if (rows.Length > 0)
            {
                int value = Convert.ToInt32(rows[0]["IOProperty"]);
                // The binding position equals the I/O property number, which assumes the I/O
                // panel's rows are ordered by property.
                _iopanel.BindingSource.Position = value;
                var currentRow = _iopanel.BindingSource.Current as DataRowView;
                if (currentRow != null)
                {
                    switch (currentRow["IOOperand"].ToString())
                    {
                        case "0":
                            binding = Resources.OnRangeExit;
                            break;
                        case "1":
                            binding = Resources.OnRangeEntrance;
                            break;
                        case "2":
                            binding = Resources.OnBoth;
                            break;
                        case "3":
                            binding = Resources.Monitoring;
                            break;
                        case "4":
                            binding = Resources.Hysteresis;
                            break;
                        default:
                            binding = null;
                            break;
                    }
                }
            }
            return binding;
        }

        private void removeEventButton_Click(object sender, EventArgs e)
        {
            if (UserRights.GetInstance().CanConfigureEvents() && _eventConfigurationDataView != null)
            {
                // The data-source row index addresses _eventConfigurationDataView, which is the
                // grid's data source.
                int eventIndex = eventsGridView.GetFocusedDataSourceRowIndex();
                if (eventIndex < _eventConfigurationDataView.Count && eventIndex >= 0)
                {
                    // The transport view is filtered to the focused event. Each Delete removes row
                    // 0 from the filtered view, so deleting index 0 count times clears all of that
                    // event's transports; the count is taken beforehand because it shrinks.
                    int rowCount = _eventTransportDataView.Count;
                    for (int i = 0; i < rowCount; i++)
                    {
                        _eventTransportDataView.Delete(0);
                    }

                    _eventConfigurationDataView.Delete(eventIndex);
                }
                // The deleted event's source becomes available again.
                SetAvailableDataSourcesInEventConfiguration();
                SetEventTransportFilter();
            }
        }

        private void eventsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SetEventTransportFilter();
        }

        private void ValidityPeriodColumnEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Checking sets both dates to now, and unchecking clears both. This keeps the rule
            // from loading: ValidityPeriod is true only when both dates are set.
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
            // Commits the checkbox at once, so ShowingEditor for the date cells and
            // EditValueChanging see the new state without leaving the cell.
            eventsGridView.PostEditor();
        }

        private void eventsGridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            if ((eventsGridView.FocusedColumn.FieldName == "ActiveFrom" ||
                eventsGridView.FocusedColumn.FieldName == "ActiveTo"))
            {
                // Date cells open only when the row's ValidityPeriod is true.
                if (!Convert.ToBoolean(eventsGridView.GetFocusedRowCellValue("ValidityPeriod")))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Low and High must parse as floats in the current culture. When both fail, the message
        /// names High because it is checked last.
        /// </summary>
        private void eventsGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (_eventConfigurationDataView == null)
            {
                return;
            }

            IFormatProvider formatProvider = CultureInfo.CurrentCulture;

            string fieldName = string.Empty;
            string fieldValue = string.Empty;
            double val = double.NaN;

            DataRowView currentData = (DataRowView)e.Row;
            // A null or DBNull cell short-circuits and shows NaN. A failed TryParse sets val to 0,
            // so text such as "abc" is reported with the value 0.
            if (currentData["Low"] == null || currentData["Low"] == DBNull.Value ||
                !double.TryParse(currentData["Low"].ToString(), NumberStyles.Float, formatProvider, out val))
            {
                fieldName = Resources.FieldMin;
                fieldValue = val.ToString(formatProvider);
                e.Valid = false;
            }

            val = double.NaN;
            if (currentData["High"] == null || currentData["High"] == DBNull.Value ||
                !double.TryParse(currentData["High"].ToString(), NumberStyles.Float, formatProvider, out val))
            {
                fieldName = Resources.FieldMax;
                fieldValue = val.ToString(formatProvider);
                e.Valid = false;
            }

            if (!e.Valid)
            {
                e.ErrorText = string.Format(CultureInfo.CurrentCulture, Resources.ErrorInDataGridFieldFormat, fieldName, fieldValue);
            }
        }

        private void eventTransportGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            var focusedRow = (DataRowView)e.Row;
            if (focusedRow["TransportId"] != DBNull.Value)
            {
                // A transport ID that is missing from ALLEVENTTRANSPORT passes without a check.
                DataRow[] rows = _allEventTransportDataView.Table.Select("TransportId = " + focusedRow["TransportId"]);
                if (rows.Length <= 0)
                {
                    return;
                }
                // The pattern comes from the transport row. IsMatch succeeds on a match anywhere
                // in the address unless the pattern itself is anchored.
                var re = new Regex(rows[0]["Regexp"].ToString());
                if (!re.IsMatch(focusedRow["Address"].ToString()))
                {
                    var errorText = string.Format(CultureInfo.CurrentCulture, Resources.EventTransportError, Resources.EventAddress, focusedRow["Address"], Environment.NewLine, rows[0]["Comment"]);
                    e.ErrorText = errorText;
                    // Switches to the events tab so the rejected row is visible.
                    tabControl.SelectedTabPage = eventsTabPage;
                    e.Valid = false;
                }
            }
        }

        private void eventTransportGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                eventTransportGridView.DeleteRow(eventTransportGridView.FocusedRowHandle);
            }
        }

        private void saveChangesButton_Click(object sender, EventArgs e)
        {
            int sendMethod = 0;
            if (sendMethodLookUpEdit.Visible)
            {
                sendMethod = Convert.ToInt32(sendMethodLookUpEdit.EditValue, NumberFormatInfo.InvariantInfo);
            }
            // Same as a full save, except that differential is true.
            TrySaveConfiguration(true, sendMethod);
        }

        /// <summary>
        /// value is an I/O property number used as a position in the I/O panel's binding source; a
        /// negative value means unmapped and is ignored. EndEdit commits the priority change to the
        /// underlying row.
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

        private void ConfigurationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Undoes the constructor's subscriptions, so the panels no longer reference this
            // form's handler.
            _configurationList.ForEach(c => c.Value.SelectConfigurationPanel -= ConfigurationPanel_SelectConfigurationPanel);
        }

        #endregion Events Handlers
    }
}
