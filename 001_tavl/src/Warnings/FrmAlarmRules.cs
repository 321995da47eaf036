  /*
   * Edits warning rules for one client in a form. The constructor loads one data set of rules,
   * objects, recipients and related tables. It binds those tables to the three grids and to the
   * editors, and builds the list of warning types the user's rights allow. When the user has
   * grouping rights, the object table is rebuilt with one row per group membership.
   * AssignedDataFilter rebuilds the per-rule binding sources for _selectedRuleId and refreshes
   * check states and editors. BindingSourcesUpdateTextFields copies the current rule row into the
   * editors and shows the layout items for its warning type.
   */
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Diagnostics.CodeAnalysis;
  using System.Globalization;
  using System.Linq;
  using System.Windows.Forms;
  
  using DevExpress.Utils;
  using DevExpress.XtraBars;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors.Repository;
  using DevExpress.XtraLayout;
  using tavl.Properties;
  using Telleza.Common;
  using Telleza.Common.Track;
  using SessionData = tavl.SessionData;
  
  namespace tavl.Warnings
  {
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class FrmAlarmRules : XtraForm
    {
    #region Private members
      // ReSharper disable FieldCanBeMadeReadOnly.Local
  
      #region Fields
      private DataSet _groupDataSet;
      /// <summary>
      /// Binds the ALARMRULE table of _frmAlarmRulesDataSet to the rules grid. Its Current row is
      /// the one BindingSourcesUpdateTextFields reads into the editors.
      /// </summary>
      private readonly BindingSource _rulesBindingSource;
      /// <summary>
      /// Replaced on each AssignedDataFilter call with a new source over ARULEOBJECT, filtered to
      /// the selected rule; the two fields below are rebuilt the same way for recipients and
      /// maintenance services.
      /// </summary>
      private BindingSource _ruleObjectsBindingSource;
      private BindingSource _ruleRecipientsBindingSource;
      private BindingSource _ruleMaintenanceServiceBindingSource;
      /// <summary>
      /// Binds the OBJECT table, which the constructor extends with Assigned and GroupId columns
      /// and, under grouping rights, refills with one row per group membership.
      /// </summary>
      private readonly BindingSource _objectsBindingSource;
      private readonly BindingSource _recipientsBindingSource;
      private readonly BindingSource _groupBindingSource;
      private WarningRecipientExplorer _warningRecipientExplorer;
      /// <summary>
      /// The working data set for the client. Every binding source in this form except
      /// _groupBindingSource reads from it.
      /// </summary>
      private readonly DataSet _frmAlarmRulesDataSet;
      /// <summary>
      /// Schema-only copy of the working set, with constraints and relations removed, so rows can
      /// be added to it without key or parent checks.
      /// </summary>
      private readonly DataSet _newAlarmRulesDataSet;
      private bool _isDeleting;
      private bool _creatingNewRow;
      /// <summary>
      /// Raised only around AcceptChanges in AssignedDataFilter, so handlers that see it can skip
      /// work caused by that reset.
      /// </summary>
      private bool _rejectingChanges;
      /// <summary>
      /// -1 until a rule is chosen. AssignedDataFilter then builds the filter "WarningRuleId = -1",
      /// which matches no rule rows.
      /// </summary>
      private int _selectedRuleId = -1;
      private bool _newRowNotSaved;
      private string _originalSelections = "";
      private bool _ruleGridInCreateNewMode;
      private bool _isSaved = true;
      private bool _dirty;
      /// <summary>
      /// Maps each data source name to (ClientDataSourceId, Type) for the client. The combo box
      /// lists only the names, so lookups go through this map. ToDictionary throws if two sources
      /// share a name.
      /// </summary>
      private readonly IDictionary<string, KeyValuePair<int, int>> _availableDataSources;
      /// <summary>
      /// Starts with NoDataTimeout and Event; the constructor appends further types by rights.
      /// Entry 0 is the fallback type in BindingSourcesUpdateTextFields.
      /// </summary>
      private readonly KeyValuePair<int, string>[] _availableWarningTypes = {
                                                        KeyValuePair.Create((int)WarningType.NoDataTimeout, Resources.Warning_NoDataTimeout),
                                                        KeyValuePair.Create((int)WarningType.Event, Resources.Warning_Event)
                                                            };
      /// <summary>
      /// Which layout items belong to each warning type. Built after InitializeComponent so the
      /// arrays hold the created controls.
      /// </summary>
      private readonly IDictionary<WarningType, LayoutItem[]> _warningControls;
      /// <summary>
      /// Layout items currently shown for the selected type; empty until a type is shown.
      /// </summary>
      private LayoutItem[] _visibleWarningControls = new LayoutItem[0];
  
      protected bool NewAdded { get; set; }
  
      #endregion
  
      #region Components
  
      private System.ComponentModel.IContainer components;
      private BindingSource bindingSource1;
      private TextBox nameTextBox;
      private TextBox commentTextBox;
      private DataGridView rulesDataGridView;
      private BarManager barManager1;
      private Bar bar1;
      private BarDockControl barDockControlTop;
      private BarDockControl barDockControlBottom;
      private BarDockControl barDockControlLeft;
      private BarDockControl barDockControlRight;
      private BarButtonItem addNewBarButtonItem;
      private BarButtonItem deleteBarButtonItem;
      private BarButtonItem saveBarButtonItem;
      private BarEditItem groupBarEditItem;
      private RepositoryItemLookUpEdit groupRepositoryItemLookUpEdit;
      private BarStaticItem groupBarStaticItem;
      private Bar objectsBar;
      private BarStaticItem objectsBarStaticItem;
      private BarButtonItem selectAllObjectsBarButtonItem;
      private BarButtonItem unselectAllObjectsBarButtonItem;
      private StandaloneBarDockControl recipientsStandaloneBarDockControl;
      private Bar recipientsBar;
      private BarStaticItem recipientsBarStaticItem;
      private BarButtonItem selectAllRecipientsBarButtonItem;
      private BarButtonItem unselectAllRecipientsBarButtonItem;
      private BarButtonItem barButtonItem1;
      private BarButtonItem editRecipientsBarButtonItem;
      private BarStaticItem barStaticItem1;
      private DataGridView objDataGridView;
      private StandaloneBarDockControl objectsStandaloneBarDockControl;
      private DataGridView recDataGridView;
      private LookUpEdit typeLookUpEdit;
      private LayoutControl mainLayoutControl;
      private LayoutControlGroup mainLayoutControlGroup;
      private LayoutControlItem rulesDataGridViewLayoutControlItem;
      private SplitterItem splitterItem1;
      private LayoutControlItem objectsBarLayoutControlItem;
      private LayoutControlItem objectsListLayoutControlItem;
      private SplitterItem splitterItem2;
      private LayoutControlItem recipientsBarLayoutControlItem;
      private LayoutControlItem recipientsListLayoutControlItem;
      private LayoutControlGroup propertiesLayoutControlGroup;
      private LayoutControlItem nameLayoutControlItem;
      private LayoutControlItem commentLayoutControlItem;
      private LayoutControlItem typeLayoutControlItem;
      private WarningRulesCanParameters warningRulesCanParameters;
      private LayoutControlItem canSettingsLayoutControlItem;
      private LookUpEdit timeZoneLookUpEdit;
      private LayoutControlItem timeZoneLayoutControlItem;
      private ButtonEdit workTimeButtonEdit;
      private LayoutControlItem workTimeLayoutControlItem;
      private CheckedListBoxControl serviceCheckedListBoxControl;
      private LayoutControlItem servicesLayoutControlItem;
      private LayoutControlItem alarmMessageLayoutControlItem;
      private LayoutControlItem expirationMessageLayoutControlItem;
      private CheckEdit receiveAlarmCheckEdit;
      private CheckEdit receiveExpirationCheckEdit;
      private LayoutControlItem receiveAlarmLayoutControlItem;
      private LayoutControlItem receiveExpirationLayoutControlItem;
      private TextEdit eventMessageTextEdit;
      private LayoutControlItem eventMessageLayoutControlItem;
      private LayoutControlGroup Root;
      private LayoutControl layoutControl1;
      private CheckEdit eventSendToConsoleCheckEdit;
      private LayoutControlItem eventSendConsoleLayoutControlItem;
      private ComboBoxEdit eventClientDataSourceComboBoxEdit;
      private LayoutControlItem eventClientDataSourcelayoutControlItem;
      private CheckEdit eventIncludeAllObjectsCheckEdit;
      private LayoutControlItem eventIncludeAllObjectsLayoutControlItem;
      private LabelControl helpTextLabelControl;
      private LayoutControlItem helpTextLayoutControlItem;
      // ReSharper restore FieldCanBeMadeReadOnly.Local
      #endregion
  
      #endregion
      public FrmAlarmRules()
        {
              // Must run first: CreateWarningControls copies the layout item fields into arrays,
              // and before this call those fields are still null.
              InitializeComponent();
              _warningControls = CreateWarningControls();
              InitTimeZoneLookUpEdit();
              warningRulesCanParameters.DataChanged += OnParametersPanelValueChanged;
  
            //setup gridviews
          rulesDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
          // Columns come from the designer; auto-generation would add a column for every table
          // column, including the Assigned and GroupId columns added below.
          rulesDataGridView.AutoGenerateColumns = false;
  
          //setup object datagridview
  
          objDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
          objDataGridView.AutoGenerateColumns = false;
  
          //setup recipient datagridview
          recDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
          recDataGridView.AutoGenerateColumns = false;
  
              // A user client of -1 falls back to TrackData.ClientId; every query below uses this
              // id.
              int client = SessionData.ClientContext.User.Client == -1 ? TrackData.ClientId : SessionData.ClientContext.User.Client;
          _frmAlarmRulesDataSet = GetAlarmRulesDataSet(client);
          // The maintenance services list is sorted by Code. It shows each Code and returns
          // MaintenanceServiceId as its value.
          DataSet maintenanceSevicesDataSet = SessionData.Service.GetClientMaintenanceServices(client);
          BindingSource maintenanceServicesBindingSource = new BindingSource
                                                               {
                                                                   DataSource = maintenanceSevicesDataSet,
                                                                   DataMember = "MaintenanceService",
                                                                   Sort = "Code ASC"
                                                               };
          serviceCheckedListBoxControl.DataSource = maintenanceServicesBindingSource;
          serviceCheckedListBoxControl.DisplayMember = "Code";
          serviceCheckedListBoxControl.ValueMember = "MaintenanceServiceId";
          // DataTable.Select with a filter such as "ClientId=12". The short Type column is widened
          // to int in the map value.
          _availableDataSources = SessionData.ClientContext.Generic.Tables["ClientDataSource"]
              .Select(string.Concat("ClientId=", client))
              .Select(x => new KeyValuePair<string, KeyValuePair<int, int>>(
                    x.Field<string>("Name"), new KeyValuePair<int, int>(x.Field<int>("ClientDataSourceId"), (int)x.Field<short>("Type"))))
              .ToDictionary(x => x.Key, x => x.Value);
          eventClientDataSourceComboBoxEdit.Properties.Items.AddRange(_availableDataSources.Keys.ToArray());
          // Clone copies schema only, so the new-rules set starts with no rows.
          _newAlarmRulesDataSet = _frmAlarmRulesDataSet.Clone();
          _newAlarmRulesDataSet.DropConstraints();
          _newAlarmRulesDataSet.Relations.Clear();
  
          _rulesBindingSource = new BindingSource
                                    {
                                        DataSource = _frmAlarmRulesDataSet,
                                        DataMember = "ALARMRULE"
                                    };
          rulesDataGridView.DataSource = _rulesBindingSource;
  
          _objectsBindingSource = new BindingSource
                                      {
                                          DataSource = _frmAlarmRulesDataSet,
                                          DataMember = "OBJECT",
                                      };
          // These columns are not bound to the server schema. Columns.Add throws if a column of
          // the same name is already loaded.
          _frmAlarmRulesDataSet.Tables["OBJECT"].Columns.Add("Assigned", typeof(bool));
          _frmAlarmRulesDataSet.Tables["OBJECT"].Columns.Add("GroupId", typeof(int));
          objDataGridView.DataSource = _objectsBindingSource;
  
          // Rebuilds the object table so each enabled object appears once per group it belongs to.
          // For example, object 7 in groups 2 and 5 becomes two rows, with GroupId 2 and 5, and an
          // object in no group gets one row with a null GroupId. Objects whose Enabled is false or
          // null are dropped. If there is no GroupObject table, no row passes and the table ends
          // up empty. "Object" finds "OBJECT" because table lookup by name ignores case when only
          // one table matches.
          if (UserRights.GetInstance().GroupingEnabled())
          {
            _frmAlarmRulesDataSet.BeginLoadData();
            _frmAlarmRulesDataSet.BeginInit();
            DataTable objTable = _frmAlarmRulesDataSet.Tables["Object"];
            DataTable goTable = _frmAlarmRulesDataSet.Tables["GroupObject"];
            // The clone's constraints are cleared so the same ObjectId can repeat across group
            // rows.
            DataTable dtNew = objTable.Clone();
            dtNew.BeginLoadData();
            dtNew.Constraints.Clear();
            dtNew.SetPrimaryKey();
            foreach (DataRow row in objTable.AsEnumerable())
            {
              if (row.Field<bool?>("Enabled") == true && goTable != null)
              {
                DataRow row1 = row;
                // A linear scan of GroupObject for each object, so the cost grows with objects
                // times memberships.
                DataRow[] goRows = goTable.AsEnumerable().Where(x => Equals(x["ObjectId"], row1["ObjectId"])).ToArray();
                if (goRows.Length == 0)
                {
                  DataRow newRow = dtNew.NewRow();
                  CopyAllColumns(row, ref newRow);
                  newRow["GroupId"] = DBNull.Value;
                  dtNew.Rows.Add(newRow);
                }
                else
                {
                  foreach (DataRow goRow in goRows)
                  {
                    DataRow newRow = dtNew.NewRow();
                    CopyAllColumns(row, ref newRow);
                    newRow["GroupId"] = goRow["GroupId"];
                    dtNew.Rows.Add(newRow);
                  }
                }
              }
            }
            dtNew.EndLoadData();
            // Rows, relations and constraints are removed before the merge; otherwise the repeated
            // ObjectIds would break the old key and the child relations.
            objTable.Rows.Clear();
            _frmAlarmRulesDataSet.Relations.Clear();
            _frmAlarmRulesDataSet.DropConstraints();
            objTable.SetPrimaryKey();
            // preserveChanges false lets incoming values overwrite existing ones. AddWithKey
            // brings in any columns and key missing from the target.
            objTable.Merge(dtNew, false, MissingSchemaAction.AddWithKey);
            _frmAlarmRulesDataSet.EndInit();
            _frmAlarmRulesDataSet.EndLoadData();
          }
  
          _recipientsBindingSource = new BindingSource
                                         {
                                             DataSource = _frmAlarmRulesDataSet
                                         };
          // Assigned is added before the DataMember is set, so the binding already sees the column
          // when it attaches to the table.
          _frmAlarmRulesDataSet.Tables["RECIPIENT"].Columns.Add("Assigned", typeof(bool));
          _recipientsBindingSource.DataMember = "RECIPIENT";
          recDataGridView.DataSource = _recipientsBindingSource;
  
          // Only the member name is set here; the lookup shows no groups until a DataSource is
          // given.
          _groupBindingSource = new BindingSource
                                    {
                                        DataMember = "Group",
                                    };
          groupBarStaticItem.Caption = Resources.GroupToolStripLabelText;
          groupBarEditItem.SuperTip = new SuperToolTip();
          groupBarEditItem.SuperTip.Items.AddTitle(Resources.GroupToolStripLabelText);
          groupRepositoryItemLookUpEdit.DisplayMember = "Name";
          groupRepositoryItemLookUpEdit.ValueMember = "GroupId";
          groupRepositoryItemLookUpEdit.DataSource = _groupBindingSource;
          groupRepositoryItemLookUpEdit.Columns.Add(new LookUpColumnInfo("Name"));
          groupBarEditItem.EditValueChanged += OnGroupBarEditItemValueChanged;
  
          // Each right grows the array and writes to its last slots. With all three rights the
          // list holds 6 types: NoDataTimeout, Event, PouringOff, Filling, EngineWorkTime,
          // MaintenanceService.
          if (UserRights.GetInstance().CanUsePouringOffAlarmRules())
          {
            Array.Resize(ref _availableWarningTypes, _availableWarningTypes.Length + 2);
            _availableWarningTypes[_availableWarningTypes.Length - 2] =
                  KeyValuePair.Create((int)WarningType.PouringOff, Resources.Warning_PouringOff);
            _availableWarningTypes[_availableWarningTypes.Length - 1] =
                  KeyValuePair.Create((int)WarningType.Filling, Resources.Warning_Filling);
          }
  
          if (UserRights.GetInstance().CanUseEngineWorkTimeWarningRules())
          {
            Array.Resize(ref _availableWarningTypes, _availableWarningTypes.Length + 1);
            _availableWarningTypes[_availableWarningTypes.Length - 1] =
                  KeyValuePair.Create((int)WarningType.EngineWorkTime, Resources.Warning_EngineWorkTime);
          }
  
          if (UserRights.GetInstance().CanUseMaintenanceServices())
          {
            Array.Resize(ref _availableWarningTypes, _availableWarningTypes.Length + 1);
            _availableWarningTypes[_availableWarningTypes.Length - 1] =
                  KeyValuePair.Create((int)WarningType.MaintenanceService, Resources.Warning_MaintenanceService);
          }
  
          // Receives the final list, so the order of the appends above sets the order the user
          // sees.
          typeLookUpEdit.Initialize(_availableWarningTypes);
      }
  
      private void InitTimeZoneLookUpEdit()
      {
          // Sorted by base UTC offset; OrderBy is stable, so zones with equal offsets keep the
          // system order. The display name is shown and the zone Id is stored as the value.
          KeyValuePair<string, string>[] timeZoneIds = TimeZoneInfo.GetSystemTimeZones()
              .OrderBy(x => x.BaseUtcOffset)
              .Select(x => KeyValuePair.Create(x.DisplayName, x.Id)).ToArray();
          timeZoneLookUpEdit.Properties.DataSource = timeZoneIds;
          timeZoneLookUpEdit.Properties.DisplayMember = "Key";
          timeZoneLookUpEdit.Properties.ValueMember = "Value";
          timeZoneLookUpEdit.Properties.ShowHeader = false;
          timeZoneLookUpEdit.Properties.Columns.Clear();
          timeZoneLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Key"));
      }
  
      /// <summary>
      /// Types mapped to an empty array show no extra items. NoDataTimeout and Event share the time
      /// zone and work time items, and the G-force types share only the CAN settings panel.
      /// </summary>
      private IDictionary<WarningType, LayoutItem[]> CreateWarningControls()
      {
          return new Dictionary<WarningType, LayoutItem[]>
                     {
                         { WarningType.SupplyVoltage, new LayoutItem[0] },
                         { WarningType.BatteryVoltage, new LayoutItem[0] },
                         { WarningType.GpsAntennaCutOff, new LayoutItem[0] },
  
                         { WarningType.GSMAntennaCutOff, new LayoutItem[0] },
  
                         { WarningType.GSMJamming, new LayoutItem[0] },
                         { WarningType.GPSJamming, new LayoutItem[0] },
  
                         { WarningType.SOS, new LayoutItem[0] },
                         { WarningType.PowerCutOff, new LayoutItem[0] },
                         { WarningType.PowerConnected, new LayoutItem[0] },
                         { WarningType.Towing, new LayoutItem[0] },
                         { WarningType.Dragging, new LayoutItem[0] },
                         { WarningType.ExcessiveIdling, new LayoutItem[0] },
                         { WarningType.NoDataTimeout, new [] { canSettingsLayoutControlItem,timeZoneLayoutControlItem,workTimeLayoutControlItem } },
                         { WarningType.PouringOff, new LayoutItem[0] },
                         { WarningType.GDistance, new[] { canSettingsLayoutControlItem } },
                         { WarningType.GReverseDistance,  new[] { canSettingsLayoutControlItem } },
                         { WarningType.GOffBalance, new[] { canSettingsLayoutControlItem } },
                         { WarningType.MaxSpeed, new LayoutItem[0] },
                         { WarningType.AverageSpeed, new LayoutItem[0] },
                         { WarningType.EngineWorkTime, new LayoutItem[0] },
                         { WarningType.Filling, new LayoutItem[0] },
                         { WarningType.MaintenanceService, new[]{servicesLayoutControlItem,receiveAlarmLayoutControlItem,alarmMessageLayoutControlItem,receiveExpirationLayoutControlItem,expirationMessageLayoutControlItem}},
                         {WarningType.Event,new[]{workTimeLayoutControlItem,timeZoneLayoutControlItem,eventMessageLayoutControlItem,eventSendConsoleLayoutControlItem,eventIncludeAllObjectsLayoutControlItem,eventClientDataSourcelayoutControlItem,helpTextLayoutControlItem}},
                     };
      }
  
      /// <summary>
      /// Points the rule-object, rule-recipient and rule-service sources at the selected rule and
      /// refreshes check states and editors. All of this runs between RemoveEventsHandler and
      /// AddEventsHandler. With saveChanges true, the data set's pending edits are committed
      /// locally as accepted.
      /// </summary>
      private void AssignedDataFilter(bool saveChanges)
      {
          RemoveEventsHandler();
          // Invariant culture keeps the number text the same on every locale, e.g. "WarningRuleId
          // = 42".
          string filter = string.Format(CultureInfo.InvariantCulture, "WarningRuleId = {0}", _selectedRuleId);
          _ruleObjectsBindingSource = new BindingSource
          {
              DataSource = _frmAlarmRulesDataSet,
              DataMember = "ARULEOBJECT",
              Filter = filter
          };
          _ruleRecipientsBindingSource = new BindingSource
          {
              DataSource = _frmAlarmRulesDataSet,
              DataMember = "ARULERECIPIENT",
              Filter = filter
          };
          _ruleMaintenanceServiceBindingSource = new BindingSource
          {
              DataSource = _frmAlarmRulesDataSet,
              DataMember = "ARULEMAINTENANCESERVICE",
              Filter = filter
          };
          // The three refresh calls come before the optional AcceptChanges, so their edits are the
          // ones that step accepts.
          BindingSourcesCheckUncheckAssignedObjects();
          BindingSourceCheckUncheckAssignedMaintenanceServices();
          BindingSourcesUpdateTextFields();
  
          // When saveChanges is true, every pending change in the data set is accepted. This
          // includes the check-state updates just made, so they are no longer counted as edits.
          // Accepting resets the tables, which under Mono raises the rules' PositionChanged; the
          // guard of RejectChanges keeps its handler from calling back in here without end.
          if (saveChanges)
          {
              _rejectingChanges = true;
              _frmAlarmRulesDataSet.AcceptChanges();
              _rejectingChanges = false;
          }
          AddEventsHandler();
      }
  
      /// <summary>
      /// If there is no current rule, Current is null and the first cast throws
      /// NullReferenceException. If Type is not a boxed int, the unboxing cast throws. In either
      /// case the catch sets the type editor to the first available type. Editors already filled
      /// before the throw keep their new values.
      /// </summary>
      private void BindingSourcesUpdateTextFields()
      {
          try
          {
              nameTextBox.Text = ((DataRowView)_rulesBindingSource.Current).Row["Name"].ToString();
              commentTextBox.Text = ((DataRowView)_rulesBindingSource.Current).Row["Comment"].ToString();
              GetSettings();
              // Unboxing to int only works if the Type column stores Int32; a DBNull or another
              // numeric type goes to the catch.
              var type = (int)((DataRowView)_rulesBindingSource.Current).Row["Type"];
              // Layout items for the type are shown before SetData, so the CAN panel is visible
              // when it receives the row.
              ShowWarningTypeControls((WarningType)type);
              warningRulesCanParameters.SetData(((DataRowView)_rulesBindingSource.Current).Row);
              typeLookUpEdit.EditValue = type;
              UpdateWorkTimeInfo();
          }
          catch
          {
              // Falls back to NoDataTimeout, the first entry of _availableWarningTypes.
              typeLookUpEdit.EditValue = _availableWarningTypes[0].Key;
          }
      }
    }
  }
