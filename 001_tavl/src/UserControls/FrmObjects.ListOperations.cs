using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Jalterex.Gps;
using Telleza.Common.Track;
using tavl.Mapping;

namespace tavl.UserControls
{
    /// <summary>
    /// The work of the object list that the other pieces of the form call: the list's reload
    /// steps, the diff polling, the repaint operation and the selection that other windows read.
    /// </summary>
    public sealed partial class FrmObjects
    {
        /// <summary>The device status bit that a connected camera sets.</summary>
        private const ushort DeviceStatusCameraNoth = 0x0400;

        private System.Windows.Forms.Timer _multipleClicksTimer;

        /// <summary>Polls the diff of the last messages until every requested object has its message.</summary>
        private System.Windows.Forms.Timer _objectMessagesTimer;

        /// <summary>True while a placemark click is being put on the map.</summary>
        private bool ShowOnMapMenuItemDirty { get; set; }

        /// <summary>Runs while repeated clicks are ignored; started by <see cref="MultipleClickCheck"/>.</summary>
        private System.Windows.Forms.Timer MultipleClicksTimer
        {
            get
            {
                if (_multipleClicksTimer == null)
                {
                    _multipleClicksTimer = new System.Windows.Forms.Timer { Interval = 500 };
                    _multipleClicksTimer.Tick += (sender, e) => _multipleClicksTimer.Stop();
                }
                return _multipleClicksTimer;
            }
        }

        /// <summary>The focused object's row of the list, or null when the list is empty.</summary>
        public DataRowView SelectedItem
        {
            get { return CurrentObjectRow(); }
        }

        /// <summary>
        /// False for a click that follows the previous one within the timer's interval; otherwise
        /// the timer is started and the click is handled.
        /// </summary>
        private bool MultipleClickCheck()
        {
            if (MultipleClicksTimer.Enabled)
            {
                return false;
            }
            MultipleClicksTimer.Start();
            return true;
        }

        /// <summary>
        /// Sets a property (e.g. "Checked") of the bar item named <paramref name="itemId"/> in the
        /// menu named <paramref name="menuId"/>.
        /// </summary>
        private void MenuItemEnabled(string menuId, string itemId, string propertyName, bool value)
        {
            var item = MainForm.Instance.MainRibbonControl.Manager.Items.Cast<BarItem>()
                .FirstOrDefault(x => x.Name == itemId);
            if (item == null)
            {
                return;
            }
            var property = item.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            if (property != null && property.PropertyType == typeof(bool) && property.CanWrite)
            {
                property.SetValue(item, value, null);
            }
        }

        /// <summary>
        /// Loads the user's local groups of the client when they are not loaded yet, because the
        /// list's filter is built from them.
        /// </summary>
        private Task ReloadObjectListTable()
        {
            if (_localGroupingDataSet == null && TrackData.ClientId != -1)
            {
                GetUserLocalGroupsByClient();
            }
            return Task.FromResult(0);
        }

        /// <summary>Checks the local group of the selected object in the context menu.</summary>
        private Task CreateMenu()
        {
            if (_localGroupingDataSet != null && _localGroupingBarCheckItems != null)
            {
                SelectObjectLocalGroup();
            }
            return Task.FromResult(0);
        }

        /// <summary>The alarm sub-menu shows only while the focused object has an alarm.</summary>
        private Task CreateAlarmMenu()
        {
            if (_alarmBarSubItem != null)
            {
                var row = CurrentObjectRow();
                var hasAlarm = row != null && row.Row.Table.Columns.Contains("AlarmStatus") && !row.Row.IsNull("AlarmStatus")
                    && Convert.ToInt32(row["AlarmStatus"]) != (int)Telleza.Common.Conventions.AlarmStatus.None;
                _alarmBarSubItem.Visibility = hasAlarm ? BarItemVisibility.OnlyInRuntime : BarItemVisibility.Never;
            }
            return Task.FromResult(0);
        }

        /// <summary>In the follow-selected zoom mode, centers the maps on the focused object.</summary>
        private Task CenterMapToSelected()
        {
            var row = CurrentObjectRow();
            if (AppConfig.Default.ObjectsZoomMode == ObjectsZoomMode.SelectedObject
                && row != null && !row.Row.IsNull("X") && !row.Row.IsNull("Y"))
            {
                MapsManager.Default.CenterAt(new GpsLocation(row.Row.Field<double>("Y"), row.Row.Field<double>("X")));
            }
            return Task.FromResult(0);
        }

        /// <summary>
        /// Takes a server answer into the list (merged with the objects already listed), then loads
        /// the grid and the maps from it, which ends the receiving operation.
        /// </summary>
        private async Task RefreshMapsByProviders(DataSet lastObjectMsg)
        {
            await Tasks.OnUiThread(this, async () =>
            {
                await LastObjectMessagesCompletedAsync(lastObjectMsg);
                await FrmObjects_Load(this, EventArgs.Empty);
            });
        }

        /// <summary>Asks the server for the messages newer than the listed ones now and then until all arrived.</summary>
        private Task GetDiffAsync()
        {
            _objectMessagesTimer = new System.Windows.Forms.Timer { Interval = Math.Max(1, AppConfig.Default.AutoRefreshInterval) * 1000 };
            _objectMessagesTimer.Tick += (sender, e) => RefreshObjects(false);
            _objectMessagesTimer.Start();
            RefreshObjects(false);
            return Task.FromResult(0);
        }

