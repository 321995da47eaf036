/*
 * Shows the tracked objects of the current client in a DevExpress grid, and a side grid of
 * placemarks that can be toggled as pushpins on the map. The constructor wires the form to
 * MainForm, the app settings and the web service's async completion events, then builds column
 * providers that depend on user rights. ShowObjectList reloads the object table, rebuilds the
 * menus, refreshes the grid and puts the selection back on the previously selected object.
 * SetBindingSource builds a new binding source from _objectsTable, removing rows for key filters
 * and marking timed-out objects, then shares it with the maps manager.
 * SetObjectsBindingSourceFilter then narrows that source to the chosen local group.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.Win32;
using Jalterex.Avl;
using Jalterex.Gps;
using Jalterex.IO;
using Jalterex.Logging;
using Jalterex.Windows;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Properties;
using tavl.WebRef;
using DevExpress.XtraBars.Localization;
using Pushpin = Jalterex.Mapping.Pushpin;

namespace tavl.UserControls
{
    /// <summary>
    ///   XtraForm, showing list of objects
    /// </summary>
    public sealed partial class FrmObjects : XtraForm
    {
        /// <summary>
        /// Tolerance in degrees used when matching a placemark pushpin's coordinates against the
        /// clicked placemark row.
        /// </summary>
        private const double Epsilon = 1E-06;

        /// <summary>
        /// Registry key the object grid layout is restored from in the constructor when
        /// RememberWindowsLayout is on.
        /// </summary>
        private const string MainLayoutRegistryKey = @"Teltonika\ObjectForm\MainLayout";

        #region FIELDS

        private BarSubItem _sendCommandToSingleObjectBarSubItem;

        private BarSubItem _localGroupingBarSubItem;

        private BarSubItem _trailerBarSubItem;

        private BarSubItem _alarmBarSubItem;

        private BarCheckItem[] _localGroupingBarCheckItems;

        private BarButtonItem _sendCommandToMultipleObjectBarButtonItem;

        private BarButtonItem _sendGprsCommandBarButtonItem;

        private BarButtonItem _createCameraImageBarButtonItem;

        private BarSubItem _revGeoDataSourceBarSubItem;

        private BarEditItem _revGeoDataSourceEditItem;

        private BarButtonItem _objectSettingsBarButtomItem;

        private BarButtonItem _objectCommandsBarButtomItem;

        private BarButtonItem _firmwareListBarButtonItem;

        private readonly IList<IObjectColumnsProvider> _objectColumnsProviders;

        private bool _mapEventsRegistered;

        /// <summary>
        /// Last messages dataset; SetBindingSource reads its "ObjectKey" and "TIMEOUTSTATUS"
        /// tables, and ShowCurrentObjectOnMap treats null as not yet loaded.
        /// </summary>
        private DataSet _lastObjectMessages;

        /// <summary>
        /// Source table for the object list; SetBindingSource works on a copy of it only when key
        /// filtering removes rows.
        /// </summary>
        private DataTable _objectsTable;

        /// <summary>
        /// Its "LOCALGROUPOBJECT" table maps ObjectId to LocalGroupId, and is read both for the
        /// list filter and for the local group check items.
        /// </summary>
        private DataSet _localGroupingDataSet;

        private DataSet _tempObjectsListDataSet;

        private ObjectListMode _tempObjectListMode;

        private List<int> _objectIdsToUpdate;

        private long[] _objLatestMessageIds;

        /// <summary>
        /// ObjectId of the current object; ShowObjectList uses it to find and reselect the same
        /// object after a reload.
        /// </summary>
        private int _selectedObjectId;

        private IList<int> _allSelectedIds;

        /// <summary>
        /// Key ids that an object must have every one of to stay in the list built by
        /// SetBindingSource.
        /// </summary>
        private IList<int> _filterKeyIds;

        /// <summary>
        /// Binding position restored by SetBindingSource; ShowObjectList sets it to -1 when the
        /// selected object is no longer in the grid.
        /// </summary>
        private int _selectedObjectIndex;

        private bool _currentChanged;

        private bool _multiSelectActive;

        /// <summary>
        /// Replaced by a new instance on every SetBindingSource call and shared with the maps
        /// manager.
        /// </summary>
        private BindingSource _objectsBindingSource;

        private ObjectListMode _objectListMode;

        private bool _showOnMapOptionFlag;

        private bool _paintingObjectsOnMap;

        private bool _refreshing;

        private bool _clearObjectList;

        private bool _autoRefreshMode;

        private bool _showZoneNamesChanged;

        private bool _geofencingAlwaysShow;

        private bool _mapSymbolSizeChaged;

        private readonly AutoRefreshManager _autoRefreshManager;

        /// <summary>
        /// SMS command tables cached per object id.
        /// </summary>
        private readonly Dictionary<int /* objectId */, DataTable> _smsCommands
            = new Dictionary<int /* objectId */, DataTable>();

        private bool _refreshEnabled = true;

        private bool _repaintObjectsOnMap = true;

        private int _currentClientId = -1;

        private int _currentSelectedGroupId = (int)SpecialGroups.AllObjects;

        /// <summary>
        ///   Hold objects that initialy are hidden.
        /// </summary>
        private readonly IList<GridColumn> _initiallyHiddenColumns = new List<GridColumn>();


        private GridView objectsGridView;

        private GridColumn statusGridColumn;

        private GridColumn alarmGridColumn;

        private GridColumn numberGridColumn;

        private GridColumn dateTimeGridColumn;

        private GridColumn speedGridColumn;

        private GridColumn commentGridColumn;

        private GridControl objectGridControl;

        private ImageList smallImageList;

        private RepositoryItemImageComboBox statusGridColumnRepositoryItemImageComboBox;

        private PopupMenu objectPopupMenu;

        private SplitContainerControl mainSplitContainerControl;

        private GridControl placemarkGridControl;

        private GridView placemarksGridView;

        private Telleza.Reporting.VehicleLogbookDaily vehicleLogbookDaily1;

        public System.Windows.Forms.Timer TimerRefreshAlarms;

        private RepositoryItemImageComboBox alarmStatusRepositoryItemImageComboBox;

        private ImageList alarmSmallImageList;

        #endregion FIELDS

        #region PUBLIC METHODS

        /// <summary>
        /// Subscribes to MainForm.Instance events, so the main form singleton must exist before
        /// this form is built.
        /// </summary>
        public FrmObjects()
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("ObjectXtraForm constructor started...");
            }
            this.InitializeComponent();

            // Binds the alarm column to the AlarmStatus field under a localized header.
            alarmGridColumn.FieldName = "AlarmStatus";
            alarmGridColumn.Caption = Resources.AlarmStatusColumnHeaderText;

            MainForm.Instance.FrmOptionsClosed += FrmOptions_FormClosed;
            MainForm.Instance.SelectedClientChanged += MainFormInstance_SelectedClientChanged;
            MainForm.Instance.AsyncOperationCancelled += Instance_AsyncOperationCancelled;
            AppConfig.Default.PropertyChanged += Default_PropertyChanged;

            mainSplitContainerControl.PanelVisibility = SplitPanelVisibility.Panel1;
            objectsGridView.CustomDrawRowIndicator += OnObjectsGridViewCustomDrawRowIndicator;
            objectsGridView.DoubleClick += objectsGridView_DoubleClick;
            objectsGridView.RowClick += objectsGridView_RowClick;

            // When the filtered client differs from the current one, the saved list of shown
            // objects is cleared so another client's choice is not reused.
            if (AppConfig.Default.LastFilteredClient != TrackData.ClientId)
            {
                AppConfig.Default.LastFilteredClient = TrackData.ClientId;
                AppConfig.Default.ShowedObjects = null;
            }
            _objectColumnsProviders = CreateObjectColumnProviders();

            // Value sort mode orders these image-combo columns by their underlying values rather
            // than by display text.
            statusGridColumn.SortMode = ColumnSortMode.Value;
            alarmGridColumn.SortMode = ColumnSortMode.Value;

            //Default object list sort order by date.
            dateTimeGridColumn.SortOrder = ColumnSortOrder.Descending;

            // The layout is restored only after the columns and the default sort order are set up
            // above.
            if (AppConfig.Default.RememberWindowsLayout)
            {
                objectsGridView.RestoreLayoutFromRegistry(MainLayoutRegistryKey);
            }
            // The placemark service is optional; its handler and the placemark grid setup further
            // down happen only when it exists.
            if (SessionData.PlacemarksService != null)
            {
                SessionData.PlacemarksService.GetPlacemarksCompleted += PlacemarksServiceGetPlacemarksCompletedAsync;
            }

            // Results of async calls to the object service arrive through these completion
            // handlers.
            SessionData.Service.GetClientLastMsgCompleted += MtsGetClientLastMsgCompletedAsync;
            SessionData.Service.GetClientLastMsgDiffCompleted += MtsClientLastMsgDiffCompletedAsync;
            SessionData.Service.GetClientLastMsgByFilterCompleted += ObjectsService_GetClientLastMsgByFilterCompleted;
            SessionData.Service.GetObjectsByLastRecordInPeriodOfTimeCompleted += ObjectsService_GetObjectsByLastRecordInPeriodOfTimeCompleted;
            SessionData.Service.GetObjectsFilterLessDataCompleted += ObjectsService_GetObjectsFilterLessDataCompleted;
            SessionData.Service.GetObjectsFilterNoSmsCompleted += ObjectsService_GetObjectsFilterNoSmsCompleted;
            SessionData.Service.ReadLastAlarmsCompleted += ws_ReadLastAlarmsCompleted;
            SessionData.Service.ConfirmHelpSentCompleted += ws_ConfirmHelpSentCompleted;
            SessionData.Service.ConfirmAlarmEventLogCompleted += ws_ConfirmAlarmEventLogCompleted;

            InitPopupMenu(objectPopupMenu);

            PaintObjectsOnMapCompleted += FrmObjects_PaintObjectsOnMapCompleted;

            if (SessionData.PlacemarksService != null)
            {
                placemarksGridView.RowCellClick += OnPlacemarksGridViewRowCellClick;
                placemarksGridView.CustomColumnDisplayText += placemarksGridView_CustomColumnDisplayText;

                // Clicks on cells of this Title column are the ones
                // OnPlacemarksGridViewRowCellClick acts on, through its FieldName check.
                placemarksGridView.Columns.Add(new GridColumn
                {
                    Name = "placemarkTitleColumn",
                    FieldName = "Title",
                    Caption = Resources.Placemark,
                    Visible = true
                });
                placemarksGridView.Columns.Add(new GridColumn
                {
                    Name = "placemarkStatusColumn",
                    Caption = Resources.PlacemarkStatusColumnHeader,
                    FieldName = "Status",
                    Visible = true
                });
            }


            // Cached here so later option changes can be compared against the value in effect when
            // the form was built.
            _showOnMapOptionFlag = AppConfig.Default.ShowObjectsNumbersInMap;


            // The map asks CanShowObjectOnMap for each object before drawing it.
            tavl.Mapping.MapsManager.Default.FilterObjects += CanShowObjectOnMap;
            MainForm.Instance.FormClosing += OnFormClosing;

            // The refresh manager calls DoRefresh back on each automatic refresh.
            _autoRefreshManager = new AutoRefreshManager(DoRefresh);
            AutoRefreshManager.Initialize(AutoRefreshManager);


            if (Log.IsDebugEnabled)
            {
                Log.Debug("ObjectXtraForm constructor OK.");
            }
        }

        /// <summary>
        /// Hides a trailer on the map while it is attached to an object; detached trailers and all
        /// other objects are shown.
        /// </summary>
        private static bool CanShowObjectOnMap(int objectId)
        {
            if (TrailersService.IsTrailer(objectId)
                && TrailersService.IsAttachedToObject(objectId))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds column providers in a fixed order (service status, today's and this month's
        /// distance, reverse geocoding, trailer state, zones), each only when the user has the
        /// matching right; the zones provider is always added. The result is an array, so the list
        /// is fixed in size.
        /// </summary>
        private static IList<IObjectColumnsProvider> CreateObjectColumnProviders()
        {
            var providers = new List<IObjectColumnsProvider>();

            if (UserRights.GetInstance().CanReadServiceHistory())
            {
                providers.Add(new ServiceStatus());
            }
            if (UserRights.GetInstance().CanUseDrivenObjectDistanceInfo())
            {
                providers.Add(new DrivenDistanceInfoToday());
                providers.Add(new DrivenDistanceInfoThisMonth());
            }

            if (UserRights.GetInstance().CanUseRevGeoNearestPlaces()
                || UserRights.GetInstance().CanUseRevGeoNearestPlacesDetailed())
            {
                providers.Add(new RevGeoInfo());
            }

            if (UserRights.GetInstance().CanUseTrailers())
            {
                providers.Add(new ObjectTrailerStateProvider());
            }

            providers.Add(new ZonesColumnsProvider());

            return providers.ToArray();
        }

        /// <summary>
        /// Clears the indicator image and, when numbering is on, shows a 1-based position; for
        /// example, row handle 0 is drawn as "1".
        /// </summary>
        private static void OnObjectsGridViewCustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                e.Info.ImageIndex = -1;
                if (AppConfig.Default.ShowObjectListNumbering)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Toggles a pushpin for the clicked placemark: it centers the map on the placemark,
        /// removes a matching pin if one exists, and otherwise adds a new one. The IDC_SHOW menu
        /// check then reflects whether a pin is now shown.
        /// </summary>
        private async void OnPlacemarksGridViewRowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                if (MultipleClickCheck())
                {
                    // Reset timer for triple clicks
                    MultipleClicksTimer.Interval = 500;
                    MainForm.Instance.PleaseWaitOn();
                    if (e.Column.FieldName == "Title" && placemarkGridControl.DataSource != null)
                    {
                        if (SessionData.Client != null && SessionData.Service != null)
                        {
                            // Flags the show-on-map menu item as being updated while the pins
                            // change, and clears the flag when the change is done.
                            ShowOnMapMenuItemDirty = true;
                            int rowHandle = e.RowHandle;
                            DataRow plRow = ((DataRowView)((GridView)sender).GetRow(rowHandle)).Row;
                            // Coordinates are parsed with the configured coordinate culture, so
                            // the decimal separator must match that culture rather than the UI
                            // culture.
                            double lat = Convert.ToDouble(plRow["Lat"], CultureInfo.GetCultureInfo(AppConfig.CoordinateParserCulture));
                            double lng = Convert.ToDouble(plRow["Lng"], CultureInfo.GetCultureInfo(AppConfig.CoordinateParserCulture));

                            var coordinate = new GpsLocation(lat, lng);
                            string name = plRow["Name"].ToString();
                            // Placemarks without a name get a label built from their title, and
                            // pushpins are matched by that same label.
                            if (string.IsNullOrWhiteSpace(name))
                            {
                                name = "〶 " + plRow["Title"];
                            }

                            // The map is centered on the adjusted coordinate, but the pin below is
                            // created and matched with the raw lat/lng from the row.
                            await tavl.Mapping.MapsManager.Default.CenterMapToPoint(await coordinate.Adjust());
                            bool show = true;
                            foreach (Pushpin p in tavl.Mapping.PushpinFactory.PlacemarkPins)
                            {
                                // A pin matches when its tooltip starts with the label and both
                                // coordinates are within Epsilon; for example, lat 54.68720
                                // against a pin at 54.68725 differs by 5E-05, which is more than
                                // 1E-06, so that pin is skipped.
                                if (p == null
                                    || !p.ToolTipText.StartsWith(name)
                                    || Math.Abs(p.Coordinates.Latitude - lat) > Epsilon
                                    || Math.Abs(p.Coordinates.Longitude - lng) > Epsilon)
                                {
                                    continue;
                                }
                                // Removes the pin from both the map and the factory's list and
                                // drops its images; the loop breaks at once, since the list has
                                // just been changed.
                                tavl.Mapping.MapsManager.Default.RemovePushpin(p);
                                tavl.Mapping.PushpinFactory.PlacemarkPins.Remove(p);
                                if (p.SymbolImage != null)
                                {
                                    p.SymbolImage.Picture = null;
                                }
                                if (p.TextImage != null)
                                {
                                    p.TextImage.Picture = null;
                                }
                                show = false;
                                break;
                            }
                            if (show)
                            {
                                tavl.Mapping.MapsManager.Default.AddPushpin(tavl.Mapping.PushpinFactory.CreatePlacemarkPushpin(
                                        name, new GpsLocation(lat, lng)));
                            }
                            MenuItemEnabled(@"IDC_PLACEMARKS", "IDC_SHOW", "Checked", show);

                            ShowOnMapMenuItemDirty = false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Log.Error("Failed to filter by placemark", exception);
            }
            finally
            {
                MainForm.Instance.PleaseWaitOff();
            }
        }

        /// <summary>
        /// The steps run in order: reload the table, rebuild both menus, update the grid, refresh
        /// the bindings, then reselect the row whose ObjectId equals _selectedObjectId.
        /// </summary>
        public Task ShowObjectList()
        {
            // OnUiThread returns a task that ends when the async lambda's work ends.
            return Tasks.OnUiThread(this, async () =>
            {
                // ConfigureAwait(true) keeps each continuation on the UI thread, which the grid
                // and binding calls below need.
                await ReloadObjectListTable()
                    .ConfigureAwait(true);

                await CreateMenu()
                    .ConfigureAwait(true);

                await CreateAlarmMenu()
                    .ConfigureAwait(true);

                _currentChanged = false;
                await UpdateGrid()
                     .ConfigureAwait(true);

                _objectsBindingSource.CurrencyManager.Refresh();
                _objectsBindingSource.ResetBindings(false);
                bool selected = false;
                // Only data rows are searched, by ObjectId, so the selection follows the object
                // even when its row position has changed.
                for (int i = 0; i < objectsGridView.DataRowCount; ++i)
                {
                    if ((int)((DataRowView)objectsGridView.GetRow(i))["ObjectId"] == _selectedObjectId)
                    {
                        objectsGridView.SelectRow(i);
                        selected = true;
                        break;
                    }
                }
                if (!selected)
                {
                    _selectedObjectIndex = -1;
                }
                _currentChanged = false;
                _objectsBindingSource.ResetCurrentItem();
                // Detaching before attaching leaves the RowClick handler attached exactly once,
                // however many times the list is shown.
                objectsGridView.RowClick -= objectsGridView_RowClick;
                objectsGridView.RowClick += objectsGridView_RowClick;
            });
        }
        #endregion PUBLIC METHODS

        #region PRIVATE METHODS


        /// <summary>
        /// Matches on the column's Name, not its FieldName.
        /// </summary>
        public bool IsColumnVisible(string name)
        {
            return objectsGridView.VisibleColumns.Cast<GridColumn>().Any(x => x.Name == name);
        }

        /// <summary>
        /// Builds a RowFilter string from the local group selected in the main form; a non-positive
        /// id other than NoneLocalGroup leaves the filter empty, which shows every row.
        /// </summary>
        public void SetObjectsBindingSourceFilter()
        {
            string filterStr;
            int localGroupId = MainForm.Instance.SelectedLocalGroupId;
            filterStr = "";
            if (localGroupId == (int)SpecialGroups.NoneLocalGroup)
            {
                // For "none", every object that belongs to a group is excluded; for example,
                // objects 5 and 9 give "ObjectId <> '5' AND ObjectId <> '9'", and an empty table
                // gives "".
                filterStr = _localGroupingDataSet.GetTable("LOCALGROUPOBJECT").Select(row => "ObjectId <> '" + row["ObjectId"] + "'").JoinString(" AND ");                
            }
            else if (localGroupId > 0)
            {
                // For a real group, that group's distinct objects are OR-ed together, for example
                // "ObjectId = '5' OR ObjectId = '9'"; an empty group becomes "ObjectId = '-1'"
                // instead of an empty filter that would show everything.
                filterStr = _localGroupingDataSet.GetTable("LOCALGROUPOBJECT").Where(
                        row => row.Field<int>("LocalGroupId") == localGroupId)
                    .Select(r => r.Field<int>("ObjectId")).Distinct().Select(objectId => "ObjectId = '" + objectId + "'")
                    .DefaultIfEmpty("ObjectId = '-1'")
                    .JoinString(" OR ");
            }
            _objectsBindingSource.Filter = filterStr;
        }

        private void SetBindingSource()
        {
            var filteredObjectsTable = _objectsTable;

            // Key filtering runs only when key ids are set and the messages hold ObjectKey rows;
            // it works on a copy so _objectsTable keeps every object.
            if (_filterKeyIds != null
                && _filterKeyIds.Count > 0
                && _lastObjectMessages.Tables.Contains("ObjectKey")
                && _lastObjectMessages.Tables["ObjectKey"].Rows.Count > 0)
            {
                filteredObjectsTable = _objectsTable.Copy();
                for (int rowIndex = 0; rowIndex < filteredObjectsTable.Rows.Count; rowIndex++)
                {
                    // An object stays only if there is an ObjectKey row for each key id; for
                    // example, with keys {3, 7}, an object that has only key 3 is removed.
                    bool allValuesMatches = _filterKeyIds.Select(
                            id => _lastObjectMessages.GetSafeDataTableRow("ObjectKey", row => row.Field<int>("Objectid") == (int)filteredObjectsTable.Rows[rowIndex]["ObjectId"] && row.Field<int>("KeyId") == id))
                        .All(objectKeyRow => objectKeyRow != null);
                    if (!allValuesMatches)
                    {
                        filteredObjectsTable.Rows.RemoveAt(rowIndex);
                        // Steps back after RemoveAt so the row that moved into this index is not
                        // skipped.
                        rowIndex--;
                    }
                }
            }
            // Without key filtering, filteredObjectsTable is _objectsTable itself, so the NoData
            // status written here changes the source table directly.
            if (UserRights.GetInstance().CanUseNoDataTimeout() && _lastObjectMessages.Tables["TIMEOUTSTATUS"] != null)
            {
                tavl.Mapping.PushpinFactory.OutDatedObjects = _lastObjectMessages.Tables["TIMEOUTSTATUS"];
                var tempView = _lastObjectMessages.Tables["TIMEOUTSTATUS"].DefaultView;
                foreach (DataRow row in filteredObjectsTable.Rows)
                {
                    // This reuses the table's shared DefaultView, and its RowFilter is left set to
                    // the last object checked.
                    tempView.RowFilter = String.Format("Objectid = {0}", row["ObjectId"]);
                    if (tempView.Count > 0)
                    {
                        row["Status"] = (int)ObjectState.NoData;
                    }
                }
            }

            // A new binding source is made each time, and its handlers are attached to the new
            // instance only.
            _objectsBindingSource = new SafeBindingSource(filteredObjectsTable, "");

            _objectsBindingSource.CurrentChanged += objectsBindingSource_CurrentChanged;
            _objectsBindingSource.ListChanged += OnListChanged;
            SetRowIndicator(AppConfig.Default.ShowObjectListNumbering);
            objectGridControl.DataSource = _objectsBindingSource;
            // Restores the previous position before the map and the selection read Current.
            _objectsBindingSource.Position = _selectedObjectIndex;

            tavl.Mapping.MapsManager.Default.ObjectsBindingSource = _objectsBindingSource;
            OnObjectsBindingSourceChanged();

            // The first current row becomes the selected object; on an empty list the previous
            // selection is left unchanged.
            if (_objectsBindingSource.Count > 0)
            {
                var row = (DataRowView)_objectsBindingSource.Current;
                TrackData.SelectedObject = row["Number"].ToString();
                _selectedObjectId = (int)row["ObjectId"];
                OnSelectedObjectChanged();
            }

            // The count shown is taken before the local group filter is applied on the last line.
            var rowsFoundMessage = String.Format(CultureInfo.CurrentCulture, Resources.FoundObjCount,
                _objectsBindingSource.Count);

            MainForm.Instance.SetInfoStatusStrip(rowsFoundMessage, Color.Black);
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Found: " + _objectsBindingSource.Count.ToString(CultureInfo.InvariantCulture));
            }
            SetObjectsBindingSourceFilter();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
        }


        /// <summary>
        /// Negative row handles are group rows and are skipped; the query is lazy, so it reads the
        /// selection when it is enumerated.
        /// </summary>
        private IEnumerable<int> GetSelectedIds()
        {
            return objectsGridView
                .GetSelectedRows()
                .Where(x => x >= 0)
                .Select(x => objectsGridView.GetDataRow(x))
                .Select(x => x.Field<int>("ObjectId"));
        }

        private bool IsSingleObjectSelected()
        {
            return objectsGridView.SelectedRowsCount == 1;
        }

        /// <summary>
        /// Syncs the local group check items with the group of the single selected object, using
        /// only its first LOCALGROUPOBJECT row. With no selection or several selected rows, every
        /// item is unchecked.
        /// </summary>
        private void SelectObjectLocalGroup()
        {
            if (IsSingleObjectSelected())
            {
                // Sentinel meaning that the object is in no group, so no item matches it.
                const int NoLocalGroup = -2;
                Int32 selectedObjLocalGroup = NoLocalGroup;

                DataRow[] localObjectGroupRow =
                    _localGroupingDataSet.Tables["LOCALGROUPOBJECT"].Select($"ObjectId = '{SelectedObjectId}'");
                if (localObjectGroupRow.Length > 0)
                {
                    selectedObjLocalGroup = (int)localObjectGroupRow[0]["LocalGroupId"];
                }

                foreach (var localGroupingBarItem in _localGroupingBarCheckItems)
                {
                    if (localGroupingBarItem.Id == selectedObjLocalGroup)
                    {
                        // The handler is detached while Checked is set, so this sync does not run
                        // the group change handler.
                        localGroupingBarItem.CheckedChanged -= this.localGroupingBarSubItem_ItemClick;
                        localGroupingBarItem.Checked = true;
                        localGroupingBarItem.CheckedChanged += this.localGroupingBarSubItem_ItemClick;
                    }
                    else
                    {
                        localGroupingBarItem.CheckedChanged -= this.localGroupingBarSubItem_ItemClick;
                        localGroupingBarItem.Checked = false;
                        localGroupingBarItem.CheckedChanged += this.localGroupingBarSubItem_ItemClick;
                    }
                }
            }
            else
            {
                foreach (var localGroupingBarItem in _localGroupingBarCheckItems)
                {
                    localGroupingBarItem.CheckedChanged -= this.localGroupingBarSubItem_ItemClick;
                    localGroupingBarItem.Checked = false;
                    localGroupingBarItem.CheckedChanged += this.localGroupingBarSubItem_ItemClick;
                }
            }
        }

        #endregion PRIVATE METHODS


        #region MAP

        /// <summary>
        /// Show current object on map.
        /// </summary>
        private async Task ShowCurrentObjectOnMap()
        {
            // Updates the selected object from the binding source's current row and centers the
            // map on it; failures are logged and not passed on to the caller.
            try
            {
                DataRowView data = (DataRowView) _objectsBindingSource.Current;

                // Raises the change notification only when the id actually changes.
                if (_selectedObjectId != (int)data["ObjectId"])
                {
                    _selectedObjectId = (int)data["ObjectId"];
                    OnSelectedObjectChanged();
                }
                TrackData.SelectedObject = data["Number"].ToString();

                // While no messages are loaded, hands the binding source to the map here so that
                // it has something to draw.
                if (_lastObjectMessages == null)
                {
                    tavl.Mapping.MapsManager.Default.ObjectsBindingSource = _objectsBindingSource;
                    OnObjectsBindingSourceChanged();
                }
                await CenterMapToSelected().ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                Log.Error("Falied to update" + ex.Message, ex);
            }
        }

        #endregion
    }
}
