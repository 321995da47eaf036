using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

using WeifenLuo.WinFormsUI.Docking;

using Telleza.Common;
using Telleza.Common.Track;
using tavl.Localization;
using tavl.Mapping;
using Telleza.Reporting;
using tavl.Warnings;

using Jalterex.Mapping;
using Jalterex.Windows.Forms;

namespace tavl
{
    using System.Reactive.Linq;
    using System.Reactive.PlatformServices;

#if NET4
    using Microsoft.Runtime.CompilerServices;
    using Jalterex.Mapping.GoogleMaps.Chrome;
#endif

    internal partial class MainForm : RibbonForm
    {
        private async void SelectedLocalGroupChanged(object sender, EventArgs e)
        {
            await tavl.Mapping.MapsManager.Default.ClearGPSLayer(ClearPushpinsMode.ClearAll, forceAll: true);

            _selectedLocalGroupId = (int) selectLocalGroupLookupBarItem.EditValue;

            _frmObj.SetObjectsBindingSourceFilter();
            await ObjectsForm.ShowObjectList();
        }

        private async void AppConfigPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "GeofencingAlwaysShow":
                    if (AppConfig.Default.GeofencingAlwaysShow)
                    {
                        ZoneDataSource.Instance.SourceDataSet     = null;
                        ZoneDataSource.Instance.ReadDataByClientAsync(TrackData.ClientId);
                    }
                    break;
                case "ShowIButton":
                    CheckIButtonBarMenuItem();
                    break;
                case "AutoRefreshEnabled":
                    UpdateAutoRefreshBarItem();
                    break;
                case "AutoRefreshInterval":
                    UpdateAutoRefreshBarItem();
                    break;
                case "TraceEventsWindowOnTop":
                    DockPanelExtensions.SetTopMost(_newEventsDockPanel, AppConfig.Default.TraceEventsWindowOnTop);
                    break;
                case "AlarmEventRefreshEnabled":
                case "AlarmEventRefreshInterval":
                    ObjectsForm.UpdateAlarmEventRefreshInterval(
                        TimeSpan.FromSeconds(AppConfig.Default.AlarmEventRefreshInterval));
                    break;
                case "ShowCameraPhotosOnMap":
                    _frmTrack.ShowCameraImages();
                    break;
                case "TrackColoringType":
                    await _frmTrack.ShowTrack();
                    break;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Has to be done this way")]
        public void InvokeNotify(string message)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // ReSharper disable once MaximumChainedReferences
                    this.Invoke(new Action(() => RtlAwareMessageBox.Show(
                                                    this, message, Properties.Resources.NotificationDialogCaption, 
                                                    MessageBoxButtons.OK, MessageBoxIcon.Information)));
                }
                else
                {
                    // ReSharper disable once MaximumChainedReferences
                    RtlAwareMessageBox.Show(
                        this, message, Properties.Resources.NotificationDialogCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private async void SetKeyDropDowns(DataRow[] keyDescriptionRows, bool loadSavedSelections)
        {
            if (objectsFilterRibbonPageGroup.ItemLinks.Count > 2)
            {
                SaveObjectFilterKeys();
            }

            while (objectsFilterRibbonPageGroup.ItemLinks.Count > 2)
            {
                objectsFilterRibbonPageGroup.ItemLinks.RemoveAt(2);
            }

            if (SessionData.ClientContext.Generic == null ||
                !SessionData.ClientContext.Generic.Tables.Contains("KeyDescription") ||
                SessionData.ClientContext.Generic.Tables["KeyDescription"].Rows.Count == 0 ||
                !SessionData.ClientContext.Generic.Tables.Contains("Key") ||
                SessionData.ClientContext.Generic.Tables["Key"].Rows.Count == 0)
            {
                objectsFilterRibbonPageGroup.Visible = false;
                return;
            }

            objectsFilterRibbonPageGroup.Visible = true;

            foreach (DataRow keyDescriptionRow in SessionData.ClientContext.Generic.Tables["KeyDescription"].Rows)
            {
                DataTable filteredKeyTable = SessionData.ClientContext.Generic.Tables["Key"].Copy();
                FilterKeyTable(filteredKeyTable);

                DataView keyView = new DataView(filteredKeyTable)
                {
                    RowFilter = string.Format(CultureInfo.InvariantCulture, 
                    "KeyDescriptionId = {0}", keyDescriptionRow["KeyDescriptionId"])
                };

                if (keyView.Count <= 0)
                {
                    continue;
                }

                keyView.Sort = "Name";

                DataTable showingKeys = keyView.ToTable();

                var showingKeyRow = showingKeys.NewRow();

                showingKeyRow["KeyId"] = -1;
                showingKeyRow["Name"] = string.Empty;
                showingKeyRow["KeyDescriptionId"] = keyDescriptionRow["KeyDescriptionId"];

                showingKeys.Rows.InsertAt(showingKeyRow, 0);

                string caption = keyDescriptionRow["Name"].ToString();

                BarEditItem keyFilterItem = new BarEditItem
                    {
                        Caption = caption,
                        Width = 150                            
                    };
                RepositoryItemLookUpEdit repository =
                    new RepositoryItemLookUpEdit { NullValuePrompt = "Select key value" };

                keyFilterItem.Edit = repository;

                repository.DataSource = showingKeys;
                repository.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 150, "Name"));
                repository.DisplayMember = "Name";
                repository.ValueMember = "KeyId";

                repository.Tag = keyDescriptionRow["KeyDescriptionId"];

                // default value
                keyFilterItem.EditValue = string.Empty;

                if (loadSavedSelections)
                {
                    int keyDescriptionId = (int)keyDescriptionRow["KeyDescriptionId"];
                    int savedFilterKey = FindSavedObjectFilterKey(keyDescriptionId);
                    if (savedFilterKey != -1)
                    {
                        keyFilterItem.EditValue = savedFilterKey;
                    }
                }

                objectsFilterRibbonPageGroup.ItemLinks.Add(keyFilterItem);
            }

            if (objectsFilterRibbonPageGroup.ItemLinks.Count > 2)
            {
                objectsFilterRibbonPageGroup.ItemLinks[2].BeginGroup = true;
            }

            await SetObjectFilter(false);
        }

