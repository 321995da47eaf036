/*
 * Loads a vehicle module's configuration from the server as one DataSet, shows it for the selected
 * configuration status, and writes it back as a full save, a save of changes or a template.
 * LoadConfiguration fetches the data, keeps DataViews over its tables and fills the status grid.
 * The focused status row drives SetFilter, which narrows the event views and tells every module
 * panel which StatusId and ConfigurationId to show. Edits to an event row are copied into
 * CONFIGURATIONVALUE by Table_RowChanged and then pushed to the panels. Before a save, PullData
 * gathers the panel values and FilterConfigurationDataSet trims a copy down to the current
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using Telleza.Common;
using Telleza.Common.Track;
using Telleza.SoapUtilities;
using Jalterex.Data;
using Jalterex.Logging;
using Jalterex.Windows.Forms;
using tavl.Properties;
using DataAcquisitionModePanel = tavl.FM4Configuration.FM34.DataAcquisitionModePanel;
using Dout1ScenarioPanel = tavl.FM4Configuration.FM12.Dout1ScenarioPanel;
using Dout2ScenarioPanel = tavl.FM4Configuration.FM12.Dout2ScenarioPanel;
using TripPanel = tavl.FM4Configuration.FM34.TripPanel;

namespace tavl.FM4Configuration.ON1110
{
	public partial class ConfigurationForm : ConfigurationXtraFormBase
	{        
		/// <summary>
		/// Picks the hardware variant; the constructor reads it to decide whether the second output
		/// scenario panel is added, and it is sent with every load and template save.
		/// </summary>
		public On1110Modification ModuleTypeModification { get; set; }

		/// <summary>
		/// Send method codes; they are the keys of the send method lookup and go to the server
		/// unchanged, so 0 is also what a save uses when the lookup is hidden.
		/// </summary>
		private const int SendMethodGprs = 0;
		private const int SendMethodSms = 1;
		private const int SendMethodGprsOrSms = 2;

		/// <summary>
		/// Caption and panel pairs in list order; it is the data source of configurationListBox, so
		/// an index here is also a list box index. It stays empty when the user may not configure
		/// the module.
		/// </summary>
		private readonly List<KeyValuePair<string, IConfigurationPanel>> _configurationList = new List<KeyValuePair<string, IConfigurationPanel>>();
		private readonly ILog _logger;

		/// <summary>
		/// Set only by the object constructor; it stays 0 in template mode.
		/// </summary>
		private readonly int _objectId;
		/// <summary>
		/// ClientDataSourceId values of the DATASOURCE rows from the last load; the filters use
		/// them to limit event rows and offered sources to this object's own data sources.
		/// </summary>
		private readonly List<int> _objectClientDataSourceIdList = new List<int>();
		/// <summary>
		/// In template mode this is replaced after each load by the ConfigurationId of the first
		/// CONFIGURATION row that the server returns.
		/// </summary>
		private int _configurationId;
		/// <summary>
		/// Replaced by every LoadConfiguration call; set to null when the server answers with an
		/// "Application" error.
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
		/// Cleared in LoadConfigurationStatuses and set back to true only by
		/// ApplyConfigurationStatusItemProperties for a row whose status is Active; without it
		/// "save changes" is disabled outside template mode.
		/// </summary>
		private bool _activeConfigurationPressent;
		/// <summary>
		/// Index of the panel now shown; -1 means none, so the first selection always shows a
		/// panel.
		/// </summary>
		private int _prevIndex = -1;
		/// <summary>
		/// These three panels are kept in fields because the form calls them directly: the I/O
		/// panel for event bindings, the phone numbers panel for its table, and the SMS events
		/// control for refreshing numbers.
		/// </summary>
		private readonly IoPanel _iopanel;
		private readonly SmsEventsNumbersPanel _smsEventsNumbersPanel;
		private readonly SmsEventUserControl _smsEventUserControl;

		/// <summary>
		/// Exposes the phone number table of the numbers panel; the SMS events control is given
		/// this form and can read numbers through it.
		/// </summary>
		public DataTable SmsEventsNumbersDataTable
		{
			get { return _smsEventsNumbersPanel.AuthPhoneDataTable; }
		}

		/// <summary>
		/// Builds the user interface for the rights of the current user. Without module rights the
		/// send method controls are hidden, the module tab is removed and no panels are created;
		/// without event rights the add and remove buttons are disabled; with neither right the
		/// full save and reload buttons are disabled too.
		/// </summary>
		public ConfigurationForm(On1110Modification moduleTypeModification)
		{
			InitializeComponent();
			ModuleTypeModification = moduleTypeModification;
			// Columns come only from the designer, so binding the event table does not add a
			// column for every table field.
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
				// The order of these pairs sets the order shown in the send method drop down; the
				// keys are the constants above.
				var sendMethodDataSource = new List<KeyValuePair<int, string>>
                {
                    new KeyValuePair<int, string>(SendMethodGprs, Resources.SendMethod_GPRS),
                    new KeyValuePair<int, string>(SendMethodSms, Resources.SendMethod_SMS),
                    new KeyValuePair<int, string>(SendMethodGprsOrSms, Resources.SendMethod_GPRSorSMS)
                };

				sendMethodLookUpEdit.Properties.DisplayMember = "Value";
				sendMethodLookUpEdit.Properties.ValueMember = "Key";
				sendMethodLookUpEdit.Properties.DataSource = sendMethodDataSource;
				sendMethodLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Value"));
			} else
			{
				sendMethodLabel.Visible = false;
				sendMethodLookUpEdit.Visible = false;
			}

			_logger = LogManager.GetLogger(GetType());

			_iopanel = new IoPanel();
			_smsEventsNumbersPanel = new SmsEventsNumbersPanel();
			_smsEventUserControl = new SmsEventUserControl(this);
			if (UserRights.GetInstance().CanConfigureModule())
			{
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
                // Only the EYE234_5 and EYE235_LGT variants get the second output scenario panel,
                // so the list has one entry fewer for the other variants and later indexes move up
                // by one.
                if (ModuleTypeModification == On1110Modification.EYE234_5 || ModuleTypeModification == On1110Modification.EYE235_LGT)
                {
                    _configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Dout2ScenarioPanel, new Dout2ScenarioPanel()));
                }
				_configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.TripPanel, new TripPanel()));
				_configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.AutoGeofencingPanel, new AutoGeofencingPanel()));
				_configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.IButtonListPanel, new IButtonListPanel()));
				_configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.IOLabel, _iopanel));
				configurationListBox.DisplayMember = "Key";
				configurationListBox.ValueMember = "Value";
				configurationListBox.DataSource = _configurationList;
				// Each panel can ask the form to show another panel; the handlers are removed
				// again in ConfigurationForm_FormClosing.
				_configurationList.ForEach(c => { c.Value.SelectConfigurationPanel += ConfigurationPanel_SelectConfigurationPanel; });
			}
			else
			{
				tabControl.TabPages.Remove(moduleTabPage);
				saveAsTemplateButton.Enabled = false;
			}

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
		}

		/// <summary>
		/// objectNumber is not stored; only the object id is kept for loading and saving.
		/// </summary>
		public ConfigurationForm(int objectId, string objectNumber, On1110Modification moduleTypeModification)
			: this(moduleTypeModification)
		{
			_objectId = objectId;
		}

		/// <summary>
		/// Opens a global template instead of an object configuration. The mode flag is set after
		/// the chained constructor has built the panel list, so SetConfigurationMode reaches every
		/// panel that exists.
		/// </summary>
		public ConfigurationForm(int configurationId, On1110Modification moduleTypeModification)
			: this(moduleTypeModification)
		{
			_configurationId = configurationId;
			GlobalTemplateConfigurationMode = true;
			SetConfigurationMode(_configurationList.Select(x => x.Value));
		}

		/// <summary>
		/// Gives the panels in list order, without captions.
		/// </summary>
		public IEnumerable<IConfigurationPanel> GetConfigurationList()
		{
			return _configurationList.Select(panel => panel.Value);
		}

		/// <summary>
		/// Fills the DifferentialName column with the "changes" or "full" text from the
		/// Differential flag and records when any loaded status row is Active.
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

		/// <summary>
		/// Sets the selected configuration panel.
		/// </summary>
		/// <param name="panelType">Type of the configuration panel.</param>
		public void GoToPanel(Type panelType)
		{
			// Searches the list by exact runtime type, so a subclass of panelType is not matched;
			// the first match wins, which matters for the three data acquisition panels that share
			// one type.
			if (_configurationList == null)
			    return;

			int index = -1;
			foreach (var value in _configurationList)
			{
				if (value.Value.GetType() == panelType)
				{
					index = _configurationList.IndexOf(value);
					break;
				}
			}
			// The index is -1 when no panel matched, and that value is still assigned to the list
			// box.
			if (index > -2)
			    configurationListBox.SelectedIndex = index;
		}

		/// <summary>
		/// Change configuration panel to the one selected in the list.
		/// Hide previous panel and show selected.
		/// </summary>
		private void SwitchPanel()
		{
			// if selected index did change
			if (_prevIndex != configurationListBox.SelectedIndex)
			{
				// The placeholder holds at most one panel; clearing it first removes the panel
				// shown before.
				configurationPanelPlaceHolder.Controls.Clear();
				var currentControl = configurationListBox.SelectedValue as IConfigurationPanel;
				if (currentControl != null)
				{
				    if (currentControl is SmsEventUserControl)
				    {
				        // The SMS events control reloads its phone numbers each time it is shown,
				        // so numbers edited in the numbers panel show up there.
				        _smsEventUserControl.RenewSmsNumbers();
				    }
					currentControl.PanelControl.Dock = DockStyle.Fill;
					configurationPanelPlaceHolder.Controls.Add(currentControl.PanelControl);
				}
				_prevIndex = configurationListBox.SelectedIndex;
			}
		}

		/// <summary>
		/// Loads the configuration.
		/// </summary>
		private void LoadConfiguration()
		{
			if (_logger.IsDebugEnabled)
				_logger.Debug("Loading ON1110 module configuration data.");

			try
			{
				// Template mode reads the global configuration by client, module type, variant and
				// configuration id; otherwise the data is read for the object.
				if (GlobalTemplateConfigurationMode)
				{
					_configuration = SessionData.Service.GetGlobalConfiguration3(
						TrackData.ClientId,
						(int)ModuleType.ON1110,
						(int)ModuleTypeModification,
						_configurationId);

					if (_configuration.Tables.Contains("CONFIGURATION") &&
						_configuration.Tables["CONFIGURATION"].Rows.Count > 0)
					{
						_configurationId = Convert.ToInt32(_configuration.Tables["CONFIGURATION"].Rows[0]["ConfigurationId"], CultureInfo.InvariantCulture.NumberFormat);
					}
				}
				else
					_configuration = SessionData.Service.GetConfiguration3(_objectId);

			}
			catch (SoapException ex)
			{
				_logger.Error("While loading ON1110 module configuration data.", ex);

				SoapErrorInfo error = SoapExceptionParser.ExtractError(ex);

				// Only "Application" errors disable saving and clear the configuration. Other SOAP
				// errors are shown, and the form keeps what it already shows.
				if (error.ErrorCode.Equals("Application", StringComparison.InvariantCultureIgnoreCase))
				{
					saveFullButton.Enabled = false;
					updateFromServerButton.Enabled = false;
					saveAsTemplateButton.Enabled = false;
					_configuration = null;

					RtlAwareMessageBox.Show(this, error.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					RtlAwareMessageBox.Show(this, error.ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// After a SOAP error no view or binding is touched, so the controls keep showing
				// the data they had.
				return;
			}

			if (_configuration == null)
				return;

			if (_configuration.Tables.IndexOf("STATUS") > -1)
			{
				PrepareStatusTable(_configuration.Tables["STATUS"]);
				_statusDataView = _configuration.Tables["STATUS"].DefaultView;
			}

			// Cleared before each load so ids from an earlier load do not stay in the filters.
			_objectClientDataSourceIdList.Clear();
			if (_configuration.Tables.IndexOf("DATASOURCE") > -1)
			{
				_dataSourceDataView = _configuration.Tables["DATASOURCE"].DefaultView;
				foreach (DataRowView dataRow in _dataSourceDataView)
				{
					if (!(dataRow["ClientDataSourceId"] is DBNull))
					{
						_objectClientDataSourceIdList.Add(Convert.ToInt32(dataRow["ClientDataSourceId"], CultureInfo.InvariantCulture.NumberFormat));
					}
				}
			}

			if (_configuration.Tables.IndexOf("CLIENTDATASOURCE") > -1)
			{
				_clientDataSourceDataView = _configuration.Tables["CLIENTDATASOURCE"].DefaultView;
			}

			// add validate periodical column in eventConfiguration dataTable
			// for checkBox control on form
			if (_configuration.Tables.IndexOf("EVENTCONFIGURATION") > -1)
			{
				// A new DataSet arrives on each load, so this unbound check box column is added
				// once per DataSet. It is true only when both ActiveFrom and ActiveTo hold values;
				// one empty date makes it false.
				var col = new DataColumn {ColumnName = "ValidityPeriod", DataType = typeof (Boolean), DefaultValue = false};
				_configuration.Tables["EVENTCONFIGURATION"].Columns.Add(col);

				foreach (DataRow eventConfigurationDataRow in _configuration.Tables["EVENTCONFIGURATION"].Rows)
				{
					eventConfigurationDataRow["ValidityPeriod"] = (eventConfigurationDataRow["ActiveFrom"] == DBNull.Value ||
					                                               eventConfigurationDataRow["ActiveTo"] == DBNull.Value)
					                                              	? false
					                                              	: true;
				}

				_eventConfigurationDataView = _configuration.Tables["EVENTCONFIGURATION"].DefaultView;
				// Every change to an event row, including adds, runs Table_RowChanged, which
				// copies the row into the configuration values.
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

			// Event and module data are bound only when at least one status row was loaded.
			if (LoadConfigurationStatuses())
			{
				if (UserRights.GetInstance().CanConfigureEvents())
				{
					LoadEventConfigration();
					_eventTransportDataView.Table.TableNewRow += EventTransportTable_TableNewRow;
				}

				if (UserRights.GetInstance().CanConfigureModule())
				{
					LoadModuleConfiguration();
				}
			}

			if (!_activeConfigurationPressent && !GlobalTemplateConfigurationMode)
				saveChangesButton.Enabled = false;
		}

		/// <summary>
		/// Copies an event row into the configuration values of its I/O line. The
		/// ClientDataSourceId leads to DATASOURCE rows, their SourceNameId to a single mapping row,
		/// and its IOProperty to a parameter block. With IOProperty 2 the base is 320 and the query
		/// selects parameters 321 to 324 of the row's status: 321 gets 2 when Critical or Panic is
		/// set and 1 otherwise, 322 gets High, 323 gets Low and 324 gets Condition.
		/// </summary>
		private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (e.Row != null && _iopanel.BindingSource != null && _configuration.Tables.Contains("DATASOURCE"))
			{
				DataRow[] foundRows = _configuration.Tables["DATASOURCE"].Select("ClientDataSourceId =" + e.Row["ClientDataSourceId"]);

				var iopropMapping = _configuration.Tables["ON1110IOPROPERTYMAPPING"];

				foreach (DataRow clrow in foundRows)
				{
					var foundMapin = iopropMapping.Select("DataSourceNameId  =" + clrow["SourceNameId"]);

					var mapVar = "-1";

					// No mapping row, or more than one, leaves "-1", and the data source is
					// skipped.
					if (foundMapin.Length == 1)
					{
						mapVar = foundMapin[0]["IOProperty"].ToString();
					}

					if (mapVar != "-1")
					{
						int bindigValue = 300 + Convert.ToInt32(mapVar)*10;

						DataRow[] configValueRows = _configuration.Tables["CONFIGURATIONVALUE"].Select(
							string.Format("StatusId = {0} AND ParameterId > {1} AND ParameterId < {2} ",
							              e.Row["StatusId"],
							              bindigValue,
							              bindigValue + 5));

						foreach (DataRow crow in configValueRows)
						{
							var par = Convert.ToDouble(crow["ParameterId"]);

							if ((bindigValue + 1) == par)
							{

								if (((bool)e.Row["Critical"]) || ((e.Row.Table.Columns.Contains("Panic")) && (e.Row["panic"] != DBNull.Value) && ((bool)e.Row["Panic"])))
								{
									crow["ParameterValue"] = 2;
								}
								else
								{
									crow["ParameterValue"] = 1;
								}
							}
							else if ((bindigValue + 2) == par)
							{
								crow["ParameterValue"] = e.Row["High"];
							}
							else if ((bindigValue + 3) == par)
							{
								crow["ParameterValue"] = e.Row["Low"];
							}
							else if ((bindigValue + 4) == par)
							{
								crow["ParameterValue"] = e.Row["Condition"];
							}
						}
						// Pushes the changed values to all panels so the I/O panel shows the new
						// event settings at once.
						PushData();
					}
				}
			}
		}

		/// <summary>
		/// Loads the configuration statuses.
		/// Sets default or any status in configurationStatusesGridControl, sets filters, binds bindigSource
		/// </summary>
		/// <returns>true if any status is loaded; otherwise false</returns>
		private bool LoadConfigurationStatuses()
		{
			// The binding source over the status view lets the send method lookup follow the
			// status that SetFilter moves it to.
			_configStatusBindingSource = new BindingSource(_statusDataView, string.Empty);

			if (UserRights.GetInstance().CanConfigureModule() && _statusDataView.Table.Columns.Contains("SendMethod"))
			{
				sendMethodLookUpEdit.DataBindings.Clear();
				// The send method is written into the status row as soon as the user picks it, not
				// when the editor loses focus.
				sendMethodLookUpEdit.DataBindings.Add("EditValue", _configStatusBindingSource, "SendMethod");
				sendMethodLookUpEdit.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
			}
			else
			{
				sendMethodLabel.Visible = false;
				sendMethodLookUpEdit.Visible = false;
			}

			_activeConfigurationPressent = false;
			FillConfigurationStatusGridView(_statusDataView);

			if (ConfigurationStatusesGridView.RowCount > 0)
			{
				// The first status row is focused and all filters are applied, so the grids start
				// on a known status.
				ConfigurationStatusesGridView.FocusedRowHandle = 0;
				SetFilter(false);
				SetFormTitle();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gives every panel the configuration values and the current filter; it has an effect only
		/// after a configuration has been loaded.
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
		/// Binds the source list, the event grid and the transport grid, and sets up the condition
		/// and transport lookups.
		/// </summary>
		private void LoadEventConfigration()
		{
			eventConfigurationAvailableDataListBox.DisplayMember = "Name";
			eventConfigurationAvailableDataListBox.ValueMember = "ClientDataSourceId";
			eventConfigurationAvailableDataListBox.DataSource = _clientDataSourceDataView;

			// Condition codes stored in the event row; GetBindingName maps an IOOperand with the
			// same codes 0 to 4 to the same texts.
			var conditionDataSource = new List<KeyValuePair<int, string>>
			{
				new KeyValuePair<int, string>(0, Resources.OnRangeExit),
				new KeyValuePair<int, string>(1, Resources.OnRangeEntrance),
				new KeyValuePair<int, string>(2, Resources.OnBoth),
				new KeyValuePair<int, string>(3, Resources.Monitoring),
                new KeyValuePair<int, string>(4, Resources.Hysteresis)
			};

			conditionRepositoryItemLookUpEdit.DisplayMember = "Value";
			conditionRepositoryItemLookUpEdit.ValueMember = "Key";
			conditionRepositoryItemLookUpEdit.DataSource = conditionDataSource;

			// New event rows come only from addEventButton_Click, which fills all required fields;
			// the grid cannot add a blank row.
			_eventConfigurationDataView.AllowNew = false;
			eventsGridControl.DataSource = _eventConfigurationDataView;
			// The I/O panel reads event rows through the same view, so it sees the same status
			// filter.
			_iopanel.EventsView = _eventConfigurationDataView;

			eventTransportRepositoryItemLookUpEdit.DisplayMember = "TransportName";
			eventTransportRepositoryItemLookUpEdit.ValueMember = "TransportId";
			eventTransportRepositoryItemLookUpEdit.DataSource = _allEventTransportDataView;
			eventTransportRepositoryItemLookUpEdit.EditValueChanged += 
				(sender, e) =>
				{
					var item = sender as LookUpEdit;
					// Columns 2 and 5 are set by position in the transport table: choosing the
					// "Console" transport fills the first with the focused event's source name and
					// the second with a fixed message template.
					if (item != null && item.Text.Equals("Console", StringComparison.InvariantCultureIgnoreCase))
					{
						// if console selected then put SourceName and message template in the row
						eventTransportGridView.GetDataRow(eventTransportGridView.FocusedRowHandle)[2] =
							eventsGridView.GetFocusedRowCellValue(SourceName).ToString();
						eventTransportGridView.GetDataRow(eventTransportGridView.FocusedRowHandle)[5] = "{object} {date} {time} {event}";
					}
				};

			eventTransportGridControl.DataSource = _eventTransportDataView;
		}

		/// <summary>
		/// Sends CONFIGURATIONVALUE to every panel for the focused status; nothing happens while no
		/// status is focused.
		/// </summary>
		private void PushData()
		{
			var selectedStatus = CurrentConfigStatusItem;
			if (selectedStatus != null)
			{
				foreach (var item in _configurationList)
				{
					item.Value.PushData(
						_configuration.Tables["CONFIGURATIONVALUE"],
						-1, -1, selectedStatus.StatusId, selectedStatus.ConfigurationId);
					
					// These two panels also get copies of DATASOURCE and of the I/O property
					// mapping; when the DataSet has no DATASOURCE table, a new table from
					// DataSetUtilities is given in its place.
					if (item.Value is IoPanel || item.Value is SmsEventUserControl)
						
					{
						var dtCopies = new []
						               	{
						               		_configuration.Tables.Contains("DATASOURCE") ? _configuration.Tables["DATASOURCE"].Copy() : DataSetUtilities.CreateDataSourceTable(),
						               		_configuration.Tables["ON1110IOPROPERTYMAPPING"].Copy()
						               	};
						item.Value.SetDataEx(dtCopies);
					}
					
				}
			}
		}

		/// <summary>
		/// Pulls the data from configuration panels into the configuration data tables.
		/// </summary>
		private void PullData()
		{
			foreach (var item in _configurationList)
			{
				item.Value.PullData();
			}
		}

		/// <summary>
		/// Sets the filter in configuration panels GridView and attached data controls.
		/// </summary>
		/// <param name="pullData">if set to <c>true</c> then pull data before the filter is changed.</param>
		private void SetFilter(bool pullData)
		{
			// Nothing is filtered while no status is focused.
			var selectedStatus = CurrentConfigStatusItem;
			if (selectedStatus != null)
			{

				if (_eventConfigurationDataView != null)
				{
					var filter = string.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ConfigurationId = {1} ",
					                           selectedStatus.StatusId, selectedStatus.ConfigurationId);
					// Outside template mode, and for any status other than Next, event rows are
					// also limited to this object's data sources. With ids 5 and 7 the filter
					// becomes "StatusId = 3 AND ConfigurationId = 12  AND ClientDataSourceId
					// IN('5','7')".
					if (!GlobalTemplateConfigurationMode && selectedStatus.Status != ConfigurationStatus.Next)
					{

						var sb = new StringBuilder();
						foreach (var id in _objectClientDataSourceIdList)
						{
							if (sb.Length > 0)
								sb.Append(",");
							sb.AppendFormat("'{0}'", id);
						}
						// An empty id list becomes IN('-1'), so the filter stays valid and matches
						// only a ClientDataSourceId of -1.
						if (sb.Length == 0)
							sb.AppendFormat("'{0}'", -1);
						filter += " AND ClientDataSourceId IN(" + sb + ")";
					}
					_eventConfigurationDataView.RowFilter = filter;
				}

				if (UserRights.GetInstance().CanConfigureEvents())
					SetAvailableDataSourcesInEventConfiguration();

				SetEventTransportFilter();

				// Moves the status binding source to the row of the focused configuration, so the
				// send method lookup shows that row's value.
				var pos = _configStatusBindingSource.Find("ConfigurationId", selectedStatus.ConfigurationId);
				if (pos > -1)
				{
					_configStatusBindingSource.Position = pos;
				}

				// With pullData true each panel first writes its edits back under the old filter,
				// so switching status does not drop them.
				foreach (var item in _configurationList)
				{
					if (pullData)
					{
						item.Value.PullData();
					}
					item.Value.SetFilter(-1, -1, selectedStatus.StatusId, selectedStatus.ConfigurationId);
				}
			}
		}

		/// <summary>
		/// Saves all configuration data
		/// If differential set to <c>true</c> then saves only if there is data to save in current status configirations.
		/// </summary>
		/// <param name="differential">if set to <c>true</c> then saves only if there is data to save in current configirations.</param>
		private void SaveConfiguration(bool differential, int sendMethod)
		{
			// if no configuration loaded, nothing to do
			if (_configuration == null)
				return;

			var selectedStatus = CurrentConfigStatusItem;
			if (selectedStatus != null)
			{
				if (_logger.IsDebugEnabled)
				{
					_logger.DebugFormat(
						"Saving ON1110 module configuration data: objectId = {0}, statusId = {1}, differential = {2}",
						_objectId, selectedStatus.StatusId, differential);
				}

				// get current panel data and put it in configuration data table.
				PullData();

				// filter our table that not contains any information
				var confDsToSend = FilterConfigurationDataSet();

				// Don't send nullExpression attribute
				DataUtil.SetAttributeMapping(confDsToSend);


				if (GlobalTemplateConfigurationMode)
				{
					SessionData.Service.SaveConfigurationAsGlobalTemplate2(
						_configurationId,
						TrackData.ClientId,
						selectedStatus.ConfigurationName,
						confDsToSend,
						(int)ConfigurationStatus.Next,
						(int)ModuleType.ON1110,
                        (int)ModuleTypeModification,
						differential,
						sendMethod);
				}
				else
				{
					SessionData.Service.SaveFm4Configuration(
						_objectId,
						confDsToSend,
						selectedStatus.StatusId,
						differential,
						sendMethod);
				}
			}
		}

		/// <summary>
		/// Saves the module configuration as template.
		/// </summary>
		/// <returns></returns>
		private int SaveAsTemplate()
		{
			var selectedStatus = CurrentConfigStatusItem;
			if (selectedStatus != null)
			{
				int result = 0;
                var objectSelector = new ObjectSelector(ModuleType.ON1110, (int)ModuleTypeModification) { SaveGlobalCheckboxVisible = true };
				if (objectSelector.ShowDialog(this) == DialogResult.OK)
				{
					// get current panel data and put it in configuration data table.
					PullData();
					if (objectSelector.SaveGlobal)
					{
						// A global template uses the object's stored module type, id -1, a full
						// save and send method 0.
						var fm4ModuleType = ObjectData.Instance.GetObjectModuleType(_objectId);
						result = SessionData.Service.SaveConfigurationAsGlobalTemplate2(
						-1,
						TrackData.ClientId,
						objectSelector.TemplateName,
						FilterConfigurationDataSet(),
						selectedStatus.StatusId,
						fm4ModuleType,
                        (int)ModuleTypeModification,
						false,
						0);
					}
					else
					{
						result = SessionData.Service.SaveConfigurationAsTemplate(objectSelector.SelectedObjects,
																				 FilterConfigurationDataSet(), selectedStatus.StatusId);
					}
				}
				return result;
			}
			return -1;
		}

		/// <summary>
		/// Filters the configuration data set.
		/// </summary>
		private DataSet FilterConfigurationDataSet()
		{
			var selectedStatus = CurrentConfigStatusItem;
			var dsCopy = _configuration.Copy();

			if (dsCopy.Tables.Contains("CONFIGURATIONPARAMETER"))
			{
				dsCopy.Tables.Remove("CONFIGURATIONPARAMETER");
			}

			if (dsCopy.Tables.Contains("DATASOURCE"))
			{
				dsCopy.Tables.Remove("DATASOURCE");
			}

			if (dsCopy.Tables.Contains("CONFIGURATIONVALUE"))
			{
				var configurationValue = dsCopy.Tables["CONFIGURATIONVALUE"];
				var rows = configurationValue.Select(
					string.Format(CultureInfo.InvariantCulture, "ConfigurationId <> {0}", selectedStatus.ConfigurationId));
				foreach (var row in rows)
				{
					row.Delete();
				}
			}

			if (dsCopy.Tables.Contains("EVENTCONFIGURATION"))
			{
				for (int i = 0; i < dsCopy.Tables["EVENTCONFIGURATION"].Rows.Count; )
				{
					var row = dsCopy.Tables["EVENTCONFIGURATION"].Rows[i];
					// Rows already marked Deleted are kept here, since their fields cannot be
					// read; the index moves on only when the row stays, because Remove shifts the
					// next row into position i.
					if (row.RowState != DataRowState.Deleted && (int)row["ConfigurationId"] != selectedStatus.ConfigurationId)
						dsCopy.Tables["EVENTCONFIGURATION"].Rows.Remove(row);
					else
						++i;
				}
			}
			dsCopy.AcceptChanges();

			return dsCopy;
		}

		/// <summary>
		/// Sets the available data sources in the event configuration.
		/// </summary>
		private void SetAvailableDataSourcesInEventConfiguration()
		{
			if (UserRights.GetInstance().CanConfigureEvents())
			{
				if (tabControl.SelectedTabPage != eventsTabPage) return;

				var status = CurrentConfigStatusItem;
				if (_clientDataSourceDataView != null && status != null)
				{
					var sb = new StringBuilder();
					// Rows of the event view under its current filter are the ones listed, so a
					// source used under another status is still offered.
					if (_eventConfigurationDataView != null && _eventConfigurationDataView.Count > 0)
					{
						sb.Append("ClientDataSourceId NOT IN(");

						foreach (DataRowView eventConfigurationRow in _eventConfigurationDataView)
						{
							sb.Append("'");
							sb.Append(eventConfigurationRow["ClientDataSourceId"]);
							sb.Append("'");
							sb.Append(", ");
						}
						// Drops the trailing ", ", for example "ClientDataSourceId NOT IN('4',
						// '9', " becomes "ClientDataSourceId NOT IN('4', '9')".
						sb.Remove(sb.Length - 2, 2);
						sb.Append(')');
					}

					if (!GlobalTemplateConfigurationMode && status.Status != ConfigurationStatus.Next)
					{
						var sourcies = new StringBuilder();
						foreach (var id in _objectClientDataSourceIdList)
						{
							if (sourcies.Length > 0)
								sourcies.Append(",");
							sourcies.AppendFormat("'{0}'", id);
						}
						if (sourcies.Length == 0)
							sourcies.AppendFormat("'{0}'", -1);

						if (sb.Length > 0)
							sb.Append(" AND ");

						sb.AppendFormat("ClientDataSourceId IN ({0})", sourcies);
					}
					_clientDataSourceDataView.RowFilter = sb.ToString();
				}
			}
		}

		/// <summary>
		/// Sets the event transport filter.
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
		/// Attempts to save configuration.
		/// </summary>
		/// <param name="differential">if set to <c>true</c> then configuration saved as changes</param>
		private void TrySaveConfiguration(bool differential, int sendMethod)
		{
			// Focus moves through the events grid and onto a button, so an open cell editor leaves
			// focus before Validate() is called.
			eventsGridView.Focus();
			saveFullButton.Focus();
			
			var status = CurrentConfigStatusItem;
			if (Validate() && ConfigurationStatusesGridView.RowCount > 0 && status != null)
			{
				bool saveChanges = false;
				if (!GlobalTemplateConfigurationMode)
				{
					string msg = string.Format(CultureInfo.CurrentCulture, Resources.SaveAsNewConfigQ, status.ConfigurationName);
					// The second button is the default, so pressing Enter in the dialog does not
					// save.
					DialogResult result = XtraMessageBox.Show(this, msg, Resources.Save, MessageBoxButtons.YesNo,
                                                              MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

					if (result == DialogResult.Yes)
						saveChanges = true;
				}
				else
					saveChanges = true;

				if (saveChanges)
				{
					try
					{
						Cursor = Cursors.WaitCursor;
						SaveConfiguration(differential, sendMethod);
						// Reloading after the save shows the server's copy, including any new
						// status or configuration id.
						LoadConfiguration();
					}
					catch (SoapException ex)
					{
						SoapErrorInfo error = SoapExceptionParser.ExtractError(ex);
						if (error.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
						{
							RtlAwareMessageBox.Show(MainForm.Instance, Resources.ConfigSendingRestrictedOfSms,
								Resources.NotificationDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						else
							throw;
					}
					finally
					{
						Cursor = Cursors.Default;
					}
				}
			}
		}

		/// <summary>
		/// A transport row added in the grid is tied to the focused event row; with no focused
		/// event row the id column is left as it is.
		/// </summary>
		private void EventTransportTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
		{
			if (eventsGridView.GetFocusedRow() != null && eventsGridView.FocusedRowHandle > -1)
			{
				e.Row["EventConfigurationId"] = eventsGridView.GetFocusedDataRow()["EventConfigurationId"].ToString();
			}
		}

		#region UI Events

		/// <summary>
		/// Loads the data once the form is shown; the wait cursor covers the server call.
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
			// Without the lookup (no module rights, or no SendMethod column) the GPRS code 0 is
			// sent.
			int sendMethod = 0; // default gprs
			if (sendMethodLookUpEdit.Visible)
			{
				sendMethod = Convert.ToInt32(sendMethodLookUpEdit.EditValue, CultureInfo.InvariantCulture.NumberFormat);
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
		/// Handles the SelectConfigurationPanel event of the Panel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="SelectConfigurationPanelEventArgs"/> instance containing the event data.</param>
		private void ConfigurationPanel_SelectConfigurationPanel(object sender, SelectConfigurationPanelEventArgs e)
		{
			GoToPanel(e.SelectType);
		}

		/// <summary>
		/// Handles the FocusedRowChanged event of the configurationStatusesGridView control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs"/> instance containing the event data.</param>
		private void ConfigurationStatusesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			// Keeps panel edits, refilters everything for the new status and hands the I/O panel
			// the event view again.
			SetFilter(true);
			SetEventTransportFilter();
			_iopanel.EventsView = _eventConfigurationDataView;
		}

		private void saveAsTemplateButton_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			// Reloads only when the server returned a positive id; a cancelled dialog returns 0.
			if (SaveAsTemplate() > 0)
			{
				LoadConfiguration();
			}
			Cursor = Cursors.Default;
		}

		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetAvailableDataSourcesInEventConfiguration();
			// Index 1 is the module tab while it is present; without module rights that tab is
			// removed and the index is not reached.
			if (tabControl.SelectedTabPageIndex == 1) _iopanel.EventsView = _eventConfigurationDataView;

			if (!GlobalTemplateConfigurationMode)
			{
				// Outside template mode the template button is shown only on the module tab.
				saveAsTemplateButton.Visible = (tabControl.SelectedTabPage == moduleTabPage);
			}
		}

		/// <summary>
		/// Adds an event row for the source selected in the list, with zero limits, no validity
		/// period and condition 0 when that column exists. Adding the row runs Table_RowChanged, so
		/// the configuration values for its I/O line are written too.
		/// </summary>
		private void addEventButton_Click(object sender, EventArgs e)
		{
			var status = CurrentConfigStatusItem;

			if (status != null && eventConfigurationAvailableDataListBox.SelectedIndex > -1)
			{
				var row = _eventConfigurationDataView.Table.NewRow();
				// The list box is bound to this view, so its selected index is also the row index
				// of the view under its current filter.
				var source = _clientDataSourceDataView[eventConfigurationAvailableDataListBox.SelectedIndex];

				row["EventConfigurationId"] = NewEventConfigurationId(_eventConfigurationDataView);
				row["StatusId"] = status.StatusId;
				row["ConfigurationId"] = status.ConfigurationId;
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
				_eventConfigurationDataView.Table.Rows.Add(row);

				// Sets the I/O priority of the line that the new source maps to; a source without
				// mapping gives -1 and nothing is changed.
				EventAdded(GetBindingNumber(source["ClientDataSourceId"]));
			}

			// The new source now has an event row and disappears from the offered list.
			SetAvailableDataSourcesInEventConfiguration();
			SetEventTransportFilter();
		}

		/// <summary>
		/// Follows ClientDataSourceId to DATASOURCE, then SourceNameId to the I/O property mapping,
		/// and returns the IOProperty of the first match. It returns -1 when the data source view
		/// is not loaded, when no data source row exists or when no mapping row exists.
		/// </summary>
		private int GetBindingNumber(object clientDataSourceId)
		{
			int value = -1; // default
			if (_dataSourceDataView != null)
			{
				var drDataSourceRow = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceId);
				// The return is -1 when the data source row is missing, when the view is not
				// loaded or when no mapping row exists.
				if (drDataSourceRow.Length <= 0)
					return -1;

				object sourceNameId = drDataSourceRow[0]["SourceNameId"];

				drDataSourceRow = _configuration.Tables["ON1110IOPROPERTYMAPPING"].DefaultView.Table.Select("DataSourceNameId=" +
					sourceNameId);
				if (drDataSourceRow.Length > 0)
					value = Convert.ToInt32(drDataSourceRow[0]["IOProperty"]);
			}

			return value;
		}

		/// <summary>
		/// Returns the condition text of the I/O line that a data source maps to, read from the
		/// IOOperand of the I/O panel row at the IOProperty index. It gives the "range exit" text
		/// when the view is not loaded, when no mapping exists or when no current row is found, and
		/// null when no data source row exists or the operand is outside 0 to 4. It moves the I/O
		/// panel's binding source position as a side effect.
		/// </summary>
		public object GetBindingName(object clientDataSourceId)
		{
			object value = Resources.OnRangeExit; // default

			if (_dataSourceDataView == null)
				return value;

			var drDataSourceRow = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceId);
			if (drDataSourceRow.Length <= 0)
				return null;

			object sourceNameId = drDataSourceRow[0]["SourceNameId"];

			drDataSourceRow = _configuration.Tables["ON1110IOPROPERTYMAPPING"].DefaultView.Table.Select("DataSourceNameId=" +
			                                                                                             sourceNameId);
			if (drDataSourceRow.Length > 0)
			{
				int bindigValue = Convert.ToInt32(drDataSourceRow[0]["IOProperty"]);
				_iopanel.BindingSource.Position = bindigValue;
				var rowIoProp = _iopanel.BindingSource.Current as DataRowView;
				if (rowIoProp != null)
				{
					switch (rowIoProp["IOOperand"].ToString())
					{
						case "0":
							value = Resources.OnRangeExit;
							break;
						case "1":
							value = Resources.OnRangeEntrance;
							break;
						case "2":
							value = Resources.OnBoth;
							break;
						case "3":
							value = Resources.Monitoring;
							break;
						case "4":
							value = Resources.Hysteresis;
							break;
						default:
							return null;
					}
				}
			}
			return value;
		}

		private void removeEventButton_Click(object sender, EventArgs e)
		{
			if (UserRights.GetInstance().CanConfigureEvents() && _eventConfigurationDataView != null)
			{
				// The index refers to the underlying view, so it can be compared with the view's
				// count and used to delete.
				var selectedindex = eventsGridView.GetFocusedDataSourceRowIndex();

				if (selectedindex < _eventConfigurationDataView.Count && selectedindex >= 0)
				{
					// Remove associated events
					var eventTransportRowCount = _eventTransportDataView.Count;
					// The transport view is filtered to the focused event, so deleting index 0
					// once per visible row removes all of that event's transports; the count is
					// taken first because it drops with each delete.
					for (var i = 0; i < eventTransportRowCount; ++i)
					{
						_eventTransportDataView.Delete(0);
					}
					
					_eventConfigurationDataView.Delete(selectedindex);
				}

				SetAvailableDataSourcesInEventConfiguration();
				SetEventTransportFilter();
			}
		}

		/// <summary>
		/// Keeps the transport grid on the transports of the newly focused event.
		/// </summary>
		private void eventsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			SetEventTransportFilter();
		}

		// Sets or clears the validity period dates when the check box value changes.
		private void ValidityPeriodColumnEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			// Checking sets both dates to now; unchecking clears both, so the dates agree with the
			// rule LoadConfiguration used to fill ValidityPeriod.
			if(Convert.ToBoolean(e.NewValue))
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
			// Posts the check box value right away, so ValidityPeriod is already updated in the
			// row when a date editor is opened.
			eventsGridView.PostEditor();
		}

		// Checks if validity period check box is checked and if not
		// makes the ActiveFrom and ActiveTo columns non-editable
		private void eventsGridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (eventsGridView.FocusedColumn.FieldName == "ActiveFrom" ||
			    eventsGridView.FocusedColumn.FieldName == "ActiveTo")
			{
				// The date editors open only while the row's ValidityPeriod is true.
				bool val =  Convert.ToBoolean(eventsGridView.GetFocusedRowCellValue("ValidityPeriod"));
				if(!val)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Rejects a row whose Low or High is missing or does not parse as a number in the current
		/// culture. When both fail, the message names High, because it is checked last.
		/// </summary>
		private void eventsGridView_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			// configuration not loaded no need to validate
			if (_eventConfigurationDataView == null) return;

			var ci = CultureInfo.CurrentCulture;

			string field = string.Empty;
			string val = string.Empty;
			double limit = double.NaN;
			var row = (DataRowView)e.Row;

			// An empty value skips TryParse, so the message shows NaN; a failed parse sets the
			// limit to 0, and the message shows 0.
			if (row["Low"] == null || row["Low"] == DBNull.Value || !double.TryParse(row["Low"].ToString(), NumberStyles.Float, ci, out limit))
			{
				field = Resources.FieldMin;
				val = limit.ToString(ci);
				e.Valid = false;
			}
			limit = double.NaN;
			if (row["High"] == null || row["High"] == DBNull.Value || !double.TryParse(row["High"].ToString(), NumberStyles.Float, ci, out limit))
			{
				field = Resources.FieldMax;
				val = limit.ToString(ci);
				e.Valid = false;
			}

			if (!e.Valid)
			{
				e.ErrorText = string.Format(CultureInfo.CurrentCulture, Resources.ErrorInDataGridFieldFormat, field, val);
			}
		}

		/// <summary>
		/// Checks the address against the regular expression stored for the chosen transport. A row
		/// with no transport, or with a transport not found in the list, passes.
		/// </summary>
		private void eventTransportGridView_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			var row = (DataRowView)e.Row;

			if (row["TransportId"] != DBNull.Value)
			{
				var expressionsDs = _allEventTransportDataView.Table.Select("TransportId = " + row["TransportId"]);
				if (expressionsDs.Length <= 0) return;

				var expr = new System.Text.RegularExpressions.Regex(expressionsDs[0]["Regexp"].ToString());
				if (!expr.IsMatch(row["Address"].ToString()))
				{
					var error = string.Format(CultureInfo.CurrentCulture, Resources.EventTransportError,
						Resources.EventAddress, row["Address"], Environment.NewLine, expressionsDs[0]["Comment"]);

					e.ErrorText = error;
					// Switches to the events tab so the rejected row can be seen.
					tabControl.SelectedTabPage = eventsTabPage;
					e.Valid = false;
				}
			}			
		}

		private void eventTransportGridView_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete removes the focused transport row without asking.
			if (e.KeyCode == Keys.Delete)
			{
				eventTransportGridView.DeleteRow(eventTransportGridView.FocusedRowHandle);
			}
		}

		private void saveChangesButton_Click(object sender, EventArgs e)
		{
			int sendMethod = 0; // default gprs
			if (sendMethodLookUpEdit.Visible)
			{
				sendMethod = Convert.ToInt32(sendMethodLookUpEdit.EditValue, CultureInfo.InvariantCulture.NumberFormat);
			}

			// Same as a full save except that only changes are saved.
			TrySaveConfiguration(true, sendMethod);
		}

		/// <summary>
		/// Sets IOPriority to 1 on the I/O panel row at the given index and commits the edit;
		/// negative indexes are ignored.
		/// </summary>
		private void EventAdded(int value)
		{
			if (value < 0)
				return;
			_iopanel.BindingSource.Position = value;
			var rowIoProp = _iopanel.BindingSource.Current as DataRowView;
			if (rowIoProp != null)
			{
				rowIoProp["IOPriority"] = 1;
				_iopanel.BindingSource.EndEdit();
			}
		}

		#endregion

        private void ConfigurationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the panel handlers added in the constructor; the panel list is empty without
            // module rights, so nothing is removed then.
            _configurationList.ForEach(c => { c.Value.SelectConfigurationPanel -= ConfigurationPanel_SelectConfigurationPanel; });
        }
	}
}
