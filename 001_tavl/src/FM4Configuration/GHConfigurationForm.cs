/*
 * Loads one module configuration from the session service as a DataSet, for a single object or for
 * a global template, and lets the user pick a status, edit event thresholds and their transports,
 * and save the result back. LoadConfiguration caches a DataView per table, fills the status list
 * and selects its first item. SetFilter then narrows the event rows, the offered data sources and
 * the transports to that status and configuration, and outside Editing and template mode also to
 * the object's own data sources. Add and remove work directly on the shared _configuration tables,
 * and the Validating handlers of both grids set one _hasError flag that blocks saving. A save
 * pulls panel data, sends a trimmed copy built by FilterConfigurationDataSet, then reloads
 * everything from the server.
 */
namespace tavl.FM4Configuration
{
    #region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Telleza.Common;
using Jalterex.Logging;
using Telleza.Common.Track;
using Jalterex.DevExpressExtensions;
using Jalterex.Windows.Forms;

using Label = System.Windows.Forms.Label;

#endregion

    /// <summary>
    /// The form has two modes. The objectId constructor edits one object's configuration, and the
    /// configurationId constructor edits a global template. Every later step checks
    /// GlobalTemplateConfigurationMode to choose the service call and the filter rules.
    /// </summary>
    public class GHConfigurationForm : ConfigurationFormBase
    {
        #region Fields
        /// <summary>
        /// Width in pixels added when the transport details are expanded and removed when they are
        /// collapsed. _sized records the current state, so the add and the subtract always
        /// alternate and the form returns to its starting width.
        /// </summary>
        private const int ExSize = 250;
        
        /// <summary>
        /// Keys stored in the SendMethod column of the status table and passed as sendMethod to the
        /// save calls. The send method combo box maps each key to its localized caption.
        /// </summary>
        private const int SendmethGprs = 0;
        private const int SendmethSMS = 1;
        private const int SendmethGprSorSMS = 2;

        private ILog _logger;
        private int _objectId;
        private int _configurationId;
        private DataSet _configuration;
        private DataView _statusDataView;
        private DataView _dataSourceDataView;
        private DataView _clientDataSourceDataView;
        private DataView _eventConfigurationDataView;
        private DataView _allEventTransportDataView;
        private DataView _eventTransportDataView;
        private BindingSource _configStatusBindingSource;
        /// <summary>
        /// Named panels that take part in PullData and SetFilter. Both lists are walked the same
        /// way: pull first when asked, then filter by profile, status and configuration.
        /// </summary>
        private readonly List<KeyValuePair<string, IConfigurationPanel>> configurationList = new List<KeyValuePair<string, IConfigurationPanel>>();
        private readonly List<KeyValuePair<string, IConfigurationPanel>> globalConfigurationList = new List<KeyValuePair<string, IConfigurationPanel>>();

        /// <summary>
        /// Passed unchanged, together with _currentProfileNum, to every panel's SetFilter.
        /// </summary>
        private int _currentProfileId;
        private int _currentProfileNum;
        private bool _sized;
        /// <summary>
        /// Set by the Validating handler of either grid, and cleared by their Validated handlers or
        /// by ClearAllErrors. TrySaveConfiguration saves nothing while it is true. The two grids
        /// share this one flag, so the handler that ran last decides its value.
        /// </summary>
        private bool _hasError;
        /// <summary>
        /// True when any listed status row is Active. In object mode, a false value disables the
        /// differential save button after loading.
        /// </summary>
        private bool _activeConfigurationPressent;
        /// <summary>
        /// Created in the constructor. Its input combo box controls which threshold controls are
        /// editable, and the current record of its _bindingSource receives edits to event rows
        /// through Table_RowChanged.
        /// </summary>
        private IOPanel iopanel;
        /// <summary>
        /// ClientDataSourceIds from the DATASOURCE table of the loaded object. Outside template
        /// mode and Editing, they limit both the event rows and the data sources offered for new
        /// events.
        /// </summary>
        List<int> _objectClientDataSourceIdList = new List<int>();
        #endregion

        /// <summary>
        /// Default GHConfigurationForm constructor
        /// </summary>
        public GHConfigurationForm()
        {
            InitializeComponent();
            // Cells of the Condition column are created from this template instead of the default
            // combo box cell.
            Condition.CellTemplate = new ValueComboBoxCell();
            // Registers the list view with the base class. FillConfigurationStatusListView later
            // fills it from the status view and calls OnConfigurationStatusListViewItemCreated for
            // each item.
            SetConfigurationStatusListView(configurationStatusesListView);
            // Only users with module rights get the send method choice. For everyone else it stays
            // hidden, and both save handlers then send 0 (GPRS), because they read the combo box
            // only when it is visible.
            if (UserRights.GetInstance().CanConfigureModule())
            {
                var sendMethodValues = new List<KeyValuePair<int, string>>();
                sendMethodValues.Add(new KeyValuePair<int, string>(SendmethGprs, tavl.Properties.Resources.SendMethod_GPRS));
                sendMethodValues.Add(new KeyValuePair<int, string>(SendmethSMS, tavl.Properties.Resources.SendMethod_SMS));
                sendMethodValues.Add(new KeyValuePair<int, string>(SendmethGprSorSMS, tavl.Properties.Resources.SendMethod_GPRSorSMS));
                sendMethodComboBox.DisplayMember = "Value";
                sendMethodComboBox.ValueMember = "Key";
                sendMethodComboBox.DataSource = sendMethodValues;
            }
            else
            {
                sendMethodLabel.Visible = false;
                sendMethodComboBox.Visible = false;
            }

            // The transport grid shows one flat table, with no navigation to child tables, no
            // caption and no parent rows.
            eventTransportDataGrid.AllowNavigation = false;
            eventTransportDataGrid.CaptionVisible = false;
            eventTransportDataGrid.ParentRowsVisible = false;
            eventTransportDataGrid.RowHeadersVisible = false;
            eventTransportDataGrid.RowHeaderWidth = 15;

            // A DataGrid applies a table style only to a source whose table name equals its
            // MappingName, so these names must match the DataSet table names.
            dataGridTableStyle1.MappingName = "EVENTCONFIGURATION";
            dataGridTableStyle2.MappingName = "EVENTTRANSPORT";

            _logger = LogManager.GetLogger(GetType());

            // The handler is attached here, so changing the selected input re-evaluates whether
            // the threshold controls may be edited.
            iopanel = new IOPanel();
            iopanel.propertyInputComboBox.SelectedIndexChanged += propertyInputComboBox_SelectedIndexChanged;
            // The rights are checked separately. Event rights govern add and remove, while full
            // save and reload stay enabled if the user holds either right.
            if (!UserRights.GetInstance().CanConfigureEvents())
            {
                addEventButton.Enabled = false;
                removeEventButton.Enabled = false;
            }

            if (!UserRights.GetInstance().CanConfigureEvents() && !UserRights.GetInstance().CanConfigureModule())
            {
                saveFullButton.Enabled = false;
                updateFromServerButton.Enabled = false;
            }
        } //end of GHConfigurationForm constructor()

        /// <summary>
        /// Locks iopanel's threshold controls when the selected input's data source already has an
        /// event row in the current event view. The lookup goes from the input's DataSourceNameId
        /// to the DATASOURCE row with that SourceNameId, then to its ClientDataSourceId, then to
        /// matching event rows. Example: DataSourceNameId 7 finds a DATASOURCE row with
        /// ClientDataSourceId 12, and one event row uses 12, so bindCount is 1 and the controls are
        /// disabled.
        /// </summary>
        private void propertyInputComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var control = (System.Windows.Forms.ComboBox)sender;
            var dataGird = (DataRowView)control.SelectedItem;
            if (dataGird != null && _dataSourceDataView != null)
            {
                // Only the first matching data source row is used. When none matches, bindCount
                // stays 0 and the controls are enabled.
                DataRow[] rows = _dataSourceDataView.Table.Select("SourceNameId =" + dataGird["DataSourceNameId"]);
                int bindCount = 0;
                if (rows.Length > 0)
                {
					// ToTable copies only the rows the current RowFilter lets through, so only
					// events of the selected status and configuration are counted.
					DataRow[] bindingsRows = _eventConfigurationDataView.ToTable().Select("ClientDataSourceId =" + rows[0]["ClientDataSourceId"]);
                    bindCount = bindingsRows.Length;
                }
                iopanel.priorityComboBox.Enabled = bindCount == 0;
                iopanel.highLevelNumericUpDown.Enabled = bindCount == 0;
                iopanel.lowLevelNumericUpDown.Enabled = bindCount == 0;
                iopanel.operandComboBox.Enabled = bindCount == 0;
            }

        }

