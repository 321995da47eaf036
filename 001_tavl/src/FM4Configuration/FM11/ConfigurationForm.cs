/*
 * Edits an FM11 module's configuration, or a global template, that is fetched from a remote
 * service as one DataSet and split between an events tab and a module tab of configuration panels.
 * The constructor builds the panel list from the user's rights and the module modification. Load
 * calls LoadConfiguration, which fetches the DataSet, builds views over its tables and pushes
 * values into the panels. Focusing a configuration status row filters events, transports and every
 * panel by StatusId and ConfigurationId. Saving pulls panel edits back, sends a copy holding only
 * the focused configuration, then reloads; any change to an event row also rewrites matching
 * CONFIGURATIONVALUE parameters through Table_RowChanged.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

using tavl.Properties;
using Jalterex.Data;
using Jalterex.Logging;
using Jalterex.Windows.Forms;

using Telleza.Common;
using Track = Telleza.Common.Track;
using DataAcquisitionModePanel = tavl.FM4Configuration.FM10.DataAcquisitionModePanel;
using Dout1ScenarioPanel = tavl.FM4Configuration.FM12.Dout1ScenarioPanel;
using Dout2ScenarioPanel = tavl.FM4Configuration.FM12.Dout2ScenarioPanel;
using RecordsPanel = tavl.FM4Configuration.FM12.RecordsPanel;
using TripPanel = tavl.FM4Configuration.FM34.TripPanel;

namespace tavl.FM4Configuration.FM11
{
	public partial class ConfigurationForm : ConfigurationXtraFormBase
	{
		/// <summary>
		/// Decides which panels are built: Dout2 is left out for FM6300 and FM6301, and LvCan is
		/// added only for FM3630 and FM3612. It is also passed to the service calls as an int.
		/// </summary>
		public Fm11Modification ModuleTypeModification { get; set; }
		/// <summary>
		/// Keys of the send-method lookup; the chosen key is passed as sendMethod to the save
		/// calls, and saves fall back to 0 (GPRS) when the lookup is hidden.
		/// </summary>
		private const int SENDMETH_GPRS = 0;
		private const int SENDMETH_SMS = 1;
		private const int SENDMETH_GPRSorSMS = 2;

		/// <summary>
		/// Ordered (label, panel) pairs bound to configurationListBox, so a list index here equals
		/// a list box index, which GoToPanel and SwitchPanel rely on. It stays empty when the user
		/// cannot configure the module.
		/// </summary>
		private readonly List<KeyValuePair<string, IConfigurationPanel>> _configurationList =
			new List<KeyValuePair<string, IConfigurationPanel>>();



		private readonly ILog _logger;
		/// <summary>
		/// Set only by the object constructor; in template mode it keeps the default 0.
		/// </summary>
		private readonly int _objectId;
		/// <summary>
		/// Used to load Template configurations from server
		/// </summary>
		private int _configurationId;
		/// <summary>
		/// Configuration DataSet
		/// </summary>
		private DataSet _configuration;
		/// <summary>
		/// Configuration status list (data view)
		/// </summary>
		private DataView _statusDataView;
		/// <summary>
		/// Data source data (data view)
		/// </summary>
		private DataView _dataSourceDataView;
		/// <summary>
		/// Source of the available-events list box; its RowFilter hides data sources that already
		/// have an event row.
		/// </summary>
		private DataView _clientDataSourceDataView;
		/// <summary>
		/// Non-null ClientDataSourceIds from DATASOURCE, rebuilt on every load; outside template
		/// mode they limit both the event rows and the available sources to these ids.
		/// </summary>
		private readonly List<int> _objectClientDataSourceIdList = new List<int>();
		/// <summary>
		/// Default view of EVENTCONFIGURATION, bound to eventsGridControl, filtered by SetFilter
		/// and also handed to _iopanel.EventsView.
		/// </summary>
		private DataView _eventConfigurationDataView;
		/// <summary>
		/// Every transport: it feeds the transport lookup and supplies the Regexp and Comment used
		/// in eventTransportGridView_ValidateRow.
		/// </summary>
		private DataView _allEventTransportDataView;
		/// <summary>
		/// Transports of the focused event only; SetEventTransportFilter sets its RowFilter on
		/// EventConfigurationId.
		/// </summary>
		private DataView _eventTransportDataView;
		/// <summary>
		/// Binds the send-method lookup to the STATUS rows; SetFilter moves its position to the
		/// focused configuration.
		/// </summary>
		private BindingSource _configStatusBindingSource;
		/// <summary>
		/// List box index of the panel on display; SwitchPanel rebuilds the placeholder only when
		/// the index changes.
		/// </summary>
		private int _prevIndex = -1;
		/// <summary>
		/// Cleared in LoadConfigurationStatuses before the status grid is filled and set by
		/// ApplyConfigurationStatusItemProperties for an Active status row; if it is still false
		/// after a load outside template mode, Save changes is disabled.
		/// </summary>
		private bool _activeConfigurationPressent;

		/// <summary>
		/// These three panels are kept as fields because the form works with them directly: the IO
		/// panel's BindingSource and EventsView, the phone table, and the SMS number renewal.
		/// </summary>
		private readonly IoPanel _iopanel;
		private readonly SmsEventsNumbersPanel _smsEventsNumbersPanel;
		private readonly SmsEventUserControl _smsEventUserControl;

		/// <summary>
		/// Built from the panel list and the MaxBytesAvailable parameter id; assigned only when the
		/// user may configure the module.
		/// </summary>
		private BytesAvailable _bytesAvailable;

		/// <summary>
		/// InitializeComponent must run first, because every control wired below is created there.
		/// User rights then decide whether the send-method lookup, the module panels and the event
		/// buttons are available.
		/// </summary>
		public ConfigurationForm(Fm11Modification moduleTypeModification)
		{
			ModuleTypeModification = moduleTypeModification;

			InitializeComponent();


			// Stops the grid from adding columns of its own from the bound table, so only the
			// designer columns are shown.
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
			
			// The lookup stores Key (0, 1 or 2) and displays the localized Value.
			if (UserRights.GetInstance().CanConfigureModule())
			{
				List<KeyValuePair<int, string>> rgmList = new List<KeyValuePair<int, string>>() 
				{
					new KeyValuePair<int, string>(SENDMETH_GPRS, Resources.SendMethod_GPRS),
					new KeyValuePair<int, string>(SENDMETH_SMS, Resources.SendMethod_SMS),
					new KeyValuePair<int, string>(SENDMETH_GPRSorSMS, Resources.SendMethod_GPRSorSMS)
				};

				sendMethodLookUpEdit.Properties.DisplayMember = "Value";
				sendMethodLookUpEdit.Properties.ValueMember = "Key";
				sendMethodLookUpEdit.Properties.DataSource = rgmList;
				sendMethodLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Value"));
			}
			else
			{
				sendMethodLabel.Visible = false;
				sendMethodLookUpEdit.Visible = false;
			}

			_logger = LogManager.GetLogger(GetType());
			_iopanel = new IoPanel(moduleTypeModification);
			_smsEventsNumbersPanel = new SmsEventsNumbersPanel(moduleTypeModification);
			_smsEventUserControl = new SmsEventUserControl(this);
			if (UserRights.GetInstance().CanConfigureModule())
			{
				_configurationList.AddRange(
					new KeyValuePair<string, IConfigurationPanel>[]
						{
							new KeyValuePair<string, IConfigurationPanel>(
								Resources.SystemLabel, new SystemPanel(ModuleTypeModification)),
							new KeyValuePair<string, IConfigurationPanel>(
								Resources.RecordsLabel, new RecordsPanel()),
							new KeyValuePair<string, IConfigurationPanel>(
								Resources.GPRSLabel, new GprsPanel(moduleTypeModification)),
							new KeyValuePair<string, IConfigurationPanel>(
								Resources.SMSLabel, new SmsPanel(moduleTypeModification)),
							new KeyValuePair<string, IConfigurationPanel>(
								Resources.SmsConfig_PhoneNumbers, _smsEventsNumbersPanel),
							new KeyValuePair<string, IConfigurationPanel>(
								Resources.SmsEvents, _smsEventUserControl),
							new KeyValuePair<string, IConfigurationPanel>(
								Resources.OperatorsListPanel, new OperatorsListPanel(moduleTypeModification)),
							new KeyValuePair<string, IConfigurationPanel>(
								Resources.Data_Acquisition_Mode_Home, new DataAcquisitionModePanel(DataAcquisitionMode.Home)),
							new KeyValuePair<string, IConfigurationPanel>(
								Resources.Data_Acquisition_Mode_Roaming, new DataAcquisitionModePanel(DataAcquisitionMode.Roaming)),
							new KeyValuePair<string, IConfigurationPanel>(
								Resources.Data_Acquisition_Mode_Unknown, new DataAcquisitionModePanel(DataAcquisitionMode.Unknown)),
							new KeyValuePair<string, IConfigurationPanel>(
								Resources.Dout1ScenarioPanel, new Dout1ScenarioPanel())
						});
				// FM6300 and FM6301 get no Dout2 scenario panel; every other modification does.
				if (ModuleTypeModification != Fm11Modification.FM6300 && ModuleTypeModification != Fm11Modification.FM6301)
				{
					_configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.Dout2ScenarioPanel, new Dout2ScenarioPanel()));
				}

				_configurationList.AddRange(new KeyValuePair<string, IConfigurationPanel>[]
					                            {
								new KeyValuePair<string, IConfigurationPanel>(
									Resources.TripPanel, new TripPanel()),
								new KeyValuePair<string, IConfigurationPanel>(
									Resources.AutoGeofencingPanel, new AutoGeofencingPanel()),
								new KeyValuePair<string, IConfigurationPanel>(
									Resources.IButtonListPanel, new IButtonListPanel()),
								new KeyValuePair<string, IConfigurationPanel>(
									Resources.IOLabel, _iopanel)
					                            });
				// Only FM3630 and FM3612 get the LvCan panel, placed last.
				if (ModuleTypeModification == Fm11Modification.FM3630 || ModuleTypeModification == Fm11Modification.FM3612)
				{
					_configurationList.Add(new KeyValuePair<string, IConfigurationPanel>(Resources.LvCan, new LvCanPanel()));
				}
				// The list is bound only after it is complete, because a plain List raises no
				// change events and later additions would not appear in the list box.
				configurationListBox.DisplayMember = "Key";
				configurationListBox.ValueMember = "Value";
				configurationListBox.DataSource = _configurationList;

				// Any panel can ask the form to jump to another panel; these handlers are removed
				// again in ConfigurationForm_FormClosing.
				_configurationList.ForEach(c => c.Value.SelectConfigurationPanel += ConfigurationPanel_SelectConfigurationPanel);

				var id = new ParameterIdFetcher(ModuleTypeModification).GetId(Parameter.MaxBytesAvailable);

				_bytesAvailable = new BytesAvailable(id, GetConfigurationList());
			}
			else
			{
				// Without module rights there are no panels, so PushData, PullData and the panel
				// loops in SetFilter do nothing.
				tabControl.TabPages.Remove(moduleTabPage);
				saveAsTemplateButton.Enabled = false;
			}

			if (!UserRights.GetInstance().CanConfigureEvents())
			{
				addEventButton.Enabled = false;
				removeEventButton.Enabled = false;
			}

			// Buttons
			if (!UserRights.GetInstance().CanConfigureEvents() && !UserRights.GetInstance().CanConfigureModule())
			{
				saveFullButton.Enabled = false;
				updateFromServerButton.Enabled = false;
			}
		}

		/// <summary>
		/// Exposes the phone-number table of the numbers panel; SmsEventUserControl receives this
		/// form in its constructor.
		/// </summary>
		public DataTable SmsEventsNumbersDataTable
        {
            get { return _smsEventsNumbersPanel.AuthPhoneDataTable; }
        }

		/// <summary>
		/// Object mode: LoadConfiguration reads the configuration of objectId with
		/// GetConfiguration3.
		/// </summary>
		public ConfigurationForm(int objectId, string objectNumber, Fm11Modification moduleTypeModification)
			: this(moduleTypeModification)
		{
			_objectId = objectId;
		}

		/// <summary>
		/// Template mode: the flag must be set before Load so that LoadConfiguration fetches the
		/// global configuration with this id.
		/// </summary>
		public ConfigurationForm(int configurationId, Fm11Modification moduleTypeModification)
			: this(moduleTypeModification)
		{
			_configurationId = configurationId;
			GlobalTemplateConfigurationMode = true;
			SetConfigurationMode(this._configurationList.Select(x => x.Value));
		}


		/// <summary>
		/// Returns a deferred projection, so each enumeration reflects the list as it is at that
		/// moment.
		/// </summary>
		public IEnumerable<IConfigurationPanel> GetConfigurationList()
		{
			return _configurationList.Select(panel => panel.Value);
		}

		/// <summary>
		/// Fills the DifferentialName display column: a Differential value of true shows
		/// Resources.Changes and false shows Resources.Full.
		/// </summary>
		protected override void ApplyConfigurationStatusItemProperties(DataRowView row)
		{
			base.ApplyConfigurationStatusItemProperties(row);

			row["DifferentialName"] = ((bool)row["Differential"]) ? Resources.Changes : Resources.Full;

			if ((ConfigurationStatus)row["StatusId"] == ConfigurationStatus.Active)
			{
				_activeConfigurationPressent = true;
			}
		}

		/// <summary>
		/// Matches the exact runtime type, so a subclass of panelType is not found, and the first
		/// match wins. Setting SelectedIndex raises SelectedIndexChanged, which calls SwitchPanel;
		/// with no match the selection stays as it is.
		/// </summary>
		public void GoToPanel(Type panelType)
		{
			if (this._configurationList == null)
				return;

			int index = -1;
			foreach (KeyValuePair<string, IConfigurationPanel> panel in this._configurationList)
			{
				if (panel.Value.GetType() == panelType)
				{
					index = _configurationList.IndexOf(panel);
					break;
				}
			}
			if (index > -1)
			{
				configurationListBox.SelectedIndex = index;
			}
		}

		/// <summary>
		/// Replaces the placeholder's content with the selected panel's control.
		/// SmsEventUserControl calls RenewSmsNumbers each time it is shown, so it picks up edits
		/// made in the numbers panel.
		/// </summary>
		private void SwitchPanel()
		{
			if (_prevIndex != configurationListBox.SelectedIndex)
			{
				configurationPanelPlaceHolder.Controls.Clear();
				IConfigurationPanel panelToAdd = configurationListBox.SelectedValue as IConfigurationPanel;
				if (panelToAdd != null)
				{
                    if (panelToAdd is SmsEventUserControl) _smsEventUserControl.RenewSmsNumbers();
					panelToAdd.PanelControl.Dock = DockStyle.Fill;
					configurationPanelPlaceHolder.Controls.Add(panelToAdd.PanelControl);
				}
				_prevIndex = configurationListBox.SelectedIndex;
			}
		}

		/// <summary>
		/// Fetches the DataSet and rebuilds every view, then loads statuses, events and module
		/// values as the user's rights allow. It runs on Load, from Update from server and after
		/// each save.
		/// </summary>
		private void LoadConfiguration()
		{
			if (_logger.IsDebugEnabled)
			{
				_logger.Debug("Loading FM11 module configuration data.");
			}
			try
			{
				if (GlobalTemplateConfigurationMode)
				{
					// The template's ConfigurationId is adopted from the first CONFIGURATION row,
					// so later saves address the id the server returned.
					_configuration = SessionData.Service.GetGlobalConfiguration3(Track.TrackData.ClientId, (int)ModuleType.FM11, (int)ModuleTypeModification, _configurationId);
                    if (_configuration.Tables.Contains("CONFIGURATION") && (_configuration.Tables["CONFIGURATION"].Rows.Count > 0))
						_configurationId = Convert.ToInt32(_configuration.Tables["CONFIGURATION"].Rows[0]["ConfigurationId"], NumberFormatInfo.InvariantInfo);
				}
				else
				{
					_configuration = SessionData.Service.GetConfiguration3(_objectId);
				}
			}
			catch (System.Web.Services.Protocols.SoapException e)
			{
				_logger.Error("While loading FM11 module configuration data.", e);
				Telleza.SoapUtilities.SoapErrorInfo errInfo = Telleza.SoapUtilities.SoapExceptionParser.ExtractError(e);
				// An "Application" error is shown as information and blocks every save; other SOAP
				// errors are shown and leave _configuration unchanged, without loading it again.
				if (errInfo.ErrorCode.Equals("Application", StringComparison.InvariantCultureIgnoreCase))
				{
					saveFullButton.Enabled = false;
					updateFromServerButton.Enabled = false;
					saveAsTemplateButton.Enabled = false;
					_configuration = null;
					RtlAwareMessageBox.Show(this, errInfo.ErrorMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					RtlAwareMessageBox.Show(this, errInfo.ErrorMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			// Null after an Application error or when the service returned none; the form is left
			// without data.
			if (_configuration == null) return;

            // Each table is optional; a view whose table is missing keeps its previous value.
            if (_configuration.Tables.IndexOf("STATUS") > -1)
            {
			    PrepareStatusTable(_configuration.Tables["STATUS"]);
			    _statusDataView = _configuration.Tables["STATUS"].DefaultView;
            }
			_objectClientDataSourceIdList.Clear();
            if (_configuration.Tables.IndexOf("DATASOURCE") > -1)
            {
			    _dataSourceDataView = _configuration.Tables["DATASOURCE"].DefaultView;
			    foreach (DataRowView row in _dataSourceDataView)
			    {
				    if (!(row["ClientDataSourceId"] is DBNull))
				    {
					    _objectClientDataSourceIdList.Add(Convert.ToInt32(row["ClientDataSourceId"], NumberFormatInfo.InvariantInfo));
				    }
			    }
            }

		    if (_configuration.Tables.IndexOf("CLIENTDATASOURCE") > -1)
		    {
		        _clientDataSourceDataView = _configuration.Tables["CLIENTDATASOURCE"].DefaultView;
		    }
		    // Adds a bool ValidityPeriod column that is true only when both dates are set; for
		    // example ActiveFrom set with ActiveTo DBNull gives false. The column is added each
		    // time because every load brings a new DataSet.
		    if (_configuration.Tables.IndexOf("EVENTCONFIGURATION") > -1)
		    {
		        var validityPeriodColumn = new DataColumn
		            {
		                ColumnName = "ValidityPeriod",
		                DataType = typeof (bool),
		                DefaultValue = false
		            };
		        _configuration.Tables["EVENTCONFIGURATION"].Columns.Add(validityPeriodColumn);
		        foreach (DataRow eventRow in _configuration.Tables["EVENTCONFIGURATION"].Rows)
		        {
		            eventRow["ValidityPeriod"] = (eventRow["ActiveFrom"] != DBNull.Value) && (eventRow["ActiveTo"] != DBNull.Value);
		        }

		        _eventConfigurationDataView = _configuration.Tables["EVENTCONFIGURATION"].DefaultView;
		        // Every change to an event row, including an added row, is mirrored into the IO
		        // parameters by Table_RowChanged.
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

			// Returns false when there are no status rows; events and module values are then not
			// loaded.
			if (LoadConfigurationStatuses())
			{
			    if (UserRights.GetInstance().CanConfigureEvents())
			    {
			        LoadEventConfigration();

                    // New transport rows take the EventConfigurationId of the focused event.
                    _eventTransportDataView.Table.TableNewRow += EventTransportTable_TableNewRow;
			    }
				if (UserRights.GetInstance().CanConfigureModule())
				{
					LoadModuleConfiguration();
				}
			}
			if (!_activeConfigurationPressent && !GlobalTemplateConfigurationMode)
			{
				saveChangesButton.Enabled = false;
			}
		}

		/// <summary>
		/// Follows the changed event row's ClientDataSourceId through DATASOURCE to SourceNameId,
		/// then to exactly one FM11IOPROPERTYMAPPING row for IOProperty, and writes the event's
		/// settings into four CONFIGURATIONVALUE parameters of the same StatusId. With no mapping
		/// row, or more than one, the source is skipped.
		/// </summary>
		private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (e.Row == null || _iopanel.BindingSource == null || !_configuration.Tables.Contains("DATASOURCE"))
				return;
			DataRow[] rows = _configuration.Tables["DATASOURCE"].Select("ClientDataSourceId =" + e.Row["ClientDataSourceId"]);
			DataTable propertyTable = _configuration.Tables["FM11IOPROPERTYMAPPING"];

			foreach (DataRow row in rows)
			{
				DataRow[] r = propertyTable.Select("DataSourceNameId  =" + row["SourceNameId"]);
				String ioProperty = "-1";

				if (r.Length == 1)
					ioProperty = r[0]["IOProperty"].ToString();

				if (ioProperty != "-1")
				{
					// For example IOProperty 3 gives offset 330, so ParameterIds 331 to 334 are
					// selected, the range being exclusive at both ends.
					int offset = 300 + Convert.ToInt32(ioProperty) * 10;
					DataRow[] confList = _configuration.Tables["CONFIGURATIONVALUE"].Select(String.Format("StatusId = {0} AND ParameterId > {1} AND ParameterId < {2} ", e.Row["StatusId"], offset, offset + 5));
					foreach (DataRow con in confList)
					{
						double id = Convert.ToDouble(con["ParameterId"]);
						// offset+1 gets 2 when the row is Critical or Panic and 1 otherwise;
						// offset+2 gets High, offset+3 gets Low and offset+4 gets Condition.
						if (offset + 1 == id)
						{
							if ((bool)e.Row["Critical"] || (e.Row.Table.Columns.Contains("Panic") && e.Row["panic"] != DBNull.Value && ((bool)e.Row["Panic"] == true)))
							{
								con["ParameterValue"] = 2;
							}
							else
							{
								con["ParameterValue"] = 1;
							}
						}
						else if (offset + 2 == id)
						{
							con["ParameterValue"] = e.Row["High"];
						}
						else if (offset + 3 == id)
						{
							con["ParameterValue"] = e.Row["Low"];
						}
						else if (offset + 4 == id)
						{
							con["ParameterValue"] = e.Row["Condition"];
						}
					}
					// Pushes the updated values back into the panels so the module tab shows them.
					PushData();
				}
			}
		}

		/// <summary>
		/// Binds the send-method lookup when the user has module rights and STATUS has a SendMethod
		/// column, otherwise hides it, then fills the status grid. When rows exist, the first one
		/// is focused and filters and title are applied.
		/// </summary>
		private bool LoadConfigurationStatuses()
		{
			_configStatusBindingSource = new BindingSource(_statusDataView, String.Empty);

			if (UserRights.GetInstance().CanConfigureModule() && _statusDataView.Table.Columns.Contains("SendMethod"))
			{
				sendMethodLookUpEdit.DataBindings.Clear();
				sendMethodLookUpEdit.DataBindings.Add("EditValue", _configStatusBindingSource, "SendMethod");
				// OnPropertyChanged writes a new selection into the status row at once instead of
				// waiting for validation.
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
				ConfigurationStatusesGridView.FocusedRowHandle = 0;
				SetFilter(false);
				SetFormTitle();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Filters with pullData false so the values just pushed are not overwritten by what the
		/// panels held before.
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
		/// Binds the available sources, the condition lookup, the events grid and the transport
		/// grid. Condition keys 0 to 4 use the same labels that GetBindingName uses for IOOperand
		/// codes 0 to 4.
		/// </summary>
		private void LoadEventConfigration()
		{
			eventConfigurationAvailableDataListBox.DisplayMember = "Name";
			eventConfigurationAvailableDataListBox.ValueMember = "ClientDataSourceId";
			eventConfigurationAvailableDataListBox.DataSource = _clientDataSourceDataView;

			List<KeyValuePair<int, string>> conditions = new List<KeyValuePair<int, string>>() 
			
			{
				new KeyValuePair<int, string>(0, Resources.OnRangeExit), 
				new KeyValuePair<int, string>(1, Resources.OnRangeEntrance),
				new KeyValuePair<int, string>(2, Resources.OnBoth),
				new KeyValuePair<int, string>(3, Resources.Monitoring),
				new KeyValuePair<int, string>(4, Resources.Hysteresis)
			};
			
			conditionRepositoryItemLookUpEdit.DisplayMember = "Value";
			conditionRepositoryItemLookUpEdit.ValueMember = "Key";
			conditionRepositoryItemLookUpEdit.DataSource = conditions;

			// New event rows come only from addEventButton_Click, never from the grid itself.
			_eventConfigurationDataView.AllowNew = false;
			eventsGridControl.DataSource = _eventConfigurationDataView;
			_iopanel.EventsView = _eventConfigurationDataView;

			eventTransportRepositoryItemLookUpEdit.DisplayMember = "TransportName";
			eventTransportRepositoryItemLookUpEdit.ValueMember = "TransportId";
			eventTransportRepositoryItemLookUpEdit.DataSource = _allEventTransportDataView;
			eventTransportRepositoryItemLookUpEdit.EditValueChanged += delegate(Object sender, EventArgs e)
			    {
			        LookUpEdit edit = sender as LookUpEdit;
			        // Picking the transport shown as Console fills columns 2 and 5 of the focused
			        // transport row by position with the event's source name and a message
			        // template, so these depend on the EVENTTRANSPORT column order.
			        if (edit != null && edit.Text.Equals("Console", StringComparison.InvariantCultureIgnoreCase))
			        {
                        eventTransportGridView.GetDataRow(eventTransportGridView.FocusedRowHandle)[2] = eventsGridView.GetFocusedRowCellValue(SourceName).ToString();
			            eventTransportGridView.GetDataRow(eventTransportGridView.FocusedRowHandle)[5] = "{object} {date} {time} {event}";
			        }
			    };
			eventTransportGridControl.DataSource = _eventTransportDataView;
		}

		/// <summary>
		/// Gives every panel the CONFIGURATIONVALUE table and the focused status and configuration
		/// ids. IoPanel and SmsEventUserControl also get copies of DATASOURCE, or an empty table
		/// from CreateDataSourceTable when it is missing, and of the mapping table, so changes they
		/// make to those copies stay out of _configuration.
		/// </summary>
		private void PushData()
		{
			ConfigurationStatusItem3 item = CurrentConfigStatusItem;
            if (item != null)
            {
                foreach (var panel in _configurationList)
                {
                    panel.Value.PushData(_configuration.Tables["CONFIGURATIONVALUE"], -1, -1, item.StatusId, item.ConfigurationId);
                    if (panel.Value is IoPanel || panel.Value is SmsEventUserControl)
                    {
                        DataTable[] dataSourceTable =
                        {
                            _configuration.Tables.Contains("DATASOURCE") ? _configuration.Tables["DATASOURCE"].Copy() : DataSetUtilities.CreateDataSourceTable(),
                            _configuration.Tables["FM11IOPROPERTYMAPPING"].Copy()
                        };
                        panel.Value.SetDataEx(dataSourceTable);
                    }
                }
            }
		}

		/// <summary>
		/// Asks every panel to pull its edits; called before each save and before a template is
		/// stored.
		/// </summary>
		private void PullData()
		{
			foreach (var panel in _configurationList)
			{
			    panel.Value.PullData();
			}
		}

		/// <summary>
		/// Filters the event rows, the available sources, the transports and every panel to the
		/// focused configuration. For StatusId 5, ConfigurationId 12 and object source ids 7 and 9
		/// the event filter is "StatusId = 5 AND ConfigurationId = 12  AND ClientDataSourceId
		/// IN('7','9')".
		/// </summary>
		private void SetFilter(bool pullData)
		{
			ConfigurationStatusItem3 item = CurrentConfigStatusItem;

            if (item != null)
            {
			    if (_eventConfigurationDataView != null)
			    {
				    string filter =
					    String.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND ConfigurationId = {1} ", item.StatusId,
								      item.ConfigurationId);
				    if (!GlobalTemplateConfigurationMode && item.Status != ConfigurationStatus.Template)
				    {
					    var sb = new StringBuilder();
					    foreach (int id in _objectClientDataSourceIdList)
					    {
						    if (sb.Length > 0) sb.Append(",");
						    sb.AppendFormat("'{0}'", id);
					    }
					    // An empty id list becomes IN('-1'), which keeps the filter syntax valid
					    // while showing only rows whose id is -1.
					    if (sb.Length == 0) sb.AppendFormat("'{0}'", -1);
					    filter += " AND ClientDataSourceId IN(" + sb + ")";
				    }
				    _eventConfigurationDataView.RowFilter = filter;
			    }
			    if (UserRights.GetInstance().CanConfigureEvents())
			    {
			        SetAvailableDataSourcesInEventConfiguration();
			    }
			    SetEventTransportFilter();

			    // Moves the send-method binding to the STATUS row of the focused configuration.
			    int pos = _configStatusBindingSource.Find("ConfigurationId", item.ConfigurationId);
			    if (pos > -1)
			    {
			        _configStatusBindingSource.Position = pos;
			    }

			    foreach (var panel in _configurationList)
			    {
			        // Each panel pulls its edits before its own filter is moved to the new
			        // configuration.
			        if (pullData)
			        {
			            panel.Value.PullData();
			        }
			        panel.Value.SetFilter(-1, -1, item.StatusId, item.ConfigurationId);
			    }
            }
		}

		/// <summary>
		/// Pulls panel edits and sends a copy that holds only the focused configuration. Templates
		/// are saved with status Template under _configurationId; objects are saved with the
		/// focused StatusId.
		/// </summary>
		private void SaveConfiguration(bool differential, int sendMethod)
		{
			if (_configuration == null) return;

			ConfigurationStatusItem3 item = CurrentConfigStatusItem;
            if (item != null)
            {
				if (_logger.IsDebugEnabled)
				{
					_logger.DebugFormat("Saving FM11 module configuration data: objectId = {0}, statusId = {1}, differential = {2}", _objectId, item.StatusId, differential);
				}
				PullData();
				DataSet data = FilterConfigurationDataSet();
				DataUtil.SetAttributeMapping(data);

				if (GlobalTemplateConfigurationMode)
				{
                    SessionData.Service.SaveConfigurationAsGlobalTemplate2(_configurationId, Track.TrackData.ClientId, item.ConfigurationName, data, (int)ConfigurationStatus.Template, (int)ModuleType.FM11, (int)ModuleTypeModification, differential, sendMethod);
				}
				else
				{
					SessionData.Service.SaveFm4Configuration(_objectId, data, item.StatusId, differential, sendMethod);
				}
			}
		}

		/// <summary>
		/// Returns -1 with no focused status, 0 when the dialog is cancelled, and otherwise the
		/// service's result; the caller reloads only for a result above 0. A global template is
		/// stored as a full configuration with sendMethod 0 and the module type read for _objectId.
		/// </summary>
		private int SaveAsTemplate()
		{
			ConfigurationStatusItem3 item = CurrentConfigStatusItem;
            if (item != null)
            {
				int ret = 0;
                ObjectSelector selector = new ObjectSelector(ModuleType.FM11, (int)ModuleTypeModification) { SaveGlobalCheckboxVisible = true };
				if (selector.ShowDialog(this) == DialogResult.OK)
				{
					PullData();
					if (selector.SaveGlobal)
					{
						int m = ObjectData.Instance.GetObjectModuleType(_objectId);
                        ret = SessionData.Service.SaveConfigurationAsGlobalTemplate2(-1, Track.TrackData.ClientId, selector.TemplateName, FilterConfigurationDataSet(), item.StatusId,
							m, (int)ModuleTypeModification, false, 0);
					}
					else
					{
						ret = SessionData.Service.SaveConfigurationAsTemplate(selector.SelectedObjects,
							FilterConfigurationDataSet(), item.StatusId);
					}

				}
				return ret;
			}
			return -1;
		}

		/// <summary>
		/// Works on a copy, so _configuration keeps every configuration. For a focused
		/// ConfigurationId of 12, value and event rows of configuration 15 are dropped and only
		/// those of 12 are sent.
		/// </summary>
		private DataSet FilterConfigurationDataSet()
		{
			ConfigurationStatusItem3 item = CurrentConfigStatusItem;

			DataSet data = _configuration.Copy();
			if (data.Tables.Contains("CONFIGURATIONPARAMETER"))
			{
				data.Tables.Remove("CONFIGURATIONPARAMETER");
			}
            if (data.Tables.Contains("DATASOURCE"))
            {
                data.Tables.Remove("DATASOURCE");
            }
			if (data.Tables.Contains("CONFIGURATIONVALUE"))
			{
				DataTable table = data.Tables["CONFIGURATIONVALUE"];
				// Rows are only marked Deleted here; AcceptChanges below removes them from the
				// copy.
				DataRow[] rows = table.Select(String.Format(CultureInfo.InvariantCulture, "ConfigurationId <> {0}", item.ConfigurationId));
				foreach (DataRow row in rows)
				{
					row.Delete();
				}
			}

			if (data.Tables.Contains("EVENTCONFIGURATION"))
			{
				// The index advances only when a row is kept, because Remove shifts the following
				// rows down. Deleted rows are passed over, since reading their fields would throw.
				for (int i = 0; i < data.Tables["EVENTCONFIGURATION"].Rows.Count; )
				{
					DataRow row = data.Tables["EVENTCONFIGURATION"].Rows[i];
					if (row.RowState != DataRowState.Deleted && (int)row["ConfigurationId"] != item.ConfigurationId)
					{
						data.Tables["EVENTCONFIGURATION"].Rows.Remove(row);
					}
					else
					{
						i++;
					}
				}
			}

			// Leaves the copy with no pending row states, so only the remaining rows are sent.
			data.AcceptChanges();

			return data;
		}

		/// <summary>
		/// Runs only on the events tab and hides sources that already have an event in the filtered
		/// event view. For events on sources 4 and 6 and object ids 4, 6 and 8 the filter is
		/// "ClientDataSourceId NOT IN('4', '6') AND ClientDataSourceId IN ('4','6','8')", which
		/// leaves only 8.
		/// </summary>
		private void SetAvailableDataSourcesInEventConfiguration()
		{
			if (UserRights.GetInstance().CanConfigureEvents() && tabControl.SelectedTabPage == eventsTabPage)
			{
				ConfigurationStatusItem3 confItem = CurrentConfigStatusItem;

                if ((_clientDataSourceDataView != null) && (confItem != null))
				{
					var filterStringBuilder = new StringBuilder();
					if ((_eventConfigurationDataView != null) && (_eventConfigurationDataView.Count > 0))
					{
						filterStringBuilder.Append("ClientDataSourceId NOT IN(");
						foreach (DataRowView row in _eventConfigurationDataView)
						{
							filterStringBuilder.Append("'");
							filterStringBuilder.Append(row["ClientDataSourceId"]);
							filterStringBuilder.Append("'");
							filterStringBuilder.Append(", ");
						}
						// Drops the trailing ", " left by the loop before the list is closed.
						filterStringBuilder.Remove(filterStringBuilder.Length - 2, 2);
						filterStringBuilder.Append(')');
					}
					if (!GlobalTemplateConfigurationMode && confItem.Status != ConfigurationStatus.Template)
					{
						StringBuilder sb = new StringBuilder();
						foreach (int id in _objectClientDataSourceIdList)
						{
							if (sb.Length > 0) sb.Append(",");
							sb.AppendFormat("'{0}'", id);
						}
						if (sb.Length == 0) sb.AppendFormat("'{0}'", -1);
						if (filterStringBuilder.Length > 0)
							filterStringBuilder.Append(" AND ");
						filterStringBuilder.AppendFormat("ClientDataSourceId IN ({0})", sb);
					}
					_clientDataSourceDataView.RowFilter = filterStringBuilder.ToString();
				}
			}
		}

		/// <summary>
		/// With no focused event the filter asks for EventConfigurationId -1, so the transport grid
		/// shows only rows with that id.
		/// </summary>
		private void SetEventTransportFilter()
		{
			if (UserRights.GetInstance().CanConfigureEvents() && _eventTransportDataView != null)
			{
				if (_eventConfigurationDataView != null && eventsGridView.GetFocusedDataRow() != null && eventsGridView.FocusedRowHandle > -1)
				{

					String filter = "EventConfigurationId = " + eventsGridView.GetFocusedDataRow()["EventConfigurationId"];
					_eventTransportDataView.RowFilter = filter;
				}
				else
				{
					_eventTransportDataView.RowFilter = "EventConfigurationId = -1";
				}
			}
		}

		/// <summary>
		/// Validates, asks for confirmation outside template mode with No as the default, saves and
		/// reloads. An SmsLimit SOAP error is shown as a notice; any other SOAP error is rethrown
		/// after the cursor is restored.
		/// </summary>
		private void TrySaveConfiguration(bool differential, int sendMethod)
		{
			// Moving focus to the grid and then to a button makes an open cell editor leave, so
			// its value is committed before Validate runs.
			eventsGridView.Focus();
			saveFullButton.Focus();
			ConfigurationStatusItem3 item = CurrentConfigStatusItem;

			if (Validate() && ConfigurationStatusesGridView.RowCount > 0 && item != null)
			{
				bool save = false;
				if (!GlobalTemplateConfigurationMode)
				{
					string message = string.Format(CultureInfo.CurrentCulture, Resources.SaveAsNewConfigQ,
											   item.ConfigurationName);
					DialogResult rs = XtraMessageBox.Show(this, message, Resources.Save, MessageBoxButtons.YesNo,
												  MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
					if (rs == DialogResult.Yes)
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
						// Reloading replaces the local DataSet with the server's state after the
						// save.
						LoadConfiguration();
					}
					catch (System.Web.Services.Protocols.SoapException e)
					{
						Telleza.SoapUtilities.SoapErrorInfo errInfo = Telleza.SoapUtilities.SoapExceptionParser.ExtractError(e);
						if (errInfo.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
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

        private void EventTransportTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if (eventsGridView.GetFocusedRow() != null && eventsGridView.FocusedRowHandle > -1)
            {
                e.Row["EventConfigurationId"] = eventsGridView.GetFocusedDataRow()["EventConfigurationId"].ToString();
            }
        }

		#region Event Handlers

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
			// A full save is sent with differential false; sendMethod stays 0 when the lookup is
			// hidden.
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

		/// <summary>
		/// Pulls panel edits while switching status, refilters everything and hands the refiltered
		/// events view to the IO panel again.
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
			int ret = SaveAsTemplate();
			if (ret > 0)
			{
				LoadConfiguration();
			}
			Cursor = Cursors.Default;
		}

		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetAvailableDataSourcesInEventConfiguration();

			// Index 1 is the module tab only while that tab exists; without module rights there is
			// no second tab.
			if (tabControl.SelectedTabPageIndex == 1)
				_iopanel.EventsView = _eventConfigurationDataView;
			if (!GlobalTemplateConfigurationMode)
			{
				// In object mode Save as template is visible only on the module tab.
				saveAsTemplateButton.Visible = (tabControl.SelectedTabPage == moduleTabPage);
			}

		}

		/// <summary>
		/// Builds a new event row for the source picked in the available list, with zero limits, no
		/// validity period and Condition 0 when that column exists. The list box is bound to
		/// _clientDataSourceDataView, so its SelectedIndex indexes that view directly.
		/// </summary>
		private void addEventButton_Click(object sender, EventArgs e)
		{
			ConfigurationStatusItem3 item = CurrentConfigStatusItem;
			if (item != null && eventConfigurationAvailableDataListBox.SelectedIndex > -1)
			{
				DataRow row = _eventConfigurationDataView.Table.NewRow();
				DataRowView dataSourceRow = _clientDataSourceDataView[eventConfigurationAvailableDataListBox.SelectedIndex];
				row["EventConfigurationId"] = NewEventConfigurationId(_eventConfigurationDataView);
				row["StatusId"] = item.StatusId;
				row["ConfigurationId"] = item.ConfigurationId;
				row["ClientDataSourceId"] = dataSourceRow["ClientDataSourceId"];
				row["SourceName"] = dataSourceRow["Name"];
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
				// Adding the row raises Table_RowChanged, which writes its parameters into
				// CONFIGURATIONVALUE.
				_eventConfigurationDataView.Table.Rows.Add(row);
				// When the source maps to an IO property, that IO row gets priority 1; afterwards
				// the source leaves the available list.
				int bindingNumber = GetBindingNumber(dataSourceRow["ClientDataSourceId"]);
				if (bindingNumber > -1)
				{
					EventAdded(bindingNumber);
				}
			}
			SetAvailableDataSourcesInEventConfiguration();
			SetEventTransportFilter();
		}

		/// <summary>
		/// Looks up DATASOURCE by ClientDataSourceId, then the mapping row by SourceNameId; for
		/// example a mapping with IOProperty 3 returns 3.
		/// </summary>
		private int GetBindingNumber(object clientDataSourceId)
		{
			int pos = -1;
			if (_dataSourceDataView != null)
			{
				DataRow[] drs = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceId);
				// Unknown data source gives -1; a source with no IO mapping also gives -1.
				if (drs.Length <= 0) return -1;
				object SourceNameId = drs[0]["SourceNameId"];
				drs = _configuration.Tables["FM11IOPROPERTYMAPPING"].DefaultView.Table.Select("DataSourceNameId=" + SourceNameId);
				if (drs.Length > 0)
				{
					pos = Convert.ToInt32(drs[0]["IOProperty"]);
				}
			}
			return pos;
		}

		/// <summary>
		/// Returns Resources.OnRangeExit when there is no data source view or no mapping row, null
		/// for an unknown source or an unknown IOOperand, and otherwise the label for the IOOperand
		/// code of the IO panel row at position IOProperty. It moves _iopanel.BindingSource as a
		/// side effect.
		/// </summary>
		public object GetBindingName(object clientDataSourceId)
		{
			object result = Resources.OnRangeExit;
			if (_dataSourceDataView == null) return result;
			DataRow[] drs = _dataSourceDataView.Table.Select("ClientDataSourceId =" + clientDataSourceId);
			if (drs.Length <= 0) return null;
			object SourceNameId = drs[0]["SourceNameId"];
			drs = _configuration.Tables["FM11IOPROPERTYMAPPING"].DefaultView.Table.Select("DataSourceNameId=" + SourceNameId);
			if (drs.Length > 0)
			{
				int pos = Convert.ToInt32(drs[0]["IOProperty"]);
				_iopanel.BindingSource.Position = pos;
				var rw = _iopanel.BindingSource.Current as DataRowView;
				if (rw != null)
					switch (rw["IOOperand"].ToString())
					{
						case "0":
							result = Resources.OnRangeExit;
							break;
						case "1":
							result = Resources.OnRangeEntrance;
							break;
						case "2":
							result = Resources.OnBoth;
							break;
						case "3":
							result = Resources.Monitoring;
							break;
						case "4":
							result = Resources.Hysteresis;
							break;
						default:
							result = null;
							break;
					}
			}

			return result;
		}

		private void removeEventButton_Click(object sender, EventArgs e)
		{
			if (UserRights.GetInstance().CanConfigureEvents())
			{
				if (_eventConfigurationDataView != null)
				{
					// This is an index into the data source, which is _eventConfigurationDataView,
					// so it can be passed to Delete.
					int focusedRow = eventsGridView.GetFocusedDataSourceRowIndex();
					if (focusedRow < _eventConfigurationDataView.Count && focusedRow >= 0)
					{
						int count = _eventTransportDataView.Count;
						// The transport view is filtered to the focused event, and each delete
						// removes the row from the view, so deleting index 0 Count times removes
						// all of that event's transports.
						for (int i = 0; i < count; ++i)
						{
							_eventTransportDataView.Delete(0);
						}
						_eventConfigurationDataView.Delete(focusedRow);
					}
					SetAvailableDataSourcesInEventConfiguration();

					SetEventTransportFilter();
				}
			}
		}

		private void eventsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			SetEventTransportFilter();
		}

		/// <summary>
		/// Checking the box sets both dates to now and unchecking clears them, which keeps
		/// ValidityPeriod consistent with the rule used at load time.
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
			// Commits the check box at once so the dates and eventsGridView_ShowingEditor see the
			// new value without leaving the cell.
			eventsGridView.PostEditor();
		}

		/// <summary>
		/// The date columns can be edited only while ValidityPeriod is true.
		/// </summary>
		private void eventsGridView_ShowingEditor(object sender, CancelEventArgs e)
		{
			if ((eventsGridView.FocusedColumn.FieldName == "ActiveFrom") || (eventsGridView.FocusedColumn.FieldName == "ActiveTo"))
			{
				bool validityPeriod = Convert.ToBoolean(eventsGridView.GetFocusedRowCellValue("ValidityPeriod"));
				if (!validityPeriod)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Low and High must be present and parse as floating-point numbers in the current culture.
		/// When both fail, the message names High, because it is checked last.
		/// </summary>
		private void eventsGridView_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			if (_eventConfigurationDataView == null) return;
			IFormatProvider nfi = CultureInfo.CurrentCulture;
			string errorColumnTitle = string.Empty;
			string errorColumnValue = string.Empty;
			double value = Double.NaN;
			var row = (DataRowView)e.Row;

			if (row["Low"] == null || row["Low"] == DBNull.Value ||
				!Double.TryParse(row["Low"].ToString(), NumberStyles.Float, nfi, out value))
			{
				errorColumnTitle = Resources.FieldMin;
				errorColumnValue = value.ToString(nfi);
				e.Valid = false;
			}

			value = Double.NaN;
			if (row["High"] == null || row["High"] == DBNull.Value ||
				!Double.TryParse(row["High"].ToString(), NumberStyles.Float, nfi, out value))
			{
				errorColumnTitle = Resources.FieldMax;
				errorColumnValue = value.ToString(nfi);
				e.Valid = false;
			}
			if (!e.Valid)
			{
				e.ErrorText = string.Format(CultureInfo.CurrentCulture, Resources.ErrorInDataGridFieldFormat, errorColumnTitle, errorColumnValue);
			}
		}

		/// <summary>
		/// A row with a known TransportId must have an Address that matches that transport's
		/// Regexp. A row with no TransportId, or an unknown one, passes. On failure the events tab
		/// is brought forward so the grid is visible.
		/// </summary>
		private void eventTransportGridView_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			var row = (DataRowView)e.Row;
			if (row["TransportId"] != DBNull.Value)
			{
				DataRow[] drs = _allEventTransportDataView.Table.Select("TransportId = " + row["TransportId"]);
				if (drs.Length <= 0) return;

				Regex regex = new Regex(drs[0]["Regexp"].ToString());
				if (!regex.IsMatch(row["Address"].ToString()))
				{
					string message = string.Format(CultureInfo.CurrentCulture, Resources.EventTransportError, Resources.EventAddress, row["Address"], Environment.NewLine, drs[0]["Comment"]);
					e.ErrorText = message;
					tabControl.SelectedTabPage = eventsTabPage;
					e.Valid = false;
				}
			}
		}

		private void eventTransportGridView_KeyDown(object sender, KeyEventArgs e)
		{
			// The Delete key removes the focused transport row.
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
			// Save changes sends a differential save, unlike the full save.
			TrySaveConfiguration(true, sendMethod);
		}

		/// <summary>
		/// Moves the IO panel to the row at the given IO property position and sets its priority to
		/// 1.
		/// </summary>
		private void EventAdded(int value)
		{
			_iopanel.BindingSource.Position = value;
			var rw = _iopanel.BindingSource.Current as DataRowView;
			if (rw != null)
			{
				rw["IOPriority"] = 1;
				_iopanel.BindingSource.EndEdit();
			}
		}

		#endregion
		private void ConfigurationForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Detaches the handlers added in the constructor.
			_configurationList.ForEach(c => c.Value.SelectConfigurationPanel -= ConfigurationPanel_SelectConfigurationPanel);
		}
	}
}
