/*
 * Builds the objects grid's right-click menu and handles its commands for the selected objects.
 * InitPopupMenu creates the items once, enabling, disabling or hiding each by the user's rights.
 * On every right-click, objectsGridView_PopupMenuShowing either opens that menu for a row or trims
 * the grid's own column menu. Before the menu opens, objectPopupMenu_BeforePopup refreshes the
 * per-object items and ticks the local groups of the selected object. The handlers read the
 * selection from _objectsBindingSource and the rows cached in _lastObjectMessages. That cache may
 * be null, and each handler checks for it before use.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using tavl.Mapping;
using tavl.Properties;
using Jalterex.Logging;
using Jalterex.Mapping;
using Telleza.Common;
using Telleza.Common.Track;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using RadioGroupItem = DevExpress.XtraEditors.Controls.RadioGroupItem;

namespace tavl.UserControls
{
    public sealed partial class FrmObjects : XtraForm
    {
        public DataSet LastObjectMessages { get { return _lastObjectMessages; } }
        public BindingSource ObjectsBindingSource { get { return _objectsBindingSource; } }
        /// <summary>
        /// Yields null when no object is selected (-1), when no messages are loaded, or when the id
        /// is no longer in the Object table's primary key.
        /// </summary>
        public DataRow SelectedObject { get { return _selectedObjectId != -1 ? (_lastObjectMessages == null ? null : _lastObjectMessages.Tables["Object"].Rows.Find(_selectedObjectId)) : null; } }
        public IEnumerable<int> ObjectIdsToUpdate { get { return _objectIdsToUpdate; } }
        public int SelectedObjectId { get { return _selectedObjectId; } }
        public ObjectListMode ObjectListMode { get { return _objectListMode; } }

        /// <summary>
        /// Items added with a second argument of true start a new group in the menu. Most items the
        /// user has no right to are shown disabled, while the camera item is hidden instead.
        /// </summary>
        private void InitPopupMenu(PopupMenu menu)
        {
            menu.BeginInit();
            // Links the menu to the main ribbon, whose bar manager also owns the edit and check
            // items created below.
            menu.Ribbon = MainForm.Instance.MainRibbonControl;

            BarButtonItem infoBarButtonItem = new BarButtonItem { Caption = Resources.InfoButtonCaption };
            infoBarButtonItem.ItemClick += infoBarButtonItem_ItemClick;
            menu.ItemLinks.Add(infoBarButtonItem);

            BarButtonItem editBarButtonItem = new BarButtonItem { Caption = Resources.EditObject };
            if (UserRights.GetInstance().CanModifyObject())
                editBarButtonItem.ItemClick += editBarButtonItem_ItemClick;
            else
                editBarButtonItem.Enabled = false;
            menu.ItemLinks.Add(editBarButtonItem);

            _localGroupingBarSubItem = new BarSubItem
            {
                Caption = Resources.LocalGrouping
            };
            menu.ItemLinks.Add(_localGroupingBarSubItem);

            BarButtonItem hideBarItem = new BarButtonItem { Caption = Resources.HideButtonCaption };
            hideBarItem.ItemClick += hideBarButtonItem_ItemClick;
            menu.ItemLinks.Add(hideBarItem, true);

            BarButtonItem unhideAllBarButtonItem = new BarButtonItem { Caption = Resources.UnhideAllButtonCaption };
            unhideAllBarButtonItem.ItemClick += unhideAllBarButtonItem_ItemClick;
            menu.ItemLinks.Add(unhideAllBarButtonItem);

            BarButtonItem configurationBarButtonItem = new BarButtonItem { Caption = Resources.Configuration };
            if (UserRights.GetInstance().CanUseConfiguration())
                configurationBarButtonItem.ItemClick += configurationBarButtonItem_ItemClick;
            else
                configurationBarButtonItem.Enabled = false;
            menu.ItemLinks.Add(configurationBarButtonItem, true);

            BarButtonItem geofencingBarButtonItem = new BarButtonItem { Caption = Resources.Geofencing };
            if (UserRights.GetInstance().CanUseGeofencing())
                geofencingBarButtonItem.ItemClick += geofencingBarButtonItem_ItemClick;
            else
                geofencingBarButtonItem.Enabled = false;
            menu.ItemLinks.Add(geofencingBarButtonItem);

            BarButtonItem plannedActionsBarSubItem = new BarButtonItem
            {
                Caption = Resources.ObjectsList_PlannedActions
            };
            if (UserRights.GetInstance().CanManagePlannedActions())
                plannedActionsBarSubItem.ItemClick += plannedActionsBarButtonItem_ItemClick;
            else
                plannedActionsBarSubItem.Enabled = false;
            menu.ItemLinks.Add(plannedActionsBarSubItem);

            // Both send-command items start hidden; only the single-object submenu fills its
            // entries on demand through GetItemData.
            _sendCommandToSingleObjectBarSubItem = new BarSubItem
            {
                Caption = Resources.SendCommand,
                Visibility = BarItemVisibility.Never
            };
            if (UserRights.GetInstance().CanSendCommand())
                _sendCommandToSingleObjectBarSubItem.GetItemData += sendCommandToSingleObjectBarSubItem_GetItemData;
            else
                _sendCommandToSingleObjectBarSubItem.Enabled = false;
            menu.ItemLinks.Add(_sendCommandToSingleObjectBarSubItem, true);

            _sendCommandToMultipleObjectBarButtonItem = new BarButtonItem
            {
                Caption = Resources.SendCommand,
                Visibility = BarItemVisibility.Never
            };
            if (UserRights.GetInstance().CanSendCommand())
                _sendCommandToMultipleObjectBarButtonItem.ItemClick += sendCommandToMultipleObjectBarButtonItem_ItemClick;
            else
                _sendCommandToMultipleObjectBarButtonItem.Enabled = false;
            menu.ItemLinks.Add(_sendCommandToMultipleObjectBarButtonItem, true);

            _sendGprsCommandBarButtonItem = new BarButtonItem
            {
                Caption = Resources.ObjectsList_GprsCommandItem
            };
            if (UserRights.GetInstance().CanSendGprsCommands())
                _sendGprsCommandBarButtonItem.ItemClick += sendGprsCommandBarButtonItem_ItemClick;
            else
                _sendGprsCommandBarButtonItem.Enabled = false;
            menu.ItemLinks.Add(_sendGprsCommandBarButtonItem);

            _createCameraImageBarButtonItem = new BarButtonItem
            {
                Caption = Resources.ObjectsList_CreateCameraImage
            };
            if (UserRights.GetInstance().CamTakeCameraPhotos())
                _createCameraImageBarButtonItem.ItemClick += OnCreateCameraImageBarButtonItemClick;
            else
                _createCameraImageBarButtonItem.Visibility = BarItemVisibility.Never;
            menu.ItemLinks.Add(_createCameraImageBarButtonItem);

            _revGeoDataSourceBarSubItem = new BarSubItem
            {
                Caption = Resources.ObjectsList_RevGeoSource
            };
            // The source choice is offered if the user may use either kind of nearest-place
            // lookup. Each provider's radio item is then enabled by its own right.
            if (UserRights.GetInstance().CanUseRevGeoNearestPlaces() || UserRights.GetInstance().CanUseRevGeoNearestPlacesDetailed())
            {
                RepositoryItemRadioGroup revGeocodingContextMenuItemGroup = new RepositoryItemRadioGroup();
                revGeocodingContextMenuItemGroup.Items.BeginUpdate();
                revGeocodingContextMenuItemGroup.Items.Clear();

                // The local GeoDB item has no enabled argument, unlike the others, so it remains
                // selectable as the fallback source.
                RadioGroupItem geoDbRevGeoContextMenuItem =
                    new RadioGroupItem((int)RevGeoDataSource.LocalGeoDB,
                        Resources.ObjectsList_RevGeoSource_geodb);
                revGeocodingContextMenuItemGroup.Items.Add(geoDbRevGeoContextMenuItem);

                RadioGroupItem map24RevGeoContextMenuItem =
                    new RadioGroupItem((int)RevGeoDataSource.Map24,
                        Resources.ObjectsList_RevGeoSource_map24, UserRights.GetInstance().CanUseMap24ReverseGeocoding());
                revGeocodingContextMenuItemGroup.Items.Add(map24RevGeoContextMenuItem);

                RadioGroupItem mapXRevGeoContextMenuItem =
                    new RadioGroupItem((int)RevGeoDataSource.MapX,
                        Resources.ObjectsList_RevGeoSource_mapx, UserRights.GetInstance().CanUseMapXReverseGeocoding());
                revGeocodingContextMenuItemGroup.Items.Add(mapXRevGeoContextMenuItem);

                RadioGroupItem mapCenterRevGeoContextMenuItem =
                    new RadioGroupItem((int)RevGeoDataSource.MapCenter,
                        Resources.ObjectsList_RevGeoSource_mapCenter, UserRights.GetInstance().CanUseMapCenterReverseGeocoding());
                revGeocodingContextMenuItemGroup.Items.Add(mapCenterRevGeoContextMenuItem);

                RadioGroupItem osmRevGeoContextMenuItem =
                    new RadioGroupItem((int)RevGeoDataSource.Osm,
                        Resources.ObjectsList_RevGeoSource_OSM, UserRights.GetInstance().CanUseOsmReverseGeocoding());
                revGeocodingContextMenuItemGroup.Items.Add(osmRevGeoContextMenuItem);

                RadioGroupItem mapXtremeGeoContextMenuItem =
                    new RadioGroupItem((int)RevGeoDataSource.MapXtreme,
                        Resources.ObjectsList_RevGeoSource_MapXtreme, UserRights.GetInstance().CanUseMapXtremeReverseGeocoding());
                revGeocodingContextMenuItemGroup.Items.Add(mapXtremeGeoContextMenuItem);

                RadioGroupItem googleGeoContextMenuItem =
                    new RadioGroupItem((int)RevGeoDataSource.Google,
                        Resources.ObjectsList_RevGeoSource_Google, UserRights.GetInstance().CanUseGoogleReverseGeocoding());
                revGeocodingContextMenuItemGroup.Items.Add(googleGeoContextMenuItem);

                revGeocodingContextMenuItemGroup.Items.EndUpdate();

                _revGeoDataSourceEditItem = new BarEditItem(MainForm.Instance.MainRibbonControl.Manager)
                {
                    Edit = revGeocodingContextMenuItemGroup
                };

                // The edit is made tall enough for every radio item. For example, an item height
                // of 20 and seven items give (20 + 4) * 7 = 168.
                _revGeoDataSourceEditItem.EditHeight =
                    (_revGeoDataSourceEditItem.Height + 4) *
                    revGeocodingContextMenuItemGroup.Items.Count;
                _revGeoDataSourceEditItem.Width = 250;
                _revGeoDataSourceBarSubItem.ItemLinks.Add(_revGeoDataSourceEditItem);

                // Selects the server's stored source without raising a click, because the handler
                // is attached only afterwards.
                SetRevGeoDataSourceMenuItem(false, revGeocodingContextMenuItemGroup);

                revGeocodingContextMenuItemGroup.SelectedIndexChanged += revGeoDataSourceRepositoryItemRadioGroup_SelectedIndexChanged;
            }
            else
            {
                _revGeoDataSourceBarSubItem.Enabled = false;
                // Still passes the server's source to the map manager; the method skips the edit
                // item because the submenu is disabled.
                SetRevGeoDataSourceMenuItem(false);
            }
            menu.ItemLinks.Add(_revGeoDataSourceBarSubItem, true);

            // The trailer and alarm submenus start hidden and build their entries only when
            // opened.
            _trailerBarSubItem = new BarSubItem
            {
                Caption = Resources.Trailer,
                Visibility = BarItemVisibility.Never
            };
            _trailerBarSubItem.GetItemData += OnGetTrailerSubMenuData;
            menu.ItemLinks.Add(_trailerBarSubItem);

            _alarmBarSubItem = new BarSubItem
            {
                Caption = Resources.Alarm,
                Visibility = BarItemVisibility.Never
            };
            menu.ItemLinks.Add(_alarmBarSubItem);
            _alarmBarSubItem.GetItemData += OnGetAlarmSubMenuItems;

            _objectSettingsBarButtomItem = new BarButtonItem
            {
                Caption = Resources.ObjectsList_ObjectSettings,
                Enabled = UserRights.GetInstance().CanModifyObject()
            };
            _objectSettingsBarButtomItem.ItemClick += objectSettingsBarSubItem_ItemClick;
            menu.ItemLinks.Add(_objectSettingsBarButtomItem, true);

            _objectCommandsBarButtomItem = new BarButtonItem
            {
                Caption = Resources.AT2000Commands,
                Enabled = UserRights.GetInstance().CanModifyObject()
            };
            _objectCommandsBarButtomItem.ItemClick += OnObjectCommandsBarSubItemClick;
            menu.ItemLinks.Add(_objectCommandsBarButtomItem, true);

            _firmwareListBarButtonItem = new BarButtonItem
            {
                Caption = Resources.Firmware,
                Enabled = UserRights.GetInstance().CanModifyObject()
            };
            _firmwareListBarButtonItem.ItemClick += OnFirmwareListBarButtonItemClick;
            menu.ItemLinks.Add(_firmwareListBarButtonItem);

            menu.EndInit();

            // Attached after EndInit, so it runs on every popup and not during setup.
            menu.BeforePopup += objectPopupMenu_BeforePopup;
        }

        /// <summary>
        /// Asks each selected object to take a camera picture, sending the commands one by one.
        /// Objects are skipped and listed for the user when their module has no extension package,
        /// or when signal strength or device status is missing, not an integer, a signal of zero or
        /// less, or a status without the DeviceStatusCameraNoth bit. Objects whose row cannot be
        /// found are skipped silently.
        /// </summary>
        private async void OnCreateCameraImageBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            List<string> unsupported = new List<string>();
            List<string> unknown = new List<string>();
            bool madeCommand = false;
            foreach (int id in GetSelectedIds())
            {
                // With no cached messages nothing can be checked, so the loop ends at once.
                if (_lastObjectMessages == null)
                    break;
                DataRow Obj = _lastObjectMessages.Tables["Object"].Rows.Find(id);
                if (Obj == null)
                    continue;
                // Check if module supports extention methods
                if (!Datasets.HasExtensionPackage(DataConverter.ObjModuleIMEI(Obj)))
                {
                    unsupported.Add(Obj["Number"].ToString());
                    continue;
                }
                string signalStrength = Datasets.GetMsgValue(Obj, 16, DTO_AVL_ParameterName.GSM_signal).ToString();
                string deviceStatus = Datasets.GetMsgValue(Obj, 16, DTO_AVL_ParameterName.Device_status).ToString();
                // GetMsgValue results are compared as strings, so an empty value means the reading
                // is unknown.
                if (signalStrength == String.Empty ||
                    deviceStatus == String.Empty)
                {
                    unknown.Add(Obj["Number"].ToString());
                    continue;
                }
                int signalValue;
                int statusValue;
                if (!int.TryParse(signalStrength, out signalValue) ||
                    !int.TryParse(deviceStatus, out statusValue) ||
                    signalValue <= 0 ||
                    ((statusValue & DeviceStatusCameraNoth) == 0))
                {
                    unknown.Add(Obj["Number"].ToString());
                    continue;
                }
                // SendFlag runs on the thread pool so the UI stays responsive. The first failed
                // send stops the loop, and later objects are neither sent nor listed.
                if (await Task.Run(() => ObjectUtils.SendFlag(Convert.ToInt32(Obj["ObjectId"]), TaskControlFlags.TAKE_PICTURE)))
                {
                    madeCommand = true;
                }
                else
                {
                    break;
                }
            }
            if (unsupported.Count > 0 || unknown.Count > 0)
            {
                // Unsupported and unknown objects appear in one list by their Number. For example,
                // objects "A1" and "B2" give "A1, B2".
                MessageBoxEx.Show(Resources.ObjectsList_ExctensionsNeeded_Message + ": \n " + string.Join(", ", unsupported.Concat(unknown).ToArray()), Resources.ObjectsList_ExctensionsNeeded_Caption);
            }
            if (MainForm.Instance.IsConnected && madeCommand)
            {
                // Images are refreshed only when connected and at least one picture command was
                // sent; all selected ids are passed, not only those that got a command.
                tavl.SessionData.Service.RefreshImages(Telleza.Common.Track.TrackData.ClientId, GetSelectedIds().ToArray(), -1, 0, 500, true);
            }
        }

        /// <summary>
        /// Fills the local grouping submenu with one check item per LocalGroup row. Each item's Id
        /// is the group's LocalGroupId, and its caption is later matched against assignment names.
        /// </summary>
        private void AddItemsToLocalGroupingSubItem(DataTable localGroup)
        {
            // Add default first 2 items
            DataRow editIdRow = localGroup.NewRow();
            // The -1 and -2 rows are pseudo groups inserted into the passed table itself at
            // positions 0 and 1. Position 1 is later used as the "no group assigned" item.
            editIdRow["LocalGroupId"] = -1;
            editIdRow["Name"] = Resources.AddNew;
            editIdRow["ClientId"] = TrackData.ClientId;
            localGroup.Rows.InsertAt(editIdRow, 0);
            editIdRow = localGroup.NewRow();
            editIdRow["LocalGroupId"] = -2;
            editIdRow["Name"] = Resources.NoGroupAssignedOption;
            editIdRow["ClientId"] = TrackData.ClientId;
            localGroup.Rows.InsertAt(editIdRow, 1);

            // Clears old links so a rebuild does not leave items for groups that are no longer
            // listed.
            _localGroupingBarSubItem.ItemLinks.Clear();
            int rowCount = localGroup.Rows.Count;
            _localGroupingBarCheckItems = new BarCheckItem[rowCount];
            for (int i = 0; i < rowCount; i++)
            {
                BarCheckItem barCheckItem = new BarCheckItem(MainForm.Instance.MainRibbonControl.Manager)
                {
                    Checked = false,
                    Caption = localGroup.Rows[i]["Name"].ToString(),
                    Id = (int)localGroup.Rows[i]["LocalGroupId"]
                };
                barCheckItem.CheckedChanged += localGroupingBarSubItem_ItemClick;
                _localGroupingBarCheckItems[i] = barCheckItem;
                // Indexes 1 and 2 begin new groups, so separators fall after the add-new item and
                // before the first real group.
                if (i == 1)
                    _localGroupingBarSubItem.ItemLinks.Add(_localGroupingBarCheckItems[i], true);
                else if (i == 2)
                    _localGroupingBarSubItem.ItemLinks.Add(_localGroupingBarCheckItems[i], true);
                else
                    _localGroupingBarSubItem.ItemLinks.Add(_localGroupingBarCheckItems[i]);
            }
        }

        /// <summary>
        /// The LocalGroup table the submenu was last built from. It is compared by reference to
        /// detect when a new table has arrived.
        /// </summary>
        private DataTable _lastLocalGroup;

        /// <summary>
        /// Reads the server-level RevGeoDataSourceID parameter and passes it to the map manager and
        /// the radio group. raiseClick additionally fires the edit item's click.
        /// </summary>
        private void SetRevGeoDataSourceMenuItem(bool raiseClick,
            RepositoryItemRadioGroup revGeocodingContextMenuItemGroup = null)
        {
            int defaultContextMenuItem = (int)RevGeoDataSource.LocalGeoDB;
            DataSet ds = SessionData.Service.GetParameters(TrackData.ClientId, (int)ParameterType.ServerLevel, string.Empty);
            DataRow[] nearestPlace = ds.Tables[0].Select("Name='RevGeoDataSourceID'");
            // Without the parameter nothing changes, and the map manager keeps its current source.
            if (nearestPlace.Length == 0)
                return;
            int setId;
            if (int.TryParse(nearestPlace[0]["ParamValue"].ToString(), NumberStyles.Integer,
                NumberFormatInfo.InvariantInfo, out setId))
            {
                // A stored source that is not an enabled radio item falls back to the local GeoDB.
                // For example, a stored Google source for a user without the Google right becomes
                // LocalGeoDB.
                if (revGeocodingContextMenuItemGroup != null &&
                    !revGeocodingContextMenuItemGroup.Items.Cast<RadioGroupItem>()
                        .Any(i => i.Enabled && (int)i.Value == setId))
                    setId = defaultContextMenuItem;
                MapsManager.Default.RevGeoSourceChanged(setId);
            }
            // The edit item is created only in the branch where the submenu stays enabled, so it
            // is touched only then.
            if (_revGeoDataSourceBarSubItem == null ||
                !_revGeoDataSourceBarSubItem.Enabled) return;
            _revGeoDataSourceEditItem.EditValue = setId;
            if (raiseClick)
                _revGeoDataSourceEditItem.PerformClick();
        }

        /// <summary>
        /// Shows the object menu for a clicked row, otherwise adjusts the grid's own menu
        /// </summary>
        private void objectsGridView_PopupMenuShowing(object sender,
            DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = objectsGridView.CalcHitInfo(e.Point);

            if (info.InRow)
            {
                // If row clicked - show objectPopupMenu
               SelectObjectLocalGroup();
                // The clicked row is focused first, so the selection and BeforePopup see the
                // object that was right-clicked.
                objectsGridView.FocusedRowHandle = info.RowHandle;
                // The single- or multi-object items (Send command, AT2000 commands, firmware) for the selection.
                SetEnabledPropertiesAsync();
                objectPopupMenu.ShowPopup(Control.MousePosition);
            }
            else
            {
                // Only process context menu items
                if (e.Menu == null)
                    return;

                // Hide ShowCustomizationForm menuItem
                DevExpress.Utils.Menu.DXMenuItem item =
                    XtraGridUtils.GetItemByStringId(e.Menu, DevExpress.XtraGrid.Localization.GridStringId.MenuColumnCustomizationText);
                if (item != null)
                    item.Visible = false;

                // Hide AddNewCard columnHeaderItem
                item = XtraGridUtils.GetItemByStringId(e.Menu, DevExpress.XtraGrid.Localization.GridStringId.ColumnViewAddNewCard);
                if (item != null)
                    item.Visible = false;

                // Start a new group
                item = XtraGridUtils.GetItemByStringId(e.Menu, DevExpress.XtraGrid.Localization.GridStringId.MenuGroupByThisColumn);
                if (item != null)
                    item.BeginGroup = true;

                // Hide clear filter item
                item = XtraGridUtils.GetItemByStringId(e.Menu, DevExpress.XtraGrid.Localization.GridStringId.MenuClearFilter);
                if (item != null)
                    item.Visible = false;

                // Start a new group
                item = XtraGridUtils.GetItemByStringId(e.Menu, DevExpress.XtraGrid.Localization.GridStringId.MenuClearGrouping);
                if (item != null)
                    item.BeginGroup = true;

                // Start a new group
                item = XtraGridUtils.GetItemByStringId(e.Menu, DevExpress.XtraGrid.Localization.GridStringId.MenuArrangeByGroup);
                if (item != null)
                    item.BeginGroup = true;

                // Hide item
                item = XtraGridUtils.GetItemByStringId(e.Menu, DevExpress.XtraGrid.Localization.GridStringId.MenuArrangeByShowGroupsInCustomization);
                if (item != null)
                    item.Visible = false;

                // Menu items which should not be offered for customization
                GridStringId[] blockedGridStringIds = new GridStringId[]
                {
                    GridStringId.MenuColumnSortAscending,
                    GridStringId.MenuColumnSortDescending,
                    GridStringId.MenuColumnClearSorting,
                    GridStringId.MenuColumnChooseColumn,
                    GridStringId.MenuColumnFilterEditor,
                    GridStringId.MenuGroupByThisColumn,
                    GridStringId.MenuGroupPanelClearGrouping,
                    GridStringId.MenuClearGrouping,
                    GridStringId.MenuArrangeByGroup
                };
                // Do further customization in main form event
                MainForm.Instance.OnGridViewPopupMenuShowing(blockedGridStringIds, (GridViewColumnMenu)e.Menu);
            }
        }

        /// <summary>
        /// Brings the object menu up to date for the focused object each time it opens. Any
        /// exception is logged with the last user instead of being shown.
        /// </summary>
        private async void objectPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            try
            {
                if (objectsGridView.FocusedRowHandle < 0 || _lastObjectMessages == null)
                     return;
                // A menu with no persisted links has nothing to update.
                if (((PopupMenu)sender).LinksPersistInfo.Count == 0)
                     return;
                // The row is looked up by the ObjectId of the binding source's current record,
                // which the right-click focused.
                DataRow selectedRow = _lastObjectMessages.Tables["Object"].Rows.Find((int)((DataRowView)_objectsBindingSource.Current)[@"ObjectId"]);
                // Per-object items are reset to hidden and rebuilt each time, so nothing from the
                // previously shown object remains.
                _sendCommandToSingleObjectBarSubItem.ItemLinks.Clear();
                _sendCommandToSingleObjectBarSubItem.Visibility = BarItemVisibility.Never;
                _objectSettingsBarButtomItem.Visibility = BarItemVisibility.Never;
                _objectCommandsBarButtomItem.Visibility = BarItemVisibility.Never;
                _firmwareListBarButtonItem.Visibility = BarItemVisibility.Never;
                // The GPRS item appears only with the right and for a module type that
                // ModuleTypeSupportGprsCommand accepts.
                _sendGprsCommandBarButtonItem.Visibility = UserRights.GetInstance().CanSendGprsCommands() &&
                                                           ModuleTypeSupportGprsCommand(
                                                               (int)DataConverter.ObjModuleType(selectedRow)) ?
                    BarItemVisibility.Always : BarItemVisibility.Never;
                _alarmBarSubItem.ItemLinks.Clear();
                _alarmBarSubItem.Visibility = BarItemVisibility.Never;
                // The trailer, alarm and camera items get their state for the focused object.
                SetEnabledPropertiesAsync();
                // Assignment names are fetched off the UI thread for _selectedObjectId, not for
                // selectedRow; the provider is disposed after each call.
                List<string> localGroupObjectAssignemtInfo = await Task.Run(() =>
                {
                    // "Stable" UI info
                    using (ObjectUtils.StableInfoProvider stableInfoProvider = new ObjectUtils.StableInfoProvider())
                    {
                        return stableInfoProvider.GetObjectAssignments(
                            Convert.ToInt32(_lastObjectMessages.Tables["Object"].Rows.Find(_selectedObjectId)["ObjectId"]));
                    }
                });
                // The submenu is rebuilt only when a different LocalGroup table has been loaded or
                // the submenu has no links.
                if (_lastLocalGroup != _lastObjectMessages.Tables["LocalGroup"] || _localGroupingBarSubItem.ItemLinks.Count <= 0)
                {
                    AddItemsToLocalGroupingSubItem(_lastObjectMessages.Tables["LocalGroup"]);
                    _lastLocalGroup = _lastObjectMessages.Tables["LocalGroup"];
                }
                // All ticks are cleared first, then set again from the object's current
                // assignments.
                foreach (BarCheckItem checkItem in _localGroupingBarCheckItems)
                {
                    checkItem.Checked = false;
                }
                // An assigned name that matches no item's caption clears the "no group assigned"
                // item (index 1).
                foreach (string groupName in localGroupObjectAssignemtInfo)
                {
                    BarCheckItem item = Array.Find(_localGroupingBarCheckItems, p => p.Caption == groupName);
                    if (item != null)
                        item.Checked = true;
                    else
                        _localGroupingBarCheckItems[1].Checked = false;
                }
                // An object with no assignments ticks only the "no group assigned" item.
                if (localGroupObjectAssignemtInfo.Count == 0)
                    _localGroupingBarCheckItems[1].Checked = true;
            }
            catch (Exception exception)
            {
                Logger.Instance.WriteLog(LogPriority.Error, LogCategory.General, LogSubSystem.GUI, Thread.CurrentThread, "User: " + UserPreferences.Default.LastUser + " - " + exception.Message + " --- " + exception.InnerException, "FrmObjects", "objectPopupMenu_BeforePopup");
            }
        }

        /// <summary>
        /// Only the GX56L module type is accepted; every other type returns false.
        /// </summary>
        private bool ModuleTypeSupportGprsCommand(int moduleTypeId)
        {
            ModuleType currentModule = (ModuleType)moduleTypeId;
            switch (currentModule)
            {
                case ModuleType.GX56L:
                    return true;
            }
            return false;
        }

        private void infoBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmObjectInfo objectInfoForm = new FrmObjectInfo();
            // Opens non-modally with this form as owner, so the objects list stays usable.
            objectInfoForm.Show(this);
        }

        /// <summary>
        /// Edits the current object in a modal dialog and writes its saved Number and Comment back
        /// into the cached Object row.
        /// </summary>
        private void editBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_lastObjectMessages == null || _objectsBindingSource == null || _objectsBindingSource.Count <= 0)
                return;
            ObjectEdit objectEdit =
                new ObjectEdit(_lastObjectMessages.Tables["Object"].Rows.Find(((DataRowView)_objectsBindingSource.Current)["ObjectId"]));
            objectEdit.DataSavedEvent += (o, e2) =>
            {
                // The returned table is disposed after use; anything other than exactly one row is
                // ignored.
                using (DataTable returnTable = ((ObjectEdit)o).ObjectTable)
                {
                    if (returnTable == null || returnTable.Rows.Count != 1) return;
                    DataRow searched = _lastObjectMessages.Tables["Object"].Rows.Find(returnTable.Rows[0]["ObjectId"]);
                    if (searched == null) return;
                    searched["Number"] = returnTable.Rows[0]["Number"];
                    searched["Comment"] = returnTable.Rows[0]["Comment"];
                    // AcceptChanges keeps the copied values from showing as pending edits in the
                    // cache.
                    searched.AcceptChanges();
                }
            };
            DialogResult result = objectEdit.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // The flag is cleared before the refresh so this refresh does not repaint the
                // objects on the map.
                _repaintObjectsOnMap = false;
                RefreshObjects(false);
            }
        }

        /// <summary>
        /// Removes the selected objects from the saved list of shown objects. Without a saved list,
        /// it starts from every object in the grid; for example, objects 1, 2 and 3 with 2 selected
        /// store [1, 3].
        /// </summary>
        private void hideBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_objectsBindingSource == null || _objectsBindingSource.Count <= 0)
                return;
            List<int> showObjectList;
            // If array is initialized and not empty
            if (AppConfig.Default.ShowedObjects != null &&
                AppConfig.Default.ShowedObjects.Length > 0)
                showObjectList = AppConfig.Default.ShowedObjects.ToList();
            else
            {
                showObjectList =
                    _objectsBindingSource.Cast<object>()
                        .Select(t => (int)((DataRowView)t).Row["ObjectId"])
                        .ToList();
            }
            foreach (int selectedId in GetSelectedIds())
            {
                showObjectList.Remove(selectedId);
            }
            AppConfig.Default.ShowedObjects = showObjectList.ToArray();
            // Records which client the saved list belongs to.
            AppConfig.Default.LastFilteredClient = TrackData.ClientId;
        }

        private void unhideAllBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A null list means no saved filter, so every object is shown again. The cleared cache
            // and the _clearObjectList flag make the list rebuild.
            AppConfig.Default.ShowedObjects = null;
            AppConfig.Default.LastFilteredClient = TrackData.ClientId;
            ClearLastMsgCache();
            _clearObjectList = true;
        }

        private void configurationBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_objectsBindingSource == null || _objectsBindingSource.Count <= 0)
                return;
            DataRowView selected = (DataRowView)_objectsBindingSource.Current;
            string objectNumber = string.Empty;
            if (selected != null)
                objectNumber = selected["Number"].ToString();
            // Opens the configuration of the current object by its ObjectId and Number; nothing
            // opens when there is no current record.
            if (selected != null) OpenObjectConfiguration((int)selected["ObjectId"], objectNumber);
        }
    }
}