        private async Task MessageListFilterChanged(object sender, EventArgs e)
        {
            await ShowEvents();

            DateTime from = Convert.ToDateTime(eventsFromBarEditItem.EditValue);
            DateTime to = Convert.ToDateTime(eventsToBarEditItem.EditValue);

            bool allObjects = eventsAllObjectsBarCheckItem.Checked;

            if (allObjects)
            {
                EventsForm.UpdateMessageList(from, to);
            }
            else if (ObjectsForm.SelectedObject != null)
            {
                var row = ObjectsForm.SelectedObject;
                int objectId = Convert.ToInt32(row["ObjectId"]);

                EventsForm.UpdateMessageList(objectId, from, to);
            }
        }

        private async void BarItemShowObjectsClick()
        {
            if (_isBusy)
            {
                return;
            }

            _isBusy = true;

            if (!showObjectsBarItem.CanDown || showObjectsBarItem.Down)
            {
                DockPanelExtensions.ShowDockPanel(ObjectsDockPanel);
                await ShowObjects(false);
            }
            else
            {
                DockPanelExtensions.HideDock(ObjectsDockPanel);
            }

            _isBusy = false;
        }

        private async void BtnRefreshClick()
        {
            ObjectsForm.RefreshObjects(false);
            await ShowObjects(false, false);
        }

        private async void BarItemZoomModeChecked(ObjectsZoomMode mode)
        {
            zoomModeAllObjectsBarCheckItem.CheckedChanged -= ZoomModeCheckItemCheckedChanged;
            zoomModeFollowObjectBarCheckItem.CheckedChanged -= ZoomModeCheckItemCheckedChanged;
            zoomModeNoneBarCheckItem.CheckedChanged -= ZoomModeCheckItemCheckedChanged;

            bool needRefresh = false;

            var currentZoomMode = AppConfig.Default.ObjectsZoomMode;
            if (currentZoomMode != mode)
            {
                AppConfig.Default.ObjectsZoomMode = mode;
                needRefresh = true;
            }

            switch (mode)
            {
                case ObjectsZoomMode.SelectedObject:
                    zoomModeAllObjectsBarCheckItem.Checked = false;
                    zoomModeNoneBarCheckItem.Checked = false;
                    zoomModeFollowObjectBarCheckItem.Checked = true;
                    break;
                case ObjectsZoomMode.None:
                    zoomModeAllObjectsBarCheckItem.Checked = false;
                    zoomModeNoneBarCheckItem.Checked = true;
                    zoomModeFollowObjectBarCheckItem.Checked = false;
                    break;
                case ObjectsZoomMode.AllObjects:
                default:
                    zoomModeAllObjectsBarCheckItem.Checked = true;
                    zoomModeNoneBarCheckItem.Checked = false;
                    zoomModeFollowObjectBarCheckItem.Checked = false;
                    break;
            }

            if (needRefresh && mode != ObjectsZoomMode.None)
            {
                ObjectsForm.RefreshObjects(false);
                await ShowObjects(false);
            }

            zoomModeAllObjectsBarCheckItem.CheckedChanged += ZoomModeCheckItemCheckedChanged;
            zoomModeFollowObjectBarCheckItem.CheckedChanged += ZoomModeCheckItemCheckedChanged;
            zoomModeNoneBarCheckItem.CheckedChanged += ZoomModeCheckItemCheckedChanged;

            if (needRefresh)
            {
                AppConfig.Default.Save();
            }
        }

        private async void ColumnViewClick()
        {
            await ShowTrackOnClick();
        }

        private async Task ShowTrackOnClick()
        {
            if (ObjectsForm.ObjectsBindingSource == null || ObjectsForm.ObjectsBindingSource.Current == null)
            {
                return;
            }

            await ShowTrack();

            DockPanelExtensions.ShowDockPanel(TrackDockPanel);
            // ShowTrack only asks the server for the track; the track window lists its messages
            // (Bind) when they arrive. Listing them here read the messages of no track yet (a
            // NullReferenceException that cancelled the track's requests) or of the previous one.
        }

    }
}
