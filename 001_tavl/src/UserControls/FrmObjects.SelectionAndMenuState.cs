/*
 * Keeps the objects grid, the shared selected-object state and the context menu in step.
 * SelectCurrentObjectAsync reads the binding source position and hands it to SelectObject.
 * SelectObject moves the grid selection, publishes the object number to TrackData and the status
 * strip, and stores the object id. It may then show the object on the map, and it calls
 * OnSelectedObjectChanged last. SetEnabledPropertiesAsync sets menu item visibility from user
 * rights, the selected row count, and the chosen object's module type, alarm status and camera
 * device. SendCameraImageCreationCommandAsync requests a camera image for the first selected
 * object and confirms it on the UI thread.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using tavl.Devices;
using tavl.Properties;
using Telleza.Common;
using Telleza.Common.Track;
using Conventions = Telleza.Common.Conventions;

namespace tavl.UserControls
{
    public sealed partial class FrmObjects : XtraForm
    {
        private async Task SelectCurrentObjectAsync()
        {
            // Without a binding source there is no position to select, so the call does nothing.
            if (_objectsBindingSource == null)
            {
                return;
            }

            // The map follows the selection only while this form is the active operation form and
            // no refresh or map painting is running. Selection changes made during those passes
            // therefore leave the map where it is.
            bool showOnMap = MainForm.Instance.ActiveOperationForm.Equals(this) && !_refreshing && !_paintingObjectsOnMap;
            await SelectObject(_objectsBindingSource.Position, showOnMap);
        }



        private async Task SelectObject(int index, bool showOnMap)
        {
            // A position of -1 means there is no current row, for example in an empty list.
            // Returning here keeps the previous selection fields unchanged.
            if (index == -1)
            {
                return;
            }

            _selectedObjectIndex = index;
            _objectsBindingSource.Position = index;
            // In multi-select mode the existing selection is kept and this row is added to it.
            // Otherwise only this row stays selected.
            if (!_multiSelectActive)
            {
                objectsGridView.ClearSelection();
            }

            // GetRowHandle turns the data source index into the grid's row handle, which is what
            // SelectRow expects.
            objectsGridView.SelectRow(objectsGridView.GetRowHandle(index));
            DataRowView objectData = (DataRowView)_objectsBindingSource[index];
            TrackData.SelectedObject = objectData["Number"].ToString();
            string status = string.Format(CultureInfo.CurrentCulture, Resources.SelectedObject, TrackData.SelectedObject);
            MainForm.Instance.SetInfoStatusStrip(status, Color.Black);
            // The ObjectId column must hold a boxed int, or this cast throws.
            _selectedObjectId = (int)objectData["ObjectId"];
            if (showOnMap)
            {
                await ShowCurrentObjectOnMap();
            }

            // This runs after TrackData.SelectedObject and _selectedObjectId are set, so handlers
            // see the new selection.
            OnSelectedObjectChanged();
        }

        #region Enabled Properties Setter Methods

        /// <summary>
        /// Enables appropriate menu items depending on user rights.
        /// </summary>
        private async void SetEnabledPropertiesAsync()
        {
            // Any count other than one, including zero, takes the multiple-object branch below.
            bool isSingleObjectSelected = objectsGridView.SelectedRowsCount == 1;
            UserRights rights = UserRights.GetInstance();
            bool hasSendCommand = rights.CanSendCommand();
            bool hasTrailers = rights.CanUseTrailers() && TrailersService.HasTrailers();
            bool hasEvents = rights.CanUseEvents();
            bool hasHelpSend = rights.CanUseHelpSend();
            bool canTakeCameraPhotos = rights.CamTakeCameraPhotos();

            if (isSingleObjectSelected)
            {
                if (hasSendCommand)
                {
                    _sendCommandToSingleObjectBarSubItem.Visibility = BarItemVisibility.Always;
                    // Enabled again for this object: the sub-menu's GetItemData disables it for an object without commands.
                    _sendCommandToSingleObjectBarSubItem.Enabled = true;
                    _sendCommandToMultipleObjectBarButtonItem.Visibility = BarItemVisibility.Never;
                }

                int objectId = GetSelectedIds().First();
                int moduleType = ObjectData.Instance.GetObjectModuleType(objectId);
                _sendGprsCommandBarButtonItem.Enabled = ModuleTypeSupportGprsCommand(moduleType);
                // Because of the short-circuit &&, the device lookup is awaited only when the user
                // may take camera photos.
                bool hasCameraDevice = canTakeCameraPhotos &&
                                       await DeviceService.Instance.HasCameraDevice(objectId);

                _createCameraImageBarButtonItem.Visibility = hasCameraDevice ? BarItemVisibility.OnlyInRuntime : BarItemVisibility.Never;
                _trailerBarSubItem.Visibility = hasTrailers && !TrailersService.IsTrailer(_selectedObjectId)
                    ? BarItemVisibility.OnlyInRuntime
                    : BarItemVisibility.Never;

                // If the user has neither right, the alarm item keeps whatever visibility it had
                // before.
                if (hasEvents || hasHelpSend)
                {
                    // A table without an AlarmStatus column yields Missing, which the default case
                    // hides. Notice needs the events right, and Alarm needs the help-send right.
                    Conventions.AlarmStatus alarmStatus = _objectsTable.Columns.Contains("AlarmStatus")
                        ? (Conventions.AlarmStatus)((DataRowView)_objectsBindingSource.Current)["AlarmStatus"]
                        : Conventions.AlarmStatus.Missing;
                    switch (alarmStatus)
                    {
                        case Conventions.AlarmStatus.Notice:
                            _alarmBarSubItem.Visibility = hasEvents
                                ? BarItemVisibility.OnlyInRuntime
                                : BarItemVisibility.Never;
                            break;
                        case Conventions.AlarmStatus.Alarm:
                            _alarmBarSubItem.Visibility = hasHelpSend
                                ? BarItemVisibility.OnlyInRuntime
                                : BarItemVisibility.Never;
                            break;
                        default:
                            _alarmBarSubItem.Visibility = BarItemVisibility.Never;
                            break;
                    }
                }

                // Object commands, settings and the firmware list are shown together, and only for
                // a T100 module when the user may modify objects.
                BarItemVisibility visibility = rights.CanModifyObject() &&
                                              ObjectData.Instance.GetObjectModuleType(objectId) == (int)ModuleType.T100
                                                  ? BarItemVisibility.OnlyInRuntime
                                                  : BarItemVisibility.Never;

                _objectCommandsBarButtomItem.Visibility = visibility;
                _objectSettingsBarButtomItem.Visibility = visibility;
                _firmwareListBarButtonItem.Visibility = visibility;
            }
            else
            {
                // The camera, alarm and GPRS items are not touched in this branch, so they keep
                // their last state.
                if (hasSendCommand)
                {
                    _sendCommandToSingleObjectBarSubItem.Visibility = BarItemVisibility.Never;
                    _sendCommandToMultipleObjectBarButtonItem.Visibility = BarItemVisibility.Always;
                }

                _trailerBarSubItem.Visibility = BarItemVisibility.Never;
                _objectCommandsBarButtomItem.Visibility = BarItemVisibility.Never;
                _objectSettingsBarButtomItem.Visibility = BarItemVisibility.Never;
                _firmwareListBarButtonItem.Visibility = BarItemVisibility.Never;
            }
        }
        #endregion

        #region Requests

        private async void SendCameraImageCreationCommandAsync()
        {
            int objectId = GetSelectedIds().First();
            await SessionData.Service.CreateCameraImageAsync(TrackData.ClientId, objectId);
            // The confirmation appears only after the request task completes. The lambda receives
            // MainForm.Instance as x and uses it as the message box owner.
            await Tasks.OnUiThread(
                MainForm.Instance,
                x => MessageBox.Show(x,
                    Resources.CameraImage_Message_NewImageRequestCreated,
                    BrandResources.Application));
        }
        #endregion
    }
}
