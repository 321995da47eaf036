/*
 * Part of the objects form that reacts to two alarm-acknowledgement web service replies, hides
 * trailers that are attached to another object from the objects grid, and opens the settings,
 * command and firmware dialogs for the selected object. Both reply handlers release the async
 * operation that was registered with the main form, then either restore the refresh state (on
 * error or cancel) or reload alarms (on success). Every dialog handler starts with
 * CurrentObjectRow, which returns null when there is no binding source or it has no rows, so
 * clicks without a selection do nothing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Telleza.Common;
using tavl.Commands;
using tavl.ObjectSettings;
using tavl.WebRef;

namespace tavl.UserControls
{
    public sealed partial class FrmObjects : XtraForm
    {
        private void ws_ConfirmHelpSentCompleted(object sender, ConfirmHelpSentCompletedEventArgs e)
        {
            // The operation is released before branching, so it is removed in every outcome,
            // including the error path that rethrows.
            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null)
            {
                // The refresh flag and refresh control are reset before the throw, because nothing
                // after the throw runs.
                _refreshing = false;
                EnableRefresh(true);
                throw e.Error;
            }
            else if (e.Cancelled)
            {
                _refreshing = false;
                EnableRefresh(true);
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("Webservice ReadLastAlarmsAsync request cancelled by user.");
                }
            }
            else if (e.Result)
            {
                RefreshAlarms();
            }
        }

        /// <summary>
        /// Same flow as the help-confirmation handler: release the operation, then restore refresh
        /// state on error or cancel, or reload alarms on a true result.
        /// </summary>
        private void ws_ConfirmAlarmEventLogCompleted(object sender, ConfirmAlarmEventLogCompletedEventArgs e)
        {
            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null)
            {
                _refreshing = false;
                EnableRefresh(true);
                throw e.Error;
            }
            else if (e.Cancelled)
            {
                _refreshing = false;
                EnableRefresh(true);
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("Webservice ReadLastAlarmsAsync request cancelled by user.");
                }
            }
            else if (e.Result)
            {
                RefreshAlarms();
            }
        }

        public DataRow GetObjectInfo(int objectId)
        {
            // Returns the first row whose ObjectId matches, or null when no row matches.
            return (from x in _objectsTable.AsEnumerable() where x.Field<Int32>("ObjectId") == objectId select x).FirstOrDefault();
        }

        #region Objects list handling

        /// <summary>
        /// This handler only ever hides rows. For every other row, e.Handled stays false, so the
        /// grid's normal filtering decides visibility.
        /// </summary>
        private void OnObjectsGridViewCustomRowFilter(object sender, RowFilterEventArgs e)
        {
            var gridView = sender as GridView;
            if (gridView == null) return;

            var gridSource = (gridView.DataSource as BindingSource);
            if (gridSource == null) return;

            // e.ListSourceRow indexes the underlying binding source, not the visible row order.
            var currentRow = gridSource[e.ListSourceRow] as DataRowView;
            if (currentRow == null) return;

            int objectId = currentRow.Row.Field<int>("ObjectId");
            bool isTrailer = TrailersService.IsTrailer(objectId);

            // A trailer is hidden only when it is also attached to an object. Unattached trailers
            // and non-trailer objects stay visible.
            if (isTrailer && TrailersService.IsAttachedToObject(objectId))
            {
                e.Visible = false;
                e.Handled = true;
            }
        }

        #endregion

        private void objectSettingsBarSubItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataRowView currentRow = CurrentObjectRow();
            if (currentRow == null)
                return;

            int object_id = (int)currentRow["ObjectId"];

            var settings = new ObjectSettingForm(
                (string)currentRow["Number"],
                object_id,
                (ModuleType)(int)currentRow["ModuleTypeId"]);
            settings.StartPosition = FormStartPosition.CenterScreen;
            settings.ShowDialog(this);
        }

        private void OnObjectCommandsBarSubItemClick(object sender, ItemClickEventArgs e)
        {
            DataRowView currentRow = CurrentObjectRow();
            if (currentRow == null)
                return;

            int object_id = (int)currentRow["ObjectId"];

            var commandForm = new CommandListForm(object_id, (string)currentRow["Number"]);
            commandForm.StartPosition = FormStartPosition.CenterScreen;

            // The using block disposes the command form once its modal dialog closes.
            using (commandForm)
                commandForm.ShowDialog(this);
        }

        private void OnFirmwareListBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            var currentRow = CurrentObjectRow();
            if (currentRow == null)
                return;

            var object_id = currentRow.Row.Field<int>("ObjectId");
            var objectName = currentRow.Row.Field<string>("Number");

            // The firmware window is owned by the main form rather than this form, and is disposed
            // after it closes.
            using (var window = new tavl.Firmwares.FirmwareListWindow(object_id, objectName))
                window.ShowDialog(MainForm.Instance);
        }

        private DataRowView CurrentObjectRow()
        {
            if (_objectsBindingSource == null || _objectsBindingSource.Count <= 0)
                return null;
            // Because Count is greater than zero, Current is the row at the binding source's
            // position.
            return (DataRowView)_objectsBindingSource.Current;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }
    }
}