        /// <summary>Fetches the extra columns of every column provider again.</summary>
        private async Task RefreshListsAsync()
        {
            foreach (var provider in _objectColumnsProviders)
            {
                await GetObjectColumnProviderDataAsync(provider);
            }
        }

        /// <summary>
        /// The grid is built again from the last messages; a table that a server call returned
        /// (it carries its data set) is first merged into them.
        /// </summary>
        private Task UpdateGridByDataTable(bool repaintObjectsOnMap, bool keepSelection)
        {
            // The auto refresh calls this from a timer thread; the grid is changed on the UI thread.
            return Tasks.OnUiThread(this, async () =>
            {
                var dataSet = _objectsTable == null ? null : _objectsTable.DataSet;
                if (dataSet != null && dataSet != _lastObjectMessages && dataSet.Tables.Contains("Object"))
                {
                    await LastObjectMessagesCompletedAsync(dataSet);
                }
                else
                {
                    var selectedIds = keepSelection ? GetSelectedIds().ToArray() : new int[0];
                    await UpdateGrid();
                    if (keepSelection)
                    {
                        SelectObjectRows(selectedIds);
                    }
                }
                if (repaintObjectsOnMap)
                {
                    await RepaintObjectsOnMap();
                }
            });
        }

        /// <summary>
        /// Detaches the selected object's trailer (the item captioned "Detach"), or attaches the
        /// trailer whose caption the item shows; the list is then loaded again with the new states.
        /// </summary>
        private async void OnAttachTrailerMenuItemClick(object sender, ItemClickEventArgs e)
        {
            int objectId = SelectedObjectId;
            int? attachedTrailerId = TrailersService.GetTrailer(objectId);
            bool done;
            if (attachedTrailerId != null && e.Item.Caption.StartsWith(Properties.Resources.Detach, StringComparison.CurrentCulture))
            {
                done = await TrailersService.DetachAsync(objectId, attachedTrailerId.Value);
            }
            else
            {
                var trailerId = TrailersService.GetTrailers()
                    .Where(x => FormatTrailerSubmenuCaption(x, TrailersService.GetObject(x)) == e.Item.Caption)
                    .Select(x => (int?)x)
                    .FirstOrDefault();
                done = trailerId != null && await TrailersService.AttachAsync(objectId, trailerId.Value);
            }
            if (done)
            {
                RefreshObjects(true);
            }
        }

        /// <summary>The status text after reading alarms: the newest alarm's object and time.</summary>
        private string most_recent_alarm_message
        {
            get
            {
                var alarm = MainForm.Instance.Alarms.FirstOrDefault();
                if (alarm == null)
                {
                    return string.Empty;
                }
                var row = alarm.FindObjectRow();
                return string.Format("{0}: {1}", row != null ? row["Number"] : alarm.ObjectId, alarm.Received.ToLongTimeString());
            }
        }

        /// <summary>The list is loaded again after the alarms only when the auto refresh does not do it anyway.</summary>
        private bool RefreshObjectsAfterRefreshAlarms
        {
            get { return !_autoRefreshMode; }
        }

        /// <summary>Opens the custom data window (temperatures, fuel) of another object of the list.</summary>
        private void OpenTemperaturesForm(int objectId)
        {
            var name = ObjectData.Instance.GetObjectName(objectId);
            var form = (ObjectCustomDataForm)MainForm.Instance.OpenForm(typeof(ObjectCustomDataForm),
                new FormVars { ObjectId = objectId, ObjectName = name, WindowTitle = name });
            form.DataSource = _objectsBindingSource;
            form.OpenObjectForm = OpenTemperaturesForm;
            form.FindObjectAndShowGraph(objectId.ToString(System.Globalization.CultureInfo.InvariantCulture), DateTime.Now);
        }

        /// <summary>Pauses the auto refresh and blocks new refreshes while the list is repainted.</summary>
        private void OnRefreshRepaintOperationStarted()
        {
            UpdateAutoRefreshInterval(TimeSpan.FromMilliseconds(Timeout.Infinite));
            _refreshing = true;
            _paintingObjectsOnMap = true;
            EnableRefresh(false);
        }

        /// <summary>
        /// Runs the operation with a token that the main window's cancel command cancels, and shows
        /// its progress in the status bar.
        /// </summary>
        private async Task RunCancellableOperationAsync(InvokeFunctionFactoryAsync operation)
        {
            using (var cancellation = new CancellationTokenSource())
            {
                EventHandler cancel = (sender, e) => cancellation.Cancel();
                MainForm.Instance.AsyncOperationCancelled += cancel;
                try
                {
                    var progress = new Progress<int>(MainForm.Instance.SetProgressBarProgress);
                    await operation(progress, cancellation.Token);
                }
                finally
                {
                    MainForm.Instance.AsyncOperationCancelled -= cancel;
                    MainForm.Instance.SetProgressToZero();
                }
            }
        }
    }

    /// <summary>An operation that reports progress and can be cancelled.</summary>
    public delegate Task InvokeFunctionFactoryAsync(IProgress<int> progress, CancellationToken cancellationToken);
}
