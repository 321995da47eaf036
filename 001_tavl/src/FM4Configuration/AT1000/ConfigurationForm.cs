/*
 * Edits one tracked object's AT1000 module configuration, or a global template when built with a
 * configuration id, and sends it back through the SOAP session service. LoadConfiguration fetches
 * a DataSet whose tables feed DataViews, the status list, the event grid and its transport grid,
 * and the module and global panels. PushData hands every panel the CONFIGURATIONVALUE table, and
 * SetFilter narrows every view to the selected status, configuration and profile. Edits come back
 * when the panels PullData; saving copies the DataSet, trims it to the selected configuration and
 * posts it. Grid Validating handlers set hasError, which blocks saving, and a debug tab lists the
 * device's command log with details for each command.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using tavl.Properties;
using tavl;
using Telleza.Common;
using Telleza.Common.ModuleConfiguration;
using Telleza.Common.Track;
using Telleza.SoapUtilities;
using Jalterex.Data;
using Jalterex.Logging;
using Jalterex.Windows.Forms;
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Jalterex;
using System.Web.Services.Protocols;

namespace tavl.FM4Configuration.AT1000
{
	/// <summary>
	/// The form drives two panel lists against one shared DataSet. configurationList holds the
	/// per-profile panels and globalConfigurationList holds the device-wide ones. Every panel gets
	/// the same push, filter and pull calls, so a panel added to either list takes part in loading,
	/// profile switching and saving with no other change.
	/// </summary>
	public class ConfigurationForm : ConfigurationFormBase
    {
        /// <summary>
        /// Schema version handed to AT1000ConfigurationUtil.ImportFromFile when a configuration
        /// file is imported. It is the only version this form passes, and a
        /// VersionMismatchException from the import is reported to the user with its message.
        /// </summary>
        private static readonly Version _CONFIG_FILE_SCHEMA_VERSION = new Version(2, 0, 2, 9);
        private ILog _logger;
        private int _objectId;
        /// <summary>
        /// In template mode this holds the id passed to the constructor until LoadConfiguration
        /// replaces it with the ConfigurationId of the first CONFIGURATION row returned by the
        /// server. Object mode leaves it at zero.
        /// </summary>
        private int _configurationId;
        /// <summary>
        /// The whole configuration as last loaded from the server or imported from a file. Every
        /// view, panel and save works on this instance, and it is null after an "Application" SOAP
        /// error, which makes the save and filter paths return early.
        /// </summary>
        private DataSet _configuration;
        private DataSet _debugLogDataSet;
        private List<KeyValuePair<string, IConfigurationPanel>> configurationList =
            new List<KeyValuePair<string, IConfigurationPanel>>();
        private List<KeyValuePair<string, IConfigurationPanel>> globalConfigurationList =
            new List<KeyValuePair<string, IConfigurationPanel>>();
        /// <summary>
        /// ClientDataSourceIds of the object's own DATASOURCE rows, rebuilt on every load. Outside
        /// template mode, SetFilter and SetAvailableDataSourcesInEventConfiguration restrict event
        /// rows and pickable sources to these ids.
        /// </summary>
        private List<int> _objectClientDataSourceIdList = new List<int>();
        /// <summary>
        /// Pixels added to or removed from the form width when the event transport area is shown or
        /// hidden. The value is always paired with the sized flag so the width returns to where it
        /// started.
        /// </summary>
        private const int EX_SIZE = 250;
        /// <summary>
        /// Send method codes handed to the save service; saveChangesButton always sends
        /// SENDMETH_GPRS (0).
        /// </summary>
        private const int SENDMETH_GPRS = 0;
        private const int SENDMETH_SMS = 1;
        private const int SENDMETH_GPRSorSMS = 2;
        private DataView statusDataView;
        private DataView dataSourceDataView;
        private DataView clientDataSourceDataView;
        private DataView eventConfigurationDataView;
        private DataView allEventTransportDataView;
        private DataView eventTransportDataView;
        private DataView mobileProfileDataView;
        private BindingSource _configStatusBindingSource;
        private BindingSource _debugDataBindingSource;
        private BindingSource _debugLogBindingSource;
        private int _currentProfileId;
        private int _currentProfileNum;
        /// <summary>
        /// Last selected index of each panel list box, starting at -1 so the first selection always
        /// loads a panel into its placeholder.
        /// </summary>
        private int _prevIndex = -1;
        private int _prevGlobalIndex = -1;
        /// <summary>
        /// Start and step for computing a CONFIGURATIONVALUE parameter ID from an IO property
        /// number in Table_RowChanged; property 3 gives 700 + 5 * 3 = 715.
        /// </summary>
        private const int IO_PARAMETERS_ID_START = 700;
        private const int IO_PARAMETERS_ID_STEP = 5;
        /// <summary>
        /// True while the form is widened by EX_SIZE to show the event transport grid.
        /// </summary>
        private bool sized = false;
        /// <summary>
        /// Set by either grid's Validating handler when a value is rejected and cleared by its
        /// Validated handler or ClearAllErrors; trySaveConfiguration saves nothing while it is
        /// true.
        /// </summary>
        private bool hasError = false;
        /// <summary>
        /// Set by OnConfigurationStatusListViewItemCreated when any listed status row is Active.
        /// Without one, object mode keeps saveChangesButton disabled.
        /// </summary>
        private bool activeConfigurationPressent;
        /// <summary>
        /// One IOPanel instance, listed among the global panels and also refreshed directly by
        /// Table_RowChanged so both paths work on the same control.
        /// </summary>
        private IOPanel iopanel;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView configurationStatusesListView;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ColumnHeader configurationColumn;
        private System.Windows.Forms.ColumnHeader dateColumn;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage eventsTabPage;
        private System.Windows.Forms.TabPage moduleTabPage;
        private System.Windows.Forms.Button saveFullButton;
        private System.Windows.Forms.Button updateFromServerButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button saveAsTemplateButton;
        private System.Windows.Forms.Panel configurationPanelPlaceHolder;
        private System.Windows.Forms.ListBox configurationListBox;
        private System.Windows.Forms.ComboBox profileComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripStatusLabel objectToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel dataUpdatedAtToolStripStatusLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button removeEventButton;
        private System.Windows.Forms.Button addEventButton;
        private System.Windows.Forms.ListBox eventConfigurationAvailableDataListBox;
        private System.Windows.Forms.ToolStripStatusLabel infoToolStripStatusLabel;
        private System.Windows.Forms.DataGrid eventTransportDataGrid;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle2;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
        private tavl.DataGridComboBoxColumn eventTransportDataGridColumn;
        private System.Windows.Forms.DataGridTextBoxColumn messageDataGridTextBoxColumn;
        private System.Windows.Forms.Button detailsButton;
        private ErrorProviderFix eventTransportErrorProvider;
        private ErrorProviderFix eventConfigurationErrorProvider;
        private System.Windows.Forms.Label mobileProfileNameLabel;
        private System.Windows.Forms.ColumnHeader differentialColumn;
        private System.Windows.Forms.Button saveChangesButton;
        private System.Windows.Forms.TabPage globalTabPage;
        private System.Windows.Forms.Panel globalConfigurationPlaceholderPanel;
        private System.Windows.Forms.ListBox globalConfigurationListBox;
        private System.Windows.Forms.ComboBox sendMethodComboBox;
        private System.Windows.Forms.Label sendMethodLabel;
        public System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxConditionColumn;
        public System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
        public System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn6;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn7;
        private System.Windows.Forms.DataGridView eventsDataGrid;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn SourceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Low;
        private System.Windows.Forms.DataGridViewTextBoxColumn High;
        private System.Windows.Forms.DataGridViewComboBoxColumn Condition;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Panic;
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
        private System.Windows.Forms.Button loadFromFileButton;
        private System.Windows.Forms.TabPage debugTabPage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button debugSendRequestButton;
        private System.Windows.Forms.Button debugRefreshButton;
        private System.Windows.Forms.DataGridView debugLogDataGridView;
        private System.Windows.Forms.DataGridView debugDataGridView;
        private System.Windows.Forms.ComboBox debugRequestTypeComboBox;
        private System.Windows.Forms.Label pendingDebugRequestLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Timestamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParameterName;
        
        
        /// <summary>
        /// Builds the panel lists according to the user's rights. Users who cannot configure the
        /// module lose the module and global tabs, and users who can configure neither events nor
        /// the module get no save or reload buttons. The object and template constructors chain
        /// here first, so this part runs before their ids are set.
        /// </summary>
        public ConfigurationForm()
        {
            this.InitializeComponent();
            // Swaps the cell template of the Condition combo column for ValueComboBoxCell, so
            // every cell the grid creates for that column is of that type.
            this.Condition.CellTemplate = new ValueComboBoxCell();

            this.sendMethodComboBox.Visible = false;
            this.sendMethodLabel.Visible = false;
            // Setting the index raises SelectedIndexChanged, but ApplyDebugLogFilter returns early
            // because the binding sources do not exist until LoadDebugLog.
            this.debugRequestTypeComboBox.SelectedIndex = 0;
            this.debugDataGridView.AutoGenerateColumns = false;
            this.debugDataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(debugDataGridView_CellFormatting);

            this.debugLogDataGridView.AutoGenerateColumns = false;

            SetConfigurationStatusListView(this.configurationStatusesListView);

            this.eventTransportDataGrid.AllowNavigation = false;
            this.eventTransportDataGrid.CaptionVisible = false;
            this.eventTransportDataGrid.ParentRowsVisible = false;
            this.eventTransportDataGrid.RowHeadersVisible = false;
            this.eventTransportDataGrid.RowHeaderWidth = 15;

            dataGridTableStyle1.MappingName = "EVENTCONFIGURATION";
            dataGridTableStyle2.MappingName = "EVENTTRANSPORT";
            this._logger = LogManager.GetLogger(this.GetType());
            this.iopanel = new IOPanel();
            // The panels are created only when the user may configure the module; otherwise both
            // lists stay empty, and every loop over them in PushData, PullData and SetFilter does
            // nothing.
            if (UserRights.GetInstance().CanConfigureModule())
            {
                this.configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.SystemLabel, new SystemPanel()));
                this.configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.DataSaveLabel, new DataSavePanel()));
                this.configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.DataSendLabel, new DataSendPanel()));
                this.configurationListBox.DisplayMember = "Key";
                this.configurationListBox.ValueMember = "Value";
                this.configurationListBox.DataSource = this.configurationList;

                this.globalConfigurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.GPRSLabel, new GprsPanel()));
                this.globalConfigurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.GPSLabel, new GpsPanel()));
                this.globalConfigurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.SMSLabel, new SmsPanel()));
                this.globalConfigurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.MovementSensorLabel, new MovementSensorPanel()));
                this.globalConfigurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.IOLabel, this.iopanel));
                this.globalConfigurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.ProfileManagerLabel, new ProfileSwitchPanel()));
                this.globalConfigurationListBox.DisplayMember = "Key";
                this.globalConfigurationListBox.ValueMember = "Value";
                this.globalConfigurationListBox.DataSource = this.globalConfigurationList;
            }
            else
            {
                this.tabControl.TabPages.Remove(this.moduleTabPage);
                this.tabControl.TabPages.Remove(this.globalTabPage);
                this.saveAsTemplateButton.Enabled = false;
            }

            if (!UserRights.GetInstance().CanConfigureEvents())
            {
                this.addEventButton.Enabled = false;
                this.removeEventButton.Enabled = false;
            }

            // With neither right, the user can view data but cannot save or reload.
            if (!UserRights.GetInstance().CanConfigureEvents() && !UserRights.GetInstance().CanConfigureModule())
            {
                this.saveFullButton.Enabled = false;
                this.updateFromServerButton.Enabled = false;
            }
            // The profile combo has no data source yet, so SwitchProfile sees a null SelectedValue
            // and returns; the real profile selection happens once LoadModuleConfiguration binds
            // the combo.
            SwitchProfile();
        }

        /// <summary>
        /// Object mode: the id picks the object whose configuration, data sources and debug log are
        /// loaded, and the number is appended to the status strip label text.
        /// </summary>
        public ConfigurationForm(int objectId, string objectNumber)
            : this()
        {
            _objectId = objectId;

            objectToolStripStatusLabel.Text += objectNumber;
        }


        /// <summary>
        /// Template mode: edits a global template instead of one object. The flag changes which
        /// service calls load and save, and SetConfigurationMode is called once with all module
        /// panels and once with all global panels.
        /// </summary>
        public ConfigurationForm(int configurationId)
            : this()
        {
            _configurationId = configurationId;
            GlobalTemplateConfigurationMode = true;
            SetConfigurationMode(configurationList.Select(x => x.Value));
            SetConfigurationMode(globalConfigurationList.Select(x => x.Value));
        }

        /// <summary>
        /// Called for each status row while the base class fills the list view. It adds the
        /// "changes" or "full" sub-item from the Differential flag, and it sets
        /// activeConfigurationPressent when the row's status is Active; the flag is cleared before
        /// each fill so it reflects only the latest load.
        /// </summary>
        protected override void OnConfigurationStatusListViewItemCreated(System.Data.DataRowView row, System.Windows.Forms.ListViewItem item)
        {
            base.OnConfigurationStatusListViewItemCreated(row, item);

            item.SubItems.Add(((bool) row["Differential"]) ? Resources.Changes : Resources.Full);

            if ((ConfigurationStatus) row["StatusId"] == ConfigurationStatus.Active)
            {
                this.activeConfigurationPressent = true;
            }
        }

        /// <summary>
        /// Shows the selected module panel's control in the placeholder. Comparing with _prevIndex
        /// skips the clear-and-add when the same index is reported again, so the shown control is
        /// not rebuilt needlessly.
        /// </summary>
        private void SwitchPanel()
        {
            if (_prevIndex != configurationListBox.SelectedIndex)
            {
                configurationPanelPlaceHolder.Controls.Clear();

                IConfigurationPanel panel = configurationListBox.SelectedValue as IConfigurationPanel;
                if (panel != null)
                {
                    configurationPanelPlaceHolder.Controls.Add(panel.PanelControl);
                }
                _prevIndex = configurationListBox.SelectedIndex;
            }
        }

        /// <summary>
        /// Same as SwitchPanel, for the global panel list and its own placeholder and remembered
        /// index.
        /// </summary>
        private void SwitchGlobalPanel()
        {
            if (this._prevGlobalIndex != globalConfigurationListBox.SelectedIndex)
            {
                this.globalConfigurationPlaceholderPanel.Controls.Clear();

                IConfigurationPanel panel = this.globalConfigurationListBox.SelectedValue as IConfigurationPanel;
                if (panel != null)
                {
                    this.globalConfigurationPlaceholderPanel.Controls.Add(panel.PanelControl);
                }
                this._prevGlobalIndex = globalConfigurationListBox.SelectedIndex;
            }
        }

        /// <summary>
        /// Reads ProfileId and ProfileNum from the selected PROFILE row, then refilters with
        /// pullData true, so panel edits made under the old profile are written back before the
        /// panels switch to the new one.
        /// </summary>
        private void SwitchProfile()
        {
            if (profileComboBox.SelectedValue == null)
            {
                return;
            }
            DataRowView profileRowView = (DataRowView)profileComboBox.SelectedItem;
            _currentProfileId = (int)profileRowView["ProfileId"];
            _currentProfileNum = (int)profileRowView["ProfileNum"];

            SetFilter(true);
        }

        /// <summary>
        /// Fetches the configuration and rebuilds every view over the new DataSet. The order
        /// matters: STATUS and the other DataViews must exist before LoadConfigurationStatuses
        /// selects the first status and calls SetFilter, and events and module panels are loaded
        /// only when at least one status is listed. Any edits not yet saved are lost, because
        /// _configuration is replaced by the server's copy.
        /// </summary>
        private void LoadConfiguration()
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("Loading AT1000 module configuration data.");
            }

            ClearAllErrors();
            try
            {
                if (this.GlobalTemplateConfigurationMode)
                {
                    // Template mode loads by client, module type and template id; the template id
                    // is then taken from the returned CONFIGURATION row when one exists.
                    this._configuration = SessionData.Service.GetGlobalConfiguration2(TrackData.ClientId, (int)ModuleType.AT1000, this._configurationId);
                    if (this._configuration.Tables.Contains("CONFIGURATION") && this._configuration.Tables["CONFIGURATION"].Rows.Count > 0)
                    {
                        this._configurationId = Convert.ToInt32(this._configuration.Tables["CONFIGURATION"].Rows[0]["ConfigurationId"], NumberFormatInfo.InvariantInfo);
                    }
                }
                else
                {
                    this._configuration = SessionData.Service.GetConfiguration3(_objectId);
                }
            }
            catch (SoapException ex)
            {
                _logger.Error("While loading AT1000 module configuration data.", ex);
                SoapErrorInfo se = SoapExceptionParser.ExtractError(ex);
                // Only an "Application" error disables saving and clears the data. Any other SOAP
                // error is shown and leaves _configuration as it was, without rebinding it.
                if (se.ErrorCode.Equals("Application", StringComparison.InvariantCultureIgnoreCase))
                {
                    this.saveFullButton.Enabled = false;
                    this.updateFromServerButton.Enabled = false;
                    this.saveAsTemplateButton.Enabled = false;
                    this._configuration = null;

                    RtlAwareMessageBox.Show(this, se.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    RtlAwareMessageBox.Show(this, se.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            // Reached after an "Application" SOAP error, and also if the service returns no
            // DataSet; the previous views and bindings stay as they were.
            if (_configuration == null)
            {
                return;
            }

            if (_configuration.Tables.IndexOf("STATUS") > -1)
            {
                PrepareStatusTable(_configuration.Tables["STATUS"]);

                // For a not-yet-configured object, status rows with StatusId 5 or 6 are left out
                // of the list; otherwise the table's default view shows every row.
                if (FirstTimeConfiguration())
                {
                    this.statusDataView = new DataView(_configuration.Tables["STATUS"], "StatusId<>5 and StatusId<>6", null, DataViewRowState.CurrentRows);
                }
                else
                {
                    this.statusDataView = _configuration.Tables["STATUS"].DefaultView;
                }
            }

            // The id list is rebuilt from DATASOURCE rows, skipping DBNull ids; when the table is
            // missing the list stays empty and the filters fall back to '-1', which matches no
            // row.
            this._objectClientDataSourceIdList.Clear();
            if (_configuration.Tables.IndexOf("DATASOURCE") > -1)
            {
                this.dataSourceDataView = _configuration.Tables["DATASOURCE"].DefaultView;
                foreach (DataRowView dataSourceRowView in this.dataSourceDataView)
                {
                    if (!(dataSourceRowView["ClientDataSourceId"] is DBNull))
                    {
                        this._objectClientDataSourceIdList.Add(Convert.ToInt32(dataSourceRowView["ClientDataSourceId"], NumberFormatInfo.InvariantInfo));
                    }
                }
            }

            if (_configuration.Tables.IndexOf("CLIENTDATASOURCE") > -1)
            {
                this.clientDataSourceDataView = _configuration.Tables["CLIENTDATASOURCE"].DefaultView;
            }

            if (_configuration.Tables.IndexOf("EVENTCONFIGURATION") > -1)
            {
                this.eventConfigurationDataView = _configuration.Tables["EVENTCONFIGURATION"].DefaultView;
                // Ties the IO panel to the event rows: every change to an EVENTCONFIGURATION row
                // runs Table_RowChanged against this DataSet.
                this.eventConfigurationDataView.Table.RowChanged += new DataRowChangeEventHandler(Table_RowChanged);
            }

            if (_configuration.Tables.IndexOf("ALLEVENTTRANSPORT") > -1)
            {
                allEventTransportDataView = _configuration.Tables["ALLEVENTTRANSPORT"].DefaultView;
            }

            if (_configuration.Tables.IndexOf("EVENTTRANSPORT") > -1)
            {
                eventTransportDataView = _configuration.Tables["EVENTTRANSPORT"].DefaultView;
            }

            if (_configuration.Tables.IndexOf("MOBILEPROFILE") > -1)
            {
                this.mobileProfileDataView = _configuration.Tables["MOBILEPROFILE"].DefaultView;
            }
            
            // When no status row is listed, events and module panels are not bound, so the form
            // shows only the status strip text.
            if (LoadConfigurationStatuses())
            {
                if (UserRights.GetInstance().CanConfigureEvents())
                {
                    LoadEventConfigration();
                    // New transport rows get the current event's id from
                    // EventTransportTable_TableNewRow, so they stay visible under the transport
                    // filter.
                    eventTransportDataView.Table.TableNewRow += new DataTableNewRowEventHandler(EventTransportTable_TableNewRow);
                }

                if (UserRights.GetInstance().CanConfigureModule())
                {
                    LoadModuleConfiguration();
                }
            }

            // In object mode, "save changes" needs an Active configuration to compare against;
            // without one only a full save remains.
            if (!activeConfigurationPressent && !GlobalTemplateConfigurationMode)
            {
                this.saveChangesButton.Enabled = false;
            }

            infoToolStripStatusLabel.Text = Resources.ConfigurationLoaded;
            dataUpdatedAtToolStripStatusLabel.Text = string.Format(CultureInfo.CurrentCulture, Resources.DataFromServUpdated, DateTime.Now.ToLongTimeString());

            // A not-yet-configured object starts with every save button disabled until a
            // configuration file is imported.
            if (FirstTimeConfiguration())
            {
                this.EnableSaveButtons(false);
            }
        }

        /// <summary>
        /// When an event row changes, marks the IO input behind its data source in the module
        /// configuration. For each DATASOURCE row with the event's ClientDataSourceId it looks up
        /// the IOProperty for the row's SourceNameId in AT1000IOPROPERTYMAPPING, turns it into a
        /// parameter ID, and sets ParameterValue to 1 on the CONFIGURATIONVALUE row with that ID
        /// and the event's StatusId. Only the first mapping row found for each source is used.
        /// </summary>
        void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Row == null
                || !_configuration.Tables.Contains("DATASOURCE")
                || !_configuration.Tables.Contains("AT1000IOPROPERTYMAPPING"))
            {
                return;
            }

            DataRow[] dataSourceRows = _configuration.Tables["DATASOURCE"].Select("ClientDataSourceId =" + e.Row["ClientDataSourceId"]);
            if (dataSourceRows.Length == 0)
            {
                return;
            }

            foreach (DataRow DataSourceRow in dataSourceRows)
            {
                DataRow[] clientDataSourceRows = _configuration.Tables["AT1000IOPROPERTYMAPPING"].Select("DataSourceNameId=" + DataSourceRow["SourceNameId"]);
                if (clientDataSourceRows.Length == 0)
                {
                    continue;
                }

                int ioProperty = Convert.ToInt32(clientDataSourceRows[0]["IOProperty"]);
                // For example, IOProperty 2 gives 700 + 5 * 2 = 710.
                int change = IO_PARAMETERS_ID_START + IO_PARAMETERS_ID_STEP*ioProperty;

                DataRow[] iopropertyRows = _configuration.Tables["CONFIGURATIONVALUE"].Select("ID=" + change + " AND StatusId=" + e.Row["StatusId"]);
                if (iopropertyRows.Length > 0)
                {
                    // The panel's pending edits are pulled into the table first so the write below
                    // does not discard them, and DataBind afterwards refreshes the panel to show
                    // the new value.
                    iopanel.PullData();
                    iopropertyRows[0]["ParameterValue"] = 1;
                    iopanel.DataBind();
                }
            }

        }

        /// <summary>
        /// Rebinds the status list and selects its first item. It returns false when the list is
        /// empty, which tells LoadConfiguration not to bind events or module panels.
        /// </summary>
        private bool LoadConfigurationStatuses()
        {
            _configStatusBindingSource = new BindingSource(statusDataView, string.Empty);

            activeConfigurationPressent = false;
            FillConfigurationStatusListView(statusDataView);
            if (configurationStatusesListView.Items.Count > 0)
            {
                configurationStatusesListView.SelectedIndices.Clear();
                configurationStatusesListView.SelectedIndices.Add(0);
                // pullData is false because the panels have not yet been given the new tables, so
                // there is nothing of theirs to pull.
                SetFilter(false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Binds the PROFILE table to the profile combo, gives every panel the new data and filters
        /// them to the selected status. LoadConfigurationFromFile also calls this after importing,
        /// so the panels show the imported values.
        /// </summary>
        private void LoadModuleConfiguration()
        {
            if (_configuration != null && _configuration.Tables.Contains("PROFILE"))
            {
                profileComboBox.DisplayMember = "Name";
                profileComboBox.ValueMember = "ProfileId";
                profileComboBox.DataSource = _configuration.Tables["PROFILE"].DefaultView;
                // PushData uses _currentProfileId and _currentProfileNum, which SwitchProfile
                // stores from the combo's selected row.
                PushData();
                SetFilter(false);
            }

            if (this.mobileProfileDataView != null && this.mobileProfileDataView.Count > 0)
            {
                this.mobileProfileNameLabel.Text = this.mobileProfileDataView[0]["Name"].ToString();
            }
        }

        /// <summary>
        /// Binds the event tab. The available-sources list shows CLIENTDATASOURCE names, the
        /// Condition column offers five fixed codes, 0 to 4, and the transport column's combo
        /// offers every transport from ALLEVENTTRANSPORT while the grid shows only EVENTTRANSPORT
        /// rows.
        /// </summary>
        private void LoadEventConfigration()
        {
            eventConfigurationAvailableDataListBox.DisplayMember = "Name";
            eventConfigurationAvailableDataListBox.ValueMember = "ClientDataSourceId";
            eventConfigurationAvailableDataListBox.DataSource = clientDataSourceDataView;

            List<KeyValuePair<int, string>> conditions = new List<KeyValuePair<int, string>>();
            conditions.Add(new KeyValuePair<int, string>(0, Resources.OnRangeExit));
            conditions.Add(new KeyValuePair<int, string>(1, Resources.OnRangeEntrance));
            conditions.Add(new KeyValuePair<int, string>(2, Resources.OnBoth));
            conditions.Add(new KeyValuePair<int, string>(3, Resources.Monitoring));
            conditions.Add(new KeyValuePair<int, string>(4, Resources.Hysteresis));
            Condition.DisplayMember = "Value";
            Condition.ValueMember = "Key";
            Condition.DataSource = conditions;

            // Stops the view from adding rows itself; new events come only from
            // addEventButton_Click, which fills in the required ids.
            this.eventConfigurationDataView.AllowNew = false;
            this.eventsDataGrid.DataSource = eventConfigurationDataView;

            eventTransportDataGridColumn.ColumnComboBox.DisplayMember = "TransportName";
            eventTransportDataGridColumn.ColumnComboBox.ValueMember = "TransportId";
            eventTransportDataGridColumn.ColumnComboBox.DataSource = allEventTransportDataView;

            eventTransportDataGrid.DataSource = eventTransportDataView;
        }

        /// <summary>
        /// Gives every panel the CONFIGURATIONVALUE table and the current profile, status and
        /// configuration ids. It does nothing when no status is selected.
        /// </summary>
        private void PushData()
        {
            ConfigurationStatusItem selectedItem = this.CurrentConfigStatusItem;
            if (selectedItem != null)
            {
                foreach (KeyValuePair<string, IConfigurationPanel> pair in configurationList)
                {
                    pair.Value.PushData(_configuration.Tables["CONFIGURATIONVALUE"], _currentProfileId,
                                        _currentProfileNum, selectedItem.StatusId, selectedItem.ConfigurationId);

                    // The IO panel also gets copies of the data source table, or an empty one
                    // built by DataSetUtilities when DATASOURCE is missing, and of the IO property
                    // mapping, so changes it makes to these do not touch _configuration.
                    if (pair.Value is IOPanel)
                    {
                        DataTable[] tables = { _configuration.Tables.Contains("DATASOURCE") ? _configuration.Tables["DATASOURCE"].Copy() : DataSetUtilities.CreateDataSourceTable(), 
                                               _configuration.Tables["AT1000IOPROPERTYMAPPING"].Copy()
                                             };
                        pair.Value.SetDataEx(tables);
                    }
                }

                foreach (KeyValuePair<string, IConfigurationPanel> pair in this.globalConfigurationList)
                {
                    pair.Value.PushData(this._configuration.Tables["CONFIGURATIONVALUE"], this._currentProfileId, this._currentProfileNum, selectedItem.StatusId, selectedItem.ConfigurationId);
                }
            }
        }

        /// <summary>
        /// Asks every panel to write its control values back into the shared tables. Saving and
        /// template export call this first so the copied DataSet includes the latest edits.
        /// </summary>
        private void PullData()
        {
            foreach (KeyValuePair<string, IConfigurationPanel> pair in configurationList)
            {
                pair.Value.PullData();
            }
            foreach (KeyValuePair<string, IConfigurationPanel> pair in this.globalConfigurationList)
            {
                pair.Value.PullData();
            }
        }

        /// <summary>
        /// Applies the selected status to everything. Event rows are filtered to the status and
        /// configuration, the available-sources list and the transport grid are refiltered, the
        /// status BindingSource is moved to the matching row, and each panel is refiltered. With
        /// pullData true each panel first pulls its edits, so values typed under the old filter are
        /// stored before the filter changes.
        /// </summary>
        private void SetFilter(bool pullData)
        {
            ConfigurationStatusItem selectedItem = this.CurrentConfigStatusItem;

            if (this.eventConfigurationDataView != null && selectedItem != null)
            {
                // For example, status 2 and configuration 17 give "StatusId = 2 AND
                // ConfigurationId = 17".
                string filter =
                    string.Format(CultureInfo.InvariantCulture,
                                  "StatusId = {0} AND ConfigurationId = {1}",
                                  selectedItem.StatusId, selectedItem.ConfigurationId);

                // Outside template mode, and for any status other than Old, events are limited
                // further to the object's own data sources, for example " AND ClientDataSourceId
                // IN('4','9')".
                if (!this.GlobalTemplateConfigurationMode && selectedItem.Status != ConfigurationStatus.Old)
                {
                    StringBuilder objectClientDataSourceBuilder = new StringBuilder();
                    foreach (int dataSourceId in this._objectClientDataSourceIdList)
                    {
                        if (objectClientDataSourceBuilder.Length > 0)
                        {
                            objectClientDataSourceBuilder.Append(",");
                        }
                        objectClientDataSourceBuilder.AppendFormat("'{0}'", dataSourceId);
                    }
                    // An empty IN list is not a valid filter, so '-1' is used, which matches no
                    // row and hides every event.
                    if (objectClientDataSourceBuilder.Length == 0)
                    {
                        objectClientDataSourceBuilder.AppendFormat("'{0}'", -1);
                    }
                    
                    filter += " AND ClientDataSourceId IN(" + objectClientDataSourceBuilder + ")";
                }

                eventConfigurationDataView.RowFilter = filter;
            }
            
            if (UserRights.GetInstance().CanConfigureEvents())
            {
                SetAvailableDataSourcesInEventConfiguration();
            }

            SetEventTransportFilter();

            if (selectedItem != null)
            {
                // Find returns -1 when no status row has this ConfigurationId, and the position is
                // then left unchanged.
                int index = _configStatusBindingSource.Find("ConfigurationId", selectedItem.ConfigurationId);
                if (index > -1)
                {
                    _configStatusBindingSource.Position = index;
                }

                foreach (KeyValuePair<string, IConfigurationPanel> pair in configurationList)
                {
                    if (pullData)
                    {
                        pair.Value.PullData();
                    }
                    pair.Value.SetFilter(_currentProfileId, _currentProfileNum, selectedItem.StatusId,
                                         selectedItem.ConfigurationId);
                }

                foreach (KeyValuePair<string, IConfigurationPanel> pair in this.globalConfigurationList)
                {
                    if (pullData)
                    {
                        pair.Value.PullData();
                    }
                    pair.Value.SetFilter(this._currentProfileId, this._currentProfileNum,
                    selectedItem.StatusId, selectedItem.ConfigurationId);
                }
            }
        }

        /// <summary>
        /// Sends the selected configuration to the server. Template mode saves it under the
        /// template's id and name; object mode saves it for the object and status. differential and
        /// sendMethod are passed through unchanged. Nothing happens when no configuration is loaded
        /// or no status is selected.
        /// </summary>
        private void SaveConfiguration(bool differential, int sendMethod)
        {
            if (_configuration == null)
            {
                return;
            }

            ConfigurationStatusItem selectedItem = CurrentConfigStatusItem;
            if (selectedItem != null)
            {
                if (_logger.IsDebugEnabled)
                {
                    _logger.DebugFormat("Saving AT1000 module configuration data: objectId = {0}, statusId = {1}, differential = {2}", _objectId, selectedItem.StatusId, differential);
                }
                
                PullData();
                DataSet filteredDataSet = FilterConfigurationDataSet();
                DataUtil.SetAttributeMapping(filteredDataSet);

                if (this.GlobalTemplateConfigurationMode)
                {
                    SessionData.Service.SaveConfigurationAsGlobalTemplate(this._configurationId, TrackData.ClientId, selectedItem.ConfigurationName, filteredDataSet, 6, (int)ModuleType.AT1000, differential, sendMethod);
                }
                else
                {
                    SessionData.Service.SaveFm4Configuration(_objectId, filteredDataSet, selectedItem.StatusId, differential, sendMethod);
                }
            }
        }

        /// <summary>
        /// Exports the selected configuration as a template. It returns -1 when no status is
        /// selected, 0 when the selector dialog is not confirmed, and otherwise the service's
        /// result; the click handler reloads only for a result above zero. The selector decides
        /// between a global template for the object's module type and copies onto the chosen
        /// objects.
        /// </summary>
        private int SaveAsTemplate()
        {
            ConfigurationStatusItem selectedItem = CurrentConfigStatusItem;
            if (selectedItem != null)
            {
                int result = 0;
                ObjectSelector selector = new ObjectSelector(ModuleType.AT1000);
                selector.SaveGlobalCheckboxVisible = true;
                if (selector.ShowDialog(this) != DialogResult.OK)
                {
                    return result;
                }

                PullData();

                if (selector.SaveGlobal)
                {
                    int moduleType = ObjectData.Instance.GetObjectModuleType(this._objectId);
                    result = SessionData.Service.SaveConfigurationAsGlobalTemplate(-1, TrackData.ClientId, selector.TemplateName, this.FilterConfigurationDataSet(), selectedItem.StatusId, moduleType, false, 0);
                }
                else
                {
                    result = SessionData.Service.SaveConfigurationAsTemplate(selector.SelectedObjects, this.FilterConfigurationDataSet(), selectedItem.StatusId);
                }
                infoToolStripStatusLabel.Text = Resources.ConfigAsTemplateSaved;
                return result;
            }
            return -1;
        }

        /// <summary>
        /// Builds the DataSet a save sends. It copies _configuration, drops the lookup tables, and
        /// keeps only the selected configuration's rows in CONFIGURATIONVALUE and
        /// EVENTCONFIGURATION. The caller must have a selected status and a loaded configuration,
        /// since both are used without a null check.
        /// </summary>
        private DataSet FilterConfigurationDataSet()
        {
            ConfigurationStatusItem selectedItem = CurrentConfigStatusItem;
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
                DataTable table = ds.Tables["CONFIGURATIONVALUE"];
                DataRow[] rows =
                    table.Select(string.Format(CultureInfo.InvariantCulture,
                        "ConfigurationId <> {0}", selectedItem.ConfigurationId));
                // Rows are only marked Deleted here; the AcceptChanges call below takes them out
                // of the table.
                for (int i = 0; i < rows.Length; i++)
                {
                    rows[i].Delete();
                }
            }

            if (ds.Tables.Contains("EVENTCONFIGURATION"))
            {
                // The index advances only when a row is kept, because Remove shifts the next row
                // into position i. Deleted rows are skipped before their ConfigurationId is read,
                // since a deleted row has no current value to read.
                for (int i = 0; i < ds.Tables["EVENTCONFIGURATION"].Rows.Count; )
                {
                    DataRow row = ds.Tables["EVENTCONFIGURATION"].Rows[i];
                    if (row.RowState != DataRowState.Deleted && (int)row["ConfigurationId"] != selectedItem.ConfigurationId)
                    {
                        ds.Tables["EVENTCONFIGURATION"].Rows.Remove(row);
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            // After this the copy holds no Deleted rows, and every row left is Unchanged.
            ds.AcceptChanges();

            return ds;
        }

        /// <summary>
        /// Clears both grids' error icons and hasError; each load starts with no validation errors
        /// shown.
        /// </summary>
        private void ClearAllErrors()
        {
            eventTransportErrorProvider.Clear();
            eventConfigurationErrorProvider.Clear();
            hasError = false;
        }
        #region private void ShowEventTransports()
        /// <summary>
        /// Widens the form to reveal the transport grid if it is collapsed; unlike
        /// detailsButton_Click it never collapses it. Transport validation calls it so the rejected
        /// address is visible.
        /// </summary>
        private void ShowEventTransports()
        {
            if (sized == false)
            {
                Width += EX_SIZE;
                sized = true;
                detailsButton.Text = Resources.DetailsCollapse;
            }
        }
        #endregion
        #region private void SetAvailableDataSourcesInEventConfiguration()
        /// <summary>
        /// Filters the available-sources list so that it shows only sources without an event under
        /// the current filter and, in object mode with a status other than Old, only the object's
        /// own sources. It runs only while the events tab is shown and the user may configure
        /// events, so switching tabs calls it again.
        /// </summary>
        private void SetAvailableDataSourcesInEventConfiguration()
        {
            if (UserRights.GetInstance().CanConfigureEvents() && this.tabControl.SelectedTab == this.eventsTabPage)
            {
                ConfigurationStatusItem selectedItem = CurrentConfigStatusItem;
                if (clientDataSourceDataView == null || selectedItem == null)
                {
                    return;
                }

                StringBuilder filter = new StringBuilder();

                if (eventConfigurationDataView != null && eventConfigurationDataView.Count > 0)
                {
                    // Each id is quoted and followed by ", ", and the last separator is cut off
                    // below; ids 4 and 9 give "ClientDataSourceId NOT IN('4', '9')".
                    filter.Append("ClientDataSourceId NOT IN(");
                    foreach (DataRowView dataRowView in eventConfigurationDataView)
                    {
                        filter.Append("'" + dataRowView["ClientDataSourceId"].ToString() + "'");
                        filter.Append(", ");
                    }
                    filter.Remove(filter.Length - 2, 2);
                    filter.Append(')');
                }

                if (!this.GlobalTemplateConfigurationMode && selectedItem.Status != ConfigurationStatus.Old)
                {
                    StringBuilder objectDataSourceIdBuilder = new StringBuilder();
                    foreach (int dataSourceId in this._objectClientDataSourceIdList)
                    {
                        if (objectDataSourceIdBuilder.Length > 0)
                        {
                            objectDataSourceIdBuilder.Append(",");
                        }
                        objectDataSourceIdBuilder.AppendFormat("'{0}'", dataSourceId);
                    }
                    if (objectDataSourceIdBuilder.Length == 0)
                    {
                        objectDataSourceIdBuilder.AppendFormat("'{0}'", -1);
                    }
                    // Both parts are joined with AND, for example "ClientDataSourceId NOT IN('4')
                    // AND ClientDataSourceId IN ('4','9')". An empty result clears the filter and
                    // shows every source.
                    if (filter.Length > 0)
                    {
                        filter.Append(" AND ");
                    }
                    filter.AppendFormat("ClientDataSourceId IN ({0})", objectDataSourceIdBuilder);
                }
                
                clientDataSourceDataView.RowFilter = filter.ToString();
            }
        }
        #endregion
        #region private void SetEventTransportFilter()
        /// <summary>
        /// Shows only the transports of the event in the current grid row. The grid row index is
        /// used directly as the position in eventConfigurationDataView, so the grid must list that
        /// view's rows in the same order. When the index is out of range, the filter
        /// "EventConfigurationId = -1" shows none.
        /// </summary>
        private void SetEventTransportFilter()
        {
            if (UserRights.GetInstance().CanConfigureEvents() && eventTransportDataView != null && eventsDataGrid.CurrentRow != null)
            {
                if (eventsDataGrid.CurrentRow.Index > -1 && (eventConfigurationDataView != null) && eventConfigurationDataView.Count > eventsDataGrid.CurrentRow.Index)
                {
                    string filter =
                        "EventConfigurationId = " +
                        eventConfigurationDataView[eventsDataGrid.CurrentRow.Index]["EventConfigurationId"].ToString();
                    eventTransportDataView.RowFilter = filter;
                }
                else
                {
                    eventTransportDataView.RowFilter = "EventConfigurationId = -1";
                }
            }
        }
        #endregion

        #region private void trySaveConfiguration(bool differential)
        /// <summary>
        /// Saves after validation and, in object mode, after the user confirms in a dialog whose
        /// default button is No. Template mode saves without asking. After a successful save the
        /// configuration is reloaded from the server. An "SmsLimit" SOAP error is shown as a
        /// notice, any other SOAP error is thrown again, and the cursor is restored in every case.
        /// </summary>
        private void trySaveConfiguration(bool differential, int sendMethod)
        {
            // Moving focus through both controls raises the grids' Validating events, so hasError
            // is current before it is checked. The edited row is ended here: Mono's grid leaves it
            // pending, and the save copies only ended values.
            eventsDataGrid.Focus();
            saveFullButton.Focus();		// Force event generation for DataGridView
            BindingContext[eventConfigurationDataView].EndCurrentEdit();

            ConfigurationStatusItem selectedItem = CurrentConfigStatusItem;
            if (!hasError && selectedItem != null)
            {
                bool save = false;
                if (!this.GlobalTemplateConfigurationMode)
                {
                    string message = string.Format(CultureInfo.CurrentCulture,
                                                    Resources.SaveAsNewConfigQ, selectedItem.ConfigurationName);
                    DialogResult result = RtlAwareMessageBox.Show(this, message, Resources.Save, MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                         MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Yes)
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
                        // Reloading replaces _configuration with the server's copy and rebinds
                        // every view and panel.
                        LoadConfiguration();
                    }
                    catch (SoapException ex)
                    {
                        SoapErrorInfo se = SoapExceptionParser.ExtractError(ex);
                        if (se.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
                        {
                            RtlAwareMessageBox.Show(MainForm.Instance, Resources.ConfigSendingRestrictedOfSms, Resources.NotificationDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            throw ex;
                        }
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Fills EventConfigurationId on every new EVENTTRANSPORT row from the current event row;
        /// without it a new transport row would not match the transport filter and would disappear
        /// from the grid.
        /// </summary>
        private void EventTransportTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if (this.eventsDataGrid.CurrentRow != null && this.eventsDataGrid.CurrentRow.Index > -1)
            {
                e.Row["EventConfigurationId"] = this.eventConfigurationDataView[this.eventsDataGrid.CurrentRow.Index]["EventConfigurationId"].ToString();
            }
        }

        /// <summary>
        /// Loads the configuration and the debug log when the form first opens, with a wait cursor
        /// meanwhile.
        /// </summary>
        private void ConfigurationForm_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            LoadConfiguration();
            LoadDebugLog();

            this.Cursor = Cursors.Default;
        }

        private void profileComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SwitchProfile();
        }

        private void configurationListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SwitchPanel();
        }

        /// <summary>
        /// The send method combo is hidden by the constructor, so while it stays hidden a full save
        /// always sends 0.
        /// </summary>
        private void saveFullButton_Click(object sender, System.EventArgs e)
        {
            int sendMethod = 0;
            if (sendMethodComboBox.Visible == true)
            {
                sendMethod = Convert.ToInt32(sendMethodComboBox.SelectedValue, NumberFormatInfo.InvariantInfo);
            }
            trySaveConfiguration(false, sendMethod);
        }

        private void closeButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Discards local edits and reloads everything from the server.
        /// </summary>
        private void updateFromServerButton_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            LoadConfiguration();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// pullData true keeps panel edits made under the old status by pulling them before the
        /// panels switch to the newly activated one.
        /// </summary>
        private void configurationStatusesListView_ItemActivate(object sender, System.EventArgs e)
        {
            SetFilter(true);
        }

        /// <summary>
        /// The cursor is reset after the save-as-template call whatever its result.
        /// </summary>
        private void saveAsTemplateButton_Click(System.Object sender, System.EventArgs e)
        {
            if ((SaveAsTemplate() > 0))
            {
                LoadConfiguration();
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Toggles the transport area: the width grows or shrinks by EX_SIZE and the button caption
        /// flips, keeping the width and the sized flag in step.
        /// </summary>
        private void detailsButton_Click(object sender, System.EventArgs e)
        {
            if (sized == false)
            {
                Width += EX_SIZE;
                sized = true;
                detailsButton.Text = Resources.DetailsCollapse;
            }
            else
            {
                Width -= EX_SIZE;
                sized = false;
                detailsButton.Text = Resources.DetailsExpand;
            }
        }

        /// <summary>
        /// Tab index 0 is the events tab, the only one where the details button is shown; leaving
        /// it collapses a widened form. In object mode the save-as-template button is shown only on
        /// the module tab.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetAvailableDataSourcesInEventConfiguration();

            if (tabControl.SelectedIndex == 0)
            {
                this.detailsButton.Visible = true;
            }
            else
            {
                this.detailsButton.Visible = false;
                if (this.sized == true)
                {
                    this.Width -= EX_SIZE;
                    this.detailsButton.Text = Resources.DetailsExpand;
                    this.sized = false;
                }
            }

            if (!this.GlobalTemplateConfigurationMode)
            {
                if (this.tabControl.SelectedTab == this.moduleTabPage)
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
        /// Adds an event for the source selected in the available list. The list is bound to
        /// clientDataSourceDataView, so its selected index is also the position of that source's
        /// row in the view. The new row gets a fresh id, the current status and configuration, low
        /// and high of 0, Critical set to true, both dates set to now, and Condition 0 when that
        /// column exists. Refiltering afterwards removes the source from the available list.
        /// </summary>
        private void addEventButton_Click(object sender, System.EventArgs e)
        {
            ConfigurationStatusItem selectedItem = this.CurrentConfigStatusItem;
            if (selectedItem != null && eventConfigurationAvailableDataListBox.SelectedIndex > -1)
            {
                DataRow newRow = eventConfigurationDataView.Table.NewRow();
                DataRowView rowview = clientDataSourceDataView[eventConfigurationAvailableDataListBox.SelectedIndex];
                newRow["EventConfigurationId"] = NewEventConfigurationId(eventConfigurationDataView);
                newRow["StatusId"] = selectedItem.StatusId;
                newRow["ConfigurationId"] = selectedItem.ConfigurationId;
                newRow["ClientDataSourceId"] = rowview["ClientDataSourceId"];
                newRow["SourceName"] = rowview["Name"];
                newRow["Low"] = 0;
                newRow["High"] = 0;
                newRow["Critical"] = true;
                newRow["ActiveFrom"] = DateTime.Now;
                newRow["ActiveTo"] = DateTime.Now;
                if (eventConfigurationDataView.Table.Columns.Contains("Condition"))
                    newRow["Condition"] = 0;

                eventConfigurationDataView.Table.Rows.Add(newRow);
            }
            SetAvailableDataSourcesInEventConfiguration();
            SetEventTransportFilter();
        }

        /// <summary>
        /// Deletes the current event together with its transports. The transport view is already
        /// filtered to this event, so its Count rows are deleted one at a time from position 0,
        /// since each deletion drops the row from the view and shifts the rest up. Then the event
        /// row itself is deleted.
        /// </summary>
        private void removeEventButton_Click(object sender, System.EventArgs e)
        {
            if (UserRights.GetInstance().CanConfigureEvents() && eventConfigurationDataView != null && eventsDataGrid.CurrentRow != null)
            {
                if (eventsDataGrid.CurrentRow.Index < eventConfigurationDataView.Count && eventsDataGrid.CurrentRow.Index >= 0)
                {
                    for (int i = eventTransportDataView.Count, j = 0; j < i; j++)
                    {
                        eventTransportDataView.Delete(0);
                    }
                    eventConfigurationDataView.Delete(eventsDataGrid.CurrentRow.Index);
                }
                SetAvailableDataSourcesInEventConfiguration();
                SetEventTransportFilter();
            }
        }

        /// <summary>
        /// Refilters transports for the newly current event and makes the low and high style
        /// columns read-only when the event's source is marked Digital. ToTable builds a table in
        /// the view's order, so the grid row index picks the matching event row.
        /// </summary>
        private void eventsDataGrid_CurrentCellChanged(System.Object sender, System.EventArgs e)
        {
            SetEventTransportFilter();

            if (this.eventsDataGrid.CurrentRow != null && this.eventsDataGrid.CurrentRow.Index > -1)
            {

                DataRow currentEvent = this.eventConfigurationDataView.ToTable().Rows[this.eventsDataGrid.CurrentRow.Index];

                DataRow[] sourceRow = this.clientDataSourceDataView.Table.Select("ClientDataSourceId =" + currentEvent["ClientDataSourceId"]);

                if (sourceRow.Length > 0)
                {
                    this.dataGridTextBoxColumn2.ReadOnly = (bool)sourceRow[0]["Digital"];
                    this.dataGridTextBoxColumn3.ReadOnly = (bool)sourceRow[0]["Digital"];
                }
            }
        }

        /// <summary>
        /// Checks each transport's Address against the Regexp of its transport type from
        /// ALLEVENTTRANSPORT; rows with no TransportId are skipped. The first mismatch shows an
        /// error with the type's Comment, switches to the events tab, widens the form and cancels
        /// the focus change. Otherwise the error is cleared.
        /// </summary>
        private void eventTransportDataGrid_Validating(object sender, CancelEventArgs e)
        {
            foreach (DataRowView row in eventTransportDataView)
            {
                if (row["TransportId"] == DBNull.Value) continue;

                DataRow[] transport = allEventTransportDataView.Table.Select("TransportId = " + row["TransportId"].ToString());

                if (transport.Length > 0)
                {
                    Regex regex = new Regex(transport[0]["Regexp"].ToString());

                    if (!regex.IsMatch(row["Address"].ToString()))
                    {
                        eventTransportErrorProvider.SetIconAlignment(eventTransportDataGrid, ErrorIconAlignment.TopRight);
                        string errorMessage =
                            string.Format(CultureInfo.CurrentCulture, Resources.EventTransportError, Resources.EventAddress, row["Address"],
                                          Environment.NewLine, transport[0]["Comment"]);
                        eventTransportErrorProvider.SetError(eventTransportDataGrid, errorMessage);
                        tabControl.SelectedTab = eventsTabPage;
                        ShowEventTransports();
                        e.Cancel = true;
                        hasError = true;
                        return;
                    }
                }
            }
            eventTransportErrorProvider.Clear();
            hasError = false;
        }

        /// <summary>
        /// Requires every visible event's Low and High to parse as a double in the current culture
        /// with the Float style, and stops at the first failure. The value shown is whatever d
        /// holds: TryParse sets 0 when parsing fails, so "abc" is reported as 0, while a null or
        /// DBNull Low in the first row leaves d at NaN and shows the culture's NaN symbol.
        /// </summary>
        private void eventsDataGrid_Validating(object sender, CancelEventArgs e)
        {
            if (this.eventConfigurationDataView == null)
            {
                return;
            }
            IFormatProvider currentCultureFormatProvider = CultureInfo.CurrentCulture;
            NumberStyles nsFloat = NumberStyles.Float;
            string columnName = string.Empty;
            string columnValue = string.Empty;
            double d = double.NaN;

            for (int i = 0; i < this.eventConfigurationDataView.Count; i++)
            {
                DataRowView row = this.eventConfigurationDataView[i];

                if (row["Low"] == null || row["Low"] == DBNull.Value || !double.TryParse(row["Low"].ToString(), nsFloat, currentCultureFormatProvider, out d))
                {
                    columnName = Resources.FieldMin;
                    columnValue = d.ToString(currentCultureFormatProvider);
                    e.Cancel = true;
                    break;
                }
                // d is reset so that a null High is shown as NaN rather than the Low value just
                // parsed.
                d = double.NaN;
                if (row["High"] == null || row["High"] == DBNull.Value || !double.TryParse(row["High"].ToString(), nsFloat, currentCultureFormatProvider, out d))
                {
                    columnName = Resources.FieldMax;
                    columnValue = d.ToString(currentCultureFormatProvider);
                    e.Cancel = true;
                    break;
                }
            }
            if (e.Cancel)
            {
                this.eventConfigurationErrorProvider.SetIconAlignment(this.eventsDataGrid, ErrorIconAlignment.TopLeft);
                this.eventConfigurationErrorProvider.SetError(this.eventsDataGrid, string.Format(CultureInfo.CurrentCulture, Resources.ErrorInDataGridFieldFormat, columnName, columnValue));
                this.hasError = true;
                return;
            }
        }

        private void eventsDataGrid_Validated(object sender, System.EventArgs e)
        {
            eventConfigurationErrorProvider.Clear();
            hasError = false;
        }

        private void eventTransportDataGrid_Validated(object sender, System.EventArgs e)
        {
            eventTransportErrorProvider.Clear();
            hasError = false;
        }

        /// <summary>
        /// "Save changes" sends a differential save, always over the GPRS send method.
        /// </summary>
        private void saveChangesButton_Click(object sender, System.EventArgs e)
        {
            this.trySaveConfiguration(true, SENDMETH_GPRS);
        }

        private void globalConfigurationListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.SwitchGlobalPanel();
        }

        /// <summary>
        /// Runs once the form is visible. For an object not yet configured, the user is asked
        /// whether to import a configuration file: No leaves every save button disabled, and Yes
        /// opens the import, whose success enables saving. Users without module rights never see
        /// the load-from-file button.
        /// </summary>
        private void ConfigurationForm_Shown(object sender, System.EventArgs e)
        {
            if (this.FirstTimeConfiguration())
            {
                DialogResult diagResult = RtlAwareMessageBox.Show(this,
                Resources.FirstTimeAt1KConfigurationMessage, string.Empty, MessageBoxButtons.YesNo);

                if (diagResult == DialogResult.No)
                {
                    this.EnableSaveButtons(false);
                }
                else
                {
                    bool loadsSuccessfully = this.LoadConfigurationFromFile(this.CurrentConfigStatusItem.ConfigurationId);
                    if (loadsSuccessfully)
                    {
                        this.EnableSaveButtons(true);
                    }
                }
            }
            if (!UserRights.GetInstance().CanConfigureModule())
            {
                this.loadFromFileButton.Visible = false;
            }
        }

        /// <summary>
        /// Imports a configuration file into _configuration for the given configuration id, then
        /// rebinds the module panels. It returns false when the dialog is cancelled or the import
        /// throws; a version mismatch is reported with its message, any other failure with a
        /// general one, and every failure is logged.
        /// </summary>
        private bool LoadConfigurationFromFile(int configurationId)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = Resources.ConfigurationFileXMLFilter;
            if (dialog.ShowDialog(this) == DialogResult.Cancel)
            {
                return false;
            }

            try
            {
                AT1000ConfigurationUtil.ImportFromFile(dialog.FileName, _CONFIG_FILE_SCHEMA_VERSION,
                                                      configurationId, this._configuration);
                LoadModuleConfiguration();
                return true;
            }
            catch (Exception ex)
            {
                if (ex is Jalterex.VersionMismatchException)
                {
                    RtlAwareMessageBox.Show(string.Format(CultureInfo.CurrentCulture, Resources.FailedConfigLoad_VersionMismatch, ex.Message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    RtlAwareMessageBox.Show(Resources.FailedConfigLoad_General, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                MainForm.Log.Error("LoadConfigurationFromFile", ex);
                return false;
            }
        }

        /// <summary>
        /// After an import attempt the save buttons are enabled, except for a not-yet-configured
        /// object whose import failed or was cancelled.
        /// </summary>
        private void loadFromFileButton_Click(object sender, EventArgs e)
        {
            bool loadsSuccessfully = this.LoadConfigurationFromFile(this.CurrentConfigStatusItem.ConfigurationId);
            if (this.FirstTimeConfiguration() && !loadsSuccessfully)
            {
                this.EnableSaveButtons(false);
            }
            else
            {
                this.EnableSaveButtons(true);
            }
        }

        /// <summary>
        /// Sets all three save buttons together, but saveChangesButton stays disabled in object
        /// mode when no Active configuration is listed, so this rule holds whichever caller enables
        /// the buttons.
        /// </summary>
        private void EnableSaveButtons(bool enable)
        {
            this.saveAsTemplateButton.Enabled = enable;
            this.saveChangesButton.Enabled = enable;
            this.saveFullButton.Enabled = enable;
            if (!this.activeConfigurationPressent && !this.GlobalTemplateConfigurationMode)
            {
                this.saveChangesButton.Enabled = false;
            }
        }

        /// <summary>
        /// An object counts as not yet configured when the loaded DataSet contains a NOTCONFIGURED
        /// table.
        /// </summary>
        private bool FirstTimeConfiguration()
        {
            return _configuration != null && this._configuration.Tables.Contains("NOTCONFIGURED");
        }

        /// <summary>
        /// Reads the object's debug log and binds COMMANDLOG as the master list and DEBUGLOG as its
        /// detail. A COMMANDLOG row of type Send marks a pending request: the send button is
        /// disabled and the label shows since when, formatted "yy.MM.dd HH:mm". The filter is
        /// applied last, when both binding sources exist.
        /// </summary>
        private void LoadDebugLog()
        {
            this._debugLogDataSet = SessionData.Service.ReadAT1000DebugLog(this._objectId);
            this._debugDataBindingSource = new BindingSource(this._debugLogDataSet, "COMMANDLOG");
            this._debugDataBindingSource.PositionChanged += new EventHandler(_debugDataBindingSource_PositionChanged);

            this._debugLogBindingSource = new BindingSource(this._debugLogDataSet, "DEBUGLOG");

            this.debugDataGridView.DataSource = this._debugDataBindingSource;
            this.debugLogDataGridView.DataSource = this._debugLogBindingSource;

            DataRow[] noOldData = this._debugLogDataSet.Tables["COMMANDLOG"].Select("CommandTypeId=" + (int)CommandLogType.Send);
            if (noOldData.Length > 0)
            {
                this.debugSendRequestButton.Enabled = false;
                string timestamp = ((DateTime)noOldData[0]["Timestamp"]).ToString("yy.MM.dd HH:mm", CultureInfo.CurrentCulture);
                this.pendingDebugRequestLabel.Text = string.Format(CultureInfo.CurrentCulture, Resources.AT_Debug_PendingRequestSince, timestamp);
                this.pendingDebugRequestLabel.Visible = true;
            }
            else
            {
                this.debugSendRequestButton.Enabled = true;
                this.pendingDebugRequestLabel.Visible = false;
            }

            this.ApplyDebugLogFilter();
        }

        /// <summary>
        /// Moving to another command refilters the detail grid to that command's rows.
        /// </summary>
        void _debugDataBindingSource_PositionChanged(object sender, EventArgs e)
        {
            this.ApplyDebugLogFilter();
        }

        private void debugRefreshButton_Click(object sender, EventArgs e)
        {
            this.LoadDebugLog();
        }

        /// <summary>
        /// The send button stays disabled after a successful request until a later LoadDebugLog
        /// finds no pending Send row.
        /// </summary>
        private void debugSendRequestButton_Click(object sender, EventArgs e)
        {
            if (SessionData.Service.RequestAT1000DebugLog(this._objectId))
            {
                this.debugSendRequestButton.Enabled = false;
            }
            else
            {
                RtlAwareMessageBox.Show(this, Resources.AT_Debug_RequestFailed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void debugRequestTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ApplyDebugLogFilter();
        }

        /// <summary>
        /// Filters the command list by the combo choice: index 0 shows both response types, 1 only
        /// Response and 2 only ResponseAutomaticaly. The detail grid then shows rows whose
        /// CommandLogId matches the current command, or uses -1 to show none when no command is
        /// current. It returns early until LoadDebugLog has created both binding sources.
        /// </summary>
        private void ApplyDebugLogFilter()
        {
            if (this._debugLogBindingSource == null)
            {
                return;
            }

            if (this._debugDataBindingSource == null)
            {
                return;
            }

            if (this.debugRequestTypeComboBox.SelectedIndex == 0)
            {
                this._debugDataBindingSource.Filter = string.Format("CommandTypeId={0} OR CommandTypeId={1}", (int)CommandLogType.ResponseAutomaticaly, (int)CommandLogType.Response);
            }
            else if (this.debugRequestTypeComboBox.SelectedIndex == 1)
            {
                this._debugDataBindingSource.Filter = string.Format("CommandTypeId={0}", (int)CommandLogType.Response);
            }
            else if (this.debugRequestTypeComboBox.SelectedIndex == 2)
            {
                this._debugDataBindingSource.Filter = string.Format("CommandTypeId={0}", (int)CommandLogType.ResponseAutomaticaly);
            }

            if (this._debugDataBindingSource.Position < 0 || this._debugDataBindingSource.Current == null)
            {
                this._debugLogBindingSource.Filter = string.Format(CultureInfo.InvariantCulture, "CommandLogId={0}", -1);
                return;
            }

            this._debugLogBindingSource.Filter = string.Format(CultureInfo.InvariantCulture, "CommandLogId={0}", ((DataRowView)this._debugDataBindingSource.Current)["CommandLogId"]);
        }

        /// <summary>
        /// Appends the request label to cells of ResponseAutomaticaly commands. Grid row indexes
        /// are used to index _debugDataBindingSource, which is the grid's data source, so each row
        /// maps to its own command; header rows, with a negative index, are skipped.
        /// </summary>
        void debugDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            CommandLogType type = (CommandLogType)((DataRowView)this._debugDataBindingSource[e.RowIndex])["CommandTypeId"];
            if (type == CommandLogType.ResponseAutomaticaly)
            {
                e.Value = e.Value + " (" + Resources.AT_Debug_Request + ")";
            }
        }

        /// <summary>
        /// Disposing components also disposes both error providers, since they were created with
        /// that container.
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.components = new System.ComponentModel.Container();
            this.eventsDataGrid = new System.Windows.Forms.DataGridView();
            this.SourceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Low = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.High = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Condition = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Panic = new System.Windows.Forms.DataGridViewCheckBoxColumn();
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
            this.removeEventButton = new System.Windows.Forms.Button();
            this.addEventButton = new System.Windows.Forms.Button();
            this.eventConfigurationAvailableDataListBox = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.moduleTabPage = new System.Windows.Forms.TabPage();
            this.mobileProfileNameLabel = new System.Windows.Forms.Label();
            this.configurationListBox = new System.Windows.Forms.ListBox();
            this.profileComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.configurationPanelPlaceHolder = new System.Windows.Forms.Panel();
            this.globalTabPage = new System.Windows.Forms.TabPage();
            this.globalConfigurationPlaceholderPanel = new System.Windows.Forms.Panel();
            this.globalConfigurationListBox = new System.Windows.Forms.ListBox();
            this.debugTabPage = new System.Windows.Forms.TabPage();
            this.pendingDebugRequestLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.debugSendRequestButton = new System.Windows.Forms.Button();
            this.debugRefreshButton = new System.Windows.Forms.Button();
            this.debugLogDataGridView = new System.Windows.Forms.DataGridView();
            this.ParameterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debugDataGridView = new System.Windows.Forms.DataGridView();
            this.Timestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debugRequestTypeComboBox = new System.Windows.Forms.ComboBox();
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
            this.eventTransportDataGridColumn = new tavl.DataGridComboBoxColumn();
            this.messageDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.detailsButton = new System.Windows.Forms.Button();
            this.saveChangesButton = new System.Windows.Forms.Button();
            this.sendMethodLabel = new System.Windows.Forms.Label();
            this.sendMethodComboBox = new System.Windows.Forms.ComboBox();
            this.eventTransportErrorProvider = new ErrorProviderFix(this.components);
            this.loadFromFileButton = new System.Windows.Forms.Button();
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
            ((System.ComponentModel.ISupportInitialize)(this.eventsDataGrid)).BeginInit();
            this.tabControl.SuspendLayout();
            this.eventsTabPage.SuspendLayout();
            this.moduleTabPage.SuspendLayout();
            this.globalTabPage.SuspendLayout();
            this.debugTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debugLogDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debugDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventConfigurationErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // eventsDataGrid
            // 
            this.eventsDataGrid.AllowUserToAddRows = false;
            this.eventsDataGrid.AllowUserToDeleteRows = false;
            this.eventsDataGrid.AllowUserToResizeRows = false;
            this.eventsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.eventsDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SourceName,
            this.Low,
            this.High,
            this.Condition,
            this.Panic,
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
            resources.ApplyResources(this.eventsDataGrid, "eventsDataGrid");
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
            // Panic
            // 
            this.Panic.DataPropertyName = "Panic";
            resources.ApplyResources(this.Panic, "Panic");
            this.Panic.Name = "Panic";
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
            // configurationStatusesListView
            // 
            this.configurationStatusesListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.configurationStatusesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.configurationColumn,
            this.dateColumn,
            this.differentialColumn});
            this.configurationStatusesListView.FullRowSelect = true;
            this.configurationStatusesListView.GridLines = true;
            this.configurationStatusesListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("configurationStatusesListView.Items")))});
            resources.ApplyResources(this.configurationStatusesListView, "configurationStatusesListView");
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
            this.tabControl.Controls.Add(this.eventsTabPage);
            this.tabControl.Controls.Add(this.moduleTabPage);
            this.tabControl.Controls.Add(this.globalTabPage);
            this.tabControl.Controls.Add(this.debugTabPage);
            resources.ApplyResources(this.tabControl, "tabControl");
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
            this.moduleTabPage.Controls.Add(this.mobileProfileNameLabel);
            this.moduleTabPage.Controls.Add(this.configurationListBox);
            this.moduleTabPage.Controls.Add(this.profileComboBox);
            this.moduleTabPage.Controls.Add(this.label1);
            this.moduleTabPage.Controls.Add(this.configurationPanelPlaceHolder);
            resources.ApplyResources(this.moduleTabPage, "moduleTabPage");
            this.moduleTabPage.Name = "moduleTabPage";
            this.moduleTabPage.UseVisualStyleBackColor = true;
            // 
            // mobileProfileNameLabel
            // 
            resources.ApplyResources(this.mobileProfileNameLabel, "mobileProfileNameLabel");
            this.mobileProfileNameLabel.Name = "mobileProfileNameLabel";
            // 
            // configurationListBox
            // 
            this.configurationListBox.FormattingEnabled = true;
            resources.ApplyResources(this.configurationListBox, "configurationListBox");
            this.configurationListBox.Name = "configurationListBox";
            this.configurationListBox.SelectedIndexChanged += new System.EventHandler(this.configurationListBox_SelectedIndexChanged);
            // 
            // profileComboBox
            // 
            this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profileComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.profileComboBox, "profileComboBox");
            this.profileComboBox.Name = "profileComboBox";
            this.profileComboBox.SelectedIndexChanged += new System.EventHandler(this.profileComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // configurationPanelPlaceHolder
            // 
            resources.ApplyResources(this.configurationPanelPlaceHolder, "configurationPanelPlaceHolder");
            this.configurationPanelPlaceHolder.Name = "configurationPanelPlaceHolder";
            // 
            // globalTabPage
            // 
            this.globalTabPage.Controls.Add(this.globalConfigurationPlaceholderPanel);
            this.globalTabPage.Controls.Add(this.globalConfigurationListBox);
            resources.ApplyResources(this.globalTabPage, "globalTabPage");
            this.globalTabPage.Name = "globalTabPage";
            this.globalTabPage.UseVisualStyleBackColor = true;
            // 
            // globalConfigurationPlaceholderPanel
            // 
            resources.ApplyResources(this.globalConfigurationPlaceholderPanel, "globalConfigurationPlaceholderPanel");
            this.globalConfigurationPlaceholderPanel.Name = "globalConfigurationPlaceholderPanel";
            // 
            // globalConfigurationListBox
            // 
            this.globalConfigurationListBox.FormattingEnabled = true;
            resources.ApplyResources(this.globalConfigurationListBox, "globalConfigurationListBox");
            this.globalConfigurationListBox.Name = "globalConfigurationListBox";
            this.globalConfigurationListBox.SelectedIndexChanged += new System.EventHandler(this.globalConfigurationListBox_SelectedIndexChanged);
            // 
            // debugTabPage
            // 
            this.debugTabPage.Controls.Add(this.pendingDebugRequestLabel);
            this.debugTabPage.Controls.Add(this.label3);
            this.debugTabPage.Controls.Add(this.debugSendRequestButton);
            this.debugTabPage.Controls.Add(this.debugRefreshButton);
            this.debugTabPage.Controls.Add(this.debugLogDataGridView);
            this.debugTabPage.Controls.Add(this.debugDataGridView);
            this.debugTabPage.Controls.Add(this.debugRequestTypeComboBox);
            resources.ApplyResources(this.debugTabPage, "debugTabPage");
            this.debugTabPage.Name = "debugTabPage";
            this.debugTabPage.UseVisualStyleBackColor = true;
            // 
            // pendingDebugRequestLabel
            // 
            resources.ApplyResources(this.pendingDebugRequestLabel, "pendingDebugRequestLabel");
            this.pendingDebugRequestLabel.ForeColor = System.Drawing.Color.DimGray;
            this.pendingDebugRequestLabel.Name = "pendingDebugRequestLabel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // debugSendRequestButton
            // 
            resources.ApplyResources(this.debugSendRequestButton, "debugSendRequestButton");
            this.debugSendRequestButton.Name = "debugSendRequestButton";
            this.debugSendRequestButton.UseVisualStyleBackColor = true;
            this.debugSendRequestButton.Click += new System.EventHandler(this.debugSendRequestButton_Click);
            // 
            // debugRefreshButton
            // 
            resources.ApplyResources(this.debugRefreshButton, "debugRefreshButton");
            this.debugRefreshButton.Name = "debugRefreshButton";
            this.debugRefreshButton.UseVisualStyleBackColor = true;
            this.debugRefreshButton.Click += new System.EventHandler(this.debugRefreshButton_Click);
            // 
            // debugLogDataGridView
            // 
            this.debugLogDataGridView.AllowUserToAddRows = false;
            this.debugLogDataGridView.AllowUserToDeleteRows = false;
            this.debugLogDataGridView.AllowUserToResizeRows = false;
            this.debugLogDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.debugLogDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.debugLogDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ParameterName,
            this.Value});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.debugLogDataGridView.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.debugLogDataGridView, "debugLogDataGridView");
            this.debugLogDataGridView.Name = "debugLogDataGridView";
            this.debugLogDataGridView.ReadOnly = true;
            this.debugLogDataGridView.RowHeadersVisible = false;
            this.debugLogDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // ParameterName
            // 
            this.ParameterName.DataPropertyName = "Name";
            this.ParameterName.Frozen = true;
            resources.ApplyResources(this.ParameterName, "ParameterName");
            this.ParameterName.Name = "ParameterName";
            this.ParameterName.ReadOnly = true;
            // 
            // Value
            // 
            this.Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Value.DataPropertyName = "Value";
            resources.ApplyResources(this.Value, "Value");
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            // 
            // debugDataGridView
            // 
            this.debugDataGridView.AllowUserToAddRows = false;
            this.debugDataGridView.AllowUserToDeleteRows = false;
            this.debugDataGridView.AllowUserToResizeRows = false;
            this.debugDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.debugDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.debugDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Timestamp});
            resources.ApplyResources(this.debugDataGridView, "debugDataGridView");
            this.debugDataGridView.MultiSelect = false;
            this.debugDataGridView.Name = "debugDataGridView";
            this.debugDataGridView.ReadOnly = true;
            this.debugDataGridView.RowHeadersVisible = false;
            this.debugDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Timestamp
            // 
            this.Timestamp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Timestamp.DataPropertyName = "Timestamp";
            resources.ApplyResources(this.Timestamp, "Timestamp");
            this.Timestamp.Name = "Timestamp";
            this.Timestamp.ReadOnly = true;
            // 
            // debugRequestTypeComboBox
            // 
            this.debugRequestTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.debugRequestTypeComboBox.FormattingEnabled = true;
            this.debugRequestTypeComboBox.Items.AddRange(new object[] {
            resources.GetString("debugRequestTypeComboBox.Items"),
            resources.GetString("debugRequestTypeComboBox.Items1"),
            resources.GetString("debugRequestTypeComboBox.Items2")});
            resources.ApplyResources(this.debugRequestTypeComboBox, "debugRequestTypeComboBox");
            this.debugRequestTypeComboBox.Name = "debugRequestTypeComboBox";
            this.debugRequestTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.debugRequestTypeComboBox_SelectedIndexChanged);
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
            this.closeButton.CausesValidation = false;
            resources.ApplyResources(this.closeButton, "closeButton");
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
            this.detailsButton.CausesValidation = false;
            resources.ApplyResources(this.detailsButton, "detailsButton");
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
            // loadFromFileButton
            // 
            resources.ApplyResources(this.loadFromFileButton, "loadFromFileButton");
            this.loadFromFileButton.Name = "loadFromFileButton";
            this.loadFromFileButton.UseVisualStyleBackColor = true;
            this.loadFromFileButton.Click += new System.EventHandler(this.loadFromFileButton_Click);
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
            // ConfigurationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.loadFromFileButton);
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
            this.Shown += new System.EventHandler(this.ConfigurationForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.eventsDataGrid)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.eventsTabPage.ResumeLayout(false);
            this.eventsTabPage.PerformLayout();
            this.moduleTabPage.ResumeLayout(false);
            this.moduleTabPage.PerformLayout();
            this.globalTabPage.ResumeLayout(false);
            this.debugTabPage.ResumeLayout(false);
            this.debugTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debugLogDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debugDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventConfigurationErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
