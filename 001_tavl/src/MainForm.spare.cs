// Spare copies of class members: another piece of the class gives each one again, and that
// version is the one built (the piece each copy came from is named above it). Kept out of the build.
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telleza.Common;
using Telleza.Reporting;
using tavl.Camera;
using tavl.Controls;
using tavl.Mapping;
using tavl.Splash;
using tavl.UserControls;
using tavl.Warnings;
using Jalterex.DevExpressExtensions.Layout;
using Jalterex.DevExpressExtensions.Layout.Reader;
using Jalterex.DevExpressExtensions.Layout.Store;
using telleza;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Web.Services.Protocols;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraEditors;
using Jalterex.Chromium;
using Jalterex.DevExpressExtensions;
using Jalterex.Gps;
using Jalterex.Mapping;
using Jalterex.Utils;
using Jalterex.Windows.Forms;
using tavl.Properties;
using Telleza.Common.Track;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using WeifenLuo.WinFormsUI.Docking;
using tavl.Localization;
using System.Reactive.Linq;
using System.Reactive.PlatformServices;
using Microsoft.Runtime.CompilerServices;
using Jalterex.Mapping.GoogleMaps.Chrome;
using System.Threading;
using Jalterex.IO;
using Jalterex.IO.Zones;
using Jalterex.Logging;
using System.Collections.Concurrent;
using System.Net.NetworkInformation;
using DevExpress.XtraGrid.Views.Grid;
using tavl.CustomerRouting;

