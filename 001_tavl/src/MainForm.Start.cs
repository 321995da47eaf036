using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using Telleza.Common.Track;
using Telleza.Reporting;

namespace tavl
{
    /// <summary>
    /// Members the constructor and the start-up steps call: the rights checks of the ribbon items
    /// and the small handlers wired to the panels.
    /// </summary>
    internal partial class MainForm : RibbonForm
    {
        private void CheckIButtonBarMenuItem()
        {
            iButtonBarButtonItem.Enabled = _userRights.CanUseIButton() && AppConfig.Default.ShowIButton;
        }

        private void CheckWarningMenuItem()
        {
            warningConsoleBarButtonItem.Enabled =
            warningRulesBarButtonItem.Enabled = _userRights.CanUseGeofencing();
        }

        private void CheckGarminMenuItem()
        {
            messagingGarminRibbonPageGroup.Enabled = true;
            sendGarminMessageBarButtonItem.Enabled =
            garminMailBoxBarButtonItem.Enabled = _userRights.CanUseGarminMessaging();
            garminDestinationsBarButtonItem.Enabled = _userRights.CanUseGarminDestinations();
            GarminEtaBarButtonItem.Enabled = _userRights.CanUseGarminEta();
        }

        private void CheckWorkTimeMenuItem()
        {
            workTimeBarButtonItem.Enabled = _userRights.CanEditWorkTime();
        }

        private void CheckMaintenanceServiceMenuItem()
        {
            maintenanceServiceBarButtonItem.Enabled = _userRights.CanUseMaintenanceServices();
        }

        /// <summary>
        /// A user who manages clients works on no client until one is picked in the client list:
        /// the object and track groups stay disabled until then.
        /// </summary>
        private void EnableDisableRibbonForAdminsUntillClientIsSelected()
        {
            var enabled = !_userRights.CanManageClients() || clientListEditItem.EditValue != null;
            mainObjectsRibbonPageGroup.Enabled =
            mainTrackRibbonPageGroup.Enabled =
            mainOtherRibbonPageGroup.Enabled = enabled;
        }

        private void OnAutoRefreshSuspended(bool suspended)
        {
            UpdateAutoRefreshBarItem();
        }

        /// <summary>
        /// Brings an open window of that name to the front and tells so.
        /// </summary>
        private bool IsFormAlreadyOpened(string formName)
        {
            var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == formName && !f.IsDisposed);
            if (form == null)
            {
                return false;
            }

            form.Activate();
            return true;
        }

        private void OnTrackVisibleChanged(object sender, System.EventArgs e)
        {
            trackReportBarButtonItem.Enabled = TrackDockPanel.IsVisible();
        }
    
        /// <summary>
        /// The last-24-hours range is counted from the selected object's last message, so the
        /// range caption is matched again when another object is selected.
        /// </summary>
        private void ObjectsForm_SelectedObjectChanged(object sender, EventArgs e)
        {
            OnTrackRangeChanged(
                Convert.ToDateTime(trackFromBarEditItem.EditValue, Thread.CurrentThread.CurrentCulture),
                Convert.ToDateTime(trackToBarEditItem.EditValue, Thread.CurrentThread.CurrentCulture));
        }

        /// <summary>
        /// The driver logbook report opens in its own window, made once and shown again.
        /// </summary>
        private void OpenDiverLogBook()
        {
            if (_driverLogbook == null || _driverLogbook.IsDisposed)
            {
                Report report = ReportManager.Instance.CreateReport(
                    "REPORT.DRIVERLOGBOOK",
                    SessionData.Service.Url,
                    TrackData.ClientId,
                    SessionData.Service.AuthHeaderValue.UserName,
                    SessionData.Service.AuthHeaderValue.Password,
                    SessionData.Service.SessionHeaderValue != null
                        ? SessionData.Service.SessionHeaderValue.SessionID
                        : null,
                    AppConfig.Default.UseCustomProxyServer,
                    AppConfig.Default.CustomProxyServerAddress,
                    AppConfig.Default.CustomProxyServerPort,
                    AppConfig.Default.CustomProxyServerReqAuth,
                    AppConfig.Default.CustomProxyServerUserName,
                    AppConfig.Default.CustomProxyServerPassword,
                    AppConfig.Default.MeasurementSystem,
                    AppConfig.Default.RememberLastReportPeriod);
                report.InitialQueryData = BuildInitialQueryData();
                _driverLogbook = new FrmDriverLogbook(report);
            }

            if (!_driverLogbook.Visible)
            {
                _driverLogbook.Show(this);
            }

            _driverLogbook.Activate();
        }
    }
}
