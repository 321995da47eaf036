/*
 * Lets the user view and edit one tracked object's module and event configuration, or a global
 * configuration template, held in a single DataSet from the web service. LoadConfiguration fetches
 * the DataSet and builds a DataView for each known table. It then fills the status list, selects
 * the first status and binds the events grid and the module panels. SetFilter narrows every view
 * and panel to the selected status and configuration id. Edits to event rows are written back into
 * CONFIGURATIONVALUE rows by Table_RowChanged, and saving sends a trimmed copy of the DataSet to
 * the service and then reloads. User rights decide which tabs, buttons and panels exist at all.
 */
namespace tavl.FM4Configuration.FM2
{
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
    using tavl;
    using Jalterex.Data;
    using Jalterex.Logging;
    using Jalterex.Windows.Forms;
    using Telleza.Common;
    using Telleza.Common.Track;
    using Telleza.SoapUtilities;
    using Properties = tavl.Properties.Resources;
    using telleza.FM4Configuration.FM2;

    /// <summary>
    /// Form for viewing and editing module and event configuration.
    /// </summary>
    public class ConfigurationForm : ConfigurationFormBase
    {
        /// <summary>
        /// Logger
        /// </summary>
        private ILog _logger;

        // IDs needed for saving current configuration
        private int _objectId;
        /// <summary>
        /// In template mode this comes from the constructor and is then replaced by the
        /// ConfigurationId of the first CONFIGURATION row on each load. SaveConfiguration passes it
        /// to SaveConfigurationAsGlobalTemplate.
        /// </summary>
        private int _configurationId;

        // Loaded data
        private DataSet _configuration;

        // Data views used for data display
        private DataView _statusDataView;
        /// <summary>
        /// View over DATASOURCE. LoadConfiguration copies its non-null ClientDataSourceIds into
        /// _objectClientDataSourceIdList, and getBindingNumber and getBindingName search its table.
        /// </summary>
        private DataView _dataSourceDataView;
        /// <summary>
        /// View over CLIENTDATASOURCE, bound to the available-sources list box.
        /// SetAvailableDataSourcesInEventConfiguration filters it so that sources already used by a
        /// visible event are hidden.
        /// </summary>
        private DataView _clientDataSourceDataView;
        /// <summary>
        /// View over EVENTCONFIGURATION, bound to eventsDataGrid and handed to iopanel.EventsView.
        /// SetFilter sets its RowFilter, so row indexes in the grid and in this view line up.
        /// </summary>
        private DataView _eventConfigurationDataView;
        /// <summary>
        /// View over ALLEVENTTRANSPORT, used as the transport combo column's item source. Its table
        /// also supplies the Regexp and Comment that transport validation checks addresses against.
        /// </summary>
        private DataView _allEventTransportDataView;
        /// <summary>
        /// View over EVENTTRANSPORT, bound to eventTransportDataGrid. SetEventTransportFilter keeps
        /// it filtered to the transports of the event in the current grid row.
        /// </summary>
        private DataView _eventTransportDataView;
        /// <summary>
        /// Created anew over the status view on every load. SetFilter moves its Position to the
        /// selected ConfigurationId, so the SendMethod binding and the panels read that status row.
        /// </summary>
        private BindingSource _configStatusBindingSource;

        /// <summary>
        /// Pairs of display label and panel, in list-box order. PushData, PullData and SetFilter
        /// visit every entry. The list stays empty when the user cannot configure the module, and
        /// those loops then do nothing.
        /// </summary>
        private List<KeyValuePair<string, IConfigurationPanel>> configurationList = new List<KeyValuePair<string, IConfigurationPanel>>();

        // List of client's data source IDs applicable to a specific object's input configuration
        private readonly List<int> _objectClientDataSourceIdList = new List<int>();

        /// <summary>
        /// Width in pixels added to or taken from the form when the transport area is expanded or
        /// collapsed; _sized records which state applies, so the width always returns to its start
        /// value.
        /// </summary>
        private const int ExSize = 250;

        /// <summary>
        /// Starts at -1 so that the first list-box selection always attaches a panel.
        /// </summary>
        private int _prevIndex = -1;
        /// <summary>
        /// True while the form is widened by ExSize.
        /// </summary>
        private bool _sized;
        /// <summary>
        /// Set by eventTransportDataGrid_Validating on an address that does not match its pattern.
        /// While true, TrySaveConfiguration does nothing.
        /// </summary>
        private bool _hasError;
        /// <summary>
        /// Cleared before the status list is filled and set by
        /// OnConfigurationStatusListViewItemCreated when any status row is Active. In object mode
        /// it decides whether differential saving stays enabled.
        /// </summary>
        private bool _activeConfigurationPressent;

