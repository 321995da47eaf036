/*
 * Loads a module's configuration as one DataSet from a SOAP service, for a single object or for a
 * global template, and lets the user edit it and send it back. LoadConfiguration fetches the
 * DataSet, keeps DataViews over its tables, fills the status list and binds the events grid, the
 * transport grid and the module and global panels. SetFilter then narrows all of these to the
 * selected configuration status and profile. Each change to an event row is mirrored into
 * CONFIGURATIONVALUE parameter rows by Table_RowChanged, and PushData then hands those rows back
 * to the panels. Saving pulls the panel edits, trims a copy of the DataSet to the selected
 * configuration, sends it and reloads. User rights decide which tabs, buttons and load steps take
 * part.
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
using System.Windows.Forms;
using System.Web.Services.Protocols;
using Jalterex.Data;
using Jalterex.Logging;
using Jalterex.Windows.Forms;
using Jalterex.Mapping;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.FM4Configuration.Fm42_112;
using Telleza.SoapUtilities;
using Telleza.Reporting;
using telleza.FM4Configuration;

namespace tavl.FM4Configuration
{
	/// <summary>
	/// CurrentConfigStatusItem, GlobalTemplateConfigurationMode, SetConfigurationMode,
	/// NewEventConfigurationId and the status list helpers are used without being declared here, so
	/// they come from ConfigurationFormBase. All panel and grid state below hangs off the single
	/// _configuration DataSet.
	/// </summary>
	public class ConfigurationForm : ConfigurationFormBase
	{
		/// <summary>
		/// Width in pixels added when the transport details are expanded and removed when they
		/// collapse. _sized records which state is current, so every width change has to flip
		/// _sized with it, or the form keeps growing or shrinking.
		/// </summary>
		private const int ExSize = 250;
		/// <summary>
		/// Keys of the send method combo box entries. The save buttons read the selected key and
		/// pass it unchanged to the service save calls, and they use 0 when the combo is hidden.
		/// </summary>
		private const int SendmethGprs = 0;
		private const int SendmethSMS = 1;
		private const int SendmethGprSorSMS = 2;
		private readonly ILog _logger;
		private readonly int _objectId;
		/// <summary>
		/// In template mode this starts as the constructor argument and is replaced after each load
		/// by the id in the first configuration table row. It is then passed to the template save.
		/// In object mode it stays at its default.
		/// </summary>
		private int _configurationId;
		/// <summary>
		/// The whole configuration returned by the server. Every DataView field below views one of
		/// its tables. It is null before the first load and after an "Application" SOAP error, and
		/// several methods test for that before touching it.
		/// </summary>
		private DataSet _configuration;
		private DataView _statusDataView;
		private DataView _dataSourceDataView;
		private DataView _clientDataSourceDataView;
		private DataView _eventConfigurationDataView;
		/// <summary>
		/// Lists every transport type. It is the data source of the transport combo column, and its
		/// Regexp and Comment columns drive address validation.
		/// </summary>
		private DataView _allEventTransportDataView;
		/// <summary>
		/// Holds only the transports of the event selected in eventsDataGrid, through a RowFilter
		/// on EventConfigurationId. The filter value -1 is used to show no rows.
		/// </summary>
		private DataView _eventTransportDataView;
		private DataView _mobileProfileDataView;
		private BindingSource _configStatusBindingSource;
		/// <summary>
		/// The profile id and number come from the selected profile combo row. Both are passed to
		/// every panel in PushData and SetFilter.
		/// </summary>
		private int _currentProfileId;
		private int _currentProfileNum;
		private bool _sized;
		/// <summary>
		/// Set by the two grid Validating handlers and cleared by the Validated handlers and by
		/// ClearAllErrors. TrySaveConfiguration does nothing while it is true.
		/// </summary>
		private bool _hasError;
		/// <summary>
		/// Set while the status list is filled if any status row is Active. In object mode, if it
		/// is still false after a load, saveChangesButton is disabled.
		/// </summary>
		private bool _activeConfigurationPressent;
		private readonly ModuleType _moduleType;
		/// <summary>
		/// The IO panel is kept in its own field as well as in _configurationList. Event edits,
		/// getBindingName and EventAdded reach into its binding source and EventsView directly.
		/// </summary>
		private readonly IOPanel _iopanel;

		private IContainer components;
		private ListView configurationStatusesListView;
		private StatusStrip statusStrip;
		private ColumnHeader configurationColumn;
		private ColumnHeader dateColumn;
		private TabControl tabControl;
		private TabPage eventsTabPage;
		private TabPage moduleTabPage;
		private Button saveFullButton;
		private Button updateFromServerButton;
		private Button closeButton;
		private Button saveAsTemplateButton;
		private Panel configurationPanelPlaceHolder;
		private ListBox configurationListBox;
		private ComboBox profileComboBox;
		private Label label1;
		private ToolStripStatusLabel objectToolStripStatusLabel;
		private ToolStripStatusLabel dataUpdatedAtToolStripStatusLabel;
		private Label label2;
		private Button removeEventButton;
		private Button addEventButton;
		private ListBox eventConfigurationAvailableDataListBox;
		private ToolStripStatusLabel infoToolStripStatusLabel;
		private DataGrid eventTransportDataGrid;
		private DataGridTableStyle dataGridTableStyle1;
		private DataGridTextBoxColumn dataGridTextBoxColumn1;
		private DataGridTextBoxColumn dataGridTextBoxColumn4;
		private DataGridTableStyle dataGridTableStyle2;
		private DataGridTextBoxColumn dataGridTextBoxColumn5;
		private DataGridComboBoxColumn eventTransportDataGridColumn;
		private DataGridTextBoxColumn messageDataGridTextBoxColumn;
		private Button detailsButton;
		private ErrorProviderFix eventTransportErrorProvider;
		private ErrorProviderFix eventConfigurationErrorProvider;
		private Label mobileProfileNameLabel;
		private ColumnHeader differentialColumn;
		private Button saveChangesButton;
		private TabPage globalTabPage;
		private Panel globalConfigurationPlaceholderPanel;
		private ListBox globalConfigurationListBox;
		private ComboBox sendMethodComboBox;
		private Label sendMethodLabel;
		public DataGridTextBoxColumn dataGridTextBoxConditionColumn;
		public DataGridTextBoxColumn dataGridTextBoxColumn2;
		public DataGridTextBoxColumn dataGridTextBoxColumn3;
		private DataGridTextBoxColumn dataGridTextBoxColumn6;
		private DataGridTextBoxColumn dataGridTextBoxColumn7;
		private DataGridView eventsDataGrid;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private DataGridViewCalendarColumn dataGridViewCalendarColumn1;
		private DataGridViewCalendarColumn dataGridViewCalendarColumn2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
		private DataGridViewTextBoxColumn SourceName;
		private DataGridViewTextBoxColumn Low;
		private DataGridViewTextBoxColumn High;
		private DataGridViewComboBoxColumn Condition;
		private DataGridViewCheckBoxColumn Panic;
		private DataGridViewCheckBoxColumn ValidityPeriod;
		private DataGridViewCalendarColumn ActiveFrom;
		private DataGridViewCalendarColumn ActiveTo;
		private DataGridViewTextBoxColumn EventConfigurationId;
		private DataGridViewTextBoxColumn ConfigurationId;
		private DataGridViewTextBoxColumn StatusId;
		private DataGridViewTextBoxColumn ClientDataSourceId;
		private DataGridViewTextBoxColumn Critical;
		private DataGridViewTextBoxColumn a0;
		private DataGridViewTextBoxColumn a1;
		private DataGridViewTextBoxColumn a2;
		private DataGridViewTextBoxColumn a3;
		private VehicleLogbookDaily vehicleLogbookDaily1;
		private TableLayoutPanel tableLayoutPanel1;

		/// <summary>
		/// Module panels in display order. The same list is the data source of
		/// configurationListBox, so the list box's SelectedValue is the panel itself. Both lists
		/// stay empty when the user cannot configure the module, and then the Push, Pull and
		/// SetFilter loops do nothing.
		/// </summary>
		private readonly List<KeyValuePair<string, IConfigurationPanel>> _configurationList =
			new List<KeyValuePair<string, IConfigurationPanel>>();

		private readonly List<KeyValuePair<string, IConfigurationPanel>> _globalConfigurationList =
			new List<KeyValuePair<string, IConfigurationPanel>>();

		/// <summary>
		/// The client data source ids of this object's data source rows, rebuilt on each load.
		/// SetFilter and SetAvailableDataSourcesInEventConfiguration turn them into an IN list.
		/// </summary>
		private readonly List<int> _objectClientDataSourceIdList = new List<int>();
		/// <summary>
		/// Both start at -1, so the first selection of any index differs from them and places a
		/// panel. After that a panel is swapped only when the index really changes.
		/// </summary>
		private int _prevIndex = -1;
		private int _prevGlobalIndex = -1;
		public Fm42Modification ModuleTypeModification { get; private set; }

		public ConfigurationForm(ModuleType moduleType, Fm42Modification moduleTypeModification)
		{
			InitializeComponent();
			// The template is replaced before any rows exist, so every Condition cell the grid
			// creates later is a ValueComboBoxCell.
			Condition.CellTemplate = new ValueComboBoxCell();

			_moduleType = moduleType;
			ModuleTypeModification = moduleTypeModification;

			// With auto-generation off, only the designer columns appear. Each one finds its table
			// column through DataPropertyName.
			eventsDataGrid.AutoGenerateColumns = false;

			SetConfigurationStatusListView(configurationStatusesListView);

			//hide send method combobox and label for user roles that can't edit or save configuration	
			if (UserRights.GetInstance().CanConfigureModule())
			{
				// The entries are created only for users who may configure the module. Otherwise
				// the combo stays hidden and the save handlers send method 0.
				var sendMethods = new List<KeyValuePair<int, string>>
				                  	{
				                  		new KeyValuePair<int, string>(SendmethGprs, Properties.Resources.SendMethod_GPRS),
				                  		new KeyValuePair<int, string>(SendmethSMS, Properties.Resources.SendMethod_SMS),
				                  		new KeyValuePair<int, string>(SendmethGprSorSMS, Properties.Resources.SendMethod_GPRSorSMS)
				                  	};

				sendMethodComboBox.DisplayMember = "Value";
				sendMethodComboBox.ValueMember = "Key";
				// DisplayMember and ValueMember are set before DataSource, so the combo shows the
				// resource texts and SelectedValue yields the int key.
				sendMethodComboBox.DataSource = sendMethods;
			}
			else
			{
				sendMethodLabel.Visible = false;
				sendMethodComboBox.Visible = false;
			}

			// These handlers are attached in code, while Validating, Validated and the button
			// handlers are attached in InitializeComponent.
			eventsDataGrid.CellFormatting += eventsDataGrid_CellFormatting;
			eventsDataGrid.CurrentCellChanged += eventsDataGrid_CurrentCellChanged;

			eventTransportDataGrid.AllowNavigation = false;
			eventTransportDataGrid.CaptionVisible = false;
			eventTransportDataGrid.ParentRowsVisible = false;
			eventTransportDataGrid.RowHeadersVisible = false;
			eventTransportDataGrid.RowHeaderWidth = 15;

			// A MappingName ties a table style to the DataTable of that name when a grid binds to
			// it. dataGridTableStyle2 belongs to eventTransportDataGrid; dataGridTableStyle1 is
			// given no grid in InitializeComponent.
			dataGridTableStyle1.MappingName = "EVENTCONFIGURATION";
			dataGridTableStyle2.MappingName = "EVENTTRANSPORT";

			_logger = LogManager.GetLogger(GetType());
			_iopanel = new IOPanel();
			if (UserRights.GetInstance().CanConfigureModule())
			{
				// The order of these Add calls is the order of the entries in
				// configurationListBox.
				_configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.SystemLabel, new SystemPanel()));
				_configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.GPSLabel, new GpsPanel()));
				_configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.GSMLabel, new GsmPanel()));
				_configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.GPRSLabel, new GprsPanel()));
				_configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.SMSLabel, new SmsPanel()));
				_configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.SendParamsLabel, new SendParametersPanel()));
				_configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.AxlLabel, new AccelerometerPanel()));
				_configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.IOLabel, _iopanel));

				configurationListBox.DisplayMember = "Key";
				configurationListBox.ValueMember = "Value";
				configurationListBox.DataSource = _configurationList;

				_globalConfigurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.System, new GlobalSystemPanel()));
				_globalConfigurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.Call, new GlobalCallPanel()));
				_globalConfigurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.Record, new GlobalRecordPanel(moduleType)));
				_globalConfigurationList.Add(new KeyValuePair<string, IConfigurationPanel>( Properties.Resources.Accelerometer, new GlobalAccelerometerPanel()));
				_globalConfigurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.AnalogInput, new GlobalAnalogInputPanel()));
				_globalConfigurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.GNSS, new GlobalGnssPanel()));

				//Speed source and RPM records global configuration panels
				if (moduleType == ModuleType._Fm42 && ModuleTypeModification == Fm42Modification._4211)
				{
					// The speed source and RPM panels are added only for this module type and
					// modification pair, so every panel loop covers them only in that case.
					_globalConfigurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Properties.Resources.SpeedSource, new GlobalSpeedSourcePanel()));
					_globalConfigurationList.Add(KeyValuePair.Create(Properties.Resources.RpmRecords, (IConfigurationPanel)new GlobalRpmRecords()));
				}

				// As with the module list, the global list box binds straight to the panel pairs.
				// SwitchGlobalPanel reads the panel from SelectedValue.
				globalConfigurationListBox.DisplayMember = "Key";
				globalConfigurationListBox.ValueMember = "Value";
				globalConfigurationListBox.DataSource = _globalConfigurationList;
			}
			else
			{
				// Without module rights only the events tab remains, so index 0 is still the
				// events tab in tabControl_SelectedIndexChanged.
				tabControl.TabPages.Remove(moduleTabPage);
				tabControl.TabPages.Remove(globalTabPage);
				saveAsTemplateButton.Enabled = false;
			}

			//user roles that can't edit or save events configuration
			if (!UserRights.GetInstance().CanConfigureEvents())
			{
				addEventButton.Enabled = false;
				removeEventButton.Enabled = false;
			}

			// Someone who can configure neither events nor the module cannot save or reload. The
			// list and grids still show whatever loads.
			if (!UserRights.GetInstance().CanConfigureEvents() && !UserRights.GetInstance().CanConfigureModule())
			{
				saveFullButton.Enabled = false;
				updateFromServerButton.Enabled = false;
			}

			// At this point profileComboBox has no data source, because LoadModuleConfiguration
			// sets it later. SelectedValue is therefore null and SwitchProfile returns at once.
			SwitchProfile();
		}

		/// <summary>
		/// The chained constructor runs first, so every control exists before the object number is
		/// appended to the status strip label's resource text.
		/// </summary>
		public ConfigurationForm(int objectId, string objectNumber, ModuleType moduleType, Fm42Modification modification) : this(moduleType, modification)
		{
			_objectId = objectId;
			objectToolStripStatusLabel.Text += objectNumber;
		}

		/// <summary>
		/// GlobalTemplateConfigurationMode is set after the chained constructor has built both
		/// panel lists. SetConfigurationMode then reaches every panel, including the optional speed
		/// source and RPM panels.
		/// </summary>
		public ConfigurationForm(int configurationId, ModuleType moduleType, Fm42Modification modification) : this(moduleType, modification)
		{
			_configurationId = configurationId;
			GlobalTemplateConfigurationMode = true;
			SetConfigurationMode(_configurationList.Select(x => x.Value));
			SetConfigurationMode(_globalConfigurationList.Select(x => x.Value));
		}

		/// <summary>
		/// Displays empty cells with Gray background if event on clientDataSource is configured externally
		/// </summary>
		private void eventsDataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			//check columns
			var propertyColumnIndices = new[] {0, 5, 6, 7}; //columns that doesnt need special formatting

			// By the designer column order, indices 0, 5, 6 and 7 are SourceName, ValidityPeriod,
			// ActiveFrom and ActiveTo. These keep their normal look even on externally bound rows.
			if (Array.IndexOf(propertyColumnIndices, e.ColumnIndex) > -1)
			{
				return; //nothing to paint
			}

			if (_configuration == null)
			{
				return;
			}

			//check rows
			if (!_configuration.Tables.Contains(DataSourceTableDefinition.TableName))
			{
				return;
			}

			// If the bound item is not a DataRowView, the row checks below are skipped and the
			// cell is greyed out.
			var rowView = eventsDataGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;

			if (rowView != null)
			{
				// Finds every data source row of the event's client data source. The row counts as
				// externally bound if any of their SourceNameId values appears in
				// FM4GeoFencePropertyMapping. The loop stops at the first match.
				var rows = _configuration.Tables[DataSourceTableDefinition.TableName].Select("ClientDataSourceId =" + rowView[EventConfigurationDefinition.ClientDataSourceId]); //get all configuration channels

				var anyDataPointBoundExternally = false;

				foreach (var row in rows)
				{
					anyDataPointBoundExternally = _configuration.Tables["FM4GeoFencePropertyMapping"].Select("DataSourceNameId=" + row["SourceNameId"]).Length > 0;

					if (anyDataPointBoundExternally)
					{
						break;
					}
				}

				if (!anyDataPointBoundExternally)
				{
					return;
				}
			}

			// Blanking the value and making the cell read-only stops editing. Hiding the combo
			// arrow, flattening the checkbox and painting all four colours the same light grey
			// makes the cell look empty even when it is selected.
			e.Value = DBNull.Value;

			var cell = eventsDataGrid[e.ColumnIndex, e.RowIndex];
			cell.ReadOnly = true;

			var cb = eventsDataGrid[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;

			if (cb != null)
			{
				cb.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			}

			var ch = eventsDataGrid[e.ColumnIndex, e.RowIndex] as DataGridViewCheckBoxCell;

			if (ch != null)
			{
				ch.FlatStyle = FlatStyle.Flat;
			}

			cell.Style.SelectionBackColor =
				cell.Style.BackColor =
				cell.Style.ForeColor =
				cell.Style.SelectionForeColor = Color.LightGray;
		}

		protected override void OnConfigurationStatusListViewItemCreated(DataRowView row, ListViewItem item)
		{
			base.OnConfigurationStatusListViewItemCreated(row, item);
			// Adds the third column text, Changes or Full, from the Differential flag of the
			// status row.
			item.SubItems.Add((bool)row["Differential"] ? Properties.Resources.Changes : Properties.Resources.Full);
			if ((ConfigurationStatus)row["StatusId"] == ConfigurationStatus.Active)
			{
				_activeConfigurationPressent = true;
			}	
		}

		/// <summary>
		/// The placeholder is cleared and the selected panel's own control is docked into it. The
		/// same control instance comes back on each visit, so a panel keeps its edited values while
		/// hidden.
		/// </summary>
		private void SwitchPanel()
		{
			if (_prevIndex != configurationListBox.SelectedIndex) 
			{
				configurationPanelPlaceHolder.Controls.Clear();
				IConfigurationPanel configurationPanel = configurationListBox.SelectedValue as IConfigurationPanel;
				if (configurationPanel != null)
				{
					configurationPanel.PanelControl.Dock = DockStyle.Fill;
					configurationPanelPlaceHolder.Controls.Add(configurationPanel.PanelControl);
				}
				_prevIndex = configurationListBox.SelectedIndex;
			}
			
		}

		private void SwitchGlobalPanel()
		{
			if (_prevGlobalIndex != globalConfigurationListBox.SelectedIndex)
			{
				globalConfigurationPlaceholderPanel.Controls.Clear();
				IConfigurationPanel configurationPanel = globalConfigurationListBox.SelectedValue as IConfigurationPanel;
				if (configurationPanel != null)
				{
					configurationPanel.PanelControl.Dock = DockStyle.Fill;
					globalConfigurationPlaceholderPanel.Controls.Add(configurationPanel.PanelControl);
				}
				_prevGlobalIndex = globalConfigurationListBox.SelectedIndex;
			}
		}

		/// <summary>
		/// Reads both ids from the selected profile row, then calls SetFilter with true. The panels
		/// pull their edits for the old profile before they are refiltered to the new one.
		/// </summary>
		private void SwitchProfile()
		{
			if (profileComboBox.SelectedValue == null)
			{
				return;
			}
			var drv = (DataRowView)profileComboBox.SelectedItem;
			_currentProfileId = (int)drv["ProfileId"];
			_currentProfileNum = (int)drv["ProfileNum"];
			SetFilter(true);
		}

		/// <summary>
		/// Fetches the DataSet, then binds views, statuses, events and module panels in that order,
		/// because each step reads the views made before it. On a SOAP error it returns before any
		/// binding.
		/// </summary>
		private void LoadConfiguration()
		{
			if (_logger.IsDebugEnabled)
			{
				_logger.Debug("Loading FM4 module configuration data.");
			}

			ClearAllErrors();
			try
			{
				if (GlobalTemplateConfigurationMode)
				{
					// In template mode the module type sent is ModuleType._Fm40, not _moduleType,
					// and the server's configuration id replaces the one from the constructor.
					_configuration = SessionData.Service.GetGlobalConfiguration2(TrackData.ClientId, (int) ModuleType._Fm40, _configurationId);
					if (_configuration.Tables.Contains(ConfigurationTableDefinition.TableName) && _configuration.Tables[ConfigurationTableDefinition.TableName].Rows.Count > 0)
					{
						_configurationId = Convert.ToInt32(_configuration.Tables[ConfigurationTableDefinition.TableName].Rows[0][ConfigurationTableDefinition.ConfigurationId], NumberFormatInfo.InvariantInfo);
					}
				}
				else
				{
					_configuration = SessionData.Service.GetConfiguration3(_objectId);
				}
			}
            catch (SoapException ex)
			{
				_logger.Error("While loading FM4 module configuration data.", ex);

				var errorInfo = SoapExceptionParser.ExtractError(ex);

				// Only the "Application" error code disables the save buttons and clears the
				// dataset. Any other SOAP error is shown and leaves the previous _configuration in
				// place, and loading stops without processing it again.
				if (errorInfo.ErrorCode.Equals("Application", StringComparison.InvariantCultureIgnoreCase))
				{
					saveFullButton.Enabled = false;
					updateFromServerButton.Enabled = false;
					saveAsTemplateButton.Enabled = false;

					_configuration = null;

					RtlAwareMessageBox.Show(this, errorInfo.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					RtlAwareMessageBox.Show(this, errorInfo.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				return;
			}

			// A service call that returns null leaves the form as it was, without the loaded
			// message.
			if (_configuration == null)
			{
				return;
			}	
			if (_configuration.Tables.IndexOf(StatusTableDefinition.TableName) > -1)
			{
				// PrepareStatusTable runs before DefaultView is taken, so the list view and the
				// send method binding see the prepared table.
				PrepareStatusTable(_configuration.Tables[StatusTableDefinition.TableName]);
				_statusDataView = _configuration.Tables[StatusTableDefinition.TableName].DefaultView;
			}

			// Cleared before rebuilding, so repeated loads do not pile up duplicate ids. Rows with
			// a DBNull ClientDataSourceId are left out.
			_objectClientDataSourceIdList.Clear();

			if (_configuration.Tables.IndexOf(DataSourceTableDefinition.TableName) > -1)
			{
				_dataSourceDataView = _configuration.Tables[DataSourceTableDefinition.TableName].DefaultView;

				foreach (DataRowView row in _dataSourceDataView)
				{
					if (!(row[DataSourceTableDefinition.ClientDataSourceId] is DBNull))
					{
						_objectClientDataSourceIdList.Add(Convert.ToInt32(row[DataSourceTableDefinition.ClientDataSourceId], NumberFormatInfo.InvariantInfo));
					}
				}
			}

			if (_configuration.Tables.IndexOf(ClientDataSourceTableDefinition.TableName) > -1)
			{
				_clientDataSourceDataView = _configuration.Tables[ClientDataSourceTableDefinition.TableName].DefaultView;
			}

			if (_configuration.Tables.IndexOf(EventConfigurationDefinition.TableName) > -1)
			{
				// PrepareTableForPanic writes Critical and Condition into event rows before
				// Table_RowChanged is attached below. Those writes are therefore not mirrored back
				// into the parameter rows.
				PrepareTableForPanic();
				// ValidityPeriod is a column made on the client and defaults to false. Each row is
				// set to true only when both ActiveFrom and ActiveTo hold values. For example,
				// ActiveFrom set with ActiveTo null gives false.
				var validityPeriodColumn = new DataColumn
				{
					ColumnName = "ValidityPeriod",
					DefaultValue = false,
				};

				_configuration.Tables[EventConfigurationDefinition.TableName].Columns.Add(validityPeriodColumn);

				foreach(DataRow row in _configuration.Tables[EventConfigurationDefinition.TableName].Rows)
				{
					row["ValidityPeriod"] = row["ActiveFrom"] != DBNull.Value && row["ActiveTo"] != DBNull.Value;
				}

				_eventConfigurationDataView = _configuration.Tables[EventConfigurationDefinition.TableName].DefaultView;
				// From here on, every change to an event row runs Table_RowChanged, which rewrites
				// parameter rows and pushes them into the panels.
				_eventConfigurationDataView.Table.RowChanged += Table_RowChanged;
			}

			if (_configuration.Tables.IndexOf(AllEventTransportDefinition.TableName) > -1)
			{
				_allEventTransportDataView = _configuration.Tables[AllEventTransportDefinition.TableName].DefaultView;
			}

			if (_configuration.Tables.IndexOf(EventTransportTableDefinition.TableName) > -1)
			{
				_eventTransportDataView = _configuration.Tables[EventTransportTableDefinition.TableName].DefaultView;
			}

			if (_configuration.Tables.IndexOf(MobileProfileDefinition.TableName) > -1)
			{
				_mobileProfileDataView = _configuration.Tables[MobileProfileDefinition.TableName].DefaultView;
			}

			// LoadConfigurationStatuses returns false when no status rows exist. Events and module
			// panels are then not bound at all.
			if (LoadConfigurationStatuses())
			{
				if (UserRights.GetInstance().CanConfigureEvents())
				{
					LoadEventConfigration();
					// New transport rows created in the transport grid get the current event's id
					// through this handler.
					_eventTransportDataView.Table.TableNewRow += EventTransportTable_TableNewRow;
				}

				//do not load module config data if there are no configs!
				if (UserRights.GetInstance().CanConfigureModule())
				{
					LoadModuleConfiguration();
				}
			}

			// Differential saves need an active configuration, except in template mode.
			if(!_activeConfigurationPressent && !GlobalTemplateConfigurationMode)
			{
				saveChangesButton.Enabled = false;
			}

			infoToolStripStatusLabel.Text = Properties.Resources.ConfigurationLoaded;
			dataUpdatedAtToolStripStatusLabel.Text = string.Format(CultureInfo.CurrentCulture,
				Properties.Resources.DataFromServUpdated,
				DateTime.Now.ToLongTimeString());
		}

		/// <summary>
		/// For each event row, finds its data source rows and their IO property mapping. When
		/// exactly one mapping exists, parId is 1300 + IOProperty * 10. For example, IOProperty 3
		/// gives 1330, and the CONFIGURATIONVALUE rows with ParameterId 1331 to 1334 are selected
		/// for the first profile row and the event's status. A ParameterValue of "2" at offset 1
		/// sets Critical to true, any other value sets it to false, and offset 4 copies into
		/// Condition.
		/// </summary>
		private void PrepareTableForPanic()
		{
		   // Without a data source table no event can be mapped, so the event rows keep their
		   // server values.
		   if (!_configuration.Tables.Contains(DataSourceTableDefinition.TableName)) return;

            DataView profileDataView = _configuration.Tables["PROFILE"].DefaultView;
            DataTable IopropertyMapping = _configuration.Tables["FM4IOPROPERTYMAPPING"];

		    foreach (DataRow EventConfig in _configuration.Tables[EventConfigurationDefinition.TableName].Rows)
		    {
		        DataRow[] dataSourceConfig = _configuration.Tables[DataSourceTableDefinition.TableName].Select("ClientDataSourceId =" + EventConfig["ClientDataSourceId"]);
		        foreach (DataRow row in dataSourceConfig)
		        {

		            DataRow[] result = IopropertyMapping.Select("DataSourceNameId  =" + row["SourceNameId"]);
		            string configured = "-1";
                    // Zero or several mappings leave configured at "-1", so that data source row
                    // is skipped.
                    if (result.Length == 1)
                    {
                        configured = result[0]["IOProperty"].ToString();

                    }
		            if (configured != "-1")
		            {
                        var parId = 1300 + Convert.ToInt32(configured) * 10;
                        // Only profileDataView[0], the first profile row, is read here.
                        var filter = string.Format("ProfileId = {0} AND StatusId = {1} AND ParameterId > {2} AND ParameterId < {3} ", profileDataView[0]["ProfileId"],
                                    EventConfig["StatusId"], parId,parId+5);
                        DataRow[] resultRow = _configuration.Tables["CONFIGURATIONVALUE"].Select(filter);
                        foreach (var r in resultRow)
                        {
		                    double par = Convert.ToDouble(r["ParameterId"]);
                            // ParameterId is compared as a double within 0.1 of each offset, which
                            // matches exact integer ids.
                            if (Math.Abs(parId + 1 - par) < 0.1)//Panic 
                            {

                                if (r["ParameterValue"].ToString() == "2")
                                {
                                    EventConfig["Critical"] = true;
                                }
                                else
                                {
                                    EventConfig["Critical"] = false;
                                }
                            }
                            else if (Math.Abs(parId + 4 - par) < 0.1)//Condition
                            {
                                EventConfig["Condition"] = r["ParameterValue"];
                            }
                        }
		            }

		        }

            }

		}

        /// <summary>
        /// Runs on every RowChanged of the event table. It first rebuilds the IO panel's enable
        /// binding, then mirrors the row into parameter rows for every profile. IO-mapped sources
        /// write Panic, High, Low and Condition at offsets 1 to 4 from 1300 + IOProperty * 10.
        /// CAN-mapped sources are found by scanning a parameter block. After each mirror, PushData
        /// sends the updated table to the panels.
        /// </summary>
        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            _iopanel.ReCreatePropertyEnableBinding();
            if (e.Row != null && _iopanel._bindingSource != null)
            {
                if (!_configuration.Tables.Contains(DataSourceTableDefinition.TableName))
                    return;
                DataRow[] dataSourceConfig = _configuration.Tables[DataSourceTableDefinition.TableName].Select("ClientDataSourceId =" + e.Row["ClientDataSourceId"]);

                DataView profileDataView = _configuration.Tables["PROFILE"].DefaultView;
                DataTable IopropertyMapping = _configuration.Tables["FM4IOPROPERTYMAPPING"];

                foreach (DataRow row in dataSourceConfig)
                {
                    // can holds the first CANInput mapped to the source, or -1 when there is none.
                    // A source can go through both the IO and the CAN branch.
                    DataTable CanIoMapping = _configuration.Tables["FM4CANINPUTMAPPING"];
                    int can = -1;
                    DataRow[] result_Can = CanIoMapping.Select("DataSourceNameId  =" + row["SourceNameId"]);
                    if (result_Can.Length > 0)
                    {
                        can = Convert.ToInt32(result_Can[0]["CANInput"]);
                    }

                    DataRow[] result = IopropertyMapping.Select("DataSourceNameId  =" + row["SourceNameId"]);
                    string configured = "-1";
                    if (result.Length == 1)
                    {
                        configured = result[0]["IOProperty"].ToString();

                    }
                    if (configured != "-1")
                    {
                        // Unlike PrepareTableForPanic, this writes the same values into the rows
                        // of every profile.
                        foreach (DataRowView profileDr in profileDataView) 
                        {
                            var parId = 1300 + Convert.ToInt32(configured) * 10;
                            var filter = string.Format("ProfileId = {0} AND StatusId = {1} AND ParameterId > {2} AND ParameterId < {3} ", profileDr["ProfileId"],
                                        e.Row["StatusId"], parId, parId + 5);
                            DataRow[] resultRow = _configuration.Tables["CONFIGURATIONVALUE"].Select(filter);
                            foreach (var r in resultRow)
                            {
                                double par = Convert.ToDouble(r["ParameterId"]);
                                if (Math.Abs(parId + 1 - par) < 0.1)//Panic 
                                {
                                    // The level is 2 when Critical is true, or when a Panic column
                                    // exists in the table and is true, and 1 otherwise.
                                    if (Convert.ToBoolean(e.Row["Critical"]) || (e.Row.Table.Columns.Contains("Panic") && e.Row["Panic"] != DBNull.Value && Convert.ToBoolean(e.Row["Panic"])))
                                    {
                                        r["ParameterValue"] = 2; //Critical
                                    }
                                    else
                                    {
                                        r["ParameterValue"] = 1;
                                    }

                                }
                                else if (Math.Abs(parId + 2 - par) < 0.1)//High
                                {
                                    r["ParameterValue"] = e.Row["High"];
                                }
                                else if (Math.Abs(parId + 3 - par) < 0.1)//Low
                                {
                                    r["ParameterValue"] = e.Row["Low"];
                                }
                                else if (Math.Abs(parId + 4 - par) < 0.1)//Condition
                                {
                                    r["ParameterValue"] = e.Row["Condition"];
                                }
                            }
                        }
                        // PushData re-sends CONFIGURATIONVALUE and copies of the mapping tables to
                        // every panel, so the panels show the mirrored values.
                        PushData();
                    }
                    if (result_Can.Length > 0)// If CAN input source
                    {

                    foreach (DataRowView profileDr in profileDataView) 
                    {
                        // The exclusive bounds 1299 and 1596 select ParameterId 1300 to 1595 for
                        // this profile, status and configuration.
                        var filter = string.Format("ProfileId = {0} AND StatusId = {1} AND ConfigurationId = {2}  AND ParameterId > {3} AND ParameterId < {4} ", profileDr["ProfileId"],
                                              e.Row["StatusId"], e.Row["ConfigurationId"], 1299, 1596);
                        DataRow[] resultRow = _configuration.Tables["CONFIGURATIONVALUE"].Select(filter);
                        if (resultRow.Length > 0)
                        {
                            // Reads rows 0, 6, 12 and so on up to 174 of resultRow, which relies
                            // on the selected rows coming in groups of six in that order. Where a
                            // group's first value equals the CAN input, the next four rows get the
                            // level, High, Low and Condition.
                            for (int Input = 0; Input < 180; Input = Input + 6)
                            {
                                if (Convert.ToInt32(resultRow[Input]["ParameterValue"]) == can)
                                {
                                    if (Convert.ToBoolean(e.Row["Critical"]) || (e.Row.Table.Columns.Contains("Panic") && e.Row["Panic"] != DBNull.Value && Convert.ToBoolean(e.Row["Panic"])))
                                    {
                                        resultRow[Input + 1]["ParameterValue"] = 2; //Critical
                                    }
                                    else
                                    {
                                        resultRow[Input + 1]["ParameterValue"] = 1;
                                    }

                                    resultRow[Input + 2]["ParameterValue"] = e.Row["High"];
                                    resultRow[Input + 3]["ParameterValue"] = e.Row["Low"];
                                    resultRow[Input + 4]["ParameterValue"] = e.Row["Condition"];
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
		/// Wraps the status view in a new BindingSource on each load. It binds the send method
		/// combo to the status rows, refills the list and selects its first item. It returns
		/// whether any status exists.
		/// </summary>
		private bool LoadConfigurationStatuses()
		{
			//create binding source from configuration statuses
			_configStatusBindingSource = new BindingSource(_statusDataView, string.Empty);
			
			// With OnPropertyChanged, picking a send method writes it at once into the status row
			// at the binding source's position. SetFilter moves that position to the selected
			// configuration.
			if (UserRights.GetInstance().CanConfigureModule() && _statusDataView.Table.Columns.Contains("SendMethod"))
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

			// Reset before the list is refilled, so only the rows listed now can set it again.
			_activeConfigurationPressent = false;
			FillConfigurationStatusListView(_statusDataView);

			if (configurationStatusesListView.Items.Count > 0)
			{
				configurationStatusesListView.SelectedIndices.Clear();
				// The first status is selected by code. SetFilter is passed false, so no panel is
				// asked to PullData before being refiltered.
				configurationStatusesListView.SelectedIndices.Add(0);
				SetFilter(false);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Binds the profile combo to the profile table, pushes the parameter data into every panel
		/// and filters them. It then shows the first mobile profile's name, if there is one.
		/// </summary>
		private void LoadModuleConfiguration()
		{
			//profile combobox - options are from server
			if (_configuration != null && _configuration.Tables.Contains(ProfileTableDefinition.TableName))
			{
				profileComboBox.DisplayMember = ProfileTableDefinition.Name;
				profileComboBox.ValueMember = ProfileTableDefinition.ProfileId;
				profileComboBox.DataSource = _configuration.Tables[ProfileTableDefinition.TableName].DefaultView;
				PushData();
				SetFilter(false);
			}

			if (_mobileProfileDataView != null && _mobileProfileDataView.Count > 0)
			{
				mobileProfileNameLabel.Text = _mobileProfileDataView[0][MobileProfileDefinition.Name].ToString();
			}
		}

		/// <summary>
		/// Binds the available sources list, the Condition column choices, the events grid and the
		/// transport grid. The events grid binds straight to _eventConfigurationDataView, so a grid
		/// row index is also an index into the view, which later handlers rely on.
		/// </summary>
		private void LoadEventConfigration()
		{
			eventConfigurationAvailableDataListBox.DisplayMember = ClientDataSourceTableDefinition.Name;
			eventConfigurationAvailableDataListBox.ValueMember = ClientDataSourceTableDefinition.ClientDataSourceId;
			eventConfigurationAvailableDataListBox.DataSource = _clientDataSourceDataView;

			// Maps the condition ints stored in event rows to texts. The same five choices appear
			// in getBindingName for IOOperand 0 to 4.
			var conditions = new List<KeyValuePair<int, string>>
			                 	{
			                 		new KeyValuePair<int, string>(EventConfigurationDefinition.RangeExitInt, Properties.Resources.OnRangeExit),
			                 		new KeyValuePair<int, string>(EventConfigurationDefinition.RangeEntranceInt, Properties.Resources.OnRangeEntrance),
			                 		new KeyValuePair<int, string>(EventConfigurationDefinition.RangeBothInt, Properties.Resources.OnBoth),
									new KeyValuePair<int, string>(EventConfigurationDefinition.MonitoringInt, Properties.Resources.Monitoring),
			                 		new KeyValuePair<int, string>(EventConfigurationDefinition.HysteresisInt, Properties.Resources.Hysteresis),
			                 	};

			Condition.DisplayMember = "Value";
			Condition.ValueMember = "Key";
			Condition.DataSource = conditions;

			// AllowNew is false, so event rows are added only through addEventButton_Click, which
			// fills the ids and defaults.
			_eventConfigurationDataView.AllowNew = false;
			eventsDataGrid.DataSource = _eventConfigurationDataView;
			eventsDataGrid.CurrentCellDirtyStateChanged += eventsDataGrid_CurrentCellDirtyStateChanged;

            // The IO panel gets the same filtered view the grid shows.
            _iopanel.EventsView = _eventConfigurationDataView;
		    

			eventTransportDataGridColumn.ColumnComboBox.DisplayMember = AllEventTransportDefinition.TransportName;
			eventTransportDataGridColumn.ColumnComboBox.ValueMember = AllEventTransportDefinition.TransportId;
			eventTransportDataGridColumn.ColumnComboBox.DataSource = _allEventTransportDataView;
			// Choosing the combo entry at index 2 fills column 2 of the current transport row with
			// the selected event's source name and column 5 with a placeholder message text. Any
			// other choice changes nothing here.
			eventTransportDataGridColumn.ColumnComboBox.SelectedIndexChanged += (sender, e) =>
			{
				var comboBox = sender as ComboBox;

				const int idleTransport = 2;

				if (comboBox != null && comboBox.SelectedIndex == idleTransport)
				{
					if (eventsDataGrid.CurrentRow != null)
					{
						var sourceName = eventsDataGrid.CurrentRow.Cells[EventConfigurationDefinition.SourceName].Value.ToString();

						_eventTransportDataView[eventTransportDataGrid.CurrentRowIndex][2] = sourceName;
					}

					_eventTransportDataView[eventTransportDataGrid.CurrentRowIndex][5] = "{object} {date} {time} {event}";
				}
			};
			eventTransportDataGrid.DataSource = _eventTransportDataView;
		}

		/// <summary>
		/// Handles a toggle of the ValidityPeriod checkbox. Checking it sets ActiveFrom and
		/// ActiveTo (columns n + 1 and n + 2 by designer order) to now and makes them editable.
		/// Unchecking clears them to DBNull and locks them. Both handlers are detached while the
		/// three cells are written, so those writes neither rerun this handler nor trigger
		/// parameter mirroring part way through.
		/// </summary>
		private void eventsDataGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (eventsDataGrid.CurrentRow != null)
				if (eventsDataGrid.CurrentRow.Index > -1)
					if (eventsDataGrid.CurrentCell.OwningColumn.Name == "ValidityPeriod")
					{
                        _eventConfigurationDataView.Table.RowChanged -= Table_RowChanged;
                        eventsDataGrid.CurrentCellDirtyStateChanged -= eventsDataGrid_CurrentCellDirtyStateChanged;
						int n = eventsDataGrid.CurrentCell.ColumnIndex;
						if (Convert.ToBoolean(eventsDataGrid.CurrentCell.EditedFormattedValue))
						{
							eventsDataGrid.CurrentRow.Cells[n].Value = true;
							eventsDataGrid.CurrentRow.Cells[n + 1].Value = DateTime.Now;
							eventsDataGrid.CurrentRow.Cells[n + 2].Value = DateTime.Now;
							eventsDataGrid.CurrentRow.Cells[n + 1].ReadOnly = false;
							eventsDataGrid.CurrentRow.Cells[n + 2].ReadOnly = false;
						}
						else
						{
							eventsDataGrid.CurrentRow.Cells[n].Value = false;
							eventsDataGrid.CurrentRow.Cells[n + 1].Value = DBNull.Value;
							eventsDataGrid.CurrentRow.Cells[n + 2].Value = DBNull.Value;
							eventsDataGrid.CurrentRow.Cells[n + 1].ReadOnly = true;
							eventsDataGrid.CurrentRow.Cells[n + 2].ReadOnly = true;
						}
                        eventsDataGrid.CurrentCellDirtyStateChanged += eventsDataGrid_CurrentCellDirtyStateChanged;
                        _eventConfigurationDataView.Table.RowChanged += Table_RowChanged;
						// The handlers are restored before CommitEdit, so the commit itself is
						// handled as usual.
						eventsDataGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
					}
		}

		/// <summary>
		/// Runs only when a status is selected. Each panel gets the CONFIGURATIONVALUE table with
		/// the current profile, status and configuration ids. The IO panel also gets copies of the
		/// data source table (or a new empty one), the IO property mapping and the CAN mapping (or
		/// null). Because they are copies, its edits to those tables do not reach _configuration.
		/// </summary>
		private void PushData()
		{
			var currentItem = CurrentConfigStatusItem;
			if (currentItem != null)
			{
				foreach (var configPanel in _configurationList)
				{
					configPanel.Value.PushData(_configuration.Tables[ConfigurationValueTableDefinition.TableName], _currentProfileId, _currentProfileNum, currentItem.StatusId, currentItem.ConfigurationId);

					if (configPanel.Value is IOPanel)
					{
						var tables = new[]
						             	{
						             		_configuration.Tables.Contains(DataSourceTableDefinition.TableName) ? _configuration.Tables[DataSourceTableDefinition.TableName].Copy() : DataSetUtilities.CreateDataSourceTable(),
						             		_configuration.Tables["FM4IOPROPERTYMAPPING"].Copy(),
						             		_configuration.Tables.Contains("FM4CANINPUTMAPPING") ? _configuration.Tables["FM4CANINPUTMAPPING"].Copy() : null,
						             	}
							;
						configPanel.Value.SetDataEx(tables);
					}
				}

				foreach (var configPanel in _globalConfigurationList)
				{
					configPanel.Value.PushData(_configuration.Tables[ConfigurationValueTableDefinition.TableName], _currentProfileId, _currentProfileNum, currentItem.StatusId, currentItem.ConfigurationId);
				}
			}
		}

		/// <summary>
		/// Asks every module and global panel to write its edited values back. SaveConfiguration
		/// and SaveAsTemplate call it before copying the DataSet.
		/// </summary>
		private void PullData()
		{
			foreach (var configPanel in _configurationList)
			{
				configPanel.Value.PullData();
			}

			foreach (var configPanel in _globalConfigurationList)
			{
				configPanel.Value.PullData();
			}
		}

		/// <summary>
		/// Builds an event filter such as "StatusId = 3 AND ConfigurationId = 12". In object mode,
		/// for statuses other than Inactive, it adds the object's sources; ids 5 and 9 give " AND
		/// ClientDataSourceId IN('5','9')", and an empty list gives IN('-1'), which matches
		/// nothing. It then refreshes the available sources and transport filters, aligns the
		/// status binding and refilters every panel.
		/// </summary>
		private void SetFilter(bool pullData)
		{
			var currentItem = CurrentConfigStatusItem;
			if (_eventConfigurationDataView != null && currentItem != null)
			{
				var filter = string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ConfigurationId = {1}", currentItem.StatusId, currentItem.ConfigurationId);

				if (!GlobalTemplateConfigurationMode && currentItem.Status != ConfigurationStatus.Inactive)
				{
					var clientDataSources = new StringBuilder();
					foreach (var clientDataSourceId in _objectClientDataSourceIdList)
					{
						if (clientDataSources.Length > 0)
						{
							clientDataSources.Append(",");
						}

						clientDataSources.AppendFormat("'{0}'", clientDataSourceId);
					}
					if (clientDataSources.Length == 0)
					{
						clientDataSources.AppendFormat("'{0}'", -1);
					}

					filter += " AND ClientDataSourceId IN(" + clientDataSources + ")";
				}

				_eventConfigurationDataView.RowFilter = filter;
			}

			if (UserRights.GetInstance().CanConfigureEvents())
			{
				SetAvailableDataSourcesInEventConfiguration();
			}

			SetEventTransportFilter();

			if (currentItem != null)
			{
				//set correct binding position
				var cfgStatusPosition = _configStatusBindingSource.Find(StatusTableDefinition.ConfigurationId, currentItem.ConfigurationId);
				if (cfgStatusPosition > -1)
				{
					_configStatusBindingSource.Position = cfgStatusPosition;
				}

				foreach (var configPanel in _configurationList)
				{
					// When pullData is true, each panel stores its edits for the old selection
					// before it is refiltered. Without this, switching profile or status would
					// drop those edits.
					if (pullData)
					{
						configPanel.Value.PullData();
					}

					configPanel.Value.SetFilter(_currentProfileId, _currentProfileNum, currentItem.StatusId, currentItem.ConfigurationId);
				}

				foreach (var configPanel in _globalConfigurationList)
				{
					if (pullData)
					{
						configPanel.Value.PullData();
					}

					configPanel.Value.SetFilter(_currentProfileId, _currentProfileNum, currentItem.StatusId, currentItem.ConfigurationId);
				}
			}
		}

		/// <summary>
		/// Does nothing without a loaded DataSet or a selected status. Otherwise it pulls panel
		/// edits, sends a trimmed copy with its attribute mapping set, as a global template in
		/// template mode or for the object otherwise. The differential and send method values pass
		/// through unchanged.
		/// </summary>
		private void SaveConfiguration(bool differential, int sendMethod)
		{
			if (_configuration == null)
			{
				return;
			}

			var statusItem = CurrentConfigStatusItem;
			if (statusItem != null)
			{
				if (_logger.IsDebugEnabled)
				{
					_logger.DebugFormat("Saving FM4 module configuration data: objectId = {0}, statusId = {1}, differential = {2}", _objectId, statusItem.StatusId, differential);
				}

				//Get all data
				PullData();

				//Filter data
				DataSet cfg = FilterConfigurationDataSet();

				DataUtil.SetAttributeMapping(cfg);

				//and send to server
				if (GlobalTemplateConfigurationMode)
				{
					SessionData.Service.SaveConfigurationAsGlobalTemplate(_configurationId, TrackData.ClientId, statusItem.ConfigurationName, cfg, 6, (int) ModuleType._Fm40, differential, sendMethod);
				}
				else
				{
					SessionData.Service.SaveFm4Configuration(_objectId, cfg, statusItem.StatusId, differential, sendMethod);
				}
			}
		}

		/// <summary>
		/// Returns -1 when no status is selected, 0 when the selector dialog is cancelled, and
		/// otherwise the service result. The caller reloads only when the result is above 0.
		/// </summary>
		private int SaveAsTemplate()
		{
			var statusItem = CurrentConfigStatusItem;
			if (statusItem != null)
			{
				var result = 0;
				var selector = new ObjectSelector(_moduleType) { SaveGlobalCheckboxVisible = true };
				if (selector.ShowDialog(this) == DialogResult.OK)
				{
					PullData();

					if (selector.SaveGlobal)
					{
						// A global template takes the object's module type from ObjectData. The
						// other branch saves the template to the objects chosen in the selector.
						int moduleType = ObjectData.Instance.GetObjectModuleType(_objectId);
						result = SessionData.Service.SaveConfigurationAsGlobalTemplate(-1, TrackData.ClientId, selector.TemplateName, FilterConfigurationDataSet(), statusItem.StatusId, moduleType, false, 0);
					}
					else
					{
						result = SessionData.Service.SaveConfigurationAsTemplate(selector.SelectedObjects,
																				 FilterConfigurationDataSet(),
																				 statusItem.StatusId);
					}

					infoToolStripStatusLabel.Text = Properties.Resources.ConfigAsTemplateSaved;
				}

				return result;
			}
			return -1;
		}

		/// <summary>
		/// Copies _configuration and drops four lookup tables from the copy. It deletes parameter
		/// rows and removes event rows whose ConfigurationId differs from the selected one, then
		/// accepts all changes. The result holds only current rows with no pending state, so rows
		/// deleted in the editor are absent from it.
		/// </summary>
		private DataSet FilterConfigurationDataSet()
		{
			ConfigurationStatusItem statusItem = CurrentConfigStatusItem;
			DataSet tmp = _configuration.Copy();
			if (tmp.Tables.Contains(ConfigurationParameterDefinition.TableName))
			{
				tmp.Tables.Remove(ConfigurationParameterDefinition.TableName);
			}
			if (tmp.Tables.Contains(DataSourceTableDefinition.TableName))
			{
				tmp.Tables.Remove(DataSourceTableDefinition.TableName);
			}
			if (tmp.Tables.Contains(ClientDataSourceTableDefinition.TableName))
			{
				tmp.Tables.Remove(ClientDataSourceTableDefinition.TableName);
			}
			if (tmp.Tables.Contains(SubscribedDataTableDefinition.TableName))
			{
				tmp.Tables.Remove(SubscribedDataTableDefinition.TableName);
			}
			if (tmp.Tables.Contains(ConfigurationValueTableDefinition.TableName))
			{
				DataTable dt = tmp.Tables[ConfigurationValueTableDefinition.TableName];
				var rows =
					dt.Select(string.Format(CultureInfo.InvariantCulture, ConfigurationValueTableDefinition.ConfigurationId + " <> {0}",
											statusItem.ConfigurationId));
				foreach (var row in rows)
				{
					row.Delete();
				}
			}

			if (tmp.Tables.Contains(EventConfigurationDefinition.TableName))
			{
				// i advances only when a row is kept, because Remove shifts the following rows
				// down. Deleted rows are not read, since reading their current values throws, and
				// AcceptChanges drops them.
				for (var i = 0; i < tmp.Tables[EventConfigurationDefinition.TableName].Rows.Count; )
				{
					var row = tmp.Tables[EventConfigurationDefinition.TableName].Rows[i];
					if (row.RowState != DataRowState.Deleted && (int)row[EventConfigurationDefinition.ConfigurationId] != statusItem.ConfigurationId)
					{
						tmp.Tables[EventConfigurationDefinition.TableName].Rows.Remove(row);
					}
					else
					{
						i++;
					}
				}
			}

			tmp.AcceptChanges();

			return tmp;
		}

		/// <summary>
		/// Clears both error icons and the error flag before a load, so errors from the previous
		/// data do not block saving.
		/// </summary>
		private void ClearAllErrors()
		{
			eventTransportErrorProvider.Clear();
			eventConfigurationErrorProvider.Clear();
			_hasError = false;
		}

		/// <summary>
		/// Only expands the form; validation uses it to reveal the transport grid with its error.
		/// </summary>
		private void ShowEventTransports()
		{
			if (!_sized)
			{
				Width += ExSize;
				_sized = true;
				detailsButton.Text = Properties.Resources.DetailsCollapse;
			}
		}

		/// <summary>
		/// Runs only for users who may configure events and only on the events tab. It hides
		/// sources that already have a visible event: rows with ids 4 and 7 give
		/// "ClientDataSourceId NOT IN('4', '7')", with the last ", " cut by Remove. In object mode,
		/// for statuses other than Inactive, it adds " AND ClientDataSourceId IN (...)" built as in
		/// SetFilter.
		/// </summary>
		private void SetAvailableDataSourcesInEventConfiguration()
		{
			if (UserRights.GetInstance().CanConfigureEvents() && tabControl.SelectedTab == eventsTabPage)
			{
				var currentItem = CurrentConfigStatusItem;
				if (_clientDataSourceDataView != null && currentItem != null)
				{
					var filter = new StringBuilder();

					// With no visible events the NOT IN part is left out, because an empty IN list
					// would not parse as a filter.
					if (_eventConfigurationDataView != null && _eventConfigurationDataView.Count > 0)
					{
						filter.Append(ClientDataSourceTableDefinition.ClientDataSourceId + " NOT IN(");

						foreach (DataRowView eventConfigurationRow in _eventConfigurationDataView)
						{
							filter.Append("'");
							filter.Append(eventConfigurationRow[EventConfigurationDefinition.ClientDataSourceId]);
							filter.Append("'");
							filter.Append(", ");
						}
						filter.Remove(filter.Length - 2, 2);
						filter.Append(')');
					}

					if (!GlobalTemplateConfigurationMode && currentItem.Status != ConfigurationStatus.Inactive)
					{
						StringBuilder clientDataSources = new StringBuilder();
						foreach (var clientDataSourceId in _objectClientDataSourceIdList)
						{
							if (clientDataSources.Length > 0)
							{
								clientDataSources.Append(",");
							}

							clientDataSources.AppendFormat("'{0}'", clientDataSourceId);
						}
						if (clientDataSources.Length == 0)
						{
							clientDataSources.AppendFormat("'{0}'", -1);
						}

						if (filter.Length > 0)
						{
							filter.Append(" AND ");
						}

						filter.AppendFormat("ClientDataSourceId IN ({0})", clientDataSources);
					}

					_clientDataSourceDataView.RowFilter = filter.ToString();
				}

			}
		}

		/// <summary>
		/// Points the transport view at the selected event. The grid row index is used as an index
		/// into _eventConfigurationDataView, since the grid is bound to that view. No selection, or
		/// an index beyond the view, gives the filter -1 and so an empty transport grid.
		/// </summary>
		private void SetEventTransportFilter()
		{
			if (UserRights.GetInstance().CanConfigureEvents() && _eventTransportDataView != null)
			{
				if (eventsDataGrid.CurrentRow != null)
				{
					if (eventsDataGrid.CurrentRow.Index > -1 &&
						_eventConfigurationDataView != null &&
						_eventConfigurationDataView.Count > eventsDataGrid.CurrentRow.Index)
					{
						var filter = "EventConfigurationId = " +
									 _eventConfigurationDataView[eventsDataGrid.CurrentRow.Index][EventConfigurationDefinition.EventConfigurationId];
						_eventTransportDataView.RowFilter = filter;
					}
					else
					{
						_eventTransportDataView.RowFilter = "EventConfigurationId = -1";
					}
				}
				else
				{
					_eventTransportDataView.RowFilter = "EventConfigurationId = -1";
				}
			}
		}

		private void TrySaveConfiguration(bool differential, int sendMethod)
		{
			// Moving focus through both grids to the button forces their Validating handlers to
			// run, which set _hasError before the save check below. The edited row is ended here:
			// Mono's grid leaves it pending, and the save copies only ended values.
			eventsDataGrid.Focus();
			saveFullButton.Focus();
			BindingContext[_eventConfigurationDataView].EndCurrentEdit();

			// In object mode the user confirms a new configuration, with No as the default button.
			// Template mode saves without asking. A successful save is followed by a full reload.
			var configItem = CurrentConfigStatusItem;
			if (!_hasError && configItem != null)
			{
				var saveChanges = false;

				if (!GlobalTemplateConfigurationMode)
				{
					var message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.SaveAsNewConfigQ, configItem.ConfigurationName);
					var diag =
						RtlAwareMessageBox.Show(
							this,
							message,
							Properties.Resources.Save,
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Exclamation,
							MessageBoxDefaultButton.Button2);
					if (diag == DialogResult.Yes)
					{
						saveChanges = true;
					}
				}
				else
				{
					saveChanges = true;
				}

				if (saveChanges)
				{
					try
					{
						Cursor = Cursors.WaitCursor;
						SaveConfiguration(differential, sendMethod);
						LoadConfiguration();
					}
					catch(SoapException exception)
					{
						var se = SoapExceptionParser.ExtractError(exception);
						// An SmsLimit error only shows a notice over the main form; any other SOAP
						// error is rethrown. The finally block restores the cursor either way.
						if (se.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
						{
							RtlAwareMessageBox.Show(MainForm.Instance,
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
		/// Fills EventConfigurationId of a new transport row with the current event's id, as a
		/// string that the column converts. Without a current row, the field keeps the value the
		/// new row starts with.
		/// </summary>
		private void EventTransportTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
		{
			if (eventsDataGrid.CurrentRow != null && eventsDataGrid.CurrentRow.Index > -1)
			{
				e.Row["EventConfigurationId"] = _eventConfigurationDataView[eventsDataGrid.CurrentRow.Index][EventConfigurationDefinition.EventConfigurationId].ToString();
			}
		}

		/// <summary>
		/// The first load happens here, after the constructor has built the panels and applied the
		/// rights checks.
		/// </summary>
		private void ConfigurationForm_Load(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			LoadConfiguration();
			Cursor = Cursors.Default;
		}

		private void profileComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			SwitchProfile();
		}

		private void configurationListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			SwitchPanel();
		}

		/// <summary>
		/// A full save passes differential false. sendMethod stays 0 when the combo is hidden for
		/// lack of rights or a SendMethod column.
		/// </summary>
		private void saveFullButton_Click(object sender, EventArgs e)
		{
			var sendMethod = 0;
			if (sendMethodComboBox.Visible)
			{
				sendMethod = Convert.ToInt32(sendMethodComboBox.SelectedValue, NumberFormatInfo.InvariantInfo);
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
		/// Selecting a status refilters everything with a pull first, then hands the refiltered
		/// events view to the IO panel again.
		/// </summary>
		private void configurationStatusesListView_ItemActivate(object sender, EventArgs e)
		{
			SetFilter(true);
			_iopanel.EventsView = _eventConfigurationDataView;
		}

		/// <summary>
		/// After a successful template save the configuration is reloaded from the server.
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
		/// Toggles the width by ExSize and the button text together with _sized.
		/// </summary>
		private void detailsButton_Click(object sender, EventArgs e)
		{
			if (!_sized)
			{
				Width += ExSize;
				_sized = true;
				detailsButton.Text = Properties.Resources.DetailsCollapse;
			}
			else
			{
				Width -= ExSize;
				_sized = false;
				detailsButton.Text = Properties.Resources.DetailsExpand;
			}
		}

		/// <summary>
		/// Index 0 is the events tab whatever tabs were removed. Leaving it hides the details
		/// button and collapses any expansion, so the extra width does not stay on other tabs.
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
					detailsButton.Text = Properties.Resources.DetailsExpand;
					_sized = false;
				}
			}

			// Index 1 is the module tab when it exists; without module rights there is no index 1.
			if (tabControl.SelectedIndex == 1)
			{
                _iopanel.EventsView = _eventConfigurationDataView;
			}
			
			// In object mode, saving as a template is offered only on the module tab.
			if (!GlobalTemplateConfigurationMode)
			{
				if (tabControl.SelectedTab == moduleTabPage)
				{
					saveAsTemplateButton.Visible = true;
				}
				else
				{
					saveAsTemplateButton.Visible = false;
				}
			}
		}

		/// <summary>
		/// Builds an event row for the source selected in the list. The list box index is used into
		/// _clientDataSourceDataView, which is its data source, so both follow the same filtered
		/// order. Defaults are Low 0, High 0, Critical false and no validity period, plus
		/// RangeExitInt when a Condition column exists. Adding the row raises RowChanged, which
		/// mirrors these defaults into the parameter rows.
		/// </summary>
		private void addEventButton_Click(object sender, EventArgs e)
		{
			var statusItem = CurrentConfigStatusItem;
			if (statusItem != null && eventConfigurationAvailableDataListBox.SelectedIndex > -1)
			{
				var dr = _eventConfigurationDataView.Table.NewRow();
				var av = _clientDataSourceDataView[eventConfigurationAvailableDataListBox.SelectedIndex];

				dr[EventConfigurationDefinition.EventConfigurationId] = NewEventConfigurationId(_eventConfigurationDataView);
				dr[EventConfigurationDefinition.StatusId] = statusItem.StatusId;
				dr[EventConfigurationDefinition.ConfigurationId] = statusItem.ConfigurationId;
				dr[EventConfigurationDefinition.ClientDataSourceId] = av[ClientDataSourceTableDefinition.ClientDataSourceId];

				dr[EventConfigurationDefinition.SourceName] = av[ClientDataSourceTableDefinition.Name];
				dr[EventConfigurationDefinition.Low] = 0;
				dr[EventConfigurationDefinition.High] = 0;
				dr["Critical"] = false;
				dr["ValidityPeriod"] = false;
				dr[EventConfigurationDefinition.ActiveFrom] = DBNull.Value;
				dr[EventConfigurationDefinition.ActiveTo] = DBNull.Value;

				if (_eventConfigurationDataView.Table.Columns.Contains(EventConfigurationDefinition.Condition))
				{
					dr[EventConfigurationDefinition.Condition] = EventConfigurationDefinition.RangeExitInt;
				}

        _eventConfigurationDataView.Table.Rows.Add(dr);

        EventAdded(getBindingNumber(av[ClientDataSourceTableDefinition.ClientDataSourceId])); // find current bind for added source
			}		
			// Refiltering removes the newly used source from the available list and points the
			// transport grid at the current event.
			SetAvailableDataSourcesInEventConfiguration();
			SetEventTransportFilter();
		}

	  /// <summary>
	  /// Returns the IO property mapped to the source. It is -1 when the source is not in the data
	  /// source table, has no mapping or no data source table is loaded.
	  /// </summary>
	  public int getBindingNumber(object clientDataSourceID)
    {
       int result = -1;
      if (_dataSourceDataView != null)
      {
        // Takes the first data source row for the id and its SourceNameId. The first mapping row
        // for that name gives the IO property.
        DataRow[] rows = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceID);
        if (rows.Length <= 0)
          return -1;
        var sourceNameId = rows[0]["SourceNameId"];

        rows = _configuration.Tables["FM4IOPROPERTYMAPPING"].DefaultView.Table.Select("DataSourceNameId=" + sourceNameId);

        if (rows.Length > 0)
        {
           result = Convert.ToInt32(rows[0]["IOProperty"]);

        }
      }

      return result;
    }

	  /// <summary>
	  /// Returns the OnRangeExit text when no data source view is loaded, and null when the source
	  /// has no data source row. With a mapping, it moves the IO panel's binding position to the IO
	  /// property, which changes the panel's current row, and turns IOOperand into a condition
	  /// text: "2" gives OnBoth, and values outside 0 to 4 give null.
	  /// </summary>
	  public object getBindingName(object clientDataSourceID)
    {
      object result = Properties.Resources.OnRangeExit;
      if (_dataSourceDataView != null)
      {
        DataRow[] rows = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceID);
        if (rows.Length <= 0)
          return null;
        var sourceNameId = rows[0]["SourceNameId"];

        rows = _configuration.Tables["FM4IOPROPERTYMAPPING"].DefaultView.Table.Select("DataSourceNameId=" + sourceNameId);

        if (rows.Length > 0)
        {
          int iop = Convert.ToInt32(rows[0]["IOProperty"]);
          _iopanel._bindingSource.Position = iop;
          var currentValue = (DataRowView) _iopanel._bindingSource.Current;
          switch (currentValue["IOOperand"].ToString())
          {
            case "0":
              result = Properties.Resources.OnRangeExit;
              break;
            case "1":
              result = Properties.Resources.OnRangeEntrance;
              break;
            case "2":
              result = Properties.Resources.OnBoth;
              break;
            case "3":
              result = Properties.Resources.Monitoring;
              break;
            case "4":
              result = Properties.Resources.Hysteresis;
              break;
            default:
              result = null;
              break;
          }

        }
      }

      return result;
    }

		/// <summary>
		/// Deletes every transport row visible for the current event, then the event row at the
		/// grid's current index. The button does not cause validation, so a row with invalid Low or
		/// High can still be removed.
		/// </summary>
		private void removeEventButton_Click(object sender, EventArgs e)
		{
			if (UserRights.GetInstance().CanConfigureEvents())
			{
				if (_eventConfigurationDataView != null && eventsDataGrid.CurrentRow != null)
				{
					if (eventsDataGrid.CurrentRow.Index < _eventConfigurationDataView.Count && eventsDataGrid.CurrentRow.Index >= 0)
					{
						// The count is taken first and index 0 is deleted each time, because each
						// delete shrinks the filtered view.
						var eventTransportRowCount = _eventTransportDataView.Count;
						for (var i = 0; i < eventTransportRowCount; i++)
						{
							_eventTransportDataView.Delete(0);
						}

						_eventConfigurationDataView.Delete(eventsDataGrid.CurrentRow.Index);
					}

					SetAvailableDataSourcesInEventConfiguration();
					SetEventTransportFilter();
				}
			}
		}

		/// <summary>
		/// Runs on every cell move, so the transport grid follows the selected event. When the
		/// ValidityPeriod cell with a value is entered, a false value sets both dates to now and
		/// unlocks them, and a true value clears and locks them.
		/// </summary>
		private void eventsDataGrid_CurrentCellChanged(object sender, EventArgs e)
		{
			if (eventsDataGrid.CurrentRow != null)
				if (eventsDataGrid.CurrentRow.Index > -1)
					if (eventsDataGrid.CurrentCell.OwningColumn.Name == "ValidityPeriod")
					{
						int n = eventsDataGrid.CurrentCell.ColumnIndex;
            if (eventsDataGrid.CurrentCell.Value != DBNull.Value)
            {
              if (!Convert.ToBoolean(eventsDataGrid.CurrentCell.Value))
						{
							eventsDataGrid.CurrentRow.Cells[n + 1].Value = DateTime.Now;
							eventsDataGrid.CurrentRow.Cells[n + 2].Value = DateTime.Now;
							eventsDataGrid.CurrentRow.Cells[n + 1].ReadOnly = false;
							eventsDataGrid.CurrentRow.Cells[n + 2].ReadOnly = false;

						}
						else
						{
							eventsDataGrid.CurrentRow.Cells[n + 1].Value = DBNull.Value;
							eventsDataGrid.CurrentRow.Cells[n + 2].Value = DBNull.Value;
							eventsDataGrid.CurrentRow.Cells[n + 1].ReadOnly = true;
							eventsDataGrid.CurrentRow.Cells[n + 2].ReadOnly = true;
						}
					}
            }
			SetEventTransportFilter();
        }

		/// <summary>
		/// Checks every visible transport that has a TransportId against the Regexp of its
		/// transport type. The first address that does not match sets an error naming the address
		/// and the type's comment, switches to the events tab, expands the details and cancels
		/// validation. If all match, the error is cleared.
		/// </summary>
		private void eventTransportDataGrid_Validating(object sender, CancelEventArgs e)
		{
			foreach (DataRowView drv in _eventTransportDataView)
			{
				//excludetype
				if (drv["TransportId"] != DBNull.Value)
				{
					var list = _allEventTransportDataView.Table.Select(AllEventTransportDefinition.TransportId + " = " + drv["TransportId"]);    //ištraukiame transportus su tuo pačiu transportId

					if (list.Length > 0) //įsitikiname kad ten daugiau nei 0 transportų
					{
						var reg = new Regex(list[0]["Regexp"].ToString());
						if (!reg.IsMatch(drv["Address"].ToString())) //tikriname kiekvieno transporto adresą su specialiu kintamuoju iš allEventTransport lentelės ir randame ar matchina
						{
							eventTransportErrorProvider.SetIconAlignment(eventTransportDataGrid, ErrorIconAlignment.TopRight);
							var error = string.Format(
								CultureInfo.CurrentCulture,
								Properties.Resources.EventTransportError,
								Properties.Resources.EventAddress,
								drv["Address"],
								Environment.NewLine,
								list[0]["Comment"]);
							eventTransportErrorProvider.SetError(eventTransportDataGrid, error);
							tabControl.SelectedTab = eventsTabPage;
							ShowEventTransports();
							e.Cancel = true;
							_hasError = true;
							return;
						}
					}
				}
			}

			eventTransportErrorProvider.Clear();
			_hasError = false;
		}

		/// <summary>
		/// Checks Low and then High of each visible event row with the current culture, and stops
		/// at the first value that is missing or does not parse. That cancels validation and sets
		/// _hasError. The message value comes from tryParseOut, which TryParse sets to 0 on
		/// failure; for example, "abc" shows as 0.
		/// </summary>
		private void eventsDataGrid_Validating(object sender, CancelEventArgs e)
		{
			if (_eventConfigurationDataView == null)
			{
				return;
			}
			var format = CultureInfo.CurrentCulture;

			var msg = string.Empty;
			var val = string.Empty;

			double tryParseOut = double.NaN;
			for (int i = 0; i < _eventConfigurationDataView.Count; i++)
			{
				var dr = _eventConfigurationDataView[i];
				if (dr["Low"] == null ||
					dr["Low"] == DBNull.Value ||
					!double.TryParse(dr["Low"].ToString(), NumberStyles.Float, format, out tryParseOut))
				{
					msg = Properties.Resources.FieldMin;
					val = tryParseOut.ToString(format);
														
					e.Cancel = true;
					break;
				}
				else
				{
					// Reset before High is tested, so a null High is reported as NaN rather than
					// as the Low value just parsed.
					tryParseOut = double.NaN;
					if (dr["High"] == null ||
						dr["High"] == DBNull.Value ||
						!double.TryParse(dr["High"].ToString(), NumberStyles.Float, format, out tryParseOut))
					{
						msg = Properties.Resources.FieldMax;
						val = tryParseOut.ToString(format);
																
						e.Cancel = true;
						break;
					}
				}
			}

			if (e.Cancel)
			{
				eventConfigurationErrorProvider.SetIconAlignment(eventsDataGrid, ErrorIconAlignment.TopLeft);
				eventConfigurationErrorProvider.SetError(eventsDataGrid, string.Format(CultureInfo.CurrentCulture, Properties.Resources.ErrorInDataGridFieldFormat,msg, val));
				_hasError = true;
			}
		}

		/// <summary>
		/// When focus leaves a grid that passed validation, its error icon and the shared flag are
		/// cleared.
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
		/// Saves only changes, with differential true. The button is disabled in object mode when
		/// no configuration is active.
		/// </summary>
		private void saveChangesButton_Click(object sender, EventArgs e)
		{
			var sendMethod = 0;
			if (sendMethodComboBox.Visible)
			{
				sendMethod = Convert.ToInt32(sendMethodComboBox.SelectedValue, NumberFormatInfo.InvariantInfo);
			}
			TrySaveConfiguration(true, sendMethod);
		}

        private void globalConfigurationListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SwitchGlobalPanel();
        }

        /// <summary>
        /// For IO property value, sets IOPriority to 1 in the IO panel row at that position for
        /// each of profiles 0 to 3. Each profile selection runs SwitchProfile, which refilters the
        /// panel, so a write lands in the profile selected before it. The writes go to the starting
        /// profile, then profiles 0, 1 and 2, and the write after the loop covers profile 3.
        /// Profile 0 is then selected again. A value of -1 from getBindingNumber skips all of this.
        /// </summary>
        private void EventAdded(int value)
        {
           if (_iopanel._bindingSource != null && value > -1)
       {
         for (int i = 0; i < 4; i++)
         {
           _iopanel._bindingSource.Position = value;
           var iorowview = _iopanel._bindingSource.Current as DataRowView;
           if (iorowview != null)
           {
             iorowview["IOPriority"] = 1;
             _iopanel._bindingSource.EndEdit();
           }
           profileComboBox.SelectedIndex = i;
         }
         _iopanel._bindingSource.Position = value;
         var iorowview2 = _iopanel._bindingSource.Current as DataRowView;
         if (iorowview2 != null)
         {
           iorowview2["IOPriority"] = 1;
           _iopanel._bindingSource.EndEdit();
         }
         profileComboBox.SelectedIndex = 0;


        }
        }

		/// <summary>
		/// Disposing the container also disposes the two error providers created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out the controls. The order in eventsDataGrid.Columns.AddRange fixes the
		/// indices that eventsDataGrid_CellFormatting and the ValidityPeriod handlers depend on.
		/// Panic and Critical both bind to the Critical column, so the checkbox edits Critical.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			var resources = new ComponentResourceManager(typeof(ConfigurationForm));
			eventsDataGrid = new DataGridView();
			SourceName = new DataGridViewTextBoxColumn();
			Low = new DataGridViewTextBoxColumn();
			High = new DataGridViewTextBoxColumn();
			Condition = new DataGridViewComboBoxColumn();
			Panic = new DataGridViewCheckBoxColumn();
			ValidityPeriod = new DataGridViewCheckBoxColumn();
			ActiveFrom = new DataGridViewCalendarColumn();
			ActiveTo = new DataGridViewCalendarColumn();
			EventConfigurationId = new DataGridViewTextBoxColumn();
			ConfigurationId = new DataGridViewTextBoxColumn();
			StatusId = new DataGridViewTextBoxColumn();
			ClientDataSourceId = new DataGridViewTextBoxColumn();
			Critical = new DataGridViewTextBoxColumn();
			a0 = new DataGridViewTextBoxColumn();
			a1 = new DataGridViewTextBoxColumn();
			a2 = new DataGridViewTextBoxColumn();
			a3 = new DataGridViewTextBoxColumn();
			configurationStatusesListView = new ListView();
			configurationColumn = new ColumnHeader();
			dateColumn = new ColumnHeader();
			differentialColumn = new ColumnHeader();
			statusStrip = new StatusStrip();
			infoToolStripStatusLabel = new ToolStripStatusLabel();
			objectToolStripStatusLabel = new ToolStripStatusLabel();
			dataUpdatedAtToolStripStatusLabel = new ToolStripStatusLabel();
			tabControl = new TabControl();
			eventsTabPage = new TabPage();
			removeEventButton = new Button();
			addEventButton = new Button();
			eventConfigurationAvailableDataListBox = new ListBox();
			label2 = new Label();
			moduleTabPage = new TabPage();
			configurationPanelPlaceHolder = new Panel();
			configurationListBox = new ListBox();
			tableLayoutPanel1 = new TableLayoutPanel();
			label1 = new Label();
			profileComboBox = new ComboBox();
			mobileProfileNameLabel = new Label();
			globalTabPage = new TabPage();
			globalConfigurationPlaceholderPanel = new Panel();
			globalConfigurationListBox = new ListBox();
			dataGridTableStyle1 = new DataGridTableStyle();
			dataGridTextBoxColumn1 = new DataGridTextBoxColumn();
			dataGridTextBoxColumn2 = new DataGridTextBoxColumn();
			dataGridTextBoxColumn3 = new DataGridTextBoxColumn();
			dataGridTextBoxColumn4 = new DataGridTextBoxColumn();
			dataGridTextBoxConditionColumn = new DataGridTextBoxColumn();
			dataGridTextBoxColumn6 = new DataGridTextBoxColumn();
			dataGridTextBoxColumn7 = new DataGridTextBoxColumn();
			saveFullButton = new Button();
			updateFromServerButton = new Button();
			closeButton = new Button();
			saveAsTemplateButton = new Button();
			eventTransportDataGrid = new DataGrid();
			dataGridTableStyle2 = new DataGridTableStyle();
			dataGridTextBoxColumn5 = new DataGridTextBoxColumn();
			eventTransportDataGridColumn = new DataGridComboBoxColumn();
			messageDataGridTextBoxColumn = new DataGridTextBoxColumn();
			detailsButton = new Button();
			saveChangesButton = new Button();
			sendMethodLabel = new Label();
			sendMethodComboBox = new ComboBox();
			eventTransportErrorProvider = new ErrorProviderFix(components);
			eventConfigurationErrorProvider = new ErrorProviderFix(components);
			dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
			dataGridViewCalendarColumn1 = new DataGridViewCalendarColumn();
			dataGridViewCalendarColumn2 = new DataGridViewCalendarColumn();
			dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
			vehicleLogbookDaily1 = new VehicleLogbookDaily();
			((ISupportInitialize)eventsDataGrid).BeginInit();
			tabControl.SuspendLayout();
			eventsTabPage.SuspendLayout();
			moduleTabPage.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			globalTabPage.SuspendLayout();
			((ISupportInitialize)eventTransportDataGrid).BeginInit();
			((ISupportInitialize)eventTransportErrorProvider).BeginInit();
			((ISupportInitialize)eventConfigurationErrorProvider).BeginInit();
			((ISupportInitialize)vehicleLogbookDaily1).BeginInit();
			SuspendLayout();
			// 
			// eventsDataGrid
			// 
			eventsDataGrid.AllowUserToAddRows = false;
			eventsDataGrid.AllowUserToDeleteRows = false;
			eventsDataGrid.AllowUserToResizeRows = false;
			resources.ApplyResources(eventsDataGrid, "eventsDataGrid");
			eventsDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			eventsDataGrid.Columns.AddRange(new DataGridViewColumn[]
			{
				SourceName, Low, High, Condition, Panic, ValidityPeriod, ActiveFrom, ActiveTo,
				EventConfigurationId, ConfigurationId, StatusId, ClientDataSourceId, Critical, a0, a1, a2, a3
			});
			eventsDataGrid.MultiSelect = false;
			eventsDataGrid.Name = "eventsDataGrid";
			eventsDataGrid.RowHeadersVisible = false;
			eventsDataGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			eventsDataGrid.ShowEditingIcon = false;
			eventsDataGrid.VirtualMode = true;
			eventsDataGrid.Validating += eventsDataGrid_Validating;
			eventsDataGrid.Validated += eventsDataGrid_Validated;
			// 
			// SourceName
			// 
			SourceName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			SourceName.DataPropertyName = "SourceName";
			resources.ApplyResources(SourceName, "SourceName");
			SourceName.Name = "SourceName";
			SourceName.ReadOnly = true;
			// 
			// Low
			// 
			Low.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			Low.DataPropertyName = "Low";
			resources.ApplyResources(Low, "Low");
			Low.Name = "Low";
			// 
			// High
			// 
			High.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			High.DataPropertyName = "High";
			resources.ApplyResources(High, "High");
			High.Name = "High";
			// 
			// Condition
			// 
			Condition.DataPropertyName = "Condition";
			resources.ApplyResources(Condition, "Condition");
			Condition.Name = "Condition";
			// 
			// Panic
			// 
			Panic.DataPropertyName = "Critical";
			resources.ApplyResources(Panic, "Panic");
			Panic.Name = "Panic";
			// 
			// ValidityPeriod
			// 
			ValidityPeriod.DataPropertyName = "ValidityPeriod";
			resources.ApplyResources(ValidityPeriod, "ValidityPeriod");
			ValidityPeriod.Name = "ValidityPeriod";
			// 
			// ActiveFrom
			// 
			ActiveFrom.DataPropertyName = "ActiveFrom";
			resources.ApplyResources(ActiveFrom, "ActiveFrom");
			ActiveFrom.Name = "ActiveFrom";
			// 
			// ActiveTo
			// 
			ActiveTo.DataPropertyName = "ActiveTo";
			resources.ApplyResources(ActiveTo, "ActiveTo");
			ActiveTo.Name = "ActiveTo";
			// 
			// EventConfigurationId
			// 
			EventConfigurationId.DataPropertyName = "EventConfigurationId";
			resources.ApplyResources(EventConfigurationId, "EventConfigurationId");
			EventConfigurationId.Name = "EventConfigurationId";
			// 
			// ConfigurationId
			// 
			ConfigurationId.DataPropertyName = "ConfigurationId";
			resources.ApplyResources(ConfigurationId, "ConfigurationId");
			ConfigurationId.Name = "ConfigurationId";
			// 
			// StatusId
			// 
			StatusId.DataPropertyName = "StatusId";
			resources.ApplyResources(StatusId, "StatusId");
			StatusId.Name = "StatusId";
			// 
			// ClientDataSourceId
			// 
			ClientDataSourceId.DataPropertyName = "ClientDataSourceId";
			resources.ApplyResources(ClientDataSourceId, "ClientDataSourceId");
			ClientDataSourceId.Name = "ClientDataSourceId";
			// 
			// Critical
			// 
			Critical.DataPropertyName = "Critical";
			resources.ApplyResources(Critical, "Critical");
			Critical.Name = "Critical";
			// 
			// a0
			// 
			a0.DataPropertyName = "a0";
			resources.ApplyResources(a0, "a0");
			a0.Name = "a0";
			// 
			// a1
			// 
			a1.DataPropertyName = "a1";
			resources.ApplyResources(a1, "a1");
			a1.Name = "a1";
			// 
			// a2
			// 
			a2.DataPropertyName = "a2";
			resources.ApplyResources(a2, "a2");
			a2.Name = "a2";
			// 
			// a3
			// 
			a3.DataPropertyName = "a3";
			resources.ApplyResources(a3, "a3");
			a3.Name = "a3";
			// 
			// configurationStatusesListView
			// 
			configurationStatusesListView.Activation = ItemActivation.OneClick;
			resources.ApplyResources(configurationStatusesListView, "configurationStatusesListView");
			configurationStatusesListView.Columns.AddRange(new[] { configurationColumn, dateColumn, differentialColumn });
			configurationStatusesListView.FullRowSelect = true;
			configurationStatusesListView.GridLines = true;
			configurationStatusesListView.Items.AddRange(new[] { (ListViewItem)resources.GetObject("configurationStatusesListView.Items") });
			configurationStatusesListView.MultiSelect = false;
			configurationStatusesListView.Name = "configurationStatusesListView";
			configurationStatusesListView.UseCompatibleStateImageBehavior = false;
			configurationStatusesListView.View = View.Details;
			configurationStatusesListView.ItemActivate += configurationStatusesListView_ItemActivate;
			// 
			// configurationColumn, dateColumn, differentialColumn
			// 
			resources.ApplyResources(configurationColumn, "configurationColumn");
			resources.ApplyResources(dateColumn, "dateColumn");
			resources.ApplyResources(differentialColumn, "differentialColumn");
			// 
			// statusStrip
			// 
			resources.ApplyResources(statusStrip, "statusStrip");
			statusStrip.Name = "statusStrip";
			statusStrip.SizingGrip = false;
			// 
			// infoToolStripStatusLabel
			// 
			infoToolStripStatusLabel.Name = "infoToolStripStatusLabel";
			resources.ApplyResources(infoToolStripStatusLabel, "infoToolStripStatusLabel");
			// 
			// objectToolStripStatusLabel
			// 
			objectToolStripStatusLabel.Name = "objectToolStripStatusLabel";
			resources.ApplyResources(objectToolStripStatusLabel, "objectToolStripStatusLabel");
			// 
			// dataUpdatedAtToolStripStatusLabel
			// 
			dataUpdatedAtToolStripStatusLabel.Name = "dataUpdatedAtToolStripStatusLabel";
			resources.ApplyResources(dataUpdatedAtToolStripStatusLabel, "dataUpdatedAtToolStripStatusLabel");
			// 
			// tabControl
			// 
			resources.ApplyResources(tabControl, "tabControl");
			tabControl.Controls.Add(eventsTabPage);
			tabControl.Controls.Add(moduleTabPage);
			tabControl.Controls.Add(globalTabPage);
			tabControl.Name = "tabControl";
			tabControl.SelectedIndex = 0;
			tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
			// 
			// eventsTabPage
			// 
			eventsTabPage.Controls.Add(eventsDataGrid);
			eventsTabPage.Controls.Add(removeEventButton);
			eventsTabPage.Controls.Add(addEventButton);
			eventsTabPage.Controls.Add(eventConfigurationAvailableDataListBox);
			eventsTabPage.Controls.Add(label2);
			resources.ApplyResources(eventsTabPage, "eventsTabPage");
			eventsTabPage.Name = "eventsTabPage";
			eventsTabPage.UseVisualStyleBackColor = true;
			// 
			// removeEventButton
			// 
			removeEventButton.CausesValidation = false;
			resources.ApplyResources(removeEventButton, "removeEventButton");
			removeEventButton.Name = "removeEventButton";
			removeEventButton.UseVisualStyleBackColor = true;
			removeEventButton.Click += removeEventButton_Click;
			// 
			// addEventButton
			// 
			resources.ApplyResources(addEventButton, "addEventButton");
			addEventButton.Name = "addEventButton";
			addEventButton.UseVisualStyleBackColor = true;
			addEventButton.Click += addEventButton_Click;
			// 
			// eventConfigurationAvailableDataListBox
			// 
			eventConfigurationAvailableDataListBox.FormattingEnabled = true;
			resources.ApplyResources(eventConfigurationAvailableDataListBox, "eventConfigurationAvailableDataListBox");
			eventConfigurationAvailableDataListBox.Name = "eventConfigurationAvailableDataListBox";
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// moduleTabPage
			// 
			moduleTabPage.Controls.Add(configurationPanelPlaceHolder);
			moduleTabPage.Controls.Add(configurationListBox);
			moduleTabPage.Controls.Add(tableLayoutPanel1);
			moduleTabPage.Controls.Add(mobileProfileNameLabel);
			resources.ApplyResources(moduleTabPage, "moduleTabPage");
			moduleTabPage.Name = "moduleTabPage";
			moduleTabPage.UseVisualStyleBackColor = true;
			// 
			// configurationPanelPlaceHolder
			// 
			resources.ApplyResources(configurationPanelPlaceHolder, "configurationPanelPlaceHolder");
			configurationPanelPlaceHolder.Name = "configurationPanelPlaceHolder";
			// 
			// configurationListBox
			// 
			resources.ApplyResources(configurationListBox, "configurationListBox");
			configurationListBox.FormattingEnabled = true;
			configurationListBox.Name = "configurationListBox";
			configurationListBox.SelectedIndexChanged += configurationListBox_SelectedIndexChanged;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
			tableLayoutPanel1.Controls.Add(label1, 0, 0);
			tableLayoutPanel1.Controls.Add(profileComboBox, 1, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// profileComboBox
			// 
			resources.ApplyResources(profileComboBox, "profileComboBox");
			profileComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			profileComboBox.FormattingEnabled = true;
			profileComboBox.Name = "profileComboBox";
			profileComboBox.SelectedIndexChanged += profileComboBox_SelectedIndexChanged;
			// 
			// mobileProfileNameLabel
			// 
			resources.ApplyResources(mobileProfileNameLabel, "mobileProfileNameLabel");
			mobileProfileNameLabel.Name = "mobileProfileNameLabel";
			// 
			// globalTabPage
			// 
			globalTabPage.Controls.Add(globalConfigurationPlaceholderPanel);
			globalTabPage.Controls.Add(globalConfigurationListBox);
			resources.ApplyResources(globalTabPage, "globalTabPage");
			globalTabPage.Name = "globalTabPage";
			globalTabPage.UseVisualStyleBackColor = true;
			// 
			// globalConfigurationPlaceholderPanel
			// 
			resources.ApplyResources(globalConfigurationPlaceholderPanel, "globalConfigurationPlaceholderPanel");
			globalConfigurationPlaceholderPanel.Name = "globalConfigurationPlaceholderPanel";
			// 
			// globalConfigurationListBox
			// 
			resources.ApplyResources(globalConfigurationListBox, "globalConfigurationListBox");
			globalConfigurationListBox.FormattingEnabled = true;
			globalConfigurationListBox.Name = "globalConfigurationListBox";
			globalConfigurationListBox.SelectedIndexChanged += globalConfigurationListBox_SelectedIndexChanged;
			// 
			// dataGridTableStyle1
			// 
			dataGridTableStyle1.DataGrid = null;
			dataGridTableStyle1.GridColumnStyles.AddRange(new DataGridColumnStyle[]
			{
				dataGridTextBoxColumn1, dataGridTextBoxColumn2, dataGridTextBoxColumn3, dataGridTextBoxColumn4,
				dataGridTextBoxConditionColumn, dataGridTextBoxColumn6, dataGridTextBoxColumn7
			});
			dataGridTableStyle1.HeaderForeColor = SystemColors.ControlText;
			// 
			// dataGridTextBoxColumn1
			// 
			dataGridTextBoxColumn1.Format = "";
			dataGridTextBoxColumn1.FormatInfo = null;
			resources.ApplyResources(dataGridTextBoxColumn1, "dataGridTextBoxColumn1");
			dataGridTextBoxColumn1.ReadOnly = true;
			// 
			// dataGridTextBoxColumn2
			// 
			dataGridTextBoxColumn2.Format = "";
			dataGridTextBoxColumn2.FormatInfo = null;
			resources.ApplyResources(dataGridTextBoxColumn2, "dataGridTextBoxColumn2");
			// 
			// dataGridTextBoxColumn3
			// 
			dataGridTextBoxColumn3.Format = "";
			dataGridTextBoxColumn3.FormatInfo = null;
			resources.ApplyResources(dataGridTextBoxColumn3, "dataGridTextBoxColumn3");
			// 
			// dataGridTextBoxColumn4
			// 
			dataGridTextBoxColumn4.Format = "";
			dataGridTextBoxColumn4.FormatInfo = null;
			resources.ApplyResources(dataGridTextBoxColumn4, "dataGridTextBoxColumn4");
			dataGridTextBoxColumn4.ReadOnly = true;
			// 
			// dataGridTextBoxConditionColumn
			// 
			dataGridTextBoxConditionColumn.Format = "";
			dataGridTextBoxConditionColumn.FormatInfo = null;
			resources.ApplyResources(dataGridTextBoxConditionColumn, "dataGridTextBoxConditionColumn");
			dataGridTextBoxConditionColumn.ReadOnly = true;
			// 
			// dataGridTextBoxColumn6
			// 
			dataGridTextBoxColumn6.Format = "";
			dataGridTextBoxColumn6.FormatInfo = null;
			resources.ApplyResources(dataGridTextBoxColumn6, "dataGridTextBoxColumn6");
			// 
			// dataGridTextBoxColumn7
			// 
			dataGridTextBoxColumn7.Format = "";
			dataGridTextBoxColumn7.FormatInfo = null;
			resources.ApplyResources(dataGridTextBoxColumn7, "dataGridTextBoxColumn7");
			// 
			// saveFullButton
			// 
			resources.ApplyResources(saveFullButton, "saveFullButton");
			saveFullButton.Name = "saveFullButton";
			saveFullButton.Click += saveFullButton_Click;
			// 
			// updateFromServerButton
			// 
			resources.ApplyResources(updateFromServerButton, "updateFromServerButton");
			updateFromServerButton.Name = "updateFromServerButton";
			updateFromServerButton.UseVisualStyleBackColor = true;
			updateFromServerButton.Click += updateFromServerButton_Click;
			// 
			// closeButton
			// 
			resources.ApplyResources(closeButton, "closeButton");
			closeButton.CausesValidation = false;
			closeButton.Name = "closeButton";
			closeButton.UseVisualStyleBackColor = true;
			closeButton.Click += closeButton_Click;
			// 
			// saveAsTemplateButton
			// 
			resources.ApplyResources(saveAsTemplateButton, "saveAsTemplateButton");
			saveAsTemplateButton.Name = "saveAsTemplateButton";
			saveAsTemplateButton.UseVisualStyleBackColor = true;
			saveAsTemplateButton.Click += saveAsTemplateButton_Click;
			// 
			// eventTransportDataGrid
			// 
			resources.ApplyResources(eventTransportDataGrid, "eventTransportDataGrid");
			eventTransportDataGrid.DataMember = "";
			eventTransportDataGrid.HeaderForeColor = SystemColors.ControlText;
			eventTransportDataGrid.Name = "eventTransportDataGrid";
			eventTransportDataGrid.TableStyles.AddRange(new[] { dataGridTableStyle2 });
			eventTransportDataGrid.Validating += eventTransportDataGrid_Validating;
			eventTransportDataGrid.Validated += eventTransportDataGrid_Validated;
			// 
			// dataGridTableStyle2
			// 
			dataGridTableStyle2.DataGrid = eventTransportDataGrid;
			dataGridTableStyle2.GridColumnStyles.AddRange(new DataGridColumnStyle[]
			{
				dataGridTextBoxColumn5, eventTransportDataGridColumn, messageDataGridTextBoxColumn
			});
			dataGridTableStyle2.HeaderForeColor = SystemColors.ControlText;
			// 
			// dataGridTextBoxColumn5
			// 
			dataGridTextBoxColumn5.Format = "";
			dataGridTextBoxColumn5.FormatInfo = null;
			resources.ApplyResources(dataGridTextBoxColumn5, "dataGridTextBoxColumn5");
			// 
			// eventTransportDataGridColumn
			// 
			eventTransportDataGridColumn.Format = "";
			eventTransportDataGridColumn.FormatInfo = null;
			resources.ApplyResources(eventTransportDataGridColumn, "eventTransportDataGridColumn");
			// 
			// messageDataGridTextBoxColumn
			// 
			messageDataGridTextBoxColumn.Format = "";
			messageDataGridTextBoxColumn.FormatInfo = null;
			resources.ApplyResources(messageDataGridTextBoxColumn, "messageDataGridTextBoxColumn");
			// 
			// detailsButton
			// 
			resources.ApplyResources(detailsButton, "detailsButton");
			detailsButton.CausesValidation = false;
			detailsButton.Name = "detailsButton";
			detailsButton.UseVisualStyleBackColor = true;
			detailsButton.Click += detailsButton_Click;
			// 
			// saveChangesButton
			// 
			resources.ApplyResources(saveChangesButton, "saveChangesButton");
			saveChangesButton.Name = "saveChangesButton";
			saveChangesButton.UseVisualStyleBackColor = true;
			saveChangesButton.Click += saveChangesButton_Click;
			// 
			// sendMethodLabel
			// 
			resources.ApplyResources(sendMethodLabel, "sendMethodLabel");
			sendMethodLabel.Name = "sendMethodLabel";
			// 
			// sendMethodComboBox
			// 
			sendMethodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			sendMethodComboBox.FormattingEnabled = true;
			resources.ApplyResources(sendMethodComboBox, "sendMethodComboBox");
			sendMethodComboBox.Name = "sendMethodComboBox";
			// 
			// eventTransportErrorProvider
			// 
			eventTransportErrorProvider.ContainerControl = this;
			// 
			// eventConfigurationErrorProvider
			// 
			eventConfigurationErrorProvider.ContainerControl = this;
			// 
			// dataGridViewTextBoxColumn1
			// 
			dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewTextBoxColumn1.DataPropertyName = "SourceName";
			resources.ApplyResources(dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			dataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn2
			// 
			dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewTextBoxColumn2.DataPropertyName = "Low";
			resources.ApplyResources(dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			// 
			// dataGridViewTextBoxColumn3
			// 
			dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewTextBoxColumn3.DataPropertyName = "High";
			resources.ApplyResources(dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
			dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			// 
			// dataGridViewCalendarColumn1
			// 
			resources.ApplyResources(dataGridViewCalendarColumn1, "dataGridViewCalendarColumn1");
			dataGridViewCalendarColumn1.Name = "dataGridViewCalendarColumn1";
			// 
			// dataGridViewCalendarColumn2
			// 
			resources.ApplyResources(dataGridViewCalendarColumn2, "dataGridViewCalendarColumn2");
			dataGridViewCalendarColumn2.Name = "dataGridViewCalendarColumn2";
			// 
			// dataGridViewTextBoxColumn4
			// 
			dataGridViewTextBoxColumn4.DataPropertyName = "EventConfigurationId";
			resources.ApplyResources(dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
			dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			// 
			// dataGridViewTextBoxColumn5
			// 
			dataGridViewTextBoxColumn5.DataPropertyName = "ConfigurationId";
			resources.ApplyResources(dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
			dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			// 
			// dataGridViewTextBoxColumn6
			// 
			dataGridViewTextBoxColumn6.DataPropertyName = "StatusId";
			resources.ApplyResources(dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
			dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
			// 
			// dataGridViewTextBoxColumn7
			// 
			dataGridViewTextBoxColumn7.DataPropertyName = "ClientDataSourceId";
			resources.ApplyResources(dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
			dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
			// 
			// dataGridViewTextBoxColumn8
			// 
			dataGridViewTextBoxColumn8.DataPropertyName = "Critical";
			resources.ApplyResources(dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
			dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
			// 
			// dataGridViewTextBoxColumn9
			// 
			dataGridViewTextBoxColumn9.DataPropertyName = "a0";
			resources.ApplyResources(dataGridViewTextBoxColumn9, "dataGridViewTextBoxColumn9");
			dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
			// 
			// dataGridViewTextBoxColumn10
			// 
			dataGridViewTextBoxColumn10.DataPropertyName = "a1";
			resources.ApplyResources(dataGridViewTextBoxColumn10, "dataGridViewTextBoxColumn10");
			dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
			// 
			// dataGridViewTextBoxColumn11
			// 
			dataGridViewTextBoxColumn11.DataPropertyName = "a2";
			resources.ApplyResources(dataGridViewTextBoxColumn11, "dataGridViewTextBoxColumn11");
			dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
			// 
			// dataGridViewTextBoxColumn12
			// 
			dataGridViewTextBoxColumn12.DataPropertyName = "a3";
			resources.ApplyResources(dataGridViewTextBoxColumn12, "dataGridViewTextBoxColumn12");
			dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
			// 
			// vehicleLogbookDaily1
			// 
			vehicleLogbookDaily1.DataSetName = "VehicleLogbookDaily";
			vehicleLogbookDaily1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			// 
			// ConfigurationForm
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			ControlBox = false;
			Controls.Add(sendMethodComboBox);
			Controls.Add(sendMethodLabel);
			Controls.Add(saveChangesButton);
			Controls.Add(detailsButton);
			Controls.Add(eventTransportDataGrid);
			Controls.Add(saveAsTemplateButton);
			Controls.Add(closeButton);
			Controls.Add(updateFromServerButton);
			Controls.Add(saveFullButton);
			Controls.Add(tabControl);
			Controls.Add(statusStrip);
			Controls.Add(configurationStatusesListView);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ConfigurationForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			SizeGripStyle = SizeGripStyle.Hide;
			Load += ConfigurationForm_Load;
			((ISupportInitialize)eventsDataGrid).EndInit();
			tabControl.ResumeLayout(false);
			eventsTabPage.ResumeLayout(false);
			eventsTabPage.PerformLayout();
			moduleTabPage.ResumeLayout(false);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			globalTabPage.ResumeLayout(false);
			((ISupportInitialize)eventTransportDataGrid).EndInit();
			((ISupportInitialize)eventTransportErrorProvider).EndInit();
			((ISupportInitialize)eventConfigurationErrorProvider).EndInit();
			((ISupportInitialize)vehicleLogbookDaily1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

    }
}