        /// <summary>
        /// Creates configuration form for an object
        /// </summary>
        /// <param name="objectId">Id of object that owns configuration</param>
        /// <param name="objectNumber">Object number</param>
        public GHConfigurationForm(int objectId, string objectNumber) : this()
        {
            _objectId = objectId;
            // Appends the object number to the caption the label got from resources.
            objectToolStripStatusLabel.Text += objectNumber;
            
        } //end of GHConfigurationForm(int objectId, string objectNumber) constructor

        public GHConfigurationForm(int configurationId) : this()
        {
            // LoadConfiguration fetches by this id with GetGlobalConfiguration instead of the
            // per-object call.
            _configurationId = configurationId;
            GlobalTemplateConfigurationMode = true;
            // Applies template mode to the panels currently held in configurationList.
            SetConfigurationMode(from x in configurationList select x.Value);
        }


        #region Events
        #region Form & Controls
        protected override void OnConfigurationStatusListViewItemCreated(DataRowView row, ListViewItem item)
        {
            // The base item is built first, and the differential column is added after its
            // subitems.
            base.OnConfigurationStatusListViewItemCreated(row, item);

            //add differential indication
            item.SubItems.Add((bool)row["Differential"] ? tavl.Properties.Resources.Changes : tavl.Properties.Resources.Full);

            //set indication for active configuration
            if ((ConfigurationStatus)row["StatusId"] == ConfigurationStatus.Active)
            {
                // This only ever sets the flag. LoadConfigurationStatuses resets it to false
                // before a fill, so after a fill it reflects only the rows just listed.
                _activeConfigurationPressent = true;
            }
            
        } //end of OnConfigurationStatusListViewItemCreated()
        /// <summary>
        /// Load all data for current object
        /// </summary>
        private void LoadConfiguration()
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Loading GH module configuration data.");
            }

            // Error icons and _hasError are cleared before reloading, so stale validation marks
            // cannot block a save of freshly loaded data.
            ClearAllErrors();

            try
            {
                // Template mode fetches by client and template id, then adopts the ConfigurationId
                // of the first CONFIGURATION row. Later saves therefore use the id the service
                // returned.
                if (GlobalTemplateConfigurationMode)
                {
                    _configuration = SessionData.Service.GetGlobalConfiguration(TrackData.ClientId, (int)ModuleType.FM3X, _configurationId);

                    if (_configuration.Tables.Contains("CONFIGURATION")
                        && _configuration.Tables["CONFIGURATION"].Rows.Count > 0)
                    {
                        _configurationId = Convert.ToInt32(_configuration.Tables["CONFIGURATION"].Rows[0]["ConfigurationId"], CultureInfo.InvariantCulture.NumberFormat);
                    }
                }
                else
                {
                    // Object mode loads all data for the object. Statuses and their configurations
                    // come back together in one DataSet.
                    _configuration = SessionData.Service.GetConfiguration2(_objectId);
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                _logger.Error("While loading FM4 module configuration data.", ex);
                Telleza.SoapUtilities.SoapErrorInfo errorInfo = Telleza.SoapUtilities.SoapExceptionParser.ExtractError(ex);
                // An "Application" fault leaves the form read-only with no data. Other SOAP faults
                // are shown, and _configuration keeps its earlier value without loading it again.
                if (errorInfo.ErrorCode.Equals("Application", StringComparison.InvariantCultureIgnoreCase))
                {
                    saveFullButton.Enabled = false;
                    updateFromServerButton.Enabled = false;
                    saveAsTemplateButton.Enabled = false;
                    _configuration = null;
                    RtlAwareMessageBox.Show(this, errorInfo.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    RtlAwareMessageBox.Show(this, errorInfo.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Reached without a fault when the service returned no data set. Nothing is bound, and
            // the status labels are not updated.
            if (_configuration == null)
            {
                return;
            }

            // Every table is optional. A missing table leaves its view at the value it already
            // had, which is null on the first load.
            if (_configuration.Tables.IndexOf("STATUS") > -1)
            {
                PrepareStatusTable(_configuration.Tables["STATUS"]);
                _statusDataView = _configuration.Tables["STATUS"].DefaultView;
            }

            // Rebuilt on every load. Rows whose ClientDataSourceId is DBNull are skipped, so ids
            // 12, null and 15 give the list [12, 15].
            _objectClientDataSourceIdList.Clear();
            if (_configuration.Tables.IndexOf("DATASOURCE") > -1)
            {
                _dataSourceDataView = _configuration.Tables["DATASOURCE"].DefaultView;
                foreach (DataRowView r in _dataSourceDataView)
                {
                    if (!(r["ClientDataSourceId"] is DBNull))
                    {
                        _objectClientDataSourceIdList.Add(Convert.ToInt32(r["ClientDataSourceId"], CultureInfo.InvariantCulture));
                    }
                }
            }

            

            if (_configuration.Tables.IndexOf("CLIENTDATASOURCE") > -1)
            {
                _clientDataSourceDataView = _configuration.Tables["CLIENTDATASOURCE"].DefaultView;                
            }
            if (_configuration.Tables.IndexOf("EVENTCONFIGURATION") > -1)
            {
                _eventConfigurationDataView = _configuration.Tables["EVENTCONFIGURATION"].DefaultView;
				// From here on, every committed change to an event row is also copied into
				// iopanel's current record by Table_RowChanged.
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

            //set active configuration and load setting for these
            if (LoadConfigurationStatuses())
            {
                // Event and module settings load only when the status list has at least one item,
                // because SetFilter needs a selected status.
                if (UserRights.GetInstance().CanConfigureEvents())
                {
                    LoadEventConfigration();
                    // New transport rows get the EventConfigurationId of the event under the
                    // grid's current row as they are created.
                    _eventTransportDataView.Table.TableNewRow += EventTransportTable_TableNewRow;
                }
                if (UserRights.GetInstance().CanConfigureModule())
                {
                    LoadModuleConfiguration();
                }
            }

            // In object mode, the differential save needs an active configuration. Templates keep
            // the button enabled.
            if (!_activeConfigurationPressent && !GlobalTemplateConfigurationMode)
            {
                saveChangesButton.Enabled = false;
            }

            // The status bar shows the load result and the local time of the fetch.
            infoToolStripStatusLabel.Text = tavl.Properties.Resources.ConfigurationLoaded;
            dataUpdatedAtToolStripStatusLabel.Text = String.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.DataFromServUpdated, DateTime.Now.ToLongTimeString());
        }

		/// <summary>
		/// This copies High, Low and Condition of a changed event row into the record currently
		/// shown in iopanel. A numeric condition key is stored as is; other text is mapped through
		/// getConditionIndex, so text it does not list is stored as -1.
		/// </summary>
		private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			// Nothing is copied until iopanel has a binding source with a current record.
			if (e.Row != null && iopanel._bindingSource != null)
			{
				DataRowView record = iopanel._bindingSource.Current as DataRowView;
				if (record != null)
				{
					record["IOHighLevel"] = e.Row["High"];
					record["IOLowLevel"] = e.Row["Low"];
					int conditionKey;
					// Example: Condition "3" parses to 3 and is stored as 3. "Monitoring" does not
					// parse, and getConditionIndex maps it to 3.
					record["IOOperand"] = int.TryParse(e.Row["Condition"].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out conditionKey)
						? conditionKey
						: getConditionIndex(e.Row["Condition"].ToString());
					// EndEdit commits the copied values to the panel's row instead of leaving them
					// as a pending edit.
					iopanel._bindingSource.EndEdit();
				}
			}
		}

        /// <summary>
        /// Set _configuration statuses values to ListView 
        /// </summary>
        private bool LoadConfigurationStatuses()
        {
            // A new binding source is created on each load. SetFilter later moves its Position to
            // the selected configuration, so bound controls show that row's values.
            _configStatusBindingSource = new BindingSource(_statusDataView, string.Empty);
            // SendMethod is bound with OnPropertyChanged, so the chosen method is written into the
            // status row as soon as the selection changes rather than on validation. Without
            // module rights or the column, the choice is hidden.
            if (UserRights.GetInstance().CanConfigureModule() 
                && _statusDataView.Table.Columns.Contains("SendMethod"))
            {
                sendMethodComboBox.DataBindings.Clear();
                sendMethodComboBox.DataBindings.Add("SelectedValue", _configStatusBindingSource, "SendMethod");
                sendMethodComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }
            else
            {
                sendMethodLabel.Visible = false;
                sendMethodComboBox.Visible = false;
            }

            // Reset before filling, so OnConfigurationStatusListViewItemCreated sets it from the
            // new rows only.
            _activeConfigurationPressent = false;
            FillConfigurationStatusListView(_statusDataView);
            // The first item is selected and applied with pullData false, because no panel has
            // been edited yet. An empty list returns false, and the caller skips loading events
            // and module settings.
            if (configurationStatusesListView.Items.Count > 0)
            {
                configurationStatusesListView.SelectedIndices.Clear();
                configurationStatusesListView.SelectedIndices.Add(0);
                SetFilter(false);
                return true;
            }
            return false;
        } //end of LoadConfigurationStatuses()

        /// <summary>
        /// Set module configuration values to controls
        /// </summary>
        private void LoadModuleConfiguration()
        {
        } //end of LoadModuleConfiguration()

        private void LoadEventConfigration()
        {

            // The list shows client data sources by Name and keeps ClientDataSourceId as the
            // value. Its rows come from the filtered _clientDataSourceDataView, so a list index
            // matches a view index.
            eventConfigurationAvailableDataListBox.DisplayMember = "Name";
            eventConfigurationAvailableDataListBox.ValueMember = "ClientDataSourceId";
            eventConfigurationAvailableDataListBox.DataSource = _clientDataSourceDataView;

            // Keys 0 to 4 are the same ones that getConditionIndex returns and that getBindingName
            // switches on, so adding a condition means changing all three together.
            var availableConditions = new List<KeyValuePair<int, string>>
                                          {
                                              new KeyValuePair<int, string>(0, tavl.Properties.Resources.OnRangeExit),
                                              new KeyValuePair<int, string>(1, tavl.Properties.Resources.OnRangeEntrance),
                                              new KeyValuePair<int, string>(2, tavl.Properties.Resources.OnBoth),
                                              new KeyValuePair<int, string>(3, tavl.Properties.Resources.Monitoring),
                                              new KeyValuePair<int, string>(4, tavl.Properties.Resources.Hysteresis),
                                          };
            Condition.DisplayMember = "Value";
            Condition.ValueMember = "Key";
           
            Condition.DataSource = availableConditions;

            // New event rows come only from addEventButton_Click, which fills the ids the filters
            // depend on.
            _eventConfigurationDataView.AllowNew = false;

			eventsDataGrid.DataSource = _eventConfigurationDataView;
			// The Condition column is made visible whenever the bound data supplies it.
			DataGridViewColumn column = eventsDataGrid.Columns["Condition"];
			if (column != null)
			{
				column.Visible = true;
			}

            eventTransportDataGridColumn.ColumnComboBox.DisplayMember = "TransportName";
            eventTransportDataGridColumn.ColumnComboBox.ValueMember = "TransportId";
            // The combo box lists every transport from ALLEVENTTRANSPORT, while the grid shows
            // only the filtered EVENTTRANSPORT rows. TransportId links the two.
            eventTransportDataGridColumn.ColumnComboBox.DataSource = _allEventTransportDataView;
			eventTransportDataGrid.DataSource = _eventTransportDataView;
        } //end of LoadEventConfigration()

        /// <summary>
        /// Pull data from configuration panels
        /// </summary>
        private void PullData()
        {
			// Each panel writes its control values back into the shared data set. Saving calls
			// this before _configuration is copied, so edits still held in the controls are
			// included.
			foreach (var configPanel in configurationList)
			{
				configPanel.Value.PullData();
			}

			foreach (var globalTemplate in globalConfigurationList)
			{
				globalTemplate.Value.PullData();
			}
        } //end of PullData()

        /// <summary>
        /// Set values of controls to match set filter
        /// </summary>
        private void SetFilter(bool pullData)
        {
            // CurrentConfigStatusItem is the status selected in the list. With no selection, the
            // event filter and the panel filters are left unchanged.
            var item = CurrentConfigStatusItem;

            if (_eventConfigurationDataView != null && item != null)
            {
                // Example: StatusId 2 and ConfigurationId 40 give "StatusId = 2 AND
                // ConfigurationId = 40".
                string filter = string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ConfigurationId = {1}", item.StatusId, item.ConfigurationId);
                // For an object whose status is not Editing, rows are also limited to the object's
                // data sources, as in IN('12','15'). An empty list becomes IN('-1'), so the
                // expression still has an element to compare with.
                if (!GlobalTemplateConfigurationMode && item.Status != ConfigurationStatus.Editing)
                {
                    StringBuilder b = new StringBuilder();
                    foreach (Int32 e in _objectClientDataSourceIdList)
                    {
                        if (b.Length > 0)
                        {
                            b.Append(",");
                        }
                        b.AppendFormat("'{0}'", e);
                    }
                    if (b.Length == 0)
                        b.AppendFormat("'{0}'", -1);

                    filter += " AND ClientDataSourceId IN(" + b + ")";
                }
                _eventConfigurationDataView.RowFilter = filter;
            }
            // The available-source list and the transport filter are rebuilt to follow the new
            // event view.
            if (UserRights.GetInstance().CanConfigureEvents())
            {
                SetAvailableDataSourcesInEventConfiguration();
            }
            SetEventTransportFilter();

            if (item != null)
            {
                // Moves the status binding source to the selected configuration, so the send
                // method binding shows that row. Find returns -1 when the id is absent, and the
                // position is then left unchanged.
                int position = _configStatusBindingSource.Find("ConfigurationId", item.ConfigurationId);
                if (position > -1)
                {
                    _configStatusBindingSource.Position = position;
                }

                foreach (var configPanel in configurationList)
                {
                    // With pullData true, each panel stores its edits for the old selection before
                    // being refiltered to the new one.
                    if (pullData)
                    {
                        configPanel.Value.PullData();
                    }
                    configPanel.Value.SetFilter(_currentProfileId, _currentProfileNum, item.StatusId, item.ConfigurationId);
                }

                foreach (var configPanel in globalConfigurationList)
                {
                    if (pullData)
                    {
                        configPanel.Value.PullData();
                    }

                    configPanel.Value.SetFilter(_currentProfileId, _currentProfileNum, item.StatusId, item.ConfigurationId);
                }
            }
        } //end of SetFilter()

        /// <summary>
        /// Save configuration for current object
        /// </summary>
        /// <param name="differential">Only differential?</param>
        /// <param name="sendMethod">Configuration sending method</param>
        private void SaveConfiguration(bool differential, Int32 sendMethod)
        {
            // There is nothing to save when the last load failed or returned no data.
            if (_configuration == null) { return; }

            ConfigurationStatusItem item = CurrentConfigStatusItem;

            if (item != null)
            {
                if (_logger.IsDebugEnabled)
                {
                    _logger.DebugFormat("Saving FM4 module configuration data: objectId = {0}, statusId = {1}, differential = {2}", _objectId, item.StatusId, differential);
                }

                // The panels are pulled first, then a filtered copy is built. The attribute
                // mapping is applied to that copy.
                PullData();
                DataSet dataSetToSave = FilterConfigurationDataSet();
                Jalterex.Data.DataUtil.SetAttributeMapping(dataSetToSave);
                // A template is saved under _configurationId with status Editing, whatever status
                // is selected. An object is saved with the selected status.
                if (GlobalTemplateConfigurationMode)
                {
                    SessionData.Service.SaveConfigurationAsGlobalTemplate(_configurationId, TrackData.ClientId, item.ConfigurationName, dataSetToSave, (int)ConfigurationStatus.Editing, (int)ModuleType.FM3X, differential, sendMethod);
                }
                else
                {
                    SessionData.Service.SaveFm4Configuration(_objectId, dataSetToSave, item.StatusId, differential, sendMethod);
                }
            }
        } //end of SaveConfiguration()

        /// <summary>
        /// Save current configuration to configurations folder
        /// </summary>
        /// <returns>Saved template configurations id</returns>
        private int SaveAsTemplate()
        {
            // Returns -1 with no selection, 0 when the dialog is cancelled, and otherwise the id
            // from the service. The caller reloads only for ids above 0.
            ConfigurationStatusItem item = CurrentConfigStatusItem;

            if (item != null)
            {
                int configurationTemplateId = 0;
                var objectSelector = new ObjectSelector(ModuleType.FM3X);
                objectSelector.SaveGlobalCheckboxVisible = true;
                                   
                if (objectSelector.ShowDialog(this) == DialogResult.OK)
                {
                    PullData();
                    // The checkbox chooses between one global template, saved with id -1 and the
                    // object's module type, and a template for the objects picked in the dialog.
                    if (objectSelector.SaveGlobal)
                    {
                        int moduleType = ObjectData.Instance.GetObjectModuleType(_objectId);
                        configurationTemplateId = SessionData.Service.SaveConfigurationAsGlobalTemplate(-1, TrackData.ClientId, objectSelector.TemplateName, FilterConfigurationDataSet(), item.StatusId, moduleType, false, 0);
                    }
                    else
                    {
                        configurationTemplateId = SessionData.Service.SaveConfigurationAsTemplate(objectSelector.SelectedObjects, FilterConfigurationDataSet(), item.StatusId);
                    }
                           
                    infoToolStripStatusLabel.Text = tavl.Properties.Resources.ConfigAsTemplateSaved;
                }
                return configurationTemplateId;
            }
            return -1;
        } //end of SaveAsTemplate()

        /// <summary>
        /// Filter configuration dataSet leaving only actual rows.
        /// </summary>
        private DataSet FilterConfigurationDataSet()
        {
            // Works on a copy, so _configuration keeps all its tables and rows for further editing
            // after a save.
            ConfigurationStatusItem item = CurrentConfigStatusItem;

            // current configuration is a copy of dataSource for configuration
            var result = _configuration.Copy();

            // These mapping and lookup tables are left out of the copy that is sent to the
            // service.
            if (result.Tables.Contains("FM4IOPROPERTYMAPPING"))
            {
                result.Tables.Remove("FM4IOPROPERTYMAPPING");
            }

            if (result.Tables.Contains("FM4CANINPUTMAPPING"))
            {
                result.Tables.Remove("FM4CANINPUTMAPPING");
            }

            if (result.Tables.Contains("CONFIGURATIONPARAMETER"))
            {
                result.Tables.Remove("CONFIGURATIONPARAMETER");
            }

            if (result.Tables.Contains("DATASOURCE"))
            {
                result.Tables.Remove("DATASOURCE");
            }

            if (result.Tables.Contains("CLIENTDATASOURCE"))
            {
                result.Tables.Remove("CLIENTDATASOURCE");
            }

            if (result.Tables.Contains("SUBSCRIBEDDATA"))
            {
                result.Tables.Remove("SUBSCRIBEDDATA");
            }

            // Values of other configurations are only marked Deleted here. The AcceptChanges call
            // below then drops them from the copy.
            if (result.Tables.Contains("CONFIGURATIONVALUE"))
            {
                var table = result.Tables["CONFIGURATIONVALUE"];
                var rows = table.Select(string.Format(CultureInfo.InvariantCulture, "ConfigurationId <> {0}", item.ConfigurationId));
                for (int i = 0; i < rows.Length; i++)
                {
                    rows[i].Delete();
                }
            }

            //delete not our record with bindings
            if (result.Tables.Contains("EVENTCONFIGURATION"))
            {
                // Rows.Remove shifts the later rows down, so i advances only past a row that
                // stays. Example with the selected configuration 40 and rows A(40), B(41), C(40):
                // A stays and i becomes 1, B is removed and C moves to index 1, C stays and i
                // becomes 2, and the loop ends.
                int i = 0;
                while (i < result.Tables["EVENTCONFIGURATION"].Rows.Count)
                {
                    var row = result.Tables["EVENTCONFIGURATION"].Rows[i];
                    // Rows already marked Deleted are skipped by the check, since reading a
                    // current value from them throws.
                    if (row.RowState != DataRowState.Deleted && (int)row["ConfigurationId"] != item.ConfigurationId)
                    {
                        result.Tables["EVENTCONFIGURATION"].Rows.Remove(row);
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            // AcceptChanges removes every row marked Deleted and marks the rest Unchanged, so the
            // copy holds only the current rows of the kept tables.
            result.AcceptChanges();
            
            return result;
        } //end of FilterConfigurationDataSet()

        /// <summary>
        /// Used before a reload, so both error icons and the shared _hasError flag start clear.
        /// </summary>
        private void ClearAllErrors()
        {
            eventTransportErrorProvider.Clear();
			eventConfigurationErrorProvider.Clear();
            _hasError = false;
        }
        #endregion

        /// <summary>
        /// Only expands, which shows the transport grid that holds an error. Once _sized is true,
        /// further calls change nothing.
        /// </summary>
        private void ShowEventTransports()
        {
            if (!_sized)
            {
                Width += ExSize;
                _sized = true;
                detailsButton.Text = tavl.Properties.Resources.DetailsCollapse;
            }
        }
       
        /// <summary>
        /// Narrows the list of data sources offered for new events, and only while the events tab
        /// is shown. Sources that already have an event row in the current view are hidden. For an
        /// object whose status is not Editing, only the object's own sources remain.
        /// </summary>
        private void SetAvailableDataSourcesInEventConfiguration()
        {
            if (UserRights.GetInstance().CanConfigureEvents() && (tabControl.SelectedTab == eventsTabPage))
            {
                ConfigurationStatusItem item = CurrentConfigStatusItem;
                var builder = new StringBuilder();

                if (_clientDataSourceDataView != null && item != null)
                {
                    if (_eventConfigurationDataView != null && _eventConfigurationDataView.Count > 0)
                    {
                        // Example: events for sources 12 and 15 build "ClientDataSourceId NOT
                        // IN('12', '15', ". Removing the last two characters and adding ')' gives
                        // "NOT IN('12', '15')".
                        builder.Append("ClientDataSourceId NOT IN(");
                        foreach (DataRowView eventConfigurationRow in _eventConfigurationDataView)
                        {
                            builder.Append("'");
                            builder.Append(eventConfigurationRow["ClientDataSourceId"]);
                            builder.Append("'");
                            builder.Append(", ");
                        }
                        builder.Remove(builder.Length - 2, 2);
                        builder.Append(')');
                    }
                    // This part is joined with AND when an exclusion exists, and otherwise stands
                    // alone. An empty object list again becomes IN ('-1').
                    if (!GlobalTemplateConfigurationMode && item.Status != ConfigurationStatus.Editing)
                    {
                        var b = new StringBuilder();
                        foreach (Int32 e in _objectClientDataSourceIdList)
                        {
                            if (b.Length > 0)
                            {
                                b.Append(",");
                            }
                            b.AppendFormat("'{0}'", e);
                        }
                        if (b.Length == 0)
                            b.AppendFormat("'{0}'", -1);
                        if (builder.Length > 0)
                        {
                            builder.Append(" AND ");
                        }
                        builder.AppendFormat("ClientDataSourceId IN ({0})", b);
                    }
                    // An empty string clears the filter, so every client data source is listed.
                    _clientDataSourceDataView.RowFilter = builder.ToString();
                }
            }
        }

        /// <summary>
        /// Shows only the transports of the event under the grid's current row. The event is found
        /// by using the grid row index as an index into the event view. When that index falls
        /// outside the view, the -1 filter shows no transports.
        /// </summary>
        private void SetEventTransportFilter()
        {
            if (UserRights.GetInstance().CanConfigureEvents() && _eventTransportDataView != null && eventsDataGrid.CurrentRow != null)
            {
                if (eventsDataGrid.CurrentRow.Index > -1 && _eventConfigurationDataView != null && _eventConfigurationDataView.Count > eventsDataGrid.CurrentRow.Index)
                {
                    var filter = "EventConfigurationId = " + _eventConfigurationDataView[eventsDataGrid.CurrentRow.Index]["EventConfigurationId"];
                    _eventTransportDataView.RowFilter = filter;
                }
                else
                {
                    _eventTransportDataView.RowFilter = "EventConfigurationId = -1";
                }
            }
        }

        private void TrySaveConfiguration(bool differential, Int32 sendMethod)
        {
            // Moving focus through the events grid to a button raises Validating on the grids, so
            // _hasError reflects the latest cell edits before it is checked. The edited row is
            // ended here: Mono's grid leaves it pending, and the save copies only ended values.
            eventsDataGrid.Focus();
            saveFullButton.Focus();
            BindingContext[_eventConfigurationDataView].EndCurrentEdit();
            // CurrentConfigStatusItem is read only after the grids have validated, so a failed
            // validation stops the save before any question is asked.
            ConfigurationStatusItem item = CurrentConfigStatusItem;
            if (!_hasError && item != null)
            {
                // An object save asks for confirmation, with No as the default button. A template
                // save goes ahead without asking.
                bool canSave = false;
                if (!GlobalTemplateConfigurationMode)
                {
                    string question = string.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.SaveAsNewConfigQ, item.ConfigurationName);
                    DialogResult answer = RtlAwareMessageBox.Show(this, question, tavl.Properties.Resources.Save, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

                    if (answer == DialogResult.Yes)
                    {
                        canSave = true;
                    }
                }
                else
                {
                    canSave = true;
                }

                if (canSave)
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        // After a successful save, everything is reloaded from the server. This
                        // also resets errors and selects the first status again.
                        SaveConfiguration(differential, sendMethod);
                        LoadConfiguration();
                    }
                    catch (System.Web.Services.Protocols.SoapException ex)
                    {
                        Telleza.SoapUtilities.SoapErrorInfo errorInfo = Telleza.SoapUtilities.SoapExceptionParser.ExtractError(ex);
                        // Only the SMS limit fault is shown as a notice. Any other SOAP fault is
                        // rethrown to the caller, and finally still restores the cursor.
                        if (errorInfo.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
                        {
                            RtlAwareMessageBox.Show(MainForm.Instance, tavl.Properties.Resources.ConfigSendingRestrictedOfSms, tavl.Properties.Resources.NotificationDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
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

        private void EventTransportTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // Fills the link of a transport row as it is created, using the event under the grid's
            // current row. The id is assigned as a string, which the column converts to its own
            // type.
            if (eventsDataGrid.CurrentRow != null && eventsDataGrid.CurrentRow.Index > -1)
            {
                e.Row["EventConfigurationId"] = _eventConfigurationDataView[eventsDataGrid.CurrentRow.Index]["EventConfigurationId"].ToString();
            }
        }

        #region ConfigurationForm Controls
        /// <summary>
        /// Runs on Load, after the constructor has set object or template mode.
        /// </summary>
        private void ConfigurationForm_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            LoadConfiguration();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The full save sends differential false. The send method comes from the combo box only
        /// when it is visible, and is 0 otherwise.
        /// </summary>
        private void saveFullButton_Click(object sender, EventArgs e)
        {
            Int32 sendMethod = 0;
            if (sendMethodComboBox.Visible)
            {
                sendMethod = Convert.ToInt32(sendMethodComboBox.SelectedValue, CultureInfo.InvariantCulture.NumberFormat);
            }
            TrySaveConfiguration(false, sendMethod);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reloading discards unsaved edits, because _configuration is replaced with the server
        /// copy.
        /// </summary>
        private void updateFromServerButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            LoadConfiguration();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// One-click activation switches the status. The panels pull their edits before the
        /// refilter, then the iopanel lock is checked again against the new event view.
        /// </summary>
        private void configurationStatusesListView_ItemActivate(object sender, EventArgs e)
        {
            SetFilter(true);
			propertyInputComboBox_SelectedIndexChanged(iopanel.propertyInputComboBox, new EventArgs());
        }
        private void saveAsTemplateButton_Click(object sender, EventArgs e)
        {
            // Reloads only when a template id above 0 came back.
            if (SaveAsTemplate() > 0)
            {
                LoadConfiguration();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Toggles between expanded and collapsed by ExSize and updates the button caption to
        /// match.
        /// </summary>
        private void detailsButton_Click(object sender, EventArgs e)
        {
            if (!_sized)
            {
                Width += ExSize;
                _sized = true;
                detailsButton.Text = tavl.Properties.Resources.DetailsCollapse;
            }
            else
            {
                Width -= ExSize;
                _sized = false;
                detailsButton.Text = tavl.Properties.Resources.DetailsExpand;
            }
        }

        /// <summary>
        /// On leaving the first tab, the details button is hidden and the form collapses if it was
        /// expanded, so the width stays in line with _sized.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAvailableDataSourcesInEventConfiguration();

            if (tabControl.SelectedIndex == 0)
            {
                detailsButton.Visible = true;
            }
            else
            {
                detailsButton.Visible = false;
                if (_sized)
                {
                    Width -= ExSize;
                    detailsButton.Text = tavl.Properties.Resources.DetailsExpand;
                    _sized = false;
                }
            }
        }

        /// <summary>
        /// Builds an event row for the data source selected in the list. It has zero thresholds,
        /// Critical true, both ends of the active period set to now, and Condition 0 when that
        /// column exists.
        /// </summary>
        private void addEventButton_Click(object sender, EventArgs e)
        {
            var item = CurrentConfigStatusItem;

            if (item != null && eventConfigurationAvailableDataListBox.SelectedIndex > -1)
            {
                var newRow = _eventConfigurationDataView.Table.NewRow();
                // The list is bound to _clientDataSourceDataView, so its selected index addresses
                // the same row in that view.
                var sourceRow = _clientDataSourceDataView[eventConfigurationAvailableDataListBox.SelectedIndex];

                // StatusId and ConfigurationId are copied from the selected status, so the new row
                // passes the current event filter and shows up at once.
                newRow["EventConfigurationId"] = NewEventConfigurationId(_eventConfigurationDataView);
                newRow["StatusId"] = item.StatusId;
                newRow["ConfigurationId"] = item.ConfigurationId;
                newRow["ClientDataSourceId"] = sourceRow["ClientDataSourceId"];
                newRow["SourceName"] = sourceRow["Name"];

                newRow["Low"] = 0;
                newRow["High"] = 0;
                newRow["Critical"] = true;
                newRow["ActiveFrom"] = DateTime.Now;
                newRow["ActiveTo"] = DateTime.Now;
				if (_eventConfigurationDataView.Table.Columns.Contains("Condition"))
				{
					newRow["Condition"] = 0;
				}

                _eventConfigurationDataView.Table.Rows.Add(newRow);
			}

            // The list is refreshed so the source just used disappears from it. Then the transport
            // filter and the iopanel lock follow the new row.
            SetAvailableDataSourcesInEventConfiguration();
            SetEventTransportFilter();

			propertyInputComboBox_SelectedIndexChanged(iopanel.propertyInputComboBox, new EventArgs());
		}

	    /// <summary>
	    /// Maps a ClientDataSourceId to an IOProperty number. DATASOURCE gives the SourceNameId,
	    /// and the FM4IOPROPERTYMAPPING row with that DataSourceNameId gives IOProperty. Returns -1
	    /// when no data source row matches, and 0 when the data source view was never loaded.
	    /// </summary>
	    public int getBindingNumber(object clientDataSourceID)
	    {
		    int count = 0;
			if (_dataSourceDataView != null)
			{
				DataRow[] rows = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceID);
				if (rows.Length <= 0)
				{
					return -1;
				}
				object dataSourceNameID = rows[0]["SourceNameId"];
				
				rows = _configuration.Tables["FM4IOPROPERTYMAPPING"].DefaultView.Table.Select(
					"DataSourceNameId=" + dataSourceNameID);
				// Only the first mapping row for the data source name is read.
				count = Convert.ToInt32(rows[0]["IOProperty"]);
			}
		    return count;
	    }

		/// <summary>
		/// Uses the same lookup as getBindingNumber, then moves iopanel's binding source to
		/// position IOProperty and turns that record's IOOperand into its condition caption. Moving
		/// the position changes which record Table_RowChanged writes to. IOOperand values other
		/// than 0 to 4, or a missing view, return null.
		/// </summary>
		public object getBindingName(object clientDataSourceID)
		{
			object value = null;
			if (_dataSourceDataView != null)
			{
				DataRow[] rows = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceID);
				if (rows.Length <= 0)
				{
					return null;
				}
				object dataSourceNameID = rows[0]["SourceNameId"];

				rows = _configuration.Tables["FM4IOPROPERTYMAPPING"].DefaultView.Table.Select(
					"DataSourceNameId=" + dataSourceNameID);
				int iopropertyID = Convert.ToInt32(rows[0]["IOProperty"]);

				iopanel._bindingSource.Position = iopropertyID;

				DataRowView tempRecord = (DataRowView)iopanel._bindingSource.Current;
				switch (tempRecord["IOOperand"].ToString())
				{
					case "0":
						value = tavl.Properties.Resources.OnRangeExit;
						break;
					case "1":
						value = tavl.Properties.Resources.OnRangeEntrance;
						break;
					case "2":
						value = tavl.Properties.Resources.OnBoth;
						break;
					case "3":
						value = tavl.Properties.Resources.Monitoring;
						break;
					case "4":
						value = tavl.Properties.Resources.Hysteresis;
						break;
				}
			}
			return value;
		}

		/// <summary>
		/// Compares against the English captions exactly, including case. Localized captions and
		/// any other text give -1.
		/// </summary>
		private int getConditionIndex(string condition)
		{
			switch (condition)
			{
				case "On range exit":
					return 0;
				case "On range entrance":
					return 1;
				case "On both":
					return 2;
				case "Monitoring":
					return 3;
				case "Hysteresis":
					return 4;
			}
			return -1;
		}

        /// <summary>
        /// Deletes the transports shown for the current event, then the event row at the grid's
        /// current index. Without events rights, or with no current row, nothing changes.
        /// </summary>
        private void removeEventButton_Click(object sender, EventArgs e)
        {
            if (UserRights.GetInstance().CanConfigureEvents() && _eventConfigurationDataView != null && eventsDataGrid.CurrentRow != null)
            {
                if (eventsDataGrid.CurrentRow.Index < _eventConfigurationDataView.Count && eventsDataGrid.CurrentRow.Index >= 0)
                {
                    // The count is taken first, and index 0 is deleted each time, because every
                    // deleted row drops out of the filtered view and the next row moves up to
                    // index 0.
                    int count = _eventTransportDataView.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _eventTransportDataView.Delete(0);
                    }
                    _eventConfigurationDataView.Delete(eventsDataGrid.CurrentRow.Index);
                }
                // The deleted event's data source becomes available again in the list, and the
                // transport filter and iopanel lock are updated.
                SetAvailableDataSourcesInEventConfiguration();
                SetEventTransportFilter();

				propertyInputComboBox_SelectedIndexChanged(iopanel.propertyInputComboBox, new EventArgs());
            }
        }

        /// <summary>
        /// Refreshes the transport filter, then makes the threshold columns read-only when the data
        /// source under the current row is digital.
        /// </summary>
        private void eventsDataGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            SetEventTransportFilter();

            if (eventsDataGrid.CurrentRow != null && eventsDataGrid.CurrentRow.Index > -1)
            {
                // ToTable copies the view's rows in view order, so the grid row index selects the
                // same event.
                DataRow eventConfigurationRow = _eventConfigurationDataView.ToTable().Rows[eventsDataGrid.CurrentRow.Index];
                DataRow[] rows = _clientDataSourceDataView.Table.Select("ClientDataSourceId =" + eventConfigurationRow["ClientDataSourceId"]);
                if (rows.Length > 0)
                {
                    // Both threshold text columns follow the Digital flag of the first matching
                    // client data source. When no source matches, they keep their previous state.
                    dataGridTextBoxColumn2.ReadOnly = (bool)rows[0]["Digital"];
                    dataGridTextBoxColumn3.ReadOnly = (bool)rows[0]["Digital"];
                }
            }
        }

        /// <summary>
        /// Checks each visible transport address against the Regexp of its transport type. The
        /// first mismatch sets the error, switches to the events tab, expands the details, cancels
        /// the focus change and sets _hasError. Rows with no TransportId, or with a TransportId not
        /// found in ALLEVENTTRANSPORT, are not checked.
        /// </summary>
        private void eventTransportDataGrid_Validating(object sender, CancelEventArgs e)
        {
            foreach (DataRowView row in _eventTransportDataView)
            {
                if (row["TransportId"] != DBNull.Value)
                {
                    DataRow[] transportRows = _allEventTransportDataView.Table.Select("TransportId = " + row["TransportId"]);
                    if (transportRows.Length > 0)
                    {
                        // The pattern and the Comment shown in the error both come from the
                        // transport's row in ALLEVENTTRANSPORT.
                        var regex = new System.Text.RegularExpressions.Regex(transportRows[0]["Regexp"].ToString());
                        if (!regex.IsMatch(row["Address"].ToString()))
                        {
                            eventTransportErrorProvider.SetIconAlignment(eventTransportDataGrid, ErrorIconAlignment.TopRight);
                            var message = string.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.EventTransportError, tavl.Properties.Resources.EventAddress, row["Address"], Environment.NewLine, transportRows[0]["Comment"]);
                            eventTransportErrorProvider.SetError(eventTransportDataGrid, message);
                            tabControl.SelectedTab = eventsTabPage;
                            ShowEventTransports();
                            e.Cancel = true;
                            _hasError = true;
                            return;
                        }
                    }
                }
            }
            // Every row matched its pattern, so the icon and the shared flag are cleared.
            eventTransportErrorProvider.Clear();
            _hasError = false;
        }

        /// <summary>
        /// Low and High of every visible event must parse as numbers in the current culture, and
        /// the first failure ends the loop. NumberStyles.Float allows a decimal point and an
        /// exponent but no group separator. For example, "1,5" fails under a culture whose decimal
        /// separator is a period.
        /// </summary>
        private void eventsDataGrid_Validating(object sender, CancelEventArgs e)
        {
            if (_eventConfigurationDataView == null) return;

            var culture = CultureInfo.CurrentCulture;
            var style = NumberStyles.Float; 
            var field = string.Empty;
            var value = string.Empty;
            double dValue = Double.NaN;
            for (int i = 0; i < _eventConfigurationDataView.Count; i++)
            {
                DataRowView row = _eventConfigurationDataView[i];

                if (row["Low"] == null || row["Low"] == DBNull.Value || !double.TryParse(row["Low"].ToString(), style, culture, out dValue))
                {
                    field = tavl.Properties.Resources.FieldMin;
                    // A failed TryParse leaves 0 in dValue, and a null or DBNull cell leaves the
                    // value it already held. The message shows that number rather than the cell
                    // text.
                    value = dValue.ToString(culture);
                    e.Cancel = true;
                    break;
                }
                // Reset, so a null High reports NaN rather than the Low value just parsed.
                dValue = double.NaN;
                if (row["High"] == null || row["High"] == DBNull.Value || !double.TryParse(row["High"].ToString(), style, culture, out dValue))
                {
                    field = tavl.Properties.Resources.FieldMax;
                    value = dValue.ToString(culture);
                    e.Cancel = true;
                    break;
                }
            }

            // The icon sits at the grid's top left, and _hasError stops TrySaveConfiguration until
            // the grid validates without errors.
            if (e.Cancel)
            {
                eventConfigurationErrorProvider.SetIconAlignment(eventsDataGrid, ErrorIconAlignment.TopLeft);
                eventConfigurationErrorProvider.SetError(eventsDataGrid, string.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.ErrorInDataGridFieldFormat, field, value));
                _hasError = true;
            }
        }

        /// <summary>
        /// Validated runs only after a Validating that was not cancelled, so this clears the error
        /// once a pass succeeds.
        /// </summary>
        private void eventsDataGrid_Validated(object sender, EventArgs e)
        {
            eventConfigurationErrorProvider.Clear();
            _hasError = false;
        }

        private void eventTransportDataGrid_Validated(object sender, EventArgs e)
        {
            eventTransportErrorProvider.Clear();
            _hasError = false;
        }

        /// <summary>
        /// The changes save sends differential true and otherwise follows the same path as the full
        /// save.
        /// </summary>
        private void saveChangesButton_Click(object sender, EventArgs e)
        {
            Int32 sendMethod = 0;
            if (sendMethodComboBox.Visible)
            {
                sendMethod = Convert.ToInt32(sendMethodComboBox.SelectedValue, CultureInfo.InvariantCulture.NumberFormat);
            }
            TrySaveConfiguration(true, sendMethod);
        }
        #endregion
        #endregion

        #region Overrides
        /// <summary>
        /// Disposes the designer container, which holds the two error providers, before disposing
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {   
            if (disposing && components != null)
            {
                components.Dispose();    
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Designer
        /// <summary>
        /// Builds the controls, applies text, sizes and positions from the form's resources, and
        /// wires the handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GHConfigurationForm));
            this.configurationStatusesListView = new System.Windows.Forms.ListView();
            this.configurationColumn = new System.Windows.Forms.ColumnHeader();
            this.dateColumn = new System.Windows.Forms.ColumnHeader();
            this.differentialColumn = new System.Windows.Forms.ColumnHeader();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.infoToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.objectToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dataUpdatedAtToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxConditionColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn7 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.saveFullButton = new System.Windows.Forms.Button();
            this.updateFromServerButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.saveAsTemplateButton = new System.Windows.Forms.Button();
            this.eventTransportDataGrid = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle2 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.eventTransportDataGridColumn = new DataGridComboBoxColumn();
            this.messageDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.detailsButton = new System.Windows.Forms.Button();
            this.saveChangesButton = new System.Windows.Forms.Button();
            this.sendMethodLabel = new System.Windows.Forms.Label();
            this.sendMethodComboBox = new System.Windows.Forms.ComboBox();
            this.eventTransportErrorProvider = new ErrorProviderFix(this.components);
            this.eventsTabPage = new System.Windows.Forms.TabPage();
            this.eventsDataGrid = new System.Windows.Forms.DataGridView();
            this.SourceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Low = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.High = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Condition = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ActiveFrom = new Jalterex.Windows.Forms.DataGridViewCalendarColumn();
            this.ActiveTo = new Jalterex.Windows.Forms.DataGridViewCalendarColumn();
            this.EventConfigurationId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConfigurationId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClientDataSourceId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Critical = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.a0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.a1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.a2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.a3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.removeEventButton = new System.Windows.Forms.Button();
            this.addEventButton = new System.Windows.Forms.Button();
            this.eventConfigurationAvailableDataListBox = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportErrorProvider)).BeginInit();
            this.eventsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventsDataGrid)).BeginInit();
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventConfigurationErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // configurationStatusesListView
            // 
            this.configurationStatusesListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            resources.ApplyResources(this.configurationStatusesListView, "configurationStatusesListView");
            this.configurationStatusesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.configurationColumn,
            this.dateColumn,
            this.differentialColumn});
            this.configurationStatusesListView.FullRowSelect = true;
            this.configurationStatusesListView.GridLines = true;
            this.configurationStatusesListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("configurationStatusesListView.Items")))});
            this.configurationStatusesListView.MultiSelect = false;
            this.configurationStatusesListView.Name = "configurationStatusesListView";
            this.configurationStatusesListView.UseCompatibleStateImageBehavior = false;
            this.configurationStatusesListView.View = System.Windows.Forms.View.Details;
            this.configurationStatusesListView.ItemActivate += new System.EventHandler(this.configurationStatusesListView_ItemActivate);
            // 
            // configurationColumn
            // 
            resources.ApplyResources(this.configurationColumn, "configurationColumn");
            // 
            // dateColumn
            // 
            resources.ApplyResources(this.dateColumn, "dateColumn");
            // 
            // differentialColumn
            // 
            resources.ApplyResources(this.differentialColumn, "differentialColumn");
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.SizingGrip = false;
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
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.DataGrid = null;
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn1,
            this.dataGridTextBoxColumn2,
            this.dataGridTextBoxColumn3,
            this.dataGridTextBoxColumn4,
            this.dataGridTextBoxConditionColumn,
            this.dataGridTextBoxColumn6,
            this.dataGridTextBoxColumn7});
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // dataGridTextBoxColumn1
            // 
            this.dataGridTextBoxColumn1.FormatInfo = null;
            resources.ApplyResources(this.dataGridTextBoxColumn1, "dataGridTextBoxColumn1");
            this.dataGridTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridTextBoxColumn2
            // 
            this.dataGridTextBoxColumn2.FormatInfo = null;
            resources.ApplyResources(this.dataGridTextBoxColumn2, "dataGridTextBoxColumn2");
            // 
            // dataGridTextBoxColumn3
            // 
            this.dataGridTextBoxColumn3.FormatInfo = null;
            resources.ApplyResources(this.dataGridTextBoxColumn3, "dataGridTextBoxColumn3");
            // 
            // dataGridTextBoxColumn4
            // 
            this.dataGridTextBoxColumn4.FormatInfo = null;
            resources.ApplyResources(this.dataGridTextBoxColumn4, "dataGridTextBoxColumn4");
            this.dataGridTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridTextBoxConditionColumn
            // 
            this.dataGridTextBoxConditionColumn.FormatInfo = null;
            resources.ApplyResources(this.dataGridTextBoxConditionColumn, "dataGridTextBoxConditionColumn");
            this.dataGridTextBoxConditionColumn.ReadOnly = true;
            // 
            // dataGridTextBoxColumn6
            // 
            this.dataGridTextBoxColumn6.FormatInfo = null;
            resources.ApplyResources(this.dataGridTextBoxColumn6, "dataGridTextBoxColumn6");
            // 
            // dataGridTextBoxColumn7
            // 
            this.dataGridTextBoxColumn7.FormatInfo = null;
            resources.ApplyResources(this.dataGridTextBoxColumn7, "dataGridTextBoxColumn7");
            // 
            // saveFullButton
            // 
            resources.ApplyResources(this.saveFullButton, "saveFullButton");
            this.saveFullButton.Name = "saveFullButton";
            this.saveFullButton.Click += new System.EventHandler(this.saveFullButton_Click);
            // 
            // updateFromServerButton
            // 
            resources.ApplyResources(this.updateFromServerButton, "updateFromServerButton");
            this.updateFromServerButton.Name = "updateFromServerButton";
            this.updateFromServerButton.UseVisualStyleBackColor = true;
            this.updateFromServerButton.Click += new System.EventHandler(this.updateFromServerButton_Click);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.CausesValidation = false;
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // saveAsTemplateButton
            // 
            resources.ApplyResources(this.saveAsTemplateButton, "saveAsTemplateButton");
            this.saveAsTemplateButton.Name = "saveAsTemplateButton";
            this.saveAsTemplateButton.UseVisualStyleBackColor = true;
            this.saveAsTemplateButton.Click += new System.EventHandler(this.saveAsTemplateButton_Click);
            // 
            // eventTransportDataGrid
            // 
            this.eventTransportDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.eventTransportDataGrid, "eventTransportDataGrid");
            this.eventTransportDataGrid.Name = "eventTransportDataGrid";
            this.eventTransportDataGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle2});
            this.eventTransportDataGrid.Validating += new System.ComponentModel.CancelEventHandler(this.eventTransportDataGrid_Validating);
            this.eventTransportDataGrid.Validated += new System.EventHandler(this.eventTransportDataGrid_Validated);
            // 
            // dataGridTableStyle2
            // 
            this.dataGridTableStyle2.DataGrid = this.eventTransportDataGrid;
            this.dataGridTableStyle2.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn5,
            this.eventTransportDataGridColumn,
            this.messageDataGridTextBoxColumn});
            this.dataGridTableStyle2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // dataGridTextBoxColumn5
            // 
            this.dataGridTextBoxColumn5.FormatInfo = null;
            resources.ApplyResources(this.dataGridTextBoxColumn5, "dataGridTextBoxColumn5");
            // 
            // eventTransportDataGridColumn
            // 
            this.eventTransportDataGridColumn.FormatInfo = null;
            resources.ApplyResources(this.eventTransportDataGridColumn, "eventTransportDataGridColumn");
            // 
            // messageDataGridTextBoxColumn
            // 
            this.messageDataGridTextBoxColumn.FormatInfo = null;
            resources.ApplyResources(this.messageDataGridTextBoxColumn, "messageDataGridTextBoxColumn");
            // 
            // detailsButton
            // 
            resources.ApplyResources(this.detailsButton, "detailsButton");
            this.detailsButton.CausesValidation = false;
            this.detailsButton.Name = "detailsButton";
            this.detailsButton.UseVisualStyleBackColor = true;
            this.detailsButton.Click += new System.EventHandler(this.detailsButton_Click);
            // 
            // saveChangesButton
            // 
            resources.ApplyResources(this.saveChangesButton, "saveChangesButton");
            this.saveChangesButton.Name = "saveChangesButton";
            this.saveChangesButton.UseVisualStyleBackColor = true;
            this.saveChangesButton.Click += new System.EventHandler(this.saveChangesButton_Click);
            // 
            // sendMethodLabel
            // 
            resources.ApplyResources(this.sendMethodLabel, "sendMethodLabel");
            this.sendMethodLabel.Name = "sendMethodLabel";
            // 
            // sendMethodComboBox
            // 
            this.sendMethodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sendMethodComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.sendMethodComboBox, "sendMethodComboBox");
            this.sendMethodComboBox.Name = "sendMethodComboBox";
            // 
            // eventTransportErrorProvider
            // 
            this.eventTransportErrorProvider.ContainerControl = this;
            // 
            // eventsTabPage
            // 
            this.eventsTabPage.Controls.Add(this.eventsDataGrid);
            this.eventsTabPage.Controls.Add(this.removeEventButton);
            this.eventsTabPage.Controls.Add(this.addEventButton);
            this.eventsTabPage.Controls.Add(this.eventConfigurationAvailableDataListBox);
            this.eventsTabPage.Controls.Add(this.label2);
            resources.ApplyResources(this.eventsTabPage, "eventsTabPage");
            this.eventsTabPage.Name = "eventsTabPage";
            this.eventsTabPage.UseVisualStyleBackColor = true;
            // 
            // eventsDataGrid
            // 
            this.eventsDataGrid.AllowUserToAddRows = false;
            this.eventsDataGrid.AllowUserToDeleteRows = false;
            this.eventsDataGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.eventsDataGrid, "eventsDataGrid");
            this.eventsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.eventsDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SourceName,
            this.Low,
            this.High,
            this.Condition,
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
            this.eventsDataGrid.MultiSelect = false;
            this.eventsDataGrid.Name = "eventsDataGrid";
            this.eventsDataGrid.RowHeadersVisible = false;
            this.eventsDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.eventsDataGrid.ShowEditingIcon = false;
            this.eventsDataGrid.VirtualMode = true;
            this.eventsDataGrid.CurrentCellChanged += new System.EventHandler(this.eventsDataGrid_CurrentCellChanged);
            this.eventsDataGrid.Validating += new System.ComponentModel.CancelEventHandler(this.eventsDataGrid_Validating);
            this.eventsDataGrid.Validated += new System.EventHandler(this.eventsDataGrid_Validated);
            // 
            // SourceName
            // 
            this.SourceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SourceName.DataPropertyName = "SourceName";
            resources.ApplyResources(this.SourceName, "SourceName");
            this.SourceName.Name = "SourceName";
            this.SourceName.ReadOnly = true;
            // 
            // Low
            // 
            this.Low.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Low.DataPropertyName = "Low";
            resources.ApplyResources(this.Low, "Low");
            this.Low.Name = "Low";
            // 
            // High
            // 
            this.High.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.High.DataPropertyName = "High";
            resources.ApplyResources(this.High, "High");
            this.High.Name = "High";
            // 
            // Condition
            // 
            this.Condition.DataPropertyName = "Condition";
            resources.ApplyResources(this.Condition, "Condition");
            this.Condition.Name = "Condition";
            // 
            // ActiveFrom
            // 
            ((System.Windows.Forms.DataGridViewColumn)this.ActiveFrom).DataPropertyName = "ActiveFrom";
            resources.ApplyResources(this.ActiveFrom, "ActiveFrom");
            ((System.Windows.Forms.DataGridViewColumn)this.ActiveFrom).Name = "ActiveFrom";
            // 
            // ActiveTo
            // 
            ((System.Windows.Forms.DataGridViewColumn)this.ActiveTo).DataPropertyName = "ActiveTo";
            resources.ApplyResources(this.ActiveTo, "ActiveTo");
            ((System.Windows.Forms.DataGridViewColumn)this.ActiveTo).Name = "ActiveTo";
            // 
            // EventConfigurationId
            // 
            this.EventConfigurationId.DataPropertyName = "EventConfigurationId";
            resources.ApplyResources(this.EventConfigurationId, "EventConfigurationId");
            this.EventConfigurationId.Name = "EventConfigurationId";
            // 
            // ConfigurationId
            // 
            this.ConfigurationId.DataPropertyName = "ConfigurationId";
            resources.ApplyResources(this.ConfigurationId, "ConfigurationId");
            this.ConfigurationId.Name = "ConfigurationId";
            // 
            // StatusId
            // 
            this.StatusId.DataPropertyName = "StatusId";
            resources.ApplyResources(this.StatusId, "StatusId");
            this.StatusId.Name = "StatusId";
            // 
            // ClientDataSourceId
            // 
            this.ClientDataSourceId.DataPropertyName = "ClientDataSourceId";
            resources.ApplyResources(this.ClientDataSourceId, "ClientDataSourceId");
            this.ClientDataSourceId.Name = "ClientDataSourceId";
            // 
            // Critical
            // 
            this.Critical.DataPropertyName = "Critical";
            resources.ApplyResources(this.Critical, "Critical");
            this.Critical.Name = "Critical";
            // 
            // a0
            // 
            this.a0.DataPropertyName = "a0";
            resources.ApplyResources(this.a0, "a0");
            this.a0.Name = "a0";
            // 
            // a1
            // 
            this.a1.DataPropertyName = "a1";
            resources.ApplyResources(this.a1, "a1");
            this.a1.Name = "a1";
            // 
            // a2
            // 
            this.a2.DataPropertyName = "a2";
            resources.ApplyResources(this.a2, "a2");
            this.a2.Name = "a2";
            // 
            // a3
            // 
            this.a3.DataPropertyName = "a3";
            resources.ApplyResources(this.a3, "a3");
            this.a3.Name = "a3";
            // 
            // removeEventButton
            // 
            this.removeEventButton.CausesValidation = false;
            resources.ApplyResources(this.removeEventButton, "removeEventButton");
            this.removeEventButton.Name = "removeEventButton";
            this.removeEventButton.UseVisualStyleBackColor = true;
            this.removeEventButton.Click += new System.EventHandler(this.removeEventButton_Click);
            // 
            // addEventButton
            // 
            resources.ApplyResources(this.addEventButton, "addEventButton");
            this.addEventButton.Name = "addEventButton";
            this.addEventButton.UseVisualStyleBackColor = true;
            this.addEventButton.Click += new System.EventHandler(this.addEventButton_Click);
            // 
            // eventConfigurationAvailableDataListBox
            // 
            this.eventConfigurationAvailableDataListBox.FormattingEnabled = true;
            resources.ApplyResources(this.eventConfigurationAvailableDataListBox, "eventConfigurationAvailableDataListBox");
            this.eventConfigurationAvailableDataListBox.Name = "eventConfigurationAvailableDataListBox";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.eventsTabPage);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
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
            ((System.Windows.Forms.DataGridViewColumn)this.dataGridViewCalendarColumn1).DataPropertyName = "ActiveFrom";
            resources.ApplyResources(this.dataGridViewCalendarColumn1, "dataGridViewCalendarColumn1");
            ((System.Windows.Forms.DataGridViewColumn)this.dataGridViewCalendarColumn1).Name = "dataGridViewCalendarColumn1";
            // 
            // dataGridViewCalendarColumn2
            // 
            ((System.Windows.Forms.DataGridViewColumn)this.dataGridViewCalendarColumn2).DataPropertyName = "ActiveTo";
            resources.ApplyResources(this.dataGridViewCalendarColumn2, "dataGridViewCalendarColumn2");
            ((System.Windows.Forms.DataGridViewColumn)this.dataGridViewCalendarColumn2).Name = "dataGridViewCalendarColumn2";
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
            // GHConfigurationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.sendMethodComboBox);
            this.Controls.Add(this.sendMethodLabel);
            this.Controls.Add(this.saveChangesButton);
            this.Controls.Add(this.detailsButton);
            this.Controls.Add(this.eventTransportDataGrid);
            this.Controls.Add(this.saveAsTemplateButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.updateFromServerButton);
            this.Controls.Add(this.saveFullButton);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.configurationStatusesListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GHConfigurationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.ConfigurationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportErrorProvider)).EndInit();
            this.eventsTabPage.ResumeLayout(false);
            this.eventsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventsDataGrid)).EndInit();
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eventConfigurationErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Container that the two error providers join and that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// One-click activation raises ItemActivate on a single click, which switches the status at
        /// once.
        /// </summary>
        private System.Windows.Forms.ListView configurationStatusesListView;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ColumnHeader configurationColumn;
        private System.Windows.Forms.ColumnHeader dateColumn;
        private System.Windows.Forms.Button saveFullButton;
        private System.Windows.Forms.Button updateFromServerButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Button saveAsTemplateButton;
		private System.Windows.Forms.ToolStripStatusLabel objectToolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel dataUpdatedAtToolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel infoToolStripStatusLabel;
		private System.Windows.Forms.DataGrid eventTransportDataGrid;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle2;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
        private DataGridComboBoxColumn eventTransportDataGridColumn;
        private System.Windows.Forms.DataGridTextBoxColumn messageDataGridTextBoxColumn;
        private System.Windows.Forms.Button detailsButton;
        private ErrorProviderFix eventTransportErrorProvider;
        private ErrorProviderFix eventConfigurationErrorProvider;
		private System.Windows.Forms.ColumnHeader differentialColumn;
        private System.Windows.Forms.Button saveChangesButton;
        private System.Windows.Forms.ComboBox sendMethodComboBox;
        private System.Windows.Forms.Label sendMethodLabel;
        public System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxConditionColumn;
        public System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
        public System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn6;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn7;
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
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage eventsTabPage;
        private System.Windows.Forms.DataGridView eventsDataGrid;
		private System.Windows.Forms.Button removeEventButton;
		private System.Windows.Forms.Button addEventButton;
		private System.Windows.Forms.ListBox eventConfigurationAvailableDataListBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SourceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Low;
        private System.Windows.Forms.DataGridViewTextBoxColumn High;
        /// <summary>
        /// Combo box column bound to the Condition field. Its key and caption pairs come from
        /// LoadEventConfigration, and its cell template comes from the constructor.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn Condition;
        private Jalterex.Windows.Forms.DataGridViewCalendarColumn ActiveFrom;
        private Jalterex.Windows.Forms.DataGridViewCalendarColumn ActiveTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn EventConfigurationId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConfigurationId;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClientDataSourceId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Critical;
        private System.Windows.Forms.DataGridViewTextBoxColumn a0;
        private System.Windows.Forms.DataGridViewTextBoxColumn a1;
        private System.Windows.Forms.DataGridViewTextBoxColumn a2;
        private System.Windows.Forms.DataGridViewTextBoxColumn a3;
    }
}