        /// <summary>
        /// Kept as a field, apart from configurationList, so the form can reach the same IOPanel
        /// instance for EventsView and its _bindingSource.
        /// </summary>
        private IOPanel iopanel;
        /// <summary>
        /// Keys of the send-method combo. The selected key goes to the service as the sendMethod
        /// argument, and 0 is also sent when the combo is hidden.
        /// </summary>
        private const int SendmethGprs = 0;
        private const int SendmethSMS = 1;
        private const int SendmethGprSorSMS = 2;
        /// <summary>
        /// Creates a new form instance for showing and changing object configuration.
        /// </summary>
        public ConfigurationForm()
        {
            // Must run first: every following line uses controls that the designer code creates.
            InitializeComponent();
            // Cells of the Condition column are built from ValueComboBoxCell.
            Condition.CellTemplate = new ValueComboBoxCell();
            // Only the designer columns, each bound through DataPropertyName, are shown. The extra
            // DataTable columns, such as the ValidityPeriod column added on load, do not generate
            // grid columns of their own.
            eventsDataGrid.AutoGenerateColumns = false;

            // Hands the list view to the base class; FillConfigurationStatusListView later fills
            // it and calls OnConfigurationStatusListViewItemCreated for each row.
            SetConfigurationStatusListView(configurationStatusesListView);
            eventsDataGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(eventsDataGrid_CellFormatting);

            // The send-method combo exists only for module configurators.
            // LoadConfigurationStatuses hides it again when the STATUS table has no SendMethod
            // column.
            if (UserRights.GetInstance().CanConfigureModule())
            {
                var senpollOptions = new List<KeyValuePair<int, string>>
                {
                    new KeyValuePair<int, string>(SendmethGprs, Properties.SendMethod_GPRS),
                    new KeyValuePair<int, string>(SendmethSMS, Properties.SendMethod_SMS),
                    new KeyValuePair<int, string>(SendmethGprSorSMS, Properties.SendMethod_GPRSorSMS)
                };
                // Value is shown and Key is returned, so SelectedValue is the int that the save
                // handlers convert.
                sendMethodComboBox.DisplayMember = "Value";
                sendMethodComboBox.ValueMember = "Key";
                sendMethodComboBox.DataSource = senpollOptions;
            }
            else
            {
                // When the combo is hidden, both save handlers send 0 as the send method.
                sendMethodLabel.Visible = false;
                sendMethodComboBox.Visible = false;
            }

            // Set the DataGrid properties not available in the designer
            eventTransportDataGrid.AllowNavigation = false;
            eventTransportDataGrid.CaptionVisible = false;
            eventTransportDataGrid.ParentRowsVisible = false;
            eventTransportDataGrid.RowHeadersVisible = false;
            eventTransportDataGrid.RowHeaderWidth = 15;
            // Must equal the DataTable name EVENTTRANSPORT, or the grid ignores this table style
            // and its three columns.
            dataGridTableStyle2.MappingName = "EVENTTRANSPORT";

            this._logger = LogManager.GetLogger(this.GetType());
            // Created before configurationList is filled, so the list entry and the field refer to
            // the same panel.
            this.iopanel = new IOPanel();

            if (UserRights.GetInstance().CanConfigureModule())
            {
                // Entries are added in list-box order; IOPanel is added last.
                configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.SystemLabel, new SystemPanel()));
                configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.GPSLabel, new GpsPanel()));
                configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.GSMLabel, new GsmPanel()));
                configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.GPRSLabel, new GprsPanel()));
                configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.SMSLabel, new SmsPanel()));
                configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.SendParamsLabel, new SendParametersPanel()));
                configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.IOLabel, this.iopanel));

                // SelectedValue becomes the panel instance itself, which SwitchPanel casts to
                // IConfigurationPanel.
                configurationListBox.DisplayMember = "Key";
                configurationListBox.ValueMember = "Value";
                configurationListBox.DataSource = configurationList;
            }
            else
            {
                // there is no sense to display module configuration tab page if user can't configure module
                tabControl.TabPages.Remove(moduleTabPage);
                // Saving as a template is disabled together with the module tab.
                saveAsTemplateButton.Enabled = false;
            }

            // If current user can't change events
            if (!UserRights.GetInstance().CanConfigureEvents())
            {
                // Without event rights, events can be neither added nor removed; the grid itself
                // is still bound only when the user has those rights.
                addEventButton.Enabled = false;
                removeEventButton.Enabled = false;
            }

            // If current user can't change configuration
            if (!UserRights.GetInstance().CanConfigureEvents() && !UserRights.GetInstance().CanConfigureModule())
            {
                // Full save and reload from the server are disabled only when the user has neither
                // right.
                saveFullButton.Enabled = false;
                updateFromServerButton.Enabled = false;
            }
        }

        /// <summary>
        /// Creates a new form instance for showing and changing object configuration given object ID.
        /// </summary>
        /// <param name="objectId">Object ID to configure.</param>
        /// <param name="objectNumber">Object number for showing in title.</param>
        public ConfigurationForm(int objectId, string objectNumber)
            : this()
        {
            // Used by GetConfiguration3 when loading and by SaveFm4Configuration when saving.
            _objectId = objectId;
            // Appends the number to the label text that the designer resources set.
            objectToolStripStatusLabel.Text += objectNumber;
        }

        /// <summary>
        /// Creates a new form instance for editing global configuration template given configurationId
        /// </summary>
        /// <param name="configurationId">Configuration ID to edit</param>
        public ConfigurationForm(int configurationId)
            : this()
        {
            // Template mode is set before the form loads, so LoadConfiguration takes the
            // global-template branch.
            _configurationId = configurationId;
            GlobalTemplateConfigurationMode = true;
            // Passes every panel, so each one can adjust itself to the base class's template mode.
            SetConfigurationMode(configurationList.Select(x => x.Value));
        }

        /// <summary>
        /// Greys out and locks the cells of event rows whose data source has a mapping in
        /// FM4GeoFencePropertyMapping. For each DATASOURCE row with the row's ClientDataSourceId,
        /// it looks up the SourceNameId among the mapping's DataSourceNameId values. On the first
        /// hit, the cell's value is blanked, it is made read-only, and all four of its colours are
        /// set to light grey. When the row has no DataRowView, the lookup is skipped and the cell
        /// is greyed anyway.
        /// </summary>
        void eventsDataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Indexes 0, 5, 6 and 7 are SourceName, ValidityPeriod, ActiveFrom and ActiveTo in the
            // designer's column order. These columns are never greyed by this handler.
            if (Array.IndexOf(new[] { 0, 5, 6, 7 }, e.ColumnIndex) > -1)
                return;
            // Null after a failed or refused load.
            if (_configuration == null)
                return;
            if (_configuration.Tables.Contains("DATASOURCE"))
            {
                DataRowView drv = eventsDataGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
                if (drv != null)
                {
                    // The filter is built by string concatenation. For ClientDataSourceId 15 it
                    // reads "ClientDataSourceId =15".
                    DataRow[] ds = _configuration.Tables["DATASOURCE"].Select("ClientDataSourceId =" + drv["ClientDataSourceId"]);
                    bool found = false;
                    foreach (DataRow row in ds)
                    {
                        // The loop stops at the first data source that has a geofence mapping.
                        found = _configuration.Tables["FM4GeoFencePropertyMapping"].Select("DataSourceNameId=" + row["SourceNameId"]).Length > 0;
                        if (found)
                            break;
                    }
                    if (!found)
                        return;
                }
                // A DBNull value makes the cell display nothing.
                e.Value = DBNull.Value;

                DataGridViewCell cell = eventsDataGrid[e.ColumnIndex, e.RowIndex];
                cell.ReadOnly = true;

                DataGridViewComboBoxCell comboCell = cell as DataGridViewComboBoxCell;
                if (comboCell != null)
                    comboCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

                DataGridViewCheckBoxCell checkBox = cell as DataGridViewCheckBoxCell;
                if (checkBox != null)
                    checkBox.FlatStyle = FlatStyle.Flat;

                // Text, background and selection share one colour, so the cell looks empty even
                // while it is selected.
                cell.Style.SelectionBackColor = cell.Style.BackColor = cell.Style.ForeColor = cell.Style.SelectionForeColor = Color.LightGray;
            }
        }

        /// <summary>
        /// The base class builds the item first. This adds the Changes or Full column from the
        /// Differential flag and records any Active status for the differential-save check.
        /// </summary>
        protected override void OnConfigurationStatusListViewItemCreated(DataRowView row, ListViewItem item)
        {
            base.OnConfigurationStatusListViewItemCreated(row, item);
            item.SubItems.Add((bool)row["Differential"] ? Properties.Changes : Properties.Full);
            if ((ConfigurationStatus)row["StatusId"] == ConfigurationStatus.Active)
            {
                _activeConfigurationPressent = true;
            }
        }

        #region VisibilityControlMethods

        /// <summary>
        /// Switches UserControls
        /// </summary>
        private void SwitchPanel()
        {
            // Reselecting the same entry leaves the current panel attached.
            if (this._prevIndex == configurationListBox.SelectedIndex)
                return;
            // Clearing first keeps at most one panel control in the placeholder.
            configurationPanelPlaceHolder.Controls.Clear();
            var panel = configurationListBox.SelectedValue as IConfigurationPanel;
            if (panel != null)
            {
                configurationPanelPlaceHolder.Controls.Add(panel.PanelControl);
            }
            // Saved only after the switch, so the next call can compare against it.
            this._prevIndex = configurationListBox.SelectedIndex;
        }

        #endregion

        #region DataLoadingMethods

        /// <summary>
        /// Loads all of the configuration files
        /// </summary>
        private void LoadConfiguration()
        {
            // Called from form load, the reload button, after each save and after a template save.
            // Each call replaces _configuration, so unsaved edits are discarded. The order is:
            // fetch, build views, fill the status list (which also selects the first status and
            // filters), then bind events and module panels.
            if (this._logger.IsDebugEnabled)
                this._logger.Debug("Loading FM2 module configuration data.");
            // Resets _hasError, so a validation failure against old data does not block saving the
            // reloaded data.
            ClearAllErrors();

            try
            {
                if (GlobalTemplateConfigurationMode)
                {
                    // Template mode loads by client, FM4 module type and configuration id.
                    this._configuration = SessionData.Service.GetGlobalConfiguration2(TrackData.ClientId, (int)ModuleType.FM4, this._configurationId);
                    // The first CONFIGURATION row, when present, overrides the id given to the
                    // constructor.
                    if (this._configuration.Tables.Contains("CONFIGURATION") && this._configuration.Tables["CONFIGURATION"].Rows.Count > 0)
                    {
                        this._configurationId = System.Convert.ToInt32(this._configuration.Tables["CONFIGURATION"].Rows[0]["ConfigurationId"], NumberFormatInfo.InvariantInfo);
                    }
                }
                else
                {
                    // Object mode loads everything by object id.
                    this._configuration = SessionData.Service.GetConfiguration3(this._objectId);
                }
            }
            catch (SoapException e)
            {
                // The error is logged before it is parsed, whatever its code.
                _logger.Error("While loading FM2 module configuration data.", e);
                SoapErrorInfo errorInfo = SoapExceptionParser.ExtractError(e);
                // An "Application" error disables all saving, drops the DataSet and shows an
                // informational box, after which the null check below ends the load. Any other
                // code shows an error box and returns at once, leaving the previous DataSet and
                // views in place.
                if (errorInfo.ErrorCode.Equals("Application", StringComparison.InvariantCultureIgnoreCase))
                {
                    saveFullButton.Enabled = false;
                    updateFromServerButton.Enabled = false;
                    saveAsTemplateButton.Enabled = false;
                    _configuration = null;
                    RtlAwareMessageBox.Show(this, errorInfo.ErrorMessage, String.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    RtlAwareMessageBox.Show(this, errorInfo.ErrorMessage, String.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Reached with null only after an "Application" error.
            if (this._configuration == null)
                return;

            // PrepareStatusTable lets the base class prepare the STATUS table before its default
            // view is taken.
            if (this._configuration.Tables.IndexOf("STATUS") > -1)
            {
                this.PrepareStatusTable(this._configuration.Tables["STATUS"]);
                this._statusDataView = this._configuration.Tables["STATUS"].DefaultView;
            }

            // Cleared first, so repeated loads do not accumulate ids.
            this._objectClientDataSourceIdList.Clear();
            if (this._configuration.Tables.IndexOf("DATASOURCE") > -1)
            {
                this._dataSourceDataView = this._configuration.Tables["DATASOURCE"].DefaultView;
                foreach (DataRowView row in this._dataSourceDataView)
                {
                    // Data sources without a ClientDataSourceId are left out of the id list.
                    if (row["ClientDataSourceId"] is DBNull == false)
                    {
                        this._objectClientDataSourceIdList.Add(System.Convert.ToInt32(row["ClientDataSourceId"], NumberFormatInfo.InvariantInfo));
                    }
                }
            }

            if (this._configuration.Tables.IndexOf("CLIENTDATASOURCE") > -1)
            {
                this._clientDataSourceDataView = this._configuration.Tables["CLIENTDATASOURCE"].DefaultView;
            }

            // PrepareTableForPanic sets Critical and Condition from CONFIGURATIONVALUE before the
            // grid is bound.
            if (this._configuration.Tables.IndexOf("EVENTCONFIGURATION") > -1)
            {
                PrepareTableForPanic();
                // ValidityPeriod exists only on the client. It defaults to false and is true only
                // when both ActiveFrom and ActiveTo are set. For example, ActiveFrom set with
                // ActiveTo null gives false.
                DataColumn column = new DataColumn();
                column.ColumnName = "ValidityPeriod";
                column.DefaultValue = false;
                this._configuration.Tables["EVENTCONFIGURATION"].Columns.Add(column);
                foreach (DataRow row in this._configuration.Tables["EVENTCONFIGURATION"].Rows)
                {
                    row["ValidityPeriod"] = (row["ActiveFrom"] != DBNull.Value && row["ActiveTo"] != DBNull.Value) ? true : false;
                }
                this._eventConfigurationDataView = this._configuration.Tables["EVENTCONFIGURATION"].DefaultView;
                // The handler is attached only after the ValidityPeriod writes and
                // PrepareTableForPanic's writes. Those initial changes therefore do not run
                // Table_RowChanged.
                this._eventConfigurationDataView.Table.RowChanged += Table_RowChanged;
            }
            if (this._configuration.Tables.IndexOf("ALLEVENTTRANSPORT") > -1)
            {
                this._allEventTransportDataView = this._configuration.Tables["ALLEVENTTRANSPORT"].DefaultView;
            }
            if (this._configuration.Tables.IndexOf("EVENTTRANSPORT") > -1)
            {
                this._eventTransportDataView = this._configuration.Tables["EVENTTRANSPORT"].DefaultView;
            }

            // A false result means the status list is empty, so neither events nor module panels
            // are bound.
            if (LoadConfigurationStatuses())
            {
                if (UserRights.GetInstance().CanConfigureEvents())
                {
                    LoadEventConfigration();
                    // Attached after LoadEventConfigration, so new transport rows always find the
                    // event grid bound.
                    this._eventTransportDataView.Table.TableNewRow += EventTransportTable_TableNewRow;
                }

                if (UserRights.GetInstance().CanConfigureModule())
                {
                    LoadModuleConfiguration();
                }
            }
            // In object mode, the differential save button is disabled when no status is Active.
            if (!GlobalTemplateConfigurationMode)
            {
                if (!this._activeConfigurationPressent)
                {
                    saveChangesButton.Enabled = false;
                }
            }

            infoToolStripStatusLabel.Text = Properties.ConfigurationLoaded;
            // Shows the local time at which the data was fetched.
            dataUpdatedAtToolStripStatusLabel.Text = String.Format(CultureInfo.CurrentCulture, Properties.DataFromServUpdated, DateTime.Now.ToLongTimeString());
        }

        /// <summary>
        /// Copies device parameters into each event row. For each event, it follows the DATASOURCE
        /// rows with the same ClientDataSourceId to FM4IOPROPERTYMAPPING; exactly one mapping row
        /// is needed, or "-1" is kept and the source is skipped. It then reads the same status's
        /// CONFIGURATIONVALUE rows strictly between diff and diff+5. Example: IOProperty 3 gives
        /// diff 3330 and rows 3331 to 3334. A value of "2" at 3331 sets Critical to true and any
        /// other value sets it to false; 3334 is copied into Condition, and 3332 and 3333 are not
        /// read here.
        /// </summary>
        private void PrepareTableForPanic()
        {
            // Without DATASOURCE no mapping can be followed, so events keep their loaded values.
            if (!_configuration.Tables.Contains("DATASOURCE"))
                return;
            foreach (DataRow drow in _configuration.Tables["EVENTCONFIGURATION"].Rows)
            {
                DataRow[] rows = _configuration.Tables["DATASOURCE"].Select("ClientDataSourceId =" + drow["ClientDataSourceId"]);
                DataTable mappingTable = _configuration.Tables["FM4IOPROPERTYMAPPING"];
                foreach (DataRow row in rows)
                {
                    var mrows = mappingTable.Select("DataSourceNameId  =" + row["SourceNameId"]);
                    string val = "-1";
                    if (mrows.Length == 1)
                        val = mrows[0]["IOProperty"].ToString();
                    if (val != "-1")
                    {
                        int diff = 3300 + (Convert.ToInt32(val) * 10);
                        // The selection uses StatusId only, not ConfigurationId.
                        DataRow[] cfgRows = _configuration.Tables["CONFIGURATIONVALUE"].Select(String.Format("StatusId = {0} AND ParameterId > {1} AND ParameterId < {2} ", drow["StatusId"], diff, diff + 5));
                        foreach (DataRow r in cfgRows)
                        {
                            double a = Convert.ToDouble(r["ParameterId"]);
                            // ParameterId is compared as a double with a 0.1 tolerance, so 3331
                            // and 3331.0 both match diff+1.
                            if (Math.Abs((diff + 1) - a) < 0.1)
                            {
                                if (r["ParameterValue"].ToString() == "2")
                                    drow["Critical"] = true;
                                else
                                    drow["Critical"] = false;
                            }
                            else if (Math.Abs((diff + 4) - a) < 0.1)
                            {
                                drow["Condition"] = r["ParameterValue"];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of PrepareTableForPanic: any change to an event row writes it back into
        /// CONFIGURATIONVALUE for the same status. Example: IOProperty 0 gives diff 3300. Parameter
        /// 3301 becomes 2 when Critical or Panic is true and 1 otherwise; 3302 takes High, 3303
        /// takes Low and 3304 takes Condition. It runs only once IOPanel has a binding source.
        /// </summary>
        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if(e.Row != null && this.iopanel._bindingSource != null)
                if (_configuration.Tables.Contains("DATASOURCE"))
                {
                    DataRow[] rows = _configuration.Tables["DATASOURCE"].Select("ClientDataSourceId =" + e.Row["ClientDataSourceId"]);
                    DataTable mappingTable = _configuration.Tables["FM4IOPROPERTYMAPPING"];
                    foreach (DataRow row in rows)
                    {
                        var mrows = mappingTable.Select("DataSourceNameId  =" + row["SourceNameId"]);
                        string val = "-1";
                        if (mrows.Length == 1)
                            val = mrows[0]["IOProperty"].ToString();
                        if (val != "-1")
                        {
                            int diff = 3300 + (Convert.ToInt32(val) * 10);
                            DataRow[] cfgRows = _configuration.Tables["CONFIGURATIONVALUE"].Select(String.Format("StatusId = {0} AND ParameterId > {1} AND ParameterId < {2} ", e.Row["StatusId"], diff, diff + 5));
                            foreach (DataRow r in cfgRows)
                            {
                                double a = Convert.ToDouble(r["ParameterId"]);
                                if (Math.Abs((diff + 1) - a) < 0.1)
                                {
                                    // Critical is cast straight to bool, so the row must hold a
                                    // non-null value there. Panic is read only when the table has
                                    // that column.
                                    if ((bool)e.Row["Critical"] || (e.Row.Table.Columns.Contains("Panic") && e.Row["panic"] != DBNull.Value && (bool)e.Row["Panic"]))
                                        r["ParameterValue"] = 2;
                                    else
                                        r["ParameterValue"] = 1;
                                }
                                else if (Math.Abs((diff + 2) - a) < 0.1)
                                {
                                    r["ParameterValue"] = e.Row["High"];
                                }
                                else if (Math.Abs((diff + 3) - a) < 0.1)
                                {
                                    r["ParameterValue"] = e.Row["Low"];
                                }
                                else if (Math.Abs((diff + 4) - a) < 0.1)
                                {
                                    r["ParameterValue"] = e.Row["Condition"];
                                }
                            }
                            // Runs once per mapped data source, after its parameters are written,
                            // and hands the updated CONFIGURATIONVALUE table to every panel again.
                            PushData();
                        }
                    }
                }
        }

        /// <summary>
        /// Binds the send-method combo to the status rows, fills the status list and selects its
        /// first item. Returns whether there is any status to work with.
        /// </summary>
        private bool LoadConfigurationStatuses()
        {
            _configStatusBindingSource = new BindingSource(_statusDataView, string.Empty);

            if (UserRights.GetInstance().CanConfigureModule() && _statusDataView.Table.Columns.Contains("SendMethod"))
            {
                // Bindings are cleared first, because adding a second binding for SelectedValue on
                // the same control throws.
                sendMethodComboBox.DataBindings.Clear();
                sendMethodComboBox.DataBindings.Add("SelectedValue", _configStatusBindingSource, "SendMethod");
                // OnPropertyChanged writes a new choice into the status row as soon as the
                // selection changes, not when focus leaves.
                sendMethodComboBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }
            else
            {
                sendMethodLabel.Visible = false;
                sendMethodComboBox.Visible = false;
            }
            // Reset before filling, because filling sets it again for each Active row.
            _activeConfigurationPressent = false;
            FillConfigurationStatusListView(_statusDataView);
            // The first status is selected, then views and panels are filtered to it. Panel data
            // is not pulled because none has been shown yet.
            if (configurationStatusesListView.Items.Count > 0)
            {
                configurationStatusesListView.SelectedIndices.Clear();
                configurationStatusesListView.SelectedIndices.Add(0);
                SetFilter(false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Load panel control data.
        /// </summary>
        private void LoadModuleConfiguration()
        {
            // Hands the data to the panels and filters them to the selected status.
            if (_configuration != null)
            {
                PushData();
                SetFilter(false);
            }
        }

        /// <summary>
        /// Load event configuration parameters.
        /// </summary>
        private void LoadEventConfigration()
        {
            // addEventButton_Click reads the view row at the list box's SelectedIndex, which
            // relies on the list showing the view's rows in order.
            eventConfigurationAvailableDataListBox.DisplayMember = "Name";
            eventConfigurationAvailableDataListBox.ValueMember = "ClientDataSourceId";
            eventConfigurationAvailableDataListBox.DataSource = _clientDataSourceDataView;

            // create a list of sources
            List<KeyValuePair<int, string>> l = new List<KeyValuePair<int, string>>();
            // a list of names corresponding to ranges
            l.Add(new KeyValuePair<int, string>(0, Properties.OnRangeExit));
            l.Add(new KeyValuePair<int, string>(1, Properties.OnRangeEntrance));
            l.Add(new KeyValuePair<int, string>(2, Properties.OnBoth));
            l.Add(new KeyValuePair<int, string>(3, Properties.Monitoring));
            l.Add(new KeyValuePair<int, string>(4, Properties.Hysteresis));

            // The Condition column shows the names and stores the int keys.
            Condition.DisplayMember = "Value";
            Condition.ValueMember = "Key";
            Condition.DataSource = l;

            // We don't want the user to be able to add new rows
            this._eventConfigurationDataView.AllowNew = false;

            // Bind grids and dataviews
            eventsDataGrid.DataSource = this._eventConfigurationDataView;
            // Handles the ValidityPeriod checkbox while it is still being edited.
            eventsDataGrid.CurrentCellDirtyStateChanged += eventsDataGrid_CurrentCellDirtyStateChanged;
            // IOPanel gets the same view that the grid shows, with the same filter.
            iopanel.EventsView = this._eventConfigurationDataView;
            eventTransportDataGridColumn.ColumnComboBox.DisplayMember = "TransportName";
            eventTransportDataGridColumn.ColumnComboBox.ValueMember = "TransportId";
            eventTransportDataGridColumn.ColumnComboBox.DataSource = this._allEventTransportDataView;
            // When the third entry of the transport combo is picked, column 2 of the current
            // transport row receives the current event's SourceName, and column 5 receives a
            // default message text. "Third" is counted in ALLEVENTTRANSPORT view order.
            eventTransportDataGridColumn.ColumnComboBox.SelectedIndexChanged += delegate(object sender, EventArgs e)
            {
                var cb = sender as ComboBox;
                if (cb != null && cb.SelectedIndex == 2)
                {
                    // Source name --> Message
                    if (eventsDataGrid.CurrentRow != null)
                        this._eventTransportDataView[eventTransportDataGrid.CurrentRowIndex][2] = eventsDataGrid.CurrentRow.Cells["SourceName"].Value.ToString();

                    // default SMS message
                    this._eventTransportDataView[eventTransportDataGrid.CurrentRowIndex][5] = "{object} {date} {time} {event}";
                }
            };
            eventTransportDataGrid.DataSource = this._eventTransportDataView;
        }

        /// <summary>
        /// Reads EditedFormattedValue because the checkbox is not yet committed. When the box is
        /// ticked, the two cells after it (ActiveFrom and ActiveTo in designer order) are set to
        /// now and become editable. When it is cleared, they are nulled and locked. CommitEdit then
        /// pushes the change to the row, so RowChanged fires right away.
        /// </summary>
        void eventsDataGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (eventsDataGrid.CurrentRow != null && eventsDataGrid.CurrentRow.Index > -1)
            {
                if (eventsDataGrid.CurrentCell.OwningColumn.Name == "ValidityPeriod")
                {
                    int activeFromIndex = eventsDataGrid.CurrentCell.ColumnIndex;
                    if (Convert.ToBoolean(eventsDataGrid.CurrentCell.EditedFormattedValue))
                    {
                        eventsDataGrid.CurrentRow.Cells[activeFromIndex + 1].Value = DateTime.Now;
                        eventsDataGrid.CurrentRow.Cells[activeFromIndex + 2].Value = DateTime.Now;
                        eventsDataGrid.CurrentRow.Cells[activeFromIndex + 1].ReadOnly = false;
                        eventsDataGrid.CurrentRow.Cells[activeFromIndex + 2].ReadOnly = false;
                    }
                    else
                    {
                        eventsDataGrid.CurrentRow.Cells[activeFromIndex + 1].Value = DBNull.Value;
                        eventsDataGrid.CurrentRow.Cells[activeFromIndex + 2].Value = DBNull.Value;
                        eventsDataGrid.CurrentRow.Cells[activeFromIndex + 1].ReadOnly = true;
                        eventsDataGrid.CurrentRow.Cells[activeFromIndex + 2].ReadOnly = true;
                    }
                    eventsDataGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }
        #endregion

        #region DataUpdateMethods

        /// <summary>
        /// Fetches all configuration values from the user interface panels to the DataSet.
        /// </summary>
        private void PushData()
        {
            // Hands the CONFIGURATIONVALUE table and the selected status and configuration ids to
            // every panel. IOPanel also receives copies of the DATASOURCE and mapping tables. With
            // no status selected, nothing happens.
            ConfigurationStatusItem statusItem = CurrentConfigStatusItem;
            if (statusItem != null)
            {
                foreach (var pair in this.configurationList)
                {
                    pair.Value.PushData(this._configuration.Tables["CONFIGURATIONVALUE"],
                        -1, -1, statusItem.StatusId, statusItem.ConfigurationId);

                    // Without a DATASOURCE table, IOPanel receives an empty table built by
                    // DataSetUtilities.CreateDataSourceTable. The tables are copies, so changes
                    // IOPanel makes to them do not reach _configuration.
                    if (pair.Value is IOPanel)
                    {
                        DataTable[] tables = new DataTable[] {
                             this._configuration.Tables.Contains("DATASOURCE") ? this._configuration.Tables["DATASOURCE"].Copy() : DataSetUtilities.CreateDataSourceTable(),
                            this._configuration.Tables["FM4IOPROPERTYMAPPING"].Copy() };
                        pair.Value.SetDataEx(tables);
                    }
                }
            }
        }

        /// <summary>
        /// Pulls all configuration values from the DataSet to the user interface panels.
        /// </summary>
        private void PullData()
        {
            // Every panel runs its PullData; used before saving and before a status switch.
            foreach (KeyValuePair<string, IConfigurationPanel> pair in configurationList)
                pair.Value.PullData();
        }

        /// <summary>
        /// Updates DataViews filter.
        /// </summary>
        /// <param name="pullData">
        /// Whether panels should fetch their current data before the filter is changed.
        /// </param>
        private void SetFilter(bool pullData)
        {
            // Example: status 5 with configuration 12 on an object with source ids 7 and 9 gives
            // "StatusId = 5 AND ConfigurationId = 12 AND ClientDataSourceId IN('7','9')". With no
            // ids, the list becomes IN('-1'). With no status selected, nothing is changed.
            ConfigurationStatusItem statusItem = CurrentConfigStatusItem;
            if (statusItem != null)
            {
                if (this._eventConfigurationDataView != null)
                {
                    string filter = String.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ConfigurationId = {1}", statusItem.StatusId, statusItem.ConfigurationId);
                    // In template mode, or for a Template status, every event of the configuration
                    // is shown regardless of the object's data sources.
                    if (!GlobalTemplateConfigurationMode && statusItem.Status != ConfigurationStatus.Template)
                    {
                        StringBuilder ids = new StringBuilder();
                        foreach (int id in this._objectClientDataSourceIdList)
                        {
                            if (ids.Length > 0)
                                ids.Append(",");
                            ids.AppendFormat("'{0}'", id);
                        }
                        // use a placeholder id when there are no ids
                        if (ids.Length == 0)
                            ids.AppendFormat("'{0}'", -1);
                        filter += " AND ClientDataSourceId IN(" + ids + ")";
                    }
                    this._eventConfigurationDataView.RowFilter = filter;
                }
                // The available-sources list depends on the events just filtered, so it is
                // recomputed after them.
                if (UserRights.GetInstance().CanConfigureEvents())
                {
                    SetAvailableDataSourcesInEventConfiguration();
                }
                SetEventTransportFilter();

                // Find returns -1 when no status row has that ConfigurationId, and the position is
                // then left as it was.
                int pos = _configStatusBindingSource.Find("ConfigurationId", statusItem.ConfigurationId);
                //select correct position in binding source for property panels so they would get right configuration id value
                if (pos > -1)
                {
                    _configStatusBindingSource.Position = pos;
                }
                // With pullData true, each panel fetches its current values before its filter
                // moves to the new status.
                foreach (KeyValuePair<string, IConfigurationPanel> pair in configurationList)
                {
                    // fetch current data
                    if (pullData)
                        pair.Value.PullData();
                    // send same int values so i wouldn't have to change IOPanel class
                    pair.Value.SetFilter(-1, -1, statusItem.StatusId, statusItem.ConfigurationId);
                }
            }
        }

        /// <summary>
        /// Saves current configuration data into the database.
        /// </summary>
        private void SaveConfiguration(bool differential, int sendMethod)
        {
            // Nothing is sent when no data is loaded or no status is selected. Service exceptions
            // propagate to TrySaveConfiguration.
            if (this._configuration == null)
                return;
            ConfigurationStatusItem statusItem = CurrentConfigStatusItem;
            if (statusItem != null)
            {
                if (this._logger.IsDebugEnabled)
                    this._logger.DebugFormat("Saving FM4 module configuration data: objectId = {0}, statusId = {1}, differential = {2}",
                        this._objectId, statusItem.StatusId, differential);
                // Every panel runs PullData before FilterConfigurationDataSet copies the DataSet.
                this.PullData();
                DataSet saveData = this.FilterConfigurationDataSet();
                // Attribute mapping is applied to the trimmed copy only, not to _configuration.
                DataUtil.SetAttributeMapping(saveData);
                // A template is saved with status Template and module type FM4. An object
                // configuration is saved under the object id and the selected status.
                if (GlobalTemplateConfigurationMode)
                {
                    SessionData.Service.SaveConfigurationAsGlobalTemplate(this._configurationId,
                        TrackData.ClientId, statusItem.ConfigurationName, saveData, (int)ConfigurationStatus.Template, (int)ModuleType.FM4, differential, sendMethod);
                }
                else
                {
                    SessionData.Service.SaveFm4Configuration(this._objectId, saveData, statusItem.StatusId, differential, sendMethod);
                }
            }
        }

        /// <summary>
        /// Saves all object configurations in a template.
        /// </summary>
        /// <returns>Configuration identifier for newly saved configuration or zero on failure.</returns>
        private int SaveAsTemplate()
        {
            // Asks for target objects or a global template name, then saves the selected
            // configuration. Returns the service's configuration id, 0 when the dialog is
            // cancelled, or -1 with no status selected. The caller reloads only on a result above
            // 0.
            ConfigurationStatusItem statusItem = CurrentConfigStatusItem;
            if (statusItem != null)
            {
                int configurationId = 0;
                ObjectSelector objectSelectorForm = new ObjectSelector(ModuleType.FM4);
                objectSelectorForm.SaveGlobalCheckboxVisible = true;
                if (objectSelectorForm.ShowDialog(this) == DialogResult.OK)
                {
                    this.PullData();
                    if (objectSelectorForm.SaveGlobal)
                    {
                        // A global template takes the object's own module type and is saved as
                        // non-differential with send method 0.
                        int moduleType = ObjectData.Instance.GetObjectModuleType(this._objectId);
                        configurationId = SessionData.Service.SaveConfigurationAsGlobalTemplate(-1, TrackData.ClientId,
                            objectSelectorForm.TemplateName, FilterConfigurationDataSet(), statusItem.StatusId, moduleType, false, 0);
                    }
                    else
                    {
                        configurationId = SessionData.Service.SaveConfigurationAsTemplate(objectSelectorForm.SelectedObjects, this.FilterConfigurationDataSet(), statusItem.StatusId);
                    }
                    // The success text is shown whatever id the service returned.
                    infoToolStripStatusLabel.Text = Properties.ConfigAsTemplateSaved;
                }
                return configurationId;
            }
            return -1;
        }

        /// <summary>
        /// Removes from the configuration data set unnecessary row changes and deletions.
        /// </summary>
        /// <returns>Data set ready to send to the web service for saving into the database.</returns>
        private DataSet FilterConfigurationDataSet()
        {
            // Works on a copy, so _configuration keeps every configuration's rows. Three tables
            // are dropped. CONFIGURATIONVALUE rows of other configurations are marked deleted, and
            // EVENTCONFIGURATION rows of other configurations are removed outright. AcceptChanges
            // then discards the marked rows and leaves every remaining row Unchanged. Example:
            // with configuration 12 selected, the rows of configuration 13 are gone from the
            // result.
            ConfigurationStatusItem statusItem = CurrentConfigStatusItem;
            DataSet set = this._configuration.Copy();

            if (set.Tables.Contains("FM4CANINPUTMAPPING"))
                set.Tables.Remove("FM4CANINPUTMAPPING");
            if (set.Tables.Contains("CONFIGURATIONPARAMETER"))
                set.Tables.Remove("CONFIGURATIONPARAMETER");
            if (set.Tables.Contains("DATASOURCE"))
                set.Tables.Remove("DATASOURCE");

            // Deletes all values from ConfigurationValue table exept current ConfigurationId 
            if (set.Tables.Contains("CONFIGURATIONVALUE"))
            {
                DataTable table = set.Tables["CONFIGURATIONVALUE"];
                DataRow[] rows = table.Select(String.Format(CultureInfo.InvariantCulture, "ConfigurationId <> {0}", statusItem.ConfigurationId));
                for (int i = 0; i < rows.Length; i++)
                {
                    rows[i].Delete();
                }
            }

            // Deletes all values from EventConfiguration table exept current ConfigurationId 
            if (set.Tables.Contains("EVENTCONFIGURATION"))
            {
                // The index advances only when a row is kept, because Remove shifts the following
                // rows down. Deleted rows are kept here, since their fields cannot be read;
                // AcceptChanges discards them afterwards.
                int i = 0;
                while (i < set.Tables["EVENTCONFIGURATION"].Rows.Count)
                {
                    DataRow row = set.Tables["EVENTCONFIGURATION"].Rows[i];
                    if (row.RowState != DataRowState.Deleted && (int)row["ConfigurationId"] != statusItem.ConfigurationId)
                    {
                        set.Tables["EVENTCONFIGURATION"].Rows.Remove(row);
                    }
                    else
                        i++;
                }
            }

            set.AcceptChanges();
            return set;
        }

        #endregion

        #region AuxMethods

        /// <summary>
        /// Clears all error provided errors that can occur on panels
        /// </summary>
        private void ClearAllErrors()
        {
            // Clears both error icons and the flag that blocks saving.
            this.eventTransportErrorProvider.Clear();
            this.eventConfigurationErrorProvider.Clear();
            this._hasError = false;
        }

        /// <summary>
        /// Shows event transport panels to be able to set up SMS, email and WWW messages.
        /// </summary>
        private void ShowEventTransports()
        {
            // Only expands; it never collapses the form.
            if (!this._sized)
            {
                this.Width += ExSize;
                this._sized = true;
                this.detailsButton.Text = Properties.DetailsCollapse;
            }
        }

        /// <summary>
        /// Available data sources are filtered to show only those, that isn't used already.
        /// </summary>
        private void SetAvailableDataSourcesInEventConfiguration()
        {
            // Runs only on the events tab. Example: visible events use sources 4 and 6 and the
            // object owns 4, 6 and 8. The filter becomes "ClientDataSourceId NOT IN('4', '6') AND
            // ClientDataSourceId IN ('4','6','8')", leaving only 8 to add. The NOT IN part counts
            // only events visible under the current filter.
            if (UserRights.GetInstance().CanConfigureEvents() && tabControl.SelectedTab == eventsTabPage)
            {
                ConfigurationStatusItem statusItem = CurrentConfigStatusItem;
                if (this._clientDataSourceDataView != null && statusItem != null)
                {
                    StringBuilder filter = new StringBuilder();
                    if (this._eventConfigurationDataView != null && this._eventConfigurationDataView.Count > 0)
                    {
                        filter.Append("ClientDataSourceId NOT IN(");
                        foreach (DataRowView row in this._eventConfigurationDataView)
                        {
                            filter.Append("'");
                            filter.Append(row["ClientDataSourceId"]);
                            filter.Append("'");
                            filter.Append(", ");
                        }
                        // Strips the trailing ", " left by the loop.
                        filter.Remove(filter.Length - 2, 2);
                        filter.Append(')');
                    }
                    if (!GlobalTemplateConfigurationMode && statusItem.Status != ConfigurationStatus.Template)
                    {
                        StringBuilder ids = new StringBuilder();
                        foreach (int id in this._objectClientDataSourceIdList)
                        {
                            if (ids.Length > 0)
                                ids.Append(",");
                            ids.AppendFormat("'{0}'", id);
                        }
                        // use a placeholder id when there are no ids
                        if (ids.Length == 0)
                            ids.AppendFormat("'{0}'", -1);
                        if (filter.Length > 0)
                            filter.Append(" AND ");
                        filter.AppendFormat("ClientDataSourceId IN ({0})", ids);
                    }
                    this._clientDataSourceDataView.RowFilter = filter.ToString();
                }
            }
        }

        /// <summary>
        /// Available eventtransports are filtered to show only those, that are related with event selectod in event grid.
        /// </summary>
        private void SetEventTransportFilter()
        {
            // With no current grid row, the filter is left unchanged. A row index outside the
            // event view sets a filter on -1 instead.
            if (UserRights.GetInstance().CanConfigureEvents() && this._eventTransportDataView != null)
            {
                if (this.eventsDataGrid.CurrentRow != null)
                {
                    if (this.eventsDataGrid.CurrentRow.Index > -1 && this._eventConfigurationDataView != null && this._eventConfigurationDataView.Count > this.eventsDataGrid.CurrentRow.Index)
                    {
                        string filter = "EventConfigurationId = " + this._eventConfigurationDataView[eventsDataGrid.CurrentRow.Index]["EventConfigurationId"];
                        this._eventTransportDataView.RowFilter = filter;
                    }
                    else
                    {
                        this._eventTransportDataView.RowFilter = "EventConfigurationId = -1";
                    }
                }
            }
        }

        #endregion

        #region StatementMethods

        /// <summary>
        /// Tries to save configuration.
        /// </summary>
        /// <param name="differential"></param>
        /// <param name="sendMethod"></param>
        private void TrySaveConfiguration(bool differential, int sendMethod)
        {
            // Focus grid to force it's editing controls update data source; the edited row is
            // ended here, as Mono's grid leaves it pending and the save copies only ended values.
            eventsDataGrid.Focus();
            // Moving focus to the save button also makes the transport grid validate, which can
            // set _hasError before the check below.
            saveFullButton.Focus();
            // EndCurrentEdit commits the pending event row, which also fires Table_RowChanged.
            BindingContext[_eventConfigurationDataView].EndCurrentEdit();
            ConfigurationStatusItem statusItem = CurrentConfigStatusItem;
            // Saving is refused while a transport address is invalid, when the list is empty, or
            // when no status is selected.
            if (!this._hasError && configurationStatusesListView.Items.Count > 0 && statusItem != null)
            {
                bool save = false;
                // In object mode the user must confirm, and No is the default button. Templates
                // are saved without asking.
                if (!GlobalTemplateConfigurationMode)
                {
                    var message = String.Format(CultureInfo.CurrentCulture, Properties.SaveAsNewConfigQ, statusItem.ConfigurationName);
                    DialogResult dialogResult = RtlAwareMessageBox.Show(this, message,
                                    Properties.Save, MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button2);
                    if (dialogResult == DialogResult.Yes)
                    {
                        save = true;
                    }
                }
                else save = true;

                if (save)
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // A successful save is followed by a full reload, which rebuilds every
                        // view from the server.
                        SaveConfiguration(differential, sendMethod);
                        LoadConfiguration();
                    }
                    catch (SoapException e)
                    {
                        SoapErrorInfo errorInfo = SoapExceptionParser.ExtractError(e);
                        // Only the SmsLimit error gets a message box; any other service error is
                        // rethrown. The cursor is restored in either case.
                        if (errorInfo.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
                        {
                            RtlAwareMessageBox.Show(MainForm.Instance, Properties.ConfigSendingRestrictedOfSms, Properties.NotificationDialogCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                            throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Occurs when a new row is added to eventTransport DataTable, which forces User Interface update.
        /// </summary>
        private void EventTransportTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // A new transport row gets the EventConfigurationId of the current event row. The
            // value is written as a string, and the DataTable converts it to the column type.
            if (eventsDataGrid.CurrentRow != null)
            {
                if (eventsDataGrid.CurrentRow.Index > -1)
                {
                    e.Row["EventConfigurationId"] = _eventConfigurationDataView[eventsDataGrid.CurrentRow.Index]["EventConfigurationId"].ToString();
                }
            }
        }

        #endregion //Statement Methods

        #region EventHandlers

        /// <summary>
        /// Handles form load event.
        /// </summary>
        private void ConfigurationForm_Load(object sender, EventArgs e)
        {
            // The cursor is reset only after a normal return, because the load has no finally
            // block.
            this.Cursor = Cursors.WaitCursor;
            this.LoadConfiguration();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Handles panels listbox selection change.
        /// </summary>
        private void configurationListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The panel is switched only when the index really changed.
            this.SwitchPanel();
        }

        /// <summary>
        /// Handles Save button click.
        /// </summary>
        private void saveFullButton_Click(object sender, EventArgs e)
        {
            // The combo's int key is the send method. When the combo is hidden, 0 is sent.
            int sendMethod = 0;
            if (sendMethodComboBox.Visible)
            {
                sendMethod = Convert.ToInt32(sendMethodComboBox.SelectedValue, NumberFormatInfo.InvariantInfo);
            }
            TrySaveConfiguration(false, sendMethod);
        }

        /// <summary>
        /// Handles Close button click.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            // Close has CausesValidation off, so an invalid transport address does not block
            // closing.
            this.Close();
        }

        /// <summary>
        /// Handles Update from server button click.
        /// </summary>
        private void updateFromServerButton_Click(object sender, EventArgs e)
        {
            // Reloading discards unsaved edits.
            this.Cursor = Cursors.WaitCursor;
            this.LoadConfiguration();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Handles configuration status list change.
        /// </summary>
        private void configurationStatusesListView_ItemActivate(object sender, EventArgs e)
        {
            // One click activates an item. Panels fetch their current values before switching, and
            // IOPanel is given the freshly filtered event view.
            this.SetFilter(true);
            this.iopanel.EventsView = this._eventConfigurationDataView;
        }

        /// <summary>
        /// Handles save as template button click.
        /// </summary>
        private void saveAsTemplateButton_Click(object sender, EventArgs e)
        {
            // Reload only when the template save returned a new id.
            this.Cursor = Cursors.WaitCursor;
            if (SaveAsTemplate() > 0)
            {
                this.LoadConfiguration();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Handles details button click.
        /// </summary>
        private void detailsButton_Click(object sender, EventArgs e)
        {
            // Toggles between the normal and the widened width, keeping _sized and the button text
            // in step.
            if (!this._sized)
            {
                this.Width += ExSize;
                this._sized = true;
                this.detailsButton.Text = Properties.DetailsCollapse;
            }
            else
            {
                this.Width -= ExSize;
                this._sized = false;
                this.detailsButton.Text = Properties.DetailsExpand;
            }
        }

        /// <summary>
        /// Handles tab control selection change.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 is the events tab. The details button shows only there, and leaving that tab
            // collapses a widened form.
            this.SetAvailableDataSourcesInEventConfiguration();
            if (tabControl.SelectedIndex == 0)
            {
                detailsButton.Visible = true;
            }
            else
            {
                detailsButton.Visible = false;

                // If current user can't change events then we have to shrink form if it's expanded
                if (this._sized)
                {
                    this.Width -= ExSize;
                    this.detailsButton.Text = Properties.DetailsExpand;
                    this._sized = false;
                }
            }

            // Index 1 is the module tab, whose IOPanel is given the current event view again.
            if (tabControl.SelectedIndex == 1)
            {
                iopanel.EventsView = _eventConfigurationDataView;
            }

            // In object mode, the save-as-template button shows only on the module tab.
            if (!GlobalTemplateConfigurationMode)
            {
                if (tabControl.SelectedTab == moduleTabPage)
                {
                    this.saveAsTemplateButton.Visible = true;
                }
                else
                {
                    this.saveAsTemplateButton.Visible = false;
                }
            }
        }

        /// <summary>
        /// Handles Add event button click.
        /// </summary>
        private void addEventButton_Click(object sender, EventArgs e)
        {
            // Builds an event row for the chosen data source with zero limits, no validity period
            // and Condition 0. Adding the row fires Table_RowChanged, which writes those defaults
            // into CONFIGURATIONVALUE. EventAdded then sets IOPriority on the matching IOPanel
            // row. The list and transport filters are refreshed even when nothing was added.
            ConfigurationStatusItem statusItem = CurrentConfigStatusItem;
            if (statusItem != null)
            {
                // If user chooses event
                if (eventConfigurationAvailableDataListBox.SelectedIndex > -1)
                {
                    DataRow newRow = _eventConfigurationDataView.Table.NewRow();
                    DataRowView chosenEvent = _clientDataSourceDataView[eventConfigurationAvailableDataListBox.SelectedIndex];

                    // NewEventConfigurationId supplies an id for a row that is not yet saved.
                    newRow["EventConfigurationId"] = NewEventConfigurationId(this._eventConfigurationDataView);
                    newRow["StatusId"] = statusItem.StatusId;
                    newRow["ConfigurationId"] = statusItem.ConfigurationId;
                    newRow["ClientDataSourceId"] = chosenEvent["ClientDataSourceId"];
                    newRow["SourceName"] = chosenEvent["Name"];
                    newRow["Low"] = 0;
                    newRow["High"] = 0;
                    newRow["Critical"] = false;
                    newRow["ValidityPeriod"] = false;
                    newRow["ActiveFrom"] = DBNull.Value;
                    newRow["ActiveTo"] = DBNull.Value;
                    // The Condition column is filled only when the table has it.
                    if (_eventConfigurationDataView.Table.Columns.Contains("Condition"))
                    {
                        newRow["Condition"] = 0;
                    }
                    // Must come before EventAdded, so the parameter values exist before IOPanel's
                    // row is edited.
                    this._eventConfigurationDataView.Table.Rows.Add(newRow);
                    EventAdded(getBindingNumber(chosenEvent["ClientDataSourceId"]));
                }
            }
            // Recomputes the list, so the source just used disappears from it.
            SetAvailableDataSourcesInEventConfiguration();
            SetEventTransportFilter();
        }

        /// <summary>
        /// Maps a client data source to its IO property number through DATASOURCE and
        /// FM4IOPROPERTYMAPPING. Returns -1 when the source has no DATASOURCE row, when there is
        /// no mapping or when no data is loaded.
        /// </summary>
        public int getBindingNumber(object clientDataSourceID)
        {
            // Example: ClientDataSourceId 15 finds a DATASOURCE row with SourceNameId 40, whose
            // mapping row has IOProperty 2, so the result is 2. The first matching row is used at
            // each step.
            int bindingNumber = -1;
            if (_dataSourceDataView != null)
            {
                DataRow[] ds = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceID);

                if (ds.Length > 0)
                {
                    var sourceId = ds[0]["SourceNameId"];

                    // DefaultView.Table is the table itself, so this Select ignores any view
                    // filter.
                    ds = _configuration.Tables["FM4IOPROPERTYMAPPING"].DefaultView.Table.Select("DataSourceNameId=" + sourceId);

                    if (ds.Length > 0)
                    {
                        bindingNumber = Convert.ToInt32(ds[0]["IOProperty"]);
                    }
                }
                else
                    return -1;
            }
            return bindingNumber;
        }

        /// <summary>
        /// Follows the same lookup as getBindingNumber, then uses the IO property number as
        /// IOPanel's binding position and maps that row's IOOperand 0 to 4 to the Condition names.
        /// It returns null when the source has no DATASOURCE row or the operand is unknown. It
        /// returns the OnRangeExit text when there is no mapping or no data. Setting the position
        /// also changes IOPanel's current row.
        /// </summary>
        public object getBindingName(object clientDataSourceID)
        {
            object nm = Properties.OnRangeExit;
            if (_dataSourceDataView != null)
            {
                DataRow[] ds = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceID);

                if (ds.Length > 0)
                {
                    var sourceId = ds[0]["SourceNameId"];

                    ds = _configuration.Tables["FM4IOPROPERTYMAPPING"].DefaultView.Table.Select("DataSourceNameId=" + sourceId);

                    if (ds.Length > 0)
                    {
                        int bindingNumber = Convert.ToInt32(ds[0]["IOProperty"]);
                        iopanel._bindingSource.Position = bindingNumber;
                        DataRowView drv = (DataRowView)iopanel._bindingSource.Current;
                        switch (drv["IOOperand"].ToString())
                        {
                            case "0":
                                nm = Properties.OnRangeExit;
                                break;
                            case "1":
                                nm = Properties.OnRangeEntrance;
                                break;
                            case "2":
                                nm = Properties.OnBoth;
                                break;
                            case "3":
                                nm = Properties.Monitoring;
                                break;
                            case "4":
                                nm = Properties.Hysteresis;
                                break;
                            default:
                                nm = null;
                                break;
                        }
                    }
                }
                else
                    return null;                
            }
            return nm;
        }

        /// <summary>
        /// Handles Remove event button click.
        /// </summary>
        private void removeEventButton_Click(object sender, EventArgs e)
        {
            // Deletes every transport in the transport view, then the current event row, and
            // refreshes both filters. The count is read once, and index 0 is always deleted,
            // because each deletion shrinks the view.
            if (UserRights.GetInstance().CanConfigureEvents() && this._eventConfigurationDataView != null)
            {
                // If current row is valid
                if (eventsDataGrid.CurrentRow != null && eventsDataGrid.CurrentRow.Index < this._eventConfigurationDataView.Count && eventsDataGrid.CurrentRow.Index >= 0)
                {
                    for (int i = _eventTransportDataView.Count, j = 0; j < i; j++)
                    {
                        // 0 - because collection will rebuild
                        _eventTransportDataView.Delete(0);
                    }

                    // also remove this row
                    this._eventConfigurationDataView.Delete(eventsDataGrid.CurrentRow.Index);
                }
                SetAvailableDataSourcesInEventConfiguration();
                SetEventTransportFilter();
            }
        }

        /// <summary>
        /// Handles eventtransport DataGrid validating event.
        /// </summary>
        private void eventTransportDataGrid_Validating(object sender, CancelEventArgs e)
        {
            // Checks each transport row that has a TransportId against the Regexp of its
            // ALLEVENTTRANSPORT row. The first address that does not match sets the error, shows
            // the events tab, expands the form, cancels the focus change and sets _hasError. When
            // every row passes, the error is cleared.
            Regex regex;
            DataRow[] transportRow;
            string msg;

            foreach (DataRowView row in _eventTransportDataView)
            {
                if (row["TransportId"] != DBNull.Value)
                {
                    transportRow = _allEventTransportDataView.Table.Select("TransportId = " +
                                                                           row["TransportId"]);
                    if (transportRow.Length > 0)
                    {
                        regex = new Regex(transportRow[0]["Regexp"].ToString());
                        if (!regex.IsMatch(row["Address"].ToString()))
                        {
                            eventTransportErrorProvider.SetIconAlignment(eventTransportDataGrid,
                                                                         ErrorIconAlignment.TopRight);
                            msg = String.Format(CultureInfo.CurrentCulture, Properties.EventTransportError,
                                                Properties.EventAddress, row["Address"],
                                                Environment.NewLine, transportRow[0]["Comment"]);

                            eventTransportErrorProvider.SetError(eventTransportDataGrid, msg);
                            tabControl.SelectedTab = eventsTabPage;
                            ShowEventTransports();
                            e.Cancel = true;
                            this._hasError = true;

                            return;
                        }
                    }
                }
            }
            eventTransportErrorProvider.Clear();
            this._hasError = false;
        }

        /// <summary>
        /// Handles eventtransport DataGrid validated event.
        /// </summary>
        private void eventTransportDataGrid_Validated(object sender, EventArgs e)
        {
            // Runs only after validation succeeded, so the error is cleared again.
            this.eventTransportErrorProvider.Clear();
            this._hasError = false;
        }

        /// <summary>
        /// Handles "Save differential" button click.
        /// </summary>
        private void saveChangesButton_Click(object sender, EventArgs e)
        {
            // Same as the full save, except that the save is differential.
            int sendMethod = 0;
            if (sendMethodComboBox.Visible)
            {
                sendMethod = Convert.ToInt32(sendMethodComboBox.SelectedValue, NumberFormatInfo.InvariantInfo);
            }
            TrySaveConfiguration(true, sendMethod);
        }

        /// <summary>
        /// Handles event adding event, which forces Binding Source position change to select proper event
        /// </summary>
        private void EventAdded(int value)
        {
            // A negative value means the source has no IO mapping. Otherwise IOPanel's row at that
            // position gets IOPriority 1, and EndEdit commits it.
            if (value < 0)
                return;
            iopanel._bindingSource.Position = value;
            DataRowView r = iopanel._bindingSource.Current as DataRowView;
            if (r != null)
            {
                r["IOPriority"] = 1;
                iopanel._bindingSource.EndEdit();
            }
        }

        #region Dispose

        /// <summary>
        /// Release resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components, including the two error providers, only on an explicit
            // Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// OneClick activation means a single click fires ItemActivate and switches the filter.
        /// </summary>
        private System.Windows.Forms.ListView configurationStatusesListView;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ColumnHeader configurationColumn;
        private System.Windows.Forms.ColumnHeader dateColumn;
        /// <summary>
        /// Tab 0 holds the events and tab 1 the module panels, unless the module tab was removed
        /// for lack of rights.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage eventsTabPage;
        private System.Windows.Forms.TabPage moduleTabPage;
        /// <summary>
        /// Full, non-differential save.
        /// </summary>
        private System.Windows.Forms.Button saveFullButton;
        private System.Windows.Forms.Button updateFromServerButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button saveAsTemplateButton;
        private System.Windows.Forms.Panel configurationPanelPlaceHolder;
        private System.Windows.Forms.ListBox configurationListBox;
        private System.Windows.Forms.ToolStripStatusLabel objectToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel dataUpdatedAtToolStripStatusLabel;
        private Label label2;
        private Button removeEventButton;
        private Button addEventButton;
        private ListBox eventConfigurationAvailableDataListBox;
        private ToolStripStatusLabel infoToolStripStatusLabel;
        /// <summary>
        /// Old-style DataGrid placed on the form itself, outside the tab control. Its Validating
        /// handler can block saving.
        /// </summary>
        private DataGrid eventTransportDataGrid;
        private DataGridTableStyle dataGridTableStyle2;
        private DataGridTextBoxColumn dataGridTextBoxColumn5;
        /// <summary>
        /// Combo column whose SelectedIndexChanged handler fills in a default message for the third
        /// transport.
        /// </summary>
        private DataGridComboBoxColumn eventTransportDataGridColumn;
        private DataGridTextBoxColumn messageDataGridTextBoxColumn;
        private Button detailsButton;
        /// <summary>
        /// Shows the address error set by transport validation.
        /// </summary>
        private ErrorProviderFix eventTransportErrorProvider;
        private ErrorProviderFix eventConfigurationErrorProvider;
        private System.Windows.Forms.ColumnHeader differentialColumn;
        /// <summary>
        /// Differential save; disabled in object mode when no status is Active.
        /// </summary>
        private Button saveChangesButton;
        private ComboBox sendMethodComboBox;
        private Label sendMethodLabel;
        /// <summary>
        /// The column order set in InitializeComponent matters: CellFormatting skips indexes 0, 5,
        /// 6 and 7, and the ValidityPeriod handler edits the two columns that follow it.
        /// </summary>
        private System.Windows.Forms.DataGridView eventsDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn SourceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Low;
        private System.Windows.Forms.DataGridViewTextBoxColumn High;
        private System.Windows.Forms.DataGridViewComboBoxColumn Condition;
        /// <summary>
        /// Bound to the Critical field, so ticking it changes Critical. The Critical text column is
        /// bound to the same field.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Panic;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ValidityPeriod;
        /// <summary>
        /// ActiveFrom must stay directly after ValidityPeriod and before ActiveTo for the checkbox
        /// handler.
        /// </summary>
        private Jalterex.Windows.Forms.DataGridViewCalendarColumn ActiveFrom;
        private Jalterex.Windows.Forms.DataGridViewCalendarColumn ActiveTo;
        /// <summary>
        /// Id columns bound to the event row's keys; EventConfigurationId ties the row to its
        /// transports.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn EventConfigurationId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConfigurationId;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClientDataSourceId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Critical;
        private System.Windows.Forms.DataGridViewTextBoxColumn a0;
        private System.Windows.Forms.DataGridViewTextBoxColumn a1;
        private System.Windows.Forms.DataGridViewTextBoxColumn a2;
        private System.Windows.Forms.DataGridViewTextBoxColumn a3;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationForm));
            this.configurationStatusesListView = new System.Windows.Forms.ListView();
            this.configurationColumn = new System.Windows.Forms.ColumnHeader();
            this.dateColumn = new System.Windows.Forms.ColumnHeader();
            this.differentialColumn = new System.Windows.Forms.ColumnHeader();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.infoToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.objectToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dataUpdatedAtToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.eventsTabPage = new System.Windows.Forms.TabPage();
            this.eventsDataGrid = new System.Windows.Forms.DataGridView();
            this.SourceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Low = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.High = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Condition = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Panic = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ValidityPeriod = new System.Windows.Forms.DataGridViewCheckBoxColumn();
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
            this.moduleTabPage = new System.Windows.Forms.TabPage();
            this.configurationListBox = new System.Windows.Forms.ListBox();
            this.configurationPanelPlaceHolder = new System.Windows.Forms.Panel();
            this.saveFullButton = new System.Windows.Forms.Button();
            this.updateFromServerButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.saveAsTemplateButton = new System.Windows.Forms.Button();
            this.eventTransportDataGrid = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle2 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.eventTransportDataGridColumn = new tavl.DataGridComboBoxColumn();
            this.messageDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.detailsButton = new System.Windows.Forms.Button();
            this.saveChangesButton = new System.Windows.Forms.Button();
            this.sendMethodLabel = new System.Windows.Forms.Label();
            this.sendMethodComboBox = new System.Windows.Forms.ComboBox();
            this.eventTransportErrorProvider = new Jalterex.Windows.Forms.ErrorProviderFix(this.components);
            this.eventConfigurationErrorProvider = new Jalterex.Windows.Forms.ErrorProviderFix(this.components);
            this.tabControl.SuspendLayout();
            this.eventsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventsDataGrid)).BeginInit();
            this.moduleTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportErrorProvider)).BeginInit();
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
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.eventsTabPage);
            this.tabControl.Controls.Add(this.moduleTabPage);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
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
            this.eventsDataGrid.MultiSelect = false;
            this.eventsDataGrid.Name = "eventsDataGrid";
            this.eventsDataGrid.RowHeadersVisible = false;
            this.eventsDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.eventsDataGrid.ShowEditingIcon = false;
            this.eventsDataGrid.VirtualMode = true;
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
            // Panic
            // 
            this.Panic.DataPropertyName = "Critical";
            resources.ApplyResources(this.Panic, "Panic");
            this.Panic.Name = "Panic";
            // 
            // ValidityPeriod
            // 
            this.ValidityPeriod.DataPropertyName = "ValidityPeriod";
            resources.ApplyResources(this.ValidityPeriod, "ValidityPeriod");
            this.ValidityPeriod.Name = "ValidityPeriod";
            // 
            // ActiveFrom
            // 
            this.ActiveFrom.DataPropertyName = "ActiveFrom";
            resources.ApplyResources(this.ActiveFrom, "ActiveFrom");
            this.ActiveFrom.Name = "ActiveFrom";
            // 
            // ActiveTo
            // 
            this.ActiveTo.DataPropertyName = "ActiveTo";
            resources.ApplyResources(this.ActiveTo, "ActiveTo");
            this.ActiveTo.Name = "ActiveTo";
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
            // moduleTabPage
            // 
            this.moduleTabPage.Controls.Add(this.configurationListBox);
            this.moduleTabPage.Controls.Add(this.configurationPanelPlaceHolder);
            resources.ApplyResources(this.moduleTabPage, "moduleTabPage");
            this.moduleTabPage.Name = "moduleTabPage";
            this.moduleTabPage.UseVisualStyleBackColor = true;
            // 
            // configurationListBox
            // 
            this.configurationListBox.FormattingEnabled = true;
            resources.ApplyResources(this.configurationListBox, "configurationListBox");
            this.configurationListBox.Name = "configurationListBox";
            this.configurationListBox.SelectedIndexChanged += new System.EventHandler(this.configurationListBox_SelectedIndexChanged);
            // 
            // configurationPanelPlaceHolder
            // 
            resources.ApplyResources(this.configurationPanelPlaceHolder, "configurationPanelPlaceHolder");
            this.configurationPanelPlaceHolder.Name = "configurationPanelPlaceHolder";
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
            // eventConfigurationErrorProvider
            // 
            this.eventConfigurationErrorProvider.ContainerControl = this;
            // 
            // $this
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
            this.Name = "ConfigurationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.ConfigurationForm_Load);
            this.tabControl.ResumeLayout(false);
            this.eventsTabPage.ResumeLayout(false);
            this.eventsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventsDataGrid)).EndInit();
            this.moduleTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventConfigurationErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }
}