namespace tavl
{
    partial class MainForm
    {
        // from MainForm.cs
        private IContainer components;
        // from MainForm.cs
        private RibbonControl mainRibbonControl;
        // from MainForm.cs
        private DockPanel _objectsDockPanel;
        // from MainForm.cs
        private DockPanel _trackDockPanel;
        // from MainForm.cs
        private DockPanel _eventsDockPanel;
        // from MainForm.cs
        private DockPanel _iButtonDockPanel;
        // from MainForm.cs
        private DockPanel _graphDockPanel;
        // from MainForm.cs
        private DockPanel _newEventsDockPanel;
        // from MainForm.cs
        private DockPanel _warningConsoleDockPanel;
        // from MainForm.cs
        private DockPanel _garminMailBoxDockPanel;
        // from MainForm.cs
        private DockPanel _lookupAddressDockPanel;
        // from MainForm.cs
        private DockPanel _detailsDockPanel;
        // from MainForm.cs
        private DockPanel _routeDockPanel;
        // from MainForm.cs
        private DockPanel _smsMailBoxDockPanel;
        // from MainForm.cs
        private DockPanel _maintenanceServiceDockPanel;
        // from MainForm.ClosingAndObjectGroups.cs
		void ClientContextGenericChanged(object sender, EventArgs e)
		{
			// Runs when the client context changes. The object-group lookup is refreshed first,
			// then the rights checks run again so the ribbon matches the rights of the new
			// context. Each check sets different ribbon items (work time, the Garmin group and its
			// buttons, iButton, the warning console and rules, maintenance services), so their
			// order among themselves does not matter.
			ShowObjectsGroupLookUp();
			CheckWorkTimeMenuItem();
			// The Garmin page group is always enabled here, and each of its buttons follows its
			// own right. A user with only the ETA right sees the group enabled with only the ETA
			// button usable.
			CheckGarminMenuItem();
			// The iButton item needs both the user right and the ShowIButton setting. Turning
			// either one off disables the item.
			CheckIButtonBarMenuItem();
			CheckWarningMenuItem();
			CheckMaintenanceServiceMenuItem();
		}
        // from MainForm.ActiveOperation.cs
        private delegate void CheckStopAsyncOperationsHandler();
        // from MainForm.ClosingAndObjectGroups.cs
		async void AppConfigPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only the four property names below are handled. Any other property change falls
			// through the switch and is ignored, because there is no default case.
			switch (e.PropertyName)
			{
				case ParametersData.PropNameExtendedObjectInfoPanel:
					FrmObjInfo.ExtendedInfoPanelVisible = AppConfig.Default.ExtendedObjectInfoPanel;
					break;

				case ParametersData.PropNameShowEventMessageOnMap:
					ShowEventMessageOnMap = AppConfig.Default.ShowEventMessageOnMap;
					break;

				case ParametersData.PropNameMinimumInfoWindowDisplayPeriod:
					// The active map is fetched and set inside Task.Run, so this runs on a
					// thread-pool thread. The task is not awaited, so the handler returns before
					// the new period is applied.
					Task.Run(() => MapsManager.Default.GetActiveMap().MinimumInfoWindowDisplayPeriod = AppConfig.Default.MinimumInfoWindowDisplayPeriod);
					break;

				// A language change logs the user out, logs back in if there was a session,
				// reloads the server lookups, and then redraws the texts, the map markers and the
				// track report in the new culture.
				case ParametersData.PropNameLanguage:
					// The result says whether a user was logged in before. Only in that case are
					// authentication, data-source loading and the user tag repeated. Without a
					// previous session, the lookups below are still reloaded.
					var wasAuthenticated = await UserLogOutAsync();

					if (wasAuthenticated)
					{
						ControlExtensions.Invoke(this, UserAuthenticating);

						LoadDataSourcesSync();

						// The label's Tag is given the user of the client context that was just
						// rebuilt, so later reads of the tag see the re-authenticated user.
						LoggedInUserName.Tag = SessionData.ClientContext.User;
					}
					// The seven loaders are all started before any of them is awaited, so they run
					// at the same time. Each one gets the same two true flags. Task.WhenAll waits
					// for all of them. If any of them throws, the await rethrows and the text,
					// marker and report refresh below is skipped.
					var loadTasks = new List<Task>();
					loadTasks.Add(LoadMapDisplaySpeedsAsync(true, true));
					loadTasks.Add(LoadVehicleTypesFromServerAsync(true, true));
					loadTasks.Add(LoadUserRoleAccessReportsAsync(true, true));
					loadTasks.Add(LoadEventsConfigAsync(true, true));
					loadTasks.Add(LoadPhoneNumberRegexFromServerAsync(true, true));
					loadTasks.Add(LoadWorkTimeTypesAsync(true, true));
					loadTasks.Add(LoadWarningTypesAsync(true, true));

					// Because of ConfigureAwait(false), the rest of this case continues without
					// returning to the captured synchronization context.
					await Task.WhenAll(loadTasks).ConfigureAwait(false);
					// The culture scope covers only RefreshTexts. The using statement ends it
					// right after that call, before the second scope opens with
					// AppConfig.Default.Language.
					using (CultureScope.NewThreadScope(ParametersData.LanguageCulture))
						RefreshTexts();
					using (CultureScope.NewThreadScope(AppConfig.Default.Language))
					{
						RefreshMapMarkersAndZones(AppConfig.Default.Language);

						// Work.Match is given two lambdas. The first, whose parameter is named
						// idle, awaits a refresh of the object track report. The second receives a
						// progress value and a report id and only writes a debug line. The task
						// Match returns is not awaited here.
						Work
							.Match(async idle =>
							{
								await RefreshObjectTrackReportAsync();
							},
							(progress, reportId) =>
							{
								if (Log.IsDebugEnabled)
									Log.Debug("Report " + reportId + " is currently generating");

								// Task.Delay(0) returns a task that has already completed, so this
								// branch gives Match a Task without waiting on anything.
								return Task.Delay(0);
							});
					}
					break;
			}
		}
        // from MainForm.RibbonCommands.cs
        /// <summary>
        /// Reads the interval from the editors and shows the tracks asynchronously. It stops
        /// silently when there is no interval editor or the dates cannot be read. Other errors are
        /// shown to the user in a message box.
        /// </summary>
        private async Task ShowTrackOnClick()
        {
            // The try covers everything below, including the awaited track calls, so every
            // exception ends in the message box.
            try
            {
                DateTime dateTimeFrom;
                DateTime dateTimeTo;
                CheckBoxEdit intervalEdit = GetIntervalEditors;

                if (intervalEdit == null)
                {
                    return;
                }

                // GetTrackDates fills both dates. When it returns false, the method leaves early.
                // The finally still runs and resets the cursor, which was not yet changed at that
                // point.
                if (!GetTrackDates(intervalEdit, out dateTimeFrom, out dateTimeTo))
                {
                    return;
                }

                // Null entries are dropped from both selections before they are filtered further.
                IEnumerable<Driver> drivers = ObjectsForm.SelectedDrivers.Where(x => x != null);
                IEnumerable<CustomVehicle> objects = ObjectsForm.SelectedObjects.Where(x => x != null);

                // Only the drivers currently assigned to a selected vehicle are kept. A missing
                // CurrentDriverId counts as -1. Example: with vehicles driven by 7 and by no one,
                // and drivers 7 and 9 selected, only driver 7 remains. These LINQ queries are
                // lazy: they run each time the track form enumerates them.
                drivers = drivers.Where(driver => objects.Any(obj => obj.CurrentDriverId.GetValueOrDefault(-1L) == driver.Id));

                Cursor.Current = Cursors.WaitCursor;

                // SpecifyKind changes only the Kind and keeps the clock value. The fields keep the
                // range for later use, but the track calls below receive the original dateTimeFrom
                // and dateTimeTo.
                _dateFrom = DateTime.SpecifyKind(dateTimeFrom, DateTimeKind.Local);
                _dateTo = DateTime.SpecifyKind(dateTimeTo, DateTimeKind.Local);

                // show track
                if (slideShowGoButton.IsOn && slideShowRewindButton.IsOn && slideShowPlayButton.IsOn)
                {
                    await TrackForm.ContinuousShowAsync(dateTimeFrom, dateTimeTo, drivers, ObjectsForm.GetVisibleRows(), objects);
                }
                else
                {
                    await TrackForm.ShowTrackSortedAsync(dateTimeFrom, dateTimeTo, drivers, ObjectsForm.GetVisibleRows(), objects);
                }

                // The caption is set only after the awaited track call has completed without
                // throwing. The invariant culture formats both dates in its month-first pattern,
                // whatever the user's culture is.
                Text = string.Format(CultureInfo.InvariantCulture, "{0}, {1} - {2}", Resources.MainTitle, dateTimeFrom,
                    dateTimeTo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        // from MainForm.RibbonCommands.cs
        /// <summary>
        /// Applies a group selection: it checks exactly the vehicles in the group and unchecks all
        /// others, then refreshes the driven-distance view. When the selection is cleared, it
        /// reselects the current node instead.
        /// </summary>
        private async void SelectGroupLookupBarItemEditValueChanged(object sender, EventArgs e)
        {
            // SplashScreenManager.Default can be null, so every use of the wait form below checks
            // smr first.
            var smr = DevExpress.XtraSplashScreen.SplashScreenManager.Default;
            object obj = null;
            try
            {
                if (ObjectsForm == null || ObjectsForm.GroupModule == null)
                {
                    return;
                }

                // The cast with "as" gives null when EditValue is not a Group, for example when it
                // holds a plain id.
                Group selectedGroup = selectGroupLookupBarItem.EditValue as Group;

                // The earlier CheckSubGroups setting is read before it is overwritten with the
                // check item's state. SelectGroups receives that earlier value, not the new one.
                bool nodeCheckEvtHand = SavedData.Default.CheckSubGroups;

                SavedData.Default.CheckSubGroups = checkSubGroupsCheckBarItem.Checked;

                ObjectsForm.SelectGroups(selectedGroup, nodeCheckEvtHand);

                obj = selectGroupLookupBarItem.EditValue;
                bool hasValue = false;

                if (obj != null)
                {
                    if (smr != null)
                    {
                        smr.ShowWaitForm();
                    }
                    int groupId = 0;
                    IEnumerable<int> groupIds;

                    // The id comes from EditValue.ToString(). A numeric value such as 12 takes the
                    // first branch, which collects group 12 with its subgroup ids. Any other value
                    // takes the second branch, which uses the ids rendered by the selected group.
                    hasValue = int.TryParse(obj.ToString(), out groupId);

                    if (hasValue)
                    {
                        groupIds = await ObjectsForm.SelectedGroup.FillWithSubGroupIdsAsync(new List<int> { groupId });
                    }
                    else
                    {
                        groupIds = ObjectsForm.SelectedGroup.Render();
                    }

                    var objects = new Dictionary<int, Device>();

                    // Ids without a vehicle are skipped, and mock devices are turned into real
                    // ones before they are collected. If two ids give devices with the same Id,
                    // Dictionary.Add throws. The catch below then logs the error, and no row is
                    // checked or unchecked.
                    foreach (var id in groupIds)
                    {
                        Device device = ObjectsForm.GetVehicle(id);
                        if (device != null)
                        {
                            if (device.IsMock)
                            {
                                device.IsMock = false;
                            }
                            objects.Add(device.Id, device);
                        }
                    }

                    // The first update checks the rows whose device is in the group, and the
                    // second unchecks all other rows. Commit then applies both. Contains on Values
                    // is a linear search for each row.
                    ObjectsForm.IQuery.Update(x => objects.Values.Contains(x.Device), x => x.Checked = true);

                    ObjectsForm.IQuery.Update(x => !objects.Values.Contains(x.Device), x => x.Checked = false);

                    ObjectsForm.IQuery.Commit();

                    // The driven-distance handler is called directly with null event args, so it
                    // must not rely on them.
                    drivenDistanceBarButtonItem_ItemClick(sender, null);

                }
                else if (ObjectsForm.SelectedNode != null)
                {
                    // When the lookup is cleared, its value is set to the current node's id, which
                    // is numeric. The driven-distance view is then refreshed for that node.
                    selectGroupLookupBarItem.EditValue = ObjectsForm.SelectedNode.Id;
                    drivenDistanceBarButtonItem_ItemClick(sender, null);
                }
            }
            catch (Exception exception)
            {
                // Failures are only logged, with no message to the user. The finally still closes
                // the wait form.
                Log.Error("SelectGroupLookupBarItemEditValueChanged()", exception);
            }
            finally
            {
                if (smr != null)
                {
                    smr.CloseWaitForm();
                }
            }
        }
        // from MainForm.DockPanels.cs
        /// <summary>
        /// Hosts one operation form at a time inside OperationsDockPanel, replacing the previous
        /// one. Throws on a disposed form because it could not be shown again.
        /// </summary>
        private async Task SetActiveOperationForm(Form form)
        {
            // The disposed check runs before anything is queued to the UI thread, so the caller
            // gets the exception at once.
            if (form.IsDisposed)
                throw new ObjectDisposedException("The form is disposed.");
            await Tasks.OnUiThread(this, () =>
            {
                // The old form is closed before the new one is assigned. Its FormClosed handler
                // sets ActiveOperationForm to null. If the assignment came first, closing the old
                // form would clear the reference to the new one.
                if (ActiveOperationForm != null && !ActiveOperationForm.IsDisposed)
                    ActiveOperationForm.Close();
                ActiveOperationForm = form;

                // The form is turned into a borderless child with a fixed size of 375 by 500.
                // TopLevel must be false so it can be added to the panel's controls.
                ActiveOperationForm.ClientSize = new Size(375, 500);
                ActiveOperationForm.Text = string.Empty;
                ActiveOperationForm.FormBorderStyle = FormBorderStyle.None;
                ActiveOperationForm.TopLevel = false;
                // The form joins the dock panel only when it loads. The ContainsControl check
                // stops a second Load from adding it twice. The lambda reads ActiveOperationForm
                // when it runs, not the form passed in.
                ActiveOperationForm.Load += (o, e) =>
                {
                    if (!ContainsControl(OperationsDockPanel.Controls, ActiveOperationForm))
                        OperationsDockPanel.Controls.Add(ActiveOperationForm);
                };
                // Closing the hosted form clears the reference, so the next call has nothing to
                // close.
                ActiveOperationForm.FormClosed += (o, e) => { ActiveOperationForm = null; };
                ActiveOperationForm.Show();
            });
        }
        // from MainForm.DockPanels.cs
        private async Task ShowObjects(bool showObjectsForm, bool repaint)
        {
            if (ObjectsForm == null)
                return;

            // The provider properties are updated only when no open form with this name was found
            // and the objects form is not disposed.
            if (!await IsFormAlreadyOpenedAsync(ObjectsForm.Name) && !ObjectsForm.IsDisposed)
            {
                ObjectsDockPanel.ShowDockPanel();
                // DoEvents lets the panel that was just shown handle pending messages before the
                // provider is updated.
                Application.DoEvents();
                var properties = ObjectProvider.Default.Properties;
                properties.IsSubscribed = User.CurrentUser.IsSmsSubscriber;
                properties.OrderBy = AppConfig.Default.ObjectsOrderBy;
                properties.OrderAsc = AppConfig.Default.ObjectsAsc;

                if (showObjectsForm)
                {
                    // When showObjectsForm is true, the selection is replaced by just
                    // TrackData.ObjectId. Otherwise the current selection is kept.
                    properties.Selected = new int[] { TrackData.ObjectId };
                }

                await ObjectProvider.Default.UpdateProperties(properties, repaint);
            }
        }
        // from MainForm.DockPanels.cs
        private Task ShowEvents()
        {
            return Tasks.OnUiThread<Task>(this, async () =>
            {
                Form activeForm;
                // The flag picks the form and panel. The new-events form is also shown itself,
                // while the old events form only has its panel shown.
                if (_isNewEvents)
                {
                    activeForm = NewEventsForm;
                    NewEventsForm.Show();
                    NewEventsDockPanel.ShowDockPanel();
                }
                else
                {
                    activeForm = EventsForm;
                    EventsDockPanel.ShowDockPanel();
                }

                ActiveDataWarehouse = activeForm as IDataWarehouse;
                Root.ArchiveType = ArchiveType.ActiveObjects;
                var objectCount = ObjectProvider.Default.All.Count();
                var objectGroupCount = ObjectProvider.Default.Groups.Count();
                // Old events start from LastMidnight and new events from LastMidnightUtc. Both end
                // at the current local time, which is also given to the event refresher.
                var start = !_isNewEvents ? DateTime.Now.LastMidnight() : DateTime.Now.LastMidnightUtc();
                var end = DateTime.Now;
                this.eventRefresher.StartDate = start;
                this.eventRefresher.EndDate = end;
                // The limit lambda passed to the provider reads Statistics.Default.Event.Limit
                // each time it is called, so it follows whichever statistics record is current at
                // that time.
                Statistics.Default.Event = new Telleza.Common.Statistics.EventStatisticsData(start, end, objectCount, objectGroupCount);

                var builder = new Text.GeometryBasedWarningTextBuilder();
                builder.CenterPointOnly = AppConfig.Default.IsCenterRadiusVisible;

                // Every object gets the same builder instance, configured once from
                // IsCenterRadiusVisible.
                Func<AvlObject, IWarningTextBuilder> warningTextBuilderDelegate = x => builder;
                var eventDataSourceProvider = new EventDataSourceProvider(
                    Root.ArchiveType,
                    ObjectProvider.Default.DataProvider,
                    x =>true,
                    _ => Statistics.Default.Event.Limit,
                    warningTextBuilderDelegate);

                await ActiveDataWarehouse.SetDataSourceAsync(eventDataSourceProvider.CreateDataSource());

                // The address column is set up only the first time the old events view is shown.
                // The flag is then cleared, so later showings leave the column as it is.
                if (!_isNewEvents && InitializeAddressLookupVisibility)
                {
                    if (AppConfig.Default.ShowEventAddresses)
                        ActiveDataWarehouse.ShowLookupColumn();

                    InitializeAddressLookupVisibility = false;
                }

                activeForm.Focus();
            });
        }
            // from MainForm.ConstructorAndPublicMembers.cs (kept out: it calls ProducerControllers, TrackDataController, DefaultMapForm, MapControl, ContextController, View_NavBarControl and an object grid that exist nowhere; the built MainFormLoad runs InitializeAsyncCore, which loads the same data through the forms that exist)
        private async void MainFormLoad(object sender, EventArgs e)
        {
            base.OnLoad(EventArgs.Empty);

            // Loading object list
            ObjectGroupList groupList;
            int selectedGroupId;
            bool showAll;
            // The embedded navigator is used only as a null check before the group list is bound
            // below.
            var ess = (Component) objectGridView.GridControl.EmbeddedNavigator;

            groupList = null;
            selectedGroupId = -1;
            showAll = false;

            // Each cancelled async operation moves the splash forward by one. When it reaches 89
            // (100 minus 11), it drops back to 80. Example: at 88 the handler sets 89 and then 80.
            var handler = new EventHandler((s, args) =>
            {
                _splash.UpdateProgress(_splash.Progress + 1);
                if (_splash.Progress >= 100 - 11)
                {
                    _splash.UpdateProgress(80);
                }
            });

            this.AsyncOperationCancelled += handler;

            if (_userRights.CanShowAllObjects())
            {
                try
                {
                    // The group list is loaded on a thread-pool thread. The splash token is passed
                    // to both the service call and Task.Run.
                    await Task.Run(() =>
                    {
                        groupList = SessionData.Service.GetGroupList(_splash.StopLoadingCancellationToken);

                        // A GroupId of -1 means no group, so selectedGroupId stays -1. The "ALL
                        // objects" debug line is written in both cases.
                        if (groupList.GroupId != -1)
                        {
                            selectedGroupId = groupList.GroupId;
                            if (Log.IsDebugEnabled)
                                Log.DebugFormat("User can show groups. GroupId is {0}, GroupName is '{1}'.",
                                                selectedGroupId, groupList.GroupName);
                        }

                        if (Log.IsDebugEnabled)
                            Log.Debug("User can show ALL objects, group is -1.");
                    }, _splash.StopLoadingCancellationToken);

                    if (ess != null)
                        _objectGroupBindingSource.DataSource = groupList.Groups;
                }
                catch (ObjectDisposedException)
                {
                    // If the splash was cancelled, this throws OperationCanceledException in place
                    // of the ObjectDisposedException. Otherwise the original exception is
                    // rethrown.
                    _splash.StopLoadingCancellationToken.ThrowIfCancellationRequested();
                    throw;
                }
                finally
                {
                    this.AsyncOperationCancelled -= handler;
                }
            }
            else
            {
                // showAll is set only on this branch, where the CanShowAllObjects check failed. It
                // selects the default-map loading path below.
                showAll = true;
                if (Log.IsDebugEnabled)
                    Log.Debug("User can not see all objects...");
            }

            ContextController.InitializeUndefinedGroup();

            // The handlers are attached before DataSource is assigned to the nav bar, so the
            // binding changes that follow reach them.
            _objectGroupBindingSource.DataMemberChanged += ObjectGroupBindingSourceDataMemberChanged;
            _objectGroupBindingSource.DataSourceChanged += ObjectGroupBindingSourceDataSourceChanged;

            // apply
            View_NavBarControl.DataSource = _objectGroupBindingSource;
            View_NavBarControl.DisplayMember = "GroupName";
            View_NavBarControl.CheckedMember = "Checked";

            if (!DesignMode)
            {
                // The restored-layout flag is reset before the restore. The layout is read only
                // when its folder exists, and never in the designer.
                _isLayoutRestored = false;

                if (Directory.Exists(LayoutRoot))
                    RestoreCustomSettings();
            }

            #region load object list

            // The grid's double-click handler is called directly, with its timer as the sender, to
            // load the object list.
            _objectGridView_DoubleClick(_objectGridView_DoubleClickTimer, e);

            #endregion

            // The doubled braces leave a literal {0} to be filled in later. With three selected
            // groups the tag becomes "{0} (3)".
            sbObjects.Tag = $"{{0}} ({AppConfig.Default.SelectedGroups.Count})";
            _objectGroupBindingSource.ResetBindings(false);

            if (Log.IsInfoEnabled)
                Log.Info("Logged in group: " + TrackData.GroupName);

            _splash.UpdateProgress(95);

            if (showAll)
            {
                StartDefaultMap();

                #region FILL DEVICE FOLDERS

                // Device folders are built only when no object groups are loaded yet.
                if (TrackData.ObjectGroups.Count == 0)
                {
                    var task = Task.Run(() =>
                    {
                        // Each group's object ids are collected and the group is inserted into the
                        // map. The devices are then added to the track, the map's groups are
                        // updated, and each group is passed to the producer. The work returns the
                        // objects that were added.
                        var xGroups = Operations.GetResultObjectGroups();

                        ProducerControllers.MainProducer.Instance.ValidateGroups(xGroups);

                        var ids = new List<int>();

                        foreach (var xGroup in xGroups)
                        {
                            ids.AddRange(xGroup.ObjectsList);
                            ((MapControl) DefaultMapForm.UI).InsertObjectGroups(xGroup);
                        }

                        var addedObjects = TrackDataController.Instance.AddDevicesToTrack(ids);

                        ((MapControl) DefaultMapForm.UI).UpdateObjectGroups();

                        foreach (var xGroup in xGroups)
                        {
                            ProducerControllers.MainProducer.Instance.AddUpdateOrDeleteGroup(xGroup);
                        }

                        return addedObjects;
                    });

                    // Continuing on the captured context brings the grid updates back to the UI
                    // thread. The task has completed, so Result does not block.
                    await task.ConfigureAwait(continueOnCapturedContext: true);

                    var validObjects = task.Result;

                    _objectGridView.Tag = validObjects;

                    UpdateObjectGridData(validObjects);
                    if (Log.IsInfoEnabled)
                        Log.Info("All objects loaded.");

                    _objectsLoadMode = true;
                    _splash.StopLoading("All objects has been successfully loaded.");

                    if (Log.IsDebugEnabled)
                        Log.Debug("Device folders generation OK.");
                }

                #endregion
            }
            else
            {
                _objectsLoadMode = true;

                // Devices are loaded when a group list was fetched or when no devices exist yet.
                // selectedGroupId is still -1 if no group was found.
                if (groupList != null || TrackData.AllDevices.Count == 0)
                {
                    if (Log.IsDebugEnabled)
                        Log.Debug(groupList != null ? "Clearing track data..." : "Receiving track data...");

                    // This service call runs on the calling thread, and the load handler waits for
                    // it.
                    devices = SessionData.Service.SetSelectedGroup(selectedGroupId);

                    if (Log.IsDebugEnabled)
                        Log.Debug("GetDevicesList complete, result count: " + devices.Count);

                    StartDefaultMap();
                    TrackDataController.Instance.AddDevicesToTrack(devices);

                    _objectGridView.Tag = null;
                    UpdateObjectGridData(null);
                    _splash.StopLoading("Track data has been successfully loaded.");
                }
            }

            // Progress is set to 100 before the splash stops, even if an earlier branch already
            // stopped it.
            _splash.UpdateProgress(100);
            _splash.StopLoading();
            _objectListController.Initialize();
            _filterController.Initialize();
        }

        // from MainForm.ClosingAndObjectGroups.cs (kept out: it calls RibbonButtonVisibilityContext, LoginToClientAsync, ObjectGroupData and more that exist nowhere; the built handler loads the chosen client through ClientContextGenericChanged)
		private async void OnClientListLookUpEditValueChanged(object sender, EventArgs e)
		{
			RibbonButtonVisibilityContext.Value.ClientAuthenticate(AppConfig.Default.DefaultClientId);
			ShowMouseWaitCursor();
			int clientId = TrackData.ClientId;
			// A client id of 0 or a missing client table ends the handler after the cursor is
			// reset. An id of -1 skips the login but still clears the status and refreshes the
			// texts.
			if (clientId == 0 || ClientDataTable == null)
			{
				Log.Warn("No default client, or it wasn't loaded. Skip authenticating.");
				Instance.ResetMouseCursor();
				return;
			}

			if (clientId != -1)
			{
				Log.Info("Authenticating client ID " + clientId);
				// The login is awaited, so the selected-client event and the SMS tag below see the
				// new client.
				await LoginToClientAsync(clientId);
				RaiseSelectedClientChanged();
				// Rows.Find needs a primary key on ClientDataTable. The found row's
				// smsSendingEnabled value is stored in the status item's Tag.
				sendPrivilegeSMSBarStaticItem.Tag = ClientDataTable.Rows.Find(clientId)["smsSendingEnabled"];

				// Both group loads run on a thread-pool thread and are not awaited, so the search
				// string is set without waiting for them.
				Task.Run(() => {
					ObjectGroupData.LoadClientGroups(clientId);
					ObjectGroupData.LoadClientLocalGroups(clientId);
				});

				SetSearchString(ParametersData.SearchString);
			}

			ClearStatusLabelClientSelected();
			using (CultureScope.NewThreadScope(ParametersData.LanguageCulture))
				RefreshTexts();
		}
        // from MainForm.ClosingAndObjectGroups.cs (kept out: it reads FrmObjects.KeyDescriptionTable/KeysTable, SearchStringBarEdit and AddFilterSubItems that exist nowhere; the built one builds the key filters through SetKeyDropDowns)
		public async void CreateObjectsFilters(bool loadSavedSelections)
		{
			// The item links are copied with ToList, so links can be removed from the group while
			// the loop runs. Only edit items whose Tag is "1" are removed.
			var co = objectsFilterRibbonPageGroup.ItemLinks.ToList();
			foreach (var control in co)
			{
				var barSubItem = control.Item as BarEditItem;
				if (barSubItem != null)
				{
					if (barSubItem.Tag != null && barSubItem.Tag.ToString() == "1")
					{
						objectsFilterRibbonPageGroup.ItemLinks.Remove(control);
						continue;
					}
				}
			}

			// With no ObjectKey table, or an empty one, no filters are built.
			if (ObjectsForm.LastObjectMessages == null || !ObjectsForm.LastObjectMessages.Tables.Contains("ObjectKey") || ObjectsForm.LastObjectMessages.Tables["ObjectKey"].Rows.Count == 0)
			{
				return;
			}
			if (objectsFilterRibbonPageGroup.ItemLinks.Count == 1)
			{
				return;
			}

			var keyDescriptionTable = ObjectsForm.KeyDescriptionTable;

			// SearchStringBarEdit.Tag is cast to int, so it must hold a boxed int. The result is
			// used for every key only when saved selections are loaded.
			var filterBySearchString = this.FindSavedObjectFilterKey((int)SearchStringBarEdit.Tag);

			foreach (DataRow filter in keyDescriptionTable.Rows)
			{
				var keyDescriptionId = (int)filter["KeyDescriptionId"];
				// Each filter works on its own copy of the keys table, so FilterKeyTable does not
				// change the shared table. Without saved selections, both filter values are -1.
				var keyTable = ObjectsForm.KeysTable.Copy();
				var filterByKey = loadSavedSelections ? this.FindSavedObjectFilterKey(keyDescriptionId) : -1;
				var filterByObjectName = loadSavedSelections ? filterBySearchString : -1;

				this.FilterKeyTable(keyTable);
				AddFilterSubItems(keyDescriptionId, keyTable, Convert.ToString(filter["Name"], CultureInfo.InvariantCulture), filterByKey, filterByObjectName);
			}

			// The object filter is applied once, after all filter items have been added.
			if (loadSavedSelections)
			{
				await this.SetObjectFilter(false);
			}
		}
        // from MainForm.ClosingAndObjectGroups.cs (kept out: it calls LoadEventsAsync, LastDateTo and an events grid that exist nowhere; the built one reads the events editors through MessageListFilterChanged)
		public async Task UpdateEventsMessageList()
		{
			// BeginUpdate and EndUpdate sit in try and finally, so the grid is unlocked even when
			// loading fails.
			_eventsMessageListDataGrid.BeginUpdate();
			try
			{
				// The TimeSpan has a negative day count, so the range starts EventsTimeInterval
				// days before LastDateTo. Example: with 3, it covers the three days up to
				// LastDateTo.
				await LoadEventsAsync(LastDateTo.Add(new TimeSpan(-ParametersData.EventsTimeInterval, 0, 0, 0)), LastDateTo);
			}
			finally
			{
				_eventsMessageListDataGrid.EndUpdate();
			}
		}
        // from MainForm.RibbonGroups.cs (kept out: it calls DataManager, RefreshableDataType and a dockManager that exist nowhere; the built handler runs BarItemShowObjectsClick)
    private async void ShowObjectsBarItemItemClick(object sender, ItemClickEventArgs e) {
      // The button stays disabled while the data refreshes, so it cannot be clicked again during
      // the refresh.
      showObjectsBarItem.Enabled = false;

      await DataManager.Instance.RefreshData(new[] { RefreshableDataType.Objects });

      ObjectsForm.RefreshObjectsData();
      ObjectsForm.TreeListUpdate();

      // The first panel of the dock manager is taken as the objects panel.
      var objectsDockPanel = (DockPanel) dockManager.Panels[0];
      DockPanelExtensions.ShowDockPanel(objectsDockPanel);

      showObjectsBarItem.Enabled = true;
    }
        // from MainForm.RibbonGroups.cs (kept out: it calls DataManager that exists nowhere; the built handler runs BtnRefreshClick)
    private async void RefreshObjectsBarButtonItemItemClick(object sender, ItemClickEventArgs e) {
      refreshObjectsBarButtonItem.Enabled = false;
      await DataManager.Instance.ManualRefreshData().FastConfigureAwait(Log);
      refreshObjectsBarButtonItem.Enabled = true;
    }
        // from MainForm.RibbonGroups.cs (kept out: it calls gmap_Object that exists nowhere; the built one runs BarItemZoomModeChecked)
    private async void SetZoomMode(ObjectsZoomMode mode) {
      // Without a map object, nothing is changed.
      if(gmap_Object == null) {
        return;
      }

      try {
        // A failure to change the zoom mode is only logged.
        await gmap_Object.SetObjectsZoomModeAsync(mode).ConfigureAwaitMainThread(Log);
      }
      catch(Exception exception) {
        Log.Error("Failed update objects zoom mode", exception);
      }
    }
        // from MainForm.MapsAndClientLoading.cs (kept out: it calls DialogControllers, ShowObjectGroupsInMap, ShowSelectedObjectLocationAsync and members of MapContextMenuItemClickEventArgs that exist nowhere; the built handler runs the map menu commands through OnMapContextMenuCommand)
        private void MapsManagerContextMenuItemClickEvent(object sender, MapContextMenuItemClickEventArgs e)
        {
            // The async delegate returns to Invoke at its first await, and the rest runs later as
            // continuations.
            ControlExtensions.Invoke(this, (Action)async delegate
            {
                var location = new DevExpressExtensions.Dialogs.AddressLookUpFormLocation(e.Latitude, e.Longitude);
                var locationName = e.Location;                

                var addressLookUpForm = await DialogControllers.ShowLookUpAddressFormAsync(new DevExpressExtensions.Dialogs.AddressLookUpFormOptions()
                {
                    Location = location,
                    SearchQuery = locationName,
                    SearchPerformedAutomatically = !location.WithinRange()  
                });

                // The map is updated only when the dialog succeeded and the user asked to show
                // objects.
                if (addressLookUpForm.Success && addressLookUpForm.ShowObjects)
                {
                    var latitude = addressLookUpForm.SelectedAddress.Lat;
                    var longitude = addressLookUpForm.SelectedAddress.Lng;
                    var addressName = addressLookUpForm.SelectedAddress.Name;

                    ShowObjectGroupsInMap(new List<int> { Telleza.Common.Track.TrackData.SelectedObjectGroupId });

                    await ShowSelectedObjectLocationAsync(latitude, longitude, addressName);

                    // The callback is told that the operation completed, and its progress is then
                    // set to 100.
                    e.OperationCallback.OperationCompleted(new MapsOperationCompletedArgs(addressName, null));
                    e.OperationCallback.OperationProgressChanged(100);
                }
            });
        }
        // from MainForm.DockPanels.cs (kept out: it calls TrackPlayerService, MasterTrackPlayerService, FrmTrack.Track and TrackData members that exist nowhere; MainForm.ActiveOperation.cs ShowTrack is built)
        private async Task ShowTrack()
        {
            var canTrackHistory = _userRights.CanUseTrackHistory();
            var existTrackHistory = TrackForm.Track != null && Track.TrackData.ObjectId > 0 &&
                                    canTrackHistory;

            // Both tasks start together. One shows the objects panel, selecting only the tracked
            // object when there is no track history. The other shows or hides the track on the UI
            // thread. WhenAll waits for both.
            var tasks = new[]
            {
                ShowObjects(!existTrackHistory, false),
                Tasks.OnUiThread(this, () =>
                {
                    if (existTrackHistory)
                    {
                        if (!canTrackHistory)
                        {
                            throw new InvalidOperationException("Track history not allowed for current user.");
                        }

                        // The player service is switched to the master service only when it is not
                        // already that service.
                        if (TrackPlayerService.TrackService != MasterTrackPlayerService)
                            TrackPlayerService = MasterTrackPlayerService;
                        ShowTrack(TrackData.ObjectId, TrackData.StartDate, TrackData.EndDate);
                    }
                    else
                    {
                        HideTrack();
                    }
                })
            };
            await Task.WhenAll(tasks);
        }
        // from MainForm.RibbonCommands.cs (kept out: it calls GetIntervalEditors, GetTrackDates, CustomVehicle, EventsMailForm and CheckDeviceStateForObjects that exist nowhere; the built handler loads the events of the events editors through MessageListFilterChanged)
        /// <summary>
        /// Loads the events for the selected vehicles in the chosen interval. The device state
        /// check in the finally block runs even after an early return or a failure.
        /// </summary>
        private async void eventsFindBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DateTime utcFrom;
                DateTime utcTo;
                CheckBoxEdit intervalEdit = GetIntervalEditors;
                if (intervalEdit == null)
                {
                    return;
                }

                if (!GetTrackDates(intervalEdit, out utcFrom, out utcTo))
                {
                    return;
                }

                IEnumerable<CustomVehicle> objectModels = ObjectsForm.SelectedObjects;

                // Both the current cursor and the application-wide wait cursor are set. The
                // finally resets both.
                Cursor.Current = Cursors.WaitCursor;
                Application.UseWaitCursor = true;

                await EventsMailForm.FillEvents(utcFrom, utcTo, objectModels);
            }
            catch (Exception exception)
            {
                // The error is logged only when error logging is enabled. Nothing is shown to the
                // user.
                if (Log.IsErrorEnabled)
                {
                    Log.Error("menuItemFindEvents_Click() error.", exception);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
                // DoEvents handles pending messages before the device state check runs.
                Application.DoEvents();
                CheckDeviceStateForObjects();
            }
        }
        // from MainForm.RibbonCommands.cs (kept out: after the dialog it calls ObservableConnection, slide-show buttons, FrmTrack.ContinuousShow/ShowTrackSorted and FrmObjects.SelectedDrivers/SelectedObjects that exist nowhere; the built handler gives the dialog range to the track editors and shows the track through ShowTrackOnClick)
        /// <summary>
        /// Shows the tracks for the range picked in the dialog. The caption is updated only after
        /// the finally block has restored the cursor, and only if showing the track did not throw.
        /// </summary>
        private async void TrackRangeBarButtonItemItemClick(object sender, ItemClickEventArgs e)
        {
            FormTrackRange frmTrackRange = new FormTrackRange(TrackForm, ObjectsForm.SelectedObjectId);

            // If the dialog is not confirmed with OK, the handler returns before any cursor or
            // field changes.
            if (frmTrackRange.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            Application.UseWaitCursor = true;

            // Unlike ShowTrackOnClick, these Local-kind fields are the values passed to the track
            // calls below.
            _dateFrom = DateTime.SpecifyKind(frmTrackRange.DateFrom, DateTimeKind.Local);
            _dateTo = DateTime.SpecifyKind(frmTrackRange.DateTo, DateTimeKind.Local);

            // show track
            try
            {
                UserControls.FrmObjects frmObjects = ObjectsForm;
                int? objectId = frmTrackRange.ObjectId;
                // The dialog's object is marked when the dialog returned an id and either several
                // nodes are selected or a different object is selected.
                if ((frmObjects != null) && objectId.HasValue &&
                    ((ObjectsForm.SelectedNodesCount > 1) || (ObjectsForm.SelectedObjectId != objectId.Value)))
                {
                    ObservableConnection.IsCheckedTrackObject(objectId.Value);
                }

                // show
                var drivers = ObjectsForm.SelectedDrivers.Where(x => x != null);
                var objects = ObjectsForm.SelectedObjects.Where(x => x != null);

                drivers = drivers.Where(driver => objects.Any(obj => obj.CurrentDriverId.GetValueOrDefault(-1L) == driver.Id));

                if (slideShowGoButton.IsOn && slideShowRewindButton.IsOn && slideShowPlayButton.IsOn)
                {
                    TrackForm.ContinuousShow(_dateFrom, _dateTo, drivers, ObjectsForm.GetVisibleRows(), objects);
                }
                else
                {
                    TrackForm.ShowTrackSorted(_dateFrom, _dateTo, drivers, ObjectsForm.GetVisibleRows(), objects);
                }

                Text = string.Format(CultureInfo.InvariantCulture, "{0}, {1} - {2}",
                                     Resources.MainTitle, _dateFrom, _dateTo);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                Application.DoEvents();
                Application.UseWaitCursor = false;
            }

            // The range change is announced only after the finally has reset the cursor, and only
            // if showing the track did not throw.
            OnTrackRangeChanged(_dateFrom, _dateTo);
        }
        // from MainForm.RibbonCommands.cs (kept out: it calls GetIntervalEditors, GetTrackDates, dateFromEditor, Driver, CustomVehicle and StartTrackReport that exist nowhere; the built handler runs trackReportBarButtonItem_DownChanged, the track reports of the check button)
        /// <summary>
        /// Builds the report query from the interval editors and the selection, then starts the
        /// track report. Errors are only logged.
        /// </summary>
        private async void TrackReportBarButtonItemItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DateTime dateTimeFrom;
                DateTime dateTimeTo;

                // The interval editors are passed straight to GetTrackDates, with no null check
                // first.
                if (!GetTrackDates(GetIntervalEditors, out dateTimeFrom, out dateTimeTo))
                {
                    return;
                }

                // ToLocalTime treats a date of Unspecified kind as UTC, so the editors may show
                // times shifted by the local offset.
                dateFromEditor.EditValue = dateTimeFrom.ToLocalTime();
                dateToEditor.EditValue = dateTimeTo.ToLocalTime();

                IEnumerable<Driver> drivers = ObjectsForm.SelectedDrivers;
                IEnumerable<CustomVehicle> objects = ObjectsForm.SelectedObjects;

                // Only the drivers currently assigned to a selected vehicle go into the query.
                // Unassigned vehicles count as driver -1.
                IEnumerable<Driver> drivers2 = drivers.Where(driver => objects.Any(obj => obj.CurrentDriverId.GetValueOrDefault(-1L) == driver.Id));

                // Each object id goes through Convert.ToInt32, which throws OverflowException for
                // a value outside int range. The catch below then logs it.
                string perameters = this.BuildInitialQueryData(dateTimeFrom, dateTimeTo, drivers2.Select(x => x.Id), objects.Select(x => Convert.ToInt32(x.Id)));

                if (Log.IsDebugEnabled)
                {
                    Log.DebugFormat("TrackReportBarButtonItemItemClick -> {0}", perameters);
                }

                StartTrackReport(perameters);
            }
            catch (Exception exception)
            {
                // Failures, including bad dates or ids, are only logged and no report starts.
                Log.Error("TrackReportBarButtonItemItemClick()", exception);
            }
        }
}
}
